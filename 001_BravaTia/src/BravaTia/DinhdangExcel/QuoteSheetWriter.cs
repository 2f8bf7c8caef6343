/*
 * Fills and formats cells of an Excel worksheet through the Office interop API for three table
 * layouts: a seven-column A–G list with a project header, item rows, totals and page setup; a
 * glass-cutting summary spanning A–H; and a six-column A–F priced list ending in a date line and
 * signature rows. Every method is static and keeps no state, writing at the 1-based row and column
 * it is given, so callers pick and advance the row counter themselves. Both header methods read
 * the current project from MainWindow.currentProject and write rows 4 and 5. The page-setup
 * methods take the last used row, so they belong after all content is written.
 */
using System;

namespace BravaTia.DinhdangExcel
{
    public class QuoteSheetWriter
    {
        /// <summary>
        /// Used as the HorizontalAlignment value for every centered range in this class; AlignRight
        /// is used only by WriteDateFooter.
        /// </summary>
        private const int AlignCenter = 3;
        private const int AlignRight = 4;

        public static void WriteCompanyHeader(Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            // Reads the shared current project at call time, so the header shows whichever project
            // is current then; if it is null the property reads below throw.
            BravaTia.ThongsoTable.ProjectInfo project = BravaTia.A_formchinh.MainWindow.currentProject;
            string projectName = project.ProjectName;
            string buildingName = project.BuildingName;
            string colorName = BravaTia.ConversionHelpers.GetColorName(project.ProfileColor);
            string address = project.Address;
            string phone = "'" + project.Phone;
            string profileName = BravaTia.ProjectSettings.ProfileName;

            // Row 4 holds the project name in A (merged A:C), the building in D (merged D:F) and
            // the profile in G; row 3 is merged the same way but only formatted here, not filled.
            sheet.Cells[4, 1] = projectName;
            sheet.Cells[4, 4] = buildingName;
            sheet.Cells[4, 7] = profileName;
            // Address and phone share one line in row 5, merged across A:G and later shrunk to
            // size 10 by SetupPageLayout.
            sheet.Cells[5, 1] = "Địa chỉ : " + address + "      Điện thoại : " + phone;
            sheet["A3", "C3"].MergeCells = true;
            sheet["D3", "F3"].MergeCells = true;
            sheet["A4", "C4"].MergeCells = true;
            sheet["D4", "F4"].MergeCells = true;
            sheet["A5", "G5"].MergeCells = true;
            // One range, A3:G4, centers both header rows at once.
            sheet["A3", "G4"].HorizontalAlignment = AlignCenter;
            sheet["A5", "G5"].HorizontalAlignment = AlignCenter;
            sheet["A3", "G3"].Font.Bold = true;
            sheet["A5", "G5"].Font.Italic = true;

        }
        /// <summary>
        /// Writes one item at pRow: index in A, name in B with B:C merged so C is never written,
        /// then size, pKihieu, quantity and area in D to G; every value arrives as a string already
        /// formatted by the caller.
        /// </summary>
        public static void WriteItemRow(string pSTT, string itemName, string size, string pKihieu, string quantity, string area, int pRow, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            sheet.Cells[pRow, 1] = pSTT;
            sheet.Cells[pRow, 2] = itemName;
            sheet.Cells[pRow, 4] = size;
            sheet.Cells[pRow, 5] = pKihieu;
            sheet.Cells[pRow, 6] = quantity;
            sheet.Cells[pRow, 7] = area;
            sheet["B" + pRow.ToString(), "C" + pRow.ToString()].MergeCells = true;
            sheet["A" + pRow.ToString(), "A" + pRow.ToString()].HorizontalAlignment = AlignCenter;
            sheet["D" + pRow.ToString(), "G" + pRow.ToString()].HorizontalAlignment = AlignCenter;

            // Only the area column G gets the two-decimal number format.
            sheet["G" + pRow.ToString(), "G" + pRow.ToString()].NumberFormat = "0.00";
        }
        /// <summary>
        /// Merges A:I, two columns wider than the A:G table the other row methods fill, and centers
        /// the bold title across it.
        /// </summary>
        public static void WriteSectionTitle(string title, int pRow, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            sheet.Cells[pRow, 1] = title;
            sheet["A" + pRow.ToString(), "I" + pRow.ToString()].MergeCells = true;
            sheet["A" + pRow.ToString(), "I" + pRow.ToString()].HorizontalAlignment = AlignCenter;
            sheet["A" + pRow.ToString(), "I" + pRow.ToString()].Font.Bold = true;
        }
        /// <summary>
        /// Label sits in A:C and D:E is merged but left empty, so quantity and area land in F and
        /// G, under the matching item-row columns.
        /// </summary>
        public static void WriteTotalRow(int totalQuantity, float totalArea, int pRow, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            sheet.Cells[pRow, 1] = "Tổng cộng";
            sheet.Cells[pRow, 6] = totalQuantity;
            // The float widens to double for Math.Round, so for example 3.14159 is written as
            // 3.14.
            sheet.Cells[pRow, 7] = Math.Round(totalArea, 2);
            sheet["A" + pRow.ToString(), "C" + pRow.ToString()].MergeCells = true;
            sheet["D" + pRow.ToString(), "E" + pRow.ToString()].MergeCells = true;
            sheet["A" + pRow.ToString(), "G" + pRow.ToString()].HorizontalAlignment = AlignCenter;
        }
        /// <summary>
        /// Sets A4 portrait, fixed widths for A–G, borders and a size-12 font from A1 down to G at
        /// lastRow; lastRow must be the last written row, so this runs after all content.
        /// </summary>
        public static void SetupPageLayout(int lastRow, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            sheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlPortrait;
            sheet.PageSetup.PaperSize = Microsoft.Office.Interop.Excel.XlPaperSize.xlPaperA4;
            // Setting ColumnWidth through a single cell in row 1 sizes that whole column.
            sheet["A1", Type.Missing].ColumnWidth = 3;
            sheet["B1", Type.Missing].ColumnWidth = 11;
            sheet["C1", Type.Missing].ColumnWidth = 11;
            sheet["D1", Type.Missing].ColumnWidth = 10;
            sheet["E1", Type.Missing].ColumnWidth = 7;
            sheet["F1", Type.Missing].ColumnWidth = 6;
            sheet["G1", Type.Missing].ColumnWidth = 16;
            sheet["A1", "G" + lastRow.ToString()].Borders.LineStyle = 1;
            sheet["A1", "G" + lastRow.ToString()].Font.Size = 12;
            // Must follow the size-12 line above, which would otherwise override row 5's smaller
            // font.
            sheet["A5", "G5"].Font.Size = 10;


        }
        /// <summary>
        /// Bold, centered title merged across A:H, the width the glass-cutting methods use.
        /// </summary>
        public static void WriteTableTitle(int row, string title, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            sheet.Cells[row, 1] = title;
            sheet["A" + row.ToString(), "H" + row.ToString()].MergeCells = true;
            sheet["A" + row.ToString(), "H" + row.ToString()].Font.Bold = true;
            sheet["A" + row.ToString(), "H" + row.ToString()].VerticalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            sheet["A" + row.ToString(), "H" + row.ToString()].HorizontalAlignment = AlignCenter;

        }
        /// <summary>
        /// Writes five label/value rows from row to row+4: labels in A with A:D merged, values in E
        /// with E:H merged, all centered together at the end.
        /// </summary>
        public static void WriteGlassCuttingSummary(int row, string sheetSize, string glassName, string glassColor, int sheetCount, float efficiency, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            sheet.Cells[row, 1] = "Kích thước khổ kính";
            sheet.Cells[row + 1, 1] = "Tên kính";
            sheet.Cells[row + 2, 1] = "Màu kính";
            sheet.Cells[row + 3, 1] = "Số lượng khổ kính cắt";
            sheet.Cells[row + 4, 1] = " Hiệu suất cắt ";

            sheet.Cells[row, 5] = sheetSize;
            sheet.Cells[row + 1, 5] = glassName;
            sheet.Cells[row + 2, 5] = glassColor;
            sheet.Cells[row + 3, 5] = sheetCount;
            // Efficiency is a fraction: 0.8734 becomes 87.34 followed by " %", and the number
            // turns into text with the current culture's decimal separator.
            sheet.Cells[row + 4, 5] = Math.Round(100 * efficiency, 2) + " %";

            sheet["A" + row, "D" + row].MergeCells = true;
            sheet["A" + (row + 1), "D" + (row + 1)].MergeCells = true;
            sheet["A" + (row + 2), "D" + (row + 2)].MergeCells = true;
            sheet["A" + (row + 3), "D" + (row + 3)].MergeCells = true;
            sheet["A" + (row + 4), "D" + (row + 4)].MergeCells = true;

            sheet["E" + row, "H" + row].MergeCells = true;
            sheet["E" + (row + 1), "H" + (row + 1)].MergeCells = true;
            sheet["E" + (row + 2), "H" + (row + 2)].MergeCells = true;
            sheet["E" + (row + 3), "H" + (row + 3)].MergeCells = true;
            sheet["E" + (row + 4), "H" + (row + 4)].MergeCells = true;

            sheet["A" + row, "H" + (row + 4)].HorizontalAlignment = AlignCenter;
        }
        /// <summary>
        /// Merges a fixed 15-row block A:H from row to row+14; for row 20 that is A20:H34.
        /// </summary>
        public static void MergeBlankRows(int row, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            sheet["A" + row.ToString(), "H" + (row + 14).ToString()].MergeCells = true;
        }
        /// <summary>
        /// Page setup for the A–H layout: borders stop at column H while the font size reaches I,
        /// and unlike SetupPageLayout no column widths are set.
        /// </summary>
        public static void ApplyPageFrame(int lastRow, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            sheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlPortrait;
            sheet.PageSetup.PaperSize = Microsoft.Office.Interop.Excel.XlPaperSize.xlPaperA4;
            sheet["A1", "H" + lastRow.ToString()].Borders.LineStyle = 1;
            sheet["A1", "I" + lastRow.ToString()].Font.Size = 12;
        }
        /// <summary>
        /// Six-column form of WriteCompanyHeader: project name in A4, building in B4 merged to E4,
        /// profile in F4, and the address line merged across A5:F5; B3:E3 is merged but not filled.
        /// </summary>
        public static void WriteCompactCompanyHeader(Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            BravaTia.ThongsoTable.ProjectInfo project = BravaTia.A_formchinh.MainWindow.currentProject;
            string projectName = project.ProjectName;
            string buildingName = project.BuildingName;

            string colorName = BravaTia.ConversionHelpers.GetColorName(project.ProfileColor);
            string address = project.Address;
            string phone = "'" + project.Phone;
            string profileName = BravaTia.ProjectSettings.ProfileName;

            sheet.Cells[4, 1] = projectName;
            sheet.Cells[4, 2] = buildingName;
            sheet.Cells[4, 6] = profileName;
            sheet.Cells[5, 1] = "Địa chỉ : " + address + "      Điện thoại : " + phone;
            sheet["B3", "E3"].MergeCells = true;
            sheet["B4", "E4"].MergeCells = true;
            sheet["A5", "F5"].MergeCells = true;
            sheet["A3", "F4"].HorizontalAlignment = AlignCenter;
            sheet["A3", "F3"].Font.Bold = true;
            sheet["A5", "F5"].HorizontalAlignment = AlignCenter;
            sheet["A5", "F5"].Font.Italic = true;
        }
        /// <summary>
        /// Writes one priced line into A–F with no merges; A keeps its default alignment while B:F
        /// is centered, and only the area in D gets a two-decimal format.
        /// </summary>
        public static void WriteLineItemRow(string itemName, string size, string quantity, string area, string unitPrice, string amount, int pRow, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            sheet.Cells[pRow, 1] = itemName;
            sheet.Cells[pRow, 2] = size;
            sheet.Cells[pRow, 3] = quantity;
            sheet.Cells[pRow, 4] = area;
            sheet.Cells[pRow, 5] = unitPrice;
            sheet.Cells[pRow, 6] = amount;
            sheet["B" + pRow.ToString(), "F" + pRow.ToString()].HorizontalAlignment = AlignCenter;

            sheet["D" + pRow.ToString(), "D" + pRow.ToString()].NumberFormat = "0.00";
        }
        public static void WriteFullWidthSection(string title, int pRow, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            sheet.Cells[pRow, 1] = title;
            sheet["A" + pRow.ToString(), "F" + pRow.ToString()].MergeCells = true;
            sheet["A" + pRow.ToString(), "F" + pRow.ToString()].HorizontalAlignment = AlignCenter;
            sheet["A" + pRow.ToString(), "F" + pRow.ToString()].Font.Bold = true;
        }
        /// <summary>
        /// Totals row for the six-column list: label in A, area under D, amount under F, with B:C
        /// merged and empty; unlike WriteTotalRow the area is written without rounding.
        /// </summary>
        public static void WriteSummaryTotals(float totalArea, float totalAmount, int pRow, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            sheet.Cells[pRow, 1] = "Tổng cộng";
            sheet.Cells[pRow, 4] = totalArea;
            sheet.Cells[pRow, 6] = totalAmount;
            sheet["B" + pRow.ToString(), "C" + pRow.ToString()].MergeCells = true;
            sheet["B" + pRow.ToString(), "F" + pRow.ToString()].HorizontalAlignment = AlignCenter;
        }
        public static void WriteDateFooter(int row, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            // Tạo đối tượng DateTime với ngày giờ hiện tại
            System.DateTime now = System.DateTime.Now;
            // Invariant culture keeps "/" as the separator, so the split yields exactly three
            // parts, and day and month stay two digits, so the fifth day gives "05".
            string[] parts = now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture).Split('/');
            string day = parts[0];
            string month = parts[1];
            string year = parts[2];

            // Tạo chuỗi ngày tháng năm
            string dateText = $"Ngày {day} Tháng {month} Năm {year}";
            // A:F is merged and the merged cell keeps only A's contents, so the text goes in A.
            sheet.Cells[row, 1] = dateText;
            sheet["A" + row.ToString(), "F" + row.ToString()].MergeCells = true;
            sheet["A" + row.ToString(), "F" + row.ToString()].Font.Italic = true;
            // Right-aligned across A:F, unlike the centered rows elsewhere in this layout.
            sheet["A" + row.ToString(), "F" + row.ToString()].HorizontalAlignment = AlignRight;
            sheet["A" + row.ToString(), "F" + row.ToString()].Font.Size = 12;
        }
        /// <summary>
        /// Fills two rows: three bold captions in A, B (merged B:D) and E (merged E:F), and under
        /// each a placeholder in the same merged cells, all centered at size 12.
        /// </summary>
        public static void WriteSignatureTable(int row, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            sheet.Cells[row, 1] = "Người lập phiếu";
            sheet.Cells[row, 2] = "Kế toán";
            sheet.Cells[row, 5] = "Giám đốc";
            sheet.Cells[row + 1, 1] = "(Ký, họ tên)";
            sheet.Cells[row + 1, 2] = "(Ký, họ tên)";
            sheet.Cells[row + 1, 5] = "(Ký, họ tên)";
            sheet["B" + row, "D" + row].MergeCells = true;
            sheet["E" + row, "F" + row].MergeCells = true;
            sheet["B" + (row + 1), "D" + (row + 1)].MergeCells = true;
            sheet["E" + (row + 1), "F" + (row + 1)].MergeCells = true;
            sheet["A" + row, "F" + (row + 1)].HorizontalAlignment = AlignCenter;
            sheet["A" + row, "F" + row].Font.Bold = true;
            sheet["A" + row, "F" + (row + 1)].Font.Size = 12;
        }
    }
}
