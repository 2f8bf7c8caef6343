/*
 * Starts the application, and holds DoorPartBuilder, which turns corner points, frames and data
 * rows into door component objects. Main sets process-wide network and display options, decrypts
 * two settings texts with ProjectSettings.ApiKey into ProjectSettings, then blocks in
 * Application.Run until HomeForm closes. BuildPanelOutline and BuildFrameOutline place a strip of
 * width w, centred gap/2 outside the left or right edge chosen by the Anchor. BuildDetailParts
 * reads one Table07 row as pairs of part code and length, swapping codes and lengths by the
 * drawing's size, and wraps them in a GridCell. ClampDoorWidth adjusts a base value that lies from
 * 71 to 78.
 */
using System;
using System.Windows.Forms;
using BravaTia;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data;
using System.Net.Security;
using System.Net;
using System.Runtime.InteropServices;

namespace BravaTia
{
    static class Program
    {
        /// <summary>
        /// This Win32 call declares the process DPI-aware, and Main calls it before any window
        /// exists.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool SetProcessDPIAware();

        
        [STAThread]
        static void Main(string[] args)
        {
            // A certificate callback is installed only on OS version 6.1. It accepts a server
            // certificate only when no policy errors are reported, and it applies to every
            // ServicePointManager connection in the process.
            if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1) // 6.1 Win7
            {
                ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;

            }

            // Sets TLS 1.2 alone as the allowed protocol for ServicePointManager connections, on
            // every OS version.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // DPI awareness has to be set before windows are created for Windows to stop
            // stretching them, hence this call before any form.
            try { SetProcessDPIAware(); } catch (TypeLoadException) { } // Mono has no user32 entry for it

            Application.EnableVisualStyles();
            // This call must run before the first window is created; otherwise WinForms throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);


            string productCodeText = "bm_eI_TY_WB_Bw_27_B8_u5_YS_ha_Vw_==_";

            // The key must be a valid AES key length in UTF-8; otherwise neither text is decoded
            // and both fields keep their defaults.
            try
            {
            // The Base64 text is decoded before the key is set. Malformed text therefore throws
            // FormatException, which the catch below does not handle and which would end Main
            // before the form opens.
            ProjectSettings.ProductCodeB = GeometryHelper.DecryptText(ProjectSettings.ApiKey, productCodeText);

            string settingText = "zz_Cn_Fo_4V_/+_F7_Km_iz_ie_0u_PI_m3_tq_W4_Sl_HJ_Uh_9Q_Qj_n5_ia_M=_";

            ProjectSettings.SettingTextB = GeometryHelper.DecryptText(ProjectSettings.ApiKey, settingText);
            }
            catch (System.Security.Cryptography.CryptographicException) { } // placeholder key: both fields keep their defaults

            // The message loop blocks until HomeForm closes; Main then returns and the process
            // ends.
            Application.Run(new BravaTia.A_formchinh.HomeForm());

        }
    }
    public class DoorPartBuilder
    {
        public static ThanhphanHecua.ShadedDoorPart BuildPanelOutline(ThanhphanHecua.DoorOutline ObjTree,
                                                        PointF p1,
                                                        PointF p2,
                                                        PointF p3,
                                                        PointF p4,
                                                        Anchor chieu,
                                                        bool layenp2p3,
                                                        string ma/* Lõm_trên NgangS*/,
                                                        float w,
                                                        float h,
                                                        float gap

                                                        )
        {
            // h is truncated to a whole offset (12.7 gives 12). The same offset goes to the shape
            // and insets the corners vertically.
            int offset = (int)h;

            PointF p11 = ModelState.InvalidPoint;
            PointF p22 = ModelState.InvalidPoint;
            PointF p44 = ModelState.InvalidPoint;
            PointF p33 = ModelState.InvalidPoint;

            ThanhphanHecua.DoorOutline shape = SulyDuonghinhhoc.DoorShapeBuilder.BuildDoorShape(ObjTree, offset,
                offset, 0, offset,
                offset, offset,
                offset, offset,
                Placement.eTrong_, ColorCode.Option13);
            // For right-hand placement, the strip is w wide and centred gap/2 to the right of
            // p2.X. With p2=(1000,0), p3=(1000,2000), gap 20, w 40, h 10 and layenp2p3 false, the
            // corners are (990,10), (1030,10), (1030,1990) and (990,1990).
            if (chieu == Anchor.eBenphai)
            {
                if (layenp2p3 == false)
                {


                    if (h >= 0)
                    {
                        p11 = new PointF(p2.X + gap / 2 - w / 2, p2.Y + offset);

                        p22 = new PointF(p2.X + gap / 2 + w / 2, p2.Y + offset);

                        p33 = new PointF(p3.X + gap / 2 + w / 2, p3.Y - offset);
                        p44 = new PointF(p11.X, p33.Y);
                    }
                    else
                    {
                        // For a negative h, the top sits on p2.Y and the bottom moves down by
                        // twice the magnitude: h = -10 gives offset -10 and a bottom at p3.Y + 20.
                        p11 = new PointF(p2.X + gap / 2 - w / 2, p2.Y);

                        p22 = new PointF(p2.X + gap / 2 + w / 2, p2.Y);

                        p33 = new PointF(p3.X + gap / 2 + w / 2, p3.Y - 2 * offset);
                        p44 = new PointF(p11.X, p33.Y);
                    }
                }
                // With layenp2p3 set, the top is still inset by the offset but the bottom sits on
                // p3.Y, whatever the sign of h.
                if (layenp2p3 == true)
                {



                    p11 = new PointF(p2.X + gap / 2 - w / 2, p2.Y + offset);

                    p22 = new PointF(p2.X + gap / 2 + w / 2, p2.Y + offset);

                    p33 = new PointF(p3.X + gap / 2 + w / 2, p3.Y);
                    p44 = new PointF(p11.X, p33.Y);


                }
            }
            // Left-hand placement centres the strip gap/2 to the left of p1.X. p11 takes its Y
            // from p1, p22 takes it from p2, and the bottom edge comes from p4.
            if (chieu == Anchor.eBentrai)
            {

                if (layenp2p3 == false)
                {

                    p11 = new PointF(p1.X - gap / 2 - w / 2, p1.Y + offset);

                    p22 = new PointF(p1.X - gap / 2 + w / 2, p2.Y + offset);

                    p33 = new PointF(p4.X - gap / 2 + w / 2, p4.Y - offset);
                    p44 = new PointF(p11.X, p33.Y);

                }
                if (layenp2p3 == true)
                {

                    p11 = new PointF(p1.X - gap / 2 - w / 2, p1.Y + offset);

                    p22 = new PointF(p1.X - gap / 2 + w / 2, p2.Y + offset);

                    p33 = new PointF(p4.X - gap / 2 + w / 2, p4.Y);
                    p44 = new PointF(p11.X, p33.Y);

                }
            }

            // If chieu is neither side, all four corners are still ModelState.InvalidPoint when
            // the part is built.
            ThanhphanHecua.ShadedDoorPart part = new ThanhphanHecua.ShadedDoorPart(shape, p11, p22, p33, p44, ma, w, h);

            return part;
        }



        public static ThanhphanHecua.FixedPanel BuildFrameOutline(ThanhphanHecua.DoorOutline ObjTree,
                                                                    DuongHinhhoc.RectangleShape frame,
                                                                   Anchor chieu,
                                                        string ma/* Lõm_trên NgangS*/,
                                                        float w,
                                                        float gap

                                                        )
        {
            // The panel is returned as null unless chieu is eBentrai or eBenphai.
            ThanhphanHecua.FixedPanel panel = null;


            PointF p1 = frame.TopLeft;
            PointF p2 = frame.TopRight;
            PointF p3 = frame.BottomRight;


            // The strip spans the frame's full height from p2.Y to p3.Y with no inset. For
            // example, eBentrai with TopLeft.X 0, gap 20 and w 40 gives X from -30 to 10.
            if (chieu == Anchor.eBentrai)
            {
                PointF leftTop = new PointF(p1.X - gap / 2 - w / 2, p2.Y);
                PointF rightTop = new PointF(p1.X - gap / 2 + w / 2, p2.Y);
                PointF rightBottom = new PointF(p1.X - gap / 2 + w / 2, p3.Y);
                PointF leftBottom = new PointF(leftTop.X, rightBottom.Y);

                panel = new ThanhphanHecua.FixedPanel(ObjTree, leftTop, rightTop, rightBottom, leftBottom, ma, w);

            }
            if (chieu == Anchor.eBenphai)
            {
                PointF leftTop = new PointF(p2.X + gap / 2 - w / 2, p2.Y);
                PointF rightTop = new PointF(p2.X + gap / 2 + w / 2, p2.Y);
                PointF rightBottom = new PointF(p3.X + gap / 2 + w / 2, p3.Y);
                PointF leftBottom = new PointF(leftTop.X, rightBottom.Y);

                panel = new ThanhphanHecua.FixedPanel(ObjTree, leftTop, rightTop, rightBottom, leftBottom, ma, w);
            }

            return panel;
        }

       
        public static ThanhphanHecua.MaterialItem BuildHeaderPart(DuongHinhhoc.RectangleShape frame,
                                                        string ma/* Lõm_trên NgangS*/,
                                                        int index

                                                        )
        {

            // The material length is 6 less than the frame height, so a height of 2000 gives 1994.
            float length = frame.Height - 6;
            ThanhphanHecua.MaterialItem item = new ThanhphanHecua.MaterialItem(ma, length, index);






            return item;
        }

        public static ThanhphanHecua.GridCell BuildDetailParts(ThanhphanHecua.DoorDrawing poCc,
                                                                int ma_chitiet,
                                                                int slot
                                                                )
        {

            // Detail code 0, or a drawing without a Result, gives null before any data is read.
            if (ma_chitiet == 0)
            {
                return null;
            }

            if (poCc.Result == null)
            {
                return null;
            }




            // The first row whose madsbopk equals the detail code is used. If no row matches,
            // indexing [0] throws IndexOutOfRangeException.
            DataRow row = DataTables.Table07.Select("madsbopk=" + ma_chitiet.ToString())[0];

            // Columns 3 to 30 are read as 14 pairs of part code and length. Each pair whose code
            // is neither DBNull nor 0 after any swap becomes one FrameBounds, added in column
            // order with the order GetExcelOrder returns. A DBNull length beside a non-null code
            // makes Convert.ToInt32 throw InvalidCastException.
            List<ThanhphanHecua.FrameBounds> items = new List<ThanhphanHecua.FrameBounds>();



            if (row[3] != DBNull.Value)
            {


                int code = Convert.ToInt32(row[3]); ;
                int length = Convert.ToInt32(row[4]);

                if (code != 0)
                {

                    // Code 602 becomes 601 when CornerA is at most 600 high. The order is looked
                    // up after the swap, so it belongs to 601.
                    if (poCc.CornerA.Height <= 600 && code == 602)
                    {
                        code = 601;
                    }

                    int order = Sql_Bll.SqlLookup.GetExcelOrder(code);

                    ThanhphanHecua.FrameBounds item = new ThanhphanHecua.FrameBounds(code, length, order, slot);
                    items.Add(item);
                }
            }


            if (row[5] != DBNull.Value)
            {

                int code = Convert.ToInt32(row[5]); ;
                int length = Convert.ToInt32(row[6]);

                if (code != 0)
                {

                    // The order is taken before the mapping, so a replaced code keeps the order of
                    // the code as read. Details 1, 2, 5 and 6 map by CornerA's width; details 3
                    // and 7 map by its height.
                    int order = Sql_Bll.SqlLookup.GetExcelOrder(code);

                    if (ma_chitiet == 1 || ma_chitiet == 2 || ma_chitiet == 5 || ma_chitiet == 6)
                    {
                        code = SizeCodes.MapWidthCode(code, poCc.CornerA.Width);
                    }

                    if (ma_chitiet == 3 || ma_chitiet == 7)
                    {
                        code = SizeCodes.MapMidWidthCode(code, poCc.CornerA.Height);
                    }

                    ThanhphanHecua.FrameBounds item = new ThanhphanHecua.FrameBounds(code, length, order, slot);
                    items.Add(item);
                }
            }

            if (row[7] != DBNull.Value)
            {
                int code = Convert.ToInt32(row[7]); ;
                int length = Convert.ToInt32(row[8]);
                if (code != 0)
                {

                    int order = Sql_Bll.SqlLookup.GetExcelOrder(code);

                    // For details 3 and 7, this part is dropped when CornerA is less than 800
                    // high.
                    if (ma_chitiet == 3 || ma_chitiet == 7)
                    {
                        if (poCc.CornerA.Height < 800)
                        {
                            code = 0;
                        }
                    }

                    if (code != 0)
                    {
                        ThanhphanHecua.FrameBounds item = new ThanhphanHecua.FrameBounds(code, length, order, slot);
                        items.Add(item);
                    }

                    
                }
            }

            if (row[9] != DBNull.Value)
            {
                int code = Convert.ToInt32(row[9]); ;
                int length = Convert.ToInt32(row[10]);
                if (code != 0)
                {

                    int order = Sql_Bll.SqlLookup.GetExcelOrder(code);

                    // The order comes from the code as read. Code 701 is remapped by CornerA's
                    // height for details 5 and 6 and by its width for detail 7. Codes 5701, 5721,
                    // 5301, 5761 and 5781 keep their code but take their length from the drawing:
                    // Width 450 gives 5701 a length of 900, and Host.Width 1200 gives 5301 a
                    // length of 1176.
                    if(code == 701)
                    {
                        if (ma_chitiet == 5 || ma_chitiet == 6)
                        {
                            code = SizeCodes.MapHeightCode(code, poCc.CornerA.Height);
                        }

                        if (ma_chitiet == 7)
                        {
                            code = SizeCodes.HeightCodeAbove600(poCc.CornerA.Width);
                        }


                    }else if (code == 5701)
                    {
                        length = (int)(2 * poCc.Width);
                    }
                    else if (code == 5721)
                    {
                        // Locked hardware takes the host width plus 6, so 1200 gives 1206.
                        // Otherwise the length is twice the drawing width plus RotationZ and
                        // ScaleFactor, truncated.
                        if (poCc.Hardware.IsLocked)
                        {
                            length = (int)(poCc.Host.Width + 6);
                        }
                        else
                        {
                            length = (int)(2 * poCc.Width + poCc.Hardware.RotationZ + poCc.Hardware.ScaleFactor);
                        }
                    }
                    else if (code == 5301 || code == 5761 || code == 5781)
                    {
                        length = (int)(poCc.Host.Width - 24);
                    }


                    if (code != 0)
                    {
                        ThanhphanHecua.FrameBounds item = new ThanhphanHecua.FrameBounds(code, length, order, slot);
                        items.Add(item);
                    }
                }
            }

            if (row[11] != DBNull.Value)
            {
                int code = Convert.ToInt32(row[11]); ;
                int length = Convert.ToInt32(row[12]);
                if (code != 0)
                {

                    int order = Sql_Bll.SqlLookup.GetExcelOrder(code);

                    ThanhphanHecua.FrameBounds item = new ThanhphanHecua.FrameBounds(code, length, order, slot);
                    items.Add(item);
                }
            }

            if (row[13] != DBNull.Value)
            {
                int code = Convert.ToInt32(row[13]); ;
                int length = Convert.ToInt32(row[14]);

                // Code 2652 is replaced by a code chosen from CornerA's height before the zero
                // check. The order is then looked up for the replacement.
                if (code == 2652)
                {
                    code = SizeCodes.MapLengthCode(poCc.CornerA.Height);
                }
                
                if (code != 0)
                {
                    


                    int order = Sql_Bll.SqlLookup.GetExcelOrder(code);

                    ThanhphanHecua.FrameBounds item = new ThanhphanHecua.FrameBounds(code, length, order, slot);
                    items.Add(item);
                }
            }

            if (row[15] != DBNull.Value)
            {
                int code = Convert.ToInt32(row[15]); ;
                int length = Convert.ToInt32(row[16]);
                if (code != 0)
                {

                    int order = Sql_Bll.SqlLookup.GetExcelOrder(code);

                    ThanhphanHecua.FrameBounds item = new ThanhphanHecua.FrameBounds(code, length, order, slot);
                    items.Add(item);
                }
            }

            if (row[17] != DBNull.Value)
            {
                int code = Convert.ToInt32(row[17]); ;
                int length = Convert.ToInt32(row[18]);
                if (code != 0)
                {

                    int order = Sql_Bll.SqlLookup.GetExcelOrder(code);

                    ThanhphanHecua.FrameBounds item = new ThanhphanHecua.FrameBounds(code, length, order, slot);
                    items.Add(item);
                }
            }

            if (row[19] != DBNull.Value)
            {
                int code = Convert.ToInt32(row[19]); ;
                int length = Convert.ToInt32(row[20]);
                if (code != 0)
                {

                    int order = Sql_Bll.SqlLookup.GetExcelOrder(code);

                    ThanhphanHecua.FrameBounds item = new ThanhphanHecua.FrameBounds(code, length, order, slot);
                    items.Add(item);
                }
            }

            if (row[21] != DBNull.Value)
            {
                int code = Convert.ToInt32(row[21]); ;
                int length = Convert.ToInt32(row[22]);
                if (code != 0)
                {

                    int order = Sql_Bll.SqlLookup.GetExcelOrder(code);

                    ThanhphanHecua.FrameBounds item = new ThanhphanHecua.FrameBounds(code, length, order, slot);
                    items.Add(item);
                }
            }


            if (row[23] != DBNull.Value)
            {
                int code = Convert.ToInt32(row[23]); ;
                int length = Convert.ToInt32(row[24]);
                if (code != 0)
                {

                    int order = Sql_Bll.SqlLookup.GetExcelOrder(code);

                    ThanhphanHecua.FrameBounds item = new ThanhphanHecua.FrameBounds(code, length, order, slot);
                    items.Add(item);
                }
            }


            if (row[25] != DBNull.Value)
            {
                int code = Convert.ToInt32(row[25]); ;
                int length = Convert.ToInt32(row[26]);
                if (code != 0)
                {

                    int order = Sql_Bll.SqlLookup.GetExcelOrder(code);

                    ThanhphanHecua.FrameBounds item = new ThanhphanHecua.FrameBounds(code, length, order, slot);
                    items.Add(item);
                }
            }


            if (row[27] != DBNull.Value)
            {
                int code = Convert.ToInt32(row[27]); ;
                int length = Convert.ToInt32(row[28]);
                if (code != 0)
                {

                    int order = Sql_Bll.SqlLookup.GetExcelOrder(code);

                    ThanhphanHecua.FrameBounds item = new ThanhphanHecua.FrameBounds(code, length, order, slot);
                    items.Add(item);
                }
            }

            if (row[29] != DBNull.Value)
            {
                int code = Convert.ToInt32(row[29]); ;
                int length = Convert.ToInt32(row[30]);
                if (code != 0)
                {

                    int order = Sql_Bll.SqlLookup.GetExcelOrder(code);

                    ThanhphanHecua.FrameBounds item = new ThanhphanHecua.FrameBounds(code, length, order, slot);
                    items.Add(item);
                }
            }

            // The cell keeps the detail code and slot, with the parts in the order they were
            // added.
            ThanhphanHecua.GridCell cell = new ThanhphanHecua.GridCell(ma_chitiet, slot, items);


            return cell;
        }



        public static int ClampDoorWidth(float totalWidth,
                                        float leftWidth,
                                        float rightWidth,
                                        int baseValue)
        {

            // A zero total gives 0 whatever the base value is.
            if(totalWidth == 0)
            {return 0;}

            int a = baseValue;
            // b is the space left after both sides, truncated, minus 6. For example, total 500,
            // left 200 and right 290 give 10 - 6 = 4.
            int b = (int)(totalWidth - leftWidth - rightWidth);
            b = b - 6;

            // Only bases from 71 to 78 are adjusted; others come back unchanged. Inside that
            // range, base + b is clamped to 71..78, so base 72 with b 4 gives 76 and base 75 with
            // b 10 gives 78.
            if (a >= 71 && a <= 78)
            {
                if (baseValue + b < 71)
                {
                    a = 71;
                }
                if (baseValue + b > 78)
                {
                    a = 78;
                }

                if(baseValue + b >= 71 && baseValue + b <= 78)
                {
                    a = baseValue + b;
                }
            }

            return a;
        }
    }
}
