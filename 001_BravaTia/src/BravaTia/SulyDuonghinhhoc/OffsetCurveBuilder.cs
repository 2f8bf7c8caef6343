/*
 * Builds a curve parallel to a chain of segments at a set distance, on the side chosen by
 * placement; it also offsets single arcs, circles and lines. Segments of kind Option0 are handled
 * as straight lines: each is moved as a whole by a vector of length offset, and its direction is
 * chosen by testing candidate points against a GraphicsPath of the original chain. Arcs keep their
 * centre and change radius. A second pass trims or extends each offset piece to meet its
 * neighbours, so the output has one piece per input segment, in the same order.
 */
using System.Collections.Generic;
using System.Linq;
using BravaTia.DuongHinhhoc;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BravaTia.SulyDuonghinhhoc
{
     public class OffsetCurveBuilder
    {
        



        /// <summary>
        /// Treats the chain as wrapping around, so the last offset piece is the previous neighbour
        /// of the first. The segments list must not be empty, because Last() and First() throw on
        /// an empty list. A lone Option3 segment skips all of this and becomes a single concentric
        /// circle.
        /// </summary>
        public static List<Arc> BuildOffsetCurve(List<Arc> segments, float offset, Placement placement)
        {

            List<Arc> result = new List<Arc>();
            

            if (segments.Count==1 && segments[0].Kind==Priority.Option3)
            {
                return CreateOffsetPointSegment(segments[0], offset, placement);
            }

            GraphicsPath zpg = PathConverter.BuildGraphicsPath(segments);
            
            List<Arc> offsetSegments= new List<Arc>();
            foreach (Arc segment in segments)
            {

                if (segment.Kind == Priority.Option0)
                {
                    float radius = offset;
                    PointF ptam = segment.GetMidpoint();
                    // The candidates lie at distance offset from the midpoint, on the line through
                    // ptam and the point PerpendicularPoint returns. FirstVisiblePoint picks one
                    // of them using the path of the original chain.
                    PointF pTinh = PointTools.FirstVisiblePoint(IntersectionCalculator.IntersectLineWithCircle(PointTools.PerpendicularPoint(segment.Start, ptam), ptam, radius, ptam), zpg);
                    PointF shift = ModelState.InvalidPoint;
                    // eTrong_ moves the line toward the chosen point, and every other placement
                    // moves it away. Both endpoints get the same shift, so the line keeps its
                    // direction and length.
                    if (placement == Placement.eTrong_)
                    {
                        shift = VectorMath.VectorBetween(ptam, pTinh);
                    }
                    else
                    {
                        shift = VectorMath.VectorBetween(pTinh, ptam);
                    }

                    PointF newStart = PointTransform.AddPoints(segment.Start, shift);
                    PointF newEnd = PointTransform.AddPoints(segment.End, shift);

                    Arc offsetSegment = new Arc(newStart, newEnd);

                    offsetSegments.Add(offsetSegment);

                }
                else
                {
                    Arc offsetSegment = OffsetSegment(segment,offset,placement);
                    offsetSegments.Add(offsetSegment);
                }
            }
            // Copies of the last piece and the first piece are added at the front and back, so the
            // loop below, which skips those two ends, finds a neighbour on each side of every real
            // piece. Offsets [A,B,C] become [C',A,B,C,A'], and A, B and C are trimmed against
            // (C',B), (A,C) and (B,A').
            List<Arc> extended = offsetSegments.ToList();
            extended.Insert(0, offsetSegments.Last().Clone());
            extended.Add(offsetSegments.First().Clone());
            for (int i = 1; i < extended.Count - 1; i++)
            {
                Arc previous = extended[i - 1];
                Arc current = extended[i];
                Arc next = extended[i + 1];
                PointF pA = current.Start;
                PointF pB = current.End;
                Arc trimmed = null;

                if (current.Kind == Priority.Option0)
                {

                    if (previous.Kind == Priority.Option0)
                    {
                        // When both pieces are lines, the start moves to where the two lines
                        // cross, which lengthens or shortens this piece until it meets its
                        // neighbour.
                        pA = IntersectionCalculator.IntersectLines(previous.Start, previous.End, current.Start, current.End);
                    }
                    else
                    {
                        // When a line follows an arc or circle, the start moves to the crossing
                        // with the neighbour's circle that is nearest the unshifted start. If
                        // there is no crossing, the start stays where the offset put it.
                        List<PointF> startCandidates = IntersectionCalculator.IntersectLineWithCircle(current.Start, current.End, previous.Radius, previous.Center);
                        if (startCandidates.Count > 0)
                        {
                            pA = PointTools.NearestPoint(current.Start, startCandidates);
                        }
                    }

                    if (next.Kind == Priority.Option0)
                    {
                        pB = IntersectionCalculator.IntersectLines(current.Start, current.End, next.Start, next.End);
                    }
                    else
                    {
                        List<PointF> endCandidates = IntersectionCalculator.IntersectLineWithCircle(current.Start, current.End, next.Radius, next.Center);
                        if (endCandidates.Count > 0)
                        {
                            pB = PointTools.NearestPoint(current.End, endCandidates);
                        }
                    }

                    trimmed = new Arc(pA, pB);
                }

                // Arcs are adjusted only against line neighbours; an arc next to another arc keeps
                // the endpoints OffsetSegment gave it.
                if ((current.Kind == Priority.Option1) || (current.Kind == Priority.Option2))
                {
                    if (previous.Kind == Priority.Option0)
                    {
                        List<PointF> startCandidates = IntersectionCalculator.IntersectLineWithCircle(previous.Start, previous.End, current.Radius, current.Center);
                        if (startCandidates.Count > 0)
                        {
                            pA = PointTools.NearestPoint(current.Start, startCandidates);
                        }
                    }

                    if (next.Kind == Priority.Option0)
                    {
                        List<PointF> endCandidates = IntersectionCalculator.IntersectLineWithCircle(next.Start, next.End, current.Radius, current.Center);
                        if (endCandidates.Count > 0)
                        {
                            pB = PointTools.NearestPoint(current.End, endCandidates);
                        }
                    }


                    // The radius is recomputed from the possibly moved start point, so the new arc
                    // passes through its start.
                    float radius= MathUtil.Distance(pA, current.Center);
                    trimmed = new Arc(pA, pB, radius,current.Center, current.Kind);
                }


                result.Add(trimmed);
            }




            return result;
        }

        /// <summary>
        /// Works like BuildOffsetCurve, but first closes the chain with a straight piece from the
        /// last end back to the first start, so the path used to pick line directions encloses a
        /// region. The closing piece is never offset. Its original form is the neighbour of both
        /// the first and the last offset piece, so those two are trimmed to meet it, and it does
        /// not appear in the result.
        /// </summary>
        public static List<Arc> BuildClosedOffsetCurve(List<Arc> segments, float offset, Placement placement)
        {

            Arc closingSegment= new Arc(segments.Last().End, segments.First().Start);
            List<Arc> closedSegments = segments.ToList();
            closedSegments.Add(closingSegment);
            GraphicsPath zpg = PathConverter.BuildGraphicsPath(closedSegments);

 

            List<Arc> offsetSegments = new List<Arc>();
            foreach (Arc segment in segments)
            {

                if (segment.Kind == Priority.Option0)
                {
                    float radius = offset;
                    PointF ptam = segment.GetMidpoint();
                    PointF pTinh = PointTools.FirstVisiblePoint(IntersectionCalculator.IntersectLineWithCircle(PointTools.PerpendicularPoint(segment.Start, ptam), ptam, radius, ptam), zpg);
                    PointF shift = ModelState.InvalidPoint;
                    if (placement == Placement.eTrong_)
                    {
                        // shift is pTinh minus ptam. With ptam (4,0) and pTinh (4,3), eTrong_
                        // gives (0,3) and any other placement gives (0,-3); both endpoints then
                        // move by that vector.
                        shift = new PointF(pTinh.X - ptam.X, pTinh.Y - ptam.Y);
                    }
                    else
                    {
                        shift = new PointF(ptam.X - pTinh.X, ptam.Y - pTinh.Y);
                    }

                    PointF newStart = new PointF(segment.Start.X + shift.X, segment.Start.Y + shift.Y);
                    PointF newEnd = new PointF(segment.End.X + shift.X, segment.End.Y + shift.Y);

                    Arc offsetSegment = new Arc(newStart, newEnd);

                    offsetSegments.Add(offsetSegment);

                }
                else
                {

                    Arc offsetSegment = OffsetSegment(segment, offset, placement);
                    offsetSegments.Add(offsetSegment);
                }
            }
            List<Arc> extended = offsetSegments.ToList();
            extended.Insert(0, closingSegment);
            extended.Add(closingSegment);
            List<Arc> result = new List<Arc>();
            for (int i = 1; i < extended.Count - 1; i++)
            {
                Arc previous = extended[i - 1];
                Arc current = extended[i];
                Arc next = extended[i + 1];
                PointF pA = current.Start;
                PointF pB = current.End;
                Arc trimmed = null;

                if (current.Kind == Priority.Option0)
                {

                    if (previous.Kind == Priority.Option0)
                    {
                        pA = IntersectionCalculator.IntersectLines(previous.Start, previous.End, current.Start, current.End);
                    }
                    else
                    {
                        List<PointF> startCandidates = IntersectionCalculator.IntersectLineWithCircle(current.Start, current.End, previous.Radius, previous.Center);
                        if (startCandidates.Count > 0)
                        {
                            pA = PointTools.NearestPoint(current.Start, startCandidates);
                        }
                    }


                    if (next.Kind == Priority.Option0)
                    {
                        pB = IntersectionCalculator.IntersectLines(current.Start, current.End, next.Start, next.End);
                    }
                    else
                    {
                        List<PointF> endCandidates = IntersectionCalculator.IntersectLineWithCircle(current.Start, current.End, next.Radius, next.Center);
                        if (endCandidates.Count > 0)
                        {
                            pB = PointTools.NearestPoint(current.End, endCandidates);
                        }
                    }

                    trimmed = new Arc(pA, pB);
                }

                if ((current.Kind == Priority.Option1) || (current.Kind == Priority.Option2))
                {
                    if (previous.Kind == Priority.Option0)
                    {
                        List<PointF> startCandidates = IntersectionCalculator.IntersectLineWithCircle(previous.Start, previous.End, current.Radius, current.Center);
                        if (startCandidates.Count > 0)
                        {
                            pA = PointTools.NearestPoint(current.Start, startCandidates);
                        }
                        
                    }

                    if (next.Kind == Priority.Option0)
                    {
                        List<PointF> endCandidates = IntersectionCalculator.IntersectLineWithCircle(next.Start, next.End, current.Radius, current.Center);
                        if (endCandidates.Count > 0)
                        {
                            pB = PointTools.NearestPoint(current.End, endCandidates);
                        }
                        
                    }


                    float radius = MathUtil.Distance(pA, current.Center);
                    trimmed = new Arc(pA, pB, radius, current.Center, current.Kind);
                }


                result.Add(trimmed);
            }




            return result;
        }

        /// <summary>
        /// Offsets an arc toward the side of mousePoint and keeps its angular extent. Each original
        /// endpoint is projected along the ray from the centre onto the new circle, taking the
        /// crossing nearest that endpoint. With centre (0,0), radius 10, start (10,0), offset 2 and
        /// the mouse inside, the new radius is 8 and the start becomes (8,0) rather than (-8,0).
        /// The result is always of kind Option1, whatever kind the input arc is.
        /// </summary>
        public static Arc BuildRoundedCorner(Arc pCungtron, float offset, PointF mousePoint)
        {
            Arc pCungtronshort = CreateOffsetCircleSegment(pCungtron,offset, mousePoint);
            List<PointF> startCandidates = IntersectionCalculator.IntersectLineWithCircle(pCungtron.Start, pCungtron.Center, pCungtronshort.Radius, pCungtron.Center);
            List<PointF> endCandidates = IntersectionCalculator.IntersectLineWithCircle(pCungtron.End, pCungtron.Center, pCungtronshort.Radius, pCungtron.Center);
            PointF startPoint = PointTools.NearestPoint(pCungtron.Start, startCandidates);
            PointF endPoint = PointTools.NearestPoint(pCungtron.End, endCandidates);
            

            return new Arc(startPoint, endPoint, pCungtronshort.Radius, pCungtronshort.Center, Priority.Option1);
        }


        /// <summary>
        /// Returns a full circle concentric with arc, with its start and end both at the point to
        /// the right of the centre. A mouse point inside the circle shrinks the radius by offset,
        /// and one outside grows it. When ClassifyCirclePosition places the mouse on the circle
        /// within Step1, neither branch runs and the radius stays 0.
        /// </summary>
        public static Arc CreateOffsetCircleSegment(Arc arc, float offset, PointF mousePoint)
        {
            FrameSide IM = PointPositionClassifier.ClassifyCirclePosition(mousePoint, arc.Radius, arc.Center, StepValues.Step1);
            float newRadius = 0;
            if (IM == FrameSide.Option0)
            {
                newRadius = arc.Radius - offset;
            }
            if (IM == FrameSide.Option1)
            {
                newRadius = arc.Radius + offset;
            }
            PointF center = arc.Center;
            PointF point1 = new PointF(center.X + newRadius, center.Y);
            return new Arc(point1, point1, newRadius, center, Priority.Option3);
        }

        /// <summary>
        /// Both endpoints move by the vector ScaleVectorFromPoint derives from the mouse point,
        /// offset and the segment's line, so the result is a parallel copy of equal length.
        /// </summary>
        public static Arc TranslateLine(Arc line, float offset, PointF pmouseDown)
        {

            LineEquation dt = LineMath.LineThrough(line.Start, line.End);

            PointF pfirst = line.Start;
            PointF pLast = line.End;
            PointF shift = VectorMath.ScaleVectorFromPoint(pmouseDown, offset, dt);




            PointF newFirst = new PointF(pfirst.X + shift.X, pfirst.Y + shift.Y);
            PointF newLast = new PointF(pLast.X + shift.X, pLast.Y + shift.Y);
            

            return new Arc(newFirst, newLast);
        }


        /// <summary>
        /// The shift is built from pG and its projection onto the segment's line, scaled to offset,
        /// with placement passed on to ScaleVectorToLength. Both endpoints get the same shift, so
        /// the line moves parallel to itself.
        /// </summary>
        public static Arc ShiftLine(Arc line, float offset, PointF pG, Placement placement)
        {

            PointF start = line.Start;
            PointF end = line.End;
            LineEquation dt = LineMath.LineThrough(start, end);
            PointF projected = PointTransform.ProjectOntoLine(pG, dt);
            PointF shift = VectorMath.ScaleVectorToLength(pG, projected, offset, placement);
            PointF pfirst = new PointF(start.X + shift.X, start.Y + shift.Y);
            PointF pLast = new PointF(end.X + shift.X, end.Y + shift.Y);
            


            return new Arc(pfirst, pLast);
        }

        /// <summary>
        /// Option1 and any other kind take opposite signs. For radius 10 and offset 2, eNgoai_
        /// gives 12 for Option1 but 8 for Option2, and eTrong_ does the reverse. A placement that
        /// is neither of these leaves the radius at 0.
        /// </summary>
        public static Arc OffsetSegment(Arc pCungtron, float offset, Placement placement)
        {
            float radius = 0;
            if (pCungtron.Kind == Priority.Option1)
            {
                if (placement == Placement.eNgoai_)
                {
                    radius = pCungtron.Radius + offset;
                }
                if (placement == Placement.eTrong_)
                {
                    radius = pCungtron.Radius - offset;
                }

            }

            else
            {
                if (placement == Placement.eNgoai_)
                {
                    radius = pCungtron.Radius - offset;
                }
                if (placement == Placement.eTrong_)
                {
                    radius = pCungtron.Radius + offset;
                }

            }


            PointF center = pCungtron.Center;

            // Endpoints are projected radially: each line runs through an original endpoint and
            // the centre, and the crossing nearest that endpoint is kept.
            List<PointF> startCandidates = IntersectionCalculator.IntersectLineWithCircle(pCungtron.Start, center, radius, center);
            List<PointF> endCandidates = IntersectionCalculator.IntersectLineWithCircle(pCungtron.End, center, radius, center);
            PointF startPoint = PointTools.NearestPointInList(pCungtron.Start, startCandidates);
            PointF endPoint = PointTools.NearestPointInList(pCungtron.End, endCandidates);


            return new Arc(startPoint, endPoint, radius, center, pCungtron.Kind);
        }

        /// <summary>
        /// Grows the circle by offset for eNgoai_ and shrinks it for eTrong_. Radius 5 and offset 1
        /// give 6 or 4, with the start at that distance to the right of the centre. The result is a
        /// one-item list, so BuildOffsetCurve can return it directly.
        /// </summary>
        public static List<Arc> CreateOffsetPointSegment(Arc circle, float offset, Placement placement)
        {

            List<Arc> result = new List<Arc>(); ;

            float radius = 0;
            if (placement == Placement.eNgoai_)
            {
                radius = circle.Radius + offset;
            }
            if (placement == Placement.eTrong_)
            {
                radius = circle.Radius - offset;
            }
            PointF center = circle.Center;
            PointF point1 = new PointF(center.X + radius, center.Y);
            Arc offsetCircle = new Arc(point1, point1, radius, center, Priority.Option3);
            result.Add(offsetCircle);

            return result;

        }






    }
}
