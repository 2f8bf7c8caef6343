using System;
using System.Drawing;
using BravaTia.SulyToado;

using BravaTia.DuongHinhhoc;

namespace BravaTia.SulyDuonghinhhoc
{
    public class SlopeLines
    {


        /// <summary>
        /// Giá trị đường thẳng cho 2 điểm  
        /// </summary>
        /// <param name="pp1">tọa độ x , y của điểm P</param>
        /// <param name="pp2"></param>
        /// <returns>k, m ; y = kx + m</returns>
        public static Extent SlopeInterceptFromPoints(PointF pp1, PointF pp2)
        {
            float px = pp1.X; //p.x
            float py = pp1.Y; //p.y
            float qx = pp2.X; // q.x
            float qy = pp2.Y; // q.y
            // Divides by qx - px. Vertical input gives infinity or NaN, so callers must screen it
            // out first.
            float slope = (qy - py) / (qx - px); // (q.y - p.y) / (q.x - p.x)
            // This equals py - slope*px, written to use one division. Example: (0,1) and (2,5)
            // give k = 2, m = 1.
            float intercept = (qy * px - py * qx) / (px - qx);
            return new Extent(slope, intercept);
        }
        /// <summary>
        /// Đường thẳng song song với PQ cách một khoảng
        /// </summary>
        /// <param name="pp1">điểm p</param>
        /// <param name="pp2">điểm q</param>
        /// <param name="distance">khoảng cách</param>
        /// <param name="side"></param>
        /// <returns></returns>
        public static Extent OffsetLinePoint(PointF pp1, PointF pp2, float distance, SashCount side)
        {
            Extent result = new Extent();
            Extent line = SlopeInterceptFromPoints(pp1, pp2);
            float slope = line.Width;
            float intercept = line.Height;
            if (side == default(SashCount))
            {
                float newSlope = slope;
                // A vertical offset of d*sqrt(1+k^2) moves the line exactly d units perpendicular.
                // Example: k = 0 shifts m by d. The default option lowers m, and Option1 raises
                // it. Any other option returns an empty Extent in OffsetLinePoint, and k = m = 0
                // in OffsetSlopeLine.
                float newIntercept = intercept - distance * (float)System.Math.Sqrt(1 + slope * slope);
                result = new Extent(newSlope, newIntercept);
            }
            if (side == SashCount.Option1)
            {
                float newSlope = slope;
                float newIntercept = intercept + distance * (float)System.Math.Sqrt(1 + slope * slope);
                result = new Extent(newSlope, newIntercept);
            }
            return result;
        }

       

        /// <summary>
        /// Đường thẳng song song cách pdt (giá trị k và m) một khoảng
        /// </summary>
        /// <param name="pdt">giá trị k và m</param>
        /// <param name="distance">khoảng cách</param>
        /// <param name="side"></param>
        /// <returns></returns>
        public static Extent OffsetSlopeLine(Extent pdt, float distance, SashCount side)
        {
            float slope = pdt.Width;
            float intercept = pdt.Height;
            float newSlope = 0, newIntercept = 0;
            if (side == default(SashCount))
            {
                newSlope = slope;
                newIntercept = intercept - distance * (float)System.Math.Sqrt(1 + slope * slope);
            }
            if (side == SashCount.Option1)
            {
                newSlope = slope;
                newIntercept = intercept + distance * (float)System.Math.Sqrt(1 + slope * slope);
            }
            return new Extent(newSlope, newIntercept);
        }

        /// <summary>
        /// Đường trung trực của đoạn UV
        /// </summary>
        /// <param name="pp1">điểm U</param>
        /// <param name="pp2">điểm V</param>
        /// <returns></returns>
        public static Extent PerpendicularBisectorLine(PointF pp1, PointF pp2)
        {
            PointF midpoint = new PointF((pp1.X + pp2.X) / 2, (pp1.Y + pp2.Y) / 2);  //điểm T 
            Extent line = SlopeInterceptFromPoints(pp1, pp2);

            // Negative reciprocal slope. Horizontal UV gives k = 0, and the result is infinite.
            // Vertical UV already fails in SlopeInterceptFromPoints.
            float perpendicularSlope = -1 / line.Width;    //giá trị k vuông góc
            float perpendicularIntercept = midpoint.Y - perpendicularSlope * midpoint.X;   // giá trị m vuông góc
            return new Extent(perpendicularSlope, perpendicularIntercept);
        }


        /// <summary>
        /// tính giá trị k và m của pt đường thẳng di qua p và vuông góc với ab
        /// </summary>
        /// <param name="pk1">giá trị k của pt ab</param>
        /// <param name="pm1">giá trị m của pt ab</param>
        /// <param name="ppQ">điểm q</param>
        /// <returns></returns>
        public static Extent PerpendicularLineThroughPoint(float pk1, float pm1, PointF ppQ)
        {
            // pk1 = 0 gives an infinite slope, and a line through ppQ cannot then be expressed.
            float perpendicularSlope = -1 / pk1;   //giá trị k vuông góc
            float perpendicularIntercept = ppQ.Y - perpendicularSlope * ppQ.X;  //giá trị m vuông góc
            return new Extent(perpendicularSlope, perpendicularIntercept);
        }


        /// <summary>
        /// Đường thẳng đi qua điểm M với hệ số góc k
        /// </summary>
        /// <param name="ppM">điểm M</param>
        /// <param name="pk">hệ số góc k</param>
        /// <returns></returns>
        public static Extent LineThroughPointWithSlope(PointF ppM, float pk)
        {
            float intercept = ppM.Y - pk * ppM.X;
            return new Extent(pk, intercept);
        }

        /// <summary>
        /// tìm pY theo pX trong pt tham số của đương thẳng. để vẽ đương thẳng defaul
        /// </summary>
        /// <param name="pdt">pt tham số k , m</param>
        /// <param name="x">pX</param>
        /// <returns></returns>
        public static PointF PointOnLineAtX(Extent pdt, float x)
        {
            float y = pdt.Width * x + pdt.Height;
            return new PointF(x, y);
        }

        /// <summary>
        /// tìm pX theo pY trong pt tham số của đương thẳng. để vẽ đương thẳng defaul
        /// </summary>
        /// <param name="pdt">pt tham số k , m</param>
        /// <param name="y">pY</param>
        /// <returns></returns>
        public static PointF PointOnLineAtY(Extent pdt, float y)
        {
            float slope = pdt.Width;
            float intercept = pdt.Height;
            // A horizontal line (slope 0) divides by zero. y is recomputed from x rather than
            // returned as given, so it may differ slightly by rounding.
            float x = (y - intercept) / slope;
            float resultY = slope * x + intercept;
            return new PointF(x, resultY);
        }

        /// <summary>
        /// Chân đường vuông góc hạ từ điểm Q xuống đường thẳng pdt1
        /// </summary>
        /// <param name="pQ">điểm Q</param>
        /// <param name="pdt1">Pt ab </param>
        public static PointF PerpendicularIntersection(PointF pQ, Extent pdt1)
        {
            float slope = pdt1.Width;
            float intercept = pdt1.Height;
            // Requires a non-zero, finite slope. A horizontal pdt1 gives infinity, and the
            // intersection becomes NaN.
            float perpendicularSlope = -1 / slope;
            float perpendicularIntercept = pQ.Y - perpendicularSlope * pQ.X;
            return LineIntersector.IntersectLines(slope, intercept, perpendicularSlope, perpendicularIntercept);
        }

        public static class LineIntersector
        {

            /// <summary>
            /// tìm giá trị giao điểm của 2 đường thẳng
            /// </summary>
            /// <param name="pa1">Biến của phương trình k , m</param>
            /// <param name="pb1"></param>
            /// <param name="pa2"></param>
            /// <param name="pb2"></param>
            /// <returns></returns>
            public static PointF IntersectLines(float pa1, float pb1, float pa2, float pb2)
            {
                // Solves k1*x + m1 = k2*x + m2. Equal slopes divide by zero. IntersectSegments
                // checks for that before calling.
                float x = -(pb2 - pb1) / (pa2 - pa1);
                float y = pa1 * x + pb1;
                return new PointF(x, y);
            }
            /// <summary>
            /// tìm giá trị y theo x
            /// </summary>
            /// <param name="pa1"></param>
            /// <param name="pb1"></param>
            /// <param name="px"></param>
            /// <returns></returns>
            public static PointF IntersectLines(float pa1, float pb1, float px)
            {
                float x = px;
                float y = pa1 * x + pb1;
                return new PointF(x, y);
            }



            /// <summary>
            /// Giao điểm của đường thẳng AC và đường thẳng BD
            /// </summary>
            /// <param name="pA"></param>
            /// <param name="pC"></param>
            /// <param name="pB"></param>
            /// <param name="pD"></param>
            /// <returns></returns>
            // pA , pC qua pp1 , pp2 của đương thẳng ac
            // pB , pD qua qq1 , qq2 của đương thẳng bd
            public static PointF IntersectSegments(PointF pA, PointF pC, PointF pB, PointF pD)
            {
                PointF intersection = ModelState.InvalidPoint;
                // Each line is classified as vertical, horizontal or sloped within Step1.
                // Axis-aligned cases are solved directly, because slope form cannot represent
                // vertical lines. Two parallel axis lines return InvalidPoint.
                if (GeometryHelper.IsXNear(pA, pC, StepValues.Step1))//điểm acx = điểm asx
                {
                    if (GeometryHelper.IsXNear(pB, pD, StepValues.Step1))
                    {
                        intersection = ModelState.InvalidPoint;
                    }
                    else
                        if (GeometryHelper.IsYNear(pB, pD, StepValues.Step1))//bdy
                    {
                        intersection = new PointF(pA.X, pB.Y);
                    }
                    else
                    {
                        Extent lineBD = SlopeInterceptFromPoints(pB, pD);
                        intersection = IntersectLines(lineBD.Width, lineBD.Height, pA.X);
                    }
                }
                else
                    if (GeometryHelper.IsYNear(pA, pC, StepValues.Step1))//acy
                {
                    if (GeometryHelper.IsXNear(pB, pD, StepValues.Step1))
                    {
                        intersection = new PointF(pB.X, pA.Y);
                    }
                    else
                        if (GeometryHelper.IsYNear(pB, pD, StepValues.Step1))//bdy
                    {
                        intersection = ModelState.InvalidPoint;
                    }
                    else
                    {
                        Extent lineBD = SlopeInterceptFromPoints(pB, pD);
                        // The horizontal line y = pA.Y is passed as slope 0 with intercept pA.Y.
                        intersection = IntersectLines(lineBD.Width, lineBD.Height, 0, pA.Y);

                    }
                }
                else
                {
                    Extent lineAC = SlopeInterceptFromPoints(pA, pC);
                    if (GeometryHelper.IsXNear(pB, pD, StepValues.Step1))//bdx
                    {
                        intersection = IntersectLines(lineAC.Width, lineAC.Height, pB.X);
                    }
                    else
                        if (GeometryHelper.IsYNear(pB, pD, StepValues.Step1))//bdy
                    {

                        intersection = IntersectLines(lineAC.Width, lineAC.Height, 0, pB.Y);
                    }
                    else
                    {
                        Extent lineBD = SlopeInterceptFromPoints(pB, pD);
                        // Exact float equality. Nearly parallel lines still go through
                        // IntersectLines and can give very distant points.
                        if (lineAC.Width == lineBD.Width) //hai đường song song
                        {
                            intersection = ModelState.InvalidPoint;
                        }
                        else
                        {
                            intersection = IntersectLines(lineAC.Width, lineAC.Height, lineBD.Width, lineBD.Height);
                        }

                    }
                }

                return intersection;
            }

        }
    }
}
