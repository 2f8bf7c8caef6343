/*
 * A modal picker form whose InitializeComponent stacks a read-only grid, a flow panel of number
 * fields and a right-to-left button row. A subclass fills the grid in OnLoad with ShowRows,
 * SetHeaders and SelectRow, or adds inputs with AddField and may drop the grid with HideRows. On
 * OK, okButton_Click asks the subclass's Accept. The protected accepted flag is the only outcome
 * state, and subclasses publish it under their own property names.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BravaTia.C_TabThietke
{
    /// <summary>
    /// Layout shared by the pickers that the property-grid editors open: a read-only grid of
    /// catalogue rows, a row of number fields under it and OK/Cancel. A subclass fills the grid in
    /// OnLoad and reads the choice in Accept; OK closes the dialog only when Accept returns true.
    /// </summary>
    public class CatalogueDialog : Form
    {
        protected DataGridView rowGrid;
        protected FlowLayoutPanel fieldPanel;
        private FlowLayoutPanel buttonPanel;
        private Button okButton;
        private Button cancelButton;
        /// <summary>
        /// Starts false, is set true only by an OK that Accept allows, and is reset to false by
        /// Cancel.
        /// </summary>
        protected bool accepted;

        public CatalogueDialog()
        {
            InitializeComponent();
        }

        protected void ShowRows(DataTable table, string filter, string sort, params string[] columns)
        {
            // The view applies the filter and sort, and ToTable copies the rows, so the grid is
            // bound to a snapshot and not to the catalogue table.
            DataView view = new DataView(table, filter, sort, DataViewRowState.CurrentRows);
            // With column names, only those columns are kept, in the order given, e.g.
            // "madsbocua", "mieuta" gives two columns; with none, every column is kept.
            rowGrid.DataSource = columns.Length > 0 ? view.ToTable(false, columns) : view.ToTable();
        }

        protected void SetHeaders(params string[] headers)
        {
            // Headers are applied by position, so they must follow the column order given to
            // ShowRows.
            for (int i = 0; i < headers.Length; i++)
            {
                rowGrid.Columns[i].HeaderText = headers[i];
            }
        }

        /// <summary>
        /// Makes the first row whose column holds value the current row (compared as text).
        /// </summary>
        protected void SelectRow(string column, object value)
        {
            foreach (DataGridViewRow row in rowGrid.Rows)
            {
                // Both sides are compared as text, so an int id such as 3 matches a cell holding 3
                // in any numeric type.
                if (Convert.ToString(row.Cells[column].Value) == Convert.ToString(value))
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        // The grid refuses an invisible cell as the current cell, so the first
                        // visible cell of the row is used.
                        if (cell.Visible)
                        {
                            rowGrid.CurrentCell = cell;
                            // Only the first matching row is selected; with no match the current
                            // row is left as it was.
                            return;
                        }
                    }
                }
            }
        }

        protected DataRow CurrentRow
        {
            get
            {
                if (rowGrid.CurrentRow == null) return null;
                // The cast holds for a grid bound to a DataTable, as ShowRows binds it.
                return ((DataRowView)rowGrid.CurrentRow.DataBoundItem).Row;
            }
        }

        protected NumericUpDown AddField(string caption, decimal value, decimal minimum, decimal maximum, int decimals)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Margin = new Padding(6, 6, 0, 0);
            label.Text = caption;
            NumericUpDown field = new NumericUpDown();
            field.DecimalPlaces = decimals;
            field.Minimum = minimum;
            field.Maximum = maximum;
            // Value is set after Minimum and Maximum so that a start value such as a negative one
            // is not checked against the control's default range.
            field.Value = value;
            field.Width = 70;
            fieldPanel.Controls.Add(label);
            // Each call appends its label and field after the earlier ones, so fields appear in
            // call order.
            fieldPanel.Controls.Add(field);
            return field;
        }

        /// <summary>
        /// For the dialogs that only take numbers: drops the grid and keeps the fields and buttons.
        /// </summary>
        protected void HideRows()
        {
            rowGrid.Visible = false;
            // Width is kept; height shrinks to the two panels plus a 10-pixel margin.
            ClientSize = new Size(ClientSize.Width, fieldPanel.Height + buttonPanel.Height + 10);
        }

        protected virtual bool Accept()
        {
            // By default OK succeeds whenever a row is current.
            return CurrentRow != null;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // When Accept refuses, the dialog stays open and accepted is unchanged.
            if (Accept())
            {
                accepted = true;
                Close();
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            accepted = false;
            Close();
        }

        /// <summary>
        /// The grid is added first: docking runs from the last-added control, so buttonPanel takes
        /// the bottom edge, fieldPanel sits above it and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.rowGrid = new DataGridView();
            this.fieldPanel = new FlowLayoutPanel();
            this.buttonPanel = new FlowLayoutPanel();
            this.okButton = new Button();
            this.cancelButton = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.rowGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // rowGrid
            // 
            this.rowGrid.AllowUserToAddRows = false;
            this.rowGrid.AllowUserToDeleteRows = false;
            this.rowGrid.AllowUserToResizeRows = false;
            this.rowGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.rowGrid.Dock = DockStyle.Fill;
            this.rowGrid.MultiSelect = false;
            this.rowGrid.Name = "rowGrid";
            this.rowGrid.ReadOnly = true;
            this.rowGrid.RowHeadersVisible = false;
            this.rowGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.rowGrid.TabIndex = 0;
            // 
            // fieldPanel
            // 
            this.fieldPanel.AutoSize = true;
            this.fieldPanel.Dock = DockStyle.Bottom;
            this.fieldPanel.Name = "fieldPanel";
            this.fieldPanel.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(80, 24);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "Chọn";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(80, 24);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Đóng";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // buttonPanel
            // 
            this.buttonPanel.AutoSize = true;
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Name = "buttonPanel";
            // 
            // CatalogueDialog
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(584, 311);
            this.Controls.Add(this.rowGrid);
            this.Controls.Add(this.fieldPanel);
            this.Controls.Add(this.buttonPanel);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "CatalogueDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.rowGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
