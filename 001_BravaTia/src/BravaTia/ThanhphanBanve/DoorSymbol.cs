/*
 * Builds a small vector symbol for one part and paints it with GDI+; an integer part code and a
 * side choose its shape. The constructor runs at most one geometry block, because every block
 * tests a different set of part codes. That block fills up to five GraphicsPath objects and puts
 * the ones to be shown into a private list in paint order. It also sets named anchor points and
 * may add circle markers and dimension segments to public lists. Draw then fills and outlines the
 * listed paths in that order. All geometry is fixed at construction: the global style and
 * frame-count settings are read once, and later changes to the public fields do not move it.
 */
using BravaTia.DuongHinhhoc;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BravaTia.ThanhphanBanve
{
    /// <summary>
    /// Holds everything one symbol needs after construction: the inputs, the built paths, anchor
    /// points, markers and dimensions. Only the private path list is painted. Callers read the rest
    /// through the public fields. Clone gives a shallow copy that shares the built objects.
    /// </summary>
    public class DoorSymbol
    {

        /// <summary>
        /// Reference point for every block; all coordinates are offsets from it, with Y growing
        /// downward as GDI+ uses. Assigning it after construction does not move the paths already
        /// built from it.
        /// </summary>
        public PointF Origin;

        /// <summary>
        /// Selects a mirrored variant in many blocks. Most blocks test only eBentrai and eBenphai,
        /// so any other value leaves those blocks' paths empty. Several blocks treat every value
        /// but one as the other side. Block 3501 instead checks eGiuaduoi and eGiuatren to turn its
        /// plate.
        /// </summary>
        public Anchor Side;

        /// <summary>
        /// Integer that picks the geometry block. A value no block tests yields an object with no
        /// paths, markers or dimensions, so Draw then paints nothing.
        /// </summary>
        public int PartCode;
        /// <summary>
        /// Used as a length only by 5701, 5721, 5761, 5781 and 5301, where it becomes the
        /// rectangle's long side. Block 2801 uses it as a switch and adds its slot only when it
        /// equals exactly 1. Every other block ignores it.
        /// </summary>
        public float Scale;
        /// <summary>
        /// Fill and outline used by Draw when the symbol is not highlighted. The constructor starts
        /// from a black fill with a gray outline and switches to white with a thin black pen when
        /// the style code is 1. Many blocks then replace both, whatever the style.
        /// </summary>
        private SolidBrush fillBrush;
        private Pen outlinePen;

        /// <summary>
        /// Polygon points kept after construction. Only blocks 5001, 5402, 6101 and 6581 assign it;
        /// for every other part code it stays null.
        /// </summary>
        public PointF[] Vertices;

        /// <summary>
        /// Five paths are always created, so none is null, but each block fills only the ones it
        /// needs. Only paths added to the private list are painted. The names carry no fixed
        /// meaning across parts, so MainPath can be a body in one part and a rail in another.
        /// </summary>
        public GraphicsPath MainPath;
        public GraphicsPath SecondPath;
        public GraphicsPath ThirdPath;
        public GraphicsPath FourthPath;
        public GraphicsPath FifthPath;

        /// <summary>
        /// Named reference points whose meaning differs per part: a rectangle anchor, a circle or
        /// marker centre, or an end of a dimension. Any anchor a block does not set keeps the
        /// default (0,0).
        /// </summary>
        public PointF Anchor1;
        public PointF Anchor2;
        public PointF Anchor3;
        public PointF Anchor4;
        public PointF Anchor5;

        /// <summary>
        /// Size handed to the CircleShape markers and, in several blocks, to the diameter
        /// dimensions. It stays zero unless the block sets it. Blocks 5341, 5342, 5361, 5382 and
        /// 6021 use local sizes instead and leave it at zero.
        /// </summary>
        public float MarkerSize;

        /// <summary>
        /// Paths in paint order. Draw walks this list front to back, so a path added later is
        /// painted over earlier ones. For example, in 2801 the arced outline is added before the
        /// jamb, so the jamb shows on top of it.
        /// </summary>
        private List<GraphicsPath> paths = new List<GraphicsPath>();

        /// <summary>
        /// Circle markers built by some blocks. Draw does not paint them; they exist only for
        /// callers to read.
        /// </summary>
        public List<CircleShape> Markers = new List<CircleShape>();

        /// <summary>
        /// Dimension segments built by some blocks, each carrying its end points, kind, placement
        /// side and level. Draw does not paint them either.
        /// </summary>
        public List<ArcSegment> Dimensions = new List<ArcSegment>();

        /// <summary>
        /// Only 5701 and 5721 replace this with a sized rectangle. Everywhere else it keeps the
        /// parameterless RectangleShape it starts with, so callers must not read size from it for
        /// other parts.
        /// </summary>
        public RectangleShape Body = new RectangleShape();

        /// <summary>
        /// When true, the next Draw uses the highlight brush and black pen for every path. Draw
        /// clears it afterwards, so it has to be set again before each repaint for the highlight to
        /// last.
        /// </summary>
        public bool Highlighted;

        /// <summary>
        /// Builds all geometry in one pass: pick the style defaults, store the inputs, create the
        /// five empty paths, then run the block for PartCode. The block adds polygons, arcs and
        /// lines in drawing coordinates and appends the shown paths to the private list in paint
        /// order. It may also fill Markers and Dimensions. The pmaPhukien argument becomes
        /// PartCode.
        /// </summary>
        public DoorSymbol(PointF origin, Anchor side, int pmaPhukien, float scale)
        {
            fillBrush = AppBrushes.BlackBrush;
            outlinePen = AppPens.GrayPen;
            // Style code 1 swaps to a white fill with a thin black outline. Any block below that
            // sets its own brush and pen overrides this choice.
            if (DrawStyles.StyleCodeA == 1)
            {
                fillBrush = AppBrushes.WhiteBrush;
                outlinePen = AppPens.ThinBlackPen;
            }
            Origin = origin;
            Side = side;
            PartCode = pmaPhukien;
            Scale = scale;

            // Created before any block runs so that the later AddPolygon, AddArc and AddLine calls
            // never meet a null path, whichever block runs.
            MainPath = new GraphicsPath();
            SecondPath = new GraphicsPath();
            ThirdPath = new GraphicsPath();
            FourthPath = new GraphicsPath();
            FifthPath = new GraphicsPath();

            // Passed unchanged to the ArcSegment constructors. The 4501 to 4504 group uses level1
            // and level3, 5961 and 8501 use level2, and the other dimension blocks use level1.
            float level1 = 1;
            float level2 = 2;
            float level3 = 3;
            // Used only by 4501 to 4504 to put the far end of the tail dimension and the
            // horizontal dimension at a fixed distance from the lower hole.
            float farOffsetY = 2000;
            float farOffsetX = 100000;

            // An 18 by 150 frame with two sash bars stacked inside it; each sash is placed from a
            // corner of the shape above it.
            if (PartCode == 2 || PartCode == 22 || PartCode == 3901)
            {
                PointF center = Origin;
                float barWidth = 18;
                float barHeight = 150;
                float fkhoang = 3; // KHOANG CÁCH GIỮA CÁC THANH ĐỨNG
                // (150 − 3·3) / 2 = 70.5, so gap, sash, gap, sash, gap add up to 3 + 70.5 + 3 +
                // 70.5 + 3 = 150, the frame height.
                float ktCanh = (barHeight - (3 * fkhoang)) / 2; // KÍCH THƯỚC 2 THANH CÁNH

                // The frame is placed with ProfilePoint.Custom, and the sashes are then placed
                // with Point1 at corners read from it. The sashes therefore follow wherever
                // RectangleShape puts the frame.
                RectangleShape frame = new RectangleShape(center, barWidth, barHeight, ProfilePoint.Custom);
                RectangleShape upperSash = new RectangleShape(new PointF(frame.TopLeft.X, frame.TopLeft.Y + fkhoang), barWidth, ktCanh, ProfilePoint.Point1);
                // The lower sash starts at the upper sash's bottom-left corner plus the gap, so a
                // change to ktCanh moves it along automatically.
                RectangleShape lowerSash = new RectangleShape(new PointF(upperSash.BottomLeft.X, upperSash.BottomLeft.Y + fkhoang), barWidth, ktCanh, ProfilePoint.Point1);

                MainPath.AddPolygon(frame.Corners);
                SecondPath.AddPolygon(upperSash.Corners);
                ThirdPath.AddPolygon(lowerSash.Corners);

                // The frame is added first so both sashes are painted over it.
                paths.Add(MainPath);
                paths.Add(SecondPath);
                paths.Add(ThirdPath);
            }

            // Part 3 depends on the global frame count as well as on Side. Anchor1 is the body
            // anchor in both layouts.
            if (PartCode == 3)
            {
                Anchor1 = Origin;

                // ProjectSettings.FrameCount is read once here. A count of 1 gives a body, a side
                // handle and a plate; any other count gives the split frame in the else branch.
                if (ProjectSettings.FrameCount == 1)
                {
                    float bodyWidth = 22; float bodyHeight = 95; float handleWidth = 60; float handleHeight = 45;
                    float plateWidth = 22; float plateHeight = 5;
                    RectangleShape body = new RectangleShape(Anchor1, bodyWidth, bodyHeight, ProfilePoint.Custom);
                    // The handle anchor is 41 across and 25 up from the body anchor. It goes to
                    // the right for eBentrai and to the left for every other side; with Anchor1 at
                    // (0,0) that is (41,−25) or (−41,−25).
                    if (Side == Anchor.eBentrai)
                    {
                        Anchor2 = new PointF(Anchor1.X + 41, Anchor1.Y - 25);
                    }
                    else
                    {
                        Anchor2 = new PointF(Anchor1.X - 41, Anchor1.Y - 25);
                    }
                    RectangleShape handle = new RectangleShape(Anchor2, handleWidth, handleHeight, ProfilePoint.Custom);

                    // The plate shares the body's anchor and is painted last, over both the body
                    // and the handle.
                    Anchor3 = Anchor1;
                    RectangleShape plate = new RectangleShape(Anchor3, plateWidth, plateHeight, ProfilePoint.Custom);

                    MainPath.AddPolygon(body.Corners);
                    SecondPath.AddPolygon(handle.Corners);
                    ThirdPath.AddPolygon(plate.Corners);

                    paths.Add(MainPath);
                    paths.Add(SecondPath);
                    paths.Add(ThirdPath);
                }
                else
                {
                    // Split frame: an 89-high body holding two 40-high sections, with a 3 gap
                    // above each. 3 + 40 + 3 + 40 = 86, which leaves 3 under the lower section.
                    float bodyWidth = 26; float bodyHeight = 89; float gap = 3;
                    float upperWidth = 46; float upperHeight = 40;
                    float lowerWidth = 20; float lowerHeight = 40;

                    // The top-left corner is derived from the anchor by half the width and half
                    // the height, then passed with Point1. With Anchor1 at (0,0) it is (−13,
                    // −44.5).
                    PointF topLeft = new PointF(Anchor1.X - bodyWidth / 2, Anchor1.Y - bodyHeight / 2);
                    RectangleShape frame = new RectangleShape(topLeft, bodyWidth, bodyHeight, ProfilePoint.Point1);
                    PointF upperStart = new PointF(topLeft.X, topLeft.Y + gap);
                    // The section heights are literal 40s, kept separate from the upperHeight and
                    // lowerHeight wing sizes below.
                    RectangleShape upper = new RectangleShape(upperStart, bodyWidth, 40, ProfilePoint.Point1);
                    RectangleShape lower = new RectangleShape(new PointF(upper.BottomLeft.X, upper.BottomLeft.Y + gap), bodyWidth, 40, ProfilePoint.Point1);

                    MainPath.AddPolygon(frame.Corners);
                    SecondPath.AddPolygon(upper.Corners);
                    ThirdPath.AddPolygon(lower.Corners);

                    // Wings extend sideways from the sections. For eBenphai, the 46-wide upper
                    // wing is placed at the upper section's start with Point2, and the 20-wide
                    // lower wing at the lower section's top-right with Point1. eBentrai swaps both
                    // the corners and the profile points. With any other Side no wing is built,
                    // but FourthPath and FifthPath are still added, empty.
                    if (Side == Anchor.eBenphai)
                    {
                        RectangleShape upperWing = new RectangleShape(upperStart, upperWidth, upperHeight, ProfilePoint.Point2);
                        RectangleShape lowerWing = new RectangleShape(lower.TopRight, lowerWidth, lowerHeight, ProfilePoint.Point1);
                        FourthPath.AddPolygon(upperWing.Corners);
                        FifthPath.AddPolygon(lowerWing.Corners);
                    }
                    if (Side == Anchor.eBentrai)
                    {
                        RectangleShape upperWing = new RectangleShape(upper.TopRight, upperWidth, upperHeight, ProfilePoint.Point1);
                        RectangleShape lowerWing = new RectangleShape(lower.TopLeft, lowerWidth, lowerHeight, ProfilePoint.Point2);
                        FourthPath.AddPolygon(upperWing.Corners);
                        FifthPath.AddPolygon(lowerWing.Corners);
                    }

                    // Added in this order so the sections and wings are painted over the frame.
                    paths.Add(MainPath);
                    paths.Add(SecondPath);
                    paths.Add(ThirdPath);
                    paths.Add(FourthPath);
                    paths.Add(FifthPath);
                }
            }

            // Part 23 follows the same two layouts as part 3. It differs in its single-frame
            // pieces, and in the split layout both wings are 46 wide.
            if (PartCode == 23)
            {
                if (ProjectSettings.FrameCount == 1)
                {
                    // Four rectangles: a 16 by 95 main bar, a 16 by 44 stem on the same anchor, a
                    // 25 by 95 near piece 21 away and a 60 by 95 far piece 38 away on the opposite
                    // side.
                    float mainWidth = 16; float mainHeight = 95; float stemWidth = 16;
                    float stemHeight = 44; float nearWidth = 25; float nearHeight = 95;
                    float farWidth = 60; float farHeight = 95; float nearOffset = 21;
                    float farOffset = 38;
                    Anchor1 = Origin;
                    Anchor2 = Anchor1;
                    // The default offsets put the near piece on the left and the far piece on the
                    // right; eBenphai mirrors them, and every other Side keeps the default. With
                    // Origin (100,0): near at (79,0) and far at (138,0), or for eBenphai (121,0)
                    // and (62,0).
                    Anchor3 = new PointF(Anchor1.X - nearOffset, Anchor1.Y);
                    Anchor4 = new PointF(Anchor1.X + farOffset, Anchor1.Y);

                    if (Side == Anchor.eBenphai)
                    {
                        Anchor3 = new PointF(Anchor1.X + nearOffset, Anchor1.Y);
                        Anchor4 = new PointF(Anchor1.X - farOffset, Anchor1.Y);
                    }

                    // The stem shares the main bar's anchor and is painted over it, because
                    // SecondPath is added after MainPath.
                    RectangleShape main = new RectangleShape(Anchor1, mainWidth, mainHeight, ProfilePoint.Custom);
                    RectangleShape stem = new RectangleShape(Anchor2, stemWidth, stemHeight, ProfilePoint.Custom);
                    RectangleShape near = new RectangleShape(Anchor3, nearWidth, nearHeight, ProfilePoint.Custom);
                    RectangleShape far = new RectangleShape(Anchor4, farWidth, farHeight, ProfilePoint.Custom);


                    MainPath.AddPolygon(main.Corners);
                    SecondPath.AddPolygon(stem.Corners);
                    ThirdPath.AddPolygon(near.Corners);
                    FourthPath.AddPolygon(far.Corners);

                    paths.Add(MainPath);
                    paths.Add(SecondPath);
                    paths.Add(ThirdPath);
                    paths.Add(FourthPath);
                }
                else
                {
                    // Same split layout as part 3, except the lower wing is 46 wide, matching the
                    // upper one.
                    Anchor1 = Origin;

                    float bodyWidth = 26; float bodyHeight = 89; float gap = 3;
                    float upperWidth = 46; float upperHeight = 40; float lowerWidth = 46;
                    float lowerHeight = 40;

                    PointF topLeft = new PointF(Anchor1.X - bodyWidth / 2, Anchor1.Y - bodyHeight / 2);
                    RectangleShape frame = new RectangleShape(topLeft, bodyWidth, bodyHeight, ProfilePoint.Point1);
                    PointF upperStart = new PointF(topLeft.X, topLeft.Y + gap);
                    RectangleShape upper = new RectangleShape(upperStart, bodyWidth, 40, ProfilePoint.Point1);
                    RectangleShape lower = new RectangleShape(new PointF(upper.BottomLeft.X, upper.BottomLeft.Y + gap), bodyWidth, 40, ProfilePoint.Point1);

                    MainPath.AddPolygon(frame.Corners);
                    SecondPath.AddPolygon(upper.Corners);
                    ThirdPath.AddPolygon(lower.Corners);

                    // The wing corners and profile points match part 3, so the two parts differ
                    // here only in the lower wing width.
                    if (Side == Anchor.eBenphai)
                    {
                        RectangleShape upperWing = new RectangleShape(upperStart, upperWidth, upperHeight, ProfilePoint.Point2);
                        RectangleShape lowerWing = new RectangleShape(lower.TopRight, lowerWidth, lowerHeight, ProfilePoint.Point1);
                        FourthPath.AddPolygon(upperWing.Corners);
                        FifthPath.AddPolygon(lowerWing.Corners);
                    }
                    if (Side == Anchor.eBentrai)
                    {
                        RectangleShape upperWing = new RectangleShape(upper.TopRight, upperWidth, upperHeight, ProfilePoint.Point1);
                        RectangleShape lowerWing = new RectangleShape(lower.TopLeft, lowerWidth, lowerHeight, ProfilePoint.Point2);
                        FourthPath.AddPolygon(upperWing.Corners);
                        FifthPath.AddPolygon(lowerWing.Corners);
                    }

                    paths.Add(MainPath);
                    paths.Add(SecondPath);
                    paths.Add(ThirdPath);
                    paths.Add(FourthPath);
                    paths.Add(FifthPath);
                }
            }

            // An 18 by 160 frame with three stacked bars: 3 + 40 + 3 + 68 + 3 + 40 + 3 = 160, so
            // the gaps at the top and bottom are equal.
            if (PartCode == 4 || PartCode == 24)
            {
                PointF center = Origin;
                float barWidth = 18; float barHeight = 160;
                float gap = 3;
                // Top-left of the frame from the centre: with the centre at (0,0) it is (−9, −80).
                // The bars are then chained down from it with Point1.
                PointF topLeft = new PointF(center.X - barWidth / 2, center.Y - barHeight / 2);
                RectangleShape frame = new RectangleShape(topLeft, barWidth, barHeight, ProfilePoint.Point1);
                RectangleShape first = new RectangleShape(new PointF(topLeft.X, topLeft.Y + gap), barWidth, 40, ProfilePoint.Point1);
                RectangleShape middle = new RectangleShape(new PointF(first.BottomLeft.X, first.BottomLeft.Y + gap), barWidth, 68, ProfilePoint.Point1);
                RectangleShape last = new RectangleShape(new PointF(middle.BottomLeft.X, middle.BottomLeft.Y + gap), barWidth, 40, ProfilePoint.Point1);

                MainPath.AddPolygon(frame.Corners);
                SecondPath.AddPolygon(first.Corners);
                ThirdPath.AddPolygon(middle.Corners);
                FourthPath.AddPolygon(last.Corners);

                paths.Add(MainPath);
                paths.Add(SecondPath);
                paths.Add(ThirdPath);
                paths.Add(FourthPath);

            }

            // A post with a horizontal arm; 202 adds a circle. The arm anchor is 60 right of
            // Origin, or 60 left for eBenphai; any other side keeps the right-hand default.
            if (PartCode == 201 || PartCode == 202)
            {
                float postWidth = 30; float postHeight = 216; float armWidth = 140; float armHeight = 20;
                float armOffset = 60;
                if (Side == Anchor.eBenphai) { armOffset = -60; }

                // The post anchor is 43 below Origin while the arm sits at Origin's height, so the
                // arm crosses the post above the post's anchor.
                Anchor1 = new PointF(Origin.X, Origin.Y + 43);
                RectangleShape post = new RectangleShape(Anchor1, postWidth, postHeight, ProfilePoint.Custom);
                Anchor2 = new PointF(Origin.X + armOffset, Origin.Y);
                RectangleShape arm = new RectangleShape(Anchor2, armWidth, armHeight, ProfilePoint.Custom);

                MainPath.AddPolygon(post.Corners);
                SecondPath.AddPolygon(arm.Corners);
                paths.Add(MainPath);
                paths.Add(SecondPath);

                if (PartCode == 202)
                {
                    // A circle of radius 9 centred 50 below the post anchor, which is 93 below
                    // Origin. Its bounds are the centre minus the radius on each axis, an 18 by 18
                    // square, and a sweep from 0 to 360 gives a full circle.
                    float radius = 9;
                    Anchor3 = new PointF(Anchor1.X, Anchor1.Y + 50);
                    RectangleF circle = new RectangleF(Anchor3.X - radius, Anchor3.Y - radius, 2 * radius, 2 * radius);
                    ThirdPath.AddArc(circle, 0, 360);
                    paths.Add(ThirdPath);
                }
            }

            // Two freeform outlines: a waisted body, symmetric about Origin's horizontal line, and
            // a leaf to one side. Every X step is signed, so negating the X steps for eBenphai
            // mirrors both shapes across the vertical line through Origin.
            if (PartCode == 1701)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;

                // The X values are steps from the previous point and the Y values are likewise
                // relative, except halfHeight, leafRiseY and leafOffsetX, which are measured from
                // Origin.
                float stepX = 5; float notchX = 8; float tipX = 15;
                float leafOffsetX = 20; float leafWidth = 25; float notchY = 2; float tipY = 3;
                float leafDropY = 5; float leafRiseY = 12; float shoulderY = 14; float slopeY = 18;
                float footY = 20; float waistY = 32; float halfHeight = 50; float stemY = 69;
                float leafHeight = 75;

                if (Side == Anchor.eBenphai)
                {
                    stepX = -5; notchX = -8; tipX = -15; leafOffsetX = -20; leafWidth = -25;
                }

                // Trace with Origin (0,0) and default signs: (0,−50), (−5,−50), (−10,−32),
                // (−10,−18), (−18,−16), (−18,16), (−10,18), (−10,32), (−5,50), (0,50). The Y steps
                // 18 + 14 + 2 + 32 + 2 + 14 + 18 add up to 100, twice halfHeight, so the outline
                // closes symmetrically.
                PointF pt1 = new PointF(Origin.X, Origin.Y - halfHeight);
                PointF pt2 = new PointF(pt1.X - stepX, pt1.Y);
                PointF pt3 = new PointF(pt2.X - stepX, pt2.Y + slopeY);
                PointF pt4 = new PointF(pt3.X, pt3.Y + shoulderY);
                PointF pt5 = new PointF(pt4.X - notchX, pt4.Y + notchY);
                PointF pt6 = new PointF(pt5.X, pt5.Y + waistY);
                PointF pt7 = new PointF(pt6.X + notchX, pt6.Y + notchY);
                PointF pt8 = new PointF(pt7.X, pt7.Y + shoulderY);
                PointF pt9 = new PointF(pt8.X + stepX, pt8.Y + slopeY);
                PointF pt10 = new PointF(pt9.X + stepX, pt9.Y);
                PointF[] bodyOutline = new PointF[] { pt1, pt2, pt3, pt4, pt5, pt6, pt7, pt8, pt9, pt10 };
                MainPath.AddPolygon(bodyOutline);
                paths.Add(MainPath);

                // Leaf trace with Origin (0,0) and default signs: (−20,−12), (−45,−7), (−45,68),
                // (−40,88), (−35,88), (−35,19), (−20,16). AddPolygon then closes it back to the
                // first point.
                PointF leaf1 = new PointF(Origin.X - leafOffsetX, Origin.Y - leafRiseY);
                PointF leaf2 = new PointF(leaf1.X - leafWidth, leaf1.Y + leafDropY);
                PointF leaf3 = new PointF(leaf2.X, leaf2.Y + leafHeight);
                PointF leaf4 = new PointF(leaf3.X + stepX, leaf3.Y + footY);
                PointF leaf5 = new PointF(leaf4.X + stepX, leaf4.Y);
                PointF leaf6 = new PointF(leaf5.X, leaf5.Y - stemY);
                PointF leaf7 = new PointF(leaf6.X + tipX, leaf6.Y - tipY);
                PointF[] leafOutline = new PointF[] { leaf1, leaf2, leaf3, leaf4, leaf5, leaf6, leaf7 };
                SecondPath.AddPolygon(leafOutline);
                paths.Add(SecondPath);
            }


            // A 32 by 200 body with two screw holes, plus a rounded C-shaped channel and a plate
            // on one side.
            if (PartCode == 1711)
            {
                float bodyWidth = 32; float bodyHeight = 200; float plateWidth = 28; float plateHeight = 120;
                Anchor1 = Origin;
                RectangleShape body = new RectangleShape(Anchor1, bodyWidth, bodyHeight, ProfilePoint.Custom);

                float screwRadius = 4;
                // Screw centres lie 85 above and below the anchor, 15 short of half the 200
                // height. Each hole is a radius-4 circle given by its 8 by 8 bounding square.
                PointF topScrew = new PointF(Anchor1.X, Anchor1.Y - 85);
                RectangleF topHole = new RectangleF(topScrew.X - screwRadius, topScrew.Y - screwRadius, 2 * screwRadius, 2 * screwRadius);
                PointF bottomScrew = new PointF(Anchor1.X, Anchor1.Y + 85);
                RectangleF bottomHole = new RectangleF(bottomScrew.X - screwRadius, bottomScrew.Y - screwRadius, 2 * screwRadius, 2 * screwRadius);

                // The holes go into the same path as the body. GraphicsPath fills with the
                // alternate rule by default, so wherever a circle overlaps the body that area is
                // left unfilled and shows as a hole.
                MainPath.AddPolygon(body.Corners);
                MainPath.AddArc(topHole, 0, 360);
                MainPath.AddArc(bottomHole, 0, 360);

                float curveRadius = 20;
                // eBentrai builds the channel to the right of the body; every other side mirrors
                // it to the left.
                if (Side == Anchor.eBentrai)
                {
                    // Trace with Anchor1 at (0,0): start (17,−100), top line to (45,−100), quarter
                    // arc round (45,−80) to (65,−80), side line to (65,80), quarter arc round
                    // (45,80) to (45,100), bottom line to (17,100). Each arc centre is offset by
                    // curveRadius 20, so every arc begins and ends exactly at the neighbouring
                    // line ends.
                    Anchor2 = new PointF(Anchor1.X + 41, Anchor1.Y);
                    PointF start = new PointF(Anchor2.X - 24, Anchor2.Y - 100);
                    PointF topEnd = new PointF(start.X + 28, start.Y);
                    PointF topCenter = new PointF(topEnd.X, topEnd.Y + 20);
                    RectangleF topArc = new RectangleF(topCenter.X - curveRadius, topCenter.Y - curveRadius, 2 * curveRadius, 2 * curveRadius);

                    PointF sideTop = new PointF(topEnd.X + 20, topEnd.Y + 20);
                    PointF sideBottom = new PointF(sideTop.X, sideTop.Y + 160);
                    PointF bottomCenter = new PointF(sideBottom.X - 20, sideBottom.Y);
                    RectangleF bottomArc = new RectangleF(bottomCenter.X - curveRadius, bottomCenter.Y - curveRadius, 2 * curveRadius, 2 * curveRadius);

                    PointF bottomStart = new PointF(sideBottom.X - 20, sideBottom.Y + 20);
                    PointF end = new PointF(bottomStart.X - 28, bottomStart.Y);

                    SecondPath.AddLine(start, topEnd);
                    // GDI+ measures angles clockwise from the X axis with Y pointing down, so 270
                    // is straight up from the centre, where topEnd sits. Sweeping 90 ends at 0,
                    // the right-hand point sideTop.
                    SecondPath.AddArc(topArc, 270, 90);
                    SecondPath.AddLine(sideTop, sideBottom);
                    // The arc starts at 0 (sideBottom) and sweeps to 90, the point straight below
                    // the centre, which is bottomStart.
                    SecondPath.AddArc(bottomArc, 0, 90);
                    // The figure is left open. DrawPath draws it open, while FillPath fills it as
                    // though a line joined the end back to the start.
                    SecondPath.AddLine(bottomStart, end);

                    // The 28 by 120 plate joins SecondPath as a separate closed figure, 32 right
                    // of the body anchor.
                    Anchor3 = new PointF(Anchor1.X + 32, Anchor1.Y);
                    RectangleShape plate = new RectangleShape(Anchor3, plateWidth, plateHeight, ProfilePoint.Custom);
                    SecondPath.AddPolygon(plate.Corners);
                }
                else
                {
                    // Mirror of the eBentrai branch: the X offsets change sign and the sweeps are
                    // negative, so both arcs run counter-clockwise.
                    Anchor2 = new PointF(Anchor1.X - 41, Anchor1.Y);
                    PointF start = new PointF(Anchor2.X + 24, Anchor2.Y - 100);
                    PointF topEnd = new PointF(start.X - 28, start.Y);
                    PointF topCenter = new PointF(topEnd.X, topEnd.Y + 20);
                    RectangleF topArc = new RectangleF(topCenter.X - curveRadius, topCenter.Y - curveRadius, 2 * curveRadius, 2 * curveRadius);

                    PointF sideTop = new PointF(topEnd.X - 20, topEnd.Y + 20);
                    PointF sideBottom = new PointF(sideTop.X, sideTop.Y + 160);
                    PointF bottomCenter = new PointF(sideBottom.X + 20, sideBottom.Y);
                    RectangleF bottomArc = new RectangleF(bottomCenter.X - curveRadius, bottomCenter.Y - curveRadius, 2 * curveRadius, 2 * curveRadius);

                    PointF bottomStart = new PointF(sideBottom.X + 20, sideBottom.Y + 20);
                    PointF end = new PointF(bottomStart.X + 28, bottomStart.Y);
                    SecondPath.AddLine(start, topEnd);
                    // Starts at 270 (topEnd) and sweeps −90 to 180, the left-hand point sideTop.
                    SecondPath.AddArc(topArc, 270, -90);
                    SecondPath.AddLine(sideTop, sideBottom);
                    // Starts at 180 (sideBottom) and sweeps −90 to 90, which is bottomStart below
                    // the centre.
                    SecondPath.AddArc(bottomArc, 180, -90);
                    SecondPath.AddLine(bottomStart, end);

                    Anchor3 = new PointF(Anchor1.X - 32, Anchor1.Y);
                    RectangleShape plate = new RectangleShape(Anchor3, plateWidth, plateHeight, ProfilePoint.Custom);
                    SecondPath.AddPolygon(plate.Corners);
                }



                // The body goes first, with the channel and plate painted over it.
                paths.Add(MainPath);
                paths.Add(SecondPath);
            }

            // A rounded slot outline with a tapering knob. It uses a new whitesmoke brush of its
            // own and keeps the style's default pen.
            if (PartCode == 1731)
            {
                fillBrush = new System.Drawing.SolidBrush(System.Drawing.Color.WhiteSmoke);
                float offset = 21; float neckHalf = 5;

                // The two half-circle centres lie 21 above and below Origin, 42 apart, which
                // matches the 42 height of the body rectangle whose sides join them.
                Anchor1 = new PointF(Origin.X, Origin.Y - offset);
                Anchor2 = new PointF(Origin.X, Origin.Y + offset);
                float radius = 14;
                RectangleF topArc = new RectangleF(Anchor1.X - radius, Anchor1.Y - radius, 2 * radius, 2 * radius);
                RectangleF bottomArc = new RectangleF(Anchor2.X - radius, Anchor2.Y - radius, 2 * radius, 2 * radius);
                RectangleShape body = new RectangleShape(Origin, 2 * radius, 42, ProfilePoint.Custom);

                // Upper half circle from 180 sweeping 180 through 270, which is up in GDI+. Then
                // the right side runs down, the lower half circle goes from 0 through 90, and the
                // left side runs up, giving a rounded slot 28 wide.
                MainPath.AddArc(topArc, 180, 180);
                MainPath.AddLine(body.TopRight, body.BottomRight);
                MainPath.AddArc(bottomArc, 0, 180);
                MainPath.AddLine(body.BottomLeft, body.TopLeft);

                Anchor3 = Origin;
                // Knob: the upper half of a radius-12 circle, then straight edges narrowing to a
                // tip 10 wide (neckHalf 5 each side), 113 below Origin.
                float knobRadius = 12;
                RectangleF knobArc = new RectangleF(Anchor3.X - knobRadius, Anchor3.Y - knobRadius, 2 * knobRadius, 2 * knobRadius);
                PointF knobLeft = new PointF(Anchor3.X - knobRadius, Anchor3.Y);
                PointF knobRight = new PointF(Anchor3.X + knobRadius, Anchor3.Y);
                PointF tipRight = new PointF(Anchor3.X + neckHalf, Anchor3.Y + 113);
                PointF tipLeft = new PointF(Anchor3.X - neckHalf, Anchor3.Y + 113);
                SecondPath.AddArc(knobArc, 180, 180);
                SecondPath.AddLine(knobRight, tipRight);
                SecondPath.AddLine(tipRight, tipLeft);
                SecondPath.AddLine(tipLeft, knobLeft);

                paths.Add(MainPath);
                paths.Add(SecondPath);
            }

            // Base, cap, tapered stem and foot. The cap sits 6 above the base anchor, the stem
            // hangs 120 down from the cap's bottom corners, and the foot is another 30 by 64
            // rectangle 180 below the base anchor.
            if (PartCode == 1732)
            {
                Anchor1 = Origin;

                float baseWidth = 30; float baseHeight = 64;
                RectangleShape baseRect = new RectangleShape(Anchor1, baseWidth, baseHeight, ProfilePoint.Custom);

                float capWidth = 24; float capHeight = 12;
                Anchor3 = new PointF(Anchor1.X, Anchor1.Y - 6);
                RectangleShape cap = new RectangleShape(Anchor3, capWidth, capHeight, ProfilePoint.Custom);

                PointF stem1 = cap.BottomLeft;
                PointF stem2 = cap.BottomRight;
                // stem3 steps 5 in from the cap's bottom-right and 120 down; stem4 is 14 left of
                // it. With the 24-wide cap that leaves 24 − 5 − 14 = 5 in from the bottom-left, so
                // the taper is even on both sides.
                PointF stem3 = new PointF(stem2.X - 5, stem2.Y + 120);
                PointF stem4 = new PointF(stem3.X - 14, stem3.Y);
                PointF[] stemOutline = new PointF[] { stem1, stem2, stem3, stem4 };

                Anchor4 = new PointF(Anchor1.X, Anchor1.Y + 180);
                RectangleShape foot = new RectangleShape(Anchor4, 30, 64, ProfilePoint.Custom);

                // Paint order is base, stem, cap, foot, so the cap is painted over the top of the
                // stem.
                MainPath.AddPolygon(baseRect.Corners);
                SecondPath.AddPolygon(stemOutline);
                ThirdPath.AddPolygon(cap.Corners);
                FourthPath.AddPolygon(foot.Corners);

                paths.Add(MainPath);
                paths.Add(SecondPath);
                paths.Add(ThirdPath);
                paths.Add(FourthPath);
            }

            // A longer variant of the 1711 layout with no Side handling. The rail anchor is 50
            // below Origin, and the channel always opens to the right.
            if (PartCode == 1721 || PartCode == 1722)
            {
                float railWidth = 26; float railHeight = 300; float plateWidth = 28; float plateHeight = 120;
                Anchor1 = new PointF(Origin.X, Origin.Y + 50);
                RectangleShape rail = new RectangleShape(Anchor1, railWidth, railHeight, ProfilePoint.Custom);

                float screwRadius = 4;
                // Screws sit 135 above and below the rail anchor on a 300-high rail, again 15
                // short of half the height.
                PointF topScrew = new PointF(Anchor1.X, Anchor1.Y - 135);
                RectangleF topHole = new RectangleF(topScrew.X - screwRadius, topScrew.Y - screwRadius, 2 * screwRadius, 2 * screwRadius);
                PointF bottomScrew = new PointF(Anchor1.X, Anchor1.Y + 135);
                RectangleF bottomHole = new RectangleF(bottomScrew.X - screwRadius, bottomScrew.Y - screwRadius, 2 * screwRadius, 2 * screwRadius);

                MainPath.AddPolygon(rail.Corners);
                MainPath.AddArc(topHole, 0, 360);
                MainPath.AddArc(bottomHole, 0, 360);

                float curveRadius = 20;
                // Channel trace with Origin (0,0): start (16,−100) to (44,−100), arc round
                // (44,−80) to (64,−80), down to (64,80), arc round (44,80) to (44,100), then to
                // (16,100). The angles are the same as in the 1711 eBentrai branch.
                Anchor2 = new PointF(Origin.X + 40, Origin.Y);
                PointF start = new PointF(Anchor2.X - 24, Anchor2.Y - 100);
                PointF topEnd = new PointF(start.X + 28, start.Y);
                PointF topCenter = new PointF(topEnd.X, topEnd.Y + 20);
                RectangleF topArc = new RectangleF(topCenter.X - curveRadius, topCenter.Y - curveRadius, 2 * curveRadius, 2 * curveRadius);

                PointF sideTop = new PointF(topEnd.X + 20, topEnd.Y + 20);
                PointF sideBottom = new PointF(sideTop.X, sideTop.Y + 160);
                PointF bottomCenter = new PointF(sideBottom.X - 20, sideBottom.Y);
                RectangleF bottomArc = new RectangleF(bottomCenter.X - curveRadius, bottomCenter.Y - curveRadius, 2 * curveRadius, 2 * curveRadius);

                PointF bottomStart = new PointF(sideBottom.X - 20, sideBottom.Y + 20);
                PointF end = new PointF(bottomStart.X - 28, bottomStart.Y);

                SecondPath.AddLine(start, topEnd);
                SecondPath.AddArc(topArc, 270, 90);
                SecondPath.AddLine(sideTop, sideBottom);
                SecondPath.AddArc(bottomArc, 0, 90);
                SecondPath.AddLine(bottomStart, end);

                // The plate anchor is measured from Origin, not from the rail anchor 50 below it,
                // so the plate is centred on Origin's height.
                Anchor3 = new PointF(Origin.X + 32, Origin.Y);
                RectangleShape plate = new RectangleShape(Anchor3, plateWidth, plateHeight, ProfilePoint.Custom);
                SecondPath.AddPolygon(plate.Corners);

                paths.Add(MainPath);
                paths.Add(SecondPath);
            }

            // A rail with a handle 8 above its anchor and a small knob 63 above it, painted rail,
            // handle, knob.
            if (PartCode == 1741)
            {
                float railWidth = 24; float railHeight = 200; float handleWidth = 14; float handleHeight = 75;
                float knobWidth = 12; float knobHeight = 6; Anchor1 = Origin;
                RectangleShape rail = new RectangleShape(Anchor1, railWidth, railHeight, ProfilePoint.Custom);
                Anchor2 = new PointF(Anchor1.X, Anchor1.Y - 8);
                RectangleShape handle = new RectangleShape(Anchor2, handleWidth, handleHeight, ProfilePoint.Custom);
                Anchor3 = new PointF(Anchor1.X, Anchor1.Y - 63);
                RectangleShape knob = new RectangleShape(Anchor3, knobWidth, knobHeight, ProfilePoint.Custom);

                MainPath.AddPolygon(rail.Corners);
                SecondPath.AddPolygon(handle.Corners);
                ThirdPath.AddPolygon(knob.Corners);

                paths.Add(MainPath);
                paths.Add(SecondPath);
                paths.Add(ThirdPath);
            }

            // A 16 by 107 frame with three 35-high bars chained downward from its top-left corner,
            // each 1 below the previous one.
            if (PartCode == 2501)
            {
                PointF center = Origin;
                float barWidth = 16; float barHeight = 107; float gap = 1;
                PointF topLeft = new PointF(center.X - barWidth / 2, center.Y - barHeight / 2);
                RectangleShape frame = new RectangleShape(topLeft, barWidth, barHeight, ProfilePoint.Point1);
                RectangleShape first = new RectangleShape(new PointF(topLeft.X, topLeft.Y + gap), barWidth, 35, ProfilePoint.Point1);
                RectangleShape second = new RectangleShape(new PointF(first.BottomLeft.X, first.BottomLeft.Y + gap), barWidth, 35, ProfilePoint.Point1);
                RectangleShape third = new RectangleShape(new PointF(second.BottomLeft.X, second.BottomLeft.Y + gap), barWidth, 35, ProfilePoint.Point1);

                MainPath.AddPolygon(frame.Corners);
                SecondPath.AddPolygon(first.Corners);
                ThirdPath.AddPolygon(second.Corners);
                FourthPath.AddPolygon(third.Corners);

                paths.Add(MainPath);
                paths.Add(SecondPath);
                paths.Add(ThirdPath);
                paths.Add(FourthPath);
            }

            // Four bars and no surrounding frame: 35 + 1 + 50 + 1 + 50 + 1 + 35 = 173, which is
            // totalHeight. Starting half of that above the centre centres the stack on Origin,
            // from Y −86.5 to 86.5 when Origin is (0,0).
            if (PartCode == 2502)
            {
                PointF center = Origin;
                float barWidth = 16;
                float totalHeight = 173;
                float gap = 1;
                PointF topLeft = new PointF(center.X - barWidth / 2, center.Y - totalHeight / 2);
                RectangleShape first = new RectangleShape(topLeft, barWidth, 35, ProfilePoint.Point1);
                // Every bar shares the same left X; only Y advances down the stack.
                float left = topLeft.X;
                RectangleShape second = new RectangleShape(new PointF(left, first.BottomLeft.Y + gap), barWidth, 50, ProfilePoint.Point1);
                RectangleShape third = new RectangleShape(new PointF(left, second.BottomLeft.Y + gap), barWidth, 50, ProfilePoint.Point1);
                RectangleShape fourth = new RectangleShape(new PointF(left, third.BottomLeft.Y + gap), barWidth, 35, ProfilePoint.Point1);

                MainPath.AddPolygon(first.Corners);
                SecondPath.AddPolygon(second.Corners);
                ThirdPath.AddPolygon(third.Corners);
                FourthPath.AddPolygon(fourth.Corners);

                paths.Add(MainPath);
                paths.Add(SecondPath);
                paths.Add(ThirdPath);
                paths.Add(FourthPath);
            }

            // Same slot-and-knob outline as 1731, but drawn with the style's default brush and pen
            // instead of a brush of its own.
            if (PartCode == 2504)
            {
                float offset = 21; float neckHalf = 5;
                Anchor1 = new PointF(Origin.X, Origin.Y - offset);
                Anchor2 = new PointF(Origin.X, Origin.Y + offset);

                float radius = 14;
                RectangleF topArc = new RectangleF(Anchor1.X - radius, Anchor1.Y - radius, 2 * radius, 2 * radius);
                RectangleF bottomArc = new RectangleF(Anchor2.X - radius, Anchor2.Y - radius, 2 * radius, 2 * radius);
                RectangleShape body = new RectangleShape(Origin, 2 * radius, 42, ProfilePoint.Custom);

                MainPath.AddArc(topArc, 180, 180);
                MainPath.AddLine(body.TopRight, body.BottomRight);
                MainPath.AddArc(bottomArc, 0, 180);
                MainPath.AddLine(body.BottomLeft, body.TopLeft);

                Anchor3 = Origin;
                float knobRadius = 12;
                RectangleF knobArc = new RectangleF(Anchor3.X - knobRadius, Anchor3.Y - knobRadius, 2 * knobRadius, 2 * knobRadius);
                PointF knobLeft = new PointF(Anchor3.X - knobRadius, Anchor3.Y);
                PointF knobRight = new PointF(Anchor3.X + knobRadius, Anchor3.Y);
                PointF tipRight = new PointF(Anchor3.X + neckHalf, Anchor3.Y + 113);
                PointF tipLeft = new PointF(Anchor3.X - neckHalf, Anchor3.Y + 113);

                SecondPath.AddArc(knobArc, 180, 180);
                SecondPath.AddLine(knobRight, tipRight);
                SecondPath.AddLine(tipRight, tipLeft);
                SecondPath.AddLine(tipLeft, knobLeft);

                paths.Add(MainPath);
                paths.Add(SecondPath);
            }

            // A jamb with an arced outline on one side and, when Scale is 1, a slot beside it.
            // eBentrai puts the outline and slot to the left of the jamb and eBenphai to the
            // right. Any other Side builds neither jamb nor outline and leaves Anchor1 at its
            // default.
            if (PartCode == 2801)
            {
                fillBrush = AppBrushes.PaleBlueBrush;
                outlinePen = AppPens.ThinBlackPen;
                // All of these values are relative steps or offsets used by both branches. Only
                // holeShiftX changes with the side.
                float lipWidth = 34; float slopeWidth = 39; float footOffset = 40; float arcOffsetX = 112;
                float lipHeight = 59; float slopeHeight = 70; float footDrop = 78; float arcOffsetY = 163;
                float flankHeight = 461; float sweep = 55; float jambWidth = 33; float jambHeight = 327;
                float holeOffset = 21; float slotHeight = 42; float holeShiftX = 45;
                if (Side == Anchor.eBentrai)
                {
                    Anchor1 = Origin;
                    RectangleShape jamb = new RectangleShape(Anchor1, jambWidth, jambHeight, ProfilePoint.Custom);
                    MainPath.AddPolygon(jamb.Corners);

                    // Arc centres are 112 to the side of the jamb anchor and 163 above and below
                    // it, each with radius 95.
                    float arcRadius = 95;
                    PointF upperCenter = new PointF(Anchor1.X - arcOffsetX, Anchor1.Y - arcOffsetY);
                    PointF lowerCenter = new PointF(Anchor1.X - arcOffsetX, Anchor1.Y + arcOffsetY);

                    RectangleF upperArc = new RectangleF(upperCenter.X - arcRadius, upperCenter.Y - arcRadius, 2 * arcRadius, 2 * arcRadius);
                    RectangleF lowerArc = new RectangleF(lowerCenter.X - arcRadius, lowerCenter.Y - arcRadius, 2 * arcRadius, 2 * arcRadius);

                    // The outline is one figure: upper arc, a line down the jamb's near edge,
                    // lower arc, then four straight pieces through c1 to c8. GraphicsPath joins
                    // each new segment's start to the previous end with a straight line, and
                    // CloseFigure joins c8 back to the upper arc's start.
                    PointF edgeTop = jamb.TopLeft;
                    PointF edgeBottom = jamb.BottomLeft;
                    // c1 starts 40 out and 78 below the jamb's bottom edge. The steps then go down
                    // 59, across 34, diagonally 39 by 70, up 461, diagonally 39 by 70, across 34
                    // and down 59. From c3 the total rise is 70 + 461 + 70 = 601, so c8 ends 483
                    // above c1 at the same X.
                    PointF c1 = new PointF(edgeBottom.X - footOffset, edgeBottom.Y + footDrop);
                    PointF c2 = new PointF(c1.X, c1.Y + lipHeight);
                    PointF c3 = new PointF(c2.X + lipWidth, c2.Y);
                    PointF c4 = new PointF(c3.X + slopeWidth, c3.Y - slopeHeight);
                    PointF c5 = new PointF(c4.X, c4.Y - flankHeight);
                    PointF c6 = new PointF(c5.X - slopeWidth, c5.Y - slopeHeight);
                    PointF c7 = new PointF(c6.X - lipWidth, c6.Y);
                    PointF c8 = new PointF(c7.X, c7.Y + lipHeight);
                    // With angles clockwise and Y down, 305 sweeping 55 ends at 0. That point is
                    // 95 right of the upper centre, 17 left of the jamb anchor, next to the jamb's
                    // near edge. The lower arc mirrors it, running from 0 to 55.
                    SecondPath.AddArc(upperArc, 305, sweep);
                    SecondPath.AddLine(edgeTop, edgeBottom);
                    SecondPath.AddArc(lowerArc, 0, sweep);
                    SecondPath.AddLine(c1, c2);
                    SecondPath.AddLine(c3, c4);
                    SecondPath.AddLine(c5, c6);
                    SecondPath.AddLine(c7, c8);
                    // Closes the mixed arc-and-line figure so DrawPath strokes it as a closed
                    // outline; FillPath would close it in any case.
                    SecondPath.CloseFigure();
                    paths.Add(SecondPath);
                    paths.Add(MainPath);

                    // Set after this branch's geometry, so the optional slot below lands 45 to the
                    // left, on the same side as the arcs.
                    holeShiftX = -45;
                }
                if (Side == Anchor.eBenphai)
                {
                    Anchor1 = Origin;
                    RectangleShape jamb = new RectangleShape(Anchor1, jambWidth, jambHeight, ProfilePoint.Custom);
                    MainPath.AddPolygon(jamb.Corners);

                    float arcRadius = 95;
                    PointF upperCenter = new PointF(Anchor1.X + arcOffsetX, Anchor1.Y - arcOffsetY);
                    PointF lowerCenter = new PointF(Anchor1.X + arcOffsetX, Anchor1.Y + arcOffsetY);

                    RectangleF upperArc = new RectangleF(upperCenter.X - arcRadius, upperCenter.Y - arcRadius, 2 * arcRadius, 2 * arcRadius);
                    RectangleF lowerArc = new RectangleF(lowerCenter.X - arcRadius, lowerCenter.Y - arcRadius, 2 * arcRadius, 2 * arcRadius);

                    PointF edgeTop = jamb.TopRight;
                    PointF edgeBottom = jamb.BottomRight;
                    PointF c1 = new PointF(edgeBottom.X + footOffset, edgeBottom.Y + footDrop);
                    PointF c2 = new PointF(c1.X, c1.Y + lipHeight);
                    PointF c3 = new PointF(c2.X - lipWidth, c2.Y);
                    PointF c4 = new PointF(c3.X - slopeWidth, c3.Y - slopeHeight);
                    PointF c5 = new PointF(c4.X, c4.Y - flankHeight);
                    PointF c6 = new PointF(c5.X + slopeWidth, c5.Y - slopeHeight);
                    PointF c7 = new PointF(c6.X + lipWidth, c6.Y);
                    PointF c8 = new PointF(c7.X, c7.Y + lipHeight);

                    // Mirror of the left branch: 235 sweeping −55 ends at 180, which is 95 left of
                    // the upper centre and 17 right of the jamb anchor. The lower arc runs from
                    // 180 down to 125.
                    SecondPath.AddArc(upperArc, 235, -sweep);
                    SecondPath.AddLine(edgeTop, edgeBottom);
                    SecondPath.AddArc(lowerArc, 180, -sweep);
                    SecondPath.AddLine(c1, c2);
                    SecondPath.AddLine(c3, c4);
                    SecondPath.AddLine(c5, c6);
                    SecondPath.AddLine(c7, c8);
                    SecondPath.CloseFigure();
                    paths.Add(SecondPath);
                    paths.Add(MainPath);

                }

                // Exact float comparison, so only a Scale of precisely 1 adds the slot. The slot
                // repeats the 1731 shape: radius 14, centres 21 either side, 42-high sides. It is
                // centred holeShiftX across from the jamb anchor.
                if (Scale == 1)
                {
                    Anchor3 = new PointF(Anchor1.X + holeShiftX, Anchor1.Y);
                    PointF topCenter = new PointF(Anchor3.X, Anchor3.Y - holeOffset);
                    PointF bottomCenter = new PointF(Anchor3.X, Anchor3.Y + holeOffset);
                    float holeRadius = 14;
                    RectangleF topArc = new RectangleF(topCenter.X - holeRadius, topCenter.Y - holeRadius, 2 * holeRadius, 2 * holeRadius);
                    RectangleF bottomArc = new RectangleF(bottomCenter.X - holeRadius, bottomCenter.Y - holeRadius, 2 * holeRadius, 2 * holeRadius);
                    RectangleShape slot = new RectangleShape(Anchor3, 2 * holeRadius, slotHeight, ProfilePoint.Custom);

                    ThirdPath.AddArc(topArc, 180, 180);
                    ThirdPath.AddLine(slot.TopRight, slot.BottomRight);
                    ThirdPath.AddArc(bottomArc, 0, 180);
                    ThirdPath.AddLine(slot.BottomLeft, slot.TopLeft);

                    paths.Add(ThirdPath);
                }
            }

            // An 18 by 143 frame with two 70-high bars chained down from its top-left corner, 3
            // apart.
            if (PartCode == 2802)
            {
                PointF center = Origin;
                float barWidth = 18; float barHeight = 143; float gap = 3;
                RectangleShape frame = new RectangleShape(center, barWidth, barHeight, ProfilePoint.Custom);
                RectangleShape upper = new RectangleShape(new PointF(frame.TopLeft.X, frame.TopLeft.Y + gap), barWidth, 70, ProfilePoint.Point1);
                RectangleShape lower = new RectangleShape(new PointF(upper.BottomLeft.X, upper.BottomLeft.Y + gap), barWidth, 70, ProfilePoint.Point1);

                MainPath.AddPolygon(frame.Corners);
                SecondPath.AddPolygon(upper.Corners);
                ThirdPath.AddPolygon(lower.Corners);

                paths.Add(MainPath);
                paths.Add(SecondPath);
                paths.Add(ThirdPath);
            }

            // Like 1741, but with a 28-wide rail. The knob shares the handle's anchor, 8 above the
            // rail anchor, instead of sitting 63 above.
            if (PartCode == 2807)
            {

                float railWidth = 28; float railHeight = 200; float handleWidth = 14; float handleHeight = 75;
                float knobWidth = 12; float knobHeight = 6;

                Anchor1 = Origin;
                RectangleShape rail = new RectangleShape(Anchor1, railWidth, railHeight, ProfilePoint.Custom);

                Anchor2 = new PointF(Anchor1.X, Anchor1.Y - 8);
                RectangleShape handle = new RectangleShape(Anchor2, handleWidth, handleHeight, ProfilePoint.Custom);

                Anchor3 = Anchor2;
                RectangleShape knob = new RectangleShape(Anchor3, knobWidth, knobHeight, ProfilePoint.Custom);

                MainPath.AddPolygon(rail.Corners);
                SecondPath.AddPolygon(handle.Corners);
                ThirdPath.AddPolygon(knob.Corners);

                paths.Add(MainPath);
                paths.Add(SecondPath);
                paths.Add(ThirdPath);
            }

            // A bar with stepped, pointed caps at both ends; the part code picks the overall
            // length.
            if (PartCode == 3001 || PartCode == 3002 || PartCode == 3003)
            {
                fillBrush = AppBrushes.HighlightBrush;
                outlinePen = AppPens.ThinBlackPen;

                float inset = 4; float stepWidth = 15; float peakWidth = 23;
                float shoulderHeight = 15; float lipHeight = 20; float neckHeight = 25; float peakHeight = 30;
                float endAllowance = 180;

                PointF center = Origin;
                float totalLength = 0;
                float barWidth = 38;
                float barLength = 0;
                // Codes 3001, 3002 and 3003 give 800, 1000 and 1200. The outer test already limits
                // PartCode to these three, so totalLength is never left at 0.
                if (PartCode == 3001) { totalLength = 800; }
                else if (PartCode == 3002) { totalLength = 1000; }
                else if (PartCode == 3003) { totalLength = 1200; }

                // Each cap reaches 20 + 25 + 15 + 30 = 90 beyond the bar (lip, neck, shoulder and
                // peak heights), so 180 is taken off for the two caps. For 3001 that gives a 620
                // bar, and 620 + 2·90 = 800 overall.
                barLength = totalLength - endAllowance;
                RectangleShape bar = new RectangleShape(center, barWidth, barLength, ProfilePoint.Custom);
                MainPath.AddPolygon(bar.Corners);
                paths.Add(MainPath);

                // Top cap trace with the bar's top-left at (0,0): (−4,0), (−4,−20), (11,−20),
                // (11,−45), (−4,−60), (19,−90), (42,−60), (27,−45), (27,−20), (42,−20), (42,0).
                // The peak at X 19 is the middle of the 38-wide bar, and both lips overhang it by
                // the inset of 4.
                PointF t1 = new PointF(bar.TopLeft.X - inset, bar.TopLeft.Y);
                PointF t2 = new PointF(t1.X, t1.Y - lipHeight);
                PointF t3 = new PointF(t2.X + stepWidth, t2.Y);
                PointF t4 = new PointF(t3.X, t3.Y - neckHeight);
                PointF t5 = new PointF(t4.X - stepWidth, t4.Y - shoulderHeight);
                PointF t6 = new PointF(t5.X + peakWidth, t5.Y - peakHeight);
                PointF t7 = new PointF(t6.X + peakWidth, t6.Y + peakHeight);
                PointF t8 = new PointF(t7.X - stepWidth, t7.Y + shoulderHeight);
                PointF t9 = new PointF(t8.X, t8.Y + neckHeight);
                PointF t10 = new PointF(t9.X + stepWidth, t9.Y);
                PointF t11 = new PointF(t10.X, t10.Y + lipHeight);

                PointF[] topCap =
                {
                    t1, t2, t3, t4, t5, t6,
                    t7, t8, t9, t10, t11
                };
                SecondPath.AddPolygon(topCap);
                paths.Add(SecondPath);

                // The bottom cap is the same outline reflected downward: every Y step has the
                // opposite sign. With the bar's bottom-left at (0,0), its peak is at (19,90).
                PointF b1 = new PointF(bar.BottomLeft.X - inset, bar.BottomLeft.Y);
                PointF b2 = new PointF(b1.X, b1.Y + lipHeight);
                PointF b3 = new PointF(b2.X + stepWidth, b2.Y);
                PointF b4 = new PointF(b3.X, b3.Y + neckHeight);
                PointF b5 = new PointF(b4.X - stepWidth, b4.Y + shoulderHeight);
                PointF b6 = new PointF(b5.X + peakWidth, b5.Y + peakHeight);
                PointF b7 = new PointF(b6.X + peakWidth, b6.Y - peakHeight);
                PointF b8 = new PointF(b7.X - stepWidth, b7.Y - shoulderHeight);
                PointF b9 = new PointF(b8.X, b8.Y - neckHeight);
                PointF b10 = new PointF(b9.X + stepWidth, b9.Y);
                PointF b11 = new PointF(b10.X, b10.Y - lipHeight);

                PointF[] bottomCap =
                {
                    b1, b2, b3, b4, b5, b6,
                    b7, b8, b9, b10, b11
                };
                ThirdPath.AddPolygon(bottomCap);
                paths.Add(ThirdPath);
            }

            // A plain 320 by 40 plate in black with a gray outline, set here whatever the style
            // code. Side only changes the ProfilePoint used to place it, Point1 for eBentrai and
            // Point2 for eBenphai; other sides add nothing.
            if (PartCode == 3201)
            {
                fillBrush = AppBrushes.BlackBrush;
                outlinePen = AppPens.GrayPen;
                if (Side == Anchor.eBentrai)
                {
                    PointF start = Origin;
                    float plateLength = 320;
                    float plateWidth = 40;
                    RectangleShape plate = new RectangleShape(start, plateLength, plateWidth, ProfilePoint.Point1);

                    MainPath.AddPolygon(plate.Corners);
                    paths.Add(MainPath);
                }
                if (Side == Anchor.eBenphai)
                {
                    PointF start = Origin;
                    float plateLength = 320;
                    float plateWidth = 40;
                    RectangleShape plate = new RectangleShape(start, plateLength, plateWidth, ProfilePoint.Point2);

                    MainPath.AddPolygon(plate.Corners);
                    paths.Add(MainPath);
                }
            }

            // A circle of radius 30 on Origin with a 16 by 5 slot on the same anchor, painted over
            // the circle.
            if (PartCode == 3301)
            {
                fillBrush = AppBrushes.HighlightBrush;
                outlinePen = AppPens.ThinBlackPen;

                Anchor1 = Origin;
                float radius = 30;
                RectangleF circle = new RectangleF(Anchor1.X - radius, Anchor1.Y - radius, 2 * radius, 2 * radius);
                MainPath.AddArc(circle, 0, 360);
                paths.Add(MainPath);

                Anchor2 = Anchor1;
                float slotWidth = 16; float slotHeight = 5;
                RectangleShape slot = new RectangleShape(Anchor1, slotWidth, slotHeight, ProfilePoint.Custom);

                SecondPath.AddPolygon(slot.Corners);
                paths.Add(SecondPath);

            }

            // A 14 by 120 plate. The two middle sides, eGiuaduoi and eGiuatren, turn it into 120
            // by 14.
            if (PartCode == 3501)
            {
                fillBrush = AppBrushes.PaleBlueBrush;
                outlinePen = AppPens.ThinBlackPen;
                PointF center = Origin;

                float width = 14; float height = 120;
                if (Side == Anchor.eGiuaduoi || Side == Anchor.eGiuatren)
                {
                    width = 120; height = 14;
                }

                RectangleShape plate = new RectangleShape(center, width, height, ProfilePoint.Custom);
                MainPath.AddPolygon(plate.Corners);
                paths.Add(MainPath);
            }

            // An 80 by 80 plate with a 140 by 20 arm anchored 70 to the right, or 70 to the left
            // for eBenphai.
            if (PartCode == 3911)
            {
                float plateWidth = 80; float plateHeight = 80;
                float armWidth = 140; float armHeight = 20;
                float armOffset = 70;
                if (Side == Anchor.eBenphai) { armOffset = -70; }
                Anchor1 = new PointF(Origin.X, Origin.Y);
                RectangleShape plate = new RectangleShape(Anchor1, plateWidth, plateHeight, ProfilePoint.Custom);

                Anchor2 = new PointF(Origin.X + armOffset, Origin.Y);
                RectangleShape arm = new RectangleShape(Anchor2, armWidth, armHeight, ProfilePoint.Custom);

                MainPath.AddPolygon(plate.Corners);
                SecondPath.AddPolygon(arm.Corners);
                paths.Add(MainPath);
                paths.Add(SecondPath);
            }

            // Outer and inner rectangles in one path, plus a grip for 4002. eBentrai negates all
            // three offsets, so by default the shapes sit left of Origin and for eBentrai to the
            // right: outer at X −25 or +25, inner at −29 or +29, grip at −23 or +23.
            if (PartCode == 4001 || PartCode == 4002)
            {
                float gripOffset = 23; float outerOffset = 25; float innerOffset = 29;
                if (Side == Anchor.eBentrai) { gripOffset = -23; outerOffset = -25; innerOffset = -29; }
                float outerWidth = 50; float outerHeight = 232;
                float innerWidth = 26; float innerHeight = 216;

                Anchor1 = new PointF(Origin.X - outerOffset, Origin.Y);
                PointF innerCenter = new PointF(Origin.X - innerOffset, Origin.Y);

                RectangleShape outer = new RectangleShape(Anchor1, outerWidth, outerHeight, ProfilePoint.Custom);
                RectangleShape inner = new RectangleShape(innerCenter, innerWidth, innerHeight, ProfilePoint.Custom);
                // Both rectangles share MainPath, so the alternate fill rule leaves the inner area
                // unfilled. The inner one is shifted 4 further from Origin than the outer; with
                // the default offsets the walls are 8 thick on the far side and 16 on the side
                // nearer Origin.
                MainPath.AddPolygon(outer.Corners);
                MainPath.AddPolygon(inner.Corners);
                paths.Add(MainPath);

                if (PartCode == 4002)
                {
                    Anchor2 = new PointF(Origin.X - gripOffset, Origin.Y);
                    float gripWidth = 14; float gripHeight = 30;
                    RectangleShape grip = new RectangleShape(Anchor2, gripWidth, gripHeight, ProfilePoint.Custom);
                    SecondPath.AddPolygon(grip.Corners);
                    paths.Add(SecondPath);
                }
            }

            // A long bar with two marker holes and a set of dimensions. 4504 keeps the 600 default
            // length; the other three lengthen the bar.
            if (PartCode == 4501 || PartCode == 4502 || PartCode == 4503 || PartCode == 4504)
            {
                fillBrush = AppBrushes.PaleBlueBrush;
                outlinePen = AppPens.ThinBlackPen;
                PointF center = Origin;

                float barWidth = 38; float barLength = 600;
                // Hole spacing is always the bar length minus 200, which puts each hole 100 from
                // its end. For 4501 that is an 800 bar with holes 600 apart, at ±300 from the
                // centre.
                float holeSpacing = barLength - 200;
                if (PartCode == 4501) { barLength = 800; holeSpacing = barLength - 200; }
                else if (PartCode == 4502) { barLength = 1000; holeSpacing = barLength - 200; }
                else if (PartCode == 4503) { barLength = 1200; holeSpacing = barLength - 200; }

                RectangleShape bar = new RectangleShape(center, barWidth, barLength, ProfilePoint.Custom);
                MainPath.AddPolygon(bar.Corners);
                paths.Add(MainPath);

                MarkerSize = 8;
                Anchor1 = new PointF(center.X, center.Y - holeSpacing / 2);
                Anchor2 = new PointF(center.X, center.Y + holeSpacing / 2);
                // Both markers use MarkerSize 8 and carry the part code.
                CircleShape topMarker = new CircleShape(Anchor1, MarkerSize, PartCode, DoorType.eCanhcuaN);
                CircleShape bottomMarker = new CircleShape(Anchor2, MarkerSize, PartCode, DoorType.eCanhcuaN);
                Markers.Add(topMarker);
                Markers.Add(bottomMarker);

                // Four dimensions per side: a vertical one between the holes, another from the
                // lower hole to a point farOffsetY below it, a horizontal one to a point
                // farOffsetX to the side, and a diameter on the lower hole. eBentrai places them
                // with eBenphai and puts the horizontal point to the left. Any other side uses
                // eBentrai and puts it to the right.
                if (Side == Anchor.eBentrai)
                {
                    ArcSegment spacingDim = new ArcSegment(Anchor1, Anchor2, 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, level1, DrawingMode.eBanveLo, 1);
                    ArcSegment tailDim = new ArcSegment(Anchor2, new PointF(Anchor2.X, Anchor2.Y + farOffsetY), 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, level1, DrawingMode.eBanveLo, 1);
                    Dimensions.Add(spacingDim);
                    Dimensions.Add(tailDim);

                    // Horizontal points are given left to right: the far point comes first here,
                    // and the hole comes first in the other branch.
                    ArcSegment offsetDim = new ArcSegment(new PointF(Anchor2.X - farOffsetX, Anchor2.Y), Anchor2, 0, Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eCanhcuaN, level1, DrawingMode.eBanveLo, 1);
                    Dimensions.Add(offsetDim);

                    ArcSegment diameterDim = new ArcSegment(Anchor2, Anchor2, MarkerSize, Dimension.eKichthuocDuongkinh, Anchor.ePhaiduoi, DoorType.eCanhcuaN, level3, DrawingMode.eBanveLo, 2);
                    Dimensions.Add(diameterDim);
                }
                else
                {
                    ArcSegment spacingDim = new ArcSegment(Anchor1, Anchor2, 0, Dimension.eKichthuocDung, Anchor.eBentrai, DoorType.eCanhcuaN, level1, DrawingMode.eBanveLo, 1);
                    ArcSegment tailDim = new ArcSegment(Anchor2, new PointF(Anchor2.X, Anchor2.Y + farOffsetY), 0, Dimension.eKichthuocDung, Anchor.eBentrai, DoorType.eCanhcuaN, level1, DrawingMode.eBanveLo, 1);
                    Dimensions.Add(spacingDim);
                    Dimensions.Add(tailDim);

                    ArcSegment offsetDim = new ArcSegment(Anchor2, new PointF(Anchor2.X + farOffsetX, Anchor2.Y), 0, Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eCanhcuaN, level1, DrawingMode.eBanveLo, 1);
                    Dimensions.Add(offsetDim);

                    ArcSegment diameterDim = new ArcSegment(Anchor2, Anchor2, MarkerSize, Dimension.eKichthuocDuongkinh, Anchor.eTraiduoi, DoorType.eCanhcuaN, level3, DrawingMode.eBanveLo, 2);
                    Dimensions.Add(diameterDim);
                }
            }

            // An L-shaped polygon plus three markers; eBenphai gives the mirror image.
            if (PartCode == 5001)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;

                if (Side == Anchor.eBentrai)
                {
                    // Trace with Origin (0,0): (0,0), (0,55), (−51,55), (−51,−51), (167,−51),
                    // (167,0), closed back to the start. The eBenphai points (0,0), (−167,0),
                    // (−167,−51), (51,−51), (51,55), (0,55) are the same outline reflected across
                    // X = 0.
                    PointF v1 = Origin;
                    PointF v2 = new PointF(v1.X, v1.Y + 55);
                    PointF v3 = new PointF(v2.X - 51, v2.Y);
                    PointF v4 = new PointF(v3.X, v3.Y - 106);
                    PointF v5 = new PointF(v4.X + 218, v4.Y);
                    PointF v6 = new PointF(v5.X, v5.Y + 51);
                    Vertices = new PointF[] { v1, v2, v3, v4, v5, v6 };
                    MainPath.AddPolygon(Vertices);
                    paths.Add(MainPath);

                    MarkerSize = 11;
                    // With Origin (0,0) the markers sit at (−36.5,−36), (149,−36) and (−36.5,37):
                    // two near the short leg and one along the long leg. All three use size 11.
                    Anchor1 = new PointF(v1.X - 36.5f, v1.Y - 36);
                    Anchor2 = new PointF(v1.X + 149, v1.Y - 36);
                    Anchor3 = new PointF(v1.X - 36.5f, v1.Y + 37);
                    CircleShape marker1 = new CircleShape(Anchor1, MarkerSize, PartCode, DoorType.eKhungbaoN_);
                    CircleShape marker2 = new CircleShape(Anchor2, MarkerSize, PartCode, DoorType.eKhungbaoN_);
                    CircleShape marker3 = new CircleShape(Anchor3, MarkerSize, PartCode, DoorType.eKhungbaoN_);
                    Markers.Add(marker1);
                    Markers.Add(marker2);
                    Markers.Add(marker3);
                }

                if (Side == Anchor.eBenphai)
                {
                    PointF v1 = Origin;
                    PointF v2 = new PointF(v1.X - 167, v1.Y);
                    PointF v3 = new PointF(v2.X, v2.Y - 51);
                    PointF v4 = new PointF(v3.X + 218, v3.Y);
                    PointF v5 = new PointF(v4.X, v4.Y + 106);
                    PointF v6 = new PointF(v5.X - 51, v5.Y);
                    Vertices = new PointF[] { v1, v2, v3, v4, v5, v6 };
                    MainPath.AddPolygon(Vertices);
                    paths.Add(MainPath);

                    MarkerSize = 11;
                    Anchor1 = new PointF(v1.X - 149, v1.Y - 36);
                    Anchor2 = new PointF(v1.X + 36.5f, v1.Y - 36);
                    Anchor3 = new PointF(v1.X + 36.5f, v1.Y + 37);
                    CircleShape marker1 = new CircleShape(Anchor1, MarkerSize, PartCode, DoorType.eKhungbaoN_);
                    CircleShape marker2 = new CircleShape(Anchor2, MarkerSize, PartCode, DoorType.eKhungbaoN_);
                    CircleShape marker3 = new CircleShape(Anchor3, MarkerSize, PartCode, DoorType.eKhungbaoN_);
                    Markers.Add(marker1);
                    Markers.Add(marker2);
                    Markers.Add(marker3);
                }
            }

            // A 162 by 51 flap placed with ProfilePoint.Point4 for eBentrai and Point3 for
            // eBenphai. One marker sits 148 along and 36 above Origin, its X sign following the
            // side.
            if (PartCode == 5021)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;

                float flapLength = 162; float flapWidth = 51;
                if (Side == Anchor.eBentrai)
                {
                    PointF start = Origin;
                    RectangleShape flap = new RectangleShape(start, flapLength, flapWidth, ProfilePoint.Point4);
                    MainPath.AddPolygon(flap.Corners);
                    paths.Add(MainPath);

                    Anchor1 = new PointF(Origin.X + 148, Origin.Y - 36);
                    MarkerSize = 10;
                    CircleShape marker = new CircleShape(Anchor1, MarkerSize, PartCode, DoorType.eKhungbaoN_);
                    Markers.Add(marker);
                }

                if (Side == Anchor.eBenphai)
                {
                    PointF start = Origin;
                    RectangleShape flap = new RectangleShape(start, flapLength, flapWidth, ProfilePoint.Point3);
                    MainPath.AddPolygon(flap.Corners);
                    paths.Add(MainPath);

                    Anchor1 = new PointF(Origin.X - 148, Origin.Y - 36);
                    MarkerSize = 10;
                    CircleShape marker = new CircleShape(Anchor1, MarkerSize, PartCode, DoorType.eKhungbaoN_);
                    Markers.Add(marker);
                }
            }
            // Same flap size as 5021, but placed with Point1 and Point2, and the marker sits 146
            // along and 36 below Origin.
            if (PartCode == 5061)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;

                if (Side == Anchor.eBentrai)
                {
                    PointF start = Origin;
                    float flapLength = 162; float flapWidth = 51;
                    RectangleShape flap = new RectangleShape(start, flapLength, flapWidth, ProfilePoint.Point1);
                    MainPath.AddPolygon(flap.Corners);
                    paths.Add(MainPath);

                    Anchor1 = new PointF(Origin.X + 146, Origin.Y + 36);
                    MarkerSize = 10;
                    CircleShape marker = new CircleShape(Anchor1, MarkerSize, PartCode, DoorType.eCanhcuaN);
                    Markers.Add(marker);
                }

                if (Side == Anchor.eBenphai)
                {
                    PointF start = Origin;
                    float flapLength = 162; float flapWidth = 51;
                    RectangleShape flap = new RectangleShape(start, flapLength, flapWidth, ProfilePoint.Point2);
                    MainPath.AddPolygon(flap.Corners);
                    paths.Add(MainPath);

                    Anchor1 = new PointF(Origin.X - 146, Origin.Y + 36);
                    MarkerSize = 10;
                    CircleShape marker = new CircleShape(Anchor1, MarkerSize, PartCode, DoorType.eCanhcuaN);
                    Markers.Add(marker);
                }
            }
            // Flap placed as in 5021, with Point4 and Point3, but the marker is 146 along instead
            // of 148 and 36 above.
            if (PartCode == 5081)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;

                if (Side == Anchor.eBentrai)
                {
                    PointF start = Origin;
                    float flapLength = 162; float flapWidth = 51;
                    RectangleShape flap = new RectangleShape(start, flapLength, flapWidth, ProfilePoint.Point4);
                    MainPath.AddPolygon(flap.Corners);
                    paths.Add(MainPath);

                    Anchor1 = new PointF(Origin.X + 146, Origin.Y - 36);
                    MarkerSize = 10;
                    CircleShape marker = new CircleShape(Anchor1, MarkerSize, PartCode, DoorType.eCanhcuaN);
                    Markers.Add(marker);
                }

                if (Side == Anchor.eBenphai)
                {
                    PointF start = Origin;
                    float flapLength = 162; float flapWidth = 51;
                    RectangleShape flap = new RectangleShape(start, flapLength, flapWidth, ProfilePoint.Point3);
                    MainPath.AddPolygon(flap.Corners);
                    paths.Add(MainPath);

                    Anchor1 = new PointF(Origin.X - 146, Origin.Y - 36);
                    MarkerSize = 10;
                    CircleShape marker = new CircleShape(Anchor1, MarkerSize, PartCode, DoorType.eCanhcuaN);
                    Markers.Add(marker);
                }
            }

            // The same flap as 5081 without a marker.
            if (PartCode == 5101)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;

                if (Side == Anchor.eBentrai)
                {
                    PointF start = Origin;
                    float flapLength = 162; float flapWidth = 51;
                    RectangleShape flap = new RectangleShape(start, flapLength, flapWidth, ProfilePoint.Point4);
                    MainPath.AddPolygon(flap.Corners);
                    paths.Add(MainPath);
                }

                if (Side == Anchor.eBenphai)
                {
                    PointF start = Origin;
                    float flapLength = 162; float flapWidth = 51;
                    RectangleShape flap = new RectangleShape(start, flapLength, flapWidth, ProfilePoint.Point3);
                    MainPath.AddPolygon(flap.Corners);
                    paths.Add(MainPath);
                }
            }

            // A rectangle whose length is Scale and whose thickness is 25. It is stored in Body so
            // callers can read its corners.
            if (PartCode == 5701)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;

                PointF center = Origin;
                float length = Scale;
                float thickness = 25;
                Body = new RectangleShape(center, length, thickness, ProfilePoint.Custom);
                MainPath.AddPolygon(Body.Corners);
                paths.Add(MainPath);
            }

            // As 5701, with a thickness of 132.
            if (PartCode == 5721)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;

                PointF center = Origin;
                float length = Scale;
                float thickness = 132;
                Body = new RectangleShape(center, length, thickness, ProfilePoint.Custom);
                MainPath.AddPolygon(Body.Corners);
                paths.Add(MainPath);
            }

            // Two circles of radius 28 and 23 in separate paths. The inner one is painted over the
            // outer one rather than cut out of it, because it is a different path.
            if (PartCode == 5901)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;
                Anchor1 = Origin;
                float outerRadius = 28; float innerRadius = 23;
                RectangleF outerCircle = new RectangleF(Anchor1.X - outerRadius, Anchor1.Y - outerRadius, 2 * outerRadius, 2 * outerRadius);
                RectangleF innerCircle = new RectangleF(Anchor1.X - innerRadius, Anchor1.Y - innerRadius, 2 * innerRadius, 2 * innerRadius);
                MainPath.AddArc(outerCircle, 0, 360);
                SecondPath.AddArc(innerCircle, 0, 360);
                paths.Add(MainPath);
                paths.Add(SecondPath);

                // A marker of size 25 on the centre, with a diameter dimension placed upper right
                // for eBentrai and upper left otherwise.
                MarkerSize = 25;
                CircleShape marker = new CircleShape(Anchor1, MarkerSize, PartCode, DoorType.eCanhcuaN);
                Markers.Add(marker);

                if (Side == Anchor.eBentrai)
                {
                    ArcSegment diameterDim = new ArcSegment(Anchor1, Anchor1, MarkerSize, Dimension.eKichthuocDuongkinh, Anchor.ePhaitren, DoorType.eCanhcuaN, level1, DrawingMode.eCahai_, 1);
                    Dimensions.Add(diameterDim);
                }
                else
                {
                    ArcSegment diameterDim = new ArcSegment(Anchor1, Anchor1, MarkerSize, Dimension.eKichthuocDuongkinh, Anchor.eTraitren, DoorType.eCanhcuaN, level1, DrawingMode.eCahai_, 1);
                    Dimensions.Add(diameterDim);
                }
            }

            // A 100 by 150 body with a 20 by 100 grip anchored 20 to the right, or 20 to the left
            // for eBenphai.
            if (PartCode == 5921 || PartCode == 5922)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;
                Anchor1 = Origin;
                float bodyWidth = 100; float bodyHeight = 150; float gripWidth = 20; float gripHeight = 100;

                Anchor2 = new PointF(Anchor1.X + 20, Anchor1.Y);
                if (Side == Anchor.eBenphai) { Anchor2 = new PointF(Anchor1.X - 20, Anchor1.Y); }

                RectangleShape body = new RectangleShape(Anchor1, bodyWidth, bodyHeight, ProfilePoint.Custom);
                RectangleShape grip = new RectangleShape(Anchor2, gripWidth, gripHeight, ProfilePoint.Custom);
                MainPath.AddPolygon(body.Corners);
                SecondPath.AddPolygon(grip.Corners);
                paths.Add(MainPath);
                paths.Add(SecondPath);
            }

            // A post with two circles and a round head. The post anchor is half the 166 height
            // above Origin, while the circle centres are measured from Origin itself.
            if (PartCode == 5941)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;

                PointF center = Origin;
                float postWidth = 30; float postHeight = 166;
                RectangleShape post = new RectangleShape(new PointF(center.X, center.Y - postHeight / 2), postWidth, postHeight, ProfilePoint.Custom);

                Anchor2 = center;
                float lowerRadius = 17;
                RectangleF lowerCircle = new RectangleF(Anchor2.X - lowerRadius, Anchor2.Y - lowerRadius, 2 * lowerRadius, 2 * lowerRadius);

                // The circle centres lie on one vertical: the lower one at Origin, the upper one
                // 55 above, the head 166 above. The two small circles have radius 17 and the head
                // 27.
                Anchor3 = new PointF(center.X, center.Y - 55);
                float upperRadius = 17;
                RectangleF upperCircle = new RectangleF(Anchor3.X - upperRadius, Anchor3.Y - upperRadius, 2 * upperRadius, 2 * upperRadius);

                Anchor4 = new PointF(center.X, center.Y - 166);
                float headRadius = 27;
                RectangleF headCircle = new RectangleF(Anchor4.X - headRadius, Anchor4.Y - headRadius, 2 * headRadius, 2 * headRadius);

                MainPath.AddPolygon(post.Corners);
                SecondPath.AddArc(lowerCircle, 0, 360);
                ThirdPath.AddArc(upperCircle, 0, 360);
                FourthPath.AddArc(headCircle, 0, 360);

                paths.Add(MainPath);
                paths.Add(SecondPath);
                paths.Add(ThirdPath);
                paths.Add(FourthPath);

                // Markers of size 13 go on the two small circles only; the head has none.
                MarkerSize = 13;
                CircleShape lowerMarker = new CircleShape(Anchor2, MarkerSize, PartCode, DoorType.eCanhcuaN);
                CircleShape upperMarker = new CircleShape(Anchor3, MarkerSize, PartCode, DoorType.eCanhcuaN);
                Markers.Add(lowerMarker);
                Markers.Add(upperMarker);

                // topDim spans from 45 above the upper circle down to its centre, and spacingDim
                // covers the 55 between the circles. spacingDim is added to the list first.
                ArcSegment topDim = new ArcSegment(new PointF(Anchor3.X, Anchor3.Y - 45), Anchor3, 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, level1, DrawingMode.eCahai_, 1);
                ArcSegment spacingDim = new ArcSegment(Anchor3, Anchor2, 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, level1, DrawingMode.eCahai_, 1);
                Dimensions.Add(spacingDim);
                Dimensions.Add(topDim);
            }

            // Like 5941, but the top of the post becomes a Y-shaped outline with a round head at
            // each arm tip.
            if (PartCode == 5402)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;

                PointF center = Origin;
                float postWidth = 30; float postHeight = 166;

                RectangleShape post = new RectangleShape(new PointF(center.X, center.Y - postHeight / 2), postWidth, postHeight, ProfilePoint.Custom);

                // From the post's bottom corners the outline climbs 125, then the arms go out 15
                // and up 40 to v4, across 60 to v5, and back down 40 and in 15 to v6. If the post
                // spans X −15 to 15 and ends at Y 0, that gives v2 (−15,0), v3 (−15,−125), v4
                // (−30,−165), v5 (30,−165) and v6 (15,−125).
                PointF v1 = post.BottomRight;
                PointF v2 = post.BottomLeft;
                PointF v3 = new PointF(v2.X, v2.Y - 125);
                PointF v4 = new PointF(v3.X - 15, v3.Y - 40);
                PointF v5 = new PointF(v4.X + 60, v4.Y);
                PointF v6 = new PointF(v5.X - 15, v5.Y + 40);

                Vertices = new PointF[] { v1, v2, v3, v4, v3, v4, v5, v6 };

                Anchor2 = center;
                float lowerRadius = 17;
                RectangleF lowerCircle = new RectangleF(Anchor2.X - lowerRadius, Anchor2.Y - lowerRadius, 2 * lowerRadius, 2 * lowerRadius);

                Anchor3 = new PointF(center.X, center.Y - 55);
                float upperRadius = 17;
                RectangleF upperCircle = new RectangleF(Anchor3.X - upperRadius, Anchor3.Y - upperRadius, 2 * upperRadius, 2 * upperRadius);

                // Heads of radius 27 are centred on the arm tips v4 and v5, 60 apart.
                Anchor4 = v4;
                float leftHeadRadius = 27;
                RectangleF leftHead = new RectangleF(Anchor4.X - leftHeadRadius, Anchor4.Y - leftHeadRadius, 2 * leftHeadRadius, 2 * leftHeadRadius);

                Anchor5 = v5;
                float rightHeadRadius = 27;
                RectangleF rightHead = new RectangleF(Anchor5.X - rightHeadRadius, Anchor5.Y - rightHeadRadius, 2 * rightHeadRadius, 2 * rightHeadRadius);

                MainPath.AddPolygon(Vertices);
                SecondPath.AddArc(lowerCircle, 0, 360);
                ThirdPath.AddArc(upperCircle, 0, 360);
                FourthPath.AddArc(leftHead, 0, 360);
                FifthPath.AddArc(rightHead, 0, 360);

                paths.Add(MainPath);
                paths.Add(SecondPath);
                paths.Add(ThirdPath);
                paths.Add(FourthPath);
                paths.Add(FifthPath);

                MarkerSize = 13;
                CircleShape lowerMarker = new CircleShape(Anchor2, MarkerSize, PartCode, DoorType.eCanhcuaN);
                CircleShape upperMarker = new CircleShape(Anchor3, MarkerSize, PartCode, DoorType.eCanhcuaN);
                Markers.Add(lowerMarker);
                Markers.Add(upperMarker);

                ArcSegment topDim = new ArcSegment(new PointF(Anchor3.X, Anchor3.Y - 45), Anchor3, 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, level1, DrawingMode.eCahai_, 1);
                ArcSegment spacingDim = new ArcSegment(Anchor3, Anchor2, 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, level1, DrawingMode.eCahai_, 1);
                Dimensions.Add(spacingDim);
                Dimensions.Add(topDim);
            }

            // Two markers 75 apart with a horizontal dimension between them. No path is added, so
            // Draw paints nothing for this part.
            if (PartCode == 5961)
            {
                float spacing = 75;
                Anchor1 = Origin;

                if (Side == Anchor.eBentrai)
                {
                    // The second marker goes to the right for eBentrai and to the left otherwise.
                    Anchor2 = new PointF(Anchor1.X + spacing, Anchor1.Y);
                }
                else
                {
                    Anchor2 = new PointF(Anchor1.X - spacing, Anchor1.Y);
                }

                MarkerSize = 6;
                CircleShape firstMarker = new CircleShape(Anchor1, MarkerSize, PartCode, DoorType.eCanhcuaN);
                CircleShape secondMarker = new CircleShape(Anchor2, MarkerSize, PartCode, DoorType.eCanhcuaN);
                Markers.Add(firstMarker);
                Markers.Add(secondMarker);

                ArcSegment spacingDim = new ArcSegment(Anchor1, Anchor2, 0, Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eCanhcuaN, level2, DrawingMode.eCahai_, 1);
                Dimensions.Add(spacingDim);
            }

            // A circle of radius 10 with a size-6 marker on its centre.
            if (PartCode == 6121)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;

                PointF center = Origin;
                float radius = 10;
                RectangleF circle = new RectangleF(center.X - radius, center.Y - radius, 2 * radius, 2 * radius);
                MainPath.AddArc(circle, 0, 360);
                paths.Add(MainPath);

                MarkerSize = 6;
                CircleShape marker = new CircleShape(center, MarkerSize, PartCode, DoorType.eKhungbaoN_);
                Markers.Add(marker);
            }

            // An arc of radius 22 from −16 sweeping 212, ending at 196. In GDI+, 90 points down,
            // and −16 and 196 lie symmetric about it, so the arc covers the lower part and both
            // sides. CloseFigure closes it with a straight chord across the top, about 6 above the
            // centre (22·sin 16°).
            if (PartCode == 6061)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;

                PointF center = Origin;
                float radius = 22;
                RectangleF circle = new RectangleF(center.X - radius, center.Y - radius, 2 * radius, 2 * radius);
                MainPath.AddArc(circle, -16, 212);
                MainPath.CloseFigure();

                paths.Add(MainPath);

                MarkerSize = 13;
                CircleShape marker = new CircleShape(center, MarkerSize, PartCode, DoorType.eKhungbaoN_);
                Markers.Add(marker);
            }

            // A hook-shaped polygon whose point order differs per side; any other side adds
            // nothing.
            if (PartCode == 6101)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;

                if (Side == Anchor.eBentrai)
                {
                    // With Origin (0,0) and eBentrai: v1 (0,5), v2 (0,−35), v3 (20,−60), v4
                    // (35,−60), v5 (35,−35), v6 (25,−35), v7 (25,5).
                    PointF v1 = new PointF(Origin.X, Origin.Y + 5);
                    PointF v2 = new PointF(v1.X, v1.Y - 40);
                    PointF v3 = new PointF(v2.X + 20, v2.Y - 25);
                    PointF v4 = new PointF(v3.X + 15, v3.Y);
                    PointF v5 = new PointF(v4.X, v4.Y + 25);
                    PointF v6 = new PointF(v5.X - 10, v5.Y);
                    PointF v7 = new PointF(v6.X, v1.Y);

                    Vertices = new PointF[] { v7, v1, v2, v3, v2, v3, v4, v5, v6 };

                    MainPath.AddPolygon(Vertices);
                    paths.Add(MainPath);
                }

                if (Side == Anchor.eBenphai)
                {
                    // With Origin (0,0) and eBenphai: v1 (0,5), v2 (−25,5), v3 (−25,−35), v4
                    // (−35,−35), v5 (−35,−60), v6 (−20,−60), v7 (0,−35). These are the eBentrai
                    // points reflected across X = 0.
                    PointF v1 = new PointF(Origin.X, Origin.Y + 5);
                    PointF v2 = new PointF(v1.X - 25, v1.Y);
                    PointF v3 = new PointF(v2.X, v2.Y - 40);
                    PointF v4 = new PointF(v3.X - 10, v3.Y);
                    PointF v5 = new PointF(v4.X, v4.Y - 25);
                    PointF v6 = new PointF(v5.X + 15, v5.Y);
                    PointF v7 = new PointF(v6.X + 20, v6.Y + 25);

                    Vertices = new PointF[] { v1, v2, v3, v4, v3, v4, v5, v6, v7 };

                    MainPath.AddPolygon(Vertices);
                    paths.Add(MainPath);
                }
            }

            // A rectangle of length Scale and thickness 30. Unlike 5701 and 5721 it is not stored
            // in Body.
            if (PartCode == 5761)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;
                PointF center = Origin;
                float length = Scale;
                float thickness = 30;
                RectangleShape plate = new RectangleShape(center, length, thickness, ProfilePoint.Custom);
                MainPath.AddPolygon(plate.Corners);
                paths.Add(MainPath);
            }

            // A rectangle of length Scale and thickness 38, not stored in Body.
            if (PartCode == 5781)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;
                PointF center = Origin;
                float length = Scale;
                float thickness = 38;
                RectangleShape plate = new RectangleShape(center, length, thickness, ProfilePoint.Custom);
                MainPath.AddPolygon(plate.Corners);
                paths.Add(MainPath);
            }

            // A rectangle of length Scale and thickness 19, not stored in Body.
            if (PartCode == 5301)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;
                PointF center = Origin;
                float length = Scale;
                float thickness = 19;
                RectangleShape plate = new RectangleShape(center, length, thickness, ProfilePoint.Custom);
                MainPath.AddPolygon(plate.Corners);
                paths.Add(MainPath);
            }

            // A 56 by 100 body, a 30 by 40 cap and a 4 by 100 stem lined up along X. With Origin
            // (0,0), eBentrai puts their anchors at 5, −14 and −31, and eBenphai at −5, 14 and 31.
            if (PartCode == 5341)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;
                if (Side == Anchor.eBentrai)
                {
                    Anchor1 = new PointF(Origin.X + 5, Origin.Y);
                    float bodyWidth = 56;
                    float bodyHeight = 100;
                    Anchor2 = new PointF(Origin.X - 14, Origin.Y);
                    float capWidth = 30;
                    float capHeight = 40;
                    Anchor3 = new PointF(Origin.X - 31, Origin.Y);
                    float stemWidth = 4;
                    float stemHeight = 100;

                    RectangleShape body = new RectangleShape(Anchor1, bodyWidth, bodyHeight, ProfilePoint.Custom);
                    RectangleShape cap = new RectangleShape(Anchor2, capWidth, capHeight, ProfilePoint.Custom);
                    RectangleShape stem = new RectangleShape(Anchor3, stemWidth, stemHeight, ProfilePoint.Custom);
                    MainPath.AddPolygon(body.Corners);
                    SecondPath.AddPolygon(cap.Corners);
                    ThirdPath.AddPolygon(stem.Corners);
                    paths.Add(MainPath);
                    paths.Add(SecondPath);
                    paths.Add(ThirdPath);

                    // The marker and the diameter dimension use a local size of 9 on the body
                    // anchor; MarkerSize is left unchanged.
                    float markerRadius = 9;
                    CircleShape marker = new CircleShape(Anchor1, markerRadius, PartCode, DoorType.eKhungbaoN_);
                    Markers.Add(marker);

                    ArcSegment diameterDim = new ArcSegment(Anchor1, Anchor1, markerRadius, Dimension.eKichthuocDuongkinh, Anchor.eBenduoi, DoorType.eKhungbaoN_, level1, DrawingMode.eCahai_, 1);
                    Dimensions.Add(diameterDim);

                }
                if (Side == Anchor.eBenphai)
                {
                    Anchor1 = new PointF(Origin.X - 5, Origin.Y);
                    float bodyWidth = 56;
                    float bodyHeight = 100;
                    Anchor2 = new PointF(Origin.X + 14, Origin.Y);
                    float capWidth = 30;
                    float capHeight = 40;
                    Anchor3 = new PointF(Origin.X + 31, Origin.Y);
                    float stemWidth = 4;
                    float stemHeight = 100;

                    RectangleShape body = new RectangleShape(Anchor1, bodyWidth, bodyHeight, ProfilePoint.Custom);
                    RectangleShape cap = new RectangleShape(Anchor2, capWidth, capHeight, ProfilePoint.Custom);
                    RectangleShape stem = new RectangleShape(Anchor3, stemWidth, stemHeight, ProfilePoint.Custom);
                    MainPath.AddPolygon(body.Corners);
                    SecondPath.AddPolygon(cap.Corners);
                    ThirdPath.AddPolygon(stem.Corners);
                    paths.Add(MainPath);
                    paths.Add(SecondPath);
                    paths.Add(ThirdPath);

                    float markerRadius = 9;
                    CircleShape marker = new CircleShape(Anchor1, markerRadius, PartCode, DoorType.eKhungbaoN_);
                    Markers.Add(marker);

                    ArcSegment diameterDim = new ArcSegment(Anchor1, Anchor1, markerRadius, Dimension.eKichthuocDuongkinh, Anchor.eBenduoi, DoorType.eKhungbaoN_, level1, DrawingMode.eCahai_, 1);
                    Dimensions.Add(diameterDim);
                }
            }

            // A body and a cover of equal size separated by spacing, plus the 30 by 40 cap. The
            // spacing is 75 for 5342, 64 for 5361 and 63 for 5382.
            if (PartCode == 5342 || PartCode == 5361 || PartCode == 5382)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;
                float offset = 5; float capOffset = 14; float spacing = 75;
                if (PartCode == 5361) { spacing = 64; }
                if (PartCode == 5382) { spacing = 63; }

                if (Side == Anchor.eBentrai)
                {
                    Anchor1 = new PointF(Origin.X + offset, Origin.Y);
                    float bodyWidth = 56; float bodyHeight = 100;
                    // The cover is measured from the body anchor, not from Origin. For 5361 on
                    // eBentrai the body is at X +5 and the cover at 5 − 64 = −59, while the cap
                    // stays 14 from Origin.
                    Anchor2 = new PointF(Anchor1.X - spacing, Origin.Y);
                    float coverWidth = bodyWidth; float coverHeight = bodyHeight;
                    Anchor3 = new PointF(Origin.X - capOffset, Origin.Y);
                    float capWidth = 30; float capHeight = 40;

                    RectangleShape body = new RectangleShape(Anchor1, bodyWidth, bodyHeight, ProfilePoint.Custom);
                    RectangleShape cover = new RectangleShape(Anchor2, coverWidth, coverHeight, ProfilePoint.Custom);
                    RectangleShape cap = new RectangleShape(Anchor3, capWidth, capHeight, ProfilePoint.Custom);
                    MainPath.AddPolygon(body.Corners);
                    SecondPath.AddPolygon(cover.Corners);
                    ThirdPath.AddPolygon(cap.Corners);
                    paths.Add(MainPath);
                    paths.Add(SecondPath);
                    paths.Add(ThirdPath);

                    float markerRadius = 9;
                    CircleShape marker = new CircleShape(Anchor1, markerRadius, PartCode, DoorType.eKhungbaoN_);
                    Markers.Add(marker);

                    ArcSegment diameterDim = new ArcSegment(Anchor1, Anchor1, markerRadius, Dimension.eKichthuocDuongkinh, Anchor.eBenduoi, DoorType.eKhungbaoN_, level1, DrawingMode.eCahai_, 1);
                    Dimensions.Add(diameterDim);

                }
                if (Side == Anchor.eBenphai)
                {
                    Anchor1 = new PointF(Origin.X - offset, Origin.Y);
                    float bodyWidth = 56; float bodyHeight = 100;
                    Anchor2 = new PointF(Anchor1.X + spacing, Origin.Y);
                    float coverWidth = bodyWidth; float coverHeight = bodyHeight;
                    Anchor3 = new PointF(Origin.X + capOffset, Origin.Y);
                    float capWidth = 30; float capHeight = 40;

                    RectangleShape body = new RectangleShape(Anchor1, bodyWidth, bodyHeight, ProfilePoint.Custom);
                    RectangleShape cover = new RectangleShape(Anchor2, coverWidth, coverHeight, ProfilePoint.Custom);
                    RectangleShape cap = new RectangleShape(Anchor3, capWidth, capHeight, ProfilePoint.Custom);
                    MainPath.AddPolygon(body.Corners);
                    SecondPath.AddPolygon(cover.Corners);
                    ThirdPath.AddPolygon(cap.Corners);
                    paths.Add(MainPath);
                    paths.Add(SecondPath);
                    paths.Add(ThirdPath);

                    float markerRadius = 9;
                    CircleShape marker = new CircleShape(Anchor1, markerRadius, PartCode, DoorType.eKhungbaoN_);
                    Markers.Add(marker);

                    ArcSegment diameterDim = new ArcSegment(Anchor1, Anchor1, markerRadius, Dimension.eKichthuocDuongkinh, Anchor.eBenduoi, DoorType.eKhungbaoN_, level1, DrawingMode.eCahai_, 1);
                    Dimensions.Add(diameterDim);
                }
            }

            // Two circles, radius 11 at Origin and radius 22 at 59 above, with markers and
            // dimensions. MainPath stays empty and is not added to the draw list.
            if (PartCode == 6021)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;
                Anchor1 = Origin;
                float smallRadius = 11;
                RectangleF smallCircle = new RectangleF(Anchor1.X - smallRadius, Anchor1.Y - smallRadius, 2 * smallRadius, 2 * smallRadius);

                Anchor2 = new PointF(Anchor1.X, Anchor1.Y - 59);
                float largeRadius = 22;
                RectangleF largeCircle = new RectangleF(Anchor2.X - largeRadius, Anchor2.Y - largeRadius, 2 * largeRadius, 2 * largeRadius);

                SecondPath.AddArc(smallCircle, 0, 360);
                ThirdPath.AddArc(largeCircle, 0, 360);
                paths.Add(SecondPath);
                paths.Add(ThirdPath);

                float smallMarkerSize = 5;
                float largeMarkerSize = 8;
                CircleShape smallMarker = new CircleShape(Anchor1, smallMarkerSize, PartCode, DoorType.eCanhcuaN);
                CircleShape largeMarker = new CircleShape(Anchor2, largeMarkerSize, PartCode, DoorType.eCanhcuaN);
                Markers.Add(smallMarker);
                Markers.Add(largeMarker);

                // A vertical dimension over the 59 between the centres, then a diameter for each
                // circle using the local marker sizes 5 and 8.
                ArcSegment spacingDim = new ArcSegment(Anchor2, Anchor1, 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, level1, DrawingMode.eCahai_, 1);
                ArcSegment smallDiameter = new ArcSegment(Anchor1, Anchor1, smallMarkerSize, Dimension.eKichthuocDuongkinh, Anchor.eTraiduoi, DoorType.eCanhcuaN, level1, DrawingMode.eCahai_, 1);
                ArcSegment largeDiameter = new ArcSegment(Anchor2, Anchor2, largeMarkerSize, Dimension.eKichthuocDuongkinh, Anchor.eTraiduoi, DoorType.eCanhcuaN, level1, DrawingMode.eCahai_, 1);
                Dimensions.Add(spacingDim);
                Dimensions.Add(smallDiameter);
                Dimensions.Add(largeDiameter);
            }

            // A stem with a half-round base, a separate round head and two markers.
            if (PartCode == 6041)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;
                Anchor1 = Origin;
                float baseRadius = 13;
                RectangleF baseArc = new RectangleF(Anchor1.X - baseRadius, Anchor1.Y - baseRadius, 2 * baseRadius, 2 * baseRadius);

                float stemWidth = 26; float stemHeight = 92;
                // The stem anchor is half its 92 height above Origin. The base arc's radius of 13
                // is half the 26 stem width.
                RectangleShape stem = new RectangleShape(new PointF(Anchor1.X, Anchor1.Y - stemHeight / 2), stemWidth, stemHeight, ProfilePoint.Custom);

                Anchor3 = new PointF(Anchor1.X, Anchor1.Y - 32);

                // Head circle of radius 19 centred 92 above Origin. Anchor3, 32 above Origin,
                // serves only for the second marker and the dimension.
                Anchor4 = new PointF(Anchor1.X, Anchor1.Y - 92);
                float headRadius = 19;
                RectangleF headCircle = new RectangleF(Anchor4.X - headRadius, Anchor4.Y - headRadius, 2 * headRadius, 2 * headRadius);

                // Lower half circle from 0 to 180, then up the stem's left side, across the top
                // and down the right. If the stem is centred on its anchor, the last line ends
                // where the arc began, so the outline returns to its start.
                MainPath.AddArc(baseArc, 0, 180);
                MainPath.AddLine(stem.BottomLeft, stem.TopLeft);
                MainPath.AddLine(stem.TopLeft, stem.TopRight);
                MainPath.AddLine(stem.TopRight, stem.BottomRight);
                FourthPath.AddArc(headCircle, 0, 360);

                paths.Add(MainPath);
                paths.Add(FourthPath);

                MarkerSize = 8;
                CircleShape baseMarker = new CircleShape(Anchor1, MarkerSize, PartCode, DoorType.eCanhcuaN);
                CircleShape upperMarker = new CircleShape(Anchor3, MarkerSize, PartCode, DoorType.eCanhcuaN);
                Markers.Add(baseMarker);
                Markers.Add(upperMarker);

                ArcSegment spacingDim = new ArcSegment(Anchor3, Anchor1, 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, level1, DrawingMode.eCahai_, 1);
                Dimensions.Add(spacingDim);
            }

            // A post with a rounded top and a horizontal rail with rounded ends, plus markers and
            // dimensions.
            if (PartCode == 6201)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;

                PointF center = Origin;
                float postWidth = 25; float postHeight = 235; float railLength = 435; float railWidth = 25;

                // Anchor1 is half the 235 post height (117.5) above the centre, and postTop a
                // further 117.5, so postTop is 235 above the centre. The 25 by 25 cap square is
                // centred there.
                Anchor1 = new PointF(center.X, center.Y - 117.5f);
                PointF postTop = new PointF(Anchor1.X, Anchor1.Y - postHeight / 2);
                RectangleShape post = new RectangleShape(Anchor1, postWidth, postHeight, ProfilePoint.Custom);
                RectangleShape topCap = new RectangleShape(postTop, 25, 25, ProfilePoint.Custom);
                // The upper half (180 through 270) of the cap circle, then down the right side,
                // across the bottom and up the left side.
                MainPath.AddArc(topCap.Bounds, 180, 180);
                MainPath.AddLine(post.TopRight, post.BottomRight);
                MainPath.AddLine(post.BottomRight, post.BottomLeft);
                MainPath.AddLine(post.BottomLeft, post.TopLeft);
                paths.Add(MainPath);

                MarkerSize = 8;
                // Markers of size 8 on the post top and the centre; the branch below adds a third
                // at the rail end.
                CircleShape topMarker = new CircleShape(postTop, MarkerSize, PartCode, DoorType.eCanhcuaN);
                CircleShape centerMarker = new CircleShape(center, MarkerSize, PartCode, DoorType.eCanhcuaN);
                Markers.Add(topMarker);
                Markers.Add(centerMarker);

                if (Side == Anchor.eBentrai)
                {
                    // The rail anchor is half of 435 (217.5) right of the centre, and railEnd
                    // another 217.5, so railEnd is 435 from the centre. With the centre at (0,0),
                    // railEnd is (435,0).
                    Anchor2 = new PointF(center.X + 217.5f, center.Y);
                    PointF railEnd = new PointF(Anchor2.X + 217.5f, Anchor2.Y);

                    RectangleShape rail = new RectangleShape(Anchor2, railLength, railWidth, ProfilePoint.Custom);
                    RectangleShape endCap = new RectangleShape(railEnd, 25, 25, ProfilePoint.Custom);
                    RectangleShape startCap = new RectangleShape(center, 25, 25, ProfilePoint.Custom);
                    // Right half of the end cap (270 through 0 to 90), along the bottom back to
                    // the start, left half of the start cap (90 through 180 to 270), then along
                    // the top. The result is a rail with round ends.
                    SecondPath.AddArc(endCap.Bounds, 270, 180);
                    SecondPath.AddLine(rail.BottomRight, rail.BottomLeft);
                    SecondPath.AddArc(startCap.Bounds, 90, 180);
                    SecondPath.AddLine(rail.TopLeft, rail.TopRight);
                    paths.Add(SecondPath);

                    CircleShape endMarker = new CircleShape(railEnd, MarkerSize, PartCode, DoorType.eCanhcuaN);
                    Markers.Add(endMarker);

                    // Dimensions: a diameter at the rail end, a vertical height from postTop to
                    // the centre, and a horizontal length from the centre to railEnd.
                    ArcSegment endDiameter = new ArcSegment(railEnd, railEnd, MarkerSize, Dimension.eKichthuocDuongkinh, Anchor.ePhaiduoi, DoorType.eCanhcuaN, level1, DrawingMode.eCahai_, 3);
                    Dimensions.Add(endDiameter);
                    ArcSegment heightDim = new ArcSegment(postTop, center, 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, level1, DrawingMode.eCahai_, 1);
                    ArcSegment lengthDim = new ArcSegment(center, railEnd, 0, Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eCanhcuaN, level1, DrawingMode.eCahai_, 1);
                    Dimensions.Add(heightDim);
                    Dimensions.Add(lengthDim);
                }

                if (Side == Anchor.eBenphai)
                {
                    // Mirror of eBentrai: railEnd lies 435 to the left and the caps swap halves.
                    // The horizontal dimension lists railEnd first, keeping its points in
                    // left-to-right order.
                    Anchor2 = new PointF(center.X - 217.5f, center.Y);
                    PointF railEnd = new PointF(Anchor2.X - 217.5f, Anchor2.Y);

                    RectangleShape rail = new RectangleShape(Anchor2, railLength, railWidth, ProfilePoint.Custom);
                    RectangleShape endCap = new RectangleShape(railEnd, 25, 25, ProfilePoint.Custom);
                    RectangleShape startCap = new RectangleShape(center, 25, 25, ProfilePoint.Custom);
                    SecondPath.AddArc(endCap.Bounds, 90, 180);
                    SecondPath.AddLine(rail.TopLeft, rail.TopRight);
                    SecondPath.AddArc(startCap.Bounds, 270, 180);
                    SecondPath.AddLine(rail.BottomRight, rail.BottomLeft);
                    paths.Add(SecondPath);

                    CircleShape endMarker = new CircleShape(railEnd, MarkerSize, PartCode, DoorType.eCanhcuaN);
                    Markers.Add(endMarker);

                    ArcSegment endDiameter = new ArcSegment(railEnd, railEnd, MarkerSize, Dimension.eKichthuocDuongkinh, Anchor.eTraiduoi, DoorType.eCanhcuaN, level1, DrawingMode.eCahai_, 3);
                    Dimensions.Add(endDiameter);
                    ArcSegment heightDim = new ArcSegment(postTop, center, 0, Dimension.eKichthuocDung, Anchor.eBentrai, DoorType.eCanhcuaN, level1, DrawingMode.eCahai_, 1);
                    ArcSegment lengthDim = new ArcSegment(railEnd, center, 0, Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eCanhcuaN, level1, DrawingMode.eCahai_, 1);
                    Dimensions.Add(heightDim);
                    Dimensions.Add(lengthDim);
                }

            }

            // A 26 by 60 plate on Origin.
            if (PartCode == 5501)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;
                Anchor1 = Origin;
                float width = 26;
                float height = 60;
                RectangleShape plate = new RectangleShape(Anchor1, width, height, ProfilePoint.Custom);
                MainPath.AddPolygon(plate.Corners);
                paths.Add(MainPath);
            }

            // A 70 by 24 plate on Origin.
            if (PartCode == 5521)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;

                Anchor1 = Origin;
                float width = 70;
                float height = 24;
                RectangleShape plate = new RectangleShape(Anchor1, width, height, ProfilePoint.Custom);
                MainPath.AddPolygon(plate.Corners);
                paths.Add(MainPath);

            }

            // A circle of radius 15 with a size-6 marker and a diameter dimension at the lower
            // left.
            if (PartCode == 6261)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;

                PointF center = Origin;
                float radius = 15;
                RectangleF circle = new RectangleF(center.X - radius, center.Y - radius, 2 * radius, 2 * radius);
                MainPath.AddArc(circle, 0, 360);
                paths.Add(MainPath);

                MarkerSize = 6;
                CircleShape marker = new CircleShape(center, MarkerSize, PartCode, DoorType.eKhungbaoN_);
                Markers.Add(marker);

                ArcSegment diameterDim = new ArcSegment(center, center, MarkerSize, Dimension.eKichthuocDuongkinh, Anchor.eTraiduoi, DoorType.eKhungbaoN_, level1, DrawingMode.eCahai_, 1);
                Dimensions.Add(diameterDim);

            }

            // A 94 by 45 plate with two size-10 markers 24.5 either side of the centre, 49 apart.
            if (PartCode == 6501)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;
                PointF center = Origin;
                float holeOffset = 24.5f;
                float plateWidth = 94;
                float plateHeight = 45;
                RectangleShape plate = new RectangleShape(center, plateWidth, plateHeight, ProfilePoint.Custom);
                MainPath.AddPolygon(plate.Corners);
                paths.Add(MainPath);

                MarkerSize = 10;
                Anchor1 = new PointF(Origin.X - holeOffset, Origin.Y);
                Anchor2 = new PointF(Origin.X + holeOffset, Origin.Y);
                CircleShape leftMarker = new CircleShape(Anchor1, MarkerSize, PartCode, DoorType.eKhungbaoN_);
                CircleShape rightMarker = new CircleShape(Anchor2, MarkerSize, PartCode, DoorType.eKhungbaoN_);
                Markers.Add(leftMarker);
                Markers.Add(rightMarker);
            }

            // A 50 by 50 plate with a size-9 marker on its anchor.
            if (PartCode == 6521)
            {

                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;

                Anchor1 = Origin;
                float plateWidth = 50;
                float plateHeight = 50;
                RectangleShape plate = new RectangleShape(Anchor1, plateWidth, plateHeight, ProfilePoint.Custom);
                MainPath.AddPolygon(plate.Corners);
                paths.Add(MainPath);

                MarkerSize = 9;
                CircleShape marker = new CircleShape(Anchor1, MarkerSize, PartCode, DoorType.eKhungbaoN_);
                Markers.Add(marker);

            }

            // A 30 by 30 plate on Origin.
            if (PartCode == 6561)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;
                PointF center = Origin;
                float width = 30;
                float height = 30;
                RectangleShape plate = new RectangleShape(center, width, height, ProfilePoint.Custom);
                MainPath.AddPolygon(plate.Corners);
                paths.Add(MainPath);
            }

            // An X-shaped cross with four diagonal arms and a hole at each corner.
            if (PartCode == 6581)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;
                PointF center = Origin;
                float armWidth = 8;
                float gap = 11;
                float armLength = 25;
                float cornerOffset = 35;

                // Trace with the centre at (0,0): (5,−14), (30,−39), (38,−31), (13,−6), (13,5),
                // (38,30), (30,38), (5,13), (−6,13), (−31,38), (−39,30), (−14,5), (−14,−6),
                // (−39,−31), (−31,−39), (−6,−14). Each arm runs 25 along a diagonal and is 8
                // across its tip, and gaps of 11 separate neighbouring arms at the centre.
                PointF c1 = new PointF(center.X + 5, center.Y - 14);
                PointF c2 = new PointF(c1.X + armLength, c1.Y - armLength);
                PointF c3 = new PointF(c2.X + armWidth, c2.Y + armWidth);
                PointF c4 = new PointF(c3.X - armLength, c3.Y + armLength);
                PointF c5 = new PointF(c4.X, c4.Y + gap);
                PointF c6 = new PointF(c5.X + armLength, c5.Y + armLength);
                PointF c7 = new PointF(c6.X - armWidth, c6.Y + armWidth);
                PointF c8 = new PointF(c7.X - armLength, c7.Y - armLength);
                PointF c9 = new PointF(c8.X - gap, c8.Y);
                PointF c10 = new PointF(c9.X - armLength, c9.Y + armLength);
                PointF c11 = new PointF(c10.X - armWidth, c10.Y - armWidth);
                PointF c12 = new PointF(c11.X + armLength, c11.Y - armLength);
                PointF c13 = new PointF(c12.X, c12.Y - gap);
                // c14 takes its X from c12, which equals c13's X, so the result is the same as
                // stepping from c13.
                PointF c14 = new PointF(c12.X - armLength, c13.Y - armLength);
                PointF c15 = new PointF(c14.X + armWidth, c14.Y - armWidth);
                PointF c16 = new PointF(c15.X + armLength, c15.Y + armLength);

                Vertices = new PointF[] { c1, c2, c3, c4, c5, c6, c7, c8, c9, c10, c11, c12, c13, c14, c15, c16 };
                MainPath.AddPolygon(Vertices);

                // Holes of radius 11 at (±35, ±35) from the centre, beside the arm tips. Each hole
                // gets its own path and a size-8 marker.
                Anchor2 = new PointF(center.X - cornerOffset, center.Y - cornerOffset);
                Anchor3 = new PointF(center.X + cornerOffset, center.Y - cornerOffset);
                Anchor4 = new PointF(center.X + cornerOffset, center.Y + cornerOffset);
                Anchor5 = new PointF(center.X - cornerOffset, center.Y + cornerOffset);
                float holeRadius = 11;
                RectangleF hole1 = new RectangleF(Anchor2.X - holeRadius, Anchor2.Y - holeRadius, 2 * holeRadius, 2 * holeRadius);
                RectangleF hole2 = new RectangleF(Anchor3.X - holeRadius, Anchor3.Y - holeRadius, 2 * holeRadius, 2 * holeRadius);
                RectangleF hole3 = new RectangleF(Anchor4.X - holeRadius, Anchor4.Y - holeRadius, 2 * holeRadius, 2 * holeRadius);
                RectangleF hole4 = new RectangleF(Anchor5.X - holeRadius, Anchor5.Y - holeRadius, 2 * holeRadius, 2 * holeRadius);

                SecondPath.AddArc(hole1, 0, 360);
                ThirdPath.AddArc(hole2, 0, 360);
                FourthPath.AddArc(hole3, 0, 360);
                FifthPath.AddArc(hole4, 0, 360);

                paths.Add(MainPath);
                paths.Add(SecondPath);
                paths.Add(ThirdPath);
                paths.Add(FourthPath);
                paths.Add(FifthPath);

                MarkerSize = 8;
                CircleShape marker1 = new CircleShape(Anchor2, MarkerSize, PartCode, DoorType.eKhungbaoN_);
                CircleShape marker2 = new CircleShape(Anchor3, MarkerSize, PartCode, DoorType.eKhungbaoN_);
                CircleShape marker3 = new CircleShape(Anchor4, MarkerSize, PartCode, DoorType.eKhungbaoN_);
                CircleShape marker4 = new CircleShape(Anchor5, MarkerSize, PartCode, DoorType.eKhungbaoN_);
                Markers.Add(marker1);
                Markers.Add(marker2);
                Markers.Add(marker3);
                Markers.Add(marker4);
            }


            // Four pieces stacked on one vertical: a 45 by 3 bar 32 above Origin, a 15 by 30 neck
            // 15 above, a 40 by 4 plate 2 above, and a 40 by 35 body 18 below with a round bottom.
            if (PartCode == 8001)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;

                Anchor1 = new PointF(Origin.X, Origin.Y - 32);
                Anchor2 = new PointF(Origin.X, Origin.Y - 15);
                Anchor3 = new PointF(Origin.X, Origin.Y - 2);
                Anchor4 = new PointF(Origin.X, Origin.Y + 18);

                RectangleShape bar = new RectangleShape(Anchor1, 45, 3, ProfilePoint.Custom);
                MainPath.AddPolygon(bar.Corners);
                paths.Add(MainPath);

                RectangleShape neck = new RectangleShape(Anchor2, 15, 30, ProfilePoint.Custom);
                SecondPath.AddPolygon(neck.Corners);
                paths.Add(SecondPath);

                RectangleShape plate = new RectangleShape(Anchor3, 40, 4, ProfilePoint.Custom);
                ThirdPath.AddPolygon(plate.Corners);
                paths.Add(ThirdPath);

                RectangleShape body = new RectangleShape(Anchor4, 40, 35, ProfilePoint.Custom);
                // Anchor5 is the midpoint of the body's bottom edge. The 40 by 40 square on it
                // bounds a circle as wide as the body, and its lower half (0 through 90 to 180)
                // rounds the bottom. The lines then go up the left side, across the top and down
                // the right side.
                Anchor5 = SulyToado.PointCalculator.Midpoint(body.BottomRight, body.BottomLeft);
                RectangleShape roundEnd = new RectangleShape(Anchor5, 40, 40, ProfilePoint.Custom);
                FourthPath.AddArc(roundEnd.Bounds, 0, 180);
                FourthPath.AddLine(body.BottomLeft, body.TopLeft);
                FourthPath.AddLine(body.TopLeft, body.TopRight);
                FourthPath.AddLine(body.TopRight, body.BottomRight);
                paths.Add(FourthPath);

                MarkerSize = 9;
                CircleShape marker = new CircleShape(Anchor5, MarkerSize, PartCode, DoorType.eCanhcuaN);
                Markers.Add(marker);

                // A vertical dimension from the round end's centre up to Origin.
                ArcSegment heightDim = new ArcSegment(Anchor5, Origin, 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, level1, DrawingMode.eCahai_, 1);
                Dimensions.Add(heightDim);

            }

            // A foot plate, neck, column and two balls on one vertical. baseCenter is 10 below
            // Origin, and every anchor is offset from it.
            if (PartCode == 8501)
            {
                fillBrush = AppBrushes.InactiveBorderBrush;
                outlinePen = AppPens.ThinBlackPen;

                PointF baseCenter = new PointF(Origin.X, Origin.Y + 10);

                // Relative to Origin: the foot plate is 58 below, the neck 33 below, the column 65
                // above, the lower ball 30 above and the upper ball 100 above.
                Anchor1 = new PointF(baseCenter.X, baseCenter.Y + 48);
                Anchor2 = new PointF(baseCenter.X, baseCenter.Y + 23);
                Anchor3 = new PointF(baseCenter.X, baseCenter.Y - 75);
                Anchor4 = new PointF(baseCenter.X, baseCenter.Y - 40);
                Anchor5 = new PointF(baseCenter.X, baseCenter.Y - 110);

                RectangleShape footPlate = new RectangleShape(Anchor1, 100, 4, ProfilePoint.Custom);
                MainPath.AddPolygon(footPlate.Corners);
                paths.Add(MainPath);

                RectangleShape neck = new RectangleShape(Anchor2, 40, 46, ProfilePoint.Custom);
                SecondPath.AddPolygon(neck.Corners);
                paths.Add(SecondPath);

                RectangleShape column = new RectangleShape(Anchor3, 40, 160, ProfilePoint.Custom);
                ThirdPath.AddPolygon(column.Corners);
                paths.Add(ThirdPath);

                // Each ball is a full circle inside a 30 by 30 square.
                float ballSize = 30;
                RectangleShape lowerBall = new RectangleShape(Anchor4, ballSize, ballSize, ProfilePoint.Custom);
                FourthPath.AddArc(lowerBall.Bounds, 0, 360);
                paths.Add(FourthPath);

                RectangleShape upperBall = new RectangleShape(Anchor5, ballSize, ballSize, ProfilePoint.Custom);
                FifthPath.AddArc(upperBall.Bounds, 0, 360);
                paths.Add(FifthPath);

                MarkerSize = 9;
                CircleShape lowerMarker = new CircleShape(Anchor4, MarkerSize, PartCode, DoorType.eCanhcuaN);
                CircleShape upperMarker = new CircleShape(Anchor5, MarkerSize, PartCode, DoorType.eCanhcuaN);
                Markers.Add(lowerMarker);
                Markers.Add(upperMarker);

                // heightDim spans the 30 from the lower ball down to Origin at level2; spacingDim
                // spans the 70 between the balls at level1.
                ArcSegment heightDim = new ArcSegment(Anchor4, Origin, 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, level2, DrawingMode.eCahai_, 1);
                ArcSegment spacingDim = new ArcSegment(Anchor4, Anchor5, 0, Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eCanhcuaN, level1, DrawingMode.eCahai_, 1);
                Dimensions.Add(heightDim);
                Dimensions.Add(spacingDim);
            }

        }

        /// <summary>
        /// Paints every registered path in list order, filling and then outlining, so each outline
        /// sits on its own fill and later paths cover earlier ones. It draws in the Graphics
        /// object's current coordinates and does not paint Markers or Dimensions.
        /// </summary>
        public void Draw(Graphics pGrs)
        {


            foreach (GraphicsPath path in paths)
            {
                // The highlight brush and pen replace the part's own pair for every path in this
                // call.
                if (Highlighted)
                {
                    pGrs.FillPath(AppBrushes.InactiveCaptionBrush, path);
                    pGrs.DrawPath(AppPens.BlackPen, path);
                }
                else
                {
                    pGrs.FillPath(fillBrush, path);
                    pGrs.DrawPath(outlinePen, path);
                }
            }
            // Cleared only after all paths are painted, so one call never mixes highlighted and
            // normal styles.
            Highlighted = false;
        }

        /// <summary>
        /// A shallow copy made with MemberwiseClone. Value fields such as Origin, the anchors and
        /// Highlighted are copied, but the clone shares with the original the paths list, every
        /// GraphicsPath, Markers, Dimensions, Body, Vertices, brush and pen. Adding to or changing
        /// any of those affects both objects.
        /// </summary>
        public DoorSymbol Clone()
        {
            return (DoorSymbol)MemberwiseClone();
        }
    }
}
