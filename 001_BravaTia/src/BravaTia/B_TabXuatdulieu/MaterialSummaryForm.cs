/*
 * Builds a summary of auxiliary materials for every door assembly in the current project and
 * writes it as a priced sheet in a new Excel workbook. Loading the form starts a BackgroundWorker
 * that gathers pieces, lines, orders and one combined options record from each assembly and stores
 * them in productionBundle. It reports progress to the form's label and bar. When the worker
 * finishes, the completion handler opens Excel from a template and writes one row per positive
 * entry, then a total, a date row and a signature row. The form closes once writing ends, whether
 * it succeeds or fails.
 */
namespace BravaTia.B_TabXuatdulieu
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using BravaTia;
    using BravaTia.LaysolieuSanxuat_Hecua;
    using BravaTia.ThanhphanHecua;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using Microsoft.Office.Interop.Excel;
    using BravaTia.A_formchinh;
    using BravaTia.DinhdangExcel;
    using BravaTia.ThongsoTable;
    using SmallMsg;
    using Application = Microsoft.Office.Interop.Excel.Application;
    using Label = System.Windows.Forms.Label;

    public class MaterialSummaryForm : Form
    {
        /// <summary>
        /// Next sheet row to write. It is incremented before each item row, so with a start of 7
        /// the first item lands on row 8.
        /// </summary>
        private int currentRow;
        private List<DoorAssembly> doorAssemblies = new List<DoorAssembly>();
        private ProductionBundle productionBundle;
        /// <summary>
        /// Written by the worker for each assembly and read by the progress handler, so the label
        /// shows the code the worker stored most recently.
        /// </summary>
        private string currentCode;
        private _Worksheet worksheet;
        private IContainer components;
        private Label lbltiendo;
        private ProgressBarX progressBarX1;
        private Label lblCode;
        private BackgroundWorker bgrWorker_thvtp;

        /// <summary>
        /// Takes its assemblies from MainWindow.projectFrames, so it summarises whatever that list
        /// holds when the form is constructed.
        /// </summary>
        public MaterialSummaryForm()
        {
            this.InitializeComponent();
            this.doorAssemblies = MainWindow.projectFrames;
        }

        private void MaterialSummaryForm_Load(object sender, EventArgs e)
        {
            // Starting the worker in Load means the summary begins as soon as the form is shown,
            // with no user action.
            this.bgrWorker_thvtp.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread and touches no controls; it only fills local lists and then
        /// productionBundle, which RunWorkerCompleted reads afterwards.
        /// </summary>
        private void bgrWorker_thvtp_DoWork(object sender, DoWorkEventArgs e)
        {
            var pieces = new List<IdQuantityPair>();
            var lines = new List<IdWeightPair>();
            var orders = new List<CodeAmountPair>();
            ProductionRecord options = null;
            // With an empty list the loop never runs, so the division by count below is never
            // reached. The bundle then holds empty lists and null options.
            var count = this.doorAssemblies.Count;
            var index = 0;
            foreach (var hecua in this.doorAssemblies)
            {
                this.currentCode = hecua.Code;
                var tphList = DoorProductionBuilder.CountPiecesPerUnit(hecua);
                var thvtphecua = DoorProductionBuilder.BuildMaterialSummary(hecua, tphList);
                pieces.AddRange(thvtphecua.Pieces);
                lines.AddRange(thvtphecua.Lines);
                orders.AddRange(thvtphecua.Orders);
                // The options of all assemblies are added into one glass/area row for the whole
                // project; every record carries the same lookup key.
                if (options == null)
                    options = thvtphecua.Options;
                else if (thvtphecua.Options != null)
                    options.Measure += thvtphecua.Options.Measure;
                // Progress is computed after each assembly. With 4 assemblies it reports 25, 50,
                // 75 and 100.
                this.bgrWorker_thvtp.ReportProgress(((index + 1) * 100) / count);
                ++index;
            }

            // Each list goes through ProfileAggregator once, after all assemblies have been
            // collected and before the bundle is built.
            pieces = ProfileAggregator.SumItemQuantities(pieces);
            lines = ProfileAggregator.SumIdWeights(lines);
            orders = ProfileAggregator.SumCodeAmounts(orders);
            this.productionBundle = new ProductionBundle(pieces, lines, orders, options);
        }

        private void bgrWorker_thvtp_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBarX1.Value = e.ProgressPercentage;
            this.lbltiendo.Text = " Tiến độ : " + e.ProgressPercentage + "%";
            this.lblCode.Text = "Kí hiệu hệ cửa :" + this.currentCode;
        }

        /// <summary>
        /// Runs after DoWork ends; e.Error is set when DoWork threw, in which case no bundle is
        /// written.
        /// </summary>
        private void bgrWorker_thvtp_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageDialogs.errorExportExcel(e.Error.Message);
                this.Close();
                return;
            }
            // The workbook is created from this template under the startup folder, so the header
            // layout comes from that file.
            var str = System.Windows.Forms.Application.StartupPath + "\\Templates_Excel\\tonghop_vattuphu.xlsx";
            // The Excel instance is made visible
            // before the workbook is filled, so the user sees rows appear, and it is left open
            // after the form closes.
            var application = new Application();
            application.Visible = true;
            var workbook = application.Workbooks.Add(str);
            this.worksheet = workbook.Worksheets[1];
            this.worksheet.Select(Type.Missing);
            try
            {
                InvoiceSheetEightColumnsAlt.WriteCompanyHeader(this.worksheet);
                InvoiceSheetEightColumnsAlt.WriteMergedTitleRow("", 6, this.worksheet);
                // Rows 1 to 6 hold the company header and the merged title written just above.
                this.currentRow = 7;
                double total = 0;
                foreach (var data in this.productionBundle.Pieces)
                {
                    // Entries with zero or negative quantity produce no row and add nothing to the
                    // total.
                    if (data.Quantity <= 0)
                        continue;
                    ++this.currentRow;
                    var itemId = data.ItemId;
                    var quantity = data.Quantity;
                    var thongsoTable = ProfileLookup.GetHardwareItem(itemId);
                    // Amount is quantity times unit price. For example, 3 pieces at 15000 give
                    // 45000.
                    var amount = quantity * (float)thongsoTable.Price;
                    InvoiceSheetEightColumnsAlt.WriteItemRowWithCode(thongsoTable.Symbol, thongsoTable.Name,
                        quantity.ToString(), "Cái", thongsoTable.Price.ToString(),
                        amount.ToString(), this.currentRow, this.worksheet);
                    total += amount;
                }

                foreach (var data in this.productionBundle.Lines)
                {
                    if (!(data.Weight > 0))
                        continue;
                    ++this.currentRow;
                    var id = data.Id;
                    var weight = data.Weight;
                    var thongsoTable = ProfileLookup.GetHardwareItem(id);
                    var amount = weight * (float)thongsoTable.Price;
                    InvoiceSheetEightColumnsAlt.WriteItemRowWithCode(thongsoTable.Symbol, thongsoTable.Name,
                        weight.ToString(), "ml", thongsoTable.Price.ToString(), amount.ToString(),
                        this.currentRow, this.worksheet);
                    total += amount;
                }

                if (this.productionBundle.Orders.Count > 0)
                {
                    foreach (var data in this.productionBundle.Orders)
                    {
                        if (!(data.Amount > 0))
                            continue;
                        ++this.currentRow;
                        var code = data.Code;
                        // Order amounts are divided by 1000 and written in metres. For example,
                        // 2500 becomes 2.5 m, and at a price of 40000 it yields 100000.
                        var meters = data.Amount / 1000f;
                        var thongsoTable = ProfileLookup.GetHardwareItem(code);
                        var amount = meters * (float)thongsoTable.Price;
                        InvoiceSheetEightColumnsAlt.WriteItemRowWithCode(thongsoTable.Symbol, thongsoTable.Name,
                            meters.ToString(), "m", thongsoTable.Price.ToString(), amount.ToString(),
                            this.currentRow, this.worksheet);
                        total += amount;
                    }
                }

                if (this.productionBundle.Options != null)
                {
                    ++this.currentRow;
                    var quantity = this.productionBundle.Options.Quantity;
                    var measure = this.productionBundle.Options.Measure;
                    // The options row looks up its item by Options.Quantity and prices the summed
                    // Measure in square metres.
                    var thongsoTable = ProfileLookup.GetHardwareItem(quantity);
                    var amount = measure * (float)thongsoTable.Price;
                    InvoiceSheetEightColumnsAlt.WriteItemRowWithCode(thongsoTable.Symbol, thongsoTable.Name,
                        measure.ToString(), "m2", thongsoTable.Price.ToString(), amount.ToString(),
                        this.currentRow, this.worksheet);
                    total += amount;
                }

                ++this.currentRow;
                InvoiceSheetEightColumnsAlt.WriteTotalRow(total, this.currentRow, this.worksheet);
                // Borders cover columns A to H from row 1 down to the total row, not the date or
                // signature rows.
                this.worksheet.Range["A1", "H" + this.currentRow].Borders.LineStyle = 1;
                // The date row sits two rows below the total, and the signature row two rows below
                // the date.
                this.currentRow += 2;
                InvoiceSheetEightColumnsAlt.WriteDateRow(this.currentRow, this.worksheet);
                this.currentRow += 2;
                InvoiceSheetEightColumnsAlt.WriteSignatureRow(this.currentRow, this.worksheet);
                this.Close();
            }
            catch (Exception ex)
            {
                MessageDialogs.errorExportExcel(ex.Message);
                this.Close();
            }
            finally
            {
                // Only the Application object is released here. Excel stays visible to the user,
                // and the workbook and worksheet references are not released in this block.
                if (Marshal.IsComObject(application)) Marshal.ReleaseComObject(application);
                this.Close();
            }
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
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
            this.bgrWorker_thvtp = new BackgroundWorker();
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
            this.bgrWorker_thvtp.WorkerReportsProgress = true;
            this.bgrWorker_thvtp.WorkerSupportsCancellation = true;
            this.bgrWorker_thvtp.DoWork += this.bgrWorker_thvtp_DoWork;
            this.bgrWorker_thvtp.ProgressChanged += this.bgrWorker_thvtp_ProgressChanged;
            this.bgrWorker_thvtp.RunWorkerCompleted += this.bgrWorker_thvtp_RunWorkerCompleted;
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
            this.Name = "MaterialSummaryForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Tổng hợp vật tư phụ";
            this.Load += this.MaterialSummaryForm_Load;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
