/*
 * Collects the axis-extreme points of circular segments and rotates point sets back by an angle
 * around a centre, ordered around it. CollectOutlinePoints takes all four of right, bottom, left
 * and top for an Option3 segment. For an Option1 arc it takes only those that
 * HitTest.IsPointOnArcDefault places on the arc. Segments of any other kind add no points.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using BravaTia.DuongHinhhoc;

namespace BravaTia.SulyDuonghinhhoc
{
     public class OutlineBuilder
    {
        public static List<PointF> CollectOutlinePoints(List<Arc> segments)
        {
            List<PointF> points = new List<PointF>();

            foreach (Arc st in segments)
            {
                if (st.Kind == Priority.Option3)
                {
                    points.Add(st.RightPoint);
                    points.Add(st.BottomPoint);
                    points.Add(st.LeftPoint);
                    points.Add(st.TopPoint);
                }
                if (st.Kind == Priority.Option1)
                {
                    if (HitTest.IsPointOnArcDefault(st.RightPoint, st))
                    {
                        points.Add(st.RightPoint);
                    }
                    if (HitTest.IsPointOnArcDefault(st.BottomPoint, st))
                    {
                        points.Add(st.BottomPoint);
                    }

                    if (HitTest.IsPointOnArcDefault(st.LeftPoint, st))
                    {
                        points.Add(st.LeftPoint);
                    }
                    if (HitTest.IsPointOnArcDefault(st.TopPoint, st))
                    {
                        points.Add(st.TopPoint);
                    }
                }

            }
            return points;
        }

        /// <summary>
        /// Rotating by minus angle undoes a rotation by angle. The rotated points go into a new
        /// list, which ConvexHullBuilder.SortAroundCenter orders around the centre; the input list
        /// is not modified here.
        /// </summary>
        public static List<PointF>  RotatePoints(PointF center,float angle,List<PointF> points)
        {
            List<PointF> result = new List<PointF>();
            foreach (PointF point in points)
            {
                PointF pQuayve = PointTransform.RotatePoint(point, center,- angle);
                result.Add(pQuayve);
            }
            return ConvexHullBuilder.SortAroundCenter(result, center);
        }

    }
    class UnusedHelper
    {
    }
}
