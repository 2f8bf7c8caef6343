/*
 * Turns the corner points of one panel outline into the list of frame pieces cut for it.
 * CalculatePieces uses the shape code to pick one branch. That branch measures each side it uses,
 * either as a straight distance or as a circle arc length, and takes two end values per side from
 * the corners and their pK companion points. It then builds one Component per side with its fit,
 * code string and count. Afterwards the eight side slots are filtered by length, side 3 can be
 * dropped on request, and the list is passed through ProfileAggregator.SwapDimensions before it is
 * returned. Nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BravaTia.eProfilevaPhoi;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.SulyToado;
namespace BravaTia.LaysolieuSanxuat_Hecua
{
    /// <summary>
    /// The class has no fields. Its only member is a static method, so calls share no state and can
    /// be made without creating an instance.
    /// </summary>
    public class PanelCutter
    {
        #region Phương pháp hỗ trợ tính toán

        /// <summary>
        /// p1 to p12 are outline corners, and pK1 to pK12 are the companion points read together
        /// with the corner of the same number. pma1 to pma8 are the code strings handed to the
        /// pieces. ptam with R and ptam2 with R2 are the two circles read by the curved shapes, and
        /// pmahinhdang is the shape code. pcount is given unchanged to every piece, and pskipSide3
        /// drops slot 3 after the branch has run. A branch reads only the points it names, so the
        /// other arguments have no effect on that shape.
        /// </summary>
        public static List<Component> CalculatePieces(PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, PointF p6, PointF p7, PointF p8, PointF p9, PointF p10, PointF p11, PointF p12,
                                                          PointF pK1, PointF pK2, PointF pK3, PointF pK4, PointF pK5, PointF pK6, PointF pK7, PointF pK8, PointF pK9, PointF pK10, PointF pK11, PointF pK12,
                                                          String pma1, String pma2, String pma3, String pma4, String pma5, String pma6, String pma7, String pma8,
                                                          PointF ptam, float R, PointF ptam2, float R2, int pmahinhdang, int pcount, Boolean pskipSide3)
        {

            // There is one length per side slot, and every slot starts at 0. A slot that the
            // chosen branch never sets stays at 0, and that alone keeps its piece out of the
            // returned list at the end.
            float L1 = 0, L2 = 0, L3 = 0, L4 = 0, L5 = 0, L6 = 0, L7 = 0, L8 = 0;
            // These are the pieces for slots 1 to 8, matched by number to L1 to L8. A slot the
            // branch does not build stays null. It is never added, because it is only added when
            // its length is above 0, and an unset length is 0.
            Component line1 = null, line2 = null, line3 = null, line4 = null, line5 = null, line6 = null, line7 = null, line8 = null;

            // Shape 1 is a closed four-sided outline p1→p2→p3→p4→p1 in slots 1 to 4. Each corner
            // gives two values, one on each side of its pK point. A side takes the value at its
            // first point as its start and the value at its second point as its end. For example,
            // side 1 (p1→p2) starts with a11, taken at p1 between pK1 and p2, and ends with a12,
            // taken at p2 between p1 and pK2. Odd slots fit Outer and even slots fit Inner.
            if (pmahinhdang == 1)
            {
                L1 = MathUtil.DistanceRoundedAlt(p1, p2);
                L2 = MathUtil.DistanceRoundedAlt(p2, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p1);

                // a11m is the part of corner p1 that lies on the p4 side of pK1. Side 4 runs p4→p1
                // and ends at that corner, so a11m becomes the end value of line4, not part of
                // line1.
                float a11m = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                float a11 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p2);
                float a12 = GeometryMeasure.AngleAtVertexRounded(p1, p2, pK2);
                float a13 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
                float a15 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                float a17 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);



                // Component takes the length, the start value, the end value, the fit, the code
                // string and the count, in that order. This branch passes each side's own pma
                // string and the shared pcount.
                line1 = new Component(L1, a11, a12, Fit.Outer, pma1, pcount);
                line2 = new Component(L2, a13, a14, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a15, a16, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a17, a11m, Fit.Inner, pma4, pcount);
            }

            // Shape 2 keeps corners p1, p3 and p4 but splits the top between p7 and p8 around a
            // third point p9, which gives six sides. Sides 1 to 4 are measured from point to
            // point. The two short pieces in slots 7 and 8 are measured from the derived points
            // KH1 and KH2 to pK9, not to p9 itself. So their lengths depend on where pK7, pK8 and
            // pK9 lie.
            if (pmahinhdang == 2)
            {
                // KH1 comes from p7 and pK7 through PointCalculator.ProjectToXAgain, and KH2 comes
                // from p8 and pK8 through ProjectToYAlt. They serve only as the far ends of L7 and
                // L8 and are not used for any corner value.
                PointF KH1 = PointCalculator.ProjectToXAgain(p7, pK7);
                PointF KH2 = PointCalculator.ProjectToYAlt(p8, pK8);

                L1 = MathUtil.DistanceRoundedAlt(p1, p7);
                L7 = MathUtil.DistanceRoundedAlt(KH1, pK9);
                L8 = MathUtil.DistanceRoundedAlt(pK9, KH2);
                L2 = MathUtil.DistanceRoundedAlt(p8, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p1);

                float a11m = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                float a11 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                float a12 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                // k12 is the second part of corner p7, taken against p9, and it opens line7. k13
                // is the part of corner p8 facing p9, and it closes line8. The two short pieces
                // therefore share corners p7 and p8 with sides 1 and 2.
                float k12 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p9);
                float k13 = GeometryMeasure.AngleAtVertexRounded(p9, p8, pK8);
                float a13 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
                float a15 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                float a17 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);

                // Corner p9 is split around pK9: z12 closes line7 and z13 opens line8. If pK9
                // moves, the two end values change together, and the two lengths L7 and L8 change
                // with them.
                float z12 = GeometryMeasure.AngleAtVertexRounded(p7, p9, pK9);
                float z13 = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p8);

                line1 = new Component(L1, a11, a12, Fit.Outer, pma1, pcount);
                // In this shape slot 7 takes the pma5 string and slot 8 takes the pma6 string.
                // Slot 7 fits Outer and slot 8 fits Inner.
                line7 = new Component(L7, k12, z12, Fit.Outer, pma5, pcount);
                line8 = new Component(L8, z13, k13, Fit.Inner, pma6, pcount);
                line2 = new Component(L2, a13, a14, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a15, a16, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a17, a11m, Fit.Inner, pma4, pcount);
            }
            // Shape 3 replaces corner p1 with three points, p5, p7 and p6, which gives six sides.
            // Sides 1 to 4 run p6→p2→p3→p4→p5. Slots 5 and 6 are measured from the derived points
            // KH1 and KH2 to pK7 and meet around p7. This is the same kind of split as shape 2,
            // but on the opposite corner of the outline.
            if (pmahinhdang == 3)
            {
                // The projection calls are swapped compared with shape 2. KH1 applies
                // ProjectToYAlt to p5 and pK5, and KH2 applies ProjectToXAgain to p6 and pK6. Each
                // derived point is used only as the outer end of L5 or L6.
                PointF KH1 = PointCalculator.ProjectToYAlt(p5, pK5);
                PointF KH2 = PointCalculator.ProjectToXAgain(p6, pK6);

                L1 = MathUtil.DistanceRoundedAlt(p6, p2);
                L2 = MathUtil.DistanceRoundedAlt(p2, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p5);
                L5 = MathUtil.DistanceRoundedAlt(KH1, pK7);
                L6 = MathUtil.DistanceRoundedAlt(pK7, KH2);

                float a11 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                float a12 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                float a13 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
                float a14 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                float a16 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                float a18 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p7);
                // k12 and k13 split corner p6 around pK6: k13 opens line1 (p6→p2), and k12 closes
                // line6, the piece coming from p7.
                float k12 = GeometryMeasure.AngleAtVertexRounded(p7, p6, pK6);
                float k13 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p2);
                // Both z values are taken at p7 with pK7 as the first argument, one against p5 and
                // one against p6. z12 closes line5 and z13 opens line6.
                float z12 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p5);
                float z13 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p6);

                line1 = new Component(L1, k13, a11, Fit.Outer, pma1, pcount);
                line2 = new Component(L2, a12, a13, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a14, a15, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a16, a17, Fit.Inner, pma4, pcount);
                // Here slot 5 fits Outer and slot 6 fits Inner. This differs from most later
                // shapes, where slots 5 to 8 fit Center.
                line5 = new Component(L5, a18, z12, Fit.Outer, pma5, pcount);
                line6 = new Component(L6, z13, k12, Fit.Inner, pma6, pcount);
            }

            // Shape 4 is a four-sided outline p6→p3→p4→p5→p6 stored in slots 2 to 5. Slot 1 is
            // never set, so it stays 0 and is dropped. The closing side p5→p6 in slot 5 fits
            // Center. The other three alternate between Inner and Outer.
            if (pmahinhdang == 4)
            {
                L2 = MathUtil.DistanceRoundedAlt(p6, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p5);
                L5 = MathUtil.DistanceRoundedAlt(p5, p6);

                // The corner values run a11 to a18 around the outline, two per corner. a11 and a12
                // are at p3, a13 and a14 at p4, a15 and a16 at p5, and a17 and a18 at p6.
                float a11 = GeometryMeasure.AngleAtVertexRounded(p6, p3, pK3);
                float a12 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
                float a13 = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                float a14 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                float a16 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                float a18 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p3);

                // line2 starts with a18, the part of corner p6 between pK6 and p3, and ends with
                // a11 at p3. The side's first point is p6 even though it sits in slot 2.
                line2 = new Component(L2, a18, a11, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a12, a13, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a14, a15, Fit.Inner, pma4, pcount);
                line5 = new Component(L5, a16, a17, Fit.Center, pma5, pcount);
            }
            // Shape 5 is four sides p8→p3→p4→p7→p8 in slots 2, 3, 4 and 6. Slots 1, 5, 7 and 8
            // stay at 0. The side between p7 and p8 is in slot 6, fits Center and carries the pma6
            // string.
            if (pmahinhdang == 5)
            {
                L2 = MathUtil.DistanceRoundedAlt(p8, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p7);
                L6 = MathUtil.DistanceRoundedAlt(p7, p8);

                float a11 = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
                float a12 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
                float a13 = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                float a14 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p7);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7);
                float a16 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                float a18 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);

                // line2 (p8→p3) opens with a18 from corner p8 and closes with a11 from corner p3.
                // line6 closes with a17 at p8, so the two sides meeting at p8 use the two values
                // on either side of pK8.
                line2 = new Component(L2, a18, a11, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a12, a13, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a14, a15, Fit.Inner, pma4, pcount);
                line6 = new Component(L6, a16, a17, Fit.Center, pma6, pcount);
            }
            // Shape 6 is five sides p6→p2→p3→p4→p5→p6 in slots 1 to 5. The values a11 to a20
            // follow the outline two per corner. a20 at p6 wraps around to become the start of
            // line1. The closing side p5→p6 fits Center.
            if (pmahinhdang == 6)
            {
                L1 = MathUtil.DistanceRoundedAlt(p6, p2);
                L2 = MathUtil.DistanceRoundedAlt(p2, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p5);
                L5 = MathUtil.DistanceRoundedAlt(p5, p6);

                float a11 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                float a12 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                float a13 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
                float a14 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                float a16 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                float a18 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
                float a19 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                float a20 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p2);

                line1 = new Component(L1, a20, a11, Fit.Outer, pma1, pcount);
                line2 = new Component(L2, a12, a13, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a14, a15, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a16, a17, Fit.Inner, pma4, pcount);
                line5 = new Component(L5, a18, a19, Fit.Center, pma5, pcount);

            }
            // Shape 7 is five sides: p1→p7, p7→p8, p8→p3, p3→p4 and p4→p1. The piece between p7
            // and p8 is in slot 6 and fits Center. Corner p1 is split into a17m, which ends line4,
            // and a17, which starts line1.
            if (pmahinhdang == 7)
            {
                L1 = MathUtil.DistanceRoundedAlt(p1, p7);
                L2 = MathUtil.DistanceRoundedAlt(p8, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p1);
                L6 = MathUtil.DistanceRoundedAlt(p7, p8);


                float a17m = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                float a17 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                float a13 = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
                float a13m = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                float a17mm = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                float a18 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                float a18m = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
                float a13mm = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                float a15 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);


                // The pieces are built in outline order (1, 6, 2, 3, 4), but this order does not
                // affect the result. The list is always put together by slot number at the end.
                line1 = new Component(L1, a17, a18, Fit.Outer, pma1, pcount);
                line6 = new Component(L6, a18m, a13mm, Fit.Center, pma6, pcount);
                line2 = new Component(L2, a15, a13, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a13m, a14, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a17mm, a17m, Fit.Inner, pma4, pcount);
            }

            // Shape 8 is a three-sided outline p6→p3→p5→p6 in slots 2, 3 and 5, with the closing
            // side p5→p6 fitted Center. Each corner is split around its pK point, so the three
            // corners give the six end values a11 to a16.
            if (pmahinhdang == 8)
            {
                L2 = MathUtil.DistanceRoundedAlt(p6, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p5);
                L5 = MathUtil.DistanceRoundedAlt(p5, p6);

                float a11 = GeometryMeasure.AngleAtVertexRounded(p6, p3, pK3);
                float a12 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p5);
                float a13 = GeometryMeasure.AngleAtVertexRounded(p3, p5, pK5);
                float a14 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                float a16 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p3);


                // line2 (p6→p3) starts with a16, the part of corner p6 facing p3, and ends with
                // a11 at p3. line5 ends with a15 at p6, so the two sides share corner p6 across
                // pK6.
                line2 = new Component(L2, a16, a11, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a12, a13, Fit.Outer, pma3, pcount);
                line5 = new Component(L5, a14, a15, Fit.Center, pma5, pcount);
            }
            // Shape 9 is three sides p8→p4→p7→p8 in slots 3, 4 and 6, with slot 6 fitted Center.
            // Side 3 starts at p8, not p3. Its start a18 is the part of corner p8 facing p4, and
            // it ends with a13 at p4.
            if (pmahinhdang == 9)
            {
                L3 = MathUtil.DistanceRoundedAlt(p8, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p7);
                L6 = MathUtil.DistanceRoundedAlt(p7, p8);

                float a13 = GeometryMeasure.AngleAtVertexRounded(p8, p4, pK4);
                float a14 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p7);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7);
                float a16 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                float a18 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p4);

                line3 = new Component(L3, a18, a13, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a14, a15, Fit.Inner, pma4, pcount);
                line6 = new Component(L6, a16, a17, Fit.Center, pma6, pcount);
            }
            // Shape 10 is four sides p1→p2→p11→p12→p1 in slots 1, 2, 8 and 4. The Center side
            // p11→p12 is stored in slot 8 and takes the pma8 string. Corner p1 gives a16 to the
            // end of line4 and a17 to the start of line1.
            if (pmahinhdang == 10)
            {
                L1 = MathUtil.DistanceRoundedAlt(p1, p2);
                L2 = MathUtil.DistanceRoundedAlt(p2, p11);
                L4 = MathUtil.DistanceRoundedAlt(p12, p1);
                L8 = MathUtil.DistanceRoundedAlt(p11, p12);

                float a16 = GeometryMeasure.AngleAtVertexRounded(p12, p1, pK1);
                float a17 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p2);
                float a11 = GeometryMeasure.AngleAtVertexRounded(p1, p2, pK2);
                float a12 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p11);
                float a12m = GeometryMeasure.AngleAtVertexRounded(p2, p11, pK11);
                float a13 = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                float a16m = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p1);

                line1 = new Component(L1, a17, a11, Fit.Outer, pma1, pcount);
                line2 = new Component(L2, a12, a12m, Fit.Inner, pma2, pcount);
                line8 = new Component(L8, a13, a15, Fit.Center, pma8, pcount);
                line4 = new Component(L4, a16m, a16, Fit.Inner, pma4, pcount);

            }
            // Shape 11 follows shape 10, but the Center side runs p9→p10 in slot 7 with the pma7
            // string. Corner p9 is split around pK9. line2 ends with a12mm (p2, p9, pK9), and
            // line7 starts with a13 (p10, p9, pK9).
            if (pmahinhdang == 11)
            {
                L1 = MathUtil.DistanceRoundedAlt(p1, p2);
                L2 = MathUtil.DistanceRoundedAlt(p2, p9);
                L4 = MathUtil.DistanceRoundedAlt(p10, p1);
                L7 = MathUtil.DistanceRoundedAlt(p9, p10);

                float a16 = GeometryMeasure.AngleAtVertexRounded(p10, p1, pK1);
                float a17 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p2);
                float a11 = GeometryMeasure.AngleAtVertexRounded(p1, p2, pK2);
                float a12 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p9);
                float a12m = GeometryMeasure.AngleAtVertexRounded(p2, p9, p10);
                float a12mm = GeometryMeasure.AngleAtVertexRounded(p2, p9, pK9);
                float a13 = GeometryMeasure.AngleAtVertexRounded(p10, p9, pK9);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p9, p10, p1);
                float a15m = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                // a16m is the part of corner p10 facing p1, and it opens line4. a15m is the part
                // facing p9, and it closes line7.
                float a16m = GeometryMeasure.AngleAtVertexRounded(p1, p10, pK10);

                line1 = new Component(L1, a17, a11, Fit.Outer, pma1, pcount);
                line2 = new Component(L2, a12, a12mm, Fit.Inner, pma2, pcount);
                line7 = new Component(L7, a13, a15m, Fit.Center, pma7, pcount);
                line4 = new Component(L4, a16m, a16, Fit.Inner, pma4, pcount);
            }

            // Shape 12 is five sides p1→p2→p3→p11→p12→p1 in slots 1, 2, 3, 8 and 4. Corner p11 is
            // split by pK11 into a16mm, which closes line3, and a16m3, which opens line8. Corner
            // p12 is split into a14m for the end of line8 and a17 for the start of line4.
            if (pmahinhdang == 12)
            {
                L1 = MathUtil.DistanceRoundedAlt(p1, p2);
                L2 = MathUtil.DistanceRoundedAlt(p2, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p11);
                L4 = MathUtil.DistanceRoundedAlt(p12, p1);
                L8 = MathUtil.DistanceRoundedAlt(p11, p12);


                float a11 = GeometryMeasure.AngleAtVertexRounded(p12, p1, pK1);
                float a12 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p2);
                float a13 = GeometryMeasure.AngleAtVertexRounded(p1, p2, pK2);
                float a14 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
                float a16 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p11);
                float a16m = GeometryMeasure.AngleAtVertexRounded(p3, p11, p12);
                float a16mm = GeometryMeasure.AngleAtVertexRounded(p3, p11, pK11);
                float a16m3 = GeometryMeasure.AngleAtVertexRounded(p12, p11, pK11);
                float a13m = GeometryMeasure.AngleAtVertexRounded(p11, p12, p1);
                float a14m = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p1, p12, pK12);

                line1 = new Component(L1, a12, a13, Fit.Outer, pma1, pcount);
                line2 = new Component(L2, a14, a15, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a16, a16mm, Fit.Outer, pma3, pcount);
                line8 = new Component(L8, a16m3, a14m, Fit.Center, pma8, pcount);
                line4 = new Component(L4, a17, a11, Fit.Inner, pma4, pcount);
            }

            // Shape 13 is five sides p1→p2→p9→p10→p4→p1 in slots 1, 2, 7, 3 and 4, with p9→p10 as
            // the Center side in slot 7. Side 3 runs p10→p4. It starts with a16, taken at p10
            // between p4 and pK10, and ends with a13 at p4.
            if (pmahinhdang == 13)
            {
                L1 = MathUtil.DistanceRoundedAlt(p1, p2);
                L2 = MathUtil.DistanceRoundedAlt(p2, p9);
                L7 = MathUtil.DistanceRoundedAlt(p9, p10);
                L3 = MathUtil.DistanceRoundedAlt(p10, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p1);

                float a18 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                float a17 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p2);
                float a11 = GeometryMeasure.AngleAtVertexRounded(p1, p2, pK2);
                float a12 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p9);
                float a13 = GeometryMeasure.AngleAtVertexRounded(p10, p4, pK4);
                float a13m = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                float a12m = GeometryMeasure.AngleAtVertexRounded(p2, p9, pK9);
                float a12mm = GeometryMeasure.AngleAtVertexRounded(p10, p9, pK9);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p9, p10, p4);
                float a15m = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p4, p10, pK10);

                line1 = new Component(L1, a17, a11, Fit.Outer, pma1, pcount);
                line2 = new Component(L2, a12, a12m, Fit.Inner, pma2, pcount);
                line7 = new Component(L7, a12mm, a15m, Fit.Center, pma7, pcount);
                line3 = new Component(L3, a16, a13, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a13m, a18, Fit.Inner, pma4, pcount);
            }
            // Shape 14 is a triangle p12→p2→p11→p12 in slots 1, 2 and 8, so slots 3 to 7 stay 0
            // and are left out. Side 1 starts at p12 with a15 (p2, p12, pK12) and ends at p2 with
            // a11.
            if (pmahinhdang == 14)
            {
                L1 = MathUtil.DistanceRoundedAlt(p12, p2);
                L2 = MathUtil.DistanceRoundedAlt(p2, p11);
                L8 = MathUtil.DistanceRoundedAlt(p11, p12);

                float a11 = GeometryMeasure.AngleAtVertexRounded(p12, p2, pK2);
                float a12 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p11);
                float a12m = GeometryMeasure.AngleAtVertexRounded(p2, p11, pK11);
                float a13 = GeometryMeasure.AngleAtVertexRounded(p12, p11, pK11);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p2, p12, pK12);

                line1 = new Component(L1, a15, a11, Fit.Outer, pma1, pcount);
                line2 = new Component(L2, a12, a12m, Fit.Inner, pma2, pcount);
                line8 = new Component(L8, a13, a14, Fit.Center, pma8, pcount);
            }
            // Shape 15 is a triangle p1→p9→p10→p1 in slots 1, 7 and 4, with the Center side p9→p10
            // in slot 7. Corner p1 gives a18 to the end of line4 and a17 to the start of line1.
            if (pmahinhdang == 15)
            {
                L1 = MathUtil.DistanceRoundedAlt(p1, p9);
                L4 = MathUtil.DistanceRoundedAlt(p10, p1);
                L7 = MathUtil.DistanceRoundedAlt(p9, p10);

                float a18 = GeometryMeasure.AngleAtVertexRounded(p10, p1, pK1);
                float a17 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p9);
                float a17m = GeometryMeasure.AngleAtVertexRounded(p1, p9, pK9);
                float a12m = GeometryMeasure.AngleAtVertexRounded(p10, p9, pK9);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p1, p10, pK10);

                line1 = new Component(L1, a17, a17m, Fit.Outer, pma1, pcount);
                line7 = new Component(L7, a12m, a15, Fit.Center, pma7, pcount);
                line4 = new Component(L4, a16, a18, Fit.Inner, pma4, pcount);
            }
            // Shape 16 is four sides p6→p2→p3→p5→p6 in slots 1, 2, 3 and 5. Corner p5 is split by
            // pK5 into a15, which ends line3, and a16m2, which starts line5. Corner p6 is split
            // into a16, which ends line5, and a18, which starts line1.
            if (pmahinhdang == 16)
            {
                L1 = MathUtil.DistanceRoundedAlt(p6, p2);
                L2 = MathUtil.DistanceRoundedAlt(p2, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p5);
                L5 = MathUtil.DistanceRoundedAlt(p5, p6);

                float a11 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                float a12 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                float a13 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
                float a14 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p5);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p3, p5, pK5);
                float a16m2 = GeometryMeasure.AngleAtVertexRounded(p6, p5, pK5);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                float a18 = GeometryMeasure.AngleAtVertexRounded(p2, p6, pK6);

                line1 = new Component(L1, a18, a11, Fit.Outer, pma1, pcount);
                line2 = new Component(L2, a12, a13, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a14, a15, Fit.Outer, pma3, pcount);
                line5 = new Component(L5, a16m2, a16, Fit.Center, pma5, pcount);
            }
            // Shape 17 is four sides p1→p7→p8→p4→p1 in slots 1, 6, 3 and 4. The piece between p7
            // and p8 fits Center. Side 3 starts at p8 rather than p3: it opens with a14m2 at p8
            // and closes with a14 at p4.
            if (pmahinhdang == 17)
            {
                L1 = MathUtil.DistanceRoundedAlt(p1, p7);
                L3 = MathUtil.DistanceRoundedAlt(p8, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p1);
                L6 = MathUtil.DistanceRoundedAlt(p7, p8);

                float a17 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                float a18 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p8, p4, pK4);
                float a17m = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                float a18m = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                float a13m2 = GeometryMeasure.AngleAtVertexRounded(p8, p7, pK7);
                float a13m = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                float a14m2 = GeometryMeasure.AngleAtVertexRounded(p4, p8, pK8);

                line1 = new Component(L1, a18, a18m, Fit.Outer, pma1, pcount);
                line6 = new Component(L6, a13m2, a13m, Fit.Center, pma6, pcount);
                line3 = new Component(L3, a14m2, a14, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a17m, a17, Fit.Inner, pma4, pcount);
            }

            // Shape 18 is six sides p6→p7→p8→p3→p4→p5→p6 in slots 1, 6, 2, 3, 4 and 5. There are
            // two Center sides: slot 6 between p7 and p8, and slot 5 between p5 and p6. Each
            // corner is split around its pK point, and the two parts go to the two sides that meet
            // there.
            if (pmahinhdang == 18)
            {
                L1 = MathUtil.DistanceRoundedAlt(p6, p7);
                L2 = MathUtil.DistanceRoundedAlt(p8, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p5);
                L5 = MathUtil.DistanceRoundedAlt(p5, p6);
                L6 = MathUtil.DistanceRoundedAlt(p7, p8);

                float a13m = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
                float a14 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                float a16 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                float a16m2 = GeometryMeasure.AngleAtVertexRounded(p6, p5, pK5);
                float a16m = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                float a18 = GeometryMeasure.AngleAtVertexRounded(p2, p6, pK6);
                float a11 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                float a11m = GeometryMeasure.AngleAtVertexRounded(p8, p7, pK7);
                float a13m2 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                float a13m3 = GeometryMeasure.AngleAtVertexRounded(p3, p8, pK8);

                // Each corner's pair of values is handed out in outline order. At p7, a11 ends
                // line1 and a11m starts line6. At p8, a13m2 ends line6 and a13m3 starts line2.
                line1 = new Component(L1, a18, a11, Fit.Outer, pma1, pcount);
                line6 = new Component(L6, a11m, a13m2, Fit.Center, pma6, pcount);
                line2 = new Component(L2, a13m3, a13m, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a14, a15, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a16, a17, Fit.Inner, pma4, pcount);
                line5 = new Component(L5, a16m2, a16m, Fit.Center, pma5, pcount);
            }

            // Shape 19 is four sides p5→p6→p7→p8→p5 in slots 5, 1, 6 and 3. The Outer slots 1 and
            // 3 alternate with the Center slots 5 and 6, and slots 2 and 4 stay empty. Side 3 is
            // the closing side from p8 back to p5. It starts with a13m2 at p8 and ends with a13 at
            // p5.
            if (pmahinhdang == 19)
            {
                L5 = MathUtil.DistanceRoundedAlt(p5, p6);
                L1 = MathUtil.DistanceRoundedAlt(p6, p7);
                L6 = MathUtil.DistanceRoundedAlt(p7, p8);
                L3 = MathUtil.DistanceRoundedAlt(p8, p5);

                float a13 = GeometryMeasure.AngleAtVertexRounded(p8, p5, pK5);
                float a16m = GeometryMeasure.AngleAtVertexRounded(p6, p5, pK5);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                float a12 = GeometryMeasure.AngleAtVertexRounded(p7, p6, pK6);
                float a11 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                float a11m = GeometryMeasure.AngleAtVertexRounded(p8, p7, pK7);
                float a13m = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                float a13m2 = GeometryMeasure.AngleAtVertexRounded(p5, p8, pK8);


                line3 = new Component(L3, a13m2, a13, Fit.Outer, pma3, pcount);
                line5 = new Component(L5, a16m, a16, Fit.Center, pma5, pcount);
                line1 = new Component(L1, a12, a11, Fit.Outer, pma1, pcount);
                line6 = new Component(L6, a11m, a13m, Fit.Center, pma6, pcount);
            }

            // Shape 20 is six sides p6→p2→p3→p11→p12→p5→p6 in slots 1, 2, 3, 8, 4 and 5, with
            // slots 8 and 5 fitted Center. Corner p11 gives a12m to the end of line3 and a14m to
            // the start of line8. Corner p12 gives a14m2 to line8 and a17 to line4.
            if (pmahinhdang == 20)
            {
                L1 = MathUtil.DistanceRoundedAlt(p6, p2);
                L2 = MathUtil.DistanceRoundedAlt(p2, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p11);
                L8 = MathUtil.DistanceRoundedAlt(p11, p12);
                L4 = MathUtil.DistanceRoundedAlt(p12, p5);
                L5 = MathUtil.DistanceRoundedAlt(p5, p6);

                float a11 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                float a12 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                float a13 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
                float a14 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p11);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p12, p5, pK5);
                float a16m2 = GeometryMeasure.AngleAtVertexRounded(p6, p5, pK5);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                float a18 = GeometryMeasure.AngleAtVertexRounded(p2, p6, pK6);
                float a12m = GeometryMeasure.AngleAtVertexRounded(p3, p11, pK11);
                float a14m = GeometryMeasure.AngleAtVertexRounded(p12, p11, pK11);
                float a14m2 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p5, p12, pK12);

                line1 = new Component(L1, a18, a11, Fit.Outer, pma1, pcount);
                line2 = new Component(L2, a12, a13, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a14, a12m, Fit.Outer, pma3, pcount);
                line8 = new Component(L8, a14m, a14m2, Fit.Center, pma8, pcount);
                line4 = new Component(L4, a17, a15, Fit.Inner, pma4, pcount);
                line5 = new Component(L5, a16m2, a16, Fit.Center, pma5, pcount);
            }

            // Shape 21 is six sides p1→p7→p8→p9→p10→p4→p1 in slots 1, 6, 2, 7, 3 and 4. Side 2
            // here is the short piece p8→p9, with a Center side on each side of it in slots 6 and
            // 7. Corner p4 gives a14 to the end of line3 and a17m to the start of line4.
            if (pmahinhdang == 21)
            {
                L1 = MathUtil.DistanceRoundedAlt(p1, p7);
                L2 = MathUtil.DistanceRoundedAlt(p8, p9);
                L3 = MathUtil.DistanceRoundedAlt(p10, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p1);
                L6 = MathUtil.DistanceRoundedAlt(p7, p8);
                L7 = MathUtil.DistanceRoundedAlt(p9, p10);

                float a17 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                float a18 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p10, p4, pK4);
                float a17m = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                float a18m = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                float a13m2 = GeometryMeasure.AngleAtVertexRounded(p8, p7, pK7);
                float a13m = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                float a12 = GeometryMeasure.AngleAtVertexRounded(p9, p8, pK8);
                float a12m = GeometryMeasure.AngleAtVertexRounded(p8, p9, pK9);
                float a12mm = GeometryMeasure.AngleAtVertexRounded(p10, p9, pK9);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                float a15m = GeometryMeasure.AngleAtVertexRounded(p4, p10, pK10);

                line1 = new Component(L1, a18, a18m, Fit.Outer, pma1, pcount);
                line6 = new Component(L6, a13m2, a13m, Fit.Center, pma6, pcount);
                line2 = new Component(L2, a12, a12m, Fit.Inner, pma2, pcount);
                line7 = new Component(L7, a12mm, a15, Fit.Center, pma7, pcount);
                line3 = new Component(L3, a15m, a14, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a17m, a17, Fit.Inner, pma4, pcount);
            }

            // Shape 22 is four sides p12→p2→p3→p11→p12 in slots 1, 2, 3 and 8. Only the closing
            // side p11→p12 fits Center. Side 1 starts at p12 with a16 and ends at p2 with a11.
            if (pmahinhdang == 22)
            {
                L1 = MathUtil.DistanceRoundedAlt(p12, p2);
                L2 = MathUtil.DistanceRoundedAlt(p2, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p11);
                L8 = MathUtil.DistanceRoundedAlt(p11, p12);

                float a11 = GeometryMeasure.AngleAtVertexRounded(p12, p2, pK2);
                float a12 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                float a13 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
                float a14 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p11);
                float a14m = GeometryMeasure.AngleAtVertexRounded(p3, p11, pK11);
                float a14m2 = GeometryMeasure.AngleAtVertexRounded(p12, p11, pK11);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p2, p12, pK12);

                line1 = new Component(L1, a16, a11, Fit.Outer, pma1, pcount);
                line2 = new Component(L2, a12, a13, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a14, a14m, Fit.Outer, pma3, pcount);
                line8 = new Component(L8, a14m2, a15, Fit.Center, pma8, pcount);
            }
            // Shape 23 is four sides p1→p9→p10→p4→p1 in slots 1, 7, 3 and 4, with slot 7 as the
            // Center side. Corner p9 gives a17m to the end of line1 and a12m2 to the start of
            // line7. Corner p10 gives a12 to line7 and a15 to line3.
            if (pmahinhdang == 23)
            {
                L1 = MathUtil.DistanceRoundedAlt(p1, p9);
                L7 = MathUtil.DistanceRoundedAlt(p9, p10);
                L3 = MathUtil.DistanceRoundedAlt(p10, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p1);

                float a16 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                float a17 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p9);
                float a13 = GeometryMeasure.AngleAtVertexRounded(p10, p4, pK4);
                float a16m = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                float a17m = GeometryMeasure.AngleAtVertexRounded(p1, p9, pK9);
                float a12m2 = GeometryMeasure.AngleAtVertexRounded(p10, p9, pK9);
                float a12 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p4, p10, pK10);

                line1 = new Component(L1, a17, a17m, Fit.Outer, pma1, pcount);
                line7 = new Component(L7, a12m2, a12, Fit.Center, pma7, pcount);
                line3 = new Component(L3, a15, a13, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a16m, a16, Fit.Inner, pma4, pcount);
            }

            // Shape 24 is six sides p1→p2→p9→p10→p11→p12→p1 in slots 1, 2, 7, 3, 8 and 4. Each
            // corner is split around its pK point. For example, at p10, a12m23 (p9, p10, pK10)
            // ends line7 and a15 (p11, p10, pK10) starts line3.
            if (pmahinhdang == 24)
            {
                L1 = MathUtil.DistanceRoundedAlt(p1, p2);
                L2 = MathUtil.DistanceRoundedAlt(p2, p9);
                L3 = MathUtil.DistanceRoundedAlt(p10, p11);
                L4 = MathUtil.DistanceRoundedAlt(p12, p1);
                L7 = MathUtil.DistanceRoundedAlt(p9, p10);
                L8 = MathUtil.DistanceRoundedAlt(p11, p12);

                float a12 = GeometryMeasure.AngleAtVertexRounded(p12, p1, pK1);
                float a17 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p2);
                float a11 = GeometryMeasure.AngleAtVertexRounded(p1, p2, pK2);
                float a12m = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p9);
                float a12m2 = GeometryMeasure.AngleAtVertexRounded(p2, p9, pK9);
                float a12m3 = GeometryMeasure.AngleAtVertexRounded(p10, p9, pK9);
                float a12m23 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p11, p10, pK10);
                float a13m = GeometryMeasure.AngleAtVertexRounded(p10, p11, pK11);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p12, p11, pK11);
                float a15m = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p1, p12, pK12);

                // In this branch the value named a12 is taken at p1 and closes line4. The value
                // a17 is also taken at p1 and opens line1.
                line1 = new Component(L1, a17, a11, Fit.Outer, pma1, pcount);
                line2 = new Component(L2, a12m, a12m2, Fit.Inner, pma2, pcount);
                line7 = new Component(L7, a12m3, a12m23, Fit.Center, pma7, pcount);
                line3 = new Component(L3, a15, a13m, Fit.Outer, pma3, pcount);
                line8 = new Component(L8, a14, a15m, Fit.Center, pma8, pcount);
                line4 = new Component(L4, a16, a12, Fit.Inner, pma4, pcount);
            }

            // Shape 25 is four sides p12→p9→p10→p11→p12 in slots 1, 7, 3 and 8, alternating
            // between Outer and Center. Side 1 runs from p12 to p9. It opens with a16 at p12 and
            // closes with a12 at p9.
            if (pmahinhdang == 25)
            {
                L1 = MathUtil.DistanceRoundedAlt(p12, p9);
                L3 = MathUtil.DistanceRoundedAlt(p10, p11);
                L7 = MathUtil.DistanceRoundedAlt(p9, p10);
                L8 = MathUtil.DistanceRoundedAlt(p11, p12);

                float a12 = GeometryMeasure.AngleAtVertexRounded(p12, p9, pK9);
                float a12m = GeometryMeasure.AngleAtVertexRounded(p10, p9, pK9);
                float a12m2 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                float a12m3 = GeometryMeasure.AngleAtVertexRounded(p11, p10, pK10);
                float a13 = GeometryMeasure.AngleAtVertexRounded(p10, p11, pK11);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p12, p11, pK11);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p9, p12, pK12);
                line1 = new Component(L1, a16, a12, Fit.Outer, pma1, pcount);
                line7 = new Component(L7, a12m, a12m2, Fit.Center, pma7, pcount);
                line3 = new Component(L3, a12m3, a13, Fit.Outer, pma3, pcount);
                line8 = new Component(L8, a14, a15, Fit.Center, pma8, pcount);
            }

            // Shape 26 is five sides p6→p7→p8→p3→p5→p6 in slots 1, 6, 2, 3 and 5, with Center
            // sides in slots 6 and 5. Corner p3 gives a13 to the end of line2 and a16m to the
            // start of line3. Corner p5 gives a16mm to line3 and a16m2 to line5.
            if (pmahinhdang == 26)
            {
                L1 = MathUtil.DistanceRoundedAlt(p6, p7);
                L2 = MathUtil.DistanceRoundedAlt(p8, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p5);
                L5 = MathUtil.DistanceRoundedAlt(p5, p6);
                L6 = MathUtil.DistanceRoundedAlt(p7, p8);

                float a13 = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
                float a16m = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p5);
                float a16mm = GeometryMeasure.AngleAtVertexRounded(p3, p5, pK5);
                float a16m2 = GeometryMeasure.AngleAtVertexRounded(p6, p5, pK5);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                float a11 = GeometryMeasure.AngleAtVertexRounded(p7, p6, pK6);
                float a11m = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                float a11m2 = GeometryMeasure.AngleAtVertexRounded(p8, p7, pK7);
                float a13m = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                float a13m2 = GeometryMeasure.AngleAtVertexRounded(p3, p8, pK8);

                line1 = new Component(L1, a11, a11m, Fit.Outer, pma1, pcount);
                line6 = new Component(L6, a11m2, a13m, Fit.Center, pma6, pcount);
                line2 = new Component(L2, a13m2, a13, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a16m, a16mm, Fit.Outer, pma4, pcount);
                line5 = new Component(L5, a16m2, a16, Fit.Center, pma5, pcount);
            }
            // Shape 27 is five sides p6→p7→p8→p4→p5→p6 in slots 1, 6, 3, 4 and 5. Side 3 starts at
            // p8, with a13m2 taken against p4. Corner p5 gives a14m2 to the end of line4 and a14m3
            // to the start of line5.
            if (pmahinhdang == 27)
            {
                L1 = MathUtil.DistanceRoundedAlt(p6, p7);
                L3 = MathUtil.DistanceRoundedAlt(p8, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p5);
                L5 = MathUtil.DistanceRoundedAlt(p5, p6);
                L6 = MathUtil.DistanceRoundedAlt(p7, p8);

                float a14 = GeometryMeasure.AngleAtVertexRounded(p8, p4, pK4);
                float a14m = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                float a14m2 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                float a14m3 = GeometryMeasure.AngleAtVertexRounded(p6, p5, pK5);
                float a12 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                float a11 = GeometryMeasure.AngleAtVertexRounded(p7, p6, pK6);
                float a11m = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                float a11m2 = GeometryMeasure.AngleAtVertexRounded(p8, p7, pK7);
                float a13m = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                float a13m2 = GeometryMeasure.AngleAtVertexRounded(p4, p8, pK8);

                line1 = new Component(L1, a11, a11m, Fit.Outer, pma1, pcount);
                line6 = new Component(L6, a11m2, a13m, Fit.Center, pma6, pcount);
                line3 = new Component(L3, a13m2, a14, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a14m, a14m2, Fit.Inner, pma4, pcount);
                line5 = new Component(L5, a14m3, a12, Fit.Center, pma5, pcount);

            }
            // Shape 28 is four sides p6→p11→p12→p5→p6 in slots 2, 8, 4 and 5, with Center sides in
            // slots 8 and 5. line2 opens with a17, taken at p6 between p11 and pK6, and closes
            // with a17m at p11.
            if (pmahinhdang == 28)
            {
                L2 = MathUtil.DistanceRoundedAlt(p6, p11);
                L4 = MathUtil.DistanceRoundedAlt(p12, p5);
                L5 = MathUtil.DistanceRoundedAlt(p5, p6);
                L8 = MathUtil.DistanceRoundedAlt(p11, p12);

                float a15 = GeometryMeasure.AngleAtVertexRounded(p12, p5, pK5);
                float a16m = GeometryMeasure.AngleAtVertexRounded(p6, p5, pK5);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p11, p6, pK6);
                float a17m = GeometryMeasure.AngleAtVertexRounded(p6, p11, pK11);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p12, p11, pK11);
                float a14m = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                float a15m = GeometryMeasure.AngleAtVertexRounded(p5, p12, pK12);


                line2 = new Component(L2, a17, a17m, Fit.Inner, pma1, pcount);
                line8 = new Component(L8, a14, a14m, Fit.Center, pma8, pcount);
                line4 = new Component(L4, a15m, a15, Fit.Inner, pma4, pcount);
                line5 = new Component(L5, a16m, a16, Fit.Center, pma5, pcount);
            }

            // Shape 29 is four sides p7→p8→p9→p10→p7 in slots 6, 2, 7 and 4. Slots 6 and 7 fit
            // Center and slots 2 and 4 fit Inner, so this shape produces no Outer piece.
            if (pmahinhdang == 29)
            {
                L2 = MathUtil.DistanceRoundedAlt(p8, p9);
                L4 = MathUtil.DistanceRoundedAlt(p10, p7);
                L6 = MathUtil.DistanceRoundedAlt(p7, p8);
                L7 = MathUtil.DistanceRoundedAlt(p9, p10);

                float a15 = GeometryMeasure.AngleAtVertexRounded(p10, p7, pK7);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p8, p7, pK7);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p9, p8, pK8);
                float a17mm = GeometryMeasure.AngleAtVertexRounded(p8, p9, pK9);
                float a16m = GeometryMeasure.AngleAtVertexRounded(p10, p9, pK9);
                float a16m2 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                float a18 = GeometryMeasure.AngleAtVertexRounded(p7, p10, pK10);

                line2 = new Component(L2, a17, a17mm, Fit.Inner, pma2, pcount);
                line7 = new Component(L7, a16m, a16m2, Fit.Center, pma7, pcount);
                line4 = new Component(L4, a18, a15, Fit.Inner, pma4, pcount);
                line6 = new Component(L6, a14, a16, Fit.Center, pma6, pcount);
            }
            // Shape 30 is five sides p6→p2→p11→p12→p5→p6 in slots 1, 2, 8, 4 and 5. Corner p2
            // gives a18 to the end of line1 and a13 to the start of line2. Corner p6 gives a17 to
            // line5 and a18m to line1.
            if (pmahinhdang == 30)
            {
                L1 = MathUtil.DistanceRoundedAlt(p6, p2);
                L2 = MathUtil.DistanceRoundedAlt(p2, p11);
                L4 = MathUtil.DistanceRoundedAlt(p12, p5);
                L8 = MathUtil.DistanceRoundedAlt(p11, p12);
                L5 = MathUtil.DistanceRoundedAlt(p5, p6);

                float a18 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                float a13 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p11);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p12, p5, pK5);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p6, p5, pK5);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                float a18m = GeometryMeasure.AngleAtVertexRounded(p2, p6, pK6);
                float a12 = GeometryMeasure.AngleAtVertexRounded(p2, p11, pK11);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p12, p11, pK11);
                float a14m = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                float a17m = GeometryMeasure.AngleAtVertexRounded(p5, p12, pK12);

                line1 = new Component(L1, a18m, a18, Fit.Outer, pma1, pcount);
                line2 = new Component(L2, a13, a12, Fit.Inner, pma2, pcount);
                line8 = new Component(L8, a14, a14m, Fit.Center, pma8, pcount);
                line4 = new Component(L4, a17m, a15, Fit.Inner, pma4, pcount);
                line5 = new Component(L5, a16, a17, Fit.Center, pma5, pcount);

            }

            // Shape 31 is five sides p1→p7→p8→p9→p10→p1 in slots 1, 6, 2, 7 and 4. Center pieces
            // sit on both sides of the short side 2, just as in shape 21. Corner p10 gives a15 to
            // the end of line7 and a15m to the start of line4.
            if (pmahinhdang == 31)
            {
                L1 = MathUtil.DistanceRoundedAlt(p1, p7);
                L2 = MathUtil.DistanceRoundedAlt(p8, p9);
                L4 = MathUtil.DistanceRoundedAlt(p10, p1);
                L6 = MathUtil.DistanceRoundedAlt(p7, p8);
                L7 = MathUtil.DistanceRoundedAlt(p9, p10);

                float a18 = GeometryMeasure.AngleAtVertexRounded(p10, p1, pK1);
                float a17 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                float a18m = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                float a13m2 = GeometryMeasure.AngleAtVertexRounded(p8, p7, pK7);
                float a13m = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                float a12 = GeometryMeasure.AngleAtVertexRounded(p9, p8, pK8);
                float a12m = GeometryMeasure.AngleAtVertexRounded(p8, p9, pK9);
                float a12m2 = GeometryMeasure.AngleAtVertexRounded(p10, p9, pK9);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                float a15m = GeometryMeasure.AngleAtVertexRounded(p1, p10, pK10);

                line1 = new Component(L1, a17, a18m, Fit.Outer, pma1, pcount);
                line6 = new Component(L6, a13m2, a13m, Fit.Center, pma6, pcount);
                line2 = new Component(L2, a12, a12m, Fit.Inner, pma2, pcount);
                line7 = new Component(L7, a12m2, a15, Fit.Center, pma7, pcount);
                line4 = new Component(L4, a15m, a18, Fit.Inner, pma4, pcount);

            }

            // Shape 32 is five sides p6→p3→p11→p12→p5→p6 in slots 2, 3, 8, 4 and 5. line2 starts
            // at p6 with a16m, taken against p3. It ends at p3 with a16mm, taken between p6 and
            // pK3.
            if (pmahinhdang == 32)
            {
                L2 = MathUtil.DistanceRoundedAlt(p6, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p11);
                L4 = MathUtil.DistanceRoundedAlt(p12, p5);
                L5 = MathUtil.DistanceRoundedAlt(p5, p6);
                L8 = MathUtil.DistanceRoundedAlt(p11, p12);

                float a16mm = GeometryMeasure.AngleAtVertexRounded(p6, p3, pK3);
                float a13 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p11);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p12, p5, pK5);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p6, p5, pK5);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                float a16m = GeometryMeasure.AngleAtVertexRounded(p3, p6, pK6);
                float a12m = GeometryMeasure.AngleAtVertexRounded(p3, p11, pK11);
                float a14m = GeometryMeasure.AngleAtVertexRounded(p12, p11, pK11);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                float a17m = GeometryMeasure.AngleAtVertexRounded(p5, p12, pK12);


                line2 = new Component(L2, a16m, a16mm, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a13, a12m, Fit.Outer, pma3, pcount);
                line8 = new Component(L8, a14m, a14, Fit.Center, pma8, pcount);
                line4 = new Component(L4, a17m, a15, Fit.Inner, pma4, pcount);
                line5 = new Component(L5, a16, a17, Fit.Center, pma5, pcount);
            }

            // Shape 33 is five sides p7→p8→p9→p10→p4→p7 in slots 6, 2, 7, 3 and 4. Side 4 closes
            // the loop from p4 to p7. It opens with a17m at p4 and closes with a15 at p7.
            if (pmahinhdang == 33)
            {
                L2 = MathUtil.DistanceRoundedAlt(p8, p9);
                L3 = MathUtil.DistanceRoundedAlt(p10, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p7);
                L6 = MathUtil.DistanceRoundedAlt(p7, p8);
                L7 = MathUtil.DistanceRoundedAlt(p9, p10);

                float a17mm = GeometryMeasure.AngleAtVertexRounded(p10, p4, pK4);
                float a17m = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p7);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p8, p7, pK7);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                float a18 = GeometryMeasure.AngleAtVertexRounded(p9, p8, pK8);
                float a13m = GeometryMeasure.AngleAtVertexRounded(p8, p9, pK9);
                float a12m = GeometryMeasure.AngleAtVertexRounded(p10, p9, pK9);
                float a12 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p4, p10, pK10);

                line2 = new Component(L2, a18, a13m, Fit.Inner, pma2, pcount);
                line7 = new Component(L7, a12m, a12, Fit.Center, pma7, pcount);
                line3 = new Component(L3, a17, a17mm, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a17m, a15, Fit.Inner, pma4, pcount);
                line6 = new Component(L6, a14, a16, Fit.Center, pma6, pcount);

            }
            // Shape 34 is five sides p1→p9→p10→p11→p12→p1 in slots 1, 7, 3, 8 and 4, alternating
            // Outer and Center around a single Inner side 4. Corner p1 gives a18 to the end of
            // line4 and a17 to the start of line1.
            if (pmahinhdang == 34)
            {
                L1 = MathUtil.DistanceRoundedAlt(p1, p9);
                L3 = MathUtil.DistanceRoundedAlt(p10, p11);
                L4 = MathUtil.DistanceRoundedAlt(p12, p1);
                L7 = MathUtil.DistanceRoundedAlt(p9, p10);
                L8 = MathUtil.DistanceRoundedAlt(p11, p12);

                float a18 = GeometryMeasure.AngleAtVertexRounded(p12, p1, pK1);
                float a17 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p9);
                float a17m = GeometryMeasure.AngleAtVertexRounded(p1, p9, pK9);
                float a12m2 = GeometryMeasure.AngleAtVertexRounded(p10, p9, pK9);
                float a12 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                float a13 = GeometryMeasure.AngleAtVertexRounded(p11, p10, pK10);
                float a12m = GeometryMeasure.AngleAtVertexRounded(p10, p11, pK11);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p12, p11, pK11);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p1, p12, pK12);

                line1 = new Component(L1, a17, a17m, Fit.Outer, pma1, pcount);
                line7 = new Component(L7, a12m2, a12, Fit.Center, pma7, pcount);
                line3 = new Component(L3, a13, a12m, Fit.Outer, pma3, pcount);
                line8 = new Component(L8, a14, a15, Fit.Center, pma8, pcount);
                line4 = new Component(L4, a16, a18, Fit.Inner, pma4, pcount);
            }

            // Shape 35 is five sides p12→p2→p9→p10→p11→p12 in slots 1, 2, 7, 3 and 8. Side 1
            // starts with a16 at p12 and ends with a18 at p2, whatever the names suggest.
            if (pmahinhdang == 35)
            {
                L1 = MathUtil.DistanceRoundedAlt(p12, p2);
                L2 = MathUtil.DistanceRoundedAlt(p2, p9);
                L3 = MathUtil.DistanceRoundedAlt(p10, p11);
                L7 = MathUtil.DistanceRoundedAlt(p9, p10);
                L8 = MathUtil.DistanceRoundedAlt(p11, p12);

                float a18 = GeometryMeasure.AngleAtVertexRounded(p12, p2, pK2);
                float a17m = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p9);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p2, p9, pK9);
                float a13 = GeometryMeasure.AngleAtVertexRounded(p10, p9, pK9);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                float a13m = GeometryMeasure.AngleAtVertexRounded(p11, p10, pK10);
                float a12m = GeometryMeasure.AngleAtVertexRounded(p10, p11, pK11);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p12, p11, pK11);
                float a14m = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p2, p12, pK12);

                line1 = new Component(L1, a16, a18, Fit.Outer, pma1, pcount);
                line2 = new Component(L2, a17m, a17, Fit.Inner, pma2, pcount);
                line7 = new Component(L7, a13, a15, Fit.Center, pma7, pcount);
                line3 = new Component(L3, a13m, a12m, Fit.Outer, pma3, pcount);
                line8 = new Component(L8, a14, a14m, Fit.Center, pma8, pcount);
            }

            // Shapes 50 to 53 are four-sided outlines that use only Outer and Inner fits,
            // alternating over slots 1 to 4. Shape 50 runs p1→p7→p9→p4→p1. Side 2 starts with a13m
            // at p7 and ends with a13m2 at p9.
            if (pmahinhdang == 50)
            {
                L1 = MathUtil.DistanceRoundedAlt(p1, p7);
                L2 = MathUtil.DistanceRoundedAlt(p7, p9);
                L3 = MathUtil.DistanceRoundedAlt(p9, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p1);

                float a17m = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                float a18 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                float a12 = GeometryMeasure.AngleAtVertexRounded(p9, p4, pK4);
                float a17 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                float a18m = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                float a13m = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p9);
                float a13m2 = GeometryMeasure.AngleAtVertexRounded(p7, p9, pK9);
                float a12m = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p4);

                line1 = new Component(L1, a18, a18m, Fit.Outer, pma1, pcount);
                line2 = new Component(L2, a13m, a13m2, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a12m, a12, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a17, a17m, Fit.Inner, pma4, pcount);
            }

            // Shape 51 runs p6→p2→p3→p7→p6, with p6 and p7 standing in for corners p1 and p4.
            // Corner p6 gives a17m to the end of line4 and a14m to the start of line1.
            if (pmahinhdang == 51)
            {
                L1 = MathUtil.DistanceRoundedAlt(p6, p2);
                L2 = MathUtil.DistanceRoundedAlt(p2, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p7);
                L4 = MathUtil.DistanceRoundedAlt(p7, p6);

                float a14 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                float a15 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
                float a17 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p7);
                float a17m = GeometryMeasure.AngleAtVertexRounded(p7, p6, pK6);
                float a14m = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p2);
                float a16m = GeometryMeasure.AngleAtVertexRounded(p3, p7, pK7);
                float a16mm = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p6);

                line1 = new Component(L1, a14m, a14, Fit.Outer, pma1, pcount);
                line2 = new Component(L2, a15, a16, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a17, a16m, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a16mm, a17m, Fit.Inner, pma4, pcount);

            }

            // Shape 52 runs p9→p8→p3→p4→p9. Side 1 starts with a17m at p9 and ends with a15m at
            // p8. Side 4 closes from p4 back to p9.
            if (pmahinhdang == 52)
            {
                L1 = MathUtil.DistanceRoundedAlt(p9, p8);
                L2 = MathUtil.DistanceRoundedAlt(p8, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p9);

                float a15 = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
                float a16 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                float a18 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p9);
                float a15m = GeometryMeasure.AngleAtVertexRounded(p9, p8, pK8);
                float a14m = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);
                float a18m = GeometryMeasure.AngleAtVertexRounded(p4, p9, pK9);
                float a17m = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p8);

                line1 = new Component(L1, a17m, a15m, Fit.Outer, pma1, pcount);
                line2 = new Component(L2, a14m, a15, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a16, a17, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a18, a18m, Fit.Inner, pma4, pcount);
            }

            // Shape 53 runs p5→p7→p3→p4→p5. Corner p5 gives a15 to the end of line4 and a14m to
            // the start of line1. Corner p7 gives a14 to line1 and a13m2 to line2.
            if (pmahinhdang == 53)
            {
                L1 = MathUtil.DistanceRoundedAlt(p5, p7);
                L2 = MathUtil.DistanceRoundedAlt(p7, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p5);

                float a15m = GeometryMeasure.AngleAtVertexRounded(p7, p3, pK3);
                float a16 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                float a18 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                float a14m = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p7);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p5, p7, pK7);
                float a13m2 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p3);


                line1 = new Component(L1, a14m, a14, Fit.Outer, pma1, pcount);
                line2 = new Component(L2, a13m2, a15m, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a16, a17, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a18, a15, Fit.Inner, pma4, pcount);

            }

            // Shapes 61 and 62 share one branch: a straight side p8→p5 in slot 3 and a curved side
            // p5→p8 in slot 5. L5 is the result of CircleArcs.ArcLengthRounded on radius R. The
            // curved piece fits Far, which is the fit given to every piece that contains an arc.
            if (pmahinhdang == 61 || pmahinhdang == 62)
            {
                L3 = MathUtil.DistanceRoundedAlt(p8, p5);
                L5 = CircleArcs.ArcLengthRounded(R, p5, p8);

                float a15mm = GeometryMeasure.AngleAtVertexRounded(p8, p5, pK5);
                // At both ends of the arc the value comes from IntersectionTriangleAreaRounded
                // with the circle ptam and R, instead of from AngleAtVertexRounded. The straight
                // side's own ends still use the corner method.
                float a15m = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                float a13mm = (GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8));
                float a13m = (GeometryMeasure.AngleAtVertexRounded(p5, p8, pK8));

                line3 = new Component(L3, a13m, a15mm, Fit.Outer, pma3, pcount);
                line5 = new Component(L5, a15m, a13mm, Fit.Far, pma5, pcount);
            }

            // Shapes 63 and 64 have straight sides p8→p3→p4→p5 in slots 2 to 4, closed by the arc
            // p5→p8 on radius R in slot 5. Only the two ends touching the arc use the circle ptam
            // and R.
            if (pmahinhdang == 63 || pmahinhdang == 64)
            {
                L2 = MathUtil.DistanceRoundedAlt(p8, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p5);
                L5 = CircleArcs.ArcLengthRounded(R, p5, p8);

                float a15m = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
                float a16 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                float a14 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                float a18 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                float a16m = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                float a16mm = (GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8));
                float a13m = (GeometryMeasure.AngleAtVertexRounded(p3, p8, pK8));

                line2 = new Component(L2, a13m, a15m, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a16, a17, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a14, a18, Fit.Inner, pma4, pcount);
                line5 = new Component(L5, a16m, a16mm, Fit.Far, pma5, pcount);
            }

            // Shape 65 has two straight sides, p6→p7 in slot 1 and p5→p8 in slot 3, joined by two
            // arcs on the same circle: p7→p8 in slot 6 and p5→p6 in slot 5. Both arcs read only
            // ptam and R; ptam2 and R2 are not used here.
            if (pmahinhdang == 65)
            {
                L1 = MathUtil.DistanceRoundedAlt(p6, p7);
                L6 = CircleArcs.ArcLengthRounded(R, p7, p8);
                L3 = MathUtil.DistanceRoundedAlt(p5, p8);
                L5 = CircleArcs.ArcLengthRounded(R, p5, p6);

                float a18 = GeometryMeasure.AngleAtVertexRounded(p8, p5, pK5);
                float a17 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                float a14 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                float a14m = GeometryMeasure.AngleAtVertexRounded(p7, p6, pK6);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                float a15m = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
                float a13m2 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
                float a13m = GeometryMeasure.AngleAtVertexRounded(p5, p8, pK8);

                line1 = new Component(L1, a14m, a15, Fit.Outer, pma1, pcount);
                line6 = new Component(L6, a15m, a13m2, Fit.Far, pma6, pcount);
                line3 = new Component(L3, a13m, a18, Fit.Outer, pma3, pcount);
                line5 = new Component(L5, a17, a14, Fit.Far, pma5, pcount);

            }

            // Shape 66 has straight sides p8→p3→p4→p5 in slots 2 to 4, the arc p5→p6 in slot 5,
            // the straight p6→p7 in slot 1 and the arc p7→p8 in slot 6. Both arcs use ptam and R,
            // and each arc end takes its value from the circle method.
            if (pmahinhdang == 66)
            {
                L1 = MathUtil.DistanceRoundedAlt(p6, p7);
                L6 = CircleArcs.ArcLengthRounded(R, p7, p8);
                L2 = MathUtil.DistanceRoundedAlt(p8, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p5);
                L5 = CircleArcs.ArcLengthRounded(R, p5, p6);

                float a15 = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
                float a16 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                float a18 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                float a13 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                float a11 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                float a13m = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p7, p6, pK6);
                float a14m = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                float a14m2 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
                float a12m = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
                float a11m = GeometryMeasure.AngleAtVertexRounded(p3, p8, pK8);

                line1 = new Component(L1, a14, a14m, Fit.Outer, pma1, pcount);
                line6 = new Component(L6, a14m2, a12m, Fit.Far, pma6, pcount);
                line2 = new Component(L2, a11m, a15, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a16, a17, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a18, a13, Fit.Inner, pma4, pcount);
                line5 = new Component(L5, a11, a13m, Fit.Far, pma5, pcount);
            }

            // Shape 67 is a triangle with straight sides p6→p3 and p3→p5 and the arc p5→p6 on
            // radius R. The arc ends a11 and a11m come from the circle method, and the corners at
            // p3 are split around pK3.
            if (pmahinhdang == 67)
            {
                L2 = MathUtil.DistanceRoundedAlt(p6, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p5);
                L5 = CircleArcs.ArcLengthRounded(R, p5, p6);

                float a12mm = GeometryMeasure.AngleAtVertexRounded(p6, p3, pK3);
                float a12m = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p5);
                float a13 = GeometryMeasure.AngleAtVertexRounded(p3, p5, pK5);
                float a11 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                float a11m = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                float a12 = GeometryMeasure.AngleAtVertexRounded(p3, p6, pK6);

                line2 = new Component(L2, a12, a12mm, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a12m, a13, Fit.Outer, pma3, pcount);
                line5 = new Component(L5, a11, a11m, Fit.Far, pma5, pcount);
            }

            // Shape 68 is a triangle with straight sides p8→p4 and p4→p7 and the arc p7→p8 in slot
            // 6. Its arc ends a14m and a11m both use ptam and R.
            if (pmahinhdang == 68)
            {
                L3 = MathUtil.DistanceRoundedAlt(p8, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p7);
                L6 = CircleArcs.ArcLengthRounded(R, p7, p8);

                float a13 = GeometryMeasure.AngleAtVertexRounded(p8, p4, pK4);
                float a13m = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p7);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7);
                float a14m = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
                float a11m = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
                float a11 = GeometryMeasure.AngleAtVertexRounded(p4, p8, pK8);

                line3 = new Component(L3, a11, a13, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a13m, a14, Fit.Inner, pma4, pcount);
                line6 = new Component(L6, a14m, a11m, Fit.Far, pma6, pcount);
            }

            // Shape 69 has straight sides p6→p2→p3→p4→p5 in slots 1 to 4, closed by the arc p5→p6
            // in slot 5. Corner p5 gives a11 to the end of line4. The arc instead starts with
            // a11m, the circle value at p5.
            if (pmahinhdang == 69)
            {
                L1 = MathUtil.DistanceRoundedAlt(p6, p2);
                L2 = MathUtil.DistanceRoundedAlt(p2, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p5);
                L5 = CircleArcs.ArcLengthRounded(R, p5, p6);

                float a13 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                float a14 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
                float a16 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                float a18 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                float a11 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                float a11m = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                float a12 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);

                float a12m = GeometryMeasure.AngleAtVertexRounded(p2, p6, pK6);

                line1 = new Component(L1, a12m, a13, Fit.Outer, pma1, pcount);
                line2 = new Component(L2, a14, a15, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a16, a17, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a18, a11, Fit.Inner, pma4, pcount);
                line5 = new Component(L5, a11m, a12, Fit.Far, pma5, pcount);

            }

            // Shape 70 has straight sides p1→p7 and p8→p3→p4→p1, linked by the arc p7→p8 in slot
            // 6. Both arc ends use ptam and R, and the straight sides keep the corner method at p7
            // and p8.
            if (pmahinhdang == 70)
            {
                L1 = MathUtil.DistanceRoundedAlt(p1, p7);
                L6 = CircleArcs.ArcLengthRounded(R, p7, p8);
                L2 = MathUtil.DistanceRoundedAlt(p8, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p1);

                float a12m = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                float a13 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
                float a16 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                float a18 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                float a14m = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
                float a12 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
                float a15m = GeometryMeasure.AngleAtVertexRounded(p3, p8, pK8);

                line1 = new Component(L1, a13, a14, Fit.Outer, pma1, pcount);
                line6 = new Component(L6, a14m, a12, Fit.Far, pma6, pcount);
                line2 = new Component(L2, a15m, a15, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a16, a17, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a18, a12m, Fit.Inner, pma4, pcount);
            }

            // Shape 71 has straight sides p6→p2→p3→p5 in slots 1 to 3, closed by the arc p5→p6 in
            // slot 5. Corner p6 gives a14 to the start of line1, and the arc ends at p6 with the
            // circle value a13.
            if (pmahinhdang == 71)
            {
                L1 = MathUtil.DistanceRoundedAlt(p6, p2);
                L2 = MathUtil.DistanceRoundedAlt(p2, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p5);
                L5 = CircleArcs.ArcLengthRounded(R, p5, p6);

                float a15 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                float a16 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
                float a18 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p5);
                float a18m = GeometryMeasure.AngleAtVertexRounded(p3, p5, pK5);
                float a17m = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                float a13 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p2, p6, pK6);

                line1 = new Component(L1, a14, a15, Fit.Outer, pma1, pcount);
                line2 = new Component(L2, a16, a17, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a18, a18m, Fit.Outer, pma3, pcount);
                line5 = new Component(L5, a17m, a13, Fit.Far, pma5, pcount);
            }

            // Shape 72 has straight sides p1→p7, p8→p4 and p4→p1, linked by the arc p7→p8 in slot
            // 6. Side 3 starts at p8 with a14m and ends at p4 with a18.
            if (pmahinhdang == 72)
            {
                L1 = MathUtil.DistanceRoundedAlt(p1, p7);
                L6 = CircleArcs.ArcLengthRounded(R, p7, p8);
                L3 = MathUtil.DistanceRoundedAlt(p8, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p1);

                float a16 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                float a17 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                float a18 = GeometryMeasure.AngleAtVertexRounded(p8, p4, pK4);
                float a15 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                float a16m = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                float a13m2 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
                float a13m = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
                float a14m = GeometryMeasure.AngleAtVertexRounded(p4, p8, pK8);

                line1 = new Component(L1, a17, a16m, Fit.Outer, pma1, pcount);
                line6 = new Component(L6, a13m2, a13m, Fit.Far, pma6, pcount);
                line3 = new Component(L3, a14m, a18, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a15, a16, Fit.Inner, pma4, pcount);

            }

            // Shape 73 has two arcs on one circle: p7→p8 in slot 6 and p5→p6 in slot 5. They are
            // joined by straight sides p6→p7, p8→p3 and p3→p5. All four arc ends use ptam and R.
            if (pmahinhdang == 73)
            {
                L1 = MathUtil.DistanceRoundedAlt(p6, p7);
                L6 = CircleArcs.ArcLengthRounded(R, p7, p8);
                L2 = MathUtil.DistanceRoundedAlt(p8, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p5);
                L5 = CircleArcs.ArcLengthRounded(R, p5, p6);

                float a17m = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
                float a18 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p5);
                float a11 = GeometryMeasure.AngleAtVertexRounded(p3, p5, pK5);
                float a12m = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                float a12 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                float a13 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p7);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                float a14m = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
                float a13m2 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
                float a15 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);

                line1 = new Component(L1, a13, a14, Fit.Outer, pma1, pcount);
                line6 = new Component(L6, a14m, a13m2, Fit.Far, pma6, pcount);
                line2 = new Component(L2, a15, a17m, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a18, a11, Fit.Outer, pma3, pcount);
                line5 = new Component(L5, a12m, a12, Fit.Far, pma5, pcount);
            }

            // Shape 74 follows shape 73, but side 2 is left out and the straight run goes p8→p4→p5
            // in slots 3 and 4. Side 1 (p6→p7) opens with a17m and closes with a14m.
            if (pmahinhdang == 74)
            {
                L1 = MathUtil.DistanceRoundedAlt(p6, p7);
                L6 = CircleArcs.ArcLengthRounded(R, p7, p8);
                L3 = MathUtil.DistanceRoundedAlt(p8, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p5);
                L5 = CircleArcs.ArcLengthRounded(R, p5, p6);

                float a13 = GeometryMeasure.AngleAtVertexRounded(p8, p4, pK4);
                float a14 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                float a16 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                float a17 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                float a17m = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p7);
                float a14m = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                float a15m = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
                float a13m2 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
                float a18 = GeometryMeasure.AngleAtVertexRounded(p4, p8, pK8);

                line1 = new Component(L1, a17m, a14m, Fit.Outer, pma1, pcount);
                line6 = new Component(L6, a15m, a13m2, Fit.Far, pma6, pcount);
                line3 = new Component(L3, a18, a13, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a14, a15, Fit.Inner, pma4, pcount);
                line5 = new Component(L5, a16, a17, Fit.Far, pma5, pcount);
            }

            // From shape 81 on, slot 5 can sum several parts into one Far piece. Here L5 adds the
            // arc p5→p6 on R, the straight p6→p7 and the arc p7→p8 on R2. For example, 300 + 500 +
            // 300 gives an L5 of 1100. The straight side p8→p5 in slot 3 closes the outline.
            if (pmahinhdang == 81)
            {
                L3 = MathUtil.DistanceRoundedAlt(p8, p5);
                float kh1 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float kh2 = MathUtil.DistanceRoundedAlt(p6, p7);
                float kh3 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                L5 = kh1 + kh2 + kh3;

                float a13 = GeometryMeasure.AngleAtVertexRounded(p8, p5, pK5);
                float a15m = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                // The end at p8 uses the second circle, ptam2 and R2, because the part of the
                // chain that reaches p8 is the arc on R2. The start at p5 uses ptam and R.
                float a13m = (GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, pK8));
                float a15mm = (GeometryMeasure.AngleAtVertexRounded(p5, p8, pK8));

                line3 = new Component(L3, a15mm, a13, Fit.Outer, pma3, pcount);
                line5 = new Component(L5, a15m, a13m, Fit.Far, pma5, pcount);
            }

            // Shape 82 has straight sides p8→p3 and p3→p5 plus the same three-part chain in slot
            // 5. Its start a18m is on circle R at p5, and its end a13m is on circle R2 at p8.
            if (pmahinhdang == 82)
            {
                L2 = MathUtil.DistanceRoundedAlt(p8, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p5);
                float kh1 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float kh2 = MathUtil.DistanceRoundedAlt(p6, p7);
                float kh3 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                L5 = kh1 + kh2 + kh3;

                float a14m = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
                float a15 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p5);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p3, p5, pK5);
                float a18m = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                float a13m = (GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, pK8));
                float a18 = (GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3));

                line2 = new Component(L2, a18, a14m, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a15, a16, Fit.Outer, pma3, pcount);
                line5 = new Component(L5, a18m, a13m, Fit.Far, pma5, pcount);
            }

            // Shape 83 builds slot 5 from the arc p5→p6 on R plus the straight p6→p2. The piece
            // therefore starts with the circle value a16m at p5 and ends with a13, the corner
            // value at p2 taken between p6 and pK2.
            if (pmahinhdang == 83)
            {
                L2 = MathUtil.DistanceRoundedAlt(p2, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p5);
                float kh1 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float kh2 = MathUtil.DistanceRoundedAlt(p6, p2);
                L5 = kh1 + kh2;

                float a13 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                float a14 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
                float a16 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p5);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p3, p5, pK5);
                float a16m = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);

                line2 = new Component(L2, a14, a15, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a16, a17, Fit.Outer, pma3, pcount);
                line5 = new Component(L5, a16m, a13, Fit.Far, pma5, pcount);

            }
            // Shape 84 has straight sides p8→p4 and p4→p5, closed by the three-part chain in slot
            // 5. The chain's ends are a13 on circle R at p5 and a13m on circle R2 at p8.
            if (pmahinhdang == 84)
            {
                L3 = MathUtil.DistanceRoundedAlt(p8, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p5);
                float kh1 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float kh2 = MathUtil.DistanceRoundedAlt(p6, p7);
                float kh3 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                L5 = kh1 + kh2 + kh3;

                float a14 = GeometryMeasure.AngleAtVertexRounded(p8, p4, pK4);
                float a15 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                float a13 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                float a13m = (GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, pK8));
                float a18 = (GeometryMeasure.AngleAtVertexRounded(pK8, p8, p4));

                line3 = new Component(L3, a18, a14, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a15, a16, Fit.Inner, pma4, pcount);
                line5 = new Component(L5, a13, a13m, Fit.Far, pma5, pcount);
            }

            // Shape 85 builds slot 5 from the straight p1→p7 plus the arc p7→p8 on R2. Its start
            // a15 is the corner value at p1, and its end a13m is on circle ptam2 at p8. ptam and R
            // are not read here.
            if (pmahinhdang == 85)
            {
                L3 = MathUtil.DistanceRoundedAlt(p8, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p1);
                float kh1 = MathUtil.DistanceRoundedAlt(p1, p7);
                float kh2 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                L5 = kh1 + kh2;

                float a14 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                float a15 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p8, p4, pK4);
                float a13 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                float a13m = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, pK8);
                float a18m = (GeometryMeasure.AngleAtVertexRounded(pK8, p8, p4));

                line3 = new Component(L3, a18m, a16, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a13, a14, Fit.Inner, pma4, pcount);
                line5 = new Component(L5, a15, a13m, Fit.Far, pma5, pcount);

            }

            // Shape 86 is a triangle with straight sides p6→p3 and p3→p5 and a single arc p5→p6 on
            // R in slot 5. Both arc ends use ptam and R.
            if (pmahinhdang == 86)
            {
                L2 = MathUtil.DistanceRoundedAlt(p6, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p5);
                L5 = CircleArcs.ArcLengthRounded(R, p5, p6);

                float a12m = GeometryMeasure.AngleAtVertexRounded(p6, p3, pK3);
                float a13 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p5);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p3, p5, pK5);
                float a15 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                float a11 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                float a11m = (GeometryMeasure.AngleAtVertexRounded(pK6, p6, p3));

                line2 = new Component(L2, a11m, a12m, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a13, a14, Fit.Outer, pma3, pcount);
                line5 = new Component(L5, a15, a11, Fit.Far, pma5, pcount);
            }

            // Shape 87 has straight sides p8→p4 and p4→p7 and a single arc p7→p8 on R2. Both of
            // the arc's ends use ptam2 and R2, unlike the single-arc shapes 61 to 74, which read
            // ptam and R.
            if (pmahinhdang == 87)
            {
                L3 = MathUtil.DistanceRoundedAlt(p8, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p7);
                float kh = CircleArcs.ArcLengthRounded(R2, p7, p8);
                L5 = kh;

                float a13 = GeometryMeasure.AngleAtVertexRounded(p8, p4, pK4);
                float a14 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7);
                float a18m = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p7, pK7);
                float a15m = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, pK8);
                float a12m = (GeometryMeasure.AngleAtVertexRounded(pK8, p8, p4));

                line3 = new Component(L3, a12m, a13, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a14, a15, Fit.Inner, pma4, pcount);
                line5 = new Component(L5, a18m, a15m, Fit.Far, pma5, pcount);
            }

            // Shapes 91 to 93 use the same kind of compound slot 5. The ends that meet the curved
            // chain get a fixed 90 instead of a measured value. Shape 91 builds L5 from the arc
            // p5→p6 on R, the straight p6→p7 and the arc p7→p8 on R2.
            if (pmahinhdang == 91)
            {
                L2 = MathUtil.DistanceRoundedAlt(p8, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p5);
                float kh1 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float kh2 = MathUtil.DistanceRoundedAlt(p6, p7);
                float kh3 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                L5 = kh1 + kh2 + kh3;

                float a13 = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
                float a14 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                float a16 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                // These four fixed values supply the end of line4 at p5 (a17), both ends of line5
                // (a18m and a18), and the start of line2 at p8 (a17m). So no circle is read for
                // any end in this shape.
                float a17 = 90;
                float a18m = 90;
                float a18 = 90;
                float a17m = 90;

                line2 = new Component(L2, a17m, a13, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a14, a15, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a16, a17, Fit.Inner, pma4, pcount);
                line5 = new Component(L5, a18m, a18, Fit.Far, pma5, pcount);
            }

            // Shape 92 builds slot 5 from the arc p5→p6 on R plus the straight p6→p2. The end of
            // line4 at p5 and the start of line5 are fixed at 90. The end of line5 at p2 is still
            // measured as a13.
            if (pmahinhdang == 92)
            {
                L2 = MathUtil.DistanceRoundedAlt(p2, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p5);
                float kh1 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float kh2 = MathUtil.DistanceRoundedAlt(p6, p2);
                L5 = kh1 + kh2;

                float a13 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                float a14 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
                float a16 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
                float a17 = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                float a18 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                // a11 closes line4 and a13m opens line5, so both pieces meeting at p5 use the same
                // fixed 90.
                float a11 = 90;
                float a13m = 90;

                line2 = new Component(L2, a14, a15, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a16, a17, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a18, a11, Fit.Inner, pma4, pcount);
                line5 = new Component(L5, a13m, a13, Fit.Far, pma5, pcount);

            }
            // Shape 93 builds slot 5 from the straight p1→p7 plus the arc p7→p8 on R2. Its start
            // a18 is measured at p1, while its end and the start of line2 at p8 are fixed at 90.
            if (pmahinhdang == 93)
            {
                L2 = MathUtil.DistanceRoundedAlt(p8, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p1);
                float kh1 = MathUtil.DistanceRoundedAlt(p1, p7);
                float kh2 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                L5 = kh1 + kh2;

                float a17 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                float a18 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                // a13m is the end of line5 and a14m is the start of line2. Both sit where the arc
                // meets p8, and neither depends on ptam2.
                float a13m = 90;
                float a14m = 90;
                float a14 = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
                float a15 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
                float a16 = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                float a17m = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);

                line2 = new Component(L2, a14m, a14, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a15, a16, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a17m, a17, Fit.Inner, pma4, pcount);
                line5 = new Component(L5, a18, a13m, Fit.Far, pma5, pcount);
            }

            // Shape 94 builds slot 5 from the straight p4→p5 plus the arc p5→p6 on R. The piece
            // starts with the corner value a15 at p4 and ends with the circle value a16 at p6.
            if (pmahinhdang == 94)
            {
                L2 = MathUtil.DistanceRoundedAlt(p6, p3);
                L3 = MathUtil.DistanceRoundedAlt(p3, p4);
                float kh1 = MathUtil.DistanceRoundedAlt(p4, p5);
                float kh2 = CircleArcs.ArcLengthRounded(R, p5, p6);
                L5 = kh1 + kh2;

                // Side 2 here is measured as p6→p3, so its angle at p3 is taken against p6.
                float a18 = GeometryMeasure.AngleAtVertexRounded(p6, p3, pK3);
                float a13 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
                float a14 = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                float a15 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                // Only the p6 end of slot 5 uses the circle method. a17, the other part of corner
                // p6, opens line2 toward p3.
                float a16 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                float a17 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p3);

                line2 = new Component(L2, a17, a18, Fit.Inner, pma2, pcount);
                line3 = new Component(L3, a13, a14, Fit.Outer, pma3, pcount);
                line5 = new Component(L5, a15, a16, Fit.Far, pma5, pcount);
            }

            // Shape 95 builds slot 5 from the arc p7→p8 on R2 plus the straight p8→p3, so the
            // piece runs p7→p8→p3. It starts with the circle value a16 at p7 and ends with a14 at
            // corner p3.
            if (pmahinhdang == 95)
            {
                L3 = MathUtil.DistanceRoundedAlt(p3, p4);
                L4 = MathUtil.DistanceRoundedAlt(p4, p7);
                float kh1 = MathUtil.DistanceRoundedAlt(p8, p3);
                float kh2 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                L5 = kh1 + kh2;

                float a14 = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
                float a13 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
                float a13m = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                float a14m = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                float a15 = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7);
                float a16 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p7, pK7);
                line3 = new Component(L3, a13, a13m, Fit.Outer, pma3, pcount);
                line4 = new Component(L4, a14m, a15, Fit.Inner, pma4, pcount);
                line5 = new Component(L5, a16, a14, Fit.Far, pma5, pcount);
            }
            // This runs after the shape branch, so it overrides whatever that branch built. When
            // pskipSide3 is set, slot 3 is zeroed and left out. For example, shape 1 with the flag
            // set returns pieces for slots 1, 2 and 4 only.
            if (pskipSide3)
            {
                L3 = 0;
                line3 = null;
            }

            // The list is put together in slot order 1 to 8, not in the order the branch created
            // the pieces. Slots that were never set, zero-length sides and a skipped side 3 drop
            // out here. A shape code that matches no branch gives an empty list.
            List<Component> result = new List<Component>();
            if (L1 > 0) result.Add(line1);
            if (L2 > 0) result.Add(line2);
            if (L3 > 0) result.Add(line3);
            if (L4 > 0) result.Add(line4);
            if (L5 > 0) result.Add(line5);
            if (L6 > 0) result.Add(line6);
            if (L7 > 0) result.Add(line7);
            if (L8 > 0) result.Add(line8);
            // ProfileAggregator.SwapDimensions receives the finished list and runs even when that
            // list is empty. The same list object is then returned to the caller.
            ProfileAggregator.SwapDimensions(result);
            return result;
        }
        #endregion
    }
}
