/*
 * Static helpers that edit and hit-test a door model, walking each DoorAssembly from Leaves to
 * Frames to Joints. The editing methods find their target by reference through the shared
 * ModelState fields (PanelPart, SashFramePart). They never change a target in place: they build a
 * replacement through ComponentTransformer or a new PanelComponent, swap it into the owning
 * collection, and point ModelState at the new object so the next call can still find it. The
 * clearance checks test a point against GraphicsPath regions or against the outline's extent along
 * one axis. The wall thickness value comes from the shared DataTables.Table11.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Drawing;
using RestSharp;
using Newtonsoft.Json;
using BravaTia.ThongsoTable;
using BravaTia.ThanhphanHecua;
using System.Data;

namespace BravaTia.Sulythietke
{
    public class WallThicknessLookup
    {
        /// <summary>
        /// Filters Table11 on madskhungbao and reads Chomtuong from the first matching row, so
        /// duplicates resolve to whichever row Select returns first. CopyToDataTable throws
        /// InvalidOperationException when no row matches. The (float) cast unboxes, so the column
        /// must hold a boxed Single or it throws InvalidCastException.
        /// </summary>
        public static float GetWallThickness(int pmadskhungbao)
        {
            return (float)DataTables.Table11.Select("madskhungbao=" + pmadskhungbao).CopyToDataTable().Rows[0]["Chomtuong"];
        }
    }

    public class OpeningSettingApplier
    {
        public static void ApplyOpeningSetting(PartCode direction, string settingName, string profileSetting, DoorAssembly assembly)
        {

            // The setting is read as "profile-flag" with spaces stripped, so "P1 - true" becomes
            // ["P1", "true"]. A string with no '-' fails on the index at settingParts[1], and a
            // profile code that itself contains '-' is cut at that dash.
            string[] settingParts = profileSetting.Replace(" ", "").Split('-');

            string profileCode = settingParts[0];

            // The flag is compared exactly and case-sensitively with "false" and "true". Any other
            // text runs neither branch below, so a null corner is written back.
            string diagonalFlag = settingParts[1];

            // Depth and Thickness are looked up once and passed to every corner edit, including
            // all eight chained steps.
            ProfileDimensions dimensions = ProfileLookup.GetProfileDimensions(profileCode);

            var depth = dimensions.Depth;

            var thickness = dimensions.Thickness;

            foreach (DoorAssembly3 leaf in assembly.Leaves)
            {
                foreach (DoorPanel5 frame in leaf.Frames)
                {
                    foreach (DoorElement element in frame.Joints)
                    {
                        // Only the joints of a companion panel are searched; the outer joint
                        // itself is never compared with PanelPart.
                        if (element.Companion != null)
                        {
                            foreach (DoorElement companionElement in element.Companion.Joints)
                            {
                                // Only the glass that matches ModelState.PanelPart is
                                // edited. The method returns after the first match, so at most one
                                // handle changes.
                                if (companionElement == ModelState.PanelPart && companionElement.Handle != null)
                                {
                                    DoorDrawing drawing = companionElement.Handle;

                                    // Option30 rebuilds CornerA with HandleStyle.Option0 and
                                    // Option31 rebuilds CornerB with HandleStyle.Option1. For any
                                    // other direction the matching glass is found but nothing
                                    // changes.
                                    if (direction == PartCode.Option30) {
                                        DoorAssembly2 cornerA = null;
                                        if (diagonalFlag == "false")
                                        {
                                            // Non-diagonal case: a single edit that keeps the
                                            // corner's current Layout and uses the caller's
                                            // settingName.
                                            cornerA = getObji.ComponentTransformer.ApplyComponentEdit(drawing, drawing.CornerA, drawing.CornerA.Layout, HandleStyle.Option0, settingName, profileCode, thickness, depth);
                                        }

                                        if (diagonalFlag == "true")
                                        {
                                            // Diagonal case: eight edits named T1 to T8 with
                                            // CutPattern.eCheo, each starting from the previous
                                            // result, so their order matters. settingName is not
                                            // used on this path.
                                            cornerA = drawing.CornerA;
                                            for (int i = 1; i <= 8; i++)
                                            {
                                                string stepName = "T" + i.ToString();
                                                cornerA = getObji.ComponentTransformer.ApplyComponentEdit(drawing, cornerA, CutPattern.eCheo, HandleStyle.Option0, stepName, profileCode, thickness, depth);
                                            }
                                        }

                                        // companionElement.Handle is the same object as drawing,
                                        // so this stores the rebuilt corner on the glass.
                                        // HandlePart is then pointed at it so later code selects
                                        // the new object and not the replaced one.
                                        companionElement.Handle.CornerA = cornerA;
                                        ModelState.HandlePart = cornerA;
                                        return;

                                    }

                                    if (direction == PartCode.Option31)
                                    {
                                        DoorAssembly2 cornerB = null;
                                        if (diagonalFlag == "false")
                                        {
                                            cornerB = getObji.ComponentTransformer.ApplyComponentEdit(drawing, drawing.CornerB, drawing.CornerB.Layout, HandleStyle.Option1, settingName, profileCode, thickness, depth);
                                        }

                                        if (diagonalFlag == "true")
                                        {
                                            cornerB = drawing.CornerB;
                                            for (int i = 1; i <= 8; i++)
                                            {
                                                string stepName = "T" + i.ToString();
                                                cornerB = getObji.ComponentTransformer.ApplyComponentEdit(drawing, cornerB, CutPattern.eCheo, HandleStyle.Option1, stepName, profileCode, thickness, depth);
                                            }
                                        }

                                        // Written through drawing rather than
                                        // companionElement.Handle, which reaches the same object.
                                        drawing.CornerB = cornerB;
                                        ModelState.HandlePart = cornerB;
                                    }

                                    // Reached for Option31 and for any unhandled direction, so the
                                    // search still stops at the first matching glass.
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    public class ClearanceChecker
    {
        /// <summary>
        /// Returns true at the first joint with a non-empty Dividers list. It returns false when no
        /// joint has any, including when there are no leaves, frames or joints at all.
        /// </summary>
        public static bool HasAnyPanelItems(DoorAssembly assembly)
        {
            foreach (DoorAssembly3 leaf in assembly.Leaves)
            {
                foreach (DoorPanel5 frame in leaf.Frames)
                {
                    foreach (DoorElement element in frame.Joints)
                    {

                        if (element.Dividers.Count > 0)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true when pmid falls on a hardware part under the joint that contains it. For
        /// the joint's own handle, corners A to D are checked, and a corner's Hardware is tested
        /// only when the point is also inside that corner's MainPath. For the companion, only
        /// corners A and B are tested, with no such corner check. If no hardware path contains the
        /// point, the scan goes on to later joints and finally returns false.
        /// </summary>
        public static bool IsPointInsidePanels(PointF pmid, DoorAssembly assembly)
        {
            foreach (DoorAssembly3 leaf in assembly.Leaves)
            {
                foreach (DoorPanel5 frame in leaf.Frames)
                {
                    foreach (DoorElement element in frame.Joints)
                    {
                        if (element.MainPath.IsVisible(pmid))
                        {
                            if (element.Handle != null)
                            {
                                DoorDrawing drawing = element.Handle;
                                if (drawing.CornerA != null)
                                {
                                    if (drawing.CornerA.MainPath.IsVisible(pmid))
                                    {
                                        foreach (DoorElement part in drawing.CornerA.Hardware)
                                        {
                                            if (part.MainPath.IsVisible(pmid))
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                }
                                if (drawing.CornerB != null)
                                {
                                    if (drawing.CornerB.MainPath.IsVisible(pmid))
                                    {
                                        foreach (DoorElement part in drawing.CornerB.Hardware)
                                        {
                                            if (part.MainPath.IsVisible(pmid))
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                }
                                if (drawing.CornerC != null)
                                {
                                    if (drawing.CornerC.MainPath.IsVisible(pmid))
                                    {
                                        foreach (DoorElement part in drawing.CornerC.Hardware)
                                        {
                                            if (part.MainPath.IsVisible(pmid))
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                }
                                if (drawing.CornerD != null)
                                {
                                    if (drawing.CornerD.MainPath.IsVisible(pmid))
                                    {
                                        foreach (DoorElement part in drawing.CornerD.Hardware)
                                        {
                                            if (part.MainPath.IsVisible(pmid))
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                            if (element.Companion != null)
                            {
                                // Only the companion's first joint is looked at. A companion with
                                // no joints throws here.
                                DoorElement companionElement = element.Companion.Joints[0];
                                if (companionElement.Handle != null)
                                {
                                    if (companionElement.Handle.CornerA != null)
                                    {
                                        foreach (DoorElement part in companionElement.Handle.CornerA.Hardware)
                                        {
                                            if (part.MainPath.IsVisible(pmid))
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                    if (companionElement.Handle.CornerB != null)
                                    {
                                        foreach (DoorElement part in companionElement.Handle.CornerB.Hardware)
                                        {
                                            if (part.MainPath.IsVisible(pmid))
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }


            return false;
        }

        public static bool IsClearOfWideObstacle(Fit axis, PointF point, DoorOutline outline)
        {
            // Uses an 80-unit margin on each side of the outline's span.
            return IsClearOfObstacle(axis, point, 80, outline);
        }

        public static bool IsClearOfNarrowObstacle(Fit axis, PointF point, DoorOutline outline)
        {
            // Uses a 50-unit margin, so points nearer the edges still pass than with the wide
            // check.
            return IsClearOfObstacle(axis, point, 50, outline);
        }

        /// <summary>
        /// Takes the outline's minimum and maximum along the chosen axis: X for XAxis, and Y for
        /// any other value. It returns true only when the point lies strictly inside that span
        /// shrunk by margin at both ends. Example: X from 0 to 1000 with margin 80 accepts 80 &lt;
        /// x &lt; 920, so x = 80 is false. When the span is no wider than twice the margin, nothing
        /// passes. An outline with no points makes Min throw.
        /// </summary>
        static bool IsClearOfObstacle(Fit axis, PointF point, float margin, DoorOutline outline)
        {
            var _plist = outline.ToPointList();
            if(axis == Fit.XAxis)
            {
                var _top = _plist.Min(p=>p.X);
                var _bot = _plist.Max(p=> p.X);
                if(_top + margin < point.X & point.X < _bot - margin)
                {
                    return true;
                }
            }
            else
            {
                var _top = _plist.Min(p => p.Y);
                var _bot = _plist.Max(p => p.Y);
                if (_top + margin < point.Y & point.Y < _bot - margin)
                {
                    return true;
                }
            }

            return false;
        }
    }

    public class SectionEditor
    {
        /// <summary>
        /// Adds a divider to the first joint whose MainPath contains the point. Option9 makes a
        /// line at point.X that runs from CornerA.Y to CornerD.Y, with inner ends at Point1.Y and
        /// Point4.Y, and marks it XAxis. Option10 makes a line at point.Y that runs from CornerA.X
        /// to CornerB.X, with inner ends at Point1.X and Point2.X, and marks it YAxis. For any
        /// other axis value nothing is added anywhere.
        /// </summary>
        public static void AddSectionAtPoint(PointF point, Profile axis, string profileName, float pwdK, DoorAssembly assembly)
        {
            foreach (DoorAssembly3 leaf in assembly.Leaves)
            {
                foreach (DoorPanel5 frame in leaf.Frames)
                {
                    foreach (DoorElement element in frame.Joints)
                    {
                        if (element.MainPath.IsVisible(point))
                        {
                            if (axis == Profile.Option9)
                            {
                                PointF start = new PointF(point.X, element.CornerA.Y);
                                PointF end = new PointF(point.X, element.CornerD.Y);
                                PointF corner = new PointF(point.X, element.Point1.Y);
                                PointF pivot = new PointF(point.X, element.Point4.Y);
                                // The new section takes the frame's Tag as its name and the
                                // frame's Gap as its last argument; pwdK is passed through
                                // unchanged as its thickness.
                                var section = new PanelComponent(element.ShapeSource, start, end, corner, pivot, frame.Tag, profileName, pwdK, Fit.XAxis,
                                    DoorType.FrameThickness, frame.Gap);
                                element.Fittings.Add(section);
                                return;
                            }

                            if (axis == Profile.Option10)
                            {
                                PointF start = new PointF(element.CornerA.X, point.Y);
                                PointF end = new PointF(element.CornerB.X, point.Y);
                                PointF corner = new PointF(element.Point1.X, point.Y);
                                PointF pivot = new PointF(element.Point2.X, point.Y);
                                var section = new PanelComponent(element.ShapeSource, start, end, corner, pivot, frame.Tag, profileName, pwdK, Fit.YAxis,
                                    DoorType.FrameThickness, frame.Gap);
                                element.Fittings.Add(section);
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the selected section to the pointer by replacing it. Only joints that contain the
        /// point are searched, so a point inside a different joint from the selected section's own
        /// joint changes nothing. The copy keeps the name, label, thickness and orientation, but
        /// its geometry is rebuilt from the joint's corners at the new coordinate in the same way
        /// AddSectionAtPoint builds it.
        /// </summary>
        public static void MoveSectionLine(PointF point, DoorAssembly assembly)
        {
            foreach (DoorAssembly3 leaf in assembly.Leaves)
            {
                foreach (DoorPanel5 frame in leaf.Frames)
                {
                    foreach (DoorElement element in frame.Joints)
                    {
                        if (element.MainPath.IsVisible(point))
                        {
                            foreach (PanelComponent component in element.Fittings)
                            {
                                if (ModelState.SashFramePart == component)
                                {
                                    if (component.Orientation == Fit.XAxis)
                                    {
                                        PointF start = new PointF(point.X, element.CornerA.Y);
                                        PointF end = new PointF(point.X, element.CornerD.Y);
                                        PointF corner = new PointF(point.X, element.Point1.Y);
                                        PointF pivot = new PointF(point.X, element.Point4.Y);
                                        var movedSection = new PanelComponent(element.ShapeSource, start, end, corner, pivot,
                                            component.Name, component.LabelText, component.Thickness, component.Orientation, DoorType.FrameThickness, frame.Gap);
                                        // The copy is highlighted, and ModelState is pointed at it
                                        // below, so the same section stays selected through
                                        // repeated moves.
                                        movedSection.IsHighlighted = true;
                                        // Return right after the swap so the foreach does not step
                                        // on to the changed collection.
                                        element.Fittings.Remove(component);
                                        element.Fittings.Add(movedSection);
                                        ModelState.SashFramePart = movedSection;
                                        return;
                                    }
                                    if (component.Orientation == Fit.YAxis)
                                    {
                                        PointF start = new PointF(element.CornerA.X, point.Y);
                                        PointF end = new PointF(element.CornerB.X, point.Y);
                                        PointF corner = new PointF(element.Point1.X, point.Y);
                                        PointF pivot = new PointF(element.Point2.X, point.Y);
                                        var movedSection = new PanelComponent(element.ShapeSource, start, end, corner, pivot,
                                            component.Name, component.LabelText, component.Thickness, component.Orientation, DoorType.FrameThickness, frame.Gap);
                                        movedSection.IsHighlighted = true;
                                        element.Fittings.Remove(component);
                                        element.Fittings.Add(movedSection);
                                        ModelState.SashFramePart = movedSection;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Swaps the selected section for one using profileName. It keeps the old section's frame,
        /// points, name, orientation, Profile and Depth, and passes the new profile's Depth as the
        /// thickness. If no fitting matches SashFramePart, nothing changes.
        /// </summary>
        public static void UpdateSectionThickness(string profileName, DoorAssembly assembly)
        {
            foreach (DoorAssembly3 leaf in assembly.Leaves)
            {
                foreach (DoorPanel5 frame in leaf.Frames)
                {
                    foreach (DoorElement element in frame.Joints)
                    {
                        if (element.Fittings.Count > 0)
                        {

                            foreach (PanelComponent component in element.Fittings)
                            {
                                if (component == ModelState.SashFramePart)
                                {
                                    // The profile lookup runs only once a match is found, so an
                                    // unknown profile name affects nothing unless a section is
                                    // selected.
                                    var dimensions = ProfileLookup.GetProfileDimensions(profileName);
                                    var updatedSection = new PanelComponent(component.Frame, component.StartPoint, component.EndPoint, component.CornerPoint, component.PivotPoint,
                                        component.Name, profileName, dimensions.Depth, component.Orientation, component.Profile, component.Depth);
                                    updatedSection.IsHighlighted = true;
                                    element.Fittings.Remove(component);
                                    element.Fittings.Add(updatedSection);
                                    ModelState.SashFramePart = updatedSection;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the first fitting that is reference-equal to the current selection and returns
        /// at once, which keeps the modified collection from being enumerated again.
        /// ModelState.SashFramePart is left pointing at the removed object.
        /// </summary>
        public static void RemoveSelectedSection(DoorAssembly assembly)
        {
            foreach (DoorAssembly3 leaf in assembly.Leaves)
            {
                foreach (DoorPanel5 frame in leaf.Frames)
                {
                    foreach (DoorElement element in frame.Joints)
                    {
                        if (element.Fittings.Count > 0)
                        {

                            foreach (PanelComponent component in element.Fittings)
                            {
                                if (component == ModelState.SashFramePart)
                                {
                                    element.Fittings.Remove(component);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

    }

}
