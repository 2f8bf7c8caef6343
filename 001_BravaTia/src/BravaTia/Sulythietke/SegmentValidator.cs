/*
 * Checks whether a segment or connector conflicts with others of its kind. The two span checks
 * reject a horizontal or vertical leaf when a perpendicular leaf has an endpoint on its interior.
 * XoadoCheo rejects a connector whose segments cross another connector's. Each method scans the
 * whole list it is given, returns false on the first conflict and true otherwise, and none of them
 * edits the list.
 */
using BravaTia.SulyDuonghinhhoc;
using BravaTia.ThanhphanHecua;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BravaTia.Sulythietke
{
    public class SegmentValidator
    {
        /// <summary>
        /// Returns false when a vertical leaf starts or ends exactly on this horizontal leaf's line
        /// and strictly inside its X range; a vertical leaf is checked the same way with the axes
        /// swapped. Line coordinates use exact float equality and the range test is strict, so
        /// meeting at either end never blocks, and leaves of the same orientation are ignored. The
        /// range assumes StartPoint holds the smaller coordinate; a reversed leaf has an empty
        /// range and always passes.
        /// </summary>
        public static bool IsHorizontalSpanFree(SlidingLeaf leaf, List<SlidingLeaf> leaves)
        {
            if (leaf.Orientation == Fit.Horizontal)
            {
                foreach (SlidingLeaf other in leaves)
                {
                    if (other.Orientation == Fit.Vertical)
                    {
                        // Example: leaf (0,100)-(200,100) and a vertical leaf (50,0)-(50,100) give
                        // EndPoint.Y 100 == 100 and 0 < 50 < 200, so the span is not free.
                        if (other.EndPoint.Y == leaf.StartPoint.Y & other.StartPoint.X > leaf.StartPoint.X & other.StartPoint.X < leaf.EndPoint.X)
                        {
                            return false;
                        }
                        else if (other.StartPoint.Y == leaf.StartPoint.Y & other.StartPoint.X > leaf.StartPoint.X & other.StartPoint.X < leaf.EndPoint.X)
                        {
                            return false;
                        }
                    }
                }
            }
            if (leaf.Orientation == Fit.Vertical)
            {
                foreach (SlidingLeaf other in leaves)
                {
                    if (other.Orientation == Fit.Horizontal)
                    {
                        if (other.EndPoint.X == leaf.StartPoint.X & other.StartPoint.Y > leaf.StartPoint.Y & other.StartPoint.Y < leaf.EndPoint.Y)
                        {
                            return false;
                        }
                        else if (other.StartPoint.X == leaf.StartPoint.X & other.StartPoint.Y > leaf.StartPoint.Y & other.StartPoint.Y < leaf.EndPoint.Y)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Same test as IsHorizontalSpanFree but for door leaves. When the perpendicular leaf's end
        /// lies on this leaf's line, the end point's own coordinate is range-tested, not the
        /// start's.
        /// </summary>
        public static bool IsOpeningSpanFree(DoorLeaf leaf, List<DoorLeaf> leaves)
        {
            if (leaf.Orientation == Fit.Horizontal)
            {
                foreach (DoorLeaf other in leaves)
                {
                    if (other.Orientation == Fit.Vertical)
                    {
                        if (other.EndPoint.Y == leaf.StartPoint.Y & other.EndPoint.X > leaf.StartPoint.X & other.EndPoint.X < leaf.EndPoint.X)
                        {
                            return false;
                        }
                        else if (other.StartPoint.Y == leaf.StartPoint.Y & other.StartPoint.X > leaf.StartPoint.X & other.StartPoint.X < leaf.EndPoint.X)
                        {
                            return false;
                        }
                    }
                }
            }
            if (leaf.Orientation == Fit.Vertical)
            {
                foreach (DoorLeaf other in leaves)
                {
                    if (other.Orientation == Fit.Horizontal)
                    {
                        if (other.EndPoint.X == leaf.StartPoint.X & other.EndPoint.Y > leaf.StartPoint.Y & other.EndPoint.Y < leaf.EndPoint.Y)
                        {
                            return false;
                        }
                        else if (other.StartPoint.X == leaf.StartPoint.X & other.StartPoint.Y > leaf.StartPoint.Y & other.StartPoint.Y < leaf.EndPoint.Y)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns false if another connector's infinite anchor line meets this connector's anchor
        /// segment and that connector's A segment also crosses either this connector's A or B
        /// segment. Parallel anchors yield InvalidPoint and are skipped. Only the other connector's
        /// A segment takes part in the final test. An empty list, or one holding only this
        /// connector, gives true.
        /// </summary>
        public static bool XoadoCheo(ConnectorShape connector, List<ConnectorShape> connectors)
        {
            PointF intersection = new PointF();
            // InvalidPoint serves as the "no intersection" sentinel for both line and segment
            // intersection results.
            intersection = ModelState.InvalidPoint;
            foreach (ConnectorShape other in connectors)
            {
                // Reference comparison skips the connector itself when it is in the list.
                if (other != connector)
                {
                    intersection = IntersectionCalculator.IntersectLines(other.AnchorStart, other.AnchorEnd, connector.AnchorStart, connector.AnchorEnd);
                    if (intersection != ModelState.InvalidPoint)
                    {
                        // The infinite-line intersection is kept only if it lies on this
                        // connector's anchor segment within the Step1 tolerance.
                        if (HitTest.IsPointOnSegment(intersection, connector.AnchorStart, connector.AnchorEnd, StepValues.Step1))
                        {
                            PointF crossA = new PointF();
                            crossA = IntersectionCalculator.IntersectSegments(other.SegmentAStart, other.SegmentAEnd, connector.SegmentAStart, connector.SegmentAEnd);
                            
                            PointF crossB = new PointF();
                            crossB = IntersectionCalculator.IntersectSegments(other.SegmentAStart, other.SegmentAEnd, connector.SegmentBStart, connector.SegmentBEnd);
                            if ((crossA != ModelState.InvalidPoint) || (crossB != ModelState.InvalidPoint))
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }
    }
}
