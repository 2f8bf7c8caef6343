/*
 * Extends PanelShape2 for a sliding leaf. After the base builds the bar, the constructor measures
 * the bar's span and its gaps to the start and end points along the bar's axis. It finds a
 * dimension anchor when a partner exists and builds a clip polygon slightly wider than the bar.
 * DrawFrame fills and outlines FramePath and shows a highlight for one draw only.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using BravaTia.DuongHinhhoc;
using BravaTia.eProfilevaPhoi;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.SulyToado;

namespace BravaTia.ThanhphanHecua
{
    public class SlidingLeaf : PanelShape2
    {
        public Component
            SlideMode;

        public PointF
            StartPoint,
            EndPoint,
            AnchorPoint;

        public string
            Name;

        public float LeadingGap,
            TrailingGap,
            SpanLength;

        public bool IsHighlighted;

        public GraphicsPath
            ClipPath;

        public SlidingLeaf(DoorOutline partner,
            PointF startPoint,
            PointF endPoint, PointF ppM1, PointF ppM2,
            string name,
            float pwNk,
            Fit pKieuthanh)
            : base(partner, ppM1, ppM2, pwNk, pKieuthanh)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
            Name = name;
            var thickness = 10f;
            // Vertical bars are measured along Y and Horizontal2 bars along X; for any other
            // orientation the span, the gaps and AnchorPoint stay zero. Example on Y: StartPoint
            // 0, MidPointA 100, MidPointB 900 and EndPoint 1000 give SpanLength 800, LeadingGap
            // 100 and TrailingGap 100.
            if (Orientation == Fit.Vertical)
            {
                var endY = MidPointB.Y;
                var startY = MidPointA.Y;
                SpanLength =
                    endY - startY;
                LeadingGap =
                startY - StartPoint.Y;
                TrailingGap =
                EndPoint.Y - endY;

                // AnchorPoint needs the partner's shape type and the extra corners, and the base
                // fills those corners only when there is a partner.
                if (Partner != null)
                {
                    AnchorPoint = DimensionCalculator
                        .CalculateDimensionPoint(Corner1, Corner2, Corner3, Corner4, Corner5, Corner6, Corner7, Corner8, Corner9, Corner10, Corner11, Corner12, Level,
                        Partner.ShapeType);
                }
            }
            if (Orientation == Fit.Horizontal2)
            {
                var endX = MidPointB.X;
                var startX = MidPointA.X;
                SpanLength =
                     endX - startX;
                LeadingGap =
               startX - StartPoint.X;
                TrailingGap =
                EndPoint.X - endX;
                if (Partner != null)
                {
                    AnchorPoint = DimensionCalculator
                        .CalculateDimensionPoint(Corner1, Corner2, Corner3, Corner4, Corner5, Corner6, Corner7, Corner8, Corner9, Corner10, Corner11, Corner12, Level,
                        Partner.ShapeType);
                }
            }

            // The clip polygon uses the same mid line, widened by the 10-unit thickness set above.
            var kk =
                PolygonFactory.BuildLineShape(
                    Thickness + thickness,
                    MidPointA, MidPointB, Orientation);

            var _p1 = kk.TopLeft;
            var _p2 = kk.TopRight;
            var _p3 = kk.BottomRight;
            var _p4 = kk.BottomLeft;

            var vertices = new[]
            {
                _p1,
                _p2,
                _p3,
                _p4
            };

            ClipPath = new GraphicsPath();
            ClipPath.AddPolygon(vertices);
        }

        public void DrawFrame(Graphics pGrs, SolidBrush brush)
        {
            if (!IsHighlighted)
            {
                pGrs.FillPath(brush, FramePath);
                pGrs.DrawPath(
                    AppPens.BlackPen, FramePath);
            }
            else
            {
                pGrs.FillPath(
                    AppBrushes.InactiveCaptionBrush,
                    FramePath);
                pGrs.DrawPath(
                    AppPens.BlackPen, FramePath);
                // The highlight is cleared after one draw, so the next call uses the normal brush
                // unless IsHighlighted is set again.
                IsHighlighted = false;
            }
        }

        /// <summary>
        /// Shallow copy: the copy shares FramePath, OuterPath and ClipPath with the original.
        /// </summary>
        public SlidingLeaf Clone()
        {
            return (SlidingLeaf)MemberwiseClone();
        }
    }
}
