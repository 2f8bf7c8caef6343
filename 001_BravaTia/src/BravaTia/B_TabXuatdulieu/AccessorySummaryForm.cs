/*
 * Builds an accessory summary spreadsheet for every door assembly in the current project. Loading
 * the form starts a background worker that collects each assembly's accessory list, merges and
 * sorts the combined list, and reports progress after each assembly. The completion handler, on
 * the UI thread, opens a new Excel workbook from a template and writes one priced row per
 * accessory, then a total row, a date row and a signature row. Fields carry the collected list and
 * the code of the assembly in progress from the worker to the UI-thread handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

using BravaTia.A_formchinh;
using BravaTia.ThanhphanHecua;
using BravaTia.LaysolieuSanxuat_Hecua;
using BravaTia.ThongsoTable;
using BravaTia.DinhdangExcel;
using BravaTia.fTonghop_Phukien;

namespace BravaTia.B_TabXuatdulieu
{
    public partial class AccessorySummaryForm : Form
    {
        int currentRow = 0;
        /// <summary>
        /// Filled only at the end of DoWork and read by the completion handler. In each entry,
        /// Bottom is the first lookup key, Left the accessory id, Top the quantity and Right the
        /// sort key.
        /// </summary>
        List<ThanhphanHecua.FrameBounds> accessories = new List<ThanhphanHecua.FrameBounds>();
        List<ThanhphanHecua.DoorAssembly> doorAssemblies = new List<ThanhphanHecua.DoorAssembly>();
        DataTable accessoryTable;
        /// <summary>
        /// Written on the worker thread for each assembly and read by the progress handler, so the
        /// status label shows the code of the latest assembly started.
        /// </summary>
        string currentCode;
        Excel._Worksheet worksheet = null;
        public AccessorySummaryForm()
        {
            InitializeComponent();
            doorAssemblies = A_formchinh.MainWindow.projectFrames;
            accessoryTable = DataTables.Table33;
        }
        private void AccessorySummaryForm_Load(object sender, EventArgs e)
        {
            bgrWorker_thphukien.RunWorkerAsync();
        }
        private void bgrWorker_thphukien_DoWork(object sender, DoWorkEventArgs e)
        {
            List<FrameBounds> collected = new List<FrameBounds>();
            int countList = doorAssemblies.Count;
            int step = 0;
            foreach (DoorAssembly assembly in doorAssemblies)
            {
                currentCode = assembly.Code;
                collected.AddRange(DoorProductionBuilder.BuildReinforcementList(assembly));
                // Integer percentage after each assembly: with 3 assemblies the reports are 33, 66
                // and 100. An empty project never enters the loop, so the division never runs with
                // a zero count.
                bgrWorker_thphukien.ReportProgress((step + 1) * 100 / countList);
                step++;
            }
            // Merging runs once over all assemblies' entries; the sort by Right then fixes the row
            // order in the sheet.
            collected = AccessoryMerger.MergeAccessories(collected);
            accessories = collected.OrderBy(o => o.Right).ToList();
        }
        private void bgrWorker_thphukien_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarX1.Value = e.ProgressPercentage;
            lbltiendo.Text = " Tiến độ : " + e.ProgressPercentage.ToString() + "%";
            lblStatus.Text = "Kí hiệu hệ cửa :" + currentCode;
        }
        private void bgrWorker_thphukien_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed worker shows the error and closes the form before any Excel instance is
            // created.
            if (e.Error != null)
            {
                MessageDialogs.errorExportExcel(e.Error.Message);
                this.Close();
                return;
            }
            string templatePath = Application.StartupPath + @"\Templates_Excel\tonghopphukien.xlsx";
            Excel._Application excelApp = new Microsoft.Office.Interop.Excel.Application();
            excelApp.Visible = true;
            Excel._Workbook Workbook = excelApp.Workbooks.Add(templatePath);
            worksheet = (Excel._Worksheet)Workbook.Worksheets[1];
            worksheet.Select(System.Type.Missing);
            try
            {
                InvoiceSheetSevenColumns.WriteCompanyHeader(worksheet);
                InvoiceSheetSevenColumns.WriteMergedTitleRow("", 6, worksheet);
                // Item rows start at row 8; the rows above are filled by the template and the
                // header writers.
                currentRow = 8;
                int _applyCount = 0;
                int _soBOcun = 0;
                float _tongTien_cun = 0;
                foreach (FrameBounds item in accessories)
                {
                    _applyCount++;
                    int _id_e40_41 = item.Bottom;
                    int _id_phukien = item.Left;
                    int _SLphukien = item.Top;
                    MaterialCatalogItem catalogItem = ProfileLookup.GetAccessoryDetails(_id_e40_41, _id_phukien);
                    float _DongiaBO = catalogItem.UnitCost;
                    // Line total is unit cost times quantity, e.g. 12.5 × 4 = 50. It is added to
                    // the running amount, and the quantity is added to the piece count.
                    float _ThanhTien = _DongiaBO * _SLphukien;
                    InvoiceSheetSevenColumns.WriteItemRow(_applyCount.ToString(), _id_phukien.ToString(), catalogItem.Name, _SLphukien.ToString(), _DongiaBO.ToString(), _ThanhTien.ToString(), currentRow, worksheet);
                    _soBOcun += _SLphukien;
                    _tongTien_cun += _ThanhTien;
                    currentRow++;
                }
                InvoiceSheetSevenColumns.WriteTotalRow(_soBOcun, _tongTien_cun, currentRow, worksheet);
                // currentRow still points at the total row here, so the borders run from the first
                // item row through the totals.
                worksheet.Range["A8", "G" + currentRow.ToString()].Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                currentRow += 2;
                InvoiceSheetSevenColumns.WriteDateRow(currentRow, worksheet);
                currentRow += 2;
                InvoiceSheetSevenColumns.WriteSignatureRow(currentRow, worksheet);
            }
            catch (Exception ex)
            {
                MessageDialogs.errorExportExcel(ex.Message);
                this.Close();
            }
            finally
            {
                // Runs whether writing succeeded or failed: releases the application COM reference
                // and closes the form.
                if (Marshal.IsComObject(excelApp)) Marshal.ReleaseComObject(excelApp);
                this.Close();
            }
        }
    }
}
