/*
 * Builds corner line segments that run from each corner of an inner quadrilateral (pT1..pT4)
 * toward an outer quadrilateral (p1..p4). Both methods offset the inner corners with
 * PolygonFactory.OffsetRectangle and use each offset corner to aim a segment from its inner
 * corner, with pT1..pT4 paired with TopLeft, TopRight, BottomRight and BottomLeft in that order.
 * The segments are returned only when pmahinhdang is 1; any other code yields an empty list.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace BravaTia.Sulythietke
{
    public partial class DoorOutlineBuilder2
    {
        /// <summary>
        /// Each diagonal runs from an inner corner, through its offset corner, to the nearer of its
        /// two hits on the outer edges that meet at the matching outer corner.
        /// </summary>
        public static List<DuongHinhhoc.LineSegment> BuildCornerDiagonals(PointF p1, PointF p2, PointF p3, PointF p4, PointF pT1, PointF pT2, PointF pT3, PointF pT4,
            float wT1, float wT2, float wT3, float wT4, int pmahinhdang)
        {
            List<DuongHinhhoc.LineSegment> dl = new List<DuongHinhhoc.LineSegment>();
            { 
                //pHơp dịch dài 50

                float offset = 50;
                // The fixed 50 only sets the direction of each diagonal, since the segment's
                // length comes from the outer-edge intersections.
                DuongHinhhoc.RectangleShape dn = SulyDuonghinhhoc.PolygonFactory.OffsetRectangle(pT1, pT2, pT3, pT4, offset, offset, offset, offset, Placement.eNgoai_);
                PointF hit1a = SulyDuonghinhhoc.IntersectionCalculator.IntersectLines(pT1, dn.TopLeft, p1, p2);
                PointF hit1b = SulyDuonghinhhoc.IntersectionCalculator.IntersectLines(pT1, dn.TopLeft, p1, p4);
                // The two outer edges are treated as lines, so both intersections can exist; the
                // one nearer pT1 is where the diagonal first reaches the outer outline.
                PointF end1 = SulyDuonghinhhoc.PointTools.NearestPointInList(pT1, new List<PointF> { hit1a, hit1b });
                PointF hit2a = SulyDuonghinhhoc.IntersectionCalculator.IntersectLines(pT2, dn.TopRight, p2, p1);
                PointF hit2b = SulyDuonghinhhoc.IntersectionCalculator.IntersectLines(pT2, dn.TopRight, p2, p3);
                PointF end2 = SulyDuonghinhhoc.PointTools.NearestPointInList(pT2, new List<PointF> { hit2a, hit2b });
                PointF hit3a = SulyDuonghinhhoc.IntersectionCalculator.IntersectLines(pT3, dn.BottomRight, p3, p4);
                PointF hit3b = SulyDuonghinhhoc.IntersectionCalculator.IntersectLines(pT3, dn.BottomRight, p3, p2);
                PointF end3 = SulyDuonghinhhoc.PointTools.NearestPointInList(pT3, new List<PointF> { hit3a, hit3b });
                PointF hit4a = SulyDuonghinhhoc.IntersectionCalculator.IntersectLines(pT4, dn.BottomLeft, p4, p3);
                PointF hit4b = SulyDuonghinhhoc.IntersectionCalculator.IntersectLines(pT4, dn.BottomLeft, p4, p1);
                PointF end4 = SulyDuonghinhhoc.PointTools.NearestPointInList(pT4, new List<PointF> { hit4a, hit4b });
                DuongHinhhoc.LineSegment w1 = new DuongHinhhoc.LineSegment(pT1, end1);
                DuongHinhhoc.LineSegment w2 = new DuongHinhhoc.LineSegment(pT2, end2);
                DuongHinhhoc.LineSegment w3 = new DuongHinhhoc.LineSegment(pT3, end3);
                DuongHinhhoc.LineSegment w4 = new DuongHinhhoc.LineSegment(pT4, end4);
                // The segments are computed for every code, but only code 1 replaces the empty
                // list.
                if (pmahinhdang == 1)
                {
                    dl = new List<DuongHinhhoc.LineSegment> { w1, w2, w3, w4 };
                }
            }
            return dl;
        }
        /// <summary>
        /// Draws short corner strokes from each inner corner to its offset corner, then closes the
        /// top and bottom of the offset rectangle.
        /// </summary>
        public static List<DuongHinhhoc.LineSegment> BuildOffsetCornerLines(PointF p1, PointF p2, PointF p3, PointF p4, PointF pT1, PointF pT2, PointF pT3, PointF pT4,
            float wT1, float wT2, float wT3, float wT4, int pmahinhdang)
        {
            List<DuongHinhhoc.LineSegment> dl = new List<DuongHinhhoc.LineSegment>();
                { 
                    //phơp tĐại  min

                    float offset = new List<float> { wT1, wT2, wT3, wT4 }.Min();
                    DuongHinhhoc.RectangleShape dn = SulyDuonghinhhoc.PolygonFactory.OffsetRectangle(pT1, pT2, pT3, pT4, offset, offset, offset, offset, Placement.eNgoai_);
                    PointF popwT1 = dn.TopLeft;
                    PointF popwT2 = dn.TopRight;
                    PointF popwT3 = dn.BottomRight;
                    PointF popwT4 = dn.BottomLeft;
                    DuongHinhhoc.LineSegment w1 = new DuongHinhhoc.LineSegment(pT1, popwT1);
                    DuongHinhhoc.LineSegment w2 = new DuongHinhhoc.LineSegment(pT2, popwT2);
                    DuongHinhhoc.LineSegment w3 = new DuongHinhhoc.LineSegment(pT3, popwT3);
                    DuongHinhhoc.LineSegment w4 = new DuongHinhhoc.LineSegment(pT4, popwT4);
                    // w5 joins the top offset corners and w6 the bottom ones, so only the top and
                    // bottom sides are drawn.
                    DuongHinhhoc.LineSegment w5 = new DuongHinhhoc.LineSegment(popwT1, popwT2);
                    DuongHinhhoc.LineSegment w6 = new DuongHinhhoc.LineSegment(popwT3, popwT4);
                    // For any other code the six segments are discarded and an empty list is
                    // returned.
                    if (pmahinhdang == 1)
                    {
                        dl = new List<DuongHinhhoc.LineSegment> { w1, w2, w3, w4, w5, w6 };
                    }
                }
            return dl;
        }
    }
}
