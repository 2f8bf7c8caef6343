/*
 * Reports whether any joint of a DoorPanel5 has ElementState equal to MullionStyle.Option1,
 * returning false when Joints is empty.
 */
using BravaTia.ThanhphanHecua;

namespace BravaTia.LaysolieuSanxuat_Hecua
{
    public class ElementChecker
    {
        public static bool ContainsMarkerNode(DoorPanel5 panel)
        {
            foreach (DoorElement element in panel.Joints)
            {
                if (element.ElementState == MullionStyle.Option1) { return true; }
            }
            return false;
        }
    }
}
