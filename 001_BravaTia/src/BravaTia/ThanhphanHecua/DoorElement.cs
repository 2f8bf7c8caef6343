/*
 * Models one framed element of a door. Its constructor turns a grid rectangle, four placement
 * points and per-side frame sizes into a fitted outline, optional glazing and optional hardware.
 * The constructor fixes the order: stored inputs and the GlassSpec lookup come first, then the
 * offset rectangle, then the fitted Assembly whose path becomes Outline, and last BuildGlazing and
 * BuildHardware, which read fields set earlier. DrawElement picks, by joint and ElementState,
 * whether to paint this element's body, its Handle, or the Companion panel and that panel's first
 * joint. GetCanvasSize and GetOutlineShapes measure Assembly, widened or narrowed by Reveal, and
 * DeepCopy clones the child lists.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using BravaTia.DuongHinhhoc;
using BravaTia.eTamkinhvaKhokinh;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.Sulythietke;
using BravaTia.ThongsoTable;

namespace BravaTia.ThanhphanHecua
{
    public class DoorElement : ProfileBase
    {
        /// <summary>
        /// Drawn in this element's place when ElementState is Option2. Drawing then expects
        /// Companion.Joints to hold at least one DoorElement, whose first entry is painted inside
        /// it.
        /// </summary>
        public DoorPanel5 Companion;

        /// <summary>
        /// Painted through DrawParts when ElementState is Option1.
        /// </summary>
        public DoorDrawing Handle;

        /// <summary>
        /// Body is the shape built from the constructor's outline and frame sizes; Assembly is that
        /// shape after PanelGeometry fits it onto OuterA to OuterD.
        /// </summary>
        public DoorOutline Body;

        public DoorOutline Assembly;

        /// <summary>
        /// Drawn instead of the filled Outline when ElementState is Option4.
        /// </summary>
        public PanelGrid Bracket;

        /// <summary>
        /// Set by BuildGlazing. It stays null when no code or table row applies, and it is reset to
        /// null when Height is 5 or less.
        /// </summary>
        public TrimmedPanel Glazing;

        public DoorType FrameKind;

        public float TopThickness;

        public float RightThickness;

        public float BottomThickness;

        public float LeftThickness;

        /// <summary>
        /// The four inner offsets reach only BuildDoorShape, as its second group of sizes; they do
        /// not move OuterA to OuterD.
        /// </summary>
        public float InnerTopOffset;

        public float InnerRightOffset;

        public float InnerBottomOffset;

        public float InnerLeftOffset;

        /// <summary>
        /// DeltaA to DeltaD are the differences between the grid corners and Point1 to Point4 that
        /// ComputeDeltas returns. DeltaD takes the first X delta, not a fourth one.
        /// </summary>
        public float DeltaA;

        public float DeltaB;

        public float DeltaC;

        public float DeltaD;

        public int ProfileCode;

        /// <summary>
        /// Thickness of the GlassSpec found by ProfileCode; BuildHardware passes it to
        /// ClampDoorWidth.
        /// </summary>
        public float Clearance;

        /// <summary>
        /// FrameCode of that GlassSpec. It selects the transparent fill brush in every draw method.
        /// </summary>
        public int BrushIndex;

        /// <summary>
        /// In GetCanvasSize with Style 1 this is added once to each content size; in
        /// GetOutlineShapes half of it is the per-side curve offset, and a negative value shrinks
        /// the outline.
        /// </summary>
        public float Reveal;

        /// <summary>
        /// A non-empty value makes BuildGlazing use it for all four sides and skip the table
        /// lookup.
        /// </summary>
        public string ThicknessCode;

        /// <summary>
        /// BuildGlazing overwrites this with the table's wNep when a row matches, and the new value
        /// remains afterwards.
        /// </summary>
        public float NepWidth;

        public float FrameDepth;

        public CutPattern Material;

        /// <summary>
        /// Compared with the madaidien column of DataTables.Table22 in BuildGlazing.
        /// </summary>
        public string DoorCode;

        public int SlotCount;

        /// <summary>
        /// Result of ClampDoorWidth. Hardware is created only when it is above zero.
        /// </summary>
        public int CountResult;

        public float Height3;

        public Joint PartType;

        public MullionStyle ElementState;

        public bool IsVisible;

        /// <summary>
        /// When true, the next draw fills with InactiveCaptionFillBrush. DrawSimple always clears
        /// it afterwards; DrawBody clears it only while ModelState.IsDrawing is false.
        /// </summary>
        public bool IsHighlighted;

        public PointF CornerA;

        public PointF CornerB;

        public PointF CornerC;

        public PointF CornerD;

        public float GridWidth;

        public float GridHeight;

        /// <summary>
        /// OuterA to OuterD are Point1 to Point4 offset by the four frame thicknesses with
        /// Placement.eNgoai_.
        /// </summary>
        public PointF OuterA;

        public PointF OuterB;

        public PointF OuterC;

        public PointF OuterD;

        /// <summary>
        /// InnerA to InnerH are Vertex5 to Vertex12 of the fitted Assembly.
        /// </summary>
        public PointF InnerA;

        public PointF InnerB;

        public PointF InnerC;

        public PointF InnerD;

        public PointF InnerE;

        public PointF InnerF;

        public PointF InnerG;

        public PointF InnerH;

        public float ContentWidth;

        public float ContentHeight;

        public PartSize Hardware;

        public List<PanelComponent> Fittings = new List<PanelComponent>();

        public List<ConnectorShape> Labels = new List<ConnectorShape>();

        public List<DoorFrame> Rails = new List<DoorFrame>();

        /// <summary>
        /// Painted with HighlightBrush, and only when ElementState is Option5.
        /// </summary>
        public List<EdgePanelComponent> Grips = new List<EdgePanelComponent>();

        public List<PolylineComponent> Dividers = new List<PolylineComponent>();

        public List<OffsetOutline> Bars = new List<OffsetOutline>();

        /// <summary>
        /// Path of Assembly. It becomes an empty path when Height is 5 or less, so filling and
        /// outlining it paint nothing.
        /// </summary>
        public GraphicsPath Outline = new GraphicsPath();

        public DoorElement(DoorOutline phinhdangOcK, PointF gridTopLeft, PointF gridTopRight, PointF gridBottomRight, PointF gridBottomLeft, PointF pp1, PointF pp2, PointF pp3, PointF pp4, float topThickness, float rightThickness, float bottomThickness, float leftThickness, float innerTopOffset, float innerRightOffset, float innerBottomOffset, float innerLeftOffset, float pcongcatKinh, DoorType frameKind, int profileCode, string thicknessCode, float nepWidth, float frameDepth, CutPattern material, string pmaKhungdankinh, int slotCount, float height3, Joint partType, MullionStyle elementState, bool isVisible) : base(phinhdangOcK, pp1, pp2, pp3, pp4)
        {
            CornerA = gridTopLeft;
            CornerB = gridTopRight;
            CornerC = gridBottomRight;
            CornerD = gridBottomLeft;
            // Only B.X - A.X and D.Y - A.Y are used. For example, A (100, 50), B (700, 50) and D
            // (100, 450) give 600 by 400.
            GridWidth = CornerB.X - CornerA.X;
            GridHeight = CornerD.Y - CornerA.Y;
            TopThickness = topThickness;
            RightThickness = rightThickness;
            BottomThickness = bottomThickness;
            LeftThickness = leftThickness;
            InnerTopOffset = innerTopOffset;
            InnerRightOffset = innerRightOffset;
            InnerBottomOffset = innerBottomOffset;
            InnerLeftOffset = innerLeftOffset;
            Reveal = pcongcatKinh;
            FrameKind = frameKind;
            ProfileCode = profileCode;
            // This must follow the ProfileCode assignment; one lookup supplies both the fill brush
            // index and the clearance used by BuildHardware.
            GlassSpec glassSpec = ProfileLookup.GetGlassSpec(ProfileCode);
            BrushIndex = glassSpec.FrameCode;
            Clearance = glassSpec.Thickness;
            ThicknessCode = thicknessCode;
            NepWidth = nepWidth;
            FrameDepth = frameDepth;
            Material = material;
            DoorCode = pmaKhungdankinh;
            SlotCount = slotCount;
            Height3 = height3;
            PartType = partType;
            ElementState = elementState;
            IsVisible = isVisible;
            ThongsoDelta_struct deltas = PolygonFactory.ComputeDeltas(CornerA, CornerB, CornerC, CornerD, Point1, Point2, Point3, Point4);
            DeltaA = deltas.FirstDeltaY;
            DeltaB = deltas.SecondDeltaX;
            DeltaC = deltas.ThirdDeltaY;
            DeltaD = deltas.FirstDeltaX;
            // The rectangle offset and BuildDoorShape below use the same four frame thicknesses,
            // so the fitted shape lines up with OuterA to OuterD.
            RectangleShape innerRect = PolygonFactory.OffsetRectangle(Point1, Point2, Point3, Point4, TopThickness, RightThickness, BottomThickness, LeftThickness, Placement.eNgoai_);
            OuterA = innerRect.TopLeft;
            OuterB = innerRect.TopRight;
            OuterC = innerRect.BottomRight;
            OuterD = innerRect.BottomLeft;
            ContentWidth = innerRect.Width;
            ContentHeight = innerRect.Height;
            Body = DoorShapeBuilder.BuildDoorShape(phinhdangOcK, TopThickness, RightThickness, BottomThickness, LeftThickness, InnerTopOffset, InnerRightOffset, InnerBottomOffset, InnerLeftOffset, Placement.eNgoai_, ColorCode.Option8);
            // Fitting Body onto the outer corners yields Assembly, whose path and vertices 5 to 12
            // fill Outline and InnerA to InnerH.
            PanelGeometry geometry = new PanelGeometry(Body, OuterA, OuterB, OuterC, OuterD);
            Assembly = geometry.Result;
            Outline = Assembly.OutlinePath;
            InnerA = Assembly.Vertex5;
            InnerB = Assembly.Vertex6;
            InnerC = Assembly.Vertex7;
            InnerD = Assembly.Vertex8;
            InnerE = Assembly.Vertex9;
            InnerF = Assembly.Vertex10;
            InnerG = Assembly.Vertex11;
            InnerH = Assembly.Vertex12;
            // These calls run last because they read ThicknessCode, NepWidth, Material, FrameKind,
            // PartType, DoorCode, Height3, FrameDepth, Clearance and SlotCount, all assigned
            // above.
            BuildGlazing();
            BuildHardware();
            // An element 5 units tall or less keeps any Hardware but loses its outline and
            // glazing, so the draw methods paint no fill or glazing for it.
            if (Height <= 5f)
            {
                Outline = new GraphicsPath();
                Glazing = null;
            }
        }

        public void DrawElement(Graphics pGrs, SolidBrush brush, Placement edgeSide, Joint joint, int drawIndex)
        {
            // An invisible element returns before any brush is fetched or any part is painted.
            if (!IsVisible)
            {
                return;
            }

            // This brush is passed only to DrawParts, as the second brush.
            SolidBrush frameBrush = ConversionHelpers.GetTransparentBrush(BrushIndex);
            // For joints Option1, Option2, Option3 and Option16, each call paints either the
            // eNgoai_ pass or the eTrong_ pass; any other edgeSide paints nothing for these
            // joints.
            if (joint == Joint.Option1 || joint == Joint.Option2 || joint == Joint.Option3 || joint == Joint.Option16)
            {
                if (edgeSide == Placement.eNgoai_)
                {
                    // Option6 reaches DrawBody only here. DrawBody fills no outline for Option6,
                    // so only child lists and glazing appear.
                    if (ElementState == default(MullionStyle) || ElementState == MullionStyle.Option5 || ElementState == MullionStyle.Option4 || ElementState == MullionStyle.Option6)
                    {
                        DrawBody(pGrs, joint, brush);
                    }

                    // On the eNgoai_ pass, the Companion itself is drawn only for eKhungbaoN_
                    // frames.
                    if (ElementState == MullionStyle.Option2 & (FrameKind == DoorType.eKhungbaoN_))
                    {
                        Companion.Draw(pGrs, brush);
                    }

                    if (ElementState == MullionStyle.Option1)
                    {
                        Handle.DrawParts(pGrs, brush, frameBrush, edgeSide, joint, drawIndex);
                    }
                }

                if (edgeSide == Placement.eTrong_)
                {
                    // The companion's frame is drawn first, then its first joint. That joint's
                    // body is drawn with Companion.State as its joint, and its handle always with
                    // Placement.eNgoai_.
                    if (ElementState == MullionStyle.Option2)
                    {
                        Companion.DrawFrame(pGrs, brush);
                        DoorElement innerElement = Companion.Joints[0];
                        if (innerElement.ElementState == default(MullionStyle))
                        {
                            innerElement.DrawBody(pGrs, Companion.State, brush);
                        }

                        if (innerElement.ElementState == MullionStyle.Option1)
                        {
                            innerElement.Handle.DrawParts(pGrs, brush, frameBrush, Placement.eNgoai_, joint, drawIndex);
                        }
                    }

                    if (ElementState == default(MullionStyle) || ElementState == MullionStyle.Option5 || ElementState == MullionStyle.Option4)
                    {
                        DrawBody(pGrs, joint, brush);
                    }

                    if (ElementState == MullionStyle.Option1)
                    {
                        Handle.DrawParts(pGrs, brush, frameBrush, edgeSide, joint, drawIndex);
                    }
                }
            }

            // Option8 and Option11 run the companion steps of the eTrong_ pass whatever edgeSide
            // is, and draw this body for the default state, Option5 and Option4.
            if (joint == Joint.Option8)
            {
                if (ElementState == MullionStyle.Option2)
                {
                    DoorElement innerElement2 = Companion.Joints[0];
                    Companion.DrawFrame(pGrs, brush);
                    if (innerElement2.ElementState == default(MullionStyle))
                    {
                        innerElement2.DrawBody(pGrs, Companion.State, brush);
                    }

                    if (innerElement2.ElementState == MullionStyle.Option1)
                    {
                        innerElement2.Handle.DrawParts(pGrs, brush, frameBrush, Placement.eNgoai_, joint, drawIndex);
                    }
                }

                if (ElementState == default(MullionStyle) || ElementState == MullionStyle.Option5 || ElementState == MullionStyle.Option4)
                {
                    DrawBody(pGrs, joint, brush);
                }
            }

            if (joint == Joint.Option9)
            {
                if (ElementState == default(MullionStyle) || ElementState == MullionStyle.Option5 || ElementState == MullionStyle.Option4)
                {
                    DrawBody(pGrs, joint, brush);
                }

                // Option9 and Option10 call Companion.DrawBody rather than DrawFrame. They paint
                // the first joint's body without checking its state.
                if (ElementState == MullionStyle.Option2)
                {
                    Companion.DrawBody(pGrs, brush);
                    DoorElement innerElement3 = Companion.Joints[0];
                    innerElement3.DrawBody(pGrs, Companion.State, brush);
                    if (innerElement3.ElementState == MullionStyle.Option1)
                    {
                        innerElement3.Handle.DrawParts(pGrs, brush, frameBrush, Placement.eNgoai_, joint, drawIndex);
                    }
                }
            }

            if (joint == Joint.Option10)
            {
                if (ElementState == default(MullionStyle) || ElementState == MullionStyle.Option5 || ElementState == MullionStyle.Option4)
                {
                    DrawBody(pGrs, joint, brush);
                }

                if (ElementState == MullionStyle.Option2)
                {
                    Companion.DrawBody(pGrs, brush);
                    DoorElement innerElement4 = Companion.Joints[0];
                    innerElement4.DrawBody(pGrs, Companion.State, brush);
                    if (innerElement4.ElementState == MullionStyle.Option1)
                    {
                        innerElement4.Handle.DrawParts(pGrs, brush, frameBrush, Placement.eNgoai_, joint, drawIndex);
                    }
                }
            }

            if (joint == Joint.Option11)
            {
                if (ElementState == MullionStyle.Option2)
                {
                    DoorElement innerElement5 = Companion.Joints[0];
                    Companion.DrawFrame(pGrs, brush);
                    if (innerElement5.ElementState == default(MullionStyle))
                    {
                        innerElement5.DrawBody(pGrs, Companion.State, brush);
                    }

                    if (innerElement5.ElementState == MullionStyle.Option1)
                    {
                        innerElement5.Handle.DrawParts(pGrs, brush, frameBrush, Placement.eNgoai_, joint, drawIndex);
                    }
                }

                if (ElementState == default(MullionStyle) || ElementState == MullionStyle.Option5 || ElementState == MullionStyle.Option4)
                {
                    DrawBody(pGrs, joint, brush);
                }
            }

            // Option12, Option13 and Option15 draw only this body and its handle; a Companion is
            // never drawn for them. Any joint this method does not name draws nothing.
            if (joint == Joint.Option12)
            {
                if (ElementState == default(MullionStyle) || ElementState == MullionStyle.Option5 || ElementState == MullionStyle.Option4)
                {
                    DrawBody(pGrs, joint, brush);
                }

                if (ElementState == MullionStyle.Option1)
                {
                    Handle.DrawParts(pGrs, brush, frameBrush, edgeSide, joint, drawIndex);
                }
            }

            if (joint == Joint.Option13)
            {
                if (ElementState == default(MullionStyle) || ElementState == MullionStyle.Option5 || ElementState == MullionStyle.Option4)
                {
                    DrawBody(pGrs, joint, brush);
                }

                if (ElementState == MullionStyle.Option1)
                {
                    Handle.DrawParts(pGrs, brush, frameBrush, edgeSide, joint, drawIndex);
                }
            }

            if (joint == Joint.Option15)
            {
                if (ElementState == default(MullionStyle) || ElementState == MullionStyle.Option5 || ElementState == MullionStyle.Option4)
                {
                    DrawBody(pGrs, joint, brush);
                }

                if (ElementState == MullionStyle.Option1)
                {
                    Handle.DrawParts(pGrs, brush, frameBrush, edgeSide, joint, drawIndex);
                }
            }
        }

        /// <summary>
        /// Paints back to front in this order: fittings, early glazing, the filled outline or the
        /// bracket, grips, late glazing, labels, rails, dividers and bars.
        /// </summary>
        public void DrawBody(Graphics pGrs, Joint joint, SolidBrush brush)
        {
            SolidBrush fillBrush = ConversionHelpers.GetTransparentBrush(BrushIndex);
            if (IsHighlighted)
            {
                fillBrush = AppBrushes.InactiveCaptionFillBrush;
            }

            if (Fittings.Count > 0)
            {
                foreach (PanelComponent item in Fittings)
                {
                    item.Draw(pGrs, brush);
                }
            }

            // For joints Option8, Option10 and Option11 on eKhungbaoN_ frames, glazing is painted
            // before the outline fill, so the fill covers any overlap. Joint Option9 never paints
            // glazing here.
            if (Glazing != null && (joint == Joint.Option8 || joint == Joint.Option10 || joint == Joint.Option11) && (FrameKind == DoorType.eKhungbaoN_))
            {
                Glazing.DrawFill(pGrs, brush);
            }

            // Only the default state and Option5 are filled here; Option3 is filled only by
            // DrawSimple.
            if (ElementState == default(MullionStyle) || ElementState == MullionStyle.Option5)
            {
                pGrs.FillPath(fillBrush, Outline);
                pGrs.DrawPath(AppPens.BlackPen, Outline);
            }

            if (ElementState == MullionStyle.Option4)
            {
                Bracket.Draw(pGrs, brush);
            }

            if (ElementState == MullionStyle.Option5 && Grips.Count > 0)
            {
                foreach (EdgePanelComponent item2 in Grips)
                {
                    item2.Draw(pGrs, AppBrushes.HighlightBrush);
                }
            }

            // All other joints get their glazing after the fill, on top of it.
            if (Glazing != null && !(joint == Joint.Option9) && !(joint == Joint.Option8) && !(joint == Joint.Option10) && !(joint == Joint.Option11))
            {
                Glazing.DrawFill(pGrs, brush);
            }

            foreach (ConnectorShape item3 in Labels)
            {
                item3.Paint(pGrs, Category2.Option1, brush);
            }

            if (Rails.Count > 0)
            {
                foreach (DoorFrame item4 in Rails)
                {
                    item4.Draw(pGrs, brush);
                }
            }

            if (Dividers.Count > 0)
            {
                foreach (PolylineComponent item5 in Dividers)
                {
                    item5.DrawPolylines(pGrs, brush, fillBrush);
                }
            }

            if (Bars.Count > 0)
            {
                foreach (OffsetOutline item6 in Bars)
                {
                    item6.DrawPolylines(pGrs, brush, fillBrush);
                }
            }

            // While ModelState.IsDrawing is true, the highlight survives to the next call.
            if (!ModelState.IsDrawing)
            {
                IsHighlighted = false;
            }
        }

        /// <summary>
        /// Paints without any joint logic. It fills for Option3 or Option5, draws the bracket for
        /// Option4 and grips for Option5, and draws glazing whenever present. Fittings, labels,
        /// rails, dividers and bars are skipped.
        /// </summary>
        public void DrawSimple(Graphics pGrs, SolidBrush brush)
        {
            if (!IsVisible)
            {
                return;
            }

            SolidBrush fillBrush = ConversionHelpers.GetTransparentBrush(BrushIndex);
            if (IsHighlighted)
            {
                fillBrush = AppBrushes.InactiveCaptionFillBrush;
            }

            if (ElementState == MullionStyle.Option3 || ElementState == MullionStyle.Option5)
            {
                pGrs.FillPath(fillBrush, Outline);
                pGrs.DrawPath(AppPens.BlackPen, Outline);
            }

            if (ElementState == MullionStyle.Option4)
            {
                Bracket.Draw(pGrs, brush);
            }

            if (ElementState == MullionStyle.Option5 && Grips.Count > 0)
            {
                foreach (EdgePanelComponent item in Grips)
                {
                    item.Draw(pGrs, AppBrushes.HighlightBrush);
                }
            }

            if (Glazing != null)
            {
                Glazing.DrawFill(pGrs, brush);
            }

            IsHighlighted = false;
        }

        /// <summary>
        /// An invisible element returns an empty Dimensions. The int casts truncate; for example,
        /// with Style 1, ContentWidth 598.6 plus Reveal 4 gives 602.
        /// </summary>
        public Dimensions GetCanvasSize()
        {
            Dimensions result = new Dimensions();
            if (IsVisible)
            {
                if (Style == 1)
                {
                    result = new Dimensions((int)(ContentWidth + Reveal), (int)(ContentHeight + Reveal));
                }
                else
                {
                    // Other styles measure the bounding box of the Reveal-adjusted outline
                    // segments instead of the content rectangle.
                    RectangleShape bounds = PolygonFactory.GetBoundingBox(GetOutlineShapes());
                    result = new Dimensions((int)bounds.Width, (int)bounds.Height);
                }
            }

            return result;
        }

        /// <summary>
        /// Builds curve segments from Assembly and returns them as they are when Reveal is 0.
        /// Otherwise they are offset by half of Reveal's magnitude: Reveal 6 gives an offset of 3
        /// with eNgoai_, and Reveal -6 gives an offset of 3 with eTrong_.
        /// </summary>
        public List<Arc> GetOutlineShapes()
        {
            List<Arc> result = new List<Arc>();
            List<Arc> list = DoorGeometry.BuildSectionSegments(Assembly);
            float num = Reveal / 2f;
            if (Reveal == 0f)
            {
                result = list;
            }
            else if (Reveal > 0f)
            {
                result = OffsetCurveBuilder.BuildOffsetCurve(list, System.Math.Abs(num), Placement.eNgoai_);
            }
            else
            {
                result = OffsetCurveBuilder.BuildOffsetCurve(list, System.Math.Abs(num), Placement.eTrong_);
            }

            return result;
        }

        public void BuildGlazing()
        {
            // A non-empty ThicknessCode comes first: the same code and NepWidth go to all four
            // sides of ShapeSource at Point1 to Point4, with no table lookup.
            if (ThicknessCode != "")
            {
                Glazing = new TrimmedPanel(ShapeSource, Point1, Point2, Point3, Point4, NepWidth, NepWidth, NepWidth, NepWidth, ThicknessCode, ThicknessCode, ThicknessCode, ThicknessCode, Material);
                return;
            }

            // Otherwise glazing is built only for eKhungbaoN_ frames whose PartType is Option8,
            // Option10 or Option11. A row whose madaidien equals DoorCode must exist in Table22,
            // and the first such row is used. In any other case Glazing is left as it was.
            if (FrameKind == DoorType.eKhungbaoN_)
            {
                if (PartType == Joint.Option8)
                {
                    DataTable codeTable = DataTables.Table22;
                    if (codeTable.Select("madaidien='" + EscapeFilterValue(DoorCode) + "'").Length != 0)
                    {
                        DataRow dataRow = codeTable.Select("madaidien='" + EscapeFilterValue(DoorCode) + "'")[0];
                        // These casts unbox, so the maThanh columns must hold strings and wNep a
                        // Single. A DBNull or another numeric type throws InvalidCastException.
                        string code1 = (string)dataRow["maThanh1"];
                        string code2 = (string)dataRow["maThanh2"];
                        string code3 = (string)dataRow["maThanh3"];
                        string code4 = (string)dataRow["maThanh4"];
                        NepWidth = (float)dataRow["wNep"];
                        float stripWidth = NepWidth;
                        // Option8 offsets all four sides by wNep and takes a bar code for each
                        // side.
                        RectangleShape rect = PolygonFactory.OffsetRectangle(Point1, Point2, Point3, Point4, stripWidth, stripWidth, stripWidth, stripWidth, Placement.eNgoai_);
                        PointF topLeft = rect.TopLeft;
                        PointF topRight = rect.TopRight;
                        PointF bottomRight = rect.BottomRight;
                        PointF bottomLeft = rect.BottomLeft;
                        DoorOutline stripOutline = DoorShapeBuilder.BuildDoorShape(ShapeSource, stripWidth, stripWidth, stripWidth, stripWidth, stripWidth, stripWidth, stripWidth, stripWidth, Placement.eNgoai_, ColorCode.Option8);
                        Glazing = new TrimmedPanel(stripOutline, topLeft, topRight, bottomRight, bottomLeft, NepWidth, NepWidth, NepWidth, NepWidth, code1, code2, code3, code4, Material);
                    }
                }

                if (PartType == Joint.Option10)
                {
                    DataTable dataTable = DataTables.Table22;
                    if (dataTable.Select("madaidien='" + EscapeFilterValue(DoorCode) + "'").Length != 0)
                    {
                        DataRow dataRow2 = dataTable.Select("madaidien='" + EscapeFilterValue(DoorCode) + "'")[0];
                        string code1 = (string)dataRow2["maThanh1"];
                        string code2 = "";
                        string code3 = (string)dataRow2["maThanh3"];
                        string code4 = "";
                        NepWidth = (float)dataRow2["wNep"];
                        float stripWidth2 = NepWidth;
                        // Option10 uses wNep on the first and third sides and a fixed 15 on the
                        // second and fourth. Those two sides get empty codes and a strip width of
                        // 0 in the TrimmedPanel.
                        RectangleShape rect2 = PolygonFactory.OffsetRectangle(Point1, Point2, Point3, Point4, stripWidth2, 15f, stripWidth2, 15f, Placement.eNgoai_);
                        PointF topLeft2 = rect2.TopLeft;
                        PointF topRight2 = rect2.TopRight;
                        PointF bottomRight2 = rect2.BottomRight;
                        PointF bottomLeft2 = rect2.BottomLeft;
                        DoorOutline stripOutline2 = DoorShapeBuilder.BuildDoorShape(ShapeSource, stripWidth2, 15f, stripWidth2, 15f, stripWidth2, stripWidth2, 15f, 15f, Placement.eNgoai_, ColorCode.Option8);
                        Glazing = new TrimmedPanel(stripOutline2, topLeft2, topRight2, bottomRight2, bottomLeft2, NepWidth, 0f, NepWidth, 0f, code1, code2, code3, code4, Material);
                    }
                }

                if (PartType == Joint.Option11)
                {
                    DataTable dataTable2 = DataTables.Table22;
                    if (dataTable2.Select("madaidien='" + EscapeFilterValue(DoorCode) + "'").Length != 0)
                    {
                        DataRow dataRow3 = dataTable2.Select("madaidien='" + EscapeFilterValue(DoorCode) + "'")[0];
                        string code1 = "";
                        string code2 = (string)dataRow3["maThanh2"];
                        string code3 = "";
                        string code4 = (string)dataRow3["maThanh4"];
                        NepWidth = (float)dataRow3["wNep"];
                        float stripWidth3 = NepWidth;
                        // Option11 mirrors Option10: the fixed 15 goes on the first and third
                        // sides, and wNep with codes 2 and 4 on the second and fourth.
                        RectangleShape rect3 = PolygonFactory.OffsetRectangle(Point1, Point2, Point3, Point4, 15f, stripWidth3, 15f, stripWidth3, Placement.eNgoai_);
                        PointF topLeft3 = rect3.TopLeft;
                        PointF topRight3 = rect3.TopRight;
                        PointF bottomRight3 = rect3.BottomRight;
                        PointF bottomLeft3 = rect3.BottomLeft;
                        DoorOutline stripOutline3 = DoorShapeBuilder.BuildDoorShape(ShapeSource, 15f, stripWidth3, 15f, stripWidth3, 15f, 15f, stripWidth3, stripWidth3, Placement.eNgoai_, ColorCode.Option8);
                        Glazing = new TrimmedPanel(stripOutline3, topLeft3, topRight3, bottomRight3, bottomLeft3, 0f, NepWidth, 0f, NepWidth, code1, code2, code3, code4, Material);
                    }
                }
            }
        }

        /// <summary>
        /// Makes the value usable inside a quoted DataTable.Select literal. Null becomes empty, and
        /// each single quote is doubled, so A'1 becomes A''1.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        public void BuildHardware()
        {
            if (ElementState == default(MullionStyle) || ElementState == MullionStyle.Option3)
            {
                // Only the default state and Option3 compute a count. In every other case, or when
                // the count is zero or less, Hardware keeps its value, which is null after
                // construction.
                CountResult = DoorPartBuilder.ClampDoorWidth(Height3, FrameDepth, Clearance, SlotCount);
                if (CountResult > 0)
                {
                    Hardware = new PartSize(CountResult, Thickness);
                }
            }
        }

        /// <summary>
        /// MemberwiseClone copies every field shallowly. Handle and Companion are then replaced by
        /// their Clone results when set, and Dividers, Bars, Rails, Labels and Fittings are rebuilt
        /// from cloned items. Other reference fields, such as Outline, Glazing, Grips, Bracket and
        /// Hardware, still point to the same objects as the original.
        /// </summary>
        public DoorElement DeepCopy()
        {
            DoorElement obj = (DoorElement)MemberwiseClone();
            if (Handle != null)
            {
                obj.Handle = Handle.Clone();
            }

            if (Companion != null)
            {
                obj.Companion = Companion.Clone();
            }

            List<PolylineComponent> list = new List<PolylineComponent>();
            foreach (PolylineComponent item in Dividers)
            {
                list.Add(item.Clone());
            }

            obj.Dividers = list;
            List<OffsetOutline> list2 = new List<OffsetOutline>();
            foreach (OffsetOutline item2 in Bars)
            {
                list2.Add(item2.Clone());
            }

            obj.Bars = list2;
            List<DoorFrame> list3 = new List<DoorFrame>();
            foreach (DoorFrame item3 in Rails)
            {
                list3.Add(item3.Clone());
            }

            obj.Rails = list3;
            List<ConnectorShape> list4 = new List<ConnectorShape>();
            foreach (ConnectorShape item4 in Labels)
            {
                list4.Add(item4.Clone());
            }

            obj.Labels = list4;
            List<PanelComponent> list5 = new List<PanelComponent>();
            foreach (PanelComponent item5 in Fittings)
            {
                list5.Add(item5.Clone());
            }

            obj.Fittings = list5;
            return obj;
        }
    }
}
