/*
 * Pairs a piece count with a cut length, as returned by DoorPieceFactory's size builders.
 */
namespace BravaTia.ThanhphanHecua
{
    public class PartSize
    {
        public int
            Quantity;

        public float
            Length;

        public PartSize(int quantity, float length)
        {
            Quantity = quantity;
            Length = length;
        }
    }
}
