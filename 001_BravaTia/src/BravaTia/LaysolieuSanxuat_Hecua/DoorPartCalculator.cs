/*
 * Turns the corner and reference points of a frame shape into cut lists of profile bars.
 * CalculateSingle takes a numeric shape code and a fit (Outer or Inner) and picks two of the
 * twelve points to measure a bar between. It adds the whole allowance, half of it or none, and
 * gives each end either 90 or an angle measured at a vertex. It returns one Component, or null.
 * CalculateFromFrame1 and CalculateFromFrame2 send the points to a separate calculator for each
 * cut pattern and return that calculator's list, or an empty list. Every member is static and no
 * state is shared between calls.
 */
using System.Collections.Generic;
using System.Drawing;
using BravaTia.eProfilevaPhoi;

namespace BravaTia.LaysolieuSanxuat_Hecua
{
    /// <summary>
    /// Stateless helper: every method is static and reads only its arguments, so calls can be made
    /// in any order.
    /// </summary>
    public class DoorPartCalculator
    {
        /// <summary>
        /// Builds the Component for one bar. The nested branches pick, for each shape code and fit,
        /// which pair of points gives the length. They also decide whether either end angle is
        /// measured or fixed at 90. In every angled case, the middle argument to
        /// AngleAtVertexRounded is one end of the measured bar and one of the other two arguments
        /// is its other end. The angle is therefore taken at the bar's own end. R and ptam are read
        /// only for codes 63 and 64. The result is null for any code or fit that no branch handles.
        /// </summary>
        public static Component CalculateSingle(PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, PointF p6, PointF p7, PointF p8, PointF p9, PointF p10, PointF p11, PointF p12, string name, float R, PointF ptam, float R2, PointF center2, int shapeType, float allowance, Fit pKieuthanh, int count)
        {
            // The length check must come first because Substring(0, 5) throws on names shorter
            // than five characters. A name starting with "XoaPr" produces no bar at all. A null
            // name would throw at name.Length, so callers must pass a string.
            if (name.Length >= 5 && name.Substring(0, 5) == "XoaPr")
            {
                return null;
            }
            else
            {
                // Stays null unless a branch below assigns it. Codes with no branch include 0 and
                // negatives, 36–49, 54–60, 62, 75–80, 86–90 and anything above 95. A fit other
                // than Outer or Inner also leaves it null.
                Component result = null;
                // Plain rectangular-style codes: both ends are square (90, 90). Outer measures p3
                // to p4 and Inner measures p1 to p4, and both add the full allowance. For example,
                // a distance of 1000 with allowance 6 gives a length of 1006.
                if (shapeType == 1 || shapeType == 2 || shapeType == 3 || shapeType == 6 || shapeType == 7 || shapeType == 8 || shapeType == 9 || shapeType == 12 || shapeType == 13 || shapeType == 14 || shapeType == 15 || shapeType == 18 || shapeType == 19 || shapeType == 20 || shapeType == 21 || shapeType == 24 || shapeType == 25 || shapeType == 26 || shapeType == 27 || shapeType == 28 || shapeType == 29 || shapeType == 30 || shapeType == 31 || shapeType == 32 || shapeType == 33 || shapeType == 34 || shapeType == 35)
                {
                    // The Outer and Inner tests are separate ifs rather than if/else. A fit value
                    // can match only one of them, so at most one assignment runs.
                    if (pKieuthanh == Fit.Outer)
                    {
                        result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p3, p4) + allowance, 90, 90, pKieuthanh, name, count);
                    }
                    if (pKieuthanh == Fit.Inner)
                    {
                        result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p1, p4) + allowance, 90, 90, pKieuthanh, name, count);
                    }
                }
                else
                {
                    // Codes below 60 that missed the group above are each handled by their own if.
                    // Codes in this range with no matching if fall through and leave result null.
                    if (shapeType < 60)
                    {
                        if (shapeType == 4)
                        {
                            if (pKieuthanh == Fit.Outer)
                            {
                                result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p3, p4) + allowance, 90, 90, pKieuthanh, name, count);
                            }
                            if (pKieuthanh == Fit.Inner)
                            {
                                // Angled inner bar. Only half the allowance is added here, unlike
                                // the square branches. With a distance of 1000 and allowance 6 the
                                // length is 1003.
                                float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p3, p6) + allowance / 2;
                                // The angle is measured at p6, the bar's far end, between the bar
                                // direction (toward p3) and p5. It becomes the second end angle,
                                // while the first stays square.
                                float angle = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertexRounded(p3, p6, p5);
                                result = new Component(length, 90, angle, pKieuthanh, name, count);
                            }
                        }
                        // Same layout as code 4, mirrored onto p4–p7: the outer bar is square and
                        // full allowance, and the inner bar is angled at p7 with half allowance.
                        if (shapeType == 5)
                        {
                            if (pKieuthanh == Fit.Outer)
                            {
                                result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p3, p4) + allowance, 90, 90, pKieuthanh, name, count);
                            }
                            if (pKieuthanh == Fit.Inner)
                            {
                                float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p4, p7) + allowance / 2;
                                float angle = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertexRounded(p4, p7, p8);
                                result = new Component(length, 90, angle, pKieuthanh, name, count);
                            }
                        }
                        // Codes 10 and 11 measure the outer bar from p1 to p2 instead of p3 to p4,
                        // with square ends and full allowance.
                        if (shapeType == 10)
                        {
                            if (pKieuthanh == Fit.Outer)
                            {
                                result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p1, p2) + allowance, 90, 90, pKieuthanh, name, count);
                            }
                            if (pKieuthanh == Fit.Inner)
                            {
                                // The angle is measured at p11 against p12; the inner length takes
                                // half the allowance.
                                float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p2, p11) + allowance / 2;
                                float angle = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertexRounded(p2, p11, p12);
                                result = new Component(length, 90, angle, pKieuthanh, name, count);
                            }
                        }
                        if (shapeType == 11)
                        {
                            if (pKieuthanh == Fit.Outer)
                            {
                                result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p1, p2) + allowance, 90, 90, pKieuthanh, name, count);
                            }
                            if (pKieuthanh == Fit.Inner)
                            {
                                // The inner bar runs from p1 to p10, and the angle is measured at
                                // p10 between p9 and p1.
                                float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p1, p10) + allowance / 2;
                                float angle = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertexRounded(p9, p10, p1);
                                result = new Component(length, 90, angle, pKieuthanh, name, count);
                            }
                        }
                        // For codes 16 and 17 the angled bar is on the Outer side, and the Inner
                        // bar is square. Here the angled outer bar adds the full allowance, not
                        // half.
                        if (shapeType == 16)
                        {
                            if (pKieuthanh == Fit.Outer)
                            {
                                // Distance p3–p5 plus the whole allowance; the end angle is
                                // measured at p5 toward p6.
                                float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p3, p5) + allowance;
                                float angle = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertexRounded(p3, p5, p6);
                                result = new Component(length, 90, angle, pKieuthanh, name, count);
                            }
                            if (pKieuthanh == Fit.Inner)
                            {
                                result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p2, p3) + allowance, 90, 90, pKieuthanh, name, count);
                            }
                        }
                        if (shapeType == 17)
                        {
                            if (pKieuthanh == Fit.Outer)
                            {
                                // The outer bar runs from p4 to p8 with full allowance, and its
                                // angle is measured at p8 between p7 and p4.
                                float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p4, p8) + allowance;
                                float angle = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertexRounded(p7, p8, p4);
                                result = new Component(length, 90, angle, pKieuthanh, name, count);
                            }
                            if (pKieuthanh == Fit.Inner)
                            {
                                result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p1, p4) + allowance, 90, 90, pKieuthanh, name, count);
                            }
                        }
                        // Codes 22 and 23 also angle the Outer bar, but unlike 16 and 17 they add
                        // only half the allowance.
                        if (shapeType == 22)
                        {
                            if (pKieuthanh == Fit.Outer)
                            {
                                float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p2, p12) + allowance / 2;
                                float angle = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertexRounded(p11, p12, p2);
                                result = new Component(length, 90, angle, pKieuthanh, name, count);
                            }
                            if (pKieuthanh == Fit.Inner)
                            {
                                result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p2, p3) + allowance, 90, 90, pKieuthanh, name, count);
                            }
                        }
                        if (shapeType == 23)
                        {
                            if (pKieuthanh == Fit.Outer)
                            {
                                // The outer bar runs from p1 to p9 with half allowance; the angle
                                // is taken at p9 toward p10.
                                float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p1, p9) + allowance / 2;
                                float angle = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertexRounded(p1, p9, p10);
                                result = new Component(length, 90, angle, pKieuthanh, name, count);
                            }
                            if (pKieuthanh == Fit.Inner)
                            {
                                result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p1, p4) + allowance, 90, 90, pKieuthanh, name, count);
                            }
                        }
                        // Codes 50–53 have square ends on both fits and add the full allowance.
                        // They differ only in which points are measured; the order of these ifs
                        // has no effect because each tests one code.
                        if (shapeType == 50)
                        {
                            if (pKieuthanh == Fit.Outer)
                            {
                                result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p1, p7) + allowance, 90, 90, pKieuthanh, name, count);
                            }
                            if (pKieuthanh == Fit.Inner)
                            {
                                result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p1, p4) + allowance, 90, 90, pKieuthanh, name, count);
                            }
                        }
                        if (shapeType == 52)
                        {
                            if (pKieuthanh == Fit.Outer)
                            {
                                result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p3, p4) + allowance, 90, 90, pKieuthanh, name, count);
                            }
                            if (pKieuthanh == Fit.Inner)
                            {
                                // Inner length for code 52 spans p1 to p9 rather than p1 to p4.
                                result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p1, p9) + allowance, 90, 90, pKieuthanh, name, count);
                            }
                        }
                        if (shapeType == 51)
                        {
                            if (pKieuthanh == Fit.Outer)
                            {
                                // Outer length for code 51 spans p6 to p2.
                                result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p6, p2) + allowance, 90, 90, pKieuthanh, name, count);
                            }
                            if (pKieuthanh == Fit.Inner)
                            {
                                result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p2, p3) + allowance, 90, 90, pKieuthanh, name, count);
                            }
                        }
                        if (shapeType == 53)
                        {
                            if (pKieuthanh == Fit.Outer)
                            {
                                result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p3, p4) + allowance, 90, 90, pKieuthanh, name, count);
                            }
                            if (pKieuthanh == Fit.Inner)
                            {
                                // Inner length for code 53 spans p4 to p5.
                                result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p4, p5) + allowance, 90, 90, pKieuthanh, name, count);
                            }
                        }
                    }
                    else
                    {
                        // Codes 61 through 79 are routed here; 60 and 80 match neither this test
                        // nor the one below, so they return null.
                        if (61 <= shapeType & shapeType < 80)
                        {
                            // The listed cases share the square p3–p4 and p1–p4 rule. The default
                            // branch handles only 63, 64, 65, 71 and 72; 62 and 75–79 reach it but
                            // match nothing.
                            switch (shapeType)
                            {
                                case 61:
                                case 66:
                                case 67:
                                case 68:
                                case 69:
                                case 70:
                                case 73:
                                case 74:
                                    // Same lengths and full allowance as the large square group
                                    // near the top of the method.
                                    if (pKieuthanh == Fit.Outer)
                                    {
                                        result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p3, p4) + allowance, 90, 90, pKieuthanh, name, count);
                                    }
                                    if (pKieuthanh == Fit.Inner)
                                    {
                                        result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p1, p4) + allowance, 90, 90, pKieuthanh, name, count);
                                    }
                                    break;
                                default:
                                    // Arched codes: the outer bar is square. The inner bar's
                                    // length depends on where the top of the arc falls compared
                                    // with p5.X and p8.X.
                                    if (shapeType == 63 || shapeType == 64)
                                    {
                                        if (pKieuthanh == Fit.Outer)
                                        {
                                            result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p3, p4) + allowance, 90, 90, pKieuthanh, name, count);
                                        }
                                        if (pKieuthanh == Fit.Inner)
                                        {
                                            // The arc top is R units from ptam along Y, with the
                                            // same X as ptam. For example, ptam (500, 400) and R
                                            // 300 give (500, 100).
                                            PointF arcTop = new PointF(ptam.X, ptam.Y - R);
                                            // Midpoint of p3 and p4, used as the lower end of a
                                            // straight bar from the arc top.
                                            PointF bottomMid = SulyToado.PointCalculator.Midpoint(p3, p4);
                                            float length;
                                            float angle;
                                            // The p8 test runs first, so if p8.X were left of p5.X
                                            // and arcTop.X lay past both, the p8–p3 bar would be
                                            // chosen.
                                            if (arcTop.X > p8.X)
                                            {
                                                // The arc top lies beyond p8, so the bar runs p8 to
                                                // p3 with the angle at p8 against p5.
                                                length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p8, p3) + allowance / 2;
                                                angle = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertexRounded(p5, p8, p3);
                                            }
                                            else if (arcTop.X < p5.X)
                                            {
                                                // The arc top lies before p5, so the bar runs p5 to
                                                // p4 with the angle at p5 against p8.
                                                length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p5, p4) + allowance / 2;
                                                angle = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertexRounded(p8, p5, p4);
                                            }
                                            else
                                            {
                                                // The arc top lies between p5.X and p8.X, so the bar
                                                // runs straight from the arc top to the bottom
                                                // midpoint. With arcTop (500, 100) and a midpoint of
                                                // (500, 1000) the distance is 900, and allowance 6
                                                // gives 903.
                                                length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(arcTop, bottomMid) + allowance / 2;
                                                angle = 90;
                                            }
                                            // Unlike most angled branches, the computed angle goes
                                            // into the first angle argument and the second stays
                                            // 90.
                                            result = new Component(length, angle, 90, pKieuthanh, name, count);
                                        }
                                    }
                                    // For code 65 the outer bar is measured p5–p8 with no
                                    // allowance at all. Each end gets its own measured angle: at
                                    // p5 toward p6, and at p8 toward p7.
                                    if (shapeType == 65)
                                    {
                                        if (pKieuthanh == Fit.Outer)
                                        {
                                            float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p5, p8);
                                            float angle1 = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertexRounded(p8, p5, p6);
                                            float angle2 = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertexRounded(p7, p8, p5);
                                            result = new Component(length, angle1, angle2, pKieuthanh, name, count);
                                        }
                                        if (pKieuthanh == Fit.Inner)
                                        {
                                            result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p1, p4) + allowance, 90, 90, pKieuthanh, name, count);
                                        }
                                    }
                                    // Code 71 angles the outer bar at p5 and passes that angle
                                    // first, as codes 63 and 64 do.
                                    if (shapeType == 71)
                                    {
                                        if (pKieuthanh == Fit.Outer)
                                        {
                                            // Length p3–p5 plus half the allowance.
                                            float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p3, p5) + allowance / 2;
                                            float angle = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertexRounded(p3, p5, p6);
                                            result = new Component(length, angle, 90, pKieuthanh, name, count);
                                        }
                                        if (pKieuthanh == Fit.Inner)
                                        {
                                            result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p2, p3) + allowance, 90, 90, pKieuthanh, name, count);
                                        }
                                    }
                                    // Code 72 angles the outer bar at p8 and passes that angle
                                    // second.
                                    if (shapeType == 72)
                                    {
                                        if (pKieuthanh == Fit.Outer)
                                        {
                                            // Length p4–p8 plus half the allowance.
                                            float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p4, p8) + allowance / 2;
                                            float angle = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertexRounded(p4, p8, p7);
                                            result = new Component(length, 90, angle, pKieuthanh, name, count);
                                        }
                                        if (pKieuthanh == Fit.Inner)
                                        {
                                            result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p1, p4) + allowance, 90, 90, pKieuthanh, name, count);
                                        }
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // Codes above 80 add no allowance in any branch. Several inner lengths
                            // here are plain Y differences rather than point-to-point distances.
                            if (shapeType > 80)
                            {
                                if (shapeType == 81)
                                {
                                    if (pKieuthanh == Fit.Outer)
                                    {
                                        // The outer length p5–p8 has no allowance.
                                        float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p5, p8);
                                        float angle1 = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertexRounded(p8, p5, p6);
                                        // Both ends reuse the angle measured at p5, so the two end
                                        // cuts are equal.
                                        float angle2 = angle1;
                                        result = new Component(length, angle1, angle2, pKieuthanh, name, count);
                                    }
                                    if (pKieuthanh == Fit.Inner)
                                    {
                                        // Only vertical separation counts: p8.Y 1200 and p7.Y 200
                                        // give 1000, whatever the X values.
                                        result = new Component(p8.Y - p7.Y, 90, 90, pKieuthanh, name, count);
                                    }
                                }
                                // Codes 82 and 83 angle the first end at p5 toward p6 and keep the
                                // second end square. Their outer formulas use the same two points,
                                // p3 and p5.
                                if (shapeType == 82)
                                {
                                    if (pKieuthanh == Fit.Outer)
                                    {
                                        float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p5, p3);
                                        float angle1 = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertexRounded(p3, p5, p6);
                                        float angle2 = 90;
                                        result = new Component(length, angle1, angle2, pKieuthanh, name, count);
                                    }
                                    if (pKieuthanh == Fit.Inner)
                                    {
                                        // Inner length is p5.Y minus p6.Y, a vertical difference
                                        // with no allowance.
                                        result = new Component(p5.Y - p6.Y, 90, 90, pKieuthanh, name, count);
                                    }
                                }
                                if (shapeType == 83)
                                {
                                    if (pKieuthanh == Fit.Outer)
                                    {
                                        float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p3, p5);
                                        float angle1 = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertexRounded(p3, p5, p6);
                                        float angle2 = 90;
                                        result = new Component(length, angle1, angle2, pKieuthanh, name, count);
                                    }
                                    if (pKieuthanh == Fit.Inner)
                                    {
                                        // Unlike code 82, the inner length is a true distance from
                                        // p2 to p3.
                                        result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p2, p3), 90, 90, pKieuthanh, name, count);
                                    }
                                }
                                // Codes 84 and 85 are computed identically: the first end is
                                // square and the second is angled at p8 toward p7.
                                if (shapeType == 84)
                                {
                                    if (pKieuthanh == Fit.Outer)
                                    {
                                        float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p4, p8);
                                        float angle1 = 90;
                                        float angle2 = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertexRounded(p4, p8, p7);
                                        result = new Component(length, angle1, angle2, pKieuthanh, name, count);
                                    }
                                    if (pKieuthanh == Fit.Inner)
                                    {
                                        // Vertical difference p8.Y − p7.Y, as for code 81.
                                        result = new Component(p8.Y - p7.Y, 90, 90, pKieuthanh, name, count);
                                    }
                                }
                                if (shapeType == 85)
                                {
                                    if (pKieuthanh == Fit.Outer)
                                    {
                                        float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p4, p8);
                                        float angle1 = 90;
                                        float angle2 = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertexRounded(p4, p8, p7);
                                        result = new Component(length, angle1, angle2, pKieuthanh, name, count);
                                    }
                                    if (pKieuthanh == Fit.Inner)
                                    {
                                        result = new Component(p8.Y - p7.Y, 90, 90, pKieuthanh, name, count);
                                    }
                                }
                                // Codes 91–95 all use a square outer bar from p3 to p4 without
                                // allowance; only their inner rules differ.
                                if (shapeType == 91)
                                {
                                    if (pKieuthanh == Fit.Outer)
                                    {
                                        float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p3, p4);
                                        float angle1 = 90;
                                        float angle2 = 90;
                                        result = new Component(length, angle1, angle2, pKieuthanh, name, count);
                                    }
                                    if (pKieuthanh == Fit.Inner)
                                    {
                                        // Vertical difference p3.Y − p7.Y.
                                        result = new Component(p3.Y - p7.Y, 90, 90, pKieuthanh, name, count);
                                    }
                                }
                                if (shapeType == 92)
                                {
                                    if (pKieuthanh == Fit.Outer)
                                    {
                                        float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p3, p4);
                                        float angle1 = 90;
                                        float angle2 = 90;
                                        result = new Component(length, angle1, angle2, pKieuthanh, name, count);
                                    }
                                    if (pKieuthanh == Fit.Inner)
                                    {
                                        // Inner length is the distance p2–p3 with no allowance.
                                        result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p2, p3), 90, 90, pKieuthanh, name, count);
                                    }
                                }
                                if (shapeType == 93)
                                {
                                    if (pKieuthanh == Fit.Outer)
                                    {
                                        float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p3, p4);
                                        float angle1 = 90;
                                        float angle2 = 90;
                                        result = new Component(length, angle1, angle2, pKieuthanh, name, count);
                                    }
                                    if (pKieuthanh == Fit.Inner)
                                    {
                                        // Inner length is the distance p1–p4 with no allowance.
                                        result = new Component(SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p1, p4), 90, 90, pKieuthanh, name, count);
                                    }
                                }
                                if (shapeType == 94)
                                {
                                    if (pKieuthanh == Fit.Outer)
                                    {
                                        float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p3, p4);
                                        float angle1 = 90;
                                        float angle2 = 90;
                                        result = new Component(length, angle1, angle2, pKieuthanh, name, count);
                                    }
                                    if (pKieuthanh == Fit.Inner)
                                    {
                                        // Angled inner bar like code 4, but without any allowance.
                                        float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p3, p6);
                                        float angle = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertexRounded(p3, p6, p5);
                                        result = new Component(length, 90, angle, pKieuthanh, name, count);
                                    }
                                }
                                if (shapeType == 95)
                                {
                                    if (pKieuthanh == Fit.Outer)
                                    {
                                        float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p3, p4);
                                        float angle1 = 90;
                                        float angle2 = 90;
                                        result = new Component(length, angle1, angle2, pKieuthanh, name, count);
                                    }
                                    if (pKieuthanh == Fit.Inner)
                                    {
                                        // Inner bar from p7 to p4 with the angle at p7 toward p8,
                                        // no allowance.
                                        float length = SulyDuonghinhhoc.MathUtil.DistanceRoundedAlt(p7, p4);
                                        float angle = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertexRounded(p4, p7, p8);
                                        result = new Component(length, 90, angle, pKieuthanh, name, count);
                                    }
                                }
                            }
                        }
                    }
                }
                // Null here means that no shape code or fit branch matched (the "XoaPr" case
                // returns earlier). Callers must check for null before using the result.
                return result;
            }
        }
        /// <summary>
        /// Sends a full frame to the calculator for its cut pattern. p holds the outer points, pK
        /// the second set and pT the third set, together with the names and radii. The RK and R2K
        /// radii, offset and pCongpd are passed only to the calculators that take them. The last
        /// parameter, flag, is forwarded unchanged to every calculator.
        /// </summary>
        public static List<Component> CalculateFromFrame1(PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, PointF p6, PointF p7, PointF p8, PointF p9, PointF p10, PointF p11, PointF p12, PointF pK1, PointF pK2, PointF pK3, PointF pK4, PointF pK5, PointF pK6, PointF pK7, PointF pK8, PointF pK9, PointF pK10, PointF pK11, PointF pK12, PointF pT1, PointF pT2, PointF pT3, PointF pT4, PointF pT5, PointF pT6, PointF pT7, PointF pT8, PointF pT9, PointF pT10, PointF pT11, PointF pT12, string name1, string name2, string name3, string name4, string name5, string name6, string name7, string name8, PointF ptam, float R, float RK, PointF center2, float R2, float R2K, int shapeType, CutPattern cutPattern, float offset, float pCongpd, int count, bool flag)
        {
            // Starts as an empty list, so an unmatched pattern returns an empty list rather than
            // null.
            List<Component> result = new List<Component>();
            // Each pattern has its own if. The enum values are distinct, so only one branch
            // assigns the result.
            if (cutPattern == CutPattern.eCheo)
            {
                // This pattern uses no pK points and none of RK, R2K, offset or pCongpd.
                result = PanelCutter.CalculatePieces(p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, pT1, pT2, pT3, pT4, pT5, pT6, pT7, pT8, pT9, pT10, pT11, pT12, name1, name2, name3, name4, name5, name6, name7, name8, ptam, R, center2, R2, shapeType, count, flag);
            }
            if (cutPattern == CutPattern.eCheoVuong)
            {
                // Of the twelve pT points only pT7 and pT9 are passed here; offset is not passed.
                result = DoorPieceCalculator.CalculatePieces(p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, pK1, pK2, pK3, pK4, pK5, pK6, pK7, pK8, pK9, pK10, pK11, pK12, pT7, pT9, name1, name2, name3, name4, name5, name6, name7, name8, ptam, R, RK, center2, R2, R2K, shapeType, pCongpd, count, flag);
            }
            if (cutPattern == CutPattern.eVuong1)
            {
                // Receives every point set plus offset and pCongpd.
                result = PieceCalculator.CalculatePieces(p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, pK1, pK2, pK3, pK4, pK5, pK6, pK7, pK8, pK9, pK10, pK11, pK12, pT1, pT2, pT3, pT4, pT5, pT6, pT7, pT8, pT9, pT10, pT11, pT12, name1, name2, name3, name4, name5, name6, name7, name8, ptam, R, RK, center2, R2, R2K, shapeType, offset, pCongpd, count, flag);
            }
            if (cutPattern == CutPattern.eVuong2)
            {
                // Same full argument list as eVuong1, sent to a different calculator.
                result = DoorSegmentBuilder.CalculateSegments(p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, pK1, pK2, pK3, pK4, pK5, pK6, pK7, pK8, pK9, pK10, pK11, pK12, pT1, pT2, pT3, pT4, pT5, pT6, pT7, pT8, pT9, pT10, pT11, pT12, name1, name2, name3, name4, name5, name6, name7, name8, ptam, R, RK, center2, R2, R2K, shapeType, offset, pCongpd, count, flag);
            }
            if (cutPattern == CutPattern.eVuong3)
            {
                // Same full argument list, sent to the panel-parts calculator.
                result = PanelPartsCalculator.CalculatePanelParts(p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, pK1, pK2, pK3, pK4, pK5, pK6, pK7, pK8, pK9, pK10, pK11, pK12, pT1, pT2, pT3, pT4, pT5, pT6, pT7, pT8, pT9, pT10, pT11, pT12, name1, name2, name3, name4, name5, name6, name7, name8, ptam, R, RK, center2, R2, R2K, shapeType, offset, pCongpd, count, flag);
            }
            if (cutPattern == CutPattern.eCheocheovuong)
            {
                // Like eCheoVuong, only pT7 and pT9 are passed from the pT set.
                result = PanelPieceCalculator.ComputePieces(p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, pK1, pK2, pK3, pK4, pK5, pK6, pK7, pK8, pK9, pK10, pK11, pK12, pT7, pT9, name1, name2, name3, name4, name5, name6, name7, name8, ptam, R, RK, center2, R2, R2K, shapeType, pCongpd, count, flag);
            }
            if (cutPattern == CutPattern.eCheovuongcheo)
            {
                // Same argument shape as eCheocheovuong, sent to a different calculator.
                result = DoorProfileCalculator.CalculatePieces(p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, pK1, pK2, pK3, pK4, pK5, pK6, pK7, pK8, pK9, pK10, pK11, pK12, pT7, pT9, name1, name2, name3, name4, name5, name6, name7, name8, ptam, R, RK, center2, R2, R2K, shapeType, pCongpd, count, flag);
            }
            if (cutPattern == CutPattern.eCheotruotquay)
            {
                // Uses only the four outer corners p1–p4 and pT1–pT4; radii and the other point
                // sets are ignored.
                result = FixedWidthLayoutCalculator.Calculate(p1, p2, p3, p4, pT1, pT2, pT3, pT4, name1, name2, name3, name4, shapeType, count, flag);
            }
            // The side widths are derived here from the point gaps before calling the same
            // calculator that CalculateFromFrame2 calls with caller-supplied widths.
            if (cutPattern == CutPattern.eCheodungCheodung)
            {
                // Top and bottom widths are Y gaps and right and left widths are X gaps. Each
                // subtraction's order is fixed per side. For example, p1.Y 0 and pT1.Y 60 give a
                // top width of 60, and p2.X 1000 and pT2.X 940 give a right width of 60.
                float topWidth = pT1.Y - p1.Y;
                float rightWidth = p2.X - pT2.X;
                float bottomWidth = p3.Y - pT3.Y;
                float leftWidth = pT4.X - p4.X;
                // The four widths are passed in top, right, bottom, left order, matching pT1 to
                // pT4.
                result = MinWidthLayoutCalculator.Calculate(p1, p2, p3, p4, pT1, pT2, pT3, pT4, topWidth, rightWidth, bottomWidth, leftWidth, name1, name2, name3, name4, shapeType, count, flag);
            }
            // Holds the chosen calculator's list, or the empty list from the start.
            return result;
        }
        /// <summary>
        /// Handles only the two four-corner patterns. The caller passes the side widths wT1–wT4
        /// directly instead of having them derived from point gaps. Any other pattern gives an
        /// empty list.
        /// </summary>
        public static List<Component> CalculateFromFrame2(PointF p1, PointF p2, PointF p3, PointF p4, PointF pT1, PointF pT2, PointF pT3, PointF pT4, float wT1, float wT2, float wT3, float wT4, string name1, string name2, string name3, string name4, int shapeType, CutPattern cutPattern, int count, bool flag)
        {
            // An empty list is returned unchanged when cutPattern is neither of the two handled
            // values.
            List<Component> result = new List<Component>();
            if (cutPattern == CutPattern.eCheotruotquay)
            {
                // The widths wT1–wT4 are not used for this pattern.
                result = FixedWidthLayoutCalculator.Calculate(p1, p2, p3, p4, pT1, pT2, pT3, pT4, name1, name2, name3, name4, shapeType, count, flag);
            }
            if (cutPattern == CutPattern.eCheodungCheodung)
            {
                // The widths go through in the order given, so wT1 to wT4 must follow the same
                // top, right, bottom, left order that CalculateFromFrame1 uses.
                result = MinWidthLayoutCalculator.Calculate(p1, p2, p3, p4, pT1, pT2, pT3, pT4, wT1, wT2, wT3, wT4, name1, name2, name3, name4, shapeType, count, flag);
            }
            // Holds the calculator's list, or the empty list from the start.
            return result;
        }
    }
}
