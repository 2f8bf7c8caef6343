/*
 * Holds a grid column and row together with the list of frame bounds that belong to that cell.
 */
using System.Collections.Generic;

namespace BravaTia.ThanhphanHecua
{
    public class GridCell
    {
        public int GridX;
        public int GridY;
        public List<FrameBounds> Points;

        public GridCell(int gridX, int gridY,
                            List<FrameBounds> points)
        {
            GridX = gridX;
            GridY = gridY;
            Points = points;

        }
    }
}
