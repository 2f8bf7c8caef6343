/*
 * Computes and draws three nested four-cornered outlines (outer, inner and border) for a door
 * panel piece, plus two small holders of measured or stored values. The DoorPanel2 constructor
 * takes the hinge-side and latch-side edge points, two base corners and three widths. It picks a
 * corner treatment from the CutPattern and SegmentPosition, places every remaining corner relative
 * to the baseline HingeBottom.Y, and turns each outline into a GraphicsPath. Draw later fills and
 * outlines one of those paths per call. GetInnerEdges hands out the inner outline's sides as Arc
 * segments. EdgeDimensions measures two opposite sides of a quad and requests a DrainSettings
 * record for each length through ServerApi.
 */
using System.Collections.Generic;
using System.Drawing;

using BravaTia.Api;
using BravaTia.DuongHinhhoc;
using BravaTia.SulyDuonghinhhoc;

namespace BravaTia.ThanhphanHecua
{
    /// <summary>
    /// All fields are public and are filled once by the full constructor; the parameterless
    /// constructor leaves every point at (0,0) and the three paths null, so Draw needs an instance
    /// built through the full constructor.
    /// </summary>
    public class DoorPanel2
    {
        /// <summary>
        /// HingeTop and HingeBottom form the start edge; it is only consulted when EdgePosition is
        /// eDau_, and is used as a line only when it is not vertical.
        /// </summary>
        public PointF HingeTop;
        /// <summary>
        /// LatchTop and LatchBottom form the end edge, consulted only for eCuoi_ and used as a line
        /// only when it is not vertical.
        /// </summary>
        public PointF LatchTop;
        public PointF LatchBottom;
        public PointF HingeBottom;
        /// <summary>
        /// OuterFirst and OuterSecond are computed at height hw - OuterWidth, while OuterThird and
        /// OuterFourth come from the caller; the polygon runs First, Second, Third, Fourth, so
        /// First sits above Fourth and Second above Third.
        /// </summary>
        public PointF OuterFirst;
        public PointF OuterSecond;
        public PointF OuterThird;
        public PointF OuterFourth;
        public CutPattern Shape;

        /// <summary>
        /// Inner corners: First and Second sit at hw - InnerWidth, Third and Fourth on the baseline
        /// hw (or on the hinge/latch bottom point).
        /// </summary>
        public PointF InnerFirst;
        public PointF InnerSecond;
        public PointF InnerThird;
        public PointF InnerFourth;
        /// <summary>
        /// Border corners follow the inner ones but sit ExtraWidth lower at the top and reach
        /// ExtraWidth further out sideways in most branches.
        /// </summary>
        public PointF BorderFirst;
        public PointF BorderSecond;
        public PointF BorderThird;
        public PointF BorderFourth;

        public float OuterWidth;
        public float InnerWidth;
        /// <summary>
        /// Derived value, InnerWidth - ExtraWidth, rather than an input.
        /// </summary>
        public float BorderWidth;
        /// <summary>
        /// Besides shaping the border, a value of zero or less makes Draw skip the border path
        /// entirely.
        /// </summary>
        public float ExtraWidth;

        public string Label;

        public SegmentPosition EdgePosition;

        /// <summary>
        /// Built once at the end of the constructor from the corner fields; changing a corner
        /// afterwards does not update these paths.
        /// </summary>
        public System.Drawing.Drawing2D.GraphicsPath OuterPath;
        public System.Drawing.Drawing2D.GraphicsPath InnerPath;
        public System.Drawing.Drawing2D.GraphicsPath BorderPath;

        public PointF LabelAnchor;
        /// <summary>
        /// One-shot flag: Draw swaps the brush when it is set and clears it at the end of every
        /// call, so it must be set again before each repaint.
        /// </summary>
        public bool IsHighlighted = false;

        public DoorPanel2()
        {
        }

        /// <summary>
        /// pwT becomes OuterWidth and pWK InnerWidth; note the fifth argument pp4 is stored as
        /// OuterFourth and the sixth, pp3, as OuterThird.
        /// </summary>
        public DoorPanel2(PointF pp01, PointF pp02, PointF pp03, PointF pp04, PointF pp4, PointF pp3, CutPattern shapeKind, string label, float pwT, float pWK, float extraWidth, SegmentPosition edgePosition)
        {
            HingeTop = pp01;
            LatchTop = pp02;
            LatchBottom = pp03;
            HingeBottom = pp04;
            OuterThird = pp3;
            OuterFourth = pp4;

            Shape = shapeKind;

            Label = label;
            OuterWidth = pwT;
            InnerWidth = pWK;
            ExtraWidth = extraWidth;

            EdgePosition = edgePosition;

            // wKT is how far the inner outline reaches sideways past the outer one; e.g.
            // OuterWidth 60 and InnerWidth 40 give wKT 20.
            float wKT = OuterWidth - InnerWidth;
            BorderWidth = InnerWidth - ExtraWidth;
            // Without this, InnerWidth 0 and ExtraWidth 5 would give BorderWidth -5 and put the
            // border's top below the baseline; forcing 0 flattens it onto the baseline instead.
            if (InnerWidth == 0) BorderWidth = 0;
            // Every top corner is placed relative to HingeBottom.Y, and every computed bottom
            // corner sits exactly on it, whatever the Y of OuterThird, OuterFourth or LatchBottom.
            float hw = HingeBottom.Y;
            PointF[] pG = { };
            PointF[] pK = { };
            PointF[] pT = { };
            // In this pattern a slanted hinge or latch edge is followed directly: the inner and
            // border outlines share the edge's own line and its bottom point, with no offset.
            if (Shape == CutPattern.eCheo)
            {
                if (edgePosition == SegmentPosition.eDau_)
                {
                    // A vertical edge has no slope-intercept form, so only a slanted edge is
                    // turned into a line; a vertical one falls to the plain-coordinate branch
                    // below.
                    if (HingeTop.X != HingeBottom.X)
                    {
                        // The two values of the returned Extent are passed on as slope and
                        // intercept, and IntersectLines is given 0 and a Y so each corner lands
                        // where the edge meets that height.
                        Extent startEdge = SlopeLines.SlopeInterceptFromPoints(HingeTop, HingeBottom);

                        OuterFirst = SlopeLines.LineIntersector.IntersectLines(startEdge.Width, startEdge.Height, 0, hw - OuterWidth);
                        OuterSecond = new PointF(OuterThird.X, hw - OuterWidth);
                        InnerFirst = SlopeLines.LineIntersector.IntersectLines(startEdge.Width, startEdge.Height, 0, (hw - InnerWidth));
                        // Uses OuterSecond, assigned just above, whose X equals OuterThird.X; that
                        // assignment must come first or the far side would be offset from (0,0).
                        InnerSecond = new PointF(OuterSecond.X + wKT, (hw - InnerWidth));
                        InnerThird = new PointF(OuterSecond.X + wKT, hw);
                        // The inner and border outlines both end at the hinge bottom itself, so
                        // their start side runs along the original slanted edge.
                        InnerFourth = HingeBottom;

                        BorderFirst = SlopeLines.LineIntersector.IntersectLines(startEdge.Width, startEdge.Height, 0, (hw - BorderWidth));
                        BorderSecond = new PointF(OuterSecond.X + wKT + ExtraWidth, (hw - BorderWidth));
                        BorderThird = new PointF(OuterSecond.X + wKT + ExtraWidth, hw);
                        BorderFourth = HingeBottom;
                    }
                    else
                    {
                        // With a vertical hinge edge, the start side of the inner and border
                        // outlines stays flush at OuterFourth.X; only the far side is pushed out
                        // by wKT (and ExtraWidth for the border).
                        OuterFirst = new PointF(OuterFourth.X, hw - OuterWidth);
                        OuterSecond = new PointF(OuterThird.X, hw - OuterWidth);
                        InnerFirst = new PointF(OuterFourth.X, (hw - InnerWidth));
                        InnerSecond = new PointF(OuterThird.X + wKT, (hw - InnerWidth));
                        InnerThird = new PointF(OuterSecond.X + wKT, hw);
                        InnerFourth = HingeBottom;

                        BorderFirst = new PointF(OuterFourth.X, (hw - BorderWidth));
                        BorderSecond = new PointF(OuterThird.X + wKT + ExtraWidth, (hw - BorderWidth));
                        BorderThird = new PointF(OuterSecond.X + wKT + ExtraWidth, hw);
                        BorderFourth = HingeBottom;
                    }

                }
                // Middle pieces widen the inner outline by wKT on both sides. For example,
                // OuterFourth.X 0, OuterThird.X 500, hw 1000, OuterWidth 60, InnerWidth 40 and
                // ExtraWidth 5 give an outer top at y 940. The inner outline spans x -20 to 520
                // and y 960 to 1000, and the border spans x -25 to 525 and y 965 to 1000.
                if (edgePosition == SegmentPosition.eGiua_)
                {
                    OuterFirst = new PointF(OuterFourth.X, hw - OuterWidth);
                    OuterSecond = new PointF(OuterThird.X, hw - OuterWidth);
                    InnerFirst = new PointF(OuterFourth.X - wKT, hw - InnerWidth);
                    InnerSecond = new PointF(OuterThird.X + wKT, hw - InnerWidth);
                    InnerThird = new PointF(OuterThird.X + wKT, hw);
                    InnerFourth = new PointF(OuterFourth.X - wKT, hw);

                    BorderFirst = new PointF((OuterFourth.X - wKT - ExtraWidth), (hw - BorderWidth));
                    BorderSecond = new PointF(OuterThird.X + wKT + ExtraWidth, hw - BorderWidth);
                    BorderThird = new PointF(OuterThird.X + wKT + ExtraWidth, hw);
                    BorderFourth = new PointF((OuterFourth.X - wKT - ExtraWidth), hw);
                }
                // End pieces mirror the slanted start case: the latch edge line carries the Second
                // corners, the Third corners are LatchBottom, and the start side is pushed out by
                // wKT.
                if (edgePosition == SegmentPosition.eCuoi_)
                {
                    if (LatchTop.X != LatchBottom.X)
                    {
                        Extent endEdge = SlopeLines.SlopeInterceptFromPoints(LatchTop, LatchBottom);
                        OuterFirst = new PointF(OuterFourth.X, hw - OuterWidth);
                        OuterSecond = SlopeLines.LineIntersector.IntersectLines(endEdge.Width, endEdge.Height, 0, hw - OuterWidth);

                        // OuterFirst.X equals OuterFourth.X here, so the inner start side moves
                        // wKT toward lower X.
                        InnerFirst = new PointF(OuterFirst.X - wKT, (hw - InnerWidth));
                        InnerSecond = SlopeLines.LineIntersector.IntersectLines(endEdge.Width, endEdge.Height, 0, (hw - InnerWidth));
                        InnerThird = LatchBottom;
                        InnerFourth = new PointF(OuterFirst.X - wKT, hw);

                        BorderFirst = new PointF(OuterFirst.X - wKT - ExtraWidth, (hw - BorderWidth));
                        BorderSecond = SlopeLines.LineIntersector.IntersectLines(endEdge.Width, endEdge.Height, 0, (hw - BorderWidth));
                        BorderThird = LatchBottom;
                        BorderFourth = new PointF(OuterFirst.X - wKT - ExtraWidth, hw);
                    }
                    else
                    {
                        // Unlike the vertical start case, a vertical latch edge widens both sides,
                        // giving the same corners as a middle piece.
                        OuterFirst = new PointF(OuterFourth.X, hw - OuterWidth);
                        OuterSecond = new PointF(OuterThird.X, hw - OuterWidth);
                        InnerFirst = new PointF(OuterFourth.X - wKT, hw - InnerWidth);
                        InnerSecond = new PointF(OuterThird.X + wKT, hw - InnerWidth);
                        InnerThird = new PointF(OuterThird.X + wKT, hw);
                        InnerFourth = new PointF(OuterFourth.X - wKT, hw);

                        BorderFirst = new PointF((OuterFourth.X - wKT - ExtraWidth), (hw - BorderWidth));
                        BorderSecond = new PointF(OuterThird.X + wKT + ExtraWidth, hw - BorderWidth);
                        BorderThird = new PointF(OuterThird.X + wKT + ExtraWidth, hw);
                        BorderFourth = new PointF((OuterFourth.X - wKT - ExtraWidth), hw);
                    }

                }
            }

            // Here the start side uses lines parallel to the hinge edge, shifted by wKT and wKT +
            // ExtraWidth, while the end side follows the latch edge directly as in eCheo.
            if (Shape == CutPattern.eCheocheovuong)
            {
                if (edgePosition == SegmentPosition.eDau_)
                {
                    if (HingeTop.X != HingeBottom.X)
                    {
                        Extent startEdge = SlopeLines.SlopeInterceptFromPoints(HingeTop, HingeBottom);
                        // OffsetLinePoint yields the hinge edge moved by wKT (inner) and by wKT +
                        // ExtraWidth (border), so the inner and border start sides stay parallel
                        // to the slanted edge instead of meeting at HingeBottom.
                        Extent innerEdge = SlopeLines.OffsetLinePoint(HingeTop, HingeBottom, wKT, SashCount.Option0);
                        Extent borderEdge = SlopeLines.OffsetLinePoint(HingeTop, HingeBottom, wKT + ExtraWidth, SashCount.Option0);

                        OuterFirst = SlopeLines.LineIntersector.IntersectLines(startEdge.Width, startEdge.Height, 0, hw - OuterWidth);
                        OuterSecond = new PointF(OuterThird.X, hw - OuterWidth);
                        InnerFirst = SlopeLines.LineIntersector.IntersectLines(innerEdge.Width, innerEdge.Height, 0, (hw - InnerWidth));
                        InnerSecond = new PointF(OuterSecond.X + wKT, (hw - InnerWidth));
                        InnerThird = new PointF(OuterSecond.X + wKT, hw);
                        // The bottom start corner is where the offset line reaches the baseline,
                        // not HingeBottom.
                        InnerFourth = SlopeLines.LineIntersector.IntersectLines(innerEdge.Width, innerEdge.Height, 0, (hw));

                        BorderFirst = SlopeLines.LineIntersector.IntersectLines(borderEdge.Width, borderEdge.Height, 0, (hw - BorderWidth));
                        BorderSecond = new PointF(OuterSecond.X + wKT + ExtraWidth, (hw - BorderWidth));
                        BorderThird = new PointF(OuterSecond.X + wKT + ExtraWidth, hw);
                        BorderFourth = SlopeLines.LineIntersector.IntersectLines(borderEdge.Width, borderEdge.Height, 0, hw);
                    }
                    else
                    {
                        // A vertical hinge edge here widens both sides like a middle piece, unlike
                        // the flush start side of eCheo.
                        OuterFirst = new PointF(OuterFourth.X, hw - OuterWidth);
                        OuterSecond = new PointF(OuterThird.X, hw - OuterWidth);
                        InnerFirst = new PointF(OuterFirst.X - wKT, (hw - InnerWidth));
                        InnerSecond = new PointF(OuterSecond.X + wKT, (hw - InnerWidth));
                        InnerThird = new PointF(OuterThird.X + wKT, hw);
                        InnerFourth = new PointF(OuterFourth.X - wKT, hw);

                        BorderFirst = new PointF(OuterFirst.X - wKT - ExtraWidth, (hw - BorderWidth));
                        BorderSecond = new PointF(OuterSecond.X + wKT + ExtraWidth, (hw - BorderWidth));
                        BorderThird = new PointF(OuterThird.X + wKT + ExtraWidth, hw);
                        BorderFourth = new PointF(OuterFourth.X - wKT - ExtraWidth, hw);
                    }

                }
                if (edgePosition == SegmentPosition.eGiua_)
                {
                    OuterFirst = new PointF(OuterFourth.X, hw - OuterWidth);
                    OuterSecond = new PointF(OuterThird.X, hw - OuterWidth);
                    InnerFirst = new PointF(OuterFourth.X - wKT, hw - InnerWidth);
                    InnerSecond = new PointF(OuterThird.X + wKT, hw - InnerWidth);
                    InnerThird = new PointF(OuterThird.X + wKT, hw);
                    InnerFourth = new PointF(OuterFourth.X - wKT, hw);

                    BorderFirst = new PointF((OuterFourth.X - wKT - ExtraWidth), (hw - BorderWidth));
                    BorderSecond = new PointF(OuterThird.X + wKT + ExtraWidth, hw - BorderWidth);
                    BorderThird = new PointF(OuterThird.X + wKT + ExtraWidth, hw);
                    BorderFourth = new PointF((OuterFourth.X - wKT - ExtraWidth), hw);
                }
                // The end side follows the latch edge with no offset, the same corners as eCheo.
                if (edgePosition == SegmentPosition.eCuoi_)
                {
                    if (LatchTop.X != LatchBottom.X)
                    {
                        Extent endEdge = SlopeLines.SlopeInterceptFromPoints(LatchTop, LatchBottom);

                        OuterFirst = new PointF(OuterFourth.X, hw - OuterWidth);
                        OuterSecond = SlopeLines.LineIntersector.IntersectLines(endEdge.Width, endEdge.Height, 0, hw - OuterWidth);

                        InnerFirst = new PointF(OuterFirst.X - wKT, (hw - InnerWidth));
                        InnerSecond = SlopeLines.LineIntersector.IntersectLines(endEdge.Width, endEdge.Height, 0, (hw - InnerWidth));
                        InnerThird = LatchBottom;
                        InnerFourth = new PointF(OuterFirst.X - wKT, hw);

                        BorderFirst = new PointF(OuterFirst.X - wKT - ExtraWidth, (hw - BorderWidth));
                        BorderSecond = SlopeLines.LineIntersector.IntersectLines(endEdge.Width, endEdge.Height, 0, (hw - BorderWidth));
                        BorderThird = LatchBottom;
                        BorderFourth = new PointF(OuterFirst.X - wKT - ExtraWidth, hw);
                    }
                    else
                    {
                        OuterFirst = new PointF(OuterFourth.X, hw - OuterWidth);
                        OuterSecond = new PointF(OuterThird.X, hw - OuterWidth);
                        InnerFirst = new PointF(OuterFourth.X - wKT, hw - InnerWidth);
                        InnerSecond = new PointF(OuterThird.X + wKT, hw - InnerWidth);
                        InnerThird = new PointF(OuterThird.X + wKT, hw);
                        InnerFourth = new PointF(OuterFourth.X - wKT, hw);

                        BorderFirst = new PointF((OuterFourth.X - wKT - ExtraWidth), (hw - BorderWidth));
                        BorderSecond = new PointF(OuterThird.X + wKT + ExtraWidth, hw - BorderWidth);
                        BorderThird = new PointF(OuterThird.X + wKT + ExtraWidth, hw);
                        BorderFourth = new PointF((OuterFourth.X - wKT - ExtraWidth), hw);
                    }

                }
            }

            // The mirror of eCheocheovuong: the start side follows the hinge edge directly as in
            // eCheo, while a slanted end side uses lines parallel to the latch edge.
            if (Shape == CutPattern.eCheovuongcheo)
            {
                if (edgePosition == SegmentPosition.eDau_)
                {
                    if (HingeTop.X != HingeBottom.X)
                    {
                        Extent startEdge = SlopeLines.SlopeInterceptFromPoints(HingeTop, HingeBottom);

                        OuterFirst = SlopeLines.LineIntersector.IntersectLines(startEdge.Width, startEdge.Height, 0, hw - OuterWidth);
                        OuterSecond = new PointF(OuterThird.X, hw - OuterWidth);
                        InnerFirst = SlopeLines.LineIntersector.IntersectLines(startEdge.Width, startEdge.Height, 0, (hw - InnerWidth));
                        InnerSecond = new PointF(OuterSecond.X + wKT, (hw - InnerWidth));
                        InnerThird = new PointF(OuterSecond.X + wKT, hw);
                        InnerFourth = HingeBottom;

                        BorderFirst = SlopeLines.LineIntersector.IntersectLines(startEdge.Width, startEdge.Height, 0, (hw - BorderWidth));
                        BorderSecond = new PointF(OuterSecond.X + wKT + ExtraWidth, (hw - BorderWidth));
                        BorderThird = new PointF(OuterSecond.X + wKT + ExtraWidth, hw);
                        BorderFourth = HingeBottom;
                    }
                    else
                    {
                        // A vertical hinge edge keeps the start side flush at OuterFourth.X, as in
                        // eCheo.
                        OuterFirst = new PointF(OuterFourth.X, hw - OuterWidth);
                        OuterSecond = new PointF(OuterThird.X, hw - OuterWidth);
                        InnerFirst = new PointF(OuterFourth.X, (hw - InnerWidth));
                        InnerSecond = new PointF(OuterThird.X + wKT, (hw - InnerWidth));
                        InnerThird = new PointF(OuterSecond.X + wKT, hw);
                        InnerFourth = HingeBottom;

                        BorderFirst = new PointF(OuterFourth.X, (hw - BorderWidth));
                        BorderSecond = new PointF(OuterThird.X + wKT + ExtraWidth, (hw - BorderWidth));
                        BorderThird = new PointF(OuterSecond.X + wKT + ExtraWidth, hw);
                        BorderFourth = HingeBottom;
                    }

                }
                if (edgePosition == SegmentPosition.eGiua_)
                {
                    OuterFirst = new PointF(OuterFourth.X, hw - OuterWidth);
                    OuterSecond = new PointF(OuterThird.X, hw - OuterWidth);
                    InnerFirst = new PointF(OuterFourth.X - wKT, hw - InnerWidth);
                    InnerSecond = new PointF(OuterThird.X + wKT, hw - InnerWidth);
                    InnerThird = new PointF(OuterThird.X + wKT, hw);
                    InnerFourth = new PointF(OuterFourth.X - wKT, hw);

                    BorderFirst = new PointF((OuterFourth.X - wKT - ExtraWidth), (hw - BorderWidth));
                    BorderSecond = new PointF(OuterThird.X + wKT + ExtraWidth, hw - BorderWidth);
                    BorderThird = new PointF(OuterThird.X + wKT + ExtraWidth, hw);
                    BorderFourth = new PointF((OuterFourth.X - wKT - ExtraWidth), hw);
                }
                if (edgePosition == SegmentPosition.eCuoi_)
                {
                    if (LatchTop.X != LatchBottom.X)
                    {
                        Extent endEdge = SlopeLines.SlopeInterceptFromPoints(LatchTop, LatchBottom);
                        // The latch edge is moved by wKT and by wKT + ExtraWidth to give the inner
                        // and border end sides.
                        Extent innerEdge = SlopeLines.OffsetLinePoint(LatchTop, LatchBottom, wKT, SashCount.Option0);
                        Extent borderEdge = SlopeLines.OffsetLinePoint(LatchTop, LatchBottom, wKT + ExtraWidth, SashCount.Option0);

                        OuterFirst = new PointF(OuterFourth.X, hw - OuterWidth);
                        OuterSecond = SlopeLines.LineIntersector.IntersectLines(endEdge.Width, endEdge.Height, 0, hw - OuterWidth);

                        InnerFirst = new PointF(OuterFirst.X - wKT, (hw - InnerWidth));
                        InnerSecond = SlopeLines.LineIntersector.IntersectLines(innerEdge.Width, innerEdge.Height, 0, (hw - InnerWidth));
                        // Both end-side corners come from the offset line, so InnerThird is not
                        // LatchBottom in this pattern.
                        InnerThird = SlopeLines.LineIntersector.IntersectLines(innerEdge.Width, innerEdge.Height, 0, hw);
                        InnerFourth = new PointF(OuterFirst.X - wKT, hw);

                        BorderFirst = new PointF(OuterFirst.X - wKT - ExtraWidth, (hw - BorderWidth));
                        BorderSecond = SlopeLines.LineIntersector.IntersectLines(borderEdge.Width, borderEdge.Height, 0, (hw - BorderWidth));
                        BorderThird = SlopeLines.LineIntersector.IntersectLines(borderEdge.Width, borderEdge.Height, 0, hw);
                        BorderFourth = new PointF(OuterFirst.X - wKT - ExtraWidth, hw);
                    }
                    else
                    {
                        // A vertical latch edge widens both sides like a middle piece.
                        OuterFirst = new PointF(OuterFourth.X, hw - OuterWidth);
                        OuterSecond = new PointF(OuterThird.X, hw - OuterWidth);
                        InnerFirst = new PointF(OuterFourth.X - wKT, hw - InnerWidth);
                        InnerSecond = new PointF(OuterThird.X + wKT, hw - InnerWidth);
                        InnerThird = new PointF(OuterThird.X + wKT, hw);
                        InnerFourth = new PointF(OuterFourth.X - wKT, hw);

                        BorderFirst = new PointF((OuterFourth.X - wKT - ExtraWidth), (hw - BorderWidth));
                        BorderSecond = new PointF(OuterThird.X + wKT + ExtraWidth, hw - BorderWidth);
                        BorderThird = new PointF(OuterThird.X + wKT + ExtraWidth, hw);
                        BorderFourth = new PointF((OuterFourth.X - wKT - ExtraWidth), hw);
                    }
                }
            }

            // These three patterns share one treatment: slanted start and end edges are both
            // replaced by parallel offset lines for the inner and border outlines.
            if ((Shape == CutPattern.eCheoVuong) || (Shape == CutPattern.eVuong1) || (Shape == CutPattern.eVuong2))
            {
                if (edgePosition == SegmentPosition.eDau_)
                {
                    if (HingeTop.X != HingeBottom.X)
                    {
                        Extent startEdge = SlopeLines.SlopeInterceptFromPoints(HingeTop, HingeBottom);
                        Extent innerEdge = SlopeLines.OffsetLinePoint(HingeTop, HingeBottom, wKT, SashCount.Option0);
                        Extent borderEdge = SlopeLines.OffsetLinePoint(HingeTop, HingeBottom, wKT + ExtraWidth, SashCount.Option0);

                        OuterFirst = SlopeLines.LineIntersector.IntersectLines(startEdge.Width, startEdge.Height, 0, hw - OuterWidth);
                        OuterSecond = new PointF(OuterThird.X, hw - OuterWidth);
                        InnerFirst = SlopeLines.LineIntersector.IntersectLines(innerEdge.Width, innerEdge.Height, 0, (hw - InnerWidth));
                        InnerSecond = new PointF(OuterSecond.X + wKT, (hw - InnerWidth));
                        InnerThird = new PointF(OuterSecond.X + wKT, hw);
                        InnerFourth = SlopeLines.LineIntersector.IntersectLines(innerEdge.Width, innerEdge.Height, 0, (hw));

                        BorderFirst = SlopeLines.LineIntersector.IntersectLines(borderEdge.Width, borderEdge.Height, 0, (hw - BorderWidth));
                        BorderSecond = new PointF(OuterSecond.X + wKT + ExtraWidth, (hw - BorderWidth));
                        BorderThird = new PointF(OuterSecond.X + wKT + ExtraWidth, hw);
                        BorderFourth = SlopeLines.LineIntersector.IntersectLines(borderEdge.Width, borderEdge.Height, 0, hw);
                    }
                    else
                    {
                        // A vertical hinge edge widens both sides, as for a middle piece.
                        OuterFirst = new PointF(OuterFourth.X, hw - OuterWidth);
                        OuterSecond = new PointF(OuterThird.X, hw - OuterWidth);
                        InnerFirst = new PointF(OuterFirst.X - wKT, (hw - InnerWidth));
                        InnerSecond = new PointF(OuterSecond.X + wKT, (hw - InnerWidth));
                        InnerThird = new PointF(OuterThird.X + wKT, hw);
                        InnerFourth = new PointF(OuterFourth.X - wKT, hw);

                        BorderFirst = new PointF(OuterFirst.X - wKT - ExtraWidth, (hw - BorderWidth));
                        BorderSecond = new PointF(OuterSecond.X + wKT + ExtraWidth, (hw - BorderWidth));
                        BorderThird = new PointF(OuterThird.X + wKT + ExtraWidth, hw);
                        BorderFourth = new PointF(OuterFourth.X - wKT - ExtraWidth, hw);
                    }

                }
                if (edgePosition == SegmentPosition.eGiua_)
                {
                    OuterFirst = new PointF(OuterFourth.X, hw - OuterWidth);
                    OuterSecond = new PointF(OuterThird.X, hw - OuterWidth);
                    InnerFirst = new PointF(OuterFourth.X - wKT, hw - InnerWidth);
                    InnerSecond = new PointF(OuterThird.X + wKT, hw - InnerWidth);
                    InnerThird = new PointF(OuterThird.X + wKT, hw);
                    InnerFourth = new PointF(OuterFourth.X - wKT, hw);

                    BorderFirst = new PointF((OuterFourth.X - wKT - ExtraWidth), (hw - BorderWidth));
                    BorderSecond = new PointF(OuterThird.X + wKT + ExtraWidth, hw - BorderWidth);
                    BorderThird = new PointF(OuterThird.X + wKT + ExtraWidth, hw);
                    BorderFourth = new PointF((OuterFourth.X - wKT - ExtraWidth), hw);
                }
                // The end side uses the same offset-line construction as eCheovuongcheo.
                if (edgePosition == SegmentPosition.eCuoi_)
                {
                    if (LatchTop.X != LatchBottom.X)
                    {
                        Extent endEdge = SlopeLines.SlopeInterceptFromPoints(LatchTop, LatchBottom);
                        Extent innerEdge = SlopeLines.OffsetLinePoint(LatchTop, LatchBottom, wKT, SashCount.Option0);
                        Extent borderEdge = SlopeLines.OffsetLinePoint(LatchTop, LatchBottom, wKT + ExtraWidth, SashCount.Option0);

                        OuterFirst = new PointF(OuterFourth.X, hw - OuterWidth);
                        OuterSecond = SlopeLines.LineIntersector.IntersectLines(endEdge.Width, endEdge.Height, 0, hw - OuterWidth);

                        InnerFirst = new PointF(OuterFirst.X - wKT, (hw - InnerWidth));
                        InnerSecond = SlopeLines.LineIntersector.IntersectLines(innerEdge.Width, innerEdge.Height, 0, (hw - InnerWidth));
                        InnerThird = SlopeLines.LineIntersector.IntersectLines(innerEdge.Width, innerEdge.Height, 0, hw);
                        InnerFourth = new PointF(OuterFirst.X - wKT, hw);

                        BorderFirst = new PointF(OuterFirst.X - wKT - ExtraWidth, (hw - BorderWidth));
                        BorderSecond = SlopeLines.LineIntersector.IntersectLines(borderEdge.Width, borderEdge.Height, 0, (hw - BorderWidth));
                        BorderThird = SlopeLines.LineIntersector.IntersectLines(borderEdge.Width, borderEdge.Height, 0, hw);
                        BorderFourth = new PointF(OuterFirst.X - wKT - ExtraWidth, hw);
                    }
                    else
                    {
                        // A vertical latch edge gives middle-piece corners.
                        OuterFirst = new PointF(OuterFourth.X, hw - OuterWidth);
                        OuterSecond = new PointF(OuterThird.X, hw - OuterWidth);
                        InnerFirst = new PointF(OuterFourth.X - wKT, hw - InnerWidth);
                        InnerSecond = new PointF(OuterThird.X + wKT, hw - InnerWidth);
                        InnerThird = new PointF(OuterThird.X + wKT, hw);
                        InnerFourth = new PointF(OuterFourth.X - wKT, hw);

                        BorderFirst = new PointF((OuterFourth.X - wKT - ExtraWidth), (hw - BorderWidth));
                        BorderSecond = new PointF(OuterThird.X + wKT + ExtraWidth, hw - BorderWidth);
                        BorderThird = new PointF(OuterThird.X + wKT + ExtraWidth, hw);
                        BorderFourth = new PointF((OuterFourth.X - wKT - ExtraWidth), hw);
                    }
                }
            }

            // Built after the branches; a Shape or edgePosition matched by none of them leaves
            // every computed corner at its default (0,0), and the polygons are then built from
            // those.
            pT = new PointF[] { OuterFirst, OuterSecond, OuterThird, OuterFourth };
            pK = new PointF[] { InnerFirst, InnerSecond, InnerThird, InnerFourth };
            pG = new PointF[] { BorderFirst, BorderSecond, BorderThird, BorderFourth };

            OuterPath = new System.Drawing.Drawing2D.GraphicsPath();
            InnerPath = new System.Drawing.Drawing2D.GraphicsPath();
            BorderPath = new System.Drawing.Drawing2D.GraphicsPath();
            // AddPolygon closes each figure, so the last corner joins back to the first without a
            // repeated point.
            OuterPath.AddPolygon(pT);
            InnerPath.AddPolygon(pK);
            BorderPath.AddPolygon(pG);
        }

        /// <summary>
        /// Fills and outlines at most one of the three paths per call, chosen by mode; any other
        /// Category2 value draws nothing but still clears the highlight.
        /// </summary>
        public void Draw(System.Drawing.Graphics pGrs, Category2 mode, System.Drawing.SolidBrush brush)
        {
            System.Drawing.SolidBrush fillBrush = brush;
            if (IsHighlighted == true)
            {
                // While highlighted, the caller's brush is ignored for this one draw.
                fillBrush = AppBrushes.InactiveCaptionBrush;
            }
            if (mode == Category2.Outer)
            {
                pGrs.FillPath(fillBrush, OuterPath);
                pGrs.DrawPath(AppPens.BlackPen, OuterPath);
            }
            if (mode == Category2.Filled)
            {
                pGrs.FillPath(fillBrush, InnerPath);
                pGrs.DrawPath(AppPens.BlackPen, InnerPath);
            }
            // The border is only drawn when ExtraWidth is positive; with zero it would coincide
            // with the inner outline.
            if ((mode == Category2.Border) && ExtraWidth > 0)
            {
                pGrs.FillPath(fillBrush, BorderPath);
                pGrs.DrawPath(AppPens.BlackPen, BorderPath);
            }
            // Cleared unconditionally, so highlighting lasts exactly one Draw call.
            IsHighlighted = false;
        }

        /// <summary>
        /// Returns a new list of four Arc segments walking the inner corners in polygon order.
        /// </summary>
        public List<Arc> GetInnerEdges()
        {
            List<Arc> edges = new List<Arc>();
            Arc edge1 = new Arc(InnerFirst, InnerSecond);
            Arc edge2 = new Arc(InnerSecond, InnerThird);
            Arc edge3 = new Arc(InnerThird, InnerFourth);
            // Closes the loop from the last corner back to the first.
            Arc edge4 = new Arc(InnerFourth, InnerFirst);
            edges.AddRange(new Arc[] { edge1, edge2, edge3, edge4 });
            return edges;
        }

        /// <summary>
        /// Shallow copy: the points are copied, but the clone and the original share the same three
        /// GraphicsPath objects, so disposing or editing one's path affects both.
        /// </summary>
        public DoorPanel2 Clone()
        {
            return (DoorPanel2)this.MemberwiseClone();
        }
    }

    public class PanelSettings
    {
        // Left and right gap of the rail, and the spacing of its screws.
        public float RotationZ;
        public float ScaleFactor;
        public float DefaultHeightLimit;
        public bool IsVisible;
        public bool IsLocked;

        /// <summary>
        /// Stores the arguments by position: width goes to RotationZ, height to ScaleFactor and
        /// depth to DefaultHeightLimit.
        /// </summary>
        public PanelSettings(float width, float height, float depth, bool isVisible, bool isLocked)
        {
            RotationZ = width;
            ScaleFactor = height;
            DefaultHeightLimit = depth;
            IsVisible = isVisible;
            IsLocked = isLocked;
        }
    }

    /// <summary>
    /// Holds four corners and a DrainSettings record for the lengths of sides A-B and C-D.
    /// </summary>
    public class EdgeDimensions
    {
        public PointF CornerA;
        public PointF CornerB;
        public PointF CornerC;
        public PointF CornerD;
        public BravaTia.Api.DrainSettings LengthAB;
        public BravaTia.Api.DrainSettings LengthCD;
        public EdgeDimensions(PointF ppA, PointF ppB, PointF ppC, PointF ppD)
        {
            CornerA = ppA;
            CornerB = ppB;
            CornerC = ppC;
            CornerD = ppD;

            // Lengths come from MathUtil.DistanceRounded, so the looked-up records are keyed on
            // rounded values.
            float lengthAB = MathUtil.DistanceRounded(CornerA, CornerB);
            float lengthCD = MathUtil.DistanceRounded(CornerC, CornerD);

            // The constructor makes one ServerApi request per side, so creating an instance costs
            // two RequestValueRecord calls, and any exception they throw escapes the constructor.
            LengthAB = ServerApi.RequestValueRecord(ProjectSettings.ClientKey, ProjectSettings.SettingTextC, lengthAB, ProjectSettings.ProductCodeA);
            LengthCD = ServerApi.RequestValueRecord(ProjectSettings.ClientKey, ProjectSettings.SettingTextC, lengthCD, ProjectSettings.ProductCodeA);

        }
    }
}
