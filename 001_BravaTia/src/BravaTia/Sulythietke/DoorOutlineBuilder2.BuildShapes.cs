/*
 * Turns an integer shape code into a list of line segments, each starting from one of the pT
 * reference points and built against its matching p point, a line, or a circle. BuildShapes first
 * builds four segments, T5–T8, from pT1–pT4 for every code. It then runs a chain of independent
 * range checks (1, 2–3 with 50–53, 4–49, 61–79, 81–99). Inside them, each inner branch overwrites
 * the result with one fixed combination of segments. The geometry is done by SegmentFactory and
 * PointCalculator; this method only chooses which helper, reference points, circle and Anchor
 * value go with each code. A code that matches no branch returns the empty list created at the
 * start.
 */
using System.Collections.Generic;
using System.Drawing;
using BravaTia.DuongHinhhoc;
using BravaTia.SulyToado;
namespace BravaTia.Sulythietke
{
    public partial class DoorOutlineBuilder2
    {
        /// <summary>
        /// p1–p12 and pT1–pT12 are used as pairs with the same index, and each code reads only a
        /// few of them. R and R2 are passed only to SegmentToCircleAtX, and RT and R2T only to
        /// SegmentToCircleAtYRadius. ptam2, R2 and R2T are read only for codes 81–99. The returned
        /// list itself is never null.
        /// </summary>
        public static List<LineSegment> BuildShapes(PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, PointF p6, PointF p7, PointF p8, PointF p9, PointF p10, PointF p11, PointF p12, PointF pT1, PointF pT2, PointF pT3, PointF pT4, PointF pT5, PointF pT6, PointF pT7, PointF pT8, PointF pT9, PointF pT10, PointF pT11, PointF pT12, PointF ptam, float R, float RT, PointF ptam2, float R2, float R2T, int pmahinhdang)
        {
            // The list starts empty rather than null. Unmatched codes therefore return an empty
            // list, for example 0 or below, 36–49, 54–60, 62, 75–80, 88–90, and 96 and above.
            List<LineSegment> result = new List<LineSegment>();

            // T5–T8 are built before any branch. Each passes a pT point (pT1–pT4), the Y of the
            // matching p point, and the pT point's own X. They are computed even for codes that
            // keep none of them, such as 19, 25, 28–33, 61 and 65.
            LineSegment T5 = SegmentFactory.SegmentToPointXY(pT1, p1.Y, pT1.X);
            LineSegment T6 = SegmentFactory.SegmentToPointXY(pT2, p2.Y, pT2.X);
            LineSegment T7 = SegmentFactory.SegmentToPointXY(pT3, p3.Y, pT3.X);
            // Codes 9, 27, 68, 74, 84 and 87 keep T8 as the only one of these four base segments.
            LineSegment T8 = SegmentFactory.SegmentToPointXY(pT4, p4.Y, pT4.X);
            // Code 1 returns the four base segments and nothing else; it needs no extra points or
            // circles.
            if (pmahinhdang == 1)
            {
                result = new List<LineSegment>() { T5, T6, T7, T8 };
            }
            // && binds tighter than ||, so this reads as (2 to 3) or (50 to 53). None of these
            // codes calls a line or circle helper: their extra segments use SegmentToPointXY, as
            // T5–T8 do, or a direct LineSegment.
            if (2 <= pmahinhdang && pmahinhdang <= 3 || 50 <= pmahinhdang && pmahinhdang <= 53)
            {
                // Code 2 drops T6 and adds pieces from pT7, pT8 and pT9, six segments in all.
                if (pmahinhdang == 2)
                {
                    // Same argument pattern as T5–T8: the pT point, the matching p point's Y, then
                    // the pT point's own X.
                    LineSegment TL1 = SegmentFactory.SegmentToPointXY(pT7, p7.Y, pT7.X);
                    LineSegment TL2 = SegmentFactory.SegmentToPointXY(pT8, p8.Y, pT8.X);
                    // A direct segment from pT9 to p9, with no helper between them.
                    LineSegment TL3 = new LineSegment(pT9, p9);
                    result = new List<LineSegment>() { T5, T7, T8, TL1, TL2, TL3 };
                }
                // Code 3 is the counterpart of 2: it drops T5 instead of T6, and adds pieces from
                // pT5 and pT6 plus a direct pT7–p7 segment.
                if (pmahinhdang == 3)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToPointXY(pT5, p5.Y, pT5.X);
                    LineSegment TL6 = SegmentFactory.SegmentToPointXY(pT6, p6.Y, pT6.X);
                    LineSegment TL7 = new LineSegment(pT7, p7);
                    result = new List<LineSegment>() { T6, T7, T8, TL5, TL6, TL7 };
                }
                // Codes 50–53 each keep two of T5–T8 and add two SegmentToPointXY pieces. For
                // example, 50 keeps T5 and T8 and adds pieces from pT7 and pT9.
                if (pmahinhdang == 50)
                {
                    LineSegment TL7 = SegmentFactory.SegmentToPointXY(pT7, p7.Y, pT7.X);
                    LineSegment TL9 = SegmentFactory.SegmentToPointXY(pT9, p9.Y, pT9.X);
                    result = new List<LineSegment>() { T5, T8, TL7, TL9 };
                }
                // In code 51, TL7 is listed before TL6. Each list is in the order written in its
                // initializer, not the order the segments were created.
                if (pmahinhdang == 51)
                {
                    LineSegment TL6 = SegmentFactory.SegmentToPointXY(pT6, p6.Y, pT6.X);
                    LineSegment TL7 = SegmentFactory.SegmentToPointXY(pT7, p7.Y, pT7.X);
                    result = new List<LineSegment>() { T6, T7, TL7, TL6 };
                }
                // Code 52 keeps T7 and T8 and adds pieces from pT9 and pT8.
                if (pmahinhdang == 52)
                {
                    LineSegment TL9 = SegmentFactory.SegmentToPointXY(pT9, p9.Y, pT9.X);
                    LineSegment TL8 = SegmentFactory.SegmentToPointXY(pT8, p8.Y, pT8.X);
                    result = new List<LineSegment>() { T7, T8, TL9, TL8 };
                }
                // Code 53 keeps the same T7 and T8 as 52 but takes pT5 and pT7 instead.
                if (pmahinhdang == 53)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToPointXY(pT5, p5.Y, pT5.X);
                    LineSegment TL7 = SegmentFactory.SegmentToPointXY(pT7, p7.Y, pT7.X);
                    result = new List<LineSegment>() { T7, T8, TL5, TL7 };
                }
            }
            // Codes 4–49 work against straight lines. SegmentToLineAtX/AtY get the line through
            // two p points plus the pT point's own X or Y. SegmentToLineSegmentAtX/AtY get a
            // coordinate of the p point plus the pT pair itself as the reference segment. Only
            // 4–35 have branches, so 36–49 return the empty list.
            if ((4 <= pmahinhdang && pmahinhdang < 50))
            {
                // Code 4 takes pT5 and pT6 against the line through p5 and p6, each at its own X,
                // and keeps T7 and T8.
                if (pmahinhdang == 4)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToLineAtX(pT5, p5, p6, pT5.X);
                    LineSegment TL6 = SegmentFactory.SegmentToLineAtX(pT6, p5, p6, pT6.X);
                    result = new List<LineSegment>() { T7, T8, TL5, TL6 };
                }
                // Code 5 does the same on the pT7/pT8 side, against the line through p7 and p8.
                if (pmahinhdang == 5)
                {
                    LineSegment TL7 = SegmentFactory.SegmentToLineAtX(pT7, p7, p8, pT7.X);
                    LineSegment TL8 = SegmentFactory.SegmentToLineAtX(pT8, p7, p8, pT8.X);
                    result = new List<LineSegment>() { T7, T8, TL7, TL8 };
                }
                // Code 6 handles the p5/p6 pair split: pT5 through the line helper, pT6 by a
                // direct segment to p6. T6 is kept alongside T7 and T8.
                if (pmahinhdang == 6)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToLineAtX(pT5, p5, p6, pT5.X);
                    LineSegment TL6 = new LineSegment(pT6, p6);
                    result = new List<LineSegment>() { T6, T7, T8, TL5, TL6 };
                }
                // Code 7 mirrors 6: pT7 goes straight to p7 and pT8 through the line helper. T5 is
                // placed after T7 and T8 in the list.
                if (pmahinhdang == 7)
                {
                    LineSegment TL7 = new LineSegment(pT7, p7);
                    LineSegment TL8 = SegmentFactory.SegmentToLineAtX(pT8, p7, p8, pT8.X);
                    result = new List<LineSegment>() { T7, T8, T5, TL7, TL8 };
                }
                // In codes 8 and 9, one point of the pair is taken at its p point's Y against the
                // pT pair's own segment. The other is taken against the line through the p pair.
                // Each gives only three segments.
                if (pmahinhdang == 8)
                {
                    // The reference segment here is pT5–pT6, not p5–p6, and pT5 is also the start
                    // point.
                    LineSegment TL5 = SegmentFactory.SegmentToLineSegmentAtY(pT5, p5.Y, pT5, pT6);
                    LineSegment TL6 = SegmentFactory.SegmentToLineAtX(pT6, p5, p6, pT6.X);
                    result = new List<LineSegment>() { T7, TL5, TL6 };
                }
                if (pmahinhdang == 9)
                {
                    LineSegment TL7 = SegmentFactory.SegmentToLineAtX(pT7, p7, p8, pT7.X);
                    LineSegment TL8 = SegmentFactory.SegmentToLineSegmentAtY(pT8, p8.Y, pT7, pT8);
                    result = new List<LineSegment>() { T8, TL7, TL8 };
                }
                // Codes 10–15 use the same helpers as 4–9, but on the pT9/pT10 and pT11/pT12 pairs
                // with lines through p9/p10 and p11/p12. They mostly keep T5 and T6 where 4–9 keep
                // T7 and T8.
                if (pmahinhdang == 10)
                {
                    LineSegment TL11 = SegmentFactory.SegmentToLineAtX(pT11, p11, p12, pT11.X);
                    LineSegment TL12 = SegmentFactory.SegmentToLineAtX(pT12, p11, p12, pT12.X);
                    result = new List<LineSegment>() { T5, T6, TL11, TL12 };
                }
                if (pmahinhdang == 11)
                {
                    LineSegment TL9 = SegmentFactory.SegmentToLineAtX(pT9, p9, p10, pT9.X);
                    LineSegment TL10 = SegmentFactory.SegmentToLineAtX(pT10, p9, p10, pT10.X);
                    result = new List<LineSegment>() { T5, T6, TL9, TL10 };
                }
                // Code 12 joins pT11 directly to p11 and takes pT12 against the p11–p12 line.
                if (pmahinhdang == 12)
                {
                    LineSegment TL11 = new LineSegment(pT11, p11);
                    LineSegment TL12 = SegmentFactory.SegmentToLineAtX(pT12, p11, p12, pT12.X);
                    result = new List<LineSegment>() { T5, T6, T7, TL11, TL12 };
                }
                // Code 13 places T8 last, after the pT9/pT10 pieces.
                if (pmahinhdang == 13)
                {
                    LineSegment TL9 = SegmentFactory.SegmentToLineAtX(pT9, p9, p10, pT9.X);
                    LineSegment TL10 = new LineSegment(pT10, p10);
                    result = new List<LineSegment>() { T5, T6, TL9, TL10, T8 };
                }
                // In code 14, pT11 is taken against the line through p11 and p12. pT12 is taken at
                // p12's Y against the pT11–pT12 segment.
                if (pmahinhdang == 14)
                {
                    LineSegment TL11 = SegmentFactory.SegmentToLineAtX(pT11, p11, p12, pT11.X);
                    LineSegment TL12 = SegmentFactory.SegmentToLineSegmentAtY(pT12, p12.Y, pT11, pT12);
                    result = new List<LineSegment>() { T6, TL11, TL12 };
                }
                if (pmahinhdang == 15)
                {
                    LineSegment TL9 = SegmentFactory.SegmentToLineSegmentAtY(pT9, p9.Y, pT9, pT10);
                    LineSegment TL10 = SegmentFactory.SegmentToLineAtX(pT10, p9, p10, pT10.X);
                    result = new List<LineSegment>() { T5, TL9, TL10 };
                }
                // Codes 16 and 17 take both points of one pT pair, each at its own p point's Y,
                // against the segment between the pair.
                if (pmahinhdang == 16)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToLineSegmentAtY(pT5, p5.Y, pT5, pT6);
                    LineSegment TL6 = SegmentFactory.SegmentToLineSegmentAtY(pT6, p6.Y, pT5, pT6);
                    result = new List<LineSegment>() { T6, T7, TL5, TL6 };
                }
                if (pmahinhdang == 17)
                {
                    LineSegment TL7 = SegmentFactory.SegmentToLineSegmentAtY(pT7, p7.Y, pT7, pT8);
                    LineSegment TL8 = SegmentFactory.SegmentToLineSegmentAtY(pT8, p8.Y, pT7, pT8);
                    result = new List<LineSegment>() { T5, TL7, TL8, T8 };
                }
                // Code 18 combines 6 and 7: pT5 and pT8 go through the line helper, pT6 and pT7 go
                // straight to p6 and p7, and T7 and T8 are kept.
                if (pmahinhdang == 18)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToLineAtX(pT5, p5, p6, pT5.X);
                    LineSegment TL6 = new LineSegment(pT6, p6);
                    LineSegment TL7 = new LineSegment(pT7, p7);
                    LineSegment TL8 = SegmentFactory.SegmentToLineAtX(pT8, p7, p8, pT8.X);
                    result = new List<LineSegment>() { T7, T8, TL5, TL6, TL7, TL8 };
                }
                // Code 19 applies the pair-segment step of 16 and 17 to both pairs at once and
                // keeps none of T5–T8.
                if (pmahinhdang == 19)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToLineSegmentAtY(pT5, p5.Y, pT5, pT6);
                    LineSegment TL6 = SegmentFactory.SegmentToLineSegmentAtY(pT6, p6.Y, pT5, pT6);
                    LineSegment TL7 = SegmentFactory.SegmentToLineSegmentAtY(pT7, p7.Y, pT7, pT8);
                    LineSegment TL8 = SegmentFactory.SegmentToLineSegmentAtY(pT8, p8.Y, pT7, pT8);
                    result = new List<LineSegment>() { TL5, TL6, TL7, TL8 };
                }
                // Code 20 builds its own pieces from pT2 and pT3 in place of T6 and T7. pT2 goes
                // to the point PointCalculator.ProjectToY returns for p2 and pT2.
                if (pmahinhdang == 20)
                {
                    LineSegment TL2 = new LineSegment(pT2, PointCalculator.ProjectToY(p2, pT2));
                    // The end point takes p3's X and pT3's Y. With pT3 = (10, 40) and p3 = (0, 5),
                    // the end is (0, 40), so the segment stays at Y = 40 and runs from X 10 to X
                    // 0.
                    LineSegment TL3 = new LineSegment(pT3, new PointF(p3.X, pT3.Y));
                    // SegmentToLineAtY takes the line through p11 and p12 and pT11's own Y. It is
                    // the Y counterpart of the SegmentToLineAtX calls in codes 4–15.
                    LineSegment TL11 = SegmentFactory.SegmentToLineAtY(pT11, p11, p12, pT11.Y);
                    LineSegment TL12 = new LineSegment(pT12, p12);
                    LineSegment TL5 = new LineSegment(pT5, p5);
                    LineSegment TL6 = SegmentFactory.SegmentToLineAtY(pT6, p5, p6, pT6.Y);
                    result = new List<LineSegment>() { TL2, TL3, TL11, TL12, TL5, TL6 };
                }
                // Code 21 treats pT1 and pT4 with the pairs pT7/pT8 and pT9/pT10. Both outer
                // pieces use ProjectToY, where code 20 builds pT3's end point by hand.
                if (pmahinhdang == 21)
                {
                    LineSegment TL1 = new LineSegment(pT1, PointCalculator.ProjectToY(p1, pT1));
                    LineSegment TL7 = SegmentFactory.SegmentToLineAtY(pT7, p7, p8, pT7.Y);
                    LineSegment TL8 = new LineSegment(pT8, p8);
                    LineSegment TL9 = new LineSegment(pT9, p9);
                    LineSegment TL10 = SegmentFactory.SegmentToLineAtY(pT10, p9, p10, pT10.Y);
                    LineSegment TL4 = new LineSegment(pT4, PointCalculator.ProjectToY(p4, pT4));
                    result = new List<LineSegment>() { TL1, TL7, TL8, TL9, TL10, TL4 };
                }
                // Codes 22 and 23 apply the pair-segment step to pT11/pT12 and pT9/pT10, each
                // keeping two of T5–T8.
                if (pmahinhdang == 22)
                {
                    LineSegment TL11 = SegmentFactory.SegmentToLineSegmentAtY(pT11, p11.Y, pT11, pT12);
                    LineSegment TL12 = SegmentFactory.SegmentToLineSegmentAtY(pT12, p12.Y, pT11, pT12);
                    result = new List<LineSegment>() { T6, T7, TL11, TL12 };
                }
                if (pmahinhdang == 23)
                {
                    LineSegment TL9 = SegmentFactory.SegmentToLineSegmentAtY(pT9, p9.Y, pT9, pT10);
                    LineSegment TL10 = SegmentFactory.SegmentToLineSegmentAtY(pT10, p10.Y, pT9, pT10);
                    result = new List<LineSegment>() { T5, TL9, TL10, T8 };
                }
                // Code 24 combines 12 and 13 and keeps only T5 and T6. pT9 and pT12 go through the
                // line helper; pT10 and pT11 go straight to p10 and p11.
                if (pmahinhdang == 24)
                {
                    LineSegment TL9 = SegmentFactory.SegmentToLineAtX(pT9, p9, p10, pT9.X);
                    LineSegment TL10 = new LineSegment(pT10, p10);
                    LineSegment TL11 = new LineSegment(pT11, p11);
                    LineSegment TL12 = SegmentFactory.SegmentToLineAtX(pT12, p11, p12, pT12.X);
                    result = new List<LineSegment>() { T5, T6, TL9, TL10, TL11, TL12 };
                }
                // Code 25 applies 19's four pair-segment steps to the pT9–pT12 pairs.
                if (pmahinhdang == 25)
                {
                    LineSegment TL9 = SegmentFactory.SegmentToLineSegmentAtY(pT9, p9.Y, pT9, pT10);
                    LineSegment TL10 = SegmentFactory.SegmentToLineSegmentAtY(pT10, p10.Y, pT9, pT10);
                    LineSegment TL11 = SegmentFactory.SegmentToLineSegmentAtY(pT11, p11.Y, pT11, pT12);
                    LineSegment TL12 = SegmentFactory.SegmentToLineSegmentAtY(pT12, p12.Y, pT11, pT12);
                    result = new List<LineSegment>() { TL9, TL10, TL11, TL12 };
                }
                // Codes 26 and 27 use the pair-segment step on one pair and the line/direct split
                // on the other.
                if (pmahinhdang == 26)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToLineSegmentAtY(pT5, p5.Y, pT5, pT6);
                    LineSegment TL6 = SegmentFactory.SegmentToLineSegmentAtY(pT6, p6.Y, pT5, pT6);
                    LineSegment TL7 = new LineSegment(pT7, p7);
                    LineSegment TL8 = SegmentFactory.SegmentToLineAtX(pT8, p7, p8, pT8.X);
                    result = new List<LineSegment>() { T7, TL5, TL6, TL7, TL8 };
                }
                if (pmahinhdang == 27)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToLineAtX(pT5, p5, p6, pT5.X);
                    LineSegment TL6 = new LineSegment(pT6, p6);
                    LineSegment TL7 = SegmentFactory.SegmentToLineSegmentAtY(pT7, p7.Y, pT7, pT8);
                    LineSegment TL8 = SegmentFactory.SegmentToLineSegmentAtY(pT8, p8.Y, pT7, pT8);
                    result = new List<LineSegment>() { T8, TL5, TL6, TL7, TL8 };
                }
                // Codes 28 and 29 use the X forms. Each pT point is taken at its p point's X
                // against its own pT pair segment, and no T5–T8 are kept.
                if (pmahinhdang == 28)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToLineSegmentAtX(pT5, p5.X, pT5, pT6);
                    LineSegment TL6 = SegmentFactory.SegmentToLineSegmentAtX(pT6, p6.X, pT5, pT6);
                    LineSegment TL11 = SegmentFactory.SegmentToLineSegmentAtX(pT11, p11.X, pT11, pT12);
                    LineSegment TL12 = SegmentFactory.SegmentToLineSegmentAtX(pT12, p12.X, pT11, pT12);
                    result = new List<LineSegment>() { TL5, TL6, TL11, TL12 };
                }
                if (pmahinhdang == 29)
                {
                    LineSegment TL7 = SegmentFactory.SegmentToLineSegmentAtX(pT7, p7.X, pT7, pT8);
                    LineSegment TL8 = SegmentFactory.SegmentToLineSegmentAtX(pT8, p8.X, pT7, pT8);
                    LineSegment TL9 = SegmentFactory.SegmentToLineSegmentAtX(pT9, p9.X, pT9, pT10);
                    LineSegment TL10 = SegmentFactory.SegmentToLineSegmentAtX(pT10, p10.X, pT9, pT10);
                    result = new List<LineSegment>() { TL7, TL8, TL9, TL10 };
                }
                // Codes 30–33 each use three kinds of piece: one from pT1–pT4 (ProjectToY, or the
                // hand-built end point for pT3), an X-form pair-segment step on one pair, and a
                // line-at-Y/direct split on another.
                if (pmahinhdang == 30)
                {
                    LineSegment TL2 = new LineSegment(pT2, PointCalculator.ProjectToY(p2, pT2));
                    LineSegment TL11 = SegmentFactory.SegmentToLineSegmentAtX(pT11, p11.X, pT11, pT12);
                    LineSegment TL12 = SegmentFactory.SegmentToLineSegmentAtX(pT12, p12.X, pT11, pT12);
                    LineSegment TL5 = new LineSegment(pT5, p5);
                    LineSegment TL6 = SegmentFactory.SegmentToLineAtY(pT6, p5, p6, pT6.Y);
                    result = new List<LineSegment>() { TL2, TL11, TL12, TL5, TL6 };
                }
                if (pmahinhdang == 31)
                {
                    LineSegment TL1 = new LineSegment(pT1, PointCalculator.ProjectToY(p1, pT1));
                    LineSegment TL7 = SegmentFactory.SegmentToLineAtY(pT7, p7, p8, pT7.Y);
                    LineSegment TL8 = new LineSegment(pT8, p8);
                    LineSegment TL9 = SegmentFactory.SegmentToLineSegmentAtX(pT9, p9.X, pT9, pT10);
                    LineSegment TL10 = SegmentFactory.SegmentToLineSegmentAtX(pT10, p10.X, pT9, pT10);
                    result = new List<LineSegment>() { TL1, TL7, TL8, TL9, TL10 };
                }
                // Code 32 builds its pT3 piece with the same (p3.X, pT3.Y) end point as code 20.
                if (pmahinhdang == 32)
                {
                    LineSegment TL3 = new LineSegment(pT3, new PointF(p3.X, pT3.Y));
                    LineSegment TL11 = SegmentFactory.SegmentToLineAtY(pT11, p11, p12, pT11.Y);
                    LineSegment TL12 = new LineSegment(pT12, p12);
                    LineSegment TL5 = SegmentFactory.SegmentToLineSegmentAtX(pT5, p5.X, pT5, pT6);
                    LineSegment TL6 = SegmentFactory.SegmentToLineSegmentAtX(pT6, p6.X, pT5, pT6);
                    result = new List<LineSegment>() { TL3, TL11, TL12, TL5, TL6 };
                }
                if (pmahinhdang == 33)
                {
                    LineSegment TL4 = new LineSegment(pT4, PointCalculator.ProjectToY(p4, pT4));
                    LineSegment TL7 = SegmentFactory.SegmentToLineSegmentAtX(pT7, p7.X, pT7, pT8);
                    LineSegment TL8 = SegmentFactory.SegmentToLineSegmentAtX(pT8, p8.X, pT7, pT8);
                    LineSegment TL9 = new LineSegment(pT9, p9);
                    LineSegment TL10 = SegmentFactory.SegmentToLineAtY(pT10, p9, p10, pT10.Y);
                    result = new List<LineSegment>() { TL4, TL7, TL8, TL9, TL10 };
                }
                // Codes 34 and 35 combine a Y-form pair-segment step with a line/direct split,
                // keeping only T5 or only T6.
                if (pmahinhdang == 34)
                {
                    LineSegment TL9 = SegmentFactory.SegmentToLineSegmentAtY(pT9, p9.Y, pT9, pT10);
                    LineSegment TL10 = SegmentFactory.SegmentToLineSegmentAtY(pT10, p10.Y, pT9, pT10);
                    LineSegment TL11 = new LineSegment(pT11, p11);
                    LineSegment TL12 = SegmentFactory.SegmentToLineAtX(pT12, p11, p12, pT12.X);
                    result = new List<LineSegment>() { T5, TL9, TL10, TL11, TL12 };
                }
                if (pmahinhdang == 35)
                {
                    LineSegment TL9 = SegmentFactory.SegmentToLineAtX(pT9, p9, p10, pT9.X);
                    LineSegment TL10 = new LineSegment(pT10, p10);
                    LineSegment TL11 = SegmentFactory.SegmentToLineSegmentAtY(pT11, p11.Y, pT11, pT12);
                    LineSegment TL12 = SegmentFactory.SegmentToLineSegmentAtY(pT12, p12.Y, pT11, pT12);
                    result = new List<LineSegment>() { T6, TL9, TL10, TL11, TL12 };
                }
            }
            // Codes 61–79 work against the circle centred at ptam. SegmentToCircleAtYRadius gets
            // the p point's Y and radius RT, with Anchor.eBentrai for pT5/pT6 and Anchor.eBenphai
            // for pT7/pT8. SegmentToCircleAtX gets the pT point's own X and radius R, with
            // Anchor.eBentren in every call. Codes 62 and 75–79 have no branch.
            if (61 <= pmahinhdang && pmahinhdang < 80)
            {
                // Code 61 returns only the two circle pieces from pT5 and pT8.
                if (pmahinhdang == 61)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    LineSegment TL8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam, RT, Anchor.eBenphai);
                    result = new List<LineSegment>() { TL5, TL8 };
                }
                // Codes 63 and 64 share this branch and give identical output.
                if (pmahinhdang == 63 || pmahinhdang == 64)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToCircleAtX(pT5, ptam, R, pT5.X, Anchor.eBentren);
                    LineSegment TL8 = SegmentFactory.SegmentToCircleAtX(pT8, ptam, R, pT8.X, Anchor.eBentren);
                    result = new List<LineSegment>() { T7, T8, TL5, TL8 };
                }
                // Code 65 takes all of pT5–pT8 at their p points' Y on the RT circle, with no T
                // segments.
                if (pmahinhdang == 65)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    LineSegment TL6 = SegmentFactory.SegmentToCircleAtYRadius(pT6, p6.Y, ptam, RT, Anchor.eBentrai);
                    LineSegment TL7 = SegmentFactory.SegmentToCircleAtYRadius(pT7, p7.Y, ptam, RT, Anchor.eBenphai);
                    LineSegment TL8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam, RT, Anchor.eBenphai);
                    result = new List<LineSegment>() { TL5, TL6, TL7, TL8 };
                }
                // Code 66 reaches the circle by X from the outer points pT5 and pT8, and by Y from
                // pT6 and pT7.
                if (pmahinhdang == 66)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToCircleAtX(pT5, ptam, R, pT5.X, Anchor.eBentren);
                    LineSegment TL6 = SegmentFactory.SegmentToCircleAtYRadius(pT6, p6.Y, ptam, RT, Anchor.eBentrai);
                    LineSegment TL7 = SegmentFactory.SegmentToCircleAtYRadius(pT7, p7.Y, ptam, RT, Anchor.eBenphai);
                    LineSegment TL8 = SegmentFactory.SegmentToCircleAtX(pT8, ptam, R, pT8.X, Anchor.eBentren);
                    result = new List<LineSegment>() { T7, T8, TL5, TL6, TL7, TL8 };
                }
                // Codes 67 and 68 each join one pT point by Y and its neighbour by X. 67 keeps T7
                // as code 8 does; 68 keeps T8 as code 9 does.
                if (pmahinhdang == 67)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    LineSegment TL6 = SegmentFactory.SegmentToCircleAtX(pT6, ptam, R, pT6.X, Anchor.eBentren);
                    result = new List<LineSegment>() { T7, TL5, TL6 };
                }
                if (pmahinhdang == 68)
                {
                    LineSegment TL7 = SegmentFactory.SegmentToCircleAtX(pT7, ptam, R, pT7.X, Anchor.eBentren);
                    LineSegment TL8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam, RT, Anchor.eBenphai);
                    result = new List<LineSegment>() { T8, TL7, TL8 };
                }
                // Codes 69 and 70 keep the same T segments as codes 6 and 7, with one Y-form and
                // one X-form circle piece.
                if (pmahinhdang == 69)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToCircleAtX(pT5, ptam, R, pT5.X, Anchor.eBentren);
                    LineSegment TL6 = SegmentFactory.SegmentToCircleAtYRadius(pT6, p6.Y, ptam, RT, Anchor.eBentrai);
                    result = new List<LineSegment>() { T6, T7, T8, TL5, TL6 };
                }
                if (pmahinhdang == 70)
                {
                    LineSegment TL7 = SegmentFactory.SegmentToCircleAtYRadius(pT7, p7.Y, ptam, RT, Anchor.eBenphai);
                    LineSegment TL8 = SegmentFactory.SegmentToCircleAtX(pT8, ptam, R, pT8.X, Anchor.eBentren);
                    result = new List<LineSegment>() { T7, T8, T5, TL7, TL8 };
                }
                // Codes 71 and 72 take one pT pair by Y on the circle. They keep the same T
                // segments as 16 and 17, though 72 lists them in a different order.
                if (pmahinhdang == 71)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    LineSegment TL6 = SegmentFactory.SegmentToCircleAtYRadius(pT6, p6.Y, ptam, RT, Anchor.eBentrai);
                    result = new List<LineSegment>() { T6, T7, TL5, TL6 };
                }
                if (pmahinhdang == 72)
                {
                    LineSegment TL7 = SegmentFactory.SegmentToCircleAtYRadius(pT7, p7.Y, ptam, RT, Anchor.eBenphai);
                    LineSegment TL8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam, RT, Anchor.eBenphai);
                    result = new List<LineSegment>() { T5, T8, TL7, TL8 };
                }
                // Codes 73 and 74 take three pT points by Y and one by X, keeping T7 or T8 alone.
                if (pmahinhdang == 73)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    LineSegment TL6 = SegmentFactory.SegmentToCircleAtYRadius(pT6, p6.Y, ptam, RT, Anchor.eBentrai);
                    LineSegment TL7 = SegmentFactory.SegmentToCircleAtYRadius(pT7, p7.Y, ptam, RT, Anchor.eBenphai);
                    LineSegment TL8 = SegmentFactory.SegmentToCircleAtX(pT8, ptam, R, pT8.X, Anchor.eBentren);
                    result = new List<LineSegment>() { T7, TL5, TL6, TL7, TL8 };
                }
                if (pmahinhdang == 74)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToCircleAtX(pT5, ptam, R, pT5.X, Anchor.eBentren);
                    LineSegment TL6 = SegmentFactory.SegmentToCircleAtYRadius(pT6, p6.Y, ptam, RT, Anchor.eBentrai);
                    LineSegment TL7 = SegmentFactory.SegmentToCircleAtYRadius(pT7, p7.Y, ptam, RT, Anchor.eBenphai);
                    LineSegment TL8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam, RT, Anchor.eBenphai);
                    result = new List<LineSegment>() { T8, TL5, TL6, TL7, TL8 };
                }
            }
            // Codes 81–99 can use two circles. Pieces from pT5/pT6 go to ptam; pieces from pT7/pT8
            // go to ptam2. The X form uses R or R2, and the Y form uses RT or R2T. Codes 88–90 and
            // 96–99 have no branch.
            if (81 <= pmahinhdang && pmahinhdang < 100)
            {
                // Code 81 matches 61, except that pT8 uses the second circle.
                if (pmahinhdang == 81)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    LineSegment TL8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam2, R2T, Anchor.eBenphai);
                    result = new List<LineSegment>() { TL5, TL8 };
                }
                // Code 82 reaches the first circle by Y from pT5 and the second by X from pT8, and
                // adds T7.
                if (pmahinhdang == 82)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    LineSegment TL8 = SegmentFactory.SegmentToCircleAtX(pT8, ptam2, R2, pT8.X, Anchor.eBentren);
                    result = new List<LineSegment>() { TL5, TL8, T7 };
                }
                // Code 83 has a single circle piece, from pT5, alongside T6 and T7.
                if (pmahinhdang == 83)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    result = new List<LineSegment>() { T6, T7, TL5 };
                }
                if (pmahinhdang == 84)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToCircleAtX(pT5, ptam, R, pT5.X, Anchor.eBentren);
                    LineSegment TL8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam2, R2T, Anchor.eBenphai);
                    result = new List<LineSegment>() { T8, TL5, TL8 };
                }
                // Code 85 has only the second-circle piece from pT8, placed between T5 and T8 in
                // the list.
                if (pmahinhdang == 85)
                {
                    LineSegment TL8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam2, R2T, Anchor.eBenphai);
                    result = new List<LineSegment>() { T5, TL8, T8 };
                }
                // Code 86 builds the same list as 67; both use only the first circle.
                if (pmahinhdang == 86)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToCircleAtYRadius(pT5, p5.Y, ptam, RT, Anchor.eBentrai);
                    LineSegment TL6 = SegmentFactory.SegmentToCircleAtX(pT6, ptam, R, pT6.X, Anchor.eBentren);
                    result = new List<LineSegment>() { T7, TL5, TL6 };
                }
                // Code 87 matches 68 but uses the second circle for both pieces.
                if (pmahinhdang == 87)
                {
                    LineSegment TL7 = SegmentFactory.SegmentToCircleAtX(pT7, ptam2, R2, pT7.X, Anchor.eBentren);
                    LineSegment TL8 = SegmentFactory.SegmentToCircleAtYRadius(pT8, p8.Y, ptam2, R2T, Anchor.eBenphai);
                    result = new List<LineSegment>() { T8, TL7, TL8 };
                }
                // Code 91 matches 63/64, except that pT8 uses the second circle with R2.
                if (pmahinhdang == 91)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToCircleAtX(pT5, ptam, R, pT5.X, Anchor.eBentren);
                    LineSegment TL8 = SegmentFactory.SegmentToCircleAtX(pT8, ptam2, R2, pT8.X, Anchor.eBentren);
                    result = new List<LineSegment>() { T7, T8, TL5, TL8 };
                }
                // Codes 92 and 93 each keep three of T5–T8 and add one X-form piece. It comes from
                // pT5 on the first circle in 92, and from pT8 on the second circle in 93.
                if (pmahinhdang == 92)
                {
                    LineSegment TL5 = SegmentFactory.SegmentToCircleAtX(pT5, ptam, R, pT5.X, Anchor.eBentren);
                    result = new List<LineSegment>() { T6, T7, T8, TL5 };
                }
                if (pmahinhdang == 93)
                {
                    LineSegment TL8 = SegmentFactory.SegmentToCircleAtX(pT8, ptam2, R2, pT8.X, Anchor.eBentren);
                    result = new List<LineSegment>() { T5, TL8, T7, T8 };
                }
                if (pmahinhdang == 94)
                {
                    // Code 94 takes pT6 at its own X on the first circle, with T7 and T8.
                    LineSegment TL5 = SegmentFactory.SegmentToCircleAtX(pT6, ptam, R, pT6.X, Anchor.eBentren);
                    result = new List<LineSegment>() { T7, T8, TL5 };
                }
                if (pmahinhdang == 95)
                {
                    // Code 95 takes pT7 at its own X on the second circle, with T7 and T8.
                    LineSegment TL7 = SegmentFactory.SegmentToCircleAtX(pT7, ptam2, R2, pT7.X, Anchor.eBentren);
                    result = new List<LineSegment>() { T7, T8, TL7 };
                }
            }

            // The outer ranges do not overlap and each inner code appears once, so at most one
            // branch assigns result. It is either the initial empty list or one newly created
            // list.
            return result;
        }
    }
}
