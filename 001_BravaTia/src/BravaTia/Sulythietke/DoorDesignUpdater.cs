/*
 * Finds the currently selected door part in a door assembly and applies one edit to it: a frame
 * type, grid bars, an offset replacement, or a handover to ElementReplacer. Each method walks the
 * same nested path: assembly leaves, then their frames, then frame joints, then the joints of each
 * joint's companion, then that companion's handle, and finally corner A and corner B. In each
 * corner, the Hardware list is searched only when the corner's Bounds contain the part's Point1.
 * Three methods search for the object held in the shared static ModelState.PanelPart, so it must
 * be set before they are called. RemoveComponent searches for the target passed to it instead.
 */
using BravaTia.Sulythietke.getObji;
using BravaTia.ThanhphanHecua;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using BravaTia.ThongsoTable;
using DevComponents.DotNetBar;
using BravaTia.Sulythietke;
using static BravaTia.Sulythietke.getObji.PaneOffsetter;
using System.Drawing.Drawing2D;

namespace BravaTia.Sulythietke
{
    /// <summary>
    /// Has only static methods and no fields, so the only state carried between calls is
    /// ModelState.PanelPart.
    /// </summary>
    public class DoorDesignUpdater
    {
        /// <summary>
        /// Expects "profile_frametype" text: "P60_T2" gives profileCode "P60" and frameType "T2".
        /// Text with no underscore makes parts[1] throw IndexOutOfRangeException, and any parts
        /// after the second are ignored.
        /// </summary>
        public static void ApplyParameterValue(string parameterText, ThanhphanHecua.DoorAssembly assembly)
        {
            string[] parts = parameterText.Split('_');
            string profileCode = parts[0];
            string frameType = parts[1];

            // The profile thickness is looked up once, before the walk, and passed as totalWidth
            // to every ApplyFrameType call together with the matched part's own Reveal.
            float totalWidth = ThongsoTable.ProfileLookup.GetProfileDimensions(profileCode).Thickness;


            foreach (ThanhphanHecua.DoorAssembly3 leaf in assembly.Leaves)
            {
                _ = leaf.Sash;
                foreach (ThanhphanHecua.DoorPanel5 frame in leaf.Frames)
                {
                    foreach (ThanhphanHecua.DoorElement element in frame.Joints)
                    {
                        // Joints with no companion, and companion joints with no handle, are
                        // skipped rather than searched.
                        if (element.Companion != null)
                        {
                            foreach (ThanhphanHecua.DoorElement companion in element.Companion.Joints)
                            {
                                if (companion.Handle != null)
                                {
                                    var drawing = companion.Handle;
                                    if (drawing.CornerA != null)
                                    {
                                        // Bounds acts as a prefilter: a part whose Point1 lies
                                        // outside this corner's bounds is never matched here, even
                                        // if the corner lists it.
                                        if (drawing.CornerA.Bounds.Contains(ModelState.PanelPart.Point1))
                                        {
                                            foreach (ThanhphanHecua.DoorElement obj in drawing.CornerA.Hardware)
                                            {
                                                // There is no return after a match, so the walk
                                                // continues. ApplyFrameType runs once for every path
                                                // that reaches the selected part, in corner A,
                                                // corner B or under several joints.
                                                if (obj == ModelState.PanelPart)
                                                {
                                                    FrameFactory.ApplyFrameType(frameType, profileCode, totalWidth, obj.Reveal, obj);
                                                }
                                            }
                                        }
                                    }
                                    // Corner B is tested independently of corner A, so a part
                                    // inside both corners' bounds can be reached from each.
                                    if (drawing.CornerB != null)
                                    {
                                        if (drawing.CornerB.Bounds.Contains(ModelState.PanelPart.Point1))
                                        {
                                            foreach (ThanhphanHecua.DoorElement obj in drawing.CornerB.Hardware)
                                            {
                                                if (obj == ModelState.PanelPart)
                                                {
                                                    FrameFactory.ApplyFrameType(frameType, profileCode, totalWidth, obj.Reveal, obj);
                                                }
                                            }
                                        }
                                    }

                                }
                            }

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Expects "ZS&lt;size&gt;:(&lt;columns&gt;X&lt;rows&gt;)". Example: "ZS 25 : (3 X 2)"
        /// loses its spaces to become "ZS25:(3X2)", which gives gridCode "ZS25", gridSize 25,
        /// columns 3 and rows 2.
        /// </summary>
        public static void SetComponentSize(string sizeText, PartCode direction, ThanhphanHecua.DoorAssembly assembly)
        {
            string[] parts = sizeText.Replace(" ", "").Split(':');
            string gridCode = parts[0];

            // gridCode keeps its "ZS" prefix when passed to AddGridBars, while gridSize is parsed
            // from the text with the prefix removed. float.Parse follows the current culture's
            // number format and throws FormatException on text it cannot read.
            float gridSize = float.Parse(gridCode.Replace("ZS", ""));
            // Only an uppercase 'X' separates the counts, so "3x2" stays as one part and counts[1]
            // throws IndexOutOfRangeException.
            string[] counts = parts[1].Replace(")", "").Replace("(", "").Split('X');
            int columns = int.Parse(counts[0]);
            int rows = int.Parse(counts[1]);


            foreach (ThanhphanHecua.DoorAssembly3 leaf in assembly.Leaves)
            {
                _ = leaf.Sash;
                foreach (ThanhphanHecua.DoorPanel5 frame in leaf.Frames)
                {
                    foreach (ThanhphanHecua.DoorElement element in frame.Joints)
                    {
                        if (element.Companion != null)
                        {
                            foreach (ThanhphanHecua.DoorElement companion in element.Companion.Joints)
                            {
                                if (companion.Handle != null)
                                {
                                    var drawing = companion.Handle;
                                    if (drawing.CornerA != null)
                                    {
                                        if (drawing.CornerA.Bounds.Contains(ModelState.PanelPart.Point1))
                                        {
                                            foreach (ThanhphanHecua.DoorElement obj in drawing.CornerA.Hardware)
                                            {
                                                if (obj == ModelState.PanelPart)
                                                {
                                                    FrameFactory.AddGridBars(obj, gridCode, gridSize, columns, rows);
                                                    // Returning on the first match means AddGridBars
                                                    // runs at most once per call, even if the part could
                                                    // also be reached from corner B or from other
                                                    // joints.
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    if (drawing.CornerB != null)
                                    {
                                        if (drawing.CornerB.Bounds.Contains(ModelState.PanelPart.Point1))
                                        {
                                            foreach (ThanhphanHecua.DoorElement obj in drawing.CornerB.Hardware)
                                            {
                                                if (obj == ModelState.PanelPart)
                                                {
                                                    FrameFactory.AddGridBars(obj, gridCode, gridSize, columns, rows);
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
            }
        }
        /// <summary>
        /// Expects five colon-separated values: four offsets and a mode. Example: "10:20:30:40:1"
        /// gives offsets 10, 20, 30 and 40 and mode 1.
        /// </summary>
        public static void ReplaceWithCircle(string curveText, PartCode direction, ThanhphanHecua.DoorAssembly assembly)
        {

            string[] values = curveText.Replace(" ", "").Split(':');
            float offsetA = float.Parse(values[0]);
            float offsetB = float.Parse(values[1]);
            float offsetC = float.Parse(values[2]);
            float offsetD = float.Parse(values[3]);
            // When the mode is anything other than 1, the matched part is left unchanged, but the
            // method still returns at the first match.
            int mode = int.Parse(values[4]);
            foreach (ThanhphanHecua.DoorAssembly3 leaf in assembly.Leaves)
            {
                _ = leaf.Sash;
                foreach (ThanhphanHecua.DoorPanel5 frame in leaf.Frames)
                {
                    foreach (ThanhphanHecua.DoorElement element in frame.Joints)
                    {
                        // Instead of null checks, this walk filters by ElementState: outer joints
                        // must be Option2 and companion joints Option1. Only corner A is searched.
                        if (element.ElementState == MullionStyle.Option2)
                        {
                            foreach (ThanhphanHecua.DoorElement companion in element.Companion.Joints)
                            {
                                if (companion.ElementState == MullionStyle.Option1)
                                {
                                    var drawing = companion.Handle;
                                    if (drawing.CornerA != null)
                                    {
                                        if (drawing.CornerA.Bounds.Contains(ModelState.PanelPart.Point1))
                                        {
                                            var corner = drawing.CornerA;
                                            // The index counts positions while foreach runs,
                                            // because foreach exposes none, so the replacement can
                                            // be written back into the same slot of Hardware.
                                            int index = 0;
                                            foreach (ThanhphanHecua.DoorElement obj in corner.Hardware)
                                            {
                                                if (obj == ModelState.PanelPart)
                                                {
                                                    if (mode == 1)
                                                    {
                                                        // The same four offsets fill both groups of
                                                        // congkinh's eight offset arguments.
                                                        var replacement = PaneOffsetter.congkinh(obj, offsetA, offsetB, offsetC, offsetD, offsetA, offsetB, offsetC, offsetD);
                                                        corner.Hardware[index] = replacement;
                                                        // Pointing ModelState.PanelPart at the replacement
                                                        // keeps the shared selection on the object now held
                                                        // in Hardware. Otherwise, later calls would search
                                                        // for the old object, which is no longer in the
                                                        // list.
                                                        ModelState.PanelPart = replacement;
                                                    }
                                                    // Returning straight after the write into Hardware
                                                    // means the foreach never advances over the
                                                    // collection it has just changed.
                                                    return;
                                                }
                                                index++;
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
        }




        /// <summary>
        /// Locates the target by reference under the corner whose bounds contain target.Point1 and
        /// hands it, along with that corner, to ElementReplacer for removal. The target, not
        /// ModelState, decides what is removed.
        /// </summary>
        public static void RemoveComponent(ThanhphanHecua.DoorAssembly assembly, ThanhphanHecua.DoorElement target)
        {

            // The walk matches ApplyParameterValue's, but bounds are tested with target.Point1, so
            // target must be non-null. ModelState is neither read nor updated here.
            foreach (ThanhphanHecua.DoorAssembly3 leaf in assembly.Leaves)
            {
                _ = leaf.Sash;
                foreach (ThanhphanHecua.DoorPanel5 frame in leaf.Frames)
                {
                    foreach (ThanhphanHecua.DoorElement element in frame.Joints)
                    {
                        if (element.Companion != null)
                        {
                            foreach (ThanhphanHecua.DoorElement companion in element.Companion.Joints)
                            {
                                if (companion.Handle != null)
                                {
                                    var drawing = companion.Handle;

                                    if (drawing.CornerA != null)
                                    {
                                        if (drawing.CornerA.Bounds.Contains(target.Point1))
                                        {
                                            var cornerA = drawing.CornerA;
                                            foreach (ThanhphanHecua.DoorElement obj in drawing.CornerA.Hardware)
                                            {
                                                // At this point obj and target are the same element,
                                                // and it is passed to SwapForHighlightedCopy in both
                                                // argument positions together with the corner that
                                                // holds it.
                                                if (obj == target && obj == target)
                                                {
                                                    {
                                                        ElementReplacer.SwapForHighlightedCopy(obj, target, cornerA);
                                                    }

                                                    // The return after the first handover means corner B
                                                    // is never examined once the target has been found
                                                    // in corner A.
                                                    return;
                                                }
                                            }
                                        }

                                    }
                                    if (drawing.CornerB != null)
                                    {
                                        if (drawing.CornerB.Bounds.Contains(target.Point1))
                                        {
                                            var cornerB = drawing.CornerB;
                                            foreach (ThanhphanHecua.DoorElement obj in cornerB.Hardware)
                                            {
                                                if (obj == target && obj == target)
                                                {
                                                    {
                                                        // Corner B is searched only when the target was not
                                                        // found in corner A under this handle.
                                                        ElementReplacer.SwapForHighlightedCopy(obj, target, cornerB);
                                                    }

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
            }
        }
    }
}
