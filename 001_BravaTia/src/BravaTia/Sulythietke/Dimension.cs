/*
 * Holds a name with depth and thickness values; the three-argument constructor takes thickness
 * before depth.
 */
namespace BravaTia.Sulythietke
{
    public class Dimension
    {
        public string Name;
        public float Depth;
        public float Thickness;
        public Dimension()
        {
        }
        public Dimension(string name, float pwdK, float pwD)
        {
            Name = name;
            Thickness = pwdK;
            Depth = pwD;
        }
    }
}
