/*
 * Pairs a symbol and a name with a float price; the pKihieu argument is stored in Symbol.
 */
namespace BravaTia.ThongsoTable
{
    public class MaterialEntry
    {
        public string Symbol;
        public string Name;
        public float Price;

        public MaterialEntry(string pKihieu, string name, float price)
        {
            Symbol = pKihieu;
            Name = name;
            Price = price;
        }
    }
}
