/*
 * Edits the rows of N_khungbaoanh, each joined to its group in N_groupItemKb, through a grid in
 * the centre and fields on the left, and can preview them as a DotNetBar explorer bar on the
 * right. LoadData binds the grid, and entering a row copies it into the fields through ShowRow.
 * The add, edit and delete handlers write the fields to the database and then call LoadData again.
 * Before that reload, each writer sets _mode and the saved row indexes so LoadData can reselect a
 * row and scroll back, and row entry does not fill the fields until it has. The explorer bar is
 * built from its own query and is rebuilt only when its button is clicked, not after writes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.IO;
using System.Data.OleDb;
using System.Data;
using BravaTia.Sql_Dal;
namespace BravaTia.B_Admin
{
    public partial class FrameManagerForm : Form
    {
        /// <summary>
        /// Names the reload LoadData must finish: Option1 after an insert, Option12 after an edit,
        /// Option13 after a delete. Unset means none is pending, so row entry fills the fields.
        /// </summary>
        Profile _mode;
        /// <summary>
        /// _currentRow is the grid row last entered. _targetRow and _firstDisplayedRow hold the row
        /// to select and the top row to scroll to once LoadData has rebound the grid.
        /// </summary>
        int _currentRow,_targetRow,_firstDisplayedRow;
        /// <summary>
        /// Key of the row last shown by ShowRow; btnXoa_Click deletes by this value, not by the
        /// selection or the key box.
        /// </summary>
        int _madskhungbao;
        public FrameManagerForm()
        {
            InitializeComponent();
        }

        private void FrameManagerForm_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void dgvKhungbao_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            _currentRow = e.RowIndex;
            // The index is recorded even while a reload is pending, but the fields are filled only
            // when none is. Rows entered while LoadData rebinds the grid therefore don't overwrite
            // them, and LoadData shows the chosen row itself.
            if (_mode != Profile.Option1 && _mode != Profile.Option12 && _mode != Profile.Option13)
            {
                ShowRow(_currentRow);
            }
        }

        private void LoadData()
        {
            // The inner join leaves out any frame whose maGroupItem has no group row. Ordering by
            // madskhungbao is what puts a newly inserted record with the largest key at the end.
            DataTable table = OleDbDataAccess.FillTableAndClose("SELECT N_khungbaoanh.madskhungbao, N_khungbaoanh.loaikb, N_khungbaoanh.maGroupItem, N_groupItemKb.tenGroupItem, N_khungbaoanh.anhbuttonItem, N_khungbaoanh.textButtonItem, N_khungbaoanh.ghichu" +
                           "\r\n                           FROM N_groupItemKb INNER JOIN N_khungbaoanh ON N_groupItemKb.maGroupItem = N_khungbaoanh.maGroupItem ORDER BY N_khungbaoanh.madskhungbao;", OleDbConnectionFactory.CreateProductConnection());
            dgvKhungbao.DataSource = table;
            int width = dgvKhungbao.Width;
            // Column 3 is tenGroupItem, hidden. Widths are shares of the grid width in 21sts,
            // rounded down: an 804-pixel grid gives 38 to each of the first three columns, 191 to
            // column 4 and 306 to column 5.
            dgvKhungbao.Columns[3].Visible = false;
            dgvKhungbao.Columns[0].Width = width/21;
            dgvKhungbao.Columns[1].Width = width / 21;
            dgvKhungbao.Columns[2].Width = width / 21;
            dgvKhungbao.Columns[4].Width = 5*width / 21;
            dgvKhungbao.Columns[5].Width = 8*width / 21;
            // Sorting is off because ShowRow reads grid cells and DataTable rows by the same
            // index; a user sort would make them point at different records.
            dgvKhungbao.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvKhungbao.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvKhungbao.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvKhungbao.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvKhungbao.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvKhungbao.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
            // Insert: select and scroll to the last row. That row is the new record only when its
            // key is the largest.
            if (_mode == Profile.Option1)
            {
                dgvKhungbao.ClearSelection();
                _targetRow = dgvKhungbao.Rows.Count - 1;
                dgvKhungbao.Rows[_targetRow].Selected = true;
                dgvKhungbao.FirstDisplayedScrollingRowIndex = _targetRow;
                ShowRow(_targetRow);
                _currentRow = _targetRow;
                // Resetting the mode lets later row entries fill the fields again; each branch
                // below does the same.
                _mode = Profile.Unset;
            }
            // Edit: reselect the same index and restore the scroll position saved before the
            // write.
            if (_mode == Profile.Option12)
            {
                dgvKhungbao.ClearSelection();
                dgvKhungbao.Rows[_targetRow].Selected = true;
                dgvKhungbao.FirstDisplayedScrollingRowIndex = _firstDisplayedRow;
                ShowRow(_targetRow);
                _currentRow = _targetRow;
                _mode = Profile.Unset;
            }
            // Delete: clamp both indexes to the new last row. Example: with 5 rows and row 4
            // deleted, _targetRow 3 and Count 4 give row 3. With no rows left nothing is selected,
            // and the fields keep the deleted values.
            if (_mode == Profile.Option13)
            {
                dgvKhungbao.ClearSelection();
                if (dgvKhungbao.Rows.Count > 0)
                {
                    _targetRow = Math.Min(_targetRow, dgvKhungbao.Rows.Count - 1);
                    dgvKhungbao.Rows[_targetRow].Selected = true;
                    dgvKhungbao.FirstDisplayedScrollingRowIndex = Math.Min(_firstDisplayedRow, dgvKhungbao.Rows.Count - 1);
                    ShowRow(_targetRow);
                    _currentRow = _targetRow;
                }
                _mode = Profile.Unset;
            }
        }
        private void ShowRow(int rowIndex)
        {
            // Cells 0 to 2 follow the column order of the SELECT in LoadData. The picture, caption
            // and note are read from the bound row by name: Mono's grid makes no column for a
            // byte[] field, so cell indexes past it would shift.
            _madskhungbao = int.Parse(dgvKhungbao.Rows[rowIndex].Cells[0].Value.ToString());
            txtmadskb.Text = _madskhungbao.ToString();
            txtLoaikb.Text = dgvKhungbao.Rows[rowIndex].Cells[1].Value.ToString();
            txtMagroup.Text = dgvKhungbao.Rows[rowIndex].Cells[2].Value.ToString();
            // Image.FromStream needs its stream for as long as the image lives, so the stream is
            // not closed here.
            MemoryStream stream = new MemoryStream((byte[])((DataTable)dgvKhungbao.DataSource).Rows[rowIndex]["anhbuttonItem"]);
            pictureBox1.Image = Image.FromStream(stream);
            txtTextbuttonItem.Text = ((DataTable)dgvKhungbao.DataSource).Rows[rowIndex]["textButtonItem"].ToString();
            txtGhichu.Text = ((DataTable)dgvKhungbao.DataSource).Rows[rowIndex]["ghichu"].ToString();
        }

        /// <summary>
        /// Clears the fields and the selection but leaves _madskhungbao, so Xóa still deletes the
        /// record last shown.
        /// </summary>
        private void btnLammoi_Click(object sender, EventArgs e)
        {
            txtmadskb.Clear();
            txtLoaikb.Clear();
            txtMagroup.Clear();
            pictureBox1.Image = null;
            txtTextbuttonItem.Clear();
            txtGhichu.Clear();
            dgvKhungbao.ClearSelection();
        }

        private void btnHienthiExplorerBar_Click(object sender, EventArgs e)
        {
            // Each click rebuilds the preview from scratch: the old bar is removed and both groups
            // and items are read again.
            panelExplorerBar.Controls.Clear();
            DataTable table = OleDbDataAccess.FillTableAndClose("SELECT N_khungbaoanh.madskhungbao, N_khungbaoanh.maGroupItem, N_groupItemKb.tenGroupItem, N_groupItemKb.Expanded, N_khungbaoanh.anhbuttonItem, N_khungbaoanh.textButtonItem" +
                                 "\r\n                                 FROM N_groupItemKb INNER JOIN N_khungbaoanh ON N_groupItemKb.maGroupItem = N_khungbaoanh.maGroupItem ORDER BY N_khungbaoanh.madskhungbao;", OleDbConnectionFactory.CreateProductConnection());
            // Produces one row per distinct maGroupItem, taken from its first item in key order.
            // CopyToDataTable throws when given no rows, so an empty frame table fails here.
            DataTable groups = (
                        from r in table.DefaultView.ToTable(false, "maGroupItem", "tenGroupItem", "Expanded").AsEnumerable()
                        group r by new { maGroupItem = r["maGroupItem"] } into g
                        select g.First()).CopyToDataTable();
            groups.DefaultView.Sort = "maGroupItem ASC";
            DevComponents.DotNetBar.ExplorerBar explorerBar = new DevComponents.DotNetBar.ExplorerBar();
            BarStyler.StyleExplorerBar(explorerBar);
            for (int i = 0; i < groups.Rows.Count; i++)
            {
                // Column 0 is maGroupItem, the first column kept by ToTable above.
                int groupId = Convert.ToInt32(groups.Rows[i][0]);
                string groupName = (string)(groups.Rows[i]["tenGroupItem"]);
                bool expanded = (bool)(groups.Rows[i]["Expanded"]);
                DevComponents.DotNetBar.ExplorerBarGroupItem groupItem = new DevComponents.DotNetBar.ExplorerBarGroupItem();
                BarStyler.StyleGroupItem(groupItem, groupId.ToString(), groupName, expanded);
                // Each group scans every item row and adds those carrying its id, so items appear
                // in key order within their group.
                for (int j = 0; j < table.Rows.Count; j++)
                {
                    int itemId = Convert.ToInt32(table.Rows[j]["madskhungbao"]);
                    int itemGroupId = Convert.ToInt32(table.Rows[j]["maGroupItem"]);
                    Image image = SulyBanve.ImageCodec.ToImage((Byte[])table.Rows[j]["anhbuttonItem"]);
                    string itemText = (string)table.Rows[j]["textButtonItem"];
                    if (groupId == itemGroupId)
                    {
                        DevComponents.DotNetBar.ButtonItem buttonItem = new DevComponents.DotNetBar.ButtonItem();
                        BarStyler.StyleButtonItem(buttonItem, itemId.ToString(), itemText, image);
                        buttonItem.Click += new EventHandler(ButtonItem_Click);
                        groupItem.SubItems.Add(buttonItem);
                    }
                }
                explorerBar.Groups.Add(groupItem);
            }
            panelExplorerBar.Controls.Add(explorerBar);
        }

        private void ButtonItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(((DevComponents.DotNetBar.ButtonItem)sender).Name);
        }
        private void btnThem_Click(object sender, EventArgs e)
        {
            try
            {
                // Set before parsing; the catch below resets it if parsing or the insert throws.
                _mode = Profile.Option1;
                // A parse failure, an empty picture box (a Bitmap cannot be made from null) or a
                // database error all land in the catch, which shows the message and leaves the
                // grid unchanged.
                int madskhungbao = int.Parse(txtmadskb.Text);
                int loaikb = int.Parse(txtLoaikb.Text);
                int maGroup = int.Parse(txtMagroup.Text);
                Byte[] imageBytes = SulyBanve.ImageCodec.ToPngBytes(new Bitmap(pictureBox1.Image));

                string txtTenbuttonItem = txtTextbuttonItem.Text;
                string ghichu = txtGhichu.Text;

                string sql = "insert into N_khungbaoanh(madskhungbao,loaikb,maGroupItem,anhbuttonItem,textButtonItem,ghichu) " +
                                             "\r\n                                             values(@madskhungbao,@loaikb,@maGroupItem,@anhbuttonItem,@textButtonItem,@ghichu)";
                using (OleDbConnection myCon = OleDbConnectionFactory.CreateProductConnection())
                {
                    myCon.Open();
                    OleDbCommand myCmd = new OleDbCommand(sql, myCon);

                    // OleDb binds parameters by position, not by name, so they must be added in
                    // the order their placeholders appear in the statement.
                    myCmd.Parameters.Add("@madskhungbao", OleDbType.Integer).Value = madskhungbao;
                    myCmd.Parameters.Add("@loaikb", OleDbType.Integer).Value = loaikb;
                    myCmd.Parameters.Add("@maGroupItem", OleDbType.Integer).Value = maGroup;
                    myCmd.Parameters.Add("@anhbuttonItem", OleDbType.LongVarBinary).Value = imageBytes;
                    myCmd.Parameters.Add("@textButtonItem", OleDbType.VarChar).Value = txtTenbuttonItem;
                    myCmd.Parameters.Add("@ghichu", OleDbType.VarChar).Value = ghichu;
                    
                    myCmd.ExecuteNonQuery();
                    myCmd.Dispose();
                }
                // With _mode at Option1, the reload selects and shows the last row.
                LoadData();
            }
            catch (Exception ex)
            {
                _mode = Profile.Unset;
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSua_Click(object sender, EventArgs e)
        {   
            try
            {
                // Position and scroll are saved before the write so LoadData can return to them.
                _mode = Profile.Option12;
                _targetRow = _currentRow;
                _firstDisplayedRow = dgvKhungbao.FirstDisplayedScrollingRowIndex;

                // This local hides the field. The record updated is the one whose key is typed in
                // the box, which need not be the selected row.
                int _madskhungbao = int.Parse(txtmadskb.Text);
                int loaikb = int.Parse(txtLoaikb.Text);
                int maGroup = int.Parse(txtMagroup.Text);
                Byte[] imageBytes = SulyBanve.ImageCodec.ToPngBytes(new Bitmap(pictureBox1.Image));

                string txtTenbuttonItem = txtTextbuttonItem.Text;
                string ghichu = txtGhichu.Text;

                // If no record has the typed key, ExecuteNonQuery updates nothing and raises no
                // error.
                string sql = "UPDATE N_khungbaoanh SET madskhungbao = @madskhungbao, loaikb=@loaikb, maGroupItem = @maGroupItem, anhbuttonItem = @anhbuttonItem, textButtonItem = @textButtonItem, ghichu = @ghichu " +
                                     " where madskhungbao = @madskhungbao";
                using (OleDbConnection myCon = OleDbConnectionFactory.CreateProductConnection())
                {
                    myCon.Open();
                    OleDbCommand myCmd = new OleDbCommand(sql, myCon);

                    myCmd.Parameters.Add("@madskhungbao", OleDbType.Integer).Value = _madskhungbao;
                    myCmd.Parameters.Add("@loaikb", OleDbType.TinyInt).Value = loaikb;
                    myCmd.Parameters.Add("@maGroupItem", OleDbType.Integer).Value = maGroup;
                    myCmd.Parameters.Add("@anhbuttonItem", OleDbType.LongVarBinary).Value = imageBytes;
                    myCmd.Parameters.Add("@textButtonItem", OleDbType.VarChar).Value = txtTenbuttonItem;
                    myCmd.Parameters.Add("@ghichu", OleDbType.VarChar).Value = ghichu;

                    myCmd.ExecuteNonQuery();
                    myCmd.Dispose();
                }
                LoadData();
            }
            catch (Exception ex)
            {
                _mode = Profile.Unset;
                MessageBox.Show(ex.Message);
            }
        }

        private void btnXoa_Click(object sender, EventArgs e)
        {
            _mode = Profile.Option13;
            // After a delete the row above takes the selection, clamped to 0 when the first row is
            // removed. If the deleted row was the only one, no row is selected.
            _targetRow = Math.Max(_currentRow-1, 0);
            _firstDisplayedRow = dgvKhungbao.FirstDisplayedScrollingRowIndex;
            // The key comes from the last ShowRow call. This delete goes through
            // DataTables.TordaToDbPath rather than the connection factory used by the other
            // queries.
            OleDbDataAccess.ExecuteInTransaction("delete from N_khungbaoanh where madskhungbao = " + _madskhungbao.ToString() + " ", DataTables.TordaToDbPath);
            LoadData();
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            // Labelled Reset: Application.Restart starts a new instance, and Environment.Exit then
            // ends this process at once, so unsaved field values are lost.
            Application.Restart();
            Environment.Exit(0);
        }

        private void btlchonannh_Click(object sender, EventArgs e)
        {
            // Cancelling leaves the current picture. Image.FromFile keeps the file locked until
            // the image is disposed.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Image image = Image.FromFile(openFileDialog1.FileName);
                pictureBox1.Image = image;
            }
        }
    }
}
