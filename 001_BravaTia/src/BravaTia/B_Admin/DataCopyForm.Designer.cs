namespace BravaTia.B_Admin
{
    partial class DataCopyForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lbl_progress = new System.Windows.Forms.Label();
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.lbl_tableLoad = new System.Windows.Forms.Label();
            this.bgrwCopydulieu = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // lbl_progress
            // 
            this.lbl_progress.AutoSize = true;
            this.lbl_progress.Location = new System.Drawing.Point(423, 32);
            this.lbl_progress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_progress.Name = "lbl_progress";
            this.lbl_progress.Size = new System.Drawing.Size(48, 15);
            this.lbl_progress.TabIndex = 9;
            this.lbl_progress.Text = "Tiến độ";
            // 
            // progressBarX1
            // 
            this.progressBarX1.BackgroundStyle.Class = "";
            this.progressBarX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarX1.Location = new System.Drawing.Point(27, 34);
            this.progressBarX1.Margin = new System.Windows.Forms.Padding(2);
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new System.Drawing.Size(390, 12);
            this.progressBarX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.progressBarX1.TabIndex = 8;
            this.progressBarX1.Text = "progressBarX1";
            // 
            // lbl_tableLoad
            // 
            this.lbl_tableLoad.AutoSize = true;
            this.lbl_tableLoad.Location = new System.Drawing.Point(25, 6);
            this.lbl_tableLoad.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_tableLoad.Name = "lbl_tableLoad";
            this.lbl_tableLoad.Size = new System.Drawing.Size(69, 15);
            this.lbl_tableLoad.TabIndex = 7;
            this.lbl_tableLoad.Text = "Table Load";
            // 
            // bgrwCopydulieu
            // 
            this.bgrwCopydulieu.WorkerReportsProgress = true;
            this.bgrwCopydulieu.WorkerSupportsCancellation = true;
            this.bgrwCopydulieu.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgrwCopydulieu_DoWork);
            this.bgrwCopydulieu.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgrwCopydulieu_ProgressChanged);
            this.bgrwCopydulieu.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgrwCopydulieu_RunWorkerCompleted);
            // 
            // DataCopyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 66);
            this.Controls.Add(this.lbl_progress);
            this.Controls.Add(this.progressBarX1);
            this.Controls.Add(this.lbl_tableLoad);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DataCopyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DataCopyForm";
            this.Load += new System.EventHandler(this.DataCopyForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_progress;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
        private System.Windows.Forms.Label lbl_tableLoad;
        private System.ComponentModel.BackgroundWorker bgrwCopydulieu;
    }
}
