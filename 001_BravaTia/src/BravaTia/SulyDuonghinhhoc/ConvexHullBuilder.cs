/*
 * Orders a mix of lines and arcs into a connected outline and sorts points for that work.
 * SortInOrder sorts all shape endpoints by angle around their centroid and rebuilds one segment
 * for each neighbouring pair of points that an input shape joins. ClipShapes orients a lone arc;
 * for several shapes it chains them head to tail from the point PointTools.FindTangentEndpoint
 * gives. ChainShapes and FindNextShape walk from a current point, reversing a shape when its End,
 * not its Start, touches that point.
 */
using System.Collections.Generic;
using BravaTia.DuongHinhhoc;
using System.Drawing;
using System.Linq;
using BravaTia.SulyDuonghinhhoc;

namespace BravaTia.SulyDuonghinhhoc
{
    public class ConvexHullBuilder
    {
        /// <summary>
        /// With fewer than two shapes the input list itself is returned, not a copy.
        /// </summary>
        public static List<Arc> SortInOrder(List<Arc> shapes)
        {
            List<Arc> resultList = new List<Arc>();
            if (shapes.Count >= 2)
            {
                List<PointF> lstToado = PathConverter.SortedEndpoints(shapes);
                PointF center = PointTools.Centroid(lstToado);
                List<PointF> Lstar2 = SortAroundCenter(lstToado, center);

                // Repeating the first point closes the loop, so points A, B, C give the pairs A-B,
                // B-C and C-A.
                Lstar2.Add(Lstar2.First());
                for (int i = 0; i < Lstar2.Count - 1; i++)
                {
                    PointF P1 = Lstar2[i];
                    PointF P2 = Lstar2[i + 1];
                    foreach (Arc shape in shapes)
                    {
                        // A shape matches when each point lies within Step1 of either of its ends,
                        // so its stored direction does not matter. The first match wins, and a
                        // pair with no match adds nothing.
                        if (GeometryHelper.IsNear(P1, shape.Start, StepValues.Step1) || GeometryHelper.IsNear(P1, shape.End, StepValues.Step1))
                        {
                            if (GeometryHelper.IsNear(P2, shape.Start, StepValues.Step1) || GeometryHelper.IsNear(P2, shape.End, StepValues.Step1))
                            {
                                if (shape.Kind == Priority.Line)
                                {
                                    Arc line = new Arc(P1, P2);
                                    resultList.Add(line);
                                    break;
                                }
                                else if (shape.Kind == Priority.Convex
                                    || shape.Kind == Priority.Concave)
                                {
                                    // Convex and concave shapes are both rebuilt with the Convex
                                    // kind, running from P1 to P2 on the matched radius and
                                    // center.
                                    Arc arc = new Arc(P1, P2, shape.Radius, shape.Center, Priority.Convex);
                                    resultList.Add(arc);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                resultList = shapes;
            }
            return resultList;
        }
        public static List<Arc> ClipShapes(List<Arc> shapes)
        {
            List<Arc> resultList = new List<Arc>();
            if (shapes.Count == 1)
            {
                Arc ar1 = shapes[0];
                if (ar1.Kind == Priority.Convex)
                {
                    // A probe point is made by rotating Start about the center by a tenth of the
                    // sweep, so a sweep of 90 gives 9. If the probe lies on the arc, the arc
                    // already runs Start to End; otherwise its ends are swapped.
                    float R_short = ar1.SweepAngle / 10;
                    PointF ar2_up = PointTransform.RotatePoint(ar1.Start, ar1.Center, R_short);
                    if (HitTest.IsPointOnArcDefault(ar2_up, ar1))
                    {
                        resultList.Add(ar1);
                    }
                    else
                    {
                        PointF newStart = ar1.End;
                        PointF newEnd = ar1.Start;
                        Arc ar2 = new Arc(newStart, newEnd, ar1.Radius, ar1.Center, ar1.Kind);
                        resultList.Add(ar2);
                    }
                }
                // A single shape that is neither Convex nor Circle gives an empty list.
                if (ar1.Kind == Priority.Circle)
                {
                    resultList.Add(ar1);
                }
            }
            if (shapes.Count > 1)
            {
                resultList = ChainShapes(PointTools.FindTangentEndpoint(shapes), shapes);
            }
            return resultList;
        }
        public static List<Arc> ChainShapes(PointF currentPoint, List<Arc> shapes)
        {
            List<Arc> resultList = new List<Arc>();
            int soluong = shapes.Count;
            List<Arc> newList = shapes.ToList();
            // The loop ends when every shape is placed or when nothing touches the current point.
            while (resultList.Count < soluong)
            {
                bool found = false;
                foreach (Arc shape in newList)
                {
                    if (GeometryHelper.IsNear(shape.Start, currentPoint, StepValues.Step2) || GeometryHelper.IsNear(shape.End, currentPoint, StepValues.Step2))
                    {
                        // FindNextShape scans the same list with the same Step2 test, so it
                        // returns this same shape, oriented so that its End becomes the next
                        // current point.
                        Arc nextShape = FindNextShape(currentPoint, newList);
                        resultList.Add(nextShape);
                        currentPoint = nextShape.End;
                        // Removing the shape from the working copy stops it from being reused. The
                        // caller's list is not changed, and the break leaves the loop before the
                        // next step.
                        newList.Remove(shape);
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    // With no connecting shape the chain stops early, so the result can be shorter
                    // than the input.
                    break;
                }
            }
            return resultList;
        }
        public static List<PointF> SortByAxis(List<PointF> pLstToado, PointF pStart, PointF pEnd)
        {
            List<PointF> point_Lst = new List<PointF>();
            List<PointF> point_Lst_1 = new List<PointF>();
            point_Lst_1.Add(pStart);
            point_Lst_1.AddRange(pLstToado);
            point_Lst_1.Add(pEnd);
            // When start and end share an X within Step1, the run is vertical and points are
            // sorted by Y; otherwise they are sorted by X. Start and end are sorted along with the
            // other points.
            if (GeometryHelper.IsXNear(pStart, pEnd, StepValues.Step1))
            {
                point_Lst = point_Lst_1.OrderBy(obj => obj.Y).ToList();
            }
            else
            {
                point_Lst = point_Lst_1.OrderBy(obj => obj.X).ToList();
            }
            return point_Lst;
        }
        public static List<PointF> SortPointsByAngle(List<PointF> pLstToado, PointF pTam)
        {
            return SortAroundCenter(pLstToado, pTam);
        }
        public static List<PointF> SortAroundCenter(List<PointF> pLstToado, PointF pG)
        {
            List<PointF> sortedPoints = new List<PointF>(pLstToado);

            // The input is copied first, so it is left unsorted. Sign turns the angle difference
            // into -1, 0 or 1.
            sortedPoints.Sort((pA, pB) =>
            {
                return System.Math.Sign(AngleFrom(pA, pG) - AngleFrom(pB, pG));
            });

            return sortedPoints;
        }
        private static double AngleFrom(PointF point, PointF pG)
        {
            double deltaX = point.X - pG.X;
            double angle = System.Math.Atan2(point.Y - pG.Y, deltaX);

            // Atan2 gives values in (-π, π]; adding 2π maps them into [0, 2π). A point straight
            // below the center in maths axes, at -π/2, becomes 3π/2.
            if (angle < 0)
            {
                angle += 2 * System.Math.PI;
            }

            return angle;
        }
        public static Arc FindNextShape(PointF pStart, List<Arc> shapes)
        {
            Arc returnvalue = null;
            foreach (Arc shape in shapes)
            {
                if (GeometryHelper.IsNear(shape.Start, pStart, StepValues.Step2) || GeometryHelper.IsNear(shape.End, pStart, StepValues.Step2))
                {
                    returnvalue = shape;
                    break;
                }
            }
            Arc nextShape = returnvalue;
            // If the matched shape touches pStart only at its End, a reversed copy is returned so
            // that its Start sits at pStart.
            if (!GeometryHelper.IsNear(returnvalue.Start, pStart, StepValues.Step2))
            {
                if (returnvalue.Kind == Priority.Line)
                {
                    nextShape = new Arc(returnvalue.End, returnvalue.Start);
                }
                else
                {
                    nextShape = new Arc(returnvalue.End, returnvalue.Start, returnvalue.Radius, returnvalue.Center, returnvalue.Kind);
                }
            }
            return nextShape;
        }
        public static void SortByX(List<PointF> points)
        {
            // The list is sorted in place. List.Sort is not stable, so points with equal X may
            // come out in any order.
            points.Sort(new System.Comparison<PointF>((p1, p2) => p1.X.CompareTo(p2.X)));
        }
    }
}
