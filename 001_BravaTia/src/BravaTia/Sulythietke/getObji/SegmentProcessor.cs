/*
 * Rebuilds lists of SlidingLeaf objects for a door outline or a sash: projecting them onto a
 * reference line, trimming ends that meet a boundary so they stop at a divider, or copying them
 * with a new sash. Every method returns a new list in input order. In the clipping methods, leaves
 * needing no change are added as the same objects, while trimmed leaves are new objects built with
 * the sash passed in. Trimming compares leaf ends with the boundary's points using GeometryHelper
 * tolerances and takes replacement coordinates from the divider's start, end and corner points.
 */
using System.Collections.Generic;
using System.Drawing;

using BravaTia.SulyToado;
using BravaTia.ThanhphanHecua;

namespace BravaTia.Sulythietke.getObji
{
    public class SegmentProcessor
    {
        /// <summary>
        /// Ends come from GeometryBuilder for Horizontal2 or Vertical and stay at
        /// ModelState.OriginPoint for any other Mode; the inner points are then recomputed from
        /// those ends with PointCalculator, using LeadingGap forward from the start and TrailingGap
        /// in reverse from the end, so the old inner points are not carried over.
        /// </summary>
        public static List<SlidingLeaf> ProjectSegments(DoorOutline outline, List<SlidingLeaf> leaves, Mode axis, float lineAngle, PointF linePoint, float lineOffset)
        {
            List<SlidingLeaf> result = new List<SlidingLeaf>();
            SlidingLeaf projected = null;
            foreach (SlidingLeaf leaf in leaves)
            {
                PointF start = ModelState.OriginPoint;
                PointF end = ModelState.OriginPoint;

                if (axis == Mode.Horizontal2)
                {
                    start = GeometryBuilder.ComputeXOnLine(lineAngle, linePoint, leaf.StartPoint, lineOffset);
                    end = GeometryBuilder.ComputeXOnLine(lineAngle, linePoint, leaf.EndPoint, lineOffset);
                }
                if (axis == Mode.Vertical)
                {
                    start = GeometryBuilder.ComputeYOnLine(lineAngle, linePoint, leaf.StartPoint, lineOffset);
                    end = GeometryBuilder.ComputeYOnLine(lineAngle, linePoint, leaf.EndPoint, lineOffset);
                }
                PointF midStart = PointCalculator.OffsetAlongEdge(start, leaf.LeadingGap, leaf.Orientation);
                PointF midEnd = PointCalculator.OffsetAlongEdgeReverse(end, leaf.TrailingGap, leaf.Orientation);

                projected = new SlidingLeaf(outline, start, end, midStart, midEnd,
                    leaf.Name, leaf.Thickness, leaf.Orientation);

                result.Add(projected);
            }
            return result;
        }

        /// <summary>
        /// Which leaves may be trimmed depends on boundary.Orientation: with a Right2 boundary only
        /// Left2 leaves are tested, with a Left2 boundary only Right2 leaves, and any other
        /// boundary orientation yields an empty list. In both branches a leaf equal to divider is
        /// passed through untouched.
        /// </summary>
        public static List<SlidingLeaf> ClipSegmentsAroundCut(SashPanel sash, List<SlidingLeaf> leaves, BravaTia.ThanhphanHecua.SlidingLeaf boundary, BravaTia.ThanhphanHecua.SlidingLeaf divider)
        {
            List<SlidingLeaf> result = new List<SlidingLeaf>();
            if (boundary.Orientation == Fit.Right2)
            {
                foreach (SlidingLeaf leaf in leaves)
                {
                    if (leaf == divider)
                    {
                        result.Add(leaf);
                    }//kiem tra truc cua phan tu va cua pt trong duong bao
                    else if (leaf.Orientation == Fit.Left2 &&
                            //ktra diem pt trong dka tim dc diem chen
                            (GeometryHelper.IsXNear(leaf.StartPoint, boundary.StartPoint, StepValues.Step1))
                            &&
                            (boundary.StartPoint.Y < leaf.StartPoint.Y & leaf.StartPoint.Y < boundary.EndPoint.Y))
                    {
                        // The start touches the boundary, so it moves to divider.StartPoint.X and
                        // the inner start to divider.Corner2.X, keeping their Y. With a boundary
                        // at X 100 from Y 0 to 200, divider start X 120 and Corner2.X 130, a leaf
                        // starting at (101,50) that IsXNear accepts becomes (120,50) with inner
                        // start (130, MidPointA.Y); the end side is kept. A leaf at Y exactly 0 or
                        // 200 is not trimmed, since the range test is strict.
                        PointF start = new PointF(divider.StartPoint.X, leaf.StartPoint.Y);
                        PointF end = leaf.EndPoint;

                        PointF midStart = new PointF(divider.Corner2.X, leaf.MidPointA.Y);
                        PointF midEnd = leaf.MidPointB;


                        SlidingLeaf clipped = new SlidingLeaf(sash, start, end, midStart, midEnd,
                            leaf.Name, leaf.Thickness, leaf.Orientation);

                        result.Add(clipped);
                    }
                    else if (leaf.Orientation == Fit.Left2 &&
                        GeometryHelper.IsXNear(leaf.EndPoint, boundary.StartPoint, StepValues.Step1)
                            && (boundary.StartPoint.Y < leaf.StartPoint.Y & leaf.StartPoint.Y < boundary.EndPoint.Y))
                    {
                        // Reached only when the start test failed, so a leaf with both ends near
                        // the boundary is trimmed at the start only. The range test still uses
                        // StartPoint.Y, and the inner end takes divider.Corner1.X with the trimmed
                        // end's Y rather than MidPointB.Y.
                        PointF start = leaf.StartPoint;
                        PointF end = new PointF(divider.StartPoint.X, leaf.EndPoint.Y);

                        PointF midStart = leaf.MidPointA;
                        PointF midEnd = new PointF(divider.Corner1.X, end.Y);


                        SlidingLeaf clipped = new SlidingLeaf(sash, start, end, midStart, midEnd,
                            leaf.Name, leaf.Thickness, leaf.Orientation);

                        result.Add(clipped);
                    }
                    else
                    {
                        // Leaves failing both tests, including every leaf of another orientation,
                        // are added as the same objects, so the result mixes new leaves built with
                        // sash and the caller's originals.
                        result.Add(leaf);
                    }
                }
            }
            // For a Left2 boundary the same idea runs on the Y axis with the StepValues.Step5
            // tolerance, and the range test requires StartPoint.X strictly between the boundary's
            // start and end X.
            if (boundary.Orientation == Fit.Left2)
            {
                foreach (SlidingLeaf leaf in leaves)
                {
                    if (leaf == divider)
                    {
                        result.Add(leaf);
                    }
                    else if (leaf.Orientation == Fit.Right2 &&
                         GeometryHelper.IsYNear(leaf.EndPoint, boundary.EndPoint, StepValues.Step5)
                         && (boundary.StartPoint.X < leaf.StartPoint.X & leaf.StartPoint.X < boundary.EndPoint.X))
                    {

                        // Here the end test comes first: an end near boundary.EndPoint moves to
                        // divider.EndPoint.Y and the inner end to divider.Corner1.Y, with X
                        // unchanged.
                        PointF start = leaf.StartPoint;
                        PointF end = new PointF(leaf.EndPoint.X, divider.EndPoint.Y);

                        PointF midStart = leaf.MidPointA;
                        PointF midEnd = new PointF(leaf.MidPointB.X, divider.Corner1.Y);


                        SlidingLeaf clipped = new SlidingLeaf(sash, start, end, midStart, midEnd,
                            leaf.Name, leaf.Thickness, leaf.Orientation);

                        result.Add(clipped);
                    }

                    else if (leaf.Orientation == Fit.Right2 &&
                        GeometryHelper.IsYNear(leaf.StartPoint, boundary.StartPoint, StepValues.Step5) &
                        (boundary.StartPoint.X < leaf.StartPoint.X & leaf.StartPoint.X < boundary.EndPoint.X))
                    {
                        // A start near boundary.StartPoint moves to divider.StartPoint.Y and the
                        // inner start to divider.Corner4.Y; the end and inner end are kept.
                        PointF start = new PointF(leaf.StartPoint.X, divider.StartPoint.Y);
                        PointF end = leaf.EndPoint;

                        PointF midStart = new PointF(leaf.MidPointA.X, divider.Corner4.Y);
                        PointF midEnd = leaf.MidPointB;


                        SlidingLeaf clipped = new SlidingLeaf(sash, start, end, midStart, midEnd,
                            leaf.Name, leaf.Thickness, leaf.Orientation);

                        result.Add(clipped);
                    }

                    else
                    {
                        result.Add(leaf);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Applies the same two Left2 trims as the Right2-boundary case of ClipSegmentsAroundCut,
        /// but without checking boundary.Orientation and without passing divider through, so
        /// divider is itself trimmed if it meets the tests.
        /// </summary>
        public static List<SlidingLeaf> ClipSegmentsBelowCut(SashPanel sash, List<SlidingLeaf> leaves, BravaTia.ThanhphanHecua.SlidingLeaf boundary, BravaTia.ThanhphanHecua.SlidingLeaf divider)
        {
            List<SlidingLeaf> result = new List<SlidingLeaf>();
            foreach (SlidingLeaf leaf in leaves)
            {
                if (leaf.Orientation == Fit.Left2 &&
                        //ktra diem pt trong dka tim dc diem chen

                        GeometryHelper.IsXNear(leaf.StartPoint, boundary.StartPoint, StepValues.Step1)

                        &
                        (boundary.StartPoint.Y < leaf.StartPoint.Y & leaf.StartPoint.Y < boundary.EndPoint.Y))
                {

                    PointF start = new PointF(divider.StartPoint.X, leaf.StartPoint.Y);
                    PointF end = leaf.EndPoint;

                    PointF midStart = new PointF(divider.Corner2.X, leaf.MidPointA.Y);
                    PointF midEnd = leaf.MidPointB;


                    SlidingLeaf clipped = new SlidingLeaf(sash, start, end, midStart, midEnd,
                        leaf.Name, leaf.Thickness, leaf.Orientation);

                    result.Add(clipped);
                }
                else if (leaf.Orientation == Fit.Left2 &&
                    GeometryHelper.IsXNear(leaf.EndPoint, boundary.StartPoint, StepValues.Step1) &
                        (boundary.StartPoint.Y < leaf.StartPoint.Y & leaf.StartPoint.Y < boundary.EndPoint.Y))
                {
                    PointF start = leaf.StartPoint;
                    PointF end = new PointF(divider.StartPoint.X, leaf.EndPoint.Y);

                    PointF midStart = leaf.MidPointA;
                    PointF midEnd = new PointF(divider.Corner1.X, end.Y);


                    SlidingLeaf clipped = new SlidingLeaf(sash, start, end, midStart, midEnd,
                        leaf.Name, leaf.Thickness, leaf.Orientation);

                    result.Add(clipped);
                }
                else
                {
                    // Every other leaf is added as the same object.
                    result.Add(leaf);
                }
            }
            return result;
        }

        /// <summary>
        /// Copies each leaf with identical points, name, thickness and orientation, differing only
        /// in being built with sash; an empty input gives an empty list.
        /// </summary>
        public static List<SlidingLeaf> CloneSegments(SashPanel sash, List<SlidingLeaf> leaves)
        {
            List<SlidingLeaf> result = new List<SlidingLeaf>();
            foreach (SlidingLeaf leaf in leaves)
            {
                SlidingLeaf copy = new SlidingLeaf(sash, leaf.StartPoint, leaf.EndPoint,
                    leaf.MidPointA, leaf.MidPointB, leaf.Name, leaf.Thickness, leaf.Orientation);

                result.Add(copy);
            }
            return result;
        }
    }
}
