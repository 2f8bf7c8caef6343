/*
 * Edits the diagonal bars that cut glass panes and dividers inside a door assembly. A drag between
 * two points draws a bar. SplitGlassPane cuts a pane outline into two pieces along it, while
 * SplitCrossDivider fills the gap between a divider's two sides, and RemoveSelectedBar picks which
 * of these runs from the selection held in ModelState. Deleting a bar merges the two pieces on its
 * edges back into one. Moving a bar or typing new end coordinates removes it and splits again at
 * the new place. Bars are kept in each element's Labels and pieces in its Bars, and ModelState
 * carries the current bar (CornerPart), the selected piece (TrimPartA) and the merge result flag
 * (IsDirty) between calls.
 */
using BravaTia.DuongHinhhoc;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.SulyToado;
using BravaTia.ThanhphanHecua;
using BravaTia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using BravaTia.AthongsoPgrid;

namespace BravaTia.Sulythietke
{
    /// <summary>
    /// Holds only static methods, so the state they share lives in ModelState and in the
    /// DoorAssembly passed in, which is changed in place.
    /// </summary>
    public class DesignHelper
    {
        // tạo đố chéo nhỏ nhỏ
        public static void RemoveSelectedBar(PointF pmouseDown, PointF pmouseUp, string kind, float pwdK, BravaTia.ThanhphanHecua.DoorAssembly assembly)
        {
            // Walks leaves, frames and elements in order and acts on the first match against
            // ModelState. A selected divider (MullionPart) is bridged, and a selected pane piece
            // (TrimPartA) or whole element (PanelPart) is split by the drag line from pmouseDown
            // to pmouseUp. Within one element, dividers are checked first, then pieces, then the
            // element itself. Each branch returns at once, so removing from the list being
            // enumerated never reaches another step of that enumerator.
            try
            {
                foreach (BravaTia.ThanhphanHecua.DoorAssembly3 leaf in assembly.Leaves)
                {
                    foreach (BravaTia.ThanhphanHecua.DoorPanel5 panel in leaf.Frames)
                    {
                        if (panel.Joints.Count > 0)
                        {
                            foreach (BravaTia.ThanhphanHecua.DoorElement element in panel.Joints)
                            {
                                if (element.Dividers.Count > 0)
                                {
                                    foreach (BravaTia.ThanhphanHecua.PolylineComponent divider in element.Dividers)
                                    {
                                        // Identity comparison is used, so only the exact instance
                                        // held in ModelState.MullionPart matches, not a divider
                                        // with equal geometry.
                                        if (object.ReferenceEquals(divider, ModelState.MullionPart))
                                        {
                                            // A divider is replaced by a bar that spans the gap
                                            // between its two sides. The divider itself is removed
                                            // afterwards, once the bar is made.
                                            int barCountBefore = element.Bars.Count;
                                            SplitCrossDivider(pmouseDown, pmouseUp, panel.Tag, kind, pwdK, element, divider.Source, divider.Path);
                                            if (element.Bars.Count > barCountBefore)
                                            {
                                                element.Dividers.Remove(divider);
                                            }
                                            return;
                                        }
                                    }
                                }
                                if (element.Bars.Count > 0)
                                {
                                    foreach (BravaTia.ThanhphanHecua.OffsetOutline outline in element.Bars)
                                    {
                                        if (object.ReferenceEquals(outline, ModelState.TrimPartA))
                                        {
                                            // Counting pieces before and after is how a successful
                                            // split is detected. SplitGlassPane adds outlines only
                                            // when the cut yields at least two pieces, so the
                                            // selected outline is removed only then and otherwise
                                            // stays in Bars unchanged.
                                            int pieceCountBefore = element.Bars.Count;
                                            SplitGlassPane(pmouseDown, pmouseUp, panel.Tag, kind, pwdK, element, outline.Points, outline.Path);
                                            if (element.Bars.Count > pieceCountBefore)
                                            {
                                                element.Bars.Remove(outline);
                                            }
                                            return;
                                        }
                                    }
                                }
                                if (object.ReferenceEquals(element, ModelState.PanelPart))
                                {
                                    // A whole element has no piece list yet, so its outline
                                    // segments are built from BuiltShape and split against
                                    // MainPath. The element is then marked MullionStyle.Option6
                                    // whether or not pieces were added.
                                    List<BravaTia.DuongHinhhoc.Arc> polylineKnho = DoorGeometry.BuildSectionSegments(element.BuiltShape);
                                    SplitGlassPane(pmouseDown, pmouseUp, panel.Tag, kind, pwdK, element, polylineKnho, element.MainPath);
                                    element.ElementState = MullionStyle.Option6;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the split path ends here, such as a chord result with fewer
                // than two points. IsDragging is cleared before the error dialog is shown.
                ModelState.IsDragging = false;
                MessageDialogs.errorMsgg("Tạo đố chéo chưa đúng : " + ex.Message);
            }
        }

        public static void SplitGlassPane(PointF pmouseDown, PointF pmouseUp, string pmahe, string kind, float pwdK, BravaTia.ThanhphanHecua.DoorElement pkinhkb, List<BravaTia.DuongHinhhoc.Arc> outlineSegments, GraphicsPath outlinePath)
        {
            // The drag's midpoint must fall inside the outline path; otherwise the call does
            // nothing, adding neither bar nor pieces.
            PointF pclickcurr = SulyToado.PointCalculator.Midpoint(pmouseUp, pmouseDown);
            if (outlinePath.IsVisible(pclickcurr))
            {
                // The drag line is fitted to the outline, giving the bar's centre line from
                // boundary to boundary. Only items [0] and [1] are read, so the result must hold
                // at least two points.
                List<PointF> chordPoints = SulyDuonghinhhoc.IntersectionCalculator.ComputeChordEndpoints(pmouseDown, pmouseUp, outlineSegments);
                PointF ppTtr1k = chordPoints[0];
                PointF ppTpr1k = chordPoints[1];
                // Option0 and Option1 give the bar's two long edges, each shifted half the width
                // off the centre line. Each is then re-intersected with the outline so the edge
                // runs to the boundary instead of stopping at the projected centre-line ends.
                SulyToado.EndpointPair outerEdge = BuildOffsetEdges(ppTtr1k, ppTpr1k, pwdK, SashCount.Option0);
                List<PointF> outerPoints = SulyDuonghinhhoc.IntersectionCalculator.ComputeChordEndpoints(outerEdge.StartPoint, outerEdge.EndPoint, outlineSegments);
                SulyToado.EndpointPair innerEdge = BuildOffsetEdges(ppTtr1k, ppTpr1k, pwdK, SashCount.Option1);
                List<PointF> innerPoints = SulyDuonghinhhoc.IntersectionCalculator.ComputeChordEndpoints(innerEdge.StartPoint, innerEdge.EndPoint, outlineSegments);
                PointF ppTtr1k_MK1 = outerPoints[0];
                PointF ppTpr1k_MK1 = outerPoints[1];
                PointF ppTtr1k_MK2 = innerPoints[0];
                PointF ppTpr1k_MK2 = innerPoints[1];
                SulyToado.EndpointPair outerPair = new SulyToado.EndpointPair(ppTtr1k_MK1, ppTpr1k_MK1);
                SulyToado.EndpointPair innerPair = new SulyToado.EndpointPair(ppTtr1k_MK2, ppTpr1k_MK2);
                // Picks up to two outline vertices that lie between the bar's edges and near their
                // ends; these become the bar's anchor points.
                List<PointF> anchorPoints = GetIntersectionPoints(outlineSegments, outerPair, innerPair, pwdK);
                // The bar is built from the centre line, the two boundary-fitted edges and the
                // anchors. The SegmentA and SegmentB read from it below are what the cut uses, and
                // they are also what FindOutlineByEdge later matches pieces against when the bar
                // is moved or deleted.
                BravaTia.ThanhphanHecua.ConnectorShape crossBar = new BravaTia.ThanhphanHecua.ConnectorShape(
                    ppTtr1k, ppTpr1k,
                    ppTtr1k_MK1, ppTpr1k_MK1,
                    ppTtr1k_MK2, ppTpr1k_MK2,
                    pmahe, kind, pwdK, anchorPoints, DoorType.eKhungbaoN_);
                crossBar.Highlighted = true;
                // CornerPart now refers to this new bar, which MoveCrossBar and
                // UpdateCrossBarCoordinate later act on. The bar is added to Labels before the
                // split, so it stays there even when the split below yields fewer than two pieces.
                ModelState.CornerPart = crossBar;
                BravaTia.ThanhphanHecua.DoorElement element = pkinhkb;
                element.Labels.Add(crossBar);
                SulyToado.EndpointPair segmentA = crossBar.SegmentA;
                SulyToado.EndpointPair segmentB = crossBar.SegmentB;
                List<List<DuongHinhhoc.Arc>> pieces = SulyDuonghinhhoc.PathSplitter.SplitByCutLine(ppTtr1k, ppTpr1k, pwdK, segmentA, segmentB, outlineSegments);
                // A result of at least two pieces uses the first two. The original outline is not
                // removed here; the caller removes it after this returns.
                if (pieces.Count >= 2)
                {
                    List <BravaTia.DuongHinhhoc.Arc> firstPiece = pieces[0];
                    List <BravaTia.DuongHinhhoc.Arc> secondPiece = pieces[1];
                    BravaTia.DuongHinhhoc.Figure firstFigure = new BravaTia.DuongHinhhoc.Figure(firstPiece);
                    BravaTia.DuongHinhhoc.Figure secondFigure = new BravaTia.DuongHinhhoc.Figure(secondPiece);
                    // Each piece becomes a new outline carrying the element's ProfileCode,
                    // ThicknessCode, NepWidth and Reveal, so both halves share the element's
                    // settings.
                    BravaTia.ThanhphanHecua.OffsetOutline firstOutline = new BravaTia.ThanhphanHecua.OffsetOutline(element.ProfileCode, element.ThicknessCode, element.NepWidth, element.Reveal, firstFigure.Segments);
                    BravaTia.ThanhphanHecua.OffsetOutline secondOutline = new BravaTia.ThanhphanHecua.OffsetOutline(element.ProfileCode, element.ThicknessCode, element.NepWidth, element.Reveal, secondFigure.Segments);
                    element.Bars.Add(firstOutline);
                    element.Bars.Add(secondOutline);
                }
                else
                {
                    // The notice reports how many pieces came back. No outline is added in this
                    // case, which the caller detects through the unchanged Bars count.
                    MessageDialogs.ShowNotice(" Lỗi tách kính không đúng, số kính được tách ra = " + pieces.Count.ToString());
                }
            }
        }

        public static void SplitCrossDivider(PointF pmouseDown, PointF pmouseUp, string pmahe, string kind, float pwdK, BravaTia.ThanhphanHecua.DoorElement pkinhkb, BravaTia.DuongHinhhoc.Figure figure, GraphicsPath outlinePath)
        {
            PointF pclickcurr = SulyToado.PointCalculator.Midpoint(pmouseUp, pmouseDown);
            // Same inside test as in SplitGlassPane; a midpoint outside the divider's path leaves
            // the element untouched.
            if (outlinePath.IsVisible(pclickcurr))
            {
                PointF clickMidpoint = SulyToado.PointCalculator.Midpoint(pmouseUp, pmouseDown);
                var polylit_3k = figure.Segments;
                var polylit_4k = figure.SecondarySegments;
                // The divider figure has two sides, Segments and SecondarySegments. The drag line
                // is clipped against each side, and on each side the crossing nearest the drag
                // midpoint is kept. This places the bar across the gap where the user dragged,
                // even when the line crosses a side more than once.
                List<PointF> firstClipPoints = SulyDuonghinhhoc.IntersectionCalculator.ClipLineToShapes(pmouseDown, pmouseUp, polylit_3k);
                List<PointF> secondClipPoints = SulyDuonghinhhoc.IntersectionCalculator.ClipLineToShapes(pmouseDown, pmouseUp, polylit_4k);
                PointF barStart = SulyDuonghinhhoc.PointTools.NearestPointInList(clickMidpoint, firstClipPoints);
                PointF barEnd = SulyDuonghinhhoc.PointTools.NearestPointInList(clickMidpoint, secondClipPoints);
                SulyToado.EndpointPair outerEdge = BuildOffsetEdges(barStart, barEnd, pwdK, SashCount.Option0);
                // Each offset edge is intersected with both sides, and again the crossing nearest
                // that edge's own midpoint is taken. This gives the four corners where the bar's
                // edges meet the sides.
                List<PointF> outerFirstPoints = SulyDuonghinhhoc.IntersectionCalculator.ComputeChordEndpoints(outerEdge.StartPoint, outerEdge.EndPoint, polylit_3k);
                List<PointF> outerSecondPoints = SulyDuonghinhhoc.IntersectionCalculator.ComputeChordEndpoints(outerEdge.StartPoint, outerEdge.EndPoint, polylit_4k);
                SulyToado.EndpointPair innerEdge = BuildOffsetEdges(barStart, barEnd, pwdK, SashCount.Option1);
                List<PointF> innerFirstPoints = SulyDuonghinhhoc.IntersectionCalculator.ComputeChordEndpoints(innerEdge.StartPoint, innerEdge.EndPoint, polylit_3k);
                List<PointF> innerSecondPoints = SulyDuonghinhhoc.IntersectionCalculator.ComputeChordEndpoints(innerEdge.StartPoint, innerEdge.EndPoint, polylit_4k);
                PointF outerMidpoint = SulyToado.PointCalculator.Midpoint(outerEdge.StartPoint, outerEdge.EndPoint);
                PointF innerMidpoint = SulyToado.PointCalculator.Midpoint(innerEdge.StartPoint, innerEdge.EndPoint);
                PointF outerStart = SulyDuonghinhhoc.PointTools.NearestPointInList(outerMidpoint, outerFirstPoints);
                PointF outerEnd = SulyDuonghinhhoc.PointTools.NearestPointInList(outerMidpoint, outerSecondPoints);
                PointF innerStart = SulyDuonghinhhoc.PointTools.NearestPointInList(innerMidpoint, innerFirstPoints);
                PointF innerEnd = SulyDuonghinhhoc.PointTools.NearestPointInList(innerMidpoint, innerSecondPoints);
                SulyToado.EndpointPair outerPair = new SulyToado.EndpointPair(outerStart, outerEnd);
                SulyToado.EndpointPair innerPair = new SulyToado.EndpointPair(innerStart, innerEnd);
                // Anchors are sought on each side separately, and only the first from each is
                // kept. The bar therefore gets zero, one or two anchors, at most one per side.
                var firstAnchors = GetIntersectionPoints(polylit_3k, outerPair, innerPair, pwdK);
                var secondAnchors = GetIntersectionPoints(polylit_4k, outerPair, innerPair, pwdK);
                var lstpoi = new List<PointF>();
                if (firstAnchors.Count > 0)
                {
                    lstpoi.Add(firstAnchors.First());
                }
                if (secondAnchors.Count > 0)
                {
                    lstpoi.Add(secondAnchors.First());
                }
                BravaTia.ThanhphanHecua.ConnectorShape crossBar = new BravaTia.ThanhphanHecua.ConnectorShape(
                        barStart, barEnd,
                        outerStart, outerEnd,
                        innerStart, innerEnd,
                        pmahe, kind, pwdK, lstpoi, DoorType.eKhungbaoN_);
                crossBar.Highlighted = true;
                ModelState.CornerPart = crossBar;
                BravaTia.ThanhphanHecua.DoorElement element = pkinhkb;
                element.Labels.Add(crossBar);
                SulyToado.EndpointPair segmentA = crossBar.SegmentA;
                SulyToado.EndpointPair segmentB = crossBar.SegmentB;
                // Instead of splitting, the two sides and the bar's edges are joined into one
                // outline that fills the gap, and it is appended to Bars. The caller removes the
                // divider only once it sees this count rise.
                List<BravaTia.DuongHinhhoc.Arc> joinedSegments = SulyDuonghinhhoc.PathSplitter.JoinPaths(segmentA, segmentB, figure.Segments, figure.SecondarySegments);
                BravaTia.ThanhphanHecua.OffsetOutline outline = new BravaTia.ThanhphanHecua.OffsetOutline(element.ProfileCode, element.ThicknessCode, element.NepWidth, element.Reveal, joinedSegments);
                element.Bars.Add(outline);
            }
        }

        /// <summary>
        /// Scans outline segments in order and collects each start point that lies between the two
        /// edges and within 2 × pwDo of any of the four edge ends, stopping once two are found. For
        /// pwDo = 60 the reach is 120, so a vertex 100 from an edge end qualifies and one 130 away
        /// does not. Only segment starts are tested, and the result holds zero to two points.
        /// </summary>
        public static List<PointF> GetIntersectionPoints(List<BravaTia.DuongHinhhoc.Arc> pLstPolylineK, SulyToado.EndpointPair outerEdge, SulyToado.EndpointPair innerEdge, float pwDo)
        {
            var res = new List<PointF>();
            foreach (BravaTia.DuongHinhhoc.Arc segment in pLstPolylineK)
            {
                if (IsBetweenEdges(segment.Start, outerEdge, innerEdge))
                {
                    float outerStartDistance = SulyDuonghinhhoc.MathUtil.Distance(segment.Start, outerEdge.StartPoint);
                    float outerEndDistance = SulyDuonghinhhoc.MathUtil.Distance(segment.Start, outerEdge.EndPoint);

                    float innerStartDistance = SulyDuonghinhhoc.MathUtil.Distance(segment.Start, innerEdge.StartPoint);
                    float innerEndDistance = SulyDuonghinhhoc.MathUtil.Distance(segment.Start, innerEdge.EndPoint);

                    if (outerStartDistance <= (2 * pwDo) || outerEndDistance <= (2 * pwDo)
                        || innerStartDistance <= (2 * pwDo) || innerEndDistance <= (2 * pwDo))
                    {
                        res.Add(segment.Start);
                        if (res.Count == 2)
                        {
                            return res;
                        }
                    }
                }
            }
            return res;
        }

        private static bool IsBetweenEdges(PointF point, SulyToado.EndpointPair firstEdge, SulyToado.EndpointPair secondEdge)
        {
            // A point counts as between the edges when the classifier's Tier results for the two
            // edges differ in any way.
            Tier firstSide = SulyDuonghinhhoc.PointPositionClassifier.ClassifySideOfSegment(point, firstEdge);
            Tier secondSide = SulyDuonghinhhoc.PointPositionClassifier.ClassifySideOfSegment(point, secondEdge);
            if (firstSide != secondSide)
            {
                return true;
            }

            return false;
        }

        public static SulyToado.EndpointPair BuildOffsetEdges(PointF pStart, PointF pEnd, float pWdo, SashCount side)
        {
            // The centre line is shifted by half the width toward the side chosen by side, and
            // both ends are projected onto the shifted line. For a bar from (0,0) to (100,0) with
            // width 40 the shift is 20, giving (0,20)–(100,20) or (0,−20)–(100,−20) depending on
            // side. The ends are not extended here; callers intersect the result with the outline
            // to reach the boundary.
            float halfWidth = pWdo / 2;

            DuongHinhhoc.LineEquation offsetLine = SulyDuonghinhhoc.LineMath.OffsetLine(
                SulyDuonghinhhoc.LineMath.LineThrough(pStart, pEnd), halfWidth, side);
            PointF projectedStart = SulyDuonghinhhoc.PointTransform.ProjectOntoLine(pStart, offsetLine);
            PointF projectedEnd = SulyDuonghinhhoc.PointTransform.ProjectOntoLine(pEnd, offsetLine);

            var output = new SulyToado.EndpointPair(projectedStart, projectedEnd);
            return output;
        }

        /// <summary>
        /// Finds the bar by == among every element's Labels and merges the two pieces it separates.
        /// The delete goes ahead only when SegmentValidator.XoadoCheo allows it and MergePolylines
        /// reports success through ModelState.IsDirty. Only then is the bar removed from Labels and
        /// the flag reset, so a refused or failed merge leaves the bar in place.
        /// </summary>
        public static void DeleteCrossBar(BravaTia.ThanhphanHecua.ConnectorShape crossBar, BravaTia.ThanhphanHecua.DoorAssembly assembly)
        {
            foreach (BravaTia.ThanhphanHecua.DoorAssembly3 j in assembly.Leaves)
            {
                foreach (BravaTia.ThanhphanHecua.DoorPanel5 k in j.Frames)
                {
                    foreach (BravaTia.ThanhphanHecua.DoorElement kc in k.Joints)
                    {
                        foreach (BravaTia.ThanhphanHecua.ConnectorShape c in kc.Labels)
                        {
                            if ((c == crossBar))
                            {
                                try
                                {
                                    bool canDelete = SegmentValidator.XoadoCheo(c, kc.Labels);
                                    if (!canDelete)
                                    {
                                        //######### thông báo lỗi #############
                                        DrawingWarnings.WarnMullionEditBlocked();
                                    }
                                    else
                                    {
                                        MergePolylines(crossBar, kc.Bars);

                                        // MergePolylines sets IsDirty to true only after it has
                                        // replaced two pieces with one merged outline; that flag
                                        // is the only success signal read here.
                                        if (ModelState.IsDirty)
                                        {
                                            // When the merge leaves a single outline the element
                                            // has no split left. Bars is emptied, dropping the
                                            // merged outline too, and ElementState returns to
                                            // MullionStyle.Option0.
                                            if (kc.Bars.Count == 1)
                                            {
                                                kc.Bars = new List<BravaTia.ThanhphanHecua.OffsetOutline>();
                                                kc.ElementState = MullionStyle.Option0;
                                            }

                                            kc.Labels.Remove(c);
                                            ModelState.IsDirty = false;
                                        }
                                    }

                                    // Returning right after the match stops the enumeration of
                                    // Labels once Remove may have changed it. An exception instead
                                    // falls to the catch below, and the loops then go on.
                                    return;
                                }
                                catch (Exception ex)
                                {
                                    MessageDialogs.errorMsgg(ex.Message + ": Xoá đố chéo bị lỗi !");
                                }
                            }
                        }
                    }
                }
            }
        }

        public static void MoveCrossBar(PointF pcurrPointF, BravaTia.ThanhphanHecua.ConnectorShape crossBar, BravaTia.ThanhphanHecua.OffsetOutline outline, BravaTia.ThanhphanHecua.DoorAssembly assembly)
        {
            // The bar that is moved is ModelState.CornerPart, not the crossBar argument. The
            // argument only supplies the SegmentA and SegmentB used to find the two pieces, and
            // outline is the shape that is split again, so it must contain the bar's new position.
            BravaTia.ThanhphanHecua.ConnectorShape doche = ModelState.CornerPart;
            string kind = doche.Kind;
            float pwdK = doche.Width;
            PointF newStart = ModelState.InvalidPoint;
            PointF newEnd = ModelState.InvalidPoint;
            foreach (BravaTia.ThanhphanHecua.DoorAssembly3 j in assembly.Leaves)
            {
                foreach (BravaTia.ThanhphanHecua.DoorPanel5 k in j.Frames)
                {
                    foreach (BravaTia.ThanhphanHecua.DoorElement kc in k.Joints)
                    {
                        foreach (BravaTia.ThanhphanHecua.ConnectorShape c in kc.Labels)
                        {
                            if ((c == doche))
                            {
                                bool canDelete = SegmentValidator.XoadoCheo(c, kc.Labels);
                                if (!canDelete)
                                {
                                    //######### thông báo lỗi #############
                                    DrawingWarnings.WarnMullionEditBlocked();
                                    return;
                                }

                                // The shift is the vector from the cursor's projection on the
                                // anchor line to the cursor itself. The bar therefore slides
                                // sideways without changing direction or length. With anchors
                                // (0,0)–(100,0) and the cursor at (50,30), the projection is
                                // (50,0), the shift is (0,30), and the new anchors are
                                // (0,30)–(100,30).
                                PointF shift = SulyDuonghinhhoc.VectorMath.VectorBetween(SulyDuonghinhhoc.PointTransform.ProjectOntoLineThrough(pcurrPointF, c.AnchorStart, c.AnchorEnd), pcurrPointF);

                                newStart = SulyDuonghinhhoc.PointTransform.AddPoints(c.AnchorStart, shift);
                                newEnd = SulyDuonghinhhoc.PointTransform.AddPoints(c.AnchorEnd, shift);
                                SulyToado.EndpointPair segmentA = crossBar.SegmentA;
                                BravaTia.ThanhphanHecua.OffsetOutline firstOutline = FindOutlineByEdge(kc.Bars, segmentA);
                                var segmentB = crossBar.SegmentB;
                                var secondOutline = FindOutlineByEdge(kc.Bars, segmentB);
                                // A piece with four or fewer segments is refused when its area is
                                // at most 40000 × perimeter / 800. A 200 × 200 square has
                                // perimeter 800, so its limit is 40000, and its area of 40000 is
                                // refused. A 300 × 300 square has a limit of 60000 against an area
                                // of 90000 and passes. Pieces with more segments skip this test.
                                if (firstOutline.Points.Count <= 4)
                                {
                                    var firstPerimeter = ComputePerimeter(firstOutline.Points);
                                    var firstArea = ComputeArea(firstOutline.Points);
                                    var factor = firstPerimeter / 800f;
                                    if (firstArea <= 40000f * factor)
                                    {
                                        MessageDialogs.ShowNotice("Kính hiện tại đã quá nhỏ, bạn không thể sửa đố chéo !");
                                        DrawingWarnings.ShowWarningMessage("Kính hiện tại đã quá nhỏ, bạn không thể sửa đố chéo !");
                                        return;
                                    }
                                }
                                // Same size test for the piece on the bar's other edge.
                                if (secondOutline.Points.Count <= 4)
                                {
                                    var secondPerimeter = ComputePerimeter(secondOutline.Points);
                                    var secondArea = ComputeArea(secondOutline.Points);
                                    var factor = secondPerimeter / 800f;
                                    if (secondArea <= 40000f * factor)
                                    {
                                        MessageDialogs.ShowNotice("Kính hiện tại đã quá nhỏ, bạn không thể sửa đố chéo !");
                                        DrawingWarnings.ShowWarningMessage("Kính hiện tại đã quá nhỏ, bạn không thể sửa đố chéo !");
                                        return;
                                    }
                                }
                                // The new midpoint must still lie inside outline. Since pieces and
                                // label are removed only after this test, failing it changes
                                // nothing.
                                if (!outline.Path.IsVisible(SulyToado.PointCalculator.Midpoint(newEnd, newStart)))
                                {
                                    return;
                                }
                                // The old pieces and bar are removed, and outline is split again
                                // at the new position. SplitGlassPane adds the new bar to Labels
                                // and sets CornerPart to it, and adds the new pieces to Bars.
                                kc.Bars.Remove(firstOutline);
                                kc.Bars.Remove(secondOutline);
                                kc.Labels.Remove(c);
                                SplitGlassPane(newStart, newEnd, k.Tag, kind, pwdK, kc, outline.Points, outline.Path);
                                return;
                            }
                        }
                    }
                }
            }
        }

        public static void UpdateCrossBarCoordinate(string pointName, string axis, float value, BravaTia.ThanhphanHecua.DoorAssembly assembly)
        {
            try
            {
                // The Y flip runs before the point name is checked, so a Y value for either end is
                // converted. With GlassHeight 1200, an entered Y of 300 becomes 900; this is the
                // inverse of the flip in BuildGridParameters.
                if ((axis == "Y"))
                {
                    value = assembly.GlassHeight - value;
                }

                BravaTia.ThanhphanHecua.ConnectorShape crossBar = ModelState.CornerPart;
                // PointF is a struct, so pStart and pEnd are copies. Setting X or Y below changes
                // only these locals, and the bar keeps its old anchors until it is rebuilt.
                PointF pStart = crossBar.AnchorStart;
                PointF pEnd = crossBar.AnchorEnd;
                string kind = crossBar.Kind;
                float width = crossBar.Width;
                // Only the names "pM1" and "pM2" and the axes "X" and "Y" have any effect. Any
                // other name or axis leaves both ends unchanged, and the bar is still deleted and
                // redrawn at its old place.
                if ((pointName == "pM1"))
                {
                    if ((axis == "X"))
                    {
                        pStart.X = value;
                    }
                    if ((axis == "Y"))
                    {
                        pStart.Y = value;
                    }
                }

                if ((pointName == "pM2"))
                {
                    if ((axis == "X"))
                    {
                        pEnd.X = value;
                    }
                    if ((axis == "Y"))
                    {
                        pEnd.Y = value;
                    }
                }

                // The bar is rebuilt by deleting it and redrawing it between the new ends with the
                // same kind and width. If the delete is refused, no new bar is drawn.
                DeleteCrossBar(ModelState.CornerPart, assembly);
                // DeleteCrossBar returns nothing, so the delete is confirmed by searching every
                // element's Labels for the old bar. The redraw goes through RemoveSelectedBar,
                // which picks what to split from ModelState, where MergePolylines has just set
                // TrimPartA to the merged outline.
                if (!assembly.Leaves.SelectMany(j => j.Frames).SelectMany(k => k.Joints).Any(kc => kc.Labels.Contains(crossBar)))
                {
                    RemoveSelectedBar(pStart, pEnd, kind, width, assembly);
                }
            }
            catch (System.Exception ex)
            {
                DrawingWarnings.ShowWarningMessage(ex.Message);
            }
        }

        /// <summary>
        /// Builds the outline that deleting the bar would produce. It passes Clone() results to
        /// RotateToEdge and leaves Bars and Labels as they are. It returns null when the bar is not
        /// found, the validator refuses, or either piece cannot be found by its edge.
        /// </summary>
        public static BravaTia.ThanhphanHecua.OffsetOutline FindMergedPolyline(BravaTia.ThanhphanHecua.ConnectorShape crossBar, BravaTia.ThanhphanHecua.DoorAssembly assembly)
        {
            foreach (BravaTia.ThanhphanHecua.DoorAssembly3 j in assembly.Leaves)
            {
                foreach (BravaTia.ThanhphanHecua.DoorPanel5 k in j.Frames)
                {
                    foreach (BravaTia.ThanhphanHecua.DoorElement kc in k.Joints)
                    {
                        foreach (BravaTia.ThanhphanHecua.ConnectorShape c in kc.Labels)
                        {
                            if ((c == crossBar))
                            {
                                bool canDelete = SegmentValidator.XoadoCheo(c, kc.Labels);
                                if (!canDelete)
                                {
                                    //######### thông báo lỗi #############
                                    DrawingWarnings.WarnMullionEditBlocked();
                                    return null;
                                }

                                SulyToado.EndpointPair segmentA = crossBar.SegmentA;
                                BravaTia.ThanhphanHecua.OffsetOutline firstOutline = FindOutlineByEdge(kc.Bars, segmentA);
                                var segmentB = crossBar.SegmentB;
                                var secondOutline = FindOutlineByEdge(kc.Bars, segmentB);
                                if (firstOutline == null || secondOutline == null)
                                {
                                    return null;
                                }

                                var firstRotated = RotateToEdge(segmentA, firstOutline.Clone());
                                var secondRotated = RotateToEdge(segmentB, secondOutline.Clone());

                                return JoinOutlines(firstRotated, secondRotated);
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Finds the piece on each edge of the bar, rotates each so that edge is its last segment,
        /// joins them into one outline and puts it in place of the two. The result is reported
        /// through ModelState.IsDirty: true after the swap, and false when both edges lead to the
        /// same piece or either piece is missing.
        /// </summary>
        public static void MergePolylines(BravaTia.ThanhphanHecua.ConnectorShape crossBar, List<BravaTia.ThanhphanHecua.OffsetOutline> outlines)
        {
            //' lấy kính thứ nhất theo vị trí pM1
            SulyToado.EndpointPair segmentA = crossBar.SegmentA;
            BravaTia.ThanhphanHecua.OffsetOutline firstOutline = FindOutlineByEdge(outlines, segmentA);

            //'lấy kính thứ hai theo vị trí pM2
            SulyToado.EndpointPair segmentB = crossBar.SegmentB;
            BravaTia.ThanhphanHecua.OffsetOutline secondOutline = FindOutlineByEdge(outlines, segmentB);

            if (firstOutline is object & secondOutline is object)
            {
                // When both edges find the same outline there is nothing to merge, and the delete
                // is refused with a hint to use undo.
                if ((firstOutline == secondOutline))
                {
                    DrawingWarnings.ShowWarningMessage("đây là đố bạn không thể xóa ! nếu muốn quay lại bản vẽ trước bạn có thể dùng tính năng undo");
                    ModelState.IsDirty = false;
                }
                else
                {
                    BravaTia.ThanhphanHecua.OffsetOutline firstRotated = RotateToEdge(segmentA, firstOutline);
                    BravaTia.ThanhphanHecua.OffsetOutline secondRotated = RotateToEdge(segmentB, secondOutline);

                    BravaTia.ThanhphanHecua.OffsetOutline merged = JoinOutlines(firstRotated, secondRotated);

                    outlines.Remove(firstOutline);
                    outlines.Remove(secondOutline);
                    // The merged outline is appended at the end of Bars, so piece order changes,
                    // and it becomes the selected piece in TrimPartA.
                    outlines.Add(merged);
                    ModelState.TrimPartA = merged;
                    ModelState.IsDirty = true;
                }
            }
            else
            {
                DrawingWarnings.WarnMullionDeleteBlocked();
                ModelState.IsDirty = false;
            }
        }

        /// <summary>
        /// Expects each outline rotated so its bar edge is last, and drops that edge from both. Two
        /// seams across the bar are then closed: first where the first piece's last segment meets
        /// the second's first, then where the joined list's tail meets its head. At each seam,
        /// collinear straight segments become one segment, arcs on the same circle become one arc,
        /// and anything else is trimmed to the point where the two meet. The result keeps the first
        /// outline's Id, Name, Width and Offset.
        /// </summary>
        private static BravaTia.ThanhphanHecua.OffsetOutline JoinOutlines(BravaTia.ThanhphanHecua.OffsetOutline firstOutline, BravaTia.ThanhphanHecua.OffsetOutline secondOutline)
        {
            // RemoveAt is called directly on the lists returned by Points, not on copies made
            // here.
            List<BravaTia.DuongHinhhoc.Arc> firstSegments = firstOutline.Points;
            firstSegments.RemoveAt(firstSegments.Count() - 1);

            List<BravaTia.DuongHinhhoc.Arc> secondSegments = secondOutline.Points;
            secondSegments.RemoveAt(secondSegments.Count() - 1);

            List<BravaTia.DuongHinhhoc.Arc> joined = new List<BravaTia.DuongHinhhoc.Arc>();

            BravaTia.DuongHinhhoc.Arc lastSegment = firstSegments.Last();
            BravaTia.DuongHinhhoc.Arc firstSegment = secondSegments.First();

            // For example, when a straight bar cuts across a rectangle, the two pieces' edges that
            // meet at the bar on one side are collinear. They become one straight segment from the
            // first's start to the second's end.
            if (HitTest.IsCollinearWith(lastSegment, firstSegment))
            {
                //// bỏ 2 thèn
                BravaTia.DuongHinhhoc.Arc bridge = new BravaTia.DuongHinhhoc.Arc(lastSegment.Start, firstSegment.End);
                firstSegments.RemoveAt(firstSegments.Count() - 1);
                secondSegments.RemoveAt(0);

                joined.AddRange(firstSegments);
                joined.Add(bridge);
                joined.AddRange(secondSegments);

            }
            else if (HitTest.IsSameCircle(lastSegment, firstSegment))
            {
                //// bỏ 2 thèn
                BravaTia.DuongHinhhoc.Arc bridge = new BravaTia.DuongHinhhoc.Arc(lastSegment.Start, firstSegment.End, lastSegment.Radius, lastSegment.Center, lastSegment.Kind);
                firstSegments.RemoveAt(firstSegments.Count() - 1);
                secondSegments.RemoveAt(0);

                joined.AddRange(firstSegments);
                joined.Add(bridge);
                joined.AddRange(secondSegments);

            }
            else
            {
                // When the curves cross more than once, the crossing nearest the end of the first
                // piece's last segment is used, which keeps the seam next to where the bar was.
                List<PointF> intersections = SulyDuonghinhhoc.IntersectionCalculator.ComputeShapeIntersections(lastSegment, firstSegment);
                PointF joinPoint = ModelState.InvalidPoint;
                if (intersections.Count == 1)
                {
                    joinPoint = intersections[0];
                }
                else
                {
                    joinPoint = SulyDuonghinhhoc.PointTools.NearestPointInList(lastSegment.End, intersections);
                }

                joined = JoinAtPoint(joinPoint, lastSegment, firstSegment, firstSegments, secondSegments);
            }

            // A second seam remains where the joined list wraps from its last segment to its
            // first. It is closed by the same three cases.
            var closed = joined.ToList();

            BravaTia.DuongHinhhoc.Arc tail = closed.Last();
            BravaTia.DuongHinhhoc.Arc head = closed.First();
            if (HitTest.IsCollinearWith(tail, head))
            {
                // The combined segment is appended at the end, so the closed list now begins at
                // what was its second segment.
                BravaTia.DuongHinhhoc.Arc closing = new BravaTia.DuongHinhhoc.Arc(tail.Start, head.End);
                closed.RemoveAt(closed.Count() - 1);
                closed.RemoveAt(0);
                closed.Add(closing);
            }
            else if (HitTest.IsSameCircle(tail, head))
            {

                BravaTia.DuongHinhhoc.Arc closing = new BravaTia.DuongHinhhoc.Arc(tail.Start, head.End, tail.Radius, tail.Center, tail.Kind);
                closed.RemoveAt(closed.Count() - 1);
                closed.RemoveAt(0);
                closed.Add(closing);

            }
            else
            {
                List<PointF> closingIntersections = SulyDuonghinhhoc.IntersectionCalculator.ComputeShapeIntersections(tail, head);
                PointF closingPoint = ModelState.InvalidPoint;
                if (closingIntersections.Count == 1)
                {
                    closingPoint = closingIntersections[0];
                }
                else
                {
                    closingPoint = SulyDuonghinhhoc.PointTools.NearestPointInList(tail.End, closingIntersections);
                }

                closed = CloseAtPoint(closingPoint, tail, head, closed);

            }

            // Wrapping in a Figure and reading Segments back is the same step SplitGlassPane uses
            // for its pieces, so the merged outline is built like any other piece.
            BravaTia.DuongHinhhoc.Figure figure = new BravaTia.DuongHinhhoc.Figure(closed);
            var id = firstOutline.Id;
            var name = firstOutline.Name;
            var width = firstOutline.Width;
            var offset = firstOutline.Offset;

            return new BravaTia.ThanhphanHecua.OffsetOutline(id, name, width, offset, figure.Segments);
        }

        /// <summary>
        /// Trims two neighbouring segments so they meet at joinPoint: the last segment of the first
        /// list now ends there, and the first of the second list starts there. Straight segments
        /// (Priority.Option0) are rebuilt from their two ends; others keep their radius, centre and
        /// kind. The input lists are copied with ToList, so only the returned list carries the
        /// change, and each input needs at least one segment.
        /// </summary>
        private static List<BravaTia.DuongHinhhoc.Arc> JoinAtPoint(PointF joinPoint, BravaTia.DuongHinhhoc.Arc lastSegment, BravaTia.DuongHinhhoc.Arc firstSegment, List<BravaTia.DuongHinhhoc.Arc> firstSegments, List<BravaTia.DuongHinhhoc.Arc> secondSegments)
        {
            var lstOut = new List<BravaTia.DuongHinhhoc.Arc>();

            BravaTia.DuongHinhhoc.Arc trimmedLast = null;
            BravaTia.DuongHinhhoc.Arc trimmedFirst = null;

            if (lastSegment.Kind == Priority.Option0)
            {
                trimmedLast = new BravaTia.DuongHinhhoc.Arc(lastSegment.Start, joinPoint);
            }
            else
            {
                trimmedLast = new BravaTia.DuongHinhhoc.Arc(lastSegment.Start, joinPoint, lastSegment.Radius, lastSegment.Center, lastSegment.Kind);
            }

            if (firstSegment.Kind == Priority.Option0)
            {
                trimmedFirst = new BravaTia.DuongHinhhoc.Arc(joinPoint, firstSegment.End);
            }
            else
            {
                trimmedFirst = new BravaTia.DuongHinhhoc.Arc(joinPoint, firstSegment.End, firstSegment.Radius, firstSegment.Center, firstSegment.Kind);
            }

            // The result is the first list without its last segment plus its trimmed version,
            // followed by the trimmed first segment and the rest of the second list. Its count is
            // the sum of the two input counts.
            var head = firstSegments.ToList();
            var tail = secondSegments.ToList();
            //' bỏ cuối
            head.RemoveAt(head.Count() - 1);

            //' bỏ đầu
            tail.RemoveAt(0);
            head.Add(trimmedLast);
            tail.Insert(0, trimmedFirst);

            lstOut.AddRange(head);
            lstOut.AddRange(tail);

            return lstOut;
        }

        /// <summary>
        /// Does the same trimming as JoinAtPoint, but for the wrap-around seam of a single list.
        /// The last segment is cut to end at joinPoint and the first to start there, and both go
        /// back in their old places. The list needs at least two segments, since both ends are
        /// removed.
        /// </summary>
        private static List<BravaTia.DuongHinhhoc.Arc> CloseAtPoint(PointF joinPoint, BravaTia.DuongHinhhoc.Arc tail, BravaTia.DuongHinhhoc.Arc head, List<BravaTia.DuongHinhhoc.Arc> segments)
        {
            var result = segments.ToList();

            BravaTia.DuongHinhhoc.Arc trimmedTail = null;
            BravaTia.DuongHinhhoc.Arc trimmedHead = null;
            if (tail.Kind == Priority.Option0)
            {
                trimmedTail = new BravaTia.DuongHinhhoc.Arc(tail.Start, joinPoint);
            }
            else
            {
                trimmedTail = new BravaTia.DuongHinhhoc.Arc(tail.Start, joinPoint, tail.Radius, tail.Center, tail.Kind);
            }

            if (head.Kind == Priority.Option0)
            {
                trimmedHead = new BravaTia.DuongHinhhoc.Arc(joinPoint, head.End);
            }
            else
            {
                trimmedHead = new BravaTia.DuongHinhhoc.Arc(joinPoint, head.End, head.Radius, head.Center, head.Kind);
            }

            //// bỏ cuối
            result.RemoveAt(result.Count() - 1);

            //// bỏ đầu
            result.RemoveAt(0);

            result.Add(trimmedTail);

            result.Insert(0, trimmedHead);

            return result;
        }

        /// <summary>
        /// Returns an outline with the same loop of segments, starting just after the one that
        /// matches the edge, so the matching segment comes last. For segments [a,b,c,d] with b
        /// matching, the doubled list is [a,b,c,d,a,b,c,d], and collecting after b gives [c,d,a,b].
        /// If the last segment already matches, the same object is returned; if none matches, the
        /// result has no segments.
        /// </summary>
        private static BravaTia.ThanhphanHecua.OffsetOutline RotateToEdge(SulyToado.EndpointPair pCanhDoX, BravaTia.ThanhphanHecua.OffsetOutline outline)
        {
            var lstOut = new List<BravaTia.DuongHinhhoc.Arc>();
            var segments = outline.Points;
            var lastSegment = segments.Last();
            if (MatchesEdge(lastSegment, pCanhDoX))
            {
                return outline;
            }

            var doubled = segments.ToList();
            doubled.AddRange(doubled);
            var ktpoly = segments.Count();
            var istt = false;
            for (int i = 0, loopTo = doubled.Count() - 1; i <= loopTo; i++)
            {
                var polykinh = doubled[i];
                if (!istt && MatchesEdge(polykinh, pCanhDoX))
                {
                    istt = true;
                }
                else if (istt)
                {
                    lstOut.Add(polykinh);
                    if (lstOut.Count == ktpoly)
                    {
                        break;
                    }
                }
            }

            var id = outline.Id;
            var name = outline.Name;
            var width = outline.Width;
            var offset = outline.Offset;

            return new BravaTia.ThanhphanHecua.OffsetOutline(id, name, width, offset, lstOut);
        }

        /// <summary>
        /// Matches a segment in either direction, within StepValues.Step1 at both ends. A bar edge
        /// stored start-to-end therefore still finds a piece segment that runs the other way.
        /// </summary>
        private static bool MatchesEdge(BravaTia.DuongHinhhoc.Arc segment, BravaTia.SulyToado.EndpointPair edge)
        {
            if ((GeometryHelper.IsNear(edge.StartPoint, segment.Start, StepValues.Step1) && GeometryHelper.IsNear(edge.EndPoint, segment.End, StepValues.Step1)
                        || (GeometryHelper.IsNear(edge.EndPoint, segment.Start, StepValues.Step1) && GeometryHelper.IsNear(edge.StartPoint, segment.End, StepValues.Step1))))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the first outline, in list order, that holds a segment with an end near each end
        /// of edge within StepValues.Step2, or null when none does. Either end of the segment may
        /// match either edge point, so direction does not matter.
        /// </summary>
        private static BravaTia.ThanhphanHecua.OffsetOutline FindOutlineByEdge(List<BravaTia.ThanhphanHecua.OffsetOutline> outlines, BravaTia.SulyToado.EndpointPair edge)
        {
            BravaTia.ThanhphanHecua.OffsetOutline output = null;
            foreach (BravaTia.ThanhphanHecua.OffsetOutline p in outlines)
            {
                foreach (BravaTia.DuongHinhhoc.Arc d in p.Points)
                {
                    if (GeometryHelper.IsNear(d.Start, edge.StartPoint, StepValues.Step2) || GeometryHelper.IsNear(d.End, edge.StartPoint, StepValues.Step2))
                    {
                        if (GeometryHelper.IsNear(d.Start, edge.EndPoint, StepValues.Step2) || GeometryHelper.IsNear(d.End, edge.EndPoint, StepValues.Step2))
                        {
                            output = p;
                            return output;
                        }
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Computes area only for outlines of two, three or four segments; any other count gives 0.
        /// Four segments are split into two triangles through the segment starts, and three form
        /// one triangle. Curved segments then add their circular-segment area (Option1) or subtract
        /// it (Option2). Two segments use the circular-segment area of one curved segment alone.
        /// </summary>
        private static float ComputeArea(List<BravaTia.DuongHinhhoc.Arc> segments)
        {
            float x = 0;
            if (segments.Count == 4)
            {

                float canh1 = SulyDuonghinhhoc.MathUtil.TriangleArea(segments[0].Start, segments[1].Start, segments[2].Start);
                float canh2 = SulyDuonghinhhoc.MathUtil.TriangleArea(segments[2].Start, segments[3].Start, segments[0].Start);
                float n2 = 0;
                foreach (var o in segments)
                {
                    if (o.Kind == Priority.Option1)
                    {
                        n2 += SulyDuonghinhhoc.MathUtil.CircularSegmentArea(SulyDuonghinhhoc.PathConverter.DegreesToRadians(o.SweepAngle), o.Radius);
                    }

                    if (o.Kind == Priority.Option2)
                    {
                        n2 -= 2 * SulyDuonghinhhoc.MathUtil.CircularSegmentArea(SulyDuonghinhhoc.PathConverter.DegreesToRadians(o.SweepAngle), o.Radius);
                    }
                }
                x = canh1 + canh2 + n2;
            }

            if (segments.Count == 3)
            {
                float canh1 = SulyDuonghinhhoc.MathUtil.TriangleArea(segments[0].Start, segments[1].Start, segments[2].Start);
                float n2 = 0;
                foreach (var o in segments)
                {
                    if (o.Kind == Priority.Option1)
                    {
                        n2 += SulyDuonghinhhoc.MathUtil.CircularSegmentArea(SulyDuonghinhhoc.PathConverter.DegreesToRadians(o.SweepAngle), o.Radius);
                    }

                    if (o.Kind == Priority.Option2)
                    {
                        n2 -= SulyDuonghinhhoc.MathUtil.CircularSegmentArea(SulyDuonghinhhoc.PathConverter.DegreesToRadians(o.SweepAngle), o.Radius);
                    }
                }

                x = canh1 + n2;
            }

            if (segments.Count == 2)
            {
                // When the first segment is straight, the second supplies the sweep angle and
                // radius; the angle is converted to radians before the area is computed.
                var oo = segments[0];
                if (oo.Kind == Priority.Option0)
                {
                    oo = segments[1];
                }

                x = SulyDuonghinhhoc.MathUtil.CircularSegmentArea(SulyDuonghinhhoc.PathConverter.DegreesToRadians(oo.SweepAngle), oo.Radius);

            }

            return x;
        }

        /// <summary>
        /// Sums GetLength over every segment, curved ones included. MoveCrossBar scales its
        /// minimum-size limit by this value.
        /// </summary>
        private static float ComputePerimeter(List<BravaTia.DuongHinhhoc.Arc> segments)
        {
            float x = 0;

            foreach (var p in segments)
            {
                x += p.GetLength();
            }

            return x;
        }

        /// <summary>
        /// Produces the two grid rows for the bar's ends, labelled "pM1" and "pM2" as
        /// UpdateCrossBarCoordinate expects. X is rounded to whole units, and Y is flipped to pHgc
        /// − Y before rounding. With pHgc 1200 and an end at (250.4, 900.6), the row shows X 250
        /// and Y 299.
        /// </summary>
        public static List<BravaTia.AthongsoPgrid.CoordinatePoint> BuildGridParameters(float pHgc, PointF pMk1, PointF pMk2)
        {
            string firstLabel = "pM1";
            string secondLabel = "pM2";

            var firstPoint = new BravaTia.AthongsoPgrid.EditablePoint()
            {
                Label = firstLabel,
                X = (float)(Math.Round(pMk1.X, 0)),
                Y = (float)(Math.Round(pHgc - pMk1.Y, 0))
            };

            var secondPoint = new BravaTia.AthongsoPgrid.EditablePoint()
            {
                Label = secondLabel,
                X = (float)(Math.Round(pMk2.X, 0)),
                Y = (float)(Math.Round(pHgc - pMk2.Y, 0))
            };

            var points = new List<BravaTia.AthongsoPgrid.CoordinatePoint>() { firstPoint, secondPoint };

            return points;
        }
    }
}
