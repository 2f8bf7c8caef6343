/*
 * Turns a numeric shape code into the list of line segments that outline one door shape. Most
 * segments join a point pTn to the point pn with the same index, and the four built first (sides
 * 1, 2, 3 and 4) are shared by many codes. A few sides are built by SegmentFactory helpers
 * instead: they stop at a given X or Y, or meet a circle around ptam. The code is first tested
 * against disjoint ranges (1 to 3, 50 to 53, 4 to 49, 61 to 79, 81 to 99) and then against exact
 * values, so at most one branch assigns the result. The method is static and keeps no state
 * between calls.
 */
using System.Collections.Generic;
using System.Drawing;
using BravaTia.DuongHinhhoc;

namespace BravaTia.Sulythietke
{
   
   public partial class DoorOutlineBuilder2
    {
        /// <summary>
        /// p1..p12 pair with pT1..pT12 by index, and pmahinhdang picks which of those pairs appear
        /// in the result and in what order. The order in each list initializer is the order the
        /// caller receives, so reordering entries changes the output even when the members stay the
        /// same.
        /// </summary>
        public static List<LineSegment> BuildOutline(PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, PointF p6, PointF p7, PointF p8, PointF p9, PointF p10, PointF p11, PointF p12,  PointF pT1, PointF pT2, PointF pT3, PointF pT4, PointF pT5, PointF pT6, PointF pT7, PointF pT8, PointF pT9, PointF pT10, PointF pT11, PointF pT12, PointF ptam, float R, float RT, PointF pTam2, float R2, float R2T, int pmahinhdang)
        {
            // This empty list is what the method returns for any code that no branch matches.
            // Examples are 0, 36, 54, 62, 80, 88 and 100, or any negative value.
            List<LineSegment> kqht = new List<LineSegment>();
            // These four sides are built on every call and reused by many branches below. p437p4
            // is not a plain pT4-to-p4 segment: it keeps pT4.X and takes only p4's Y, so it is
            // vertical. For example, pT4 = (100, 20) and p4 = (130, 250) give a segment from (100,
            // 20) to (100, 250).
            LineSegment p10p1 = new LineSegment(pT1, p1),
                   p20p2 = new LineSegment(pT2, p2),
                   p30p3 = new LineSegment(pT3, p3),
                   p437p4 = new LineSegment(pT4, new PointF(pT4.X, p4.Y));

            // Codes 1, 2 and 3 are each tested on their own, and none of them falls in any of the
            // later ranges.
            if (pmahinhdang == 1)
            {
                kqht = new List<LineSegment>() { p10p1, p20p2, p30p3, p437p4 };


            }// nhom 1 coi ngay le
            // Code 2 puts the 7, 9 and 8 sides between side 1 and side 3, in that order. Side 2 is
            // left out.
            if (pmahinhdang == 2) // nhom 2 co 2 mieng
            {
                LineSegment p70p7 = new LineSegment(pT7, p7), p80p8 = new LineSegment(pT8, p8), p90p9 = new LineSegment(pT9, p9);

                kqht = new List<LineSegment>() { p10p1, p70p7, p90p9, p80p8, p30p3, p437p4 };
            }
            // Code 3 drops side 1 and adds the 5, 7 and 6 sides after sides 2, 3 and 4.
            if (pmahinhdang == 3) // nhom 2 co 3 mieng
            {
                LineSegment p50p5 = new LineSegment(pT5, p5), p60p6 = new LineSegment(pT6, p6), p70p7 = new LineSegment(pT7, p7);

                kqht = new List<LineSegment>() { p20p2, p30p3, p437p4, p50p5, p70p7, p60p6 };
            }
            // The 50 to 53 range is tested before the 4 to 49 block, but the two ranges do not
            // overlap, so the order of these checks does not matter.
            if (pmahinhdang >= 50 & pmahinhdang <= 53)
            {

                // Inside this block p70p7 is vertical, like p437p4: it runs from pT7 to the height
                // of p7 at pT7.X. Only code 51 uses it. Codes 50 and 53 build their own full
                // pT7-to-p7 segment, and p90p9 is used by 50 and 52.
                LineSegment p70p7 = new LineSegment(pT7, new PointF(pT7.X, p7.Y)), p90p9 = new LineSegment(pT9, p9);

                if (pmahinhdang == 50) // nhom 2 co 2 mieng caov 2
                {
                    // Code 50 uses the full pT7-to-p7 segment, not the vertical p70p7 built above.
                    LineSegment p71p7 = new LineSegment(pT7, p7);
                    kqht = new List<LineSegment>() { p10p1, p71p7, p90p9, p437p4 };
                }
                // Code 51 is the only code in this block that uses the vertical p70p7.
                if (pmahinhdang == 51) // nhom 2 co 2 mieng caov 2
                {
                    LineSegment p61p6 = new LineSegment(pT6, p6);
                    kqht = new List<LineSegment>() { p20p2, p30p3, p70p7, p61p6 };
                }
                // Code 52 adds the 9 and 8 sides to sides 3 and 4.
                if (pmahinhdang == 52) // nhom 2 co 2 mieng caov 2
                {
                    LineSegment p81p8 = new LineSegment(pT8, p8);

                    kqht = new List<LineSegment>() { p30p3, p437p4, p90p9, p81p8 };
                }
                if (pmahinhdang == 53) // nhom 2 co 2 mieng caov 2
                {
                    LineSegment p50p5 = new LineSegment(pT5, p5);
                    // Code 53 uses the full pT7-to-p7 segment, as code 50 does.
                    LineSegment p70p71 = new LineSegment(pT7, p7);

                    kqht = new List<LineSegment>() { p30p3, p437p4, p50p5, p70p71 };
                }
            }

            // This block has branches only for codes 4 to 35. Codes 36 to 49 enter the block but
            // match none of them, so they return the empty list.
            if (pmahinhdang >= 4 & pmahinhdang < 50)
            {
                // p87p8 joins pT4 and p4 in full, unlike the vertical p437p4, and is used by codes
                // 13, 21, 23 and 33. p404p4 is built by SegmentToPointXY from pT1 with p1.Y and
                // pT1.X, and serves codes 10 to 13, 15, 23, 24 and 34.
                LineSegment p87p8 = new LineSegment(pT4, p4), p404p4 = SegmentFactory.SegmentToPointXY(pT1, p1.Y, pT1.X), p406p2 = SegmentFactory.SegmentToPointXY(pT2, p2.Y, pT2.X);

                // p103p6 starts at pT1 with p1.X and pT1.Y. It replaces side 1 in codes 21 and 31.
                LineSegment p103p6 = SegmentFactory.SegmentToPointYX(pT1, p1.X, pT1.Y);
                SegmentFactory.SegmentToPointYX(pT2, p2.X, pT2.Y);
                // p1033p6 starts at pT3 with p3.X and pT3.Y. It takes the place of p30p3 in codes
                // 20 and 32.
                LineSegment p1033p6 = SegmentFactory.SegmentToPointYX(pT3, p3.X, pT3.Y);
                SegmentFactory.SegmentToPointYX(pT4, p4.X, pT4.Y);


                // Codes 4 and 5 both keep sides 3 and 4. Code 4 adds the 5 and 6 pair, and code 5
                // adds the 7 and 8 pair.
                if (pmahinhdang == 4) // nhom 4 co 2 mieng 4 canh
                {
                    LineSegment p501p6 = new LineSegment(pT5, p5), p601p6 = new LineSegment(pT6, p6);
                    kqht = new List<LineSegment>() { p30p3, p437p4, p501p6, p601p6 };
                }
                if (pmahinhdang == 5) // nhom 4 co 2 mieng 4 
                {
                    LineSegment p701p7 = new LineSegment(pT7, p7), p801p8 = new LineSegment(pT8, p8);
                    kqht = new List<LineSegment>() { p30p3, p437p4, p701p7, p801p8 };
                }
                // Code 6 has the same members, in the same order, as code 69.
                if (pmahinhdang == 6) // nhom 4 co 3 mieng
                {
                    LineSegment p501p5 = new LineSegment(pT5, p5), p601p6 = new LineSegment(pT6, p6);
                    kqht = new List<LineSegment>() { p20p2, p30p3, p437p4, p501p5, p601p6 };
                }
                // Code 7 has the same members as code 70, but in a different order.
                if (pmahinhdang == 7) // nhom 4 co 2 mieng 3 canh
                {
                    LineSegment p701p7 = new LineSegment(pT7, p7), p801p8 = new LineSegment(pT8, p8);

                    kqht = new List<LineSegment>() { p10p1, p701p7, p801p8, p30p3, p437p4 };
                }
                if (pmahinhdang == 8) // nhom 4 cua doi
                {
                    // In code 8 the 5 side comes from SegmentToLineSegmentAtY, which gets pT5, the
                    // height p5.Y and the pair pT5, pT6, instead of a plain pT5-to-p5 segment.
                    // Codes 16, 19 and 26 build their 5 side with the same call.
                    LineSegment p501p5 = SegmentFactory.SegmentToLineSegmentAtY(pT5, p5.Y, pT5, pT6), p601p6 = new LineSegment(pT6, p6);

                    kqht = new List<LineSegment>() { p30p3, p501p5, p601p6 };
                }
                if (pmahinhdang == 9) // nhom 4 cua doi
                {
                    LineSegment p701p7 = new LineSegment(pT7, p7), p801p8 = new LineSegment(pT8, p8);
                    kqht = new List<LineSegment>() { p437p4, p701p7, p801p8 };
                }
                // Codes 10 to 13 all start with p404p4 and p20p2. Codes 10 and 12 add the 11 and
                // 12 pair, and codes 11 and 13 add the 9 and 10 pair. Code 12 also adds side 3,
                // and code 13 also adds the full pT4-to-p4 segment.
                if (pmahinhdang == 10) // nhom 4 cua doi
                {
                    LineSegment p1101p11 = new LineSegment(pT11, p11), p1201p12 = new LineSegment(pT12, p12);
                    kqht = new List<LineSegment>() { p404p4, p20p2, p1101p11, p1201p12 };
                }
                if (pmahinhdang == 11) // nhom 4 cua doi
                {
                    LineSegment p901p9 = new LineSegment(pT9, p9), p1001p10 = new LineSegment(pT10, p10);
                    kqht = new List<LineSegment>() { p404p4, p20p2, p901p9, p1001p10 };
                }
                if (pmahinhdang == 12) // nhom 4 cua doi
                {
                    LineSegment p1101p11 = new LineSegment(pT11, p11), p1201p12 = new LineSegment(pT12, p12);
                    kqht = new List<LineSegment>() { p404p4, p20p2, p30p3, p1101p11, p1201p12 };
                }
                if (pmahinhdang == 13) // nhom 4 cua doi
                {
                    LineSegment p901p9 = new LineSegment(pT9, p9), p1001p10 = new LineSegment(pT10, p10);
                    kqht = new List<LineSegment>() { p404p4, p20p2, p901p9, p1001p10, p87p8 };
                }
                if (pmahinhdang == 14) // nhom 4 cua doi
                {
                    // Code 14 passes the pair to SegmentToLineSegmentAtY as pT12, pT11. Codes 22,
                    // 25 and 35 pass it as pT11, pT12.
                    LineSegment p1101p11 = new LineSegment(pT11, p11), p1201p12 = SegmentFactory.SegmentToLineSegmentAtY(pT12, p12.Y, pT12, pT11);
                    kqht = new List<LineSegment>() { p20p2, p1101p11, p1201p12 };
                }
                if (pmahinhdang == 15) // nhom 4 cua doi
                {
                    LineSegment p1001p10 = new LineSegment(pT10, p10), p901p9 = new LineSegment(pT9, p9);
                    kqht = new List<LineSegment>() { p404p4, p901p9, p1001p10 };
                }
                // Code 16 has the same AtY 5 side as code 8, with side 2 added at the end.
                if (pmahinhdang == 16) // nhom 4 cua doi
                {
                    LineSegment p601p6 = new LineSegment(pT6, p6), p501p6 = SegmentFactory.SegmentToLineSegmentAtY(pT5, p5.Y, pT5, pT6);
                    kqht = new List<LineSegment>() { p30p3, p501p6, p601p6, p20p2 };
                }
                if (pmahinhdang == 17) // nhom 4 cua doi
                {
                    LineSegment p701p7 = new LineSegment(pT7, p7), p801p8 = new LineSegment(pT8, p8);
                    // Code 17 has the same members, in the same order, as code 72.
                    kqht = new List<LineSegment>() { p10p1, p701p7, p801p8, p437p4 };
                }
                if (pmahinhdang == 18) // nhom 4 cua doi
                {
                    LineSegment p501p5 = new LineSegment(pT5, p5), p601p6 = new LineSegment(pT6, p6), p701p7 = new LineSegment(pT7, p7), p801p8 = new LineSegment(pT8, p8);
                    // Code 18 has the same members, in the same order, as code 66.
                    kqht = new List<LineSegment>() { p30p3, p437p4, p501p5, p601p6, p701p7, p801p8 };
                }
                if (pmahinhdang == 19) // nhom 4 cua doi
                {
                    LineSegment p601p6 = new LineSegment(pT6, p6), p701p7 = new LineSegment(pT7, p7), p801p8 = new LineSegment(pT8, p8),
                  p501p5 = SegmentFactory.SegmentToLineSegmentAtY(pT5, p5.Y, pT5, pT6);
                    // Code 19 has no 3 or 4 side: it lists the 6, 7 and 8 sides and then the AtY 5
                    // side.
                    kqht = new List<LineSegment>() { p601p6, p701p7, p801p8, p501p5 };
                }
                if (pmahinhdang == 20) // nhom 4 cua doi
                {
                    LineSegment p501p5 = new LineSegment(pT5, p5), p601p6 = new LineSegment(pT6, p6), p1101p11 = new LineSegment(pT11, p11), p1201p12 = new LineSegment(pT12, p12);
                    // Code 20 puts p1033p6 where other codes have p30p3, followed by the 11, 12, 5
                    // and 6 sides.
                    kqht = new List<LineSegment>() { p20p2, p1033p6, p1101p11, p1201p12, p501p5, p601p6 };
                }
                if (pmahinhdang == 21) // nhom 4 cua doi
                {
                    LineSegment p701p7 = new LineSegment(pT7, p7), p801p8 = new LineSegment(pT8, p8), p901p9 = new LineSegment(pT9, p9), p1001p10 = new LineSegment(pT10, p10);
                    // Code 21 replaces side 1 with p103p6 and ends with the full pT4-to-p4
                    // segment.
                    kqht = new List<LineSegment>() { p103p6, p701p7, p801p8, p901p9, p1001p10, p87p8 };
                }
                if (pmahinhdang == 22) // nhom 4 cua doi
                {
                    LineSegment p1101p11 = new LineSegment(pT11, p11), p1201p12 = SegmentFactory.SegmentToLineSegmentAtY(pT12, p12.Y, pT11, pT12);
                    kqht = new List<LineSegment>() { p20p2, p30p3, p1101p11, p1201p12 };
                }
                if (pmahinhdang == 23) // nhom 4 cua doi
                {
                    LineSegment p901p9 = new LineSegment(pT9, p9), p1001p10 = new LineSegment(pT10, p10);
                    // Code 23 has code 15's members plus the full pT4-to-p4 segment.
                    kqht = new List<LineSegment>() { p404p4, p901p9, p1001p10, p87p8 };
                }
                if (pmahinhdang == 24) // nhom 4 cua doi
                {
                    LineSegment p901p9 = new LineSegment(pT9, p9), p1001p10 = new LineSegment(pT10, p10), p1101p11 = new LineSegment(pT11, p11), p1201p12 = new LineSegment(pT12, p12);
                    kqht = new List<LineSegment>() { p404p4, p20p2, p901p9, p1001p10, p1101p11, p1201p12 };
                }
                if (pmahinhdang == 25) // nhom 4 cua doi
                {
                    // In code 25 only the 12 side comes from SegmentToLineSegmentAtY, with pT11,
                    // pT12 as the pair. The other three sides are plain segments, and the list
                    // gives the 12 side last even though it is built second.
                    LineSegment p901p9 = new LineSegment(pT9, p9), p1201p12 = SegmentFactory.SegmentToLineSegmentAtY(pT12, p12.Y, pT11, pT12), p1001p10 = new LineSegment(pT10, p10), p1101p11 = new LineSegment(pT11, p11);
                    kqht = new List<LineSegment>() { p901p9, p1001p10, p1101p11, p1201p12 };
                }
                if (pmahinhdang == 26) // nhom 4 cua doi
                {
                    LineSegment p501p5 = SegmentFactory.SegmentToLineSegmentAtY(pT5, p5.Y, pT5, pT6), p601p6 = new LineSegment(pT6, p6), p701p7 = new LineSegment(pT7, p7), p801p8 = new LineSegment(pT8, p8);
                    kqht = new List<LineSegment>() { p30p3, p501p5, p601p6, p701p7, p801p8 };
                }
                if (pmahinhdang == 27) // nhom 4 cua doi
                {
                    LineSegment p501p5 = new LineSegment(pT5, p5), p601p6 = new LineSegment(pT6, p6), p701p7 = new LineSegment(pT7, p7), p801p8 = new LineSegment(pT8, p8);
                    kqht = new List<LineSegment>() { p437p4, p501p5, p601p6, p701p7, p801p8 };
                }
                if (pmahinhdang == 28) // nhom 4 cua doi
                {
                    // Codes 28 and 30 build the 11 side with SegmentToLineSegmentAtX, which gets
                    // pT11, the X value p11.X and the pair pT11, pT12.
                    LineSegment p501p5 = new LineSegment(pT5, p5), p601p6 = new LineSegment(pT6, p6), p1101p11 = SegmentFactory.SegmentToLineSegmentAtX(pT11, p11.X, pT11, pT12), p1201p12 = new LineSegment(pT12, p12);
                    kqht = new List<LineSegment>() { p501p5, p601p6, p1101p11, p1201p12 };
                }
                if (pmahinhdang == 29) // nhom 4 cua doi
                {
                    // Codes 29 and 33 build the 7 side the same way, from pT7 at p7.X with the
                    // pair pT7, pT8.
                    LineSegment p701p7 = SegmentFactory.SegmentToLineSegmentAtX(pT7, p7.X, pT7, pT8), p801p8 = new LineSegment(pT8, p8), p901p9 = new LineSegment(pT9, p9), p1001p10 = new LineSegment(pT10, p10);
                    kqht = new List<LineSegment>() { p701p7, p801p8, p901p9, p1001p10 };
                }
                if (pmahinhdang == 30) // nhom 4 cua doi
                {
                    LineSegment p501p5 = new LineSegment(pT5, p5), p601p6 = new LineSegment(pT6, p6), p1101p11 = SegmentFactory.SegmentToLineSegmentAtX(pT11, p11.X, pT11, pT12), p1201p12 = new LineSegment(pT12, p12);
                    kqht = new List<LineSegment>() { p20p2, p1101p11, p1201p12, p501p5, p601p6 };
                }
                if (pmahinhdang == 31) // nhom 4 cua doi
                {
                    LineSegment p701p7 = new LineSegment(pT7, p7), p801p8 = new LineSegment(pT8, p8), p901p9 = new LineSegment(pT9, p9), p1001p10 = new LineSegment(pT10, p10);
                    // Code 31 is code 21 without the final pT4-to-p4 segment.
                    kqht = new List<LineSegment>() { p103p6, p701p7, p801p8, p901p9, p1001p10 };
                }
                if (pmahinhdang == 32) // nhom 4 cua doi
                {
                    LineSegment p601p6 = new LineSegment(pT6, p6), p501p5 = new LineSegment(pT5, p5), p1101p11 = new LineSegment(pT11, p11), p1201p12 = new LineSegment(pT12, p12);
                    // Code 32 starts with the 6 side, then p1033p6, the 11 and 12 sides, and ends
                    // with the 5 side.
                    kqht = new List<LineSegment>() { p601p6, p1033p6, p1101p11, p1201p12, p501p5 };
                }
                if (pmahinhdang == 33) // nhom 4 cua doi
                {
                    LineSegment p701p7 = SegmentFactory.SegmentToLineSegmentAtX(pT7, p7.X, pT7, pT8), p801p8 = new LineSegment(pT8, p8), p901p9 = new LineSegment(pT9, p9), p1001p10 = new LineSegment(pT10, p10);
                    kqht = new List<LineSegment>() { p87p8, p701p7, p801p8, p901p9, p1001p10 };
                }
                if (pmahinhdang == 34) // nhom 4 cua doi
                {
                    LineSegment p901p9 = new LineSegment(pT9, p9), p1001p10 = new LineSegment(pT10, p10), p1101p11 = new LineSegment(pT11, p11), p1201p12 = new LineSegment(pT12, p12);
                    // Code 34 is code 24 without side 2.
                    kqht = new List<LineSegment>() { p404p4, p901p9, p1001p10, p1101p11, p1201p12 };
                }
                if (pmahinhdang == 35) // nhom 4 cua doi
                {
                    LineSegment p901p9 = new LineSegment(pT9, p9), p1001p10 = new LineSegment(pT10, p10), p1101p11 = new LineSegment(pT11, p11), p1201p12 = SegmentFactory.SegmentToLineSegmentAtY(pT12, p12.Y, pT11, pT12);
                    kqht = new List<LineSegment>() { p20p2, p901p9, p1001p10, p1101p11, p1201p12 };
                }
            }
            // Branches exist for codes 61 and 63 to 74. Codes 62 and 75 to 79 fall through and
            // return the empty list.
            if (61 <= pmahinhdang & pmahinhdang < 80)
            {

                // Code 61 gives only two sides: the arc-bounded 5 side and the plain 8 side.
                if (pmahinhdang == 61) // nhom 6 cua doi
                {
                    // The 5 side here comes from the circle around ptam with radius RT on the
                    // Anchor.eBentrai side at height p5.Y. Only ptam and RT feed the arc codes
                    // in this method.
                    LineSegment p5058p5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai), p801p8 = new LineSegment(pT8, p8);
                    kqht = new List<LineSegment>() { p5058p5, p801p8 };
                }
                // Codes 63 and 64 produce the same list, and it matches code 91.
                if (pmahinhdang == 63 || pmahinhdang == 64) // nhom 6 cua doi
                {
                    LineSegment p501p5 = new LineSegment(pT5, p5); LineSegment p801p8 = new LineSegment(pT8, p8);
                    kqht = new List<LineSegment>() { p30p3, p437p4, p501p5, p801p8 };
                }
                if (pmahinhdang == 65) // nhom 6 cua doi
                {
                    // Codes 65, 67, 71 and 73 use the same circle call for the 5 side as code 61.
                    // The 6, 7 and 8 sides stay plain segments.
                    LineSegment p501p5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai), p601p6 = new LineSegment(pT6, p6);
                    LineSegment p701p7 = new LineSegment(pT7, p7), p801p8 = new LineSegment(pT8, p8);
                    kqht = new List<LineSegment>() { p501p5, p601p6, p701p7, p801p8 };
                }
                if (pmahinhdang == 66) // nhom 6 cua doi
                {
                    LineSegment p501p5 = new LineSegment(pT5, p5), p601p6 = new LineSegment(pT6, p6), p701p7 = new LineSegment(pT7, p7), p801p8 = new LineSegment(pT8, p8);
                    // Code 66 has the same members, in the same order, as code 18.
                    kqht = new List<LineSegment>() { p30p3, p437p4, p501p5, p601p6, p701p7, p801p8 };
                }
                if (pmahinhdang == 67) // nhom 6 cua doi
                {
                    LineSegment p501p5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai), p601p6 = new LineSegment(pT6, p6);
                    kqht = new List<LineSegment>() { p30p3, p501p5, p601p6 };
                }
                if (pmahinhdang == 68) // nhom 6 cua doi
                {
                    LineSegment p701p7 = new LineSegment(pT7, p7), p801p8 = new LineSegment(pT8, p8);
                    // Code 68 gives the same list as codes 9 and 87.
                    kqht = new List<LineSegment>() { p437p4, p701p7, p801p8 };
                }
                if (pmahinhdang == 69) // nhom 6 cua doi
                {
                    LineSegment p501p5 = new LineSegment(pT5, p5), p601p6 = new LineSegment(pT6, p6);
                    // Code 69 has the same members, in the same order, as code 6.
                    kqht = new List<LineSegment>() { p20p2, p30p3, p437p4, p501p5, p601p6 };
                }
                if (pmahinhdang == 70) // nhom 6 cua doi
                {
                    LineSegment p701p7 = new LineSegment(pT7, p7), p801p8 = new LineSegment(pT8, p8);
                    // Code 70 lists sides 1, 3 and 4 before the 7 and 8 sides. Code 7 lists the
                    // same members with the 7 and 8 sides in the middle.
                    kqht = new List<LineSegment>() { p10p1, p30p3, p437p4, p701p7, p801p8 };
                }
                if (pmahinhdang == 71) // nhom 6 cua doi
                {
                    LineSegment p501p5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai), p601p6 = new LineSegment(pT6, p6);
                    // Code 71 is code 67 with side 2 added at the end.
                    kqht = new List<LineSegment>() { p30p3, p501p5, p601p6, p20p2 };
                }
                if (pmahinhdang == 72) // nhom 6 cua doi
                {
                    LineSegment p701p7 = new LineSegment(pT7, p7), p801p8 = new LineSegment(pT8, p8);
                    kqht = new List<LineSegment>() { p10p1, p701p7, p801p8, p437p4 };
                }
                if (pmahinhdang == 73) // nhom 6 cua doi
                {
                    LineSegment p501p5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai), p601p6 = new LineSegment(pT6, p6),
                        p701p7 = new LineSegment(pT7, p7), p801p8 = new LineSegment(pT8, p8);
                    // Code 73 mirrors code 26, but its 5 side ends on the circle instead of coming
                    // from SegmentToLineSegmentAtY.
                    kqht = new List<LineSegment>() { p30p3, p501p5, p601p6, p701p7, p801p8 };
                }
                if (pmahinhdang == 74) // nhom 6 cua doi
                {
                    LineSegment p501p5 = new LineSegment(pT5, p5), p601p6 = new LineSegment(pT6, p6), p701p7 = new LineSegment(pT7, p7), p801p8 = new LineSegment(pT8, p8);
                    // Code 74 is code 27's set of sides, with side 4 moved to the end.
                    kqht = new List<LineSegment>() { p501p5, p601p6, p701p7, p801p8, p437p4 };
                }
            }
            // Branches exist for codes 81 to 87 and 91 to 95. Codes 88 to 90 and 96 to 99 match
            // none of them and return the empty list.
            if (81 <= pmahinhdang & pmahinhdang < 100)
            {

                if (pmahinhdang == 81) // nhom 8 cua doi
                {
                    // Code 81 gives the same two sides as code 61: the arc-bounded 5 side and the
                    // plain 8 side.
                    LineSegment p5058p5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai), p801p8 = new LineSegment(pT8, p8);
                    kqht = new List<LineSegment>() { p5058p5, p801p8 };
                }
                if (pmahinhdang == 82) // nhom 8 cua doi
                {
                    LineSegment p5058p5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai), p801p8 = new LineSegment(pT8, p8);
                    // Code 82 is code 81 with side 3 appended.
                    kqht = new List<LineSegment>() { p5058p5, p801p8, p30p3 };
                }
                if (pmahinhdang == 83) // nhom 8 cua doi
                {
                    LineSegment p5058p5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    // Code 83 keeps the arc 5 side but drops the 8 side, replacing it with sides 2
                    // and 3.
                    kqht = new List<LineSegment>() { p5058p5, p20p2, p30p3 };
                }
                if (pmahinhdang == 84) // nhom 8 cua doi
                {
                    LineSegment p501p5 = new LineSegment(pT5, p5), p801p8 = new LineSegment(pT8, p8);
                    kqht = new List<LineSegment>() { p437p4, p501p5, p801p8 };
                }
                if (pmahinhdang == 85) // nhom 8 cua doi
                {
                    LineSegment p801p8 = new LineSegment(pT8, p8);
                    // Code 85 has the 8 side but no 5 or 7 side, between sides 1 and 4.
                    kqht = new List<LineSegment>() { p10p1, p437p4, p801p8 };
                }
                if (pmahinhdang == 86) // nhom 8 cua doi
                {
                    LineSegment p5058p5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai), p601p6 = new LineSegment(pT6, p6);
                    // Code 86 pairs the arc 5 side with the 6 side, after side 3.
                    kqht = new List<LineSegment>() { p30p3, p5058p5, p601p6 };
                }
                if (pmahinhdang == 87) // nhom 8 cua doi
                {
                    LineSegment p801p8 = new LineSegment(pT8, p8), p701p7 = new LineSegment(pT7, p7);
                    // Code 87 gives the same list as codes 9 and 68.
                    kqht = new List<LineSegment>() { p437p4, p701p7, p801p8 };
                }

                if (pmahinhdang == 91) // nhom 9 cua doi
                {
                    LineSegment p501p5 = new LineSegment(pT5, p5), p801p8 = new LineSegment(pT8, p8);
                    // Codes 91 to 95 use no circle call, and each keeps sides 3 and 4 except code
                    // 92, which lists them after side 2. Code 91 matches the list of codes 63 and
                    // 64.
                    kqht = new List<LineSegment>() { p30p3, p437p4, p501p5, p801p8 };
                }
                if (pmahinhdang == 92) // nhom 9 cua doi
                {
                    LineSegment p501p5 = new LineSegment(pT5, p5);
                    // Code 92 adds only the 5 side after sides 2, 3 and 4.
                    kqht = new List<LineSegment>() { p20p2, p30p3, p437p4, p501p5 };
                }
                if (pmahinhdang == 93) // nhom 9 cua doi
                {
                    LineSegment p801p8 = new LineSegment(pT8, p8);
                    // Code 93 places side 1 after sides 3 and 4, then the 8 side.
                    kqht = new List<LineSegment>() { p30p3, p437p4, p10p1, p801p8 };
                }
                if (pmahinhdang == 94) // nhom 9 cua doi
                {
                    LineSegment p601p6 = new LineSegment(pT6, p6);
                    // Codes 94 and 95 each add a single side to sides 3 and 4: the 6 side for code
                    // 94 and the 7 side for code 95.
                    kqht = new List<LineSegment>() { p30p3, p437p4, p601p6 };
                }
                if (pmahinhdang == 95) // nhom 9 cua doi
                {
                    LineSegment p701p7 = new LineSegment(pT7, p7);
                    kqht = new List<LineSegment>() { p30p3, p437p4, p701p7 };
                }



            }

            // A new list is created on every call, either at the start or inside the matching
            // branch, so the caller owns it and can change it.
            return kqht;
        }

    }
}
