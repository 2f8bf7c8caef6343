/*
 * Builds the list of cut pieces for one shape from its corner points, where each piece carries a
 * length, two angle values, a Fit placement, a code and a quantity. One static method receives
 * three sets of twelve points with matching indices (p, pK and pT), up to two centre points with
 * their radius values, two amounts that some cases add to lengths, and a case number. The case
 * number picks one block of geometry. That block measures straight distances, arc lengths and
 * angles and fills some of eight local length and piece slots. After the chosen block, piece 3 can
 * be dropped, slots whose length is not above zero are skipped, and the kept pieces go through
 * ProfileAggregator.SwapDimensions before being returned.
 */
using System.Collections.Generic;
using System.Drawing;
using BravaTia.DuongHinhhoc;
using BravaTia.SulyDuonghinhhoc;

namespace BravaTia.LaysolieuSanxuat_Hecua
{
    /// <summary>
    /// The class declares no fields and its only method is static, so it keeps no state between
    /// calls and callers never need an instance.
    /// </summary>
    public class PieceCalculator
    {
        /// <summary>
        /// Point sets share their indices: p5, pK5 and pT5 belong to the same position in their
        /// sets. A case usually measures between points of one set and takes a coordinate or a line
        /// from another. code1 to code8 map one to one onto pieces 1 to 8. quantity is passed
        /// unchanged into every piece. allowance and pCongpd are added to some lengths, either in
        /// full or halved. ptam, R, RK, ptam2, R2 and R2K are read only by the cases numbered 61
        /// and above. A caseNo that matches no block gives an empty list.
        /// </summary>
        public static List<eProfilevaPhoi.Component> CalculatePieces(PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, PointF p6, PointF p7, PointF p8, PointF p9, PointF p10, PointF p11, PointF p12, PointF pK1, PointF pK2, PointF pK3, PointF pK4, PointF pK5, PointF pK6, PointF pK7, PointF pK8, PointF pK9, PointF pK10, PointF pK11, PointF pK12, PointF pT1, PointF pT2, PointF pT3, PointF pT4, PointF pT5, PointF pT6, PointF pT7, PointF pT8, PointF pT9, PointF pT10, PointF pT11, PointF pT12, string code1, string code2, string code3, string code4,
            string code5, string code6,
            string code7, string code8,
            PointF ptam, float R, float RK,
            PointF ptam2, float R2, float R2K, int caseNo,
            float allowance, float pCongpd, int quantity, bool omitBottom)
        {
            // Tính toán chiều dài chi tiết để cắt.
            float length1 = 0;
            // Each length slot starts at zero and only the matching case block overwrites it. A
            // slot that stays zero tells the filter at the end to leave the matching piece out, so
            // a case only has to set the lengths it uses.
            float length2 = 0;
            float length3 = 0;
            float length4 = 0;
            //
            float length5 = 0, length6 = 0, length7 = 0, length8 = 0;

            // Slot N pairs with lengthN and codeN. A slot stays null when the chosen case does not
            // build that piece. The length test at the end, not a null test, keeps such a slot out
            // of the result.
            eProfilevaPhoi.Component piece1 = null,
                piece2 = null,
                piece3 = null,
                piece4 = null,
                piece5 = null,
                piece6 = null,
                piece7 = null,
                piece8 = null;
            // Xác định dữ liệu cho ca 1
            if (caseNo == 1)
            {
                // Case 1 builds four pieces with every angle fixed at 90. The two Outer pieces (1
                // and 3) are measured between pK points and get allowance plus pCongpd in full.
                // The two Inner pieces are measured between p points and get nothing added.
                // Example: if the distance from pK1 to pK2 comes back as 1500, with allowance 3
                // and pCongpd 5, length1 is 1508.
                length1 = MathUtil.DistanceRoundedAlt(pK1, pK2) + allowance + pCongpd;
                length2 = MathUtil.DistanceRoundedAlt(p2, p3);
                length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + allowance + pCongpd;
                length4 = MathUtil.DistanceRoundedAlt(p4, p1);
                //
                piece1 = new eProfilevaPhoi.Component(length1, 90f, 90f, Fit.Outer, code1, quantity);
                // No angle is measured in case 1, so piece2 and piece4 differ from piece1 and
                // piece3 only in length, Fit and code.
                piece2 = new eProfilevaPhoi.Component(length2, 90f, 90f, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, 90f, 90f, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, 90f, 90f, Fit.Inner, code4, quantity);
            }
            // Xác định dữ liệu cho ca 2
            if (caseNo == 2)
            {
                // Case 2 builds six pieces. ptA is derived from p7 and pT9, and ptB from pK8 and
                // pT8. These two helper points give the far ends of pieces 5 and 6, which meet at
                // pT9.
                PointF ptA = SulyToado.PointCalculator.ProjectToXAgain(p7, pT9);
                PointF ptB = SulyToado.PointCalculator.ProjectToYOf(pK8, pT8);
                //
                length1 = MathUtil.DistanceRoundedAlt(pK1, pK7) + allowance + pCongpd;
                length2 = MathUtil.DistanceRoundedAlt(p8, p3);
                length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + allowance + pCongpd;
                length4 = MathUtil.DistanceRoundedAlt(p4, p1);
                length5 = MathUtil.DistanceRoundedAlt(ptA, pT9);
                // Only the sixth piece adds half of allowance and half of pCongpd; the fifth adds
                // nothing. With allowance 4 and pCongpd 6, a measured 800 becomes 800 + 2 + 3 =
                // 805. The division is in float, so an odd allowance such as 5 adds 2.5 rather
                // than 2.
                length6 = MathUtil.DistanceRoundedAlt(pT9, ptB) + allowance / 2 + pCongpd / 2;
                //
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                //
                float angle3 = 90f,
                      angle4 = 90f,
                      angle5 = 90f,
                      angle6 = 90f,
                      angle7 = 90f,
                      angle8 = 90f,
                      angle9 = 90f,
                      angle10 = 90f;

                float angle11 = GeometryMeasure.AngleAtVertexRounded(p7, p9, pK9);
                float angle12 = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p8);
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle2, angle7, Fit.Outer, code1, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle8, angle11, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle12, angle9, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle10, angle3, Fit.Inner, code4, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle4, angle5, Fit.Outer, code5, quantity);
                // piece6 gets angle1 as its second angle and piece1 gets angle2 as its first. The
                // two values measured around p1 therefore end up on different pieces, and angle11
                // and angle12 split between piece2 and piece3 the same way.
                piece6 = new eProfilevaPhoi.Component(length6, angle6, angle1, Fit.Inner, code6, quantity);
            }
            // Xác định dữ liệu cho ca 3
            if (caseNo == 3)
            {
                // Case 3 follows the shape of case 2 with other points. ptA comes from pK5 and pT5
                // and ptB from p6 and pT7, and pieces 5 and 6 meet at pT7. Here the fifth piece
                // carries the half allowance and the sixth does not, which is the reverse of case
                // 2.
                PointF ptA = SulyToado.PointCalculator.ProjectToYOf(pK5, pT5);
                PointF ptB = SulyToado.PointCalculator.ProjectToXAgain(p6, pT7);

                length1 = MathUtil.DistanceRoundedAlt(pK6, pK2) + allowance + pCongpd;
                length2 = MathUtil.DistanceRoundedAlt(p2, p3);
                length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + allowance + pCongpd;
                length4 = MathUtil.DistanceRoundedAlt(p4, p5);
                // Example: if ptA to pT7 measures 640, with allowance 4 and pCongpd 6, length5 is
                // 640 + 2 + 3 = 645.
                length5 = MathUtil.DistanceRoundedAlt(ptA, pT7) + allowance / 2 + pCongpd / 2;
                length6 = MathUtil.DistanceRoundedAlt(pT7, ptB);
                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = 90f,
                      angle6 = 90f,
                      angle7 = 90f,
                      angle8 = 90f,
                      angle9 = 90f,
                      angle10 = 90f;
                // angle11 and angle12 share pK7 and p7 and differ only in the third point, p5
                // against p6. angle11 closes piece5 and angle12 opens piece6. Every other angle in
                // case 3 stays at 90.
                float angle11 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p5);
                float angle12 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p6);
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle10, angle1, Fit.Outer, code1, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle2, angle3, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle4, angle5, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle6, angle7, Fit.Inner, code4, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle8, angle11, Fit.Outer, code5, quantity);
                piece6 = new eProfilevaPhoi.Component(length6, angle12, angle9, Fit.Inner, code6, quantity);
            }
            // Xác định dữ liệu cho ca 4
            if (caseNo == 4)
            {
                // Case 4 builds pieces 2, 3, 4 and 5 and never sets length1, so piece1 is filtered
                // out. The two Extent values are built through p5 to p6 and through pT5 to pT6.
                // They are used only to locate ptC.
                Extent outerLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p5, p6);
                Extent innerLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT5, pT6);

                PointF ptA = SulyToado.PointCalculator.ProjectToXAgain(p4, pT4);
                PointF ptB = SulyToado.PointCalculator.IntersectLineAtPointX(p5, p6, pT5);
                // ptC takes the point on innerLine at X equal to pK5.X minus the full allowance,
                // then passes it with outerLine to PerpendicularIntersection. With pK5.X at 1000
                // and allowance 4, the lookup happens at X = 996. The Center piece runs from ptC
                // to ptD.
                PointF ptC = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(
                        innerLine, pK5.X - allowance), outerLine);
                PointF ptD = SulyToado.PointCalculator.IntersectLineAtPointXBy(p5, p6, pK6);

                length2 = MathUtil.DistanceRoundedAlt(p6, p3);
                length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + allowance + pCongpd;
                // length4 runs between two derived points: ptA from p4 and pT4, and ptB from the
                // p5 to p6 line at pT5. It is not measured between corner points directly.
                length4 = MathUtil.DistanceRoundedAlt(ptA, ptB);
                length5 = MathUtil.DistanceRoundedAlt(ptC, ptD);
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f;
                // angle5 uses p6 as the middle argument, between p5 and p3, and angle6 copies it.
                // piece2, piece4 and piece5 all receive this one value at one or both ends. piece3
                // keeps 90 at both ends.
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p5, p6, p3);
                float angle6 = angle5;
                //
                piece2 = new eProfilevaPhoi.Component(length2, angle5, angle1, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle2, angle3, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle4, angle6, Fit.Inner, code4, quantity);
                // The piece whose length comes from the ptC to ptD span is the one given
                // Fit.Center. Pieces 2 and 4 are Inner and piece3 is Outer.
                piece5 = new eProfilevaPhoi.Component(length5, angle6, angle5, Fit.Center, code5, quantity);
            }
            // Case 5 repeats the pattern of case 4 on the p7 to p8 edge. It stores the Center
            // piece in slot 6 instead of slot 5, and it leaves length1 and length5 at zero, so
            // those slots are dropped.
            if (caseNo == 5)
            {
                Extent outerLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p7, p8);
                Extent innerLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT7, pT8);
                //
                PointF ptA = SulyToado.PointCalculator.IntersectLineAtPointX(p7, p8, pT8);
                PointF ptB = SulyToado.PointCalculator.ProjectToXAgain(p3, pT3);
                PointF ptC = SulyToado.PointCalculator.IntersectLineAtPointXBy(p7, p8, pK7);
                // ptD looks up innerLine at pK8.X plus the full allowance, where case 4 subtracted
                // the allowance from pK5.X. With pK8.X at 2000 and allowance 4, the lookup X is
                // 2004.
                PointF ptD = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                       SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(innerLine, pK8.X + allowance), outerLine);

                length2 = MathUtil.DistanceRoundedAlt(ptB, ptA);
                length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + allowance + pCongpd;
                length4 = MathUtil.DistanceRoundedAlt(p4, p7);

                length6 = MathUtil.DistanceRoundedAlt(ptC, ptD);

                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f;
                // angle5 uses p7 as the middle argument, between p4 and p8, and is copied into
                // angle6. piece2 opens with it, piece4 closes with it, and piece6 has it at both
                // ends.
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p4, p7, p8);
                float angle6 = angle5;
                //
                piece2 = new eProfilevaPhoi.Component(length2, angle6, angle1, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle2, angle3, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle4, angle5, Fit.Inner, code4, quantity);
                piece6 = new eProfilevaPhoi.Component(length6, angle5, angle6, Fit.Center, code6, quantity);
            }
            // Case 6 keeps the sloped edge of case 4 and adds a first piece from p6 to ptA. That
            // piece gets half of allowance and half of pCongpd, while piece3 still gets both in
            // full. Five slots are filled: 1, 2, 3, 4 and 5.
            if (caseNo == 6)
            {
                Extent outerLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p5, p6);
                Extent innerLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT5, pT6);

                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p2, pK2);
                PointF ptB = SulyToado.PointCalculator.ProjectToXAgain(p4, pT4);
                PointF ptC = SulyToado.PointCalculator.IntersectLineAtPointX(p5, p6, pT5);
                // ptD is found at pK5.X minus half the allowance; case 4 used the full allowance.
                // The Center piece here runs from ptD to p6, not between two derived points.
                PointF ptD = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                         SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(innerLine, pK5.X - allowance / 2), outerLine);

                // Example: if p6 to ptA measures 900, with allowance 4 and pCongpd 6, length1 is
                // 905, while length3 on the same call adds the full 10.
                length1 = MathUtil.DistanceRoundedAlt(p6, ptA) + allowance / 2 + pCongpd / 2;
                length2 = MathUtil.DistanceRoundedAlt(p2, p3);
                length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + allowance + pCongpd;
                length4 = MathUtil.DistanceRoundedAlt(ptB, ptC);
                length5 = MathUtil.DistanceRoundedAlt(ptD, p6);

                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = 90f,
                      angle6 = 90f;

                // angle7 is measured once at pT5 and ends piece4 and starts piece5. angle8, at p6
                // toward pT6, ends piece5. angle9, at p6 between pT6 and p2, starts piece1.
                float angle7 = GeometryMeasure.AngleAtVertexRounded(ptC, pT5, pT6);
                float angle8 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pT6);
                float angle9 = GeometryMeasure.AngleAtVertexRounded(pT6, p6, p2);

                piece1 = new eProfilevaPhoi.Component(length1, angle9, angle1, Fit.Outer, code1, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle2, angle3, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle4, angle5, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle6, angle7, Fit.Inner, code4, quantity);
                // Three angle values in case 6 are measured; everything else that goes into these
                // constructors is 90.
                piece5 = new eProfilevaPhoi.Component(length5, angle7, angle8, Fit.Center, code5, quantity);
            }
            // Case 7 is the p7 to p8 counterpart of case 6. piece1 runs from ptA to p7 with the
            // half additions, the Center piece goes into slot 6 and runs from p7 to ptD, and ptD
            // is found at pK8.X plus half the allowance.
            if (caseNo == 7)
            {
                Extent outerLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p7, p8);
                Extent innerLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT7, pT8);
                //
                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p1, pK1);
                PointF ptB = SulyToado.PointCalculator.ProjectToXAgain(p3, pT3);
                PointF ptC = SulyToado.PointCalculator.IntersectLineAtPointX(p7, p8, pT8);
                PointF ptD = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                        SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(innerLine, pK8.X + allowance / 2), outerLine);

                // Example: ptA to p7 measured as 1100 with allowance 4 and pCongpd 6 gives length1
                // = 1105.
                length1 = MathUtil.DistanceRoundedAlt(ptA, p7) + allowance / 2 + pCongpd / 2;
                length2 = MathUtil.DistanceRoundedAlt(ptC, ptB);
                length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + allowance + pCongpd;
                length4 = MathUtil.DistanceRoundedAlt(p4, p1);
                length6 = MathUtil.DistanceRoundedAlt(p7, ptD);
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = 90f,
                      angle6 = 90f;
                // angle7 and angle8 both use p7 as the middle argument, one on each side of pT7.
                // They go to piece1 and piece6. angle9, measured at pT8, ends piece6 and starts
                // piece2.
                float angle7 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pT7);
                float angle8 = GeometryMeasure.AngleAtVertexRounded(pT7, p7, p8);
                float angle9 = GeometryMeasure.AngleAtVertexRounded(ptC, pT8, pT7);

                piece1 = new eProfilevaPhoi.Component(length1, angle2, angle7, Fit.Outer, code1, quantity);
                // piece6 is built before piece2 here, but the result list is filled by slot number
                // from 1 to 8. The order of these constructor calls therefore has no effect on the
                // order of the returned pieces.
                piece6 = new eProfilevaPhoi.Component(length6, angle8, angle9, Fit.Center, code6, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle9, angle3, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle4, angle5, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle6, angle1, Fit.Inner, code4, quantity);
            }
            // Case 8 gives only pieces 2, 3 and 5. The line through pK5 and pK6 is passed to
            // OffsetSlopeLine with half the allowance and SashCount.Option0, and later steps read
            // points off that shifted line instead of off the original one.
            if (caseNo == 8)
            {
                // With allowance 4, the offset passed here is 2. The same half value is added
                // again to length3 below, so the allowance enters piece3 twice: once through the
                // line offset and once as a direct addition.
                Extent offsetLine = SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(
                    SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK5, pK6), allowance / 2, SashCount.Option0);
                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p3, pK3);
                PointF ptB = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine, p5.Y);
                PointF ptC = SulyToado.PointCalculator.IntersectLineAtPointXBy(p5, p6, pK6);
                //
                length2 = MathUtil.DistanceRoundedAlt(p6, p3);
                // piece3 runs from ptA, derived from p3 and pK3, to ptB, the point on the shifted
                // line at the height of p5. The half allowance and half pCongpd are then added to
                // that distance.
                length3 = MathUtil.DistanceRoundedAlt(ptA, ptB) + allowance / 2 + pCongpd / 2;
                length5 = MathUtil.DistanceRoundedAlt(p5, ptC);
                float angle1 = 90f,
                      angle2 = 90f;
                // angle3 uses p5 as the middle argument and angle4 uses p6. angle4 starts piece2
                // and ends piece5, and angle3 ends piece3 and starts piece5, so piece5 carries
                // both measured values.
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p3, p5, p6);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(p5, p6, p3);

                piece2 = new eProfilevaPhoi.Component(length2, angle4, angle1, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle2, angle3, Fit.Outer, code3, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle3, angle4, Fit.Center, code5, quantity);
            }
            // Case 9 mirrors case 8 on pK7 to pK8 with pieces 3, 4 and 6. The shifted line is
            // built inline and read at p8.Y to give ptA.
            if (caseNo == 9)
            {
                PointF ptA = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(
                       SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK7, pK8), allowance / 2, SashCount.Option0), p8.Y);

                PointF ptB = SulyToado.PointCalculator.ProjectToXCopy(p4, pK4);

                PointF ptC = SulyToado.PointCalculator.IntersectLineAtPointXBy(p7, p8, pK7);
                //

                length3 = MathUtil.DistanceRoundedAlt(ptA, ptB) + allowance / 2 + pCongpd / 2;
                length4 = MathUtil.DistanceRoundedAlt(p4, p7);
                length6 = MathUtil.DistanceRoundedAlt(ptC, p8);

                float angle1 = 90f,
                      angle2 = 90f;
                // angle3 at p7 and angle4 at p8 are shared the same way as in case 8: piece3
                // starts with angle4, piece4 ends with angle3, and piece6 carries angle3 then
                // angle4.
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p4, p7, p8);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(p7, p8, p4);

                piece3 = new eProfilevaPhoi.Component(length3, angle4, angle1, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle2, angle3, Fit.Inner, code4, quantity);
                piece6 = new eProfilevaPhoi.Component(length6, angle3, angle4, Fit.Center, code6, quantity);
            }
            // Case 10 works on the p11 to p12 edge and fills slots 1, 2, 4 and 8, leaving piece3
            // out. piece1 is the only piece in this case with allowance and pCongpd added, and it
            // gets both in full.
            if (caseNo == 10)
            {

                Extent outerLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p11, p12);
                Extent innerLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT11, pT12);
                //
                PointF ptA = SulyToado.PointCalculator.IntersectLineAtPointXBy(p11, p12, pK11);
                // ptB looks up innerLine at pK12.X minus the full allowance before projecting onto
                // outerLine, matching the full offset used in case 4.
                PointF ptB = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                    SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(innerLine, pK12.X - allowance), outerLine);
                PointF ptC = SulyToado.PointCalculator.IntersectLineAtPointX(p11, p12, pT12);
                PointF ptD = SulyToado.PointCalculator.ProjectToXAgain(p1, pT1);
                //
                length1 = MathUtil.DistanceRoundedAlt(pK1, pK2) + allowance + pCongpd;
                length2 = MathUtil.DistanceRoundedAlt(p2, p11);
                length4 = MathUtil.DistanceRoundedAlt(ptC, ptD);
                // The Center piece is stored in slot 8 and measured from ptB to ptA along the p11
                // to p12 edge. Slots 5 to 7 stay at zero.
                length8 = MathUtil.DistanceRoundedAlt(ptB, ptA);
                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f;

                // angle5 uses p11 as the middle argument, between p2 and p12, and angle6 copies
                // it. It ends piece2, fills both ends of piece8 and starts piece4.
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p2, p11, p12);
                float angle6 = angle5;
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle2, angle3, Fit.Outer, code1, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle4, angle5, Fit.Inner, code2, quantity);
                piece8 = new eProfilevaPhoi.Component(length8, angle5, angle6, Fit.Center, code8, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle6, angle1, Fit.Inner, code4, quantity);
            }
            // Case 11 is the p9 to p10 counterpart of case 10. It fills slots 1, 2, 4 and 7, puts
            // the Center piece in slot 7, and only piece1 gets the full additions.
            if (caseNo == 11)
            {
                Extent outerLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p9, p10);
                Extent innerLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT9, pT10);

                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p2, pT2);
                PointF ptB = SulyToado.PointCalculator.IntersectLineAtPointX(p9, p10, pT9);
                // ptC is found on innerLine at pK9.X plus the full allowance, then projected onto
                // outerLine. The Center piece spans ptC to ptD.
                PointF ptC = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                        SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(innerLine, pK9.X + allowance), outerLine);
                PointF ptD = SulyToado.PointCalculator.IntersectLineAtPointXBy(p9, p10, pK10);

                length1 = MathUtil.DistanceRoundedAlt(pK1, pK2) + allowance + pCongpd;
                length2 = MathUtil.DistanceRoundedAlt(ptA, ptB);
                length4 = MathUtil.DistanceRoundedAlt(p10, p1);
                length7 = MathUtil.DistanceRoundedAlt(ptC, ptD);
                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = GeometryMeasure.AngleAtVertexRounded(p9, p10, p1);
                // angle5 is measured at p10, between p9 and p1, and angle6 repeats it. piece2's
                // end, both ends of piece7 and piece4's start all carry that one value, and piece1
                // stays at 90.
                float angle6 = angle5;
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle2, angle3, Fit.Outer, code1, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle4, angle6, Fit.Inner, code2, quantity);
                piece7 = new eProfilevaPhoi.Component(length7, angle6, angle5, Fit.Center, code7, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle5, angle1, Fit.Inner, code4, quantity);
            }
            // Case 12 keeps piece3 on the p11 to p12 layout. Slots 1, 2, 3, 4 and 8 are filled.
            // piece1 gets the full additions and piece3, from ptA to p11, gets the halves.
            if (caseNo == 12)
            {
                Extent outerLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p11, p12);
                Extent innerLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT11, pT12);

                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p3, pK3);
                PointF ptB = SulyToado.PointCalculator.IntersectLineAtPointX(p11, p12, pT12);
                PointF ptC = SulyToado.PointCalculator.ProjectToXAgain(p1, pT1);
                // ptD uses pK12.X minus half the allowance, not the full amount as in case 10. The
                // Center piece runs from p11 to ptD.
                PointF ptD = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                    SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(innerLine, pK12.X - allowance / 2), outerLine);
                length1 = MathUtil.DistanceRoundedAlt(pK1, pK2) + allowance + pCongpd;
                length2 = MathUtil.DistanceRoundedAlt(p2, p3);
                // Example: ptA to p11 measured as 700 with allowance 4 and pCongpd 6 gives length3
                // = 705.
                length3 = MathUtil.DistanceRoundedAlt(ptA, p11) + allowance / 2 + pCongpd / 2;
                length4 = MathUtil.DistanceRoundedAlt(ptB, ptC);
                length8 = MathUtil.DistanceRoundedAlt(p11, ptD);
                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = 90f,
                      angle6 = 90f;
                // angle7 and angle8 both use p11 as the middle argument, on either side of pT11.
                // angle7 ends piece3 and angle8 starts piece8. angle9, at pT12, ends piece8 and
                // starts piece4.
                float angle7 = GeometryMeasure.AngleAtVertexRounded(p3, p11, pT11);
                float angle8 = GeometryMeasure.AngleAtVertexRounded(p12, p11, pT11);
                float angle9 = GeometryMeasure.AngleAtVertexRounded(ptB, pT12, p11);
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle2, angle3, Fit.Outer, code1, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle4, angle5, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle6, angle7, Fit.Outer, code3, quantity);
                piece8 = new eProfilevaPhoi.Component(length8, angle8, angle9, Fit.Center, code8, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle9, angle1, Fit.Inner, code4, quantity);
            }
            // Case 13 is the p9 to p10 counterpart of case 12. It fills slots 1, 2, 3, 4 and 7.
            // piece3 runs from p10 to ptC with the half additions, and piece1 keeps the full ones.
            if (caseNo == 13)
            {
                Extent outerLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p9, p10);
                Extent innerLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT9, pT10);
                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p2, pT2);
                PointF ptB = SulyToado.PointCalculator.IntersectLineAtPointX(p9, p10, pT9);
                PointF ptC = SulyToado.PointCalculator.ProjectToXCopy(p4, pK4);

                // ptD is found at pK9.X plus half the allowance before projection. The Center
                // piece in slot 7 runs from ptD to p10.
                PointF ptD = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                    SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(innerLine, pK9.X + allowance / 2), outerLine);

                length1 = MathUtil.DistanceRoundedAlt(pK1, pK2) + allowance + pCongpd;
                length2 = MathUtil.DistanceRoundedAlt(ptA, ptB);
                length3 = MathUtil.DistanceRoundedAlt(p10, ptC) + allowance / 2 + pCongpd / 2;
                length4 = MathUtil.DistanceRoundedAlt(p4, p1);
                length7 = MathUtil.DistanceRoundedAlt(ptD, p10);

                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = 90f,
                      angle6 = 90f;

                // angle7, at pT9, ends piece2 and starts piece7. angle8 and angle9 both use p10 as
                // the middle argument with pT10 as one side, toward p9 and toward p4. They end
                // piece7 and start piece3.
                float angle7 = GeometryMeasure.AngleAtVertexRounded(ptB, pT9, p10);
                float angle8 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pT10);
                float angle9 = GeometryMeasure.AngleAtVertexRounded(p4, p10, pT10);
                piece1 = new eProfilevaPhoi.Component(length1, angle2, angle3, Fit.Outer, code1, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle4, angle7, Fit.Inner, code2, quantity);
                piece7 = new eProfilevaPhoi.Component(length7, angle7, angle8, Fit.Center, code7, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle9, angle5, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle6, angle1, Fit.Inner, code4, quantity);
            }
            // Case 14 gives pieces 1, 2 and 8 only. The line through pK11 and pK12 is shifted by
            // half the allowance with SashCount.Option1, where cases 8 and 9 passed Option0, and
            // it is read at p12.Y to give ptA.
            if (caseNo == 14)
            {
                PointF ptA = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(
                    SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK11, pK12), allowance / 2, SashCount.Option1), p12.Y);

                PointF ptB = SulyToado.PointCalculator.ProjectToXCopy(p2, pK2);

                PointF ptC = SulyToado.PointCalculator.IntersectLineAtPointXBy(p11, p12, pK11);

                // piece1 runs from ptA on the shifted line to ptB, derived from p2 and pK2, and
                // adds the half allowance and half pCongpd on top of the offset already applied to
                // the line.
                length1 = MathUtil.DistanceRoundedAlt(ptA, ptB) + allowance / 2 + pCongpd / 2;
                length2 = MathUtil.DistanceRoundedAlt(p2, p11);
                length8 = MathUtil.DistanceRoundedAlt(ptC, p12);
                //
                float angle1 = 90f,
                      angle2 = 90f;
                // angle3 at p11 and angle4 at p12 are each used twice: piece1 starts with angle4,
                // piece2 ends with angle3, and piece8 carries angle3 then angle4.
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p2, p11, p12);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(p11, p12, p2);

                piece1 = new eProfilevaPhoi.Component(length1, angle4, angle1, Fit.Outer, code1, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle2, angle3, Fit.Inner, code2, quantity);
                piece8 = new eProfilevaPhoi.Component(length8, angle3, angle4, Fit.Center, code8, quantity);
            }
            // Case 15 gives pieces 1, 4 and 7. The line through pK9 and pK10 is shifted with
            // SashCount.Option1 and read at p9.Y. piece1 then runs from ptA to that point with the
            // half additions.
            if (caseNo == 15)
            {
                Extent offsetLine = SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(
                    SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK9, pK10), allowance / 2, SashCount.Option1);
                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p1, pK1);
                PointF ptB = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine, p9.Y);
                PointF ptC = SulyToado.PointCalculator.IntersectLineAtPointXBy(p9, p10, pK10);

                // Example: ptA to ptB measured as 1250 with allowance 4 and pCongpd 6 gives
                // length1 = 1255. length4 and length7 take no additions.
                length1 = MathUtil.DistanceRoundedAlt(ptA, ptB) + allowance / 2 + pCongpd / 2;
                length4 = MathUtil.DistanceRoundedAlt(p10, p1);
                length7 = MathUtil.DistanceRoundedAlt(p9, ptC);
                //
                float angle1 = 90f,
                      angle2 = 90f;
                // angle3 at p9 ends piece1 and starts piece7. angle4 at p10 ends piece7 and starts
                // piece4. The remaining ends are 90.
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p1, p9, p10);
                float angle4 = GeometryMeasure.AngleAtVertexRounded(p9, p10, p1);

                piece1 = new eProfilevaPhoi.Component(length1, angle2, angle3, Fit.Outer, code1, quantity);
                piece7 = new eProfilevaPhoi.Component(length7, angle3, angle4, Fit.Center, code7, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle4, angle1, Fit.Inner, code4, quantity);
            }
            // Case 16 combines the plain line through p5 and p6 with the shifted line through pK5
            // and pK6. It fills slots 1, 2, 3 and 5, and both Outer pieces, 1 and 3, get the half
            // additions.
            if (caseNo == 16)
            {

                Extent outerLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p5, p6);
                Extent offsetLine = SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(
                    SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK5, pK6), allowance / 2, SashCount.Option0);
                //
                PointF ptA = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine, pT6.Y);
                // ptB keeps the X found on the shifted line at pT6's height but takes the Y of p6.
                // PointF is a value type, so ptA itself is left unchanged for any later use.
                PointF ptB = new PointF(ptA.X, p6.Y);
                PointF ptC = SulyToado.PointCalculator.ProjectToXCopy(p2, pK2);
                PointF ptD = SulyToado.PointCalculator.ProjectToXCopy(p3, pK3);
                PointF ptE = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine, p5.Y);
                // ptF comes from the point that IntersectLineAtY gives for p6 on the pT5 to pT6
                // line, related to outerLine by PerpendicularIntersection. The Center piece runs
                // from p5 to ptF.
                PointF ptF = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                       SulyToado.PointCalculator.IntersectLineAtY(p6, pT5, pT6), outerLine);

                // With allowance 4 and pCongpd 6, piece1 and piece3 each get 5 added, 10 across
                // the two. That matches the single full addition other cases give to one piece.
                length1 = MathUtil.DistanceRoundedAlt(ptB, ptC) + allowance / 2 + pCongpd / 2;
                length2 = MathUtil.DistanceRoundedAlt(p2, p3);
                length3 = MathUtil.DistanceRoundedAlt(ptD, ptE) + allowance / 2 + pCongpd / 2;
                length5 = MathUtil.DistanceRoundedAlt(p5, ptF);

                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = GeometryMeasure.AngleAtVertexRounded(p3, p5, p6);
                // angle5 is measured at p5 between p3 and p6 and copied into angle6. piece1 starts
                // with it, piece3 ends with it, and piece5 has it at both ends.
                float angle6 = angle5;
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle6, angle1, Fit.Outer, code1, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle2, angle3, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle4, angle5, Fit.Outer, code3, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle5, angle6, Fit.Center, code5, quantity);
            }
            // Case 17 is the p7 to p8 counterpart of case 16. It fills slots 1, 3, 4 and 6, with
            // half additions on piece1 and piece3 and the Center piece in slot 6.
            if (caseNo == 17)
            {
                Extent outerLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p7, p8);
                Extent offsetLine = SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(
                    SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK7, pK8), allowance / 2, SashCount.Option0);

                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p1, pK1);
                PointF ptB = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine, pT7.Y);
                // ptC keeps the X of the shifted line at pT7's height and takes p7's Y, the same
                // construction as ptB in case 16.
                PointF ptC = new PointF(ptB.X, p7.Y);
                PointF ptD = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine, p8.Y);
                PointF ptE = SulyToado.PointCalculator.ProjectToXCopy(p4, pK4);
                PointF ptF = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                      SulyToado.PointCalculator.IntersectLineAtY(p7, pT7, pT8), outerLine);

                // piece1 runs from ptA, derived from p1 and pK1, to ptC. The halved allowance and
                // pCongpd are added on top of that distance.
                length1 = MathUtil.DistanceRoundedAlt(ptA, ptC) + allowance / 2 + pCongpd / 2;
                // piece3 is measured from ptD, the shifted line at p8's height, to ptE, derived
                // from p4 and pK4.
                length3 = MathUtil.DistanceRoundedAlt(ptD, ptE) + allowance / 2 + pCongpd / 2;
                //
                length4 = MathUtil.DistanceRoundedAlt(p4, p1);
                length6 = MathUtil.DistanceRoundedAlt(ptF, p8);

                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = GeometryMeasure.AngleAtVertexRounded(p7, p8, p4);
                // angle5 at p8, between p7 and p4, is copied to angle6. piece1 ends with it,
                // piece6 has it at both ends, and piece3 starts with it.
                float angle6 = angle5;
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle2, angle6, Fit.Outer, code1, quantity);
                piece6 = new eProfilevaPhoi.Component(length6, angle6, angle5, Fit.Center, code6, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle5, angle3, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle4, angle1, Fit.Inner, code4, quantity);
            }
            // Case 18 handles two sloped edges at once, p5 to p6 and p7 to p8, and fills six
            // slots: 1 to 6. piece1 runs straight from p6 to p7 with nothing added. piece3 is the
            // only piece with the full additions.
            if (caseNo == 18)
            {
                Extent outerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p5, p6);
                Extent innerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT5, pT6);
                Extent outerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p7, p8);
                Extent innerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT7, pT8);

                PointF ptA = SulyToado.PointCalculator.IntersectLineAtPointX(p7, p8, pT8);
                PointF ptB = SulyToado.PointCalculator.ProjectToXAgain(p3, pT3);
                PointF ptC = SulyToado.PointCalculator.ProjectToXCopy(p4, pT4);
                PointF ptD = SulyToado.PointCalculator.IntersectLineAtPointX(p5, p6, pT5);
                // ptE is found at pK5.X minus half the allowance on the first inner line, and ptF
                // at pK8.X plus half the allowance on the second. These two points bound the
                // Center pieces 5 and 6.
                PointF ptE = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(
                    innerLine1, pK5.X - allowance / 2), outerLine1);
                PointF ptF = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(
                    innerLine2, pK8.X + allowance / 2), outerLine2);
                //
                length1 = MathUtil.DistanceRoundedAlt(p6, p7);
                // piece2 runs from ptA, on the p7 to p8 edge at pT8, to ptB, derived from p3 and
                // pT3.
                length2 = MathUtil.DistanceRoundedAlt(ptA, ptB);
                // length3 adds allowance and pCongpd in full. With a measured 1600, allowance 4
                // and pCongpd 6 it becomes 1610.
                length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + allowance + pCongpd;
                length4 = MathUtil.DistanceRoundedAlt(ptC, ptD);

                length5 = MathUtil.DistanceRoundedAlt(ptE, p6);
                length6 = MathUtil.DistanceRoundedAlt(p7, ptF);
                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = GeometryMeasure.AngleAtVertexRounded(ptD, pT5, pT6),
                      angle6 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pT6),
                      angle7 = GeometryMeasure.AngleAtVertexRounded(pT6, p6, p7),
                      angle8 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pT7),
                      angle9 = GeometryMeasure.AngleAtVertexRounded(pT7, p7, p8),
                      angle10 = GeometryMeasure.AngleAtVertexRounded(ptA, pT8, pT7);
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle7, angle8, Fit.Outer, code1, quantity);
                // Angles link the pieces in a chain. angle5 at pT5 joins piece4 and piece5. angle6
                // and angle7 split p6. angle8 and angle9 split p7. angle10 at pT8 joins piece6 and
                // piece2. Only piece3 and the outer ends of pieces 2 and 4 stay at 90.
                piece6 = new eProfilevaPhoi.Component(length6, angle9, angle10, Fit.Center, code6, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle10, angle1, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle2, angle3, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle4, angle5, Fit.Inner, code4, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle5, angle6, Fit.Center, code5, quantity);
            }
            // Case 19 uses shifted frame lines on both sloped edges and fills slots 1, 3, 5 and 6.
            // None of its lengths adds allowance or pCongpd directly; the allowance reaches them
            // only through the offset lines.
            if (caseNo == 19)
            {
                Extent outerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p5, p6);
                Extent frameLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK5, pK6);
                Extent outerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p7, p8);
                Extent frameLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK7, pK8);

                // Both frame lines are shifted by half the allowance with SashCount.Option0. ptA
                // to ptD are then read off these shifted lines at the heights of pT6, pT7, p8 and
                // p5.
                Extent offsetLine1 = SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(frameLine1, allowance / 2, SashCount.Option0);
                Extent offsetLine2 = SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(frameLine2, allowance / 2, SashCount.Option0);

                PointF ptA = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine1, pT6.Y);
                PointF ptB = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine2, pT7.Y);
                PointF ptC = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine2, p8.Y);
                PointF ptD = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine1, p5.Y);

                PointF ptE = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                    SulyToado.PointCalculator.IntersectLineAtY(p6, pT5, pT6), outerLine1);
                PointF ptF = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                    SulyToado.PointCalculator.IntersectLineAtY(p7, pT7, pT8), outerLine2);

                // piece1 spans ptA to ptB across the two shifted lines, and piece3 spans ptD to
                // ptC. Both are taken as measured.
                length1 = MathUtil.DistanceRoundedAlt(ptA, ptB);
                length3 = MathUtil.DistanceRoundedAlt(ptD, ptC);
                length5 = MathUtil.DistanceRoundedAlt(p5, ptE);
                length6 = MathUtil.DistanceRoundedAlt(ptF, p8);
                //
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p8, p5, p6);
                float angle2 = angle1;
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p7, p8, p5);
                float angle4 = angle3;
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle2, angle4, Fit.Outer, code1, quantity);
                piece6 = new eProfilevaPhoi.Component(length6, angle4, angle3, Fit.Center, code6, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle3, angle1, Fit.Outer, code3, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle1, angle2, Fit.Center, code5, quantity);
            }
            // Case 20 reads the sloped lines by Y instead of X. It fills slots 1, 2, 3, 4, 5 and
            // 8. piece2, measured from pK2 to pK3, is the only piece with the full additions.
            if (caseNo == 20)
            {
                Extent outerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p5, p6);
                Extent innerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT5, pT6);
                Extent outerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p11, p12);
                Extent innerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT11, pT12);
                PointF ptA = SulyToado.PointCalculator.IntersectLineAtPointY(p5, p6, pT6);
                PointF ptB = SulyToado.PointCalculator.ProjectToYAlt(p2, pT2);
                PointF ptC = SulyToado.PointCalculator.ProjectToYAlt(p3, pT3);
                PointF ptD = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(outerLine2, pT11.Y);

                // ptE is the point on the first inner line at pK6.Y minus half the allowance,
                // related to outerLine1. ptF uses pK11.Y plus half the allowance on the second
                // inner line.
                PointF ptE = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                   SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(innerLine1, pK6.Y - allowance / 2), outerLine1);
                PointF ptF = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                    SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(innerLine2, pK11.Y + allowance / 2), outerLine2);
                //
                length1 = MathUtil.DistanceRoundedAlt(ptA, ptB);
                // Example: pK2 to pK3 measured as 1400 with allowance 4 and pCongpd 6 gives
                // length2 = 1410.
                length2 = MathUtil.DistanceRoundedAlt(pK2, pK3) + allowance + pCongpd;
                length3 = MathUtil.DistanceRoundedAlt(ptC, ptD);
                length4 = MathUtil.DistanceRoundedAlt(p12, p5);
                length5 = MathUtil.DistanceRoundedAlt(p5, ptE);
                length8 = MathUtil.DistanceRoundedAlt(ptF, p12);
                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = GeometryMeasure.AngleAtVertexRounded(p12, p5, pT5),
                      angle6 = GeometryMeasure.AngleAtVertexRounded(pT5, p5, p6),
                      angle7 = GeometryMeasure.AngleAtVertexRounded(ptA, pT6, pT5),
                      angle8 = GeometryMeasure.AngleAtVertexRounded(ptD, pT11, pT12),
                      angle9 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pT12),
                      angle10 = GeometryMeasure.AngleAtVertexRounded(pT12, p12, p5);
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle7, angle1, Fit.Outer, code1, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle2, angle3, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle4, angle8, Fit.Outer, code3, quantity);
                piece8 = new eProfilevaPhoi.Component(length8, angle8, angle9, Fit.Center, code8, quantity);
                // piece4 runs from p12 to p5 and takes one angle measured at each of those points:
                // angle10 at p12 toward p5 and angle5 at p5 toward p12. angle7, at pT6, is shared
                // by piece1 and piece5.
                piece4 = new eProfilevaPhoi.Component(length4, angle10, angle5, Fit.Inner, code4, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle6, angle7, Fit.Center, code5, quantity);
            }
            //

            if (caseNo == 21)
            {
                // Case 21 reads the p7 to p8 and p9 to p10 edges by Y. It fills slots 1, 2, 3, 4,
                // 6 and 7, and piece4, measured from pK1 to pK4, takes the full additions.
                Extent outerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p7, p8);
                Extent innerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT7, pT8);
                Extent outerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p9, p10);
                Extent innerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT9, pT10);
                PointF ptA = SulyToado.PointCalculator.ProjectToYAlt(p1, pT1);
                PointF ptB = SulyToado.PointCalculator.IntersectLineAtPointY(p7, p8, pT7);
                PointF ptC = SulyToado.PointCalculator.IntersectLineAtPointY(p9, p10, pT10);
                PointF ptD = SulyToado.PointCalculator.ProjectToYAlt(p4, pT4);

                // ptE uses pK7.Y minus half the allowance on the first inner line, and ptF uses
                // pK10.Y plus half on the second. They bound Center pieces 6 and 7.
                PointF ptE = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                    SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(innerLine1, pK7.Y - allowance / 2), outerLine1);
                PointF ptF = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                    SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(innerLine2, pK10.Y + allowance / 2), outerLine2);

                length1 = MathUtil.DistanceRoundedAlt(ptA, ptB);
                length2 = MathUtil.DistanceRoundedAlt(p8, p9);
                length3 = MathUtil.DistanceRoundedAlt(ptC, ptD);
                // Example: pK1 to pK4 measured as 1300 with allowance 4 and pCongpd 6 gives
                // length4 = 1310.
                length4 = MathUtil.DistanceRoundedAlt(pK1, pK4) + allowance + pCongpd;
                length6 = MathUtil.DistanceRoundedAlt(ptE, p8);
                length7 = MathUtil.DistanceRoundedAlt(p9, ptF);
                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = GeometryMeasure.AngleAtVertexRounded(ptB, pT7, pT8),
                      angle6 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pT8),
                      angle7 = GeometryMeasure.AngleAtVertexRounded(pT8, p8, p9),
                      angle8 = GeometryMeasure.AngleAtVertexRounded(p8, p9, pT9),
                      angle9 = GeometryMeasure.AngleAtVertexRounded(pT9, p9, p10),
                      angle10 = GeometryMeasure.AngleAtVertexRounded(ptC, pT10, pT9);
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle2, angle5, Fit.Outer, code1, quantity);
                piece6 = new eProfilevaPhoi.Component(length6, angle5, angle6, Fit.Center, code6, quantity);
                // piece2 runs from p8 to p9 and takes angle7 measured at p8 and angle8 measured at
                // p9. angle5 and angle10 join the Center pieces to pieces 1 and 3.
                piece2 = new eProfilevaPhoi.Component(length2, angle7, angle8, Fit.Inner, code2, quantity);
                piece7 = new eProfilevaPhoi.Component(length7, angle9, angle10, Fit.Center, code7, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle10, angle3, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle4, angle1, Fit.Inner, code4, quantity);
            }
            // Case 22 gives pieces 1, 2, 3 and 8. It shifts the line through pK11 and pK12 with
            // SashCount.Option1, and both Outer pieces take the half additions.
            if (caseNo == 22)
            {
                Extent outerLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p11, p12);
                Extent offsetLine = SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(
                    SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK11, pK12), allowance / 2, SashCount.Option1);

                PointF ptA = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine, p12.Y);
                PointF ptB = SulyToado.PointCalculator.ProjectToXCopy(p2, pK2);
                PointF ptC = SulyToado.PointCalculator.ProjectToXCopy(p3, pK3);
                PointF ptD = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine, pT11.Y);

                // ptE takes the X of the shifted line at pT11's height and the Y of p11. piece3
                // runs from ptC to this point.
                PointF ptE = new PointF(ptD.X, p11.Y);
                PointF ptF = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                     SulyToado.PointCalculator.IntersectLineAtY(p11, pT11, pT12), outerLine);

                // With allowance 4 and pCongpd 6, piece1 and piece3 each gain 5 over their
                // measured distances.
                length1 = MathUtil.DistanceRoundedAlt(ptA, ptB) + allowance / 2 + pCongpd / 2;
                length2 = MathUtil.DistanceRoundedAlt(p2, p3);
                length3 = MathUtil.DistanceRoundedAlt(ptC, ptE) + allowance / 2 + pCongpd / 2;
                //
                length8 = MathUtil.DistanceRoundedAlt(ptF, p12);
                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f;

                // angle5 at p12, between p11 and p2, is copied to angle6. piece1 starts with it,
                // piece3 ends with it, and piece8 carries it at both ends.
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p11, p12, p2);
                float angle6 = angle5;
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle6, angle1, Fit.Outer, code1, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle2, angle3, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle4, angle5, Fit.Outer, code3, quantity);
                piece8 = new eProfilevaPhoi.Component(length8, angle5, angle6, Fit.Center, code8, quantity);
            }
            // Case 23 is the p9 to p10 counterpart of case 22. It fills slots 1, 3, 4 and 7, and
            // the halves go onto piece1 and piece3.
            if (caseNo == 23)
            {
                Extent outerLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p9, p10);
                Extent offsetLine = SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(
                    SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK9, pK10), allowance / 2, SashCount.Option1);

                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p1, pK1);
                PointF ptB = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine, p9.Y);
                PointF ptC = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine, pT10.Y);
                // ptD keeps the X of the shifted line at pT10's height and uses p10's Y. piece3
                // runs from ptD to ptE.
                PointF ptD = new PointF(ptC.X, p10.Y);
                PointF ptE = SulyToado.PointCalculator.ProjectToXCopy(p4, pK4);

                PointF ptF = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                    SulyToado.PointCalculator.IntersectLineAtY(p10, pT9, pT10), outerLine);
                // piece1 runs from ptA, derived from p1 and pK1, to ptB, the shifted line at p9.Y.
                // The half allowance and half pCongpd are added after measuring.
                length1 = MathUtil.DistanceRoundedAlt(ptA, ptB) + allowance / 2 + pCongpd / 2;
                length3 = MathUtil.DistanceRoundedAlt(ptD, ptE) + allowance / 2 + pCongpd / 2;
                length4 = MathUtil.DistanceRoundedAlt(p4, p1);
                length7 = MathUtil.DistanceRoundedAlt(p9, ptF);
                //
                float angle1 = 90f, angle2 = 90f, angle3 = 90f, angle4 = 90f;
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p1, p9, p10);
                // angle6 copies angle5, measured at p9 between p1 and p10. piece1 ends with it,
                // piece7 has it at both ends, and piece3 starts with it.
                float angle6 = angle5;
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle2, angle5, Fit.Outer, code1, quantity);
                piece7 = new eProfilevaPhoi.Component(length7, angle5, angle6, Fit.Center, code7, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle6, angle3, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle4, angle1, Fit.Inner, code4, quantity);
            }
            // Case 24 handles the p9 to p10 and p11 to p12 edges together and fills slots 1, 2, 3,
            // 4, 7 and 8. piece1 alone takes the full additions, and piece3 runs straight from p10
            // to p11.
            if (caseNo == 24)
            {
                Extent outerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p9, p10);
                Extent innerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT9, pT10);
                Extent outerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p11, p12);
                Extent innerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT11, pT12);
                //
                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p2, pT2);
                PointF ptB = SulyToado.PointCalculator.IntersectLineAtPointX(p9, p10, pT9);
                PointF ptC = SulyToado.PointCalculator.IntersectLineAtPointX(p11, p12, pT12);
                PointF ptD = SulyToado.PointCalculator.ProjectToXAgain(p1, pT1);
                // ptE is found at pK9.X plus half the allowance on the first inner line. ptF,
                // built next, uses pK12.X minus half on the second. They bound Center pieces 7 and
                // 8.
                PointF ptE = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                     SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(innerLine1, pK9.X + allowance / 2), outerLine1);

                PointF ptF = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                     SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(innerLine2, pK12.X - allowance / 2), outerLine2);
                //
                length1 = MathUtil.DistanceRoundedAlt(pK1, pK2) + allowance + pCongpd;
                length2 = MathUtil.DistanceRoundedAlt(ptA, ptB);
                // piece3 is measured directly between corner points p10 and p11 with no additions.
                length3 = MathUtil.DistanceRoundedAlt(p10, p11);
                length4 = MathUtil.DistanceRoundedAlt(ptC, ptD);
                length7 = MathUtil.DistanceRoundedAlt(ptE, p10);
                length8 = MathUtil.DistanceRoundedAlt(p11, ptF);
                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = GeometryMeasure.AngleAtVertexRounded(ptB, pT9, pT10),
                      angle6 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pT10),
                      angle7 = GeometryMeasure.AngleAtVertexRounded(p11, p10, pT10),
                      angle8 = GeometryMeasure.AngleAtVertexRounded(p10, p11, pT11),
                      angle9 = GeometryMeasure.AngleAtVertexRounded(pT11, p11, p12),
                      angle10 = GeometryMeasure.AngleAtVertexRounded(ptC, pT12, pT11);
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle2, angle3, Fit.Outer, code1, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle4, angle5, Fit.Inner, code2, quantity);
                piece7 = new eProfilevaPhoi.Component(length7, angle5, angle6, Fit.Center, code7, quantity);
                // piece3 takes angle7 at p10 and angle8 at p11, both measured toward the other end
                // of piece3. angle5 and angle10, at pT9 and pT12, join the Center pieces to pieces
                // 2 and 4.
                piece3 = new eProfilevaPhoi.Component(length3, angle7, angle8, Fit.Outer, code3, quantity);
                piece8 = new eProfilevaPhoi.Component(length8, angle9, angle10, Fit.Center, code8, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle10, angle1, Fit.Inner, code4, quantity);
            }
            // Case 25 shifts both frame lines, through pK9 to pK10 and pK11 to pK12, with
            // SashCount.Option1. It fills slots 1, 3, 7 and 8, and no length gets a direct
            // addition.
            if (caseNo == 25)
            {
                Extent outerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p9, p10);
                // With allowance 4 each line moves by 2. ptA and ptC are read from this first
                // shifted line, at p9's height and at pT10's height.
                Extent offsetLine1 = SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(
                    SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK9, pK10), allowance / 2, SashCount.Option1);
                Extent outerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p11, p12);
                Extent offsetLine2 = SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(
                    SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK11, pK12), allowance / 2, SashCount.Option1);
                //
                PointF ptA = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine1, p9.Y);
                PointF ptB = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine2, p12.Y);
                PointF ptC = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine1, pT10.Y);

                PointF ptD = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                    SulyToado.PointCalculator.IntersectLineAtY(
                    p10, pT9, pT10), outerLine1);
                PointF ptE = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine2, pT11.Y);
                PointF ptF = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                    SulyToado.PointCalculator.IntersectLineAtY(
                    p11, pT11, pT12), outerLine2);
                //
                length1 = MathUtil.DistanceRoundedAlt(ptB, ptA);
                // piece3 spans ptC on the first shifted line to ptE on the second, both read at pT
                // heights.
                length3 = MathUtil.DistanceRoundedAlt(ptC, ptE);
                length7 = MathUtil.DistanceRoundedAlt(p9, ptD);
                length8 = MathUtil.DistanceRoundedAlt(ptF, p12);
                //
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p12, p9, p10);
                float angle2 = angle1;
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p11, p12, p9);
                float angle4 = angle3;
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle3, angle1, Fit.Outer, code1, quantity);
                piece7 = new eProfilevaPhoi.Component(length7, angle1, angle2, Fit.Center, code7, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle2, angle4, Fit.Outer, code3, quantity);
                piece8 = new eProfilevaPhoi.Component(length8, angle4, angle3, Fit.Center, code8, quantity);
            }
            // Case 26 mixes a shifted frame line on p5 to p6 with plain lines on p7 to p8. It
            // fills slots 1, 2, 3, 5 and 6, and only piece3 gets the half additions.
            if (caseNo == 26)
            {
                Extent outerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p5, p6);
                Extent offsetLine = SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(
                     SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK5, pK6), allowance / 2, SashCount.Option0);
                Extent outerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p7, p8);
                Extent innerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT7, pT8);
                PointF ptA = SulyToado.PointCalculator.ProjectToXAgain(p3, pT3);
                PointF ptB = SulyToado.PointCalculator.ProjectToXCopy(p3, pK3);
                PointF ptC = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine, pT6.Y);

                PointF ptD = new PointF(ptC.X, p6.Y);
                PointF ptE = SulyToado.PointCalculator.IntersectLineAtPointX(p7, p8, pT8);
                // ptF looks up innerLine2 at pK8.X plus the full allowance, not half, before
                // projecting onto outerLine2. The Center piece in slot 6 runs from p7 to ptF.
                PointF ptF = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                   SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(innerLine2, pK8.X + allowance), outerLine2);

                PointF ptG = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine, p5.Y);

                PointF ptH = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                    SulyToado.PointCalculator.IntersectLineAtY(
                    p6, pT5, pT6), outerLine1);
                //
                length1 = MathUtil.DistanceRoundedAlt(ptD, p7);
                length2 = MathUtil.DistanceRoundedAlt(ptE, ptA);
                // piece3 runs from ptB, derived from p3 and pK3, to ptG on the shifted line at
                // p5's height. Example: 820 measured, allowance 4 and pCongpd 6, gives 825.
                length3 = MathUtil.DistanceRoundedAlt(ptB, ptG) + allowance / 2 + pCongpd / 2;
                length5 = MathUtil.DistanceRoundedAlt(p5, ptH);
                length6 = MathUtil.DistanceRoundedAlt(p7, ptF);

                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = GeometryMeasure.AngleAtVertexRounded(p3, p5, p6);
                // angle3, at p5 between p3 and p6, is copied into angle4. piece3 ends with it,
                // piece5 carries it at both ends, and piece1 starts with it.
                float angle4 = angle3;
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pT7);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(pT7, p7, p8);
                float angle7 = GeometryMeasure.AngleAtVertexRounded(ptE, pT8, pT7);
                // piece1 runs from ptD to p7 and ends with angle5, measured at p7 toward pT7.
                // angle6 and angle7 then carry the chain through piece6 to piece2.
                piece1 = new eProfilevaPhoi.Component(length1, angle4, angle5, Fit.Outer, code1, quantity);
                piece6 = new eProfilevaPhoi.Component(length6, angle6, angle7, Fit.Center, code6, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle7, angle1, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle2, angle3, Fit.Outer, code3, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle3, angle4, Fit.Center, code5, quantity);
            }
            // Case 27 is the p7 to p8 shifted counterpart of case 26 and fills slots 1, 3, 4, 5
            // and 6. Only piece3 gets the half additions.
            if (caseNo == 27)
            {
                Extent outerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p5, p6);
                Extent innerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT5, pT6);
                Extent outerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p7, p8);
                Extent offsetLine = SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(
                     SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK7, pK8), allowance / 2, SashCount.Option0);

                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p4, pK4);
                PointF ptB = SulyToado.PointCalculator.ProjectToXAgain(p4, pT4);
                PointF ptC = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine, pT7.Y);
                PointF ptD = new PointF(ptC.X, p7.Y);
                PointF ptE = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine, p8.Y);
                PointF ptF = SulyToado.PointCalculator.IntersectLineAtPointX(p5, p6, pT5);

                // ptG is found at pK5.X minus half the allowance on innerLine1 and projected onto
                // outerLine1. The Center piece in slot 5 runs from ptG to p6.
                PointF ptG = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                   SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(innerLine1, pK5.X - allowance / 2), outerLine1);
                PointF ptH = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                    SulyToado.PointCalculator.IntersectLineAtY(
                    p7, pT7, pT8), outerLine2);
                // piece1 runs from p6 to ptD, where ptD has the X of the shifted line at pT7 and
                // the Y of p7.
                length1 = MathUtil.DistanceRoundedAlt(p6, ptD);
                length3 = MathUtil.DistanceRoundedAlt(ptE, ptA) + allowance / 2 + pCongpd / 2;
                length4 = MathUtil.DistanceRoundedAlt(ptB, ptF);
                length5 = MathUtil.DistanceRoundedAlt(ptG, p6);
                length6 = MathUtil.DistanceRoundedAlt(ptH, p8);

                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = GeometryMeasure.AngleAtVertexRounded(ptF, pT5, pT6),
                      angle4 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pT6),
                      angle5 = GeometryMeasure.AngleAtVertexRounded(p7, p6, pT6);

                // angle6 at p8, between p7 and p4, is copied to angle7. piece1 ends with it,
                // piece6 has it at both ends, and piece3 starts with it.
                float angle6 = GeometryMeasure.AngleAtVertexRounded(p7, p8, p4);
                float angle7 = angle6;
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle5, angle7, Fit.Outer, code1, quantity);
                piece6 = new eProfilevaPhoi.Component(length6, angle7, angle6, Fit.Center, code6, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle6, angle1, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle2, angle3, Fit.Inner, code4, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle3, angle4, Fit.Center, code5, quantity);
            }
            // Case 28 shifts two frame lines, pK5 to pK6 with Option0 and pK11 to pK12 with
            // Option1, and reads them by X instead of Y. It fills slots 2, 4, 5 and 8 with no
            // direct additions.
            if (caseNo == 28)
            {
                Extent outerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p5, p6);
                Extent offsetLine1 = SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(
                    SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK5, pK6), allowance / 2, SashCount.Option0);

                Extent outerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p11, p12);
                Extent offsetLine2 = SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(
                    SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK11, pK12), allowance / 2, SashCount.Option1);

                // ptA is the first shifted line at p6's X and ptB the second at p11's X. piece2
                // spans the two.
                PointF ptA = SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(offsetLine1, p6.X);
                PointF ptB = SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(offsetLine2, p11.X);

                PointF ptC = SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(offsetLine2, pT12.X);

                // ptD comes from IntersectLineAtX for p12 on the pT11 to pT12 line, related to
                // outerLine2. The Center piece in slot 8 runs from p11 to ptD.
                PointF ptD = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                     SulyToado.PointCalculator.IntersectLineAtX(p12, pT11, pT12), outerLine2);

                PointF ptE = SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(offsetLine1, pT5.X);

                PointF ptF = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                    SulyToado.PointCalculator.IntersectLineAtX(p5, pT5,
                    pT6), outerLine1);
                // Both Inner pieces are measured between points on the shifted lines, so the half
                // allowance is already inside length2 and length4.
                length2 = MathUtil.DistanceRoundedAlt(ptA, ptB);
                length4 = MathUtil.DistanceRoundedAlt(ptC, ptE);
                //
                length5 = MathUtil.DistanceRoundedAlt(ptF, p6);
                length8 = MathUtil.DistanceRoundedAlt(p11, ptD);
                //
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p5, p6, p11);
                float angle2 = angle1;
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p6, p11, p12);
                float angle4 = angle3;
                //
                piece2 = new eProfilevaPhoi.Component(length2, angle1, angle3, Fit.Inner, code2, quantity);
                piece8 = new eProfilevaPhoi.Component(length8, angle3, angle4, Fit.Center, code8, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle4, angle2, Fit.Inner, code4, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle2, angle1, Fit.Center, code5, quantity);

            }
            // Case 29 shifts pK7 to pK8 with Option0 and pK9 to pK10 with Option1, reads both by
            // X, and fills slots 2, 4, 6 and 7 with no direct additions.
            if (caseNo == 29)
            {
                Extent outerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p7, p8);
                Extent offsetLine1 = SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(
                    SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK7, pK8), allowance / 2, SashCount.Option0);

                Extent outerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p9, p10);
                Extent offsetLine2 = SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(
                    SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK9, pK10), allowance / 2, SashCount.Option1);

                // ptA and ptC are the two shifted lines read at pT8.X and pT9.X; piece2 spans
                // them. ptE and ptF, read at p7.X and p10.X, bound piece4.
                PointF ptA = SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(offsetLine1, pT8.X);
                PointF ptB = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                    SulyToado.PointCalculator.IntersectLineAtX(p8, pT7, pT8), outerLine1);
                PointF ptC = SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(offsetLine2, pT9.X);
                PointF ptD = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                    SulyToado.PointCalculator.IntersectLineAtX(p9, pT9, pT10), outerLine2);
                PointF ptE = SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(offsetLine1, p7.X);
                PointF ptF = SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(offsetLine2, p10.X);

                // No length in this case adds allowance or pCongpd after measuring.
                length2 = MathUtil.DistanceRoundedAlt(ptA, ptC);
                length4 = MathUtil.DistanceRoundedAlt(ptF, ptE);
                length6 = MathUtil.DistanceRoundedAlt(p7, ptB);
                length7 = MathUtil.DistanceRoundedAlt(ptD, p10);

                // angle1 at p7, between p10 and p8, and angle3 at p10, between p9 and p7, are
                // shared through their copies around all four pieces.
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p10, p7, p8);
                float angle2 = angle1;
                float angle3 = GeometryMeasure.AngleAtVertexRounded(p9, p10, p7);
                float angle4 = angle3;
                //
                piece2 = new eProfilevaPhoi.Component(length2, angle2, angle4, Fit.Inner, code2, quantity);
                piece7 = new eProfilevaPhoi.Component(length7, angle4, angle3, Fit.Center, code7, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle3, angle1, Fit.Inner, code4, quantity);
                piece6 = new eProfilevaPhoi.Component(length6, angle1, angle2, Fit.Center, code6, quantity);

            }
            // Case 30 combines a plain sloped edge p5 to p6, read by Y, with a shifted frame line
            // on pK11 to pK12, read by X. It fills slots 1, 2, 4, 5 and 8, and piece2 gets the
            // half additions.
            if (caseNo == 30)
            {
                Extent outerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p5, p6);
                Extent innerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT5, pT6);
                Extent outerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p11, p12);
                Extent offsetLine = SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(
                    SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK11, pK12), allowance / 2, SashCount.Option1);

                PointF ptA = SulyToado.PointCalculator.ProjectToYAlt(p2, pT2);
                // ptB is derived from p2 and pK2 by TakeYFrom. piece2 runs from ptB to ptC on the
                // shifted line at p11's X.
                PointF ptB = SulyToado.PointCalculator.TakeYFrom(p2, pK2);
                PointF ptC = SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(offsetLine, p11.X);
                PointF ptD = SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(offsetLine, pT12.X);
                // ptE takes p12's X and the Y of the shifted line at pT12's X. piece4 runs from
                // ptE to p5.
                PointF ptE = new PointF(p12.X, ptD.Y);
                PointF ptF = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                    SulyToado.PointCalculator.IntersectLineAtX(p12, pT11, pT12), outerLine2);
                PointF ptG = SulyToado.PointCalculator.IntersectLineAtPointY(p5, p6, pT6);

                PointF ptH = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                    SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(innerLine1, pK6.Y - allowance / 2), outerLine1);

                length1 = MathUtil.DistanceRoundedAlt(ptG, ptA);
                // Example: ptB to ptC measured as 980 with allowance 4 and pCongpd 6 gives length2
                // = 985.
                length2 = MathUtil.DistanceRoundedAlt(ptB, ptC) + allowance / 2 + pCongpd / 2;
                length4 = MathUtil.DistanceRoundedAlt(ptE, p5);
                length5 = MathUtil.DistanceRoundedAlt(p5, ptH);
                length8 = MathUtil.DistanceRoundedAlt(p11, ptF);
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = GeometryMeasure.AngleAtVertexRounded(p12, p5, pT5);
                // angle4, at p5 between pT5 and p6, starts piece5. angle5, at pT6, ends piece5 and
                // starts piece1. angle3, also at p5, ends piece4.
                float angle4 = GeometryMeasure.AngleAtVertexRounded(pT5, p5, p6);
                float angle5 = GeometryMeasure.AngleAtVertexRounded(ptG, pT6, pT5);
                float angle6 = GeometryMeasure.AngleAtVertexRounded(p2, p11, p12);
                float angle7 = angle6;
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle5, angle1, Fit.Outer, code1, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle2, angle6, Fit.Inner, code2, quantity);
                piece8 = new eProfilevaPhoi.Component(length8, angle6, angle7, Fit.Center, code8, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle7, angle3, Fit.Inner, code4, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle4, angle5, Fit.Center, code5, quantity);
            }
            // Case 31 pairs a plain sloped edge p7 to p8, read by Y, with a shifted frame line on
            // pK9 to pK10, read by X. It fills slots 1, 2, 4, 6 and 7, and piece4 gets the half
            // additions.
            if (caseNo == 31)
            {
                Extent outerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p7, p8);
                Extent innerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT7, pT8);
                Extent outerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p9, p10);

                Extent offsetLine = SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(
                    SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK9, pK10), allowance / 2, SashCount.Option1);

                PointF ptA = SulyToado.PointCalculator.ProjectToYAlt(p1, pT1);
                // ptB is taken from p1 and pK1 with TakeYFrom and becomes the far end of piece4.
                // The near end is ptH, the shifted line at p10's X.
                PointF ptB = SulyToado.PointCalculator.TakeYFrom(p1, pK1);
                PointF ptC = SulyToado.PointCalculator.IntersectLineAtPointY(p7, p8, pT7);
                PointF ptD = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                     SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(innerLine1, pK7.Y - allowance / 2), outerLine1);
                PointF ptE = SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(offsetLine, pT9.X);
                // ptF takes p9's X and the Y of the shifted line at pT9's X. piece2 runs from p8
                // to ptF.
                PointF ptF = new PointF(p9.X, ptE.Y);

                PointF ptG = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                    SulyToado.PointCalculator.IntersectLineAtX(
                    p9, pT9, pT10), outerLine2);
                PointF ptH = SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(offsetLine, p10.X);
                //
                length1 = MathUtil.DistanceRoundedAlt(ptA, ptC);
                length2 = MathUtil.DistanceRoundedAlt(p8, ptF);
                // With allowance 4 and pCongpd 6, a measured 1150 from ptH to ptB becomes 1155.
                length4 = MathUtil.DistanceRoundedAlt(ptH, ptB) + allowance / 2 + pCongpd / 2;
                length6 = MathUtil.DistanceRoundedAlt(ptD, p8);
                length7 = MathUtil.DistanceRoundedAlt(ptG, p10);

                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = GeometryMeasure.AngleAtVertexRounded(ptC, pT7, pT8),
                      angle4 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pT8),
                      angle5 = GeometryMeasure.AngleAtVertexRounded(pT8, p8, p9),
                      angle6 = GeometryMeasure.AngleAtVertexRounded(p9, p10, p1);
                float angle7 = angle6;
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle2, angle3, Fit.Outer, code1, quantity);
                // angle3 at pT7 ends piece1 and starts piece6. angle6 at p10, between p9 and p1,
                // with its copy angle7, covers piece2's end, both ends of piece7 and piece4's
                // start.
                piece6 = new eProfilevaPhoi.Component(length6, angle3, angle4, Fit.Center, code6, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle5, angle7, Fit.Inner, code2, quantity);
                piece7 = new eProfilevaPhoi.Component(length7, angle7, angle6, Fit.Center, code7, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle6, angle1, Fit.Inner, code4, quantity);
            }
            // Case 32 shifts the frame line on pK5 to pK6 with Option0, reads it by X, and keeps a
            // plain inner line on p11 to p12 read by Y. It fills slots 2, 3, 4, 5 and 8, and
            // piece2 gets the half additions.
            if (caseNo == 32)
            {
                Extent outerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p5, p6);
                Extent frameLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK5, pK6);
                Extent outerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p11, p12);
                Extent innerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT11, pT12);
                Extent offsetLine = SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(frameLine, allowance / 2, SashCount.Option0);
                // ptA, derived from p3 and pK3 with TakeYFrom, is the end of piece2 opposite ptC
                // on the shifted line at p6's X.
                PointF ptA = SulyToado.PointCalculator.TakeYFrom(p3, pK3);
                PointF ptB = SulyToado.PointCalculator.ProjectToYAlt(p3, pT3);
                PointF ptC = SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(offsetLine, p6.X);
                PointF ptD = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(outerLine2, pT11.Y);
                PointF ptE = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                    SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(innerLine2, pK11.Y + allowance / 2), outerLine2);
                PointF ptF = SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(offsetLine, pT5.X);
                // ptG takes p5's X and the Y of the shifted line at pT5's X. piece4 runs from p12
                // to ptG.
                PointF ptG = new PointF(p5.X, ptF.Y);
                PointF ptH = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                     SulyToado.PointCalculator.IntersectLineAtX(p5, pT5, pT6), outerLine1);
                //
                length2 = MathUtil.DistanceRoundedAlt(ptC, ptA) + allowance / 2 + pCongpd / 2;
                // piece3 runs from ptB, derived from p3 and pT3, to ptD on outerLine2 at pT11's
                // height.
                length3 = MathUtil.DistanceRoundedAlt(ptB, ptD);
                length4 = MathUtil.DistanceRoundedAlt(p12, ptG);
                length5 = MathUtil.DistanceRoundedAlt(ptH, p6);
                length8 = MathUtil.DistanceRoundedAlt(ptE, p12);
                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = GeometryMeasure.AngleAtVertexRounded(p5, p6, p3);
                float angle4 = angle3;
                // angle5 at pT11 ends piece3 and starts piece8. angle6, at p12, ends piece8.
                // angle7, also at p12 toward p5, starts piece4.
                float angle5 = GeometryMeasure.AngleAtVertexRounded(ptD, pT11, pT12),
                      angle6 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pT11),
                      angle7 = GeometryMeasure.AngleAtVertexRounded(pT12, p12, p5);
                //
                piece2 = new eProfilevaPhoi.Component(length2, angle3, angle1, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle2, angle5, Fit.Outer, code3, quantity);
                piece8 = new eProfilevaPhoi.Component(length8, angle5, angle6, Fit.Center, code8, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle7, angle4, Fit.Inner, code4, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle4, angle3, Fit.Center, code5, quantity);
            }
            // Case 33 is the p7 to p8 and p9 to p10 counterpart of case 32. It fills slots 2, 3,
            // 4, 6 and 7, and piece4 gets the half additions.
            if (caseNo == 33)
            {
                Extent outerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p7, p8);
                Extent frameLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK7, pK8);
                Extent outerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p9, p10);
                Extent innerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT9, pT10);

                Extent offsetLine = SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(frameLine, allowance / 2, SashCount.Option0);

                PointF ptA = SulyToado.PointCalculator.ProjectToYAlt(p4, pT4);
                PointF ptB = SulyToado.PointCalculator.TakeYFrom(p4, pK4);
                // ptC is the shifted line at pT8's X. ptD then keeps ptC's Y with p8's X, and
                // piece2 runs from ptD to p9.
                PointF ptC = SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(offsetLine, pT8.X);
                PointF ptD = new PointF(p8.X, ptC.Y);
                PointF ptE = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                     SulyToado.PointCalculator.IntersectLineAtX(p8, pT7, pT8), outerLine1);
                PointF ptF = SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(offsetLine, p7.X);
                PointF ptG = SulyToado.PointCalculator.IntersectLineAtPointY(p9, p10, pT10);

                PointF ptH = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                     SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(innerLine2, pK10.Y + allowance / 2), outerLine2);

                length2 = MathUtil.DistanceRoundedAlt(ptD, p9);
                length3 = MathUtil.DistanceRoundedAlt(ptG, ptA);
                // piece4 runs from ptB, taken from p4 and pK4, to ptF on the shifted line at p7's
                // X. Example: 1020 measured with allowance 4 and pCongpd 6 gives 1025.
                length4 = MathUtil.DistanceRoundedAlt(ptB, ptF) + allowance / 2 + pCongpd / 2;
                length6 = MathUtil.DistanceRoundedAlt(p7, ptE);
                length7 = MathUtil.DistanceRoundedAlt(p9, ptH);
                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = GeometryMeasure.AngleAtVertexRounded(p4, p7, p8);
                float angle4 = angle3;
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p8, p9, pT9),
                      angle6 = GeometryMeasure.AngleAtVertexRounded(pT9, p9, p10),
                      angle7 = GeometryMeasure.AngleAtVertexRounded(ptG, pT10, pT9);
                //
                piece2 = new eProfilevaPhoi.Component(length2, angle4, angle5, Fit.Inner, code2, quantity);
                // angle6 and angle7, at p9 and pT10, bound the Center piece in slot 7. angle7 then
                // starts piece3 and angle3 at p7 ends piece4.
                piece7 = new eProfilevaPhoi.Component(length7, angle6, angle7, Fit.Center, code7, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle7, angle1, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle2, angle3, Fit.Inner, code4, quantity);
                piece6 = new eProfilevaPhoi.Component(length6, angle3, angle4, Fit.Center, code6, quantity);

            }

            // Case 34 shifts pK9 to pK10 with Option1 and keeps a plain inner line on p11 to p12.
            // It fills slots 1, 3, 4, 7 and 8, and piece1 gets the half additions.
            if (caseNo == 34)
            {
                Extent outerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p9, p10);
                Extent frameLine = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK9, pK10);
                Extent outerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p11, p12);
                Extent innerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT11, pT12);

                Extent offsetLine = SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(
                     frameLine, allowance / 2, SashCount.Option1);

                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p1, pK1);
                PointF ptB = SulyToado.PointCalculator.ProjectToXAgain(p1, pT1);
                PointF ptC = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine, p9.Y);
                PointF ptD = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine, pT10.Y);
                PointF ptE = new PointF(ptD.X, p10.Y);
                PointF ptF = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                     SulyToado.PointCalculator.IntersectLineAtY(p10, pT9, pT10), outerLine1);
                PointF ptG = SulyToado.PointCalculator.IntersectLineAtPointX(p11, p12, pT12);
                // ptH uses pK12.X minus the full allowance on innerLine2. The Center piece in slot
                // 8 runs from p11 to ptH.
                PointF ptH = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                     SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(innerLine2, pK12.X - allowance), outerLine2);
                //
                length1 = MathUtil.DistanceRoundedAlt(ptA, ptC) + allowance / 2 + pCongpd / 2;
                // piece3 runs from ptE, which has the shifted line's X at pT10's height and p10's
                // Y, to p11. Nothing is added.
                length3 = MathUtil.DistanceRoundedAlt(ptE, p11);
                length4 = MathUtil.DistanceRoundedAlt(ptG, ptB);
                length7 = MathUtil.DistanceRoundedAlt(p9, ptF);
                length8 = MathUtil.DistanceRoundedAlt(p11, ptH);
                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = GeometryMeasure.AngleAtVertexRounded(p1, p9, p10);
                float angle4 = angle3;
                float angle5 = GeometryMeasure.AngleAtVertexRounded(p10, p11, pT11),
                      angle6 = GeometryMeasure.AngleAtVertexRounded(pT11, p11, p12),
                      angle7 = GeometryMeasure.AngleAtVertexRounded(ptG, pT12, pT11);
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle2, angle3, Fit.Outer, code1, quantity);
                // angle3 at p9 and its copy angle4 cover piece1's end, both ends of piece7 and
                // piece3's start. angle7 at pT12 ends piece8 and starts piece4.
                piece7 = new eProfilevaPhoi.Component(length7, angle3, angle4, Fit.Center, code7, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle4, angle5, Fit.Outer, code3, quantity);
                piece8 = new eProfilevaPhoi.Component(length8, angle6, angle7, Fit.Center, code8, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle7, angle1, Fit.Inner, code4, quantity);
            }
            // Case 35 shifts pK11 to pK12 with Option1 and keeps a plain inner line on p9 to p10.
            // It fills slots 1, 2, 3, 7 and 8, and piece1 gets the half additions.
            if (caseNo == 35)
            {
                Extent outerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p9, p10);
                Extent innerLine1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT9, pT10);
                Extent outerLine2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(p11, p12);
                Extent offsetLine = SulyDuonghinhhoc.SlopeLines.OffsetSlopeLine(
                    SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pK11, pK12), allowance / 2, SashCount.Option1);
                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p2, pK2);
                PointF ptB = SulyToado.PointCalculator.ProjectToXCopy(p2, pT2);
                PointF ptC = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine, p12.Y);
                PointF ptD = SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(offsetLine, pT11.Y);
                PointF ptE = new PointF(ptD.X, p11.Y);
                PointF ptF = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                     SulyToado.PointCalculator.IntersectLineAtY(p11, pT11, pT12), outerLine2);
                PointF ptG = SulyToado.PointCalculator.IntersectLineAtPointX(p9, p10, pT9);
                // ptH uses pK9.X plus the full allowance on innerLine1. The Center piece in slot 7
                // runs from ptH to p10.
                PointF ptH = SulyDuonghinhhoc.SlopeLines.PerpendicularIntersection(
                     SulyDuonghinhhoc.SlopeLines.PointOnLineAtX(innerLine1, pK9.X + allowance), outerLine1);

                //
                length1 = MathUtil.DistanceRoundedAlt(ptC, ptA) + allowance / 2 + pCongpd / 2;
                // piece2 runs from ptB, derived from p2 and pT2, to ptG on the p9 to p10 edge at
                // pT9.
                length2 = MathUtil.DistanceRoundedAlt(ptB, ptG);
                length3 = MathUtil.DistanceRoundedAlt(p10, ptE);

                length7 = MathUtil.DistanceRoundedAlt(ptH, p10);
                length8 = MathUtil.DistanceRoundedAlt(ptF, p12);
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = GeometryMeasure.AngleAtVertexRounded(ptG, pT9, pT10),
                      angle4 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pT10),
                      angle5 = GeometryMeasure.AngleAtVertexRounded(pT10, p10, p11),
                      angle6 = GeometryMeasure.AngleAtVertexRounded(p11, p12, p2);
                float angle7 = angle6;
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle6, angle1, Fit.Outer, code1, quantity);
                // angle3 at pT9 ends piece2 and starts piece7. angle6 at p12 and its copy angle7
                // cover piece3's end, both ends of piece8 and piece1's start.
                piece2 = new eProfilevaPhoi.Component(length2, angle2, angle3, Fit.Inner, code2, quantity);
                piece7 = new eProfilevaPhoi.Component(length7, angle3, angle4, Fit.Center, code7, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle5, angle7, Fit.Outer, code3, quantity);
                piece8 = new eProfilevaPhoi.Component(length8, angle7, angle6, Fit.Center, code8, quantity);
            }
            // Case 50 builds four pieces along pK1 to pK7, p7 to p9, pK9 to pK4 and p4 to p1. The
            // two Outer pieces get allowance and pCongpd in full.
            if (caseNo == 50)
            {
                length1 = MathUtil.DistanceRoundedAlt(pK1, pK7) + allowance + pCongpd;
                length2 = MathUtil.DistanceRoundedAlt(p7, p9);
                length3 = MathUtil.DistanceRoundedAlt(pK9, pK4) + allowance + pCongpd;
                length4 = MathUtil.DistanceRoundedAlt(p4, p1);
                //
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                // angle1 and angle2 both use p1 as the middle argument with pK1 as one side.
                // angle2 starts piece1 and angle1 ends piece4, and every other end stays at 90.
                float angle2 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                float angle3 = 90f,
                      angle4 = 90f,
                      angle5 = 90f,
                      angle6 = 90f,
                      angle7 = 90f,
                      angle8 = 90f;

                //
                piece1 = new eProfilevaPhoi.Component(length1, angle2, angle5, Fit.Outer, code1, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle6, angle7, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle8, angle3, Fit.Outer, code3, quantity);
                // Example: with allowance 4, pCongpd 6 and a measured 1500 from pK1 to pK7,
                // length1 is 1510, while length4 from p4 to p1 is used as measured.
                piece4 = new eProfilevaPhoi.Component(length4, angle4, angle1, Fit.Inner, code4, quantity);
            }
            // Case 51 builds four pieces along pK6 to pK2, p2 to p3, pK3 to pK7 and p7 to p6, with
            // the full additions on pieces 1 and 3.
            if (caseNo == 51)
            {
                length1 = MathUtil.DistanceRoundedAlt(pK6, pK2) + allowance + pCongpd;
                length2 = MathUtil.DistanceRoundedAlt(p2, p3);
                length3 = MathUtil.DistanceRoundedAlt(pK3, pK7) + allowance + pCongpd;
                length4 = MathUtil.DistanceRoundedAlt(p7, p6);

                // angle1 and angle2 use p2 as the middle argument with pK2 as one side. angle1
                // ends piece1 and angle2 starts piece2.
                float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2),
                      angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3),
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = 90f,
                      angle6 = 90f,
                      angle7 = 90f,
                      angle8 = 90f;

                // All other ends in case 51 are passed 90.
                piece1 = new eProfilevaPhoi.Component(length1, angle6, angle1, Fit.Outer, code1, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle2, angle3, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle4, angle7, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle8, angle5, Fit.Inner, code4, quantity);
            }
            // Case 52 builds four pieces along pK9 to pK8, p8 to p3, pK3 to pK4 and p4 to p9, with
            // every angle at 90 and the full additions on pieces 1 and 3.
            if (caseNo == 52)
            {
                length1 = MathUtil.DistanceRoundedAlt(pK9, pK8) + allowance + pCongpd;
                length2 = MathUtil.DistanceRoundedAlt(p8, p3);
                length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + allowance + pCongpd;
                length4 = MathUtil.DistanceRoundedAlt(p4, p9);

                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = 90f,
                      angle6 = 90f,
                      angle7 = 90f,
                      angle8 = 90f;
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle8, angle5, Fit.Outer, code1, quantity);
                // Because all eight angle variables hold 90, the way they are spread across the
                // constructors has no effect on the pieces' values.
                piece2 = new eProfilevaPhoi.Component(length2, angle6, angle1, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle2, angle3, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle4, angle7, Fit.Inner, code4, quantity);
            }
            // Case 53 builds four pieces along pK5 to pK7, p7 to p3, pK3 to pK4 and p4 to p5,
            // again with all angles at 90 and full additions on pieces 1 and 3.
            if (caseNo == 53)
            {
                length1 = MathUtil.DistanceRoundedAlt(pK5, pK7) + allowance + pCongpd;
                length2 = MathUtil.DistanceRoundedAlt(p7, p3);
                length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + allowance + pCongpd;
                length4 = MathUtil.DistanceRoundedAlt(p4, p5);

                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = 90f,
                      angle6 = 90f,
                      angle7 = 90f,
                      angle8 = 90f;

                // Example: pK5 to pK7 measured as 1200, with allowance 4 and pCongpd 6, gives
                // length1 = 1210.
                piece1 = new eProfilevaPhoi.Component(length1, angle6, angle7, Fit.Outer, code1, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle8, angle1, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle2, angle3, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle4, angle5, Fit.Inner, code4, quantity);
            }
            // Case numbers 61 and 62 share one block. They build only piece3 and piece5 from the
            // first centre point ptam with its two radius values R and RK.
            if (caseNo == 61 || caseNo == 62)
            {
                // ptA is found with CircleIntersectAtYOfPointBy from p5, ptam and RK, using
                // Anchor.eBentrai. ptB is found from p8 with Anchor.eBenphai. piece3 spans the
                // two.
                PointF ptA = SulyToado.PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
                PointF ptB = SulyToado.PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam, RK, Anchor.eBenphai);

                length3 = MathUtil.DistanceRoundedAlt(ptA, ptB);
                // length5 is the arc length that CircleArcs.ArcLengthRounded returns for R between
                // p5 and p8. Nothing is added to either length in this case.
                length5 = CircleArcs.ArcLengthRounded(R, p5, p8);
                //
                float angle1 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p8),
                      angle2 = angle1,
                      angle3 = angle1,
                      angle4 = angle1;
                //
                piece3 = new eProfilevaPhoi.Component(length3, angle4, angle1, Fit.Outer, code3, quantity);
                // All four angle variables hold the one value returned by
                // IntersectionTriangleAreaRounded for ptam, R, p5 and p8, so both pieces receive
                // it at both ends. In this file, Fit.Far is passed only to pieces whose length
                // includes an ArcLengthRounded result.
                piece5 = new eProfilevaPhoi.Component(length5, angle2, angle3, Fit.Far, code5, quantity);
            }
            // Case numbers 63 and 64 share one block. It builds pieces 2, 3, 4 and 5: two Inner
            // pieces that end on the circle, the straight piece3 with full additions, and an arc
            // piece.
            if (caseNo == 63 || caseNo == 64)
            {
                // CircleIntersectAtX with ptam, R, pT8 and Anchor.eBentren gives ptA, the circle
                // end of piece2. ptD does the same at pT5 for piece4.
                PointF ptA = SulyToado.PointCalculator.CircleIntersectAtX(ptam, R, pT8, Anchor.eBentren);

                PointF ptB = SulyToado.PointCalculator.ProjectToXAgain(p3, pT3);

                PointF ptC = SulyToado.PointCalculator.ProjectToXAgain(p4, pT4);

                PointF ptD = SulyToado.PointCalculator.CircleIntersectAtX(ptam, R, pT5, Anchor.eBentren);

                // ptE and ptF are taken on the circle at X values pK5.X minus half the allowance
                // and pK8.X plus half. The arc between them is length5. With pK5.X at 500 and
                // allowance 4, ptE is looked up at X = 498.
                PointF ptE = SulyToado.PointCalculator.CircleIntersectAtXValue(ptam, R, pK5.X - allowance / 2, Anchor.eBentren);

                PointF ptF = SulyToado.PointCalculator.CircleIntersectAtXValue(ptam, R, pK8.X + allowance / 2, Anchor.eBentren);

                length2 = MathUtil.DistanceRoundedAlt(ptA, ptB);

                length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + allowance + pCongpd;

                length4 = MathUtil.DistanceRoundedAlt(ptC, ptD);

                // The allowance reaches the arc piece only through the shifted X values of ptE and
                // ptF. No amount is added to length5 after measuring.
                length5 = CircleArcs.ArcLengthRounded(R, ptE, ptF);

                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK5, pK4),
                      angle6 = angle5,
                      angle7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK8, pK3),
                      angle8 = angle7;
                //
                piece2 = new eProfilevaPhoi.Component(length2, angle8, angle1, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle2, angle3, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle4, angle5, Fit.Inner, code4, quantity);
                // angle5 (from pK5 and pK4) ends piece4 and starts piece5. angle7 (from pK8 and
                // pK3) ends piece5 and starts piece2. piece3 stays at 90 on both ends.
                piece5 = new eProfilevaPhoi.Component(length5, angle6, angle7, Fit.Far, code5, quantity);
            }

            // Case 65 builds two straight Outer pieces, 1 and 3, between points on the RK circle,
            // and two Far pieces, 5 and 6.
            if (caseNo == 65)
            {
                // ptA and ptB are the RK circle points found from pT6 with Anchor.eBentrai and
                // from pT7 with Anchor.eBenphai. piece1 spans them.
                PointF ptA = SulyToado.PointCalculator.CircleIntersectAtYFrom(ptam, RK, pT6, Anchor.eBentrai);
                PointF ptB = SulyToado.PointCalculator.CircleIntersectAtYFrom(ptam, RK, pT7, Anchor.eBenphai);
                PointF ptC = SulyToado.PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
                PointF ptD = SulyToado.PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam, RK, Anchor.eBenphai);

                length1 = MathUtil.DistanceRoundedAlt(ptA, ptB);

                length3 = MathUtil.DistanceRoundedAlt(ptC, ptD);

                length5 = CircleArcs.ArcLengthRounded(R, p5, p6);

                // length6 copies length5 instead of being measured, so both Far pieces get the arc
                // from p5 to p6.
                length6 = length5;
                // There are two measured values: A from p5 and p8, and B from pK6 and pK7. Tracing
                // the copies gives piece1 (B, B), piece6 (A, B), piece3 (A, A) and piece5 (B, A).
                float angle1 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p8),
                      angle2 = angle1,
                      angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK6, pK7),
                      angle4 = angle3,
                      angle5 = angle4,
                      angle6 = angle3,
                      angle7 = angle1,
                      angle8 = angle2;
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle5, angle4, Fit.Outer, code1, quantity);
                piece6 = new eProfilevaPhoi.Component(length6, angle7, angle6, Fit.Far, code6, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle1, angle8, Fit.Outer, code3, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle3, angle2, Fit.Far, code5, quantity);
            }
            // Case 66 builds six pieces: piece1 between RK circle points, two Inner pieces ending
            // on the R circle, piece3 with full additions, and two arc pieces.
            if (caseNo == 66)
            {
                PointF ptA = SulyToado.PointCalculator.CircleIntersectAtYFrom(ptam, RK, pT6, Anchor.eBentrai);

                PointF ptB = SulyToado.PointCalculator.CircleIntersectAtYFrom(ptam, RK, pT7, Anchor.eBenphai);

                PointF ptC = SulyToado.PointCalculator.CircleIntersectAtX(ptam, R, pT8, Anchor.eBentren);

                PointF ptD = SulyToado.PointCalculator.ProjectToXAgain(p3, pT3);

                PointF ptE = SulyToado.PointCalculator.CircleIntersectAtX(ptam, R, pT5, Anchor.eBentren);

                PointF ptF = SulyToado.PointCalculator.ProjectToXAgain(p4, pT4);

                PointF ptG = SulyToado.PointCalculator.CircleIntersectAtXValue(ptam, R, pK5.X - allowance / 2, Anchor.eBentren);

                PointF ptH = SulyToado.PointCalculator.CircleIntersectAtXValue(ptam, R, pK8.X + allowance / 2, Anchor.eBentren);

                length1 = MathUtil.DistanceRoundedAlt(ptA, ptB);
                length2 = MathUtil.DistanceRoundedAlt(ptC, ptD);
                length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + allowance + pCongpd;
                length4 = MathUtil.DistanceRoundedAlt(ptF, ptE);
                // The arc for piece5 runs from ptG, at pK5.X minus half the allowance, to p6. The
                // arc for piece6 runs from p7 to ptH, at pK8.X plus half.
                length5 = CircleArcs.ArcLengthRounded(R, ptG, p6);
                length6 = CircleArcs.ArcLengthRounded(R, p7, ptH);
                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK6, pK7),
                      angle6 = angle5,
                      angle7 = angle5,
                      angle8 = angle6,
                      angle9 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK8, pK3),
                      angle10 = angle9,
                      angle11 = angle9,
                      angle12 = angle10;
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle6, angle7, Fit.Outer, code1, quantity);
                // Call the value from pK6 and pK7 A and the value from pK8 and pK3 B. The copies
                // give piece1 (A, A), piece6 (A, B), piece2 (B, 90), piece3 (90, 90), piece4 (90,
                // B) and piece5 (B, A).
                piece6 = new eProfilevaPhoi.Component(length6, angle8, angle9, Fit.Far, code6, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle10, angle1, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle2, angle3, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle4, angle11, Fit.Inner, code4, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle12, angle5, Fit.Far, code5, quantity);
            }
            //
            if (caseNo == 67)
            {
                // Case 67 builds pieces 2, 3 and 5. piece3 runs from ptA, derived from p3 and pK3,
                // to ptB on the RK circle, and adds only half of pCongpd, with no allowance.
                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p3, pK3);

                PointF ptB = SulyToado.PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);

                PointF ptC = SulyToado.PointCalculator.CircleIntersectAtXBy(ptam, R, pK6, Anchor.eBentren);

                length2 = MathUtil.DistanceRoundedAlt(p6, p3);

                // Example: a measured 760 with pCongpd 6 gives length3 = 763, whatever the
                // allowance is.
                length3 = MathUtil.DistanceRoundedAlt(ptA, ptB) + pCongpd / 2;

                // ptC is the R circle point that CircleIntersectAtXBy gives for pK6, and the arc
                // piece runs from p5 to it.
                length5 = CircleArcs.ArcLengthRounded(R, p5, ptC);

                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3),
                      angle4 = angle3,
                      angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK6, pK3),
                      angle6 = angle5;
                //
                piece2 = new eProfilevaPhoi.Component(length2, angle6, angle1, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle2, angle3, Fit.Outer, code3, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle4, angle5, Fit.Far, code5, quantity);
            }
            // Case 68 builds pieces 3, 4 and 6. piece3 runs from ptB on the RK circle at p8 to
            // ptA, derived from p4 and pK4, and adds half of pCongpd.
            if (caseNo == 68)
            {
                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p4, pK4);

                PointF ptB = SulyToado.PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam, RK, Anchor.eBenphai);

                PointF ptC = SulyToado.PointCalculator.CircleIntersectAtXBy(ptam, R, pK7, Anchor.eBentren);

                // Example: 840 measured with pCongpd 6 gives length3 = 843; the allowance is not
                // used anywhere in this case.
                length3 = MathUtil.DistanceRoundedAlt(ptB, ptA) + pCongpd / 2;
                length4 = MathUtil.DistanceRoundedAlt(p4, p7);
                // The arc piece in slot 6 runs from ptC, the R circle point for pK7, to p8.
                length6 = CircleArcs.ArcLengthRounded(R, ptC, p8);

                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7),
                      angle4 = angle3,
                      angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, p4),
                      angle6 = angle5;
                //
                piece3 = new eProfilevaPhoi.Component(length3, angle6, angle1, Fit.Inner, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle2, angle3, Fit.Outer, code4, quantity);
                piece6 = new eProfilevaPhoi.Component(length6, angle4, angle5, Fit.Far, code6, quantity);
            }
            // Case 69 builds five pieces. piece1 starts at ptB, which has the RK circle X found at
            // pT6 and p6's Y, and adds half of pCongpd. piece3 keeps the full additions.
            if (caseNo == 69)
            {
                PointF ptA = SulyToado.PointCalculator.CircleIntersectAtYFrom(ptam, RK, pT6, Anchor.eBentrai);
                // ptB moves ptA onto p6's height while keeping ptA's X. PointF is a value type, so
                // ptA is not changed.
                PointF ptB = new PointF(ptA.X, p6.Y);

                PointF ptC = SulyToado.PointCalculator.ProjectToXCopy(p2, pK2);

                PointF ptD = SulyToado.PointCalculator.ProjectToXAgain(p4, pT4);

                PointF ptE = SulyToado.PointCalculator.CircleIntersectAtX(ptam, R, pT5, Anchor.eBentren);

                PointF ptF = SulyToado.PointCalculator.CircleIntersectAtXValue(ptam, R, pK5.X - allowance / 2, Anchor.eBentren);
                //
                length1 = MathUtil.DistanceRoundedAlt(ptB, ptC) + pCongpd / 2;
                length2 = MathUtil.DistanceRoundedAlt(p2, p3);
                // Only piece3 uses allowance directly. piece1 takes half of pCongpd alone, so with
                // pCongpd 6 and allowance 4 the two pieces gain 3 and 10.
                length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + allowance + pCongpd;
                length4 = MathUtil.DistanceRoundedAlt(ptD, ptE);
                // The arc runs from ptF, taken on the circle at pK5.X minus half the allowance, to
                // p6.
                length5 = CircleArcs.ArcLengthRounded(R, ptF, p6);

                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = 90f,
                      angle6 = 90f,
                      angle7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK5, pK4),
                      angle8 = angle7,
                      angle9 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK6, pK2),
                      angle10 = angle9;
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle10, angle1, Fit.Outer, code1, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle2, angle3, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle4, angle5, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle6, angle7, Fit.Inner, code4, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle8, angle9, Fit.Far, code5, quantity);
            }

            // Case 70 mirrors case 69 on the right: piece1 ends at ptC with half of pCongpd,
            // piece3 keeps the full additions, and the arc piece is stored in slot 6.
            if (caseNo == 70)
            {
                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p1, pK1);

                PointF ptB = SulyToado.PointCalculator.CircleIntersectAtYFrom(ptam, RK, pT7, Anchor.eBenphai);

                // ptC keeps the X of the RK circle point at pT7 and takes p7's Y.
                PointF ptC = new PointF(ptB.X, p7.Y);

                PointF ptD = SulyToado.PointCalculator.CircleIntersectAtX(ptam, R, pT8, Anchor.eBentren);

                PointF ptE = SulyToado.PointCalculator.ProjectToXAgain(p3, pT3);

                PointF ptF = SulyToado.PointCalculator.CircleIntersectAtXValue(ptam, R, pK8.X + allowance / 2, Anchor.eBentren);

                // Example: ptA to ptC measured as 910 with pCongpd 6 gives length1 = 913.
                length1 = MathUtil.DistanceRoundedAlt(ptA, ptC) + pCongpd / 2;
                length2 = MathUtil.DistanceRoundedAlt(ptD, ptE);
                length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + allowance + pCongpd;
                length4 = MathUtil.DistanceRoundedAlt(p4, p1);

                // The arc in slot 6 runs from p7 to ptF, taken on the circle at pK8.X plus half
                // the allowance.
                length6 = CircleArcs.ArcLengthRounded(R, p7, ptF);

                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = 90f,
                      angle6 = 90f,
                      angle7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK7, pK1),
                      angle8 = angle7,
                      angle9 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK8, pK3),
                      angle10 = angle9;
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle2, angle7, Fit.Outer, code1, quantity);
                piece6 = new eProfilevaPhoi.Component(length6, angle8, angle9, Fit.Far, code6, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle10, angle3, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle4, angle5, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle6, angle1, Fit.Inner, code4, quantity);
            }
            // Case 71 builds pieces 1, 2, 3 and 5. Outer pieces 1 and 3 each add half of pCongpd
            // and no allowance, and the arc piece runs from p5 to p6.
            if (caseNo == 71)
            {
                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p2, pK2);

                PointF ptB = SulyToado.PointCalculator.ProjectToXCopy(p3, pK3);

                PointF ptC = SulyToado.PointCalculator.CircleIntersectAtYFrom(ptam, RK, pT6, Anchor.eBentrai);

                // ptD comes from ProjectToX with p6 and the RK circle point ptC, and is the far
                // end of piece1.
                PointF ptD = SulyToado.PointCalculator.ProjectToX(p6, ptC);

                PointF ptE = SulyToado.PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);

                // With pCongpd 6, length1 and length3 each gain 3, so 6 is added across the two
                // Outer pieces.
                length1 = MathUtil.DistanceRoundedAlt(ptD, ptA) + pCongpd / 2;
                length2 = MathUtil.DistanceRoundedAlt(p2, p3);
                length3 = MathUtil.DistanceRoundedAlt(ptB, ptE) + pCongpd / 2;
                // Call the value from p5 and p3 A and the value from p6 and pK6 B. piece1 is (B,
                // 90), piece3 is (90, A) and piece5 is (A, B).
                length5 = CircleArcs.ArcLengthRounded(R, p5, p6);
                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3),
                      angle6 = angle5,
                      angle7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6),
                      angle8 = angle7;
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle8, angle1, Fit.Outer, code1, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle2, angle3, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle4, angle5, Fit.Outer, code3, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle6, angle7, Fit.Far, code5, quantity);
            }
            // Case 72 mirrors case 71 on the right. It builds pieces 1, 3, 4 and 6 with the arc
            // from p7 to p8 in slot 6, and half of pCongpd on pieces 1 and 3.
            if (caseNo == 72)
            {
                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p1, pK1);

                PointF ptB = SulyToado.PointCalculator.ProjectToXCopy(p4, pK4);

                PointF ptC = SulyToado.PointCalculator.CircleIntersectAtYFrom(ptam, RK, pT7, Anchor.eBenphai);

                PointF ptD = new PointF(ptC.X, p7.Y);

                PointF ptE = SulyToado.PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam, RK, Anchor.eBenphai);

                // ptF, the RK circle point found from p7, is used only as the middle argument of
                // angle5.
                PointF ptF = SulyToado.PointCalculator.CircleIntersectAtYOfPointBy(p7, ptam, RK, Anchor.eBenphai);

                // ptD keeps ptC's X and takes p7's Y, so piece1 runs from ptA to a point at p7's
                // height.
                length1 = MathUtil.DistanceRoundedAlt(ptA, ptD) + pCongpd / 2;

                length3 = MathUtil.DistanceRoundedAlt(ptE, ptB) + pCongpd / 2;

                length4 = MathUtil.DistanceRoundedAlt(p4, p1);

                length6 = CircleArcs.ArcLengthRounded(R, p7, p8);

                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = GeometryMeasure.AngleAtVertexRounded(p7, ptF, pK7),
                      angle6 = angle5,
                      angle7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, p4),
                      angle8 = angle7;
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle2, angle5, Fit.Outer, code1, quantity);
                // angle5 ends piece1 and starts piece6. angle7, from p8 and p4, ends piece6 and
                // starts piece3. piece4 stays at 90 on both ends.
                piece6 = new eProfilevaPhoi.Component(length6, angle6, angle7, Fit.Far, code6, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle8, angle3, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle4, angle1, Fit.Inner, code4, quantity);

            }
            // Case 73 builds five pieces. Two are arcs: p5 to p6 in slot 5, and p7 to the circle
            // point ptG for pK8 in slot 6. Only piece3 gets an addition, half of pCongpd.
            if (caseNo == 73)
            {
                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p3, pK3);
                PointF ptB = SulyToado.PointCalculator.ProjectToXAgain(p3, pT3);
                PointF ptC = SulyToado.PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);

                PointF ptD = SulyToado.PointCalculator.CircleIntersectAtYFrom(ptam, RK, pT6, Anchor.eBentrai);

                PointF ptE = SulyToado.PointCalculator.CircleIntersectAtYFrom(ptam, RK, pT7, Anchor.eBenphai);

                PointF ptF = SulyToado.PointCalculator.CircleIntersectAtX(ptam, R, pT8, Anchor.eBentren);

                PointF ptG = SulyToado.PointCalculator.CircleIntersectAtXBy(ptam, R, pK8, Anchor.eBentren);

                // piece1 spans the RK circle points found at pT6 and pT7, with nothing added.
                length1 = MathUtil.DistanceRoundedAlt(ptD, ptE);

                length2 = MathUtil.DistanceRoundedAlt(ptF, ptB);

                length3 = MathUtil.DistanceRoundedAlt(ptA, ptC) + pCongpd / 2;

                length5 = CircleArcs.ArcLengthRounded(R, p5, p6);

                // Unlike the first arc, the second one ends at a point derived from pK8 rather
                // than at a corner point.
                length6 = CircleArcs.ArcLengthRounded(R, p7, ptG);

                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3),
                      angle4 = angle3,
                      angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, p7),
                      angle6 = angle5,
                      angle7 = angle5,
                      angle8 = angle6,
                      angle9 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK8, pK3),
                      angle10 = angle9;
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle6, angle7, Fit.Outer, code1, quantity);
                // Call A the value from p5 and p3, B from p6 and p7, and C from pK8 and pK3. The
                // pieces get piece1 (B, B), piece6 (B, C), piece2 (C, 90), piece3 (90, A) and
                // piece5 (A, B).
                piece6 = new eProfilevaPhoi.Component(length6, angle8, angle9, Fit.Far, code6, quantity);
                piece2 = new eProfilevaPhoi.Component(length2, angle10, angle1, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle2, angle3, Fit.Outer, code3, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle4, angle5, Fit.Far, code5, quantity);
            }
            // Case 74 is the right-side counterpart of case 73. The arcs are ptG to p6 in slot 5
            // and p7 to p8 in slot 6, and piece3 gets half of pCongpd.
            if (caseNo == 74)
            {
                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p4, pK4);
                PointF ptB = SulyToado.PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam, RK, Anchor.eBenphai);
                PointF ptC = SulyToado.PointCalculator.CircleIntersectAtYFrom(ptam, RK, pT6, Anchor.eBentrai);
                PointF ptD = SulyToado.PointCalculator.CircleIntersectAtYFrom(ptam, RK, pT7, Anchor.eBenphai);
                PointF ptE = SulyToado.PointCalculator.CircleIntersectAtX(ptam, R, pT5, Anchor.eBentren);
                PointF ptF = SulyToado.PointCalculator.ProjectToXAgain(p4, pT4);
                PointF ptG = SulyToado.PointCalculator.CircleIntersectAtXBy(ptam, R, pK5, Anchor.eBentren);

                // piece1 spans the two RK circle points found at pT6 and pT7, exactly as in case
                // 73.
                length1 = MathUtil.DistanceRoundedAlt(ptC, ptD);

                // Example: ptB to ptA measured as 780 with pCongpd 6 gives length3 = 783.
                length3 = MathUtil.DistanceRoundedAlt(ptB, ptA) + pCongpd / 2;

                length4 = MathUtil.DistanceRoundedAlt(ptF, ptE);

                length5 = CircleArcs.ArcLengthRounded(R, ptG, p6);

                length6 = CircleArcs.ArcLengthRounded(R, p7, p8);

                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK5, pK4),
                      angle4 = angle3,
                      angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK6, pK7),
                      angle6 = angle5,
                      angle7 = angle5,
                      angle8 = angle6,
                      angle9 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, p4),
                      angle10 = angle9;
                //
                piece1 = new eProfilevaPhoi.Component(length1, angle6, angle7, Fit.Outer, code1, quantity);
                // With A from pK5 and pK4, B from pK6 and pK7, and C from p8 and p4: piece1 (B,
                // B), piece6 (B, C), piece3 (C, 90), piece4 (90, A), piece5 (A, B).
                piece6 = new eProfilevaPhoi.Component(length6, angle8, angle9, Fit.Far, code6, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle10, angle1, Fit.Inner, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle2, angle3, Fit.Outer, code4, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle4, angle5, Fit.Far, code5, quantity);
            }
            // Case 81 uses both centre points. piece3 runs between the RK circle point at p5 and
            // the R2K circle point at p8. piece5 combines two arcs and a straight part.
            if (caseNo == 81)
            {
                PointF ptA = SulyToado.PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);

                // The far end of piece3 is computed inline from p8, ptam2 and R2K with
                // Anchor.eBenphai. The near end, ptA, uses ptam and RK.
                length3 = MathUtil.DistanceRoundedAlt(SulyToado.PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam2, R2K, Anchor.eBenphai), ptA);

                float arcLength1 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float straightLength = MathUtil.DistanceRoundedAlt(p6, p7);
                float arcLength2 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                // length5 adds the arc on R from p5 to p6, the straight run p6 to p7, and the arc
                // on R2 from p7 to p8. Example: arcs of 600 and 400 with a 250 run give 1250.
                length5 = arcLength1 + straightLength + arcLength2;

                //
                float angle1 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p8),
                      angle2 = angle1,
                      angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, p5),
                      angle4 = angle3;
                //
                piece3 = new eProfilevaPhoi.Component(length3, angle4, angle1, Fit.Outer, code3, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle2, angle3, Fit.Far, code5, quantity);
            }
            // Case 82 builds pieces 2, 3 and 5. The compound arc ends at ptD, the R2 circle point
            // for pK8, and piece3 adds half of pCongpd.
            if (caseNo == 82)
            {
                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p3, pK3);

                PointF ptB = SulyToado.PointCalculator.ProjectToXAgain(p3, pT3);

                PointF ptC = SulyToado.PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);

                PointF ptD = SulyToado.PointCalculator.CircleIntersectAtXBy(ptam2, R2, pK8, Anchor.eBentren);

                // piece2 runs from the R2 circle point at pT8, computed inline, to ptB, derived
                // from p3 and pT3.
                length2 = MathUtil.DistanceRoundedAlt(SulyToado.PointCalculator.CircleIntersectAtX(ptam2, R2, pT8, Anchor.eBentren), ptB);

                length3 = MathUtil.DistanceRoundedAlt(ptA, ptC) + pCongpd / 2;

                float arcLength1 = CircleArcs.ArcLengthRounded(R, p5, p6);
                float straightLength = MathUtil.DistanceRoundedAlt(p6, p7);
                float arcLength2 = CircleArcs.ArcLengthRounded(R2, p7, ptD);
                // length5 sums the R arc p5 to p6, the run p6 to p7, and the R2 arc p7 to ptD, so
                // only the last part depends on pK8.
                length5 = arcLength1 + straightLength + arcLength2;

                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3),
                      angle4 = angle3,
                      angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, pK8, pK3),
                      angle6 = angle5;
                //
                piece2 = new eProfilevaPhoi.Component(length2, angle6, angle1, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle2, angle3, Fit.Outer, code3, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle4, angle5, Fit.Far, code5, quantity);
            }

            // Case 83 builds pieces 2, 3 and 5. The Far piece is one arc plus one straight run,
            // and only piece3 gets half of pCongpd.
            if (caseNo == 83)
            {
                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p2, pK2);

                PointF ptB = SulyToado.PointCalculator.ProjectToXCopy(p3, pK3);

                PointF ptC = SulyToado.PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);

                length2 = MathUtil.DistanceRoundedAlt(p2, p3);

                length3 = MathUtil.DistanceRoundedAlt(ptB, ptC) + pCongpd / 2;

                float arcLength = CircleArcs.ArcLengthRounded(R, p5, p6);
                float straightLength = MathUtil.DistanceRoundedAlt(p6, ptA);
                // Example: an arc of 550 from p5 to p6 and a run of 320 from p6 to ptA give
                // length5 = 870.
                length5 = arcLength + straightLength;

                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3);
                float angle6 = angle5;
                piece2 = new eProfilevaPhoi.Component(length2, angle2, angle3, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle4, angle5, Fit.Outer, code3, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle6, angle1, Fit.Far, code5, quantity);
            }
            // Case 84 builds pieces 3, 4 and 5. piece3 runs from the R2K circle point at p8 to ptA
            // with half of pCongpd, and piece4 ends on the R circle at pT5.
            if (caseNo == 84)
            {
                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p4, pK4);

                // ptB serves twice: it is the start of piece3 and the middle argument of angle5.
                PointF ptB = SulyToado.PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam2, R2K, Anchor.eBenphai);

                PointF ptC = SulyToado.PointCalculator.ProjectToXAgain(p4, pT4);

                PointF ptD = SulyToado.PointCalculator.CircleIntersectAtX(ptam, R, pT5, Anchor.eBentren);

                PointF ptE = SulyToado.PointCalculator.CircleIntersectAtXBy(ptam, R, pK5, Anchor.eBentren);

                length3 = MathUtil.DistanceRoundedAlt(ptB, ptA) + pCongpd / 2;

                length4 = MathUtil.DistanceRoundedAlt(ptC, ptD);

                float arcLength1 = CircleArcs.ArcLengthRounded(R, ptE, p6);
                float straightLength = MathUtil.DistanceRoundedAlt(p6, p7);
                float arcLength2 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                // The Far length starts on the R circle at ptE, the point for pK5, then adds the
                // run p6 to p7 and the R2 arc from p7 to p8.
                length5 = arcLength1 + straightLength + arcLength2;

                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK5, pK4),
                      angle4 = angle3,
                      angle5 = GeometryMeasure.AngleAtVertexRounded(pK8, ptB, p4);
                // angle6 copies angle5, so piece3's start and piece5's end share one value, and
                // angle3 links piece4 to piece5.
                float angle6 = angle5;
                piece3 = new eProfilevaPhoi.Component(length3, angle6, angle1, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle2, angle3, Fit.Inner, code4, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle4, angle5, Fit.Far, code5, quantity);
            }

            // Case 85 builds pieces 3, 4 and 5. The Far piece is a straight run from ptC, derived
            // from p1 and pK1, to p7, plus the R2 arc from p7 to p8.
            if (caseNo == 85)
            {
                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p4, pK4);

                PointF ptB = SulyToado.PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam2, R2K, Anchor.eBenphai);

                PointF ptC = SulyToado.PointCalculator.ProjectToXCopy(p1, pK1);

                length3 = MathUtil.DistanceRoundedAlt(ptB, ptA) + pCongpd / 2;

                length4 = MathUtil.DistanceRoundedAlt(p4, p1);

                float straightLength = MathUtil.DistanceRoundedAlt(ptC, p7);
                float arcLength = CircleArcs.ArcLengthRounded(R2, p7, p8);
                // Example: a run of 700 plus an arc of 380 gives length5 = 1080.
                length5 = straightLength + arcLength;

                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = GeometryMeasure.AngleAtVertexRounded(pK8, ptB, p4);
                // angle5 is measured with ptB as the middle argument. It starts piece3 and ends
                // piece5; piece4 stays at 90 on both ends.
                float angle6 = angle5;
                piece3 = new eProfilevaPhoi.Component(length3, angle6, angle3, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle4, angle1, Fit.Inner, code4, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle2, angle5, Fit.Far, code5, quantity);
            }

            // Case 86 builds pieces 2, 3 and 5 on the R circle. The arc runs from p5 to ptC, the
            // circle point for pK6, and piece3 gets half of pCongpd.
            if (caseNo == 86)
            {
                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p3, pK3);

                PointF ptB = SulyToado.PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);

                PointF ptC = SulyToado.PointCalculator.CircleIntersectAtXBy(ptam, R, pK6, Anchor.eBentren);

                length2 = MathUtil.DistanceRoundedAlt(p6, p3);

                length3 = MathUtil.DistanceRoundedAlt(ptA, ptB) + pCongpd / 2;

                // The arc length here ends at a point derived from pK6, not at the corner p6 used
                // for piece2.
                length5 = CircleArcs.ArcLengthRounded(R, p5, ptC);

                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p3, p5),
                      angle4 = angle3,
                      angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, p3);
                // Call A the value for p3 and p5 and B the value for p6 and p3. piece2 starts with
                // B, piece3 ends with A, and piece5 carries A then B.
                float angle6 = angle5;
                //
                piece2 = new eProfilevaPhoi.Component(length2, angle6, angle1, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle2, angle3, Fit.Outer, code3, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle4, angle5, Fit.Far, code5, quantity);
            }
            // Case 87 builds pieces 3, 4 and 5 on the second centre ptam2. The arc runs from ptC,
            // the R2 circle point for pK7, to p8, and piece3 gets half of pCongpd.
            if (caseNo == 87)
            {
                PointF ptA = SulyToado.PointCalculator.ProjectToXCopy(p4, pK4);

                // ptB is the R2K circle point found from p8 with Anchor.eBenphai; piece3 runs from
                // it to ptA.
                PointF ptB = SulyToado.PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam2, R2K, Anchor.eBenphai);

                PointF ptC = SulyToado.PointCalculator.CircleIntersectAtXBy(ptam2, R2, pK7, Anchor.eBentren);

                length3 = MathUtil.DistanceRoundedAlt(ptB, ptA) + pCongpd / 2;

                length4 = MathUtil.DistanceRoundedAlt(p4, p7);

                // Both angle values in this case also come from ptam2 and R2, so nothing in case
                // 87 reads ptam, R or RK.
                length5 = CircleArcs.ArcLengthRounded(R2, ptC, p8);

                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p7, p4),
                      angle4 = angle3,
                      angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, p4);
                float angle6 = angle5;
                piece3 = new eProfilevaPhoi.Component(length3, angle6, angle1, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle2, angle3, Fit.Inner, code4, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle4, angle5, Fit.Far, code5, quantity);
            }
            // Case 91 builds pieces 2, 3, 4 and 5 with every angle at 90. piece3 adds pCongpd in
            // full but no allowance, and the Far piece spans both circles.
            if (caseNo == 91)
            {
                PointF ptA = SulyToado.PointCalculator.ProjectToXAgain(p3, pT3);

                PointF ptB = SulyToado.PointCalculator.CircleIntersectAtX(ptam2, R2, pT8, Anchor.eBentren);

                PointF ptC = SulyToado.PointCalculator.CircleIntersectAtX(ptam, R, pT5, Anchor.eBentren);

                PointF ptD = SulyToado.PointCalculator.ProjectToXAgain(p4, pT4);

                PointF ptE = SulyToado.PointCalculator.CircleIntersectAtXBy(ptam, R, pK5, Anchor.eBentren);

                PointF ptF = SulyToado.PointCalculator.CircleIntersectAtXBy(ptam2, R2, pK8, Anchor.eBentren);

                length2 = MathUtil.DistanceRoundedAlt(ptB, ptA);

                // Example: pK3 to pK4 measured as 1500 with pCongpd 6 gives length3 = 1506,
                // whatever the allowance is.
                length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;

                length4 = MathUtil.DistanceRoundedAlt(ptD, ptC);

                float arcLength1 = CircleArcs.ArcLengthRounded(R, ptE, p6);
                float straightLength = MathUtil.DistanceRoundedAlt(p6, p7);
                float arcLength2 = CircleArcs.ArcLengthRounded(R2, p7, ptF);
                // length5 sums the R arc from ptE (for pK5) to p6, the run p6 to p7, and the R2
                // arc from p7 to ptF (for pK8).
                length5 = arcLength1 + straightLength + arcLength2;

                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = 90f,
                      angle6 = 90f,
                      angle7 = 90f,
                      angle8 = 90f;
                //
                piece2 = new eProfilevaPhoi.Component(length2, angle8, angle1, Fit.Inner, code2, quantity);
                // All eight angle variables hold 90, so the order in which they are passed makes
                // no difference here.
                piece3 = new eProfilevaPhoi.Component(length3, angle2, angle3, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle4, angle5, Fit.Inner, code4, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle6, angle7, Fit.Far, code5, quantity);
            }

            // Case 92 builds pieces 2, 3, 4 and 5 with all angles at 90. piece3 adds pCongpd
            // alone, and the Far piece is an R arc from ptC plus a run from p6 to ptD.
            if (caseNo == 92)
            {
                PointF ptA = SulyToado.PointCalculator.ProjectToXAgain(p4, pT4);

                PointF ptB = SulyToado.PointCalculator.CircleIntersectAtX(ptam, R, pT5, Anchor.eBentren);

                PointF ptC = SulyToado.PointCalculator.CircleIntersectAtXBy(ptam, R, pK5, Anchor.eBentren);

                PointF ptD = SulyToado.PointCalculator.ProjectToXCopy(p2, pK2);

                length2 = MathUtil.DistanceRoundedAlt(p2, p3);

                // Same rule as case 91: pCongpd is added in full and allowance is not used by any
                // length in this case.
                length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;

                length4 = MathUtil.DistanceRoundedAlt(ptA, ptB);

                float arcLength = CircleArcs.ArcLengthRounded(R, ptC, p6);
                float straightLength = MathUtil.DistanceRoundedAlt(p6, ptD);
                // Example: an arc of 480 plus a run of 260 gives length5 = 740.
                length5 = arcLength + straightLength;

                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = 90f,
                      angle6 = 90f,
                      angle7 = 90f,
                      angle8 = 90f;
                //
                piece2 = new eProfilevaPhoi.Component(length2, angle2, angle3, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle4, angle5, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle6, angle7, Fit.Inner, code4, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle8, angle1, Fit.Far, code5, quantity);
            }
            // Case 93 is the right-side counterpart of case 92. The Far piece is a run from ptC,
            // derived from p1 and pK1, to p7, plus the R2 arc from p7 to ptD.
            if (caseNo == 93)
            {
                PointF ptA = SulyToado.PointCalculator.ProjectToXAgain(p3, pT3);

                PointF ptB = SulyToado.PointCalculator.CircleIntersectAtX(ptam2, R2, pT8, Anchor.eBentren);

                PointF ptC = SulyToado.PointCalculator.ProjectToXCopy(p1, pK1);

                PointF ptD = SulyToado.PointCalculator.CircleIntersectAtXBy(ptam2, R2, pK8, Anchor.eBentren);

                length2 = MathUtil.DistanceRoundedAlt(ptB, ptA);

                length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;

                length4 = MathUtil.DistanceRoundedAlt(p4, p1);

                float straightLength = MathUtil.DistanceRoundedAlt(ptC, p7);
                float arcLength = CircleArcs.ArcLengthRounded(R2, p7, ptD);
                // Every angle in this case is 90 and piece3 again adds pCongpd alone.
                length5 = straightLength + arcLength;
                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = 90f,
                      angle6 = 90f,
                      angle7 = 90f,
                      angle8 = 90f;
                //
                piece2 = new eProfilevaPhoi.Component(length2, angle8, angle3, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle4, angle5, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle6, angle1, Fit.Inner, code4, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle2, angle7, Fit.Far, code5, quantity);
            }
            // Case 94 builds pieces 2, 3 and 5. The Far piece is the straight run from p4 to p5
            // plus the R arc from p5 to ptA, the circle point for pK6.
            if (caseNo == 94)
            {
                PointF ptA = SulyToado.PointCalculator.CircleIntersectAtXBy(ptam, R, pK6, Anchor.eBentren);

                length2 = MathUtil.DistanceRoundedAlt(p6, p3);

                length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;

                float straightLength = MathUtil.DistanceRoundedAlt(p4, p5);
                float arcLength = CircleArcs.ArcLengthRounded(R, p5, ptA);
                // Example: a run of 300 and an arc of 520 give length5 = 820.
                length5 = straightLength + arcLength;

                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, p3);
                float angle6 = angle5;
                piece2 = new eProfilevaPhoi.Component(length2, angle6, angle1, Fit.Inner, code2, quantity);
                piece3 = new eProfilevaPhoi.Component(length3, angle2, angle3, Fit.Outer, code3, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle4, angle5, Fit.Far, code5, quantity);
            }
            // Case 95 builds pieces 3, 4 and 5. The Far piece is the straight run p8 to p3 plus
            // the R2 arc from ptA, the circle point for pK7, to p8.
            if (caseNo == 95)
            {
                PointF ptA = SulyToado.PointCalculator.CircleIntersectAtXBy(ptam2, R2, pK7, Anchor.eBentren);

                length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd;

                length4 = MathUtil.DistanceRoundedAlt(p4, p7);

                float straightLength = MathUtil.DistanceRoundedAlt(p8, p3);
                float arcLength = CircleArcs.ArcLengthRounded(R2, ptA, p8);
                // The measured value for p7 and p4 ends piece4 and starts piece5. Every other end
                // in this case is 90.
                length5 = straightLength + arcLength;

                //
                float angle1 = 90f,
                      angle2 = 90f,
                      angle3 = 90f,
                      angle4 = 90f,
                      angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p7, p4);
                float angle6 = angle5;
                piece3 = new eProfilevaPhoi.Component(length3, angle2, angle3, Fit.Outer, code3, quantity);
                piece4 = new eProfilevaPhoi.Component(length4, angle4, angle5, Fit.Inner, code4, quantity);
                piece5 = new eProfilevaPhoi.Component(length5, angle6, angle1, Fit.Far, code5, quantity);
            }
            //
            if (omitBottom)
            {
                // This runs after whichever case block ran, so omitBottom overrides that block.
                // Setting length3 to zero is what keeps slot 3 out; clearing piece3 alone would
                // not, because the filter tests only the length.
                length3 = 0;
                piece3 = null;
            }

            // A new list is created on every call, so the method never returns null and callers do
            // not share the list between calls.
            List<eProfilevaPhoi.Component> pieces = new List<eProfilevaPhoi.Component>();
            // The tests run in slot order, so the list always follows slot number rather than
            // construction order. A length of zero or below drops the piece, and a NaN length is
            // dropped too because NaN > 0 is false.
            if (length1 > 0)
                pieces.Add(piece1);
            if (length2 > 0)
                pieces.Add(piece2);
            if (length3 > 0)
                pieces.Add(piece3);
            if (length4 > 0)
                pieces.Add(piece4);
            if (length5 > 0)
                pieces.Add(piece5);
            if (length6 > 0)
                pieces.Add(piece6);
            if (length7 > 0)
                pieces.Add(piece7);
            if (length8 > 0)
                pieces.Add(piece8);
            // SwapDimensions receives only the kept pieces and runs even when the list is empty,
            // as it is for an unmatched caseNo.
            ProfileAggregator.SwapDimensions(pieces);
            // The same list that SwapDimensions was given is returned to the caller.
            return pieces;
        }

    }
}
