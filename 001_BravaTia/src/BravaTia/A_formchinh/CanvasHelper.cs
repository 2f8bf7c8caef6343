/*
 * Builds drawing aids for the canvas and answers hit-test questions about a door assembly.
 * BuildGrid turns a bounding rectangle into vertical and horizontal grid segments, and
 * EnableDrawingOptions switches on the grid and snapping flags in the shared ModelState. The
 * remaining methods walk the assembly's nested collections (leaves, frames, joints, then
 * connectors, dividers or bars) and stop at the first match. ExpandPropertyItem opens a labelled
 * entry in a PropertyGrid.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BravaTia.A_formchinh;
using BravaTia.DuongHinhhoc;
using BravaTia.ThanhphanHecua;

namespace BravaTia.A_formchinh
{
    public class CanvasHelper
    {
        public static void EnableDrawingOptions()
        {
            ModelState.ShowGrid = true;
            ModelState.SnapEnabled = true;
        }
        /// <summary>
        /// Column and row counts are the whole number of 100-unit cells that fit, and the actual
        /// spacing is then stretched so the lines divide bounds exactly: a width of 350 gives 3
        /// columns of about 116.67 and 4 vertical lines. Every line runs the full span of the
        /// enlarged outer rectangle, so it extends past bounds at both ends.
        /// </summary>
        public static List<LineSegment> BuildGrid(RectangleShape bounds)
        {
            List<LineSegment> lstGr = new List<LineSegment>();
            RectangleShape outer = SulyDuonghinhhoc.PolygonFactory.OffsetRectangle(bounds, 200, 200, 200, 200, Placement.eNgoai_);
            float cellSize = 100;
           
                
                //chia nho de cho chinh xac
              
                int columnCount = (int)(bounds.Width / cellSize);
                int rowCount = (int)(bounds.Height / cellSize);
                var cw1 = bounds.Width / columnCount;
                var ch1 = bounds.Height / rowCount;
                //ve chieu dung  
                for (int x = 0; x <= columnCount; x++)
                {

                    PointF top = new PointF(bounds.TopLeft.X + x * cw1, outer.TopLeft.Y);
                    PointF bottom = new PointF(top.X, outer.BottomLeft.Y);
                    LineSegment verticalLine = new LineSegment(top, bottom);
                    lstGr.Add(verticalLine);
                }

                //ve chieu ngang
                for (int y = 0; y <= rowCount; y++)
                {

                    PointF left = new PointF(outer.TopLeft.X, bounds.TopLeft.Y + y * ch1);
                    PointF right = new PointF(outer.TopRight.X, left.Y);
                    LineSegment horizontalLine = new LineSegment(left, right);
                    lstGr.Add(horizontalLine);
                }
          
            return lstGr;
        }
        /// <summary>
        /// Climbs from the selected item to the root, then searches only the root's grandchildren,
        /// expanding the first whose label matches exactly. With nothing selected, or no match at
        /// that depth, nothing changes.
        /// </summary>
        public static void ExpandPropertyItem(PropertyGrid propertyGrid, string label)
        {
            var rootItem = propertyGrid.SelectedGridItem;
            while (rootItem != null && rootItem.Parent != null)
            {
                rootItem = rootItem.Parent;
            }
            if (rootItem != null)
            {
                foreach (GridItem item in rootItem.GridItems)
                {
                    foreach (GridItem item2 in item.GridItems)
                    {
                        if (item2.Label == label)
                        {
                            item2.Expanded = true;
                            return;
                        }
                    }
                }
            }
        }
        public static bool IsPointInAnyLayer(PointF point, DoorAssembly assembly)
        {
            foreach (DoorAssembly3 leaf in assembly.Leaves)
            {
                if (leaf.Sash.Path.IsVisible(point))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Leaves, frames, joints and connectors are scanned in that order, and the first connector
        /// whose segment lies within StepValues.Step10 of currentPoint wins. The returned point is
        /// pmouseDown, not currentPoint, projected onto the infinite line through that connector's
        /// anchors. With no match, ModelState.InvalidPoint is returned.
        /// </summary>
        public static PointF ResolveSnapPoint(PointF pmouseDown, PointF currentPoint, DoorAssembly assembly)
        {
            var snapPoint = ModelState.InvalidPoint;
            foreach (DoorAssembly3 leaf in assembly.Leaves)
            {
                foreach (DoorPanel5 frame in leaf.Frames)
                {
                    foreach (DoorElement joint in frame.Joints)
                    {
                        foreach (ConnectorShape connector in joint.Labels)
                        {
                            var anchorStart = connector.AnchorStart;
                            var anchorEnd = connector.AnchorEnd;

                            if (SulyDuonghinhhoc.HitTest.IsPointOnSegmentWithin(currentPoint, anchorStart, anchorEnd, StepValues.Step10))
                            {
                                LineEquation line = SulyDuonghinhhoc.LineMath.LineThrough(anchorStart, anchorEnd);
                                snapPoint = SulyDuonghinhhoc.PointTransform.ProjectOntoLine(pmouseDown, line);
                                return snapPoint;
                            }
                        }
                    }
                }
            }
            return snapPoint;
        }
        /// <summary>
        /// Descends only into frames and joints whose MainPath contains the point, so a divider or
        /// bar outside its joint's outline is never tested. A point inside a joint but on none of
        /// its dividers or bars lets the search continue with the next joint.
        /// </summary>
        public static bool IsPointOnAnyPort(PointF point, DoorAssembly assembly)
        {
            foreach (DoorAssembly3 leaf in assembly.Leaves)
            {
                foreach (DoorPanel5 frame in leaf.Frames)
                {
                    if (frame.MainPath.IsVisible(point))
                    {
                        foreach (DoorElement element in frame.Joints)
                        {
                            if (element.MainPath.IsVisible(point))
                            {
                                foreach (PolylineComponent divider in element.Dividers)
                                {
                                    if (divider.Path.IsVisible(point))
                                    {
                                        return true;
                                    }
                                }
                                foreach (OffsetOutline bar in element.Bars)
                                {
                                    if (bar.Path.IsVisible(point))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
    }
}
