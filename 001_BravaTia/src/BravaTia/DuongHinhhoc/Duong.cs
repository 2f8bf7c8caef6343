/*
 * Geometry pieces that the drawing code can measure and paint. LineSegment fixes its length and a
 * one-line GraphicsPath when it is built. Arc stands for either a straight piece (Kind Option0) or
 * a circular arc. Its full constructor works out the circle's bounding square, start angle and
 * sweep once. GetLength, GetArcMidpoint and Draw then only read those stored fields, so they agree
 * with each other as long as the fields are not edited afterwards.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.SulyToado;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BravaTia.DuongHinhhoc
{
    public class LineSegment
    {
        public PointF StartPoint;
        public PointF EndPoint;
        public float Length;
        public GraphicsPath Path;
        /// <summary>
        /// Leaves every field at its default, so Path stays null and Length stays 0 until they are
        /// set by hand.
        /// </summary>
        public LineSegment()
        {
        }
        /// <summary>
        /// Length and Path come from the two points here and are not refreshed if StartPoint or
        /// EndPoint change later.
        /// </summary>
        public LineSegment(PointF ppA, PointF ppB)
        {
            StartPoint = ppA;
            EndPoint = ppB;
            Length = MathUtil.Distance(StartPoint, EndPoint);
            Path = new GraphicsPath();
            Path.AddLine(StartPoint, EndPoint);
        }

        public void Draw(PaintEventArgs e)
        {
            e.Graphics.DrawLine(AppPens.BlackPen, StartPoint, EndPoint);
        }
        public void Draw(Graphics Grs)
        {
            Grs.DrawLine(AppPens.BlackPen, StartPoint, EndPoint);
        }
    }
    public class Arc
    {
        public PointF Start;
        public PointF End;
        public Priority Kind;
        public PointF Center;
        public float CenterX;
        public float CenterY;
        public float Radius;
        public PointF RightPoint;
        public PointF BottomPoint;
        public PointF LeftPoint;
        public PointF TopPoint;
        /// <summary>
        /// Bounding square of the whole circle, with side 2*Radius; DrawArc measures the arc's
        /// angles inside this rectangle, e.g. center (10,10) and radius 5 give (5,5,10,10).
        /// </summary>
        public RectangleF Bounds;
        public float StartAngle;
        public float SweepAngle;
        public bool IsHighlighted;
        /// <summary>
        /// Sets only the endpoints and Kind Option0, so the piece measures and draws as a straight
        /// line while Radius, Center, Bounds and the angles stay zero.
        /// </summary>
        public Arc(PointF pStart, PointF pEnd)
        {
            Start = pStart;
            End = pEnd;
            Kind = Priority.Option0;
        }
        public Arc(PointF pStart, PointF pEnd, float pR, PointF pCenter, Priority pKind)
        {
            Start = pStart;
            End = pEnd;
            Radius = pR;
            Center = pCenter;
            CenterX = Center.X;
            CenterY = Center.Y;
            // In screen coordinates y grows downward, so BottomPoint adds Radius to Y and TopPoint
            // subtracts it.
            RightPoint = new PointF(CenterX + Radius, CenterY);
            BottomPoint = new PointF(CenterX, CenterY + Radius);
            LeftPoint = new PointF(CenterX - Radius, CenterY);
            TopPoint = new PointF(CenterX, CenterY - Radius);
            Kind = pKind;
            Bounds = new RectangleF(CenterX - Radius, CenterY - Radius, 2 * Radius, 2 * Radius);

            StartAngle = GeometryMeasure.PolarAngleDegrees(Center, Start);
            if (Kind == Priority.Option1)
            {
                SweepAngle = GeometryMeasure.SweepAngleDegrees(Center, Start, End);
            }
            if (Kind == Priority.Option2)
            {
                // A start angle within one degree of zero is replaced by 360 before the reflex
                // sweep is taken.
                if (-1 <= StartAngle & StartAngle <= 1)
                {
                    StartAngle = 360f;
                }
                SweepAngle = GeometryMeasure.ReflexSweepAngleDegrees(Center, pStart, pEnd);
            }
            // Endpoints within Step2 of each other are taken as a closed circle, which overrides
            // whatever sweep was computed above for any Kind.
            if (GeometryHelper.IsNear(Start, End, StepValues.Step2))
            {
                SweepAngle = 360;
            }

        }
        public float GetLength()
        {
            float result = 0;
            // Option0 is measured as the straight chord; every other kind takes its length from
            // Radius and SweepAngle.
            if (Kind == Priority.Option0)
            {
                result = MathUtil.Distance(Start, End);
            }
            else
            {
                result = MathUtil.ArcLength(Radius, SweepAngle);
            }
            return result;
        }
        /// <summary>
        /// Midpoint of the straight chord, whatever the Kind.
        /// </summary>
        public PointF GetMidpoint()
        {
            return PointCalculator.Midpoint(Start, End);
        }
        public PointF GetArcMidpoint()
        {
            // Rotates Start about Center by half the sweep, e.g. by 45 degrees for a 90-degree
            // sweep.
            return PointTransform.RotatePoint(Start, Center, SweepAngle / 2);
        }
        public LineEquation GetLineEquation()
        {
            return LineMath.LineThrough(Start, End);
        }
        public EndpointPair GetSegment()
        {
            return new EndpointPair(Start, End);
        }
        public List<PointF> GetEndpoints()
        {
            return new List<PointF>()
            { 
                Start  , End
            };
        }
        public Arc Clone()
        {
            // MemberwiseClone copies every field, and the point, rectangle, float and bool fields
            // are copied by value, so the clone's geometry does not follow later edits to the
            // original.
            return (Arc)MemberwiseClone();
        }
        public void Draw(Graphics pGrs, Pen pPen)
        {
            Pen pen = pPen;
            // A highlighted piece ignores pPen and is drawn with a new red pen.
            if (IsHighlighted) pen = new Pen(Color.Red);
            if (Kind == Priority.Option0)
            {
                pGrs.DrawLine(pen, Start, End);
            }
            else
            {
                // Non-straight kinds draw the part of the circle inside Bounds, starting at
                // StartAngle and running SweepAngle degrees.
                pGrs.DrawArc(pen, Bounds,
                    StartAngle, SweepAngle);
            }
        }
    }
}
