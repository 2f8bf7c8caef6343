/*
 * Builds text labels (PointLabel objects carrying a position and a tag such as T1, T3.2 or pM1)
 * for points on a door drawing. BuildTagsForPattern is the main path: an integer pattern code
 * picks which pairs of up to twelve supplied points get a label at their midpoint, and in the
 * curved codes which labels are placed through one or two circles by the private arc helpers. Once
 * the matching block has run, labels are emitted in a fixed T1–T8 order, several of them pushed 65
 * units off their point, and the single T3 is swapped for numbered T3.n labels from
 * BuildNumberedTags whenever panels is non-empty. GetTagsFromSymbol and CreateMarkerTags are
 * separate entry points that read existing points from the assembly's active leaf or from a
 * connector's two anchors. No state is kept between calls; the only shared inputs are ModelState's
 * active frame and its invalid-point value.
 */
using System.Collections.Generic;
using System.Drawing;
using BravaTia.ThanhphanHecua;
using BravaTia.SulyToado;

namespace BravaTia.Sulythietke.getObji
{
    /// <summary>
    /// Holds no fields; every method is static and returns a newly allocated list, so calls can be
    /// made in any order.
    /// </summary>
    public class TagLayout
    {
        //cac đối tượng trong so do hinh
        public static List<ThanhphanHecua.PointLabel> GetTagsFromSymbol(ThanhphanHecua.DoorAssembly assembly)
        {
            // Collects the vertex labels of every leaf that compares equal to
            // ModelState.ActiveFrame, read at call time, so switching the active frame between
            // calls changes the result. The list is new but the PointLabel objects in it are the
            // ones held by the sash, so moving a returned label also moves it in that sash's
            // Vertices.
            List<ThanhphanHecua.PointLabel> separation2 = new List<ThanhphanHecua.PointLabel>();
            // A null assembly or null Leaves collection throws here; an empty Leaves gives an
            // empty list.
            foreach (var item in assembly.Leaves)
            {
                // Uses whatever equality the leaf type defines for ==; every matching leaf is
                // added, so a frame listed twice contributes its vertices twice.
                if (item == ModelState.ActiveFrame)
                {
                    // A matching leaf must have a non-null Sash, and that Sash a non-null Vertices
                    // list, or this line or AddRange throws.
                    ThanhphanHecua.SashPanel entity = item.Sash;
                    List<ThanhphanHecua.PointLabel> subHeader = entity.Vertices;
                    separation2.AddRange(subHeader);
                }
            }
            // Empty when no leaf matches the active frame.
            return separation2;
        }

        /// <summary>
        /// Turns a pattern code and its points into edge labels T1 to T8. Each pattern block names
        /// its own pairs of points; points it does not name are ignored. R, a and b are read only
        /// by patterns 61, 63–74, 81–84, 86, 91, 92 and 94, and R2, a2, b2 only by 81, 82, 84, 85,
        /// 87, 91, 93 and 95. An unknown code sets no label, so the result then holds only the
        /// numbered T3 tags when panels is non-empty and is empty otherwise. panels must not be
        /// null, since its Count is read on every call.
        /// </summary>
        public static List<ThanhphanHecua.PointLabel> BuildTagsForPattern(
            int pattern,
            PointF p1,
            PointF p2,
            PointF p3,
            PointF p4,
            PointF p5,
            PointF p6,
            PointF p7,
            PointF p8,
            PointF p9,
            PointF p10,
            PointF p11,
            PointF p12,
            float R,
            float a,
            float b,
            float R2,
            float a2,
            float b2,
            List<ThanhphanHecua.DoorPanel2> panels)
        {


            // Filled only after the pattern blocks, so its order is set by the emission steps at
            // the end, not by the order a block assigns labels.
            List<ThanhphanHecua.PointLabel> ret = new List<ThanhphanHecua.PointLabel>();
            // Centre of the first circle; used with R by pattern 61 and by every
            // FirstArcIntersection and SecondArcIntersection call.
            PointF tamduong1 = new PointF(a, b);
            // Centre of the second circle; used with R2 only through
            // SecondArcIntersectionOfCircle2.
            PointF tamduong2 = new PointF(a2, b2);
            // Distance by which T2, T3, T6, T7 and T8 are moved from their computed point before
            // being added; T1, T4 and T5 keep theirs. BuildNumberedTags holds its own copy of the
            // same value.
            float khangcachden = 65;


            // khai bao diem den
            PointF D1den = ModelState.InvalidPoint;
            // Every point starts at ModelState.InvalidPoint. Each label below is built in the same
            // block that assigns its point, so this starting value does not reach the result.
            PointF D2den = ModelState.InvalidPoint;
            PointF D3den = ModelState.InvalidPoint;
            PointF D4den = ModelState.InvalidPoint;
            PointF D5den = ModelState.InvalidPoint;
            PointF D6den = ModelState.InvalidPoint;
            PointF D7den = ModelState.InvalidPoint;
            PointF D8den = ModelState.InvalidPoint;
            // A label left null means the chosen pattern has no such edge; only non-null labels
            // are added at the end.
            ThanhphanHecua.PointLabel tpD1DenT1 = null;
            ThanhphanHecua.PointLabel tpD1DenT2 = null;
            ThanhphanHecua.PointLabel tpD1DenT3 = null;
            ThanhphanHecua.PointLabel tpD1DenT4 = null;
            ThanhphanHecua.PointLabel tpD1DenT5 = null;
            ThanhphanHecua.PointLabel tpD1DenT6 = null;
            ThanhphanHecua.PointLabel tpD1DenT7 = null;
            ThanhphanHecua.PointLabel tpD1DenT8 = null;

            // chia 4 hinh
            // 1234
            if (pattern == 1)
            {
                // Pattern 1 is a closed four-point loop p1→p2→p3→p4→p1 with one label per side, T1
                // to T4.
                D1den = PointCalculator.Midpoint(p1, p2);
                D2den = PointCalculator.Midpoint(p2, p3);
                D3den = PointCalculator.Midpoint(p3, p4);
                D4den = PointCalculator.Midpoint(p4, p1);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
            }

            // 671234
            if (pattern == 2)
            {
                // Pattern 2 breaks the pattern 1 loop at p7 and p8: T1 and T2 stop at those
                // points, and T7 and T8 label the two short segments meeting at p9. Both are later
                // moved by 65.
                D1den = PointCalculator.Midpoint(p1, p7);
                D2den = PointCalculator.Midpoint(p8, p3);
                D3den = PointCalculator.Midpoint(p3, p4);
                D4den = PointCalculator.Midpoint(p4, p1);
                D7den = PointCalculator.Midpoint(p7, p9);
                D8den = PointCalculator.Midpoint(p8, p9);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT7 = new ThanhphanHecua.PointLabel(D7den, "T7");
                tpD1DenT8 = new ThanhphanHecua.PointLabel(D8den, "T8");
            }

            // Pattern 3 is a six-sided loop p6→p2→p3→p4→p5→p7→p6, labelled T1 to T6 in that order.
            if (pattern == 3)
            {
                D1den = PointCalculator.Midpoint(p6, p2);
                D2den = PointCalculator.Midpoint(p2, p3);
                D3den = PointCalculator.Midpoint(p3, p4);
                D4den = PointCalculator.Midpoint(p4, p5);
                D5den = PointCalculator.Midpoint(p5, p7);
                D6den = PointCalculator.Midpoint(p6, p7);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }


            // chia 5 hinh

            // lcnb
            if (pattern == 50)
            {
                // Patterns 50–53 each label a four-sided loop; here it is p1→p7→p9→p4, with T7 on
                // the p7–p9 side in place of T2.
                D1den = PointCalculator.Midpoint(p1, p7);
                D7den = PointCalculator.Midpoint(p7, p9);
                D3den = PointCalculator.Midpoint(p9, p4);
                D4den = PointCalculator.Midpoint(p4, p1);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT7 = new ThanhphanHecua.PointLabel(D7den, "T7");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
            }

            // le cn dc
            if (pattern == 51)
            {
                // Loop p6→p2→p3→p7; the closing p7–p6 side is T6, which is later moved +65 in Y.
                D1den = PointCalculator.Midpoint(p6, p2);
                D2den = PointCalculator.Midpoint(p2, p3);
                D3den = PointCalculator.Midpoint(p3, p7);
                D6den = PointCalculator.Midpoint(p7, p6);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }

            // ln dctn
            if (pattern == 52)
            {
                // Loop p9→p8→p3→p4; T8 takes the p9–p8 side, so this pattern has no T1.
                D8den = PointCalculator.Midpoint(p9, p8);
                D2den = PointCalculator.Midpoint(p8, p3);
                D3den = PointCalculator.Midpoint(p3, p4);
                D4den = PointCalculator.Midpoint(p4, p9);
                tpD1DenT8 = new ThanhphanHecua.PointLabel(D8den, "T8");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
            }
            // l cnb
            if (pattern == 53)
            {
                // Loop p5→p7→p3→p4, with T5 on the p5–p7 side and no T1.
                D5den = PointCalculator.Midpoint(p5, p7);
                D2den = PointCalculator.Midpoint(p7, p3);
                D3den = PointCalculator.Midpoint(p3, p4);
                D4den = PointCalculator.Midpoint(p4, p5);
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
            }


            // chia 6 hinh

            // ln
            if (pattern == 4)
            {
                // Pattern 4 labels the chain p2→p3→p4→p5→p6 and has no T1, so the result starts at
                // T2.
                D2den = PointCalculator.Midpoint(p2, p3);
                D3den = PointCalculator.Midpoint(p3, p4);
                D4den = PointCalculator.Midpoint(p4, p5);
                D5den = PointCalculator.Midpoint(p5, p6);
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
            }

            // l cn dctn
            if (pattern == 5)
            {
                // Pattern 5 is the loop p8→p3→p4→p7 with T6 closing the p7–p8 side.
                D2den = PointCalculator.Midpoint(p8, p3);
                D3den = PointCalculator.Midpoint(p3, p4);
                D4den = PointCalculator.Midpoint(p4, p7);
                D6den = PointCalculator.Midpoint(p7, p8);
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }

            // le cn
            if (pattern == 6)
            {
                // Pattern 6 is a five-sided loop p6→p2→p3→p4→p5→p6.
                D1den = PointCalculator.Midpoint(p6, p2);
                D2den = PointCalculator.Midpoint(p2, p3);
                D3den = PointCalculator.Midpoint(p3, p4);
                D4den = PointCalculator.Midpoint(p4, p5);
                D5den = PointCalculator.Midpoint(p5, p6);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
            }

            // le ln dctn
            if (pattern == 7)
            {
                // Pattern 7 matches pattern 2 except that the p7–p8 gap is one T6 edge instead of
                // the T7 and T8 pair through p9.
                D1den = PointCalculator.Midpoint(p1, p7);
                D2den = PointCalculator.Midpoint(p8, p3);
                D3den = PointCalculator.Midpoint(p3, p4);
                D4den = PointCalculator.Midpoint(p4, p1);
                D6den = PointCalculator.Midpoint(p7, p8);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }

            // l n
            if (pattern == 8)
            {
                // Pattern 8 is the three-sided loop p6→p3→p5, so only T2, T3 and T5 appear.
                D2den = PointCalculator.Midpoint(p6, p3);
                D3den = PointCalculator.Midpoint(p3, p5);
                D5den = PointCalculator.Midpoint(p5, p6);
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
            }

            // c nb dctn
            if (pattern == 9)
            {
                // Pattern 9 is the three-sided loop p8→p4→p7, giving T3, T4 and T6.
                D3den = PointCalculator.Midpoint(p8, p4);
                D4den = PointCalculator.Midpoint(p4, p7);
                D6den = PointCalculator.Midpoint(p7, p8);
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }


            // chia 7 hinh

            // le lnct
            if (pattern == 10)
            {
                // Patterns 10–15 bring in p9 to p12; here the loop is p1→p2→p11→p12→p1, with T8 on
                // the p11–p12 side.
                D1den = PointCalculator.Midpoint(p1, p2);
                D2den = PointCalculator.Midpoint(p2, p11);
                D4den = PointCalculator.Midpoint(p12, p1);
                D8den = PointCalculator.Midpoint(p11, p12);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT8 = new ThanhphanHecua.PointLabel(D8den, "T8");
            }

            // le lnlcnc
            if (pattern == 11)
            {
                // Same shape as pattern 10 with p9 and p10 in place of p11 and p12, and T7 in
                // place of T8.
                D1den = PointCalculator.Midpoint(p1, p2);
                D2den = PointCalculator.Midpoint(p2, p9);
                D4den = PointCalculator.Midpoint(p10, p1);
                D7den = PointCalculator.Midpoint(p9, p10);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT7 = new ThanhphanHecua.PointLabel(D7den, "T7");
            }

            // lelnctcn
            if (pattern == 12)
            {
                // Pattern 12 inserts p3 between p2 and p11, adding a T3 edge to the pattern 10
                // loop.
                D1den = PointCalculator.Midpoint(p1, p2);
                D2den = PointCalculator.Midpoint(p2, p3);
                D3den = PointCalculator.Midpoint(p3, p11);
                D4den = PointCalculator.Midpoint(p12, p1);
                D8den = PointCalculator.Midpoint(p11, p12);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT8 = new ThanhphanHecua.PointLabel(D8den, "T8");
            }

            // lnlcnb
            if (pattern == 13)
            {
                // Pattern 13 is pattern 1 with its p2–p3–p4 stretch replaced by p2→p9, the p9–p10
                // side (T7) and p10→p4.
                D1den = PointCalculator.Midpoint(p1, p2);
                D2den = PointCalculator.Midpoint(p2, p9);
                D3den = PointCalculator.Midpoint(p10, p4);
                D4den = PointCalculator.Midpoint(p4, p1);
                D7den = PointCalculator.Midpoint(p9, p10);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT7 = new ThanhphanHecua.PointLabel(D7den, "T7");
            }

            // le lnctcn
            if (pattern == 14)
            {
                // Pattern 14 is the triangle p12→p2→p11, labelled T1, T2 and T8 only.
                D1den = PointCalculator.Midpoint(p12, p2);
                D2den = PointCalculator.Midpoint(p2, p11);
                D8den = PointCalculator.Midpoint(p11, p12);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT8 = new ThanhphanHecua.PointLabel(D8den, "T8");
            }

            // Pattern 15 is the triangle p1→p9→p10. The p10–p1 side is computed into D3den but
            // given to the T4 label; T3 stays null, so D3den is not moved later and T4 is added
            // unshifted.
            if (pattern == 15)
            {
                D1den = PointCalculator.Midpoint(p1, p9);
                D3den = PointCalculator.Midpoint(p10, p1);
                D7den = PointCalculator.Midpoint(p9, p10);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D3den, "T4");
                tpD1DenT7 = new ThanhphanHecua.PointLabel(D7den, "T7");
            }

            // chia 8 hinh

            // le ln l
            if (pattern == 16)
            {
                // Pattern 16 is the loop p6→p2→p3→p5, without a T4.
                D1den = PointCalculator.Midpoint(p6, p2);
                D2den = PointCalculator.Midpoint(p2, p3);
                D3den = PointCalculator.Midpoint(p3, p5);
                D5den = PointCalculator.Midpoint(p5, p6);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
            }

            // le l c dc
            if (pattern == 17)
            {
                // Pattern 17 is the loop p1→p7→p8→p4, with T6 on the p7–p8 side and no T2.
                D1den = PointCalculator.Midpoint(p1, p7);
                D3den = PointCalculator.Midpoint(p8, p4);
                D4den = PointCalculator.Midpoint(p4, p1);
                D6den = PointCalculator.Midpoint(p7, p8);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }

            // le ln l c dc
            if (pattern == 18)
            {
                // Pattern 18 is the six-sided loop p6→p7→p8→p3→p4→p5→p6, labelling T1 to T6.
                D1den = PointCalculator.Midpoint(p6, p7);
                D2den = PointCalculator.Midpoint(p8, p3);
                D3den = PointCalculator.Midpoint(p3, p4);
                D4den = PointCalculator.Midpoint(p4, p5);
                D5den = PointCalculator.Midpoint(p5, p6);
                D6den = PointCalculator.Midpoint(p7, p8);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }

            // le l c dc l
            if (pattern == 19)
            {
                // Pattern 19 is the loop p6→p7→p8→p5, labelled T1, T6, T3 and T5 in loop order.
                D1den = PointCalculator.Midpoint(p6, p7);
                D3den = PointCalculator.Midpoint(p8, p5);
                D5den = PointCalculator.Midpoint(p5, p6);
                D6den = PointCalculator.Midpoint(p7, p8);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }

            // le ln dctn l
            if (pattern == 20)
            {
                // Pattern 20 is the loop p6→p2→p3→p11→p12→p5→p6, with T8 on the p11–p12 side.
                D1den = PointCalculator.Midpoint(p6, p2);
                D2den = PointCalculator.Midpoint(p2, p3);
                D3den = PointCalculator.Midpoint(p3, p11);
                D4den = PointCalculator.Midpoint(p12, p5);
                D5den = PointCalculator.Midpoint(p5, p6);
                D8den = PointCalculator.Midpoint(p11, p12);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
                tpD1DenT8 = new ThanhphanHecua.PointLabel(D8den, "T8");
            }
            // le l c lnlcnb
            if (pattern == 21)
            {
                // Pattern 21 is the loop p1→p7→p8→p9→p10→p4→p1, with T6 and T7 on the two inner
                // sides.
                D1den = PointCalculator.Midpoint(p1, p7);
                D2den = PointCalculator.Midpoint(p8, p9);
                D3den = PointCalculator.Midpoint(p10, p4);
                D4den = PointCalculator.Midpoint(p4, p1);
                D6den = PointCalculator.Midpoint(p7, p8);
                D7den = PointCalculator.Midpoint(p9, p10);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
                tpD1DenT7 = new ThanhphanHecua.PointLabel(D7den, "T7");
            }

            // lelnctcn
            if (pattern == 22)
            {
                // Pattern 22 is the loop p12→p2→p3→p11, with T8 closing the p11–p12 side.
                D1den = PointCalculator.Midpoint(p12, p2);
                D2den = PointCalculator.Midpoint(p2, p3);
                D3den = PointCalculator.Midpoint(p3, p11);
                D8den = PointCalculator.Midpoint(p11, p12);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT8 = new ThanhphanHecua.PointLabel(D8den, "T8");
            }

            // le l nlcnb
            if (pattern == 23)
            {
                // Pattern 23 is the loop p1→p9→p10→p4, with no T2.
                D1den = PointCalculator.Midpoint(p1, p9);
                D3den = PointCalculator.Midpoint(p10, p4);
                D4den = PointCalculator.Midpoint(p4, p1);
                D7den = PointCalculator.Midpoint(p9, p10);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT7 = new ThanhphanHecua.PointLabel(D7den, "T7");
            }

            // le ln nlcn
            if (pattern == 24)
            {
                // Pattern 24 is the six-sided loop p1→p2→p9→p10→p11→p12→p1.
                D1den = PointCalculator.Midpoint(p1, p2);
                D2den = PointCalculator.Midpoint(p2, p9);
                D3den = PointCalculator.Midpoint(p10, p11);
                D4den = PointCalculator.Midpoint(p12, p1);
                D7den = PointCalculator.Midpoint(p9, p10);
                D8den = PointCalculator.Midpoint(p11, p12);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT7 = new ThanhphanHecua.PointLabel(D7den, "T7");
                tpD1DenT8 = new ThanhphanHecua.PointLabel(D8den, "T8");
            }

            // le l nlcn
            if (pattern == 25)
            {
                // Pattern 25 is the loop p12→p9→p10→p11, labelled T1, T7, T3 and T8.
                D1den = PointCalculator.Midpoint(p12, p9);
                D3den = PointCalculator.Midpoint(p10, p11);
                D7den = PointCalculator.Midpoint(p9, p10);
                D8den = PointCalculator.Midpoint(p11, p12);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT7 = new ThanhphanHecua.PointLabel(D7den, "T7");
                tpD1DenT8 = new ThanhphanHecua.PointLabel(D8den, "T8");
            }

            // Pattern 26 is pattern 18 with its p3–p4–p5 stretch cut to a single p3–p5 side:
            // p6→p7→p8→p3→p5→p6.
            if (pattern == 26)
            {
                D1den = PointCalculator.Midpoint(p6, p7);
                D2den = PointCalculator.Midpoint(p8, p3);
                D3den = PointCalculator.Midpoint(p3, p5);
                D5den = PointCalculator.Midpoint(p5, p6);
                D6den = PointCalculator.Midpoint(p7, p8);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }

            // le ldc ln nb
            if (pattern == 27)
            {
                // Pattern 27 is the loop p6→p7→p8→p4→p5→p6.
                D1den = PointCalculator.Midpoint(p6, p7);
                D6den = PointCalculator.Midpoint(p7, p8);
                D3den = PointCalculator.Midpoint(p8, p4);
                D4den = PointCalculator.Midpoint(p4, p5);
                D5den = PointCalculator.Midpoint(p5, p6);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }

            // l nl ctct
            if (pattern == 28)
            {
                // Pattern 28 labels the p2–p3, p12–p5, p5–p6 and p11–p12 sides; no label is given
                // to a p3–p11 or p6–p2 side.
                D2den = PointCalculator.Midpoint(p2, p3);
                D4den = PointCalculator.Midpoint(p12, p5);
                D5den = PointCalculator.Midpoint(p5, p6);
                D8den = PointCalculator.Midpoint(p11, p12);
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
                tpD1DenT8 = new ThanhphanHecua.PointLabel(D8den, "T8");
            }

            // l nl lc lcn
            if (pattern == 29)
            {
                // Pattern 29 is the loop p7→p8→p9→p10, labelled T6, T2, T7 and T4.
                D2den = PointCalculator.Midpoint(p8, p9);
                D4den = PointCalculator.Midpoint(p10, p7);
                D6den = PointCalculator.Midpoint(p7, p8);
                D7den = PointCalculator.Midpoint(p9, p10);
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
                tpD1DenT7 = new ThanhphanHecua.PointLabel(D7den, "T7");
            }

            // le le l l ctcn
            if (pattern == 30)
            {
                // Pattern 30 is the loop p6→p2→p11→p12→p5→p6.
                D1den = PointCalculator.Midpoint(p6, p2);
                D2den = PointCalculator.Midpoint(p2, p11);
                D4den = PointCalculator.Midpoint(p12, p5);
                D5den = PointCalculator.Midpoint(p5, p6);
                D8den = PointCalculator.Midpoint(p11, p12);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
                tpD1DenT8 = new ThanhphanHecua.PointLabel(D8den, "T8");
            }

            // le le ln l l
            if (pattern == 31)
            {
                // Pattern 31 is the loop p1→p7→p8→p9→p10→p1.
                D1den = PointCalculator.Midpoint(p1, p7);
                D2den = PointCalculator.Midpoint(p8, p9);
                D4den = PointCalculator.Midpoint(p10, p1);
                D6den = PointCalculator.Midpoint(p7, p8);
                D7den = PointCalculator.Midpoint(p9, p10);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
                tpD1DenT7 = new ThanhphanHecua.PointLabel(D7den, "T7");
            }

            // len ldcnb
            if (pattern == 32)
            {
                // Pattern 32 is the loop p6→p3→p11→p12→p5→p6, with no T1.
                D2den = PointCalculator.Midpoint(p6, p3);
                D3den = PointCalculator.Midpoint(p3, p11);
                D4den = PointCalculator.Midpoint(p12, p5);
                D5den = PointCalculator.Midpoint(p5, p6);
                D8den = PointCalculator.Midpoint(p11, p12);
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
                tpD1DenT8 = new ThanhphanHecua.PointLabel(D8den, "T8");
            }

            // let l c dcnb
            if (pattern == 33)
            {
                // Pattern 33 is the loop p7→p8→p9→p10→p4→p7.
                D2den = PointCalculator.Midpoint(p8, p9);
                D3den = PointCalculator.Midpoint(p10, p4);
                D4den = PointCalculator.Midpoint(p4, p7);
                D6den = PointCalculator.Midpoint(p7, p8);
                D7den = PointCalculator.Midpoint(p9, p10);
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
                tpD1DenT7 = new ThanhphanHecua.PointLabel(D7den, "T7");
            }

            // le l ctcn
            if (pattern == 34)
            {
                // Pattern 34 is the loop p1→p9→p10→p11→p12→p1.
                D1den = PointCalculator.Midpoint(p1, p9);
                D3den = PointCalculator.Midpoint(p10, p11);
                D4den = PointCalculator.Midpoint(p12, p1);
                D7den = PointCalculator.Midpoint(p9, p10);
                D8den = PointCalculator.Midpoint(p11, p12);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT7 = new ThanhphanHecua.PointLabel(D7den, "T7");
                tpD1DenT8 = new ThanhphanHecua.PointLabel(D8den, "T8");
            }

            // le ln cndc
            if (pattern == 35)
            {
                // Pattern 35 is the loop p12→p2→p9→p10→p11→p12.
                D1den = PointCalculator.Midpoint(p12, p2);
                D2den = PointCalculator.Midpoint(p2, p9);
                D3den = PointCalculator.Midpoint(p10, p11);
                D7den = PointCalculator.Midpoint(p9, p10);
                D8den = PointCalculator.Midpoint(p11, p12);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT7 = new ThanhphanHecua.PointLabel(D7den, "T7");
                tpD1DenT8 = new ThanhphanHecua.PointLabel(D8den, "T8");
            }

            // hay dh
            if (pattern == 61)
            {
                // Pattern 61 is the first curved case: T3 sits at the p5–p8 midpoint, and T5 takes
                // the first point CircleVerticalIntersections returns for centre (a, b), radius R
                // and x equal to D3den.X.
                D3den = PointCalculator.Midpoint(p5, p8);
                List<PointF> tpGiao1 = SulyDuonghinhhoc.CircleIntersections.CircleVerticalIntersections(tamduong1.X, tamduong1.Y, R, D3den.X);

                // When that call returns no points, neither T3 nor T5 is created, so with no
                // panels the result for this pattern is empty.
                if (tpGiao1.Count > 0)
                {
                    D5den = tpGiao1[0];
                    tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                    tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
                }
            }
            // Codes 63 and 64 share one layout: straight sides p8→p3→p4→p5, plus T5 from
            // FirstArcIntersection over the p5–p6 span on the first circle.
            if (pattern == 63 || pattern == 64)
            {
                D2den = PointCalculator.Midpoint(p8, p3);
                D3den = PointCalculator.Midpoint(p3, p4);
                D4den = PointCalculator.Midpoint(p4, p5);
                D5den = FirstArcIntersection(p5, p6, R, tamduong1.X, tamduong1.Y);
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
            }


            // Patterns 65–74 are straight-sided patterns with T5 and/or T6 placed through the
            // first circle: T5 via FirstArcIntersection over the p5–p6 span, T6 via
            // SecondArcIntersection over the p7–p8 span. Pattern 65 is pattern 19 with both of
            // those changes.
            if (pattern == 65)
            {
                D1den = PointCalculator.Midpoint(p6, p7);
                D3den = PointCalculator.Midpoint(p8, p5);
                D5den = FirstArcIntersection(p5, p6, R, tamduong1.X, tamduong1.Y);
                D6den = SecondArcIntersection(p7, p8, R, tamduong1.X, tamduong1.Y);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }
            // Pattern 66 is pattern 18's six labels with T5 and T6 taken from the first circle.
            if (pattern == 66)
            {
                D1den = PointCalculator.Midpoint(p6, p7);
                D2den = PointCalculator.Midpoint(p8, p3);
                D3den = PointCalculator.Midpoint(p3, p4);
                D4den = PointCalculator.Midpoint(p4, p5);
                PointCalculator.Midpoint(p5, p6);
                D5den = FirstArcIntersection(p5, p6, R, tamduong1.X, tamduong1.Y);
                D6den = SecondArcIntersection(p7, p8, R, tamduong1.X, tamduong1.Y);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }
            // Pattern 67 is pattern 8 with T5 taken from the first circle.
            if (pattern == 67)
            {
                D2den = PointCalculator.Midpoint(p6, p3);
                D3den = PointCalculator.Midpoint(p3, p5);
                PointCalculator.Midpoint(p5, p6);
                D5den = FirstArcIntersection(p5, p6, R, tamduong1.X, tamduong1.Y);
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
            }
            // Pattern 68 is pattern 9 with T6 taken from the first circle.
            if (pattern == 68)
            {
                D3den = PointCalculator.Midpoint(p8, p4);
                D4den = PointCalculator.Midpoint(p4, p7);
                D6den = SecondArcIntersection(p7, p8, R, tamduong1.X, tamduong1.Y);
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }
            // Pattern 69 is pattern 6 with T5 taken from the first circle.
            if (pattern == 69)
            {
                D1den = PointCalculator.Midpoint(p6, p2);
                D2den = PointCalculator.Midpoint(p2, p3);
                D3den = PointCalculator.Midpoint(p3, p4);
                D4den = PointCalculator.Midpoint(p4, p5);
                PointCalculator.Midpoint(p5, p6);
                D5den = FirstArcIntersection(p5, p6, R, tamduong1.X, tamduong1.Y);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
            }
            // Pattern 70 is pattern 7 with T6 taken from the first circle.
            if (pattern == 70)
            {
                D1den = PointCalculator.Midpoint(p1, p7);
                D2den = PointCalculator.Midpoint(p8, p3);
                D3den = PointCalculator.Midpoint(p3, p4);
                D4den = PointCalculator.Midpoint(p4, p1);
                D6den = SecondArcIntersection(p7, p8, R, tamduong1.X, tamduong1.Y);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }
            // Pattern 71 is pattern 16 with T5 taken from the first circle.
            if (pattern == 71)
            {
                D1den = PointCalculator.Midpoint(p6, p2);
                D2den = PointCalculator.Midpoint(p2, p3);
                D3den = PointCalculator.Midpoint(p3, p5);
                D5den = FirstArcIntersection(p5, p6, R, tamduong1.X, tamduong1.Y);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
            }
            // Pattern 72 is pattern 17 with T6 taken from the first circle.
            if (pattern == 72)
            {
                D1den = PointCalculator.Midpoint(p1, p7);
                D3den = PointCalculator.Midpoint(p8, p4);
                D4den = PointCalculator.Midpoint(p4, p1);
                D6den = SecondArcIntersection(p7, p8, R, tamduong1.X, tamduong1.Y);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }
            // Pattern 73 is pattern 26 with T5 and T6 taken from the first circle.
            if (pattern == 73)
            {
                D1den = PointCalculator.Midpoint(p6, p7);
                D2den = PointCalculator.Midpoint(p8, p3);
                D3den = PointCalculator.Midpoint(p3, p5);
                D5den = FirstArcIntersection(p5, p6, R, tamduong1.X, tamduong1.Y);
                D6den = SecondArcIntersection(p7, p8, R, tamduong1.X, tamduong1.Y);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }
            // Pattern 74 is pattern 27 with T5 and T6 taken from the first circle.
            if (pattern == 74)
            {
                D1den = PointCalculator.Midpoint(p6, p7);
                D3den = PointCalculator.Midpoint(p8, p4);
                D4den = PointCalculator.Midpoint(p4, p5);
                D5den = FirstArcIntersection(p5, p6, R, tamduong1.X, tamduong1.Y);
                D6den = SecondArcIntersection(p7, p8, R, tamduong1.X, tamduong1.Y);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }
            // Patterns 81–95 use two circles: T5 still comes from the first (a, b, R) but T6 comes
            // from the second (a2, b2, R2). Pattern 81 is pattern 65 with that change.
            if (pattern == 81)
            {
                D1den = PointCalculator.Midpoint(p6, p7);
                D3den = PointCalculator.Midpoint(p8, p5);
                D5den = FirstArcIntersection(p5, p6, R, tamduong1.X, tamduong1.Y);
                D6den = SecondArcIntersectionOfCircle2(p7, p8, R2, tamduong2.X, tamduong2.Y);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }
            // Pattern 82 is pattern 73 with T6 on the second circle.
            if (pattern == 82)
            {
                D1den = PointCalculator.Midpoint(p6, p7);
                D2den = PointCalculator.Midpoint(p8, p3);
                D3den = PointCalculator.Midpoint(p3, p5);
                D5den = FirstArcIntersection(p5, p6, R, tamduong1.X, tamduong1.Y);
                D6den = SecondArcIntersectionOfCircle2(p7, p8, R2, tamduong2.X, tamduong2.Y);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }
            // Pattern 83 produces the same labels from the same inputs as pattern 71.
            if (pattern == 83)
            {
                D1den = PointCalculator.Midpoint(p6, p2);
                D2den = PointCalculator.Midpoint(p2, p3);
                D3den = PointCalculator.Midpoint(p3, p5);
                D5den = FirstArcIntersection(p5, p6, R, tamduong1.X, tamduong1.Y);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
            }
            // Pattern 84 is pattern 74 with T6 on the second circle.
            if (pattern == 84)
            {
                D1den = PointCalculator.Midpoint(p6, p7);
                D3den = PointCalculator.Midpoint(p8, p4);
                D4den = PointCalculator.Midpoint(p4, p5);
                D5den = FirstArcIntersection(p5, p6, R, tamduong1.X, tamduong1.Y);
                D6den = SecondArcIntersectionOfCircle2(p7, p8, R2, tamduong2.X, tamduong2.Y);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }
            // Pattern 85 is pattern 72 with T6 on the second circle, so it does not read R, a or
            // b.
            if (pattern == 85)
            {
                D1den = PointCalculator.Midpoint(p1, p7);
                D3den = PointCalculator.Midpoint(p8, p4);
                D4den = PointCalculator.Midpoint(p4, p1);
                D6den = SecondArcIntersectionOfCircle2(p7, p8, R2, tamduong2.X, tamduong2.Y);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }
            // Pattern 86 produces the same labels from the same inputs as pattern 67.
            if (pattern == 86)
            {
                D2den = PointCalculator.Midpoint(p6, p3);
                D3den = PointCalculator.Midpoint(p3, p5);
                D5den = FirstArcIntersection(p5, p6, R, tamduong1.X, tamduong1.Y);
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
            }
            // Pattern 87 is pattern 68 with T6 on the second circle.
            if (pattern == 87)
            {
                D3den = PointCalculator.Midpoint(p8, p4);
                D4den = PointCalculator.Midpoint(p4, p7);
                D6den = SecondArcIntersectionOfCircle2(p7, p8, R2, tamduong2.X, tamduong2.Y);
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }
            // Pattern 91 is pattern 66 with T6 on the second circle.
            if (pattern == 91)
            {
                D1den = PointCalculator.Midpoint(p6, p7);
                D2den = PointCalculator.Midpoint(p8, p3);
                D3den = PointCalculator.Midpoint(p3, p4);
                D4den = PointCalculator.Midpoint(p4, p5);
                D5den = FirstArcIntersection(p5, p6, R, tamduong1.X, tamduong1.Y);
                D6den = SecondArcIntersectionOfCircle2(p7, p8, R2, tamduong2.X, tamduong2.Y);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }
            // Pattern 92 produces the same labels from the same inputs as pattern 69.
            if (pattern == 92)
            {
                D1den = PointCalculator.Midpoint(p6, p2);
                D2den = PointCalculator.Midpoint(p2, p3);
                D3den = PointCalculator.Midpoint(p3, p4);
                D4den = PointCalculator.Midpoint(p4, p5);
                D5den = FirstArcIntersection(p5, p6, R, tamduong1.X, tamduong1.Y);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
            }
            // Pattern 93 is pattern 70 with T6 on the second circle.
            if (pattern == 93)
            {
                D1den = PointCalculator.Midpoint(p1, p7);
                D2den = PointCalculator.Midpoint(p8, p3);
                D3den = PointCalculator.Midpoint(p3, p4);
                D4den = PointCalculator.Midpoint(p4, p1);
                D6den = SecondArcIntersectionOfCircle2(p7, p8, R2, tamduong2.X, tamduong2.Y);
                tpD1DenT1 = new ThanhphanHecua.PointLabel(D1den, "T1");
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }
            // Pattern 94 is the loop p6→p3→p4→p5 with T5 from the first circle.
            if (pattern == 94)
            {
                D2den = PointCalculator.Midpoint(p6, p3);
                D3den = PointCalculator.Midpoint(p3, p4);
                D4den = PointCalculator.Midpoint(p4, p5);
                D5den = FirstArcIntersection(p5, p6, R, tamduong1.X, tamduong1.Y);
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT5 = new ThanhphanHecua.PointLabel(D5den, "T5");
            }
            // Pattern 95 is pattern 5 with T6 taken from the second circle.
            if (pattern == 95)
            {
                D2den = PointCalculator.Midpoint(p8, p3);
                D3den = PointCalculator.Midpoint(p3, p4);
                D4den = PointCalculator.Midpoint(p4, p7);
                D6den = SecondArcIntersectionOfCircle2(p7, p8, R2, tamduong2.X, tamduong2.Y);
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                tpD1DenT4 = new ThanhphanHecua.PointLabel(D4den, "T4");
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
            }


            // Labels are appended in the fixed order T1, T2, T3 (or the T3.n run), T4, T5, T6, T7,
            // T8, whatever order the pattern block built them in; callers that index the list rely
            // on this order.
            if (tpD1DenT1 != null)
            {
                ret.Add(tpD1DenT1);
            }
            if (tpD1DenT2 != null)
            {
                // T2 moves 65 in the negative X direction: a point at (300, 120) is labelled at
                // (235, 120). A new label replaces the one built by the pattern block.
                D2den = new PointF(D2den.X - khangcachden, D2den.Y);
                tpD1DenT2 = new ThanhphanHecua.PointLabel(D2den, "T2");
                ret.Add(tpD1DenT2);
            }


            // Any non-empty panels list replaces the single T3 with one T3.n label per panel, even
            // when the pattern has no T3 or the code is unknown; the pattern's own T3 point is
            // then not used.
            if (panels.Count > 0)
            {
                List<ThanhphanHecua.PointLabel> tpt3nhieuphan = BuildNumberedTags(panels);
                ret.AddRange(tpt3nhieuphan);
            }
            else if (tpD1DenT3 != null)
            {
                // With no panels, T3 moves 65 in the negative Y direction, so (150, 400) becomes
                // (150, 335).
                D3den = new PointF(D3den.X, D3den.Y - khangcachden);
                tpD1DenT3 = new ThanhphanHecua.PointLabel(D3den, "T3");
                ret.Add(tpD1DenT3);
            }
            // T4 and T5 are added at their computed points with no offset.
            if (tpD1DenT4 != null)
            {
                ret.Add(tpD1DenT4);
            }
            if (tpD1DenT5 != null)
            {
                ret.Add(tpD1DenT5);
            }
            if (tpD1DenT6 != null)
            {
                // T6 moves the opposite way to T3, +65 in Y, so (150, 0) becomes (150, 65).
                D6den = new PointF(D6den.X, D6den.Y + khangcachden);
                tpD1DenT6 = new ThanhphanHecua.PointLabel(D6den, "T6");
                ret.Add(tpD1DenT6);
            }
            if (tpD1DenT7 != null)
            {
                // T7 and T8 are shifted like T3, but by setting Position on the label already
                // built instead of making a new one; the outcome is the same because that label
                // was created in this call.
                D7den = new PointF(D7den.X, D7den.Y - khangcachden);
                tpD1DenT7.Position = D7den;
                ret.Add(tpD1DenT7);
            }
            if (tpD1DenT8 != null)
            {
                D8den = new PointF(D8den.X, D8den.Y - khangcachden);
                tpD1DenT8.Position = D8den;
                ret.Add(tpD1DenT8);
            }
            // Without panels this holds at most eight labels; with panels, at most seven fixed
            // labels plus one per panel.
            return ret;
        }


        /// <summary>
        /// Labels each panel T3.1, T3.2 and so on in list order, placed at PointCalculator.Midpoint
        /// of the panel's OuterFirst and OuterSecond and then moved 65 in the negative Y direction.
        /// An empty list gives an empty result, and a null list throws at Count.
        /// </summary>
        public static List<ThanhphanHecua.PointLabel> BuildNumberedTags(
            List<ThanhphanHecua.DoorPanel2> panels
            )
        {
            List<ThanhphanHecua.PointLabel> res = new List<ThanhphanHecua.PointLabel>();
            float khangcachden = 65;
            for (int i = 0; i < panels.Count; i++)
            {
                ThanhphanHecua.DoorPanel2 item = panels[i];
                // Numbering is 1-based: index 0 gives "T3.1" and index 4 gives "T3.5".
                string text = "T3." + (i + 1).ToString();
                PointF tp = PointCalculator.Midpoint(item.OuterFirst, item.OuterSecond);

                // Same 65-unit negative-Y shift as the single T3 in BuildTagsForPattern; the two
                // constants are separate, so both must be changed together to keep numbered and
                // single T3 labels at the same offset.
                tp = new PointF(tp.X, tp.Y - khangcachden);
                ThanhphanHecua.PointLabel tpT3 = new ThanhphanHecua.PointLabel(tp, text);
                res.Add(tpT3);

            }
            return res;
        }


        /// <summary>
        /// Makes the two connector end labels, pM1 at AnchorStart and pM2 at AnchorEnd, in that
        /// order and with no offset; a null connector throws.
        /// </summary>
        public static List<ThanhphanHecua.PointLabel> CreateMarkerTags(

                    ThanhphanHecua.ConnectorShape connector
                )
        {
            ThanhphanHecua.PointLabel tpM1 = new ThanhphanHecua.PointLabel(connector.AnchorStart, "pM1");
            ThanhphanHecua.PointLabel tpM2 = new ThanhphanHecua.PointLabel(connector.AnchorEnd, "pM2");
            return new List<ThanhphanHecua.PointLabel>() { tpM1, tpM2 };
        }

        /// <summary>
        /// Returns the first point that CircleTwoPointIntersections gives for the circle centred on
        /// (a, b) with radius R, passed the p5–p6 midpoint and the centre itself as its two points.
        /// </summary>
        private static PointF FirstArcIntersection(PointF p5, PointF p6, float R, float a, float b)
        {
            PointF px = SulyToado.PointCalculator.Midpoint(p5, p6);
            PointF t = new PointF(a, b);
            // Index [0] throws if the call returns no points.
            PointF ptmp = SulyDuonghinhhoc.CircleIntersections.CircleTwoPointIntersections(a, b, R, px, t)[0];
            return ptmp;
        }
        /// <summary>
        /// Same query as FirstArcIntersection, built from the p7–p8 midpoint, but returns the
        /// second result instead of the first.
        /// </summary>
        private static PointF SecondArcIntersection(PointF p7, PointF p8, float R, float a, float b)
        {
            PointF px = SulyToado.PointCalculator.Midpoint(p7, p8);
            PointF t = new PointF(a, b);
            // Index [1] throws unless the call returns at least two points.
            PointF ptmp = SulyDuonghinhhoc.CircleIntersections.CircleTwoPointIntersections(a, b, R, px, t)[1];
            return ptmp;
        }
        /// <summary>
        /// Only forwards to SecondArcIntersection; callers pass the second circle's centre and R2,
        /// which is how T6 in patterns 81–95 comes from that circle.
        /// </summary>
        private static PointF SecondArcIntersectionOfCircle2(PointF p7, PointF p8, float R, float a, float b)
        {
            PointF px = SecondArcIntersection(p7, p8, R, a, b);
            return px;
        }
    }

}
