/*
 * Rebuilds the panel and section lists when a divider is removed or a section is picked.
 * MergeWallSegments, for panels, and TrimWallSections, for sections, share one scheme. Each finds
 * the neighbour on one side of the divider and then the one on the other side by matching corners
 * within Step5, takes each side's values from the neighbour on that side, removes both and appends
 * one merged object. ReplaceWallSection swaps a section for a highlighted copy. All three edit the
 * passed list in place and end by setting ModelState.CurrentType: Option0 after a merge, Option13
 * after a highlight.
 */
using System;
using System.Collections.Generic;
using BravaTia.ThanhphanHecua;

using System.Drawing;

namespace BravaTia.Sulythietke
{
    public class WallEditor
    {
        /// <summary>
        /// Merges the two panels on either side of the removed divider into one. For a horizontal
        /// divider, the panel above gives the top corners, top-side widths and styles, and all
        /// shared settings. The panel below gives the bottom corners and bottom-side values. For a
        /// vertical divider it is left and right. The merged panel is appended and both originals
        /// are removed. If either neighbour is not found, the corners stay InvalidPoint and are still
        /// passed to the constructor. If the first neighbour is missing, firstPanel stays null and
        /// reading its Joints throws.
        /// </summary>
        public static void MergeWallSegments(SlidingLeaf leaf, List<DoorPanel5> panels)
        {
            // All values start at neutral defaults: 0, empty string, eNull, and true for
            // isVisible. A side whose neighbour is not found keeps these defaults in the merged
            // panel.
            DoorPanel5 mergedPanel = null;
            DoorPanel5 firstPanel = null;
            DoorOutline shapeSource = null;
            PointF cornerA = ModelState.InvalidPoint;
            PointF cornerB = ModelState.InvalidPoint;
            PointF cornerC = ModelState.InvalidPoint;
            PointF cornerD = ModelState.InvalidPoint;
            PointF point1 = ModelState.InvalidPoint;
            PointF point2 = ModelState.InvalidPoint;
            PointF point3 = ModelState.InvalidPoint;
            PointF point4 = ModelState.InvalidPoint;
            float width1 = 0;
            float width2 = 0;
            float width3 = 0;
            float width4 = 0;
            float width5 = 0;
            float width6 = 0;
            float width7 = 0;
            float width8 = 0;
            float innerWidth1 = 0;
            float innerWidth2 = 0;
            float innerWidth3 = 0;
            float innerWidth4 = 0;
            float innerWidth5 = 0;
            float innerWidth6 = 0;
            float innerWidth7 = 0;
            float innerWidth8 = 0;
            string styleKey1 = "";
            string styleKey2 = "";
            string styleKey3 = "";
            string styleKey4 = "";
            string styleKey5 = "";
            string styleKey6 = "";
            string styleKey7 = "";
            string styleKey8 = "";
            Placement placement = Placement.eNull;
            bool flipped = false;
            float thickness3 = 0f;
            float topThickness = 0f;
            float rightThickness = 0f;
            float bottomThickness = 0f;
            float leftThickness = 0f;
            float innerTopOffset = 0f;
            float innerRightOffset = 0f;
            float innerBottomOffset = 0f;
            float innerLeftOffset = 0f;
            float reveal = 0f;
            int index = 0;
            int stateCode = 0;
            string tag = "";
            CutPattern shape = CutPattern.eNull;
            float offset = 0;
            float gap = 0;
            int segments = 0;
            float thickness2 = 0;
            float inset = 0;
            bool isVisible = true;

            // The matching implies the divider runs from StartPoint at the D/A corners to EndPoint
            // at the C/B corners. The upper panel's D and C lie on the start and end, and the
            // lower panel's A and B lie on them too.
            if (leaf.Orientation == Fit.Horizontal)
            {
                foreach (DoorPanel5 panel in panels)
                {
                    // The panel above is the one whose bottom corners (C, D) match the divider's
                    // end and start within the Step5 tolerance. Only the first match is used.
                    if ((GeometryHelper.IsNear(panel.CornerC, leaf.EndPoint, StepValues.Step5)) & GeometryHelper.IsNear(panel.CornerD, leaf.StartPoint, StepValues.Step5))
                    {
                        // firstPanel is kept so that its first joint can supply the shared joint
                        // codes after both searches.
                        firstPanel = panel;
                        shapeSource = panel.ShapeSource;
                        cornerA = panel.CornerA;
                        cornerB = panel.CornerB;
                        point1 = panel.Point1;
                        point2 = panel.Point2;

                        // Widths indexed 1, 2, 4, 5 and 6 come from the upper panel; 3, 7 and 8
                        // come from the lower panel in the second loop.
                        width1 = panel.Width1;
                        innerWidth1 = panel.InnerWidth1;
                        width2 = panel.Width2;
                        innerWidth2 = panel.InnerWidth2;

                        width4 = panel.Width4;
                        innerWidth4 = panel.InnerWidth4;
                        width5 = panel.Width5;
                        innerWidth5 = panel.InnerWidth5;
                        width6 = panel.Width6;
                        innerWidth6 = panel.InnerWidth6;

                        // Style keys follow the same split: 1, 2, 4, 5 and 6 from the upper panel,
                        // 3, 7 and 8 from the lower.
                        styleKey1 = panel.StyleKey1;
                        styleKey2 = panel.StyleKey2;
                        styleKey4 = panel.StyleKey4;
                        styleKey5 = panel.StyleKey5;
                        styleKey6 = panel.StyleKey6;

                        // Placement, flip, thickness, index, state code, tag, cut shape and
                        // spacing values come only from the upper panel; the lower panel's copies
                        // are dropped.
                        placement = panel.Placement;
                        flipped = panel.Flipped;
                        thickness3 = panel.Thickness3;

                        index = panel.Index;
                        stateCode = panel.StateCode;
                        tag = panel.Tag;

                        shape = panel.Shape;
                        offset = panel.Offset;
                        gap = panel.Gap;

                        segments = panel.Segments;
                        thickness2 = panel.Thickness2;
                        inset = panel.Inset;

                        // The upper panel's first joint supplies top, right and left thickness,
                        // inner top and right offsets, and reveal. The lower panel's joint
                        // supplies bottom thickness and inner bottom and left offsets. Each
                        // matched panel needs at least one joint.
                        topThickness = panel.Joints[0].TopThickness;
                        rightThickness = panel.Joints[0].RightThickness;
                        leftThickness = panel.Joints[0].LeftThickness;
                        innerTopOffset = panel.Joints[0].InnerTopOffset;
                        innerRightOffset = panel.Joints[0].InnerRightOffset;
                        reveal = panel.Joints[0].Reveal;
                        isVisible = panel.Joints[0].IsVisible;

                        // Removing the panel before the second search stops it from being matched
                        // twice. Breaking right after Remove ends the foreach before List<T> would
                        // throw on the modified list.
                        panels.Remove(panel);
                        break;
                    }
                }

                foreach (DoorPanel5 panel in panels)
                {
                    if ((GeometryHelper.IsNear(panel.CornerA, leaf.StartPoint, StepValues.Step5)) & GeometryHelper.IsNear(panel.CornerB, leaf.EndPoint, StepValues.Step5))
                    {
                        cornerC = panel.CornerC;
                        cornerD = panel.CornerD;
                        point3 = panel.Point3;
                        point4 = panel.Point4;

                        width3 = panel.Width3;
                        innerWidth3 = panel.InnerWidth3;
                        width7 = panel.Width7;
                        innerWidth7 = panel.InnerWidth7;
                        width8 = panel.Width8;
                        innerWidth8 = panel.InnerWidth8;

                        styleKey3 = panel.StyleKey3;
                        styleKey7 = panel.StyleKey7;
                        styleKey8 = panel.StyleKey8;

                        bottomThickness = panel.Joints[0].BottomThickness;
                        innerBottomOffset = panel.Joints[0].InnerBottomOffset;
                        innerLeftOffset = panel.Joints[0].InnerLeftOffset;
                        // isVisible is overwritten, so when both neighbours are found the lower
                        // panel's flag wins.
                        isVisible = panel.Joints[0].IsVisible;

                        panels.Remove(panel);
                        break;
                    }
                }
                // The merged panel must exist before its joint is built, because the joint reads
                // the panel's inner outline and inner points.
                mergedPanel = new DoorPanel5(shapeSource, cornerA, cornerB,
                    cornerC, cornerD, point1, point2, point3,
                    point4, width1, innerWidth1, width2, innerWidth2,
                    width3, innerWidth3, width4, innerWidth4, width5,
                    innerWidth5, width6, innerWidth6, width7, innerWidth7,
                    width8, innerWidth8, styleKey1, styleKey2, styleKey3,
                    styleKey4, styleKey5, styleKey6, styleKey7, styleKey8,
                    placement, flipped, thickness3,
                    index, stateCode, tag, shape,
                    offset, gap, segments, thickness2, inset);

                // The one new joint passes the merged panel's inner points as both its corners and
                // its points. It uses the merged panel's State as part type, a fixed
                // FrameThickness kind and element state MullionStyle.Option0. Profile, thickness
                // code, NepWidth, depth, material, door code, slot count and Height3 come from the
                // upper panel's joint only.
                mergedPanel.Joints = new List<DoorElement>() { new DoorElement(mergedPanel.InnerOuterShape, mergedPanel.InnerPoint1,
                    mergedPanel.InnerPoint2, mergedPanel.InnerPoint3, mergedPanel.InnerPoint4, mergedPanel.InnerPoint1, mergedPanel.InnerPoint2,
                    mergedPanel.InnerPoint3, mergedPanel.InnerPoint4, topThickness, rightThickness, bottomThickness,
                    leftThickness, innerTopOffset, innerRightOffset, innerBottomOffset, innerLeftOffset,
                    reveal, DoorType.FrameThickness, firstPanel.Joints[0].ProfileCode,
                    firstPanel.Joints[0].ThicknessCode, firstPanel.Joints[0].NepWidth,
                    firstPanel.Joints[0].FrameDepth, firstPanel.Joints[0].Material,
                    firstPanel.Joints[0].DoorCode, firstPanel.Joints[0].SlotCount,
                    firstPanel.Joints[0].Height3, mergedPanel.State, MullionStyle.Option0,
                    isVisible) };

                // Strokes of the original panels are not carried over. The merged panel is
                // appended, so it ends up last in panels rather than where either original was.
                mergedPanel.Strokes = new List<DoorLeaf>();
                panels.Add(mergedPanel);
            }
            // Vertical case: the left panel's B and C lie on the divider's start and end, the
            // right panel's A and D on them. Indices 1, 3, 4, 5 and 8 plus top, bottom and left
            // joint values come from the left panel. Indices 2, 6 and 7 plus right thickness and
            // inner right and bottom offsets come from the right panel.
            if (leaf.Orientation == Fit.Vertical)
            {
                foreach (DoorPanel5 panel in panels)
                {
                    if ((GeometryHelper.IsNear(panel.CornerB, leaf.StartPoint, StepValues.Step5)) & GeometryHelper.IsNear(panel.CornerC, leaf.EndPoint, StepValues.Step5))
                    {
                        firstPanel = panel;
                        shapeSource = panel.ShapeSource;
                        cornerA = panel.CornerA;
                        cornerD = panel.CornerD;
                        point1 = panel.Point1;
                        point4 = panel.Point4;

                        width1 = panel.Width1;
                        innerWidth1 = panel.InnerWidth1;
                        width3 = panel.Width3;
                        innerWidth3 = panel.InnerWidth3;

                        width4 = panel.Width4;
                        innerWidth4 = panel.InnerWidth4;
                        width5 = panel.Width5;
                        innerWidth5 = panel.InnerWidth5;
                        width8 = panel.Width8;
                        innerWidth8 = panel.InnerWidth8;

                        styleKey1 = panel.StyleKey1;
                        styleKey3 = panel.StyleKey3;
                        styleKey4 = panel.StyleKey4;
                        styleKey5 = panel.StyleKey5;
                        styleKey8 = panel.StyleKey8;

                        placement = panel.Placement;
                        flipped = panel.Flipped;
                        thickness3 = panel.Thickness3;

                        index = panel.Index;
                        stateCode = panel.StateCode;
                        tag = panel.Tag;

                        shape = panel.Shape;
                        offset = panel.Offset;
                        gap = panel.Gap;
                        segments = panel.Segments;
                        thickness2 = panel.Thickness2;
                        inset = panel.Inset;

                        topThickness = panel.Joints[0].TopThickness;
                        bottomThickness = panel.Joints[0].BottomThickness;
                        leftThickness = panel.Joints[0].LeftThickness;
                        innerTopOffset = panel.Joints[0].InnerTopOffset;
                        innerLeftOffset = panel.Joints[0].InnerLeftOffset;
                        reveal = panel.Joints[0].Reveal;
                        isVisible = panel.Joints[0].IsVisible;
                        panels.Remove(panel);
                        break;
                    }
                }
                foreach (DoorPanel5 panel in panels)
                {
                    if ((GeometryHelper.IsNear(panel.CornerA, leaf.StartPoint, StepValues.Step5)) &
                        GeometryHelper.IsNear(panel.CornerD, leaf.EndPoint, StepValues.Step5))
                    {
                        cornerB = panel.CornerB;
                        cornerC = panel.CornerC;
                        point2 = panel.Point2;
                        point3 = panel.Point3;
                        width2 = panel.Width2;
                        innerWidth2 = panel.InnerWidth2;
                        width6 = panel.Width6;
                        innerWidth6 = panel.InnerWidth6;
                        width7 = panel.Width7;
                        innerWidth7 = panel.InnerWidth7;
                        styleKey2 = panel.StyleKey2;
                        styleKey6 = panel.StyleKey6;
                        styleKey7 = panel.StyleKey7;

                        // Remove comes before the Joints reads here. panel still refers to the
                        // removed object, so the reads succeed, and break follows before the
                        // enumerator advances.
                        panels.Remove(panel);

                        rightThickness = panel.Joints[0].RightThickness;
                        innerRightOffset = panel.Joints[0].InnerRightOffset;
                        innerBottomOffset = panel.Joints[0].InnerBottomOffset;
                        isVisible = panel.Joints[0].IsVisible;
                        break;
                    }
                }
                mergedPanel = new DoorPanel5(shapeSource, cornerA, cornerB,
                    cornerC, cornerD, point1, point2, point3,
                    point4, width1, innerWidth1, width2, innerWidth2,
                    width3, innerWidth3, width4, innerWidth4, width5,
                    innerWidth5, width6, innerWidth6, width7, innerWidth7,
                    width8, innerWidth8, styleKey1, styleKey2, styleKey3,
                    styleKey4, styleKey5, styleKey6, styleKey7, styleKey8,
                    placement, flipped, thickness3,
                    index, stateCode, tag, shape,
                    offset, gap, segments, thickness2, inset);
                mergedPanel.Joints = new List<DoorElement>() { new DoorElement(mergedPanel.InnerOuterShape, mergedPanel.InnerPoint1,
                    mergedPanel.InnerPoint2, mergedPanel.InnerPoint3, mergedPanel.InnerPoint4, mergedPanel.InnerPoint1, mergedPanel.InnerPoint2,
                    mergedPanel.InnerPoint3, mergedPanel.InnerPoint4, topThickness, rightThickness, bottomThickness,
                    leftThickness, innerTopOffset, innerRightOffset, innerBottomOffset, innerLeftOffset,
                    reveal, DoorType.FrameThickness, firstPanel.Joints[0].ProfileCode,
                    firstPanel.Joints[0].ThicknessCode, firstPanel.Joints[0].NepWidth,
                    firstPanel.Joints[0].FrameDepth, firstPanel.Joints[0].Material,
                    firstPanel.Joints[0].DoorCode, firstPanel.Joints[0].SlotCount,
                    firstPanel.Joints[0].Height3, mergedPanel.State, MullionStyle.Option0,
                    isVisible) };

                mergedPanel.Strokes = new List<DoorLeaf>();
                panels.Add(mergedPanel);
            }
            // Runs for any orientation, even when no panel matched.
            ModelState.CurrentType = PartCode.Option0;
        }

        /// <summary>
        /// Looks up target by reference. If it is not in sections, nothing changes and ModelState
        /// is left untouched.
        /// </summary>
        public static void ReplaceWallSection(DoorElement target, List<DoorElement> sections, DoorPanel5 panel)
        {
            foreach (DoorElement section in sections)
            {
                if (target == section)
                {
                    // The copy repeats every value of the section except its element state, which
                    // is reset to MullionStyle.Option0.
                    DoorElement highlighted = new DoorElement(section.ShapeSource, section.CornerA,
                        section.CornerB, section.CornerC, section.CornerD,
                        section.Point1, section.Point2, section.Point3, section.Point4,
                        section.TopThickness, section.RightThickness, section.BottomThickness,
                        section.LeftThickness, section.InnerTopOffset, section.InnerRightOffset,
                        section.InnerBottomOffset, section.InnerLeftOffset, section.Reveal,
                        section.FrameKind, section.ProfileCode, section.ThicknessCode,
                        section.NepWidth, section.FrameDepth, section.Material,
                        section.DoorCode, section.SlotCount, section.Height3,
                        section.PartType, MullionStyle.Option0, section.IsVisible);
                    highlighted.IsHighlighted = true;
                    sections.Remove(section);
                    // The highlighted copy is appended, so it moves to the end of sections. It is
                    // also stored in ModelState.PanelPart alongside the Option13 mode.
                    sections.Add(highlighted);
                    ModelState.PanelPart = highlighted;
                    ModelState.CurrentType = PartCode.Option13;
                    return;
                }
            }
        }

        /// <summary>
        /// Merges the two sections on either side of a removed divider using the same corner
        /// matching and side split as MergeWallSegments, with outline as the new shape source.
        /// Unlike the panel merge, thickness code, NepWidth, depth, material, door code, slot count
        /// and Height3 come from the second (lower or right) section. If that neighbour is not
        /// found, secondSection stays null and building the merged section throws.
        /// </summary>
        public static void TrimWallSections(DoorOutline outline, DoorLeaf leaf, List<DoorElement> sections)
        {
            DoorElement mergedSection = null;
            DoorElement secondSection = null;
            PointF cornerA = ModelState.InvalidPoint;
            PointF cornerB = ModelState.InvalidPoint;
            PointF cornerC = ModelState.InvalidPoint;
            PointF cornerD = ModelState.InvalidPoint;
            PointF point3 = ModelState.InvalidPoint;
            PointF point1 = ModelState.InvalidPoint;
            PointF point2 = ModelState.InvalidPoint;
            PointF point4 = ModelState.InvalidPoint;
            float topThickness = 0;
            float leftThickness = 0;
            float rightThickness = 0;
            float innerTopOffset = 0;
            float bottomThickness = 0;
            float innerBottomOffset = 0;
            float innerLeftOffset = 0;
            float reveal = 0;
            float innerRightOffset = 0;
            DoorType frameKind = DoorType.eNull;
            int profileCode = 0;
            Joint partType = Joint.eNull;
            MullionStyle elementState = MullionStyle.Option0;
            // sections[0] is read before any search, so an empty list throws here. The first
            // section's kind picks the default element state: Option3 for eCanhcuaN, otherwise
            // Option0. The matched upper or left section then overwrites it.
            if (sections[0].FrameKind == DoorType.eCanhcuaN)
            {
                elementState = MullionStyle.Option3;
            }
            bool isVisible = true;
            if (leaf.Orientation == Fit.Horizontal)
            {
                // Horizontal case: the upper section gives corners A and B, points 1 and 2, top,
                // right and left thickness, inner top and right offsets, reveal, frame kind,
                // profile code, part type and element state.
                foreach (DoorElement ssss in sections)
                {
                    if ((GeometryHelper.IsNear(ssss.CornerC, leaf.EndPoint, StepValues.Step5)) & GeometryHelper.IsNear(ssss.CornerD, leaf.StartPoint, StepValues.Step5))
                    {
                        cornerA = ssss.CornerA;
                        cornerB = ssss.CornerB;
                        point1 = ssss.Point1;
                        point2 = ssss.Point2;

                        topThickness = ssss.TopThickness;
                        rightThickness = ssss.RightThickness;
                        leftThickness = ssss.LeftThickness;
                        innerTopOffset = ssss.InnerTopOffset;
                        innerRightOffset = ssss.InnerRightOffset;
                        reveal = ssss.Reveal;

                        frameKind = ssss.FrameKind;
                        profileCode = ssss.ProfileCode;
                        partType = ssss.PartType;
                        elementState = ssss.ElementState;

                        isVisible = ssss.IsVisible;
                        // Removing the match before the second search stops it from being matched
                        // twice. The break right after Remove ends the foreach before the list
                        // change could make it throw.
                        sections.Remove(ssss);
                        break;
                    }
                }

                // The lower section gives C, D, points 3 and 4, bottom thickness, and inner bottom
                // and left offsets. Its isVisible overrides the upper one's.
                foreach (DoorElement ssss in sections)
                {
                    if ((GeometryHelper.IsNear(ssss.CornerA, leaf.StartPoint, StepValues.Step5)) &
                        GeometryHelper.IsNear(ssss.CornerB, leaf.EndPoint, StepValues.Step5))
                    {
                        secondSection = ssss;

                        cornerC = ssss.CornerC;
                        cornerD = ssss.CornerD;
                        point3 = ssss.Point3;
                        point4 = ssss.Point4;

                        bottomThickness = ssss.BottomThickness;
                        innerBottomOffset = ssss.InnerBottomOffset;
                        innerLeftOffset = ssss.InnerLeftOffset;
                        isVisible = ssss.IsVisible;
                        sections.Remove(ssss);
                        break;
                    }
                }

                mergedSection = new DoorElement(outline, cornerA, cornerB, cornerC,
                    cornerD, point1, point2, point3, point4,
                    topThickness, rightThickness, bottomThickness, leftThickness, innerTopOffset,
                    innerRightOffset, innerBottomOffset, innerLeftOffset, reveal,
                    frameKind, profileCode, secondSection.ThicknessCode, secondSection.NepWidth,
                    secondSection.FrameDepth, secondSection.Material, secondSection.DoorCode,
                    secondSection.SlotCount, secondSection.Height3, partType, elementState,
                    isVisible);
                sections.Add(mergedSection);
            }
            if (leaf.Orientation == Fit.Vertical)
            {
                // Vertical case: the left section, whose B and C touch the divider, gives A, D,
                // points 1 and 4, top, bottom and left thickness, inner top and left offsets, and
                // the kind and state values. Reveal is not read from it.
                foreach (DoorElement ssss in sections)
                {
                    if ((GeometryHelper.IsNear(ssss.CornerB, leaf.StartPoint, StepValues.Step5)) &
                        GeometryHelper.IsNear(ssss.CornerC, leaf.EndPoint, StepValues.Step5))
                    {
                        cornerA = ssss.CornerA;
                        cornerD = ssss.CornerD;
                        point1 = ssss.Point1;
                        point4 = ssss.Point4;

                        topThickness = ssss.TopThickness;
                        bottomThickness = ssss.BottomThickness;
                        leftThickness = ssss.LeftThickness;
                        innerTopOffset = ssss.InnerTopOffset;
                        innerLeftOffset = ssss.InnerLeftOffset;

                        frameKind = ssss.FrameKind;
                        profileCode = ssss.ProfileCode;
                        partType = ssss.PartType;
                        elementState = ssss.ElementState;
                        isVisible = ssss.IsVisible;

                        sections.Remove(ssss);
                        break;
                    }
                }

                // The right section gives B, C, points 2 and 3, right thickness, and inner right
                // and bottom offsets.
                foreach (DoorElement ssss in sections)
                {
                    if ((GeometryHelper.IsNear(ssss.CornerA, leaf.StartPoint, StepValues.Step5)) &
                        GeometryHelper.IsNear(ssss.CornerD, leaf.EndPoint, StepValues.Step5))
                    {
                        secondSection = ssss;

                        cornerB = ssss.CornerB;
                        cornerC = ssss.CornerC;
                        point2 = ssss.Point2;
                        point3 = ssss.Point3;

                        rightThickness = ssss.RightThickness;
                        innerRightOffset = ssss.InnerRightOffset;
                        innerBottomOffset = ssss.InnerBottomOffset;
                        isVisible = ssss.IsVisible;
                        sections.Remove(ssss);
                        break;
                    }
                }

                // Here the local reveal stays 0 and secondSection.Reveal is passed instead. The
                // merged reveal therefore comes from the right section, while the horizontal case
                // takes it from the upper one.
                mergedSection = new DoorElement(outline, cornerA, cornerB, cornerC,
                    cornerD, point1, point2, point3, point4,
                    topThickness, rightThickness, bottomThickness, leftThickness, innerTopOffset,
                    innerRightOffset, innerBottomOffset, innerLeftOffset, secondSection.Reveal,
                    frameKind, profileCode,
                    secondSection.ThicknessCode, secondSection.NepWidth,
                    secondSection.FrameDepth, secondSection.Material,
                    secondSection.DoorCode, secondSection.SlotCount,
                    secondSection.Height3,
                    partType,
                    elementState,
                    isVisible);

                sections.Add(mergedSection);
            }

            // Set for any orientation and whether or not any section matched.
            ModelState.CurrentType = PartCode.Option0;
        }
    }
}
