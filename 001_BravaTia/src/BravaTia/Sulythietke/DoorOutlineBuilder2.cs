/*
 * Turns twelve pairs of points into a subset of segments chosen by a shape code.
 * BuildShapeSegments joins each pTn with its pn, then uses a flat run of equality checks on
 * pmahinhdang to pick which pairs to keep. Code 1 keeps only the first four pairs; every other
 * listed code can draw on all twelve. The method keeps no state between calls.
 */
using BravaTia.DuongHinhhoc;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BravaTia.Sulythietke
{
    public partial class DoorOutlineBuilder2
    {
        /// <summary>
        /// Each argument pair (pTn, pn) yields at most one segment, numbered n. p5 to p12 and pT5
        /// to pT12 are read only when pmahinhdang is not 1, so for code 1 their values have no
        /// effect. The returned list holds the segments named for the code, in the order written in
        /// its branch, with no segment repeated.
        /// </summary>
        public static List<LineSegment> BuildShapeSegments(PointF p1, PointF p2, PointF p3,
            PointF p4, PointF p5, PointF p6, PointF p7, PointF p8, PointF p9, PointF p10,
            PointF p11, PointF p12, PointF pT1, PointF pT2, PointF pT3, PointF pT4, PointF pT5, PointF pT6,
            PointF pT7, PointF pT8, PointF pT9, PointF pT10, PointF pT11, PointF pT12, int pmahinhdang)
        {
            // This empty list comes back for any code without a branch below, such as 0, 36 or a
            // negative number, so an unknown code yields zero segments rather than an exception.
            List<LineSegment> listTen = new List<LineSegment>();
            // Every segment is built with the pT point passed first and the matching p point
            // second, so all twelve keep the same argument order.
            LineSegment ten1 = new LineSegment(pT1, p1);
            LineSegment ten2 = new LineSegment(pT2, p2);
            LineSegment ten3 = new LineSegment(pT3, p3);
            LineSegment ten4 = new LineSegment(pT4, p4);

            if (pmahinhdang == 1)
                listTen = new List<LineSegment>() { ten1, ten2, ten3, ten4 };
            else
            {
                // For any code other than 1, all eight remaining segments are built here, even
                // when the code uses none of them or matches no branch.
                LineSegment ten5 = new LineSegment(pT5, p5);
                LineSegment ten6 = new LineSegment(pT6, p6);
                LineSegment ten7 = new LineSegment(pT7, p7);
                LineSegment ten8 = new LineSegment(pT8, p8);
                LineSegment ten9 = new LineSegment(pT9, p9);
                LineSegment ten10 = new LineSegment(pT10, p10);
                LineSegment ten11 = new LineSegment(pT11, p11);
                LineSegment ten12 = new LineSegment(pT12, p12);

                // These are separate ifs, not an else-if chain. Each tests a different value, with
                // 63 and 64 sharing one test, so at most one branch assigns listTen; a new branch
                // reusing a value would replace the earlier list. Example: code 2 returns pT1–p1,
                // pT3–p3, pT4–p4, pT7–p7, pT8–p8 and pT9–p9, in that order.
                if (pmahinhdang == 2)
                    listTen = new List<LineSegment>() { ten1, ten3, ten4, ten7, ten8, ten9 };
                if (pmahinhdang == 3)
                    listTen = new List<LineSegment>() { ten2, ten3, ten4, ten5, ten7, ten6 };
                if (pmahinhdang == 50)
                    listTen = new List<LineSegment>() { ten1, ten4, ten7, ten9 };
                if (pmahinhdang == 51)
                    listTen = new List<LineSegment>() { ten2,ten3, ten6, ten7 };
                    if (pmahinhdang == 52)
                    listTen = new List<LineSegment>() { ten3, ten4, ten9, ten8 };
                if (pmahinhdang == 53)
                    listTen = new List<LineSegment>() { ten3, ten4, ten5, ten7 };

                // Several codes give the same set. Codes 4 and 94 give segments 3, 4, 5 and 6;
                // codes 5 and 95 give 3, 4, 7 and 8; codes 8, 67 and 86 give 3, 5 and 6.
                if (pmahinhdang == 4)
                    listTen = new List<LineSegment>() { ten3,ten4, ten5, ten6 };
                if (pmahinhdang == 5)
                    listTen = new List<LineSegment>() { ten3, ten4, ten7, ten8 };
                if (pmahinhdang == 6)
                    listTen = new List<LineSegment>() { ten2, ten3, ten4, ten5, ten6 };
                if (pmahinhdang == 7)
                    listTen = new List<LineSegment>() { ten1, ten3, ten4, ten7, ten8 };
                if (pmahinhdang == 8)
                    listTen = new List<LineSegment>() { ten3, ten5, ten6 };
                if (pmahinhdang == 9)
                    listTen = new List<LineSegment>() { ten4, ten7, ten8 };
                // In codes 10 to 15, segments 9 and 10 always come as a pair, as do 11 and 12.
                // Example: code 13 yields pT1–p1, pT2–p2, pT4–p4, pT9–p9 and pT10–p10.
                if (pmahinhdang == 10)
                    listTen = new List<LineSegment>() { ten1, ten2, ten11, ten12 };
                if (pmahinhdang == 11)
                    listTen = new List<LineSegment>() { ten1, ten2, ten9, ten10 };
                if (pmahinhdang == 12)
                    listTen = new List<LineSegment>() { ten1, ten2, ten3, ten11, ten12 };
                if (pmahinhdang == 13)
                    listTen = new List<LineSegment>() { ten1, ten2, ten4, ten9, ten10 };
                if (pmahinhdang == 14)
                    listTen = new List<LineSegment>() { ten2, ten11, ten12 };
               
                    if (pmahinhdang == 15)
                    listTen = new List<LineSegment>() { ten1, ten9, ten10 };
                if (pmahinhdang == 16)
                    listTen = new List<LineSegment>() { ten2, ten3, ten5, ten6 };
                if (pmahinhdang == 17)
                    listTen = new List<LineSegment>() { ten1, ten4, ten7, ten8 };
                if (pmahinhdang == 18)
                    listTen = new List<LineSegment>() { ten3, ten4, ten5, ten6, ten7, ten8 };
                if (pmahinhdang == 19)
                    listTen = new List<LineSegment>() { ten5, ten6, ten7, ten8 };

                // Codes 20 and 21 each take six segments with no index in common, and between them
                // they cover all twelve pairs.
                if (pmahinhdang == 20)
                    listTen = new List<LineSegment>() { ten2, ten3, ten5, ten6, ten11, ten12 };
                if (pmahinhdang == 21)
                    listTen = new List<LineSegment>() { ten1, ten4, ten7, ten8, ten9, ten10 };

                if (pmahinhdang == 22)
                    listTen = new List<LineSegment>() { ten2, ten3, ten11, ten12 };
                if (pmahinhdang == 23)
                    listTen = new List<LineSegment>() { ten1, ten4, ten9, ten10 };
                if (pmahinhdang == 24)
                    listTen = new List<LineSegment>() { ten1, ten2, ten9, ten10, ten11, ten12 };
                if (pmahinhdang == 25)
                    listTen = new List<LineSegment>() { ten9, ten10, ten11, ten12};
                
                if (pmahinhdang == 26)
                    listTen = new List<LineSegment>() { ten3, ten5, ten6, ten7, ten8 };
                if (pmahinhdang == 27)
                    listTen = new List<LineSegment>() { ten4, ten5, ten6, ten7, ten8 };
                if (pmahinhdang == 28)
                    listTen = new List<LineSegment>() { ten5, ten6, ten11, ten12 };
                if (pmahinhdang == 29)
                    listTen = new List<LineSegment>() { ten7, ten8, ten9, ten10 };
                if (pmahinhdang == 30)
                    listTen = new List<LineSegment>() { ten5, ten6, ten2, ten11, ten12 };
                if (pmahinhdang == 31)
                    listTen = new List<LineSegment>() { ten1, ten7, ten8, ten9, ten10 };
                if (pmahinhdang == 32)
                    listTen = new List<LineSegment>() { ten3, ten5, ten6, ten11, ten12 };
                if (pmahinhdang == 33)
                    listTen = new List<LineSegment>() { ten4, ten7, ten8, ten9, ten10 };
                if (pmahinhdang == 34)
                    listTen = new List<LineSegment>() { ten1, ten9, ten10, ten11, ten12 };
                if (pmahinhdang == 35)
                    listTen = new List<LineSegment>() { ten2, ten9, ten10, ten11, ten12 };

                // Many codes from here repeat earlier sets: 61 matches 81 (segments 5 and 8), 65
                // matches 19, 66 matches 18, 68 matches 9 and 87, 69 matches 6, and 70 matches 7.
                if (pmahinhdang == 61)
                    listTen = new List<LineSegment>() { ten5, ten8 };
                // Codes 63 and 64 share one test, so they return the same four segments, which are
                // also what code 91 returns.
                if (pmahinhdang == 63 || pmahinhdang == 64)
                    listTen = new List<LineSegment>() { ten3,ten4, ten5, ten8 };
                if (pmahinhdang == 65)
                    listTen = new List<LineSegment>() { ten5, ten6, ten7, ten8 };
                if (pmahinhdang == 66)
                    listTen = new List<LineSegment>() { ten3, ten4, ten5, ten6, ten7, ten8 };
                if (pmahinhdang == 67)
                    listTen = new List<LineSegment>() { ten3, ten5, ten6 };
                if (pmahinhdang == 68)
                    listTen = new List<LineSegment>() {ten4, ten7, ten8 };
                if (pmahinhdang == 69)
                    listTen = new List<LineSegment>() { ten2, ten3, ten4, ten5, ten6 };
                if (pmahinhdang == 70)
                    listTen = new List<LineSegment>() { ten1, ten3, ten4, ten7, ten8 };

                // Codes 71 to 74 give the same sets as 16, 17, 26 and 27 in turn.
                if (pmahinhdang == 71)
                    listTen = new List<LineSegment>() { ten2, ten3, ten5, ten6 };
                if (pmahinhdang == 72)
                    listTen = new List<LineSegment>() { ten1, ten4, ten7, ten8 };
                if (pmahinhdang == 73)
                    listTen = new List<LineSegment>() { ten3, ten5, ten6, ten7, ten8 };
                if (pmahinhdang == 74)
                    listTen = new List<LineSegment>() { ten4, ten5, ten6, ten7, ten8 };

                if (pmahinhdang == 81)
                    listTen = new List<LineSegment>() { ten5, ten8 };
                if (pmahinhdang == 82)
                    listTen = new List<LineSegment>() { ten3, ten5, ten8 };
                if (pmahinhdang == 83)
                    listTen = new List<LineSegment>() { ten2,ten3, ten5 };
                if (pmahinhdang == 84)
                    listTen = new List<LineSegment>() { ten4, ten5, ten8 };
                // The order here is segment 1, then 8, then 4, not ascending; code 93 likewise
                // lists 8 before 3. A caller that walks the list sees the segments in this written
                // order.
                if (pmahinhdang == 85)
                    listTen = new List<LineSegment>() { ten1, ten8, ten4 };
                if (pmahinhdang == 86)
                    listTen = new List<LineSegment>() { ten3, ten5, ten6 };
                if (pmahinhdang == 87)
                    listTen = new List<LineSegment>() { ten4, ten7, ten8 };

                if (pmahinhdang == 91)
                    listTen = new List<LineSegment>() { ten3, ten4, ten5, ten8 };
                if (pmahinhdang == 92)
                    listTen = new List<LineSegment>() { ten2,ten3, ten4, ten5 };
                if (pmahinhdang == 93)
                    listTen = new List<LineSegment>() { ten1,ten8, ten3, ten4 };
                if (pmahinhdang == 94)
                    listTen = new List<LineSegment>() { ten3, ten4, ten5, ten6 };
                if (pmahinhdang == 95)
                    listTen = new List<LineSegment>() { ten3, ten4, ten7, ten8 };
            }

            // A new list and new LineSegment objects are created on each call, so a caller can
            // change the returned list without affecting results from other calls.
            return listTen;
        }      
    }
}
