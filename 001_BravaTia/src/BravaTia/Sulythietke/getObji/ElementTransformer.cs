/*
 * Rebuilds lists of door panels after their outline changes. Each affected panel gets new outer
 * corners and inner points. Its joints and strokes are then carried into the new inner area using
 * a size ratio and a shift, and its handles are rebuilt from the new strokes. SubdivideElements
 * scales every panel along one axis through ElementTransformer2.TransformElement. The two Cut
 * methods move only the panel edge that lies on a guide segment, to the position of a target
 * segment. CloneElements copies panels onto another outline without scaling. In every path the
 * panel's shape is settled first, BuildPaths runs if the source had handles, joints and strokes
 * are derived from the source, and handles come last; the input list itself is not modified and a
 * new list is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravaTia.ThanhphanHecua;

using System.Drawing;

namespace BravaTia.Sulythietke.getObji
{
    /// <summary>
    /// Holds no state: all four members are static and work only on their arguments.
    /// </summary>
    public class ElementTransformer
    {
        /// <summary>
        /// Scales each panel along axis. ratio, anchor and delta go to TransformElement unchanged,
        /// and that call yields the resized panel. The method then works out its own ratio from the
        /// inner sizes of the old and new panel, to carry joints and strokes across. For an axis
        /// other than Horizontal2 or Vertical, neither branch runs and an empty list is returned;
        /// an empty panels list also gives an empty list.
        /// </summary>
        public static List<DoorPanel5> SubdivideElements(DoorOutline outline, List<DoorPanel5> panels, Mode axis, float ratio, PointF anchor, float delta)
        {
            List<DoorPanel5> result = new List<DoorPanel5>();

            // Declared once but reassigned on every pass, so each entry added to result is
            // whatever TransformElement returned for that source.
            DoorPanel5 panel = null;
            // Mở rộng chiều ngang của cửa theo 1 trong 2 chiều tồn tại
            if (axis == Mode.Horizontal2)
            {



                // In the horizontal case, sizes are compared through InnerTotalWidth and the shift
                // is taken on X.
                foreach (DoorPanel5 source in panels)
                {

                    // The resized outer shape comes entirely from TransformElement; the steps
                    // below only rebuild the panel's contents to fit it.
                    panel = ElementTransformer2.TransformElement(outline, source, axis, ratio, anchor, delta);
                    // BuildPaths runs only when the source carried handles, and it runs ahead of
                    // every step that reads the new panel's inner shape.
                    if (source.Handles.Count > 0)
                    {
                        panel.BuildPaths();
                    }



                    // xw is the width scale of the inner area: a source inner width of 800 resized
                    // to 1000 gives 1.25. A zero source width gives infinity or NaN in float
                    // division, not an exception.
                    float xw = panel.InnerTotalWidth / source.InnerTotalWidth;
                    // The new inner top-left point is the origin that joints and strokes are
                    // placed from.
                    PointF dxdy = panel.InnerPoint1;
                    // dx is how far that origin moved along X: inner X going from 50 to 70 gives
                    // 20.
                    float dx = panel.InnerPoint1.X - source.InnerPoint1.X;
                    List<DoorElement> sss = ComponentOperations.TransformComponents(panel.InnerOuterShape, source.Joints, axis, xw, dxdy, dx);
                    // This path passes the new inner shape as both shape arguments, while the Cut
                    // methods pass ShapeSource as the first one.
                    List<DoorLeaf> tg_ss = SegmentListEditor.OffsetSegments(panel.InnerOuterShape, panel.InnerOuterShape, source.Strokes, axis, xw, dxdy, dx);


                    // Handles are rebuilt from the transformed strokes, not the source strokes, so
                    // this call has to follow OffsetSegments.
                    List<DoorPanel2> tg_ss_bs = PanelLayout.BuildPanels(tg_ss, source.Handles, panel);

                    // The three computed lists are set on the panel only after all of them are
                    // built.
                    panel.Joints = sss;
                    panel.Strokes = tg_ss;
                    panel.Handles = tg_ss_bs;
                    result.Add(panel);
                }

            }
            // Mở rộng chiều Dọc của cửa theo
            if (axis == Mode.Vertical)
            {
                // In the vertical case the same steps run with heights and Y shifts, so xw holds a
                // height ratio despite its name.
                foreach (DoorPanel5 source in panels)
                {
                    panel = ElementTransformer2.TransformElement(outline, source, axis, ratio, anchor, delta);
                    if (source.Handles.Count > 0)
                    {
                        panel.BuildPaths();
                    }
                    ;



                    // Example: an inner height of 1000 becoming 1100 gives xw 1.1.
                    float xw = panel.InnerTotalHeight / source.InnerTotalHeight;
                    PointF dxdy = panel.InnerPoint1;




                    // dy is the Y shift of the inner top-left point, and it is passed where the
                    // horizontal case passes dx.
                    float dy = panel.InnerPoint1.Y - source.InnerPoint1.Y;
                    bool flipped = source.Flipped;
                    // For a flipped source, Thickness3 is taken out of both heights before
                    // dividing, so the ratio covers only the height beyond that thickness. With
                    // heights going from 1000 to 1100 and a thickness of 100, this gives 1000/900
                    // ≈ 1.111 instead of 1.1.
                    if (flipped)
                    {
                        float thickness = source.Thickness3;
                        xw = (panel.InnerTotalHeight - thickness) / (source.InnerTotalHeight - thickness);


                    }

                    // Joints and strokes are scaled with the possibly adjusted xw, but dy stays
                    // the plain shift of the inner origin.
                    List<DoorElement> sss = ComponentOperations.TransformComponents(panel.InnerOuterShape, source.Joints, axis, xw, dxdy, dy);
                    List<DoorLeaf> tg_ss = SegmentListEditor.OffsetSegments(panel.InnerOuterShape, panel.InnerOuterShape, source.Strokes, axis, xw, dxdy, dy);
                    // As in the horizontal case, handles depend on the strokes just computed.
                    List<DoorPanel2> tg_ss_bs = PanelLayout.BuildPanels(tg_ss, source.Handles, panel);

                    panel.Joints = sss;
                    panel.Strokes = tg_ss;
                    panel.Handles = tg_ss_bs;
                    result.Add(panel);
                }
            }












            return result;


        }
        // Mở rộng chiều ngang của cửa theo 1 trong 2 chiều tồn tại
        public static List<DoorPanel5> CutElementsBySegments(SashPanel sash, List<DoorPanel5> panels, SlidingLeaf pK_ngang, SlidingLeaf target)
        {
            List<DoorPanel5> result = new List<DoorPanel5>();

            // Only one of the two orientation branches can run, because Orientation holds a single
            // value. Right2 moves a left or right edge along X, Left2 moves a top or bottom edge
            // along Y, and any other value returns an empty list. Within a branch every panel adds
            // exactly one entry, so the result keeps the input count and order.
            DoorPanel5 panel = null;


            // truong hop thu 1 theo chieu ngang
            if (pK_ngang.Orientation == Fit.Right2)
                foreach (DoorPanel5 ra_lem in panels)
                {



                    // kiem tra xem kich thuoc cua day cach nhau bao xa
                    if (GeometryHelper.IsXNear(ra_lem.CornerA, pK_ngang.StartPoint, StepValues.Step1) & pK_ngang.StartPoint.Y < ra_lem.Point1.Y + ra_lem.Height / 2 & pK_ngang.EndPoint.Y > ra_lem.Point1.Y + ra_lem.Height / 2)
                    {

                        // This branch is reached when CornerA's X lies within Step1 of the guide
                        // start and the guide strictly spans the panel's mid-height (Point1.Y +
                        // Height/2 lies between its start and end Y). The non-short-circuit &
                        // evaluates all three parts. This left-edge test runs before the
                        // right-edge test, so a panel near both guide ends has only its left edge
                        // moved.
                        ;

                        // For the outer corners, A and D take the target start X while B and C
                        // stay. For example, a target start X of 300 on a panel whose A is (500,
                        // 0) gives A = (300, 0).
                        PointF sm__1 = new PointF(target.StartPoint.X, ra_lem.CornerA.Y);
                        PointF sm__2 = ra_lem.CornerB;
                        PointF sm__3 = ra_lem.CornerC;
                        PointF sm__4 = new PointF(sm__1.X, ra_lem.CornerD.Y);

                        // The inner points take target Corner2 X instead, so the outer and inner
                        // left edges follow different target positions.
                        PointF sm____1 = new PointF(target.Corner2.X, ra_lem.Point1.Y);
                        PointF sm____2 = ra_lem.Point2;
                        PointF sm____3 = ra_lem.Point3;
                        PointF sm____4 = new PointF(sm____1.X, ra_lem.Point4.Y);
                        // đay nèo mo rg dien tich cua
                        #region

                        panel = new DoorPanel5(sash,
                       sm__1
                    , sm__2
                , sm__3
                , sm__4
            , sm____1
            , sm____2
          , sm____3
        , sm____4
                    , ra_lem.Width1, ra_lem.InnerWidth1, ra_lem.Width2, ra_lem.InnerWidth2, ra_lem.Width3, ra_lem.InnerWidth3, ra_lem.Width4, ra_lem.InnerWidth4, ra_lem.Width5, ra_lem.InnerWidth5, ra_lem.Width6, ra_lem.InnerWidth6, ra_lem.Width7, ra_lem.InnerWidth7, ra_lem.Width8, ra_lem.InnerWidth8, ra_lem.StyleKey1, ra_lem.StyleKey2, ra_lem.StyleKey3, ra_lem.StyleKey4, ra_lem.StyleKey5, ra_lem.StyleKey6, ra_lem.StyleKey7, ra_lem.StyleKey8, ra_lem.Placement, ra_lem.Flipped, ra_lem.Thickness3, ra_lem.Index, ra_lem.StateCode, ra_lem.Tag, ra_lem.Shape, ra_lem.Offset, ra_lem.Gap, ra_lem.Segments, ra_lem.Thickness2, ra_lem.Inset);

                        #endregion
                        // The new panel is built on sash, and every value after the eight points
                        // is copied from the source as it is.
                        ; ;

                        // As elsewhere, BuildPaths runs only for sources with handles, before any
                        // contents are rebuilt.
                        if (ra_lem.Handles.Count > 0)
                        {
                            panel.BuildPaths();
                        }
                        ;
                        // bat dau lay dang kich thuoc truon

                        float xw = panel.InnerTotalWidth / ra_lem.InnerTotalWidth;
                        // From here the scaling matches the horizontal case of SubdivideElements,
                        // with xw as the ratio of the new to the old inner width. Moving the left
                        // edge inward from 1000 to 800 gives xw 0.8 and a positive dx.
                        PointF dxdy = panel.InnerPoint1;
                        float dx = panel.InnerPoint1.X - ra_lem.InnerPoint1.X;
                        List<DoorElement> sss = ComponentOperations.TransformComponents(panel.InnerOuterShape, ra_lem.Joints, Mode.Horizontal2, xw, dxdy, dx);
                        // Strokes are offset from ShapeSource into InnerOuterShape, not from the
                        // inner shape into itself.
                        List<DoorLeaf> tg_ss = SegmentListEditor.OffsetSegments(panel.ShapeSource, panel.InnerOuterShape, ra_lem.Strokes, Mode.Horizontal2, xw, dxdy, dx);





                        // Handles are built from the offset strokes together with the source's
                        // handles and the new panel.
                        List<DoorPanel2> tg_ss_bs = PanelLayout.BuildPanels(tg_ss, ra_lem.Handles, panel);


                        panel.Joints = sss;
                        panel.Strokes = tg_ss;
                        panel.Handles = tg_ss_bs;
                        ;
                        result.Add(panel);


                    }

                    else if (GeometryHelper.IsXNear(ra_lem.CornerB, pK_ngang.EndPoint, StepValues.Step1) & pK_ngang.StartPoint.Y < ra_lem.Point1.Y + ra_lem.Height / 2 & pK_ngang.EndPoint.Y > ra_lem.Point1.Y + ra_lem.Height / 2)
                    {
                        // This is the right-edge case: CornerB's X lies within Step1 of the guide
                        // end, with the same mid-height span test. B and C take the target end X,
                        // inner points 2 and 3 take target Corner1 X, and A, D, 1 and 4 keep their
                        // source values.
                        PointF sm__1 = ra_lem.CornerA;
                        PointF sm__2 = new PointF(target.EndPoint.X, ra_lem.CornerB.Y);
                        PointF sm__3 = new PointF(sm__2.X, ra_lem.CornerC.Y);
                        PointF sm__4 = ra_lem.CornerD;

                        PointF sm____1 = ra_lem.Point1;
                        PointF sm____2 = new PointF(target.Corner1.X, ra_lem.Point2.Y);
                        PointF sm____3 = new PointF(sm____2.X, ra_lem.Point3.Y);
                        PointF sm____4 = ra_lem.Point4;
                        #region

                        // The panel is built the same way as in the left-edge case; only the moved
                        // corners differ.
                        panel = new DoorPanel5(sash,
                   sm__1
                , sm__2
            , sm__3
            , sm__4
        , sm____1
        , sm____2
      , sm____3
    , sm____4
                , ra_lem.Width1, ra_lem.InnerWidth1, ra_lem.Width2, ra_lem.InnerWidth2, ra_lem.Width3, ra_lem.InnerWidth3, ra_lem.Width4, ra_lem.InnerWidth4, ra_lem.Width5, ra_lem.InnerWidth5, ra_lem.Width6, ra_lem.InnerWidth6, ra_lem.Width7, ra_lem.InnerWidth7, ra_lem.Width8, ra_lem.InnerWidth8, ra_lem.StyleKey1, ra_lem.StyleKey2, ra_lem.StyleKey3, ra_lem.StyleKey4, ra_lem.StyleKey5, ra_lem.StyleKey6, ra_lem.StyleKey7, ra_lem.StyleKey8, ra_lem.Placement, ra_lem.Flipped, ra_lem.Thickness3, ra_lem.Index, ra_lem.StateCode, ra_lem.Tag, ra_lem.Shape, ra_lem.Offset, ra_lem.Gap, ra_lem.Segments, ra_lem.Thickness2, ra_lem.Inset);
                        #endregion


                        if (ra_lem.Handles.Count > 0)
                        {
                            panel.BuildPaths();
                        }
                        ;

                        // bat dau lay dang kich thuoc truon

                        float xw = panel.InnerTotalWidth / ra_lem.InnerTotalWidth;
                        // xw and dx are derived exactly as in the left-edge case, so only the
                        // right side's displacement shows up in xw, and dx is usually near zero
                        // because the inner left point stays.
                        PointF dxdy = panel.InnerPoint1;
                        float dx = panel.InnerPoint1.X - ra_lem.InnerPoint1.X;
                        List<DoorElement> sss = ComponentOperations.TransformComponents(panel.InnerOuterShape, ra_lem.Joints, Mode.Horizontal2, xw, dxdy, dx);
                        List<DoorLeaf> tg_ss = SegmentListEditor.OffsetSegments(panel.ShapeSource, panel.InnerOuterShape, ra_lem.Strokes, Mode.Horizontal2, xw, dxdy, dx);

                        panel.Joints = sss;
                        panel.Strokes = tg_ss;


                        // Handles are built from the transformed strokes, with the strokes and
                        // joints already set on the panel.
                        List<DoorPanel2> tg_ss_bs = PanelLayout.BuildPanels(tg_ss, ra_lem.Handles, panel);


                        panel.Joints = sss;
                        panel.Strokes = tg_ss;
                        panel.Handles = tg_ss_bs;
                        result.Add(panel);
                    }

                    else
                    {
                        // A panel that does not sit on the guide is passed through as the same
                        // object, not a copy.
                        result.Add(ra_lem);
                    }
                }
            // truong hop co cung chieu doc A-B



            #region
            // mở rộng theo chiều dọc
            if (pK_ngang.Orientation == Fit.Left2)
                foreach (DoorPanel5 ra_lem in panels)
                {
                    // This is the top-edge case: CornerA's Y lies within Step5 of the guide start,
                    // and the guide strictly spans the panel's mid-width (Point1.X + Width/2). It
                    // is tried before the bottom-edge test.
                    if (GeometryHelper.IsYNear(ra_lem.CornerA, pK_ngang.StartPoint, StepValues.Step5) & pK_ngang.StartPoint.X < ra_lem.Point1.X + ra_lem.Width / 2 & pK_ngang.EndPoint.X > ra_lem.Point1.X + ra_lem.Width / 2)
                    {
                        // The top outer corners A and B take the target start Y; C and D stay.
                        PointF sm__1 = new PointF(ra_lem.CornerA.X, target.StartPoint.Y);
                        PointF sm__2 = new PointF(ra_lem.CornerB.X, sm__1.Y);
                        PointF sm__3 = ra_lem.CornerC;
                        PointF sm__4 = ra_lem.CornerD;

                        // The top inner points 1 and 2 take target Corner4 Y.
                        PointF sm____1 = new PointF(ra_lem.Point1.X, target.Corner4.Y);
                        PointF sm____2 = new PointF(ra_lem.Point2.X, sm____1.Y);
                        PointF sm____3 = ra_lem.Point3;
                        PointF sm____4 = ra_lem.Point4;
                        #region
                        panel = new DoorPanel5(sash,
                                                                          sm__1
                                                                       , sm__2
                                                                   , sm__3
                                                                   , sm__4
                                                               , sm____1
                                                               , sm____2
                                                             , sm____3
                                                           , sm____4
                                                       , ra_lem.Width1, ra_lem.InnerWidth1, ra_lem.Width2, ra_lem.InnerWidth2, ra_lem.Width3, ra_lem.InnerWidth3, ra_lem.Width4, ra_lem.InnerWidth4, ra_lem.Width5, ra_lem.InnerWidth5, ra_lem.Width6, ra_lem.InnerWidth6, ra_lem.Width7, ra_lem.InnerWidth7, ra_lem.Width8, ra_lem.InnerWidth8, ra_lem.StyleKey1, ra_lem.StyleKey2, ra_lem.StyleKey3, ra_lem.StyleKey4, ra_lem.StyleKey5, ra_lem.StyleKey6, ra_lem.StyleKey7, ra_lem.StyleKey8, ra_lem.Placement, ra_lem.Flipped, ra_lem.Thickness3, ra_lem.Index, ra_lem.StateCode, ra_lem.Tag, ra_lem.Shape, ra_lem.Offset, ra_lem.Gap, ra_lem.Segments, ra_lem.Thickness2, ra_lem.Inset);
                        #endregion
                        if (ra_lem.Handles.Count > 0)
                        {
                            panel.BuildPaths();
                        }
                        // xw is the inner height ratio and dy is the Y shift. Unlike
                        // SubdivideElements, no Flipped adjustment is made here.
                        float xw = panel.InnerTotalHeight / ra_lem.InnerTotalHeight;
                        PointF dxdy = panel.InnerPoint1;
                        float dy = panel.InnerPoint1.Y - ra_lem.InnerPoint1.Y;

                        List<DoorElement> sss = ComponentOperations.TransformComponents(panel.InnerOuterShape, ra_lem.Joints, Mode.Vertical, xw, dxdy, dy);
                        List<DoorLeaf> tg_ss = SegmentListEditor.OffsetSegments(panel.ShapeSource, panel.InnerOuterShape, ra_lem.Strokes, Mode.Vertical, xw, dxdy, dy);



                        panel.Joints = sss;
                        panel.Strokes = tg_ss;
                        // Handles are built inline after strokes and joints are set, keeping the
                        // same order as the other branches.
                        panel.Handles = PanelLayout.BuildPanels(tg_ss, ra_lem.Handles, panel);
                        result.Add(panel);
                    }
                    else if (GeometryHelper.IsYNear(ra_lem.CornerD, pK_ngang.StartPoint, StepValues.Step5) & pK_ngang.StartPoint.X < ra_lem.Point1.X + ra_lem.Width / 2 & pK_ngang.EndPoint.X > ra_lem.Point1.X + ra_lem.Width / 2)
                    {
                        // This is the bottom-edge case: CornerD's Y lies within Step5 of the guide
                        // start. C and D take the same target start Y used for the top case, and
                        // inner points 3 and 4 take target Corner1 Y.
                        PointF sm__1 = ra_lem.CornerA;
                        PointF sm__2 = ra_lem.CornerB;
                        PointF sm__3 = new PointF(ra_lem.CornerC.X, target.StartPoint.Y);
                        PointF sm__4 = new PointF(ra_lem.CornerD.X, sm__3.Y);

                        PointF sm____1 = ra_lem.Point1;
                        PointF sm____2 = ra_lem.Point2;
                        PointF sm____3 = new PointF(ra_lem.Point3.X, target.Corner1.Y);
                        PointF sm____4 = new PointF(ra_lem.Point4.X, sm____3.Y);
                        #region
                        panel = new DoorPanel5(sash,
                       sm__1
                    , sm__2
                , sm__3
                , sm__4
            , sm____1
            , sm____2
          , sm____3
        , sm____4
                    , ra_lem.Width1, ra_lem.InnerWidth1, ra_lem.Width2, ra_lem.InnerWidth2, ra_lem.Width3, ra_lem.InnerWidth3, ra_lem.Width4, ra_lem.InnerWidth4, ra_lem.Width5, ra_lem.InnerWidth5, ra_lem.Width6, ra_lem.InnerWidth6, ra_lem.Width7, ra_lem.InnerWidth7, ra_lem.Width8, ra_lem.InnerWidth8, ra_lem.StyleKey1, ra_lem.StyleKey2, ra_lem.StyleKey3, ra_lem.StyleKey4, ra_lem.StyleKey5, ra_lem.StyleKey6, ra_lem.StyleKey7, ra_lem.StyleKey8, ra_lem.Placement, ra_lem.Flipped, ra_lem.Thickness3, ra_lem.Index, ra_lem.StateCode, ra_lem.Tag, ra_lem.Shape, ra_lem.Offset, ra_lem.Gap, ra_lem.Segments, ra_lem.Thickness2, ra_lem.Inset);
                        #endregion
                        if (ra_lem.Handles.Count > 0)
                        {
                            panel.BuildPaths();
                        }
                        // Only the bottom moves, so the inner origin usually stays and dy is near
                        // zero, while xw follows the new height.
                        float xw = panel.InnerTotalHeight / ra_lem.InnerTotalHeight;
                        PointF dxdy = panel.InnerPoint1;
                        float dy = panel.InnerPoint1.Y - ra_lem.InnerPoint1.Y;
                        List<DoorElement> sss = ComponentOperations.TransformComponents(panel.InnerOuterShape, ra_lem.Joints, Mode.Vertical, xw, dxdy, dy);
                        List<DoorLeaf> tg_ss = SegmentListEditor.OffsetSegments(panel.ShapeSource, panel.InnerOuterShape, ra_lem.Strokes, Mode.Vertical, xw, dxdy, dy);
                        panel.Joints = sss;
                        panel.Strokes = tg_ss;
                        panel.Handles = PanelLayout.BuildPanels(tg_ss, ra_lem.Handles, panel);


                        result.Add(panel);
                    }
                    else
                    {

                        // Panels that match neither edge test are kept as the same references.
                        result.Add(ra_lem);
                    }
                }
            #endregion



            // If Orientation was neither Right2 nor Left2, this list is still empty.
            return result;
        }
        // Mở rộng chiều ngang của cửa theo 1 trong 2 chiều tồn tại
        public static List<DoorPanel5> CutElementsAlongSegment(SashPanel sash, List<DoorPanel5> panels, SlidingLeaf guide, SlidingLeaf target)
        {
            // This makes the same X-edge moves as the Right2 branch of CutElementsBySegments,
            // without checking orientation and with the right-edge test first. Every panel adds
            // one entry, so the result matches the input in count and order.
            List<DoorPanel5> result = new List<DoorPanel5>();

            DoorPanel5 panel = null;

            // All tests use the non-short-circuit &, so every condition is evaluated even after
            // one fails.
            foreach (DoorPanel5 ra_lem in panels)
            {
                // truong hop thu 1 theo chieu ngang
                // kiem tra xem kich thuoc cua day cach nhau bao xa
                if (GeometryHelper.IsXNear(ra_lem.CornerB, guide.EndPoint, StepValues.Step1) & guide.StartPoint.Y < ra_lem.Point1.Y + ra_lem.Height / 2 & guide.EndPoint.Y > ra_lem.Point1.Y + ra_lem.Height / 2)
                {

                    // The right edge is chosen when CornerB's X is within Step1 of the guide end
                    // and the guide strictly spans the panel's mid-height. A panel that also
                    // matches the left-edge test only has its right edge moved.
                    ;

                    // B and C take the target end X and inner points 2 and 3 take target Corner1
                    // X; A, D, 1 and 4 stay.
                    PointF sm__1 = ra_lem.CornerA;
                    PointF sm__2 = new PointF(target.EndPoint.X, ra_lem.CornerB.Y);
                    PointF sm__3 = new PointF(sm__2.X, ra_lem.CornerC.Y);
                    PointF sm__4 = ra_lem.CornerD;

                    PointF sm____1 = ra_lem.Point1;
                    PointF sm____2 = new PointF(target.Corner1.X, ra_lem.Point2.Y);
                    PointF sm____3 = new PointF(sm____2.X, ra_lem.Point3.Y);
                    PointF sm____4 = ra_lem.Point4;
                    // đay nèo mo rg dien tich cua
                    #region
                    panel = new DoorPanel5(sash,
                 sm__1
              , sm__2
              , sm__3
              , sm__4
            , sm____1
            , sm____2
          , sm____3
          , sm____4
        , ra_lem.Width1, ra_lem.InnerWidth1, ra_lem.Width2, ra_lem.InnerWidth2, ra_lem.Width3, ra_lem.InnerWidth3, ra_lem.Width4, ra_lem.InnerWidth4, ra_lem.Width5, ra_lem.InnerWidth5, ra_lem.Width6, ra_lem.InnerWidth6, ra_lem.Width7, ra_lem.InnerWidth7, ra_lem.Width8, ra_lem.InnerWidth8, ra_lem.StyleKey1, ra_lem.StyleKey2, ra_lem.StyleKey3, ra_lem.StyleKey4, ra_lem.StyleKey5, ra_lem.StyleKey6, ra_lem.StyleKey7, ra_lem.StyleKey8, ra_lem.Placement, ra_lem.Flipped, ra_lem.Thickness3, ra_lem.Index, ra_lem.StateCode, ra_lem.Tag, ra_lem.Shape, ra_lem.Offset, ra_lem.Gap, ra_lem.Segments, ra_lem.Thickness2, ra_lem.Inset);
                    #endregion
                    ;
                    // BuildPaths again runs only for sources that had handles.
                    if (ra_lem.Handles.Count > 0)
                    {
                        panel.BuildPaths();
                    }

                    // Shrinking the inner width from 1000 to 600 gives xw 0.6, and dx stays at
                    // zero if the inner left point did not move.
                    float xw = panel.InnerTotalWidth / ra_lem.InnerTotalWidth;
                    PointF dxdy = panel.InnerPoint1;
                    float dx = panel.InnerPoint1.X - ra_lem.InnerPoint1.X;
                    List<DoorElement> sss = ComponentOperations.TransformComponents(panel.InnerOuterShape, ra_lem.Joints, Mode.Horizontal2, xw, dxdy, dx);
                    // Strokes are offset from ShapeSource into InnerOuterShape, as in the other
                    // Cut method.
                    List<DoorLeaf> tg_ss = SegmentListEditor.OffsetSegments(panel.ShapeSource, panel.InnerOuterShape, ra_lem.Strokes, Mode.Horizontal2, xw, dxdy, dx);



                    panel.Joints = sss;
                    panel.Strokes = tg_ss;
                    panel.Handles = PanelLayout.BuildPanels(tg_ss, ra_lem.Handles, panel);
                    result.Add(panel);
                }

                else if (GeometryHelper.IsXNear(ra_lem.CornerA, guide.StartPoint, StepValues.Step1) & guide.StartPoint.Y < ra_lem.Point1.Y + ra_lem.Height / 2 & guide.EndPoint.Y > ra_lem.Point1.Y + ra_lem.Height / 2)
                {
                    // This is the left-edge case: CornerA's X is within Step1 of the guide start.
                    // A and D take the target start X, and inner points 1 and 4 take target
                    // Corner2 X.
                    PointF sm__1 = new PointF(target.StartPoint.X, ra_lem.CornerA.Y);
                    PointF sm__2 = ra_lem.CornerB;
                    PointF sm__3 = ra_lem.CornerC;
                    PointF sm__4 = new PointF(sm__1.X, ra_lem.CornerD.Y);

                    PointF sm____1 = new PointF(target.Corner2.X, ra_lem.Point1.Y);
                    PointF sm____2 = ra_lem.Point2;
                    PointF sm____3 = ra_lem.Point3;
                    PointF sm____4 = new PointF(sm____1.X, ra_lem.Point4.Y);
                    #region
                    panel = new DoorPanel5(sash,
                 sm__1
              , sm__2
              , sm__3
              , sm__4
            , sm____1
            , sm____2
          , sm____3
          , sm____4
        , ra_lem.Width1, ra_lem.InnerWidth1, ra_lem.Width2, ra_lem.InnerWidth2, ra_lem.Width3, ra_lem.InnerWidth3, ra_lem.Width4, ra_lem.InnerWidth4, ra_lem.Width5, ra_lem.InnerWidth5, ra_lem.Width6, ra_lem.InnerWidth6, ra_lem.Width7, ra_lem.InnerWidth7, ra_lem.Width8, ra_lem.InnerWidth8, ra_lem.StyleKey1, ra_lem.StyleKey2, ra_lem.StyleKey3, ra_lem.StyleKey4, ra_lem.StyleKey5, ra_lem.StyleKey6, ra_lem.StyleKey7, ra_lem.StyleKey8, ra_lem.Placement, ra_lem.Flipped, ra_lem.Thickness3, ra_lem.Index, ra_lem.StateCode, ra_lem.Tag, ra_lem.Shape, ra_lem.Offset, ra_lem.Gap, ra_lem.Segments, ra_lem.Thickness2, ra_lem.Inset);
                    #endregion
                    ; ;
                    if (ra_lem.Handles.Count > 0)
                    {
                        panel.BuildPaths();
                    }
                    // Here dx is the leftward or rightward move of the inner origin, and xw is the
                    // resulting change in inner width.
                    float xw = panel.InnerTotalWidth / ra_lem.InnerTotalWidth;
                    PointF dxdy = panel.InnerPoint1;
                    float dx = panel.InnerPoint1.X - ra_lem.InnerPoint1.X;
                    List<DoorElement> sss = ComponentOperations.TransformComponents(panel.InnerOuterShape, ra_lem.Joints, Mode.Horizontal2, xw, dxdy, dx);
                    List<DoorLeaf> tg_ss = SegmentListEditor.OffsetSegments(panel.ShapeSource, panel.InnerOuterShape, ra_lem.Strokes, Mode.Horizontal2, xw, dxdy, dx);
                    panel.Joints = sss;
                    panel.Strokes = tg_ss;
                    panel.Handles = PanelLayout.BuildPanels(tg_ss, ra_lem.Handles, panel);
                    result.Add(panel);
                }
                else
                {
                    // Unmatched panels go into the result unchanged, as the same objects.
                    result.Add(ra_lem);
                }
            }


            return result;
        }


        /// <summary>
        /// Copies every panel onto outline with the same corners, inner points and settings. No
        /// size changes, so strokes, joints and handles are cloned rather than scaled or shifted.
        /// An empty input gives an empty list.
        /// </summary>
        public static List<DoorPanel5> CloneElements(DoorOutline outline, List<DoorPanel5> panels)
        {
            // The list gets one entry for each input panel, in the same order.
            List<DoorPanel5> ra__ = new List<DoorPanel5>();



            foreach (DoorPanel5 source in panels)
            {
                DoorPanel5 panel = null;

                // Unlike the Cut methods, the copy is built on outline rather than on a sash.
                panel = new DoorPanel5(outline,
                      source.CornerA
                 , source.CornerB
                 , source.CornerC
                 , source.CornerD
                 , source.Point1, source.Point2, source.Point3, source.Point4
             , source.Width1, source.InnerWidth1, source.Width2, source.InnerWidth2, source.Width3, source.InnerWidth3, source.Width4, source.InnerWidth4, source.Width5, source.InnerWidth5, source.Width6, source.InnerWidth6, source.Width7, source.InnerWidth7, source.Width8, source.InnerWidth8, source.StyleKey1, source.StyleKey2, source.StyleKey3, source.StyleKey4, source.StyleKey5, source.StyleKey6, source.StyleKey7, source.StyleKey8, source.Placement, source.Flipped, source.Thickness3, source.Index, source.StateCode, source.Tag, source.Shape, source.Offset, source.Gap, source.Segments, source.Thickness2, source.Inset);

                // BuildPaths runs only for sources with handles, before the contents are cloned.
                if (source.Handles.Count > 0)
                {
                    panel.BuildPaths();
                }

                // hoan thien thong so cua body tra ra
                List<DoorLeaf> strokes = SegmentListEditor.CloneSegments(panel.InnerOuterShape, source.Strokes);
                // Strokes are cloned against the new panel's inner shape and set before the
                // handles are rebuilt.
                panel.Strokes = strokes;

                // Joints are cloned through CloneComponentsWithAdjustedEnds against the same new
                // inner shape.
                List<DoorElement> joints = ComponentOperations.CloneComponentsWithAdjustedEnds(panel.InnerOuterShape, source.Joints);
                panel.Joints = joints;


                // Handles are produced from the source handles and the new panel, which already
                // holds its cloned strokes and joints at this point.
                List<DoorPanel2> tg_ss_bs = PanelLayout.ReapplyEndpoints(source.Handles, panel);
                panel.Handles = tg_ss_bs;





                ra__.Add(panel);

            }
            // Each entry is a newly constructed panel; no source object is reused.
            return ra__;

        }





    }
}
