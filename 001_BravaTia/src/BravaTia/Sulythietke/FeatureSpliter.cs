/*
 * Edits a door drawing kept in the static ModelState. It can insert a split segment at a clicked
 * point, move the selected segment or grip to a new point, swap a segment's profile for one from
 * the table data, remove a segment, and read frame and sash profile sizes from data rows. Public
 * entry points branch on the FrameKind of ModelState.PanelPart or ModelState.ArcPart, or on the
 * Profile of ModelState.ConnectorPart. They then hit-test the point going down from assembly
 * leaves to panels, joints and the corner sashes of a joint's drawing. Move and profile edits
 * build a replacement object, put it where the old one was, and let helper editors trim or split
 * neighbouring segments and hardware against both old and new objects. Only after that does the
 * replacement become the new ModelState selection, so the selection must be set before these calls
 * and is changed by them.
 */
namespace BravaTia.Sulythietke
{
    using BravaTia.Sulythietke.getObji;
    using BravaTia.ThanhphanHecua;
    using BravaTia.ThongsoTable;
    using System.Drawing;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    /// <summary>
    /// Static operations that change segments and hardware inside a DoorAssembly, using
    /// ModelState.ArcPart as the current selection and ModelState.PanelPart to choose the path.
    /// </summary>
    public class DoorEditor2
    {
        /// <summary>
        /// Turns the axis into a Fit and hands the cut to one of three editors, chosen by
        /// ModelState.PanelPart.FrameKind. The three checks are separate ifs, and when FrameKind
        /// equals none of the three kinds, nothing is cut.
        /// </summary>
        public static void CutAtPoint(PointF point, Profile axis, string profileCode, float pwD, float pwdK, DoorAssembly assembly)
        {
            // The default axis is YAxis. Only Profile.Option6 maps to XAxis, and every other
            // axis value falls back to YAxis.
            Fit kind = Fit.YAxis;
            if (axis == Profile.Option6)
            {
                kind = Fit.XAxis;
            }
            if (ModelState.PanelPart.FrameKind == DoorType.FrameThickness)
            {
                PanelEditor.InsertOpening(point, profileCode, pwD, pwdK, kind, assembly);
            }
            if (ModelState.PanelPart.FrameKind == DoorType.eCanhcuaN)
            {
                PanelEditor.SelectOpeningAtPoint(point, profileCode, pwD, pwdK, kind, assembly);
            }
            if (ModelState.PanelPart.FrameKind == DoorType.eCanhcuaT)
            {
                SashSplitter.SplitSashAt(point, profileCode, pwD, pwdK, kind, assembly);
            }
        }

        /// <summary>
        /// Splits one hardware element of a sash at the point. The layout builder takes the sash's
        /// Variant, EdgeWidth and Reveal, with 0 for its fourth argument, and yields a new segment
        /// plus the two edge elements that replace the split element.
        /// </summary>
        public static void InsertSplitSegment(PointF point, string profileCode, float pwD, float pwdK, Fit pKieuthanh, DoorElement element, DoorAssembly2 pCanhcua)
        {
            PanelLayoutBuilder layout = new PanelLayoutBuilder(element, point, pCanhcua.Variant, 0f, pCanhcua.EdgeWidth, pCanhcua.Reveal, pKieuthanh, profileCode, pwD, pwdK);
            // A layout with no MainPart means no split could be built, so the sash is left exactly
            // as it was.
            if (layout.MainPart == null)
            {
                return;
            }
            DoorLeaf leaf = layout.MainPart;
            pCanhcua.Sashes.Add(leaf);
            DoorElement first = layout.FirstEdge;
            DoorElement second = layout.SecondEdge;
            // The split element is removed and its two halves are appended at the end of Hardware,
            // so they do not take the old element's list position.
            pCanhcua.Hardware.Remove(element);
            pCanhcua.Hardware.Add(first);
            pCanhcua.Hardware.Add(second);
            // Makes the new segment the selection, so a following move or profile call acts on it.
            ModelState.ArcPart = leaf;
        }

        /// <summary>
        /// Repeats SelectAt for every leaf in ModelState.FrameList, aligning each to the
        /// selection's pivot. For XAxis each leaf is moved to the pivot X at its own centroid Y;
        /// for YAxis, to its own centroid X at the pivot Y. For example, with a pivot X of 500 and
        /// a leaf centroid Y of 300, that leaf is sent to (500, 300).
        /// </summary>
        public static void SelectAlongAxis(Fit pKieuthanh, DoorAssembly assembly)
        {
            if (pKieuthanh == Fit.XAxis)
            {
                // The pivot coordinate is read once, before the loop, because the loop reassigns
                // ModelState.ArcPart on every pass.
                float x = ModelState.ArcPart.PivotPoint1.X;
                foreach (DoorLeaf leaf in ModelState.FrameList)
                {
                    // SelectAt reads and replaces ModelState.ArcPart, so each leaf must become the
                    // selection before its call; after the loop the selection holds whatever the
                    // last call left.
                    ModelState.ArcPart = leaf;
                    SelectAt(new PointF(x, leaf.ComputeCentroid().Y), assembly);
                }
            }
            if (pKieuthanh == Fit.YAxis)
            {
                float y = ModelState.ArcPart.PivotPoint1.Y;
                foreach (DoorLeaf leaf in ModelState.FrameList)
                {
                    ModelState.ArcPart = leaf;
                    SelectAt(new PointF(leaf.ComputeCentroid().X, y), assembly);
                }
            }
        }

        /// <summary>
        /// Moves the selected segment to the point. The point must first pass the span check; then
        /// the leaf assembly whose sash FramePath contains it and the panel whose InnerPath
        /// contains it are found, and the selection's FrameKind decides where the segment lives.
        /// The method returns after the first move, so at most one segment changes per call.
        /// </summary>
        public static void SelectAt(PointF point, DoorAssembly assembly)
        {
            List<DoorElement> elements = new List<DoorElement>();
            List<DoorLeaf> segments = new List<DoorLeaf>();
            DoorLeaf moved = null;
            // The span check is made against the current selection; a point too near either end of
            // its span only raises a warning and nothing is changed.
            if (!IsInsideSpan(point, assembly, ModelState.ArcPart))
            {
                DrawingWarnings.WarnMullionPositionExceeded();
                return;
            }
            foreach (DoorAssembly3 leafAssembly in assembly.Leaves)
            {
                if (leafAssembly.Sash.FramePath.IsVisible(point))
                {
                    foreach (DoorPanel5 panel in leafAssembly.Frames)
                    {
                        if (panel.InnerPath.IsVisible(point))
                        {
                            // For eCanhcuaT, the segment sits in a corner sash of the drawing held
                            // by the first joint of a companion panel. That companion must have at
                            // least one joint, because Joints[0] is read directly.
                            if (ModelState.ArcPart.FrameKind == DoorType.eCanhcuaT)
                            {
                                foreach (DoorElement element in panel.Joints)
                                {
                                    if (element.MainPath.IsVisible(point) && element.Companion != null)
                                    {
                                        DoorPanel5 companion = element.Companion;
                                        if (companion.Joints[0].Handle != null)
                                        {
                                            DoorDrawing drawing = companion.Joints[0].Handle;
                                            if (drawing.CornerA != null)
                                            {
                                                DoorAssembly2 sashA = drawing.CornerA;
                                                // The corner sash is chosen by whether its inner
                                                // path contains the point; CornerA is tried before
                                                // CornerB.
                                                if (sashA.InnerPath.IsVisible(point))
                                                {
                                                    MoveSegmentInSash(point, sashA);
                                                    return;
                                                }
                                            }
                                            if (drawing.CornerB != null)
                                            {
                                                DoorAssembly2 sashB = drawing.CornerB;
                                                if (sashB.InnerPath.IsVisible(point))
                                                {
                                                    MoveSegmentInSash(point, sashB);
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // For FrameThickness, the selection is found by reference among the
                            // panel's Strokes, and its index is counted so that the moved copy can
                            // take the same position.
                            if (ModelState.ArcPart.FrameKind == DoorType.FrameThickness)
                            {
                                int index = 0;
                                foreach (DoorLeaf segment in panel.Strokes)
                                {
                                    if (ModelState.ArcPart == segment)
                                    {
                                        // RelocatePart builds a new segment at the point rather
                                        // than changing the old one, and the copy is marked to
                                        // draw with the alternate brush.
                                        moved = ComponentTools.RelocatePart(segment, point);
                                        moved.UseAltBrush = true;
                                        panel.Strokes.Remove(segment);
                                        panel.Strokes.Insert(index, moved);
                                        // Trimming of strokes and cutting of joints receive both
                                        // the old selection and the moved copy, so
                                        // ModelState.ArcPart must still point at the old segment
                                        // here; it is reassigned only afterwards.
                                        segments = SegmentListEditor.TrimSegments(panel.InnerOuterShape, panel.Strokes, ModelState.ArcPart, moved);
                                        elements = ComponentOperations.CutComponentsAtLines(panel.InnerOuterShape, panel.Joints, ModelState.ArcPart, moved);
                                        panel.Joints = elements;
                                        panel.Strokes = segments;
                                        // The non-short-circuit & evaluates all three tests.
                                        // Crossing handles are replaced only when the panel has
                                        // handles, the selection lies along XAxis and ExtendFirst
                                        // is set.
                                        if (panel.Handles.Count > 0 & ModelState.ArcPart.Orientation == Fit.XAxis & ModelState.ArcPart.ExtendFirst == true)
                                        {
                                            SegmentSplitter.ReplaceCrossingSegments(ModelState.ArcPart, moved, panel.Handles);
                                            // After replacement the handles are re-sorted by
                                            // OuterFirst.X ascending, so handles at X 300, 100 and
                                            // 200 end up in the order 100, 200, 300.
                                            panel.Handles = panel.Handles.OrderBy((DoorPanel2 o) => o.OuterFirst.X).ToList();
                                        }
                                        ModelState.ArcPart = moved;
                                        return;
                                    }
                                    index++;
                                }
                            }
                            // For eCanhcuaN, the segment sits in a corner sash of the drawing that
                            // hangs directly from the panel joint under the point.
                            if (ModelState.ArcPart.FrameKind == DoorType.eCanhcuaN)
                            {
                                foreach (DoorElement element in panel.Joints)
                                {
                                    // For eCanhcuaN, only elements whose state is
                                    // MullionStyle.Option1 carry a drawing to search; others
                                    // are ignored.
                                    if (element.MainPath.IsVisible(point) && element.ElementState == MullionStyle.Option1)
                                    {
                                        DoorDrawing drawing = element.Handle;
                                        // Corners are tried in the order A, B, C, D. C and D are
                                        // reached only when CornerB is non-null, because their
                                        // checks sit inside the CornerB branch.
                                        if (drawing.CornerA != null)
                                        {
                                            DoorAssembly2 sashA = drawing.CornerA;
                                            if (sashA.InnerPath.IsVisible(point))
                                            {
                                                MoveSegmentInSash(point, sashA);
                                                return;
                                            }
                                        }
                                        if (drawing.CornerB != null)
                                        {
                                            DoorAssembly2 sashB = drawing.CornerB;
                                            if (sashB.InnerPath.IsVisible(point))
                                            {
                                                MoveSegmentInSash(point, sashB);
                                                return;
                                            }
                                            if (drawing.CornerC != null)
                                            {
                                                DoorAssembly2 pCanhcua = drawing.CornerC;
                                                if (pCanhcua.InnerPath.IsVisible(point))
                                                {
                                                    MoveSegmentInSash(point, pCanhcua);
                                                    return;
                                                }
                                            }
                                            if (drawing.CornerD != null)
                                            {
                                                DoorAssembly2 sashD = drawing.CornerD;
                                                if (sashD.InnerPath.IsVisible(point))
                                                {
                                                    MoveSegmentInSash(point, sashD);
                                                    return;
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

        /// <summary>
        /// Moves the selected segment inside one sash. The segment is found by geometry, not by
        /// reference: the first segment whose start and end each lie within StepValues.Step5 of the
        /// selection's start and end. The copy takes the found segment's list index, and the loop
        /// stops at that first match.
        /// </summary>
        private static void MoveSegmentInSash(PointF point, DoorAssembly2 pCanhcua)
        {
            DoorLeaf moved = null;
            int index = 0;
            foreach (DoorLeaf segment in pCanhcua.Sashes)
            {
                // Both IsNear tests always run because & does not short-circuit; a match needs
                // both ends to be near.
                if (BravaTia.GeometryHelper.IsNear(segment.StartPoint, ModelState.ArcPart.StartPoint, StepValues.Step5) & BravaTia.GeometryHelper.IsNear(segment.EndPoint, ModelState.ArcPart.EndPoint, StepValues.Step5))
                {
                    moved = ComponentTools.RelocatePart(segment, point);
                    moved.UseAltBrush = true;
                    pCanhcua.Sashes.Remove(segment);
                    pCanhcua.Sashes.Insert(index, moved);
                    break;
                }
                index++;
            }
            // If no segment matched, moved is still null here, and the sash is left untouched.
            if (moved == null)
            {
                return;
            }
            // ModelState.ArcPart still holds the pre-move segment, which the trimming and cutting
            // helpers use as the old line next to the moved one.
            List<DoorLeaf> segments = SegmentListEditor.TrimSegments(pCanhcua.InnerOuterShape, pCanhcua.Sashes, ModelState.ArcPart, moved);
            List<DoorElement> hardware = ComponentOperations.CutComponentsAtBounds(pCanhcua.InnerOuterShape, pCanhcua.Hardware, ModelState.ArcPart, moved);
            pCanhcua.Sashes = segments;
            pCanhcua.Hardware = hardware;
            ModelState.ArcPart = moved;
        }

        /// <summary>
        /// Checks that the point lies inside the span found for the leaf, with
        /// DefaultDimensions.DefaultSpacing kept clear at both ends. A YAxis leaf is tested on
        /// point.Y and an XAxis leaf on point.X. For example, with a span of 0 to 1000 and a
        /// spacing of 50, Y 40 fails, Y 50 passes because the test is strict, and Y 960 fails. A
        /// null span fails, and an orientation that is neither axis passes.
        /// </summary>
        private static bool IsInsideSpan(PointF point, DoorAssembly assembly, DoorLeaf leaf)
        {
            FloatRange span = SpanCalculator.SpanWithOpenings(assembly, leaf);
            if (span != null)
            {
                if (leaf.Orientation == Fit.YAxis)
                {
                    if (span.End - DefaultDimensions.DefaultSpacing < point.Y || point.Y < span.Start + DefaultDimensions.DefaultSpacing)
                    {
                        return false;
                    }
                }
                if (leaf.Orientation == Fit.XAxis && (span.End - DefaultDimensions.DefaultSpacing < point.X || point.X < span.Start + DefaultDimensions.DefaultSpacing))
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Replaces the selected segment with one resized from the profile table for the given
        /// code. Unlike SelectAt, there is no hit test by point: every leaf and panel is searched
        /// by reference, and the first match ends the call. When no match is found, nothing
        /// changes.
        /// </summary>
        public static void SetSegmentProfile(string profileCode, DoorAssembly assembly)
        {
            List<DoorElement> elements = new List<DoorElement>();
            List<DoorLeaf> segments = new List<DoorLeaf>();
            DoorLeaf resized = null;
            foreach (DoorAssembly3 leafAssembly in assembly.Leaves)
            {
                foreach (DoorPanel5 panel in leafAssembly.Frames)
                {
                    if (ModelState.ArcPart.FrameKind == DoorType.FrameThickness)
                    {
                        foreach (DoorLeaf segment in panel.Strokes)
                        {
                            if (ModelState.ArcPart == segment)
                            {
                                // For FrameThickness, the resized copy is appended at the end of
                                // Strokes instead of taking the old index. The list is then
                                // rebuilt by SplitSegments, where a move would use TrimSegments.
                                resized = ComponentTools.ResizeFromTable(ModelState.ArcPart, profileCode);
                                resized.UseAltBrush = true;
                                panel.Strokes.Remove(segment);
                                panel.Strokes.Add(resized);
                                segments = SegmentListEditor.SplitSegments(panel.InnerOuterShape, panel.Strokes, ModelState.ArcPart, resized);
                                panel.Strokes = segments;
                                elements = ComponentOperations.CutComponentsAtLines(panel.InnerOuterShape, panel.Joints, ModelState.ArcPart, resized);
                                panel.Joints = elements;
                                ModelState.ArcPart = resized;
                                return;
                            }
                        }
                    }
                    // For eCanhcuaN, every joint with a drawing is searched, trying its corner
                    // sashes in the order A, B, C, D.
                    if (ModelState.ArcPart.FrameKind == DoorType.eCanhcuaN)
                    {
                        foreach (DoorElement element in panel.Joints)
                        {
                            if (element.Handle != null)
                            {
                                DoorDrawing drawing = element.Handle;
                                if (drawing.CornerA != null)
                                {
                                    DoorAssembly2 sashA = drawing.CornerA;
                                    foreach (DoorLeaf segmentA in sashA.Sashes)
                                    {
                                        if (segmentA == ModelState.ArcPart)
                                        {
                                            ReplaceSegmentProfile(profileCode, segmentA, sashA);
                                            return;
                                        }
                                    }
                                }
                                if (drawing.CornerB != null)
                                {
                                    DoorAssembly2 sashB = drawing.CornerB;
                                    foreach (DoorLeaf segment in sashB.Sashes)
                                    {
                                        if (segment == ModelState.ArcPart)
                                        {
                                            ReplaceSegmentProfile(profileCode, segment, sashB);
                                            return;
                                        }
                                    }
                                }
                                if (drawing.CornerC != null)
                                {
                                    DoorAssembly2 pCanhcua = drawing.CornerC;
                                    foreach (DoorLeaf segment in pCanhcua.Sashes)
                                    {
                                        if (segment == ModelState.ArcPart)
                                        {
                                            ReplaceSegmentProfile(profileCode, segment, pCanhcua);
                                            return;
                                        }
                                    }
                                }
                                if (drawing.CornerD != null)
                                {
                                    DoorAssembly2 sashD = drawing.CornerD;
                                    foreach (DoorLeaf segment in sashD.Sashes)
                                    {
                                        if (segment == ModelState.ArcPart)
                                        {
                                            ReplaceSegmentProfile(profileCode, segment, sashD);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // For eCanhcuaT, only the drawing on each companion's first joint is searched,
                    // and only its corners A and B.
                    if (ModelState.ArcPart.FrameKind == DoorType.eCanhcuaT)
                    {
                        foreach (DoorElement element in panel.Joints)
                        {
                            if (element.Companion != null)
                            {
                                DoorPanel5 companion = element.Companion;
                                if (companion.Joints[0].Handle != null)
                                {
                                    DoorDrawing drawing = companion.Joints[0].Handle;
                                    if (drawing.CornerA != null)
                                    {
                                        DoorAssembly2 sashA = drawing.CornerA;
                                        foreach (DoorLeaf segmentA in sashA.Sashes)
                                        {
                                            if (segmentA == ModelState.ArcPart)
                                            {
                                                ReplaceSegmentProfile(profileCode, segmentA, sashA);
                                                return;
                                            }
                                        }
                                    }
                                    if (drawing.CornerB != null)
                                    {
                                        DoorAssembly2 sashB = drawing.CornerB;
                                        foreach (DoorLeaf segmentB in sashB.Sashes)
                                        {
                                            if (segmentB == ModelState.ArcPart)
                                            {
                                                ReplaceSegmentProfile(profileCode, segmentB, sashB);
                                                return;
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

        /// <summary>
        /// Swaps one segment of a sash for its table-resized copy. The copy is appended, the sash's
        /// segments are split and its hardware is cut against the old and new segment, and the copy
        /// becomes the selection last.
        /// </summary>
        private static void ReplaceSegmentProfile(string profileCode, DoorLeaf segment, DoorAssembly2 pCanhcua)
        {
            DoorLeaf resized = ComponentTools.ResizeFromTable(segment, profileCode);
            resized.UseAltBrush = true;
            pCanhcua.Sashes.Remove(segment);
            pCanhcua.Sashes.Add(resized);
            List<DoorLeaf> segments = SegmentListEditor.SplitSegments(pCanhcua.InnerOuterShape, pCanhcua.Sashes, segment, resized);
            pCanhcua.Sashes = segments;
            List<DoorElement> hardware = ComponentOperations.CutComponentsAtBounds(pCanhcua.InnerOuterShape, pCanhcua.Hardware, segment, resized);
            pCanhcua.Hardware = hardware;
            ModelState.ArcPart = resized;
        }

        /// <summary>
        /// Reads the frame profile for a row id from Table10. Select returns an array, so an id
        /// with no row throws on [0]. When the profile column is DBNull or empty, the result holds
        /// an empty profile and zero depth and thickness; otherwise both sizes come from
        /// ProfileLookup.
        /// </summary>
        public static Dimension LoadFrameProfile(int rowId)
        {
            DataRow dataRow = DataTables.Table10.Select("madskhungbao=" + rowId)[0];
            string profile = "";
            float wK = 0f;
            float wT = 0f;
            // The DBNull test comes first, so the string cast only runs on a real value.
            if (dataRow["profiledomd"] != System.DBNull.Value && (string)dataRow["profiledomd"] != "")
            {
                profile = (string)dataRow["profiledomd"];
                ProfileDimensions dimensions = ProfileLookup.GetProfileDimensions(profile);
                wK = dimensions.Depth;
                wT = dimensions.Thickness;
            }
            return new Dimension(profile, wK, wT);
        }

        /// <summary>
        /// Reads the sash profile for a row id from Table13, with the same rules as
        /// LoadFrameProfile: the first matching row is used, a missing row throws, and an empty or
        /// DBNull profile gives zero sizes.
        /// </summary>
        public static Dimension LoadSashProfile(int pRowid)
        {
            DataRow dataRow = DataTables.Table13.Select("madsbocua=" + pRowid)[0];
            string profile = "";
            float wK = 0f;
            float wT = 0f;
            if (dataRow["profiledoccmd"] != System.DBNull.Value && (string)dataRow["profiledoccmd"] != "")
            {
                profile = (string)dataRow["profiledoccmd"];
                ProfileDimensions dimensions = ProfileLookup.GetProfileDimensions(profile);
                wK = dimensions.Depth;
                wT = dimensions.Thickness;
            }
            return new Dimension(profile, wK, wT);
        }
    }

    /// <summary>
    /// Handles splits at a point for the eCanhcuaT kind, where sashes are reached through a
    /// companion panel.
    /// </summary>
    public class SashSplitter
    {
        /// <summary>
        /// Finds the joint under the point whose state is Latch. Its companion's first joint must
        /// be Option1; otherwise a warning is shown and the split stops. Then, for corner A and
        /// then B, a corner whose OuterPath contains the point has its hardware under the point
        /// split through InsertSplitSegment, and the first split ends the call.
        /// </summary>
        public static void SplitSashAt(PointF point, string profileCode, float pwD, float pwdK, Fit pKieuthanh, DoorAssembly assembly)
        {
            foreach (DoorAssembly3 leafAssembly in assembly.Leaves)
            {
                foreach (DoorPanel5 panel in leafAssembly.Frames)
                {
                    foreach (DoorElement element in panel.Joints)
                    {
                        if (element.MainPath.IsVisible(point) && element.ElementState == MullionStyle.Latch)
                        {
                            // A Latch joint under the point must have a Companion with at least
                            // one joint, as both are read without a check.
                            DoorElement companionElement = element.Companion.Joints[0];
                            if (companionElement.ElementState == MullionStyle.Option1)
                            {
                                DoorDrawing drawing = companionElement.Handle;
                                if (drawing.CornerA != null && drawing.CornerA.OuterPath.IsVisible(point))
                                {
                                    DoorAssembly2 sashA = drawing.CornerA;
                                    foreach (DoorElement pCanhcua in sashA.Hardware)
                                    {
                                        if (pCanhcua.MainPath.IsVisible(point))
                                        {
                                            DoorEditor2.InsertSplitSegment(point, profileCode, pwD, pwdK, pKieuthanh, pCanhcua, sashA);
                                            return;
                                        }
                                    }
                                }
                                if (drawing.CornerB != null && drawing.CornerB.OuterPath.IsVisible(point))
                                {
                                    DoorAssembly2 sashB = drawing.CornerB;
                                    foreach (DoorElement hardware in sashB.Hardware)
                                    {
                                        if (hardware.MainPath.IsVisible(point))
                                        {
                                            DoorEditor2.InsertSplitSegment(point, profileCode, pwD, pwdK, pKieuthanh, hardware, sashB);
                                            return;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The first Latch joint under the point whose companion is not
                                // Option1 ends the whole search with this warning, even if other
                                // panels might match.
                                MessageDialogs.warningMsgg("Bạn không thể chia đố khung bao đảo cánh :  ");
                                return;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Removes the selected segment from the corner sash that holds it, for the eCanhcuaT kind
        /// only; other kinds change nothing. Corners A and B of each companion's first-joint
        /// drawing are searched by reference.
        /// </summary>
        public static void RemoveSelectedSegment(DoorAssembly assembly)
        {
            foreach (DoorAssembly3 leafAssembly in assembly.Leaves)
            {
                foreach (DoorPanel5 panel in leafAssembly.Frames)
                {
                    if (ModelState.ArcPart.FrameKind == DoorType.eCanhcuaT)
                    {
                        foreach (DoorElement element in panel.Joints)
                        {
                            if (element.Companion != null)
                            {
                                DoorPanel5 companion = element.Companion;
                                if (companion.Joints[0].Handle != null)
                                {
                                    DoorDrawing drawing = companion.Joints[0].Handle;
                                    if (drawing.CornerA != null)
                                    {
                                        DoorAssembly2 sashA = drawing.CornerA;
                                        foreach (DoorLeaf segmentA in sashA.Sashes)
                                        {
                                            if (segmentA == ModelState.ArcPart)
                                            {
                                                // The removal is refused with a warning when the
                                                // validator finds the opening span not free, leaving
                                                // the sash's segments unchanged.
                                                if (!SegmentValidator.IsOpeningSpanFree(ModelState.ArcPart, sashA.Sashes))
                                                {
                                                    DrawingWarnings.WarnMullionDeleteBlocked();
                                                    return;
                                                }
                                                // The return straight after Remove ends the
                                                // enumeration, so the loop never advances over the
                                                // changed list. ModelState.ArcPart is not reassigned
                                                // and still refers to the removed segment, which is
                                                // passed on to TrimWallSections.
                                                sashA.Sashes.Remove(segmentA);
                                                WallEditor.TrimWallSections(sashA.InnerOuterShape, ModelState.ArcPart, sashA.Hardware);
                                                return;
                                            }
                                        }
                                    }
                                    if (drawing.CornerB != null)
                                    {
                                        DoorAssembly2 sashB = drawing.CornerB;
                                        foreach (DoorLeaf segmentB in sashB.Sashes)
                                        {
                                            if (segmentB == ModelState.ArcPart)
                                            {
                                                if (!SegmentValidator.IsOpeningSpanFree(ModelState.ArcPart, sashB.Sashes))
                                                {
                                                    DrawingWarnings.WarnMullionDeleteBlocked();
                                                    return;
                                                }
                                                sashB.Sashes.Remove(segmentB);
                                                WallEditor.TrimWallSections(sashB.InnerOuterShape, ModelState.ArcPart, sashB.Hardware);
                                                return;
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

    /// <summary>
    /// Moves the selected grip, held in ModelState.ConnectorPart, to a clicked point, locating the
    /// element that owns it through one of three search paths.
    /// </summary>
    public class SegmentSelector
    {
        /// <summary>
        /// The path is chosen by ConnectorPart.Profile; when it matches none of the three kinds,
        /// nothing moves.
        /// </summary>
        public static void SelectSegmentAt(PointF point, DoorAssembly assembly)
        {
            if (ModelState.ConnectorPart.Profile == DoorType.FrameThickness)
            {
                SelectFramePane(point, assembly);
            }
            if (ModelState.ConnectorPart.Profile == DoorType.eCanhcuaN)
            {
                SelectSashPane(point, assembly);
            }
            if (ModelState.ConnectorPart.Profile == DoorType.eCanhcuaT)
            {
                SelectAdjacentPane(point, assembly);
            }
        }
        /// <summary>
        /// Searches the joints of every panel for one under the point that owns the selected grip,
        /// matched by reference, and moves that grip.
        /// </summary>
        public static void SelectFramePane(PointF point, DoorAssembly assembly)
        {
            foreach (DoorAssembly3 leafAssembly in assembly.Leaves)
            {
                foreach (DoorPanel5 panel in leafAssembly.Frames)
                {
                    foreach (DoorElement element in panel.Joints)
                    {
                        if (element.MainPath.IsVisible(point))
                        {
                            foreach (EdgePanelComponent grip in element.Grips)
                            {
                                if (ModelState.ConnectorPart == grip)
                                {
                                    MoveGrip(point, grip, element);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Looks for the grip in the hardware of the corner sashes on each joint's drawing. CornerA
        /// qualifies when its MainPath contains the clicked point, while corners B, C and D qualify
        /// when their Bounds contain ModelState.PanelPart.Point1. Inside a qualifying corner, the
        /// hardware under the point must own the selected grip.
        /// </summary>
        public static void SelectSashPane(PointF point, DoorAssembly assembly)
        {
            foreach (DoorAssembly3 leafAssembly in assembly.Leaves)
            {
                foreach (DoorPanel5 panel in leafAssembly.Frames)
                {
                    foreach (DoorElement element in panel.Joints)
                    {
                        if (element.Handle != null)
                        {
                            DoorDrawing drawing = element.Handle;
                            if (drawing.CornerA != null && drawing.CornerA.MainPath.IsVisible(point))
                            {
                                foreach (DoorElement pkinhObj in drawing.CornerA.Hardware)
                                {
                                    if (pkinhObj.MainPath.IsVisible(point))
                                    {
                                        foreach (EdgePanelComponent grip in pkinhObj.Grips)
                                        {
                                            if (ModelState.ConnectorPart == grip)
                                            {
                                                MoveGrip(point, grip, pkinhObj);
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            if (drawing.CornerB != null && drawing.CornerB.Bounds.Contains(ModelState.PanelPart.Point1))
                            {
                                foreach (DoorElement glassB in drawing.CornerB.Hardware)
                                {
                                    if (glassB.MainPath.IsVisible(point))
                                    {
                                        foreach (EdgePanelComponent grip in glassB.Grips)
                                        {
                                            if (ModelState.ConnectorPart == grip)
                                            {
                                                MoveGrip(point, grip, glassB);
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            if (drawing.CornerC != null && drawing.CornerC.Bounds.Contains(ModelState.PanelPart.Point1))
                            {
                                foreach (DoorElement glassC in drawing.CornerC.Hardware)
                                {
                                    if (glassC.MainPath.IsVisible(point))
                                    {
                                        foreach (EdgePanelComponent grip in glassC.Grips)
                                        {
                                            if (ModelState.ConnectorPart == grip)
                                            {
                                                MoveGrip(point, grip, glassC);
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            if (drawing.CornerD != null && drawing.CornerD.Bounds.Contains(ModelState.PanelPart.Point1))
                            {
                                foreach (DoorElement glassD in drawing.CornerD.Hardware)
                                {
                                    if (glassD.MainPath.IsVisible(point))
                                    {
                                        foreach (EdgePanelComponent grip in glassD.Grips)
                                        {
                                            if (ModelState.ConnectorPart == grip)
                                            {
                                                MoveGrip(point, grip, glassD);
                                                return;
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
        /// <summary>
        /// Like SelectSashPane, but it walks every joint of each companion panel, not just the
        /// first, and checks only corners A and B. Both corners are chosen by whether their Bounds
        /// contain ModelState.PanelPart.Point1.
        /// </summary>
        public static void SelectAdjacentPane(PointF point, DoorAssembly assembly)
        {
            foreach (DoorAssembly3 leafAssembly in assembly.Leaves)
            {
                foreach (DoorPanel5 panel in leafAssembly.Frames)
                {
                    foreach (DoorElement element in panel.Joints)
                    {
                        if (element.Companion != null)
                        {
                            foreach (DoorElement companionElement in element.Companion.Joints)
                            {
                                if (companionElement.Handle != null)
                                {
                                    DoorDrawing drawing = companionElement.Handle;
                                    if (drawing.CornerA != null && drawing.CornerA.Bounds.Contains(ModelState.PanelPart.Point1))
                                    {
                                        foreach (DoorElement pkinhObj in drawing.CornerA.Hardware)
                                        {
                                            if (pkinhObj.MainPath.IsVisible(point))
                                            {
                                                foreach (EdgePanelComponent grip in pkinhObj.Grips)
                                                {
                                                    if (ModelState.ConnectorPart == grip)
                                                    {
                                                        MoveGrip(point, grip, pkinhObj);
                                                        return;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    if (drawing.CornerB != null && drawing.CornerB.Bounds.Contains(ModelState.PanelPart.Point1))
                                    {
                                        foreach (DoorElement glassB in drawing.CornerB.Hardware)
                                        {
                                            if (glassB.MainPath.IsVisible(point))
                                            {
                                                foreach (EdgePanelComponent grip in glassB.Grips)
                                                {
                                                    if (ModelState.ConnectorPart == grip)
                                                    {
                                                        MoveGrip(point, grip, glassB);
                                                        return;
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
        }
        /// <summary>
        /// Replaces a grip with a copy laid across the element at the point. An XAxis grip becomes
        /// a vertical line at point.X from the element's Point1.Y to Point4.Y; a YAxis grip becomes
        /// a horizontal line at point.Y from Point1.X to Point2.X. For example, a click at (120,
        /// 80) on an element whose Point1 is (100, 50) and Point4 is (100, 300) gives an XAxis grip
        /// from (120, 50) to (120, 300).
        /// </summary>
        private static void MoveGrip(PointF point, EdgePanelComponent grip, DoorElement pkinhObj)
        {
            // Both ends start at ModelState.OriginPoint and keep that value when the orientation
            // is neither axis.
            PointF start = ModelState.OriginPoint;
            PointF end = ModelState.OriginPoint;
            EdgePanelComponent moved = null;
            if (grip.Orientation == Fit.XAxis)
            {
                start = new PointF(point.X, pkinhObj.Point1.Y);
                end = new PointF(point.X, pkinhObj.Point4.Y);
            }
            if (grip.Orientation == Fit.YAxis)
            {
                start = new PointF(pkinhObj.Point1.X, point.Y);
                end = new PointF(pkinhObj.Point2.X, point.Y);
            }
            // The copy keeps the old grip's thickness, orientation, label and profile, and is
            // built on the element's Body.
            moved = new EdgePanelComponent(pkinhObj.Body, start, end, grip.Thickness, grip.Orientation, grip.Label, grip.Profile);
            moved.IsHighlighted = true;
            // The old grip is removed and the copy appended, so the grip moves to the end of
            // Grips. It then becomes ConnectorPart, so the next drag finds it by reference.
            pkinhObj.Grips.Remove(grip);
            pkinhObj.Grips.Add(moved);
            ModelState.ConnectorPart = moved;
        }
    }
}
