/*
 * Numeric helpers for the geometry code: a quadratic solver that reports degenerate cases through
 * MessageDialogs, distances, line angles, arc length and angle conversions, triangle and
 * quadrilateral areas, and interval and segment overlap. Every method is static and works only on
 * its arguments. LineAngle gets its coefficients from LineMath and its degree conversion from
 * PathConverter, and HitTest calls Distance.
 */
namespace BravaTia.SulyDuonghinhhoc
{
    using BravaTia.DuongHinhhoc;
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    public class MathUtil
    {
        /// <summary>
        /// The discriminant is computed before any case is chosen. A, B, C and d are rounded to two
        /// decimals only for the zero and sign tests, while the roots use the unrounded values.
        /// When A rounds to zero, for example 0.004, the equation is solved as linear: -C / B gives
        /// one root. If B also rounds to zero, a message is shown and the list comes back empty.
        /// </summary>
        public static List<float> SolveQuadratic(float A, float B, float C)
        {
            float d = (B * B) - ((4f * A) * C);
            List<float> list = new List<float>();
            if (((float) Math.Round((double) A, 2)) == 0f)
            {
                if (((float) Math.Round((double) B, 2)) != 0f)
                {
                    float num2 = -C / B;
                    list.Add(num2);
                }
                else if (((float) Math.Round((double) C, 2)) == 0f)
                {
                    MessageDialogs.errorMsgg("A == 0, B==0, c!= 0, Phương trình bậc 2 vô số nghiệm");
                }
                else
                {
                    MessageDialogs.errorMsgg("A == 0, B==0, c!= 0, Phương trình bậc 2 vô nghiệm");
                }
                return list;
            }
            // No real roots gives a message and an empty list.
            if (((float) Math.Round((double) d, 2)) < 0f)
            {
                MessageDialogs.errorMsgg("Phương trình không có nghiệm thực.");
                return list;
            }
            // A zero discriminant adds the same root twice, so a true quadratic with real roots
            // always yields two entries.
            if (((float) Math.Round((double) d, 2)) == 0f)
            {
                float num3 = (-1f * B) / (2f * A);
                list.Add(num3);
                list.Add(num3);
                return list;
            }
            // The -sqrt root is added first: A = 1, B = -3, C = 2 give d = 1 and the list [1, 2].
            float num4 = ((float) (-B - Math.Sqrt((double) d))) / (2f * A);
            float num5 = ((float) (-B + Math.Sqrt((double) d))) / (2f * A);
            list.Add(num4);
            list.Add(num5);
            return list;
        }

        public static float DistanceRounded(PointF pp1, PointF pp2)
        {
            // Rounds Distance to one decimal, the same as DistanceRoundedAlt: (0,0) to (1,1) gives
            // 1.41421, then 1.4.
            return (float) Math.Round((double) Distance(pp1, pp2), 1);
        }

        public static float Distance(PointF pp1, PointF pp2)
        {
            return (float) Math.Sqrt(Math.Pow((double) (pp2.X - pp1.X), 2.0) + Math.Pow((double) (pp2.Y - pp1.Y), 2.0));
        }

        public static float DistanceRoundedAlt(PointF pp1, PointF pp2)
        {
            return (float) Math.Round((double) Distance(pp1, pp2), 1);
        }

        public static float LineAngleBetween(PointF p1, PointF p2)
        {
            LineEquation abc = LineMath.LineThrough(p1, p2);
            return LineAngle(abc);
        }

        public static float LineAngle(LineEquation equation)
        {
            float a = equation.CoeffA;
            float b = equation.CoeffB;
            // The coefficients are read as a*x + b*y + c = 0, so the slope is -a/b. A b that
            // rounds to zero at three decimals means a vertical line and returns 90. Other lines
            // give atan(-a/b) in degrees, strictly between -90 and 90: a = 1 and b = -1 give 45.
            if (Math.Round((double) b, 3) == 0.0)
            {
                return 90f;
            }
            return PathConverter.RadiansToDegrees((float) Math.Atan((double) (-a / b)));
        }

        public static float ArcLength(float pR, float angleDegrees)
        {
            float num = PathConverter.DegreesToRadians(angleDegrees);
            // The result is rounded to one decimal, so R = 10 and 90 degrees give 15.7.
            return (float) Math.Round((double) (pR * num), 1);
        }

        public static float ArcAngleDegrees(float pR, float arcLength)
        {
            // The inverse of ArcLength, without rounding. A pR of zero gives an infinite or NaN
            // float instead of an exception.
            return (float) ((arcLength / pR) * 57.295779513082323);
        }

        public static float CircularSegmentArea(float angle, float R)
        {
            // angle is in radians. 0.5 R^2 (angle - sin angle) is the area between a chord and its
            // arc, so angle = pi and R = 2 give 2 pi, half the disc.
            return (float) Math.Abs((float) (((0.5f * R) * R) * (angle - Math.Sin((double) angle))));
        }

        public static float QuadrilateralArea(PointF p1, PointF p2, PointF p3, PointF p4)
        {
            // The two triangles share side p2-p3, so their sum is the quadrilateral's area only
            // when p2-p3 is a diagonal, with p1 and p4 on opposite sides. The points (0,0), (1,0),
            // (0,1), (1,1) give 0.5 + 0.5 = 1.
            float val1 = TriangleArea(p1, p2, p3);
            float val2 = TriangleArea(p2, p3, p4);
            return (val1 + val2);
        }

        public static float TriangleArea(PointF p1, PointF p2, PointF p3)
        {
            float x = p1.X;
            float q = p2.X;
            float w = p3.X;
            float y = p1.Y;
            float e = p2.Y;
            float r = p3.Y;
            // Shoelace formula with the sign dropped: (0,0), (4,0), (0,3) give 0.5 * |4 * 3| = 6.
            return (float) Math.Abs((float) (0.5f * (((x * (e - r)) + (q * (r - y))) + (w * (y - e)))));
        }

        /// <summary>
        /// The cases assume start &lt;= end in each interval. The result is the overlap of the two
        /// intervals, or the gap between them when they are apart: [0,5] with [3,8] gives (3,5),
        /// [0,2] with [4,8] gives (2,4), and [6,9] with [0,4] gives (4,6). Every test runs, so a
        /// later match overwrites an earlier one. Inputs that match none, such as [0,4] touching
        /// [4,8], return the parameterless Vector2.
        /// </summary>
        public static Vector2 SortedInterval(float start1, float end1, float start2, float end2)
        {
            Vector2 interval = new Vector2();
            if ((start1 < start2) && (end1 < start2))
            {
                interval = new Vector2(end1, start2);
            }
            if (((start1 < start2) && (end1 > start2)) && (end1 < end2))
            {
                interval = new Vector2(start2, end1);
            }
            if ((start1 < start2) && (end1 == end2))
            {
                interval = new Vector2(start2, end1);
            }
            if ((start1 < start2) && (end1 > end2))
            {
                interval = new Vector2(start2, end2);
            }
            if ((((start1 > start2) && (start1 < end2)) && (end1 > start2)) && (end1 < end2))
            {
                interval = new Vector2(start1, end1);
            }
            if (((start1 == start2) && (end1 > start2)) && (end1 < end2))
            {
                interval = new Vector2(start1, end1);
            }
            if (((start1 > start2) && (start1 < end2)) && (end1 == end2))
            {
                interval = new Vector2(start1, end1);
            }
            if ((start1 == start2) && (end1 == end2))
            {
                interval = new Vector2(start1, end1);
            }
            if (((start1 > start2) && (start1 < end2)) && (end1 > end2))
            {
                interval = new Vector2(start1, end2);
            }
            if ((start1 == start2) && (end1 > end2))
            {
                interval = new Vector2(start1, end2);
            }
            if (start1 > end2)
            {
                interval = new Vector2(end2, start1);
            }
            return interval;
        }

        /// <summary>
        /// Compares Y only. pp2-pp3 is the reference span, read with pp2.Y below pp3.Y, and the
        /// result is the part of pp1-pp4 inside that span. With Y values pp2 0, pp3 10, pp1 3 and
        /// pp4 7, the result is pp1 to pp4; with pp4 at 12 it is pp1 to pp3. When pp1.Y and pp4.Y
        /// are both at most pp2.Y, the result collapses to pp4 twice. Unmatched cases return the
        /// parameterless LineSegment.
        /// </summary>
        public static LineSegment OverlapSegment(PointF pp2, PointF pp3, PointF pp1, PointF pp4)
        {
            LineSegment segment = new LineSegment();
            if (pp1.Y <= pp2.Y)
            {
                if (pp4.Y <= pp2.Y)
                {
                    segment = new LineSegment(pp4, pp4);
                }
                if ((pp4.Y > pp2.Y) && (pp4.Y < pp3.Y))
                {
                    segment = new LineSegment(pp2, pp4);
                }
                if (pp4.Y >= pp3.Y)
                {
                    segment = new LineSegment(pp2, pp3);
                }
            }
            if ((pp1.Y > pp2.Y) && (pp1.Y < pp3.Y))
            {
                if ((pp4.Y > pp2.Y) && (pp4.Y < pp3.Y))
                {
                    segment = new LineSegment(pp1, pp4);
                }
                if (pp4.Y >= pp3.Y)
                {
                    segment = new LineSegment(pp1, pp3);
                }
            }
            if ((pp1.Y >= pp3.Y) && (pp4.Y >= pp3.Y))
            {
                segment = new LineSegment(pp3, pp1);
            }
            return segment;
        }
    }
}
