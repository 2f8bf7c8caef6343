/*
 * Ten members valued 0 to 9; eNull is 0, and DoorProfile.Opening holds this type.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;


public enum SashMotion
{
        eNull,
        eMqTrai,
        eMqPhai,
        eTruottrai,
        eTruotphai,
        eMohat,
        eMqHattrai,
        eMqHatphai,
        eFix,
        eMorut
}
