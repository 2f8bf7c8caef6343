/*
 * Runs the main project window. The project's doors live in the shared static list projectFrames,
 * and each is drawn as a numbered tile in pnlProject; beside it, pnlLibrary shows saved door
 * samples filtered by type. Dragging a library tile onto the project panel loads that door,
 * renders its two preview images and inserts it into the working database inside a transaction.
 * Edit, delete and reorder act on selectedDoorId and update both the database and the list before
 * the tiles are rebuilt. Menu and toolbar handlers open settings, import and summary forms,
 * replace or export the working database file, and restart the application when the data set
 * changes. Tile positions are cached per panel and refetched only when the item count outgrows the
 * cache or the column count changes.
 */
using BravaTia.ThanhphanBanve;
using BravaTia.ThanhphanHecua;
using BravaTia.ThongsoTable;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BravaTia.A_formchinh
{
    public partial class MainWindow : Form
    {
        #region Khởi tạo
        /// <summary>
        /// Set to the file chosen in menuSyncOldData_Click just before OldDataSyncForm opens. It is
        /// never cleared afterwards.
        /// </summary>
        public static string pendingDatabasePath = string.Empty;
        /// <summary>
        /// The project's doors, shared statically across forms. Tiles are drawn in list order, and
        /// the reorder methods re-sort the list by Number after a swap. A door's Number names its
        /// tile and is the id passed to the delete and rename database calls.
        /// </summary>
        public static List<DoorAssembly> projectFrames = new List<DoorAssembly>();
        /// <summary>
        /// Replaced on every BuildProjectPictures call. AttachProjectPictures then adds these boxes
        /// to pnlProject and hooks their click handlers.
        /// </summary>
        private List<PictureBox> projectPictures;
        /// <summary>
        /// Set to Flag.On before the editor opens an existing door and to Flag.Off before it opens
        /// for a new drawing. MainFormHost is created right after each assignment.
        /// </summary>
        public static Flag currentMode;
        /// <summary>
        /// Number of the selected project door. The handlers treat 0 as no selection, and the edit,
        /// export and reorder paths check that it is above 0.
        /// </summary>
        public static int selectedDoorId;
        /// <summary>
        /// Primary screen working-area width, set in MainWindow_Load. The library column is 25% of
        /// it, and both tile sizes are derived from that column.
        /// </summary>
        private static int screenWidth = 0;
        private static int workingAreaWidth = 0;
        public static CompanyInfo appSettings;
        public static ProjectInfo currentProject;
        /// <summary>
        /// Vertical offset of pnlProject, saved before a modal editor or a rebuild and written back
        /// afterwards. Rebuilding clears and re-adds every tile, so the offset would otherwise be
        /// lost.
        /// </summary>
        private int scrollPosition = 0;
        /// <summary>
        /// Door type whose samples fill the library panel. It is set from the combo box and forced
        /// to 1 at the end of InitLibrary.
        /// </summary>
        private int doorTypeId = 0;
        /// <summary>
        /// Adding the composited extended style makes Windows paint the form and all child controls
        /// with double buffering. This keeps the many tile boxes from flickering while they are
        /// cleared and re-added.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Cached tile positions for the project panel; each Dimension's Width and Height are used
        /// as a tile's X and Y. BuildProjectPictures refetches the cache only when the panel is
        /// empty or the door count exceeds it, and menuToggleLibrary_Click refetches it when the
        /// column count changes.
        /// </summary>
        private List<Api.Dimension> projectPositions = new List<Api.Dimension>();
        /// <summary>
        /// True while the library column is shown. It selects 5 project columns, or 6 when the
        /// column is hidden.
        /// </summary>
        private bool libraryVisible = true;

        // Form tam tong hop
        private static int selectedLibraryId = 0;
        /// <summary>
        /// Follows the same caching rule as projectPositions, for the three-column library panel.
        /// </summary>
        private List<Api.Dimension> libraryPositions = new List<Api.Dimension>();
        private List<PictureBox> libraryPictures = null;
        /// <summary>
        /// Holds the last ProfileSummaryForm opened by ShowProfileSummary. The steel summary opens
        /// its own instance and does not set this field.
        /// </summary>
        public static B_TabXuatdulieu.ProfileSummaryForm exportFormInstance = null;
        

        /// <summary>
        /// Builds the controls, then takes the door list loaded by HomeForm as projectFrames. Two
        /// Summary items start disabled in the designer and are enabled here only under their
        /// conditions: steel summary when ProjectSettings.FrameCount is exactly 1, glass drilling
        /// when ModelState.ModelVersion equals the literal tested.
        /// </summary>
        public MainWindow()
        {
            this.InitializeComponent();
            projectFrames = HomeForm.LoadedComponents;

            if (ProjectSettings.FrameCount == 1)
            {
                this.menuSteelSummary.Enabled = true;
            }
            if (ModelState.ModelVersion == "CKCL")
            {
                this.menuGlassDrilling.Enabled = true;
            }

            // Thanh menu strip va toll strip
            this.pnlLibraryHeader.Height = this.mainMenuStrip.Height;
            // Both heights are matched to the menu strip here. MainWindow_Load later sets the
            // library's first two rows to 40 pixels.
            this.libraryLayout.Height = this.mainMenuStrip.Height;
        }
        #endregion

        #region Events
        /// <summary>
        /// Sizes the library column and both tile sizes from the screen width, then draws the
        /// project tiles and the library. The large tile sizes must be set before
        /// RefreshProjectPictures, which reads them; InitLibrary sets the small ones itself.
        /// </summary>
        private void MainWindow_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Company and project info are read once into the static fields. The window title uses
            // the project name and the profile name.
            appSettings = ProfileLookup.GetCompanyInfo();
            currentProject = ProfileLookup.GetProjectInfo();
            
            this.Text = "Tordato -  Quản lý Công trình : " + currentProject.ProjectName +
                " - Sử dụng : " + ProjectSettings.ProfileName;

            screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            workingAreaWidth = Screen.PrimaryScreen.WorkingArea.Width;

            // Column 1 holds the library. Column 0 is sized at 100 percent and takes the remaining
            // width.
            this.mainLayout.ColumnStyles[1].Width = screenWidth * 0.25f;

            this.libraryLayout.RowStyles[0].Height = 40;
            this.libraryLayout.RowStyles[1].Height = 40;

            // Example: a screenWidth of 1920 gives a library column of 480; 480 * 3 / 5 = 288,
            // minus 4 gives 284 for both sides of the square tile. The door drawing inside is 75%
            // of that, truncated to 213.
            PanelSizes.LargeIconWidth = (int)((screenWidth * 0.25f) * 3f / 5f) - 4;
            PanelSizes.LargeIconHeight = PanelSizes.LargeIconWidth;
            DoorLayoutSizes.LayoutBlock1Width = (int)(0.75f * PanelSizes.LargeIconWidth);
            DoorLayoutSizes.LayoutBlock1Height = DoorLayoutSizes.LayoutBlock1Width;

            // Only a zoom below 1 changes the zoomed render size. With LayoutBlock3Width 1000 and
            // ZoomScale 0.8, the width becomes 800 and the height 640, which is 80% of the new
            // width. At a zoom of 1 or above, the stored sizes are kept.
            if (ModelState.ZoomScale < 1)
            {
                DoorLayoutSizes.LayoutBlock3Width = (int)( DoorLayoutSizes.LayoutBlock3Width * ModelState.ZoomScale);
                DoorLayoutSizes.LayoutBlock3Height = (int)(DoorLayoutSizes.LayoutBlock3Width * 0.8f);
            }

            this.RefreshProjectPictures();

            //thanh cuon
            this.pnlProject.Focus();
            // A Panel receives wheel events only while it has focus, so MouseEnter refocuses it.
            // The wheel handler only records the current offset.
            this.pnlProject.MouseWheel += new MouseEventHandler(this.pnlAnhhc_MouseWheel);
            this.pnlProject.MouseEnter += new EventHandler(this.pnlAnhhc_MouseEnter);

            // Load du lieu tu table len combobox
            this.InitLibrary();
            this.Cursor = Cursors.Default;
        }

        //Khi cuon thanh scrollbar
        private void pnlAnhhc_MouseWheel(object sender, MouseEventArgs e)
        {
            // Records the offset so that a later edit, delete or reorder can restore it after the
            // tiles are rebuilt.
            scrollPosition= this.pnlProject.VerticalScroll.Value;
        }

        //khi di chuyen chuot hoac panel co dieu khien
        private void pnlAnhhc_MouseEnter(object sender, EventArgs e)
        {
            this.pnlProject.Focus();
        }

        // Vẽ thư viện ảnh
        private void RefreshProjectPictures()
        {
            // Every change to projectFrames ends in this pair of calls. MainFormHost also receives
            // it as its LoadAnhHc callback, so the editor can redraw the tiles.
            this.BuildProjectPictures();
            this.AttachProjectPictures();
        }

        // Tao Picture
        private void BuildProjectPictures()
        {
            try
            {
                // Clearing the panel also drops the highlight box. One box is then created per
                // cached position: a drawn tile for each door in list order, and blank filler
                // tiles up to the end of the last row. Any exception is only reported in a message
                // box.
                this.pnlProject.Controls.Clear();

                int solg = projectFrames.Count;
                int w = PanelSizes.LargeIconWidth;
                int h = PanelSizes.LargeIconHeight;

                // Five columns beside the library, six when it is hidden; menuToggleLibrary_Click
                // uses the same two numbers.
                int soleCot = 5;
                if (this.libraryVisible == false)
                {
                    soleCot = 6;
                }

                // Positions are reused while the door count fits the cache, so deleting doors does
                // not refetch. An empty project always refetches.
                if (solg == 0 || solg > this.projectPositions.Count)
                {
                    this.projectPositions = Api.ServerApi.FetchRecordList(
                        ProjectSettings.ClientKey, ProjectSettings.SettingTextC, soleCot, w, h, solg, 
                        ProjectSettings.ProductCodeA);
                }
                // Rows round up through integer division. With 7 doors in 5 columns, 1 + 6 / 5 = 2
                // rows and 10 slots, so 3 fillers. With 0 doors, (0 - 1) / 5 truncates to 0,
                // giving one row of 5 blank slots.
                int sodong = 1 + (solg - 1) / soleCot;
                int tongpic = soleCot * sodong;

                this.projectPictures = new List<PictureBox>();

                int i = 0;
                foreach (Api.Dimension vitri in this.projectPositions)
                {
                    // The box is named after the door's Number, which the click handlers parse
                    // back into selectedDoorId.
                    if (i < projectFrames.Count & projectFrames.Count > 0)
                    {
                        Image anhhc = SulyBanve.ImageCodec.ToImage(projectFrames[i].PreviewImage);
                        Point viTri = new Point((int)vitri.Width, (int)vitri.Height);
                        DoorPanelBox anh = new DoorPanelBox(projectFrames[i].Number.ToString(), anhhc, viTri, PanelSizes.LargeIconWidth, PanelSizes.LargeIconHeight);

                        // Labels are painted directly onto the tile's background image. The
                        // ordinal goes at the top left with ". " plus the door Code beside it,
                        // then width x height, Index and Comment on rows 15 pixels apart.
                        Graphics g = Graphics.FromImage(anh.Picture.BackgroundImage);
                        SulyBanve.DoorElevationRenderer.DrawTextBox(g, (i + 1).ToString(), new Point(0, 0));
                        string soSanXuat = ". " + projectFrames[i].Code;
                        SulyBanve.DoorElevationRenderer.DrawTextBox(g, soSanXuat, new Point(8, 0));

                        String index = projectFrames[i].Index.ToString();
                        SulyBanve.DoorElevationRenderer.DrawTextBox(g, index, new Point(0, 30));

                        String size = projectFrames[i].Width.ToString() + "x" + projectFrames[i].Height.ToString();
                        SulyBanve.DoorElevationRenderer.DrawTextBox(g, size, new Point(0, 15));

                        String ghichu = projectFrames[i].Comment;
                        SulyBanve.DoorElevationRenderer.DrawTextBox(g, ghichu, new Point(0, 45));
                        this.projectPictures.Add(anh.Picture);
                    }
                    else if (i < tongpic)
                    {
                        // Filler tiles get no image and a null name; the double-click handler
                        // checks both to ignore them. Positions beyond the last row's slots get no
                        // box at all.
                        Image anhhc = null;
                        Point viTri = new Point((int)vitri.Width, (int)vitri.Height);
                        DoorPanelBox anh = new DoorPanelBox(null, anhhc, viTri, PanelSizes.LargeIconWidth, PanelSizes.LargeIconHeight);
                        this.projectPictures.Add(anh.Picture);
                    }
                    i += 1;
                }
            }
            catch (Exception ex)
            {
                MessageDialogs.errorMsgg(ex.Message);
            }
        }

        // Thêm sự kiện cho Pic
        private void AttachProjectPictures()
        {
            // BuildProjectPictures always creates new boxes, so each call wires handlers on fresh
            // boxes and no box gets them twice.
            foreach (PictureBox pic in this.projectPictures)
            {
                this.pnlProject.Controls.Add(pic);
                pic.Click += new System.EventHandler(this.iPicture_Click);
                pic.DoubleClick += new System.EventHandler(this.iPicture_DoubleClick);
            }
        }

        //Double_click sua ban ve
        private void iPicture_DoubleClick(object sender, EventArgs e)
        {
            // Opens the editor on the double-clicked door; blank tiles are ignored. The scroll
            // offset is saved first because the editor's callback can rebuild the tiles. After the
            // modal editor closes, the door is highlighted again and the offset is put back.
            this.Cursor = Cursors.WaitCursor;
            PictureBox pic = (PictureBox)sender;
            if (pic.Image == null || pic.Name == null)
            {
                this.Cursor = Cursors.Default;
                return;
            }

            this.scrollPosition =this.pnlProject.VerticalScroll.Value;

            // Parsing the name succeeds for real tiles because they are named from Number; filler
            // tiles were already turned away by the null checks above.
            selectedDoorId = int.Parse(pic.Name);
            currentMode = Flag.On;

            // Each open gets a new MainFormHost stored in ModelState.FormState. HideForm lets the
            // editor hide or show this window, and LoadAnhHc lets it rebuild the tiles before
            // ShowDialog returns.
            ModelState.FormState = new MainFormHost();
            ModelState.FormState.HideForm = new HideFormDelegate(this.OnEditorVisibilityChanged);
            ModelState.FormState.LoadAnhHc = new LoadAnhHc_Delegate( this.RefreshProjectPictures);
            ModelState.FormState.ShowDialog();

            this.HighlightProjectItem(selectedDoorId);
            this.pnlProject.VerticalScroll.Value= this.scrollPosition;
            this.pnlProject.AutoScrollPosition = new Point(0, this.scrollPosition);
            this.Cursor = Cursors.Default;
        }
        private void iPicture_Click(object sender, EventArgs e)
        {
            // Clicking a project tile first drops any highlight in the library panel, so only one
            // panel shows a selection. Blank tiles are then ignored.
            this.ClearDrawingSelection();
            PictureBox pic = (PictureBox)sender;
            if (pic.Image == null)
            {
                return;
            }

            selectedDoorId = int.Parse(pic.Name);
            foreach (Control con in this.pnlProject.Controls)
            {
                // Only the first "picClick" box is removed. Removing before every add keeps at
                // most one highlight in the panel.
                if (con.Name == "picClick")
                {
                    this.pnlProject.Controls.Remove(con);
                    break;
                }
            }

            this.HighlightProjectItem(selectedDoorId);
            // The drawing context menu is attached only to tiles that have actually been clicked.
            pic.ContextMenuStrip = this.drawingContextMenu;
        }

        //Ham click hien vien
        private void HighlightProjectItem(int doorId)
        {
            // Finds the tile whose Name is the door number and adds a SteelBlue box 2 pixels
            // larger than the tile, placed 2 pixels up and left and sent behind the tiles so it
            // shows at the tile's edge. Nothing is added when no tile matches, as with 0.
            foreach (var ctl in this.pnlProject.Controls)
            {
                if (((Control)ctl).Name == doorId.ToString())
                {
                    Point viTri = new Point(((Control)ctl).Location.X - 2, ((Control)ctl).Location.Y - 2);
                    PictureBox pic = new PictureBox();
                    pic.Name = "picClick";
                    pic.Size = new System.Drawing.Size(PanelSizes.LargeIconWidth + 2, PanelSizes.LargeIconHeight + 2);
                    pic.BackColor = Color.SteelBlue;
                    pic.Location = viTri;
                    this.pnlProject.Controls.Add(pic);
                    pic.SendToBack();
                    return;
                }
            }
        }

        //Xoa hien vien
        private void ClearProjectSelection()
        {
            // Removes the project panel's highlight box. The loop stops immediately because the
            // collection has just been changed.
            foreach (var ctl in this.pnlProject.Controls)
            {
                if (((Control)ctl).Name == "picClick")
                {
                    this.pnlProject.Controls.Remove((Control)ctl);
                    break;
                }
            }
        }

        // Form phụ hiển thị hay ẩn form chính
        public void OnEditorVisibilityChanged(FormTarget target)
        {
            // Called by the editor through HideForm. Showing resets ViewFlags.FlagB to false
            // before the window reappears; any other target hides the window.
            if (target == FormTarget.Hien)
            {
                ViewFlags.FlagB = false;
                this.Show();
            }
            else
            {
                this.Hide();
            }
        }

        private void pnlProject_DragEnter(object sender, DragEventArgs e)
        {
            // Only text payloads are accepted, which matches what pictam_MouseDown sends: the
            // library sample id as a string.
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Copies a dropped library sample into the project. The sample is read through the product
        /// connection and given a new display number from NextIdByQuery with Visibility.Option1.
        /// The layout is then applied and two PNG images are rendered: PreviewImage at the tile
        /// drawing size and ImageData at the zoomed size.
        /// </summary>
        private void pnlProject_DragDrop(object sender, DragEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            OleDbConnection conn = Sql_Dal.OleDbConnectionFactory.CreateProductConnection();
            conn.Open();
            int bocuaId;
            // A payload that is not an integer ends the drop with nothing written. The connection
            // is closed and disposed here because it was opened before the parse.
            if (!int.TryParse(e.Data.GetData(DataFormats.Text) as string, out bocuaId))
            {
                conn.Close();
                conn.Dispose();
                this.Cursor = Cursors.Default;
                return;
            }
            // Lay so kehienthingoaitroi
            int makieuHienthi = Sql_Bll.NextIdProvider.NextIdByQuery(Visibility.Option1, conn);

            // Lay thong tin kieu cua
            DoorAssembly nguontam = Sql_Bll.DoorSqlLoader.LoadDoor(bocuaId, conn);

            // Ve ban ve
            Sulythietke.DoorGeometry.ApplyParametersToLayout(DrawStyles.StyleCodeB, nguontam);

            // Tao the cap nhat
            DoorAssembly ttinhieuhc = nguontam;
            // The new display number becomes the door's Number, which names its tile; it is also
            // passed to SaveHecua as its own argument.
            ttinhieuhc.Number = makieuHienthi;
            // The first render uses the LayoutBlock1 tile sizes set in MainWindow_Load. The second
            // uses the LayoutBlock3 sizes, which Load may have scaled down by ZoomScale. The
            // boolean argument differs between the two calls.
            Image anhhc = SulyBanve.DoorElevationRenderer.RenderFrameBitmap(nguontam, new Size(DoorLayoutSizes.LayoutBlock1Width, DoorLayoutSizes.LayoutBlock1Height), false, DrawStyles.SnowBrush);
            Bitmap anhZoom = SulyBanve.DoorElevationRenderer.RenderFrameBitmap(nguontam, new Size(DoorLayoutSizes.LayoutBlock3Width, DoorLayoutSizes.LayoutBlock3Height), true, DrawStyles.SnowBrush);

            byte[] inHc = SulyBanve.ImageCodec.ToPngBytes(anhhc);
            byte[] inHcZoom = SulyBanve.ImageCodec.ToPngBytes(anhZoom);
            ttinhieuhc.PreviewImage = inHc;
            ttinhieuhc.ImageData = inHcZoom;

            // The product connection is released before the working database is opened.
            conn.Close();
            conn.Dispose();

            // Luu datbase file table ke hien thi
            using (OleDbConnection conn1 =Sql_Dal.OleDbConnectionFactory.CreateConnection(DataTables.TordaToDbPath))
            {
                // The insert goes to the working database file DataTables.TordaToDbPath, the same
                // file that the project menus save, replace and clear.
                conn1.Open();
                OleDbTransaction trans = conn1.BeginTransaction();
                try
                {
                    using (OleDbCommand cmd1 = conn1.CreateCommand())
                    {
                        cmd1.Transaction = trans;

                        // Them table keHienthi
                        Sql_Bll.HecuaSqlWriter.SaveHecua(ttinhieuhc, makieuHienthi, 1, 1, cmd1);

                        // The list and the tiles change only after SaveHecua returns, so a failed
                        // insert leaves projectFrames as it was. A new door is appended last, so
                        // the panel is scrolled to the bottom to show it.
                        projectFrames.Add(ttinhieuhc);
                        selectedDoorId = makieuHienthi;

                        this.RefreshProjectPictures();
                        this.HighlightProjectItem(selectedDoorId);

                        this.pnlProject.VerticalScroll.Value = this.pnlProject.VerticalScroll.Maximum;
                        this.scrollPosition = this.pnlProject.VerticalScroll.Maximum;
                        this.pnlProject.AutoScrollPosition = new Point(0, this.scrollPosition);
                    }
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    // Any exception inside the try undoes the insert and shows the exception text.
                    trans.Rollback();
                    MessageDialogs.errorMsgg("Xảy ra lỗi khi lưu Hệ cửa : " + ex.Message);
                }
            }
            this.Cursor = Cursors.Default;
        }

        private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the main window ends the whole application, including any forms it opened.
            Application.Exit();
        }

        /// <summary>
        /// The form has KeyPreview on, so these keys act even while a child control has focus. N
        /// opens a new drawing, Delete removes the selected door, and Left and Right move it one
        /// place earlier or later.
        /// </summary>
        private void MainWindow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.N)
            {
                this.TaoBvmoi_Click();
            }
            if (e.KeyCode == Keys.Delete)
            {
                this.DeleteSelectedFrame();
            }
            if (e.KeyCode == Keys.Left)
            {
                this.MoveFrameForward();
            }
            if (e.KeyCode == Keys.Right)
            {
                this.MoveFrameBack();
            }
        }

        private void MainWindow_KeyUp(object sender, KeyEventArgs e)
        {
        }
        #endregion

        #region Events Menu
        private void menuNewProject_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Tạo công trình mới sẽ xóa toàn bộ hệ cửa trong công trình hiện tại. " +
                "bạn có muốn tiếp tục ?", "Thông báo", 
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // After confirmation, removes the doors from the working database through
                // DeleteHecuaFolderOne, empties projectFrames and redraws. With no doors,
                // positions are refetched and one row of blank tiles is shown.
                try
                {
                    Sql_Bll.HecuaDeleter.DeleteHecuaFolderOne(DataTables.TordaToDbPath);
                    projectFrames = new List<DoorAssembly>();
                    BuildProjectPictures();
                    AttachProjectPictures();
                }
                catch (Exception ex)
                {
                    MessageDialogs.errorMsgg(ex.Message);
                }
            }
        }
        // Them Table file
        private void menuOpenProject_Click(object sender, EventArgs e)
        {
            try
            {
                // ApplyVersionUpdates runs on the chosen file first, and ViewFlags.FlagF being
                // false is taken as success. The working database file is then replaced by a copy
                // of the chosen file, the data is reloaded, LoadingForm runs modally, and the
                // tiles are rebuilt from projectFrames.
                if (this.openProjectDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = this.openProjectDialog.FileName;
                    DatabaseUpgrader.ApplyVersionUpdates(fileName, FrameLevel.Option1);
                    if (ViewFlags.FlagF == false)
                    {
                        // File.Copy without the overwrite flag throws when the target exists, so
                        // the old working file is deleted first. The same step appears before each
                        // copy below.
                        if (File.Exists(DataTables.TordaToDbPath))
                        {
                            File.Delete(DataTables.TordaToDbPath);
                        }
                        File.Copy(fileName, DataTables.TordaToDbPath);

                        // LoadAllData runs after the copy so that cached tables are read from the
                        // new file.
                        DataLoader.LoadAllData();

                        //Cap nhat su dung
                        LoadingForm loadingForm = new LoadingForm();
                        loadingForm.ShowDialog();

                        // load anh len picture
                        this.BuildProjectPictures();
                        this.AttachProjectPictures();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageDialogs.errorMsgg(ex.Message);
            }
        }
        private void menuSaveProject_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.saveProjectDialog.ShowDialog() == DialogResult.OK)
                {
                    if (File.Exists(this.saveProjectDialog.FileName))
                    {
                        File.Delete(this.saveProjectDialog.FileName);
                    }
                    string savePath = this.saveProjectDialog.FileName;
                    File.Copy(DataTables.TordaToDbPath, savePath);
                    // Sets the saved copy's attributes to Normal, clearing flags such as
                    // read-only.
                    File.SetAttributes(savePath, FileAttributes.Normal);
                }
            }
            catch (Exception ex)
            {
                MessageDialogs.errorMsgg(ex.Message);
            }
        }
        private void menuExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        private void menuGasketSummary_Click(object sender, EventArgs e)
        {
            // Summary forms open only when the project has at least one door; otherwise the shared
            // "no doors" warning is shown.
            if (projectFrames.Count > 0)
            {
                this.Cursor = Cursors.WaitCursor;
                B_TabXuatdulieu.GasketSummaryForm formTHtoanbo = new B_TabXuatdulieu.GasketSummaryForm();
                formTHtoanbo.ShowDialog();
                this.Cursor = Cursors.Default;
            }
            else
            {
                MessageDialogs.warning_Congtrinhchuaco_Hecua();
            }
        }
        private void menuMaterialSummary_Click(object sender, EventArgs e)
        {
            if (projectFrames.Count > 0)
            {
                this.Cursor = Cursors.WaitCursor;
                B_TabXuatdulieu.MaterialSummaryForm formTHtoanbo = new B_TabXuatdulieu.MaterialSummaryForm();
                formTHtoanbo.ShowDialog();
                this.Cursor = Cursors.Default;
            }
            else
            {
                MessageDialogs.warning_Congtrinhchuaco_Hecua();
            }
        }
        private void menuSteelSummary_Click(object sender, EventArgs e)
        {
            if (projectFrames.Count > 0)
            {
                this.Cursor = Cursors.WaitCursor;

                // The steel summary reuses ProfileSummaryForm with Mode set to
                // Orientation.Option1; ShowProfileSummary opens the same form with Option0.
                B_TabXuatdulieu.ProfileSummaryForm formTH = new B_TabXuatdulieu.ProfileSummaryForm();
                formTH.Mode = Orientation.Option1;
                formTH.ShowDialog();

                this.Cursor = Cursors.Default;
            }
            else
            {
                MessageDialogs.warning_Congtrinhchuaco_Hecua();
            }
        }
        private void menuGlassDrilling_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Glass drilling needs both a non-empty project and a selected door. Its menu item is
            // enabled only when the constructor's model-version check passes.
            if (projectFrames.Count > 0)
            {
                if (selectedDoorId > 0)
                {
                    B_TabXuatdulieu.ExportDrawingForm form = new B_TabXuatdulieu.ExportDrawingForm();
                    form.ShowDialog();
                }
                else
                {
                    MessageDialogs.errorMsgg("Bạn cần chọn hệ cửa để xuất dự liệu");
                }
            }
            else
            {
                MessageDialogs.warning_Congtrinhchuaco_Hecua();
            }
            this.Cursor = Cursors.Default;
        }
        private void menuQuotation_Click(object sender, EventArgs e)
        {
            // Each menu item and its toolbar button share one Show helper, as do the other summary
            // pairs below.
            this.ShowQuotation();
        }
        private void menuProductionData_Click(object sender, EventArgs e)
        {
            this.ShowProductionData();
        }
        private void menuProfileSummary_Click(object sender, EventArgs e)
        {
            this.ShowProfileSummary();
        }
        private void menuGlassSummary_Click(object sender, EventArgs e)
        {
            this.ShowGlassSummary();
        }
        private void menuAccessorySummary_Click(object sender, EventArgs e)
        {
            this.ShowAccessorySummary();
        }
        private void menuDrawingSummary_Click(object sender, EventArgs e)
        {
            this.ShowDrawingSummary();
        }
        private void menuCompanyInfo_Click(object sender, EventArgs e)
        {
            B_TabCaidat.CompanyInfoForm formttdoanhnghiep = new B_TabCaidat.CompanyInfoForm();
            formttdoanhnghiep.ShowDialog();
        }
        private void menuProjectInfo_Click(object sender, EventArgs e)
        {
            B_TabCaidat.ProjectSettingsForm formttcongtrinh = new B_TabCaidat.ProjectSettingsForm();
            formttcongtrinh.ShowDialog();
        }
        /// <summary>
        /// Replaces the working database with a chosen file and restarts. Confirmation is asked
        /// only when the project holds doors. The file is version-updated with FrameLevel.Option2,
        /// DataCopyForm runs with its path, and the working file is overwritten. The success notice
        /// appears only for an empty project before the restart.
        /// </summary>
        private void menuChangeDatabase_Click(object sender, EventArgs e)
        {
            if (projectFrames.Count > 0)
            {
                if (MessageBox.Show("Khi đổi database chương trình sẽ xóa hệ cửa trong công trình hiện tại và khởi động lại,"
                    + " bạn có muốn tiếp tục không ! ", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                 != DialogResult.Yes)
                {
                    return;
                }
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if(this.openDatabaseDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = this.openDatabaseDialog.FileName;
                    DatabaseUpgrader.ApplyVersionUpdates(fileName, FrameLevel.Option2);

                    if (ViewFlags.FlagF == false)
                    {
                        B_Admin.DataCopyForm formconfig = new B_Admin.DataCopyForm();
                        formconfig.duongdan_dulieuDb = fileName;
                        formconfig.ShowDialog();

                        if (File.Exists(DataTables.TordaToDbPath))
                        {
                            File.Delete(DataTables.TordaToDbPath);
                        }
                        File.Copy(fileName, DataTables.TordaToDbPath);
                        if (projectFrames.Count == 0)
                        {
                            MessageDialogs.ThaotacThanhcong( "Đổi database thành công ! Phần mềm sẽ khởi động lại");
                        }
                        // Application.Restart starts a new instance and closes this one.
                        // Environment.Exit(0) then ends the process at once, so no code after it
                        // runs.
                        Application.Restart();
                        System.Environment.Exit(0);  
                    }
                    else
                    {
                        // FlagF is reset here so the next import does not see a stale failure.
                        ViewFlags.FlagF = false;
                        MessageDialogs.errorMsgg("Lỗi update currVersionDB.");
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageDialogs.errorMsgg(ex.Message);
            }
        }

        private void menuDoorLeafParams_Click(object sender, EventArgs e)
        {
            // This and the following settings handlers each open a new modal form. They do not
            // reload data or redraw tiles after the form closes.
            B_TabCaidat.DoorLeafSettingsForm formcaidathc = new B_TabCaidat.DoorLeafSettingsForm();
            formcaidathc.ShowDialog();
        }
        private void menuFrameParams_Click(object sender, EventArgs e)
        {
            B_TabCaidat.FrameSettingsForm formcaidathc = new B_TabCaidat.FrameSettingsForm();
            formcaidathc.ShowDialog();
        }
        private void menuAccessorySetParams_Click(object sender, EventArgs e)
        {
            B_TabCaidat.AccessorySetForm formcaidathc = new B_TabCaidat.AccessorySetForm();
            formcaidathc.ShowDialog();
        }
        private void menuProfileParams_Click(object sender, EventArgs e)
        {
            B_TabCaidat.ProfileSettingsForm2 formcaidathc = new B_TabCaidat.ProfileSettingsForm2();
            formcaidathc.ShowDialog();
        }
        private void menuSteelParams_Click(object sender, EventArgs e)
        {
            B_TabCaidat.ProfileSettingsForm formcaidathc = new B_TabCaidat.ProfileSettingsForm();
            formcaidathc.ShowDialog();
        }

        private void menuGlassSettings_Click(object sender, EventArgs e)
        {
            B_TabCaidat.GlassSettingsForm formcaidatVatlieu = new B_TabCaidat.GlassSettingsForm();
            formcaidatVatlieu.ShowDialog();
        }
        private void menuAccessorySettings_Click(object sender, EventArgs e)
        {
            B_TabCaidat.AccessoryPriceForm formcaidat = new B_TabCaidat.AccessoryPriceForm();
            formcaidat.ShowDialog();
        }
        private void menuPartSettings_Click(object sender, EventArgs e)
        {
            B_TabCaidat.PartSettingsForm formcaidatVatlieu = new B_TabCaidat.PartSettingsForm();
            formcaidatVatlieu.ShowDialog();
        }
        private void menuBracketSettings_Click(object sender, EventArgs e)
        {
            B_TabCaidat.ShelfSettingsForm formcaidatVatlieu = new B_TabCaidat.ShelfSettingsForm();
            formcaidatVatlieu.ShowDialog();
        }
        
        private void menuBlankLength_Click(object sender, EventArgs e)
        {
            B_TabCaidat.BlankLengthForm formcaidatphoi = new B_TabCaidat.BlankLengthForm();
            formcaidatphoi.ShowDialog();
        }
        private void menuMaterialPrices_Click(object sender, EventArgs e)
        {
            B_TabCaidat.MaterialPriceForm formcaidategia = new B_TabCaidat.MaterialPriceForm();
            formcaidategia.ShowDialog();
        }
        
        private void menuSyncOldData_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (this.openDatabaseDialog.ShowDialog() == DialogResult.OK)
                {
                    // The chosen path is stored in pendingDatabasePath before the file is
                    // version-updated with FrameLevel.Option3 and OldDataSyncForm opens. Cached
                    // data is reloaded only when ViewFlags.FlagG is false after the form closes; a
                    // failed update is reported and FlagF reset.
                    pendingDatabasePath = this.openDatabaseDialog.FileName;
                    DatabaseUpgrader.ApplyVersionUpdates(pendingDatabasePath, FrameLevel.Option3);

                    if (ViewFlags.FlagF == false)
                    {
                        B_TabCaidat.OldDataSyncForm dbManager = new B_TabCaidat.OldDataSyncForm();
                        dbManager.ShowDialog();

                        //Update du lieu mau
                        if (ViewFlags.FlagG == false)
                        {
                            DataLoader.LoadAllData();
                        }
                    }
                    else
                    {
                        MessageDialogs.errorMsgg("Lỗi update currVersionDB.");
                        ViewFlags.FlagF = false;
                    }

                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                MessageDialogs.errorMsgg(ex.Message);
            }
        }
        private void menuAddAluminumSystem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The import handlers share one pattern. They choose a database file, version-update
            // it with FrameLevel.Option3, open the import form on that path, and reload when
            // ViewFlags.FlagE is still false after the form closes. This one also rebuilds the
            // library and confirms; when FlagE is set, it clears the flag and returns without
            // reloading.
            if (this.openDatabaseDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = this.openDatabaseDialog.FileName;
                DatabaseUpgrader.ApplyVersionUpdates(fileName, FrameLevel.Option3);

                if (ViewFlags.FlagF == false)
                {
                    B_TabCaidat.AluminumDoorImportForm fharluminiumtHem = new B_TabCaidat.AluminumDoorImportForm();
                    fharluminiumtHem.DatabasePath = fileName;
                    fharluminiumtHem.ShowDialog();

                    if(ViewFlags.FlagE== false)
                    {
                        DataLoader.LoadAllData();
                        InitLibrary();
                        MessageDialogs.ShowNotice("Bạn vừa thêm thành công hệ nhôm mới !");
                    }
                    else
                    {
                        ViewFlags.FlagE = false;
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }
                else
                {
                    MessageDialogs.errorMsgg("Lỗi update currVersionDB.");
                    ViewFlags.FlagF = false;
                }
            }
            this.Cursor = Cursors.Default;
        }
        private void menuAddFrame_Click(object sender, EventArgs e)
        {
            // Same pattern: on success, both the cached data and the library are reloaded.
            if (this.openDatabaseDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = this.openDatabaseDialog.FileName;
                DatabaseUpgrader.ApplyVersionUpdates(fileName, FrameLevel.Option3);

                if (ViewFlags.FlagF == false)
                {
                    B_TabCaidat.FrameImportForm add_khungbaoFHAR = new B_TabCaidat.FrameImportForm();
                    add_khungbaoFHAR.SourceConnectionString = fileName;
                    add_khungbaoFHAR.ShowDialog();

                    if (ViewFlags.FlagE == false)
                    {
                        DataLoader.LoadAllData();
                        InitLibrary();
                    }
                }
                else
                {
                    MessageDialogs.errorMsgg("Lỗi update currVersionDB.");
                    ViewFlags.FlagF = false;
                }
            }
        }
        private void menuAddDoorLeaf_Click(object sender, EventArgs e)
        {
            if (this.openDatabaseDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = this.openDatabaseDialog.FileName;
                DatabaseUpgrader.ApplyVersionUpdates(fileName, FrameLevel.Option3);

                if (ViewFlags.FlagF == false)
                {
                    B_TabCaidat.DoorSetImportForm add_canhcua = new B_TabCaidat.DoorSetImportForm();
                    add_canhcua.SourceConnectionString = fileName;
                    add_canhcua.ShowDialog();

                    if (ViewFlags.FlagE == false)
                    {
                        DataLoader.LoadAllData();
                        InitLibrary();
                    }
                }
                else
                {
                    MessageDialogs.errorMsgg("Lỗi update currVersionDB.");
                    ViewFlags.FlagF = false;
                }
            }
        }
        private void menuAddProfile_Click(object sender, EventArgs e)
        {
            // Same pattern, but only the cached data is reloaded; the library panel is not rebuilt
            // after adding profiles.
            if (this.openDatabaseDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = this.openDatabaseDialog.FileName;
                DatabaseUpgrader.ApplyVersionUpdates(fileName, FrameLevel.Option3);

                if (ViewFlags.FlagF == false)
                {
                    B_TabCaidat.ProfileManagerForm frmAddprofile = new B_TabCaidat.ProfileManagerForm();
                    frmAddprofile.ConnectionString = fileName;
                    frmAddprofile.ShowDialog();

                    if (ViewFlags.FlagE == false)
                    {
                        DataLoader.LoadAllData();
                    }
                }
                else
                {
                    MessageDialogs.errorMsgg("Lỗi update currVersionDB.");
                    ViewFlags.FlagF = false;
                }
            }
        }
        private void menuSaveDatabase_Click(object sender, EventArgs e)
        {
            // Exports the working database without its doors. It is copied to ColorDataDbPath,
            // every door is deleted from the copy, and the copy is compacted; DatabaseSaveForm
            // then runs, and the stripped copy is written to the path chosen in the save dialog.
            // The working file itself is not changed.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (File.Exists(DataTables.ColorDataDbPath))
                {
                    File.Delete(DataTables.ColorDataDbPath);
                }
                File.Copy(DataTables.TordaToDbPath, DataTables.ColorDataDbPath);
                Sql_Bll.HecuaDeleter.DeleteAllHecua(DataTables.ColorDataDbPath);
                CompactDatabase(DataTables.ColorDataDbPath);

                B_TabCaidat.DatabaseSaveForm saveForm = new B_TabCaidat.DatabaseSaveForm();
                saveForm.ShowDialog();

                // lucua file .dbdo
                if (this.saveDatabaseDialog.ShowDialog() == DialogResult.OK)
                {
                    if (File.Exists(this.saveDatabaseDialog.FileName))
                    {
                        File.Delete(this.saveDatabaseDialog.FileName);
                    }
                    string savePath = this.saveDatabaseDialog.FileName;
                    File.Copy(DataTables.ColorDataDbPath, savePath);
                }
            }
            catch (Exception ex)
            {
                MessageDialogs.errorMsgg(ex.Message);
            }
            this.Cursor = Cursors.Default;
        }

        private void menuToggleLibrary_Click(object sender, EventArgs e)
        {
            // Hiding sets the library column to 0 width and lays out the project in 6 columns;
            // showing restores 25% of the screen width and 5 columns. Positions are always
            // refetched here because the cache check in BuildProjectPictures compares only counts,
            // not column counts.
            if (this.libraryVisible == true)
            {
                this.mainLayout.ColumnStyles[1].Width = 0;
                this.libraryVisible = false;
                this.projectPositions = Api.ServerApi.FetchRecordList(
                        ProjectSettings.ClientKey, ProjectSettings.SettingTextC, 6, PanelSizes.LargeIconWidth, PanelSizes.LargeIconHeight, 
                        projectFrames.Count, ProjectSettings.ProductCodeA);

                this.RefreshProjectPictures();
            }
            else
            {
                this.mainLayout.ColumnStyles[1].Width = screenWidth * 0.25f;
                this.libraryVisible = true;
                this.projectPositions = Api.ServerApi.FetchRecordList(
                        ProjectSettings.ClientKey, ProjectSettings.SettingTextC, 5, PanelSizes.LargeIconWidth, PanelSizes.LargeIconHeight, 
                        projectFrames.Count, ProjectSettings.ProductCodeA);

                this.RefreshProjectPictures();
            }
        }

        private void menuSaveToLibrary_Click(object sender, EventArgs e)
        {
            B_TabThuvien.DoorTypeSaveForm saveForm = new B_TabThuvien.DoorTypeSaveForm();
            // DoorTypeSaveForm gets SaveToLibrary as its SaveHandler and calls it with a category
            // and a code.
            saveForm.SaveHandler = new luuthuvienmau_Delegate(this.SaveToLibrary);
            saveForm.ShowDialog();
        }
        private void SaveToLibrary(int category, string code)
        {
            // Writes a copy of the selected project door as a library sample. It takes a fresh id
            // from NextIdFromCommand inside the same transaction, uses the form's code and
            // category, and copies every other field from the source door. Nothing happens when no
            // door is selected; failures roll back and show the exception text.
            this.Cursor = Cursors.WaitCursor;
            if (selectedDoorId > 0)
            {
                // Tim thong tin cua tu thong tin sx
                DoorAssembly source = null;
                // The loop does not break, so the last door whose Number matches is the one
                // copied.
                foreach (var c in projectFrames)
                {
                    if ( c .Number== selectedDoorId)
                    {
                        source = c;
                    }
                }

                // Luu database file tempatte
                using (OleDbConnection conn11 =Sql_Dal.OleDbConnectionFactory.CreateConnection(DataTables.TordaToDbPath))
                {
                    conn11.Open();
                    OleDbTransaction trans = conn11.BeginTransaction();
                    try
                    {
                        using (OleDbCommand cmd11 = conn11.CreateCommand())
                        {
                            cmd11.Transaction = trans;

                            // Them table hesoKieuhc
                            int newId = Sql_Bll.NextIdProvider.NextIdFromCommand(cmd11);
                            // The new id serves both as the DoorAssembly id and as SaveHecua's key
                            // argument. The middle arguments are 1, 2 here, where
                            // pnlProject_DragDrop passes 1, 1. The library panel is not rebuilt in
                            // this method.
                            Sql_Bll.HecuaSqlWriter.SaveHecua(
                                new DoorAssembly(newId, code, source.Index, source.Width,
                                source.Height, source.OffsetX, source.OffsetY, source.Comment,
                                source.PreviewImage,
                                category,
                                source.LeafVariant,
                                source.ImageData,
                                source.Leaves, source.Panels, source.Trims),
                                newId,
                                1, 2,
                                cmd11);
                        }
                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        MessageDialogs.errorMsgg("Xảy ra lỗi khi lưu Hệ cửa : " + ex.Message);
                    }
                }
            }
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region Events huong dan
        // Hien thanh menu cua nguoi dung
        private void InitLibrary()
        {
            // The small tile is 32% of the library column minus 2. For a 1920 screen that is
            // (int)(480 * 0.32 - 2) = 151, with a drawing of (int)(0.75 * 151) = 113 inside.
            PanelSizes.SmallIconWidth = (int)((screenWidth * 0.25f) * 0.32f - 2);
            PanelSizes.SmallIconHeight = PanelSizes.SmallIconWidth;

            DoorLayoutSizes.LayoutBlock2Width = (int)(0.75f * PanelSizes.SmallIconWidth);
            DoorLayoutSizes.LayoutBlock2Height = DoorLayoutSizes.LayoutBlock2Width;

            // hien thi ban ve trong combo
            DataTable tb = DataTables.Table06;
            this.cmbDoorType.DisplayMember = "tenkieuhc";
            this.cmbDoorType.ValueMember = "makieuhc";
            // Setting DataSource and SelectedIndex raises SelectedIndexChanged, which sets
            // doorTypeId from the row and rebuilds the library. The lines after it then force type
            // 1 and rebuild again, so the panel starts on type 1 whatever the first row holds.
            this.cmbDoorType.DataSource = tb;
            this.cmbDoorType.SelectedIndex = 0;
            doorTypeId = 1;

            this.RefreshLibraryPictures();
        }

        // Goi trang web
        private void menuUserGuide_Click(object sender, EventArgs e)
        {
            // Passes a fixed web address to Process.Start, which opens it through the shell's
            // default handler. The online-help item uses the same address.
            System.Diagnostics.Process.Start("http://www.doorsoftware.example");
        }
        private void menuOnlineHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.doorsoftware.example");
        }

        // Kiem tra tinh trang ban quyen
        private void menuLicenseStatus_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // When ProjectSettings.IsActivated is false, the text from
            // ProjectSettings.ApiClient._10802506 is first passed through
            // GeometryHelper.ConvertDefaultToUtf8; otherwise it is shown unchanged.
            if (ProjectSettings.IsActivated == false)
            {
                MessageDialogs.ShowNotice(GeometryHelper.ConvertDefaultToUtf8(ProjectSettings.ApiClient._10802506));
            }
            else
            {
                MessageDialogs.ShowNotice(ProjectSettings.ApiClient._10802506);
            }
            this.Cursor = Cursors.Default;
        }

        private void menuUpdate_Click(object sender, EventArgs e)
        {
            B_TabTrogiup.VersionInfoForm frmupdate = new B_TabTrogiup.VersionInfoForm();
            frmupdate.ShowDialog();
        }
        #endregion

        #region Events Admin
        private void menuAdminChangeData_Click(object sender, EventArgs e)
        {
            // Works like menuChangeDatabase_Click but without a version update. DataCopyForm runs
            // on the chosen file, and ViewFlags.FlagD being false leads to a restart. The working
            // database file is not copied over here.
            if (projectFrames.Count > 0)
            {
                if (MessageBox.Show("Khi đổi database chương trình sẽ xóa hệ cửa trong công trình hiện tại và khởi động lại,"
                        + " bạn có muốn tiếp tục không ! ", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                    != DialogResult.Yes)
                {
                    return;
                }
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (this.openDatabaseDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = this.openDatabaseDialog.FileName;
                    B_Admin.DataCopyForm copyForm = new B_Admin.DataCopyForm();
                    copyForm.duongdan_dulieuDb = fileName;
                    copyForm.ShowDialog();
                    
                    if (ViewFlags.FlagD == false)
                    {
                        if (projectFrames.Count == 0)
                        {
                            MessageDialogs.ThaotacThanhcong( "Đổi thanh profile thành công ! Phần mềm sẽ khởi động lại");
                        }
                        Application.Restart();
                        System.Environment.Exit(0);
                    }
                    else
                    {
                        ViewFlags.FlagD = false;
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                MessageDialogs.errorMsgg(ex.Message);
            }
        }

        // Cap nhat so lieu mẫu co the ko chay khac nha pc
        void menuAdminUpdateValues_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Runs one fixed UPDATE on the working database, setting chomkhung4 to 6 on every row
            // of N_danhsachbocua, with no WHERE clause and no confirmation.
            Sql_Dal.OleDbDataAccess.ExecuteInTransaction("UPDATE N_danhsachbocua SET chomkhung4 = 6", DataTables.TordaToDbPath);
            this.Cursor = Cursors.Default;
        }
        private void menuAdminEditFrames_Click(object sender, EventArgs e)
        {
            B_Admin.FrameManagerForm formSuachuoi = new B_Admin.FrameManagerForm();
            formSuachuoi.ShowDialog();
        }
        private void menuAdminEditLeaves_Click(object sender, EventArgs e)
        {
            B_Admin.ButtonItemForm formSuachuoi = new B_Admin.ButtonItemForm();
            formSuachuoi.ShowDialog();
        }

        void menuAdminResetIds_Click(object sender, System.EventArgs e)
        {
            // Compacts the working database in place through CompactDatabase.
            CompactDatabase(DataTables.TordaToDbPath);
        }

        void menuAdminRestart_Click(object sender, System.EventArgs e)
        {
            Application.Restart();
            System.Environment.Exit(0);
        }

        private void menuAdminCheckApi_Click(object sender, EventArgs e)
        {
            // Shows ProjectSettings.ProductCodeA, the same value passed to FetchRecordList for the
            // tile layout.
            MessageDialogs.ShowNotice(ProjectSettings.ProductCodeA);
        }

        public static void CompactDatabase(string databasePath)
        {
            // Compacts a Jet database through JRO. The source is compacted into a randomly named
            // file with the same extension in the same folder; that file is copied over the
            // original and then deleted. Engine Type=5 writes the result in the Jet 4 format, and
            // the same password goes into both connection strings.
            string password = "YOUR_DATABASE_PASSWORD";
            string tempPath = Path.Combine(Path.GetDirectoryName(databasePath), Path.GetRandomFileName() + Path.GetExtension(databasePath));
            JRO.JetEngine engine = new JRO.JetEngine();
            try
            {
                string source = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + databasePath + ";Jet OLEDB:Database Password=" + password;
                string destination = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + tempPath + ";Jet OLEDB:Database Password=" + password + ";Jet OLEDB:Engine Type=5";
                engine.CompactDatabase(source, destination);
                File.Copy(tempPath, databasePath, true);
                File.Delete(tempPath);
            }
            catch (Exception ex)
            {
                // When compaction throws, the original file has not been touched and only the
                // error text is shown.
                MessageDialogs.ShowNotice(ex.Message);
            }
        }
        #endregion

        #region Toolstip
        
        private void btnNewDrawing_Click(object sender, EventArgs e)
        {
            this.TaoBvmoi_Click();
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The toolbar and context-menu edit path. It behaves like double-clicking a tile but
            // uses the current selectedDoorId, with separate warnings for no doors and no
            // selection.
            if (projectFrames.Count > 0)
            {
                if (selectedDoorId > 0)
                {
                    this.scrollPosition = this.pnlProject.VerticalScroll.Value;
                    this.Cursor = Cursors.WaitCursor;
                    currentMode = Flag.On;
                    ModelState.FormState = new MainFormHost();
                    ModelState.FormState.HideForm = new HideFormDelegate(this.OnEditorVisibilityChanged);
                    ModelState.FormState.LoadAnhHc = new LoadAnhHc_Delegate(this.RefreshProjectPictures);
                    ModelState.FormState.ShowDialog();

                    this.HighlightProjectItem(selectedDoorId);
                    this.pnlProject.VerticalScroll.Value = this.scrollPosition;
                    this.pnlProject.AutoScrollPosition = new Point(0, this.scrollPosition);
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    MessageDialogs.warningMsgg("Bạn chưa chọn hệ cửa để sửa. Vui lòng chọn hệ cửa trước khi chọn sửa !");
                }
            }
            else
            {
                MessageDialogs.warning_Congtrinhchuaco_Hecua();
            }
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.DeleteSelectedFrame();
        }
        private void btnMoveForward_Click(object sender, EventArgs e)
        {
            this.MoveFrameForward();
        }
        private void btnMoveBack_Click(object sender, EventArgs e)
        {
            this.MoveFrameBack();
        }
        private void btnProductionData_Click(object sender, EventArgs e)
        {
            this.ShowProductionData();
        }
        private void btnQuotation_Click(object sender, EventArgs e)
        {
            this.ShowQuotation();
        }
        private void btnProfileSummary_Click(object sender, EventArgs e)
        {
            this.ShowProfileSummary();
        }
        private void btnGlassSummary_Click(object sender, EventArgs e)
        {
            this.ShowGlassSummary();
        }
        private void btnAccessorySummary_Click(object sender, EventArgs e)
        {
            this.ShowAccessorySummary();
        }
        private void btnDrawingSummary_Click(object sender, EventArgs e)
        {
            this.ShowDrawingSummary();
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Application.Exit closes the forms, and Environment.Exit(0) then ends the process
            // without waiting.
            Application.Exit();
            System.Environment.Exit(0);
        }
        #endregion

        #region Ham phu tro
        // Tao ban ve moi
        private void TaoBvmoi_Click()
        {
            // Opens the editor in new-drawing mode with the same callbacks as editing. Afterwards
            // it highlights whatever selectedDoorId holds and scrolls to the bottom, where tiles
            // for newly appended doors appear.
            currentMode = Flag.Off;
            ModelState.FormState = new MainFormHost();
            ModelState.FormState.HideForm = new HideFormDelegate(this.OnEditorVisibilityChanged);
            ModelState.FormState.LoadAnhHc = new LoadAnhHc_Delegate(this.RefreshProjectPictures);
            ModelState.FormState.ShowDialog();

            this.HighlightProjectItem(selectedDoorId);
            this.pnlProject.VerticalScroll.Value = this.pnlProject.VerticalScroll.Maximum;
            this.scrollPosition = this.pnlProject.VerticalScroll.Maximum;
            this.pnlProject.AutoScrollPosition = new Point(0, this.scrollPosition);
        }

        // Xoa ban hien thi hien tai
        private void DeleteSelectedFrame()
        {
            this.Cursor = Cursors.WaitCursor;
            if (projectFrames.Count > 0)
            {
                // Works out which door to select after the delete: the second door when the first
                // is deleted, otherwise the one just before it. With Numbers 3, 5, 8, deleting 3
                // selects 5 and deleting 8 also selects 5. Deleting the only door, or a number not
                // in the list, leaves 0, and the code in the prompt stays empty.
                int ma1 = selectedDoorId;
                int mahienk = 0;
                string kihieu = "";

                if (ma1 == projectFrames[0].Number)
                {
                    kihieu = projectFrames[0].Code;
                    if (projectFrames.Count > 1)
                    {
                        mahienk = projectFrames[1].Number;
                    }
                }
                else
                {
                    for (int i = 1; i < projectFrames.Count; i++)
                    {
                        if (projectFrames[i].Number== ma1)
                        {
                            kihieu = projectFrames[i].Code;
                            mahienk = projectFrames[i - 1].Number;
                            break;
                        }
                    }
                }
                try
                {
                    if (MessageBox.Show("Bạn có thực sự muốn xóa hệ cửa có kí hiệu :  " + kihieu, "Thông báo ",
                       MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The database row is deleted first. If that throws, the list and tiles
                        // are left alone and the "cannot delete" message is shown.
                        Sql_Bll.HecuaDeleter.DeleteHecuaById(selectedDoorId, DataTables.TordaToDbPath);

                        //Xoa thon ke hien thi
                        foreach (DoorAssembly frame in projectFrames)
                        {
                            // Removing inside foreach works only because the loop breaks right
                            // after; continuing would make the enumerator throw.
                            if (frame.Number == selectedDoorId)
                            {
                                projectFrames.Remove(frame);
                                break;
                            }
                        }
                        // The neighbour is highlighted and becomes the selection, and the last
                        // saved scroll offset is restored.
                        this.RefreshProjectPictures();
                        this.HighlightProjectItem(mahienk);
                        selectedDoorId = mahienk;

                        this.pnlProject.VerticalScroll.Value = this.scrollPosition;
                        this.pnlProject.AutoScrollPosition = new Point(0, this.scrollPosition);
                    }
                }
                catch (Exception)
                {
                    MessageDialogs.errorMsgg("Bạn không thể xóa Hệ cửa này :  " + kihieu);
                }
            }
            else
            {
                MessageDialogs.warning_Congtrinhchuaco_Hecua();
            }
            this.Cursor = Cursors.Default;
        }
        private void MoveFrameForward()
        {
            this.Cursor = Cursors.WaitCursor;
            if (projectFrames.Count > 0)
            {
                if (selectedDoorId > 0)
                {
                    // Swaps the selected door with the one before it by exchanging their Numbers.
                    // Example with Numbers 3, 5, 8 and 5 selected: tungma is 3, so in the database
                    // 3 becomes the temporary id, 5 becomes 3, and the temporary id becomes 5. In
                    // the list the two Numbers are swapped and the list is re-sorted, and the
                    // selection follows the moved door to 3. The first door cannot move forward,
                    // and nothing happens with no selection.
                    int ma1 = selectedDoorId;
                    int tungma = 0;
                    if (ma1 == projectFrames[0].Number)
                    {
                        MessageDialogs.warningMsgg(projectFrames[0].Code
                            + " : Là hệ của đầu tiên vì vậy không thể chuyển nên trước ! :");
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    else
                    {
                        for (int i = 1; i < projectFrames.Count; i++)
                        {
                            if (projectFrames[i].Number == ma1)
                            {
                                tungma = projectFrames[i - 1].Number;
                                break;
                            }
                        }
                    }

                    // Sua database
                    // The temporary id is taken over every door, library samples included, so it is free.
                    int tempId = Sql_Bll.NextIdProvider.NextIdByQuery(Visibility.Option0, Sql_Dal.OleDbConnectionFactory.CreateConnection(DataTables.TordaToDbPath));
                    using (OleDbConnection conn = Sql_Dal.OleDbConnectionFactory.CreateConnection(DataTables.TordaToDbPath))
                    {
                        conn.Open();
                        OleDbTransaction trans = conn.BeginTransaction();
                        try
                        {
                            using (OleDbCommand cmd1 = conn.CreateCommand())
                            {
                                cmd1.Transaction = trans;
                                // The three renames go through tempId so that no two doors share a
                                // number at any step. They commit or roll back together; on
                                // rollback the list is untouched and the method returns.
                                Sql_Bll.HecuaSqlUpdater.UpdateHecuaCode(tungma, tempId, cmd1);
                                Sql_Bll.HecuaSqlUpdater.UpdateHecuaCode(ma1, tungma, cmd1);
                                Sql_Bll.HecuaSqlUpdater.UpdateHecuaCode(tempId, ma1, cmd1);
                            }
                            trans.Commit();
                        }
                        catch (Exception ex)
                        {
                            trans.Rollback();
                            MessageDialogs.errorUpdateDatabase(ex.Message);
                            this.Cursor = Cursors.Default;
                            return;
                        }
                    }

                    //Luu lai list
                    int index = 0;
                    // Only properties of the two items change, so the enumeration stays valid; the
                    // break stops it once the swap is done.
                    foreach (DoorAssembly frame in projectFrames)
                    {
                        if (frame.Number == selectedDoorId)
                        {
                            projectFrames[index].Number = tungma;
                            projectFrames[index-1].Number = ma1;

                            break;
                        }
                        index += 1;
                    }
                    // Re-sorting by Number puts the two doors in their new order, since tiles are
                    // drawn in list order.
                    projectFrames = projectFrames.OrderBy(o => o.Number).ToList();

                    selectedDoorId = tungma;
                    this.RefreshProjectPictures();
                    this.HighlightProjectItem(selectedDoorId);
                    this.pnlProject.VerticalScroll.Value = this.scrollPosition;
                    this.pnlProject.AutoScrollPosition = new Point(0, this.scrollPosition);
                }
            }
            else
            {
                MessageDialogs.warning_Congtrinhchuaco_Hecua();
            }
            this.Cursor = Cursors.Default;
        }
        private void MoveFrameBack()
        {
            this.Cursor = Cursors.WaitCursor;
            if (projectFrames.Count > 0)
            {
                if (selectedDoorId > 0)
                {
                    // Mirrors MoveFrameForward using the next door. With 3, 5, 8 and 5 selected,
                    // tungma is 8, the two doors swap Numbers to 8 and 5, and after sorting the
                    // moved door comes last and is selected as 8. The last door cannot move back.
                    int ma1 = selectedDoorId;
                    int tungma = 0;
                    if (ma1 == projectFrames[projectFrames.Count - 1].Number)
                    {
                        MessageDialogs.warningMsgg(projectFrames[projectFrames.Count - 1].Code
                            + " : Là hệ của cuối vì vậy không thể chuyển về phía sau ! :");
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    else
                    {
                        for (int i = 0; i < projectFrames.Count - 1; i++)
                        {
                            if (projectFrames[i].Number == ma1)
                            {
                                tungma = projectFrames[i + 1].Number;
                                break;
                            }
                        }
                    }

                    // Sua database
                    // The temporary id is taken over every door, library samples included, so it is free.
                    int tempId = Sql_Bll.NextIdProvider.NextIdByQuery(Visibility.Option0, Sql_Dal.OleDbConnectionFactory.CreateConnection(DataTables.TordaToDbPath));
                    using (OleDbConnection conn =Sql_Dal.OleDbConnectionFactory.CreateConnection(DataTables.TordaToDbPath))
                    {
                        conn.Open();
                        OleDbTransaction trans = conn.BeginTransaction();
                        try
                        {
                            using (OleDbCommand cmd1 = conn.CreateCommand())
                            {
                                cmd1.Transaction = trans;
                                // The same three-step rename through tempId as in
                                // MoveFrameForward.
                                Sql_Bll.HecuaSqlUpdater.UpdateHecuaCode(tungma, tempId, cmd1);
                                Sql_Bll.HecuaSqlUpdater.UpdateHecuaCode(ma1, tungma, cmd1);
                                Sql_Bll.HecuaSqlUpdater.UpdateHecuaCode(tempId, ma1, cmd1);
                            }
                            trans.Commit();
                        }
                        catch (Exception ex)
                        {
                            trans.Rollback();
                            MessageDialogs.errorUpdateDatabase(ex.Message);
                            this.Cursor = Cursors.Default;
                            return;
                        }
                    }

                    //Luu lai list
                    int index = 0;
                    foreach (DoorAssembly frame in projectFrames)
                    {
                        if (frame.Number == selectedDoorId)
                        {
                            projectFrames[index].Number = tungma;
                            projectFrames[index + 1].Number = ma1;
                            break;
                        }
                        index += 1;
                    }
                    projectFrames = projectFrames.OrderBy(o => o.Number).ToList();

                    selectedDoorId = tungma;
                    this.RefreshProjectPictures();
                    this.HighlightProjectItem(selectedDoorId);
                    this.pnlProject.VerticalScroll.Value = this.scrollPosition;
                    this.pnlProject.AutoScrollPosition = new Point(0, this.scrollPosition);
                }
            }
            else
            {
                MessageDialogs.warning_Congtrinhchuaco_Hecua();
            }
            this.Cursor = Cursors.Default;
        }
        private void ShowProductionData()
        {
            this.Cursor = Cursors.WaitCursor;
            // Production data export needs a selected door as well as a non-empty project, like
            // glass drilling.
            if (projectFrames.Count > 0)
            {
                if (selectedDoorId > 0)
                {
                    B_TabXuatdulieu.ExcelExportForm form = new B_TabXuatdulieu.ExcelExportForm();
                    form.ShowDialog();
                }
                else
                {
                    MessageDialogs.errorMsgg("Bạn cần chọn hệ cửa để xuất dự liệu");
                }
            }
            else
            {
                MessageDialogs.warning_Congtrinhchuaco_Hecua();
            }
            this.Cursor = Cursors.Default;
        }
        private void ShowQuotation()
        {
            if (projectFrames.Count > 0)
            {
                B_TabXuatdulieu.QuotationForm nhom3 = new B_TabXuatdulieu.QuotationForm();
                nhom3.ShowDialog();
            }
            else
            {
                MessageDialogs.warning_Congtrinhchuaco_Hecua();
            }
        }
        private void ShowProfileSummary()
        {
            if (projectFrames.Count > 0)
            {
                this.Cursor = Cursors.WaitCursor;
                // The form is stored in exportFormInstance before it is shown, so the static field
                // refers to it while it runs.
                exportFormInstance = new B_TabXuatdulieu.ProfileSummaryForm();
                exportFormInstance.Mode = Orientation.Option0;
                exportFormInstance.ShowDialog();

                this.Cursor = Cursors.Default;
            }
            else
            {
                MessageDialogs.warning_Congtrinhchuaco_Hecua();
            }
        }
        private void ShowGlassSummary()  
        {
            if (projectFrames.Count > 0)
            {
                this.Cursor = Cursors.WaitCursor;
                B_TabXuatdulieu.GlassSummaryForm glassForm = new B_TabXuatdulieu.GlassSummaryForm();
                glassForm.ShowDialog();
                this.Cursor = Cursors.Default;
            }
            else
            {
                MessageDialogs.warning_Congtrinhchuaco_Hecua();
            }
        }
        private void ShowAccessorySummary()
        {
            if (projectFrames.Count > 0)
            {
                this.Cursor = Cursors.WaitCursor;
                B_TabXuatdulieu.AccessorySummaryForm accessoryForm = new B_TabXuatdulieu.AccessorySummaryForm();
                accessoryForm.ShowDialog();
                this.Cursor = Cursors.Default;
            }
            else
            {
                MessageDialogs.warning_Congtrinhchuaco_Hecua();
            }
        }
        private void ShowDrawingSummary()
        {
            if (projectFrames.Count > 0)
            {
                this.Cursor = Cursors.WaitCursor;
                
                B_TabXuatdulieu.DrawingSummaryExportForm formss = new B_TabXuatdulieu.DrawingSummaryExportForm();
                formss.ShowDialog();

                this.Cursor = Cursors.Default;
            }
            else
            {
                MessageDialogs.warning_Congtrinhchuaco_Hecua();
            }
        }
        #endregion

        #region Tam thu vien
        private void RefreshLibraryPictures()
        {
            // Rebuilds the library tiles for doorTypeId. It is called on a type change, after a
            // delete, and from InitLibrary.
            this.BuildLibraryPictures();
            this.AttachLibraryPictures();
        }

        private void BuildLibraryPictures()
        {
            // Queries the samples of the current type and lays them out three per row, following
            // the project panel's rules: a drawn tile for each table row and blank fillers up to
            // the end of the last row.
            this.pnlLibrary.Controls.Clear();

            DataTable table = Sql_Bll.DoorData.DoorQueries.GetDoorsByType(doorTypeId);

            int solg = table.Rows.Count;
            int w = PanelSizes.SmallIconWidth;
            int h = PanelSizes.SmallIconHeight;

            int soleCot = 3;

            if (solg == 0 || solg > this.libraryPositions.Count)
            {
                this.libraryPositions = Api.ServerApi.FetchRecordList(
                    ProjectSettings.ClientKey, ProjectSettings.SettingTextC, soleCot, w, h, solg, 
                    ProjectSettings.ProductCodeA);
            }
            int sodong = 1 + (solg - 1) / soleCot;
            int tongpic = soleCot * sodong;

            this.libraryPictures = new List<PictureBox>();

            int i = 0;
            foreach (Api.Dimension vitri in this.libraryPositions)
            {
                if (i < solg & table.Rows.Count > 0)
                {
                    // Column 8 is read as image bytes and scaled to the LayoutBlock2 size. Column
                    // 0 names the box and is later parsed as the sample id; column 1 is drawn
                    // after the ordinal.
                    Image anhhc = SulyBanve.ImageCodec.ToImage((byte[])table.Rows[i][8]);
                    anhhc = new Bitmap(anhhc, DoorLayoutSizes.LayoutBlock2Width, DoorLayoutSizes.LayoutBlock2Height);
                    Point viTri = new Point((int)vitri.Width, (int)vitri.Height);
                    DoorPanelBox anh = new DoorPanelBox((table.Rows[i][0]).ToString(), anhhc, viTri, w, h);

                    Graphics g = Graphics.FromImage(anh.Picture.BackgroundImage);
                    SulyBanve.DoorElevationRenderer.DrawTextBox(g, (i + 1).ToString(), new Point(0, 0));
                    string soSanXuat = ". " + table.Rows[i][1].ToString();
                    SulyBanve.DoorElevationRenderer.DrawTextBox(g, soSanXuat, new Point(8, 0));

                    this.libraryPictures.Add(anh.Picture);
                }
                else if (i < tongpic)
                {
                    Image anhhc = null;
                    Point viTri = new Point((int)vitri.Width, (int)vitri.Height);
                    // Library fillers are named with an empty string rather than null;
                    // pictam_MouseDown skips them because they have no Image.
                    DoorPanelBox anh = new DoorPanelBox("", anhhc, viTri, w, h);
                    this.libraryPictures.Add(anh.Picture);
                }
                i += 1;
            }
        }
        private void AttachLibraryPictures()
        {
            foreach (PictureBox pic in this.libraryPictures)
            {
                this.pnlLibrary.Controls.Add(pic);
                // Library tiles react only to MouseDown, which both selects a tile and starts
                // dragging it.
                pic.MouseDown += new MouseEventHandler(this.pictam_MouseDown);
            }
        }

        private void pictam_MouseDown(object sender, MouseEventArgs e)
        { 
            // Clears the project highlight so only the library shows a selection, then records and
            // highlights the sample and starts a copy drag carrying its id as text. DoDragDrop
            // blocks until the drop ends, so pnlProject_DragDrop runs before this handler returns.
            this.ClearProjectSelection();
            PictureBox pic = (PictureBox)sender;
            if (pic.Image == null)
            {
                return;
            }

            this.pnlLibrary.Focus();
            selectedLibraryId = int.Parse(pic.Name);
            foreach (Control con in this.pnlLibrary.Controls)
            {
                if (con.Name == "picClick")
                {
                    this.pnlLibrary.Controls.Remove(con);
                    break;
                }
            }

            this.HighlightLibraryItem(selectedLibraryId);
            pic.DoDragDrop(selectedLibraryId.ToString(), DragDropEffects.Copy);
        }

        //Ham click Chọn kieuhc dễ sửa, xóa
        public void HighlightLibraryItem(int doorId)
        {
            // Uses the same framing as HighlightProjectItem, sized from the small library tile.
            foreach (var ctl in this.pnlLibrary.Controls)
            {
                if (((Control)ctl).Name == doorId.ToString())
                {
                    Point viTri = new Point(((Control)ctl).Location.X - 2, ((Control)ctl).Location.Y - 2);
                    PictureBox pic = new PictureBox();
                    pic.Name = "picClick";
                    pic.Size = new System.Drawing.Size(PanelSizes.SmallIconWidth + 2, PanelSizes.SmallIconHeight + 2);
                    pic.BackColor = Color.SteelBlue;
                    pic.Location = viTri;
                    this.pnlLibrary.Controls.Add(pic);
                    pic.SendToBack();
                    return;
                }
            }
        }

        // Xoa hien vien trong thu vien mau
        public void ClearDrawingSelection()
        {
            // Called from iPicture_Click, so clicking a project tile removes the library panel's
            // highlight.
            foreach (Control ctl in this.pnlLibrary.Controls)
            {
                if (ctl.Name == "picClick")
                {
                    this.pnlLibrary.Controls.Remove(ctl);
                    return;
                }
            }
        }

        private void cmbDoorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;

            // SelectedValue comes from the makieuhc column bound in InitLibrary. Resetting
            // selectedLibraryId means the delete button needs a fresh pick among the new type's
            // samples.
            this.doorTypeId = int.Parse(cmb.SelectedValue.ToString());
            selectedLibraryId = 0; // Rat quang trong
            this.RefreshLibraryPictures();
        }

        // Xóa kieu hc luu o kho
        private void btnDeleteLibraryItem_Click(object sender, EventArgs e)
        {
            // Deletes the selected library sample after confirmation and then selects a neighbour.
            // The rule matches DeleteSelectedFrame over the rows of the current type: the second
            // row when the first is deleted, otherwise the row before. The code shown in the
            // prompt comes from the kihieuHc column.
            this.Cursor = Cursors.WaitCursor;
            if (selectedLibraryId > 0)
            {
                //Lay tu ma hien hu
                DataTable table = Sql_Bll.DoorData.DoorQueries.GetDoorsByType(this.doorTypeId);
                if (table.Rows.Count > 0)
                {
                    int ma1 = selectedLibraryId;
                    int mahienk = 0;
                    string kihieu = "";

                    if (ma1 == (int)table.Rows[0][0])
                    {
                        kihieu = (string)table.Rows[0]["kihieuHc"];
                        if (table.Rows.Count > 1)
                        {
                            mahienk = (int)table.Rows[1][0];
                        }
                    }
                    else
                    {
                        for (int i = 1; i < table.Rows.Count; i++)
                        {
                            if ((int)table.Rows[i][0] == ma1)
                            {
                                kihieu = (string)table.Rows[i]["kihieuHc"];
                                mahienk = (int)table.Rows[i - 1][0];
                                break;
                            }
                        }
                    }
                    try
                    {
                        if (MessageBox.Show("Bạn có thực sự muốn xóa hệ cửa có kí hiệu :  " + kihieu, "Thông báo ",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            Sql_Bll.HecuaDeleter.DeleteHecuaById(selectedLibraryId, DataTables.TordaToDbPath);
                            this.RefreshLibraryPictures();
                            // The neighbour is highlighted and selected only when the type had
                            // more than one sample before the delete.
                            if (table.Rows.Count > 1)
                            {
                                HighlightLibraryItem(mahienk);
                                selectedLibraryId = mahienk;
                            }
                            this.pnlLibrary.VerticalScroll.Value = this.scrollPosition;
                            this.pnlLibrary.AutoScrollPosition = new Point(0, this.scrollPosition);
                        }
                    }
                    catch (Exception)
                    {
                        MessageDialogs.warningMsgg("Bạn không thể xóa Hệ cửa :  " + kihieu);
                    }
                }
            }
            else
            {
                MessageDialogs.warningMsgg("Bạn cần chọn hệ cửa trước khi chọn xóa trong thư viện mẫu !  ");
            }
            this.Cursor = Cursors.Default;
        }
        #endregion
       
    }
}
