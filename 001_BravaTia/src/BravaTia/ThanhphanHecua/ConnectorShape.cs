/*
 * Builds and paints three kinds of drawing elements from geometry. DimensionLine and DoorPanel
 * each take a chain of arcs and offset it with OffsetCurveBuilder. They join the original and
 * offset paths into one closed GraphicsPath, then draw that band plus short ties from each offset
 * end to the nearest original endpoint; DimensionLine also turns its arcs into Component entries.
 * ConnectorShape orders the endpoints of two segments, plus any extra points, around the anchors'
 * midpoint to form a polygon region, and hands the same points to DiagonalDimensionCalculator for
 * its entry. All paths are built once in the constructors, so changing public fields later does
 * not rebuild them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D; 
 
namespace BravaTia.ThanhphanHecua
{
    public class DimensionLine
    {
        /// <summary>
        /// Label goes unchanged into every Component that GetDimensions creates; Offset is the
        /// distance handed to the offset builder.
        /// </summary>
        public String Label;
        public float Offset;
        /// <summary>
        /// Offset copy of SourcePoints, built in the constructor; GetDimensions and Draw pair its
        /// entries with SourcePoints by index.
        /// </summary>
        public List<BravaTia.DuongHinhhoc.Arc> OffsetPoints =  new List<BravaTia.DuongHinhhoc.Arc>();
        public List<BravaTia.DuongHinhhoc.Arc> SourcePoints = new List<BravaTia.DuongHinhhoc.Arc>();
        public GraphicsPath Outline = new GraphicsPath(); 
        public GraphicsPath GuideOutline = new GraphicsPath(); 
 
        public DimensionLine(List<BravaTia.DuongHinhhoc.Arc> sourcePoints, String pmanep,float offset)
        {
            SourcePoints = sourcePoints; 
            Label = pmanep;
            Offset = offset; 
            // The builder gets a copy of the list, while SourcePoints itself still refers to the
            // caller's list.
            OffsetPoints = BravaTia.SulyDuonghinhhoc.OffsetCurveBuilder.BuildOffsetCurve(SourcePoints.ToList(), Offset, Placement.eTrong_);

            GraphicsPath sourcePath = BravaTia.SulyDuonghinhhoc.PathConverter.BuildGraphicsPath(SourcePoints); 
            GraphicsPath offsetPath = BravaTia.SulyDuonghinhhoc.PathConverter.BuildGraphicsPath(OffsetPoints);
            // Both paths are added as separate figures (connect false), and CloseFigure closes the
            // last one. With the path's default alternate fill mode, an area enclosed by both
            // figures is left unfilled, so nested curves paint as a band.
            Outline.AddPath(sourcePath, false);
            Outline.AddPath(offsetPath, false);
            Outline.CloseFigure();
        }
        /// <summary>
        /// Returns one Component per source element longer than 50, in two passes: Line, Arc and
        /// Circle entries first with Fit.Bottom, then Segment entries with Fit.Top, each in source
        /// order. Length is taken as an absolute value, so a length of -80 counts as 80 and is
        /// kept, while 30 is dropped. OffsetPoints must hold at least as many items as
        /// SourcePoints, because both are read at index i.
        /// </summary>
        public List<BravaTia.eProfilevaPhoi.Component> GetDimensions()
        {
            List<BravaTia.eProfilevaPhoi.Component> lstR = new List<BravaTia.eProfilevaPhoi.Component>();
            for (int i = 0; i < SourcePoints.Count; i++)
            {
                BravaTia.DuongHinhhoc.Arc Item = SourcePoints[i];
                BravaTia.DuongHinhhoc.Arc offsetArc = OffsetPoints[i];
                float dLength = Math.Abs(Item.GetLength());
                if (dLength > 50)
                {
                    float startAngle = 45;
                    float endAngle = 45;
                    if (Item.Kind == Priority.Line)
                    {
                        // Line entries always use fixed end angles of 90 and 90.
                        BravaTia.eProfilevaPhoi.Component lineEntry = new BravaTia.eProfilevaPhoi.Component(dLength, 90, 90, Fit.Bottom, Label, 8);
                        lstR.Add(lineEntry);
                    }
                    if (Item.Kind == Priority.Arc || Item.Kind == Priority.Circle)
                    {
                        // Arc and Circle end angles compare each source end with the matching
                        // offset end, using the source arc's center and radius.
                        startAngle = BravaTia.SulyDuonghinhhoc.GeometryMeasure.IntersectionTriangleArea(Item.Center, Item.Radius, Item.Start, offsetArc.Start);
                        endAngle = BravaTia.SulyDuonghinhhoc.GeometryMeasure.IntersectionTriangleArea(Item.Center, Item.Radius, Item.End, offsetArc.End);
                        BravaTia.eProfilevaPhoi.Component arcEntry = new BravaTia.eProfilevaPhoi.Component(dLength, startAngle, endAngle, Fit.Bottom, Label, 8);
                        lstR.Add(arcEntry);
                    }
                }
            }

            for (int i = 0; i < SourcePoints.Count; i++)
            {
                BravaTia.DuongHinhhoc.Arc Item = SourcePoints[i];
                BravaTia.DuongHinhhoc.Arc offsetArc = OffsetPoints[i];
                float dLength = Math.Abs(Item.GetLength());
                if (dLength > 50 && Item.Kind == Priority.Segment)
                {
                    // Segment end angles are measured at each vertex: at Start between End and the
                    // offset start, at End between Start and the offset end.
                    float dGoc1 = BravaTia.SulyDuonghinhhoc.GeometryMeasure.AngleAtVertex(Item.End, Item.Start, offsetArc.Start);
                    float dGoc2 = BravaTia.SulyDuonghinhhoc.GeometryMeasure.AngleAtVertex(Item.Start, Item.End, offsetArc.End);
                    BravaTia.eProfilevaPhoi.Component segmentEntry = new BravaTia.eProfilevaPhoi.Component(dLength, dGoc1, dGoc2, Fit.Top, Label, 8);
                    lstR.Add(segmentEntry);
                }
            }

            return lstR;
        }
        /// <summary>
        /// MemberwiseClone leaves SourcePoints, Outline and GuideOutline shared with the original;
        /// only OffsetPoints gets a new list.
        /// </summary>
        public DimensionLine Clone()
        {
            DimensionLine copy =  (DimensionLine)MemberwiseClone();
            copy.OffsetPoints = OffsetPoints.ToList(); 

            return copy;
        }

        public void Draw( Graphics pGrs,  SolidBrush brush)
        {
            pGrs.FillPath(brush, Outline);
            pGrs.DrawPath(AppPens.BlackPen, Outline);

            // Each offset arc's End is tied to the closest endpoint of the source chain, drawing
            // the short links between the two curves.
            List<PointF> endpoints = BravaTia.SulyDuonghinhhoc.PathConverter.SortedEndpoints(SourcePoints);
            foreach (BravaTia.DuongHinhhoc.Arc offsetArc in OffsetPoints)
            {
                PointF pDau = offsetArc.End;
                PointF pCuoi = BravaTia.SulyDuonghinhhoc.PointTools.NearestPointInList(pDau, endpoints);
                pGrs.DrawLine(AppPens.BlackPen, pDau, pCuoi);
            }
            
        }

    }

    /// <summary>
    /// Works like DimensionLine but on a Figure. Segments are offset with Placement.eTrong_ into
    /// InnerOutline. Only when Mode is OpeningMode.Option1 are SecondarySegments offset with
    /// Placement.eNgoai_ into OuterOutline; otherwise OuterPoints stays empty and OuterOutline has
    /// no figures.
    /// </summary>
    public class DoorPanel
    {


        public BravaTia.DuongHinhhoc.Figure Shape;
        public String Label;
        public float Offset;
        public List<BravaTia.DuongHinhhoc.Arc> InnerPoints = new List<BravaTia.DuongHinhhoc.Arc>();
        public List<BravaTia.DuongHinhhoc.Arc> OuterPoints = new List<BravaTia.DuongHinhhoc.Arc>();
        public GraphicsPath InnerOutline = new GraphicsPath(); 
        public GraphicsPath OuterOutline = new GraphicsPath(); 
 
        public DoorPanel(BravaTia.DuongHinhhoc.Figure shape,  String pmanep,float offset)
        {
            Shape = shape; 
            Label = pmanep;
            Offset = offset; 
            InnerPoints = BravaTia.SulyDuonghinhhoc.OffsetCurveBuilder.BuildOffsetCurve(shape.Segments.ToList(), Offset, Placement.eTrong_);

            GraphicsPath shapePath = BravaTia.SulyDuonghinhhoc.PathConverter.BuildGraphicsPath(shape.Segments); 
            GraphicsPath innerPath = BravaTia.SulyDuonghinhhoc.PathConverter.BuildGraphicsPath(InnerPoints);
            InnerOutline.AddPath(shapePath, false);
            InnerOutline.AddPath(innerPath, false);
            InnerOutline.CloseFigure();

            if (shape.Mode == OpeningMode.Option1)
            {
                OuterPoints = BravaTia.SulyDuonghinhhoc.OffsetCurveBuilder.BuildOffsetCurve(shape.SecondarySegments.ToList(), Offset, Placement.eNgoai_);

                GraphicsPath secondaryPath = BravaTia.SulyDuonghinhhoc.PathConverter.BuildGraphicsPath(shape.SecondarySegments); 
                GraphicsPath outerPath = BravaTia.SulyDuonghinhhoc.PathConverter.BuildGraphicsPath(OuterPoints);
                OuterOutline.AddPath(secondaryPath, false);
                OuterOutline.AddPath(outerPath, false);
                OuterOutline.CloseFigure();
            }

        }

        public void Draw( Graphics pGrs,  SolidBrush brush)
        {
            pGrs.FillPath(brush, InnerOutline);
            pGrs.DrawPath(AppPens.BlackPen, InnerOutline);


            // Ties start from inner offset ends and snap to the nearest endpoint of the figure's
            // own segments.
            List<PointF> innerEndpoints = BravaTia.SulyDuonghinhhoc.PathConverter.SortedEndpoints(Shape.Segments);
            foreach (BravaTia.DuongHinhhoc.Arc innerArc in InnerPoints)
            {
                PointF pDau = innerArc.End;
                PointF pCuoi = BravaTia.SulyDuonghinhhoc.PointTools.NearestPointInList(pDau, innerEndpoints);
                pGrs.DrawLine(AppPens.BlackPen, pDau, pCuoi);
            }
            // Uses the same Option1 test as the constructor, so only the outer band that was built
            // gets drawn.
            if (Shape.Mode == OpeningMode.Option1)
            {
                pGrs.FillPath(brush, OuterOutline);
                pGrs.DrawPath(AppPens.BlackPen, OuterOutline);

                List<PointF> outerEndpoints = BravaTia.SulyDuonghinhhoc.PathConverter.SortedEndpoints(Shape.SecondarySegments);
                foreach (BravaTia.DuongHinhhoc.Arc outerArc in OuterPoints)
                {
                    PointF pDau = outerArc.End;
                    PointF pCuoi = BravaTia.SulyDuonghinhhoc.PointTools.NearestPointInList(pDau, outerEndpoints);
                    pGrs.DrawLine(AppPens.BlackPen, pDau, pCuoi);
                }

            
            }
            

        }
        /// <summary>
        /// Shape gets its own copy through Figure.Clone, while the point lists and both
        /// GraphicsPath objects stay shared with the original.
        /// </summary>
        public DoorPanel Clone()
        {
            DoorPanel copy  = (DoorPanel)MemberwiseClone();
            BravaTia.DuongHinhhoc.Figure shapeCopy = Shape.Clone(); 
            copy.Shape = shapeCopy;  

            return copy;
        }

    }

    public class ConnectorShape
    {
        public List<PointF> ExtraPoints;
        public List<PointF> PolygonPoints;
        public PointF[] Vertices;
        /// <summary>
        /// The anchors give the center used to order the polygon vertices and the inclination
        /// passed to GetEntry.
        /// </summary>
        public PointF AnchorStart, AnchorEnd;
        public BravaTia.SulyToado.EndpointPair SegmentA, SegmentB;
        public PointF SegmentAStart, SegmentAEnd;
        public PointF SegmentBStart, SegmentBEnd;
        public String Name,Kind;
        public float Width;
        public DoorType Style;
        public Boolean Highlighted = false;
        public BravaTia.SulyToado.EndpointPair PreviewSegment;
        /// <summary>
        /// Polygon built once in the constructor from Vertices; Paint fills this path.
        /// </summary>
        public GraphicsPath Region = new GraphicsPath();

        /// <summary>
        /// The two segments are kept both as loose points and as EndpointPair objects; GetEntry
        /// reads the pairs, and the polygon uses the loose points.
        /// </summary>
        public ConnectorShape(PointF anchorStart, PointF anchorEnd, PointF segmentAStart, PointF segmentAEnd, PointF segmentBStart, PointF segmentBEnd, String name, String kind, float pwdK, List<PointF> extraPoints, DoorType style)
        {
            AnchorStart = anchorStart; AnchorEnd = anchorEnd;
            
            SegmentAStart = segmentAStart; SegmentAEnd = segmentAEnd;
            
            SegmentBStart = segmentBStart; SegmentBEnd = segmentBEnd;
            SegmentA = new BravaTia.SulyToado.EndpointPair(SegmentAStart, SegmentAEnd);
            SegmentB = new BravaTia.SulyToado.EndpointPair(SegmentBStart, SegmentBEnd); 

            Name = name;
            
            Kind = kind; Width = pwdK;
            Style = style; ExtraPoints = extraPoints;
            // PolygonPoints starts with the four segment endpoints in the order A start, A end, B
            // start, B end, then appends the extra points. extraPoints must not be null, since its
            // Count is read.
            PolygonPoints = new List<PointF>() { SegmentAStart, SegmentAEnd, SegmentBStart, SegmentBEnd };
            if (extraPoints.Count > 0)
            {
                PolygonPoints.AddRange(extraPoints); 
            }

            // Points are ordered around the anchors' midpoint rather than the polygon's own center
            // before the polygon is added.
            Vertices = BravaTia.SulyDuonghinhhoc.ConvexHullBuilder.SortAroundCenter(PolygonPoints, Midpoint()).ToArray(); 
            Region.AddPolygon(Vertices); 
        }

        public PointF Midpoint()
        {
            return BravaTia.SulyToado.PointCalculator.Midpoint(AnchorStart, AnchorEnd);
        }
        public float InclinationDegrees()
        {
            return BravaTia.SulyDuonghinhhoc.GeometryMeasure.LineInclinationDegrees(AnchorStart, AnchorEnd);
        }
        /// <summary>
        /// Recomputed on every call from the current anchors, segment endpoints and PolygonPoints,
        /// always with Fit.Top.
        /// </summary>
        public BravaTia.eProfilevaPhoi.Component GetEntry()
        {

            return DiagonalDimensionCalculator.GetDiagonalDimension(Kind, Fit.Top, Midpoint(), InclinationDegrees(), SegmentA.GetPoints(), SegmentB.GetPoints(), PolygonPoints);

        }
        /// <summary>
        /// A highlighted shape swaps in AppBrushes.InactiveCaptionBrush. Nothing is drawn unless
        /// mode is Category2.Filled, yet Highlighted is cleared on every call, so a caller must set
        /// it again before each paint it should affect.
        /// </summary>
        public void Paint(Graphics pGrs, Category2 mode, SolidBrush brush)
        {
            SolidBrush fillBrush = brush;
            if (Highlighted)
            {
                fillBrush = AppBrushes.InactiveCaptionBrush;
            }
            if (mode == Category2.Filled)
            {
                
                pGrs.FillPath(fillBrush, Region);
                pGrs.DrawPath(AppPens.BlackPen, Region);
            }
            Highlighted = false; 
        }
        /// <summary>
        /// The point lists and both EndpointPair objects are copied; Vertices and Region stay
        /// shared with the original.
        /// </summary>
        public ConnectorShape Clone()
        {
            ConnectorShape copy = (ConnectorShape)MemberwiseClone();

            copy.ExtraPoints = ExtraPoints.ToList();
            copy.PolygonPoints = PolygonPoints.ToList();
            copy.SegmentA = SegmentA.Clone();
            copy.SegmentB = SegmentB.Clone();
            return copy;
        }
    }
}
