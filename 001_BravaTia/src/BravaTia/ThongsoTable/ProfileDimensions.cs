/*
 * Holds a profile's two widths, with Depth taken from the wk column and Thickness from wT.
 */
namespace BravaTia.ThongsoTable
{
    public class ProfileDimensions
    {
        public float Depth;
        public float Thickness;

        public ProfileDimensions(float pwK, float pwT)
        {
            Depth = pwK;
            Thickness = pwT;
        }
    }
}
