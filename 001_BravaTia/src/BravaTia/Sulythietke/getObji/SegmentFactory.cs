/*
 * Creates SlidingLeaf copies built with a given DoorOutline, either with a new profile and its
 * looked-up thickness or moved onto a cut line along one axis.
 */
using System.Drawing;

using BravaTia.ThanhphanHecua;
using BravaTia.ThongsoTable;

namespace BravaTia.Sulythietke.getObji
{
    public class SegmentFactory
    {
        public static SlidingLeaf CloneWithThickness(DoorOutline outline, SlidingLeaf pNk, string profileName)
        {
            float thickness = ProfileLookup.GetProfileDimensions(profileName).Thickness;
            return new SlidingLeaf(outline, pNk.StartPoint, pNk.EndPoint, pNk.MidPointA, pNk.MidPointB, profileName,
                thickness, pNk.Orientation);
        }

        /// <summary>
        /// phu ham
        /// </summary>
        /// <param name="cutPoint">toa do x/ toa do y neu tinh truc tung/hoanh</param>
        public static SlidingLeaf CreateCutAt(DoorOutline outline, SlidingLeaf pNk, PointF cutPoint, Fit kind)
        {
            SlidingLeaf result = null;
            // Right2 places every point at cutPoint.X with its own Y: a leaf from (0,10) to (0,90)
            // cut at (40,55) becomes (40,10) to (40,90).
            if (kind == Fit.Right2)
            {
                PointF p1 = new PointF(cutPoint.X, pNk.StartPoint.Y);
                PointF p4 = new PointF(cutPoint.X, pNk.EndPoint.Y);
                PointF pM1 = new PointF(cutPoint.X, pNk.MidPointA.Y);
                PointF pM2 = new PointF(cutPoint.X, pNk.MidPointB.Y);
                result = new SlidingLeaf(outline, p1, p4, pM1, pM2, pNk.Name, pNk.Thickness, pNk.Orientation);
            }
            // Left2 does the same on Y, so (10,0) to (90,0) cut at (40,55) becomes (10,55) to
            // (90,55); any other Fit value returns null.
            if (kind == Fit.Left2)
            {
                PointF p1 = new PointF(pNk.StartPoint.X, cutPoint.Y);
                PointF p4 = new PointF(pNk.EndPoint.X, cutPoint.Y);
                PointF pM1 = new PointF(pNk.MidPointA.X, cutPoint.Y);
                PointF pM2 = new PointF(pNk.MidPointB.X, cutPoint.Y);
                result = new SlidingLeaf(outline, p1, p4, pM1, pM2, pNk.Name, pNk.Thickness, pNk.Orientation);
            }
            return result;
        }
    }
}
