/*
 * Pairs a drawing position with a code, which DoorAssembly draws as a text label.
 */
using System.Drawing;


namespace BravaTia.ThanhphanHecua
{
    public class PointLabel
    {
        public PointF Position;
        public string Code;
        public PointLabel(PointF position, string pKihieu)
        {
            Position = position;
            Code  = pKihieu;
        }
    }
}
