/*
 * Turns a shape code into the list of segments for one outline. The inputs are twelve points p1 to
 * p12, twelve matching points pT1 to pT12 and, for some codes, one or two circles.
 * BuildShapePoints first builds four base segments that many codes share. It then tests the code
 * against the ranges 1 to 3, 50 to 53, 4 to 49, 61 to 79 and 81 to 99, and assigns one new list
 * for the value that matches. Each segment comes either from the LineSegment constructor on a pT
 * point and its p point, or from a SegmentFactory helper that also takes a coordinate, a second
 * pair of points or a circle. No state is kept between calls.
 */
using System.Collections.Generic;
using System.Drawing;
using dh = BravaTia.DuongHinhhoc.LineSegment;
namespace BravaTia.Sulythietke
{
    public partial class DoorOutlineBuilder2
    {
        /// <summary>
        /// Codes are tested only with equality and range checks, so each value picks at most one
        /// list. Each matching block assigns a fresh list rather than adding to an existing one. A
        /// code that matches no case, such as 0, 36, 54, 62, 80 or 100, returns the empty list
        /// created first, never null.
        /// </summary>
        public static List<dh> BuildShapePoints(PointF p1, PointF p2, PointF p3, PointF p4,
             PointF p5, PointF p6, PointF p7, PointF p8,
             PointF p9, PointF p10, PointF p11, PointF p12,
             PointF pT1, PointF pT2, PointF pT3, PointF pT4,
             PointF pT5, PointF pT6, PointF pT7, PointF pT8,
             PointF pT9, PointF pT10, PointF pT11, PointF pT12,
             PointF ptam, float R, float RT, PointF ptam2, float R2, float R2T, int pmahinhdang)
        {
            // Stays empty for unmatched codes, because every matching branch replaces it instead
            // of appending.
            List<dh> segments = new List<dh>();
            // The four base segments are built for every code, including codes that end with an
            // empty list. p1p7 and p2p8 join a pT point directly to its p point.
            dh p1p7 = new dh(pT1, p1);
            dh p2p8 = new dh(pT2, p2);
            // p3p9 and p4p10 keep the X of pT3 or pT4 and take only the Y of p3 or p4, so they are
            // vertical. With pT3 = (10, 20) and p3 = (40, 80), the segment runs from (10, 20) to
            // (10, 80), and p3.X plays no part.
            dh p3p9 = new dh(pT3, new PointF(pT3.X, p3.Y));
            dh p4p10 = new dh(pT4, new PointF(pT4.X, p4.Y));
            // Codes 1 to 3 use the base segments, and codes 2 and 3 add direct segments to points
            // among p5 to p9.
            if (pmahinhdang == 1)
            {
                // Code 1 is the plain outline made of the four base segments alone.
                segments = new List<dh> { p1p7, p2p8, p3p9, p4p10 };
            }
            if (pmahinhdang == 2)
            {
                // Code 2 adds direct segments from pT7, pT8 and pT9 to their p points and keeps
                // every base segment except p2p8.
                dh p5p7 = new dh(pT7, p7);
                dh p6p8 = new dh(pT8, p8);
                dh p7p9 = new dh(pT9, p9);
                segments = new List<dh> { p1p7, p5p7, p7p9, p6p8, p3p9, p4p10 };
            }
            if (pmahinhdang == 3)
            {
                // Code 3 adds direct segments from pT5, pT6 and pT7 to their p points alongside
                // three of the base segments.
                dh p5p10 = new dh(pT5, p5);
                dh p6p7 = new dh(pT6, p6);
                dh p8p7 = new dh(pT7, p7);
                // p1p7 is not included.
                segments = new List<dh> { p2p8, p3p9, p4p10, p5p10, p8p7, p6p7 };
            }

            // Codes 50 to 53 each produce exactly four segments. ptam7 and ptam9 are built for all
            // four codes, but only code 51 and code 50 use them.
            if (50 <= pmahinhdang && pmahinhdang <= 53)
            {
                // ptam7 and ptam9 keep the X of pT7 or pT9 and take only the Y of p7 or p9, the
                // same vertical construction as p3p9.
                dh ptam7 = new dh(pT7, new PointF(pT7.X, p7.Y));
                dh ptam9 = new dh(pT9, new PointF(pT9.X, p9.Y));
                if (pmahinhdang == 50)
                {
                    dh p7p7 = new dh(pT7, p7);
                    // Code 50 reaches p7 with a direct segment and p9 with a vertical one, between
                    // p1p7 and p4p10.
                    segments = new List<dh> { p1p7, p7p7, ptam9, p4p10 };
                }

                if (pmahinhdang == 51)
                {
                    dh p6p6 = new dh(pT6, p6);
                    // Code 51 mirrors code 50: a vertical segment at pT7 and a direct one at pT6,
                    // with p2p8 and p3p9 in place of p1p7 and p4p10.
                    segments = new List<dh> { p2p8, p3p9, ptam7, p6p6 };
                }

                if (pmahinhdang == 52)
                {
                    dh p8p8 = new dh(pT8, p8);
                    dh p9p9 = new dh(pT9, p9);
                    // Codes 52 and 53 both keep p3p9 and p4p10. Code 52 adds direct segments at
                    // pT9 and pT8, and code 53 adds them at pT5 and pT7.
                    segments = new List<dh> { p3p9, p4p10, p9p9, p8p8 };
                }

                if (pmahinhdang == 53)
                {
                    dh p5p5 = new dh(pT5, p5);
                    dh p7p7 = new dh(pT7, p7);
                    segments = new List<dh> { p3p9, p4p10, p5p5, p7p7 };
                }

            }

            // Codes 4 to 49 share this block, but only 4 to 35 have cases. Codes 36 to 49 fall
            // through and return the empty list.
            if (4 <= pmahinhdang && pmahinhdang < 50)
            {
                // These eight helper segments are built for every code in the block, even codes
                // such as 4 to 9 that use none of them. p3p3 and p4p4 join pT3 and pT4 directly to
                // p3 and p4, unlike the vertical base segments p3p9 and p4p10.
                dh p3p3 = new dh(pT3, p3);
                dh p4p4 = new dh(pT4, p4);
                // pT1y and pT2y pass the p point's Y and then the pT point's own X. p1T1 to p4T4
                // call the YX variant with the p point's X and then the pT point's own Y. The Y
                // helpers serve codes 10 to 15, 22 to 24, 34 and 35, and the YX helpers serve
                // codes 20, 21 and 30 to 33.
                dh pT1y = SegmentFactory.SegmentToPointXY(pT1, p1.Y, pT1.X);
                dh pT2y = SegmentFactory.SegmentToPointXY(pT2, p2.Y, pT2.X);
                dh p1T1 = SegmentFactory.SegmentToPointYX(pT1, p1.X, pT1.Y);
                dh p2T2 = SegmentFactory.SegmentToPointYX(pT2, p2.X, pT2.Y);
                dh p3T3 = SegmentFactory.SegmentToPointYX(pT3, p3.X, pT3.Y);
                dh p4T4 = SegmentFactory.SegmentToPointYX(pT4, p4.X, pT4.Y);
                // Codes 4 and 5 keep the vertical base segments and add two direct segments: at
                // pT5 and pT6 for code 4, and at pT7 and pT8 for code 5. Codes 6 and 7 are these
                // lists with p2p8 or p1p7 added.
                if (pmahinhdang == 4)
                {
                    dh p5p6 = new dh(pT5, p5);
                    dh p6p6 = new dh(pT6, p6);
                    segments = new List<dh> { p3p9, p4p10, p5p6, p6p6 };
                }
                if (pmahinhdang == 5)
                {
                    dh ptam7p7 = new dh(pT7, p7);
                    dh ptam8p8 = new dh(pT8, p8);
                    segments = new List<dh> { p3p9, p4p10, ptam7p7, ptam8p8 };
                }
                if (pmahinhdang == 6)
                {
                    dh p5p6 = new dh(pT5, p5);
                    dh p6p6 = new dh(pT6, p6);
                    segments = new List<dh> { p2p8, p3p9, p4p10, p5p6, p6p6 };

                }
                if (pmahinhdang == 7)
                {
                    dh ptam7p7 = new dh(pT7, p7);
                    dh ptam8p8 = new dh(pT8, p8);
                    segments = new List<dh> { p1p7, ptam7p7, ptam8p8, p3p9, p4p10 };
                }
                if (pmahinhdang == 8)
                {
                    // Code 8 replaces the direct segment at pT5 with a factory call on pT5, the
                    // height p5.Y and the pair pT5, pT6. Code 9 does the same at pT8 with the pair
                    // pT7, pT8.
                    dh kq1 = SegmentFactory.SegmentToLineSegmentAtY(pT5, p5.Y, pT5, pT6);
                    dh p6p6 = new dh(pT6, p6);
                    segments = new List<dh> { p3p9, kq1, p6p6 };

                }
                if (pmahinhdang == 9)
                {
                    dh ptam7p7 = new dh(pT7, p7);
                    dh kq1 = SegmentFactory.SegmentToLineSegmentAtY(pT8, p8.Y, pT7, pT8);
                    segments = new List<dh> { p4p10, ptam7p7, kq1 };

                }
                if (pmahinhdang == 10)
                {
                    // Codes 10 and 11 use pT1y and pT2y with direct segments at pT11 and pT12 or
                    // at pT9 and pT10. Codes 12 and 13 repeat these lists and add p3p3 or p4p4.
                    dh p11p11 = new dh(pT11, p11);
                    dh p12p12 = new dh(pT12, p12);
                    segments = new List<dh> { pT1y, pT2y, p11p11, p12p12 };
                }
                if (pmahinhdang == 11)
                {
                    dh p9p9 = new dh(pT9, p9);
                    dh p10p10 = new dh(pT10, p10);
                    segments = new List<dh> { pT1y, pT2y, p9p9, p10p10 };
                }
                if (pmahinhdang == 12)
                {
                    dh p11p11 = new dh(pT11, p11);
                    dh p12p12 = new dh(pT12, p12);
                    segments = new List<dh> { pT1y, pT2y, p3p3, p11p11, p12p12 };

                }
                if (pmahinhdang == 13)
                {
                    dh p9p9 = new dh(pT9, p9);
                    dh p10p10 = new dh(pT10, p10);
                    segments = new List<dh> { pT1y, pT2y, p9p9, p10p10, p4p4 };
                }
                if (pmahinhdang == 14)
                {
                    dh p11p11 = new dh(pT11, p11);
                    // Code 14 keeps only pT2y and ends pT12 through the factory call on the pair
                    // pT11, pT12. Code 15 keeps only pT1y and does the same at pT9 with the pair
                    // pT9, pT10. Codes 22 and 23 are these two lists plus p3p3 or p4p4.
                    dh ptam12p12 = SegmentFactory.SegmentToLineSegmentAtY(pT12, p12.Y, pT11, pT12);
                    segments = new List<dh> { pT2y, p11p11, ptam12p12 };
                }
                if (pmahinhdang == 15)
                {
                    dh p10p10 = new dh(pT10, p10);
                    dh ptam9p9 = SegmentFactory.SegmentToLineSegmentAtY(pT9, p9.Y, pT9, pT10);
                    segments = new List<dh> { pT1y, ptam9p9, p10p10 };
                }
                if (pmahinhdang == 16)
                {
                    dh p6p6 = new dh(pT6, p6);
                    // Code 16 is code 8 plus p2p8, and code 17 is code 9 plus p1p7.
                    dh ptam5p5 = SegmentFactory.SegmentToLineSegmentAtY(pT5, p5.Y, pT5, pT6);
                    segments = new List<dh> { p3p9, ptam5p5, p6p6, p2p8 };
                }
                if (pmahinhdang == 17)
                {
                    dh p7p7 = new dh(pT7, p7);
                    dh ptam8p8 = SegmentFactory.SegmentToLineSegmentAtY(pT8, p8.Y, pT7, pT8);
                    segments = new List<dh> { p1p7, p7p7, ptam8p8, p4p10 };
                }
                if (pmahinhdang == 18)
                {
                    // Code 18 keeps the vertical base segments and adds direct segments at pT5
                    // through pT8.
                    dh p5p5 = new dh(pT5, p5);
                    dh p6p6 = new dh(pT6, p6);
                    dh p7p7 = new dh(pT7, p7);
                    dh p8p8 = new dh(pT8, p8);
                    segments = new List<dh> { p3p9, p4p10, p5p5, p6p6, p7p7, p8p8 };
                }
                if (pmahinhdang == 19)
                {
                    // Code 19 drops all base segments and ends pT5 and pT8 through factory calls
                    // on the pairs pT5, pT6 and pT7, pT8.
                    dh p6p6 = new dh(pT6, p6);
                    dh p7p7 = new dh(pT7, p7);
                    dh ptam8p8 = SegmentFactory.SegmentToLineSegmentAtY(pT8, p8.Y, pT7, pT8);
                    dh ptam5p5 = SegmentFactory.SegmentToLineSegmentAtY(pT5, p5.Y, pT5, pT6);

                    segments = new List<dh> { p6p6, p7p7, ptam8p8, ptam5p5 };
                }
                if (pmahinhdang == 20)
                {
                    // Code 20 joins pT2 and pT3 through the YX helpers, with direct segments at
                    // pT5, pT6, pT11 and pT12. Code 21 joins pT1 and pT4 that way, with direct
                    // segments at pT7 to pT10.
                    dh p5p5 = new dh(pT5, p5);
                    dh p6p6 = new dh(pT6, p6);
                    dh p11p11 = new dh(pT11, p11);
                    dh p12p12 = new dh(pT12, p12);
                    segments = new List<dh> { p2T2, p3T3, p11p11, p12p12, p5p5, p6p6 };
                }
                if (pmahinhdang == 21)
                {
                    dh p7p7 = new dh(pT7, p7);
                    dh p8p8 = new dh(pT8, p8);
                    dh p9p9 = new dh(pT9, p9);
                    dh p10p10 = new dh(pT10, p10);
                    segments = new List<dh> { p1T1, p7p7, p8p8, p9p9, p10p10, p4T4 };
                }
                if (pmahinhdang == 22)
                {
                    dh p11p11 = new dh(pT11, p11);
                    dh ptam12p12 = SegmentFactory.SegmentToLineSegmentAtY(pT12, p12.Y, pT11, pT12);
                    segments = new List<dh> { pT2y, p3p3, p11p11, ptam12p12 };
                }
                if (pmahinhdang == 23)
                {
                    dh ptam9p9 = SegmentFactory.SegmentToLineSegmentAtY(pT9, p9.Y, pT9, pT10);
                    dh p10p10 = new dh(pT10, p10);
                    segments = new List<dh> { pT1y, ptam9p9, p10p10, p4p4 };
                }
                if (pmahinhdang == 24)
                {
                    // Code 24 combines codes 10 and 11: both Y helpers plus direct segments at pT9
                    // through pT12.
                    dh p9p9 = new dh(pT9, p9);
                    dh p10p10 = new dh(pT10, p10);
                    dh p11p11 = new dh(pT11, p11);
                    dh p12p12 = new dh(pT12, p12);
                    segments = new List<dh> { pT1y, pT2y, p9p9, p10p10, p11p11, p12p12 };
                }
                if (pmahinhdang == 25)
                {
                    // Code 25 drops the Y helpers and ends pT9 and pT12 on the pairs pT9, pT10 and
                    // pT11, pT12.
                    dh ptam9p9 = SegmentFactory.SegmentToLineSegmentAtY(pT9, p9.Y, pT9, pT10);
                    dh ptam12p12 = SegmentFactory.SegmentToLineSegmentAtY(pT12, p12.Y, pT11, pT12);
                    dh p10p10 = new dh(pT10, p10);
                    dh p11p11 = new dh(pT11, p11);
                    segments = new List<dh> { ptam9p9, p10p10, p11p11, ptam12p12 };
                }
                if (pmahinhdang == 26)
                {
                    // Codes 26 and 27 are code 18 with one vertical base segment dropped and the
                    // pT5 or pT8 end replaced by the factory call on its neighbouring pair.
                    dh ptam5p5 = SegmentFactory.SegmentToLineSegmentAtY(pT5, p5.Y, pT5, pT6);
                    dh p6p6 = new dh(pT6, p6);
                    dh p7p7 = new dh(pT7, p7);
                    dh p8p8 = new dh(pT8, p8);
                    segments = new List<dh> { p3p9, ptam5p5, p6p6, p7p7, p8p8 };
                }
                if (pmahinhdang == 27)
                {
                    dh p5p5 = new dh(pT5, p5);
                    dh p6p6 = new dh(pT6, p6);
                    dh p7p7 = new dh(pT7, p7);
                    dh ptam8p8 = SegmentFactory.SegmentToLineSegmentAtY(pT8, p8.Y, pT7, pT8);
                    segments = new List<dh> { p4p10, p5p5, p6p6, p7p7, ptam8p8 };
                }
                if (pmahinhdang == 28)
                {
                    dh p5p5 = new dh(pT5, p5);
                    // Codes 28 and 29 use the X-based factory call, which takes a pT point, the X
                    // of its p point and a pT pair. Code 28 applies it at pT6 and pT11, and code
                    // 29 at pT7 and pT10.
                    dh kq1 = SegmentFactory.SegmentToLineSegmentAtX(pT6, p6.X, pT5, pT6);
                    dh kq2 = SegmentFactory.SegmentToLineSegmentAtX(pT11, p11.X, pT11, pT12);
                    dh p12p12 = new dh(pT12, p12);
                    segments = new List<dh> { p5p5, kq1, kq2, p12p12 };
                }
                if (pmahinhdang == 29)
                {
                    dh kq1 = SegmentFactory.SegmentToLineSegmentAtX(pT7, p7.X, pT7, pT8);
                    dh p8p8 = new dh(pT8, p8);
                    dh p9p9 = new dh(pT9, p9);
                    dh kq2 = SegmentFactory.SegmentToLineSegmentAtX(pT10, p10.X, pT9, pT10);
                    segments = new List<dh> { kq1, p8p8, p9p9, kq2 };
                }
                if (pmahinhdang == 30)
                {
                    // Codes 30 to 33 each pair one YX helper with one X-based call. Code 30 uses
                    // p2T2 with the call at pT11, code 31 uses p1T1 with pT10, code 32 uses p3T3
                    // with pT6, and code 33 uses p4T4 with pT7.
                    dh p5p5 = new dh(pT5, p5);
                    dh p6p6 = new dh(pT6, p6);
                    dh kq1 = SegmentFactory.SegmentToLineSegmentAtX(pT11, p11.X, pT11, pT12);
                    dh p12p12 = new dh(pT12, p12);
                    segments = new List<dh> { p2T2, kq1, p12p12, p5p5, p6p6 };
                }
                if (pmahinhdang == 31)
                {
                    dh p7p7 = new dh(pT7, p7);
                    dh p8p8 = new dh(pT8, p8);
                    dh p9p9 = new dh(pT9, p9);
                    dh kq2 = SegmentFactory.SegmentToLineSegmentAtX(pT10, p10.X, pT9, pT10);
                    segments = new List<dh> { p1T1, p7p7, p8p8, p9p9, kq2 };
                }
                if (pmahinhdang == 32)
                {
                    dh kq1 = SegmentFactory.SegmentToLineSegmentAtX(pT6, p6.X, pT5, pT6);
                    dh p5p5 = new dh(pT5, p5);
                    dh p11p11 = new dh(pT11, p11);
                    dh p12p12 = new dh(pT12, p12);
                    segments = new List<dh> { kq1, p3T3, p11p11, p12p12, p5p5 };

                }
                if (pmahinhdang == 33)
                {
                    dh kq1 = SegmentFactory.SegmentToLineSegmentAtX(pT7, p7.X, pT7, pT8);
                    dh p8p8 = new dh(pT8, p8);
                    dh p9p9 = new dh(pT9, p9);
                    dh p10p10 = new dh(pT10, p10);
                    segments = new List<dh> { p4T4, kq1, p8p8, p9p9, p10p10 };
                }
                if (pmahinhdang == 34)
                {
                    // Codes 34 and 35 are code 24 with one Y helper dropped. Code 34 ends pT9 on
                    // the pair pT9, pT10, and code 35 ends pT12 on the pair pT11, pT12.
                    dh kq1 = SegmentFactory.SegmentToLineSegmentAtY(pT9, p9.Y, pT9, pT10);
                    dh p10p10 = new dh(pT10, p10);
                    dh p11p11 = new dh(pT11, p11);
                    dh p12p12 = new dh(pT12, p12);
                    segments = new List<dh> { pT1y, kq1, p10p10, p11p11, p12p12 };
                }
                if (pmahinhdang == 35)
                {
                    dh p9p9 = new dh(pT9, p9);
                    dh p10p10 = new dh(pT10, p10);
                    dh p11p11 = new dh(pT11, p11);
                    dh kq2 = SegmentFactory.SegmentToLineSegmentAtY(pT12, p12.Y, pT11, pT12);
                    segments = new List<dh> { pT2y, p9p9, p10p10, p11p11, kq2 };
                }
            }
            // Codes 61 to 79 add segments that end on the circle around ptam with radius RT. Only
            // 61 and 63 to 74 have cases, so the rest return the empty list. Here the pT5 end
            // always takes the left anchor and the pT8 end the right anchor.
            if (61 <= pmahinhdang && pmahinhdang < 80)
            {
                if (pmahinhdang == 61)
                {
                    // The segment runs from pT5 toward the circle around ptam with radius RT, at
                    // the height p5.Y. The Anchor value picks the left side for pT5 and the
                    // right side for pT8, so the two ends of the arc meet opposite sides.
                    dh ptam5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    dh ptam8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam, RT, Anchor.eBenphai);
                    segments = new List<dh> { ptam5, ptam8 };

                }
                // Codes 63 and 64 share one list, with the same segments as code 91.
                if (pmahinhdang == 63 || pmahinhdang == 64)
                {
                    dh p5p5 = new dh(pT5, p5);
                    dh p8p8 = new dh(pT8, p8);
                    segments = new List<dh> { p3p9, p4p10, p5p5, p8p8 };
                }
                // Code 65 is code 61 with direct segments at pT6 and pT7 placed between the two
                // circle segments in the list.
                if (pmahinhdang == 65)
                {
                    dh ptam5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    dh p6p6 = new dh(pT6, p6);
                    dh p7p7 = new dh(pT7, p7);
                    dh ptam8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam, RT, Anchor.eBenphai);
                    segments = new List<dh> { ptam5, p6p6, p7p7, ptam8 };
                }
                if (pmahinhdang == 66)
                {
                    // Code 66 builds the same list as code 18.
                    dh p5p5 = new dh(pT5, p5);
                    dh p6p6 = new dh(pT6, p6);
                    dh p7p7 = new dh(pT7, p7);
                    dh p8p8 = new dh(pT8, p8);
                    segments = new List<dh> { p3p9, p4p10, p5p5, p6p6, p7p7, p8p8 };
                }

                if (pmahinhdang == 67)
                {
                    // Codes 67 and 68 are codes 8 and 9 with the circle in place of the pair pT5,
                    // pT6 or pT7, pT8. Likewise, codes 71 and 72 match codes 16 and 17, and codes
                    // 73 and 74 hold the same segments as codes 26 and 27.
                    dh ptam5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    dh p6p6 = new dh(pT6, p6);
                    segments = new List<dh> { p3p9, ptam5, p6p6 };
                }
                if (pmahinhdang == 68)
                {
                    dh p7p7 = new dh(pT7, p7);
                    dh ptam8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam, RT, Anchor.eBenphai);
                    segments = new List<dh> { p4p10, p7p7, ptam8 };
                }
                if (pmahinhdang == 69)
                {
                    // Codes 69 and 70 hold the same segments as codes 6 and 7, with code 70 in a
                    // different order.
                    dh p5p5 = new dh(pT5, p5);
                    dh p6p6 = new dh(pT6, p6);
                    segments = new List<dh> { p2p8, p3p9, p4p10, p5p5, p6p6 };
                }
                if (pmahinhdang == 70)
                {
                    dh p7p7 = new dh(pT7, p7);
                    dh p8p8 = new dh(pT8, p8);
                    segments = new List<dh> { p1p7, p3p9, p4p10, p7p7, p8p8 };
                }
                if (pmahinhdang == 71)
                {
                    dh ptam5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    dh p6p6 = new dh(pT6, p6);
                    segments = new List<dh> { p3p9, ptam5, p6p6, p2p8 };
                }

                if (pmahinhdang == 72)
                {
                    dh p7p7 = new dh(pT7, p7);
                    dh ptam8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam, RT, Anchor.eBenphai);
                    segments = new List<dh> { p1p7, p7p7, ptam8, p4p10 };
                }
                if (pmahinhdang == 73)
                {
                    dh ptam5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    dh p6p6 = new dh(pT6, p6);
                    dh p7p7 = new dh(pT7, p7);
                    dh p8p8 = new dh(pT8, p8);
                    segments = new List<dh> { p3p9, ptam5, p6p6, p7p7, p8p8 };
                }
                if (pmahinhdang == 74)
                {
                    dh p5p5 = new dh(pT5, p5);
                    dh p6p6 = new dh(pT6, p6);
                    dh p7p7 = new dh(pT7, p7);
                    dh ptam8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam, RT, Anchor.eBenphai);
                    segments = new List<dh> { p5p5, p6p6, p7p7, ptam8, p4p10 };
                }
            }

            // Codes 81 to 99 can use two circles. The pT5 end goes to the circle at ptam with
            // radius RT, and the pT8 end to the circle at ptam2 with radius R2T. Codes 88 to 90
            // and 96 to 99 have no case and return the empty list.
            if (81 <= pmahinhdang && pmahinhdang < 100)
            {
                if (pmahinhdang == 81)
                {
                    dh ptam5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    // Because each end has its own circle, code 81 can join circles of two sizes.
                    // If ptam2 equals ptam and R2T equals RT, the calls match those of code 61.
                    dh ptam8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam2, R2T, Anchor.eBenphai);
                    segments = new List<dh> { ptam5, ptam8 };

                }
                if (pmahinhdang == 82)
                {
                    dh ptam5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    // Code 82 ends pT8 directly at p8 instead of on a circle.
                    dh ptam8 = new dh(pT8, p8);
                    segments = new List<dh> { ptam5, ptam8, p3p9 };
                }
                if (pmahinhdang == 83)
                {
                    // Code 83 uses only the RT circle end, with p2p8 and p3p9. Code 85 uses only
                    // the R2T circle end, with p1p7 and p4p10.
                    dh ptam5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    segments = new List<dh> { ptam5, p2p8, p3p9 };

                }
                if (pmahinhdang == 84)
                {
                    dh ptam8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam2, R2T, Anchor.eBenphai);
                    dh p8p8 = new dh(pT5, p5);
                    segments = new List<dh> { p4p10, p8p8, ptam8 };

                }
                if (pmahinhdang == 85)
                {

                    dh ptam8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam2, R2T, Anchor.eBenphai);
                    segments = new List<dh> { p1p7, p4p10, ptam8 };

                }
                if (pmahinhdang == 86)
                {
                    // Codes 86 and 87 repeat codes 67 and 68, except that code 87 takes its circle
                    // from ptam2 and R2T.
                    dh ptam5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    dh p6p6 = new dh(pT6, p6);
                    segments = new List<dh> { p3p9, ptam5, p6p6 };

                }
                if (pmahinhdang == 87)
                {
                    dh ptam8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam2, R2T, Anchor.eBenphai);
                    dh p7p7 = new dh(pT7, p7);
                    segments = new List<dh> { p4p10, p7p7, ptam8 };

                }
                if (pmahinhdang == 91)
                {
                    // Codes 91 to 95 use no circle. Code 91 repeats code 63. Codes 92 and 93 add
                    // one direct segment at pT5 or pT8 to three base segments. Codes 94 and 95
                    // keep only the vertical base segments plus one direct segment at pT6 or pT7.
                    dh p5p5 = new dh(pT5, p5);
                    dh p8p8 = new dh(pT8, p8);
                    segments = new List<dh> { p3p9, p4p10, p5p5, p8p8 };
                }
                if (pmahinhdang == 92)
                {
                    dh p5p5 = new dh(pT5, p5);
                    segments = new List<dh> { p2p8, p3p9, p4p10, p5p5 };
                }
                if (pmahinhdang == 93)
                {
                    dh p8p8 = new dh(pT8, p8);
                    segments = new List<dh> { p3p9, p4p10, p1p7, p8p8 };
                }
                if (pmahinhdang == 94)
                {
                    dh p6p6 = new dh(pT6, p6);
                    segments = new List<dh> { p3p9, p4p10, p6p6 };
                }
                if (pmahinhdang == 95)
                {
                    dh p7p7 = new dh(pT7, p7);
                    segments = new List<dh> { p3p9, p4p10, p7p7 };

                }
            }
            // Returns the list assigned by the one matching case, or the empty list when none
            // matched; each call builds a new list.
            return segments;
        }
    }

}
