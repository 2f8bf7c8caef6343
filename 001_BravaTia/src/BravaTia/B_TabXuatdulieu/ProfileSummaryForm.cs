/*
 * Builds a three-sheet profile report (parts list, cutting plan, priced summary) for every door
 * assembly in the project. The constructor reads bar length and cut width from a settings table.
 * Loading starts a background worker that gathers quote lines according to Mode, cancels if any
 * part is longer than a bar, then sorts and groups the parts and builds one cutting plan per item
 * group, reporting progress per group. The completion handler, on the UI thread, opens a workbook
 * from a template and fills sheets 1 to 3 from the lists the worker left in the fields. Cancelled
 * runs skip Excel entirely.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using BravaTia.ThanhphanHecua;
using BravaTia.LaysolieuSanxuat_Hecua;
using BravaTia.DinhdangExcel;
using BravaTia.fSulycat_Profile;
using BravaTia.eProfilevaPhoi;
using BravaTia.SolieuSanxuat_DtBaogia;

namespace BravaTia.B_TabXuatdulieu
{
    public partial class ProfileSummaryForm : Form
    {
        /// <summary>
        /// Must be set before the form loads, because DoWork reads it. cuoiCung takes each quote's
        /// Items, banBanhXe its ExtraItems, and any other value collects nothing.
        /// </summary>
        public Orientation Mode;
        /// <summary>
        /// These are only defaults; the constructor replaces both with values from the settings
        /// table.
        /// </summary>
        int barLength = 6000;
        float cutWidth = 30;//vết cắt
        int currentRow = 0;
        List<ProductSummary> productSummaries;
        List<ProductLine> productLines;
        /// <summary>
        /// Per-description groups of partLines; each inner list becomes a block of rows on the
        /// parts sheet.
        /// </summary>
        List<List<PartLine>> groupedParts;
        List<PartLine> partLines;
        List<ItemGroup> itemGroups;
        List<ThanhphanHecua.DoorAssembly> doorAssemblies = new List<ThanhphanHecua.DoorAssembly>();
        Excel._Worksheet partsSheet = null;
        Excel._Worksheet cuttingSheet = null;
        Excel._Worksheet summarySheet = null;
        string currentGroupLabel;
        string cancelMessage;
        public ProfileSummaryForm()
        {
            InitializeComponent();
            partLines = new List<PartLine>();
            DataTable _dt = DataTables.Table05;//chiều dài thanh profile
            // Row 0 holds the bar length and row 1 the cut width. Each value is unboxed as float,
            // so the column must hold float values, and the length is then truncated to int.
            barLength = (int)(float)_dt.Rows[0]["giatri"];
            cutWidth = (float)_dt.Rows[1]["giatri"];
            doorAssemblies = A_formchinh.MainWindow.projectFrames;
        }
        private void ProfileSummaryForm_Load(object sender, EventArgs e)
        {
            bgrWorker_thProfile.RunWorkerAsync();
        }

        private void bgrWorker_thProfile_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                List<PartLine> allParts = new List<PartLine>();
                foreach (DoorAssembly assembly in doorAssemblies)
                {
                    SolieuSanxuat_DtBaogia.QuoteBuilder quote = new SolieuSanxuat_DtBaogia.QuoteBuilder(assembly);
                    if (Mode == Orientation.cuoiCung)
                    {
                        allParts.AddRange(quote.Items);
                    }
                    if (Mode == Orientation.banBanhXe)
                    {
                        allParts.AddRange(quote.ExtraItems);
                    }
                }
                // A part longer than one bar cannot be cut from stock. The run is then cancelled
                // with a message naming the limit, and no plans are built.
                if (ItemMatcher.HasSegmentAbove(barLength, allParts))
                {
                    e.Cancel = true;
                    cancelMessage = "Thanh Profile không được > " + barLength.ToString();
                    bgrWorker_thProfile.CancelAsync();
                    return;
                }
                // Parts are sorted by code before category grouping, so lines inside each group
                // keep code order.
                partLines = allParts.OrderBy(o => o.Part.Code).ToList();
                partLines = CuttingPlanBuilder.GroupLinesByCategory(partLines);
                groupedParts = ItemListHelper.GroupByDescription(partLines);
                itemGroups = ItemListHelper.ToItemGroups(partLines);
                productLines = new List<ProductLine>();
                int _benNguyen = itemGroups.Count;
                int step = 0;
                foreach (var _item in itemGroups)
                {
                    currentGroupLabel = _item.Label;
                    // Name, weight and unit price come from the group's first item, so every group
                    // must hold at least one item.
                    string name = _item.Items[0].Name;
                    float weight = _item.Items[0].Weight;
                    float unitPrice = _item.Items[0].UnitPrice;
                    // Progress is reported before each plan is built: with 4 groups the reports
                    // are 25, 50, 75 and 100.
                    bgrWorker_thProfile.ReportProgress((step + 1) * 100 / _benNguyen);
                    step++;
                    List<PricedPart> items = _item.Items;
                    // Each item group becomes one cutting plan, using the bar length and cut width
                    // read in the constructor.
                    ProductLine productLine = CuttingPlanBuilder.CreatePlan(currentGroupLabel, name, weight, unitPrice, barLength, cutWidth, items);
                    productLines.Add(productLine);
                }
                productSummaries = ItemListHelper.ToSummaries(productLines);
            }
            catch (Exception _exx)
            {
                // An exception shows its message and marks the run cancelled, so the completion
                // handler takes the cancelled path. cancelMessage is still null in that case, so
                // no second message appears there.
                MessageDialogs.errorMsgg(_exx.Message);
                e.Cancel = true;
                bgrWorker_thProfile.CancelAsync();
            }
        }

        private void bgrWorker_thProfile_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarX1.Value = e.ProgressPercentage;
            lbltiendo.Text = " Tiến độ : " + e.ProgressPercentage.ToString() + "%";
            lblStatus.Text = "Đang cắt thanh : " + currentGroupLabel;
        }

        private void bgrWorker_thProfile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancelled covers both the over-length check and caught exceptions; either way no
            // workbook is opened.
            if (e.Cancelled)
            {
                if (cancelMessage != null)
                {
                    MessageDialogs.errorMsgg(cancelMessage);
                }
                this.Close();
                return;
            }
            string templatePath = Application.StartupPath + @"\Templates_Excel\tonghop_Profile.xlsx";
            Excel._Application excelApp = new Microsoft.Office.Interop.Excel.Application();
            excelApp.Visible = true;
            Excel._Workbook Workbook = excelApp.Workbooks.Add(templatePath);
            partsSheet = (Excel._Worksheet)Workbook.Worksheets[1];
            partsSheet.Select(System.Type.Missing);
            int iii;
            float totalLength, totalAmount;
            string profileName = ProjectSettings.ProfileName;
            InvoiceSheetEightColumns.WriteCompanyHeader(partsSheet, profileName);
            InvoiceSheetEightColumns.WriteMergedTitleRow("", 6, partsSheet);
            currentRow = 8;
            foreach (List<PartLine> group in groupedParts)
            {
                foreach (PartLine line in group)
                {
                    PricedPart part = line.Part;
                    string note = part.Note;
                    string description = part.Description;
                    string name = part.Name;
                    string lengthText = TextFormatter.FormatLength(part.Length, part.ProfileType);
                    string sizeText = TextFormatter.FormatSize(part.Width, part.Thickness);
                    string countText = line.Count.ToString();
                    InvoiceSheetEightColumns.WriteItemRow(description, name, note, lengthText, sizeText, countText, currentRow, partsSheet);
                    currentRow++;
                }
                // After each group's rows, one more row is used by MergeItemHeaderCells, and it is
                // counted before the next group starts.
                InvoiceSheetEightColumns.MergeItemHeaderCells(currentRow, partsSheet);
                currentRow++;
            }
            // currentRow is one past the last written row, hence the −1 in the border range.
            partsSheet.Range["A8", "H" + (currentRow - 1).ToString()].Borders.LineStyle = Excel.XlLineStyle.xlContinuous;

            cuttingSheet = (Excel._Worksheet)Workbook.Worksheets[2];
            cuttingSheet.Select(System.Type.Missing);
            InvoiceSheetEightColumns.WriteCompanyHeaderDefaultTitle(cuttingSheet);
            InvoiceSheetEightColumns.WriteSectionTitle("", 6, cuttingSheet);
            currentRow = 8;
            foreach (ProductLine _item in productLines)
            {
                string productName = _item.Name;
                string productDescription = _item.Description;

                // One heading row per product line states the bar length and cut width used, e.g.
                // 6000 mm and 30 mm.
                InvoiceSheetEightColumns.WriteNoteRow(productName + " : " + productDescription + ", chiều dài phôi " + barLength.ToString() + " mm , vết cắt " + cutWidth.ToString() + " mm \n", currentRow, cuttingSheet);
                currentRow++;
                List<SheetUsage> usages = _item.Details;
                // Usage numbering restarts at 1 for each product line.
                int index = 0;
                foreach (SheetUsage usage in usages)
                {
                    CutLayout layout = usage.Layout;
                    index++;
                    string sequence = ItemListHelper.BuildCutSequence(layout.Items);
                    string countText = usage.Count.ToString();
                    totalLength = layout.Remainder;
                    totalAmount = layout.WastePercent;
                    // Negative remainders are written as 0, and waste above 100 is written as 100;
                    // e.g. −5 becomes 0 and 104 becomes 100%.
                    if (totalLength < 0)
                    {
                        totalLength = 0;
                    }
                    if (totalAmount > 100)
                    {
                        totalAmount = 100;
                    }
                    InvoiceSheetEightColumns.WriteItemRowCompact(index.ToString(), sequence, countText, totalLength.ToString(), totalAmount.ToString() + "%", currentRow, cuttingSheet);
                    currentRow++;
                }
            }
            cuttingSheet.Range["A8", "H" + (currentRow - 1).ToString()].Borders.LineStyle = Excel.XlLineStyle.xlContinuous;


            summarySheet = (Excel._Worksheet)Workbook.Worksheets[3];
            summarySheet.Select(System.Type.Missing);
            InvoiceSheetEightColumns.WriteCompanyHeaderShortWidth(summarySheet);
            InvoiceSheetEightColumns.WriteTitleRowToG("", 6, summarySheet);
            currentRow = 8;
            // Reused counters for the sheet 3 totals: bar count, total metres and total amount.
            iii = 0;
            totalLength = 0;
            totalAmount = 0;
            foreach (ProductSummary _item in productSummaries)
            {
                string summaryName = _item.Name;
                string productDescription = _item.Description;
                float size = _item.Size;
                float unitPrice = _item.UnitPrice;
                int _SLthanh = _item.Quantity;
                // The length total is Size × bar length in metres × bar count, rounded to 2
                // decimals. For example with 6000 mm bars 1.2 × 6 × 5 = 36.
                float _tongMetdai = (float)Math.Round(size * (barLength / 1000f) * _SLthanh, 2);
                // Amount is unit price times metres, e.g. 50 × 36 = 1800; it is added to the
                // totals row.
                float _ThanhTien = unitPrice * _tongMetdai;
                InvoiceSheetEightColumns.WriteItemRowWithPrice(summaryName, productDescription, _SLthanh.ToString(), _tongMetdai.ToString(), unitPrice.ToString(), _ThanhTien.ToString(), currentRow, summarySheet);
                iii += _SLthanh;
                totalLength += _tongMetdai;
                totalAmount += _ThanhTien;
                currentRow++;
            }
            InvoiceSheetEightColumns.WriteTotalRowWithTax(iii, totalLength, totalAmount, currentRow, summarySheet);
            // Unlike the first two sheets, this border range includes the total row at currentRow.
            summarySheet.Range["A8", "G" + currentRow.ToString()].Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            currentRow += 2;
            InvoiceSheetEightColumns.WriteDateRow(currentRow, summarySheet);
            currentRow += 2;
            InvoiceSheetEightColumns.WriteSignatureRow(currentRow, summarySheet);
            // Releases the application COM reference and closes the form once the last sheet is
            // written.
            if (Marshal.IsComObject(excelApp)) Marshal.ReleaseComObject(excelApp);
            this.Close();
        }
    }
}
