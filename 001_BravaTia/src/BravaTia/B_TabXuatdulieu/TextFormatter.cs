namespace BravaTia.B_TabXuatdulieu
{
    /// <summary>
    /// Cell texts of the profile lines in the production sheet and the profile summary: a bar's
    /// length with its direction, and its two cut angles (start, end).
    /// </summary>
    public class TextFormatter
    {
        /// <summary>
        /// The length followed by the bar direction: 1200 on a horizontal bar gives "1200 (ngang)",
        /// on a vertical bar "1200 (đứng)"; other kinds give the bare length.
        /// </summary>
        public static string FormatLength(float length, Fit profileType)
        {
            if (profileType == Fit.Horizontal)
            {
                return length + " (ngang)";
            }
            if (profileType == Fit.Vertical)
            {
                return length + " (đứng)";
            }
            return length.ToString();
        }

        /// <summary>
        /// Both cut angles in degrees, start first: 45 and 90 give "45° - 90°".
        /// </summary>
        public static string FormatCutAngle(float startAngle, float endAngle)
        {
            return startAngle + "° - " + endAngle + "°";
        }

        /// <summary>
        /// Both cut angles as a pair, start first: 45 and 90 give "45 x 90".
        /// </summary>
        public static string FormatSize(float startAngle, float endAngle)
        {
            return startAngle + " x " + endAngle;
        }
    }
}
