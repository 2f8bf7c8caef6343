/*
 * Holds a name with one float offset, set directly or through the two-argument constructor.
 */
namespace BravaTia.Sulythietke
{
    public class Fitting
    {
        public string Name;
        public float Offset;
        public Fitting()
        {
        }
        public Fitting(string name, float pwNk)
        {
            Name = name;
            Offset = pwNk;
        }
    }
}
