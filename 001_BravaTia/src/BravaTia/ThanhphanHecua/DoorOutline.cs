/*
 * Builds the drawable outline of one door or opening from up to twelve vertices and up to two
 * circles, selected by an integer shape code. All the work happens in the constructor. It copies
 * the inputs into public fields and derives the width, height, perimeter and bounding rectangle
 * from Vertex1, Vertex2 and Vertex4. It always builds FramePath, then picks one branch by
 * ShapeType to fill OutlinePath and OutlinePoints. Handled codes up to 53 give straight-edged
 * polygons, handled codes from 61 to 74 add arcs on the circle around Center, and handled codes
 * from 81 to 95 can also use a second circle around Center2. After construction the object is only
 * read: ToPointList copies the chosen vertex list and GetMidpoint recomputes a centre point.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Linq;
using BravaTia.SulyToado;
using BravaTia.SulyDuonghinhhoc;
using BravaTia;
namespace BravaTia.ThanhphanHecua
{
    /// <summary>
    /// Holds both the inputs and the derived geometry as public mutable fields; nothing recomputes
    /// the paths when a field changes later, so Width, Bounds, OutlinePath and the rest reflect
    /// only the values passed to the constructor.
    /// </summary>
    public class DoorOutline
    {
        /// <summary>
        /// Shape code copied from the constructor argument; only the values tested in the
        /// constructor produce an outline, and any other value, such as 0, leaves OutlinePath empty
        /// and OutlinePoints null.
        /// </summary>
        public int ShapeType = 0;
        /// <summary>
        /// The shape-specific figure, made of straight edges and, for the arc codes, circular arcs;
        /// it is always created, even when no branch adds anything to it.
        /// </summary>
        public GraphicsPath OutlinePath = null;
        /// <summary>
        /// The four-corner polygon Vertex4, Vertex1, Vertex2, Vertex3, built the same way for every
        /// shape code, so it gives the full frame behind whatever outline is chosen.
        /// </summary>
        public GraphicsPath FramePath = null;
        /// <summary>
        /// Vertex1 to Vertex4 act as corners (Width uses Vertex1 and Vertex2, Height uses Vertex1
        /// and Vertex4), while Vertex5 to Vertex12 are further points that each shape code links in
        /// its own order; a code may ignore most of them.
        /// </summary>
        public PointF Vertex1, Vertex2, Vertex3, Vertex4, Vertex5, Vertex6, Vertex7, Vertex8, Vertex9, Vertex10, Vertex11, Vertex12;
        /// <summary>
        /// Signed differences, not absolute values: with Vertex1 at (0,0), Vertex2 at (100,0) and
        /// Vertex4 at (0,200), Width is 100 and Height 200, but swapping Vertex1 and Vertex2 would
        /// give a Width of -100.
        /// </summary>
        public float Width, Height;
        /// <summary>
        /// The vertex list that matches the chosen outline; for arc codes it holds only the arc end
        /// points (plus TopMidPoint for 61, 63 and 64), not points along the curve. It stays null
        /// for unhandled codes.
        /// </summary>
        public PointF[] OutlinePoints;
        /// <summary>
        /// Built from Vertex1 plus Width and Height, so it is the axis-aligned box of the frame
        /// only when Vertex1 is the top-left corner and both sizes are positive.
        /// </summary>
        public RectangleF Bounds;
        /// <summary>
        /// Perimeter belongs to the Width by Height box, not to the chosen outline; for the 100 by
        /// 200 example it is (100 + 200) * 2 = 600. Radius, CenterX and CenterY describe the first
        /// circle used by the arc codes.
        /// </summary>
        public float Perimeter, Radius, CenterX, CenterY;
        /// <summary>
        /// Center starts at ModelState.InvalidPoint, but the constructor always overwrites it with
        /// the passed centre, and for shape code 1 replaces it again with the midpoint of Vertex1
        /// and Vertex3. TopMidPoint lies on the Vertex1 edge, halfway across Width.
        /// </summary>
        public PointF Center = ModelState.InvalidPoint, TopMidPoint;
        /// <summary>
        /// The second circle, read only by codes from 81 upward to build the bounding square g for
        /// arcs through Vertex7 and Vertex8.
        /// </summary>
        public float Radius2, Center2X, Center2Y;
        /// <summary>
        /// As with Center, the initializer is always replaced by the constructor's center2
        /// argument, so the caller decides what this holds even when no second circle is used.
        /// </summary>
        public PointF Center2 = ModelState.InvalidPoint;
        /// <summary>
        /// Scratch values for the arcs being built: startAngle with sweepAngle or arcSweep go with
        /// the arc from Vertex5, and startAngle2 with sweepAngle2 go with the arc from Vertex7.
        /// Only arc branches write them, and only those same branches read them.
        /// </summary>
        float startAngle, sweepAngle, arcSweep, startAngle2, sweepAngle2;
        /// <summary>
        /// Takes the shape code, twelve points, the first circle as radius pR and centre pptam, and
        /// the second circle as radius pR2 and centre center2; every argument is stored even when
        /// the chosen code uses none of the circle values. The sizes are computed before
        /// TopMidPoint, Bounds and Perimeter because all three depend on them.
        /// </summary>
        public DoorOutline(int shapeType, System.Drawing.PointF pp1, System.Drawing.PointF pp2, System.Drawing.PointF pp3, System.Drawing.PointF pp4, System.Drawing.PointF pp5, System.Drawing.PointF pp6, System.Drawing.PointF pp7, System.Drawing.PointF pp8, System.Drawing.PointF pp9, System.Drawing.PointF pp10, System.Drawing.PointF pp11, System.Drawing.PointF pp12, float pR, System.Drawing.PointF pptam, float pR2, System.Drawing.PointF center2)
        {
            ShapeType = shapeType;
            Vertex1 = pp1;
            Vertex2 = pp2;
            Vertex3 = pp3;
            Vertex4 = pp4;
            Vertex5 = pp5;
            Vertex6 = pp6;
            Vertex7 = pp7;
            Vertex8 = pp8;
            Vertex9 = pp9;
            Vertex10 = pp10;
            Vertex11 = pp11;
            Vertex12 = pp12;
            Vertex1 = pp1;
            Vertex2 = pp2;
            Vertex3 = pp3;
            Vertex4 = pp4;
            Vertex5 = pp5;
            Vertex6 = pp6;
            Vertex7 = pp7;
            Vertex8 = pp8;
            Vertex9 = pp9;
            Vertex10 = pp10;
            Vertex11 = pp11;
            Vertex12 = pp12;
            Radius = pR;
            Center = pptam;
            // CenterX and CenterY copy the passed centre and are not updated when shape code 1
            // later moves Center, so the arc bounding squares always use pptam.
            CenterX = Center.X;
            CenterY = Center.Y;
            Width = Vertex2.X - Vertex1.X;
            Height = Vertex4.Y - Vertex1.Y;
            // Example: with Vertex1 at (0,0) and Width 100, this is (50,0).
            TopMidPoint = new PointF(Vertex1.X + Width / 2, Vertex1.Y);
            Radius2 = pR2;
            Center2 = center2;
            Center2X = Center2.X;
            Center2Y = Center2.Y;
            Perimeter = (Width + Height) * 2;
            Bounds = new RectangleF(Vertex1.X, Vertex1.Y, Width, Height);
            OutlinePath = new GraphicsPath();
            FramePath = new GraphicsPath();
            // AddPolygon closes the four points into one figure, so FramePath needs no CloseFigure
            // call.
            FramePath.AddPolygon(new PointF[] { Vertex4, Vertex1, Vertex2, Vertex3 });
            // The tests below are separate ifs on exact values or on disjoint ranges, so at most
            // one branch fills OutlinePath; an unmatched code leaves the path empty and
            // OutlinePoints null.
            if (ShapeType == 1)
            {
                // Only this code recentres Center, using the midpoint of the diagonal from Vertex1
                // to Vertex3.
                Center = PointCalculator.Midpoint(Vertex1, Vertex3);
                OutlinePoints = new PointF[] { Vertex4, Vertex1, Vertex2, Vertex3 };
                // AddLines leaves the figure open with three edges, Vertex4 to Vertex1 to Vertex2
                // to Vertex3; the CloseFigure at the end of the constructor adds the fourth edge
                // back to Vertex4.
                OutlinePath.AddLines(OutlinePoints);
            }
            if (ShapeType == 2)
            {
                // The last point repeats the first; AddPolygon closes the figure anyway, so the
                // repeat only makes OutlinePoints a closed ring. Compared with the frame, the
                // corner Vertex2 is replaced by the path through Vertex7, Vertex9 and Vertex8.
                OutlinePoints = new PointF[] { Vertex4, Vertex1, Vertex7, Vertex9, Vertex8, Vertex3, Vertex4 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 3)
            {
                // Compared with the frame, the corner Vertex1 is replaced by the path Vertex5,
                // Vertex7, Vertex6.
                OutlinePoints = new PointF[] { Vertex4, Vertex5, Vertex7, Vertex6, Vertex2, Vertex3, Vertex4 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            // Codes 50 to 53 are closed quadrilaterals that each take two frame corners and two of
            // Vertex5 to Vertex9; their place in the sequence of checks does not matter because
            // each test is an exact match.
            if (ShapeType == 50)
            {
                OutlinePoints = new PointF[] { Vertex1, Vertex7, Vertex9, Vertex4, Vertex1 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 51)
            {
                OutlinePoints = new PointF[] { Vertex6, Vertex7, Vertex3, Vertex2, Vertex6 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 52)
            {
                OutlinePoints = new PointF[] { Vertex3, Vertex4, Vertex9, Vertex8, Vertex3 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 53)
            {
                OutlinePoints = new PointF[] { Vertex5, Vertex7, Vertex3, Vertex4, Vertex5 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 4)
            {
                // Unlike its neighbours, this array does not repeat its first point; AddPolygon
                // still closes the figure, but OutlinePoints holds four distinct points rather
                // than a closed ring of five.
                OutlinePoints = new PointF[] { Vertex4, Vertex5, Vertex6, Vertex3 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 5)
            {
                OutlinePoints = new PointF[] { Vertex4, Vertex7, Vertex8, Vertex3, Vertex4 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 6)
            {
                OutlinePoints = new PointF[] { Vertex4, Vertex5, Vertex6, Vertex2, Vertex3, Vertex4 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 7)
            {
                OutlinePoints = new PointF[] { Vertex4, Vertex1, Vertex7, Vertex8, Vertex3, Vertex4 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 8)
            {
                // Codes 8 and 9 are triangles: one frame corner (Vertex3 or Vertex4) joined to two
                // of the extra points.
                OutlinePoints = new PointF[] { Vertex5, Vertex6, Vertex3, Vertex5 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 9)
            {
                OutlinePoints = new PointF[] { Vertex4, Vertex7, Vertex8, Vertex4 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 10)
            {
                // From here several codes join the corners Vertex1 and Vertex2 with Vertex9 to
                // Vertex12; code 10, for example, is the quadrilateral Vertex1, Vertex2, Vertex11,
                // Vertex12.
                OutlinePoints = new PointF[] { Vertex1, Vertex2, Vertex11, Vertex12, Vertex1 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 11)
            {
                OutlinePoints = new PointF[] { Vertex1, Vertex2, Vertex9, Vertex10, Vertex1 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 12)
            {
                OutlinePoints = new PointF[] { Vertex1, Vertex2, Vertex3, Vertex11, Vertex12, Vertex1 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 13)
            {
                OutlinePoints = new PointF[] { Vertex1, Vertex2, Vertex9, Vertex10, Vertex4, Vertex1 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 14)
            {
                // Codes 14 and 15 are triangles on a single corner: Vertex2 with Vertex11 and
                // Vertex12, or Vertex1 with Vertex9 and Vertex10.
                OutlinePoints = new PointF[] { Vertex2, Vertex11, Vertex12, Vertex2 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 15)
            {
                OutlinePoints = new PointF[] { Vertex1, Vertex9, Vertex10, Vertex1 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 16)
            {
                OutlinePoints = new PointF[] { Vertex5, Vertex6, Vertex2, Vertex3, Vertex5 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 17)
            {
                OutlinePoints = new PointF[] { Vertex4, Vertex1, Vertex7, Vertex8, Vertex4 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 18)
            {
                OutlinePoints = new PointF[] { Vertex4, Vertex5, Vertex6, Vertex7, Vertex8, Vertex3, Vertex4 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 19)
            {
                // Code 19 uses only Vertex5 to Vertex8 and no frame corner, so its outline need
                // not touch the frame at all.
                OutlinePoints = new PointF[] { Vertex5, Vertex6, Vertex7, Vertex8, Vertex5 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 20)
            {
                OutlinePoints = new PointF[] { Vertex2, Vertex3, Vertex11, Vertex12, Vertex5, Vertex6, Vertex2 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 21)
            {
                OutlinePoints = new PointF[] { Vertex1, Vertex7, Vertex8, Vertex9, Vertex10, Vertex4, Vertex1 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 22)
            {
                OutlinePoints = new PointF[] { Vertex2, Vertex3, Vertex11, Vertex12, Vertex2 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 23)
            {
                OutlinePoints = new PointF[] { Vertex1, Vertex9, Vertex10, Vertex4, Vertex1 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 24)
            {
                OutlinePoints = new PointF[] { Vertex1, Vertex2, Vertex9, Vertex10, Vertex11, Vertex12, Vertex1 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 25)
            {
                // Likewise, code 25 uses only Vertex9 to Vertex12.
                OutlinePoints = new PointF[] { Vertex9, Vertex10, Vertex11, Vertex12, Vertex9 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 26)
            {
                OutlinePoints = new PointF[] { Vertex3, Vertex5, Vertex6, Vertex7, Vertex8, Vertex3 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 27)
            {
                OutlinePoints = new PointF[] { Vertex4, Vertex5, Vertex6, Vertex7, Vertex8, Vertex4 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 28)
            {
                OutlinePoints = new PointF[] { Vertex5, Vertex6, Vertex11, Vertex12, Vertex5 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 29)
            {
                OutlinePoints = new PointF[] { Vertex7, Vertex8, Vertex9, Vertex10, Vertex7 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 30)
            {
                OutlinePoints = new PointF[] { Vertex5, Vertex6, Vertex2, Vertex11, Vertex12, Vertex5 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 31)
            {
                OutlinePoints = new PointF[] { Vertex7, Vertex8, Vertex9, Vertex10, Vertex1, Vertex7 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 32)
            {
                OutlinePoints = new PointF[] { Vertex3, Vertex11, Vertex12, Vertex5, Vertex6, Vertex3 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 33)
            {
                OutlinePoints = new PointF[] { Vertex4, Vertex7, Vertex8, Vertex9, Vertex10, Vertex4 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 34)
            {
                OutlinePoints = new PointF[] { Vertex1, Vertex9, Vertex10, Vertex11, Vertex12, Vertex1 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            if (ShapeType == 35)
            {
                OutlinePoints = new PointF[] { Vertex2, Vertex9, Vertex10, Vertex11, Vertex12, Vertex2 };
                OutlinePath.AddPolygon(OutlinePoints);
            }
            // Arc codes with a single circle. The bounding square c is centred on (CenterX,
            // CenterY) with side 2 * Radius, which makes AddArc draw a circular arc; for example,
            // centre (50,20) and Radius 30 give the square at (20,-10), 60 by 60. Codes in this
            // range with no branch below leave the path empty.
            if (61 <= ShapeType & ShapeType <= 75)
            {
                RectangleF c = new RectangleF(CenterX - Radius, CenterY - Radius, 2 * Radius, 2 * Radius);
                if (ShapeType == 61)
                {
                    // The start and sweep go to AddArc, which measures degrees clockwise from the
                    // positive x axis in GDI+'s y-down coordinates; the arc begins at Vertex5 and
                    // ends at Vertex8 only when both lie on the circle.
                    startAngle = GeometryMeasure.PolarAngleDegrees(Center, Vertex5);
                    arcSweep = GeometryMeasure.SweepAngleDegrees(Center, Vertex5, Vertex8);
                    // Within an open figure GDI+ joins each new segment to the end of the previous
                    // one, so the chord from Vertex8 to Vertex5 attaches to the arc end, and
                    // CloseFigure later joins Vertex5 to the arc start; when the points lie on the
                    // circle these joins have zero length.
                    OutlinePath.AddArc(c, startAngle, arcSweep);
                    OutlinePath.AddLine(Vertex8, Vertex5);
                    // The list gives the arc only by its ends and TopMidPoint, so it is a coarse
                    // outline rather than points along the curve.
                    OutlinePoints = new PointF[] { Vertex5, TopMidPoint, Vertex8 };
                }
                if (ShapeType == 63)
                {
                    startAngle = GeometryMeasure.PolarAngleDegrees(Center, Vertex5);
                    arcSweep = GeometryMeasure.SweepAngleDegrees(Center, Vertex5, Vertex8);
                    OutlinePath.AddArc(c, startAngle, arcSweep);
                    // Instead of the chord, the arc is closed through the corners Vertex3 and
                    // Vertex4 back to Vertex5.
                    OutlinePath.AddLine(Vertex8, Vertex3);
                    OutlinePath.AddLine(Vertex3, Vertex4);
                    OutlinePath.AddLine(Vertex4, Vertex5);
                    OutlinePoints = new PointF[] { Vertex3, Vertex4, Vertex5, TopMidPoint, Vertex8 };
                }
                if (ShapeType == 64)
                {
                    // Builds the same path and point list as code 63.
                    startAngle = GeometryMeasure.PolarAngleDegrees(Center, Vertex5);
                    arcSweep = GeometryMeasure.SweepAngleDegrees(Center, Vertex5, Vertex8);
                    OutlinePath.AddArc(c, startAngle, arcSweep);
                    OutlinePath.AddLine(Vertex8, Vertex3);
                    OutlinePath.AddLine(Vertex3, Vertex4);
                    OutlinePath.AddLine(Vertex4, Vertex5);
                    OutlinePoints = new PointF[] { Vertex3, Vertex4, Vertex5, TopMidPoint, Vertex8 };
                }
                if (ShapeType == 65)
                {
                    startAngle = GeometryMeasure.PolarAngleDegrees(Center, Vertex5);
                    sweepAngle = GeometryMeasure.SweepAngleDegrees(Center, Vertex5, Vertex6);
                    startAngle2 = GeometryMeasure.PolarAngleDegrees(Center, Vertex7);
                    sweepAngle2 = GeometryMeasure.SweepAngleDegrees(Center, Vertex7, Vertex8);
                    // Two arcs on the same circle, Vertex5 to Vertex6 and Vertex7 to Vertex8;
                    // adding the second to the open figure makes GDI+ insert a straight segment
                    // from the end of the first arc to the start of the second, which forms the
                    // Vertex6 to Vertex7 edge.
                    OutlinePath.AddArc(c, startAngle, sweepAngle);
                    OutlinePath.AddArc(c, startAngle2, sweepAngle2);
                    OutlinePath.AddLine(Vertex8, Vertex5);
                    OutlinePoints = new PointF[] { Vertex5, Vertex6, Vertex7, Vertex8 };
                }
                if (ShapeType == 66)
                {
                    startAngle = GeometryMeasure.PolarAngleDegrees(Center, Vertex5);
                    sweepAngle = GeometryMeasure.SweepAngleDegrees(Center, Vertex5, Vertex6);
                    startAngle2 = GeometryMeasure.PolarAngleDegrees(Center, Vertex7);
                    sweepAngle2 = GeometryMeasure.SweepAngleDegrees(Center, Vertex7, Vertex8);
                    OutlinePath.AddArc(c, startAngle, sweepAngle);
                    OutlinePath.AddArc(c, startAngle2, sweepAngle2);
                    // Same two arcs as code 65, but closed through Vertex3 and Vertex4, just as
                    // code 63 relates to code 61.
                    OutlinePath.AddLine(Vertex8, Vertex3);
                    OutlinePath.AddLine(Vertex3, Vertex4);
                    OutlinePath.AddLine(Vertex4, Vertex5);
                    OutlinePoints = new PointF[] { Vertex3, Vertex4, Vertex5, Vertex6, Vertex7, Vertex8 };
                }
                if (ShapeType == 67)
                {
                    startAngle = GeometryMeasure.PolarAngleDegrees(Center, Vertex5);
                    sweepAngle = GeometryMeasure.SweepAngleDegrees(Center, Vertex5, Vertex6);
                    OutlinePath.AddArc(c, startAngle, sweepAngle);
                    // Codes 67 and 68 are single arcs closed through one corner: the Vertex5 to
                    // Vertex6 arc with Vertex3 for 67, and the Vertex7 to Vertex8 arc with Vertex4
                    // for 68.
                    OutlinePath.AddLine(Vertex6, Vertex3);
                    OutlinePath.AddLine(Vertex3, Vertex5);
                    OutlinePoints = new PointF[] { Vertex3, Vertex5, Vertex6 };
                }
                if (ShapeType == 68)
                {
                    // Only the second angle pair is filled here because this arc starts at
                    // Vertex7; it still uses circle c around Center.
                    startAngle2 = GeometryMeasure.PolarAngleDegrees(Center, Vertex7);
                    sweepAngle2 = GeometryMeasure.SweepAngleDegrees(Center, Vertex7, Vertex8);
                    OutlinePath.AddArc(c, startAngle2, sweepAngle2);
                    OutlinePath.AddLine(Vertex8, Vertex4);
                    OutlinePath.AddLine(Vertex4, Vertex7);
                    OutlinePoints = new PointF[] { Vertex4, Vertex7, Vertex8 };
                }
                if (ShapeType == 69)
                {
                    startAngle = GeometryMeasure.PolarAngleDegrees(Center, Vertex5);
                    sweepAngle = GeometryMeasure.SweepAngleDegrees(Center, Vertex5, Vertex6);
                    OutlinePath.AddArc(c, startAngle, sweepAngle);
                    // Codes 69 and 71 close the Vertex5 arc by way of Vertex2; 69 passes three
                    // corners and 71 two.
                    OutlinePath.AddLine(Vertex6, Vertex2);
                    OutlinePath.AddLine(Vertex2, Vertex3);
                    OutlinePath.AddLine(Vertex3, Vertex4);
                    OutlinePath.AddLine(Vertex4, Vertex5);
                    OutlinePoints = new PointF[] { Vertex2, Vertex3, Vertex4, Vertex5, Vertex6 };
                }
                if (ShapeType == 70)
                {
                    startAngle2 = GeometryMeasure.PolarAngleDegrees(Center, Vertex7);
                    sweepAngle2 = GeometryMeasure.SweepAngleDegrees(Center, Vertex7, Vertex8);
                    OutlinePath.AddArc(c, startAngle2, sweepAngle2);
                    // Codes 70 and 72 mirror 69 and 71 with the Vertex7 arc and the corner
                    // Vertex1.
                    OutlinePath.AddLine(Vertex8, Vertex3);
                    OutlinePath.AddLine(Vertex3, Vertex4);
                    OutlinePath.AddLine(Vertex4, Vertex1);
                    OutlinePath.AddLine(Vertex1, Vertex7);
                    OutlinePoints = new PointF[] { Vertex3, Vertex4, Vertex1, Vertex7, Vertex8 };
                }
                if (ShapeType == 71)
                {
                    startAngle = GeometryMeasure.PolarAngleDegrees(Center, Vertex5);
                    sweepAngle = GeometryMeasure.SweepAngleDegrees(Center, Vertex5, Vertex6);
                    OutlinePath.AddArc(c, startAngle, sweepAngle);
                    OutlinePath.AddLine(Vertex6, Vertex2);
                    OutlinePath.AddLine(Vertex2, Vertex3);
                    OutlinePath.AddLine(Vertex3, Vertex5);
                    OutlinePoints = new PointF[] { Vertex2, Vertex3, Vertex5, Vertex6 };
                }
                if (ShapeType == 72)
                {
                    startAngle2 = GeometryMeasure.PolarAngleDegrees(Center, Vertex7);
                    sweepAngle2 = GeometryMeasure.SweepAngleDegrees(Center, Vertex7, Vertex8);
                    OutlinePath.AddArc(c, startAngle2, sweepAngle2);
                    OutlinePath.AddLine(Vertex8, Vertex4);
                    OutlinePath.AddLine(Vertex4, Vertex1);
                    OutlinePath.AddLine(Vertex1, Vertex7);
                    OutlinePoints = new PointF[] { Vertex1, Vertex7, Vertex8, Vertex4 };
                }
                if (ShapeType == 73)
                {
                    startAngle = GeometryMeasure.PolarAngleDegrees(Center, Vertex5);
                    sweepAngle = GeometryMeasure.SweepAngleDegrees(Center, Vertex5, Vertex6);
                    startAngle2 = GeometryMeasure.PolarAngleDegrees(Center, Vertex7);
                    sweepAngle2 = GeometryMeasure.SweepAngleDegrees(Center, Vertex7, Vertex8);
                    OutlinePath.AddArc(c, startAngle, sweepAngle);
                    OutlinePath.AddArc(c, startAngle2, sweepAngle2);
                    // Codes 73 and 74 keep both arcs and close through one corner: Vertex3 for 73,
                    // Vertex4 for 74.
                    OutlinePath.AddLine(Vertex8, Vertex3);
                    OutlinePath.AddLine(Vertex3, Vertex5);
                    OutlinePoints = new PointF[] { Vertex3, Vertex5, Vertex6, Vertex7, Vertex8 };
                }
                if (ShapeType == 74)
                {
                    startAngle = GeometryMeasure.PolarAngleDegrees(Center, Vertex5);
                    sweepAngle = GeometryMeasure.SweepAngleDegrees(Center, Vertex5, Vertex6);
                    startAngle2 = GeometryMeasure.PolarAngleDegrees(Center, Vertex7);
                    sweepAngle2 = GeometryMeasure.SweepAngleDegrees(Center, Vertex7, Vertex8);
                    OutlinePath.AddArc(c, startAngle, sweepAngle);
                    OutlinePath.AddArc(c, startAngle2, sweepAngle2);
                    OutlinePath.AddLine(Vertex8, Vertex4);
                    OutlinePath.AddLine(Vertex4, Vertex5);
                    OutlinePoints = new PointF[] { Vertex4, Vertex5, Vertex6, Vertex7, Vertex8 };
                }
            }
            // Two-circle codes: every value from 81 upward enters this block, but only the listed
            // codes add anything. Square e surrounds the first circle and g the second, both built
            // like c; arcs through Vertex5 and Vertex6 use Center and e, and arcs through Vertex7
            // and Vertex8 use Center2 and g.
            if (ShapeType >= 81)
            {
                RectangleF e = new RectangleF(CenterX - Radius, CenterY - Radius, 2 * Radius, 2 * Radius);
                // Example: Center2 at (150,20) with Radius2 30 gives g at (120,-10), 60 by 60.
                RectangleF g = new RectangleF(Center2X - Radius2, Center2Y - Radius2, 2 * Radius2, 2 * Radius2);
                if (ShapeType == 81)
                {
                    startAngle = GeometryMeasure.PolarAngleDegrees(Center, Vertex5);
                    sweepAngle = GeometryMeasure.SweepAngleDegrees(Center, Vertex5, Vertex6);
                    startAngle2 = GeometryMeasure.PolarAngleDegrees(Center2, Vertex7);
                    sweepAngle2 = GeometryMeasure.SweepAngleDegrees(Center2, Vertex7, Vertex8);
                    OutlinePath.AddArc(e, startAngle, sweepAngle);
                    // As in code 65, the straight join from the end of the arc on e to the start
                    // of the arc on g comes from both arcs sharing one open figure.
                    OutlinePath.AddArc(g, startAngle2, sweepAngle2);
                    OutlinePath.AddLine(Vertex8, Vertex5);
                    OutlinePoints = new PointF[] { Vertex5, Vertex6, Vertex7, Vertex8 };
                }
                if (ShapeType == 82)
                {
                    startAngle = GeometryMeasure.PolarAngleDegrees(Center, Vertex5);
                    sweepAngle = GeometryMeasure.SweepAngleDegrees(Center, Vertex5, Vertex6);
                    startAngle2 = GeometryMeasure.PolarAngleDegrees(Center2, Vertex7);
                    sweepAngle2 = GeometryMeasure.SweepAngleDegrees(Center2, Vertex7, Vertex8);
                    OutlinePath.AddArc(e, startAngle, sweepAngle);
                    OutlinePath.AddArc(g, startAngle2, sweepAngle2);
                    OutlinePath.AddLine(Vertex8, Vertex3);
                    OutlinePath.AddLine(Vertex3, Vertex5);
                    OutlinePoints = new PointF[] { Vertex3, Vertex5, Vertex6, Vertex7, Vertex8 };
                }
                if (ShapeType == 83)
                {
                    startAngle = GeometryMeasure.PolarAngleDegrees(Center, Vertex5);
                    sweepAngle = GeometryMeasure.SweepAngleDegrees(Center, Vertex5, Vertex6);
                    // Codes 83, 86 and 92 use only the first circle and build the same paths as
                    // 71, 67 and 69, with angles measured from Center and drawn in e.
                    OutlinePath.AddArc(e, startAngle, sweepAngle);
                    OutlinePath.AddLine(Vertex6, Vertex2);
                    OutlinePath.AddLine(Vertex2, Vertex3);
                    OutlinePath.AddLine(Vertex3, Vertex5);
                    OutlinePoints = new PointF[] { Vertex2, Vertex3, Vertex5, Vertex6 };
                }
                if (ShapeType == 84)
                {
                    startAngle = GeometryMeasure.PolarAngleDegrees(Center, Vertex5);
                    sweepAngle = GeometryMeasure.SweepAngleDegrees(Center, Vertex5, Vertex6);
                    startAngle2 = GeometryMeasure.PolarAngleDegrees(Center2, Vertex7);
                    sweepAngle2 = GeometryMeasure.SweepAngleDegrees(Center2, Vertex7, Vertex8);
                    OutlinePath.AddArc(e, startAngle, sweepAngle);
                    OutlinePath.AddArc(g, startAngle2, sweepAngle2);
                    OutlinePath.AddLine(Vertex8, Vertex4);
                    OutlinePath.AddLine(Vertex4, Vertex5);
                    OutlinePoints = new PointF[] { Vertex4, Vertex5, Vertex6, Vertex7, Vertex8 };
                }
                if (ShapeType == 85)
                {
                    startAngle2 = GeometryMeasure.PolarAngleDegrees(Center2, Vertex7);
                    sweepAngle2 = GeometryMeasure.SweepAngleDegrees(Center2, Vertex7, Vertex8);
                    // Codes 85, 87 and 93 use only the second circle and follow 72, 68 and 70, but
                    // on circle g around Center2.
                    OutlinePath.AddArc(g, startAngle2, sweepAngle2);
                    OutlinePath.AddLine(Vertex8, Vertex4);
                    OutlinePath.AddLine(Vertex4, Vertex1);
                    OutlinePath.AddLine(Vertex1, Vertex7);
                    OutlinePoints = new PointF[] { Vertex1, Vertex7, Vertex8, Vertex4 };
                }
                if (ShapeType == 86)
                {
                    startAngle = GeometryMeasure.PolarAngleDegrees(Center, Vertex5);
                    sweepAngle = GeometryMeasure.SweepAngleDegrees(Center, Vertex5, Vertex6);
                    OutlinePath.AddArc(e, startAngle, sweepAngle);
                    OutlinePath.AddLine(Vertex6, Vertex3);
                    OutlinePath.AddLine(Vertex3, Vertex5);
                    OutlinePoints = new PointF[] { Vertex3, Vertex5, Vertex6 };
                }
                if (ShapeType == 87)
                {
                    startAngle2 = GeometryMeasure.PolarAngleDegrees(Center2, Vertex7);
                    sweepAngle2 = GeometryMeasure.SweepAngleDegrees(Center2, Vertex7, Vertex8);
                    OutlinePath.AddArc(g, startAngle2, sweepAngle2);
                    OutlinePath.AddLine(Vertex8, Vertex4);
                    OutlinePath.AddLine(Vertex4, Vertex7);
                    OutlinePoints = new PointF[] { Vertex4, Vertex7, Vertex8 };
                }
                if (ShapeType == 91)
                {
                    startAngle = GeometryMeasure.PolarAngleDegrees(Center, Vertex5);
                    sweepAngle = GeometryMeasure.SweepAngleDegrees(Center, Vertex5, Vertex6);
                    startAngle2 = GeometryMeasure.PolarAngleDegrees(Center2, Vertex7);
                    sweepAngle2 = GeometryMeasure.SweepAngleDegrees(Center2, Vertex7, Vertex8);
                    OutlinePath.AddArc(e, startAngle, sweepAngle);
                    OutlinePath.AddArc(g, startAngle2, sweepAngle2);
                    // Both circles, closed through Vertex3 and Vertex4; this is the two-circle
                    // form of code 66.
                    OutlinePath.AddLine(Vertex8, Vertex3);
                    OutlinePath.AddLine(Vertex3, Vertex4);
                    OutlinePath.AddLine(Vertex4, Vertex5);
                    OutlinePoints = new PointF[] { Vertex3, Vertex4, Vertex5, Vertex6, Vertex7, Vertex8 };
                }
                if (ShapeType == 92)
                {
                    startAngle = GeometryMeasure.PolarAngleDegrees(Center, Vertex5);
                    sweepAngle = GeometryMeasure.SweepAngleDegrees(Center, Vertex5, Vertex6);
                    OutlinePath.AddArc(e, startAngle, sweepAngle);
                    OutlinePath.AddLine(Vertex6, Vertex2);
                    OutlinePath.AddLine(Vertex2, Vertex3);
                    OutlinePath.AddLine(Vertex3, Vertex4);
                    OutlinePath.AddLine(Vertex4, Vertex5);
                    OutlinePoints = new PointF[] { Vertex2, Vertex3, Vertex4, Vertex5, Vertex6 };
                }
                if (ShapeType == 93)
                {
                    startAngle2 = GeometryMeasure.PolarAngleDegrees(Center2, Vertex7);
                    sweepAngle2 = GeometryMeasure.SweepAngleDegrees(Center2, Vertex7, Vertex8);
                    OutlinePath.AddArc(g, startAngle2, sweepAngle2);
                    OutlinePath.AddLine(Vertex8, Vertex3);
                    OutlinePath.AddLine(Vertex3, Vertex4);
                    OutlinePath.AddLine(Vertex4, Vertex1);
                    OutlinePath.AddLine(Vertex1, Vertex7);
                    OutlinePoints = new PointF[] { Vertex3, Vertex4, Vertex1, Vertex7, Vertex8 };
                }
                if (ShapeType == 94)
                {
                    startAngle = GeometryMeasure.PolarAngleDegrees(Center, Vertex5);
                    sweepAngle = GeometryMeasure.SweepAngleDegrees(Center, Vertex5, Vertex6);
                    OutlinePath.AddArc(e, startAngle, sweepAngle);
                    OutlinePath.AddLine(Vertex6, Vertex3);
                    OutlinePath.AddLine(Vertex3, Vertex4);
                    OutlinePath.AddLine(Vertex4, Vertex5);
                    // Code 94 closes the first-circle arc through both Vertex3 and Vertex4, and
                    // code 95 does the same with the second-circle arc, ending at Vertex7.
                    OutlinePoints = new PointF[] { Vertex3, Vertex4, Vertex5, Vertex6 };
                }
                if (ShapeType == 95)
                {
                    startAngle2 = GeometryMeasure.PolarAngleDegrees(Center2, Vertex7);
                    sweepAngle2 = GeometryMeasure.SweepAngleDegrees(Center2, Vertex7, Vertex8);
                    OutlinePath.AddArc(g, startAngle2, sweepAngle2);
                    OutlinePath.AddLine(Vertex8, Vertex3);
                    OutlinePath.AddLine(Vertex3, Vertex4);
                    OutlinePath.AddLine(Vertex4, Vertex7);
                    OutlinePoints = new PointF[] { Vertex3, Vertex4, Vertex7, Vertex8 };
                }
            }
            // Ends the current figure for every code: for code 1 it adds the edge from Vertex3
            // back to Vertex4, for arc codes it joins the end of the last line to the start of the
            // first arc, and for polygon codes the figure is already closed.
            OutlinePath.CloseFigure();
        }
        /// <summary>
        /// Returns a new List built from OutlinePoints; PointF is a struct, so editing the list
        /// does not change this object. Enumerable.ToList throws ArgumentNullException while
        /// OutlinePoints is still null, which is the case for any unhandled shape code.
        /// </summary>
        public List<PointF> ToPointList()
        {
            return OutlinePoints.ToList();
        }
        /// <summary>
        /// Recomputes the point from the current Vertex1 and Vertex3 on each call rather than
        /// reading Center. It gives the point that shape code 1 stores in Center, and it still
        /// works for codes whose Center holds the passed circle centre.
        /// </summary>
        public PointF GetMidpoint()
        {
            return PointCalculator.Midpoint(Vertex1, Vertex3);
        }
    }
}
