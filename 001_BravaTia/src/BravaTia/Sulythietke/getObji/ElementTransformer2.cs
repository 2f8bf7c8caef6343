/*
 * Rebuilds a DoorPanel5 after a scale and shift along one axis. Horizontal2 maps each of the four
 * corners through GeometryBuilder.ComputeXOnLine, and Vertical maps them through ComputeYOnLine,
 * using the same scale, origin and shift for every corner. The inner corners are then derived
 * again from the moved outer corners and the panel's unchanged DeltaA to DeltaD. All other
 * properties are copied as they are into a new panel owned by the given outline.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Drawing;

using System.Windows.Forms;
using DevComponents.DotNetBar;
using BravaTia.ThanhphanHecua;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.SulyToado;

namespace BravaTia.Sulythietke.getObji
{
    public class ElementTransformer2
    {
        public static DoorPanel5 TransformElement(DoorOutline outline, DoorPanel5 panel, Mode axis, float scale, PointF origin, float shift)
        {
            DoorPanel5 obj_ = null;
            if (axis == Mode.Horizontal2)
            {
                PointF p1 = GeometryBuilder.ComputeXOnLine(scale, origin, panel.CornerA, shift);
                PointF p2 = GeometryBuilder.ComputeXOnLine(scale, origin, panel.CornerB, shift);
                PointF p3 = GeometryBuilder.ComputeXOnLine(scale, origin, panel.CornerC, shift);
                PointF p4 = GeometryBuilder.ComputeXOnLine(scale, origin, panel.CornerD, shift);

                // Each inner corner is offset from its moved outer corner by two deltas, each in
                // its own direction: A and D for the first, A and B for the second, B and C for
                // the third, and C and D for the fourth. The deltas therefore keep their size
                // while the corners are scaled.
                PointF pk1 = PointCalculator.OffsetPoint(p1, panel.DeltaA, panel.DeltaD);
                PointF pk2 = PointCalculator.OffsetPointLeftDown(p2, panel.DeltaA, panel.DeltaB);
                PointF pk3 = PointCalculator.OffsetPointLeftUp(p3, panel.DeltaB, panel.DeltaC);
                PointF pk4 = PointCalculator.OffsetPointRightUp(p4, panel.DeltaC, panel.DeltaD);

                obj_ = new DoorPanel5(outline, p1, p2, p3, p4,
                    pk1, pk2, pk3, pk4,
                    panel.Width1, panel.InnerWidth1, panel.Width2, panel.InnerWidth2, panel.Width3, panel.InnerWidth3, panel.Width4, panel.InnerWidth4, panel.Width5, panel.InnerWidth5, panel.Width6, panel.InnerWidth6, panel.Width7, panel.InnerWidth7, panel.Width8, panel.InnerWidth8, panel.StyleKey1,
                    panel.StyleKey2, panel.StyleKey3, panel.StyleKey4, panel.StyleKey5,
                    panel.StyleKey6, panel.StyleKey7, panel.StyleKey8, panel.Placement,
                    panel.Flipped, panel.Thickness3, panel.Index, panel.StateCode,
                    panel.Tag, panel.Shape, panel.Offset, panel.Gap,
                    panel.Segments, panel.Thickness2, panel.Inset);
            }
            // Same steps as Horizontal2, with the corners mapped in Y instead of X.
            if (axis == Mode.Vertical)
            {
                PointF p1 = GeometryBuilder.ComputeYOnLine(scale, origin, panel.CornerA, shift);
                PointF p2 = GeometryBuilder.ComputeYOnLine(scale, origin, panel.CornerB, shift);
                PointF p3 = GeometryBuilder.ComputeYOnLine(scale, origin, panel.CornerC, shift);
                PointF p4 = GeometryBuilder.ComputeYOnLine(scale, origin, panel.CornerD, shift);

                PointF pk1 = PointCalculator.OffsetPoint(p1, panel.DeltaA, panel.DeltaD);
                PointF pk2 = PointCalculator.OffsetPointLeftDown(p2, panel.DeltaA, panel.DeltaB);
                PointF pk3 = PointCalculator.OffsetPointLeftUp(p3, panel.DeltaB, panel.DeltaC);
                PointF pk4 = PointCalculator.OffsetPointRightUp(p4, panel.DeltaC, panel.DeltaD);

                obj_ = new DoorPanel5(outline, p1, p2, p3, p4,
                    pk1, pk2, pk3, pk4,
                    panel.Width1, panel.InnerWidth1, panel.Width2, panel.InnerWidth2, panel.Width3, panel.InnerWidth3, panel.Width4, panel.InnerWidth4, panel.Width5, panel.InnerWidth5, panel.Width6, panel.InnerWidth6, panel.Width7, panel.InnerWidth7, panel.Width8, panel.InnerWidth8, panel.StyleKey1,
                    panel.StyleKey2, panel.StyleKey3, panel.StyleKey4, panel.StyleKey5,
                    panel.StyleKey6, panel.StyleKey7, panel.StyleKey8, panel.Placement,
                    panel.Flipped, panel.Thickness3, panel.Index, panel.StateCode,
                    panel.Tag, panel.Shape, panel.Offset, panel.Gap,
                    panel.Segments, panel.Thickness2, panel.Inset);
            }
            // Any other axis, including 0, leaves obj_ null, so the result is null.
            return obj_;
        }
    }
}
