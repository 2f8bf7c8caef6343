/*
 * Builds the list of straight segments that outline a shape, picking the set and kind of segments
 * from the shape code pmahinhdang. Each segment starts from a pT point and is built from that
 * point plus its same-numbered p point. The link can be direct, made from one coordinate of each
 * point, made against a pT pair or a p pair, or made against a circle around ptam or ptam2.
 * BuildOutlineSegments is the only method. It builds four shared side segments first, then at most
 * one branch of its if-chains replaces the empty result list. Each call returns a new list, and a
 * code that no branch tests gives an empty list.
 */
using BravaTia.DuongHinhhoc;
using System.Collections.Generic;
using System.Drawing;

namespace BravaTia.Sulythietke
{
   /// <summary>
   /// Xác định các điểm tạo hình theo các phím chọn
   /// </summary>
    public partial class DoorOutlineBuilder2
    {/// <summary>
     /// Xác định các đoạn tạo hình theo mã hình dạng
     /// </summary> 
        public static List<LineSegment> BuildOutlineSegments(PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, PointF p6, 
            PointF p7, PointF p8, PointF p9, PointF p10, PointF p11, PointF p12, 
            PointF pT1, PointF pT2, PointF pT3, PointF pT4, PointF pT5, PointF pT6, 
            PointF pT7, PointF pT8, PointF pT9, PointF pT10, PointF pT11, PointF pT12, 
            PointF ptam, float R, float RT, PointF ptam2, float R2, float R2T, int pmahinhdang)
        {
            // The list starts empty and only a matching branch replaces it. A code with no branch
            // is returned as this empty list: for example 0, 36, 62, 80 or 100.
            var pDHinhhoc = new List<LineSegment>();
            // These four side segments are built before the code is looked at, so every branch
            // below can use them. The XY form gets the p point's Y and the pT point's own X. The
            // YX form gets the p point's X and the pT point's own Y.
            var segXY3 = SegmentFactory.SegmentToPointXY(pT3, p3.Y, pT3.X);
            var segXY4 = SegmentFactory.SegmentToPointXY(pT4, p4.Y, pT4.X);
            var segYX1 = SegmentFactory.SegmentToPointYX(pT1, p1.X, pT1.Y);
            var segYX2 = SegmentFactory.SegmentToPointYX(pT2, p2.X, pT2.Y);
            // Code 1 is the plain case: the four shared side segments and nothing else.
            if (pmahinhdang == 1)
            {
                pDHinhhoc = new List<LineSegment> { segYX1, segYX2, segXY3, segXY4 };

            }
            // On bool operands, & and | evaluate both sides and give the usual logical result.
            // This block admits only 2, 3 and 50 to 53.
            if ((pmahinhdang >= 2 & pmahinhdang <= 3) | (pmahinhdang >= 50 & pmahinhdang <= 53))
            {
                if (pmahinhdang == 2)
                {
                    // Code 2 joins pT9 straight to p9. Points 7 and 8 use the same YX form as
                    // segYX1, and segYX2 is left out of the list.
                    var seg9 = new LineSegment(pT9, p9);
                    var seg7 = SegmentFactory.SegmentToPointYX(pT7, p7.X, pT7.Y);
                    var seg8 = SegmentFactory.SegmentToPointYX(pT8, p8.X, pT8.Y);

                    pDHinhhoc = new List<LineSegment> { segYX1, seg7, segXY3, segXY4, seg9, seg8 };
                }
                if (pmahinhdang == 3)
                {
                    // Code 3 is the counterpart of code 2. Its direct link is pair 7, its YX links
                    // are pairs 5 and 6, and it keeps segYX2 instead of segYX1.
                    var seg7 = new LineSegment(pT7, p7);
                    var seg5 = SegmentFactory.SegmentToPointYX(pT5, p5.X, pT5.Y);
                    var seg6 = SegmentFactory.SegmentToPointYX(pT6, p6.X, pT6.Y);

                    pDHinhhoc = new List<LineSegment> { segYX2, segXY3, segXY4, seg5, seg7, seg6 };
                }

                if (pmahinhdang == 50)
                {
                    // Code 50 keeps only segYX1 and segXY4 of the shared sides. Unlike code 2,
                    // seg9 here uses the XY form, which takes p9's Y.
                    var seg7 = SegmentFactory.SegmentToPointYX(pT7, p7.X, pT7.Y);
                    var seg9 = SegmentFactory.SegmentToPointXY(pT9, p9.Y, pT9.X);


                    pDHinhhoc = new List<LineSegment> { segYX1, seg7, seg9, segXY4 };
                }
                if (pmahinhdang == 51)
                {
                    // Code 51 keeps segYX2 and segXY3. seg7 uses the XY form, so it takes p7's Y
                    // rather than the X used by codes 2 and 50.
                    var seg7 = SegmentFactory.SegmentToPointXY(pT7, p7.Y, pT7.X);
                    var seg6 = SegmentFactory.SegmentToPointYX(pT6, p6.X, pT6.Y);

                    pDHinhhoc = new List<LineSegment> { segYX2, segXY3, seg7, seg6 };
                }
                if (pmahinhdang == 52)
                {
                    // Code 52 drops both YX sides and keeps the two XY sides, with pairs 9 and 8
                    // in YX form.
                    var seg9 = SegmentFactory.SegmentToPointYX(pT9, p9.X, pT9.Y);
                    var seg8 = SegmentFactory.SegmentToPointYX(pT8, p8.X, pT8.Y);
                    pDHinhhoc = new List<LineSegment> { segXY3, segXY4, seg9, seg8 };
                }
                if (pmahinhdang == 53)
                {
                    // Code 53 is like code 52 but uses pairs 5 and 7 in place of 9 and 8.
                    var seg5 = SegmentFactory.SegmentToPointYX(pT5, p5.X, pT5.Y);
                    var seg7 = SegmentFactory.SegmentToPointYX(pT7, p7.X, pT7.Y);
                    pDHinhhoc = new List<LineSegment> { segXY3, segXY4, seg5, seg7 };
                }
            }
            // Only codes 4 to 35 have a branch in this range, so 36 to 49 return the empty list.
            if ((pmahinhdang >= 4 & pmahinhdang < 50))
            {
                // These four segments have the orientation opposite to the shared ones: segXY1 and
                // segXY2 take p's Y, while segYX3 and segYX4 take p's X. Branches below may mix
                // both sets. Code 20, for example, uses segYX2 together with segYX3.
                var segXY1 = SegmentFactory.SegmentToPointXY(pT1, p1.Y, pT1.X);
                var segXY2 = SegmentFactory.SegmentToPointXY(pT2, p2.Y, pT2.X);
                var segYX3 = SegmentFactory.SegmentToPointYX(pT3, p3.X, pT3.Y);
                var segYX4 = SegmentFactory.SegmentToPointYX(pT4, p4.X, pT4.Y);
                if (pmahinhdang == 4)
                {
                    // SegmentToLineSegmentAtX gets the pT point, the p point's X, and the pT pair
                    // as reference. In code 4, seg5 and seg6 share the same pair (pT5, pT6) and
                    // differ only in their start point and the X they take.
                    var seg5 = SegmentFactory.SegmentToLineSegmentAtX(pT5, p5.X, pT5, pT6);
                    var seg6 = SegmentFactory.SegmentToLineSegmentAtX(pT6, p6.X, pT5, pT6);
                    pDHinhhoc = new List<LineSegment> { seg5, seg6, segXY3, segXY4 };
                }
                if (pmahinhdang == 5)
                {
                    // Code 5 repeats code 4 with pair 7–8 in place of 5–6.
                    var seg7 = SegmentFactory.SegmentToLineSegmentAtX(pT7, p7.X, pT7, pT8);
                    var seg8 = SegmentFactory.SegmentToLineSegmentAtX(pT8, p8.X, pT7, pT8);
                    pDHinhhoc = new List<LineSegment> { seg7, seg8, segXY3, segXY4 };
                }
                if (pmahinhdang == 6)
                {
                    var seg5 = SegmentFactory.SegmentToLineSegmentAtX(pT5, p5.X, pT5, pT6);

                    // Code 6 mixes kinds. seg5 is still built against the pT5–pT6 pair, but seg6
                    // joins pT6 straight to p6, and segYX2 is added as a fifth segment.
                    var seg6 = new LineSegment(pT6, p6);
                    pDHinhhoc = new List<LineSegment> { segYX2, segXY3, segXY4, seg5, seg6 };
                }
                if (pmahinhdang == 7)
                {
                    // Code 7 mirrors code 6 on pair 7–8. Here the direct link is seg7 and the
                    // extra side is segYX1.
                    var seg7 = new LineSegment(pT7, p7);

                    var seg8 = SegmentFactory.SegmentToLineSegmentAtX(pT8, p8.X, pT7, pT8);
                    pDHinhhoc = new List<LineSegment> { segXY3, segXY4, segYX1, seg7, seg8 };
                }
                if (pmahinhdang == 8)
                {
                    // Code 8 builds each link of the pair on a different axis. seg5 takes p5's Y
                    // and seg6 takes p6's X, both against pT5–pT6. Only segXY3 is kept from the
                    // sides, giving three segments.
                    var seg5 = SegmentFactory.SegmentToLineSegmentAtY(pT5, p5.Y, pT5, pT6);
                    var seg6 = SegmentFactory.SegmentToLineSegmentAtX(pT6, p6.X, pT5, pT6);
                    pDHinhhoc = new List<LineSegment> { segXY3, seg5, seg6 };
                }
                if (pmahinhdang == 9)
                {
                    // Code 9 mirrors code 8 on pair 7–8. The X-based link is seg7, the Y-based one
                    // is seg8, and the kept side is segXY4.
                    var seg7 = SegmentFactory.SegmentToLineSegmentAtX(pT7, p7.X, pT7, pT8);
                    var seg8 = SegmentFactory.SegmentToLineSegmentAtY(pT8, p8.Y, pT7, pT8);
                    pDHinhhoc = new List<LineSegment> { segXY4, seg7, seg8 };
                }
                if (pmahinhdang == 10)
                {
                    // Codes 10 and 11 use the rebuilt XY sides segXY1 and segXY2 with one pT pair
                    // each: 11–12 here, 9–10 in code 11.
                    var seg11 = SegmentFactory.SegmentToLineSegmentAtX(pT11, p11.X, pT11, pT12);
                    var seg12 = SegmentFactory.SegmentToLineSegmentAtX(pT12, p12.X, pT11, pT12);
                    pDHinhhoc = new List<LineSegment> { segXY1, segXY2, seg11, seg12 };
                }
                if (pmahinhdang == 11)
                {
                    var seg9 = SegmentFactory.SegmentToLineSegmentAtX(pT9, p9.X, pT9, pT10);
                    var seg10 = SegmentFactory.SegmentToLineSegmentAtX(pT10, p10.X, pT9, pT10);
                    pDHinhhoc = new List<LineSegment> { segXY1, segXY2, seg9, seg10 };
                }
                if (pmahinhdang == 12)
                {
                    // Code 12 joins pT11 straight to p11 and builds seg12 against the pT11–pT12
                    // pair. It adds segYX3 from the rebuilt set.
                    var seg11 = new LineSegment(pT11, p11);
                    var seg12 = SegmentFactory.SegmentToLineSegmentAtX(pT12, p12.X, pT11, pT12);
                    pDHinhhoc = new List<LineSegment> { segXY1, segXY2, segYX3, seg11, seg12 };
                }
                if (pmahinhdang == 13)
                {
                    var seg9 = SegmentFactory.SegmentToLineSegmentAtX(pT9, p9.X, pT9, pT10);
                    // Code 13 mirrors code 12 on pair 9–10. The direct link is seg10 and the added
                    // side is segYX4.
                    var seg10 = new LineSegment(pT10, p10);
                    pDHinhhoc = new List<LineSegment> { segXY1, segXY2, seg9, seg10, segYX4 };
                }
                if (pmahinhdang == 14)
                {
                    // Code 14 applies the X-then-Y pattern of code 8 to pair 11–12 with side
                    // segXY2. Code 15 below applies the Y-then-X pattern to pair 9–10 with side
                    // segXY1.
                    var seg11 = SegmentFactory.SegmentToLineSegmentAtX(pT11, p11.X, pT11, pT12);

                    var seg12 = SegmentFactory.SegmentToLineSegmentAtY(pT12, p12.Y, pT11, pT12);
                    pDHinhhoc = new List<LineSegment> { segXY2, seg11, seg12 };
                }
                if (pmahinhdang == 15)
                {
                    var seg9 = SegmentFactory.SegmentToLineSegmentAtY(pT9, p9.Y, pT9, pT10);
                    var seg10 = SegmentFactory.SegmentToLineSegmentAtX(pT10, p10.X, pT9, pT10);
                    pDHinhhoc = new List<LineSegment> { segXY1, seg9, seg10 };
                }
                if (pmahinhdang == 16)
                {
                    var seg5 = SegmentFactory.SegmentToLineSegmentAtY(pT5, p5.Y, pT5, pT6);
                    // SegmentToLineAtY gets the p pair (p5, p6), not the pT pair, together with
                    // pT6's own Y. The reference for seg6 therefore differs from seg5's, which
                    // gets p5's Y and the pT5–pT6 pair.
                    var seg6 = SegmentFactory.SegmentToLineAtY(pT6, p5, p6, pT6.Y);
                    pDHinhhoc = new List<LineSegment> { segYX2, segXY3, seg5, seg6 };
                }
                if (pmahinhdang == 17)
                {
                    // Code 17 mirrors code 16 on pair 7–8. seg7 uses the p7–p8 pair at pT7's Y,
                    // seg8 uses the pT pair at p8's Y, and the sides are segYX1 and segXY4.
                    var seg7 = SegmentFactory.SegmentToLineAtY(pT7, p7, p8, pT7.Y);
                    var seg8 = SegmentFactory.SegmentToLineSegmentAtY(pT8, p8.Y, pT7, pT8);
                    pDHinhhoc = new List<LineSegment> { segYX1, seg7, seg8, segXY4 };
                }
                if (pmahinhdang == 18)
                {
                    // Code 18 combines the left half of code 6 with the right half of code 7. Each
                    // pair gives one pair-based and one direct link, and both shared XY sides are
                    // kept.
                    var seg5 = SegmentFactory.SegmentToLineSegmentAtX(pT5, p5.X, pT5, pT6);
                    var seg6 = new LineSegment(pT6, p6);
                    var seg7 = new LineSegment(pT7, p7);
                    var seg8 = SegmentFactory.SegmentToLineSegmentAtX(pT8, p8.X, pT7, pT8);
                    pDHinhhoc = new List<LineSegment> { segXY3, segXY4, seg5, seg6, seg7, seg8 };
                }
                if (pmahinhdang == 19)
                {
                    // Code 19 puts code 16's pair 5–6 and code 17's pair 7–8 together and keeps no
                    // side segment, so the list holds just these four.
                    var seg5 = SegmentFactory.SegmentToLineSegmentAtY(pT5, p5.Y, pT5, pT6);
                    var seg6 = SegmentFactory.SegmentToLineAtY(pT6, p5, p6, pT6.Y);
                    var seg7 = SegmentFactory.SegmentToLineAtY(pT7, p7, p8, pT7.Y);
                    var seg8 = SegmentFactory.SegmentToLineSegmentAtY(pT8, p8.Y, pT7, pT8);
                    pDHinhhoc = new List<LineSegment> { seg5, seg6, seg7, seg8 };
                }
                if (pmahinhdang == 20)
                {
                    // Code 20 handles pairs 11–12 and 5–6 the same way. One link is built at the p
                    // point's Y against the pT pair, the other is direct.
                    var seg11 = SegmentFactory.SegmentToLineSegmentAtY(pT11, p11.Y, pT11, pT12);
                    var seg12 = new LineSegment(pT12, p12);
                    var seg5 = new LineSegment(pT5, p5);
                    var seg6 = SegmentFactory.SegmentToLineSegmentAtY(pT6, p6.Y, pT5, pT6);

                    pDHinhhoc = new List<LineSegment> { segYX2, segYX3, seg11, seg12, seg5, seg6 };
                }
                if (pmahinhdang == 21)
                {
                    // Code 21 is the pair 7–8 and 9–10 version of code 20, closed by segYX1 and
                    // segYX4.
                    var seg7 = SegmentFactory.SegmentToLineSegmentAtY(pT7, p7.Y, pT7, pT8);
                    var seg8 = new LineSegment(pT8, p8);
                    var seg9 = new LineSegment(pT9, p9);
                    var seg10 = SegmentFactory.SegmentToLineSegmentAtY(pT10, p10.Y, pT9, pT10);
                    pDHinhhoc = new List<LineSegment> { segYX1, seg7, seg8, seg9, seg10, segYX4 };
                }
                if (pmahinhdang == 22)
                {
                    // Codes 22 and 23 repeat the code 16 pattern on pairs 11–12 and 9–10, with
                    // sides from the rebuilt set: segXY2 with segYX3, and segXY1 with segYX4.
                    var seg11 = SegmentFactory.SegmentToLineAtY(pT11, p11, p12, pT11.Y);
                    var seg12 = SegmentFactory.SegmentToLineSegmentAtY(pT12, p12.Y, pT11, pT12);

                    pDHinhhoc = new List<LineSegment> { segXY2, segYX3, seg11, seg12 };
                }
                if (pmahinhdang == 23)
                {
                    var seg9 = SegmentFactory.SegmentToLineSegmentAtY(pT9, p9.Y, pT9, pT10);
                    var seg10 = SegmentFactory.SegmentToLineAtY(pT10, p9, p10, pT10.Y);
                    pDHinhhoc = new List<LineSegment> { segXY1, seg9, seg10, segYX4 };
                }
                if (pmahinhdang == 24)
                {
                    // Code 24 is code 18's pattern on pairs 9–10 and 11–12, closed by segXY1 and
                    // segXY2. Code 25 below is code 19's pattern on the same pairs.
                    var seg9 = SegmentFactory.SegmentToLineSegmentAtX(pT9, p9.X, pT9, pT10);
                    var seg10 = new LineSegment(pT10, p10);
                    var seg11 = new LineSegment(pT11, p11);
                    var seg12 = SegmentFactory.SegmentToLineSegmentAtX(pT12, p12.X, pT11, pT12);
                    pDHinhhoc = new List<LineSegment> { segXY1, segXY2, seg9, seg10, seg11, seg12 };
                }
                if (pmahinhdang == 25)
                {
                    var seg9 = SegmentFactory.SegmentToLineSegmentAtY(pT9, p9.Y, pT9, pT10);
                    var seg10 = SegmentFactory.SegmentToLineAtY(pT10, p9, p10, pT10.Y);
                    var seg11 = SegmentFactory.SegmentToLineAtY(pT11, p11, p12, pT11.Y);
                    var seg12 = SegmentFactory.SegmentToLineSegmentAtY(pT12, p12.Y, pT11, pT12);
                    pDHinhhoc = new List<LineSegment> { seg9, seg10, seg11, seg12 };
                }
                if (pmahinhdang == 26)
                {
                    // Codes 26 and 27 combine a code 16 style pair with a code 18 style pair. Code
                    // 26 keeps segXY3 and code 27 keeps segXY4.
                    var seg5 = SegmentFactory.SegmentToLineSegmentAtY(pT5, p5.Y, pT5, pT6);
                    var seg6 = SegmentFactory.SegmentToLineAtY(pT6, p5, p6, pT6.Y);
                    var seg7 = new LineSegment(pT7, p7);
                    var seg8 = SegmentFactory.SegmentToLineSegmentAtX(pT8, p8.X, pT7, pT8);
                    pDHinhhoc = new List<LineSegment> { segXY3, seg5, seg6, seg7, seg8 };
                }
                if (pmahinhdang == 27)
                {
                    var seg5 = SegmentFactory.SegmentToLineSegmentAtX(pT5, p5.X, pT5, pT6);
                    var seg6 = new LineSegment(pT6, p6);
                    var seg7 = SegmentFactory.SegmentToLineAtY(pT7, p7, p8, pT7.Y);
                    var seg8 = SegmentFactory.SegmentToLineSegmentAtY(pT8, p8.Y, pT7, pT8);
                    pDHinhhoc = new List<LineSegment> { segXY4, seg5, seg6, seg7, seg8 };
                }
                if (pmahinhdang == 28)
                {
                    // SegmentToLineAtX is the X-based counterpart of SegmentToLineAtY. It gets the
                    // p pair and the pT point's own X, here p5–p6 at pT5.X.
                    var seg5 = SegmentFactory.SegmentToLineAtX(pT5, p5, p6, pT5.X);
                    var seg6 = SegmentFactory.SegmentToLineSegmentAtX(pT6, p6.X, pT5, pT6);
                    var seg11 = SegmentFactory.SegmentToLineSegmentAtX(pT11, p11.X, pT11, pT12);
                    var seg12 = SegmentFactory.SegmentToLineAtX(pT12, p11, p12, pT12.X);
                    pDHinhhoc = new List<LineSegment> { seg5, seg6, seg11, seg12 };
                }
                if (pmahinhdang == 29)
                {
                    // Code 29 repeats code 28's pattern on pairs 7–8 and 9–10. In both codes only
                    // the inner points of the list (6 and 11 in code 28, 7 and 10 here) use the pT
                    // pair.
                    var seg7 = SegmentFactory.SegmentToLineSegmentAtX(pT7, p7.X, pT7, pT8);
                    var seg8 = SegmentFactory.SegmentToLineAtX(pT8, p7, p8, pT8.X);
                    var seg9 = SegmentFactory.SegmentToLineAtX(pT9, p9, p10, pT9.X);
                    var seg10 = SegmentFactory.SegmentToLineSegmentAtX(pT10, p10.X, pT9, pT10);
                    pDHinhhoc = new List<LineSegment> { seg7, seg8, seg9, seg10 };
                }
                if (pmahinhdang == 30)
                {
                    // Codes 30 to 35 each combine one pair built with SegmentToLineAtX or
                    // SegmentToLineAtY and another pair made of one direct link and one pT-pair
                    // link. Each adds a single side segment.
                    var seg11 = SegmentFactory.SegmentToLineSegmentAtX(pT11, p11.X, pT11, pT12);
                    var seg12 = SegmentFactory.SegmentToLineAtX(pT12, p11, p12, pT12.X);
                    var seg5 = new LineSegment(pT5, p5);
                    var seg6 = SegmentFactory.SegmentToLineSegmentAtY(pT6, p6.Y, pT5, pT6);
                    pDHinhhoc = new List<LineSegment> { segYX2, seg11, seg12, seg5, seg6 };
                }
                if (pmahinhdang == 31)
                {
                    var seg7 = SegmentFactory.SegmentToLineSegmentAtY(pT7, p7.Y, pT7, pT8);
                    var seg8 = new LineSegment(pT8, p8);
                    var seg9 = SegmentFactory.SegmentToLineAtX(pT9, p9, p10, pT9.X);
                    var seg10 = SegmentFactory.SegmentToLineSegmentAtX(pT10, p10.X, pT9, pT10);
                    pDHinhhoc = new List<LineSegment> { segYX1, seg7, seg8, seg9, seg10 };
                }
                if (pmahinhdang == 32)
                {
                    var seg11 = SegmentFactory.SegmentToLineSegmentAtY(pT11, p11.Y, pT11, pT12);
                    var seg12 = new LineSegment(pT12, p12);
                    var seg5 = SegmentFactory.SegmentToLineAtX(pT5, p5, p6, pT5.X);
                    var seg6 = SegmentFactory.SegmentToLineSegmentAtX(pT6, p6.X, pT5, pT6);
                    pDHinhhoc = new List<LineSegment> { segYX3, seg11, seg12, seg5, seg6 };
                }
                if (pmahinhdang == 33)
                {
                    var seg7 = SegmentFactory.SegmentToLineSegmentAtX(pT7, p7.X, pT7, pT8);
                    var seg8 = SegmentFactory.SegmentToLineAtX(pT8, p7, p8, pT8.X);
                    var seg9 = new LineSegment(pT9, p9);
                    var seg10 = SegmentFactory.SegmentToLineSegmentAtY(pT10, p10.Y, pT9, pT10);
                    pDHinhhoc = new List<LineSegment> { segYX4, seg7, seg8, seg9, seg10 };
                }
                if (pmahinhdang == 34)
                {
                    var seg9 = SegmentFactory.SegmentToLineSegmentAtY(pT9, p9.Y, pT9, pT10);
                    var seg10 = SegmentFactory.SegmentToLineAtY(pT10, p9, p10, pT10.Y);
                    var seg11 = new LineSegment(pT11, p11);
                    var seg12 = SegmentFactory.SegmentToLineSegmentAtX(pT12, p12.X, pT11, pT12);
                    pDHinhhoc = new List<LineSegment> { segYX1, seg9, seg10, seg11, seg12 };
                }
                if (pmahinhdang == 35)
                {
                    var seg9 = SegmentFactory.SegmentToLineSegmentAtX(pT9, p9.X, pT9, pT10);
                    var seg10 = new LineSegment(pT10, p10);
                    var seg11 = SegmentFactory.SegmentToLineAtY(pT11, p11, p12, pT11.Y);
                    var seg12 = SegmentFactory.SegmentToLineSegmentAtY(pT12, p12.Y, pT11, pT12);
                    pDHinhhoc = new List<LineSegment> { segXY2, seg9, seg10, seg11, seg12 };
                }
            }
            // Codes 61 to 79 build links against the circle at ptam. The Radius forms get a single
            // coordinate of the p point and RT. SegmentToCircleAtY gets R and the pT point's own
            // Y. Only 61 and 63 to 74 have a branch.
            if (61 <= pmahinhdang & pmahinhdang < 80)
            {
                if (pmahinhdang == 61)
                {
                    // Code 61 has no side segment, so the list is just the two circle links. They
                    // take p5's and p8's Y and carry the anchors eBentrai and eBenphai.
                    var seg5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    var seg8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam, RT, Anchor.eBenphai);
                    pDHinhhoc = new List<LineSegment> { seg5, seg8 };
                }
                if (pmahinhdang == 63)
                {
                    // circleLeft and circleRight bound the X extent of the RT circle. With ptam.X
                    // = 100 and RT = 40 they are 60 and 140.
                    var circleLeft = ptam.X - RT;
                    var circleRight = ptam.X + RT;

                    // Both tests are strict and each checks one edge only. With the numbers above,
                    // p5.X = 70 and p8.X = 130 take the circle links. p5.X = 60 or p8.X = 140
                    // falls to the direct links.
                    if (circleLeft < p5.X & p8.X < circleRight)
                    {
                        var seg5 = SegmentFactory.SegmentToCircleAtXRadius(pT5, p5.X, ptam, RT, Anchor.eBentren);
                        var seg8 = SegmentFactory.SegmentToCircleAtXRadius(pT8, p8.X, ptam, RT, Anchor.eBentren);
                        pDHinhhoc = new List<LineSegment> { segXY3, segXY4, seg5, seg8 };

                    }
                    else
                    {
                        // This fallback gives the same list as code 64.
                        var seg5 = new LineSegment(pT5, p5);
                        var seg8 = new LineSegment(pT8, p8);
                        pDHinhhoc = new List<LineSegment> { segXY3, segXY4, seg5, seg8 };

                    }

                }
                if (pmahinhdang == 64)
                {
                    var seg5 = new LineSegment(pT5, p5);
                    var seg8 = new LineSegment(pT8, p8);
                    pDHinhhoc = new List<LineSegment> { segXY3, segXY4, seg5, seg8 };

                }
                if (pmahinhdang == 65)
                {
                    var seg5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    // Code 65 uses both radii. Points 5 and 8 meet the RT circle at their p
                    // point's Y, while 6 and 7 meet the R circle at their own pT Y, each on the
                    // anchor side passed here.
                    var seg6 = SegmentFactory.SegmentToCircleAtY(pT6, ptam, R, pT6.Y, Anchor.eBentrai);
                    var seg7 = SegmentFactory.SegmentToCircleAtY(pT7, ptam, R, pT7.Y, Anchor.eBenphai);
                    var seg8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam, RT, Anchor.eBenphai);
                    pDHinhhoc = new List<LineSegment> { seg5, seg6, seg7, seg8 };

                }
                if (pmahinhdang == 66)
                {

                    var circleLeft = ptam.X - RT;
                    var circleRight = ptam.X + RT;
                    // This is the same two-edge test as code 63. Only seg5 and seg8 change between
                    // the two branches; seg6 and seg7 meet the R circle either way.
                    if (circleLeft < p5.X & p8.X < circleRight)
                    {
                        var seg5 = SegmentFactory.SegmentToCircleAtXRadius(pT5, p5.X, ptam, RT, Anchor.eBentren);
                        var seg6 = SegmentFactory.SegmentToCircleAtY(pT6, ptam, R, pT6.Y, Anchor.eBentrai);

                        var seg7 = SegmentFactory.SegmentToCircleAtY(pT7, ptam, R, pT7.Y, Anchor.eBenphai);
                        var seg8 = SegmentFactory.SegmentToCircleAtXRadius(pT8, p8.X, ptam, RT, Anchor.eBentren);
                        pDHinhhoc = new List<LineSegment> { segXY3, segXY4, seg5, seg6, seg7, seg8 };

                    }
                    else
                    {
                        var seg5 = new LineSegment(pT5, p5);
                        var seg6 = SegmentFactory.SegmentToCircleAtY(pT6, ptam, R, pT6.Y, Anchor.eBentrai);
                        var seg7 = SegmentFactory.SegmentToCircleAtY(pT7, ptam, R, pT7.Y, Anchor.eBenphai);
                        var seg8 = new LineSegment(pT8, p8);
                        pDHinhhoc = new List<LineSegment> { segXY3, segXY4, seg5, seg6, seg7, seg8 };

                    }

                }
                if (pmahinhdang == 67)
                {
                    // Code 67 links two points of the same pair to the RT circle, seg5 by Y and
                    // seg6 by X, and closes with segXY3. Code 68 below does the same on pair 7–8
                    // with segXY4.
                    var seg5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    var seg6 = SegmentFactory.SegmentToCircleAtXRadius(pT6, p6.X, ptam, RT, Anchor.eBentren);
                    pDHinhhoc = new List<LineSegment> { segXY3, seg5, seg6 };

                }
                if (pmahinhdang == 68)
                {
                    var seg7 = SegmentFactory.SegmentToCircleAtXRadius(pT7, p7.X, ptam, RT, Anchor.eBentren);
                    var seg8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam, RT, Anchor.eBenphai);
                    pDHinhhoc = new List<LineSegment> { segXY4, seg7, seg8 };

                }
                if (pmahinhdang == 69)
                {
                    // Only the left edge is tested because seg5 is the only link tied to the RT
                    // circle. With ptam.X = 100 and RT = 40, p5.X = 61 takes the circle link and
                    // p5.X = 60 the direct one.
                    if (ptam.X - RT < p5.X)
                    {
                        var seg5 = SegmentFactory.SegmentToCircleAtXRadius(pT5, p5.X, ptam, RT, Anchor.eBentren);
                        var seg6 = SegmentFactory.SegmentToCircleAtY(pT6, ptam, R, pT6.Y, Anchor.eBentrai);
                        pDHinhhoc = new List<LineSegment> { segYX2, segXY3, segXY4, seg5, seg6 };

                    }
                    else
                    {
                        var seg5 = new LineSegment(pT5, p5);
                        var seg6 = SegmentFactory.SegmentToCircleAtY(pT6, ptam, R, pT6.Y, Anchor.eBentrai);
                        pDHinhhoc = new List<LineSegment> { segYX2, segXY3, segXY4, seg5, seg6 };

                    }

                }
                if (pmahinhdang == 70)
                {
                    var circleRight = ptam.X + RT;
                    // Only the right edge is tested, for seg8. With the same numbers, p8.X = 139
                    // takes the circle link and 140 the direct one.
                    if (p8.X < circleRight)
                    {
                        var seg7 = SegmentFactory.SegmentToCircleAtY(pT7, ptam, R, pT7.Y, Anchor.eBenphai);
                        var seg8 = SegmentFactory.SegmentToCircleAtXRadius(pT8, p8.X, ptam, RT, Anchor.eBentren);
                        pDHinhhoc = new List<LineSegment> { segYX1, seg7, seg8, segXY3, segXY4 };
                    }
                    else
                    {
                        var seg7 = SegmentFactory.SegmentToCircleAtY(pT7, ptam, R, pT7.Y, Anchor.eBenphai);
                        var seg8 = new LineSegment(pT8, p8);
                        pDHinhhoc = new List<LineSegment> { segYX1, seg7, seg8, segXY3, segXY4 };

                    }

                }
                if (pmahinhdang == 71)
                {
                    // Codes 71 and 72 are the code 65 links for one side only: pair 5–6 with
                    // segYX2 and segXY3, or pair 7–8 with segYX1 and segXY4.
                    var seg5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    var seg6 = SegmentFactory.SegmentToCircleAtY(pT6, ptam, R, pT6.Y, Anchor.eBentrai);
                    pDHinhhoc = new List<LineSegment> { segYX2, segXY3, seg5, seg6 };

                }
                if (pmahinhdang == 72)
                {
                    var seg7 = SegmentFactory.SegmentToCircleAtY(pT7, ptam, R, pT7.Y, Anchor.eBenphai);
                    var seg8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam, RT, Anchor.eBenphai);
                    pDHinhhoc = new List<LineSegment> { segYX1, seg7, seg8, segXY4 };

                }
                if (pmahinhdang == 73)
                {
                    var seg5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    var seg6 = SegmentFactory.SegmentToCircleAtY(pT6, ptam, R, pT6.Y, Anchor.eBentrai);
                    var seg7 = SegmentFactory.SegmentToCircleAtY(pT7, ptam, R, pT7.Y, Anchor.eBenphai);
                    // Unlike code 66, codes 73 and 74 link one end by X to the RT circle without
                    // any edge test. The other end is linked by Y.
                    var seg8 = SegmentFactory.SegmentToCircleAtXRadius(pT8, p8.X, ptam, RT, Anchor.eBentren);

                    pDHinhhoc = new List<LineSegment> { segXY3, seg5, seg6, seg7, seg8 };
                }
                if (pmahinhdang == 74)
                {
                    var seg5 = SegmentFactory.SegmentToCircleAtXRadius(pT5, p5.X, ptam, RT, Anchor.eBentren);
                    var seg6 = SegmentFactory.SegmentToCircleAtY(pT6, ptam, R, pT6.Y, Anchor.eBentrai);
                    var seg7 = SegmentFactory.SegmentToCircleAtY(pT7, ptam, R, pT7.Y, Anchor.eBenphai);
                    var seg8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam, RT, Anchor.eBenphai);
                    pDHinhhoc = new List<LineSegment> { segXY4, seg5, seg6, seg7, seg8 };
                }
            }

            // Codes 81 to 99 use a second circle. Links for points 7 and 8 go to ptam2 with R2T,
            // and links for 5 and 6 go to ptam with RT. Only 81 to 87 and 91 to 95 have a branch.
            if (81 <= pmahinhdang & pmahinhdang < 100)
            {
                if (pmahinhdang == 81)
                {
                    var seg5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    // Code 81 is code 61 with seg8 moved to the second circle.
                    var seg8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam2, R2T, Anchor.eBenphai);
                    pDHinhhoc = new List<LineSegment> { seg5, seg8 };

                }
                if (pmahinhdang == 82)
                {
                    var seg5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    // Code 82 links seg8 to the second circle by p8's X and closes with segXY3.
                    // Code 84 below reverses this, with seg5 by X on the first circle and seg8 by
                    // Y on the second.
                    var seg8 = SegmentFactory.SegmentToCircleAtXRadius(pT8, p8.X, ptam2, R2T, Anchor.eBentren);
                    pDHinhhoc = new List<LineSegment> { seg5, seg8, segXY3 };

                }
                if (pmahinhdang == 83)
                {
                    var seg5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    // Codes 83 and 85 each keep a single circle link, on the first circle for
                    // point 5 and on the second for point 8. Two straight sides close the list.
                    pDHinhhoc = new List<LineSegment> { segYX2, segXY3, seg5 };

                }
                if (pmahinhdang == 84)
                {
                    var seg5 = SegmentFactory.SegmentToCircleAtXRadius(pT5, p5.X, ptam, RT, Anchor.eBentren);
                    var seg8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam2, R2T, Anchor.eBenphai);
                    pDHinhhoc = new List<LineSegment> { segXY4, seg5, seg8 };

                }
                if (pmahinhdang == 85)
                {
                    var seg8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam2, R2T, Anchor.eBenphai);
                    pDHinhhoc = new List<LineSegment> { segYX1, seg8, segXY4 };

                }
                if (pmahinhdang == 86)
                {
                    // Code 86 builds the same list as code 67.
                    var seg5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    var seg6 = SegmentFactory.SegmentToCircleAtXRadius(pT6, p6.X, ptam, RT, Anchor.eBentren);
                    pDHinhhoc = new List<LineSegment> { segXY3, seg5, seg6 };

                }
                if (pmahinhdang == 87)
                {
                    // Code 87 is code 68's layout but on the second circle.
                    var seg7 = SegmentFactory.SegmentToCircleAtXRadius(pT7, p7.X, ptam2, R2T, Anchor.eBentren);
                    var seg8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam2, R2T, Anchor.eBenphai);
                    pDHinhhoc = new List<LineSegment> { segXY4, seg7, seg8 };

                }
                if (pmahinhdang == 91)
                {
                    // Codes 91 to 93 use no circle. Code 91 gives the same list as code 64, and 92
                    // and 93 each keep one direct link plus three sides.
                    var seg5 = new LineSegment(pT5, p5);
                    var seg8 = new LineSegment(pT8, p8);
                    pDHinhhoc = new List<LineSegment> { segXY3, segXY4, seg5, seg8 };

                }
                if (pmahinhdang == 92)
                {

                    var seg5 = new LineSegment(pT5, p5);
                    pDHinhhoc = new List<LineSegment> { segYX2, segXY3, segXY4, seg5 };

                }
                if (pmahinhdang == 93)
                {

                    var seg8 = new LineSegment(pT8, p8);
                    pDHinhhoc = new List<LineSegment> { segYX1, seg8, segXY3, segXY4 };

                }
                if (pmahinhdang == 94)
                {
                    // Codes 94 and 95 add one circle link by X to both XY sides: point 6 on the
                    // first circle, point 7 on the second.
                    var seg6 = SegmentFactory.SegmentToCircleAtXRadius(pT6, p6.X, ptam, RT, Anchor.eBentren);
                    pDHinhhoc = new List<LineSegment> { segXY3, segXY4, seg6 };

                }
                if (pmahinhdang == 95)
                {

                    var seg7 = SegmentFactory.SegmentToCircleAtXRadius(pT7, p7.X, ptam2, R2T, Anchor.eBentren);
                    pDHinhhoc = new List<LineSegment> { segXY3, segXY4, seg7 };
                }

            }
            // The list is either the one built by the single matching branch or the initial empty
            // list.
            return pDHinhhoc;


        }

    }
}
