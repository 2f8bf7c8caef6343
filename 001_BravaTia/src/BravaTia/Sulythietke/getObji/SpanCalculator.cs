/*
 * Works out the free interval on one axis in which a bar or a point lies, between its nearest
 * neighbours. Each public method collects boundary coordinates on one axis: sash or frame edges,
 * the assembly's width, and the positions of other parallel bars that overlap the one in question.
 * It then hands them, with the bar's or point's own coordinate, to FindEnclosingRange, which sorts
 * them and returns the closest pair around it as a FloatRange. CollectBlockingCoords supplies bar
 * positions for SpanWithOpenings, and IsSameSegment keeps the bar being measured out of its own
 * list. Each method returns null when the orientation or axis matches none of its branches.
 */
using BravaTia.Sulythietke.getObji;
using BravaTia.ThanhphanHecua;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BravaTia.Sulythietke.getObji
{
    public class SpanCalculator
    {
        /// <summary>
        /// Only Right2 segments get a range, taken on X across the whole assembly. It is bounded by
        /// 0, assembly.Width and the StartPoint.X of every other panel in assembly.Panels, whatever
        /// that panel's orientation. E.g. Width 1500, other panels at X 500 and 1000, segment at
        /// 700: the sorted list 0, 500, 1000, 1500 gives 500..1000.
        /// </summary>
        public static FloatRange SpanForSegment(DoorAssembly assembly, SlidingLeaf segment)
        {
            FloatRange result = null;

            if (segment.Orientation == Fit.Right2)
            {
                float position = segment.StartPoint.X;
                List<float> coords = new List<float>();
                coords.Add(0);
                coords.Add(assembly.Width);
                // The segment is left out so that its own X is not a boundary. If 700 were in the
                // list above, no pair would enclose 700 strictly and the result would fall back to
                // 0..1500.
                foreach (SlidingLeaf other in assembly.Panels)
                {
                    if (other != segment)
                    {
                        coords.Add(other.StartPoint.X);
                    }
                }
                result = FindEnclosingRange(coords, position);
            }
            return result;
        }

        /// <summary>
        /// Finds the range around a bare point instead of a bar. Option3 measures on Y inside the
        /// sash holding the point, bounded by the sash's Vertex1.Y and Vertex4.Y and by each Left2
        /// panel whose X extent covers the point. Option4 does the same on X, with Vertex1.X,
        /// Vertex2.X and the Right2 panels whose Y extent covers the point.
        /// </summary>
        public static FloatRange SpanAtPoint(DoorAssembly assembly, PointF location, Profile axis)
        {
            FloatRange result = null;

            if (axis == Profile.Option3)
            {
                // Every leaf is tested. If more than one sash's Bounds contain the point, the last
                // one in assembly.Leaves sets the result; if none does, result stays null.
                foreach (DoorAssembly3 leaf in assembly.Leaves)
                {
                    SashPanel sash = leaf.Sash;
                    if (sash.Bounds.Contains(location))
                    {
                        float position = location.Y;
                        List<float> coords = new List<float>();
                        float lower = sash.Vertex1.Y;
                        float upper = sash.Vertex4.Y;
                        coords.Add(lower);
                        coords.Add(upper);
                        foreach (SlidingLeaf panel in leaf.Panels)
                        {
                            if (panel.Orientation == Fit.Left2)
                            {
                                // Only bars that cross the point's X count, inclusive at both
                                // ends. A Left2 bar from X 0 to 400 does not bound a point at X
                                // 600, even if its Y lies between the sash edges.
                                if (location.X >= panel.StartPoint.X & location.X <= panel.EndPoint.X)
                                {
                                    coords.Add(panel.StartPoint.Y);
                                }
                            }
                        }

                        // position is the point's own Y, so the range is the gap between the
                        // nearest boundaries on either side of it within this sash.
                        result = FindEnclosingRange(coords, position);
                    }
                }
            }

            if (axis == Profile.Option4)
            {
                foreach (DoorAssembly3 leaf in assembly.Leaves)
                {
                    SashPanel sash = leaf.Sash;
                    if (sash.Bounds.Contains(location))
                    {
                        float position = location.X;
                        List<float> coords = new List<float>();
                        float lower = sash.Vertex1.X;
                        float upper = sash.Vertex2.X;
                        coords.Add(lower);
                        coords.Add(upper);
                        foreach (SlidingLeaf panel in leaf.Panels)
                        {
                            if (panel.Orientation == Fit.Right2)
                            {
                                // Inclusive on both ends, so a point exactly at a bar's end still
                                // counts that bar.
                                if (location.Y >= panel.StartPoint.Y & location.Y <= panel.EndPoint.Y)
                                {
                                    coords.Add(panel.StartPoint.X);
                                }
                            }
                        }

                        result = FindEnclosingRange(coords, position);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Like SpanAtPoint, but driven by an existing bar. The sash is found with
        /// segment.AnchorPoint, the cross-axis overlap test also uses AnchorPoint, and the bar
        /// itself is left out so that its StartPoint cannot become a boundary. Left2 bars get a Y
        /// range between Vertex1.Y and Vertex4.Y; Right2 bars get an X range between Vertex1.X and
        /// Vertex2.X.
        /// </summary>
        public static FloatRange SpanAroundSegment(DoorAssembly assembly, SlidingLeaf segment)
        {
            FloatRange result = null;

            if (segment.Orientation == Fit.Left2)
            {
                foreach (DoorAssembly3 leaf in assembly.Leaves)
                {
                    SashPanel sash = leaf.Sash;
                    // A sash whose Bounds does not contain the anchor adds nothing. With no such
                    // sash the method returns null.
                    if (sash.Bounds.Contains(segment.AnchorPoint))
                    {
                        float position = segment.StartPoint.Y;
                        List<float> coords = new List<float>();
                        float lower = sash.Vertex1.Y;
                        float upper = sash.Vertex4.Y;
                        coords.Add(lower);
                        coords.Add(upper);
                        foreach (SlidingLeaf panel in leaf.Panels)
                        {
                            if (panel != segment & panel.Orientation == Fit.Left2)
                            {
                                // E.g. a segment anchored at X 500, in a sash from Y 0 to 1200,
                                // with other Left2 bars at Y 300 (X 0..1000) and Y 700 (X
                                // 600..1000). Only the first spans X 500, so coords are 0, 1200,
                                // 300, and a segment at Y 900 gets 300..1200.
                                if (panel.StartPoint.X <= segment.AnchorPoint.X & segment.AnchorPoint.X <= panel.EndPoint.X)
                                {
                                    coords.Add(panel.StartPoint.Y);
                                }
                            }
                        }

                        // result is overwritten for each sash holding the anchor, so the last
                        // matching leaf wins.
                        result = FindEnclosingRange(coords, position);
                    }
                }
            }

            if (segment.Orientation == Fit.Right2)
            {
                foreach (DoorAssembly3 leaf in assembly.Leaves)
                {
                    SashPanel sash = leaf.Sash;
                    if (sash.Bounds.Contains(segment.AnchorPoint))
                    {
                        float position = segment.StartPoint.X;
                        List<float> coords = new List<float>();
                        float lower = sash.Vertex1.X;
                        float upper = sash.Vertex2.X;
                        coords.Add(lower);
                        coords.Add(upper);
                        foreach (SlidingLeaf panel in leaf.Panels)
                        {
                            // Same filter on the other axis: other Right2 bars whose Y extent
                            // covers the anchor's Y.
                            if (panel != segment & panel.Orientation == Fit.Right2)
                            {
                                if (panel.StartPoint.Y <= segment.AnchorPoint.Y & segment.AnchorPoint.Y <= panel.EndPoint.Y)
                                {
                                    coords.Add(panel.StartPoint.X);
                                }
                            }
                        }

                        result = FindEnclosingRange(coords, position);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Bounds a bar by the opening it sits in rather than by the outer sash. Every frame, in
        /// every leaf, whose SecondaryPath holds the bar's centroid is used. The bar's FrameKind
        /// picks where the boundaries come from: the frame's own inner edges and its Strokes for
        /// FrameThickness, or the inner edges and Sashes of corner assemblies reached through the
        /// frame's joints for eCanhcuaN and eCanhcuaT. Left2 bars are measured on Y, Right2 bars on
        /// X.
        /// </summary>
        public static FloatRange SpanWithOpenings(DoorAssembly assembly, DoorLeaf part)
        {
            FloatRange result = null;

            if (part.Orientation == Fit.Left2)
            {
                // Coordinates from all matching frames across all leaves go into one list, so if
                // the centroid lies in more than one frame, all their edges compete in
                // FindEnclosingRange.
                float position = part.StartPoint.Y;
                List<float> coords = new List<float>();

                foreach (DoorAssembly3 leaf in assembly.Leaves)
                {
                    SashPanel sash = leaf.Sash;

                    foreach (DoorPanel5 frame in leaf.Frames)
                    {
                        {
                            // The centroid is used rather than an end point, so the frame chosen
                            // is the one the middle of the bar falls in.
                            if (frame.SecondaryPath.IsVisible(part.ComputeCentroid()))
                            {
                                // The frame's InnerPoint1.Y and InnerPoint4.Y bound the bar. They
                                // join the Y of other Left2 bars in frame.Strokes that overlap
                                // this one.
                                if (part.FrameKind == DoorType.FrameThickness)
                                {
                                    float first = frame.InnerPoint1.Y;
                                    float second = frame.InnerPoint4.Y;
                                    // A Flipped frame's second bound is pushed out by 100 before
                                    // it is added, e.g. inner bounds 200 and 900 become 200 and
                                    // 1000.
                                    if (frame.Flipped)
                                    {
                                        second += 100;
                                    }
                                    coords.Add(first);
                                    coords.Add(second);

                                    coords.AddRange(CollectBlockingCoords(part, frame.Strokes));
                                }
                                // For eCanhcuaN the boundaries come one level deeper. Joints of
                                // the frame that hold the centroid and have ElementState Option1
                                // lead through Handle to up to four corner assemblies. Joints in
                                // any other state add nothing.
                                if (part.FrameKind == DoorType.eCanhcuaN)
                                {
                                    foreach (DoorElement joint in frame.Joints)
                                    {
                                        if (joint.SecondaryPath.IsVisible(part.ComputeCentroid()))
                                        {
                                            if (joint.ElementState == MullionStyle.Option1)
                                            {
                                                DoorDrawing drawing = joint.Handle;
                                                // Each of CornerA to CornerD is checked on its own.
                                                // A null corner is skipped, so a corner only adds
                                                // its InnerPoint1.Y, InnerPoint4.Y and the
                                                // overlapping bars among its Sashes when it holds
                                                // the bar's centroid.
                                                if (drawing.CornerA != null)
                                                {
                                                    if (drawing.CornerA.SecondaryPath.IsVisible(part.ComputeCentroid()))
                                                    {
                                                        DoorAssembly2 sashA = drawing.CornerA;
                                                        float topA = sashA.InnerPoint1.Y;
                                                        float bottomA = sashA.InnerPoint4.Y;
                                                        coords.Add(topA);
                                                        coords.Add(bottomA);

                                                        coords.AddRange(CollectBlockingCoords(part, sashA.Sashes));
                                                    }
                                                }
                                                if (drawing.CornerB != null)
                                                {
                                                    if (drawing.CornerB.SecondaryPath.IsVisible(part.ComputeCentroid()))
                                                    {
                                                        DoorAssembly2 sashB = drawing.CornerB;
                                                        float topB = sashB.InnerPoint1.Y;
                                                        float bottomB = sashB.InnerPoint4.Y;
                                                        coords.Add(topB);
                                                        coords.Add(bottomB);

                                                        coords.AddRange(CollectBlockingCoords(part, sashB.Sashes));
                                                    }
                                                }
                                                if (drawing.CornerC != null)
                                                {
                                                    if (drawing.CornerC.SecondaryPath.IsVisible(part.ComputeCentroid()))
                                                    {
                                                        DoorAssembly2 sashC = drawing.CornerC;
                                                        float topC = sashC.InnerPoint1.Y;
                                                        float bottomC = sashC.InnerPoint4.Y;
                                                        coords.Add(topC);
                                                        coords.Add(bottomC);

                                                        coords.AddRange(CollectBlockingCoords(part, sashC.Sashes));
                                                    }
                                                }
                                                if (drawing.CornerD != null)
                                                {
                                                    if (drawing.CornerD.SecondaryPath.IsVisible(part.ComputeCentroid()))
                                                    {
                                                        DoorAssembly2 sashD = drawing.CornerD;
                                                        float topD = sashD.InnerPoint1.Y;
                                                        float bottomD = sashD.InnerPoint4.Y;
                                                        coords.Add(topD);
                                                        coords.Add(bottomD);

                                                        coords.AddRange(CollectBlockingCoords(part, sashD.Sashes));
                                                    }
                                                }

                                            }
                                        }
                                    }
                                }

                                #region // nếu là cánh cửa thông thoáng
                                
                                // For eCanhcuaT the path is one step longer. An Option2 joint
                                // holding the centroid leads to the first joint of its Companion,
                                // and only if that joint is Option1 are its Handle's corners read.
                                // Only CornerA and CornerB are examined here.
                                if (part.FrameKind == DoorType.eCanhcuaT)
                                {
                                    foreach (DoorElement joint in frame.Joints)//là hội bao (có hội bao trong)
                                    {
                                        if (joint.SecondaryPath.IsVisible(part.ComputeCentroid()))
                                        {
                                            if (joint.ElementState == MullionStyle.Option2)
                                            {
                                                // Joints[0] is read without a count check, so the
                                                // Companion must hold at least one joint whenever
                                                // the outer joint is Option2.
                                                DoorElement inner = joint.Companion.Joints[0];//chỉ có 1 hội bao trong
                                                if (inner.ElementState == MullionStyle.Option1)//nếu bộ hội bao ngoài là đố thêm co canh trai mới get
                                                {
                                                    DoorDrawing drawing = inner.Handle;
                                                    if (drawing.CornerA != null)
                                                    {
                                                        if (drawing.CornerA.SecondaryPath.IsVisible(part.ComputeCentroid()))
                                                        {
                                                            DoorAssembly2 sashA = drawing.CornerA;
                                                            float topA = sashA.InnerPoint1.Y;
                                                            float bottomA = sashA.InnerPoint4.Y;
                                                            coords.Add(topA);
                                                            coords.Add(bottomA);

                                                            coords.AddRange(CollectBlockingCoords(part, sashA.Sashes));
                                                        }
                                                    }
                                                    if (drawing.CornerB != null)
                                                    {
                                                        if (drawing.CornerB.SecondaryPath.IsVisible(part.ComputeCentroid()))
                                                        {
                                                            DoorAssembly2 sashB = drawing.CornerB;
                                                            float topB = sashB.InnerPoint1.Y;
                                                            float bottomB = sashB.InnerPoint4.Y;
                                                            coords.Add(topB);
                                                            coords.Add(bottomB);

                                                            coords.AddRange(CollectBlockingCoords(part, sashB.Sashes));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                }
                // If no frame holds the centroid, coords is empty and FindEnclosingRange throws at
                // First().
                result = FindEnclosingRange(coords, position);
            }

            // Right2 follows the Left2 block on X, using the frame's InnerPoint1.X and
            // InnerPoint2.X as inner bounds.
            if (part.Orientation == Fit.Right2)
            {
                float position = part.StartPoint.X;
                List<float> coords = new List<float>();

                foreach (DoorAssembly3 leaf in assembly.Leaves)
                {
                    SashPanel sash = leaf.Sash;

                    foreach (DoorPanel5 frame in leaf.Frames)
                    {
                        {
                            if (frame.SecondaryPath.IsVisible(part.ComputeCentroid()))
                            {
                                if (part.FrameKind == DoorType.FrameThickness)
                                {
                                    float first = frame.InnerPoint1.X;
                                    float second = frame.InnerPoint2.X;

                                    coords.Add(first);
                                    coords.Add(second);

                                    coords.AddRange(CollectBlockingCoords(part, frame.Strokes));
                                }
                                if (part.FrameKind == DoorType.eCanhcuaN)
                                {
                                    foreach (DoorElement joint in frame.Joints)
                                    {
                                        // Here eCanhcuaN joints are filtered by a non-null Handle,
                                        // not by ElementState. Any joint with a drawing that holds
                                        // the centroid adds its corners.
                                        if (joint.SecondaryPath.IsVisible(part.ComputeCentroid()) && joint.Handle != null)
                                        {
                                            DoorDrawing drawing = joint.Handle;
                                            if (drawing.CornerA != null)
                                            {
                                                if (drawing.CornerA.SecondaryPath.IsVisible(part.ComputeCentroid()))
                                                {
                                                    DoorAssembly2 sashA = drawing.CornerA;
                                                    float leftA = sashA.InnerPoint1.X;
                                                    float rightA = sashA.InnerPoint2.X;
                                                    coords.Add(leftA);
                                                    coords.Add(rightA);

                                                    coords.AddRange(CollectBlockingCoords(part, sashA.Sashes));
                                                }
                                            }
                                            if (drawing.CornerB != null)
                                            {
                                                if (drawing.CornerB.SecondaryPath.IsVisible(part.ComputeCentroid()))
                                                {
                                                    DoorAssembly2 sashB = drawing.CornerB;
                                                    float leftB = sashB.InnerPoint1.X;
                                                    float rightB = sashB.InnerPoint2.X;
                                                    coords.Add(leftB);
                                                    coords.Add(rightB);

                                                    coords.AddRange(CollectBlockingCoords(part, sashB.Sashes));
                                                }
                                            }
                                            if (drawing.CornerC != null)
                                            {
                                                if (drawing.CornerC.SecondaryPath.IsVisible(part.ComputeCentroid()))
                                                {
                                                    DoorAssembly2 sashC = drawing.CornerC;
                                                    float leftC = sashC.InnerPoint1.X;
                                                    float rightC = sashC.InnerPoint2.X;
                                                    coords.Add(leftC);
                                                    coords.Add(rightC);

                                                    coords.AddRange(CollectBlockingCoords(part, sashC.Sashes));
                                                }
                                            }
                                            if (drawing.CornerD != null)
                                            {
                                                if (drawing.CornerD.SecondaryPath.IsVisible(part.ComputeCentroid()))
                                                {
                                                    DoorAssembly2 sashD = drawing.CornerD;
                                                    float leftD = sashD.InnerPoint1.X;
                                                    float rightD = sashD.InnerPoint2.X;
                                                    coords.Add(leftD);
                                                    coords.Add(rightD);

                                                    coords.AddRange(CollectBlockingCoords(part, sashD.Sashes));
                                                }
                                            }
                                        }
                                    }
                                }
                                // Same two-level path as the Left2 eCanhcuaT block, reading X
                                // bounds instead of Y.
                                if (part.FrameKind == DoorType.eCanhcuaT)
                                {
                                    foreach (DoorElement joint in frame.Joints)//là hội bao (có hội bao trong)
                                    {
                                        if (joint.SecondaryPath.IsVisible(part.ComputeCentroid()))
                                        {
                                            if (joint.ElementState == MullionStyle.Option2)
                                            {
                                                DoorElement inner = joint.Companion.Joints[0];//chỉ có 1 hội bao trong
                                                if (inner.ElementState == MullionStyle.Option1)//nếu bộ hội bao ngoài là đố thêm co canh trai mới get
                                                {
                                                    DoorDrawing drawing = inner.Handle;
                                                    if (drawing.CornerA != null)
                                                    {
                                                        if (drawing.CornerA.SecondaryPath.IsVisible(part.ComputeCentroid()))
                                                        {
                                                            DoorAssembly2 sashA = drawing.CornerA;
                                                            float leftA = sashA.InnerPoint1.X;
                                                            float rightA = sashA.InnerPoint2.X;
                                                            coords.Add(leftA);
                                                            coords.Add(rightA);

                                                            coords.AddRange(CollectBlockingCoords(part, sashA.Sashes));
                                                        }
                                                    }
                                                    if (drawing.CornerB != null)
                                                    {
                                                        if (drawing.CornerB.SecondaryPath.IsVisible(part.ComputeCentroid()))
                                                        {
                                                            DoorAssembly2 sashB = drawing.CornerB;
                                                            float leftB = sashB.InnerPoint1.X;
                                                            float rightB = sashB.InnerPoint2.X;
                                                            coords.Add(leftB);
                                                            coords.Add(rightB);

                                                            coords.AddRange(CollectBlockingCoords(part, sashB.Sashes));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // position is the bar's StartPoint.X, so the range is the gap between the nearest
                // boundaries on either side of its current X.
                result = FindEnclosingRange(coords, position);
            }

            return result;
        }

        /// <summary>
        /// Returns the cross-axis positions of other bars in the list that run the same way as part
        /// and overlap its extent. Overlap is judged with PivotPoint1 and PivotPoint2 on part's own
        /// axis. A bar that only shares an end coordinate with part is not added.
        /// </summary>
        public static List<float> CollectBlockingCoords(DoorLeaf part, List<DoorLeaf> bars)
        {
            List<float> coords = new List<float>();
            // A list of zero or one bar returns an empty list. part's own entry is dropped by
            // IsSameSegment's position test, not by reference.
            if (bars.Count > 1)
            {
                if (part.Orientation == Fit.Left2)
                {
                    foreach (DoorLeaf other in bars)//tìm đố trong
                    {
                        if (!IsSameSegment(part, other))//nếu không phải thàn đố đang xét
                        {
                            if (other.Orientation == Fit.Left2)//nếu là đố ngang
                            {
                                // Four overlap tests each add the Y of other's PivotPoint1:
                                // other's first pivot inside part's span, its second pivot inside
                                // it, other wholly inside it, or other covering part entirely. One
                                // bar can be added up to three times, and Distinct in
                                // FindEnclosingRange removes the copies. E.g. with part at X
                                // 100..900: other at 300..600 passes the first three tests,
                                // 0..1000 passes only the fourth, and 0..100 passes none.
                                if (part.PivotPoint1.X < other.PivotPoint1.X & other.PivotPoint1.X < part.PivotPoint2.X)
                                {
                                    coords.Add(other.PivotPoint1.Y);
                                }
                                if (part.PivotPoint1.X < other.PivotPoint2.X & other.PivotPoint2.X < part.PivotPoint2.X)
                                {
                                    coords.Add(other.PivotPoint1.Y);
                                }
                                if (part.PivotPoint1.X < other.PivotPoint1.X & other.PivotPoint2.X < part.PivotPoint2.X)
                                {
                                    coords.Add(other.PivotPoint1.Y);
                                }
                                if (other.PivotPoint1.X <= part.PivotPoint1.X & part.PivotPoint2.X <= other.PivotPoint2.X)
                                {
                                    coords.Add(other.PivotPoint1.Y);
                                }
                            }
                        }
                    }
                }
                // Same four tests on Y for Right2 bars, adding the X of other's PivotPoint1.
                if (part.Orientation == Fit.Right2)
                {
                    foreach (DoorLeaf other in bars)//tìm đố trong
                    {
                        if (!IsSameSegment(part, other))//nếu không phải thàn đố đang xét
                        {
                            if (other.Orientation == Fit.Right2)//nếu là đố đứng
                            {
                                if (part.PivotPoint1.Y < other.PivotPoint1.Y & other.PivotPoint1.Y < part.PivotPoint2.Y)
                                {
                                    coords.Add(other.PivotPoint1.X);
                                }
                                if (part.PivotPoint1.Y < other.PivotPoint2.Y & other.PivotPoint2.Y < part.PivotPoint2.Y)
                                {
                                    coords.Add(other.PivotPoint1.X);
                                }
                                if (part.PivotPoint1.Y < other.PivotPoint1.Y & other.PivotPoint2.Y < part.PivotPoint2.Y)
                                {
                                    coords.Add(other.PivotPoint1.X);
                                }
                                if (other.PivotPoint1.Y <= part.PivotPoint1.Y & part.PivotPoint2.Y <= other.PivotPoint2.Y)
                                {
                                    coords.Add(other.PivotPoint1.X);
                                }
                            }
                        }
                    }
                }
            }
            return coords;
        }

        /// <summary>
        /// Picks from the candidate boundaries the closest pair strictly around position.
        /// Duplicates are removed and the list is sorted. The default is the full span, first to
        /// last, replaced by the first adjacent pair with values[i] &lt; position &lt; values[i+1].
        /// E.g. {0, 1200, 400, 800, 400} at 500 gives 400..800, while at exactly 400 no pair
        /// encloses it strictly and the result stays 0..1200. An empty list throws from First().
        /// </summary>
        private static FloatRange FindEnclosingRange(List<float> values, float position)
        {
            // Distinct().ToList() builds a new list, so the caller's list is neither sorted nor
            // changed.
            values = values.Distinct().ToList();
            values.Sort();
            float lower = values.First();
            float upper = values.Last();
            // With two or fewer distinct values the first and last already form the answer, so the
            // search is skipped. A single value gives a range of zero length.
            if (values.Count > 2)
            {
                for (int i = 0; i < values.Count - 1; i++)
                {
                    if (values[i] < position & position < values[i + 1])
                    {
                        lower = values[i];
                        upper = values[i + 1];
                        break;
                    }
                }
            }
            return new FloatRange(lower, upper);
        }

        /// <summary>
        /// Two bars count as the same when both their StartPoints and both their EndPoints lie
        /// within StepValues.Step1 of each other, as judged by GeometryHelper.IsNear. A different
        /// bar with the same start and end is therefore also treated as the bar itself.
        /// </summary>
        private static bool IsSameSegment(DoorLeaf first, DoorLeaf second)
        {
            if (GeometryHelper.IsNear(first.StartPoint, second.StartPoint, StepValues.Step1) & GeometryHelper.IsNear(first.EndPoint, second.EndPoint, StepValues.Step1))
            {
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Interval returned by the span methods. As built by FindEnclosingRange, Start is the lower
    /// value and End the upper.
    /// </summary>
    public class FloatRange
    {
        public float Start;//P1
        public float End;//P2

        public FloatRange(float start, float end)
        {
            Start = start;
            End = end;
        }
    }
}
