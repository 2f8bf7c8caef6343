/*
 * Builds a glass cutting summary for the door assemblies of the open project and exports it to an
 * Excel workbook, showing a small progress window while it works. On load a BackgroundWorker
 * groups glass pieces by glass code, checks that each piece fits its stock sheet, and nests the
 * pieces into sheet layouts through repeated calls to BuildLayouts. BuildLayouts uses the cut
 * orders from BuildCutOrders and draws each layout with DrawLayout. The worker leaves its results
 * in fields (GlassGroups, layoutGroups), which the completion handler reads on the UI thread to
 * fill three template sheets: a piece list, one drawn block per distinct layout, and a cost total
 * per glass type. If the worker cancels, the form closes without starting Excel.
 */
using BravaTia.A_formchinh;
using BravaTia.Api;
using BravaTia.DinhdangExcel;
using BravaTia.eTamkinhvaKhokinh;
using BravaTia.fSulyCatkinh;
using BravaTia.LaysolieuSanxuat_Hecua;
using BravaTia.Sql_Bll;
using BravaTia.ThanhphanBanve;
using BravaTia.ThanhphanHecua;
using BravaTia.ThongsoTable;
using SmallMsg;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Component = BravaTia.eTamkinhvaKhokinh.Component;

namespace BravaTia.B_TabXuatdulieu
{
    public class GlassSummaryForm : Form
    {
        /// <summary>
        /// Next Excel row to write. All three sheets share it, and each sheet resets it before
        /// writing.
        /// </summary>
        private int currentRow;

        /// <summary>
        /// One entry per glass type, holding the glass code and the total number of stock sheets
        /// its layouts need. The layout sheet fills it and the totals sheet reads it.
        /// </summary>
        private List<Size2> sheetCounts;

        /// <summary>
        /// One list per glass type of distinct layouts with their repeat counts, in the same order
        /// as GlassGroups.
        /// </summary>
        private List<List<AssemblyQuantity>> layoutGroups;

        private List<Assembly> assemblies;

        private List<AssemblyQuantity> groupedAssemblies;

        private Microsoft.Office.Interop.Excel._Worksheet summarySheet;

        private Microsoft.Office.Interop.Excel._Worksheet layoutSheet;

        private Microsoft.Office.Interop.Excel._Worksheet totalSheet;

        private DataTable glassTable;

        private DataTable glassSizeTable;

        private string currentGlassName;

        /// <summary>
        /// Progress counters for the glass type being nested. totalSteps is set once per glass type
        /// and currentStep rises by one on each BuildLayouts call.
        /// </summary>
        private int totalSteps;

        private int currentStep;

        /// <summary>
        /// All pieces of one glass code per entry, in ascending code order. The worker fills it and
        /// the completion handler reads it.
        /// </summary>
        public List<ComponentGroup> GlassGroups = new List<ComponentGroup>();

        public List<int> GlassIds = new List<int>();

        private List<DoorAssembly> projectAssemblies = new List<DoorAssembly>();

        private IContainer components;

        private Label lbltiendo;

        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;

        private Label lblGlassName;

        private BackgroundWorker bgrWorker_thkinh;

        public GlassSummaryForm()
        {
            InitializeComponent();
            projectAssemblies = MainWindow.projectFrames;
            glassTable = DataTables.Table31;
            // Four-column copy of the glass table, used to look up a glass code's name and stock
            // width and height.
            glassSizeTable = glassTable.DefaultView.ToTable(false, new string[4] { "madskinh", "tenkinh", "w", "h" });
        }

        private void GlassSummaryForm_Load(object sender, EventArgs e)
        {
            // All the work runs on the worker; the form only shows progress until
            // RunWorkerCompleted.
            bgrWorker_thkinh.RunWorkerAsync();
        }

        private void bgrWorker_thkinh_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                List<ComponentGroup> list = new List<ComponentGroup>();
                // For each assembly, collects the glass codes it reports plus the code of each
                // glass panel group it builds, and keeps the built groups for regrouping below.
                foreach (DoorAssembly item in projectAssemblies)
                {
                    GlassIds.AddRange(DoorProductionBuilder.GetGlassGroupIds(item));
                    List<ComponentGroup> list2 = DoorProductionBuilder.BuildGlassPanels(item);
                    list.AddRange(list2);
                    foreach (ComponentGroup item2 in list2)
                    {
                        GlassIds.Add(item2.Index);
                    }
                }
                // Deduplicated and sorted so that each code becomes exactly one ComponentGroup, in
                // ascending code order.
                GlassIds = GlassIds.Distinct().ToList();
                GlassIds.Sort();
                // Setting e.Cancel makes RunWorkerCompleted see Cancelled and just close the form.
                if (list.Count == 0)
                {
                    MessageDialogs.warning_Congtrinh_Chuacotamkinh();
                    e.Cancel = true;
                    bgrWorker_thkinh.CancelAsync();
                    return;
                }
                // Merges the pieces from every group with the same code into a single group for
                // that glass type.
                foreach (int manhkinh in GlassIds)
                {
                    List<Component> list3 = new List<Component>();
                    foreach (ComponentGroup item3 in list)
                    {
                        if (manhkinh == item3.Index)
                        {
                            list3.AddRange(item3.Components);
                        }
                    }
                    // Select filters on the code as a string. If the code has no row, indexing [0]
                    // throws, and the catch below reports the error and cancels.
                    int w = (int)glassSizeTable.Select("madskinh='" + manhkinh + "'")[0]["w"];
                    int h = (int)glassSizeTable.Select("madskinh='" + manhkinh + "'")[0]["h"];
                    Panel2 origin_Kho_kinh = new Panel2(new Point(0, 0), w, h);
                    // A non-null result is a piece that cannot fit on the stock sheet. Its code
                    // and size are shown, and the whole run stops before any nesting.
                    if (PieceMatcher.FindUnfittedPiece(list3, origin_Kho_kinh) != null)
                    {
                        Component specs = PieceMatcher.FindUnfittedPiece(list3, origin_Kho_kinh);
                        MessageDialogs.warningMsgg("Tấm kính : " + specs.Code + " (" + specs.Width + " x " + specs.Height + ") mm. Có kích thước vượt quá khổ kính");
                        e.Cancel = true;
                        bgrWorker_thkinh.CancelAsync();
                        return;
                    }
                    ComponentGroup item4 = new ComponentGroup(list3, manhkinh);
                    GlassGroups.Add(item4);
                }
                layoutGroups = new List<List<AssemblyQuantity>>();
                assemblies = new List<Assembly>();
                groupedAssemblies = new List<AssemblyQuantity>();
                foreach (ComponentGroup item5 in GlassGroups)
                {
                    int manhkinh2 = item5.Index;
                    List<Component> list4 = item5.Components;
                    // Pairs each distinct piece with its count. The cut orders are built from
                    // these counts, while nesting works on the full piece list.
                    List<ComponentQuantity> list5 = GlassCuttingPlanner.GroupPieces(list4);
                    currentGlassName = (string)glassSizeTable.Select("madskinh='" + manhkinh2 + "'")[0]["tenkinh"];
                    int w2 = (int)glassSizeTable.Select("madskinh='" + manhkinh2 + "'")[0]["w"];
                    int h2 = (int)glassSizeTable.Select("madskinh='" + manhkinh2 + "'")[0]["h"];
                    Panel2 origin_Kho_kinh2 = new Panel2(new Point(0, 0), w2, h2);
                    // Fetches the drawing parameters for this stock size. A null reply cancels the
                    // run with no message from this method.
                    PointSizeInfo expro = ServerApi.RequestPanelInfo(ProjectSettings.ClientKey, ProjectSettings.SettingTextC, w2, h2, ProjectSettings.ProductCodeA);
                    if (expro == null)
                    {
                        e.Cancel = true;
                        bgrWorker_thkinh.CancelAsync();
                        return;
                    }
                    // These values are used only for drawing: Layer becomes the font size, Margin
                    // the scale, Rows and Columns the image width and height, and Anchor the
                    // offset.
                    int w_saw_blade = expro.Layer;
                    float sanxuat_speed = expro.Margin;
                    int sanxuat_technology = expro.Rows;
                    int sanxuat_work_speed = expro.Columns;
                    PointF sanxuat_startPoint = expro.Anchor;
                    List<Order> list6 = BuildCutOrders(list5, origin_Kho_kinh2);
                    // Sets the number of progress steps for this glass type, so the percentage
                    // from BuildLayouts restarts from zero for each type.
                    totalSteps = PieceMatcher.CountSheetsNeeded(item5, origin_Kho_kinh2);
                    currentStep = 0;
                    List<Component> list9 = new List<Component>();
                    // Large piece lists are nested in batches. Each batch's last, usually least
                    // filled, layout is dropped and its frames go back into list9. After the
                    // batches, all these leftovers are nested together.
                    if (list4.Count >= ProjectSettings.DefaultWidth)
                    {
                        assemblies = new List<Assembly>();
                        foreach (List<Component> item6 in GlassCuttingPlanner.SplitIntoBatches(list4, ProjectSettings.DefaultWidth))
                        {
                            List<Assembly> list_bag_mat3 = BuildLayouts(item6, origin_Kho_kinh2, list6, manhkinh2, new List<Assembly>(), w_saw_blade, sanxuat_speed, sanxuat_technology, sanxuat_work_speed, sanxuat_startPoint);
                            // Frames of the dropped last layout, cast back to Components so they
                            // can be nested again.
                            List<Component> collection = list_bag_mat3[list_bag_mat3.Count - 1].Frames.Cast<Component>().ToList();
                            list9.AddRange(collection);
                            list_bag_mat3.RemoveAt(list_bag_mat3.Count - 1);
                            assemblies.AddRange(list_bag_mat3);
                        }
                        List<Assembly> list_bag_mat4 = BuildLayouts(list9, origin_Kho_kinh2, list6, manhkinh2, new List<Assembly>(), w_saw_blade, sanxuat_speed, sanxuat_technology, sanxuat_work_speed, sanxuat_startPoint);
                        assemblies.AddRange(list_bag_mat4);
                        // Identical layouts are merged into one entry with a quantity, so the
                        // layout sheet prints each pattern once.
                        groupedAssemblies = GlassCuttingPlanner.GroupPanelLayouts(assemblies);
                        layoutGroups.Add(groupedAssemblies);
                    }
                    else
                    {
                        assemblies = BuildLayouts(list4, origin_Kho_kinh2, list6, manhkinh2, new List<Assembly>(), w_saw_blade, sanxuat_speed, sanxuat_technology, sanxuat_work_speed, sanxuat_startPoint);
                        groupedAssemblies = GlassCuttingPlanner.GroupPanelLayouts(assemblies);
                        layoutGroups.Add(groupedAssemblies);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the worker is shown and turned into a cancellation, so no
                // workbook is opened.
                MessageDialogs.errorMsgg(ex.Message);
                e.Cancel = true;
                bgrWorker_thkinh.CancelAsync();
            }
        }

        private void bgrWorker_thkinh_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread. currentGlassName is whatever the worker last set, so the
            // label can lag the percentage slightly.
            progressBarX1.Value = e.ProgressPercentage;
            lbltiendo.Text = " Tiến độ : " + e.ProgressPercentage + "%";
            lblGlassName.Text = "Đang cắt : " + currentGlassName;
        }

        private void bgrWorker_thkinh_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancelled is true whenever DoWork set e.Cancel, including after a caught exception.
            if (e.Cancelled)
            {
                Close();
                return;
            }
            string fileName = System.Windows.Forms.Application.StartupPath + "\\Templates_Excel\\tonghop_kinh.xlsx";
            // Starts Excel and shows it, so the user gets the filled
            // workbook open and editable.
            Microsoft.Office.Interop.Excel.Application application = new Microsoft.Office.Interop.Excel.Application();
            application.Visible = true;
            Microsoft.Office.Interop.Excel.Workbook workbook = application.Workbooks.Add(fileName);
            try
            {
                // Sheet 1 gets one row per distinct piece of each glass type, starting at row 8
                // below the header and section title.
                summarySheet = workbook.Worksheets[1];
                summarySheet.Select(Type.Missing);
                QuoteSheetWriter.WriteCompanyHeader(summarySheet);
                QuoteSheetWriter.WriteSectionTitle("", 6, summarySheet);
                int num = 0;
                currentRow = 8;
                int num2 = 0;
                float num3 = 0f;
                foreach (ComponentGroup item in GlassGroups)
                {
                    string tenHeCuaByManhkinh = SqlLookup.GetKinhName(item.Index);
                    foreach (ComponentQuantity item2 in GlassCuttingPlanner.GroupPieces(item.Components))
                    {
                        num++;
                        int soluongkinhByQuydoisizeKinh = item2.Quantity;
                        Component expro = item2.Component;
                        string kichThuockinhCat = expro.Width + " x " + expro.Height;
                        string ghinhan = expro.Code;
                        // Line area is quantity times piece area, rounded to two decimals before
                        // it is summed. For example 3 pieces of area 0.456 give 1.368, rounded to
                        // 1.37.
                        float num4 = (float)Math.Round((double)(soluongkinhByQuydoisizeKinh * expro.Area), 2);
                        QuoteSheetWriter.WriteItemRow(num.ToString(), tenHeCuaByManhkinh, kichThuockinhCat, ghinhan, soluongkinhByQuydoisizeKinh.ToString(), num4.ToString(), currentRow, summarySheet);
                        currentRow++;
                        num2 += soluongkinhByQuydoisizeKinh;
                        num3 += num4;
                    }
                }
                QuoteSheetWriter.WriteTotalRow(num2, num3, currentRow, summarySheet);
                // Borders cover A1 through the total row, which WriteTotalRow writes at
                // currentRow.
                summarySheet["A1", "G" + currentRow.ToString()].Borders.LineStyle = 1;
            }
            catch (Exception ex)
            {
                MessageDialogs.ShowNotice(ex.Message);
            }
            // Sheet 2 gets one block of 21 rows per distinct layout: the title at +1, a merged
            // blank row at +2, the picture over B(+3):G(+15) and the summary at +17. The second
            // block, for example, starts at row 21, so its picture spans B24:G36.
            layoutSheet = workbook.Worksheets[2] as Microsoft.Office.Interop.Excel._Worksheet;
            layoutSheet.Select(Type.Missing);
            currentRow = 0;
            // Layout number shown in each title. It keeps counting across all glass types.
            int num5 = 1;
            sheetCounts = new List<Size2>();
            foreach (List<AssemblyQuantity> item3 in layoutGroups)
            {
                int num6 = 0;
                // Every layout in a group shares the group's glass code, so the first entry gives
                // the spec for all of them.
                int manhKinhIsInt = item3[0].Assembly.Index;
                GlassSpec collection = ProfileLookup.GetGlassSpec(manhKinhIsInt);
                string tenLoaiKinh = collection.Name;
                string khoKichThuoLoaiKinh = collection.Finish;
                foreach (AssemblyQuantity item4 in item3)
                {
                    Assembly expro2 = item4.Assembly;
                    int soluongkinhByQuydoisizeKinh2 = item4.Quantity;
                    float tlkinhByQuydoisizeKinh = expro2.CoverageRatio;
                    Size kickThuocHinhChuNhatNam2 = new Size(DoorLayoutSizes.LayoutBlock5Width, DoorLayoutSizes.LayoutBlock5Height);
                    // The stored preview is resized to the fixed block size before it goes on the
                    // sheet.
                    Bitmap image = new Bitmap(expro2.Preview, kickThuocHinhChuNhatNam2.Width, kickThuocHinhChuNhatNam2.Height);
                    QuoteSheetWriter.WriteTableTitle(currentRow + 1, "Kiểu cát khổ kính tối ưu :" + num5, layoutSheet);
                    QuoteSheetWriter.MergeBlankRows(currentRow + 2, layoutSheet);
                    string startCell = string.Format("B{0}", 3 + currentRow);
                    string endCell = string.Format("G{0}", 15 + currentRow);
                    Microsoft.Office.Interop.Excel.Range pictureRange = layoutSheet[startCell, endCell];
                    pictureRange.Merge(Type.Missing);
                    // The picture goes through one temp PNG file, which each layout overwrites
                    // before AddPicture reads it.
                    string imagePath = Path.Combine(Path.GetTempPath(), "temp_image.png");
                    image.Save(imagePath, ImageFormat.Png);
                    layoutSheet.Shapes.AddPicture(imagePath, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, (float)pictureRange.Left, (float)pictureRange.Top, (float)pictureRange.Width, (float)pictureRange.Height);
                    QuoteSheetWriter.WriteGlassCuttingSummary(currentRow + 17, expro2.MainPanel.Width + " x " + expro2.MainPanel.Height, tenLoaiKinh, khoKichThuoLoaiKinh, soluongkinhByQuydoisizeKinh2, tlkinhByQuydoisizeKinh, layoutSheet);
                    // Adds this layout's repeat count to the sheet total for its glass type, which
                    // is recorded in sheetCounts below.
                    num6 += soluongkinhByQuydoisizeKinh2;
                    num5++;
                    currentRow += 21;
                }
                Size2 item5 = new Size2(manhKinhIsInt, num6);
                sheetCounts.Add(item5);
            }
            QuoteSheetWriter.ApplyPageFrame(currentRow, layoutSheet);
            //Xuat excel tong hop
            try
            {
                // Sheet 3 prices each glass type by whole stock sheets, not by piece area.
                totalSheet = workbook.Worksheets[3] as Microsoft.Office.Interop.Excel._Worksheet;
                totalSheet.Select(Type.Missing);
                QuoteSheetWriter.WriteCompactCompanyHeader(totalSheet);
                QuoteSheetWriter.WriteFullWidthSection("", 6, totalSheet);
                currentRow = 8;
                float num7 = 0f;
                float num8 = 0f;
                foreach (Size2 item6 in sheetCounts)
                {
                    GlassSpec collection2 = ProfileLookup.GetGlassSpec(item6.Index);
                    string tenLoaiKinh2 = collection2.Name;
                    float tlkinh = collection2.PricePerM2;
                    GlassDimensions collection3 = ProfileLookup.GetGlassDimensions(collection2.WarehouseCode);
                    int w = collection3.Width;
                    int h = collection3.Height;
                    string khoKichThuoLoaiKinh2 = w + "x" + h;
                    int slkinh = item6.Number;
                    // Area in square metres of all sheets, rounded to two decimals. For example
                    // 2440 x 1830 gives 4.4652 per sheet, and 3 sheets give 13.3956, rounded to
                    // 13.4.
                    float num9 = (float)Math.Round((float)w * (float)h / 1000000f * (float)slkinh, 2);
                    // Cost is the price per square metre times the rounded area.
                    float thanh_tien = tlkinh * num9;
                    num7 += num9;
                    num8 += thanh_tien;
                    QuoteSheetWriter.WriteLineItemRow(tenLoaiKinh2, khoKichThuoLoaiKinh2, slkinh.ToString(), num9.ToString(), tlkinh.ToString(), thanh_tien.ToString(), currentRow, totalSheet);
                    currentRow++;
                }
                QuoteSheetWriter.WriteSummaryTotals(num7, num8, currentRow, totalSheet);
                (totalSheet["A1", "F" + currentRow.ToString()] as Microsoft.Office.Interop.Excel.Range).Borders.LineStyle = 1;
                (totalSheet["E8", "F" + currentRow.ToString()] as Microsoft.Office.Interop.Excel.Range).NumberFormat = "#,###";
                // The date footer goes two rows below the totals, and the signature table two rows
                // below that.
                currentRow += 2;
                QuoteSheetWriter.WriteDateFooter(currentRow, totalSheet);
                currentRow += 2;
                QuoteSheetWriter.WriteSignatureTable(currentRow, totalSheet);
            }
            catch (Exception ex2)
            {
                MessageDialogs.ShowNotice(ex2.Message);
            }
            // Releases only the application reference. Excel stays open and visible with the
            // filled workbook for the user.
            if (System.Runtime.InteropServices.Marshal.IsComObject(application)) System.Runtime.InteropServices.Marshal.ReleaseComObject(application);
            Close();
        }

        /// <summary>
        /// Nests pieces onto one stock sheet at a time, recursing on the pieces that did not fit
        /// and appending each non-empty layout to layouts. Each call also advances the progress bar
        /// by one step.
        /// </summary>
        private List<Assembly> BuildLayouts(List<Component> pieces, Panel2 stock, List<Order> orders, int glassId, List<Assembly> layouts, int fontSize, float scale, int imageWidth, int imageHeight, PointF offset)
        {
            // Integer percentage of the next step, capped at 100 once currentStep reaches
            // totalSteps. With totalSteps 4 the reports are 25, 50, 75, 100, and any further calls
            // report 100. totalSteps must be above zero here.
            if ((currentStep + 1) * 100 / totalSteps < 100)
            {
                bgrWorker_thkinh.ReportProgress((currentStep + 1) * 100 / totalSteps);
                currentStep++;
            }
            else
            {
                bgrWorker_thkinh.ReportProgress(100);
                currentStep++;
            }
            // BestLayout returns the frames placed on this sheet, its cut lines and resulting
            // panels, and the pieces left over.
            CuttingPlan expro = NestingPlanner.BestLayout(pieces, stock, orders);
            List<Component> remainingPieces = expro.Pieces;
            List<Frame> placedFrames = expro.Stock;
            List<DottedLine> cutLines = expro.Strips;
            List<Panel2> list = expro.Dimensions;
            // A sheet with nothing placed adds no layout and no image.
            if (placedFrames.Count > 0)
            {
                Image image = DrawLayout(placedFrames, cutLines, stock, fontSize, scale, imageWidth, imageHeight, offset);
                Assembly item = new Assembly(placedFrames, cutLines, list, stock, glassId, image);
                layouts.Add(item);
            }
            // Each recursion uses a fresh copy of the same stock sheet and cut orders, so the
            // number of calls equals the number of sheets used.
            if (remainingPieces.Count > 0)
            {
                return BuildLayouts(remainingPieces, stock, orders, glassId, layouts, fontSize, scale, imageWidth, imageHeight, offset);
            }
            return layouts;
        }

        /// <summary>
        /// Turns every candidate cut position into a two-panel split of the stock sheet.
        /// </summary>
        private List<Order> BuildCutOrders(List<ComponentQuantity> pieces, Panel2 stock)
        {
            List<Order> list = new List<Order>();
            foreach (CountedItem item in CollectCutPositions(pieces, stock))
            {
                Order item2 = CreateCutOrder(item.Quantity, item.Target, stock);
                list.Add(item2);
            }
            return list;
        }

        /// <summary>
        /// Lists candidate cuts for each distinct piece, with its long side either along the stock
        /// width or along the stock height. For stock 2440 x 1830 and a 1000 x 500 piece with
        /// quantity 3, the first orientation gives Option1 at 500 and 1000 and Option2 at 1000, and
        /// the second gives Option1 at 1000 and Option2 at 500 and 1000. Duplicates are kept.
        /// </summary>
        private List<CountedItem> CollectCutPositions(List<ComponentQuantity> pieces, Panel2 stock)
        {
            List<CountedItem> list = new List<CountedItem>();
            float num = stock.Width;
            float num2 = stock.Height;
            foreach (ComponentQuantity item in pieces)
            {
                int num3 = item.Quantity;
                int w = item.Component.LongSide;
                int h = item.Component.ShortSide;
                // Long side along the width. A cut at the piece's width is skipped when it equals
                // the stock width, because it would leave an empty panel.
                if ((float)w <= num && (float)h < num2)
                {
                    Lock b = Lock.Option1;
                    CountedItem item2 = new CountedItem(h, b);
                    list.Add(item2);
                    if ((float)w != num)
                    {
                        b = Lock.Option2;
                        CountedItem item3 = new CountedItem(w, b);
                        list.Add(item3);
                    }
                    // A double-height cut is offered only when two or more pieces exist and two
                    // rows fit strictly inside the sheet.
                    if (num3 >= 2 && 2 * h < num2)
                    {
                        b = Lock.Option1;
                        CountedItem item4 = new CountedItem(2 * h, b);
                        list.Add(item4);
                    }
                }
                // Long side along the height, with the cut directions swapped to match.
                if ((float)w <= num2 && (float)h < num)
                {
                    CountedItem item5;
                    if ((float)w != num2)
                    {
                        Lock b = Lock.Option1;
                        CountedItem item6 = new CountedItem(w, b);
                        list.Add(item6);
                    }
                    Lock b2 = Lock.Option2;
                    item5 = new CountedItem(h, b2);
                    list.Add(item5);
                    if (num3 >= 2 && 2 * h < num)
                    {
                        b2 = Lock.Option2;
                        CountedItem item7 = new CountedItem(2 * h, b2);
                        list.Add(item7);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Option1 cuts horizontally at y = origin + position into a top w x position panel and a
        /// bottom w x (h - position) panel. Option2 cuts vertically at x = origin + position into
        /// left and right panels. Any other value returns null.
        /// </summary>
        private Order CreateCutOrder(int position, Lock direction, Panel2 stock)
        {
            Point p = stock.Origin;
            int w = stock.Width;
            int h = stock.Height;
            Order expro = null;
            if (direction == Lock.Option1)
            {
                Point p2 = new Point(p.X, p.Y + position);
                Point p3 = new Point(p.X + w, p.Y + position);
                Panel2 item = new Panel2(p, w, position);
                Panel2 item2 = new Panel2(p2, w, h - position);
                List<Panel2> list = new List<Panel2>();
                list.Add(item);
                list.Add(item2);
                DottedLine item3 = new DottedLine(p2, p3);
                List<DottedLine> list2 = new List<DottedLine>
                {
                item3
                };
                expro = new Order(list, list2, position, direction);
            }
            if (direction == Lock.Option2)
            {
                Point p4 = new Point(p.X + position, p.Y);
                Point p5 = new Point(p.X + position, p.Y + h);
                Panel2 item4 = new Panel2(p, position, h);
                Panel2 item5 = new Panel2(p4, w - position, h);
                List<Panel2> list3 = new List<Panel2>();
                list3.Add(item4);
                list3.Add(item5);
                DottedLine item6 = new DottedLine(p4, p5);
                List<DottedLine> list4 = new List<DottedLine>
                {
                item6
                };
                expro = new Order(list3, list4, position, direction);
            }
            return expro;
        }

        private Image DrawLayout(List<Frame> frames, List<DottedLine> cutLines, Panel2 stock, int fontSize, float scale, int imageWidth, int imageHeight, PointF offset)
        {
            // Draws on a transparent bitmap of the requested size, translated by offset and then
            // scaled, so stock coordinates map into image pixels.
            Image image = new Bitmap(imageWidth, imageHeight);
            Graphics graphics = Graphics.FromImage(image);
            graphics.Clear(Color.Transparent);
            graphics.TranslateTransform(offset.X, offset.Y);
            graphics.ScaleTransform(scale, scale);
            graphics.FillRectangle(AppBrushes.DiamondHatchBrush, stock.Geometry.rec_);
            foreach (Frame item in frames)
            {
                item.Geometry.DrawPane(graphics);
                // The font size is divided by scale because the text is drawn under the scale
                // transform, so it comes out near fontSize pixels.
                TextDrawer.DrawText(graphics, item.Code, (int)((float)fontSize / scale), item.Geometry.Center);
                TextDrawer.DrawText(graphics, item.Width.ToString(), (int)((float)fontSize / scale), item.Geometry.BottomHandle);
                // The height label's anchor is converted to pixel coordinates by hand and drawn
                // with the unscaled font size. The translate and scale calls are then issued again
                // before the next frame.
                float x = (float)((double)item.Geometry.RightHandle.X * (double)scale) + offset.X;
                float y = (float)((double)item.Geometry.RightHandle.Y * (double)scale) + offset.Y;
                Point p = new Point((int)x, (int)y);
                TextDrawer.DrawRotatedText(graphics, item.Height.ToString(), fontSize, p);
                graphics.TranslateTransform(offset.X, offset.Y);
                graphics.ScaleTransform(scale, scale);
            }
            foreach (DottedLine item2 in cutLines)
            {
                item2.Draw(graphics);
            }
            // The stock outline is drawn last, so it sits on top of the panes and cut lines.
            graphics.DrawRectangle(AppPens.ThickBlackPen, stock.Geometry.rec_);
            return image;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container. The Excel objects and images created above are
            // not handled here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lbltiendo = new System.Windows.Forms.Label();
            progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            lblGlassName = new System.Windows.Forms.Label();
            bgrWorker_thkinh = new System.ComponentModel.BackgroundWorker();
            SuspendLayout();
            // 
            // lbltiendo
            // 
            lbltiendo.AutoSize = true;
            lbltiendo.Location = new System.Drawing.Point(376, 36);
            lbltiendo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lbltiendo.Name = "lbltiendo";
            lbltiendo.Size = new System.Drawing.Size(48, 15);
            lbltiendo.TabIndex = 9;
            lbltiendo.Text = "Tiến độ";
            // 
            // progressBarX1
            // 
            progressBarX1.BackgroundStyle.Class = "";
            progressBarX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            progressBarX1.Location = new System.Drawing.Point(14, 38);
            progressBarX1.Margin = new System.Windows.Forms.Padding(2);
            progressBarX1.Name = "progressBarX1";
            progressBarX1.Size = new System.Drawing.Size(348, 12);
            progressBarX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            progressBarX1.TabIndex = 8;
            progressBarX1.Text = "progressBarX1";
            // 
            // lblGlassName
            // 
            lblGlassName.AutoSize = true;
            lblGlassName.Location = new System.Drawing.Point(11, 11);
            lblGlassName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblGlassName.Name = "lblGlassName";
            lblGlassName.Size = new System.Drawing.Size(89, 15);
            lblGlassName.TabIndex = 7;
            lblGlassName.Text = "Kí hiệu Hệ Cửa";
            // 
            // bgrWorker_thkinh
            // 
            bgrWorker_thkinh.WorkerReportsProgress = true;
            bgrWorker_thkinh.WorkerSupportsCancellation = true;
            bgrWorker_thkinh.DoWork += new System.ComponentModel.DoWorkEventHandler(bgrWorker_thkinh_DoWork);
            bgrWorker_thkinh.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bgrWorker_thkinh_ProgressChanged);
            bgrWorker_thkinh.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgrWorker_thkinh_RunWorkerCompleted);
            // 
            // GlassSummaryForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(480, 64);
            Controls.Add(lbltiendo);
            Controls.Add(progressBarX1);
            Controls.Add(lblGlassName);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Margin = new System.Windows.Forms.Padding(2);
            Name = "GlassSummaryForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Tổng hợp kính";
            Load += new System.EventHandler(GlassSummaryForm_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
