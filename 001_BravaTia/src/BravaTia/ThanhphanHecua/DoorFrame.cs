/*
 * Builds a band of a given thickness around a chain of source arcs, then derives from it a fill
 * outline, cross lines, dimension components and rotated corner polygons. The constructor does all
 * the geometry. It offsets the chain to both sides by half the thickness. When the chain is open,
 * it also trims the ends against the boundary arcs and looks for a start and end point on them.
 * BuildSegmentPairs, GetDimensions, GetCornerPolygons and Draw only read the lists and points the
 * constructor fills, so they rely on it having run first. Draw paints Outline, then clears
 * IsSelected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using BravaTia.DuongHinhhoc;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.Sulythietke;
using BravaTia.SulyToado;
using BravaTia.eProfilevaPhoi;

namespace BravaTia.ThanhphanHecua
{
    public class DoorFrame
    {
        /// <summary>
        /// The chain the band is built around. Whether its first Start lies near its last End
        /// decides between the closed and open layouts, both in the constructor and in
        /// BuildSegmentPairs.
        /// </summary>
        public List<Arc> SourceSegments;
        /// <summary>
        /// Arcs that an open band's ends are cut against. They are used only when the chain is
        /// open, both for trimming and for finding StartPoint and EndPoint.
        /// </summary>
        public List<Arc> Boundaries;

        public List<Arc> OuterSegments;

        /// <summary>
        /// Built from OuterSegments by PathConverter.ReverseElements. In the open layout it is
        /// appended after the inner run, so the outline walks back along the outer side.
        /// </summary>
        public List<Arc> OuterConnectors;

        public List<Arc> InnerSegments;

        /// <summary>
        /// Every element that went into Outline: the outer run then the inner run when closed, or
        /// the chained loop when open.
        /// </summary>
        public List<Arc> AllSegments;

        /// <summary>
        /// In the closed layout the two runs are added to this initial path as separate figures. In
        /// the open layout the whole path is replaced.
        /// </summary>
        public GraphicsPath Outline = new GraphicsPath();
      

        /// <summary>
        /// Boundary points found near the inner start and inner end of an open band. They are
        /// compared with ModelState.InvalidPoint to decide how the ends close and which end values
        /// GetDimensions uses. The closed layout never assigns them.
        /// </summary>
        public PointF StartPoint;
        public PointF EndPoint;
        public string Label;
        public string Category;
        /// <summary>
        /// Total band width. Every offset call receives half of it, once with each Placement value.
        /// </summary>
        public float Thickness;
        /// <summary>
        /// Read and then reset by Draw, so setting it only affects the next paint.
        /// </summary>
        public bool IsSelected=false;

        /// <summary>
        /// path đầu
        /// </summary>
        public Arc StartSegment;

        /// <summary>
        /// path cuối
        /// </summary>
        public Arc EndSegment;
        /// <summary>
        /// Everything is computed here, and order matters because later steps read lists that
        /// earlier steps fill. For example, OuterConnectors is derived only after OuterSegments
        /// exists and, in the open multi-segment case, after it has been trimmed.
        /// </summary>
        public DoorFrame(string label, string category, float pwDK, List<Arc> sourceSegments, List<Arc> boundaries)
        {
            this.Label = label;
            this.Category = category;
            this.Thickness = pwDK;
            this.SourceSegments = sourceSegments;
            this.Boundaries = boundaries;

            this.OuterSegments = new List<Arc>();
            this.OuterConnectors = new List<Arc>();
            this.InnerSegments = new List<Arc>();
            this.AllSegments = new List<Arc>();

            // The chain counts as closed when its first Start and last End lie within
            // StepValues.Step2 of each other. A closed chain gets no boundary trimming and no
            // StartPoint or EndPoint.
            if (GeometryHelper.IsNear(SourceSegments.First<Arc>().Start, SourceSegments.Last<Arc>().End, StepValues.Step2))
            {
                if (SourceSegments.Count == 1)
                {
                    // A closed single segment is only handled when its Kind is Priority.Option3.
                    // With any other Kind, the four lists stay empty and Outline holds no figure.
                    if (SourceSegments.First<Arc>().Kind == Priority.Option3)
                    {
                        this.OuterSegments = OffsetCurveBuilder.CreateOffsetPointSegment(SourceSegments[0], this.Thickness / 2, Placement.eNgoai_);
                        this.OuterConnectors = PathConverter.ReverseElements(OuterSegments);
                        this.InnerSegments = OffsetCurveBuilder.CreateOffsetPointSegment(SourceSegments[0], this.Thickness / 2, Placement.eTrong_);
                        GraphicsPath pathngoai = PathConverter.BuildGraphicsPath(OuterSegments);
                        GraphicsPath pathtrong = PathConverter.BuildGraphicsPath(InnerSegments);
                        // Both runs are added with connect set to false, so they remain separate
                        // figures. Under GraphicsPath's default alternate fill mode, an area
                        // enclosed by both is left unfilled, so FillPath covers only what lies
                        // between them.
                        Outline.AddPath(pathngoai, false);
                        Outline.AddPath(pathtrong, false);
                        AllSegments.AddRange(OuterSegments);
                        AllSegments.AddRange(InnerSegments);
                    }
                }
                else
                {

                    // Several closed segments use BuildOffsetCurve instead of the single-segment
                    // call. The rest of this branch matches the one above.
                    this.OuterSegments = OffsetCurveBuilder.BuildOffsetCurve(SourceSegments, Thickness / 2, Placement.eNgoai_);
                    this.OuterConnectors = PathConverter.ReverseElements(OuterSegments);

                    this.InnerSegments = OffsetCurveBuilder.BuildOffsetCurve(SourceSegments, Thickness / 2, Placement.eTrong_);
                    GraphicsPath pathngoai = PathConverter.BuildGraphicsPath(OuterSegments);
                    GraphicsPath pathtrong = PathConverter.BuildGraphicsPath(InnerSegments);
                    Outline.AddPath(pathngoai, false);
                    Outline.AddPath(pathtrong, false);
                    AllSegments.AddRange(OuterSegments);
                    AllSegments.AddRange(InnerSegments);
                }
            }
            else
            {
                // Open chain: lst collects one loop in which each element starts where the
                // previous one ended. That loop becomes Outline and AllSegments.
                List<Arc> lst = new List<Arc>();

                if (SourceSegments.Count == 1)
                {
                    // An open single segment is only handled when its Kind is Priority.Option1.
                    // Otherwise lst stays empty and Outline becomes a path built from an empty
                    // list.
                    if (SourceSegments.First<Arc>().Kind == Priority.Option1)
                    {

                        Arc pNgoai = OffsetCurveBuilder.OffsetSegment(SourceSegments.First(), Thickness / 2, Placement.eNgoai_);
                        Arc pTrong = OffsetCurveBuilder.OffsetSegment(SourceSegments.First(), Thickness / 2, Placement.eTrong_);

                        // Each offset arc is cut against every boundary. On each side, the hit
                        // nearest the source's Start and the hit nearest its End become the
                        // trimmed ends.
                        List<PointF> ptNgoai = IntersectionCalculator.IntersectShapeWithShapes(pNgoai, Boundaries);
                        List<PointF> ptTrong = IntersectionCalculator.IntersectShapeWithShapes(pTrong, Boundaries);

                        PointF ptNgoaiDau = PointTools.NearestPoint(SourceSegments.First().Start, ptNgoai);
                        PointF ptNgoaiCuoi = PointTools.NearestPoint(SourceSegments.First().End, ptNgoai);
                        PointF ptTrongDau = PointTools.NearestPoint(SourceSegments.First().Start, ptTrong);
                        PointF ptTrongCuoi = PointTools.NearestPoint(SourceSegments.First().End, ptTrong);

                        // p1 and p2 keep the offsets' radius and center but run between the
                        // trimmed points. pNoi is p1 traversed from End back to Start, with Kind
                        // Priority.Option2, and it closes the loop back at the outer start.
                        Arc p1 = new Arc(ptNgoaiDau, ptNgoaiCuoi, pNgoai.Radius, pNgoai.Center, Priority.Option1);
                        Arc p2 = new Arc(ptTrongDau, ptTrongCuoi, pTrong.Radius, pTrong.Center, Priority.Option1);
                        Arc pNoi = new Arc(ptNgoaiCuoi, ptNgoaiDau, pNgoai.Radius, pNgoai.Center, Priority.Option2);

                        OuterSegments = new List<Arc>() { p1 };
                        OuterConnectors = new List<Arc>() { pNoi };
                        InnerSegments = new List<Arc>() { p2 };

                        // Candidate wall points are boundary Start points lying in the ring
                        // between p2's radius and p1's radius around p1's center.
                        List<PointF> ptTuong = CollectPointsBetween(p1, p2, Boundaries);

                        StartPoint = PointTools.NearestPointInList(ptTrongDau, ptTuong);
                        EndPoint = PointTools.NearestPointInList(ptTrongCuoi, ptTuong);

                        // With no wall point at either end, the loop goes: inner run, then across
                        // from the inner end to the outer end, then back along pNoi, then across
                        // from the outer start to the inner start.
                        if (StartPoint == ModelState.InvalidPoint && EndPoint == ModelState.InvalidPoint)
                        {
                            Arc p3 = new Arc(ptTrongCuoi, ptNgoaiCuoi);
                            Arc p4 = new Arc(ptNgoaiDau, ptTrongDau);
                            lst.Add(p2);
                            lst.Add(p3);
                            lst.Add(pNoi);
                            lst.Add(p4);
                        }
                        else
                        {
                            // Otherwise each end is bent through its wall point. The loop goes
                            // from the outer start to StartPoint to the inner start, along the
                            // inner run, from the inner end to EndPoint to the outer end, and then
                            // along pNoi back to the outer start.
                            Arc p3 = new Arc(ptNgoaiDau, StartPoint);
                            Arc p4 = new Arc(StartPoint, ptTrongDau);

                            Arc p5 = new Arc(ptTrongCuoi, EndPoint);
                            Arc p6 = new Arc(EndPoint, ptNgoaiCuoi);

                            lst.Add(p3);
                            lst.Add(p4);
                            lst.Add(p2);
                            lst.Add(p5);
                            lst.Add(p6);
                            lst.Add(pNoi);
                        }

                    }
                }

                else
                {
                    // Several open segments: both sides come from BuildClosedOffsetCurve, and only
                    // the first and last offset elements are cut against Boundaries below.
                    this.OuterSegments = OffsetCurveBuilder.BuildClosedOffsetCurve(SourceSegments, Thickness / 2, Placement.eNgoai_);
                    this.InnerSegments = OffsetCurveBuilder.BuildClosedOffsetCurve(SourceSegments, Thickness / 2, Placement.eTrong_);
                    /// canh 1
                    List<PointF> ptngoai1 = IntersectionCalculator.IntersectLineSegmentWithList(OuterSegments.First(), Boundaries);
                    List<PointF> ptngoai2 = IntersectionCalculator.IntersectLineSegmentWithList(OuterSegments.Last(), Boundaries);
                    List<PointF> ptimg1 = IntersectionCalculator.IntersectLineSegmentWithList(InnerSegments.First(), Boundaries);
                    List<PointF> ptimg2 = IntersectionCalculator.IntersectLineSegmentWithList(InnerSegments.Last(), Boundaries);

                    /// find giao diem
                    /// canh 1
                    PointF ptng11 = PointTools.NearestPointInList(OuterSegments.First().Start, ptngoai1);
                    // The first outer and inner elements keep the hit nearest their own Start. The
                    // last elements keep the hit nearest their own End.
                    PointF ptgt11 = PointTools.NearestPointInList(InnerSegments.First().Start, ptimg1);


                    ///canh cuoi

                    PointF ptng22 = PointTools.NearestPointInList(OuterSegments.Last().End, ptngoai2);
                    PointF ptgt22 = PointTools.NearestPointInList(InnerSegments.Last().End, ptimg2);




                    /// canh ngoai canh dau
                    Arc canhngoai11 = new Arc(ptng11, OuterSegments.First().End);
                    /// canh ngoai canh cuối
                    Arc canhngoai22 = new Arc(OuterSegments.Last().Start, ptng22);
                    /// canh trong 1 canh dau
                    Arc canhimg11 = new Arc(ptgt11, InnerSegments.First().End);
                    /// canh trong 2  canh cuoi
                    Arc canhimg22 = new Arc(InnerSegments.Last().Start, ptgt22);

                    // The trimmed arcs are created before these removals because they read First
                    // and Last. Each offset list needs at least two elements for both RemoveAt
                    // calls to stay in range.
                    OuterSegments.RemoveAt(0);
                    OuterSegments.RemoveAt(OuterSegments.Count - 1);

                    OuterSegments.Insert(0, canhngoai11);
                    OuterSegments.Add(canhngoai22);



                    InnerSegments.RemoveAt(0);
                    InnerSegments.RemoveAt(InnerSegments.Count - 1);

                    InnerSegments.Insert(0, canhimg11);
                    InnerSegments.Add(canhimg22);

                    // Reversed only after trimming, so the connector run uses the trimmed outer
                    // ends.
                    this.OuterConnectors = PathConverter.ReverseElements(OuterSegments);






                    // At each end, wall points are searched between that end's trimmed outer and
                    // inner elements. The one nearest the trimmed inner point is kept.
                    List<PointF> ptTuong1 = DesignHelper.GetIntersectionPoints(Boundaries, canhngoai11.GetSegment(), canhimg11.GetSegment(), Thickness);
                    StartPoint = PointTools.NearestPointInList(ptgt11, ptTuong1);
                    List<PointF> ptTuong2 = DesignHelper.GetIntersectionPoints(Boundaries, canhngoai22.GetSegment(), canhimg22.GetSegment(), Thickness);
                    EndPoint = PointTools.NearestPointInList(ptgt22, ptTuong2);


                    // Four cases decide how the ends close. A missing wall point gives one
                    // straight edge between the inner and outer ends; a found one gives two edges
                    // bent through it. In every case each element ends where the next begins.
                    if (StartPoint == ModelState.InvalidPoint && EndPoint == ModelState.InvalidPoint)
                    {
                        Arc canhtrong21 = new Arc(InnerSegments.Last().End, OuterConnectors.First().Start);
                        Arc canhtrong24 = new Arc(OuterConnectors.Last().End, InnerSegments.First().Start);


                        lst.AddRange(InnerSegments);
                        lst.Add(canhtrong21);
                        lst.AddRange(OuterConnectors);
                        lst.Add(canhtrong24);
                    }
                    else if (StartPoint != ModelState.InvalidPoint && EndPoint == ModelState.InvalidPoint)
                    {
                        Arc canh_61 = new Arc(ptng11, StartPoint);
                        Arc canh_6161 = new Arc(StartPoint, ptgt11);
                        Arc canhtrong22 = new Arc(InnerSegments.Last().End, OuterConnectors.First().Start);


                        lst.Add(canh_61);
                        lst.Add(canh_6161);

                        lst.AddRange(InnerSegments);
                        lst.Add(canhtrong22);
                        lst.AddRange(OuterConnectors);
                    }
                    else if (StartPoint == ModelState.InvalidPoint && EndPoint != ModelState.InvalidPoint)
                    {
                        Arc canh_155 = new Arc(ptgt22, EndPoint);
                        Arc canh_15615 = new Arc(EndPoint, ptng22);

                        Arc canhtrong23 = new Arc(OuterConnectors.Last().End, InnerSegments.First().Start);

                        lst.AddRange(InnerSegments);
                        lst.Add(canh_155);
                        lst.Add(canh_15615);
                        lst.AddRange(OuterConnectors);
                        lst.Add(canhtrong23);
                    }
                    else
                    {
                        Arc canh1 = new Arc(ptng11, StartPoint);
                        Arc canh2 = new Arc(StartPoint, ptgt11);

                        Arc canh3 = new Arc(ptgt22, EndPoint);
                        Arc canh4 = new Arc(EndPoint, ptng22);

                        lst.Add(canh1);
                        lst.Add(canh2);
                        lst.AddRange(InnerSegments);
                        lst.Add(canh3);
                        lst.Add(canh4);
                        lst.AddRange(OuterConnectors);
                    }

                }
                // The chained list becomes the outline. CloseFigure closes that single figure so
                // FillPath treats the loop as one region.
                Outline = PathConverter.BuildGraphicsPath(lst);
                Outline.CloseFigure();
                AllSegments.AddRange(lst.ToList());
            }

        }
        /// <summary>
        /// Returns the Start points of boundaries whose distance d from outerArc's center satisfies
        /// innerArc.Radius &lt;= d &lt;= outerArc.Radius. Only Start points are tested, and
        /// innerArc's center is ignored. Example: with center (0,0) and radii 110 and 90, a
        /// boundary starting at (100,0) is kept but one at (50,0) is not. If the inner radius
        /// exceeds the outer radius, the result is empty.
        /// </summary>
        public List<PointF> CollectPointsBetween(Arc outerArc, Arc innerArc, List<Arc> boundaries)
        {
            PointF p = outerArc.Center;
            float r1 = outerArc.Radius;
            float r2 = innerArc.Radius;
            List<PointF> lstreturn = new List<PointF>();
            foreach (Arc p1 in boundaries)
            {
                float d = MathUtil.Distance(p1.Start, p);
                if (r2 <= d && d <= r1)
                {
                    lstreturn.Add(p1.Start);
                }
            }
            return lstreturn;
        }
        /// <summary>
        /// Builds the cross lines drawn over the band: a straight arc from each outer element's End
        /// to the End of the inner element at the same index. A closed band gets one line per
        /// element. An open band skips the last index, so four outer elements give three lines, and
        /// fewer than two give none. InnerSegments must be at least as long as the indices used.
        /// </summary>
        public List<Arc> BuildSegmentPairs()
        {
            List<Arc> lst = new List<Arc>();
            if (GeometryHelper.IsNear(SourceSegments.First().Start, SourceSegments.Last().End, StepValues.Step2))
            {
                for (int i = 0; i < OuterSegments.Count; i++)
                {
                    Arc p1 = OuterSegments[i];
                    Arc p2 = InnerSegments[i];
                    Arc psuly = new Arc(p1.End, p2.End);
                    lst.Add(psuly);
                }

            }
            else if (OuterSegments.Count >= 2)
            {
                for (int i = 0; i < OuterSegments.Count - 1; i++)
                {
                    Arc p1 = OuterSegments[i];
                    Arc p2 = InnerSegments[i];
                    Arc psuly = new Arc(p1.End, p2.End);
                    lst.Add(psuly);

                }
            }

            return lst;
        }
        /// <summary>
        /// Adds one Component per Priority.Option1, Option2 or Option3 source element, visiting
        /// only indices present in all three lists. A second loop then adds a diagonal Component
        /// for each Option3 element, so every Option3 element contributes two entries.
        /// </summary>
        public List<Component> GetDimensions()
        {
            List<Component> lst = new List<Component>();
            for (int i = 0; i < SourceSegments.Count && i < OuterSegments.Count && i < InnerSegments.Count; i++)
            {
                Arc p = SourceSegments[i];
                Arc p1 = OuterSegments[i];
                Arc p2 = InnerSegments[i];


                if (p.Kind == Priority.Option3)
                {
                    // The length is the longer of the outer and inner elements' lengths. For
                    // Option1 and Option2 below, the source element's own length also competes.
                    Component component = new Component(Math.Max(p1.GetLength(), p2.GetLength()), 90f, 90f, Fit.Option6, this.Category, 3);
                    lst.Add(component);
                }
                if (p.Kind == Priority.Option1 || p.Kind == Priority.Option2)
                {
                    // The default end values come from GeometryMeasure.IntersectionTriangleArea at
                    // the element's Start and End. At the chain's first or last index, a found
                    // wall point replaces them with the angle at that point between the outer and
                    // inner ends.
                    float L1 = GeometryMeasure.IntersectionTriangleArea(p1.Center, p1.Radius, p1.Start, p2.Start);

                    float L2 = GeometryMeasure.IntersectionTriangleArea(p1.Center, p1.Radius, p1.End, p2.End);
                    if (i == 0 && StartPoint != ModelState.InvalidPoint)
                    {
                        L1 = GeometryMeasure.AngleAtVertex(p1.Start, StartPoint, p2.Start);
                    }
                    if (i == SourceSegments.Count - 1 && EndPoint != ModelState.InvalidPoint)
                    {
                        L2 = GeometryMeasure.AngleAtVertex(p1.End, EndPoint, p2.End);
                    }
                    Component component = new Component(Math.Max(Math.Max(p1.GetLength(), p2.GetLength()), p.GetLength()), L1, L2, Fit.Option6, this.Category, 3);
                    lst.Add(component);
                }
            }

            for (int i = 0; i < SourceSegments.Count && i < OuterSegments.Count && i < InnerSegments.Count; i++)
            {
                if (SourceSegments[i].Kind == Priority.Option3)
                {
                    Arc p4 = SourceSegments[i];
                    Arc p1 = OuterSegments[i];
                    Arc p2 = InnerSegments[i];
                    // The diagonal dimension is computed around the source element's midpoint and
                    // its inclination. It uses the outer and inner endpoint pairs plus the four
                    // band corners, with wall points added at the chain's ends.
                    List<PointF> lstptchan1 = new List<PointF>() { p1.Start, p1.End };
                    List<PointF> lstptchan2 = new List<PointF>() { p2.Start, p2.End };
                    PointF ptcenter = PointCalculator.Midpoint(p4.Start, p4.End);
                    float r = GeometryMeasure.LineInclinationDegrees(p4.Start, p4.End);
                    List<PointF> lstpoint = new List<PointF>() { p1.Start, p1.End, p2.End, p2.Start };
                    if (i == 0 && StartPoint != ModelState.InvalidPoint)
                    {
                        lstpoint.Add(StartPoint);
                    }
                    if (i == SourceSegments.Count - 1 && EndPoint != ModelState.InvalidPoint)
                    {
                        lstpoint.Add(EndPoint);
                    }
                    Component component = DiagonalDimensionCalculator.GetDiagonalDimension(this.Category, Fit.Option5, ptcenter, r, lstptchan1, lstptchan2, lstpoint);
                    lst.Add(component);
                }

            }

            return lst;


        }
        /// <summary>
        /// For each Priority.Option3 source element, returns its band corners (outer Start, outer
        /// End, inner End, inner Start, plus any wall points at the chain's ends) rotated about the
        /// element's midpoint by LineInclinationDegrees. The loop runs over SourceSegments only, so
        /// the outer and inner lists need an entry at each such index.
        /// </summary>
        public List<PointF[]> GetCornerPolygons()
        {
            List<PointF[]> lst = new List<PointF[]>();
            for (int i = 0; i < SourceSegments.Count; i++)
            {
                if (SourceSegments[i].Kind == Priority.Option3)
                {
                    Arc p4 = SourceSegments[i];
                    Arc p1 = OuterSegments[i];
                    Arc p2 = InnerSegments[i];

                    PointF ptcenter = PointCalculator.Midpoint(p4.Start, p4.End);
                    float r = GeometryMeasure.LineInclinationDegrees(p4.Start, p4.End);
                    List<PointF> lstpoint = new List<PointF>() { p1.Start, p1.End, p2.End, p2.Start };
                    if (i == 0 && StartPoint != ModelState.InvalidPoint)
                    {
                        lstpoint.Add(StartPoint);
                    }
                    if (i == SourceSegments.Count - 1 && EndPoint != ModelState.InvalidPoint)
                    {
                        lstpoint.Add(EndPoint);
                    }
                    PointF[] line = OutlineBuilder.RotatePoints(ptcenter, r, lstpoint).ToArray();
                    lst.Add(line);
                }

            }

            return lst;
        }
        /// <summary>
        /// MemberwiseClone copies every field, then the four derived lists are replaced with new
        /// lists. SourceSegments, Boundaries and the Outline GraphicsPath are still shared with
        /// this instance.
        /// </summary>
        public DoorFrame Clone()
        {
            DoorFrame p = (DoorFrame)this.MemberwiseClone();
            p.OuterSegments = this.OuterSegments.ToList();
            p.InnerSegments = this.InnerSegments.ToList();
            p.OuterConnectors = this.OuterConnectors.ToList();
            p.AllSegments = this.AllSegments.ToList();

            return p;
        }
        /// <summary>
        /// Fills Outline with the given brush, or with AppBrushes.InactiveCaptionBrush when
        /// selected, then strokes it in black. It also strokes the BuildSegmentPairs lines, which
        /// are rebuilt on every call.
        /// </summary>
        public void Draw(Graphics pGrs, SolidBrush brush)
        {
            SolidBrush sl = brush;
            if (IsSelected)
            {
                sl = AppBrushes.InactiveCaptionBrush;
            }

            pGrs.FillPath(sl, Outline);
            pGrs.DrawPath(AppPens.BlackPen, Outline);
            foreach (Arc pauxi in BuildSegmentPairs())
            {
                pauxi.Draw(pGrs, AppPens.BlackPen);
            }
            // Selection is cleared after each paint, so it must be set again before every paint
            // that should show it.
            this.IsSelected = false;
        }

    }


}
