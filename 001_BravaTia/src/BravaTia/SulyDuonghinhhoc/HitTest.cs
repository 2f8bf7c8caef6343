/*
 * Hit tests for the path elements held in Arc: whether a point lies within a tolerance of a
 * segment, an arc, a whole circle or an infinite line, and whether two elements share a circle or
 * a line. The element tests dispatch on Arc.Kind. Kind 0 is tested as a straight segment, Option1
 * and Option2 as partial arcs, and Option3 as a full circle. IsPointOnPath runs one point against
 * a list of elements. Tolerances come from the caller or from the StepValues constants, and the
 * class holds no fields.
 */
namespace BravaTia.SulyDuonghinhhoc
{
    using BravaTia.DuongHinhhoc;
    using BravaTia.SulyToado;
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    public class HitTest
    {
        /// <summary>
        /// Only the first element's Kind is checked, so a Kind 0 first element never matches. The
        /// centers must be near each other and the radii close, both at Step1.
        /// </summary>
        public static bool IsSameCircle(Arc first, Arc second)
        {
            if (((first.Kind != 0) && GeometryHelper.IsNear(first.Center, second.Center, StepValues.Step1)) && GeometryHelper.IsWithinTolerance(first.Radius, second.Radius, StepValues.Step1))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The cross-product test at Step2 uses first.Start, first.End and second.End; second.Start
        /// takes no part in it.
        /// </summary>
        public static bool IsCollinearWith(Arc first, Arc second)
        {
            return IsNearlyCollinear(first.Start, first.End, second.End, StepValues.Step2);
        }

        /// <summary>
        /// Matches with the == operator of Arc and stops at the first hit; an empty list gives
        /// false.
        /// </summary>
        public static bool ContainsElement(Arc element, List<Arc> elements)
        {
            foreach (Arc item in elements)
            {
                if (element == item)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true as soon as one element passes IsPointOnElement; an empty list gives false.
        /// </summary>
        public static bool IsPointOnPath(PointF point, List<Arc> elements, float tolerance)
        {
            foreach (Arc element in elements)
            {
                if (IsPointOnElement(point, element, tolerance))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Each shape test runs only for its own Kind, so an element of any other Kind never
        /// matches.
        /// </summary>
        public static bool IsPointOnElement(PointF point, Arc element, float tolerance)
        {
            if ((element.Kind == 0) && IsPointOnSegmentWithin(point, element.Start, element.End, tolerance))
            {
                return true;
            }
            if (((element.Kind == Priority.Option1) || (element.Kind == Priority.Option2)) && IsPointOnArc(point, element, tolerance))
            {
                return true;
            }
            if ((element.Kind == Priority.Option3) && IsPointOnCircle(point, element.Radius, element.Center, tolerance))
            {
                return true;
            }
            return false;
        }

        public static bool IsPointOnArcDefault(PointF point, Arc arc)
        {
            return IsPointOnArc(point, arc, StepValues.Step2);
        }

        /// <summary>
        /// The point must first lie on the full circle. Being near either endpoint then accepts it
        /// at once, before the angle checks. Otherwise Option1 accepts a sweep from Start to the
        /// point of up to arc.SweepAngle, and Option2 accepts a reflex sweep of at least
        /// arc.SweepAngle.
        /// </summary>
        public static bool IsPointOnArc(PointF point, Arc arc, float tolerance)
        {
            if (IsPointOnCircle(point, arc.Radius, arc.Center, tolerance))
            {
                if (GeometryHelper.IsNear(point, arc.Start, tolerance) || GeometryHelper.IsNear(point, arc.End, tolerance))
                {
                    return true;
                }
                if ((arc.Kind == Priority.Option1) && (GeometryMeasure.SweepAngleDegrees(arc.Center, arc.Start, point) <= arc.SweepAngle))
                {
                    return true;
                }
                if ((arc.Kind == Priority.Option2) && (GeometryMeasure.ReflexSweepAngleDegrees(arc.Center, arc.Start, point) >= arc.SweepAngle))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsPointOnCircleDefault(PointF point, float R, PointF pTam)
        {
            return IsPointOnCircle(point, R, pTam, StepValues.Step1);
        }

        public static bool IsPointOnCircle(PointF point, float R, PointF pTam, float tolerance)
        {
            // True only when ClassifyCirclePosition returns FrameSide.Option2 for this point,
            // radius, center and tolerance.
            if (PointPositionClassifier.ClassifyCirclePosition(point, R, pTam, tolerance) == FrameSide.Option2)
            {
                return true;
            }
            return false;
        }

        public static bool IsPointOnSegment(PointF point, PointF pI, PointF pJ, float tolerance)
        {
            return IsPointOnSegmentWithin(point, pI, pJ, tolerance);
        }

        public static bool IsPointOnSegmentWithin(PointF point, PointF pI, PointF pJ, float tolerance)
        {
            // Points near either end pass here, before any line math is done.
            if (GeometryHelper.IsNear(point, pI, tolerance) || GeometryHelper.IsNear(point, pJ, tolerance))
            {
                return true;
            }
            LineEquation equation = LineMath.LineThrough(pI, pJ);
            // Closeness to the infinite line is not enough on its own: the point must also sit
            // inside the segment's bounding box, widened by tolerance on every side. With pI
            // (0,0), pJ (10,0) and tolerance 1, the point (12,0) lies on the line but fails,
            // because 12 > 11.
            if (((LineMath.DistanceFromPointToEquation(point, equation) <= tolerance) && ((Math.Min(pI.X, pJ.X) - tolerance) <= point.X)) && ((point.X <= (Math.Max(pI.X, pJ.X) + tolerance)) && ((Math.Min(pI.Y, pJ.Y) - tolerance) <= point.Y)) && (point.Y <= (Math.Max(pI.Y, pJ.Y) + tolerance)))
            {
                return true;
            }
            return false;
        }

        public static bool IsPointOnLine(PointF point, LineEquation equation)
        {
            // Uses the fixed TinyStep instead of a tolerance from the caller.
            if (LineMath.DistanceFromPointToEquation(point, equation) <= StepValues.TinyStep)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tests a circle whose diameter is pG-pH. The difference of squared distances is compared
        /// with Step1 in squared units, in absolute value, so points well inside or outside the
        /// circle do not pass.
        /// </summary>
        public static bool IsPointOnCircleThrough(PointF point, PointF pG, PointF pH)
        {
            float x = point.X;
            float num2 = point.Y;
            PointF g = PointCalculator.Midpoint(pG, pH);
            float num4 = g.X;
            float num5 = g.Y;
            float a = MathUtil.Distance(g, pG);
            // The difference is rounded to one decimal first, so 0.04 becomes 0. With pG (-5,0)
            // and pH (5,0), g is (0,0) and a is 5, so the point (3,4) gives 9 + 16 - 25 = 0.
            if (Math.Abs(Math.Round((double)((((((x - num4) * (x - num4)) + ((num2 - num5) * (num2 - num5))) - (a * a)))), 1)) <= StepValues.Step1)
            {
                return true;
            }
            return false;
        }

        public static bool IsNearlyCollinear(PointF p1, PointF p2, PointF p3, float tolerance)
        {
            float x = p1.X;
            float q = p2.X;
            float w = p3.X;
            float y = p1.Y;
            float e = p2.Y;
            float r = p3.Y;
            // val1 is the cross product of p2 - p1 and p3 - p1, which is twice the signed triangle
            // area. For p1 (0,0), p2 (2,0) and p3 (1,1) it is 2 * 1 - 0 * 1 = 2. Because the
            // tolerance is an area, it allows less angular deviation for long spans than for short
            // ones. Both bounds are strict.
            float val1 = ((q - x) * (r - y)) - ((e - y) * (w - x));
            if ((-tolerance < val1) && (val1 < tolerance))
            {
                return true;
            }
            return false;
        }

        public static bool HasPointWithLocation(List<PointF> points, Tier tier, LineEquation equation)
        {
            foreach (PointF ef in points)
            {
                // True for the first point whose ClassifySideOfLine result equals tier; an empty
                // list gives false.
                if (PointPositionClassifier.ClassifySideOfLine(ef, equation) == tier)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
