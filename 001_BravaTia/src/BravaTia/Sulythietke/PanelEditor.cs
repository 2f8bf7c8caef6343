/*
 * Edits the openings (DoorLeaf strokes) and split parts (DoorElement joints) inside each frame of
 * each leaf of a DoorAssembly. Every method walks Leaves, then Frames, then a frame's Strokes or
 * Joints, and returns at the first match. It finds its target either by reference, against the
 * selected stroke in ModelState.ArcPart, or by hit-testing a point against a path. A stroke is
 * changed by building a replacement DoorLeaf that copies every field but the edited ones, swapping
 * it in and repointing ArcPart. Insertion splits a joint in two, while removal is gated by
 * IsOpeningSpanFree and then hands the joints to WallEditor.TrimWallSections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravaTia.ThanhphanHecua;
using static DoorType;
using BravaTia.Sulythietke.getObji;
using static BravaTia.SulyToado.ShapeOutlineBuilder;
using static BravaTia.Sulythietke.DoorOutlineBuilder;
using static BravaTia.GeometryHelper;
using static Fit;
using System.Windows.Forms;
using System.Drawing;
using static BravaTia.Sulythietke.SegmentValidator;
using static BravaTia.StepValues;

namespace BravaTia.Sulythietke
{
    public class PanelEditor
    {
        /// <summary>
        /// Rebuilds the selected stroke with a new rebate flag. When the flag is set, rabbetDepth
        /// is the gap from the frame's Point1 down to HingePoint, and rabbetOffset is the gap from
        /// HingeEnd down to Point4. For example, Point1.Y 100 and HingePoint.Y 130 give 30, and
        /// HingeEnd.Y 870 and Point4.Y 900 give 30. When the flag is clear, both stay 0. Every
        /// other field is copied, except that the base shape comes from the frame's ShapeSource.
        /// </summary>
        public static void ResizeOpening(bool pbChomkhungbao, DoorAssembly assembly)
        {
            foreach (DoorAssembly3 ar in assembly.Leaves)
            {
                var daIndex = ar.Sash;

                foreach (DoorPanel5 dain in ar.Frames)
                {
                    // The kind test reads only the selection, so it admits or skips every frame
                    // alike. Nothing happens unless the selected stroke's FrameKind is
                    // FrameThickness.
                    if (ModelState.ArcPart.FrameKind == FrameThickness)
                    {
                        foreach (DoorLeaf cud in dain.Strokes)
                        {
                            if (ModelState.ArcPart == cud)
                            {
                                float rabbetDepth = 0;
                                float rabbetOffset = 0;
                                if (pbChomkhungbao)
                                {
                                    rabbetDepth = cud.HingePoint.Y - dain.Point1.Y;
                                    rabbetOffset = dain.Point4.Y - cud.HingeEnd.Y;
                                }
                                var dcTaoaa = new DoorLeaf(dain.ShapeSource, cud.StartPoint, cud.EndPoint, cud.HingePoint, cud.HingeEnd, cud.ProfileCode, cud.FinishCode, cud.LeafWidth, cud.LeafThickness, cud.Orientation, cud.FrameKind, cud.FrameWidth, cud.EdgeWidth, cud.VisibleDepth, pbChomkhungbao, rabbetDepth, rabbetOffset, cud.ExtendFirst, cud.OverlapLength);
                                // The replacement is flagged with UseAltBrush, as in MoveOpening.
                                dcTaoaa.UseAltBrush = true;
                                // Returning at once after the remove and add ends the loop before
                                // it advances over the changed Strokes, so at most one stroke is
                                // replaced.
                                dain.Strokes.Remove(cud);
                                dain.Strokes.Add(dcTaoaa);
                                ModelState.ArcPart = dcTaoaa;
                                return;
                            }

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sets whether the selected stroke extends first and reworks the frame around it to match.
        /// The frame is the one whose Strokes holds the selection. Its shape must pass
        /// IsShapeCodeSupported for the sash's ShapeType, or else a warning is shown and nothing
        /// changes. After FrameEditor.SetOpenState the stroke is replaced, and the frame's handles
        /// and joints are then reworked in one of three ways: extending, collapsing a frame with
        /// exactly two handles, or otherwise merging crossing segments.
        /// </summary>
        public static void MoveOpening(bool extendFirst, DoorAssembly assembly)
        {
            foreach (DoorAssembly3 rtCdrthay in assembly.Leaves)
            {
                var daIndex = rtCdrthay.Sash;
                foreach (DoorPanel5 rt in rtCdrthay.Frames)
                {
                    if (ModelState.ArcPart.FrameKind == FrameThickness && rt.Strokes.Contains(ModelState.ArcPart))
                    {
                        if (!IsShapeCodeSupported(rtCdrthay.Sash.ShapeType, rt.Shape))
                        {
                            DrawingWarnings.WarnShapeCodeNotCuttable();
                            return;
                        }
                        FrameEditor.SetOpenState(rtCdrthay, extendFirst);

                        // With no handles yet and extension on, the paths are rebuilt and every
                        // joint and stroke is first pointed at the new InnerOuterShape. The
                        // replacement stroke below copies cu.BaseGeometry, so it picks up this
                        // rebuilt shape.
                        if (rt.Handles.Count == 0 & extendFirst)
                        {

                            rt.BuildPaths();

                            foreach (DoorElement ml in rt.Joints)
                            {
                                ml.ShapeSource = rt.InnerOuterShape;
                            }
                            foreach (DoorLeaf dtc in rt.Strokes)
                            {
                                dtc.BaseGeometry = rt.InnerOuterShape;
                            }
                        }
                        foreach (DoorLeaf cu in rt.Strokes)
                        {
                            if (ModelState.ArcPart == cu)
                            {
                                // The overlap is the vertical distance from the stroke's end down
                                // to the frame's CornerD; for example, CornerD.Y 1000 and
                                // EndPoint.Y 960 give 40. It goes into the replacement together
                                // with extendFirst.
                                float overlapLength = rt.CornerD.Y - cu.EndPoint.Y;

                                var dcTaoaa = new DoorLeaf(cu.BaseGeometry, cu.StartPoint, cu.EndPoint, cu.HingePoint, cu.HingeEnd, cu.ProfileCode, cu.FinishCode, cu.LeafWidth, cu.LeafThickness, cu.Orientation, cu.FrameKind, cu.FrameWidth, cu.EdgeWidth, cu.VisibleDepth, cu.IsRebated, cu.RabbetDepth, cu.RabbetOffset, extendFirst, overlapLength);
                                dcTaoaa.UseAltBrush = true;

                                rt.Strokes.Remove(cu);
                                rt.Strokes.Add(dcTaoaa);

                                // Extending: the four outline corners from BuildOutline, the
                                // frame's shape and widths, and the new stroke go to
                                // SplitSegmentsAtPoint along with rt.Handles. The handles are then
                                // sorted left to right by OuterFirst.X.
                                if (extendFirst)
                                {
                                    var tinhtoang = BuildOutline(rt);
                                    var pGang_Tren3 = tinhtoang.Corner1;
                                    var pGangKhungTrai3 = tinhtoang.Corner2;
                                    var pGang_Phai3 = tinhtoang.Corner3;
                                    var pGang_duoi3 = tinhtoang.Corner4;

                                    SegmentSplitter.SplitSegmentsAtPoint(pGang_Tren3, pGangKhungTrai3, pGang_Phai3, pGang_duoi3
                                                                , rt.Shape, rt.Width3, rt.InnerWidth3, rt.Thickness2, rt.StyleKey3, dcTaoaa, rt.Handles);
                                    rt.Handles = rt.Handles.OrderBy(o => o.OuterFirst.X).ToList();
                                }
                                else if (rt.Handles.Count == 2)
                                {
                                    rt.Handles = new List<DoorPanel2>();
                                    rt.BuildFillPaths();
                                    // A new list is built and assigned afterwards, rather than
                                    // editing rt.Joints while it is being enumerated.
                                    List<DoorElement> updatedJoints = new List<DoorElement>();

                                    foreach (DoorElement clone_1x in rt.Joints)
                                    {
                                        // For a joint whose CornerD is IsYNear (Step5) the frame's
                                        // InnerPoint4, the corners stay as they are and only
                                        // Point3 and Point4 move. Each keeps its X and takes the Y
                                        // of CornerC and CornerD respectively. For example,
                                        // CornerC (200, 950) and Point3 (180, 930) give a new
                                        // Point3 of (180, 950). All other joints are kept
                                        // unchanged.
                                        if (IsYNear(clone_1x.CornerD, rt.InnerPoint4, Step5))
                                        {
                                            var pA = clone_1x.CornerC;
                                            var pB = clone_1x.CornerD;
                                            var pC = new PointF(clone_1x.Point3.X, pA.Y);
                                            var pD = new PointF(clone_1x.Point4.X, pB.Y);
                                            DoorElement z1 = new DoorElement(clone_1x.ShapeSource, clone_1x.CornerA, clone_1x.CornerB, pA, pB, clone_1x.Point1, clone_1x.Point2, pC, pD, clone_1x.TopThickness, clone_1x.RightThickness, clone_1x.BottomThickness, clone_1x.LeftThickness, clone_1x.InnerTopOffset, clone_1x.InnerRightOffset, clone_1x.InnerBottomOffset, clone_1x.InnerLeftOffset, clone_1x.Reveal, clone_1x.FrameKind, clone_1x.ProfileCode, clone_1x.ThicknessCode, clone_1x.NepWidth, clone_1x.FrameDepth, clone_1x.Material, clone_1x.DoorCode, clone_1x.CountResult, clone_1x.Height3, clone_1x.PartType, clone_1x.ElementState, clone_1x.IsVisible);
                                            updatedJoints.Add(z1);
                                        }
                                        else
                                        {
                                            updatedJoints.Add(clone_1x);
                                        }
                                    }
                                    rt.Joints = updatedJoints;
                                }
                                else
                                {
                                    SegmentSplitter.MergeCrossingSegments(ModelState.ArcPart, rt.Handles, rt.StyleKey3, rt.Width3, rt.InnerWidth3);
                                    rt.Handles = rt.Handles.OrderBy(o => o.OuterFirst.X).ToList();
                                    List<DoorElement> updatedJoints = new List<DoorElement>();
                                    foreach (DoorElement clone_1x in rt.Joints)
                                    {
                                        // A joint at the frame's bottom is reworked when CornerC
                                        // is near the stroke's end and its Y still differs from
                                        // Point3's; the next branch covers the same case with
                                        // CornerD and Point4. The single & evaluates all three
                                        // tests. Both branches rebuild the joint as in the
                                        // two-handle case: corners kept, with Point3 and Point4
                                        // moved to the Y of CornerC and CornerD.
                                        if (IsYNear(clone_1x.CornerD, rt.InnerPoint4, Step5) &
                                            IsNear(clone_1x.CornerC, ModelState.ArcPart.EndPoint, Step5) &
                                            !IsYNear(clone_1x.CornerC, clone_1x.Point3, Step5))
                                        {
                                            var pB = clone_1x.CornerC;
                                            var pA = clone_1x.CornerD;

                                            var pC = new PointF(clone_1x.Point3.X, pB.Y);
                                            var pD = new PointF(clone_1x.Point4.X, pA.Y);

                                            DoorElement z1 = new DoorElement(clone_1x.ShapeSource, clone_1x.CornerA, clone_1x.CornerB, pB, pA, clone_1x.Point1, clone_1x.Point2, pC, pD, clone_1x.TopThickness, clone_1x.RightThickness, clone_1x.BottomThickness, clone_1x.LeftThickness, clone_1x.InnerTopOffset, clone_1x.InnerRightOffset, clone_1x.InnerBottomOffset, clone_1x.InnerLeftOffset, clone_1x.Reveal, clone_1x.FrameKind, clone_1x.ProfileCode, clone_1x.ThicknessCode, clone_1x.NepWidth, clone_1x.FrameDepth, clone_1x.Material, clone_1x.DoorCode, clone_1x.CountResult, clone_1x.Height3, clone_1x.PartType, clone_1x.ElementState, clone_1x.IsVisible);
                                            updatedJoints.Add(z1);
                                        }
                                        else if (IsYNear(clone_1x.CornerD, rt.InnerPoint4, Step5) &
                                          IsNear(ModelState.ArcPart.EndPoint, clone_1x.CornerD,
                                          Step5) &
                                          !IsYNear(clone_1x.CornerD, clone_1x.Point4, Step5))
                                        {
                                            var pB = clone_1x.CornerC;
                                            var pA = clone_1x.CornerD;

                                            var pC = new PointF(clone_1x.Point3.X, pB.Y);
                                            var pD = new PointF(clone_1x.Point4.X, pA.Y);

                                            DoorElement z1 = new DoorElement(clone_1x.ShapeSource, clone_1x.CornerA, clone_1x.CornerB, pB, pA, clone_1x.Point1, clone_1x.Point2, pC, pD, clone_1x.TopThickness, clone_1x.RightThickness, clone_1x.BottomThickness, clone_1x.LeftThickness, clone_1x.InnerTopOffset, clone_1x.InnerRightOffset, clone_1x.InnerBottomOffset, clone_1x.InnerLeftOffset, clone_1x.Reveal, clone_1x.FrameKind, clone_1x.ProfileCode, clone_1x.ThicknessCode, clone_1x.NepWidth, clone_1x.FrameDepth, clone_1x.Material, clone_1x.DoorCode, clone_1x.CountResult, clone_1x.Height3, clone_1x.PartType, clone_1x.ElementState, clone_1x.IsVisible);
                                            updatedJoints.Add(z1);
                                        }
                                        else
                                        {
                                            updatedJoints.Add(clone_1x);
                                        }
                                    }
                                    rt.Joints = updatedJoints;
                                }
                                // The replacement becomes the selection, and CurrentType is set to
                                // Option19.
                                ModelState.ArcPart = dcTaoaa;
                                ModelState.CurrentType = PartCode.Option19;
                                return;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Splits the joint under the point, if its ElementState is 0, with a new opening.
        /// PanelLayoutBuilder builds the opening from the frame's Tag, Thickness2 and Gap and from
        /// the given profile, widths and fit. A null MainPart returns before anything is added to
        /// the frame. Otherwise the stroke is added, the joint is replaced by the builder's
        /// FirstEdge and SecondEdge, and the new stroke becomes the selection.
        /// </summary>
        public static void InsertOpening(PointF point, string profileCode
                                , float pwD, float pwdK, Fit pKieuthanh, DoorAssembly assembly)
        {
            foreach (DoorAssembly3 rtCdrthay in assembly.Leaves)
            {
                foreach (DoorPanel5 rt in rtCdrthay.Frames)
                {
                    foreach (DoorElement cl in rt.Joints)
                    {
                        if (cl.MainPath.IsVisible(point) & cl.ElementState == 0)
                        {
                            var layout = new PanelLayoutBuilder(cl, point, rt.Tag, rt.Thickness2,
                                                0, rt.Gap, pKieuthanh, profileCode, pwD, pwdK);

                            if (layout.MainPart == null)
                            {
                                return;
                            }

                            var dcTaoaa = layout.MainPart;
                            rt.Strokes.Add(dcTaoaa);

                            var firstPart = layout.FirstEdge;
                            var secondPart = layout.SecondEdge;

                            // Applies in a flipped frame whose joint ends, rounded to whole units,
                            // at InnerPoint4.Y less Thickness3. There Right2 drops the glazing of
                            // both halves, and Left2 drops only that of the second. For example,
                            // InnerPoint4.Y 820.4 and Thickness3 20 give 800.4, which rounds to
                            // 800 and matches a CornerD.Y of 799.7.
                            if (pKieuthanh == Right2 &
                                 rt.Flipped && (float)Math.Round(rt.InnerPoint4.Y - rt.Thickness3, 0) == (float)Math.Round(cl.CornerD.Y, 0))
                            {
                                firstPart.Glazing = null;
                                secondPart.Glazing = null;
                            }
                            if (pKieuthanh == Left2 &
                                 rt.Flipped && (float)Math.Round(rt.InnerPoint4.Y - rt.Thickness3, 0) == (float)Math.Round(cl.CornerD.Y, 0))
                            {
                                secondPart.Glazing = null;
                            }
                            // The clicked joint gives way to its two halves, and the return right
                            // after stops the loop over the changed Joints.
                            rt.Joints.Remove(cl);

                            rt.Joints.Add(firstPart);
                            rt.Joints.Add(secondPart);

                            ModelState.ArcPart = dcTaoaa;

                            return;
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Handles a point on a joint whose ElementState is MullionStyle.Option1 by passing the
        /// split on to the nested sash groups of that joint's Handle. Groups CornerA, CornerB,
        /// CornerC and CornerD are tried in that order, and a group counts only if its OuterPath
        /// holds the point. Within it, the first Hardware element whose MainPath holds the point
        /// gets DoorEditor2.InsertSplitSegment with the same profile, widths and fit. If a group's
        /// outline holds the point but none of its parts do, the search falls through to the next
        /// group. If nothing matches, nothing changes.
        /// </summary>
        public static void SelectOpeningAtPoint(PointF point, string profileCode, float pwD, float pwdK,
                     Fit pKieuthanh, DoorAssembly assembly)
        {
            foreach (DoorAssembly3 dd in assembly.Leaves)
            {
                foreach (DoorPanel5 rt in dd.Frames)
                {
                    foreach (DoorElement cl in rt.Joints)
                    {
                        if (cl.MainPath.IsVisible(point) && cl.ElementState == MullionStyle.Option1)
                        {

                            DoorDrawing Hetrotay = cl.Handle;

                            if (Hetrotay.CornerA != null &&
                                Hetrotay.CornerA.OuterPath.IsVisible(point))
                            {
                                DoorAssembly2 sashGroup = Hetrotay.CornerA;

                                foreach (DoorElement spsA in sashGroup.Hardware)
                                {
                                    if (spsA.MainPath.IsVisible(point))
                                    {
                                        DoorEditor2.InsertSplitSegment(point, profileCode,
                                          pwD, pwdK, pKieuthanh, spsA, sashGroup);
                                        return;
                                    }
                                }
                            }

                            if (Hetrotay.CornerB != null &&
                                Hetrotay.CornerB.OuterPath.IsVisible(point))
                            {
                                DoorAssembly2 sashGroup = Hetrotay.CornerB;

                                foreach (DoorElement spsA in sashGroup.Hardware)
                                {
                                    if (spsA.MainPath.IsVisible(point))
                                    {
                                        DoorEditor2.InsertSplitSegment(point, profileCode,
                                          pwD, pwdK, pKieuthanh, spsA, sashGroup);
                                        return;
                                    }
                                }
                            }

                            if (Hetrotay.CornerC != null
                                && Hetrotay.CornerC.OuterPath.IsVisible(point))
                            {
                                DoorAssembly2 sashGroup = Hetrotay.CornerC;

                                foreach (DoorElement spsA in sashGroup.Hardware)
                                {
                                    if (spsA.MainPath.IsVisible(point))
                                    {
                                        DoorEditor2.InsertSplitSegment(point, profileCode,
                                          pwD, pwdK, pKieuthanh, spsA, sashGroup);
                                        return;
                                    }
                                }
                            }
                            if (Hetrotay.CornerD != null &&
                                Hetrotay.CornerD.OuterPath.IsVisible(point))
                            {
                                DoorAssembly2 sashGroup = Hetrotay.CornerD;

                                foreach (DoorElement spsA in sashGroup.Hardware)
                                {
                                    if (spsA.MainPath.IsVisible(point))
                                    {

                                        DoorEditor2.InsertSplitSegment(point, profileCode,
                                          pwD, pwdK, pKieuthanh, spsA, sashGroup);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Deletes the selected stroke from whichever frame holds it. If IsOpeningSpanFree fails
        /// against that frame's strokes, a warning is shown and nothing changes.
        /// </summary>
        public static void RemoveOpening(DoorAssembly assembly)
        {
            foreach (DoorAssembly3 rtCdrthay in assembly.Leaves)
            {
                var daIndex = rtCdrthay.Sash;
                foreach (DoorPanel5 rt in rtCdrthay.Frames)
                {
                    foreach (DoorLeaf cu in rt.Strokes)
                    {
                        if (ModelState.ArcPart == cu)
                        {
                            if (!IsOpeningSpanFree(ModelState.ArcPart, rt.Strokes))
                            {
                                DrawingWarnings.WarnMullionDeleteBlocked();
                                return;
                            }

                            rt.Strokes.Remove(cu);

                            // ArcPart still refers to the removed stroke here. So TrimWallSections
                            // receives the stroke just taken out, along with the frame's
                            // InnerOuterShape and its joints.
                            WallEditor.TrimWallSections(rt.InnerOuterShape, ModelState.ArcPart, rt.Joints);

                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Works like RemoveOpening, but only when the selected stroke's FrameKind is eCanhcuaN. It
        /// searches the Sashes of the four corner groups, A to D, of each joint's Handle. It then
        /// checks IsOpeningSpanFree against that group's Sashes and trims the group's Hardware
        /// within the group's InnerOuterShape.
        /// </summary>
        public static void RemoveSelectedOpening(DoorAssembly assembly)
        {
            foreach (DoorAssembly3 rtCdrthay in assembly.Leaves)
            {
                var daIndex = rtCdrthay.Sash;
                foreach (DoorPanel5 rt in rtCdrthay.Frames)
                {
                    if (ModelState.ArcPart.FrameKind == eCanhcuaN)
                    {
                        foreach (DoorElement cl in rt.Joints)
                        {
                            // Joints without a Handle hold no sash groups and are skipped.
                            if (cl.Handle != null)
                            {
                                DoorDrawing He_tro_tay = cl.Handle;
                                if (He_tro_tay.CornerA != null)
                                {
                                    DoorAssembly2 groupA = He_tro_tay.CornerA;
                                    foreach (DoorLeaf leafA in groupA.Sashes)
                                    {
                                        if (leafA == ModelState.ArcPart)
                                        {
                                            // The span check runs on the group's Sashes before the
                                            // removal, so a blocked delete leaves the group as it
                                            // was.
                                            if (!IsOpeningSpanFree(ModelState.ArcPart, groupA.Sashes))
                                            {
                                                DrawingWarnings.WarnMullionDeleteBlocked();
                                                return;
                                            }

                                            groupA.Sashes.Remove(leafA);

                                            WallEditor.TrimWallSections(groupA.InnerOuterShape, ModelState.ArcPart, groupA.Hardware);

                                            return;
                                        }
                                    }
                                }
                                if (He_tro_tay.CornerB != null)
                                {
                                    DoorAssembly2 groupB = He_tro_tay.CornerB;

                                    foreach (DoorLeaf leafB in groupB.Sashes)
                                    {
                                        if (leafB == ModelState.ArcPart)
                                        {
                                            if (!IsOpeningSpanFree(ModelState.ArcPart, groupB.Sashes))
                                            {
                                                DrawingWarnings.WarnMullionDeleteBlocked();
                                                return;
                                            }

                                            groupB.Sashes.Remove(leafB);

                                            WallEditor.TrimWallSections(groupB.InnerOuterShape, ModelState.ArcPart, groupB.Hardware);

                                            return;
                                        }
                                    }
                                }
                                if (He_tro_tay.CornerC != null)
                                {
                                    DoorAssembly2 groupC = He_tro_tay.CornerC;

                                    foreach (DoorLeaf cu in groupC.Sashes)
                                    {
                                        if (cu == ModelState.ArcPart)
                                        {
                                            if (!IsOpeningSpanFree(ModelState.ArcPart, groupC.Sashes))
                                            {
                                                DrawingWarnings.WarnMullionDeleteBlocked();
                                                return;
                                            }

                                            groupC.Sashes.Remove(cu);

                                            WallEditor.TrimWallSections(groupC.InnerOuterShape, ModelState.ArcPart, groupC.Hardware);

                                            return;
                                        }
                                    }
                                }
                                if (He_tro_tay.CornerD != null)
                                {
                                    DoorAssembly2 groupD = He_tro_tay.CornerD;
                                    foreach (DoorLeaf ck in groupD.Sashes)
                                    {
                                        if (ck == ModelState.ArcPart)
                                        {
                                            if (!IsOpeningSpanFree(ModelState.ArcPart, groupD.Sashes))
                                            {
                                                DrawingWarnings.WarnMullionDeleteBlocked();
                                                return;
                                            }

                                            groupD.Sashes.Remove(ck);

                                            WallEditor.TrimWallSections(groupD.InnerOuterShape, ModelState.ArcPart, groupD.Hardware);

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
