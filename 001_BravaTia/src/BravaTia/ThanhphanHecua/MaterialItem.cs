/*
 * Holds a named, weighted item and builds its Component layer from them once.
 */
using BravaTia.eTamkinhvaKhokinh;

namespace BravaTia.ThanhphanHecua
{
    public class MaterialItem
    {
        public BravaTia.eProfilevaPhoi.Component Layer;

        public string Name;

        public float Weight;

        public int Index;

        public MaterialItem(string name, float weight, int index)
        {
            Name = name;
            Weight = weight;
            Index = index;
            // Layer is built only here, with fixed 90, 90, Fit.Option1 and 15; later changes to
            // Name or Weight don't reach it.
            Layer = new BravaTia.eProfilevaPhoi.Component(Weight, 90f, 90f, Fit.Option1, Name, 15);
        }
    }
}
