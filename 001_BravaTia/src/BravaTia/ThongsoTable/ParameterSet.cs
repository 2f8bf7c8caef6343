/*
 * Carries one parameter row for pricing and layout: four integer ids, eight paired time and cost
 * weights, descriptive strings, length limits, a CutPattern, pricing rates and geometry. Its
 * constructor copies each argument into its field and leaves BasePrice and Notes at their initial
 * values, so those two must be assigned after construction when needed.
 */
namespace BravaTia.ThongsoTable
{
    public class ParameterSet
    {
        /// <summary>
        /// GlassTypeId, ThicknessId, ShapeId and FinishId take psoLuongTang1 to psoLuongTang4 in
        /// that order; their position in the argument list is the only link.
        /// </summary>
        public int GlassTypeId;
        public int ThicknessId;
        public int ShapeId;
        public int FinishId;
        /// <summary>
        /// Each TimeWeightN pairs with CostWeightN, and the constructor receives them interleaved
        /// as pwT1, pwK1 through pwT8, pwK8.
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
        public string Remark;
        public float MinLength;
        public float MaxLength;
        public CutPattern Material;
        /// <summary>
        /// The constructor does not assign BasePrice, so a new instance holds 0 for it.
        /// </summary>
        public float BasePrice;
        /// <summary>
        /// Note is filled from the note argument, while Notes is a separate field that starts as an
        /// empty string and the constructor never touches.
        /// </summary>
        public string Note;
        public string Notes = "";
        public string Reference;
        public string Comment;
        public float Margin;
        public float Discount;
        public float Surcharge;
        public float LaborRate;
        public float OverheadRate;
        public float Waste;
        public float Scrap;
        public int Quantity;
        public int Sequence;
        public int Batch;
        public float Spacing;
        public int Rows;
        public int Columns;
        public float Height;
        public float Depth;
        public float Radius;
        public float Angle;
        public float Offset;

        /// <summary>
        /// Many neighbouring parameters share a type, such as the float margin, discount, surcharge
        /// and rates or the int quantity, sequence, batch, rows and columns, so a swapped argument
        /// still compiles; match the order carefully.
        /// </summary>
        public ParameterSet(int psoLuongTang1, int psoLuongTang2, int psoLuongTang3, int psoLuongTang4, float pwT1, float pwK1, float pwT2, float pwK2, float pwT3, float pwK3, float pwT4, float pwK4, float pwT5, float pwK5, float pwT6, float pwK6, float pwT7, float pwK7, float pwT8, float pwK8,
            string description, string category, string subcategory, string unit, string supplier, string grade, string coating, string packaging, string remark, float minLength, float maxLength, CutPattern material, string note, string reference, string comment, float margin, float discount, float surcharge, float laborRate, float overheadRate, float waste, float scrap, int quantity, int sequence, int batch, float spacing, int rows, int columns, float height, float depth, float radius, float angle, float offset)
        {
            GlassTypeId = psoLuongTang1;
            ThicknessId = psoLuongTang2;
            ShapeId = psoLuongTang3;
            FinishId = psoLuongTang4;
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
            Remark = remark;
            MinLength = minLength;
            MaxLength = maxLength;
            Material = material;
            Note = note;
            Reference = reference;
            Comment = comment;
            Margin = margin;
            Discount = discount;
            Surcharge = surcharge;
            LaborRate = laborRate;
            OverheadRate = overheadRate;
            Waste = waste;
            Scrap = scrap;
            Quantity = quantity;
            Sequence = sequence;
            Batch = batch;
            Spacing = spacing;
            Rows = rows;
            Columns = columns;
            Height = height;
            Depth = depth;
            Radius = radius;
            Angle = angle;
            Offset = offset;
        }
    }
}
