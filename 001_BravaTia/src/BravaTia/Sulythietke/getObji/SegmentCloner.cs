/*
 * Builds a new SlidingLeaf from an existing one, keeping its partner and orientation while
 * changing either its profile and thickness or its position.
 */
using System.Drawing;

using BravaTia.ThanhphanHecua;
using BravaTia.ThongsoTable;

namespace BravaTia.Sulythietke.getObji
{
    public class SegmentCloner
    {
        public static SlidingLeaf CloneWithWidth(SlidingLeaf leaf, string profileName)
        {
            // Thickness comes from the ProfileLookup entry for the new profile name, not from the
            // source leaf.
            float thickness = ProfileLookup.GetProfileDimensions(profileName).Thickness;

            return new SlidingLeaf(leaf.Partner, leaf.StartPoint, leaf.EndPoint,
                leaf.MidPointA, leaf.MidPointB, profileName, thickness, leaf.Orientation);
        }

        /// <summary>
        /// All four points take cutPoint.X and keep their own Y, so the copy becomes a vertical
        /// line through the cut; cutPoint.Y is not read.
        /// </summary>
        public static SlidingLeaf CreateCutLine(SlidingLeaf leaf, PointF cutPoint, Fit kind)
        {
            PointF start = new PointF(cutPoint.X, leaf.StartPoint.Y);
            PointF end = new PointF(cutPoint.X, leaf.EndPoint.Y);

            PointF midStart = new PointF(cutPoint.X, leaf.MidPointA.Y);
            PointF midEnd = new PointF(cutPoint.X, leaf.MidPointB.Y);

            return new SlidingLeaf(leaf.Partner, start, end, midStart, midEnd,
                leaf.Name, leaf.Thickness, leaf.Orientation);
        }
    }
}
