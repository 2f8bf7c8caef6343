using System;
using System.Collections.Generic;
using System.Drawing;

using BravaTia.DuongHinhhoc;

namespace BravaTia.SulyDuonghinhhoc
{
    public class CircleArcs
    {

        /// <summary>
        /// Cung tròn cắt bởi một đường thẳng đứng x = pX
        /// </summary>
        public static PointPairArc CircleArcAtX(float pa, float pb, float pR, float pX)
        {
            // The returned sweep is the angle from the upper intersection (smaller y) to the lower
            // one at this x. When the line misses the circle, both points are the origin.
            List<System.Drawing.PointF> points = CircleIntersections.CircleVerticalIntersections(pa, pb, pR, pX);
            System.Drawing.PointF pFirst = points[0];
            System.Drawing.PointF pSecond = points[1];
            System.Drawing.PointF p0 = new PointF(pa, pb);
            float polarAngle = GeometryMeasure.PolarAngleDegrees(p0, pFirst);
            // A polar angle of exactly 0 is reported as 360, presumably to keep the start angle in
            // the range (0, 360] for the consumer.
            if (polarAngle == 0)
                polarAngle = 360;
            float startAngle = GeometryMeasure.SweepAngleDegrees(p0, pFirst, pSecond);
            return new PointPairArc(pFirst, pSecond, polarAngle, startAngle);

        }
        /// <summary>
        /// Cung tròn giữa 2 đường thẳng đứng x = pX1 và x = pX2
        /// </summary>
        /// <param name="pa">tâm a</param>
        /// <param name="pb">tâm b</param>
        /// <param name="pR">bán kính cung tròn</param>
        /// <param name="pX1">đường thẳng đứng 1</param>
        /// <param name="pX2">đường thẳng đứng 2</param>
        /// <returns></returns>
        public static PointPairArc CircleArcBetweenX(float pa, float pb, float pR, float pX1, float pX2)
        {
            List<System.Drawing.PointF> firstPoints = CircleIntersections.CircleVerticalIntersections(pa, pb, pR, pX1);
            List<System.Drawing.PointF> secondPoints = CircleIntersections.CircleVerticalIntersections(pa, pb, pR, pX2);
            // Uses the smaller-y intersection on each vertical line. The arc is the upper part
            // between the two x lines on screen coordinates, where y grows downward.
            System.Drawing.PointF pFirst = firstPoints[0];
            System.Drawing.PointF pSecond = secondPoints[0];
            System.Drawing.PointF p0 = new PointF(pa, pb);
            float polarAngle = GeometryMeasure.PolarAngleDegrees(p0, pFirst);
            float startAngle = GeometryMeasure.SweepAngleDegrees(p0, pFirst, pSecond);
            return new PointPairArc(pFirst, pSecond, polarAngle, startAngle);
        }

        ///<summary>
        /// Cung tròn cắt bởi một đường nằm ngang y = pY
        /// </summary>
        public static PointPairArc CircleArcAtY(float pa, float pb, float pR, float pY)
        {
            // k = 0 turns y = kx + m into the horizontal line y = pY.
            List<System.Drawing.PointF> points = CircleIntersections.CircleLineIntersections(pa, pb, pR, 0, pY);
            System.Drawing.PointF pFirst = points[0];
            System.Drawing.PointF pSecond = points[1];
            System.Drawing.PointF p0 = new PointF(pa, pb);
            float polarAngle = GeometryMeasure.PolarAngleDegrees(p0, pFirst);
            float startAngle = GeometryMeasure.SweepAngleDegrees(p0, pFirst, pSecond);
            return new PointPairArc(pFirst, pSecond, polarAngle, startAngle);
        }
        /// <summary>
        /// Hai cung tròn tạo bởi 2 đường nằm ngang y = pY1 và y = pY2
        /// </summary>
        /// <param name="pa">tam a</param>
        /// <param name="pb">tam b</param>
        /// <param name="pR">bán kính</param>
        /// <param name="pY1">đường nằm ngang 1</param>
        /// <param name="pY2">đường nằm ngang 2</param>
        /// <returns></returns>
        public static DoublePointPairArc CircleDoubleArcAtY(float pa, float pb, float pR, float pY1, float pY2)
        {
            List<System.Drawing.PointF> pointsY1 = CircleIntersections.CircleLineIntersections(pa, pb, pR, 0, pY1);
            List<System.Drawing.PointF> pointsY2 = CircleIntersections.CircleLineIntersections(pa, pb, pR, 0, pY2);
            // The first arc runs from pY2 to pY1 on the root-0 side, and the second from pY1 back
            // to pY2 on the root-1 side. Which side is which depends on the root order of
            // SolveQuadratic.
            System.Drawing.PointF firstStart = pointsY2[0];
            System.Drawing.PointF firstEnd = pointsY1[0];
            System.Drawing.PointF secondStart = pointsY1[1];
            System.Drawing.PointF secondEnd = pointsY2[1];
            System.Drawing.PointF p0 = new PointF(pa, pb);
            float firstAngle = GeometryMeasure.PolarAngleDegrees(p0, firstStart);
            float firstSweep = GeometryMeasure.SweepAngleDegrees(p0, firstStart, firstEnd);
            float secondAngle = GeometryMeasure.PolarAngleDegrees(p0, secondStart);
            float secondSweep = GeometryMeasure.SweepAngleDegrees(p0, secondStart, secondEnd);
            return new DoublePointPairArc(firstStart, firstEnd, secondStart, secondEnd,
                                                                firstAngle, firstSweep, secondAngle, secondSweep);
        }
        /// <summary>
        /// Cung trong và cung ngoài
        /// </summary>
        public static PointPairArc CircleArcMixedXY(float pa, float pb, float pR, float pX, float pY)
        {
            List<System.Drawing.PointF> verticalPoints = CircleIntersections.CircleVerticalIntersections(pa, pb, pR, pX);
            List<System.Drawing.PointF> horizontalPoints = CircleIntersections.CircleLineIntersections(pa, pb, pR, 0, pY);
            System.Drawing.PointF pFirst = verticalPoints[0];
            // Mixes the first vertical root with the second horizontal root. Swapping the indices
            // selects a different arc.
            System.Drawing.PointF pSecond = horizontalPoints[1];
            System.Drawing.PointF p0 = new PointF(pa, pb);
            float polarAngle = GeometryMeasure.PolarAngleDegrees(p0, pFirst);
            float startAngle = GeometryMeasure.SweepAngleDegrees(p0, pFirst, pSecond);
            return new PointPairArc(pFirst, pSecond, polarAngle, startAngle);
        }

        /// <summary>
        /// Cung ngoài và cung trong
        /// </summary>
        public static PointPairArc CircleArcMixedYX(float pa, float pb, float pR, float pY, float pX)
        {
            List<System.Drawing.PointF> horizontalPoints = CircleIntersections.CircleLineIntersections(pa, pb, pR, 0, pY);
            List<System.Drawing.PointF> verticalPoints = CircleIntersections.CircleVerticalIntersections(pa, pb, pR, pX);
            System.Drawing.PointF pFirst = horizontalPoints[0];
            System.Drawing.PointF pSecond = verticalPoints[0];
            System.Drawing.PointF p0 = new PointF(pa, pb);
            float polarAngle = GeometryMeasure.PolarAngleDegrees(p0, pFirst);
            float startAngle = GeometryMeasure.SweepAngleDegrees(p0, pFirst, pSecond);
            return new PointPairArc(pFirst, pSecond, polarAngle, startAngle);
        }



        // /////////////////////////////--------------------// /////////////////////////////--------------------
        /// <summary>
        /// Tính độ dài cung tròn từ điểm A đến điểm B
        /// </summary>
        /// <param name="pR">bán kính</param>
        /// <param name="pA"></param>
        /// <param name="pB"></param>
        /// <returns></returns>
        public static float ArcLength(float pR, PointF pA, PointF pB) // angle
        {
            float chord = MathUtil.Distance(pA, pB);// khoang cách hai điểm

            // By the law of cosines, the chord c = 2R*sin(theta/2) gives theta = acos(1 -
            // c^2/(2R^2)). Example: R = 1 and c = sqrt(2) gives theta = pi/2, so the length is
            // 1.571. The result is always the minor arc (theta <= pi). A chord longer than 2R,
            // through float error, is treated as a diameter (theta = pi).
            float centralAngle = (float)Math.Acos(Math.Max(-1.0, 1 - (chord * chord) / (2 * pR * pR))); // góc ở tâm của cung đang xét
            float innerAngle = centralAngle; // góc trong
            float arcLength = pR * innerAngle; // độ dài cung góc(anpha).
            return arcLength;
        }

        /// <summary>
        /// Độ dài cung tròn làm tròn 1 chữ số thập phân
        /// </summary>
        /// <param name="pR"></param>
        /// <param name="pA"></param>
        /// <param name="pB"></param>
        /// <returns></returns>
        public static float ArcLengthRounded(float pR, PointF pA, PointF pB)
        {
            // Rounds to 0.1 units.
            return (float)Math.Round(ArcLength(pR, pA, pB), 1);
        }
        // /////////////////////////////--------------------// /////////////////////////////--------------------
    }
}
