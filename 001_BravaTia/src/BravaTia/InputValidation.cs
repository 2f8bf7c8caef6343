/*
 * KeyPress filters for text boxes, plus a lookup of a panel's direct child controls by name.
 */
using System.Windows.Forms;

namespace BravaTia
{
    public class InputValidation
    {
        /// <summary>
        /// Sets Handled for any key that is not a control key, digit, dot or minus, so the box
        /// drops it. Each key is judged alone, so text like "1.2-" can still be typed and must be
        /// parsed later.
        /// </summary>
        public static void FilterNumericKey(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar)
                   && !char.IsDigit(e.KeyChar)
                   && (e.KeyChar != '.')
                    && (e.KeyChar != '-'))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same as above without the minus sign.
        /// </summary>
        public static void FilterPositiveDecimalKey(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar)
                   && !char.IsDigit(e.KeyChar)
                   && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }



        public static void FilterDigitKey(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Searches only panel.Controls itself, not nested containers, compares names with exact
        /// case and returns at the first match.
        /// </summary>
        public static bool ContainsControlNamed(string controlName, Panel panel)
        {

            foreach (Control Con in panel.Controls)
            {
                if (Con.Name == controlName)
                {
                    return true;
                }

            }
            return false;
        }
    }


}
