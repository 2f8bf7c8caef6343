namespace BravaTia.A_formchinh
{
    partial class MainFormHost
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
            this.toolMain = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnUndo = new System.Windows.Forms.ToolStripButton();
            this.btnRedo = new System.Windows.Forms.ToolStripButton();
            this.toolSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSelect = new System.Windows.Forms.ToolStripButton();
            this.btnFrameVertical = new System.Windows.Forms.ToolStripButton();
            this.btnFrameHorizontal = new System.Windows.Forms.ToolStripButton();
            this.btnMullionVertical = new System.Windows.Forms.ToolStripButton();
            this.btnMullionHorizontal = new System.Windows.Forms.ToolStripButton();
            this.btnDiagonal = new System.Windows.Forms.ToolStripButton();
            this.btnSplitLine = new System.Windows.Forms.ToolStripButton();
            this.btnCoverStrip = new System.Windows.Forms.ToolStripButton();
            this.btnMultiSelect = new System.Windows.Forms.ToolStripButton();
            this.btnMerge = new System.Windows.Forms.ToolStripButton();
            this.btnCell = new System.Windows.Forms.ToolStripButton();
            this.toolSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSnap = new System.Windows.Forms.ToolStripButton();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.tabToolbox = new System.Windows.Forms.TabControl();
            this.tabFrames = new System.Windows.Forms.TabPage();
            this.tabLeaves = new System.Windows.Forms.TabPage();
            this.pgrid = new System.Windows.Forms.PropertyGrid();
            this.lblWarning = new System.Windows.Forms.Label();
            this.picCanvas = new System.Windows.Forms.PictureBox();
            this.toolMain.SuspendLayout();
            this.tabToolbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCanvas)).BeginInit();
            this.SuspendLayout();
            // 
            // toolMain
            // 
            this.toolMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.toolMain.ImageScalingSize = new System.Drawing.Size(16, 16);
            this.toolMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.btnUndo,
            this.btnRedo,
            this.toolSeparator1,
            this.btnSelect,
            this.btnFrameVertical,
            this.btnFrameHorizontal,
            this.btnMullionVertical,
            this.btnMullionHorizontal,
            this.btnDiagonal,
            this.btnSplitLine,
            this.btnCoverStrip,
            this.btnMultiSelect,
            this.btnMerge,
            this.btnCell,
            this.toolSeparator2,
            this.btnSnap,
            this.btnClose});
            this.toolMain.Location = new System.Drawing.Point(0, 0);
            this.toolMain.Name = "toolMain";
            this.toolMain.Size = new System.Drawing.Size(1280, 31);
            this.toolMain.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::BravaTia.Properties.Resources.Save;
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Lưu";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Image = global::BravaTia.Properties.Resources.Undo;
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Text = "Hoàn tác";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnRedo
            // 
            this.btnRedo.Image = global::BravaTia.Properties.Resources.Redo;
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Text = "Làm lại";
            this.btnRedo.Click += new System.EventHandler(this.btnRedo_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Checked = true;
            this.btnSelect.Image = global::BravaTia.Properties.Resources.cursor_hand;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Text = "Chọn";
            this.btnSelect.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnFrameVertical
            // 
            this.btnFrameVertical.Image = global::BravaTia.Properties.Resources.khungdoc;
            this.btnFrameVertical.Name = "btnFrameVertical";
            this.btnFrameVertical.Text = "Khung đứng";
            this.btnFrameVertical.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnFrameHorizontal
            // 
            this.btnFrameHorizontal.Image = global::BravaTia.Properties.Resources.khungngang;
            this.btnFrameHorizontal.Name = "btnFrameHorizontal";
            this.btnFrameHorizontal.Text = "Khung ngang";
            this.btnFrameHorizontal.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnMullionVertical
            // 
            this.btnMullionVertical.Image = global::BravaTia.Properties.Resources.dodung;
            this.btnMullionVertical.Name = "btnMullionVertical";
            this.btnMullionVertical.Text = "Đố đứng";
            this.btnMullionVertical.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnMullionHorizontal
            // 
            this.btnMullionHorizontal.Image = global::BravaTia.Properties.Resources.dongang;
            this.btnMullionHorizontal.Name = "btnMullionHorizontal";
            this.btnMullionHorizontal.Text = "Đố ngang";
            this.btnMullionHorizontal.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnDiagonal
            // 
            this.btnDiagonal.Image = global::BravaTia.Properties.Resources.cursor_docheo;
            this.btnDiagonal.Name = "btnDiagonal";
            this.btnDiagonal.Text = "Đố chéo";
            this.btnDiagonal.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnSplitLine
            // 
            this.btnSplitLine.Image = global::BravaTia.Properties.Resources.duongtachkhung;
            this.btnSplitLine.Name = "btnSplitLine";
            this.btnSplitLine.Text = "Tách khung";
            this.btnSplitLine.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnCoverStrip
            // 
            this.btnCoverStrip.Image = global::BravaTia.Properties.Resources.nepNgang;
            this.btnCoverStrip.Name = "btnCoverStrip";
            this.btnCoverStrip.Text = "Nẹp ngang";
            this.btnCoverStrip.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnMultiSelect
            // 
            this.btnMultiSelect.Image = global::BravaTia.Properties.Resources.choose;
            this.btnMultiSelect.Name = "btnMultiSelect";
            this.btnMultiSelect.Text = "Chọn nhiều";
            this.btnMultiSelect.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnMerge
            // 
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.Text = "Gộp kính";
            this.btnMerge.Click += new System.EventHandler(this.btnMerge_Click);
            // 
            // btnCell
            // 
            this.btnCell.Image = global::BravaTia.Properties.Resources.vachkinh30;
            this.btnCell.Name = "btnCell";
            this.btnCell.Text = "Ô cửa";
            this.btnCell.Click += new System.EventHandler(this.tool_Click);
            // 
            // btnSnap
            // 
            this.btnSnap.Image = global::BravaTia.Properties.Resources.showPointF;
            this.btnSnap.Name = "btnSnap";
            this.btnSnap.Text = "Bắt điểm";
            this.btnSnap.Click += new System.EventHandler(this.btnSnap_Click);
            // 
            // btnClose
            // 
            this.btnClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnClose.Image = global::BravaTia.Properties.Resources.Exit;
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Đóng";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tabToolbox
            // 
            this.tabToolbox.Controls.Add(this.tabFrames);
            this.tabToolbox.Controls.Add(this.tabLeaves);
            this.tabToolbox.Dock = System.Windows.Forms.DockStyle.Left;
            this.tabToolbox.Name = "tabToolbox";
            this.tabToolbox.SelectedIndex = 0;
            this.tabToolbox.Size = new System.Drawing.Size(230, 700);
            this.tabToolbox.TabIndex = 1;
            // 
            // tabFrames
            // 
            this.tabFrames.Name = "tabFrames";
            this.tabFrames.Text = "Khung bao";
            // 
            // tabLeaves
            // 
            this.tabLeaves.Name = "tabLeaves";
            this.tabLeaves.Text = "Bộ cửa";
            // 
            // pgrid
            // 
            this.pgrid.Dock = System.Windows.Forms.DockStyle.Right;
            this.pgrid.Name = "pgrid";
            this.pgrid.Size = new System.Drawing.Size(300, 700);
            this.pgrid.TabIndex = 2;
            this.pgrid.ToolbarVisible = false;
            this.pgrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pgrid_PropertyValueChanged);
            // 
            // lblWarning
            // 
            this.lblWarning.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(1280, 40);
            this.lblWarning.TabIndex = 3;
            // 
            // picCanvas
            // 
            this.picCanvas.BackColor = System.Drawing.Color.White;
            this.picCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picCanvas.Name = "picCanvas";
            this.picCanvas.TabIndex = 4;
            this.picCanvas.TabStop = false;
            this.picCanvas.Paint += new System.Windows.Forms.PaintEventHandler(this.picCanvas_Paint);
            this.picCanvas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picCanvas_MouseDown);
            this.picCanvas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picCanvas_MouseMove);
            this.picCanvas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picCanvas_MouseUp);
            this.picCanvas.Resize += new System.EventHandler(this.picCanvas_Resize);
            // 
            // MainFormHost
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.picCanvas);
            this.Controls.Add(this.pgrid);
            this.Controls.Add(this.tabToolbox);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.toolMain);
            this.KeyPreview = true;
            this.Name = "MainFormHost";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thiết kế hệ cửa";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFormHost_FormClosed);
            this.Load += new System.EventHandler(this.MainFormHost_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainFormHost_KeyDown);
            this.toolMain.ResumeLayout(false);
            this.toolMain.PerformLayout();
            this.tabToolbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCanvas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolMain;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnUndo;
        private System.Windows.Forms.ToolStripButton btnRedo;
        private System.Windows.Forms.ToolStripSeparator toolSeparator1;
        private System.Windows.Forms.ToolStripButton btnSelect;
        private System.Windows.Forms.ToolStripButton btnFrameVertical;
        private System.Windows.Forms.ToolStripButton btnFrameHorizontal;
        private System.Windows.Forms.ToolStripButton btnMullionVertical;
        private System.Windows.Forms.ToolStripButton btnMullionHorizontal;
        private System.Windows.Forms.ToolStripButton btnDiagonal;
        private System.Windows.Forms.ToolStripButton btnSplitLine;
        private System.Windows.Forms.ToolStripButton btnCoverStrip;
        private System.Windows.Forms.ToolStripButton btnMultiSelect;
        private System.Windows.Forms.ToolStripButton btnMerge;
        private System.Windows.Forms.ToolStripButton btnCell;
        private System.Windows.Forms.ToolStripSeparator toolSeparator2;
        private System.Windows.Forms.ToolStripButton btnSnap;
        private System.Windows.Forms.ToolStripButton btnClose;
        private System.Windows.Forms.TabControl tabToolbox;
        private System.Windows.Forms.TabPage tabFrames;
        private System.Windows.Forms.TabPage tabLeaves;
        private System.Windows.Forms.PropertyGrid pgrid;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.PictureBox picCanvas;
    }
}
