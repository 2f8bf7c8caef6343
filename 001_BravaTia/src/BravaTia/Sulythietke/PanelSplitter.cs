/*
 * Edits the divider layout of a door leaf in response to a click point, keeping each leaf's
 * dividers (Panels) and the panel regions between them (Frames) in step. SplitPanel finds the
 * panel under the point, adds a divider across it, and replaces the panel with two halves that
 * each carry one copied joint element. It then records the new divider in ModelState.FramePartB.
 * PrepareSelectedPanel, ApplyPanelFinish and RemoveSelectedPanel read that shared selection to
 * move, re-profile or delete the divider, rebuilding the leaf's lists through helper objects.
 * GetPanelProfile reads a profile name and width for a frame design from a data table.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using BravaTia.ThanhphanHecua;
using BravaTia.ThongsoTable;
using BravaTia.Sulythietke;



namespace BravaTia.Sulythietke
{
    /// <summary>
    /// Static helpers that split a door leaf panel with a divider, move or restyle the selected
    /// divider (ModelState.FramePartB), delete it, and look up the divider profile for a frame
    /// design.
    /// </summary>
    public class PanelSplitter
    {
        /// <summary>
        /// Holds no state; every member is static, so callers use the class without creating an
        /// instance.
        /// </summary>
        public PanelSplitter()
        {

        }





        /// <summary>
        /// Splits the panel containing point with a divider of the given profile and width. Axis
        /// Option4 adds a vertical divider at point.X, Option3 a horizontal one at point.Y, and any
        /// other axis does nothing. Only the first panel found whose inner path contains the point,
        /// inside a leaf whose sash outline contains it, is changed, and the method then returns.
        /// If no panel contains the point, the model is left as it was.
        /// </summary>
        public static void SplitPanel(PointF point, Profile axis, string profileCode, float pwNk, DoorAssembly assembly)
        {
            if (axis == Profile.Option4)
            {


                foreach (DoorAssembly3 pq in assembly.Leaves)
                {


                    // GraphicsPath.IsVisible tests whether the point lies inside the sash outline,
                    // so a click outside every sash changes nothing.
                    if (pq.Sash.OutlinePath.IsVisible(point))
                    {
                        foreach (DoorPanel5 q in pq.Frames)
                        {

                            // Panels are tested by their inner path, so a click on a panel's
                            // border area outside that path does not split it.
                            if (q.InnerPath.IsVisible(point))
                            {

                                // The divider runs from p2_ to p3_ at the click X, spanning from
                                // the Y of CornerA to the Y of CornerD. For example, a click at
                                // (600, 300) in a panel whose CornerA.Y is 100 and CornerD.Y is
                                // 900 gives p2_ = (600, 100) and p3_ = (600, 900).
                                PointF p2_ = new PointF(point.X, q.CornerA.Y);
                                PointF p3_ = new PointF(point.X, q.CornerD.Y);
                                // The pin points keep the click X but take their Y from Point1 and
                                // Point4 instead of from the corners.
                                PointF pkChot2_ = new PointF(p2_.X, q.Point1.Y);
                                PointF pkChot3_ = new PointF(p3_.X, q.Point4.Y);
                                // Fit.Option2 is the orientation IsPositionAllowed later checks
                                // along X. The divider is added to the leaf's Panels before the
                                // halves are built because the halves take its corner points.
                                SlidingLeaf tgHongMr_ = new SlidingLeaf(pq.Sash, p2_, p3_, pkChot2_, pkChot3_,
                                    profileCode, pwNk, Fit.Option2);
                                tgHongMr_.IsHighlighted = true;
                                pq.Panels.Add(tgHongMr_);


                                // The first half keeps CornerA and CornerD, ends at the divider
                                // line, and uses the divider's Corner1 and Corner4 on that side.
                                // Every width, style key and setting, including Flipped, is copied
                                // from the original panel unchanged.
                                DoorPanel5 t1_ = new DoorPanel5(pq.Sash, q.CornerA, p2_, p3_, q.CornerD, q.Point1, tgHongMr_.Corner1,
                                    tgHongMr_.Corner4, q.Point4, q.Width1, q.InnerWidth1, q.Width2, q.InnerWidth2, q.Width3, q.InnerWidth3, q.Width4, q.InnerWidth4, q.Width5, q.InnerWidth5,
                                    q.Width6, q.InnerWidth6, q.Width7, q.InnerWidth7, q.Width8, q.InnerWidth8, q.StyleKey1, q.StyleKey2, q.StyleKey3,
                                    q.StyleKey4, q.StyleKey5, q.StyleKey6, q.StyleKey7, q.StyleKey8, q.Placement,
                                    q.Flipped, q.Thickness3, q.Index, q.StateCode, q.Tag, q.Shape,
                                    q.Offset, q.Gap, q.Segments, q.Thickness2, q.Inset);

                                // The second half starts at the divider line, keeps CornerB and
                                // CornerC, and uses the divider's Corner2 and Corner3 on its
                                // divider side.
                                DoorPanel5 t2_ = new DoorPanel5(pq.Sash, p2_, q.CornerB, q.CornerC, p3_, tgHongMr_.Corner2,
                                    q.Point2, q.Point3, tgHongMr_.Corner3, q.Width1, q.InnerWidth1, q.Width2, q.InnerWidth2, q.Width3, q.InnerWidth3, q.Width4, q.InnerWidth4, q.Width5, q.InnerWidth5,
                                    q.Width6, q.InnerWidth6, q.Width7, q.InnerWidth7, q.Width8, q.InnerWidth8, q.StyleKey1, q.StyleKey2, q.StyleKey3,
                                    q.StyleKey4, q.StyleKey5, q.StyleKey6, q.StyleKey7, q.StyleKey8, q.Placement,
                                    q.Flipped, q.Thickness3, q.Index, q.StateCode, q.Tag, q.Shape,
                                    q.Offset, q.Gap, q.Segments, q.Thickness2, q.Inset);


                                // For panels whose Tag equals one of the listed values, the plain
                                // halves are replaced by the ones CreateSplitSegments builds with
                                // a tag-specific style key; for any other tag the copies above
                                // stand. The checks run one after another, so if more than one
                                // matched, the last would win.
                                if (q.Tag == "87XF")
                                {
                                    List<DoorPanel5> parts = CreateSplitSegments(pq.Sash, p2_, p3_, q, tgHongMr_, "XoaPr87");
                                    t1_ = parts[0];
                                    t2_ = parts[1];
                                }



                                if (q.Tag == "93XF")
                                {
                                    List<DoorPanel5> parts = CreateSplitSegments(pq.Sash, p2_, p3_, q, tgHongMr_, "XoaPr93");
                                    t1_ = parts[0];
                                    t2_ = parts[1];
                                }


                                if (q.Tag == "NoiThat")
                                {
                                    List<DoorPanel5> parts = CreateSplitSegments(pq.Sash, p2_, p3_, q, tgHongMr_, "XoaPrNoiThat");
                                    t1_ = parts[0];
                                    t2_ = parts[1];
                                }


                                // Matches any tag that contains MDK65, whether equal to it or with
                                // other characters around it, while the other checks need an exact
                                // match.
                                if (q.Tag.Length >= 5 && q.Tag.Contains("MDK65"))
                                {
                                    List<DoorPanel5> parts = CreateSplitSegments(pq.Sash, p2_, p3_, q, tgHongMr_, "XoaPr65");
                                    t1_ = parts[0];
                                    t2_ = parts[1];
                                }

                                if (q.Tag == "MDK52")
                                {
                                    List<DoorPanel5> parts = CreateSplitSegments(pq.Sash, p2_, p3_, q, tgHongMr_, "XoaPr52");
                                    t1_ = parts[0];
                                    t2_ = parts[1];
                                }


                                if (q.Tag == "MDK55")
                                {
                                    List<DoorPanel5> parts = CreateSplitSegments(pq.Sash, p2_, p3_, q, tgHongMr_, "XoaPr55");
                                    t1_ = parts[0];
                                    t2_ = parts[1];
                                }


                                if (q.Tag == "NHOMTL")
                                {
                                    List<DoorPanel5> parts = CreateSplitSegments(pq.Sash, p2_, p3_, q, tgHongMr_, "XoaPrNTL");
                                    t1_ = parts[0];
                                    t2_ = parts[1];
                                }



                                if (q.Tag == "CKCL")
                                {
                                    List<DoorPanel5> parts = CreateSplitSegments(pq.Sash, p2_, p3_, q, tgHongMr_, "XoaPrCKCL");
                                    t1_ = parts[0];
                                    t2_ = parts[1];
                                }








                                // Only the first joint element of the original panel serves as the
                                // template for both halves, so the panel needs at least one. Its
                                // eight edge thicknesses and inner offsets are copied unchanged
                                // into each new element.
                                DoorElement qk = q.Joints[0];

                                float wTBoquaY1Qk_ = qk.TopThickness;
                                float wKBoquaY1Qk_ = qk.RightThickness;
                                float wTBoquaY2Qk_ = qk.BottomThickness;
                                float wKBoquaY2Qk_ = qk.LeftThickness;
                                float wTBoquaX1Qk_ = qk.InnerTopOffset;
                                float wKBoquaX1Qk_ = qk.InnerRightOffset;
                                float wTBoquaX2Qk_ = qk.InnerBottomOffset;
                                float wKBoquaX2Qk_ = qk.InnerLeftOffset;






                                // Each new element takes its geometry from its half's four inner
                                // points, passed twice as two point sets. It copies every other
                                // setting from the template except the mullion style, which is set
                                // to MullionStyle.Option0.
                                DoorElement qk1_ = new DoorElement(qk.ShapeSource, t1_.InnerPoint1,
                                    t1_.InnerPoint2, t1_.InnerPoint3,
                                    t1_.InnerPoint4, t1_.InnerPoint1, t1_.InnerPoint2, t1_.InnerPoint3, t1_.InnerPoint4,
                                    wTBoquaY1Qk_, wKBoquaY1Qk_, wTBoquaY2Qk_, wKBoquaY2Qk_, wTBoquaX1Qk_, wKBoquaX1Qk_, wTBoquaX2Qk_, wKBoquaX2Qk_,
                                    qk.Reveal, qk.FrameKind, qk.ProfileCode,
                                    qk.ThicknessCode, qk.NepWidth,
                                    qk.FrameDepth, qk.Material,
                                    qk.DoorCode, qk.SlotCount, qk.Height3,
                                    qk.PartType, MullionStyle.Option0, qk.IsVisible
                                    );



                                DoorElement qk2_ = new DoorElement(qk.ShapeSource, t2_.InnerPoint1,
                                    t2_.InnerPoint2, t2_.InnerPoint3,
                                    t2_.InnerPoint4, t2_.InnerPoint1, t2_.InnerPoint2, t2_.InnerPoint3, t2_.InnerPoint4,
                                    wTBoquaY1Qk_, wKBoquaY1Qk_, wTBoquaY2Qk_, wKBoquaY2Qk_, wTBoquaX1Qk_, wKBoquaX1Qk_, wTBoquaX2Qk_, wKBoquaX2Qk_,
                                    qk.Reveal, qk.FrameKind, qk.ProfileCode,
                                    qk.ThicknessCode, qk.NepWidth,
                                    qk.FrameDepth, qk.Material,
                                    qk.DoorCode, qk.SlotCount, qk.Height3,
                                    qk.PartType, MullionStyle.Option0, qk.IsVisible
                                    );




                                // When the original panel is flipped, both elements are rebuilt
                                // with points 3 and 4 of both point sets moved by Thickness3
                                // toward smaller Y, and their glazing is cleared. For example,
                                // with Thickness3 = 20 an InnerPoint3 at Y 880 becomes 860.
                                if (q.Flipped)
                                {

                                    qk1_ = new DoorElement(qk.ShapeSource, t1_.InnerPoint1,
                                   t1_.InnerPoint2, new PointF(t1_.InnerPoint3.X, t1_.InnerPoint3.Y - q.Thickness3),
                                   new PointF(t1_.InnerPoint4.X, t1_.InnerPoint4.Y - q.Thickness3), t1_.InnerPoint1, t1_.InnerPoint2, new PointF(t1_.InnerPoint3.X, t1_.InnerPoint3.Y - q.Thickness3), new PointF(t1_.InnerPoint4.X, t1_.InnerPoint4.Y - q.Thickness3),
                                   wTBoquaY1Qk_, wKBoquaY1Qk_, wTBoquaY2Qk_, wKBoquaY2Qk_, wTBoquaX1Qk_, wKBoquaX1Qk_, wTBoquaX2Qk_, wKBoquaX2Qk_,
                                   qk.Reveal, qk.FrameKind, qk.ProfileCode,
                                   qk.ThicknessCode, qk.NepWidth,
                                   qk.FrameDepth, qk.Material,
                                   qk.DoorCode, qk.SlotCount, qk.Height3,
                                   qk.PartType, MullionStyle.Option0, qk.IsVisible
                                   );



                                    qk2_ = new DoorElement(qk.ShapeSource, t2_.InnerPoint1,
                                        t2_.InnerPoint2, new PointF(t2_.InnerPoint3.X, t2_.InnerPoint3.Y - q.Thickness3),
                                        new PointF(t2_.InnerPoint4.X, t2_.InnerPoint4.Y - q.Thickness3), t2_.InnerPoint1, t2_.InnerPoint2, new PointF(t2_.InnerPoint3.X, t2_.InnerPoint3.Y - q.Thickness3), new PointF(t2_.InnerPoint4.X, t2_.InnerPoint4.Y - q.Thickness3),
                                        wTBoquaY1Qk_, wKBoquaY1Qk_, wTBoquaY2Qk_, wKBoquaY2Qk_, wTBoquaX1Qk_, wKBoquaX1Qk_, wTBoquaX2Qk_, wKBoquaX2Qk_,
                                        qk.Reveal, qk.FrameKind, qk.ProfileCode,
                                        qk.ThicknessCode, qk.NepWidth,
                                        qk.FrameDepth, qk.Material,
                                        qk.DoorCode, qk.SlotCount, qk.Height3,
                                        qk.PartType, MullionStyle.Option0, qk.IsVisible
                                        );



                                    qk1_.Glazing = null;
                                    qk2_.Glazing = null;




                                }







                                // Each half gets a fresh list holding only its own element, plus
                                // an empty Strokes list, so no list is shared between halves. Any
                                // further joints and all strokes of the original panel are not
                                // carried over.
                                List<DoorElement> Bk1_ = new List<DoorElement>();
                                Bk1_.Add(qk1_);



                                List<DoorElement> Bk2_ = new List<DoorElement>();
                                Bk2_.Add(qk2_);



                                List<DoorLeaf> sT1_ = new List<DoorLeaf>();
                                List<DoorLeaf> sT2_ = new List<DoorLeaf>();


                                t1_.Joints = Bk1_;
                                t1_.Strokes = sT1_;



                                t2_.Joints = Bk2_;
                                t2_.Strokes = sT2_;


                                // The original panel is swapped for its two halves, and the new
                                // divider becomes the shared selection that PrepareSelectedPanel,
                                // ApplyPanelFinish and RemoveSelectedPanel act on. Returning right
                                // away means the loops over Leaves and Frames never resume over
                                // the changed list.
                                pq.Frames.Remove(q);
                                pq.Frames.Add(t1_);
                                pq.Frames.Add(t2_);
                                ModelState.FramePartB = tgHongMr_;
                                return;

                            }
                        }


                    }







                }

            }






            // Horizontal split, following the same steps as the vertical case. Here the divider
            // runs across the panel at point.Y, from the X of CornerA to the X of CornerB, with
            // orientation Fit.Option1.
            if (axis == Profile.Option3)
            {


                foreach (DoorAssembly3 leaf in assembly.Leaves)
                {


                    if (leaf.Sash.OutlinePath.IsVisible(point))
                    {
                        foreach (DoorPanel5 panel in leaf.Frames)
                        {

                            if (panel.InnerPath.IsVisible(point))
                            {
                                // For example, a click at (400, 500) in a panel whose CornerA.X is
                                // 50 and CornerB.X is 950 gives a divider from (50, 500) to (950,
                                // 500). The pins keep Y 500 and take their X from Point1 and
                                // Point2.
                                PointF leftPoint = new PointF(panel.CornerA.X, point.Y);
                                PointF rightPoint = new PointF(panel.CornerB.X, point.Y);
                                PointF leftPin = new PointF(panel.Point1.X, leftPoint.Y);
                                PointF rightPin = new PointF(panel.Point2.X, rightPoint.Y);
                                SlidingLeaf divider = new SlidingLeaf(leaf.Sash, leftPoint, rightPoint, leftPin,
                                    rightPin, profileCode, pwNk, Fit.Option1);
                                divider.IsHighlighted = true;
                                leaf.Panels.Add(divider);

                                // The top half keeps CornerA and CornerB and ends at the divider,
                                // using divider Corner2 and Corner1 on that side. Unlike the
                                // vertical case, both halves are first built with Flipped set to
                                // false.
                                DoorPanel5 topPanel = new DoorPanel5(leaf.Sash, panel.CornerA, panel.CornerB, rightPoint, leftPoint,
                                    panel.Point1, panel.Point2, divider.Corner2,
                              divider.Corner1,
                              panel.Width1, panel.InnerWidth1, panel.Width2, panel.InnerWidth2, panel.Width3, panel.InnerWidth3, panel.Width4, panel.InnerWidth4, panel.Width5, panel.InnerWidth5,
                              panel.Width6, panel.InnerWidth6, panel.Width7, panel.InnerWidth7, panel.Width8, panel.InnerWidth8, panel.StyleKey1, panel.StyleKey2, panel.StyleKey3,
                              panel.StyleKey4, panel.StyleKey5, panel.StyleKey6, panel.StyleKey7, panel.StyleKey8, panel.Placement,
                              false, panel.Thickness3, panel.Index, panel.StateCode, panel.Tag, panel.Shape,
                              panel.Offset, panel.Gap, panel.Segments, panel.Thickness2, panel.Inset);


                                // The bottom half starts at the divider, keeps CornerC and
                                // CornerD, and uses divider Corner4 and Corner3 on its divider
                                // side. No tag-specific variant is made for horizontal splits;
                                // both halves copy every width and style key.
                                DoorPanel5 bottomPanel = new DoorPanel5(leaf.Sash, leftPoint,
                                    rightPoint, panel.CornerC, panel.CornerD,
                                    divider.Corner4, divider.Corner3, panel.Point3, panel.Point4,
                              panel.Width1, panel.InnerWidth1, panel.Width2, panel.InnerWidth2, panel.Width3, panel.InnerWidth3, panel.Width4, panel.InnerWidth4, panel.Width5, panel.InnerWidth5,
                              panel.Width6, panel.InnerWidth6, panel.Width7, panel.InnerWidth7, panel.Width8, panel.InnerWidth8, panel.StyleKey1, panel.StyleKey2, panel.StyleKey3,
                              panel.StyleKey4, panel.StyleKey5, panel.StyleKey6, panel.StyleKey7, panel.StyleKey8, panel.Placement,
                              false, panel.Thickness3, panel.Index, panel.StateCode, panel.Tag, panel.Shape,
                              panel.Offset, panel.Gap, panel.Segments, panel.Thickness2, panel.Inset);



                                // Flipped is passed on only to the bottom half, and only when the
                                // panel's Point4.Y exactly equals the Y of
                                // assembly.Geometry.BottomLeft. A flipped panel that fails this
                                // test yields two unflipped halves.
                                if (panel.Flipped && assembly.Geometry.BottomLeft.Y == panel.Point4.Y)
                                {
                                    bottomPanel = new DoorPanel5(leaf.Sash, leftPoint,
                                   rightPoint, panel.CornerC, panel.CornerD,
                                   divider.Corner4, divider.Corner3, panel.Point3, panel.Point4,
                             panel.Width1, panel.InnerWidth1, panel.Width2, panel.InnerWidth2, panel.Width3, panel.InnerWidth3, panel.Width4, panel.InnerWidth4, panel.Width5, panel.InnerWidth5,
                             panel.Width6, panel.InnerWidth6, panel.Width7, panel.InnerWidth7, panel.Width8, panel.InnerWidth8, panel.StyleKey1, panel.StyleKey2, panel.StyleKey3,
                             panel.StyleKey4, panel.StyleKey5, panel.StyleKey6, panel.StyleKey7, panel.StyleKey8, panel.Placement,
                             true, panel.Thickness3,
                             panel.Index, panel.StateCode, panel.Tag, panel.Shape,
                             panel.Offset, panel.Gap, panel.Segments, panel.Thickness2, panel.Inset);
                                }












                                // As in the vertical case, the first joint element is the
                                // template, and its thickness and offset values are copied into
                                // both new elements.
                                DoorElement qk = panel.Joints[0];

                                float wTBoquaY1Qk_ = qk.TopThickness;
                                float wKBoquaY1Qk_ = qk.RightThickness;
                                float wTBoquaY2Qk_ = qk.BottomThickness;
                                float wKBoquaY2Qk_ = qk.LeftThickness;
                                float wTBoquaX1Qk_ = qk.InnerTopOffset;
                                float wKBoquaX1Qk_ = qk.InnerRightOffset;
                                float wTBoquaX2Qk_ = qk.InnerBottomOffset;
                                float wKBoquaX2Qk_ = qk.InnerLeftOffset;

                                DoorElement qkTop = new DoorElement(qk.ShapeSource, topPanel.InnerPoint1,
                               topPanel.InnerPoint2, topPanel.InnerPoint3,
                               topPanel.InnerPoint4, topPanel.InnerPoint1, topPanel.InnerPoint2, topPanel.InnerPoint3, topPanel.InnerPoint4,

                       wTBoquaY1Qk_,
                       wKBoquaY1Qk_,
                       wTBoquaY2Qk_,
                       wKBoquaY2Qk_,
                       wTBoquaX1Qk_,
                       wKBoquaX1Qk_,
                       wTBoquaX2Qk_,
                       wKBoquaX2Qk_,

                               qk.Reveal, qk.FrameKind,
                               qk.ProfileCode,
                               qk.ThicknessCode, qk.NepWidth,
                               qk.FrameDepth, qk.Material,
                               qk.DoorCode, qk.SlotCount, qk.Height3,
                               qk.PartType, MullionStyle.Option0, qk.IsVisible
                               );


                                DoorElement qkBottom = new DoorElement(qk.ShapeSource, bottomPanel.InnerPoint1,
                                  bottomPanel.InnerPoint2, bottomPanel.InnerPoint3,
                                  bottomPanel.InnerPoint4, bottomPanel.InnerPoint1, bottomPanel.InnerPoint2, bottomPanel.InnerPoint3, bottomPanel.InnerPoint4,
                                    wTBoquaY1Qk_,
                       wKBoquaY1Qk_,
                       wTBoquaY2Qk_,
                       wKBoquaY2Qk_,
                       wTBoquaX1Qk_,
                       wKBoquaX1Qk_,
                       wTBoquaX2Qk_,
                       wKBoquaX2Qk_,
                      qk.Reveal, qk.FrameKind, qk.ProfileCode,
                               qk.ThicknessCode, qk.NepWidth,
                               qk.FrameDepth, qk.Material,
                               qk.DoorCode, qk.SlotCount, qk.Height3,
                               qk.PartType, MullionStyle.Option0, qk.IsVisible
                               );








                                // Under the same condition the bottom element is rebuilt with
                                // three changes. Its shape source comes from the bottom half's
                                // InnerOuterShape instead of the template's, only the second point
                                // set has points 3 and 4 moved toward smaller Y by Thickness3, and
                                // its glazing is cleared. For example, Thickness3 = 15 moves a
                                // point at Y 1200 to 1185 in that set, while the first set keeps
                                // 1200.
                                if (panel.Flipped && assembly.Geometry.BottomLeft.Y == panel.Point4.Y)
                                {
                                    PointF movedPoint3 = new PointF(bottomPanel.InnerPoint3.X, bottomPanel.InnerPoint3.Y - panel.Thickness3);
                                    PointF movedPoint4 = new PointF(bottomPanel.InnerPoint4.X, bottomPanel.InnerPoint4.Y - panel.Thickness3);
                                    qkBottom = new DoorElement(bottomPanel.InnerOuterShape, bottomPanel.InnerPoint1,
                                         bottomPanel.InnerPoint2, bottomPanel.InnerPoint3,
                                        bottomPanel.InnerPoint4, bottomPanel.InnerPoint1, bottomPanel.InnerPoint2, movedPoint3, movedPoint4,

                          wTBoquaY1Qk_,
                       wKBoquaY1Qk_,
                       wTBoquaY2Qk_,
                       wKBoquaY2Qk_,
                       wTBoquaX1Qk_,
                       wKBoquaX1Qk_,
                       wTBoquaX2Qk_,
                       wKBoquaX2Qk_,
                          qk.Reveal, qk.FrameKind, qk.ProfileCode,
                               qk.ThicknessCode, qk.NepWidth,
                               qk.FrameDepth, qk.Material,
                               qk.DoorCode, qk.SlotCount,
                               qk.Height3,
                               qk.PartType, MullionStyle.Option0, qk.IsVisible
                               );


                                    qkBottom.Glazing = null;


                                }




















                                // Each half receives a one-element joint list and an empty stroke
                                // list of its own; the other lists of the original panel are
                                // dropped.
                                List<DoorElement> topElements = new List<DoorElement>();
                                topElements.Add(qkTop);




                                List<DoorElement> bottomElements = new List<DoorElement>();
                                bottomElements.Add(qkBottom);




                                List<DoorLeaf> topStrokes = new List<DoorLeaf>();
                                List<DoorLeaf> bottomStrokes = new List<DoorLeaf>();



                                topPanel.Joints = topElements;
                                topPanel.Strokes = topStrokes;




                                bottomPanel.Joints = bottomElements;
                                bottomPanel.Strokes = bottomStrokes;





                                // Replace the panel with its halves and select the new divider,
                                // then return before either loop continues over the changed
                                // collections.
                                leaf.Frames.Remove(panel);
                                leaf.Frames.Add(topPanel);
                                leaf.Frames.Add(bottomPanel);
                                ModelState.FramePartB = divider;
                                return;






                            }
                        }


                    }







                }




            }





        }





        /// <summary>
        /// Builds the two halves of a vertical split for tagged panels. Both copy the panel's
        /// fields, except that the left half has its slot-2 width pair set to 0 and StyleKey2 set
        /// to styleKey, and the right half has its slot-4 width pair set to 0 and StyleKey4 set to
        /// styleKey. Returns exactly two items, left first, which SplitPanel reads as index 0 and
        /// 1.
        /// </summary>
        public static List<DoorPanel5> CreateSplitSegments(SashPanel sash, PointF topPoint, PointF bottomPoint,
            DoorPanel5 panel,
            SlidingLeaf divider,
            string styleKey)
        {


            DoorPanel5 leftPanel = new DoorPanel5(sash, panel.CornerA,
                 topPoint, bottomPoint,
                 panel.CornerD, panel.Point1, divider.Corner1, divider.Corner4, panel.Point4,
           panel.Width1, panel.InnerWidth1, 0, 0, panel.Width3, panel.InnerWidth3, panel.Width4, panel.InnerWidth4, panel.Width5, panel.InnerWidth5,
           panel.Width6, panel.InnerWidth6, panel.Width7, panel.InnerWidth7, panel.Width8, panel.InnerWidth8, panel.StyleKey1, styleKey, panel.StyleKey3,
           panel.StyleKey4, panel.StyleKey5, panel.StyleKey6, panel.StyleKey7, panel.StyleKey8, panel.Placement,
           panel.Flipped, panel.Thickness3, panel.Index, panel.StateCode, panel.Tag, panel.Shape,
           panel.Offset, panel.Gap, panel.Segments, panel.Thickness2, panel.Inset);


            // Flipped is kept as it is for both halves, so a flipped tagged panel gives two
            // flipped halves.
            DoorPanel5 rightPanel = new DoorPanel5(sash, topPoint, panel.CornerB,
                 panel.CornerC, bottomPoint, divider.Corner2, panel.Point2, panel.Point3, divider.Corner3,
           panel.Width1, panel.InnerWidth1, panel.Width2, panel.InnerWidth2, panel.Width3, panel.InnerWidth3, 0, 0, panel.Width5, panel.InnerWidth5,
           panel.Width6, panel.InnerWidth6, panel.Width7, panel.InnerWidth7, panel.Width8, panel.InnerWidth8, panel.StyleKey1, panel.StyleKey2, panel.StyleKey3,
           styleKey, panel.StyleKey5, panel.StyleKey6, panel.StyleKey7, panel.StyleKey8, panel.Placement,
           panel.Flipped, panel.Thickness3, panel.Index, panel.StateCode, panel.Tag, panel.Shape,
           panel.Offset, panel.Gap, panel.Segments, panel.Thickness2, panel.Inset);



            return new List<DoorPanel5>() { leftPanel, rightPanel };





        }







        /// <summary>
        /// Moves the selected divider to the click point. If IsPositionAllowed rejects the point, a
        /// warning is shown and nothing changes. Otherwise, in the first leaf whose sash bounds
        /// contain the divider's anchor point, the divider is replaced by one the segment factory
        /// builds at the point, and the leaf's dividers and panels are rebuilt from the old and new
        /// dividers. ModelState.FramePartB must hold a divider before this call.
        /// </summary>
        public static void PrepareSelectedPanel(PointF point, DoorAssembly assembly)
        {



            SlidingLeaf newDivider = null;

            if (!IsPositionAllowed(point, assembly))
            {
                DrawingWarnings.WarnFramePositionExceeded();
                return;
            }




            foreach (DoorAssembly3 leaf in assembly.Leaves)
            {
                SashPanel sash = leaf.Sash;


                // The leaf is chosen here with Bounds.Contains, while ApplyPanelFinish tests the
                // sash outline path instead.
                if (sash.Bounds.Contains(ModelState.FramePartB.AnchorPoint))
                {
                    foreach (SlidingLeaf divider in leaf.Panels)
                    {


                        // Reference comparison finds the selected divider object itself. Its
                        // replacement keeps the old orientation and goes to the end of Panels. The
                        // break stops the loop right after Panels changes, since the foreach
                        // cannot go on over the modified list.
                        if (divider == ModelState.FramePartB)
                        {
                            newDivider = getObji.SegmentFactory.CreateCutAt(sash, divider, point, divider.Orientation);
                            newDivider.IsHighlighted = true; leaf.Panels.Remove(divider);
                            leaf.Panels.Add(newDivider);
                            break;
                        }
                    }




                    // Both helpers receive the old divider, still held in ModelState.FramePartB,
                    // as well as the new one, so the selection must not be updated before these
                    // calls. Their returned lists replace the leaf's dividers and panels as a
                    // whole.
                    List<SlidingLeaf> fg =
                getObji.SegmentProcessor.ClipSegmentsAroundCut(sash, leaf.Panels, ModelState.FramePartB, newDivider);

                    List<DoorPanel5> Td =
                getObji.ElementTransformer.CutElementsBySegments(sash, leaf.Frames, ModelState.FramePartB, newDivider);

                    leaf.Frames = Td;
                    leaf.Panels = fg;

                    // The new divider becomes the selection, so repeated moves chain on the latest
                    // one; only the first matching leaf is processed.
                    ModelState.FramePartB = newDivider;
                    return;
                }




            }


        }








































        /// <summary>
        /// Deletes the selected divider from the first leaf whose Panels holds it, unless
        /// SegmentValidator reports its span blocked, in which case a warning is shown and the
        /// model is unchanged. After removal, the leaf's panels are passed with the removed divider
        /// to WallEditor.MergeWallSegments. The removed divider stays in ModelState.FramePartB.
        /// </summary>
        public static void RemoveSelectedPanel(DoorAssembly assembly)
        {
            foreach (DoorAssembly3 GG in assembly.Leaves)
            {
                foreach (SlidingLeaf divider in GG.Panels)
                {
                    if (divider == ModelState.FramePartB)
                    {
                        bool canRemove = SegmentValidator.IsHorizontalSpanFree(ModelState.FramePartB, GG.Panels);

                        if (!canRemove)
                        {
                            DrawingWarnings.WarnJoinDeleteBlocked();
                            return;
                        }

                        // Removing from Panels inside the foreach over it is followed only by the
                        // merge and a return, so enumeration never resumes over the changed list.
                        GG.Panels.Remove(divider);

                        WallEditor.MergeWallSegments(ModelState.FramePartB, GG.Frames);

                        return;
                    }


                }




            }







        }



        /// <summary>
        /// Changes the profile of the selected divider. In the first leaf whose sash outline
        /// contains the divider's anchor point, the divider is replaced by a copy built with
        /// profileCode. The leaf's dividers and panels are then recomputed from the old and new
        /// dividers as in PrepareSelectedPanel, and the copy becomes the selection. If no sash
        /// contains the anchor point, nothing changes.
        /// </summary>
        public static void ApplyPanelFinish(string profileCode, DoorAssembly assembly)
        {

            SlidingLeaf newDivider = null;

            foreach (DoorAssembly3 leaf in assembly.Leaves)
            {
                SashPanel sash = leaf.Sash;
                if (sash.OutlinePath.IsVisible(ModelState.FramePartB.AnchorPoint))
                {
                    foreach (SlidingLeaf divider in leaf.Panels)
                    {
                        if (divider == ModelState.FramePartB)
                        {
                            // The copy is highlighted and appended to Panels in place of the old
                            // one, and the break leaves the loop right after that change.
                            newDivider = getObji.SegmentFactory.CloneWithThickness(sash, divider, profileCode);
                            newDivider.IsHighlighted = true; leaf.Panels.Remove(divider);
                            leaf.Panels.Add(newDivider);
                            break;
                        }
                    }




                    // The old divider is still in ModelState.FramePartB here, and both helpers
                    // need it alongside the new one, so the selection is updated only afterwards.
                    List<SlidingLeaf> fg =
                getObji.SegmentProcessor.ClipSegmentsAroundCut(sash, leaf.Panels, ModelState.FramePartB, newDivider);
                    List<DoorPanel5> Td =
                getObji.ElementTransformer.CutElementsBySegments(sash, leaf.Frames, ModelState.FramePartB, newDivider);

                    leaf.Frames = Td;
                    leaf.Panels = fg;


                    ModelState.FramePartB = newDivider;
                    return;
                }







            }


        }













        /// <summary>
        /// Looks up the divider profile for frame design frameId in DataTables.Table10. A row whose
        /// filter column equals frameId must exist, since the first match is taken by index. A
        /// non-empty profilenkmd gives the profile name and its thickness from ProfileLookup; a
        /// null or empty value gives an empty name and width 0.
        /// </summary>
        public static Fitting GetPanelProfile(int frameId)
        {
            // DataTable.Select takes a filter expression; frameId is an int, so the text reads for
            // example madskhungbao=12.
            DataRow row = DataTables.Table10.Select("madskhungbao=" + frameId.ToString())[0];

            string profileName = "";
            float profileWidth = 0;

            // Checking DBNull first matters because the string cast would throw on a DBNull value.
            if (row["profilenkmd"] != DBNull.Value && (string)row["profilenkmd"] != "")
            {
                profileName = (string)row["profilenkmd"];
                profileWidth = ProfileLookup.GetProfileDimensions(profileName).Thickness;
            }




            // When ModelState.SnapEnabled is false, the looked-up values are ignored and the
            // Fitting is built from ModelState.ModelLabel and ModelState.NudgeOffset. The table
            // lookup still runs first either way.
            if (!ModelState.SnapEnabled)
            {
                return new Fitting(ModelState.ModelLabel, ModelState.NudgeOffset);
            }

            return new Fitting(profileName, profileWidth);




        }







        /// <summary>
        /// Checks whether point is at least margin away from both ends of the span SpanCalculator
        /// finds around the selected divider. The distance is measured along Y for an Option1
        /// divider and along X for an Option2 divider. A null span returns false; any other
        /// orientation with a span returns true.
        /// </summary>
        private static bool IsPositionAllowed(PointF point, DoorAssembly assembly)
        {


            // Fixed minimum distance, in drawing coordinates, kept between a moved divider and
            // each end of its span.
            float margin = 140;

            getObji.FloatRange span = getObji.SpanCalculator.SpanAroundSegment(assembly, ModelState.FramePartB);

            if (span != null)
            {

                // These orientation values match those set in SplitPanel: Option1 for dividers
                // from a horizontal split, Option2 for those from a vertical one.
                if (ModelState.FramePartB.Orientation == Fit.Option1)
                {
                    // For example, with span Start 0 and End 1000, Y values from 140 to 860 pass.
                    // Y 100 fails because 100 < 140, Y 900 fails because 860 < 900, and Y 860
                    // itself passes because both comparisons are strict. A span shorter than 280
                    // rejects every point.
                    if (span.End - margin < point.Y
                        || point.Y < span.Start + margin)
                    {
                        return false;
                    }


                }

                if (ModelState.FramePartB.Orientation == Fit.Option2)
                {
                    // The same bounds are applied to X for a vertical divider.
                    if (span.End - margin < point.X
                        || point.X < span.Start + margin)
                    {
                        return false;
                    }


                }

                return true;

            }


            return false;

        }

    }


}
