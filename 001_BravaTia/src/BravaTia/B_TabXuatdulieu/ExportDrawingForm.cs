/*
 * Exports the glass panels of one selected door to Excel as stacked shop-drawing blocks on a sheet
 * built from a template. When the hidden form loads, it finds the door whose Number matches the id
 * read from the main window. For each frame of that door, it first gathers sketch segments and
 * markers from the handles, then turns each glass element into one block through Xuatbanv. The row
 * cursor SoDongTrongCuadong and the counter Count advance after every call, so blocks do not
 * overlap and get consecutive names.
 */
using BravaTia.A_formchinh;
using BravaTia.SulyBanve;
using BravaTia.ThanhphanBanve;
using BravaTia.ThanhphanHecua;
using BravaTia.ThongsoTable;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using static BravaTia.DinhdangExcel.ExcelRowFormatter;
using static BravaTia.ThanhphanBanve.DoorLayoutSizes;

namespace BravaTia.B_TabXuatdulieu
{
    //tạo ra bản vẽ theo format đóng cánh  : bản vẽ Shopdrawing canh cua
    public class ExportDrawingForm : Form
    {
        //nhung bien toan cuc
        private int selectedDoorId;
        /// <summary>
        /// Start row of the block the next Xuatbanv call writes; it begins at 1 and grows by 55 per
        /// panel.
        /// </summary>
        private int SoDongTrongCuadong = 1;
        /// <summary>
        /// All door assemblies from the main window; only the one matching selectedDoorId is
        /// exported.
        /// </summary>
        private List<DoorAssembly> thanhphanHecuaToanhe;

        /// <summary>
        /// Sheet opened in the Load handler; Xuatbanv writes into it, so it must be set before any
        /// call.
        /// </summary>
        private _Worksheet oSheet; // đối tượng shop mà tao đang thao tác, 

        private System.ComponentModel.IContainer components = null;

        public ExportDrawingForm()
        {
            InitializeComponent();

            //tao ra bien cho de code
            this.Hide();
            // Inputs come from static members of the main window, not from constructor parameters;
            // the export itself runs in the Load handler.
            selectedDoorId = MainWindow.selectedDoorId;
            thanhphanHecuaToanhe = MainWindow.projectFrames;
        }

        /// <summary>
        /// Being a field, this list is not reset between frames, so it keeps every marker gathered
        /// so far, and the whole list goes to each export call.
        /// </summary>
        List<CircleShape> listphuKien = new List<CircleShape>();
        /// <summary>
        /// Segments on the two drawing layers for the current frame, recreated at the start of each
        /// frame.
        /// </summary>
        List<ArcSegment> listTextsaohe = new List<ArcSegment>();

        private void ExportDrawingForm_Load(object sender, EventArgs e) //xuat bản vẽ ra excel
        {
            string appPath = System.Windows.Forms.Application.StartupPath;
            // The template must sit under Templates_Excel beside the executable; Workbooks.Add
            // creates a new workbook from it and leaves the template file unchanged.
            string duongDanFileExcel = appPath + "\\Templates_Excel\\banve_ducloKinh.xlsx";
           
            //Tạo đối tượng excel
            _Application oXL = new Microsoft.Office.Interop.Excel.Application();
            //Cho biết nội dung file excel là gì
            oXL.Visible = true;
            //Mở workboot template kich thuoc formwork
            _Workbook oWB = oXL.Workbooks.Add(duongDanFileExcel);
            //Mở sheet
            oSheet = oWB.Worksheets[1];
            oSheet.Select();

            try
            {
                SoDongTrongCuadong = 1;

                // Panel number shared across every leaf and frame of the door, giving the names
                // Tamkinh1, Tamkinh2 and so on.
                int Count = 1;
                foreach (DoorAssembly item in thanhphanHecuaToanhe) //1) Vòng lặp 1: Lặp qua kích thước, duyệt qua tất cả các mã kích thước
                {
                    // The break after this block ends the search once the matching door is done.
                    if (item.Number == selectedDoorId)
                    {
                        foreach (DoorAssembly3 item2 in item.Leaves)//2)  Vòng lặp 2 : lặp qua tổng số cửa:cửa sô, cửa đóng 2 cánh, cửa đóng 4 cánh
                        {
                            foreach (DoorPanel5 item3 in item2.Frames)//3) Vòng lặp 3: Lặp qua số lượng sản phẩm mã cửa 
                            {
                                // First pass over the frame's joints collects segments from both
                                // sketches of each handle, plus their symbols' markers and
                                // dimensions, and keeps only the segments on layers eBanveLo or
                                // eCahai_ for rendering.
                                List<ArcSegment> listTextsao = new List<ArcSegment>();
                                listTextsaohe = new List<ArcSegment>();
                                foreach (DoorElement item4 in item3.Joints)
                                {
                                    if (item4.Handle != null)
                                    {
                                        DoorDrawing handle = item4.Handle;

                                        if (handle.LeftSketch.Segments.Count > 0)
                                        {
                                            listTextsao.AddRange(handle.LeftSketch.Segments);
                                        } //Sao hệ khung đố trái
                                        if (handle.LeftSketch.Joints.Count > 0)
                                        {
                                            foreach (DoorSymbol item6 in handle.LeftSketch.Joints)
                                            {
                                                if (item6.Markers.Count > 0)
                                                {
                                                    listphuKien.AddRange(item6.Markers);
                                                }

                                                if (item6.Dimensions.Count > 0)
                                                {
                                                    listTextsao.AddRange(item6.Dimensions);
                                                }
                                            }
                                        }//Sao hệ đố ngang
                                        if (handle.RightSketch.Joints.Count > 0)
                                        {
                                            foreach (DoorSymbol item6 in handle.RightSketch.Joints)
                                            {
                                                if (item6.Markers.Count > 0)
                                                {
                                                    listphuKien.AddRange(item6.Markers);
                                                }

                                                if (item6.Dimensions.Count > 0)
                                                {
                                                    listTextsao.AddRange(item6.Dimensions);
                                                }
                                            }
                                        }   //sao hệ đố ngang
                                        if (handle.RightSketch.Segments.Count > 0)
                                        {
                                            listTextsao.AddRange(handle.RightSketch.Segments);// SaoText hệ khung đố phải
                                        }
                                        //sao hệ khung đố
                                        foreach (var Text in listTextsao)
                                        {
                                            if (Text.Layer == DrawingMode.eBanveLo || Text.Layer == DrawingMode.eCahai_)
                                            {
                                                listTextsaohe.Add(Text);
                                            }
                                        }
                                    }
                                }
                                // Second pass turns joints into blocks: Option0 gives one
                                // fixed-glass block, Option1 gives blocks from its corners, and
                                // other states give none.
                                foreach (DoorElement item4 in item3.Joints)// 5) Vòng lặp 5: lặp qua số lượng để xuất ra ypu 
                                {
                                    if (item4.ElementState == MullionStyle.Option0)
                                    {

                                        string str_bienNoiBo = "Tamkinh" + Count.ToString();
                                        Xuatbanv(item4, listphuKien, listTextsaohe, str_bienNoiBo, "Kính vách");
                                        Count++;
                                        // Xuatbanv fills rows base to base+53, so moving on by 55
                                        // leaves one spare row between blocks.
                                        SoDongTrongCuadong = SoDongTrongCuadong + 55;
                                    }
                                    else
                                    {
                                        // Each hardware element in CornerA, then CornerB, becomes
                                        // its own leaf-glass block; two elements per side give
                                        // four blocks.
                                        if (item4.ElementState == MullionStyle.Option1)
                                        {
                                            DoorDrawing handle = item4.Handle;
                                            if (handle.CornerA != null)//hệ khung đố bên A
                                            {
                                                foreach (DoorElement item5 in handle.CornerA.Hardware)
                                                {
                                                    string str_bienNoiBo = "Tamkinh" + Count.ToString();
                                                    Xuatbanv(item5, listphuKien, listTextsaohe, str_bienNoiBo, "Kính cánh");
                                                    SoDongTrongCuadong = SoDongTrongCuadong + 55;
                                                    Count++;
                                                }
                                            }
                                            if (handle.CornerB != null)//hệ khung đố bên B
                                            {
                                                foreach (DoorElement item7 in handle.CornerB.Hardware)
                                                {
                                                    string str_bienNoiBo = "Tamkinh" + Count.ToString();
                                                    Xuatbanv(item7, listphuKien, listTextsaohe, str_bienNoiBo, "Kính cánh");
                                                    SoDongTrongCuadong = SoDongTrongCuadong + 55;
                                                    Count++;
                                                }
                                            }
                                        }
                                    }
                                }
                                this.Close();
                            }
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Blocks already written stay in the open workbook when a later step fails.
                MessageDialogs.errorExportExcel(ex.Message);
                this.Close();
            }
            finally
            {
                // Releasing this reference does not close Excel; the visible workbook stays open
                // for the user.
                if (System.Runtime.InteropServices.Marshal.IsComObject(oXL)) System.Runtime.InteropServices.Marshal.ReleaseComObject(oXL);
                this.Close();
            }
        }

        /// <summary>
        /// Writes one block from the cursor row: the element's picture over rows +1 to +44, then
        /// company, glass name, header, data and signature rows at +46 to +50, with borders down to
        /// +53. With the cursor at 56, the picture covers B57:H100 and the data row is 105.
        /// </summary>
        private void Xuatbanv(DoorElement element, List<CircleShape> phuKien, List<ArcSegment> Text, string str_copy, string tenkyhieu)
        {
            // The block's first row is shrunk to height 10 as a thin gap above the picture.
            oSheet.Range[string.Format("A{0}", SoDongTrongCuadong), Type.Missing].RowHeight = 10;

            CompanyInfo thongtincongty = MainWindow.appSettings;
            string tencongty = thongtincongty.Name;
            string sdt = thongtincongty.Phone + " (Phone)";

            // Markers and segments are narrowed against this element before rendering; the bitmap
            // size comes from the LayoutBlock6 constants.
            List<CircleShape> luongkhungbaove_ = DimensionBuilder.FilterVisibleParts(element, phuKien);
            List<ArcSegment> txtkhungbaove_ = DimensionBuilder.FilterVisibleLines(element, Text);
            Bitmap bm_kickthuoccua = DoorElevationRenderer.RenderDoorView(element, luongkhungbaove_, 
            txtkhungbaove_, new System.Drawing.Size(LayoutBlock6Width, LayoutBlock6Height), true);

            string o17 = string.Format("B{0}", 1 + SoDongTrongCuadong);

            string o44 = string.Format("H{0}", 44 + SoDongTrongCuadong);
            Microsoft.Office.Interop.Excel.Range oRng_Kichthuoccua; oRng_Kichthuoccua = oSheet.Range[o17, o44];
            oRng_Kichthuoccua.Merge(Type.Missing);
            // AddPicture takes a file path, so the bitmap is saved first; reusing one temp name is
            // fine because the picture is embedded (SaveWithDocument true), not linked.
            string tempFilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "temp_image.png");
            //Lưu hình tạm:
            bm_kickthuoccua.Save(tempFilePath, ImageFormat.Png);
            oSheet.Shapes.AddPicture(tempFilePath, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, (float)oRng_Kichthuoccua.Left,
                                                                                               (float)oRng_Kichthuoccua.Top, (float)oRng_Kichthuoccua.Width, (float)oRng_Kichthuoccua.Height);
            string yeucaumau = tencongty + "-SDT(" + sdt + ")";

            WriteMergedTitleRow(SoDongTrongCuadong + 46, yeucaumau, oSheet);

            string tenkinh = "Tên kính : " + Sql_Bll.SqlLookup.GetKinhName(element.ProfileCode);
            WriteMergedTitleRow(SoDongTrongCuadong + 47, tenkinh, oSheet);
            WriteDataRow("Kí hiệu", "Số lượng", "Kích thước", "Miêu tả", "Phụ kiện", "Ghi chú", SoDongTrongCuadong + 48, Accessory.Option0, oSheet);
            // The int casts truncate: 812.7 by 1500.2 gives "812 x 1500".
            string kichthuoc = ((int)element.Width).ToString() + " x " + ((int)element.Height).ToString();
            WriteDataRow(str_copy, "1 (Tấm)", kichthuoc, tenkyhieu, "", "", SoDongTrongCuadong + 49, Accessory.Option1, oSheet);
            // Both signatures share row +50; the merges below widen them to B–D and E–G through
            // row +53.
            WriteContractorSignature(SoDongTrongCuadong + 50, oSheet);
            WriteDesignerSignature(SoDongTrongCuadong + 50, oSheet);

            oSheet.Range["B" + (SoDongTrongCuadong + 1).ToString(), "G" + (SoDongTrongCuadong + 44).ToString()].MergeCells = true;
            oSheet.Range["B" + (SoDongTrongCuadong + 46).ToString(), "G" + (SoDongTrongCuadong + 53).ToString()].Borders.LineStyle = XlLineStyle.xlContinuous;
            oSheet.Range["B" + (SoDongTrongCuadong + 51).ToString(), "D" + (SoDongTrongCuadong + 53).ToString()].MergeCells = true;
            oSheet.Range["E" + (SoDongTrongCuadong + 51).ToString(), "G" + (SoDongTrongCuadong + 53).ToString()].MergeCells = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides window settings, this wires the Load handler that performs the export.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ExportDrawingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 107);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ExportDrawingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bản vẽ đục lỗ kính";
            this.Load += new System.EventHandler(this.ExportDrawingForm_Load);
            this.ResumeLayout(false);

        }
    }
}
