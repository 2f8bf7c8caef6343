/*
 * Rebuilds door assemblies around new sash panels. TransformElements gets each sash from
 * ShapeFactory, then re-derives leaves, panels and mullions with the same axis, scale, origin and
 * offset, and clones lock and handle onto the new sash. CreateElementShell only clones leaves and
 * panels onto a given sash. In both, the sash must exist before the parts built against it.
 */
using System.Collections.Generic;
using System.Drawing;
using BravaTia.Api;
using BravaTia.ThanhphanHecua;

namespace BravaTia.Sulythietke.getObji
{
    public class ElementTransformer3
    {
        /// <summary>
        /// Only Mode.Horizontal2 and Mode.Vertical are handled, and their two loops are identical;
        /// any other axis returns an empty list. Output order follows the input, with one assembly
        /// out per assembly in.
        /// </summary>
        public static List<DoorAssembly3> TransformElements(List<DoorAssembly3> assemblies, float scale, Mode axis, PointF origin, float offset, List<OpeningItem> openings)
        {

            List<DoorAssembly3> result = new List<DoorAssembly3>();
            SashPanel sash = null;
            if (axis == Mode.Horizontal2)
            {
                foreach (var assembly in assemblies)
                {
                    // Each sash is rebuilt first, since leaves, panels, lock and handle are all
                    // built against it; the shared sash variable is overwritten on every pass.
                    sash = ShapeFactory.BuildElement(assembly.Sash, axis, openings);
                    List<SlidingLeaf> leaves = SegmentProcessor.ProjectSegments(sash, assembly.Panels, axis, scale, origin, offset);
                    List<DoorPanel5> panels = ElementTransformer.SubdivideElements(sash, assembly.Frames, axis, scale, origin, offset);
                    List<Mullion> mullions = new List<Mullion>();
                    // A missing or empty mullion list gives an empty list rather than null.
                    if (assembly.Mullions != null && assembly.Mullions.Count > 0)
                    {
                        mullions = SegmentOffsetter.OffsetSegments(assembly.Mullions, axis, scale, origin, offset);
                    }
                    DoorAssembly3 transformed = new DoorAssembly3(sash, leaves, panels, mullions);
                    if (assembly.Lock != null)
                    {
                        // Lock is cloned by CloneHandle and Handle by CloneHinge, each against the
                        // new sash and only when the source has one; otherwise they stay unset.
                        transformed.Lock = ItemCloner.CloneHandle(sash, assembly.Lock);
                    }
                    if (assembly.Handle != null)
                    {
                        transformed.Handle = ItemCloner.CloneHinge(sash, assembly.Handle);
                    }
                    result.Add(transformed);
                }
            }
            if (axis == Mode.Vertical)
            {
                foreach (var assembly in assemblies)
                {
                    sash = ShapeFactory.BuildElement(assembly.Sash, axis, openings);
                    List<SlidingLeaf> leaves = SegmentProcessor.ProjectSegments(sash, assembly.Panels, axis, scale, origin, offset);
                    List<DoorPanel5> panels = ElementTransformer.SubdivideElements(sash, assembly.Frames, axis, scale, origin, offset);
                    List<Mullion> mullions = new List<Mullion>();
                    if (assembly.Mullions != null && assembly.Mullions.Count > 0)
                    {
                        mullions = SegmentOffsetter.OffsetSegments(assembly.Mullions, axis, scale, origin, offset);
                    }
                    DoorAssembly3 transformed = new DoorAssembly3(sash, leaves, panels, mullions);
                    if (assembly.Lock != null)
                    {
                        transformed.Lock = ItemCloner.CloneHandle(sash, assembly.Lock);
                    }
                    if (assembly.Handle != null)
                    {
                        transformed.Handle = ItemCloner.CloneHinge(sash, assembly.Handle);
                    }
                    result.Add(transformed);
                }
            }

            return result;
        }

        /// <summary>
        /// Builds a shell with no scaling: leaves and panels are cloned onto sash, mullions are
        /// always an empty list, and Lock and Handle are not set.
        /// </summary>
        public static DoorAssembly3 CreateElementShell(SashPanel sash, BravaTia.ThanhphanHecua.DoorAssembly3 source)
        {
            List<Mullion> mullions = new List<Mullion>();
            List<SlidingLeaf> leaves = SegmentProcessor.CloneSegments(sash, source.Panels);
            List<DoorPanel5> panels = ElementTransformer.CloneElements(sash, source.Frames);

            return new BravaTia.ThanhphanHecua.DoorAssembly3(sash, leaves, panels, mullions);
        }
    }
}
