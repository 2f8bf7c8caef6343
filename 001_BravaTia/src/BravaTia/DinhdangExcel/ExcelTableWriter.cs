using System;
using Microsoft.Office.Interop.Excel;
namespace BravaTia.DinhdangExcel
{
    public class ExcelTableWriter
    {
        public static void WriteProjectHeader(_Worksheet sheet)
        {
            ThongsoTable.ProjectInfo project = A_formchinh.MainWindow.currentProject;
            string projectName = project.ProjectName;
            string buildingName = project.BuildingName;
            // Unlike WriteCompanyHeader, the profile name comes from the project itself and the
            // colour name is written to the sheet instead of being stored on the export form.
            string profileName = project.ProfileName;
            string colorName = ConversionHelpers.GetColorName(project.ProfileColor);
            sheet.Cells[4, 1] = projectName;
          sheet.Cells[4, 4] = buildingName;
                sheet.Cells[4, 7] = profileName;
                sheet.Cells[4, 10] = colorName;
                // Rows 3 and 4 are aligned block by block but not merged, so each value stays in
                // its own cell.
                sheet["A3", "C4"].HorizontalAlignment = 3;
                sheet["D3", "F4"].HorizontalAlignment = 3;
                sheet["G3", "I4"].HorizontalAlignment = 3;
                sheet["J3", "K4"].HorizontalAlignment = 3;
        }
        public static void WriteBannerRow(string text, int row, _Worksheet sheet)
        {
            sheet.Cells[row, 1] = text;
            sheet["A" + row.ToString(), "K" + row.ToString()].MergeCells = true;
            sheet["A" + row.ToString(), "K" + row.ToString()].HorizontalAlignment = 3;
            sheet["A" + row.ToString(), "K" + row.ToString()].Font.Bold = true;
        }
        public static void WriteMaterialRow(string  pKihieu, string column4, string column7, string column8, string column9, string column10, string column11, int row, _Worksheet sheet)
        {
            // Columns 2, 3, 5 and 6 are not written because the merges below fold them into A:C
            // and D:F.
            sheet.Cells[row, 1] = pKihieu;           
            sheet.Cells[row, 4] = column4;
            sheet.Cells[row, 7] = column7;
            sheet.Cells[row, 8] = column8;
            sheet.Cells[row, 9] = column9;
            sheet.Cells[row, 10] = column10;
            sheet.Cells[row, 11] = column11;
            sheet["A" + row.ToString(), "C" + row.ToString()].MergeCells = true;
            sheet["D" + row.ToString(), "F" + row.ToString()].MergeCells = true;
            sheet["A" + row.ToString(), "K" + row.ToString()].HorizontalAlignment = 3;
            sheet["J" + row.ToString(), Type.Missing].NumberFormat = "#,###";
            // Excel reads cell addresses without regard to case, so "k" still targets column K.
            sheet["k" + row.ToString(), Type.Missing].NumberFormat = "#,###";
        }
        public static void WriteSummaryRow(string label, string column4, string column7, string column10, int row, _Worksheet sheet)
        {           
            sheet.Cells[row, 1] = label;
            sheet.Cells[row, 4] = column4;
            sheet.Cells[row, 7] = column7;
            sheet.Cells[row, 10] = column10;
            sheet["A" + row.ToString(), "C" + row.ToString()].MergeCells = true;
            sheet["D" + row.ToString(), "F" + row.ToString()].MergeCells = true;
            sheet["G" + row.ToString(), "I" + row.ToString()].MergeCells = true;
            sheet["J" + row.ToString(), "K" + row.ToString()].MergeCells = true;
            sheet["A" + row.ToString(), "K" + row.ToString()].HorizontalAlignment = 3;
            sheet["G" + row.ToString(), "K" + row.ToString()].NumberFormat = "#,###";
        }
        public static void WriteDetailRow(string  column1, string column2, string column5, string column7, string column8, string column9, string column10, string column11, int row, _Worksheet sheet)
        {
            sheet.Cells[row, 1] = column1;
            sheet.Cells[row, 2] = column2;
            sheet.Cells[row, 5] = column5;
            sheet.Cells[row, 7] = column7;
            sheet.Cells[row, 8] = column8;
            sheet.Cells[row, 9] = column9;
            sheet.Cells[row, 10] = column10;
            sheet.Cells[row, 11] = column11;
            // The merges B:D and E:F absorb columns 3, 4 and 6, which is why no values go there;
            // columns G to K stay separate cells.
            sheet["B" + row.ToString(), "D" + row.ToString()].MergeCells = true;
            sheet["E" + row.ToString(), "F" + row.ToString()].MergeCells = true;
            sheet["E" + row.ToString(), "K" + row.ToString()].HorizontalAlignment = 3;
            sheet["J" + row.ToString(), "K" + row.ToString()].NumberFormat = "#,###";
        }

    }
}
