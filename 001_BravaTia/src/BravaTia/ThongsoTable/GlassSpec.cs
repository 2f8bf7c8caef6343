/*
 * Holds one glass record from ProfileLookup.GetGlassSpec: code, name, type, thickness, two
 * colour-related values, price per square metre and a warehouse code.
 */
namespace BravaTia.ThongsoTable
{
    public class GlassSpec
    {
        public string Code;
        public string Name;
        public string Type;
        public float Thickness;
        /// <summary>
        /// GetGlassSpec fills this from the mamaukinh column and Finish from maukinh.
        /// </summary>
        public int FrameCode;
        public string Finish;
        public float PricePerM2;
        public int WarehouseCode;

        public GlassSpec(string pKihieu, string name, string type, float thickness, int frameCode, string finish, float pricePerM2, int warehouseCode)
        {
            Code = pKihieu;
            Name = name;
            Type = type;
            Thickness = thickness;
            FrameCode = frameCode;
            Finish = finish;
            PricePerM2 = pricePerM2;
            WarehouseCode = warehouseCode;
        }
    }
}
