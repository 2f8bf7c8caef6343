/*
 * Builds the geometry for dimension annotations and then draws it. DrawnElement picks one of five
 * builders by constructor overload (aligned, fillet angle, arc length, radius or diameter), keeps
 * the built object in Inner, and for all but the fillet copies its Segments list. Draw later tests
 * Inner's runtime type and renders lines, arrowheads and labels, sized from
 * ProjectSettings.DefaultSashSize and the scale. DrawingSnapshot groups segment and element lists
 * so they can be copied. SegmentBase, ArcSegment and CircleShape hold plain segment and circle
 * data with accessory fields, and CircleShape builds its path once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using BravaTia;
using BravaTia.DuongHinhhoc;
using BravaTia.SulyBanve;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.SulyToado;

using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace BravaTia.ThanhphanBanve
{
/// <summary>
/// Pairs the drawing's segment list with its annotation elements so both can be copied together.
/// </summary>
public class DrawingSnapshot
{
    public  List<Arc> Segments;
    public List<DrawnElement> Elements;
   
    public DrawingSnapshot(List<Arc> pSegments, List<DrawnElement> plstElements)
        {
            Segments = pSegments;
            Elements = plstElements;
        }
        
        /// <summary>
        /// MemberwiseClone copies the fields, and ToList then gives the copy its own two lists.
        /// Adding to or removing from the copy's lists leaves the original unchanged, but the lists
        /// still hold the same items, so changing an element's Selected flag shows in both
        /// snapshots.
        /// </summary>
        public  DrawingSnapshot Duplicate()
        {
            
            DrawingSnapshot labanvecopy = (DrawingSnapshot)this.MemberwiseClone();
            labanvecopy.Segments = Segments.ToList();
            labanvecopy.Elements = Elements.ToList();
            return labanvecopy;

        }
    }


/// <summary>
/// Radius annotation for an arc: it records the arc's circle and the point on that circle facing
/// the anchor, and its only segment runs from the centre to the anchor.
/// </summary>
public class ArcTangent
{
   
    public float Radius;
    public PointF Center;
    public PointF NearPoint;
    public PointF Anchor;
    public List<Arc> Segments;
   
    public ArcTangent(Arc pArc, PointF pAnchor)
    {
            Anchor = pAnchor;



            Radius = pArc.Radius;
            Center = pArc.Center;

            // Intersects the line from the centre through the anchor with the arc's own circle, so
            // the hits lie on opposite sides of the centre; with centre (0,0), radius 10 and
            // anchor (20,0) they are (10,0) and (-10,0), and (10,0) is kept as nearest the anchor.
            var intersections = IntersectionCalculator.IntersectLineWithCircle(Center, pAnchor, this.Radius, Center);
            NearPoint = PointTools.NearestPointInList(pAnchor, intersections);

            Arc radiusLine = new Arc(Center, Anchor);

            Segments = new List<Arc> { radiusLine };
        }

}

/// <summary>
/// Arc-length dimension: a concentric arc through the anchor's distance from the centre, joined to
/// the measured arc's ends by two radial extension lines.
/// </summary>
public class LinearDimension
{
    
    public float DimensionValue;
    public float Span;
    public PointF StartPoint;
    public PointF EndPoint;
    public PointF StartExtension;
    public PointF EndExtension;
    public Arc Arc;
    public List<Arc> Segments;

    
    public LinearDimension(Arc pArc, PointF pAnchor)//voi pAnchor la diem dat phu kien
    {
        // Abs keeps the value positive when the arc sweeps in the negative direction.
        DimensionValue = Math.Abs(MathUtil.ArcLength(pArc.Radius, pArc.SweepAngle));

        var v_id_diem_giua = pArc.Center;
        StartPoint = pArc.Start;
        EndPoint = pArc.End;


        // The dimension arc's radius is the anchor's distance from the centre, so the arc passes
        // through the anchor point.
        Span = MathUtil.Distance(pAnchor, v_id_diem_giua);
        // Each end of the measured arc is pushed outward or inward along its own radius onto the
        // circle of radius Span. Choosing the hit nearest the original end keeps it on the same
        // side of the centre, not the opposite one.
        var startHits = IntersectionCalculator.IntersectLineWithCircle(v_id_diem_giua, StartPoint, Span, v_id_diem_giua);
        var endHits = IntersectionCalculator.IntersectLineWithCircle(v_id_diem_giua, EndPoint, Span, v_id_diem_giua);

        StartExtension = PointTools.NearestPointInList(StartPoint, startHits);
        EndExtension = PointTools.NearestPointInList(EndPoint, endHits);

        // The dimension arc uses the measured arc's Kind, so it turns the same way between the two
        // projected ends.
        Arc = new Arc(StartExtension, EndExtension,
                                                    Span, v_id_diem_giua, pArc.Kind);


        Arc startLine = new Arc(StartPoint, StartExtension);
        Arc arcPart = Arc;
        Arc endLine = new Arc(EndExtension, EndPoint);
        
        // Order is start extension line, dimension arc, end extension line.
        Segments = new List<Arc> { startLine, arcPart, endLine };
    }


}
  
    /// <summary>
    /// Linear dimension between two points, placed through an anchor point as a horizontal,
    /// vertical or diagonal measurement.
    /// </summary>
    public class AlignedDimension
    {
        public PointF PointA;
        public PointF PointB;
        public PointF Anchor;
        public PointF ExtensionA;
        public PointF ExtensionB;
        public List<Arc> Segments;
        public Dimension Kind;

        public AlignedDimension(PointF ppA, PointF ppB, PointF pAnchor, Dimension pkieukichthuoc)
        {
            PointA = ppA;
            PointB = ppB;

            Anchor = pAnchor;

            // A and B are taken as opposite corners of a rectangle (centre at their midpoint,
            // width |dx|, height |dy|), and the anchor's region around it decides the orientation.
            var center = PointCalculator.Midpoint(PointA, PointB);

            var a = Math.Abs(PointA.X - PointB.X);
            var b = Math.Abs(PointA.Y - PointB.Y);
            
            RectangleShape bounds =
                new RectangleShape(center, a, b, ProfilePoint.Custom);

            MeasureUnit position = PointPositionClassifier.ClassifyRectanglePosition(Anchor, bounds);
            // For a horizontal or vertical request the caller's choice is not kept: the anchor's
            // region picks the orientation and Kind is set from it.
            if (pkieukichthuoc == Dimension.eKichthuocDung || pkieukichthuoc == Dimension.eKichthuocNgang)
            {

                if (
               position == MeasureUnit.Option4
                || position == MeasureUnit.Option8 || position == MeasureUnit.Option1
                || position == MeasureUnit.Option12
                || position == MeasureUnit.Option14
                || position == MeasureUnit.Option6
                || position == MeasureUnit.Option10
                || position == MeasureUnit.Option3)
                {
                    // The extension points keep A's and B's X but take the anchor's Y, giving a
                    // horizontal dimension line through the anchor.
                    ExtensionA = new PointF(PointA.X, Anchor.Y);
                    ExtensionB = new PointF(PointB.X, Anchor.Y);
                    Kind = Dimension.eKichthuocNgang;
                }
                else if (
               position == MeasureUnit.Option5
                || position == MeasureUnit.Option9 || position == MeasureUnit.Option2
                || position == MeasureUnit.Option13
                || position == MeasureUnit.Option15
                || position == MeasureUnit.Option7
                || position == MeasureUnit.Option11
                || position == default(MeasureUnit))
                {
                    // Here they keep A's and B's Y and take the anchor's X, giving a vertical
                    // line; default(MeasureUnit) also lands in this branch.
                    ExtensionA = new PointF(Anchor.X, PointA.Y);
                    ExtensionB = new PointF(Anchor.X, PointB.Y);
                    Kind = Dimension.eKichthuocDung;
                }

            }
               
                // Diagonal: the anchor is projected onto line AB, and both points are shifted by
                // the projection-to-anchor offset, so the dimension line is parallel to AB and
                // passes through the anchor. With A(0,0), B(10,0) and anchor (5,3): projection
                // (5,0), offset (0,3), extensions (0,3) and (10,3).
                if (pkieukichthuoc == Dimension.eKichthuocCheo)
                {

                    LineEquation AB = LineMath.LineThrough(PointA, PointB);
                    
                    PointF projected = PointTransform.ProjectOntoLine(Anchor, AB);
                   
                    PointF offset = new PointF(Anchor.X - projected.X, Anchor.Y - projected.Y);

                    ExtensionA = new PointF(PointA.X + offset.X, PointA.Y + offset.Y);
                    ExtensionB = new PointF(PointB.X + offset.X, PointB.Y + offset.Y);

                    Kind = Dimension.eKichthuocCheo;
                }

                Arc firstLine = new Arc(PointA, ExtensionA);
                Arc dimensionLine = new Arc(ExtensionA, ExtensionB);
                Arc lastLine = new Arc(ExtensionB, PointB);

                // Order is first extension line, dimension line, second extension line.
                Segments = new List<Arc> { firstLine, dimensionLine, lastLine };
            
        }

    }
/// <summary>
/// Diameter annotation: finds the circle points on the line through the centre and the anchor,
/// nearest and farthest from the anchor.
/// </summary>
public class DiameterArc
{
    public float Radius;
    public PointF Center;
    public PointF NearPoint;
    public PointF FarPoint;
    public PointF Anchor;
    public List<Arc> Segments;

    public DiameterArc(Arc pArc, PointF pAnchor)
    {
          Anchor = pAnchor;
            Radius = pArc.Radius;
            Center = pArc.Center;
            var intersections = IntersectionCalculator.IntersectLineWithCircle(pArc.Center, pAnchor, pArc.Radius, pArc.Center);
            NearPoint = PointTools.NearestPointInList(pAnchor, intersections);
            // InvalidPoint remains the far point if every intersection lies within Step1 of the
            // near point.
            FarPoint = ModelState.InvalidPoint;


            foreach (var point in intersections)
            {
                // The first intersection not within Step1 of the near point is taken as the
                // opposite end of the diameter.
                if (!GeometryHelper.IsNear(point, NearPoint, StepValues.Step1))
                {
                    FarPoint = point;
                    break;
                }

            }

            // The single segment runs from the far end through the circle to the anchor, covering
            // the diameter plus the leader.
            Arc diameterLine = new Arc(FarPoint, pAnchor);

            Segments = new List<Arc> { diameterLine };
        }

}

/// <summary>
/// Angle annotation between two lines: a circular arc about a centre, with its radius set by the
/// anchor.
/// </summary>
public class FilletArc
{
   
    public float Radius;
    public Arc Arc;
   
    public FilletArc(Arc pFirstArc, Arc pSecondArc, PointF pCenter, PointF pAnchor)//voi pAnchor la diem dat phu kien
    {
            // When both ends of the second line lie within Step1 of the first line's direction,
            // the two lines are treated as one straight line. The given centre is then replaced by
            // the midpoint of the two facing ends, and the arc becomes a half circle.
            if (HitTest.IsNearlyCollinear(pFirstArc.Start, pFirstArc.End,
                pSecondArc.Start, StepValues.Step1)
                && HitTest.IsNearlyCollinear(pFirstArc.Start, pFirstArc.End,
                pSecondArc.End, StepValues.Step1))

            {
                var nearOnFirst = PointTools.NearestPointInList(pSecondArc.Start, pFirstArc.GetEndpoints());
                var nearOnSecond = PointTools.NearestPointInList(pFirstArc.Start, pSecondArc.GetEndpoints());

                pCenter = PointCalculator.Midpoint(nearOnFirst, nearOnSecond);

                Radius = MathUtil.Distance(pCenter, pAnchor);
                var hits = IntersectionCalculator.IntersectLineWithCircle(pFirstArc.Start,
                                                       pFirstArc.End, Radius, pCenter);
                // Indexing 0 and 1 requires the line to cross the circle at two points.
                var firstHit = hits[0];
                var secondHit = hits[1];
                Arc = new Arc(firstHit, secondHit, Radius, pCenter, Priority.Option1);

                // If the arc's midpoint and the anchor fall on different sides of the chord, the
                // ends are swapped so the half circle bulges toward the anchor.
                Tier arcSide = PointPositionClassifier.ClassifySideOfPoints(Arc.GetArcMidpoint(), firstHit, secondHit);
                Tier anchorSide = PointPositionClassifier.ClassifySideOfPoints(pAnchor, firstHit, secondHit);

                if (arcSide != anchorSide)
                {
                    Arc = new Arc(secondHit, firstHit, Radius, pCenter, Priority.Option1);
                }
            }
            else
            {

                // Radius is the centre-to-anchor distance. On each line, the circle hit nearest
                // the anchor marks the side of the angle the user pointed at.
                Radius = MathUtil.Distance(pCenter, pAnchor);
                var firstHits = IntersectionCalculator.IntersectLineWithCircle(pFirstArc.Start,
                                                      pFirstArc.End, Radius, pCenter);
                var secondHits = IntersectionCalculator.IntersectLineWithCircle(pSecondArc.Start,
                                   pSecondArc.End, Radius, pCenter);



                PointF nearFirst = PointTools.NearestPointInList(pAnchor, firstHits);
                PointF nearSecond = PointTools.NearestPointInList(pAnchor, secondHits);

                // Sorting the two hits by angle about the centre gives a consistent start and end
                // before the sweep is checked.
                var sorted = ConvexHullBuilder.SortPointsByAngle(new List<PointF> { nearFirst, nearSecond }, pCenter);

                PointF arcStart = sorted[0];

                PointF arcEnd = sorted[1];

                Arc = new Arc(arcStart, arcEnd, Radius, pCenter, Priority.Option1);

                // A sweep over 180 degrees means the arc went around the reflex side, so the ends
                // are swapped to draw the smaller angle.
                if (Arc.SweepAngle > 180)
                {
                    Arc = new Arc(arcEnd, arcStart, Radius, pCenter, Priority.Option1);
                }
            }

        }

        

    }


/// <summary>
/// One drawable annotation. Inner holds the built geometry, and Segments holds its lines for
/// callers.
/// </summary>
public class DrawnElement
{
    
   
    public Object Inner;
    public List<Arc> Segments;

    public Dimension Kind;

    /// <summary>
    /// When set, Draw uses a red pen in place of the one it is given.
    /// </summary>
    public bool Selected = false;

    public DrawnElement(PointF ppA, PointF ppB, PointF pAnchor, Dimension pkieukichthuoc)
    {
        AlignedDimension aligned = new AlignedDimension(ppA, ppB, pAnchor, pkieukichthuoc);
        Inner = aligned;
        Segments = aligned.Segments;

        Kind = aligned.Kind;
    }


    /// <summary>
    /// Segments is not assigned in this overload, so it stays null for fillet elements.
    /// </summary>
    public DrawnElement(Arc pFirstArc, Arc pSecondArc, PointF pCenter, PointF pAnchor, Dimension pkieukichthuoc)
    {
        FilletArc fillet = new FilletArc(pFirstArc, pSecondArc, pCenter, pAnchor);
        Inner = fillet;
        Kind = pkieukichthuoc;
    }

    public DrawnElement(Arc pArc, PointF pAnchor, Dimension pkieukichthuoc)
    {
        LinearDimension linear = new LinearDimension(pArc, pAnchor);
        Inner = linear;
        Segments = linear.Segments;

        Kind = pkieukichthuoc;
    }

    public DrawnElement(Arc pArc, PointF pAnchor, PointF pReference, Dimension pkieukichthuoc)
    {

        ArcTangent tangent = new ArcTangent(pArc, pAnchor);
        Inner = tangent;
        Segments = tangent.Segments;

        Kind = pkieukichthuoc;
    }

    public DrawnElement(Arc pArc, PointF pAnchor, PointF pReference, PointF pExtra, Dimension pkieukichthuoc)
    {

        DiameterArc diameter = new DiameterArc(pArc, pAnchor);
        Inner = diameter;
        Segments = diameter.Segments;

        Kind = pkieukichthuoc;

    }

    /// <summary>
    /// Draws whichever annotation Inner holds. capWidth and capHeight come from DefaultSashSize ×
    /// 0.15 × scale; a size of 100 at scale 0.5 gives 7.5 units, and the fillet and arc-length
    /// branches skip drawing when their radius is not more than three times that.
    /// </summary>
    public void Draw(Graphics pGrs, Pen pcolorPen, float pScale, PointF pViewStart, PointF pViewEnd)
    {
        var pen = pcolorPen;
            
        var brush = new SolidBrush(pen.Color);
        var capWidth = ProjectSettings.DefaultSashSize * 0.15f * pScale;
        var capHeight = ProjectSettings.DefaultSashSize * 0.15f * pScale;
        
        if (Selected)
        {
            // The replacement red pen has the default width of 1, whatever the width of the pen
            // passed in.
            pen = new Pen(Color.Red);
        }
        
   
        if (Inner is AlignedDimension)
        {
            var extensionLength = ProjectSettings.DefaultSashSize * 0.15f * pScale;
            var aligned = (AlignedDimension)Inner;
            // Offsets along A→ExtensionA and B→ExtensionB, scaled to extensionLength, let each
            // extension line overshoot the dimension line by that length.
            var offsetA = VectorMath.ScaleVectorToLength(aligned.PointA, aligned.ExtensionA, extensionLength, Placement.eNgoai_);
            var offsetB = VectorMath.ScaleVectorToLength(aligned.PointB, aligned.ExtensionB, extensionLength, Placement.eNgoai_);

            
            var tipA = new PointF(aligned.ExtensionA.X + offsetA.X, aligned.ExtensionA.Y + offsetA.Y);
            var tipB = new PointF(aligned.ExtensionB.X + offsetB.X, aligned.ExtensionB.Y + offsetB.Y);

            
            pGrs.DrawLine(pen, aligned.PointA, aligned.ExtensionA);
            pGrs.DrawLine(pen, aligned.PointB, aligned.ExtensionB);


            
            pGrs.DrawLine(pen, aligned.ExtensionA, tipA);
            pGrs.DrawLine(pen, aligned.ExtensionB, tipB);


            string text = "";
            if (Kind == Dimension.eKichthuocNgang)
            {
                // The label shows the measured axis difference rounded to one decimal; A.X = 0 and
                // B.X = 1234.56 give "1234.6". ToString follows the current culture's decimal
                // separator.
                text = Math.Round(Math.Abs(aligned.PointB.X - aligned.PointA.X), 1).ToString();
            }

            if (Kind == Dimension.eKichthuocDung)
            {
                text = Math.Round(Math.Abs(aligned.PointB.Y - aligned.PointA.Y), 1).ToString();
            }

            if (Kind == Dimension.eKichthuocCheo)
            {
                // A diagonal dimension shows the rounded straight distance from A to B.
                text = MathUtil.DistanceRounded(aligned.PointA, aligned.PointB).ToString();
            }

            DoorElevationRenderer.DrawDimensionText(pGrs, pen, aligned.ExtensionA, aligned.ExtensionB, text
            , Kind, pScale, pViewStart, pViewEnd, DrawStyles.StyleSize);
        }



        if (Inner is FilletArc)
        {
            var fillet = (FilletArc)Inner;
            if (fillet.Radius > 3 * capWidth)
            {
                var arc = fillet.Arc;

                arc.Draw(pGrs, pen);

                // The label anchor is the arc's start rotated by half the sweep about the centre,
                // which is the arc's midpoint.
                var labelPoint = PointTransform.RotatePoint(arc.Start, arc.Center, arc.SweepAngle / 2);

                DoorElevationRenderer.DrawArcEnds(pGrs, brush, capWidth, capHeight, pScale, arc);
                string angleText = Math.Round(arc.SweepAngle, 1) + " °";
                DoorElevationRenderer.DrawLeaderLabel(pGrs, pScale, pViewStart, pViewEnd, angleText, labelPoint, arc.Center);
            }
        }


        if (Inner is LinearDimension)
        {
            var linear = (LinearDimension)Inner;
            if (linear.Span > 3 * capWidth
                )

            {
                var arc = linear.Arc;

                pGrs.DrawLine(pen, linear.StartPoint, linear.StartExtension);
                pGrs.DrawLine(pen, linear.EndPoint, linear.EndExtension);
                arc.Draw(pGrs, pen);

                DoorElevationRenderer.DrawArcEnds(pGrs, brush, capWidth, capHeight, pScale, arc);
                string lengthText = Math.Round(linear.DimensionValue, 1) + " mm";
                // Same midpoint rule as the fillet label: the start point rotated half the sweep
                // about the centre.
                PointF labelPoint = PointTransform.RotatePoint(arc.Start, arc.Center,
                                                     arc.SweepAngle / 2);

                DoorElevationRenderer.DrawLeaderLabel(pGrs, pScale, pViewStart, pViewEnd, lengthText, labelPoint, arc.Center);
            }
        }

        if (Inner is ArcTangent)
        {
            var tangent = (ArcTangent)Inner;
            float radius = tangent.Radius;
            PointF center = tangent.Center;
            PointF nearPoint = tangent.NearPoint;
            PointF anchor = tangent.Anchor;
            pGrs.DrawLine(pen, center, nearPoint);
            pGrs.DrawLine(pen, nearPoint, anchor);

            // The arrowhead helper can return null, and the polygon is filled only when it does
            // not.
            var arrowHead = DoorElevationRenderer.ComputeSwingArc(radius, center, nearPoint, anchor, capWidth, capHeight, pScale);
            if (arrowHead != null)
            {
                pGrs.FillPolygon(brush, arrowHead);
            }

            string radiusText = "R " + Math.Round(radius, 1);
            
            DoorElevationRenderer.DrawAngledLeaderLabel(pGrs, pScale, pViewStart, pViewEnd, radiusText, center, nearPoint, anchor);
        }


        if (Inner is DiameterArc)
        {
            var diameter = (DiameterArc)Inner;
            PointF nearPoint = diameter.NearPoint;
            PointF farPoint = diameter.FarPoint;
            float radius = diameter.Radius;
     
            PointF center = diameter.Center;

            PointF anchor = diameter.Anchor;
            // One line spans the diameter, and a second joins the near end to the anchor where the
            // label sits.
            pGrs.DrawLine(pen, nearPoint, farPoint);
            pGrs.DrawLine(pen, nearPoint, anchor);

            DoorElevationRenderer.DrawHingeCaps(pGrs, brush, nearPoint, farPoint, capWidth, capHeight, Kind, pScale);
            // The number after the diameter sign is twice the radius.
            string diameterText = "Φ " + Math.Round(2 * radius, 1).ToString();
            
            DoorElevationRenderer.DrawAngledLeaderLabel(pGrs, pScale, pViewStart, pViewEnd, diameterText, center, nearPoint, anchor);
        }
    }

}


/// <summary>
/// Thành phần vẽ ứng vơi 1 phụ kiện
/// </summary>
public class SegmentBase
{
    
   
    public PointF PointA;
    public PointF PointB;
    public PointF Midpoint;
    public float Length;
    public Dimension Kind;
    public Anchor Style;
    public float Weight;
    public DrawingMode Layer;
    

    /// <summary>
    /// Midpoint and Length are computed once here, so assigning PointA or PointB later does not
    /// update them; Length uses the rounded distance.
    /// </summary>
    public SegmentBase(PointF ppA, PointF ppB, Dimension pKind, Anchor pStyle, float pWeight, DrawingMode pLayer)
    {
       

        PointA = ppA;
        PointB = ppB;
        Midpoint = PointCalculator.Midpoint(ppA, ppB);
        Length = MathUtil.DistanceRounded(ppA, ppB);
        Kind = pKind;
        Style = pStyle;
        Weight = pWeight;
        Layer = pLayer;
    }
}

/// <summary>
/// Adds a radius and accessory data to a segment; AccessoryCode is taken from the r_xaydung
/// argument.
/// </summary>
public class ArcSegment : SegmentBase
{
 

    
    public float Radius;
    public DoorType Accessory;
    public int AccessoryCode;
    
    public ArcSegment(PointF ppA, PointF ppB, float pR, Dimension pKind, Anchor pStyle, DoorType pAccessory,
         float pWeight, DrawingMode pLayer, int r_xaydung)
        : base(ppA,ppB, pKind, pStyle,pWeight,pLayer)
    {
        
        Radius = pR;
        Accessory = pAccessory;
        AccessoryCode = r_xaydung;

    }

}

public class CircleShape
{
    public PointF Center;
    public float Radius;
    public int AccessoryCode;
    public GraphicsPath Path;
    public DoorType Accessory;
    
    public CircleShape(PointF pptam, float pR, int pmaPhukien, DoorType pAccessory)
    {
        Center = pptam;
        Radius = pR;
        AccessoryCode = pmaPhukien;
        Accessory = pAccessory;
        Path = new GraphicsPath();

        // A square of side 2R centred on Center, with a 0–360 degree arc, traces a full circle.
        RectangleF bounds = new RectangleF(Center.X - Radius, Center.Y - Radius, 2 * Radius, 2 * Radius);
        Path.AddArc(bounds, 0f, 360f);
    }



    /// <summary>
    /// Draws with a black pen the path built in the constructor, so changing Center or Radius
    /// afterward does not change what is drawn.
    /// </summary>
    public void Draw(Graphics pGrs)
    {
        pGrs.DrawPath(Pens.Black, Path);
    }
}

}
