/*
 * Rebuilds the edge segments of a pane for a new pane, so the segments follow a resize along one
 * axis. BuildTransformedSegments takes a scale, an origin and a shift from the two panes:
 * Horizontal2 uses widths and X, Vertical uses heights and Y. It maps both midpoints of each grip
 * of the old pane through GeometryBuilder, and None2 copies the midpoints unchanged. Each new
 * segment is bound to the new pane's ShapeSource and keeps its thickness, orientation, label and
 * profile. hinhdangOcChange only rebinds existing segments to another outline without moving any
 * point.
 */
using System.Collections.Generic;
using System.Drawing;
using BravaTia.ThanhphanHecua;
using BravaTia.SulyToado;

namespace BravaTia.Sulythietke.getObji
{
    public class OutlineTransformer
    {
       
        /// <summary>
        /// For example, an old width of 500 and a new width of 750 give scale 1.5. If Point1.X
        /// moves from 100 to 130, shift is 30 and origin is the new Point1. An old Width or Height
        /// of zero on the chosen axis makes the float division give infinity or NaN.
        /// </summary>
        public static List<EdgePanelComponent> BuildTransformedSegments(DoorElement oldPane, DoorElement pKinhmoi, Mode axis)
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

            //-oc
            List<EdgePanelComponent> ocLua = new List<EdgePanelComponent>();
            foreach (var milo in oldPane.Grips)
            {
                // If axis matches none of the three branches below, both points stay at
                // ModelState.OriginPoint.
                PointF p3 = ModelState.OriginPoint, p4 = ModelState.OriginPoint;
                if (axis == Mode.Horizontal2)
                {
                    //toado x
                    p3 = GeometryBuilder.ComputeXOnLine(scale, origin, milo.MidPointA, shift);
                    p4 = GeometryBuilder.ComputeXOnLine(scale, origin, milo.MidPointB, shift);

                }
                if (axis == Mode.Vertical)
                {
                    //toado y
                    p3 = GeometryBuilder.ComputeYOnLine(scale, origin, milo.MidPointA, shift);
                    p4 = GeometryBuilder.ComputeYOnLine(scale, origin, milo.MidPointB, shift);
                }
                if (axis == Mode.None2)
                {
                    p3 = milo.MidPointA;
                    p4 = milo.MidPointB;
                }
                // Taking ShapeSource from pKinhmoi attaches the segment to the new pane's outline,
                // not the old one.
                EdgePanelComponent segment = new EdgePanelComponent(pKinhmoi.ShapeSource, p3, p4, milo.Thickness, milo.Orientation, milo.Label, milo.Profile);
                ocLua.Add(segment);

            }
            return ocLua;
        }

        /// <summary>
        /// Builds new segment objects with the same midpoints and properties, bound to shape. The
        /// output keeps the order of items.
        /// </summary>
        public static List<EdgePanelComponent> hinhdangOcChange(DoorOutline shape, List<EdgePanelComponent> items)
        {
            List<EdgePanelComponent> ocLua = new List<EdgePanelComponent>();
            foreach (var milo in items)
            {
                EdgePanelComponent segment = new EdgePanelComponent(shape, 
                    milo.MidPointA, milo.MidPointB, milo.Thickness, milo.Orientation, milo.Label, milo.Profile);
                ocLua.Add(segment);
            }
            return ocLua;
        }
    }
}
