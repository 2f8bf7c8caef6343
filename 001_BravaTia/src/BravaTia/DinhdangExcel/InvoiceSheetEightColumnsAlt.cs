/*
 * Alternate eight-column layout running through column H, built with the same Excel interop calls
 * and shared project state as the other writers. The header reads
 * A_formchinh.MainWindow.currentProject, so that project must be set first. The remaining methods
 * write only at the caller's row and leave the order of rows to the caller. Item, total, date and
 * signature rows all span A to H, and each value goes into the first cell of its merge group so
 * the merge keeps it.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Globalization;

namespace BravaTia.DinhdangExcel
{
    public class InvoiceSheetEightColumnsAlt
    {
        /// <summary>
        /// Writes the project name and building name to A4 and D4, the first cells of A:C and D:F.
        /// The G:H group is merged in rows 3 and 4 but left empty, and row 5 carries the address
        /// and phone across A:H.
        /// </summary>
        public static void WriteCompanyHeader(_Worksheet pSheet)
        {
            var project = A_formchinh.MainWindow.currentProject;
            string Chinhanh_CUNG_NHap__BLG_GUI = project.ProjectName;
            string Chinhanh_XUAT__Nguon_BLG = project.BuildingName;
            ConversionHelpers.GetColorName(project.ProfileColor);

            string DiaChi = project.Address;
            // The apostrophe prefix keeps the phone as text in Excel, so leading zeros survive.
            string dienthoai = "'" + project.Phone;

            pSheet.Cells[4, 1] = (Chinhanh_CUNG_NHap__BLG_GUI);
            pSheet.Cells[4, 4] = (Chinhanh_XUAT__Nguon_BLG);


            pSheet.Cells[5, 1] = "Địa chỉ : " + DiaChi
                                      + "      Điện thoại : " + dienthoai;

            pSheet.Range["A3", "C3"].MergeCells = true;
            pSheet.Range["D3", "F3"].MergeCells = true;
            pSheet.Range["G3", "H3"].MergeCells = true;

            pSheet.Range["A4", "C4"].MergeCells = true;
            pSheet.Range["D4", "F4"].MergeCells = true;
            pSheet.Range["G4", "H4"].MergeCells = true;



            pSheet.Range["A5", "H5"].MergeCells = true;
            pSheet.Range["A3", "H4"].HorizontalAlignment = 3;
            pSheet.Range["A5", "H5"].HorizontalAlignment = 3;

            pSheet.Range["A3", "H3"].Font.Bold = true;
            pSheet.Range["A5", "H5"].Font.Italic = true;
        }
        /// <summary>
        /// Puts pTieude in A and merges A:H, centered and bold.
        /// </summary>
        public static void WriteMergedTitleRow(string pTieude, int pRow, _Worksheet pSheet)
        {
            pSheet.Cells[pRow, 1] = pTieude;
            pSheet.Range["A" + pRow.ToString(), "H" + pRow.ToString()].MergeCells = true;
            pSheet.Range["A" + pRow.ToString(), "H" + pRow.ToString()].HorizontalAlignment = 3;
            pSheet.Range["A" + pRow.ToString(), "H" + pRow.ToString()].Font.Bold = true;
        }
        /// <summary>
        /// Writes an item line: the code in the B:D merge, then pSoluong, pColumn6, pDongia and
        /// pThanhtien in E, F, G and H.
        /// </summary>
        public static void WriteItemRowWithCode(string pSTT, string pmaPhukien, string pSoluong, string pColumn6
                                            , string pDongia, string pThanhtien
                                            , int pRow, _Worksheet pSheet)
        {
            pSheet.Cells[pRow, 1] = (pSTT);
            pSheet.Cells[pRow, 2] = (pmaPhukien);
            pSheet.Cells[pRow, 5] = (pSoluong);
            pSheet.Cells[pRow, 6] = (pColumn6);
            pSheet.Cells[pRow, 7] = (pDongia);
            pSheet.Cells[pRow, 8] = (pThanhtien);
            pSheet.Range["B" + pRow.ToString(), "D" + pRow.ToString()].MergeCells = true;

            // Column A uses alignment code 1, not the centering code 3 applied to E:H.
            pSheet.Range["A" + pRow.ToString()].HorizontalAlignment = 1;
            pSheet.Range["E" + pRow.ToString(), "H" + pRow.ToString()].HorizontalAlignment = 3;
            // "#,###" also covers the quantity column E, so a quantity of 2.5 displays as 3 and 0
            // displays as an empty cell.
            pSheet.Range["E" + pRow.ToString(), "H" + pRow.ToString()].NumberFormat = "#,###";


        }
        /// <summary>
        /// Writes only the amount total, in H under the pThanhtien column. The label sits in the
        /// A:D merge, and E:G is merged but left empty.
        /// </summary>
        public static void WriteTotalRow(double pTongthanhtien, int pRow, _Worksheet pSheet)
        {
            pSheet.Cells[pRow, 1] = "Tổng cộng";
            pSheet.Cells[pRow, 8] = pTongthanhtien;

            pSheet.Range["A" + pRow.ToString(), "D" + pRow.ToString()].MergeCells = true;
            pSheet.Range["E" + pRow.ToString(), "G" + pRow.ToString()].MergeCells = true;

            pSheet.Range["A" + pRow.ToString(), "H" + pRow.ToString()].HorizontalAlignment = 3;
            pSheet.Range["H" + pRow.ToString()].NumberFormat = "#,###";
        }
        /// <summary>
        /// The date text goes in A, the first cell of the A:H merge, unlike the other two layouts.
        /// </summary>
        public static void WriteDateRow(int pRow, _Worksheet pSheet)
        {
            // Formatting with the invariant culture keeps "/" in the text, which Split('/') needs
            // to yield day, month and year; for example, day 7 gives "07".
            DateTime now = DateTime.Now;
            String[] parts = now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture).Split('/');

            string day = parts[0];
            string month = parts[1];
            string year = parts[2];
            string dateText = "Ngày " + day + " Tháng " + month + " Năm " + year;
            pSheet.Cells[pRow, 1] = dateText;
            pSheet.Range["A" + pRow.ToString(), "H" + pRow.ToString()].MergeCells = true;
            pSheet.Range["A" + pRow.ToString(), "H" + pRow.ToString()].Font.Italic = true;
            pSheet.Range["A" + pRow.ToString(), "H" + pRow.ToString()].HorizontalAlignment = 4;
            pSheet.Range["A" + pRow.ToString(), "H" + pRow.ToString()].Font.Size = 12;

        }
        /// <summary>
        /// Two-row signature block with labels in A, C and F, whose last group runs F:H to cover
        /// the full width. Row pRow + 1 is overwritten as well.
        /// </summary>
        public static void WriteSignatureRow(int pRow
                                            , _Worksheet pSheet)
        {
            //Người lập Phieu
            pSheet.Cells[pRow, 1] = "Người lập phiếu";
            pSheet.Cells[pRow, 3] = "Kế toán";
            pSheet.Cells[pRow, 6] = "Giám đốc";

            pSheet.Cells[pRow + 1, 1] = "(Ký, họ tên)";
            pSheet.Cells[pRow + 1, 3] = "(Ký, họ tên)";
            pSheet.Cells[pRow + 1, 6] = "(Ký, họ tên)";



            pSheet.Range["A" + pRow.ToString(), "B" + pRow.ToString()].MergeCells = true;
            pSheet.Range["C" + pRow.ToString(), "E" + pRow.ToString()].MergeCells = true;
            pSheet.Range["F" + pRow.ToString(), "H" + pRow.ToString()].MergeCells = true;

            pSheet.Range["A" + (pRow + 1).ToString(), "B" + (pRow + 1).ToString()].MergeCells = true;
            pSheet.Range["C" + (pRow + 1).ToString(), "E" + (pRow + 1).ToString()].MergeCells = true;
            pSheet.Range["F" + (pRow + 1).ToString(), "H" + (pRow + 1).ToString()].MergeCells = true;


            // Both rows are centered and sized 12; only the label row is bold.
            pSheet.Range["A" + pRow.ToString(), "H" + (pRow + 1).ToString()].HorizontalAlignment = 3;
            pSheet.Range["A" + pRow.ToString(), "H" + pRow.ToString()].Font.Bold = true;
            pSheet.Range["A" + pRow.ToString(), "H" + (pRow + 1).ToString()].Font.Size = 12;
        }
    }
}
