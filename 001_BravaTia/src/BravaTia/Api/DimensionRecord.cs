/*
 * Carries one record's code, label, quantity, length, width and sequence, each copied unchanged
 * from the constructor arguments with no checks.
 */
namespace BravaTia.Api
{
    public class DimensionRecord
    {
        
        public string Code;
        public string Label;
       
        public int Quantity;
        /// <summary>
        /// Length and Width are floats, so fractional sizes are kept.
        /// </summary>
        public float Length;
        public float Width;
        public int Sequence;

        public DimensionRecord(string code, string label,
            int quantity, float length, float width, int sequence)
        {
            Code = code;
            Label = label;
            Quantity = quantity;
            Length = length;
            Width = width;
            Sequence  = sequence ;
        }
    }
}
