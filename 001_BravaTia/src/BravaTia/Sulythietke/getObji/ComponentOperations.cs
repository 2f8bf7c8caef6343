/*
 * Rebuilds lists of door elements after a leaf or outline edit; each public method walks the input
 * list in order and returns a new list. TransformComponents maps each element's four corners
 * through one line projection chosen by axis, while the two Cut methods rebuild only elements
 * whose edge lies on the old leaf's start line and whose span overlaps the leaf's pivot range,
 * moving that edge onto the new leaf. The two Clone methods copy geometry unchanged. A rebuilt
 * element is always built first through the DoorElement constructor, then its handle, companion,
 * fittings and grips are rebuilt by helper classes that take the new element as input, and
 * CopyBracket runs last. Untouched elements in the Cut methods are passed through as the same
 * instances, so the result can mix old and new objects.
 */
using System.Collections.Generic;
using System.Drawing;
using BravaTia.ThanhphanHecua;
using BravaTia.SulyToado;


namespace BravaTia.Sulythietke.getObji
{
    /// <summary>
    /// Holds no fields; every method is static and works only on its arguments, so nothing is
    /// shared between calls.
    /// </summary>
    public class ComponentOperations
    {
        //Di chuyển dọc
        public static List<DoorElement> TransformComponents(DoorOutline outline,
            List<DoorElement> elements, Mode axis,
            float ratio, PointF basePoint, float offset)
        {
            // Gets one entry per input element, in input order; an empty input gives an empty
            // list.
            List<DoorElement> result = new List<DoorElement>(); //List kết quả
            // Declared outside the loop but reassigned on every pass, so no value carries over
            // from one element to the next.
            DoorElement newElement = null;
            foreach (DoorElement element in elements)
            {
                // All four corners start at ModelState.OriginPoint, and only the three axis tests
                // below replace them; any other Mode value leaves every corner at that point.
                PointF temp_p0 = ModelState.OriginPoint;
                PointF temp_p3 = ModelState.OriginPoint;
                PointF temp_p4 = ModelState.OriginPoint;
                PointF temp_p7 = ModelState.OriginPoint;
                // The same ratio, basePoint and offset are applied to all four corners, so the
                // whole outline follows one mapping along X and keeps its corner order.
                if (axis == Mode.Horizontal2)
                {
                    temp_p0 = GeometryBuilder.ComputeXOnLine(ratio, basePoint, element.CornerA, offset);
                    temp_p3 = GeometryBuilder.ComputeXOnLine(ratio, basePoint, element.CornerB, offset);
                    temp_p4 = GeometryBuilder.ComputeXOnLine(ratio, basePoint, element.CornerC, offset);
                    temp_p7 = GeometryBuilder.ComputeXOnLine(ratio, basePoint, element.CornerD, offset);
                }
                // Same as the Horizontal2 branch but projects along Y through ComputeYOnLine.
                if (axis == Mode.Vertical)
                {
                    temp_p0 = GeometryBuilder.ComputeYOnLine(ratio, basePoint, element.CornerA, offset);
                    temp_p3 = GeometryBuilder.ComputeYOnLine(ratio, basePoint, element.CornerB, offset);
                    temp_p4 = GeometryBuilder.ComputeYOnLine(ratio, basePoint, element.CornerC, offset);
                    temp_p7 = GeometryBuilder.ComputeYOnLine(ratio, basePoint, element.CornerD, offset);
                }
                // With Mode.None the corners are kept as they are, so only the inner points and
                // attached parts are rebuilt from the source element.
                if (axis == Mode.None)
                {
                    temp_p0 = element.CornerA;
                    temp_p3 = element.CornerB;
                    temp_p4 = element.CornerC;
                    temp_p7 = element.CornerD;
                }
                // Each inner point is derived from its corner with the two deltas of the sides
                // meeting there: A with DeltaA and DeltaD, B with DeltaA and DeltaB, C with DeltaB
                // and DeltaC, D with DeltaC and DeltaD. The inner outline therefore keeps the
                // source insets rather than being projected on its own.
                PointF temp_p1 = PointCalculator.OffsetPoint(temp_p0, element.DeltaA, element.DeltaD);
                PointF temp_p2 = PointCalculator.OffsetPointLeftDown(temp_p3, element.DeltaA, element.DeltaB);
                PointF temp_p5 = PointCalculator.OffsetPointLeftUp(temp_p4, element.DeltaB, element.DeltaC);
                PointF temp_p6 = PointCalculator.OffsetPointRightUp(temp_p7, element.DeltaC, element.DeltaD);
                // Option6 is written to the copy as Option0; the source element's state is not
                // changed.
                MullionStyle tempState = element.ElementState;
                if (tempState == MullionStyle.Option6)
                {
                    tempState = MullionStyle.Option0;
                }
                //Tạo pkinhmoi
                newElement = new DoorElement(outline, temp_p0, temp_p3, temp_p4, temp_p7, temp_p1, temp_p2, temp_p5, temp_p6,
                    element.TopThickness, element.RightThickness, element.BottomThickness, element.LeftThickness, element.InnerTopOffset,
                    element.InnerRightOffset, element.InnerBottomOffset, element.InnerLeftOffset, element.Reveal, element.FrameKind, element.ProfileCode, element.ThicknessCode,
                    element.NepWidth, element.FrameDepth, element.Material, element.DoorCode, element.SlotCount, element.Height3, element.PartType, tempState,
                    element.IsVisible);
                // The handle drawing is rebuilt only when the source has one, using both the new
                // element's geometry and the old drawing; otherwise the new element keeps whatever
                // the constructor set.
                if (element.Handle != null)
                {
                    DoorDrawing detail = DetailTransformer.CreateDetail(newElement, element, axis);
                    newElement.Handle = detail;
                }
                // The test reads the source state, so an Option6 element never enters here and a
                // Latch element always does, whatever tempState holds.
                if (element.ElementState == MullionStyle.Latch)
                {
                    DoorPanel5 companion = ElementEditor.ClipElement(newElement, element, axis);
                    newElement.Companion = companion;
                }
                // Fittings and Grips are read through Count, so both lists must be non-null on
                // every source element; an empty list leaves the constructor's value on the new
                // element.
                if (element.Fittings.Count > 0)
                {
                    newElement.Fittings = ShapeTransformer.BuildTransformedEdges(element, newElement, axis);
                }
                if (element.Grips.Count > 0)
                {
                    newElement.Grips = OutlineTransformer.BuildTransformedSegments(element, newElement, axis);
                }
                // Runs after the constructor because the bracket is rebuilt on the new element's
                // body and outer corners.
                CopyBracket(element, newElement);
                // The new element's glazing is cleared only when the source has none; when the
                // source has glazing, the new element keeps whatever the constructor assigned.
                if (element.Glazing == null)
                {
                    newElement.Glazing = null;
                }
                //Thêm vào danh sách
                result.Add(newElement);
            }
            //Trả về danh sách
            return result;
        }
        //Di chuyển ngang
        public static List<DoorElement> CutComponentsAtLines(DoorOutline outline, List<DoorElement> elements,
            DoorLeaf oldLeaf, DoorLeaf newLeaf)
        {
            // When the orientation is Right2 or Left2 each input element adds exactly one entry,
            // either itself or a rebuilt copy; with any other orientation no branch runs and the
            // list comes back empty.
            List<DoorElement> result = new List<DoorElement>(); //List kết quả
            DoorElement newElement = null;
            //Hướng X
            if (oldLeaf.Orientation == Fit.Right2)
            {
                // X direction: an element is cut only if one of its vertical sides lies on the old
                // leaf's start X.
                foreach (DoorElement element in elements)
                {
                    // CornerB within Step1 of the start point along X means the element's B–C side
                    // sits on the leaf line; this is tested before CornerA, so an element whose A
                    // and B both match takes this branch.
                    if (GeometryHelper.IsXNear(element.CornerB, oldLeaf.StartPoint, StepValues.Step1))
                    {
                        // Overlap test on Y between the element's span (Point1.Y to Point4.Y) and
                        // the leaf's pivot span. With pivots at Y 100 and 500, an element spanning
                        // 500 to 900 gives 500 <= 500, true, and is kept; one spanning 300 to 900
                        // fails both tests and is rebuilt. Touching at an end counts as no
                        // overlap.
                        if (element.Point4.Y <= oldLeaf.PivotPoint1.Y || oldLeaf.PivotPoint2.Y <= element.Point1.Y)
                        {
                            // The original instance is added, not a copy, so later changes to it
                            // also show in the source list.
                            result.Add(element);
                        }
                        else
                        {
                            // A, D, Point1 and Point4 keep their positions; B and C take the new
                            // leaf's start X and Point2 and Point3 take SecondaryVertex1.X, each
                            // keeping its own Y. For example CornerB at (1000, 0) with a new start
                            // X of 1200 becomes (1200, 0).
                            PointF temp_p8 = element.CornerA;
                            PointF temp_p9 = new PointF(newLeaf.StartPoint.X, element.CornerB.Y);
                            PointF temp_p10 = new PointF(newLeaf.StartPoint.X, element.CornerC.Y);
                            PointF temp_p11 = element.CornerD;
                            PointF temp_p12 = element.Point1;
                            PointF temp_p13 = new PointF(newLeaf.SecondaryVertex1.X, element.Point2.Y);
                            PointF temp_p14 = new PointF(newLeaf.SecondaryVertex1.X, element.Point3.Y);
                            PointF temp_p15 = element.Point4;
                            // Same Option6-to-Option0 mapping as in TransformComponents.
                            MullionStyle tempState = element.ElementState;
                            if (tempState == MullionStyle.Option6)
                            {
                                tempState = MullionStyle.Option0;
                            }
                            //Tạo pkinhmoi
                            newElement = new DoorElement(outline, temp_p8, temp_p9, temp_p10, temp_p11, temp_p12, temp_p13, temp_p14, temp_p15,
                                element.TopThickness, element.RightThickness, element.BottomThickness, element.LeftThickness, element.InnerTopOffset,
                                element.InnerRightOffset, element.InnerBottomOffset, element.InnerLeftOffset, element.Reveal, element.FrameKind, element.ProfileCode, element.ThicknessCode,
                                element.NepWidth, element.FrameDepth, element.Material, element.DoorCode, element.SlotCount, element.Height3, element.PartType, tempState,
                                element.IsVisible);
                            //Tạo 3D riêng OCỬA hoặc cong
                            //Nếu góc cửa khác Null
                            if (element.Handle != null)
                            {
                                // Axis is fixed to Horizontal2 here because only X coordinates
                                // moved.
                                DoorDrawing detail = DetailTransformer.CreateDetail(newElement, element, Mode.Horizontal2);
                                newElement.Handle = detail;
                            }
                            if (element.ElementState == MullionStyle.Latch)
                            {
                                DoorPanel5 companion = ElementEditor.ClipElement(newElement, element, Mode.Horizontal2);
                                newElement.Companion = companion;
                            }
                            //Nếu OC của cánh khác Null, di chuyển hình vẽ OC
                            if (element.Fittings.Count > 0)
                            {
                                newElement.Fittings = ShapeTransformer.BuildTransformedEdges(element, newElement, Mode.Horizontal2);
                            }
                            if (element.Grips.Count > 0)
                            {
                                newElement.Grips = OutlineTransformer.BuildTransformedSegments(element, newElement, Mode.Horizontal2);
                            }
                            //Set liên kết
                            CopyBracket(element, newElement);
                            if (element.Glazing == null)
                            {
                                newElement.Glazing = null;
                            }
                            //Thêm vào danh sách
                            result.Add(newElement);
                        }
                    }
                    else if (GeometryHelper.IsXNear(element.CornerA, oldLeaf.StartPoint, StepValues.Step1))
                    {
                        // Same Y overlap test as the CornerB branch.
                        if (element.Point4.Y <= oldLeaf.PivotPoint1.Y || oldLeaf.PivotPoint2.Y <= element.Point1.Y)
                        {
                            result.Add(element);
                        }
                        else
                        {
                            // A and D take the new leaf's start X and Point1 and Point4 take
                            // SecondaryVertex2.X, not SecondaryVertex1 as on the B side; B, C,
                            // Point2 and Point3 stay.
                            PointF temp_p16 = new PointF(newLeaf.StartPoint.X, element.CornerA.Y);
                            PointF temp_p17 = element.CornerB;
                            PointF temp_p18 = element.CornerC;
                            PointF temp_p19 = new PointF(newLeaf.StartPoint.X, element.CornerD.Y);
                            PointF temp_p20 = new PointF(newLeaf.SecondaryVertex2.X, element.Point1.Y);
                            PointF temp_p21 = element.Point2;
                            PointF temp_p22 = element.Point3;
                            PointF temp_p23 = new PointF(newLeaf.SecondaryVertex2.X, element.Point4.Y);
                            MullionStyle tempState = element.ElementState;
                            if (tempState == MullionStyle.Option6)
                            {
                                tempState = MullionStyle.Option0;
                            }
                            //Tạo pkinhmoi
                            newElement = new DoorElement(outline, temp_p16, temp_p17, temp_p18, temp_p19, temp_p20, temp_p21, temp_p22, temp_p23,
                                element.TopThickness, element.RightThickness, element.BottomThickness, element.LeftThickness, element.InnerTopOffset,
                                element.InnerRightOffset, element.InnerBottomOffset, element.InnerLeftOffset, element.Reveal, element.FrameKind, element.ProfileCode, element.ThicknessCode,
                                element.NepWidth, element.FrameDepth, element.Material, element.DoorCode, element.SlotCount, element.Height3, element.PartType, tempState,
                                element.IsVisible);
                            //Tạo 3D riêng OCỬA hoặc cong
                            //Nếu góc cửa khác Null
                            if (element.Handle != null)
                            {
                                // Attached parts are rebuilt with Mode.Horizontal2, exactly as in
                                // the CornerB branch.
                                DoorDrawing detail = DetailTransformer.CreateDetail(newElement, element, Mode.Horizontal2);
                                newElement.Handle = detail;
                            }
                            if (element.ElementState == MullionStyle.Latch)
                            {
                                DoorPanel5 companion = ElementEditor.ClipElement(newElement, element, Mode.Horizontal2);
                                newElement.Companion = companion;
                            }
                            //Nếu OC của cánh khác Null, di chuyển hình vẽ OC
                            if (element.Fittings.Count > 0)
                            {
                                newElement.Fittings = ShapeTransformer.BuildTransformedEdges(element, newElement, Mode.Horizontal2);
                            }
                            if (element.Grips.Count > 0)
                            {
                                newElement.Grips = OutlineTransformer.BuildTransformedSegments(element, newElement, Mode.Horizontal2);
                            }
                            //Set liên kết
                            CopyBracket(element, newElement);
                            if (element.Glazing == null)
                            {
                                newElement.Glazing = null;
                            }
                            //Thêm vào danh sách
                            result.Add(newElement);
                        }
                    }
                    else
                    {
                        // Elements with neither vertical side on the leaf line pass through
                        // unchanged as the same instance.
                        result.Add(element);
                    }
                }
            }
            //Hướng Y
            if (oldLeaf.Orientation == Fit.Left2)
            {
                // Y direction: matching is along Y with the Step5 tolerance instead of Step1, and
                // CornerD is tested before CornerA.
                foreach (DoorElement element in elements)
                {
                    // CornerD within Step5 of the start point along Y means the element's C–D side
                    // lies on the leaf line.
                    if (GeometryHelper.IsYNear(element.CornerD, oldLeaf.StartPoint, StepValues.Step5))
                    {
                        // Overlap test on X between the element's span (Point1.X to Point2.X) and
                        // the pivot span; as on the X side, touching at an end keeps the element
                        // unchanged.
                        if (element.Point2.X <= oldLeaf.PivotPoint1.X || oldLeaf.PivotPoint2.X <= element.Point1.X)
                        {
                            result.Add(element);
                        }
                        else
                        {
                            // A, B, Point1 and Point2 stay; C and D take the new leaf's start Y
                            // and Point3 and Point4 take SecondaryVertex1.Y, each keeping its own
                            // X.
                            PointF temp_p24 = element.CornerA;
                            PointF temp_p25 = element.CornerB;
                            PointF temp_p26 = new PointF(element.CornerC.X, newLeaf.StartPoint.Y);
                            PointF temp_p27 = new PointF(element.CornerD.X, newLeaf.StartPoint.Y);
                            PointF temp_p28 = element.Point1;
                            PointF temp_p29 = element.Point2;
                            PointF temp_p30 = new PointF(element.Point3.X, newLeaf.SecondaryVertex1.Y);
                            PointF temp_p31 = new PointF(element.Point4.X, newLeaf.SecondaryVertex1.Y);
                            MullionStyle tempState = element.ElementState;
                            if (tempState == MullionStyle.Option6)
                            {
                                tempState = MullionStyle.Option0;
                            }
                            //Tạo pkinhmoi
                            newElement = new DoorElement(outline, temp_p24, temp_p25, temp_p26, temp_p27, temp_p28, temp_p29, temp_p30, temp_p31,
                                element.TopThickness, element.RightThickness, element.BottomThickness, element.LeftThickness, element.InnerTopOffset,
                                element.InnerRightOffset, element.InnerBottomOffset, element.InnerLeftOffset, element.Reveal, element.FrameKind, element.ProfileCode, element.ThicknessCode,
                                element.NepWidth, element.FrameDepth, element.Material, element.DoorCode, element.SlotCount, element.Height3, element.PartType, tempState,
                                element.IsVisible);
                            //Tạo 3D riêng OCỬA hoặc cong
                            //Nếu góc cửa khác Null
                            if (element.Handle != null)
                            {
                                // Mode.Vertical is passed to every helper in this branch because
                                // only Y coordinates moved.
                                DoorDrawing detail = DetailTransformer.CreateDetail(newElement, element, Mode.Vertical);
                                newElement.Handle = detail;
                            }
                            if (element.ElementState == MullionStyle.Latch)
                            {
                                DoorPanel5 companion = ElementEditor.ClipElement(newElement, element, Mode.Vertical);
                                newElement.Companion = companion;
                            }
                            //Nếu OC của cánh khác Null, di chuyển hình vẽ OC
                            if (element.Fittings.Count > 0)
                            {
                                newElement.Fittings = ShapeTransformer.BuildTransformedEdges(element, newElement, Mode.Vertical);
                            }
                            if (element.Grips.Count > 0)
                            {
                                newElement.Grips = OutlineTransformer.BuildTransformedSegments(element, newElement, Mode.Vertical);
                            }
                            //Set liên kết
                            CopyBracket(element, newElement);
                            if (element.Glazing == null)
                            {
                                newElement.Glazing = null;
                            }
                            result.Add(newElement);
                        }
                    }
                    else if (GeometryHelper.IsYNear(element.CornerA, oldLeaf.StartPoint, StepValues.Step5))
                    {
                        if (element.Point2.X <= oldLeaf.PivotPoint1.X || oldLeaf.PivotPoint2.X <= element.Point1.X)
                        {
                            result.Add(element);
                        }
                        else
                        {
                            // A and B take the new leaf's start Y and Point1 and Point2 take
                            // SecondaryVertex4.Y, keeping their own X.
                            PointF temp_p32 = new PointF(element.CornerA.X, newLeaf.StartPoint.Y);
                            PointF temp_p33 = new PointF(element.CornerB.X, newLeaf.StartPoint.Y);
                            PointF temp_p34 = element.CornerC;
                            PointF temp_p35 = element.CornerD;
                            PointF temp_p36 = new PointF(element.Point1.X, newLeaf.SecondaryVertex4.Y);
                            PointF temp_p37 = new PointF(element.Point2.X, newLeaf.SecondaryVertex4.Y);
                            PointF temp_p38 = element.Point3;
                            PointF temp_p39 = element.Point4;
                            MullionStyle tempState = element.ElementState;
                            if (tempState == MullionStyle.Option6)
                            {
                                tempState = MullionStyle.Option0;
                            }
                            //Tạo pkinhmoi
                            newElement = new DoorElement(outline, temp_p32, temp_p33, temp_p34, temp_p35, temp_p36, temp_p37, temp_p38, temp_p39,
                                element.TopThickness, element.RightThickness, element.BottomThickness, element.LeftThickness, element.InnerTopOffset,
                                element.InnerRightOffset, element.InnerBottomOffset, element.InnerLeftOffset, element.Reveal, element.FrameKind, element.ProfileCode, element.ThicknessCode,
                                element.NepWidth, element.FrameDepth, element.Material, element.DoorCode, element.SlotCount, element.Height3, element.PartType, tempState,
                                element.IsVisible);
                            //Tạo 3D riêng OCỬA hoặc cong
                            //Nếu góc cửa khác Null
                            if (element.Handle != null)
                            {
                                DoorDrawing detail = DetailTransformer.CreateDetail(newElement, element, Mode.Vertical);
                                newElement.Handle = detail;
                            }
                            if (element.ElementState == MullionStyle.Latch)
                            {
                                DoorPanel5 companion = ElementEditor.ClipElement(newElement, element, Mode.Vertical);
                                newElement.Companion = companion;
                            }
                            //Nếu OC của cánh khác Null, di chuyển hình vẽ OC
                            if (element.Fittings.Count > 0)
                            {
                                newElement.Fittings = ShapeTransformer.BuildTransformedEdges(element, newElement, Mode.Vertical);
                            }
                            if (element.Grips.Count > 0)
                            {
                                newElement.Grips = OutlineTransformer.BuildTransformedSegments(element, newElement, Mode.Vertical);
                            }
                            //Set liên kết
                            CopyBracket(element, newElement);
                            if (element.Glazing == null)
                            {
                                newElement.Glazing = null;
                            }
                            //Thêm vào danh sách
                            result.Add(newElement);
                        }
                    }
                    else
                    {
                        // Elements with neither horizontal side on the leaf line pass through as
                        // the same instance.
                        result.Add(element);
                    }
                }
            }
            //Trả về danh sách
            return result;
        }
        //Phóng to thu nhỏ
        public static List<DoorElement> CutComponentsAtBounds(DoorOutline outline, List<DoorElement> elements,
            DoorLeaf oldLeaf, DoorLeaf newLeaf)
        {
            // Selects and reshapes elements exactly as CutComponentsAtLines does, with the same
            // tolerances, branch order and overlap tests, but the rebuilt element keeps the source
            // state (Option6 is not mapped) and only grips and bracket are carried over; no
            // handle, companion or fittings are rebuilt here.
            List<DoorElement> result = new List<DoorElement>(); //List kết quả
            DoorElement newElement = null;
            //Hướng X
            if (oldLeaf.Orientation == Fit.Right2)
            {
                foreach (DoorElement element in elements)
                {
                    if (GeometryHelper.IsXNear(element.CornerB, oldLeaf.StartPoint, StepValues.Step1))
                    {
                        // Equivalent to the overlap test in CutComponentsAtLines, only written
                        // with >=; an element touching the pivot span at an end is kept as is.
                        if (element.Point4.Y <= oldLeaf.PivotPoint1.Y || element.Point1.Y >= oldLeaf.PivotPoint2.Y)
                        {
                            result.Add(element);
                        }
                        else
                        {

                            // B and C move to the new leaf's start X, Point2 and Point3 to
                            // SecondaryVertex1.X; the rest keep their positions.
                            PointF temp_p7 = element.CornerA;
                            PointF temp_p8 = new PointF(newLeaf.StartPoint.X, element.CornerB.Y);
                            PointF temp_p9 = new PointF(newLeaf.StartPoint.X, element.CornerC.Y);
                            PointF temp_p10 = element.CornerD;
                            PointF temp_p11 = element.Point1;
                            PointF temp_p12 = new PointF(newLeaf.SecondaryVertex1.X, element.Point2.Y);
                            PointF temp_p13 = new PointF(newLeaf.SecondaryVertex1.X, element.Point3.Y);
                            PointF temp_p14 = element.Point4;
                            //Tạo pkinhmoi
                            newElement = new DoorElement(outline, temp_p7, temp_p8, temp_p9, temp_p10, temp_p11, temp_p12, temp_p13, temp_p14,
                                element.TopThickness, element.RightThickness, element.BottomThickness, element.LeftThickness, element.InnerTopOffset,
                                element.InnerRightOffset, element.InnerBottomOffset, element.InnerLeftOffset, element.Reveal, element.FrameKind, element.ProfileCode, element.ThicknessCode,
                                element.NepWidth, element.FrameDepth, element.Material, element.DoorCode, element.SlotCount, element.Height3, element.PartType, element.ElementState,
                                element.IsVisible);
                            //Nếu OC của cánh khác Null, di chuyển hình vẽ OC
                            if (element.Grips.Count > 0)
                            {
                                // Grips are the only attached part rebuilt, using Horizontal2 as
                                // the moved axis.
                                newElement.Grips = OutlineTransformer.BuildTransformedSegments(element, newElement, Mode.Horizontal2);
                            }
                            //Set liên kết
                            CopyBracket(element, newElement);
                            if (element.Glazing == null)
                            {
                                newElement.Glazing = null;
                            }
                            //Thêm vào danh sách
                            result.Add(newElement);
                        }
                    }
                    else if (GeometryHelper.IsXNear(element.CornerA, oldLeaf.StartPoint, StepValues.Step1))
                    {
                        if (element.Point4.Y <= oldLeaf.PivotPoint1.Y || element.Point1.Y >= oldLeaf.PivotPoint2.Y)
                        {
                            result.Add(element);
                        }
                        else
                        {
                            // A and D move to the new start X, Point1 and Point4 to
                            // SecondaryVertex2.X.
                            PointF temp_p15 = new PointF(newLeaf.StartPoint.X, element.CornerA.Y);
                            PointF temp_p16 = element.CornerB;
                            PointF temp_p17 = element.CornerC;
                            PointF temp_p18 = new PointF(newLeaf.StartPoint.X, element.CornerD.Y);
                            PointF temp_p19 = new PointF(newLeaf.SecondaryVertex2.X, element.Point1.Y);
                            PointF temp_p20 = element.Point2;
                            PointF temp_p21 = element.Point3;
                            PointF temp_p22 = new PointF(newLeaf.SecondaryVertex2.X, element.Point4.Y);
                            //Tạo pkinhmoi
                            newElement = new DoorElement(outline, temp_p15, temp_p16, temp_p17, temp_p18, temp_p19, temp_p20, temp_p21, temp_p22,
                                element.TopThickness, element.RightThickness, element.BottomThickness, element.LeftThickness, element.InnerTopOffset,
                                element.InnerRightOffset, element.InnerBottomOffset, element.InnerLeftOffset, element.Reveal, element.FrameKind, element.ProfileCode, element.ThicknessCode,
                                element.NepWidth, element.FrameDepth, element.Material, element.DoorCode, element.SlotCount, element.Height3, element.PartType, element.ElementState,
                                element.IsVisible);
                            //Nếu OC của cánh khác Null, di chuyển hình vẽ OC
                            if (element.Grips.Count > 0)
                            {
                                newElement.Grips = OutlineTransformer.BuildTransformedSegments(element, newElement, Mode.Horizontal2);
                            }
                            //Set liên kết
                            CopyBracket(element, newElement);
                            if (element.Glazing == null)
                            {
                                newElement.Glazing = null;
                            }
                            //Thêm vào danh sách
                            result.Add(newElement);
                        }
                    }
                    else
                    {
                        // Untouched elements are passed through as the same instances.
                        result.Add(element);
                    }
                }
            }
            //Hướng Y
            if (oldLeaf.Orientation == Fit.Left2)
            {
                // Y direction, matched with Step5 along Y, CornerD first and then CornerA.
                foreach (DoorElement element in elements)
                {
                    if (GeometryHelper.IsYNear(element.CornerD, oldLeaf.StartPoint, StepValues.Step5))
                    {
                        if (element.Point2.X <= oldLeaf.PivotPoint1.X || element.Point1.X >= oldLeaf.PivotPoint2.X)
                        {
                            result.Add(element);
                        }
                        else
                        {
                            // C and D move to the new start Y, Point3 and Point4 to
                            // SecondaryVertex1.Y.
                            PointF temp_p23 = element.CornerA;
                            PointF temp_p24 = element.CornerB;
                            PointF temp_p25 = new PointF(element.CornerC.X, newLeaf.StartPoint.Y);
                            PointF temp_p26 = new PointF(element.CornerD.X, newLeaf.StartPoint.Y);
                            PointF temp_p27 = element.Point1;
                            PointF temp_p28 = element.Point2;
                            PointF temp_p29 = new PointF(element.Point3.X, newLeaf.SecondaryVertex1.Y);
                            PointF temp_p30 = new PointF(element.Point4.X, newLeaf.SecondaryVertex1.Y);
                            //Tạo pkinhmoi
                            newElement = new DoorElement(outline, temp_p23, temp_p24, temp_p25, temp_p26, temp_p27, temp_p28, temp_p29, temp_p30,
                                element.TopThickness, element.RightThickness, element.BottomThickness, element.LeftThickness, element.InnerTopOffset,
                                element.InnerRightOffset, element.InnerBottomOffset, element.InnerLeftOffset, element.Reveal, element.FrameKind, element.ProfileCode, element.ThicknessCode,
                                element.NepWidth, element.FrameDepth, element.Material, element.DoorCode, element.SlotCount, element.Height3, element.PartType, element.ElementState,
                                element.IsVisible);
                            //Nếu OC của cánh khác Null, di chuyển hình vẽ OC
                            if (element.Grips.Count > 0)
                            {
                                // Grips are rebuilt with Mode.Vertical because only Y coordinates
                                // moved.
                                newElement.Grips = OutlineTransformer.BuildTransformedSegments(element, newElement, Mode.Vertical);
                            }
                            //Set liên kết
                            CopyBracket(element, newElement);
                            if (element.Glazing == null)
                            {
                                newElement.Glazing = null;
                            }
                            //Thêm vào danh sách
                            result.Add(newElement);
                        }
                    }
                    else if (GeometryHelper.IsYNear(element.CornerA, oldLeaf.StartPoint, StepValues.Step5))
                    {
                        if (element.Point2.X <= oldLeaf.PivotPoint1.X || element.Point1.X >= oldLeaf.PivotPoint2.X)
                        {
                            result.Add(element);
                        }
                        else
                        {
                            // A and B move to the new start Y, Point1 and Point2 to
                            // SecondaryVertex4.Y.
                            PointF temp_p31 = new PointF(element.CornerA.X, newLeaf.StartPoint.Y);
                            PointF temp_p32 = new PointF(element.CornerB.X, newLeaf.StartPoint.Y);
                            PointF temp_p33 = element.CornerC;
                            PointF temp_p34 = element.CornerD;
                            PointF temp_p35 = new PointF(element.Point1.X, newLeaf.SecondaryVertex4.Y);
                            PointF temp_p36 = new PointF(element.Point2.X, newLeaf.SecondaryVertex4.Y);
                            PointF temp_p37 = element.Point3;
                            PointF temp_p38 = element.Point4;
                            //Tạo pkinhmoi
                            newElement = new DoorElement(outline, temp_p31, temp_p32, temp_p33, temp_p34, temp_p35, temp_p36, temp_p37, temp_p38,
                                element.TopThickness, element.RightThickness, element.BottomThickness, element.LeftThickness, element.InnerTopOffset,
                                element.InnerRightOffset, element.InnerBottomOffset, element.InnerLeftOffset, element.Reveal, element.FrameKind, element.ProfileCode, element.ThicknessCode,
                                element.NepWidth, element.FrameDepth, element.Material, element.DoorCode, element.SlotCount, element.Height3, element.PartType, element.ElementState,
                                element.IsVisible);
                            //Nếu OC của cánh khác Null, di chuyển hình vẽ OC
                            if (element.Grips.Count > 0)
                            {
                                newElement.Grips = OutlineTransformer.BuildTransformedSegments(element, newElement, Mode.Vertical);
                            }
                            //Set liên kết
                            CopyBracket(element, newElement);
                            if (element.Glazing == null)
                            {
                                newElement.Glazing = null;
                            }
                            //Thêm vào danh sách
                            result.Add(newElement);
                        }
                    }
                    else
                    {
                        result.Add(element);
                    }
                }
            }
            //Trả về danh sách
            return result;
        }
        //Nhân bản
        public static List<DoorElement> CloneComponentsWithAdjustedEnds(DoorOutline outline, List<DoorElement> elements)
        {
            // Every element yields a new instance with identical corners and inner points, so the
            // result never shares an element with the input.
            List<DoorElement> result = new List<DoorElement>(); //List kết quả
            foreach (DoorElement element in elements)
            {
                // Option6 is stored as Option0 on the copy, matching TransformComponents.
                MullionStyle state = element.ElementState;
                if (state == MullionStyle.Option6)
                {
                    state = MullionStyle.Option0;
                }
                DoorElement copy = new DoorElement(outline, element.CornerA, element.CornerB, element.CornerC, element.CornerD,
                        element.Point1, element.Point2, element.Point3, element.Point4,
                        element.TopThickness, element.RightThickness, element.BottomThickness, element.LeftThickness, element.InnerTopOffset,
                        element.InnerRightOffset, element.InnerBottomOffset, element.InnerLeftOffset, element.Reveal, element.FrameKind, element.ProfileCode, element.ThicknessCode,
                        element.NepWidth, element.FrameDepth, element.Material, element.DoorCode, element.SlotCount, element.Height3, element.PartType, state,
                        element.IsVisible);
                //Tạo 3D Ocửa nằm riêng
                if (element.ElementState == MullionStyle.Latch)
                {
                    // The companion is copied only for Latch elements. The state is tested on
                    // the source, so the Option6 change above has no effect on this check.
                    DoorPanel5 companion = ElementEditor.CloneElement(copy.ShapeSource, element.Companion);
                    copy.Companion = companion;
                }
                // Only Option1 elements get a handle here: the source handle is mirrored against
                // the copy's body. Elements in other states keep whatever handle the constructor
                // gave the copy.
                if (element.ElementState == MullionStyle.Option1)
                {
                    DoorDrawing handle = element.Handle;
                    DoorDrawing mirroredHandle = DetailTransformer.MirrorDetail(copy.Body, handle);
                    copy.Handle = mirroredHandle;
                }
                if (element.Fittings.Count > 0)
                {
                    // Fittings and grips are rebuilt against the copy's ShapeSource rather than
                    // moved by an axis, since the geometry is unchanged; both source lists must be
                    // non-null for the Count checks.
                    copy.Fittings = ShapeTransformer.hinhdangOcChange(copy.ShapeSource, element.Fittings);
                }
                if (element.Grips.Count > 0)
                {
                    copy.Grips = OutlineTransformer.hinhdangOcChange(copy.ShapeSource, element.Grips);
                }
                //Set liên kết
                CopyBracket(element, copy);
                // Unlike the other methods, the source glazing is not examined, so the copy keeps
                // the constructor's glazing.
                result.Add(copy);
            }
            return result;
        }
        //Nhân bản không cửa
        public static List<DoorElement> CloneComponentsWithCaps(DoorOutline outline, List<DoorElement> elements)
        {
            // Copies every element with its state unchanged (Option6 stays Option6) and carries
            // over only grips and bracket; no handle, companion, fittings or glazing handling is
            // done.
            List<DoorElement> result = new List<DoorElement>(); //List kết quả
            foreach (DoorElement element in elements)
            {
                DoorElement copy = new DoorElement(outline, element.CornerA, element.CornerB, element.CornerC, element.CornerD,
                        element.Point1, element.Point2, element.Point3, element.Point4,
                        element.TopThickness, element.RightThickness, element.BottomThickness, element.LeftThickness, element.InnerTopOffset,
                        element.InnerRightOffset, element.InnerBottomOffset, element.InnerLeftOffset, element.Reveal, element.FrameKind, element.ProfileCode, element.ThicknessCode,
                        element.NepWidth, element.FrameDepth, element.Material, element.DoorCode, element.SlotCount, element.Height3, element.PartType, element.ElementState,
                        element.IsVisible);
                // Grips are rebuilt against the copy's ShapeSource, the same call the other clone
                // method uses.
                if (element.Grips.Count > 0)
                {
                    copy.Grips = OutlineTransformer.hinhdangOcChange(copy.ShapeSource, element.Grips);
                }
                //Set liên kết
                CopyBracket(element, copy);
                result.Add(copy);
            }
            return result;
        }
        /// <summary>
        /// Gives the new element its own bracket grid instead of sharing the old one; must be
        /// called after the new element is built, since it reads its Body and OuterA to OuterD.
        /// </summary>
        private static void CopyBracket(DoorElement pkinhcu, DoorElement pkinhmoi)
        {
            // A source with no bracket leaves the new element's Bracket as the constructor set it.
            if (pkinhcu.Bracket != null)
            {
                PanelGrid oldBracket = pkinhcu.Bracket;
                // The grid is placed on the new element's body and outer corners, so it follows
                // the moved geometry, while Code, Spacing, Thickness and Direction are taken from
                // the old grid.
                PanelGrid newBracket = new PanelGrid(pkinhmoi.Body, pkinhmoi.OuterA, pkinhmoi.OuterB,
                    pkinhmoi.OuterC, pkinhmoi.OuterD,
                    oldBracket.Code, oldBracket.Spacing, oldBracket.Thickness, oldBracket.Direction);
                pkinhmoi.Bracket = newBracket;
            }
        }
    }
}
