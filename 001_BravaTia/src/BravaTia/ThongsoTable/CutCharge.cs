/*
 * Holds a labelled length and cost, copied unchanged from the three constructor arguments into
 * public fields.
 */
namespace BravaTia.ThongsoTable
{
    public class CutCharge
    {
        public string Label;
        public float Length;
        public float Cost;
        public CutCharge(string label, float length, float cost)
        {
            Label = label;
            Length = length;
            Cost = cost;
        }
    }
}
