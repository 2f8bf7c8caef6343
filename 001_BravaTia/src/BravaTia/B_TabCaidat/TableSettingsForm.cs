/*
 * Edits one database table through a grid; a subclass constructor supplies the table name, the key
 * column and a connection factory. Load first reads only the table's column names and then shows
 * the result of LoadRows, locking the key and every column the table lacks. Save commits pending
 * grid edits into the DataTable. It then writes each modified row as an UPDATE and each non-blank
 * added row as an insert, all in one transaction. On success it calls ReloadTables and reloads the
 * grid; on failure nothing is written and the unsaved edits stay on screen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using BravaTia.Sql_Dal;

namespace BravaTia.B_TabCaidat
{
    /// <summary>
    /// Shows the rows of one catalogue table in a grid and writes the edited (and, where the grid
    /// allows it, added) rows back in one transaction, as parameters. Only the columns the table
    /// itself has are written; other columns of the shown query and the key are read-only. After
    /// a save the cached DataTables are reloaded and the grid is read again.
    /// </summary>
    public class TableSettingsForm : Form
    {
        /// <summary>
        /// Any LoadRows override must return every column listed in _tableColumns, because SaveRows
        /// and IsBlank read each of them by name and a missing column throws.
        /// </summary>
        protected DataTable _rows;
        private readonly string _tableName;
        private readonly string _keyColumn;
        private readonly Func<OleDbConnection> _connect;
        /// <summary>
        /// Column names of the real table, filled on load; only these are written, and any grid
        /// column not in this list is read-only.
        /// </summary>
        private List<string> _tableColumns = new List<string>();

        private System.ComponentModel.IContainer components = null;
        protected DataGridView dgvRows;
        private Button btnLuu;
        private Button btnDong;

        protected TableSettingsForm(string title, string tableName, string keyColumn, Func<OleDbConnection> connect)
        {
            InitializeComponent();
            Text = title;
            _tableName = tableName;
            _keyColumn = keyColumn;
            _connect = connect;
        }

        /// <summary>The rows shown; a join may add read-only columns.</summary>
        protected virtual DataTable LoadRows(OleDbConnection connection)
        {
            return OleDbDataAccess.FillTableAndClose("SELECT [" + _tableName + "].* FROM [" + _tableName + "] ORDER BY [" + _keyColumn + "]", connection);
        }

        /// <summary>Refreshes the DataTables caches that hold this table.</summary>
        protected virtual void ReloadTables()
        {
        }

        private void TableSettingsForm_Load(object sender, EventArgs e)
        {
            _tableColumns.Clear();
            // WHERE 1 = 0 returns no rows, so only the table's columns are fetched.
            foreach (DataColumn column in OleDbDataAccess.FillTableAndClose("SELECT [" + _tableName + "].* FROM [" + _tableName + "] WHERE 1 = 0", _connect()).Columns)
            {
                _tableColumns.Add(column.ColumnName);
            }
            HienthiDatagridview();
        }

        private void HienthiDatagridview()
        {
            _rows = LoadRows(_connect());
            // Only the edits made from here on are written back.
            _rows.AcceptChanges();
            dgvRows.DataSource = _rows;
            foreach (DataGridViewColumn column in dgvRows.Columns)
            {
                // Names are compared ignoring case; a column is editable only if it belongs to the
                // table and is not the key.
                column.ReadOnly = string.Equals(column.DataPropertyName, _keyColumn, StringComparison.OrdinalIgnoreCase)
                    || !_tableColumns.Exists(c => string.Equals(c, column.DataPropertyName, StringComparison.OrdinalIgnoreCase));
            }
        }

        private void btnLuu_Click(object sender, EventArgs e)
        {
            // These calls commit a cell or row still under edit into _rows; without them the last
            // change would keep its old RowState and be skipped.
            dgvRows.EndEdit();
            BindingContext[_rows].EndCurrentEdit();
            Cursor = Cursors.WaitCursor;
            // On failure the grid is not reloaded, so the edits remain for another attempt.
            if (SaveRows())
            {
                ReloadTables();
                HienthiDatagridview();
            }
            Cursor = Cursors.Default;
        }

        private bool SaveRows()
        {
            using (OleDbConnection connection = _connect())
            {
                connection.Open();
                OleDbTransaction transaction = connection.BeginTransaction();
                try
                {
                    using (OleDbCommand command = connection.CreateCommand())
                    {
                        command.Transaction = transaction;
                        // Computed once before the loop and advanced for each generated key, so
                        // several new rows in one save get distinct keys.
                        int nextKey = NextKey();
                        foreach (DataRow row in _rows.Rows)
                        {
                            // The single command is reused for every row, so its parameters are
                            // cleared each time.
                            command.Parameters.Clear();
                            // Only Modified and Added rows are written; unchanged and deleted rows
                            // produce no command.
                            if (row.RowState == DataRowState.Modified)
                            {
                                string sets = "";
                                foreach (string column in _tableColumns)
                                {
                                    if (!string.Equals(column, _keyColumn, StringComparison.OrdinalIgnoreCase))
                                    {
                                        // Example: for columns K, A and B with key K, sets becomes
                                        // "[A] = ?, [B] = ?", and K is added last to match the
                                        // WHERE marker, since OleDb binds parameters by position.
                                        sets += (sets == "" ? "" : ", ") + "[" + column + "] = ?";
                                        command.Parameters.AddWithValue("@" + column, row[column]);
                                    }
                                }
                                command.Parameters.AddWithValue("@" + _keyColumn, row[_keyColumn]);
                                OleDbDataAccess.ExecuteCommand("UPDATE [" + _tableName + "] SET " + sets + " WHERE [" + _keyColumn + "] = ?", command);
                            }
                            else if (row.RowState == DataRowState.Added && !IsBlank(row))
                            {
                                // A new row gets the next integer key when none was typed.
                                if (row[_keyColumn] == DBNull.Value && _rows.Columns[_keyColumn].DataType == typeof(int))
                                {
                                    row[_keyColumn] = nextKey;
                                    nextKey++;
                                }
                                DataImporter.InsertRow(row, _tableName, _tableColumns, command);
                            }
                        }
                        command.Parameters.Clear();
                    }
                    transaction.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    // Rollback discards every row already written in this save, so none of it
                    // stays in the table.
                    transaction.Rollback();
                    MessageDialogs.errorUpdateDatabase(ex.Message);
                    return false;
                }
            }
        }

        /// <summary>The grid's new-row line is committed too when Lưu is pressed on it; left
        /// blank, it is no row to write.</summary>
        private bool IsBlank(DataRow row)
        {
            // The key is ignored here, so a new row with only its key typed counts as blank and is
            // not inserted.
            foreach (string column in _tableColumns)
            {
                if (!string.Equals(column, _keyColumn, StringComparison.OrdinalIgnoreCase) && row[column] != DBNull.Value)
                {
                    return false;
                }
            }
            return true;
        }

        private int NextKey()
        {
            int max = 0;
            // With a non-integer key, max stays 0; the result then goes unused, because SaveRows
            // assigns keys only to int columns.
            if (_rows.Columns[_keyColumn].DataType == typeof(int))
            {
                foreach (DataRow row in _rows.Rows)
                {
                    // RowState is checked first because reading a field of a deleted row throws.
                    // Example: keys 1, 2 and 5 (with 5 typed on a new row) give 6, so two new rows
                    // without keys get 6 and 7.
                    if (row.RowState != DataRowState.Deleted && row[_keyColumn] != DBNull.Value)
                    {
                        max = Math.Max(max, (int)row[_keyColumn]);
                    }
                }
            }
            return max + 1;
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvRows = new System.Windows.Forms.DataGridView();
            this.btnLuu = new System.Windows.Forms.Button();
            this.btnDong = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRows)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvRows
            // 
            this.dgvRows.AllowUserToAddRows = false;
            this.dgvRows.AllowUserToDeleteRows = false;
            this.dgvRows.AllowUserToResizeRows = false;
            this.dgvRows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRows.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRows.Location = new System.Drawing.Point(11, 11);
            this.dgvRows.Margin = new System.Windows.Forms.Padding(2);
            this.dgvRows.MultiSelect = false;
            this.dgvRows.Name = "dgvRows";
            this.dgvRows.RowHeadersWidth = 24;
            this.dgvRows.RowTemplate.Height = 24;
            this.dgvRows.Size = new System.Drawing.Size(862, 426);
            this.dgvRows.TabIndex = 0;
            // 
            // btnLuu
            // 
            this.btnLuu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLuu.Location = new System.Drawing.Point(665, 449);
            this.btnLuu.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new System.Drawing.Size(100, 30);
            this.btnLuu.TabIndex = 1;
            this.btnLuu.Text = "Lưu";
            this.btnLuu.UseVisualStyleBackColor = true;
            this.btnLuu.Click += new System.EventHandler(this.btnLuu_Click);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDong.Location = new System.Drawing.Point(773, 449);
            this.btnDong.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(100, 30);
            this.btnDong.TabIndex = 2;
            this.btnDong.Text = "Đóng";
            this.btnDong.UseVisualStyleBackColor = true;
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // TableSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 486);
            this.Controls.Add(this.btnDong);
            this.Controls.Add(this.btnLuu);
            this.Controls.Add(this.dgvRows);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TableSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.TableSettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRows)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
