/*
 * Holds a named glass sheet size, read by ProfileLookup.GetGlassDimensions from integer width and
 * height columns.
 */
namespace BravaTia.ThongsoTable
{
    public class GlassDimensions
    {
        public string Name;
        public int Width;
        public int Height;

        public GlassDimensions(string name, int width, int height)
        {
            Name = name;
            Width = width;
            Height = height;
        }
    }
}
