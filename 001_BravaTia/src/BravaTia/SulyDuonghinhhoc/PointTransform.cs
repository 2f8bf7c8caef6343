/*
 * Plane point transforms: rotation about a center, projection onto a line, reflection across a
 * line, point addition, and picking the point reached first when sweeping from a start point
 * around a center. Lines come from LineMath.LineThrough, and reflection reuses the projection.
 */
namespace BravaTia.SulyDuonghinhhoc
{
    using BravaTia.DuongHinhhoc;
    using BravaTia.SulyToado;
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    public class PointTransform
    {
        /// <summary>
        /// Chooses by sweep angle from startPoint around pTam, not by distance. Ties keep the
        /// earlier point because the comparison is strict, and an empty list throws at points[0].
        /// </summary>
        public static PointF NearestPoint(PointF startPoint, PointF pTam, List<PointF> points)
        {
            PointF ef = points[0];
            float d = GeometryMeasure.SweepAngleDegrees(pTam, startPoint, ef);
            foreach (PointF ef2 in points)
            {
                float sweep = GeometryMeasure.SweepAngleDegrees(pTam, startPoint, ef2);
                if (sweep < d)
                {
                    ef = ef2;
                    d = sweep;
                }
            }
            return ef;
        }
        public static PointF RotatePoint(PointF pM, PointF pptam, float angleDegrees)
        {
            // Standard rotation of pM about pptam by angleDegrees: (1,0) about (0,0) by 90 gives
            // about (0,1), with float rounding.
            float d = (float)(angleDegrees * Math.PI / 180.0);
            double x = pptam.X + (((pM.X - pptam.X) * Math.Cos(d)) - ((pM.Y - pptam.Y) * Math.Sin(d)));
            double y = pptam.Y + (((pM.X - pptam.X) * Math.Sin(d)) + ((pM.Y - pptam.Y) * Math.Cos(d)));
            return new PointF((float)x, (float)y);
        }

        public static PointF ProjectOntoLineThrough(PointF pM, PointF p1, PointF p2)
        {
            LineEquation doThi = LineMath.LineThrough(p1, p2);
            return ProjectOntoLine(pM, doThi);
        }
        public static PointF ProjectOntoLine(PointF pM, LineEquation equation)
        {
            float a = equation.CoeffA;
            float b = equation.CoeffB;
            float c = equation.CoeffC;
            float x = pM.X;
            float y = pM.Y;
            // Foot of the perpendicular from pM to a*x + b*y + c = 0. For y = 0 (a 0, b 1, c 0),
            // the point (3,4) projects to (3,0). With a and b both zero, the division gives NaN
            // coordinates.
            float d = (float)((b * ((b * x) - (a * y))) - (a * c)) / ((a * a) + (b * b));
            float num6 = (float)((a * ((-b * x) + (a * y))) - (b * c)) / ((a * a) + (b * b));
            return new PointF(d, num6);
        }

        public static PointF AddPoints(PointF first, PointF second)
        {
            return new PointF(first.X + second.X, first.Y + second.Y);
        }

        public static PointF ReflectAcrossLineThrough(PointF pM, PointF p1, PointF p2)
        {
            LineEquation ptat_0 = LineMath.LineThrough(p1, p2);
            return ReflectAcrossLine(pM, ptat_0);
        }

        public static PointF ReflectAcrossLine(PointF pM, LineEquation equation)
        {
            // The mirror image is twice the foot minus pM, so (3,4) reflected across y = 0 becomes
            // (3,-4).
            PointF ef = ProjectOntoLine(pM, equation);
            float num2 = (2f * ef.X) - pM.X;
            float num3 = (2f * ef.Y) - pM.Y;
            return new PointF(num2, num3);
        }
    }
}
