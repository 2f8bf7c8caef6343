/*
 * Seventeen members, Option0 to Option16, valued 0 to 16 in order; the blank lines before Option8
 * do not change the numbering.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;


public enum MeasureUnit
{
        Option0,
        Option1,
        Option2,
        Option3,
        Option4,
        Option5,
        Option6,
        Option7,


        Option8,
        Option9,
        Option10,
        Option11,
        Option12,
        Option13,
        Option14,
        Option15,
        Option16
}
