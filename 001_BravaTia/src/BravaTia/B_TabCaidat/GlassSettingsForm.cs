/*
 * Edits the glass list one colour at a time. The colour combo filters DataTables.Table31 into the
 * grid, and picking a row copies its values into the text boxes. The add, edit and delete buttons
 * write SQL to N_danhsachkinh, reload Table31 and redraw the grid. _state links each action to the
 * redraw: the button sets it before rebinding, HienthiDatagridview reads it to reselect and scroll
 * to the right row, then resets it to Unset. While it is set, RowEnter events raised by the
 * rebinding leave the text boxes alone.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BravaTia.Sql_Bll;
using BravaTia.Sql_Dal;

namespace BravaTia.B_TabCaidat
{
    public partial class GlassSettingsForm : Form
    {
        /// <summary>
        /// Says which action started the current grid redraw; Unset means ordinary user navigation,
        /// where RowEnter fills the text boxes.
        /// </summary>
        private Profile _state;
        /// <summary>
        /// Colour id from cboMauKinh; the grid filter and every insert use it.
        /// </summary>
        private int _selectedColorId;
        /// <summary>
        /// Id of the glass shown in the text boxes; edit and delete target this row in
        /// N_danhsachkinh.
        /// </summary>
        private int _selectedGlassId;
        /// <summary>
        /// Grid scroll position saved before an edit or delete, so the redraw can restore it.
        /// </summary>
        private int _firstDisplayedRow;
        /// <summary>
        /// Grid row the user is on, kept current by RowEnter.
        /// </summary>
        private int _currentRow = 1;
        /// <summary>
        /// Row to reselect after the next redraw.
        /// </summary>
        private int _targetRow = 1;

        public GlassSettingsForm()
        {
            InitializeComponent();
        }

        private void GlassSettingsForm_Load(object sender, EventArgs e)
        {
            SetGlassSizeIcon();
            // Unset here means the redraw that the colour binding below triggers behaves as plain
            // navigation and shows the first row.
            _state = Profile.Unset;
            LoadGlassSizes();

            DataTable dtKinh = DataTables.Table30;
            // DisplayMember and ValueMember are set before DataSource, so SelectedValue is already
            // mamaukinh when binding fires SelectedIndexChanged.
            cboMauKinh.DisplayMember = "maukinh";
            cboMauKinh.ValueMember = "mamaukinh";
            cboMauKinh.DataSource = dtKinh;
        }

        #region hienthingkho kinh
        /// <summary>
        /// Set icon kho kính
        /// </summary>
        private void SetGlassSizeIcon()
        {
            // Only scales down: at ZoomScale 0.8 the icon is redrawn at 1.1 × 0.8 = 0.88; at 1 or
            // more the designer image stays.
            if (ModelState.ZoomScale < 1)
            {
                float scale = (float)1.1 * ModelState.ZoomScale;
                Bitmap imageOrig = new Bitmap(Properties.Resources.khokinh);
                toolStrip_caidatkhokinh.Image = ControlScaler.ResizeImageByFactor(imageOrig, scale);
            }
        }

        /// <summary>
        /// Rebinds the size combo to Table32; RefreshGlassSizes calls it again after the size
        /// dialog reports changes.
        /// </summary>
        private void LoadGlassSizes()
        {
            DataTable dtKhokinh = DataTables.Table32;
            cboKhoKinh.DisplayMember = "Tên kính";
            cboKhoKinh.ValueMember = "makhokinh";
            cboKhoKinh.DataSource = dtKhokinh;  
        }
        #endregion

        #region hiển thị dữ liệu kính
        private void cboMauKinh_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue must hold a value that parses as an int, since ValueMember is
            // mamaukinh.
            _selectedColorId = int.Parse(cboMauKinh.SelectedValue.ToString());
            HienthiDatagridview(_selectedColorId);
        }


        /// <summary>
        /// Shows only the glasses of one colour, then reselects a row according to _state.
        /// </summary>
        private void HienthiDatagridview(int colorId)
        {
            DataRow[] drSearch = DataTables.Table31.Select("mamaukinh=" + colorId.ToString());
            if (drSearch.Length > 0)
            {
                // The projection fixes the column order that ShowGlassInfo and the index-based
                // settings below rely on: 0 id, 5 colour id, 7 price, 8 size id. Those two id
                // columns keep their raw names.
                DataTable dtSearch = DataTables.Table31.Select("mamaukinh=" + colorId.ToString()).CopyToDataTable().DefaultView
                    .ToTable(false, "madskinh", "kihieu", "tenkinh", "loaikinh", "chieudaykinh", "mamaukinh","maukinh", "gia_m2", "makhokinh","tenkhokinh");
                dtSearch.Columns["madskinh"].ColumnName = "Mã";
                dtSearch.Columns["kihieu"].ColumnName = "Kí hiệu";
                dtSearch.Columns["tenkinh"].ColumnName = "Tên kính";
                dtSearch.Columns["loaikinh"].ColumnName = "Loại kính";
                dtSearch.Columns["chieudaykinh"].ColumnName = "Dày (mm)";
                dtSearch.Columns["maukinh"].ColumnName = "Màu kính";
                dtSearch.Columns["gia_m2"].ColumnName = "Giá m2";
                dtSearch.Columns["tenkhokinh"].ColumnName = "Tên Khổ kính";

                // Binding to datagridview
                dgvDanhsachkinh.DataSource = dtSearch;
                // Widths are in 22nds of the grid width with integer division; at 884 px the id
                // column gets 40, two-share columns get 80 and the name gets 241.
                int gridWidth = dgvDanhsachkinh.Width;
                // Columns 5 and 8 hold the colour and size ids, which are needed for reading but
                // not for display.
                dgvDanhsachkinh.Columns[5].Visible = false;
                dgvDanhsachkinh.Columns[8].Visible = false;
                // Resize width of column
                dgvDanhsachkinh.Columns[0].Width = gridWidth / 22; //#
                dgvDanhsachkinh.Columns[1].Width = 2 * gridWidth / 22; //kihieu
                dgvDanhsachkinh.Columns[2].Width = 6 * gridWidth / 22; //tenkinh
                dgvDanhsachkinh.Columns[3].Width = 2 * gridWidth / 22; //loaikinh
                dgvDanhsachkinh.Columns[4].Width = 2 * gridWidth / 22; // Chiều dày
                dgvDanhsachkinh.Columns[6].Width = 2 * gridWidth / 22; //Màu
                dgvDanhsachkinh.Columns[7].Width = 2 * gridWidth / 22;
                // Format number 1,2,3 for gia_m2
                dgvDanhsachkinh.Columns[7].DefaultCellStyle.Format = "#,#,#";

                // Do not headertext sort 
                dgvDanhsachkinh.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvDanhsachkinh.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvDanhsachkinh.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvDanhsachkinh.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvDanhsachkinh.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvDanhsachkinh.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvDanhsachkinh.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvDanhsachkinh.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            else
            {
                // With no glasses for this colour the grid is emptied.
                dgvDanhsachkinh.DataSource = null;
            }

            // After an add, the last row is selected and scrolled into view. ShowGlassInfo is
            // called explicitly because RowEnter skipped it while _state was set.
            if (_state == Profile.Option1)
            {
                // AllowUserToAddRows is false, so Rows.Count - 1 is the last data row.
                _targetRow = dgvDanhsachkinh.Rows.Count - 1;
                dgvDanhsachkinh.Rows[_targetRow].Selected = true;
                dgvDanhsachkinh.FirstDisplayedScrollingRowIndex = _targetRow;
                ShowGlassInfo(_targetRow);
                // RowEnter moved _currentRow during rebinding, so it is reset to the row actually
                // shown.
                _currentRow = _targetRow;
                _state = Profile.Unset;
            }
            // After an edit, the same row index is reselected and the earlier scroll position
            // restored.
            if (_state == Profile.Option12)
            {
                dgvDanhsachkinh.Rows[_targetRow].Selected = true;
                dgvDanhsachkinh.FirstDisplayedScrollingRowIndex = _firstDisplayedRow;
                ShowGlassInfo(_targetRow);
                _currentRow = _targetRow;
                _state = Profile.Unset;
            }
            // After a delete, the grid may be shorter than _targetRow, so the row is only
            // reselected if it still exists. The state resets either way.
            if (_state == Profile.Option13)
            {
                if (dgvDanhsachkinh.Rows.Count > _targetRow)
                {
                    dgvDanhsachkinh.Rows[_targetRow].Selected = true;
                    dgvDanhsachkinh.FirstDisplayedScrollingRowIndex = _firstDisplayedRow;
                    ShowGlassInfo(_targetRow);
                    _currentRow = _targetRow;
                }
                _state = Profile.Unset;
            }
            // After the size dialog, the current row is reselected and scrolled to the top.
            if (_state == Profile.Option18)
            {
                dgvDanhsachkinh.Rows[_targetRow].Selected = true;
                dgvDanhsachkinh.FirstDisplayedScrollingRowIndex = _targetRow;
                ShowGlassInfo(_targetRow);
                _currentRow = _targetRow;
                _state = Profile.Unset;
            }
        }


        private void dgvDanhsachkinh_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            _currentRow = e.RowIndex;
            // During a redraw started by a button, these states stop each rebound row from
            // overwriting the text boxes. The matching block in HienthiDatagridview then shows the
            // intended row.
            if (_state != Profile.Option1
                && _state != Profile.Option12
                && _state != Profile.Option13
                && _state != Profile.Option18)
            {
                ShowGlassInfo(_currentRow);
            }
        }


        /// <summary>
        /// Reads cells by position, so it depends on the column order set in HienthiDatagridview.
        /// </summary>
        private void ShowGlassInfo(int rowIndex)
        {
            txtMakinh.Text = dgvDanhsachkinh.Rows[rowIndex].Cells[0].Value.ToString();
            // Every edit and delete uses this id.
            _selectedGlassId = int.Parse(dgvDanhsachkinh.Rows[rowIndex].Cells[0].Value.ToString());
            txtKihieu.Text = dgvDanhsachkinh.Rows[rowIndex].Cells[1].Value.ToString();
            txtTenGoi.Text = dgvDanhsachkinh.Rows[rowIndex].Cells[2].Value.ToString();
            txtLoaiKinh.Text = dgvDanhsachkinh.Rows[rowIndex].Cells[3].Value.ToString();
            txtChieuday.Text = dgvDanhsachkinh.Rows[rowIndex].Cells[4].Value.ToString();
            float gia_transform = float.Parse(dgvDanhsachkinh.Rows[rowIndex].Cells[7].Value.ToString());
            // The price is shown with group separators, for example 1250000 as "1,250,000" in a
            // culture using commas. float.Parse's default style accepts thousands separators, so
            // the edit button can read it back.
            txtGiaKinh.Text = String.Format("{0:#,#.}", gia_transform);
            // The id is matched against the combo's ValueMember, so it keeps the column's type.
            cboKhoKinh.SelectedValue = dgvDanhsachkinh.Rows[rowIndex].Cells[8].Value;
            
        }

        #endregion

        #region xử lí nhập

        /// <summary>
        /// Only the text boxes and grid selection are cleared; both combos and _selectedGlassId
        /// keep their values.
        /// </summary>
        private void btnLamMoi_Click(object sender, EventArgs e)
        {
            txtMakinh.Clear();
            txtKihieu.Clear();
            txtTenGoi.Clear();
            txtLoaiKinh.Clear();
            txtChieuday.Clear();
            txtGiaKinh.Clear();
            dgvDanhsachkinh.ClearSelection();
        }


        private void btnThemMoi_Click(object sender, EventArgs e)
        {
            // Name, designation, thickness and price must be non-empty; glass type may be left
            // blank. The non-short-circuit & gives the same result as &&.
            if (txtKihieu.TextLength > 0 & txtTenGoi.TextLength > 0 & txtChieuday.TextLength > 0 & txtGiaKinh.TextLength > 0)
            {
                Cursor = Cursors.WaitCursor;
                _state = Profile.Option1;
                int dem = 0;
                // With an empty Table31 the new id is 1; otherwise it is one above what
                // GetLastRowId returns.
                if(DataTables.Table31.Rows.Count > 0)
                {
                    dem = DataImporter.GetLastRowId(DataTables.Table31);
                }
                int anotherdem = dem + 1;
                // Single quotes are doubled so the text stays inside its SQL literal: O'K becomes
                // O''K.
                string kihieu = txtKihieu.Text.Replace("'", "''");
                string tenGoi = txtTenGoi.Text.Replace("'", "''");
                string loaiKinh = txtLoaiKinh.Text.Replace("'", "''");
                // Input is parsed in the current culture but written with InvariantCulture, so the
                // SQL always has a dot decimal, for example 5.5.
                float chieuDay = float.Parse(txtChieuday.Text);
                float giaKinh = float.Parse(txtGiaKinh.Text);
                int maKhoKinh = int.Parse(cboKhoKinh.SelectedValue.ToString());
                // Insert into kinh
                OleDbDataAccess.ExecuteInTransaction("insert into N_danhsachkinh(madsKinh,Kihieu,tenkinh,loaikinh,chieudaykinh,mamaukinh,gia_m2,makhokinh) values(" + anotherdem.ToString() + ",'" + kihieu + "','" + tenGoi + "','" + loaiKinh + "'," + chieuDay.ToString(CultureInfo.InvariantCulture) + "," + _selectedColorId.ToString() + "," + giaKinh.ToString(CultureInfo.InvariantCulture) + ","+ maKhoKinh.ToString() + ")", DataTables.CommonDataDbPath);
                // Update panel infor kính
                _selectedGlassId = anotherdem;
                // Table31 is reloaded before the redraw, since HienthiDatagridview filters the
                // cached table rather than querying.
                DataTables.Table31 = TableQueries.LoadGlassList(Visibility.Option0, OleDbConnectionFactory.CreateLogConnection());
                // Update datagridview
                HienthiDatagridview(_selectedColorId);
                Cursor = Cursors.Default;
            }
            else
            {
                MessageDialogs.errorMsgg("Kí hiệu, và tên gọi không được bỏ trống, Chiều dày kính, Giá kính phải là số > 0 !");
            }
        }
        

        
        /// <summary>
        /// Updates the glass in _selectedGlassId with the form's values, using the colour in
        /// cboMauKinh.
        /// </summary>
        private void btnSua_Click(object sender, EventArgs e)
        {
            if (txtKihieu.TextLength > 0 & txtTenGoi.TextLength > 0 & txtChieuday.TextLength > 0 & txtGiaKinh.TextLength > 0)
            {
                Cursor = Cursors.WaitCursor;
                _state = Profile.Option12;
                // Row and scroll position are taken before reloading, so the Option12 redraw can
                // return to them.
                _targetRow = _currentRow;
                _firstDisplayedRow = dgvDanhsachkinh.FirstDisplayedScrollingRowIndex;
                string kihieu = txtKihieu.Text.Replace("'", "''");
                string tenGoi = txtTenGoi.Text.Replace("'", "''");
                string loaiKinh = txtLoaiKinh.Text.Replace("'", "''");
                float chieuDay = float.Parse(txtChieuday.Text);
                int maMauKinh = int.Parse(cboMauKinh.SelectedValue.ToString());
                float giaKinh = float.Parse(txtGiaKinh.Text);
                int maKhoKinh = int.Parse(cboKhoKinh.SelectedValue.ToString());
                // Update kinh
                OleDbDataAccess.ExecuteInTransaction("update N_danhsachkinh set Kihieu = '" + kihieu + "', tenkinh ='" + tenGoi + "',loaikinh ='" + loaiKinh + "',chieudaykinh ='" + chieuDay.ToString(CultureInfo.InvariantCulture) + "',mamaukinh = " + maMauKinh.ToString() + ",gia_m2 = " + giaKinh.ToString(CultureInfo.InvariantCulture) + ",makhokinh = " + maKhoKinh.ToString() + " where madsKinh = " + _selectedGlassId.ToString() + " ", DataTables.CommonDataDbPath);
                // Update infor kinh
                DataTables.Table31 = TableQueries.LoadGlassList(Visibility.Option0, OleDbConnectionFactory.CreateLogConnection());
                // Update datagridview
                HienthiDatagridview(_selectedColorId);
                Cursor = Cursors.Default;
            }
            else
            {
                MessageDialogs.errorMsgg("Kí hiệu, và tên gọi không được bỏ trống, Chiều dày kính, Giá kính phải là số > 0 !");
            }
        }


        private void btnXoa_Click(object sender, EventArgs e)
        {
            // Ids of 42 and below are refused with a warning.
            if (_selectedGlassId > 42)
            {
                Cursor = Cursors.WaitCursor;
                _state = Profile.Option13;
                OleDbDataAccess.ExecuteInTransaction("delete from N_danhsachkinh where madsKinh = " + _selectedGlassId.ToString() + " ", DataTables.CommonDataDbPath);
                // The row above the deleted one becomes the target: deleting row 3 targets 2,
                // deleting row 0 stays at 0.
                _targetRow = Math.Max(_currentRow - 1, 0);
                // Read from the grid before the reload. ShowGlassInfo overwrites it if the target
                // row still exists after the redraw.
                _selectedGlassId = int.Parse(dgvDanhsachkinh.Rows[_targetRow].Cells[0].Value.ToString());
                // Scroll position is saved before the grid is rebound.
                _firstDisplayedRow = dgvDanhsachkinh.FirstDisplayedScrollingRowIndex;
                DataTables.Table31 = TableQueries.LoadGlassList(Visibility.Option0, OleDbConnectionFactory.CreateLogConnection());
                HienthiDatagridview(_selectedColorId);
                Cursor = Cursors.Default;
            }
            else
            {
                MessageDialogs.warningMsgg("Kính mặc định của chương trình bạn không thể xóa !");
            }
        }

        #endregion
        #region chức năng

        /// <summary>
        /// Both numeric boxes filter keystrokes through the same helper before float.Parse reads
        /// them.
        /// </summary>
        private void txtchieuday_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterPositiveDecimalKey(e);
        }


        private void txtgiakinh_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterPositiveDecimalKey(e);
        }
        #endregion

        private void btndong_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Callback passed to GlassSizeForm. It rebinds the size combo from Table32 and redraws the
        /// current colour, keeping the current row through Option18.
        /// </summary>
        private void RefreshGlassSizes()
        {
            _state = Profile.Option18;
            _targetRow = _currentRow;
            LoadGlassSizes();
            HienthiDatagridview(_selectedColorId);
        }

        private void toolStrip_caidatkhokinh_Click(object sender, EventArgs e)
        {
            // The dialog is modal; RefreshCallback lets it refresh this form's size combo and
            // grid.
            GlassSizeForm frthemkhokinh = new GlassSizeForm() { RefreshCallback = RefreshGlassSizes };
            frthemkhokinh.ShowDialog();
        }
    }
}
