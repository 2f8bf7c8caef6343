/*
 * Lays out the top of a report sheet and its repeating rows at fixed cell positions in columns A
 * to I. WriteCompanyHeader reads the current project from MainWindow and fills row 4 and the
 * address line in row 5. It merges rows 3 to 5 into blocks and also stores the colour name on
 * ExcelExportForm.DefaultColor. The other methods each write one caption, info, spacer or item
 * line at a row the caller picks.
 */
using Microsoft.Office.Interop.Excel;
namespace BravaTia.DinhdangExcel
{
    public class ExcelHeaderSection
    {
        public static void WriteCompanyHeader(_Worksheet sheet)
        {
            ThongsoTable.ProjectInfo project = A_formchinh.MainWindow.currentProject;
            string projectName = project.ProjectName;
            string buildingName = project.BuildingName;
            string colorName = ConversionHelpers.GetColorName(project.ProfileColor);        
            string address = project.Address;
            // The leading apostrophe makes Excel keep the phone number as text, so leading zeros
            // are not dropped.
            string phone = "'" + project.Phone;
            B_TabXuatdulieu.ExcelExportForm.DefaultColor = colorName;
            // Values go into A4, D4 and G4, the top-left cells of the blocks merged below, which
            // are the cells Excel keeps when merging.
            sheet.Cells[4, 1] = projectName;
            sheet.Cells[4, 4] = buildingName;
            sheet.Cells[4, 7] = ProjectSettings.ProfileName;
            sheet.Cells[5, 1] = "Địa chỉ : " + address + "      Điện thoại : " + phone;
            // Row 3 is merged and bolded here but gets no text from this method.
            sheet["A3", "C3"].MergeCells = true;
            sheet["D3", "F3"].MergeCells = true;
            sheet["G3", "I3"].MergeCells = true;
            sheet["A4", "C4"].MergeCells = true;
            sheet["D4", "F4"].MergeCells = true;
            sheet["G4", "I4"].MergeCells = true;
            sheet["A3", "I4"].HorizontalAlignment = 3;
            sheet["A3", "I3"].Font.Bold = true;
            sheet["A5", "I5"].MergeCells = true;
            sheet["A5", "I5"].HorizontalAlignment = 3;
            sheet["A5", "G5"].Font.Italic = true;
        }
        public static void WriteCaptionRow(string text, int row, _Worksheet sheet)
        {
            sheet.Cells[row, 1] = text;
            sheet["A" + row.ToString(), "I" + row.ToString()].MergeCells = true;
            sheet["A" + row.ToString(), "I" + row.ToString()].HorizontalAlignment = 3;
            sheet["A" + row.ToString(), "I" + row.ToString()].Font.Bold = true;
        }
        public static void WriteInfoCell(string text, int row, _Worksheet sheet)
        {
            sheet.Cells[row, 3] = text;
            sheet["A" + row.ToString(), "C" + row.ToString()].HorizontalAlignment = 3;
        }
        public static void MergeSpacerCells(int row, _Worksheet sheet)
        {
            sheet["A" + row.ToString(), "C" + row.ToString()].MergeCells = true;
            // For row 10 this merges A10:C10 and the four-row block A11:C14.
            sheet["A" + (row + 1).ToString(), "C" + (row + 4).ToString()].MergeCells = true;
            sheet["A" + row.ToString(), "C" + row.ToString()].HorizontalAlignment = 3;
        }
        public static void WriteItemLine(string column1, string column2, string column5, string column6, string column7, string column8, string column9, int row, _Worksheet sheet)
        {
            sheet.Cells[row, 1] = column1;
            sheet.Cells[row, 2] = column2;
            sheet.Cells[row, 5] = column5;
            sheet.Cells[row, 6] = column6;
            sheet.Cells[row, 7] = column7;
            sheet.Cells[row, 8] = column8;
            sheet.Cells[row, 9] = column9;
            // Merging B:D spreads the second value over columns C and D, which is why nothing is
            // written to columns 3 and 4.
            sheet["B" + row.ToString(), "D" + row.ToString()].MergeCells = true;
            sheet["E" + row.ToString(), "I" + row.ToString()].HorizontalAlignment = 3;
        }
    }
}
