/*
 * A WinForms dialog lists materials from the shared cached table DataTables.Table01, shows the
 * selected row's name and price in text boxes, and writes an edited price back to the database.
 * The constructor copies the cached table, renames its columns for display and binds the copy to
 * the grid. Entering a row fills the text boxes and records the material code. Saving runs an
 * UPDATE, reloads the cached tables, and rebinds the grid. During that rebind the action flag
 * makes the grid reselect the edited row rather than let RowEnter move the selection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BravaTia.Sql_Bll;
using BravaTia.Sql_Dal;

namespace BravaTia.B_TabCaidat
{
    public class MaterialPriceForm : Form
    {
        /// <summary>
        /// Holds Option12 only while a save is running. While it does, RowEnter ignores row changes
        /// caused by rebinding, and HienthiDatagridview restores the saved row and then resets the
        /// flag.
        /// </summary>
        private Profile action;
        DataTable dtbsp;
        /// <summary>
        /// indexrow is the current grid row. indexrowchange keeps the row being saved so it
        /// survives the rebind. mavatlieu_ is the material code read from the first column and used
        /// in the UPDATE.
        /// </summary>
        int indexrow, indexrowchange, mavatlieu_;

        private IContainer components;
        private Button btnDong;
        private Button btnSua;
        private TextBox txtGiaVatlieu;
        private Label label2;
        private TextBox txtTenVatlieu;
        private Label label1;
        private DataGridView dataGridView1;

        public MaterialPriceForm()
        {
            InitializeComponent();
            hienthithongtin();
            HienthiDatagridview();
        }

        private void hienthithongtin()
        {
            // The table is copied so the column renames below leave the shared cached table
            // untouched.
            dtbsp = DataTables.Table01.Copy();
            // Other methods read cells by position: 0 is the code, 1 the name and 2 the price.
            // Renaming changes only the headers, not that order.
            dtbsp.Columns["mavl"].ColumnName = "STT";
            dtbsp.Columns["tenvl"].ColumnName = "Tên vật liệu";
            dtbsp.Columns["dongia"].ColumnName = "Đơn giá";
        }

        private void HienthiDatagridview()
        {
            
            dataGridView1.DataSource = dtbsp;
            // This is true only when called from a save. It brings the edited row back into view
            // and refills the text boxes from the fresh data.
            if (action == Profile.Option12 )
            {
                dataGridView1.Rows[indexrowchange].Selected = true;
                dataGridView1.FirstDisplayedScrollingRowIndex = indexrowchange;
                HienthiTextbox(indexrowchange);
                indexrow = indexrowchange;
                action = Profile.Unset;
            }
        }

        private void frmGiaNhom_Load(object sender, EventArgs e)
        {
            dinhdnagdaikhungdulieu();
        }
        private void dinhdnagdaikhungdulieu()
        {
            int width = dataGridView1.Width;
            // For a 436-pixel grid, the first column gets 436 / 9 = 48 and the second gets
            // (int)(436 / 1.7) = 256.
            dataGridView1.Columns[0].Width = width / 9;
            dataGridView1.Columns[1].Width = (int)(width / 1.7f);
            dataGridView1.Columns[2].DefaultCellStyle.Format = "#,#,#";
            dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            
            if (action != Profile.Option12)
            {
                indexrow = e.RowIndex;
                HienthiTextbox(indexrow);
            }

        }

        private void HienthiTextbox(int rowIndex)
        {
            mavatlieu_ = int.Parse(dataGridView1.Rows[rowIndex].Cells[0].Value.ToString());
            txtTenVatlieu.Text = dataGridView1.Rows[rowIndex].Cells[1].Value.ToString();
            float grpsp = float.Parse(dataGridView1.Rows[rowIndex].Cells[2].Value.ToString());
            // The price is shown with digit grouping and no fractional digits, so 12500 displays
            // as 12,500 in a culture that groups with commas.
            txtGiaVatlieu.Text = string.Format("{0:#,#.}", grpsp);
        }

        private void btnSua_Click(object sender, EventArgs e)
        {
            // This checks only that both boxes are non-empty. It does not compare the price with
            // zero.
            if (txtTenVatlieu.TextLength > 0 & txtGiaVatlieu.TextLength > 0)
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    action = Profile.Option12;
                    // The row must be captured before rebinding, because setting DataSource fires
                    // RowEnter and can change indexrow.
                    indexrowchange = indexrow;
                    // The price is parsed in the current culture but written to SQL in invariant
                    // culture, so the statement always uses '.' as the decimal mark.
                    float grpsp = float.Parse(txtGiaVatlieu.Text);
                    OleDbDataAccess.ExecuteInTransaction("update L_vatlieu set dongia = " + grpsp.ToString(CultureInfo.InvariantCulture) + " where maVl = " + mavatlieu_.ToString(CultureInfo.InvariantCulture) + " ", DataTables.CommonDataDbPath);
                    DataTables.Table01 = TableQueries.LoadMaterials(Visibility.Option0, OleDbConnectionFactory.CreateLogConnection());
                    DataTables.Table15 = TableQueries.LoadProfilesWithPrice(Visibility.Option0, OleDbConnectionFactory.CreateProductConnection());
                    // Table17 is a projection of the reloaded Table15 keeping only these four
                    // columns.
                    DataTables.Table17 = DataTables.Table15.DefaultView.ToTable(false, new string[]{
                    "maProfile",
                    "tenProfile",
                    "titrong",
                    "dongia"});
                    hienthithongtin();
                    HienthiDatagridview();
                }
                finally
                {
                    // The finally block resets the flag and cursor even if the update or reload
                    // throws. The exception still propagates to the caller.
                    action = Profile.Unset;
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                MessageDialogs.errorMsgg("Tên vật liệu không được bỏ trống, Giá vật liệu phải là số > 0 !");
            }
            
        }

        private void txtGiaVatlieu_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterPositiveDecimalKey(e);
        }

        private void btnbothitivatlieu_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnDong = new Button();
            this.btnSua = new Button();
            this.txtGiaVatlieu = new TextBox();
            this.label2 = new Label();
            this.txtTenVatlieu = new TextBox();
            this.label1 = new Label();
            this.dataGridView1 = new DataGridView();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDong
            // 
            this.btnDong.Location = new Point(366, 422);
            this.btnDong.Margin = new Padding(5, 3, 5, 3);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new Size(80, 24);
            this.btnDong.TabIndex = 4;
            this.btnDong.Text = "Đóng";
            this.btnDong.UseVisualStyleBackColor = true;
            this.btnDong.Click += new EventHandler(this.btnbothitivatlieu_Click);
            // 
            // btnSua
            // 
            this.btnSua.Location = new Point(279, 422);
            this.btnSua.Margin = new Padding(5, 3, 5, 3);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new Size(80, 24);
            this.btnSua.TabIndex = 3;
            this.btnSua.Text = "Sửa ";
            this.btnSua.UseVisualStyleBackColor = true;
            this.btnSua.Click += new EventHandler(this.btnSua_Click);
            // 
            // txtGiaVatlieu
            // 
            this.txtGiaVatlieu.Location = new Point(104, 44);
            this.txtGiaVatlieu.Margin = new Padding(2);
            this.txtGiaVatlieu.Name = "txtGiaVatlieu";
            this.txtGiaVatlieu.Size = new Size(110, 21);
            this.txtGiaVatlieu.TabIndex = 2;
            this.txtGiaVatlieu.KeyPress += new KeyPressEventHandler(this.txtGiaVatlieu_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(10, 46);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(67, 15);
            this.label2.TabIndex = 15;
            this.label2.Text = "Giá vật liệu";
            // 
            // txtTenVatlieu
            // 
            this.txtTenVatlieu.Enabled = false;
            this.txtTenVatlieu.Location = new Point(104, 14);
            this.txtTenVatlieu.Margin = new Padding(2);
            this.txtTenVatlieu.Name = "txtTenVatlieu";
            this.txtTenVatlieu.Size = new Size(342, 21);
            this.txtTenVatlieu.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 16);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(69, 15);
            this.label1.TabIndex = 14;
            this.label1.Text = "Tên vật liệu";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new Point(10, 77);
            this.dataGridView1.Margin = new Padding(2);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 51;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(436, 332);
            this.dataGridView1.TabIndex = 5;
            this.dataGridView1.RowEnter += new DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            // 
            // MaterialPriceForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(455, 462);
            this.Controls.Add(this.btnDong);
            this.Controls.Add(this.btnSua);
            this.Controls.Add(this.txtGiaVatlieu);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTenVatlieu);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Margin = new Padding(2);
            this.Name = "MaterialPriceForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Cài đặt giá vật liệu";
            this.Load += new EventHandler(this.frmGiaNhom_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
