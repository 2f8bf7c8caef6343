/*
 * Turns the corner points of one frame outline into a list of cut pieces, each a Component
 * carrying a length, two end angles, a Fit value, a code string and a quantity. CalculatePieces
 * picks one layout by doorType; each layout measures straight lengths with
 * MathUtil.DistanceRoundedAlt, curved ones with CircleArcs.ArcLengthRounded, and end angles with
 * GeometryMeasure, then fills only the slots it uses. The slots are numbered 3, 4, 5, 6, 9, 10, 11
 * and 12 and start at zero length with no component. After the switch, skipPiece5 can clear slot
 * 5, each slot with a positive length joins the list in slot order, and the list passes through
 * ProfileAggregator.SwapDimensions before it is returned.
 */
using System.Collections.Generic;
using System.Drawing;
using BravaTia.eProfilevaPhoi;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.SulyToado;

namespace BravaTia.LaysolieuSanxuat_Hecua
{
    /// <summary>
    /// Has no fields and one static method, so no instance is needed and nothing carries over from
    /// one call to the next.
    /// </summary>
    public class DoorProfileCalculator
    {

        /// <summary>
        /// Builds the pieces for one outline. p1 to p12 are the points a layout walks through. pK1
        /// to pK12 pair with them: at a split corner pN, pKN is one side of both angle
        /// measurements, so the corner is shared out between the two pieces meeting there. pT7 and
        /// pT9 appear only in layouts 3 and 2. ptam, R and RK appear only in layouts 61 and up, and
        /// ptam2, R2 and R2K only in layouts 81 and up. code3 to code12 and quantity are copied
        /// unchanged into the matching Components.
        /// </summary>
        public static List<Component> CalculatePieces(PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, PointF p6, PointF p7, PointF p8, PointF p9, PointF p10, PointF p11, PointF p12, PointF pK1, PointF pK2, PointF pK3, PointF pK4, PointF pK5, PointF pK6, PointF pK7, PointF pK8, PointF pK9, PointF pK10, PointF pK11, PointF pK12, PointF pT7, PointF pT9, string code3, string code4, string code5, string code6, string code9, string code10, string code11, string code12, PointF ptam, float R, float RK, PointF ptam2, float R2, float R2K, int doorType, float pCongpd, int quantity, bool skipPiece5)
        {
            // Every length starts at zero, and the > 0 tests after the switch rely on that to
            // leave out any slot a layout does not set. Each layout sets a slot's length and its
            // component together; a slot given a length but no component would put a null entry
            // into the result.
            float length3 = 0, length4 = 0, length5 = 0, length6 = 0, length9 = 0, length10 = 0, length11 = 0, length12 = 0;
            // Components stay null unless the matching layout builds them. Every constructor call
            // in the switch passes the caller's quantity, so each returned piece carries it.
            Component temp3 = null, temp4 = null, temp5 = null, temp6 = null, temp9 = null, temp10 = null, temp11 = null, temp12 = null;
            // doorType selects one layout. Values with no case, such as 0, 36 or 60, match
            // nothing, so all lengths stay zero and the result is an empty list. In most layouts
            // the corner at a point pN is measured twice with pKN as the shared side and pN in the
            // middle argument. One half closes the piece ending at pN and the other opens the
            // piece starting there.
            switch (doorType)
            {
                // Four pieces around the closed walk p1, p2, p3, p4. Piece 3 runs p1 to p2, piece
                // 4 p2 to p3, piece 5 from the point built from p3 and pK3 to p4, and piece 6 from
                // p4 back to p1. Corners p1, p2 and p4 are split by their pK points; at p3 the two
                // touching ends get the fixed 90 instead. Fit alternates Outer, Inner, Outer,
                // Inner around the walk.
                case 1:
                    {
                        // pK3 does not split the corner at p3 in this layout. It only feeds
                        // ProjectToXCopy, whose point takes the place of p3 as the start of piece
                        // 5's measured length.
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);
                        length3 = MathUtil.DistanceRoundedAlt(p1, p2);
                        length4 = MathUtil.DistanceRoundedAlt(p2, p3);
                        // Half of pCongpd is added to piece 5 only. pCongpd is a float, so halving
                        // keeps fractions: a distance of 1200 with pCongpd of 15 gives 1200 + 7.5
                        // = 1207.5. With pCongpd of 0 the length is the bare distance.
                        length5 = MathUtil.DistanceRoundedAlt(projected, p4) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p4, p1);
                        // Both halves are taken at p1. angle1a runs from p4 to pK1 and closes
                        // piece 6; angle1b runs from pK1 to p2 and opens piece 3.
                        var angle1a = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                        var angle1b = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p2);
                        // right1 and right2 are the fixed ends on either side of p3: right1 closes
                        // piece 4 and right2 opens piece 5. They are plain integer 90s rather than
                        // measurements, so moving p3 or pK3 changes piece 5's length but not these
                        // ends.
                        var right1 = 90;
                        var right2 = 90;
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                        var angle2a = GeometryMeasure.AngleAtVertexRounded(p1, p2, pK2);
                        var angle2b = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                        // Component receives the length, two end angles, the Fit, the code and the
                        // quantity. Across the layouts, the angle at a piece's starting point is
                        // usually passed before the angle at its far point, as with angle1b at p1
                        // and then angle2a at p2 here.
                        temp3 = new Component(length3, angle1b, angle2a, Fit.Outer, code3, quantity);
                        temp4 = new Component(length4, angle2b, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle1a, Fit.Inner, code6, quantity);
                        break;
                    }
                // Six pieces. Piece 3 now runs p1 to p7 and piece 4 p8 to p3. Pieces 5 and 6 keep
                // case 1's lengths: the p3 projection to p4, and p4 to p1. Pieces 9 and 10 are
                // measured around pT9 instead of between outline points. Corners p1, p4, p7, p8
                // and p9 are each split by their pK point. The fixed 90 pair sits between piece
                // 6's end and piece 9's start.
                case 2:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);
                        // ProjectToXAgain takes p7 and ProjectToYAlt takes p8, each with pT9.
                        // length9 runs from the first result to pT9 and length10 from pT9 to the
                        // second. pT9 is therefore the joint between pieces 9 and 10, and moving
                        // it changes both lengths at once.
                        var p7pT9 = PointCalculator.ProjectToXAgain(p7, pT9);
                        var p8pT9 = PointCalculator.ProjectToYAlt(p8, pT9);
                        length3 = MathUtil.DistanceRoundedAlt(p1, p7);
                        length4 = MathUtil.DistanceRoundedAlt(p8, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p4) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p4, p1);
                        length9 = MathUtil.DistanceRoundedAlt(p7pT9, pT9);
                        length10 = MathUtil.DistanceRoundedAlt(pT9, p8pT9);

                        var angle1a = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                        var angle1b = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                        var right1 = 90;
                        var right2 = 90;
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                        var angle7a = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                        var angle7b = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p9);
                        var angle8a = GeometryMeasure.AngleAtVertexRounded(p9, p8, pK8);
                        var angle8b = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);
                        var angle9a = GeometryMeasure.AngleAtVertexRounded(p7, p9, pK9);
                        var angle9b = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p8);
                        // End angles follow the corner walk p1, p7, p9, p8, the 90 pair, p4, then
                        // back to p1, with each corner's two halves on consecutive pieces of that
                        // walk. Piece 3 gets angle1b and angle7a, piece 4 gets angle7b and
                        // angle9a, and piece 5 gets angle9b and angle8a. This pairing is separate
                        // from the points the lengths are measured between, so a change to either
                        // list has to be checked against the other.
                        temp3 = new Component(length3, angle1b, angle7a, Fit.Outer, code3, quantity);
                        temp4 = new Component(length4, angle7b, angle9a, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, angle9b, angle8a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle8b, right1, Fit.Inner, code6, quantity);
                        temp9 = new Component(length9, right2, angle4a, Fit.Outer, code9, quantity);
                        temp10 = new Component(length10, angle4b, angle1a, Fit.Inner, code10, quantity);
                        break;
                    }
                // Six pieces. Pieces 3 to 6 run p6 to p2, p2 to p3, the p3 projection to p4, and
                // p4 to p5; pieces 9 and 10 are measured around pT7. Angles follow the walk p6,
                // p2, the 90 pair at p3, p4, p5, p7 and back to p6. The split at p7 therefore
                // supplies piece 9's end and piece 10's start, although neither length is measured
                // from p7.
                case 3:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);
                        // ProjectToYAlt is applied to p5 and ProjectToXAgain to p6, each with pT7.
                        // Piece 9 runs from the first result to pT7 and piece 10 from pT7 to the
                        // second, so pT7 is their shared end.
                        var p5pT7 = PointCalculator.ProjectToYAlt(p5, pT7);
                        var p6pT7 = PointCalculator.ProjectToXAgain(p6, pT7);
                        length3 = MathUtil.DistanceRoundedAlt(p6, p2);
                        length4 = MathUtil.DistanceRoundedAlt(p2, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p4) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p4, p5);
                        length9 = MathUtil.DistanceRoundedAlt(p5pT7, pT7);
                        length10 = MathUtil.DistanceRoundedAlt(pT7, p6pT7);

                        var angle2a = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                        var angle2b = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                        var right1 = 90;
                        var right2 = 90;
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                        var angle5a = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                        var angle5b = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p7);
                        var angle6a = GeometryMeasure.AngleAtVertexRounded(p2, p6, pK6);
                        var angle6b = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p7);
                        // Both halves at p7 put pK7 first: angle7a is measured toward p5 and
                        // angle7b toward p6.
                        var angle7a = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p5);
                        var angle7b = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p6);
                        temp3 = new Component(length3, angle6b, angle2a, Fit.Outer, code3, quantity);
                        temp4 = new Component(length4, angle2b, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle5a, Fit.Inner, code6, quantity);
                        temp9 = new Component(length9, angle5b, angle7a, Fit.Outer, code9, quantity);
                        temp10 = new Component(length10, angle7b, angle6a, Fit.Inner, code10, quantity);
                        break;
                    }
                // Four pieces and no slot 3. Piece 4 runs p6 to p3, piece 5 from the p3 projection
                // to p4 with half of pCongpd, piece 6 p4 to p5, and piece 9 from p5 back to p6.
                // The corner at p6 is split between piece 9's end and piece 4's start.
                case 4:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);
                        length4 = MathUtil.DistanceRoundedAlt(p6, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p4) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p4, p5);
                        length9 = MathUtil.DistanceRoundedAlt(p5, p6);

                        var right1 = 90;
                        var right2 = 90;
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                        var angle5a = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                        var angle5b = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
                        var angle6a = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                        var angle6b = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p3);
                        temp4 = new Component(length4, angle6b, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle5a, Fit.Inner, code6, quantity);
                        // Piece 9 is the first piece in this switch to take Fit.Center; cases 1 to
                        // 3 use only Outer and Inner.
                        temp9 = new Component(length9, angle5b, angle6a, Fit.Center, code9, quantity);
                        break;
                    }
                // Same four-piece shape as case 4, with p7 and p8 in place of p5 and p6 and the
                // closing piece in slot 10 instead of slot 9. Piece 4 runs p8 to p3, piece 5 from
                // the projection to p4, piece 6 p4 to p7, and piece 10 p7 to p8 with Fit.Center.
                case 5:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);
                        length4 = MathUtil.DistanceRoundedAlt(p8, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p4) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p4, p7);
                        length10 = MathUtil.DistanceRoundedAlt(p7, p8);

                        var right1 = 90;
                        var right2 = 90;
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p7);
                        var angle7a = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7);
                        var angle7b = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
                        var angle8a = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                        var angle8b = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);
                        temp4 = new Component(length4, angle8b, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle7a, Fit.Inner, code6, quantity);
                        temp10 = new Component(length10, angle7b, angle8a, Fit.Center, code10, quantity);
                        break;
                    }
                // Five pieces: case 4's loop with the side from p6 to p3 broken at p2. Piece 3
                // runs p6 to p2 and piece 4 p2 to p3, so p2 becomes a split corner whose halves,
                // angle2a and angle2b, go to pieces 3 and 4. The 90 pair still sits at p3.
                case 6:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);
                        length3 = MathUtil.DistanceRoundedAlt(p6, p2);
                        length4 = MathUtil.DistanceRoundedAlt(p2, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p4) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p4, p5);
                        length9 = MathUtil.DistanceRoundedAlt(p5, p6);
                        var angle2a = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                        var angle2b = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                        var right1 = 90;
                        var right2 = 90;
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                        var angle5a = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                        var angle5b = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
                        var angle6a = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                        // angle6b is measured toward p2 rather than toward p3 as in case 4,
                        // because piece 3 leaves p6 heading for p2.
                        var angle6b = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p2);
                        temp3 = new Component(length3, angle6b, angle2a, Fit.Outer, code3, quantity);
                        temp4 = new Component(length4, angle2b, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle5a, Fit.Inner, code6, quantity);
                        temp9 = new Component(length9, angle5b, angle6a, Fit.Center, code9, quantity);
                        break;
                    }
                // Five pieces: case 1's loop with the path from p1 through p2 to p3 replaced by p1
                // to p7, p7 to p8 and p8 to p3. Piece 10, between p7 and p8, uses Fit.Center. It
                // is built before piece 4 here, but the list order is fixed by slot after the
                // switch, so construction order has no effect on the result.
                case 7:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);
                        length3 = MathUtil.DistanceRoundedAlt(p1, p7);
                        length4 = MathUtil.DistanceRoundedAlt(p8, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p4) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p4, p1);
                        length10 = MathUtil.DistanceRoundedAlt(p7, p8);

                        var angle1a = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                        var angle1b = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                        var right1 = 90;
                        var right2 = 90;
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                        var angle7a = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                        // Both halves at p7 and both at p8 put the pK point last, with the
                        // neighbour first. In cases 1 to 6 the second half at a corner puts pK
                        // first instead.
                        var angle7b = GeometryMeasure.AngleAtVertexRounded(p8, p7, pK7);
                        var angle8a = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                        var angle8b = GeometryMeasure.AngleAtVertexRounded(p3, p8, pK8);
                        temp3 = new Component(length3, angle1b, angle7a, Fit.Outer, code3, quantity);
                        temp10 = new Component(length10, angle7b, angle8a, Fit.Center, code10, quantity);
                        temp4 = new Component(length4, angle8b, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle1a, Fit.Inner, code6, quantity);
                        break;
                    }
                // Three pieces and no p4. Piece 4 runs p6 to p3, piece 5 from the p3 projection
                // straight to p5 with half of pCongpd, and piece 9 from p5 to p6 with Fit.Center.
                // angle5a is measured from p3 because piece 5 reaches p5 from the p3 side.
                case 8:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);
                        length4 = MathUtil.DistanceRoundedAlt(p6, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p5) + pCongpd / 2;
                        length9 = MathUtil.DistanceRoundedAlt(p5, p6);

                        var right1 = 90;
                        var right2 = 90;
                        var angle5a = GeometryMeasure.AngleAtVertexRounded(p3, p5, pK5);
                        var angle5b = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
                        var angle6a = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                        var angle6b = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p3);
                        temp4 = new Component(length4, angle6b, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle5a, Fit.Outer, code5, quantity);
                        temp9 = new Component(length9, angle5b, angle6a, Fit.Center, code9, quantity);
                        break;
                    }
                // Three pieces, with no slot 3 or 4 and no fixed 90s. Piece 5 starts at the point
                // IntersectLineAtYBy gives for p8, pK7 and pK8 and runs to p4. Piece 6 runs p4 to
                // p7 and piece 10 p7 to p8 with Fit.Center.
                case 9:
                    {
                        var projected = PointCalculator.IntersectLineAtYBy(p8, pK7, pK8);
                        // Half of pCongpd is still added to piece 5, even though its start comes
                        // from IntersectLineAtYBy rather than ProjectToXCopy.
                        length5 = MathUtil.DistanceRoundedAlt(projected, p4) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p4, p7);
                        length10 = MathUtil.DistanceRoundedAlt(p7, p8);

                        // angle4a is measured from p8 rather than p3, matching piece 5, whose
                        // length comes from the p8 side.
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p8, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p7);
                        var angle7a = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7);
                        var angle7b = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
                        // angle8 is one unsplit measurement at p8 between p7 and p4, with no pK
                        // point. The same value ends piece 10 and starts piece 5, so both pieces
                        // meeting at p8 receive the whole corner value rather than a share each.
                        var angle8 = GeometryMeasure.AngleAtVertexRounded(p7, p8, p4);
                        temp5 = new Component(length5, angle8, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle7a, Fit.Inner, code6, quantity);
                        temp10 = new Component(length10, angle7b, angle8, Fit.Center, code10, quantity);
                        break;
                    }
                // Four pieces, and the added half of pCongpd moves to piece 3. ProjectToXCopy now
                // works on p2 and pK2. Piece 3 runs from p1 to that point, piece 4 from p2 to p11,
                // piece 12 from p11 to p12 with Fit.Center, and piece 6 from p12 back to p1. The
                // fixed 90 pair sits at p2, closing piece 3 and opening piece 4.
                case 10:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p2, pK2);
                        // If p1 and the projected point are 800 apart and pCongpd is 20, length3
                        // is 800 + 10 = 810. Piece 4 starts at p2 itself and gets no share.
                        length3 = MathUtil.DistanceRoundedAlt(p1, projected) + pCongpd / 2;
                        length4 = MathUtil.DistanceRoundedAlt(p2, p11);
                        length6 = MathUtil.DistanceRoundedAlt(p12, p1);
                        length12 = MathUtil.DistanceRoundedAlt(p11, p12);

                        var angle1a = GeometryMeasure.AngleAtVertexRounded(p12, p1, pK1);
                        var angle1b = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p2);
                        var right1 = 90;
                        var right2 = 90;
                        var angle11a = GeometryMeasure.AngleAtVertexRounded(p2, p11, pK11);
                        var angle11b = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
                        var angle12a = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                        var angle12b = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p1);
                        temp3 = new Component(length3, angle1b, right1, Fit.Outer, code3, quantity);
                        temp4 = new Component(length4, right2, angle11a, Fit.Inner, code4, quantity);
                        temp12 = new Component(length12, angle11b, angle12a, Fit.Center, code12, quantity);
                        temp6 = new Component(length6, angle12b, angle1a, Fit.Inner, code6, quantity);
                        break;
                    }
                // Same four-piece shape as case 10, with p9 and p10 in place of p11 and p12 and
                // the side between them in slot 11 instead of slot 12. Piece 3 runs p1 to the p2
                // projection, piece 4 p2 to p9, piece 11 p9 to p10, and piece 6 p10 to p1.
                case 11:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p2, pK2);
                        length3 = MathUtil.DistanceRoundedAlt(p1, projected) + pCongpd / 2;
                        length4 = MathUtil.DistanceRoundedAlt(p2, p9);
                        length6 = MathUtil.DistanceRoundedAlt(p10, p1);
                        length11 = MathUtil.DistanceRoundedAlt(p9, p10);

                        var angle1a = GeometryMeasure.AngleAtVertexRounded(p10, p1, pK1);
                        var angle1b = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p2);

                        var right1 = 90;
                        var right2 = 90;

                        var angle9a = GeometryMeasure.AngleAtVertexRounded(p2, p9, pK9);
                        var angle9b = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p10);
                        var angle10a = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                        var angle10b = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p1);
                        temp3 = new Component(length3, angle1b, right1, Fit.Outer, code3, quantity);
                        temp4 = new Component(length4, right2, angle9a, Fit.Inner, code4, quantity);
                        temp11 = new Component(length11, angle9b, angle10a, Fit.Center, code11, quantity);
                        temp6 = new Component(length6, angle10b, angle1a, Fit.Inner, code6, quantity);
                        break;
                    }
                // Five pieces: case 10 with the side from p2 to p11 broken at p3. Piece 4 now ends
                // at p3, and a new piece 5 runs p3 to p11 with Fit.Outer.
                case 12:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p2, pK2);
                        length3 = MathUtil.DistanceRoundedAlt(p1, projected) + pCongpd / 2;
                        length4 = MathUtil.DistanceRoundedAlt(p2, p3);
                        length5 = MathUtil.DistanceRoundedAlt(p3, p11);
                        length6 = MathUtil.DistanceRoundedAlt(p12, p1);
                        length12 = MathUtil.DistanceRoundedAlt(p11, p12);

                        var angle1a = GeometryMeasure.AngleAtVertexRounded(p12, p1, pK1);
                        var angle1b = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p2);
                        var right1 = 90;
                        var right2 = 90;
                        // In this layout pK3 splits the corner at p3 into angle3a and angle3b
                        // instead of feeding a projection. The projection here uses p2 and pK2.
                        var angle3a = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
                        var angle3b = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p11);
                        var angle11a = GeometryMeasure.AngleAtVertexRounded(p3, p11, pK11);
                        var angle11b = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
                        var angle12a = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                        var angle12b = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p1);
                        temp3 = new Component(length3, angle1b, right1, Fit.Outer, code3, quantity);
                        temp4 = new Component(length4, right2, angle3a, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, angle3b, angle11a, Fit.Outer, code5, quantity);
                        temp12 = new Component(length12, angle11b, angle12a, Fit.Center, code12, quantity);
                        temp6 = new Component(length6, angle12b, angle1a, Fit.Inner, code6, quantity);
                        break;
                    }
                // Five pieces walking p1, p2, p9, p10, p4 and back to p1. Piece 3 runs from p1 to
                // the p2 projection with half of pCongpd, piece 4 p2 to p9, piece 11 p9 to p10,
                // piece 5 p10 to p4, and piece 6 p4 to p1. Piece 5 has no pCongpd share here; that
                // extra goes to piece 3.
                case 13:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p2, pK2);
                        length3 = MathUtil.DistanceRoundedAlt(p1, projected) + pCongpd / 2;
                        length4 = MathUtil.DistanceRoundedAlt(p2, p9);
                        length5 = MathUtil.DistanceRoundedAlt(p10, p4);
                        length6 = MathUtil.DistanceRoundedAlt(p4, p1);
                        length11 = MathUtil.DistanceRoundedAlt(p9, p10);
                        var angle1a = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                        var angle1b = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p2);
                        var right1 = 90;
                        var right2 = 90;
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p10, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                        var angle9a = GeometryMeasure.AngleAtVertexRounded(p2, p9, pK9);
                        // angle9b and angle10b list the next neighbour first and the pK point
                        // last. angle9a and angle10a list the previous neighbour first. All four
                        // keep the corner point in the middle argument.
                        var angle9b = GeometryMeasure.AngleAtVertexRounded(p10, p9, pK9);
                        var angle10a = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                        var angle10b = GeometryMeasure.AngleAtVertexRounded(p4, p10, pK10);
                        temp3 = new Component(length3, angle1b, right1, Fit.Outer, code3, quantity);
                        temp4 = new Component(length4, right2, angle9a, Fit.Inner, code4, quantity);
                        temp11 = new Component(length11, angle9b, angle10a, Fit.Center, code11, quantity);
                        temp5 = new Component(length5, angle10b, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle1a, Fit.Inner, code6, quantity);
                        break;
                    }
                // Three pieces and no p1. Piece 3 runs from p12 to the p2 projection with half of
                // pCongpd, piece 4 p2 to p11, and piece 12 p11 to p12. angle12b is measured from
                // p2 because piece 3 leaves p12 toward p2.
                case 14:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p2, pK2);
                        length3 = MathUtil.DistanceRoundedAlt(p12, projected) + pCongpd / 2;
                        length4 = MathUtil.DistanceRoundedAlt(p2, p11);
                        length12 = MathUtil.DistanceRoundedAlt(p11, p12);

                        var right1 = 90;
                        var right2 = 90;
                        var angle11a = GeometryMeasure.AngleAtVertexRounded(p2, p11, pK11);
                        var angle11b = GeometryMeasure.AngleAtVertexRounded(p12, p11, pK11);
                        var angle12a = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                        var angle12b = GeometryMeasure.AngleAtVertexRounded(p2, p12, pK12);
                        temp3 = new Component(length3, angle12b, right1, Fit.Outer, code3, quantity);
                        temp4 = new Component(length4, right2, angle11a, Fit.Inner, code4, quantity);
                        temp12 = new Component(length12, angle11b, angle12a, Fit.Center, code12, quantity);
                        break;
                    }
                // Three pieces with no fixed 90s. Piece 3 runs from p1 to the point
                // IntersectLineAtYBy gives for p9, pK9 and pK10, with half of pCongpd. Piece 11
                // runs p9 to p10, and piece 6 p10 back to p1.
                case 15:
                    {
                        var projected = PointCalculator.IntersectLineAtYBy(p9, pK9, pK10);
                        length3 = MathUtil.DistanceRoundedAlt(p1, projected) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p10, p1);
                        length11 = MathUtil.DistanceRoundedAlt(p9, p10);

                        var angle1a = GeometryMeasure.AngleAtVertexRounded(p10, p1, pK1);
                        var angle1b = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p9);
                        // angle9 is one unsplit measurement at p9 between p1 and p10. It ends
                        // piece 3 and starts piece 11, so both pieces take the full value.
                        var angle9 = GeometryMeasure.AngleAtVertexRounded(p1, p9, p10);
                        var angle10a = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                        var angle10b = GeometryMeasure.AngleAtVertexRounded(p1, p10, pK10);
                        temp3 = new Component(length3, angle1b, angle9, Fit.Outer, code3, quantity);
                        temp11 = new Component(length11, angle9, angle10a, Fit.Center, code11, quantity);
                        temp6 = new Component(length6, angle10b, angle1a, Fit.Inner, code6, quantity);
                        break;
                    }
                // Four pieces: case 6 without p4 and piece 6, so piece 5 runs on to p5. Piece 3
                // runs p6 to p2, piece 4 p2 to p3, piece 5 from the p3 projection to p5 with half
                // of pCongpd, and piece 9 from p5 back to p6 with Fit.Center.
                case 16:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);
                        length3 = MathUtil.DistanceRoundedAlt(p6, p2);
                        length4 = MathUtil.DistanceRoundedAlt(p2, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p5) + pCongpd / 2;
                        length9 = MathUtil.DistanceRoundedAlt(p5, p6);
                        var angle2a = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                        var angle2b = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                        var right1 = 90;
                        var right2 = 90;
                        var angle5a = GeometryMeasure.AngleAtVertexRounded(p3, p5, pK5);
                        var angle5b = GeometryMeasure.AngleAtVertexRounded(p6, p5, pK5);
                        var angle6a = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                        var angle6b = GeometryMeasure.AngleAtVertexRounded(p2, p6, pK6);
                        temp3 = new Component(length3, angle6b, angle2a, Fit.Outer, code3, quantity);
                        temp4 = new Component(length4, angle2b, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle5a, Fit.Outer, code5, quantity);
                        temp9 = new Component(length9, angle5b, angle6a, Fit.Center, code9, quantity);
                        break;
                    }
                // Four pieces. Piece 3 runs p1 to p7, piece 10 p7 to p8, piece 5 from the
                // IntersectLineAtYBy point for p8, pK7 and pK8 to p4, and piece 6 p4 to p1. There
                // is no fixed 90, and piece 5's length is the bare distance with no pCongpd share,
                // so pCongpd has no effect in this layout.
                case 17:
                    {
                        var projected = PointCalculator.IntersectLineAtYBy(p8, pK7, pK8);
                        length3 = MathUtil.DistanceRoundedAlt(p1, p7);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p4);
                        length6 = MathUtil.DistanceRoundedAlt(p4, p1);
                        length10 = MathUtil.DistanceRoundedAlt(p7, p8);

                        var angle1a = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                        var angle1b = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p8, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                        var angle7a = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                        var angle7b = GeometryMeasure.AngleAtVertexRounded(p8, p7, pK7);
                        // angle8 is one unsplit value at p8 between p7 and p4. It is used as both
                        // piece 10's end and piece 5's start.
                        var angle8 = GeometryMeasure.AngleAtVertexRounded(p7, p8, p4);
                        temp3 = new Component(length3, angle1b, angle7a, Fit.Outer, code3, quantity);
                        temp10 = new Component(length10, angle7b, angle8, Fit.Center, code10, quantity);
                        temp5 = new Component(length5, angle8, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle1a, Fit.Inner, code6, quantity);
                        break;
                    }
                // Six pieces in the closed walk p6, p7, p8, p3, p4, p5, back to p6: pieces 3, 10,
                // 4, 5, 6 and 9, in that order. Pieces 9 and 10 both take Fit.Center. Every corner
                // except p3 is split by its pK point. The 90 pair sits at p3 between pieces 4 and
                // 5, and half of pCongpd goes to piece 5.
                case 18:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);
                        length3 = MathUtil.DistanceRoundedAlt(p6, p7);
                        length4 = MathUtil.DistanceRoundedAlt(p8, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p4) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p4, p5);
                        length9 = MathUtil.DistanceRoundedAlt(p5, p6);
                        length10 = MathUtil.DistanceRoundedAlt(p7, p8);

                        var right1 = 90;
                        var right2 = 90;
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                        var angle5a = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                        var angle5b = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
                        var angle6a = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                        var angle6b = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p7);
                        var angle7a = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                        var angle7b = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
                        var angle8a = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                        var angle8b = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);
                        temp3 = new Component(length3, angle6b, angle7a, Fit.Outer, code3, quantity);
                        temp10 = new Component(length10, angle7b, angle8a, Fit.Center, code10, quantity);
                        temp4 = new Component(length4, angle8b, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle5a, Fit.Inner, code6, quantity);
                        temp9 = new Component(length9, angle5b, angle6a, Fit.Center, code9, quantity);
                        break;
                    }
                // Four pieces with no fixed 90 and no pCongpd share. Piece 3 runs p6 to p7, piece
                // 10 p7 to p8, piece 5 from p5 to the IntersectLineAtYBy point for p8, pK7 and
                // pK8, and piece 9 p5 to p6.
                case 19:
                    {
                        var projected = PointCalculator.IntersectLineAtYBy(p8, pK7, pK8);
                        length3 = MathUtil.DistanceRoundedAlt(p6, p7);
                        // Piece 5's length is measured from p5 toward the intersection point. This
                        // reverses the argument order used in case 17, where the intersection
                        // point is passed first.
                        length5 = MathUtil.DistanceRoundedAlt(p5, projected);
                        length9 = MathUtil.DistanceRoundedAlt(p5, p6);
                        length10 = MathUtil.DistanceRoundedAlt(p7, p8);

                        var angle5a = GeometryMeasure.AngleAtVertexRounded(p8, p5, pK5);
                        var angle5b = GeometryMeasure.AngleAtVertexRounded(p6, p5, pK5);
                        var angle6a = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                        var angle6b = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p7);
                        var angle7a = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                        var angle7b = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
                        // angle8 is measured at p8 between p7 and p5, without a pK point. It
                        // serves as both piece 10's end and piece 5's start.
                        var angle8 = GeometryMeasure.AngleAtVertexRounded(p7, p8, p5);
                        temp3 = new Component(length3, angle6b, angle7a, Fit.Outer, code3, quantity);
                        temp10 = new Component(length10, angle7b, angle8, Fit.Center, code10, quantity);
                        temp5 = new Component(length5, angle8, angle5a, Fit.Outer, code5, quantity);
                        temp9 = new Component(length9, angle5b, angle6a, Fit.Center, code9, quantity);
                        break;
                    }
                // Six pieces, with the fixed 90 pair at p2. Piece 3 runs p6 to p2 and ends with
                // 90; piece 4 starts with 90 at the TakeYFrom point for p2 and pK2 and runs to p3
                // with half of pCongpd. Piece 5 then runs p3 to p11, piece 12 p11 to p12, piece 6
                // p12 to p5, and piece 9 from p5 back to p6.
                case 20:
                    {
                        // pK2 only feeds TakeYFrom here and splits no corner. Corners p3, p5, p6,
                        // p11 and p12 are the ones split.
                        var projected = PointCalculator.TakeYFrom(p2, pK2);
                        length3 = MathUtil.DistanceRoundedAlt(p6, p2);
                        length4 = MathUtil.DistanceRoundedAlt(projected, p3) + pCongpd / 2;
                        length5 = MathUtil.DistanceRoundedAlt(p3, p11);
                        length6 = MathUtil.DistanceRoundedAlt(p12, p5);
                        length9 = MathUtil.DistanceRoundedAlt(p5, p6);
                        length12 = MathUtil.DistanceRoundedAlt(p11, p12);

                        var right1 = 90;
                        var right2 = 90;
                        var angle3a = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
                        var angle3b = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p11);
                        var angle5a = GeometryMeasure.AngleAtVertexRounded(p12, p5, pK5);
                        var angle5b = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
                        var angle6a = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                        var angle6b = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p2);
                        var angle11a = GeometryMeasure.AngleAtVertexRounded(p3, p11, pK11);
                        var angle11b = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
                        var angle12a = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                        var angle12b = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p5);
                        temp3 = new Component(length3, angle6b, right1, Fit.Outer, code3, quantity);
                        temp4 = new Component(length4, right2, angle3a, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, angle3b, angle11a, Fit.Outer, code5, quantity);
                        temp12 = new Component(length12, angle11b, angle12a, Fit.Center, code12, quantity);
                        temp6 = new Component(length6, angle12b, angle5a, Fit.Inner, code6, quantity);
                        temp9 = new Component(length9, angle5b, angle6a, Fit.Center, code9, quantity);
                        break;
                    }
                // Six pieces walking p1, p7, p8, p9, p10, p4 and back toward p1: pieces 3, 10, 4,
                // 11, 5 and 6. The 90 pair sits at p4, closing piece 5 and opening piece 6. Pieces
                // 10 and 11 take Fit.Center.
                case 21:
                    {
                        var projected = PointCalculator.TakeYFrom(p4, pK4);
                        length3 = MathUtil.DistanceRoundedAlt(p1, p7);
                        length4 = MathUtil.DistanceRoundedAlt(p8, p9);
                        length5 = MathUtil.DistanceRoundedAlt(p10, p4);
                        // Half of pCongpd goes to piece 6, which runs from the TakeYFrom point for
                        // p4 and pK4 to p1. For example, a distance of 950 with pCongpd of 12
                        // gives 956.
                        length6 = MathUtil.DistanceRoundedAlt(projected, p1) + pCongpd / 2;

                        length10 = MathUtil.DistanceRoundedAlt(p7, p8);
                        length11 = MathUtil.DistanceRoundedAlt(p9, p10);

                        // angle1a is measured from p4, although piece 6's length starts at the
                        // TakeYFrom point rather than at p4.
                        var angle1a = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                        var angle1b = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                        var right1 = 90;
                        var right2 = 90;
                        var angle7a = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                        var angle7b = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
                        var angle8a = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                        var angle8b = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p9);
                        var angle9a = GeometryMeasure.AngleAtVertexRounded(p8, p9, pK9);
                        var angle9b = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p10);
                        var angle10a = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                        var angle10b = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p4);
                        temp3 = new Component(length3, angle1b, angle7a, Fit.Outer, code3, quantity);
                        temp10 = new Component(length10, angle7b, angle8a, Fit.Center, code10, quantity);
                        temp4 = new Component(length4, angle8b, angle9a, Fit.Inner, code4, quantity);
                        temp11 = new Component(length11, angle9b, angle10a, Fit.Center, code11, quantity);
                        temp5 = new Component(length5, angle10b, right1, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, right2, angle1a, Fit.Inner, code6, quantity);
                        break;
                    }
                // Four pieces: case 14 with the side from p2 to p11 broken at p3, where pK3 splits
                // the corner. Piece 3 runs from p12 to the p2 projection with half of pCongpd,
                // piece 4 p2 to p3, piece 5 p3 to p11, and piece 12 p11 to p12.
                case 22:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p2, pK2);
                        length3 = MathUtil.DistanceRoundedAlt(p12, projected) + pCongpd / 2;
                        length4 = MathUtil.DistanceRoundedAlt(p2, p3);
                        length5 = MathUtil.DistanceRoundedAlt(p3, p11);
                        length12 = MathUtil.DistanceRoundedAlt(p11, p12);

                        var right1 = 90;
                        var right2 = 90;
                        var angle3a = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
                        var angle3b = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p11);
                        var angle11a = GeometryMeasure.AngleAtVertexRounded(p3, p11, pK11);
                        var angle11b = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
                        var angle12a = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                        var angle12b = GeometryMeasure.AngleAtVertexRounded(p2, p12, pK12);
                        temp3 = new Component(length3, angle12b, right1, Fit.Outer, code3, quantity);
                        temp4 = new Component(length4, right2, angle3a, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, angle3b, angle11a, Fit.Outer, code5, quantity);
                        temp12 = new Component(length12, angle11b, angle12a, Fit.Center, code12, quantity);
                        break;
                    }
                // Four pieces. Piece 3 runs from the IntersectLineAtYBy point for p9, pK9 and pK10
                // to p1, with half of pCongpd. Piece 11 runs p9 to p10, piece 5 p10 to p4, and
                // piece 6 p4 to p1. The 90 pair sits at p1, closing piece 6 and opening piece 3,
                // so pK1 is not used.
                case 23:
                    {
                        var projected = PointCalculator.IntersectLineAtYBy(p9, pK9, pK10);
                        length3 = MathUtil.DistanceRoundedAlt(projected, p1) + pCongpd / 2;
                        length5 = MathUtil.DistanceRoundedAlt(p10, p4);
                        length6 = MathUtil.DistanceRoundedAlt(p4, p1);
                        length11 = MathUtil.DistanceRoundedAlt(p9, p10);

                        var right1 = 90;
                        var right2 = 90;
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p10, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                        var angle9a = GeometryMeasure.AngleAtVertexRounded(p1, p9, pK9);
                        var angle9b = GeometryMeasure.AngleAtVertexRounded(p10, p9, pK9);
                        var angle10a = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                        var angle10b = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p4);
                        // Piece 3 opens with right2 at p1 and closes with angle9a, which is
                        // measured at p9 from p1. Its length, however, ends at the intersection
                        // point rather than at p9.
                        temp3 = new Component(length3, right2, angle9a, Fit.Outer, code3, quantity);
                        temp11 = new Component(length11, angle9b, angle10a, Fit.Center, code11, quantity);
                        temp5 = new Component(length5, angle10b, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, right1, Fit.Inner, code6, quantity);
                        break;
                    }
                // Six pieces, the longest walk through the upper points. Piece 3 runs from p1 to
                // the p2 projection with half of pCongpd, then piece 4 p2 to p9, piece 11 p9 to
                // p10, piece 5 p10 to p11, piece 12 p11 to p12, and piece 6 from p12 back to p1.
                // Every corner except p2 is split by its pK point; the 90 pair sits at p2.
                case 24:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p2, pK2);
                        length3 = MathUtil.DistanceRoundedAlt(p1, projected) + pCongpd / 2;

                        length4 = MathUtil.DistanceRoundedAlt(p2, p9);
                        length5 = MathUtil.DistanceRoundedAlt(p10, p11);
                        length6 = MathUtil.DistanceRoundedAlt(p12, p1);
                        length11 = MathUtil.DistanceRoundedAlt(p9, p10);
                        length12 = MathUtil.DistanceRoundedAlt(p11, p12);

                        var angle1a = GeometryMeasure.AngleAtVertexRounded(p12, p1, pK1);
                        var angle1b = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p2);
                        var right1 = 90;
                        var right2 = 90;
                        var angle9a = GeometryMeasure.AngleAtVertexRounded(p2, p9, pK9);
                        var angle9b = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p10);
                        var angle10a = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                        var angle10b = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p11);
                        var angle11a = GeometryMeasure.AngleAtVertexRounded(p10, p11, pK11);
                        var angle11b = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
                        var angle12a = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                        var angle12b = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p1);
                        temp3 = new Component(length3, angle1b, right1, Fit.Outer, code3, quantity);
                        temp4 = new Component(length4, right2, angle9a, Fit.Inner, code4, quantity);
                        temp11 = new Component(length11, angle9b, angle10a, Fit.Center, code11, quantity);
                        temp5 = new Component(length5, angle10b, angle11a, Fit.Outer, code5, quantity);
                        temp12 = new Component(length12, angle11b, angle12a, Fit.Center, code12, quantity);
                        temp6 = new Component(length6, angle12b, angle1a, Fit.Inner, code6, quantity);
                        break;
                    }
                // Four pieces with no fixed 90 and no pCongpd share. Piece 3 runs from p12 to the
                // IntersectLineAtYBy point for p9, pK9 and pK10, then piece 11 p9 to p10, piece 5
                // p10 to p11, and piece 12 p11 to p12.
                case 25:
                    {
                        var projected = PointCalculator.IntersectLineAtYBy(p9, pK9, pK10);

                        length3 = MathUtil.DistanceRoundedAlt(p12, projected);
                        length5 = MathUtil.DistanceRoundedAlt(p10, p11);

                        length11 = MathUtil.DistanceRoundedAlt(p9, p10);
                        length12 = MathUtil.DistanceRoundedAlt(p11, p12);

                        // angle9 is a whole, unsplit value at p9 between p12 and p10. It closes
                        // piece 3 and opens piece 11.
                        var angle9 = GeometryMeasure.AngleAtVertexRounded(p12, p9, p10);
                        var angle10a = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                        var angle10b = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p11);
                        var angle11a = GeometryMeasure.AngleAtVertexRounded(p10, p11, pK11);
                        var angle11b = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
                        var angle12a = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                        var angle12b = GeometryMeasure.AngleAtVertexRounded(p9, p12, pK12);
                        temp3 = new Component(length3, angle12b, angle9, Fit.Outer, code3, quantity);
                        temp11 = new Component(length11, angle9, angle10a, Fit.Center, code11, quantity);
                        temp5 = new Component(length5, angle10b, angle11a, Fit.Outer, code5, quantity);
                        temp12 = new Component(length12, angle11b, angle12a, Fit.Center, code12, quantity);
                        break;
                    }
                // Five pieces: case 18 without p4 and piece 6, so piece 5 runs on to p5. Piece 3
                // runs p6 to p7, piece 10 p7 to p8, piece 4 p8 to p3, piece 5 from the p3
                // projection to p5 with half of pCongpd, and piece 9 from p5 back to p6.
                case 26:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);

                        length3 = MathUtil.DistanceRoundedAlt(p6, p7);
                        length4 = MathUtil.DistanceRoundedAlt(p8, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p5) + pCongpd / 2;
                        length9 = MathUtil.DistanceRoundedAlt(p5, p6);
                        length10 = MathUtil.DistanceRoundedAlt(p7, p8);

                        var right1 = 90;
                        var right2 = 90;
                        var angle5a = GeometryMeasure.AngleAtVertexRounded(p3, p5, pK5);
                        var angle5b = GeometryMeasure.AngleAtVertexRounded(p6, p5, pK5);
                        var angle6a = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                        var angle6b = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p7);
                        var angle7a = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                        var angle7b = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
                        var angle8a = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                        var angle8b = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);
                        temp3 = new Component(length3, angle6b, angle7a, Fit.Outer, code3, quantity);
                        temp10 = new Component(length10, angle7b, angle8a, Fit.Center, code10, quantity);
                        temp4 = new Component(length4, angle8b, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle5a, Fit.Outer, code5, quantity);
                        temp9 = new Component(length9, angle5b, angle6a, Fit.Center, code9, quantity);
                        break;
                    }
                // Five pieces with no fixed 90. Piece 3 runs p6 to p7, piece 10 p7 to p8, piece 5
                // from the IntersectLineAtYBy point for p8, pK7 and pK8 to p4 with half of
                // pCongpd, piece 6 p4 to p5, and piece 9 from p5 back to p6. angle8, unsplit
                // between p7 and p4, ends piece 10 and starts piece 5.
                case 27:
                    {
                        var projected = PointCalculator.IntersectLineAtYBy(p8, pK7, pK8);

                        length3 = MathUtil.DistanceRoundedAlt(p6, p7);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p4) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p4, p5);
                        length9 = MathUtil.DistanceRoundedAlt(p5, p6);
                        length10 = MathUtil.DistanceRoundedAlt(p7, p8);

                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p8, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                        var angle5a = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                        var angle5b = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
                        var angle6a = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                        var angle6b = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p7);
                        var angle7a = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                        var angle7b = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
                        var angle8 = GeometryMeasure.AngleAtVertexRounded(p7, p8, p4);
                        temp3 = new Component(length3, angle6b, angle7a, Fit.Outer, code3, quantity);
                        temp10 = new Component(length10, angle7b, angle8, Fit.Center, code10, quantity);
                        temp5 = new Component(length5, angle8, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle5a, Fit.Inner, code6, quantity);
                        temp9 = new Component(length9, angle5b, angle6a, Fit.Center, code9, quantity);
                        break;
                    }
                // Four pieces with no fixed 90, no pCongpd share and no stored projected point.
                // Piece 4 runs from the point IntersectLineAtXBy gives for p6, pK5 and pK6 to p11;
                // piece 12 runs p11 to p12, piece 6 p12 to p5, and piece 9 p5 to p6.
                case 28:
                    {
                        // The intersection point is passed straight into the distance call and
                        // kept nowhere else, so no angle in this layout is measured at it.
                        length4 = MathUtil.DistanceRoundedAlt(PointCalculator.IntersectLineAtXBy(p6, pK5, pK6), p11);
                        length6 = MathUtil.DistanceRoundedAlt(p12, p5);
                        length9 = MathUtil.DistanceRoundedAlt(p5, p6);
                        length12 = MathUtil.DistanceRoundedAlt(p11, p12);

                        var angle5a = GeometryMeasure.AngleAtVertexRounded(p12, p5, pK5);
                        var angle5b = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
                        // angle6 is unsplit at p6 between p5 and p11. It is passed as piece 9's
                        // end and as piece 4's start.
                        var angle6 = GeometryMeasure.AngleAtVertexRounded(p5, p6, p11);
                        var angle11a = GeometryMeasure.AngleAtVertexRounded(p6, p11, pK11);
                        var angle11b = GeometryMeasure.AngleAtVertexRounded(p12, p11, pK11);
                        var angle12a = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                        var angle12b = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p5);
                        temp4 = new Component(length4, angle6, angle11a, Fit.Inner, code4, quantity);
                        temp12 = new Component(length12, angle11b, angle12a, Fit.Center, code12, quantity);
                        temp6 = new Component(length6, angle12b, angle5a, Fit.Inner, code6, quantity);
                        temp9 = new Component(length9, angle5b, angle6, Fit.Center, code9, quantity);
                        break;
                    }
                // Four pieces with no fixed 90 and no pCongpd share. Piece 6 runs from the
                // IntersectLineAtXBy point for p10, pK9 and pK10 to p7, then piece 10 p7 to p8,
                // piece 4 p8 to p9, and piece 11 p9 to p10.
                case 29:
                    {
                        var projected = PointCalculator.IntersectLineAtXBy(p10, pK9, pK10);
                        length4 = MathUtil.DistanceRoundedAlt(p8, p9);
                        length6 = MathUtil.DistanceRoundedAlt(projected, p7);
                        length10 = MathUtil.DistanceRoundedAlt(p7, p8);
                        length11 = MathUtil.DistanceRoundedAlt(p9, p10);

                        var angle7a = GeometryMeasure.AngleAtVertexRounded(p10, p7, pK7);
                        var angle7b = GeometryMeasure.AngleAtVertexRounded(p8, p7, pK7);
                        var angle8a = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                        var angle8b = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p9);
                        var angle9a = GeometryMeasure.AngleAtVertexRounded(p8, p9, pK9);
                        var angle9b = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p10);
                        // angle10 is unsplit at p10 between p9 and p7. It ends piece 11 and starts
                        // piece 6.
                        var angle10 = GeometryMeasure.AngleAtVertexRounded(p9, p10, p7);
                        temp4 = new Component(length4, angle8b, angle9a, Fit.Inner, code4, quantity);
                        temp11 = new Component(length11, angle9b, angle10, Fit.Center, code11, quantity);
                        temp6 = new Component(length6, angle10, angle7a, Fit.Inner, code6, quantity);
                        temp10 = new Component(length10, angle7b, angle8a, Fit.Center, code10, quantity);
                        break;
                    }
                // Five pieces with no fixed 90; the corner at p2 is split by pK2 like any other.
                // Piece 3 runs p6 to p2, and piece 4 runs from the TakeYFrom point for p2 and pK2
                // to p11 with half of pCongpd. Piece 12 runs p11 to p12, piece 6 p12 to p5, and
                // piece 9 from p5 back to p6.
                case 30:
                    {
                        var projected = PointCalculator.TakeYFrom(p2, pK2);
                        length3 = MathUtil.DistanceRoundedAlt(p6, p2);
                        length4 = MathUtil.DistanceRoundedAlt(projected, p11) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p12, p5);
                        length9 = MathUtil.DistanceRoundedAlt(p5, p6);
                        length12 = MathUtil.DistanceRoundedAlt(p11, p12);

                        var angle2a = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                        // angle2b is measured toward p11 because piece 4 runs on to p11 with no
                        // stop at p3.
                        var angle2b = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p11);
                        var angle5a = GeometryMeasure.AngleAtVertexRounded(p12, p5, pK5);
                        var angle5b = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
                        var angle6a = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
                        var angle6b = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p2);
                        var angle11a = GeometryMeasure.AngleAtVertexRounded(p2, p11, pK11);
                        var angle11b = GeometryMeasure.AngleAtVertexRounded(p12, p11, pK11);
                        var angle12a = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                        var angle12b = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p5);
                        temp3 = new Component(length3, angle6b, angle2a, Fit.Outer, code3, quantity);
                        temp4 = new Component(length4, angle2b, angle11a, Fit.Inner, code4, quantity);
                        temp12 = new Component(length12, angle11b, angle12a, Fit.Center, code12, quantity);
                        temp6 = new Component(length6, angle12b, angle5a, Fit.Inner, code6, quantity);
                        temp9 = new Component(length9, angle5b, angle6a, Fit.Center, code9, quantity);
                        break;
                    }
                // Five pieces with no fixed 90. Piece 3 runs p1 to p7, piece 10 p7 to p8, piece 4
                // p8 to p9, and piece 11 p9 to p10. Piece 6 runs from the IntersectLineAtXBy point
                // for p10, pK9 and pK10 to p1, with half of pCongpd.
                case 31:
                    {
                        var projected = PointCalculator.IntersectLineAtXBy(p10, pK9, pK10);

                        length3 = MathUtil.DistanceRoundedAlt(p1, p7);
                        length4 = MathUtil.DistanceRoundedAlt(p8, p9);
                        length6 = MathUtil.DistanceRoundedAlt(projected, p1) + pCongpd / 2;
                        length10 = MathUtil.DistanceRoundedAlt(p7, p8);
                        length11 = MathUtil.DistanceRoundedAlt(p9, p10);

                        var angle1a = GeometryMeasure.AngleAtVertexRounded(p10, p1, pK1);
                        var angle1b = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                        var angle7a = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                        var angle7b = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
                        var angle8a = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                        var angle8b = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p9);
                        var angle9a = GeometryMeasure.AngleAtVertexRounded(p8, p9, pK9);
                        var angle9b = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p10);
                        // angle10 is unsplit at p10 between p9 and p1. It closes piece 11 and
                        // opens piece 6.
                        var angle10 = GeometryMeasure.AngleAtVertexRounded(p9, p10, p1);
                        temp3 = new Component(length3, angle1b, angle7a, Fit.Outer, code3, quantity);
                        temp10 = new Component(length10, angle7b, angle8a, Fit.Center, code10, quantity);
                        temp4 = new Component(length4, angle8b, angle9a, Fit.Inner, code4, quantity);
                        temp11 = new Component(length11, angle9b, angle10, Fit.Center, code11, quantity);
                        temp6 = new Component(length6, angle10, angle1a, Fit.Inner, code6, quantity);
                        break;
                    }
                // Five pieces with no fixed 90. Piece 4 runs from the IntersectLineAtXBy point for
                // p6, pK5 and pK6 to p3 with half of pCongpd; then piece 5 p3 to p11, piece 12 p11
                // to p12, piece 6 p12 to p5, and piece 9 p5 to p6.
                case 32:
                    {
                        length4 = MathUtil.DistanceRoundedAlt(PointCalculator.IntersectLineAtXBy(p6, pK5, pK6), p3) + pCongpd / 2;
                        length5 = MathUtil.DistanceRoundedAlt(p3, p11);
                        length6 = MathUtil.DistanceRoundedAlt(p12, p5);
                        length9 = MathUtil.DistanceRoundedAlt(p5, p6);
                        length12 = MathUtil.DistanceRoundedAlt(p11, p12);

                        var angle3a = GeometryMeasure.AngleAtVertexRounded(p6, p3, pK3);
                        var angle3b = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p11);
                        var angle5a = GeometryMeasure.AngleAtVertexRounded(p12, p5, pK5);
                        var angle5b = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
                        // angle6 is unsplit at p6 between p5 and p3. It ends piece 9 and starts
                        // piece 4.
                        var angle6 = GeometryMeasure.AngleAtVertexRounded(p5, p6, p3);
                        var angle11a = GeometryMeasure.AngleAtVertexRounded(p3, p11, pK11);
                        var angle11b = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
                        var angle12a = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                        var angle12b = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p5);
                        temp4 = new Component(length4, angle6, angle3a, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, angle3b, angle11a, Fit.Outer, code5, quantity);
                        temp12 = new Component(length12, angle11b, angle12a, Fit.Center, code12, quantity);
                        temp6 = new Component(length6, angle12b, angle5a, Fit.Inner, code6, quantity);
                        temp9 = new Component(length9, angle5b, angle6, Fit.Center, code9, quantity);

                        break;
                    }
                // Five pieces with the 90 pair at p4. Piece 4 runs p8 to p9, piece 11 p9 to p10,
                // and piece 5 p10 to p4, ending with 90. Piece 6 starts with 90 at the TakeYFrom
                // point for p4 and pK4 and runs to p7 with half of pCongpd. Piece 10 runs p7 to
                // p8. This is case 21 with piece 6 ending at p7 in place of p1 and piece 3.
                case 33:
                    {
                        var projected = PointCalculator.TakeYFrom(p4, pK4);

                        length4 = MathUtil.DistanceRoundedAlt(p8, p9);
                        length5 = MathUtil.DistanceRoundedAlt(p10, p4);
                        length6 = MathUtil.DistanceRoundedAlt(projected, p7) + pCongpd / 2;
                        length10 = MathUtil.DistanceRoundedAlt(p7, p8);
                        length11 = MathUtil.DistanceRoundedAlt(p9, p10);

                        var right1 = 90;
                        var right2 = 90;
                        var angle7a = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7);
                        var angle7b = GeometryMeasure.AngleAtVertexRounded(p8, p7, pK7);
                        var angle8a = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
                        var angle8b = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p9);
                        var angle9a = GeometryMeasure.AngleAtVertexRounded(p8, p9, pK9);
                        var angle9b = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p10);
                        var angle10a = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                        var angle10b = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p4);
                        temp4 = new Component(length4, angle8b, angle9a, Fit.Inner, code4, quantity);
                        temp11 = new Component(length11, angle9b, angle10a, Fit.Center, code11, quantity);
                        temp5 = new Component(length5, angle10b, right1, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, right2, angle7a, Fit.Inner, code6, quantity);
                        temp10 = new Component(length10, angle7b, angle8a, Fit.Center, code10, quantity);

                        break;
                    }
                // Five pieces with no fixed 90 and no pCongpd share. Piece 3 runs from p1 to the
                // IntersectLineAtYBy point for p9, pK9 and pK10; then piece 11 p9 to p10, piece 5
                // p10 to p11, piece 12 p11 to p12, and piece 6 from p12 back to p1.
                case 34:
                    {
                        var projected = PointCalculator.IntersectLineAtYBy(p9, pK9, pK10);

                        length3 = MathUtil.DistanceRoundedAlt(p1, projected);
                        length5 = MathUtil.DistanceRoundedAlt(p10, p11);
                        length6 = MathUtil.DistanceRoundedAlt(p12, p1);
                        length11 = MathUtil.DistanceRoundedAlt(p9, p10);
                        length12 = MathUtil.DistanceRoundedAlt(p11, p12);

                        var angle1a = GeometryMeasure.AngleAtVertexRounded(p12, p1, pK1);
                        var angle1b = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p9);
                        // angle9 is unsplit at p9 between p1 and p10 and is shared by pieces 3 and
                        // 11.
                        var angle9 = GeometryMeasure.AngleAtVertexRounded(p1, p9, p10);
                        var angle10a = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                        var angle10b = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p11);
                        var angle11a = GeometryMeasure.AngleAtVertexRounded(p10, p11, pK11);
                        var angle11b = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
                        var angle12a = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                        var angle12b = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p1);
                        temp3 = new Component(length3, angle1b, angle9, Fit.Outer, code3, quantity);
                        temp11 = new Component(length11, angle9, angle10a, Fit.Center, code11, quantity);
                        temp5 = new Component(length5, angle10b, angle11a, Fit.Outer, code5, quantity);
                        temp12 = new Component(length12, angle11b, angle12a, Fit.Center, code12, quantity);
                        temp6 = new Component(length6, angle12b, angle1a, Fit.Inner, code6, quantity);

                        break;
                    }
                // Five pieces: case 24 without p1 and piece 6, so angle12b is measured from p2.
                // Piece 3 runs from p12 to the p2 projection with half of pCongpd, then piece 4 p2
                // to p9, piece 11 p9 to p10, piece 5 p10 to p11, and piece 12 p11 to p12.
                case 35:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p2, pK2);

                        length3 = MathUtil.DistanceRoundedAlt(p12, projected) + pCongpd / 2;
                        length4 = MathUtil.DistanceRoundedAlt(p2, p9);
                        length5 = MathUtil.DistanceRoundedAlt(p10, p11);
                        length11 = MathUtil.DistanceRoundedAlt(p9, p10);
                        length12 = MathUtil.DistanceRoundedAlt(p11, p12);

                        var right1 = 90;
                        var right2 = 90;
                        var angle9a = GeometryMeasure.AngleAtVertexRounded(p2, p9, pK9);
                        var angle9b = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p10);
                        var angle10a = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
                        var angle10b = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p11);
                        var angle11a = GeometryMeasure.AngleAtVertexRounded(p10, p11, pK11);
                        var angle11b = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
                        var angle12a = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
                        var angle12b = GeometryMeasure.AngleAtVertexRounded(p2, p12, pK12);
                        temp3 = new Component(length3, angle12b, right1, Fit.Outer, code3, quantity);
                        temp4 = new Component(length4, right2, angle9a, Fit.Inner, code4, quantity);
                        temp11 = new Component(length11, angle9b, angle10a, Fit.Center, code11, quantity);
                        temp5 = new Component(length5, angle10b, angle11a, Fit.Outer, code5, quantity);
                        temp12 = new Component(length12, angle11b, angle12a, Fit.Center, code12, quantity);
                        break;
                    }
                // Four pieces in the closed walk p1, p7, p9, p4. Piece 3 runs p1 to p7 and piece 4
                // p7 to p9. Piece 5 runs from the ProjectToXCopy point for p9 and pK9 to p4, with
                // half of pCongpd. Piece 6 runs p4 back to p1. The 90 pair sits at p9, and pK9
                // only feeds the projection.
                case 50:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p9, pK9);
                        length3 = MathUtil.DistanceRoundedAlt(p1, p7);
                        length4 = MathUtil.DistanceRoundedAlt(p7, p9);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p4) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p4, p1);

                        var angle1a = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                        var angle1b = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p9, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                        var angle7a = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                        var angle7b = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p9);
                        var right1 = 90;
                        var right2 = 90;
                        temp3 = new Component(length3, angle1b, angle7a, Fit.Outer, code3, quantity);
                        temp4 = new Component(length4, angle7b, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle1a, Fit.Inner, code6, quantity);
                        break;
                    }
                // Four pieces in the walk p6, p2, p3, p7. Piece 3 runs p6 to p2 and piece 4 p2 to
                // p3. Piece 5 runs from the p3 projection to p7 with half of pCongpd, and piece 6
                // from p7 back to p6. The 90 pair sits at p3.
                case 51:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);
                        length3 = MathUtil.DistanceRoundedAlt(p6, p2);
                        length4 = MathUtil.DistanceRoundedAlt(p2, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p7) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p7, p6);

                        var angle2a = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                        var angle2b = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                        var right1 = 90;
                        var right2 = 90;
                        var angle6a = GeometryMeasure.AngleAtVertexRounded(p7, p6, pK6);
                        var angle6b = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p2);
                        var angle7a = GeometryMeasure.AngleAtVertexRounded(p3, p7, pK7);
                        var angle7b = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p6);
                        temp3 = new Component(length3, angle6b, angle2a, Fit.Outer, code3, quantity);
                        temp4 = new Component(length4, angle2b, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle7a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle7b, angle6a, Fit.Inner, code6, quantity);
                        break;
                    }
                // Four pieces in the walk p9, p8, p3, p4. Piece 3 runs p9 to p8, piece 4 p8 to p3,
                // piece 5 from the p3 projection to p4 with half of pCongpd, and piece 6 from p4
                // back to p9.
                case 52:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);
                        length3 = MathUtil.DistanceRoundedAlt(p9, p8);
                        length4 = MathUtil.DistanceRoundedAlt(p8, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p4) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p4, p9);

                        var right1 = 90;
                        var right2 = 90;
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p9);
                        var angle8a = GeometryMeasure.AngleAtVertexRounded(p9, p8, pK8);
                        var angle8b = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);
                        var angle9a = GeometryMeasure.AngleAtVertexRounded(p4, p9, pK9);
                        var angle9b = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p8);
                        temp3 = new Component(length3, angle9b, angle8a, Fit.Outer, code3, quantity);
                        temp4 = new Component(length4, angle8b, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle9a, Fit.Inner, code6, quantity);
                        break;
                    }
                // Four pieces in the walk p5, p7, p3, p4. Piece 3 runs p5 to p7, piece 4 p7 to p3,
                // piece 5 from the p3 projection to p4 with half of pCongpd, and piece 6 from p4
                // back to p5. Layouts 50 to 53 use only slots 3 to 6, and each puts the 90 pair at
                // the corner whose point is projected.
                case 53:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);

                        length3 = MathUtil.DistanceRoundedAlt(p5, p7);
                        length4 = MathUtil.DistanceRoundedAlt(p7, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p4) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p4, p5);

                        var right1 = 90;
                        var right2 = 90;
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                        var angle5a = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                        var angle5b = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p7);
                        var angle7a = GeometryMeasure.AngleAtVertexRounded(p5, p7, pK7);
                        var angle7b = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p3);
                        temp3 = new Component(length3, angle5b, angle7a, Fit.Outer, code3, quantity);
                        temp4 = new Component(length4, angle7b, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle5a, Fit.Inner, code6, quantity);
                        break;
                    }
                // Layouts 61 and 62 share one body, so any change here applies to both. Two
                // pieces: piece 5 is straight from p5 to a circle point found from p8, and piece 9
                // is the curve length from p5 to p8 from CircleArcs.ArcLengthRounded with R,
                // taking Fit.Far. No pCongpd share and no fixed 90 appear.
                case 61:
                case 62:
                    {
                        // CircleIntersectAtYOfPointBy receives p8, ptam, RK and Anchor.eBenphai.
                        // Its point, not p8, is the far end of piece 5, while the curve length for
                        // piece 9 still ends at p8 itself.
                        var arcEnd = PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam, RK, Anchor.eBenphai);
                        length5 = MathUtil.DistanceRoundedAlt(p5, arcEnd);
                        length9 = CircleArcs.ArcLengthRounded(R, p5, p8);

                        var angle5 = GeometryMeasure.AngleAtVertexRounded(p8, p5, pK5);
                        // End angles at curved joints come from IntersectionTriangleAreaRounded
                        // with ptam and R, not from AngleAtVertexRounded. arc5 pairs p5 with pK5,
                        // while arc8 pairs p8 with p5 because no pK8 split is used here.
                        var arc5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                        var arc8 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, p5);
                        // angle8 holds the same value as arc8, so piece 5's start and piece 9's
                        // end receive one shared number rather than two halves.
                        var angle8 = arc8;
                        temp5 = new Component(length5, angle8, angle5, Fit.Outer, code5, quantity);
                        temp9 = new Component(length9, arc5, arc8, Fit.Far, code9, quantity);
                        break;
                    }
                // Layouts 63 and 64 share one body. Four pieces: piece 4 p8 to p3, piece 5 from
                // the p3 projection to p4 with half of pCongpd, piece 6 p4 to p5, and piece 9
                // curved from p5 to p8 with R and Fit.Far. The curve ends take arc5 and arc8,
                // while the straight pieces meeting them take angle5 and angle8 from
                // AngleAtVertexRounded.
                case 63:
                case 64:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);
                        length4 = MathUtil.DistanceRoundedAlt(p8, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p4) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p4, p5);
                        length9 = CircleArcs.ArcLengthRounded(R, p5, p8);

                        var right1 = 90;
                        var right2 = 90;
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                        var angle5 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                        var arc5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                        var arc8 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
                        var angle8 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);
                        temp4 = new Component(length4, angle8, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle5, Fit.Inner, code6, quantity);
                        temp9 = new Component(length9, arc5, arc8, Fit.Far, code9, quantity);
                        break;
                    }
                // Four pieces, two of them curved on the same R. Piece 9 runs from p5 to p6 and
                // piece 10 from p7 to p8, both with Fit.Far. Straight piece 3 lies between p6 and
                // p7, and straight piece 5 runs from p5 to the circle point built from p8, ptam
                // and RK. No fixed 90 and no pCongpd share appear.
                case 65:
                    {
                        var arcEnd = PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam, RK, Anchor.eBenphai);
                        length3 = MathUtil.DistanceRoundedAlt(p6, p7);
                        length5 = MathUtil.DistanceRoundedAlt(p5, arcEnd);
                        // Both curve lengths pass R. length9 covers p5 to p6 and length10 covers
                        // p7 to p8, leaving the straight run between p6 and p7 to piece 3.
                        length9 = CircleArcs.ArcLengthRounded(R, p5, p6);
                        length10 = CircleArcs.ArcLengthRounded(R, p7, p8);

                        var angle5 = GeometryMeasure.AngleAtVertexRounded(p8, p5, pK5);
                        var arc5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                        var arc6 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                        var angle6 = GeometryMeasure.AngleAtVertexRounded(p7, p6, pK6);
                        var angle7 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                        var arc7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
                        // arc8 pairs p8 with p5 and is reused as angle8, so piece 10's first angle
                        // and piece 5's second angle are the same value.
                        var arc8 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, p5);
                        var angle8 = arc8;
                        // End angles are passed in the orders written. Piece 3 takes angle7 before
                        // angle6, piece 10 takes arc8 before arc7, and piece 9 takes arc6 before
                        // arc5, each listing the angle at the later point of its length first.
                        // Piece 5 takes angle5 before angle8.
                        temp3 = new Component(length3, angle7, angle6, Fit.Outer, code3, quantity);
                        temp10 = new Component(length10, arc8, arc7, Fit.Far, code10, quantity);
                        temp5 = new Component(length5, angle5, angle8, Fit.Outer, code5, quantity);
                        temp9 = new Component(length9, arc6, arc5, Fit.Far, code9, quantity);

                        break;
                    }
                // Six pieces in the closed walk p6, p7, p8, p3, p4, p5: case 18's shape with slots
                // 9 and 10 curved. Piece 3 is straight from p6 to p7, piece 10 curved from p7 to
                // p8, piece 4 p8 to p3, piece 5 from the p3 projection to p4 with half of pCongpd,
                // piece 6 p4 to p5, and piece 9 curved from p5 back to p6. Both curves use R and
                // ptam.
                case 66:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);
                        length3 = MathUtil.DistanceRoundedAlt(p6, p7);
                        length10 = CircleArcs.ArcLengthRounded(R, p7, p8);
                        length4 = MathUtil.DistanceRoundedAlt(p8, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p4) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p4, p5);
                        length9 = CircleArcs.ArcLengthRounded(R, p5, p6);

                        var right1 = 90;
                        var right2 = 90;
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                        var angle5 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                        var arc5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                        var arc6 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                        var angle6 = GeometryMeasure.AngleAtVertexRounded(p7, p6, pK6);
                        var angle7 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                        var arc7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
                        var arc8 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);

                        var angle8 = GeometryMeasure.AngleAtVertexRounded(p3, p8, pK8);
                        temp3 = new Component(length3, angle6, angle7, Fit.Outer, code3, quantity);
                        temp10 = new Component(length10, arc7, arc8, Fit.Far, code10, quantity);
                        temp4 = new Component(length4, angle8, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle5, Fit.Inner, code6, quantity);
                        temp9 = new Component(length9, arc5, arc6, Fit.Far, code9, quantity);
                        break;
                    }
                // Three pieces: case 8's shape with the closing side curved. Piece 4 runs p6 to
                // p3, piece 5 from the p3 projection to p5 with half of pCongpd, and piece 9 is
                // curved from p5 to p6 on R with Fit.Far.
                case 67:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);
                        length4 = MathUtil.DistanceRoundedAlt(p6, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p5) + pCongpd / 2;
                        length9 = CircleArcs.ArcLengthRounded(R, p5, p6);

                        var right1 = 90;
                        var right2 = 90;
                        var angle5 = GeometryMeasure.AngleAtVertexRounded(p3, p5, pK5);
                        var arc5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                        var arc6 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                        var angle6 = GeometryMeasure.AngleAtVertexRounded(p3, p6, pK6);
                        temp4 = new Component(length4, angle6, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle5, Fit.Outer, code5, quantity);
                        temp9 = new Component(length9, arc5, arc6, Fit.Far, code9, quantity);

                        break;
                    }
                // Three pieces with no fixed 90 and no pCongpd share. Piece 5 runs from the circle
                // point built from p8, ptam and RK to p4; piece 6 runs p4 to p7, and piece 10 is
                // curved from p7 to p8 on R. In this layout piece 5 takes Fit.Inner and piece 6
                // Fit.Outer.
                case 68:
                    {
                        length5 = MathUtil.DistanceRoundedAlt(PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam, RK, Anchor.eBenphai), p4);
                        length6 = MathUtil.DistanceRoundedAlt(p4, p7);
                        length10 = CircleArcs.ArcLengthRounded(R, p7, p8);

                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p8, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p7);
                        var angle7 = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7);
                        var arc7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
                        // arc8 pairs p8 with p4 and becomes angle8, the value that closes piece 10
                        // and opens piece 5.
                        var arc8 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, p4);

                        var angle8 = arc8;
                        temp5 = new Component(length5, angle8, angle4a, Fit.Inner, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle7, Fit.Outer, code6, quantity);
                        temp10 = new Component(length10, arc7, arc8, Fit.Far, code10, quantity);
                        break;
                    }
                // Five pieces: case 6's loop with piece 9 curved. Piece 3 runs p6 to p2, piece 4
                // p2 to p3, piece 5 from the p3 projection to p4 with half of pCongpd, piece 6 p4
                // to p5, and piece 9 is curved from p5 to p6 on R with Fit.Far.
                case 69:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);

                        length3 = MathUtil.DistanceRoundedAlt(p6, p2);
                        length4 = MathUtil.DistanceRoundedAlt(p2, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p4) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p4, p5);
                        length9 = CircleArcs.ArcLengthRounded(R, p5, p6);

                        var angle2a = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                        var angle2b = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                        var right1 = 90;
                        var right2 = 90;
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                        var angle5 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                        var arc5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                        var arc6 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                        var angle6 = GeometryMeasure.AngleAtVertexRounded(p2, p6, pK6);
                        temp3 = new Component(length3, angle6, angle2a, Fit.Outer, code3, quantity);
                        temp4 = new Component(length4, angle2b, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle5, Fit.Inner, code6, quantity);
                        temp9 = new Component(length9, arc5, arc6, Fit.Far, code9, quantity);
                        break;
                    }
                // Five pieces: case 7's loop with piece 10 curved. Piece 3 runs p1 to p7, piece 10
                // is curved from p7 to p8 on R, piece 4 runs p8 to p3, piece 5 from the p3
                // projection to p4 with half of pCongpd, and piece 6 from p4 back to p1.
                case 70:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);
                        length3 = MathUtil.DistanceRoundedAlt(p1, p7);
                        length4 = MathUtil.DistanceRoundedAlt(p8, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p4) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p4, p1);
                        length10 = CircleArcs.ArcLengthRounded(R, p7, p8);

                        var angle1a = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                        var angle1b = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                        var right1 = 90;
                        var right2 = 90;
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                        var angle7 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                        var arc7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
                        var arc8 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);

                        var angle8 = GeometryMeasure.AngleAtVertexRounded(p3, p8, pK8);
                        temp3 = new Component(length3, angle1b, angle7, Fit.Outer, code3, quantity);
                        temp10 = new Component(length10, arc7, arc8, Fit.Far, code10, quantity);
                        temp4 = new Component(length4, angle8, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle1a, Fit.Inner, code6, quantity);
                        break;
                    }
                // Four pieces: case 16's loop with piece 9 curved on R from p5 to p6. Piece 3 runs
                // p6 to p2, piece 4 p2 to p3, and piece 5 from the p3 projection to p5 with half
                // of pCongpd.
                case 71:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);
                        length3 = MathUtil.DistanceRoundedAlt(p6, p2);
                        length4 = MathUtil.DistanceRoundedAlt(p2, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p5) + pCongpd / 2;
                        length9 = CircleArcs.ArcLengthRounded(R, p5, p6);

                        var angle2a = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                        var angle2b = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                        var right1 = 90;
                        var right2 = 90;
                        var angle5 = GeometryMeasure.AngleAtVertexRounded(p3, p5, pK5);
                        var arc5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                        var arc6 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                        var angle6 = GeometryMeasure.AngleAtVertexRounded(p2, p6, pK6);
                        temp3 = new Component(length3, angle6, angle2a, Fit.Outer, code3, quantity);
                        temp4 = new Component(length4, angle2b, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle5, Fit.Outer, code5, quantity);
                        temp9 = new Component(length9, arc5, arc6, Fit.Far, code9, quantity);

                        break;
                    }
                // Four pieces with no fixed 90 and no pCongpd share. Piece 3 runs p1 to p7, and
                // piece 10 is curved from p7 to p8 on R. Piece 5 runs from the circle point built
                // from p8, ptam and RK to p4, and piece 6 from p4 back to p1.
                case 72:
                    {
                        var arcEnd = PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam, RK, Anchor.eBenphai);
                        length3 = MathUtil.DistanceRoundedAlt(p1, p7);
                        length5 = MathUtil.DistanceRoundedAlt(arcEnd, p4);
                        length6 = MathUtil.DistanceRoundedAlt(p4, p1);
                        length10 = CircleArcs.ArcLengthRounded(R, p7, p8);

                        var angle1a = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                        var angle1b = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p8, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                        var angle7 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
                        var arc7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
                        // Here arc8 pairs p8 with pK8 rather than with p4, and is then reused as
                        // angle8 for piece 5's start.
                        var arc8 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);

                        var angle8 = arc8;
                        temp3 = new Component(length3, angle1b, angle7, Fit.Outer, code3, quantity);
                        temp10 = new Component(length10, arc7, arc8, Fit.Far, code10, quantity);
                        temp5 = new Component(length5, angle8, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle1a, Fit.Inner, code6, quantity);
                        break;
                    }
                // Five pieces: case 26's loop with both piece 9 and piece 10 curved on R. Piece 3
                // runs p6 to p7, piece 10 p7 to p8, piece 4 p8 to p3, piece 5 from the p3
                // projection to p5 with half of pCongpd, and piece 9 from p5 back to p6.
                case 73:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);
                        length3 = MathUtil.DistanceRoundedAlt(p6, p7);
                        length4 = MathUtil.DistanceRoundedAlt(p8, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p5) + pCongpd / 2;
                        length9 = CircleArcs.ArcLengthRounded(R, p5, p6);
                        length10 = CircleArcs.ArcLengthRounded(R, p7, p8);

                        var right1 = 90;
                        var right2 = 90;
                        var angle5 = GeometryMeasure.AngleAtVertexRounded(p3, p5, pK5);
                        var arc5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                        var arc6 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                        var angle6 = GeometryMeasure.AngleAtVertexRounded(p7, p6, pK6);
                        var angle7 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                        var arc7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
                        var arc8 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);

                        var angle8 = GeometryMeasure.AngleAtVertexRounded(p3, p8, pK8);
                        temp3 = new Component(length3, angle6, angle7, Fit.Outer, code3, quantity);
                        temp10 = new Component(length10, arc7, arc8, Fit.Far, code10, quantity);
                        temp4 = new Component(length4, angle8, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle5, Fit.Outer, code5, quantity);
                        temp9 = new Component(length9, arc5, arc6, Fit.Far, code9, quantity);
                        break;
                    }
                // Five pieces with no fixed 90 and no pCongpd share. Piece 3 runs p6 to p7, curved
                // piece 10 p7 to p8, piece 5 from the circle point for p8 to p4, piece 6 p4 to p5,
                // and curved piece 9 p5 to p6. As in case 68, arc8 pairs p8 with p4, piece 5 is
                // Fit.Inner and piece 6 is Fit.Outer.
                case 74:
                    {
                        var arcEnd = PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam, RK, Anchor.eBenphai);
                        length3 = MathUtil.DistanceRoundedAlt(p6, p7);
                        length5 = MathUtil.DistanceRoundedAlt(arcEnd, p4);
                        length6 = MathUtil.DistanceRoundedAlt(p4, p5);
                        length9 = CircleArcs.ArcLengthRounded(R, p5, p6);
                        length10 = CircleArcs.ArcLengthRounded(R, p7, p8);

                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p8, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                        var angle5 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                        var arc5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                        var arc6 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                        var angle6 = GeometryMeasure.AngleAtVertexRounded(p7, p6, pK6);
                        var angle7 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
                        var arc7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
                        var arc8 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, p4);

                        var angle8 = arc8;
                        temp3 = new Component(length3, angle6, angle7, Fit.Outer, code3, quantity);
                        temp10 = new Component(length10, arc7, arc8, Fit.Far, code10, quantity);
                        temp5 = new Component(length5, angle8, angle4a, Fit.Inner, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle5, Fit.Outer, code6, quantity);
                        temp9 = new Component(length9, arc5, arc6, Fit.Far, code9, quantity);
                        break;
                    }
                // Two pieces. The circle point for piece 5 comes from ptam2 and R2K. Piece 9 is
                // one length made of three parts: a curve from p5 to p6 on R, a straight run from
                // p6 to p7, and a curve from p7 to p8 on R2. No fixed 90 and no pCongpd share
                // appear.
                case 81:
                    {
                        var arcEnd = PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam2, R2K, Anchor.eBenphai);
                        length5 = MathUtil.DistanceRoundedAlt(arcEnd, p5);
                        // Each part is rounded by its own call before the sum, so length9 can
                        // differ slightly from a single rounding of the whole path.
                        var arc56 = CircleArcs.ArcLengthRounded(R, p5, p6);
                        var straight67 = MathUtil.DistanceRoundedAlt(p6, p7);
                        var arc78 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                        // The three rounded parts are added with no further rounding. A curve of
                        // 300, a straight run of 150 and a curve of 200 give length9 = 650; a part
                        // that measures zero adds nothing.
                        length9 = arc56 + straight67 + arc78;

                        var angle5 = GeometryMeasure.AngleAtVertexRounded(p8, p5, pK5);
                        var arc5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                        // arc8 uses ptam2 and R2 because the curve ending at p8 is measured on R2,
                        // and it pairs p8 with arcEnd rather than with a pK point. arc5 stays on
                        // ptam and R for the curve that starts at p5.
                        var arc8 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, arcEnd);
                        var angle8 = arc8;
                        temp5 = new Component(length5, angle8, angle5, Fit.Outer, code5, quantity);
                        temp9 = new Component(length9, arc5, arc8, Fit.Far, code9, quantity);
                        break;
                    }
                // Three pieces. Piece 4 runs p8 to p3, and piece 5 runs from the p3 projection to
                // p5 with half of pCongpd. Piece 9 is built from a curve p5 to p6 on R, a straight
                // run p6 to p7, and a curve p7 to p8 on R2. Piece 9 ends with arc8 on ptam2 and
                // R2, while piece 4 starts with a separate angle8 from AngleAtVertexRounded.
                case 82:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);

                        length4 = MathUtil.DistanceRoundedAlt(p8, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p5) + pCongpd / 2;
                        var arc56 = CircleArcs.ArcLengthRounded(R, p5, p6);
                        var straight67 = MathUtil.DistanceRoundedAlt(p6, p7);
                        var arc78 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                        length9 = arc56 + straight67 + arc78;

                        var right1 = 90;
                        var right2 = 90;
                        var angle5 = GeometryMeasure.AngleAtVertexRounded(p3, p5, pK5);
                        var arc5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                        var arc8 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, pK8);
                        var angle8 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);
                        temp4 = new Component(length4, angle8, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle5, Fit.Outer, code5, quantity);
                        temp9 = new Component(length9, arc5, arc8, Fit.Far, code9, quantity);
                        break;
                    }
                // Three pieces. Piece 4 runs p2 to p3, and piece 5 runs from the p3 projection to
                // p5 with half of pCongpd. Piece 9 is a curve p5 to p6 on R plus a straight run p6
                // to p2.
                case 83:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);

                        length4 = MathUtil.DistanceRoundedAlt(p2, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p5) + pCongpd / 2;

                        var arc56 = CircleArcs.ArcLengthRounded(R, p5, p6);
                        var straight62 = MathUtil.DistanceRoundedAlt(p6, p2);
                        length9 = arc56 + straight62;

                        var angle2a = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                        var angle2b = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                        var right1 = 90;
                        var right2 = 90;
                        var angle5 = GeometryMeasure.AngleAtVertexRounded(p3, p5, pK5);
                        var arc5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                        temp4 = new Component(length4, angle2b, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle5, Fit.Outer, code5, quantity);
                        // Piece 9 ends at p2, so its second angle is angle2a, the half of p2's
                        // corner on its side, while angle2b opens piece 4.
                        temp9 = new Component(length9, arc5, angle2a, Fit.Far, code9, quantity);
                        break;
                    }
                // Three pieces. Piece 5 runs from the circle point built from p8, ptam2 and R2K to
                // p4, piece 6 runs p4 to p5, and piece 9 is made of the same three parts as in
                // case 81. arc8 pairs p8 with p4 on ptam2 and R2 and is reused as piece 5's first
                // angle.
                case 84:
                    {
                        length5 = MathUtil.DistanceRoundedAlt(PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam2, R2K, Anchor.eBenphai), p4);
                        length6 = MathUtil.DistanceRoundedAlt(p4, p5);
                        var arc56 = CircleArcs.ArcLengthRounded(R, p5, p6);
                        var straight67 = MathUtil.DistanceRoundedAlt(p6, p7);
                        var arc78 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                        length9 = arc56 + straight67 + arc78;

                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p8, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                        var angle5 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
                        var arc5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                        var arc8 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, p4);

                        var angle8 = arc8;
                        temp5 = new Component(length5, angle8, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle5, Fit.Inner, code6, quantity);
                        temp9 = new Component(length9, arc5, arc8, Fit.Far, code9, quantity);
                        break;
                    }
                // Three pieces. Piece 5 runs from the circle point built from p8, ptam2 and R2K to
                // p4, and piece 6 runs p4 to p1. Piece 9 is a straight run p1 to p7 plus a curve
                // p7 to p8 on R2.
                case 85:
                    {
                        length5 = MathUtil.DistanceRoundedAlt(PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam2, R2K, Anchor.eBenphai), p4);
                        length6 = MathUtil.DistanceRoundedAlt(p4, p1);
                        var straight17 = MathUtil.DistanceRoundedAlt(p1, p7);
                        var arc78 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                        length9 = straight17 + arc78;

                        var angle1a = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                        var angle1b = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p8, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                        var arc8 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, p4);

                        var angle8 = arc8;
                        temp5 = new Component(length5, angle8, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle1a, Fit.Inner, code6, quantity);
                        // Piece 9 starts at p1, so it opens with angle1b, the half of p1's corner
                        // toward p7. It closes with arc8, the same value that opens piece 5.
                        temp9 = new Component(length9, angle1b, arc8, Fit.Far, code9, quantity);
                        break;
                    }
                // Three pieces with the same lengths as case 67. Piece 4 runs p6 to p3, piece 5
                // from the p3 projection to p5 with half of pCongpd, and piece 9 is curved from p5
                // to p6 on R. Here angle6 is measured with pK6 first and p3 last.
                case 86:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);

                        length4 = MathUtil.DistanceRoundedAlt(p6, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p5) + pCongpd / 2;
                        length9 = CircleArcs.ArcLengthRounded(R, p5, p6);

                        var right1 = 90;
                        var right2 = 90;
                        var angle5 = GeometryMeasure.AngleAtVertexRounded(p3, p5, pK5);
                        var arc5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
                        var arc6 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                        var angle6 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p3);
                        temp4 = new Component(length4, angle6, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle5, Fit.Outer, code5, quantity);
                        temp9 = new Component(length9, arc5, arc6, Fit.Far, code9, quantity);
                        break;
                    }
                // Three pieces. Piece 5 runs from the circle point for p8 on ptam2 and R2K to p4,
                // piece 6 runs p4 to p7, and piece 9 is a single curve from p7 to p8 on R2. Both
                // curve-end values, arc7 and arc8, use ptam2 and R2, and arc8 also serves as piece
                // 5's first angle.
                case 87:
                    {
                        length5 = MathUtil.DistanceRoundedAlt(PointCalculator.CircleIntersectAtYOfPointBy(p8, ptam2, R2K, Anchor.eBenphai), p4);
                        length6 = MathUtil.DistanceRoundedAlt(p4, p7);
                        length9 = CircleArcs.ArcLengthRounded(R2, p7, p8);

                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p8, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p7);
                        var angle7 = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7);
                        var arc7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p7, pK7);
                        var arc8 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, p4);

                        var angle8 = arc8;
                        temp5 = new Component(length5, angle8, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle7, Fit.Inner, code6, quantity);
                        temp9 = new Component(length9, arc7, arc8, Fit.Far, code9, quantity);
                        break;
                    }
                // Four pieces. Piece 4 runs p8 to p3, piece 5 from the p3 projection to p4 with
                // half of pCongpd, piece 6 p4 to p5, and piece 9 is case 81's three-part curve,
                // straight run and curve. Only the corner at p4 is measured; every other end angle
                // is a fixed 90, so moving p5, p6, p7 or p8 changes lengths but no angles.
                case 91:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);
                        length4 = MathUtil.DistanceRoundedAlt(p8, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p4) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p4, p5);
                        var arc56 = CircleArcs.ArcLengthRounded(R, p5, p6);
                        var straight67 = MathUtil.DistanceRoundedAlt(p6, p7);
                        var arc78 = CircleArcs.ArcLengthRounded(R2, p7, p8);
                        length9 = arc56 + straight67 + arc78;

                        var right1 = 90;
                        var right2 = 90;
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                        // right3 to right6 are further fixed 90s beyond the usual pair. They stand
                        // in for the corners at p5 and p8 and for both ends of the compound piece
                        // 9.
                        var right3 = 90;
                        var right4 = 90;
                        var right5 = 90;
                        var right6 = 90;
                        temp4 = new Component(length4, right6, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, right3, Fit.Inner, code6, quantity);
                        // right4 and right5 give the compound piece 9 a fixed 90 at both ends, and
                        // right6 gives piece 4 a fixed 90 at p8.
                        temp9 = new Component(length9, right4, right5, Fit.Far, code9, quantity);
                        break;
                    }
                // Four pieces. Piece 4 runs p2 to p3, piece 5 from the p3 projection to p4 with
                // half of pCongpd, and piece 6 p4 to p5. Piece 9 is a curve p5 to p6 on R plus a
                // straight run p6 to p2. The corners at p2 and p4 are measured and split; the
                // other ends take fixed 90s.
                case 92:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);
                        length4 = MathUtil.DistanceRoundedAlt(p2, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p4) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p4, p5);
                        var arc56 = CircleArcs.ArcLengthRounded(R, p5, p6);
                        var straight62 = MathUtil.DistanceRoundedAlt(p6, p2);

                        length9 = arc56 + straight62;

                        var angle2a = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
                        var angle2b = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
                        var right1 = 90;
                        var right2 = 90;
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                        var right3 = 90;
                        var right4 = 90;
                        temp4 = new Component(length4, angle2b, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, right3, Fit.Inner, code6, quantity);
                        // Piece 9 starts with a fixed 90 at p5 and ends with angle2a at p2, the
                        // half of p2's corner that angle2b does not give to piece 4.
                        temp9 = new Component(length9, right4, angle2a, Fit.Far, code9, quantity);
                        break;
                    }
                // Four pieces. Piece 4 runs p8 to p3 with fixed 90s at both ends, piece 5 from the
                // p3 projection to p4 with half of pCongpd, and piece 6 p4 to p1. Piece 9 is a
                // straight run p1 to p7 plus a curve p7 to p8 on R2. The corners at p1 and p4 are
                // measured and split.
                case 93:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);

                        length4 = MathUtil.DistanceRoundedAlt(p8, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p4) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p4, p1);
                        var straight17 = MathUtil.DistanceRoundedAlt(p1, p7);
                        var arc78 = CircleArcs.ArcLengthRounded(R2, p7, p8);

                        length9 = straight17 + arc78;

                        var angle1a = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
                        var angle1b = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
                        var right1 = 90;
                        var right2 = 90;
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
                        var right3 = 90;
                        var right4 = 90;
                        temp4 = new Component(length4, right4, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle1a, Fit.Inner, code6, quantity);
                        // Piece 9 opens with angle1b at p1, the half of that corner toward p7, and
                        // ends with a fixed 90 at p8.
                        temp9 = new Component(length9, angle1b, right3, Fit.Far, code9, quantity);
                        break;
                    }
                // Three pieces. Piece 4 runs p6 to p3, and piece 5 runs from the p3 projection to
                // p4 with half of pCongpd. Piece 9 is a straight run p4 to p5 plus a curve p5 to
                // p6 on R. With no slot 6, the side from p4 to p5 becomes part of piece 9.
                case 94:
                    {
                        var projected = PointCalculator.ProjectToXCopy(p3, pK3);

                        length4 = MathUtil.DistanceRoundedAlt(p6, p3);
                        length5 = MathUtil.DistanceRoundedAlt(projected, p4) + pCongpd / 2;
                        var straight45 = MathUtil.DistanceRoundedAlt(p4, p5);
                        var arc56 = CircleArcs.ArcLengthRounded(R, p5, p6);

                        // A straight run of 400 from p4 to p5 and a curve of 250 give length9 =
                        // 650.
                        length9 = straight45 + arc56;

                        var right1 = 90;
                        var right2 = 90;
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p5);
                        var arc6 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
                        var angle6 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p3);
                        temp4 = new Component(length4, angle6, right1, Fit.Inner, code4, quantity);
                        temp5 = new Component(length5, right2, angle4a, Fit.Outer, code5, quantity);
                        // Piece 9 opens with angle4b, the half of p4's corner toward p5, and ends
                        // with arc6 at p6. Piece 4 starts from the other side of p6 with angle6.
                        temp9 = new Component(length9, angle4b, arc6, Fit.Far, code9, quantity);
                        break;
                    }
                // Three pieces. Piece 5 runs from the p3 projection to p4 with half of pCongpd,
                // and piece 6 runs p4 to p7. Piece 9 is a straight run p8 to p3 plus a curve p7 to
                // p8 on R2. With no slot 4, the side from p8 to p3 is part of piece 9.
                case 95:
                    {
                        // The projected point is passed straight into the distance call and not
                        // stored, so no angle in this layout uses it.
                        length5 = MathUtil.DistanceRoundedAlt(PointCalculator.ProjectToXCopy(p3, pK3), p4) + pCongpd / 2;
                        length6 = MathUtil.DistanceRoundedAlt(p4, p7);
                        var straight83 = MathUtil.DistanceRoundedAlt(p8, p3);
                        var arc78 = CircleArcs.ArcLengthRounded(R2, p7, p8);

                        length9 = straight83 + arc78;

                        var right1 = 90;
                        var right2 = 90;
                        var angle4a = GeometryMeasure.AngleAtVertexRounded(p3, p4, pK4);
                        var angle4b = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p7);
                        var angle7 = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7);
                        var arc7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p7, pK7);
                        temp5 = new Component(length5, right2, angle4a, Fit.Outer, code5, quantity);
                        temp6 = new Component(length6, angle4b, angle7, Fit.Inner, code6, quantity);
                        // Piece 9 opens with arc7 on ptam2 and R2 at p7 and ends with a fixed 90,
                        // which sits at the p3 end of its straight part.
                        temp9 = new Component(length9, arc7, right1, Fit.Far, code9, quantity);
                        break;
                    }
            }

            // Runs after whichever layout matched, so it removes slot 5 from every layout,
            // including those that put the pCongpd half there. Zeroing length5 is what keeps the
            // piece out of the list; setting temp5 to null keeps the pair consistent.
            if (skipPiece5)
            {
                length5 = 0;
                temp5 = null;
            }
            // A new list is made on each call. The checks below add slots in the fixed order 3, 4,
            // 5, 6, 9, 10, 11, 12, whatever order a layout built them in.
            var pieces = new List<Component>();
            // Only lengths above zero pass. A piece whose two points give a distance of zero, or a
            // compound length whose parts sum to zero, is dropped here even though the layout
            // built it.
            if (length3 > 0)
            {
                pieces.Add(temp3);
            }
            if (length4 > 0)
            {
                pieces.Add(temp4);
            }
            // When skipPiece5 is set this test always fails, because length5 was just set to zero.
            if (length5 > 0)
            {
                pieces.Add(temp5);
            }

            if (length6 > 0)
            {
                pieces.Add(temp6);
            }

            // Slots 9 to 12 follow slot 6 in the list. In a layout like case 7, where piece 10 is
            // built before piece 4, piece 4 still comes first.
            if (length9 > 0)
            {
                pieces.Add(temp9);
            }

            if (length10 > 0)
            {
                pieces.Add(temp10);
            }

            if (length11 > 0)
            {
                pieces.Add(temp11);
            }

            if (length12 > 0)
            {
                pieces.Add(temp12);
            }
            // ProfileAggregator.SwapDimensions receives the filtered list, which may be empty, and
            // the same list is returned afterwards. Whatever that call does to the list or its
            // pieces is what the caller gets.
            ProfileAggregator.SwapDimensions(pieces);
            return pieces;
        }

    }
}
