using System.Collections.Generic;
using BravaTia.ThanhphanBanve;
using BravaTia.ThanhphanHecua;

namespace BravaTia.SulyBanve
{
    /// <summary>
    /// Static helpers that gather the drawing's dimension coordinates from a door. Each result goes
    /// through PointSet, so repeated values collapse to one.
    /// </summary>
    public class OutlinePointBuilder
    {
        /// <summary>
        /// Takes X from sash points 1 and 2 and Y from points 1 and 4 of every leaf. Adds extra
        /// sash points by style. The level list is always returned empty.
        /// </summary>
        public static PointSet BuildOutlinePoints(DoorAssembly door)
        {

            List<float> xValues = new List<float>();
            List<float> yValues = new List<float>();
            List<float> levelValues = new List<float>();
            foreach (var leaf in door.Leaves)
            {
                var sash = leaf.Sash;
                float sashX1 = sash.Vertex1.X;
                float sashX2 = sash.Vertex2.X;
                xValues.Add(sashX1);
                xValues.Add(sashX2);

                float sashY1 = sash.Vertex1.Y;
                float sashY4 = sash.Vertex4.Y;
                yValues.Add(sashY1);
                yValues.Add(sashY4);

                // Styles 2 to 59 carry eight more sash points, 5 through 12, and each adds both
                // its X and its Y.
                if (sash.ShapeType >= 2 & sash.ShapeType < 60)
                {
                    xValues.Add(sash.Vertex5.X);
                    yValues.Add(sash.Vertex5.Y);

                    xValues.Add(sash.Vertex6.X);
                    yValues.Add(sash.Vertex6.Y);

                    xValues.Add(sash.Vertex7.X);
                    yValues.Add(sash.Vertex7.Y);

                    xValues.Add(sash.Vertex8.X);
                    yValues.Add(sash.Vertex8.Y);

                    xValues.Add(sash.Vertex9.X);
                    yValues.Add(sash.Vertex9.Y);

                    xValues.Add(sash.Vertex10.X);
                    yValues.Add(sash.Vertex10.Y);

                    xValues.Add(sash.Vertex11.X);
                    yValues.Add(sash.Vertex11.Y);

                    xValues.Add(sash.Vertex12.X);
                    yValues.Add(sash.Vertex12.Y);

                }
                // Styles 60 to 99, except 62, add only the Y of Point5. Style 62, styles of 100 or
                // more and styles below 2 add nothing here.
                if (sash.ShapeType >= 60 & sash.ShapeType < 100 && sash.ShapeType != 62)
                {
                    float sashY5 = sash.Vertex5.Y;
                    yValues.Add(sashY5);
                }
            }
            return new PointSet(xValues, yValues, levelValues);
        }// end hàm 

        /// <summary>
        /// Same style-dependent sash points as BuildOutlinePoints, but without sash points 1, 2 and
        /// 4. Then it adds mullion, frame, stroke, glazing bead, companion and label coordinates,
        /// plus level values from the door geometry and trims.
        /// </summary>
        public static PointSet BuildOutlineAndFramePoints(DoorAssembly door)
        {

            List<float> xValues = new List<float>();
            List<float> yValues = new List<float>();
            List<float> levelValues = new List<float>();
            foreach (var leaf in door.Leaves)
            {
                var sash = leaf.Sash;

                if (sash.ShapeType >= 2 & sash.ShapeType < 60)
                {
                    xValues.Add(sash.Vertex5.X);
                    yValues.Add(sash.Vertex5.Y);

                    xValues.Add(sash.Vertex6.X);
                    yValues.Add(sash.Vertex6.Y);

                    xValues.Add(sash.Vertex7.X);
                    yValues.Add(sash.Vertex7.Y);

                    xValues.Add(sash.Vertex8.X);
                    yValues.Add(sash.Vertex8.Y);

                    xValues.Add(sash.Vertex9.X);
                    yValues.Add(sash.Vertex9.Y);

                    xValues.Add(sash.Vertex10.X);
                    yValues.Add(sash.Vertex10.Y);

                    xValues.Add(sash.Vertex11.X);
                    yValues.Add(sash.Vertex11.Y);

                    xValues.Add(sash.Vertex12.X);
                    yValues.Add(sash.Vertex12.Y);

                }
                if (sash.ShapeType >= 60 & sash.ShapeType < 100 && sash.ShapeType != 62)
                {
                    float sashY5 = sash.Vertex5.Y;
                    yValues.Add(sashY5);
                }
            }// load profile cánh

            // load Y nội dung và X nội dung Anle Ktts 
            foreach (var leaf in door.Leaves)
            {
                // A null or empty mullion list is skipped. Only the Y of each mullion's start
                // point is used.
                if (leaf.Mullions != null && leaf.Mullions.Count > 0)
                {
                    foreach (var mullion in leaf.Mullions)
                    {
                        float mullionY = mullion.Start.Y;
                        yValues.Add(mullionY);
                    }// foreach tọa bộ mũi tên
                }// nếu khác null

                // Lấy tọa độ cửa
                foreach (var frame in leaf.Frames)
                {
                    // Each frame gives X from corners 1 and 2 and Y from corners 1 and 4, the same
                    // pattern as the sash outline.
                    float frameX1 = frame.Point1.X;
                    float frameX2 = frame.Point2.X;

                    xValues.Add(frameX1);
                    xValues.Add(frameX2);

                    float frameY1 = frame.Point1.Y;
                    float frameY4 = frame.Point4.Y;

                    yValues.Add(frameY1);
                    yValues.Add(frameY4);

                    // lay toa do anle ke = fkt 
                    foreach (var stroke in frame.Strokes)
                    {
                        // Option2 strokes give an X and Option1 strokes give a Y. A stroke with
                        // any other orientation gives nothing.
                        if (stroke.Orientation == Fit.Option2)
                        {
                            xValues.Add(stroke.StartPoint.X);
                        }
                        // lấy tọa độ Y anle ke
                        if (stroke.Orientation == Fit.Option1)
                        {
                            yValues.Add(stroke.StartPoint.Y);
                        }
                    }// foreach lấy toạ độ anle kà

                    // tọa độ nẹp kính
                    foreach (var joint in frame.Joints)
                    {
                        // A joint without a Handle adds no bead coordinates. It is still checked
                        // below for a companion and for labels.
                        if (joint.Handle != null)
                        {
                            var drawing = joint.Handle;

                            // Lấy tọa độ x của nẹp kính
                            xValues.AddRange(drawing.Heights);

                            // Lấy tọa độ anle nẹp phía trong A
                            if (drawing.CornerA != null)
                            {
                                var cornerA = drawing.CornerA;
                                if (cornerA.Sashes != null)
                                {
                                    // Corners A to D are read the same way. A null corner or a
                                    // null Sashes list is skipped, and only the start point of
                                    // each sash is used.
                                    foreach (var sashLeaf in cornerA.Sashes)
                                    {
                                        // tọa độ x anle nẹp kính phía trong A
                                        if (sashLeaf.Orientation == Fit.Option2)
                                        {
                                            float leafX = sashLeaf.StartPoint.X;
                                            xValues.Add(leafX);

                                        }
                                        // tọa độ y anle nẹp kính phía trong A
                                        if (sashLeaf.Orientation == Fit.Option1)
                                        {
                                            float leafY = sashLeaf.StartPoint.Y;
                                            yValues.Add(leafY);
                                        }
                                    }// foreach tọa độ x anle nẹp kính
                                }
                            }
                            // Lấy tọa độ anle nẹp phía trong B
                            if (drawing.CornerB != null)
                            {
                                var cornerB = drawing.CornerB;
                                if (cornerB.Sashes != null)
                                {
                                    foreach (var sashLeaf in cornerB.Sashes)
                                    {

                                        // tọa độ x anle nẹp kính phía trong B
                                        if (sashLeaf.Orientation == Fit.Option2)
                                        {
                                            float leafX = sashLeaf.StartPoint.X;
                                            xValues.Add(leafX);

                                        }

                                        // tọa độ y anle nẹp kính phía trong B
                                        if (sashLeaf.Orientation == Fit.Option1)
                                        {
                                            float leafY = sashLeaf.StartPoint.Y;
                                            yValues.Add(leafY);
                                        }
                                    }// foreach tọa độ x anle nẹp kính
                                }
                            }

                            // Lấy tọa độ anle nẹp phía trong C
                            if (drawing.CornerC != null)
                            {
                                var cornerC = drawing.CornerC;
                                if (cornerC.Sashes != null)
                                {
                                    foreach (var sashLeaf in cornerC.Sashes)
                                    {

                                        // tọa độ x anle nẹp kính phía trong C
                                        if (sashLeaf.Orientation == Fit.Option2)
                                        {
                                            float leafX = sashLeaf.StartPoint.X;
                                            xValues.Add(leafX);

                                        }

                                        // tọa độ y anle nẹp kính phía trong C
                                        if (sashLeaf.Orientation == Fit.Option1)
                                        {
                                            float leafY = sashLeaf.StartPoint.Y;
                                            yValues.Add(leafY);
                                        }
                                    }// foreach tọa độ x anle nẹp kính
                                }
                            }

                            // Lấy tọa độ anle nẹp phía trong D
                            if (drawing.CornerD != null)
                            {
                                var cornerD = drawing.CornerD;
                                if (cornerD.Sashes != null)
                                {
                                    foreach (var sashLeaf in cornerD.Sashes)
                                    {

                                        // tọa độ x anle nẹp kính phía trong D
                                        if (sashLeaf.Orientation == Fit.Option2)
                                        {
                                            float leafX = sashLeaf.StartPoint.X;
                                            xValues.Add(leafX);

                                        }

                                        // tọa độ y anle nẹp kính phía trong D
                                        if (sashLeaf.Orientation == Fit.Option1)
                                        {
                                            float leafY = sashLeaf.StartPoint.Y;
                                            yValues.Add(leafY);
                                        }
                                    }// foreach tọa độ x anle nẹp kính
                                }
                            }

                        }// check != null
                         // tọa độ tự gióng Y

                        if (joint.ElementState == MullionStyle.Option2)
                        {
                            // For the Option2 state the coordinates come from the companion's
                            // first joint. Only its heights and corners A and B are read, not C or
                            // D.
                            var companion = joint.Companion;
                            if (companion.Joints[0].Handle != null)
                            {
                                var companionDrawing = companion.Joints[0].Handle;

                                // Lấy tọa độ x của nẹp kính
                                xValues.AddRange(companionDrawing.Heights);

                                // Lấy tọa độ anle nẹp phía trong A
                                if (companionDrawing.CornerA != null)
                                {
                                    var companionCornerA = companionDrawing.CornerA;
                                    if (companionCornerA.Sashes != null)
                                    {
                                        foreach (var sashLeaf in companionCornerA.Sashes)
                                        {
                                            // tọa độ x anle nẹp kính phía trong A
                                            if (sashLeaf.Orientation == Fit.Option2)
                                            {
                                                float leafX = sashLeaf.StartPoint.X;
                                                xValues.Add(leafX);

                                            }

                                            // tọa độ y anle nẹp kính phía trong A
                                            if (sashLeaf.Orientation == Fit.Option1)
                                            {
                                                float leafY = sashLeaf.StartPoint.Y;
                                                yValues.Add(leafY);
                                            }
                                        }// foreach tọa độ x anle nẹp kính
                                    }
                                }

                                // Lấy tọa độ anle nẹp phía trong B
                                if (companionDrawing.CornerB != null)
                                {
                                    var companionCornerB = companionDrawing.CornerB;
                                    if (companionCornerB.Sashes != null)
                                    {
                                        foreach (var sashLeaf in companionCornerB.Sashes)
                                        {

                                            // tọa độ x anle nẹp kính phía trong B
                                            if (sashLeaf.Orientation == Fit.Option2)
                                            {
                                                float leafX = sashLeaf.StartPoint.X;
                                                xValues.Add(leafX);

                                            }

                                            // tọa độ y anle nẹp kính phía trong B
                                            if (sashLeaf.Orientation == Fit.Option1)
                                            {
                                                float leafY = sashLeaf.StartPoint.Y;
                                                yValues.Add(leafY);
                                            }
                                        }// foreach tọa độ x anle nẹp kính
                                    }
                                }

                            }// check != null
                        }// khác null == gióng Y tự động


                        // tọa độ mica
                        if (joint.Labels.Count > 0)
                        {
                            foreach (var label in joint.Labels)
                            {
                                // A label whose ends lie within Step1 in Y counts as horizontal
                                // and gives its Y. One whose ends lie within Step1 in X counts as
                                // vertical and gives its X. A short label can satisfy both tests
                                // and add both values.
                                if (GeometryHelper.IsYNear(label.AnchorStart, label.AnchorEnd, StepValues.Step1))
                                {
                                    //tọa độ y mica nằm ngang 
                                    yValues.Add(label.AnchorStart.Y);
                                }
                                if (GeometryHelper.IsXNear(label.AnchorStart, label.AnchorEnd, StepValues.Step1))
                                {
                                    // tọa độ x mica đứng
                                    xValues.Add(label.AnchorStart.X);
                                }
                            }// foreach điểm mica kính

                        }// END count
                    }// foreach vách kính

                }// foreach Rg
            }

            // add Lỗ thiết bị trên khuông 
            levelValues.Add(door.Geometry.TopLeft.Y);
            // Level values are the Y of geometry vertices 1 and 4, followed by corners 1 and 4 of
            // each trim.
            levelValues.Add(door.Geometry.BottomLeft.Y);

            foreach (var trim in door.Trims)
            {
                levelValues.Add(trim.Corner1.Y);
                levelValues.Add(trim.Corner4.Y);
            }
            return new PointSet(xValues, yValues, levelValues);


        }// end hàm BuildOutlineAndFramePoints

        /// <summary>
        /// Collects the left and right sketch segments of every joint that has a Handle. Only
        /// segments on the default layer or on eCahai_ are kept.
        /// </summary>
        public static List<SegmentBase> CollectFilteredElements(DoorAssembly door)
        {
            List<SegmentBase> segments = new List<SegmentBase>();
            foreach (var Rg in
                door.Leaves)// duyệt rãnh
            {
                foreach (var Vk in Rg.Frames) // duyệt vách cửa
                {
                    foreach (var joint in Vk.Joints) // duyệt nẹp kính
                    {
                        if (joint.Handle != null)
                        {
                            var drawing = joint.Handle;
                            if (drawing.LeftSketch.Segments.Count > 0)
                            {
                                segments.AddRange(drawing.LeftSketch.Segments);
                            }
                            if (drawing.RightSketch.Segments.Count > 0)
                            {
                                segments.AddRange(drawing.RightSketch.Segments);
                            }
                        }// nếu khác null
                    } // toòng duyệt nẹp kính
                }// toàn bộ duyệt vách
            }// toàn bộ duyệt rãnh

            // lọc profile theo lớp
            List<SegmentBase> filtered = new List<SegmentBase>();
            foreach (var LD in segments)
            {
                // default(DrawingMode) is the enum's zero value, so segments that never had a
                // layer assigned are kept as well.
                if (LD.Layer == default(DrawingMode) || LD.Layer == DrawingMode.eCahai_)
                {
                    filtered.Add(LD);
                }
            }
            return filtered;

        }// end hàm
    }// end class
}
