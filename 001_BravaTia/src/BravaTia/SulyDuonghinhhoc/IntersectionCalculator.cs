/*
 * Finds intersection points between Arc elements, each read as a segment (Kind Line, via
 * Start/End), a full circle (Kind Circle) or an arc (Kind Convex or Concave, checked with the arc
 * hit test), using Center/Radius for the last two. Most methods first intersect the underlying
 * infinite lines or full circles, then keep only the candidates that HitTest places on the real
 * segment or arc. IntersectLines solves line equations, IntersectLineWithCircle solves a quadratic
 * in the line parameter, and ComputeCircleCircleIntersection uses a closed form. Near-duplicate
 * points are merged by GeometryHelper.RemoveClosePoints with Step1, Step5 or Step30 depending on
 * the path. Line-against-list queries can shrink many hits to the one pair that brackets the query
 * segment's midpoint (FindBoundingSegment). All methods are static and share no state.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BravaTia.DuongHinhhoc;
using BravaTia.SulyToado;
using System;


namespace BravaTia.SulyDuonghinhhoc


{
    public class IntersectionCalculator
    {
        /// <summary>
        /// Same result as ComputeChordEndpoints: the hits lie on the infinite line through p1 and
        /// p2 and are not restricted to the p1–p2 segment; ClipIntersectionsToSegment adds that
        /// restriction.
        /// </summary>
        public static List<PointF> ClipLineToShapes(PointF p1, PointF p2, List<BravaTia.DuongHinhhoc.Arc> shapes)
        {
            return ComputeChordEndpoints(p1, p2, shapes);
        }

        /// <summary>
        /// Concatenates, in order of firstShapes, each element's hits against secondShapes; points
        /// from different first elements are not merged, so a shared point can appear more than
        /// once.
        /// </summary>
        public static List<PointF> IntersectAllShapes(List<BravaTia.DuongHinhhoc.Arc> firstShapes, List<BravaTia.DuongHinhhoc.Arc> secondShapes)
        {
            List<PointF> result = new List<PointF>();
            foreach (BravaTia.DuongHinhhoc.Arc shape in firstShapes)
            {
                List<PointF> points = IntersectShapeWithList(shape, secondShapes);
                if (points.Count > 0)
                {
                    result.AddRange(points);
                }
            }
            return result;
        }

        /// <summary>
        /// Dispatches on the kind of pPolyline; a kind other than Line, Circle, Convex or Concave
        /// yields an empty list. The kinds are exclusive, so at most one branch replaces result.
        /// </summary>
        public static List<PointF> IntersectShapeWithList(BravaTia.DuongHinhhoc.Arc pPolyline, List<BravaTia.DuongHinhhoc.Arc> shapes)
        {
            List<PointF> result = new List<PointF>();
            if (pPolyline.Kind == Priority.Line)
            {
                // Goes through ComputeChordEndpoints, so with three or more hits only the pair
                // around the segment's midpoint is kept, and then it is clipped to the segment.
                result = ClipIntersectionsToSegment(pPolyline.Start, pPolyline.End, shapes);
            }
            if (pPolyline.Kind == Priority.Circle)
            {
                // A full circle needs no filter on itself.
                result = IntersectShapeWithShapes(pPolyline, shapes);
            }
            if (pPolyline.Kind == Priority.Convex || pPolyline.Kind == Priority.Concave)
            {
                // For an arc, the hits of its full circle are kept only where they lie on the arc
                // itself.
                result = IntersectCircleWithList(pPolyline, shapes);
            }

            // The final Step1 merge removes duplicates that the per-kind paths may still hold.
            GeometryHelper.RemoveClosePoints(result, StepValues.Step1);

            return result;

        }

        //chỉ tính toán giao điểm với đường thẳng
        public static List<PointF> IntersectLineSegmentWithList(BravaTia.DuongHinhhoc.Arc pPolyline, List<BravaTia.DuongHinhhoc.Arc> shapes)
        {
            List<PointF> result = new List<PointF>();
            // Only a Line pPolyline gives output. Its hits lie on the infinite line through Start
            // and End and are neither clipped to that segment nor narrowed to a bracketing pair.
            if (pPolyline.Kind == Priority.Line)
            {
                List<PointF> points = IntersectLineWithShapes(pPolyline.Start, pPolyline.End, shapes);
                if (points.Count > 0)
                {
                    result.AddRange(points);
                }
            }
            return result;
        }

        //tìm giao điểm giữa 2 đối tượng.
        public static List<PointF> IntersectTwoShapes(BravaTia.DuongHinhhoc.Arc firstShape, BravaTia.DuongHinhhoc.Arc secondShape)
        {
            //tìm tất cả điểm giống nhau
            List<PointF> result = new List<PointF>();
            // Candidates come from the underlying infinite lines and full circles; each is kept
            // only if it lies within Step1 of both elements, and the non-short-circuit & runs both
            // tests even when the first fails.
            List<PointF> candidates = ComputeShapeIntersections(firstShape, secondShape);
            foreach (PointF point in candidates)
            {
                if (HitTest.IsPointOnElement(point, firstShape, StepValues.Step1) &
                   HitTest.IsPointOnElement(point, secondShape, StepValues.Step1))
                {
                    result.Add(point);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns unfiltered candidates. Two lines give the crossing of their infinite lines, a
        /// line with any other kind uses the other element's full circle, and two non-lines use
        /// both full circles, so arc extents are ignored here and left to callers such as
        /// IntersectTwoShapes.
        /// </summary>
        public static List<PointF> ComputeShapeIntersections(BravaTia.DuongHinhhoc.Arc firstShape, BravaTia.DuongHinhhoc.Arc secondShape)
        {
            List<PointF> candidates = new List<PointF>();
            //1. DIEM GIAO GIUA 2 DUONG THANG
            if (firstShape.Kind == Priority.Line)
            {
                if (secondShape.Kind == Priority.Line)
                {

                    PointF point = IntersectLines(firstShape.Start, firstShape.End, secondShape.Start, secondShape.End);
                    // InvalidPoint is the parallel-lines result of SolveLineIntersection and must
                    // not be reported as a hit.
                    if(point!= ModelState.InvalidPoint)
                    candidates.Add(point);
                }
                else
                {
                    candidates = IntersectLineWithCircleShape(firstShape.Start, firstShape.End, secondShape);
                }
            }
            else
            {
                if (secondShape.Kind == Priority.Line)
                {
                    // Argument order is swapped because LineCircleIntersections takes the circle
                    // first.
                    candidates = LineCircleIntersections(firstShape, secondShape.Start, secondShape.End);
                }
                else
                {
                    candidates = IntersectCircles(firstShape, secondShape);
                }
            }
            return candidates;
        }

        //đối tượng cùng tròn
        public static List<PointF> IntersectCircleWithList(BravaTia.DuongHinhhoc.Arc pCungtron, List<BravaTia.DuongHinhhoc.Arc> shapes)
        {
            List<PointF> result = new List<PointF>();
            // pCungtron is used as its full circle against every element, and the loop then keeps
            // only the points on pCungtron's own arc.
            List<PointF> candidates = IntersectShapeWithShapes(pCungtron, shapes);
            foreach (PointF point in candidates)
            {
                if (HitTest.IsPointOnArcDefault(point, pCungtron))
                {
                    result.Add(point);
                }
            }
            return result;
        }
        //2 cung tron.
        private static List<PointF> IntersectTwoArcs(BravaTia.DuongHinhhoc.Arc firstArc, BravaTia.DuongHinhhoc.Arc secondArc)
        {
            List<PointF> result = new List<PointF>();
            // Both arcs are reduced to full circles, and a point survives only if it lies on both
            // arcs; & runs both checks.
            List<PointF> circlePoints = IntersectCircles(firstArc, secondArc);
            if (circlePoints.Count > 0)
            {
                foreach (PointF point in circlePoints)
                {
                    if (HitTest.IsPointOnArcDefault(point, firstArc) & HitTest.IsPointOnArcDefault(point, secondArc))
                    {
                        result.Add(point);
                    }
                }
            }

            return result;
        }
        //điểm giao giữa cung tròn và đường tròn.
        private static List<PointF> IntersectArcWithCircle(BravaTia.DuongHinhhoc.Arc firstArc, BravaTia.DuongHinhhoc.Arc circle)
        {
            List<PointF> result = new List<PointF>();
            // Only firstArc's extent is checked; the other element is used as a full circle.
            List<PointF> circlePoints = IntersectCircles(firstArc, circle);
            if (circlePoints.Count > 0)
            {
                foreach (PointF point in circlePoints)
                {
                    if (HitTest.IsPointOnArcDefault(point, firstArc))
                    {
                        result.Add(point);
                    }
                }
            }

            return result;
        }

        //điểm giao của cung tròn vs đường thẳng
        private static List<PointF> IntersectArcWithLine(BravaTia.DuongHinhhoc.Arc pCungtron, BravaTia.DuongHinhhoc.Arc line)
        {
            // Arguments are swapped, and the result must lie on both the line segment and the arc.
            return IntersectSegmentWithArc(line, pCungtron);
        }

        //giao điểm của đường tròn và các đối tượng
        public static List<PointF> IntersectShapeWithShapes(BravaTia.DuongHinhhoc.Arc circle, List<BravaTia.DuongHinhhoc.Arc> shapes)
        {
            // circle is always used as a full circle via Radius and Center, even when it is an
            // arc; callers that need its arc extent, such as IntersectCircleWithList, filter
            // afterwards.
            List<PointF> result = new List<PointF>();
            foreach (BravaTia.DuongHinhhoc.Arc shape in shapes)
            {
                if (shape.Kind == Priority.Line)
                {
                    // Line elements are clipped to their own segment.
                    List<PointF> linePoints = IntersectCircleWithSegment(circle, shape);
                    if(linePoints.Count>0)
                        result.AddRange(linePoints);
                }
                if (shape.Kind == Priority.Circle)
                {
                    // Full-circle elements need no filter; a tangency gives two coincident points,
                    // which the Step5 pass below merges.
                    List<PointF> circlePoints = ComputeCircleCircleIntersection(circle.Radius, circle.Center, shape.Radius, shape.Center);
                    
                    if (circlePoints.Count > 0)
                    {

                        result.AddRange(circlePoints);
                    }
                }
                if (shape.Kind == Priority.Convex || shape.Kind == Priority.Concave)
                {
                    // For arc elements, the element's own arc extent is enforced, but the extent
                    // of circle is not.
                    List<PointF> circlePoints = ComputeCircleCircleIntersection(circle.Radius, circle.Center, shape.Radius, shape.Center);
                    if (circlePoints.Count > 0)
                    {
                        for (int i = 0; i < circlePoints.Count; i++)
                        {
                            PointF point = circlePoints[i];

                            if (HitTest.IsPointOnArcDefault(point, shape))
                            {
                                result.Add(point);

                            }
                        }
                    }
                }
            }
            // The Step5 merge joins near-equal points that come from different elements or from
            // tangencies.
            GeometryHelper.RemoveClosePoints(result, StepValues.Step5);

            return result;
        }


        //2 cung tron
        private static List<PointF> IntersectCircles(BravaTia.DuongHinhhoc.Arc firstCircle, BravaTia.DuongHinhhoc.Arc secondCircle)
        {
            // *2 đường tròn giao nhau tại 2 điểm.
            return ComputeCircleCircleIntersection(firstCircle.Radius, firstCircle.Center, secondCircle.Radius, secondCircle.Center);
        }

        /// <summary>
        /// Intersects two full circles. It returns nothing when they are too far apart (d &gt; r1 +
        /// r2), one lies inside the other (d &lt; |r1 − r2|) or they share a centre, and otherwise always returns two
        /// points.
        /// </summary>
        public static List<PointF> ComputeCircleCircleIntersection(float r1, PointF pTam1, float r2, PointF pTamm2)
        {
            float x0 = pTam1.X, y0 = pTam1.Y;
            float x1 = pTamm2.X, y1 = pTamm2.Y;

            float d = (float)Math.Sqrt(Math.Pow(x1 - x0, 2) + Math.Pow(y1 - y0, 2));
            // d == 0 covers concentric circles, including identical ones, for which the formulas
            // below would divide by zero.
            if (d == 0 || d > (r1 + r2) || d < Math.Abs(r1 - r2))
            {
                return new List<PointF>();
            }

            // a is the distance from the first centre to the chord's foot along the centre line,
            // and h is half the chord length. Example: r1 = r2 = 5 with centres (0,0) and (8,0)
            // gives d = 8, a = (25 − 25 + 64)/16 = 4, h = √(25 − 16) = 3, foot (4,0).
            float a = (float)((Math.Pow(r1, 2) - Math.Pow(r2, 2) + Math.Pow(d, 2)) / (2 * d));
            float h = (float)Math.Sqrt(Math.Pow(r1, 2) - Math.Pow(a, 2));
            float x = x0 + a * (x1 - x0) / d;
            float y = y0 + a * (y1 - y0) / d;
            // Offsets by h along the perpendicular to the centre line, one point on each side; in
            // the example this gives (4,−3) and (4,3). When d equals r1 + r2 or |r1 − r2| exactly,
            // h is 0 and both points coincide.
            float x3 = x + h * (y1 - y0) / d;
            float y3 = y - h * (x1 - x0) / d;
            float x4 = x - h * (y1 - y0) / d;
            float y4 = y + h * (x1 - x0) / d;
            //intersection points.
            PointF firstPoint = new PointF(x3, y3);
            PointF secondPoint = new PointF(x4, y4);
            return new List<PointF>()
            {
                firstPoint,
                secondPoint
            };
        }

        private static List<PointF> IntersectCircleWithArc(BravaTia.DuongHinhhoc.Arc circle, BravaTia.DuongHinhhoc.Arc arc)
        {

            // Arguments are swapped; only arc's extent is enforced, and circle is used whole.
            return IntersectArcWithCircle(arc, circle);
        }

        //đương thẳng vs đường tròn.
        public static List<PointF> LineCircleIntersections(BravaTia.DuongHinhhoc.Arc pduongtron, PointF p1, PointF p2)
        {
            // The circle comes first here; hits lie on the infinite line through p1 and p2 and are
            // not clipped to that segment.
            return IntersectLineWithCircle(p1, p2, pduongtron.Radius, pduongtron.Center);
        }

        public static List<PointF> LineCircleIntersectionsFromParams(float R, PointF pTam, PointF p1, PointF p2)
        {
            return IntersectLineWithCircle(p1, p2, R, pTam);
        }

        //đường thẳng vs đường tròn.
        private static List<PointF> IntersectCircleWithSegment(BravaTia.DuongHinhhoc.Arc pduongtron, BravaTia.DuongHinhhoc.Arc line)
        {
            // Arguments are swapped; hits are clipped to line's segment, but any arc extent of
            // pduongtron is ignored.
            return IntersectSegmentWithCircle(line, pduongtron);
        }

        //đường thẳng vs đường tròn.
        private static List<PointF> IntersectSegmentWithCircle(BravaTia.DuongHinhhoc.Arc line, BravaTia.DuongHinhhoc.Arc pduongtron)
        {
            List<PointF> result = new List<PointF>();
            List<PointF> linePoints = IntersectLineWithCircle(line.Start, line.End, pduongtron.Radius, pduongtron.Center);

            if (linePoints.Count > 0)
            {
                foreach (PointF candidate in linePoints)
                {
                    // Keeps only hits within Step1 of the segment from line.Start to line.End.
                    if (HitTest.IsPointOnSegment(candidate, line.Start, line.End, StepValues.Step1))
                    {
                        result.Add(candidate);
                    }
                }
            }
            return result;
        }

        //đường thẳng vs cung tròn.
        private static List<PointF> IntersectSegmentWithArc(BravaTia.DuongHinhhoc.Arc line, BravaTia.DuongHinhhoc.Arc pCungtron)
        {
            List<PointF> result = new List<PointF>();
            List<PointF> linePoints = IntersectLineWithCircle(line.Start, line.End, pCungtron.Radius, pCungtron.Center);

            if (linePoints.Count > 0)
            {
                foreach (PointF candidate in linePoints)
                {
                    // && short-circuits, so the arc test runs only for points already on the
                    // segment.
                    if (HitTest.IsPointOnSegment(candidate, line.Start, line.End, StepValues.Step1) && HitTest.IsPointOnArcDefault(candidate, pCungtron))
                    {
                        result.Add(candidate);
                    }
                }
            }

            return result;

        }

        //hàm nài là xài chính nè!!!.dường thẳng.
        public static List<PointF> ClipIntersectionsToSegment(PointF p1, PointF p2, List<BravaTia.DuongHinhhoc.Arc> shapes)
        {
            List<PointF> result = new List<PointF>();
            // Narrowing happens before clipping: with three or more hits only the pair around the
            // p1–p2 midpoint survives, and each of those is then kept only if it lies within Step2
            // of the p1–p2 segment.
            List<PointF> candidates = ComputeChordEndpoints(p1, p2, shapes);
            foreach (PointF point in candidates)
            {
                if (HitTest.IsPointOnSegment(point, p1, p2, StepValues.Step2))
                {
                    result.Add(point);
                }
            }
            return result;
        }

        //hàm nài là xài chính nè!!!
        public static List<PointF> IntersectLineListOnSegment(PointF p1, PointF p2, List<BravaTia.DuongHinhhoc.Arc> shapes)
        {
            List<PointF> result = new List<PointF>();
            // No midpoint narrowing here: every hit, already merged at Step5, is kept if it lies
            // within Step1 of p1–p2.
            List<PointF> candidates = IntersectLineWithShapes(p1, p2, shapes);
            foreach (PointF point in candidates)
            {
                if (HitTest.IsPointOnSegment(point, p1, p2, StepValues.Step1))
                {
                    result.Add(point);
                }
            }
            return result;
        }


        public static PointF IntersectSegments(PointF pA1, PointF pA2, PointF pB1, PointF pB2)
        {
            PointF point = IntersectLines(pA1, pA2, pB1, pB2);
            // Because & binds tighter than &&, this reads A && (B & C). Both segment tests run
            // only after parallel lines are ruled out, and the point must lie within Step1 of both
            // segments, otherwise InvalidPoint is returned.
            if (point != ModelState.InvalidPoint && HitTest.IsPointOnSegment(point, pA1, pA2, StepValues.Step1) &
                HitTest.IsPointOnSegment(point, pB1, pB2, StepValues.Step1))
            {
                return point;
            }
            return ModelState.InvalidPoint;
        }

        public static List<PointF> ComputeChordEndpoints(PointF p1, PointF p2, List<BravaTia.DuongHinhhoc.Arc> shapes)
        {
            List<PointF> points = IntersectLineWithShapes(p1, p2, shapes);
            // Fewer than three hits are returned as found. Example with more: p1 (0,0), p2 (10,0)
            // and hits at x = 1, 4, 9, 12; the midpoint x = 5 falls between 4 and 9, so (4,0) and
            // (9,0) are returned.
            if (points.Count >= 3)
            {
                EndpointPair pair = FindBoundingSegment(p1, p2, points);

                if (pair != null)
                {
                    points = new List<PointF>();
                    points.Add(pair.StartPoint);
                    points.Add(pair.EndPoint);
                }
                else
                {
                    // No pair brackets the midpoint, so the list is merged in place with Step30
                    // and the search is retried; if that fails too, the merged list is returned as
                    // is.
                    GeometryHelper.RemoveClosePoints(points, StepValues.Step30);
                    EndpointPair reducedPair = FindBoundingSegment(p1, p2, points);
                    if (reducedPair != null)
                    {
                        points = new List<PointF>();
                        points.Add(reducedPair.StartPoint);
                        points.Add(reducedPair.EndPoint);
                    }
                }
            }

            return points;
        }

        //hàm nài là xài chính nè!!!.dường thẳng.
        public static List<PointF> IntersectLineWithShapes(PointF p1, PointF p2, List<BravaTia.DuongHinhhoc.Arc> shapes)
        {
            List<PointF> result = new List<PointF>();
            // Collects hits of the infinite line through p1 and p2: Line elements are clipped to
            // their segment, Convex and Concave to their arc, and Circle elements are kept whole.
            // The query line itself is not clipped to p1–p2.
            for (int i = 0; i < shapes.Count; i++)
            {
                BravaTia.DuongHinhhoc.Arc shape = shapes[i];
                if (shape.Kind == Priority.Line)
                {
                    PointF point = IntersectLines(p1, p2, shape.Start, shape.End);
                    // IntersectLines returns InvalidPoint for parallel lines, and that must be
                    // checked before the on-segment test.
                    if (point != ModelState.InvalidPoint && HitTest.IsPointOnSegment(point, shape.Start, shape.End, StepValues.Step1))
                    {
                        result.Add(point);
                    }
                }
                if (shape.Kind == Priority.Convex || shape.Kind == Priority.Concave)
                {
                    List<PointF> candidates = IntersectLineWithCircle(p1, p2, shape.Radius, shape.Center);
                    if (candidates.Count > 0)
                    {
                        foreach (PointF point in candidates)
                        {
                            if (point != ModelState.InvalidPoint && HitTest.IsPointOnArcDefault(point, shape))
                            {
                                result.Add(point);
                            }
                        }
                    }
                }
                if (shape.Kind == Priority.Circle)
                {
                    List<PointF> candidates = IntersectLineWithCircle(p1, p2, shape.Radius, shape.Center);
                    if (candidates.Count > 0)
                    {
                        foreach (PointF point in candidates)
                        {
                            if (point != ModelState.InvalidPoint)
                            {
                                result.Add(point);
                            }
                        }
                    }
                }

            }
            // The Step5 merge removes duplicates, for example an endpoint shared by two adjacent
            // elements that both report it.
            GeometryHelper.RemoveClosePoints(result, StepValues.Step5);
            return result;
        }

        /// <summary>
        /// Does the same as IntersectLineWithShapes over both lists combined, but merges with the
        /// tighter Step1 and then narrows three or more points to the pair around the
        /// midpoint, when such a pair exists.
        /// </summary>
        public static List<PointF> IntersectLineWithCombinedShapes(PointF p1, PointF p2, List<BravaTia.DuongHinhhoc.Arc> firstShapes, List<BravaTia.DuongHinhhoc.Arc> secondShapes)
        {
            // Both lists are joined so that one pass and one merge cover hits from either source.
            List<BravaTia.DuongHinhhoc.Arc> allShapes = new List<BravaTia.DuongHinhhoc.Arc>();
            allShapes.AddRange(firstShapes);
            if (secondShapes.Count > 0)
            {
                allShapes.AddRange(secondShapes);
            }
            List<PointF> points = new List<PointF>();
            for (int i = 0; i < allShapes.Count; i++)
            {
                //tính điểm giao cho đường thẳng
                BravaTia.DuongHinhhoc.Arc shape = allShapes[i];
                if (shape.Kind == Priority.Line)
                {
                    PointF point = IntersectLines(p1, p2, shape.Start, shape.End);
                    if (point != ModelState.InvalidPoint && HitTest.IsPointOnSegment(point, shape.Start, shape.End, StepValues.Step1))
                    {
                        points.Add(point);
                    }
                }
                if (shape.Kind == Priority.Convex || shape.Kind == Priority.Concave)
                {
                    List<PointF> candidates = IntersectLineWithCircle(p1, p2, shape.Radius, shape.Center);

                    foreach (PointF point in candidates)
                    {
                        if (point != ModelState.InvalidPoint && HitTest.IsPointOnArcDefault(point, shape))
                        {
                            points.Add(point);
                        }
                    }

                }
                if (shape.Kind == Priority.Circle)
                {
                    List<PointF> candidates = IntersectLineWithCircle(p1, p2, shape.Radius, shape.Center);

                    foreach (PointF point in candidates)
                    {
                        if (point != ModelState.InvalidPoint)
                        {
                            points.Add(point);
                        }
                    }

                }
            }
            // The merge comes before the count test, so near-duplicates do not push the count to
            // three.
            GeometryHelper.RemoveClosePoints(points, StepValues.Step1);
            if (points.Count >= 3)
            {
                // Unlike ComputeChordEndpoints there is no Step30 retry; when no pair brackets the
                // midpoint, all merged points are returned.
                EndpointPair pair = FindBoundingSegment(p1, p2, points);
                if (pair != null)
                {
                    points = new List<PointF>();
                    points.Add(pair.StartPoint);
                    points.Add(pair.EndPoint);
                }
            }
            return points;
        }

        //đương thẳng vs đường tròn.
        public static List<PointF> IntersectLineWithCircleShape(PointF p1, PointF p2, BravaTia.DuongHinhhoc.Arc pduongtron)
        {
            return IntersectLineWithCircle(p1, p2, pduongtron.Radius, pduongtron.Center);

        }

        //đương thẳng vs đường tròn.
        public static List<PointF> IntersectLineWithCircle(PointF p1, PointF p2, float R, PointF pTam)
        {
            List<PointF> result = new List<PointF>();

            float distance = LineMath.DistanceFromPointToLine(pTam, p1, p2);
            // A centre distance within SmallStep of R counts as tangency and returns the single
            // foot of the perpendicular, instead of solving a quadratic with a near-zero
            // discriminant that could give zero roots or two close ones.
            if (GeometryHelper.IsWithinTolerance(R, distance, StepValues.SmallStep))
            {


                //coi như tiếp xúc nhé!.
                PointF point = PointTransform.ProjectOntoLineThrough(pTam, p1, p2);
                result.Add(point);
                return result;
            }

            float x1 = p1.X, x2 = p2.X, y1 = p1.Y, y2 = p2.Y;
            float x0 = pTam.X, y0 = pTam.Y;
            // Writes the infinite line as p1 + t(p2 − p1) and solves |p(t) − centre|² = R² for t.
            // Example: p1 (−10,0), p2 (10,0), centre (0,0), R = 5 give a = 400, b = −400, c = 75,
            // so t = 0.25 and 0.75, which map to (−5,0) and (5,0).
            float Xvector = x2 - x1, Yvector = y2 - y1;
            float a = Xvector * Xvector + Yvector * Yvector;
            float b = 2 * (Xvector * x1 + Yvector * y1 - Xvector * x0 - Yvector * y0);
            float c = (x1 - x0) * (x1 - x0) + (y1 - y0) * (y1 - y0) - R * R;
            List<float> roots = MathUtil.SolveQuadratic(a, b, c);
            if (roots.Count > 0)
            {
                foreach (float t in roots)
                {
                    // Roots outside [0,1] lie beyond the p1–p2 segment and are still returned;
                    // callers clip when needed.
                    PointF point = new PointF(x1 + Xvector * t, y1 + Yvector * t);
                    result.Add(point);
                }
            }
            // Merges the two points when they lie within Step5 of each other.
            GeometryHelper.RemoveClosePoints(result, StepValues.Step5);
            return result;
        }


        public static PointF IntersectLines(PointF pA1, PointF pA2, PointF pB1, PointF pB2)
        {
            // Both point pairs become line equations, so the result is the crossing of the
            // infinite lines, or InvalidPoint when they are parallel.
            LineEquation firstLine = LineMath.LineThrough(pA1, pA2);
            LineEquation secondLine = LineMath.LineThrough(pB1, pB2);
            return SolveLineIntersection(firstLine, secondLine);
        }

        public static PointF SolveLineIntersection(LineEquation dt1, LineEquation dt2)
        {
            float a1 = dt1.CoeffA, b1 = dt1.CoeffB, c1 = dt1.CoeffC;
            float a2 = dt2.CoeffA, b2 = dt2.CoeffB, c2 = dt2.CoeffC;
            // Lines have the form a·x + b·y + c = 0; the determinant a1·b2 − a2·b1 is tested
            // against zero with the Step2 tolerance to catch parallel or coincident lines.
            if (GeometryHelper.IsWithinTolerance(a1 * b2, a2 * b1, StepValues.Step2))
            {
                return ModelState.InvalidPoint; //hai đường song song nhau.

            }

            // Cramer's rule. Example: x + y − 2 = 0 and x − y = 0 give determinant −2, x = (0 −
            // 2)/−2 = 1 and y = (−2 − 0)/−2 = 1, so the point is (1,1).
            float x = (b1 * c2 - b2 * c1) / (a1 * b2 - a2 * b1);
            float y = (a2 * c1 - a1 * c2) / (a1 * b2 - a2 * b1);
            PointF result = new PointF(x, y);
            return result;
        }

        //tổng số phần tử trong collection luôn luôn lớn hơn 2 nhé.
        public static EndpointPair FindBoundingSegment(PointF pStart, PointF pEnd, List<PointF> points)
        {
            EndpointPair pair = null;
            // Finds the consecutive pair, ordered along one axis, whose coordinates bracket the
            // midpoint of pStart–pEnd; returns null when the midpoint lies outside all points or
            // fewer than two points are given.
            PointF middle = PointCalculator.Midpoint(pStart, pEnd);
            //Trường hợp theo chiều dọc.
            if (GeometryHelper.IsXNear(pStart, pEnd, StepValues.Step1))
            {
                // Ends that share X within Step1 make the segment vertical, so points are ordered
                // by Y; otherwise they are ordered by X.
                List<PointF> sortedByY = points.OrderBy(obj => obj.Y).ToList();
                for (int i = 0; i < sortedByY.Count - 1; i++)
                {
                    // The loop does not stop at the first match, so when several pairs bracket the
                    // midpoint (equal coordinates), the last one wins.
                    if (sortedByY[i].Y <= middle.Y & middle.Y <= sortedByY[i + 1].Y)
                    {
                        pair = new EndpointPair(sortedByY[i], sortedByY[i + 1]);
                    }
                }
            }
            else //theo chiều ngang.
            {
                List<PointF> sortedByX = points.OrderBy(obj => obj.X).ToList();
                for (int i = 0; i < sortedByX.Count - 1; i++)
                {
                    if (sortedByX[i].X <= middle.X & middle.X <= sortedByX[i + 1].X)
                    {
                        pair = new EndpointPair(sortedByX[i], sortedByX[i + 1]);
                    }
                }
            }
            return pair;
        }

        //giao điểm của đường thẳng a*x + b*y + c = 0 vs đường tròn
        private static List<PointF> IntersectEquationWithCircle(LineEquation equation, float R, PointF pTam)
        {
            List<PointF> result = new List<PointF>();
            //kiểm tra khoảng cách từ tâm
            if (LineMath.DistanceFromPointToEquation(pTam, equation) > R)
            {
                // A centre farther than R from the line means there is no intersection.
                return result;
            }
            // x1, x2 and x3 hold the coefficients a, b and c, not coordinates.
            float x1 = equation.CoeffA;
            float x2 = equation.CoeffB;
            float x3 = equation.CoeffC;
            float x0 = pTam.X;
            float y0 = pTam.Y;
            // A coefficient counts as zero when it rounds to 0.0 at one decimal place, roughly |a|
            // below 0.05, so nearly horizontal lines take this branch; y = −c/b and x = x0 ± √(R²
            // − (y − y0)²).
            if (Math.Round(x1, 1) == 0) // a== 0//đương thẳng song song vs trục hoành
            {
                //phương trình đường thẳng có dạng b*y+c=0
                //y = (−c/b)
                float y = -x3 / x2;
                float discriminant = R * R - (y - y0) * (y - y0);
                float xLeft = x0 - (float)Math.Sqrt(discriminant);
                float xRight = x0 + (float)Math.Sqrt(discriminant);
                PointF p1 = new PointF(xLeft, y);
                PointF p2 = new PointF(xRight, y);

                result = new List<PointF>()
                {
                    p1, p2
                };

            }
            else
                //trường hợp phương trình đường thẳng có dạng a*x + c=0
                if (Math.Round(x2, 1) == 0) //b==0//đương thẳng song song vs trục tung
                {
                    //phương trình đường thẳng có dạng a*x +c=0.
                    //x = (−c/a)
                    float y1 = -x3 / x1;
                    // Here y1 holds the x-coordinate −c/a of the vertical line, so (y1 − x0) is
                    // its horizontal offset from the centre.
                    float discriminant = R * R - (y1 - x0) * (y1 - x0);
                    if (discriminant < 0)
                    {
                        // A negative discriminant shows a message and leaves the list empty.
                        MessageDialogs.errorMsgg("đường thẳng không cắt đương tròn !");
                    }
                    else
                    {
                        float yTop = y0 + (float)Math.Sqrt(discriminant);
                        float yBottom = y0 - (float)Math.Sqrt(discriminant);
                        PointF p1 = new PointF(y1, yTop);
                        PointF p2 = new PointF(y1, yBottom);
                        result = new List<PointF>()
                        {
                            p1, p2
                        };
                    }

                }
                else
                //trường hợp a,b khác 0.
                {
                    // Substituting t = x − x0 gives y − y0 = −(a·t + k)/b with k = a·x0 + b·y0 +
                    // c, and the circle equation becomes (a² + b²)t² + 2ak·t + k² − b²R² = 0,
                    // whose coefficients are qa, qb and qc.
                    float k = (x1) * x0 + x2 * y0 + x3; //a*x0 + b*y0 + c.
                    float qa = (x1) * x1 + x2 * x2; // a*a +b*b
                    float qb = 2 * x1 * k;
                    float qc = k * k - x2 * x2 * R * R;

                    List<float> roots = MathUtil.SolveQuadratic(qa, qb, qc);

                    if (roots.Count > 0)
                    {
                        foreach (float t in roots)
                        {
                            // Each root t maps back to a point through the same substitution.
                            float px = x0 + t;
                            float py = y0 - (x1 * t + k) / x2;
                            PointF point = new PointF(px, py);
                            result.Add(point);

                        }


                    }
                }


            return result;

        }
    }
}
