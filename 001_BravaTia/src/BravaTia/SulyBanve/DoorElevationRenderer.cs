/*
 * Renders door drawings onto GDI+ bitmaps and draws their dimension annotations. RenderDoorView
 * and RenderFrameBitmap each create a white bitmap, ask BravaTia.Api.ServerApi for a scale
 * (Margin) and a pixel anchor, and set a translate-then-scale transform so later drawing works in
 * model units. The DrawDimension → DrawDimensionLine → DrawDimensionText → DrawHingeCaps →
 * BuildArrowHead chain draws each measured span with its extension lines, arrowheads and text. The
 * text helpers reset the Graphics transform to identity to draw rotated text in pixels, so their
 * callers must reapply the model transform afterwards. Callers do this with the same anchor,
 * location and ratio they passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
namespace BravaTia.SulyBanve
{
    /// <summary>
    /// Holds only static methods and keeps no state of its own. It reads shared values from
    /// ModelState and ProjectSettings.
    /// </summary>
    public class DoorElevationRenderer
    {


        #region RenderDoorView

        /// <summary>
        /// Builds the elevation of a single door element. When drawDimensions is true, it draws the
        /// element outline, its overall dimensions, the matching circles, and a list of dimension
        /// segments. Segments whose end falls outside the element's MainPath are pulled back onto
        /// the element edge. Hole and accessory dimensions are then appended. When drawDimensions
        /// is false, nothing is drawn and a plain white bitmap of the requested size is returned.
        /// It returns null when the server request gives no measure.
        /// </summary>
        public static Bitmap RenderDoorView(ThanhphanHecua.DoorElement element, List<ThanhphanBanve.CircleShape> circles,
            List<ThanhphanBanve.ArcSegment> segments, Size size, bool drawDimensions)
        {

            int fontSize = 9;
            Pen dimensionPen = AppPens.BluePen;
            // The bitmap is sized straight from size, so a zero or negative width or height makes
            // the Bitmap constructor throw.
            Bitmap pBitmap = new Bitmap(size.Width, size.Height);
            Graphics g = Graphics.FromImage(pBitmap);
            g.Clear(Color.White);

            // This starts as ModelState.OriginPoint and is replaced by the server anchor only
            // inside the drawDimensions branch.
            PointF anchor = ModelState.OriginPoint;
            float ratio = 0f;
            float width = element.Width;
            float height = element.Height;
            if(drawDimensions)
            {
                // The server computes how the element's width and height fit into the bitmap's
                // pixel size. It returns Margin, which is model units per pixel, and Anchor, which
                // is the pixel position of the model origin.
                BravaTia.Api.SizeMeasure measure = BravaTia.Api.ServerApi.RequestPointPanel(ProjectSettings.ClientKey, ProjectSettings.SettingTextC, width,
                   height, 5f, ProjectSettings.DefaultSashSize, pBitmap.Width, pBitmap.Height, element.Point1, ProjectSettings.ProductCodeA);
                if (measure == null) { return null; }
                // ratio is used as a divisor in every later transform and pixel mapping, so a zero
                // Margin would give infinite scales.
                ratio = measure.Margin;
                anchor = measure.Anchor;
                // ScaleTransform is prepended after the translation, so a model point p lands at p
                // / ratio + anchor in pixels. For example, with ratio 5 and anchor (40, 30), the
                // model point (1000, 500) is drawn at pixel (240, 130).
                g.TranslateTransform(anchor.X, anchor.Y);
                g.ScaleTransform(1f / ratio, 1f / ratio);
                g.DrawPath(Pens.Black, element.Outline);
                // Both values are in model units scaled by ratio, so the gaps keep the same pixel
                // size at any zoom. With DefaultSashSize S, the dimension line sits 0.5·S·ratio
                // from the edge and the extension lines overshoot it by 0.1·S·ratio.
                float offset = 0.5f * ProjectSettings.DefaultSashSize * ratio;
                float extension = 0.1f * ProjectSettings.DefaultSashSize * ratio;
                PointF location = ModelState.OriginPoint;

                // The first call measures Point2→Point3 with anchor eBenphai and the second
                // measures Point4→Point3 with anchor eBenduoi. Both use the pen, offsets and font
                // size set above. location stays ModelState.OriginPoint and is later used to turn
                // model points into pixels for text.
                DrawDimension(g, dimensionPen, element.Point2, element.Point3, Dimension.eKichthuocDung, Anchor.eBenphai, 
                    offset, extension, ratio, anchor,location, fontSize);
                DrawDimension(g, dimensionPen, element.Point4, element.Point3, Dimension.eKichthuocNgang, Anchor.eBenduoi,
                    offset, extension, ratio, anchor, location, fontSize);

                #region  matbang
                // Only circles whose Accessory equals the element's FrameKind are drawn, so the
                // circles of other element kinds in the same list are skipped.
                if (circles.Count > 0)
                {
                    foreach (ThanhphanBanve.CircleShape circle in circles)
                    {
                        if (element.FrameKind==circle.Accessory)
                        {
                            circle.Draw(g);
                        }
                    }
                }
                #endregion

                #region  tre -lech -buoc
                // This first pass handles only eKichthuocDung segments that belong to this
                // element. That means the element and the segment are both eKhungbaoN_, or both
                // eCanhcuaN. All other segments are copied through unchanged.
                List<ThanhphanBanve.ArcSegment> verticalAdjusted = new List<ThanhphanBanve.ArcSegment>();
                if (segments.Count > 0)
                {
                    foreach (ThanhphanBanve.ArcSegment segment in segments)
                    {
                        if (segment.Kind == Dimension.eKichthuocDung)
                        {
                            if ((element.FrameKind == DoorType.eKhungbaoN_ & segment.Accessory == DoorType.eKhungbaoN_) ||
                                (element.FrameKind == DoorType.eCanhcuaN & segment.Accessory == DoorType.eCanhcuaN))
                            {
                                // Only one end is adjusted per segment. If PointA lies outside
                                // MainPath, its Y is replaced with Point1.Y and the PointB check
                                // is skipped. Otherwise, if PointB is outside, its Y is replaced
                                // with Point4.Y. All other fields are copied into a new
                                // ArcSegment, so the original segment object is left as it was.
                                if (element.MainPath.IsVisible(segment.PointA) == false)
                                {
                                    ThanhphanBanve.ArcSegment adjusted = new ThanhphanBanve.ArcSegment(
                                        new PointF(segment.PointA.X, element.Point1.Y), segment.PointB, segment.Radius, segment.Kind,
                                        segment.Style, segment.Accessory, segment.Weight, segment.Layer, segment.AccessoryCode);
                                    verticalAdjusted.Add(adjusted);
                                }
                                else if (element.MainPath.IsVisible(segment.PointB) == false)
                                {
                                    // The end keeps its X and takes the Y of Point4, the edge used
                                    // as the other limit.
                                    PointF clippedEnd = new PointF(segment.PointB.X, element.Point4.Y);
                                    ThanhphanBanve.ArcSegment adjusted = new ThanhphanBanve.ArcSegment(segment.PointA, clippedEnd, segment.Radius, segment.Kind,
                                        segment.Style, segment.Accessory, segment.Weight, segment.Layer, segment.AccessoryCode);
                                    verticalAdjusted.Add(adjusted);
                                }
                                else
                                {
                                    verticalAdjusted.Add(segment);
                                }
                            }
                            else
                            {
                                verticalAdjusted.Add(segment);
                            }
                        }
                        else
                        {
                            verticalAdjusted.Add(segment);
                        }
                    }
                }
                // segments now points to a new local list. Because of this, the Adds and AddRange
                // calls below never change the list the caller passed in. This holds even when the
                // input was empty.
                segments = verticalAdjusted;
                // The second pass mirrors the first for eKichthuocNgang segments. Here an outside
                // PointA takes Point1.X and an outside PointB takes Point2.X, while each point
                // keeps its own Y. It runs on the output of the first pass, but the two passes
                // touch different Kind values, so their order does not change the result.
                List<ThanhphanBanve.ArcSegment> horizontalAdjusted = new List<ThanhphanBanve.ArcSegment>();
                if (segments.Count > 0)
                {
                    foreach (ThanhphanBanve.ArcSegment segment in segments)
                    {
                        if (segment.Kind == Dimension.eKichthuocNgang)
                        {
                            if ((element.FrameKind == DoorType.eKhungbaoN_ & segment.Accessory == DoorType.eKhungbaoN_) ||
                              (element.FrameKind == DoorType.eCanhcuaN & segment.Accessory == DoorType.eCanhcuaN))
                            {
                                // As above, PointB is checked only when PointA lies inside
                                // MainPath.
                                if (element.MainPath.IsVisible(segment.PointA) == false)
                                {
                                    ThanhphanBanve.ArcSegment adjusted = new ThanhphanBanve.ArcSegment(
                                        new PointF(element.Point1.X, segment.PointA.Y), segment.PointB, segment.Radius, segment.Kind,
                                        segment.Style, segment.Accessory, segment.Weight, segment.Layer, segment.AccessoryCode);
                                    horizontalAdjusted.Add(adjusted);
                                }
                                else if (element.MainPath.IsVisible(segment.PointB) == false)
                                {
                                    PointF clippedEnd = new PointF(element.Point2.X, segment.PointB.Y);
                                    ThanhphanBanve.ArcSegment adjusted = new ThanhphanBanve.ArcSegment(segment.PointA, clippedEnd, segment.Radius, segment.Kind,
                                        segment.Style, segment.Accessory, segment.Weight, segment.Layer, segment.AccessoryCode);
                                    horizontalAdjusted.Add(adjusted);
                                }
                                else
                                {
                                    horizontalAdjusted.Add(segment);
                                }
                            }
                            else
                            {
                                horizontalAdjusted.Add(segment);
                            }
                        }
                        else
                        {
                            horizontalAdjusted.Add(segment);
                        }
                    }
                }
                segments = horizontalAdjusted;
                #endregion

                #region buocduongkinh
                // Collects the element's circles whose AccessoryCode is 6121 or 6061. It then
                // picks a reference hole from the row with the smallest Center.Y and adds a height
                // dimension and a diameter dimension for it.
                if (circles.Count > 0)
                {
                    List<ThanhphanBanve.CircleShape> holes = new List<ThanhphanBanve.CircleShape>();
                    foreach(ThanhphanBanve.CircleShape circle in circles)
                    {
                        if(element.FrameKind==circle.Accessory)
                        {
                            if(circle.AccessoryCode==6121 ||
                                circle.AccessoryCode == 6061)
                            {
                                holes.Add(circle);
                            }
                        }
                    }
                    int holeCount = holes.Count;
                    if (holes.Count>0)
                    {
                        // A linear scan finds the smallest Center.Y among the holes. That is the
                        // topmost row in the bitmap, because GDI+ Y grows downwards.
                        float yyy = 0f;
                        yyy = holes.First().Center.Y;
                        foreach(ThanhphanBanve.CircleShape hole in holes)
                        {
                            if(hole.Center.Y<yyy)
                            {
                                yyy = hole.Center.Y;
                            }
                        }
                        List<ThanhphanBanve.CircleShape> topRow = new List<ThanhphanBanve.CircleShape>();
                        foreach (ThanhphanBanve.CircleShape hole in holes)
                        {
                            // Exact float equality is used, so only holes whose Y matches the
                            // minimum exactly are counted in the row.
                            if (hole.Center.Y == yyy)
                            {
                                topRow.Add(hole);
                            }
                        }
                        // Sorting by X makes the reference choice depend on position and not on
                        // list order.
                        topRow = topRow.OrderBy(o => o.Center.X).ToList();
                        ThanhphanBanve.CircleShape reference = null;
                        if (topRow.Count > 0)
                        {
                            // With one or two holes in the row, the leftmost is used. With more
                            // than two, the second from the left is used. For example, a row at X
                            // = 100, 300 and 500 gives the hole at 300. topRow always holds at
                            // least the hole that set the minimum, so reference is never null
                            // here.
                            if(topRow.Count==1 ||
                                topRow.Count == 2)
                            {
                                reference = topRow.First();
                            }
                            else if(topRow.Count>2)
                            {
                                reference = topRow[1];
                            }
                            
                        }
                        float scale = 1f;
                        // Both lines are requested with DoorType.eKhungbaoN_ and a scale of 1. The
                        // last argument is 1 for the height line and holeCount for the diameter
                        // line. Through DrawDiameterCallout, that count can appear in the label as
                        // "x" followed by the count.
                        ThanhphanBanve.ArcSegment heightDimension = DimensionBuilder.CreateDimensionLine(element, reference,
                             Dimension.eKichthuocDung,DoorType.eKhungbaoN_,scale, 1);
                        segments.Add(heightDimension);
                        ThanhphanBanve.ArcSegment diameterDimension = DimensionBuilder.CreateDimensionLine(element, reference,
                            Dimension.eKichthuocDuongkinh,DoorType.eKhungbaoN_, scale, holeCount);
                        segments.Add(diameterDimension);
                    }
                }
                #endregion

                // Each of the three accessory codes is checked separately. The dimensions for
                // every code that is present are appended, in the order 6501, 6521, 6581.
                if (circles.Count > 0)
                {
                    if(DimensionBuilder.HasAccessory(circles, 6501)==true)
                    {
                        List<ThanhphanBanve.ArcSegment> firstAccessoryDimensions = DimensionBuilder.CreateAccessoryDimensions(element, circles, 6501);
                        segments.AddRange(firstAccessoryDimensions);
                    }
                    if (DimensionBuilder.HasAccessory(circles, 6521) == true)
                    {
                        List<ThanhphanBanve.ArcSegment> secondAccessoryDimensions = DimensionBuilder.CreateAccessoryDimensions(element, circles, 6521);
                        segments.AddRange(secondAccessoryDimensions);
                    }
                    if (DimensionBuilder.HasAccessory(circles, 6581) == true)
                    {
                        List<ThanhphanBanve.ArcSegment> thirdAccessoryDimensions = DimensionBuilder.CreateAccessoryDimensions(element, circles, 6581);
                        segments.AddRange(thirdAccessoryDimensions);
                    }
                }

                // Draws every collected segment whose Accessory matches the element's FrameKind.
                // This includes the clipped segments and the hole and accessory lines appended
                // above.
                if (segments.Count > 0)
                {
                    foreach (ThanhphanBanve.ArcSegment dimension in segments)
                    {
                        if (element.FrameKind==dimension.Accessory)
                        {
                            if(dimension.Kind== Dimension.eKichthuocDuongkinh)
                            {
                                // For diameter segments, the fields are reused as callout inputs.
                                // PointA is the centre, AccessoryCode is the count shown after
                                // "x", Style chooses the corner the leader goes to, and Weight is
                                // the spacing factor for the leader length.
                                DrawDiameterCallout(g, dimensionPen, dimension.PointA, dimension.Radius, dimension.AccessoryCode,
                                    dimension.Kind, dimension.Style, dimension.Weight, ratio,
                                    anchor, location);
                            }
                            else
                            {
                                // Weight scales the standard half-sash offset, so segments with a
                                // larger weight sit further from the measured edge. For example,
                                // with Weight 2 and DefaultSashSize S, the line sits 1·S·ratio
                                // away, against 0.5·S·ratio for the overall dimensions.
                                float weightOffset = 0.5f * dimension.Weight * ProjectSettings.DefaultSashSize * ratio;
                                DrawDimension(g, dimensionPen, dimension.PointA,dimension.PointB, dimension.Kind,
                                dimension.Style, weightOffset, extension, ratio, anchor, location, fontSize);
                            }
                        }
                        
                    }
                }
            }
            
            // The Graphics created above is not returned. Only the bitmap leaves the method.
            return pBitmap;
        }

        #endregion
        #region RenderFrameBitmap
        /// <summary>
        /// Renders a whole door assembly into a new bitmap. The frame is drawn through DrawFrameOn
        /// with the assembly's own dimensions when drawDimensions is true, or filled with fillBrush
        /// when it is false. It returns null when the server gives no measure.
        /// </summary>
        public static Bitmap RenderFrameBitmap(ThanhphanHecua.DoorAssembly assembly, Size size, bool drawDimensions, SolidBrush fillBrush)
        {

            Bitmap pBitmap = new Bitmap(size.Width, size.Height);
            Graphics pGrs = Graphics.FromImage(pBitmap);
            pGrs.Clear(Color.White);
            PointF origin;
            origin = new PointF();
            float ratio = 0f;
            float width = assembly.GlassWidth;
            float height = assembly.GlassHeight;
            // The size sent to the server grows by the sash depth on every side. For example, a
            // 1000 × 2000 glass with sashDepth 50 is sent as 1100 × 2100.
            float sashDepth = Sulythietke.FrameEditor.GetSashDepth(assembly);
            if (sashDepth > 0)
            {
                width = assembly.GlassWidth + 2 * sashDepth;
                height = assembly.GlassHeight + 2 * sashDepth;
            }
            // A positive ModelState.RotationY replaces the sash-depth padding rather than adding
            // to it. Width and height are recomputed from the glass size alone.
            if(ModelState.RotationY>0)
            {
                width = assembly.GlassWidth + 2 * ModelState.RotationY;
                height = assembly.GlassHeight + 2 * ModelState.RotationY;
            }
            int fontSize = 7;
            // Exactly one of the two branches runs. They differ only in the sash size sent to the
            // server (DefaultSashSize or 0), which gives room for dimensions, and in the brush
            // passed to DrawFrameOn.
            if (drawDimensions)
            {
                // The constant 1920 and the factor 5f are passed to the server as they are,
                // alongside the bitmap size and the model origin.
                BravaTia.Api.SizeMeasure measure = BravaTia.Api.ServerApi.RequestGridPanel(ProjectSettings.ClientKey, ProjectSettings.SettingTextC, 1920,
                               width, height, 5f, ProjectSettings.DefaultSashSize,
                               pBitmap.Width, pBitmap.Height, ModelState.OriginPoint, ProjectSettings.ProductCodeA);
                if (measure == null) { return null; }
                origin = measure.Anchor;
                ratio = measure.Margin;
                // The model origin is at the glass corner, so the pixel anchor moves by the
                // padding converted to pixels. For example, sashDepth 50 with ratio 5 moves it 10
                // pixels right and down. When RotationY is positive, only the RotationY shift
                // below is applied, which matches how width and height were computed.
                if (sashDepth>0 && !(ModelState.RotationY>0))
                {
                    origin= new PointF(origin.X + sashDepth / ratio, origin.Y + sashDepth / ratio);
                }
                if(ModelState.RotationY>0)
                {
                    origin = new PointF(origin.X + ModelState.RotationY / ratio, origin.Y + ModelState.RotationY / ratio);
                }
                // As in RenderDoorView, model point p maps to p / ratio + origin.
                pGrs.TranslateTransform(origin.X, origin.Y);
                pGrs.ScaleTransform(1f / ratio, 1f / ratio);
                // With dimensions on, the frame is filled white and the fillBrush argument is
                // ignored.
                SolidBrush whiteBrush = new SolidBrush(Color.White);
                DrawFrameOn(assembly, pGrs, whiteBrush, drawDimensions, ratio, origin, new PointF(0, 0),
                     new List<ThanhphanHecua.PointLabel>(), new List<ThanhphanHecua.PointLabel>(), null, fontSize);
            }
            // Without dimensions, a sash size of 0 is sent, so the server lays out the frame with
            // no room for dimensions. The caller's fillBrush is used.
            if (drawDimensions == false)
            {
                BravaTia.Api.SizeMeasure measure = BravaTia.Api.ServerApi.RequestGridPanel(ProjectSettings.ClientKey, ProjectSettings.SettingTextC, 1920,
                               width, height, 5f,0f,
                               pBitmap.Width, pBitmap.Height, ModelState.OriginPoint, ProjectSettings.ProductCodeA);
                if (measure == null) { return null; }
                origin = measure.Anchor;
                ratio = measure.Margin;
                if (sashDepth > 0 && !(ModelState.RotationY > 0))
                {
                    origin = new PointF(origin.X + sashDepth / ratio, origin.Y + sashDepth / ratio);
                }
                if (ModelState.RotationY > 0)
                {
                    origin = new PointF(origin.X + ModelState.RotationY / ratio, origin.Y + ModelState.RotationY / ratio);
                }
                pGrs.TranslateTransform(origin.X, origin.Y);
                pGrs.ScaleTransform(1f / ratio, 1f / ratio);
                DrawFrameOn(assembly, pGrs, fillBrush, drawDimensions, ratio, origin, new PointF(0, 0),
                     new List<ThanhphanHecua.PointLabel>(), new List<ThanhphanHecua.PointLabel>(), null, fontSize);
            }
            return pBitmap;
        }
        #endregion
        #region DrawFrameOn
        /// <summary>
        /// Passes every argument unchanged to the assembly's DrawWithDimensions, which does all the
        /// drawing.
        /// </summary>
        public static void DrawFrameOn(ThanhphanHecua.DoorAssembly assembly, Graphics pGrs, SolidBrush fillBrush, bool drawDimensions,
            float ratio, PointF origin, PointF location,
        List<ThanhphanHecua.PointLabel> labels, List<ThanhphanHecua.PointLabel> markers,
        ThanhphanHecua.EdgeDimensions edges, int fontSize)
        {
            assembly.DrawWithDimensions(pGrs, fillBrush, drawDimensions, ratio,
                origin, location, labels, markers, edges, fontSize);
        }
        #endregion
        #region DrawOpeningOutline
        /// <summary>
        /// Draws every leaf's sash and every panel's frame, then the bottom and right dimension
        /// chains for the assembly outline, then any labels. The caller must already have set the
        /// model-to-pixel transform that matches ratio, origin and location.
        /// </summary>
        public static void DrawOpeningOutline(ThanhphanHecua.DoorAssembly assembly,Graphics pGrs,
            float ratio, PointF origin, PointF location, List<ThanhphanHecua.PointLabel> labels)
        {
            foreach (ThanhphanHecua.DoorAssembly3 leaf in assembly.Leaves)
            {
                leaf.Sash.Draw(pGrs);
            }
            #region chu
            // Panel frames are filled with DrawStyles.SnowBrush, whatever fill the caller uses
            // elsewhere.
            foreach (ThanhphanHecua.SlidingLeaf panel in assembly.Panels)
            {
                panel.DrawFrame(pGrs, DrawStyles.SnowBrush);
            }
            #endregion
            int fontSize = 8;
            // The overall dimension uses twice the offset of the chained pieces, so when both are
            // drawn it sits outside the chain. With DefaultSashSize S, the offsets are 0.8·S·ratio
            // and 0.4·S·ratio.
            float outerOffset = 0.8f * ProjectSettings.DefaultSashSize * ratio;
            float innerOffset = 0.4f * ProjectSettings.DefaultSashSize * ratio;
            float extension = 0.1f * ProjectSettings.DefaultSashSize * ratio;
            DuongHinhhoc.RectangleShape outline = assembly.Geometry;
            PointSet outlinePoints = OutlinePointBuilder.BuildOutlinePoints(assembly);
            float right = outline.BottomRight.X;
            float bottom = outline.BottomRight.Y;
            // The outline's X values are projected onto the bottom edge, and its Y values onto the
            // right edge, to give the break points of the two chains.
            PointF[] horizontalPoints = Sulythietke.DoorGeometry.BuildDimensionPoints(outlinePoints.XValues, bottom, Dimension.eKichthuocNgang);
            PointF[] verticalPoints = Sulythietke.DoorGeometry.BuildDimensionPoints(outlinePoints.YValues, right, Dimension.eKichthuocDung);
            // With exactly two break points there is only one span, so it is drawn once at the
            // inner offset. With more points, the overall span moves to the outer offset and each
            // consecutive pair is drawn at the inner offset. For example, 3 points give one
            // overall line and 2 pieces. With fewer than two points, nothing is drawn on that
            // side.
            if (horizontalPoints.Length ==2)
            {
                DrawDimension(pGrs, AppPens.BluePen, outline.BottomLeft, outline.BottomRight, Dimension.eKichthuocNgang, Anchor.eBenduoi,
                    innerOffset, extension, ratio, origin, location,fontSize);
            }
            else if(horizontalPoints.Length>2)
            {
                DrawDimension(pGrs, AppPens.BluePen, outline.BottomLeft, outline.BottomRight, Dimension.eKichthuocNgang, Anchor.eBenduoi,
                    outerOffset, extension, ratio, origin, location, fontSize);
                // The loop stops at Length − 1 so that index iii + 1 stays in range.
                for (int iii=0;iii< horizontalPoints.Length-1;iii++)
                {
                    DrawDimension(pGrs, AppPens.BluePen, horizontalPoints[iii], horizontalPoints[iii+1], Dimension.eKichthuocNgang, Anchor.eBenduoi,
                            innerOffset, extension, ratio, origin, location, fontSize);
                }
            }


            // The same rule as the bottom chain applies to the right edge, measured from TopRight
            // to BottomRight.
            if (verticalPoints.Length == 2)
            {
                DrawDimension(pGrs, AppPens.BluePen, outline.TopRight, outline.BottomRight, Dimension.eKichthuocDung, Anchor.eBenphai,
                    innerOffset, extension, ratio, origin, location, fontSize);
            }
            else if(verticalPoints.Length > 2)
            {
                DrawDimension(pGrs, AppPens.BluePen, outline.TopRight, outline.BottomRight, Dimension.eKichthuocDung, Anchor.eBenphai,
                    outerOffset, extension, ratio, origin, location, fontSize);
                for (int iii = 0; iii < verticalPoints.Length - 1; iii++)
                {
                    DrawDimension(pGrs, AppPens.BluePen, verticalPoints[iii], verticalPoints[iii+1], Dimension.eKichthuocDung, Anchor.eBenphai,
                            innerOffset, extension, ratio, origin, location, fontSize);
                }
            }

            if (labels.Count > 0)
            {
                foreach (ThanhphanHecua.PointLabel demc in labels)
                {
                    PointF position = demc.Position;
                    string text = demc.Code;
                    // Labels are drawn with FillStyle.Option2, which DrawLabel paints red. The
                    // font size 8·ratio is in model units, so it shows at about 8 in pixels after
                    // the 1/ratio scale.
                    DrawLabel(pGrs, text, Accessory.Option0, FillStyle.Option2, (int)(8f * ratio), position);
                }
            }
        }
        #endregion
        #region DrawDimension
        /// <summary>
        /// Measures the distance between the two points with DistanceRounded and uses that number
        /// as the label. Spans of 0.5 or less are not drawn at all, which drops coincident or
        /// nearly coincident points.
        /// </summary>
        public static void DrawDimension(Graphics pGrs, Pen pcolorPen, PointF pp1F, PointF pp2F, Dimension dimensionType, Anchor side,
               float offset, float extension, float ratio, PointF anchor, PointF location, int fontSize)
        {
            float gttt = (float)BravaTia.SulyDuonghinhhoc.MathUtil.DistanceRounded(pp1F, pp2F);
            if (gttt > 0.5f)
            {
                DrawDimensionLine(pGrs, pcolorPen, pp1F, pp2F, gttt.ToString(),
                   dimensionType, side, offset, extension, ratio, anchor, location, fontSize);
            }
        }
        #endregion
        #region DrawDimensionLine
        /// <summary>
        /// Draws two extension lines from the measured points and hands the offset dimension line
        /// to DrawDimensionText. The eKichthuocNgang type shifts everything along Y. The
        /// eKichthuocDung and eKichthuoc_duongtachkhung types shift along X. Any other
        /// dimensionType draws nothing here.
        /// </summary>
        public static void DrawDimensionLine(Graphics pGrs, Pen pcolorPen,  PointF p1, PointF p2, string text,
             Dimension dimensionType, Anchor side, float offset,float extension, float ratio, PointF anchor, PointF location,int fontSize)
        {
            float signedOffset = offset;
            float signedExtension = extension;
            // For eBentrai and eBentren the offsets are negated, so the lines go towards negative
            // coordinates. For every other Anchor they go towards positive ones.
            if (side == Anchor.eBentrai || side == Anchor.eBentren)
            {
                signedOffset = -offset;
                signedExtension = -extension;
            }
            // For example, with offset 30 and extension 6 on a positive side, each extension line
            // runs from p.Y to p.Y + 36 and the dimension line is drawn at p.Y + 30. With
            // eBentren, these become p.Y − 36 and p.Y − 30.
            if (dimensionType == Dimension.eKichthuocNgang)
            {
                // Extension lines always use AppPens.BluePen. The pcolorPen argument only affects
                // the dimension line and the arrowheads.
                PointF extensionEnd1 = new PointF(p1.X, p1.Y +signedOffset + signedExtension);
                PointF extensionEnd2 = new PointF(p2.X, p2.Y + signedOffset + signedExtension);
                pGrs.DrawLine(AppPens.BluePen, p1, extensionEnd1);
                pGrs.DrawLine(AppPens.BluePen, p2, extensionEnd2);
                PointF lineStart = new PointF(p1.X, p1.Y + signedOffset);
                PointF lineEnd = new PointF(p2.X, p2.Y + signedOffset);
                DrawDimensionText(pGrs, pcolorPen, lineStart, lineEnd, text, dimensionType, ratio, anchor, location, fontSize);
            }
            if (dimensionType == Dimension.eKichthuocDung || dimensionType== Dimension.eKichthuoc_duongtachkhung)
            {
                PointF extensionEnd1 = new PointF(p1.X + signedOffset + signedExtension, p1.Y);
                PointF extensionEnd2 = new PointF(p2.X + signedOffset + signedExtension, p2.Y);
                pGrs.DrawLine(AppPens.BluePen, p1, extensionEnd1);
                pGrs.DrawLine(AppPens.BluePen, p2, extensionEnd2);
                PointF lineStart = new PointF(p1.X + signedOffset, p1.Y);
                PointF lineEnd = new PointF(p2.X + signedOffset, p2.Y);
                DrawDimensionText(pGrs, pcolorPen, lineStart, lineEnd, text, dimensionType,ratio, anchor, location, fontSize);
            }

        }
        #endregion
        #region DrawDimensionText
        /// <summary>
        /// Draws the dimension line, adds arrowheads when the label is large enough, and places the
        /// text. For eKichthuocNgang, the text is drawn upright in model space. For eKichthuocDung,
        /// eKichthuoc_duongtachkhung and eKichthuocCheo, the text is drawn rotated in pixels and
        /// the model transform is then reapplied.
        /// </summary>
        public static void DrawDimensionText(Graphics pGrs, Pen pcolorPen, PointF start, PointF end, string text, Dimension dimensionType,
            float ratio, PointF anchor, PointF location,int fontSize)
        {
           
            // Both sizes are 0.12·DefaultSashSize·ratio in model units. That length is also the
            // minimum needed before DrawHingeCaps draws any arrows.
            float ly = 0.12f * ProjectSettings.DefaultSashSize * ratio;
            float lx = 0.12f * ProjectSettings.DefaultSashSize * ratio;
            SolidBrush brush = new SolidBrush(pcolorPen.Color);
            pGrs.DrawLine(pcolorPen, start, end);
            float value;
            // Arrowheads are skipped only when the label parses as a number below 100. For
            // example, "80" gets no arrows, while "100" or any text that does not parse gets them.
            if (float.TryParse(text, out value) == false || !(value < 100))
            {
                DrawHingeCaps(pGrs, brush, start, end, ly,lx, dimensionType, ratio);
            }
            if(dimensionType==Dimension.eKichthuocNgang)
            {
                // The font is scaled by ratio because the Graphics still shrinks everything by
                // 1/ratio. For example, fontSize 9 with ratio 5 asks for a 45-unit font, which
                // draws at about 9 in pixels.
                int scaledFontSize = (int)(fontSize * ratio);
                PointF midpoint = BravaTia.SulyToado.PointCalculator.Midpoint(start, end);
                DrawCenteredText(pGrs, text, scaledFontSize, midpoint);
            }
            if(dimensionType==Dimension.eKichthuocDung || dimensionType == Dimension.eKichthuoc_duongtachkhung)
            {
                PointF midpoint = BravaTia.SulyToado.PointCalculator.Midpoint(start, end);
               
                // DrawVerticalText clears the transform, so the midpoint is converted by hand to
                // pixels with p / ratio + anchor + location. For example, the midpoint (1000, 500)
                // with ratio 5, anchor (40, 30) and location (0, 0) gives (240, 130).
                float xx = (float)(midpoint.X / ratio + anchor.X + location.X);
                float yy = (float)(midpoint.Y / ratio + anchor.Y + location.Y);
                PointF textPoint= new PointF(xx,yy);
                DrawVerticalText(pGrs, text, fontSize, textPoint);
                // This reapplies a translation by location + anchor and a 1/ratio scale after the
                // text helper left an identity transform. Without it, any later drawing on this
                // Graphics would be in raw pixels.
                pGrs.TranslateTransform(location.X + anchor.X, location.Y + anchor.Y);
                pGrs.ScaleTransform(1 / ratio, 1 / ratio);
            }
            // Sloped dimensions get their text pushed off the line by the vector from
            // TangentIntersectionPoint with a distance of 5. The text is rotated to the line's
            // angle from LineAngleBetween.
            if (dimensionType == Dimension.eKichthuocCheo)
            {
                PointF offset = BravaTia.SulyDuonghinhhoc.VectorMath.TangentIntersectionPoint(start, end,5f);
                
                PointF midpoint = BravaTia.SulyToado.PointCalculator.Midpoint(start, end);
                float xx = (float)(midpoint.X / ratio + anchor.X + location.X);
                float yy = (float)(midpoint.Y / ratio + anchor.Y + location.Y);
                var textPoint = new PointF(xx+ offset.X,yy+ offset.Y);

               float angle = BravaTia.SulyDuonghinhhoc.MathUtil.LineAngleBetween(start, end);
                DrawRotatedText(pGrs, text, fontSize, textPoint, angle);
                pGrs.TranslateTransform(location.X + anchor.X, location.Y + anchor.Y);
                pGrs.ScaleTransform(1 / ratio, 1 / ratio);
            }
        }
        #endregion
        #region DrawDiameterCallout
        /// <summary>
        /// Draws a leader from the circle to a point beyond it and places an "ø" label rotated 45°.
        /// side picks one of four diagonal directions, and the label gets " x" and the count when
        /// count is above 1. Anything other than eKichthuocDuongkinh draws nothing. When the
        /// callout is drawn, the model transform is reapplied at the end.
        /// </summary>
        public static void DrawDiameterCallout(Graphics pGrs, Pen pcolorPen, PointF pptam, float pR, int count, Dimension dimensionType,
            Anchor side, float spacing, float ratio, PointF anchor, PointF location)
        {
            int fontSize = 9;
            PointF lineEnd = ModelState.OriginPoint;
            PointF textAnchor = ModelState.OriginPoint;
            PointF circlePoint = ModelState.OriginPoint;
            float shift = 40f;

           // The label shows the diameter, twice pR. For example, pR 6 gives "ø12", and with count
           // 4 it becomes "ø12 x4".
           string text = "ø"+ (2f * pR).ToString();
            // For each corner, a slope line of +1 or −1 is made through the centre. It is then
            // intersected with the parameters 0 and a Y value that sits pR·(1 + spacing) above or
            // below the centre. For example, pR 10 and spacing 2 give a Y 30 units from the
            // centre.
            if(side== Anchor.eTraitren)
            {

                DuongHinhhoc.Extent line = SulyDuonghinhhoc.SlopeLines.LineThroughPointWithSlope(pptam, 1f);

                lineEnd = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(line.Width, line.Height, 0f, pptam.Y - pR - pR * spacing);

                // For eTraitren only, the text anchor is moved 40 units up and left of the leader
                // end, whatever the count.
                textAnchor = new PointF(lineEnd.X - shift, lineEnd.Y - shift);
                // SolveCircleLine's two solutions are indexed directly. eTraitren and eTraiduoi
                // use the second, and ePhaitren and ePhaiduoi use the first, to pick where the
                // leader leaves the circle.
                circlePoint = BravaTia.SulyDuonghinhhoc.CircleIntersections.SolveCircleLine(pptam.X, pptam.Y, pR, line.Width, line.Height)[1];

                if (count>1)
                {
                    text = "ø" + (2f * pR).ToString()+" x"+count.ToString();
                }
            }
            else if (side== Anchor.eTraiduoi)
            {
                DuongHinhhoc.Extent line = SulyDuonghinhhoc.SlopeLines.LineThroughPointWithSlope(pptam, -1f);
                lineEnd = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(line.Width, line.Height, 0f, pptam.Y + pR + pR * spacing);
                textAnchor =lineEnd;
                circlePoint = BravaTia.SulyDuonghinhhoc.CircleIntersections.SolveCircleLine(pptam.X, pptam.Y, pR, line.Width, line.Height)[1];
                if (count > 1)
                {
                    text = "ø" + (2f * pR).ToString() + " x" + count.ToString();
                    textAnchor = new PointF(lineEnd.X - 35f, lineEnd.Y + 35f);
                }

            }
            else if(side== Anchor.ePhaitren)
            {
                DuongHinhhoc.Extent line = SulyDuonghinhhoc.SlopeLines.LineThroughPointWithSlope(pptam, -1f);
                lineEnd = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(line.Width, line.Height, 0f, pptam.Y - pR - pR * spacing);
                textAnchor = lineEnd;
                circlePoint = BravaTia.SulyDuonghinhhoc.CircleIntersections.SolveCircleLine(pptam.X, pptam.Y, pR, line.Width, line.Height)[0];
                if (count > 1)
                {
                    text = "ø" + (2f * pR).ToString() + " x" + count.ToString();
                    textAnchor = new PointF(lineEnd.X - 40f, lineEnd.Y + 40f);
                }
            }
            else if(side== Anchor.ePhaiduoi)
            {
                DuongHinhhoc.Extent line = SulyDuonghinhhoc.SlopeLines.LineThroughPointWithSlope(pptam, 1f);
                lineEnd = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(line.Width, line.Height, 0f, pptam.Y + pR + pR * spacing);
                textAnchor = lineEnd;
                circlePoint = BravaTia.SulyDuonghinhhoc.CircleIntersections.SolveCircleLine(pptam.X, pptam.Y, pR, line.Width, line.Height)[0];
                if (count > 1)
                {
                    text = "ø" + (2f * pR).ToString() + " x" + count.ToString();
                }
            }

            

            

            if (dimensionType == Dimension.eKichthuocDuongkinh)
            {
                // The text point is moved 10 model units up and left, then mapped to pixels by p /
                // ratio + anchor + location. This is needed because DrawAngledText draws with an
                // identity transform.
                PointF se1 = new PointF(textAnchor.X - 10f, textAnchor.Y - 10f);
                float xx = (float)(se1.X / ratio + anchor.X + location.X);
                float yy = (float)(se1.Y / ratio + anchor.Y + location.Y);
                PointF flipy = new PointF(xx, yy);
                // The leader is drawn before DrawAngledText resets the transform, so it is still
                // in model units.
                pGrs.DrawLine(pcolorPen, circlePoint, lineEnd);
                DrawAngledText(pGrs, text, fontSize,flipy, side);
                pGrs.TranslateTransform(location.X + anchor.X, location.Y + anchor.Y);
                pGrs.ScaleTransform(1f / ratio, 1f / ratio);
            }
        }
        #endregion
        #region DrawLabel
        /// <summary>
        /// Draws text at a point in whatever transform is current, with no centring. Accessory.Bold
        /// selects a bold font. FillStyle.White selects a white brush and FillStyle.Option2 selects
        /// red. Any other fill stays black.
        /// </summary>
        public static void DrawLabel(Graphics pGrs, string text, 
            Accessory style, FillStyle fill, int fontSize, PointF pVe)
        {
            Font font = new Font("Arial", (float)fontSize);
            SolidBrush brush = new SolidBrush(Color.Black);
            if(style== Accessory.Bold)
            {
                font = new Font("Arial", (float)fontSize,FontStyle.Bold);
            }
            if(fill==FillStyle.White)
            {
                brush = new SolidBrush(Color.White);
            }
            if (fill == FillStyle.Option2)
            {
                brush = new SolidBrush(Color.Red);
            }
            pGrs.DrawString(text, font, brush, pVe);
        }
        #endregion
        #region DrawCenteredText
        /// <summary>
        /// Centres the text on pVe and then lifts it by another fontSize, so it sits above a
        /// horizontal dimension line. For example, text measuring 60 × 20 with fontSize 45 at (500,
        /// 0) is drawn from (470, −55).
        /// </summary>
        public static void DrawCenteredText(Graphics pGrs, string text, int fontSize, PointF pVe)
        {
            Font font = new Font("Arial", (float)fontSize);
            SizeF textSize = pGrs.MeasureString(text, font);
            pVe = new PointF(pVe.X - textSize.Width / 2, pVe.Y - textSize.Height / 2- fontSize);
            pGrs.DrawString(text, font, AppBrushes.BlackBrush, pVe);
        }
        #endregion
        #region DrawVerticalText
        /// <summary>
        /// The position is in pixels. The text is rotated −90° about its own centre at position,
        /// with 5 pixels taken off X. Because both transforms are appended after a reset, the
        /// rotation applies before the translation. The method ends with an identity transform, so
        /// callers must restore their own.
        /// </summary>
        public static void DrawVerticalText(Graphics pGrs, string text, int fontSize,PointF position)
        {
            pGrs.ResetTransform();
            pGrs.RotateTransform(-90f, System.Drawing.Drawing2D.MatrixOrder.Append);
            pGrs.TranslateTransform(position.X-5, position.Y, System.Drawing.Drawing2D.MatrixOrder.Append);
            Font myFont2 = new Font("Arial", (float)fontSize);
            SizeF textSize = pGrs.MeasureString(text, myFont2);
            pGrs.DrawString(text, myFont2, AppBrushes.BlackBrush, -(textSize.Width / 2), -(textSize.Height / 2));
            pGrs.ResetTransform();
        }
        #endregion
        #region DrawRotatedText
        /// <summary>
        /// Works like DrawVerticalText but uses any angle in degrees. The text is centred on
        /// position in pixels, and the method leaves an identity transform.
        /// </summary>
        public static void DrawRotatedText(Graphics pGrs, string text, int fontSize,PointF position,float angle)
        {
            pGrs.ResetTransform();
            pGrs.RotateTransform(angle, System.Drawing.Drawing2D.MatrixOrder.Append);
            pGrs.TranslateTransform(position.X, position.Y, System.Drawing.Drawing2D.MatrixOrder.Append);
            Font myFont2 = new Font("Arial", (float)fontSize);
            SizeF textSize = pGrs.MeasureString(text, myFont2);
            if (angle<0)
            {
                pGrs.DrawString(text, myFont2, AppBrushes.BlackBrush, -(textSize.Width / 2), -(textSize.Height / 2));
            }
            else
            {
                pGrs.DrawString(text, myFont2, AppBrushes.BlackBrush, -(textSize.Width/2), -(textSize.Height / 2));
            }
            pGrs.ResetTransform();
        }
        #endregion
        #region DrawAngledText
        /// <summary>
        /// Rotates by +45° for eTraitren and ePhaiduoi, and −45° for eTraiduoi and ePhaitren. It
        /// then moves to pVe with a small pixel nudge for some sides and draws the text with its
        /// top-left at the pivot. Any other side draws the text unrotated at (0, 0). The method
        /// leaves an identity transform.
        /// </summary>
        public static void DrawAngledText(Graphics pGrs, string text, int fontSize,
            PointF pVe, Anchor side)
        {
            pGrs.ResetTransform();
            Point origin = new Point(0, 0);
            if(side== Anchor.eTraitren)
            {
                pGrs.RotateTransform(45f, System.Drawing.Drawing2D.MatrixOrder.Append);
                pGrs.TranslateTransform(pVe.X + 10, pVe.Y, System.Drawing.Drawing2D.MatrixOrder.Append);
            }
            else if(side== Anchor.eTraiduoi)
            {
                pGrs.RotateTransform(-45f, System.Drawing.Drawing2D.MatrixOrder.Append);
                pGrs.TranslateTransform(pVe.X - 17, pVe.Y + 17, System.Drawing.Drawing2D.MatrixOrder.Append);
            }
            else if(side== Anchor.ePhaitren)
            {
                pGrs.RotateTransform(-45f, System.Drawing.Drawing2D.MatrixOrder.Append);
                pGrs.TranslateTransform(pVe.X, pVe.Y, System.Drawing.Drawing2D.MatrixOrder.Append);
            }
            else if(side== Anchor.ePhaiduoi)
            {
                pGrs.RotateTransform(45f, System.Drawing.Drawing2D.MatrixOrder.Append);
                pGrs.TranslateTransform(pVe.X + 10, pVe.Y, System.Drawing.Drawing2D.MatrixOrder.Append);
            }
            Font myFont2 = new Font("Arial", (float)fontSize);
            pGrs.DrawString(text, myFont2, AppBrushes.BlackBrush, origin);
            pGrs.ResetTransform();
        }
        #endregion
        #region DrawTextBox
        /// <summary>
        /// Uses TextRenderer (GDI), not Graphics.DrawString, and paints the text on a white
        /// background at a fixed 8-point Arial.
        /// </summary>
        public static void DrawTextBox(Graphics pGrs, string text, Point pVe)
        {
            Font font = new Font("Arial", 8f);
            System.Windows.Forms.TextRenderer.DrawText(pGrs, text, font, pVe, Color.Black, Color.White);
        }
        #endregion
        #region DrawCrossMark
        /// <summary>
        /// Draws a plus sign whose arms reach 10·scale on each side of the centre. For example,
        /// scale 2 gives a 40-unit cross.
        /// </summary>
        public static void DrawCrossMark(Graphics pGrs, Pen pcolorPen, PointF pTam, float scale)
        {
            float ly = 10f * scale;
            float lx = 10f * scale;
            PointF right = new PointF(pTam.X + ly, pTam.Y);
            PointF left = new PointF(pTam.X - ly, pTam.Y);
            PointF down = new PointF(pTam.X, pTam.Y + lx);
            PointF up = new PointF(pTam.X, pTam.Y - lx);
            pGrs.DrawLine(pcolorPen, right, left);
            pGrs.DrawLine(pcolorPen, down, up);
        }
        #endregion
        #region DrawArcEnds
        /// <summary>
        /// Places a filled arrowhead at each end of the arc. Each head's base point is found by
        /// rotating the end about the centre by the angle ArcAngleDegrees gives for the radius and
        /// arrowLength.
        /// </summary>
        public static void DrawArcEnds(Graphics pGrs, SolidBrush brush, float arrowLength, float arrowWidth, float ratio,
            DuongHinhhoc.Arc arc)
        {
            float angle = SulyDuonghinhhoc.MathUtil.ArcAngleDegrees(arc.Radius,arrowLength);
            PointF startHeadBase = ModelState.InvalidPoint;
            PointF endHeadBase = ModelState.InvalidPoint;
            // The rotation direction depends on arc.Kind. For Option1 and Option3 the start turns
            // by +angle and the end by −angle, and for any other Kind the signs are swapped. This
            // is meant to send both bases inwards along the arc.
            if (arc.Kind==Priority.Option1 || arc.Kind == Priority.Option3 )
            {
                startHeadBase = BravaTia.SulyDuonghinhhoc.PointTransform.RotatePoint(arc.Start, arc.Center, angle);
                endHeadBase = BravaTia.SulyDuonghinhhoc.PointTransform.RotatePoint(arc.End, arc.Center, -angle);
            }
            else
            {
                startHeadBase = BravaTia.SulyDuonghinhhoc.PointTransform.RotatePoint(arc.Start, arc.Center, -angle);
                endHeadBase = BravaTia.SulyDuonghinhhoc.PointTransform.RotatePoint(arc.End, arc.Center, angle);
            }

            PointF[] startHead = BuildArrowHead(arc.Start, startHeadBase, arrowWidth);
            PointF[] endHead = BuildArrowHead(arc.End, endHeadBase, arrowWidth);
            pGrs.FillPolygon(brush, startHead);
            pGrs.FillPolygon(brush, endHead);
            
        }
        #endregion
        #region ComputeSwingArc
        /// <summary>
        /// Builds, but does not draw, one arrowhead at pA pointing along pTam→pA. It returns null
        /// if R is below 3·arrowLength, or if ScaleVectorToLength gives ModelState.InvalidPoint.
        /// For example, with arrowLength 12, any R below 36 gets no head.
        /// </summary>
        public static PointF[] ComputeSwingArc(float R,PointF pTam,PointF pA,PointF reference, float arrowLength, float arrowWidth, float ratio)
        {
            if (R<3*arrowLength)
            {
                return null;
            }
            float distance = SulyDuonghinhhoc.MathUtil.DistanceRounded(reference, pTam);
            PointF direction = ModelState.InvalidPoint;
            // When reference lies within R of pTam, Placement.eTrong_ is used for the head
            // direction. Otherwise Placement.eNgoai_ is used.
            if (distance < R)
            {
                direction = BravaTia.SulyDuonghinhhoc.VectorMath.ScaleVectorToLength(pTam, pA, arrowLength, Placement.eTrong_);
            }
            else
            {
                direction = BravaTia.SulyDuonghinhhoc.VectorMath.ScaleVectorToLength(pTam, pA, arrowLength, Placement.eNgoai_);
            }
            if (direction == ModelState.InvalidPoint) { return null; }
            PointF headBase = BravaTia.SulyDuonghinhhoc.PointTransform.AddPoints(pA, direction);
            return BuildArrowHead(pA, headBase, arrowWidth);
        }
        /// <summary>
        /// Returns a triangle with its tip at pA. The two base corners are where a perpendicular
        /// through pH crosses a circle of radius width/2 around pH, so the base is centred on pH
        /// and is width long. For example, width 10 puts the corners 5 on each side. Index [1] is
        /// read directly, so this relies on the intersection call returning two points.
        /// </summary>
        private static PointF[] BuildArrowHead(PointF pA, PointF pH, float width)
        {
            List<PointF> intersections = BravaTia.SulyDuonghinhhoc.IntersectionCalculator.IntersectLineWithCircle(BravaTia.SulyDuonghinhhoc.PointTools.PerpendicularPoint(pA, pH), pH, width / 2f, pH);
            PointF pp1 = intersections[0];
            PointF pp2 = intersections[1];
            return new PointF[3] { pA, pp1, pp2 };
        }
        #endregion
        #region DrawLeaderLabel
        /// <summary>
        /// Places text next to point, pushed 10 pixels outward along pTam→point and turned to the
        /// angle of that line. Pixel coordinates are worked out by hand because DrawRotatedText
        /// resets the transform, and the model transform is reapplied afterwards.
        /// </summary>
        public static void DrawLeaderLabel(Graphics pGrs,
            float ratio, PointF anchor, PointF location, string text, PointF point, PointF pTam)
        {
            PointF offset = BravaTia.SulyDuonghinhhoc.VectorMath.ScaleVectorToLength(pTam,point, 10, Placement.eNgoai_);
            float xx = (float)(point.X / ratio + anchor.X + location.X);
            float yy = (float)(point.Y / ratio + anchor.Y + location.Y);
            PointF textPoint = new PointF(xx + offset.X, yy + offset.Y);


            float angle = SulyDuonghinhhoc.MathUtil.LineAngle(SulyDuonghinhhoc.LineMath.ParallelLineThrough(point, pTam, point));
            DrawRotatedText(pGrs, text, DrawStyles.StyleSize, textPoint, angle);


            pGrs.TranslateTransform(location.X + anchor.X, location.Y + anchor.Y);
            pGrs.ScaleTransform(1 / ratio, 1 / ratio);
        }
        #endregion
        #region DrawAngledLeaderLabel
        /// <summary>
        /// Same pattern as DrawLeaderLabel, but the offset comes from
        /// TangentIntersectionPoint(pTam, direction, 5) and the angle is that of pTam→point.
        /// </summary>
        public static void DrawAngledLeaderLabel(Graphics pGrs,
            float ratio, PointF anchor, PointF location, string text, PointF pTam, PointF direction, PointF point)
        {
            PointF offset = BravaTia.SulyDuonghinhhoc.VectorMath.TangentIntersectionPoint(pTam, direction, 5);
            float xx = (float)(point.X / ratio + anchor.X + location.X);
            float yy = (float)(point.Y / ratio + anchor.Y + location.Y);
            PointF textPoint = new PointF(xx + offset.X, yy + offset.Y);
            float angle = SulyDuonghinhhoc.MathUtil.LineAngleBetween(pTam, point);
            DrawRotatedText(pGrs, text, DrawStyles.StyleSize, textPoint, angle);
            pGrs.TranslateTransform(location.X + anchor.X, location.Y + anchor.Y);
            pGrs.ScaleTransform(1 / ratio, 1 / ratio);
        }
        #endregion
        #region DrawHingeCaps
        /// <summary>
        /// Draws filled arrowheads at both ends of a dimension line, pointing outwards. Nothing is
        /// drawn if the line is not longer than 3·arrowLength. For eKichthuocDung, the Y span must
        /// also reach that length, and for eKichthuocNgang, the X span must. For example,
        /// arrowLength 12 needs more than 36 units.
        /// </summary>
        public static void DrawHingeCaps(Graphics pGrs,
            SolidBrush brush, PointF start, PointF end, float arrowLength, float arrowWidth,
            Dimension dimensionType,
            float ratio)
        {
            if (BravaTia.SulyDuonghinhhoc.MathUtil.Distance(start, end) <= 3f * arrowLength)
            {
                return;
            }
            if (dimensionType == Dimension.eKichthuocDung && Math.Abs(end.Y - start.Y) < 3f * arrowLength)
            {
                return;
            }
            if (dimensionType == Dimension.eKichthuocNgang && Math.Abs(end.X - start.X) < 3f * arrowLength)
            {
                return;
            }
            // Each base point lies arrowLength from its end, towards the midpoint. With the tip at
            // the end itself, the heads point outwards and stay inside the line.
            PointF midpoint = BravaTia.SulyToado.PointCalculator.Midpoint(start, end);
            PointF startVector = BravaTia.SulyDuonghinhhoc.VectorMath.ScaleVectorToLength(midpoint, start, arrowLength, Placement.eTrong_);
            PointF endVector = BravaTia.SulyDuonghinhhoc.VectorMath.ScaleVectorToLength(midpoint, end, arrowLength, Placement.eTrong_);
            PointF pf1 = new PointF(start.X + startVector.X, start.Y + startVector.Y);
            PointF[] startHead = BuildArrowHead(start, pf1, arrowWidth);

            PointF pf2 = new PointF(end.X + endVector.X, end.Y + endVector.Y);
            PointF[] endHead = BuildArrowHead(end, pf2, arrowWidth);
            pGrs.FillPolygon(brush, startHead);
            pGrs.FillPolygon(brush, endHead);

        }
        #endregion
    }
}
