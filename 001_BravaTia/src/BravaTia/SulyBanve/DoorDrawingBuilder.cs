/*
 * Turns a DoorDrawing's accessory profile into drawing output. Each FrameBounds entry in
 * poCc.Profile.Points is read as a part code (Left) and a quantity (Top). Depending on
 * poCc.PanelCount, and for some codes on Options, Layout, SideType or StyleCode, each entry
 * becomes DoorSymbol placements and ArcSegment dimension lines. BuildDoorElements and
 * BuildAccessoryElements are two independent static entry points over the same input, and each
 * returns a fresh LayoutResult built from its own two lists. Most geometry is delegated to
 * DrawingBuilder, WindowLayoutBuilder and DoorLayoutBuilder, whose Joints and Segments are
 * appended in call order. BuildDoorElements also reads ModelState.OriginPoint and
 * ProjectSettings.FrameCount and writes the static ModelState.RotationY, so its output and that
 * side effect depend on global state and on the order of profile entries.
 */
using BravaTia.DuongHinhhoc;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.ThanhphanBanve;
using BravaTia.ThanhphanHecua;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace BravaTia.SulyBanve
{
    /// <summary>
    /// Holds no fields. Each call works only from its DoorDrawing argument plus the static
    /// ModelState and ProjectSettings values that BuildDoorElements reads or writes, so the two
    /// public methods can be called in either order and neither depends on the other's result.
    /// </summary>
    public class DoorDrawingBuilder
    {
        #region function cac phu kien can lap

        //cac phu kien can lap
        public static LayoutResult BuildDoorElements(DoorDrawing poCc)
        {
            // Collects every DoorSymbol placed for the profile, in the order the entries and
            // blocks run. The rail blocks later query this same list, so symbols placed by earlier
            // profile entries can be picked up by those queries. Together with the list below it
            // becomes the returned LayoutResult. With no Profile, both lists come back empty.
            List<DoorSymbol> arrayBanve = new List<DoorSymbol>();
            // Collects the ArcSegment dimension lines. Several branches keep only a helper's
            // Joints and drop its Segments, so not every symbol has matching dimensions here.
            List<ArcSegment> _arrayBanveKichthuoc = new List<ArcSegment>();

            // Scale value passed unchanged to each ArcSegment built directly in this method.
            float scale = 1f;
            // Clearance of 3. It shifts code-5021 symbols off shapeA's top edge (Y - 3). It also
            // moves a rail dimension end onto a frame key point (KeyPoint2.X + 3 or KeyPoint1.X -
            // 3) when the rail's extra end point lies inside the host outline.
            float gap = 3f;
            // Declared once outside the loop, so it is shared by all profile entries. It starts at
            // 0, and codes 5701, 5721, 5761, 5781 and 5301 assign it. Every later entry then
            // passes that width to its own DoorSymbol constructors as well. Reordering
            // Profile.Points can therefore change the widths of symbols whose codes never set it.
            float symbolWidth = 0f;
            // Inset of 3 applied next to the host edges for some top, bottom and lock positions,
            // e.g. dbphai - frameOffset - offsetX or dbtrai + frameOffset + offsetX.
            float frameOffset = 3f;

            // Resets the shared static value before any entry runs. A drawing with no rail or 5301
            // entry therefore leaves it at 0 instead of keeping the value from a previous call.
            // Later blocks overwrite it, and the last writer in profile order wins.
            ModelState.RotationY = 0f;
            // hphay and hphay_cuoi are the Y of the host's Vertex1 and Vertex4, the two horizontal
            // reference lines that symbol heights are offset from.
            float hphay = poCc.Host.Vertex1.Y;
            float hphay_cuoi = poCc.Host.Vertex4.Y;
            // dbtrai and dbphai are the X of Vertex1 and Vertex2. Offsets are added to dbtrai and
            // subtracted from dbphai, so they serve as the two side reference edges.
            float dbtrai = poCc.Host.Vertex1.X;
            float dbphai = poCc.Host.Vertex2.X;

            // Geometry of the first hardware item of CornerA and CornerB. Each stays null when its
            // corner is absent. The corner-accessory, rail and frame blocks below read them
            // directly, so those codes need the corner present for the PanelCount values they
            // handle.
            RectangleShape shapeA = null;
            RectangleShape shapeB = null;

            // Only the first hardware item of each corner is looked at. LINQ First() throws
            // InvalidOperationException if a present corner's Hardware sequence is empty.
            if (poCc.CornerA != null)
            {
                shapeA = poCc.CornerA.Hardware.First().Geometry;
            }
            if (poCc.CornerB != null)
            {
                shapeB = poCc.CornerB.Hardware.First().Geometry;
            }

            // Without a profile no entries are processed and two empty lists are returned.
            // ModelState.RotationY has still been reset to 0 above.
            if (poCc.Profile != null)
            {
                // Every code block below is an independent if, not an else-if chain. Each entry is
                // tested against all part codes and, within a code, against each PanelCount value
                // in turn. Because a code has at most one matching PanelCount branch, an entry
                // normally produces output from one branch.
                foreach (FrameBounds item in poCc.Profile.Points)
                {
                    // GridX matters only for codes 5501 and 6561. There the value 153 moves the
                    // second symbol to a key-point-relative position instead of one measured from
                    // the host edge.
                    int gridX = poCc.Profile.GridX;
                    // Left carries the part code and Top the quantity. In this context they are
                    // not coordinates, despite the FrameBounds type.
                    int maPhukien = item.Left;
                    int soLuong = item.Top;
                    // PanelCount decides which corner or sub-frame receives the parts and on which
                    // anchor side. It is read per entry but is the same value for all entries of
                    // one drawing.
                    int trangthai_tp = poCc.PanelCount;

                    #region phu kien ban le

                    // Hinge-type codes call DrawingBuilder.BuildSegmentMarkers with an X offset of
                    // 3 and a Y offset of 250. PanelCount decides the split. 2 and 61 put the
                    // whole quantity on CornerA with eBentrai, 3 on CornerA with eBenphai, and 65
                    // on CornerB with eBenphai. 4 and 5/62/63/66 split the quantity between two
                    // corners.
                    if (maPhukien == 2 || maPhukien == 3 || maPhukien == 4 || maPhukien == 2802 || maPhukien == 3901)
                    {
                        // Fresh locals per block, so the FrameCount adjustment below never leaks
                        // into another code's offsets.
                        float offsetX = 3f;
                        float offsetY = 250f;
                        // With a single frame in the project, code 3 alone uses an X offset of 15
                        // instead of 3. The other hinge codes keep 3.
                        if (ProjectSettings.FrameCount == 1 && maPhukien == 3)
                        {
                            offsetX = 15f;
                        }

                        // PanelCount 2 and 61 share one branch with identical calls.
                        if (trangthai_tp == 2 || trangthai_tp == 61)
                        {
                            LayoutResult result = DrawingBuilder.BuildSegmentMarkers(poCc.CornerA, offsetX, offsetY, maPhukien, soLuong, Anchor.eBentrai);
                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);
                        }
                        if (trangthai_tp == 3)
                        {
                            LayoutResult result = DrawingBuilder.BuildSegmentMarkers(poCc.CornerA, offsetX, offsetY, maPhukien, soLuong, Anchor.eBenphai);
                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);
                        }
                        if (trangthai_tp == 4)
                        {
                            // Integer division halves the quantity per corner, and an odd quantity
                            // loses one. soLuong 5 gives 2 on CornerA and 2 on CornerB, so 4
                            // markers in all.
                            LayoutResult result = DrawingBuilder.BuildSegmentMarkers(poCc.CornerA, offsetX, offsetY, maPhukien, soLuong / 2, Anchor.eBentrai);
                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);

                            LayoutResult second = DrawingBuilder.BuildSegmentMarkers(poCc.CornerB, offsetX, offsetY, maPhukien, soLuong / 2, Anchor.eBenphai);
                            arrayBanve.AddRange(second.Joints);
                            _arrayBanveKichthuoc.AddRange(second.Segments);
                        }
                        // Same halving as PanelCount 4, but the second half goes to CornerD with
                        // eBenphai instead of CornerB.
                        if (trangthai_tp == 5 || trangthai_tp == 62 || trangthai_tp == 63 || trangthai_tp == 66)
                        {
                            LayoutResult result = DrawingBuilder.BuildSegmentMarkers(poCc.CornerA, offsetX, offsetY, maPhukien, soLuong / 2, Anchor.eBentrai);
                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);

                            LayoutResult second = DrawingBuilder.BuildSegmentMarkers(poCc.CornerD, offsetX, offsetY, maPhukien, soLuong / 2, Anchor.eBenphai);
                            arrayBanve.AddRange(second.Joints);
                            _arrayBanveKichthuoc.AddRange(second.Segments);
                        }
                        // PanelCount 65 uses CornerB alone with the full, unhalved quantity.
                        if (trangthai_tp == 65)
                        {
                            LayoutResult result = DrawingBuilder.BuildSegmentMarkers(poCc.CornerB, offsetX, offsetY, maPhukien, soLuong, Anchor.eBenphai);
                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);
                        }
                    }

                    // Codes 22, 23 and 24 ignore PanelCount and always split the quantity between
                    // CornerB with eBentrai and CornerC with eBenphai. With a single frame, code
                    // 23 drops the X offset to 0.
                    if (maPhukien == 22 || maPhukien == 23 || maPhukien == 24)
                    {
                        float offsetX = 3f;
                        float offsetY = 250f;
                        if (ProjectSettings.FrameCount == 1 && maPhukien == 23)
                        {
                            offsetX = 0f;
                        }

                        // Integer halving as for the hinge codes: soLuong 4 gives 2 on each
                        // corner, and soLuong 3 gives 1 on each.
                        LayoutResult result = DrawingBuilder.BuildSegmentMarkers(poCc.CornerB, offsetX, offsetY, maPhukien, soLuong / 2, Anchor.eBentrai);
                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        LayoutResult second = DrawingBuilder.BuildSegmentMarkers(poCc.CornerC, offsetX, offsetY, maPhukien, soLuong / 2, Anchor.eBenphai);
                        arrayBanve.AddRange(second.Joints);
                        _arrayBanveKichthuoc.AddRange(second.Segments);
                    }

                    #endregion

                    #region phu kien khung

                    // Code 1701 places side markers on sub-frames with zero offset and keeps only
                    // their Joints, so any Segments the helper returns are dropped. Only
                    // PanelCount 21, 22, 23, 24 and 55 produce output.
                    if (maPhukien == 1701)
                    {
                        float offset = 0f;
                        if (trangthai_tp == 21 || trangthai_tp == 55)
                        {
                            // 21 and 55 mark SubFrameA only, anchored eBenphai.
                            LayoutResult result = DrawingBuilder.BuildSideMarkers(poCc.SubFrameA, offset, maPhukien, Anchor.eBenphai);
                            arrayBanve.AddRange(result.Joints);
                        }
                        if (trangthai_tp == 22 || trangthai_tp == 23 || trangthai_tp == 24)
                        {
                            LayoutResult result = DrawingBuilder.BuildSideMarkers(poCc.SubFrameA, offset, maPhukien, Anchor.eBenphai);
                            arrayBanve.AddRange(result.Joints);

                            // Only an exact quantity of 2 adds the mirrored set on SubFrameD with
                            // eBentrai. Any other quantity gives one set.
                            if (soLuong == 2)
                            {
                                LayoutResult extra = DrawingBuilder.BuildSideMarkers(poCc.SubFrameD, offset, maPhukien, Anchor.eBentrai);
                                arrayBanve.AddRange(extra.Joints);
                            }
                        }
                    }

                    // Code 1731 uses an offset of 31 and keeps both Joints and Segments. Unlike
                    // 1701 it anchors SubFrameA on eBentrai and groups 22, 23 and 25 together.
                    // PanelCount 24 goes to SubFrameC alone.
                    if (maPhukien == 1731)
                    {
                        float offset = 31f;
                        if (trangthai_tp == 21 || trangthai_tp == 55)
                        {
                            LayoutResult result = DrawingBuilder.BuildSideMarkers(poCc.SubFrameA, offset, maPhukien, Anchor.eBentrai);
                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);
                        }
                        if (trangthai_tp == 22 || trangthai_tp == 23 || trangthai_tp == 25)
                        {
                            LayoutResult result = DrawingBuilder.BuildSideMarkers(poCc.SubFrameA, offset, maPhukien, Anchor.eBentrai);
                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);

                            // A quantity of exactly 2 adds SubFrameD with eBenphai. Other
                            // quantities leave the single SubFrameA set.
                            if (soLuong == 2)
                            {
                                LayoutResult extra = DrawingBuilder.BuildSideMarkers(poCc.SubFrameD, offset, maPhukien, Anchor.eBenphai);
                                arrayBanve.AddRange(extra.Joints);
                                _arrayBanveKichthuoc.AddRange(extra.Segments);
                            }
                        }
                        if (trangthai_tp == 24)
                        {
                            LayoutResult result = DrawingBuilder.BuildSideMarkers(poCc.SubFrameC, offset, maPhukien, Anchor.eBentrai);
                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);
                        }
                    }

                    #endregion

                    #region phu kien tay nam

                    // Code 2501 uses two helpers. BuildDefaultSegmentMarkers places markers on a
                    // corner. BuildHandleMarkers places handles on a sub-frame using Depth and
                    // ModelCode. Every branch keeps only Joints.
                    if (maPhukien == 2501)
                    {
                        if (trangthai_tp == 2)
                        {
                            // PanelCount 2 hands the full quantity to BuildDefaultSegmentMarkers
                            // on CornerA with eBentrai. PanelCount 3 below does the same with
                            // eBenphai.
                            LayoutResult result = DrawingBuilder.BuildDefaultSegmentMarkers(poCc.CornerA, maPhukien, soLuong, Anchor.eBentrai);
                            arrayBanve.AddRange(result.Joints);
                        }
                        if (trangthai_tp == 9)
                        {
                            // Handle count is half the quantity minus one, using integer division.
                            // soLuong 6 gives 2, soLuong 7 also gives 2, and soLuong 3 gives 0.
                            int handleCount = -1 + soLuong / 2;
                            LayoutResult result = DrawingBuilder.BuildHandleMarkers(poCc.Depth, poCc.SubFrameB, poCc.ModelCode, maPhukien, handleCount, Anchor.eBentrai);
                            arrayBanve.AddRange(result.Joints);
                        }
                        if (trangthai_tp == 11)
                        {
                            // The quantity is shared between corner markers and handles.
                            // segmentCount = (soLuong + 3) / 3 and handleCount = segmentCount - 2.
                            // soLuong 6 gives 3 and 1; soLuong 9 gives 4 and 2.
                            int segmentCount = (soLuong + 3) / 3;
                            int handleCount = segmentCount - 2;
                            LayoutResult result = DrawingBuilder.BuildDefaultSegmentMarkers(poCc.CornerA, maPhukien, segmentCount, Anchor.eBentrai);
                            arrayBanve.AddRange(result.Joints);

                            LayoutResult second = DrawingBuilder.BuildHandleMarkers(poCc.Depth, poCc.SubFrameC, poCc.ModelCode, maPhukien, handleCount, Anchor.eBentrai);
                            arrayBanve.AddRange(second.Joints);
                        }
                        if (trangthai_tp == 3)
                        {
                            LayoutResult result = DrawingBuilder.BuildDefaultSegmentMarkers(poCc.CornerA, maPhukien, soLuong, Anchor.eBenphai);
                            arrayBanve.AddRange(result.Joints);
                        }
                        if (trangthai_tp == 10)
                        {
                            // Mirror of PanelCount 9: handles go on SubFrameA instead of
                            // SubFrameB, anchored eBenphai.
                            int handleCount = -1 + soLuong / 2;
                            LayoutResult result = DrawingBuilder.BuildHandleMarkers(poCc.Depth, poCc.SubFrameA, poCc.ModelCode, maPhukien, handleCount, Anchor.eBenphai);
                            arrayBanve.AddRange(result.Joints);
                        }
                        if (trangthai_tp == 12)
                        {
                            int segmentCount = (soLuong + 3) / 3;
                            int handleCount = segmentCount - 2;
                            // Mirror of PanelCount 11. Corner markers go on CornerC and handles on
                            // SubFrameA, both anchored eBenphai, with the same segment and handle
                            // arithmetic.
                            LayoutResult result = DrawingBuilder.BuildDefaultSegmentMarkers(poCc.CornerC, maPhukien, segmentCount, Anchor.eBenphai);
                            arrayBanve.AddRange(result.Joints);

                            LayoutResult second = DrawingBuilder.BuildHandleMarkers(poCc.Depth, poCc.SubFrameA, poCc.ModelCode, maPhukien, handleCount, Anchor.eBenphai);
                            arrayBanve.AddRange(second.Joints);
                        }
                    }

                    // Code 2502 passes Depth and the full quantity to BuildWidthMarkers. The
                    // corner is CornerB for 9 and CornerC for 11, both eBentrai. For 10 and 12 it
                    // is CornerA with eBenphai.
                    if (maPhukien == 2502)
                    {
                        if (trangthai_tp == 9)
                        {
                            LayoutResult result = DrawingBuilder.BuildWidthMarkers(poCc.Depth, poCc.CornerB, maPhukien, soLuong, Anchor.eBentrai);
                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);
                        }
                        if (trangthai_tp == 11)
                        {
                            LayoutResult result = DrawingBuilder.BuildWidthMarkers(poCc.Depth, poCc.CornerC, maPhukien, soLuong, Anchor.eBentrai);
                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);
                        }
                        if (trangthai_tp == 10 || trangthai_tp == 12)
                        {
                            LayoutResult result = DrawingBuilder.BuildWidthMarkers(poCc.Depth, poCc.CornerA, maPhukien, soLuong, Anchor.eBenphai);
                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);
                        }
                    }

                    // Code 2504 marks door sides with X offset 27 and Y offset 1000. The anchor is
                    // eBenphai for PanelCount 2, 9 and 11 and eBentrai for 3, 10 and 12. Only
                    // Joints are kept.
                    if (maPhukien == 2504)
                    {
                        float offsetX = 27f;
                        float offsetY = 1000f;

                        if (trangthai_tp == 2)
                        {
                            LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerA, offsetX, offsetY, maPhukien, Anchor.eBenphai);
                            arrayBanve.AddRange(result.Joints);
                        }
                        if (trangthai_tp == 9)
                        {
                            LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerB, offsetX, offsetY, maPhukien, Anchor.eBenphai);
                            arrayBanve.AddRange(result.Joints);
                        }
                        if (trangthai_tp == 11)
                        {
                            LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerA, offsetX, offsetY, maPhukien, Anchor.eBenphai);
                            arrayBanve.AddRange(result.Joints);

                            // An exact quantity of 2 adds CornerC on the same side. Any other
                            // quantity leaves the single CornerA set.
                            if (soLuong == 2)
                            {
                                LayoutResult extra = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerC, offsetX, offsetY, maPhukien, Anchor.eBenphai);
                                arrayBanve.AddRange(extra.Joints);
                            }
                        }
                        if (trangthai_tp == 3 || trangthai_tp == 10)
                        {
                            LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerA, offsetX, offsetY, maPhukien, Anchor.eBentrai);
                            arrayBanve.AddRange(result.Joints);
                        }
                        if (trangthai_tp == 12)
                        {
                            LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerC, offsetX, offsetY, maPhukien, Anchor.eBentrai);
                            arrayBanve.AddRange(result.Joints);

                            // Mirror of PanelCount 11: the base set is on CornerC, and a quantity
                            // of 2 adds CornerA.
                            if (soLuong == 2)
                            {
                                LayoutResult extra = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerA, offsetX, offsetY, maPhukien, Anchor.eBentrai);
                                arrayBanve.AddRange(extra.Joints);
                            }
                        }
                    }

                    #endregion

                    #region phu kien chot - khoa

                    // Code 3201 places symbols directly at a sub-frame bottom corner with Y
                    // increased by 10. PanelCount 4 uses SubFrameA's bottom-left and SubFrameB's
                    // bottom-right. The width passed is whatever symbolWidth holds from earlier
                    // entries.
                    if (maPhukien == 3201)
                    {
                        if (trangthai_tp == 2)
                        {
                            DoorSymbol symbol = new DoorSymbol(new PointF(poCc.SubFrameA.BottomLeft.X, poCc.SubFrameA.BottomLeft.Y + 10f), Anchor.eBentrai, maPhukien, symbolWidth);
                            arrayBanve.Add(symbol);
                        }
                        if (trangthai_tp == 3)
                        {
                            DoorSymbol symbol = new DoorSymbol(new PointF(poCc.SubFrameA.BottomRight.X, poCc.SubFrameA.BottomRight.Y + 10f), Anchor.eBenphai, maPhukien, symbolWidth);
                            arrayBanve.Add(symbol);
                        }
                        if (trangthai_tp == 4)
                        {
                            DoorSymbol symbol = new DoorSymbol(new PointF(poCc.SubFrameA.BottomLeft.X, poCc.SubFrameA.BottomLeft.Y + 10f), Anchor.eBentrai, maPhukien, symbolWidth);
                            DoorSymbol second = new DoorSymbol(new PointF(poCc.SubFrameB.BottomRight.X, poCc.SubFrameB.BottomRight.Y + 10f), Anchor.eBenphai, maPhukien, symbolWidth);
                            arrayBanve.Add(symbol);
                            arrayBanve.Add(second);
                        }
                    }

                    if (maPhukien == 3301)
                    {
                        // Code 3301 starts from a sub-frame bottom corner, moves 250 along X
                        // toward the sub-frame's other side, and subtracts 60 from Y. BottomRight
                        // (1000, 2000) gives (750, 1940), and BottomLeft (0, 2000) gives (250,
                        // 1940).
                        float offsetX = 250f;
                        float offsetY = 60f;

                        if (trangthai_tp == 2)
                        {
                            DoorSymbol symbol = new DoorSymbol(new PointF(poCc.SubFrameA.BottomRight.X - offsetX, poCc.SubFrameA.BottomRight.Y - offsetY), Anchor.eBenphai, maPhukien, symbolWidth);
                            arrayBanve.Add(symbol);
                        }
                        if (trangthai_tp == 3)
                        {
                            DoorSymbol symbol = new DoorSymbol(new PointF(poCc.SubFrameA.BottomLeft.X + offsetX, poCc.SubFrameA.BottomLeft.Y - offsetY), Anchor.eBentrai, maPhukien, symbolWidth);
                            arrayBanve.Add(symbol);
                        }
                        if (trangthai_tp == 4)
                        {
                            DoorSymbol symbol = new DoorSymbol(new PointF(poCc.SubFrameB.BottomLeft.X + offsetX, poCc.SubFrameB.BottomLeft.Y - offsetY), Anchor.eBentrai, maPhukien, symbolWidth);
                            DoorSymbol second = new DoorSymbol(new PointF(poCc.SubFrameA.BottomRight.X - offsetX, poCc.SubFrameA.BottomRight.Y - offsetY), Anchor.eBenphai, maPhukien, symbolWidth);
                            arrayBanve.Add(symbol);
                            arrayBanve.Add(second);
                        }
                    }

                    // Code 5001 hands a sub-frame, hphay and the two drawing key points to
                    // BuildLowerFrameMarkers. PanelCount 4 covers SubFrameA with eBentrai and
                    // SubFrameB with eBenphai.
                    if (maPhukien == 5001)
                    {
                        if (trangthai_tp == 2)
                        {
                            LayoutResult result = DrawingBuilder.BuildLowerFrameMarkers(poCc.SubFrameA, maPhukien, Anchor.eBentrai, hphay, poCc.KeyPoint1, poCc.KeyPoint2);
                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);
                        }
                        if (trangthai_tp == 3)
                        {
                            LayoutResult result = DrawingBuilder.BuildLowerFrameMarkers(poCc.SubFrameA, maPhukien, Anchor.eBenphai, hphay, poCc.KeyPoint1, poCc.KeyPoint2);
                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);
                        }
                        if (trangthai_tp == 4)
                        {
                            LayoutResult result = DrawingBuilder.BuildLowerFrameMarkers(poCc.SubFrameA, maPhukien, Anchor.eBentrai, hphay, poCc.KeyPoint1, poCc.KeyPoint2);
                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);

                            LayoutResult second = DrawingBuilder.BuildLowerFrameMarkers(poCc.SubFrameB, maPhukien, Anchor.eBenphai, hphay, poCc.KeyPoint1, poCc.KeyPoint2);
                            arrayBanve.AddRange(second.Joints);
                            _arrayBanveKichthuoc.AddRange(second.Segments);
                        }
                    }

                    #endregion

                    #region phu kien goc canh

                    // Code 5021 sits on a top corner of shapeA, with Y reduced by gap, so TopLeft
                    // (400, 100) gives (400, 97). PanelCount 4 also reads shapeB's top-right, so
                    // CornerB is needed then.
                    if (maPhukien == 5021)
                    {
                        if (trangthai_tp == 2)
                        {
                            DoorSymbol symbol = new DoorSymbol(new PointF(shapeA.TopLeft.X, shapeA.TopLeft.Y - gap), Anchor.eBentrai, maPhukien, symbolWidth);
                            arrayBanve.Add(symbol);
                        }
                        if (trangthai_tp == 3)
                        {
                            DoorSymbol symbol = new DoorSymbol(new PointF(shapeA.TopRight.X, shapeA.TopRight.Y - gap), Anchor.eBenphai, maPhukien, symbolWidth);
                            arrayBanve.Add(symbol);
                        }
                        if (trangthai_tp == 4)
                        {
                            DoorSymbol symbol = new DoorSymbol(new PointF(shapeA.TopLeft.X, shapeA.TopLeft.Y - gap), Anchor.eBentrai, maPhukien, symbolWidth);
                            arrayBanve.Add(symbol);
                            DoorSymbol second = new DoorSymbol(new PointF(shapeB.TopRight.X, shapeB.TopRight.Y - gap), Anchor.eBenphai, maPhukien, symbolWidth);
                            arrayBanve.Add(second);
                        }
                    }

                    // Code 5061 uses the same corners as 5021 but with no Y shift; the origin is
                    // the corner point itself.
                    if (maPhukien == 5061)
                    {
                        if (trangthai_tp == 2)
                        {
                            arrayBanve.Add(new DoorSymbol(shapeA.TopLeft, Anchor.eBentrai, maPhukien, symbolWidth));
                        }
                        if (trangthai_tp == 3)
                        {
                            arrayBanve.Add(new DoorSymbol(shapeA.TopRight, Anchor.eBenphai, maPhukien, symbolWidth));
                        }
                        if (trangthai_tp == 4)
                        {
                            DoorSymbol symbol = new DoorSymbol(shapeA.TopLeft, Anchor.eBentrai, maPhukien, symbolWidth);
                            DoorSymbol second = new DoorSymbol(shapeB.TopRight, Anchor.eBenphai, maPhukien, symbolWidth);
                            arrayBanve.Add(symbol);
                            arrayBanve.Add(second);
                        }
                    }

                    // Code 5081 uses the bottom corners: bottom-left with eBentrai and
                    // bottom-right with eBenphai.
                    if (maPhukien == 5081)
                    {
                        if (trangthai_tp == 2)
                        {
                            arrayBanve.Add(new DoorSymbol(shapeA.BottomLeft, Anchor.eBentrai, maPhukien, symbolWidth));
                        }
                        if (trangthai_tp == 3)
                        {
                            arrayBanve.Add(new DoorSymbol(shapeA.BottomRight, Anchor.eBenphai, maPhukien, symbolWidth));
                        }
                        if (trangthai_tp == 4)
                        {
                            DoorSymbol symbol = new DoorSymbol(shapeA.BottomLeft, Anchor.eBentrai, maPhukien, symbolWidth);
                            DoorSymbol second = new DoorSymbol(shapeB.BottomRight, Anchor.eBenphai, maPhukien, symbolWidth);
                            arrayBanve.Add(symbol);
                            arrayBanve.Add(second);
                        }
                    }

                    // Code 5101 takes the bottom corner opposite to 5081's for the same
                    // PanelCount. For 4 it pairs shapeB's bottom-left with shapeA's bottom-right,
                    // the reverse of 5081's assignment.
                    if (maPhukien == 5101)
                    {
                        if (trangthai_tp == 2)
                        {
                            arrayBanve.Add(new DoorSymbol(shapeA.BottomRight, Anchor.eBenphai, maPhukien, symbolWidth));
                        }
                        if (trangthai_tp == 3)
                        {
                            arrayBanve.Add(new DoorSymbol(shapeA.BottomLeft, Anchor.eBentrai, maPhukien, symbolWidth));
                        }
                        if (trangthai_tp == 4)
                        {
                            DoorSymbol symbol = new DoorSymbol(shapeB.BottomLeft, Anchor.eBentrai, maPhukien, symbolWidth);
                            DoorSymbol second = new DoorSymbol(shapeA.BottomRight, Anchor.eBenphai, maPhukien, symbolWidth);
                            arrayBanve.Add(symbol);
                            arrayBanve.Add(second);
                        }
                    }

                    #endregion

                    #region ray truot cua so

                    // Window sliding rail. A rail symbol of code 5701 is placed on railY. End
                    // stops of code 6101 are added for PanelCount 31, 41 and 51. Support points of
                    // code 6061 with their dimensions follow, from WindowLayoutBuilder when
                    // Hardware.IsVisible or evenly spaced when it is not. Finally the rail's
                    // overhang past the host goes into ModelState.RotationY, unless the rail is
                    // locked.
                    if (maPhukien == 5701)
                    {
                        // Part code given to every support point, and the value the
                        // hidden-hardware branch filters on.
                        int railCode = 6061;
                        // edgeGap widens a locked rail and extends the unlocked anchor math.
                        // topGap sets railY = Corner1.Y - 30. endInset places the extra end point
                        // 170 from a rail end. innerInset places the first and last hidden
                        // supports 105 inside each end.
                        float edgeGap = 6f;
                        float topGap = 30f;
                        float endInset = 170f;
                        float innerInset = 105f;
                        float railY = poCc.Corner1.Y - topGap;
                        // Fallback anchor. An unlocked rail with a PanelCount other than 31, 41 or
                        // 51 is placed at the shared ModelState.OriginPoint.
                        PointF anchor = ModelState.OriginPoint;

                        // Unlocked width is twice the drawing width plus the two Hardware
                        // extensions. Width 600, RotationZ 50 and ScaleFactor 80 give 1330.
                        // Assigning symbolWidth here also sets the width used by all later
                        // entries.
                        symbolWidth = 2f * poCc.Width + poCc.Hardware.RotationZ + poCc.Hardware.ScaleFactor;
                        if (poCc.Hardware.IsLocked)
                        {
                            // A locked rail spans the host width plus edgeGap and is centred on
                            // the host's X midpoint. Host width 1200 at Vertex1.X 0 gives width
                            // 1206 at X 600.
                            symbolWidth = poCc.Host.Width + edgeGap;
                            anchor = new PointF(poCc.Host.Vertex1.X + poCc.Host.Width / 2f, railY);
                        }
                        else
                        {
                            if (trangthai_tp == 31)
                            {
                                // The anchor X lies half the width back from shapeA.TopRight.X +
                                // ScaleFactor + edgeGap. With the numbers above and TopRight.X
                                // 1000, that is 1000 + 80 + 6 - 665 = 421.
                                anchor = new PointF(shapeA.TopRight.X + poCc.Hardware.ScaleFactor + edgeGap - symbolWidth / 2f, railY);
                            }
                            if (trangthai_tp == 41)
                            {
                                // Mirror case: half the width forward from shapeA.TopLeft.X -
                                // RotationZ - edgeGap. TopLeft.X 400 gives 400 - 50 - 6 + 665 =
                                // 1009.
                                anchor = new PointF(shapeA.TopLeft.X - poCc.Hardware.RotationZ - edgeGap + symbolWidth / 2f, railY);
                            }
                            if (trangthai_tp == 51)
                            {
                                // PanelCount 51 anchors 2 past shapeA's top-right X, with no
                                // half-width term.
                                anchor = new PointF(shapeA.TopRight.X + 2f, railY);
                            }
                        }

                        // The rail is built before its corners are read. All stop, support and
                        // dimension X values below are measured from rail.Body, as DoorSymbol lays
                        // it out for this anchor, eGiuatam and width.
                        DoorSymbol rail = new DoorSymbol(anchor, Anchor.eGiuatam, maPhukien, symbolWidth);
                        arrayBanve.Add(rail);

                        // railLeft and railRight are the rail body's top corners. They drive the
                        // extra end points, the hidden-support span and the overhang test at the
                        // end of the block.
                        PointF railLeft = rail.Body.TopLeft;
                        PointF railRight = rail.Body.TopRight;
                        PointF railBottomLeft = rail.Body.BottomLeft;
                        // Window rail supports and dimensions lie on railY itself. The door rail
                        // block uses a separate line derived from the rail body instead.
                        float lineY = railY;
                        int stopCode = 6101;

                        // Stops sit at railBottomLeft.Y. For 31 the left stop is at
                        // shapeA.TopLeft.X - (shapeA.Width - 150) + 38, and the right one is 37
                        // inside shapeA's top-right. TopLeft.X 400 with Width 600 gives 400 - 450
                        // + 38 = -12.
                        if (trangthai_tp == 31)
                        {
                            PointF leftStop = new PointF(shapeA.TopLeft.X - (shapeA.Width - 150f) + 38f, railBottomLeft.Y);
                            PointF rightStop = new PointF(shapeA.TopRight.X - 37f, railBottomLeft.Y);
                            arrayBanve.Add(new DoorSymbol(leftStop, Anchor.eBentrai, stopCode, symbolWidth));
                            arrayBanve.Add(new DoorSymbol(rightStop, Anchor.eBenphai, stopCode, symbolWidth));
                        }
                        // Mirror of 31: the left stop is 37 inside shapeA's top-left, and the
                        // right one is at TopRight.X + (Width - 150) - 38.
                        if (trangthai_tp == 41)
                        {
                            PointF leftStop = new PointF(shapeA.TopLeft.X + 37f, railBottomLeft.Y);
                            PointF rightStop = new PointF(shapeA.TopRight.X + (shapeA.Width - 150f) - 38f, railBottomLeft.Y);
                            arrayBanve.Add(new DoorSymbol(leftStop, Anchor.eBentrai, stopCode, symbolWidth));
                            arrayBanve.Add(new DoorSymbol(rightStop, Anchor.eBenphai, stopCode, symbolWidth));
                        }
                        // PanelCount 51 combines both patterns, the 31 pair on shapeA and the 41
                        // pair on shapeB, giving four stops in that order.
                        if (trangthai_tp == 51)
                        {
                            PointF leftStopA = new PointF(shapeA.TopLeft.X - (shapeA.Width - 150f) + 38f, railBottomLeft.Y);
                            PointF rightStopA = new PointF(shapeA.TopRight.X - 37f, railBottomLeft.Y);
                            PointF leftStopB = new PointF(shapeB.TopLeft.X + 37f, railBottomLeft.Y);
                            PointF rightStopB = new PointF(shapeB.TopRight.X + (shapeB.Width - 150f) - 38f, railBottomLeft.Y);
                            arrayBanve.Add(new DoorSymbol(leftStopA, Anchor.eBentrai, stopCode, symbolWidth));
                            arrayBanve.Add(new DoorSymbol(rightStopA, Anchor.eBenphai, stopCode, symbolWidth));
                            arrayBanve.Add(new DoorSymbol(leftStopB, Anchor.eBentrai, stopCode, symbolWidth));
                            arrayBanve.Add(new DoorSymbol(rightStopB, Anchor.eBenphai, stopCode, symbolWidth));
                        }

                        // Visible hardware: support points and span dimensions come from
                        // WindowLayoutBuilder. 31 builds the left side and the full span between
                        // KeyPoint1 and KeyPoint2. 41 builds the full span and the right side. 51
                        // builds all three, in left, span, right order.
                        if (poCc.Hardware.IsVisible)
                        {
                            if (trangthai_tp == 31)
                            {
                                // Each helper gets a frame key point or the rail end, the rail
                                // line, the support code, DefaultHeightLimit and the rail width.
                                // It returns its own Joints and Segments, which are appended in
                                // call order.
                                LayoutResult result = WindowLayoutBuilder.BuildLeftSide(poCc.KeyPoint1, railLeft, lineY, railCode, poCc.Hardware.DefaultHeightLimit, symbolWidth);
                                arrayBanve.AddRange(result.Joints);
                                _arrayBanveKichthuoc.AddRange(result.Segments);

                                LayoutResult second = WindowLayoutBuilder.BuildFullSpan(poCc.KeyPoint1, poCc.KeyPoint2, lineY, railCode, poCc.Hardware.DefaultHeightLimit, symbolWidth);
                                arrayBanve.AddRange(second.Joints);
                                _arrayBanveKichthuoc.AddRange(second.Segments);

                                // Only when the right extension is positive is an extra code-6061
                                // point placed endInset (170) inside the rail's right end. It
                                // comes with two horizontal dimensions: one from the frame to that
                                // point, and one from that point to the rail end.
                                if (poCc.Hardware.ScaleFactor > 0f)
                                {
                                    PointF endPoint = new PointF(railRight.X - endInset, lineY);
                                    arrayBanve.Add(new DoorSymbol(endPoint, Anchor.eBenphai, railCode, symbolWidth));

                                    // The dimension starts 6 past KeyPoint2.X by default. If the
                                    // end point lies inside the host's OutlinePath
                                    // (GraphicsPath.IsVisible), it is rebuilt to start 3 past
                                    // KeyPoint2.X. KeyPoint2.X 1000 gives 1006 or 1003.
                                    ArcSegment startDim = new ArcSegment(new PointF(poCc.KeyPoint2.X + edgeGap, lineY), endPoint, 0f,
                                        Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);
                                    if (poCc.Host.OutlinePath.IsVisible(endPoint))
                                    {
                                        startDim = new ArcSegment(new PointF(poCc.KeyPoint2.X + gap, lineY), endPoint, 0f,
                                            Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);
                                    }
                                    ArcSegment endDim = new ArcSegment(endPoint, new PointF(railRight.X, lineY), 0f,
                                        Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);

                                    _arrayBanveKichthuoc.Add(startDim);
                                    _arrayBanveKichthuoc.Add(endDim);
                                }
                            }
                            if (trangthai_tp == 41)
                            {
                                LayoutResult result = WindowLayoutBuilder.BuildFullSpan(poCc.KeyPoint1, poCc.KeyPoint2, lineY, railCode, poCc.Hardware.DefaultHeightLimit, symbolWidth);
                                arrayBanve.AddRange(result.Joints);
                                _arrayBanveKichthuoc.AddRange(result.Segments);

                                LayoutResult second = WindowLayoutBuilder.BuildRightSide(poCc.KeyPoint2, railRight, lineY, railCode, poCc.Hardware.DefaultHeightLimit, symbolWidth);
                                arrayBanve.AddRange(second.Joints);
                                _arrayBanveKichthuoc.AddRange(second.Segments);

                                // Left-side counterpart, driven by RotationZ. The extra point sits
                                // 170 inside the rail's left end. Its second dimension runs to
                                // dbtrai - 6, or to KeyPoint1.X - 3 when the point lies inside the
                                // host outline.
                                if (poCc.Hardware.RotationZ > 0f)
                                {
                                    PointF endPoint = new PointF(railLeft.X + endInset, lineY);
                                    // This extra point is anchored eGiuatam, while the right-side
                                    // counterpart under PanelCount 31 uses eBenphai.
                                    arrayBanve.Add(new DoorSymbol(endPoint, Anchor.eGiuatam, railCode, symbolWidth));

                                    ArcSegment startDim = new ArcSegment(new PointF(railLeft.X, lineY), endPoint, 0f,
                                        Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);
                                    ArcSegment endDim = new ArcSegment(endPoint, new PointF(dbtrai - edgeGap, lineY), 0f,
                                        Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);
                                    if (poCc.Host.OutlinePath.IsVisible(endPoint))
                                    {
                                        endDim = new ArcSegment(endPoint, new PointF(poCc.KeyPoint1.X - gap, lineY), 0f,
                                            Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);
                                    }

                                    _arrayBanveKichthuoc.Add(startDim);
                                    _arrayBanveKichthuoc.Add(endDim);
                                }
                            }
                            if (trangthai_tp == 51)
                            {
                                LayoutResult result = WindowLayoutBuilder.BuildLeftSide(poCc.KeyPoint1, railLeft, lineY, railCode, poCc.Hardware.DefaultHeightLimit, symbolWidth);
                                arrayBanve.AddRange(result.Joints);
                                _arrayBanveKichthuoc.AddRange(result.Segments);

                                LayoutResult second = WindowLayoutBuilder.BuildFullSpan(poCc.KeyPoint1, poCc.KeyPoint2, lineY, railCode, poCc.Hardware.DefaultHeightLimit, symbolWidth);
                                arrayBanve.AddRange(second.Joints);
                                _arrayBanveKichthuoc.AddRange(second.Segments);

                                LayoutResult third = WindowLayoutBuilder.BuildRightSide(poCc.KeyPoint2, railRight, lineY, railCode, poCc.Hardware.DefaultHeightLimit, symbolWidth);
                                arrayBanve.AddRange(third.Joints);
                                _arrayBanveKichthuoc.AddRange(third.Segments);
                            }
                        }

                        // Hidden hardware: supports are laid along the rail directly. The first
                        // and last sit innerInset (105) inside each rail end. Intermediate points
                        // fill the gap evenly, so every spacing is strictly less than
                        // DefaultHeightLimit.
                        if (!poCc.Hardware.IsVisible)
                        {
                            // Both points share lineY, so their distance is just the X gap, and
                            // stepping along X below lands exactly on lastPoint's side of the
                            // span.
                            PointF firstPoint = new PointF(railLeft.X + innerInset, lineY);
                            PointF lastPoint = new PointF(railRight.X - innerInset, lineY);
                            arrayBanve.Add(new DoorSymbol(firstPoint, Anchor.eGiuatam, railCode, symbolWidth));
                            arrayBanve.Add(new DoorSymbol(lastPoint, Anchor.eGiuatam, railCode, symbolWidth));

                            // soDiem is the whole number of limits that fit in the span, and the
                            // points split it into soDiem + 1 equal gaps. A span of 1000 with
                            // limit 400 gives soDiem 2 and step 333.33, adding points at +333.33
                            // and +666.67. A span shorter than the limit gives 0, leaving only the
                            // two end points.
                            int soDiem = (int)(MathUtil.Distance(firstPoint, lastPoint) / poCc.Hardware.DefaultHeightLimit);
                            if (soDiem >= 1)
                            {
                                float step = MathUtil.Distance(firstPoint, lastPoint) / (soDiem + 1);
                                for (int i = 0; i < soDiem; i++)
                                {
                                    arrayBanve.Add(new DoorSymbol(new PointF(firstPoint.X + (i + 1) * step, lineY), Anchor.eGiuatam, railCode, symbolWidth));
                                }
                            }

                            // Selects every symbol in the whole list with PartCode 6061, sorted by
                            // X, including any placed by earlier profile entries. One dimension
                            // runs from the rightmost of them to dbphai on the rail line, then one
                            // between each neighbouring pair.
                            List<DoorSymbol> rails = arrayBanve.OrderBy(o => o.Origin.X).Where(o => o.PartCode == railCode).ToList();
                            _arrayBanveKichthuoc.Add(new ArcSegment(rails.Last().Origin, new PointF(dbphai, lineY), 0f,
                                Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1));

                            for (int i = 0; i < rails.Count - 1; i++)
                            {
                                _arrayBanveKichthuoc.Add(new ArcSegment(rails[i].Origin, rails[i + 1].Origin, 0f,
                                    Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1));
                            }
                        }

                        // For an unlocked rail at 31, 41 or 51, the stored value is the larger of
                        // the rail's overshoot past Vertex1.X and past Vertex2.X. If the rail's
                        // top Y is less than Vertex1.Y, it is raised to at least 120. railLeft.X
                        // 380 against 400 gives 20, railRight.X 1450 against 1400 gives 50, and
                        // the Y rule then lifts it to 120.
                        if (!poCc.Hardware.IsLocked)
                        {
                            if (trangthai_tp == 31 || trangthai_tp == 41 || trangthai_tp == 51)
                            {
                                float overhang = 0f;
                                if (railLeft.X < poCc.Host.Vertex1.X && overhang < poCc.Host.Vertex1.X - railLeft.X)
                                {
                                    overhang = poCc.Host.Vertex1.X - railLeft.X;
                                }
                                if (poCc.Host.Vertex2.X < railRight.X && overhang < railRight.X - poCc.Host.Vertex2.X)
                                {
                                    overhang = railRight.X - poCc.Host.Vertex2.X;
                                }
                                if (railLeft.Y < poCc.Host.Vertex1.Y && overhang < 120f)
                                {
                                    overhang = 120f;
                                }
                                ModelState.RotationY = overhang;
                            }
                        }
                    }

                    // Codes 5761 and 5781 place one bar at PanelCount 31 or 41. The bar is 24
                    // narrower than the host and centred on the host's X midpoint, at hphay + 116
                    // for 5761 and hphay + 15 for 5781. Host width 1200 at dbtrai 0 gives width
                    // 1176 at X 600.
                    if (maPhukien == 5761)
                    {
                        if (trangthai_tp == 31 || trangthai_tp == 41)
                        {
                            symbolWidth = poCc.Host.Width - 24f;
                            DoorSymbol symbol = new DoorSymbol(new PointF(dbtrai + poCc.Host.Width / 2f, hphay + 116f), Anchor.eGiuatam, maPhukien, symbolWidth);
                            arrayBanve.Add(symbol);
                        }
                    }

                    if (maPhukien == 5781)
                    {
                        if (trangthai_tp == 31 || trangthai_tp == 41)
                        {
                            symbolWidth = poCc.Host.Width - 24f;
                            DoorSymbol symbol = new DoorSymbol(new PointF(dbtrai + poCc.Host.Width / 2f, hphay + 15f), Anchor.eGiuatam, maPhukien, symbolWidth);
                            arrayBanve.Add(symbol);
                        }
                    }

                    // Code 5301 at PanelCount 2 or 3 places the same kind of centred bar at hphay
                    // - 23 and sets ModelState.RotationY to 45. That replaces any earlier rail
                    // overhang, and a later rail entry would replace it in turn.
                    if (maPhukien == 5301)
                    {
                        if (trangthai_tp == 2 || trangthai_tp == 3)
                        {
                            symbolWidth = poCc.Host.Width - 24f;
                            DoorSymbol symbol = new DoorSymbol(new PointF(dbtrai + poCc.Host.Width / 2f, hphay - 23f), Anchor.eGiuatam, maPhukien, symbolWidth);
                            arrayBanve.Add(symbol);
                            ModelState.RotationY = 45f;
                        }
                    }

                    #endregion

                    #region ray truot cua di

                    // Door sliding rail, built like the window rail at 5701 with these
                    // differences: support code 6121, endInset 50, innerInset 53,
                    // DoorLayoutBuilder helpers, a dimension line offset from the rail body,
                    // supports selected by Y, and a minimum overhang of 200 instead of 120.
                    if (maPhukien == 5721)
                    {
                        int railCode = 6121;
                        float edgeGap = 6f;
                        float topGap = 30f;
                        float endInset = 50f;
                        float innerInset = 53f;
                        float railY = poCc.Corner1.Y - topGap;
                        PointF anchor = ModelState.OriginPoint;

                        // Same width and anchor rules as the window rail. Unlocked width is 2 *
                        // Width + RotationZ + ScaleFactor; locked width is host width + 6, centred
                        // on the host.
                        symbolWidth = 2f * poCc.Width + poCc.Hardware.RotationZ + poCc.Hardware.ScaleFactor;
                        if (poCc.Hardware.IsLocked)
                        {
                            symbolWidth = poCc.Host.Width + edgeGap;
                            anchor = new PointF(poCc.Host.Vertex1.X + poCc.Host.Width / 2f, railY);
                        }
                        else
                        {
                            if (trangthai_tp == 31)
                            {
                                anchor = new PointF(shapeA.TopRight.X + poCc.Hardware.ScaleFactor + edgeGap - symbolWidth / 2f, railY);
                            }
                            if (trangthai_tp == 41)
                            {
                                anchor = new PointF(shapeA.TopLeft.X - poCc.Hardware.RotationZ - edgeGap + symbolWidth / 2f, railY);
                            }
                            if (trangthai_tp == 51)
                            {
                                anchor = new PointF(shapeA.TopRight.X + 2f, railY);
                            }
                        }

                        DoorSymbol rail = new DoorSymbol(anchor, Anchor.eGiuatam, maPhukien, symbolWidth);
                        arrayBanve.Add(rail);

                        PointF railLeft = rail.Body.TopLeft;
                        PointF railRight = rail.Body.TopRight;
                        PointF railBottomLeft = rail.Body.BottomLeft;
                        // Supports and dimensions lie on the rail body's bottom-left Y minus 105,
                        // not on railY as for the window rail. A body bottom at 500 gives a line
                        // at 395.
                        float lineY = railBottomLeft.Y - 105f;

                        // Same branch structure as the window rail's visible branch, with
                        // DoorLayoutBuilder producing the supports and the extra end point placed
                        // 50 from the rail end.
                        if (poCc.Hardware.IsVisible)
                        {
                            if (trangthai_tp == 31)
                            {
                                LayoutResult result = DoorLayoutBuilder.BuildLeftSide(poCc.KeyPoint1, railLeft, lineY, railCode, poCc.Hardware.DefaultHeightLimit, symbolWidth);
                                arrayBanve.AddRange(result.Joints);
                                _arrayBanveKichthuoc.AddRange(result.Segments);

                                LayoutResult second = DoorLayoutBuilder.BuildFullSpan(poCc.KeyPoint1, poCc.KeyPoint2, lineY, railCode, poCc.Hardware.DefaultHeightLimit, symbolWidth);
                                arrayBanve.AddRange(second.Joints);
                                _arrayBanveKichthuoc.AddRange(second.Segments);

                                if (poCc.Hardware.ScaleFactor > 0f)
                                {
                                    PointF endPoint = new PointF(railRight.X - endInset, lineY);
                                    arrayBanve.Add(new DoorSymbol(endPoint, Anchor.eBenphai, railCode, symbolWidth));

                                    ArcSegment startDim = new ArcSegment(new PointF(poCc.KeyPoint2.X + edgeGap, lineY), endPoint, 0f,
                                        Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);
                                    if (poCc.Host.OutlinePath.IsVisible(endPoint))
                                    {
                                        startDim = new ArcSegment(new PointF(poCc.KeyPoint2.X + gap, lineY), endPoint, 0f,
                                            Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);
                                    }
                                    ArcSegment endDim = new ArcSegment(endPoint, new PointF(railRight.X, lineY), 0f,
                                        Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);

                                    _arrayBanveKichthuoc.Add(startDim);
                                    _arrayBanveKichthuoc.Add(endDim);
                                }
                            }
                            if (trangthai_tp == 41)
                            {
                                LayoutResult result = DoorLayoutBuilder.BuildFullSpan(poCc.KeyPoint1, poCc.KeyPoint2, lineY, railCode, poCc.Hardware.DefaultHeightLimit, symbolWidth);
                                arrayBanve.AddRange(result.Joints);
                                _arrayBanveKichthuoc.AddRange(result.Segments);

                                LayoutResult second = DoorLayoutBuilder.BuildRightSide(poCc.KeyPoint2, railRight, lineY, railCode, poCc.Hardware.DefaultHeightLimit, symbolWidth);
                                arrayBanve.AddRange(second.Joints);
                                _arrayBanveKichthuoc.AddRange(second.Segments);

                                if (poCc.Hardware.RotationZ > 0f)
                                {
                                    PointF endPoint = new PointF(railLeft.X + endInset, lineY);
                                    arrayBanve.Add(new DoorSymbol(endPoint, Anchor.eGiuatam, railCode, symbolWidth));

                                    ArcSegment startDim = new ArcSegment(new PointF(railLeft.X, lineY), endPoint, 0f,
                                        Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);
                                    ArcSegment endDim = new ArcSegment(endPoint, new PointF(dbtrai - edgeGap, lineY), 0f,
                                        Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);
                                    if (poCc.Host.OutlinePath.IsVisible(endPoint))
                                    {
                                        endDim = new ArcSegment(endPoint, new PointF(poCc.KeyPoint1.X - gap, lineY), 0f,
                                            Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);
                                    }

                                    _arrayBanveKichthuoc.Add(startDim);
                                    _arrayBanveKichthuoc.Add(endDim);
                                }
                            }
                            if (trangthai_tp == 51)
                            {
                                LayoutResult result = DoorLayoutBuilder.BuildLeftSide(poCc.KeyPoint1, railLeft, lineY, railCode, poCc.Hardware.DefaultHeightLimit, symbolWidth);
                                arrayBanve.AddRange(result.Joints);
                                _arrayBanveKichthuoc.AddRange(result.Segments);

                                LayoutResult second = DoorLayoutBuilder.BuildFullSpan(poCc.KeyPoint1, poCc.KeyPoint2, lineY, railCode, poCc.Hardware.DefaultHeightLimit, symbolWidth);
                                arrayBanve.AddRange(second.Joints);
                                _arrayBanveKichthuoc.AddRange(second.Segments);

                                LayoutResult third = DoorLayoutBuilder.BuildRightSide(poCc.KeyPoint2, railRight, lineY, railCode, poCc.Hardware.DefaultHeightLimit, symbolWidth);
                                arrayBanve.AddRange(third.Joints);
                                _arrayBanveKichthuoc.AddRange(third.Segments);
                            }
                        }

                        if (!poCc.Hardware.IsVisible)
                        {
                            // With innerInset 53, a rail body spanning X 0 to 2000 gives end
                            // supports at 53 and 1947 and a span of 1894 for the spacing rule.
                            PointF firstPoint = new PointF(railLeft.X + innerInset, lineY);
                            PointF lastPoint = new PointF(railRight.X - innerInset, lineY);
                            arrayBanve.Add(new DoorSymbol(firstPoint, Anchor.eGiuatam, railCode, symbolWidth));
                            arrayBanve.Add(new DoorSymbol(lastPoint, Anchor.eGiuatam, railCode, symbolWidth));

                            int soDiem = (int)(MathUtil.Distance(firstPoint, lastPoint) / poCc.Hardware.DefaultHeightLimit);
                            if (soDiem >= 1)
                            {
                                float step = MathUtil.Distance(firstPoint, lastPoint) / (soDiem + 1);
                                for (int i = 0; i < soDiem; i++)
                                {
                                    arrayBanve.Add(new DoorSymbol(new PointF(firstPoint.X + (i + 1) * step, lineY), Anchor.eGiuatam, railCode, symbolWidth));
                                }
                            }

                            // Unlike the window rail, symbols are chosen by exact float equality
                            // of Origin.Y with lineY instead of by part code. Any symbol already
                            // in the list whose origin lies on that line joins the dimension
                            // chain, whatever its code.
                            List<DoorSymbol> rails = arrayBanve.OrderBy(o => o.Origin.X).Where(s => s.Origin.Y == lineY).ToList();
                            _arrayBanveKichthuoc.Add(new ArcSegment(rails.Last().Origin, new PointF(dbphai, lineY), 0f,
                                Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1));

                            for (int i = 0; i < rails.Count - 1; i++)
                            {
                                _arrayBanveKichthuoc.Add(new ArcSegment(rails[i].Origin, rails[i + 1].Origin, 0f,
                                    Dimension.eKichthuocNgang, Anchor.eBentren, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1));
                            }
                        }

                        // Same overhang rule as the window rail, except the floor applied when the
                        // rail's top Y is less than Vertex1.Y is 200.
                        if (!poCc.Hardware.IsLocked)
                        {
                            if (trangthai_tp == 31 || trangthai_tp == 41 || trangthai_tp == 51)
                            {
                                float overhang = 0f;
                                if (railLeft.X < poCc.Host.Vertex1.X && overhang < poCc.Host.Vertex1.X - railLeft.X)
                                {
                                    overhang = poCc.Host.Vertex1.X - railLeft.X;
                                }
                                if (poCc.Host.Vertex2.X < railRight.X && overhang < railRight.X - poCc.Host.Vertex2.X)
                                {
                                    overhang = railRight.X - poCc.Host.Vertex2.X;
                                }
                                if (railLeft.Y < poCc.Host.Vertex1.Y && overhang < 200f)
                                {
                                    overhang = 200f;
                                }
                                ModelState.RotationY = overhang;
                            }
                        }
                    }

                    #endregion

                    #region phu kien tren khung

                    // Code 5501 places top-frame symbols at hphay - 10, each 120 from a reference
                    // X. For PanelCount 2 the first is at KeyPoint2.X + 120. A quantity of 2 adds
                    // one at KeyPoint1.X - 120 when GridX is 153, otherwise at dbphai - 120. A
                    // quantity of 4 adds three more. Any other quantity leaves just the first.
                    if (maPhukien == 5501)
                    {
                        float offsetY = 10f;
                        float offsetX = 120f;

                        if (trangthai_tp == 2)
                        {
                            // KeyPoint2.X 900 and hphay 0 give the first symbol at (1020, -10).
                            arrayBanve.Add(new DoorSymbol(new PointF(poCc.KeyPoint2.X + offsetX, hphay - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));

                            if (soLuong == 2)
                            {
                                if (gridX == 153)
                                {
                                    arrayBanve.Add(new DoorSymbol(new PointF(poCc.KeyPoint1.X - offsetX, hphay - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));
                                }
                                else
                                {
                                    arrayBanve.Add(new DoorSymbol(new PointF(dbphai - offsetX, hphay - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));
                                }
                            }
                            if (soLuong == 4)
                            {
                                arrayBanve.Add(new DoorSymbol(new PointF(dbphai - offsetX, hphay - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));
                                arrayBanve.Add(new DoorSymbol(new PointF(dbtrai + offsetX, hphay - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));
                                arrayBanve.Add(new DoorSymbol(new PointF(poCc.KeyPoint1.X - offsetX, hphay - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));
                            }
                        }
                        // Mirror for PanelCount 3, starting at KeyPoint1.X - 120. With quantity 4
                        // the symbol near dbphai also subtracts frameOffset, giving dbphai - 3 -
                        // 120, while the PanelCount 2 case uses dbphai - 120.
                        if (trangthai_tp == 3)
                        {
                            arrayBanve.Add(new DoorSymbol(new PointF(poCc.KeyPoint1.X - offsetX, hphay - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));

                            if (soLuong == 2)
                            {
                                if (gridX == 153)
                                {
                                    arrayBanve.Add(new DoorSymbol(new PointF(poCc.KeyPoint2.X + offsetX, hphay - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));
                                }
                                else
                                {
                                    arrayBanve.Add(new DoorSymbol(new PointF(dbtrai + offsetX, hphay - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));
                                }
                            }
                            if (soLuong == 4)
                            {
                                arrayBanve.Add(new DoorSymbol(new PointF(dbtrai + offsetX, hphay - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));
                                arrayBanve.Add(new DoorSymbol(new PointF(poCc.KeyPoint2.X + offsetX, hphay - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));
                                arrayBanve.Add(new DoorSymbol(new PointF(dbphai - frameOffset - offsetX, hphay - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));
                            }
                        }
                    }

                    // Code 5521 sits at hphay - 23. The first symbol is midway between a key point
                    // and shapeA's matching top corner: KeyPoint1.X 100 with TopLeft.X 300 gives X
                    // 200. A quantity of 2 adds a second one from shapeA's opposite corner, at
                    // TopRight.X - RightGap or TopLeft.X + InnerWidth.
                    if (maPhukien == 5521)
                    {
                        float offsetY = 23f;

                        if (trangthai_tp == 2)
                        {
                            arrayBanve.Add(new DoorSymbol(new PointF((poCc.KeyPoint1.X + shapeA.TopLeft.X) / 2f, hphay - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));
                        }
                        if (trangthai_tp == 3)
                        {
                            arrayBanve.Add(new DoorSymbol(new PointF((poCc.KeyPoint2.X + shapeA.TopRight.X) / 2f, hphay - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));
                        }
                        // The quantity test is outside the PanelCount tests, but it adds a symbol
                        // only for 2 or 3. Other PanelCounts get nothing from this code.
                        if (soLuong == 2)
                        {
                            if (trangthai_tp == 2)
                            {
                                arrayBanve.Add(new DoorSymbol(new PointF(shapeA.TopRight.X - poCc.RightGap, hphay - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));
                            }
                            if (trangthai_tp == 3)
                            {
                                arrayBanve.Add(new DoorSymbol(new PointF(shapeA.TopLeft.X + poCc.InnerWidth, hphay - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));
                            }
                        }
                    }

                    #endregion

                    #region phu kien canh

                    // Codes 5941 and 5402 hand shapeA to BuildBottomMarkers for PanelCount 31 or
                    // 41. For 51 they hand over shapeA and then shapeB.
                    if (maPhukien == 5941 || maPhukien == 5402)
                    {
                        if (trangthai_tp == 31 || trangthai_tp == 41)
                        {
                            LayoutResult result = DrawingBuilder.BuildBottomMarkers(shapeA, maPhukien);
                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);
                        }
                        if (trangthai_tp == 51)
                        {
                            LayoutResult result = DrawingBuilder.BuildBottomMarkers(shapeA, maPhukien);
                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);

                            LayoutResult second = DrawingBuilder.BuildBottomMarkers(shapeB, maPhukien);
                            arrayBanve.AddRange(second.Joints);
                            _arrayBanveKichthuoc.AddRange(second.Segments);
                        }
                    }

                    // Code 6021 adds side-frame markers plus two lock symbols of code 6261 at
                    // hphay + 116. Four dimensions go with them: a vertical one from hphay to each
                    // lock, a horizontal one between the locks, and one from the second lock to
                    // the frame key point or host edge.
                    if (maPhukien == 6021)
                    {
                        int lockCode = 6261;
                        float offsetY = 116f;
                        float offsetX = 120f;

                        if (trangthai_tp == 31)
                        {
                            LayoutResult result = DrawingBuilder.BuildSideFrameMarkers(shapeA, maPhukien);
                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);

                            // For 31 the locks sit 123 inside dbtrai (frameOffset plus 120) and
                            // 120 short of KeyPoint1.X. dbtrai 0 and KeyPoint1.X 900 put them at X
                            // 123 and 780, giving a lock-to-lock dimension of 657, a final one of
                            // 120, and vertical ones of 116.
                            PointF leftPoint = new PointF(dbtrai + frameOffset + offsetX, hphay + offsetY);
                            DoorSymbol leftSymbol = new DoorSymbol(leftPoint, Anchor.eGiuatam, lockCode, symbolWidth);
                            PointF rightPoint = new PointF(poCc.KeyPoint1.X - offsetX, hphay + offsetY);
                            DoorSymbol rightSymbol = new DoorSymbol(rightPoint, Anchor.eGiuatam, lockCode, symbolWidth);
                            arrayBanve.Add(leftSymbol);
                            arrayBanve.Add(rightSymbol);

                            ArcSegment kt1 = new ArcSegment(new PointF(leftPoint.X, hphay), leftPoint, 0f,
                                Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);
                            ArcSegment kt2 = new ArcSegment(new PointF(rightPoint.X, hphay), rightPoint, 0f,
                                Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);
                            ArcSegment kt3 = new ArcSegment(leftPoint, rightPoint, 0f,
                                Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);
                            ArcSegment kt4 = new ArcSegment(rightPoint, new PointF(poCc.KeyPoint1.X, rightPoint.Y), 0f,
                                Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);

                            _arrayBanveKichthuoc.Add(kt1);
                            _arrayBanveKichthuoc.Add(kt2);
                            _arrayBanveKichthuoc.Add(kt3);
                            _arrayBanveKichthuoc.Add(kt4);
                        }
                        if (trangthai_tp == 41)
                        {
                            LayoutResult result = DrawingBuilder.BuildSideFrameMarkers(shapeA, maPhukien);
                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);

                            // For 41 the pair moves to the other bay, at KeyPoint2.X + 120 and
                            // dbphai - 123. The final dimension ends at dbphai - 3.
                            PointF leftPoint = new PointF(poCc.KeyPoint2.X + offsetX, hphay + offsetY);
                            DoorSymbol leftSymbol = new DoorSymbol(leftPoint, Anchor.eGiuatam, lockCode, symbolWidth);
                            PointF rightPoint = new PointF(dbphai - frameOffset - offsetX, hphay + offsetY);
                            DoorSymbol rightSymbol = new DoorSymbol(rightPoint, Anchor.eGiuatam, lockCode, symbolWidth);
                            arrayBanve.Add(leftSymbol);
                            arrayBanve.Add(rightSymbol);

                            ArcSegment kt1 = new ArcSegment(new PointF(leftPoint.X, hphay), leftPoint, 0f,
                                Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);
                            ArcSegment kt2 = new ArcSegment(new PointF(rightPoint.X, hphay), rightPoint, 0f,
                                Dimension.eKichthuocDung, Anchor.eBenphai, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);
                            ArcSegment kt3 = new ArcSegment(leftPoint, rightPoint, 0f,
                                Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);
                            ArcSegment kt4 = new ArcSegment(rightPoint, new PointF(dbphai - frameOffset, hphay + offsetY), 0f,
                                Dimension.eKichthuocNgang, Anchor.eBenduoi, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);

                            _arrayBanveKichthuoc.Add(kt1);
                            _arrayBanveKichthuoc.Add(kt2);
                            _arrayBanveKichthuoc.Add(kt3);
                            _arrayBanveKichthuoc.Add(kt4);
                        }
                    }

                    if (maPhukien == 6041)
                    {
                        if (trangthai_tp == 31 || trangthai_tp == 41)
                        {
                            // Code 6041 hands shapeA alone to BuildInnerFrameMarkers, and only for
                            // PanelCount 31 or 41.
                            LayoutResult result = DrawingBuilder.BuildInnerFrameMarkers(shapeA, maPhukien);
                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);
                        }
                    }

                    if (maPhukien == 5961)
                    {
                        if (trangthai_tp == 31 || trangthai_tp == 41)
                        {
                            // Code 5961 uses BuildTopFrameMarkers on shapeA, and for 51 on shapeB
                            // too. In that case both Joints sets are appended before both Segments
                            // sets.
                            LayoutResult result = DrawingBuilder.BuildTopFrameMarkers(shapeA, maPhukien);
                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);
                        }
                        if (trangthai_tp == 51)
                        {
                            LayoutResult result = DrawingBuilder.BuildTopFrameMarkers(shapeA, maPhukien);
                            LayoutResult second = DrawingBuilder.BuildTopFrameMarkers(shapeB, maPhukien);
                            arrayBanve.AddRange(result.Joints);
                            arrayBanve.AddRange(second.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);
                            _arrayBanveKichthuoc.AddRange(second.Segments);
                        }
                    }

                    #endregion

                    #region phu kien duoi khung

                    // Code 6561 mirrors 5501 on the bottom line hphay_cuoi - 15, using KeyPoint3
                    // and KeyPoint4. PanelCount 31 and 3 start at KeyPoint4.X - 3 - 120, and 41
                    // and 2 start at KeyPoint3.X + 120. GridX 153 again picks the key-point
                    // position for a quantity of 2.
                    if (maPhukien == 6561)
                    {
                        float offsetY = 15f;
                        float offsetX = 120f;

                        if (trangthai_tp == 31 || trangthai_tp == 3)
                        {
                            // hphay_cuoi 2200 and KeyPoint4.X 900 give the first symbol at (777,
                            // 2185).
                            arrayBanve.Add(new DoorSymbol(new PointF(poCc.KeyPoint4.X - frameOffset - offsetX, hphay_cuoi - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));

                            if (soLuong == 2)
                            {
                                if (gridX == 153)
                                {
                                    arrayBanve.Add(new DoorSymbol(new PointF(poCc.KeyPoint3.X + offsetX, hphay_cuoi - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));
                                }
                                else
                                {
                                    arrayBanve.Add(new DoorSymbol(new PointF(dbtrai + offsetX, hphay_cuoi - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));
                                }
                            }
                            if (soLuong == 4)
                            {
                                arrayBanve.Add(new DoorSymbol(new PointF(dbtrai + offsetX, hphay_cuoi - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));
                                arrayBanve.Add(new DoorSymbol(new PointF(poCc.KeyPoint3.X + offsetX, hphay_cuoi - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));
                                arrayBanve.Add(new DoorSymbol(new PointF(dbphai - frameOffset - offsetX, hphay_cuoi - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));
                            }
                        }
                        if (trangthai_tp == 41 || trangthai_tp == 2)
                        {
                            arrayBanve.Add(new DoorSymbol(new PointF(poCc.KeyPoint3.X + offsetX, hphay_cuoi - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));

                            if (soLuong == 2)
                            {
                                if (gridX == 153)
                                {
                                    arrayBanve.Add(new DoorSymbol(new PointF(poCc.KeyPoint4.X - offsetX, hphay_cuoi - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));
                                }
                                else
                                {
                                    arrayBanve.Add(new DoorSymbol(new PointF(dbphai - offsetX, hphay_cuoi - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));
                                }
                            }
                            // With quantity 4 the three extra symbols go at dbphai - 120, dbtrai +
                            // 123 and KeyPoint4.X - 120.
                            if (soLuong == 4)
                            {
                                arrayBanve.Add(new DoorSymbol(new PointF(dbphai - offsetX, hphay_cuoi - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth));
                                DoorSymbol leftSymbol = new DoorSymbol(new PointF(dbtrai + frameOffset + offsetX, hphay_cuoi - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth);
                                DoorSymbol rightSymbol = new DoorSymbol(new PointF(poCc.KeyPoint4.X - offsetX, hphay_cuoi - offsetY), Anchor.eGiuatam, maPhukien, symbolWidth);
                                arrayBanve.Add(leftSymbol);
                                arrayBanve.Add(rightSymbol);
                            }
                        }
                    }

                    #endregion
                }
            }

            // Both lists are returned as built, with no sorting or de-duplication. Symbol order
            // follows Profile.Points and, within an entry, the order of the blocks and helper
            // calls.
            return new LayoutResult(arrayBanve, _arrayBanveKichthuoc);
        }
        #endregion

        /// <summary>
        /// Returns soLuong copies of one symbol, all at SubFrameA.Center with eGiuatam and width 0,
        /// so they overlap exactly. A quantity of 0 or less returns an empty list.
        /// </summary>
        private static List<DoorSymbol> BuildCenterSymbols(int pmaPhukien, int soLuong,
            DoorDrawing poCc)
        {
            List<DoorSymbol> arrayBanve = new List<DoorSymbol>();
            for (int i = 0; i < soLuong; i++)
            {
                DoorSymbol symbol =
                    new DoorSymbol(poCc.SubFrameA.Center,
                        Anchor.eGiuatam, pmaPhukien, 0f);
                arrayBanve.Add(symbol);
            }
            return arrayBanve;
        }

        /// <summary>
        /// Second, independent pass over the same profile for another family of part codes. Unlike
        /// BuildDoorElements it neither reads nor writes ModelState or ProjectSettings. It declares
        /// symbolWidth and the host references per entry, and uses the drawing's Options, Layout,
        /// SideType and StyleCode to choose corners and anchor sides.
        /// </summary>
        public static LayoutResult BuildAccessoryElements(DoorDrawing poCc)
        {
            // The Variant string of CornerA is used only by codes 201, 202 and 3911, where
            // substrings in it choose offset presets.
            string ma_cau_tao = poCc.CornerA.Variant;
            // StyleCode is used only by code 6521, where the value 1 switches to stacked symbols
            // from BuildCenterSymbols.
            int num_option = poCc.StyleCode;

            // Geometry of the first hardware item for up to four corners. Each stays null when its
            // corner is absent, and First() throws if a present corner has no hardware.
            RectangleShape shapeA = null;
            RectangleShape shapeB = null;
            RectangleShape shapeC = null;
            RectangleShape shapeD = null;

            if (poCc.CornerA != null)
            {
                shapeA = poCc.CornerA.Hardware.First().Geometry;
            }
            if (poCc.CornerB != null)
            {
                shapeB = poCc.CornerB.Hardware.First().Geometry;
            }
            if (poCc.CornerC != null)
            {
                shapeC = poCc.CornerC.Hardware.First().Geometry;
            }
            if (poCc.CornerD != null)
            {
                shapeD = poCc.CornerD.Hardware.First().Geometry;
            }

            AnchoredGridCell profile = poCc.Profile;

            List<DoorSymbol> arrayBanve = new List<DoorSymbol>();
            List<ArcSegment> _arrayBanveKichthuoc = new List<ArcSegment>();

            // Each entry again carries the part code in Left and the quantity in Top, and every
            // code block is an independent if.
            foreach (FrameBounds item in profile.Points)
            {
                int maPhukien = item.Left;
                int soLuong = item.Top;

                // Recreated on every pass, so no width carries from one entry to the next. Every
                // symbol this method builds itself gets width 0.
                float scale = 1f;
                float symbolWidth = 0f;

                int trangthai_tp = poCc.PanelCount;
                // Host references are read per entry, but they are the same values as in
                // BuildDoorElements: Vertex1.Y, Vertex4.Y, Vertex1.X and Vertex2.X.
                float hphay = poCc.Host.Vertex1.Y;
                float hphay_cuoi = poCc.Host.Vertex4.Y;
                float dbtrai = poCc.Host.Vertex1.X;
                float dbphai = poCc.Host.Vertex2.X;

                #region S100 - au 1

                // Codes 201, 202 and 3911 start with X offset 45 and Y offset 1000. A Variant
                // containing XepTruot sets X to 30. One containing SLIMMQ sets 70 and 900, and
                // because that test runs second it wins when both substrings appear.
                // String.Contains with a string argument is ordinal and case-sensitive.
                if (maPhukien == 201 || maPhukien == 202 || maPhukien == 3911)
                {
                    float offsetX = 45f; // do xa be rong canh can truot
                    float offsetY = 1000; // do xa be cao del nam
                    if (ma_cau_tao.Contains("XepTruot"))
                    {
                        offsetX = 30;
                    }
                    if (ma_cau_tao.Contains("SLIMMQ"))
                    {
                        offsetX = 70;
                        offsetY = 900;
                    }

                    // PanelCount 2, 9 and 11 ignore Options and use CornerA, CornerB and CornerC
                    // with eBenphai. 3, 10 and 12 all use CornerA with eBentrai.
                    if (trangthai_tp == 2)
                    {
                        #region

                        LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerA, offsetX, offsetY, maPhukien, Anchor.eBenphai);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);
                        #endregion
                    }

                    if (trangthai_tp == 9)
                    {
                        #region

                        LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerB, offsetX, offsetY, maPhukien, Anchor.eBenphai);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        #endregion
                    }
                    if (trangthai_tp == 11)
                    {
                        #region

                        LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerC, offsetX, offsetY, maPhukien, Anchor.eBenphai);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        #endregion
                    }

                    if (trangthai_tp == 3 || trangthai_tp == 10 || trangthai_tp == 12)
                    {
                        #region

                        LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerA, offsetX, offsetY, maPhukien, Anchor.eBentrai);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        #endregion
                    }

                    // For PanelCount 4 and 5 the corner and side depend on Options and Layout
                    // together. With eHuong1, Option2 uses the earlier corner on eBenphai and
                    // other layouts the next corner on eBentrai. Any Options value other than
                    // eHuong1 takes the else branch, where those two choices are swapped.
                    if (poCc.Options == DirectionType.eHuong1)
                    {
                        #region huong 1

                        if (trangthai_tp == 4)
                        {
                            if (poCc.Layout == GlassType.Option2)
                            {
                                // With eHuong1 and Option2, PanelCount 4 gives CornerA on
                                // eBenphai; any other layout gives CornerB on eBentrai.
                                LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerA, offsetX, offsetY, maPhukien, Anchor.eBenphai);

                                arrayBanve.AddRange(result.Joints);
                                _arrayBanveKichthuoc.AddRange(result.Segments);
                            }
                            else
                            {
                                LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerB, offsetX, offsetY, maPhukien, Anchor.eBentrai);

                                arrayBanve.AddRange(result.Joints);
                                _arrayBanveKichthuoc.AddRange(result.Segments);
                            }
                        }
                        if (trangthai_tp == 5)
                        {
                            if (poCc.Layout == GlassType.Option2)
                            {
                                LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerB, offsetX, offsetY, maPhukien, Anchor.eBenphai);

                                arrayBanve.AddRange(result.Joints);
                                _arrayBanveKichthuoc.AddRange(result.Segments);
                            }
                            else
                            {
                                LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerC, offsetX, offsetY, maPhukien, Anchor.eBentrai);

                                arrayBanve.AddRange(result.Joints);
                                _arrayBanveKichthuoc.AddRange(result.Segments);
                            }
                        }

                        #endregion
                    }
                    else
                    {
                        #region huong 2

                        if (trangthai_tp == 4)
                        {
                            if (poCc.Layout == GlassType.Option2)
                            {
                                LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerB, offsetX, offsetY, maPhukien, Anchor.eBentrai);

                                arrayBanve.AddRange(result.Joints);
                                _arrayBanveKichthuoc.AddRange(result.Segments);
                            }
                            else
                            {
                                LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerA, offsetX, offsetY, maPhukien, Anchor.eBenphai);

                                arrayBanve.AddRange(result.Joints);
                                _arrayBanveKichthuoc.AddRange(result.Segments);
                            }
                        }
                        if (trangthai_tp == 5)
                        {
                            if (poCc.Layout == GlassType.Option2)
                            {
                                LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerC, offsetX, offsetY, maPhukien, Anchor.eBentrai);

                                arrayBanve.AddRange(result.Joints);
                                _arrayBanveKichthuoc.AddRange(result.Segments);
                            }
                            else
                            {
                                LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerB, offsetX, offsetY, maPhukien, Anchor.eBenphai);

                                arrayBanve.AddRange(result.Joints);
                                _arrayBanveKichthuoc.AddRange(result.Segments);
                            }
                        }

                        #endregion
                    }

                }

                #endregion

                #region Vách

                // Codes 1711, 1721 and 1722 use X offset 31 and Y offset 1000. With eHuong1, 21
                // starts on CornerB and 22/23/25 on CornerD, both eBenphai, and a quantity of
                // exactly 2 adds CornerA on eBentrai. PanelCount 24 gives CornerC plus CornerB for
                // a quantity of 2 in either direction.
                if (maPhukien == 1711 || maPhukien == 1721 || maPhukien == 1722)
                {
                    float offsetX = 31f;
                    float offsetY = 1000;

                    if (poCc.Options == DirectionType.eHuong1)
                    {
                        #region

                        if (trangthai_tp == 21)
                        {
                            LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerB, offsetX, offsetY, maPhukien, Anchor.eBenphai);

                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);

                            if (soLuong == 2)
                            {
                                LayoutResult extra = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerA, offsetX, offsetY, maPhukien, Anchor.eBentrai);

                                arrayBanve.AddRange(extra.Joints);
                                _arrayBanveKichthuoc.AddRange(extra.Segments);
                            }
                        }
                        if (trangthai_tp == 22 || trangthai_tp == 23 || trangthai_tp == 25)
                        {
                            LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerD, offsetX, offsetY, maPhukien, Anchor.eBenphai);

                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);

                            if (soLuong == 2)
                            {
                                LayoutResult extra = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerA, offsetX, offsetY, maPhukien, Anchor.eBentrai);

                                arrayBanve.AddRange(extra.Joints);
                                _arrayBanveKichthuoc.AddRange(extra.Segments);
                            }
                        }
                        if (trangthai_tp == 24)
                        {
                            LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerC, offsetX, offsetY, maPhukien, Anchor.eBentrai);

                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);

                            if (soLuong == 2)
                            {
                                LayoutResult extra = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerB, offsetX, offsetY, maPhukien, Anchor.eBenphai);

                                arrayBanve.AddRange(extra.Joints);
                                _arrayBanveKichthuoc.AddRange(extra.Segments);
                            }
                        }

                        #endregion
                    }
                    else
                    {
                        #region

                        // The other direction starts on CornerA with eBentrai. A quantity of 2
                        // adds CornerB for 21 or CornerD for 22, 23 and 25, on eBenphai.
                        if (trangthai_tp == 21)
                        {
                            LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerA, offsetX, offsetY, maPhukien, Anchor.eBentrai);

                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);

                            if (soLuong == 2)
                            {
                                LayoutResult extra = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerB, offsetX, offsetY, maPhukien, Anchor.eBenphai);

                                arrayBanve.AddRange(extra.Joints);
                                _arrayBanveKichthuoc.AddRange(extra.Segments);
                            }
                        }
                        if (trangthai_tp == 22 || trangthai_tp == 23 || trangthai_tp == 25)
                        {
                            LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerA, offsetX, offsetY, maPhukien, Anchor.eBentrai);

                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);

                            if (soLuong == 2)
                            {
                                LayoutResult extra = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerD, offsetX, offsetY, maPhukien, Anchor.eBenphai);

                                arrayBanve.AddRange(extra.Joints);
                                _arrayBanveKichthuoc.AddRange(extra.Segments);
                            }
                        }
                        if (trangthai_tp == 24)
                        {
                            LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerC, offsetX, offsetY, maPhukien, Anchor.eBentrai);

                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);

                            if (soLuong == 2)
                            {
                                LayoutResult extra = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerB, offsetX, offsetY, maPhukien, Anchor.eBenphai);

                                arrayBanve.AddRange(extra.Joints);
                                _arrayBanveKichthuoc.AddRange(extra.Segments);
                            }
                        }

                        #endregion

                    }

                }

                #endregion

                #region Hộc

                // Code 1732 uses X offset 42 and ignores the quantity. With eHuong1, 21 uses
                // CornerA and 24 uses CornerC, both on eBentrai. Otherwise both go on CornerB with
                // eBenphai.
                if (maPhukien == 1732)
                {
                    float offsetX = 42f;
                    float offsetY = 1000;

                    if (poCc.Options == DirectionType.eHuong1)
                    {
                        #region

                        if (trangthai_tp == 21)
                        {
                            LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerA, offsetX, offsetY, maPhukien, Anchor.eBentrai);

                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);
                        }
                        if (trangthai_tp == 24)
                        {
                            LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerC, offsetX, offsetY, maPhukien, Anchor.eBentrai);

                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);
                        }

                        #endregion
                    }
                    else
                    {
                        #region

                        if (trangthai_tp == 21)
                        {
                            LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerB, offsetX, offsetY, maPhukien, Anchor.eBenphai);

                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);
                        }
                        if (trangthai_tp == 24)
                        {
                            LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerB, offsetX, offsetY, maPhukien, Anchor.eBenphai);

                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);
                        }

                        #endregion

                    }

                }

                #endregion

                #region Chặn cứng - Bẻ ngang

                // Code 1741 places side markers with offset 31 on sub-frames. PanelCount 24 always
                // marks SubFrameA and SubFrameD, and adds SubFrameC only for a quantity of exactly
                // 3. For 24 the two directions make identical calls.
                if (maPhukien == 1741)
                {
                    float offset = 31f;

                    if (poCc.Options == DirectionType.eHuong1)
                    {
                        #region

                        if (trangthai_tp == 21)
                        {
                            LayoutResult result = DrawingBuilder.BuildSideMarkers(poCc.SubFrameA, offset, maPhukien, Anchor.eBentrai);

                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);

                            if (soLuong == 2)
                            {
                                LayoutResult extra = DrawingBuilder.BuildSideMarkers(poCc.SubFrameB, offset, maPhukien, Anchor.eBenphai);

                                arrayBanve.AddRange(extra.Joints);
                                _arrayBanveKichthuoc.AddRange(extra.Segments);
                            }
                        }
                        // With eHuong1, SubFrameA on eBentrai is always marked, and a quantity of
                        // 2 adds SubFrameD. The other direction marks SubFrameD always and adds
                        // SubFrameA.
                        if (trangthai_tp == 22 || trangthai_tp == 23 || trangthai_tp == 25)
                        {
                            LayoutResult result = DrawingBuilder.BuildSideMarkers(poCc.SubFrameA, offset, maPhukien, Anchor.eBentrai);

                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);

                            if (soLuong == 2)
                            {
                                LayoutResult extra = DrawingBuilder.BuildSideMarkers(poCc.SubFrameD, offset, maPhukien, Anchor.eBenphai);

                                arrayBanve.AddRange(extra.Joints);
                                _arrayBanveKichthuoc.AddRange(extra.Segments);
                            }
                        }
                        if (trangthai_tp == 24)
                        {
                            LayoutResult result = DrawingBuilder.BuildSideMarkers(poCc.SubFrameA, offset, maPhukien, Anchor.eBentrai);

                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);

                            LayoutResult second = DrawingBuilder.BuildSideMarkers(poCc.SubFrameD, offset, maPhukien, Anchor.eBenphai);

                            arrayBanve.AddRange(second.Joints);
                            _arrayBanveKichthuoc.AddRange(second.Segments);

                            if (soLuong == 3)
                            {
                                LayoutResult extra = DrawingBuilder.BuildSideMarkers(poCc.SubFrameC, offset, maPhukien, Anchor.eBentrai);

                                arrayBanve.AddRange(extra.Joints);
                                _arrayBanveKichthuoc.AddRange(extra.Segments);
                            }
                        }


                        #endregion
                    }
                    else
                    {
                        #region

                        if (trangthai_tp == 21)
                        {
                            LayoutResult result = DrawingBuilder.BuildSideMarkers(poCc.SubFrameB, offset, maPhukien, Anchor.eBenphai);

                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);

                            if (soLuong == 2)
                            {
                                LayoutResult extra = DrawingBuilder.BuildSideMarkers(poCc.SubFrameA, offset, maPhukien, Anchor.eBentrai);

                                arrayBanve.AddRange(extra.Joints);
                                _arrayBanveKichthuoc.AddRange(extra.Segments);
                            }
                        }
                        if (trangthai_tp == 22 || trangthai_tp == 23 || trangthai_tp == 25)
                        {
                            LayoutResult result = DrawingBuilder.BuildSideMarkers(poCc.SubFrameD, offset, maPhukien, Anchor.eBenphai);

                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);

                            if (soLuong == 2)
                            {
                                LayoutResult extra = DrawingBuilder.BuildSideMarkers(poCc.SubFrameA, offset, maPhukien, Anchor.eBentrai);

                                arrayBanve.AddRange(extra.Joints);
                                _arrayBanveKichthuoc.AddRange(extra.Segments);
                            }
                        }
                        if (trangthai_tp == 24)
                        {
                            LayoutResult result = DrawingBuilder.BuildSideMarkers(poCc.SubFrameA, offset, maPhukien, Anchor.eBentrai);

                            arrayBanve.AddRange(result.Joints);
                            _arrayBanveKichthuoc.AddRange(result.Segments);

                            LayoutResult second = DrawingBuilder.BuildSideMarkers(poCc.SubFrameD, offset, maPhukien, Anchor.eBenphai);

                            arrayBanve.AddRange(second.Joints);
                            _arrayBanveKichthuoc.AddRange(second.Segments);

                            if (soLuong == 3)
                            {
                                LayoutResult extra = DrawingBuilder.BuildSideMarkers(poCc.SubFrameC, offset, maPhukien, Anchor.eBentrai);

                                arrayBanve.AddRange(extra.Joints);
                                _arrayBanveKichthuoc.AddRange(extra.Segments);
                            }
                        }

                        #endregion
                    }

                }

                #endregion

                #region TÀI LIỆU - FULL 3902 - PHỤ KIỆN

                // Code 2801 is handled only for eHuong1, and with any other Options value it adds
                // nothing. X offset is 80 and Y offset 1000. The last BuildCornerMarkers argument
                // is 1f for the main sub-frame and 0 for the second call in 62, 63 and 66.
                if (maPhukien == 2801 &&
                    poCc.Options == DirectionType.eHuong1)
                {
                    #region gia tri than phu kien

                    float offsetX = 80f;
                    float offsetY = 1000;

                    #endregion

                    if (trangthai_tp == 61)
                    {
                        #region

                        // PanelCount 61 marks SubFrameB alone on eBenphai. 62 and 63 add SubFrameD
                        // or SubFrameC on eBentrai.
                        LayoutResult result =
                            DrawingBuilder.BuildCornerMarkers(poCc.SubFrameB, offsetX, offsetY, maPhukien,
                                Anchor.eBenphai, 1f);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        #endregion
                    }
                    if (trangthai_tp == 62)
                    {
                        #region

                        LayoutResult result = DrawingBuilder.BuildCornerMarkers(poCc.SubFrameB,
                            offsetX, offsetY, maPhukien, Anchor.eBenphai, 1f);
                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        LayoutResult second = DrawingBuilder.BuildCornerMarkers(poCc.SubFrameD,
                            offsetX, offsetY, maPhukien, Anchor.eBentrai, 0);
                        arrayBanve.AddRange(second.Joints);
                        _arrayBanveKichthuoc.AddRange(second.Segments);

                        #endregion
                    }
                    if (trangthai_tp == 63)
                    {
                        #region

                        LayoutResult result = DrawingBuilder.BuildCornerMarkers(poCc.SubFrameB,
                            offsetX, offsetY, maPhukien, Anchor.eBenphai, 1f);
                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        LayoutResult second = DrawingBuilder.BuildCornerMarkers(poCc.SubFrameC,
                            offsetX, offsetY, maPhukien, Anchor.eBentrai, 0);
                        arrayBanve.AddRange(second.Joints);
                        _arrayBanveKichthuoc.AddRange(second.Segments);

                        #endregion
                    }

                    if (trangthai_tp == 65)
                    {
                        #region

                        LayoutResult result = DrawingBuilder.BuildCornerMarkers(poCc.SubFrameA, offsetX, offsetY,
                            maPhukien, Anchor.eBentrai, 1f);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        #endregion
                    }
                    if (trangthai_tp == 66)
                    {
                        #region

                        // 66 calls SubFrameA with eBenphai and 0 first, then SubFrameB with
                        // eBentrai and 1f, so its Joints come out in that order.
                        LayoutResult second = DrawingBuilder.BuildCornerMarkers(poCc.SubFrameA, offsetX, offsetY,
                            maPhukien, Anchor.eBenphai, 0);

                        arrayBanve.AddRange(second.Joints);
                        _arrayBanveKichthuoc.AddRange(second.Segments);

                        LayoutResult result = DrawingBuilder.BuildCornerMarkers(poCc.SubFrameB, offsetX, offsetY,
                            maPhukien, Anchor.eBentrai, 1f);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        #endregion

                    }
                }

                #endregion

                #region TÀI LIỆU - FULL 3907

                // Code 2807 is handled only when Options is eHuong2, with X offset 44 and Y offset
                // 785. Its corner and side choices for 61-66 follow the 2801 pattern, but on
                // corners through BuildDoorSideMarkers.
                if (maPhukien == 2807 && poCc.Options == DirectionType.eHuong2)
                {
                    #region gia tri than phu kien

                    float offsetX = 44f;
                    float offsetY = 785;

                    #endregion

                    // 61 gives CornerB on eBenphai. 62 and 63 add CornerD or CornerC on eBentrai.
                    // 65 gives CornerA on eBentrai, and 66 gives CornerA on eBenphai plus CornerB
                    // on eBentrai.
                    if (trangthai_tp == 61)
                    {
                        LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerB, offsetX, offsetY, maPhukien, Anchor.eBenphai);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);
                    }
                    if (trangthai_tp == 62)
                    {
                        LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerB, offsetX, offsetY, maPhukien, Anchor.eBenphai);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        LayoutResult second = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerD, offsetX, offsetY, maPhukien, Anchor.eBentrai);

                        arrayBanve.AddRange(second.Joints);
                        _arrayBanveKichthuoc.AddRange(second.Segments);
                    }
                    if (trangthai_tp == 63)
                    {
                        LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerB, offsetX, offsetY, maPhukien, Anchor.eBenphai);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        LayoutResult second = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerC, offsetX, offsetY, maPhukien, Anchor.eBentrai);

                        arrayBanve.AddRange(second.Joints);
                        _arrayBanveKichthuoc.AddRange(second.Segments);
                    }
                    if (trangthai_tp == 65)
                    {
                        LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerA, offsetX, offsetY, maPhukien, Anchor.eBentrai);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);
                    }
                    if (trangthai_tp == 66)
                    {
                        LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerA, offsetX, offsetY, maPhukien, Anchor.eBenphai);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        LayoutResult second = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerB, offsetX, offsetY, maPhukien, Anchor.eBentrai);

                        arrayBanve.AddRange(second.Joints);
                        _arrayBanveKichthuoc.AddRange(second.Segments);
                    }
                }
                #endregion

                #region TÀI LIỆU - FULL 4502 - PHỤ KIỆN

                // Codes 3001, 3002 and 3003 use BuildCornerMarkersForView on sub-frames with X
                // offset 70, Y offset 1000 and DrawingMode.eBanveTk. PanelCount 4 gives two calls,
                // SubFrameA on eBenphai and SubFrameB on eBentrai.
                if (maPhukien == 3001 || maPhukien == 3002 || maPhukien == 3003)
                {
                    #region gia tri than phu kien

                    float offsetX = 70; // do xa be rong canh can truot
                    float offsetY = 1000; // do xa be cao del nam

                    #endregion

                    if (trangthai_tp == 2) // cho trai vvaf canh phai
                    {
                        // eBanveTk is passed here and for 4501-4504. Codes 5901, 5921, 5922 and
                        // 6201 pass eCahai_ instead.
                        LayoutResult result = DrawingBuilder.BuildCornerMarkersForView(poCc.SubFrameA, offsetX, offsetY, maPhukien, Anchor.eBenphai, DrawingMode.eBanveTk);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);
                    }
                    if (trangthai_tp == 3) // cho phai canh trai
                    {
                        LayoutResult result = DrawingBuilder.BuildCornerMarkersForView(poCc.SubFrameA, offsetX, offsetY, maPhukien, Anchor.eBentrai, DrawingMode.eBanveTk);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);
                    }

                    if (trangthai_tp == 4) // cho giua ket hop
                    {
                        LayoutResult result = DrawingBuilder.BuildCornerMarkersForView(poCc.SubFrameA, offsetX, offsetY, maPhukien, Anchor.eBenphai, DrawingMode.eBanveTk);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        LayoutResult second = DrawingBuilder.BuildCornerMarkersForView(poCc.SubFrameB, offsetX, offsetY, maPhukien, Anchor.eBentrai, DrawingMode.eBanveTk);

                        arrayBanve.AddRange(second.Joints);
                        _arrayBanveKichthuoc.AddRange(second.Segments);
                    }
                }
                #endregion

                #region MẶT LẮP ĐT - BOI MỎ

                // For code 3501 each corner has a default anchor for its side, which its
                // SashMotion can override. eMqPhai turns a default eBenphai into eBentrai, eMqTrai
                // turns a default eBentrai into eBenphai, and eMorut gives eGiuatren. Any other
                // motion keeps the default.
                if (maPhukien == 3501)
                {
                    #region logic

                    float offsetX = 30f; // do xa be rong canh can truot
                    // Y offset is half of CornerA's height, so a height of 2000 gives 1000. The
                    // same value is used for every corner marked below.
                    float offsetY = poCc.CornerA.Height / 2; // do xa be cao del nam

                    if (trangthai_tp == 2) // cho phai
                    {
                        Anchor _eBanve = Anchor.eBenphai;
                        // For PanelCount 2 with SideTypeA eMorut, CornerA is marked with
                        // eGiuatren. With eMqPhai it gets eBentrai, and with anything else
                        // eBenphai.
                        if (poCc.SideTypeA == SashMotion.eMqPhai)
                            _eBanve = Anchor.eBentrai;
                        else if (poCc.SideTypeA == SashMotion.eMorut)
                            _eBanve = Anchor.eGiuatren;

                        LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerA,
                            offsetX, offsetY, maPhukien, _eBanve);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);
                    }

                    if (trangthai_tp == 3) // cho trai
                    {
                        Anchor _eBanve = Anchor.eBentrai;
                        if (poCc.SideTypeA == SashMotion.eMqTrai)
                            _eBanve = Anchor.eBenphai;
                        else if (poCc.SideTypeA == SashMotion.eMorut)
                            _eBanve = Anchor.eGiuatren;

                        LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerA, offsetX,
                            offsetY, maPhukien, _eBanve);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);
                    }

                    // PanelCount 4 marks CornerA, by default eBenphai, and CornerB, by default
                    // eBentrai, each with its own SideType override.
                    if (trangthai_tp == 4) // cho phai va trai
                    {
                        Anchor _eBanve_a = Anchor.eBenphai;
                        Anchor _eBanve_b = Anchor.eBentrai;
                        if (poCc.SideTypeA == SashMotion.eMqPhai)
                            _eBanve_a = Anchor.eBentrai;
                        else if (poCc.SideTypeA == SashMotion.eMorut)
                            _eBanve_a = Anchor.eGiuatren;

                        if (poCc.SideTypeB == SashMotion.eMqTrai)
                            _eBanve_b = Anchor.eBenphai;
                        else if (poCc.SideTypeB == SashMotion.eMorut)
                            _eBanve_b = Anchor.eGiuatren;

                        LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerA,
                            offsetX, offsetY, maPhukien, _eBanve_a);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        LayoutResult second = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerB,
                            offsetX, offsetY, maPhukien, _eBanve_b);

                        arrayBanve.AddRange(second.Joints);
                        _arrayBanveKichthuoc.AddRange(second.Segments);
                    }

                    // PanelCount 5 marks all four corners. A and B default to eBenphai and test
                    // for eMqPhai; C and D default to eBentrai and test for eMqTrai.
                    if (trangthai_tp == 5) // cho giua ket hop
                    {
                        Anchor _eBanve_a = Anchor.eBenphai;
                        Anchor _eBanve_b = Anchor.eBenphai;
                        Anchor _eBanve_c = Anchor.eBentrai;
                        Anchor _eBanve_d = Anchor.eBentrai;

                        if (poCc.SideTypeA == SashMotion.eMqPhai)
                            _eBanve_a = Anchor.eBentrai;
                        else if (poCc.SideTypeA == SashMotion.eMorut)
                            _eBanve_a = Anchor.eGiuatren;

                        if (poCc.SideTypeB == SashMotion.eMqPhai)
                            _eBanve_b = Anchor.eBentrai;
                        else if (poCc.SideTypeB == SashMotion.eMorut)
                            _eBanve_b = Anchor.eGiuatren;

                        if (poCc.SideTypeC == SashMotion.eMqTrai)
                            _eBanve_c = Anchor.eBenphai;
                        else if (poCc.SideTypeC == SashMotion.eMorut)
                            _eBanve_c = Anchor.eGiuatren;

                        if (poCc.SideTypeD == SashMotion.eMqTrai)
                            _eBanve_d = Anchor.eBenphai;
                        else if (poCc.SideTypeD == SashMotion.eMorut)
                            _eBanve_d = Anchor.eGiuatren;

                        LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerA,
                            offsetX, offsetY, maPhukien, _eBanve_a);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        LayoutResult second = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerB,
                            offsetX, offsetY, maPhukien, _eBanve_b);

                        arrayBanve.AddRange(second.Joints);
                        _arrayBanveKichthuoc.AddRange(second.Segments);

                        LayoutResult third = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerC,
                            offsetX, offsetY, maPhukien, _eBanve_c);

                        arrayBanve.AddRange(third.Joints);
                        _arrayBanveKichthuoc.AddRange(third.Segments);

                        LayoutResult fourth = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerD,
                            offsetX, offsetY, maPhukien, _eBanve_d);

                        arrayBanve.AddRange(fourth.Joints);
                        _arrayBanveKichthuoc.AddRange(fourth.Segments);
                    }

                    // PanelCount 11 marks three corners that all default to eBenphai. PanelCount
                    // 12 below is the eBentrai counterpart, testing for eMqTrai.
                    if (trangthai_tp == 11) // cho giua ket hop
                    {
                        Anchor _eBanve_a = Anchor.eBenphai;
                        Anchor _eBanve_b = Anchor.eBenphai;
                        Anchor _eBanve_c = Anchor.eBenphai;

                        if (poCc.SideTypeA == SashMotion.eMqPhai)
                            _eBanve_a = Anchor.eBentrai;
                        else if (poCc.SideTypeA == SashMotion.eMorut)
                            _eBanve_a = Anchor.eGiuatren;

                        if (poCc.SideTypeB == SashMotion.eMqPhai)
                            _eBanve_b = Anchor.eBentrai;
                        else if (poCc.SideTypeB == SashMotion.eMorut)
                            _eBanve_b = Anchor.eGiuatren;

                        if (poCc.SideTypeC == SashMotion.eMqPhai)
                            _eBanve_c = Anchor.eBentrai;
                        else if (poCc.SideTypeC == SashMotion.eMorut)
                            _eBanve_c = Anchor.eGiuatren;

                        LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerA,
                            offsetX, offsetY, maPhukien, _eBanve_a);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        LayoutResult second = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerB,
                            offsetX, offsetY, maPhukien, _eBanve_b);

                        arrayBanve.AddRange(second.Joints);
                        _arrayBanveKichthuoc.AddRange(second.Segments);

                        LayoutResult third = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerC,
                            offsetX, offsetY, maPhukien, _eBanve_c);

                        arrayBanve.AddRange(third.Joints);
                        _arrayBanveKichthuoc.AddRange(third.Segments);
                    }

                    if (trangthai_tp == 12) // cho giua ket hop
                    {
                        Anchor _eBanve_a = Anchor.eBentrai;
                        Anchor _eBanve_b = Anchor.eBentrai;
                        Anchor _eBanve_c = Anchor.eBentrai;

                        if (poCc.SideTypeA == SashMotion.eMqTrai)
                            _eBanve_a = Anchor.eBenphai;
                        else if (poCc.SideTypeA == SashMotion.eMorut)
                            _eBanve_a = Anchor.eGiuatren;

                        if (poCc.SideTypeB == SashMotion.eMqTrai)
                            _eBanve_b = Anchor.eBenphai;
                        else if (poCc.SideTypeB == SashMotion.eMorut)
                            _eBanve_b = Anchor.eGiuatren;

                        if (poCc.SideTypeC == SashMotion.eMqTrai)
                            _eBanve_c = Anchor.eBenphai;
                        else if (poCc.SideTypeC == SashMotion.eMorut)
                            _eBanve_c = Anchor.eGiuatren;

                        LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerA,
                            offsetX, offsetY, maPhukien, _eBanve_a);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        LayoutResult second = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerB,
                            offsetX, offsetY, maPhukien, _eBanve_b);

                        arrayBanve.AddRange(second.Joints);
                        _arrayBanveKichthuoc.AddRange(second.Segments);

                        LayoutResult third = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerC,
                            offsetX, offsetY, maPhukien, _eBanve_c);

                        arrayBanve.AddRange(third.Joints);
                        _arrayBanveKichthuoc.AddRange(third.Segments);
                    }

                    // PanelCount 15 overrides both offsets for this entry. X becomes half of
                    // SubFrameB's width and Y becomes 30, anchored eGiuaduoi on CornerB. A
                    // SubFrameB width of 800 gives X 400.
                    if (trangthai_tp == 15) // boi mo
                    {
                        offsetX = poCc.SubFrameB.Width / 2;
                        offsetY = 30f;

                        LayoutResult result = DrawingBuilder.BuildDoorSideMarkers(poCc.CornerB,
                            offsetX, offsetY, maPhukien, Anchor.eGiuaduoi);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);
                    }

                    #endregion
                }
                #endregion

                #region TÀI LIỆU - FULL 4001-CHỐT
                // Codes 4001 and 4002 use BuildBottomCornerMarkers with X offset 0 and Y offset
                // 1000. 41-44 mark shapeA, shapeB, shapeC or shapeD on eBenphai. 51 and 52 each
                // mark two neighbouring shapes on opposite sides.
                if (maPhukien == 4001 || maPhukien == 4002)
                {
                    #region gia tri than phu kien

                    float offsetX = 0;
                    float offsetY = 1000;

                    #endregion

                    // PanelCount 31, 32, 33 and 34 all produce the same single call.
                    if (trangthai_tp == 31 || trangthai_tp == 32 || trangthai_tp == 33 ||
                        trangthai_tp == 34)
                    {
                        #region

                        // NOTE: CHO TRÁI | CHEN TAM CANH TRAI
                        LayoutResult result = DrawingBuilder.BuildBottomCornerMarkers(shapeA, offsetX,
                            offsetY, maPhukien, Anchor.eBentrai);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        #endregion
                    }

                    if (trangthai_tp == 41)
                    {
                        #region

                        LayoutResult result = DrawingBuilder.BuildBottomCornerMarkers(shapeA, offsetX,
                            offsetY, maPhukien, Anchor.eBenphai);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        #endregion
                    }

                    if (trangthai_tp == 42)
                    {
                        #region

                        LayoutResult result = DrawingBuilder.BuildBottomCornerMarkers(shapeB, offsetX,
                            offsetY, maPhukien, Anchor.eBenphai);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        #endregion
                    }

                    if (trangthai_tp == 43)
                    {
                        #region

                        LayoutResult result = DrawingBuilder.BuildBottomCornerMarkers(shapeC, offsetX,
                            offsetY, maPhukien, Anchor.eBenphai);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        #endregion
                    }
                    if (trangthai_tp == 44)
                    {
                        #region

                        LayoutResult result = DrawingBuilder.BuildBottomCornerMarkers(shapeD, offsetX,
                            offsetY, maPhukien, Anchor.eBenphai);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        #endregion
                    }

                    // 51 pairs shapeA on eBenphai with shapeB on eBentrai. 52 shifts the pair to
                    // shapeB and shapeC.
                    if (trangthai_tp == 51)
                    {
                        #region

                        LayoutResult result = DrawingBuilder.BuildBottomCornerMarkers(shapeA, offsetX,
                            offsetY, maPhukien, Anchor.eBenphai);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        LayoutResult second = DrawingBuilder.BuildBottomCornerMarkers(shapeB, offsetX,
                            offsetY, maPhukien, Anchor.eBentrai);

                        arrayBanve.AddRange(second.Joints);
                        _arrayBanveKichthuoc.AddRange(second.Segments);

                        #endregion
                    }

                    if (trangthai_tp == 52)
                    {
                        #region

                        LayoutResult result = DrawingBuilder.BuildBottomCornerMarkers(shapeB, offsetX,
                            offsetY, maPhukien, Anchor.eBenphai);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        LayoutResult second = DrawingBuilder.BuildBottomCornerMarkers(shapeC, offsetX,
                            offsetY, maPhukien, Anchor.eBentrai);

                        arrayBanve.AddRange(second.Joints);
                        _arrayBanveKichthuoc.AddRange(second.Segments);

                        #endregion
                    }
                }
                #endregion

                #region TÀI LIỆU - FULL 4502 - PHỤ KIỆN

                // Codes 4501 to 4504 follow the 3001-3003 pattern on shapeA and shapeB instead of
                // sub-frames, with X offset 80 and Y offset 900.
                if (maPhukien == 4501 || maPhukien == 4502 || maPhukien == 4503 || maPhukien == 4504)
                {
                    #region gia tri than phu kien

                    float offsetX = 80; // do xa be rong canh can truot
                    float offsetY = 900; // do xa be cao del nam

                    #endregion

                    if (trangthai_tp == 2) // cho trai vvaf canh phai
                    {
                        LayoutResult result = DrawingBuilder.BuildCornerMarkersForView(shapeA, offsetX,
                            offsetY, maPhukien, Anchor.eBenphai, DrawingMode.eBanveTk);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);
                    }
                    if (trangthai_tp == 3) // cho phai canh trai
                    {
                        LayoutResult result = DrawingBuilder.BuildCornerMarkersForView(shapeA, offsetX,
                            offsetY, maPhukien, Anchor.eBentrai, DrawingMode.eBanveTk);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);
                    }

                    if (trangthai_tp == 4) // cho giua ket hop
                    {
                        LayoutResult result = DrawingBuilder.BuildCornerMarkersForView(shapeA,
                            offsetX, offsetY, maPhukien, Anchor.eBenphai, DrawingMode.eBanveTk);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        LayoutResult second = DrawingBuilder.BuildCornerMarkersForView(shapeB,
                            offsetX, offsetY, maPhukien, Anchor.eBentrai, DrawingMode.eBanveTk);

                        arrayBanve.AddRange(second.Joints);
                        _arrayBanveKichthuoc.AddRange(second.Segments);
                    }
                }
                #endregion

                #region phu kien

                // Code 5901 gives one call on shapeA with X offset 50 and Y offset 900. It uses
                // eBenphai for 31 and eBentrai for 41.
                if (maPhukien == 5901)
                {
                    float offsetX = 50; // do xa be rong canh can truot
                    float offsetY = 900; // do xa be cao del nam

                    if (trangthai_tp == 31) // cho noi chan canh phai
                    {
                        LayoutResult result = DrawingBuilder.BuildCornerMarkersForView(shapeA, offsetX,
                            offsetY, maPhukien, Anchor.eBenphai, DrawingMode.eCahai_);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);
                    }
                    if (trangthai_tp == 41) // cho noi chan canh trai
                    {
                        LayoutResult result = DrawingBuilder.BuildCornerMarkersForView(shapeA, offsetX,
                            offsetY, maPhukien, Anchor.eBentrai, DrawingMode.eCahai_);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);
                    }
                }
                #endregion

                #region phu kien

                // Code 5921 makes exactly the same calls as 5901, differing only in the part code
                // passed.
                if (maPhukien == 5921)
                {
                    float offsetX = 50; // do xa be rong canh can truot
                    float offsetY = 900; // do xa be cao del nam

                    if (trangthai_tp == 31) // cho phai mo
                    {
                        LayoutResult result = DrawingBuilder.BuildCornerMarkersForView(shapeA, offsetX,
                            offsetY, maPhukien, Anchor.eBenphai, DrawingMode.eCahai_);
                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);
                    }
                    if (trangthai_tp == 41) // cho trai mo
                    {
                        LayoutResult result = DrawingBuilder.BuildCornerMarkersForView(shapeA, offsetX,
                            offsetY, maPhukien, Anchor.eBentrai, DrawingMode.eCahai_);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);
                    }
                }
                #endregion

                #region phu kien

                // Code 5922 responds only to PanelCount 51. It marks shapeA on eBenphai and shapeB
                // on eBentrai.
                if (maPhukien == 5922)
                {
                    float offsetX = 50;
                    float offsetY = 900;

                    if (trangthai_tp == 51) // cho phai trai mo
                    {
                        LayoutResult result = DrawingBuilder.BuildCornerMarkersForView(shapeA, offsetX,
                            offsetY, maPhukien, Anchor.eBenphai, DrawingMode.eCahai_);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                        LayoutResult second = DrawingBuilder.BuildCornerMarkersForView(shapeB, offsetX,
                            offsetY, maPhukien, Anchor.eBentrai, DrawingMode.eCahai_);

                        arrayBanve.AddRange(second.Joints);
                        _arrayBanveKichthuoc.AddRange(second.Segments);
                    }
                }
                #endregion

                #region VVIP truot dam - depno
                // Code 5341 places two symbols 33 inside the host edge, at hphay + 300 and
                // hphay_cuoi - 290. Each gets a vertical dimension to shapeA's nearer top or
                // bottom edge. hphay 0, hphay_cuoi 2200 and dbtrai 0 give points (33, 300) and
                // (33, 1910).
                if (maPhukien == 5341)//truot dam
                {
                    float offsetTop = 300f;
                    float offsetBottom = 290f;
                    float offsetSide = 33f;

                    if (trangthai_tp == 2)//cho trai
                    {
                        PointF _point1 = new PointF(dbtrai + offsetSide, hphay + offsetTop);
                        DoorSymbol bv = new DoorSymbol(_point1, Anchor.eBentrai, maPhukien, symbolWidth);

                        PointF _point2 = new PointF(dbtrai + offsetSide, hphay_cuoi - offsetBottom);
                        DoorSymbol bv1 = new DoorSymbol(_point2, Anchor.eBentrai, maPhukien, symbolWidth);

                        arrayBanve.Add(bv);
                        arrayBanve.Add(bv1);

                        // From shapeA's top edge Y at the symbol's X to the upper symbol; the next
                        // one runs from the lower symbol to shapeA's bottom edge. Both are tagged
                        // eCanhcuaN and anchored eBenphai.
                        ArcSegment _kt1 = new ArcSegment(
                                            new PointF(_point1.X, shapeA.TopLeft.Y),
                                            _point1, 0f,
                                            Dimension.eKichthuocDung, Anchor.eBenphai,
                                            DoorType.eCanhcuaN, scale, DrawingMode.eCahai_, 1);
                        ArcSegment _kt2 = new ArcSegment(_point2,
                                            new PointF(_point2.X, shapeA.BottomLeft.Y), 0f,
                                            Dimension.eKichthuocDung, Anchor.eBenphai,
                                            DoorType.eCanhcuaN, scale, DrawingMode.eCahai_, 1);

                        _arrayBanveKichthuoc.Add(_kt1);
                        _arrayBanveKichthuoc.Add(_kt2);
                    }
                    if (trangthai_tp == 3)//cho phai
                    {
                        // Mirror for PanelCount 3, measured from dbphai, with the dimensions
                        // anchored eBentrai and taken to shapeA's right-hand corners.
                        PointF _point1 = new PointF(dbphai - offsetSide, hphay + offsetTop);
                        DoorSymbol bv = new DoorSymbol(_point1, Anchor.eBenphai, maPhukien, symbolWidth);

                        PointF _point2 = new PointF(dbphai - offsetSide, hphay_cuoi - offsetBottom);
                        DoorSymbol bv1 = new DoorSymbol(_point2, Anchor.eBenphai, maPhukien, symbolWidth);


                        arrayBanve.Add(bv);
                        arrayBanve.Add(bv1);

                        ArcSegment _kt1 = new ArcSegment(
                               new PointF(_point1.X, shapeA.TopRight.Y),
                               _point1, 0f,
                               Dimension.eKichthuocDung, Anchor.eBentrai,
                               DoorType.eCanhcuaN, scale, DrawingMode.eCahai_, 1);
                        ArcSegment _kt2 = new ArcSegment(_point2,
                                            new PointF(_point2.X, shapeA.BottomRight.Y), 0f,
                                            Dimension.eKichthuocDung, Anchor.eBentrai,
                                            DoorType.eCanhcuaN, scale, DrawingMode.eCahai_, 1);

                        _arrayBanveKichthuoc.Add(_kt1);
                        _arrayBanveKichthuoc.Add(_kt2);

                    }
                }

                if (maPhukien == 5342 || maPhukien == 5361 || maPhukien == 5382)//truot dam + tay net
                {
                    float offsetTop = 300f;
                    float offsetBottom = 290f;
                    float dimOffset = 75f;
                    float offsetSide = 26f;

                    if (maPhukien == 5361)
                    {
                        offsetSide = 24f;
                    }
                    if (maPhukien == 5382)
                    {
                        offsetSide = 22f;
                    }

                    if (trangthai_tp == 2)//cho trai
                    {
                        // shapeA.TopLeft.X 100 with code 5342 puts both symbols at X 126, at hphay
                        // + 300 and hphay_cuoi - 290.
                        PointF _point1 = new PointF(shapeA.TopLeft.X + offsetSide, hphay + offsetTop);
                        DoorSymbol bv = new DoorSymbol(_point1, Anchor.eBentrai, maPhukien, symbolWidth);

                        PointF _point2 = new PointF(shapeA.TopLeft.X + offsetSide, hphay_cuoi - offsetBottom);
                        DoorSymbol bv1 = new DoorSymbol(_point2, Anchor.eBentrai, maPhukien, symbolWidth);

                        arrayBanve.Add(bv);
                        arrayBanve.Add(bv1);

                        // Kich thuoc.

                        PointF _point3 = new PointF(_point1.X - dimOffset, _point1.Y);
                        // _point3 and _point4 are the symbol points moved 75 in X, minus here and
                        // plus in the PanelCount 3 case. The frame-relative dimensions therefore
                        // lie on their own vertical line apart from the shapeA ones. _pointa and
                        // _pointb project them onto hphay and hphay_cuoi.
                        PointF _point4 = new PointF(_point2.X - dimOffset, _point2.Y);

                        PointF _pointa = new PointF(_point3.X, hphay);
                        PointF _pointb = new PointF(_point4.X, hphay_cuoi);


                        // With hphay 0 and shapeA.TopLeft.Y 50, the upper symbol at Y 300 gets 250
                        // in this dimension and 300 in the frame dimension built from _pointa.
                        ArcSegment _kt1 = new ArcSegment(
                            new PointF(_point1.X, shapeA.TopLeft.Y),
                            _point1, 0f,
                            Dimension.eKichthuocDung, Anchor.eBenphai,
                            DoorType.eCanhcuaN, scale, DrawingMode.eCahai_, 1);

                        ArcSegment _kt2 = new ArcSegment(_point2,
                            new PointF(_point2.X, shapeA.BottomLeft.Y), 0f,
                            Dimension.eKichthuocDung, Anchor.eBenphai,
                            DoorType.eCanhcuaN, scale, DrawingMode.eCahai_, 1);

                        ArcSegment _kt3 = new ArcSegment(
                            _pointa, _point3, 0f,
                            Dimension.eKichthuocDung, Anchor.eBentrai,
                            DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);
                        ArcSegment _kt4 = new ArcSegment(_point4,
                            _pointb, 0f, Dimension.eKichthuocDung,
                            Anchor.eBentrai, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);

                        _arrayBanveKichthuoc.Add(_kt1);
                        _arrayBanveKichthuoc.Add(_kt2);
                        _arrayBanveKichthuoc.Add(_kt3);
                        _arrayBanveKichthuoc.Add(_kt4);

                    }
                    if (trangthai_tp == 3)//cho phai
                    {
                        PointF _point1 = new PointF(shapeA.TopRight.X - offsetSide, hphay + offsetTop);
                        DoorSymbol bv = new DoorSymbol(_point1, Anchor.eBenphai, maPhukien, symbolWidth);

                        PointF _point2 = new PointF(shapeA.TopRight.X - offsetSide, hphay_cuoi - offsetBottom);
                        DoorSymbol bv1 = new DoorSymbol(_point2, Anchor.eBenphai, maPhukien, symbolWidth);

                        arrayBanve.Add(bv);
                        arrayBanve.Add(bv1);



                        PointF _point3 = new PointF(_point1.X + dimOffset, _point1.Y);
                        PointF _point4 = new PointF(_point2.X + dimOffset, _point2.Y);

                        PointF _pointa = new PointF(_point3.X, hphay);
                        PointF _pointb = new PointF(_point4.X, hphay_cuoi);


                        ArcSegment _kt1 = new ArcSegment(
                           new PointF(_point1.X, shapeA.TopRight.Y),
                           _point1, 0f,
                           Dimension.eKichthuocDung, Anchor.eBentrai,
                           DoorType.eCanhcuaN, scale, DrawingMode.eCahai_, 1);

                        ArcSegment _kt2 = new ArcSegment(_point2,
                            new PointF(_point2.X, shapeA.BottomRight.Y), 0f,
                            Dimension.eKichthuocDung, Anchor.eBentrai,
                            DoorType.eCanhcuaN, scale, DrawingMode.eCahai_, 1);

                        ArcSegment _kt3 = new ArcSegment(
                            _pointa, _point3, 0f,
                            Dimension.eKichthuocDung, Anchor.eBenphai,
                            DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);
                        ArcSegment _kt4 = new ArcSegment(_point4,
                            _pointb, 0f, Dimension.eKichthuocDung,
                            Anchor.eBenphai, DoorType.eKhungbaoN_, scale, DrawingMode.eCahai_, 1);

                        _arrayBanveKichthuoc.Add(_kt1);
                        _arrayBanveKichthuoc.Add(_kt2);
                        _arrayBanveKichthuoc.Add(_kt3);
                        _arrayBanveKichthuoc.Add(_kt4);

                    }
                }

                #endregion

                #region phu kien TRƯỢT CỬA MỘT CÁNH
                // Code 6201 uses X offset 50 and Y offset 800 on shapeA. PanelCount 2 and 31
                // anchor eBenphai, and 3 and 41 anchor eBentrai.
                if (maPhukien == 6201)
                {
                    #region phu kien than

                    float offsetX = 50;
                    float offsetY = 800;

                    #endregion

                    #region logic

                    if (trangthai_tp == 2 || trangthai_tp == 31) // cho phai
                    {
                        LayoutResult result = DrawingBuilder.BuildCornerMarkersForView(shapeA, offsetX,
                            offsetY, maPhukien, Anchor.eBenphai, DrawingMode.eCahai_);
                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);

                    }
                    if (trangthai_tp == 3 || trangthai_tp == 41) // cho trai
                    {
                        LayoutResult result = DrawingBuilder.BuildCornerMarkersForView(shapeA, offsetX,
                            offsetY, maPhukien, Anchor.eBentrai, DrawingMode.eCahai_);
                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);
                    }

                    #endregion
                }
                #endregion

                #region THANH HÀNG RÀO
                if (maPhukien == 6501)
                {
                    // Code 6501 ignores PanelCount and stacks soLuong identical symbols at
                    // SubFrameA's centre.
                    List<DoorSymbol> _arrayBanve01 = BuildCenterSymbols(maPhukien, soLuong,
                        poCc);
                    arrayBanve.AddRange(_arrayBanve01);
                }
                #endregion

                #region BÙ THANH HÀNG RÀO
                // Code 6521 places symbols 25 from a host side edge, at hphay + 300 and hphay_cuoi
                // - 302. When StyleCode is 1 it stacks soLuong centre symbols instead.
                if (maPhukien == 6521)
                {
                    #region phu kien than

                    float offsetTop = 300;
                    float offsetBottom = 302;
                    float offsetSide = 25;

                    #endregion

                    // For PanelCount 31 and 3 the first pair is placed from dbtrai, at dbtrai +
                    // 25, and a quantity of exactly 4 adds a pair at dbphai - 25.
                    if (trangthai_tp == 31 || trangthai_tp == 3)//cho phai
                    {
                        if (num_option == 1) // bo 1 cai
                        {
                            List<DoorSymbol> symbols = BuildCenterSymbols(maPhukien, soLuong,
                                poCc);

                            arrayBanve.AddRange(symbols);
                        }
                        else
                        {
                            // lap nhieu cai thi phai ket hop voi logic do
                            DoorSymbol topSymbol = new DoorSymbol(
                                new PointF(dbtrai + offsetSide, hphay + offsetTop),
                                Anchor.eGiuatam, maPhukien, symbolWidth);

                            DoorSymbol bottomSymbol = new DoorSymbol(
                                new PointF(dbtrai + offsetSide, hphay_cuoi - offsetBottom),
                                Anchor.eGiuatam, maPhukien, symbolWidth);

                            arrayBanve.Add(topSymbol);
                            arrayBanve.Add(bottomSymbol);

                            if (soLuong == 4)
                            {
                                DoorSymbol topSymbol2 = new DoorSymbol(
                                    new PointF(dbphai - offsetSide, hphay + offsetTop),
                                    Anchor.eGiuatam, maPhukien, symbolWidth);

                                DoorSymbol bottomSymbol2 = new DoorSymbol(
                                    new PointF(dbphai - offsetSide, hphay_cuoi - offsetBottom),
                                    Anchor.eGiuatam, maPhukien, symbolWidth);

                                arrayBanve.Add(topSymbol2);
                                arrayBanve.Add(bottomSymbol2);
                            }
                        }
                    }

                    // For PanelCount 41 and 2 the first pair is at dbphai - 25. A quantity of
                    // exactly 4 adds a pair at dbtrai + 25, so the result matches the other branch
                    // with the pairs in reverse order.
                    if (trangthai_tp == 41 || trangthai_tp == 2) //cho trai
                    {
                        if (num_option == 1) // bo 1 cai
                        {
                            List<DoorSymbol> symbols = BuildCenterSymbols(maPhukien, soLuong,
                                poCc);


                            arrayBanve.AddRange(symbols);
                        }
                        else
                        {
                            // lap nhieu cai thi phai ket hop voi logic do
                            DoorSymbol topSymbol = new DoorSymbol(
                                new PointF(dbphai - offsetSide, hphay + offsetTop),
                                Anchor.eGiuatam, maPhukien, symbolWidth);

                            DoorSymbol bottomSymbol = new DoorSymbol(
                                new PointF(dbphai - offsetSide, hphay_cuoi - offsetBottom),
                                Anchor.eGiuatam, maPhukien, symbolWidth);

                            arrayBanve.Add(topSymbol);
                            arrayBanve.Add(bottomSymbol);

                            if (soLuong == 4)
                            {
                                DoorSymbol topSymbol2 = new DoorSymbol(
                                    new PointF(dbtrai + offsetSide, hphay + offsetTop), Anchor.eGiuatam, maPhukien, symbolWidth);

                                DoorSymbol bottomSymbol2 = new DoorSymbol(
                                    new PointF(dbtrai + offsetSide, hphay_cuoi - offsetBottom),
                                    Anchor.eGiuatam, maPhukien, symbolWidth);

                                arrayBanve.Add(topSymbol2);
                                arrayBanve.Add(bottomSymbol2);
                            }
                        }
                    }
                }
                #endregion

                #region HỢP KÍN
                // Code 6581, like 6501, ignores PanelCount and stacks soLuong symbols at
                // SubFrameA's centre.
                if (maPhukien == 6581)
                {
                    List<DoorSymbol> symbols = BuildCenterSymbols(maPhukien, soLuong,
                        poCc);
                    arrayBanve.AddRange(symbols);
                }
                #endregion

                #region phu kien thep ghep cua dai
                // Codes 8001 and 8501 are handled only for PanelCount 1. They pass shapeA and the
                // quantity to the top-row and bottom-row builders.
                if (maPhukien == 8001)
                {
                    if (trangthai_tp == 1)
                    {
                        LayoutResult result = DrawingBuilder.BuildRowMarkersTop(shapeA, maPhukien, soLuong);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);
                    }

                }

                if (maPhukien == 8501)
                {
                    if (trangthai_tp == 1)
                    {
                        LayoutResult result = DrawingBuilder.BuildRowMarkersBottom(shapeA, maPhukien, soLuong);

                        arrayBanve.AddRange(result.Joints);
                        _arrayBanveKichthuoc.AddRange(result.Segments);
                    }
                }
                #endregion

            }

            // Returns everything gathered across all entries in entry order. No ModelState value
            // is changed by this method.
            return new LayoutResult(arrayBanve, _arrayBanveKichthuoc);
        }

    }
}
