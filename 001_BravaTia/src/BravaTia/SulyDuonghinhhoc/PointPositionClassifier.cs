/*
 * Classifies where a point lies relative to a circle, a rectangle or a line and reports the result
 * as an enum value. The line test takes the sign of Ax + By + C and treats any point closer than
 * TinyStep as on the line. The rectangle test combines corner, band and centre-triangle checks and
 * uses the line test along the diagonals.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using BravaTia.DuongHinhhoc;
using BravaTia.SulyToado;

namespace BravaTia.SulyDuonghinhhoc
{
    public class PointPositionClassifier
    {
        /// <summary>
        /// Returns Option2 when IsWithinTolerance accepts distance against R, otherwise Option0
        /// inside and Option1 outside. With R = 10, a point 7 from the centre gives Option0 and one
        /// 13 away gives Option1, provided neither is within tolerance.
        /// </summary>
        public static FrameSide ClassifyCirclePosition(PointF point,   float R,  PointF pTam, float tolerance)
        {
            FrameSide ImNgoai = FrameSide.Option3;
            float distance = MathUtil.Distance(point,pTam);
            if (GeometryHelper.IsWithinTolerance(distance, R, tolerance))
            {
                ImNgoai = FrameSide.Option2;
            }
            else if (distance - R < 0)
            {
                ImNgoai = FrameSide.Option0;
            }
            else
            {
                ImNgoai = FrameSide.Option1;
            }
           return ImNgoai;
        }



        /// <summary>
        /// Splits the plane around the rectangle into sixteen regions, treating the top corners as
        /// having the smaller Y. Outside each corner, the diagonal through that corner splits the
        /// region in two. Points on the same side as the adjacent corner tested get Option0 to
        /// Option3, and points on the other side get Option4 to Option7. Points beside an edge get
        /// Option8 to Option11, and inside points get Option12 to Option15.
        /// </summary>
        public static MeasureUnit ClassifyRectanglePosition(PointF pVe, RectangleShape rectangle)
        {
            MeasureUnit position = MeasureUnit.Option16;
            LineEquation diagonal1;
            PointF center = rectangle.Center;

            PointF p1 = rectangle.TopLeft;
            PointF p2 = rectangle.TopRight;
            PointF p3 = rectangle.BottomRight;
            PointF p4 = rectangle.BottomLeft;

             diagonal1 = LineMath.LineThrough(p1, p3);
            LineEquation diagonal2 = LineMath.LineThrough(p2, p4);
            // Corner tests are strict and run first, while the band tests are inclusive, so a
            // point level with a corner's X or Y falls into a band. With TopLeft (0,0) and
            // BottomRight (10,10), (-2,-1) is on the same side of y = x as BottomLeft (0,10) and
            // gives Option0, while (-1,-2) gives Option4.
            if (pVe.X < p1.X & pVe.Y < p1.Y)
            {
                Tier cornerSide1 = ClassifySideOfLine(p4, diagonal1);

                Tier pointSide1 = ClassifySideOfLine(pVe, diagonal1);
                if (cornerSide1 == pointSide1)
                {
                    position = MeasureUnit.Option0;
                }else
                {
                    position = MeasureUnit.Option4;
                }


            }
            else if (pVe.X > p2.X & pVe.Y < p2.Y)
            {
                Tier cornerSide2 = ClassifySideOfLine(p1, diagonal2);

                Tier pointSide2 = ClassifySideOfLine(pVe, diagonal2);
                if (cornerSide2 == pointSide2)
                {
                    position = MeasureUnit.Option1;
                }
                else
                {
                    position = MeasureUnit.Option5;
                }

            }
            else if (pVe.X > p3.X & pVe.Y > p3.Y)
            {
                Tier cornerSide3 = ClassifySideOfLine(p2, diagonal1);

                Tier pointSide3 = ClassifySideOfLine(pVe, diagonal1);
                if (cornerSide3 == pointSide3)
                {
                    position = MeasureUnit.Option2;
                }
                else
                {
                    position = MeasureUnit.Option6;
                }

            }
            else if (pVe.X < p4.X & pVe.Y > p4.Y)
            {
                Tier cornerSide4 = ClassifySideOfLine(p3, diagonal2);

                Tier pointSide4 = ClassifySideOfLine(pVe, diagonal2);
                if (cornerSide4 == pointSide4)
                {
                    position = MeasureUnit.Option3;
                }
                else
                {
                    position = MeasureUnit.Option7;
                }

            }

            else if (p1.X <= pVe.X & pVe.X <= p2.X & pVe.Y <= p1.Y)
            {
                position = MeasureUnit.Option8;

            }
            else if (pVe.X >= p2.X & p2.Y <= pVe.Y & pVe.Y <= p3.Y)
            {
                position = MeasureUnit.Option9;
            }
            else if (p4.X <= pVe.X & pVe.X <= p3.X & pVe.Y >= p4.Y)
            {
                position = MeasureUnit.Option10;
            }
            else if (pVe.X <= p1.X & p1.Y <= pVe.Y & pVe.Y <= p4.Y)
            {
                position = MeasureUnit.Option11;
            }
            else
            {

                // For an axis-aligned rectangle, this branch is reached only by points strictly
                // inside it. Each triangle joins two corners with the centre, and they are tested
                // top, right, then bottom; anything the first three reject becomes Option15.
                GraphicsPath zpg1 = new GraphicsPath();
                GraphicsPath zpg2 = new GraphicsPath();
                GraphicsPath zpg3 = new GraphicsPath();
                GraphicsPath zpg4 = new GraphicsPath();

                PointF[] li1 = new PointF[] { p1, center, p2 };
                PointF[] li2 = new PointF[] { p2, center, p3 };
                PointF[] li3 = new PointF[] { p3, center, p4 };
                PointF[] li4 = new PointF[] { p4, center, p1 };

                zpg1.AddPolygon(li1);
                zpg2.AddPolygon(li2);
                zpg3.AddPolygon(li3);
                zpg4.AddPolygon(li4);

                if (zpg1.IsVisible(pVe))
                {
                    position = MeasureUnit.Option12;
                }
                else if (zpg2.IsVisible(pVe))
                {
                    position = MeasureUnit.Option13;
                }
                else if (zpg3.IsVisible(pVe))
                {
                    position = MeasureUnit.Option14;
                }
                else
                {
                    position = MeasureUnit.Option15;
                }
            }
            return position;
        }

        /// <summary>
        /// Builds the line through the two points and defers to ClassifySideOfLine, so which side
        /// counts as Option0 depends on the coefficients LineThrough produces.
        /// </summary>
        public static Tier ClassifySideOfSegment(PointF point, EndpointPair segment)
        {

            LineEquation dt = LineMath.LineThrough(segment.StartPoint, segment.EndPoint);

            return BravaTia.SulyDuonghinhhoc.PointPositionClassifier.ClassifySideOfLine(point, dt);
        }

        public static Tier ClassifySideOfPoints(PointF point, PointF p1, PointF p2)
        {

            LineEquation dt = LineMath.LineThrough(p1, p2);
            return PointPositionClassifier.ClassifySideOfLine(point, dt);
        }

        /// <summary>
        /// Returns Option2 for points nearer the line than TinyStep; otherwise a negative Ax + By +
        /// C gives Option0 and anything else gives Option1. For A 1, B -1, C 0, the point (3,1)
        /// gives 2 and so Option1. The sign depends on how the coefficients were built, so a result
        /// is best compared with another point's result against the same line.
        /// </summary>
        public static Tier ClassifySideOfLine(PointF point, LineEquation line)
        {

            Tier side = Tier.Option2;


            float coeffA = line.CoeffA;

            float coeffB = line.CoeffB;

            float coeffC = line.CoeffC;

            float x = point.X;
            float y = point.Y;

            float value = coeffA * x + coeffB * y + coeffC;


            if (LineMath.DistanceFromPointToEquation(point, line) < StepValues.TinyStep)
            {
                side = Tier.Option2;
            }
            else if (value < 0)
            {
                side = Tier.Option0;
            }
            else
            {
                side = Tier.Option1;
            }



            return side;
        }
    }
}
