/*
 * Moves each mullion onto a reference line given by an angle, a point and an offset, and returns
 * new Mullion objects in input order without changing the input list.
 */
using System.Collections.Generic;
using System.Drawing;

using BravaTia.ThanhphanHecua;


namespace BravaTia.Sulythietke.getObji
{
    public class SegmentOffsetter
    {
        public static List<Mullion> OffsetSegments(List<Mullion> mullions, Mode axis, float lineAngle, PointF linePoint, float lineOffset)
        {
            List<Mullion> result = new List<Mullion>();
            //xu ly p, new tu pt
            foreach (Mullion mullion in mullions)
            {
                PointF start = ModelState.OriginPoint;
                PointF end = ModelState.OriginPoint;

                // Horizontal2 and Vertical choose which GeometryBuilder helper places the ends;
                // for any other Mode both ends stay at ModelState.OriginPoint.
                if (axis == Mode.Horizontal2)
                {
                    start = GeometryBuilder.ComputeXOnLine(lineAngle, linePoint, mullion.Start, lineOffset);
                    end = GeometryBuilder.ComputeXOnLine(lineAngle, linePoint, mullion.End, lineOffset);
                }
                if (axis == Mode.Vertical)
                {
                    start = GeometryBuilder.ComputeYOnLine(lineAngle, linePoint, mullion.Start, lineOffset);
                    end = GeometryBuilder.ComputeYOnLine(lineAngle, linePoint, mullion.End, lineOffset);
                }
                // The inner points are rebuilt from the new ends and shifted along X only: a start
                // of (100,50) with LeadX 20 gives (120,50), and an end of (400,50) with TrailX 20
                // gives (380,50).
                PointF leadPoint = new PointF(start.X + mullion.LeadX, start.Y);
                PointF trailPoint = new PointF(end.X - mullion.TrailX, end.Y);

                Mullion offsetMullion = new Mullion(mullion.Partner, start, end, leadPoint, trailPoint,
                    mullion.Thickness, mullion.Code);

                result.Add(offsetMullion);
            }
            return result;
        }
    }
}
