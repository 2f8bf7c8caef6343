/*
 * Static helpers that build drawing markers from a frame rectangle or from a door assembly's
 * connector segment. Each returns a LayoutResult holding a DoorSymbol list and an ArcSegment
 * dimension list, and both lists are always created fresh inside the call. Symbols are placed at
 * fixed or caller-given offsets from frame corners, edges or segment endpoints, and the side is
 * chosen by an Anchor. Many lines are then derived from the symbols' own Anchor points, so each
 * symbol is built before the lines that read it. The assembly-based builders get their segment
 * from ShapeEditor.GetConnectorSegment and return empty lists when it is null;
 * BuildDefaultSegmentMarkers and BuildWidthMarkers only fix offsets and forward to
 * BuildSegmentMarkers.
 */
using System.Collections.Generic;
using System.Drawing;
using BravaTia.ThanhphanBanve;

namespace BravaTia.SulyBanve
{
    /// <summary>
    /// Every member is static and keeps no fields, so the calls are independent and can run in any
    /// order.
    /// </summary>
    public class DrawingBuilder
    {
        //Vẽ ốp đố để cắt cánh cửa và tạo kích thước cho cửa ốp
        public static LayoutResult BuildSideMarkers(BravaTia.DuongHinhhoc.RectangleShape rect, float pfN, int pmaPhukien, Anchor side)
        {
            // gg fills the DoorSymbol constructor slot that BuildCornerMarkers fills from its
            // angle parameter; here it is fixed at 0.
            float gg = 0;
            // Line width 2 is used for the single vertical dimension; BuildCornerMarkersForView
            // uses 1 instead.
            float lineW = 2;
            List<DoorSymbol> symbols = new List<DoorSymbol>();
            List<ArcSegment> lines = new List<ArcSegment>();
            // Only eBentrai picks the left edge; every other Anchor value, including the middle
            // and top/bottom ones, goes to the right-edge branch.
            if (side == Anchor.eBentrai)
            {
                // The symbol sits pfN in from the left edge at the rectangle's centre Y, e.g.
                // TopLeft.X=100, pfN=40 and Center.Y=500 give (140, 500).
                PointF p1 = new PointF(rect.TopLeft.X + pfN, rect.Center.Y);
                DoorSymbol s1 = new DoorSymbol(p1, Anchor.eBentrai, pmaPhukien, gg);
                symbols.Add(s1);
                // This is an eKichthuocDung line from the symbol to the bottom edge's Y with X
                // unchanged; its Anchor is the side opposite the symbol's own.
                ArcSegment l1 = new ArcSegment(p1, new PointF(p1.X, rect.BottomRight.Y), 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, lineW, DrawingMode.eBanveTk, 1);
                lines.Add(l1);
            }
            else
            {
                // This mirrors the left case from the right edge, e.g. TopRight.X=900 and pfN=40
                // give X=860.
                PointF p2 = new PointF(rect.TopRight.X - pfN, rect.Center.Y);
                DoorSymbol s2 = new DoorSymbol(p2, Anchor.eBenphai, pmaPhukien, gg);
                symbols.Add(s2);
                ArcSegment l2 = new ArcSegment(p2, new PointF(p2.X, rect.BottomRight.Y), 0, Dimension.eKichthuocDung, Anchor.eBentrai, DoorType.eCanhcuaN, lineW, DrawingMode.eBanveTk, 1);
                lines.Add(l2);
            }
            // The if/else covers every Anchor value, so the result always holds exactly one symbol
            // and one line.
            return new LayoutResult(symbols, lines);
        }
        //Vẽ Gờ che nửa dưới cho cửa đơn bên phải, hoặc bên trái
        public static LayoutResult BuildDoorSideMarkers(BravaTia.ThanhphanHecua.DoorAssembly2 pCc, float pfN, float pfD, int pmaPhukien, Anchor side)
        {
            List<DoorSymbol> symbols = new List<DoorSymbol>();
            List<ArcSegment> lines = new List<ArcSegment>();
            float gg = 0;
            float lineW = 2;
            // When no connector segment exists for the side, both lists stay empty and an empty
            // LayoutResult is returned.
            BravaTia.DuongHinhhoc.LineSegment segment = BravaTia.SulyBanve.ShapeEditor.GetConnectorSegment(pCc, side);
            if (segment != null)
            {
                // The four blocks are separate ifs, not else-if, but they test distinct Anchor
                // values, so at most one runs. Any other side gives empty lists.
                if (side == Anchor.eBenphai)
                {
                    // The point is offset from the segment end by pfN toward smaller X and by pfD
                    // subtracted from Y. For example, end (900, 2000) with pfN=40 and pfD=300
                    // gives (860, 1700), and the line returns to Y=2000.
                    PointF pp = new PointF(segment.EndPoint.X - pfN, segment.EndPoint.Y - pfD);
                    DoorSymbol s1 = new DoorSymbol(pp, Anchor.eBenphai, pmaPhukien, gg);
                    symbols.Add(s1);
                    ArcSegment l1 = new ArcSegment(pp, new PointF(pp.X, segment.EndPoint.Y), 0, Dimension.eKichthuocDung, Anchor.eBentrai, DoorType.eCanhcuaN, lineW, DrawingMode.eBanveTk, 1);
                    lines.Add(l1);

                }
                if (side == Anchor.eBentrai)
                {
                    // The left side adds pfN on X instead of subtracting it, and keeps the same
                    // pfD subtraction on Y.
                    PointF pp = new PointF(segment.EndPoint.X + pfN, segment.EndPoint.Y - pfD);
                    DoorSymbol s1 = new DoorSymbol(pp, Anchor.eBentrai, pmaPhukien, gg);
                    symbols.Add(s1);
                    ArcSegment l1 = new ArcSegment(pp, new PointF(pp.X, segment.EndPoint.Y), 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, lineW, DrawingMode.eBanveTk, 1);
                    lines.Add(l1);
                }
                if (side == Anchor.eGiuatren)
                {
                    // In the top-middle case both caller offsets are overwritten, so the passed
                    // pfN and pfD have no effect. X moves half the assembly Width from StartPoint,
                    // e.g. Width 1600 gives 800, and Y moves 30.
                    pfN = pCc.Width / 2;
                    pfD = 30;
                    //vẽ cho cửa hai cánh vì hai cánh làm = nhau
                    PointF pp = new PointF(segment.StartPoint.X + pfN, segment.StartPoint.Y + pfD);
                    DoorSymbol s1 = new DoorSymbol(pp, Anchor.eGiuatren, pmaPhukien, gg);
                    symbols.Add(s1);
                    // In both middle cases the line starts at the symbol but ends at EndPoint's Y,
                    // not StartPoint's, so it spans from the offset point to the segment's far
                    // end.
                    ArcSegment l1 = new ArcSegment(pp, new PointF(pp.X, segment.EndPoint.Y), 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, lineW, DrawingMode.eBanveTk, 1);
                    lines.Add(l1);
                }
                // Bottom-middle subtracts the caller's pfN and pfD from the segment start rather
                // than adding them, and leaves both values unchanged.
                if (side == Anchor.eGiuaduoi)
                {
                    //vẽ cho cửa hai cánh vì hai cánh làm = nhau
                    PointF pp = new PointF(segment.StartPoint.X - pfN, segment.StartPoint.Y - pfD);
                    DoorSymbol s1 = new DoorSymbol(pp, Anchor.eGiuaduoi, pmaPhukien, gg);
                    symbols.Add(s1);
                    ArcSegment l1 = new ArcSegment(pp, new PointF(pp.X, segment.EndPoint.Y), 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, lineW, DrawingMode.eBanveTk, 1);
                    lines.Add(l1);
                }

            }
            // An unmatched side or a missing segment reaches this point with both lists empty.
            return new LayoutResult(symbols, lines);
        }
        //Vẽ ốp đố để cắt cánh cửa và tạo kích thước cho cửa ốp
        public static LayoutResult BuildBottomCornerMarkers(BravaTia.DuongHinhhoc.RectangleShape frame, float pfN,float pfH, int pmaPhukien, Anchor side)
        {
            List<DoorSymbol> symbols = new List<DoorSymbol>();
            List<ArcSegment> lines = new List<ArcSegment>();
            float gg = 0;
            float lineW = 2;

            // The right and left cases are separate ifs; an Anchor other than eBenphai or eBentrai
            // returns empty lists.
            if (side == Anchor.eBenphai)
            {
                // The point is measured from the bottom-right corner. For example, corner (900,
                // 2000) with pfN=50 and pfH=1000 gives (850, 1000), and the vertical dimension
                // goes back to Y=2000, so it measures pfH.
                PointF p1 = new PointF(frame.BottomRight.X - pfN, frame.BottomRight.Y - pfH);
                DoorSymbol s1 = new DoorSymbol(p1, Anchor.eBenphai, pmaPhukien, gg);
                symbols.Add(s1);
                ArcSegment l1 = new ArcSegment(p1, new PointF(p1.X, frame.BottomRight.Y), 0, Dimension.eKichthuocDung, Anchor.eBentrai, DoorType.eCanhcuaN, lineW, DrawingMode.eBanveTk, 1);
                lines.Add(l1);
            }
            if (side == Anchor.eBentrai)
            {
                // The left counterpart measures from BottomLeft, adding pfN on X, and its line
                // ends at BottomLeft's Y.
                PointF p2 = new PointF(frame.BottomLeft.X + pfN, frame.BottomLeft.Y - pfH);
                DoorSymbol s2 = new DoorSymbol(p2, Anchor.eBentrai, pmaPhukien, gg);
                symbols.Add(s2);
                ArcSegment l2 = new ArcSegment(p2, new PointF(p2.X, frame.BottomLeft.Y), 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, lineW, DrawingMode.eBanveTk, 1);
                lines.Add(l2);
            }
            // Each handled side yields one symbol and one line.
            return new LayoutResult(symbols, lines);
        }
        //Vẽ ốp vách để cắt cánh cửa và tạo kích thước chỉ cho 1 cánh ốp
        public static LayoutResult BuildCornerMarkers(BravaTia.DuongHinhhoc.RectangleShape rect, float pfN, float pfH, int pmaPhukien, Anchor side,float angle)
        {
            List<DoorSymbol> symbols = new List<DoorSymbol>();
            List<ArcSegment> lines = new List<ArcSegment>();
            // There is no gg here: the caller's angle goes straight into each DoorSymbol, unlike
            // the other builders.
            float lineW = 2;
            // Only eBenphai and eBentrai are handled; any other side returns empty lists.
            if (side == Anchor.eBenphai)
            {
                // X is taken from TopRight and Y from BottomRight minus pfH, so the vertical
                // dimension measures pfH.
                PointF p1 = new PointF(rect.TopRight.X - pfN, rect.BottomRight.Y - pfH);
                DoorSymbol s1 = new DoorSymbol(p1, Anchor.eBenphai, pmaPhukien, angle);
                symbols.Add(s1);
                ArcSegment l1 = new ArcSegment(p1, new PointF(p1.X, rect.BottomRight.Y), 0, Dimension.eKichthuocDung, Anchor.eBentrai, DoorType.eCanhcuaN, lineW, DrawingMode.eBanveTk, 1);
                lines.Add(l1);
            }
            if (side == Anchor.eBentrai)
            {
                // The left point is BottomLeft shifted by +pfN and -pfH, and the line's lower end
                // takes its Y from BottomRight.
                PointF p2 = new PointF(rect.BottomLeft.X + pfN, rect.BottomLeft.Y - pfH);
                DoorSymbol s2 = new DoorSymbol(p2, Anchor.eBentrai, pmaPhukien, angle);
                symbols.Add(s2);
                ArcSegment l2 = new ArcSegment(p2, new PointF(p2.X, rect.BottomRight.Y), 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, lineW, DrawingMode.eBanveTk, 1);
                lines.Add(l2);
            }
            return new LayoutResult(symbols, lines);
        }
        //Vẽ ốp vách cho cửa 1 cánh
        public static LayoutResult BuildCornerMarkersForView(BravaTia.DuongHinhhoc.RectangleShape rect, float pfN, float pfH, int pmaPhukien, Anchor side, DrawingMode mode)
        {
            List<DoorSymbol> symbols = new List<DoorSymbol>();
            List<ArcSegment> lines = new List<ArcSegment>();
            float gg = 0;
            // Line width 1 and a caller-chosen DrawingMode set this apart from BuildCornerMarkers,
            // which fixes width 2 and eBanveTk.
            float lineW = 1;
            if (side == Anchor.eBenphai)
            {
                // The corner point is the same as in BuildCornerMarkers, but each side also adds a
                // second, horizontal eKichthuocNgang line.
                PointF p1 = new PointF(rect.TopRight.X - pfN, rect.BottomRight.Y - pfH);
                DoorSymbol s1 = new DoorSymbol(p1, Anchor.eBenphai, pmaPhukien, gg);
                symbols.Add(s1);
                ArcSegment l1 = new ArcSegment(p1, new PointF(p1.X, rect.BottomRight.Y), 0, Dimension.eKichthuocDung, Anchor.eBentrai, DoorType.eCanhcuaN, lineW, mode, 1);
                lines.Add(l1);
                // The horizontal line runs from the symbol to the right edge at the symbol's Y,
                // e.g. p1.X=850 and BottomRight.X=900 give 50, which equals pfN.
                ArcSegment l2 = new ArcSegment(p1, new PointF(rect.BottomRight.X, p1.Y), 0, Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eCanhcuaN, lineW, mode, 1);
                lines.Add(l2);           
            }
            if (side == Anchor.eBentrai)
            {
                PointF p2 = new PointF(rect.BottomLeft.X + pfN, rect.BottomLeft.Y - pfH);
                DoorSymbol s2 = new DoorSymbol(p2, Anchor.eBentrai, pmaPhukien, gg);
                symbols.Add(s2);
                ArcSegment l2 = new ArcSegment(p2, new PointF(p2.X, rect.BottomRight.Y), 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, lineW, mode, 1);
                lines.Add(l2);
                // The left horizontal line is ordered from the edge to the symbol, from TopLeft.X
                // at the symbol's Y to p2, so it also measures pfN.
                ArcSegment l3 = new ArcSegment(new PointF(rect.TopLeft.X,p2.Y), p2, 0, Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eCanhcuaN, lineW, mode, 1);
                lines.Add(l3);        
            }
            // Each handled side yields one symbol and two lines.
            return new LayoutResult(symbols, lines);
        }
        //Vẽ nan cửa cho cházage và cửa Sen, mặc đinh chỉ 2 cánh mới có nan cửa
        public static LayoutResult BuildSegmentMarkers(BravaTia.ThanhphanHecua.DoorAssembly2 pCc, float pfN, float pfH, int pmaPhukien, int count, Anchor side)
        {
            float gg=0;
            List<DoorSymbol> symbols = new List<DoorSymbol>();
            List<ArcSegment> lines = new List<ArcSegment>();
            // A null segment returns empty lists. The lines list is never filled in this method,
            // so callers only ever get symbols from it.
            BravaTia.DuongHinhhoc.LineSegment segment = BravaTia.SulyBanve.ShapeEditor.GetConnectorSegment(pCc, side);
            if (segment != null)
            {
                // Only eBentrai takes the left branch, which shifts X by -pfN. Every other Anchor
                // goes to the right branch and uses +pfN.
                if (side == Anchor.eBentrai)
                {
                    // count picks the layout. A count of 2 places symbols near both ends, and 3
                    // adds one a third of the way along. Any other value, including 0, 1 or
                    // negative, takes the four-symbol layout.
                    if (count == 2)
                    {
                        //có nan cửa
                        DoorSymbol s1 = new DoorSymbol(new PointF(segment.StartPoint.X - pfN, segment.StartPoint.Y + pfH), Anchor.eBentrai, pmaPhukien, gg);
                        // The end symbol sits pfH back from EndPoint on Y, mirroring the pfH added
                        // at the start.
                        DoorSymbol s2 = new DoorSymbol(new PointF(segment.EndPoint.X - pfN, segment.EndPoint.Y - pfH), Anchor.eBentrai, pmaPhukien, gg);
                        symbols.Add(s1);
                        symbols.Add(s2);
                    }
                    else if (count == 3)
                    {
                        DoorSymbol s1 = new DoorSymbol(new PointF(segment.StartPoint.X - pfN, segment.StartPoint.Y + pfH), Anchor.eBentrai, pmaPhukien, gg);
                        
                        // The middle symbol sits Length/3 past StartPoint's Y regardless of pfH,
                        // e.g. Length 2100 gives StartPoint.Y + 700.
                        DoorSymbol s2 = new DoorSymbol(new PointF(segment.StartPoint.X - pfN, segment.StartPoint.Y + segment.Length/3), Anchor.eBentrai, pmaPhukien, gg);

                         DoorSymbol s3 = new DoorSymbol(new PointF(segment.EndPoint.X - pfN, segment.EndPoint.Y - pfH), Anchor.eBentrai, pmaPhukien, gg);
                        symbols.Add(s1);
                        symbols.Add(s2);
                        symbols.Add(s3);
                    }
                    else
                    {
                        // The four-symbol layout places pp1 near the start, pp2 at half the
                        // Length, s3 near the end and s4 midway between pp1 and pp2. For example,
                        // StartPoint.Y=0, pfH=250 and Length=2000 give Y values 250, 1000,
                        // EndPoint.Y-250 and 625.
                        PointF pp1 = new PointF(segment.StartPoint.X - pfN, segment.StartPoint.Y + pfH);
                        // All four symbols on the left side face eBentrai, as in the cases above.
                        DoorSymbol s1 = new DoorSymbol(pp1, Anchor.eBentrai, pmaPhukien, gg);
                        PointF pp2 = new PointF(segment.StartPoint.X - pfN, segment.StartPoint.Y + segment.Length / 2);
                        DoorSymbol s2 = new DoorSymbol(pp2, Anchor.eBentrai, pmaPhukien, gg);

                        DoorSymbol s3 = new DoorSymbol(new PointF(segment.EndPoint.X - pfN, segment.EndPoint.Y - pfH), Anchor.eBentrai, pmaPhukien, gg);

                        DoorSymbol s4 = new DoorSymbol(new PointF(segment.StartPoint.X - pfN, (pp1.Y+pp2.Y)/2), Anchor.eBentrai, pmaPhukien, gg);

                        // The order of addition is start, middle, end, then the quarter point, so
                        // the list is not sorted by Y.
                        symbols.Add(s1);
                        symbols.Add(s2);
                        symbols.Add(s3);
                        symbols.Add(s4);
                    }
                }
                else
                {
                    // The right-hand layouts reuse the same Y positions as the left ones, with X
                    // at StartPoint or EndPoint plus pfN.
                    if (count == 2)
                    {
                        //có nan cửa
                        DoorSymbol s1 = new DoorSymbol(new PointF(segment.StartPoint.X + pfN, segment.StartPoint.Y + pfH), Anchor.eBenphai, pmaPhukien, gg);
                        DoorSymbol s2 = new DoorSymbol(new PointF(segment.EndPoint.X + pfN, segment.EndPoint.Y - pfH), Anchor.eBenphai, pmaPhukien, gg);
                        symbols.Add(s1);
                        symbols.Add(s2);
                    }
                    else if (count == 3)
                    {
                        //có nan cửa
                        DoorSymbol s1 = new DoorSymbol(new PointF(segment.StartPoint.X + pfN, segment.StartPoint.Y + pfH), Anchor.eBenphai, pmaPhukien, gg);
                        DoorSymbol s2 = new DoorSymbol(new PointF(segment.StartPoint.X + pfN, segment.StartPoint.Y + segment.Length/3), Anchor.eBenphai, pmaPhukien, gg);
                        DoorSymbol s3 = new DoorSymbol(new PointF(segment.EndPoint.X + pfN, segment.EndPoint.Y - pfH), Anchor.eBenphai, pmaPhukien, gg);
                        symbols.Add(s1);
                        symbols.Add(s2);
                        symbols.Add(s3);
                    }
                    else
                    {
                        //có nan cửa
                        PointF pp1 = new PointF(segment.StartPoint.X + pfN, segment.StartPoint.Y + pfH);
                        DoorSymbol s1 = new DoorSymbol(pp1, Anchor.eBenphai, pmaPhukien, gg);
                        PointF pp2 = new PointF(segment.StartPoint.X + pfN, segment.StartPoint.Y + segment.Length / 2);
                        DoorSymbol s2 = new DoorSymbol(pp2, Anchor.eBenphai, pmaPhukien, gg);

                        DoorSymbol s3 = new DoorSymbol(new PointF(segment.EndPoint.X + pfN, segment.EndPoint.Y - pfH), Anchor.eBenphai, pmaPhukien, gg);
                        DoorSymbol s4 = new DoorSymbol(new PointF(segment.StartPoint.X + pfN, (pp1.Y + pp2.Y) / 2), Anchor.eBenphai, pmaPhukien, gg);
                        symbols.Add(s1);
                        symbols.Add(s2);
                        symbols.Add(s3);
                        symbols.Add(s4);
                    }

                }
            }
            // The lines list is returned empty.
            return new LayoutResult(symbols, lines);

        }
        /// <summary>
        /// This fixes both offsets and forwards the caller's count and side unchanged to
        /// BuildSegmentMarkers.
        /// </summary>
        public static LayoutResult BuildDefaultSegmentMarkers(BravaTia.ThanhphanHecua.DoorAssembly2 pCc, int pmaPhukien, int count, Anchor side)
        {
            // The offsets are 4 on X and 250 on Y, so with count 2 and a StartPoint.Y of 0 the
            // first symbol lands at Y=250.
            float pfN = 4;
            float pfH = 250;
            //hàm có loại cửa thì sẽ tính trước.
            return BuildSegmentMarkers(pCc, pfN, pfH, pmaPhukien, count, side);
        }
        //Vẽ ốp đố cho cửa nhựa
        public static LayoutResult BuildHandleMarkers(float profileWidth, BravaTia.DuongHinhhoc.RectangleShape rect, string pmahe, int pmaPhukien, int count, Anchor side)
        {
            float gg = 0;
            // Symbols sit half the profile width outside the rectangle edge, e.g. profileWidth 60
            // puts them 30 left of TopLeft.X or 30 right of TopRight.X.
            float pfN=profileWidth/2;
            // spacing only sets pp2's Y, which is used to place s2; pp2 itself is not added as a
            // symbol.
            float spacing =250;
            List<DoorSymbol> symbols = new List<DoorSymbol>();
            List<ArcSegment> lines = new List<ArcSegment>();

            // Only eBentrai draws on the left; every other Anchor draws on the right. The lines
            // list is returned empty.
            if (side == Anchor.eBentrai)
            {
                // A count of 1 gives one symbol at half the rectangle's height; any other count
                // gives two.
                if (count == 1)
                {
                    //có nan cửa
                    DoorSymbol s1 = new DoorSymbol(new PointF(rect.TopLeft.X - pfN, rect.TopLeft.Y+rect.Height/2), Anchor.eBentrai, pmaPhukien, gg);         
                    symbols.Add(s1);
                }
                else
                {
                    PointF pp = new PointF(rect.TopLeft.X - pfN, rect.TopLeft.Y + rect.Height / 2);
                    DoorSymbol s1 = new DoorSymbol(pp, Anchor.eBentrai, pmaPhukien, gg);
                    PointF pp2 = new PointF(rect.TopLeft.X - pfN, rect.TopLeft.Y + spacing);
                    // The second symbol sits midway between the half-height point and spacing
                    // below the top. For example, TopLeft.Y=0 and Height=2000 give pp.Y=1000 and
                    // pp2.Y=250, so s2 lands at Y=625.
                    DoorSymbol s2 = new DoorSymbol(new PointF(rect.TopLeft.X - pfN, (pp.Y + pp2.Y)/2), Anchor.eBentrai, pmaPhukien, gg);
                   symbols.Add(s1);
                   symbols.Add(s2);
                }
            }
            else
            {
                if (count == 1)
                {
                    //có nan cửa
                    DoorSymbol s1 = new DoorSymbol(new PointF(rect.TopRight.X + pfN, rect.TopLeft.Y + rect.Height / 2), Anchor.eBenphai, pmaPhukien, gg);
                    symbols.Add(s1);
                }
                else
                {
                    // This is the same two-symbol layout mirrored to the right edge, with X at
                    // TopRight.X + pfN.
                    PointF pp = new PointF(rect.TopRight.X + pfN, rect.TopRight.Y + rect.Height / 2);
                    DoorSymbol s1 = new DoorSymbol(pp, Anchor.eBenphai, pmaPhukien, gg);
                    PointF pp2 = new PointF(rect.TopRight.X + pfN, rect.TopRight.Y + spacing);
                    DoorSymbol s2 = new DoorSymbol(new PointF(rect.TopRight.X + pfN, (pp.Y + pp2.Y) / 2), Anchor.eBenphai, pmaPhukien, gg);
                    symbols.Add(s1);
                    symbols.Add(s2);
                }
            }
            return new LayoutResult(symbols, lines);
        }
        //Vẽ nan cho cửa nhựa
        public static LayoutResult BuildWidthMarkers(float profileWidth, BravaTia.ThanhphanHecua.DoorAssembly2 pCc, int pmaPhukien, int count, Anchor side)
        {

            // X is offset by half the profile width and Y by a fixed 100 from the segment ends.
            float pfN = profileWidth / 2;
            float pfH = 100;

            // The count parameter is not forwarded; 2 is passed instead. The result is therefore
            // two symbols, or none when the connector segment is missing, plus an empty line list.
            LayoutResult s5 = BuildSegmentMarkers(pCc, pfN, pfH, pmaPhukien, 2, side);
            return s5;
        }
      
        //Vẽ ốp che kế thoáng cho cửa 1 cánh
        public static LayoutResult BuildLowerFrameMarkers(BravaTia.DuongHinhhoc.RectangleShape frame, int pmaPhukien, Anchor side, float baseY,PointF ppK1, PointF ppK2)
        {
            float gg = 0;
            // inset moves the symbol 3 past the frame's top corner: X and Y both shrink by 3 on
            // the left, while on the right X grows by 3 and Y shrinks by 3.
            float inset = 3;
            //phải đưa nó vào trong để ký vách kính phụ,
            List<DoorSymbol> symbols = new List<DoorSymbol>();
            List<ArcSegment> lines = new List<ArcSegment>();
            float lineW = 1;
            float lineW2 = 2;
            // Only eBentrai uses the left corner; every other Anchor uses the right corner.
            if (side == Anchor.eBentrai)
            {
                //phải dời vào trong
                DoorSymbol s1 = new DoorSymbol(new PointF(frame.TopLeft.X - inset, frame.TopLeft.Y - inset), Anchor.eBentrai, pmaPhukien, gg);
                symbols.Add(s1);
                // The lines chain off the symbol. First is an eKichthuocDung line from (Anchor1.X,
                // baseY) to Anchor1, then another from Anchor1 to Anchor3. Next comes a horizontal
                // line from Anchor3 to ppK1.X - inset, and last an eKichthuocDuongkinh entry at
                // Anchor3.
                ArcSegment l1 = new ArcSegment(new PointF(s1.Anchor1.X,baseY), s1.Anchor1, 0, Dimension.eKichthuocDung, Anchor.eBentrai, DoorType.eKhungbaoN_, lineW2, DrawingMode.eBanveLo, 1);
                lines.Add(l1);
                ArcSegment l2 = new ArcSegment(s1.Anchor1, s1.Anchor3, 0, Dimension.eKichthuocDung, Anchor.eBentrai, DoorType.eKhungbaoN_, lineW2, DrawingMode.eBanveLo, 1);
                lines.Add(l2);
                ArcSegment l3 = new ArcSegment(s1.Anchor3, new PointF(ppK1.X - inset, s1.Anchor3.Y), 0, Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eKhungbaoN_, lineW, DrawingMode.eBanveLo, 1);
                lines.Add(l3);
                // Start and end are both Anchor3, MarkerSize is the third argument and the final
                // count is 2, whereas the other lines pass 0 and 1.
                ArcSegment l4 = new ArcSegment(s1.Anchor3, s1.Anchor3, s1.MarkerSize, Dimension.eKichthuocDuongkinh, Anchor.eTraiduoi, DoorType.eKhungbaoN_, lineW, DrawingMode.eBanveLo, 2);
                lines.Add(l4);

            }
            else
            {
                // The right side reads Anchor2 where the left reads Anchor1.
                DoorSymbol s1 = new DoorSymbol(new PointF(frame.TopRight.X + inset, frame.TopRight.Y - inset), Anchor.eBenphai, pmaPhukien, gg);
                symbols.Add(s1);
                ArcSegment l1 = new ArcSegment(new PointF(s1.Anchor2.X, baseY), s1.Anchor2, 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eKhungbaoN_, lineW2, DrawingMode.eBanveLo, 1);
                lines.Add(l1);
                ArcSegment l2 = new ArcSegment(s1.Anchor2, s1.Anchor3, 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eKhungbaoN_, lineW2, DrawingMode.eBanveLo, 1);
                lines.Add(l2);
                // Its horizontal line runs from ppK2.X + inset to Anchor3, so ppK2 is only read on
                // this side and ppK1 only on the left.
                ArcSegment l3 = new ArcSegment(new PointF(ppK2.X + inset, s1.Anchor3.Y), s1.Anchor3, 0, Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eKhungbaoN_, lineW, DrawingMode.eBanveLo, 1);
                lines.Add(l3);
                ArcSegment l4 = new ArcSegment(s1.Anchor3, s1.Anchor3, s1.MarkerSize, Dimension.eKichthuocDuongkinh, Anchor.ePhaiduoi, DoorType.eKhungbaoN_, lineW, DrawingMode.eBanveLo, 2);
                lines.Add(l4);
            }
            return new LayoutResult(symbols, lines);
        }
        /// <summary>
        /// Two symbols are placed offsetX in from each top corner. Three width-2 dimensions and one
        /// width-1 eKichthuocDuongkinh entry are derived from them.
        /// </summary>
        public static LayoutResult BuildTopFrameMarkers(BravaTia.DuongHinhhoc.RectangleShape frame, int pmaPhukien)
        {
            List<DoorSymbol> symbols = new List<DoorSymbol>();
            List<ArcSegment> lines = new List<ArcSegment>();
            float gg = 0;
            // Both symbols sit offsetY past the top edge's Y. For example, a frame spanning X=0 to
            // 1200 puts them at X=118 and X=1082.
            float offsetY = 25;
            float offsetX = 118;
            float lineW = 1;
            float lineW2 = 2;

            DoorSymbol s1 = new DoorSymbol(new PointF(frame.TopLeft.X + offsetX, frame.TopLeft.Y + offsetY), Anchor.eBentrai, pmaPhukien, gg);
            PointF pp2 = new PointF(frame.TopRight.X - offsetX, frame.TopRight.Y + offsetY);
            DoorSymbol s2 = new DoorSymbol(pp2, Anchor.eBenphai, pmaPhukien, gg);
            symbols.Add(s1);
            symbols.Add(s2);
            // l1 spans between the two symbols' Anchor2 points, l2 runs from the right symbol to
            // the right edge, and l3 runs from the top edge to s1's Anchor2.
            ArcSegment l1 = new ArcSegment(s1.Anchor2, s2.Anchor2, 0, Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eCanhcuaN, lineW2, DrawingMode.eBanveLo, 1);
            ArcSegment l2 = new ArcSegment(pp2, new PointF(frame.TopRight.X, pp2.Y), 0, Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eCanhcuaN, lineW2, DrawingMode.eBanveLo, 1);
            lines.Add(l1);
            lines.Add(l2);
            ArcSegment l3 = new ArcSegment(new PointF(s1.Anchor2.X,frame.TopLeft.Y), s1.Anchor2, 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, lineW2, DrawingMode.eBanveLo, 1);
            lines.Add(l3);
            // Only s1 gets the eKichthuocDuongkinh entry, at its Anchor1 with a final count of 4;
            // lineW is used only here.
            ArcSegment l4 = new ArcSegment(s1.Anchor1, s1.Anchor1, s1.MarkerSize, Dimension.eKichthuocDuongkinh, Anchor.eTraiduoi, DoorType.eCanhcuaN, lineW, DrawingMode.eBanveLo, 4);
            lines.Add(l4);

            return new LayoutResult(symbols, lines);
        }
      
        
        //cửa 4 bộ vẽ với Spring và SpringB
        public static LayoutResult BuildBottomMarkers(BravaTia.DuongHinhhoc.RectangleShape frame, int pmaPhukien)
        {
            List<DoorSymbol> symbols = new List<DoorSymbol>();
            List<ArcSegment> lines = new List<ArcSegment>();
            float gg = 0;
            float khoangcachngang = 100;
            // offsetY holds an absolute Y (TopLeft.Y + 100) rather than a relative offset as in
            // the other builders.
            float offsetY = frame.TopLeft.Y+100;
            // The side spacing widens from 100 to 130 only when pmaPhukien equals 5402.
            if (pmaPhukien == 5402) { khoangcachngang = 130; }
            float lineW = 1;
            float lineW2 = 2;
            // Both symbols face eBenduoi and share one Y, each khoangcachngang in from its edge.
            // For example, a frame spanning X=0 to 2400 with code 5402 gives X=130 and X=2270.
            PointF pp1 = new PointF(frame.TopLeft.X + khoangcachngang, offsetY);
            DoorSymbol s1 = new DoorSymbol(pp1, Anchor.eBenduoi, pmaPhukien, gg);
            PointF pp2 = new PointF(frame.TopRight.X - khoangcachngang, offsetY);
            DoorSymbol s2 = new DoorSymbol(pp2, Anchor.eBenduoi, pmaPhukien, gg);
            symbols.Add(s1);
            symbols.Add(s2);
            // The eKichthuocDuongkinh entry is attached to the right symbol's Anchor2 with count
            // 4, and it is added before the horizontal dimensions.
            ArcSegment l1 = new ArcSegment(s2.Anchor2, s2.Anchor2, s2.MarkerSize, Dimension.eKichthuocDuongkinh, Anchor.eTraiduoi, DoorType.eCanhcuaN, lineW2, DrawingMode.eCahai_, 4);
            lines.Add(l1);
            // l2 measures between the symbols and l3 from the right symbol to the right edge.
            // Together with the left spacing they add up to the width, e.g. 2140 + 130 + 130 =
            // 2400.
            ArcSegment l2 = new ArcSegment(pp1, pp2, 0, Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eCanhcuaN, lineW, DrawingMode.eCahai_, 1);
            PointF pp3 = new PointF(frame.TopRight.X, pp2.Y);
            ArcSegment l3 = new ArcSegment(pp2, pp3, 0, Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eCanhcuaN, lineW, DrawingMode.eCahai_, 1);

            lines.Add(l2);
            lines.Add(l3);

            return new LayoutResult(symbols, lines);
        }
        //cửa 4 cánh phải rộng hơn cửa 2 cánh => thì vẽ nồng hơn với Spring và SpringB
        public static LayoutResult BuildSideFrameMarkers(BravaTia.DuongHinhhoc.RectangleShape frame, int pmaPhukien)
        {
            List<DoorSymbol> symbols = new List<DoorSymbol>();
            List<ArcSegment> lines = new List<ArcSegment>();
            float gg = 0;
            // The symbols are fixed at 80 from each side and 144 past the top edge's Y. Because
            // lineW2 is 1 here, all four lines share width 1.
            float khoangcachngang = 80;
            float offsetY = 144;
            float lineW = 1;
            float lineW2 = 1;
            PointF pp1 = new PointF( frame.TopLeft.X+khoangcachngang,frame.TopLeft.Y +offsetY);
            DoorSymbol s1 = new DoorSymbol(pp1, Anchor.eBentrai, pmaPhukien, gg);
            PointF pp2 = new PointF(frame.TopRight.X - khoangcachngang,frame.TopRight.Y + offsetY);
            DoorSymbol s2 = new DoorSymbol(pp2, Anchor.eBenphai, pmaPhukien, gg);
            symbols.Add(s1);
            symbols.Add(s2);
            // Each vertical line runs from the symbol's X on the top edge to that symbol's
            // Anchor2. The horizontals follow, and this method produces no eKichthuocDuongkinh
            // entry.
            ArcSegment l1 = new ArcSegment(new PointF(pp1.X,frame.TopLeft.Y), s1.Anchor2, 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, lineW2, DrawingMode.eCahai_, 1);
            ArcSegment l2 = new ArcSegment(new PointF(pp2.X, frame.TopRight.Y), s2.Anchor2, 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, lineW2, DrawingMode.eCahai_, 1);
            ArcSegment l3 = new ArcSegment(pp1, pp2, 0, Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eCanhcuaN, lineW, DrawingMode.eCahai_, 1);
            PointF pp3 = new PointF(frame.TopRight.X, pp2.Y);
            ArcSegment l4 = new ArcSegment(pp2, pp3, 0, Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eCanhcuaN, lineW, DrawingMode.eCahai_, 1);


            lines.Add(l1);
            lines.Add(l2);
            lines.Add(l3);
            lines.Add(l4);

            return new LayoutResult(symbols, lines);
        }

        //cửa 2 cánh phải rộng hơn cửa 1 cánh với Spring và SpringB
        public static LayoutResult BuildInnerFrameMarkers(BravaTia.DuongHinhhoc.RectangleShape frame, int pmaPhukien)
        {
            List<DoorSymbol> symbols = new List<DoorSymbol>();
            List<ArcSegment> lines = new List<ArcSegment>();
            float gg = 0;
            float khoangcachngang = 100;
            // The symbols are 100 from each side and 64 past the top edge; here the vertical
            // dimensions end at Anchor3 rather than Anchor2.
            float offsetY = 64;
            float lineW = 1;
            float lineW2 = 2;

            //hơn hadoor rộng hơn 600mm là đẹp
            PointF pp1 = new PointF(frame.TopLeft.X + khoangcachngang, frame.TopLeft.Y + offsetY);
            DoorSymbol s1 = new DoorSymbol(pp1, Anchor.eBentrai, pmaPhukien, gg);
            PointF pp2 = new PointF(frame.TopRight.X - khoangcachngang, frame.TopRight.Y + offsetY);
            DoorSymbol s2 = new DoorSymbol(pp2, Anchor.eBenphai, pmaPhukien, gg);
            symbols.Add(s1);
            symbols.Add(s2);

            ArcSegment l1 = new ArcSegment(new PointF(pp1.X, frame.TopLeft.Y), s1.Anchor3, 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, lineW2, DrawingMode.eCahai_, 1);
            ArcSegment l2 = new ArcSegment(new PointF(pp2.X, frame.TopRight.Y), s2.Anchor3, 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, lineW2, DrawingMode.eCahai_, 1);


            lines.Add(l1);
            lines.Add(l2);

            // The two horizontals cover the distance between the symbols and from the right symbol
            // to the right edge, as in BuildSideFrameMarkers.
            ArcSegment l3 = new ArcSegment(pp1, pp2, 0, Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eCanhcuaN, lineW, DrawingMode.eCahai_, 1);

            ArcSegment l4 = new ArcSegment(pp2, new PointF(frame.TopRight.X, pp2.Y), 0, Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eCanhcuaN, lineW, DrawingMode.eCahai_, 1);

            lines.Add(l3);
            lines.Add(l4);


            // The eKichthuocDuongkinh entry is anchored at pp1, the left symbol's own placement
            // point, with count 4, and it is appended last.
            ArcSegment l5 = new ArcSegment(pp1, pp1, s1.MarkerSize, Dimension.eKichthuocDuongkinh, Anchor.eTraiduoi, DoorType.eCanhcuaN, lineW, DrawingMode.eCahai_, 4);

            lines.Add(l5);

            return new LayoutResult(symbols, lines);
        }
        //cửa hai Lop hay 1 lop
        public static LayoutResult BuildRowMarkersTop(BravaTia.DuongHinhhoc.RectangleShape frame, int pmaPhukien, int count)
        {
            List<DoorSymbol> symbols = new List<DoorSymbol>();
            List<ArcSegment> lines = new List<ArcSegment>();
            float gg = 0;
            // khoangcachDuoi is the X distance of the first and last symbols from the frame's left
            // and right edges; all symbols lie on TopLeft's Y.
            float khoangcachDuoi = 200;
            float lineW = 2;
            // The first symbol is always added, so a count of 0 or 1 still yields one symbol.
            DoorSymbol s1 = new DoorSymbol(new PointF(frame.TopLeft.X + khoangcachDuoi, frame.TopLeft.Y), Anchor.eBentren, pmaPhukien, gg);
            symbols.Add(s1);

            if (count >= 2)
            {
                // The remaining symbols are spread evenly. For example, Width 2400 and count 4
                // give a step of (2400 - 400) / 3 ≈ 666.7, so X offsets are 200, 866.7, 1533.3 and
                // 2200, with the last at Width - 200.
                float khoangcachngang = (frame.Width - 2 * khoangcachDuoi) / (count - 1);
                // index runs from 1 to count-1, adding count-1 symbols after s1 for a total of
                // count.
                for (int i = count - 1, index = 1; index <= i; index++)
                {
                    PointF pp2 = new PointF(frame.TopLeft.X + khoangcachDuoi + index * khoangcachngang, frame.TopLeft.Y);
                    DoorSymbol s2 = new DoorSymbol(pp2, Anchor.eBentren, pmaPhukien, gg);
                    symbols.Add(s2);
                }
            }
            // The single eKichthuocDuongkinh entry carries the symbol total as its count and is
            // placed at s1's Anchor5.
            int quantity = symbols.Count;
            ArcSegment l1 = new ArcSegment(s1.Anchor5, s1.Anchor5, s1.MarkerSize, Dimension.eKichthuocDuongkinh, Anchor.eTraiduoi, DoorType.eCanhcuaN, lineW, DrawingMode.eCahai_, quantity);
            lines.Add(l1);
            return new LayoutResult(symbols, lines);
        }
        //Vẽ nan cửa cho cửa đi mặc định 4 cánh
        public static LayoutResult BuildRowMarkersBottom(BravaTia.DuongHinhhoc.RectangleShape frame, int pmaPhukien, int count)
        {
            List<DoorSymbol> symbols = new List<DoorSymbol>();
            List<ArcSegment> lines = new List<ArcSegment>();
            float gg = 0;

            float khoangcachDuoi = 200;
            float lineW = 1;
            float lineW2 = 2;
            //append kích thước bên dưới
            DoorSymbol s1 = new DoorSymbol(new PointF(frame.BottomLeft.X + khoangcachDuoi, frame.BottomLeft.Y), Anchor.eBenduoi, pmaPhukien, gg);
            symbols.Add(s1);

            if (count >= 2)
            {
                //là 4 cánh
                float khoangcachngang40cm = (frame.Width - 2 * khoangcachDuoi) / (count - 1);
                for (int i = count - 1, index = 1; index <= i; index++)
                {
                    PointF pp2 = new PointF(frame.BottomLeft.X + khoangcachDuoi + index * khoangcachngang40cm, frame.BottomLeft.Y);
                    DoorSymbol s2 = new DoorSymbol(pp2, Anchor.eBenduoi, pmaPhukien, gg);
                    symbols.Add(s2);
                }
            }
            // The count is doubled here, so four symbols give 8, whereas the top-row variant
            // passes the symbol total unchanged.
            int quantity = symbols.Count * 2;
            ArcSegment l1 = new ArcSegment(s1.Anchor5, s1.Anchor5, s1.MarkerSize, Dimension.eKichthuocDuongkinh, Anchor.eTraiduoi, DoorType.eCanhcuaN, lineW2, DrawingMode.eCahai_, quantity);
            lines.Add(l1);

            //Chỉ có kích thước bên trên.
            ArcSegment l2 = new ArcSegment(new PointF(frame.BottomLeft.X, s1.Anchor5.Y), s1.Anchor5, 0, Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eCanhcuaN, lineW, DrawingMode.eCahai_, 1);
            lines.Add(l2);
            //Kết nối nan trong cửa
            for (int a = 0; a < symbols.Count - 1; a++)
            {
                DoorSymbol current = symbols[a];
                DoorSymbol next = symbols[a + 1];
                ArcSegment l3 = new ArcSegment(current.Anchor5, next.Anchor5, 0, Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eCanhcuaN, lineW, DrawingMode.eCahai_, 1);
                lines.Add(l3);
            }
            return new LayoutResult(symbols, lines);
        }
    }
}
