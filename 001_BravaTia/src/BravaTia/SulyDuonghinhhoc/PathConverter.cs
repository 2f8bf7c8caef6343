/*
 * Converts lists of Arc elements into other forms: reversed element lists, endpoint and
 * start-point lists, closed polylines of two-point elements, a GDI+ GraphicsPath, and text. It
 * also converts between degrees and radians, which MathUtil uses. Kind 0 elements are handled as
 * straight pieces built from two points, and the other Kinds by their radius, center, bounds and
 * angles.
 */
namespace BravaTia.SulyDuonghinhhoc
{
    using BravaTia.DuongHinhhoc;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;

    public class PathConverter
    {
        /// <summary>
        /// Walks the list backwards and swaps each element's ends. Kind 0 stays a two-point
        /// element, and Option1 becomes Option2 with the same radius and center. Elements of any
        /// other Kind are not added to the result.
        /// </summary>
        public static List<Arc> ReverseElements(List<Arc> elements)
        {
            List<Arc> list = new List<Arc>();
            for (int i = elements.Count - 1; i >= 0; i--)
            {
                Arc element = elements[i];
                if (element.Kind == 0)
                {
                    Arc item = new Arc(element.End, element.Start);
                    list.Add(item);
                }
                if (element.Kind == Priority.Option1)
                {
                    Arc reversed = new Arc(element.End, element.Start, element.Radius, element.Center, Priority.Option2);
                    list.Add(reversed);
                }
            }
            return list;
        }

        public static List<PointF> ElementEndpoints(List<Arc> elements)
        {
            List<PointF> list2 = new List<PointF>();
            foreach (Arc element in elements)
            {
                list2.Add(element.Start);
                list2.Add(element.End);
            }
            return list2;
        }

        public static List<PointF> SortedEndpoints(List<Arc> elements)
        {
            List<PointF> list = ElementEndpoints(elements);
            // Neighbouring elements that share a point add it twice, so the list is handed to
            // RemoveClosePoints at Step2 before it is returned; this method does not reorder
            // anything itself.
            GeometryHelper.RemoveClosePoints(list, StepValues.Step2);
            return list;
        }

        public static GraphicsPath BuildGraphicsPath(List<Arc> elements)
        {
            // Inside the open figure, GraphicsPath joins each added line or arc to the previous
            // end point, and CloseFigure adds the edge back to the start. Arc angles are passed to
            // AddArc in degrees, as GDI+ expects them. The caller owns the returned path and
            // should dispose it.
            GraphicsPath path = new GraphicsPath();
            for (int i = 0; i < elements.Count; i++)
            {
                Arc element = elements[i];
                if (element.Kind == 0)
                {
                    path.AddLine(element.Start, element.End);
                }
                if ((element.Kind == Priority.Option1) || (element.Kind == Priority.Option2))
                {
                    RectangleF rect = element.Bounds;
                    path.AddArc(rect, element.StartAngle, element.SweepAngle);
                }
                if (element.Kind == Priority.Option3)
                {
                    RectangleF layER = element.Bounds;
                    path.AddArc(layER, element.StartAngle, element.SweepAngle);
                }
            }
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Unlike the other members, this is an instance method, so it needs a PathConverter
        /// object.
        /// </summary>
        public List<PointF> ElementStartPoints(List<Arc> elements)
        {
            List<PointF> list2 = new List<PointF>();
            foreach (Arc element in elements)
            {
                list2.Add(element.Start);
            }
            return list2;
        }

        /// <summary>
        /// Pairs each point with the next one, then adds a closing element from the last point back
        /// to the first. Three points give three elements. A single point gives one element from
        /// the point to itself, and an empty list throws from Last.
        /// </summary>
        public static List<Arc> PolylineToElements(List<PointF> points)
        {
            List<Arc> list = new List<Arc>();
            for (int i = 0; i < (points.Count - 1); i++)
            {
                PointF point = points[i];
                PointF toaDo_ = points[i + 1];
                Arc item = new Arc(point, toaDo_);
                list.Add(item);
            }
            Arc closing = new Arc(points.Last<PointF>(), points.First<PointF>());
            list.Add(closing);
            return list;
        }

        public static List<PointF> LstHandle_to_lstToado(List<CircleHandle> handles)
        {
            List<PointF> list = new List<PointF>();
            foreach (CircleHandle handle in handles)
            {
                list.Add(handle.Center);
            }
            return list;
        }

        public static string LineEquationToString(LineEquation equation)
        {
            // Joins the coefficients with " ," using the current culture's number format: 1, -2
            // and 3 give "1 ,-2 ,3".
            return ((equation.CoeffA.ToString() + " ,") + equation.CoeffB.ToString() + " ," + equation.CoeffC.ToString());
        }

        public static float DegreesToRadians(float degrees)
        {
            // Multiplies by pi/180; RadiansToDegrees multiplies by 180/pi.
            return (float) (degrees * 0.017453292519943295);
        }

        public static float RadiansToDegrees(float radians)
        {
            return (float) (radians * 57.295779513082323);
        }
    }
}
