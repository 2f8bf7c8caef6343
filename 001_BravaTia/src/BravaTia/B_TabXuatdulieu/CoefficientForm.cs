/*
 * Maintains the K_hesoBaogia coefficient records. A read-only grid bound to DataTables.Table27
 * lists them, the three text boxes show the selected record, and the add, update and delete
 * buttons run SQL through OleDbDataAccess.ExecuteInTransaction. After each write the table is
 * reloaded into DataTables.Table27 and Refresh_ rebinds the grid. _trangthai is set before the
 * write, tells Refresh_ which row to reselect, and is then put back to Idle. Records with a code
 * below 9 cannot be updated or deleted, and RefreshHandler is invoked on close so the opener can
 * reload its own view.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BravaTia.Sql_Bll;
using BravaTia.Sql_Dal;

namespace BravaTia.B_TabXuatdulieu
{
    public partial class CoefficientForm : Form
    {
        /// <summary>
        /// Invoked with no arguments when the form closes, with no null check, so the opener must
        /// assign it before the form can be closed.
        /// </summary>
        public RefreshCallback RefreshHandler;
        public CoefficientForm()
        {
            InitializeComponent();

        }

        private void HesoTinhtoan_Load(object sender, EventArgs e)
        {
            Refresh_();
        }
        
        #region Truyen bien
        /// <summary>
        /// songayht is the grid row last entered; songayht2 is the row Refresh_ reselects after
        /// rebinding.
        /// </summary>
        int songayht = 1, songayht2 = 1;
        PendingAction _trangthai;
        /// <summary>
        /// Code of the record shown in the text boxes; 0 after Làm mới, which makes update and
        /// delete refuse to run.
        /// </summary>
        int Maheso = 0;
        /// <summary>
        /// First visible grid row, saved before an update or delete so Refresh_ can restore the
        /// scroll position.
        /// </summary>
        int Tong_bang_row = 0;
        #endregion
       void Refresh_()
        {
            // Rebinding to the freshly loaded table recreates the grid rows, so column setup and
            // selection are redone below.
            guna2DataGridView1.DataSource = DataTables.Table27;
            Set_up_datagroup();
            // After an add the new record is taken to be the last grid row; with 14 rows, row 13
            // is selected and loaded.
            if(_trangthai == PendingAction.Adding)
            {
                songayht2 = guna2DataGridView1.Rows.Count - 1;
                guna2DataGridView1.Rows[songayht2].Selected = true;
                guna2DataGridView1.FirstDisplayedScrollingRowIndex = songayht2;
                GetData(songayht2);
                songayht = songayht2;
                _trangthai = PendingAction.Idle;
            }
            else if(_trangthai == PendingAction.Updating)
            {
                guna2DataGridView1.Rows[songayht2].Selected = true;
                guna2DataGridView1.FirstDisplayedScrollingRowIndex = Tong_bang_row;
                GetData(songayht2);
                songayht = songayht2;
                _trangthai = PendingAction.Idle;
            }
            else if (_trangthai == PendingAction.Deleting)
            {
                guna2DataGridView1.Rows[songayht2].Selected = true;
                guna2DataGridView1.FirstDisplayedScrollingRowIndex = Tong_bang_row;
                GetData(songayht2);
                songayht = songayht2;
                _trangthai = PendingAction.Idle;
            }

        }
        void Set_up_datagroup()
        {
            guna2DataGridView1.Columns[0].Visible = false;
            int widthcl = guna2DataGridView1.Width;
            // With the designer width of 464, the symbol column gets 92 pixels and the name column
            // 257; column 3 takes what Fill mode leaves.
            guna2DataGridView1.Columns[1].Width = (int)(widthcl / (5));
            guna2DataGridView1.Columns[2].Width = (int)(widthcl / (1.8f));
            guna2DataGridView1.Columns[3].DefaultCellStyle.Format = "#,#,#";
            // Sorting is disabled so grid row order stays equal to Table27 row order, which the
            // row indexes used by add, update and delete depend on.
            guna2DataGridView1.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            guna2DataGridView1.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            guna2DataGridView1.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            guna2DataGridView1.ClearSelection();
        }
        private void guna2DataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            songayht = e.RowIndex;
            // RowEnter events raised while an action is pending do not load data; Refresh_ loads
            // the target row itself once the grid is rebound.
            if(!((_trangthai == PendingAction.Adding)|(_trangthai == PendingAction.Updating)| (_trangthai == PendingAction.Deleting)))
            {
                GetData(songayht);
            }
        }
        void GetData(int row)
        {
            // Cell 0 is the hidden code column; it becomes the key used by update and delete.
            Maheso = Int32.Parse(guna2DataGridView1.Rows[row].Cells[0].Value.ToString());
            txtKyhieu.Text = guna2DataGridView1.Rows[row].Cells[1].Value.ToString();
            txtTengoi.Text = guna2DataGridView1.Rows[row].Cells[2].Value.ToString();
            float gmg = float.Parse(guna2DataGridView1.Rows[row].Cells[3].Value.ToString());
            // Shows the price with group separators and no decimals, e.g. 1234567.4 becomes
            // "1,234,567" under a comma-grouping culture; float.Parse accepts group separators by
            // default, so this text parses back in add and update.
            txtGia.Text = string.Format("{0:#,#.}", gmg);

        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Resetting the code to 0 makes update and delete show the warning instead of writing.
            Maheso = 0;
            txtKyhieu.Clear();
            txtTengoi.Clear();
            txtGia.Clear();
            guna2DataGridView1.ClearSelection();
        }
        
        private void guna2Button3_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Only the price and symbol must be non-empty; the name may be blank.
            if ((txtGia.Text.Length > 0) & (txtKyhieu.Text.Length > 0))
            {
                _trangthai = PendingAction.Adding;
                int ma = 0;

                DataTable dt = DataTables.Table27;
                if (dt.Rows.Count > 0)
                {
                    int row = dt.Rows.Count;
                    // The new code is the last table row's code plus one, e.g. 12 becomes 13; an
                    // empty table gives 1.
                    ma = Convert.ToInt32(dt.Rows[row - 1][0]);
                }
                int Maheso = ma + 1; float Giatri = float.Parse(txtGia.Text);
                string Kyhieu = txtKyhieu.Text, Ghichu = txtTengoi.Text;
                // Single quotes are doubled so names containing apostrophes stay inside the SQL
                // string literal. Giatri is written with the invariant culture, so the SQL number
                // always uses a period as the decimal separator.
                string query = "insert into K_hesoBaogia(maheso,Kihieu,tenheso,giatri) " +
                    "values(" + Maheso.ToString() + ",'" + Kyhieu.Replace("'", "''") + "','" + Ghichu.Replace("'", "''") + "'," + Giatri.ToString(CultureInfo.InvariantCulture) + ")";
                // Order matters: write, reload Table27, then Refresh_, which rebinds to the
                // reloaded table.
                OleDbDataAccess.ExecuteInTransaction(query, DataTables.CommonDataDbPath);
                DataTables.Table27 = TableQueries.LoadQuoteFactors(DatabaseSettings.ConnectionString, OleDbConnectionFactory.CreateLogConnection());
                // The local Maheso hides the field; this copies the new code into the field.
                this.Maheso = Maheso;
                Refresh_();
            }
            else
            {
                MessageDialogs.errorMsgg("Giá của hệ số phải là số > 0, Kí hiệu hệ số không được bỏ trống !");
            }
            this.Cursor = Cursors.Default;
        }

        private void btnSua_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Codes below 9 are the program's default coefficients and are protected from update
            // and delete.
            if (Maheso >= 9)
            {
                if ((txtGia.Text.Length > 0) & (txtKyhieu.Text.Length > 0))
                {
                    _trangthai = PendingAction.Updating;
                    // Saves the current row and scroll position so Refresh_ can put the user back
                    // on the edited record.
                    songayht2 = songayht;
                    Tong_bang_row = guna2DataGridView1.FirstDisplayedScrollingRowIndex;
                    string Kyhieu = txtKyhieu.Text, Ghichu = txtTengoi.Text; float Giatri = float.Parse(txtGia.Text);
                    string query = "update K_hesoBaogia set Kihieu = '" + Kyhieu.Replace("'", "''") + "', tenheso ='" + Ghichu.Replace("'", "''") + "',giatri =" + Giatri.ToString(CultureInfo.InvariantCulture) +
                        " where maheso = " + Maheso.ToString() + " ";
                    OleDbDataAccess.ExecuteInTransaction(query, DataTables.CommonDataDbPath);
                    DataTables.Table27 = TableQueries.LoadQuoteFactors(DatabaseSettings.ConnectionString, OleDbConnectionFactory.CreateLogConnection());
                    Refresh_();
                }
                else
                {
                    MessageDialogs.errorMsgg("Giá của hệ số phải là số > 0, Kí hiệu hệ số không được bỏ trống !");
                }
            }
            else
            {
                MessageDialogs.warningMsgg("Hệ số mặc định của chương trình bạn không thể sửa !");
            }
            this.Cursor = Cursors.Default;
        }

        private void guna2Button5_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (Maheso >= 9)
            {
                _trangthai = PendingAction.Deleting;
                string query = "delete from K_hesoBaogia where maheso = " + Maheso.ToString() + " ";
                OleDbDataAccess.ExecuteInTransaction(query, DataTables.CommonDataDbPath);
                DataTables.Table27 = TableQueries.LoadQuoteFactors(DatabaseSettings.ConnectionString, OleDbConnectionFactory.CreateLogConnection());
                // The grid is still bound to the old table until Refresh_, so this reads the row
                // above the deleted one and makes it the new selection; deleting row 5 selects row
                // 4.
                Maheso = Int32.Parse(guna2DataGridView1.Rows[songayht - 1].Cells[0].Value.ToString());
                songayht2 = songayht - 1;
                Tong_bang_row = guna2DataGridView1.FirstDisplayedScrollingRowIndex;
                Refresh_();
            }
            else
            {
                MessageDialogs.warningMsgg("Hệ số mặc định của chương trình bạn không thể xóa !");
            }
            this.Cursor = Cursors.Default;
        }

        private void txtgia_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterPositiveDecimalKey(e);
        }

        private void guna2Button6_Click(object sender, EventArgs e)
        {
            // Close also raises FormClosed, which invokes RefreshHandler again, so this path runs
            // the callback twice.
            RefreshHandler();
            this.Close();
        }

        private void HesoTinhtoan_FormClosed(object sender, FormClosedEventArgs e)
        {
            RefreshHandler();
        }
    }
}
