/*
 * Turns the corner points of one outline into a list of cut pieces, each a Component carrying a
 * length, two end angles, a Fit value, a name and the order quantity. CalculatePieces picks one
 * branch by shapeType. That branch measures edges between corner points, either straight distances
 * or, from shape 61 on, arc lengths. It also measures the corner angles at those points and builds
 * up to eight pieces in the slots A, B, C, D, G, H, K and M. Each slot has its own length
 * variable, and a slot's piece reaches the list only when that length is positive, so the lengths
 * a branch sets decide which pieces exist. noBottomRail then clears the C slot, and the list
 * passes through ProfileAggregator.SwapDimensions before it is returned.
 */
using System.Collections.Generic;
using System.Security.Principal;
using System.Drawing;
using BravaTia.eProfilevaPhoi;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.SulyToado;

namespace BravaTia.LaysolieuSanxuat_Hecua
{
    /// <summary>
    /// Has no fields. The one static method reads only its arguments and the helpers it calls, and
    /// builds a fresh list on each call.
    /// </summary>
    public class DoorPieceCalculator
    {


        /// <summary>
        /// Each pN is an outline corner and pKN is the point paired with it. Branches pass pKN as
        /// the third point of a corner angle, so a corner shared by two pieces yields one value per
        /// piece; sloped shapes also feed pKN to PointCalculator. pT9 is read only by shape 2 and
        /// pT7 only by shape 3. ptam, R and RK are read only from shape 61 up, and ptam2, R2 and
        /// R2K only from shape 81 up. quantity and each nameX go unchanged into the pieces they
        /// label. A shapeType with no branch leaves every length at 0, so an empty list reaches
        /// SwapDimensions.
        /// </summary>
        public static List<Component> CalculatePieces(PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, PointF p6, PointF p7, PointF p8, PointF p9, PointF p10, PointF p11, PointF p12, PointF pK1, PointF pK2, PointF pK3, PointF pK4, PointF pK5, PointF pK6, PointF pK7, PointF pK8, PointF pK9, PointF pK10, PointF pK11, PointF pK12, PointF pT7, PointF pT9, string nameA, string nameB, string nameC, string nameD, string nameG, string nameH, string nameK, string nameM, PointF ptam, float R, float RK, PointF ptam2, float R2, float R2K, int shapeType, float pCongpd, int quantity, bool noBottomRail)
        {

            // The lengths start at 0 so that any slot a branch leaves alone stays out of the
            // result. The checks at the end pair dai1 with A, dai2 with B, dai3 with C, dai4 with
            // D, dai41 with G, dai6 with H, dai7 with K and dai61 with M. In each branch a
            // positive length and its component are set together, so this pairing must be kept
            // when a branch is edited.
            float dai1 = 0;
            float dai2 = 0;
            float dai3 = 0; // sờn dưới    
            float dai4 = 0;
            float dai41 = 0;
            float dai6 = 0;
            float dai61 = 0;
            float dai7 = 0;
            // Components start null. Their lengths stay 0 unless a branch builds them, so a slot
            // that stays null is skipped by the length checks and does not reach the list.
            Component AA = null;
            Component BB = null;
            Component CC = null;
            Component DD = null;
            Component GG = null;
            Component HH = null;
            Component KK = null;
            Component MM = null;

            // The branches form several separate if and else-if chains rather than one. Each tests
            // its own shapeType value, except that 61 and 62 share one branch and 63 and 64
            // another, so at most one branch runs per call.
            if (shapeType == 1)
            {
                // A runs p1 to p2, B p2 to p3 and D p4 to p1, following the corner path p4, p1,
                // p2, p3. C is the one side measured between the partner points pK3 and pK4
                // instead of p3 and p4.
                dai1 = MathUtil.DistanceRoundedAlt(p1, p2);
                dai2 = MathUtil.DistanceRoundedAlt(p2, p3);
                // C gets the whole pCongpd on top of its measured length. For example, a pK3–pK4
                // distance of 760 with pCongpd 20 gives dai3 = 780. A pCongpd of 0 leaves the
                // plain distance, and a negative pCongpd can push dai3 to 0 or below, which drops
                // C from the list.
                dai3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p1);
                // Corner p1 gives two values, each with pK1 as the shared ray. angle1 faces p4 and
                // ends D, and angle2 faces p2 and starts A, so each piece meeting at p1 gets its
                // own share of that corner. p2 is handled the same way through pK2 and yields
                // angle3 for A and angle4 for B.
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p2);
                // The four right values are a fixed 90 for the square ends where B, C and D meet
                // at p3 and p4. All four hold the same number, so swapping which one goes to which
                // end does not change any piece.
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p1, p2, pK2);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                // Arguments go in the order length, two end angles, Fit, name and quantity. A and
                // C take Fit.Outer and B and D take Fit.Inner, a pairing that most of the
                // four-sided shapes below repeat.
                AA = new Component(dai1, angle2, angle3, Fit.Outer, nameA, quantity);
                BB = new Component(dai2, angle4, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, right3, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right4, angle1, Fit.Inner, nameD, quantity);

            }
            else if (shapeType == 2)
            {
                // Shape 2 bends at pT9. pK7K9 is built from p7 and pT9 by ProjectToXAgain, and
                // pK8K9 from p8 and pT9 by ProjectToYAlt. G and H are then measured from these
                // points to pT9 rather than along p7–p9–p8, while their end angles still come from
                // the corners p7, p9 and p8.
                PointF pK7K9 = PointCalculator.ProjectToXAgain(p7, pT9);
                PointF pK8K9 = PointCalculator.ProjectToYAlt(p8, pT9);
                // A stops at p7 and B starts at p8 instead of both reaching p2, which leaves the
                // stretch between p7 and p8 to G and H. D and C are measured as in shape 1.
                dai1 = MathUtil.DistanceRoundedAlt(p1, p7);
                dai2 = MathUtil.DistanceRoundedAlt(p8, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p1);
                dai41 = MathUtil.DistanceRoundedAlt(pK7K9, pT9);
                dai6 = MathUtil.DistanceRoundedAlt(pT9, pK8K9);
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                // Each corner on the p7–p9–p8 path is split by its partner point into one value
                // per piece that meets there. At p7, angle3 goes to A and angle4 to G; at p9,
                // angle7 goes to G and angle8 to H; at p8, angle5 goes to H and angle6 to B.
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p9);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p9, p8, pK8);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);
                float angle7 = GeometryMeasure.AngleAtVertexRounded(p7, p9, pK9);
                float angle8 = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p8);

                // B runs from p8 down to p3. G and H meet at the bend p9, so they take the p7, p9
                // and p8 corner angles, as in the mirrored shape 3.
                AA = new Component(dai1, angle2, angle3, Fit.Outer, nameA, quantity);
                // Here G and H keep Fit.Outer and Fit.Inner like A and B. From shape 4 on, the
                // straight middle pieces take Fit.Center instead.
                BB = new Component(dai2, angle6, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, right3, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right4, angle1, Fit.Inner, nameD, quantity);
                GG = new Component(dai41, angle4, angle7, Fit.Outer, nameG, quantity);
                HH = new Component(dai6, angle8, angle5, Fit.Inner, nameH, quantity);

            }
            if (shapeType == 3)
            {
                // This is the mirror of shape 2, with pT7 as the bend point and the projection
                // helpers on swapped sides. ProjectToYAlt works on p5 and ProjectToXAgain on p6,
                // so G runs from the p5 side up to pT7 and H from pT7 over to the p6 side.
                PointF pK5T7 = PointCalculator.ProjectToYAlt(p5, pT7);
                PointF pK6T7 = PointCalculator.ProjectToXAgain(p6, pT7);
                // A now runs p6 to p2 and D runs p4 to p5. The outline path is therefore p4, p5,
                // p7, p6, p2, p3, with G and H covering the part around p7.
                dai1 = MathUtil.DistanceRoundedAlt(p6, p2);
                dai2 = MathUtil.DistanceRoundedAlt(p2, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p5);
                dai41 = MathUtil.DistanceRoundedAlt(pK5T7, pT7);
                dai6 = MathUtil.DistanceRoundedAlt(pT7, pK6T7);
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                // p5 is split by pK5 between D (angle3) and G (angle4). p6 is split by pK6 between
                // A (angle5) and H (angle6). p2 is split by pK2 between A (angle1) and B (angle2).
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p7);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p2, p6, pK6);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p7);
                // Both p7 values start from pK7, one towards p5 for G and one towards p6 for H.
                // Each of the two pieces meeting at the bend therefore gets its own end value
                // there.
                float angle7 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p5);
                float angle8 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p6);
                AA = new Component(dai1, angle5, angle1, Fit.Outer, nameA, quantity);
                BB = new Component(dai2, angle2, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, right3, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right4, angle3, Fit.Inner, nameD, quantity);
                GG = new Component(dai41, angle4, angle7, Fit.Outer, nameG, quantity);
                HH = new Component(dai6, angle8, angle6, Fit.Inner, nameH, quantity);

            }
            if (shapeType == 4)
            {
                // Shape 4 has no A piece because dai1 stays 0. The outline runs p4, p5, p6, p3: D
                // goes up to p5, G takes the p5–p6 side, and B comes down from p6 to p3.
                dai2 = MathUtil.DistanceRoundedAlt(p6, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p5);
                dai41 = MathUtil.DistanceRoundedAlt(p5, p6);
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                // p5 is split by pK5 into angle1 for D's end and angle2 for G's start. p6 is split
                // by pK6 into angle3 for G's end and angle4 for B's start.
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p3);

                BB = new Component(dai2, angle4, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, right3, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right4, angle1, Fit.Inner, nameD, quantity);
                // G is the only piece here with Fit.Center, and its two ends take the p5 and p6
                // shares that face it.
                GG = new Component(dai41, angle2, angle3, Fit.Center, nameG, quantity);
            }
            if (shapeType == 5)
            {
                // This is shape 4 on the opposite side. D runs p4 to p7, H takes p7 to p8, and B
                // runs p8 to p3. dai1 and dai41 stay 0, so neither A nor G is added.
                dai2 = MathUtil.DistanceRoundedAlt(p8, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p7);
                dai6 = MathUtil.DistanceRoundedAlt(p7, p8);
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                // p7 gives angle1 to D and angle2 to H, and p8 gives angle3 to H and angle4 to B,
                // each value taken against the corner's partner point.
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);

                BB = new Component(dai2, angle4, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, right3, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right4, angle1, Fit.Inner, nameD, quantity);
                HH = new Component(dai6, angle2, angle3, Fit.Center, nameH, quantity);
            }
            else if (shapeType == 6)
            {
                // Shape 6 has five pieces: D from p4 to p5, G from p5 to p6, A from p6 to p2, B
                // from p2 to p3, and C on pK3–pK4. Each of p5, p6 and p2 is split by its partner
                // point between the two pieces that meet there.
                dai1 = MathUtil.DistanceRoundedAlt(p6, p2);
                dai2 = MathUtil.DistanceRoundedAlt(p2, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p5);
                dai41 = MathUtil.DistanceRoundedAlt(p5, p6);
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p2);

                // A takes angle6 at p6 and angle1 at p2. G sits between D and A with Fit.Center.
                AA = new Component(dai1, angle6, angle1, Fit.Outer, nameA, quantity);
                BB = new Component(dai2, angle2, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, right3, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right4, angle3, Fit.Inner, nameD, quantity);
                GG = new Component(dai41, angle4, angle5, Fit.Center, nameG, quantity);

            }



            else if (shapeType == 7)
            {
                // This is shape 6 with the slanted piece on the other side. D runs p4 to p1, A
                // runs p1 to p7, H runs p7 to p8, and B runs p8 to p3.
                dai1 = MathUtil.DistanceRoundedAlt(p1, p7);
                dai2 = MathUtil.DistanceRoundedAlt(p8, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p1);
                dai6 = MathUtil.DistanceRoundedAlt(p7, p8);
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                // The second value at p7 and the second value at p8 name the far neighbour first
                // (p8 or p3) and the partner point last. In shape 6 the matching calls put the
                // partner point first.
                float angle4 = GeometryMeasure.AngleAtVertexRounded(p8, p7, pK7);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(p3, p8, pK8);

                // This branch builds the pieces in the order A, H, B, C, D. The list below adds
                // slots in its own fixed order, so the order of construction here has no effect on
                // the output.
                AA = new Component(dai1, angle2, angle3, Fit.Outer, nameA, quantity);
                HH = new Component(dai6, angle4, angle5, Fit.Center, nameH, quantity);
                BB = new Component(dai2, angle6, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, right3, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right4, angle1, Fit.Inner, nameD, quantity);

            }
            if (shapeType == 8)
            {
                // The bottom is sloped here. C runs from pK3K4, which ProjectToXCopy builds from
                // p3 and pK3, to pK5K6, the point IntersectLineAtYBy gives for p5 on the pK5, pK6
                // pair. Only half of pCongpd is added, so 900 with pCongpd 20 gives dai3 = 910.
                PointF pK3K4 = PointCalculator.ProjectToXCopy(p3, pK3);
                PointF pK5K6 = PointCalculator.IntersectLineAtYBy(p5, pK5, pK6);
                dai2 = MathUtil.DistanceRoundedAlt(p6, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3K4, pK5K6) + pCongpd / 2; // sờn dưới    
                dai41 = MathUtil.DistanceRoundedAlt(p5, p6);
                float right1 = 90;
                float right2 = 90;
                // angle1 is taken at p5 between p3 and p6 without pK5. Both C's second end and G's
                // first end use it, since those two pieces meet at p5.
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p3, p5, p6);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p3);

                // Only B, C and G are built here. dai1 and dai4 stay 0, so neither A nor D is
                // added.
                BB = new Component(dai2, angle3, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, angle1, Fit.Outer, nameC, quantity);
                GG = new Component(dai41, angle1, angle2, Fit.Center, nameG, quantity);

            }
            if (shapeType == 9)
            {
                // This is the mirror of shape 8. C runs from the point IntersectLineAtYBy gives
                // for p8 on the pK7, pK8 pair to the projection of p4 with pK4, again with half of
                // pCongpd added.
                PointF pK3K4 = PointCalculator.ProjectToXCopy(p4, pK4);
                PointF pK7K8 = PointCalculator.IntersectLineAtYBy(p8, pK7, pK8);
                dai3 = MathUtil.DistanceRoundedAlt(pK7K8, pK3K4) + pCongpd / 2; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p7);
                dai6 = MathUtil.DistanceRoundedAlt(p7, p8);
                float right1 = 90;
                float right2 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
                // angle3 is taken at p8 between p7 and p4 without a partner point. It is read
                // twice, by C's first end and by H's second end, the two pieces that share p8.
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p7, p8, p4);

                CC = new Component(dai3, angle3, right1, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right2, angle1, Fit.Inner, nameD, quantity);
                HH = new Component(dai6, angle2, angle3, Fit.Center, nameH, quantity);

            }
            if (shapeType == 10)
            {
                // In shapes 10 to 13 and in 24, the pCongpd-extended length sits in the A slot,
                // between pK1 and pK2, with the full pCongpd added. In shape 10 the rest of the
                // outline runs p2, p11, p12, p1, with M on the p11–p12 side.
                dai1 = MathUtil.DistanceRoundedAlt(pK1, pK2) + pCongpd; // sờn dưới    
                dai2 = MathUtil.DistanceRoundedAlt(p2, p11);
                dai4 = MathUtil.DistanceRoundedAlt(p12, p1);
                dai61 = MathUtil.DistanceRoundedAlt(p11, p12);
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                // p11 is split by pK11 into angle1 for B and angle2 for M. p12 is split by pK12
                // into angle3 for M and angle4 for D.
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p2, p11, pK11);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p1);

                // A is square at both ends. B and D are each square at the end next to A and take
                // a split corner value at p11 or p12.
                AA = new Component(dai1, right2, right3, Fit.Outer, nameA, quantity);
                BB = new Component(dai2, right4, angle1, Fit.Inner, nameB, quantity);
                MM = new Component(dai61, angle2, angle3, Fit.Center, nameM, quantity);
                DD = new Component(dai4, angle4, right1, Fit.Inner, nameD, quantity);

            }
            if (shapeType == 11)
            {
                // This has the same layout as shape 10, with the corner pair p9 and p10 in place
                // of p11 and p12. The middle piece goes into the K slot instead of M.
                dai1 = MathUtil.DistanceRoundedAlt(pK1, pK2) + pCongpd; // sờn dưới    
                dai2 = MathUtil.DistanceRoundedAlt(p2, p9);
                dai4 = MathUtil.DistanceRoundedAlt(p10, p1);
                dai7 = MathUtil.DistanceRoundedAlt(p9, p10);
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p2, p9, pK9);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p10);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p1);

                AA = new Component(dai1, right2, right3, Fit.Outer, nameA, quantity);
                BB = new Component(dai2, right4, angle1, Fit.Inner, nameB, quantity);
                KK = new Component(dai7, angle2, angle3, Fit.Center, nameK, quantity);
                DD = new Component(dai4, angle4, right1, Fit.Inner, nameD, quantity);

            }



            else if (shapeType == 12)
            {
                // Here the pK1–pK2 rail in the A slot takes the full pCongpd, as in shape 13. The
                // p3–p11 piece goes into the C slot with a corner angle at each end.
                dai1 = MathUtil.DistanceRoundedAlt(pK1, pK2) + pCongpd;
                // B now ends at p3 and C runs p3 to p11, giving the path p2, p3, p11, p12, p1. M
                // sits between C and D.
                dai2 = MathUtil.DistanceRoundedAlt(p2, p3);
                dai3 = MathUtil.DistanceRoundedAlt(p3, p11);
                dai4 = MathUtil.DistanceRoundedAlt(p12, p1);
                dai61 = MathUtil.DistanceRoundedAlt(p11, p12);
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                // The corners are split by their partner points as follows: p3 gives angle1 to B
                // and angle2 to C, p11 gives angle3 to C and angle4 to M, and p12 gives angle5 to
                // M and angle6 to D.
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p11);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p3, p11, pK11);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p1);

                AA = new Component(dai1, right2, right3, Fit.Outer, nameA, quantity);
                BB = new Component(dai2, right4, angle1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, angle2, angle3, Fit.Outer, nameC, quantity);
                MM = new Component(dai61, angle4, angle5, Fit.Center, nameM, quantity);
                DD = new Component(dai4, angle6, right1, Fit.Inner, nameD, quantity);


            }
            if (shapeType == 13)
            {


                // This is shape 12 on the other side. B runs p2 to p9, K runs p9 to p10, C runs
                // p10 to p4, and D runs p4 to p1.
                dai1 = MathUtil.DistanceRoundedAlt(pK1, pK2) + pCongpd; // sờn dưới    
                dai2 = MathUtil.DistanceRoundedAlt(p2, p9);
                dai3 = MathUtil.DistanceRoundedAlt(p10, p4);
                dai4 = MathUtil.DistanceRoundedAlt(p4, p1);
                dai7 = MathUtil.DistanceRoundedAlt(p9, p10);
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                // p4 gives angle1 to C's end and angle2 to D's start. At p9 and p10, the second
                // value of each pair (angle4 and angle6) names the far neighbour before the
                // partner point.
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p10, p4, pK4);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p2, p9, pK9);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(p10, p9, pK9);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(p4, p10, pK10);

                AA = new Component(dai1, right2, right3, Fit.Outer, nameA, quantity);
                BB = new Component(dai2, right4, angle3, Fit.Inner, nameB, quantity);
                KK = new Component(dai7, angle4, angle5, Fit.Center, nameK, quantity);
                CC = new Component(dai3, angle6, angle1, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, angle2, right1, Fit.Inner, nameD, quantity);
            }
            if (shapeType == 14)
            {
                // The sloped rail is in the A slot here. It runs from the point IntersectLineAtYBy
                // gives for p12 on the pK11, pK12 pair to the projection of p2 with pK2, with half
                // of pCongpd, as shapes 8 and 9 do for C.
                PointF pK11K12 = PointCalculator.IntersectLineAtYBy(p12, pK11, pK12);
                PointF pK2K3 = PointCalculator.ProjectToXCopy(p2, pK2);
                dai1 = MathUtil.DistanceRoundedAlt(pK11K12, pK2K3) + pCongpd / 2; // sờn dưới    
                dai2 = MathUtil.DistanceRoundedAlt(p2, p11);

                dai61 = MathUtil.DistanceRoundedAlt(p11, p12);
                float right1 = 90;
                float right2 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p2, p11, pK11);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(p12, p11, pK11);
                // angle3 is taken at p12 between p11 and p2 with no partner point. It serves both
                // A's first end and M's second end.
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p11, p12, p2);


                AA = new Component(dai1, angle3, right1, Fit.Outer, nameA, quantity);
                BB = new Component(dai2, right2, angle1, Fit.Inner, nameB, quantity);
                MM = new Component(dai61, angle2, angle3, Fit.Center, nameM, quantity);

            }
            if (shapeType == 15)
            {
                // This is the mirror of shape 14. A runs from the projection of p1 with pK1 to the
                // point for p9 on the pK9, pK10 pair, and again only half of pCongpd is added.
                PointF pK1K2 = PointCalculator.ProjectToXCopy(p1, pK1);
                PointF pK9K10 = PointCalculator.IntersectLineAtYBy(p9, pK9, pK10);
                dai1 = MathUtil.DistanceRoundedAlt(pK1K2, pK9K10) + pCongpd / 2; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p10, p1);
                dai7 = MathUtil.DistanceRoundedAlt(p9, p10);
                float right1 = 90;
                float right2 = 90;
                // angle1 is taken at p9 between p1 and p10 and is shared by A's end and K's start.
                // D runs p10 to p1, with angle3 at p10 and a square end at p1.
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p1, p9, p10);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p1, p10, pK10);

                AA = new Component(dai1, right2, angle1, Fit.Outer, nameA, quantity);

                KK = new Component(dai7, angle1, angle2, Fit.Center, nameK, quantity);
                DD = new Component(dai4, angle3, right1, Fit.Inner, nameD, quantity);

            }
            if (shapeType == 16)
            {
                // This is shape 8 with an A piece added. A from p6 to p2 and B from p2 to p3
                // replace the single p6–p3 side, while the sloped C and the G piece at p5 stay as
                // in shape 8.
                PointF pK3K4 = PointCalculator.ProjectToXCopy(p3, pK3);
                PointF pK5K6 = PointCalculator.IntersectLineAtYBy(p5, pK5, pK6);
                dai1 = MathUtil.DistanceRoundedAlt(p6, p2);
                dai2 = MathUtil.DistanceRoundedAlt(p2, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3K4, pK5K6) + pCongpd / 2; // sờn dưới    
                dai41 = MathUtil.DistanceRoundedAlt(p5, p6);
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                float right1 = 90;
                float right2 = 90;
                // angle3 at p5 is shared by C's end and G's start. angle5 at p6 faces p2 and
                // starts A, and angle4 faces p5 and ends G.
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p3, p5, p6);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p2, p6, pK6);

                AA = new Component(dai1, angle5, angle1, Fit.Outer, nameA, quantity);
                BB = new Component(dai2, angle2, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, angle3, Fit.Outer, nameC, quantity);
                GG = new Component(dai41, angle3, angle4, Fit.Center, nameG, quantity);
            }
            if (shapeType == 17)
            {
                // This is shape 9 with an A piece on p1–p7 added. D now runs p4 to p1. C and H
                // still share angle5 at p8, which is taken between p7 and p4.
                PointF pK3K4 = PointCalculator.ProjectToXCopy(p4, pK4);
                PointF pK7K8 = PointCalculator.IntersectLineAtYBy(p8, pK7, pK8);
                dai1 = MathUtil.DistanceRoundedAlt(p1, p7);
                dai3 = MathUtil.DistanceRoundedAlt(pK7K8, pK3K4) + pCongpd / 2; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p1);
                dai6 = MathUtil.DistanceRoundedAlt(p7, p8);
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                float right1 = 90;
                float right2 = 90;
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(p8, p7, pK7);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p7, p8, p4);

                AA = new Component(dai1, angle2, angle3, Fit.Outer, nameA, quantity);
                HH = new Component(dai6, angle4, angle5, Fit.Center, nameH, quantity);
                CC = new Component(dai3, angle5, right1, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right2, angle1, Fit.Inner, nameD, quantity);

            }
            if (shapeType == 18)
            {


                // Shape 18 has six pieces around the path p4, p5, p6, p7, p8, p3, plus C on
                // pK3–pK4. D, G, A, H and B each take, at their ends, the partner-split value that
                // faces them, and G and H use Fit.Center.
                dai1 = MathUtil.DistanceRoundedAlt(p6, p7);
                dai2 = MathUtil.DistanceRoundedAlt(p8, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p5);
                dai41 = MathUtil.DistanceRoundedAlt(p5, p6);
                dai6 = MathUtil.DistanceRoundedAlt(p7, p8);
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p7);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
                float angle7 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                float angle8 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);

                AA = new Component(dai1, angle4, angle5, Fit.Outer, nameA, quantity);
                HH = new Component(dai6, angle6, angle7, Fit.Center, nameH, quantity);
                BB = new Component(dai2, angle8, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, right3, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right4, angle1, Fit.Inner, nameD, quantity);
                GG = new Component(dai41, angle2, angle3, Fit.Center, nameG, quantity);

            }
            if (shapeType == 19)
            {
                // Both ends of C are sloped here. C runs between the points IntersectLineAtYBy
                // gives for p5 on the pK5, pK6 pair and for p8 on the pK7, pK8 pair, and no
                // pCongpd is added.
                PointF pK5K6 = PointCalculator.IntersectLineAtYBy(p5, pK5, pK6);
                PointF pK7K8 = PointCalculator.IntersectLineAtYBy(p8, pK7, pK8);
                dai1 = MathUtil.DistanceRoundedAlt(p6, p7);
                dai3 = MathUtil.DistanceRoundedAlt(pK5K6, pK7K8);
                dai41 = MathUtil.DistanceRoundedAlt(p5, p6);
                dai6 = MathUtil.DistanceRoundedAlt(p7, p8);
                // angle1 at p5 and angle6 at p8 are each taken without a partner point, and each
                // is read by two pieces: C and G share p5, and C and H share p8.
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p8, p5, p6);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p7);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(p7, p8, p5);

                AA = new Component(dai1, angle3, angle4, Fit.Outer, nameA, quantity);
                HH = new Component(dai6, angle5, angle6, Fit.Center, nameH, quantity);
                CC = new Component(dai3, angle6, angle1, Fit.Outer, nameC, quantity);
                GG = new Component(dai41, angle1, angle2, Fit.Center, nameG, quantity);

            }
            if (shapeType == 20)
            {
                // Here the pCongpd-extended length is in the B slot, measured pK2 to pK3 with the
                // full pCongpd. C is an ordinary side from p3 to p11, and the outline continues
                // through p12, p5 and p6 back to p2.
                dai1 = MathUtil.DistanceRoundedAlt(p6, p2);
                dai2 = MathUtil.DistanceRoundedAlt(pK2, pK3) + pCongpd; // sờn dưới    
                dai3 = MathUtil.DistanceRoundedAlt(p3, p11);
                dai4 = MathUtil.DistanceRoundedAlt(p12, p5);
                dai41 = MathUtil.DistanceRoundedAlt(p5, p6);
                dai61 = MathUtil.DistanceRoundedAlt(p11, p12);
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                // D runs p12 to p5 and takes angle8 at p12 and angle1 at p5. p5 and p6 are split
                // for G, and p11 and p12 are split for M.
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p12, p5, pK5);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p2);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p3, p11, pK11);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
                float angle7 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                float angle8 = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p5);

                // A has a square end at p2, B is square at both ends, and C is square where it
                // leaves p3.
                AA = new Component(dai1, angle4, right1, Fit.Outer, nameA, quantity);
                BB = new Component(dai2, right2, right3, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right4, angle5, Fit.Outer, nameC, quantity);
                MM = new Component(dai61, angle6, angle7, Fit.Center, nameM, quantity);
                DD = new Component(dai4, angle8, angle1, Fit.Inner, nameD, quantity);
                GG = new Component(dai41, angle2, angle3, Fit.Center, nameG, quantity);
            }
            if (shapeType == 21)
            {
                // No length in this branch gets pCongpd. D runs pK4 to pK1 with square ends, and
                // A, H, B, K and C follow the corners p1, p7, p8, p9, p10, p4.
                dai1 = MathUtil.DistanceRoundedAlt(p1, p7);
                dai2 = MathUtil.DistanceRoundedAlt(p8, p9);
                dai3 = MathUtil.DistanceRoundedAlt(p10, p4);
                dai4 = MathUtil.DistanceRoundedAlt(pK4, pK1);
                dai6 = MathUtil.DistanceRoundedAlt(p7, p8);
                dai7 = MathUtil.DistanceRoundedAlt(p9, p10);

                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                // Every corner from p7 to p10 yields a pair split by its partner point. A gets
                // angle1, H gets angle2 and angle3, B gets angle4 and angle5, K gets angle6 and
                // angle7, and C gets angle8.
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p9);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p8, p9, pK9);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p10);
                float angle7 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                float angle8 = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p4);

                AA = new Component(dai1, right2, angle1, Fit.Outer, nameA, quantity);
                HH = new Component(dai6, angle2, angle3, Fit.Center, nameH, quantity);
                BB = new Component(dai2, angle4, angle5, Fit.Inner, nameB, quantity);
                KK = new Component(dai7, angle6, angle7, Fit.Center, nameK, quantity);
                CC = new Component(dai3, angle8, right3, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right4, right1, Fit.Inner, nameD, quantity);

            }
            if (shapeType == 22)
            {
                // This is shape 14 with the B side cut at p3. B runs p2 to p3 and C runs p3 to
                // p11, each taking its own split value at p3.
                PointF pK11K12 = PointCalculator.IntersectLineAtYBy(p12, pK11, pK12);
                PointF pK2K3 = PointCalculator.ProjectToXCopy(p2, pK2);
                dai1 = MathUtil.DistanceRoundedAlt(pK11K12, pK2K3) + pCongpd / 2; // sờn dưới    
                dai2 = MathUtil.DistanceRoundedAlt(p2, p3);
                dai3 = MathUtil.DistanceRoundedAlt(p3, p11);

                dai61 = MathUtil.DistanceRoundedAlt(p11, p12);
                float right1 = 90;
                float right2 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p11);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p3, p11, pK11);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);

                // angle5 is taken at p12 between p11 and p2 and serves both A's first end and M's
                // second end.
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p11, p12, p2);

                AA = new Component(dai1, angle5, right1, Fit.Outer, nameA, quantity);
                BB = new Component(dai2, right2, angle1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, angle2, angle3, Fit.Outer, nameC, quantity);
                MM = new Component(dai61, angle4, angle5, Fit.Center, nameM, quantity);

            }
            if (shapeType == 23)
            {
                // This is the mirror of shape 22. The sloped A runs from the point for p9 on the
                // pK9, pK10 pair to the projection of p1 with pK1. K runs p9 to p10, C runs p10 to
                // p4, and D runs p4 to p1.
                PointF pK9K10 = PointCalculator.IntersectLineAtYBy(p9, pK9, pK10);
                PointF pK1K2 = PointCalculator.ProjectToXCopy(p1, pK1);
                dai1 = MathUtil.DistanceRoundedAlt(pK9K10, pK1K2) + pCongpd / 2; // sờn dưới    

                dai3 = MathUtil.DistanceRoundedAlt(p10, p4);
                dai4 = MathUtil.DistanceRoundedAlt(p4, p1);
                dai7 = MathUtil.DistanceRoundedAlt(p9, p10);
                float right1 = 90;
                float right2 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p10, p4, pK4);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);

                float angle3 = GeometryMeasure.AngleAtVertexRounded(p1, p9, p10);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);


                // At p10, angle4 faces p9 and ends K, and angle5 faces p4 and starts C. angle3 at
                // p9 has no partner point and is shared by A and K.
                float angle5 = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p4);

                AA = new Component(dai1, right2, angle3, Fit.Outer, nameA, quantity);
                KK = new Component(dai7, angle3, angle4, Fit.Center, nameK, quantity);
                CC = new Component(dai3, angle5, angle1, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, angle2, right1, Fit.Inner, nameD, quantity);


            }
            if (shapeType == 24)
            {

                // Shape 24 has six pieces: A on pK1–pK2 with the full pCongpd, then B from p2 to
                // p9, K from p9 to p10, C from p10 to p11, M from p11 to p12, and D from p12 to
                // p1. Each corner from p9 to p12 is split by its partner point.
                dai1 = MathUtil.DistanceRoundedAlt(pK1, pK2) + pCongpd; // sờn dưới
                dai2 = MathUtil.DistanceRoundedAlt(p2, p9);
                dai3 = MathUtil.DistanceRoundedAlt(p10, p11);
                dai4 = MathUtil.DistanceRoundedAlt(p12, p1);
                dai7 = MathUtil.DistanceRoundedAlt(p9, p10);
                dai61 = MathUtil.DistanceRoundedAlt(p11, p12);

                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p2, p9, pK9);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p10);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p11);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p10, p11, pK11);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
                float angle7 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                float angle8 = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p1);

                AA = new Component(dai1, right2, right3, Fit.Outer, nameA, quantity);
                BB = new Component(dai2, right4, angle1, Fit.Inner, nameB, quantity);
                KK = new Component(dai7, angle2, angle3, Fit.Center, nameK, quantity);
                CC = new Component(dai3, angle4, angle5, Fit.Outer, nameC, quantity);
                MM = new Component(dai61, angle6, angle7, Fit.Center, nameM, quantity);
                DD = new Component(dai4, angle8, right1, Fit.Inner, nameD, quantity);

            }
            if (shapeType == 25)
            {
                // Both ends of A are sloped, between the points for p12 and p9 on their partner
                // pairs, and no pCongpd is added, as in shape 19. A, K, C and M close the loop
                // p12, p9, p10, p11, p12.
                PointF pK11K12 = PointCalculator.IntersectLineAtYBy(p12, pK11, pK12);
                PointF pK9K10 = PointCalculator.IntersectLineAtYBy(p9, pK9, pK10);
                dai1 = MathUtil.DistanceRoundedAlt(pK11K12, pK9K10);
                dai3 = MathUtil.DistanceRoundedAlt(p10, p11);
                dai7 = MathUtil.DistanceRoundedAlt(p9, p10);
                dai61 = MathUtil.DistanceRoundedAlt(p11, p12);
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p12, p9, p10);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p11);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(p10, p11, pK11);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
                // angle6 at p12 and angle1 at p9 are taken between corners alone. Each is shared
                // by two pieces: A with M at p12, and A with K at p9.
                float angle6 = GeometryMeasure.AngleAtVertexRounded(p11, p12, p9);


                AA = new Component(dai1, angle6, angle1, Fit.Outer, nameA, quantity);
                KK = new Component(dai7, angle1, angle2, Fit.Center, nameK, quantity);
                CC = new Component(dai3, angle3, angle4, Fit.Outer, nameC, quantity);
                MM = new Component(dai61, angle5, angle6, Fit.Center, nameM, quantity);

            }
            if (shapeType == 26)
            {
                // This branch keeps shape 16's sloped C and its G at p5, but splits the top at p7.
                // A runs p6 to p7, H runs p7 to p8, and B runs p8 to p3.
                PointF pK3K4 = PointCalculator.ProjectToXCopy(p3, pK3);
                PointF pK5K6 = PointCalculator.IntersectLineAtYBy(p5, pK5, pK6);
                dai1 = MathUtil.DistanceRoundedAlt(p6, p7);
                dai2 = MathUtil.DistanceRoundedAlt(p8, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3K4, pK5K6) + pCongpd / 2; // sờn dưới    
                dai41 = MathUtil.DistanceRoundedAlt(p5, p6);
                dai6 = MathUtil.DistanceRoundedAlt(p7, p8);
                float right1 = 90;
                float right2 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p3, p5, p6);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p7);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                float angle7 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);

                AA = new Component(dai1, angle3, angle4, Fit.Outer, nameA, quantity);
                HH = new Component(dai6, angle5, angle6, Fit.Center, nameH, quantity);
                BB = new Component(dai2, angle7, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, angle1, Fit.Outer, nameC, quantity);
                GG = new Component(dai41, angle1, angle2, Fit.Center, nameG, quantity);

            }
            if (shapeType == 27)
            {
                // This is the mirror of shape 26 on the p4 side. D runs p4 to p5, G p5 to p6, A p6
                // to p7 and H p7 to p8. The sloped C runs from the point for p8 to the projection
                // of p4, and shares angle7 with H.
                PointF pK7K8 = PointCalculator.IntersectLineAtYBy(p8, pK7, pK8);
                PointF pK3K4 = PointCalculator.ProjectToXCopy(p4, pK4);
                dai1 = MathUtil.DistanceRoundedAlt(p6, p7);

                dai3 = MathUtil.DistanceRoundedAlt(pK7K8, pK3K4) + pCongpd / 2; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p5);
                dai41 = MathUtil.DistanceRoundedAlt(p5, p6);
                dai6 = MathUtil.DistanceRoundedAlt(p7, p8);
                float right1 = 90;
                float right2 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p7);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
                float angle7 = GeometryMeasure.AngleAtVertexRounded(p7, p8, p4);

                AA = new Component(dai1, angle4, angle5, Fit.Outer, nameA, quantity);
                HH = new Component(dai6, angle6, angle7, Fit.Center, nameH, quantity);
                CC = new Component(dai3, angle7, right1, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right2, angle1, Fit.Inner, nameD, quantity);
                GG = new Component(dai41, angle2, angle3, Fit.Center, nameG, quantity);

            }
            if (shapeType == 28)
            {
                // Shapes 28 to 33 use IntersectLineAtXBy in place of the AtYBy helper. Here B runs
                // between the points it gives for p6 and p11, no pCongpd is added, and there is no
                // A or C.
                PointF pK5K6 = PointCalculator.IntersectLineAtXBy(p6, pK5, pK6);
                PointF pK11K12 = PointCalculator.IntersectLineAtXBy(p11, pK11, pK12);
                dai2 = MathUtil.DistanceRoundedAlt(pK5K6, pK11K12);
                dai4 = MathUtil.DistanceRoundedAlt(p12, p5);
                dai41 = MathUtil.DistanceRoundedAlt(p5, p6);
                dai61 = MathUtil.DistanceRoundedAlt(p11, p12);
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p12, p5, pK5);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);

                // angle3 at p6 and angle4 at p11 are taken between corners without partner points,
                // and each is shared: G and B meet at p6, and B and M meet at p11.
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p5, p6, p11);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(p6, p11, p12);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);

                float angle6 = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p5);


                BB = new Component(dai2, angle3, angle4, Fit.Inner, nameB, quantity);
                MM = new Component(dai61, angle4, angle5, Fit.Center, nameM, quantity);
                DD = new Component(dai4, angle6, angle1, Fit.Inner, nameD, quantity);
                GG = new Component(dai41, angle2, angle3, Fit.Center, nameG, quantity);
            }
            if (shapeType == 29)
            {
                // This is the mirror of shape 28. D runs between the points for p10 and p7,
                // sharing angle6 with K at p10 and angle1 with H at p7. B is an ordinary side from
                // p8 to p9.
                PointF pK10K9 = PointCalculator.IntersectLineAtXBy(p10, pK9, pK10);
                PointF pK7K8 = PointCalculator.IntersectLineAtXBy(p7, pK7, pK8);
                dai2 = MathUtil.DistanceRoundedAlt(p8, p9);
                dai4 = MathUtil.DistanceRoundedAlt(pK10K9, pK7K8);
                dai6 = MathUtil.DistanceRoundedAlt(p7, p8);
                dai7 = MathUtil.DistanceRoundedAlt(p9, p10);
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p10, p7, p8);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p9);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(p8, p9, pK9);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p10);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(p9, p10, p7);


                BB = new Component(dai2, angle3, angle4, Fit.Inner, nameB, quantity);
                KK = new Component(dai7, angle5, angle6, Fit.Center, nameK, quantity);
                DD = new Component(dai4, angle6, angle1, Fit.Inner, nameD, quantity);
                HH = new Component(dai6, angle1, angle2, Fit.Center, nameH, quantity);
            }
            if (shapeType == 30)
            {
                // pK2K3 comes from TakeYFrom(p2, pK2). B runs from it to the point for p11 on the
                // pK11, pK12 pair, with half of pCongpd added.
                PointF pK2K3 = PointCalculator.TakeYFrom(p2, pK2);
                PointF pK11K12 = PointCalculator.IntersectLineAtXBy(p11, pK11, pK12);
                dai1 = MathUtil.DistanceRoundedAlt(p6, p2);
                dai2 = MathUtil.DistanceRoundedAlt(pK2K3, pK11K12) + pCongpd / 2; // sờn dưới 
                dai4 = MathUtil.DistanceRoundedAlt(p12, p5);
                dai41 = MathUtil.DistanceRoundedAlt(p5, p6);
                dai61 = MathUtil.DistanceRoundedAlt(p11, p12);
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p11);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p12, p5, pK5);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p2);
                // angle7 is taken at p11 between p2 and p12 without pK11, and is read by both B
                // and M.
                float angle7 = GeometryMeasure.AngleAtVertexRounded(p2, p11, p12);
                float angle8 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                float angle9 = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p5);

                AA = new Component(dai1, angle6, angle1, Fit.Outer, nameA, quantity);
                BB = new Component(dai2, angle2, angle7, Fit.Inner, nameB, quantity);
                MM = new Component(dai61, angle7, angle8, Fit.Center, nameM, quantity);
                DD = new Component(dai4, angle9, angle3, Fit.Inner, nameD, quantity);
                GG = new Component(dai41, angle4, angle5, Fit.Center, nameG, quantity);

            }
            if (shapeType == 31)
            {
                // This is the mirror of shape 30. D carries the half pCongpd, running from the
                // point for p10 on the pK9, pK10 pair to pK1K2 from TakeYFrom. angle7 at p10 is
                // shared by K and D.
                PointF pK1K2 = PointCalculator.TakeYFrom(p1, pK1);
                PointF pK10K9 = PointCalculator.IntersectLineAtXBy(p10, pK9, pK10);
                dai1 = MathUtil.DistanceRoundedAlt(p1, p7);
                dai2 = MathUtil.DistanceRoundedAlt(p8, p9);
                dai4 = MathUtil.DistanceRoundedAlt(pK10K9, pK1K2) + pCongpd / 2; // sờn dưới 
                dai6 = MathUtil.DistanceRoundedAlt(p7, p8);
                dai7 = MathUtil.DistanceRoundedAlt(p9, p10);
                float right1 = 90;
                float right2 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p9);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p8, p9, pK9);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p10);
                float angle7 = GeometryMeasure.AngleAtVertexRounded(p9, p10, p1);

                AA = new Component(dai1, right2, angle1, Fit.Outer, nameA, quantity);
                HH = new Component(dai6, angle2, angle3, Fit.Center, nameH, quantity);
                BB = new Component(dai2, angle4, angle5, Fit.Inner, nameB, quantity);
                KK = new Component(dai7, angle6, angle7, Fit.Center, nameK, quantity);
                DD = new Component(dai4, angle7, right1, Fit.Inner, nameD, quantity);

            }
            if (shapeType == 32)
            {
                // This is shape 30 without A. B runs from the point for p6 to pK3K4 with half of
                // pCongpd, and C from p3 to p11 is added. B and G share angle3 at p6.
                PointF pK5K6 = PointCalculator.IntersectLineAtXBy(p6, pK5, pK6);
                PointF pK3K4 = PointCalculator.TakeYFrom(p3, pK3);
                dai2 = MathUtil.DistanceRoundedAlt(pK5K6, pK3K4) + pCongpd / 2; // sờn dưới 
                dai3 = MathUtil.DistanceRoundedAlt(p3, p11);
                dai4 = MathUtil.DistanceRoundedAlt(p12, p5);
                dai41 = MathUtil.DistanceRoundedAlt(p5, p6);
                dai61 = MathUtil.DistanceRoundedAlt(p11, p12);
                float right1 = 90;
                float right2 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p12, p5, pK5);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p5, p6, p3);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(p3, p11, pK11);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                float angle7 = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p5);

                BB = new Component(dai2, angle3, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, angle4, Fit.Outer, nameC, quantity);
                MM = new Component(dai61, angle5, angle6, Fit.Center, nameM, quantity);
                DD = new Component(dai4, angle7, angle1, Fit.Inner, nameD, quantity);
                GG = new Component(dai41, angle2, angle3, Fit.Center, nameG, quantity);

            }
            if (shapeType == 33)
            {
                // This is the mirror of shape 32. D is the sloped piece between pK4K3 and the
                // point for p7, and shares angle1 with H at p7. C runs p10 to p4.
                PointF pK4K3 = PointCalculator.TakeYFrom(p4, pK4);
                PointF pK7K8 = PointCalculator.IntersectLineAtXBy(p7, pK7, pK8);
                dai2 = MathUtil.DistanceRoundedAlt(p8, p9);
                dai3 = MathUtil.DistanceRoundedAlt(p10, p4);
                dai4 = MathUtil.DistanceRoundedAlt(pK4K3, pK7K8) + pCongpd / 2; // sờn dưới 
                dai6 = MathUtil.DistanceRoundedAlt(p7, p8);
                dai7 = MathUtil.DistanceRoundedAlt(p9, p10);
                float right1 = 90;
                float right2 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p7, p8);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p9);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(p8, p9, pK9);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p10);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                float angle7 = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p4);

                BB = new Component(dai2, angle3, angle4, Fit.Inner, nameB, quantity);
                KK = new Component(dai7, angle5, angle6, Fit.Center, nameK, quantity);
                CC = new Component(dai3, angle7, right1, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right2, angle1, Fit.Inner, nameD, quantity);
                HH = new Component(dai6, angle1, angle2, Fit.Center, nameH, quantity);

            }

            if (shapeType == 34)
            {
                // This is like shape 23 with the side past p10 split up. C runs p10 to p11, M p11
                // to p12, and D p12 to p1. A and K share angle1 at p9.
                PointF pK1K2 = PointCalculator.ProjectToXCopy(p1, pK1);
                PointF pK9K10 = PointCalculator.IntersectLineAtYBy(p9, pK9, pK10);
                dai1 = MathUtil.DistanceRoundedAlt(pK1K2, pK9K10) + pCongpd / 2; // sờn dưới 
                dai3 = MathUtil.DistanceRoundedAlt(p10, p11);
                dai4 = MathUtil.DistanceRoundedAlt(p12, p1);
                dai7 = MathUtil.DistanceRoundedAlt(p9, p10);
                dai61 = MathUtil.DistanceRoundedAlt(p11, p12);
                float right1 = 90;
                float right2 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p1, p9, p10);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p11);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(p10, p11, pK11);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                float angle7 = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p1);

                AA = new Component(dai1, right2, angle1, Fit.Outer, nameA, quantity);
                CC = new Component(dai3, angle3, angle4, Fit.Outer, nameC, quantity);
                KK = new Component(dai7, angle1, angle2, Fit.Center, nameK, quantity);
                MM = new Component(dai61, angle5, angle6, Fit.Center, nameM, quantity);
                DD = new Component(dai4, angle7, right1, Fit.Inner, nameD, quantity);

            }
            if (shapeType == 35)
            {
                // This is the mirror of shape 34. The sloped A ends at the projection of p2, and B
                // runs p2 to p9, K p9 to p10, C p10 to p11 and M p11 to p12. angle7 at p12 is
                // shared by M and A.
                PointF pK11K12 = PointCalculator.IntersectLineAtYBy(p12, pK11, pK12);
                PointF pK2K3 = PointCalculator.ProjectToXCopy(p2, pK2);
                dai1 = MathUtil.DistanceRoundedAlt(pK11K12, pK2K3) + pCongpd / 2; // sờn dưới 
                dai2 = MathUtil.DistanceRoundedAlt(p2, p9);
                dai3 = MathUtil.DistanceRoundedAlt(p10, p11);

                dai7 = MathUtil.DistanceRoundedAlt(p9, p10);
                dai61 = MathUtil.DistanceRoundedAlt(p11, p12);
                float right1 = 90;
                float right2 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p2, p9, pK9);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p10);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p11);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p10, p11, pK11);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
                float angle7 = GeometryMeasure.AngleAtVertexRounded(p11, p12, p2);
                AA = new Component(dai1, angle7, right1, Fit.Outer, nameA, quantity);
                BB = new Component(dai2, right2, angle1, Fit.Inner, nameB, quantity);
                KK = new Component(dai7, angle2, angle3, Fit.Center, nameK, quantity);
                CC = new Component(dai3, angle4, angle5, Fit.Outer, nameC, quantity);
                MM = new Component(dai61, angle6, angle7, Fit.Center, nameM, quantity);
            }
            if (shapeType == 50)
            {

                // This is a four-piece layout using p7 and p9 for the top corners. A runs p1 to
                // p7, B runs p7 to p9, C runs from pK9 to pK4 with the full pCongpd, and D runs p4
                // to p1.
                dai1 = MathUtil.DistanceRoundedAlt(p1, p7);
                dai2 = MathUtil.DistanceRoundedAlt(p7, p9);
                dai3 = MathUtil.DistanceRoundedAlt(pK9, pK4) + pCongpd; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p1);
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                float right1 = 90;
                float right2 = 90;
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p9);
                float right3 = 90;
                float right4 = 90;

                AA = new Component(dai1, angle2, angle3, Fit.Outer, nameA, quantity);
                // B, C and D are square at every end except where B meets A at p7 (angle4) and
                // where D meets A at p1 (angle1).
                BB = new Component(dai2, angle4, right3, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right4, right1, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right2, angle1, Fit.Inner, nameD, quantity);


            }
            if (shapeType == 51)
            {

                // This is the same four-piece layout on p6, p2, p3 and p7. A runs p6 to p2, B p2
                // to p3, C from pK3 to pK7 with the full pCongpd, and D from p7 to p6.
                dai1 = MathUtil.DistanceRoundedAlt(p6, p2);
                dai2 = MathUtil.DistanceRoundedAlt(p2, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3, pK7) + pCongpd; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p7, p6);
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                float right1 = 90;
                float right2 = 90;
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p7, p6, pK6);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p2);
                float right3 = 90;
                float right4 = 90;

                AA = new Component(dai1, angle4, angle1, Fit.Outer, nameA, quantity);
                BB = new Component(dai2, angle2, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, right3, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right4, angle3, Fit.Inner, nameD, quantity);

            }
            if (shapeType == 52)
            {
                // The four pieces here are A from p9 to p8, B from p8 to p3, C on pK3–pK4, and D
                // from p4 to p9. p9 gives angle3 to D and angle4 to A.
                dai1 = MathUtil.DistanceRoundedAlt(p9, p8);
                dai2 = MathUtil.DistanceRoundedAlt(p8, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p9);
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p9, p8, pK8);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p4, p9, pK9);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p8);

                AA = new Component(dai1, angle4, angle1, Fit.Outer, nameA, quantity);
                BB = new Component(dai2, angle2, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, right3, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right4, angle3, Fit.Inner, nameD, quantity);

            }
            if (shapeType == 53)
            {

                // The four pieces here are A from p5 to p7, B from p7 to p3, C on pK3–pK4, and D
                // from p4 to p5. p5 and p7 are each split by their partner points.
                dai1 = MathUtil.DistanceRoundedAlt(p5, p7);
                dai2 = MathUtil.DistanceRoundedAlt(p7, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p5);
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p7);
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p5, p7, pK7);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p3);

                AA = new Component(dai1, angle2, angle3, Fit.Outer, nameA, quantity);
                BB = new Component(dai2, angle4, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, right3, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right4, angle1, Fit.Inner, nameD, quantity);


            }
            if (shapeType == 61 || shapeType == 62)
            {
                // The arc shapes start here. pK5GV and pK8GV come from CircleIntersectAtYOfPointBy
                // on the circle ptam with RK, using Anchor.eBentrai for p5 and Anchor.eBenphai for
                // p8. C spans these two points with no pCongpd.
                PointF pK5GV = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
                PointF pK8GV = PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam, RK, Anchor.eBenphai);

                dai3 = MathUtil.DistanceRoundedAlt(pK5GV, pK8GV);
                // G is the arc from p5 to p8, measured by CircleArcs.ArcLengthRounded with R
                // rather than RK. It is the only piece here with Fit.Far.
                dai41 = CircleArcs.ArcLengthRounded(R, p5, p8);
                // A single IntersectionTriangleAreaRounded value is copied to all four ends, so C
                // and G get matching cuts at both sides. For example, a result of 12 gives 12 at
                // each end.
                float angle1 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p8);
                float angle2 = angle1;
                float angle3 = angle1;
                float angle4 = angle1;

                CC = new Component(dai3, angle4, angle1, Fit.Outer, nameC, quantity);
                GG = new Component(dai41, angle2, angle3, Fit.Far, nameG, quantity);

            }
            if (shapeType == 63 || shapeType == 64)
            {

                // Arc G on p5–p8 sits on top of straight sides. D runs p4 to p5, B runs p8 to p3,
                // and C on pK3–pK4 gets the full pCongpd.
                dai2 = MathUtil.DistanceRoundedAlt(p8, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p5);
                dai41 = CircleArcs.ArcLengthRounded(R, p5, p8);
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                // The ends of G come from IntersectionTriangleAreaRounded at p5 and p8 with their
                // partner points. D and B take ordinary corner values at those points.
                float angle2 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                float angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);

                BB = new Component(dai2, angle4, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, right3, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right4, angle1, Fit.Inner, nameD, quantity);
                GG = new Component(dai41, angle2, angle3, Fit.Far, nameG, quantity);

            }
            if (shapeType == 65)
            {
                // The arc is broken at p6 and p7 by a straight A piece. G is the R arc from p5 to
                // p6, H is the R arc from p7 to p8, and C spans the two RK points as in shape 61.
                PointF pK5GV = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
                PointF pK8GV = PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam, RK, Anchor.eBenphai);
                dai1 = MathUtil.DistanceRoundedAlt(p6, p7);
                dai3 = MathUtil.DistanceRoundedAlt(pK5GV, pK8GV);
                dai41 = CircleArcs.ArcLengthRounded(R, p5, p6);
                dai6 = CircleArcs.ArcLengthRounded(R, p7, p8);
                // angle1 serves C's first end and, copied as angle2, G's second end. C's other end
                // takes angle8 at p8, and H ends with angle7 there.
                float angle1 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p8);
                float angle2 = angle1;
                float angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(p7, p6, pK6);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                float angle6 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
                float angle7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
                float angle8 = GeometryMeasure.AngleAtVertexRounded(p5, p8, pK8);

                AA = new Component(dai1, angle5, angle4, Fit.Outer, nameA, quantity);
                HH = new Component(dai6, angle7, angle6, Fit.Far, nameH, quantity);
                CC = new Component(dai3, angle1, angle8, Fit.Outer, nameC, quantity);
                GG = new Component(dai41, angle3, angle2, Fit.Far, nameG, quantity);

            }
            if (shapeType == 66)
            {
                // This is shape 65 on straight sides. D runs p4 to p5, G is the arc p5–p6, A runs
                // p6 to p7, H is the arc p7–p8, B runs p8 to p3, and C on pK3–pK4 gets the full
                // pCongpd.
                dai1 = MathUtil.DistanceRoundedAlt(p6, p7);
                dai6 = CircleArcs.ArcLengthRounded(R, p7, p8);
                dai2 = MathUtil.DistanceRoundedAlt(p8, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p5);
                dai41 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                float angle2 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                float angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(p7, p6, pK6);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                float angle6 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
                float angle7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
                float angle8 = GeometryMeasure.AngleAtVertexRounded(p3, p8, pK8);

                AA = new Component(dai1, angle4, angle5, Fit.Outer, nameA, quantity);
                HH = new Component(dai6, angle6, angle7, Fit.Far, nameH, quantity);
                BB = new Component(dai2, angle8, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, right3, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right4, angle1, Fit.Inner, nameD, quantity);
                GG = new Component(dai41, angle2, angle3, Fit.Far, nameG, quantity);


            }
            if (shapeType == 67)
            {
                // One arc G on p5–p6 sits beside a sloped C. C runs from pK3K4 to the RK point for
                // p5 with half of pCongpd added, and B runs p6 to p3.
                PointF pK3K4 = PointCalculator.ProjectToXCopy(p3, pK3);
                PointF pK5GV = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
                dai2 = MathUtil.DistanceRoundedAlt(p6, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3K4, pK5GV) + pCongpd / 2; // sờn dưới    
                dai41 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float right1 = 90;
                float right2 = 90;
                // angle1 is the value for p5 against p3. It is used for C's sloped end and, as
                // angle2, for G's start. G's end at p6 takes angle3.
                float angle1 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3);
                float angle2 = angle1;
                float angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(p3, p6, pK6);

                BB = new Component(dai2, angle4, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, angle1, Fit.Outer, nameC, quantity);
                GG = new Component(dai41, angle2, angle3, Fit.Far, nameG, quantity);


            }
            if (shapeType == 68)
            {


                // This is the mirror of shape 67. H is the R arc from p7 to p8, D runs p4 to p7,
                // and C runs from the RK point for p8 to the projection of p4, with half of
                // pCongpd.
                PointF pK4K3 = PointCalculator.ProjectToXCopy(p4, pK4);
                PointF pK8GV = PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam, RK, Anchor.eBenphai);
                dai3 = MathUtil.DistanceRoundedAlt(pK8GV, pK4K3) + pCongpd / 2; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p7);
                dai6 = CircleArcs.ArcLengthRounded(R, p7, p8);
                float right1 = 90;
                float right2 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7);
                float angle2 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
                float angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, p4);
                float angle4 = angle3;

                // Here C takes Fit.Inner and D takes Fit.Outer, the opposite of the pairing used
                // in shapes 72 and 84.
                CC = new Component(dai3, angle4, right1, Fit.Inner, nameC, quantity);
                DD = new Component(dai4, right2, angle1, Fit.Outer, nameD, quantity);
                HH = new Component(dai6, angle2, angle3, Fit.Far, nameH, quantity);

            }
            if (shapeType == 69)
            {
                // Four straight sides are combined with arc G on p5–p6. D runs p4 to p5, A runs p6
                // to p2, B runs p2 to p3, and C on pK3–pK4 gets the full pCongpd.
                dai1 = MathUtil.DistanceRoundedAlt(p6, p2);
                dai2 = MathUtil.DistanceRoundedAlt(p2, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd; // sờn dưới2
                dai4 = MathUtil.DistanceRoundedAlt(p4, p5);
                dai41 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                float angle4 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                float angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(p2, p6, pK6);

                AA = new Component(dai1, angle6, angle1, Fit.Outer, nameA, quantity);
                BB = new Component(dai2, angle2, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, right3, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right4, angle3, Fit.Inner, nameD, quantity);
                GG = new Component(dai41, angle4, angle5, Fit.Far, nameG, quantity);


            }
            if (shapeType == 70)
            {

                // This is the counterpart of shape 69 with arc H on p7–p8. D runs p4 to p1, A runs
                // p1 to p7, and B runs p8 to p3.
                dai1 = MathUtil.DistanceRoundedAlt(p1, p7);
                dai2 = MathUtil.DistanceRoundedAlt(p8, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p1);
                dai6 = CircleArcs.ArcLengthRounded(R, p7, p8);
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                float angle4 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
                float angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(p3, p8, pK8);

                AA = new Component(dai1, angle2, angle3, Fit.Outer, nameA, quantity);
                HH = new Component(dai6, angle4, angle5, Fit.Far, nameH, quantity);
                BB = new Component(dai2, angle6, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, right3, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right4, angle1, Fit.Inner, nameD, quantity);

            }
            if (shapeType == 71)
            {


                // This is shape 67 with the top split at p2 into A from p6 to p2 and B from p2 to
                // p3. C and G still share the value taken at p5 against p3.
                PointF pK3K4 = PointCalculator.ProjectToXCopy(p3, pK3);
                PointF pK5GV = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
                dai1 = MathUtil.DistanceRoundedAlt(p6, p2);
                dai2 = MathUtil.DistanceRoundedAlt(p2, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3K4, pK5GV) + pCongpd / 2; // sờn dưới    
                dai41 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                float right1 = 90;
                float right2 = 90;
                float angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3);
                float angle4 = angle3;
                float angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(p2, p6, pK6);

                AA = new Component(dai1, angle6, angle1, Fit.Outer, nameA, quantity);
                BB = new Component(dai2, angle2, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, angle3, Fit.Outer, nameC, quantity);
                GG = new Component(dai41, angle4, angle5, Fit.Far, nameG, quantity);


            }
            if (shapeType == 72)
            {
                // This is shape 68 with an A piece on p1–p7 added and D on p4–p1. In this branch C
                // keeps Fit.Outer and D keeps Fit.Inner.
                PointF pK4K3 = PointCalculator.ProjectToXCopy(p4, pK4);
                PointF pK8GV = PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam, RK, Anchor.eBenphai);
                dai1 = MathUtil.DistanceRoundedAlt(p1, p7);
                dai3 = MathUtil.DistanceRoundedAlt(pK8GV, pK4K3) + pCongpd / 2; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p1);
                dai6 = CircleArcs.ArcLengthRounded(R, p7, p8);
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                float right1 = 90;
                float right2 = 90;
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                float angle4 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
                float angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, p4);
                float angle6 = angle5;
                AA = new Component(dai1, angle2, angle3, Fit.Outer, nameA, quantity);
                HH = new Component(dai6, angle4, angle5, Fit.Far, nameH, quantity);
                CC = new Component(dai3, angle6, right1, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right2, angle1, Fit.Inner, nameD, quantity);

            }
            if (shapeType == 73)
            {
                // Two arcs, G on p5–p6 and H on p7–p8, are joined by a straight A from p6 to p7. B
                // runs p8 to p3, and the sloped C at p5 gets half of pCongpd.
                PointF pK3K4 = PointCalculator.ProjectToXCopy(p3, pK3);
                PointF pK5GV = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
                dai1 = MathUtil.DistanceRoundedAlt(p6, p7);
                dai2 = MathUtil.DistanceRoundedAlt(p8, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3K4, pK5GV) + pCongpd / 2; // sờn dưới    
                dai41 = CircleArcs.ArcLengthRounded(R, p5, p6);
                dai6 = CircleArcs.ArcLengthRounded(R, p7, p8);
                float right1 = 90;
                float right2 = 90;
                float angle1 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3);
                float angle2 = angle1;
                float angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(p7, p6, pK6);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                float angle6 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
                float angle7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
                float angle8 = GeometryMeasure.AngleAtVertexRounded(p3, p8, pK8);

                AA = new Component(dai1, angle4, angle5, Fit.Outer, nameA, quantity);
                HH = new Component(dai6, angle6, angle7, Fit.Far, nameH, quantity);
                BB = new Component(dai2, angle8, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, angle1, Fit.Outer, nameC, quantity);
                GG = new Component(dai41, angle2, angle3, Fit.Far, nameG, quantity);

            }
            if (shapeType == 74)
            {
                // This is the mirror of shape 73. The sloped C is at p8 and D runs p4 to p5. As in
                // shape 68, C has Fit.Inner and D has Fit.Outer.
                PointF pK4K3 = PointCalculator.ProjectToXCopy(p4, pK4);
                PointF pK8GV = PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam, RK, Anchor.eBenphai);
                dai1 = MathUtil.DistanceRoundedAlt(p6, p7);
                dai3 = MathUtil.DistanceRoundedAlt(pK8GV, pK4K3) + pCongpd / 2; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p5);
                dai41 = CircleArcs.ArcLengthRounded(R, p5, p6);
                dai6 = CircleArcs.ArcLengthRounded(R, p7, p8);
                float right1 = 90;
                float right2 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                float angle2 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                float angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(p7, p6, pK6);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                float angle6 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
                float angle7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, p4);
                float angle8 = angle7;

                AA = new Component(dai1, angle4, angle5, Fit.Outer, nameA, quantity);
                HH = new Component(dai6, angle6, angle7, Fit.Far, nameH, quantity);
                CC = new Component(dai3, angle8, right1, Fit.Inner, nameC, quantity);
                DD = new Component(dai4, right2, angle1, Fit.Outer, nameD, quantity);
                GG = new Component(dai41, angle2, angle3, Fit.Far, nameG, quantity);


            }
            if (shapeType == 81)
            {

                // Two circles are used here. The p5 point comes from ptam and RK, and the p8 point
                // from ptam2 and R2K. C spans pK8GV1 to pK5GV with no pCongpd.
                PointF pK5GV = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
                PointF pK8GV1 = PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam2, R2K, Anchor.eBenphai);

                dai3 = MathUtil.DistanceRoundedAlt(pK8GV1, pK5GV);
                // G is one piece made of three parts added together: the R arc from p5 to p6, the
                // straight p6–p7, and the R2 arc from p7 to p8. For example, 420 + 600 + 420 gives
                // dai41 = 1440.
                float length1 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float length2 = MathUtil.DistanceRoundedAlt(p6, p7);
                float length3 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                dai41 = length1 + length2 + length3;
                // C's end values are taken at the intersection points pK5GV and pK8GV1 themselves,
                // not at p5 or p8.
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p8, pK5GV, pK5);
                float angle2 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5GV);
                float angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, pK8GV1);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK8, pK8GV1, p5);

                CC = new Component(dai3, angle4, angle1, Fit.Outer, nameC, quantity);
                GG = new Component(dai41, angle2, angle3, Fit.Far, nameG, quantity);

            }
            if (shapeType == 82)
            {
                // The sloped C runs from the projection of p3 to the RK point for p5, with half of
                // pCongpd. G is the same three-part piece as in shape 81, and B runs p8 to p3,
                // starting with the split value at p8.
                PointF pK3K4 = PointCalculator.ProjectToXCopy(p3, pK3);
                PointF pK5GV = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
                dai2 = MathUtil.DistanceRoundedAlt(p8, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3K4, pK5GV) + pCongpd / 2; // sờn dưới    
                float length1 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float length2 = MathUtil.DistanceRoundedAlt(p6, p7);
                float length3 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                dai41 = length1 + length2 + length3;
                float right1 = 90;
                float right2 = 90;
                float angle1 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3);
                float angle2 = angle1;
                float angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, pK8);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);

                BB = new Component(dai2, angle4, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, angle1, Fit.Outer, nameC, quantity);
                GG = new Component(dai41, angle2, angle3, Fit.Far, nameG, quantity);


            }
            if (shapeType == 83)
            {
                // G combines the R arc from p5 to p6 with the straight p6–p2. It ends at p2 with
                // angle1, while B starts there with angle2.
                PointF pK3K4 = PointCalculator.ProjectToXCopy(p3, pK3);
                PointF pK5GV = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
                dai2 = MathUtil.DistanceRoundedAlt(p2, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3K4, pK5GV) + pCongpd / 2; // sờn dưới    
                float length1 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float length2 = MathUtil.DistanceRoundedAlt(p6, p2);
                dai41 = length1 + length2;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                float right1 = 90;
                float right2 = 90;
                float angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5GV);
                float angle4 = angle3;

                BB = new Component(dai2, angle2, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, angle3, Fit.Outer, nameC, quantity);
                GG = new Component(dai41, angle4, angle1, Fit.Far, nameG, quantity);


            }
            if (shapeType == 84)
            {

                // This is the mirror of shape 82 on ptam2 and R2K. C runs from the R2K point for
                // p8 to the projection of p4, D runs p4 to p5, and G is the three-part piece.
                PointF pK4K3K4 = PointCalculator.ProjectToXCopy(p4, pK4);
                PointF pK8N = PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam2, R2K, Anchor.eBenphai);
                dai3 = MathUtil.DistanceRoundedAlt(pK8N, pK4K3K4) + pCongpd / 2; // sờn dưới    

                dai4 = MathUtil.DistanceRoundedAlt(p4, p5);
                float length1 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float length2 = MathUtil.DistanceRoundedAlt(p6, p7);
                float length3 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                dai41 = length1 + length2 + length3;
                float right1 = 90;
                float right2 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                float angle2 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                float angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, p4);
                float angle4 = angle3;

                CC = new Component(dai3, angle4, right1, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right2, angle1, Fit.Inner, nameD, quantity);
                GG = new Component(dai41, angle2, angle3, Fit.Far, nameG, quantity);


            }
            if (shapeType == 85)
            {

                // G combines the straight p1–p7 with the R2 arc from p7 to p8. D runs p4 to p1,
                // and the sloped C sits at p8.
                PointF pK4K3 = PointCalculator.ProjectToXCopy(p4, pK4);
                PointF pK8N = PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam2, R2K, Anchor.eBenphai);
                dai3 = MathUtil.DistanceRoundedAlt(pK8N, pK4K3) + pCongpd / 2; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p1);
                float length1 = MathUtil.DistanceRoundedAlt(p1, p7);
                float length2 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                dai41 = length1 + length2;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                float right1 = 90;
                float right2 = 90;
                float angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, p4);
                float angle4 = angle3;

                CC = new Component(dai3, angle4, right1, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right2, angle1, Fit.Inner, nameD, quantity);
                GG = new Component(dai41, angle2, angle3, Fit.Far, nameG, quantity);


            }
            if (shapeType == 86)
            {

                // This is like shape 67, except that C's sloped end value comes from
                // AngleAtVertexRounded at pK5GVEF, between p3 and pK5, instead of from
                // IntersectionTriangleAreaRounded.
                PointF pK3K4EF = PointCalculator.ProjectToXCopy(p3, pK3);
                PointF pK5GVEF = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
                dai2 = MathUtil.DistanceRoundedAlt(p6, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3K4EF, pK5GVEF) + pCongpd / 2; // sờn dưới    
                dai41 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float right1 = 90;
                float right2 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p3, pK5GVEF, pK5);
                float angle2 = angle1;
                float angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p3);

                BB = new Component(dai2, angle4, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, angle1, Fit.Outer, nameC, quantity);
                GG = new Component(dai41, angle2, angle3, Fit.Far, nameG, quantity);


            }
            if (shapeType == 87)
            {

                // This is the mirror of shape 86 on the second circle. G is the R2 arc from p7 to
                // p8, D runs p4 to p7, and C ends at the R2K point for p8.
                PointF pK4K3EF = PointCalculator.ProjectToXCopy(p4, pK4);
                PointF pK8N = PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam2, R2K, Anchor.eBenphai);
                dai3 = MathUtil.DistanceRoundedAlt(pK8N, pK4K3EF) + pCongpd / 2; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p7);
                dai41 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                float right1 = 90;
                float right2 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7);
                float angle2 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p7, pK7);
                float angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, p4);
                float angle4 = angle3;
                CC = new Component(dai3, angle4, right1, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right2, angle1, Fit.Inner, nameD, quantity);
                GG = new Component(dai41, angle2, angle3, Fit.Far, nameG, quantity);

            }
            if (shapeType == 91)
            {

                // The three-part G sits over straight B, C and D pieces. Every end in this branch
                // is a fixed 90, so no corner is measured.
                dai2 = MathUtil.DistanceRoundedAlt(p8, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p5);
                float length1 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float length2 = MathUtil.DistanceRoundedAlt(p6, p7);
                float length3 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                dai41 = length1 + length2 + length3;
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                float right5 = 90;
                float right6 = 90;
                float right7 = 90;
                float right8 = 90;
                BB = new Component(dai2, right8, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, right3, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right4, right5, Fit.Inner, nameD, quantity);
                GG = new Component(dai41, right6, right7, Fit.Far, nameG, quantity);

            }
            if (shapeType == 92)
            {

                // G is the R arc from p5 to p6 plus the straight p6–p2. Only the p2 corner is
                // measured, split between G (angle1) and B (angle2); all other ends are 90.
                dai2 = MathUtil.DistanceRoundedAlt(p2, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p5);
                float length1 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float length2 = MathUtil.DistanceRoundedAlt(p6, p2);
                dai41 = length1 + length2;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                float right5 = 90;
                float right6 = 90;
                BB = new Component(dai2, angle2, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, right3, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right4, right5, Fit.Inner, nameD, quantity);
                GG = new Component(dai41, right6, angle1, Fit.Far, nameG, quantity);

            }
            if (shapeType == 93)
            {
                // G is the straight p1–p7 plus the R2 arc from p7 to p8. Only p1 is measured,
                // split between D (angle1) and G (angle2).
                dai2 = MathUtil.DistanceRoundedAlt(p8, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p1);
                float length1 = MathUtil.DistanceRoundedAlt(p1, p7);
                float length2 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                dai41 = length1 + length2;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                float right5 = 90;
                float right6 = 90;
                BB = new Component(dai2, right6, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, right3, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right4, angle1, Fit.Inner, nameD, quantity);
                GG = new Component(dai41, angle2, right5, Fit.Far, nameG, quantity);

            }
            if (shapeType == 94)
            {
                // There is no D here. G combines the straight p4–p5 with the R arc from p5 to p6,
                // and meets B at p6 through angle1 and angle2.
                dai2 = MathUtil.DistanceRoundedAlt(p6, p3);
                dai3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd; // sờn dưới    
                float length1 = MathUtil.DistanceRoundedAlt(p4, p5);
                float length2 = CircleArcs.ArcLengthRounded(R, p5, p6);
                dai41 = length1 + length2;
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                float angle1 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p3);
                BB = new Component(dai2, angle2, right1, Fit.Inner, nameB, quantity);
                CC = new Component(dai3, right2, right3, Fit.Outer, nameC, quantity);
                GG = new Component(dai41, right4, angle1, Fit.Far, nameG, quantity);

            }
            if (shapeType == 95)
            {
                // There is no B here. G combines the straight p8–p3 with the R2 arc from p7 to p8.
                // D runs p4 to p7 and takes angle1 at p7, while G starts with angle2.
                dai3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd; // sờn dưới    
                dai4 = MathUtil.DistanceRoundedAlt(p4, p7);
                float length1 = MathUtil.DistanceRoundedAlt(p8, p3);
                float length2 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                dai41 = length1 + length2;
                float right1 = 90;
                float right2 = 90;
                float right3 = 90;
                float right4 = 90;
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7);
                float angle2 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p7, pK7);
                CC = new Component(dai3, right2, right3, Fit.Outer, nameC, quantity);
                DD = new Component(dai4, right4, angle1, Fit.Inner, nameD, quantity);
                GG = new Component(dai41, angle2, right1, Fit.Far, nameG, quantity);

            }
            // This runs after the shape branch, so it overrides any C the branch built, including
            // shapes where C is an ordinary side, such as 12 or 13. It acts only on the C slot.
            // Where a branch put the pCongpd-extended length in A, B or D, as in shapes 10, 20 or
            // 31, that piece is still added.
            if (noBottomRail)
            {
                // Zeroing dai3 is what keeps C out of the list, because the check below reads
                // dai3, not CC.
                dai3 = 0;
                CC = null;
            }
            // Slots are added in the fixed order A, B, C, D, G, H, K, M, whatever order the branch
            // built them in. A slot is skipped when its length is 0 or less. For example, shape 4
            // yields B, C, D, G, and with noBottomRail it yields B, D, G.
            List<Component> pieces = new List<Component>();

            // A length can also come out 0 when two measured points coincide, and then the piece
            // is dropped even though its branch built it. C is the exception when pCongpd is
            // added: pK3 equal to pK4 with pCongpd 20 still gives a C of length 20.
            if (dai1 > 0)
            {
                pieces.Add(AA);
            }
            if (dai2 > 0)
            {
                pieces.Add(BB);
            }
            if (dai3 > 0)
            {
                pieces.Add(CC);
            }
            if (dai4 > 0)
            {
                pieces.Add(DD);
            }
            if (dai41 > 0)
            {
                pieces.Add(GG);
            }
            if (dai6 > 0)
            {
                pieces.Add(HH);
            }
            if (dai7 > 0)
            {
                pieces.Add(KK);
            }
            if (dai61 > 0)
            {
                pieces.Add(MM);
            }




            // The finished list goes to ProfileAggregator.SwapDimensions, including when it is
            // empty because shapeType matched no branch. The same list object is returned
            // afterwards.
            ProfileAggregator.SwapDimensions(pieces);
            return pieces;

        }
    }
}
