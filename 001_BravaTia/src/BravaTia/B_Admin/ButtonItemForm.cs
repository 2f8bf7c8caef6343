/*
 * Edits N_Bocuaanh records, each pairing a picture and caption text with a madsbocua id and a
 * maGroupItem id, through a grid, an editor panel and an ExplorerBar preview. LoadData binds the
 * grid to a join with N_groupItemBc. Entering a row copies it into the editor through ShowRow. The
 * Thêm, Sửa and Xóa handlers write through OLE DB and then call LoadData again. The shared
 * currentMode field, with the saved row and scroll indexes, tells LoadData which row to reselect
 * after a write and keeps RowEnter from overwriting the editor while the grid is rebound.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Data.OleDb;
using System.Data.SqlClient;
using BravaTia;
using BravaTia.SulyBanve;
using BravaTia.B_Admin;
using BravaTia.Sql_Dal;
using System.IO;

namespace BravaTia.B_Admin
{
    public partial class ButtonItemForm : Form
    {
        /// <summary>
        /// Unset lets each row entry refresh the editor. Thêm, Sửa and Xóa set Option1, Option12
        /// and Option13 just before LoadData, and LoadData resets the mode to Unset once it has
        /// reselected a row.
        /// </summary>
        Profile currentMode;
        /// <summary>
        /// currentRowIndex is the last row entered. targetRowIndex and firstDisplayedRowIndex are
        /// the selection and scroll position LoadData restores. selectedId is the madsbocua of the
        /// row ShowRow last displayed, and it is what Xóa deletes.
        /// </summary>
        int currentRowIndex, targetRowIndex, firstDisplayedRowIndex, selectedId;

        public ButtonItemForm()
        {
            InitializeComponent();
            currentMode = Profile.Unset;
        }

        private void ButtonItemForm_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btlchonannh_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Image btnnewxx = Image.FromFile(openFileDialog1.FileName);
                pictureBox1.Image = btnnewxx;
            }
        }

        /// <summary>
        /// Rebinding the grid enters rows while a write mode is still set; skipping ShowRow then
        /// leaves the editor alone until LoadData shows the chosen row itself.
        /// </summary>
        private void dgvBocua_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            currentRowIndex = e.RowIndex;
            if (currentMode != Profile.Option1 && currentMode != Profile.Option12 && currentMode != Profile.Option13)
            {
                ShowRow(currentRowIndex);
            }
        }

        void LoadData()
        {
            DataTable table = Sql_Dal.OleDbDataAccess.FillTableAndClose("SELECT N_Bocuaanh.madsbocua, N_Bocuaanh.maGroupItem, N_groupItemBc.tenGroupItem, N_Bocuaanh.anhbuttonItem, N_Bocuaanh.textButtonItem\r\n                           FROM N_groupItemBc INNER JOIN N_Bocuaanh ON N_groupItemBc.maGroupItem = N_Bocuaanh.maGroupItem ORDER BY N_Bocuaanh.madsbocua;", OleDbConnectionFactory.CreateProductConnection());
            dgvBocua.DataSource = table;
            int width = dgvBocua.Width;
            // With a 1120-pixel grid the first two columns get 1120/15 = 74 and the next two get
            // 3360/15 = 224, using integer division.
            dgvBocua.Columns[0].Width = width / 15;
            dgvBocua.Columns[1].Width = width / 15;
            dgvBocua.Columns[2].Width = (3 * width) / 15;
            dgvBocua.Columns[3].Width = (3 * width) / 15;

            // ShowRow indexes grid rows and the bound DataTable's rows with the same number, so
            // header sorting on these columns is turned off to keep both in one order.
            dgvBocua.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvBocua.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvBocua.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvBocua.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            

            // After an insert the last row is chosen; with ORDER BY madsbocua that is the new
            // record when its id is the highest.
            if (currentMode == Profile.Option1)
            {
                dgvBocua.ClearSelection();
                targetRowIndex = dgvBocua.Rows.Count - 1;
                dgvBocua.Rows[targetRowIndex].Selected = true;
                dgvBocua.FirstDisplayedScrollingRowIndex = targetRowIndex;
                ShowRow(targetRowIndex);
                currentRowIndex = targetRowIndex;
                currentMode = Profile.Unset;
            }
            // After an edit, the row and scroll offset saved by btnSua_Click are restored as they
            // were.
            if (currentMode == Profile.Option12)
            {
                dgvBocua.ClearSelection();
                dgvBocua.Rows[targetRowIndex].Selected = true;
                dgvBocua.FirstDisplayedScrollingRowIndex = firstDisplayedRowIndex;
                ShowRow(targetRowIndex);
                currentRowIndex = targetRowIndex;
                currentMode = Profile.Unset;
            }
            // After a delete the saved index is clamped to the new last row. For example, deleting
            // index 4 of 5 rows saves 3, and min(3, 3) keeps it. An empty grid selects nothing but
            // still resets the mode.
            if (currentMode == Profile.Option13)
            {
                dgvBocua.ClearSelection();
                if (dgvBocua.Rows.Count > 0)
                {
                    targetRowIndex = Math.Min(targetRowIndex, dgvBocua.Rows.Count - 1);
                    dgvBocua.Rows[targetRowIndex].Selected = true;
                    dgvBocua.FirstDisplayedScrollingRowIndex = Math.Min(firstDisplayedRowIndex, dgvBocua.Rows.Count - 1);
                    ShowRow(targetRowIndex);
                    currentRowIndex = targetRowIndex;
                }
                currentMode = Profile.Unset;
            }
        }

        void ShowRow(int rowIndex)
        {
            // The first cell must parse as a whole number, or int.Parse throws before any editor
            // field changes.
            selectedId = int.Parse(dgvBocua.Rows[rowIndex].Cells[0].Value.ToString());
            txtmadsbocua.Text = selectedId.ToString();
            txtMagroup.Text = dgvBocua.Rows[rowIndex].Cells[1].Value.ToString();
            // The picture and caption are read from the bound row by name: Mono's grid makes no
            // column for a byte[] field, so cell indexes past it would shift.
            MemoryStream ms = new MemoryStream((Byte[])((DataTable)dgvBocua.DataSource).Rows[rowIndex]["anhbuttonItem"]);
            pictureBox1.Image = Image.FromStream(ms);
            txtTextbuttonItem.Text = ((DataTable)dgvBocua.DataSource).Rows[rowIndex]["textButtonItem"].ToString();
        }

        /// <summary>
        /// Only the editor and the grid selection are cleared. selectedId keeps its value, so Xóa
        /// still targets the record shown before.
        /// </summary>
        private void btnLammoi_Click(object sender, EventArgs e)
        {
            txtmadsbocua.Clear();
            txtMagroup.Clear();
            pictureBox1.Image = null;
            txtTextbuttonItem.Clear();
            this.dgvBocua.ClearSelection();
        }

        private void btnHienthiExplorerBar_Click(object sender, EventArgs e)
        {

            // xóa dữ liêu cũ
            this.panelExplorerBar.Controls.Clear();
            //Khai báo một DataTable
            DataTable table = Sql_Dal.OleDbDataAccess.FillTableAndClose("SELECT N_Bocuaanh.madsbocua, N_Bocuaanh.maGroupItem, N_groupItemBc.tenGroupItem, N_groupItemBc.Expanded, N_Bocuaanh.anhbuttonItem, N_Bocuaanh.textButtonItem\r\n                                 FROM N_groupItemBc INNER JOIN N_Bocuaanh ON N_groupItemBc.maGroupItem = N_Bocuaanh.maGroupItem ORDER BY N_Bocuaanh.madsbocua;", OleDbConnectionFactory.CreateProductConnection());

            //Xóa rows trùng lặp
            DataView groupView = table.DefaultView.ToTable(false, "maGroupItem", "tenGroupItem", "Expanded").AsEnumerable().GroupBy(r => new { Col1 = r["maGroupItem"] }).Select(g => g.First()).CopyToDataTable().DefaultView;
            groupView.Sort = "maGroupItem ASC";

            DataTable groupTable = groupView.ToTable();


            //Khai bao ExplorerBar
            ExplorerBar explorerBar = new ExplorerBar();
            BarStyler.StyleExplorerBar(explorerBar);


            for (int i = 0; i < groupTable.Rows.Count; i++)
            {
                // Column 0 is maGroupItem, because ToTable kept the columns in the order listed
                // above.
                int magroupItem = Convert.ToInt32(groupTable.Rows[i][0]);

                string ten = (string)groupTable.Rows[i]["tenGroupItem"];

                bool expan = (bool)groupTable.Rows[i]["Expanded"];

                //Khai báo nhóm ExplorerBar
                ExplorerBarGroupItem groupItem = new ExplorerBarGroupItem();
                BarStyler.StyleGroupItem(groupItem, magroupItem.ToString(), ten, expan);

                // Every group pass scans all rows and decodes every picture before the group test,
                // so the work grows as groups times rows.
                for (int j = 0; j < table.Rows.Count; j++)
                {
                    //khai báo ButtonItem

                    int madsbocua = Convert.ToInt32(table.Rows[j]["madsbocua"]);

                    int maGroupItem = Convert.ToInt32(table.Rows[j]["maGroupItem"]);

                    Image anhbuttonItem = ImageCodec.ToImage((byte[])(table.Rows[j]["anhbuttonItem"]));

                    string textButtonItem = (string)table.Rows[j]["textButtonItem"];

                    //Tạo ButtonItem
                    if (magroupItem == maGroupItem)
                    {
                        ButtonItem buttonItem = new ButtonItem();
                        BarStyler.StyleButtonItem(buttonItem, madsbocua.ToString(), textButtonItem, anhbuttonItem);
                        // Clicking a built button shows that button's Name in a message box.
                        buttonItem.Click += new EventHandler(ButtonItem_Click);

                        //Add ButtonItem vào Nhóm ButtonItem
                        groupItem.SubItems.Add(buttonItem);
                    } // if (magroupItem == maGroupItem)
                }//for (int j = 0; j < table.Rows.Count; j++)
                //Add Nhom Vào ExplorerBar
                explorerBar.Groups.Add(groupItem);
            }
            panelExplorerBar.Controls.Add(explorerBar);
        }

        void ButtonItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(((ButtonItem)sender).Name);
        }

        private void btnThem_Click(object sender, EventArgs e)
        {
            try
            {
                // The mode is set before parsing so that LoadData selects the new row. The catch
                // below resets it, so a failed insert leaves later row entries refreshing the
                // editor.
                currentMode = Profile.Option1;
                selectedId = int.Parse(txtmadsbocua.Text);
                int machulyItem = int.Parse(txtMagroup.Text);
                // An empty id box, or no picture chosen, throws here, and the catch reports the
                // message.
                byte[] imageBytes = ImageCodec.ToPngBytes(new Bitmap(pictureBox1.Image));

                string anhUrl = txtTextbuttonItem.Text;

                string sql = "insert into N_Bocuaanh(madsbocua,maGroupItem,anhbuttonItem,textButtonItem) \r\n                                             values(@madsbocua,@maGroupItem,@anhbuttonItem,@textButtonItem)";
                using (OleDbConnection conn = OleDbConnectionFactory.CreateProductConnection())
                {
                    conn.Open();
                    OleDbCommand cmd = new OleDbCommand(sql, conn);
                    // OLE DB binds parameters by position, so they are added in the same order as
                    // the placeholders in the VALUES list.
                    cmd.Parameters.Add("@madsbocua", OleDbType.Integer).Value = selectedId;
                    cmd.Parameters.Add("@maGroupItem", OleDbType.Integer).Value = machulyItem;
                    cmd.Parameters.Add("@anhbuttonItem", OleDbType.LongVarBinary).Value = imageBytes;
                    cmd.Parameters.Add("@textButtonItem", OleDbType.VarChar).Value = anhUrl;
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
                LoadData();
            }
            catch (Exception ex)
            {
                currentMode = Profile.Unset;
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSua_Click(object sender, EventArgs e)
        {
            try
            {
                currentMode = Profile.Option12;
                // The row and scroll offset are saved before the write so that LoadData can return
                // to them after the rebind.
                targetRowIndex = currentRowIndex;
                firstDisplayedRowIndex = dgvBocua.FirstDisplayedScrollingRowIndex;
                int madsbocua = int.Parse(txtmadsbocua.Text);
                int maGroupItem = int.Parse(txtMagroup.Text);
                byte[] imageBytes = ImageCodec.ToPngBytes(new Bitmap(pictureBox1.Image));
                string anhUrl = txtTextbuttonItem.Text;

                // The row is matched on the madsbocua typed in the box, not on the grid row, and
                // the same id is written back.
                string sql = "UPDATE N_Bocuaanh SET madsbocua = @madsbocua, maGroupItem = @maGroupItem,anhbuttonItem = @anhbuttonItem, textButtonItem = @textButtonItem  where madsbocua = @madsbocua";
                using (OleDbConnection conn = OleDbConnectionFactory.CreateProductConnection())
                {
                    conn.Open();
                    OleDbCommand cmd = new OleDbCommand(sql, conn);
                    cmd.Parameters.Add("@madsbocua", OleDbType.Integer).Value = madsbocua;
                    cmd.Parameters.Add("@maGroupItem", OleDbType.Integer).Value = maGroupItem;
                    cmd.Parameters.Add("@anhbuttonItem", OleDbType.LongVarBinary).Value = imageBytes;
                    cmd.Parameters.Add("@textButtonItem", OleDbType.VarChar).Value = anhUrl;
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
                LoadData();
            }
            catch (Exception ex)
            {
                currentMode = Profile.Unset;
                MessageBox.Show(ex.Message);
            }
        }

        private void btnXoa_Click(object sender, EventArgs e)
        {
            currentMode = Profile.Option13;
            // The row above the deleted one is chosen, or row 0 when the first row goes.
            targetRowIndex = Math.Max(currentRowIndex - 1, 0);
            firstDisplayedRowIndex = dgvBocua.FirstDisplayedScrollingRowIndex;
            // The delete uses selectedId from the last ShowRow, not the text in the id box.
            Sql_Dal.OleDbDataAccess.ExecuteInTransaction("delete from N_Bocuaanh where madsbocua = " + selectedId.ToString() + " ", DataTables.TordaToDbPath);
            LoadData();
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            // Application.Restart launches a new instance. Environment.Exit then ends this process
            // at once with code 0.
            Application.Restart();
            Environment.Exit(0);
        }
    }
}
