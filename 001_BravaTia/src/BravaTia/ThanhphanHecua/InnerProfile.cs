/*
 * Adds a second inner outline to a BorderProfile, built the same way but with a separate set of
 * eight widths (InnerWidth1–8). The inset again starts from the base corners Point1–Point4, not
 * from the trim points. The result is InnerBuiltShape, its path and corner array, and
 * InnerPoint1–12.
 */
using BravaTia.DuongHinhhoc;
using BravaTia.SulyBanve;
using BravaTia.SulyDuonghinhhoc;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BravaTia.ThanhphanHecua
{
    public class InnerProfile : BorderProfile
    {
        public DoorOutline InnerOuterShape;
        public DoorOutline InnerBuiltShape;
        public PointF[] InnerCorners;
        public GraphicsPath InnerPath;
        public PointF InnerPoint1, InnerPoint2, InnerPoint3, InnerPoint4, InnerPoint5, InnerPoint6, InnerPoint7, InnerPoint8, InnerPoint9, InnerPoint10, InnerPoint11, InnerPoint12;
        public float InnerTotalWidth, InnerTotalHeight, InnerWidth1, InnerWidth2, InnerWidth3, InnerWidth4, InnerWidth5, InnerWidth6, InnerWidth7, InnerWidth8;
        public InnerProfile(DoorOutline source, PointF pp1, PointF pp2, PointF pp3, PointF pp4, float pwT1, float pwT2, float pwT3, float pwT4, float pwT5, float pwT6, float pwT7, float pwT8, float pwK1, float pwK2, float pwK3, float pwK4, float pwK5, float pwK6, float pwK7, float pwK8) : base(source, pp1, pp2, pp3, pp4, pwT1, pwT2, pwT3, pwT4, pwT5, pwT6, pwT7, pwT8)
        {
            InnerWidth1 = pwK1;
            InnerWidth2 = pwK2;
            InnerWidth3 = pwK3;
            InnerWidth4 = pwK4;
            InnerWidth5 = pwK5;
            InnerWidth6 = pwK6;
            InnerWidth7 = pwK7;
            InnerWidth8 = pwK8;
            // The inset uses the base corners, so this rectangle is independent of the border's
            // TrimPoint rectangle. It can be wider or narrower than the border's rectangle,
            // depending on the widths.
            var rect = PolygonFactory.OffsetRectangle(Point1, Point2, Point3, Point4, InnerWidth1, InnerWidth2, InnerWidth3, InnerWidth4, Placement.eTrong_);
            this.InnerPoint1 = rect.TopLeft;
            this.InnerPoint2 = rect.TopRight;
            this.InnerPoint3 = rect.BottomRight;
            this.InnerPoint4 = rect.BottomLeft;
            this.InnerTotalWidth = rect.Width;
            this.InnerTotalHeight = rect.Height;
            /////////// mang hinh giua chigja giữa khung thong thoang
            InnerOuterShape = DoorShapeBuilder.BuildDoorShape(source, InnerWidth1, InnerWidth2, InnerWidth3, InnerWidth4, InnerWidth5, InnerWidth6, InnerWidth7, InnerWidth8, Placement.eTrong_, ColorCode.Option4);
            // Style was set by the base constructor, so this shape shares the outer geometry's
            // case.
            var geometry = new PanelGeometry(InnerOuterShape, InnerPoint1, InnerPoint2, InnerPoint3, InnerPoint4, Style);
            InnerBuiltShape = geometry.Result;
            InnerPath = InnerBuiltShape.OutlinePath;
            // Kept as an array so the corners can be read without walking InnerPath.
            InnerCorners = InnerBuiltShape.OutlinePoints;
            this.InnerPoint5 = geometry.Vertex5;
            this.InnerPoint6 = geometry.Vertex6;
            this.InnerPoint7 = geometry.Vertex7;
            this.InnerPoint8 = geometry.Vertex8;
            this.InnerPoint9 = geometry.Vertex9;
            this.InnerPoint10 = geometry.Vertex10;
            this.InnerPoint11 = geometry.Vertex11;
            this.InnerPoint12 = geometry.Vertex12;
            // Below 5 units of height the inner path is emptied and not drawn, while the corner
            // array is kept.
            if (this.Height < 5)
            {
                InnerPath = new GraphicsPath();
            }
        }
    }
}
