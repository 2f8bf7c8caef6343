/*
 * Describes one catalogue material with its codes, names, stock, unit cost, minimum order and lead
 * days, all as public fields set once by the constructor.
 */
namespace BravaTia.ThongsoTable
{
    public class MaterialCatalogItem
    {
        public string Code;
        public string Symbol;
        public string Name;
        public string Material;
        public string Finish;
        public int Stock;
        public float UnitCost;
        public int MinOrder;
        public int LeadDays;
        /// <summary>
        /// The pKihieu argument lands in Symbol; the rest map by name, with no range checks on
        /// stock, cost or order values.
        /// </summary>
        public MaterialCatalogItem(string code, string pKihieu, string name, string material, string finish, int stock, float unitCost, int minOrder, int leadDays)
        {
            Code = code;
            Symbol = pKihieu;
            Name = name;
            Material = material;
            Finish = finish;
            Stock = stock;
            UnitCost = unitCost;
            MinOrder = minOrder;
            LeadDays = leadDays;
        }
    }
}
