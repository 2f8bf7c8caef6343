/*
 * Static helpers that lay out a printed form in columns A to H of an Excel worksheet through
 * Interop: a title in rows 1–2, project details in rows 3–5, then section headings, item lines, a
 * total, a date and a signature block at rows the caller picks. Each method writes values into
 * cells first, then merges ranges and sets alignment and fonts. The methods keep no row counter,
 * so the caller must pass row numbers that do not overlap. WriteHeaderInfo is the only one that
 * reads outside state: the current project on the main window and ProjectSettings.ProfileName.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Microsoft.Office.Interop.Excel;

namespace BravaTia.DinhdangExcel
{
    public class ExcelSheetWriter
    {
        public static void WriteTitle(string title, _Worksheet sheet)
        {
            // The title goes in A1, which becomes the visible top-left cell of the A1:H2 merge
            // made below.
            sheet.Cells[1, 1] = title;
            sheet.Range["A1", "H2"].MergeCells = true;
            sheet.Range["A1", "H2"].Font.Bold = true;
            sheet.Range["A1", "H2"].VerticalAlignment = XlHAlign.xlHAlignCenter;
            sheet.Range["A1", "H2"].HorizontalAlignment = 3;
        }

        public static void WriteHeaderInfo(_Worksheet sheet)
        {
            ThongsoTable.ProjectInfo tbl = A_formchinh.MainWindow.currentProject;

            string tenkh = tbl.ProjectName;
            string buildingName = tbl.BuildingName;
            ConversionHelpers.GetColorName(tbl.ProfileColor);
            string diachi = tbl.Address;                // Địa chỉ
            // A leading apostrophe makes Excel keep the phone number as text, so leading zeros are
            // not dropped.
            string dt3 = "'" + tbl.Phone;

            // Row 4 is split below into three merged blocks, A–C, D–F and G–H, and columns 1, 4
            // and 7 are the top-left cells of those blocks.
            sheet.Cells[4, 1] = tenkh;
            sheet.Cells[4, 4] = buildingName;
            sheet.Cells[4, 7] = ProjectSettings.ProfileName;

            sheet.Cells[5, 1] = "Địa chỉ : " + diachi + "      Điện thoại : " + dt3;

            // Row 3 gets the same three-block layout as row 4 and is made bold, but this method
            // writes nothing into it.
            sheet.Range["A3", "C3"].MergeCells = true;        // Merge cells
            sheet.Range["D3", "F3"].MergeCells = true;        // Merge cells
            sheet.Range["G3", "H3"].MergeCells = true;        // Merge cells
            sheet.Range["A4", "C4"].MergeCells = true;        // Merge cells
            sheet.Range["D4", "F4"].MergeCells = true;        // Merge cells
            sheet.Range["G4", "H4"].MergeCells = true;        // Merge cells
            sheet.Range["A5", "H5"].MergeCells = true;        // Merge cells

            sheet.Range["A3", "H4"].HorizontalAlignment = 3;
            sheet.Range["A5", "H5"].HorizontalAlignment = 3;

            sheet.Range["A3", "H3"].Font.Bold = true;
            sheet.Range["A5", "H5"].Font.Italic = true;
        }

        /// <summary>
        /// Writes one heading that is merged, centred and bolded across the full A–H width of the
        /// given row.
        /// </summary>
        public static void WriteSectionRow(string sectionTitle, int pRow, _Worksheet sheet)
        {
            sheet.Cells[pRow, 1] = sectionTitle;
            sheet.Range["A" + pRow.ToString(), "H" + pRow.ToString()].MergeCells = true;        // Merge cells
            sheet.Range["A" + pRow.ToString(), "H" + pRow.ToString()].HorizontalAlignment = 3;
            sheet.Range["A" + pRow.ToString(), "H" + pRow.ToString()].Font.Bold = true;
        }

        /// <summary>
        /// The values are laid out as A number, B–D description (merged), E unit, F quantity, G
        /// unit price and H amount.
        /// </summary>
        public static void WriteItemRow(string number, string description, string unit, string quantity, string unitPrice, string amount, int pRow, _Worksheet sheet)
        {
            sheet.Cells[pRow, 1] = number;
            sheet.Cells[pRow, 2] = description;
            sheet.Cells[pRow, 5] = unit;
            sheet.Cells[pRow, 6] = quantity;
            sheet.Cells[pRow, 7] = unitPrice;
            sheet.Cells[pRow, 8] = amount;

            sheet.Range["B" + pRow.ToString(), "D" + pRow.ToString()].MergeCells = true;    // Merge cells

            // Passing Type.Missing as the second corner makes the range the single cell A of this
            // row.
            sheet.Range["A" + pRow.ToString(), Type.Missing].HorizontalAlignment = 3;

            sheet.Range["E" + pRow.ToString(), "H" + pRow.ToString()].HorizontalAlignment = 3;
            // The "#,###" format adds group separators to numbers, so 1234567 shows as 1,234,567
            // with the locale's separator, and a zero shows as an empty cell.
            sheet.Range["E" + pRow.ToString(), "H" + pRow.ToString()].NumberFormat = "#,###";

        }

        /// <summary>
        /// The label is merged over A–D, the quantity total goes in F and the amount total in H.
        /// </summary>
        public static void WriteTotalRow(float totalQuantity, float totalAmount, int pRow, _Worksheet sheet)
        {
            sheet.Cells[pRow, 1] = "Tổng cộng";
            sheet.Cells[pRow, 6] = totalQuantity;
            sheet.Cells[pRow, 8] = totalAmount;
            sheet.Range["A" + pRow.ToString(), "D" + pRow.ToString()].MergeCells = true;

            sheet.Range["A" + pRow.ToString(), "H" + pRow.ToString()].HorizontalAlignment = 3;

            // Only the amount in H gets the thousands format; the quantity in F keeps Excel's
            // default format.
            sheet.Range["H" + pRow.ToString(), Type.Missing].NumberFormat = "#,###";
        }

        public static void WriteDateRow(int row, _Worksheet sheet)
        {
            DateTime now = DateTime.Now;
            // The invariant culture keeps '/' as the separator whatever the machine's locale, so
            // Split always yields day, month and year in that order. For example, day 7 of month 9
            // gives the parts "07" and "09", zero-padded.
            string[] parts = now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture).Split('/');
            string day = parts[0];
            string month = parts[1];
            string year = parts[2];
            string text = "Ngày " + day + " Tháng " + month + " Năm " + year;
            // The whole row is merged from A to H and a merge keeps only its top-left cell, so the
            // text goes in A; alignment 4 is right.
            sheet.Cells[row, 1] = text;

            sheet.Range["A" + row.ToString(), "H" + row.ToString()].MergeCells = true;
            sheet.Range["A" + row.ToString(), "H" + row.ToString()].Font.Italic = true;
            sheet.Range["A" + row.ToString(), "H" + row.ToString()].HorizontalAlignment = 4;
            sheet.Range["A" + row.ToString(), "H" + row.ToString()].Font.Size = 12;
        }

        /// <summary>
        /// Fills two rows: the titles in the given row and a "(Ký, họ tên)" line in the row below
        /// it. Both rows are merged into the same blocks, A–B, C–E and F–H. Columns 1, 3 and 6 are
        /// the top-left cells of those blocks, so the text stays visible after the merge.
        /// </summary>
        public static void WriteSignatureRow(int row, Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            sheet.Cells[row, 1] = "Người lập phiếu";
            sheet.Cells[row, 3] = "Kế toán";
            sheet.Cells[row, 6] = "Giám đốc";
            sheet.Cells[row + 1, 1] = "(Ký, họ tên)";
            sheet.Cells[row + 1, 3] = "(Ký, họ tên)";
            sheet.Cells[row + 1, 6] = "(Ký, họ tên)";

            sheet.Range["A" + row.ToString(), "B" + row.ToString()].MergeCells = true;
            sheet.Range["C" + row.ToString(), "E" + row.ToString()].MergeCells = true;
            sheet.Range["F" + row.ToString(), "H" + row.ToString()].MergeCells = true;

            sheet.Range["A" + (row + 1).ToString(), "B" + (row + 1).ToString()].MergeCells = true;
            sheet.Range["C" + (row + 1).ToString(), "E" + (row + 1).ToString()].MergeCells = true;
            sheet.Range["F" + (row + 1).ToString(), "H" + (row + 1).ToString()].MergeCells = true;

            sheet.Range["A" + row.ToString(), "H" + (row + 1).ToString()].HorizontalAlignment = 3;
            sheet.Range["A" + row.ToString(), "H" + row.ToString()].Font.Bold = true;
            sheet.Range["A" + row.ToString(), "H" + (row + 1).ToString()].Font.Size = 12;
        }
    }
}
