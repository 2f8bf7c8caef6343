/*
 * Shows the frame list held in DataTables.Table10 grouped by system code (mahe), and lets the user
 * edit one frame's description and its five glass-allowance numbers. Load fills the combo box with
 * the distinct mahe values. Each combo change rebuilds the grid for that system, and entering a
 * row copies its cells into the text boxes. Saving writes an UPDATE to the database, reloads
 * Table10 and rebuilds the grid. The click flag, together with idrow and vitrihienhanh, carries
 * the selected row and scroll position across that rebuild.
 */
using BravaTia.Sql_Bll;
using BravaTia.Sql_Dal;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace BravaTia.B_TabCaidat
{
    public class FrameSettingsForm : Form
    {
        /// <summary>
        /// Local reference to the frame list, reassigned to the fresh Table10 after each save.
        /// </summary>
        private DataTable dtkhungbao;
        private string selectedMahe;
        /// <summary>
        /// idrowFocus follows the row the user entered; idrow copies it at save time so the rebuilt
        /// grid can reselect that row.
        /// </summary>
        int idrow = 1 , idrowFocus= 1;
        /// <summary>
        /// Id of the frame shown in the text boxes, parsed from grid column 0; the UPDATE's WHERE
        /// clause uses it.
        /// </summary>
        int idma;
        /// <summary>
        /// Set to Option12 only while a save rebuilds the grid; HienthiDatagridview then restores
        /// the selection and puts it back to Unset.
        /// </summary>
        Profile click = Profile.Unset;
        /// <summary>
        /// First visible grid row, saved before a rebuild so the scroll position can be restored.
        /// </summary>
        int vitrihienhanh;
        public FrameSettingsForm()
        {
            InitializeComponent();
            dtkhungbao = DataTables.Table10;
        }

        private void FrameSettingsForm_Load(object sender, EventArgs e)
        {
            //gan du lieu cho cbo
            DataTable dt = dtkhungbao
                        .DefaultView.ToTable(false, "mahe")//tao bang moi only mahe
                        .AsEnumerable()
                        .GroupBy(r => new { Col1 = r["mahe"] })
                        .Select(g => g.First())
                        .CopyToDataTable();
            dt.DefaultView.Sort = "mahe ASC";
            dt.Columns.Add("Tenmahe", typeof(string));
            foreach (DataRow row in dt.Rows)
            {
                // Display text for the combo, e.g. mahe 3 becomes "Hệ 3".
                row["tenmahe"] = "Hệ " + (row["mahe"]);
            }
            cboMahe.DisplayMember = "Tenmahe";
            cboMahe.ValueMember = "mahe";
            // Binding the DataSource raises SelectedIndexChanged, so the grid and text boxes are
            // first filled here. Binding to the table uses its DefaultView, which picks up the
            // ascending sort.
            cboMahe.DataSource = dt;
        }

        private void cboMahe_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedMahe = cboMahe.SelectedValue.ToString();
            HienthiDatagridview(selectedMahe);
            // Shows the first row of the new system. An empty grid would make the row lookup
            // throw.
            ProducingData(0);
        }
        private void HienthiDatagridview(string MaHe)
        {
            // CopyToDataTable throws when no row matches. The projection keeps eight columns in a
            // fixed order, and ProducingData reads cells by that index.
            DataTable dt = dtkhungbao.Select("mahe='" + MaHe + "'").CopyToDataTable()//tao bang moi only mahe
                           .DefaultView.ToTable(false, new string[] { "madskhungbao", "mahe", "mieuta", "congcatkinh", "congkinh1", "congkinh2", "congkinh3", "congkinh4" });

            dt.Columns["madskhungbao"].ColumnName = "Mã kb";
            dt.Columns["mieuta"].ColumnName = "Tên kb";
            dtgridKhungbao.DataSource = dt;
            int width = dtgridKhungbao.Width;
            // Integer division happens before the float conversion. For width 1050: part1 = 95,
            // part2 ≈ 31.67, part3 = 380, width2 = (int)(638.33 / 7) = 91. The name column gets
            // 380 and columns 0, 1 and 3–6 get 91 each.
            float part1 = width / 11;
            float part2 = (float)part1 / 3;
            int part3 = (int)((float)part1 * 4);
            int width2 = (int)((width - part3 - part2) / 7);
            dtgridKhungbao.Columns[0].Width = width2;
            dtgridKhungbao.Columns[1].Width = width2;
            dtgridKhungbao.Columns[2].Width = part3;
            dtgridKhungbao.Columns[3].Width = width2;
            dtgridKhungbao.Columns[4].Width = width2;
            dtgridKhungbao.Columns[5].Width = width2;
            dtgridKhungbao.Columns[6].Width = width2;
            // Turning off header sorting keeps grid row indexes aligned with the order idrow was
            // saved in. Column 7 keeps its default width and sort mode.
            dtgridKhungbao.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dtgridKhungbao.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dtgridKhungbao.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            dtgridKhungbao.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            dtgridKhungbao.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
            dtgridKhungbao.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
            dtgridKhungbao.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
            // Runs only after a save, restoring the row and scroll position the user had before
            // the reload.
            if (click == Profile.Option12)
            {
                dtgridKhungbao.Rows[idrow].Selected = true;
                dtgridKhungbao.FirstDisplayedScrollingRowIndex = vitrihienhanh;
                ProducingData(idrow);
                idrowFocus = idrow;
                click = Profile.Unset;
            }
        }

        private void dtgridKhungbao_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            idrowFocus = e.RowIndex;
            ProducingData(idrowFocus);
        }
        private void ProducingData(int rowIndex)
        {
            // Cell 0 is the frame id, and cell 1 (mahe) is skipped. The id must parse as an
            // integer or int.Parse throws.
            idma = int.Parse(dtgridKhungbao.Rows[rowIndex].Cells[0].Value.ToString());
            txtMakb.Text = idma.ToString();
            txtTenKb.Text = dtgridKhungbao.Rows[rowIndex].Cells[2].Value.ToString();
            txtCongcatkinh.Text = dtgridKhungbao.Rows[rowIndex].Cells[3].Value.ToString();
            txtCongkinh1.Text = dtgridKhungbao.Rows[rowIndex].Cells[4].Value.ToString();
            txtCongkinh2.Text = dtgridKhungbao.Rows[rowIndex].Cells[5].Value.ToString();
            txtCongkinh3.Text = dtgridKhungbao.Rows[rowIndex].Cells[6].Value.ToString();
            txtCongkinh4.Text = dtgridKhungbao.Rows[rowIndex].Cells[7].Value.ToString();
        }

        private void suaKhungbao_Click(object sender, EventArgs e)
        {
            // The non-short-circuit & checks every box, so the error appears if any of the six is
            // empty.
            if (txtTenKb.TextLength > 0 & txtCongcatkinh.TextLength > 0 & txtCongkinh1.TextLength > 0
                & txtCongkinh2.TextLength > 0 & txtCongkinh3.TextLength > 0 & txtCongkinh4.TextLength > 0)
            {
                Cursor = Cursors.WaitCursor;//đổi biểu tượng conh chuột
                string tenkhungbao = txtTenKb.Text;
                float congcatkinh, congkinh1, congkinh2, congkinh3, congkinh4;
                // With | every TryParse runs, so all five out variables are definitely assigned
                // before the UPDATE uses them. Parsing uses the current culture, while writing
                // uses the invariant culture, so the SQL always gets '.' as the decimal point; in
                // a comma culture "1,5" is written as 1.5.
                if (!float.TryParse(txtCongcatkinh.Text, out congcatkinh) | !float.TryParse(txtCongkinh1.Text, out congkinh1)
                    | !float.TryParse(txtCongkinh2.Text, out congkinh2) | !float.TryParse(txtCongkinh3.Text, out congkinh3)
                    | !float.TryParse(txtCongkinh4.Text, out congkinh4))
                {
                    Cursor = Cursors.Default;
                    MessageDialogs.errorMsgg("Cộng cắt kính, cộng kính phải là số !");
                    return;
                }
                // Single quotes in the name are doubled so the SQL string literal stays closed.
                OleDbDataAccess.ExecuteInTransaction("update N_danhsachkhungbao set mieuta = '" + tenkhungbao.Replace("'", "''") + "'" +
                    ", congcatkinh =" + congcatkinh.ToString(CultureInfo.InvariantCulture) + "" +
                    ", congkinh1 =" + congkinh1.ToString(CultureInfo.InvariantCulture) + "" +
                    ", congkinh2 =" + congkinh2.ToString(CultureInfo.InvariantCulture) + "" +
                    ", congkinh3 =" + congkinh3.ToString(CultureInfo.InvariantCulture) + "" +
                    ", congkinh4 =" + congkinh4.ToString(CultureInfo.InvariantCulture) + "" +
                    " where madskhungbao = " + idma.ToString() + " ", DataTables.TordaToDbPath);
                // Must be set before HienthiDatagridview below, which checks it to restore the
                // selection.
                click = Profile.Option12;
                idrow = idrowFocus;
                vitrihienhanh = dtgridKhungbao.FirstDisplayedScrollingRowIndex;
                // Reloads the shared table so other users of DataTables.Table10 also see the
                // edited values.
                DataTables.Table10 = TableQueries.LoadFrameList(Visibility.Option0, OleDbConnectionFactory.CreateProductConnection());
                dtkhungbao = DataTables.Table10;
                HienthiDatagridview(selectedMahe);
                Cursor = Cursors.Default;
            }
            else
            {
                MessageDialogs.errorMsgg("Tên khung bao, Cộng cắt kính, cộng kính không được bỏ trống !");
            }
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void txtCongcatkinh_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each allowance box passes its key presses through the same numeric filter; TryParse
            // on save still rejects text that is not a number.
            InputValidation.FilterNumericKey(e);
        }

        private void txtCongkinh1_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterNumericKey(e);
        }

        private void txtCongkinh2_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterNumericKey(e);
        }

        private void txtCongkinh3_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterNumericKey(e);
        }

        private void txtCongkinh4_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterNumericKey(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer component container along with the form's controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cboMahe = new ComboBox();
            this.txtCongkinh2 = new TextBox();
            this.txtCongkinh1 = new TextBox();
            this.lbtenProfile = new Label();
            this.txtTenKb = new TextBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.txtMakb = new TextBox();
            this.label4 = new Label();
            this.label1 = new Label();
            this.btnDong = new Button();
            this.btnSua = new Button();
            this.dtgridKhungbao = new DataGridView();
            this.label5 = new Label();
            this.label6 = new Label();
            this.txtCongkinh3 = new TextBox();
            this.txtCongkinh4 = new TextBox();
            this.label7 = new Label();
            this.label8 = new Label();
            this.txtCongcatkinh = new TextBox();
            ((ISupportInitialize)(this.dtgridKhungbao)).BeginInit();
            this.SuspendLayout();
            // 
            // cboMahe
            // 
            this.cboMahe.FormattingEnabled = true;
            this.cboMahe.Location = new Point(134, 49);
            this.cboMahe.Name = "cboMahe";
            this.cboMahe.Size = new Size(307, 26);
            this.cboMahe.TabIndex = 34;
            this.cboMahe.SelectedIndexChanged += new EventHandler(this.cboMahe_SelectedIndexChanged);
            // 
            // txtCongkinh2
            // 
            this.txtCongkinh2.Location = new Point(721, 50);
            this.txtCongkinh2.Name = "txtCongkinh2";
            this.txtCongkinh2.Size = new Size(80, 24);
            this.txtCongkinh2.TabIndex = 30;
            this.txtCongkinh2.KeyPress += new KeyPressEventHandler(this.txtCongkinh2_KeyPress);
            // 
            // txtCongkinh1
            // 
            this.txtCongkinh1.Location = new Point(721, 17);
            this.txtCongkinh1.Name = "txtCongkinh1";
            this.txtCongkinh1.Size = new Size(80, 24);
            this.txtCongkinh1.TabIndex = 31;
            this.txtCongkinh1.KeyPress += new KeyPressEventHandler(this.txtCongkinh1_KeyPress);
            // 
            // lbtenProfile
            // 
            this.lbtenProfile.AutoSize = true;
            this.lbtenProfile.Location = new Point(605, 20);
            this.lbtenProfile.Name = "lbtenProfile";
            this.lbtenProfile.Size = new Size(87, 18);
            this.lbtenProfile.TabIndex = 25;
            this.lbtenProfile.Text = "Cộng kính 1";
            // 
            // txtTenKb
            // 
            this.txtTenKb.Location = new Point(134, 83);
            this.txtTenKb.Name = "txtTenKb";
            this.txtTenKb.Size = new Size(433, 24);
            this.txtTenKb.TabIndex = 32;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(414, 48);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0, 18);
            this.label3.TabIndex = 26;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(18, 86);
            this.label2.Name = "label2";
            this.label2.Size = new Size(106, 18);
            this.label2.TabIndex = 27;
            this.label2.Text = "Tên khung bao";
            // 
            // txtMakb
            // 
            this.txtMakb.Enabled = false;
            this.txtMakb.Location = new Point(134, 17);
            this.txtMakb.Name = "txtMakb";
            this.txtMakb.Size = new Size(307, 24);
            this.txtMakb.TabIndex = 33;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(18, 53);
            this.label4.Name = "label4";
            this.label4.Size = new Size(49, 18);
            this.label4.TabIndex = 28;
            this.label4.Text = "Mã hệ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(18, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(102, 18);
            this.label1.TabIndex = 29;
            this.label1.Text = "Mã khung bao";
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnDong.Location = new Point(972, 570);
            this.btnDong.Margin = new Padding(4, 3, 4, 3);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new Size(100, 30);
            this.btnDong.TabIndex = 23;
            this.btnDong.Text = "Đóng";
            this.btnDong.UseVisualStyleBackColor = true;
            this.btnDong.Click += new EventHandler(this.btnDong_Click);
            // 
            // btnSua
            // 
            this.btnSua.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnSua.Location = new Point(856, 570);
            this.btnSua.Margin = new Padding(4, 3, 4, 3);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new Size(100, 30);
            this.btnSua.TabIndex = 22;
            this.btnSua.Text = "Sửa ";
            this.btnSua.UseVisualStyleBackColor = true;
            this.btnSua.Click += new EventHandler(this.suaKhungbao_Click);
            // 
            // dtgridKhungbao
            // 
            this.dtgridKhungbao.AllowUserToAddRows = false;
            this.dtgridKhungbao.AllowUserToDeleteRows = false;
            this.dtgridKhungbao.AllowUserToResizeRows = false;
            this.dtgridKhungbao.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.dtgridKhungbao.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgridKhungbao.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgridKhungbao.Location = new Point(21, 155);
            this.dtgridKhungbao.Margin = new Padding(2);
            this.dtgridKhungbao.MultiSelect = false;
            this.dtgridKhungbao.Name = "dtgridKhungbao";
            this.dtgridKhungbao.ReadOnly = true;
            this.dtgridKhungbao.RowHeadersVisible = false;
            this.dtgridKhungbao.RowHeadersWidth = 51;
            this.dtgridKhungbao.RowTemplate.Height = 24;
            this.dtgridKhungbao.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtgridKhungbao.Size = new Size(1050, 401);
            this.dtgridKhungbao.TabIndex = 21;
            this.dtgridKhungbao.RowEnter += new DataGridViewCellEventHandler(this.dtgridKhungbao_RowEnter);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(605, 53);
            this.label5.Name = "label5";
            this.label5.Size = new Size(87, 18);
            this.label5.TabIndex = 35;
            this.label5.Text = "Cộng kính 2";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(605, 86);
            this.label6.Name = "label6";
            this.label6.Size = new Size(87, 18);
            this.label6.TabIndex = 25;
            this.label6.Text = "Cộng kính 3";
            // 
            // txtCongkinh3
            // 
            this.txtCongkinh3.Location = new Point(721, 83);
            this.txtCongkinh3.Name = "txtCongkinh3";
            this.txtCongkinh3.Size = new Size(80, 24);
            this.txtCongkinh3.TabIndex = 31;
            this.txtCongkinh3.KeyPress += new KeyPressEventHandler(this.txtCongkinh3_KeyPress);
            // 
            // txtCongkinh4
            // 
            this.txtCongkinh4.Location = new Point(721, 115);
            this.txtCongkinh4.Name = "txtCongkinh4";
            this.txtCongkinh4.Size = new Size(80, 24);
            this.txtCongkinh4.TabIndex = 30;
            this.txtCongkinh4.KeyPress += new KeyPressEventHandler(this.txtCongkinh4_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(605, 118);
            this.label7.Name = "label7";
            this.label7.Size = new Size(87, 18);
            this.label7.TabIndex = 35;
            this.label7.Text = "Cộng kính 4";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(18, 118);
            this.label8.Name = "label8";
            this.label8.Size = new Size(99, 18);
            this.label8.TabIndex = 27;
            this.label8.Text = "Cộng cắt kính";
            // 
            // txtCongcatkinh
            // 
            this.txtCongcatkinh.Location = new Point(134, 115);
            this.txtCongcatkinh.Name = "txtCongcatkinh";
            this.txtCongcatkinh.Size = new Size(88, 24);
            this.txtCongcatkinh.TabIndex = 32;
            this.txtCongcatkinh.KeyPress += new KeyPressEventHandler(this.txtCongcatkinh_KeyPress);
            // 
            // FrameSettingsForm
            // 
            this.AutoScaleDimensions = new SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1082, 613);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cboMahe);
            this.Controls.Add(this.txtCongkinh4);
            this.Controls.Add(this.txtCongkinh2);
            this.Controls.Add(this.txtCongkinh3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtCongkinh1);
            this.Controls.Add(this.lbtenProfile);
            this.Controls.Add(this.txtCongcatkinh);
            this.Controls.Add(this.txtTenKb);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtMakb);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDong);
            this.Controls.Add(this.btnSua);
            this.Controls.Add(this.dtgridKhungbao);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FrameSettingsForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrameSettingsForm";
            this.Load += new EventHandler(this.FrameSettingsForm_Load);
            ((ISupportInitialize)(this.dtgridKhungbao)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components = null;
        private ComboBox cboMahe;
        private TextBox txtCongkinh2;
        private TextBox txtCongkinh1;
        private Label lbtenProfile;
        private TextBox txtTenKb;
        private Label label3;
        private Label label2;
        private TextBox txtMakb;
        private Label label4;
        private Label label1;
        private Button btnDong;
        private Button btnSua;
        private DataGridView dtgridKhungbao;
        private Label label5;
        private Label label6;
        private TextBox txtCongkinh3;
        private TextBox txtCongkinh4;
        private Label label7;
        private Label label8;
        private TextBox txtCongcatkinh;
    }
}
