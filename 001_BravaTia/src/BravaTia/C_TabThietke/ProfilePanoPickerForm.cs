/*
 * Lists the rows of DataTables.Table15 whose makieu is 51, lets the user pick one row and one of
 * three radio styles, and returns the choice through SelectedProfileKey and IsConfirmed. RowEnter
 * keeps the key in step with the grid's current row. The select button adds a style suffix to that
 * key and confirms. The close button, or a filter that finds no rows, leaves IsConfirmed false.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BravaTia.C_TabThietke
{
    public class ProfilePanoPickerForm : Form
    {
        private IContainer components;
        private Button selectButton;
        private Button closeButton;
        private RadioButton verticalPanoRadio;
        private RadioButton horizontalPanoRadio;
        private DataGridView profileGrid;
        private RadioButton louverRadio;

        public ProfilePanoPickerForm()
        {
            InitializeComponent();
            // Puts the form's right edge at the mouse X plus ModelState.SelectedIndex and its top
            // 30 pixels below the mouse. For example, mouse (500, 200), SelectedIndex 40 and a
            // form width of 600 give a location of (-60, 230). StartPosition is Manual, so this
            // position is kept.
            Point location = ModelState.LastMousePoint;
            int width = ModelState.SelectedIndex;
            Point startpoint = new Point(location.X + width, location.Y);
            this.Location = new Point(startpoint.X - this.Width, startpoint.Y + 30);
            IsConfirmed = false;
        }

        public string SelectedProfileKey = "";
        public bool IsConfirmed;
        private void ProfilePanoPickerForm_Load(object sender, EventArgs e)
        {

            DataTable table = DataTables.Table15;
            // If no rows match, an error is shown and the form closes without being confirmed.
            if (table.Select("makieu=" + 51.ToString()).Length > 0)
            {
                DataTable dt = table.Select("makieu=" + 51.ToString()).CopyToDataTable();
                dt.DefaultView.Sort = "maProfile ASC";
                // The sorted copy keeps only these five columns in this order, so index 0 is
                // maProfile and index 4 is makieu for the lines below.
                DataTable dtresult = dt.DefaultView.ToTable(false, "maProfile", "macongty", "tenProfile", "mahe", "makieu");

                dtresult.Columns["maProfile"].ColumnName = "Mã Profile";
                dtresult.Columns["macongty"].ColumnName = "Mã côngty";
                dtresult.Columns["tenProfile"].ColumnName = "Tên Profile";
                dtresult.Columns["mahe"].ColumnName = "Mã hệ";
                dtresult.Columns["makieu"].ColumnName = "Mã kiểu";
                profileGrid.DataSource = dtresult;

                int fullwidth = profileGrid.Width;
                // The key column is hidden but is still read by profileGrid_RowEnter.
                profileGrid.Columns[0].Visible = false;
                profileGrid.Columns[4].Visible = false;
                profileGrid.Columns[1].Width = fullwidth / 4;
                profileGrid.Columns[2].Width = (fullwidth * 2) / 4;

                profileGrid.ClearSelection();
                profileGrid.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                profileGrid.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                profileGrid.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;



            }
            else
            {
                MessageDialogs.errorMsgg("Hệ Profile hiện tại chưa được nạp thanh profile Pano !");
                Close();
            }
        }
        private int currentRowIndex = 1;

        private void profileGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            currentRowIndex = e.RowIndex;
            // Reads the hidden first column of the entered row, so the key follows whichever row
            // the grid makes current.
            SelectedProfileKey = profileGrid.Rows[currentRowIndex].Cells[0].Value.ToString();
        }

        private void selectButton_Click(object sender, EventArgs e)
        {
            // The three radios share the form as their container, so at most one is checked and at
            // most one suffix is added.
            if (verticalPanoRadio.Checked == true)
            {
                SelectedProfileKey = SelectedProfileKey + "_Dung";
            }
            if (horizontalPanoRadio.Checked == true)
            {
                SelectedProfileKey = SelectedProfileKey + "_Ngang";
            }
            if (louverRadio.Checked == true)
            {
                SelectedProfileKey = SelectedProfileKey + "_Lachop";
            }
            IsConfirmed = true;
            Close();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // Marks the dialog as cancelled, whatever key the grid last set.
            IsConfirmed = false;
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
            this.profileGrid = new DataGridView();
            this.selectButton = new Button();
            this.closeButton = new Button();
            this.verticalPanoRadio = new RadioButton();
            this.horizontalPanoRadio = new RadioButton();
            this.louverRadio = new RadioButton();
            ((ISupportInitialize)(this.profileGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // profileGrid
            // 
            this.profileGrid.AllowUserToAddRows = false;
            this.profileGrid.AllowUserToDeleteRows = false;
            this.profileGrid.AllowUserToResizeRows = false;
            this.profileGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.profileGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.profileGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.profileGrid.Location = new Point(10, 45);
            this.profileGrid.Margin = new Padding(2);
            this.profileGrid.MultiSelect = false;
            this.profileGrid.Name = "profileGrid";
            this.profileGrid.ReadOnly = true;
            this.profileGrid.RowHeadersVisible = false;
            this.profileGrid.RowTemplate.Height = 24;
            this.profileGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.profileGrid.Size = new Size(564, 217);
            this.profileGrid.TabIndex = 5;
            this.profileGrid.RowEnter += new DataGridViewCellEventHandler(this.profileGrid_RowEnter);
            // 
            // selectButton
            // 
            this.selectButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.selectButton.Location = new Point(408, 275);
            this.selectButton.Margin = new Padding(2);
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new Size(80, 24);
            this.selectButton.TabIndex = 3;
            this.selectButton.Text = "Chọn";
            this.selectButton.UseVisualStyleBackColor = true;
            this.selectButton.Click += new EventHandler(this.selectButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.closeButton.Location = new Point(494, 275);
            this.closeButton.Margin = new Padding(2);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(80, 24);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "Đóng";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            // 
            // verticalPanoRadio
            // 
            this.verticalPanoRadio.AutoSize = true;
            this.verticalPanoRadio.Checked = true;
            this.verticalPanoRadio.Location = new Point(115, 12);
            this.verticalPanoRadio.Margin = new Padding(2);
            this.verticalPanoRadio.Name = "verticalPanoRadio";
            this.verticalPanoRadio.Size = new Size(113, 19);
            this.verticalPanoRadio.TabIndex = 1;
            this.verticalPanoRadio.TabStop = true;
            this.verticalPanoRadio.Text = "Kiểu Pano đứng";
            this.verticalPanoRadio.UseVisualStyleBackColor = true;
            // 
            // horizontalPanoRadio
            // 
            this.horizontalPanoRadio.AutoSize = true;
            this.horizontalPanoRadio.Location = new Point(244, 12);
            this.horizontalPanoRadio.Margin = new Padding(2);
            this.horizontalPanoRadio.Name = "horizontalPanoRadio";
            this.horizontalPanoRadio.Size = new Size(120, 19);
            this.horizontalPanoRadio.TabIndex = 2;
            this.horizontalPanoRadio.Text = "Kiểu Pano ngang";
            this.horizontalPanoRadio.UseVisualStyleBackColor = true;
            // 
            // louverRadio
            // 
            this.louverRadio.AutoSize = true;
            this.louverRadio.Location = new Point(380, 12);
            this.louverRadio.Name = "louverRadio";
            this.louverRadio.Size = new Size(93, 19);
            this.louverRadio.TabIndex = 6;
            this.louverRadio.TabStop = true;
            this.louverRadio.Text = "Kiếu lá chớp";
            this.louverRadio.UseVisualStyleBackColor = true;
            // 
            // ProfilePanoPickerForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(584, 311);
            this.Controls.Add(this.louverRadio);
            this.Controls.Add(this.horizontalPanoRadio);
            this.Controls.Add(this.verticalPanoRadio);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.selectButton);
            this.Controls.Add(this.profileGrid);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Margin = new Padding(2);
            this.Name = "ProfilePanoPickerForm";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Chọn Profile và kiểu Pano";
            this.Load += new EventHandler(this.ProfilePanoPickerForm_Load);
            ((ISupportInitialize)(this.profileGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
