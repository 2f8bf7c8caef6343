/*
 * Stretches SlidingLeaf points along one axis by a factor and returns new leaves with the same
 * partner, name, thickness and orientation; any Mode other than Horizontal2 or Vertical gives an
 * empty list.
 */
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;

using BravaTia.AthongsoPgrid;
using BravaTia.ThanhphanHecua;

namespace BravaTia.Sulythietke.getObji
{
    public class SegmentScaler
    {
        public static List<SlidingLeaf> ScaleSegments(List<SlidingLeaf> leaves, Mode axis, float scale)
        {
            List<SlidingLeaf> result = new List<SlidingLeaf>();
            SlidingLeaf scaled = null;
            if (axis == Mode.Horizontal2)//ngang
            {
                foreach (SlidingLeaf leaf in leaves)
                {
                    // Only start and end X are scaled, and the inner points take those scaled X
                    // values with their own Y, so with scale 0.5 a start at (200,10) becomes
                    // (100,10) and the inner start sits at X 100 whatever its old X was.
                    PointF p1W = new PointF(leaf.StartPoint.X * scale, leaf.StartPoint.Y);
                    PointF p4W = new PointF(leaf.EndPoint.X * scale, leaf.EndPoint.Y);
                    //pM1
                    PointF midStart = new PointF(p1W.X, leaf.MidPointA.Y);//p12
                    PointF midEnd = new PointF(p4W.X, leaf.MidPointB.Y);//p43

                    scaled = new SlidingLeaf(leaf.Partner, p1W, p4W, midStart, midEnd,
                        leaf.Name, leaf.Thickness, leaf.Orientation);

                    result.Add(scaled);
                }
            }
            if (axis == Mode.Vertical)//truc doc
            {
                foreach (SlidingLeaf leaf in leaves)
                {
                    // On the vertical axis all four points have Y multiplied and X kept, unlike
                    // the horizontal case where inner X is copied from the ends.
                    PointF p1H = new PointF(leaf.StartPoint.X, leaf.StartPoint.Y * scale);
                    PointF p4H = new PointF(leaf.EndPoint.X, leaf.EndPoint.Y * scale);
                    //pM1
                    PointF pM1H = new PointF(leaf.MidPointA.X, leaf.MidPointA.Y * scale);
                    PointF pM4H = new PointF(leaf.MidPointB.X, leaf.MidPointB.Y * scale);

                    scaled = new SlidingLeaf(leaf.Partner, p1H, p4H, pM1H, pM4H,
                        leaf.Name, leaf.Thickness, leaf.Orientation);

                    result.Add(scaled);
                }
            }
            return result;
        }
    }
}
