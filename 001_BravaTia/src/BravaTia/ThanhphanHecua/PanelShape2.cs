/*
 * Models a bar of a given thickness between two mid points. The constructor builds its four
 * corners with PolygonFactory and then passes them, with the partner outline, to PanelGeometry.
 * PanelGeometry supplies the outline, the size, the bounds, two paths, a case level and, when a
 * partner is given, eight more vertices.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using BravaTia.DuongHinhhoc;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.SulyToado;

namespace BravaTia.ThanhphanHecua
{
    public class PanelShape2
    {
        public DoorOutline
            Partner;

        public DoorOutline
            Outline;

        public PointF
            MidPointA, MidPointB;

        public float
            Thickness;

        public int
            Level;

        public Fit Orientation;

        public GraphicsPath
            FramePath, OuterPath;

        public PointF
            Corner1, Corner2, Corner3, Corner4, Corner5, Corner6, Corner7, Corner8, Corner9, Corner10, Corner11, Corner12;

        public float Width, Height;

        public RectangleF
            Bounds;

        public PanelShape2(
            DoorOutline partner,
            PointF ppM1, PointF ppM2,
            float thickness,
            Fit pKieuthanh)
        {
            Partner = partner;

            MidPointA = ppM1;
            MidPointB = ppM2;
            Thickness =
                thickness;

            Orientation = pKieuthanh;
            FramePath = new GraphicsPath();

            var kk = PolygonFactory.BuildLineShape(Thickness, MidPointA, MidPointB, Orientation);
            Corner1 = kk.TopLeft;
            Corner2 = kk.TopRight;
            Corner3 = kk.BottomRight;
            Corner4 = kk.BottomLeft;

            var vvt = new PanelGeometry(
                Partner, Corner1, Corner2, Corner3, Corner4);

            Outline = vvt.Result;
            Width = Outline.Width;
            Height = Outline.Height;
            Bounds = Outline.Bounds;

            // The names cross over: OuterPath takes the result's FramePath, and FramePath takes
            // its OutlinePath.
            OuterPath = vvt.Result.FramePath;
            FramePath = vvt.Result.OutlinePath;

            Level = vvt.CaseIndex;

            // Without a partner, Corner5 to Corner12 stay at (0, 0).
            if (Partner != null)
            {
                Corner5 = vvt.Vertex5;
                Corner6 = vvt.Vertex6;

                Corner7 = vvt.Vertex7;
                Corner8 = vvt.Vertex8;

                Corner9 = vvt.Vertex9;
                Corner10 = vvt.Vertex10;

                Corner11 = vvt.Vertex11;
                Corner12 = vvt.Vertex12;
            }
        }

        /// <summary>
        /// Passes Corner1 and Corner3, the two ends of one diagonal of the bar, to
        /// PointCalculator.Midpoint.
        /// </summary>
        public PointF GetCenter()
        {
            return PointCalculator.Midpoint(Corner1, Corner3);
        }
    }
}
