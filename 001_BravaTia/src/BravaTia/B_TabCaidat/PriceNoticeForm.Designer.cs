namespace BravaTia.B_TabCaidat
{
    partial class PriceNoticeForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
     
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNoidungThongtin = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblNoidungThongtin
            // 
            this.lblNoidungThongtin.AutoSize = true;
            this.lblNoidungThongtin.Location = new System.Drawing.Point(18, 17);
            this.lblNoidungThongtin.Name = "lblNoidungThongtin";
            this.lblNoidungThongtin.Size = new System.Drawing.Size(68, 18);
            this.lblNoidungThongtin.TabIndex = 0;
            this.lblNoidungThongtin.Text = "1. Tieude\r\n";
            // 
            // PriceNoticeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(609, 215);
            this.Controls.Add(this.lblNoidungThongtin);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PriceNoticeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.PriceNoticeForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNoidungThongtin;
    }
}
