/*
 * Edits the door assembly in response to user commands. The commands split the active leaf into a
 * shape variant, divide the assembly into equal leaves, move the active leaf's top or bottom edge,
 * shift the divider beside it, move its extra vertices, list its vertex coordinates, and attach
 * trim, Lock and Handle profile parts. Most commands find their target by comparing each entry of
 * assembly.Leaves with the shared ModelState.ActiveFrame. They build a replacement leaf or part,
 * store it at the same index, and point ActiveFrame at the result. SplitPanel, ResizeSelectedPanel
 * and SetPointCoordinate end with FrameConnectionEditor.RebuildSegments, while the profile setters
 * only swap a part on the existing leaf. Internal Y grows downward, and GetPointLabels and
 * SetPointCoordinate convert to and from a Y measured up from the glass height.
 */
using BravaTia.Api;
using BravaTia.AthongsoPgrid;
using BravaTia.ThanhphanHecua;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BravaTia.Sulythietke
{
    /// <summary>
    /// Holds only static methods and no fields of its own. Everything they read or change lives in
    /// the passed assembly, in ModelState (ActiveFrame, CurrentType, FramePartA, OriginPoint) or in
    /// the main form's current assembly.
    /// </summary>
    public class DoorFrameEditor
    {
        /// <summary>
        /// Replaces the active leaf with one whose sash is rebuilt as the given shape variant. Its
        /// frames, panels, Lock and Handle are carried over by cloning them onto the new sash. The
        /// new leaf keeps its position in assembly.Leaves and becomes ActiveFrame. If no leaf
        /// equals ModelState.ActiveFrame, the loop ends and nothing changes.
        /// </summary>
        public static void SplitPanel(int variant, DoorAssembly assembly)
        {
            // foreach gives no index, so this counter tracks the position of current for the
            // write-back into assembly.Leaves.
            int num = 0;
            foreach (DoorAssembly3 current in assembly.Leaves)
            {
                // Leaves are matched by reference against the shared selection, so ActiveFrame
                // must be one of the objects in this list, not a copy of one.
                if (ModelState.ActiveFrame == current)
                {
                    // The new sash is marked selected so the replacement leaf shows as the
                    // selection, in step with the ActiveFrame reassignment below.
                    SashPanel sash = getObji.ShapeFactory.BuildShapeVariant(current.Sash, variant);
                    sash.IsSelected = true;
                    // Frames and panels are cloned against the new sash rather than reused, so
                    // they take their geometry from the variant shape. Mullions start as an empty
                    // list.
                    List<DoorPanel5> list = getObji.ElementTransformer.CloneElements(sash, current.Frames);
                    List<SlidingLeaf> list2 = getObji.SegmentProcessor.CloneSegments(sash, current.Panels);
                    DoorAssembly3 sua = new DoorAssembly3(sash, list2, list, new List<Mullion>());
                    // Lock and Handle are optional. Each is cloned onto the new sash only when the
                    // old leaf has one, otherwise it is not set on the new leaf.
                    if (current.Lock != null)
                    {
                        sua.Lock = getObji.ItemCloner.CloneHandle(sash, current.Lock);
                    }
                    if (current.Handle != null)
                    {
                        sua.Handle = getObji.ItemCloner.CloneHinge(sash, current.Handle);
                    }
                    // Writing through the indexer changes the list being enumerated, so the method
                    // returns right after this block instead of letting the foreach resume.
                    assembly.Leaves[num] = sua;
                    ModelState.ActiveFrame = sua;
                    // Runs after the new leaf is stored, so the rebuild works from the new sash
                    // geometry.
                    FrameConnectionEditor.RebuildSegments(assembly);
                    return;
                }
                num++;
            }
        }
        /// <summary>
        /// Rebuilds the assembly as countText equal leaves side by side across the main form's
        /// glass width, with a divider between each pair. Dividers use the profile found for the
        /// first frame. All existing leaves and panels are discarded. Each new leaf gets one frame
        /// copied from the original first frame and one joint derived from that frame's first
        /// joint. Any option value other than the one compared below leaves the assembly unchanged.
        /// </summary>
        public static void SetPanelCount(string option, string countText, DoorAssembly assembly)
        {
            // Read before the option check, so even a call that changes nothing needs
            // Leaves[0].Frames[0] to exist. Its Offset is used as the divider width in every
            // formula below.
            Fitting pHezhanh = PanelSplitter.GetPanelProfile(assembly.Leaves[0].Frames[0].Index);
            // Only this exact option string triggers the rebuild. Comparison is ordinal and
            // case-sensitive.
            if (option == "ChonSlOcua_")
            {
                // int.Parse throws on text that is not an integer, and no range check follows
                // here.
                int pSlot = int.Parse(countText);
                float wgc = A_formchinh.MainFormHost.CurrentAssembly.GlassWidth;
                float hgc = A_formchinh.MainFormHost.CurrentAssembly.GlassHeight;
                // Glass width of each leaf: the total width minus the pSlot-1 dividers, shared
                // evenly. Example: width 2000, Offset 50 and 3 leaves give (2000 - 2*50)/3 =
                // 633.33.
                float num = (wgc + (float)(1 - pSlot) * pHezhanh.Offset) / (float)pSlot;
                List<DoorAssembly3> list = new List<DoorAssembly3>();
                for (int i = 1; i <= pSlot; i++)
                {
                    float value = 0f;
                    float value2 = 0f;
                    // value and value2 put the outer edges on divider centrelines. The first leaf
                    // starts at 0, later leaves start half a divider before their pane, and value2
                    // makes the last leaf end exactly at the glass width.
                    if (i != 1)
                    {
                        value = 1f;
                    }
                    if (i == pSlot)
                    {
                        value2 = -0.5f;
                    }
                    // Outer edges traced with the numbers above: leaf 1 spans 0 to 658.33, leaf 2
                    // spans 658.33 to 1341.67, and leaf 3 spans 1341.67 to 2000, so neighbours
                    // meet on the divider centrelines.
                    PointF pPA = new PointF((float)(i - 1) * num + value * (float)((double)i - 1.5) * pHezhanh.Offset, 0f);
                    PointF pPB = new PointF((float)i * num + ((float)i - 0.5f + value2) * pHezhanh.Offset, 0f);
                    PointF pPC = new PointF(pPB.X, hgc);
                    PointF pPD = new PointF(pPA.X, hgc);
                    // Inner pane edges skip every full divider before them. Leaf 1 runs 0 to
                    // 633.33, leaf 2 runs 683.33 to 1316.67 and leaf 3 runs 1366.67 to 2000: each
                    // is num wide with a 50 gap.
                    PointF pP1 = new PointF((float)(i - 1) * num + (float)(i - 1) * pHezhanh.Offset, 0f);
                    PointF pP = new PointF((float)i * num + (float)(i - 1) * pHezhanh.Offset, 0f);
                    PointF pPC2 = new PointF(pP.X, hgc);
                    PointF pPD2 = new PointF(pP1.X, hgc);
                    // The remaining vertices and both arc centres are set to
                    // ModelState.OriginPoint and the radii to 0, giving a sash of shape type 1
                    // with only corner points.
                    PointF pF = ModelState.OriginPoint;
                    SashPanel sash = new SashPanel(pPA, pPB, pPC, pPD, pP1, pP, pPC2, pPD2, pF, pF, pF, pF, pF, pF, pF, pF, 1, 0f, pF, 0f, pF);
                    // assembly.Leaves is not replaced until after the loop, so every new leaf
                    // copies the same original first frame. Only its corner geometry comes from
                    // the new sash.
                    DoorPanel5 template = assembly.Leaves[0].Frames[0];
                    DoorPanel5 panel = new DoorPanel5(sash, sash.TopLeft, sash.TopRight, sash.BottomLeft, sash.BottomRight, sash.Vertex1, sash.Vertex2, sash.Vertex3, sash.Vertex4, template.Width1, template.InnerWidth1, template.Width2, template.InnerWidth2, template.Width3, template.InnerWidth3, template.Width4, template.InnerWidth4, template.Width5, template.InnerWidth5, template.Width6, template.InnerWidth6, template.Width7, template.InnerWidth7, template.Width8, template.InnerWidth8, template.StyleKey1, template.StyleKey2, template.StyleKey3, template.StyleKey4, template.StyleKey5, template.StyleKey6, template.StyleKey7, template.StyleKey8, template.Placement, template.Flipped, template.Thickness3, template.Index, template.StateCode, template.Tag, template.Shape, template.Offset, template.Gap, template.Segments, template.Thickness2, template.Inset);
                    // Requires the template frame to have at least one joint. The new joint uses
                    // the panel's inner points for both its outer and inner corners and takes
                    // widths and codes from the template joint, but fixes DoorType.FrameThickness
                    // and MullionStyle.Option0.
                    DoorElement joint = template.Joints[0];
                    DoorElement item = new DoorElement(panel.InnerOuterShape, panel.InnerPoint1, panel.InnerPoint2, panel.InnerPoint3, panel.InnerPoint4, panel.InnerPoint1, panel.InnerPoint2, panel.InnerPoint3, panel.InnerPoint4, joint.TopThickness, joint.RightThickness, joint.BottomThickness, joint.LeftThickness, joint.InnerTopOffset, joint.InnerRightOffset, joint.InnerBottomOffset, joint.InnerLeftOffset, joint.Reveal, DoorType.FrameThickness, joint.ProfileCode, joint.ThicknessCode, joint.NepWidth, joint.FrameDepth, joint.Material, joint.DoorCode, joint.CountResult, joint.Height3, joint.PartType, MullionStyle.Option0, joint.IsVisible);
                    List<DoorElement> list2 = new List<DoorElement>();
                    list2.Add(item);
                    panel.Joints = list2;
                    // Strokes start empty and the leaf below gets no panels or mullions of its
                    // own. The dividers are held at assembly level instead.
                    panel.Strokes = new List<ThanhphanHecua.DoorLeaf>();
                    List<DoorPanel5> list3 = new List<DoorPanel5>();
                    list3.Add(panel);
                    // Each leaf holds exactly one frame, built from the template above.
                    DoorAssembly3 item2 = new DoorAssembly3(sash, new List<SlidingLeaf>(), list3, new List<Mullion>());
                    list.Add(item2);
                }
                List<SlidingLeaf> list4 = new List<SlidingLeaf>();
                DoorOutline chokhungduoi = assembly.CreateOutline();
                // pSlot leaves need pSlot-1 dividers, so j stops one short, and a single leaf gets
                // none.
                for (int j = 1; j < pSlot; j++)
                {
                    // Divider X is the shared outer edge computed above. With the example numbers,
                    // j=1 gives 633.33 + 0.5*50 = 658.33 and j=2 gives 1341.67.
                    PointF pPA2 = new PointF((float)j * num + ((float)j - 0.5f) * pHezhanh.Offset, 0f);
                    PointF pPB2 = new PointF(pPA2.X, hgc);
                    PointF pPC3 = pPA2;
                    PointF pPD3 = pPB2;
                    // Each divider is a vertical line from y 0 to the glass height on the
                    // assembly's outline. It carries the profile's Name and Offset with
                    // Fit.Option2.
                    SlidingLeaf item3 = new SlidingLeaf(chokhungduoi, pPA2, pPB2, pPC3, pPD3, pHezhanh.Name, pHezhanh.Offset, Fit.Option2);
                    list4.Add(item3);
                }
                // Both collections are swapped only after all leaves and dividers are built, so
                // the loops above read the untouched original assembly.
                assembly.Leaves = list;
                assembly.Panels = list4;
            }
        }
        /// <summary>
        /// Moves the top or bottom edge of the active leaf to point.Y, depending on
        /// ModelState.CurrentType, and rebuilds its panels and frames scaled to the new height. The
        /// target must stay inside the assembly's vertical span and leave the opening at least 300
        /// tall. Otherwise a warning is shown and nothing changes.
        /// </summary>
        public static void ResizeSelectedPanel(PartCode direction, PointF point, DoorAssembly assembly)
        {
            // Y grows downward here: TopLeft.Y is the assembly's upper limit and BottomLeft.Y its
            // lower limit. A point outside either limit is rejected before any leaf is examined.
            if (point.Y < assembly.Geometry.TopLeft.Y)
            {
                DrawingWarnings.WarnHeightAdjustOutOfRange();
                return;
            }
            if (point.Y > assembly.Geometry.BottomLeft.Y)
            {
                DrawingWarnings.WarnHeightAdjustOutOfRange();
                return;
            }
            int num = 0;
            foreach (DoorAssembly3 current in assembly.Leaves)
            {
                // The old sash is kept in hand because its height and corners are needed after the
                // resized sash is built.
                SashPanel sash = current.Sash;
                if (ModelState.ActiveFrame == current)
                {
                    // Option4 drags the top edge while the bottom edge stays fixed.
                    if (ModelState.CurrentType == PartCode.Option4)
                    {
                        // The gap from point.Y down to Vertex4.Y must be at least 300. Example:
                        // Vertex4.Y 1800 and point.Y 1600 give 200, so the warning is shown.
                        if (ModelState.ActiveFrame.Sash.Vertex4.Y - point.Y < 300f)
                        {
                            DrawingWarnings.WarnOpeningTooSmall();
                            return;
                        }
                        PointF pPa = new PointF(sash.TopLeft.X, point.Y);
                        PointF pPb = new PointF(sash.TopRight.X, pPa.Y);
                        PointF p2 = sash.BottomLeft;
                        PointF p3 = sash.BottomRight;
                        // Each OpeningItem pairs an old corner with its new position. The two top
                        // corners move to point.Y and the bottom ones map to themselves, so
                        // BuildElement reshapes only the top.
                        OpeningItem sltarray = new OpeningItem
                        {
                            Start = sash.TopLeft,
                            End = pPa,
                            Spec = SubstrateKind.Option1
                        };
                        OpeningItem sltarray2 = new OpeningItem
                        {
                            Start = sash.TopRight,
                            End = pPb,
                            Spec = SubstrateKind.Option1
                        };
                        OpeningItem sltarray3 = new OpeningItem
                        {
                            Start = sash.BottomLeft,
                            End = p2,
                            Spec = SubstrateKind.Option1
                        };
                        OpeningItem sltarray4 = new OpeningItem
                        {
                            Start = sash.BottomRight,
                            End = p3,
                            Spec = SubstrateKind.Option1
                        };
                        List<OpeningItem> openings = new List<OpeningItem>
                        {
                            sltarray,
                            sltarray2,
                            sltarray3,
                            sltarray4
                        };
                        // BuildElement returns a new sash, and the old one stays available to
                        // compute the scale and shift passed to the children.
                        SashPanel resized = getObji.ShapeFactory.BuildElement(current.Sash, Mode.Option2, openings);
                        // Height ratio used to scale the children. Example: old Height2 1000 and
                        // new 800 give 0.8.
                        float num2 = resized.Height2 / sash.Height2;
                        // The bottom-right corner is on the fixed side when the top moves, so it
                        // is the anchor. num3 is how far the bottom edge moved.
                        PointF pSL = resized.BottomRight;
                        float num3 = resized.BottomRight.Y - sash.BottomRight.Y;
                        // Panels and frames are projected with the same mode, ratio, anchor and
                        // shift, so they stay consistent with each other and with the new sash.
                        List<SlidingLeaf> list = getObji.SegmentProcessor.ProjectSegments(resized, current.Panels, Mode.Option2, num2, pSL, num3);
                        List<DoorPanel5> list2 = getObji.ElementTransformer.SubdivideElements(resized, current.Frames, Mode.Option2, num2, pSL, num3);
                        DoorAssembly3 item = new DoorAssembly3(resized, list, list2, new List<Mullion>());
                        // Same write-back as SplitPanel: old slot, new selection and connection
                        // rebuild, then return before the foreach can resume on the modified list.
                        assembly.Leaves[num] = item;
                        ModelState.ActiveFrame = item;
                        FrameConnectionEditor.RebuildSegments(assembly);
                        return;
                    }
                    // Option5 drags the bottom edge while the top corners map to themselves.
                    if (ModelState.CurrentType == PartCode.Option5)
                    {
                        // point.Y must lie at least 300 below Vertex1.Y. Example: Vertex1.Y 200
                        // and point.Y 450 give 250, which is refused.
                        if (point.Y - ModelState.ActiveFrame.Sash.Vertex1.Y < 300f)
                        {
                            DrawingWarnings.WarnOpeningTooSmall();
                            return;
                        }
                        PointF p1 = sash.TopLeft;
                        PointF p2 = sash.TopRight;
                        PointF pPa2 = new PointF(sash.BottomLeft.X, point.Y);
                        PointF pPb2 = new PointF(sash.BottomRight.X, point.Y);
                        OpeningItem sltarray5 = new OpeningItem
                        {
                            Start = sash.TopLeft,
                            End = p1,
                            Spec = SubstrateKind.Option1
                        };
                        OpeningItem sltarray6 = new OpeningItem
                        {
                            Start = sash.TopRight,
                            End = p2,
                            Spec = SubstrateKind.Option1
                        };
                        OpeningItem sltarray7 = new OpeningItem
                        {
                            Start = sash.BottomLeft,
                            End = pPa2,
                            Spec = SubstrateKind.Option1
                        };
                        OpeningItem sltarray8 = new OpeningItem
                        {
                            Start = sash.BottomRight,
                            End = pPb2,
                            Spec = SubstrateKind.Option1
                        };
                        List<OpeningItem> openings2 = new List<OpeningItem>
                        {
                            sltarray5,
                            sltarray6,
                            sltarray7,
                            sltarray8
                        };
                        // Built from the same old sash as in the Option4 branch, with the two
                        // bottom corners moved to point.Y.
                        SashPanel resized = getObji.ShapeFactory.BuildElement(sash, Mode.Option2, openings2);
                        float num4 = resized.Height2 / sash.Height2;
                        // When the bottom moves, the top-left corner is the fixed anchor and num5
                        // is the top edge's shift.
                        PointF pSL2 = resized.TopLeft;
                        float num5 = resized.TopLeft.Y - sash.TopLeft.Y;
                        List<SlidingLeaf> list3 = getObji.SegmentProcessor.ProjectSegments(resized, current.Panels, Mode.Option2, num4, pSL2, num5);
                        List<DoorPanel5> list4 = getObji.ElementTransformer.SubdivideElements(resized, current.Frames, Mode.Option2, num4, pSL2, num5);
                        DoorAssembly3 item2 = new DoorAssembly3(resized, list3, list4, new List<Mullion>());
                        assembly.Leaves[num] = item2;
                        ModelState.ActiveFrame = item2;
                        FrameConnectionEditor.RebuildSegments(assembly);
                        return;
                    }
                }
                // Also reached by the active leaf when CurrentType is neither Option4 nor Option5.
                // After that no later leaf matches by reference, so the method ends without
                // change.
                num++;
            }
        }
        /// <summary>
        /// Changes the active leaf's width to newWidth by moving the divider on one side of it and
        /// letting FrameConnectionEditor.MoveConnection reshape the neighbours. The divider at the
        /// leaf's left edge is used when the leaf sits on the assembly's right edge, otherwise the
        /// one at its right edge. The chosen divider is stored in ModelState.FramePartA, and the
        /// selection moves to the leaf touching its new position.
        /// </summary>
        public static void ShiftSelectedHandle(float newWidth, DoorAssembly assembly)
        {
            // Signed change in width. Example: current width 800 and newWidth 900 give +100, and a
            // smaller newWidth gives a negative value that narrows the leaf.
            float num = newWidth - ModelState.ActiveFrame.Sash.Width;
            // OriginPoint marks that no divider was found. pP keeps it unless a matching divider
            // sets a new anchor below.
            PointF pP = ModelState.OriginPoint;
            bool flag = false;
            // flag is true when the leaf's right edge lies on the assembly's right edge within
            // Step1, so only its left divider can move.
            if (GeometryHelper.IsXNear(ModelState.ActiveFrame.Sash.TopRight, assembly.Geometry.TopRight, StepValues.Step1))
            {
                flag = true;
            }
            foreach (SlidingLeaf current in assembly.Panels)
            {
                if (flag)
                {
                    // Right-edge leaf: take the divider whose start X lies on the leaf's left edge
                    // and move it left by num, so a positive change widens the leaf. Example:
                    // anchor X 1341.67 and num 100 give 1241.67.
                    if (!GeometryHelper.IsXNear(current.StartPoint, ModelState.ActiveFrame.Sash.TopLeft, StepValues.Step1))
                    {
                        continue;
                    }
                    ModelState.FramePartA = current;
                    pP = new PointF(current.AnchorPoint.X - num, current.AnchorPoint.Y);
                    break;
                }
                else
                {
                    // Otherwise take the divider whose start lies on the leaf's right edge and
                    // move it right by num, again widening for a positive change.
                    if (!GeometryHelper.IsXNear(ModelState.ActiveFrame.Sash.TopRight, current.StartPoint, StepValues.Step1))
                    {
                        continue;
                    }
                    ModelState.FramePartA = current;
                    pP = new PointF(current.AnchorPoint.X + num, current.AnchorPoint.Y);
                    break;
                }
            }
            // With a divider found, its anchor is moved and the neighbouring leaves follow.
            // Without one the width cannot change, so a warning ends the method before the
            // reselect loop.
            if (pP != ModelState.OriginPoint)
            {
                FrameConnectionEditor.MoveConnection(pP, assembly);
            }
            else
            {
                DrawingWarnings.WarnOcuaNoJoinResize();
                return;
            }
            // The new selection is located by position rather than by the old reference, using the
            // looser Step5 tolerance against the moved divider's start point.
            foreach (DoorAssembly3 current2 in assembly.Leaves)
            {
                if (flag)
                {
                    // Right-edge case: the leaf whose top-left corner sits on the divider is the
                    // one to its right of the divider, the leaf just resized.
                    if (!GeometryHelper.IsNear(ModelState.FramePartA.StartPoint, current2.Sash.TopLeft, StepValues.Step5))
                    {
                        continue;
                    }
                    current2.Sash.IsSelected = true;
                    ModelState.ActiveFrame = current2;
                    break;
                }
                else
                {
                    // Other case: the leaf whose top-right corner sits on the divider, the one to
                    // its left.
                    if (GeometryHelper.IsNear(current2.Sash.TopRight, ModelState.FramePartA.StartPoint, StepValues.Step5))
                    {
                        current2.Sash.IsSelected = true;
                        ModelState.ActiveFrame = current2;
                        break;
                    }
                    continue;
                }
            }
            // Clears the highlight on the divider but leaves it stored in FramePartA for later
            // use.
            ModelState.FramePartA.IsHighlighted = false;
        }
        /// <summary>
        /// Moves one of the extra vertices P5 to P12 of the active leaf's sash along one axis and
        /// applies the links some shape types keep between vertices. It rebuilds the sash and
        /// replaces the leaf with a shell built on it, keeping Lock and Handle. Corners P1 to P4
        /// cannot be changed here. A pointName or axis not handled below still rebuilds the leaf
        /// with its vertices unchanged.
        /// </summary>
        public static void SetPointCoordinate(string pointName, string axis, float coordinate, DoorAssembly assembly)
        {
            if (axis == "Y")
            {
                // Incoming Y is measured up from the glass height, as GetPointLabels reports it,
                // and is turned into the internal downward Y. Example: glass height 2000 and an
                // entered 500 give 1500.
                coordinate = A_formchinh.MainFormHost.CurrentAssembly.GlassHeight - coordinate;
            }
            int num = 0;
            foreach (DoorAssembly3 current in assembly.Leaves)
            {
                SashPanel sash = current.Sash;
                // shapeType decides which extra vertices move together in the branches below and
                // how the rebuilt sash is finished.
                int shapeType = sash.ShapeType;
                if (ModelState.ActiveFrame == current)
                {
                    // p to p8 start as Vertex5 to Vertex12 in that order, so any vertex not edited
                    // passes through unchanged.
                    PointF p = sash.Vertex5;
                    PointF p2 = sash.Vertex6;
                    PointF p3 = sash.Vertex7;
                    PointF p4 = sash.Vertex8;
                    PointF p5 = sash.Vertex9;
                    PointF p6 = sash.Vertex10;
                    PointF p7 = sash.Vertex11;
                    PointF p8 = sash.Vertex12;
                    // For shape type 3, P5 and P7 share a Y. For types 63 and 91, P5 and P8 share
                    // a Y, so setting one sets the other.
                    if (pointName == "P5")
                    {
                        if (axis == "X")
                        {
                            p = new PointF(coordinate, sash.Vertex5.Y);
                        }
                        if (axis == "Y")
                        {
                            p = new PointF(sash.Vertex5.X, coordinate);
                            if (shapeType == 3)
                            {
                                p3 = new PointF(sash.Vertex7.X, coordinate);
                            }
                            if (shapeType == 63 || shapeType == 91)
                            {
                                p4 = new PointF(sash.Vertex8.X, coordinate);
                            }
                        }
                    }
                    // For shape type 3, P6 and P7 share an X, so moving P6 sideways moves P7 with
                    // it.
                    if (pointName == "P6")
                    {
                        if (axis == "X")
                        {
                            p2 = new PointF(coordinate, sash.Vertex6.Y);
                            if (shapeType == 3)
                            {
                                p3 = new PointF(coordinate, sash.Vertex7.Y);
                            }
                        }
                        if (axis == "Y")
                        {
                            p2 = new PointF(sash.Vertex6.X, coordinate);
                        }
                    }
                    // P7 mirrors the links above. With shape type 3 its X moves P6 and its Y moves
                    // P5, and with shape type 2 its X moves P9.
                    if (pointName == "P7")
                    {
                        if (axis == "X")
                        {
                            p3 = new PointF(coordinate, sash.Vertex7.Y);
                            if (shapeType == 3)
                            {
                                p2 = new PointF(coordinate, sash.Vertex6.Y);
                            }
                            if (shapeType == 2)
                            {
                                p5 = new PointF(coordinate, sash.Vertex9.Y);
                            }
                        }
                        if (axis == "Y")
                        {
                            p3 = new PointF(sash.Vertex7.X, coordinate);
                            if (shapeType == 3)
                            {
                                p = new PointF(sash.Vertex5.X, coordinate);
                            }
                        }
                    }
                    // With shape type 2, P8's Y also moves P9. With 63 or 91 it moves P5, the
                    // reverse of the P5 rule.
                    if (pointName == "P8")
                    {
                        if (axis == "X")
                        {
                            p4 = new PointF(coordinate, sash.Vertex8.Y);
                        }
                        if (axis == "Y")
                        {
                            p4 = new PointF(sash.Vertex8.X, coordinate);
                            if (shapeType == 2)
                            {
                                p5 = new PointF(sash.Vertex9.X, coordinate);
                            }
                            if (shapeType == 63 || shapeType == 91)
                            {
                                p = new PointF(sash.Vertex5.X, coordinate);
                            }
                        }
                    }
                    // Shape type 2 links P9 both ways: its X to P7 and its Y to P8.
                    if (pointName == "P9")
                    {
                        if (axis == "X")
                        {
                            p5 = new PointF(coordinate, sash.Vertex9.Y);
                            if (shapeType == 2)
                            {
                                p3 = new PointF(coordinate, sash.Vertex7.Y);
                            }
                        }
                        if (axis == "Y")
                        {
                            p5 = new PointF(sash.Vertex9.X, coordinate);
                            if (shapeType == 2)
                            {
                                p4 = new PointF(sash.Vertex8.X, coordinate);
                            }
                        }
                    }
                    // P10 to P12 move alone, with no linked vertex for any shape type.
                    if (pointName == "P10")
                    {
                        if (axis == "X")
                        {
                            p6 = new PointF(coordinate, sash.Vertex10.Y);
                        }
                        if (axis == "Y")
                        {
                            p6 = new PointF(sash.Vertex10.X, coordinate);
                        }
                    }
                    if (pointName == "P11")
                    {
                        if (axis == "X")
                        {
                            p7 = new PointF(coordinate, sash.Vertex11.Y);
                        }
                        if (axis == "Y")
                        {
                            p7 = new PointF(sash.Vertex11.X, coordinate);
                        }
                    }
                    if (pointName == "P12")
                    {
                        if (axis == "X")
                        {
                            p8 = new PointF(coordinate, sash.Vertex12.Y);
                        }
                        if (axis == "Y")
                        {
                            p8 = new PointF(sash.Vertex12.X, coordinate);
                        }
                    }
                    // The rebuilt sash keeps the corners, Vertex1 to Vertex4, the shape type and
                    // both radius and centre pairs. Only the extra vertices change at this step.
                    SashPanel updated = new SashPanel(sash.TopLeft, sash.TopRight, sash.BottomLeft, sash.BottomRight, sash.Vertex1, sash.Vertex2, sash.Vertex3, sash.Vertex4, p, p2, p3, p4, p5, p6, p7, p8, shapeType, sash.Radius, sash.Center, sash.Radius2, sash.Center2);
                    // Shape type 63 recomputes the arc as the circle through the top midpoint, P5
                    // and P8, then resets the second radius and centre to 0 and OriginPoint.
                    if (shapeType == 63)
                    {
                        DuongHinhhoc.CircumCircle circle = new DuongHinhhoc.CircumCircle(sash.TopMidPoint, p, p4);
                        float r = circle.Radius;
                        PointF center = new PointF(circle.CenterX, circle.CenterY);
                        updated = new SashPanel(sash.TopLeft, sash.TopRight, sash.BottomLeft, sash.BottomRight, sash.Vertex1, sash.Vertex2, sash.Vertex3, sash.Vertex4, p, p2, p3, p4, p5, p6, p7, p8, shapeType, r, center, 0f, ModelState.OriginPoint);
                    }
                    // Shape type 91 uses the drop P5.Y - P6.Y as one corner size for both top
                    // corners and re-derives P5 to P8 from Vertex1 and Vertex2. Example: Vertex1
                    // (0,0), Vertex2 (1000,0), P5.Y 150 and P6.Y 0 give P5 (0,150), P6 (150,0), P7
                    // (850,0) and P8 (1000,150). The size and the inner points (150,150) and
                    // (850,150) fill the radius and centre slots.
                    if (shapeType == 91)
                    {
                        float num2 = p.Y - p2.Y;
                        float hinhGhep_H3_ = num2;
                        PointF p9 = sash.Vertex1;
                        PointF p10 = sash.Vertex2;
                        PointF pHter = new PointF(p9.X + num2, p9.Y + num2);
                        PointF p11 = new PointF(p10.X - num2, p10.Y + num2);
                        p = new PointF(p9.X, pHter.Y);
                        p2 = new PointF(pHter.X, p9.Y);
                        p3 = new PointF(p11.X, p10.Y);
                        p4 = new PointF(p10.X, p11.Y);
                        updated = new SashPanel(sash.TopLeft, sash.TopRight, sash.BottomLeft, sash.BottomRight, sash.Vertex1, sash.Vertex2, sash.Vertex3, sash.Vertex4, p, p2, p3, p4, p5, p6, p7, p8, shapeType, num2, pHter, hinhGhep_H3_, p11);
                    }
                    // Marked selected before the shell is built, so the new leaf shows as the
                    // selection.
                    updated.IsSelected = true;
                    // CreateElementShell builds the replacement leaf from the updated sash and the
                    // old leaf. Lock and Handle are then cloned onto the updated sash when the old
                    // leaf has them.
                    DoorAssembly3 leaf = getObji.ElementTransformer3.CreateElementShell(updated, current);
                    if (current.Lock != null)
                    {
                        leaf.Lock = getObji.ItemCloner.CloneHandle(updated, current.Lock);
                    }
                    if (current.Handle != null)
                    {
                        leaf.Handle = getObji.ItemCloner.CloneHinge(updated, current.Handle);
                    }
                    // Same write-back as SplitPanel: old slot, new selection and connection
                    // rebuild, then return before the foreach can resume on the modified list.
                    assembly.Leaves[num] = leaf;
                    ModelState.ActiveFrame = leaf;
                    FrameConnectionEditor.RebuildSegments(assembly);
                    return;
                }
                num++;
            }
        }
        /// <summary>
        /// Builds the labelled vertex coordinates of the active leaf, with Y measured up from pHgc
        /// and both axes rounded to one decimal. The shape type decides which of P1 to P12 appear
        /// and in what order. For some shape types it also decides whether an entry comes from
        /// GridPointFactory as an X, Y or plain editable point rather than a plain CoordinatePoint.
        /// Needs ModelState.ActiveFrame to be set.
        /// </summary>
        public static List<CoordinatePoint> GetPointLabels(float pHgc)
        {
            List<CoordinatePoint> list = new List<CoordinatePoint>();
            SashPanel sash = ModelState.ActiveFrame.Sash;
            // All twelve points are prepared up front, and each shape type uses only some of them.
            // Example: pHgc 2000 and Vertex1 (0, 2000) give P1 (0, 0), and a Y of 1499.96 would
            // show as 500.0.
            CoordinatePoint point1 = new CoordinatePoint
            {
                Label = "P1",
                X = (float)Math.Round((double)sash.Vertex1.X, 1),
                Y = (float)Math.Round((double)(pHgc - sash.Vertex1.Y), 1)
            };
            CoordinatePoint point2 = new CoordinatePoint
            {
                Label = "P2",
                X = (float)Math.Round((double)sash.Vertex2.X, 1),
                Y = (float)Math.Round((double)(pHgc - sash.Vertex2.Y), 1)
            };
            CoordinatePoint point3 = new CoordinatePoint
            {
                Label = "P3",
                X = (float)Math.Round((double)sash.Vertex3.X, 1),
                Y = (float)Math.Round((double)(pHgc - sash.Vertex3.Y), 1)
            };
            CoordinatePoint point4 = new CoordinatePoint
            {
                Label = "P4",
                X = (float)Math.Round((double)sash.Vertex4.X, 1),
                Y = (float)Math.Round((double)(pHgc - sash.Vertex4.Y), 1)
            };
            CoordinatePoint point5 = new CoordinatePoint
            {
                Label = "P5",
                X = (float)Math.Round((double)sash.Vertex5.X, 1),
                Y = (float)Math.Round((double)(pHgc - sash.Vertex5.Y), 1)
            };
            CoordinatePoint point6 = new CoordinatePoint
            {
                Label = "P6",
                X = (float)Math.Round((double)sash.Vertex6.X, 1),
                Y = (float)Math.Round((double)(pHgc - sash.Vertex6.Y), 1)
            };
            CoordinatePoint point7 = new CoordinatePoint
            {
                Label = "P7",
                X = (float)Math.Round((double)sash.Vertex7.X, 1),
                Y = (float)Math.Round((double)(pHgc - sash.Vertex7.Y), 1)
            };
            CoordinatePoint point8 = new CoordinatePoint
            {
                Label = "P8",
                X = (float)Math.Round((double)sash.Vertex8.X, 1),
                Y = (float)Math.Round((double)(pHgc - sash.Vertex8.Y), 1)
            };
            CoordinatePoint point9 = new CoordinatePoint
            {
                Label = "P9",
                X = (float)Math.Round((double)sash.Vertex9.X, 1),
                Y = (float)Math.Round((double)(pHgc - sash.Vertex9.Y), 1)
            };
            CoordinatePoint point10 = new CoordinatePoint
            {
                Label = "P10",
                X = (float)Math.Round((double)sash.Vertex10.X, 1),
                Y = (float)Math.Round((double)(pHgc - sash.Vertex10.Y), 1)
            };
            CoordinatePoint point11 = new CoordinatePoint
            {
                Label = "P11",
                X = (float)Math.Round((double)sash.Vertex11.X, 1),
                Y = (float)Math.Round((double)(pHgc - sash.Vertex11.Y), 1)
            };
            CoordinatePoint point12 = new CoordinatePoint
            {
                Label = "P12",
                X = (float)Math.Round((double)sash.Vertex12.X, 1),
                Y = (float)Math.Round((double)(pHgc - sash.Vertex12.Y), 1)
            };
            // Each case picks a fixed set and order. A factory point receives the raw vertex and
            // pHgc rather than the rounded values computed above.
            int shapeType = ModelState.ActiveFrame.Sash.ShapeType;
            switch (shapeType)
            {
                // Shape type 1 shows only the four corners. It is the type SetPanelCount gives its
                // new leaves.
                case 1:
                    list = new List<CoordinatePoint>
                    {
                        point1,
                        point2,
                        point3,
                        point4
                    };
                    break;
                // For shape type 2, P7, P8 and P9 come from the factory as X, Y and plain editable
                // points, the three vertices SetPointCoordinate links for this type. P2 is not
                // listed.
                case 2:
                    {
                        XEditablePoint p7Point = getObji.GridPointFactory.CreateP7Point(sash.Vertex7, pHgc);
                        YEditablePoint p8Marker = getObji.GridPointFactory.CreateP8Marker(sash.Vertex8, pHgc);
                        EditablePoint p9Label = getObji.GridPointFactory.CreateP9Label(sash.Vertex9, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point1,
                            point3,
                            point4,
                            p7Point,
                            p8Marker,
                            p9Label
                        };
                        break;
                    }
                // For shape type 3, P5, P6 and P7 come from the factory, the vertices
                // SetPointCoordinate links for this type. P1 is not listed.
                case 3:
                    {
                        YEditablePoint p5Marker = getObji.GridPointFactory.CreateP5Marker(sash.Vertex5, pHgc);
                        XEditablePoint p6Point = getObji.GridPointFactory.CreateP6Point(sash.Vertex6, pHgc);
                        EditablePoint p7Label = getObji.GridPointFactory.CreateP7Label(sash.Vertex7, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point2,
                            point3,
                            point4,
                            p5Marker,
                            p6Point,
                            p7Label
                        };
                        break;
                    }
                case 4:
                    {
                        YEditablePoint p5Marker = getObji.GridPointFactory.CreateP5Marker(sash.Vertex5, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point3,
                            point4,
                            p5Marker,
                            point6
                        };
                        break;
                    }
                case 5:
                    {
                        YEditablePoint p8Marker = getObji.GridPointFactory.CreateP8Marker(sash.Vertex8, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point3,
                            point4,
                            point7,
                            p8Marker
                        };
                        break;
                    }
                case 6:
                    {
                        YEditablePoint p5Marker = getObji.GridPointFactory.CreateP5Marker(sash.Vertex5, pHgc);
                        XEditablePoint p6Point = getObji.GridPointFactory.CreateP6Point(sash.Vertex6, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point2,
                            point3,
                            point4,
                            p5Marker,
                            p6Point
                        };
                        break;
                    }
                case 7:
                    {
                        XEditablePoint p7Point = getObji.GridPointFactory.CreateP7Point(sash.Vertex7, pHgc);
                        YEditablePoint p8Marker = getObji.GridPointFactory.CreateP8Marker(sash.Vertex8, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point1,
                            point3,
                            point4,
                            p7Point,
                            p8Marker
                        };
                        break;
                    }
                // Cases that use only plain CoordinatePoint entries, such as 8, 9, 14, 15, 61 and
                // 81, create no factory points.
                case 8:
                    list = new List<CoordinatePoint>
                    {
                        point3,
                        point5,
                        point6
                    };
                    break;
                case 9:
                    list = new List<CoordinatePoint>
                    {
                        point4,
                        point7,
                        point8
                    };
                    break;
                case 10:
                    {
                        YEditablePoint p12Marker = getObji.GridPointFactory.CreateP12Marker(sash.Vertex12, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point1,
                            point2,
                            point11,
                            p12Marker
                        };
                        break;
                    }
                case 11:
                    {
                        YEditablePoint p9Marker = getObji.GridPointFactory.CreateP9Marker(sash.Vertex9, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point1,
                            point2,
                            p9Marker,
                            point10
                        };
                        break;
                    }
                case 12:
                    {
                        XEditablePoint p11Point = getObji.GridPointFactory.CreateP11Point(sash.Vertex11, pHgc);
                        YEditablePoint p12Marker = getObji.GridPointFactory.CreateP12Marker(sash.Vertex12, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point1,
                            point2,
                            point3,
                            p11Point,
                            p12Marker
                        };
                        break;
                    }
                case 13:
                    {
                        YEditablePoint p9Marker = getObji.GridPointFactory.CreateP9Marker(sash.Vertex9, pHgc);
                        XEditablePoint p10Point = getObji.GridPointFactory.CreateP10Point(sash.Vertex10, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point1,
                            point2,
                            point4,
                            p9Marker,
                            p10Point
                        };
                        break;
                    }
                case 14:
                    list = new List<CoordinatePoint>
                    {
                        point2,
                        point11,
                        point12
                    };
                    break;
                case 15:
                    list = new List<CoordinatePoint>
                    {
                        point1,
                        point9,
                        point10
                    };
                    break;
                case 16:
                    {
                        XEditablePoint p6Point = getObji.GridPointFactory.CreateP6Point(sash.Vertex6, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point2,
                            point3,
                            point5,
                            p6Point
                        };
                        break;
                    }
                case 17:
                    {
                        XEditablePoint p7Point = getObji.GridPointFactory.CreateP7Point(sash.Vertex7, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point1,
                            point4,
                            p7Point,
                            point8
                        };
                        break;
                    }
                case 18:
                    {
                        XEditablePoint p6Point = getObji.GridPointFactory.CreateP6Point(sash.Vertex6, pHgc);
                        XEditablePoint p7Point = getObji.GridPointFactory.CreateP7Point(sash.Vertex7, pHgc);
                        YEditablePoint p5Marker = getObji.GridPointFactory.CreateP5Marker(sash.Vertex5, pHgc);
                        YEditablePoint p8Marker = getObji.GridPointFactory.CreateP8Marker(sash.Vertex8, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point3,
                            point4,
                            p5Marker,
                            p6Point,
                            p7Point,
                            p8Marker
                        };
                        break;
                    }
                case 19:
                    {
                        XEditablePoint p6Point = getObji.GridPointFactory.CreateP6Point(sash.Vertex6, pHgc);
                        XEditablePoint p7Point = getObji.GridPointFactory.CreateP7Point(sash.Vertex7, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point5,
                            p6Point,
                            p7Point,
                            point8
                        };
                        break;
                    }
                case 20:
                    {
                        XEditablePoint p6Point = getObji.GridPointFactory.CreateP6Point(sash.Vertex6, pHgc);
                        XEditablePoint p11Point = getObji.GridPointFactory.CreateP11Point(sash.Vertex11, pHgc);
                        YEditablePoint p5Marker = getObji.GridPointFactory.CreateP5Marker(sash.Vertex5, pHgc);
                        YEditablePoint p12Marker = getObji.GridPointFactory.CreateP12Marker(sash.Vertex12, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point2,
                            point3,
                            p5Marker,
                            p6Point,
                            p11Point,
                            p12Marker
                        };
                        break;
                    }
                case 21:
                    {
                        XEditablePoint p7Point = getObji.GridPointFactory.CreateP7Point(sash.Vertex7, pHgc);
                        XEditablePoint p10Point = getObji.GridPointFactory.CreateP10Point(sash.Vertex10, pHgc);
                        YEditablePoint p8Marker = getObji.GridPointFactory.CreateP8Marker(sash.Vertex8, pHgc);
                        YEditablePoint p9Marker = getObji.GridPointFactory.CreateP9Marker(sash.Vertex9, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point1,
                            point4,
                            p7Point,
                            p8Marker,
                            p9Marker,
                            p10Point
                        };
                        break;
                    }
                case 22:
                    {
                        XEditablePoint p11Point = getObji.GridPointFactory.CreateP11Point(sash.Vertex11, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point2,
                            point3,
                            p11Point,
                            point12
                        };
                        break;
                    }
                case 23:
                    {
                        XEditablePoint p10Point = getObji.GridPointFactory.CreateP10Point(sash.Vertex10, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point1,
                            point4,
                            point9,
                            p10Point
                        };
                        break;
                    }
                case 24:
                    {
                        YEditablePoint p9Marker = getObji.GridPointFactory.CreateP9Marker(sash.Vertex9, pHgc);
                        XEditablePoint p10Point = getObji.GridPointFactory.CreateP10Point(sash.Vertex10, pHgc);
                        XEditablePoint p11Point = getObji.GridPointFactory.CreateP11Point(sash.Vertex11, pHgc);
                        YEditablePoint p12Marker = getObji.GridPointFactory.CreateP12Marker(sash.Vertex12, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point1,
                            point2,
                            p9Marker,
                            p10Point,
                            p11Point,
                            p12Marker
                        };
                        break;
                    }
                case 25:
                    {
                        XEditablePoint p10Point = getObji.GridPointFactory.CreateP10Point(sash.Vertex10, pHgc);
                        XEditablePoint p11Point = getObji.GridPointFactory.CreateP11Point(sash.Vertex11, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point9,
                            p10Point,
                            p11Point,
                            point12
                        };
                        break;
                    }
                case 26:
                    {
                        XEditablePoint p6Point = getObji.GridPointFactory.CreateP6Point(sash.Vertex6, pHgc);
                        XEditablePoint p7Point = getObji.GridPointFactory.CreateP7Point(sash.Vertex7, pHgc);
                        YEditablePoint p8Marker = getObji.GridPointFactory.CreateP8Marker(sash.Vertex8, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point3,
                            point4,
                            p6Point,
                            p7Point,
                            p8Marker
                        };
                        break;
                    }
                case 27:
                    {
                        YEditablePoint p5Marker = getObji.GridPointFactory.CreateP5Marker(sash.Vertex5, pHgc);
                        XEditablePoint p6Point = getObji.GridPointFactory.CreateP6Point(sash.Vertex6, pHgc);
                        XEditablePoint p7Point = getObji.GridPointFactory.CreateP7Point(sash.Vertex7, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point4,
                            p5Marker,
                            p6Point,
                            p7Point,
                            point8
                        };
                        break;
                    }
                case 28:
                    {
                        YEditablePoint p5Marker = getObji.GridPointFactory.CreateP5Marker(sash.Vertex5, pHgc);
                        YEditablePoint p12Marker = getObji.GridPointFactory.CreateP12Marker(sash.Vertex12, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            p5Marker,
                            point6,
                            point11,
                            p12Marker
                        };
                        break;
                    }
                case 29:
                    {
                        YEditablePoint p8Marker = getObji.GridPointFactory.CreateP8Marker(sash.Vertex8, pHgc);
                        YEditablePoint p9Marker = getObji.GridPointFactory.CreateP9Marker(sash.Vertex9, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point7,
                            p8Marker,
                            p9Marker,
                            point10
                        };
                        break;
                    }
                case 30:
                    {
                        YEditablePoint p5Marker = getObji.GridPointFactory.CreateP5Marker(sash.Vertex5, pHgc);
                        XEditablePoint p6Point = getObji.GridPointFactory.CreateP6Point(sash.Vertex6, pHgc);
                        YEditablePoint p12Marker = getObji.GridPointFactory.CreateP12Marker(sash.Vertex12, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point2,
                            p5Marker,
                            p6Point,
                            point11,
                            p12Marker
                        };
                        break;
                    }
                case 31:
                    {
                        XEditablePoint p7Point = getObji.GridPointFactory.CreateP7Point(sash.Vertex7, pHgc);
                        YEditablePoint p8Marker = getObji.GridPointFactory.CreateP8Marker(sash.Vertex8, pHgc);
                        YEditablePoint p9Marker = getObji.GridPointFactory.CreateP9Marker(sash.Vertex9, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point1,
                            p7Point,
                            p8Marker,
                            p9Marker,
                            point10
                        };
                        break;
                    }
                case 32:
                    {
                        YEditablePoint p5Marker = getObji.GridPointFactory.CreateP5Marker(sash.Vertex5, pHgc);
                        XEditablePoint p11Point = getObji.GridPointFactory.CreateP11Point(sash.Vertex11, pHgc);
                        YEditablePoint p12Marker = getObji.GridPointFactory.CreateP12Marker(sash.Vertex12, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point3,
                            p5Marker,
                            point6,
                            p11Point,
                            p12Marker
                        };
                        break;
                    }
                case 33:
                    {
                        YEditablePoint p8Marker = getObji.GridPointFactory.CreateP8Marker(sash.Vertex8, pHgc);
                        YEditablePoint p9Marker = getObji.GridPointFactory.CreateP9Marker(sash.Vertex9, pHgc);
                        XEditablePoint p10Point = getObji.GridPointFactory.CreateP10Point(sash.Vertex10, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point4,
                            point7,
                            p8Marker,
                            p9Marker,
                            p10Point
                        };
                        break;
                    }
                case 34:
                    {
                        XEditablePoint p10Point = getObji.GridPointFactory.CreateP10Point(sash.Vertex10, pHgc);
                        XEditablePoint p11Point = getObji.GridPointFactory.CreateP11Point(sash.Vertex11, pHgc);
                        YEditablePoint p12Marker = getObji.GridPointFactory.CreateP12Marker(sash.Vertex12, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point1,
                            point9,
                            p10Point,
                            p11Point,
                            p12Marker
                        };
                        break;
                    }
                case 35:
                    {
                        YEditablePoint p9Marker = getObji.GridPointFactory.CreateP9Marker(sash.Vertex9, pHgc);
                        XEditablePoint p10Point = getObji.GridPointFactory.CreateP10Point(sash.Vertex10, pHgc);
                        XEditablePoint p11Point = getObji.GridPointFactory.CreateP11Point(sash.Vertex11, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point2,
                            p9Marker,
                            p10Point,
                            p11Point,
                            point12
                        };
                        break;
                    }
                case 61:
                    list = new List<CoordinatePoint>
                    {
                        point5,
                        point8
                    };
                    break;
                // 63 and 64 share one list with P5 and P8 as Y points. For 63, SetPointCoordinate
                // keeps their Y values equal and refits the arc through them.
                case 63:
                case 64:
                    {
                        YEditablePoint p5Marker = getObji.GridPointFactory.CreateP5Marker(sash.Vertex5, pHgc);
                        YEditablePoint p8Marker = getObji.GridPointFactory.CreateP8Marker(sash.Vertex8, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point3,
                            point4,
                            p5Marker,
                            p8Marker
                        };
                        break;
                    }
                case 81:
                    list = new List<CoordinatePoint>
                    {
                        point5,
                        point6,
                        point7,
                        point8
                    };
                    break;
                // Shape type 91 adds P6 and P7 as plain entries beside the Y points P5 and P8.
                // SetPointCoordinate re-derives all four from P5 and P6 for this type.
                case 91:
                    {
                        YEditablePoint p5Marker = getObji.GridPointFactory.CreateP5Marker(sash.Vertex5, pHgc);
                        YEditablePoint p8Marker = getObji.GridPointFactory.CreateP8Marker(sash.Vertex8, pHgc);
                        list = new List<CoordinatePoint>
                        {
                            point3,
                            point4,
                            p5Marker,
                            point6,
                            point7,
                            p8Marker
                        };
                        break;
                    }
            }
            // Shape types with no case, such as 0 or 36, return the empty list created at the
            // start.
            return list;
        }
        /// <summary>
        /// Turns the outer trim of the active leaf on or off. Off clears current.Hinges. On looks
        /// up a trim profile code for the leaf's first frame in DataTables.Table24, reads its
        /// thickness and stores a new DoorPanel4 around the sash in Hinges. With no matching row an
        /// error dialog is shown and the leaf is left unchanged.
        /// </summary>
        public static void SetOuterTrim(bool enabled, DoorAssembly assembly)
        {
            foreach (DoorAssembly3 current in assembly.Leaves)
            {
                // Matched by reference, and only the active leaf is changed.
                if (current == ModelState.ActiveFrame)
                {
                    if (!enabled)
                    {
                        // Removing the trim needs no lookup. The selection is reassigned to the
                        // same leaf, so it stays where it was.
                        current.Hinges = null;
                        ModelState.ActiveFrame = current;
                        return;
                    }
                    else
                    {
                        // The lookup key is StyleKey1 of the first frame, so the leaf must have at
                        // least one frame.
                        string text = current.Frames[0].StyleKey1;
                        DataTable dsP_Nepong_m_Z = DataTables.Table24;
                        // Builds a DataTable.Select expression on the maProfile column. Single
                        // quotes are doubled, so a code such as AB'1 becomes 'AB''1' and cannot
                        // break the expression. A null key searches for an empty code.
                        string filter = "maProfile='" + (text ?? string.Empty).Replace("'", "''") + "'";
                        // An empty result shows the error dialog and returns without touching
                        // Hinges.
                        if (dsP_Nepong_m_Z.Select(filter).Length == 0)
                        {
                            MessageDialogs.errorMsgg($"Không có mã nẹp ốp ngoài nào phù hợp với khung bao hiện tại !");
                            return;
                        }
                        else
                        {
                            // The first matching row is used when several match. Its second column
                            // holds the trim profile code.
                            DataRow dataRow = dsP_Nepong_m_Z.Select(filter)[0];
                            // A DBNull code leaves the leaf unchanged with no message, and the
                            // loop moves on.
                            if (!(dataRow[1] == DBNull.Value))
                            {
                                string pMaTD_ = (string)dataRow[1];
                                // Only Thickness is read from the looked-up dimensions.
                                ThongsoTable.ProfileDimensions dimensions = ThongsoTable.ProfileLookup.GetProfileDimensions(pMaTD_);
                                SashPanel sash = current.Sash;
                                bool pListHinhGhep = HasExtraFittings(current);
                                Sided eVitri_ = Sided.eMotmat;
                                // Built on the current sash with the fittings flag, Sided.eMotmat
                                // and CutPattern.eVuong1, so a later sash change needs the trim
                                // set again.
                                DoorPanel4 trim = new DoorPanel4(sash, pMaTD_, dimensions.Thickness, pListHinhGhep, eVitri_, CutPattern.eVuong1);
                                // Replaces any earlier trim. Nothing is rebuilt, and other leaves
                                // are untouched.
                                current.Hinges = trim;
                                ModelState.ActiveFrame = current;
                                return;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Stores in the active leaf's Lock a PlainFrame of the given profile. It is built on the
        /// sash with the profile's looked-up thickness, the fittings flag, Sided.eMotmat and
        /// CutPattern.eCheo. Any previous Lock is replaced, and no connections are rebuilt.
        /// </summary>
        public static void SetDiagonalProfile(string profileCode, DoorAssembly assembly)
        {
            foreach (DoorAssembly3 current in assembly.Leaves)
            {
                if (current == ModelState.ActiveFrame)
                {
                    SashPanel sash = current.Sash;
                    bool pListHinhGhep = HasExtraFittings(current);
                    Sided eVitri_ = Sided.eMotmat;
                    // Only Thickness is taken from the profile lookup for this part.
                    float thickness = ThongsoTable.ProfileLookup.GetProfileDimensions(profileCode).Thickness;
                    PlainFrame frame = new PlainFrame(sash, profileCode, thickness, pListHinhGhep, eVitri_, CutPattern.eCheo);
                    // Replaces the Lock that SplitPanel and SetPointCoordinate clone onto a
                    // rebuilt sash.
                    current.Lock = frame;
                    ModelState.ActiveFrame = current;
                    return;
                }
            }
        }
        /// <summary>
        /// Follows the same pattern as SetDiagonalProfile, but stores a DoorPanel3 in
        /// current.Handle and also passes the profile's Depth. The sash is cast to DoorOutline for
        /// that constructor.
        /// </summary>
        public static void SetSashProfile(string profileCode, DoorAssembly assembly)
        {
            foreach (DoorAssembly3 current in assembly.Leaves)
            {
                if (current == ModelState.ActiveFrame)
                {
                    SashPanel sash = current.Sash;
                    bool pListHinhGhep = HasExtraFittings(current);
                    Sided eVitri_ = Sided.eMotmat;
                    ThongsoTable.ProfileDimensions dimensions = ThongsoTable.ProfileLookup.GetProfileDimensions(profileCode);
                    float thickness = dimensions.Thickness;
                    float depth = dimensions.Depth;
                    DoorPanel3 sashProfile = new DoorPanel3((DoorOutline)sash, depth, profileCode, thickness, pListHinhGhep, eVitri_);
                    // Replaces the Handle that SplitPanel and SetPointCoordinate clone onto a
                    // rebuilt sash.
                    current.Handle = sashProfile;
                    ModelState.ActiveFrame = current;
                    return;
                }
            }
        }
        /// <summary>
        /// Reports whether any frame of the leaf is flipped or carries at least one handle, and a
        /// leaf with no frames gives false. The three profile setters pass this result as a flag to
        /// the part they build.
        /// </summary>
        public static bool HasExtraFittings(DoorAssembly3 leaf)
        {
            foreach (DoorPanel5 current in leaf.Frames)
            {
                // Stops at the first frame that qualifies, so later frames are not examined.
                if (current.Flipped || current.Handles.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
