/*
 * Builds GDI+ GraphicsPath outlines for a set of numbered frame shapes from nine outer points,
 * nine inner points and one or two circle centres with outer and inner radii. Four static builders
 * take the same parameters and choose the figure by the integer shape code: codes below 60 give a
 * straight-edged polygon, 61 to 79 a ring segment around ptam, and 81 to 99 an outline with two
 * ring segments joined by straight runs. The three "Midpoint" builders follow the first one case
 * by case but swap some inner corners for points from PointCalculator or CircleArcs: on both
 * sides, on the p4 side only, or on the p3 side only. IsShapeCodeSupported is a separate check;
 * the builders keep no state and never call it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SmallMsg;

using DevComponents.DotNetBar;


using System.Data.SqlClient;

using BravaTia.DuongHinhhoc;

using BravaTia.SulyDuonghinhhoc;
using BravaTia.SulyToado;

namespace BravaTia.Sulythietke
{
    /// <summary>
    /// Holds only static methods and stores nothing between calls, so each builder returns a new
    /// GraphicsPath that the caller owns and should dispose.
    /// </summary>
    public class DoorOutlineBuilder
    {
        /// <summary>
        /// Uses the given points unchanged and picks the outline by pmahinhdang. Polygon codes read
        /// no centre or radius, codes 61 to 79 read ptam, R and RT, and only codes 81 to 99 read
        /// secondCenter, R2 and R2T.
        /// </summary>
        public static GraphicsPath BuildDoorOutline(PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, PointF p6, PointF p7, PointF p8, PointF p9, PointF pT1, PointF pT2, PointF pT3, PointF pT4, PointF pT5, PointF pT6, PointF pT7, PointF pT8, PointF pT9, PointF ptam, float R, float RT, PointF secondCenter, float R2, float R2T, int pmahinhdang)
        {

            // One path per call; every branch adds to it and every return hands back this same
            // object.
            GraphicsPath path = new GraphicsPath();

            // Stays empty for codes below 60 that no case matches, such as 10 to 15 and 20 to 59,
            // and is passed to AddPolygon as it is.
            PointF[] points = new PointF[] { };

  
            // Each if tests a different value, so at most one assignment runs. Each vertex list
            // walks the outer points one way and then the inner points back the other way.
            if (pmahinhdang == 1)
            {
                // Code 1 repeats p1 at the end. AddPolygon closes the figure from the last vertex
                // to the first anyway, so the repeat adds a zero-length edge.
                points = new PointF[] { p1, p2, p3, pT3, pT2, pT1, pT4, p4, p1 };
            }

            if (pmahinhdang == 2)
            {
                // Code 2 is the only case that reads p9 and pT9.
                points = new PointF[] { p1, p7, p9, p8, p3, pT3, pT8, pT9, pT7, pT1, pT4, p4 };
            }


            if (pmahinhdang == 3)
            {
                points = new PointF[] { p2, p3, pT3, pT2, pT6, pT7, pT5, pT4, p4, p5, p7, p6 };
            }


            if (pmahinhdang == 4)
            {
                // Example of the walk: p4, p5, p6 and p3 outside, then pT3, pT6, pT5 and pT4
                // inside, in reverse order.
                points = new PointF[] { p4, p5, p6, p3, pT3, pT6, pT5, pT4 };
            }

            if (pmahinhdang == 5)
            {
                points = new PointF[] { p3, pT3, pT8, pT7, pT4, p4, p7, p8 };
            }

            if (pmahinhdang == 6)
            {
                points = new PointF[] { p2, p3, pT3, pT2, pT6, pT5, pT4, p4, p5, p6 };
            }

            if (pmahinhdang == 7)
            {
                points = new PointF[] { p1, p7, p8, p3, pT3, pT8, pT7, pT1, pT4, p4 };
            }

            if (pmahinhdang == 8)
            {
                // Code 8 has the fewest vertices, six, and neither starts nor ends at p1 or p4.
                points = new PointF[] { p3, pT3, pT6, pT5, p5, p6 };
            }


            if (pmahinhdang == 9)
            {
                points = new PointF[] { p7, p8, pT8, pT7, pT4, p4 };
            }



            if (pmahinhdang == 16)
            {
                points = new PointF[] { p2, p3, pT3, pT2, pT6, pT5, p5, p6 };
            }

            if (pmahinhdang == 17)
            {
                points = new PointF[] { p1, p7, p8, pT8, pT7, pT1, pT4, p4 };
            }

            if (pmahinhdang == 18)
            {
                // Code 18 visits the outer points 4, 5, 6, 7, 8 and 3, then their inner partners
                // in reverse, for twelve vertices.
                points = new PointF[] { p4, p5, p6, p7, p8, p3, pT3, pT8, pT7, pT6, pT5, pT4 };
            }


            if (pmahinhdang==19)
            {
                // Code 19 uses only points 5 to 8 on both contours.
                points = new PointF[] { p5, p6, p7, p8, pT8, pT7, pT6, pT5 };
            }



            // Covers every code below 60, zero and negatives included. The codes 60 and 80 match
            // no branch, and codes 100 and above skip all three blocks, so for them the method
            // returns an empty path.
            if (pmahinhdang < 60)
            {
                path.AddPolygon(points);
            }
            

            // Uses the non-short-circuit & on two bools, so both comparisons are always evaluated;
            // the result is the same as with &&. The points array is not read in this block.
            if ((61 <= pmahinhdang) & (pmahinhdang < 80))
            {

                float tx = ptam.X;
                float ty = ptam.Y;

                // AddArc takes the bounding rectangle of an ellipse, so each circle becomes its
                // square of side 2R centred on ptam. Example: ptam (100, 50) with R 40 gives x 60,
                // y 10, width 80 and height 80.
                RectangleF outerRect = new RectangleF(tx - R, ty - R, 2 * R, 2 * R);
                RectangleF innerRect = new RectangleF(tx - RT, ty - RT, 2 * RT, 2 * RT);

                // AddArc measures its start angle in degrees clockwise from the positive x axis,
                // so the outer arc begins at the direction of p5 seen from ptam and sweeps toward
                // p8.
                float startAngle = GeometryMeasure.PolarAngleDegrees(ptam, p5);
                float sweepAngle = GeometryMeasure.SweepAngleDegrees(ptam, p5, p8);


                // The inner arc runs from pT8 toward pT5, the reverse of the outer arc's point
                // order, so the path goes out along R and comes back along RT.
                float innerStartAngle = GeometryMeasure.PolarAngleDegrees(ptam, pT8);
                float innerSweepAngle  = GeometryMeasure.ReflexSweepAngleDegrees(ptam, pT8, pT5);



                // Code 61 is a ring segment: outer arc p5 to p8, a line across to pT8, the inner
                // arc back to pT5, and a line to p5, where the outer arc began.
                if (pmahinhdang==61 )
                {
                    // Within one figure, GraphicsPath joins each new segment to the end of the
                    // previous one with a straight line. The call order is therefore the drawing
                    // order, and any gap between an arc end and the next line's start is bridged.
                    path.AddArc(outerRect, startAngle, sweepAngle);
                    path.AddLine(p8, pT8);
                    path.AddArc(innerRect, innerStartAngle, innerSweepAngle);
                    path.AddLine(pT5, p5);


                    return path;

                }

                // Codes 63 and 64 draw the same outline. Any other code from 62 to 79 matches
                // neither case and falls through to the final return with nothing added, although
                // all four angles were computed.
                if(pmahinhdang==63 ||pmahinhdang==64)
                {

                    path.AddArc(outerRect, startAngle, sweepAngle);
                    // The arc's end leads to p3, across to pT3 and on to pT8, where the inner arc
                    // starts. On the way back the outline runs pT5, pT4, p4, so the ring segment
                    // gets straight legs through the third and fourth point pairs.
                    path.AddLine(p8, p3);
                    path.AddLine(p3, pT3);
                    path.AddLine(pT3, pT8);

                    path.AddArc(innerRect, innerStartAngle, innerSweepAngle);
                    path.AddLine(pT5, pT4);
                    path.AddLine(pT4, p4);


                    // This last line returns to p5, the start of the outer arc. CloseFigure is
                    // never called, so the figure stays open in the path data even though the
                    // outline ends where it began.
                    path.AddLine(p4, p5);


                    return path;

                }

            }
            

            //Sieu lon

            if ((81 <= pmahinhdang) & (pmahinhdang < 100))
            {

                float tx = ptam.X;
                float ty = ptam.Y;

                float t1x = secondCenter.X;
                float t1y = secondCenter.Y;

                // Both circles get their own bounding squares; the first uses R and RT around
                // ptam, the second R2 and R2T around secondCenter.
                RectangleF outerRect = new RectangleF(tx - R, ty - R, 2 * R, 2 * R);//left
                RectangleF innerRect = new RectangleF(tx - RT, ty - RT, 2 * RT, 2 * RT);//left

                RectangleF outerRect2 = new RectangleF(t1x - R2, t1y - R2, 2 * R2, 2 * R2);//right
                RectangleF innerRect2 = new RectangleF(t1x - R2T, t1y - R2T, 2 * R2T, 2 * R2T);//right


                // The first circle's arcs run p5 to p6 outside and pT6 to pT5 inside; the second
                // circle's run p7 to p8 outside and pT8 to pT7 inside. All eight angles are
                // computed before the code is tested.
                float startAngle = GeometryMeasure.PolarAngleDegrees(ptam, p5);
                float sweepAngle = GeometryMeasure.SweepAngleDegrees(ptam, p5, p6);
                float innerStartAngle = GeometryMeasure.PolarAngleDegrees(ptam, pT6);
                float innerSweepAngle  = GeometryMeasure.ReflexSweepAngleDegrees(ptam, pT6, pT5);

                float startAngle2 = GeometryMeasure.PolarAngleDegrees(secondCenter, p7);
                float sweepAngle2 = GeometryMeasure.SweepAngleDegrees(secondCenter, p7, p8);                              
                float innerStartAngle2 = GeometryMeasure.PolarAngleDegrees(secondCenter, pT8);
                float innerSweepAngle2 = GeometryMeasure.ReflexSweepAngleDegrees(secondCenter, pT8, pT7);




                // Code 81 walks outer arc 1 (p5 to p6), the line p6 to p7, outer arc 2 (p7 to p8),
                // across to pT8, inner arc 2 back to pT7, the line to pT6, inner arc 1 back to
                // pT5, and across to p5.
                if (pmahinhdang==81 )
                {
                    path.AddArc(outerRect, startAngle, sweepAngle);
                    path.AddLine(p6, p7);
                    path.AddArc(outerRect2, startAngle2, sweepAngle2);
                    path.AddLine(p8, pT8);
                    path.AddArc(innerRect2, innerStartAngle2, innerSweepAngle2);
                    path.AddLine(pT7, pT6);
                    path.AddArc(innerRect, innerStartAngle, innerSweepAngle);
                    path.AddLine(pT5, p5);

                    return path;
                }

                // Code 91 follows code 81 but, like 63, runs from the second outer arc's end
                // through p3 and pT3 before the inner arcs, and returns through pT4 and p4 before
                // closing at p5.
                if (pmahinhdang == 91)
                {
                    path.AddArc(outerRect, startAngle, sweepAngle);
                    path.AddLine(p6, p7);
                    path.AddArc(outerRect2, startAngle2, sweepAngle2);
                    path.AddLine(p8, p3);
                    path.AddLine(p3, pT3);
                    path.AddLine(pT3, pT8);
                    path.AddArc(innerRect2, innerStartAngle2, innerSweepAngle2);
                    path.AddLine(pT7, pT6);
                    path.AddArc(innerRect, innerStartAngle, innerSweepAngle);
                    path.AddLine(pT5, pT4);
                    path.AddLine(pT4, p4);
                    path.AddLine(p4, p5);

                    return path;

                }

            }


            // Holds the polygon for codes below 60 and is empty for 60, 62, 65 to 80, 82 to 90, 92
            // to 99 and 100 and above.
            return path;
        }

//SuH1
        public static GraphicsPath BuildDoorOutlineWithMidpoints(PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, PointF p6, PointF p7, PointF p8, PointF p9, PointF pT1, PointF pT2, PointF pT3, PointF pT4, PointF pT5, PointF pT6, PointF pT7, PointF pT8, PointF pT9, PointF ptam, float R, float RT, PointF secondCenter, float R2, float R2T, int pmahinhdang)
        {

            // Same dispatch as BuildDoorOutline, but most cases go through d3 and d4 where that
            // method has pT3 and pT4. Codes 8, 9, 16, 17 and 19 also replace pT5 or pT8 with a
            // point from IntersectLineAtY, and codes 61 and 81 add points from CircleArcs on their
            // straight legs.
            GraphicsPath path = new GraphicsPath();

            PointF[] points = new PointF[] { };

            // d3 and d4 are computed once, before the dispatch; codes 19, 61 and 81 never read
            // them.
            PointF d3 = PointCalculator.ProjectToX(p3, pT3);//  p3 dung bien doi thi phai su dung phuong phap gan bang luu thanh bien moi.
            PointF d4 = PointCalculator.ProjectToX(p4, pT4);

            if (pmahinhdang == 1)
            {
                // Compared with code 1 of BuildDoorOutline, the edge from p3 now goes to d3 and
                // the return reaches p4 through d4; pT3 and pT4 drop out of the outline.
                points = new PointF[] { p1, p2, p3, d3, pT2, pT1, d4, p4, p1 };
            }

            if (pmahinhdang == 2)
            {
                points = new PointF[] { p1, p7, p9, p8, p3, d3, pT8, pT9, pT7, pT1, d4, p4 };
            }


            if (pmahinhdang == 3)
            {
                points = new PointF[] { p2, p3, d3, pT2, pT6, pT7, pT5, d4, p4, p5, p7, p6 };
            }


            if (pmahinhdang == 4)
            {
                // Both inner corners of the legs are replaced, so the list holds d3 and d4 but no
                // pT3 or pT4.
                points = new PointF[] { p4, p5, p6, p3, d3, pT6, pT5, d4 };
            }

            if (pmahinhdang == 5)
            {
                points = new PointF[] { p3, d3, pT8, pT7, d4, p4, p7, p8 };
            }

            if (pmahinhdang == 6)
            {
                points = new PointF[] { p2, p3, d3, pT2, pT6, pT5, d4, p4, p5, p6 };
            }

            if (pmahinhdang == 7)
            {
                points = new PointF[] { p1, p7, p8, p3, d3, pT8, pT7, pT1, d4, p4 };
            }

            if (pmahinhdang == 8)
            {
                // dT5 is computed from p5, pT5 and pT6 and takes pT5's place between pT6 and p5.
                // It is local to this case, so every code that needs it computes it again.
                PointF dT5 = PointCalculator.IntersectLineAtY(p5, pT5, pT6);

                points = new PointF[] { p3, d3, pT6, dT5, p5, p6 };
            }


            if (pmahinhdang == 9)
            {
                // dT7 is computed from p8, pT7 and pT8 and takes pT8's place right after p8.
                PointF dT7 = PointCalculator.IntersectLineAtY(p8, pT7, pT8);

                points = new PointF[] { p7, p8, dT7, pT7, d4, p4 };
            }



            if (pmahinhdang == 16)
            {

                PointF dT5 = PointCalculator.IntersectLineAtY(p5, pT5, pT6);

                points = new PointF[] { p2, p3, d3, pT2, pT6, dT5, p5, p6 };
            }

            if (pmahinhdang == 17)
            {
                PointF dT7 = PointCalculator.IntersectLineAtY(p8, pT7, pT8);

                points = new PointF[] { p1, p7, p8, dT7, pT7, pT1, d4, p4 };
            }

            if (pmahinhdang == 18)
            {
                points = new PointF[] { p4, p5, p6, p7, p8, p3, d3, pT8, pT7, pT6, pT5, d4 };
            }


            if (pmahinhdang == 19)
            {
                PointF dT5 = PointCalculator.IntersectLineAtY(p5, pT5, pT6);
                PointF dT7 = PointCalculator.IntersectLineAtY(p8, pT7, pT8);

                // Code 19 replaces both ends of its inner run, pT8 with dT7 and pT5 with dT5.
                points = new PointF[] { p5, p6, p7, p8, dT7, pT7, pT6, dT5 };
            }



            if (pmahinhdang < 60)
            {
                path.AddPolygon(points);
            }


            if ((61 <= pmahinhdang) & (pmahinhdang < 80))
            {

                float tx = ptam.X;
                float ty = ptam.Y;

                RectangleF outerRect = new RectangleF(tx - R, ty - R, 2 * R, 2 * R);
                RectangleF innerRect = new RectangleF(tx - RT, ty - RT, 2 * RT, 2 * RT);

                float startAngle = GeometryMeasure.PolarAngleDegrees(ptam, p5);
                // The angles here match BuildDoorOutline's. Only the legs between the circles
                // change in this method.
                float sweepAngle = GeometryMeasure.SweepAngleDegrees(ptam, p5, p8);


                float innerStartAngle = GeometryMeasure.PolarAngleDegrees(ptam, pT8);


                float innerSweepAngle = GeometryMeasure.ReflexSweepAngleDegrees(ptam, pT8, pT5);

                



                // Code 61 uses neither d3 nor d4. It takes two points from
                // CircleArcs.CircleArcAtY, called with the inner circle's centre and radius RT and
                // with p4's Y coordinate, and adds them as extra corners on the two legs between
                // the circles.
                if (pmahinhdang == 61)
                {

                    PointPairArc H = CircleArcs.CircleArcAtY(tx, ty, RT, p4.Y);

                    // StartPoint goes on the leg back to p5 and EndPoint on the leg out from p8.
                    PointF pT81 = H.StartPoint;
                    PointF pT51 = H.EndPoint; 


                    path.AddArc(outerRect, startAngle, sweepAngle);
                    // The leg now runs p8, pT51, pT8 instead of going straight from p8 to pT8.
                    path.AddLine(p8, pT51);
                    path.AddLine(pT51, pT8);

                    path.AddArc(innerRect, innerStartAngle, innerSweepAngle);

                    path.AddLine(pT5, pT81);
                    path.AddLine(pT81, p5);


                    return path;

                }

                // d3 and d4 take the places of pT3 and pT4, so the legs run p3, d3, pT8 and pT5,
                // d4, p4, with no pT3 or pT4 at all.
                if (pmahinhdang == 63 || pmahinhdang == 64)
                {

                    path.AddArc(outerRect, startAngle, sweepAngle);
                    path.AddLine(p8, p3);
                    path.AddLine(p3, d3);
                    path.AddLine(d3, pT8);

                    path.AddArc(innerRect, innerStartAngle, innerSweepAngle);
                    path.AddLine(pT5, d4);
                    path.AddLine(d4, p4);


                    path.AddLine(p4, p5);


                    return path;

                }

            }


            //Sieu lon

            if ((81 <= pmahinhdang) & (pmahinhdang < 100))
            {

                float tx = ptam.X;
                float ty = ptam.Y;

                float t1x = secondCenter.X;
                float t1y = secondCenter.Y;

                RectangleF outerRect = new RectangleF(tx - R, ty - R, 2 * R, 2 * R);//left
                RectangleF innerRect = new RectangleF(tx - RT, ty - RT, 2 * RT, 2 * RT);//left

                RectangleF outerRect2 = new RectangleF(t1x - R2, t1y - R2, 2 * R2, 2 * R2);//right
                RectangleF innerRect2 = new RectangleF(t1x - R2T, t1y - R2T, 2 * R2T, 2 * R2T);//right


                // Same angle set as in BuildDoorOutline; codes 82 to 90 and 92 to 99 compute it
                // and still return an empty path.
                float startAngle = GeometryMeasure.PolarAngleDegrees(ptam, p5);
                float sweepAngle = GeometryMeasure.SweepAngleDegrees(ptam, p5, p6);
                float innerStartAngle = GeometryMeasure.PolarAngleDegrees(ptam, pT6);
                float innerSweepAngle = GeometryMeasure.ReflexSweepAngleDegrees(ptam, pT6, pT5);

                float startAngle2 = GeometryMeasure.PolarAngleDegrees(secondCenter, p7);
                float sweepAngle2 = GeometryMeasure.SweepAngleDegrees(secondCenter, p7, p8);
                float innerStartAngle2 = GeometryMeasure.PolarAngleDegrees(secondCenter, pT8);
                float innerSweepAngle2 = GeometryMeasure.ReflexSweepAngleDegrees(secondCenter, pT8, pT7);




                if (pmahinhdang == 81)
                {

                    // For code 81 the first circle's inner radius RT is used with p4.Y and only
                    // StartPoint is kept; the second circle's inner radius R2T is used with p3.Y
                    // and only EndPoint is kept.
                    PointPairArc H = CircleArcs.CircleArcAtY(tx, ty, RT, p4.Y);

                    PointF pT81 = H.StartPoint;

                    PointPairArc H1 = CircleArcs.CircleArcAtY(t1x, t1y, R2T, p3.Y);

                    PointF pT71 = H1.EndPoint;


                    path.AddArc(outerRect, startAngle, sweepAngle);
                    path.AddLine(p6, p7);
                    path.AddArc(outerRect2, startAngle2, sweepAngle2);
                    // pT71 splits the leg from the second outer arc's end to the second inner
                    // arc's start. pT81 below splits the leg from the first inner arc's end back
                    // to p5.
                    path.AddLine(p8, pT71);
                    path.AddLine(pT71, pT8);
                    path.AddArc(innerRect2, innerStartAngle2, innerSweepAngle2);
                    path.AddLine(pT7, pT6);
                    path.AddArc(innerRect, innerStartAngle, innerSweepAngle);
                    path.AddLine(pT5, pT81);
                    path.AddLine(pT81, p5);


                    return path;
                }

                // Unlike 63 and 64 in this method, code 91 keeps pT3 and pT4 and inserts d3 and d4
                // beside them: p3, d3, pT3, pT8 on the way in and pT4, d4, p4 on the way out.
                if (pmahinhdang == 91)
                {
                    path.AddArc(outerRect, startAngle, sweepAngle);
                    path.AddLine(p6, p7);
                    path.AddArc(outerRect2, startAngle2, sweepAngle2);
                    path.AddLine(p8, p3);
                    path.AddLine(p3, d3);
                    path.AddLine(d3, pT3);
                    path.AddLine(pT3, pT8);
                    path.AddArc(innerRect2, innerStartAngle2, innerSweepAngle2);
                    path.AddLine(pT7, pT6);
                    path.AddArc(innerRect, innerStartAngle, innerSweepAngle);
                    path.AddLine(pT5, pT4);
                    path.AddLine(pT4, d4);
                    path.AddLine(d4, p4);
                    path.AddLine(p4, p5);

                    return path;

                }

            }


            return path;
        }

        //SuH2
        public static GraphicsPath BuildDoorOutlineWithMidpointA(PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, PointF p6, PointF p7, PointF p8, PointF p9, PointF pT1, PointF pT2, PointF pT3, PointF pT4, PointF pT5, PointF pT6, PointF pT7, PointF pT8, PointF pT9, PointF ptam, float R, float RT, PointF secondCenter, float R2, float R2T, int pmahinhdang)
        {

            // Applies only the p4 side of BuildDoorOutlineWithMidpoints: d4 replaces pT4, and
            // codes 61 and 81 add a CircleArcs point on the leg back to p5. The p3 side keeps pT3
            // and pT8 as in BuildDoorOutline. dT5 is used by codes 8, 16 and 19, and dT7 never
            // appears.
            GraphicsPath path = new GraphicsPath();

            PointF[] points = new PointF[] { };

            // Only d4 is derived in this method; d3 does not exist here.
            PointF d4 = PointCalculator.ProjectToX(p4, pT4);//  p3 dung bien doi thi phai su dung phuong phap gan bang luu thanh bien moi.

            if (pmahinhdang == 1)
            {
                // Code 1 keeps pT3 after p3 but reaches p4 through d4.
                points = new PointF[] { p1, p2, p3, pT3, pT2, pT1, d4, p4, p1 };
            }

            if (pmahinhdang == 2)
            {
                points = new PointF[] { p1, p7, p9, p8, p3, pT3, pT8, pT9, pT7, pT1, d4, p4 };
            }


            if (pmahinhdang == 3)
            {
                points = new PointF[] { p2, p3, pT3, pT2, pT6, pT7, pT5, d4, p4, p5, p7, p6 };
            }


            if (pmahinhdang == 4)
            {
                points = new PointF[] { p4, p5, p6, p3, pT3, pT6, pT5, d4 };
            }

            if (pmahinhdang == 5)
            {
                points = new PointF[] { p3, pT3, pT8, pT7, d4, p4, p7, p8 };
            }

            if (pmahinhdang == 6)
            {
                points = new PointF[] { p2, p3, pT3, pT2, pT6, pT5, d4, p4, p5, p6 };
            }

            if (pmahinhdang == 7)
            {
                points = new PointF[] { p1, p7, p8, p3, pT3, pT8, pT7, pT1, d4, p4 };
            }

            if (pmahinhdang == 8)
            {
                // dT5 is computed from the same three points as in BuildDoorOutlineWithMidpoints
                // and sits between pT6 and p5.
                PointF dT5 = PointCalculator.IntersectLineAtY(p5, pT5, pT6);

                points = new PointF[] { p3, pT3, pT6, dT5, p5, p6 };
            }


            if (pmahinhdang == 9)
            {
                // Code 9 uses d4 but keeps pT8 after p8, where BuildDoorOutlineWithMidpoints puts
                // dT7.
                points = new PointF[] { p7, p8, pT8, pT7, d4, p4 };
            }



            if (pmahinhdang == 16)
            {

                PointF dT5 = PointCalculator.IntersectLineAtY(p5, pT5, pT6);

                points = new PointF[] { p2, p3, pT3, pT2, pT6, dT5, p5, p6 };
            }

            if (pmahinhdang == 17)
            {
                points = new PointF[] { p1, p7, p8, pT8, pT7, pT1, d4, p4 };
            }

            if (pmahinhdang == 18)
            {
                points = new PointF[] { p4, p5, p6, p7, p8, p3, pT3, pT8, pT7, pT6, pT5, d4 };
            }


            if (pmahinhdang == 19)
            {
                PointF dT5 = PointCalculator.IntersectLineAtY(p5, pT5, pT6);

                // Only the pT5 end of the inner run is replaced; pT8 stays.
                points = new PointF[] { p5, p6, p7, p8, pT8, pT7, pT6, dT5 };
            }



            if (pmahinhdang < 60)
            {
                path.AddPolygon(points);
            }


            if ((61 <= pmahinhdang) & (pmahinhdang < 80))
            {

                float tx = ptam.X;
                float ty = ptam.Y;

                RectangleF outerRect = new RectangleF(tx - R, ty - R, 2 * R, 2 * R);
                RectangleF innerRect = new RectangleF(tx - RT, ty - RT, 2 * RT, 2 * RT);

                float startAngle = GeometryMeasure.PolarAngleDegrees(ptam, p5);
                float sweepAngle = GeometryMeasure.SweepAngleDegrees(ptam, p5, p8);


                float innerStartAngle = GeometryMeasure.PolarAngleDegrees(ptam, pT8);


                float innerSweepAngle = GeometryMeasure.ReflexSweepAngleDegrees(ptam, pT8, pT5);




                if (pmahinhdang == 61)
                {

                    // Same call as in BuildDoorOutlineWithMidpoints, but only StartPoint is kept,
                    // so the leg from p8 goes straight to pT8.
                    PointPairArc H = CircleArcs.CircleArcAtY(tx, ty, RT, p4.Y);

                    PointF pT51 = H.StartPoint;


                    path.AddArc(outerRect, startAngle, sweepAngle);
                    path.AddLine(p8, pT8);
                    path.AddArc(innerRect, innerStartAngle, innerSweepAngle);
                    path.AddLine(pT5, pT51);
                    path.AddLine(pT51, p5);



                    return path;

                }

                if (pmahinhdang == 63 || pmahinhdang == 64)
                {

                    // The entry leg p3, pT3, pT8 is unchanged from BuildDoorOutline; only the exit
                    // leg goes through d4.
                    path.AddArc(outerRect, startAngle, sweepAngle);
                    path.AddLine(p8, p3);
                    path.AddLine(p3, pT3);
                    path.AddLine(pT3, pT8);

                    path.AddArc(innerRect, innerStartAngle, innerSweepAngle);
                    path.AddLine(pT5, d4);
                    path.AddLine(d4, p4);


                    path.AddLine(p4, p5);


                    return path;

                }

            }


            //Sieu lon

            if ((81 <= pmahinhdang) & (pmahinhdang < 100))
            {

                float tx = ptam.X;
                float ty = ptam.Y;

                float t1x = secondCenter.X;
                float t1y = secondCenter.Y;

                RectangleF outerRect = new RectangleF(tx - R, ty - R, 2 * R, 2 * R);//left
                RectangleF innerRect = new RectangleF(tx - RT, ty - RT, 2 * RT, 2 * RT);//left

                RectangleF outerRect2 = new RectangleF(t1x - R2, t1y - R2, 2 * R2, 2 * R2);//right
                RectangleF innerRect2 = new RectangleF(t1x - R2T, t1y - R2T, 2 * R2T, 2 * R2T);//right


                float startAngle = GeometryMeasure.PolarAngleDegrees(ptam, p5);
                float sweepAngle = GeometryMeasure.SweepAngleDegrees(ptam, p5, p6);
                float innerStartAngle = GeometryMeasure.PolarAngleDegrees(ptam, pT6);
                float innerSweepAngle = GeometryMeasure.ReflexSweepAngleDegrees(ptam, pT6, pT5);

                float startAngle2 = GeometryMeasure.PolarAngleDegrees(secondCenter, p7);
                float sweepAngle2 = GeometryMeasure.SweepAngleDegrees(secondCenter, p7, p8);
                float innerStartAngle2 = GeometryMeasure.PolarAngleDegrees(secondCenter, pT8);
                float innerSweepAngle2 = GeometryMeasure.ReflexSweepAngleDegrees(secondCenter, pT8, pT7);




                if (pmahinhdang == 81)
                {

                    // For code 81 only the first circle is cut, with RT at p4.Y, and StartPoint
                    // splits the final leg from pT5 to p5.
                    PointPairArc H = CircleArcs.CircleArcAtY(tx, ty, RT, p4.Y);

                    PointF pT51 = H.StartPoint;


                    path.AddArc(outerRect, startAngle, sweepAngle);
                    path.AddLine(p6, p7);
                    path.AddArc(outerRect2, startAngle2, sweepAngle2);
                    path.AddLine(p8, pT8);
                    path.AddArc(innerRect2, innerStartAngle2, innerSweepAngle2);
                    path.AddLine(pT7, pT6);
                    path.AddArc(innerRect, innerStartAngle, innerSweepAngle);
                    path.AddLine(pT5, pT51);
                    path.AddLine(pT51, p5);


                    return path;
                }

                if (pmahinhdang == 91)
                {
                    // Code 91 keeps pT4 and adds d4 after it, while the p3 side runs p3, pT3, pT8
                    // as in BuildDoorOutline.
                    path.AddArc(outerRect, startAngle, sweepAngle);
                    path.AddLine(p6, p7);
                    path.AddArc(outerRect2, startAngle2, sweepAngle2);
                    path.AddLine(p8, p3);
                    path.AddLine(p3, pT3);
                    path.AddLine(pT3, pT8);
                    path.AddArc(innerRect2, innerStartAngle2, innerSweepAngle2);
                    path.AddLine(pT7, pT6);
                    path.AddArc(innerRect, innerStartAngle, innerSweepAngle);
                    path.AddLine(pT5, pT4);
                    path.AddLine(pT4, d4);
                    path.AddLine(d4, p4);
                    path.AddLine(p4, p5);

                    return path;

                }

            }


            return path;
        }


        /// <summary>
        /// Counterpart of BuildDoorOutlineWithMidpointA on the p3 side. d3 replaces pT3 in polygon
        /// codes and in 63 and 64, and dT7 replaces pT8 in codes 9, 17 and 19. Codes 61 and 81 add
        /// a CircleArcs point on the leg leaving an outer arc's end. The p4 side keeps pT4 and pT5,
        /// and dT5 is never computed here.
        /// </summary>
        public static GraphicsPath BuildDoorOutlineWithMidpointB(PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, PointF p6, PointF p7, PointF p8, PointF p9, PointF pT1, PointF pT2, PointF pT3, PointF pT4, PointF pT5, PointF pT6, PointF pT7, PointF pT8, PointF pT9, PointF ptam, float R, float RT, PointF secondCenter, float R2, float R2T, int pmahinhdang)
        {

            GraphicsPath path = new GraphicsPath();

            PointF[] points = new PointF[] { };

            // Only d3 is derived in this method; d4 does not exist here.
            PointF d3 = PointCalculator.ProjectToX(p3, pT3);//  p3 dung bien doi thi phai su dung phuong phap gan bang luu thanh bien moi.

            if (pmahinhdang == 1)
            {
                // Code 1 goes p3 to d3 but keeps pT4 on the way back to p4.
                points = new PointF[] { p1, p2, p3, d3, pT2, pT1, pT4, p4, p1 };
            }

            if (pmahinhdang == 2)
            {
                points = new PointF[] { p1, p7, p9, p8, p3, d3, pT8, pT9, pT7, pT1, pT4, p4 };
            }


            if (pmahinhdang == 3)
            {
                points = new PointF[] { p2, p3, d3, pT2, pT6, pT7, pT5, pT4, p4, p5, p7, p6 };
            }


            if (pmahinhdang == 4)
            {
                points = new PointF[] { p4, p5, p6, p3, d3, pT6, pT5, pT4 };
            }

            if (pmahinhdang == 5)
            {
                points = new PointF[] { p3, d3, pT8, pT7, pT4, p4, p7, p8 };
            }

            if (pmahinhdang == 6)
            {
                points = new PointF[] { p2, p3, d3, pT2, pT6, pT5, pT4, p4, p5, p6 };
            }

            if (pmahinhdang == 7)
            {
                points = new PointF[] { p1, p7, p8, p3, d3, pT8, pT7, pT1, pT4, p4 };
            }

            if (pmahinhdang == 8)
            {
                // Code 8 keeps pT5; only the p3 side changes, to d3.
                points = new PointF[] { p3, d3, pT6, pT5, p5, p6 };
            }


            if (pmahinhdang == 9)
            {
                PointF dT7 = PointCalculator.IntersectLineAtY(p8, pT7, pT8);

                // dT7 takes pT8's place after p8, while pT4 is kept before p4.
                points = new PointF[] { p7, p8, dT7, pT7, pT4, p4 };
            }



            if (pmahinhdang == 16)
            {

 

                points = new PointF[] { p2, p3, d3, pT2, pT6, pT5, p5, p6 };
            }

            if (pmahinhdang == 17)
            {
                PointF dT7 = PointCalculator.IntersectLineAtY(p8, pT7, pT8);

                points = new PointF[] { p1, p7, p8, dT7, pT7, pT1, pT4, p4 };
            }

            if (pmahinhdang == 18)
            {
                points = new PointF[] { p4, p5, p6, p7, p8, p3, d3, pT8, pT7, pT6, pT5, pT4 };
            }


            if (pmahinhdang == 19)
            {
                PointF dT7 = PointCalculator.IntersectLineAtY(p8, pT7, pT8);

                // Only the pT8 end of the inner run is replaced; pT5 stays.
                points = new PointF[] { p5, p6, p7, p8, dT7, pT7, pT6, pT5 };
            }



            if (pmahinhdang < 60)
            {
                path.AddPolygon(points);
            }


            if ((61 <= pmahinhdang) & (pmahinhdang < 80))
            {

                float tx = ptam.X;
                float ty = ptam.Y;

                RectangleF outerRect = new RectangleF(tx - R, ty - R, 2 * R, 2 * R);
                RectangleF innerRect = new RectangleF(tx - RT, ty - RT, 2 * RT, 2 * RT);

                float startAngle = GeometryMeasure.PolarAngleDegrees(ptam, p5);
                float sweepAngle = GeometryMeasure.SweepAngleDegrees(ptam, p5, p8);


                float innerStartAngle = GeometryMeasure.PolarAngleDegrees(ptam, pT8);


                float innerSweepAngle = GeometryMeasure.ReflexSweepAngleDegrees(ptam, pT8, pT5);




                if (pmahinhdang == 61)
                {

                    // Code 61 uses p4.Y on the inner circle, while code 81 below uses p3.Y on the
                    // second circle. In both cases only EndPoint is kept, on the leg leaving the
                    // outer arc.
                    PointPairArc H = CircleArcs.CircleArcAtY(tx, ty, RT, p4.Y);

                    PointF pT8a = H.EndPoint; 


                    path.AddArc(outerRect, startAngle, sweepAngle);
                    path.AddLine(p8, pT8a);
                    path.AddLine(pT8a, pT8);

                    path.AddArc(innerRect, innerStartAngle, innerSweepAngle);

                    path.AddLine(pT5, p5);


                    return path;

                }

                if (pmahinhdang == 63 || pmahinhdang == 64)
                {

                    // The entry leg goes p3, d3, pT8 without pT3; the exit leg keeps pT5, pT4, p4.
                    path.AddArc(outerRect, startAngle, sweepAngle);
                    path.AddLine(p8, p3);
                    path.AddLine(p3, d3);
                    path.AddLine(d3, pT8);

                    path.AddArc(innerRect, innerStartAngle, innerSweepAngle);
                    path.AddLine(pT5, pT4);
                    path.AddLine(pT4, p4);


                    path.AddLine(p4, p5);


                    return path;

                }

            }


            //Sieu lon

            if ((81 <= pmahinhdang) & (pmahinhdang < 100))
            {

                float tx = ptam.X;
                float ty = ptam.Y;

                float t1x = secondCenter.X;
                float t1y = secondCenter.Y;

                RectangleF outerRect = new RectangleF(tx - R, ty - R, 2 * R, 2 * R);//left
                RectangleF innerRect = new RectangleF(tx - RT, ty - RT, 2 * RT, 2 * RT);//left

                RectangleF outerRect2 = new RectangleF(t1x - R2, t1y - R2, 2 * R2, 2 * R2);//right
                RectangleF innerRect2 = new RectangleF(t1x - R2T, t1y - R2T, 2 * R2T, 2 * R2T);//right


                float startAngle = GeometryMeasure.PolarAngleDegrees(ptam, p5);
                float sweepAngle = GeometryMeasure.SweepAngleDegrees(ptam, p5, p6);
                float innerStartAngle = GeometryMeasure.PolarAngleDegrees(ptam, pT6);
                float innerSweepAngle = GeometryMeasure.ReflexSweepAngleDegrees(ptam, pT6, pT5);

                float startAngle2 = GeometryMeasure.PolarAngleDegrees(secondCenter, p7);
                float sweepAngle2 = GeometryMeasure.SweepAngleDegrees(secondCenter, p7, p8);
                float innerStartAngle2 = GeometryMeasure.PolarAngleDegrees(secondCenter, pT8);
                float innerSweepAngle2 = GeometryMeasure.ReflexSweepAngleDegrees(secondCenter, pT8, pT7);




                if (pmahinhdang == 81)
                {

                    // Only the second circle is cut here, so the leg from pT5 back to p5 stays
                    // straight.
                    PointPairArc H = CircleArcs.CircleArcAtY(t1x, t1y, R2T, p3.Y);

                    PointF pT8a = H.EndPoint;


                    path.AddArc(outerRect, startAngle, sweepAngle);
                    path.AddLine(p6, p7);
                    path.AddArc(outerRect2, startAngle2, sweepAngle2);
                    path.AddLine(p8, pT8a);
                    path.AddLine(pT8a, pT8);
                    path.AddArc(innerRect2, innerStartAngle2, innerSweepAngle2);
                    path.AddLine(pT7, pT6);
                    path.AddArc(innerRect, innerStartAngle, innerSweepAngle);
                    path.AddLine(pT5, p5);


                    return path;
                }

                if (pmahinhdang == 91)
                {
                    // Code 91 keeps pT3 and puts d3 before it; the p4 side runs pT4 to p4 with no
                    // derived point.
                    path.AddArc(outerRect, startAngle, sweepAngle);
                    path.AddLine(p6, p7);
                    path.AddArc(outerRect2, startAngle2, sweepAngle2);
                    path.AddLine(p8, p3);
                    path.AddLine(p3, d3);
                    path.AddLine(d3, pT3);
                    path.AddLine(pT3, pT8);
                    path.AddArc(innerRect2, innerStartAngle2, innerSweepAngle2);
                    path.AddLine(pT7, pT6);
                    path.AddArc(innerRect, innerStartAngle, innerSweepAngle);
                    path.AddLine(pT5, pT4);
                    path.AddLine(pT4, p4);
                    path.AddLine(p4, p5);

                    return path;

                }

            }


            return path;
        }





        /// <summary>
        /// Codes 1..9 and 16..19 are accepted for every shape type. The arc codes 61, 63, 64, 81
        /// and 91 are refused only for CutPattern.eVuong3. Any other code returns false, including
        /// arc codes such as 62 that the builders take no case for.
        /// </summary>
        public static bool IsShapeCodeSupported(int shapeCode, CutPattern shapeType)
        {
            // Starts false, so codes that no check below names stay refused: 0, negatives, 10 to
            // 15, 20 to 60, 62 and 100 and up.
            bool result = false;

            if (((1 <= shapeCode) & (shapeCode <= 7)))
            {
                result = true;
            }

            // These are the six polygon codes above 7 that every builder has a case for.
            if ((shapeCode == 8) || (shapeCode == 9) || (shapeCode == 16) || (shapeCode == 17) || (shapeCode == 18)||(shapeCode==19))
            {
                result = true;
            }

            // Runs after the range checks, but its codes do not overlap them, so it decides only
            // the arc codes. Example: 64 with eVuong3 gives false, 64 with any other CutPattern
            // gives true, and 62 stays false for every CutPattern.
            switch (shapeCode)
            {
                case 61:
                case 63:
                case 64:
                case 81:
                case 91:
                    {
                        // The builders take no CutPattern and still draw these codes, so this
                        // refusal matters only where callers test the code before building.
                        if (shapeType == CutPattern.eVuong3)
                        {
                            result = false;
                        }
                        else
                        {
                            result = true;
                        }
                        break;
                    }


            }

            return result;


        }


    }
}
