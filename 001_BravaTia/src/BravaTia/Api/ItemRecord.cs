/*
 * Holds a code, label and note string, each set unchanged by the constructor.
 */
namespace BravaTia.Api
{
    public class ItemRecord
    {
        public string Code;
        public string Label;
        public string Note;
        public ItemRecord(string code, string label, string note)
        {
            Code = code;
            Label = label;
            Note = note;
        }
    }
}
