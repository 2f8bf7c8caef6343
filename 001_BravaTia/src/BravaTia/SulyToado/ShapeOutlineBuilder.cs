/*
 * Turns a door panel's point set into four-corner outlines, and places dimension labels from up to
 * twelve points. BuildOutline picks one of four builders by panel.Shape. Each builder starts from
 * corners taken from the panel's TrimPoint and Point values, then lets the panel's Style swap the
 * left pair, the right pair, or both. The builders differ in how each side's lower corner is
 * found: taken straight from the panel, produced by PointCalculator.ProjectToX or
 * IntersectLineAtY, or, for style 61, where a horizontal meets the panel's OuterShape circle.
 * DimensionCalculator maps a numeric code to one midpoint, sometimes shifted by a fixed offset.
 * The small point-holder classes carry the results.
 */
using System.Collections.Generic;
using System.Drawing;

namespace BravaTia.SulyToado
{
    #region Tính toán cánh đi trong chung khung.
    internal class ShapeOutlineBuilder
    {
        /// <summary>
        /// The shape checks are separate ifs, not else-ifs, but they test different values, so at
        /// most one builder runs. A shape that none of them covers returns the empty outline, whose
        /// four corners are all the default PointF.
        /// </summary>
        public static QuadOutline BuildOutline(ThanhphanHecua.DoorPanel5 panel)
        {
            QuadOutline outline = new QuadOutline();

            if (panel.Shape == CutPattern.eCheo)
            {
                outline = BuildStraightOutline(panel);
            }
            if (panel.Shape == CutPattern.eCheocheovuong)
            {
                outline = BuildDiagonalCornerOutline(panel);
            }
            if (panel.Shape == CutPattern.eCheovuongcheo)
            {
                outline = BuildCornerDiagonalOutline(panel);
            }
            if (panel.Shape == CutPattern.eCheoVuong || panel.Shape == CutPattern.eVuong1 || panel.Shape == CutPattern.eVuong2)
            {
                outline = BuildCornerOutline(panel);
            }
            return outline;
        }


        /// <summary>
        /// Uses the panel's own corners with no projection. Corner 1 and corner 4 form the left
        /// pair (a TrimPoint above a Point), and corners 2 and 3 form the right pair. The style 61
        /// branches of the other builders name this order top-left, top-right, bottom-right,
        /// bottom-left.
        /// </summary>
        public static QuadOutline BuildStraightOutline(ThanhphanHecua.DoorPanel5 panel)
        {
            QuadOutline outline = new QuadOutline();

            PointF p01 = panel.TrimPoint4;
            PointF p02 = panel.TrimPoint3;
            PointF p03 = panel.Point3;
            PointF p04 = panel.Point4;

            // Styles 8 and 16 swap the left pair to TrimPoint5/Point5, and styles 9 and 17 swap
            // the right pair to TrimPoint8/Point8. Style 19 swaps both pairs; any other style
            // keeps the TrimPoint4/3 and Point3/4 defaults.
            int style = panel.Style;
            if (style == 8 || style == 16)
            {
                p01 = panel.TrimPoint5;
                p02 = panel.TrimPoint3;
                p03 = panel.Point3;
                p04 = panel.Point5;
            }
            if (style == 9 || style == 17)
            {
                p01 = panel.TrimPoint4;
                p02 = panel.TrimPoint8;
                p03 = panel.Point8;
                p04 = panel.Point4;
            }
            if (style == 19)
            {
                p01 = panel.TrimPoint5;
                p02 = panel.TrimPoint8;
                p03 = panel.Point8;
                p04 = panel.Point5;
            }
            // In this builder style 61 gives exactly the same corners as style 19.
            if (style == 61)
            {
                p01 = panel.TrimPoint5;
                p02 = panel.TrimPoint8;
                p03 = panel.Point8;
                p04 = panel.Point5;
            }


            outline = new QuadOutline(p01, p02, p03, p04);
            return outline;
        }



        /// <summary>
        /// Both lower corners are computed here rather than copied. By default each one is
        /// ProjectToX applied to a panel Point and its matching TrimPoint. For styles 8/16, 9/17
        /// and 19, the replaced side's lower corner comes from IntersectLineAtY on that side's
        /// Point and its two TrimPoints.
        /// </summary>
        public static QuadOutline BuildCornerOutline(ThanhphanHecua.DoorPanel5 panel)
        {
            QuadOutline outline = new QuadOutline();


            PointF projected3 = PointCalculator.ProjectToX(panel.Point3, panel.TrimPoint3);
            PointF projected4 = PointCalculator.ProjectToX(panel.Point4, panel.TrimPoint4);
            PointF p01 = panel.TrimPoint4;
            PointF p02 = panel.TrimPoint3;
            PointF p03 = projected3;
            PointF p04 = projected4;

            int style = panel.Style;
            if (style == 8 || style == 16)
            {
                PointF leftPoint = PointCalculator.IntersectLineAtY(panel.Point5, panel.TrimPoint5, panel.TrimPoint6);
                p01 = panel.TrimPoint5;
                p04 = leftPoint;
            }
            if (style == 9 || style == 17)
            {
                PointF rightPoint = PointCalculator.IntersectLineAtY(panel.Point8, panel.TrimPoint7, panel.TrimPoint8);
                p02 = panel.TrimPoint8;
                p03 = rightPoint;
            }
            if (style == 19)
            {
                PointF leftPoint = PointCalculator.IntersectLineAtY(panel.Point5, panel.TrimPoint5, panel.TrimPoint6);
                PointF rightPoint = PointCalculator.IntersectLineAtY(panel.Point8, panel.TrimPoint7, panel.TrimPoint8);
                p01 = panel.TrimPoint5;
                p02 = panel.TrimPoint8;
                p03 = rightPoint;
                p04 = leftPoint;
            }
            // Style 61 replaces all four corners with points on the OuterShape circle. The top
            // pair is found at the height of TrimPoint4 and the bottom pair at the height of
            // Point4, with the Anchor picking the left or right crossing.
            if (style == 61)
            {
                PointF center = panel.OuterShape.Center;
                float rr = panel.OuterShape.Radius;
               
                PointF topLeft = PointCalculator.CircleIntersectAtYOfTarget(panel.TrimPoint4, center, rr, Anchor.eBentrai);
                PointF topRight = PointCalculator.CircleIntersectAtYOfTarget(panel.TrimPoint4, center, rr, Anchor.eBenphai);

                PointF bottomLeft = PointCalculator.CircleIntersectAtYOfPoint(panel.Point4, center, rr, Anchor.eBentrai);
                PointF bottomRight = PointCalculator.CircleIntersectAtYOfPoint(panel.Point4, center, rr, Anchor.eBenphai);
                p01 = topLeft;
                p02 = topRight;
                p03 = bottomRight;
                p04 = bottomLeft;
            }

            outline = new QuadOutline(p01, p02, p03, p04);
            return outline;
        }


        /// <summary>
        /// Mixes the two rules: the left pair follows BuildCornerOutline (projected or intersected
        /// lower corner), while the right pair stays as in BuildStraightOutline. Styles 9 and 17,
        /// for example, just copy TrimPoint8 and Point8.
        /// </summary>
        public static QuadOutline BuildDiagonalCornerOutline(ThanhphanHecua.DoorPanel5 panel)
        {
            QuadOutline outline = new QuadOutline();

            PointF p01 = panel.TrimPoint4;
            PointF p02 = panel.TrimPoint3;
            PointF p03 = panel.Point3;
            PointF p04 = PointCalculator.ProjectToX(panel.Point4, panel.TrimPoint4);


            int style = panel.Style;
            if (style == 8 || style == 16)
            {
                PointF leftPoint = PointCalculator.IntersectLineAtY(panel.Point5, panel.TrimPoint5, panel.TrimPoint6);
                p01 = panel.TrimPoint5;
                p04 = leftPoint;
            }
            if (style == 9 || style == 17)
            {
                p02 = panel.TrimPoint8;
                p03 = panel.Point8;
            }
            if (style == 19)
            {
                PointF leftPoint = PointCalculator.IntersectLineAtY(panel.Point5, panel.TrimPoint5, panel.TrimPoint6);
                p01 = panel.TrimPoint5;
                p02 = panel.TrimPoint8;
                p03 = panel.Point8;
                p04 = leftPoint;
            }
            // Only the left corners come from the circle here. The right corners stay
            // TrimPoint8/Point8, matching the straight rule.
            if (style == 61)
            {
                PointF center = panel.OuterShape.Center;
                float rr = panel.OuterShape.Radius;

                PointF topLeft = PointCalculator.CircleIntersectAtYOfTarget(panel.TrimPoint4, center, rr, Anchor.eBentrai);
                PointF bottomLeft = PointCalculator.CircleIntersectAtYOfPoint(panel.Point4, center, rr, Anchor.eBentrai);
                p01 = topLeft;
                p02 = panel.TrimPoint8;
                p03 = panel.Point8;
                p04 = bottomLeft;
            }


            outline = new QuadOutline(p01, p02, p03, p04);

            return outline;
        }

        /// <summary>
        /// The mirror of BuildDiagonalCornerOutline: the left pair uses the panel's own points, and
        /// the right pair's lower corner is projected, or intersected for styles 9, 17 and 19.
        /// </summary>
        public static QuadOutline BuildCornerDiagonalOutline(ThanhphanHecua.DoorPanel5 panel)
        {
            QuadOutline outline = new QuadOutline();

            PointF p01 = panel.TrimPoint4;
            PointF p02 = panel.TrimPoint3;
            PointF p03 = PointCalculator.ProjectToX(panel.Point3, panel.TrimPoint3);
            PointF p04 = panel.Point4;

            int style = panel.Style;
            if (style == 8 || style == 16)
            {
                p01 = panel.TrimPoint5;
                p04 = panel.Point5;
            }
            if (style == 9 || style == 17)
            {
                PointF rightPoint = PointCalculator.IntersectLineAtY(panel.Point8, panel.TrimPoint7, panel.TrimPoint8);
                p02 = panel.TrimPoint8;
                p03 = rightPoint;
            }
            if (style == 19)
            {
                PointF rightPoint = PointCalculator.IntersectLineAtY(panel.Point8, panel.TrimPoint7, panel.TrimPoint8);
                p01 = panel.TrimPoint5;
                p02 = panel.TrimPoint8;
                p03 = rightPoint;
                p04 = panel.Point5;
            }
            // Style 61 takes only the lower-right corner from the circle, at Point4's height. The
            // other three are fixed to TrimPoint5, TrimPoint8 and Point5, whatever the default
            // would have been.
            if (style == 61)
            {
                PointF center = panel.OuterShape.Center;
                float rr = panel.OuterShape.Radius;

                PointF bottomRight = PointCalculator.CircleIntersectAtYOfPoint(panel.Point4, center, rr, Anchor.eBenphai);
                p01 = panel.TrimPoint5;
                p02 = panel.TrimPoint8;
                p03 = bottomRight;
                p04 = panel.Point5;
            }
           
            outline = new QuadOutline(p01, p02, p03, p04);

            return outline;
        }

    }
    #endregion


    #region Tinh toa do cac doan canh.
    public class DimensionCalculator
    {
        /// <summary>
        /// Each code selects a fixed rule over the twelve points; style matters only for code 1.
        /// The checks are separate ifs on distinct values, so exactly one rule applies. Codes
        /// without a rule, such as 36 to 49, 54 to 60, 62, 75 to 80, 88 to 90, or anything above
        /// 95, return the default PointF. Several codes share a rule; 16, 18, 26, 51, 71, 73, 82,
        /// 83, 91 and 92, for instance, all use the midpoint of p6 and p3.
        /// </summary>
        public static PointF CalculateDimensionPoint(PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, PointF p6, PointF p7, PointF p8, PointF p9, PointF p10, PointF p11, PointF p12, int code, int style)
        {
            // Vertical shift for the labels tied to the top or bottom edge. It is subtracted from
            // a bottom midpoint and added to a top midpoint, so a bottom midpoint of (200,1000)
            // becomes (200,900).
            float offset = 100;

            PointF result = new PointF();

            // Code 1 starts at the midpoint of the p1 to p3 diagonal. The two style lists are
            // disjoint, so listed styles move the label to either the shifted bottom midpoint or
            // the shifted top midpoint.
            if (code == 1)
            {
                result = PointCalculator.Midpoint(p1, p3);
                if (style == 6 || style == 7 || style == 16 || style == 17 || style == 18 || style == 19 || style == 61 || style == 63 || style == 64)
                {
                    PointF bottomMid = PointCalculator.Midpoint(p3, p4);
                    result = new PointF(bottomMid.X, bottomMid.Y - offset);
                }
                if (style == 12 || style == 13 || style == 22 || style == 23 || style == 24 || style == 25)
                {
                    PointF topMid = PointCalculator.Midpoint(p1, p2);
                    result = new PointF(topMid.X, topMid.Y + offset);
                }
            }
            // Codes 2 to 7 all use the bottom midpoint of p3 and p4 shifted by the offset. Codes
            // 63, 64, 66, 69 and 70 below use the same rule.
            if (code == 2)
            {
                PointF bottomMid = PointCalculator.Midpoint(p3, p4);
                result = new PointF(bottomMid.X, bottomMid.Y - offset);
            }
            if (code == 3)
            {
                PointF bottomMid = PointCalculator.Midpoint(p3, p4);
                result = new PointF(bottomMid.X, bottomMid.Y - offset);
            }
            if (code == 4)
            {
                PointF bottomMid = PointCalculator.Midpoint(p3, p4);
                result = new PointF(bottomMid.X, bottomMid.Y - offset);
            }
            if (code == 5)
            {
                PointF bottomMid = PointCalculator.Midpoint(p3, p4);
                result = new PointF(bottomMid.X, bottomMid.Y - offset);
            }
            if (code == 6)
            {
                PointF bottomMid = PointCalculator.Midpoint(p3, p4);
                result = new PointF(bottomMid.X, bottomMid.Y - offset);
            }
            if (code == 7)
            {
                PointF bottomMid = PointCalculator.Midpoint(p3, p4);
                result = new PointF(bottomMid.X, bottomMid.Y - offset);
            }
            if (code == 8)
            {
                PointF leftMid = PointCalculator.Midpoint(p5, p6);
                result = PointCalculator.Midpoint(p3, leftMid);
            }
            // Code 9 uses the midpoint between p4 and the middle of p7 to p8, the same result as
            // code 68 and code 87.
            if (code == 9) result = PointCalculator.Midpoint(PointCalculator.Midpoint(p7, p8), p4);
            // Codes 10 to 13 use the top midpoint of p1 and p2 moved down by the offset in Y.
            if (code == 10)
            {
                PointF topMid = PointCalculator.Midpoint(p1, p2);
                result = new PointF(topMid.X, topMid.Y + offset);
            }
            if (code == 11)
            {
                PointF topMid = PointCalculator.Midpoint(p1, p2);
                result = new PointF(topMid.X, topMid.Y + offset);
            }
            if (code == 12)
            {
                PointF topMid = PointCalculator.Midpoint(p1, p2);
                result = new PointF(topMid.X, topMid.Y + offset);
            }
            if (code == 13)
            {
                PointF topMid = PointCalculator.Midpoint(p1, p2);
                result = new PointF(topMid.X, topMid.Y + offset);
            }
            if (code == 14)
            {
                PointF upperRightMid = PointCalculator.Midpoint(p11, p12);
                result = PointCalculator.Midpoint(p2, upperRightMid);
            }
            if (code == 15)
            {
                PointF upperLeftMid = PointCalculator.Midpoint(p9, p10);
                result = PointCalculator.Midpoint(p1, upperLeftMid);
            }
            // From here on, most codes are a plain midpoint of two of the inputs, with no offset.
            if (code == 16) result = PointCalculator.Midpoint(p6, p3);
            if (code == 17) result = PointCalculator.Midpoint(p1, p8);
            if (code == 18) result = PointCalculator.Midpoint(p6, p3);
            if (code == 19) result = PointCalculator.Midpoint(p6, p8);
            if (code == 20) result = PointCalculator.Midpoint(p5, p3);
            if (code == 21) result = PointCalculator.Midpoint(p1, p9);
            if (code == 22) result = PointCalculator.Midpoint(p12, p3);
            if (code == 23) result = PointCalculator.Midpoint(p1, p10);
            if (code == 24) result = PointCalculator.Midpoint(p1, p10);
            if (code == 25) result = PointCalculator.Midpoint(p12, p10);
            if (code == 26) result = PointCalculator.Midpoint(p6, p3);
            if (code == 27) result = PointCalculator.Midpoint(p5, p8);
            if (code == 28) result = PointCalculator.Midpoint(p5, p11);
            if (code == 29) result = PointCalculator.Midpoint(p7, p9);
            if (code == 30) result = PointCalculator.Midpoint(p6, p11);
            if (code == 31) result = PointCalculator.Midpoint(p1, p9);
            if (code == 32) result = PointCalculator.Midpoint(p5, p3);
            if (code == 33) result = PointCalculator.Midpoint(p7, p9);
            if (code == 34) result = PointCalculator.Midpoint(p1, p10);
            if (code == 35) result = PointCalculator.Midpoint(p12, p10);
            if (code == 50) result = PointCalculator.Midpoint(p1, p9);
            if (code == 51) result = PointCalculator.Midpoint(p6, p3);
            if (code == 52) result = PointCalculator.Midpoint(p9, p3);
            if (code == 53) result = PointCalculator.Midpoint(p5, p3);

            // Codes 61 and 65 measure from the p5 to p8 midpoint instead of the outer bottom edge,
            // still shifted by the offset.
            if (code == 61)
            {
                PointF innerMid = PointCalculator.Midpoint(p5, p8);
                result = new PointF(innerMid.X, innerMid.Y - offset);
            }
            if (code == 63 || code == 64)
            {
                PointF bottomMid = PointCalculator.Midpoint(p3, p4);
                result = new PointF(bottomMid.X, bottomMid.Y - offset);
            }
            if (code == 65)
            {
                PointF innerMid = PointCalculator.Midpoint(p5, p8);
                result = new PointF(innerMid.X, innerMid.Y - offset);
            }
            if (code == 66)
            {
                PointF bottomMid = PointCalculator.Midpoint(p3, p4);
                result = new PointF(bottomMid.X, bottomMid.Y - offset);
            }
            if (code == 67)
            {
                PointF leftMid = PointCalculator.Midpoint(p5, p6);
                result = PointCalculator.Midpoint(leftMid, p3);
            }
            if (code == 68)
            {
                PointF rightMid = PointCalculator.Midpoint(p7, p8);
                result = PointCalculator.Midpoint(rightMid, p4);
            }
            if (code == 69)
            {
                PointF bottomMid = PointCalculator.Midpoint(p3, p4);
                result = new PointF(bottomMid.X, bottomMid.Y - offset);
            }
            if (code == 70)
            {
                PointF bottomMid = PointCalculator.Midpoint(p3, p4);
                result = new PointF(bottomMid.X, bottomMid.Y - offset);
            }
            if (code == 71) result = PointCalculator.Midpoint(p6, p3);
            if (code == 72) result = PointCalculator.Midpoint(p1, p8);
            if (code == 73) result = PointCalculator.Midpoint(p6, p3);
            if (code == 74) result = PointCalculator.Midpoint(p6, p8);
            if (code == 81) result = PointCalculator.Midpoint(p6, p8);
            if (code == 82) result = PointCalculator.Midpoint(p6, p3);
            if (code == 83) result = PointCalculator.Midpoint(p6, p3);
            if (code == 84) result = PointCalculator.Midpoint(p6, p8);
            if (code == 85) result = PointCalculator.Midpoint(p1, p8);
            if (code == 86)
            {
                PointF leftMid = PointCalculator.Midpoint(p5, p6);
                result = PointCalculator.Midpoint(leftMid, p3);
            }
            if (code == 87)
            {
                PointF rightMid = PointCalculator.Midpoint(p7, p8);
                result = PointCalculator.Midpoint(rightMid, p4);
            }

            // Codes 94 and 95 return the middle of a single side pair, p5 to p6 or p7 to p8, and
            // do not use a third point.
            if (code == 91) result = PointCalculator.Midpoint(p6, p3);
            if (code == 92) result = PointCalculator.Midpoint(p6, p3);
            if (code == 93) result = PointCalculator.Midpoint(p1, p3);
            if (code == 94) result = PointCalculator.Midpoint(p5, p6);
            if (code == 95) result = PointCalculator.Midpoint(p7, p8);

            return result;
        }


    }
    #endregion



    /// <summary>
    /// Two named points whose constructor keeps the argument order as start then end.
    /// </summary>
    public class EndpointPair
    {
        public PointF StartPoint;
        public PointF EndPoint;

        public EndpointPair(PointF ppA, PointF ppB)
        {
            StartPoint = ppA;
            EndPoint = ppB;
        }

        /// <summary>
        /// Builds a new two-item list on every call, start first. Changing the list does not change
        /// the fields.
        /// </summary>
        public List<PointF> GetPoints()
        {
            return new List<PointF> { StartPoint, EndPoint };
        }


        /// <summary>
        /// MemberwiseClone copies the two PointF fields by value because PointF is a struct, so the
        /// clone's points change independently of the source.
        /// </summary>
        public EndpointPair Clone()
        {
            return (EndpointPair)this.MemberwiseClone();
        }
    }
    /// <summary>
    /// The parameterless constructor leaves both points at the default PointF.
    /// </summary>
    public class ShapeEdge
    {
        public PointF FirstPoint;
        public PointF SecondPoint;

        public ShapeEdge()
        {
        }

        public ShapeEdge(PointF pp3, PointF pp4)
        {
            this.FirstPoint = pp3;
            this.SecondPoint = pp4;
        }
    }
    /// <summary>
    /// Four corners filled in the order the outline builders pass them. The parameterless form
    /// leaves all four at the default PointF and is what BuildOutline returns for an unhandled
    /// shape.
    /// </summary>
    public class QuadOutline
    {
        public PointF Corner1;
        public PointF Corner2;
        public PointF Corner3;
        public PointF Corner4;

        public QuadOutline()
        {
        }

        public QuadOutline(PointF pp01, PointF pp02, PointF pp03, PointF pp04)
        {
            this.Corner1 = pp01;
            this.Corner2 = pp02;
            this.Corner3 = pp03;
            this.Corner4 = pp04;
        }
    }
}
