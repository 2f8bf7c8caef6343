/*
 * Fills an eight-column worksheet (A to H, with some layouts stopping at G) with header, title,
 * item, total, date and signature rows through Excel interop. The header writers read shared
 * static state: the current project held by A_formchinh.MainWindow, and the profile name from
 * ProjectSettings. That state must be set before they run, or the project dereference fails. Every
 * other method takes a row number from the caller and writes only that row (two rows for
 * signatures), so the caller decides the order of rows and tracks the next free one. Each writer
 * puts a value into the first cell of a group and then merges the group, because a merge keeps
 * only the top-left value.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Globalization;

namespace BravaTia.DinhdangExcel
{
    public class InvoiceSheetEightColumns
    {
        /// <summary>
        /// Writes the project name, building name and pHeaderText into row 4 at columns A, C and F.
        /// These are the first cells of the A:B, C:E and F:H groups merged below. Row 3 gets the
        /// same groups, and row 5 spans A:H with the address and phone.
        /// </summary>
        public static void WriteCompanyHeader(_Worksheet pSheet, string pHeaderText)
        {
            var project = A_formchinh.MainWindow.currentProject;
            string Chinhanh_CUNG_NHap__BLG_GUI = project.ProjectName;
            string Chinhanh_XUAT__Nguon_BLG = project.BuildingName;
            ConversionHelpers.GetColorName(project.ProfileColor);

            string DiaChi = project.Address;
            // The leading apostrophe makes Excel store the phone as text, so leading zeros are
            // kept and the digits are not reformatted as a number.
            string dienthoai = "'" + project.Phone;


            pSheet.Cells[4, 1] = (Chinhanh_CUNG_NHap__BLG_GUI);
            pSheet.Cells[4, 3] = (Chinhanh_XUAT__Nguon_BLG);
            pSheet.Cells[4, 6] = (pHeaderText);


            pSheet.Cells[5, 1] = "Địa chỉ : " + DiaChi
                                      + "      Điện thoại : " + dienthoai;

            // Row 3 is merged, centered and bolded here but not filled, so its groups line up with
            // those of row 4.
            pSheet.Range["A3", "B3"].MergeCells = true;
            pSheet.Range["C3", "E3"].MergeCells = true;
            pSheet.Range["F3", "H3"].MergeCells = true;

            pSheet.Range["A4", "B4"].MergeCells = true;
            pSheet.Range["C4", "E4"].MergeCells = true;
            pSheet.Range["F4", "H4"].MergeCells = true;



            pSheet.Range["A5", "H5"].MergeCells = true;
            // Alignment code 3 is the centering value used throughout these layouts; rows 3 and 4
            // are set together through one range.
            pSheet.Range["A3", "H4"].HorizontalAlignment = 3;
            pSheet.Range["A5", "H5"].HorizontalAlignment = 3;

            pSheet.Range["A3", "H3"].Font.Bold = true;
            pSheet.Range["A5", "H5"].Font.Italic = true;



        }
        /// <summary>
        /// Writes pTieude into column A of pRow and merges A:H, so the text is centered and bold
        /// across the full width.
        /// </summary>
        public static void WriteMergedTitleRow(string pTieude, int pRow, _Worksheet pSheet)
        {
            pSheet.Cells[pRow, 1] = pTieude;
            pSheet.Range["A" + pRow.ToString(), "H" + pRow.ToString()].MergeCells = true;
            pSheet.Range["A" + pRow.ToString(), "H" + pRow.ToString()].HorizontalAlignment = 3;
            pSheet.Range["A" + pRow.ToString(), "H" + pRow.ToString()].Font.Bold = true;
        }


        /// <summary>
        /// Merges only the B:C and E:F pairs of pRow, the same pairs WriteItemRow merges, without
        /// writing any value.
        /// </summary>
        public static void MergeItemHeaderCells(int pRow, _Worksheet pSheet)
        {

            pSheet.Range["B" + pRow.ToString(), "C" + pRow.ToString()].MergeCells = true;
            pSheet.Range["E" + pRow.ToString(), "F" + pRow.ToString()].MergeCells = true;

        }
        /// <summary>
        /// Writes one item line with values in A, B, D, E, G and H. C and F stay empty because they
        /// become the second cells of the B:C and E:F merges.
        /// </summary>
        public static void WriteItemRow(string pSTT, string pmaPhukien, string pKihieu
                                        , string pColumn5, string pColumn7
                                       , string pSoluong, int pRow, _Worksheet pSheet)
        {
            pSheet.Cells[pRow, 1] = (pSTT);
            pSheet.Cells[pRow, 2] = (pmaPhukien);
            pSheet.Cells[pRow, 4] = (pKihieu);


            pSheet.Cells[pRow, 5] = (pColumn5);


            pSheet.Cells[pRow, 7] = (pColumn7);
            pSheet.Cells[pRow, 8] = (pSoluong);

            pSheet.Range["B" + pRow.ToString(), "C" + pRow.ToString()].MergeCells = true;
            pSheet.Range["E" + pRow.ToString(), "F" + pRow.ToString()].MergeCells = true;

            // Column B is left out of centering, so the B:C merge keeps the sheet's default
            // alignment.
            pSheet.Range["A" + pRow.ToString()].HorizontalAlignment = 3;
            pSheet.Range["D" + pRow.ToString(), "H" + pRow.ToString()].HorizontalAlignment = 3;




        }
        /// <summary>
        /// Same layout as WriteCompanyHeader but with groups A:C, D:F and G:H. Cell G4 gets
        /// ProjectSettings.ProfileName instead of a caller-given text.
        /// </summary>
        public static void WriteCompanyHeaderDefaultTitle(_Worksheet pSheet)
        {
            var project = A_formchinh.MainWindow.currentProject;
            string Chinhanh_CUNG_NHap__BLG_GUI = project.ProjectName;
            string Chinhanh_XUAT__Nguon_BLG = project.BuildingName;
            ConversionHelpers.GetColorName(project.ProfileColor);

            string DiaChi = project.Address;
            string dienthoai = "'" + project.Phone;

            string tenProfile = ProjectSettings.ProfileName;
            pSheet.Cells[4, 1] = (Chinhanh_CUNG_NHap__BLG_GUI);
            pSheet.Cells[4, 4] = (Chinhanh_XUAT__Nguon_BLG);
            pSheet.Cells[4, 7] = (tenProfile);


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
        /// Performs the same writes as WriteMergedTitleRow: text in A, with A:H merged, centered
        /// and bold.
        /// </summary>
        public static void WriteSectionTitle(string pTieude, int pRow, _Worksheet pSheet)
        {
            pSheet.Cells[pRow, 1] = pTieude;
            pSheet.Range["A" + pRow.ToString(), "H" + pRow.ToString()].MergeCells = true;
            pSheet.Range["A" + pRow.ToString(), "H" + pRow.ToString()].HorizontalAlignment = 3;
            pSheet.Range["A" + pRow.ToString(), "H" + pRow.ToString()].Font.Bold = true;
        }
        /// <summary>
        /// Writes a note across A:H. Row height 45 gives the note extra vertical room, and setting
        /// it through cell A changes the whole row. It uses alignment code 1 instead of the
        /// centering 3, in italics.
        /// </summary>
        public static void WriteNoteRow(string pTieude, int pRow, _Worksheet pSheet)
        {
            pSheet.Cells[pRow, 1] = pTieude;
            pSheet.Range["A" + pRow.ToString()].RowHeight = 45;

            pSheet.Range["A" + pRow.ToString(), "H" + pRow.ToString()].MergeCells = true;
            pSheet.Range["A" + pRow.ToString(), "H" + pRow.ToString()].HorizontalAlignment = 1;
            pSheet.Range["A" + pRow.ToString(), "H" + pRow.ToString()].Font.Italic = true;
        }
        /// <summary>
        /// Writes a compact item line. The description in B fills the B:E merge, so columns C to E
        /// are not written. pSoluong, pColumn7 and pColumn8 go to F, G and H and are centered along
        /// with A.
        /// </summary>
        public static void WriteItemRowCompact(string pSTT, string pDescription, string pSoluong, string pColumn7, string pColumn8, int pRow, _Worksheet pSheet)
        {
            pSheet.Cells[pRow, 1] = (pSTT);
            pSheet.Cells[pRow, 2] = (pDescription);


            pSheet.Cells[pRow, 6] = (pSoluong);


            pSheet.Cells[pRow, 7] = (pColumn7);
            pSheet.Cells[pRow, 8] = (pColumn8);

            pSheet.Range["B" + pRow.ToString(), "E" + pRow.ToString()].MergeCells = true;
            pSheet.Range["A" + pRow.ToString()].HorizontalAlignment = 3;
            pSheet.Range["F" + pRow.ToString(), "H" + pRow.ToString()].HorizontalAlignment = 3;

        }
        /// <summary>
        /// Header variant that stops at column G, matching the A-to-G width of the writers below.
        /// It uses groups A:B, C:E and F:G, with the profile name at F4.
        /// </summary>
        public static void WriteCompanyHeaderShortWidth(_Worksheet pSheet)
        {
            var project = A_formchinh.MainWindow.currentProject;
            string Chinhanh_CUNG_NHap__BLG_GUI = project.ProjectName;
            string Chinhanh_XUAT__Nguon_BLG = project.BuildingName;
            ConversionHelpers.GetColorName(project.ProfileColor);

            string DiaChi = project.Address;
            string dienthoai = "'" + project.Phone;

            string tenProfile = ProjectSettings.ProfileName;
            pSheet.Cells[4, 1] = (Chinhanh_CUNG_NHap__BLG_GUI);
            pSheet.Cells[4, 3] = (Chinhanh_XUAT__Nguon_BLG);
            pSheet.Cells[4, 6] = (tenProfile);


            pSheet.Cells[5, 1] = "Địa chỉ : " + DiaChi
                                      + "      Điện thoại : " + dienthoai;

            pSheet.Range["A3", "B3"].MergeCells = true;
            pSheet.Range["C3", "E3"].MergeCells = true;
            pSheet.Range["F3", "G3"].MergeCells = true;

            pSheet.Range["A4", "B4"].MergeCells = true;
            pSheet.Range["C4", "E4"].MergeCells = true;
            pSheet.Range["F4", "G4"].MergeCells = true;



            pSheet.Range["A5", "G5"].MergeCells = true;
            pSheet.Range["A3", "G4"].HorizontalAlignment = 3;
            pSheet.Range["A5", "G5"].HorizontalAlignment = 3;

            pSheet.Range["A3", "G3"].Font.Bold = true;
            pSheet.Range["A5", "G5"].Font.Italic = true;
        }
        /// <summary>
        /// Same as WriteMergedTitleRow, but merged only to column G.
        /// </summary>
        public static void WriteTitleRowToG(string pTieude, int pRow, _Worksheet pSheet)
        {
            pSheet.Cells[pRow, 1] = pTieude;
            pSheet.Range["A" + pRow.ToString(), "G" + pRow.ToString()].MergeCells = true;
            pSheet.Range["A" + pRow.ToString(), "G" + pRow.ToString()].HorizontalAlignment = 3;
            pSheet.Range["A" + pRow.ToString(), "G" + pRow.ToString()].Font.Bold = true;
        }

        /// <summary>
        /// Writes an item line with prices. pmaPhukien goes into the B:C merge, then pSoluong,
        /// pColumn5, pDongia and pThanhtien go to D, E, F and G.
        /// </summary>
        public static void WriteItemRowWithPrice(string pSTT, string pmaPhukien
                                             , string pSoluong, string pColumn5
                                             , string pDongia, string pThanhtien, int pRow, _Worksheet pSheet)
        {
            pSheet.Cells[pRow, 1] = (pSTT);
            pSheet.Cells[pRow, 2] = (pmaPhukien);
            pSheet.Cells[pRow, 4] = (pSoluong);


            pSheet.Cells[pRow, 5] = (pColumn5);
            pSheet.Cells[pRow, 6] = (pDongia);
            pSheet.Cells[pRow, 7] = (pThanhtien);




            pSheet.Range["B" + pRow.ToString(), "C" + pRow.ToString()].MergeCells = true;
            pSheet.Range["A" + pRow.ToString()].HorizontalAlignment = 3;
            pSheet.Range["D" + pRow.ToString(), "G" + pRow.ToString()].HorizontalAlignment = 3;
            // The format range is anchored at F8 and runs to the current row, so each call
            // re-applies "#,###" to F and G of every row from 8 through pRow. This format shows
            // 1234567 as 1,234,567 with the workbook's separators and shows 0 as an empty cell.
            pSheet.Range["F8", "G" + pRow.ToString()].NumberFormat = "#,###";
            // Column E gets its own "0.00" format, so 2.5 shows as 2.50; E lies outside the F:G
            // range, so the two formats do not overlap.
            pSheet.Range["E" + pRow.ToString()].NumberFormat = "0.00";




        }
        /// <summary>
        /// Writes totals under the WriteItemRowWithPrice columns: quantity in D, pTongcot5 in E and
        /// pTongthanhtien in G, with the label in the A:C merge. F gets nothing.
        /// </summary>
        public static void WriteTotalRowWithTax(float pTongsoluong, float pTongcot5,
                              float pTongthanhtien, int pRow, _Worksheet pSheet)
        {
            pSheet.Cells[pRow, 1] = "Tổng cộng";
            pSheet.Cells[pRow, 4] = pTongsoluong;
            pSheet.Cells[pRow, 5] = pTongcot5;
            pSheet.Cells[pRow, 7] = pTongthanhtien;

            pSheet.Range["A" + pRow.ToString(), "C" + pRow.ToString()].MergeCells = true;

            pSheet.Range["A" + pRow.ToString(), "G" + pRow.ToString()].HorizontalAlignment = 3;
            // Only G gets the thousands format here; D and E keep whatever format the sheet
            // already has.
            pSheet.Range["G" + pRow.ToString()].NumberFormat = "#,###";
        }
        /// <summary>
        /// Writes today's date as Vietnamese words into D and merges D:G. The merge is right
        /// aligned (code 4), italic and size 12.
        /// </summary>
        public static void WriteDateRow(int pRow, _Worksheet pSheet)
        {
            DateTime now = DateTime.Now;
            // The invariant culture keeps "/" as the separator in the formatted text. With a
            // culture whose date separator differs, Split('/') would return a single part and
            // parts[1] would throw. For day 5 of month 3, the parts are "05" and "03".
            String[] parts = now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture).Split('/');

            string day = parts[0];
            string month = parts[1];
            string year = parts[2];
            string dateText = "Ngày " + day + " Tháng " + month + " Năm " + year;
            pSheet.Cells[pRow, 4] = dateText;
            pSheet.Range["D" + pRow.ToString(), "G" + pRow.ToString()].MergeCells = true;
            pSheet.Range["D" + pRow.ToString(), "G" + pRow.ToString()].Font.Italic = true;
            pSheet.Range["D" + pRow.ToString(), "G" + pRow.ToString()].HorizontalAlignment = 4;
            pSheet.Range["D" + pRow.ToString(), "G" + pRow.ToString()].Font.Size = 12;

        }
        /// <summary>
        /// Writes three role labels, and "(Ký, họ tên)" beneath them in the next row, at columns A,
        /// C and F. These are the first cells of the A:B, C:E and F:G merges, so row pRow + 1 is
        /// overwritten too.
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
            pSheet.Range["F" + pRow.ToString(), "G" + pRow.ToString()].MergeCells = true;

            pSheet.Range["A" + (pRow + 1).ToString(), "B" + (pRow + 1).ToString()].MergeCells = true;
            pSheet.Range["C" + (pRow + 1).ToString(), "E" + (pRow + 1).ToString()].MergeCells = true;
            pSheet.Range["F" + (pRow + 1).ToString(), "G" + (pRow + 1).ToString()].MergeCells = true;

            // Both rows are centered and sized 12, but only the label row is bold.
            pSheet.Range["A" + pRow.ToString(), "G" + (pRow + 1).ToString()].HorizontalAlignment = 3;
            pSheet.Range["A" + pRow.ToString(), "G" + pRow.ToString()].Font.Bold = true;
            pSheet.Range["A" + pRow.ToString(), "G" + (pRow + 1).ToString()].Font.Size = 12;
        }
    }
}
