/*
 * Builds an inset frame inside an InnerProfile. FramedPanel lets the base constructor take the
 * outline, the four corners and the eight outer and inner widths. When an inset is given, it
 * shrinks each inherited width by that amount. It then derives, in order, a rectangle of four
 * frame corners, an outer door shape and a PanelGeometry that yields the inner layout, the frame
 * path and eight further vertices.
 */
using System.Drawing;
using System.Drawing.Drawing2D;


using BravaTia.DuongHinhhoc;
using BravaTia.SulyDuonghinhhoc;

namespace BravaTia.ThanhphanHecua
{
    public class FramedPanel : InnerProfile
    {
        public DoorOutline OuterLayout;
        public DoorOutline InnerLayout;
        /// <summary>
        /// Stays null, like both layouts, when the inset is zero or negative.
        /// </summary>
        public GraphicsPath FramePath = null;
        public float FrameOffset;
        public PointF PointA;
        public PointF PointB;
        public PointF PointC;
        public PointF PointD;
        public PointF FrameFirst;
        public PointF FrameSecond;
        public PointF FrameThird;
        public PointF FrameFourth;
        /// <summary>
        /// Vertices five to twelve start at (0,0) and are only replaced when an inset is applied.
        /// </summary>
        public PointF FrameFifth = new PointF(0, 0);
        public PointF FrameSixth = new PointF(0, 0);
        public PointF FrameSeventh = new PointF(0, 0);
        public PointF FrameEighth = new PointF(0, 0);
        public PointF FrameNinth = new PointF(0, 0);
        public PointF FrameTenth = new PointF(0, 0);
        public PointF FrameEleventh = new PointF(0, 0);
        public PointF FrameTwelfth = new PointF(0, 0);
        public float FrameWidth;
        public float FrameHeight;

        public float AdjustedWidth1;
        public float AdjustedWidth2;
        public float AdjustedWidth3;
        public float AdjustedWidth4;
        public float AdjustedWidth5;
        public float AdjustedWidth6;
        public float AdjustedWidth7;
        public float AdjustedWidth8;
        public float EdgeWidth = 0;

        public FramedPanel(DoorOutline outline, PointF pp1, PointF pp2, PointF pp3, PointF pp4, float pwT1, float pwT2, float pwT3, float pwT4, float pwT5, float pwT6, float pwT7, float pwT8, float pwK1, float pwK2, float pwK3, float pwK4, float pwK5, float pwK6, float pwK7, float pwK8, float inset) : base(outline, pp1, pp2, pp3, pp4, pwT1, pwT2, pwT3, pwT4, pwT5, pwT6, pwT7, pwT8, pwK1, pwK2, pwK3, pwK4, pwK5, pwK6, pwK7, pwK8)
        {
            EdgeWidth = inset;
            // With no positive inset nothing below runs, and all frame fields keep their defaults.
            if (EdgeWidth > 0)
            {
                // Each inherited width loses the inset, e.g. Width1 50 with inset 8 gives 42.
                AdjustedWidth1 = Width1 - EdgeWidth;
                AdjustedWidth2 = Width2 - EdgeWidth;
                AdjustedWidth3 = Width3 - EdgeWidth;
                AdjustedWidth4 = Width4 - EdgeWidth;
                AdjustedWidth5 = Width5 - EdgeWidth;
                AdjustedWidth6 = Width6 - EdgeWidth;
                AdjustedWidth7 = Width7 - EdgeWidth;
                AdjustedWidth8 = Width8 - EdgeWidth;

                // Only the first four adjusted widths shape the rectangle; its corners must exist
                // before PanelGeometry uses them.
                RectangleShape frameRect = PolygonFactory.OffsetRectangle(Point1, Point2, Point3, Point4, AdjustedWidth1, AdjustedWidth2, AdjustedWidth3, AdjustedWidth4, Placement.eTrong_, false);
                FrameFirst = frameRect.TopLeft;
                FrameSecond = frameRect.TopRight;
                FrameThird = frameRect.BottomRight;
                FrameFourth = frameRect.BottomLeft;
                FrameWidth = frameRect.Width;
                FrameHeight = frameRect.Height;

                // All eight adjusted widths feed the outer shape built from the inherited
                // ShapeSource.
                OuterLayout = DoorShapeBuilder.BuildDoorShape(ShapeSource, AdjustedWidth1, AdjustedWidth2, AdjustedWidth3, AdjustedWidth4, AdjustedWidth5, AdjustedWidth6, AdjustedWidth7, AdjustedWidth8, Placement.eTrong_, ColorCode.Option3);

                PanelGeometry geometry = new PanelGeometry(OuterLayout, FrameFirst, FrameSecond, FrameThird, FrameFourth, Style);
                InnerLayout = geometry.Result;
                FramePath = geometry.Result.OutlinePath;
                FrameFifth = geometry.Vertex5;
                FrameSixth = geometry.Vertex6;
                FrameSeventh = geometry.Vertex7;
                FrameEighth = geometry.Vertex8;
                FrameNinth = geometry.Vertex9;
                FrameTenth = geometry.Vertex10;
                FrameEleventh = geometry.Vertex11;
                FrameTwelfth = geometry.Vertex12;
            }
        }
    }
}
