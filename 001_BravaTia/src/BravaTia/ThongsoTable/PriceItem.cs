/*
 * Records a priced stock item: symbol, name, a float price, a unit, and integer length, width,
 * thickness and weight.
 */
namespace BravaTia.ThongsoTable
{
    public class PriceItem
    {
        public string Symbol;
        public string Name;
        public float dongia_;
        public string Unit;
        public int Length;
        public int Width;
        public int Thickness;
        public int Weight;

        public PriceItem(string symbol, string name, float unitPrice, string unit, int length, int width, int thickness, int weight)
        {
            Symbol = symbol;
            Name = name;
            // The unitPrice argument is stored in dongia_; every other field takes the argument of
            // its own name.
            dongia_ = unitPrice;
            Unit = unit;
            Length = length;
            Width = width;
            Thickness = thickness;
            Weight = weight;
        }
    }
}
