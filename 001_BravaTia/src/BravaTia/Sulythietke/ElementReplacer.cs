/*
 * Replaces a door element in an assembly's Hardware list with a highlighted copy. The copy takes
 * each constructor value from the original except the state, which is forced to
 * MullionStyle.Option3.
 */
namespace BravaTia.Sulythietke
{
    public class ElementReplacer
    {
        public static void SwapForHighlightedCopy(BravaTia.ThanhphanHecua.DoorElement element, BravaTia.ThanhphanHecua.DoorElement replacement, BravaTia.ThanhphanHecua.DoorAssembly2 pCc)
        {
            var elementMoi = new BravaTia.ThanhphanHecua.DoorElement(element.ShapeSource, element.CornerA, element.CornerB, element.CornerC, element.CornerD, element.Point1, element.Point2, element.Point3, element.Point4, element.TopThickness, element.RightThickness, element.BottomThickness, element.LeftThickness, element.InnerTopOffset, element.InnerRightOffset, element.InnerBottomOffset, element.InnerLeftOffset, element.Reveal, element.FrameKind, element.ProfileCode, element.ThicknessCode, element.NepWidth, element.FrameDepth, element.Material, element.DoorCode, element.SlotCount, element.Height3, element.PartType, MullionStyle.Option3, element.IsVisible);

            elementMoi.IsHighlighted = true;
            // Removal comes before the add, so the original and its copy are never both in
            // Hardware.
            pCc.Hardware.Remove(element);
            pCc.Hardware.Add(elementMoi);
            
            replacement = elementMoi;
        }
    }
}
