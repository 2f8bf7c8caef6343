/*
 * Builds the 2-D outlines of one door leaf lying between two hinge points, in either a vertical or
 * a horizontal layout, and draws them with GDI+. The constructor stores the inputs, derives gap
 * and inset widths, and builds offset outlines from the base geometry. It then moves the hinge
 * points inward or outward to get pivot points and frame points. From those points the three Build
 * methods each create a PanelGeometry and copy its twelve vertices, size and path into public
 * fields, which the drawing and point methods read later. BuildLeafGeometry has to run before
 * BuildGlazingGeometry, because the latter reads the Variant and leaf vertices it sets.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace BravaTia.ThanhphanHecua
{
    /// <summary>
    /// All geometry is computed once in the constructor; changing a field afterwards does not
    /// rebuild any path or vertex.
    /// </summary>
    public class DoorLeaf
    {
        public eProfilevaPhoi.Component Material;
        public DoorOutline MainOutline;     // tong the uPVC can cua khung ho cua (tong the bao ngoai cua uPVC, thanh khung ho cua)
        public DoorOutline BaseGeometry;
        /// <summary>
        /// Outline the glazing panel is fitted against. It is the base geometry itself when
        /// rebated, otherwise an outward offset by FrameWidth or, taking precedence, EdgeWidth. It
        /// stays null if neither width is positive and the leaf is not rebated, and in that case
        /// BuildGlazingGeometry is never called.
        /// </summary>
        DoorOutline InnerOutline;	         // tong the cua uPVC can cua canh gia (tong the bao ngoai vi tri trong khung ho cua)

        public DoorOutline LeafGeometry;     //  khung ngoai canh N_
        public DoorOutline SecondaryGeometry;      //  khung ngoai canh K_
        public DoorOutline GlazingGeometry;     //  khung ngoai canh G_

        public DoorType FrameKind;         // Thanh phan NH_, N_
        public Fit Orientation;         // DungT_hoac DungN_
        public GraphicsPath LeafPath; // duong bien ngoai cua cua N_
        public GraphicsPath SecondaryPath; // duong bien ngoai cua cua 
        public GraphicsPath GlazingPath; // duong bien ngoai cua cua G_
        /// <summary>
        /// Half the difference between LeafWidth and LeafThickness; used both to shrink the main
        /// outline and to pull the pivot points in from the hinge points.
        /// </summary>
        public float HalfGap;  // thanh can cua
        /// <summary>
        /// Shape type reported by the leaf geometry. It is passed to the glazing PanelGeometry and
        /// to the point calculation, and the value 1 switches the leaf path to the combined polygon
        /// in BuildGlazingGeometry.
        /// </summary>
        public int Variant;
        public string FinishCode;
        public string ProfileCode;
        public float FrameWidth;    // Khung bao
        public float EdgeWidth;    // Canh cua
        public float VisibleDepth;    // phap luong ngoai canh
        /// <summary>
        /// When true, DrawLayer and FillLeaf use the inactive-caption brush instead of their usual
        /// brush.
        /// </summary>
        public bool UseAltBrush;
        public bool ExtendFirst;
        public float RabbetDepth;
        public float RabbetOffset;
        public bool IsRebated;   // L-- la canh ngoai canh dua tren khung ho cua
        public float OverlapLength;

        public PointF StartPoint;
        public PointF EndPoint;
        /// <summary>
        /// Hinge points shifted along the leaf's axis; they are the ends of the leaf rectangle and,
        /// when rebated, of the frame glazing too.
        /// </summary>
        public PointF PivotPoint1, PivotPoint2;
        public PointF Vertex1, Vertex2, Vertex3, Vertex4, Vertex5, Vertex6, Vertex7, Vertex8, Vertex9, Vertex10, Vertex11, Vertex12;
        public float LeafWidth;
        public float NormalWidth;
        public float NormalHeight;
        public float LeadSpan;
        public float TrailSpan;

        public PointF HingePoint; // diem can tren		
        public PointF HingeEnd; // index mo ban dau
        public float LeafThickness; // x3-x2	
        public float SecondaryWidth;
        public float SecondaryHeight;
        public PointF SecondaryVertex1, SecondaryVertex2, SecondaryVertex3, SecondaryVertex4, SecondaryVertex5, SecondaryVertex6, SecondaryVertex7, SecondaryVertex8, SecondaryVertex9, SecondaryVertex10, SecondaryVertex11, SecondaryVertex12;

        public PointF FrameStart; // diem can tren		
        public PointF FrameEnd; // index mo ban dau

        public float GlazingInset; // xG2-xG1
        public float GlazingWidth;
        public float GlazingHeight;
        public PointF GlazingVertex1, GlazingVertex2, GlazingVertex3, GlazingVertex4, GlazingVertex5, GlazingVertex6, GlazingVertex7, GlazingVertex8, GlazingVertex9, GlazingVertex10, GlazingVertex11, GlazingVertex12;
        public GraphicsPath OutlinePath; // duong bien ngoai cua cua N_
        public DoorLeaf(DoorOutline baseGeometry,
            PointF startPoint, PointF endPoint, PointF hingePoint, PointF hingeEnd, string profileCode, string finishCode,
            float leafWidth, float leafThickness,
            Fit pKieuthanh, DoorType frameKind, float frameWidth, float edgeWidth, float visibleDepth,
            Boolean isRebated, float rabbetDepth, float rabbetOffset, Boolean extendFirst, float overlapLength)
        {
            BaseGeometry = baseGeometry; // khung ngoai uPVC trên cua DC 		
            StartPoint = startPoint; // diem can tren		
            EndPoint = endPoint;
            HingePoint = hingePoint; // diem can tren		
            HingeEnd = hingeEnd;
            LeafWidth = leafWidth;
            LeafThickness = leafThickness;
            // Example: leafWidth 70 and leafThickness 50 give HalfGap 10; a thickness larger than
            // the width makes it negative.
            HalfGap = (LeafWidth - LeafThickness) / 2.0f;	// Chieu rong thanh ngan
            ProfileCode = profileCode; // tên loại uPVC
            FinishCode = finishCode;

            Orientation = pKieuthanh;
            FrameKind = frameKind;  // N_la-ngoai, H_la-hai	
            FrameWidth = frameWidth;  // khung bao
            EdgeWidth = edgeWidth;  // canh cua

            // GlazingInset is the thickness left after removing a frame band from both sides, e.g.
            // thickness 50 and FrameWidth 8 give 34; a positive EdgeWidth below replaces this
            // value.
            if (FrameWidth > 0)
            {
                GlazingInset = LeafThickness - (2 * FrameWidth);
            }
            if (EdgeWidth > 0)
            {
                // A finish code containing "DOTHANG" turns the edge band off, so no edge outline
                // or edge glazing is built later. FinishCode must not be null when edgeWidth is
                // positive, since Contains is called on it.
                if (FinishCode.Contains("DOTHANG"))
                {
                    EdgeWidth = 0;
                }
                else
                {
                    GlazingInset = LeafThickness - (2 * EdgeWidth);
                }
            }

            VisibleDepth = visibleDepth;
            IsRebated = isRebated;		//  L- --  La canh ngoai canh dua tren khung ho cua
            RabbetDepth = rabbetDepth;        // JR, JL, _QR_, _QL_ - trai , Phai _DR_, _DL_ - dui ; R_ - right, L_ -left
            RabbetOffset = rabbetOffset;
            ExtendFirst = extendFirst;        //  Jonb_
            OverlapLength = overlapLength;
            // Must run after Orientation, IsRebated and ProfileCode are assigned, because it reads
            // all three and may zero the VisibleDepth just stored.
            AdjustVisibleDepth();
            // A rebated leaf follows the base geometry directly; otherwise the leaf outline is the
            // base shrunk inward by HalfGap on all eight offsets.
            if (IsRebated)   //  L-- la canh ngoai canh theo ngoai khung ho cua
            {
                MainOutline = BaseGeometry;
                InnerOutline = BaseGeometry;
            }
            else          //  L-- canh ngoai canh theo vi tri canh giua
            {
                MainOutline =
                    SulyDuonghinhhoc.DoorShapeBuilder.BuildDoorShape(BaseGeometry, HalfGap, HalfGap, HalfGap, HalfGap,
                     HalfGap, HalfGap, HalfGap, HalfGap, Placement.eTrong_, ColorCode.Option11);

                if (FrameWidth > 0)
                {
                    InnerOutline =
                        SulyDuonghinhhoc.DoorShapeBuilder.BuildDoorShape(BaseGeometry, FrameWidth, FrameWidth, FrameWidth, FrameWidth,
                         FrameWidth, FrameWidth, FrameWidth, FrameWidth, Placement.eNgoai_, ColorCode.Option12);
                }
            }

            // Runs for rebated leaves too, so a positive EdgeWidth always replaces whatever
            // InnerOutline was set above.
            if (EdgeWidth > 0)
            {
                InnerOutline = SulyDuonghinhhoc.DoorShapeBuilder.BuildDoorShape(BaseGeometry, EdgeWidth, EdgeWidth, EdgeWidth, EdgeWidth,
                    EdgeWidth, EdgeWidth, EdgeWidth, EdgeWidth, Placement.eNgoai_, ColorCode.Option12);
            }

            // Start with empty paths so the CloseFigure calls at the end have an object even if
            // Orientation matches neither branch; in that case pivots and vertices stay at their
            // defaults.
            LeafPath = new GraphicsPath();
            SecondaryPath = new GraphicsPath();
            GlazingPath = new GraphicsPath();

            if (Orientation == Fit.Vertical)//  DungT_
            {
                // Distances from the start point to the first hinge and from the second hinge to
                // the end point, measured along Y.
                LeadSpan = HingePoint.Y - StartPoint.Y;

                TrailSpan = EndPoint.Y - HingeEnd.Y;

                // Pivots sit HalfGap inside each hinge point: hinges at Y 100 and 500 with HalfGap
                // 10 give pivots at 110 and 490.
                PivotPoint1 = new PointF(HingePoint.X,
                    HingePoint.Y + HalfGap);
                PivotPoint2 = new PointF(HingeEnd.X,
                    HingeEnd.Y - HalfGap);

                // The extended end replaces HingeEnd itself, so the secondary shape, the frame end
                // and the rabbet offset just after all start from EndPoint plus OverlapLength.
                if (ExtendFirst)
                {
                    PivotPoint2 = new PointF(EndPoint.X,
                        EndPoint.Y + OverlapLength);
                    HingeEnd = PivotPoint2;
                }

                // Rebating moves the pivots outward instead: RabbetDepth above the first hinge and
                // RabbetOffset below the possibly extended second one.
                if (IsRebated)
                {
                    PivotPoint1 = new PointF(HingePoint.X,
                    HingePoint.Y - RabbetDepth);
                    PivotPoint2 = new PointF(HingeEnd.X,
                    HingeEnd.Y + RabbetOffset);
                }

                // The leaf is built from the pivots, then the secondary shape from the hinge
                // points at LeafThickness against the base geometry.
                BuildLeafGeometry();
                DuongHinhhoc.RectangleShape secondaryShape = SulyDuonghinhhoc.PolygonFactory.BuildLineShape(LeafThickness, HingePoint, HingeEnd, Orientation);
                BuildSecondaryGeometry(secondaryShape);

                // Frame glazing spans from FrameWidth above the first hinge to FrameWidth below
                // the second, e.g. hinges at 100 and 500 with FrameWidth 8 give 92 to 508. At most
                // one of this block and the edge block runs, since FrameKind matches only one
                // kind.
                if ((FrameWidth > 0) & (FrameKind == DoorType.eKhungbaoN_))
                {
                    FrameStart = new PointF(HingePoint.X,
                        HingePoint.Y - FrameWidth);
                    FrameEnd = new PointF(HingeEnd.X,
                        HingeEnd.Y + FrameWidth);

                    if (ExtendFirst)
                    {
                        FrameEnd = new PointF(EndPoint.X,
                            EndPoint.Y + OverlapLength);
                    }

                    // When rebated the frame ends are the rebated pivots already computed,
                    // overriding both the FrameWidth offsets and the extension.
                    if (IsRebated)
                    {

                        FrameStart = PivotPoint1;
                        FrameEnd = PivotPoint2;
                    }
                    BuildGlazingGeometry();
                }


                // Edge glazing starts from the pivots rather than the hinges and reaches EdgeWidth
                // beyond each.
                if ((EdgeWidth > 0) & (FrameKind == DoorType.eCanhcuaN))
                {
                    FrameStart = new PointF(PivotPoint1.X,
                        PivotPoint1.Y - EdgeWidth);
                    FrameEnd = new PointF(PivotPoint2.X,
                        PivotPoint2.Y + EdgeWidth);
                    BuildGlazingGeometry();
                }
            }

            // Same steps along X; ExtendFirst, OverlapLength and the rabbet values change no point
            // in this layout.
            if (Orientation == Fit.Horizontal2)// DungN_)
            {
                LeadSpan = HingePoint.X - StartPoint.X;

                TrailSpan = EndPoint.X - HingeEnd.X;

                PivotPoint1 = new PointF(HingePoint.X + HalfGap,
                    HingePoint.Y);
                PivotPoint2 = new PointF(HingeEnd.X - HalfGap,
                    HingeEnd.Y);

                BuildLeafGeometry();
                DuongHinhhoc.RectangleShape secondaryShape = SulyDuonghinhhoc.PolygonFactory.BuildLineShape(LeafThickness, HingePoint, HingeEnd, Orientation);
                BuildSecondaryGeometry(secondaryShape);

                if (FrameWidth > 0 & FrameKind == DoorType.eKhungbaoN_)
                {
                    // Subtracting HalfGap again cancels the inward pivot shift, so the frame
                    // reaches FrameWidth beyond each hinge: hinge X 100, HalfGap 10 and FrameWidth
                    // 8 give pivot 110 and frame start 92.
                    FrameStart = new PointF(PivotPoint1.X - FrameWidth - HalfGap,
                        PivotPoint1.Y);
                    FrameEnd = new PointF(PivotPoint2.X + FrameWidth + HalfGap,
                        PivotPoint2.Y);
                    BuildGlazingGeometry();
                }

                if (EdgeWidth > 0 & FrameKind == DoorType.eCanhcuaN)
                {
                    FrameStart = new PointF(PivotPoint1.X - EdgeWidth,
                        PivotPoint1.Y);
                    FrameEnd = new PointF(PivotPoint2.X + EdgeWidth,
                        PivotPoint2.Y);
                    BuildGlazingGeometry();
                }
            }
            // tim kich thuoc khung ho cua
            float margin = 20;
            // The bounding outline is the pivot span widened to LeafWidth plus the 20-unit margin,
            // stored as a four-corner polygon.
            DuongHinhhoc.RectangleShape outlineShape = SulyDuonghinhhoc.PolygonFactory.BuildLineShape(LeafWidth + margin, PivotPoint1, PivotPoint2, Orientation);
            PointF corner1, corner2, corner3, corner4;
            corner1 = outlineShape.TopLeft;
            corner2 = outlineShape.TopRight;
            corner3 = outlineShape.BottomRight;
            corner4 = outlineShape.BottomLeft;
            PointF[] Um9 = new PointF[]
            {
                corner1, corner2, corner3 ,corner4,
            };
            OutlinePath = new GraphicsPath();
            OutlinePath.AddPolygon(Um9);

            // CloseFigure acts on the final path objects, which by now are those taken from the
            // geometries rather than the empty ones made above.
            LeafPath.CloseFigure();
            SecondaryPath.CloseFigure();
            GlazingPath.CloseFigure();
        }

        /// <summary>
        /// Wraps the pivot span at LeafWidth into a rectangle, fits it to MainOutline through
        /// PanelGeometry, and copies the result's vertices, size, path and shape type into the leaf
        /// fields.
        /// </summary>
        void BuildLeafGeometry()
        {
            DuongHinhhoc.RectangleShape leafShape = SulyDuonghinhhoc.PolygonFactory.BuildLineShape(LeafWidth, PivotPoint1, PivotPoint2, Orientation);
            PanelGeometry geometry = new PanelGeometry(MainOutline, leafShape.TopLeft, leafShape.TopRight,
                         leafShape.BottomRight, leafShape.BottomLeft);

            LeafGeometry = geometry.Result;

            Vertex1 = LeafGeometry.Vertex1;
            Vertex2 = LeafGeometry.Vertex2;
            Vertex3 = LeafGeometry.Vertex3;
            Vertex4 = LeafGeometry.Vertex4;
            Vertex5 = LeafGeometry.Vertex5;
            Vertex6 = LeafGeometry.Vertex6;
            Vertex7 = LeafGeometry.Vertex7;
            Vertex8 = LeafGeometry.Vertex8;
            Vertex9 = LeafGeometry.Vertex9;
            Vertex10 = LeafGeometry.Vertex10;
            Vertex11 = LeafGeometry.Vertex11;
            Vertex12 = LeafGeometry.Vertex12;

            NormalWidth = LeafGeometry.Width;
            NormalHeight = LeafGeometry.Height;
            LeafPath = LeafGeometry.OutlinePath;
            // Variant must be set here before any BuildGlazingGeometry call, which reads it.
            Variant = LeafGeometry.ShapeType;
        }

        /// <summary>
        /// Same copy pattern as the leaf, but fits the given rectangle against BaseGeometry and
        /// leaves Variant unchanged.
        /// </summary>
        void BuildSecondaryGeometry(DuongHinhhoc.RectangleShape shape)
        {
            PanelGeometry geometry = new PanelGeometry(BaseGeometry,
                shape.TopLeft, shape.TopRight, shape.BottomRight, shape.BottomLeft);

            SecondaryGeometry = geometry.Result;

            SecondaryVertex1 = SecondaryGeometry.Vertex1;
            SecondaryVertex2 = SecondaryGeometry.Vertex2;
            SecondaryVertex3 = SecondaryGeometry.Vertex3;
            SecondaryVertex4 = SecondaryGeometry.Vertex4;
            SecondaryVertex5 = SecondaryGeometry.Vertex5;
            SecondaryVertex6 = SecondaryGeometry.Vertex6;
            SecondaryVertex7 = SecondaryGeometry.Vertex7;
            SecondaryVertex8 = SecondaryGeometry.Vertex8;
            SecondaryVertex9 = SecondaryGeometry.Vertex9;
            SecondaryVertex10 = SecondaryGeometry.Vertex10;
            SecondaryVertex11 = SecondaryGeometry.Vertex11;
            SecondaryVertex12 = SecondaryGeometry.Vertex12;

            SecondaryWidth = SecondaryGeometry.Width;
            SecondaryHeight = SecondaryGeometry.Height;
            SecondaryPath = SecondaryGeometry.OutlinePath;
        }

        /// <summary>
        /// Uses GlazingInset as the rectangle thickness between FrameStart and FrameEnd, so both
        /// points must be set first, and fits it against InnerOutline with the leaf's Variant.
        /// </summary>
        void BuildGlazingGeometry()
        {
            DuongHinhhoc.RectangleShape glazingShape = SulyDuonghinhhoc.PolygonFactory.BuildLineShape(GlazingInset, FrameStart, FrameEnd, Orientation);
            PanelGeometry geometry = new PanelGeometry(InnerOutline,
                         glazingShape.TopLeft, glazingShape.TopRight, glazingShape.BottomRight, glazingShape.BottomLeft, Variant);

            GlazingGeometry = geometry.Result;

            GlazingVertex1 = GlazingGeometry.Vertex1;
            GlazingVertex2 = GlazingGeometry.Vertex2;
            GlazingVertex3 = GlazingGeometry.Vertex3;
            GlazingVertex4 = GlazingGeometry.Vertex4;
            GlazingVertex5 = GlazingGeometry.Vertex5;
            GlazingVertex6 = GlazingGeometry.Vertex6;
            GlazingVertex7 = GlazingGeometry.Vertex7;
            GlazingVertex8 = GlazingGeometry.Vertex8;
            GlazingVertex9 = GlazingGeometry.Vertex9;
            GlazingVertex10 = GlazingGeometry.Vertex10;
            GlazingVertex11 = GlazingGeometry.Vertex11;
            GlazingVertex12 = GlazingGeometry.Vertex12;
            GlazingPath = new GraphicsPath();
            GlazingPath = GlazingGeometry.OutlinePath;

            // For an edge band on a Variant 1 leaf, the leaf path is rebuilt as one polygon that
            // alternates between the leaf's first four vertices and the glazing's first four, in a
            // different order per orientation; the higher-numbered vertices are not used.
            if (EdgeWidth > 0 && Variant == 1)
            {
                LeafPath = new GraphicsPath();
                if (Orientation == Fit.Horizontal2)
                {
                    PointF[] Um1 = new PointF[]
                    {
                        Vertex1, Vertex2, GlazingVertex2, GlazingVertex3,Vertex3,Vertex4,GlazingVertex4,GlazingVertex1,Vertex1,
                    };
                    LeafPath.AddPolygon(Um1);
                }
                if (Orientation == Fit.Vertical)
                {
                    PointF[] Um2 = new PointF[]
                    {
                        Vertex1, GlazingVertex1, GlazingVertex2, Vertex2,Vertex3,GlazingVertex3,GlazingVertex4,Vertex4
                    };
                    LeafPath.AddPolygon(Um2);
                }
            }
        }

        /// <summary>
        /// Returns the point CalculateDimensionPoint computes from the leaf's twelve vertices,
        /// Variant and the base geometry's shape type, all of which come from BuildLeafGeometry.
        /// </summary>
        public PointF ComputeCentroid()
        {
            return SulyToado.DimensionCalculator.CalculateDimensionPoint(Vertex1, Vertex2, Vertex3, Vertex4, Vertex5, Vertex6, Vertex7, Vertex8, Vertex9, Vertex10, Vertex11, Vertex12, Variant,
            BaseGeometry.ShapeType);
        }

        /// <summary>
        /// Draws one layer chosen by mode: the secondary path for Filled, the leaf path for Leaf
        /// and the glazing path for Border; any other mode draws nothing.
        /// </summary>
        public void DrawLayer(Graphics pGrs, Category2 mode, SolidBrush brush)
        {
            SolidBrush fillBrush = brush;
            if (UseAltBrush)
            {
                fillBrush = AppBrushes.InactiveCaptionBrush;
            }
            if (mode == Category2.Filled) //  Khung bao
            {
                pGrs.FillPath(fillBrush, SecondaryPath);
                pGrs.DrawPath(AppPens.BlackPen, SecondaryPath);
            }

            if (mode == Category2.Leaf)  // Canh cua
            {
                pGrs.FillPath(fillBrush, LeafPath);
                pGrs.DrawPath(AppPens.BlackPen, LeafPath);
            }

            // A frame glazing is filled and outlined, an edge glazing only outlined; with the
            // frame kind and both widths positive, the path is outlined twice.
            if (mode == Category2.Border)  // Duong goong
            {
                if (FrameKind == DoorType.eKhungbaoN_ && FrameWidth > 0)
                {
                    pGrs.FillPath(fillBrush, GlazingPath);
                    pGrs.DrawPath(AppPens.BlackPen, GlazingPath);
                }
                if (EdgeWidth > 0)
                {
                    pGrs.DrawPath(AppPens.BlackPen, GlazingPath);
                }
            }
        }

        /// <summary>
        /// Fills the leaf with the transparent red brush unless UseAltBrush is set, and draws no
        /// outline.
        /// </summary>
        public void FillLeaf(Graphics pGrs)
        {
            SolidBrush fillBrush = AppBrushes.TransparentRedBrush;
            if (UseAltBrush)
            {
                fillBrush = AppBrushes.InactiveCaptionBrush;
            }
            pGrs.FillPath(fillBrush, LeafPath);
        }

        /// <summary>
        /// Always uses the inactive-caption brush regardless of UseAltBrush, and adds a black
        /// outline.
        /// </summary>
        public void FillAndOutlineLeaf(Graphics pGrs)
        {
            pGrs.FillPath(AppBrushes.InactiveCaptionBrush, LeafPath);
            pGrs.DrawPath(AppPens.BlackPen, LeafPath);
        }

        /// <summary>
        /// Only the vertical layout changes VisibleDepth: it becomes zero for a rebated leaf or for
        /// profile code 87XF or 93XF, otherwise the constructor argument stands.
        /// </summary>
        void AdjustVisibleDepth()
        {
            if (Orientation == Fit.Vertical)
            {
                if (IsRebated) // L--, L- la canh ngoai canh dua tren khung ho cua
                {
                    VisibleDepth = 0;
                }
                //  trai trong
                if (ProfileCode == "87XF" | ProfileCode == "93XF")
                {
                    VisibleDepth = 0;
                }
            }
        }

        /// <summary>
        /// Shallow copy: points and widths are copied, but the clone shares the same GraphicsPath
        /// and DoorOutline objects with the original, so disposing or editing a path affects both.
        /// </summary>
        public DoorLeaf Clone()
        {
            return (DoorLeaf)this.MemberwiseClone();
        }
    }
}
