/*
 * Holds one hardware part's code, label, row and column, note, four anchor points, eight floats
 * and two bools. The constructor copies all nineteen arguments straight into the matching public
 * fields without checks.
 */
using System.Drawing;

namespace BravaTia.Api
{
    public class HardwarePart
    {
        
        public string Code;
        public string Label;
      
        public int Row;
        public int Column;
        public string Note;
        public PointF Anchor1;
        public PointF Anchor2;
        public PointF Anchor3;
        public PointF Anchor4;
        public float Thickness;
        public float Height;
        public float Depth;
        public float Offset;
        public bool IsReversed;
        public float Angle;
        public float Spacing;
        public float Diameter;
        public bool IsHidden;
        public float Scale;

        /// <summary>
        /// The long positional list has eight floats and two bools, so a call that swaps two
        /// arguments of the same type compiles silently.
        /// </summary>
        public HardwarePart(string code, string label

                                , int row, int column, string note, PointF ppK1, PointF ppK2, PointF ppK3, PointF ppK4,
                                float thickness, float height,        float depth, float offset, bool isReversed, float angle, float spacing, float diameter, bool isHidden, float scale                       )
        {
            Code = code;
            Label = label;
                    
           
            Row = row;
            Column = column;
            Note = note;
            // ppK1 to ppK4 become Anchor1 to Anchor4 in order; PointF is a struct, so each field
            // is a separate copy.
            Anchor1 = ppK1;
            Anchor2 = ppK2;
            Anchor3 = ppK3;
            Anchor4 = ppK4;

            Thickness = thickness;
            Height = height;
            Depth = depth;
            Offset = offset;

            IsReversed = isReversed;
            Angle = angle;
            Spacing = spacing;
            Diameter = diameter;

            IsHidden = isHidden;
            Scale = scale;
        }
    }
}
