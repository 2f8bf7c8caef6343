/*
 * Rebuilds a pane's fittings for a new pane so they follow a resize along one axis. The scale,
 * origin and shift come from the two panes: widths and X for Horizontal2, heights and Y for
 * Vertical. Both ends of each fitting are mapped through GeometryBuilder, and None2 keeps them as
 * they are. The two inner offset points are then recomputed from the mapped ends using DeltaA and
 * DeltaB. hinhdangOcChange only rebinds components to another outline and copies every point as
 * stored.
 */
using System.Collections.Generic;
using System.Drawing;
using BravaTia.ThanhphanHecua;
using BravaTia.SulyToado;
namespace BravaTia.Sulythietke.getObji
{
    public class ShapeTransformer
    {
        /// <summary>
        /// For example, an old height of 800 and a new height of 1000 give scale 1.25. If Point1.Y
        /// moves from 0 to 20, shift is 20. A zero old size on the chosen axis makes the division
        /// give infinity or NaN.
        /// </summary>
        public static List<PanelComponent> BuildTransformedEdges(DoorElement oldPane, DoorElement pKinhmoi, Mode axis)
        {
            float scale = 1f;
            PointF origin = ModelState.OriginPoint;
            float shift = 0f;
            if (axis == Mode.Horizontal2)
            {
                scale = pKinhmoi.Width / oldPane.Width;
                origin = pKinhmoi.Point1;
                shift = pKinhmoi.Point1.X - oldPane.Point1.X;
            }
            if (axis == Mode.Vertical)
            {
                scale = pKinhmoi.Height / oldPane.Height;
                origin = pKinhmoi.Point1;
                shift = pKinhmoi.Point1.Y - oldPane.Point1.Y;
            }

            List<PanelComponent> result = new List<PanelComponent>();
            foreach (var milo in oldPane.Fittings)
            {
                // If axis matches none of the three branches below, both ends stay at
                // ModelState.OriginPoint.
                PointF start = ModelState.OriginPoint, end = ModelState.OriginPoint;
                if (axis == Mode.Horizontal2)
                {
                    //toado x
                    start = GeometryBuilder.ComputeXOnLine(scale, origin, milo.StartPoint, shift);
                    end = GeometryBuilder.ComputeXOnLine(scale, origin, milo.EndPoint, shift);
                    
                }
                if (axis == Mode.Vertical)
                {
                    //toado y
                    start = GeometryBuilder.ComputeYOnLine(scale, origin, milo.StartPoint, shift);
                    end = GeometryBuilder.ComputeYOnLine(scale, origin, milo.EndPoint, shift);                
                }
                if (axis == Mode.None2)
                {
                    start = milo.StartPoint;
                    end = milo.EndPoint;
                }
                // The offset points are computed from the mapped ends, so they follow the rescaled
                // positions. DeltaA is applied forward from start and DeltaB in reverse from end,
                // both along Orientation.
                PointF startOffset = SulyToado.PointCalculator.OffsetAlongEdge(start, milo.DeltaA, milo.Orientation);
                PointF endOffset = SulyToado.PointCalculator.OffsetAlongEdgeReverse(end, milo.DeltaB, milo.Orientation);
                // The four points fill the slots that hinhdangOcChange fills with StartPoint,
                // EndPoint, CornerPoint and PivotPoint. The component is bound to the new pane's
                // ShapeSource.
                PanelComponent milo_ = new PanelComponent(pKinhmoi.ShapeSource, start, end, startOffset, endOffset,
                    milo.Name, milo.LabelText, milo.Thickness, milo.Orientation, milo.Profile, milo.Depth);

                result.Add(milo_);
            }
            return result;
        }

        public static List<PanelComponent> hinhdangOcChange(DoorOutline shape, List<PanelComponent> items)
        {
            List<PanelComponent> result = new List<PanelComponent>();
            foreach (var milo in items)
            {
                
                // CornerPoint and PivotPoint are copied as they are, not recomputed from DeltaA
                // and DeltaB, so only the outline binding changes.
                PanelComponent milo_ = new PanelComponent(shape, milo.StartPoint, milo.EndPoint, milo.CornerPoint, milo.PivotPoint, milo.Name,
                     milo.LabelText, milo.Thickness, milo.Orientation, milo.Profile, milo.Depth);

                result.Add(milo_);
            }
            return result;
        }
    }
}
