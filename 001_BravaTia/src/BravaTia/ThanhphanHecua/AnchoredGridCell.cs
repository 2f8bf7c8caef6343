/*
 * Holds a grid column and row, the frame bounds that belong to them and a seal owner, and can
 * produce a shallow copy of itself.
 */
using System.Collections.Generic;


namespace BravaTia.ThanhphanHecua
{
    public class AnchoredGridCell
    {
        public int GridX;
        public int GridY;
        public List<FrameBounds> Points;
        public SealType Owner;

        public AnchoredGridCell(SealType owner, int gridX, int gridY,
                            List<FrameBounds> points)
        {
            GridX = gridX;
            GridY = gridY;
            Points = points;
            Owner = owner;
        }

        public AnchoredGridCell Duplicate()
        {
            // MemberwiseClone copies field values only, so the copy shares the same Points list as
            // the original.
            return (AnchoredGridCell)MemberwiseClone();
        }
    }
}
