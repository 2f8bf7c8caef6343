/*
 * Adds polyline rails to door elements. Attach and detach find their target through ModelState:
 * the element in PanelPart, or the bar in TrimPartA. Each loads the frame profile by panel index
 * and passes the drawn figure's segments, plus the target's boundary, to BuildPolylines. The
 * results (rail, outer figure and inner figure) become a rail in Rails, plus outlines in Bars or a
 * polyline in Dividers. MergeSegments joins adjacent drawn pieces, and WarnPolylineDeletion only
 * reports that a rail cannot be removed.
 */
namespace BravaTia.Sulythietke
{
    public class PolylineTool
    {
        /// <summary>
        /// Acts on the first joint element, across all leaf groups and frames, that compares equal
        /// to ModelState.PanelPart, then returns; when none matches, the assembly is left
        /// untouched.
        /// </summary>
        public static void AttachPolylines(BravaTia.DuongHinhhoc.Figure figure, BravaTia.ThanhphanHecua.DoorAssembly assembly)
        {
            var segments = figure.Segments;
            foreach (BravaTia.ThanhphanHecua.DoorAssembly3 item0 in assembly.Leaves)
            {
                foreach (BravaTia.ThanhphanHecua.DoorPanel5 item1 in item0.Frames)
                {
                    foreach (BravaTia.ThanhphanHecua.DoorElement khungcanh in item1.Joints)
                    {
                        if (khungcanh == ModelState.PanelPart)
                        {

                            // The boundary comes from the element's built shape, while the path is
                            // the drawn figure's segments, read before the loops.
                            var sectionSegments = DoorGeometry.BuildSectionSegments(khungcanh.BuiltShape);
                            Dimension tttd = DoorEditor2.LoadFrameProfile(item1.Index);
                            string profileName = tttd.Name;
                            var thickness = tttd.Thickness;
                            var ketqua = BuildPolylines(item1.Tag, profileName , thickness , segments , sectionSegments);
                            // An empty result means BuildPolylines rejected a single-segment path;
                            // the method returns with the element unchanged.
                            if (ketqua.Count == 0)
                                return;

                            BravaTia.ThanhphanHecua.DoorFrame threeDSectionProfile = ketqua[0] as BravaTia.ThanhphanHecua.DoorFrame;
                            BravaTia.DuongHinhhoc.Figure outerFigure = ketqua[1] as BravaTia.DuongHinhhoc.Figure;
                            BravaTia.DuongHinhhoc.Figure innerFigure = ketqua[2] as BravaTia.DuongHinhhoc.Figure;

                            BravaTia.ThanhphanHecua.OffsetOutline innerOutline;
                            // Mode Option1 yields a polyline divider and Mode 0 an outer offset
                            // outline in Bars; any other mode adds no outer part, while the inner
                            // outline and the rail are added in every case.
                            if (outerFigure.Mode == OpeningMode.Option1)
                            {
                                BravaTia.ThanhphanHecua.PolylineComponent polyline = new BravaTia.ThanhphanHecua.PolylineComponent(khungcanh.ProfileCode, khungcanh.ThicknessCode, khungcanh.NepWidth, outerFigure);
                                khungcanh.Dividers.Add(polyline);
                            }
                            if (outerFigure.Mode == 0)
                            {
                                BravaTia.ThanhphanHecua.OffsetOutline outerOutline = new BravaTia.ThanhphanHecua.OffsetOutline(khungcanh.ProfileCode, khungcanh.ThicknessCode, khungcanh.NepWidth, khungcanh.Reveal, outerFigure.Segments);
                                khungcanh.Bars.Add(outerOutline);
                            }

                            innerOutline = new BravaTia.ThanhphanHecua.OffsetOutline(khungcanh.ProfileCode, khungcanh.ThicknessCode, khungcanh.NepWidth, khungcanh.Reveal, innerFigure.Segments);
                            khungcanh.Bars.Add(innerOutline);
                            khungcanh.Rails.Add(threeDSectionProfile);
                            khungcanh.ElementState = MullionStyle.Option6;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds around the bar equal to ModelState.TrimPartA, using that bar's points as the
        /// boundary, so the new rail splits an existing outline rather than the element's whole
        /// shape.
        /// </summary>
        public static void DetachPolylines(BravaTia.DuongHinhhoc.Figure figure, BravaTia.ThanhphanHecua.DoorAssembly assembly)
        {
            var segments = figure.Segments;           
            foreach (BravaTia.ThanhphanHecua.DoorAssembly3 item0 in assembly.Leaves)
            {
                foreach (BravaTia.ThanhphanHecua.DoorPanel5 item1 in item0.Frames)
                {
                    foreach (BravaTia.ThanhphanHecua.DoorElement khungcanh in item1.Joints)
                    {

                        foreach (var bar in khungcanh.Bars)
                        {
                            
                            if (bar == ModelState.TrimPartA)
                            {
                                var points = bar.Points;
                                Dimension tttd = DoorEditor2.LoadFrameProfile(item1.Index);
                                string profileName = tttd.Name;
                                var thickness = tttd.Thickness;
                                var ketqua = BuildPolylines(item1.Tag, profileName, thickness, segments, points);
                                if (ketqua.Count == 0)
                                    return;

                                BravaTia.ThanhphanHecua.DoorFrame threeDSectionProfile = ketqua[0] as BravaTia.ThanhphanHecua.DoorFrame;
                                BravaTia.DuongHinhhoc.Figure outerFigure = ketqua[1] as BravaTia.DuongHinhhoc.Figure;
                                BravaTia.DuongHinhhoc.Figure innerFigure = ketqua[2] as BravaTia.DuongHinhhoc.Figure;

                                // The matched outline is removed before its replacements are
                                // added; the return below ends the loops, so enumeration of Bars
                                // never continues after the list changes.
                                khungcanh.Bars.Remove(bar);

                                BravaTia.ThanhphanHecua.OffsetOutline innerOutline;
                                // Here every mode other than Option1 produces an outer outline in
                                // Bars.
                                if (outerFigure.Mode == OpeningMode.Option1)
                                {
                                    BravaTia.ThanhphanHecua.PolylineComponent polyline = new BravaTia.ThanhphanHecua.PolylineComponent(khungcanh.ProfileCode, khungcanh.ThicknessCode, khungcanh.NepWidth, outerFigure);
                                    khungcanh.Dividers.Add(polyline);
                                }
                                else
                                {
                                    BravaTia.ThanhphanHecua.OffsetOutline outerOutline = new BravaTia.ThanhphanHecua.OffsetOutline(khungcanh.ProfileCode, khungcanh.ThicknessCode, khungcanh.NepWidth, khungcanh.Reveal, outerFigure.Segments);
                                    khungcanh.Bars.Add(outerOutline);
                                }

                                innerOutline = new BravaTia.ThanhphanHecua.OffsetOutline(khungcanh.ProfileCode, khungcanh.ThicknessCode, khungcanh.NepWidth, khungcanh.Reveal, innerFigure.Segments);
                                khungcanh.Bars.Add(innerOutline);
                                khungcanh.Rails.Add(threeDSectionProfile);
                                return;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds the rail profile and the two regions it splits the boundary into. A single
        /// straight segment is rejected with a message and an empty list, and a single segment of
        /// another unhandled kind is rejected with an empty list. Otherwise the list always
        /// has three items, in the order rail, outer figure, inner figure.
        /// </summary>
        public static System.Collections.Generic.List<object> BuildPolylines(string tag,string category,float pwDoK, System.Collections.Generic.List<BravaTia.DuongHinhhoc.Arc> path, System.Collections.Generic.List<BravaTia.DuongHinhhoc.Arc> boundary)
        {
            BravaTia.DuongHinhhoc.Figure outerFigure = null;
            BravaTia.DuongHinhhoc.Figure innerFigure = null;
            BravaTia.ThanhphanHecua.DoorFrame threeDSectionProfile = null;
            // A single segment is accepted only when it is curved. Other kinds leave all three
            // values null, and an empty list is returned.
            if (path.Count == 1)
            {
                // Kind 0 brings up the error dialog before any rail is built.
                if (path[0].Kind == 0)
                {
                    MessageDialogs.errorMsgg("Không thể tạo được đố polylines khi chỉ có một đoạn thẳng !");
                    return new System.Collections.Generic.List<object>();
                }
                // For this kind, PathSplitter cuts the regions out of the boundary using the
                // rail's outer connectors and its inner segments.
                if (path[0].Kind == Priority.Option1)
                {
                    threeDSectionProfile = new BravaTia.ThanhphanHecua.DoorFrame(tag, category, pwDoK, path, boundary);
                    var outerConnectors = threeDSectionProfile.OuterConnectors;
                    var innerSegments = threeDSectionProfile.InnerSegments;

                    outerFigure = BravaTia.SulyDuonghinhhoc.PathSplitter.BuildRegion(boundary, outerConnectors);
                    innerFigure = BravaTia.SulyDuonghinhhoc.PathSplitter.BuildRegion(boundary, innerSegments);
                }
                // For this kind no splitting is done: the outer figure is the boundary plus the
                // outer segments, and the inner figure is built from the inner segments alone.
                if (path[0].Kind == Priority.Option3)
                {
                    threeDSectionProfile = new BravaTia.ThanhphanHecua.DoorFrame(tag, category, pwDoK, path, boundary);
                    var outerSegments = threeDSectionProfile.OuterSegments;
                    var innerSegments = threeDSectionProfile.InnerSegments;

                    outerFigure = new BravaTia.DuongHinhhoc.Figure(boundary, outerSegments);
                    innerFigure = new BravaTia.DuongHinhhoc.Figure(innerSegments);
                }
                if (threeDSectionProfile == null)
                    return new System.Collections.Generic.List<object>();
            }
            else
            {
                // With more than one segment, a path that meets the boundary anywhere is clipped
                // and passed through ElementEndpoints before the rail is built. The regions are
                // then split from the boundary, as for a single curved segment.
                if (BravaTia.SulyDuonghinhhoc.IntersectionCalculator.IntersectAllShapes(path, boundary).Count > 0)
                {
                    // Reassigning path changes only the local reference; the caller's list object
                    // is not replaced.
                    path = BravaTia.SulyDuonghinhhoc.ConvexHullBuilder.ClipShapes(path);
                    BravaTia.SulyDuonghinhhoc.PathConverter.ElementEndpoints(path);
                    threeDSectionProfile = new BravaTia.ThanhphanHecua.DoorFrame(tag, category, pwDoK, path, boundary);
                    var outerConnectors = threeDSectionProfile.OuterConnectors;
                    var innerSegments = threeDSectionProfile.InnerSegments;

                    outerFigure = BravaTia.SulyDuonghinhhoc.PathSplitter.BuildRegion(boundary, outerConnectors);
                    innerFigure = BravaTia.SulyDuonghinhhoc.PathSplitter.BuildRegion(boundary, innerSegments);
                }
                else
                {
                    // A path that meets the boundary nowhere is ordered by SortInOrder, and the
                    // figures are built directly, as in the Option3 single-segment case.
                    path = BravaTia.SulyDuonghinhhoc.ConvexHullBuilder.SortInOrder(path);
                    threeDSectionProfile = new BravaTia.ThanhphanHecua.DoorFrame(tag, category, pwDoK, path, boundary);
                    var outerSegments = threeDSectionProfile.OuterSegments;
                    var innerSegments = threeDSectionProfile.InnerSegments;

                    outerFigure = new BravaTia.DuongHinhhoc.Figure(boundary, outerSegments);
                    innerFigure = new BravaTia.DuongHinhhoc.Figure(innerSegments);
                }
            }

            return new System.Collections.Generic.List<object> { threeDSectionProfile, outerFigure, innerFigure};
        }

        /// <summary>
        /// Looks for the rail in every element's Rails. On the first match it shows an error dialog
        /// and returns without removing anything; without a match it does nothing.
        /// </summary>
        public static void WarnPolylineDeletion(BravaTia.ThanhphanHecua.DoorFrame frame, BravaTia.ThanhphanHecua.DoorAssembly assembly)
        {
            foreach (BravaTia.ThanhphanHecua.DoorAssembly3 item0 in assembly.Leaves)
            {
                foreach (BravaTia.ThanhphanHecua.DoorPanel5 item1 in item0.Frames)
                {
                    foreach (BravaTia.ThanhphanHecua.DoorElement khungcanh in item1.Joints)
                    {
                        foreach (BravaTia.ThanhphanHecua.DoorFrame rail in khungcanh.Rails)
                        {
                            if (rail == frame)
                            {
                                MessageDialogs.errorMsgg("Tính năng đang được cập nhật. Hiện tại bạn chưa thể xóa đố Polylines. Để quay về bản vẽ trước bạn vui lòng chọn tính năng Undo");
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Joins neighbouring segments that continue each other. Two Option0 segments whose three
        /// points are collinear within StepValues.Step1 become one segment from the first start to
        /// the second end. Two Option1 arcs where the second end lies on the first arc's circle
        /// become one arc with that radius and centre.
        /// </summary>
        public static System.Collections.Generic.List<BravaTia.DuongHinhhoc.Arc> MergeSegments(System.Collections.Generic.List<BravaTia.DuongHinhhoc.Arc> drawnSegments)
        {
            System.Collections.Generic.List<BravaTia.DuongHinhhoc.Arc> merged = new System.Collections.Generic.List<BravaTia.DuongHinhhoc.Arc>();
            int i = 0;
            for (; i < drawnSegments.Count-1; i++)
            {
                BravaTia.DuongHinhhoc.Arc dv1 = drawnSegments[i];
                BravaTia.DuongHinhhoc.Arc dv2 = drawnSegments[i + 1];
                if (dv1.Kind == Priority.Option0 & dv2.Kind == Priority.Option0)
                {
                    if (BravaTia.SulyDuonghinhhoc.HitTest.IsNearlyCollinear(dv1.Start,dv1.End,dv2.End,StepValues.Step1))
                    {
                        var line = new BravaTia.DuongHinhhoc.Arc(dv1.Start, dv2.End);
                        merged.Add(line);
                        // Skipping the partner means each segment merges at most once, and merges
                        // do not chain. For three collinear segments A, B and C, A and B merge, i
                        // reaches 2 and the loop stops; C is then appended on its own, giving two
                        // segments.
                        i = i + 1;
                        continue;
                    }
                }

                if (dv1.Kind == Priority.Option1 & dv2.Kind == Priority.Option1)
                {
                    if (BravaTia.SulyDuonghinhhoc.HitTest.IsPointOnCircleDefault(dv2.End,dv1.Radius,dv1.Center))
                    {
                        var arc = new BravaTia.DuongHinhhoc.Arc(dv1.Start, dv2.End,dv1.Radius,dv1.Center, Priority.Option1);
                        merged.Add(arc);
                        i = i + 1;
                        continue;
                    }
                }
                merged.Add(dv1);
            }
            // The last segment is appended only if a merge has not consumed it: when the final
            // pair merges, i ends at Count and this test fails. An empty input gives an empty
            // list, and a single segment is returned as it is.
            if (i == drawnSegments.Count - 1)
                merged.Add(drawnSegments[i]);
            return merged;
        }
    }
}
