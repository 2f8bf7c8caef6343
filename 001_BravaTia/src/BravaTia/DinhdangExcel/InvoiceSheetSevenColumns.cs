/*
 * Writes a seven-column (A to G) layout through Excel interop: header, title, item, total, date
 * and signature rows. The header reads A_formchinh.MainWindow.currentProject, which must be set
 * first, while the other methods write at whatever row the caller gives. Item rows compute the
 * line amount with a worksheet formula rather than taking it from the caller. The total row, by
 * contrast, receives values the caller has already summed.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Globalization;

namespace BravaTia.DinhdangExcel
{
    public class InvoiceSheetSevenColumns
    {
        /// <summary>
        /// Row 4 holds the project name in A (A:C), the building name in D (D:E) and a fixed
        /// literal in F (F:G). Row 5 spans A:G with the address and phone.
        /// </summary>
        public static void WriteCompanyHeader(_Worksheet pSheet)
        {
            var project = A_formchinh.MainWindow.currentProject;
            string ChinhanhNhap = project.ProjectName;
            string Ten_Nguoi_tao_Phieu = project.BuildingName;
            ConversionHelpers.GetColorName(project.ProfileColor);

            string DiaChi = project.Address;
            // The apostrophe prefix stores the phone as text, keeping leading zeros.
            string dienthoai = "'" + project.Phone;

            pSheet.Cells[4, 1] = (ChinhanhNhap);
            pSheet.Cells[4, 4] = (Ten_Nguoi_tao_Phieu);
            pSheet.Cells[4, 6] = "Kin Long";


            pSheet.Cells[5, 1] = "Địa chỉ : " + DiaChi
                                      + "      Điện thoại : " + dienthoai;

            pSheet.Range["A3", "C3"].MergeCells = true;
            pSheet.Range["D3", "E3"].MergeCells = true;
            pSheet.Range["F3", "G3"].MergeCells = true;

            pSheet.Range["A4", "C4"].MergeCells = true;
            pSheet.Range["D4", "E4"].MergeCells = true;
            pSheet.Range["F4", "G4"].MergeCells = true;



            pSheet.Range["A5", "G5"].MergeCells = true;
            pSheet.Range["A3", "G4"].HorizontalAlignment = 3;
            pSheet.Range["A5", "G5"].HorizontalAlignment = 3;

            pSheet.Range["A3", "G3"].Font.Bold = true;
            pSheet.Range["A5", "G5"].Font.Italic = true;



        }
        /// <summary>
        /// Writes the title in A and merges A:G, centered and bold.
        /// </summary>
        public static void WriteMergedTitleRow(string pTieude, int pRow, _Worksheet pSheet)
        {
            pSheet.Cells[pRow, 1] = pTieude;
            pSheet.Range["A" + pRow.ToString(), "G" + pRow.ToString()].MergeCells = true;
            pSheet.Range["A" + pRow.ToString(), "G" + pRow.ToString()].HorizontalAlignment = 3;
            pSheet.Range["A" + pRow.ToString(), "G" + pRow.ToString()].Font.Bold = true;
        }
        /// <summary>
        /// Writes the code in B, the name in the C:D merge, the quantity in E and the price in F. G
        /// gets a formula, so Excel computes the amount itself.
        /// </summary>
        public static void WriteItemRow(string pSTT, string pmaPhukien
                                                    , string pTenPhukien, string pSoluong, string pDongia
                                                    , string pThanhtien, int pRow, _Worksheet pSheet)
        {
            pSheet.Cells[pRow, 1] = (pSTT);
            pSheet.Cells[pRow, 2] = (pmaPhukien);
            pSheet.Cells[pRow, 3] = (pTenPhukien);
            pSheet.Cells[pRow, 5] = (pSoluong);
            pSheet.Cells[pRow, 6] = (pDongia);
            var quantityCell = "E" + pRow.ToString();
            var priceCell = "F" + pRow.ToString();

            // For pRow 8 this writes =(E8*F8). The result depends on E and F holding numbers, and
            // it recalculates if either cell is later edited.
            pSheet.Cells[pRow, 7] = "=(" + quantityCell + "*" + priceCell + ")";
            pSheet.Range["C" + pRow.ToString(), "D" + pRow.ToString()].MergeCells = true;

            pSheet.Range["A" + pRow.ToString()].HorizontalAlignment = 3;
            pSheet.Range["E" + pRow.ToString(), "G" + pRow.ToString()].HorizontalAlignment = 3;
            // Anchored at F8, the format range re-covers F and G of every row from 8 to pRow on
            // each call. "#,###" shows 0 as an empty cell and 1500 as 1,500.
            pSheet.Range["F8", "G" + pRow.ToString()].NumberFormat = "#,###";


        }
        /// <summary>
        /// Total quantity goes to E and total amount to G, matching the item columns, and F stays
        /// empty. The label sits in A:B, with C:D merged but left empty.
        /// </summary>
        public static void WriteTotalRow(float pTongsoluong
                              , float pTongthanhtien, int pRow, _Worksheet pSheet)
        {
            pSheet.Cells[pRow, 1] = "Tổng cộng";
            pSheet.Cells[pRow, 5] = pTongsoluong;
            pSheet.Cells[pRow, 7] = pTongthanhtien;

            pSheet.Range["A" + pRow.ToString(), "B" + pRow.ToString()].MergeCells = true;
            pSheet.Range["C" + pRow.ToString(), "D" + pRow.ToString()].MergeCells = true;

            pSheet.Range["A" + pRow.ToString(), "G" + pRow.ToString()].HorizontalAlignment = 3;
            pSheet.Range["G" + pRow.ToString()].NumberFormat = "#,###";
        }
        public static void WriteDateRow(int pRow, _Worksheet pSheet)
        {
            DateTime now = DateTime.Now;
            // The invariant culture keeps "/" as the separator that Split('/') depends on to get
            // three parts.
            String[] parts = now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture).Split('/');

            string day = parts[0];
            string month = parts[1];
            string year = parts[2];
            string dateText = "Ngày " + day + " Tháng " + month + " Năm " + year;
            // The date sits in D, the first cell of the D:G merge, which is then right aligned
            // with code 4.
            pSheet.Cells[pRow, 4] = dateText;
            pSheet.Range["D" + pRow.ToString(), "G" + pRow.ToString()].MergeCells = true;
            pSheet.Range["D" + pRow.ToString(), "G" + pRow.ToString()].Font.Italic = true;
            pSheet.Range["D" + pRow.ToString(), "G" + pRow.ToString()].HorizontalAlignment = 4;
            pSheet.Range["D" + pRow.ToString(), "G" + pRow.ToString()].Font.Size = 12;

        }
        /// <summary>
        /// Labels go to A (A:C merge), D (unmerged) and E (E:G merge), with "(Ký, họ tên)" under
        /// each in row pRow + 1.
        /// </summary>
        public static void WriteSignatureRow(int pRow
                                            , _Worksheet pSheet)
        {
            //Người lập Phieu
            pSheet.Cells[pRow, 1] = "Người lập phiếu";
            pSheet.Cells[pRow, 4] = "Kế toán";
            pSheet.Cells[pRow, 5] = "Giám đốc";

            pSheet.Cells[pRow + 1, 1] = "(Ký, họ tên)";
            pSheet.Cells[pRow + 1, 4] = "(Ký, họ tên)";
            pSheet.Cells[pRow + 1, 5] = "(Ký, họ tên)";

            pSheet.Range["A" + pRow.ToString(), "C" + pRow.ToString()].MergeCells = true;
            pSheet.Range["E" + pRow.ToString(), "G" + pRow.ToString()].MergeCells = true;

            pSheet.Range["A" + (pRow + 1).ToString(), "C" + (pRow + 1).ToString()].MergeCells = true;
            pSheet.Range["E" + (pRow + 1).ToString(), "G" + (pRow + 1).ToString()].MergeCells = true;


            // Both rows are centered and sized 12; only the label row is bold.
            pSheet.Range["A" + pRow.ToString(), "G" + (pRow + 1).ToString()].HorizontalAlignment = 3;
            pSheet.Range["A" + pRow.ToString(), "G" + pRow.ToString()].Font.Bold = true;
            pSheet.Range["A" + pRow.ToString(), "G" + (pRow + 1).ToString()].Font.Size = 12;
        }
    }
}
