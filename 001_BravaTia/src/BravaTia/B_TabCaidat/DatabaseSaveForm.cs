/*
 * Copies door assemblies from one database into another while a small fixed dialog shows two
 * progress bars, then closes. Loading the form starts RunCopyAsync, which runs LoadOldDataAsync on
 * a worker thread to read each door from the product connection into the shared doors list. It
 * then runs SaveNewDataAsync, which inserts a copy of each listed door into the color-data
 * database inside one transaction. The save step must come second because it only enumerates what
 * the load step put in the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using BravaTia.B_TabCaidat;
using BravaTia.Sql_Bll;
using BravaTia.Sql_Dal;
using BravaTia.ThanhphanHecua;
using Newtonsoft.Json;
using System.Data.OleDb;
using System.Threading.Tasks;

namespace BravaTia.B_TabCaidat
{
    public class DatabaseSaveForm : Form
    {
        private IContainer components;
        private Label lblProgress1;
        private ProgressBarX progressBar1;
        private Label lblThemdulieu;
        private Label lblProgress2;
        private ProgressBarX progressBar2;
        private string lastCode = "";
        /// <summary>
        /// Filled by the load task and read by the save task; the two never overlap because
        /// RunCopyAsync awaits the first before starting the second.
        /// </summary>
        private List<DoorAssembly> doors = new List<DoorAssembly>();

        public DatabaseSaveForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Exceptions thrown while loading reach this catch, which shows the message and closes the
        /// form. Save errors are handled inside SaveNewDataAsync and do not reach here.
        /// </summary>
        private async void frmThemData_Load(object sender, EventArgs e)
        {
            try
            {
                await RunCopyAsync();
            }
            catch (Exception ex)
            {
                MessageDialogs.errorMsgg("Xảy ra lỗi khi sao chép dữ liệu : " + ex.Message);
                Close();
            }
        }
        #region mới code ngày 28/5/2024

        private async Task RunCopyAsync()
        {
            // lấy database cũ
            Progress<int> progress = new Progress<int>(value =>
            {
                // The Progress objects are built on the UI thread during Load, so these callbacks
                // are posted back to it and can update controls while the work runs inside
                // Task.Run.
                lblProgress1.Text = $"Tiến độ 1 : " + value + "%";
                progressBar1.Value = value;
            });
            // lưu vô database mới
            Progress<int> progressSave = new Progress<int>(value =>
            {
                lblProgress2.Text = $"Tiến độ 2 : " + value + "%";
                progressBar2.Value = value;
            });

            await LoadOldDataAsync(progress);
            await SaveNewDataAsync(progressSave);
            Close();
        }
        private Task LoadOldDataAsync(IProgress<int> progress)
        {
            return Task.Run(() =>
            {
                using (var connection = OleDbConnectionFactory.CreateProductConnection())
                {
                    connection.Open();
                    // The first column of each returned row is cast directly to int and used as
                    // the id of the door to load.
                    var dt_data_HC = TableQueries.LoadHecuaFolderTwo(Visibility.Option1, connection);
                    if (dt_data_HC.Rows.Count > 0)
                    {

                        int total = dt_data_HC.Rows.Count;
                        for (int i = 0; i < dt_data_HC.Rows.Count; i++)
                        {
                            var door = DoorSqlLoader.LoadDoor((int)dt_data_HC.Rows[i][0], connection);
                            lastCode = door.Code;
                            doors.Add(door);
                            // Calculate progress as a percentage
                            int percent = (int)(((i + 1) * 100) / total);
                            // Integer division rounds down, so with total 3 the reports are 33, 66
                            // and 100; the last row always reports exactly 100.
                            progress.Report(percent);
                        }
                    }
                    else
                    {
                        // Báo tiến độ hoàn thành cho TH0 không tìm thấy dử liệu nào
                        progress.Report(100);
                    }
                }
            });


        }
        private Task SaveNewDataAsync(IProgress<int> progress)
        {   // lưu vô DataBase mới here

            return Task.Run(() =>
            {
                using (var connection = OleDbConnectionFactory.CreateConnection(DataTables.ColorDataDbPath))
                {   connection.Open();
                    // Every insert shares this transaction, so an exception on any door undoes the
                    // rows already written for earlier doors.
                    using (var transaction = connection.BeginTransaction())
                    {
                        try
                        {
                            using (var command = connection.CreateCommand())
                            {
                                command.Transaction = transaction;
                                var count = doors.Count;
                                int done = 0;
                                if (count > 0)
                                {
                                    foreach (var door in doors)
                                    {
                                        // Ids come from the same command and transaction, so each
                                        // id is taken from the target database as rows are added.
                                        int newId = NextIdProvider.NextIdFromCommand(command);
                                        // Only the id changes; every other property is carried
                                        // over from the loaded door.
                                        var copy = new DoorAssembly(newId, door.Code, door.Index, door.Width,
                                                    door.Height, door.OffsetX, door.OffsetY, door.Comment,
                                                    door.PreviewImage, door.TrimVariant, door.LeafVariant, door.ImageData,
                                                    door.Leaves, door.Panels, door.Trims);

                                                HecuaSqlWriter.SaveHecua(copy, newId, copy.Index, 2, command);

                                            //Cập nhật thông tin hệ cửa : 
                                            done ++;

                                            // Calculate progress as a percentage
                                            int percent =(int)(((done) * 100) / count);
                                            progress.Report(percent);
                                        }
                                    }
                                    else
                                    {
                                        // Báo tiến độ hoàn thành cho TH0 không tìm thấy dử liệu nào
                                        progress.Report(100);
                                    }
                            }
                           
                                transaction.Commit();

                        }
                        catch (Exception ex)
                        {
                            // After rollback the error is only shown, the task still completes
                            // normally, and RunCopyAsync goes on to close the form.
                            transaction.Rollback();
                            MessageDialogs.errorMsgg("Xảy ra lỗi khi lưu Hệ cửa : " + ex.Message);
                        }
                    }
                }

            });
        }


        #endregion

        #region khu vuc Code form

        /// <summary>
        /// Standard form cleanup that disposes the designer container when one exists.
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
        /// Sets up two labelled 0–100 progress bars and connects Load to the handler, so the copy
        /// begins as soon as the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            lblProgress1 = new Label();
            progressBar1 = new ProgressBarX();
            lblThemdulieu = new Label();
            lblProgress2 = new Label();
            progressBar2 = new ProgressBarX();
            SuspendLayout();
            // 
            // lblProgress1
            // 
            lblProgress1.AutoSize = true;
            lblProgress1.Location = new Point(407, 38);
            lblProgress1.Margin = new Padding(2, 0, 2, 0);
            lblProgress1.Name = "lblProgress1";
            lblProgress1.Size = new Size(64, 15);
            lblProgress1.TabIndex = 9;
            lblProgress1.Text = "Tiến độ 1 :";
            // 
            // progressBar1
            // 
            progressBar1.BackgroundStyle.Class = "";
            progressBar1.BackgroundStyle.CornerType = eCornerType.Square;
            progressBar1.Location = new Point(11, 40);
            progressBar1.Margin = new Padding(2);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(392, 12);
            progressBar1.Style = eDotNetBarStyle.OfficeXP;
            progressBar1.TabIndex = 8;
            progressBar1.Text = "progressBar1";
            // 
            // lblThemdulieu
            // 
            lblThemdulieu.AutoSize = true;
            lblThemdulieu.Location = new Point(9, 13);
            lblThemdulieu.Margin = new Padding(2, 0, 2, 0);
            lblThemdulieu.Name = "lblThemdulieu";
            lblThemdulieu.Size = new Size(105, 15);
            lblThemdulieu.TabIndex = 7;
            lblThemdulieu.Text = "Sao chép dữ liệu :";
            // 
            // lblProgress2
            // 
            lblProgress2.AutoSize = true;
            lblProgress2.Location = new Point(407, 75);
            lblProgress2.Margin = new Padding(2, 0, 2, 0);
            lblProgress2.Name = "lblProgress2";
            lblProgress2.Size = new Size(64, 15);
            lblProgress2.TabIndex = 9;
            lblProgress2.Text = "Tiến độ 2 :";
            // 
            // progressBar2
            // 
            progressBar2.BackgroundStyle.Class = "";
            progressBar2.BackgroundStyle.CornerType = eCornerType.Square;
            progressBar2.Location = new Point(11, 76);
            progressBar2.Margin = new Padding(2);
            progressBar2.Name = "progressBar2";
            progressBar2.Size = new Size(392, 12);
            progressBar2.Style = eDotNetBarStyle.OfficeXP;
            progressBar2.TabIndex = 8;
            progressBar2.Text = "progressBar1";
            // 
            // DatabaseSaveForm
            // 
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(545, 115);
            Controls.Add(progressBar2);
            Controls.Add(progressBar1);
            Controls.Add(lblProgress2);
            Controls.Add(lblProgress1);
            Controls.Add(lblThemdulieu);
            Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "DatabaseSaveForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Lưu database";
            Load += new EventHandler(frmThemData_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
