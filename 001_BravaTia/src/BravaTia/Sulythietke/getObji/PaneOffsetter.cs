/*
 * congkinh returns a new DoorElement that copies every value of pane except eight. The four side
 * thicknesses and the four inner offsets are each increased by their matching delta. For example,
 * TopThickness 20 with dTop -5 gives 15. Deltas are added as given, without clamping, and pane
 * itself is not modified here.
 */
using BravaTia.ThanhphanHecua;
using BravaTia.SulyToado;
namespace BravaTia.Sulythietke.getObji
{
    public class PaneOffsetter
    {
        public static DoorElement congkinh(DoorElement pane, float dTop, float dRight, float dBottom, float dLeft,
            float dInnerTop, float dInnerRight, float dInnerBottom, float dInnerLeft)
        {

            return new DoorElement(pane.ShapeSource, pane.CornerA, pane.CornerB, pane.CornerC, pane.CornerD, pane.Point1, pane.Point2, pane.Point3, pane.Point4, 
     pane.TopThickness+dTop, pane.RightThickness+dRight, pane.BottomThickness+dBottom, pane.LeftThickness+dLeft,
     pane.InnerTopOffset + dInnerTop, pane.InnerRightOffset + dInnerRight, pane.InnerBottomOffset + dInnerBottom, pane.InnerLeftOffset + dInnerLeft,
     pane.Reveal, pane.FrameKind, pane.ProfileCode, pane.ThicknessCode,
     pane.NepWidth, pane.FrameDepth, pane.Material, pane.DoorCode, pane.SlotCount, pane.Height3,
     pane.PartType, pane.ElementState, pane.IsVisible);
        }               
      
    }
}
