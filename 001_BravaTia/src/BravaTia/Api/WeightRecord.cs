/*
 * Holds a code, label and float weight, copied from the constructor with no range check.
 */
namespace BravaTia.Api
{
    public class WeightRecord
    {
        
        public string Code;
        public string Label;

        public float Weight;

        public WeightRecord(string code, string label, float weight)
        {
            Code = code;
            Label = label;
            Weight = weight;
        }
    }
}
