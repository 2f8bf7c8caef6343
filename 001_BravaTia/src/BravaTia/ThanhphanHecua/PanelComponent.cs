/*
 * A panel piece built from four control points. The constructor derives the DeltaA and DeltaB
 * offsets along the axis that matches the orientation. It then builds a strip of the given
 * Thickness between CornerPoint and PivotPoint, and lets PanelGeometry fit that strip to Frame.
 * The resulting outline's vertices, size and path are copied into this object's fields once, at
 * construction. Draw paints that path, and Clone makes a shallow copy.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using DevComponents.DotNetBar;
using BravaTia.DuongHinhhoc;
using BravaTia.eProfilevaPhoi;

namespace BravaTia.ThanhphanHecua
{
    public class PanelComponent
    {
        public DoorOutline Frame;
        public DoorOutline Geometry;

        public PointF StartPoint;
        public PointF EndPoint;
        public PointF CornerPoint;
        public PointF PivotPoint;

        public float Thickness;

        public float Width;
        public float Height;
        public PointF Point1;
        public PointF Point2;
        public PointF Point3;
        public PointF Point4;
        public PointF Point5;
        public PointF Point6;
        public PointF Point7;
        public PointF Point8;
        public PointF Point9;
        public PointF Point10;
        public PointF Point11;
        public PointF Point12;

        public float DeltaA;
        public float DeltaB;

        public int PointCount;
        public string LabelText;
        public string Name;
        public float Depth;
        public DoorType Profile;
        public Fit Orientation;

        public GraphicsPath Outline;
        public bool IsHighlighted;

        public PanelComponent(DoorOutline frame, PointF startPoint, PointF endPoint,
            PointF cornerPoint, PointF pivotPoint, string name, string labelText, 
            float thickness, Fit pKieuthanh, DoorType profile, float depth)
        {
            Frame = frame;
            StartPoint = startPoint;
            EndPoint = endPoint;
            CornerPoint = cornerPoint;
            PivotPoint = pivotPoint;
            Name = name;
            LabelText = labelText;
            Thickness = thickness;
            Orientation = pKieuthanh;
            Profile = profile;
            Depth = depth;
            

            Outline = new GraphicsPath();

            // Fit.Option2 measures the offsets along Y and Fit.Option1 along X; for example,
            // CornerPoint.Y 120 and StartPoint.Y 100 give DeltaA = 20. Any other orientation
            // leaves both offsets at 0.
            if (Orientation == Fit.Option2)
            {
                DeltaA = CornerPoint.Y - StartPoint.Y;
                DeltaB = EndPoint.Y - PivotPoint.Y;
            }
            if (Orientation == Fit.Option1)
            {
                DeltaA = CornerPoint.X - StartPoint.X;
                DeltaB = EndPoint.X - PivotPoint.X;
            }

            // The strip runs between CornerPoint and PivotPoint, not StartPoint and EndPoint.
            RectangleShape shape = SulyDuonghinhhoc.PolygonFactory.BuildLineShape(Thickness, CornerPoint, PivotPoint, Orientation);

            PanelGeometry geometry = new PanelGeometry(Frame, shape.TopLeft, shape.TopRight, shape.BottomRight, shape.BottomLeft);

            Geometry = geometry.Result;

            // PointF is a struct, so these are copies taken once; changing Geometry later does not
            // update them.
            PointCount = Geometry.ShapeType;
            Point1 = Geometry.Vertex1;
            Point2 = Geometry.Vertex2;
            Point3 = Geometry.Vertex3;
            Point4 = Geometry.Vertex4;
            Point5 = Geometry.Vertex5;
            Point6 = Geometry.Vertex6;
            Point7 = Geometry.Vertex7;
            Point8 = Geometry.Vertex8;
            Point9 = Geometry.Vertex9;
            Point10 = Geometry.Vertex10;
            Point11 = Geometry.Vertex11;
            Point12 = Geometry.Vertex12;
            Width = Geometry.Width;
            Height = Geometry.Height;

            Outline = Geometry.OutlinePath;
        }

        /// <summary>
        /// Combines CornerPoint and PivotPoint through PointCalculator.Midpoint; the other two
        /// points play no part.
        /// </summary>
        public PointF GetCornerOffset()
        {
            return SulyToado.PointCalculator.Midpoint(CornerPoint, PivotPoint);
        }

        public void Draw(Graphics pGrs, SolidBrush fillBrush)
        {
            SolidBrush brush = fillBrush;
            if (IsHighlighted) brush = AppBrushes.InactiveCaptionBrush;
            pGrs.FillPath(brush, Outline);
            pGrs.DrawPath(AppPens.BlackPen, Outline);
            // The highlight is cleared after one paint unless ModelState.IsDrawing is set.
            if (!ModelState.IsDrawing) IsHighlighted = false;
        }

        public PanelComponent Clone()
        {
            // MemberwiseClone copies the value fields but shares Frame, Geometry, Outline and
            // Profile with the original, so changing the clone's Outline also changes this
            // object's.
            return (PanelComponent)MemberwiseClone();
        }
    }
}
