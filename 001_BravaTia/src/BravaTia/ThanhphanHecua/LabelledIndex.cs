/*
 * Pairs a string label with an integer index, both set by the constructor and publicly writable.
 */
namespace BravaTia.ThanhphanHecua
{
    public class LabelledIndex
    {
        public string Label;

        public int Index;

        public LabelledIndex(string label, int index)
        {
            Label = label;
            Index = index;
        }
    }
}
