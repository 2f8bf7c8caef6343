/*
 * Builds the gasket and felt summary workbook in two stages. The form's Load event starts a
 * background worker. On the worker thread, DoWork gathers cut lengths for every project door and
 * merges them into one record per gasket id. ProgressChanged shows the percentage and the code of
 * the door being processed. RunWorkerCompleted then runs on the UI thread: it opens Excel, fills
 * the template, totals the amounts and closes the form. The form closes on every path, whether the
 * work failed or not.
 */
namespace BravaTia.B_TabXuatdulieu
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using BravaTia.A_formchinh;
    using BravaTia.DinhdangExcel;
    using BravaTia.LaysolieuSanxuat_Hecua;
    using BravaTia.ThanhphanHecua;
    using BravaTia.ThongsoTable;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using Microsoft.Office.Interop.Excel;
    using Application = Microsoft.Office.Interop.Excel.Application;
    using Label = System.Windows.Forms.Label;

    /// <summary>
    /// Gasket and felt summary ("Tổng hợp zoang nỉ"): the gasket lengths of every project door
    /// (DoorProductionBuilder.BuildCutLengths, already times the door quantity), summed per
    /// gasket, priced per metre from the auxiliary materials and written into
    /// Templates_Excel\tonghop_zoang.xlsx.
    /// </summary>
    public class GasketSummaryForm : Form
    {
        /// <summary>
        /// Row of the last line written. It is advanced before each write.
        /// </summary>
        private int currentRow;
        private List<DoorAssembly> doorAssemblies = new List<DoorAssembly>();
        private List<PartSize> gaskets = new List<PartSize>();
        private string currentCode;
        private _Worksheet worksheet;
        private IContainer components;
        private Label lbltiendo;
        private ProgressBarX progressBarX1;
        private Label lblCode;
        private BackgroundWorker bgrWorker_thzoang;

        public GasketSummaryForm()
        {
            this.InitializeComponent();
            // Takes the same list object the main window holds, replacing the empty list from the
            // field initializer before the worker reads it.
            this.doorAssemblies = MainWindow.projectFrames;
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // The worker is started from Load, so the small progress window is on screen while
            // lengths are computed.
            this.bgrWorker_thzoang.RunWorkerAsync();
        }

        private void bgrWorker_thzoang_DoWork(object sender, DoWorkEventArgs e)
        {
            var sizes = new List<PartSize>();
            var count = this.doorAssemblies.Count;
            var index = 0;
            foreach (var hecua in this.doorAssemblies)
            {
                // Written on the worker thread and read by ProgressChanged on the UI thread.
                // Progress reports arrive asynchronously, so the label may already show a later
                // door.
                this.currentCode = hecua.Code;
                sizes.AddRange(DoorProductionBuilder.BuildCutLengths(hecua));
                // With 4 doors this reports 25, 50, 75 and 100. With no doors the loop never runs,
                // so there is no division by zero.
                this.bgrWorker_thzoang.ReportProgress(((index + 1) * 100) / count);
                ++index;
            }
            // Quantity holds the gasket id, so the same gasket from several doors becomes one line.
            this.gaskets = ProfileAggregator.SumWeightRecordsByIndex(sizes);
        }

        private void bgrWorker_thzoang_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBarX1.Value = e.ProgressPercentage;
            this.lbltiendo.Text = " Tiến độ : " + e.ProgressPercentage + "%";
            this.lblCode.Text = "Kí hiệu hệ cửa :" + this.currentCode;
        }

        private void bgrWorker_thzoang_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error is set when DoWork threw. In that case Excel is never started, and gaskets
            // keeps whatever it held.
            if (e.Error != null)
            {
                MessageDialogs.errorExportExcel(e.Error.Message);
                this.Close();
                return;
            }
            var str = System.Windows.Forms.Application.StartupPath + "\\Templates_Excel\\tonghop_zoang.xlsx";
            // Excel is shown and never quit, so the workbook stays open for the user after the
            // form closes.
            var application = new Application();
            application.Visible = true;
            try
            {
                var workbook = application.Workbooks.Add(str);
                this.worksheet = workbook.Worksheets[1];
                this.worksheet.Select(Type.Missing);
                InvoiceSheetEightColumnsAlt.WriteCompanyHeader(this.worksheet);
                InvoiceSheetEightColumnsAlt.WriteMergedTitleRow("", 6, this.worksheet);
                // Starts at 7 because the pre-increment in the loop puts the first gasket on row
                // 8, under the header rows.
                this.currentRow = 7;
                double total = 0;
                foreach (var data in this.gaskets)
                {
                    // Lines without a gasket id are not priced, as in the production data sheet.
                    if (data.Quantity <= 0)
                        continue;
                    ++this.currentRow;
                    // Lengths are in millimetres and priced per metre: 5432 becomes 5.43 m.
                    var meters = (float)Math.Round(data.Length / 1000f, 2);
                    // Quantity is the gasket id here, not a count, so it is the lookup key for the
                    // price, symbol and name.
                    var thongsoTable = ProfileLookup.GetHardwareItem(data.Quantity);
                    // For example, 5.43 m at a price of 20000 gives 108600. The amount is a float
                    // and is added to a double total.
                    var amount = meters * (float)thongsoTable.Price;
                    InvoiceSheetEightColumnsAlt.WriteItemRowWithCode(thongsoTable.Symbol, thongsoTable.Name,
                        meters.ToString(), "m", thongsoTable.Price.ToString(), amount.ToString(),
                        this.currentRow, this.worksheet);
                    total += amount;
                }

                // The total row goes right after the last gasket line. With no priced lines it
                // lands on row 8.
                ++this.currentRow;
                InvoiceSheetEightColumnsAlt.WriteTotalRow(total, this.currentRow, this.worksheet);
                // Borders cover everything from A1 down to the total row.
                this.worksheet.Range["A1", "H" + this.currentRow].Borders.LineStyle = 1;
                // One blank row is left before the date, and another before the signatures.
                this.currentRow += 2;
                InvoiceSheetEightColumnsAlt.WriteDateRow(this.currentRow, this.worksheet);
                this.currentRow += 2;
                InvoiceSheetEightColumnsAlt.WriteSignatureRow(this.currentRow, this.worksheet);
            }
            catch (Exception ex)
            {
                // Rows written before the failure stay in the open workbook.
                MessageDialogs.errorExportExcel(ex.Message);
            }
            finally
            {
                // Only the Application reference is released. The finally block closes the form
                // whether or not writing succeeded.
                if (Marshal.IsComObject(application)) Marshal.ReleaseComObject(application);
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbltiendo = new Label();
            this.progressBarX1 = new ProgressBarX();
            this.lblCode = new Label();
            this.bgrWorker_thzoang = new BackgroundWorker();
            this.SuspendLayout();
            this.lbltiendo.AutoSize = true;
            this.lbltiendo.Location = new System.Drawing.Point(379, 37);
            this.lbltiendo.Margin = new Padding(2, 0, 2, 0);
            this.lbltiendo.Name = "lbltiendo";
            this.lbltiendo.Size = new System.Drawing.Size(48, 15);
            this.lbltiendo.TabIndex = 9;
            this.lbltiendo.Text = "Tiến độ";
            this.progressBarX1.BackgroundStyle.Class = "";
            this.progressBarX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.progressBarX1.Location = new System.Drawing.Point(20, 38);
            this.progressBarX1.Margin = new Padding(2);
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new System.Drawing.Size(348, 12);
            this.progressBarX1.Style = eDotNetBarStyle.OfficeXP;
            this.progressBarX1.TabIndex = 8;
            this.progressBarX1.Text = "progressBarX1";
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(17, 11);
            this.lblCode.Margin = new Padding(2, 0, 2, 0);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(89, 15);
            this.lblCode.TabIndex = 7;
            this.lblCode.Text = "Kí hiệu Hệ Cửa";
            this.bgrWorker_thzoang.WorkerReportsProgress = true;
            this.bgrWorker_thzoang.DoWork += this.bgrWorker_thzoang_DoWork;
            this.bgrWorker_thzoang.ProgressChanged += this.bgrWorker_thzoang_ProgressChanged;
            this.bgrWorker_thzoang.RunWorkerCompleted += this.bgrWorker_thzoang_RunWorkerCompleted;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(480, 64);
            this.Controls.Add(this.lbltiendo);
            this.Controls.Add(this.progressBarX1);
            this.Controls.Add(this.lblCode);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Margin = new Padding(2);
            this.Name = "GasketSummaryForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Tổng hợp zoang nỉ";
            this.Load += this.Form_Load;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
