/*
 * Builds a bordered profile on top of the base panel shape. Once the base constructor has set the
 * corner points and Style, the corners are inset by Width1–Width4 to give TrimPoint1–4. A door
 * shape is then built from the source with all eight widths and fitted into that inset rectangle,
 * which gives InnerShape and TrimPoint5–12. The base MainPath and the new outline are merged into
 * CombinedPath.
 */
using BravaTia.DuongHinhhoc;
using BravaTia.SulyBanve;
using BravaTia.SulyDuonghinhhoc;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BravaTia.ThanhphanHecua
{
    public class BorderProfile : ProfileBase
    {
        public DoorOutline OuterShape;
        public DoorOutline InnerShape;
        public GraphicsPath OuterPath;
        public GraphicsPath CombinedPath;
        public PointF TrimPoint1, TrimPoint2, TrimPoint3, TrimPoint4, TrimPoint5, TrimPoint6, TrimPoint7, TrimPoint8, TrimPoint9, TrimPoint10, TrimPoint11, TrimPoint12;
        public float TotalWidth, TotalHeight, Width1, Width2, Width3, Width4, Width5, Width6, Width7, Width8;
        public BorderProfile(DoorOutline source, PointF pp1, PointF pp2, PointF pp3, PointF pp4, float pwT1, float pwT2, float pwT3, float pwT4, float pwT5, float pwT6, float pwT7, float pwT8) : base(source, pp1, pp2, pp3, pp4)
        {
            Width1 = pwT1;
            Width2 = pwT2;
            Width3 = pwT3;
            Width4 = pwT4;
            Width5 = pwT5;
            Width6 = pwT6;
            Width7 = pwT7;
            Width8 = pwT8;
            // The inset starts from the base corners Point1–Point4, so the base constructor must
            // run first. TotalWidth and TotalHeight hold the inset rectangle's size, not the
            // profile's size.
            var rect = PolygonFactory.OffsetRectangle(Point1, Point2, Point3, Point4, Width1, Width2, Width3, Width4, Placement.eTrong_);
            this.TrimPoint1 = rect.TopLeft;
            this.TrimPoint2 = rect.TopRight;
            this.TrimPoint3 = rect.BottomRight;
            this.TrimPoint4 = rect.BottomLeft;
            this.TotalWidth = rect.Width;
            this.TotalHeight = rect.Height;
            /////////// mang hinh giua chigja giữa khung thong thoang
            OuterShape = DoorShapeBuilder.BuildDoorShape(source, Width1,Width2,Width3,Width4, Width5,Width6,Width7,Width8, Placement.eTrong_, ColorCode.Option6);
            // Style comes from the base geometry's CaseIndex, so this shape is fitted with the
            // same case as the outer one.
            var geometry = new PanelGeometry(OuterShape, TrimPoint1, TrimPoint2, TrimPoint3, TrimPoint4, Style);
            InnerShape = geometry.Result;
            OuterPath = InnerShape.OutlinePath;
            this.TrimPoint5 = geometry.Vertex5;
            this.TrimPoint6 = geometry.Vertex6;
            this.TrimPoint7 = geometry.Vertex7;
            this.TrimPoint8 = geometry.Vertex8;
            this.TrimPoint9 = geometry.Vertex9;
            this.TrimPoint10 = geometry.Vertex10;
            this.TrimPoint11 = geometry.Vertex11;
            this.TrimPoint12 = geometry.Vertex12;
            try
            {
                CombinedPath = new GraphicsPath();
                // Both paths are added unconnected, so CombinedPath keeps two separate figures.
                CombinedPath.AddPath(MainPath, false);
                CombinedPath.AddPath(OuterPath, false);
            }
            catch (Exception ex)
            {
                // If this fails on a profile under 10 units tall, MainPath is emptied and no error
                // is shown. CombinedPath stays as far as it got.
                if (this.Height < 10)
                {
                    this.MainPath = new GraphicsPath();
                }
                else
                {
                    MessageDialogs.errorMsgg("Không thể tạo BoderTN : " + ex.Message);
                }
            }
        }
    }
}
