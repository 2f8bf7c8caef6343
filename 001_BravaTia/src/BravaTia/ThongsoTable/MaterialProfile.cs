/*
 * Holds one material's cutting and costing parameters as public mutable fields: eight time weights
 * paired with eight cost weights, descriptive text, sheet size, two CutPattern values, waste,
 * geometry and sequencing numbers. The single constructor fills every field from its arguments and
 * does no validation or derivation, so each value reads back exactly as passed.
 */
namespace BravaTia.ThongsoTable
{
    public class MaterialProfile
    {
        /// <summary>
        /// TimeWeightN and CostWeightN with the same N arrive as an adjacent pwT/pwK argument pair,
        /// so only the index ties a time weight to its cost weight.
        /// </summary>
        public float TimeWeight1;
        public float TimeWeight2;
        public float TimeWeight3;
        public float TimeWeight4;
        public float TimeWeight5;
        public float TimeWeight6;
        public float TimeWeight7;
        public float TimeWeight8;
        public float CostWeight1;
        public float CostWeight2;
        public float CostWeight3;
        public float CostWeight4;
        public float CostWeight5;
        public float CostWeight6;
        public float CostWeight7;
        public float CostWeight8;
        public string Description;
        public string Category;
        public string Subcategory;
        public string Unit;
        public string Supplier;
        public string Grade;
        public string Coating;
        public string Packaging;
        public int SheetWidth;
        public int SheetHeight;
        public string Finish;
        /// <summary>
        /// Shape and Material share the CutPattern type but come from separate arguments and can
        /// hold different values.
        /// </summary>
        public CutPattern Shape;
        public float Waste;
        public float Scrap;
        public int Quantity;
        public float Height;
        public float Diameter;
        public float EdgeOffset;
        public float Inset;
        public float Bevel;
        public float Polish;
        public string Remark;
        public float MinLength;
        public float MaxLength;
        public CutPattern Material;
        public string makhungdanKinh_;
        public float Spacing;
        public int Sequence;
        /// <summary>
        /// Arguments arrive as pwT1, pwK1, pwT2, pwK2 and so on, interleaving time and cost
        /// weights; diameter is passed before height, the reverse of the field order, so callers
        /// must follow the parameter list, not the field layout.
        /// </summary>
        public MaterialProfile(
            float pwT1, float pwK1, float pwT2, float pwK2, float pwT3, float pwK3, float pwT4, float pwK4,
            float pwT5, float pwK5, float pwT6, float pwK6, float pwT7, float pwK7, float pwT8, float pwK8,
            string description, string category, string subcategory, string unit,
            string supplier, string grade, string coating, string packaging, int sheetWidth, int sheetHeight,
            string finish, CutPattern shape, float waste, float scrap, int quantity, float diameter, float height, float edgeOffset,
            float inset, float bevel, float polish, string remark, float minLength, float maxLength,
            CutPattern material, string pmakhungdankinh, float pcongcatKinh, int sequence
            )
        {
            TimeWeight1 = pwT1;
            TimeWeight2 = pwT2;
            TimeWeight3 = pwT3;
            TimeWeight4 = pwT4;
            TimeWeight5 = pwT5;
            TimeWeight6 = pwT6;
            TimeWeight7 = pwT7;
            TimeWeight8 = pwT8;
            CostWeight1 = pwK1;
            CostWeight2 = pwK2;
            CostWeight3 = pwK3;
            CostWeight4 = pwK4;
            CostWeight5 = pwK5;
            CostWeight6 = pwK6;
            CostWeight7 = pwK7;
            CostWeight8 = pwK8;
            Description = description;
            Category = category;
            Subcategory = subcategory;
            Unit = unit;
            Supplier = supplier;
            Grade = grade;
            Coating = coating;
            Packaging = packaging;
            SheetWidth = sheetWidth;
            SheetHeight = sheetHeight;
            Finish = finish;
            Shape = shape;
            Waste = waste;
            Scrap = scrap;
            Quantity = quantity;
            Diameter = diameter;
            Height = height;
            EdgeOffset = edgeOffset;
            Inset = inset;
            Bevel = bevel;
            Polish = polish;
            Remark = remark;
            MinLength = minLength;
            MaxLength = maxLength;
            Material = material;
            // pmakhungdankinh goes to makhungdanKinh_ and pcongcatKinh goes to Spacing; apart from
            // the weight prefixes, these are the only arguments whose names differ from their
            // fields.
            makhungdanKinh_ = pmakhungdankinh;
            Spacing = pcongcatKinh;
            Sequence = sequence;
        }
    }
}
