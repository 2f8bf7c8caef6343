namespace BravaTia.A_formchinh
{
    partial class MainWindow
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNewProject = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpenProject = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSaveProject = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGasketSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMaterialSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSteelSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.summarySeparator = new System.Windows.Forms.ToolStripSeparator();
            this.menuGlassDrilling = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProductionData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuQuotation = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProfileSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGlassSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAccessorySummary = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDrawingSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCompanyInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProjectInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuChangeDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuParameters = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDoorLeafParams = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFrameParams = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAccessorySetParams = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProfileParams = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSteelParams = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMaterials = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGlassSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAccessorySettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPartSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBracketSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBlankLength = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMaterialPrices = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuAddAluminumSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAddFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAddDoorLeaf = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAddProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSyncOldData = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSaveDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToggleLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSaveToLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.librarySeparator = new System.Windows.Forms.ToolStripSeparator();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUserGuide = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOnlineHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLicenseStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.helpSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.helpSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuAdmin = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAdminChangeData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAdminUpdateValues = new System.Windows.Forms.ToolStripMenuItem();
            this.adminSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuAdminEditFrames = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAdminEditLeaves = new System.Windows.Forms.ToolStripMenuItem();
            this.adminSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuAdminSplitFrames = new System.Windows.Forms.ToolStripMenuItem();
            this.adminSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuAdminResetIds = new System.Windows.Forms.ToolStripMenuItem();
            this.adminSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuAdminRestart = new System.Windows.Forms.ToolStripMenuItem();
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.btnNewDrawing = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnMoveForward = new System.Windows.Forms.ToolStripButton();
            this.btnMoveBack = new System.Windows.Forms.ToolStripButton();
            this.toolSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnProductionData = new System.Windows.Forms.ToolStripButton();
            this.btnQuotation = new System.Windows.Forms.ToolStripButton();
            this.toolSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnProfileSummary = new System.Windows.Forms.ToolStripButton();
            this.btnGlassSummary = new System.Windows.Forms.ToolStripButton();
            this.btnAccessorySummary = new System.Windows.Forms.ToolStripButton();
            this.btnDrawingSummary = new System.Windows.Forms.ToolStripButton();
            this.toolSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExit = new System.Windows.Forms.ToolStripButton();
            this.openProjectDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveProjectDialog = new System.Windows.Forms.SaveFileDialog();
            this.openDatabaseDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveDatabaseDialog = new System.Windows.Forms.SaveFileDialog();
            this.mainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.pnlProject = new System.Windows.Forms.Panel();
            this.libraryLayout = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLibraryHeader = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlLibraryFilter = new System.Windows.Forms.Panel();
            this.btnDeleteLibraryItem = new System.Windows.Forms.Button();
            this.cmbDoorType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlLibrary = new System.Windows.Forms.Panel();
            this.ctxEditDrawing = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxDeleteDrawing = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ctxMoveForward = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMoveBack = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ctxSaveToLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.drawingContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuAdminCheckApi = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenuStrip.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            this.mainLayout.SuspendLayout();
            this.libraryLayout.SuspendLayout();
            this.pnlLibraryHeader.SuspendLayout();
            this.pnlLibraryFilter.SuspendLayout();
            this.drawingContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.BackColor = System.Drawing.Color.DimGray;
            this.mainMenuStrip.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuSummary,
            this.menuSettings,
            this.menuLibrary,
            this.menuHelp,
            this.menuAdmin});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.mainMenuStrip.Size = new System.Drawing.Size(1480, 28);
            this.mainMenuStrip.TabIndex = 5;
            this.mainMenuStrip.Text = "mainMenuStrip";
            // 
            // menuFile
            // 
            this.menuFile.BackColor = System.Drawing.SystemColors.Control;
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNewProject,
            this.menuOpenProject,
            this.menuSaveProject,
            this.fileSeparator,
            this.menuExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(46, 24);
            this.menuFile.Text = "File";
            // 
            // menuNewProject
            // 
            this.menuNewProject.Image = ((System.Drawing.Image)(resources.GetObject("_43730720281600.Image")));
            this.menuNewProject.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuNewProject.Name = "menuNewProject";
            this.menuNewProject.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.menuNewProject.Size = new System.Drawing.Size(248, 30);
            this.menuNewProject.Text = "Công trình mới";
            this.menuNewProject.Click += new System.EventHandler(this.menuNewProject_Click);
            // 
            // menuOpenProject
            // 
            this.menuOpenProject.Image = ((System.Drawing.Image)(resources.GetObject("_37001481652259.Image")));
            this.menuOpenProject.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuOpenProject.Name = "menuOpenProject";
            this.menuOpenProject.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.menuOpenProject.Size = new System.Drawing.Size(248, 30);
            this.menuOpenProject.Text = "Mở công trình";
            this.menuOpenProject.Click += new System.EventHandler(this.menuOpenProject_Click);
            // 
            // menuSaveProject
            // 
            this.menuSaveProject.Image = ((System.Drawing.Image)(resources.GetObject("_57189197540283.Image")));
            this.menuSaveProject.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuSaveProject.Name = "menuSaveProject";
            this.menuSaveProject.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.menuSaveProject.Size = new System.Drawing.Size(248, 30);
            this.menuSaveProject.Text = "Lưu công trình";
            this.menuSaveProject.Click += new System.EventHandler(this.menuSaveProject_Click);
            // 
            // fileSeparator
            // 
            this.fileSeparator.Name = "fileSeparator";
            this.fileSeparator.Size = new System.Drawing.Size(245, 6);
            // 
            // menuExit
            // 
            this.menuExit.Image = ((System.Drawing.Image)(resources.GetObject("_88315492868423.Image")));
            this.menuExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuExit.Name = "menuExit";
            this.menuExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.menuExit.Size = new System.Drawing.Size(248, 30);
            this.menuExit.Text = "Thoát";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // menuSummary
            // 
            this.menuSummary.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuGasketSummary,
            this.menuMaterialSummary,
            this.menuSteelSummary,
            this.summarySeparator,
            this.menuGlassDrilling,
            this.menuProductionData,
            this.menuQuotation,
            this.menuProfileSummary,
            this.menuGlassSummary,
            this.menuAccessorySummary,
            this.menuDrawingSummary});
            this.menuSummary.Name = "menuSummary";
            this.menuSummary.Size = new System.Drawing.Size(87, 24);
            this.menuSummary.Text = "Tổng hợp";
            // 
            // menuGasketSummary
            // 
            this.menuGasketSummary.Image = ((System.Drawing.Image)(resources.GetObject("_68127776980400.Image")));
            this.menuGasketSummary.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuGasketSummary.Name = "menuGasketSummary";
            this.menuGasketSummary.Size = new System.Drawing.Size(267, 32);
            this.menuGasketSummary.Text = "Tổng hợp zoang nỉ";
            this.menuGasketSummary.Click += new System.EventHandler(this.menuGasketSummary_Click);
            // 
            // menuMaterialSummary
            // 
            this.menuMaterialSummary.Image = ((System.Drawing.Image)(resources.GetObject("_96006051301956.Image")));
            this.menuMaterialSummary.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuMaterialSummary.Name = "menuMaterialSummary";
            this.menuMaterialSummary.Size = new System.Drawing.Size(267, 32);
            this.menuMaterialSummary.Text = "Tổng hợp vật tư phụ";
            this.menuMaterialSummary.Click += new System.EventHandler(this.menuMaterialSummary_Click);
            // 
            // menuSteelSummary
            // 
            this.menuSteelSummary.Enabled = false;
            this.menuSteelSummary.Image = ((System.Drawing.Image)(resources.GetObject("_74640550613403.Image")));
            this.menuSteelSummary.Name = "menuSteelSummary";
            this.menuSteelSummary.Size = new System.Drawing.Size(267, 32);
            this.menuSteelSummary.Text = "Tổng hợp lõi thép";
            this.menuSteelSummary.Click += new System.EventHandler(this.menuSteelSummary_Click);
            // 
            // summarySeparator
            // 
            this.summarySeparator.Name = "summarySeparator";
            this.summarySeparator.Size = new System.Drawing.Size(264, 6);
            // 
            // menuGlassDrilling
            // 
            this.menuGlassDrilling.Enabled = false;
            this.menuGlassDrilling.Image = ((System.Drawing.Image)(resources.GetObject("_64663290977478.Image")));
            this.menuGlassDrilling.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuGlassDrilling.Name = "menuGlassDrilling";
            this.menuGlassDrilling.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.menuGlassDrilling.Size = new System.Drawing.Size(267, 32);
            this.menuGlassDrilling.Text = "Bản vẽ đục lỗ kính";
            this.menuGlassDrilling.Click += new System.EventHandler(this.menuGlassDrilling_Click);
            // 
            // menuProductionData
            // 
            this.menuProductionData.Name = "menuProductionData";
            this.menuProductionData.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.menuProductionData.Size = new System.Drawing.Size(267, 32);
            this.menuProductionData.Text = "Số liệu sản xuất ";
            this.menuProductionData.Visible = false;
            this.menuProductionData.Click += new System.EventHandler(this.menuProductionData_Click);
            // 
            // menuQuotation
            // 
            this.menuQuotation.Name = "menuQuotation";
            this.menuQuotation.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.menuQuotation.Size = new System.Drawing.Size(267, 32);
            this.menuQuotation.Text = "Báo giá dự toán";
            this.menuQuotation.Visible = false;
            this.menuQuotation.Click += new System.EventHandler(this.menuQuotation_Click);
            // 
            // menuProfileSummary
            // 
            this.menuProfileSummary.Name = "menuProfileSummary";
            this.menuProfileSummary.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.menuProfileSummary.Size = new System.Drawing.Size(267, 32);
            this.menuProfileSummary.Text = "Tổng hợp Profile";
            this.menuProfileSummary.Visible = false;
            this.menuProfileSummary.Click += new System.EventHandler(this.menuProfileSummary_Click);
            // 
            // menuGlassSummary
            // 
            this.menuGlassSummary.Name = "menuGlassSummary";
            this.menuGlassSummary.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K)));
            this.menuGlassSummary.Size = new System.Drawing.Size(267, 32);
            this.menuGlassSummary.Text = "Tổng hợp kính";
            this.menuGlassSummary.Visible = false;
            this.menuGlassSummary.Click += new System.EventHandler(this.menuGlassSummary_Click);
            // 
            // menuAccessorySummary
            // 
            this.menuAccessorySummary.Name = "menuAccessorySummary";
            this.menuAccessorySummary.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.menuAccessorySummary.Size = new System.Drawing.Size(267, 32);
            this.menuAccessorySummary.Text = "Tổng hợp phụ kiện";
            this.menuAccessorySummary.Visible = false;
            this.menuAccessorySummary.Click += new System.EventHandler(this.menuAccessorySummary_Click);
            // 
            // menuDrawingSummary
            // 
            this.menuDrawingSummary.Name = "menuDrawingSummary";
            this.menuDrawingSummary.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.menuDrawingSummary.Size = new System.Drawing.Size(267, 32);
            this.menuDrawingSummary.Text = "Tổng hợp bản vẽ";
            this.menuDrawingSummary.Visible = false;
            this.menuDrawingSummary.Click += new System.EventHandler(this.menuDrawingSummary_Click);
            // 
            // menuSettings
            // 
            this.menuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCompanyInfo,
            this.menuProjectInfo,
            this.settingsSeparator1,
            this.menuChangeDatabase,
            this.settingsSeparator2,
            this.menuParameters,
            this.menuMaterials,
            this.menuBlankLength,
            this.menuMaterialPrices,
            this.settingsSeparator3,
            this.menuAddAluminumSystem,
            this.menuAddFrame,
            this.menuAddDoorLeaf,
            this.menuAddProfile,
            this.menuSyncOldData,
            this.settingsSeparator4,
            this.menuSaveDatabase});
            this.menuSettings.Name = "menuSettings";
            this.menuSettings.Size = new System.Drawing.Size(70, 24);
            this.menuSettings.Text = "Cài đặt";
            // 
            // menuCompanyInfo
            // 
            this.menuCompanyInfo.Image = ((System.Drawing.Image)(resources.GetObject("_14293867945671.Image")));
            this.menuCompanyInfo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuCompanyInfo.Name = "menuCompanyInfo";
            this.menuCompanyInfo.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.menuCompanyInfo.Size = new System.Drawing.Size(320, 32);
            this.menuCompanyInfo.Text = "Thông tin doanh nghiệp          ";
            this.menuCompanyInfo.Click += new System.EventHandler(this.menuCompanyInfo_Click);
            // 
            // menuProjectInfo
            // 
            this.menuProjectInfo.Image = ((System.Drawing.Image)(resources.GetObject("_11409908533096.Image")));
            this.menuProjectInfo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuProjectInfo.Name = "menuProjectInfo";
            this.menuProjectInfo.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.menuProjectInfo.Size = new System.Drawing.Size(320, 32);
            this.menuProjectInfo.Text = "Thông tin công trình     ";
            this.menuProjectInfo.Click += new System.EventHandler(this.menuProjectInfo_Click);
            // 
            // settingsSeparator1
            // 
            this.settingsSeparator1.Name = "settingsSeparator1";
            this.settingsSeparator1.Size = new System.Drawing.Size(317, 6);
            // 
            // menuChangeDatabase
            // 
            this.menuChangeDatabase.Image = ((System.Drawing.Image)(resources.GetObject("_84106152057647.Image")));
            this.menuChangeDatabase.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuChangeDatabase.Name = "menuChangeDatabase";
            this.menuChangeDatabase.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.menuChangeDatabase.Size = new System.Drawing.Size(320, 32);
            this.menuChangeDatabase.Text = "Đổi database";
            this.menuChangeDatabase.Click += new System.EventHandler(this.menuChangeDatabase_Click);
            // 
            // settingsSeparator2
            // 
            this.settingsSeparator2.Name = "settingsSeparator2";
            this.settingsSeparator2.Size = new System.Drawing.Size(317, 6);
            // 
            // menuParameters
            // 
            this.menuParameters.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDoorLeafParams,
            this.menuFrameParams,
            this.menuAccessorySetParams,
            this.menuProfileParams,
            this.menuSteelParams});
            this.menuParameters.Name = "menuParameters";
            this.menuParameters.Size = new System.Drawing.Size(320, 32);
            this.menuParameters.Text = "Cài đặt thông số";
            // 
            // menuDoorLeafParams
            // 
            this.menuDoorLeafParams.Image = ((System.Drawing.Image)(resources.GetObject("_20806641578674.Image")));
            this.menuDoorLeafParams.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuDoorLeafParams.Name = "menuDoorLeafParams";
            this.menuDoorLeafParams.Size = new System.Drawing.Size(301, 32);
            this.menuDoorLeafParams.Text = "Thông số bộ cánh cửa";
            this.menuDoorLeafParams.Click += new System.EventHandler(this.menuDoorLeafParams_Click);
            // 
            // menuFrameParams
            // 
            this.menuFrameParams.Name = "menuFrameParams";
            this.menuFrameParams.Size = new System.Drawing.Size(301, 32);
            this.menuFrameParams.Text = "Thông số khung bao mặt dựng";
            this.menuFrameParams.Click += new System.EventHandler(this.menuFrameParams_Click);
            // 
            // menuAccessorySetParams
            // 
            this.menuAccessorySetParams.Name = "menuAccessorySetParams";
            this.menuAccessorySetParams.Size = new System.Drawing.Size(301, 32);
            this.menuAccessorySetParams.Text = "Thông số bộ phụ kiện";
            this.menuAccessorySetParams.Click += new System.EventHandler(this.menuAccessorySetParams_Click);
            // 
            // menuProfileParams
            // 
            this.menuProfileParams.Name = "menuProfileParams";
            this.menuProfileParams.Size = new System.Drawing.Size(301, 32);
            this.menuProfileParams.Text = "Thông số Profile";
            this.menuProfileParams.Click += new System.EventHandler(this.menuProfileParams_Click);
            // 
            // menuSteelParams
            // 
            this.menuSteelParams.Name = "menuSteelParams";
            this.menuSteelParams.Size = new System.Drawing.Size(301, 32);
            this.menuSteelParams.Text = "Thông số lõi thép";
            this.menuSteelParams.Click += new System.EventHandler(this.menuSteelParams_Click);
            // 
            // menuMaterials
            // 
            this.menuMaterials.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuGlassSettings,
            this.menuAccessorySettings,
            this.menuPartSettings,
            this.menuBracketSettings});
            this.menuMaterials.Name = "menuMaterials";
            this.menuMaterials.Size = new System.Drawing.Size(320, 32);
            this.menuMaterials.Text = "Cài đặt vật tư";
            // 
            // menuGlassSettings
            // 
            this.menuGlassSettings.Image = ((System.Drawing.Image)(resources.GetObject("_48684915900230.Image")));
            this.menuGlassSettings.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuGlassSettings.Name = "menuGlassSettings";
            this.menuGlassSettings.Size = new System.Drawing.Size(215, 32);
            this.menuGlassSettings.Text = "Cài đặt kính";
            this.menuGlassSettings.Click += new System.EventHandler(this.menuGlassSettings_Click);
            // 
            // menuAccessorySettings
            // 
            this.menuAccessorySettings.Name = "menuAccessorySettings";
            this.menuAccessorySettings.Size = new System.Drawing.Size(215, 32);
            this.menuAccessorySettings.Text = "Cài đặt phụ kiện";
            this.menuAccessorySettings.Click += new System.EventHandler(this.menuAccessorySettings_Click);
            // 
            // menuPartSettings
            // 
            this.menuPartSettings.Name = "menuPartSettings";
            this.menuPartSettings.Size = new System.Drawing.Size(215, 32);
            this.menuPartSettings.Text = "Cài đặt vật tư phụ";
            this.menuPartSettings.Click += new System.EventHandler(this.menuPartSettings_Click);
            // 
            // menuBracketSettings
            // 
            this.menuBracketSettings.Name = "menuBracketSettings";
            this.menuBracketSettings.Size = new System.Drawing.Size(215, 32);
            this.menuBracketSettings.Text = "Cài đặt ke nhôm";
            this.menuBracketSettings.Click += new System.EventHandler(this.menuBracketSettings_Click);
            // 
            // menuBlankLength
            // 
            this.menuBlankLength.Image = ((System.Drawing.Image)(resources.GetObject("_46978741288185.Image")));
            this.menuBlankLength.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuBlankLength.Name = "menuBlankLength";
            this.menuBlankLength.Size = new System.Drawing.Size(320, 32);
            this.menuBlankLength.Text = "Cài đặt phôi và vết cắt";
            this.menuBlankLength.Click += new System.EventHandler(this.menuBlankLength_Click);
            // 
            // menuMaterialPrices
            // 
            this.menuMaterialPrices.Image = ((System.Drawing.Image)(resources.GetObject("_71973056197166.Image")));
            this.menuMaterialPrices.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuMaterialPrices.Name = "menuMaterialPrices";
            this.menuMaterialPrices.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.menuMaterialPrices.Size = new System.Drawing.Size(320, 32);
            this.menuMaterialPrices.Text = "Cài đặt giá vật liệu";
            this.menuMaterialPrices.Click += new System.EventHandler(this.menuMaterialPrices_Click);
            // 
            // settingsSeparator3
            // 
            this.settingsSeparator3.Name = "settingsSeparator3";
            this.settingsSeparator3.Size = new System.Drawing.Size(317, 6);
            // 
            // menuAddAluminumSystem
            // 
            this.menuAddAluminumSystem.Image = ((System.Drawing.Image)(resources.GetObject("_32939737439155.Image")));
            this.menuAddAluminumSystem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuAddAluminumSystem.Name = "menuAddAluminumSystem";
            this.menuAddAluminumSystem.Size = new System.Drawing.Size(320, 32);
            this.menuAddAluminumSystem.Text = "Thêm hệ nhôm (hệ profile)";
            this.menuAddAluminumSystem.Click += new System.EventHandler(this.menuAddAluminumSystem_Click);
            // 
            // menuAddFrame
            // 
            this.menuAddFrame.Name = "menuAddFrame";
            this.menuAddFrame.Size = new System.Drawing.Size(320, 32);
            this.menuAddFrame.Text = "Thêm khung bao";
            this.menuAddFrame.Click += new System.EventHandler(this.menuAddFrame_Click);
            // 
            // menuAddDoorLeaf
            // 
            this.menuAddDoorLeaf.Name = "menuAddDoorLeaf";
            this.menuAddDoorLeaf.Size = new System.Drawing.Size(320, 32);
            this.menuAddDoorLeaf.Text = "Thêm cánh cửa";
            this.menuAddDoorLeaf.Click += new System.EventHandler(this.menuAddDoorLeaf_Click);
            // 
            // menuAddProfile
            // 
            this.menuAddProfile.Name = "menuAddProfile";
            this.menuAddProfile.Size = new System.Drawing.Size(320, 32);
            this.menuAddProfile.Text = "Thêm Profile";
            this.menuAddProfile.Click += new System.EventHandler(this.menuAddProfile_Click);
            // 
            // menuSyncOldData
            // 
            this.menuSyncOldData.Name = "menuSyncOldData";
            this.menuSyncOldData.Size = new System.Drawing.Size(320, 32);
            this.menuSyncOldData.Text = "Đồng bộ với dữ liệu cũ";
            this.menuSyncOldData.Click += new System.EventHandler(this.menuSyncOldData_Click);
            // 
            // settingsSeparator4
            // 
            this.settingsSeparator4.Name = "settingsSeparator4";
            this.settingsSeparator4.Size = new System.Drawing.Size(317, 6);
            // 
            // menuSaveDatabase
            // 
            this.menuSaveDatabase.Image = ((System.Drawing.Image)(resources.GetObject("_40630295872688.Image")));
            this.menuSaveDatabase.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuSaveDatabase.Name = "menuSaveDatabase";
            this.menuSaveDatabase.Size = new System.Drawing.Size(320, 32);
            this.menuSaveDatabase.Text = "Lưu database thành file";
            this.menuSaveDatabase.Click += new System.EventHandler(this.menuSaveDatabase_Click);
            // 
            // menuLibrary
            // 
            this.menuLibrary.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuToggleLibrary,
            this.menuSaveToLibrary,
            this.librarySeparator});
            this.menuLibrary.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuLibrary.Name = "menuLibrary";
            this.menuLibrary.Size = new System.Drawing.Size(79, 24);
            this.menuLibrary.Text = "Thư viện";
            // 
            // menuToggleLibrary
            // 
            this.menuToggleLibrary.Image = ((System.Drawing.Image)(resources.GetObject("_54305238127708.Image")));
            this.menuToggleLibrary.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuToggleLibrary.Name = "menuToggleLibrary";
            this.menuToggleLibrary.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.menuToggleLibrary.Size = new System.Drawing.Size(255, 32);
            this.menuToggleLibrary.Text = "Thư viện mẫu";
            this.menuToggleLibrary.Click += new System.EventHandler(this.menuToggleLibrary_Click);
            // 
            // menuSaveToLibrary
            // 
            this.menuSaveToLibrary.Image = ((System.Drawing.Image)(resources.GetObject("MenuItem__9011672496795den_Thuvienmau.Image")));
            this.menuSaveToLibrary.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuSaveToLibrary.Name = "menuSaveToLibrary";
            this.menuSaveToLibrary.Size = new System.Drawing.Size(255, 32);
            this.menuSaveToLibrary.Text = "Lưu hệ cửa đến thư viện";
            this.menuSaveToLibrary.Click += new System.EventHandler(this.menuSaveToLibrary_Click);
            // 
            // librarySeparator
            // 
            this.librarySeparator.Name = "librarySeparator";
            this.librarySeparator.Size = new System.Drawing.Size(252, 6);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuUserGuide,
            this.menuOnlineHelp,
            this.menuLicenseStatus,
            this.helpSeparator1,
            this.menuUpdate,
            this.helpSeparator2});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new System.Drawing.Size(78, 24);
            this.menuHelp.Text = "Trợ giúp";
            // 
            // menuUserGuide
            // 
            this.menuUserGuide.Image = global::BravaTia.Properties.Resources.huongdan;
            this.menuUserGuide.Name = "menuUserGuide";
            this.menuUserGuide.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.menuUserGuide.Size = new System.Drawing.Size(309, 26);
            this.menuUserGuide.Text = "Hướng dẫn sử dụng Tordato";
            this.menuUserGuide.Click += new System.EventHandler(this.menuUserGuide_Click);
            // 
            // menuOnlineHelp
            // 
            this.menuOnlineHelp.Name = "menuOnlineHelp";
            this.menuOnlineHelp.Size = new System.Drawing.Size(309, 26);
            this.menuOnlineHelp.Text = "Trợ giúp Online";
            this.menuOnlineHelp.Click += new System.EventHandler(this.menuOnlineHelp_Click);
            // 
            // menuLicenseStatus
            // 
            this.menuLicenseStatus.Name = "menuLicenseStatus";
            this.menuLicenseStatus.Size = new System.Drawing.Size(309, 26);
            this.menuLicenseStatus.Text = "Tình trạng bản quyền";
            this.menuLicenseStatus.Click += new System.EventHandler(this.menuLicenseStatus_Click);
            // 
            // helpSeparator1
            // 
            this.helpSeparator1.Name = "helpSeparator1";
            this.helpSeparator1.Size = new System.Drawing.Size(306, 6);
            // 
            // menuUpdate
            // 
            this.menuUpdate.Image = global::BravaTia.Properties.Resources.Update;
            this.menuUpdate.Name = "menuUpdate";
            this.menuUpdate.Size = new System.Drawing.Size(309, 26);
            this.menuUpdate.Text = "Cập nhật phần mềm";
            this.menuUpdate.Click += new System.EventHandler(this.menuUpdate_Click);
            // 
            // helpSeparator2
            // 
            this.helpSeparator2.Name = "helpSeparator2";
            this.helpSeparator2.Size = new System.Drawing.Size(306, 6);
            // 
            // menuAdmin
            // 
            this.menuAdmin.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAdminChangeData,
            this.menuAdminUpdateValues,
            this.adminSeparator1,
            this.menuAdminEditFrames,
            this.menuAdminEditLeaves,
            this.adminSeparator2,
            this.menuAdminSplitFrames,
            this.adminSeparator3,
            this.menuAdminResetIds,
            this.adminSeparator4,
            this.menuAdminRestart,
            this.menuAdminCheckApi});
            this.menuAdmin.Name = "menuAdmin";
            this.menuAdmin.Size = new System.Drawing.Size(67, 24);
            this.menuAdmin.Text = "Admin";
            // 
            // menuAdminChangeData
            // 
            this.menuAdminChangeData.Name = "menuAdminChangeData";
            this.menuAdminChangeData.Size = new System.Drawing.Size(260, 26);
            this.menuAdminChangeData.Text = "Chỉ đổi dữ liệu";
            this.menuAdminChangeData.Click += new System.EventHandler(this.menuAdminChangeData_Click);
            // 
            // menuAdminUpdateValues
            // 
            this.menuAdminUpdateValues.Name = "menuAdminUpdateValues";
            this.menuAdminUpdateValues.Size = new System.Drawing.Size(260, 26);
            this.menuAdminUpdateValues.Text = "Update_value_database";
            this.menuAdminUpdateValues.Click += new System.EventHandler(this.menuAdminUpdateValues_Click);
            // 
            // adminSeparator1
            // 
            this.adminSeparator1.Name = "adminSeparator1";
            this.adminSeparator1.Size = new System.Drawing.Size(257, 6);
            // 
            // menuAdminEditFrames
            // 
            this.menuAdminEditFrames.Name = "menuAdminEditFrames";
            this.menuAdminEditFrames.Size = new System.Drawing.Size(260, 26);
            this.menuAdminEditFrames.Text = "Chọn Sửa kiểu khung bao";
            this.menuAdminEditFrames.Click += new System.EventHandler(this.menuAdminEditFrames_Click);
            // 
            // menuAdminEditLeaves
            // 
            this.menuAdminEditLeaves.Name = "menuAdminEditLeaves";
            this.menuAdminEditLeaves.Size = new System.Drawing.Size(260, 26);
            this.menuAdminEditLeaves.Text = "Chọn Sửa kiểu cánh cửa";
            this.menuAdminEditLeaves.Click += new System.EventHandler(this.menuAdminEditLeaves_Click);
            // 
            // adminSeparator2
            // 
            this.adminSeparator2.Name = "adminSeparator2";
            this.adminSeparator2.Size = new System.Drawing.Size(257, 6);
            // 
            // menuAdminSplitFrames
            // 
            this.menuAdminSplitFrames.Name = "menuAdminSplitFrames";
            this.menuAdminSplitFrames.Size = new System.Drawing.Size(260, 26);
            this.menuAdminSplitFrames.Text = "Tách lưu file khungbao";
            // 
            // adminSeparator3
            // 
            this.adminSeparator3.Name = "adminSeparator3";
            this.adminSeparator3.Size = new System.Drawing.Size(257, 6);
            // 
            // menuAdminResetIds
            // 
            this.menuAdminResetIds.Name = "menuAdminResetIds";
            this.menuAdminResetIds.Size = new System.Drawing.Size(260, 26);
            this.menuAdminResetIds.Text = "AutonumberID_Reset";
            this.menuAdminResetIds.Click += new System.EventHandler(this.menuAdminResetIds_Click);
            // 
            // adminSeparator4
            // 
            this.adminSeparator4.Name = "adminSeparator4";
            this.adminSeparator4.Size = new System.Drawing.Size(257, 6);
            // 
            // menuAdminRestart
            // 
            this.menuAdminRestart.Name = "menuAdminRestart";
            this.menuAdminRestart.Size = new System.Drawing.Size(260, 26);
            this.menuAdminRestart.Text = "Reset Application";
            this.menuAdminRestart.Click += new System.EventHandler(this.menuAdminRestart_Click);
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.BackColor = System.Drawing.Color.DarkGray;
            this.mainToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewDrawing,
            this.btnEdit,
            this.btnDelete,
            this.btnMoveForward,
            this.btnMoveBack,
            this.toolSeparator1,
            this.btnProductionData,
            this.btnQuotation,
            this.toolSeparator2,
            this.btnProfileSummary,
            this.btnGlassSummary,
            this.btnAccessorySummary,
            this.btnDrawingSummary,
            this.toolSeparator3,
            this.btnExit});
            this.mainToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.mainToolStrip.Location = new System.Drawing.Point(0, 28);
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.mainToolStrip.Size = new System.Drawing.Size(1480, 53);
            this.mainToolStrip.TabIndex = 10;
            this.mainToolStrip.Text = "mainToolStrip";
            // 
            // btnNewDrawing
            // 
            this.btnNewDrawing.AutoSize = false;
            this.btnNewDrawing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNewDrawing.Image = ((System.Drawing.Image)(resources.GetObject("_23309807777404.Image")));
            this.btnNewDrawing.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNewDrawing.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNewDrawing.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewDrawing.Name = "btnNewDrawing";
            this.btnNewDrawing.Size = new System.Drawing.Size(80, 50);
            this.btnNewDrawing.Text = "Bv mới";
            this.btnNewDrawing.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNewDrawing.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnNewDrawing.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnNewDrawing.ToolTipText = "Tạo bản vẽ mới (N)";
            this.btnNewDrawing.Click += new System.EventHandler(this.btnNewDrawing_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AutoSize = false;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("_50459958910942.Image")));
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(70, 50);
            this.btnEdit.Text = "Sửa";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnEdit.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AutoSize = false;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("_82911635637283.Image")));
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(70, 50);
            this.btnDelete.Text = "Xóa";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDelete.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDelete.ToolTipText = "Xóa (Delete)";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnMoveForward
            // 
            this.btnMoveForward.AutoSize = false;
            this.btnMoveForward.Image = ((System.Drawing.Image)(resources.GetObject("_27752345204353.Image")));
            this.btnMoveForward.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnMoveForward.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnMoveForward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveForward.Name = "btnMoveForward";
            this.btnMoveForward.Size = new System.Drawing.Size(80, 50);
            this.btnMoveForward.Text = "Về trước";
            this.btnMoveForward.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnMoveForward.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnMoveForward.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnMoveForward.ToolTipText = "Chuyển bản vẽ lên phía trước (Left)";
            this.btnMoveForward.Click += new System.EventHandler(this.btnMoveForward_Click);
            // 
            // btnMoveBack
            // 
            this.btnMoveBack.AutoSize = false;
            this.btnMoveBack.Image = ((System.Drawing.Image)(resources.GetObject("_61034476757049.Image")));
            this.btnMoveBack.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnMoveBack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnMoveBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveBack.Name = "btnMoveBack";
            this.btnMoveBack.Size = new System.Drawing.Size(80, 50);
            this.btnMoveBack.Text = "Về sau";
            this.btnMoveBack.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnMoveBack.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnMoveBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnMoveBack.ToolTipText = "Chuyển bản vẽ về phía sau (Right)";
            this.btnMoveBack.Click += new System.EventHandler(this.btnMoveBack_Click);
            // 
            // toolSeparator1
            // 
            this.toolSeparator1.Name = "toolSeparator1";
            this.toolSeparator1.Size = new System.Drawing.Size(6, 53);
            // 
            // btnProductionData
            // 
            this.btnProductionData.AutoSize = false;
            this.btnProductionData.Image = ((System.Drawing.Image)(resources.GetObject("_32923005819320.Image")));
            this.btnProductionData.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnProductionData.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnProductionData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnProductionData.Name = "btnProductionData";
            this.btnProductionData.Size = new System.Drawing.Size(90, 50);
            this.btnProductionData.Text = "Số liệu sx";
            this.btnProductionData.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnProductionData.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnProductionData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnProductionData.ToolTipText = "Số liệu sản xuất (Ctr+A)";
            this.btnProductionData.Click += new System.EventHandler(this.btnProductionData_Click);
            // 
            // btnQuotation
            // 
            this.btnQuotation.AutoSize = false;
            this.btnQuotation.Image = ((System.Drawing.Image)(resources.GetObject("_87718234658241.Image")));
            this.btnQuotation.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnQuotation.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnQuotation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnQuotation.Name = "btnQuotation";
            this.btnQuotation.Size = new System.Drawing.Size(90, 50);
            this.btnQuotation.Text = "Báo giá dt";
            this.btnQuotation.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnQuotation.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnQuotation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnQuotation.ToolTipText = "Báo giá dự toán công trình (Ctrl+B)";
            this.btnQuotation.Click += new System.EventHandler(this.btnQuotation_Click);
            // 
            // toolSeparator2
            // 
            this.toolSeparator2.Name = "toolSeparator2";
            this.toolSeparator2.Size = new System.Drawing.Size(6, 53);
            // 
            // btnProfileSummary
            // 
            this.btnProfileSummary.AutoSize = false;
            this.btnProfileSummary.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnProfileSummary.Image = ((System.Drawing.Image)(resources.GetObject("_17177827358245.Image")));
            this.btnProfileSummary.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnProfileSummary.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnProfileSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnProfileSummary.Name = "btnProfileSummary";
            this.btnProfileSummary.Size = new System.Drawing.Size(90, 50);
            this.btnProfileSummary.Text = "Th Profile";
            this.btnProfileSummary.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnProfileSummary.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnProfileSummary.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnProfileSummary.ToolTipText = "Tổng hợp Profile\r\n(Ctr+P)";
            this.btnProfileSummary.Click += new System.EventHandler(this.btnProfileSummary_Click);
            // 
            // btnGlassSummary
            // 
            this.btnGlassSummary.AutoSize = false;
            this.btnGlassSummary.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnGlassSummary.Image = ((System.Drawing.Image)(resources.GetObject("_92758030295372.Image")));
            this.btnGlassSummary.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGlassSummary.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnGlassSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGlassSummary.Name = "btnGlassSummary";
            this.btnGlassSummary.Size = new System.Drawing.Size(90, 50);
            this.btnGlassSummary.Text = "Th kính";
            this.btnGlassSummary.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGlassSummary.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnGlassSummary.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnGlassSummary.ToolTipText = "Tổng hợp kính(Ctr+K)";
            this.btnGlassSummary.Click += new System.EventHandler(this.btnGlassSummary_Click);
            // 
            // btnAccessorySummary
            // 
            this.btnAccessorySummary.AutoSize = false;
            this.btnAccessorySummary.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAccessorySummary.Image = ((System.Drawing.Image)(resources.GetObject("_46017421483993.Image")));
            this.btnAccessorySummary.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAccessorySummary.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAccessorySummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAccessorySummary.Name = "btnAccessorySummary";
            this.btnAccessorySummary.Size = new System.Drawing.Size(100, 50);
            this.btnAccessorySummary.Text = "Th Phụ kiện";
            this.btnAccessorySummary.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAccessorySummary.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnAccessorySummary.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAccessorySummary.ToolTipText = "Tổng hợp phụ kiện (Ctr+I)";
            this.btnAccessorySummary.Click += new System.EventHandler(this.btnAccessorySummary_Click);
            // 
            // btnDrawingSummary
            // 
            this.btnDrawingSummary.AutoSize = false;
            this.btnDrawingSummary.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDrawingSummary.Image = ((System.Drawing.Image)(resources.GetObject("_72337117791175.Image")));
            this.btnDrawingSummary.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDrawingSummary.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDrawingSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDrawingSummary.Name = "btnDrawingSummary";
            this.btnDrawingSummary.Size = new System.Drawing.Size(90, 50);
            this.btnDrawingSummary.Text = "Th Bản vẽ ";
            this.btnDrawingSummary.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDrawingSummary.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnDrawingSummary.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDrawingSummary.ToolTipText = "Tổng hợp bản vẽ (Ctr+V)";
            this.btnDrawingSummary.Click += new System.EventHandler(this.btnDrawingSummary_Click);
            // 
            // toolSeparator3
            // 
            this.toolSeparator3.Name = "toolSeparator3";
            this.toolSeparator3.Size = new System.Drawing.Size(6, 53);
            // 
            // btnExit
            // 
            this.btnExit.AutoSize = false;
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("_31961686015129.Image")));
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(70, 50);
            this.btnExit.Text = "Thoát";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExit.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnExit.ToolTipText = "Thoát khỏi chương trình (Alt+F4)";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // openProjectDialog
            // 
            this.openProjectDialog.FileName = "openFileDialog1";
            this.openProjectDialog.Filter = "\"Text files (*.avdo)|*.avdo;\"";
            // 
            // saveProjectDialog
            // 
            this.saveProjectDialog.DefaultExt = "door";
            this.saveProjectDialog.Filter = "\"Text files (*.avdo)|*.avdo;\"";
            // 
            // openDatabaseDialog
            // 
            this.openDatabaseDialog.FileName = "openFileDialog2";
            this.openDatabaseDialog.Filter = "\"Text files (*.dbdo)|*.dbdo;\"";
            // 
            // saveDatabaseDialog
            // 
            this.saveDatabaseDialog.Filter = "\"Text files (*.dbdo)|*.dbdo;\"";
            // 
            // mainLayout
            // 
            this.mainLayout.ColumnCount = 2;
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 500F));
            this.mainLayout.Controls.Add(this.pnlProject, 0, 0);
            this.mainLayout.Controls.Add(this.libraryLayout, 1, 0);
            this.mainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainLayout.Location = new System.Drawing.Point(0, 81);
            this.mainLayout.Margin = new System.Windows.Forms.Padding(2);
            this.mainLayout.Name = "mainLayout";
            this.mainLayout.RowCount = 1;
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayout.Size = new System.Drawing.Size(1480, 670);
            this.mainLayout.TabIndex = 11;
            // 
            // pnlProject
            // 
            this.pnlProject.AllowDrop = true;
            this.pnlProject.AutoScroll = true;
            this.pnlProject.BackColor = System.Drawing.SystemColors.Control;
            this.pnlProject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProject.Location = new System.Drawing.Point(2, 2);
            this.pnlProject.Margin = new System.Windows.Forms.Padding(2);
            this.pnlProject.Name = "pnlProject";
            this.pnlProject.Size = new System.Drawing.Size(976, 666);
            this.pnlProject.TabIndex = 0;
            this.pnlProject.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlProject_DragDrop);
            this.pnlProject.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlProject_DragEnter);
            // 
            // libraryLayout
            // 
            this.libraryLayout.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.libraryLayout.ColumnCount = 1;
            this.libraryLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.libraryLayout.Controls.Add(this.pnlLibraryHeader, 0, 0);
            this.libraryLayout.Controls.Add(this.pnlLibraryFilter, 0, 1);
            this.libraryLayout.Controls.Add(this.pnlLibrary, 0, 2);
            this.libraryLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.libraryLayout.Location = new System.Drawing.Point(982, 2);
            this.libraryLayout.Margin = new System.Windows.Forms.Padding(2);
            this.libraryLayout.Name = "libraryLayout";
            this.libraryLayout.RowCount = 3;
            this.libraryLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.libraryLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.libraryLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 490F));
            this.libraryLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.libraryLayout.Size = new System.Drawing.Size(496, 666);
            this.libraryLayout.TabIndex = 1;
            // 
            // pnlLibraryHeader
            // 
            this.pnlLibraryHeader.BackColor = System.Drawing.Color.DimGray;
            this.pnlLibraryHeader.Controls.Add(this.label1);
            this.pnlLibraryHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLibraryHeader.Location = new System.Drawing.Point(3, 3);
            this.pnlLibraryHeader.Margin = new System.Windows.Forms.Padding(2);
            this.pnlLibraryHeader.Name = "pnlLibraryHeader";
            this.pnlLibraryHeader.Size = new System.Drawing.Size(490, 30);
            this.pnlLibraryHeader.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(182, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "Thư viện mẫu";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlLibraryFilter
            // 
            this.pnlLibraryFilter.Controls.Add(this.btnDeleteLibraryItem);
            this.pnlLibraryFilter.Controls.Add(this.cmbDoorType);
            this.pnlLibraryFilter.Controls.Add(this.label2);
            this.pnlLibraryFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLibraryFilter.Location = new System.Drawing.Point(3, 38);
            this.pnlLibraryFilter.Margin = new System.Windows.Forms.Padding(2);
            this.pnlLibraryFilter.Name = "pnlLibraryFilter";
            this.pnlLibraryFilter.Size = new System.Drawing.Size(490, 42);
            this.pnlLibraryFilter.TabIndex = 1;
            // 
            // btnDeleteLibraryItem
            // 
            this.btnDeleteLibraryItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteLibraryItem.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDeleteLibraryItem.Image = ((System.Drawing.Image)(resources.GetObject("_32342479228973.Image")));
            this.btnDeleteLibraryItem.Location = new System.Drawing.Point(454, 8);
            this.btnDeleteLibraryItem.Margin = new System.Windows.Forms.Padding(2);
            this.btnDeleteLibraryItem.Name = "btnDeleteLibraryItem";
            this.btnDeleteLibraryItem.Size = new System.Drawing.Size(25, 25);
            this.btnDeleteLibraryItem.TabIndex = 6;
            this.btnDeleteLibraryItem.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDeleteLibraryItem.UseVisualStyleBackColor = true;
            this.btnDeleteLibraryItem.Click += new System.EventHandler(this.btnDeleteLibraryItem_Click);
            // 
            // cmbDoorType
            // 
            this.cmbDoorType.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.cmbDoorType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDoorType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbDoorType.FormattingEnabled = true;
            this.cmbDoorType.Location = new System.Drawing.Point(89, 8);
            this.cmbDoorType.Margin = new System.Windows.Forms.Padding(2);
            this.cmbDoorType.Name = "cmbDoorType";
            this.cmbDoorType.Size = new System.Drawing.Size(355, 26);
            this.cmbDoorType.TabIndex = 5;
            this.cmbDoorType.SelectedIndexChanged += new System.EventHandler(this.cmbDoorType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 11);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 18);
            this.label2.TabIndex = 4;
            this.label2.Text = "Kiểu hc";
            // 
            // pnlLibrary
            // 
            this.pnlLibrary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLibrary.AutoScroll = true;
            this.pnlLibrary.BackColor = System.Drawing.SystemColors.Control;
            this.pnlLibrary.Location = new System.Drawing.Point(3, 85);
            this.pnlLibrary.Margin = new System.Windows.Forms.Padding(2);
            this.pnlLibrary.Name = "pnlLibrary";
            this.pnlLibrary.Size = new System.Drawing.Size(490, 578);
            this.pnlLibrary.TabIndex = 2;
            // 
            // ctxEditDrawing
            // 
            this.ctxEditDrawing.Image = ((System.Drawing.Image)(resources.GetObject("_90254864096641.Image")));
            this.ctxEditDrawing.Name = "ctxEditDrawing";
            this.ctxEditDrawing.Size = new System.Drawing.Size(273, 26);
            this.ctxEditDrawing.Text = "Sửa bản vẽ";
            this.ctxEditDrawing.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // ctxDeleteDrawing
            // 
            this.ctxDeleteDrawing.Name = "ctxDeleteDrawing";
            this.ctxDeleteDrawing.Size = new System.Drawing.Size(273, 26);
            this.ctxDeleteDrawing.Text = "Xóa bản vẽ";
            this.ctxDeleteDrawing.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // ctxSeparator1
            // 
            this.ctxSeparator1.Name = "ctxSeparator1";
            this.ctxSeparator1.Size = new System.Drawing.Size(270, 6);
            // 
            // ctxMoveForward
            // 
            this.ctxMoveForward.Name = "ctxMoveForward";
            this.ctxMoveForward.Size = new System.Drawing.Size(273, 26);
            this.ctxMoveForward.Text = "Chuyển bản vẽ về trước";
            this.ctxMoveForward.Click += new System.EventHandler(this.btnMoveForward_Click);
            // 
            // ctxMoveBack
            // 
            this.ctxMoveBack.Name = "ctxMoveBack";
            this.ctxMoveBack.Size = new System.Drawing.Size(273, 26);
            this.ctxMoveBack.Text = "Chuyển bản vẽ về sau";
            this.ctxMoveBack.Click += new System.EventHandler(this.btnMoveBack_Click);
            // 
            // ctxSeparator2
            // 
            this.ctxSeparator2.Name = "ctxSeparator2";
            this.ctxSeparator2.Size = new System.Drawing.Size(270, 6);
            // 
            // ctxSaveToLibrary
            // 
            this.ctxSaveToLibrary.Name = "ctxSaveToLibrary";
            this.ctxSaveToLibrary.Size = new System.Drawing.Size(273, 26);
            this.ctxSaveToLibrary.Text = "Lưu hệ cửa đển thư viện mẫu";
            this.ctxSaveToLibrary.Click += new System.EventHandler(this.menuSaveToLibrary_Click);
            // 
            // ctxSeparator3
            // 
            this.ctxSeparator3.Name = "ctxSeparator3";
            this.ctxSeparator3.Size = new System.Drawing.Size(270, 6);
            // 
            // drawingContextMenu
            // 
            this.drawingContextMenu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drawingContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.drawingContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxEditDrawing,
            this.ctxDeleteDrawing,
            this.ctxSeparator1,
            this.ctxMoveForward,
            this.ctxMoveBack,
            this.ctxSeparator2,
            this.ctxSaveToLibrary,
            this.ctxSeparator3});
            this.drawingContextMenu.Name = "drawingContextMenu";
            this.drawingContextMenu.Size = new System.Drawing.Size(274, 152);
            // 
            // menuAdminCheckApi
            // 
            this.menuAdminCheckApi.Name = "menuAdminCheckApi";
            this.menuAdminCheckApi.Size = new System.Drawing.Size(260, 26);
            this.menuAdminCheckApi.Text = "Kiểm tra WebsiteApi";
            this.menuAdminCheckApi.Click += new System.EventHandler(this.menuAdminCheckApi_Click);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1480, 751);
            this.Controls.Add(this.mainLayout);
            this.Controls.Add(this.mainToolStrip);
            this.Controls.Add(this.mainMenuStrip);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MainWindow";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainWindow_FormClosed);
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainWindow_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainWindow_KeyUp);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.mainLayout.ResumeLayout(false);
            this.libraryLayout.ResumeLayout(false);
            this.pnlLibraryHeader.ResumeLayout(false);
            this.pnlLibraryHeader.PerformLayout();
            this.pnlLibraryFilter.ResumeLayout(false);
            this.pnlLibraryFilter.PerformLayout();
            this.drawingContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuNewProject;
        private System.Windows.Forms.ToolStripMenuItem menuOpenProject;
        private System.Windows.Forms.ToolStripMenuItem menuSaveProject;
        private System.Windows.Forms.ToolStripSeparator fileSeparator;
        private System.Windows.Forms.ToolStripMenuItem menuExit;
        private System.Windows.Forms.ToolStripMenuItem menuSummary;
        private System.Windows.Forms.ToolStripMenuItem menuLibrary;
        private System.Windows.Forms.ToolStripMenuItem menuToggleLibrary;
        private System.Windows.Forms.ToolStripMenuItem menuSaveToLibrary;
        private System.Windows.Forms.ToolStrip mainToolStrip;
        private System.Windows.Forms.ToolStripButton btnNewDrawing;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnMoveForward;
        private System.Windows.Forms.ToolStripButton btnMoveBack;
        private System.Windows.Forms.ToolStripSeparator toolSeparator1;
        private System.Windows.Forms.ToolStripButton btnProductionData;
        private System.Windows.Forms.ToolStripButton btnQuotation;
        private System.Windows.Forms.ToolStripMenuItem menuSettings;
        private System.Windows.Forms.ToolStripMenuItem menuCompanyInfo;
        private System.Windows.Forms.ToolStripMenuItem menuProjectInfo;
        private System.Windows.Forms.ToolStripSeparator settingsSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuChangeDatabase;
        private System.Windows.Forms.ToolStripMenuItem menuMaterialPrices;
        private System.Windows.Forms.ToolStripSeparator settingsSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menuBlankLength;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuGasketSummary;
        private System.Windows.Forms.ToolStripMenuItem menuMaterialSummary;
        private System.Windows.Forms.ToolStripSeparator toolSeparator2;
        private System.Windows.Forms.ToolStripButton btnProfileSummary;
        private System.Windows.Forms.ToolStripButton btnGlassSummary;
        private System.Windows.Forms.ToolStripButton btnAccessorySummary;
        private System.Windows.Forms.ToolStripButton btnDrawingSummary;
        private System.Windows.Forms.ToolStripSeparator toolSeparator3;
        private System.Windows.Forms.ToolStripButton btnExit;
        private System.Windows.Forms.OpenFileDialog openProjectDialog;
        private System.Windows.Forms.SaveFileDialog saveProjectDialog;
        private System.Windows.Forms.OpenFileDialog openDatabaseDialog;
        private System.Windows.Forms.ToolStripMenuItem menuSyncOldData;
        private System.Windows.Forms.ToolStripSeparator librarySeparator;
        private System.Windows.Forms.SaveFileDialog saveDatabaseDialog;
        private System.Windows.Forms.TableLayoutPanel mainLayout;
        private System.Windows.Forms.Panel pnlProject;
        private System.Windows.Forms.TableLayoutPanel libraryLayout;
        private System.Windows.Forms.Panel pnlLibraryFilter;
        private System.Windows.Forms.Button btnDeleteLibraryItem;
        private System.Windows.Forms.ComboBox cmbDoorType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlLibrary;
        private System.Windows.Forms.ToolStripMenuItem menuReserved;
        private System.Windows.Forms.ToolStripMenuItem menuSteelSummary;
        private System.Windows.Forms.ToolStripMenuItem menuUserGuide;
        private System.Windows.Forms.ToolStripMenuItem menuOnlineHelp;
        private System.Windows.Forms.ToolStripSeparator helpSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuLicenseStatus;
        private System.Windows.Forms.ToolStripMenuItem menuUpdate;
        private System.Windows.Forms.ToolStripSeparator helpSeparator2;
        private System.Windows.Forms.ToolStripSeparator summarySeparator;
        private System.Windows.Forms.ToolStripMenuItem menuGlassDrilling;
        private System.Windows.Forms.ToolStripSeparator settingsSeparator2;
        private System.Windows.Forms.ToolStripSeparator settingsSeparator4;
        private System.Windows.Forms.ToolStripMenuItem menuSaveDatabase;
        private System.Windows.Forms.ToolStripMenuItem menuQuotation;
        private System.Windows.Forms.Panel pnlLibraryHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem menuProfileSummary;
        private System.Windows.Forms.ToolStripMenuItem menuGlassSummary;
        private System.Windows.Forms.ToolStripMenuItem menuAccessorySummary;
        private System.Windows.Forms.ToolStripMenuItem menuDrawingSummary;
        private System.Windows.Forms.ToolStripMenuItem menuProductionData;
        private System.Windows.Forms.ToolStripMenuItem menuAddAluminumSystem;
        private System.Windows.Forms.ToolStripMenuItem menuAddProfile;
        private System.Windows.Forms.ToolStripMenuItem menuAddFrame;
        private System.Windows.Forms.ToolStripMenuItem menuAddDoorLeaf;
        private System.Windows.Forms.ToolStripMenuItem menuParameters;
        private System.Windows.Forms.ToolStripMenuItem menuDoorLeafParams;
        private System.Windows.Forms.ToolStripMenuItem menuAccessorySetParams;
        private System.Windows.Forms.ToolStripMenuItem menuProfileParams;
        private System.Windows.Forms.ToolStripMenuItem menuSteelParams;
        private System.Windows.Forms.ToolStripMenuItem menuMaterials;
        private System.Windows.Forms.ToolStripMenuItem menuGlassSettings;
        private System.Windows.Forms.ToolStripMenuItem menuAccessorySettings;
        private System.Windows.Forms.ToolStripMenuItem menuPartSettings;
        private System.Windows.Forms.ToolStripMenuItem menuBracketSettings;
        private System.Windows.Forms.ToolStripMenuItem menuFrameParams;
        private System.Windows.Forms.ToolStripMenuItem menuAdmin;
        private System.Windows.Forms.ToolStripMenuItem menuAdminChangeData;
        private System.Windows.Forms.ToolStripSeparator adminSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuAdminEditFrames;
        private System.Windows.Forms.ToolStripMenuItem menuAdminEditLeaves;
        private System.Windows.Forms.ToolStripSeparator adminSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menuAdminRestart;
        private System.Windows.Forms.ToolStripMenuItem menuAdminResetIds;
        private System.Windows.Forms.ToolStripSeparator adminSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuAdminSplitFrames;
        private System.Windows.Forms.ToolStripSeparator adminSeparator4;
        private System.Windows.Forms.ToolStripMenuItem ctxEditDrawing;
        private System.Windows.Forms.ToolStripMenuItem ctxDeleteDrawing;
        private System.Windows.Forms.ToolStripSeparator ctxSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ctxMoveForward;
        private System.Windows.Forms.ToolStripMenuItem ctxMoveBack;
        private System.Windows.Forms.ToolStripSeparator ctxSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ctxSaveToLibrary;
        private System.Windows.Forms.ToolStripSeparator ctxSeparator3;
        private System.Windows.Forms.ContextMenuStrip drawingContextMenu;
        private System.Windows.Forms.ToolStripMenuItem menuAdminUpdateValues;
        private System.Windows.Forms.ToolStripMenuItem menuAdminCheckApi;
    }
}
