// Stand-in for the Excel automation enums and Microsoft.Office.Core.MsoTriState (Excel is not
// here): the members BravaTia uses, with Excel's numbers.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign { xlHAlignCenter = -4108 }

    public enum XlVAlign { xlVAlignTop = -4160 }

    public enum XlLineStyle { xlContinuous = 1 }

    public enum XlPageOrientation { xlPortrait = 1 }

    public enum XlPaperSize { xlPaperA4 = 9 }
}

namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoTrue = -1, msoFalse = 0, msoCTrue = 1 }
}
