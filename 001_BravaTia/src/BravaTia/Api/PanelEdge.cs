/*
 * Describes one panel edge by code, label, four points, a finish string, a SegmentPosition, an
 * offset and a count, all copied from the constructor arguments in order.
 */
using System.Drawing;

namespace BravaTia.Api
{
    public class PanelEdge
    {
        
        public string Code;
        public string Label;
        /// <summary>
        /// Point1 to Point4 are PointF structs, so each holds its own copy of the caller's point.
        /// </summary>
        public PointF Point1;
        public PointF Point2;
        public PointF Point3;
        public PointF Point4;
        public string Finish;
        public SegmentPosition Position;

        public float Offset;
        public int Count;
        public PanelEdge(string code, string label
                                , PointF pp1, PointF pp2, PointF pp3, PointF pp4, string finish, SegmentPosition position,
                                float offset,
                                int count)
        {
            Code = code;
            Label = label;
            Point1 = pp1;
            Point2 = pp2;
            Point3 = pp3;
            Point4 = pp4;
            Finish = finish;
            Position = position;


            Offset = offset;
            Count = count;
        }
    }
}
