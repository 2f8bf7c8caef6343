/*
 * Edits the frame (Lock) and sash (Handle) of door leaves. It finds the part to change by
 * comparing each leaf's part with the one held in ModelState: GlassPart for frames, ActiveSash for
 * sashes. Type changes alter the existing object, while material and open-state changes build a
 * replacement from the old part's values and put it back on the leaf. The material setters then
 * re-point ModelState at the new object so later lookups still match. Each setter leaves
 * CurrentType at Option34 or Option35, which CommandDispatcher maps to ClearFrame and ClearSash,
 * and the clear methods reset it to Option0.
 */
namespace BravaTia.Sulythietke
{
    public class FrameEditor
    {
        /// <summary>
        /// Rebuilds both parts of one leaf, copying every constructor argument from the old part
        /// except the boolean, which takes isOpen. A null part is skipped.
        /// </summary>
        public static void SetOpenState(ThanhphanHecua.DoorAssembly3 leaf, bool isOpen)
        {
            if (leaf.Lock != null)
            {
                var frame = leaf.Lock;
                ThanhphanHecua.PlainFrame newFrame = new ThanhphanHecua.PlainFrame(
                    frame.InnerProfile, frame.Label, frame.Thickness,
                                                      isOpen,
                                                      frame.Material, frame.Shape);
                leaf.Lock = newFrame;
            }
            if (leaf.Handle != null)
            {
                var sash = leaf.Handle;
                ThanhphanHecua.DoorPanel3 newSash = new ThanhphanHecua.DoorPanel3(
                    sash.Profile, sash.Width, sash.Label, sash.Thickness, isOpen, sash.Style);
                leaf.Handle = newSash;
            }
        }
        public static void SetFrameType(string typeName, ThanhphanHecua.DoorAssembly assembly)
        {
            foreach (var leaf in assembly.Leaves)
            {
                if (leaf.Lock != null && leaf.Lock == ModelState.GlassPart)
                {
                    // The name passed to Enum.Parse is typeName with an "e" prefix, so typeName
                    // "X" needs a Sided member "eX". An unmatched name makes Enum.Parse throw
                    // ArgumentException.
                    leaf.Lock.Material = (Sided)System.Enum.Parse(typeof(Sided), "e" + typeName);
                    leaf.Lock.Highlighted = true;
                    ModelState.GlassPart = leaf.Lock;
                    ModelState.CurrentType = PartCode.Option34;
                }
            }
        }
        public static void SetSashType(string typeName, ThanhphanHecua.DoorAssembly assembly)
        {
            foreach (var leaf in assembly.Leaves)
            {
                if (leaf.Handle != null && leaf.Handle == ModelState.ActiveSash)
                {
                    leaf.Handle.Style = (Sided)System.Enum.Parse(typeof(Sided), "e" + typeName);
                    leaf.Handle.IsSelected = true;
                    ModelState.ActiveSash = leaf.Handle;
                    ModelState.CurrentType = PartCode.Option35;
                }
            }
        }
        public static void SetFrameMaterial(string profileName, ThanhphanHecua.DoorAssembly assembly)
        {
            foreach (var leaf in assembly.Leaves)
            {
                if (leaf.Lock != null && leaf.Lock == ModelState.GlassPart)
                {
                    var frame = leaf.Lock;
                    // Only the thickness comes from the profile lookup; the new frame keeps the
                    // old InnerProfile, IsSplit, Material and Shape.
                    float thickness = ThongsoTable.ProfileLookup.GetProfileDimensions(profileName).Thickness;
                    ThanhphanHecua.PlainFrame newFrame = new ThanhphanHecua.PlainFrame(
                    frame.InnerProfile, profileName, thickness,
                                                      frame.IsSplit,
                                                      frame.Material, frame.Shape);
                    newFrame.Highlighted = true;
                    leaf.Lock = newFrame;
                    // GlassPart must follow the new object, or the next call's == comparison would
                    // still look for the replaced frame.
                    ModelState.GlassPart = newFrame;
                    ModelState.CurrentType = PartCode.Option34;
                }
            }
        }
        public static void SetSashMaterial(string profileName, ThanhphanHecua.DoorAssembly assembly)
        {
            foreach (var leaf in assembly.Leaves)
            {
                if (leaf.Handle != null && leaf.Handle == ModelState.ActiveSash)
                {
                    var sash = leaf.Handle;
                    ThongsoTable.ProfileDimensions dimensions = ThongsoTable.ProfileLookup.GetProfileDimensions(profileName);
                    // The lookup's Depth goes into the second constructor slot. That is the slot
                    // SetOpenState fills from Width, and GetSashDepth reads it back as Width.
                    float pwK = dimensions.Depth;
                    float pwT = dimensions.Thickness;
                    ThanhphanHecua.DoorPanel3 newSash = new ThanhphanHecua.DoorPanel3(
                    sash.Profile, pwK, profileName, pwT, sash.IsDoubleSided, sash.Style);
                    newSash.IsSelected = true;
                    leaf.Handle = newSash;
                    ModelState.ActiveSash = newSash;
                    ModelState.CurrentType = PartCode.Option35;
                }
            }
        }
        public static void ClearSash(ThanhphanHecua.DoorAssembly assembly)
        {
            foreach (var leaf in assembly.Leaves)
            {
                if (leaf.Handle != null && leaf.Handle == ModelState.ActiveSash)
                {
                    // The loop does not break, so every leaf whose Handle equals ActiveSash is
                    // cleared. ActiveSash itself is left as it was.
                    leaf.Handle = null;
                    ModelState.CurrentType = PartCode.Option0;
                }
            }
        }
        public static void ClearFrame(ThanhphanHecua.DoorAssembly assembly)
        {
            foreach (var leaf in assembly.Leaves)
            {
                if (leaf.Lock != null && leaf.Lock == ModelState.GlassPart)
                {
                    leaf.Lock = null;
                    ModelState.CurrentType = PartCode.Option0;
                }
            }
        }
        /// <summary>
        /// Returns the Width of the first leaf that has a sash, in leaf order. With no leaves, or
        /// no sashes, the result is 0.
        /// </summary>
        public static float GetSashDepth(ThanhphanHecua.DoorAssembly assembly)
        {
            foreach (var leaf in assembly.Leaves)
            {
                if (leaf.Handle != null)
                {
                    return leaf.Handle.Width;
                }
            }
            return 0;
        }
    }
}
