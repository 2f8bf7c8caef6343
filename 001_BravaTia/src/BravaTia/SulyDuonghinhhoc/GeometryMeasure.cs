using BravaTia.DuongHinhhoc;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace BravaTia.SulyDuonghinhhoc
{
    /// <summary>
    /// Lớp cung cấp phương thức thiên, xiên và tính góc
    /// </summary>
    public class GeometryMeasure
    {
        /// <summary>
        /// Tính góc tại pB giữa pA và pC
        /// </summary>
        public static float AngleAtVertex(PointF pA, PointF pB, PointF pC)
        {
            double degrees = 0.0;
            double ax = pA.X;
            double ay = pA.Y;
            double bx = pB.X;
            double by = pB.Y;
            double cx = pC.X;
            double cy = pC.Y;
            double abX = ax - bx;
            double abY = ay - by;
            double cbX = cx - bx;
            double cbY = cy - by;
            Double cross = abX * cbY - abY * cbX;
            // When the vectors are collinear (cross product near zero), the angle is reported as
            // 180 degrees, even when both points are on the same side of pB. This also covers a
            // zero-length vector, which would otherwise divide by zero in Acos.
            if (Math.Abs(cross) < 1e-10)
            {
                degrees = 180.0;
            }
            else
            {
                double dot = abX * cbX + abY * cbY;
                double lengthAB = (Math.Sqrt(Math.Pow(abX, 2) + Math.Pow(abY, 2)));
                double lengthCB = (Math.Sqrt(Math.Pow(cbX, 2) + Math.Pow(cbY, 2)));
                // Acos gives an unsigned angle between 0 and 180 degrees, so the result does not
                // show whether the turn is clockwise or counter-clockwise.
                degrees = Math.Acos(dot / (lengthAB * lengthCB)) * (180 / Math.PI);
            }
            return (float)degrees;
        }

        /// <summary>
        ///  Tính góc xiên có làm tròn
        /// </summary>
        public static float AngleAtVertexRounded(PointF ppA, PointF ppB, PointF ppC)
        {
            return (float)Math.Round(AngleAtVertex(ppA, ppB, ppC), 1);
        }

        /// <summary>
        /// Tính góc xiên
        /// </summary>
        public static float IntersectionTriangleArea(PointF pptam, float pR, PointF ppA, PointF ppB)
        {
            // This expects at least two intersection points. It returns half the central angle
            // between them, so a chord that subtends 90 degrees gives 45.
            List<PointF> dspoint = IntersectionCalculator.IntersectLineWithCircle(ppA, ppB, pR, pptam);
            PointF p1 = dspoint[0];
            PointF p2 = dspoint[1];
            return (float)SulyDuonghinhhoc.GeometryMeasure.AngleAtVertex(p1, pptam, p2) / 2;
        }

        /// <summary>
        /// Tính góc xiên có làm tròn
        /// </summary>
        public static float IntersectionTriangleAreaRounded(PointF pptam, float pR, PointF ppA, PointF ppB)
        {
            return (float)Math.Round(IntersectionTriangleArea(pptam, pR, ppA, ppB), 1);
        }

        // https://plotly.com/python/reference/scatterpolar/

        /// <summary>
        ///  Tính góc giữa điểm cần tính và trục X có tham số điểm tâm, theta là giá trị đi từ tâm ra
        /// </summary>
        public static float PolarAngleDegrees(PointF pTam, PointF point)
        {
            // Chuyển đổi tọa độ để tâm là gốc tọa độ
            var x = point.X - pTam.X;
            // Atan2 returns a value between -pi and pi. Negative results are wrapped so the angle
            // always falls in the range 0 to 360 degrees.
            var theta = Math.Atan2(point.Y - pTam.Y, x);

            // Chuyển từ radian sang độ
            if (theta < 0) theta += 2 * Math.PI; // Đảm bảo góc là dương
            float angle = (float)(theta * (180 / Math.PI));

            return angle;
        }

        /// <summary>
        ///  Tính góc giữa p1, Tâm và p2
        /// </summary>
        public static float SweepAngleDegrees(PointF pTam, PointF p1, PointF p2)
        {
            // Chuyển đổi tọa độ để tâm là gốc tọa độ
            double x1 = p1.X - pTam.X;
            double y1 = p1.Y - pTam.Y;
            double x2 = p2.X - pTam.X;
            double y2 = p2.Y - pTam.Y;

            // Tính tích vô hướng và tích có hướng
            var dotProduct = x1 * x2 + y1 * y2;
            var determinant = x1 * y2 - y1 * x2;

            // Tính góc theta giữa các vector
            var theta = Math.Atan2(determinant, dotProduct);

            // Chuyển đổi theta từ radian sang độ và đảm bảo nó trong phạm vi 0 đến 2π
            if (theta < 0) theta += 2 * Math.PI;
            float angle = (float)(theta * (180 / Math.PI));
            return angle;
        }

        /// <summary>
        ///  Tính góc giữa p1, Tâm và p2 có dấu 
        /// <br/> - và +
        /// </summary>
        public static float ReflexSweepAngleDegrees(PointF pTam, PointF p1, PointF p2)
        {
            float angle = SweepAngleDegrees(pTam, p1, p2);
            // This gives the complementary sweep in the opposite direction as a negative value. A
            // sweep of 90 degrees becomes -270.
            return -(360 - angle);
        }

        /// <summary>
        /// Hàm tính độ nghiêng của điểm so với trục ngang gần đúng
        /// </summary>
        public static float LineInclinationDegrees(PointF p1, PointF p2)
        {
            // Atan only returns values between -90 and 90 degrees, so it does not tell opposite
            // directions apart. When p1.X equals p2.X, float division gives infinity, which comes
            // out as plus or minus 90.
            return (float)((Math.Atan((p2.Y - p1.Y) / (p2.X - p1.X))) * (180 / Math.PI));
        }
    }
}
