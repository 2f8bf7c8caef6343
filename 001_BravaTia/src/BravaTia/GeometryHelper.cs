/*
 * Compares and cleans point lists by tolerance, classifies the angle between two points, and
 * encrypts strings into an underscore-separated text form. Nearness is a box test: IsNear needs
 * both IsXNear and IsYNear, and each of those calls IsWithinTolerance. ContainsNearPoint,
 * RemoveSharedPoints, AreSamePointSets and DeduplicatePoints all use StepValues.Step1 as the
 * tolerance. EncryptText AES-encrypts the text, Base64-encodes it and passes the result to
 * FormatHexPairs, which adds an underscore after every two characters. DecryptText strips the
 * underscores before decoding, so with the same key it reverses EncryptText.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace BravaTia
{
    public  class GeometryHelper
    {
        public static Phase GetPointOrientation(PointF origin, PointF target)
        {
            // The angle is measured against a reference point 200 units to the right of origin.
            // Angles from 0 up to but not including 45, or above 135 up to 180, give Option2.
            // Every other value, including exactly 45 and 135, gives Option1; for example, 30 and
            // 150 give Option2, while 90 gives Option1.
            float a = BravaTia.SulyDuonghinhhoc.GeometryMeasure.AngleAtVertex(new PointF(origin.X + 200, origin.Y), origin, target);
            Phase r = Phase.Option1;
            if (0 <= a && a < 45 || 135 < a && a <= 180)
            {
                r = Phase.Option2;
            }

            return r;
        }
        public static void DeduplicatePoints(List<CircleHandle> handles)
        {

            // The handles are converted to a PointF list so that RemoveClosePoints can work on
            // plain coordinates. The handles written back are rebuilt from the surviving points.
            List<PointF> points = ConversionHelpers.LstHandle_to_LstPointF(handles);

            RemoveClosePoints(points, StepValues.Step1);

            // The caller's list is refilled in place with the deduplicated handles.
            List<CircleHandle> deduplicated = ConversionHelpers.LstPointF_to_LstHandle(points);
            handles.Clear();
            handles.AddRange(deduplicated);
        }

        public static void RemoveClosePoints(List<PointF> points, float tolerance)
        {
            /*
             * tolerance la do dai nho nhat
             * trong danh sách điểm trả về loại bỏ điểm có chưa tọa độ trung nhau 
             * vd lst diem
             * 1,2
             * 2,1
             * 2,1
             * 2,2
             * a1,4
             * kết quả trả về lst diem mơi là :     1,2  2,1   2,2  a1,4                
                          
             */
        // After each removal the scan restarts from the start, over a fresh copy of the list, because
        // the inner foreach cannot continue over a list that was just modified and a removed point
        // must not remove others.
        Lap:

            foreach (PointF current in points.ToList())
            {
                // With a tolerance of at least zero, the outer point always matches itself once,
                // so a count of 2 means a second point lies inside its tolerance box. With
                // tolerance 0.5 and points (0,0), (0.3,0), (5,5), the pass for (0,0) counts
                // itself, then (0.3,0), and removes (0.3,0). Survivors depend on order: in a chain
                // A, B, C spaced 0.4 apart, A removes B, and C stays because it is 0.8 from A. A
                // negative tolerance matches nothing, so nothing is removed.
                int iDem_1_chiasodoi = 0;
                foreach (PointF candidate in points)
                {
                    if (IsNear(current, candidate, tolerance))
                    {
                        iDem_1_chiasodoi++;
                        if (iDem_1_chiasodoi == 2)
                        {
                            points.Remove(candidate);
                            goto Lap;
                        }
                    }
                }
            }
        }

        public static void RemoveSharedPoints(List<PointF> sourcePoints, List<PointF> targetPoints)
        {
            /*
             * sourcePoints la danh sách điểm gốc
             * targetPoints là danh sách điểm chủ
             * thực hiện lọc toàn bộ điểm trong danh sách điểm chủ mà nó không nằm trong danh sách điểm gốc 
             */
            List<PointF> snapshot = targetPoints.ToList();

            // The loop works on a snapshot so the live list can shrink during it. Each target
            // point with a source point within Step1 on both axes is removed, one equal copy per
            // snapshot entry, so exact duplicates all go.
            foreach(PointF p in snapshot)
            {
                bool found = ContainsNearPoint(p, sourcePoints);
                if (found == true)
                {
                    targetPoints.Remove(p);
                }
            }
        }

        public static bool AreSamePointSets(List<PointF> firstPoints, List<PointF> secondPoints)
        {
            /*
             * hàm này dùng để so sánh 2 danh sách tung độ
             * trả về true nếu 2 danh sách giống nhau 
             */


            if (firstPoints.Count == secondPoints.Count)
            {
                // Matching is not one-to-one. Equal counts plus a near partner for each first
                // point are enough, so [(0,0),(0,0)] and [(0,0),(9,9)] compare as the same. Two
                // empty lists also compare as the same.
                foreach(PointF p in firstPoints)
                {
                    bool found = ContainsNearPoint(p, secondPoints);
                    if (found == false)
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }

            return true;
        }





       
        public static bool ContainsNearPoint(PointF point, List<PointF> points)
        {
            /*
             * hàm này trả về true khi khi tồn tại 1 điểm p1 trong lst2 mà x,y xấp xỉ p
             */
            foreach (PointF other in points)
            {
                bool near = IsNear(point, other, StepValues.Step1);
                if (near == true)
                {
                    return true;
                }
            }
            return false;

        }


        public static bool IsXNear(PointF pA,
                                                         PointF pB,
                                                         float tolerance)
        {
            bool nearX = IsWithinTolerance(pA.X, pB.X, tolerance);

            return nearX;
        }
        public static bool IsYNear(PointF pA,
                                                         PointF pB,
                                                         float tolerance)
        {
            bool nearY = IsWithinTolerance(pA.Y, pB.Y, tolerance);

            return nearY;
        }
        public static bool IsNear(PointF pA,
                                                                         PointF pB,
                                                                          float tolerance)
        {
            bool nearX = IsXNear(pA, pB, tolerance);
            bool nearY = IsYNear(pA, pB, tolerance);
            // The tolerance forms a square around pA, not a circle: with tolerance 1, (0,0) and
            // (1,1) are near although they are about 1.41 apart.
            if (nearX == true && nearY == true)
            {
                return true;
            }

            return false;
        }

        public static bool IsWithinTolerance(float value,
                                                                  float other,
                                                                  float tolerance)
        {
            // Both bounds are inclusive, so value 10 with tolerance 0.5 accepts 9.5 through 10.5.
            // A negative tolerance or a NaN anywhere gives false.
            if (value - tolerance <= other && other <= value + tolerance)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Hàm dùng mã hóa chuỗi
        /// </summary>

        public static string EncryptText(string key,string plainText/*chuoi_goc*/)
        {

             byte[] iv = new byte[16];
            byte[] encrypted;

            using (System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create())
            {

                // The key's UTF-8 byte count must be 16, 24 or 32. Any other length makes this
                // assignment throw CryptographicException.
                aes.Key = System.Text.Encoding.UTF8.GetBytes(key);
                aes.IV = iv;

              
                System.Security.Cryptography.ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

                using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
                {
                    using (System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream((System.IO.Stream)memoryStream, encryptor, System.Security.Cryptography.CryptoStreamMode.Write))
                    {
                        using (System.IO.StreamWriter writer = new System.IO.StreamWriter((System.IO.Stream)cryptoStream))
                        {
                            writer.Write(plainText);
                        }

                        // The bytes are read after the writer is disposed. Disposing the writer
                        // closes the CryptoStream, which writes the final padded block, and
                        // ToArray still works on the closed MemoryStream. For example, 5 bytes of
                        // text pad to 16 bytes, which become 24 Base64 characters and then 36
                        // after FormatHexPairs.
                        encrypted = memoryStream.ToArray();
                    }
                }
            }

            
          string base64 = System.Convert.ToBase64String(encrypted);
            string result = FormatHexPairs(base64);

            return result;
        }

        
       
        public static string DecryptText(string key, string cipherText/*chuoi_ma_hoa*/)
        {
       
            // Base64 never contains '_', so removing every underscore restores the encoded text
            // exactly. Text that is not valid Base64 then throws FormatException before any key is
            // set.
            cipherText = cipherText.Replace("_", "");
           

            byte[] iv = new byte[16];

            byte[] cipherBytes=System.Convert.FromBase64String(cipherText);

            using (System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create())
            {

                aes.Key = System.Text.Encoding.UTF8.GetBytes(key);
                aes.IV = iv;
 

                System.Security.Cryptography.ICryptoTransform decryptor =
                                                aes.CreateDecryptor(aes.Key, aes.IV);


                using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(cipherBytes))
                {
                    using (System.Security.Cryptography.CryptoStream cryptoStream =
                                                new System.Security.Cryptography.CryptoStream((System.IO.Stream)memoryStream, decryptor, System.Security.Cryptography.CryptoStreamMode.Read))
                    {
                        using (System.IO.StreamReader reader =
                                                new System.IO.StreamReader((System.IO.Stream)cryptoStream))
                        {

                            return reader.ReadToEnd();
                        }
                    }
                }
            }


        }

        public static string FormatHexPairs(string text/*chuoi_tong*/)
        {



            // i counts the full two-character chunks, and j is 1 when a single character is left
            // over.
            int i = text.Length / 2;

            int j = text.Length % 2;

            List<string> pairs = new List<string>();

            for (int index = 1; index <= i; index++)
            {
                string pair = text.Substring(0, 2);

                text = text.Substring(2);

                pairs.Add(pair);
            }
            if (j > 0)
            {
                pairs.Add(text);
            }

            foreach (string a in pairs)
            {
                Console.WriteLine(a);
            }


            string result = "";
            foreach (string a in pairs)
            {
                // Every chunk, including the last, is followed by an underscore. "abcde" becomes
                // "ab_cd_e_", and an empty string stays empty.
                result += a + "_";

            }
            return result;
        }




        public static string ConvertDefaultToUtf8(string text)
        {
            // The text is encoded with the system default encoding and the bytes are decoded as
            // UTF-8. ASCII text comes back unchanged. Bytes that are not valid UTF-8 turn into
            // replacement characters.
            byte[] bytes = System.Text.Encoding.Default.GetBytes(text);

            return System.Text.Encoding.UTF8.GetString(bytes);
        }
    };
}
