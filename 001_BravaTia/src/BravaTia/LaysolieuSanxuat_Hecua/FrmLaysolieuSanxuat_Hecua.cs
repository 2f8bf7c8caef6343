/*
 * Plain data holders for production data: ProductionBundle carries lists of piece quantities, line
 * weights and order amounts plus a ProductionRecord of options, and Material holds one material's
 * category, description, length, price, quantity and weight, all as public fields set by the full
 * constructors.
 */
using System.Collections.Generic;
namespace BravaTia.LaysolieuSanxuat_Hecua
{
    public class ProductionBundle
    {
        public List<IdQuantityPair> Pieces;
        public List<IdWeightPair> Lines;
        public List<CodeAmountPair> Orders;
        public ProductionRecord Options;
        /// <summary>
        /// Leaves every list and Options null until they are assigned.
        /// </summary>
        public ProductionBundle() { }
        public ProductionBundle(List<IdQuantityPair> pieces,
        List<IdWeightPair> lines,
        List<CodeAmountPair> orders,
        ProductionRecord options)
        {
            Pieces = pieces;
            Lines = lines;
            Orders = orders;
            Options = options;
        }
    }
    public class Material
    {
        public string Category;
        public string Description;
        public float Length;
        public float dongia_;
        public int Quantity;
        public float Weight;
        public Material() { }
        public Material(string category,
            string description,
            float length,
            float unitPrice,
            int quantity,
            float weight)
        {
            Category = category;
            Description = description;
            Length = length;
            dongia_ = unitPrice;
            Quantity = quantity;
            Weight = weight;
        }
    }
}
