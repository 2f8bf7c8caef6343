/*
 * Exports every door in MainWindow.projectFrames into a new workbook made from the
 * tonghop_banve.xlsx template, in an Excel instance left visible to the user. Each door gets a
 * 38-row block: its image, a header with the company name and logo, the door details, date and
 * signature lines for designer and customer, and two contact rows built from
 * MainWindow.appSettings and MainWindow.currentProject. The form never shows anything useful
 * itself; all the work happens in its Load handler, after which it closes itself whether the
 * export finished or an error was reported.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using Excel = Microsoft.Office.Interop.Excel;

using BravaTia.A_formchinh;
using BravaTia.ThongsoTable;
using BravaTia.ThanhphanHecua;
using BravaTia.SulyBanve;
using BravaTia.DinhdangExcel;
using BravaTia.Sql_Bll;

namespace BravaTia.B_TabXuatdulieu
{
    public partial class DrawingSummaryExportForm : Form
    {
        /// <summary>
        /// First sheet row of the block being written; it starts at 1 and advances by 38 after each
        /// door.
        /// </summary>
        private int songaylapht = 1;
        public DrawingSummaryExportForm()
        {
            InitializeComponent();
            this.Hide();
            // The door list is read once here, so doors added after construction are not exported.
            listhopda = MainWindow.projectFrames;
        }
        private Excel._Worksheet worksheet1;
        List<DoorAssembly> listhopda = new List<DoorAssembly>();
        private void Tonghopbanve_Load(object sender, EventArgs e)
        {
            // The template is looked up in Templates_Excel under the application's startup folder.
            string fileName = System.Windows.Forms.Application.StartupPath + "\\Templates_Excel\\tonghop_banve.xlsx";
            //Khởi tạo đối tượng excel
            Excel._Application excel = new Excel.Application();

            //Cho phép hiển thị file excel
            excel.Visible = true;

            //Mở file excel
            Excel._Workbook workbook = excel.Workbooks.Add(fileName);

            //Lấy sheet đầu tiên trong file workbook
            worksheet1 = workbook.Worksheets[1];
            // The workbook and sheet are opened before the try block, so errors raised here are
            // not passed to errorExportExcel.
            worksheet1.Select(Type.Missing);
            
            try
            {
                songaylapht = 1;
                CompanyInfo thongBaogiather = MainWindow.appSettings;
                string Company_ = thongBaogiather.Name;
                string diaChi_ = thongBaogiather.Address;
                string Sdt_ = thongBaogiather.Phone;
                string email_ = thongBaogiather.Email;
                string website = thongBaogiather.Website;
                System.Drawing.Image logo = thongBaogiather.Logo;
                // Khach hang 
                ProjectInfo tKhach = MainWindow.currentProject;
                string tenKH = tKhach.ProjectName;
                string toaNhaKh = tKhach.BuildingName;
                string tenProfile = tKhach.ProfileName;
                ConversionHelpers.GetColorName(tKhach.ProfileColor);
                string diaChiKh = tKhach.Address;
                string SdtKH = "'" + tKhach.Phone;

                foreach (var _dt in listhopda)
                {
                    // Merges columns A to L across the block's first 36 rows, e.g. rows 1 to 36
                    // for the first door.
                    worksheet1.Range["A" + songaylapht.ToString(), "L" + (songaylapht + 35).ToString()].MergeCells = true;
                    System.Drawing.Image image = ImageCodec.ToImage(_dt.ImageData);

                    #region save image
                    // The image area is B(n+1):K(n+34), e.g. B2:K35 for the first door; the
                    // picture is placed at that range's position and size.
                    string _ht = string.Format("B{0}", 1 + songaylapht);
                    string _kt = string.Format("K{0}", 34 + songaylapht);
                    Excel.Range line_1 = worksheet1.Range[_ht, _kt];
                    line_1.Merge(Type.Missing);
                    // The same temp file is overwritten for each door; AddPicture is called with
                    // LinkToFile false and SaveWithDocument true, so each picture is embedded as a
                    // copy.
                    string tempImagePath = Path.Combine(Path.GetTempPath(), "temp_image.png");
                    image.Save(tempImagePath, ImageFormat.Png);
                    worksheet1.Shapes.AddPicture(tempImagePath, Microsoft.Office.Core.MsoTriState.msoFalse,
                        Microsoft.Office.Core.MsoTriState.msoTrue, (float)line_1.Left, (float)line_1.Top,
                        (float)line_1.Width, (float)line_1.Height);

                    SheetWriter.InsertImageBlock(Company_, logo, songaylapht, worksheet1);

                    #endregion

                    // Uses only the first glass of the first frame of the first leaf; a door with
                    // no leaves, frames or glasses throws and ends the whole export.
                    string tenKinh = SqlLookup.GetKinhName(_dt.Leaves[0].Frames[0].Joints[0].ProfileCode);
                    // Door details start at block row n+9; the date and signature lines follow at
                    // fixed offsets from n+24 to n+37.
                    SheetWriter.WriteDoorInfo(_dt.Code, _dt.Index, _dt.Width, _dt.Height, _dt.OffsetX, _dt.OffsetY,
                     tenProfile, _dt.LeafVariant, _dt.Comment, tenKinh,
                      songaylapht + 9, worksheet1);
                    // Them ngày lập

                    SheetWriter.WriteDateLine(songaylapht + 24, worksheet1);
                    SheetWriter.WriteSignatureBlock("Thiết kế", songaylapht + 25, worksheet1);
                    SheetWriter.WriteBlankDateLine(songaylapht + 30, worksheet1);
                    SheetWriter.WriteSignatureBlock("Khách hàng", songaylapht + 31, worksheet1);
                    string ghichu_NguoiTaoTk = Company_ + ", Địa chỉ : " + diaChi_ + ", Sdt : " + Sdt_ + ", Mail : " + email_;
                    SheetWriter.WriteTwoColumnRow("Thiết kế", ghichu_NguoiTaoTk, songaylapht + 36, worksheet1);
                    string ghichu_NguoiNhapYc = tenKH + "-" + toaNhaKh + ", Địa chỉ : " + diaChiKh + ", Sdt : " + SdtKH;
                    SheetWriter.WriteTwoColumnRow("Khách hàng", ghichu_NguoiNhapYc, songaylapht + 37, worksheet1);

                    // Moves to the next block, e.g. the second door starts at row 39.
                    songaylapht += 38;
                }

                // Borders cover every written block; after two doors songaylapht is 77, so A1:O76
                // is bordered.
                Excel.Range lineB2 = worksheet1.Range["A1", "O" + (songaylapht - 1).ToString()];
                lineB2.Borders.LineStyle = 1;

            }
            catch (Exception ex)
            {

                // An error stops the remaining doors, but blocks already written stay in the open
                // workbook.
                MessageDialogs.errorExportExcel(ex.Message);
            }
            finally
            {
                // Only the COM reference is released; Quit is never called, so Excel stays open
                // for the user with the generated sheet.
                if (System.Runtime.InteropServices.Marshal.IsComObject(excel)) System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
                this.Close();
            }
        }
    }
}
