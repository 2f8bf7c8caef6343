/*
 * Writes title, data and signature rows into columns B to G, one row per call at the row the
 * caller gives. Title rows merge B:G, data rows fill B to G cell by cell, and the signature
 * methods split the span into B:D and E:G.
 */
using System;
using Microsoft.Office.Interop.Excel;
namespace BravaTia.DinhdangExcel
{
    public class ExcelRowFormatter
    {

        public static void WriteMergedTitleRow(int row, string pten, _Worksheet sheet)
        {
            sheet.Cells[row, 2] = pten;
            sheet["B" + row.ToString(), "G" + row.ToString()].MergeCells = true;
            sheet["B" + row.ToString(), "G" + row.ToString()].VerticalAlignment = XlHAlign.xlHAlignCenter;
            sheet["B" + row.ToString(), "G" + row.ToString()].HorizontalAlignment = 3;
        }
        public static void WriteDataRow(string  pKihieu, string column3, string column4, string column5, string column6, string column7, int row, Accessory kind, _Worksheet sheet)
        {
            sheet.Cells[row, 2] = pKihieu;
            sheet.Cells[row, 3] = column3;
            sheet.Cells[row, 4] = column4;
            sheet.Cells[row, 5] = column5;
            sheet.Cells[row, 6] = column6;
            sheet.Cells[row, 7] = column7;
            // Type.Missing as the second bound limits the alignment to the single cell in column
            // B.
            sheet["B" + row.ToString(), Type.Missing].HorizontalAlignment = 3;
            // Only the tong kind is bolded; any other Accessory value leaves the row in the normal
            // font.
            if (kind == Accessory.tong)
            {
                sheet["B" + row.ToString(), "G" + row.ToString()].Font.Bold = true;
            }

        }

        public static void WriteContractorSignature(int row, _Worksheet sheet)
        {

            sheet.Cells[row, 2] = "Bên gia công ( ký, Họ tên)";
            sheet["B" + row.ToString(), "D" + row.ToString()].MergeCells = true;
            sheet["B" + row.ToString(), "D" + row.ToString()].HorizontalAlignment = 3;
        }
        /// <summary>
        /// Written on the same row as WriteContractorSignature, the two merged blocks together
        /// cover B to G.
        /// </summary>
        public static void WriteDesignerSignature(int row, _Worksheet sheet)
        {
            sheet.Cells[row, 5] = "Người thiết kế ( ký , Họ tên)";
            sheet["E" + row.ToString(), "G" + row.ToString()].MergeCells = true;
            sheet["E" + row.ToString(), "G" + row.ToString()].HorizontalAlignment = 3;
        }

    }
}
