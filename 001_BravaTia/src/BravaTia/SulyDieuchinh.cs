/*
 * Builds flat lists of joint symbols and the segments between them along the horizontal line
 * lineY, for door and window frames bounded by two reference X positions, in full-span, left-side
 * and right-side variants. Each method places symbols at fixed offsets from the reference X
 * values. It then fills the gap between two of those symbols with evenly spaced intermediate
 * symbols, whose count comes from the gap divided by maxSpacing. The symbols are sorted by X, and
 * each neighbouring pair is joined by a segment. End segments are added, plus vertical ones for
 * doors, and both lists go back in a LayoutResult. ImageCodec separately converts between Image
 * objects and PNG bytes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace BravaTia
{
namespace SulyBanve
{
    /// <summary>
    /// Each method works only from the X coordinates of its two reference points, and the vertical
    /// position comes from lineY; every door variant also puts symbols 73 units below lineY and
    /// joins them to the top line with vertical segments.
    /// </summary>
    public class DoorLayoutBuilder
    {
        /// <summary>
        /// Insets a top symbol and a bottom symbol by 50 from ppK1.X and from ppK2.X, fills between
        /// the two top ones, chains the top row, then adds two end segments and two vertical
        /// segments.
        /// </summary>
        public static LayoutResult BuildFullSpan(PointF ppK1, PointF ppK2, float lineY, int symbolStyle, float maxSpacing, float symbolScale)
        {
            List<ThanhphanBanve.DoorSymbol> neweqList = new List<ThanhphanBanve.DoorSymbol>();
            List<ThanhphanBanve.ArcSegment> newcoLineb = new List<ThanhphanBanve.ArcSegment>();

            // The 50-unit inset and the 73-unit drop are fixed here rather than taken from the
            // caller, and r_loithep is the value passed to every segment this method creates.
            var l_ngasang = 50f;
            var chieudaihopden = 73f;
            var r_loithep = 1f;
            //=================
            PointF newPPCentert1 = new PointF(ppK1.X + l_ngasang, lineY);
            PointF newPPCenterd1 = new PointF(ppK1.X + l_ngasang, lineY + chieudaihopden);
            PointF newPPCentert2 = new PointF(ppK2.X - l_ngasang, lineY);
            PointF newPPCenterd2 = new PointF(ppK2.X - l_ngasang, lineY + chieudaihopden);

            ThanhphanBanve.DoorSymbol eqPPCentert1 = new ThanhphanBanve.DoorSymbol(newPPCentert1, Anchor.eGiuatam, symbolStyle, symbolScale);
            ThanhphanBanve.DoorSymbol eqPPCenterd1 = new ThanhphanBanve.DoorSymbol(newPPCenterd1, Anchor.eGiuatam, symbolStyle, symbolScale);
            ThanhphanBanve.DoorSymbol eqPPCentert2 = new ThanhphanBanve.DoorSymbol(newPPCentert2, Anchor.eGiuatam, symbolStyle, symbolScale);
            ThanhphanBanve.DoorSymbol eqPPCenterd2 = new ThanhphanBanve.DoorSymbol(newPPCenterd2, Anchor.eGiuatam, symbolStyle, symbolScale);

            neweqList.Add(eqPPCentert1);
            neweqList.Add(eqPPCenterd1);
            neweqList.Add(eqPPCentert2);
            neweqList.Add(eqPPCenterd2);

            // Casting to int truncates, so for a gap d the count is floor(d / maxSpacing), and the
            // resulting spacing d / (count + 1) is always below maxSpacing. For example, with
            // ppK1.X = 100 and ppK2.X = 1000 the inner points are at 150 and 950, so d = 800, and
            // maxSpacing 300 gives 2.
            int mangsongsinpt = (int)(SulyDuonghinhhoc.MathUtil.Distance(newPPCentert1, newPPCentert2) / (maxSpacing)); //làm tròn luôn cho nó an toàn

            // When the gap is shorter than maxSpacing the count is 0, and only the corner symbols
            // remain on the top row.
            if (mangsongsinpt >= 1)
            {
                // Continuing the example, o3 = 800 / 3 ≈ 266.67, which puts the intermediate
                // symbols at about 416.67 and 683.33.
                float o3 = SulyDuonghinhhoc.MathUtil.Distance(newPPCentert1, newPPCentert2) / (mangsongsinpt + 1);
                for (int tinh = 0; tinh < mangsongsinpt; tinh++)
                {
                    // The steps go in +X from newPPCentert1, so the intermediates lie between the
                    // two inner points only when ppK1.X is the left reference and the span is
                    // wider than the two 50-unit insets.
                    ThanhphanBanve.DoorSymbol pv = new ThanhphanBanve.DoorSymbol(new PointF(newPPCentert1.X + (tinh + 1) * o3, lineY), Anchor.eGiuatam, symbolStyle, symbolScale);
                    neweqList.Add(pv);
                }
            }

            // The Y filter drops the two lower symbols at lineY + 73, so the chain runs only along
            // the top row. Sorting by X makes list neighbours also spatial neighbours, whatever
            // order the symbols were added in.
            List<ThanhphanBanve.DoorSymbol> qList = neweqList.OrderBy(o => o.Origin.X).Where(s => s.Origin.Y == lineY).ToList<ThanhphanBanve.DoorSymbol>();
            // n sorted symbols give n − 1 segments. In the example the four top symbols at 150,
            // 416.67, 683.33 and 950 yield three segments.
            for (int i = 0; i < qList.Count-1; i++) //-1 là k xét điểm cuối
            {
                ThanhphanBanve.ArcSegment qw = new ThanhphanBanve.ArcSegment(qList[i].Origin, qList[i + 1].Origin, 0, Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eKhungbaoN_, r_loithep, DrawingMode.eCahai_, r_xaydung: 1);
                newcoLineb.Add(qw);
            }

            //tạo  cặp line
            ThanhphanBanve.ArcSegment qlk = new ThanhphanBanve.ArcSegment(new PointF(ppK1.X, lineY), newPPCentert1, 0, Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eKhungbaoN_, r_loithep, DrawingMode.eCahai_, r_xaydung: 1);
            // The chain starts and ends at the inset points, so these two segments cover the
            // 50-unit stretches from ppK1.X and ppK2.X.
            newcoLineb.Add(qlk);
            ThanhphanBanve.ArcSegment qlk1 = new ThanhphanBanve.ArcSegment(newPPCentert2, new PointF(ppK2.X, lineY), 0, Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eKhungbaoN_, r_loithep, DrawingMode.eCahai_, r_xaydung: 1);
            newcoLineb.Add(qlk1);
            // The vertical segments join each top inset symbol to the symbol below it, with
            // opposite anchors on the left and right sides.
            ThanhphanBanve.ArcSegment qlk2 = new ThanhphanBanve.ArcSegment(newPPCentert1, newPPCenterd1, 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eKhungbaoN_, r_loithep, DrawingMode.eCahai_, r_xaydung: 1);
            newcoLineb.Add(qlk2);
            ThanhphanBanve.ArcSegment qlk3 = new ThanhphanBanve.ArcSegment(newPPCentert2, newPPCenterd2, 0, Dimension.eKichthuocDung, Anchor.eBentrai, DoorType.eKhungbaoN_, r_loithep, DrawingMode.eCahai_, r_xaydung: 1);
            newcoLineb.Add(qlk3);

            // Joints holds every symbol, including the two lower ones, in insertion order.
            // Segments holds the chain first, then the two end segments, then the two verticals.
            return new LayoutResult(neweqList, newcoLineb);
        }

        /// <summary>
        /// The method expects ppK2 to be left of ppK1. It places a symbol 50 right of ppK2.X and a
        /// top/bottom pair 53 left of ppK1.X (gap 3 plus inset 50), then fills between them. For
        /// example, ppK2.X = 0 and ppK1.X = 600 give points at 50 and 547, so d = 497; maxSpacing
        /// 200 gives 2 intermediates, at about 215.67 and 381.33.
        /// </summary>
        public static LayoutResult BuildLeftSide(PointF ppK1, PointF ppK2, float lineY, int symbolStyle, float maxSpacing, float symbolScale) 
        {
            List<ThanhphanBanve.DoorSymbol> neweqList = new List<ThanhphanBanve.DoorSymbol>();
            List<ThanhphanBanve.ArcSegment> newcoLineb = new List<ThanhphanBanve.ArcSegment>();

            // _e is the 3-unit gap kept before ppK1.X. r_lht is used for the horizontal segments
            // and r_loithep only for the vertical one.
            var _e = 3f; //Khe hở
            var l_ngasang = 50f;
            var chieudaihopden = 73f;
            var r_loithep = 1f;
            var r_lht = 2f;
            //=================
            PointF newPPCentert1 = new PointF(ppK1.X - _e - l_ngasang, lineY);
            PointF newPPCenterd1 = new PointF(ppK1.X - _e - l_ngasang, lineY + chieudaihopden);
            PointF newPPCentery = new PointF(ppK2.X + l_ngasang, lineY);

            ThanhphanBanve.DoorSymbol eqPPCentert1 = new ThanhphanBanve.DoorSymbol(newPPCentert1, Anchor.eGiuatam, symbolStyle, symbolScale);
            ThanhphanBanve.DoorSymbol eqPPCenterd1 = new ThanhphanBanve.DoorSymbol(newPPCenterd1, Anchor.eGiuatam, symbolStyle, symbolScale);
            ThanhphanBanve.DoorSymbol eqPPCentery = new ThanhphanBanve.DoorSymbol(newPPCentery, Anchor.eGiuatam, symbolStyle, symbolScale);

            neweqList.Add(eqPPCentery);
            neweqList.Add(eqPPCentert1);
            neweqList.Add(eqPPCenterd1);

            int mangsongsinpt = (int)(SulyDuonghinhhoc.MathUtil.Distance(newPPCentery, newPPCentert1) / (maxSpacing)); //làm tròn luôn cho nó an toàn

            if (mangsongsinpt >= 1)
            {
                float o3 = SulyDuonghinhhoc.MathUtil.Distance(newPPCentery, newPPCentert1) / (mangsongsinpt + 1);
                for (int tinh = 0; tinh < mangsongsinpt; tinh++)
                {
                    // The steps go rightward from newPPCentery, the point near ppK2, which is why
                    // ppK2 must be the left reference here.
                    ThanhphanBanve.DoorSymbol pv = new ThanhphanBanve.DoorSymbol(new PointF(newPPCentery.X + (tinh + 1) * o3, lineY), Anchor.eGiuatam, symbolStyle, symbolScale);
                    neweqList.Add(pv);
                }
            }

            // Filtering on lineY keeps the lower symbol out of the horizontal chain.
            List<ThanhphanBanve.DoorSymbol> qList = neweqList.OrderBy(o => o.Origin.X).Where(s => s.Origin.Y == lineY).ToList<ThanhphanBanve.DoorSymbol>();
            for (int i = 0; i < qList.Count - 1; i++) //-1 là k xét điểm cuối
            {
                ThanhphanBanve.ArcSegment qw = new ThanhphanBanve.ArcSegment(qList[i].Origin, qList[i + 1].Origin, 0, Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eKhungbaoN_, r_lht, DrawingMode.eCahai_, r_xaydung: 1);
                newcoLineb.Add(qw);
            }

            //tạo  cặp line
            ThanhphanBanve.ArcSegment qlk = new ThanhphanBanve.ArcSegment(newPPCentert1, new PointF(ppK1.X - _e, lineY), 0, Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eKhungbaoN_, r_lht, DrawingMode.eCahai_, r_xaydung: 1);
            newcoLineb.Add(qlk);
            // A single vertical segment drops from the top symbol near ppK1 to the one 73 below
            // it.
            ThanhphanBanve.ArcSegment qlk1 = new ThanhphanBanve.ArcSegment(newPPCentert1, newPPCenterd1, 0, Dimension.eKichthuocDung, Anchor.eBentrai, DoorType.eKhungbaoN_, r_loithep, DrawingMode.eCahai_, r_xaydung: 1);
            newcoLineb.Add(qlk1);

            return new LayoutResult(neweqList, newcoLineb);
        }
        /// <summary>
        /// The parameters come in the order ppK2, ppK1, but ppK2 is still the left reference. The
        /// top/bottom pair sits 53 right of ppK2.X and a single symbol sits 50 left of ppK1.X. For
        /// example, ppK2.X = 0 and ppK1.X = 600 give 53 and 550, so d = 497, and maxSpacing 200
        /// gives intermediates at about 218.67 and 384.33.
        /// </summary>
        public static LayoutResult BuildRightSide(PointF ppK2, PointF ppK1, float lineY, int symbolStyle, float maxSpacing, float symbolScale)
        {
            List<ThanhphanBanve.DoorSymbol> neweqList = new List<ThanhphanBanve.DoorSymbol>();
            List<ThanhphanBanve.ArcSegment> newcoLineb = new List<ThanhphanBanve.ArcSegment>();

            var _e = 3f; //Khe hở
            var l_ngasang = 50f;
            var chieudaihopden = 73f;
            var r_loithep = 1f;
            var r_lht = 2f;
            //=================
            PointF newPPCentert1 = new PointF(ppK2.X + _e + l_ngasang, lineY);
            PointF newPPCenterd1 = new PointF(ppK2.X + _e + l_ngasang, lineY + chieudaihopden);
            PointF newPPCentery = new PointF(ppK1.X - l_ngasang, lineY);

            ThanhphanBanve.DoorSymbol eqPPCentert1 = new ThanhphanBanve.DoorSymbol(newPPCentert1, Anchor.eGiuatam, symbolStyle, symbolScale);
            ThanhphanBanve.DoorSymbol eqPPCenterd1 = new ThanhphanBanve.DoorSymbol(newPPCenterd1, Anchor.eGiuatam, symbolStyle, symbolScale);
            ThanhphanBanve.DoorSymbol eqPPCentery = new ThanhphanBanve.DoorSymbol(newPPCentery, Anchor.eGiuatam, symbolStyle, symbolScale);

            neweqList.Add(eqPPCentert1);
            neweqList.Add(eqPPCenterd1);
            neweqList.Add(eqPPCentery);

            int mangsongsinpt = (int)(SulyDuonghinhhoc.MathUtil.Distance(newPPCentert1, newPPCentery) / (maxSpacing)); //làm tròn luôn cho nó an toàn

            if (mangsongsinpt >= 1)
            {
                float o3 = SulyDuonghinhhoc.MathUtil.Distance(newPPCentert1, newPPCentery) / (mangsongsinpt + 1);
                for (int tinh = 0; tinh < mangsongsinpt; tinh++)
                {
                    // The steps run rightward from newPPCentert1, the point near ppK2, so they
                    // stay between the two top symbols.
                    ThanhphanBanve.DoorSymbol pv = new ThanhphanBanve.DoorSymbol(new PointF(newPPCentert1.X + (tinh + 1) * o3, lineY), Anchor.eGiuatam, symbolStyle, symbolScale);
                    neweqList.Add(pv);
                }
            }

            List<ThanhphanBanve.DoorSymbol> qList = neweqList.OrderBy(o => o.Origin.X).Where(s => s.Origin.Y == lineY).ToList<ThanhphanBanve.DoorSymbol>();
            for (int i = 0; i < qList.Count - 1; i++) //-1 là k xét điểm cuối
            {
                ThanhphanBanve.ArcSegment qw = new ThanhphanBanve.ArcSegment(qList[i].Origin, qList[i + 1].Origin, 0, Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eKhungbaoN_, r_lht, DrawingMode.eCahai_, r_xaydung: 1);
                newcoLineb.Add(qw);
            }

            //tạo  cặp line
            ThanhphanBanve.ArcSegment qlk = new ThanhphanBanve.ArcSegment(new PointF(ppK2.X + _e, lineY), newPPCentert1, 0, Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eKhungbaoN_, r_lht, DrawingMode.eCahai_, r_xaydung: 1);
            newcoLineb.Add(qlk);

            // One vertical segment on the ppK2 side joins the top symbol near ppK2 to the one
            // below it.
            ThanhphanBanve.ArcSegment qlk1 = new ThanhphanBanve.ArcSegment(newPPCentert1, newPPCenterd1, 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eKhungbaoN_, r_loithep, DrawingMode.eCahai_, r_xaydung: 1);
            newcoLineb.Add(qlk1);

            return new LayoutResult(neweqList, newcoLineb);
        }
    }

    /// <summary>
    /// Unlike the door builder, the window methods place every symbol on lineY and add no vertical
    /// segments.
    /// </summary>
    public class WindowLayoutBuilder
    {
        /// <summary>
        /// Uses a 170-unit inset from each reference. For example, ppK1.X = 0 and ppK2.X = 1000
        /// give inner points at 170 and 830, so d = 660, and maxSpacing 250 gives 2 intermediates
        /// at 390 and 610.
        /// </summary>
        public static LayoutResult BuildFullSpan(PointF ppK1, PointF ppK2, float lineY, int symbolStyle, float maxSpacing, float symbolScale)
        {
            List<ThanhphanBanve.DoorSymbol> Listdiem = new List<ThanhphanBanve.DoorSymbol>();
            List<ThanhphanBanve.ArcSegment> codoan = new List<ThanhphanBanve.ArcSegment>();



            var l_ngasang = 170f;
            var r_loithep = 1f;

            PointF newPPCentert1 = new PointF(ppK1.X + l_ngasang, lineY);
            PointF newPPCentert2 = new PointF(ppK2.X - l_ngasang, lineY);

            ThanhphanBanve.DoorSymbol eqPPCentert1 = new ThanhphanBanve.DoorSymbol(newPPCentert1, Anchor.eGiuatam, symbolStyle, symbolScale);
            ThanhphanBanve.DoorSymbol eqPPCentert2 = new ThanhphanBanve.DoorSymbol(newPPCentert2, Anchor.eGiuatam, symbolStyle, symbolScale);

            Listdiem.Add(eqPPCentert1);
            Listdiem.Add(eqPPCentert2);

            int mangsongsinpt = (int)(SulyDuonghinhhoc.MathUtil.Distance(newPPCentert1, newPPCentert2) / (maxSpacing)); //làm tròn luôn cho nó an toàn

            if (mangsongsinpt >= 1)
            {
                float o3 = SulyDuonghinhhoc.MathUtil.Distance(newPPCentert1, newPPCentert2) / (mangsongsinpt + 1);
                for (int tinh = 0; tinh < mangsongsinpt; tinh++)
                {
                    ThanhphanBanve.DoorSymbol pv = new ThanhphanBanve.DoorSymbol(new PointF(newPPCentert1.X + (tinh + 1) * o3, lineY), Anchor.eGiuatam, symbolStyle, symbolScale);
                    Listdiem.Add(pv);
                }
            }

            // No Y filter is applied, since every symbol here was created on lineY.
            List<ThanhphanBanve.DoorSymbol> qList = Listdiem.OrderBy(o => o.Origin.X).ToList<ThanhphanBanve.DoorSymbol>();
            for (int i = 0; i < qList.Count - 1; i++) //-1 là k xét điểm cuối
            {
                ThanhphanBanve.ArcSegment qw = new ThanhphanBanve.ArcSegment(qList[i].Origin, qList[i + 1].Origin, 0, Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eKhungbaoN_, r_loithep, DrawingMode.eCahai_, r_xaydung: 1);
                codoan.Add(qw);
            }

            //tạo  cặp line
            ThanhphanBanve.ArcSegment qlk = new ThanhphanBanve.ArcSegment(new PointF(ppK1.X, lineY), newPPCentert1, 0, Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eKhungbaoN_, r_loithep, DrawingMode.eCahai_, r_xaydung: 1);
            codoan.Add(qlk);
            ThanhphanBanve.ArcSegment qlk1 = new ThanhphanBanve.ArcSegment(newPPCentert2, new PointF(ppK2.X, lineY), 0, Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eKhungbaoN_, r_loithep, DrawingMode.eCahai_, r_xaydung: 1);
            codoan.Add(qlk1);

            return new LayoutResult(Listdiem, codoan);
        }
        /// <summary>
        /// ppK2 is the left reference. The symbols sit 50 right of ppK2.X and 173 left of ppK1.X
        /// (gap 3 plus 170), and the fill runs rightward from the ppK2 side. For example, ppK2.X =
        /// 0 and ppK1.X = 1000 give 50 and 827.
        /// </summary>
        public static LayoutResult BuildLeftSide(PointF ppK1, PointF ppK2, float lineY, int symbolStyle, float maxSpacing, float symbolScale)
        {

            List<ThanhphanBanve.DoorSymbol> Listdiem = new List<ThanhphanBanve.DoorSymbol>();
            List<ThanhphanBanve.ArcSegment> codoan = new List<ThanhphanBanve.ArcSegment>();


            var _e = 3f; //Khe hở
            var l_ngasang = 50f;
            var chieudaihopden = 170f;
            var r_lht = 2f;
            //=================
            PointF newPPCentert1 = new PointF(ppK2.X + l_ngasang, lineY);
            PointF newPPcentert2 = new PointF(ppK1.X - _e - chieudaihopden, lineY);

            ThanhphanBanve.DoorSymbol eqPPCentert1 = new ThanhphanBanve.DoorSymbol(newPPCentert1, Anchor.eGiuatam, symbolStyle, symbolScale);
            ThanhphanBanve.DoorSymbol eqPPcentert2 = new ThanhphanBanve.DoorSymbol(newPPcentert2, Anchor.eGiuatam, symbolStyle, symbolScale);


            Listdiem.Add(eqPPCentert1);
            Listdiem.Add(eqPPcentert2);


            int mangsongsinpt = (int)(SulyDuonghinhhoc.MathUtil.Distance(newPPCentert1, newPPcentert2) / (maxSpacing)); //làm tròn luôn cho nó an toàn

            if (mangsongsinpt >= 1)
            {
                float o3 = SulyDuonghinhhoc.MathUtil.Distance(newPPCentert1, newPPcentert2) / (mangsongsinpt + 1);
                for (int tinh = 0; tinh < mangsongsinpt; tinh++)
                {
                    ThanhphanBanve.DoorSymbol pv = new ThanhphanBanve.DoorSymbol(new PointF(newPPCentert1.X + (tinh + 1) * o3, lineY), Anchor.eGiuatam, symbolStyle, symbolScale);
                    Listdiem.Add(pv);
                }
            }


            List<ThanhphanBanve.DoorSymbol> qList = Listdiem.OrderBy(o => o.Origin.X).ToList<ThanhphanBanve.DoorSymbol>();
            for (int i = 0; i < qList.Count - 1; i++) //-1 là k xét điểm cuối
            {
                ThanhphanBanve.ArcSegment qw = new ThanhphanBanve.ArcSegment(qList[i].Origin, qList[i + 1].Origin, 0, Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eKhungbaoN_, r_lht, DrawingMode.eCahai_, r_xaydung: 1);
                codoan.Add(qw);
            }

            //tạo  cặp line
            ThanhphanBanve.ArcSegment qlk = new ThanhphanBanve.ArcSegment(newPPcentert2, new PointF(ppK1.X - _e, lineY), 0, Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eKhungbaoN_, r_lht, DrawingMode.eCahai_, r_xaydung: 1);
            codoan.Add(qlk);

            return new LayoutResult(Listdiem, codoan);



        }
        /// <summary>
        /// With ppK2 on the left, the symbols sit 173 right of ppK2.X and 50 left of ppK1.X, and
        /// the fill runs rightward from the ppK2 side. For example, ppK2.X = 0 and ppK1.X = 1000
        /// give 173 and 950.
        /// </summary>
        public static LayoutResult BuildRightSide(PointF ppK2, PointF ppK1, float lineY, int symbolStyle, float maxSpacing, float symbolScale)
        {
            List<ThanhphanBanve.DoorSymbol> Listdiem = new List<ThanhphanBanve.DoorSymbol>();
            List<ThanhphanBanve.ArcSegment> codoan = new List<ThanhphanBanve.ArcSegment>();


            var _e = 3f;
            var l_ngasang = 50f;
            var chieudaihopden = 170f;
            var r_lht = 2f;
            //=================
            PointF newPPCentert1 = new PointF(ppK2.X + _e + chieudaihopden, lineY);

            PointF newPPCentert2 = new PointF(ppK1.X - l_ngasang, lineY);

            ThanhphanBanve.DoorSymbol eqPPCentert1 = new ThanhphanBanve.DoorSymbol(newPPCentert1, Anchor.eGiuatam, symbolStyle, symbolScale);
            ThanhphanBanve.DoorSymbol eqPPCentert2 = new ThanhphanBanve.DoorSymbol(newPPCentert2, Anchor.eGiuatam, symbolStyle, symbolScale);

            Listdiem.Add(eqPPCentert1);
            Listdiem.Add(eqPPCentert2);

            int mangsongsinpt = (int)(SulyDuonghinhhoc.MathUtil.Distance(newPPCentert1, newPPCentert2) / (maxSpacing)); //làm tròn luôn cho nó an toàn

            if (mangsongsinpt >= 1)
            {
                float o3 = SulyDuonghinhhoc.MathUtil.Distance(newPPCentert1, newPPCentert2) / (mangsongsinpt + 1);
                for (int tinh = 0; tinh < mangsongsinpt; tinh++)
                {
                    ThanhphanBanve.DoorSymbol pv = new ThanhphanBanve.DoorSymbol(new PointF(newPPCentert1.X + (tinh + 1) * o3, lineY), Anchor.eGiuatam, symbolStyle, symbolScale);
                    Listdiem.Add(pv);
                }
            }

            List<ThanhphanBanve.DoorSymbol> qList = Listdiem.OrderBy(o => o.Origin.X).Where(s => s.Origin.Y == lineY).ToList<ThanhphanBanve.DoorSymbol>();
            for (int i = 0; i < qList.Count - 1; i++) //-1 là k xét điểm cuối
            {
                ThanhphanBanve.ArcSegment qw = new ThanhphanBanve.ArcSegment(qList[i].Origin, qList[i + 1].Origin, 0, Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eKhungbaoN_, r_lht, DrawingMode.eCahai_, r_xaydung: 1);
                codoan.Add(qw);
            }

            //tạo  cặp line
            ThanhphanBanve.ArcSegment qlk = new ThanhphanBanve.ArcSegment(new PointF(ppK2.X + _e, lineY), newPPCentert1, 0, Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eKhungbaoN_, r_lht, DrawingMode.eCahai_, r_xaydung: 1);
            codoan.Add(qlk);

            return new LayoutResult(Listdiem, codoan);
        }
    }

    /// <summary>
    /// Pairs the joint symbols with their segments. The parameterless constructor leaves both lists
    /// empty, while the other constructor stores the caller's list references without copying them.
    /// </summary>
    public class LayoutResult
    {
        public List<ThanhphanBanve.DoorSymbol> Joints = new List<ThanhphanBanve.DoorSymbol>();
        public List<ThanhphanBanve.ArcSegment> Segments = new List<ThanhphanBanve.ArcSegment>();
        public LayoutResult()
        { }

        public LayoutResult(List<ThanhphanBanve.DoorSymbol> joints, List<ThanhphanBanve.ArcSegment> segments)
        {
            this.Joints = joints;
            this.Segments = segments;
        }
    }
    public class ImageCodec
    {
        /// <summary>
        /// A null array returns null instead of throwing. The MemoryStream is left open, because
        /// Image.FromStream needs its stream for as long as the image is in use. Data that is not
        /// an image makes FromStream throw.
        /// </summary>
        public static System.Drawing.Image ToImage(byte[] bytes)
        {
            if (bytes != null) // Nếu có dữ liệu thì => đưu dữ liệu vào bộ nhớ 
            {                // Sử dụng stream nhớ để load dữ liệu lên.
                return System.Drawing.Image.FromStream(new System.IO.MemoryStream(bytes));
            }
            return null;
        }

        /// <summary>
        /// Chuyển về dạng byte ảnh để có thể lưu xuống an toàn
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static byte[] ToPngBytes(System.Drawing.Image image)
        {
            // The image is re-encoded as PNG whatever its source format, and ToArray returns every
            // byte written regardless of the stream position.
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            return stream.ToArray();
        }
    }
}
}
