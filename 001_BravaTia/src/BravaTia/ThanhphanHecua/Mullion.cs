using System.Drawing;

namespace BravaTia.ThanhphanHecua
{
    public class Mullion
    {
        public Mullion(DoorOutline owner, PointF start, PointF end, PointF pM1, PointF pM2, float thickness, string code)
        {
        }
    }
}
