/*
 * Builds a list of Component pieces from three sets of twelve outline points (p, pK, pT), up to
 * two circles (ptam with R and RK, ptam2 with R2 and R2K) and up to eight codes. CalculateSegments
 * runs the single block that matches shapeType. That block fills some of eight numbered slots,
 * each a length and a Component, from DistanceRoundedAlt, CircleArcs.ArcLengthRounded and angle
 * values measured on the points, and leaves the other slots at zero length. After the block,
 * omitSegment3 can clear slot 3. The slots whose length is above zero are then added in order 1 to
 * 8, and the list passes through ProfileAggregator.SwapDimensions before it is returned.
 */
using System.Collections.Generic;
using System.Drawing;
using BravaTia.DuongHinhhoc;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.SulyToado;
using BravaTia.eProfilevaPhoi;

namespace BravaTia.LaysolieuSanxuat_Hecua
{
    /// <summary>
    /// Has no fields and one static method, so the class keeps no state of its own between calls.
    /// </summary>
    public class DoorSegmentBuilder
    {
        /// <summary>
        /// Each call returns a new list of new Components built from the inputs. quantity goes
        /// unchanged into every Component. In most blocks codeN goes into slot N. A shapeType that
        /// matches no block leaves all eight lengths at 0, so the result is an empty list. Point,
        /// radius and code parameters that a block does not use have no effect on that call.
        /// </summary>
        public static List<Component> CalculateSegments(PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, PointF p6, PointF p7, PointF p8, PointF p9, PointF p10, PointF p11, PointF p12, PointF pK1, PointF pK2, PointF pK3, PointF pK4, PointF pK5, PointF pK6, PointF pK7, PointF pK8, PointF pK9, PointF pK10, PointF pK11, PointF pK12, PointF pT1, PointF pT2, PointF pT3, PointF pT4, PointF pT5, PointF pT6, PointF pT7, PointF pT8, PointF pT9, PointF pT10, PointF pT11, PointF pT12, string code1, string code2, string code3, string code4, string code5, string code6, string code7, string code8, PointF ptam, float R, float RK, PointF ptam2, float R2, float R2K, int shapeType, float extraValue, float pCongpd, int quantity, bool omitSegment3)
        {
            // All eight lengths start at 0. The final filter keeps a slot only when its length is
            // above 0, so a block sets only the slots its shape has and leaves the rest at 0.
            var len1 = 0f;
            var len2 = 0f;
            var len3 = 0f;
            var len4 = 0f;
            var len5 = 0f;
            var len6 = 0f;
            var len7 = 0f;
            var len8 = 0f;
            // The filter tests the length slots, not these, so a Component here is dropped
            // whenever its paired length stays at or below 0.
            Component seg1 = null;
            Component seg2 = null;
            Component seg3 = null;
            Component seg4 = null;
            Component seg5 = null;
            Component seg6 = null;
            Component seg7 = null;
            Component seg8 = null;
            // Assigned once, after every shape block and the omitSegment3 step have run.
            List<Component> result;
            // Shape 1 makes four straight pieces in slots 1 to 4, and every angle argument is the
            // literal 90. pCongpd is added in full to len3, which is measured between two pK
            // points, and added as half to len2 and len4. Example: if DistanceRoundedAlt gives
            // 1000 for pK3 to pK4 and pCongpd is 6, len3 is 1006. A 500 for pt2 to p3 gives len2 =
            // 503, and len1 from p1 to p2 gets no addition.
            if (shapeType == 1)
            {
                // pK1 and pK2 affect this shape only through these two points: len4 ends at pt1
                // and len2 starts at pt2.
                PointF pt1 = PointCalculator.ProjectToYCopy(p1, pK1);
                PointF pt2 = PointCalculator.ProjectToYCopy(p2, pK2);
                len1 = MathUtil.DistanceRoundedAlt(p1, p2);
                len2 = MathUtil.DistanceRoundedAlt(pt2, p3) + pCongpd / 2;
                len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                len4 = MathUtil.DistanceRoundedAlt(p4, pt1) + pCongpd / 2;
                // Fit goes Outer, Inner, Outer, Inner over slots 1 to 4. Most blocks that set
                // these four slots use the same order.
                seg1 = new Component(len1, 90, 90, Fit.Outer, code1, quantity);
                seg2 = new Component(len2, 90, 90, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, 90, 90, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, 90, 90, Fit.Inner, code4, quantity);
            }
            else if (shapeType == 2)
            {
                // Shape 2 fills slots 1 to 6. len5 ends at pT9 and len6 starts there. pCongpd is
                // added in full to len3 (pK3 to pK4), as half to len2, len4 and len5, and not at
                // all to len1 (p1 to p7) or len6.
                PointF pt1 = PointCalculator.TakeYFrom(p8, pK8);
                PointF pt2 = PointCalculator.TakeYFrom(p1, pK1);
                PointF pt3 = PointCalculator.ProjectToX(pK7, pT7);
                PointF pt4 = PointCalculator.ProjectToYAlt(p8, pT8);
                len1 = MathUtil.DistanceRoundedAlt(p1, p7);
                len2 = MathUtil.DistanceRoundedAlt(pt1, p3) + pCongpd / 2;
                len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                len4 = MathUtil.DistanceRoundedAlt(p4, pt2) + pCongpd / 2;
                len5 = MathUtil.DistanceRoundedAlt(pt3, pT9) + pCongpd / 2;
                len6 = MathUtil.DistanceRoundedAlt(pT9, pt4);
                // ang1 to ang10 all hold 90, so it does not matter which of them fills which angle
                // argument below. That changes only if one of them is given a measured value.
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                float ang5 = 90;
                float ang6 = 90;
                float ang7 = 90;
                float ang8 = 90;
                float ang9 = 90;
                float ang10 = 90;
                // ang11 and ang12 are the only measured angles in shape 2. Both calls pass pT9 as
                // the middle point and p9 as an outer point. The other outer point is pT7 for
                // ang11 and pT8 for ang12, so the two values together cover the two sides of p9 at
                // pT9.
                float ang11 = GeometryMeasure.AngleAtVertexRounded(pT7, pT9, p9);
                float ang12 = GeometryMeasure.AngleAtVertexRounded(p9, pT9, pT8);
                // Slots 1 to 4 get 90 at both ends. The two measured values go only to the pieces
                // that meet at pT9.
                seg1 = new Component(len1, ang2, ang7, Fit.Outer, code1, quantity);
                seg2 = new Component(len2, ang8, ang5, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang6, ang9, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang10, ang3, Fit.Inner, code4, quantity);
                // The pT9 angle is the end of slot 5 and the start of slot 6. A change to either
                // angle at pT9 has to keep this pairing.
                seg5 = new Component(len5, ang4, ang11, Fit.Outer, code5, quantity);
                seg6 = new Component(len6, ang12, ang1, Fit.Inner, code6, quantity);
            }
            // A new if chain starts here instead of another else-if. shapeType holds a single
            // value and no block changes it, so this split does not change which block runs. Shape
            // 3 uses the same six-slot layout as shape 2, with pT7 as the shared point.
            if (shapeType == 3)
            {
                // pt2 and pt3 both start from p5, one with pK5 and one with pT5. pt2 ends len4 and
                // pt3 starts len5, so those two lengths leave p5 through different helper calls.
                PointF pt1 = PointCalculator.TakeYFrom(p2, pK2);
                PointF pt2 = PointCalculator.TakeYFrom(p5, pK5);
                PointF pt3 = PointCalculator.ProjectToYAlt(p5, pT5);
                PointF pt4 = PointCalculator.ProjectToX(pK6, pT6);
                len1 = MathUtil.DistanceRoundedAlt(p6, p2);
                len2 = MathUtil.DistanceRoundedAlt(pt1, p3) + pCongpd / 2;
                len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                len4 = MathUtil.DistanceRoundedAlt(p4, pt2) + pCongpd / 2;
                len5 = MathUtil.DistanceRoundedAlt(pt3, pT7) + pCongpd / 2;
                len6 = MathUtil.DistanceRoundedAlt(pT7, pt4);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                float ang5 = 90;
                float ang6 = 90;
                float ang7 = 90;
                float ang8 = 90;
                float ang9 = 90;
                float ang10 = 90;
                // Both measured angles use pT7 as the middle point and p7 as an outer point. ang11
                // takes pT5 as the other outer point and ang12 takes pT6.
                float ang11 = GeometryMeasure.AngleAtVertexRounded(pT5, pT7, p7);
                float ang12 = GeometryMeasure.AngleAtVertexRounded(p7, pT7, pT6);
                // Slot 1 is measured from p6 to p2. As in shape 2, slot 5 ends with ang11 and slot
                // 6 starts with ang12, and every other angle argument is 90.
                seg1 = new Component(len1, ang10, ang1, Fit.Outer, code1, quantity);
                seg2 = new Component(len2, ang2, ang3, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang4, ang5, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang6, ang7, Fit.Inner, code4, quantity);
                seg5 = new Component(len5, ang8, ang11, Fit.Outer, code5, quantity);
                seg6 = new Component(len6, ang12, ang9, Fit.Inner, code6, quantity);
            }
            // This chain covers shapes 4 to 7. Shape 4 sets slots 2 to 5 and leaves len1 at 0, so
            // no slot 1 piece comes out. Only len3 (pK3 to pK4) gets pCongpd, and it gets the full
            // amount.
            if (shapeType == 4)
            {
                // line1 is built from p5 and p6 and used only as the target of
                // PerpendicularIntersection for pt4. len5 then runs from pt4 to p6, so moving p5
                // or p6 changes both the line and the length.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p5, p6);
                PointF pt1 = PointCalculator.ProjectToXCopy(p4, pK4);
                PointF pt2 = PointCalculator.IntersectLineAtXBy(p6, pK5, pK6);
                PointF pt3 = PointCalculator.IntersectLineAtPointXOf(pK5, pK6, pT5);
                PointF pt4 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtX(p5, pT5, pT6), line1);
                len2 = MathUtil.DistanceRoundedAlt(pt2, p3);
                len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                len4 = MathUtil.DistanceRoundedAlt(pt1, pt3);
                len5 = MathUtil.DistanceRoundedAlt(pt4, p6);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                // The single angle measured at p6 between p5 and p3 is reused as ang6. It goes to
                // the start of slot 2, the end of slot 4, and both ends of the slot 5 piece, which
                // has Fit.Center.
                float ang5 = GeometryMeasure.AngleAtVertexRounded(p5, p6, p3);
                float ang6 = ang5;
                // The pieces are built in slot order here, but output order comes from the filter
                // at the end, not from the order of construction.
                seg2 = new Component(len2, ang5, ang1, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang2, ang3, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang4, ang6, Fit.Inner, code4, quantity);
                seg5 = new Component(len5, ang6, ang5, Fit.Center, code5, quantity);
            }
            else if (shapeType == 5)
            {
                // Shape 5 reflects shape 4 onto p7 and p8. It sets slots 2, 3, 4 and 6, and the
                // Fit.Center piece goes in slot 6 instead of 5. line1 comes from p7 and p8, and
                // len6 runs from p7 to the perpendicular foot pt4.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p7, p8);
                PointF pt1 = PointCalculator.IntersectLineAtPointXOf(pK7, pK8, pT8);
                PointF pt2 = PointCalculator.ProjectToXAgain(p3, pT3);
                PointF pt3 = PointCalculator.IntersectLineAtXBy(p7, pK7, pK8);
                PointF pt4 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtX(p8, pT7, pT8), line1);
                len2 = MathUtil.DistanceRoundedAlt(pt1, pt2);
                len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                len4 = MathUtil.DistanceRoundedAlt(p4, pt3);
                len6 = MathUtil.DistanceRoundedAlt(p7, pt4);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                // The angle is measured at p7 between p4 and p8. ang6 copies it, and the value
                // appears at the start of slot 2, the end of slot 4 and both ends of slot 6.
                float ang5 = GeometryMeasure.AngleAtVertexRounded(p4, p7, p8);
                float ang6 = ang5;
                seg2 = new Component(len2, ang6, ang1, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang2, ang3, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang4, ang5, Fit.Inner, code4, quantity);
                seg6 = new Component(len6, ang5, ang6, Fit.Center, code6, quantity);
            }
            else if (shapeType == 6)
            {
                // Shape 6 fills slots 1 to 5. len1 runs from p6 to p2 and len5 from pt5 to p6, so
                // p6 is shared by the slot 1 and slot 5 pieces. Only len3 gets pCongpd.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p5, p6);
                PointF pt1 = PointCalculator.TakeYFrom(p2, pK2);
                PointF pt2 = PointCalculator.ProjectToXCopy(p4, pT4);
                PointF pt3 = PointCalculator.IntersectLineAtPointXOf(pK5, pK6, pT5);
                // pt4 is computed once and used twice: pt5 is its perpendicular foot on line1, and
                // ang7 uses it as a vertex. A change to how pt4 is found moves both len5 and the
                // angle at the slot 4/5 joint.
                PointF pt4 = PointCalculator.IntersectLineAtX(p5, pT5, pT6);
                PointF pt5 = SlopeLines.PerpendicularIntersection(pt4, line1);
                len1 = MathUtil.DistanceRoundedAlt(p6, p2);
                len2 = MathUtil.DistanceRoundedAlt(pt1, p3);
                len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                len4 = MathUtil.DistanceRoundedAlt(pt2, pt3);
                len5 = MathUtil.DistanceRoundedAlt(pt5, p6);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                float ang5 = 90;
                float ang6 = 90;
                // ang8 and ang9 are both measured at p6 and split by pT6. ang8 lies between p5 and
                // pT6 and ends slot 5. ang9 lies between pT6 and p2 and starts slot 1.
                float ang7 = GeometryMeasure.AngleAtVertexRounded(p5, pt4, pT6);
                float ang8 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pT6);
                float ang9 = GeometryMeasure.AngleAtVertexRounded(pT6, p6, p2);
                // Besides the shared ang7 and the two p6 values, every angle argument here is 90.
                seg1 = new Component(len1, ang9, ang1, Fit.Outer, code1, quantity);
                seg2 = new Component(len2, ang2, ang3, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang4, ang5, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang6, ang7, Fit.Inner, code4, quantity);
                seg5 = new Component(len5, ang7, ang8, Fit.Center, code5, quantity);
            }
            else if (shapeType == 7)
            {
                // Shape 7 sets slots 1, 2, 3, 4 and 6. pCongpd is added in full to len3 and as
                // half to len4. len2 and len6 get none.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p7, p8);
                PointF pt1 = PointCalculator.TakeYFrom(p1, pK1);
                PointCalculator.ProjectToXCopy(p1, pK1);
                PointF pt2 = PointCalculator.ProjectToXAgain(p3, pT3);
                PointF pt3 = PointCalculator.IntersectLineAtPointXOf(pK7, pK8, pT8);
                PointF pt4 = PointCalculator.IntersectLineAtX(p8, pT7, pT8);
                PointF pt5 = SlopeLines.PerpendicularIntersection(pt4, line1);
                len1 = MathUtil.DistanceRoundedAlt(p1, p7);
                len2 = MathUtil.DistanceRoundedAlt(pt3, pt2);
                len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                len4 = MathUtil.DistanceRoundedAlt(p4, pt1) + pCongpd / 2;
                len6 = MathUtil.DistanceRoundedAlt(p7, pt5);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                float ang5 = 90;
                float ang6 = 90;
                // ang7 and ang8 are both measured at p7 and split by pT7. ang7 (from p1) ends slot
                // 1 and ang8 (toward p8) starts slot 6. ang9 at pt4 ends slot 6 and starts slot 2.
                float ang7 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pT7);
                float ang8 = GeometryMeasure.AngleAtVertexRounded(pT7, p7, p8);
                float ang9 = GeometryMeasure.AngleAtVertexRounded(p8, pt4, pT7);
                // seg6 is built before seg2, but the list still comes out as slots 1, 2, 3, 4, 6,
                // because the filter walks the slots in number order.
                seg1 = new Component(len1, ang2, ang7, Fit.Outer, code1, quantity);
                seg6 = new Component(len6, ang8, ang9, Fit.Center, code6, quantity);
                seg2 = new Component(len2, ang9, ang3, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang4, ang5, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang6, ang1, Fit.Inner, code4, quantity);
            }
            // Shape 8 has three pieces. len5 runs from p5 to p6, and the two ends of that piece
            // take the angles at p5 and p6. len3 runs from pt1 to pt3. Neither is a pK-to-pK
            // distance, so it gets half of pCongpd.
            if (shapeType == 8)
            {
                PointF pt1 = PointCalculator.ProjectToXCopy(p3, pK3);
                PointF pt2 = PointCalculator.IntersectLineAtXBy(p6, pK5, pK6);
                PointF pt3 = PointCalculator.IntersectLineAtYBy(p5, pK5, pK6);
                len2 = MathUtil.DistanceRoundedAlt(pt2, p3);
                len3 = MathUtil.DistanceRoundedAlt(pt1, pt3) + pCongpd / 2;
                len5 = MathUtil.DistanceRoundedAlt(p5, p6);
                float ang1 = 90;
                float ang2 = 90;
                // Both angles are measured on the triangle p3, p5, p6: ang3 at p5 and ang4 at p6.
                // ang3 ends slot 3 and starts slot 5. ang4 ends slot 5 and starts slot 2.
                float ang3 = GeometryMeasure.AngleAtVertexRounded(p3, p5, p6);
                float ang4 = GeometryMeasure.AngleAtVertexRounded(p5, p6, p3);
                seg2 = new Component(len2, ang4, ang1, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang2, ang3, Fit.Outer, code3, quantity);
                seg5 = new Component(len5, ang3, ang4, Fit.Center, code5, quantity);
            }
            // This chain runs from shape 9 to shape 35. Shape 9 reflects shape 8 onto p4, p7 and
            // p8. It fills slots 3, 4 and 6, and adds half of pCongpd to len3.
            if (shapeType == 9)
            {
                PointF pt1 = PointCalculator.ProjectToXCopy(p4, pK4);
                PointF pt2 = PointCalculator.IntersectLineAtYBy(p8, pK7, pK8);
                PointF pt3 = PointCalculator.IntersectLineAtXBy(p7, pK7, pK8);
                len3 = MathUtil.DistanceRoundedAlt(pt2, pt1) + pCongpd / 2;
                len4 = MathUtil.DistanceRoundedAlt(p4, pt3);
                len6 = MathUtil.DistanceRoundedAlt(p7, p8);
                float ang1 = 90;
                float ang2 = 90;
                // ang3 is the angle at p7 and ang4 the angle at p8 in triangle p4, p7, p8. Slot 6
                // takes both, slot 4 ends with ang3 and slot 3 starts with ang4.
                float ang3 = GeometryMeasure.AngleAtVertexRounded(p4, p7, p8);
                float ang4 = GeometryMeasure.AngleAtVertexRounded(p7, p8, p4);
                seg3 = new Component(len3, ang4, ang1, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang2, ang3, Fit.Inner, code4, quantity);
                seg6 = new Component(len6, ang3, ang4, Fit.Center, code6, quantity);
            }
            else if (shapeType == 10)
            {
                // Shape 10 fills slots 1, 2, 4 and 8. The slanted Fit.Center piece runs from p11
                // to the perpendicular foot on the p11–p12 line. len1 comes from pK1 and pK2 and
                // gets the full pCongpd. len3 stays 0, so omitSegment3 changes nothing for this
                // shape.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p11, p12);
                PointF pt1 = PointCalculator.ProjectToXAgain(p1, pT1);
                PointF pt2 = PointCalculator.IntersectLineAtXBy(p11, pK11, pK12);
                PointF pt3 = PointCalculator.IntersectLineAtPointXOf(pK11, pK12, pT12);
                PointF pt4 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtX(p12, pT11, pT12), line1);
                len1 = MathUtil.DistanceRoundedAlt(pK1, pK2) + pCongpd;
                len2 = MathUtil.DistanceRoundedAlt(p2, pt2);
                len4 = MathUtil.DistanceRoundedAlt(pt3, pt1);
                len8 = MathUtil.DistanceRoundedAlt(p11, pt4);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                // The angle at p11 between p2 and p12 is also used as ang6. It ends slot 2, covers
                // both ends of slot 8 and starts slot 4.
                float ang5 = GeometryMeasure.AngleAtVertexRounded(p2, p11, p12);
                float ang6 = ang5;
                seg1 = new Component(len1, ang2, ang3, Fit.Outer, code1, quantity);
                seg2 = new Component(len2, ang4, ang5, Fit.Inner, code2, quantity);
                seg8 = new Component(len8, ang5, ang6, Fit.Center, code8, quantity);
                seg4 = new Component(len4, ang6, ang1, Fit.Inner, code4, quantity);
            }
            else if (shapeType == 11)
            {
                // Shape 11 reflects shape 10 onto p9 and p10 and fills slots 1, 2, 4 and 7. len7
                // runs from the perpendicular foot pt4 to p10, and len4 from pt3 to p1.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p9, p10);
                PointF pt1 = PointCalculator.ProjectToXCopy(p2, pT2);
                PointF pt2 = PointCalculator.IntersectLineAtPointXOf(pK9, pK10, pT9);
                PointF pt3 = PointCalculator.IntersectLineAtXBy(p10, pK9, pK10);
                PointF pt4 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtX(p9, pT9, pT10), line1);
                len1 = MathUtil.DistanceRoundedAlt(pK1, pK2) + pCongpd;
                len2 = MathUtil.DistanceRoundedAlt(pt1, pt2);
                len4 = MathUtil.DistanceRoundedAlt(pt3, p1);
                len7 = MathUtil.DistanceRoundedAlt(pt4, p10);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                // The angle at p10 between p9 and p1 ends slot 2, covers both ends of slot 7 and
                // starts slot 4.
                float ang5 = GeometryMeasure.AngleAtVertexRounded(p9, p10, p1);
                float ang6 = ang5;
                seg1 = new Component(len1, ang2, ang3, Fit.Outer, code1, quantity);
                seg2 = new Component(len2, ang4, ang6, Fit.Inner, code2, quantity);
                seg7 = new Component(len7, ang6, ang5, Fit.Center, code7, quantity);
                seg4 = new Component(len4, ang5, ang1, Fit.Inner, code4, quantity);
            }
            else if (shapeType == 12)
            {
                // Shape 12 fills slots 1, 2, 3, 4 and 8. len3 runs from p3 to p11 and gets no
                // pCongpd. len2 gets half and len1 (pK1 to pK2) gets the full amount.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p11, p12);
                PointF pt1 = PointCalculator.TakeYFrom(p3, pK3);
                PointF pt2 = PointCalculator.ProjectToXAgain(p1, pT1);
                PointF pt3 = PointCalculator.IntersectLineAtPointXOf(pK11, pK12, pT12);
                PointF pt4 = PointCalculator.IntersectLineAtX(p12, pT11, pT12);
                PointF pt5 = SlopeLines.PerpendicularIntersection(pt4, line1);
                len1 = MathUtil.DistanceRoundedAlt(pK1, pK2) + pCongpd;
                len2 = MathUtil.DistanceRoundedAlt(p2, pt1) + pCongpd / 2;
                len3 = MathUtil.DistanceRoundedAlt(p3, p11);
                len4 = MathUtil.DistanceRoundedAlt(pt3, pt2);
                len8 = MathUtil.DistanceRoundedAlt(p11, pt5);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                float ang5 = 90;
                float ang6 = 90;
                // ang7 and ang8 are both measured at p11 and split by pT11. ang7 ends slot 3 and
                // ang8 starts slot 8. ang9 at pt4 ends slot 8 and starts slot 4.
                float ang7 = GeometryMeasure.AngleAtVertexRounded(p3, p11, pT11);
                float ang8 = GeometryMeasure.AngleAtVertexRounded(p12, p11, pT11);
                float ang9 = GeometryMeasure.AngleAtVertexRounded(p12, pt4, pT11);
                seg1 = new Component(len1, ang2, ang3, Fit.Outer, code1, quantity);
                seg2 = new Component(len2, ang4, ang5, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang6, ang7, Fit.Outer, code3, quantity);
                seg8 = new Component(len8, ang8, ang9, Fit.Center, code8, quantity);
                seg4 = new Component(len4, ang9, ang1, Fit.Inner, code4, quantity);
            }
            else if (shapeType == 13)
            {
                // Shape 13 reflects shape 12 onto p9 and p10. It fills slots 1, 2, 3, 4 and 7, and
                // len3 runs from p10 to p4 with no pCongpd.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p9, p10);
                PointF pt1 = PointCalculator.ProjectToXCopy(p2, pT2);
                PointF pt2 = PointCalculator.TakeYFrom(p4, pK4);
                PointF pt3 = PointCalculator.IntersectLineAtPointXOf(pK9, pK10, pT9);
                PointF pt4 = PointCalculator.IntersectLineAtX(p9, pT9, pT10);
                PointF pt5 = SlopeLines.PerpendicularIntersection(pt4, line1);
                len1 = MathUtil.DistanceRoundedAlt(pK1, pK2) + pCongpd;
                len2 = MathUtil.DistanceRoundedAlt(pt1, pt3);
                len3 = MathUtil.DistanceRoundedAlt(p10, p4);
                len4 = MathUtil.DistanceRoundedAlt(pt2, p1);
                len7 = MathUtil.DistanceRoundedAlt(pt5, p10);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                float ang5 = 90;
                float ang6 = 90;
                // ang7 at pt4 ends slot 2 and starts slot 7. ang8 and ang9 are both at p10 and
                // split by pT10: ang8 ends slot 7 and ang9 starts slot 3.
                float ang7 = GeometryMeasure.AngleAtVertexRounded(p9, pt4, pT10);
                float ang8 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pT10);
                float ang9 = GeometryMeasure.AngleAtVertexRounded(p4, p10, pT10);
                seg1 = new Component(len1, ang2, ang3, Fit.Outer, code1, quantity);
                seg2 = new Component(len2, ang4, ang7, Fit.Inner, code2, quantity);
                seg7 = new Component(len7, ang7, ang8, Fit.Center, code7, quantity);
                seg3 = new Component(len3, ang9, ang5, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang6, ang1, Fit.Inner, code4, quantity);
            }
            else if (shapeType == 14)
            {
                // Shape 14 has three pieces, in slots 1, 2 and 8. len8 is the p11 to p12 distance,
                // and only len1 gets pCongpd, as half.
                PointF pt1 = PointCalculator.ProjectToXCopy(p2, pK2);
                PointF pt2 = PointCalculator.IntersectLineAtYBy(p12, pK11, pK12);
                PointF pt3 = PointCalculator.IntersectLineAtXBy(p11, pK11, pK12);
                len1 = MathUtil.DistanceRoundedAlt(pt2, pt1) + pCongpd / 2;
                len2 = MathUtil.DistanceRoundedAlt(p2, pt3);
                len8 = MathUtil.DistanceRoundedAlt(p11, p12);
                float ang1 = 90;
                float ang2 = 90;
                // ang3 and ang4 are the angles at p11 and p12 of triangle p2, p11, p12. Slot 8
                // takes both, slot 2 ends with ang3 and slot 1 starts with ang4.
                float ang3 = GeometryMeasure.AngleAtVertexRounded(p2, p11, p12);
                float ang4 = GeometryMeasure.AngleAtVertexRounded(p11, p12, p2);
                seg1 = new Component(len1, ang4, ang1, Fit.Outer, code1, quantity);
                seg2 = new Component(len2, ang2, ang3, Fit.Inner, code2, quantity);
                seg8 = new Component(len8, ang3, ang4, Fit.Center, code8, quantity);
            }
            else if (shapeType == 15)
            {
                // Shape 15 reflects shape 14 onto p1, p9 and p10 and fills slots 1, 4 and 7. The
                // angle at p9 ends slot 1 and starts slot 7, and the angle at p10 ends slot 7 and
                // starts slot 4.
                PointF pt1 = PointCalculator.ProjectToXCopy(p1, pK1);
                PointF pt2 = PointCalculator.IntersectLineAtYBy(p9, pK9, pK10);
                PointF pt3 = PointCalculator.IntersectLineAtXBy(p10, pK9, pK10);
                len1 = MathUtil.DistanceRoundedAlt(pt1, pt2) + pCongpd / 2;
                len4 = MathUtil.DistanceRoundedAlt(pt3, p1);
                len7 = MathUtil.DistanceRoundedAlt(p9, p10);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = GeometryMeasure.AngleAtVertexRounded(p1, p9, p10);
                float ang4 = GeometryMeasure.AngleAtVertexRounded(p9, p10, p1);
                seg1 = new Component(len1, ang2, ang3, Fit.Outer, code1, quantity);
                seg7 = new Component(len7, ang3, ang4, Fit.Center, code7, quantity);
                seg4 = new Component(len4, ang4, ang1, Fit.Inner, code4, quantity);
            }
            else if (shapeType == 16)
            {
                // Shape 16 fills slots 1, 2, 3 and 5. It builds its points with the Y-based
                // helpers, such as IntersectLineAtPointY and IntersectLineAtYOf, where shapes 4 to
                // 15 use the X-based ones. len1 and len3 each get half of pCongpd, and no length
                // gets the full amount.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p5, p6);
                PointF pt1 = PointCalculator.ProjectToYAlt(p2, pT2);
                PointF pt2 = PointCalculator.TakeYFrom(p2, pK2);
                PointF pt3 = PointCalculator.ProjectToXCopy(p3, pK3);
                PointF pt4 = PointCalculator.IntersectLineAtPointY(p5, p6, pT6);
                PointF pt5 = PointCalculator.IntersectLineAtYBy(p5, pK5, pK6);
                PointF pt6 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK6, pT5, pT6), line1);
                len1 = MathUtil.DistanceRoundedAlt(pt4, pt1) + pCongpd / 2;
                len2 = MathUtil.DistanceRoundedAlt(pt2, p3);
                len3 = MathUtil.DistanceRoundedAlt(pt3, pt5) + pCongpd / 2;
                len5 = MathUtil.DistanceRoundedAlt(p5, pt6);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                // The angle at p5 between p3 and p6, also held in ang6, ends slot 3, covers slot 5
                // and starts slot 1.
                float ang5 = GeometryMeasure.AngleAtVertexRounded(p3, p5, p6);
                float ang6 = ang5;
                seg1 = new Component(len1, ang6, ang1, Fit.Outer, code1, quantity);
                seg2 = new Component(len2, ang2, ang3, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang4, ang5, Fit.Outer, code3, quantity);
                seg5 = new Component(len5, ang5, ang6, Fit.Center, code5, quantity);
            }
            else if (shapeType == 17)
            {
                // Shape 17 fills slots 1, 3, 4 and 6. len6 runs from the perpendicular foot pt6 to
                // p8, and len3 gets half of pCongpd.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p7, p8);
                PointF pt1 = PointCalculator.ProjectToYAlt(p1, pT1);
                PointF pt2 = PointCalculator.ProjectToXCopy(p4, pK4);
                PointF pt3 = PointCalculator.TakeYFrom(p1, pK1);
                PointF pt4 = PointCalculator.IntersectLineAtPointY(p7, p8, pT7);
                PointF pt5 = PointCalculator.IntersectLineAtYBy(p8, pK7, pK8);
                PointF pt6 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK7, pT7, pT8), line1);
                len1 = MathUtil.DistanceRoundedAlt(pt1, pt4);
                len3 = MathUtil.DistanceRoundedAlt(pt5, pt2) + pCongpd / 2;
                len4 = MathUtil.DistanceRoundedAlt(p4, pt3);
                len6 = MathUtil.DistanceRoundedAlt(pt6, p8);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                // This angle is measured at pt4, not at a corner point, between p7 and pT1. It
                // ends slot 1, covers both ends of slot 6 and starts slot 3.
                float ang5 = GeometryMeasure.AngleAtVertexRounded(p7, pt4, pT1);
                float ang6 = ang5;
                seg1 = new Component(len1, ang2, ang6, Fit.Outer, code1, quantity);
                seg6 = new Component(len6, ang6, ang5, Fit.Center, code6, quantity);
                seg3 = new Component(len3, ang5, ang3, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang4, ang1, Fit.Inner, code4, quantity);
            }
            else if (shapeType == 18)
            {
                // Shape 18 has two slanted lines, p5–p6 and p7–p8, each ending in its own
                // perpendicular foot, pt6 and pt8. It fills six slots, 1 to 6. Only len3 gets
                // pCongpd.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p5, p6);
                Extent line2 = SlopeLines.SlopeInterceptFromPoints(p7, p8);
                PointF pt1 = PointCalculator.ProjectToXAgain(p3, pT3);
                PointF pt2 = PointCalculator.ProjectToXCopy(p4, pT4);
                PointF pt3 = PointCalculator.IntersectLineAtPointXOf(pK7, pK8, pT8);
                PointF pt4 = PointCalculator.IntersectLineAtPointXOf(pK5, pK6, pT5);
                PointF pt5 = PointCalculator.IntersectLineAtX(p5, pT5, pT6);
                PointF pt6 = SlopeLines.PerpendicularIntersection(pt5, line1);
                PointF pt7 = PointCalculator.IntersectLineAtX(p8, pT7, pT8);
                PointF pt8 = SlopeLines.PerpendicularIntersection(pt7, line2);
                len1 = MathUtil.DistanceRoundedAlt(p6, p7);
                len2 = MathUtil.DistanceRoundedAlt(pt3, pt1);
                len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                len4 = MathUtil.DistanceRoundedAlt(pt2, pt4);
                len5 = MathUtil.DistanceRoundedAlt(pt6, p6);
                len6 = MathUtil.DistanceRoundedAlt(p7, pt8);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                // The six measured angles form a chain around the outline. ang5 at pt5 joins slot
                // 4 to slot 5. ang6 and ang7 split p6 by pT6 between slots 5 and 1. ang8 and ang9
                // split p7 by pT7 between slots 1 and 6. ang10 at pt7 joins slot 6 to slot 2.
                float ang5 = GeometryMeasure.AngleAtVertexRounded(p5, pt5, pT6);
                float ang6 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pT6);
                float ang7 = GeometryMeasure.AngleAtVertexRounded(pT6, p6, p7);
                float ang8 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pT7);
                float ang9 = GeometryMeasure.AngleAtVertexRounded(pT7, p7, p8);
                float ang10 = GeometryMeasure.AngleAtVertexRounded(p8, pt7, pT7);
                // Only the joint between slot 2 and slot 3, and the joint between slot 3 and slot
                // 4, use 90.
                seg1 = new Component(len1, ang7, ang8, Fit.Outer, code1, quantity);
                seg6 = new Component(len6, ang9, ang10, Fit.Center, code6, quantity);
                seg2 = new Component(len2, ang10, ang1, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang2, ang3, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang4, ang5, Fit.Inner, code4, quantity);
                seg5 = new Component(len5, ang5, ang6, Fit.Center, code5, quantity);
            }
            else if (shapeType == 19)
            {
                // Shape 19 fills slots 1, 3, 5 and 6. No length here gets pCongpd, and no angle
                // argument is 90.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p5, p6);
                Extent line2 = SlopeLines.SlopeInterceptFromPoints(p7, p8);
                PointF pt1 = PointCalculator.IntersectLineAtPointY(p5, p6, pT6);
                PointF pt2 = PointCalculator.IntersectLineAtPointY(p7, p8, pT7);
                PointF pt3 = PointCalculator.IntersectLineAtYBy(p5, pK5, pK6);
                PointF pt4 = PointCalculator.IntersectLineAtYBy(p8, pK7, pK8);
                PointF pt5 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK6, pT5, pT6), line1);
                PointF pt6 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK7, pT7, pT8), line2);
                len1 = MathUtil.DistanceRoundedAlt(pt1, pt2);
                len3 = MathUtil.DistanceRoundedAlt(pt3, pt4);
                len5 = MathUtil.DistanceRoundedAlt(p5, pt5);
                len6 = MathUtil.DistanceRoundedAlt(pt6, p8);
                // ang1 is the angle at p5 and ang3 the angle at p8. With the copies ang2 and ang4,
                // slot 1 runs from ang1 to ang3, slot 6 has ang3 at both ends, slot 3 runs from
                // ang3 to ang1, and slot 5 has ang1 at both ends.
                float ang1 = GeometryMeasure.AngleAtVertexRounded(p8, p5, p6);
                float ang2 = ang1;
                float ang3 = GeometryMeasure.AngleAtVertexRounded(p7, p8, p5);
                float ang4 = ang3;
                seg1 = new Component(len1, ang2, ang4, Fit.Outer, code1, quantity);
                seg6 = new Component(len6, ang4, ang3, Fit.Center, code6, quantity);
                seg3 = new Component(len3, ang3, ang1, Fit.Outer, code3, quantity);
                seg5 = new Component(len5, ang1, ang2, Fit.Center, code5, quantity);
            }
            else if (shapeType == 20)
            {
                // Shape 20 fills slots 1, 2, 3, 4, 5 and 8. It has two slanted lines, p5–p6 and
                // p11–p12. len4 runs straight from p12 to p5. len2 is the only pK-to-pK distance
                // and gets the full pCongpd.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p5, p6);
                Extent line2 = SlopeLines.SlopeInterceptFromPoints(p11, p12);
                PointF pt1 = PointCalculator.ProjectToYAlt(p2, pT2);
                PointF pt2 = PointCalculator.ProjectToYAlt(p3, pT3);
                PointF pt3 = PointCalculator.IntersectLineAtPointYOf(pK5, pK6, pT6);
                PointF pt4 = PointCalculator.IntersectLineAtPointYOf(pK11, pK12, pT11);
                PointF pt5 = PointCalculator.IntersectLineAtY(p6, pT5, pT6);
                PointF pt6 = SlopeLines.PerpendicularIntersection(pt5, line1);
                PointF pt7 = PointCalculator.IntersectLineAtY(p11, pT11, pT12);
                PointF pt8 = SlopeLines.PerpendicularIntersection(pt7, line2);
                len1 = MathUtil.DistanceRoundedAlt(pt3, pt1);
                len2 = MathUtil.DistanceRoundedAlt(pK2, pK3) + pCongpd;
                len3 = MathUtil.DistanceRoundedAlt(pt2, pt4);
                len4 = MathUtil.DistanceRoundedAlt(p12, p5);
                len5 = MathUtil.DistanceRoundedAlt(p5, pt6);
                len8 = MathUtil.DistanceRoundedAlt(pt8, p12);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                // At p5, pT5 splits the corner into ang5 (ending slot 4) and ang6 (starting slot
                // 5). At p12, pT12 splits it into ang9 (ending slot 8) and ang10 (starting slot
                // 4). ang7 joins slot 5 to slot 1 and ang8 joins slot 3 to slot 8.
                float ang5 = GeometryMeasure.AngleAtVertexRounded(p12, p5, pT5);
                float ang6 = GeometryMeasure.AngleAtVertexRounded(pT5, p5, p6);
                float ang7 = GeometryMeasure.AngleAtVertexRounded(p6, pt5, pT5);
                float ang8 = GeometryMeasure.AngleAtVertexRounded(p11, pt7, pT12);
                float ang9 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pT12);
                float ang10 = GeometryMeasure.AngleAtVertexRounded(pT12, p12, p5);
                seg1 = new Component(len1, ang7, ang1, Fit.Outer, code1, quantity);
                seg2 = new Component(len2, ang2, ang3, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang4, ang8, Fit.Outer, code3, quantity);
                seg8 = new Component(len8, ang8, ang9, Fit.Center, code8, quantity);
                seg4 = new Component(len4, ang10, ang5, Fit.Inner, code4, quantity);
                seg5 = new Component(len5, ang6, ang7, Fit.Center, code5, quantity);
            }
            else if (shapeType == 21)
            {
                // Shape 21 fills slots 1, 2, 3, 4, 6 and 7, with slanted lines p7–p8 and p9–p10.
                // len2 runs from p8 to p9, and len4 (pK1 to pK4) is the only length that gets
                // pCongpd.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p7, p8);
                Extent line2 = SlopeLines.SlopeInterceptFromPoints(p9, p10);
                PointF pt1 = PointCalculator.ProjectToYAlt(p1, pT1);
                PointF pt2 = PointCalculator.ProjectToYAlt(p4, pT4);
                PointF pt3 = PointCalculator.IntersectLineAtPointYOf(pK7, pK8, pT7);
                PointF pt4 = PointCalculator.IntersectLineAtPointYOf(pK9, pK10, pT10);
                PointF pt5 = PointCalculator.IntersectLineAtY(p7, pT7, pT8);
                PointF pt6 = SlopeLines.PerpendicularIntersection(pt5, line1);
                PointF pt7 = PointCalculator.IntersectLineAtY(p10, pT9, pT10);
                PointF pt8 = SlopeLines.PerpendicularIntersection(pt7, line2);
                len1 = MathUtil.DistanceRoundedAlt(pt1, pt3);
                len2 = MathUtil.DistanceRoundedAlt(p8, p9);
                len3 = MathUtil.DistanceRoundedAlt(pt4, pt2);
                len4 = MathUtil.DistanceRoundedAlt(pK1, pK4) + pCongpd;
                len6 = MathUtil.DistanceRoundedAlt(pt6, p8);
                len7 = MathUtil.DistanceRoundedAlt(p9, pt8);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                // ang6 and ang7 split p8 by pT8. ang8 and ang9 split p9 by pT9. ang5 at pt5 joins
                // slot 1 to slot 6, and ang10 at pt7 joins slot 7 to slot 3.
                float ang5 = GeometryMeasure.AngleAtVertexRounded(pT8, pt5, p7);
                float ang6 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pT8);
                float ang7 = GeometryMeasure.AngleAtVertexRounded(pT8, p8, p9);
                float ang8 = GeometryMeasure.AngleAtVertexRounded(p8, p9, pT9);
                float ang9 = GeometryMeasure.AngleAtVertexRounded(pT9, p9, p10);
                float ang10 = GeometryMeasure.AngleAtVertexRounded(p10, pt7, pT9);
                seg1 = new Component(len1, ang2, ang5, Fit.Outer, code1, quantity);
                seg6 = new Component(len6, ang5, ang6, Fit.Center, code6, quantity);
                seg2 = new Component(len2, ang7, ang8, Fit.Inner, code2, quantity);
                seg7 = new Component(len7, ang9, ang10, Fit.Center, code7, quantity);
                seg3 = new Component(len3, ang10, ang3, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang4, ang1, Fit.Inner, code4, quantity);
            }
            else if (shapeType == 22)
            {
                // Shape 22 fills slots 1, 2, 3 and 8. pt5 is the point on line1 at the Y of pT11,
                // and len3 ends there. len1 and len2 each get half of pCongpd.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p11, p12);
                PointF pt1 = PointCalculator.TakeYFrom(p3, pK3);
                PointF pt2 = PointCalculator.ProjectToYAlt(p3, pT3);
                PointF pt3 = PointCalculator.ProjectToXCopy(p2, pK2);
                PointF pt4 = PointCalculator.IntersectLineAtYBy(p12, pK11, pK12);
                // Only pT11.Y is passed, so the X of pT11 has no effect on pt5.
                PointF pt5 = SlopeLines.PointOnLineAtY(line1, pT11.Y);
                PointF pt6 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK11, pT11, pT12), line1);
                len1 = MathUtil.DistanceRoundedAlt(pt4, pt3) + pCongpd / 2;
                len2 = MathUtil.DistanceRoundedAlt(p2, pt1) + pCongpd / 2;
                len3 = MathUtil.DistanceRoundedAlt(pt2, pt5);
                len8 = MathUtil.DistanceRoundedAlt(pt6, p12);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                float ang5 = GeometryMeasure.AngleAtVertexRounded(p11, p12, p2);
                float ang6 = ang5;
                seg1 = new Component(len1, ang6, ang1, Fit.Outer, code1, quantity);
                seg2 = new Component(len2, ang2, ang3, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang4, ang5, Fit.Outer, code3, quantity);
                seg8 = new Component(len8, ang5, ang6, Fit.Center, code8, quantity);
            }
            else if (shapeType == 23)
            {
                // Shape 23 fills slots 1, 3, 4 and 7. len1 and len4 each get half of pCongpd. The
                // angle at p9 between p1 and p10 ends slot 1, covers slot 7 and starts slot 3.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p9, p10);
                PointF pt1 = PointCalculator.ProjectToXCopy(p1, pK1);
                PointF pt2 = PointCalculator.ProjectToYAlt(p4, pT4);
                PointF pt3 = PointCalculator.TakeYFrom(p4, pK4);
                PointF pt4 = PointCalculator.IntersectLineAtYBy(p9, pK9, pK10);
                PointF pt5 = PointCalculator.IntersectLineAtPointY(p9, p10, pT10);
                PointF pt6 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK10, pT9, pT10), line1);
                len1 = MathUtil.DistanceRoundedAlt(pt1, pt4) + pCongpd / 2;
                len3 = MathUtil.DistanceRoundedAlt(pt5, pt2);
                len4 = MathUtil.DistanceRoundedAlt(pt3, p1) + pCongpd / 2;
                len7 = MathUtil.DistanceRoundedAlt(p9, pt6);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                float ang5 = GeometryMeasure.AngleAtVertexRounded(p1, p9, p10);
                float ang6 = ang5;
                seg1 = new Component(len1, ang2, ang5, Fit.Outer, code1, quantity);
                seg7 = new Component(len7, ang5, ang6, Fit.Center, code7, quantity);
                seg3 = new Component(len3, ang6, ang3, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang4, ang1, Fit.Inner, code4, quantity);
            }
            else if (shapeType == 24)
            {
                // Shape 24 fills slots 1, 2, 3, 4, 7 and 8, with slanted lines p9–p10 and p11–p12.
                // len3 runs straight from p10 to p11. Only len1 (pK1 to pK2) gets pCongpd.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p9, p10);
                Extent line2 = SlopeLines.SlopeInterceptFromPoints(p11, p12);
                PointF pt1 = PointCalculator.ProjectToXCopy(p2, pT2);
                PointF pt2 = PointCalculator.ProjectToXAgain(p1, pT1);
                PointF pt3 = PointCalculator.IntersectLineAtPointXOf(pK9, pK10, pT9);
                PointF pt4 = PointCalculator.IntersectLineAtPointXOf(pK11, pK12, pT12);
                PointF pt5 = PointCalculator.IntersectLineAtX(p9, pT9, pT10);
                PointF pt6 = SlopeLines.PerpendicularIntersection(pt5, line1);
                PointF pt7 = PointCalculator.IntersectLineAtX(p12, pT11, pT12);
                PointF pt8 = SlopeLines.PerpendicularIntersection(pt7, line2);
                len1 = MathUtil.DistanceRoundedAlt(pK1, pK2) + pCongpd;
                len2 = MathUtil.DistanceRoundedAlt(pt1, pt3);
                len3 = MathUtil.DistanceRoundedAlt(p10, p11);
                len4 = MathUtil.DistanceRoundedAlt(pt4, pt2);
                len7 = MathUtil.DistanceRoundedAlt(pt6, p10);
                len8 = MathUtil.DistanceRoundedAlt(p11, pt8);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                // ang5 at pt5 joins slot 2 to slot 7. ang6 and ang7 split p10 by pT10, and ang8
                // and ang9 split p11 by pT11. ang10 at pt7 joins slot 8 to slot 4.
                float ang5 = GeometryMeasure.AngleAtVertexRounded(p9, pt5, pT10);
                float ang6 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pT10);
                float ang7 = GeometryMeasure.AngleAtVertexRounded(p11, p10, pT10);
                float ang8 = GeometryMeasure.AngleAtVertexRounded(p10, p11, pT11);
                float ang9 = GeometryMeasure.AngleAtVertexRounded(pT11, p11, p12);
                float ang10 = GeometryMeasure.AngleAtVertexRounded(p12, pt7, pT11);
                seg1 = new Component(len1, ang2, ang3, Fit.Outer, code1, quantity);
                seg2 = new Component(len2, ang4, ang5, Fit.Inner, code2, quantity);
                seg7 = new Component(len7, ang5, ang6, Fit.Center, code7, quantity);
                seg3 = new Component(len3, ang7, ang8, Fit.Outer, code3, quantity);
                seg8 = new Component(len8, ang9, ang10, Fit.Center, code8, quantity);
                seg4 = new Component(len4, ang10, ang1, Fit.Inner, code4, quantity);
            }
            else if (shapeType == 25)
            {
                // Shape 25 fills slots 1, 3, 7 and 8. It adds no pCongpd and uses no 90. pt4 is
                // taken on line2 at the Y of pT11.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p9, p10);
                Extent line2 = SlopeLines.SlopeInterceptFromPoints(p11, p12);
                PointF pt1 = PointCalculator.IntersectLineAtYBy(p12, pK11, pK12);
                PointF pt2 = PointCalculator.IntersectLineAtYBy(p9, pK9, pK10);
                PointF pt3 = PointCalculator.IntersectLineAtPointY(p9, p10, pT10);
                PointF pt4 = SlopeLines.PointOnLineAtY(line2, pT11.Y);
                PointF pt5 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK10, pT9, pT10), line1);
                PointF pt6 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK11, pT11, pT12), line2);
                len1 = MathUtil.DistanceRoundedAlt(pt1, pt2);
                len3 = MathUtil.DistanceRoundedAlt(pt3, pt4);
                len7 = MathUtil.DistanceRoundedAlt(p9, pt5);
                len8 = MathUtil.DistanceRoundedAlt(pt6, p12);
                // ang1 is the angle at p9 and ang3 the angle at p12. Slot 1 runs from ang3 to
                // ang1, slot 7 is ang1 at both ends, slot 3 runs from ang1 to ang3, and slot 8 is
                // ang3 at both ends.
                float ang1 = GeometryMeasure.AngleAtVertexRounded(p12, p9, p10);
                float ang2 = ang1;
                float ang3 = GeometryMeasure.AngleAtVertexRounded(p11, p12, p9);
                float ang4 = ang3;
                seg1 = new Component(len1, ang3, ang1, Fit.Outer, code1, quantity);
                seg7 = new Component(len7, ang1, ang2, Fit.Center, code7, quantity);
                seg3 = new Component(len3, ang2, ang4, Fit.Outer, code3, quantity);
                seg8 = new Component(len8, ang4, ang3, Fit.Center, code8, quantity);
            }
            else if (shapeType == 26)
            {
                // Shape 26 fills slots 1, 2, 3, 5 and 6. len3 gets half of pCongpd and no other
                // length gets any.
                PointF pt1 = PointCalculator.ProjectToXAgain(p3, pT3);
                PointF pt2 = PointCalculator.ProjectToXCopy(p3, pK3);
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p5, p6);
                Extent line2 = SlopeLines.SlopeInterceptFromPoints(p7, p8);
                PointF pt3 = PointCalculator.IntersectLineAtPointY(p5, p6, pT6);
                // pt4 uses pt3, so pt3 has to be computed first. len1 runs from pt4 to p7.
                PointF pt4 = PointCalculator.ProjectToX(p6, pt3);
                PointF pt5 = PointCalculator.IntersectLineAtPointXOf(pK7, pK8, pT8);
                PointF pt6 = PointCalculator.IntersectLineAtYBy(p5, pK5, pK6);
                PointF pt7 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK6, pT5, pT6), line1);
                PointF pt8 = PointCalculator.IntersectLineAtX(p8, pT7, pT8);
                PointF pt9 = SlopeLines.PerpendicularIntersection(pt8, line2);
                len1 = MathUtil.DistanceRoundedAlt(pt4, p7);
                len2 = MathUtil.DistanceRoundedAlt(pt5, pt1);
                len3 = MathUtil.DistanceRoundedAlt(pt2, pt6) + pCongpd / 2;
                len5 = MathUtil.DistanceRoundedAlt(p5, pt7);
                len6 = MathUtil.DistanceRoundedAlt(p7, pt9);
                float ang1 = 90;
                float ang2 = 90;
                // ang3 (also ang4), at p5, ends slot 3 and covers slot 5, and slot 1 starts with
                // it. ang5 and ang6 split p7 by pT7. ang7 at pt8 joins slot 6 to slot 2.
                float ang3 = GeometryMeasure.AngleAtVertexRounded(p3, p5, p6);
                float ang4 = ang3;
                float ang5 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pT7);
                float ang6 = GeometryMeasure.AngleAtVertexRounded(pT7, p7, p8);
                float ang7 = GeometryMeasure.AngleAtVertexRounded(p8, pt8, pT7);
                seg1 = new Component(len1, ang4, ang5, Fit.Outer, code1, quantity);
                seg6 = new Component(len6, ang6, ang7, Fit.Center, code6, quantity);
                seg2 = new Component(len2, ang7, ang1, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang2, ang3, Fit.Outer, code4, quantity);
                seg5 = new Component(len5, ang3, ang4, Fit.Center, code5, quantity);
            }
            else if (shapeType == 27)
            {
                // Shape 27 fills slots 1, 3, 4, 5 and 6. pt4 is built from pt3, so their order
                // matters. len3 gets half of pCongpd.
                PointF pt1 = PointCalculator.ProjectToXCopy(p4, pK4);
                PointF pt2 = PointCalculator.ProjectToXAgain(p4, pT4);
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p5, p6);
                Extent line2 = SlopeLines.SlopeInterceptFromPoints(p7, p8);
                PointF pt3 = PointCalculator.IntersectLineAtPointY(p7, p8, pT7);
                PointF pt4 = PointCalculator.ProjectToX(p7, pt3);
                PointF pt5 = PointCalculator.IntersectLineAtYBy(p8, pK7, pK8);
                PointF pt6 = PointCalculator.IntersectLineAtPointXOf(pK5, pK6, pT5);
                PointF pt7 = PointCalculator.IntersectLineAtX(p5, pT5, pT6);
                PointF pt8 = SlopeLines.PerpendicularIntersection(pt7, line1);
                PointF pt9 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK7, pT7, pT8), line2);
                len1 = MathUtil.DistanceRoundedAlt(p6, pt4);
                len3 = MathUtil.DistanceRoundedAlt(pt5, pt1) + pCongpd / 2;
                len4 = MathUtil.DistanceRoundedAlt(pt2, pt6);
                len5 = MathUtil.DistanceRoundedAlt(pt8, p6);
                len6 = MathUtil.DistanceRoundedAlt(pt9, p8);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = GeometryMeasure.AngleAtVertexRounded(p5, pt7, pT6);
                float ang4 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pT6);
                float ang5 = GeometryMeasure.AngleAtVertexRounded(p7, p6, pT6);
                // The angle at p8 between p7 and p4, also held in ang7, ends slot 1, covers slot 6
                // and starts slot 3. ang4 and ang5 split p6 by pT6 between slot 5 and slot 1.
                float ang6 = GeometryMeasure.AngleAtVertexRounded(p7, p8, p4);
                float ang7 = ang6;
                seg1 = new Component(len1, ang5, ang7, Fit.Outer, code1, quantity);
                seg6 = new Component(len6, ang7, ang6, Fit.Center, code6, quantity);
                seg3 = new Component(len3, ang6, ang1, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang2, ang3, Fit.Inner, code4, quantity);
                seg5 = new Component(len5, ang3, ang4, Fit.Center, code5, quantity);
            }
            else if (shapeType == 28)
            {
                // Shape 28 fills slots 2, 4, 5 and 8, with slanted lines p5–p6 and p11–p12. No
                // pCongpd is added and no angle argument is 90.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p5, p6);
                Extent line2 = SlopeLines.SlopeInterceptFromPoints(p11, p12);
                PointF pt1 = PointCalculator.IntersectLineAtXBy(p6, pK5, pK6);
                PointF pt2 = PointCalculator.IntersectLineAtXBy(p11, pK11, pK12);
                PointF pt3 = PointCalculator.IntersectLineAtPointX(p5, p6, pT5);
                PointF pt4 = PointCalculator.IntersectLineAtPointX(p11, p12, pT12);
                PointF pt5 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtXOf(pK5, pT5, pT6), line1);
                PointF pt6 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtXOf(pK12, pT11, pT12), line2);
                len2 = MathUtil.DistanceRoundedAlt(pt1, pt2);
                len4 = MathUtil.DistanceRoundedAlt(pt4, pt3);
                len5 = MathUtil.DistanceRoundedAlt(pt5, p6);
                len8 = MathUtil.DistanceRoundedAlt(p11, pt6);
                // ang1 is the angle at p6 and ang3 the angle at p11. Slot 2 runs from ang1 to
                // ang3, slot 8 is ang3 at both ends, slot 4 runs from ang3 to ang1, and slot 5 is
                // ang1 at both ends.
                float ang1 = GeometryMeasure.AngleAtVertexRounded(p5, p6, p11);
                float ang2 = ang1;
                float ang3 = GeometryMeasure.AngleAtVertexRounded(p6, p11, p12);
                float ang4 = ang3;
                seg2 = new Component(len2, ang1, ang3, Fit.Inner, code1, quantity);
                seg8 = new Component(len8, ang3, ang4, Fit.Center, code8, quantity);
                seg4 = new Component(len4, ang4, ang2, Fit.Inner, code4, quantity);
                seg5 = new Component(len5, ang2, ang1, Fit.Center, code5, quantity);
            }
            else if (shapeType == 29)
            {
                // Shape 29 reflects shape 28 onto p7 to p10 and fills slots 2, 4, 6 and 7. It has
                // no pCongpd and no 90. ang1 at p7 and ang3 at p10 cover the ends the same way.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p7, p8);
                Extent line2 = SlopeLines.SlopeInterceptFromPoints(p9, p10);
                PointF pt1 = PointCalculator.IntersectLineAtPointX(p7, p8, pT8);
                PointF pt2 = PointCalculator.IntersectLineAtPointX(p9, p10, pT9);
                PointF pt3 = PointCalculator.IntersectLineAtXBy(p10, pK9, pK10);
                PointF pt4 = PointCalculator.IntersectLineAtXBy(p7, pK7, pK8);
                PointF pt5 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtXOf(pK8, pT7, pT8), line1);
                PointF pt6 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtXOf(pK9, pT9, pT10), line2);
                len2 = MathUtil.DistanceRoundedAlt(pt1, pt2);
                len4 = MathUtil.DistanceRoundedAlt(pt3, pt4);
                len6 = MathUtil.DistanceRoundedAlt(p7, pt5);
                len7 = MathUtil.DistanceRoundedAlt(pt6, p10);
                float ang1 = GeometryMeasure.AngleAtVertexRounded(p10, p7, p8);
                float ang2 = ang1;
                float ang3 = GeometryMeasure.AngleAtVertexRounded(p9, p10, p7);
                float ang4 = ang3;
                seg2 = new Component(len2, ang2, ang4, Fit.Inner, code2, quantity);
                seg7 = new Component(len7, ang4, ang3, Fit.Center, code7, quantity);
                seg4 = new Component(len4, ang3, ang1, Fit.Inner, code4, quantity);
                seg6 = new Component(len6, ang1, ang2, Fit.Center, code6, quantity);
            }
            else if (shapeType == 30)
            {
                // Shape 30 fills slots 1, 2, 4, 5 and 8. len2 gets half of pCongpd. len4 runs from
                // pt5 to p5.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p5, p6);
                Extent line2 = SlopeLines.SlopeInterceptFromPoints(p11, p12);
                PointF pt1 = PointCalculator.ProjectToYAlt(p2, pT2);
                PointF pt2 = PointCalculator.TakeYFrom(p2, pK2);
                PointF pt3 = PointCalculator.IntersectLineAtPointYOf(pK5, pK6, pT6);
                PointF pt4 = PointCalculator.IntersectLineAtXBy(p11, pK11, pK12);
                // The inner IntersectLineAtPointX result feeds straight into ProjectToX with p12,
                // and only the outer result is kept.
                PointF pt5 = PointCalculator.ProjectToX(PointCalculator.IntersectLineAtPointX(p11, p12, pT12), p12);
                PointF pt6 = PointCalculator.IntersectLineAtY(p6, pT5, pT6);
                PointF pt7 = SlopeLines.PerpendicularIntersection(pt6, line1);
                PointF pt8 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtXOf(pK12, pT11, pT12), line2);
                len1 = MathUtil.DistanceRoundedAlt(pt3, pt1);
                len2 = MathUtil.DistanceRoundedAlt(pt2, pt4) + pCongpd / 2;
                len4 = MathUtil.DistanceRoundedAlt(pt5, p5);
                len5 = MathUtil.DistanceRoundedAlt(p5, pt7);
                len8 = MathUtil.DistanceRoundedAlt(p11, pt8);
                float ang1 = 90;
                float ang2 = 90;
                // ang3 and ang4 split p5 by pT5: ang3 ends slot 4 and ang4 starts slot 5. ang6 at
                // p11 ends slot 2, covers slot 8 and starts slot 4.
                float ang3 = GeometryMeasure.AngleAtVertexRounded(p12, p5, pT5);
                float ang4 = GeometryMeasure.AngleAtVertexRounded(pT5, p5, p6);
                float ang5 = GeometryMeasure.AngleAtVertexRounded(p6, pt6, pT5);
                float ang6 = GeometryMeasure.AngleAtVertexRounded(p2, p11, p12);
                float ang7 = ang6;
                seg1 = new Component(len1, ang5, ang1, Fit.Outer, code1, quantity);
                seg2 = new Component(len2, ang2, ang6, Fit.Inner, code2, quantity);
                seg8 = new Component(len8, ang6, ang7, Fit.Center, code8, quantity);
                seg4 = new Component(len4, ang7, ang3, Fit.Inner, code4, quantity);
                seg5 = new Component(len5, ang4, ang5, Fit.Center, code5, quantity);
            }
            else if (shapeType == 31)
            {
                // Shape 31 fills slots 1, 2, 4, 6 and 7. pt4 comes from a nested call in the same
                // way as pt5 in shape 30, here with p9. ang3 at pt6 joins slot 1 to slot 6, ang4
                // and ang5 split p8 by pT8, and ang6 at p10 covers slot 7 and the joints on both
                // sides of it.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p7, p8);
                Extent line2 = SlopeLines.SlopeInterceptFromPoints(p9, p10);
                PointF pt1 = PointCalculator.ProjectToYAlt(p1, pT1);
                PointF pt2 = PointCalculator.TakeYFrom(p1, pK1);
                PointF pt3 = PointCalculator.IntersectLineAtPointYOf(pK7, pK8, pT7);
                PointF pt4 = PointCalculator.ProjectToX(PointCalculator.IntersectLineAtPointX(p9, p10, pT9), p9);
                PointF pt5 = PointCalculator.IntersectLineAtXBy(p10, pK9, pK10);
                PointF pt6 = PointCalculator.IntersectLineAtY(p7, pT7, pT8);
                PointF pt7 = SlopeLines.PerpendicularIntersection(pt6, line1);
                PointF pt8 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtXOf(pK9, pT9, pT10), line2);
                len1 = MathUtil.DistanceRoundedAlt(pt1, pt3);
                len2 = MathUtil.DistanceRoundedAlt(p8, pt4);
                len4 = MathUtil.DistanceRoundedAlt(pt5, pt2) + pCongpd / 2;
                len6 = MathUtil.DistanceRoundedAlt(pt7, p8);
                len7 = MathUtil.DistanceRoundedAlt(pt8, p10);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = GeometryMeasure.AngleAtVertexRounded(p7, pt6, pT8);
                float ang4 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pT8);
                float ang5 = GeometryMeasure.AngleAtVertexRounded(pT8, p8, p9);
                float ang6 = GeometryMeasure.AngleAtVertexRounded(p9, p10, p1);
                float ang7 = ang6;
                seg1 = new Component(len1, ang2, ang3, Fit.Outer, code1, quantity);
                seg6 = new Component(len6, ang3, ang4, Fit.Center, code6, quantity);
                seg2 = new Component(len2, ang5, ang7, Fit.Inner, code2, quantity);
                seg7 = new Component(len7, ang7, ang6, Fit.Center, code7, quantity);
                seg4 = new Component(len4, ang6, ang1, Fit.Inner, code4, quantity);
            }
            else if (shapeType == 32)
            {
                // Shape 32 fills slots 2, 3, 4, 5 and 8. len2 gets half of pCongpd. pt5 feeds
                // IntersectLineAtPointX into ProjectToX with p5, and len4 ends at pt5.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p5, p6);
                Extent line2 = SlopeLines.SlopeInterceptFromPoints(p11, p12);
                PointF pt1 = PointCalculator.TakeYFrom(p3, pK3);
                PointF pt2 = PointCalculator.ProjectToYAlt(p3, pT3);
                PointF pt3 = PointCalculator.IntersectLineAtXBy(p6, pK5, pK6);
                PointF pt4 = PointCalculator.IntersectLineAtPointYOf(pK11, pK12, pT11);
                PointF pt5 = PointCalculator.ProjectToX(PointCalculator.IntersectLineAtPointX(p5, p6, pT5), p5);
                PointF pt6 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtXOf(pK5, pT5, pT6), line1);
                PointF pt7 = PointCalculator.IntersectLineAtY(p11, pT11, pT12);
                PointF pt8 = SlopeLines.PerpendicularIntersection(pt7, line2);
                len2 = MathUtil.DistanceRoundedAlt(pt3, pt1) + pCongpd / 2;
                len3 = MathUtil.DistanceRoundedAlt(pt2, pt4);
                len4 = MathUtil.DistanceRoundedAlt(p12, pt5);
                len5 = MathUtil.DistanceRoundedAlt(pt6, p6);
                len8 = MathUtil.DistanceRoundedAlt(pt8, p12);
                float ang1 = 90;
                float ang2 = 90;
                // ang3 at p6, also held in ang4, starts slot 2 and ends slot 5, and ang4 starts
                // slot 5 and ends slot 4. ang6 and ang7 split p12 by pT12, and ang5 at pt7 joins
                // slot 3 to slot 8.
                float ang3 = GeometryMeasure.AngleAtVertexRounded(p5, p6, p3);
                float ang4 = ang3;
                float ang5 = GeometryMeasure.AngleAtVertexRounded(p11, pt7, pT12);
                float ang6 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pT12);
                float ang7 = GeometryMeasure.AngleAtVertexRounded(pT12, p12, p5);
                seg2 = new Component(len2, ang3, ang1, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang2, ang5, Fit.Outer, code3, quantity);
                seg8 = new Component(len8, ang5, ang6, Fit.Center, code8, quantity);
                seg4 = new Component(len4, ang7, ang4, Fit.Inner, code4, quantity);
                seg5 = new Component(len5, ang4, ang3, Fit.Center, code5, quantity);
            }
            else if (shapeType == 33)
            {
                // Shape 33 fills slots 2, 3, 4, 6 and 7. pt3 is a nested projection onto p8, and
                // len2 runs from pt3 to p9. len4 gets half of pCongpd. ang3 at p7 covers slot 6,
                // ang5 and ang6 split p9, and ang7 at pt7 joins slot 7 to slot 3.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p7, p8);
                Extent line2 = SlopeLines.SlopeInterceptFromPoints(p9, p10);
                PointF pt1 = PointCalculator.ProjectToYAlt(p4, pT4);
                PointF pt2 = PointCalculator.TakeYFrom(p4, pK4);
                PointF pt3 = PointCalculator.ProjectToX(PointCalculator.IntersectLineAtPointX(p7, p8, pT8), p8);
                PointF pt4 = PointCalculator.IntersectLineAtPointYOf(pK9, pK10, pT10);
                PointF pt5 = PointCalculator.IntersectLineAtXBy(p7, pK7, pK8);
                PointF pt6 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtXOf(pK8, pT7, pT8), line1);
                PointF pt7 = PointCalculator.IntersectLineAtY(p10, pT9, pT10);
                PointF pt8 = SlopeLines.PerpendicularIntersection(pt7, line2);
                len2 = MathUtil.DistanceRoundedAlt(pt3, p9);
                len3 = MathUtil.DistanceRoundedAlt(pt4, pt1);
                len4 = MathUtil.DistanceRoundedAlt(pt2, pt5) + pCongpd / 2;
                len6 = MathUtil.DistanceRoundedAlt(p7, pt6);
                len7 = MathUtil.DistanceRoundedAlt(p9, pt8);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = GeometryMeasure.AngleAtVertexRounded(p4, p7, p8);
                float ang4 = ang3;
                float ang5 = GeometryMeasure.AngleAtVertexRounded(p8, p9, pT9);
                float ang6 = GeometryMeasure.AngleAtVertexRounded(pT9, p9, p10);
                float ang7 = GeometryMeasure.AngleAtVertexRounded(p10, pt7, pT9);
                seg2 = new Component(len2, ang4, ang5, Fit.Inner, code2, quantity);
                seg7 = new Component(len7, ang6, ang7, Fit.Center, code7, quantity);
                seg3 = new Component(len3, ang7, ang1, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang2, ang3, Fit.Inner, code4, quantity);
                seg6 = new Component(len6, ang3, ang4, Fit.Center, code6, quantity);
            }
            else if (shapeType == 34)
            {
                // Shape 34 fills slots 1, 3, 4, 7 and 8. len1 gets half of pCongpd. len3 runs from
                // pt5 to p11.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p9, p10);
                Extent line2 = SlopeLines.SlopeInterceptFromPoints(p11, p12);
                PointF pt1 = PointCalculator.ProjectToXCopy(p1, pK1);
                PointF pt2 = PointCalculator.ProjectToXAgain(p1, pT1);
                PointF pt3 = PointCalculator.IntersectLineAtYBy(p9, pK9, pK10);
                PointF pt4 = PointCalculator.IntersectLineAtPointY(p9, p10, pT10);
                // pt5 is built from pt4, so pt4 has to be found first. ang5 and ang6 split p11 by
                // pT11, ang3 at p9 covers slot 7, and ang7 at pt8 joins slot 8 to slot 4.
                PointF pt5 = PointCalculator.ProjectToX(p10, pt4);
                PointF pt6 = PointCalculator.IntersectLineAtPointXOf(pK11, pK12, pT12);
                PointF pt7 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK10, pT9, pT10), line1);
                PointF pt8 = PointCalculator.IntersectLineAtX(p12, pT11, pT12);
                PointF pt9 = SlopeLines.PerpendicularIntersection(pt8, line2);
                len1 = MathUtil.DistanceRoundedAlt(pt1, pt3) + pCongpd / 2;
                len3 = MathUtil.DistanceRoundedAlt(pt5, p11);
                len4 = MathUtil.DistanceRoundedAlt(pt6, pt2);
                len7 = MathUtil.DistanceRoundedAlt(p9, pt7);
                len8 = MathUtil.DistanceRoundedAlt(p11, pt9);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = GeometryMeasure.AngleAtVertexRounded(p1, p9, p10);
                float ang4 = ang3;
                float ang5 = GeometryMeasure.AngleAtVertexRounded(p10, p11, pT11);
                float ang6 = GeometryMeasure.AngleAtVertexRounded(pT11, p11, p12);
                float ang7 = GeometryMeasure.AngleAtVertexRounded(p12, pt8, pT11);
                seg1 = new Component(len1, ang2, ang3, Fit.Outer, code1, quantity);
                seg7 = new Component(len7, ang3, ang4, Fit.Center, code7, quantity);
                seg3 = new Component(len3, ang4, ang5, Fit.Outer, code3, quantity);
                seg8 = new Component(len8, ang6, ang7, Fit.Center, code8, quantity);
                seg4 = new Component(len4, ang7, ang1, Fit.Inner, code4, quantity);
            }
            else if (shapeType == 35)
            {
                // Shape 35 fills slots 1, 2, 3, 7 and 8. len1 gets half of pCongpd. ang6 at p12
                // ends slot 8 and starts slot 1, and ang4 and ang5 split p10 by pT10.
                Extent line1 = SlopeLines.SlopeInterceptFromPoints(p9, p10);
                Extent line2 = SlopeLines.SlopeInterceptFromPoints(p11, p12);
                PointF pt1 = PointCalculator.ProjectToXCopy(p2, pK2);
                PointF pt2 = PointCalculator.ProjectToXCopy(p2, pT2);
                PointF pt3 = PointCalculator.IntersectLineAtYBy(p12, pK11, pK12);
                PointF pt4 = PointCalculator.IntersectLineAtPointXOf(pK9, pK10, pT9);
                // pt5 is taken on line2 at the Y of pT11, and pt6 then passes it through
                // ProjectToX with p11. len3 ends at pt6.
                PointF pt5 = SlopeLines.PointOnLineAtY(line2, pT11.Y);
                PointF pt6 = PointCalculator.ProjectToX(p11, pt5);
                PointF pt7 = PointCalculator.IntersectLineAtX(p9, pT9, pT10);
                PointF pt8 = SlopeLines.PerpendicularIntersection(pt7, line1);
                PointF pt9 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK11, pT11, pT12), line2);
                len1 = MathUtil.DistanceRoundedAlt(pt3, pt1) + pCongpd / 2;
                len2 = MathUtil.DistanceRoundedAlt(pt2, pt4);
                len3 = MathUtil.DistanceRoundedAlt(p10, pt6);
                len7 = MathUtil.DistanceRoundedAlt(pt8, p10);
                len8 = MathUtil.DistanceRoundedAlt(pt9, p12);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = GeometryMeasure.AngleAtVertexRounded(p9, pt7, pT10);
                float ang4 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pT10);
                float ang5 = GeometryMeasure.AngleAtVertexRounded(pT10, p10, p11);
                float ang6 = GeometryMeasure.AngleAtVertexRounded(p11, p12, p2);
                float ang7 = ang6;
                seg1 = new Component(len1, ang6, ang1, Fit.Outer, code1, quantity);
                seg2 = new Component(len2, ang2, ang3, Fit.Inner, code2, quantity);
                seg7 = new Component(len7, ang3, ang4, Fit.Center, code7, quantity);
                seg3 = new Component(len3, ang5, ang7, Fit.Outer, code3, quantity);
                seg8 = new Component(len8, ang7, ang6, Fit.Center, code8, quantity);
            }
            // Shapes 50 to 53 each fill slots 1 to 4 with straight pieces. Shape 50 takes len3
            // from pK9 and pK4, not pK3, and len2 ends at p9. All eight angle names hold 90, so
            // every end gets 90.
            if (shapeType == 50)
            {
                PointF pt1 = PointCalculator.TakeYFrom(p1, pK1);
                PointF pt2 = PointCalculator.TakeYFrom(p7, pK7);
                len1 = MathUtil.DistanceRoundedAlt(p1, p7);
                len2 = MathUtil.DistanceRoundedAlt(pt2, p9) + pCongpd / 2;
                len3 = MathUtil.DistanceRoundedAlt(pK9, pK4) + pCongpd;
                len4 = MathUtil.DistanceRoundedAlt(p4, pt1) + pCongpd / 2;
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                float ang5 = 90;
                float ang6 = 90;
                float ang7 = 90;
                float ang8 = 90;
                seg1 = new Component(len1, ang2, ang5, Fit.Outer, code1, quantity);
                seg2 = new Component(len2, ang6, ang7, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang8, ang3, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang4, ang1, Fit.Inner, code4, quantity);
            }
            // Shape 51 measures len3 from pK3 to pK7 with the full pCongpd. len4, from p7 to pt2,
            // gets no pCongpd.
            if (shapeType == 51)
            {
                PointF pt1 = PointCalculator.ProjectToYCopy(p2, pK2);
                PointF pt2 = PointCalculator.TakeYFrom(p6, pK6);
                len1 = MathUtil.DistanceRoundedAlt(p6, p2);
                len2 = MathUtil.DistanceRoundedAlt(pt1, p3) + pCongpd / 2;
                len3 = MathUtil.DistanceRoundedAlt(pK3, pK7) + pCongpd;
                len4 = MathUtil.DistanceRoundedAlt(p7, pt2);
                // ang1 and ang2 split the corner at p2 by pK2. ang1, from p6, ends slot 1 and
                // ang2, toward p3, starts slot 2. Every other end is 90.
                float ang1 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                float ang2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                float ang3 = 90;
                float ang4 = 90;
                float ang5 = 90;
                float ang6 = 90;
                float ang7 = 90;
                float ang8 = 90;
                seg1 = new Component(len1, ang6, ang1, Fit.Outer, code1, quantity);
                seg2 = new Component(len2, ang2, ang3, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang4, ang7, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang8, ang5, Fit.Inner, code4, quantity);
            }
            // Shape 52 takes len1 from p9 to p8. len2 gets half of pCongpd and len4 gets none.
            // Every angle argument is 90.
            if (shapeType == 52)
            {
                PointF pt1 = PointCalculator.TakeYFrom(p8, pK8);
                PointF pt2 = PointCalculator.TakeYFrom(p9, pK9);
                len1 = MathUtil.DistanceRoundedAlt(p9, p8);
                len2 = MathUtil.DistanceRoundedAlt(pt1, p3) + pCongpd / 2;
                len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                len4 = MathUtil.DistanceRoundedAlt(p4, pt2);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                float ang5 = 90;
                float ang6 = 90;
                float ang7 = 90;
                float ang8 = 90;
                seg1 = new Component(len1, ang8, ang5, Fit.Outer, code1, quantity);
                seg2 = new Component(len2, ang6, ang1, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang2, ang3, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang4, ang7, Fit.Inner, code4, quantity);
            }
            // Shape 53 takes len1 from p5 to p7. len2 and len4 each get half of pCongpd and len3
            // gets the full amount. Every angle argument is 90.
            if (shapeType == 53)
            {
                PointF pt1 = PointCalculator.TakeYFrom(p7, pK7);
                PointF pt2 = PointCalculator.TakeYFrom(p5, pK5);
                len1 = MathUtil.DistanceRoundedAlt(p5, p7);
                len2 = MathUtil.DistanceRoundedAlt(pt1, p3) + pCongpd / 2;
                len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                len4 = MathUtil.DistanceRoundedAlt(p4, pt2) + pCongpd / 2;
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                float ang5 = 90;
                float ang6 = 90;
                float ang7 = 90;
                float ang8 = 90;
                seg1 = new Component(len1, ang6, ang7, Fit.Outer, code1, quantity);
                seg2 = new Component(len2, ang8, ang1, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang2, ang3, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang4, ang5, Fit.Inner, code4, quantity);
            }
            // Shapes 61 and 62 share this block and give two pieces: a straight slot 3 between two
            // points found on circle ptam with radius RK, and an arc in slot 5 whose length
            // CircleArcs.ArcLengthRounded computes with R. The arc piece gets Fit.Far, as every
            // arc-based piece in the blocks from here on does. No pCongpd is added.
            if (shapeType == 61 || shapeType == 62)
            {
                PointF pt1 = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
                PointF pt2 = PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam, RK, Anchor.eBenphai);
                len3 = MathUtil.DistanceRoundedAlt(pt1, pt2);
                len5 = CircleArcs.ArcLengthRounded(R, p5, p8);
                // A single IntersectionTriangleAreaRounded value, for ptam, R, p5 and p8, is
                // copied into all four angle arguments, so both ends of both pieces match.
                float ang1 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p8);
                float ang2 = ang1;
                float ang3 = ang1;
                float ang4 = ang1;
                seg3 = new Component(len3, ang4, ang1, Fit.Outer, code3, quantity);
                seg5 = new Component(len5, ang2, ang3, Fit.Far, code5, quantity);
            }
            // Shape 63 has two layouts with the same slots, 2 to 5, and the same arc for len5. The
            // test below picks which straight lengths and arc-end values are used.
            if (shapeType == 63)
            {
                // & binds tighter than ||, so this reads as (pT5.Y strictly within HalfStep of
                // p5.Y) or (pT8.Y strictly within HalfStep of p8.Y). Example: with p5.Y = 100 and
                // a HalfStep of h, pT5.Y passes only when it lies strictly between 100 − h and 100
                // + h. A value exactly at either edge fails.
                if (p5.Y - StepValues.HalfStep < pT5.Y & pT5.Y < p5.Y + StepValues.HalfStep || p8.Y - StepValues.HalfStep < pT8.Y & pT8.Y < p8.Y + StepValues.HalfStep)
                {
                    // In this layout len2 and len4 end directly at the arc ends p8 and p5, and the
                    // arc-end values are measured against pK5 and pK8.
                    len2 = MathUtil.DistanceRoundedAlt(p8, p3);
                    len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                    len4 = MathUtil.DistanceRoundedAlt(p4, p5);
                    len5 = CircleArcs.ArcLengthRounded(R, p5, p8);
                    float ang1 = 90;
                    float ang2 = 90;
                    float ang3 = 90;
                    float ang4 = 90;
                    float ang5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK5, p5);
                    float ang6 = ang5;
                    float ang7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK8, p8);
                    float ang8 = ang7;
                    seg2 = new Component(len2, ang8, ang1, Fit.Inner, code2, quantity);
                    seg3 = new Component(len3, ang2, ang3, Fit.Outer, code3, quantity);
                    seg4 = new Component(len4, ang4, ang5, Fit.Inner, code4, quantity);
                    seg5 = new Component(len5, ang6, ang7, Fit.Far, code5, quantity);
                }
                else
                {
                    // In the other layout the straight pieces end at points found on circle ptam
                    // with radius RK (Anchor.eBentren), starting from pT5 and pT8. The arc-end
                    // values are measured against pt5 and pt6, also found on that circle.
                    PointF pt1 = PointCalculator.ProjectToXAgain(p3, pT3);
                    PointF pt2 = PointCalculator.ProjectToXAgain(p4, pT4);
                    PointF pt3 = PointCalculator.CircleIntersectAtX(ptam, RK, pT5, Anchor.eBentren);
                    PointF pt4 = PointCalculator.CircleIntersectAtX(ptam, RK, pT8, Anchor.eBentren);
                    PointF pt5 = PointCalculator.CircleIntersectAtXOfPointBy(p5, ptam, RK, Anchor.eBentren);
                    PointF pt6 = PointCalculator.CircleIntersectAtXOfPointBy(p8, ptam, RK, Anchor.eBentren);
                    len2 = MathUtil.DistanceRoundedAlt(pt4, pt1);
                    len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                    len4 = MathUtil.DistanceRoundedAlt(pt2, pt3);
                    len5 = CircleArcs.ArcLengthRounded(R, p5, p8);
                    float ang1 = 90;
                    float ang2 = 90;
                    float ang3 = 90;
                    float ang4 = 90;
                    float ang5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pt5);
                    float ang6 = ang5;
                    float ang7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pt6);
                    float ang8 = ang7;
                    seg2 = new Component(len2, ang8, ang1, Fit.Inner, code2, quantity);
                    seg3 = new Component(len3, ang2, ang3, Fit.Outer, code3, quantity);
                    seg4 = new Component(len4, ang4, ang5, Fit.Inner, code4, quantity);
                    seg5 = new Component(len5, ang6, ang7, Fit.Far, code5, quantity);
                }
            }
            // Shape 64 matches the first layout of shape 63 line for line, without the HalfStep
            // test.
            if (shapeType == 64)
            {
                len2 = MathUtil.DistanceRoundedAlt(p8, p3);
                len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                len4 = MathUtil.DistanceRoundedAlt(p4, p5);
                len5 = CircleArcs.ArcLengthRounded(R, p5, p8);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                float ang5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK5, p5);
                float ang6 = ang5;
                float ang7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK8, p8);
                float ang8 = ang7;
                seg2 = new Component(len2, ang8, ang1, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang2, ang3, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang4, ang5, Fit.Inner, code4, quantity);
                seg5 = new Component(len5, ang6, ang7, Fit.Far, code5, quantity);
            }
            // Shape 65 fills slots 1, 3, 5 and 6. There are two straight pieces: slot 1 between
            // circle points found from pT6 and pT7 with R, and slot 3 between points found from p5
            // and p8 with RK. There are two Fit.Far arc pieces, slots 5 and 6.
            if (shapeType == 65)
            {
                PointF pt1 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT6, Anchor.eBentrai);
                PointF pt2 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT7, Anchor.eBenphai);
                PointF pt3 = PointCalculator.CircleIntersectAtYBy(ptam, R, pK6, Anchor.eBentrai);
                PointF pt4 = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
                PointF pt5 = PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam, RK, Anchor.eBenphai);
                len1 = MathUtil.DistanceRoundedAlt(pt1, pt2);
                len3 = MathUtil.DistanceRoundedAlt(pt4, pt5);
                len5 = CircleArcs.ArcLengthRounded(R, p5, pt3);
                // len6 is not measured on its own. It copies len5, the arc from p5 to pt3, so both
                // arc pieces get the same length.
                len6 = len5;
                // Tracing the copies: slot 1 gets the p6–p7 value (ang3) at both ends, slot 3 gets
                // the p5–p8 value (ang1) at both ends, and each arc piece gets one end of each.
                float ang1 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p8);
                float ang2 = ang1;
                float ang3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, p7);
                float ang4 = ang3;
                float ang5 = ang4;
                float ang6 = ang3;
                float ang7 = ang1;
                float ang8 = ang2;
                seg1 = new Component(len1, ang5, ang4, Fit.Outer, code1, quantity);
                seg6 = new Component(len6, ang7, ang6, Fit.Far, code6, quantity);
                seg3 = new Component(len3, ang1, ang8, Fit.Outer, code3, quantity);
                seg5 = new Component(len5, ang3, ang2, Fit.Far, code5, quantity);
            }
            // Shape 66 has two layouts chosen by the same HalfStep test as shape 63. Both fill
            // slots 1 to 6 and measure the two arcs, len5 from p5 and len6 to p8, each on its own.
            if (shapeType == 66)
            {
                if (p5.Y - StepValues.HalfStep < pT5.Y & pT5.Y < p5.Y + StepValues.HalfStep || p8.Y - StepValues.HalfStep < pT8.Y & pT8.Y < p8.Y + StepValues.HalfStep)
                {
                    PointF pt1 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT6, Anchor.eBentrai);
                    PointF pt2 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT7, Anchor.eBenphai);
                    PointF pt3 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK6, Anchor.eBentrai);
                    PointF pt4 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK7, Anchor.eBenphai);
                    len1 = MathUtil.DistanceRoundedAlt(pt1, pt2);
                    len2 = MathUtil.DistanceRoundedAlt(p8, p3);
                    len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                    len4 = MathUtil.DistanceRoundedAlt(p4, p5);
                    len5 = CircleArcs.ArcLengthRounded(R, p5, pt3);
                    // The pK6–pK7 value is used at both ends of slot 1 and at the ends of the two
                    // arcs next to it. The p8–pK8 value is used at the start of slot 2, the end of
                    // slot 4 and the far ends of the arcs.
                    len6 = CircleArcs.ArcLengthRounded(R, pt4, p8);
                    float ang1 = 90;
                    float ang2 = 90;
                    float ang3 = 90;
                    float ang4 = 90;
                    float ang5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK6, pK7);
                    float ang6 = ang5;
                    float ang7 = ang5;
                    float ang8 = ang6;
                    float ang9 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
                    float ang10 = ang9;
                    float ang11 = ang9;
                    float ang12 = ang10;
                    seg1 = new Component(len1, ang6, ang7, Fit.Outer, code1, quantity);
                    seg6 = new Component(len6, ang8, ang9, Fit.Far, code6, quantity);
                    seg2 = new Component(len2, ang10, ang1, Fit.Inner, code2, quantity);
                    seg3 = new Component(len3, ang2, ang3, Fit.Outer, code3, quantity);
                    seg4 = new Component(len4, ang4, ang11, Fit.Inner, code4, quantity);
                    seg5 = new Component(len5, ang12, ang5, Fit.Far, code5, quantity);
                }
                else
                {
                    // This layout differs in the straight pieces. len2 and len4 end at RK-circle
                    // points found from pT8 and pT5, and len1 spans the R-circle points from pT6
                    // and pT7.
                    PointF pt1 = PointCalculator.ProjectToXAgain(p3, pT3);
                    PointF pt2 = PointCalculator.ProjectToXCopy(p4, pT4);
                    PointF pt3 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT6, Anchor.eBentrai);
                    PointF pt4 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT7, Anchor.eBenphai);
                    PointF pt5 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK6, Anchor.eBentrai);
                    PointF pt6 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK7, Anchor.eBenphai);
                    PointF pt7 = PointCalculator.CircleIntersectAtX(ptam, RK, pT5, Anchor.eBentren);
                    PointF pt8 = PointCalculator.CircleIntersectAtX(ptam, RK, pT8, Anchor.eBentren);
                    len1 = MathUtil.DistanceRoundedAlt(pt3, pt4);
                    len2 = MathUtil.DistanceRoundedAlt(pt8, pt1);
                    len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                    len4 = MathUtil.DistanceRoundedAlt(pt2, pt7);
                    len5 = CircleArcs.ArcLengthRounded(R, p5, pt5);
                    len6 = CircleArcs.ArcLengthRounded(R, pt6, p8);
                    float ang1 = 90;
                    float ang2 = 90;
                    float ang3 = 90;
                    float ang4 = 90;
                    float ang5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK6, pK7);
                    float ang6 = ang5;
                    float ang7 = ang5;
                    float ang8 = ang6;
                    // Here the second arc-end value is measured against p3, where the first layout
                    // uses pK8.
                    float ang9 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, p3);
                    float ang10 = ang9;
                    float ang11 = ang9;
                    float ang12 = ang10;
                    seg1 = new Component(len1, ang6, ang7, Fit.Outer, code1, quantity);
                    seg6 = new Component(len6, ang8, ang9, Fit.Far, code6, quantity);
                    seg2 = new Component(len2, ang10, ang1, Fit.Inner, code2, quantity);
                    seg3 = new Component(len3, ang2, ang3, Fit.Outer, code3, quantity);
                    seg4 = new Component(len4, ang4, ang11, Fit.Inner, code4, quantity);
                    seg5 = new Component(len5, ang12, ang5, Fit.Far, code5, quantity);
                }
            }
            // Shape 67 has three pieces: slot 2 from an RK-circle point found from p6 to p3, slot
            // 3 from pt1 to pt2 with no pCongpd, and the arc from p5 to p6 in slot 5.
            if (shapeType == 67)
            {
                PointF pt1 = PointCalculator.ProjectToXCopy(p3, pK3);
                PointF pt2 = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
                // The circle point is used directly and not stored. The arc-end values are
                // measured against p3 at p5 and at p6, and the p6 one starts slot 2.
                len2 = MathUtil.DistanceRoundedAlt(PointCalculator.CircleIntersectAtXOfPointBy(p6, ptam, RK, Anchor.eBentren), p3);
                len3 = MathUtil.DistanceRoundedAlt(pt1, pt2);
                len5 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3);
                float ang4 = ang3;
                float ang5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, p3);
                float ang6 = ang5;
                seg2 = new Component(len2, ang6, ang1, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang2, ang3, Fit.Outer, code3, quantity);
                seg5 = new Component(len5, ang4, ang5, Fit.Far, code5, quantity);
            }
            // Shape 68 reflects shape 67 onto p4, p7 and p8 and fills slots 3, 4 and 6. The arc
            // goes into slot 6, and its end values are measured against p4.
            if (shapeType == 68)
            {
                PointF pt1 = PointCalculator.ProjectToXCopy(p4, pK4);
                PointF pt2 = PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam, RK, Anchor.eBenphai);
                PointF pt3 = PointCalculator.CircleIntersectAtXOfPointBy(p7, ptam, RK, Anchor.eBentren);
                len3 = MathUtil.DistanceRoundedAlt(pt2, pt1);
                len4 = MathUtil.DistanceRoundedAlt(p4, pt3);
                len6 = CircleArcs.ArcLengthRounded(R, p7, p8);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, p4);
                float ang4 = ang3;
                float ang5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, p4);
                float ang6 = ang5;
                seg3 = new Component(len3, ang6, ang1, Fit.Inner, code3, quantity);
                seg4 = new Component(len4, ang2, ang3, Fit.Outer, code4, quantity);
                seg6 = new Component(len6, ang4, ang5, Fit.Far, code6, quantity);
            }
            // Shape 69 tests only pT5 against p5, using the same strict HalfStep band as shape 63.
            // Both layouts fill slots 1 to 5, with the arc in slot 5 from p5 to the R-circle point
            // found from pK6.
            if (shapeType == 69)
            {
                if (p5.Y - StepValues.HalfStep < pT5.Y & pT5.Y < p5.Y + StepValues.HalfStep)
                {
                    PointF pt1 = PointCalculator.ProjectToYAlt(p2, pT2);
                    PointF pt2 = PointCalculator.ProjectToYCopy(p2, pK2);
                    PointF pt3 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT6, Anchor.eBentrai);
                    PointF pt4 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK6, Anchor.eBentrai);
                    len1 = MathUtil.DistanceRoundedAlt(pt3, pt1) + pCongpd / 2;
                    len2 = MathUtil.DistanceRoundedAlt(pt2, p3);
                    len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                    len4 = MathUtil.DistanceRoundedAlt(p4, p5);
                    len5 = CircleArcs.ArcLengthRounded(R, p5, pt4);
                    float ang1 = 90;
                    float ang2 = 90;
                    float ang3 = 90;
                    float ang4 = 90;
                    float ang5 = 90;
                    float ang6 = 90;
                    float ang7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                    float ang8 = ang7;
                    float ang9 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK6, pK2);
                    float ang10 = ang9;
                    seg1 = new Component(len1, ang10, ang1, Fit.Outer, code1, quantity);
                    seg2 = new Component(len2, ang2, ang3, Fit.Inner, code2, quantity);
                    seg3 = new Component(len3, ang4, ang5, Fit.Outer, code3, quantity);
                    seg4 = new Component(len4, ang6, ang7, Fit.Inner, code4, quantity);
                    seg5 = new Component(len5, ang8, ang9, Fit.Far, code5, quantity);
                }
                else
                {
                    // Here len4 ends at an RK-circle point found from pT5, not at p5, and the arc
                    // value at p5 is measured against p4 instead of pK5.
                    PointF pt1 = PointCalculator.ProjectToYAlt(p2, pT2);
                    PointF pt2 = PointCalculator.ProjectToYCopy(p2, pK2);
                    PointF pt3 = PointCalculator.ProjectToXCopy(p4, pT4);
                    PointF pt4 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT6, Anchor.eBentrai);
                    PointF pt5 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK6, Anchor.eBentrai);
                    PointF pt6 = PointCalculator.CircleIntersectAtX(ptam, RK, pT5, Anchor.eBentren);
                    len1 = MathUtil.DistanceRoundedAlt(pt4, pt1) + pCongpd / 2;
                    len2 = MathUtil.DistanceRoundedAlt(pt2, p3);
                    len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                    len4 = MathUtil.DistanceRoundedAlt(pt3, pt6);
                    len5 = CircleArcs.ArcLengthRounded(R, p5, pt5);
                    float ang1 = 90;
                    float ang2 = 90;
                    float ang3 = 90;
                    float ang4 = 90;
                    float ang5 = 90;
                    float ang6 = 90;
                    float ang7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p4);
                    float ang8 = ang7;
                    float ang9 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK6, pK2);
                    float ang10 = ang9;
                    seg1 = new Component(len1, ang10, ang1, Fit.Outer, code1, quantity);
                    seg2 = new Component(len2, ang2, ang3, Fit.Inner, code2, quantity);
                    seg3 = new Component(len3, ang4, ang5, Fit.Outer, code3, quantity);
                    seg4 = new Component(len4, ang6, ang7, Fit.Inner, code4, quantity);
                    seg5 = new Component(len5, ang8, ang9, Fit.Far, code5, quantity);
                }
            }
            // Shape 70 reflects shape 69 and tests only pT8 against p8. Both layouts fill slots 1,
            // 2, 3, 4 and 6, with the arc in slot 6 from the R-circle point found from pK7 to p8.
            if (shapeType == 70)
            {
                if (p8.Y - StepValues.HalfStep < pT8.Y & pT8.Y < p8.Y + StepValues.HalfStep)
                {
                    PointF pt1 = PointCalculator.ProjectToYAlt(p1, pT1);
                    PointF pt2 = PointCalculator.ProjectToYCopy(p1, pK1);
                    PointF pt3 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT7, Anchor.eBenphai);
                    PointF pt4 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK7, Anchor.eBenphai);
                    len1 = MathUtil.DistanceRoundedAlt(pt1, pt3) + pCongpd / 2;
                    len2 = MathUtil.DistanceRoundedAlt(p8, p3);
                    len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                    len4 = MathUtil.DistanceRoundedAlt(p4, pt2);
                    len6 = CircleArcs.ArcLengthRounded(R, pt4, p8);
                    float ang1 = 90;
                    float ang2 = 90;
                    float ang3 = 90;
                    float ang4 = 90;
                    float ang5 = 90;
                    float ang6 = 90;
                    float ang7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK7, pK1);
                    float ang8 = ang7;
                    float ang9 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
                    float ang10 = ang9;
                    seg1 = new Component(len1, ang2, ang7, Fit.Outer, code1, quantity);
                    seg6 = new Component(len6, ang8, ang9, Fit.Far, code6, quantity);
                    seg2 = new Component(len2, ang10, ang3, Fit.Inner, code2, quantity);
                    seg3 = new Component(len3, ang4, ang5, Fit.Outer, code3, quantity);
                    seg4 = new Component(len4, ang6, ang1, Fit.Inner, code4, quantity);
                }
                else
                {
                    // In this layout len1 runs from pt2 to pt4, the R-circle point found from pK7.
                    // len2 starts at an RK-circle point found from pT8, and the arc value at p8 is
                    // measured against p3.
                    PointF pt1 = PointCalculator.ProjectToXAgain(p3, pT3);
                    PointF pt2 = PointCalculator.ProjectToYAlt(p1, pT1);
                    PointF pt3 = PointCalculator.ProjectToYCopy(p1, pK1);
                    PointCalculator.CircleIntersectAtYFrom(ptam, R, pT7, Anchor.eBenphai);
                    PointF pt4 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK7, Anchor.eBenphai);
                    PointF pt5 = PointCalculator.CircleIntersectAtX(ptam, RK, pT8, Anchor.eBentren);
                    len1 = MathUtil.DistanceRoundedAlt(pt2, pt4) + pCongpd / 2;
                    len2 = MathUtil.DistanceRoundedAlt(pt5, pt1);
                    len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                    len4 = MathUtil.DistanceRoundedAlt(p4, pt3);
                    len6 = CircleArcs.ArcLengthRounded(R, pt4, p8);
                    float ang1 = 90;
                    float ang2 = 90;
                    float ang3 = 90;
                    float ang4 = 90;
                    float ang5 = 90;
                    float ang6 = 90;
                    float ang7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK7, pK1);
                    float ang8 = ang7;
                    float ang9 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, p3);
                    float ang10 = ang9;
                    seg1 = new Component(len1, ang2, ang7, Fit.Outer, code1, quantity);
                    seg6 = new Component(len6, ang8, ang9, Fit.Far, code6, quantity);
                    seg2 = new Component(len2, ang10, ang3, Fit.Inner, code2, quantity);
                    seg3 = new Component(len3, ang4, ang5, Fit.Outer, code3, quantity);
                    seg4 = new Component(len4, ang6, ang1, Fit.Inner, code4, quantity);
                }
            }
            // Shape 71 fills slots 1, 2, 3 and 5. len2 and len3 each get half of pCongpd. The arc
            // runs from p5 to the R-circle point found from pK6.
            if (shapeType == 71)
            {
                PointF pt1 = PointCalculator.ProjectToXCopy(p3, pK3);
                PointF pt2 = PointCalculator.ProjectToYCopy(p2, pK2);
                PointF pt3 = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
                PointF pt4 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT6, Anchor.eBentrai);
                // pt5 depends on pt4, the R-circle point found from pT6, and len1 runs from pt5 to
                // p2.
                PointF pt5 = PointCalculator.ProjectToX(p6, pt4);
                PointF pt6 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK6, Anchor.eBentrai);
                len1 = MathUtil.DistanceRoundedAlt(pt5, p2);
                len2 = MathUtil.DistanceRoundedAlt(pt2, p3) + pCongpd / 2;
                len3 = MathUtil.DistanceRoundedAlt(pt1, pt3) + pCongpd / 2;
                len5 = CircleArcs.ArcLengthRounded(R, p5, pt6);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                float ang5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3);
                float ang6 = ang5;
                float ang7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK6, pK2);
                float ang8 = ang7;
                seg1 = new Component(len1, ang8, ang1, Fit.Outer, code1, quantity);
                seg2 = new Component(len2, ang2, ang3, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang4, ang5, Fit.Outer, code3, quantity);
                seg5 = new Component(len5, ang6, ang7, Fit.Far, code5, quantity);
            }
            // Shape 72 fills slots 1, 3, 4 and 6, with the arc in slot 6 ending at p8. len3 gets
            // half of pCongpd.
            if (shapeType == 72)
            {
                PointF pt1 = PointCalculator.ProjectToYCopy(p1, pK1);
                PointF pt2 = PointCalculator.ProjectToXCopy(p4, pK4);
                PointF pt3 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT7, Anchor.eBenphai);
                // pt4 takes its X from the circle point pt3 and its Y from p7. Example: pt3 =
                // (812.5, 40) and p7 = (800, 0) give pt4 = (812.5, 0), which ends len1.
                PointF pt4 = new PointF(pt3.X, p7.Y);
                PointF pt5 = PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam, RK, Anchor.eBenphai);
                PointF pt6 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK7, Anchor.eBenphai);
                len1 = MathUtil.DistanceRoundedAlt(p1, pt4);
                len3 = MathUtil.DistanceRoundedAlt(pt5, pt2) + pCongpd / 2;
                len4 = MathUtil.DistanceRoundedAlt(p4, pt1);
                len6 = CircleArcs.ArcLengthRounded(R, pt6, p8);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                float ang5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK7, pK1);
                float ang6 = ang5;
                float ang7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, p4);
                float ang8 = ang7;
                seg1 = new Component(len1, ang2, ang5, Fit.Outer, code1, quantity);
                seg6 = new Component(len6, ang6, ang7, Fit.Far, code6, quantity);
                seg3 = new Component(len3, ang8, ang3, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang4, ang1, Fit.Inner, code4, quantity);
            }
            // Shape 73 fills slots 1, 2, 3, 5 and 6, with two arcs: slot 5 from p5 and slot 6 to
            // p8. len3 gets half of pCongpd.
            if (shapeType == 73)
            {
                PointF pt1 = PointCalculator.ProjectToXCopy(p3, pK3);
                PointCalculator.ProjectToXAgain(p3, pT3);
                PointF pt2 = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
                PointF pt3 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT6, Anchor.eBentrai);
                PointF pt4 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT7, Anchor.eBenphai);
                PointF pt5 = PointCalculator.CircleIntersectAtX(ptam, RK, pT8, Anchor.eBentren);
                // pt6 takes p8's X and the Y of the RK-circle point pt5, and len2 runs from it to
                // p3. The pK6–pK7 value covers slot 1 and the arc ends next to it.
                PointF pt6 = new PointF(p8.X, pt5.Y);
                PointF pt7 = PointCalculator.CircleIntersectAtYBy(ptam, R, pK6, Anchor.eBentrai);
                PointF pt8 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK7, Anchor.eBenphai);
                len1 = MathUtil.DistanceRoundedAlt(pt3, pt4);
                len2 = MathUtil.DistanceRoundedAlt(pt6, p3);
                len3 = MathUtil.DistanceRoundedAlt(pt1, pt2) + pCongpd / 2;
                len5 = CircleArcs.ArcLengthRounded(R, p5, pt7);
                len6 = CircleArcs.ArcLengthRounded(R, pt8, p8);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3);
                float ang4 = ang3;
                float ang5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK6, pK7);
                float ang6 = ang5;
                float ang7 = ang5;
                float ang8 = ang6;
                float ang9 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, p3);
                float ang10 = ang9;
                seg1 = new Component(len1, ang6, ang7, Fit.Outer, code1, quantity);
                seg6 = new Component(len6, ang8, ang9, Fit.Far, code6, quantity);
                seg2 = new Component(len2, ang10, ang1, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang2, ang3, Fit.Outer, code3, quantity);
                seg5 = new Component(len5, ang4, ang5, Fit.Far, code5, quantity);
            }
            // Shape 74 fills slots 1, 3, 4, 5 and 6, with the two arcs in slots 5 and 6. The
            // arc-end values are measured against p4.
            if (shapeType == 74)
            {
                PointF pt1 = PointCalculator.ProjectToXCopy(p4, pK4);
                PointF pt2 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT6, Anchor.eBentrai);
                PointF pt3 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT7, Anchor.eBenphai);
                PointF pt4 = PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam, RK, Anchor.eBenphai);
                PointF pt5 = PointCalculator.CircleIntersectAtX(ptam, RK, pT5, Anchor.eBentren);
                // pt6 takes p5's X and the Y of the RK-circle point pt5, and len4 runs from p4 to
                // pt6.
                PointF pt6 = new PointF(p5.X, pt5.Y);
                PointCalculator.CircleIntersectAtXBy(ptam, R, pK5, Anchor.eBentren);
                PointF pt7 = PointCalculator.CircleIntersectAtYBy(ptam, R, pK6, Anchor.eBentrai);
                PointF pt8 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK7, Anchor.eBenphai);
                len1 = MathUtil.DistanceRoundedAlt(pt2, pt3);
                len3 = MathUtil.DistanceRoundedAlt(pt4, pt1) + pCongpd / 2;
                len4 = MathUtil.DistanceRoundedAlt(p4, pt6);
                len5 = CircleArcs.ArcLengthRounded(R, p5, pt7);
                len6 = CircleArcs.ArcLengthRounded(R, pt8, p8);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p4);
                float ang4 = ang3;
                float ang5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK6, pK7);
                float ang6 = ang5;
                float ang7 = ang5;
                float ang8 = ang6;
                float ang9 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, p4);
                float ang10 = ang9;
                seg1 = new Component(len1, ang6, ang7, Fit.Outer, code1, quantity);
                seg6 = new Component(len6, ang8, ang9, Fit.Far, code6, quantity);
                seg3 = new Component(len3, ang10, ang1, Fit.Inner, code3, quantity);
                seg4 = new Component(len4, ang2, ang3, Fit.Outer, code4, quantity);
                seg5 = new Component(len5, ang4, ang5, Fit.Far, code5, quantity);
            }
            // Shape 81 uses both circles. Slot 3 runs between an RK point on the first circle
            // (from p5) and an R2K point on the second (from p8), with no pCongpd. Slot 5 holds
            // the whole curved run.
            if (shapeType == 81)
            {
                PointF pt1 = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
                len3 = MathUtil.DistanceRoundedAlt(PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam2, R2K, Anchor.eBenphai), pt1);
                // len5 is the sum of three parts: arc p5→p6 with R, the straight p6→p7, and arc
                // p7→p8 with R2. Example: 500 + 300 + 500 gives len5 = 1300. The arc calls receive
                // only a radius and two points.
                float part1 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float part2 = MathUtil.DistanceRoundedAlt(p6, p7);
                float part3 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                len5 = part1 + part2 + part3;
                // ang1 uses the first circle with p5 then p8, and ang3 uses the second circle with
                // the points reversed. Slot 3 runs from ang3 to ang1 and slot 5 from ang1 to ang3.
                float ang1 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p8);
                float ang2 = ang1;
                float ang3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, p5);
                float ang4 = ang3;
                seg3 = new Component(len3, ang4, ang1, Fit.Outer, code3, quantity);
                seg5 = new Component(len5, ang2, ang3, Fit.Far, code5, quantity);
            }
            // Shape 82 fills slots 2, 3 and 5. len2 runs from an R2K point on the second circle
            // (from pT8) to pt2, and len3 gets half of pCongpd. len5 is the same three-part sum as
            // in shape 81. Its ends use the first circle against p3 at p5 and the second circle
            // against p3 at p8.
            if (shapeType == 82)
            {
                PointF pt1 = PointCalculator.ProjectToXCopy(p3, pK3);
                PointF pt2 = PointCalculator.ProjectToXAgain(p3, pT3);
                PointF pt3 = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
                len2 = MathUtil.DistanceRoundedAlt(PointCalculator.CircleIntersectAtX(ptam2, R2K, pT8, Anchor.eBentren), pt2);
                len3 = MathUtil.DistanceRoundedAlt(pt1, pt3) + pCongpd / 2;
                float part1 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float part2 = MathUtil.DistanceRoundedAlt(p6, p7);
                float part3 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                len5 = part1 + part2 + part3;
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3);
                float ang4 = ang3;
                float ang5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, p3);
                float ang6 = ang5;
                seg2 = new Component(len2, ang6, ang1, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang2, ang3, Fit.Outer, code3, quantity);
                seg5 = new Component(len5, ang4, ang5, Fit.Far, code5, quantity);
            }
            // Shape 83 uses only the first circle. len5 adds the arc p5→p6 to the straight p6→p2,
            // and only the p5 end of slot 5 and the end of slot 3 take the measured value. Every
            // other end is 90.
            if (shapeType == 83)
            {
                PointF pt1 = PointCalculator.ProjectToXCopy(p3, pK3);
                PointF pt2 = PointCalculator.ProjectToYCopy(p2, pK2);
                PointF pt3 = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
                len2 = MathUtil.DistanceRoundedAlt(pt2, p3);
                len3 = MathUtil.DistanceRoundedAlt(pt1, pt3) + pCongpd / 2;
                float part1 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float part2 = MathUtil.DistanceRoundedAlt(p6, p2);
                len5 = part1 + part2;
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                float ang5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3);
                float ang6 = ang5;
                seg2 = new Component(len2, ang2, ang3, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang4, ang5, Fit.Outer, code3, quantity);
                seg5 = new Component(len5, ang6, ang1, Fit.Far, code5, quantity);
            }
            // Shape 84 fills slots 3, 4 and 5. len3 runs from an R2K point on the second circle
            // (from p8) to pt2 and gets half of pCongpd. len4 ends at an RK point on the first
            // circle. len5 is the three-part sum, and its ends are measured against p4.
            if (shapeType == 84)
            {
                PointF pt1 = PointCalculator.ProjectToXAgain(p4, pT4);
                PointF pt2 = PointCalculator.ProjectToXCopy(p4, pK4);
                PointF pt3 = PointCalculator.CircleIntersectAtX(ptam, RK, pT5, Anchor.eBentren);
                len3 = MathUtil.DistanceRoundedAlt(PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam2, R2K, Anchor.eBenphai), pt2) + pCongpd / 2;
                len4 = MathUtil.DistanceRoundedAlt(pt1, pt3);
                float part1 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float part2 = MathUtil.DistanceRoundedAlt(p6, p7);
                float part3 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                len5 = part1 + part2 + part3;
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p4);
                float ang4 = ang3;
                float ang5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, p4);
                float ang6 = ang5;
                seg3 = new Component(len3, ang6, ang1, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang2, ang3, Fit.Inner, code4, quantity);
                seg5 = new Component(len5, ang4, ang5, Fit.Far, code5, quantity);
            }
            // Shape 85 uses only the second circle. len5 adds the straight p1→p7 to the arc p7→p8
            // with R2. The p8 end is the only measured angle, and it is shared by slot 5 and slot
            // 3.
            if (shapeType == 85)
            {
                PointF pt1 = PointCalculator.ProjectToXCopy(p4, pK4);
                PointF pt2 = PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam2, R2K, Anchor.eBenphai);
                PointF pt3 = PointCalculator.ProjectToYCopy(p1, pK1);
                len3 = MathUtil.DistanceRoundedAlt(pt2, pt1) + pCongpd / 2;
                len4 = MathUtil.DistanceRoundedAlt(p4, pt3);
                float part1 = MathUtil.DistanceRoundedAlt(p1, p7);
                float part2 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                len5 = part1 + part2;
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                float ang5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, p4);
                float ang6 = ang5;
                seg3 = new Component(len3, ang6, ang3, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang4, ang1, Fit.Inner, code4, quantity);
                seg5 = new Component(len5, ang2, ang5, Fit.Far, code5, quantity);
            }
            // Shape 86 matches shape 67 line for line except that len3 adds pCongpd / 2. Example:
            // a distance of 400 and pCongpd of 6 give len3 = 403 here and 400 in shape 67.
            if (shapeType == 86)
            {
                PointF pt1 = PointCalculator.ProjectToXCopy(p3, pK3);
                PointF pt2 = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
                len2 = MathUtil.DistanceRoundedAlt(PointCalculator.CircleIntersectAtXOfPointBy(p6, ptam, RK, Anchor.eBentren), p3);
                len3 = MathUtil.DistanceRoundedAlt(pt1, pt2) + pCongpd / 2;
                len5 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3);
                float ang4 = ang3;
                float ang5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, p3);
                float ang6 = ang5;
                seg2 = new Component(len2, ang6, ang1, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang2, ang3, Fit.Outer, code3, quantity);
                seg5 = new Component(len5, ang4, ang5, Fit.Far, code5, quantity);
            }
            // Shape 87 reflects shape 86 onto p4, p7 and p8 on the second circle (ptam2, R2, R2K).
            // It fills slots 3, 4 and 5, and len3 gets half of pCongpd.
            if (shapeType == 87)
            {
                PointF pt1 = PointCalculator.ProjectToXCopy(p4, pK4);
                PointF pt2 = PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam2, R2K, Anchor.eBenphai);
                PointF pt3 = PointCalculator.CircleIntersectAtXOfPointBy(p7, ptam2, R2K, Anchor.eBentren);
                len3 = MathUtil.DistanceRoundedAlt(pt2, pt1) + pCongpd / 2;
                len4 = MathUtil.DistanceRoundedAlt(p4, pt3);
                len5 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p7, p4);
                float ang4 = ang3;
                float ang5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, p4);
                float ang6 = ang5;
                seg3 = new Component(len3, ang6, ang1, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang2, ang3, Fit.Inner, code4, quantity);
                seg5 = new Component(len5, ang4, ang5, Fit.Far, code5, quantity);
            }
            // Shape 91 fills slots 2 to 5, with len5 the three-part arc–line–arc sum. All eight
            // angle names hold 90, so no arc-end value is measured.
            if (shapeType == 91)
            {
                len2 = MathUtil.DistanceRoundedAlt(p8, p3);
                len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                len4 = MathUtil.DistanceRoundedAlt(p4, p5);
                float part1 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float part2 = MathUtil.DistanceRoundedAlt(p6, p7);
                float part3 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                len5 = part1 + part2 + part3;
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                float ang5 = 90;
                float ang6 = 90;
                float ang7 = 90;
                float ang8 = 90;
                seg2 = new Component(len2, ang8, ang1, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang2, ang3, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang4, ang5, Fit.Inner, code4, quantity);
                seg5 = new Component(len5, ang6, ang7, Fit.Far, code5, quantity);
            }
            // Shape 92 is like shape 91 but its curve uses only the first circle: len5 adds the
            // arc p5→p6 to the straight p6→p2. len2 starts at a ProjectToYCopy point that is not
            // stored.
            if (shapeType == 92)
            {
                len2 = MathUtil.DistanceRoundedAlt(PointCalculator.ProjectToYCopy(p2, pK2), p3);
                len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                len4 = MathUtil.DistanceRoundedAlt(p4, p5);
                float part1 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float part2 = MathUtil.DistanceRoundedAlt(p6, p2);
                len5 = part1 + part2;
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                float ang5 = 90;
                float ang6 = 90;
                float ang7 = 90;
                float ang8 = 90;
                seg2 = new Component(len2, ang2, ang3, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang4, ang5, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang6, ang7, Fit.Inner, code4, quantity);
                seg5 = new Component(len5, ang8, ang1, Fit.Far, code5, quantity);
            }
            // Shape 93 uses only the second circle: len5 adds the straight p1→p7 to the arc p7→p8.
            // len4 ends at pt1, and every angle is 90.
            if (shapeType == 93)
            {
                PointF pt1 = PointCalculator.ProjectToYCopy(p1, pK1);
                len2 = MathUtil.DistanceRoundedAlt(p8, p3);
                len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                len4 = MathUtil.DistanceRoundedAlt(p4, pt1);
                float part1 = MathUtil.DistanceRoundedAlt(p1, p7);
                float part2 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                len5 = part1 + part2;
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                float ang5 = 90;
                float ang6 = 90;
                float ang7 = 90;
                float ang8 = 90;
                seg2 = new Component(len2, ang8, ang3, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang4, ang5, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang6, ang1, Fit.Inner, code4, quantity);
                seg5 = new Component(len5, ang2, ang7, Fit.Far, code5, quantity);
            }
            // Shape 94 leaves len4 at 0. The straight p4→p5 is added into len5 together with the
            // arc p5→p6, so slot 4 is not output. The p6 end value is shared by slot 5 and slot 2.
            if (shapeType == 94)
            {
                len2 = MathUtil.DistanceRoundedAlt(PointCalculator.CircleIntersectAtXOfPointBy(p6, ptam, RK, Anchor.eBentren), p3);
                len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                float part1 = MathUtil.DistanceRoundedAlt(p4, p5);
                float part2 = CircleArcs.ArcLengthRounded(R, p5, p6);
                len5 = part1 + part2;
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                float ang5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, p3);
                float ang6 = ang5;
                seg2 = new Component(len2, ang6, ang1, Fit.Inner, code2, quantity);
                seg3 = new Component(len3, ang2, ang3, Fit.Outer, code3, quantity);
                seg5 = new Component(len5, ang4, ang5, Fit.Far, code5, quantity);
            }
            // Shape 95 leaves len2 at 0. The straight p8→p3 is added into len5 together with the
            // arc p7→p8 with R2. len4 ends at an R2K point found from p7.
            if (shapeType == 95)
            {
                PointF pt1 = PointCalculator.CircleIntersectAtXOfPointBy(p7, ptam2, R2K, Anchor.eBentren);
                len3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;
                len4 = MathUtil.DistanceRoundedAlt(p4, pt1);
                float part1 = MathUtil.DistanceRoundedAlt(p8, p3);
                float part2 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                len5 = part1 + part2;
                float ang1 = 90;
                float ang2 = 90;
                float ang3 = 90;
                float ang4 = 90;
                float ang5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p7, p4);
                float ang6 = ang5;
                seg3 = new Component(len3, ang2, ang3, Fit.Outer, code3, quantity);
                seg4 = new Component(len4, ang4, ang5, Fit.Inner, code4, quantity);
                seg5 = new Component(len5, ang6, ang1, Fit.Far, code5, quantity);
            }
            // This runs after the shape block, so it clears slot 3 for any shape. It has an effect
            // only when that block set len3 above 0.
            if (omitSegment3)
            {
                len3 = 0;
                seg3 = null;
            }
            // A new list on each call. The tests below walk the slots in number order, so output
            // order does not depend on the order in which a block built its pieces.
            result = new List<Component>();
            // The test is strictly above 0, so a length of 0 or below is left out. A zero distance
            // still passes if pCongpd makes it positive: with a distance of 0 and pCongpd 6, len2
            // = 0 + 3 and the piece is kept.
            if (len1 > 0)
            {
                result.Add(seg1);
            }
            if (len2 > 0)
            {
                result.Add(seg2);
            }
            if (len3 > 0)
            {
                result.Add(seg3);
            }
            if (len4 > 0)
            {
                result.Add(seg4);
            }
            if (len5 > 0)
            {
                result.Add(seg5);
            }
            if (len6 > 0)
            {
                result.Add(seg6);
            }
            if (len7 > 0)
            {
                result.Add(seg7);
            }
            if (len8 > 0)
            {
                result.Add(seg8);
            }
            // SwapDimensions gets the filtered list in slot order, and the same list object is
            // returned afterward. It also gets an empty list when no block matched or every length
            // was 0 or below.
            ProfileAggregator.SwapDimensions(result);
            return result;
        }
    }
}
