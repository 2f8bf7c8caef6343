/*
 * Lets the user choose an accessory type, browse that type's accessories in a read-only grid, and
 * edit one accessory's code, name, colour, unit and four prices. Loading the form binds the type
 * combo box, and each type change filters the shared accessory table into a fresh copy that is
 * bound to the grid. Entering a grid row copies its cells into the text boxes. Saving updates the
 * database row for the current madspk, reloads the shared table and refilters it, using the saved
 * row index and scroll position to bring the user back to the same row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace BravaTia.B_TabCaidat
{
    public class AccessoryPriceForm : Form
    {
        // data trong selectRow
        int _selectedKieuPk = 1;
        /// <summary>
        /// Grid row index captured at save time so reloadDgvPhuKien can reselect the same row after
        /// the grid is rebound.
        /// </summary>
        int _selectdRow = 1;
        /// <summary>
        /// Editing only between a save and the next rebind; while it holds, RowEnter events do not
        /// overwrite the text boxes, and reloadDgvPhuKien sets it back to Idle.
        /// </summary>
        private SelectionState _selectionState;
        /// <summary>
        /// Type key of the current combo selection, kept so a save can refilter the grid by the
        /// same type.
        /// </summary>
        string _PK;
        /// <summary>
        /// madspk of the displayed row; used as the UPDATE key and excluded from the duplicate-code
        /// check.
        /// </summary>
        int _currMadspk;
        /// <summary>
        /// First visible grid row at save time, restored after the rebind.
        /// </summary>
        int _positionScroll;

        private IContainer components = null;
        private Button btnDong;
        private Button btnSua;
        private Label label4;
        private Label label3;
        private Label label2;
        private TextBox txtDonvi;
        private TextBox txtMausac;
        private TextBox txtTengoi;
        private TextBox txt_kihieu;
        private TextBox txtMapk;
        private Label label8;
        private Label label1;
        private TextBox txtGiaPhukienCN;
        private Label lblGiaPk3;
        private ComboBox cbb_KieuPK;
        private Label label7;
        private DataGridView dgv_giaPhuKienChuan;
        private Label lblGiaPk1;
        private TextBox txtGiaphukien_nhomRK;
        private Label lblGiaPk2;
        private TextBox txtGiaphukien_nhomRC;
        private Label lblGiaPk4;
        private TextBox txtGiaphukien_khac;
        private Button btnXemthongtinGiapk;

        public AccessoryPriceForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DataSource is set after DisplayMember and ValueMember, so when SelectedIndexChanged
        /// fires from the binding, SelectedValue is already the makieuPk value.
        /// </summary>
        private void AccessoryPriceForm_Load(object sender, EventArgs e)
        {
            DataTable dsTenKieu = DataTables.Table28;
            cbb_KieuPK.DisplayMember = "tenkieu";
            cbb_KieuPK.ValueMember = "makieuPk";
            cbb_KieuPK.DataSource = dsTenKieu;
        }

        private void cbb_KieuPK_SelectedIndexChanged(object sender, EventArgs e)
        {
            _PK = cbb_KieuPK.SelectedValue.ToString();
            DsPhuKien_reLoadByMakieuPhukien(_PK);
        }

        private void DsPhuKien_reLoadByMakieuPhukien(string _makieu)
        {
            // The projection fixes the column order as indexes 0 to 9, which formatDgvPhuKien and
            // displayRowContentPhuKien rely on. For example, _makieu "3" keeps only rows whose
            // makieuPk is '3'.
            DataRow[] rows = DataTables.Table33.DefaultView.ToTable(false, "madspk", "makieuPk", "kihieu", "tengoi", "mausac", "donvi", "giaPhukien1", "giaPhukien2", "giaPhukien3", "giaPhukien4").Select("makieuPk='" + _makieu + "'");
            // If no row matches, nothing is rebound and the grid keeps showing the previous type's
            // rows.
            if (rows.Length > 0)
            {
                // CopyToDataTable makes a new table, so the column renames that follow leave
                // Table33's column names unchanged.
                DataTable tB_tam = rows.CopyToDataTable();
                reloadDgvPhuKien(tB_tam);
            }
        }

        private void reloadDgvPhuKien(DataTable dataTable)
        {
            // đổi tên các cột
            dataTable.Columns["madspk"].ColumnName = "Mã";
            dataTable.Columns["makieuPk"].ColumnName = "Mã kiểu";
            dataTable.Columns["kihieu"].ColumnName = "Kí hiệu";
            dataTable.Columns["tengoi"].ColumnName = "Tên gọi";
            dataTable.Columns["mausac"].ColumnName = "Màu sắc";
            dataTable.Columns["donvi"].ColumnName = "Đơn vị";
            // FrameCount 6500 or 6510 selects one set of price headers and also rewrites the four
            // price labels; any other value keeps the designer label texts.
            if (ProjectSettings.FrameCount == 6500 || ProjectSettings.FrameCount == 6510)
            {
                dataTable.Columns["giaPhukien1"].ColumnName = "giapk(VPP)";
                dataTable.Columns["giaPhukien2"].ColumnName = "giapk(Hafele)";
                dataTable.Columns["giaPhukien3"].ColumnName = "giapk(Huyhoang)";
                dataTable.Columns["giaPhukien4"].ColumnName = "giapk(Khac)";

                lblGiaPk1.Text = "Giá phụ kiện VPP";
                lblGiaPk2.Text = "Giá phụ kiện Hafele";
                lblGiaPk3.Text = "Giá phụ kiện Huyhoang";
                lblGiaPk4.Text = "Giá phụ kiện khác";
            }
            else
            {
                dataTable.Columns["giaPhukien1"].ColumnName = "giapk(NTD)";
                dataTable.Columns["giaPhukien2"].ColumnName = "giapk(NCC)";
                dataTable.Columns["giaPhukien3"].ColumnName = "giapk(CNLT)";
                dataTable.Columns["giaPhukien4"].ColumnName = "giapk(Khac)";
            }
            dgv_giaPhuKienChuan.DataSource = dataTable;
            formatDgvPhuKien();
            // After a save, this restores the saved row, its scroll position and its contents,
            // then returns to Idle; otherwise row 0 is shown.
            if (_selectionState == SelectionState.Editing)
            {
                dgv_giaPhuKienChuan.Rows[_selectdRow].Selected = true;
                dgv_giaPhuKienChuan.FirstDisplayedScrollingRowIndex = _positionScroll;
                displayRowContentPhuKien(_selectdRow);
                _selectedKieuPk = _selectdRow;
                _selectionState = SelectionState.Idle;
            }
            else
            {
                displayRowContentPhuKien(0);
            }
        }

        private void formatDgvPhuKien()
        {
            // Widths are sixteenths of the grid width; for a width of 1198, column 0 is 74, column
            // 2 is 112, column 3 is 374, and columns 4 and 5 are 97 each. Column 1, the type key,
            // is hidden because every row shares it.
            int sizeTable = dgv_giaPhuKienChuan.Width;
            dgv_giaPhuKienChuan.Columns[1].Visible = false;
            dgv_giaPhuKienChuan.Columns[0].Width = sizeTable / 16;
            dgv_giaPhuKienChuan.Columns[2].Width = (int)(1.5f * sizeTable / 16f);
            dgv_giaPhuKienChuan.Columns[3].Width = sizeTable * 5 / 16;
            dgv_giaPhuKienChuan.Columns[4].Width = (int)(1.3f * sizeTable / 16f);
            dgv_giaPhuKienChuan.Columns[5].Width = (int)(1.3f * sizeTable / 16f);
            dgv_giaPhuKienChuan.Columns[6].DefaultCellStyle.Format = "N0";
            dgv_giaPhuKienChuan.Columns[7].DefaultCellStyle.Format = "N0";
            dgv_giaPhuKienChuan.Columns[8].DefaultCellStyle.Format = "N0";
            dgv_giaPhuKienChuan.Columns[9].DefaultCellStyle.Format = "N0";
            // disable sort row
            dgv_giaPhuKienChuan.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv_giaPhuKienChuan.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv_giaPhuKienChuan.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv_giaPhuKienChuan.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv_giaPhuKienChuan.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv_giaPhuKienChuan.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv_giaPhuKienChuan.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv_giaPhuKienChuan.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv_giaPhuKienChuan.Columns[8].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv_giaPhuKienChuan.Columns[9].SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        private void dgv_giaPhuKienChuan_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The index is recorded even while Editing, so the row the save restores becomes the
            // current one.
            _selectedKieuPk = e.RowIndex;
            if (_selectionState != SelectionState.Editing)
            {
                displayRowContentPhuKien(_selectedKieuPk);
            }
        }

        /// <summary>
        /// Reads cells by fixed index. Cell 0 must parse as an int, and cells 6 to 9 as floats.
        /// Prices are shown with N0, so 12500.6 appears as 12,501 in a culture that groups with
        /// commas. Saving without editing writes the rounded whole number back.
        /// </summary>
        private void displayRowContentPhuKien(int _index)
        {
            txtMapk.Text = dgv_giaPhuKienChuan.Rows[_index].Cells[0].Value.ToString();
            _currMadspk = int.Parse(dgv_giaPhuKienChuan.Rows[_index].Cells[0].Value.ToString());
            txt_kihieu.Text = dgv_giaPhuKienChuan.Rows[_index].Cells[2].Value.ToString();
            txtTengoi.Text = dgv_giaPhuKienChuan.Rows[_index].Cells[3].Value.ToString();
            txtMausac.Text = dgv_giaPhuKienChuan.Rows[_index].Cells[4].Value.ToString();
            txtDonvi.Text = dgv_giaPhuKienChuan.Rows[_index].Cells[5].Value.ToString();
            float giaphukien_nhomCNTD = float.Parse(dgv_giaPhuKienChuan.Rows[_index].Cells[6].Value.ToString());
            txtGiaphukien_nhomRK.Text = string.Format("{0:N0}", giaphukien_nhomCNTD);
            float giaphukien_nhomCNTC = float.Parse(dgv_giaPhuKienChuan.Rows[_index].Cells[7].Value.ToString());
            txtGiaphukien_nhomRC.Text = string.Format("{0:N0}", giaphukien_nhomCNTC);
            float giaphukienCN = float.Parse(dgv_giaPhuKienChuan.Rows[_index].Cells[8].Value.ToString());
            txtGiaPhukienCN.Text = string.Format("{0:N0}", giaphukienCN);
            float giaphukienkhac = float.Parse(dgv_giaPhuKienChuan.Rows[_index].Cells[9].Value.ToString());
            txtGiaphukien_khac.Text = string.Format("{0:N0}", giaphukienkhac);
        }

        private void btnSua_Click(object sender, EventArgs e)
        {
            // The bitwise & evaluates both length checks; kí hiệu and tên gọi must both be
            // non-empty.
            if (txt_kihieu.TextLength > 0 & txtTengoi.TextLength > 0)
            {
                this.Cursor = Cursors.WaitCursor;
                string _kh = txt_kihieu.Text;
                string _tengoi = txtTengoi.Text;
                string _mausac = txtMausac.Text;
                string _donvi = txtDonvi.Text;
                float _giapkNhomCNLT, _giapkNhomCNTD, _giapkNhomCNTC, _giapkNhomCNK;
                // The non-short-circuit | runs all four TryParse calls, so every price variable is
                // assigned. If any price fails to parse, the error shows and the method returns
                // after resetting the cursor itself.
                if (!float.TryParse(txtGiaPhukienCN.Text, out _giapkNhomCNLT) | !float.TryParse(txtGiaphukien_nhomRK.Text, out _giapkNhomCNTD)
                    | !float.TryParse(txtGiaphukien_nhomRC.Text, out _giapkNhomCNTC) | !float.TryParse(txtGiaphukien_khac.Text, out _giapkNhomCNK))
                {
                    this.Cursor = Cursors.Default;
                    MessageDialogs.errorMsgg("Giá phụ kiện phải là số !");
                    return;
                }
                // The code must be unique across the whole accessory table, not only within the
                // selected type.
                if (khongTrungKieuPk(_kh) == true)
                {
                    // Text fields have single quotes doubled so a quote in a name or code cannot
                    // end the SQL literal. Prices are written with the invariant culture, so the
                    // SQL text always uses a decimal point.
                    BravaTia.Sql_Dal.OleDbDataAccess.ExecuteInTransaction("update N_dsphukien set Kihieu = '" + _kh.Replace("'", "''") + "',tengoi ='" + _tengoi.Replace("'", "''") + "',mausac ='" + _mausac.Replace("'", "''") + "',donvi ='" + _donvi.Replace("'", "''") + "',giaPhukien1 = " + _giapkNhomCNTD.ToString(CultureInfo.InvariantCulture) + ",giaPhukien2 = " + _giapkNhomCNTC.ToString(CultureInfo.InvariantCulture) + ",giaPhukien3 = " + _giapkNhomCNLT.ToString(CultureInfo.InvariantCulture) + ",giaPhukien4 = " + _giapkNhomCNK.ToString(CultureInfo.InvariantCulture) + " where madspk = " + _currMadspk + " ", DataTables.CommonDataDbPath);
                    // The state is set before the reload because DsPhuKien_reLoadByMakieuPhukien
                    // reads it through reloadDgvPhuKien. The database columns giaPhukien1 to
                    // giaPhukien4 take the RK, RC, CN and khac boxes, matching grid cells 6 to 9.
                    _selectionState = SelectionState.Editing;
                    _selectdRow = _selectedKieuPk;
                    _positionScroll = dgv_giaPhuKienChuan.FirstDisplayedScrollingRowIndex;
                    // get lại data nguon!!
                    DataTables.Table33 = Sql_Bll.TableQueries.LoadAccessoryList(Visibility.Option0, Sql_Dal.OleDbConnectionFactory.CreateLogConnection());
                    // hiện thị lại dgv
                    DsPhuKien_reLoadByMakieuPhukien(_PK);
                }
                else
                {
                    // Shown when another accessory already uses the entered code; nothing is
                    // written.
                    MessageDialogs.errorMsgg("Kí hiệu phụ kiện đã tồn tại không thể sửa phụ kiện. Bạn vui lòng kiểm tra lại.");
                }
            }
            else
            {
                MessageDialogs.errorMsgg("Khí hiệu và tên gọi không được bỏ trống !");
            }
            // Reached on every path except the price-parse failure, which resets the cursor before
            // returning.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Returns false as soon as any row with a different madspk has exactly the same Kihieu
        /// under C# string equality, which is case-sensitive. For example, "AB1" on row 7 blocks
        /// saving "AB1" on row 9, but "ab1" does not. An empty table returns true.
        /// </summary>
        private bool khongTrungKieuPk(string _kihieu)
        {
            for (int i = 0; i < DataTables.Table33.Rows.Count; i++)
            {
                int mapk_tamIndex = Convert.ToInt32(DataTables.Table33.Rows[i]["madspk"]);
                string kihieu_tamIndex = (string)DataTables.Table33.Rows[i]["Kihieu"];
                if (mapk_tamIndex != _currMadspk && kihieu_tamIndex == _kihieu)
                {
                    return false;
                }
            }
            return true;
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtGiaPhukienCN_KeyPress(object sender, KeyPressEventArgs e)
        {
            // All four price boxes share one key filter, so each accepts the same characters.
            InputValidation.FilterPositiveDecimalKey(e);
        }

        private void txtGiaphukien_nhomRK_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterPositiveDecimalKey(e);
        }

        private void txtGiaphukien_nhomRC_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterPositiveDecimalKey(e);
        }

        private void txtGiaphukien_khac_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterPositiveDecimalKey(e);
        }

        private void btnXemthongtinGiapk_Click(object sender, EventArgs e)
        {
            // Opens the notice modally, with its start location set to the top-left corner of the
            // button on screen.
            PriceNoticeForm priceNoticeForm = new PriceNoticeForm();
            priceNoticeForm.StartLocation = btnXemthongtinGiapk.PointToScreen(Point.Empty);
            priceNoticeForm.ShowDialog();
        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the component container when present, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            btnDong = new Button();
            btnSua = new Button();
            label4 = new Label();
            label3 = new Label();
            label2 = new Label();
            txtDonvi = new TextBox();
            txtMausac = new TextBox();
            txtTengoi = new TextBox();
            txt_kihieu = new TextBox();
            txtMapk = new TextBox();
            label8 = new Label();
            label1 = new Label();
            txtGiaPhukienCN = new TextBox();
            lblGiaPk3 = new Label();
            cbb_KieuPK = new ComboBox();
            label7 = new Label();
            dgv_giaPhuKienChuan = new DataGridView();
            lblGiaPk1 = new Label();
            txtGiaphukien_nhomRK = new TextBox();
            lblGiaPk2 = new Label();
            txtGiaphukien_nhomRC = new TextBox();
            lblGiaPk4 = new Label();
            txtGiaphukien_khac = new TextBox();
            btnXemthongtinGiapk = new Button();
            ((System.ComponentModel.ISupportInitialize)dgv_giaPhuKienChuan).BeginInit();
            this.SuspendLayout();
            // 
            // btnDong
            // 
            btnDong.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnDong.Location = new Point(1116, 704);
            btnDong.Margin = new Padding(5, 4, 5, 4);
            btnDong.Name = "btnDong";
            btnDong.Size = new Size(100, 30);
            btnDong.TabIndex = 9;
            btnDong.Text = "Đóng";
            btnDong.UseVisualStyleBackColor = true;
            btnDong.Click += btnDong_Click;
            // 
            // btnSua
            // 
            btnSua.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSua.Location = new Point(1006, 704);
            btnSua.Margin = new Padding(5, 4, 5, 4);
            btnSua.Name = "btnSua";
            btnSua.Size = new Size(100, 30);
            btnSua.TabIndex = 8;
            btnSua.Text = "Sửa ";
            btnSua.UseVisualStyleBackColor = true;
            btnSua.Click += btnSua_Click;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(12, 214);
            label4.Margin = new Padding(2, 0, 2, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(50, 18);
            label4.TabIndex = 39;
            label4.Text = "Đơn vị";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(12, 176);
            label3.Margin = new Padding(2, 0, 2, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(65, 18);
            label3.TabIndex = 38;
            label3.Text = "Màu sắc";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 138);
            label2.Margin = new Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(57, 18);
            label2.TabIndex = 37;
            label2.Text = "Tên gọi";
            // 
            // txtDonvi
            // 
            txtDonvi.Location = new System.Drawing.Point(101, 210);
            txtDonvi.Margin = new Padding(2);
            txtDonvi.Name = "txtDonvi";
            txtDonvi.Size = new System.Drawing.Size(375, 24);
            txtDonvi.TabIndex = 5;
            // 
            // txtMausac
            // 
            txtMausac.Location = new System.Drawing.Point(101, 172);
            txtMausac.Margin = new Padding(2);
            txtMausac.Name = "txtMausac";
            txtMausac.Size = new System.Drawing.Size(375, 24);
            txtMausac.TabIndex = 4;
            // 
            // txtTengoi
            // 
            txtTengoi.Location = new System.Drawing.Point(101, 134);
            txtTengoi.Margin = new Padding(2);
            txtTengoi.Name = "txtTengoi";
            txtTengoi.Size = new System.Drawing.Size(375, 24);
            txtTengoi.TabIndex = 3;
            // 
            // txt_kihieu
            // 
            txt_kihieu.Location = new System.Drawing.Point(101, 98);
            txt_kihieu.Margin = new Padding(2);
            txt_kihieu.Name = "txt_kihieu";
            txt_kihieu.Size = new System.Drawing.Size(375, 24);
            txt_kihieu.TabIndex = 2;
            // 
            // txtMapk
            // 
            txtMapk.Enabled = false;
            txtMapk.Location = new System.Drawing.Point(101, 22);
            txtMapk.Margin = new Padding(2);
            txtMapk.Name = "txtMapk";
            txtMapk.Size = new System.Drawing.Size(375, 24);
            txtMapk.TabIndex = 21;
            txtMapk.Text = "1";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(12, 26);
            label8.Margin = new Padding(2, 0, 2, 0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(51, 18);
            label8.TabIndex = 32;
            label8.Text = "Mã Pk";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 101);
            label1.Margin = new Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(52, 18);
            label1.TabIndex = 33;
            label1.Text = "Kí hiệu";
            // 
            // txtGiaPhukienCN
            // 
            txtGiaPhukienCN.Location = new System.Drawing.Point(801, 98);
            txtGiaPhukienCN.Margin = new Padding(2);
            txtGiaPhukienCN.Name = "txtGiaPhukienCN";
            txtGiaPhukienCN.Size = new System.Drawing.Size(375, 24);
            txtGiaPhukienCN.TabIndex = 6;
            txtGiaPhukienCN.KeyPress += txtGiaPhukienCN_KeyPress;
            // 
            // lblGiaPk3
            // 
            lblGiaPk3.AutoSize = true;
            lblGiaPk3.Location = new System.Drawing.Point(515, 101);
            lblGiaPk3.Margin = new Padding(2, 0, 2, 0);
            lblGiaPk3.Name = "lblGiaPk3";
            lblGiaPk3.Size = new System.Drawing.Size(258, 18);
            lblGiaPk3.TabIndex = 39;
            lblGiaPk3.Text = "Giá phụ kiện cửa nhựa lõi thép (CNLT)";
            lblGiaPk3.Click += label5_Click;
            // 
            // cbb_KieuPK
            // 
            cbb_KieuPK.FormattingEnabled = true;
            cbb_KieuPK.Location = new System.Drawing.Point(101, 59);
            cbb_KieuPK.Margin = new Padding(4);
            cbb_KieuPK.Name = "cbb_KieuPK";
            cbb_KieuPK.Size = new System.Drawing.Size(375, 26);
            cbb_KieuPK.TabIndex = 40;
            cbb_KieuPK.SelectedIndexChanged += cbb_KieuPK_SelectedIndexChanged;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(14, 64);
            label7.Margin = new Padding(2, 0, 2, 0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(61, 18);
            label7.TabIndex = 32;
            label7.Text = "Kiểu PK";
            // 
            // dgv_giaPhuKienChuan
            // 
            dgv_giaPhuKienChuan.AllowUserToAddRows = false;
            dgv_giaPhuKienChuan.AllowUserToDeleteRows = false;
            dgv_giaPhuKienChuan.AllowUserToResizeRows = false;
            dgv_giaPhuKienChuan.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dgv_giaPhuKienChuan.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv_giaPhuKienChuan.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv_giaPhuKienChuan.Location = new Point(18, 249);
            dgv_giaPhuKienChuan.Margin = new Padding(2);
            dgv_giaPhuKienChuan.MultiSelect = false;
            dgv_giaPhuKienChuan.Name = "dgv_giaPhuKienChuan";
            dgv_giaPhuKienChuan.ReadOnly = true;
            dgv_giaPhuKienChuan.RowHeadersVisible = false;
            dgv_giaPhuKienChuan.RowHeadersWidth = 51;
            dgv_giaPhuKienChuan.RowTemplate.Height = 24;
            dgv_giaPhuKienChuan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_giaPhuKienChuan.Size = new Size(1198, 444);
            dgv_giaPhuKienChuan.TabIndex = 41;
            dgv_giaPhuKienChuan.RowEnter += dgv_giaPhuKienChuan_RowEnter;
            // 
            // lblGiaPk1
            // 
            lblGiaPk1.AutoSize = true;
            lblGiaPk1.Location = new System.Drawing.Point(515, 26);
            lblGiaPk1.Margin = new Padding(2, 0, 2, 0);
            lblGiaPk1.Name = "lblGiaPk1";
            lblGiaPk1.Size = new System.Drawing.Size(282, 18);
            lblGiaPk1.TabIndex = 42;
            lblGiaPk1.Text = "Giá phụ kiện cửa nhôm thông dụng (NTD)";
            // 
            // txtGiaphukien_nhomRK
            // 
            txtGiaphukien_nhomRK.Location = new System.Drawing.Point(801, 22);
            txtGiaphukien_nhomRK.Margin = new Padding(4);
            txtGiaphukien_nhomRK.Name = "txtGiaphukien_nhomRK";
            txtGiaphukien_nhomRK.Size = new System.Drawing.Size(375, 24);
            txtGiaphukien_nhomRK.TabIndex = 43;
            txtGiaphukien_nhomRK.KeyPress += txtGiaphukien_nhomRK_KeyPress;
            // 
            // lblGiaPk2
            // 
            lblGiaPk2.AutoSize = true;
            lblGiaPk2.Location = new System.Drawing.Point(515, 64);
            lblGiaPk2.Margin = new Padding(2, 0, 2, 0);
            lblGiaPk2.Name = "lblGiaPk2";
            lblGiaPk2.Size = new System.Drawing.Size(236, 18);
            lblGiaPk2.TabIndex = 42;
            lblGiaPk2.Text = "Giá phụ kiện nhôm cao cấp (NCC)";
            // 
            // txtGiaphukien_nhomRC
            // 
            txtGiaphukien_nhomRC.Location = new System.Drawing.Point(801, 60);
            txtGiaphukien_nhomRC.Margin = new Padding(4);
            txtGiaphukien_nhomRC.Name = "txtGiaphukien_nhomRC";
            txtGiaphukien_nhomRC.Size = new System.Drawing.Size(375, 24);
            txtGiaphukien_nhomRC.TabIndex = 43;
            txtGiaphukien_nhomRC.KeyPress += txtGiaphukien_nhomRC_KeyPress;
            // 
            // lblGiaPk4
            // 
            lblGiaPk4.AutoSize = true;
            lblGiaPk4.Location = new System.Drawing.Point(515, 138);
            lblGiaPk4.Margin = new Padding(2, 0, 2, 0);
            lblGiaPk4.Name = "lblGiaPk4";
            lblGiaPk4.Size = new System.Drawing.Size(174, 18);
            lblGiaPk4.TabIndex = 42;
            lblGiaPk4.Text = "Giá phụ kiện khác (Khac)";
            // 
            // txtGiaphukien_khac
            // 
            txtGiaphukien_khac.Location = new System.Drawing.Point(801, 134);
            txtGiaphukien_khac.Margin = new Padding(4);
            txtGiaphukien_khac.Name = "txtGiaphukien_khac";
            txtGiaphukien_khac.Size = new System.Drawing.Size(375, 24);
            txtGiaphukien_khac.TabIndex = 43;
            txtGiaphukien_khac.KeyPress += txtGiaphukien_khac_KeyPress;
            // 
            // btnXemthongtinGiapk
            // 
            btnXemthongtinGiapk.Location = new Point(519, 170);
            btnXemthongtinGiapk.Margin = new Padding(4);
            btnXemthongtinGiapk.Name = "btnXemthongtinGiapk";
            btnXemthongtinGiapk.Size = new Size(266, 30);
            btnXemthongtinGiapk.TabIndex = 44;
            btnXemthongtinGiapk.Text = "Xem thông tin giá phụ kiện";
            btnXemthongtinGiapk.UseVisualStyleBackColor = true;
            btnXemthongtinGiapk.Click += btnXemthongtinGiapk_Click;
            // 
            // AccessoryPriceForm
            // 
            AutoScaleDimensions = new SizeF(120F, 120F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(1229, 750);
            Controls.Add(btnXemthongtinGiapk);
            Controls.Add(txtGiaphukien_nhomRC);
            Controls.Add(lblGiaPk2);
            Controls.Add(txtGiaphukien_khac);
            Controls.Add(lblGiaPk4);
            Controls.Add(txtGiaphukien_nhomRK);
            Controls.Add(lblGiaPk1);
            Controls.Add(dgv_giaPhuKienChuan);
            Controls.Add(cbb_KieuPK);
            Controls.Add(btnDong);
            Controls.Add(btnSua);
            Controls.Add(lblGiaPk3);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(txtGiaPhukienCN);
            Controls.Add(txtDonvi);
            Controls.Add(txtMausac);
            Controls.Add(txtTengoi);
            Controls.Add(txt_kihieu);
            Controls.Add(txtMapk);
            Controls.Add(label7);
            Controls.Add(label8);
            Controls.Add(label1);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Margin = new Padding(2);
            Name = "AccessoryPriceForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Cài đặt phụ kiện (giapkKhac)";
            Load += AccessoryPriceForm_Load;
            ((System.ComponentModel.ISupportInitialize)dgv_giaPhuKienChuan).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
