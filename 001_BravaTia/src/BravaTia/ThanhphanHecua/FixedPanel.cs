using System.Drawing;

namespace BravaTia.ThanhphanHecua
{
    public class FixedPanel : ProfileBase
    {
        public FixedPanel(DoorOutline source, PointF pp1, PointF pp2, PointF pp3, PointF pp4, string code, float inset) : base(source, pp1, pp2, pp3, pp4)
        {
        }
    }
}
