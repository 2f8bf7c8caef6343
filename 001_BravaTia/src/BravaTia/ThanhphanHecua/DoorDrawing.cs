/*
 * Builds and draws one door inside a frame layout. The constructor stores the key points, gaps and
 * codes, builds Frame from Host, then asks ServerApi for a DoorDesign. It copies that design's
 * corners, size, fixed flags and up to four side sub-frames into fields, and stops early if the
 * design is null. Assigning a non-null Profile fills LeftSketch and RightSketch through
 * DoorDrawingBuilder. DrawParts paints the four corner assemblies, which the constructor leaves
 * null, in an order set by the joint kind and placement, and then the accessory polygons. Clone
 * copies the drawing and gives the copy its own corner assemblies.
 */
using System.Collections.Generic;
using System.Drawing;
using BravaTia.Api;
using BravaTia.DuongHinhhoc;
using BravaTia.SulyBanve;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.Sulythietke.getObji;
using BravaTia.ThanhphanBanve;

namespace BravaTia.ThanhphanHecua
{
    public class DoorDrawing
    {
        /// <summary>
        /// Outline the door is placed in; the constructor builds Frame from it.
        /// </summary>
        public
            DoorOutline
            Host;

        /// <summary>
        /// Shape built from Host with placement eNgoai_; it is set even when the layout request
        /// returns null.
        /// </summary>
        public
            DoorOutline
            Frame;

        /// <summary>
        /// Gap and size values from the constructor; FrameWidth may be overwritten from the top
        /// sub-frame at the end of the constructor.
        /// </summary>
        public float
            LeftGap,
            TopGap,
            RightGap,
            BottomGap,
            InnerWidth,
            Depth,
            FrameWidth;

        public string
            ModelCode;

        /// <summary>
        /// FrameType is also cast to GlassType for Layout, and StyleCode to CutPattern by GetStyle;
        /// PanelCount picks the draw order in DrawParts, where 4 and 65 are tested.
        /// </summary>
        public int
            SectionCount,
            PanelCount,
            FrameType,
            StyleCode;

        public GlassType
            Layout;

        /// <summary>
        /// HasHinge, HasHandle, HasLock and HasSeal copy the layout's top, bottom, left and right
        /// fixed flags; HasPartA to HasPartD come from each side the layout returns; IsSpecialFrame
        /// is true when the door opens outward or the model code contains "XepTruotEUC", and
        /// nothing here clears it.
        /// </summary>
        public bool
            IsOutward,
            IsFixed,
            HasHinge,
            HasHandle,
            HasLock,
            HasSeal,
            HasPartA,
            HasPartB,
            HasPartC,
            HasPartD,
            IsSpecialFrame,
            HasScrews;

        /// <summary>
        /// Counts from the top, bottom, left and right sides of the layout result; each stays 0 for
        /// a side the result lacks.
        /// </summary>
        public int IndexA;
        public int IndexB;
        public int IndexC;
        public int IndexD;

        /// <summary>
        /// Corners of the door as returned by the layout request; they stay at the origin if it
        /// returns null.
        /// </summary>
        public PointF
            Corner1, Corner2, Corner3, Corner4;

        public float Width, Height;

        /// <summary>
        /// KeyWidth is measured from KeyPoint1 to KeyPoint2 along X, and KeyHeight from KeyPoint1
        /// to KeyPoint4 along Y.
        /// </summary>
        public PointF
            KeyPoint1, KeyPoint2, KeyPoint3, KeyPoint4;

        public float KeyWidth, KeyHeight;

        /// <summary>
        /// Corner assemblies drawn by DrawParts and deep-copied by Clone; the constructor leaves
        /// them null, and every drawing path skips a null one.
        /// </summary>
        public DoorAssembly2 CornerA, CornerB, CornerC, CornerD;

        /// <summary>
        /// Rectangles of the top (A), bottom (B), left (C) and right (D) parts from the layout
        /// result; each stays null when the result has no such part.
        /// </summary>
        public RectangleShape SubFrameA, SubFrameB,
            SubFrameC, SubFrameD;

        /// <summary>
        /// Edge motions of the same four sides, copied only when that side exists.
        /// </summary>
        public SashMotion SideTypeA,
            SideTypeB,
            SideTypeC,
            SideTypeD;


        public float OffsetX,
            OffsetY;

        public string
            Tag,
            Note;

        public DirectionType Options;
        public PanelSettings Hardware;

        /// <summary>
        /// Backing field for Profile; set it through the property so that the sketches are rebuilt.
        /// </summary>
        private
            AnchoredGridCell profile;

        public DoorDesign Result;

        public AnchoredGridCell Profile
        {
            get { return profile; }
            set
            {
                profile = value;
                // Assigning null keeps the old sketches, while a non-null value rebuilds both from
                // the current fields, so assign it only after the constructor has filled them.
                if (profile != null)
                {
                    LeftSketch =
                        DoorDrawingBuilder.BuildDoorElements(this);
                    RightSketch =
                        DoorDrawingBuilder.BuildAccessoryElements(this);
                }
            }
        }

        /// <summary>
        /// Replaced by the layout's distance list when it has one; otherwise it stays empty.
        /// </summary>
        public List<float> Heights = new List<float>();

        /// <summary>
        /// Polygons drawn last by DrawParts; they are built at the end of the constructor and stay
        /// empty if the layout request returns null.
        /// </summary>
        public List<LabeledPolygon> Accessories = new List<LabeledPolygon>();

        /// <summary>
        /// Both sketches start empty and are filled only when Profile gets a non-null value.
        /// </summary>
        public LayoutResult
            LeftSketch = new LayoutResult();

        public LayoutResult
            RightSketch = new LayoutResult();

        public DoorDrawing(
            DoorOutline host,
            PointF ppK1, PointF ppK2, PointF ppK3, PointF ppK4,

            bool isOutward,
            float leftGap,
            float topGap,
            float rightGap,

            float bottomGap,
            float innerWidth,
            float depth,

            string modelCode,
            int sectionCount,
            int panelCount,
            int frameType,
            int styleCode,

            bool isFixed,
            float frameWidth,
            float offsetX,
            float offsetY,

            string tag,
            string note,

            DirectionType options)
        {
            Host =
                host;

            KeyPoint1 = ppK1;
            KeyPoint2 = ppK2;
            KeyPoint3 = ppK3;
            KeyPoint4 = ppK4;

            // Example: KeyPoint1 (100, 50), KeyPoint2 (900, 50) and KeyPoint4 (100, 2150) give
            // KeyWidth 800 and KeyHeight 2100; points given in another order give negative values.
            KeyWidth = KeyPoint2.X - KeyPoint1.X;
            KeyHeight = KeyPoint4.Y - KeyPoint1.Y;

            IsOutward = isOutward;
            LeftGap = leftGap;
            TopGap = topGap;
            RightGap = rightGap;

            BottomGap = bottomGap;
            InnerWidth = innerWidth;
            Depth = depth;

            ModelCode = modelCode;

            SectionCount = sectionCount;

            PanelCount = panelCount;
            FrameType = frameType;
            // Unchecked enum cast: any int is accepted, even one with no named GlassType value.
            Layout =
                (GlassType)FrameType;

            StyleCode = styleCode;

            // ModelCode must be non-null when isOutward is false, because Contains is then called
            // on it; the match is case-sensitive.
            if ((IsOutward)
                ||
                (ModelCode.Contains("XepTruotEUC")))
            {
                IsSpecialFrame = true;
            }


            IsFixed = isFixed;

            FrameWidth = frameWidth;

            OffsetX = offsetX;
            OffsetY = offsetY;

            Tag = tag;
            Note = note;

            Options = options;

            // Built before the server call, so Frame exists even when the layout comes back null.
            Frame
                = DoorShapeBuilder.BuildDoorShape(Host,
                    TopGap, RightGap,
                    BottomGap, InnerWidth,
                    TopGap, RightGap,
                    BottomGap, InnerWidth,
                Placement.eNgoai_, ColorCode.Option9);

            // The request gets the key points, gaps, direction, depth, offsets, fixed flag, frame
            // width and panel count, together with shared ProjectSettings values.
            Result = ServerApi.RequestFrameLayout(
                ProjectSettings.ClientKey, ProjectSettings.SettingTextC,
                PanelCount, ProjectSettings.FrameCount, ModelCode,
          KeyPoint1, KeyPoint2, KeyPoint3, KeyPoint4,
          TopGap, RightGap, BottomGap, InnerWidth,
                IsOutward,
          Depth, OffsetY, OffsetX,
          IsFixed, FrameWidth, ProjectSettings.ProductCodeA);

            // A null layout leaves the corners, size, flags, side parts and Accessories at their
            // defaults and skips the FrameWidth update.
            if (Result == null) return;

            Corner1 = Result.TopLeft;
            Corner2 = Result.TopRight;
            Corner3 = Result.BottomLeft;
            Corner4 = Result.BottomRight;

            Width = Result.Width;
            Height = Result.Height;

            HasHinge =
                Result.IsTopFixed;
            HasHandle = Result.IsBottomFixed;
            HasLock = Result.IsLeftFixed;
            HasSeal = Result.IsRightFixed;

            // Each side block runs only when the layout has that part; a missing side keeps its
            // motion, flag, count and rectangle at their defaults.
            if (Result.Top != null)
            {
                SideTypeA =
                    Result.TopEdge;

                HasPartA = Result.HasTop;
                IndexA = Result.TopCount;
                // The rectangle takes the part's corners in top-left, top-right, bottom-left,
                // bottom-right order.
                SubFrameA = new RectangleShape(
                    Result.Top.TopLeft,
                    Result.Top.TopRight,
                    Result.Top.BottomLeft,
                    Result.Top.BottomRight);
            }

            if (Result.Bottom != null)
            {
                SideTypeB = Result.BottomEdge;
                HasPartB = Result.HasBottom;
                IndexB = Result.BottomCount;
                SubFrameB = new RectangleShape(
                    Result.Bottom.TopLeft,
                    Result.Bottom.TopRight,
                    Result.Bottom.BottomLeft,
                    Result.Bottom.BottomRight);
            }

            if (Result.Left != null)
            {
                SideTypeC = Result.LeftEdge;
                HasPartC = Result.HasLeft;
                IndexC = Result.LeftCount;
                SubFrameC = new RectangleShape(
                    Result.Left.TopLeft,
                    Result.Left.TopRight,
                    Result.Left.BottomLeft,
                    Result.Left.BottomRight);
            }

            if (Result.Right != null)
            {
                SideTypeD =
                    Result.RightEdge;
                HasPartD = Result.HasRight;
                IndexD = Result.RightCount;
                SubFrameD = new RectangleShape(
                    Result.Right.TopLeft,
                    Result.Right.TopRight,
                    Result.Right.BottomLeft,
                    Result.Right.BottomRight);
            }

            if (Result.Distances != null)
            {
                // The list is assigned, not copied, so this drawing and the layout result share
                // it.
                Heights = Result.Distances;
            }

            // Runs after every layout field is set, so the builder receives this drawing filled in
            // apart from its sketches.
            Accessories = SegmentBuilder.BuildDimensionSegments(this);

            // Reduces to: IsFixed, or FrameWidth equal to zero. Skipped when Result.Top was null,
            // so FrameWidth then keeps its value.
            if ((SubFrameA != null)
                &&
                ((IsFixed)
                |
                ((!IsFixed) & (FrameWidth == 0))))
            {
                FrameWidth =
                    SubFrameA.Width;
            }
        }

        /// <summary>
        /// A shallow copy with deep copies of the four corner assemblies. The copy gets its own
        /// RightSketch with copies of the joints; the segment list stays shared.
        /// </summary>
        public DoorDrawing Clone()
        {
            // MemberwiseClone copies each field by reference, so Host, Frame, Result, Heights,
            // Accessories and LeftSketch stay shared with the original.
            var anh =
                (DoorDrawing)MemberwiseClone();

            if (CornerA != null)
            {
                var mini2 =
                    CornerA.Duplicate();
                anh.CornerA = mini2;
            }

            if (CornerB != null)
            {
                var mini2 = CornerB.Duplicate();
                anh.CornerB = mini2;
            }

            if (CornerC != null)
            {
                var mini2 = CornerC.Duplicate();
                anh.CornerC = mini2;
            }

            if (CornerD != null)
            {
                var mini2 = CornerD.Duplicate();
                anh.CornerD = mini2;
            }

            // When RightSketch has no joints, the copy keeps the original's RightSketch object
            // instead of a new one.
            if (RightSketch.Joints.Count > 0)
            {
                var minilist = new List<DoorSymbol>();
                foreach (var mini in RightSketch.Joints)
                {
                    var mini2 = mini.Clone();
                    minilist.Add(mini2);
                }
                anh.RightSketch = new LayoutResult(minilist, RightSketch.Segments);
            }

            return anh;
        }

        /// <summary>
        /// Later calls paint over earlier ones, so each branch's order decides what shows on top.
        /// The branches test different Joint values, so at most one of them runs, and Accessories
        /// are drawn after it in every case.
        /// </summary>
        public void DrawParts(
            Graphics pGrs,
            SolidBrush brush,
            SolidBrush secondBrush,
            Placement placement,
            Joint frameKind,
            int mode)
        {
            // A frame is skipped when its FinishCode starts with "Xoa"; FinishCode must have at
            // least three characters, because Substring(0, 3) throws otherwise.
            if ((frameKind == Joint.Option1)
                |
                (frameKind == Joint.Option2)
                |
                (frameKind == Joint.Option3)
                |
                (frameKind == Joint.Option16)
                |
                (frameKind == Joint.Option15))
            {
                // Outside placement draws the shaded frames first and then the bodies over them,
                // with D and C before A and B.
                if (placement == Placement.eNgoai_)
                {
                    if (
                        (CornerA != null)
                        &&
                        ((CornerA.Frame != null)
                         &&
                        (CornerA.Frame.FinishCode
                            .Substring(0, 3) != "Xoa")))
                    {
                        CornerA.Frame.DrawShaded(
                            pGrs, brush);
                    }

                    if (
                     (CornerB != null)
                     &&
                     ((CornerB.Frame != null)
                      &&
                      (CornerB.Frame.FinishCode
                          .Substring(0, 3) != "Xoa")))
                    {
                        CornerB.Frame.DrawShaded(
                            pGrs, brush);
                    }

                    if (
                       (CornerC != null)
                       &&
                       ((CornerC.Frame != null)
                        &&
                       (CornerC.Frame.FinishCode
                           .Substring(0, 3) != "Xoa")))
                    {
                        CornerC.Frame.DrawShaded(
                            pGrs, brush);
                    }

                    if (
                        (CornerD != null)
                        &&
                        ((CornerD.Frame != null)
                         &&
                        (CornerD.Frame.FinishCode
                            .Substring(0, 3) != "Xoa")))
                    {
                        CornerD.Frame.DrawShaded(
                            pGrs, brush);
                    }

                    CornerD?.
                        DrawBody(pGrs, brush,
                     placement, Layout, frameKind);

                    CornerC?.
                    DrawBody(pGrs, brush,
                    placement, Layout, frameKind);

                    // With four panels B is drawn before A, and otherwise A before B, so the one
                    // drawn later ends up on top.
                    if (PanelCount == 4)
                    {
                        CornerB?.
                        DrawBody(pGrs, brush,
                       placement, Layout,
                            frameKind);

                        CornerA?.
                        DrawBody(pGrs, brush,
                       placement, Layout,
                            frameKind);
                    }
                    else
                    {
                        CornerA?.
                        DrawBody(pGrs, brush,
                   placement, Layout,
                        frameKind);
                        CornerB?.
                            DrawBody(pGrs, brush,
                     placement, Layout,
                     frameKind);
                    }
                }

                // Inside placement reverses the layering: bodies first, then shaded frames over
                // them. Any other placement draws nothing in this branch.
                if (placement == Placement.eTrong_)
                {
                    CornerC?.
                     DrawBody(pGrs, brush,
                     placement, Layout, frameKind);
                    CornerD?.
                        DrawBody(pGrs, brush,
                         placement, Layout, frameKind);
                    CornerB?.
                        DrawBody(pGrs, brush,
                          placement, Layout, frameKind);
                    CornerA?.
                        DrawBody(pGrs, brush,
                  placement, Layout, frameKind);

                    if (
                      (CornerA != null)
                      &&
                      ((CornerA.Frame != null)
                       &&
                      (CornerA.Frame.FinishCode
                          .Substring(0, 3) != "Xoa")))
                    {
                        CornerA.Frame.DrawShaded(pGrs,
                         brush);
                    }

                    if (
                   (CornerB != null)
                   &&
                   ((CornerB.Frame != null)
                    &&
                   (CornerB.Frame.FinishCode
                       .Substring(0, 3) != "Xoa")))
                    {
                        CornerB.Frame.DrawShaded(pGrs,
                         brush);
                    }

                    if (
                     (CornerC != null)
                     &&
                     ((CornerC.Frame != null)
                      &&
                     (CornerC.Frame.FinishCode
                         .Substring(0, 3) != "Xoa")))
                    {
                        CornerC.Frame.DrawShaded(pGrs,
                       brush);
                    }

                    if (
                         (CornerD != null)
                         &&
                         ((CornerD.Frame != null)
                          &&
                         (CornerD.Frame.FinishCode
                             .Substring(0, 3) != "Xoa")))
                    {
                        CornerD.Frame.DrawShaded(pGrs,
                         brush);
                    }
                }
            }

            if ((frameKind == Joint.Option8)
                |
                (frameKind == Joint.Option9)
                |
                (frameKind == Joint.Option10)
                |
                (frameKind == Joint.Option11))
            {
                // Only CornerA is drawn here, and it is the only call that gets both brushes.
                CornerA?.
                    DrawSimple(pGrs, Layout, brush, secondBrush);
            }

            if (frameKind == Joint.Option12)
            {
                // Same layering as the inside placement: bodies A to D, then the frames over them.
                CornerA?.
                    DrawBody(pGrs, brush,
                 placement, Layout,
                 frameKind);
                CornerB?.
                    DrawBody(pGrs, brush,
                 placement, Layout,
                 frameKind);
                CornerC?.
                    DrawBody(pGrs, brush,
                 placement, Layout,
                 frameKind);
                CornerD?.
                    DrawBody(pGrs, brush,
                 placement, Layout,
                 frameKind);

                if (
                 (CornerA != null)
                 &&
                 ((CornerA.Frame != null)
                  &&
                 (CornerA.Frame.FinishCode
                     .Substring(0, 3) != "Xoa")))
                {
                    CornerA.Frame.DrawShaded(
                      pGrs, brush);
                }

                if (
               (CornerB != null)
               &&
               ((CornerB.Frame != null)
                &&
               (CornerB.Frame.FinishCode
                   .Substring(0, 3) != "Xoa")))
                {
                    CornerB.Frame.DrawShaded(
                      pGrs, brush);
                }

                if (
               (CornerC != null)
               &&
               ((CornerC.Frame != null)
                &&
               (CornerC.Frame.FinishCode
                   .Substring(0, 3) != "Xoa")))
                {
                    CornerC.Frame.DrawShaded(
                      pGrs, brush);
                }

                if (
               (CornerD != null)
               &&
               ((CornerD.Frame != null)
                &&
               (CornerD.Frame.FinishCode
                   .Substring(0, 3) != "Xoa")))
                {
                    CornerD.Frame.DrawShaded(
                      pGrs, brush);
                }
            }

            if (frameKind == Joint.Option13)
            {
                // With 65 panels only the layers for A and then B are drawn; otherwise the order
                // is B, C, A, D.
                if (PanelCount == 65)
                {
                    DrawSideLayer(pGrs,
                     brush, HandleStyle.Option0,
                     frameKind);

                    DrawSideLayer(pGrs,
                     brush, HandleStyle.Option1,
                     frameKind);
                }
                else
                {
                    DrawSideLayer(pGrs,
               brush, HandleStyle.Option1,
               frameKind);

                    DrawSideLayer(pGrs,
               brush, HandleStyle.Option2,
               frameKind);

                    DrawSideLayer(pGrs,
                     brush, HandleStyle.Option0,
                     frameKind);

                    DrawSideLayer(pGrs,
     brush, HandleStyle.Option3,
     frameKind);
                }
            }

            // Drawn last so that the accessories sit above every corner.
            if (Accessories.Count > 0)
            {
                foreach (var item in Accessories)
                {
                    item.Draw(pGrs, brush);
                }
            }
        }

        /// <summary>
        /// Draws the one corner chosen by handle: Option0 to Option3 select CornerA to CornerD, and
        /// any other value draws nothing. Placement is eNgoai_ for Option13, the only kind
        /// DrawParts passes in, and eTrong_ for any other kind.
        /// </summary>
        public void DrawSideLayer(
            Graphics pGrs, SolidBrush brush,
            HandleStyle handle,
            Joint frameKind)
        {
            Placement placement =
                Placement.eTrong_;

            if (frameKind == Joint.Option13)
            {
                placement = Placement.eNgoai_;
            }

            if ((handle == HandleStyle.Option0)
                &
                (CornerA != null))
            {
                // A and B also paint their PanelStyle first, under the body; C and D have no such
                // step.
                CornerA.PanelStyle?.Paint(pGrs, brush);
                CornerA.DrawBody(pGrs, brush,
                    placement, Layout,
                    frameKind);
            }

            if ((handle == HandleStyle.Option1)
                &
                (CornerB != null))
            {
                CornerB.PanelStyle?.Paint(pGrs, brush);
                CornerB.DrawBody(pGrs, brush,
                    placement, Layout,
                    frameKind);
            }

            if ((handle == HandleStyle.Option2)
                &
                (CornerC != null))
            {
                CornerC.DrawBody(pGrs, brush,
                    placement, Layout,
                    frameKind);
            }

            if ((handle == HandleStyle.Option3)
                &
                (CornerD != null))
            {
                CornerD.DrawBody(pGrs, brush,
                    placement, Layout,
                    frameKind);
            }
        }
        /// <summary>
        /// Assumes StyleCode matches a CutPattern value; the cast is unchecked.
        /// </summary>
        public CutPattern GetStyle() =>
            (CutPattern)StyleCode;
    }
}
