/*
 * A BorderProfile that also keeps code, label, material and finish strings and, for two cut
 * patterns, a list of extra line segments built from the base's points. DrawFill fills and
 * outlines the combined path and then draws the shorter segments over it.
 */
using System.Collections.Generic;
using System.Drawing;
using BravaTia.DuongHinhhoc;
using BravaTia.Sulythietke;

namespace BravaTia.ThanhphanHecua
{
    public class TrimmedPanel : BorderProfile
    {
        public CutPattern
            Style2;

        public float
            Offset;

        public string
            Code,
            Label,
            Material,
            Finish;

        public List<LineSegment> Segments = new List<LineSegment>();

        /// <summary>
        /// The base receives pwT1 to pwT4 first, and then pwT1 twice and pwT3 twice as its second
        /// four widths.
        /// </summary>
        public TrimmedPanel(
            DoorOutline outline,
            PointF pp1, PointF pp2, PointF pp3, PointF pp4,
            float pwT1, float pwT2, float pwT3, float pwT4,
            string code,
            string label,
            string material,
            string finish,
            CutPattern style)
            : base(
                 outline,
                 pp1, pp2, pp3, pp4,
                 pwT1, pwT2, pwT3, pwT4,
                 pwT1, pwT1, pwT3, pwT3)
        {
            Code = code;
            Label = label;
            Material = material;
            Finish = finish;
            Style2 = style;

            // eCheo builds segments from the twelve points and the twelve trim points; eVuong1
            // also uses the centers and radii of the base shapes; any other pattern keeps the
            // empty list.
            if (Style2 == CutPattern.eCheo)
            {
                Segments = DoorOutlineBuilder2.BuildShapeSegments(
                    Point1, Point2, Point3, Point4, Point5, Point6,
                    Point7, Point8, Point9, Point10, Point11, Point12,
                    TrimPoint1, TrimPoint2, TrimPoint3, TrimPoint4, TrimPoint5, TrimPoint6,
                    TrimPoint7, TrimPoint8, TrimPoint9, TrimPoint10, TrimPoint11, TrimPoint12,
                    Style);
            }

            if (Style2 == CutPattern.eVuong1)
            {
                Segments = DoorOutlineBuilder2.BuildShapes(
                    Point1, Point2, Point3, Point4, Point5, Point6,
                    Point7, Point8, Point9, Point10, Point11, Point12,
                    TrimPoint1, TrimPoint2, TrimPoint3, TrimPoint4, TrimPoint5, TrimPoint6,
                    TrimPoint7, TrimPoint8, TrimPoint9, TrimPoint10, TrimPoint11, TrimPoint12,
                    BuiltShape.Center, BuiltShape.Radius, InnerShape.Radius,
                    BuiltShape.Center2, BuiltShape.Radius2, InnerShape.Radius2,
                    Style);
            }
        }

        public void DrawFill(Graphics pGrs, SolidBrush brush)
        {
            pGrs.FillPath(brush, CombinedPath);
            pGrs.DrawPath(AppPens.BlackPen, CombinedPath);
            foreach (var segment in Segments)
            {
                // Segments of length 500 or more are skipped; only the shorter ones are drawn over
                // the fill.
                if (segment.Length < 500f)
                {
                    pGrs.DrawLine(AppPens.BlackPen, segment.StartPoint, segment.EndPoint);
                }
            }
        }
    }
}
