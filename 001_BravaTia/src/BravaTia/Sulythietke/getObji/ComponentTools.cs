/*
 * Moves or re-sizes a bar (DoorLeaf) by building a new DoorLeaf from an existing one and copying
 * every other property across. RelocatePart shifts the bar's four points along one axis, and
 * ResizeFromTable puts in the section sizes looked up for a finish code.
 */
using BravaTia.ThanhphanHecua;
using BravaTia.ThongsoTable;
using System.Drawing;

namespace BravaTia.Sulythietke.getObji
{
    public class ComponentTools
    {
        /// <summary>
        /// Only the coordinate across the bar changes. For Right2, every point takes location.X and
        /// keeps its own Y; for Left2, every point takes location.Y and keeps its own X. E.g. a
        /// Right2 bar from (300,0) to (300,1200) moved to (450,80) becomes (450,0) to (450,1200).
        /// </summary>
        public static DoorLeaf RelocatePart(DoorLeaf part, PointF location)
        {
            DoorOutline geometry = part.BaseGeometry;
            DoorLeaf result = null;

            if (part.Orientation == Fit.Right2)
            {
                PointF pP1tulel = new PointF(location.X, part.StartPoint.Y);
                PointF pP2tulel = new PointF(location.X, part.EndPoint.Y);
                PointF pP3tulel = new PointF(location.X, part.HingePoint.Y);
                PointF pP4tulel = new PointF(location.X, part.HingeEnd.Y);
                result = new DoorLeaf(geometry, pP1tulel, pP2tulel, pP3tulel, pP4tulel, part.ProfileCode, part.FinishCode,
                part.LeafWidth, part.LeafThickness, part.Orientation, part.FrameKind, part.FrameWidth, part.EdgeWidth,
                part.VisibleDepth, part.IsRebated, part.RabbetDepth, part.RabbetOffset, part.ExtendFirst, part.OverlapLength);
            }

            if (part.Orientation == Fit.Left2)
            {
                PointF pP1ngang = new PointF(part.StartPoint.X, location.Y);
                PointF pP2ngang = new PointF(part.EndPoint.X, location.Y);
                PointF pP3ngang = new PointF(part.HingePoint.X, location.Y);
                PointF pP4ngang = new PointF(part.HingeEnd.X, location.Y);
                result = new DoorLeaf(geometry, pP1ngang, pP2ngang, pP3ngang, pP4ngang, part.ProfileCode, part.FinishCode,
                part.LeafWidth, part.LeafThickness, part.Orientation, part.FrameKind, part.FrameWidth, part.EdgeWidth,
                part.VisibleDepth, part.IsRebated, part.RabbetDepth, part.RabbetOffset, part.ExtendFirst, part.OverlapLength);
            }

            // Any orientation other than Right2 or Left2 leaves result null, and null is returned.
            return result;
        }

        public static DoorLeaf ResizeFromTable(DoorLeaf part, string finishCode)
        {
            // The table's Thickness goes into the constructor slot that RelocatePart fills from
            // LeafWidth, and Depth goes into the LeafThickness slot. Position, orientation and the
            // rest are copied unchanged.
            ProfileDimensions dimensions = ProfileLookup.GetProfileDimensions(finishCode);
            float wK_ = dimensions.Depth;
            float wT_ = dimensions.Thickness;

            return new DoorLeaf(part.BaseGeometry, part.StartPoint, part.EndPoint, part.HingePoint,
                part.HingeEnd, part.ProfileCode, finishCode, wT_, wK_, part.Orientation, part.FrameKind, part.FrameWidth,
                part.EdgeWidth, part.VisibleDepth, part.IsRebated, part.RabbetDepth, part.RabbetOffset, part.ExtendFirst, part.OverlapLength);
        }
    }
}
