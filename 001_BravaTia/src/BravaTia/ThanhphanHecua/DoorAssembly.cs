/*
 * Holds one door unit: its size, images, variants, and three lists of parts (leaves, sliding
 * panels and trims), plus a glass rectangle placed at the model origin. The constructor derives
 * the perimeter and glass size, and CreateOutline turns that rectangle into a DoorOutline.
 * DeepCopy gives an independent copy of the three lists. DrawWithDimensions paints the parts in a
 * fixed order. It can then add dimension lines, labels and edge dimensions, offset from the
 * rectangle by distances scaled from the project sash size and the sash depth.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravaTia.DuongHinhhoc;
using BravaTia.ThanhphanBanve;
using System.Drawing;
using System.Drawing.Drawing2D;
using BravaTia.SulyBanve;
using BravaTia.Sulythietke;
using BravaTia.SulyDuonghinhhoc;
using System.Windows.Forms;
namespace BravaTia.ThanhphanHecua
{
    public class DoorAssembly
    {
        /// <summary>
        /// Each leaf is drawn and also searched for frame joints that carry joint symbols.
        /// </summary>
        public List<DoorAssembly3> Leaves;
        public List<SlidingLeaf> Panels;
        public List<DoorProfile> Trims;
        public float Width;
        public float Height;
        public float Perimeter;
        public float OffsetX;
        public float OffsetY;
        public float GlassWidth;
        public float GlassHeight;
        public int Number;
        public int Index;
        public int TrimVariant;
        public int LeafVariant;
        public string Code;
        public string Comment;
        public byte[] PreviewImage;
        public byte[] ImageData;
        /// <summary>
        /// A rectangle of GlassWidth by GlassHeight anchored at ModelState.OriginPoint. It is the
        /// reference for outlines and dimension lines.
        /// </summary>
        public RectangleShape Geometry;
        public DoorAssembly(int number, string pKihieu, int index, float width, float height, float offsetX, float offsetY, string comment, byte[] previewImage, int trimVariant, int leafVariant, byte[] imageData, List<DoorAssembly3> leaves, List<SlidingLeaf> panels, List<DoorProfile> trims)
        {
            Number = number;
            Code = pKihieu;
             Index = index;  
            Width = width;
            Height = height;
            // For example, width 1000 and height 2000 give 6000.
            Perimeter = (Width + Height) * 2;
            OffsetX = offsetX;
            OffsetY = offsetY;
            // The glass size is the outer size minus the offsets. For example, width 1000 with
            // OffsetX 40 gives 960.
            GlassWidth = Width - OffsetX;
            GlassHeight = Height - OffsetY;
            Comment = comment;
            PreviewImage = previewImage;
            TrimVariant = trimVariant;
            LeafVariant = leafVariant;
            ImageData = imageData;
            Leaves = leaves;
            Panels = panels;
            Trims = trims;
            // Uses the origin as it is at construction time. A later change to
            // ModelState.OriginPoint does not move this rectangle.
            Geometry = new RectangleShape(ModelState.OriginPoint, GlassWidth, GlassHeight, ProfilePoint.Point1);
        }
        public DoorOutline CreateOutline()
        {
            PointF pTam = ModelState.OriginPoint;
            // Only the four rectangle corners are real. Every other point slot is filled with the
            // origin, and both float slots with zero.
            return new DoorOutline(1, Geometry.TopLeft, Geometry.TopRight, Geometry.BottomRight, Geometry.BottomLeft, pTam, pTam, pTam, pTam, pTam, pTam, pTam, pTam, 0.0f, pTam, 0.0F, pTam);
        }
        /// <summary>
        /// MemberwiseClone copies scalar fields and shares references. The three lists are then
        /// rebuilt from each element's Clone, so edits to the copy's parts leave the original
        /// alone. The byte arrays stay shared. All three lists must be non-null, or the loops
        /// throw.
        /// </summary>
        public DoorAssembly DeepCopy()
        {
            DoorAssembly obj = (DoorAssembly)MemberwiseClone();

            var trims = new List<DoorProfile>();
            foreach (var trim in Trims)
            {
                trims.Add(trim.Clone());
            }
            obj.Trims = trims;
            var leaves = new List<DoorAssembly3>();
            foreach (var leaf in Leaves)
            {
                leaves.Add(leaf.Clone());
            }
            obj.Leaves = leaves;
            var panels = new List<SlidingLeaf>();
            foreach (var panel in Panels)
            {
                panels.Add(panel.Clone());
            }
            obj.Panels = panels;
            return obj;
        }
        public void DrawWithDimensions(Graphics pGrs, SolidBrush brush, bool showDimensions, float scale, PointF viewOrigin, PointF viewOffset, List<PointLabel> primaryLabels, List<PointLabel> secondaryLabels, EdgeDimensions edgeDimensions, int fontSize)
        {
            // Drawing order sets what shows on top: leaves first, then panel frames, then joint
            // symbols, then trims in red, then the dimensions.
            foreach (var leaf in Leaves)
            {
                leaf.Draw(pGrs, brush);
            }

            foreach (var panel in Panels)
            {
                panel.DrawFrame(pGrs, brush);
            }
            foreach (var leaf in Leaves)
            {
                foreach (var frame in leaf.Frames)
                {


                    foreach (var element in frame.Joints)
                    {
                        // For Option1 joints, the element's own Handle supplies the sketches. The
                        // left sketch's symbols are drawn sorted by PartCode; the right sketch's
                        // are drawn in list order.
                        if (element.ElementState == MullionStyle.Option1)
                        {
                            var drawing = element.Handle;
                            if (drawing.LeftSketch.Joints.Count > 0)
                            {
                                foreach (var symbol in drawing.LeftSketch.Joints.OrderBy(o => o.PartCode).ToList())
                                {
                                    symbol.Draw(pGrs);
                                }
                            }

                            if (drawing.RightSketch.Joints.Count > 0)
                            {
                                foreach (var symbol in drawing.RightSketch.Joints)
                                {
                                    symbol.Draw(pGrs);
                                }
                            }
                        }
                        // For Option2 joints, the symbols come from each companion joint instead,
                        // and companions without a Handle are skipped.
                        if (element.ElementState == MullionStyle.Option2)
                        {

                            foreach (var companion in element.Companion.Joints)
                            {
                                if (companion.Handle != null)
                                {
                                    var companionDrawing = companion.Handle;
                                    if (companionDrawing.LeftSketch.Joints.Count > 0)
                                    {
                                        foreach (var symbol in companionDrawing.LeftSketch.Joints.OrderBy(o => o.PartCode).ToList())
                                        {
                                            symbol.Draw(pGrs);
                                        }
                                    }
                                    if (companionDrawing.RightSketch.Joints.Count > 0)
                                    {
                                        foreach (var symbol in companionDrawing.RightSketch.Joints)
                                        {
                                            symbol.Draw(pGrs);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }


            foreach (var trim in Trims)
            {
                // Each trim is drawn 50·scale longer at both ends than the span between its pivot
                // points, as a line shape of the trim's height.
                var start = new PointF(trim.PivotPoint1.X - 50f * scale, trim.PivotPoint1.Y);
                var end = new PointF(trim.PivotPoint2.X + 50f * scale, trim.PivotPoint2.Y);
                var shape = PolygonFactory.BuildLineShape(trim.Height, start, end, Fit.Option1);
                var topLeft = shape.TopLeft;
                var topRight = shape.TopRight;
                var bottomRight = shape.BottomRight;
                var bottomLeft = shape.BottomLeft;
                PointF[] corners = { topLeft, topRight, bottomRight, bottomLeft };
                GraphicsPath path = new GraphicsPath();
                path.AddPolygon(corners);
                pGrs.DrawPath(AppPens.RedPen, path);
            }
            // kt is the outer offset for overall dimensions and bd the inner one for segments.
            // With DefaultSashSize 60 and scale 1, kt is 48 and bd is 24.
            float kt = 0.8f * ProjectSettings.DefaultSashSize * scale;
            float bd = 0.4f * ProjectSettings.DefaultSashSize * scale;
            float dt = FrameEditor.GetSashDepth(this);
            // A positive sash depth pushes both offsets outward. With dt 30, kt becomes
            // 0.8·(60+10)=56 and bd becomes 0.4·(60+15)=30.
            if (dt > 0)
            {
                kt = 0.8f * (ProjectSettings.DefaultSashSize + dt / 3f) * scale;
                bd = 0.4f * (ProjectSettings.DefaultSashSize + dt / 2f) * scale;
            }
            float l1 = 0.1f * ProjectSettings.DefaultSashSize * scale;
            if (showDimensions) /// ve ktoc thong thuy
            {
                var pen = AppPens.BluePen;
                var rect = Geometry;
                var points = OutlinePointBuilder.BuildOutlineAndFramePoints(this);
                var segments = OutlinePointBuilder.CollectFilteredElements(this);
                float rightX = rect.BottomRight.X;
                float bottomY = rect.BottomRight.Y;
                float leftX = rect.BottomLeft.X;
                // Horizontal dimensions run along the bottom edge. Exactly two points means there
                // are no divisions, so only the overall width is drawn, at bd.
                var horizontalPoints = DoorGeometry.BuildDimensionPoints(points.XValues, bottomY, Dimension.eKichthuocNgang);
                if (horizontalPoints.Length == 2)
                {
                    DoorElevationRenderer.DrawDimension(pGrs, pen, rect.BottomLeft, rect.BottomRight, Dimension.eKichthuocNgang, Anchor.eBenduoi, bd, l1, scale, viewOrigin, viewOffset, fontSize);
                }
                else if (horizontalPoints.Length > 2)
                {
                    DoorElevationRenderer.DrawDimension(pGrs, pen, rect.BottomLeft, rect.BottomRight, Dimension.eKichthuocNgang, Anchor.eBenduoi, kt, l1, scale, viewOrigin, viewOffset, fontSize);
                    for (int i = 0; i < horizontalPoints.Length - 1; i++)
                    {
                        float length = (float)Math.Round(horizontalPoints[i + 1].X - horizontalPoints[i].X, 1);
                        DoorElevationRenderer.DrawDimensionLine(pGrs, AppPens.BluePen, horizontalPoints[i], horizontalPoints[i + 1], $"{length}", Dimension.eKichthuocNgang, Anchor.eBenduoi, bd, l1, scale, viewOrigin, viewOffset, fontSize);
                    }
                }
                // Vertical dimensions mirror the horizontal ones along the right edge, using the Y
                // values.
                var verticalPoints = DoorGeometry.BuildDimensionPoints(points.YValues, rightX, Dimension.eKichthuocDung);
                if (verticalPoints.Length == 2)
                {
                    DoorElevationRenderer.DrawDimension(pGrs, pen, rect.TopRight, rect.BottomRight, Dimension.eKichthuocDung, Anchor.eBenphai, bd, l1, scale, viewOrigin, viewOffset, fontSize);
                }
                else if (verticalPoints.Length > 2)

                {
                    DoorElevationRenderer.DrawDimension(pGrs, pen, rect.TopRight, rect.BottomRight, Dimension.eKichthuocDung, Anchor.eBenphai, kt, l1, scale, viewOrigin, viewOffset, fontSize);
                    for (int i = 0; i < verticalPoints.Length - 1; i++)
                    {

                        float length = (float)Math.Round(verticalPoints[i + 1].Y - verticalPoints[i].Y, 1);
                        DoorElevationRenderer.DrawDimensionLine(pGrs, AppPens.BluePen, verticalPoints[i], verticalPoints[i + 1], $"{length}", Dimension.eKichthuocDung, Anchor.eBenphai, bd, l1, scale, viewOrigin, viewOffset, fontSize);
                    }
                }
                var splitPoints = DoorGeometry.BuildDimensionPoints(points.LevelValues, leftX, Dimension.eKichthuoc_duongtachkhung);
                // Split dimensions are drawn on the left edge only when there is at least one
                // inner level. Each piece gets a plain dimension at bd.
                if (splitPoints.Length > 2)
                {
                    for (int i = 0; i < splitPoints.Length - 1; i++)
                    {
                        DoorElevationRenderer.DrawDimension(pGrs, pen, splitPoints[i], splitPoints[i + 1], Dimension.eKichthuoc_duongtachkhung, Anchor.eBentrai, bd, l1, scale, viewOrigin, viewOffset, fontSize);
                    }
                }
                if (primaryLabels.Count > 0)
                {
                    foreach (var label in primaryLabels)
                    {
                        var position = label.Position;
                        var code = label.Code;
                        // The font size is truncated to an int. For example, fontSize 10 at scale
                        // 0.75 draws at 7.
                        DoorElevationRenderer.DrawLabel(pGrs, code, Accessory.Option0, FillStyle.Option2, (int)(fontSize * scale), position);
                    }
                }
                if (secondaryLabels.Count > 0)
                {
                    foreach (var label in secondaryLabels)
                    {
                        var position = label.Position;
                        var code = label.Code;
                        DoorElevationRenderer.DrawLabel(pGrs, code, Accessory.Option0, FillStyle.Option2, (int)(fontSize * scale), position);
                    }
                }
                if (edgeDimensions != null)
                {
                    var verticalDrain = edgeDimensions.LengthCD;
                    var horizontalDrain = edgeDimensions.LengthAB;
                    // Both lengths are required. The flag on each chooses a red pen when true and
                    // a thin black pen otherwise.
                    if (edgeDimensions.LengthCD != null & edgeDimensions.LengthAB != null)
                    {
                        if (horizontalDrain.bthongthuydo_fApi == true) { DoorElevationRenderer.DrawDimensionLine(pGrs, AppPens.RedPen, edgeDimensions.CornerA, edgeDimensions.CornerB, horizontalDrain.tenthongthuy_fApi, Dimension.eKichthuocNgang, Anchor.eBenduoi, bd, l1, scale, viewOrigin, viewOffset, fontSize); }
                        else
                        {
                            DoorElevationRenderer.DrawDimensionLine(pGrs, AppPens.ThinBlackPen, edgeDimensions.CornerA, edgeDimensions.CornerB, horizontalDrain.tenthongthuy_fApi, Dimension.eKichthuocNgang, Anchor.eBenduoi, bd, l1, scale, viewOrigin, viewOffset, fontSize);

                        }
                        if (verticalDrain.bthongthuydo_fApi == true) { DoorElevationRenderer.DrawDimensionLine(pGrs, AppPens.RedPen, edgeDimensions.CornerC, edgeDimensions.CornerD, verticalDrain.tenthongthuy_fApi, Dimension.eKichthuocDung, Anchor.eBenphai, bd, l1, scale, viewOrigin, viewOffset, fontSize); }
                        else
                        {
                            DoorElevationRenderer.DrawDimensionLine(pGrs, AppPens.ThinBlackPen, edgeDimensions.CornerC, edgeDimensions.CornerD, verticalDrain.tenthongthuy_fApi, Dimension.eKichthuocDung, Anchor.eBenphai, bd, l1, scale, viewOrigin, viewOffset, fontSize);

                        }
                    }
                }
                if (segments.Count > 0)
                {
                    foreach (var segment in segments)
                    {
                        // Only segments on layer 0 or on DrawingMode.eCahai_ are drawn. Each one's
                        // offset is bd multiplied by its Weight, so segments with different
                        // weights stack at different distances.
                        if (segment.Layer == 0 | segment.Layer == DrawingMode.eCahai_)
                        {
                            var offset = bd * segment.Weight;
                            DoorElevationRenderer.DrawDimension(pGrs, pen, segment.PointA, segment.PointB, segment.Kind, segment.Style, offset, l1, scale, viewOrigin, viewOffset, fontSize);
                        }
                    }
                }
            }
        }
    }
}
