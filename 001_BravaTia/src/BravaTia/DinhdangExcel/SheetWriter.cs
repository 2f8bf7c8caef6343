/*
 * Fills a side panel of an Excel worksheet, columns M to O plus Q to X, through the Office interop
 * API: a captioned picture, a door information list, a perforated-glass list, date lines and
 * signature blocks, plus one row spanning A to O. Every method is static and writes relative to
 * the row it is given, so callers must leave room for each block's height; WriteDoorInfo uses row
 * to row+14 and InsertImageBlock row to row+8. WriteDoorInfo builds its list from
 * WriteLabelValueRow and WriteLabelValueBlock, and WritePerforatedGlassInfo builds its list from
 * WriteGlassInfoRow, with glass data looked up by code.
 */
using System;

namespace BravaTia.DinhdangExcel
{
    public class SheetWriter
    {
        /// <summary>
        /// Used as the HorizontalAlignment value for every centered range here.
        /// </summary>
        private const int AlignCenter = 3;

        /// <summary>
        /// The caption goes in the given row with M:O merged, then a picture is placed over rows
        /// row+2 to row+7 and a larger M:O block from row+1 to row+8 is merged behind it; for row
        /// 10 the picture frame is M12:N17 and the merged block M11:O18.
        /// </summary>
        public static void InsertImageBlock(string pten, System.Drawing.Image image, int row, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            sheet.Cells[row, 13] = pten;
            sheet["M" + row.ToString(), "O" + row.ToString()].MergeCells = true;
            // Centers Q:X in the caption row, the columns WritePerforatedGlassInfo fills.
            sheet["Q" + row.ToString(), "X" + row.ToString()].HorizontalAlignment = AlignCenter;

            string startAddress = String.Format("M{0}", 2 + row);
            string endAddress = String.Format("N{0}", 7 + row);

            // Merging M:N first gives one Range whose Left, Top, Width and Height size the
            // picture; they are read before the wider merge at the end changes these cells.
            Microsoft.Office.Interop.Excel.Range mergeRange = sheet.Range[startAddress, endAddress];
            mergeRange.Merge();

            // The picture passes through one fixed file name in the temp folder, which each call
            // overwrites before AddPicture reads it back from disk.
            string tempImagePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "temp_image.png");
            image.Save(tempImagePath, System.Drawing.Imaging.ImageFormat.Png);

            // Linking is off and saving with the document is on, so the picture is embedded; it
            // keeps the M:N frame's width and height but sits 35 points to the right of it.
            sheet.Shapes.AddPicture(tempImagePath, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, (float)mergeRange.Left + 35f, (float)mergeRange.Top, (float)mergeRange.Width, (float)mergeRange.Height);
            sheet["M" + (row + 1).ToString(), "O" + (row + 8).ToString()].MergeCells = true;
        }
        /// <summary>
        /// Title in row, six single rows from row+1 to row+6, then two four-row blocks starting at
        /// row+7 and row+11, which is why the last offset jumps by four.
        /// </summary>
        public static void WriteDoorInfo(string pKihieu, int quantity, float width, float height, float widthDeduction, float heightDeduction, string profileName, int colorCode, string description, string glassName, int row, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            sheet.Cells[row, 13] = "Thông Tin Hệ Cửa";
            sheet["M" + row.ToString(), "O" + row.ToString()].MergeCells = true;
            sheet["M" + row.ToString(), "O" + row.ToString()].HorizontalAlignment = AlignCenter;
            sheet["M" + row.ToString(), "O" + row.ToString()].Font.Bold = true;

            // The printed size is net of the deductions, so 1200 by 2200 less 20 and 40 gives
            // "1180x2160 (mm)"; float.ToString follows the current culture.
            float netWidth = width - widthDeduction;
            float netHeight = height - heightDeduction;
            string sizeText = netWidth.ToString() + "x" + netHeight.ToString() + " (mm)";
            string colorName = BravaTia.ConversionHelpers.GetColorName(colorCode);

            WriteLabelValueRow("Kí hiệu", pKihieu, row + 1, sheet);
            WriteLabelValueRow("Số lượng", quantity.ToString() + " (Bộ) ", row + 2, sheet);
            WriteLabelValueRow("Kích thước", sizeText, row + 3, sheet);
            WriteLabelValueRow("Profile", profileName, row + 4, sheet);
            WriteLabelValueRow("Màu", colorName, row + 5, sheet);
            WriteLabelValueRow("Phụ kiện", "", row + 6, sheet);
            WriteLabelValueBlock("Miêu tả", description, row + 7, sheet);
            WriteLabelValueBlock("Tên kính", glassName, row + 11, sheet);
        }
        /// <summary>
        /// The title and the label rows below it go in Q to X, beside the picture that
        /// InsertImageBlock places in M to O.
        /// </summary>
        public static void WritePerforatedGlassInfo(string pKihieu, int quantity, float width, float height, string description, int glassCode, int row, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            sheet.Cells[row, 17] = "Thông Tin Kính Đục Lỗ";
            sheet["Q" + row.ToString(), "X" + row.ToString()].MergeCells = true;
            sheet["Q" + row.ToString(), "X" + row.ToString()].HorizontalAlignment = AlignCenter;
            sheet["Q" + row.ToString(), "X" + row.ToString()].Font.Bold = true;

            string sizeText = width.ToString() + "x" + height.ToString() + " (mm)";
            // Name, finish and thickness all come from the one spec looked up by glassCode.
            BravaTia.ThongsoTable.GlassSpec glassSpec = BravaTia.ThongsoTable.ProfileLookup.GetGlassSpec(glassCode);
            string glassName = glassSpec.Name;
            string glassFinish = glassSpec.Finish;
            string thicknessText = glassSpec.Thickness.ToString() + "(mm)";

            WriteGlassInfoRow("Kí hiệu", pKihieu, row + 1, sheet);
            WriteGlassInfoRow("Số lượng", quantity.ToString() + " (Tấm) ", row + 2, sheet);
            WriteGlassInfoRow("Kích thước", sizeText, row + 3, sheet);
            WriteGlassInfoRow("Miêu tả", description, row + 4, sheet);
            WriteGlassInfoRow("Tên kính", glassName, row + 5, sheet);
            WriteGlassInfoRow("Màu kính", glassFinish, row + 6, sheet);
            WriteGlassInfoRow("Chiều dày", thicknessText, row + 7, sheet);
            WriteGlassInfoRow("Phụ kiện", "", row + 8, sheet);
        }
        /// <summary>
        /// One row: label in M, value in N with N:O merged.
        /// </summary>
        public static void WriteLabelValueRow(string label, string value, int row, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            sheet.Cells[row, 13] = label;
            sheet.Cells[row, 14] = value;
            sheet["N" + row.ToString(), "O" + row.ToString()].MergeCells = true;
        }
        /// <summary>
        /// Label in Q, value in R, with R:X merged for the value.
        /// </summary>
        private static void WriteGlassInfoRow(string label, string value, int row, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            sheet.Cells[row, 17] = label;
            sheet.Cells[row, 18] = value;
            sheet["R" + row.ToString(), "X" + row.ToString()].MergeCells = true;
        }
        /// <summary>
        /// Four-row block from row to row+3: the label in M is merged down, the value in N:O is
        /// merged down with wrapping, and both are top-aligned so long text fills the block.
        /// </summary>
        public static void WriteLabelValueBlock(string label, string value, int row, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            sheet.Cells[row, 13] = label;
            sheet.Cells[row, 14] = value;
            sheet["M" + row.ToString(), "M" + (row + 3).ToString()].MergeCells = true;
            sheet["N" + row.ToString(), "O" + (row + 3).ToString()].MergeCells = true;
            sheet["N" + row.ToString(), "O" + (row + 3).ToString()].WrapText = true;
            sheet["M" + row.ToString(), "O" + (row + 3).ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop;
        }
        /// <summary>
        /// Spans from the left edge: label in A:B, value centered across C:O.
        /// </summary>
        public static void WriteTwoColumnRow(string label, string value, int row, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            sheet.Cells[row, 1] = label;
            sheet.Cells[row, 3] = value;
            sheet["A" + row.ToString(), "B" + row.ToString()].MergeCells = true;
            sheet["C" + row.ToString(), "O" + row.ToString()].MergeCells = true;
            sheet["C" + row.ToString(), "O" + row.ToString()].HorizontalAlignment = AlignCenter;
        }
        public static void WriteDateLine(int row, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            System.DateTime now = System.DateTime.Now;
            // Same invariant-culture split as WriteDateFooter, giving a two-digit day and month,
            // but placed centered in M:O at size 11.
            string[] parts = now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture).Split('/');
            string day = parts[0];
            string month = parts[1];
            string year = parts[2];

            // Tạo chuỗi ngày tháng năm
            string dateText = $"Ngày {day} Tháng {month} Năm {year}";

            sheet.Cells[row, 13] = dateText;
            sheet["M" + row.ToString(), "O" + row.ToString()].MergeCells = true;
            sheet["M" + row.ToString(), "O" + row.ToString()].Font.Italic = true;
            sheet["M" + row.ToString(), "O" + row.ToString()].HorizontalAlignment = AlignCenter;
            sheet["M" + row.ToString(), "O" + row.ToString()].Font.Size = 11;
        }
        public static void WriteBlankDateLine(int row, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            // Tạo chuỗi ngày tháng năm
            string dateText = "Ngày .....  Tháng .....  Năm .......... ";

            // Dotted blanks replace the current date, with the same M:O format as WriteDateLine.
            sheet.Cells[row, 13] = dateText;
            sheet["M" + row.ToString(), "O" + row.ToString()].MergeCells = true;
            sheet["M" + row.ToString(), "O" + row.ToString()].Font.Italic = true;
            sheet["M" + row.ToString(), "O" + row.ToString()].HorizontalAlignment = AlignCenter;
            sheet["M" + row.ToString(), "O" + row.ToString()].Font.Size = 11;
        }
        /// <summary>
        /// Caption in M:O of the given row, then rows row+1 to row+4 merged into one empty area
        /// below it, five rows in all.
        /// </summary>
        public static void WriteSignatureBlock(string title, int row, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            sheet.Cells[row, 13] = title + "(ký,  họ tên)";
            sheet["M" + row.ToString(), "O" + row.ToString()].MergeCells = true;
            sheet["M" + row.ToString(), "O" + row.ToString()].HorizontalAlignment = AlignCenter;
            sheet["M" + (row + 1).ToString(), "O" + (row + 4).ToString()].MergeCells = true;
        }
    }
}
