/*
 * Copies a frame or panel item onto the given outline, carrying over the source's label, thickness
 * and style-related fields; the panel copy also keeps its width.
 */
using BravaTia.ThanhphanHecua;
using System.Windows.Forms;

namespace BravaTia.Sulythietke.getObji
{
    public class ItemCloner
    {
        public static PlainFrame CloneHandle(DoorOutline outline, PlainFrame source)
        {
            return 
                new PlainFrame(outline, source.Label, source.Thickness, 
                source.IsSplit, source.Material, source.Shape);
        }
        public static DoorPanel3 CloneHinge(DoorOutline outline, DoorPanel3 source)
        {
            return new DoorPanel3(outline, source.Width, source.Label, source.Thickness, source.IsDoubleSided, source.Style);
        }
    }
}
