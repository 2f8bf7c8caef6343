/*
 * Shows the shared door-set table in a read-only grid, copies the selected row into edit boxes,
 * and writes edits back to the database. Entering a row calls HienthiChitiet, which reads cells by
 * position, so the column order built in HienthiDatagridview must match the boxes. On save,
 * btnSua_Click checks the accessory-set code against Table07, parses every box, runs an UPDATE,
 * reloads Table13 and rebuilds the grid. The fields refreshCb, savedRow and firstDisplayedRow
 * carry the selection and scroll position across that rebuild.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BravaTia.Sql_Dal;
using BravaTia.Sql_Bll;
namespace BravaTia.B_TabCaidat
{
  public class DoorLeafSettingsForm : Form
	{
		/// <summary>
		/// Starts as the same table object as DataTables.Table13 and is replaced by the reloaded
		/// table after each save.
		/// </summary>
		private DataTable doorSets;
		/// <summary>
		/// Set to Profile.Option12 only while a save is under way, so the next grid rebuild
		/// restores the saved row. It is reset to Unset after the restore, or when parsing fails.
		/// </summary>
		private Profile refreshCb;
		/// <summary>
		/// Index of the top visible grid row, captured before a save so the rebuilt grid scrolls
		/// back to it.
		/// </summary>
		private int firstDisplayedRow;
		private IContainer components;
		private DataGridView dgvBocua;
		private Button btnDong;
		private Button btnSua;
		private TextBox txtChomkhung2;
		private Label lblTitrong;
		private TextBox txtChomkhung1;
		private Label lbtenProfile;
		private TextBox txtTenBocua;
		private Label label3;
		private Label label2;
		private TextBox txtMaBc;
		private Label label4;
		private Label label5;
		private Label label1;
		private TextBox txtChomkhung3;
		private TextBox txtChomkhung4;
		private Label label6;
		private Label label7;
		private TextBox txtKhehocanhcanh;
		private Label label8;
		private Label label10;
		private TextBox txtCongtn;
		private Label label11;
		private TextBox txtCongpd;
		private Label label12;
		private TextBox txtCongcatkinh;
		private TextBox txtMaBpk;
		/// <summary>
		/// Updated by every RowEnter. savedRow takes a copy of it when a save starts.
		/// </summary>
		private int currentRow = 1;
		private int savedRow = 1;
		public DoorLeafSettingsForm()
		{
			this.InitializeComponent();
			this.doorSets = DataTables.Table13;
		}
		/// <summary>
		/// Row 0 is read directly, so the table needs at least one row when the form opens.
		/// </summary>
		private void DoorLeafSettingsForm_Load(object sender, EventArgs e)
		{
			this.HienthiDatagridview();
			this.HienthiChitiet(0);
		}
		private void dgvBocua_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			this.currentRow = e.RowIndex;
			this.HienthiChitiet(this.currentRow);
		}
		private void HienthiDatagridview()
		{
			// Copies only these eleven columns, in this order. Cell indexes 0 to 10 in
			// HienthiChitiet depend on it.
			DataTable dataTable = this.doorSets.DefaultView.ToTable(false, new string[]
			{
				"madsbocua",
				"mieuta",
				"madsbopk",
				"chomkhung1",
				"chomkhung2",
				"chomkhung3",
				"chomkhung4",
				"khehocanhcanh",
				"congtn",
				"congpd",
				"congcatkinh"
			});
			// The grid shows the bound table's default view, so row indexes follow ascending
			// madsbocua.
			dataTable.DefaultView.Sort = "madsbocua ASC";
			// Only the header text changes. congtn and congpd keep their field names.
			dataTable.Columns["madsbocua"].ColumnName = "Mã bc";
			dataTable.Columns["mieuta"].ColumnName = "Tên bộ cửa";
			dataTable.Columns["madsbopk"].ColumnName = "Mã bpk";
			dataTable.Columns["chomkhung1"].ColumnName = "Ck1";
			dataTable.Columns["chomkhung2"].ColumnName = "Ck2";
			dataTable.Columns["chomkhung3"].ColumnName = "Ck3";
			dataTable.Columns["chomkhung4"].ColumnName = "Ck4";
			dataTable.Columns["khehocanhcanh"].ColumnName = "Hcc";
			dataTable.Columns["congcatkinh"].ColumnName = "Cck";
			this.dgvBocua.DataSource = dataTable;
			// Worked example at width 1069: 1069/20 is integer division, so num = 53. That gives
			// num2 ≈ 17.67, num3 = 371 for the name column, and width2 = (1069 − 371 − 17.67)/10 ≈
			// 68.
			int width = this.dgvBocua.Width;
			float num = (float)(width / 20);
			float num2 = num / 3f;
			int num3 = (int)(7f * num);
			int width2 = (int)(((float)width - (float)num3 - num2) / 10f);
			this.dgvBocua.Columns[0].Width = width2;
			this.dgvBocua.Columns[1].Width = num3;
			this.dgvBocua.Columns[2].Width = width2;
			this.dgvBocua.Columns[3].Width = width2;
			this.dgvBocua.Columns[4].Width = width2;
			this.dgvBocua.Columns[5].Width = width2;
			this.dgvBocua.Columns[6].Width = width2;
			this.dgvBocua.Columns[7].Width = width2;
			this.dgvBocua.Columns[8].Width = width2;
			this.dgvBocua.Columns[9].Width = width2;
			// Header clicks cannot re-sort the rows, so a saved row index still points at the same
			// record after the rebuild.
			this.dgvBocua.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvBocua.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvBocua.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvBocua.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvBocua.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvBocua.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvBocua.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvBocua.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvBocua.Columns[8].SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvBocua.Columns[9].SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvBocua.Columns[10].SortMode = DataGridViewColumnSortMode.NotSortable;
			// Selecting a row does not raise RowEnter, so the detail boxes and currentRow are set
			// here explicitly. Example: row 5 selected with row 3 at the top before saving gives
			// the same view after the reload.
			if (this.refreshCb == Profile.Option12)
			{
				this.dgvBocua.Rows[this.savedRow].Selected = true;
				this.dgvBocua.FirstDisplayedScrollingRowIndex = this.firstDisplayedRow;
				this.HienthiChitiet(this.savedRow);
				this.currentRow = this.savedRow;
				this.refreshCb = Profile.Unset;
			}
		}
		/// <summary>
		/// A DBNull cell shows as an empty string, and the numeric parse in btnSua_Click then
		/// rejects that box.
		/// </summary>
		private void HienthiChitiet(int num)
		{
			this.txtMaBc.Text = this.dgvBocua.Rows[num].Cells[0].Value.ToString();
			this.txtTenBocua.Text = this.dgvBocua.Rows[num].Cells[1].Value.ToString();
			this.txtMaBpk.Text = this.dgvBocua.Rows[num].Cells[2].Value.ToString();
			this.txtChomkhung1.Text = this.dgvBocua.Rows[num].Cells[3].Value.ToString();
			this.txtChomkhung2.Text = this.dgvBocua.Rows[num].Cells[4].Value.ToString();
			this.txtChomkhung3.Text = this.dgvBocua.Rows[num].Cells[5].Value.ToString();
			this.txtChomkhung4.Text = this.dgvBocua.Rows[num].Cells[6].Value.ToString();
			this.txtKhehocanhcanh.Text = this.dgvBocua.Rows[num].Cells[7].Value.ToString();
			this.txtCongtn.Text = this.dgvBocua.Rows[num].Cells[8].Value.ToString();
			this.txtCongpd.Text = this.dgvBocua.Rows[num].Cells[9].Value.ToString();
			this.txtCongcatkinh.Text = this.dgvBocua.Rows[num].Cells[10].Value.ToString();
		}
		/// <summary>
		/// Checks run in this order: non-empty name, existing accessory-set code, numeric parse,
		/// then the UPDATE and reload. A name of only spaces passes the first check.
		/// </summary>
		private void btnSua_Click(object sender, EventArgs e)
		{
			if (this.txtTenBocua.Text.Length > 0)
			{
				this.Cursor = Cursors.WaitCursor;
				if (this.KiemtraMaBpk(this.txtMaBpk.Text))
				{
					// Recorded before parsing because HienthiDatagridview reads these values once
					// the reload finishes.
					this.refreshCb = Profile.Option12;
					this.savedRow = this.currentRow;
					this.firstDisplayedRow = this.dgvBocua.FirstDisplayedScrollingRowIndex;
					// The numeric boxes accept only filtered keystrokes, but an empty box, or text
					// such as a lone separator, still fails to parse. The save then stops with a
					// message and the cursor is restored.
					int num;
					float num2, num3, num4, num5, num6, num7, num8, num9;
					int num10;
					if (!int.TryParse(this.txtMaBc.Text, out num) || !float.TryParse(this.txtChomkhung1.Text, out num2) || !float.TryParse(this.txtChomkhung2.Text, out num3) || !float.TryParse(this.txtChomkhung3.Text, out num4) || !float.TryParse(this.txtChomkhung4.Text, out num5) || !float.TryParse(this.txtKhehocanhcanh.Text, out num6) || !float.TryParse(this.txtCongtn.Text, out num7) || !float.TryParse(this.txtCongpd.Text, out num8) || !float.TryParse(this.txtCongcatkinh.Text, out num9) || !int.TryParse(this.txtMaBpk.Text, out num10))
					{
						this.refreshCb = Profile.Unset;
						this.Cursor = Cursors.Default;
						MessageDialogs.errorMsgg("Giá trị nhập vào không hợp lệ. Bạn vui lòng kiểm tra lại !");
						return;
					}
					// Doubling single quotes keeps the name inside its SQL string literal.
					string text = this.txtTenBocua.Text.Replace("'", "''");
					// The float values are written with the invariant culture, so the SQL text
					// always uses a decimal point.
					OleDbDataAccess.ExecuteInTransaction("update N_danhsachbocua set mieuta = '" + text + "',chomkhung1 =" + num2.ToString(CultureInfo.InvariantCulture) + ",chomkhung2 =" + num3.ToString(CultureInfo.InvariantCulture) + ",chomkhung3 =" + num4.ToString(CultureInfo.InvariantCulture) + ",chomkhung4 =" + num5.ToString(CultureInfo.InvariantCulture) + ", khehocanhcanh = " + num6.ToString(CultureInfo.InvariantCulture) + ", congtn =" + num7.ToString(CultureInfo.InvariantCulture) + ", congpd = " + num8.ToString(CultureInfo.InvariantCulture) + ", congcatkinh = " + num9.ToString(CultureInfo.InvariantCulture) + ", madsbopk = " + num10.ToString() + " where madsbocua = " + num.ToString() + " ", DataTables.TordaToDbPath);
					// Reloading the shared table as well as the local reference keeps other
					// readers of DataTables.Table13 in step with the database.
					DataTables.Table13 = TableQueries.LoadWindowList(Visibility.Option0, OleDbConnectionFactory.CreateProductConnection());
					this.doorSets = DataTables.Table13;
					this.HienthiDatagridview();
				}
				else
				{
					MessageDialogs.errorMsgg("Mã bộ phụ kiện nhập vào không tồn tại. Bạn vui lòng kiểm tra lại !");
				}
				// Restores the cursor after both a completed save and an unknown accessory-set
				// code.
				this.Cursor = Cursors.Default;
			}
			else
			{
				MessageDialogs.errorMsgg("Tên bộ phụ kiện không được bỏ trống !");
			}
		}
		/// <summary>
		/// All eight measurement boxes share the same key filter. txtMaBpk has none, and txtMaBc is
		/// disabled.
		/// </summary>
		private void txtChomkhung1_KeyPress(object sender, KeyPressEventArgs e)
		{
			InputValidation.FilterNumericKey(e);
		}
		private void txtChomkhung2_KeyPress(object sender, KeyPressEventArgs e)
		{
			InputValidation.FilterNumericKey(e);
		}
		private void txtChomkhung3_KeyPress(object sender, KeyPressEventArgs e)
		{
			InputValidation.FilterNumericKey(e);
		}
		private void txtChomkhung4_KeyPress(object sender, KeyPressEventArgs e)
		{
			InputValidation.FilterNumericKey(e);
		}
		private void txtKhehocanhcanh_KeyPress(object sender, KeyPressEventArgs e)
		{
			InputValidation.FilterNumericKey(e);
		}
		private void txtCongtn_KeyPress(object sender, KeyPressEventArgs e)
		{
			InputValidation.FilterNumericKey(e);
		}
		private void txtCongpd_KeyPress(object sender, KeyPressEventArgs e)
		{
			InputValidation.FilterNumericKey(e);
		}
		private void txtCongcatkinh_KeyPress(object sender, KeyPressEventArgs e)
		{
			InputValidation.FilterNumericKey(e);
		}
		private void btnDong_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		/// <summary>
		/// Text that does not parse as an int returns false. Otherwise "12" becomes the filter
		/// "madsbopk = 12", and the result is true when Table07 has any matching row. Because the
		/// value went through int parsing, the filter holds only digits and an optional minus sign.
		/// </summary>
		private bool KiemtraMaBpk(string maBpk)
		{
			int ma;
			if (!int.TryParse(maBpk, out ma))
			{
				return false;
			}
			DataTable dataTable = DataTables.Table07.DefaultView.ToTable(false, new string[]
			{
				"madsbopk"
			});
			string filterExpression = "madsbopk = " + ma.ToString();
			DataRow[] array = dataTable.Select(filterExpression);
			return array.Length != 0;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the layout and wires the event handlers. The grid is read-only, full-row,
		/// single-select, and users cannot add or delete rows, so the only edits go through the
		/// boxes and the Sửa button.
		/// </summary>
		private void InitializeComponent()
		{
			this.dgvBocua = new DataGridView();
			this.btnDong = new Button();
			this.btnSua = new Button();
			this.txtChomkhung2 = new TextBox();
			this.lblTitrong = new Label();
			this.txtChomkhung1 = new TextBox();
			this.lbtenProfile = new Label();
			this.txtTenBocua = new TextBox();
			this.label3 = new Label();
			this.label2 = new Label();
			this.txtMaBc = new TextBox();
			this.label4 = new Label();
			this.label5 = new Label();
			this.label1 = new Label();
			this.txtChomkhung3 = new TextBox();
			this.txtChomkhung4 = new TextBox();
			this.label6 = new Label();
			this.label7 = new Label();
			this.txtKhehocanhcanh = new TextBox();
			this.label8 = new Label();
			this.label10 = new Label();
			this.txtCongtn = new TextBox();
			this.label11 = new Label();
			this.txtCongpd = new TextBox();
			this.label12 = new Label();
			this.txtCongcatkinh = new TextBox();
			this.txtMaBpk = new TextBox();
			((ISupportInitialize)this.dgvBocua).BeginInit();
			base.SuspendLayout();
			this.dgvBocua.AllowUserToAddRows = false;
			this.dgvBocua.AllowUserToDeleteRows = false;
			this.dgvBocua.AllowUserToResizeRows = false;
			this.dgvBocua.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.dgvBocua.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvBocua.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvBocua.Location = new Point(11, 152);
			this.dgvBocua.Margin = new Padding(2);
			this.dgvBocua.MultiSelect = false;
			this.dgvBocua.Name = "dgvBocua";
			this.dgvBocua.ReadOnly = true;
			this.dgvBocua.RowHeadersVisible = false;
			this.dgvBocua.RowHeadersWidth = 51;
			this.dgvBocua.RowTemplate.Height = 24;
			this.dgvBocua.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvBocua.Size = new Size(1069, 455);
			this.dgvBocua.TabIndex = 15;
			this.dgvBocua.RowEnter += new DataGridViewCellEventHandler(this.dgvBocua_RowEnter);
			this.btnDong.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnDong.Location = new Point(980, 622);
			this.btnDong.Margin = new Padding(4, 3, 4, 3);
			this.btnDong.Name = "btnDong";
			this.btnDong.Size = new Size(100, 30);
			this.btnDong.TabIndex = 19;
			this.btnDong.Text = "Đóng";
			this.btnDong.UseVisualStyleBackColor = true;
			this.btnDong.Click += new EventHandler(this.btnDong_Click);
			this.btnSua.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnSua.Location = new Point(864, 622);
			this.btnSua.Margin = new Padding(4, 3, 4, 3);
			this.btnSua.Name = "btnSua";
			this.btnSua.Size = new Size(100, 30);
			this.btnSua.TabIndex = 18;
			this.btnSua.Text = "Sửa ";
			this.btnSua.UseVisualStyleBackColor = true;
			this.btnSua.Click += new EventHandler(this.btnSua_Click);
			this.txtChomkhung2.Location = new Point(732, 48);
			this.txtChomkhung2.Name = "txtChomkhung2";
			this.txtChomkhung2.Size = new Size(80, 24);
			this.txtChomkhung2.TabIndex = 28;
			this.txtChomkhung2.KeyPress += new KeyPressEventHandler(this.txtChomkhung2_KeyPress);
			this.lblTitrong.AutoSize = true;
			this.lblTitrong.Location = new Point(625, 82);
			this.lblTitrong.Name = "lblTitrong";
			this.lblTitrong.Size = new Size(105, 18);
			this.lblTitrong.TabIndex = 21;
			this.lblTitrong.Text = "Chờm khung 3";
			this.txtChomkhung1.Location = new Point(732, 17);
			this.txtChomkhung1.Name = "txtChomkhung1";
			this.txtChomkhung1.Size = new Size(80, 24);
			this.txtChomkhung1.TabIndex = 29;
			this.txtChomkhung1.KeyPress += new KeyPressEventHandler(this.txtChomkhung1_KeyPress);
			this.lbtenProfile.AutoSize = true;
			this.lbtenProfile.Location = new Point(625, 51);
			this.lbtenProfile.Name = "lbtenProfile";
			this.lbtenProfile.Size = new Size(105, 18);
			this.lbtenProfile.TabIndex = 22;
			this.lbtenProfile.Text = "Chờm khung 2";
			this.txtTenBocua.Location = new Point(137, 48);
			this.txtTenBocua.Name = "txtTenBocua";
			this.txtTenBocua.Size = new Size(462, 24);
			this.txtTenBocua.TabIndex = 30;
			this.label3.AutoSize = true;
			this.label3.Location = new Point(1446, 19);
			this.label3.Name = "label3";
			this.label3.Size = new Size(0, 18);
			this.label3.TabIndex = 23;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(625, 20);
			this.label2.Name = "label2";
			this.label2.Size = new Size(105, 18);
			this.label2.TabIndex = 24;
			this.label2.Text = "Chờm khung 1";
			this.txtMaBc.Enabled = false;
			this.txtMaBc.Location = new Point(137, 17);
			this.txtMaBc.Name = "txtMaBc";
			this.txtMaBc.Size = new Size(80, 24);
			this.txtMaBc.TabIndex = 31;
			this.label4.AutoSize = true;
			this.label4.Location = new Point(10, 51);
			this.label4.Name = "label4";
			this.label4.Size = new Size(82, 18);
			this.label4.TabIndex = 25;
			this.label4.Text = "Tên bộ cửa";
			this.label5.AutoSize = true;
			this.label5.Location = new Point(10, 20);
			this.label5.Name = "label5";
			this.label5.Size = new Size(78, 18);
			this.label5.TabIndex = 26;
			this.label5.Text = "Mã bộ cửa";
			this.label1.AutoSize = true;
			this.label1.Location = new Point(625, 113);
			this.label1.Name = "label1";
			this.label1.Size = new Size(105, 18);
			this.label1.TabIndex = 24;
			this.label1.Text = "Chờm khung 4";
			this.txtChomkhung3.Location = new Point(732, 79);
			this.txtChomkhung3.Name = "txtChomkhung3";
			this.txtChomkhung3.Size = new Size(80, 24);
			this.txtChomkhung3.TabIndex = 28;
			this.txtChomkhung3.KeyPress += new KeyPressEventHandler(this.txtChomkhung3_KeyPress);
			this.txtChomkhung4.Location = new Point(732, 110);
			this.txtChomkhung4.Name = "txtChomkhung4";
			this.txtChomkhung4.Size = new Size(80, 24);
			this.txtChomkhung4.TabIndex = 28;
			this.txtChomkhung4.KeyPress += new KeyPressEventHandler(this.txtChomkhung4_KeyPress);
			this.label6.AutoSize = true;
			this.label6.Location = new Point(837, 20);
			this.label6.Name = "label6";
			this.label6.Size = new Size(168, 18);
			this.label6.TabIndex = 26;
			this.label6.Text = "Khe hở cánh cánh (Hcc)";
			this.label7.AutoSize = true;
			this.label7.Location = new Point(837, 51);
			this.label7.Name = "label7";
			this.label7.Size = new Size(187, 18);
			this.label7.TabIndex = 25;
			this.label7.Text = "Cộng thanh ngang (congtn)";
			this.txtKhehocanhcanh.Location = new Point(999, 17);
			this.txtKhehocanhcanh.Name = "txtKhehocanhcanh";
			this.txtKhehocanhcanh.Size = new Size(80, 24);
			this.txtKhehocanhcanh.TabIndex = 31;
			this.txtKhehocanhcanh.KeyPress += new KeyPressEventHandler(this.txtKhehocanhcanh_KeyPress);
			this.label8.AutoSize = true;
			this.label8.Location = new Point(837, 82);
			this.label8.Name = "label8";
			this.label8.Size = new Size(163, 18);
			this.label8.TabIndex = 24;
			this.label8.Text = "Công phay đố (congpd)";
			this.label10.AutoSize = true;
			this.label10.Location = new Point(797, 75);
			this.label10.Name = "label10";
			this.label10.Size = new Size(0, 18);
			this.label10.TabIndex = 23;
			this.txtCongtn.Location = new Point(999, 48);
			this.txtCongtn.Name = "txtCongtn";
			this.txtCongtn.Size = new Size(80, 24);
			this.txtCongtn.TabIndex = 30;
			this.txtCongtn.KeyPress += new KeyPressEventHandler(this.txtCongtn_KeyPress);
			this.label11.AutoSize = true;
			this.label11.Location = new Point(837, 113);
			this.label11.Name = "label11";
			this.label11.Size = new Size(140, 18);
			this.label11.TabIndex = 22;
			this.label11.Text = "Cộng cắt kính (Cck)";
			this.txtCongpd.Location = new Point(999, 79);
			this.txtCongpd.Name = "txtCongpd";
			this.txtCongpd.Size = new Size(80, 24);
			this.txtCongpd.TabIndex = 29;
			this.txtCongpd.KeyPress += new KeyPressEventHandler(this.txtCongpd_KeyPress);
			this.label12.AutoSize = true;
			this.label12.Location = new Point(10, 82);
			this.label12.Name = "label12";
			this.label12.Size = new Size(109, 18);
			this.label12.TabIndex = 21;
			this.label12.Text = "Mã bộ phụ kiện";
			this.txtCongcatkinh.Location = new Point(999, 110);
			this.txtCongcatkinh.Name = "txtCongcatkinh";
			this.txtCongcatkinh.Size = new Size(80, 24);
			this.txtCongcatkinh.TabIndex = 28;
			this.txtCongcatkinh.KeyPress += new KeyPressEventHandler(this.txtCongcatkinh_KeyPress);
			this.txtMaBpk.Location = new Point(137, 79);
			this.txtMaBpk.Name = "txtMaBpk";
			this.txtMaBpk.Size = new Size(80, 24);
			this.txtMaBpk.TabIndex = 28;
			base.AutoScaleDimensions = new SizeF(9f, 18f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(1091, 661);
			base.Controls.Add(this.txtChomkhung4);
			base.Controls.Add(this.txtMaBpk);
			base.Controls.Add(this.txtChomkhung3);
			base.Controls.Add(this.txtCongcatkinh);
			base.Controls.Add(this.txtChomkhung2);
			base.Controls.Add(this.label12);
			base.Controls.Add(this.lblTitrong);
			base.Controls.Add(this.txtCongpd);
			base.Controls.Add(this.txtChomkhung1);
			base.Controls.Add(this.label11);
			base.Controls.Add(this.lbtenProfile);
			base.Controls.Add(this.txtCongtn);
			base.Controls.Add(this.txtTenBocua);
			base.Controls.Add(this.label10);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.label8);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.txtKhehocanhcanh);
			base.Controls.Add(this.label7);
			base.Controls.Add(this.txtMaBc);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.btnDong);
			base.Controls.Add(this.btnSua);
			base.Controls.Add(this.dgvBocua);
			this.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Name = "DoorLeafSettingsForm";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Cài đặt bộ cánh cửa";
			base.Load += new EventHandler(this.DoorLeafSettingsForm_Load);
			((ISupportInitialize)this.dgvBocua).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
