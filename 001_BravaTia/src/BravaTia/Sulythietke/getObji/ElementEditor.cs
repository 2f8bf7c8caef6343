/*
 * Builds DoorPanel5 objects from existing ones. ClipElement takes its geometry from one element
 * and its sizes, styles and flags from the source's companion panel. It can grow or shrink the
 * four corners with PolygonFactory.OffsetRectangle. It then refits the companion's joints into the
 * new panel's inner shape through ComponentOperations.TransformComponents, using a scale and shift
 * worked out for the chosen axis. CloneElement copies a panel into another outline and rebuilds
 * its strokes and joints against the copy's inner shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Drawing;

using System.Windows.Forms;
using DevComponents.DotNetBar;
using BravaTia.ThanhphanHecua;
using BravaTia.DuongHinhhoc;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.SulyToado;

namespace BravaTia.Sulythietke.getObji
{
    public class ElementEditor
    {
        /// <summary>
        /// Returns null when the source has no companion. Otherwise the target supplies only its
        /// four points and ShapeSource, and every other constructor argument comes from the
        /// companion.
        /// </summary>
        public static DoorPanel5 ClipElement(DoorElement target, DoorElement source, Mode axis)
        {
            DoorPanel5 obj_ = null;
            if (source.Companion != null)
            {
                DoorPanel5 companion = source.Companion;

                PointF pt1 = target.Point1;
                PointF pt2 = target.Point2;
                PointF pt3 = target.Point3;
                PointF pt4 = target.Point4;

                // The same offset is used on all four sides. It is -1 by default. When the
                // companion's StateCode is 3, it is the X distance between the companion's and the
                // source's third points, e.g. 1210 - 1200 = 10. _firstPt stays false.
                float _hover = -1;
                Boolean _firstPt = false;
                if (companion.StateCode == 3)
                {
                    _hover = companion.Point3.X - source.Point3.X;
                }

                RectangleShape nd4p = PolygonFactory.OffsetRectangle(pt1, pt2, pt3, pt4, _hover, _hover, _hover, _hover, Placement.eNgoai_, _firstPt);
                pt1 = nd4p.TopLeft;
                pt2 = nd4p.TopRight;
                pt3 = nd4p.BottomRight;
                pt4 = nd4p.BottomLeft;

                // The offset corners are passed twice, as both the outer and the inner corner
                // sets, so the new panel starts with identical outer and inner points.
                obj_ = new DoorPanel5(target.ShapeSource, pt1, pt2, pt3, pt4,
                   pt1, pt2, pt3, pt4,
                    companion.Width1, companion.InnerWidth1, companion.Width2, companion.InnerWidth2, companion.Width3, companion.InnerWidth3, companion.Width4, companion.InnerWidth4, companion.Width5, companion.InnerWidth5, companion.Width6, companion.InnerWidth6, companion.Width7, companion.InnerWidth7, companion.Width8, companion.InnerWidth8, companion.StyleKey1,
                    companion.StyleKey2, companion.StyleKey3, companion.StyleKey4, companion.StyleKey5,
                    companion.StyleKey6, companion.StyleKey7, companion.StyleKey8, companion.Placement,
                    companion.Flipped, companion.Thickness3, companion.Index, companion.StateCode,
                    companion.Tag, companion.Shape, companion.Offset, companion.Gap,
                    companion.Segments, companion.Thickness2, companion.Inset);

                if (axis == Mode.Horizontal2)
                {
                    // Joints are stretched by the ratio of inner widths and moved by the X gap
                    // between inner first points. A 900-wide panel built from a 1200-wide
                    // companion gives a ratio of 0.75.
                    float _WK_ti_le = obj_.InnerTotalWidth / companion.InnerTotalWidth;
                    PointF p1 = obj_.InnerPoint1;
                    float _kc_di_chuyen = obj_.InnerPoint1.X - companion.InnerPoint1.X;

                    // The transformed list replaces the new panel's Joints, and it is built
                    // against obj_.InnerOuterShape, so it can only run after the constructor
                    // above.
                    List<DoorElement> DsCuaSo = ComponentOperations.TransformComponents(obj_.InnerOuterShape, companion.Joints, axis, _WK_ti_le, p1, _kc_di_chuyen);
                    obj_.Joints = DsCuaSo;
                }
                if (axis == Mode.Vertical)
                {
                    float _WK_ti_le = obj_.InnerTotalHeight / companion.InnerTotalHeight;
                    PointF p1 = obj_.InnerPoint1;
                    float _kc_di_chuyen = obj_.InnerPoint1.Y - companion.InnerPoint1.Y;

                    // For a flipped companion, Thickness3 is taken out of both heights before the
                    // ratio, so that band is not scaled. Heights of 800 and 1000 with a Thickness3
                    // of 50 give 750 / 950, about 0.79 instead of 0.8.
                    if (companion.Flipped)
                    {
                        float _nhung = companion.Thickness3;
                        _WK_ti_le = (obj_.InnerTotalHeight - _nhung) / (companion.InnerTotalHeight - _nhung);
                    }

                    List<DoorElement> DsCuaSo = ComponentOperations.TransformComponents(obj_.InnerOuterShape, companion.Joints, axis, _WK_ti_le, p1, _kc_di_chuyen);
                    obj_.Joints = DsCuaSo;
                }

                // Axis 0 copies the joints at scale 1 with no shift, using ModelState.OriginPoint as
                // the origin.
                if (axis == 0)
                {
                    float _WK_ti_le = 1;
                    PointF p1 = ModelState.OriginPoint;
                    float _kc_di_chuyen = 0;

                    List<DoorElement> DsCuaSo = ComponentOperations.TransformComponents(obj_.InnerOuterShape, companion.Joints, axis, _WK_ti_le, p1, _kc_di_chuyen);
                    obj_.Joints = DsCuaSo;
                }
            }
            // For any axis other than Horizontal2, Vertical and 0, the constructed panel is
            // returned without its Joints being replaced.
            return obj_;
        }
        /// <summary>
        /// Copies every constructor argument of the panel unchanged, corners and inner points
        /// included; only the outline differs. The clone's Strokes and Joints are then replaced
        /// with lists built from the source's lists by CloneSegments and
        /// CloneComponentsWithAdjustedEnds, against the clone's InnerOuterShape.
        /// </summary>
        public static DoorPanel5 CloneElement(DoorOutline outline, DoorPanel5 panel)
        {
            DoorPanel5 pccCLone = new DoorPanel5(outline, panel.CornerA, panel.CornerB, panel.CornerC, panel.CornerD, panel.Point1, panel.Point2, panel.Point3, panel.Point4,
                panel.Width1, panel.InnerWidth1, panel.Width2, panel.InnerWidth2, panel.Width3, panel.InnerWidth3, panel.Width4, panel.InnerWidth4, panel.Width5, panel.InnerWidth5, panel.Width6, panel.InnerWidth6, panel.Width7, panel.InnerWidth7, panel.Width8, panel.InnerWidth8, panel.StyleKey1,
                panel.StyleKey2, panel.StyleKey3, panel.StyleKey4, panel.StyleKey5,
                panel.StyleKey6, panel.StyleKey7, panel.StyleKey8, panel.Placement,
                panel.Flipped, panel.Thickness3, panel.Index, panel.StateCode,
                panel.Tag, panel.Shape, panel.Offset, panel.Gap,
                panel.Segments, panel.Thickness2, panel.Inset);


            List<DoorLeaf> dsLoCuaSo = SegmentListEditor.CloneSegments(pccCLone.InnerOuterShape, panel.Strokes);
            pccCLone.Strokes = dsLoCuaSo;
            List<DoorElement> dsCuaSo = ComponentOperations.CloneComponentsWithAdjustedEnds(pccCLone.InnerOuterShape, panel.Joints);
            pccCLone.Joints = dsCuaSo;
            return pccCLone;
        }
    }
}
