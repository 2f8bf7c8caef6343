/*
 * Shows the accessory kits held in the shared DataTables.Table07 in a grid and lets the user edit
 * the selected kit's name and its twelve accessory codes. The constructor takes the cached table,
 * Load checks that it has rows and builds the grid, and each RowEnter copies the current row into
 * the text boxes through ShowRowDetails. Saving checks the name and every filled code against
 * DataTables.Table33, then runs one parameterized update inside a transaction. After that it
 * reloads Table07 and rebuilds the grid. The selectionState, savedRowIndex and savedFirstRowIndex
 * fields carry the selection and scroll position across that rebuild.
 */
using BravaTia.Sql_Bll;
using BravaTia.Sql_Dal;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BravaTia.B_TabCaidat
{
    public class AccessorySetForm : Form
    {
        /// <summary>
        /// Points at the cached kit table. It is reassigned after each save because reloading puts
        /// a new table into DataTables.Table07 and this field would otherwise keep the old one.
        /// </summary>
        DataTable accessoryKits;

        /// <summary>
        /// Set to Editing by the save handler just before the grid is rebuilt. HienthiDatagridview
        /// restores the saved position only in that state and then sets it back to Idle, so plain
        /// rebuilds do not move the selection.
        /// </summary>
        SelectionState selectionState;
        /// <summary>
        /// Index of the top visible grid row, captured before a save so the scroll position can be
        /// restored after the rebuild.
        /// </summary>
        int savedFirstRowIndex;
        /// <summary>
        /// Index of the row last entered, kept up to date by dgvAccessoryKits_RowEnter. It starts
        /// at 1 until the first RowEnter overwrites it.
        /// </summary>
        int currentRowIndex = 1;
        /// <summary>
        /// Copy of currentRowIndex taken when a save starts, and used to reselect that row after
        /// the grid is rebuilt.
        /// </summary>
        int savedRowIndex = 1;

        private IContainer components;
        private DataGridView dgvAccessoryKits;
        private Button btnClose;
        private Button btnSua;
        private TextBox txtTenBpk;
        private TextBox txtMaBpk;
        private Label label4;
        private Label label5;
        private TextBox txtMapk4;
        private TextBox txtMapk3;
        private TextBox txtMapk2;
        private TextBox txtMapk1;
        private Label label10;
        private Label label2;
        private Label label1;
        private Label label3;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label11;
        private Label label12;
        private TextBox txtMapk5;
        private TextBox txtMapk6;
        private TextBox txtMapk7;
        private TextBox txtMapk8;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private TextBox txtMapk9;
        private TextBox txtMapk10;
        private TextBox txtMapk11;
        private TextBox txtMapk12;

        /// <summary>
        /// Builds the controls and takes a reference to the already loaded kit table. Nothing is
        /// read from the database here.
        /// </summary>
        public AccessorySetForm()
        {
            InitializeComponent();
            accessoryKits = DataTables.Table07;
        }

        /// <summary>
        /// When the cached table is empty, this warns and returns without binding the grid. No row
        /// is ever entered, so the text boxes stay blank.
        /// </summary>
        private void AccessorySetForm_Load(object sender, EventArgs e)
        {

            if (accessoryKits.Rows.Count == 0)
            {
                MessageDialogs.warningMsgg("Trong database hiện tại chưa được nạp dữ liệu cho bộ cánh cửa. Vì vậy bạn không thể thực hiện được tính năng này !");
                return;
            }

            HienthiDatagridview();
        }

        /// <summary>
        /// Runs whenever a row becomes current, by mouse or keyboard. It stores the index so the
        /// save handler can reselect that row after reloading, then shows the row's values.
        /// </summary>
        private void dgvAccessoryKits_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            currentRowIndex = e.RowIndex;
            ShowRowDetails(currentRowIndex);

        }

        /// <summary>
        /// Projects the fourteen columns in a fixed order; renaming them only changes the headers.
        /// ShowRowDetails and the width and sort code below address the columns by position 0 to
        /// 13, so the column list here and those indexes must change together.
        /// </summary>
        void HienthiDatagridview()
        {
            DataTable dt = accessoryKits.DefaultView.ToTable(false, "madsbopk", "tenbopk", "mapk1", "mapk2", "mapk3", "mapk4", "mapk5", "mapk6", "mapk7", "mapk8", "mapk9", "mapk10", "mapk11", "mapk12");
            dt.Columns["madsbopk"].ColumnName = "Mã";
            dt.Columns["tenbopk"].ColumnName = "Tên bộ phụ kiện";
            dt.Columns["mapk1"].ColumnName = "mpk1";
            dt.Columns["mapk2"].ColumnName = "mpk2";
            dt.Columns["mapk3"].ColumnName = "mpk3";
            dt.Columns["mapk4"].ColumnName = "mpk4";
            dt.Columns["mapk5"].ColumnName = "mpk5";
            dt.Columns["mapk6"].ColumnName = "mpk6";
            dt.Columns["mapk7"].ColumnName = "mpk7";
            dt.Columns["mapk8"].ColumnName = "mpk8";
            dt.Columns["mapk9"].ColumnName = "mpk9";
            dt.Columns["mapk10"].ColumnName = "mpk10";
            dt.Columns["mapk11"].ColumnName = "mpk11";
            dt.Columns["mapk12"].ColumnName = "mpk12";
            dgvAccessoryKits.DataSource = dt;
            // width / 20 is integer division done before the float conversion. For a width of
            // 1260: temp = 63, tempp = 21, a = 441 for the name column, and o = (1260 - 441 - 21)
            // / 13 = 61.38, truncated to 61 for each code column.
            int width = dgvAccessoryKits.Width;
            float temp = width / 20;
            float tempp = temp / 3;
            int a = (int)(7 * temp);
            int o = (int)((width - a - tempp) / 13);
            // Only columns 0 to 12 are given a width here; column 1, the name, gets the wider
            // value a.
            dgvAccessoryKits.Columns[0].Width = o;
            dgvAccessoryKits.Columns[1].Width = a;
            dgvAccessoryKits.Columns[2].Width = o;
            dgvAccessoryKits.Columns[3].Width = o;
            dgvAccessoryKits.Columns[4].Width = o;
            dgvAccessoryKits.Columns[5].Width = o;
            dgvAccessoryKits.Columns[6].Width = o;
            dgvAccessoryKits.Columns[7].Width = o;
            dgvAccessoryKits.Columns[8].Width = o;
            dgvAccessoryKits.Columns[9].Width = o;
            dgvAccessoryKits.Columns[10].Width = o;
            dgvAccessoryKits.Columns[11].Width = o;
            dgvAccessoryKits.Columns[12].Width = o;
            // With sorting off, the grid rows stay in the table's order. The index-based restore
            // below depends on that order, since savedRowIndex has to point at the same kit after
            // the reload.
            dgvAccessoryKits.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvAccessoryKits.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvAccessoryKits.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvAccessoryKits.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvAccessoryKits.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvAccessoryKits.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvAccessoryKits.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvAccessoryKits.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvAccessoryKits.Columns[8].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvAccessoryKits.Columns[9].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvAccessoryKits.Columns[10].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvAccessoryKits.Columns[11].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvAccessoryKits.Columns[12].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvAccessoryKits.Columns[13].SortMode = DataGridViewColumnSortMode.NotSortable;
            // Reselects the saved row, scrolls back to the saved top row and refills the text
            // boxes, then returns to Idle. The reloaded list must still have a row at
            // savedRowIndex and at savedFirstRowIndex.
            if (selectionState == SelectionState.Editing)
            {
                dgvAccessoryKits.Rows[savedRowIndex].Selected = true;
                dgvAccessoryKits.FirstDisplayedScrollingRowIndex = savedFirstRowIndex;
                ShowRowDetails(savedRowIndex);
                selectionState = SelectionState.Idle;
            }

        }

        /// <summary>
        /// Copies cells 0 to 13 into the boxes by position. A DBNull cell turns into an empty
        /// string, so an empty accessory slot shows as a blank box, and ToDbValue writes a blank
        /// box back as DBNull.
        /// </summary>
        void ShowRowDetails(int rowIndex)
        {
            txtMaBpk.Text = dgvAccessoryKits.Rows[rowIndex].Cells[0].Value.ToString();
            txtTenBpk.Text = dgvAccessoryKits.Rows[rowIndex].Cells[1].Value.ToString();
            txtMapk1.Text = dgvAccessoryKits.Rows[rowIndex].Cells[2].Value.ToString();
            txtMapk2.Text= dgvAccessoryKits.Rows[rowIndex].Cells[3].Value.ToString();
            txtMapk3.Text= dgvAccessoryKits.Rows[rowIndex].Cells[4].Value.ToString();
            txtMapk4.Text= dgvAccessoryKits.Rows[rowIndex].Cells[5].Value.ToString();
            txtMapk5.Text= dgvAccessoryKits.Rows[rowIndex].Cells[6].Value.ToString();
            txtMapk6.Text= dgvAccessoryKits.Rows[rowIndex].Cells[7].Value.ToString();
            txtMapk7.Text= dgvAccessoryKits.Rows[rowIndex].Cells[8].Value.ToString();
            txtMapk8.Text= dgvAccessoryKits.Rows[rowIndex].Cells[9].Value.ToString();
            txtMapk9.Text= dgvAccessoryKits.Rows[rowIndex].Cells[10].Value.ToString();
            txtMapk10.Text = dgvAccessoryKits.Rows[rowIndex].Cells[11].Value.ToString();
            txtMapk11.Text= dgvAccessoryKits.Rows[rowIndex].Cells[12].Value.ToString();
            txtMapk12.Text= dgvAccessoryKits.Rows[rowIndex].Cells[13].Value.ToString();
           
        }

        /// <summary>
        /// Each of the twelve code boxes has its own handler with the same body, passing the key
        /// event to InputValidation.FilterDigitKey.
        /// </summary>
        private void txtMapk1_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterDigitKey(e);
        }

        private void txtMapk2_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterDigitKey(e);
        }

        private void txtMapk3_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterDigitKey(e);
        }

        private void txtMapk4_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterDigitKey(e);
        }

        private void txtMapk5_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterDigitKey(e);
        }

        private void txtMapk6_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterDigitKey(e);
        }

        private void txtMapk7_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterDigitKey(e);
        }

        private void txtMapk8_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterDigitKey(e);
        }

        private void txtMapk9_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterDigitKey(e);
        }

        private void txtMapk10_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterDigitKey(e);
        }

        private void txtMapk11_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterDigitKey(e);
        }

        private void txtMapk12_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterDigitKey(e);
        }

        /// <summary>
        /// Runs in this order: check the name, save the position, parse the kit id, check the codes
        /// in order 1 to 12, update, then reload. The wait cursor is set first, so every early
        /// return resets the cursor itself; the reset at the end is reached only when the method
        /// runs to its end.
        /// </summary>
        private void btnSua_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Only length is tested, so a name made only of spaces has a nonzero length and
            // passes.
            if (txtTenBpk.TextLength > 0)
            {
                selectionState = SelectionState.Editing;
                savedRowIndex = currentRowIndex;
                savedFirstRowIndex = dgvAccessoryKits.FirstDisplayedScrollingRowIndex;
                // txtMaBpk is disabled, so its text comes only from ShowRowDetails. It holds the
                // id of the row last shown, or is blank when no row has been shown.
                int kitId;
                if (!int.TryParse(txtMaBpk.Text, out kitId))
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                string kitName = txtTenBpk.Text;

                // A blank box means the slot is empty and is not checked. A filled box must name
                // an accessory that exists in Table33. The first code that is not found stops the
                // save with a notice that gives the slot number.
                if (txtMapk1.Text.Length > 0)
                {
                    if (!AccessoryExists(txtMapk1.Text))
                    {
                        MessageDialogs.ShowNotice("Mã phụ kiện 1 nhập vào không tồn tại. Bạn vui lòng kiểm tra lại");
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                if (txtMapk2.Text.Length > 0)
                {
                    if (!AccessoryExists(txtMapk2.Text))
                    {
                        MessageDialogs.ShowNotice("Mã phụ kiện 2 nhập vào không tồn tại. Bạn vui lòng kiểm tra lại");
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                if (txtMapk3.Text.Length > 0)
                {
                    if (!AccessoryExists(txtMapk3.Text))
                    {
                        MessageDialogs.ShowNotice("Mã phụ kiện 3 nhập vào không tồn tại. Bạn vui lòng kiểm tra lại");
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                if (txtMapk4.Text.Length > 0)
                {
                    if (!AccessoryExists(txtMapk4.Text))
                    {
                        MessageDialogs.ShowNotice("Mã phụ kiện 4 nhập vào không tồn tại. Bạn vui lòng kiểm tra lại");
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                if (txtMapk5.Text.Length > 0)
                {
                    if (!AccessoryExists(txtMapk5.Text))
                    {
                        MessageDialogs.ShowNotice("Mã phụ kiện 5 nhập vào không tồn tại. Bạn vui lòng kiểm tra lại");
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                if (txtMapk6.Text.Length > 0)
                {
                    if (!AccessoryExists(txtMapk6.Text))
                    {
                        MessageDialogs.ShowNotice("Mã phụ kiện 6 nhập vào không tồn tại. Bạn vui lòng kiểm tra lại");
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                if (txtMapk7.Text.Length > 0)
                {
                    if (!AccessoryExists(txtMapk7.Text))
                    {
                        MessageDialogs.ShowNotice("Mã phụ kiện 7 nhập vào không tồn tại. Bạn vui lòng kiểm tra lại");
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }
                if (txtMapk8.Text.Length > 0)
                {
                    if (!AccessoryExists(txtMapk8.Text))
                    {
                        MessageDialogs.ShowNotice("Mã phụ kiện 8 nhập vào không tồn tại. Bạn vui lòng kiểm tra lại");
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                if (txtMapk9.Text.Length > 0)
                {
                    if (!AccessoryExists(txtMapk9.Text))
                    {
                        MessageDialogs.ShowNotice("Mã phụ kiện 9 nhập vào không tồn tại. Bạn vui lòng kiểm tra lại");
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                if (txtMapk10.Text.Length > 0)
                {
                    if (!AccessoryExists(txtMapk10.Text))
                    {
                        MessageDialogs.ShowNotice("Mã phụ kiện 10 nhập vào không tồn tại. Bạn vui lòng kiểm tra lại");
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                if (txtMapk11.Text.Length > 0)
                {
                    if (!AccessoryExists(txtMapk11.Text))
                    {
                        MessageDialogs.ShowNotice("Mã phụ kiện 11 nhập vào không tồn tại. Bạn vui lòng kiểm tra lại");
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                if (txtMapk12.Text.Length > 0)
                {
                    if (!AccessoryExists(txtMapk12.Text))
                    {
                        MessageDialogs.ShowNotice("Mã phụ kiện 12 nhập vào không tồn tại. Bạn vui lòng kiểm tra lại");
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                // The single update runs in a transaction on the common data database. On any
                // exception it is rolled back and the message is shown, and the reload after this
                // block runs whether the update succeeded or not.
                using (OleDbConnection cn = OleDbConnectionFactory.CreateConnection(DataTables.CommonDataDbPath))
                {
                    cn.Open();

                    OleDbTransaction trans = cn.BeginTransaction();

                    try
                    {
                        using (OleDbCommand cmd = cn.CreateCommand())
                        {
                            cmd.Transaction = trans;

                            // OleDb binds parameters by position, not by name. The Add calls below
                            // must therefore keep the order in which the placeholders appear:
                            // tenbopk, mapk1 to mapk12, then madsbopk last for the WHERE clause.
                            string sql = "update M_dsbophukien set tenbopk = @tenbopk, mapk1 = @mapk1, mapk2 = @mapk2, mapk3 = @mapk3, mapk4 = @mapk4, mapk5 = @mapk5, mapk6 = @mapk6, mapk7 = @mapk7, mapk8 = @mapk8, mapk9 = @mapk9, mapk10 = @mapk10, mapk11 = @mapk11, mapk12 = @mapk12 where madsbopk = @madsbopk ";

                            cmd.CommandText = sql;
                            cmd.Parameters.Add("@tenbopk", OleDbType.VarChar).Value = kitName;
                            // ToDbValue calls int.Parse on any non-empty text. Every non-empty
                            // code here has already passed int.TryParse inside AccessoryExists, so
                            // the parse succeeds.
                            cmd.Parameters.Add("@mapk1", OleDbType.Integer).Value = ToDbValue(txtMapk1.Text);
                            cmd.Parameters.Add("@mapk2", OleDbType.Integer).Value = ToDbValue(txtMapk2.Text);
                            cmd.Parameters.Add("@mapk3", OleDbType.Integer).Value = ToDbValue(txtMapk3.Text);
                            cmd.Parameters.Add("@mapk4", OleDbType.Integer).Value = ToDbValue(txtMapk4.Text);
                            cmd.Parameters.Add("@mapk5", OleDbType.Integer).Value = ToDbValue(txtMapk5.Text);
                            cmd.Parameters.Add("@mapk6", OleDbType.Integer).Value = ToDbValue(txtMapk6.Text);
                            cmd.Parameters.Add("@mapk7", OleDbType.Integer).Value = ToDbValue(txtMapk7.Text);
                            cmd.Parameters.Add("@mapk8", OleDbType.Integer).Value = ToDbValue(txtMapk8.Text);
                            cmd.Parameters.Add("@mapk9", OleDbType.Integer).Value = ToDbValue(txtMapk9.Text);
                            cmd.Parameters.Add("@mapk10", OleDbType.Integer).Value = ToDbValue(txtMapk10.Text);
                            cmd.Parameters.Add("@mapk11", OleDbType.Integer).Value = ToDbValue(txtMapk11.Text);
                            cmd.Parameters.Add("@mapk12", OleDbType.Integer).Value = ToDbValue(txtMapk12.Text);
                            cmd.Parameters.Add("@madsbopk", OleDbType.Integer).Value = kitId;

                            cmd.ExecuteNonQuery();
                        }

                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        MessageDialogs.errorUpdateDatabase(ex.Message);
                    }
                }

                // Replaces the shared cache with a fresh load, points the field at the new table
                // and rebinds the grid. Because selectionState is Editing, the rebuild also
                // restores the saved selection and scroll position.
                DataTables.Table07 = TableQueries.LoadAccessoryKitList(Visibility.Option0, OleDbConnectionFactory.CreateLogConnection());
                accessoryKits = DataTables.Table07;
                HienthiDatagridview();
            }
            else
            {
                MessageDialogs.errorMsgg("Tên bộ phụ kiện không được để null !");
            }
            this.Cursor = Cursors.Default;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Text that does not parse as an int returns false. Otherwise it projects Table33's madspk
        /// column and filters it with a numeric expression, so "007" becomes "madspk = 7" and
        /// matches the accessory with id 7. The projection is rebuilt on every call, which happens
        /// up to twelve times per save.
        /// </summary>
        bool AccessoryExists(string accessoryCode)
        {
            int code;
            if (!int.TryParse(accessoryCode, out code))
            {
                return false;
            }
            DataTable dt = DataTables.Table33.DefaultView.ToTable(false, "madspk");
            string expression = "madspk = " + code;
            DataRow[] foundRows = dt.Select(expression);
            return foundRows.Length != 0;
        }

        /// <summary>
        /// Turns a code box into a parameter value: empty text gives DBNull, which clears the slot,
        /// and any other text gives its int value. The caller must pass either an empty string or
        /// text that int.Parse accepts.
        /// </summary>
        object ToDbValue(string text)
        {
            if (text.Length > 0)
            {
                return int.Parse(text);
            }
            else
            {
                return DBNull.Value;
            }
        }

        /// <summary>
        /// Disposes the components container, when there is one, along with the form.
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
        /// Lays out the controls and attaches the handlers. The grid is read-only, with full-row
        /// and single selection and no added or deleted rows, so the text boxes are the only place
        /// to edit. txtMaBpk is disabled, so the kit id cannot be typed.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvAccessoryKits = new DataGridView();
            this.btnClose = new Button();
            this.btnSua = new Button();
            this.txtTenBpk = new TextBox();
            this.txtMaBpk = new TextBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.txtMapk4 = new TextBox();
            this.txtMapk3 = new TextBox();
            this.txtMapk2 = new TextBox();
            this.txtMapk1 = new TextBox();
            this.label10 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.label3 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.txtMapk5 = new TextBox();
            this.txtMapk6 = new TextBox();
            this.txtMapk7 = new TextBox();
            this.txtMapk8 = new TextBox();
            this.label13 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.label17 = new Label();
            this.txtMapk9 = new TextBox();
            this.txtMapk10 = new TextBox();
            this.txtMapk11 = new TextBox();
            this.txtMapk12 = new TextBox();
            ((ISupportInitialize)(this.dgvAccessoryKits)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvAccessoryKits
            // 
            this.dgvAccessoryKits.AllowUserToAddRows = false;
            this.dgvAccessoryKits.AllowUserToDeleteRows = false;
            this.dgvAccessoryKits.AllowUserToResizeRows = false;
            this.dgvAccessoryKits.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvAccessoryKits.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAccessoryKits.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAccessoryKits.Location = new Point(11, 185);
            this.dgvAccessoryKits.Margin = new Padding(2);
            this.dgvAccessoryKits.MultiSelect = false;
            this.dgvAccessoryKits.Name = "dgvAccessoryKits";
            this.dgvAccessoryKits.ReadOnly = true;
            this.dgvAccessoryKits.RowHeadersVisible = false;
            this.dgvAccessoryKits.RowHeadersWidth = 51;
            this.dgvAccessoryKits.RowTemplate.Height = 24;
            this.dgvAccessoryKits.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvAccessoryKits.Size = new Size(1260, 386);
            this.dgvAccessoryKits.TabIndex = 16;
            this.dgvAccessoryKits.RowEnter += new DataGridViewCellEventHandler(this.dgvAccessoryKits_RowEnter);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new Point(1172, 580);
            this.btnClose.Margin = new Padding(4, 3, 4, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 30);
            this.btnClose.TabIndex = 21;
            this.btnClose.Text = "Đóng";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnSua
            // 
            this.btnSua.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSua.Location = new Point(1056, 580);
            this.btnSua.Margin = new Padding(4, 3, 4, 3);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new Size(100, 30);
            this.btnSua.TabIndex = 20;
            this.btnSua.Text = "Sửa ";
            this.btnSua.UseVisualStyleBackColor = true;
            this.btnSua.Click += new EventHandler(this.btnSua_Click);
            // 
            // txtTenBpk
            // 
            this.txtTenBpk.Location = new Point(131, 51);
            this.txtTenBpk.Name = "txtTenBpk";
            this.txtTenBpk.Size = new Size(391, 24);
            this.txtTenBpk.TabIndex = 34;
            // 
            // txtMaBpk
            // 
            this.txtMaBpk.Enabled = false;
            this.txtMaBpk.Location = new Point(131, 20);
            this.txtMaBpk.Name = "txtMaBpk";
            this.txtMaBpk.Size = new Size(80, 24);
            this.txtMaBpk.TabIndex = 35;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(10, 51);
            this.label4.Name = "label4";
            this.label4.Size = new Size(113, 18);
            this.label4.TabIndex = 32;
            this.label4.Text = "Tên bộ phụ kiện";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(10, 20);
            this.label5.Name = "label5";
            this.label5.Size = new Size(109, 18);
            this.label5.TabIndex = 33;
            this.label5.Text = "Mã bộ phụ kiện";
            // 
            // txtMapk4
            // 
            this.txtMapk4.Location = new Point(667, 113);
            this.txtMapk4.Name = "txtMapk4";
            this.txtMapk4.Size = new Size(80, 24);
            this.txtMapk4.TabIndex = 41;
            this.txtMapk4.KeyPress += new KeyPressEventHandler(this.txtMapk4_KeyPress);
            // 
            // txtMapk3
            // 
            this.txtMapk3.Location = new Point(667, 82);
            this.txtMapk3.Name = "txtMapk3";
            this.txtMapk3.Size = new Size(80, 24);
            this.txtMapk3.TabIndex = 42;
            this.txtMapk3.KeyPress += new KeyPressEventHandler(this.txtMapk3_KeyPress);
            // 
            // txtMapk2
            // 
            this.txtMapk2.Location = new Point(667, 51);
            this.txtMapk2.Name = "txtMapk2";
            this.txtMapk2.Size = new Size(80, 24);
            this.txtMapk2.TabIndex = 43;
            this.txtMapk2.KeyPress += new KeyPressEventHandler(this.txtMapk2_KeyPress);
            // 
            // txtMapk1
            // 
            this.txtMapk1.Location = new Point(667, 20);
            this.txtMapk1.Name = "txtMapk1";
            this.txtMapk1.Size = new Size(80, 24);
            this.txtMapk1.TabIndex = 44;
            this.txtMapk1.KeyPress += new KeyPressEventHandler(this.txtMapk1_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(732, 81);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0, 18);
            this.label10.TabIndex = 38;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(560, 23);
            this.label2.Name = "label2";
            this.label2.Size = new Size(100, 18);
            this.label2.TabIndex = 40;
            this.label2.Text = "Mã phụ kiện 1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(560, 54);
            this.label1.Name = "label1";
            this.label1.Size = new Size(100, 18);
            this.label1.TabIndex = 40;
            this.label1.Text = "Mã phụ kiện 2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(560, 85);
            this.label3.Name = "label3";
            this.label3.Size = new Size(100, 18);
            this.label3.TabIndex = 40;
            this.label3.Text = "Mã phụ kiện 3";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(560, 116);
            this.label6.Name = "label6";
            this.label6.Size = new Size(100, 18);
            this.label6.TabIndex = 40;
            this.label6.Text = "Mã phụ kiện 4";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(774, 20);
            this.label7.Name = "label7";
            this.label7.Size = new Size(100, 18);
            this.label7.TabIndex = 40;
            this.label7.Text = "Mã phụ kiện 5";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(774, 51);
            this.label8.Name = "label8";
            this.label8.Size = new Size(100, 18);
            this.label8.TabIndex = 40;
            this.label8.Text = "Mã phụ kiện 6";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(774, 82);
            this.label9.Name = "label9";
            this.label9.Size = new Size(100, 18);
            this.label9.TabIndex = 40;
            this.label9.Text = "Mã phụ kiện 7";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(774, 113);
            this.label11.Name = "label11";
            this.label11.Size = new Size(100, 18);
            this.label11.TabIndex = 40;
            this.label11.Text = "Mã phụ kiện 8";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(946, 78);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0, 18);
            this.label12.TabIndex = 38;
            // 
            // txtMapk5
            // 
            this.txtMapk5.Location = new Point(881, 17);
            this.txtMapk5.Name = "txtMapk5";
            this.txtMapk5.Size = new Size(80, 24);
            this.txtMapk5.TabIndex = 44;
            this.txtMapk5.KeyPress += new KeyPressEventHandler(this.txtMapk5_KeyPress);
            // 
            // txtMapk6
            // 
            this.txtMapk6.Location = new Point(881, 48);
            this.txtMapk6.Name = "txtMapk6";
            this.txtMapk6.Size = new Size(80, 24);
            this.txtMapk6.TabIndex = 43;
            this.txtMapk6.KeyPress += new KeyPressEventHandler(this.txtMapk6_KeyPress);
            // 
            // txtMapk7
            // 
            this.txtMapk7.Location = new Point(881, 79);
            this.txtMapk7.Name = "txtMapk7";
            this.txtMapk7.Size = new Size(80, 24);
            this.txtMapk7.TabIndex = 42;
            this.txtMapk7.KeyPress += new KeyPressEventHandler(this.txtMapk7_KeyPress);
            // 
            // txtMapk8
            // 
            this.txtMapk8.Location = new Point(881, 110);
            this.txtMapk8.Name = "txtMapk8";
            this.txtMapk8.Size = new Size(80, 24);
            this.txtMapk8.TabIndex = 41;
            this.txtMapk8.KeyPress += new KeyPressEventHandler(this.txtMapk8_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(983, 20);
            this.label13.Name = "label13";
            this.label13.Size = new Size(100, 18);
            this.label13.TabIndex = 40;
            this.label13.Text = "Mã phụ kiện 9";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(983, 51);
            this.label14.Name = "label14";
            this.label14.Size = new Size(108, 18);
            this.label14.TabIndex = 40;
            this.label14.Text = "Mã phụ kiện 10";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(983, 82);
            this.label15.Name = "label15";
            this.label15.Size = new Size(108, 18);
            this.label15.TabIndex = 40;
            this.label15.Text = "Mã phụ kiện 11";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(983, 113);
            this.label16.Name = "label16";
            this.label16.Size = new Size(108, 18);
            this.label16.TabIndex = 40;
            this.label16.Text = "Mã phụ kiện 12";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(1151, 78);
            this.label17.Name = "label17";
            this.label17.Size = new Size(0, 18);
            this.label17.TabIndex = 38;
            // 
            // txtMapk9
            // 
            this.txtMapk9.Location = new Point(1090, 17);
            this.txtMapk9.Name = "txtMapk9";
            this.txtMapk9.Size = new Size(80, 24);
            this.txtMapk9.TabIndex = 44;
            this.txtMapk9.KeyPress += new KeyPressEventHandler(this.txtMapk9_KeyPress);
            // 
            // txtMapk10
            // 
            this.txtMapk10.Location = new Point(1090, 48);
            this.txtMapk10.Name = "txtMapk10";
            this.txtMapk10.Size = new Size(80, 24);
            this.txtMapk10.TabIndex = 43;
            this.txtMapk10.KeyPress += new KeyPressEventHandler(this.txtMapk10_KeyPress);
            // 
            // txtMapk11
            // 
            this.txtMapk11.Location = new Point(1090, 79);
            this.txtMapk11.Name = "txtMapk11";
            this.txtMapk11.Size = new Size(80, 24);
            this.txtMapk11.TabIndex = 42;
            this.txtMapk11.KeyPress += new KeyPressEventHandler(this.txtMapk11_KeyPress);
            // 
            // txtMapk12
            // 
            this.txtMapk12.Location = new Point(1090, 110);
            this.txtMapk12.Name = "txtMapk12";
            this.txtMapk12.Size = new Size(80, 24);
            this.txtMapk12.TabIndex = 41;
            this.txtMapk12.KeyPress += new KeyPressEventHandler(this.txtMapk12_KeyPress);
            // 
            // AccessorySetForm
            // 
            this.AutoScaleDimensions = new SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1282, 618);
            this.Controls.Add(this.txtMapk8);
            this.Controls.Add(this.txtMapk12);
            this.Controls.Add(this.txtMapk4);
            this.Controls.Add(this.txtMapk7);
            this.Controls.Add(this.txtMapk11);
            this.Controls.Add(this.txtMapk3);
            this.Controls.Add(this.txtMapk6);
            this.Controls.Add(this.txtMapk10);
            this.Controls.Add(this.txtMapk2);
            this.Controls.Add(this.txtMapk5);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtMapk9);
            this.Controls.Add(this.txtMapk1);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTenBpk);
            this.Controls.Add(this.txtMaBpk);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSua);
            this.Controls.Add(this.dgvAccessoryKits);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "AccessorySetForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Cài đặt bộ phụ kiện";
            this.Load += new EventHandler(this.AccessorySetForm_Load);
            ((ISupportInitialize)(this.dgvAccessoryKits)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
