/*
 * Turns a shape code and two parallel sets of twelve points into the list of line segments drawn
 * for that shape, where most segments join a point pTn to its partner pn. A few segments that many
 * codes reuse are built first. Then a series of independent if blocks, whose code sets never
 * overlap, picks the segments for codes 1–3, 4–35, 50–53 and chosen codes in 61–74 and 81–95. Some
 * segments come from SegmentFactory instead of a plain two-point constructor, and the circle codes
 * take either ptam with RT or ptam2 with R2T. A code that no block lists gives an empty list.
 */
using System.Collections.Generic;
using System.Drawing;
using BravaTia.DuongHinhhoc;

namespace BravaTia.Sulythietke
{
    public partial class DoorOutlineBuilder2
    {
        /// <summary>
        /// Lấy danh sách các đường theo mã hình dạng
        /// </summary>
        /// <param name="ptam">Vị trí điểm Tâm của hình Dạng</param>
        /// <param name="R">Bán kính của hình vòng cung tâm</param>
        /// <param name="RT">Vi trí Bán kính tương đối của hình vòng cung tâm</param>
        /// <param name="ptam2">Vị trí điểm Tâm của hình Dạng thứ 2</param>
        /// <param name="R2">Bán kính của hình vòng cung tâm thứ 2</param>
        /// <param name="R2T">Vi trí Bán kính tương đối của hình vòng cung tâm thứ 2</param>
        /// <param name="pmahinhdang">Mã hình Dạng</param>
        public static List<LineSegment> BuildShapeOutline(PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, PointF p6, PointF p7, PointF p8, PointF p9, PointF p10, PointF p11, PointF p12,
                             PointF pT1, PointF pT2, PointF pT3, PointF pT4, PointF pT5, PointF pT6, PointF pT7, PointF pT8, PointF pT9, PointF pT10, PointF pT11, PointF pT12,
                            PointF ptam, float R, float RT, PointF ptam2, float R2, float R2T, int pmahinhdang)
        {
            // Chiều Cao các đường hình dạng Hiển thị dang bảng vẽ
            List<LineSegment> lstDuong = new List<LineSegment>();
            // H1T, H2T and H4T run straight from each pT point to the p point with the same
            // number. They are built once here because many codes below reuse them, and on codes
            // that don't list them they are simply discarded.
            LineSegment pDuongH1T = new LineSegment(pT1, p1);
            LineSegment pDuongH2T = new LineSegment(pT2, p2);
            LineSegment pDuongH4T = new LineSegment(pT4, p4);
            // H3T does not end at p3. It keeps pT3's X and takes only p3's Y, so it is always
            // vertical. For example, pT3 = (10, 0) and p3 = (14, 50) give (10, 0) to (10, 50).
            // Codes that need the slanted line to p3 use pDuongH35 instead.
            LineSegment pDuongH3T = new LineSegment(pT3, new PointF(pT3.X, p3.Y));

            // Each code test is a separate if, not an else-if chain. Because the code sets are
            // disjoint, at most one block assigns lstDuong, so reordering the blocks would not
            // change the result.
            if (pmahinhdang == 1)
            {
                // Code 1 is the basic four-segment case: H1T, H2T, the vertical H3T and H4T, in
                // that order.
                lstDuong = new List<LineSegment>() { pDuongH1T, pDuongH2T, pDuongH3T, pDuongH4T };
            }
            if (pmahinhdang == 2)
            {
                // Code 2 leaves out H2T and puts the segments at points 7, 9 and 8 between H1T and
                // H3T, which gives six segments.
                LineSegment pDuongH7T = new LineSegment(pT7, p7);
                LineSegment pDuongH8T = new LineSegment(pT8, p8);
                LineSegment pDuongH9T = new LineSegment(pT9, p9);
                lstDuong = new List<LineSegment>() { pDuongH1T, pDuongH7T, pDuongH9T, pDuongH8T, pDuongH3T, pDuongH4T };
            }
            if (pmahinhdang == 3)
            {
                // Code 3 leaves out H1T and adds the segments at points 5, 7 and 6 after H4T.
                LineSegment pDuongH5T = new LineSegment(pT5, p5);
                LineSegment pDuongH6T = new LineSegment(pT6, p6);
                LineSegment pDuongH7T = new LineSegment(pT7, p7);
                lstDuong = new List<LineSegment>() { pDuongH2T, pDuongH3T, pDuongH4T, pDuongH5T, pDuongH7T, pDuongH6T };
            }
            // Every code from 50 to 53 first builds a vertical segment at pT9's X that reaches
            // p9's height, in the same way as H3T. Only code 50 lists it.
            if (pmahinhdang >= 50 & pmahinhdang <= 53)
            {
                LineSegment pDuongH9T = new LineSegment(pT9, new PointF(pT9.X, p9.Y));
                if (pmahinhdang == 50)
                {
                    // In this branch pDuongH9Ta joins pT7 and p7. Code 50 therefore yields H1T,
                    // point 7, the vertical point-9 segment and H4T.
                    LineSegment pDuongH9Ta = new LineSegment(pT7, p7);
                    lstDuong = new List<LineSegment>() { pDuongH1T, pDuongH9Ta, pDuongH9T, pDuongH4T };
                }

                if (pmahinhdang == 51)
                {
                    LineSegment pDuongH6T = new LineSegment(pT6, p6);
                    LineSegment pDuongH7Ta = new LineSegment(pT7, p7);

                    // Code 51 lists H2T, the vertical H3T, then the direct segments at points 7
                    // and 6.
                    lstDuong = new List<LineSegment>() { pDuongH2T, pDuongH3T, pDuongH7Ta, pDuongH6T };
                }
                if (pmahinhdang == 52)
                {
                    LineSegment pDuongH8T = new LineSegment(pT8, p8);
                    // Here pDuongH9Ta is the direct pT9-to-p9 line, not the vertical one built
                    // above. That gives code 52 H3T, H4T, points 9 and 8.
                    LineSegment pDuongH9Ta = new LineSegment(pT9, p9);
                    lstDuong = new List<LineSegment>() { pDuongH3T, pDuongH4T, pDuongH9Ta, pDuongH8T };
                }
                if (pmahinhdang == 53)
                {
                    LineSegment pDuongH5Ta = new LineSegment(pT5, p5);
                    LineSegment pDuongH7Ta = new LineSegment(pT7, p7);
                    // Code 53 is code 52's frame with points 5 and 7 in place of 9 and 8.
                    lstDuong = new List<LineSegment>() { pDuongH3T, pDuongH4T, pDuongH5Ta, pDuongH7Ta };
                }
            }
            // Codes 4 to 49 all build the four shared segments below. Codes 36 to 49 match no
            // inner block, so they return the empty list after computing them.
            if (pmahinhdang >= 4 & pmahinhdang < 50)
            {
                // pDuongH35 is the direct line from pT3 to p3, the slanted counterpart of H3T.
                // Only codes 12, 20, 22 and 32 list it.
                LineSegment pDuongH35 = new LineSegment(pT3, p3);

                // pDuongTan21 comes from SegmentFactory.SegmentToPointXY, called with pT2, p2's Y
                // and pT2's X. Codes 10, 11, 12, 13, 14, 22, 24 and 35 list it.
                LineSegment pDuongTan21 = SegmentFactory.SegmentToPointXY(pT2, p2.Y, pT2.X);

                // pDuongTan23 calls SegmentToPointYX with pT2, p2's X and pT2's Y, so the
                // coordinates are swapped compared with pDuongTan21. Only codes 20 and 30 list it.
                LineSegment pDuongTan23 = SegmentFactory.SegmentToPointYX(pT2, p2.X, pT2.Y);

                // pDuongTan34 is the same YX construction at point 4, using p4's X and pT4's Y.
                // Only codes 21 and 33 list it.
                LineSegment pDuongTan34 = SegmentFactory.SegmentToPointYX(pT4, p4.X, pT4.Y);
                // Code 4 gives H3T, H4T and the direct segments at points 5 and 6. Code 6 is the
                // same list with H2T in front.
                if (pmahinhdang == 4)
                {
                    LineSegment pDuongH5Ta = new LineSegment(pT5, p5);
                    LineSegment pDuongH6Ta = new LineSegment(pT6, p6);
                    lstDuong = new List<LineSegment>() { pDuongH3T, pDuongH4T, pDuongH5Ta, pDuongH6Ta };
                }
                // Code 5 follows code 4's pattern with points 7 and 8 in place of 5 and 6. Code 7
                // puts H1T first and moves H3T and H4T to the end.
                if (pmahinhdang == 5)
                {
                    LineSegment pDuongH7Ta = new LineSegment(pT7, p7);
                    LineSegment pDuongH8Ta = new LineSegment(pT8, p8);
                    lstDuong = new List<LineSegment>() { pDuongH3T, pDuongH4T, pDuongH7Ta, pDuongH8Ta };
                }
                if (pmahinhdang == 6)
                {
                    LineSegment pDuongH5Ta = new LineSegment(pT5, p5);
                    LineSegment pDuongH6Ta = new LineSegment(pT6, p6);
                    lstDuong = new List<LineSegment>() { pDuongH2T, pDuongH3T, pDuongH4T, pDuongH5Ta, pDuongH6Ta };
                }
                if (pmahinhdang == 7)
                {
                    LineSegment pDuongH7Ta = new LineSegment(pT7, p7);
                    LineSegment pDuongH8Ta = new LineSegment(pT8, p8);

                    lstDuong = new List<LineSegment>() { pDuongH1T, pDuongH7Ta, pDuongH8Ta, pDuongH3T, pDuongH4T };
                }

                // Code 8 has only three segments: the vertical H3T and points 5 and 6. Codes 67
                // and 86 return the same list.
                if (pmahinhdang == 8)
                {
                    LineSegment pDuongH5Ta = new LineSegment(pT5, p5);
                    LineSegment pDuongH6Ta = new LineSegment(pT6, p6);

                    lstDuong = new List<LineSegment>() { pDuongH3T, pDuongH5Ta, pDuongH6Ta };
                }
                if (pmahinhdang == 9)
                {
                    LineSegment pDuongH7Ta = new LineSegment(pT7, p7);
                    // For code 9 the point-8 segment is not a plain pT8-to-p8 line.
                    // SegmentToLineSegmentAtY builds it from pT8, the target height p8.Y and the
                    // pair pT7, pT8. Codes 17, 19 and 27 build this segment with the same
                    // arguments.
                    LineSegment pDuongTan78 = SegmentFactory.SegmentToLineSegmentAtY(pT8, p8.Y, pT7, pT8);
                    lstDuong = new List<LineSegment>() { pDuongH4T, pDuongH7Ta, pDuongTan78 };
                }
                // Codes 10 and 11 differ only in the pair that follows H1T and pDuongTan21: points
                // 11 and 12 for code 10, points 9 and 10 for code 11.
                if (pmahinhdang == 10)
                {
                    LineSegment pDuongH11T = new LineSegment(pT11, p11);
                    LineSegment pDuongH12T = new LineSegment(pT12, p12);
                    lstDuong = new List<LineSegment>() { pDuongH1T, pDuongTan21, pDuongH11T, pDuongH12T };
                }
                if (pmahinhdang == 11)
                {
                    LineSegment pDuongH9T = new LineSegment(pT9, p9);
                    LineSegment pDuongH10T = new LineSegment(pT10, p10);
                    lstDuong = new List<LineSegment>() { pDuongH1T, pDuongTan21, pDuongH9T, pDuongH10T };
                }
                // Code 12 is code 10 with the slanted pDuongH35 added before points 11 and 12.
                // Code 13 is code 11 with H4T added at the end.
                if (pmahinhdang == 12)
                {
                    LineSegment pDuongH11T = new LineSegment(pT11, p11);
                    LineSegment pDuongH12T = new LineSegment(pT12, p12);
                    lstDuong = new List<LineSegment>() { pDuongH1T, pDuongTan21, pDuongH35, pDuongH11T, pDuongH12T };
                }
                if (pmahinhdang == 13)
                {
                    LineSegment pDuongH9T = new LineSegment(pT9, p9);
                    LineSegment pDuongH10T = new LineSegment(pT10, p10);
                    lstDuong = new List<LineSegment>() { pDuongH1T, pDuongTan21, pDuongH9T, pDuongH10T, pDuongH4T };
                }
                // Code 14 is code 10 without H1T.
                if (pmahinhdang == 14)
                {
                    LineSegment pDuongH11T = new LineSegment(pT11, p11);
                    LineSegment pDuongH12T = new LineSegment(pT12, p12);
                    lstDuong = new List<LineSegment>() { pDuongTan21, pDuongH11T, pDuongH12T };
                }
                if (pmahinhdang == 15)
                {
                    LineSegment pDuongH10T = new LineSegment(pT10, p10);
                    // Code 15 builds its point-9 segment with SegmentToLineSegmentAtY from pT9,
                    // p9.Y and the pair pT9, pT10. Codes 23, 25 and 34 repeat this call with the
                    // same arguments.
                    LineSegment pDuongH910T = SegmentFactory.SegmentToLineSegmentAtY(pT9, p9.Y, pT9, pT10);
                    lstDuong = new List<LineSegment>() { pDuongH1T, pDuongH910T, pDuongH10T };
                }
                // Code 16 returns the same four segments, in the same order, as code 71.
                if (pmahinhdang == 16)
                {
                    LineSegment pDuongH6T = new LineSegment(pT6, p6);
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    lstDuong = new List<LineSegment>() { pDuongH3T, pDuongH5T, pDuongH6T, pDuongH2T };
                }
                // Code 17 is code 9's pair (point 7 and the AtY point-8 segment) with H1T before
                // it and H4T after it. Code 72 has the same frame but uses a circle-based point-8
                // segment.
                if (pmahinhdang == 17)
                {
                    LineSegment pDuongH7T = new LineSegment(pT7, p7);
                    LineSegment pDuongH810T = SegmentFactory.SegmentToLineSegmentAtY(pT8, p8.Y, pT7, pT8);
                    lstDuong = new List<LineSegment>() { pDuongH1T, pDuongH7T, pDuongH810T, pDuongH4T };
                }
                // Code 18 is the largest plain case: H3T, H4T and the direct segments at points 5
                // to 8. Code 66 yields the identical list.
                if (pmahinhdang == 18)
                {
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    LineSegment pDuongH6T = new LineSegment(pT6, p6);
                    LineSegment pDuongH7T = new LineSegment(pT7, p7);
                    LineSegment pDuongH8T = new LineSegment(pT8, p8);
                    lstDuong = new List<LineSegment>() { pDuongH3T, pDuongH4T, pDuongH5T, pDuongH6T, pDuongH7T, pDuongH8T };
                }
                // Code 19 has no H3T or H4T. It orders points 6, 7, the AtY point-8 segment and
                // then 5.
                if (pmahinhdang == 19)
                {
                    LineSegment pDuongH6T = new LineSegment(pT6, p6);
                    LineSegment pDuongH7T = new LineSegment(pT7, p7);
                    LineSegment pDuongH810T = SegmentFactory.SegmentToLineSegmentAtY(pT8, p8.Y, pT7, pT8);
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    lstDuong = new List<LineSegment>() { pDuongH6T, pDuongH7T, pDuongH810T, pDuongH5T };
                }

                // Code 20 starts with pDuongTan23 and the slanted pDuongH35, then lists points 11,
                // 12, 5 and 6. Code 30 is the same list without pDuongH35.
                if (pmahinhdang == 20)
                {
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    LineSegment pDuongH6T = new LineSegment(pT6, p6);
                    LineSegment pDuongH11T = new LineSegment(pT11, p11);
                    LineSegment pDuongH12T = new LineSegment(pT12, p12);
                    lstDuong = new List<LineSegment>() { pDuongTan23, pDuongH35, pDuongH11T, pDuongH12T, pDuongH5T, pDuongH6T };
                }
                // Code 21 ends with pDuongTan34 where other codes would use H4T. Code 33 lists the
                // same points 7 to 10 with pDuongTan34 moved to the front and no H1T.
                if (pmahinhdang == 21)
                {
                    LineSegment pDuongH7T = new LineSegment(pT7, p7);
                    LineSegment pDuongH8T = new LineSegment(pT8, p8);
                    LineSegment pDuongH9T = new LineSegment(pT9, p9);
                    LineSegment pDuongH10T = new LineSegment(pT10, p10);
                    lstDuong = new List<LineSegment>() { pDuongH1T, pDuongH7T, pDuongH8T, pDuongH9T, pDuongH10T, pDuongTan34 };
                }
                // Code 22 is code 12 without H1T.
                if (pmahinhdang == 22)
                {
                    LineSegment pDuongH11T = new LineSegment(pT11, p11);
                    LineSegment pDuongH12T = new LineSegment(pT12, p12);
                    lstDuong = new List<LineSegment>() { pDuongTan21, pDuongH35, pDuongH11T, pDuongH12T };
                }
                // Code 23 is code 15 with H4T added at the end.
                if (pmahinhdang == 23)
                {
                    LineSegment pDuongH910T = SegmentFactory.SegmentToLineSegmentAtY(pT9, p9.Y, pT9, pT10);
                    LineSegment pDuongH10T = new LineSegment(pT10, p10);
                    lstDuong = new List<LineSegment>() { pDuongH1T, pDuongH910T, pDuongH10T, pDuongH4T };
                }
                // Code 24 combines codes 10 and 11: H1T, pDuongTan21 and the direct segments at
                // points 9 to 12. Code 35 is the same list without H1T.
                if (pmahinhdang == 24)
                {
                    LineSegment pDuongH9T = new LineSegment(pT9, p9);
                    LineSegment pDuongH10T = new LineSegment(pT10, p10);
                    LineSegment pDuongH11T = new LineSegment(pT11, p11);
                    LineSegment pDuongH12T = new LineSegment(pT12, p12);
                    lstDuong = new List<LineSegment>() { pDuongH1T, pDuongTan21, pDuongH9T, pDuongH10T, pDuongH11T, pDuongH12T };
                }
                // Code 25 keeps code 15's AtY point-9 segment and point 10, drops H1T and adds
                // points 11 and 12. Code 34 is the same list with H1T in front.
                if (pmahinhdang == 25)
                {
                    LineSegment pDuongH910T = SegmentFactory.SegmentToLineSegmentAtY(pT9, p9.Y, pT9, pT10);
                    LineSegment pDuongH12T = new LineSegment(pT12, p12);
                    LineSegment pDuongH10T = new LineSegment(pT10, p10);
                    LineSegment pDuongH11T = new LineSegment(pT11, p11);
                    lstDuong = new List<LineSegment>() { pDuongH910T, pDuongH10T, pDuongH11T, pDuongH12T };
                }
                // Code 26 is code 18 without H4T. Code 73 yields the identical list.
                if (pmahinhdang == 26)
                {
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    LineSegment pDuongH6T = new LineSegment(pT6, p6);
                    LineSegment pDuongH7T = new LineSegment(pT7, p7);
                    LineSegment pDuongH8T = new LineSegment(pT8, p8);
                    lstDuong = new List<LineSegment>() { pDuongH3T, pDuongH5T, pDuongH6T, pDuongH7T, pDuongH8T };
                }
                // Code 27 replaces code 26's H3T with H4T and uses the AtY segment at point 8 in
                // place of the direct one.
                if (pmahinhdang == 27)
                {
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    LineSegment pDuongH6T = new LineSegment(pT6, p6);
                    LineSegment pDuongH7T = new LineSegment(pT7, p7);
                    LineSegment pDuongH810T = SegmentFactory.SegmentToLineSegmentAtY(pT8, p8.Y, pT7, pT8);
                    lstDuong = new List<LineSegment>() { pDuongH4T, pDuongH5T, pDuongH6T, pDuongH7T, pDuongH810T };
                }
                if (pmahinhdang == 28)
                {
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    // Here the point-6 segment comes from SegmentToLineSegmentAtX, called with
                    // pT6, the target X p6.X and the pair pT5, pT6. It is the X counterpart of the
                    // AtY calls above, and code 32 builds it the same way.
                    LineSegment pDuongH56T = SegmentFactory.SegmentToLineSegmentAtX(pT6, p6.X, pT5, pT6);
                    LineSegment pDuongH11T = new LineSegment(pT11, p11);
                    LineSegment pDuongH12T = new LineSegment(pT12, p12);
                    lstDuong = new List<LineSegment>() { pDuongH5T, pDuongH56T, pDuongH11T, pDuongH12T };
                }
                if (pmahinhdang == 29)
                {
                    LineSegment pDuongH7T = new LineSegment(pT7, p7);
                    LineSegment pDuongH8T = new LineSegment(pT8, p8);
                    LineSegment pDuongH9T = new LineSegment(pT9, p9);
                    // Codes 29 and 31 apply the same AtX call at point 10, with p10.X and the pair
                    // pT9, pT10. Code 31 is code 29 with H1T in front.
                    LineSegment pDuongH910T = SegmentFactory.SegmentToLineSegmentAtX(pT10, p10.X, pT9, pT10);
                    lstDuong = new List<LineSegment>() { pDuongH7T, pDuongH8T, pDuongH9T, pDuongH910T };
                }

                if (pmahinhdang == 30)
                {
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    LineSegment pDuongH6T = new LineSegment(pT6, p6);
                    LineSegment pDuongH11T = new LineSegment(pT11, p11);
                    LineSegment pDuongH12T = new LineSegment(pT12, p12);
                    lstDuong = new List<LineSegment>() { pDuongTan23, pDuongH11T, pDuongH12T, pDuongH5T, pDuongH6T };
                }
                if (pmahinhdang == 31)
                {
                    LineSegment pDuongH7T = new LineSegment(pT7, p7);
                    LineSegment pDuongH8T = new LineSegment(pT8, p8);
                    LineSegment pDuongH9T = new LineSegment(pT9, p9);
                    LineSegment pDuongH910T = SegmentFactory.SegmentToLineSegmentAtX(pT10, p10.X, pT9, pT10);
                    lstDuong = new List<LineSegment>() { pDuongH1T, pDuongH7T, pDuongH8T, pDuongH9T, pDuongH910T };
                }
                if (pmahinhdang == 32)
                {
                    // Code 32 holds code 28's segments plus pDuongH35. The AtX point-6 segment
                    // comes first and the direct point-5 segment comes last.
                    LineSegment pDuongAB56 = SegmentFactory.SegmentToLineSegmentAtX(pT6, p6.X, pT5, pT6);
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    LineSegment pDuongH11T = new LineSegment(pT11, p11);
                    LineSegment pDuongH12T = new LineSegment(pT12, p12);
                    lstDuong = new List<LineSegment>() { pDuongAB56, pDuongH35, pDuongH11T, pDuongH12T, pDuongH5T };
                }
                if (pmahinhdang == 33)
                {
                    LineSegment pDuongH7T = new LineSegment(pT7, p7);
                    LineSegment pDuongH8T = new LineSegment(pT8, p8);
                    LineSegment pDuongH9T = new LineSegment(pT9, p9);
                    LineSegment pDuongH10T = new LineSegment(pT10, p10);
                    lstDuong = new List<LineSegment>() { pDuongTan34, pDuongH7T, pDuongH8T, pDuongH9T, pDuongH10T };
                }
                if (pmahinhdang == 34)
                {
                    LineSegment pDuongH910T = SegmentFactory.SegmentToLineSegmentAtY(pT9, p9.Y, pT9, pT10);
                    LineSegment pDuongH10T = new LineSegment(pT10, p10);
                    LineSegment pDuongH11T = new LineSegment(pT11, p11);
                    LineSegment pDuongH12T = new LineSegment(pT12, p12);
                    lstDuong = new List<LineSegment>() { pDuongH1T, pDuongH910T, pDuongH10T, pDuongH11T, pDuongH12T };
                }
                if (pmahinhdang == 35)
                {
                    LineSegment pDuongH9T = new LineSegment(pT9, p9);
                    LineSegment pDuongH10T = new LineSegment(pT10, p10);
                    LineSegment pDuongH11T = new LineSegment(pT11, p11);
                    LineSegment pDuongH12T = new LineSegment(pT12, p12);
                    lstDuong = new List<LineSegment>() { pDuongTan21, pDuongH9T, pDuongH10T, pDuongH11T, pDuongH12T };
                }
            }
            //Hình tròn
            if (61 <= pmahinhdang & pmahinhdang < 80)
            {
                // Codes 61, 65, 68, 72 and 74 build the point-8 segment with
                // SegmentToCircleAtYRadius. They pass pT8, p8.Y, the first circle's centre ptam,
                // its relative radius RT and Anchor.eBenphai. Code 61 returns only that segment
                // and point 5. Codes 62 and 75 to 79 pass the range test but match no branch, so
                // they get the empty list.
                if (pmahinhdang == 61)
                {
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    LineSegment pDuongH8Ta = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam, RT, Anchor.eBenphai);
                    lstDuong = new List<LineSegment>() { pDuongH5T, pDuongH8Ta };
                }
                // Codes 63 and 64 share one list, and code 91 returns the same four segments.
                if (pmahinhdang == 63 || pmahinhdang == 64)
                {
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    LineSegment pDuongH8Ta = new LineSegment(pT8, p8);
                    lstDuong = new List<LineSegment>() { pDuongH3T, pDuongH4T, pDuongH5T, pDuongH8Ta };
                }
                // Code 65 lists points 5, 6, 7 and the circle-based point-8 segment. Code 74 is
                // the same list with H4T added at the end.
                if (pmahinhdang == 65)
                {
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    LineSegment pDuongH6T = new LineSegment(pT6, p6);
                    LineSegment pDuongH7T = new LineSegment(pT7, p7);
                    LineSegment pDuongH8Ta = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam, RT, Anchor.eBenphai);
                    lstDuong = new List<LineSegment>() { pDuongH5T, pDuongH6T, pDuongH7T, pDuongH8Ta };
                }
                if (pmahinhdang == 66)
                {
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    LineSegment pDuongH6T = new LineSegment(pT6, p6);
                    LineSegment pDuongH7T = new LineSegment(pT7, p7);
                    LineSegment pDuongH8Ta = new LineSegment(pT8, p8);
                    lstDuong = new List<LineSegment>() { pDuongH3T, pDuongH4T, pDuongH5T, pDuongH6T, pDuongH7T, pDuongH8Ta };
                }
                // Code 67 gives the same three segments as codes 8 and 86.
                if (pmahinhdang == 67)
                {
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    LineSegment pDuongH6T = new LineSegment(pT6, p6);
                    lstDuong = new List<LineSegment>() { pDuongH3T, pDuongH5T, pDuongH6T };
                }
                // Code 68 has the same layout as code 9: H4T, point 7, then a fitted point-8
                // segment, here the one built from the first circle.
                if (pmahinhdang == 68)
                {
                    LineSegment pDuongH7T = new LineSegment(pT7, p7);
                    LineSegment pDuongH8Ta = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam, RT, Anchor.eBenphai);
                    lstDuong = new List<LineSegment>() { pDuongH4T, pDuongH7T, pDuongH8Ta };
                }
                // Code 69 gives the same list as code 6.
                if (pmahinhdang == 69)
                {
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    LineSegment pDuongH6T = new LineSegment(pT6, p6);
                    lstDuong = new List<LineSegment>() { pDuongH2T, pDuongH3T, pDuongH4T, pDuongH5T, pDuongH6T };
                }
                // Code 70 holds the same five segments as code 7, but H3T and H4T come before
                // points 7 and 8.
                if (pmahinhdang == 70)
                {
                    LineSegment pDuongH7T = new LineSegment(pT7, p7);
                    LineSegment pDuongH8T = new LineSegment(pT8, p8);
                    lstDuong = new List<LineSegment>() { pDuongH1T, pDuongH3T, pDuongH4T, pDuongH7T, pDuongH8T };
                }
                if (pmahinhdang == 71)
                {
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    LineSegment pDuongH6T = new LineSegment(pT6, p6);
                    lstDuong = new List<LineSegment>() { pDuongH3T, pDuongH5T, pDuongH6T, pDuongH2T };
                }
                // Code 72 is code 17 with the AtY point-8 segment replaced by the circle-based
                // one.
                if (pmahinhdang == 72)
                {
                    LineSegment pDuongH7T = new LineSegment(pT7, p7);
                    LineSegment pDuongH8Ta = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam, RT, Anchor.eBenphai);
                    lstDuong = new List<LineSegment>() { pDuongH1T, pDuongH7T, pDuongH8Ta, pDuongH4T };
                }
                if (pmahinhdang == 73)
                {
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    LineSegment pDuongH6T = new LineSegment(pT6, p6);
                    LineSegment pDuongH7T = new LineSegment(pT7, p7);
                    LineSegment pDuongH8T = new LineSegment(pT8, p8);
                    lstDuong = new List<LineSegment>() { pDuongH3T, pDuongH5T, pDuongH6T, pDuongH7T, pDuongH8T };
                }
                if (pmahinhdang == 74)
                {
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    LineSegment pDuongH6T = new LineSegment(pT6, p6);
                    LineSegment pDuongH7T = new LineSegment(pT7, p7);
                    LineSegment pDuongH8Ta = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam, RT, Anchor.eBenphai);
                    lstDuong = new List<LineSegment>() { pDuongH5T, pDuongH6T, pDuongH7T, pDuongH8Ta, pDuongH4T };
                }
            }
            //Hình tròn

            if (81 <= pmahinhdang & pmahinhdang < 100)
            {
                // Codes 81, 84, 85 and 87 use the second circle, ptam2 with R2T, for the point-8
                // segment. Codes 88 to 90 and 96 to 99 pass the range test but match no branch, so
                // they return the empty list.
                if (pmahinhdang == 81)
                {
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    LineSegment pDuongH8Ta2 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam2, R2T, Anchor.eBenphai);
                    lstDuong = new List<LineSegment>() { pDuongH5T, pDuongH8Ta2 };
                }
                // Code 82 lists point 5, point 8 and the vertical H3T.
                if (pmahinhdang == 82)
                {
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    LineSegment pDuongH8T = new LineSegment(pT8, p8);
                    lstDuong = new List<LineSegment>() { pDuongH5T, pDuongH8T, pDuongH3T };
                }
                // Code 83 lists point 5, H2T and the vertical H3T. No extra segment at point 8 is
                // built.
                if (pmahinhdang == 83)
                {
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    lstDuong = new List<LineSegment>() { pDuongH5T, pDuongH2T, pDuongH3T };
                }
                // Code 84 lists H4T, point 5 and the second-circle point-8 segment.
                if (pmahinhdang == 84)
                {
                    LineSegment pDuongH8Ta2 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam2, R2T, Anchor.eBenphai);

                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    lstDuong = new List<LineSegment>() { pDuongH4T, pDuongH5T, pDuongH8Ta2 };
                }
                if (pmahinhdang == 85)
                {
                    LineSegment pDuongH8Ta2 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam2, R2T, Anchor.eBenphai);
                    // Code 85 contains only the shared H1T and H4T and the second-circle point-8
                    // segment.
                    lstDuong = new List<LineSegment>() { pDuongH1T, pDuongH4T, pDuongH8Ta2 };
                }
                if (pmahinhdang == 86)
                {
                    // Code 86 gives the same list as codes 8 and 67.
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    LineSegment pDuongH6T = new LineSegment(pT6, p6);
                    lstDuong = new List<LineSegment>() { pDuongH3T, pDuongH5T, pDuongH6T };
                }
                if (pmahinhdang == 87)
                {
                    LineSegment pDuongH8Ta2 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam2, R2T, Anchor.eBenphai);
                    LineSegment pDuongH7T = new LineSegment(pT7, p7);

                    // Code 87 is code 68 using the second circle in place of the first.
                    lstDuong = new List<LineSegment>() { pDuongH4T, pDuongH7T, pDuongH8Ta2 };
                }
                if (pmahinhdang == 91)
                {
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    LineSegment pDuongH8T = new LineSegment(pT8, p8);
                    lstDuong = new List<LineSegment>() { pDuongH3T, pDuongH4T, pDuongH5T, pDuongH8T };
                }
                if (pmahinhdang == 92)
                {
                    LineSegment pDuongH5T = new LineSegment(pT5, p5);
                    // Code 92 gives H2T, H3T, H4T and point 5, so it has the same segments as code
                    // 83 plus H4T, in a different order.
                    lstDuong = new List<LineSegment>() { pDuongH2T, pDuongH3T, pDuongH4T, pDuongH5T };
                }
                if (pmahinhdang == 93)
                {
                    LineSegment pDuongH8T = new LineSegment(pT8, p8);
                    // Code 93 puts H1T after H3T and H4T and ends with the direct point-8 segment.
                    lstDuong = new List<LineSegment>() { pDuongH3T, pDuongH4T, pDuongH1T, pDuongH8T };
                }
                if (pmahinhdang == 94)
                {
                    LineSegment pDuongH6T = new LineSegment(pT6, p6);
                    // Codes 94 and 95 add one direct segment, at point 6 or point 7, to H3T and
                    // H4T.
                    lstDuong = new List<LineSegment>() { pDuongH3T, pDuongH4T, pDuongH6T };
                }
                if (pmahinhdang == 95)
                {
                    LineSegment pDuongH7T = new LineSegment(pT7, p7);
                    lstDuong = new List<LineSegment>() { pDuongH3T, pDuongH4T, pDuongH7T };
                }
            }
            // Returns the list from the matching branch, or the empty list made at the start. Each
            // call builds a new list, so a caller can change the result without affecting later
            // calls.
            return lstDuong;
        }
    }
}
