/*
 * Builds a door assembly on top of FramedPanel and draws it. The constructor stores the product
 * codes and style options. It then derives three things from the outline points: a red direction
 * polyline from a ServerApi request, ornament sizes from DoorPieceFactory, and two sets of
 * decoration lines chosen by Layout. Drawing goes through DrawBody for full output or DrawSimple
 * for reduced output. Each picks a brush from a one-shot IsSelected flag and hands off to DrawSide
 * or DrawSimpleParts, where placement and glass type decide the order in which hardware, sashes,
 * the combined path and lines are painted. Duplicate gives a copy with its own sash and hardware
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using BravaTia.eProfilevaPhoi;
using BravaTia.Api;
using BravaTia.ThanhphanHecua;
using BravaTia.DuongHinhhoc;
using BravaTia.Sulythietke;
using static BravaTia.Sulythietke.DoorOutlineBuilder2;


namespace BravaTia.ThanhphanHecua
{
    public class DoorAssembly2 : FramedPanel
    {
        public List<Component> Components;
        /// <summary>
        /// Both start as empty lists. Duplicate gives each copy new lists built from cloned items.
        /// </summary>
        public List<DoorElement> Hardware = new List<DoorElement>();
        public List<DoorLeaf> Sashes = new List<DoorLeaf>();
        public ShadedDoorPart Frame;
        public FixedPanel PanelStyle;
        public MaterialItem HandleStyle;
        public float Rotation;
        public RectangleShape Bounds2;
        public string Variant;
        public SashMotion Direction;
        public CutPattern Layout;

        public float Scale;
        public string Code;
        public bool IsSelected;
        /// <summary>
        /// DrawArrows replaces this with a new red pen of width 1.5 on each call for a sliding
        /// direction.
        /// </summary>
        private Pen arrowPen;


        /// <summary>
        /// Set by BuildPolyline from the server result. The draw methods check it for null before
        /// stroking it in red.
        /// </summary>
        public PointF[] Polyline;
        public string ProfileCode;
        public string FrameCode = null;
        public string SashCode = null;
        public string HandleCode = null;
        public string HingeCode = null;
        public string LockCode = null;
        public string GlassCode = null;
        public string TrimCode = null;

        public float Clearance = 0;
        public float Reveal = 0;
        public int PrimaryCount;
        public int SecondaryCount;
        public float Spacing;
        /// <summary>
        /// Both start empty, so a Layout not handled by BuildLines draws no extra lines. BuildLines
        /// may point both fields at the same list.
        /// </summary>
        public List<LineSegment> BaseLines = new List<LineSegment>();
        public List<LineSegment> AltLines = new List<LineSegment>();
        public List<PartSize> Ornaments;

        /// <summary>
        /// The base receives all eight T widths first and then all eight K widths, so the
        /// interleaved parameter order here is regrouped when forwarded.
        /// </summary>
        public DoorAssembly2(DoorOutline outline, PointF pp1, PointF pp2, PointF pp3, PointF pp4, float pwT1,
                           float pwK1, float pwT2, float pwK2,
                           float pwT3, float pwK3, float pwT4, float pwK4,
                           float pwT5, float pwK5, float pwT6, float pwK6,
                           float pwT7, float pwK7, float pwT8, float pwK8,
                           string profileCode, string frameCode, string sashCode,
                           string handleCode, string hingeCode, string lockCode,
                           string glassCode, string trimCode,
                           string variant, SashMotion direction, CutPattern layout,
                           ShadedDoorPart frame, FixedPanel panelStyle,
                           MaterialItem handleStyle, float clearance, float reveal, int primaryCount,
                           int secondaryCount, float spacing, float offset)
            : base(outline, pp1, pp2, pp3, pp4, pwT1, pwT2, pwT3, pwT4, pwT5, pwT6, pwT7, pwT8,
                   pwK1, pwK2, pwK3, pwK4, pwK5, pwK6, pwK7, pwK8, offset)
        {
            // Point1, Width and Height come from the base part, so Bounds and Bounds2 both
            // describe the rectangle starting at Point1 with the panel's size.
            Bounds = new RectangleF(Point1.X, Point1.Y, Width, Height);
            Bounds2 = new RectangleShape(Point1, Width, Height, ProfilePoint.Point1);

            ProfileCode = profileCode;
            FrameCode = frameCode;
            SashCode = sashCode;
            HandleCode = handleCode;
            HingeCode = hingeCode;
            LockCode = lockCode;
            GlassCode = glassCode;
            TrimCode = trimCode;

            Variant = variant;
            Direction = direction;
            Layout = layout;
            Frame = frame;
            PanelStyle = panelStyle;
            HandleStyle = handleStyle;

            Clearance = clearance;
            Reveal = reveal;
            PrimaryCount = primaryCount;
            SecondaryCount = secondaryCount;
            Spacing = spacing;

            // The three builders run last because they read Direction, Variant, Layout, the counts
            // and the points set above. Run earlier, they would see default values.
            BuildPolyline(outline.CenterX, outline.CenterY, outline.Radius);
            BuildOrnaments();
            BuildLines();
        }

        /// <summary>
        /// When IsSelected is set, the body is drawn once with the inactive-caption brush and the
        /// flag is cleared. The highlight therefore lasts a single paint and must be set again
        /// before the next one.
        /// </summary>
        public void DrawBody(Graphics pGrs, System.Drawing.SolidBrush brush, Placement placement,
                            GlassType glassType, Joint frameKind)
        {
            if (!IsSelected)
            {
                DrawSide(pGrs, placement, glassType, brush);
            }
            else
            {
                DrawSide(pGrs, placement, glassType, AppBrushes.InactiveCaptionBrush);
                IsSelected = false;
            }

            // The polyline is stroked only when it has at least two points. The two sliding
            // directions get arrow heads drawn over it.
            if (Polyline != null
                && Polyline.Length > 1)
            {
                pGrs.DrawLines(AppPens.RedPen, Polyline);
                if (Direction == SashMotion.eTruottrai
                    || Direction == SashMotion.eTruotphai)
                {
                    DrawArrows(pGrs, frameKind);
                }
                else
                {
                    pGrs.DrawLines(AppPens.RedPen, Polyline);
                }

            }

        }
        /// <summary>
        /// Paint order depends on placement and glass type. Each fill covers what was drawn before
        /// it, so hardware or sashes drawn before the CombinedPath fill are hidden where they
        /// overlap, while those drawn after stay on top. Combinations not listed here draw only the
        /// optional strip at the end.
        /// </summary>
        public void DrawSide(Graphics pGrs, Placement placement, GlassType glassType, SolidBrush brush)
        {
            if (placement == Placement.eNgoai_)
            {
                if (glassType == GlassType.Option2)
                {
                    if (Hardware.Count > 0)
                    {
                        foreach (DoorElement item in Hardware)
                        {
                            item.DrawSimple(pGrs, brush);
                        }
                    }
                    // In this case hardware is painted first and then covered by the filled
                    // combined path. The frame outline is added only when EdgeWidth is positive.
                    pGrs.FillPath(brush, CombinedPath);
                    pGrs.DrawPath(AppPens.BlackPen, CombinedPath);
                    if (EdgeWidth > 0)
                    {
                        pGrs.DrawPath(AppPens.BlackPen, FramePath);
                    }
                    if (Sashes.Count > 0)
                    {
                        foreach (DoorLeaf item in Sashes)
                        {
                            // Each sash gets its Option0 layer here. When there is an edge width,
                            // a second pass then adds a Border layer over all of them.
                            item.DrawLayer(pGrs, Category2.Option0, brush);

                            // After each sash is drawn, its UseAltBrush flag is cleared unless
                            // ModelState.IsDrawing is set.
                            if (!ModelState.IsDrawing)
                            {
                                item.UseAltBrush = false;
                            }
                        }
                        if (EdgeWidth > 0)
                        {
                            foreach (DoorLeaf item in Sashes)
                            {
                                item.DrawLayer(pGrs, Category2.Border, brush);
                            }
                        }

                    }
                    foreach (LineSegment item in BaseLines)
                    {
                        item.Draw(pGrs);
                    }
                }
                // Outside Option1 draws the inner path and AltLines over the body, then the sashes
                // in two passes (Option0, then Filled), and hardware last so it stays on top.
                if (glassType == GlassType.Option1)
                {
                    pGrs.FillPath(brush, CombinedPath);
                    pGrs.DrawPath(AppPens.BlackPen, CombinedPath);
                    pGrs.DrawPath(AppPens.BlackPen, InnerPath);
                    foreach (LineSegment item in AltLines)
                    {
                        item.Draw(pGrs);
                    }
                    if (Sashes.Count > 0)
                    {
                        foreach (DoorLeaf item in Sashes)
                        {
                            item.DrawLayer(pGrs, Category2.Option0, brush);
                        }
                        foreach (DoorLeaf item in Sashes)
                        {
                            item.DrawLayer(pGrs, Category2.Filled, brush);

                            if (!ModelState.IsDrawing)
                            {
                                item.UseAltBrush = false;
                            }
                        }
                    }
                    if (Hardware.Count > 0)
                    {
                        foreach (DoorElement item in Hardware)
                        {
                            item.DrawSimple(pGrs, brush);
                        }
                    }
                }
                // Option5 puts hardware and sashes underneath the combined path, then draws the
                // base lines over it.
                if (glassType == GlassType.Option5)
                {
                    if (Hardware.Count > 0)
                    {
                        foreach (DoorElement item in Hardware)
                        {
                            item.DrawSimple(pGrs, brush);
                        }
                    }
                    if (Sashes.Count > 0)
                    {
                        foreach (DoorLeaf item in Sashes)
                        {
                            item.DrawLayer(pGrs, Category2.Option0, brush);
                            if (!ModelState.IsDrawing)
                            {
                                item.UseAltBrush = false;
                            }
                        }
                    }
                    pGrs.FillPath(brush, CombinedPath);
                    pGrs.DrawPath(AppPens.BlackPen, CombinedPath);
                    foreach (LineSegment item in BaseLines)
                    {
                        item.Draw(pGrs);
                    }
                }

            }
            if (placement == Placement.eTrong_)
            {
                // Inside Option2 follows the outside Option1 order, but sashes get only the Filled
                // layer and the frame outline is added when EdgeWidth is positive.
                if (glassType == GlassType.Option2)
                {
                    pGrs.FillPath(brush, CombinedPath);
                    pGrs.DrawPath(AppPens.BlackPen, CombinedPath);
                    pGrs.DrawPath(AppPens.BlackPen, InnerPath);
                    if (EdgeWidth > 0)
                    {
                        pGrs.DrawPath(AppPens.BlackPen, FramePath);
                    }
                    foreach (LineSegment item in AltLines)
                    {
                        item.Draw(pGrs);
                    }
                    if (Sashes.Count > 0)
                    {
                        foreach (DoorLeaf item in Sashes)
                        {
                            item.DrawLayer(pGrs, Category2.Filled, brush);
                            if (!ModelState.IsDrawing)
                            {
                                item.UseAltBrush = false;
                            }
                        }
                    }
                    if (Hardware.Count > 0)
                    {
                        foreach (DoorElement item in Hardware)
                        {
                            item.DrawSimple(pGrs, brush);
                        }
                    }
                }
                // Inside Option1 uses the same order as outside Option5: hardware, sashes, body,
                // then base lines.
                if (glassType == GlassType.Option1)
                {
                    if (Hardware.Count > 0)
                    {
                        foreach (DoorElement item in Hardware)
                        {
                            item.DrawSimple(pGrs, brush);
                        }
                    }
                    if (Sashes.Count > 0)
                    {
                        foreach (DoorLeaf item in Sashes)
                        {
                            item.DrawLayer(pGrs, Category2.Option0, brush);
                            if (!ModelState.IsDrawing)
                            {
                                item.UseAltBrush = false;
                            }
                        }
                    }

                    pGrs.FillPath(brush, CombinedPath);
                    pGrs.DrawPath(AppPens.BlackPen, CombinedPath);
                    foreach (LineSegment item in BaseLines)
                    {
                        item.Draw(pGrs);
                    }
                }
                // Option3 draws the body and base lines first, so hardware and sashes end up on
                // top of them.
                if (glassType == GlassType.Option3)
                {
                    pGrs.FillPath(brush, CombinedPath);
                    pGrs.DrawPath(AppPens.BlackPen, CombinedPath);
                    foreach (LineSegment item in BaseLines)
                    {
                        item.Draw(pGrs);
                    }
                    if (Hardware.Count > 0)
                    {
                        foreach (DoorElement item in Hardware)
                        {
                            item.DrawSimple(pGrs, brush);
                        }
                    }
                    if (Sashes.Count > 0)
                    {
                        foreach (DoorLeaf item in Sashes)
                        {
                            item.DrawLayer(pGrs, Category2.Option0, brush);
                            if (!ModelState.IsDrawing)
                            {
                                item.UseAltBrush = false;
                            }
                        }
                    }
                }

            }

            // Variant must be non-null here. A variant containing this marker gets an extra filled
            // and outlined strip, as wide as the assembly and 24 units tall, anchored at Point4.
            if (Variant.Contains("XepTruotEUC"))
            {
                RectangleShape tmp = new RectangleShape(Point4, Width, 24f, ProfilePoint.Point1);
                pGrs.FillPolygon(brush, tmp.Corners);
                pGrs.DrawPolygon(AppPens.BlackPen, tmp.Corners);
            }
        }
        /// <summary>
        /// Only the two sliding directions draw anything. eTruotphai puts the arrow cap at the
        /// polyline's end and eTruottrai at its start.
        /// </summary>
        public void DrawArrows(Graphics pGrs, Joint frameKind)
        {
            if (Polyline != null)
            {
                if (Direction == SashMotion.eTruotphai)
                {
                    arrowPen = new Pen(Color.Red, 1.5f);
                    SetArrowCap(arrowPen, Segment.eCuoi_);
                    pGrs.DrawLines(arrowPen, Polyline);
                }
                if (Direction == SashMotion.eTruottrai)
                {
                    arrowPen = new Pen(Color.Red, 1.5f);
                    SetArrowCap(arrowPen, Segment.eDau_);
                    pGrs.DrawLines(arrowPen, Polyline);
                }
            }
        }

        /// <summary>
        /// Uses the same one-shot selection highlight as DrawBody. The red polyline is drawn
        /// whenever it has at least one point, and never with arrow heads.
        /// </summary>
        public void DrawSimple(Graphics pGrs, GlassType glassType,
                                 SolidBrush brush, SolidBrush altBrush)
        {
            if (!IsSelected)
            {
                DrawSimpleParts(pGrs, glassType, brush, altBrush);
            }
            else
            {
                DrawSimpleParts(pGrs, glassType, AppBrushes.InactiveCaptionBrush, altBrush);
                IsSelected = false;
            }

            if (Polyline != null
                && Polyline.Length > 0)
            {
                pGrs.DrawLines(AppPens.RedPen, Polyline);
            }

        }

        /// <summary>
        /// Only GlassType.Option2 produces output; any other glass type draws nothing. Base lines
        /// are stroked as plain black lines between their end points rather than through
        /// LineSegment.Draw.
        /// </summary>
        public void DrawSimpleParts(Graphics pGrs, GlassType glassType, SolidBrush brush, SolidBrush altBrush)
        {
            if (glassType == GlassType.Option2)
            {
                pGrs.FillPath(brush, CombinedPath);
                pGrs.DrawPath(AppPens.BlackPen, CombinedPath);
                foreach (LineSegment item in BaseLines)
                {
                    pGrs.DrawLine(AppPens.BlackPen, item.StartPoint, item.EndPoint);
                }
                if (Hardware.Count > 0)
                {
                    foreach (DoorElement item in Hardware)
                    {
                        item.DrawSimple(pGrs, brush);
                    }
                }
            }
        }

        /// <summary>
        /// The cap is constructed as 3 by 3, then given a WidthScale of 10, a square base and a
        /// Height of 2, so it ends up 3 wide and 2 high. eDau_ sets it as the start cap and eCuoi_
        /// as the end cap; any other segment value leaves the pen unchanged.
        /// </summary>
        private void SetArrowCap(Pen pPen, Segment segment)
        {
            AdjustableArrowCap a1;

            a1 = new AdjustableArrowCap(3f, 3f);
            a1.WidthScale = 10f;
            a1.BaseCap = LineCap.Square;
            a1.Height = 2;

            if (segment == Segment.eDau_)
            {
                pPen.CustomStartCap = a1;
            }
            if (segment == Segment.eCuoi_)
            {
                pPen.CustomEndCap = a1;
            }
        }

        /// <summary>
        /// Picks the line builder from Layout. Chained assignments make BaseLines and AltLines one
        /// shared list, so changing one changes the other. A Layout that matches no branch keeps
        /// the existing lists, which right after construction are the empty initial ones.
        /// </summary>
        private void BuildLines()
        {
            if (Layout == CutPattern.eCheo)
            {
                BaseLines = AltLines = BuildShapeSegments(Point1, Point2, Point3, Point4, Point5, Point6, Point7, Point8, Point9, Point10, Point11, Point12,
                                                TrimPoint1, TrimPoint2, TrimPoint3, TrimPoint4, TrimPoint5, TrimPoint6, TrimPoint7, TrimPoint8, TrimPoint9, TrimPoint10, TrimPoint11, TrimPoint12, Style);
            }
            if (Layout == CutPattern.eCheoVuong)
            {
                // With a positive edge width, both sets are built once from the frame points,
                // InnerLayout.Center2 and InnerLayout.Radius2. Otherwise BaseLines uses the trim
                // points with InnerShape radii, and AltLines uses the inner points with
                // InnerBuiltShape radii.
                if (EdgeWidth > 0)
                {
                    BaseLines = AltLines = BuildShapePoints(Point1, Point2, Point3, Point4, Point5, Point6, Point7, Point8, Point9, Point10, Point11, Point12,
                                                    FrameFirst, FrameSecond, FrameThird, FrameFourth, FrameFifth, FrameSixth, FrameSeventh, FrameEighth, FrameNinth, FrameTenth, FrameEleventh, FrameTwelfth,
                                                    BuiltShape.Center, BuiltShape.Radius, InnerShape.Radius,
                                                    InnerLayout.Center2,
                                                    BuiltShape.Radius2, InnerLayout.Radius2, Style);
                }
                else
                {
                    BaseLines = BuildShapePoints(Point1, Point2, Point3, Point4, Point5, Point6, Point7, Point8, Point9, Point10, Point11, Point12,
                                                    TrimPoint1, TrimPoint2, TrimPoint3, TrimPoint4, TrimPoint5, TrimPoint6, TrimPoint7, TrimPoint8, TrimPoint9, TrimPoint10, TrimPoint11, TrimPoint12,
                                                    BuiltShape.Center, BuiltShape.Radius, InnerShape.Radius,
                                                    BuiltShape.Center2,
                                                    BuiltShape.Radius2, InnerShape.Radius2, Style);
                    AltLines = BuildShapePoints(Point1, Point2, Point3, Point4, Point5, Point6, Point7, Point8, Point9, Point10, Point11, Point12,
                                                    InnerPoint1, InnerPoint2, InnerPoint3, InnerPoint4, InnerPoint5, InnerPoint6, InnerPoint7, InnerPoint8, InnerPoint9, InnerPoint10, InnerPoint11, InnerPoint12,
                                                    BuiltShape.Center, BuiltShape.Radius, InnerBuiltShape.Radius,
                                                    BuiltShape.Center2,
                                                    BuiltShape.Radius2, InnerBuiltShape.Radius2, Style);
                }

            }
            if (Layout == CutPattern.eVuong1)
            {
                // This uses the same BaseLines/AltLines split as the no-edge case above, built
                // through BuildShapes instead.
                BaseLines = BuildShapes(Point1, Point2, Point3, Point4, Point5, Point6, Point7, Point8, Point9, Point10, Point11, Point12,
                                                TrimPoint1, TrimPoint2, TrimPoint3, TrimPoint4, TrimPoint5, TrimPoint6, TrimPoint7, TrimPoint8, TrimPoint9, TrimPoint10, TrimPoint11, TrimPoint12,
                                                BuiltShape.Center,
                                                BuiltShape.Radius, InnerShape.Radius,
                                                BuiltShape.Center2,
                                                BuiltShape.Radius2, InnerShape.Radius2, Style);
                AltLines = BuildShapes(Point1, Point2, Point3, Point4, Point5, Point6, Point7, Point8, Point9, Point10, Point11, Point12,
                                                InnerPoint1, InnerPoint2, InnerPoint3, InnerPoint4, InnerPoint5, InnerPoint6, InnerPoint7, InnerPoint8, InnerPoint9, InnerPoint10, InnerPoint11, InnerPoint12,
                                                BuiltShape.Center,
                                                BuiltShape.Radius, InnerBuiltShape.Radius,
                                                BuiltShape.Center2,
                                                BuiltShape.Radius2, InnerBuiltShape.Radius2, Style);
            }
            if (Layout == CutPattern.eCheotruotquay)
            {

                // The two diagonal layouts use only the four corner points, their four trim points
                // and the four side widths.
                BaseLines = AltLines = BuildCornerDiagonals(Point1, Point2, Point3, Point4, TrimPoint1, TrimPoint2, TrimPoint3, TrimPoint4, Width1, Width2, Width3, Width4, Style);

            }
            if (Layout == CutPattern.eCheodungCheodung)
            {

                BaseLines = AltLines = BuildOffsetCornerLines(Point1, Point2, Point3, Point4, TrimPoint1, TrimPoint2, TrimPoint3, TrimPoint4, Width1, Width2, Width3, Width4, Style);
            }

        }

        /// <summary>
        /// Requests the polygon points from ServerApi, passing the project client key, a settings
        /// text, the twelve outline points, Style, the centre and radius given here, Direction and
        /// a product code. The constructor supplies the outline's CenterX, CenterY and Radius. The
        /// result replaces Polyline, so calling this again after the points or Direction change
        /// refreshes the red line.
        /// </summary>
        public void BuildPolyline(float pa, float pb, float pR)
        {
            Polyline = ServerApi.RequestPolygonPoints(ProjectSettings.ClientKey, ProjectSettings.SettingTextC,
                                            Point1, Point2, Point3, Point4, Point5,
                                            Point6, Point7, Point8, Point9, Point10, Point11, Point12,
                                            Style, pa, pb, pR, Direction, ProjectSettings.ProductCodeA);
        }
        /// <summary>
        /// Starts a fresh list on every call, then appends the primary sizes and after them the
        /// secondary sizes. A count of zero or less adds nothing. The secondary sizes also depend
        /// on Direction and Variant.
        /// </summary>
        private void BuildOrnaments()
        {
            Ornaments = new List<PartSize>();
            if (PrimaryCount > 0)
            {
                List<PartSize> lstHole = DoorPieceFactory.BuildSimpleSizes(Width, Height, PrimaryCount);
                Ornaments.AddRange(lstHole);
            }
            if (SecondaryCount > 0)
            {
                List<PartSize> lstHole = DoorPieceFactory.BuildSideSizes(Width, Height, SecondaryCount,
                                                    Direction, Variant);
                Ornaments.AddRange(lstHole);
            }
        }


        /// <summary>
        /// MemberwiseClone copies field values only, so reference fields such as Polyline,
        /// BaseLines, AltLines, Ornaments, Frame and the arrow pen remain shared with the original.
        /// Only Sashes and Hardware are swapped for new lists, filled through each item's Clone or
        /// DeepCopy.
        /// </summary>
        public DoorAssembly2 Duplicate()
        {
            DoorAssembly2 copy = (DoorAssembly2)this.MemberwiseClone();

            List<DoorLeaf> sashes = new List<DoorLeaf>();
            foreach (DoorLeaf item in Sashes)
            {
                sashes.Add(item.Clone());
            }
            copy.Sashes = sashes;

            List<DoorElement> hardware = new List<DoorElement>();
            foreach (DoorElement item in Hardware)
            {
                hardware.Add(item.DeepCopy());
            }
            copy.Hardware = hardware;

            return copy;
        }
    }
}
