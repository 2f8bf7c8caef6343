/*
 * Fits a source DoorOutline into four corner points and keeps the result: size, area, center,
 * bounds, the outline and frame paths, the geometry case in Style, and vertex points 5–12. Derived
 * profiles rely on Style and Point1–Point4 being set here first.
 */
using BravaTia.DuongHinhhoc;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace BravaTia.ThanhphanHecua
{
    public class ProfileBase
    {
        public DoorOutline ShapeSource;
        public DoorOutline BuiltShape;

        public GraphicsPath MainPath;
        public GraphicsPath SecondaryPath;
        public RectangleF Bounds;

        public RectangleShape Geometry;

        public PointF Point1, Point2, Point3, Point4, Point5, Point6, Point7, Point8, Point9, Point10, Point11, Point12;
        public float Width, Height, Thickness, Area;
        public PointF Center;
        public int Style;
        public ProfileBase(DoorOutline source, PointF pp1, PointF pp2, PointF pp3, PointF pp4)
        {
            ShapeSource = source;
            Point1 = pp1;
            Point2 = pp2;
            Point3 = pp3;
            Point4 = pp4;

            var geometry = new PanelGeometry(ShapeSource, Point1, Point2, Point3, Point4);
            this.BuiltShape = geometry.Result;
            this.Width = this.BuiltShape.Width;
            this.Height = this.BuiltShape.Height;
            // Thickness holds the built shape's Perimeter.
            this.Thickness = this.BuiltShape.Perimeter;
            // Width·Height divided by 1,000,000 and rounded to two decimals. For example, 1200 by
            // 2100 gives 2.52.
            this.Area = (float)Math.Round((Width * Height / 1000000),2);
            // Offset from Point1 by half the width and height.
            this.Center = new PointF(Point1.X + Width / 2, Point1.Y + Height / 2);
            this.Bounds = this.BuiltShape.Bounds;

            Geometry = new RectangleShape(Point1, Width, Height, ProfilePoint.Point1);
            MainPath = geometry.Result.OutlinePath;
            SecondaryPath = geometry.Result.FramePath;

            // Derived classes pass this case to their own PanelGeometry calls.
            Style = geometry.CaseIndex;
            this.Point5 = geometry.Vertex5;
            this.Point6 = geometry.Vertex6;
            this.Point7 = geometry.Vertex7;
            this.Point8 = geometry.Vertex8;
            this.Point9 = geometry.Vertex9;
            this.Point10 = geometry.Vertex10;
            this.Point11 = geometry.Vertex11;
            this.Point12 = geometry.Vertex12;

            // Profiles 5 units tall or less get an empty MainPath. SecondaryPath is left
            // unchanged.
            if(this.Height <= 5)
            {
                MainPath = new GraphicsPath();
            }
        }
    }
}
