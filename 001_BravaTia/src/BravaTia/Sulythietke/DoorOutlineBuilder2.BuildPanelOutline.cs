/*
 * Builds the list of line segments that outline one door or window panel, choosing which segments
 * to build from the integer shape code pmahinhdang. Every segment is built from a T-suffixed point
 * (pT1..pT12), and from the plain point with the same number when one is used. Each is either a
 * direct LineSegment or a SegmentFactory cut against a level, another segment, a line through two
 * points, or a circle about ptam or ptam2. Four frame segments from pT1..pT4 are built first for
 * every code and reused by the branches, and the matching branch replaces the whole result list.
 * Codes are grouped in bands 1, 2–3 with 50–53, 4–49, 61–79 and 81–99, and a code that no branch
 * matches returns an empty list.
 */
using System.Collections.Generic;
using BravaTia.DuongHinhhoc;
using System.Drawing;
using System.Windows.Forms;
namespace BravaTia.Sulythietke
{
    public partial class DoorOutlineBuilder2
    {
        /// <summary>
        /// The points pair up by number, so pT5 goes with p5 and pT12 with p12. ptam is used with R
        /// for the circle cuts taken at a point's own Y, and with RT for the cuts taken at a plain
        /// point's X and for the range guards. ptam2 with R2 and R2T is only read in the 81–99
        /// band. The method is static and only reads its arguments. Every call returns a list
        /// created during that call.
        /// </summary>
        public static List<LineSegment> BuildPanelOutline(PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, PointF p6, PointF p7, PointF p8, PointF p9, PointF p10, PointF p11, PointF p12, PointF pT1, PointF pT2, PointF pT3, PointF pT4, PointF pT5, PointF pT6, PointF pT7, PointF pT8, PointF pT9, PointF pT10, PointF pT11, PointF pT12, PointF ptam, float R, float RT, PointF ptam2, float R2, float R2T, int pmahinhdang)
        {
            // This list stays empty and is returned unchanged when pmahinhdang matches no branch.
            // Examples are 0, 36, 54, 62, 80 and 100, because 80 falls outside both the 61–79 and
            // 81–99 tests.
            List<LineSegment> lstdahinhhoc = new List<LineSegment>();
            // Each frame call receives the T point, the X of its plain partner and the T point's
            // own Y, so here that is pT1, p1.X and pT1.Y. All four frame segments are computed for
            // every code, including codes that never list them such as 19, 25, 28 and 61. A change
            // to any of these four lines therefore reaches every branch that reuses it.
            LineSegment ddau = SegmentFactory.SegmentToPointYX(pT1, p1.X, pT1.Y);
            // dcuoi pairs pT2 with p2.X. Codes that keep the left side and replace the right (for
            // example 2 and 17) leave this one out.
            LineSegment dcuoi = SegmentFactory.SegmentToPointYX(pT2, p2.X, pT2.Y);
            // dtren pairs pT3 with p3.X. It is the most widely reused frame segment, appearing in
            // the straight, sliding and arc bands alike.
            LineSegment dtren = SegmentFactory.SegmentToPointYX(pT3, p3.X, pT3.Y);
            // dduoi pairs pT4 with p4.X. Codes 9, 27, 68, 74, 84 and 87 keep it while dropping
            // dtren.
            LineSegment dduoi = SegmentFactory.SegmentToPointYX(pT4, p4.X, pT4.Y);
            //Hình dạng 1 cửa sổ 1 cánh
            if (pmahinhdang == 1)
            {
                // Code 1 is the plain case: all four frame segments and nothing else.
                lstdahinhhoc = new List<LineSegment>() { ddau, dcuoi, dtren, dduoi };
            }
            // Codes 2–3 and 50–53 share this block. The & between the bool comparisons gives the
            // same result as && here. Inside the block each code has its own if, and because the
            // values are distinct only one branch assigns the list.
            if ((pmahinhdang >= 2 & pmahinhdang <= 3) || ((pmahinhdang >= 50 & pmahinhdang <= 53))) //Hinh dạng 2 phần cửa sổ của cửa sổ 2 cánh
            {
                // Code 2 keeps ddau, dtren and dduoi but replaces dcuoi with three segments built
                // from the pT7, pT8 and pT9 points.
                if (pmahinhdang == 2)
                {
                    // This is a direct segment from pT9 to p9 with no factory clipping. Its two
                    // neighbours, by contrast, go through SegmentToPointYX like the frame.
                    LineSegment dphai = new LineSegment(pT9, p9); //Mối nối đứng tìm từ a trên màn hình
                    LineSegment dphaidau = SegmentFactory.SegmentToPointYX(pT7, p7.X, pT7.Y);
                    LineSegment dphaicuoi = SegmentFactory.SegmentToPointYX(pT8, p8.X, pT8.Y);

                    // The list puts the three right-side pieces between ddau and the top and
                    // bottom segments.
                    lstdahinhhoc = new List<LineSegment>() { ddau, dphaidau, dphai, dphaicuoi, dtren, dduoi };
                }


                // Code 3 mirrors code 2. It drops ddau and builds its replacement pieces from pT5,
                // pT6 and pT7, so pT7 serves as the direct joint here rather than as one of the
                // ends.
                if (pmahinhdang == 3)
                {
                    LineSegment dtrai = new LineSegment(pT7, p7); //Mối nối đứng tìm từ a trên màn hình
                    LineSegment dtraicuoi = SegmentFactory.SegmentToPointYX(pT5, p5.X, pT5.Y);
                    LineSegment dtraidau = SegmentFactory.SegmentToPointYX(pT6, p6.X, pT6.Y);

                    lstdahinhhoc = new List<LineSegment>() { dcuoi, dtren, dduoi, dtraicuoi, dtrai, dtraidau };
                }
                // Codes 50–53 each keep two frame segments and add two SegmentToPointYX cuts from
                // the inner points. Code 50 keeps ddau and dduoi and adds cuts at pT7 and pT9.
                if (pmahinhdang == 50)
                {
                    LineSegment dphaidau = SegmentFactory.SegmentToPointYX(pT7, p7.X, pT7.Y);
                    LineSegment dphaicuoi = SegmentFactory.SegmentToPointYX(pT9, p9.X, pT9.Y);
                    lstdahinhhoc = new List<LineSegment>() { ddau, dphaidau, dphaicuoi, dduoi };
                }
                // Code 51 keeps dcuoi and dtren and adds cuts at pT7 and pT6.
                if (pmahinhdang == 51)
                {
                    LineSegment dtraidau = SegmentFactory.SegmentToPointYX(pT7, p7.X, pT7.Y);
                    LineSegment dtraicuoi = SegmentFactory.SegmentToPointYX(pT6, p6.X, pT6.Y);
                    lstdahinhhoc = new List<LineSegment>() { dcuoi, dtren, dtraidau, dtraicuoi };
                }
                // Code 52 keeps dtren and dduoi and adds cuts at pT9 and pT8. Code 53 keeps the
                // same two frame segments but uses pT5 and pT7 instead.
                if (pmahinhdang == 52)
                {
                    LineSegment dphaicuoi = SegmentFactory.SegmentToPointYX(pT9, p9.X, pT9.Y);
                    LineSegment dphaidau = SegmentFactory.SegmentToPointYX(pT8, p8.X, pT8.Y);
                    lstdahinhhoc = new List<LineSegment>() { dtren, dduoi, dphaicuoi, dphaidau };
                }
                if (pmahinhdang == 53)
                {
                    LineSegment dtraidau = SegmentFactory.SegmentToPointYX(pT5, p5.X, pT5.Y);
                    LineSegment dtraicuoi = SegmentFactory.SegmentToPointYX(pT7, p7.X, pT7.Y);
                    lstdahinhhoc = new List<LineSegment>() { dtren, dduoi, dtraidau, dtraicuoi };
                }
            }
            // The test admits 4 ≤ code < 50, but branches exist only for 4–35. Codes 36–49 enter
            // the block, assign nothing, and return the empty list.
            if (pmahinhdang >= 4 & pmahinhdang < 50) //Hinh dạng 2 phần cửa sổ (4 19 là các dạng cửa lùa)
            {
                if (pmahinhdang == 4) //Lùa trái 27 dạng độ
                {
                    // SegmentToLineSegmentAtX receives a start point, an X taken from the plain
                    // partner, and the reference segment pT5–pT6. Both pieces of the pair pass
                    // that same pT5–pT6 reference, so they are cut against one shared segment.
                    // Code 5 repeats this on the pT7–pT8 pair.
                    LineSegment dtraimo = SegmentFactory.SegmentToLineSegmentAtX(pT5, p5.X, pT5, pT6);
                    LineSegment dtraido = SegmentFactory.SegmentToLineSegmentAtX(pT6, p6.X, pT5, pT6);
                    lstdahinhhoc = new List<LineSegment>() { dtraimo, dtraido, dtren, dduoi };
                }
                if (pmahinhdang == 5) //Lùa phải 27 dạng độ
                {
                    LineSegment dphaimo = SegmentFactory.SegmentToLineSegmentAtX(pT7, p7.X, pT7, pT8);
                    LineSegment dphaido = SegmentFactory.SegmentToLineSegmentAtX(pT8, p8.X, pT7, pT8);
                    lstdahinhhoc = new List<LineSegment>() { dphaimo, dphaido, dtren, dduoi };
                }
                if (pmahinhdang == 6) //Lùa trái 20 dang do
                {
                    // Code 6 clips only pT5 against pT5–pT6 and joins pT6 straight to p6. It also
                    // adds three frame segments, leaving out ddau.
                    LineSegment dtraimo = SegmentFactory.SegmentToLineSegmentAtX(pT5, p5.X, pT5, pT6);
                    LineSegment dtraido = new LineSegment(pT6, p6);
                    lstdahinhhoc = new List<LineSegment>() { dcuoi, dtren, dduoi, dtraimo, dtraido };
                }
                if (pmahinhdang == 7) //Lùa phải 20 dạng độ
                {

                    // Code 7 mirrors code 6 on the right pair. pT7 is joined straight to p7 and
                    // pT8 is clipped, and dcuoi is the frame segment left out.
                    LineSegment dphaimo = new LineSegment(pT7, p7);
                    LineSegment dphaido = SegmentFactory.SegmentToLineSegmentAtX(pT8, p8.X, pT7, pT8);
                    lstdahinhhoc = new List<LineSegment>() { dtren, dduoi, ddau, dphaimo, dphaido };
                }
                if (pmahinhdang == 8) //Mở trái20 dạng thẳng
                {
                    // SegmentToLineAtY receives the start point, the line through the plain points
                    // p5 and p6, and the start point's own Y. The reference here is the line
                    // through the plain points, not the pT5–pT6 segment that code 4 uses.
                    LineSegment dtraimo = SegmentFactory.SegmentToLineAtY(pT5, p5, p6, pT5.Y);
                    LineSegment dtraido = SegmentFactory.SegmentToLineSegmentAtX(pT6, p6.X, pT5, pT6);
                    lstdahinhhoc = new List<LineSegment>() { dtren, dtraimo, dtraido };
                }
                if (pmahinhdang == 9) //mở phải 20 dạng thẳng
                {

                    // Code 9 mirrors code 8. pT7 gets the segment cut and pT8 gets the line cut
                    // through p7–p8, and only dduoi is kept from the frame.
                    LineSegment dphaimo = SegmentFactory.SegmentToLineSegmentAtX(pT7, p7.X, pT7, pT8);
                    LineSegment dphaido = SegmentFactory.SegmentToLineAtY(pT8, p7, p8, pT8.Y);
                    lstdahinhhoc = new List<LineSegment>() { dduoi, dphaimo, dphaido };
                }
                if (pmahinhdang == 10) //Lùa trái 19 92 3 do
                {
                    // Codes 10–15 move to the outer pairs pT9/pT10 and pT11/pT12, using the same
                    // cut styles as codes 4–9. Code 10 keeps only the two side frame segments.
                    LineSegment dtraimo = SegmentFactory.SegmentToLineSegmentAtX(pT11, p11.X, pT11, pT12);
                    LineSegment dtraido = SegmentFactory.SegmentToLineSegmentAtX(pT12, p12.X, pT11, pT12);
                    lstdahinhhoc = new List<LineSegment>() { ddau, dcuoi, dtraimo, dtraido };
                }
                if (pmahinhdang == 11) //Lùa Phải 19 92 3 do
                {
                    LineSegment dphaimo = SegmentFactory.SegmentToLineSegmentAtX(pT9, p9.X, pT9, pT10);
                    LineSegment dphaido = SegmentFactory.SegmentToLineSegmentAtX(pT10, p10.X, pT9, pT10);
                    lstdahinhhoc = new List<LineSegment>() { ddau, dcuoi, dphaimo, dphaido };
                }
                if (pmahinhdang == 12) //Lùa trái 19 do
                {
                    // Code 12 joins pT11 straight to p11 and clips pT12 against pT11–pT12. Code 13
                    // mirrors this on pT9/pT10.
                    LineSegment dtraimo = new LineSegment(pT11, p11);
                    LineSegment dtraido = SegmentFactory.SegmentToLineSegmentAtX(pT12, p12.X, pT11, pT12);
                    lstdahinhhoc = new List<LineSegment>() { ddau, dcuoi, dtren, dtraimo, dtraido };
                }
                if (pmahinhdang == 13) //Lùa Phải 19 do
                {

                    LineSegment dphaimo = SegmentFactory.SegmentToLineSegmentAtX(pT9, p9.X, pT9, pT10);
                    LineSegment dphaido = new LineSegment(pT10, p10);
                    lstdahinhhoc = new List<LineSegment>() { ddau, dcuoi, dphaimo, dphaido, dduoi };
                }
                if (pmahinhdang == 14) //Mở trái 19 thẳng
                {
                    // Code 14 mixes cut styles. The first point is clipped against the T segment
                    // and the second against the line through p11 and p12.
                    LineSegment dtraimo = SegmentFactory.SegmentToLineSegmentAtX(pT11, p11.X, pT11, pT12);
                    LineSegment dtraido = SegmentFactory.SegmentToLineAtY(pT12, p11, p12, pT12.Y);
                    lstdahinhhoc = new List<LineSegment>() { dcuoi, dtraimo, dtraido };
                }
                if (pmahinhdang == 15) //mở phải 19 thẳng
                {
                    LineSegment dphaimo = SegmentFactory.SegmentToLineAtY(pT9, p9, p10, pT9.Y);

                    LineSegment dphaido = SegmentFactory.SegmentToLineSegmentAtX(pT10, p10.X, pT9, pT10);
                    lstdahinhhoc = new List<LineSegment>() { ddau, dphaimo, dphaido };
                }
                if (pmahinhdang == 16) //Mở trái do
                {
                    // Codes 16 and 17 cut both points of a pair against the same line through the
                    // plain points, each at its own Y.
                    LineSegment dtraimo = SegmentFactory.SegmentToLineAtY(pT5, p5, p6, pT5.Y);
                    LineSegment dtraido = SegmentFactory.SegmentToLineAtY(pT6, p5, p6, pT6.Y);

                    lstdahinhhoc = new List<LineSegment>() { dcuoi, dtren, dtraimo, dtraido };
                }
                if (pmahinhdang == 17) //Mở phải do
                {
                    LineSegment dphaimo = SegmentFactory.SegmentToLineAtY(pT7, p7, p8, pT7.Y);
                    LineSegment dphaido = SegmentFactory.SegmentToLineAtY(pT8, p7, p8, pT8.Y);
                    lstdahinhhoc = new List<LineSegment>() { ddau, dphaimo, dphaido, dduoi };
                }
                if (pmahinhdang == 18) //Mở trái 20 do
                {
                    // Code 18 treats both inner pairs the same way. In each pair one point is
                    // joined directly and the other is clipped against its T segment. On the right
                    // pair the clipped point is pT8, even though it is stored in dphaimo.
                    LineSegment dtraimo = SegmentFactory.SegmentToLineSegmentAtX(pT5, p5.X, pT5, pT6);
                    LineSegment dtraido = new LineSegment(pT6, p6);
                    LineSegment dphaido = new LineSegment(pT7, p7);
                    LineSegment dphaimo = SegmentFactory.SegmentToLineSegmentAtX(pT8, p8.X, pT7, pT8);
                    lstdahinhhoc = new List<LineSegment>() { dtren, dduoi, dtraimo, dtraido, dphaido, dphaimo };
                }
                if (pmahinhdang == 19) //Mở phải 20 do
                {

                    // Code 19 has no frame segments at all. Both inner pairs are line cuts, each
                    // at the point's own Y.
                    LineSegment dtraimo = SegmentFactory.SegmentToLineAtY(pT5, p5, p6, pT5.Y);
                    LineSegment dtraido = SegmentFactory.SegmentToLineAtY(pT6, p5, p6, pT6.Y);
                    LineSegment dphaimo = SegmentFactory.SegmentToLineAtY(pT7, p7, p8, pT7.Y);
                    LineSegment dphaido = SegmentFactory.SegmentToLineAtY(pT8, p7, p8, pT8.Y);
                    lstdahinhhoc = new List<LineSegment>() { dtraimo, dtraido, dphaimo, dphaido };
                }
                if (pmahinhdang == 20) //quay trái 19 42 6do 
                {
                    // Codes 20–21 and 30–33 swap the axes. SegmentToPointXY receives the plain
                    // point's Y and the T point's own X, where the frame calls take X and Y the
                    // other way round. Their clipped pair segments use SegmentToLineSegmentAtY
                    // with a plain Y. These codes supply their own dtrenmo and dduoimo instead of
                    // the shared frame.
                    LineSegment dtrenmo = SegmentFactory.SegmentToPointXY(pT2, p2.Y, pT2.X);
                    LineSegment dduoimo = SegmentFactory.SegmentToPointXY(pT3, p3.Y, pT3.X);
                    LineSegment dtraimo = SegmentFactory.SegmentToLineSegmentAtY(pT11, p11.Y, pT11, pT12);
                    LineSegment dtraido = new LineSegment(pT12, p12);
                    LineSegment dphaido = new LineSegment(pT5, p5);
                    LineSegment dphaimo = SegmentFactory.SegmentToLineSegmentAtY(pT6, p6.Y, pT5, pT6);
                    lstdahinhhoc = new List<LineSegment>() { dtrenmo, dduoimo, dtraimo, dtraido, dphaido, dphaimo };
                }
                if (pmahinhdang == 21) //Quay phải 19 82 6do
                {
                    // Code 21 uses pT1 and pT4 for its axis-swapped ends where code 20 uses pT2
                    // and pT3. It also builds its pairs from pT7–pT10 instead of pT5, pT6, pT11
                    // and pT12.
                    LineSegment dtrenmo = SegmentFactory.SegmentToPointXY(pT1, p1.Y, pT1.X);
                    LineSegment dduoimo = SegmentFactory.SegmentToPointXY(pT4, p4.Y, pT4.X);
                    LineSegment dtraimo = SegmentFactory.SegmentToLineSegmentAtY(pT7, p7.Y, pT7, pT8);
                    LineSegment dtraido = new LineSegment(pT8, p8);
                    LineSegment dphaido = new LineSegment(pT9, p9);
                    LineSegment dphaimo = SegmentFactory.SegmentToLineSegmentAtY(pT10, p10.Y, pT9, pT10);
                    lstdahinhhoc = new List<LineSegment>() { dtrenmo, dtraimo, dtraido, dphaido, dphaimo, dduoimo };
                }
                if (pmahinhdang == 22) //Quay trái thu gọn 22
                {


                    // Codes 22 and 23 are the short forms of 16 and 17 on the outer pairs
                    // pT11/pT12 and pT9/pT10, each keeping two frame segments.
                    LineSegment dtraimo = SegmentFactory.SegmentToLineAtY(pT11, p11, p12, pT11.Y);
                    LineSegment dtraido = SegmentFactory.SegmentToLineAtY(pT12, p11, p12, pT12.Y);

                    lstdahinhhoc = new List<LineSegment>() { dcuoi, dtren, dtraimo, dtraido };
                }
                if (pmahinhdang == 23) //Quay phải thu gọn 22
                {
                    LineSegment dphaimo = SegmentFactory.SegmentToLineAtY(pT9, p9, p10, pT9.Y);
                    LineSegment dphaido = SegmentFactory.SegmentToLineAtY(pT10, p9, p10, pT10.Y);
                    lstdahinhhoc = new List<LineSegment>() { ddau, dphaimo, dphaido, dduoi };
                }
                if (pmahinhdang == 24) //Lùa trái 22
                {
                    // Code 24 applies the code 18 pattern to the outer pairs: pT9 and pT12 are
                    // clipped, and pT10 and pT11 are joined directly.
                    LineSegment dtraimo = SegmentFactory.SegmentToLineSegmentAtX(pT9, p9.X, pT9, pT10);
                    LineSegment dtraido = new LineSegment(pT10, p10);
                    LineSegment dphaido = new LineSegment(pT11, p11);
                    LineSegment dphaimo = SegmentFactory.SegmentToLineSegmentAtX(pT12, p12.X, pT11, pT12);
                    lstdahinhhoc = new List<LineSegment>() { ddau, dcuoi, dtraimo, dtraido, dphaido, dphaimo };
                }
                if (pmahinhdang == 25) //Lùa phải 22
                {

                    // Code 25 applies the code 19 pattern to the outer pairs: four line cuts and
                    // no frame segments.
                    LineSegment dtraimo = SegmentFactory.SegmentToLineAtY(pT9, p9, p10, pT9.Y);
                    LineSegment dtraido = SegmentFactory.SegmentToLineAtY(pT10, p9, p10, pT10.Y);
                    LineSegment dphaimo = SegmentFactory.SegmentToLineAtY(pT11, p11, p12, pT11.Y);
                    LineSegment dphaido = SegmentFactory.SegmentToLineAtY(pT12, p11, p12, pT12.Y);
                    lstdahinhhoc = new List<LineSegment>() { dtraimo, dtraido, dphaimo, dphaido };
                }
                if (pmahinhdang == 26) //Lùa trái 29
                {
                    // Codes 26 and 27 mix the two styles. One inner pair uses line cuts on both
                    // points, and the other uses one clipped point and one direct segment.
                    LineSegment dtraimo = SegmentFactory.SegmentToLineAtY(pT5, p5, p6, pT5.Y);
                    LineSegment dtraido = SegmentFactory.SegmentToLineAtY(pT6, p5, p6, pT6.Y);
                    LineSegment dphaimo = new LineSegment(pT7, p7);
                    LineSegment dphaido = SegmentFactory.SegmentToLineSegmentAtX(pT8, p8.X, pT7, pT8);
                    lstdahinhhoc = new List<LineSegment>() { dtren, dtraimo, dtraido, dphaimo, dphaido };
                }
                if (pmahinhdang == 27) //Lùa phải 29
                {
                    LineSegment dtraimo = SegmentFactory.SegmentToLineSegmentAtX(pT5, p5.X, pT5, pT6);
                    LineSegment dtraido = new LineSegment(pT6, p6);
                    LineSegment dphaimo = SegmentFactory.SegmentToLineAtY(pT7, p7, p8, pT7.Y);

                    LineSegment dphaido = SegmentFactory.SegmentToLineAtY(pT8, p7, p8, pT8.Y);
                    lstdahinhhoc = new List<LineSegment>() { dduoi, dtraimo, dtraido, dphaimo, dphaido };
                }
                if (pmahinhdang == 28) //Lùa trái 19 29
                {
                    // SegmentToLineAtX is the vertical counterpart of SegmentToLineAtY. It
                    // receives the line through two plain points and the T point's own X. Codes 28
                    // and 29 use only such cuts, on two pairs each, with no frame segments.
                    LineSegment dmotrai = SegmentFactory.SegmentToLineAtX(pT5, p5, p6, pT5.X);
                    LineSegment dhaitrai = SegmentFactory.SegmentToLineAtX(pT6, p5, p6, pT6.X);
                    LineSegment dmotphai = SegmentFactory.SegmentToLineAtX(pT11, p11, p12, pT11.X);
                    LineSegment dhaiphai = SegmentFactory.SegmentToLineAtX(pT12, p11, p12, pT12.X);
                    lstdahinhhoc = new List<LineSegment>() { dmotrai, dhaitrai, dmotphai, dhaiphai };
                }
                if (pmahinhdang == 29) //Lùa phải 19 29
                {

                    LineSegment dmotrai = SegmentFactory.SegmentToLineAtX(pT7, p7, p8, pT7.X);
                    LineSegment dhaitrai = SegmentFactory.SegmentToLineAtX(pT8, p7, p8, pT8.X);
                    LineSegment dmotphai = SegmentFactory.SegmentToLineAtX(pT9, p9, p10, pT9.X);
                    LineSegment dhaiphai = SegmentFactory.SegmentToLineAtX(pT10, p9, p10, pT10.X);
                    lstdahinhhoc = new List<LineSegment>() { dmotrai, dhaitrai, dmotphai, dhaiphai };
                }
                if (pmahinhdang == 30) //quay trái 19 42 6 đơ
                {

                    // Codes 30–33 combine three parts: one axis-swapped frame end, one pair cut at
                    // Y, and one pair cut at X. Code 30 uses pT2, the pT5/pT6 pair at Y, and the
                    // pT11/pT12 pair at X.
                    LineSegment dtrenmo = SegmentFactory.SegmentToPointXY(pT2, p2.Y, pT2.X);
                    LineSegment dphaido = new LineSegment(pT5, p5);
                    LineSegment dphaimo = SegmentFactory.SegmentToLineSegmentAtY(pT6, p6.Y, pT5, pT6);
                    LineSegment dmottren = SegmentFactory.SegmentToLineAtX(pT11, p11, p12, pT11.X);
                    LineSegment dhaitren = SegmentFactory.SegmentToLineAtX(pT12, p11, p12, pT12.X);

                    lstdahinhhoc = new List<LineSegment>() { dtrenmo, dmottren, dhaitren, dphaido, dphaimo };
                }
                if (pmahinhdang == 31) //Quay phải 19 82 do
                {

                    // Code 31 uses pT1, clips pT7 at p7.Y against pT7–pT8, joins pT8 directly, and
                    // cuts pT9/pT10 at their own X.
                    LineSegment dtrenmo = SegmentFactory.SegmentToPointXY(pT1, p1.Y, pT1.X);
                    LineSegment dphaimo = SegmentFactory.SegmentToLineSegmentAtY(pT7, p7.Y, pT7, pT8);
                    LineSegment dphaido = new LineSegment(pT8, p8);
                    LineSegment dmottren = SegmentFactory.SegmentToLineAtX(pT9, p9, p10, pT9.X);
                    LineSegment dhaitren = SegmentFactory.SegmentToLineAtX(pT10, p9, p10, pT10.X);
                    lstdahinhhoc = new List<LineSegment>() { dtrenmo, dphaimo, dphaido, dmottren, dhaitren };
                }
                if (pmahinhdang == 32) //quay trái 19 42 6 do
                {

                    // Codes 32 and 33 use the bottom-side ends pT3 and pT4 in place of the pT2 and
                    // pT1 used by codes 30 and 31.
                    LineSegment dduoimo = SegmentFactory.SegmentToPointXY(pT3, p3.Y, pT3.X);
                    LineSegment dtraimo = SegmentFactory.SegmentToLineSegmentAtY(pT11, p11.Y, pT11, pT12);
                    LineSegment dtraido = new LineSegment(pT12, p12);
                    LineSegment dmottren = SegmentFactory.SegmentToLineAtX(pT5, p5, p6, pT5.X);
                    LineSegment dhaitren = SegmentFactory.SegmentToLineAtX(pT6, p5, p6, pT6.X);

                    lstdahinhhoc = new List<LineSegment>() { dduoimo, dtraimo, dtraido, dmottren, dhaitren };
                }
                if (pmahinhdang == 33) //Quay phải 19 82 6 do
                {

                    LineSegment dduoimo = SegmentFactory.SegmentToPointXY(pT4, p4.Y, pT4.X);
                    LineSegment dmottren = SegmentFactory.SegmentToLineAtX(pT7, p7, p8, pT7.X);
                    LineSegment dhaitren = SegmentFactory.SegmentToLineAtX(pT8, p7, p8, pT8.X);
                    LineSegment dphaido = new LineSegment(pT9, p9);
                    LineSegment dphaimo = SegmentFactory.SegmentToLineSegmentAtY(pT10, p10.Y, pT9, pT10);
                    lstdahinhhoc = new List<LineSegment>() { dduoimo, dmottren, dhaitren, dphaido, dphaimo };
                }
                if (pmahinhdang == 34) //Mở trái thu gọn
                {
                    // Code 34 cuts pT9/pT10 against the line through p9–p10. It clips pT12 against
                    // pT11–pT12 and joins pT11 directly. Code 35 swaps which outer pair gets which
                    // treatment.
                    LineSegment dtraimo = SegmentFactory.SegmentToLineAtY(pT9, p9, p10, pT9.Y);
                    LineSegment dtraido = SegmentFactory.SegmentToLineAtY(pT10, p9, p10, pT10.Y);
                    LineSegment dphaido = new LineSegment(pT11, p11);
                    LineSegment dphaimo = SegmentFactory.SegmentToLineSegmentAtX(pT12, p12.X, pT11, pT12);
                    lstdahinhhoc = new List<LineSegment>() { ddau, dtraimo, dtraido, dphaido, dphaimo };

                }
                if (pmahinhdang == 35) //Mở phải thu gọn
                {

                    LineSegment dtraimo = SegmentFactory.SegmentToLineSegmentAtX(pT9, p9.X, pT9, pT10);
                    LineSegment dtraido = new LineSegment(pT10, p10);
                    LineSegment dphaimo = SegmentFactory.SegmentToLineAtY(pT11, p11, p12, pT11.Y);
                    LineSegment dphaido = SegmentFactory.SegmentToLineAtY(pT12, p11, p12, pT12.Y);
                    lstdahinhhoc = new List<LineSegment>() { dcuoi, dtraimo, dtraido, dphaimo, dphaido };
                }
            }
            // This band tests 61 ≤ code < 80, with branches for 61 and 63–74. Codes 62 and 75–79
            // return the empty list. SegmentToCircleAtY receives a T point, the circle ptam/R,
            // that point's own Y and an Anchor side. SegmentToCircleAtXRadius instead receives a
            // plain point's X, the radius RT and an Anchor.
            if (61 <= pmahinhdang && pmahinhdang < 80)
            {

                if (pmahinhdang == 61) //Mở trái 20 dạng thẳng
                {
                    // Code 61 returns only two arc cuts on the same circle, pT5 with eBentrai and
                    // pT8 with eBenphai. No frame segments are included.
                    LineSegment dtraimotrai = SegmentFactory.SegmentToCircleAtY(pT5, ptam, R, pT5.Y, Anchor.eBentrai);

                    LineSegment dtraimophai = SegmentFactory.SegmentToCircleAtY(pT8, ptam, R, pT8.Y, Anchor.eBenphai);

                    lstdahinhhoc = new List<LineSegment>() { dtraimotrai, dtraimophai };


                }
                if (pmahinhdang == 63) //Mở phải cung thẳng trái thẳng giữa kẹt
                {

                    // A vertical line at X meets a circle of radius RT about ptam only when X lies
                    // within ptam.X ± RT. The guard below therefore requires both outer X values
                    // to fall strictly inside that span. For example, ptam.X=500 and RT=300 give
                    // 200..800. With p5.X=250 and p8.X=750 the arc branch is taken. With p5.X=150,
                    // or exactly 200, the else branch is taken because the comparisons are strict.
                    float pmin_RT = ptam.X - RT;
                    float pmax_RT = ptam.X + RT;
                    if (pmin_RT < p5.X && p8.X < pmax_RT)
                    {
                        LineSegment dtraimo = SegmentFactory.SegmentToCircleAtXRadius(pT5, p5.X, ptam, RT, Anchor.eBentren);
                        LineSegment dphaimo = SegmentFactory.SegmentToCircleAtXRadius(pT8, p8.X, ptam, RT, Anchor.eBentren);
                        lstdahinhhoc = new List<LineSegment>() { dtren, dduoi, dtraimo, dphaimo };
                    }
                    else
                    {
                        // Outside the span the same two points are joined straight to p5 and p8,
                        // so the list keeps the same four entries in the same order.
                        LineSegment dtraimo = new LineSegment(pT5, p5);
                        LineSegment dphaimo = new LineSegment(pT8, p8);
                        lstdahinhhoc = new List<LineSegment>() { dtren, dduoi, dtraimo, dphaimo };
                    }
                }
                if (pmahinhdang == 64) //Mở 20 dạng thẳcng 
                {
                    // Code 64 builds exactly the same four segments as code 91.
                    LineSegment dtraimo = new LineSegment(pT5, p5);
                    LineSegment dphaimo = new LineSegment(pT8, p8);
                    lstdahinhhoc = new List<LineSegment>() { dtren, dduoi, dtraimo, dphaimo };

                }
                if (pmahinhdang == 65) //Mở 11 dang cong  0 đúng
                {
                    // Code 65 makes four Y cuts on the one circle. The left pair pT5/pT6 uses
                    // eBentrai, the right pair pT7/pT8 uses eBenphai, and there are no frame
                    // segments.
                    LineSegment dtraimoden = SegmentFactory.SegmentToCircleAtY(pT5, ptam, R, pT5.Y, Anchor.eBentrai);
                    LineSegment dtraimodo = SegmentFactory.SegmentToCircleAtY(pT6, ptam, R, pT6.Y, Anchor.eBentrai);
                    LineSegment dphaimoden = SegmentFactory.SegmentToCircleAtY(pT7, ptam, R, pT7.Y, Anchor.eBenphai);
                    LineSegment dphaimodo = SegmentFactory.SegmentToCircleAtY(pT8, ptam, R, pT8.Y, Anchor.eBenphai);
                    lstdahinhhoc = new List<LineSegment>() { dtraimoden, dtraimodo, dphaimoden, dphaimodo };
                }


                if (pmahinhdang == 66) //Mở 12 dang cong trái thẳng bên phải cong
                {

                    float pmin_RT = ptam.X - RT;
                    float pmax_RT = ptam.X + RT;
                    // Code 66 uses the same two-sided guard as code 63, but only the outer points
                    // pT5 and pT8 switch between the arc cut and a straight segment. The inner
                    // points pT6 and pT7 always use Y cuts with R in both branches.
                    if (pmin_RT < p5.X && p8.X < pmax_RT)
                    {
                        LineSegment dtraimden = SegmentFactory.SegmentToCircleAtXRadius(pT5, p5.X, ptam, RT, Anchor.eBentren);
                        LineSegment dtraimodo = SegmentFactory.SegmentToCircleAtY(pT6, ptam, R, pT6.Y, Anchor.eBentrai);
                        LineSegment dphaimoden = SegmentFactory.SegmentToCircleAtY(pT7, ptam, R, pT7.Y, Anchor.eBenphai);
                        LineSegment dphaimodo = SegmentFactory.SegmentToCircleAtXRadius(pT8, p8.X, ptam, RT, Anchor.eBentren);
                        lstdahinhhoc = new List<LineSegment>() { dtren, dduoi, dtraimden, dtraimodo, dphaimoden, dphaimodo };
                    }
                    else
                    {
                        LineSegment dtraimoden = new LineSegment(pT5, p5);
                        LineSegment dtraimodo = SegmentFactory.SegmentToCircleAtY(pT6, ptam, R, pT6.Y, Anchor.eBentrai);
                        LineSegment dphaimoden = SegmentFactory.SegmentToCircleAtY(pT7, ptam, R, pT7.Y, Anchor.eBenphai);
                        LineSegment dphaimodo = new LineSegment(pT8, p8);
                        lstdahinhhoc = new List<LineSegment>() { dtren, dduoi, dtraimoden, dtraimodo, dphaimoden, dphaimodo };
                    }

                }
                if (pmahinhdang == 67) // 13 mo trai cung phai thang
                {

                    LineSegment dtraimoden = SegmentFactory.SegmentToCircleAtY(pT5, ptam, R, pT5.Y, Anchor.eBentrai);
                    // Unlike codes 63, 66, 69 and 70, this X-radius cut at p6.X has no range guard
                    // in front of it. Code 68 likewise cuts pT7 at p7.X unguarded.
                    LineSegment dtraimodo = SegmentFactory.SegmentToCircleAtXRadius(pT6, p6.X, ptam, RT, Anchor.eBentren);

                    lstdahinhhoc = new List<LineSegment>() { dtren, dtraimoden, dtraimodo };

                }
                if (pmahinhdang == 68) //Mở 13 dạng cong phải thẳng trái
                {
                    LineSegment dtraimoden = SegmentFactory.SegmentToCircleAtXRadius(pT7, p7.X, ptam, RT, Anchor.eBentren);
                    LineSegment dtraimodo = SegmentFactory.SegmentToCircleAtY(pT8, ptam, R, pT8.Y, Anchor.eBenphai);
                    lstdahinhhoc = new List<LineSegment>() { dduoi, dtraimoden, dtraimodo };
                }
                if (pmahinhdang == 69) // 14 mo trai cong phai thang
                {
                    float pmin_RT = ptam.X - RT;
                    // Code 69 checks only the lower bound because only p5 is cut at an X. With
                    // ptam.X=500 and RT=300, p5.X=250 gives the arc, while 200 or less gives the
                    // straight segment pT5–p5.
                    if (pmin_RT < p5.X)
                    {
                        LineSegment dtraimoden = SegmentFactory.SegmentToCircleAtXRadius(pT5, p5.X, ptam, RT, Anchor.eBentren);
                        LineSegment dtraimodo = SegmentFactory.SegmentToCircleAtY(pT6, ptam, R, pT6.Y, Anchor.eBentrai);

                        lstdahinhhoc = new List<LineSegment>() { dcuoi, dtren, dduoi, dtraimoden, dtraimodo };
                    }
                    else
                    {
                        LineSegment dtraimoden = new LineSegment(pT5, p5);
                        LineSegment dtraimodo = SegmentFactory.SegmentToCircleAtY(pT6, ptam, R, pT6.Y, Anchor.eBentrai);
                        lstdahinhhoc = new List<LineSegment>() { dcuoi, dtren, dduoi, dtraimoden, dtraimodo };
                    }



                }
                if (pmahinhdang == 70) // 14 mo trai cong phai thang
                {
                    float pmax_RT = ptam.X + RT;
                    // Code 70 checks only the upper bound, for p8. With the same circle, p8.X=750
                    // gives the arc and 800 or more gives the straight segment pT8–p8. Its list
                    // order is the same in both branches.
                    if (p8.X < pmax_RT)
                    {
                        LineSegment dtraimoden = SegmentFactory.SegmentToCircleAtY(pT7, ptam, R, pT7.Y, Anchor.eBenphai);
                        LineSegment dtraimodo = SegmentFactory.SegmentToCircleAtXRadius(pT8, p8.X, ptam, RT, Anchor.eBentren);

                        lstdahinhhoc = new List<LineSegment>() { ddau, dtraimoden, dtraimodo, dtren, dduoi };
                    }
                    else
                    {
                        LineSegment dtraimoden = SegmentFactory.SegmentToCircleAtY(pT7, ptam, R, pT7.Y, Anchor.eBenphai);
                        LineSegment dtraimodo = new LineSegment(pT8, p8);

                        lstdahinhhoc = new List<LineSegment>() { ddau, dtraimoden, dtraimodo, dtren, dduoi };
                    }

                }
                if (pmahinhdang == 71) //Lùa trái hai mảnh cong qua 20thẳng
                {
                    // Codes 71 and 72 each cut one pair against the circle on a single side:
                    // pT5/pT6 with eBentrai, or pT7/pT8 with eBenphai. Each adds two frame
                    // segments.
                    LineSegment dtraimodentrai = SegmentFactory.SegmentToCircleAtY(pT5, ptam, R, pT5.Y, Anchor.eBentrai);
                    LineSegment dtraimododen = SegmentFactory.SegmentToCircleAtY(pT6, ptam, R, pT6.Y, Anchor.eBentrai);

                    lstdahinhhoc = new List<LineSegment>() { dcuoi, dtren, dtraimodentrai, dtraimododen };

                }
                if (pmahinhdang == 72) //Lùa phải hai mảnh cong qua 20 thang
                {
                    LineSegment dphaimoden = SegmentFactory.SegmentToCircleAtY(pT7, ptam, R, pT7.Y, Anchor.eBenphai);
                    LineSegment dphaimododo = SegmentFactory.SegmentToCircleAtY(pT8, ptam, R, pT8.Y, Anchor.eBenphai);

                    lstdahinhhoc = new List<LineSegment>() { ddau, dduoi, dphaimoden, dphaimododo };

                }

                if (pmahinhdang == 73) //Lùa trái mở phải cong 20 mảnh
                {

                    // Code 73 makes three Y cuts with R and one unguarded X-radius cut at p8.X
                    // with RT, and keeps dtren. Code 74 moves the X-radius cut to pT5 and keeps
                    // dduoi instead.
                    LineSegment dtraimodentrai = SegmentFactory.SegmentToCircleAtY(pT5, ptam, R, pT5.Y, Anchor.eBentrai);
                    LineSegment dtraimododen = SegmentFactory.SegmentToCircleAtY(pT6, ptam, R, pT6.Y, Anchor.eBentrai);
                    LineSegment dphaimoden = SegmentFactory.SegmentToCircleAtY(pT7, ptam, R, pT7.Y, Anchor.eBenphai);
                    LineSegment dphaimododo = SegmentFactory.SegmentToCircleAtXRadius(pT8, p8.X, ptam, RT, Anchor.eBentren);
                    lstdahinhhoc = new List<LineSegment>() { dtren, dtraimodentrai, dtraimododen, dphaimoden, dphaimododo };
                }
                if (pmahinhdang == 74) //Lùa trái mở phải cong 20 mảnh
                {

                    // This branch uses Anchor.eBentrai with an X-radius cut, while the other
                    // X-radius cuts in this method use eBentren.
                    LineSegment dtraimodentrai = SegmentFactory.SegmentToCircleAtXRadius(pT5, p5.X, ptam, RT, Anchor.eBentrai);
                    LineSegment dtraimododen = SegmentFactory.SegmentToCircleAtY(pT6, ptam, R, pT6.Y, Anchor.eBentrai);
                    LineSegment dphaimoden = SegmentFactory.SegmentToCircleAtY(pT7, ptam, R, pT7.Y, Anchor.eBenphai);
                    LineSegment dphaimododo = SegmentFactory.SegmentToCircleAtY(pT8, ptam, R, pT8.Y, Anchor.eBenphai);
                    lstdahinhhoc = new List<LineSegment>() { dduoi, dtraimodentrai, dtraimododen, dphaimoden, dphaimododo };
                }
            }
            // This band tests 81 ≤ code < 100, with branches for 81–87 and 91–95. Codes 88–90 and
            // 96–99 return the empty list. Throughout the band, cuts from pT5 or pT6 use ptam with
            // R or RT, and cuts from pT7 or pT8 use ptam2 with R2 or R2T.
            if (81 <= pmahinhdang && pmahinhdang < 100)
            {
                if (pmahinhdang == 81) //20 dang cong
                {
                    LineSegment dtraimo = SegmentFactory.SegmentToCircleAtY(pT5, ptam, R, pT5.Y, Anchor.eBentrai);
                    // Code 81 cuts its two ends against two different circles, pT5 on ptam and pT8
                    // on ptam2, with no frame segments.
                    LineSegment dphaimo = SegmentFactory.SegmentToCircleAtY(pT8, ptam2, R2, pT8.Y, Anchor.eBenphai);

                    lstdahinhhoc = new List<LineSegment>() { dtraimo, dphaimo };


                }
                if (pmahinhdang == 82) //20 dang cong trai
                {
                    LineSegment dtraimo = SegmentFactory.SegmentToCircleAtY(pT5, ptam, R, pT5.Y, Anchor.eBentrai);
                    // Code 82 switches the right end to an X-radius cut at p8.X on ptam2 with R2T,
                    // and adds dtren.
                    LineSegment dphaimo = SegmentFactory.SegmentToCircleAtXRadius(pT8, p8.X, ptam2, R2T, Anchor.eBentren);

                    lstdahinhhoc = new List<LineSegment>() { dtraimo, dphaimo, dtren };

                }
                if (pmahinhdang == 83)
                {
                    // Code 83 cuts only pT5 against ptam and keeps dcuoi and dtren. Code 85 is the
                    // right-side counterpart on ptam2, keeping ddau and dduoi.
                    LineSegment dtraimo = SegmentFactory.SegmentToCircleAtY(pT5, ptam, R, pT5.Y, Anchor.eBentrai);
                    lstdahinhhoc = new List<LineSegment>() { dcuoi, dtren, dtraimo };

                }
                if (pmahinhdang == 84)
                {
                    // Code 84 swaps the styles of code 82: the left end is the X-radius cut on
                    // ptam with RT, and the right end is a Y cut on ptam2 with R2.
                    LineSegment dtraimo = SegmentFactory.SegmentToCircleAtXRadius(pT5, p5.X, ptam, RT, Anchor.eBentren);
                    LineSegment dphaimo = SegmentFactory.SegmentToCircleAtY(pT8, ptam2, R2, pT8.Y, Anchor.eBenphai);

                    lstdahinhhoc = new List<LineSegment>() { dduoi, dtraimo, dphaimo };


                }
                if (pmahinhdang == 85)
                {
                    LineSegment dphaimo = SegmentFactory.SegmentToCircleAtY(pT8, ptam2, R2, pT8.Y, Anchor.eBenphai);

                    lstdahinhhoc = new List<LineSegment>() { ddau, dphaimo, dduoi };
                }
                if (pmahinhdang == 86)
                {
                    LineSegment dtraimo = SegmentFactory.SegmentToCircleAtY(pT5, ptam, R, pT5.Y, Anchor.eBentrai);
                    // Codes 86 and 87 keep both cuts on one circle, pT5/pT6 on ptam or pT7/pT8 on
                    // ptam2. Each pairs a Y cut with an X-radius cut, and none of these X-radius
                    // cuts in this band has a range guard.
                    LineSegment dphaimo = SegmentFactory.SegmentToCircleAtXRadius(pT6, p6.X, ptam, RT, Anchor.eBentren);

                    lstdahinhhoc = new List<LineSegment>() { dtren, dtraimo, dphaimo };


                }
                if (pmahinhdang == 87)
                {
                    LineSegment dtraimo = SegmentFactory.SegmentToCircleAtXRadius(pT7, p7.X, ptam2, R2T, Anchor.eBentren);
                    LineSegment dphaimo = SegmentFactory.SegmentToCircleAtY(pT8, ptam2, R2, pT8.Y, Anchor.eBenphai);

                    lstdahinhhoc = new List<LineSegment>() { dduoi, dtraimo, dphaimo };

                }
                if (pmahinhdang == 91) //Mở trái 20 dạng thẳng
                {

                    // Codes 91–93 use only direct segments to the plain points, with no circle.
                    // Code 91 matches code 64, and codes 92 and 93 keep only the left or right
                    // side together with three frame segments.
                    LineSegment dtraimo = new LineSegment(pT5, p5);

                    LineSegment dphaimo = new LineSegment(pT8, p8);

                    lstdahinhhoc = new List<LineSegment>() { dtren, dduoi, dtraimo, dphaimo };


                }
                if (pmahinhdang == 92) //Mở trái 11 dạng thẳng
                {

                    LineSegment dtraimo = new LineSegment(pT5, p5);

                    lstdahinhhoc = new List<LineSegment>() { dcuoi, dtren, dduoi, dtraimo };


                }
                if (pmahinhdang == 93) //Mở phải 11 dạng thẳng
                {

                    LineSegment dphaimo = new LineSegment(pT8, p8);

                    lstdahinhhoc = new List<LineSegment>() { ddau, dphaimo, dtren, dduoi };


                }
                if (pmahinhdang == 94) //Mở trái 11 dạng thẳng
                {

                    // Codes 94 and 95 each add one X-radius arc cut to dtren and dduoi: pT6 on
                    // ptam with RT, or pT7 on ptam2 with R2T.
                    LineSegment dtraimo = SegmentFactory.SegmentToCircleAtXRadius(pT6, p6.X, ptam, RT, Anchor.eBentren);

                    lstdahinhhoc = new List<LineSegment>() { dtren, dduoi, dtraimo };


                }
                if (pmahinhdang == 95) //Mở trái 11 dạng thẳng
                {

                    LineSegment dtraimo = SegmentFactory.SegmentToCircleAtXRadius(pT7, p7.X, ptam2, R2T, Anchor.eBentren);

                    lstdahinhhoc = new List<LineSegment>() { dtren, dduoi, dtraimo };


                }
            }
            // The returned list is whichever one the last matching branch assigned, or the initial
            // empty list when no branch matched.
            return lstdahinhhoc;
        }
    }
}
