using System;
using System.Drawing;

using BravaTia.DuongHinhhoc;
using BravaTia.SulyToado;

namespace BravaTia.SulyDuonghinhhoc
{
    public class LineMath
    {

        /// <summary>
        /// Phương trình tổng quát ax + by + c = 0 đi qua 2 điểm
        /// </summary>
        // 1~   ok                
        public static LineEquation LineThrough(PointF p1, PointF p2)
        {
            LineEquation result = null;
            float x1 = p1.X, x2 = p2.X, y1 = p1.Y, y2 = p2.Y;
            float coeffA = 0;
            float coeffB = 0;
            float coeffC = 0;
            // The comparisons are rounded to 0.1 so that near-horizontal pairs fall into the
            // horizontal branches. The sign is chosen so that a is always positive, or, for a
            // horizontal line, b is positive. Lines through the same two points therefore have the
            // same orientation, and side tests stay consistent.
            if (Math.Round(y1 - y2, 1) > 0)
            {
                coeffA = y1 - y2;      //a
                coeffB = x2 - x1;        //b
                coeffC = x1 * y2 - x2 * y1;//c
                result = new LineEquation(coeffA, coeffB, coeffC);
            }
            else if (Math.Round(y1 - y2, 1) < 0)
            {
                coeffA = y2 - y1;
                coeffB = x1 - x2;
                coeffC = x2 * y1 - x1 * y2;
                result = new LineEquation(coeffA, coeffB, coeffC);
            }
            else if (Math.Round(x2 - x1, 1) > 0)
            {
                // Horizontal case: a is left at 0, so the line is b*y + c = 0 with b > 0.
                coeffB = x2 - x1;
                coeffC = x1 * y2 - x2 * y1;
                result = new LineEquation(coeffA, coeffB, coeffC);

            }
            else
            {
                // Here x2 <= x1 as well. Identical points give a = b = 0, and the distance formula
                // then divides by zero.
                coeffB = x1 - x2;
                coeffC = x2 * y1 - x1 * y2;
                result = new LineEquation(coeffA, coeffB, coeffC);
            }
            return result;
        }


        //pt đường thẳng đi qua pG nhận vector p1p2 làm vector pháp tuyến, dạng tổng quát Ax+By+C = 0
        public static LineEquation ParallelLineThrough(PointF pG, PointF p1, PointF p2)
        {
            // Despite the name, the result is the line through pG whose coefficients are
            // (p2.X-p1.X, p2.Y-p1.Y). It is therefore perpendicular to p1p2, matching the comment
            // above.
            float b = p2.X - p1.X;
            float a = p2.Y - p1.Y;
            float c = -(b * pG.X + a * pG.Y);

            return new LineEquation(b, a, c);

        }

        /// <summary>
        /// Đường trung trực của đoạn AB
        /// </summary>
        // 1~   ok
        // Mục đích để vẽ đương vuông góc với ab thông qua trung điểm D
        public static LineEquation PerpendicularBisector(PointF pA, PointF pB)
        {
            PointF n = VectorMath.VectorBetween(pA, pB);
            PointF d = PointCalculator.Midpoint(pA, pB);
            float normalX = n.X;
            float normalY = n.Y;
            // c is chosen so that the midpoint satisfies a*x + b*y + c = 0. Example: A(0,0),
            // B(4,0) gives 4x - 8 = 0, that is, x = 2.
            float constant = -normalX * d.X - normalY * d.Y;
            return new LineEquation(normalX, normalY, constant);
        }

        /// <summary>
        /// Đường song song cách đường ban đầu một khoảng cách(R)
        /// </summary>
        public static LineEquation OffsetLine(LineEquation line, float distance, SashCount side)
        {
            float coeffA = line.CoeffA;
            float coeffB = line.CoeffB;
            float coeffC = line.CoeffC;
            LineEquation result = null;
            // Shifting c by d*sqrt(a^2 + b^2) moves the line exactly d units along the normal. The
            // default option moves it toward the -normal side, and Option1 toward the +normal
            // side. Any other option returns null.
            if (side == default(SashCount))
            {
                float newA = coeffA;
                float newB = coeffB;
                float newC = coeffC + (float)(distance * System.Math.Sqrt(coeffA * coeffA + coeffB * coeffB));
                result = new LineEquation(newA, newB, newC);
            }
            if (side == SashCount.Option1)
            {
                float newA = coeffA;
                float newB = coeffB;
                float newC = coeffC - (float)(distance * System.Math.Sqrt(coeffA * coeffA + coeffB * coeffB));
                result = new LineEquation(newA, newB, newC);
            }
            return result;
        }


        // 1~  ok        
        /// <summary>
        /// hàm này tìm khoảng cách từ 1 điểm tới 1 đường thẳng đi qua 2 điểm
        /// </summary>
        /// <param name="pM">điểm bất kì</param>
        /// <param name="p1">điểm của đoạn thẳng</param>
        /// <param name="p2">điểm của đoạn thẳng</param>
        /// <returns></returns>
        public static float DistanceFromPointToLine(PointF pM, PointF p1, PointF p2)
        {
            return DistanceFromPointToEquation(pM, LineThrough(p1, p2));
        }

        /// <summary>
        /// hàm tìm khoảng cách từ 1 điểm đến 1 đường thẳng theo phương trình tổng quát
        /// </summary>
        /// <param name="pM">điểm bất kì</param>
        /// <param name="line">phương trình tổng quát của đường thẳng</param>
        /// <returns></returns>
        public static float DistanceFromPointToEquation(PointF pM, LineEquation line)
        {
            float coeffA = line.CoeffA;
            float coeffB = line.CoeffB;
            float coeffC = line.CoeffC;
            // Standard |ax + by + c| / sqrt(a^2 + b^2). A zero normal, from two coincident points,
            // gives NaN or infinity.
            return (float)(Math.Abs(coeffA * pM.X + coeffB * pM.Y + coeffC) / Math.Sqrt(coeffA * coeffA + coeffB * coeffB));

        }
    }
}
