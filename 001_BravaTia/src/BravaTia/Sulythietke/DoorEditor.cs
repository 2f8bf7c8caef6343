/*
 * Edits the selected piece of a door model: its glass settings and profile, its size by moving a
 * neighbouring bar, splitting, merging, offsets and bar patterns. Selection lives in the shared
 * ModelState: PanelPart is the selected element, PostPart its frame, PanelList a multi-selection
 * and ArcPart the bar being moved. Each method walks door.Leaves, then each leaf's Frames, then
 * each frame's Joints to find PanelPart by reference. It then either hands the element to a helper
 * (DoorGeometry, FrameFactory, PaneOffsetter, DoorEditor2, SectionEditor) or builds replacement
 * DoorElement objects from its corner and inner points. Callers must set ModelState.PanelPart, and
 * PostPart for split, merge and drag, before calling.
 */
using System.Drawing.Drawing2D;
using BravaTia.DuongHinhhoc;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.SulyToado;
using BravaTia.ThanhphanHecua;
using BravaTia.ThongsoTable;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BravaTia.Sulythietke.getObji;

namespace BravaTia.Sulythietke
{
    /// <summary>
    /// Holds no fields; every call reads and writes ModelState and the DoorAssembly passed in, so
    /// results depend on the current selection.
    /// </summary>
    public class DoorEditor
    {
        /// <summary>
        /// Looks up the glass spec for glassIndex and applies it, with the owning frame's StyleKey1
        /// and Tag, to the selected element only.
        /// </summary>
        public static void ApplyPieceSettings(int glassIndex, DoorAssembly door)
        {
            // Thickness and FrameCode are read once before the walk, so the lookup runs even when
            // no element is selected.
            GlassSpec m = ProfileLookup.GetGlassSpec(glassIndex);
            float a = m.Thickness;
            int b = m.FrameCode;
            foreach (DoorAssembly3 mb1 in door.Leaves)
            {
                foreach (DoorPanel5 mb2 in mb1.Frames)
                {
                    foreach (DoorElement md in mb2.Joints)
                    {

                        if (ModelState.PanelPart == md)
                        {
                            DoorGeometry.ApplyElementParameters(glassIndex, a, b, mb2.StyleKey1, mb2.Tag, md);
                            // Returning on the first reference match means at most one element is
                            // changed.
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns four reference points (left, right, top, bottom) for the selected element, or
        /// null when no element in the door is the current PanelPart.
        /// </summary>
        public static EdgeDimensions FindPieceShape(DoorAssembly door)
        {
            EdgeDimensions mm = null;
            foreach (DoorAssembly3 mb1 in door.Leaves)
            {
                foreach (DoorPanel5 mb2 in mb1.Frames)
                {
                    foreach (DoorElement md in mb2.Joints)
                    {
                        if (ModelState.PanelPart == md)
                        {
                            // Each side's offset is the frame's outer width minus its inner width
                            // on that side; e.g. Width1 60 and InnerWidth1 45 give wt1 = 15,
                            // placing the top point 15 below Point1.Y.
                            float wt1 = mb2.Width1 - mb2.InnerWidth1;
                            float wt2 = mb2.Width2 - mb2.InnerWidth2;
                            float wt3 = mb2.Width3 - mb2.InnerWidth3;
                            float wt4 = mb2.Width4 - mb2.InnerWidth4;
                            // In Option15 frames, any side of the element that is not on the
                            // frame's inner edge gets -3, which pushes that reference point 3
                            // units outward past the element's inner edge rather than inward.
                            if (mb2.State == Joint.Option15)
                            {
                                if (!GeometryHelper.IsXNear(md.Point2, mb2.InnerPoint2, StepValues.Step1))
                                {
                                    wt2 = -3f;
                                }
                                if (!GeometryHelper.IsXNear(md.Point1, mb2.InnerPoint1, StepValues.Step1))
                                {
                                    wt4 = -3f;
                                }
                                if (!GeometryHelper.IsYNear(md.Point1, mb2.InnerPoint1, StepValues.Step5))
                                {
                                    wt1 = -3f;
                                }
                                if (!GeometryHelper.IsYNear(md.Point4, mb2.InnerPoint4, StepValues.Step5))
                                {
                                    wt3 = -3f;
                                }
                            }
                            // Left and right points sit three quarters of the way down the
                            // element; e.g. Height 800 puts them 600 below Point1.Y and Point2.Y.
                            // Top and bottom points sit at the horizontal middle.
                            PointF mb = new PointF(md.Point1.X + wt4, md.Point1.Y + 0.75f * md.Height);
                            PointF r4 = new PointF(md.Point2.X - wt2, md.Point2.Y + 0.75f * md.Height);
                            PointF r5 = new PointF(md.Point1.X + md.Width / 2, md.Point1.Y + wt1);
                            PointF r6 = new PointF(md.Point4.X + md.Width / 2, md.Point4.Y - wt3);
                            // With handles or a flipped frame, an element inside the opening takes
                            // its bottom point from the frame's Point4.Y instead of its own bottom
                            // offset.
                            if (mb2.Handles.Count > 0 || mb2.Flipped)
                            {
                                if (DoorGeometry.IsWithinOpening(md, mb2))
                                {
                                    r6 = new PointF(md.Point4.X + md.Width / 2, mb2.Point4.Y);
                                }
                            }
                            mm = new EdgeDimensions(mb, r4, r5, r6);
                            return mm;
                        }
                    }
                }
            }
            // Reached only when the selection was not found, so mm is still null here.
            return mm;
        }

        /// <summary>
        /// Resizes the selected element's content width by moving the vertical bar on one of its
        /// sides. The target point for that bar is computed here and handed to
        /// DoorEditor2.SelectAt.
        /// </summary>
        public static void DragHorizontal(float width, PartCode partCode, DoorAssembly door)
        {
            // w1 is the signed change; e.g. content width 500 and requested 550 give w1 = 50, and
            // a smaller request gives a negative value.
            float w1 = width - ModelState.PanelPart.ContentWidth;
            PointF p0 = ModelState.OriginPoint;
            bool b1 = false;
            // b1 is true when the element's right corner lines up with the frame's inner right
            // edge; only the bar on its left can then move, otherwise the bar on its right is
            // used.
            if (GeometryHelper.IsXNear(ModelState.PanelPart.CornerB, ModelState.PostPart.InnerPoint2, StepValues.Step1)) b1 = true;
            foreach (DoorAssembly3 mb1 in door.Leaves)
            {
                foreach (DoorPanel5 mb2 in mb1.Frames)
                {
                    if (mb2.Strokes.Count > 0)
                    {
                        foreach (DoorLeaf mr in mb2.Strokes)
                        {
                            // Only XAxis strokes are tested; a match must start at the chosen
                            // edge's X and span the element's centre Y, so bars beside other
                            // pieces are ignored.
                            if (mr.Orientation == Fit.XAxis)
                            {
                                if (b1)
                                {
                                    if (GeometryHelper.IsXNear(mr.StartPoint, ModelState.PanelPart.CornerA, StepValues.Step1
                                        ) & mr.StartPoint.Y <= ModelState.PanelPart.Center.Y & ModelState.PanelPart.Center.Y <= mr.EndPoint.Y)
                                    {
                                        ModelState.ArcPart = mr;
                                        // Moving the left bar left by w1 widens the piece; e.g.
                                        // centroid X 1200 with w1 = 50 targets X 1150.
                                        p0 = new PointF(mr.ComputeCentroid().X - w1, mr.ComputeCentroid().Y);
                                        goto Tkt;
                                    }
                                }
                                else if (GeometryHelper.IsXNear(ModelState.PanelPart.CornerB, mr.StartPoint, StepValues.Step1) & mr.StartPoint.Y <= ModelState.PanelPart.Center.Y & ModelState.PanelPart.Center.Y <= mr.EndPoint.Y)
                                {
                                    // The right bar is moved right from its PivotPoint1.X by w1,
                                    // keeping the centroid's Y.
                                    ModelState.ArcPart = mr;
                                    p0 = new PointF(mr.PivotPoint1.X + w1, mr.ComputeCentroid().Y);
                                    goto Tkt;
                                }
                            }
                        }
                    }
                }
            }
        // p0 still equal to OriginPoint means no bar matched; the user is warned and nothing more
        // is changed.
        Tkt:
            if (p0 != ModelState.OriginPoint)
            {
                DoorEditor2.SelectAt(p0, door);
            }
            else
            {
                DrawingWarnings.WarnGlassNotResizable();
                return;
            }
            // After the move the selection is found again by the two corners on the side that did
            // not move. Those are the right corners when b1 is set and the left corners otherwise,
            // compared within Step5.
            foreach (DoorAssembly3 mb1 in door.Leaves)
            {
                foreach (DoorPanel5 mb2 in mb1.Frames)
                {
                    foreach (DoorElement md in mb2.Joints)
                    {
                        if (b1)
                        {
                            if (GeometryHelper.IsNear(md.CornerB, ModelState.PanelPart.CornerB, StepValues.Step5) & GeometryHelper.IsNear(md.CornerC, ModelState.PanelPart.CornerC, StepValues.Step5))
                            {
                                // The rebuilt piece becomes the selection and is highlighted so
                                // the UI follows the resized element.
                                ModelState.PanelPart = md;
                                md.IsHighlighted = true;
                                goto OutMyLoopsssssssss;
                            }
                        }
                        else
                        if (GeometryHelper.IsNear(md.CornerA, ModelState.PanelPart.CornerA, StepValues.Step5) & GeometryHelper.IsNear(md.CornerD, ModelState.PanelPart.CornerD, StepValues.Step5))
                        {
                            ModelState.PanelPart = md;
                            md.IsHighlighted = true;
                            goto OutMyLoopsssssssss;
                        }
                    }
                }
            }
        // Reached whether or not the element was found again; ArcPart was set in the first search,
        // so its alternate brush is cleared here.
        OutMyLoopsssssssss:
            ModelState.ArcPart.UseAltBrush = false;
        }
        /// <summary>
        /// Vertical counterpart of DragHorizontal: changes content height by moving the horizontal
        /// bar above or below the selected element.
        /// </summary>
        public static void DragVertical(float height, PartCode partCode, DoorAssembly door)
        {
            // h1 is the signed height change; e.g. 700 requested over a content height of 650
            // gives h1 = 50.
            float h1 = height - ModelState.PanelPart.ContentHeight;
            PointF p0 = ModelState.OriginPoint;
            bool b1 = false;
            // b1 is true when the element's bottom sits on the frame's inner bottom edge, so the
            // bar above it is the one moved.
            if (GeometryHelper.IsYNear(ModelState.PanelPart.CornerD, ModelState.PostPart.InnerPoint4, StepValues.Step5)) b1 = true;
            foreach (DoorAssembly3 mb1 in door.Leaves)
            {
                foreach (DoorPanel5 mb2 in mb1.Frames)
                {
                    if (mb2.Strokes.Count > 0)
                    {
                        foreach (DoorLeaf mr in mb2.Strokes)
                        {
                            if (mr.Orientation == Fit.YAxis)
                            {
                                if (b1)
                                {
                                    // The top bar must start at the element's top Y and cover its
                                    // centre X.
                                    if (GeometryHelper.IsYNear(ModelState.PanelPart.CornerA, mr.StartPoint, StepValues.Step5) & mr.StartPoint.X <= ModelState.PanelPart.Center.X & ModelState.PanelPart.Center.X <= mr.EndPoint.X)
                                    {
                                        ModelState.ArcPart = mr;
                                        // Raising the top bar by h1 grows the piece upward; e.g.
                                        // StartPoint.Y 300 with h1 = 50 targets Y 250.
                                        p0 = new PointF(mr.ComputeCentroid().X, mr.StartPoint.Y - h1);
                                        goto Tkt;
                                    }
                                }
                                else if (GeometryHelper.IsYNear(ModelState.PanelPart.CornerD, mr.StartPoint, StepValues.Step5) & mr.StartPoint.X <= ModelState.PanelPart.Center.X & ModelState.PanelPart.Center.X <= mr.EndPoint.X)
                                {
                                    // Otherwise the bar under the element is lowered by h1 from
                                    // its StartPoint.Y.
                                    ModelState.ArcPart = mr;
                                    p0 = new PointF(mr.ComputeCentroid().X, mr.StartPoint.Y + h1);
                                    goto Tkt;
                                }
                            }
                        }
                    }
                }
            }
        // As in DragHorizontal, an unchanged p0 means no matching bar, so the method warns and
        // stops.
        Tkt:
            if (p0 != ModelState.OriginPoint)
            {
                DoorEditor2.SelectAt(p0, door);
            }
            else
            {
                DrawingWarnings.WarnGlassNotResizable();
                return;
            }
            // Re-select by the unmoved edge: the bottom corners C and D when the top bar moved,
            // the top corners A and B otherwise.
            foreach (DoorAssembly3 mb1 in door.Leaves)
            {
                foreach (DoorPanel5 mb2 in mb1.Frames)
                {
                    foreach (DoorElement md in mb2.Joints)
                    {
                        if (b1)
                        {
                            if (GeometryHelper.IsNear(md.CornerC, ModelState.PanelPart.CornerC, StepValues.Step5) & GeometryHelper.IsNear(md.CornerD, ModelState.PanelPart.CornerD, StepValues.Step5))
                            {
                                ModelState.PanelPart = md;
                                md.IsHighlighted = true;
                                goto Fcv;
                            }
                        }
                        else if (GeometryHelper.IsNear(md.CornerA, ModelState.PanelPart.CornerA, StepValues.Step5) & GeometryHelper.IsNear(md.CornerB, ModelState.PanelPart.CornerB, StepValues.Step5))
                        {
                            ModelState.PanelPart = md;
                            md.IsHighlighted = true;
                            goto Fcv;
                        }
                    }
                }
            }
        // Clears the alternate brush on the moved bar even if no element was matched again.
        Fcv:
            ModelState.ArcPart.UseAltBrush = false;
        }
        /// <summary>
        /// Applies a frame type to the selected element when partCode is Option13; other part codes
        /// leave the door unchanged.
        /// </summary>
        public static void ApplyPieceCode(string code, PartCode partCode, DoorAssembly door)
        {
            // code must contain at least one underscore; the text before it is the profile key
            // whose Thickness is looked up, and the next part is the frame type.
            string[] a = code.Split('_');
            string wk = a[0];
            string tt = a[1];
            float wt = ProfileLookup.GetProfileDimensions(wk).Thickness;
            foreach (DoorAssembly3 mb1 in door.Leaves)
            {
                foreach (DoorPanel5 mb2 in mb1.Frames)
                {
                    foreach (DoorElement md in mb2.Joints)
                    {
                        if (partCode == PartCode.Option13)
                        {
                            if (ModelState.PanelPart == md)
                            {
                                // The element's reveal is passed on, except in Option16 frames
                                // where zero is used.
                                float wtpk = md.Reveal;
                                if (mb2.State == Joint.Option16) wtpk = 0;
                                // The loops keep running after the match; only the selected
                                // reference is affected.
                                FrameFactory.ApplyFrameType(tt, wk, wt, wtpk, md);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Parses a spec of the form "ZS&lt;number&gt;:(&lt;a&gt;X&lt;b&gt;)" and adds grid bars to
        /// the selected element.
        /// </summary>
        public static void ApplyZoneSpec(string zoneSpec, PartCode partCode, DoorAssembly door)
        {
            // Spaces are removed first; e.g. "ZS 2 : (3X4)" becomes parts "ZS2" and "(3X4)",
            // giving q = 2, z3 = 3 and z4 = 4.
            string[] a = zoneSpec.Replace(" ", "").Split(':');
            string i = a[0];
            // float.Parse and int.Parse use the current culture, so the decimal separator in the
            // number must match it.
            float q = float.Parse(i.Replace("ZS", ""));
            string[] z1 = a[1].Replace(")", "").Replace("(", "").Split('X');
            int z3 = int.Parse(z1[0]);
            int z4 = int.Parse(z1[1]);
            foreach (DoorAssembly3 mb1 in door.Leaves)
            {
                foreach (DoorPanel5 mb2 in mb1.Frames)
                {
                    foreach (DoorElement md in mb2.Joints)
                    {
                        if (ModelState.PanelPart == md)
                        {
                            // The full "ZS…" prefix string is passed along with the parsed number.
                            FrameFactory.AddGridBars(md, i, q, z3, z4);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the selected element through DoorBuilder.BuildDoor with the given mode, flag
        /// and value plus settings taken from its frame.
        /// </summary>
        public static void UpdatePieceLayout(int mode, bool enabled, float value, DoorAssembly door)
        {
            foreach (DoorAssembly3 mb1 in door.Leaves)
            {
                foreach (DoorPanel5 mb2 in mb1.Frames)
                {
                    foreach (DoorElement md in mb2.Joints)
                    {
                        if (ModelState.PanelPart == md)
                        {
                            float z3 = 0f;
                            // Whether the element lies within the frame's opening is computed here
                            // and passed to the builder; z3 is always 0.
                            bool z4 = DoorGeometry.IsWithinOpening(md, mb2);
                            DoorBuilder.BuildDoor(md, mode, enabled, value, z4, z3, mb2.State, Grade.Option1, 0, mb2.Spacing, mb2.Tag);
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Splits the selected element into chs side-by-side pieces inside the PostPart frame. spec
        /// is "w:w1:h:h1:gap:chs", colon-separated with spaces ignored.
        /// </summary>
        public static void SplitSelectedPiece(string spec, DoorAssembly door)
        {
            string[] a = spec.Replace(" ", "").Split(':');
            float w = float.Parse(a[0]);
            float w1 = float.Parse(a[1]);
            float h = float.Parse(a[2]);
            float h1 = float.Parse(a[3]);
            float gap = float.Parse(a[4]);
            int chs = int.Parse(a[5]);
            // Elements not selected go to keptElements; new pieces collect in splitElements and
            // are appended after them.
            List<DoorElement> keptElements = new List<DoorElement>();
            List<DoorElement> splitElements = new List<DoorElement>();
            foreach (DoorAssembly3 mb1 in door.Leaves)
            {
                foreach (DoorPanel5 mb2 in mb1.Frames)
                {
                    // Only the PostPart frame is searched, so the selected element must belong to
                    // it.
                    if (mb2 == ModelState.PostPart)
                    {
                        foreach (DoorElement md in mb2.Joints)
                        {
                            if (md == ModelState.PanelPart)
                            {
                                PointF p1 = md.CornerA;
                                PointF p2 = md.CornerB;
                                PointF p3 = md.CornerC;
                                PointF p4 = md.CornerD;
                                // ch1 and ch2 are the outer top and bottom Y that every new piece
                                // shares.
                                float ch1 = p1.Y;
                                float ch2 = p4.Y;
                                PointF p0 = md.Point1;
                                PointF p2i = md.Point2;
                                PointF p3i = md.Point3;
                                PointF p1i = md.Point4;
                                // The four inner points are offset by the parsed margins to give
                                // kq, the rectangle the pieces are laid across.
                                RectangleShape kq = PolygonFactory.OffsetRectangle(p0, p2i, p3i, p1i, w, h1, w1, h, Placement.eTrong_);
                                PointF p1t = kq.TopLeft;
                                PointF p2t = kq.TopRight;
                                PointF p3t = kq.BottomRight;
                                PointF p4t = kq.BottomLeft;
                                float yt1 = p1t.Y;
                                float yt2 = p4t.Y;
                                // Each span is the inner width minus the gaps, shared equally;
                                // e.g. width 1000, gap 10 and chs 3 give (1000 - 20) / 3 ≈ 326.67.
                                float span_w2 = (float)((kq.Width - (chs - 1) * gap) / chs);
                                // One piece keeps the original outer corners and takes the offset
                                // rectangle as its inner points.
                                if (chs == 1)
                                {
                                    // New pieces copy every property of the original except the
                                    // element state, which is set to Option0.
                                    DoorElement mj = new DoorElement(md.ShapeSource, p1, p2, p3, p4, p1t, p2t, p3t, p4t, md.TopThickness, md.RightThickness, md.BottomThickness, md.LeftThickness, md.InnerTopOffset, md.InnerRightOffset, md.InnerBottomOffset, md.InnerLeftOffset, md.Reveal, md.FrameKind, md.ProfileCode, md.ThicknessCode, md.NepWidth, md.FrameDepth, md.Material, md.DoorCode, md.SlotCount, md.Height3, md.PartType, MullionStyle.Option0, md.IsVisible);
                                    splitElements.Add(mj);
                                }
                                else
                                {
                                    // The first piece keeps the left edges and the last keeps the
                                    // right edges. Outer boundaries between pieces fall halfway
                                    // across each gap, so adjacent outer shapes meet.
                                    for (int a1 = 0; a1 < chs; a1++)
                                    {
                                        // First piece, example above: inner from p1t.X to p1t.X +
                                        // 326.67, outer right edge 5 further at the middle of the
                                        // gap.
                                        if (a1 == 0)
                                        {
                                            PointF p1n = p1t;
                                            PointF p2n = new PointF(p1t.X + span_w2, yt1);
                                            PointF p3n = new PointF(p2n.X, yt2);
                                            PointF p4n = p4t;
                                            PointF p1v = p1;
                                            PointF p2v = new PointF(p2n.X + 0.5f * gap, ch1);
                                            PointF p3v = new PointF(p2v.X, ch2);
                                            PointF p4v = p4;
                                            DoorElement mj = new DoorElement(md.ShapeSource, p1v, p2v, p3v, p4v, p1n, p2n, p3n, p4n, md.TopThickness, md.RightThickness, md.BottomThickness, md.LeftThickness, md.InnerTopOffset, md.InnerRightOffset, md.InnerBottomOffset, md.InnerLeftOffset, md.Reveal, md.FrameKind, md.ProfileCode, md.ThicknessCode, md.NepWidth, md.FrameDepth, md.Material, md.DoorCode, md.SlotCount, md.Height3, md.PartType, MullionStyle.Option0, md.IsVisible);
                                            splitElements.Add(mj);
                                        }
                                        else if (1 <= a1 & a1 < chs - 1)
                                        {
                                            PointF p1n = new PointF(p1t.X + a1 * span_w2 + a1 * gap, yt1);
                                            PointF p2n = new PointF(p1n.X + span_w2, yt1);
                                            PointF p3n = new PointF(p2n.X, yt2);
                                            PointF p4n = new PointF(p1n.X, yt2);
                                            PointF p1v = new PointF(p1n.X - 0.5f * gap, ch1);
                                            PointF p2v = new PointF(p2n.X + 0.5f * gap, ch1);
                                            PointF p3v = new PointF(p2v.X, ch2);
                                            PointF p4v = new PointF(p1v.X, ch2);
                                            DoorElement mj = new DoorElement(md.ShapeSource, p1v, p2v, p3v, p4v, p1n, p2n, p3n, p4n, md.TopThickness, md.RightThickness, md.BottomThickness, md.LeftThickness, md.InnerTopOffset, md.InnerRightOffset, md.InnerBottomOffset, md.InnerLeftOffset, md.Reveal, md.FrameKind, md.ProfileCode, md.ThicknessCode, md.NepWidth, md.FrameDepth, md.Material, md.DoorCode, md.SlotCount, md.Height3, md.PartType, MullionStyle.Option0, md.IsVisible);
                                            splitElements.Add(mj);
                                        }
                                        else if (a1 == chs - 1)
                                        {
                                            PointF p1n = new PointF(p1t.X + a1 * span_w2 + a1 * gap, yt1);
                                            PointF p2n = p2t;
                                            PointF p3n = p3t;
                                            PointF p4n = new PointF(p1n.X, yt2);
                                            PointF p1v = new PointF(p1n.X - 0.5f * gap, ch1);
                                            PointF p2v = p2;
                                            PointF p3v = p3;
                                            PointF p4v = new PointF(p1v.X, ch2);
                                            DoorElement mj = new DoorElement(md.ShapeSource, p1v, p2v, p3v, p4v, p1n, p2n, p3n, p4n, md.TopThickness, md.RightThickness, md.BottomThickness, md.LeftThickness, md.InnerTopOffset, md.InnerRightOffset, md.InnerBottomOffset, md.InnerLeftOffset, md.Reveal, md.FrameKind, md.ProfileCode, md.ThicknessCode, md.NepWidth, md.FrameDepth, md.Material, md.DoorCode, md.SlotCount, md.Height3, md.PartType, MullionStyle.Option0, md.IsVisible);
                                            splitElements.Add(mj);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Every non-selected element of the frame is kept in its original
                                // order.
                                keptElements.Add(md);
                            }
                        }
                        // The split pieces end up after the kept elements, so the frame's element
                        // order changes.
                        keptElements.AddRange(splitElements);
                        mb2.Joints = keptElements;
                        // Returns after the PostPart frame, so other frames are never touched.
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Sets IsVisible on the selected element only; the reassignment of PanelPart keeps the
        /// same object.
        /// </summary>
        public static void SetPieceFlag(bool isVisible, DoorAssembly door)
        {
            foreach (DoorAssembly3 mb1 in door.Leaves)
            {
                foreach (DoorPanel5 mb2 in mb1.Frames)
                {
                    foreach (DoorElement md in mb2.Joints)
                    {
                        if (ModelState.PanelPart == md)
                        {
                            md.IsVisible = isVisible;
                            ModelState.PanelPart = md;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Merges the multi-selected elements into one spanning from the leftmost to the rightmost;
        /// fewer than two selected does nothing.
        /// </summary>
        public static void MergeSelectedPieces(DoorAssembly door)
        {
            if (ModelState.PanelList.Count >= 2)
            {
                // PanelList is replaced by a copy sorted by left X; e.g. pieces at X 0, 400 and
                // 800 make 0 first and 800 last.
                ModelState.PanelList = ModelState.PanelList.OrderBy(o => o.CornerA.X).ToList();
                DoorElement first = ModelState.PanelList.First();
                DoorElement last = ModelState.PanelList.Last();
                // Left corners, top and left thickness and most settings come from the first
                // piece; right corners, right and bottom thickness and InnerRightOffset come from
                // the last. CountResult and ElementState are copied rather than SlotCount and a
                // reset state.
                DoorElement merged = new DoorElement
                (
                first.ShapeSource,
                first.CornerA, last.CornerB,
                last.CornerC, first.CornerD,
                first.Point1, last.Point2,
                last.Point3, first.Point4,
                first.TopThickness,
                last.RightThickness,
                last.BottomThickness,
                first.LeftThickness,
                first.InnerTopOffset,
                last.InnerRightOffset,
                first.InnerBottomOffset,
                first.InnerLeftOffset,
                first.Reveal,
                first.FrameKind,
                first.ProfileCode,
                first.ThicknessCode,
                first.NepWidth,
                first.FrameDepth,
                first.Material,
                first.DoorCode,
                first.CountResult,
                first.Height3,
                first.PartType,
                first.ElementState,
                first.IsVisible
                );
                // Each selected element is removed from whichever frame holds it.
                foreach (DoorElement a in ModelState.PanelList)
                {
                    foreach (DoorAssembly3 mb1 in door.Leaves)
                    {
                        foreach (DoorPanel5 mb2 in mb1.Frames)
                        {
                            foreach (DoorElement md in mb2.Joints)
                            {
                                if (a == md)
                                {
                                    mb2.Joints.Remove(md);
                                    // Breaking right after Remove stops the foreach before the
                                    // modified list is enumerated again, which would throw.
                                    break;
                                }
                            }
                        }
                    }
                }
                // The merged element is added only to the PostPart frame; if no frame matches, the
                // pieces stay removed and nothing is added.
                foreach (DoorAssembly3 mb1 in door.Leaves)
                {
                    foreach (DoorPanel5 mb2 in mb1.Frames)
                    {
                        if (mb2 == ModelState.PostPart)
                        {
                            mb2.Joints.Add(merged);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies edge offsets parsed from nine colon-separated fields: eight floats q, r, d, c,
        /// p, f1, f2, f3 and the mode m.
        /// </summary>
        public static void ApplyPieceOffsets(string spec, DoorAssembly door)
        {
            string[] vr = spec.Replace(" ", "").Split(':');
            float q = float.Parse(vr[0]);
            float r = float.Parse(vr[1]);
            float d = float.Parse(vr[2]);
            float c = float.Parse(vr[3]);
            float p = float.Parse(vr[4]);
            float f1 = float.Parse(vr[5]);
            float f2 = float.Parse(vr[6]);
            float f3 = float.Parse(vr[7]);
            int m = int.Parse(vr[8]);
            foreach (DoorAssembly3 mb1 in door.Leaves)
            {
                foreach (DoorPanel5 mb2 in mb1.Frames)
                {
                    // Mode 1 replaces the selected element with PaneOffsetter's result for all
                    // eight values, at the same index so the order is kept, and selects the new
                    // object.
                    if (m == 1)
                    {
                        int z1 = 0;
                        foreach (DoorElement md in mb2.Joints)
                        {
                            if (ModelState.PanelPart == md)
                            {
                                DoorElement nd = PaneOffsetter.congkinh(md, q, r, d, c, p, f1, f2, f3);
                                mb2.Joints[z1] = nd;
                                ModelState.PanelPart = nd;
                                return;
                            }
                            z1++;
                        }
                    }
                    // Mode 2 runs for every frame in every leaf. For each non-zero value it
                    // replaces every element lacking a Companion whose matching edge coordinate,
                    // rounded to whole units, equals the selected element's.
                    if (m == 2)
                    {
                        // q matches on the top edge Point1.Y; e.g. Y values 100.4 and 99.6 both
                        // round to 100 and count as the same row.
                        if (q != 0f)
                        {
                            List<DoorElement> r9 = new List<DoorElement>();
                            foreach (DoorElement z10 in mb2.Joints)
                            {
                                // Elements with a Companion are passed through unchanged in every
                                // pass.
                                if (z10.Companion != null)
                                {
                                    r9.Add(z10);
                                }
                                else if (Math.Round(z10.Point1.Y, 0) == Math.Round(ModelState.PanelPart.Point1.Y, 0))
                                {
                                    DoorElement v1 = PaneOffsetter.congkinh(z10, q, 0, 0, 0, 0, 0, 0, 0);
                                    r9.Add(v1);
                                }
                                else
                                {
                                    r9.Add(z10);
                                }
                            }
                            // The list is swapped in after each pass so the next value's pass sees
                            // the already offset elements. ModelState.PanelPart keeps its old
                            // object and coordinates for every comparison.
                            mb2.Joints = r9;
                        }
                        // r applies to elements sharing the selected element's right edge X.
                        if (r != 0f)
                        {
                            List<DoorElement> r11 = new List<DoorElement>();
                            foreach (DoorElement z10 in mb2.Joints)
                            {
                                if (z10.Companion != null)
                                {
                                    r11.Add(z10);
                                }
                                else if (Math.Round(z10.Point2.X, 0) == Math.Round(ModelState.PanelPart.Point2.X, 0))
                                {
                                    DoorElement v1 = PaneOffsetter.congkinh(z10, 0f, r, 0, 0, 0, 0, 0, 0);
                                    r11.Add(v1);
                                }
                                else
                                {
                                    r11.Add(z10);
                                }
                            }
                            mb2.Joints = r11;
                        }
                        // d applies to elements sharing its bottom edge Point3.Y.
                        if (d != 0f)
                        {
                            List<DoorElement> r13 = new List<DoorElement>();
                            foreach (DoorElement z10 in mb2.Joints)
                            {
                                if (z10.Companion != null)
                                {
                                    r13.Add(z10);
                                }
                                else if (Math.Round(z10.Point3.Y, 0) == Math.Round(ModelState.PanelPart.Point3.Y, 0))
                                {
                                    DoorElement v1 = PaneOffsetter.congkinh(z10, 0f, 0f, d, 0, 0, 0, 0, 0);
                                    r13.Add(v1);
                                }
                                else
                                {
                                    r13.Add(z10);
                                }
                            }
                            mb2.Joints = r13;
                        }
                        // c applies to elements sharing its left edge Point4.X.
                        if (c != 0f)
                        {
                            List<DoorElement> r14 = new List<DoorElement>();
                            foreach (DoorElement z10 in mb2.Joints)
                            {
                                if (z10.Companion != null)
                                {
                                    r14.Add(z10);
                                }
                                else if (Math.Round(z10.Point4.X, 0) == Math.Round(ModelState.PanelPart.Point4.X, 0))
                                {
                                    DoorElement v1 = PaneOffsetter.congkinh(z10, 0f, 0f, 0, c, 0, 0, 0, 0);
                                    r14.Add(v1);
                                }
                                else
                                {
                                    r14.Add(z10);
                                }
                            }
                            mb2.Joints = r14;
                        }
                        // p uses the same top-edge test as q, in its own argument position.
                        if (p != 0f)
                        {
                            List<DoorElement> r15 = new List<DoorElement>();
                            foreach (DoorElement z10 in mb2.Joints)
                            {
                                if (z10.Companion != null)
                                {
                                    r15.Add(z10);
                                }
                                else if (Math.Round(z10.Point1.Y, 0) == Math.Round(ModelState.PanelPart.Point1.Y, 0))
                                {
                                    DoorElement v1 = PaneOffsetter.congkinh(z10, 0f, 0f, 0f, 0, p, 0f, 0f, 0f);
                                    r15.Add(v1);
                                }
                                else
                                {
                                    r15.Add(z10);
                                }
                            }
                            mb2.Joints = r15;
                        }
                        // f1 matches on Point2.Y, f2 on Point3.Y and f3 on Point4.Y, each in its
                        // own argument position.
                        if (f1 != 0f)
                        {
                            List<DoorElement> r16 = new List<DoorElement>();
                            foreach (DoorElement z10 in mb2.Joints)
                            {
                                if (z10.Companion != null)
                                {
                                    r16.Add(z10);
                                }
                                else if (Math.Round(z10.Point2.Y, 0) == Math.Round(ModelState.PanelPart.Point2.Y, 0))
                                {
                                    DoorElement v1 = PaneOffsetter.congkinh(z10, 0f, 0f, 0f, 0, 0, f1, 0f, 0f);
                                    r16.Add(v1);
                                }
                                else
                                {
                                    r16.Add(z10);
                                }
                            }
                            mb2.Joints = r16;
                        }
                        if (f2 != 0f)
                        {
                            List<DoorElement> r17 = new List<DoorElement>();
                            foreach (DoorElement z10 in mb2.Joints)
                            {
                                if (z10.Companion != null)
                                {
                                    r17.Add(z10);
                                }
                                else if (Math.Round(z10.Point3.Y, 0) == Math.Round(ModelState.PanelPart.Point3.Y, 0))
                                {
                                    DoorElement z11 = PaneOffsetter.congkinh(z10, 0f, 0f, 0f, 0, 0f, 0, f2, 0f);
                                    r17.Add(z11);
                                }
                                else
                                {
                                    r17.Add(z10);
                                }
                            }
                            mb2.Joints = r17;
                        }
                        if (f3 != 0f)
                        {
                            List<DoorElement> r18 = new List<DoorElement>();
                            foreach (DoorElement z10 in mb2.Joints)
                            {
                                if (z10.Companion != null)
                                {
                                    r18.Add(z10);
                                }
                                else if (Math.Round(z10.Point4.Y, 0) == Math.Round(ModelState.PanelPart.Point4.Y, 0))
                                {
                                    DoorElement v1 = PaneOffsetter.congkinh(z10, 0f, 0f, 0f, 0, 0f, 0f, 0f, f3);
                                    r18.Add(v1);
                                }
                                else
                                {
                                    r18.Add(z10);
                                }
                            }
                            mb2.Joints = r18;
                        }
                    }
                    // Mode 3 enlarges only the inner points of the selected element: top up by q,
                    // right out by r, bottom down by d, left out by c. The outer corners stay as
                    // they were.
                    if (m == 3)
                    {
                        int z2 = 0;
                        foreach (DoorElement md in mb2.Joints)
                        {
                            if (ModelState.PanelPart == md)
                            {
                                // E.g. Point1 (100, 200) with c = 5 and q = 10 becomes (95, 190).
                                PointF p1 = new PointF(md.Point1.X - c, md.Point1.Y - q);
                                PointF p2 = new PointF(md.Point2.X + r, md.Point2.Y - q);
                                PointF p3 = new PointF(md.Point3.X + r, md.Point3.Y + d);
                                PointF p4 = new PointF(md.Point4.X - c, md.Point4.Y + d);
                                DoorElement nd = new DoorElement(md.ShapeSource, md.CornerA, md.CornerB, md.CornerC, md.CornerD, p1, p2, p3, p4, md.TopThickness, md.RightThickness, md.BottomThickness, md.LeftThickness, md.InnerTopOffset, md.InnerRightOffset, md.InnerBottomOffset, md.InnerLeftOffset, md.Reveal, md.FrameKind, md.ProfileCode, md.ThicknessCode, md.NepWidth, md.FrameDepth, md.Material, md.DoorCode, md.SlotCount, md.Height3, md.PartType, md.ElementState, md.IsVisible);
                                // In a flipped frame, an element whose bottom lies on the frame's
                                // inner bottom edge loses its glazing.
                                if (mb2.Flipped && ((float)Math.Round(md.CornerD.Y, 0) == (float)Math.Round(mb2.InnerPoint4.Y, 0)))
                                {
                                    nd.Glazing = null;
                                }
                                // Replaced at its own index so list order is preserved, and the
                                // new object becomes the selection.
                                mb2.Joints[z2] = nd;
                                ModelState.PanelPart = nd;
                                return;
                            }
                            z2++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Computes points across the selected element and applies a cut or section at each;
        /// pattern is "profileCode:z0:z1:z2:z3".
        /// </summary>
        public static void ApplyPointPattern(string pattern, DoorAssembly door)
        {
            string[] a = pattern.Replace(" ", "").Split(':');
            string profileCode = a[0];
            float z0 = float.Parse(a[1]);
            float z1 = float.Parse(a[2]);
            int z2 = int.Parse(a[3]);
            int z3 = int.Parse(a[4]);
            // z4 is always one more than z3; e.g. z3 = 2 passes 3.
            int z4 = z3 + 1;
            List<PointF> points = new List<PointF>();
            foreach (DoorAssembly3 mb1 in door.Leaves)
            {
                foreach (DoorPanel5 mb2 in mb1.Frames)
                {
                    foreach (DoorElement md in mb2.Joints)
                    {
                        if (md == ModelState.PanelPart)
                        {
                            // Points are computed only for the selected element; if it is not
                            // found, points stays empty and nothing is applied.
                            points = PointLayout.CalculateSpacerPoints(z2, z1, z3, z4, md);
                            goto Found;
                        }
                    }
                }
            }
        Found:
            if (z2 == 1)
            {
                foreach (PointF p in points)
                {
                    DoorEditor2.CutAtPoint(p, Profile.Option6, profileCode, z0, z1, door);
                }
            }
            if (z2 == 2)
            {
                foreach (PointF p in points)
                {
                    DoorEditor2.CutAtPoint(p, Profile.Option7, profileCode, z0, z1, door);
                }
            }
            if (z2 == 3)
            {
                foreach (PointF p in points)
                {
                    // Sections take only the profile code and z1; z0 is used by the cut modes
                    // alone.
                    SectionEditor.AddSectionAtPoint(p, Profile.Option9, profileCode, z1, door);
                }
            }
            if (z2 == 4)
            {
                foreach (PointF p in points)
                {
                    SectionEditor.AddSectionAtPoint(p, Profile.Option10, profileCode, z1, door);
                }
            }
        }

        /// <summary>
        /// Replaces element with a fresh highlighted copy, when it has the FrameThickness kind, and
        /// selects the copy.
        /// </summary>
        public static void CloneFramePiece(DoorAssembly door, DoorElement element)
        {
            foreach (DoorAssembly3 mb1 in door.Leaves)
            {
                foreach (DoorPanel5 mb2 in mb1.Frames)
                {
                    foreach (DoorElement md in mb2.Joints)
                    {
                        if (element.FrameKind == DoorType.FrameThickness)
                        {
                            if (element == md)
                            {
                                // The copy matches the original except that its element state is
                                // reset to Option0.
                                DoorElement r2 = new DoorElement(md.ShapeSource, md.CornerA, md.CornerB, md.CornerC, md.CornerD, md.Point1, md.Point2, md.Point3, md.Point4, md.TopThickness, md.RightThickness, md.BottomThickness, md.LeftThickness, md.InnerTopOffset, md.InnerRightOffset, md.InnerBottomOffset, md.InnerLeftOffset, md.Reveal, md.FrameKind, md.ProfileCode, md.ThicknessCode, md.NepWidth, md.FrameDepth, md.Material, md.DoorCode, md.SlotCount, md.Height3, md.PartType, MullionStyle.Option0, md.IsVisible);
                                r2.IsHighlighted = true;
                                // Removing and adding moves the copy to the end of the frame's
                                // list; returning at once keeps the foreach from running over the
                                // changed list.
                                mb2.Joints.Remove(md);
                                mb2.Joints.Add(r2);
                                ModelState.PanelPart = r2;
                                return;
                            }
                        }
                    }
                }
            }
        }

    }
}
