/*
 * Builds a fixed-thickness rectangle between two points, always in the horizontal layout, and
 * keeps its corners, size, bounds and polygon path for drawing.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BravaTia.ThanhphanHecua
{
    public class DoorProfile
    {
        public PointF PivotPoint1, PivotPoint2; // dim tren cùng bên phải
        public PointF Corner1, Corner2, Corner3, Corner4;
        public float LeadSpan, TrailSpan;
        public float Width, Height;
        public RectangleF Bounds;
        public PointF Center;
        public GraphicsPath ProfilePath; // duong bien ngoai vach ngan ngang
        /// <summary>
        /// ph is the rectangle thickness passed to BuildLineShape; every field is set once here.
        /// </summary>
        public DoorProfile(PointF ppM1, PointF ppM2, float ph)
        {
            PivotPoint1 = ppM1;
            PivotPoint2 = ppM2;
            ProfilePath = new GraphicsPath();

            DuongHinhhoc.RectangleShape shape = SulyDuonghinhhoc.PolygonFactory.BuildLineShape(ph, PivotPoint1, PivotPoint2, Fit.Horizontal2);
            Corner1 = shape.TopLeft;
            Corner2 = shape.TopRight;
            Corner3 = shape.BottomRight;
            Corner4 = shape.BottomLeft;
            Width = shape.Width;
            Height = shape.Height;
            Bounds = shape.Bounds;

            PointF[] corners = new PointF[]
            {
                Corner1,Corner2,Corner3,Corner4
            };
            ProfilePath.AddPolygon(corners);
            // Center is offset from PivotPoint1, not from the bounds: pivot (0, 100), width 200
            // and height 10 give (100, 105).
            Center = new PointF(PivotPoint1.X + Width / 2, PivotPoint1.Y + Height / 2);
        }
        /// <summary>
        /// Shallow copy, so the clone and the original share one ProfilePath.
        /// </summary>
        public DoorProfile Clone()
        {
            return (DoorProfile)this.MemberwiseClone();
        }
    }
}
