/*
 * Static 2D point helpers for the drawing code. They cover midpoints, rescaling one coordinate
 * between two extents, fixed offsets, and copying one coordinate from another point. They also
 * intersect a line or circle with a horizontal or vertical line, building on the SulyDuonghinhhoc
 * line and circle helpers. Many public methods forward unchanged to another one under a different
 * name or parameter label. No state is kept; the only shared value read is ModelState.OriginPoint,
 * which is returned when a Mode or Fit value matches no branch.
 */
using BravaTia.DuongHinhhoc;
using System.Collections.Generic;
using System.Drawing;

namespace BravaTia.SulyToado
{
    public class PointCalculator
    {
        /// <summary>
        /// Averages each coordinate separately; for example (0,0) and (4,2) give (2,1).
        /// </summary>
        public static PointF Midpoint(PointF pP1, PointF pP2)
        {
            return new PointF((pP1.X + pP2.X) / 2, (pP1.Y + pP2.Y) / 2);
        }

        /// <summary>
        /// Maps one coordinate of point from an old extent to a new one: its distance from the old
        /// origin is scaled by new size over old size and added to the new origin. The other
        /// coordinate is left unchanged. For example, Option1 with newWidth 200, pwcu 100,
        /// oldOrigin.X 10, newOrigin.X 50 and point.X 30 gives offset (30-10)*2 = 40 and X 90.
        /// </summary>
        public static PointF InterpolatePoint(float newWidth, float pwcu, float newHeight, float phcu, PointF newOrigin, PointF oldOrigin, PointF point, Mode mode)
        {
            // Any mode other than Option1 or Option2 returns this default unchanged.
            PointF result = ModelState.OriginPoint;
            if (mode == Mode.Option1)
            {
                // pwcu (and phcu in the Y branch) must be nonzero; float division by zero yields
                // infinity or NaN instead of throwing.
                float ratioX = newWidth / pwcu;
                float offsetX = (point.X - oldOrigin.X) * ratioX;
                float newX = newOrigin.X + offsetX;
                result = new PointF(newX, point.Y);
            }

            if (mode == Mode.Option2)
            {
                float ratioY = newHeight / phcu;
                float offsetY = (point.Y - oldOrigin.Y) * ratioY;
                float newY = newOrigin.Y + offsetY;
                result = new PointF(point.X, newY);
            }
            return result;
        }

        /// <summary>
        /// The four offset helpers take their two distances in different orders (down/right,
        /// down/left, left/up, up/right), so check the signature before calling; "down" always adds
        /// to Y.
        /// </summary>
        public static PointF OffsetPoint(PointF point, float down, float right)
        {
            return new PointF(point.X + right, point.Y + down);
        }
        public static PointF OffsetPointLeftDown(PointF point, float down, float left)
        {
            return new PointF(point.X - left, point.Y + down);
        }
        public static PointF OffsetPointLeftUp(PointF point, float left, float up)
        {
            return new PointF(point.X - left, point.Y - up);
        }
        public static PointF OffsetPointRightUp(PointF point, float up, float right)
        {
            return new PointF(point.X + right, point.Y - up);
        }
        /// <summary>
        /// Fit.Option2 moves the point along Y and Fit.Option1 along X by offset; any other Fit
        /// value returns ModelState.OriginPoint. OffsetAlongEdgeReverse applies the same rule with
        /// the offset subtracted.
        /// </summary>
        public static PointF OffsetAlongEdge(PointF point, float offset, Fit pKieuthanh)
        {
            PointF result = ModelState.OriginPoint;
            if (pKieuthanh == Fit.Option2)
            {
                result = new PointF(point.X, point.Y + offset);
            }
            if (pKieuthanh == Fit.Option1)
            {
                result = new PointF(point.X + offset, point.Y);
            }
            return result;
        }

        public static PointF OffsetAlongEdgeReverse(PointF point, float offset, Fit pKieuthanh)
        {
            PointF result = ModelState.OriginPoint;
            if (pKieuthanh == Fit.Option2)
            {
                result = new PointF(point.X, point.Y - offset);
            }
            if (pKieuthanh == Fit.Option1)
            {
                result = new PointF(point.X - offset, point.Y);
            }
            return result;
        }

        /// <summary>
        /// Keeps p.Y and takes X from pD; for example p (5,7) and pD (2,9) give (2,7).
        /// ProjectToXCopy, ProjectToXAgain, ProjectToXOf and ProjectToXFrom all forward here.
        /// </summary>
        public static PointF ProjectToX(PointF p, PointF pD)
        {
            return new PointF(pD.X, p.Y);
        }
        public static PointF ProjectToXCopy(PointF p, PointF pK)
        {
            return ProjectToX(p, pK);
        }
        /// <summary>
        /// Keeps p.X and takes Y from pN; TakeYFrom computes the same result directly, and
        /// ProjectToYAlt, ProjectToYCopy and ProjectToYOf forward here.
        /// </summary>
        public static PointF ProjectToY(PointF p, PointF pN)
        {
            return new PointF(p.X, pN.Y);
        }
        public static PointF TakeYFrom(PointF p, PointF pK)
        {
            return new PointF(p.X, pK.Y);
        }
        public static PointF ProjectToXAgain(PointF p, PointF pT)
        {
            return ProjectToX(p, pT);
        }

        /// <summary>
        /// Builds an Extent from the two points with SlopeInterceptFromPoints and passes its Width
        /// and Height, plus 0 and p.Y, to the four-argument IntersectLines. IntersectLineAtYBy and
        /// IntersectLineAtYOf forward here.
        /// </summary>
        public static PointF IntersectLineAtY(PointF p, PointF pTA, PointF pTB)
        {

            Extent A = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pTA, pTB);
            return SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(A.Width, A.Height, 0, p.Y);
        }

        public static PointF IntersectLineAtYBy(PointF p, PointF pKA, PointF pKB)
        {
            return IntersectLineAtY(p, pKA, pKB);
        }
        public static PointF ProjectToYAlt(PointF p, PointF pN)
        {
            return ProjectToY(p, pN);
        }
        public static PointF ProjectToYCopy(PointF p, PointF pK)
        {
            return ProjectToY(p, pK);
        }
        /// <summary>
        /// Like IntersectLineAtY, but uses the three-argument IntersectLines with p.X as the last
        /// value. IntersectLineAtXBy and IntersectLineAtXOf forward here.
        /// </summary>
        public static PointF IntersectLineAtX(PointF p, PointF pTA, PointF pTB)
        {
            Extent A = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pTA, pTB);
            return SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(A.Width, A.Height, p.X);
        }
        public static PointF IntersectLineAtXBy(PointF p, PointF pKA, PointF pKB)
        {
            return IntersectLineAtX(p, pKA, pKB);
        }

        /// <summary>
        /// Same computation as IntersectLineAtX with the arguments reordered: the line comes from
        /// the first two points and only pT.X is used.
        /// </summary>
        public static PointF IntersectLineAtPointX(PointF pA, PointF pB, PointF pT)
        {
            Extent Line = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pA, pB);
            return SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(Line.Width, Line.Height, pT.X);
        }
        public static PointF IntersectLineAtPointXBy(PointF pA, PointF pB, PointF pK)
        {
            return IntersectLineAtPointX(pA, pB, pK);
        }


        /// <summary>
        /// Unlike IntersectLineAtY, this passes the whole Extent and pT.Y to
        /// SlopeLines.PointOnLineAtY rather than calling IntersectLines.
        /// </summary>
        public static PointF IntersectLineAtPointY(PointF pA, PointF pB, PointF pT)
        {
            Extent LinePP = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pA, pB);
            return SulyDuonghinhhoc.SlopeLines.PointOnLineAtY(LinePP, pT.Y);
        }
        public static PointF IntersectLineAtPointYBy(PointF pA, PointF pB, PointF pK)
        {
            return IntersectLineAtPointY(pA, pB, pK);
        }


        public static PointF ProjectToYOf(PointF pK, PointF pT)
        {
            return ProjectToY(pK, pT);
        }
        public static PointF IntersectLineAtXOf(PointF pK, PointF pTA, PointF pTB)
        {
            return IntersectLineAtX(pK, pTA, pTB);
        }

        public static PointF IntersectLineAtPointXOf(PointF pKA, PointF pKB, PointF pT)
        {
            return IntersectLineAtPointX(pKA, pKB, pT);
        }
        public static PointF IntersectLineAtPointYOf(PointF pkA, PointF pkB, PointF pT)
        {
            return IntersectLineAtPointY(pkA, pkB, pT);
        }

        public static PointF ProjectToXOf(PointF pK, PointF pT)
        {
            return ProjectToX(pK, pT);
        }
        public static PointF IntersectLineAtYOf(PointF pK, PointF pTA, PointF pTB)
        {
            return IntersectLineAtY(pK, pTA, pTB);
        }
        public static PointF ProjectToXFrom(PointF pT, PointF pK)
        {
            return ProjectToX(pT, pK);
        }

        /// <summary>
        /// Asks CircleLineIntersections for the crossings of the circle (centre pptam, radius R)
        /// with the arguments 0 and pT.Y. It returns element 0, or element 1 when side is eBenphai.
        /// Which crossing sits at which index is decided by that helper.
        /// </summary>
        public static PointF CircleIntersectAtY(PointF pptam, float R, PointF pT, Anchor side)
        {
            float centerX = pptam.X;
            float centerY = pptam.Y;
            List<PointF> intersections = SulyDuonghinhhoc.CircleIntersections.CircleLineIntersections(centerX, centerY, R, 0, pT.Y);
            // The list must hold at least one point, and at least two for eBenphai; otherwise the
            // List indexer throws ArgumentOutOfRangeException.
            PointF LamViec = intersections[0];
            if (side == Anchor.eBenphai)
            {
                LamViec = intersections[1];
            }


            return LamViec;
        }
        public static PointF CircleIntersectAtYBy(PointF pptam, float R, PointF pK, Anchor side)
        {
            return CircleIntersectAtY(pptam, R, pK, side);
        }
        public static PointF CircleIntersectAtYFrom(PointF pptam, float RK, PointF pT, Anchor side)
        {
            return CircleIntersectAtY(pptam, RK, pT, side);
        }
        /// <summary>
        /// Vertical counterpart of CircleIntersectAtY: CircleVerticalIntersections is called with
        /// pT.X. Element 1 is chosen only for eBenduoi, and element 0 for every other Anchor,
        /// including eBenphai.
        /// </summary>
        public static PointF CircleIntersectAtX(PointF pptam, float R, PointF pT, Anchor side)
        {
            float centerX = pptam.X;
            float centerY = pptam.Y;
            List<PointF> intersections = SulyDuonghinhhoc.CircleIntersections.CircleVerticalIntersections(centerX, centerY, R, pT.X);
            PointF LamViec = intersections[0];
            if (side == Anchor.eBenduoi)
            {
                LamViec = intersections[1];
            }
            return LamViec;
        }
        public static PointF CircleIntersectAtXBy(PointF pptam, float R, PointF pK, Anchor side)
        {
            return CircleIntersectAtX(pptam, R, pK, side);
        }
        /// <summary>
        /// Same as CircleIntersectAtX, but takes the X value directly instead of reading it from a
        /// point.
        /// </summary>
        public static PointF CircleIntersectAtXValue(PointF pptam, float R, float x, Anchor side)
        {
            float centerX = pptam.X;
            float centerY = pptam.Y;
            List<PointF> intersections = SulyDuonghinhhoc.CircleIntersections.CircleVerticalIntersections(centerX, centerY, R, x);
            PointF LamViec = intersections[0];
            if (side == Anchor.eBenduoi)
            {
                LamViec = intersections[1];
            }
            return LamViec;
        }

        /// <summary>
        /// Same computation as CircleIntersectAtY with the point first and the centre second;
        /// CircleIntersectAtYOfPointBy forwards here.
        /// </summary>
        public static PointF CircleIntersectAtYOfPoint(PointF p, PointF pptam, float RT, Anchor side)
        {
            float centerX = pptam.X;
            float centerY = pptam.Y;
            List<PointF> intersections = SulyDuonghinhhoc.CircleIntersections.CircleLineIntersections(centerX, centerY, RT, 0, p.Y);
            PointF LamViec = intersections[0];
            if (side == Anchor.eBenphai)
            {
                LamViec = intersections[1];
            }
            return LamViec;

        }
        public static PointF CircleIntersectAtYOfPointBy(PointF p, PointF pptam, float RK, Anchor side)
        {
            return CircleIntersectAtYOfPoint(p, pptam, RK, side);
        }
        /// <summary>
        /// Repeats CircleIntersectAtYOfPoint line for line, so both must be changed together to
        /// stay consistent.
        /// </summary>
        public static PointF CircleIntersectAtYOfTarget(PointF pT, PointF pptam, float RT, Anchor side)
        {
            float centerX = pptam.X;
            float centerY = pptam.Y;
            List<PointF> intersections = SulyDuonghinhhoc.CircleIntersections.CircleLineIntersections(centerX, centerY, RT, 0, pT.Y);
            PointF LamViec = intersections[0];
            if (side == Anchor.eBenphai)
            {
                LamViec = intersections[1];
            }
            return LamViec;
        }

        /// <summary>
        /// Same computation as CircleIntersectAtX with the point first; CircleIntersectAtXOfPointBy
        /// forwards here.
        /// </summary>
        public static PointF CircleIntersectAtXOfPoint(PointF P, PointF pptam, float RT, Anchor side)
        {
            float centerX = pptam.X;
            float centerY = pptam.Y;
            List<PointF> intersections = SulyDuonghinhhoc.CircleIntersections.CircleVerticalIntersections(centerX, centerY, RT, P.X);
            PointF LamViec = intersections[0];
            if (side == Anchor.eBenduoi)
            {
                LamViec = intersections[1];
            }
            return LamViec;
        }
        public static PointF CircleIntersectAtXOfPointBy(PointF P, PointF pptam, float RK, Anchor side)
        {
            return CircleIntersectAtXOfPoint(P, pptam, RK, side);
        }
    }
}
