/*
 * Builds a production-data Excel sheet for one selected door when the form loads. It opens a new
 * workbook from a template in a visible Excel instance and fills a header block with the door's
 * code, quantity, sizes and areas. It lays a scaled preview image over a merged range, then writes
 * a caption row, a column-heading row and item rows for each material section. The Load handler
 * finds the door, builds a QuoteBuilder from it and hands its lists to the Export helpers. These
 * helpers share the worksheet field and the currentRow cursor, so sections stack down the sheet in
 * call order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

using BravaTia.A_formchinh;
using BravaTia.DinhdangExcel;
using BravaTia.eProfilevaPhoi;
using BravaTia.eTamkinhvaKhokinh;
using BravaTia.LaysolieuSanxuat_Hecua;
using BravaTia.SolieuSanxuat_DtBaogia;
using BravaTia.ThanhphanHecua;
using BravaTia.ThanhphanBanve;
using BravaTia.ThongsoTable;
using BravaTia.eTamkinhvaKhokinh;

namespace BravaTia.B_TabXuatdulieu
{
    /// <summary>
    /// A form that hides itself and does all its work in its Load handler, closing itself when the
    /// export finishes or fails.
    /// </summary>
    public class ExcelExportForm : Form
    {
        /// <summary>
        /// Door number to export, compared against DoorAssembly.Number in the Load handler.
        /// </summary>
        int doorId;
        List<DoorAssembly> frames;
        /// <summary>
        /// Stays null if no frame matches doorId; reading currentDoor.Code then throws inside the
        /// try block, and the catch block reports the error.
        /// </summary>
        DoorAssembly currentDoor;
        /// <summary>
        /// Static colour text written into the colour column of every profile row by
        /// ExportPartLines; nothing in this class assigns it.
        /// </summary>
        public static string DefaultColor;
        /// <summary>
        /// Next free worksheet row; every helper writes at this row and then advances it by one for
        /// each row it writes.
        /// </summary>
        int currentRow;
        Excel._Worksheet worksheet;
        DataTable dataTable;
        private IContainer components;
        /// <summary>
        /// The selection and frame list are read from MainWindow statics at construction, so they
        /// must be set before the form is created.
        /// </summary>
        public ExcelExportForm()
        {
            InitializeComponent();
            this.Hide();
            doorId = MainWindow.selectedDoorId;
            frames = MainWindow.projectFrames;
            dataTable = DataTables.Table33;
        }

        private void ExcelExportForm_Load(object sender, EventArgs e)
        {
            

            // Workbooks.Add creates a new workbook based on the template file, so the template
            // itself is left as it is.
            string path = Application.StartupPath + "\\Templates_Excel\\solieusanxuat.xlsx";
            Excel._Application excel = new Excel.Application { Visible = true };
            Excel._Workbook wb = excel.Workbooks.Add(path);
            worksheet = wb.Worksheets[1];
            worksheet.Select();

            try
            {

                // Scale factor for the preview image: the zoom scale, raised by ten percent when
                // below 1, so 0.8 becomes 0.88.
                float tgiancatkinh = ModelState.ZoomScale;
                if (tgiancatkinh < 1)
                {
                    tgiancatkinh = 1.1f * ModelState.ZoomScale;

                }
                //tu dtbg
                foreach (DoorAssembly row in frames)
                {
                    // Takes the first frame whose Number matches; later duplicates are ignored.
                    if (row.Number == doorId)
                    {
                        currentDoor = row;
                        break;
                    }
                }
                // The first instance is replaced at once by the builder for the selected door,
                // whose lists feed every section below.
                var quoteBuilder = new QuoteBuilder();
                quoteBuilder = new QuoteBuilder(currentDoor);
                //tu dtbg
                string doorCode = currentDoor.Code;
                // Index is used as the door quantity; it is shown in row 8 and multiplies the
                // area.
                int quantity = currentDoor.Index;
                var width = currentDoor.Width;
                var height = currentDoor.Height;
                var offsetX = currentDoor.OffsetX;
                var offsetY = currentDoor.OffsetY;
                var offsetSize = offsetX.ToString() + "x" + offsetY.ToString();
                // Inner size is the outer size minus the offsets, e.g. 1200x2200 with offsets
                // 100x50 gives 1100x2150.
                var innerWidth = width - offsetX;
                var innerHeight = height - offsetY;
                var innerSize = innerWidth.ToString() + "x" + innerHeight.ToString();
                var comment = currentDoor.Comment;
                MemoryStream imageStream = new MemoryStream(currentDoor.PreviewImage);
                var imageSize = new Size((int)(DoorLayoutSizes.LayoutBlock4Width * tgiancatkinh), (int)(DoorLayoutSizes.LayoutBlock4Height * tgiancatkinh));
                var picture = new Bitmap(Image.FromStream(imageStream), imageSize);
                var trimVariant = currentDoor.TrimVariant;
                // Converts mm² to m² and rounds to two decimals, e.g. 1200 x 2200 gives 2.64; the
                // total is that rounded area times the quantity.
                float area = (float)Math.Round(width * height / 1000000, 2);
                float totalArea = area * quantity;
                //tạo bảng
                ExcelHeaderSection.WriteCompanyHeader(worksheet);
                // Header values go into rows 7 to 13, with row 14 merged as a spacer before the
                // picture block ends at row 18.
                ExcelHeaderSection.WriteInfoCell(doorCode, 7, worksheet);
                ExcelHeaderSection.WriteInfoCell(quantity.ToString(), 8, worksheet);                
                ExcelHeaderSection.WriteInfoCell(width.ToString() + "x" + height.ToString(), 9, worksheet);
                ExcelHeaderSection.WriteInfoCell(offsetSize, 10, worksheet);
                ExcelHeaderSection.WriteInfoCell(innerSize, 11, worksheet);
                ExcelHeaderSection.WriteInfoCell(area.ToString(), 12, worksheet);
                ExcelHeaderSection.WriteInfoCell(totalArea.ToString(), 13, worksheet);
                ExcelHeaderSection.MergeSpacerCells(14, worksheet);
                //merge
                Excel.Range cellRng = worksheet.get_Range("E7:H18", Type.Missing);

                // Merge the cells into one            
                cellRng.Merge(Type.Missing);

                // Create a temporary file for the image
                string tempFilePath = Path.Combine(Path.GetTempPath(), "temp_image.png");
                // AddPicture takes a file path, so the bitmap is first saved under a fixed temp
                // name and then deleted once inserted.
                picture.Save(tempFilePath, System.Drawing.Imaging.ImageFormat.Png);

                // Insert the image into the merged cells
                worksheet.Shapes.AddPicture(
                    tempFilePath,
                    Microsoft.Office.Core.MsoTriState.msoFalse,
                    Microsoft.Office.Core.MsoTriState.msoTrue,
                    (float)cellRng.Left,
                    (float)cellRng.Top,
                    (float)cellRng.Width,
                    (float)cellRng.Height);

                // Delete the temporary file
                File.Delete(tempFilePath);

                //kẻ bảng
                worksheet.get_Range("A7", "C12").HorizontalAlignment = 3;
                worksheet.get_Range("A13", "C13").HorizontalAlignment = 3;
                // The profile section starts at row 19 with its headings in row 20, so item rows
                // start at 21.
                ExcelHeaderSection.WriteCaptionRow("Profile", 19, worksheet);
                ExcelHeaderSection.WriteItemLine("Mã profile", "Tên gọi", "Kích thước", "Số lượng", "Góc cắt", "Đơn vị", "Màu sắc", 20, worksheet);
                currentRow = 21;
                //tu tb
                var items = quoteBuilder.Items;
                ExportPartLines(items);
                
                //thanh nhom cua nhua
                if (ProjectSettings.FrameCount == 1)
                {
                    ExcelHeaderSection.WriteCaptionRow("Lõi thép cửa nhựa", currentRow, worksheet);
                    currentRow++;
                    ExcelHeaderSection.WriteItemLine("Mã lõi thép", "Tên lõi thép", "Kích thước", "Số lượng", "Góc cắt", "Đơn vị", "Màu sắc", currentRow, worksheet);
                    currentRow++;
                    var extraItems = quoteBuilder.ExtraItems;
                    ExportPartLines(extraItems);
                }
                //Phu kiện
                ExcelHeaderSection.WriteCaptionRow("Phụ kiện kim khí", currentRow, worksheet);
                currentRow++;
                ExcelHeaderSection.WriteItemLine("Mã phụ kiện", "Tên gọi", "Kích thước", "Số lượng", "Góc cắt", "Đơn vị", "Màu sắc", currentRow, worksheet);
                currentRow++;
                var accessories = quoteBuilder.Accessories;
                ExportAccessories(accessories);
                //Nhua phu
                var components = quoteBuilder.Components;
                // These rows follow the accessory rows directly, under the accessory heading,
                // since no caption is written for them.
                ExportProfileSets(components);
                //Kính
                ExcelHeaderSection.WriteCaptionRow("Kính", currentRow, worksheet);
                currentRow++;
                ExcelHeaderSection.WriteItemLine("Kí hiệu", "Tên gọi", "Kích thước", "Số lượng", "Góc cắt", "Đơn vị", "Màu sắc", currentRow, worksheet);
                currentRow++;
                var componentGroups = quoteBuilder.ComponentGroups;
                ExportGlass(componentGroups);
                //Zoang
                ExcelHeaderSection.WriteCaptionRow("Zoăng Nỉ", currentRow, worksheet);
                currentRow++;
                ExcelHeaderSection.WriteItemLine("Kí hiệu", "Tên gọi", "Kích thước", "Số lượng", "Góc cắt", "Đơn vị", "Màu sắc", currentRow, worksheet);
                currentRow++;
                var surcharges = quoteBuilder.Surcharges;
                ExportGaskets(surcharges);
                //Vat tu phu
                ExcelHeaderSection.WriteCaptionRow("Vật Tư phụ", currentRow, worksheet);
                currentRow++;
                ExcelHeaderSection.WriteItemLine("Kí hiệu", "Tên gọi", "Kích thước", "Số lượng", "Góc cắt", "Đơn vị", "Màu sắc", currentRow, worksheet);
                currentRow++;
                // Pieces, Lines, Orders and Options are all written under the single
                // auxiliary-materials heading, each helper skipping zero amounts.
                ExportCountedItems(quoteBuilder.Totals.Pieces);
                ExportVolumeItems(quoteBuilder.Totals.Lines);
                //ghép kiến
                ExportLengthItems(quoteBuilder.Totals.Orders);
                //duoi nèn
                ExportAreaItem(quoteBuilder.Totals.Options);
                worksheet.get_Range("A19", "I" + (currentRow - 1).ToString()).Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            }
            catch (Exception exception)
            {
                // Shows the exception text and closes the form; the finally block still runs
                // afterwards.
                MessageDialogs.errorExportExcel(exception.Message);
                Close();
            }
            finally
            {
                // Only the Application reference is released; Quit is never called, so the filled
                // workbook stays open in the visible Excel window for the user.
                if (System.Runtime.InteropServices.Marshal.IsComObject(excel)) System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
                Close();
            }
           
        }
        /// <summary>
        /// Writes one row per PartLine, rounding length, width and thickness to one decimal before
        /// formatting. The cut angle comes from width and thickness, and the size text from length
        /// and profile type. The unit is mm and the colour is DefaultColor.
        /// </summary>
        void ExportPartLines(List<PartLine> partLines)
        {
            foreach (PartLine item in partLines)
            {
                var part = item.Part;
                var count = item.Count;
                var description = item.Part.Description;
                var name = part.Name;
                var length = (float)Math.Round(part.Length, 1);
                var width = (float)Math.Round(part.Width, 1);
                var thickness = (float)Math.Round(part.Thickness, 1);
                var cutAngle = TextFormatter.FormatCutAngle(width, thickness);
                var sizeText = TextFormatter.FormatLength(length, part.ProfileType);
                ExcelHeaderSection.WriteItemLine(description, name, sizeText, count.ToString(), cutAngle, "mm", DefaultColor, currentRow, worksheet);
                currentRow++;
            }
        }
        /// <summary>
        /// FrameBounds is used here as a plain record: Bottom and Left are the keys for the
        /// accessory lookup, and Top is the count. The catalogue Finish goes in the unit column and
        /// Material in the colour column.
        /// </summary>
        void ExportAccessories(System.Collections.Generic.List<FrameBounds> accessories)
        {
            foreach (FrameBounds item in accessories)
            {
                int bottom = item.Bottom;
                int left = item.Left;
                MaterialCatalogItem catalogItem = ProfileLookup.GetAccessoryDetails(bottom, left);
                int count = item.Top;
                ExcelHeaderSection.WriteItemLine(catalogItem.Symbol, catalogItem.Name, "", count.ToString(), "", catalogItem.Finish, catalogItem.Material, currentRow, worksheet);
                currentRow++;
            }
        }
        /// <summary>
        /// Each label is looked up for its symbol and name; the unit "Cái" and the colour "bạc" are
        /// fixed for every row.
        /// </summary>
        void ExportProfileSets(System.Collections.Generic.List<LabelledIndex> profileSets)
        {
            foreach (LabelledIndex item in profileSets)
            {
                string label = item.Label;
                int count = item.Index;
                ThongsoTable.PriceItem priceItem = ProfileLookup.GetProfileSetDetails(label);
                string symbol = priceItem.Symbol;
                string name = priceItem.Name;
                ExcelHeaderSection.WriteItemLine(symbol, name, "", count.ToString(), "", "Cái", "bạc", currentRow, worksheet);
                currentRow++;
            }
        }
        /// <summary>
        /// A null list writes nothing. For each glass group the pieces are grouped by
        /// GlassCuttingPlanner.GroupPieces, and one "Tấm" row is written per grouped size, shown as
        /// width x height.
        /// </summary>
        void ExportGlass(System.Collections.Generic.List<ComponentGroup> glassGroups)
        {
            if (glassGroups != null)
            {
                foreach (ComponentGroup item in glassGroups)
                {
                    var glassIndex = item.Index;
                    var pieces = fSulyCatkinh.GlassCuttingPlanner.GroupPieces(item.Components);
                    var glassSpec = ProfileLookup.GetGlassSpec(glassIndex);
                    var code = glassSpec.Code;
                    var name = glassSpec.Name;
                    var finish = glassSpec.Finish;
                    foreach (ComponentQuantity item1 in pieces)
                    {
                        var count = item1.Quantity;
                        var sizeText = item1.Component.Width + "x" + item1.Component.Height;
                        ExcelHeaderSection.WriteItemLine(code, name, sizeText, count.ToString(), "", "Tấm", finish, currentRow, worksheet);
                        currentRow++;
                    }
                }
            }
        }
        /// <summary>
        /// Quantity serves both as the lookup id and as the filter: entries with Quantity zero or
        /// below are skipped. Length is divided by 1000 to turn millimetres into metres and rounded
        /// to two decimals.
        /// </summary>
        void ExportGaskets(System.Collections.Generic.List<PartSize> gaskets)
        {
            foreach (PartSize item in gaskets)
            {
                var itemId = item.Quantity;
                var lengthInMeters = item.Length / 1000;
                lengthInMeters = (float)Math.Round(lengthInMeters, 2);
                if (item.Quantity > 0)
                {                    
                    var entry = ProfileLookup.GetHardwareItem(itemId);                   
                    ExcelHeaderSection.WriteItemLine(entry.Symbol, entry.Name, lengthInMeters.ToString(), "", "", "m", "Đen", currentRow, worksheet);
                    currentRow++;
                }
            }
        }
        /// <summary>
        /// A null record writes nothing. The lookup runs before the check, but a row with unit m2
        /// is written only when the measure is positive.
        /// </summary>
        void ExportAreaItem(LaysolieuSanxuat_Hecua.ProductionRecord record)
        {
            if (record != null)
            {
                var itemId = record.Quantity;
                var measure = record.Measure;
                var entry = ProfileLookup.GetHardwareItem(itemId);
                if (measure > 0)
                {
                    ExcelHeaderSection.WriteItemLine(entry.Symbol, entry.Name, "", measure.ToString(), "", "m2", "", currentRow, worksheet);
                    currentRow++;
                }
            }
        }
        /// <summary>
        /// The hardware lookup runs for every pair, but only pairs with a positive quantity produce
        /// a "Cái" row.
        /// </summary>
        void ExportCountedItems(System.Collections.Generic.List<LaysolieuSanxuat_Hecua.IdQuantityPair> countedItems)
        {
            foreach (LaysolieuSanxuat_Hecua.IdQuantityPair item in countedItems)
            {
                var itemId = item.ItemId;
                var count = item.Quantity;
                var entry = ProfileLookup.GetHardwareItem(itemId);
                if (count > 0)
                {
                    ExcelHeaderSection.WriteItemLine(entry.Symbol, entry.Name, "", count.ToString(), "", "Cái", "", currentRow, worksheet);
                    currentRow++;
                }
            }
        }
        /// <summary>
        /// Weight is rounded to a whole number before the check, so an amount of 0.4 rounds to 0
        /// and is skipped.
        /// </summary>
        void ExportVolumeItems(System.Collections.Generic.List<LaysolieuSanxuat_Hecua.IdWeightPair> volumeItems)
        {
            foreach (LaysolieuSanxuat_Hecua.IdWeightPair item in volumeItems)
            {
                var itemId = item.Id;
                var amount = (float)Math.Round(item.Weight, 0);
                var entry = ProfileLookup.GetHardwareItem(itemId);
                if (amount > 0)
                {
                    ExcelHeaderSection.WriteItemLine(entry.Symbol, entry.Name, "", amount.ToString(), "", "ml", "", currentRow, worksheet);
                    currentRow++;
                }
            }
        }
        /// <summary>
        /// Amount is divided by 1000 to turn it into metres without rounding, and only positive
        /// results produce a row.
        /// </summary>
        void ExportLengthItems(System.Collections.Generic.List<LaysolieuSanxuat_Hecua.CodeAmountPair> lengthItems)
        {
            foreach (LaysolieuSanxuat_Hecua.CodeAmountPair item in lengthItems)
            {
                var code = item.Code;
                var lengthInMeters = item.Amount / 1000;
                var entry = ProfileLookup.GetHardwareItem(code);                
                if (lengthInMeters > 0)
                {
                    ExcelHeaderSection.WriteItemLine(entry.Symbol, entry.Name, "", lengthInMeters.ToString(), "", "m", "", currentRow, worksheet);
                    currentRow++;
                }
            }
        }
        /// <summary>
        /// Disposes the designer component container, if one exists, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sets up a small fixed tool window centred on screen and wires the Load handler that
        /// performs the export.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(373, 80);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Margin = new Padding(2, 2, 2, 2);
            this.Name = "ExcelExportForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Số liệu sản xuất";
            this.Load += new EventHandler(this.ExcelExportForm_Load);
            this.ResumeLayout(false);
        }
    }
}
