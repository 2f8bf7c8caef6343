/*
 * Shared quote view whose four subclasses only fix the split flag, the average flag and the title.
 * Load keeps the project doors whose Number is listed in _gtb.Indexes and starts the worker. The
 * worker stores the price of one unit of each door in door order, so prices[i] and
 * accessoryPrices[i] belong to doors[i]. On completion, the UI thread sums area and price over all
 * units, writes one row per door in the detailed or average layout, and on a split quote adds an
 * accessory section with its own totals. The handler is called at the end whatever happened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

using BravaTia.A_formchinh;
using BravaTia.DinhdangExcel;
using BravaTia.SolieuSanxuat_DtBaogia;
using BravaTia.ThanhphanHecua;
using BravaTia.ThongsoTable;

namespace BravaTia.B_TabXuatdulieu
{
    /// <summary>
    /// The quote views QuoteTypeForm puts into its panel: each prices the doors named in
    /// _gtb.Indexes on a worker thread (the server's quote total through CostCalculator), writes
    /// the quote into Templates_Excel\baogia.xlsx and then calls messagehandler, which closes the
    /// dialog. A split quote prices each door without its accessories and lists the accessories
    /// apart (PieceCostBreakdown); an average quote prints one price per m² for the whole quote.
    /// </summary>
    public class QuoteView : UserControl
    {
        /// <summary>
        /// Must be set before Load fires, because the door filter and the pricing both read it.
        /// </summary>
        public ProfileSpec _gtb;
        /// <summary>
        /// Must be set before the worker completes; the finally block calls it unconditionally.
        /// </summary>
        public closeForm_ChonBaogia messagehandler;
        private readonly bool split;
        private readonly bool average;
        private readonly string title;
        private List<DoorAssembly> doors = new List<DoorAssembly>();
        // Price of one unit of each door, and of its accessories on a split quote.
        private List<float> prices = new List<float>();
        private List<float> accessoryPrices = new List<float>();
        private string currentCode;
        private int currentRow;
        private Excel._Worksheet worksheet;
        private Label lblStatus;
        private Label lbltiendo;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
        private BackgroundWorker bgrWorker_baogia;

        public QuoteView(bool split, bool average, string title)
        {
            this.split = split;
            this.average = average;
            this.title = title;
            InitializeComponent();
        }

        private void QuoteView_Load(object sender, EventArgs e)
        {
            // Order follows projectFrames, not Indexes. A listed number that matches no project
            // door is simply skipped.
            doors = MainWindow.projectFrames.Where(o => _gtb.Indexes.Contains(o.Number)).ToList();
            bgrWorker_baogia.RunWorkerAsync();
        }

        private void bgrWorker_baogia_DoWork(object sender, DoWorkEventArgs e)
        {
            int step = 0;
            foreach (DoorAssembly door in doors)
            {
                currentCode = door.Code;
                if (split)
                {
                    // WidthCost becomes the door price without accessories, and HeightCost becomes
                    // the accessory price for that door.
                    PieceCostBreakdown breakdown = new PieceCostBreakdown(door, _gtb);
                    prices.Add(breakdown.WidthCost);
                    accessoryPrices.Add(breakdown.HeightCost);
                }
                else
                {
                    prices.Add(CostCalculator.CalculateCost(door, _gtb));
                }
                step++;
                // With no doors the loop body never runs, so Count is never a divisor.
                bgrWorker_baogia.ReportProgress(step * 100 / doors.Count);
            }
        }

        private void bgrWorker_baogia_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarX1.Value = e.ProgressPercentage;
            lbltiendo.Text = " Tiến độ : " + e.ProgressPercentage.ToString() + "%";
            lblStatus.Text = "Kí hiệu hệ cửa :" + currentCode;
        }

        private void bgrWorker_baogia_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A failed pricing run is reported like a failed export, and the dialog closes.
                if (e.Error != null)
                {
                    MessageDialogs.errorExportExcel(e.Error.Message);
                    // Returning inside try still runs finally, so the dialog closes after the
                    // error message.
                    return;
                }
                string templatePath = Application.StartupPath + @"\Templates_Excel\baogia.xlsx";
                Excel._Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                // Excel is left visible and is never quit, leaving the quote open for the user.
                excelApp.Visible = true;
                Excel._Workbook workbook = excelApp.Workbooks.Add(templatePath);
                worksheet = (Excel._Worksheet)workbook.Worksheets[1];
                worksheet.Select(Type.Missing);
                ExcelSectionWriter.WriteReportTitle(title, worksheet);
                ExcelTableWriter.WriteProjectHeader(worksheet);
                ExcelTableWriter.WriteBannerRow("", 6, worksheet);
                // Row 7 holds the template's column captions, so the doors start at row 8.
                currentRow = 8;
                float totalArea = 0;
                float total = 0;
                for (int i = 0; i < doors.Count; i++)
                {
                    // Both sums are over all units. A door of 2.52 m² priced at 3,000,000 with 2
                    // units adds 5.04 m² and 6,000,000.
                    totalArea += doors[i].Geometry.Area * doors[i].Index;
                    total += prices[i] * doors[i].Index;
                }
                // The average price spreads the quote total evenly over the quoted area, so each
                // door's amount is that price times its area.
                float averagePrice = totalArea > 0 ? (float)Math.Round(total / totalArea, 0) : 0;
                for (int i = 0; i < doors.Count; i++)
                {
                    DoorAssembly door = doors[i];
                    float area = (float)Math.Round(door.Geometry.Area, 2);
                    // area is one unit's area and doorArea covers all units, both rounded to two
                    // decimals for display only.
                    float doorArea = (float)Math.Round(door.Geometry.Area * door.Index, 2);
                    if (average)
                    {
                        // Each amount uses the rounded average price rather than the door's own
                        // price.
                        ExcelTableWriter.WriteMaterialRow(door.Code, door.Width + " x " + door.Height, door.Index.ToString(), area.ToString(), doorArea.ToString(), averagePrice.ToString(), Math.Round(averagePrice * door.Geometry.Area * door.Index, 0).ToString(), currentRow, worksheet);
                    }
                    else
                    {
                        // Price per m² of one unit, for example 3,000,000 over 2.52 m² gives
                        // 1,190,476. A zero area gives 0 instead of dividing.
                        float unitPrice = door.Geometry.Area > 0 ? (float)Math.Round(prices[i] / door.Geometry.Area, 0) : 0;
                        ExcelSectionWriter.WriteItemRow((i + 1).ToString(), door.Code, door.Comment, door.Width, door.Height, door.Geometry.Area, door.Index, door.Geometry.Area * door.Index, unitPrice, prices[i], prices[i] * door.Index, currentRow, worksheet);
                    }
                    currentRow++;
                }
                // _gtb.Count is the unit count summed in QuotationForm. On a split quote, total
                // excludes accessories.
                ExcelTableWriter.WriteSummaryRow("Tổng cộng", Math.Round(totalArea, 2).ToString(), _gtb.Count.ToString(), Math.Round(total, 0).ToString(), currentRow, worksheet);
                if (split)
                {
                    currentRow++;
                    ExcelTableWriter.WriteBannerRow("Phụ kiện", currentRow, worksheet);
                    currentRow++;
                    float accessoryTotal = 0;
                    for (int i = 0; i < doors.Count; i++)
                    {
                        // Accessory price of one unit times the door's unit count, with one row
                        // per door in the same order as above.
                        float amount = accessoryPrices[i] * doors[i].Index;
                        ExcelTableWriter.WriteDetailRow((i + 1).ToString(), "Phụ kiện " + doors[i].Code, "Bộ", doors[i].Index.ToString(), "", "", Math.Round(accessoryPrices[i], 0).ToString(), Math.Round(amount, 0).ToString(), currentRow, worksheet);
                        accessoryTotal += amount;
                        currentRow++;
                    }
                    ExcelTableWriter.WriteSummaryRow("Tổng phụ kiện", "", "", Math.Round(accessoryTotal, 0).ToString(), currentRow, worksheet);
                    currentRow++;
                    // Grand total of door prices plus accessories, written after the accessory
                    // subtotal.
                    ExcelTableWriter.WriteSummaryRow("Tổng cộng", "", "", Math.Round(total + accessoryTotal, 0).ToString(), currentRow, worksheet);
                }
                // Borders run from the first door row to the last summary row written.
                worksheet["A8", "K" + currentRow.ToString()].Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                CompanyInfo company = MainWindow.appSettings;
                // The leading apostrophe keeps the phone as text, as the company headers do.
                ExcelSectionWriter.WriteContactBlock(company.Name, "'" + company.Phone, company.Website, company.Email, currentRow + 1, worksheet);
                // The signatures start five rows below the contact block.
                ExcelSectionWriter.WriteCustomerSignatures(currentRow + 6, worksheet);
            }
            catch (Exception ex)
            {
                MessageDialogs.errorExportExcel(ex.Message);
            }
            finally
            {
                messagehandler();
            }
        }

        private void InitializeComponent()
        {
            this.lblStatus = new System.Windows.Forms.Label();
            this.lbltiendo = new System.Windows.Forms.Label();
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.bgrWorker_baogia = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(20, 20);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "Kí hiệu Hệ Cửa";
            // 
            // progressBarX1
            // 
            this.progressBarX1.BackgroundStyle.Class = "";
            this.progressBarX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarX1.Location = new System.Drawing.Point(22, 50);
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new System.Drawing.Size(460, 12);
            this.progressBarX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.progressBarX1.TabIndex = 1;
            // 
            // lbltiendo
            // 
            this.lbltiendo.AutoSize = true;
            this.lbltiendo.Location = new System.Drawing.Point(495, 48);
            this.lbltiendo.Name = "lbltiendo";
            this.lbltiendo.Text = "Tiến độ";
            // 
            // bgrWorker_baogia
            // 
            this.bgrWorker_baogia.WorkerReportsProgress = true;
            this.bgrWorker_baogia.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgrWorker_baogia_DoWork);
            this.bgrWorker_baogia.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgrWorker_baogia_ProgressChanged);
            this.bgrWorker_baogia.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgrWorker_baogia_RunWorkerCompleted);
            // 
            // QuoteView
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.progressBarX1);
            this.Controls.Add(this.lbltiendo);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "QuoteView";
            this.Load += new System.EventHandler(this.QuoteView_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Per-door rows with each door's own price per m², accessories included in the price.
    /// </summary>
    public class DetailedQuoteView : QuoteView
    {
        public DetailedQuoteView() : base(false, false, "BÁO GIÁ CHI TIẾT") { }
    }

    /// <summary>
    /// Per-door rows priced without accessories, followed by an accessory section.
    /// </summary>
    public class DetailedSplitQuoteView : QuoteView
    {
        public DetailedSplitQuoteView() : base(true, false, "BÁO GIÁ CHI TIẾT TÁCH PHỤ KIỆN") { }
    }

    /// <summary>
    /// Every row carries the same average price per m².
    /// </summary>
    public class AverageQuoteView : QuoteView
    {
        public AverageQuoteView() : base(false, true, "BÁO GIÁ TRUNG BÌNH") { }
    }

    /// <summary>
    /// Average price per m² computed without accessories, followed by an accessory section.
    /// </summary>
    public class AverageSplitQuoteView : QuoteView
    {
        public AverageSplitQuoteView() : base(true, true, "BÁO GIÁ TRUNG BÌNH TÁCH PHỤ KIỆN") { }
    }
}
