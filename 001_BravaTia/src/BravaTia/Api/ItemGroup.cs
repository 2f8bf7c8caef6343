/*
 * Pairs a code and label with a WindowGeometry list, all set by the constructor.
 */
using System.Collections.Generic;
using BravaTia;
namespace BravaTia.Api
{
    public class ItemGroup
    {
        public string Code;
        public string Label;
        public List<WindowGeometry> Entries;
        public ItemGroup(string code, string label, List<WindowGeometry> entries)
        {
            Code = code;
            Label = label;
            // Keeps the caller's list reference, so the caller's later edits to it show here.
            Entries = entries;
        }
    }
}
