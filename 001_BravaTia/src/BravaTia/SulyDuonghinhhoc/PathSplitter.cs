/*
 * Splits closed outlines made of Arc elements at given points and reassembles the pieces into
 * regions. Elements of default Kind are straight lines, Option1 and Option2 are arcs, and Option3
 * elements are tested with the circle hit test and cut into Option1 arcs. BuildRegion splits an
 * outline at the ends of a cut path and closes a Figure with the outline run between them.
 * SplitByCutLine and JoinPaths cut paths through CutAtPoint or TrimToLine, collect runs between
 * two points, and join them with straight links. Walks around a closed path use a list holding it
 * twice, so a run that starts near the end can wrap past index zero.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BravaTia.DuongHinhhoc;
using BravaTia.SulyToado;
namespace BravaTia.SulyDuonghinhhoc

{
    public class PathSplitter
    {
        /// <summary>
        /// Builds a closed region from the cut path followed by the outline run from the cut's last
        /// end back to its first start. cutPath must be non-empty, because First and Last throw
        /// otherwise. The outline is expected to chain each element's End to the next element's
        /// Start.
        /// </summary>
        public static Figure BuildRegion(List<Arc> outline, List<Arc> cutPath)
        {
            PointF ptDau = cutPath.First().Start;
            PointF ptCuoi = cutPath.Last().End;

            // The loop does not stop at the first hit, so every element that holds ptDau is split
            // there.
            List<Arc> splitAtStart = new List<Arc>();
            foreach (Arc segment in outline)
            {
                if (HitTest.IsPointOnSegment(ptDau, segment.Start, segment.End, StepValues.Step1))
                {
                    // Only default-kind segments, meaning straight lines, are split here. Arcs
                    // that hold the point on the arc itself are split in the branch below.
                    if (segment.Kind == default(Priority))
                    {
                        Arc firstPart = new Arc(segment.Start, ptDau);
                        Arc secondPart = new Arc(ptDau, segment.End);
                        splitAtStart.Add(firstPart);
                        splitAtStart.Add(secondPart);
                    }
                    else
                    {
                        // An arc or circle whose straight chord from Start to End passes through
                        // the point lands here and is kept whole. For such an element the arc test
                        // in the branch below is never tried.
                        splitAtStart.Add(segment);
                    }
                }
                else if ((segment.Kind == Priority.Option2 || segment.Kind == Priority.Option1) &&
                    HitTest.IsPointOnArcDefault(ptDau, segment))
                {
                    splitAtStart.Add(new Arc(segment.Start, ptDau, segment.Radius, segment.Center, segment.Kind));
                    splitAtStart.Add(new Arc(ptDau, segment.End, segment.Radius, segment.Center, segment.Kind));
                }
                else
                {
                    splitAtStart.Add(segment);
                }
            }

            // The second pass runs over the already split list, so a line cut at ptDau can be cut
            // again at ptCuoi.
            List<Arc> splitAtEnd = new List<Arc>();
            foreach (Arc segment in splitAtStart)
            {
                if (HitTest.IsPointOnSegment(ptCuoi, segment.Start, segment.End, StepValues.Step1))
                {
                    if (segment.Kind == default(Priority))
                    {
                        Arc firstPart = new Arc(segment.Start, ptCuoi);
                        Arc secondPart = new Arc(ptCuoi, segment.End);
                        splitAtEnd.Add(firstPart);
                        splitAtEnd.Add(secondPart);
                    }
                    else
                    {
                        splitAtEnd.Add(segment);
                    }
                }
                else if ((segment.Kind == Priority.Option2 || segment.Kind == Priority.Option1) &&
                    HitTest.IsPointOnArcDefault(ptCuoi, segment))
                {
                    splitAtEnd.Add(new Arc(segment.Start, ptCuoi, segment.Radius, segment.Center, segment.Kind));
                    splitAtEnd.Add(new Arc(ptCuoi, segment.End, segment.Radius, segment.Center, segment.Kind));
                }
                else
                {
                    splitAtEnd.Add(segment);
                }
            }

            // The region begins with the cut path in its own order, ending at ptCuoi. The outline
            // walk below then carries it from ptCuoi back to ptDau.
            List<Arc> region = new List<Arc>();
            region.AddRange(cutPath);

            // Example: the split outline is A B C D, C starts at ptCuoi and A ends at ptDau. The
            // doubled list is A B C D A B C D. Collecting starts at the first C and adds C, D,
            // then the second A, and stops there. If no element starts near ptCuoi, the region is
            // only the cut path. If none ends near ptDau, collecting runs to the end of the
            // doubled list.
            List<Arc> doubled = new List<Arc>();
            doubled.AddRange(splitAtEnd);
            doubled.AddRange(splitAtEnd);
            bool collecting = false;
            foreach (Arc segment in doubled)
            {
                if (GeometryHelper.IsNear(ptCuoi, segment.Start, StepValues.Step1))
                {
                    collecting = true;
                }

                if (collecting)
                {
                    region.Add(segment);
                    if (GeometryHelper.IsNear(segment.End, ptDau, StepValues.Step1))
                    {
                        collecting = false;
                        break;
                    }
                }
            }

            return new Figure(region);
        }

        /// <summary>
        /// Builds a closed loop from two paths. firstPath is trimmed between the two pairs' start
        /// points, and secondPath between their end points. Both trimmed lists must be non-empty,
        /// because First and Last throw otherwise.
        /// </summary>
        public static List<Arc> JoinPaths(EndpointPair firstPair, EndpointPair secondPair, List<Arc> firstPath, List<Arc> secondPath)
        {
            EndpointPair startLink = new EndpointPair(firstPair.StartPoint, secondPair.StartPoint);
            EndpointPair endLink = new EndpointPair(firstPair.EndPoint, secondPair.EndPoint);
            List<Arc> firstTrimmed = TrimToLine(firstPath, startLink);
            List<Arc> secondTrimmed = TrimToLine(secondPath, endLink);
            // Each link joins the last end of one piece to the first start of the other. For that
            // reason the second piece goes through PathConverter.ReverseElements before it is
            // linked.
            secondTrimmed = PathConverter.ReverseElements(secondTrimmed);

            Arc linkToSecond = new Arc(firstTrimmed.Last().End, secondTrimmed.First().Start);
            Arc linkToFirst = new Arc(secondTrimmed.Last().End, firstTrimmed.First().Start);

            List<Arc> result = new List<Arc>();
            result.AddRange(firstTrimmed);
            result.Add(linkToSecond);
            result.AddRange(secondTrimmed);
            result.Add(linkToFirst);
            return result;
        }

        /// <summary>
        /// Cuts the outline at both pairs' points and collects, for each pair, the closed piece
        /// between its two points. It returns both pieces or an empty list. pMK1 and pMK2 define
        /// the line that picks each walk's direction. minSize sets how arcs are sampled.
        /// </summary>
        public static List<List<Arc>> SplitByCutLine(PointF pMK1, PointF pMK2, float minSize,
            EndpointPair firstPair, EndpointPair secondPair, List<Arc> outline)
        {
            List<List<Arc>> result = new List<List<Arc>>();
            List<Arc> cutOutline = new List<Arc>();
            // The outline must be non-empty: & evaluates both sides, so outline[0] is read even
            // when Count is not 1. A lone Option3 element is first broken into arcs at firstPair's
            // points, and then cut at secondPair.
            if (outline.Count == 1 & outline[0].Kind == Priority.Option3)
            {
                cutOutline = CutAtPoint(BuildArcSegments(outline[0], new List<PointF>() { firstPair.StartPoint, firstPair.EndPoint }), secondPair);
            }
            else
            {
                cutOutline = CutAtPoint(CutAtPoint(outline, firstPair), secondPair);
            }

            List<Arc> firstPart = CollectSegmentsOnChord(firstPair, pMK1, pMK2, minSize, cutOutline);
            List<Arc> secondPart = CollectSegmentsOnChord(secondPair, pMK1, pMK2, minSize, cutOutline);
            // If either piece is empty, no split is returned; CollectSegmentsOnChord has already
            // shown its message in that case.
            if (firstPart.Count > 0 & secondPart.Count > 0)
            {
                result.Add(firstPart);
                result.Add(secondPart);
            }
            else
            {
                return new List<List<Arc>>();
            }

            return result;
        }


        /// <summary>
        /// Returns the run of path that lies between the pair's two points. For a lone Option3
        /// element it returns the arc with the larger sweep instead.
        /// </summary>
        public static List<Arc> TrimToLine(List<Arc> path, EndpointPair pair)
        {
            List<Arc> result = new List<Arc>();
            if (path.Count == 1 & path[0].Kind == Priority.Option3)
            {
                List<PointF> cutPoints = new List<PointF>() { pair.StartPoint, pair.EndPoint };
                List<Arc> circleParts = BuildArcSegments(path[0], cutPoints);
                // Any other count from BuildArcSegments leaves the result empty. On a tie in
                // sweep, the first arc is kept.
                if (circleParts.Count == 2)
                {
                    float firstSweep = circleParts[0].SweepAngle;
                    float secondSweep = circleParts[1].SweepAngle;
                    if (firstSweep >= secondSweep)
                    {
                        result.Add(circleParts[0]);
                    }
                    else
                    {
                        result.Add(circleParts[1]);
                    }
                }

                return result;
            }

            // The comparisons below use exact PointF equality. They rely on CutAtEndpoints placing
            // the pair's own points at the ends of the pieces it creates.
            float chordLength = MathUtil.Distance(pair.StartPoint, pair.EndPoint);
            List<Arc> cutPath = CutAtEndpoints(path, pair);
            List<Arc> doubled = new List<Arc>();
            doubled.AddRange(cutPath);
            doubled.AddRange(cutPath);
            bool started = false;
            foreach (Arc segment in doubled)
            {
                if (!started)
                {
                    if (segment.Start == pair.StartPoint || segment.Start == pair.EndPoint)
                    {
                        // The run may start only at an element beginning at either point whose
                        // ends lie farther apart than the chord plus Step5. Example: with the
                        // points 10 apart, an element whose ends are 10 apart is skipped, while
                        // one longer than 10 + Step5 starts the run.
                        if (MathUtil.Distance(segment.Start, segment.End) >
                            chordLength + StepValues.Step5)
                        {
                            result.Add(segment);
                            started = true;

                            // If that first element already ends at either point, the run is this
                            // single element.
                            if (segment.End == pair.StartPoint)
                            {
                                break;
                            }
                            else if(segment.End == pair.EndPoint)
                            {
                                break;
                            }
                            
                            // Skips the append below, so the starting element is not added twice.
                            continue;
                        }
                    }
                }


                // After the start, elements are appended until one ends at either point. If none
                // does, the walk continues through the rest of the doubled list.
                if (started == false) continue;
                result.Add(segment);

                if (segment.End == pair.StartPoint)
                {
                    break;
                }

                if (segment.End == pair.EndPoint)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Walks the path from a point near either pair point to a point near the other, then
        /// closes the run with a straight element back to its start. Points count as near within
        /// Step2. The direction is chosen by comparing each candidate's side of the chord line with
        /// startSide, which is the side of the pair's start point relative to the line pMK1-pMK2.
        /// </summary>
        public static List<Arc> CollectSegmentsOnChord(EndpointPair pair, PointF pMK1, PointF pMK2, float minSize, List<Arc> path)
        {
            List<Arc> result = new List<Arc>();

            PointF pDauHG = pair.StartPoint;
            PointF pCuoiHG = pair.EndPoint;
            LineEquation cutLine = LineMath.LineThrough(pMK1, pMK2);
            LineEquation chordLine = LineMath.LineThrough(pDauHG, pCuoiHG);
            Tier startSide = PointPositionClassifier.ClassifySideOfLine(pDauHG, cutLine);

            List<Arc> doubled = new List<Arc>();
            doubled.AddRange(path);
            doubled.AddRange(path);

            bool started = false;
            for (int i = 0; i < doubled.Count; i++)
            {
                Arc segment = doubled[i];
                Tier side = Tier.Option3;
                // A line is classified by its End point. An arc is classified by Start rotated
                // about Center by a tenth of its sweep, or by half of it when the arc is at most 5
                // * minSize long. Example: sweep 90, length 40, minSize 10 gives 40 <= 50, so the
                // sample point is rotated by 45.
                if (segment.Kind == default(Priority))
                {
                    side = PointPositionClassifier.ClassifySideOfLine(segment.End, chordLine);
                }
                else
                {
                    float length = segment.GetLength();
                    float sweep = segment.SweepAngle;
                    float angleStep = sweep / 10;
                    if (length <= 5 * minSize)
                    {
                        angleStep = sweep / 2;
                    }

                    side = PointPositionClassifier.ClassifySideOfLine(PointTransform.RotatePoint(segment.Start, segment.Center, angleStep), chordLine);
                }

                if (started == false)
                {
                    // A single element joining the two pair points, in either direction, is the
                    // whole run, and no side check is made for it.
                    if (GeometryHelper.IsNear(segment.Start, pDauHG, StepValues.Step2) &
                        GeometryHelper.IsNear(segment.End, pCuoiHG, StepValues.Step2))
                    {
                        result.Add(segment);
                        break;
                    }
                    else if (GeometryHelper.IsNear(segment.End, pDauHG, StepValues.Step2) &
                        GeometryHelper.IsNear(segment.Start, pCuoiHG, StepValues.Step2))
                    {
                        result.Add(segment);
                        break;
                    }

                    // Of the elements that start at either pair point, only one lying on startSide
                    // begins the run.
                    if (GeometryHelper.IsNear(segment.Start, pDauHG, StepValues.Step2) ||
                        GeometryHelper.IsNear(segment.Start, pCuoiHG, StepValues.Step2))
                    {
                        if (side == startSide)
                        {
                            result.Add(segment);
                            started = true;
                            continue;
                        }
                    }
                }

                if (started == false) continue;
                // The run ends with the first element whose End is near either pair point.
                if (GeometryHelper.IsNear(segment.End, pDauHG, StepValues.Step2) ||
                    GeometryHelper.IsNear(segment.End, pCuoiHG, StepValues.Step2))
                {
                    result.Add(segment);
                    break;
                }

                result.Add(segment);
            }

            // The closing element is added in every non-empty case, including the single-element
            // run, where it is the straight chord back.
            if (result.Count > 0)
            {
                Arc closingSegment = new Arc(result.Last().End, result.First().Start);
                result.Add(closingSegment);
            }
            else
            {
                // With no run found, MessageDialogs.errorMsgg is called and the empty list is
                // returned.
                MessageDialogs.errorMsgg("kích thước của Polyline quá nhỏ phần mềm không thể chia tiếp !");
            }

            return result;
        }


        /// <summary>
        /// Splits each element where it crosses the other elements. Crossings are computed against
        /// the original list, not against pieces made earlier in the loop. Option2 elements are
        /// never split here and fall through unchanged, as does any element with no usable
        /// crossings.
        /// </summary>
        public static List<Arc> SplitAtIntersections(List<Arc> segments)
        {
            List<Arc> result = new List<Arc>();
            if (segments.Count > 0)
            {
                for (int i = 0; i < segments.Count; i++)
                {
                    Arc segment = segments[i];
                    // The element is removed from its own copy so it is not intersected with
                    // itself.
                    List<Arc> others = segments.ToList();
                    others.RemoveAt(i);
                    if (segment.Kind == default(Priority))
                    {
                        List<PointF> linePoints = IntersectionCalculator.IntersectLineListOnSegment(segment.Start, segment.End, others);
                        if (linePoints.Count > 0)
                        {
                            List<Arc> lineParts = BuildLineSegments(segment, linePoints);
                            result.AddRange(lineParts);
                            continue;
                        }
                    }

                    if (segment.Kind == Priority.Option3)
                    {
                        List<PointF> circlePoints = IntersectionCalculator.IntersectShapeWithShapes(segment, others);
                        // A circle needs at least two points, because BuildArcSegments returns an
                        // empty list for fewer than two.
                        if (circlePoints.Count > 1)
                        {
                            List<Arc> circleParts = BuildArcSegments(segment, circlePoints);
                            result.AddRange(circleParts);
                            continue;
                        }
                    }

                    if (segment.Kind == Priority.Option1)
                    {
                        List<PointF> arcPoints = IntersectionCalculator.IntersectCircleWithList(segment, others);
                        if (arcPoints.Count > 0)
                        {
                            List<Arc> arcParts = SplitArcAtPoints(segment, arcPoints);
                            result.AddRange(arcParts);
                            continue;
                        }
                    }

                    result.Add(segment);
                }
            }

            return result;
        }

        /// <summary>
        /// Splits the path once at the pair's start point and once at its end point. Each loop
        /// replaces only the first element that holds its point. The input list is copied and not
        /// changed.
        /// </summary>
        public static List<Arc> CutAtEndpoints(List<Arc> path, EndpointPair pair)
        {
            List<Arc> result = new List<Arc>();
            result.AddRange(path);
            PointF startPoint = pair.StartPoint;
            PointF endPoint = pair.EndPoint;
            for (int i = 0; i < result.Count; i++)
            {
                Arc segment = result[i];
                if (segment.Kind == default(Priority))
                {
                    if (HitTest.IsPointOnSegment(startPoint, segment.Start, segment.End, StepValues.Step1))
                    {
                        Arc p1 = new Arc(segment.Start, startPoint);
                        Arc p2 = new Arc(startPoint, segment.End);
                        result.RemoveAt(i);
                        result.Insert(i, p1);
                        result.Insert(i + 1, p2);
                        break;
                    }
                }
                else if (segment.Kind == Priority.Option2 || segment.Kind == Priority.Option1)
                {
                    if (HitTest.IsPointOnArcDefault(startPoint, segment) == true)
                    {
                        Arc p1 = new Arc(segment.Start, startPoint, segment.Radius,
                            segment.Center, segment.Kind);
                        Arc p2 = new Arc(startPoint, segment.End, segment.Radius,
                            segment.Center, segment.Kind);
                        result.RemoveAt(i);
                        result.Insert(i, p1);
                        result.Insert(i + 1, p2);
                        break;
                    }
                }
                else if (segment.Kind == Priority.Option3 && HitTest.IsPointOnCircleDefault(startPoint, segment.Radius, segment.Center))
                {
                    // A circle holding the start point is replaced in place by its arcs between
                    // the start and end points.
                    List<Arc> circleParts = BuildArcSegments(segment, new List<PointF>() { startPoint, endPoint });
                    result.RemoveAt(i);
                    result.InsertRange(i, circleParts);
                    break;
                }
            }

            // This loop runs over the list already updated by the first loop, so it can split a
            // piece that loop created.
            for (int i = 0; i < result.Count; i++)
            {
                Arc segment = result[i];
                if (segment.Kind == default(Priority))
                {
                    if (HitTest.IsPointOnSegment(endPoint, segment.Start, segment.End, StepValues.Step1))
                    {
                        Arc p1 = new Arc(segment.Start, endPoint);
                        Arc p2 = new Arc(endPoint, segment.End);
                        result.RemoveAt(i);
                        result.Insert(i, p1);
                        result.Insert(i + 1, p2);
                        break;
                    }
                }
                else if (segment.Kind == Priority.Option2 || segment.Kind == Priority.Option1)
                {
                    if (HitTest.IsPointOnArcDefault(endPoint, segment))
                    {
                        Arc p1 = new Arc(segment.Start, endPoint, segment.Radius,
                            segment.Center, segment.Kind);
                        Arc p2 = new Arc(endPoint, segment.End, segment.Radius,
                            segment.Center, segment.Kind);
                        result.RemoveAt(i);
                        result.Insert(i, p1);
                        result.Insert(i + 1, p2);
                        break;
                    }
                }
                else if (segment.Kind == Priority.Option3 && HitTest.IsPointOnCircleDefault(endPoint, segment.Radius, segment.Center))
                {
                    List<Arc> circleParts = BuildArcSegments(segment, new List<PointF>() { startPoint, endPoint });
                    result.RemoveAt(i);
                    result.InsertRange(i, circleParts);
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Adds nothing to CutAtEndpoints and returns its result unchanged.
        /// </summary>
        public static List<Arc> CutAtPoint(List<Arc> path, EndpointPair pair)
        {
            List<Arc> result = CutAtEndpoints(path, pair);
            return result;
        }

        /// <summary>
        /// Splits an arc at the given points and keeps its Radius and Center, but every piece gets
        /// Kind Option1. Points near either end of the arc are dropped. The remaining points are
        /// ordered by repeatedly taking the one nearest Start. Example: inner points P and Q with Q
        /// nearer Start give Start→Q, Q→P and P→End. With no inner points, the result is one piece
        /// from Start to End.
        /// </summary>
        public static List<Arc> SplitArcAtPoints(Arc pCungtron, List<PointF> points)
        {
            List<PointF> innerPoints = new List<PointF>();
            foreach (PointF point in points)
            {
                if (GeometryHelper.IsNear(point, pCungtron.Start, StepValues.Step1) ||
                    GeometryHelper.IsNear(point, pCungtron.End, StepValues.Step1))
                {
                    continue;
                }
                else
                {
                    innerPoints.Add(point);
                }
            }

            List<PointF> orderedPoints = new List<PointF>();
            orderedPoints.Add(pCungtron.Start);
            while (innerPoints.Count > 0)
            {
                PointF nearest = PointTransform.NearestPoint(pCungtron.Start, pCungtron.Center, innerPoints);
                orderedPoints.Add(nearest);
                // Each round removes the first candidate within Step1 of the chosen point. The
                // loop ends only if NearestPoint returns a point close to one still in
                // innerPoints.
                foreach (PointF candidate in innerPoints)
                {
                    if (GeometryHelper.IsNear(candidate, nearest, StepValues.Step1))
                    {
                        innerPoints.Remove(candidate);
                        break;
                    }
                }
            }

            orderedPoints.Add(pCungtron.End);
            List<Arc> result = new List<Arc>();
            for (int i = 0; i < orderedPoints.Count - 1; i++)
            {
                PointF fromPoint = orderedPoints[i];
                PointF toPoint = orderedPoints[i + 1];
                Arc piece = new Arc(fromPoint, toPoint, pCungtron.Radius, pCungtron.Center,
                    Priority.Option1);
                result.Add(piece);
            }

            return result;
        }

        /// <summary>
        /// Breaks a circle into Option1 arcs at the given points, taken in the order
        /// SortPointsByAngle returns around the Center. Two points give the two complementary arcs,
        /// first→second and second→first. More points give one arc per consecutive pair plus a
        /// wrap-around arc from the last point to the first. Fewer than two points give an empty
        /// list.
        /// </summary>
        public static List<Arc> BuildArcSegments(Arc pduongtron, List<PointF> points)
        {
            List<Arc> result = new List<Arc>();
            List<PointF> sortedPoints = ConvexHullBuilder.SortPointsByAngle(points, pduongtron.Center);
            if (sortedPoints.Count == 2)
            {
                PointF firstPoint = sortedPoints[0];
                PointF secondPoint = sortedPoints[1];
                Arc p1 = new Arc(firstPoint, secondPoint, pduongtron.Radius, pduongtron.Center,
                    Priority.Option1);
                Arc p2 = new Arc(secondPoint, firstPoint, pduongtron.Radius, pduongtron.Center,
                    Priority.Option1);
                result.Add(p1);
                result.Add(p2);
            }
            else if (sortedPoints.Count > 2)
            {
                List<PointF> closedPoints = sortedPoints.ToList();
                closedPoints.Add(sortedPoints[0]);
                for (int i = 0; i < closedPoints.Count - 1; i++)
                {
                    PointF fromPoint = closedPoints[i];
                    PointF toPoint = closedPoints[i + 1];
                    Arc piece = new Arc(fromPoint, toPoint, pduongtron.Radius, pduongtron.Center,
                        Priority.Option1);
                    result.Add(piece);
                }
            }

            return result;
        }

        /// <summary>
        /// Sorts the points along the element's Start-End axis and drops points within Step2 of
        /// each other. It then joins consecutive points with straight pieces, so n remaining points
        /// give n-1 pieces. One point or none gives an empty list.
        /// </summary>
        public static List<Arc> BuildLineSegments(Arc pPolyline, List<PointF> points)
        {
            List<Arc> result = new List<Arc>();
            List<PointF> sortedPoints = ConvexHullBuilder.SortByAxis(points, pPolyline.Start,
                pPolyline.End);
            GeometryHelper.RemoveClosePoints(sortedPoints, StepValues.Step2);

            for (int i = 0; i < sortedPoints.Count - 1; i++)
            {
                PointF fromPoint = sortedPoints[i];
                PointF toPoint = sortedPoints[i + 1];
                Arc piece = new Arc(fromPoint, toPoint);
                result.Add(piece);
            }

            return result;
        }
    }
}
