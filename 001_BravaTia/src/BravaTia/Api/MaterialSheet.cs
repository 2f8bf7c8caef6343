/*
 * Holds a sheet's code, label, two floats, a DataTable and a formula string; pS goes to Spacing
 * and pG to Margin.
 */
using System.Data;

namespace BravaTia.Api
{
    public class MaterialSheet
    {
        
        public string Code;
        public string Label;

        public float Spacing;
        public float Margin;

        public DataTable Table;

        public string Formula;

        public MaterialSheet(string code, string label, float pS, float pG,
            DataTable table, string formula)
        {
            Code = code;
            Label = label;
            Spacing = pS;
            Margin = pG;
            // Stores the table reference, not a copy.
            Table = table;

            Formula = formula;
        }
    }
}
