/*
 * Builds a sheet across columns A to K: a title merged over A1:K2, full-width section lines,
 * eleven-column item rows with rounding and number formats, a bordered contact block and a two-row
 * signature area. Each method writes at the row it is given and returns nothing. The caller must
 * therefore advance its own row counter by the rows each call uses.
 */
using System;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;

namespace BravaTia.DinhdangExcel
{
    public class ExcelSectionWriter
    {

        /// <summary>
        /// The title claims rows 1 and 2 in full, across columns A to K.
        /// </summary>
        public static void WriteReportTitle(string title, _Worksheet sheet)
        {


            sheet.Cells[1, 1] = title;
            sheet["A1", "K2"].MergeCells = true;
            sheet["A1", "K2"].Font.Bold = true;
            sheet["A1", "K2"].Font.Size = 16;
            sheet["A1", "K2"].VerticalAlignment = XlHAlign.xlHAlignCenter;
            sheet["A1", "K2"].HorizontalAlignment = 3;
        }

        /// <summary>
        /// alignment goes straight to Excel as a HorizontalAlignment code; bold is only ever
        /// switched on, so false keeps whatever font the row already had.
        /// </summary>
        public static void WriteSectionLine(string text, bool bold, int alignment, int row, _Worksheet sheet)
        {

            sheet.Cells[row, 1] = text;
            sheet["A" + row.ToString(), "K" + row.ToString()].MergeCells = true;
            sheet["A" + row.ToString(), "K" + row.ToString()].HorizontalAlignment = alignment;
            if (bold)
            {
                sheet["A" + row.ToString(), "K" + row.ToString()].Font.Bold = true;
            }
        }
        /// <summary>
        /// Width and height go in as text via ToString, while areas, quantity and money go in as
        /// numbers so the number formats below apply to them.
        /// </summary>
        public static void WriteItemRow(string  pSTT, string pKihieu, string description, float width, float pcao, float area, int quantity, float totalArea, float unitPrice, float amount, float total, int row, _Worksheet sheet  )
        {

            sheet.Cells[row, 1] = pSTT;
            sheet.Cells[row, 2] = pKihieu;
            sheet.Cells[row, 3] = description;    
            sheet.Cells[row, 4] = width.ToString();
            sheet.Cells[row, 5] = pcao.ToString();
            // Area and total area keep two decimals, e.g. 1.23456 becomes 1.23.
            sheet.Cells[row, 6] = Math.Round(area,2);
            sheet.Cells[row, 7] = quantity;
            sheet.Cells[row, 8] = Math.Round(totalArea,2);
            sheet.Cells[row, 9] = unitPrice;
            // Math.Round rounds halves to even by default, so 1234.5 is written as 1234 and 1235.5
            // as 1236.
            sheet.Cells[row, 10] = Math.Round(amount,0);
            sheet.Cells[row, 11] = Math.Round(total,0);
            sheet["A" + row.ToString(), "K" + row.ToString()].VerticalAlignment = XlHAlign.xlHAlignCenter;
            sheet["A" + row.ToString(), "K" + row.ToString()].HorizontalAlignment = 3;
            // Runs after the row-wide alignment so that the description column alone gets code 1
            // instead of 3.
            sheet["C" + row.ToString(), Type.Missing].HorizontalAlignment = 1;
            sheet["F" + row.ToString(), Type.Missing].NumberFormat ="0.00" ;
            sheet["H" + row.ToString(), Type.Missing].NumberFormat = "0.00";
           // With "#,###" a value of 1234567 shows as 1,234,567 and a zero shows as an empty cell.
           sheet["I" + row.ToString(), "K" + row.ToString()].NumberFormat = "#,###";
        
        }
  
        /// <summary>
        /// Text goes in rows row+2 and row+3, while rows row and row+1 get no text but fall inside
        /// the border drawn at the end; for row 20 the labels land in rows 22 and 23 and the border
        /// covers A20:K23.
        /// </summary>
        public static void WriteContactBlock(string contactName, string mobile, string website, string email, int row, _Worksheet sheet)
        {
                sheet.Cells[row + 2, 1] = "Người liên hệ:";
                sheet.Cells[row + 2, 3] = contactName;
                sheet.Cells[row + 2, 5] = "Mobile:";
                sheet.Cells[row + 2, 7] = mobile;
                sheet.Cells[row + 3, 1] = "Website:";
                sheet.Cells[row + 3, 3] = website;
                sheet.Cells[row + 3, 5] = "Email:";
                sheet.Cells[row + 3, 7] = email;
                // Each line is split into label A:B, value C:D, label E:F and value G:K.
                sheet["A" + (row + 2).ToString(), "B" + (row + 2).ToString()].MergeCells = true;
                sheet["C" + (row + 2).ToString(), "D" + (row + 2).ToString()].MergeCells = true;                
                sheet["E" + (row + 2).ToString(), "F" + (row + 2).ToString()].MergeCells = true;                
                sheet["G" + (row + 2).ToString(), "K" + (row + 2).ToString()].MergeCells = true;   
                sheet["A" + (row + 3).ToString(), "B" + (row + 3).ToString()].MergeCells = true;
                sheet["C" + (row + 3).ToString(), "D" + (row + 3).ToString()].MergeCells = true;               
                sheet["E" + (row + 3).ToString(), "F" + (row + 3).ToString()].MergeCells = true;                
                sheet["G" + (row + 3).ToString(), "K" + (row + 3).ToString()].MergeCells = true;
                sheet["A" + (row + 2).ToString(), "K" + (row + 3).ToString()].HorizontalAlignment = 1;
                sheet["A" + row.ToString(), "K" + (row + 3).ToString()].Borders.LineStyle = XlLineStyle.xlContinuous;
        }

        public static void WriteCustomerSignatures(int row, _Worksheet sheet)
        {

            sheet.Cells[row, 1] = "Khách hàng";

            sheet.Cells[row,6] = "Công ty";
            sheet["A" + row.ToString(), "E" + row.ToString()].MergeCells = true;
            sheet["F" + row.ToString(), "K" + row.ToString()].MergeCells = true;
            sheet["A" + row.ToString(), "K" + row.ToString()].HorizontalAlignment = 3;
            sheet["A" + row.ToString(), "K" + row.ToString()].Font.Bold = true;
            // row is a value parameter, so this increment only moves the second line down and
            // leaves the caller's counter unchanged; the block uses two rows.
            row++;
            sheet.Cells[row, 1] = "(Ký, Ghi rõ họ tên)";

            sheet.Cells[row, 6] = "(Ký, Ghi rõ họ tên)";
            sheet["A" + row.ToString(), "E" + row.ToString()].MergeCells = true;
            sheet["F" + row.ToString(), "K" + row.ToString()].MergeCells = true;
            sheet["A" + row.ToString(), "K" + row.ToString()].HorizontalAlignment = 3;

        }

    }
}
