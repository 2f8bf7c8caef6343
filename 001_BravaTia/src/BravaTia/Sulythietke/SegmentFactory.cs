/*
 * Builds line segments that start at a fixed point pT and end where a target is met. The target
 * may be a fixed coordinate, a line through two points, or a circle cut by a horizontal or
 * vertical line. Line targets take the Width and Height of the Extent from
 * SlopeInterceptFromPoints and pass them to LineIntersector.IntersectLines with the given
 * coordinate. Circle targets pick one of the listed intersections by an Anchor value. When a
 * circle has no intersection, they return a default LineSegment instead of throwing.
 */
using BravaTia.DuongHinhhoc;
using BravaTia.SulyToado;
using System.Collections.Generic;
using System.Drawing;
using static BravaTia.SulyDuonghinhhoc.SlopeLines;
using static BravaTia.SulyDuonghinhhoc.CircleIntersections;
using static BravaTia.SulyDuonghinhhoc.PolygonFactory;
namespace BravaTia.Sulythietke
{
    public class SegmentFactory
    {

        /// <summary>
        /// The end point takes pTX as X and pY as Y, so argument order differs from the method
        /// name's order.
        /// </summary>
        public static LineSegment SegmentToPointXY(PointF pT, float pY, float pTX)
        {
            PointF ptd = new PointF(pTX, pY);

            LineSegment duongThang = new LineSegment(pT, ptd);

            return duongThang;
        }
        public static LineSegment SegmentToPointYX(PointF pT, float pX, float pTY)
        {
            PointF ptd = new PointF(pX, pTY);
            LineSegment duongThang = new LineSegment(pT, ptd);

            return duongThang;
        }
        /// <summary>
        /// The line through pA and pB is reduced to an Extent. Its Width and Height go to
        /// IntersectLines together with pTX, and the point returned there becomes the segment's
        /// end.
        /// </summary>
        public static LineSegment SegmentToLineAtX(PointF pT, PointF pA, PointF pB, float pTX)
        {
            Extent pttt = SlopeInterceptFromPoints(pA, pB);

            PointF pd = LineIntersector.IntersectLines(pttt.Width, pttt.Height, pTX);

            LineSegment pTT = new LineSegment(pT, pd);
            return pTT;
        }


        /// <summary>
        /// Same steps as SegmentToLineAtX, with the parameters in a different order.
        /// </summary>
        public static LineSegment SegmentToLineSegmentAtX(PointF pT, float pX, PointF pTA, PointF pTB)
        {
            Extent pttt = SlopeInterceptFromPoints(pTA, pTB);
            PointF pd = LineIntersector.IntersectLines(pttt.Width, pttt.Height, pX);
            LineSegment pT1 = new LineSegment(pT, pd);
            return pT1;
        }

        public static LineSegment SegmentToLineSegmentAtY(PointF pT, float pY, PointF pTA, PointF pTB)
        {

            Extent pttt = SlopeInterceptFromPoints(pTA, pTB);
            // Here IntersectLines gets a 0 before the Y value. This is the overload used for the
            // horizontal cut, where the X-based methods pass a single coordinate.
            PointF pd = LineIntersector.IntersectLines(pttt.Width, pttt.Height, 0, pY);
            LineSegment pT1 = new LineSegment(pT, pd);
            return pT1;
        }
        public static LineSegment SegmentToLineAtY(PointF pT,PointF pA, PointF pB, float pTY)
        {
            Extent pttt = SlopeInterceptFromPoints(pA, pB);
            PointF pd = LineIntersector.IntersectLines(pttt.Width, pttt.Height, 0, pTY);
            LineSegment pT1 = new LineSegment(pT, pd);
            return pT1;
        }
        public static LineSegment SegmentToCircleAtY(PointF pT, PointF ptam, float R, float pTY, Anchor pvitri)
        {
            float ptx = ptam.X;
            float pty = ptam.Y;
            // The cutting line is passed as 0 and pTY, the same pair used for the horizontal line
            // cases.
            List<PointF> listp = CircleLineIntersections(ptx, pty, R, 0, pTY);
            // The first intersection is the default; a line at pTY that misses the circle, or only
            // touches it when the right side is requested, returns an empty segment.
            if (listp.Count == 0 || (pvitri == Anchor.eBenphai && listp.Count < 2))
            {
                return new LineSegment();
            }
            PointF pTc = listp[0];
            // With eBenphai the second listed intersection is used. Any other Anchor keeps the
            // first one.
            if (pvitri == Anchor.eBenphai)
            {
                pTc = listp[1];
            }

            LineSegment pT1 = new LineSegment(pT, pTc);
            return pT1;
        }
        public static LineSegment SegmentToCircleAtYRadius(PointF pT, float pY, PointF ptam, float RT, Anchor pvitri)
        {
            float ptx = ptam.X;
            float pty = ptam.Y;
            List<PointF> listp = CircleLineIntersections(ptx, pty, RT, 0, pY);
            // Same guard as SegmentToCircleAtY. This variant only differs in parameter order and
            // in naming the radius RT.
            if (listp.Count == 0 || (pvitri == Anchor.eBenphai && listp.Count < 2))
            {
                return new LineSegment();
            }
            PointF pTc = listp[0];
            if (pvitri == Anchor.eBenphai)
            {
                pTc = listp[1];
            }

            LineSegment pT1 = new LineSegment(pT, pTc);
            return pT1;
        }
        public static LineSegment SegmentToCircleAtX(PointF pT, PointF ptam, float R, float pTX, Anchor pvitri)
        {
            float ptx = ptam.X;
            float pty = ptam.Y;

            // The circle is cut by the vertical line at pTX. Only an empty result is caught here,
            // with no separate check on the count.
            List<PointF> listp = CircleVerticalIntersections(ptx, pty, R, pTX);
            if (listp.Count == 0)
            {
                return new LineSegment();
            }
            PointF pTc = listp[0];
            // For the vertical cut, eBenduoi chooses the second listed point. Every other Anchor
            // keeps the first.
            if (pvitri == Anchor.eBenduoi)
            {
                pTc = listp[1];
            }

            LineSegment pT1 = new LineSegment(pT, pTc);
            return pT1;
        }
        public static LineSegment SegmentToCircleAtXRadius(PointF pT, float pX, PointF ptam, float RT, Anchor pvitri)
        {
            float ptx = ptam.X;
            float pty = ptam.Y;
            // Mirrors SegmentToCircleAtX with pX and RT, using the same selection rule.
            List<PointF> listp = CircleVerticalIntersections(ptx, pty, RT, pX);
            if (listp.Count == 0)
            {
                return new LineSegment();
            }
            PointF pTc = listp[0];
            if (pvitri == Anchor.eBenduoi)
            {
                pTc = listp[1];
            }
            LineSegment pT1 = new LineSegment(pT, pTc);
            return pT1;
        }

    }
}
