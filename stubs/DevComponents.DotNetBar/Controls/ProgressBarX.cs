// Stand-in for DevComponents.DotNetBar.Controls.ProgressBarX (commercial control suite, not served
// here): a Windows Forms ProgressBar carrying the DotNetBar style properties the forms set.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class ProgressBarX : ProgressBar
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public new eDotNetBarStyle Style { get; set; }
    }
}
