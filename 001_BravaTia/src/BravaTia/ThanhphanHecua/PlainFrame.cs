/*
 * Passes every constructor argument unchanged to DoorPanel4 and adds no members of its own.
 */
using BravaTia.ThongsoTable;

namespace BravaTia.ThanhphanHecua
{
    public class PlainFrame : DoorPanel4
    {
        public PlainFrame(DoorOutline outline, string label, float pwT, bool highlighted, Sided sided, CutPattern cutPattern) : base(outline, label, pwT, highlighted, sided, cutPattern)
        {
        }
    }
}
