/*
 * Loads doors on a small wait dialog. The work runs inside the Shown handler, so it starts only
 * after the form is first displayed, and it blocks the UI thread until the list is read.
 * MainWindow.projectFrames is replaced as a whole, not merged, and the form then closes itself.
 */
using System;
using System.Windows.Forms;

namespace BravaTia.A_formchinh
{
    /// <summary>
    /// Shown by MainWindow after a project file has been copied over the working database: it
    /// reloads the project's doors into MainWindow.projectFrames, then closes.
    /// </summary>
    public class LoadingForm : Form
    {
        private System.ComponentModel.IContainer components = null;

        public LoadingForm()
        {
            InitializeComponent();
        }

        private void LoadingForm_Shown(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The old list object is dropped, and anything still holding it keeps the doors as
            // they were before the reload.
            MainWindow.projectFrames = HomeForm.LoadProjectDoors();
            this.Close();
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
            this.SuspendLayout();
            // 
            // LoadingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 120);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "LoadingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tordato";
            this.Shown += new System.EventHandler(this.LoadingForm_Shown);
            this.ResumeLayout(false);
        }
    }
}
