/*
 * Builds a second, inset outline inside the region held by the InnerProfile base by shrinking each
 * of its eight inner widths by a given thickness. The first four shrunk widths offset the base
 * points Point1 to Point4 with Placement.eTrong_ to give four corners. All eight shape ShapeSource
 * through DoorShapeBuilder, and PanelGeometry then fits that shape onto the corners. The fitted
 * outline's path and its further vertices are copied into public fields for callers to draw or
 * measure.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using BravaTia.DuongHinhhoc;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.Sulythietke;

namespace BravaTia.ThanhphanHecua
{
    public class CurvedPanel : InnerProfile
    {
        /// <summary>
        /// Path of the fitted Section. It stays null when the constructor got a thickness of zero
        /// or less.
        /// </summary>
        public GraphicsPath Outline;

        public DoorOutline Profile;

        public DoorOutline Section;

        /// <summary>
        /// Places Profile onto ArcPoint1 to ArcPoint4; Section and ArcPoint5 to ArcPoint12 are read
        /// from it.
        /// </summary>
        public PanelGeometry Arc;

        public float Thickness2;

        public PointF CornerA;

        public PointF CornerB;

        public PointF CornerC;

        public PointF CornerD;

        /// <summary>
        /// ArcPoint1 to ArcPoint4 are the corners of the rectangle offset from Point1 to Point4 by
        /// Spacing1 to Spacing4.
        /// </summary>
        public PointF ArcPoint1;

        public PointF ArcPoint2;

        public PointF ArcPoint3;

        public PointF ArcPoint4;

        public PointF ArcPoint5;

        public PointF ArcPoint6;

        public PointF ArcPoint7;

        public PointF ArcPoint8;

        public PointF ArcPoint9;

        public PointF ArcPoint10;

        public PointF ArcPoint11;

        public PointF ArcPoint12;

        public float GroupWidth;

        public float GroupHeight;

        /// <summary>
        /// Spacing1 to Spacing8 each hold the matching base InnerWidth minus Thickness2, or 0 where
        /// that width is exactly 0.
        /// </summary>
        public float Spacing1;

        public float Spacing2;

        public float Spacing3;

        public float Spacing4;

        public float Spacing5;

        public float Spacing6;

        public float Spacing7;

        public float Spacing8;

        public CurvedPanel(DoorOutline outline, PointF pp1, PointF pp2, PointF pp3, PointF pp4, float pwT1, float pwT2, float pwT3, float pwT4, float pwT5, float pwT6, float pwT7, float pwT8, float pwK1, float pwK2, float pwK3, float pwK4, float pwK5, float pwK6, float pwK7, float pwK8, int caseIndex, float thickness, bool flag) : base(outline, pp1, pp2, pp3, pp4, pwT1, pwT2, pwT3, pwT4, pwT5, pwT6, pwT7, pwT8, pwK1, pwK2, pwK3, pwK4, pwK5, pwK6, pwK7, pwK8)
        {
            // A thickness of zero or less skips everything below, so every field keeps its
            // default: null references and zero points and sizes.
            if (thickness > 0f)
            {
                Thickness2 = thickness;
                Spacing1 = InnerWidth1 - Thickness2;
                Spacing2 = InnerWidth2 - Thickness2;
                Spacing3 = InnerWidth3 - Thickness2;
                Spacing4 = InnerWidth4 - Thickness2;
                Spacing5 = InnerWidth5 - Thickness2;
                Spacing6 = InnerWidth6 - Thickness2;
                Spacing7 = InnerWidth7 - Thickness2;
                Spacing8 = InnerWidth8 - Thickness2;
                // Only an exact zero width is reset. Width 60 with thickness 20 gives 40, and
                // width 0 gives 0 instead of -20. A width of 10 still becomes -10.
                if (InnerWidth1 == 0f)
                {
                    Spacing1 = 0f;
                }

                if (InnerWidth2 == 0f)
                {
                    Spacing2 = 0f;
                }

                if (InnerWidth3 == 0f)
                {
                    Spacing3 = 0f;
                }

                if (InnerWidth4 == 0f)
                {
                    Spacing4 = 0f;
                }

                if (InnerWidth5 == 0f)
                {
                    Spacing5 = 0f;
                }

                if (InnerWidth6 == 0f)
                {
                    Spacing6 = 0f;
                }

                if (InnerWidth7 == 0f)
                {
                    Spacing7 = 0f;
                }

                if (InnerWidth8 == 0f)
                {
                    Spacing8 = 0f;
                }

                // Only the first four spacings and the flag reach the rectangle offset; Spacing5
                // to Spacing8 are used only by the shape built next.
                RectangleShape innerRect = PolygonFactory.OffsetRectangle(Point1, Point2, Point3, Point4, Spacing1, Spacing2, Spacing3, Spacing4, Placement.eTrong_, flag);
                ArcPoint1 = innerRect.TopLeft;
                ArcPoint2 = innerRect.TopRight;
                ArcPoint3 = innerRect.BottomRight;
                ArcPoint4 = innerRect.BottomLeft;
                GroupWidth = innerRect.Width;
                GroupHeight = innerRect.Height;
                // Profile must exist before Arc fits it onto the corners just computed. Section,
                // Outline and ArcPoint5 to ArcPoint12 all come from Arc, so these steps must stay
                // in this order.
                Profile = DoorShapeBuilder.BuildDoorShape(ShapeSource, Spacing1, Spacing2, Spacing3, Spacing4, Spacing5, Spacing6, Spacing7, Spacing8, Placement.eTrong_, ColorCode.Option2);
                Arc = new PanelGeometry(Profile, ArcPoint1, ArcPoint2, ArcPoint3, ArcPoint4, Style);
                Section = Arc.Result;
                Outline = Section.OutlinePath;
                ArcPoint5 = Arc.Vertex5;
                ArcPoint6 = Arc.Vertex6;
                ArcPoint7 = Arc.Vertex7;
                ArcPoint8 = Arc.Vertex8;
                ArcPoint9 = Arc.Vertex9;
                ArcPoint10 = Arc.Vertex10;
                ArcPoint11 = Arc.Vertex11;
                ArcPoint12 = Arc.Vertex12;
            }
        }
    }
}
