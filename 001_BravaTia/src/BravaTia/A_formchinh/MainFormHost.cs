/*
 * Runs an interactive editor for one door design, held in the static CurrentAssembly and in shared
 * ModelState selection fields. A canvas press is turned into model coordinates through viewOrigin
 * and viewRatio. The current tool then either picks a part, with HitTester filling ModelState, or
 * runs a placing command at once, and a release after a drag moves the picked part.
 * BuildProperties turns the selection into a property-grid object, and pgrid_PropertyValueChanged
 * routes each edited row back to a command through ChangeBar or ChangePart. Most edits pass
 * through RunCommand, which keeps an undo snapshot and redraws. A viewRatio of zero makes Paint,
 * MouseDown and MouseMove return at once, so UpdateView must succeed before the canvas reacts.
 */
using BravaTia.AthongsoPgrid;
using BravaTia.Sulythietke;
using BravaTia.ThanhphanHecua;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BravaTia.A_formchinh
{
    /// <summary>
    /// The design window: a canvas on which the current door (CurrentAssembly) is drawn and edited
    /// through the commands of Sulythietke, the frame and door-leaf toolbox from the catalogue, the
    /// property grid of the selected part, and Save, which writes the door into folder 1 of the
    /// project and hands the new picture back to MainWindow.
    /// </summary>
    public partial class MainFormHost : Form
    {
        #region Khởi tạo
        // Two lines of the last drawing warning (DrawingWarnings.SetWarningMessages).
        public static List<string> WarningMessages = new List<string>();
        /// <summary>
        /// Null until a frame type is applied or an existing door is loaded, and the canvas and
        /// grid handlers check it first. Undo, Redo and ApplyFrameType swap whole objects in and
        /// out of this field, so a reference kept across an edit may point at a design that is no
        /// longer current.
        /// </summary>
        public static DoorAssembly CurrentAssembly;
        // Hides or shows MainWindow, and rebuilds its project pictures after a save.
        public HideFormDelegate HideForm;
        /// <summary>
        /// Called only from SaveDesign, after projectFrames and selectedDoorId have been updated,
        /// and before the form closes. A null hook is allowed, and the save then still completes.
        /// </summary>
        public LoadAnhHc_Delegate LoadAnhHc;

        /// <summary>
        /// DoorSet and InnerFrame have no toolbar button: the toolbox sets them through SetTool
        /// with a null button. Select, MultiSelect and Cell only pick on a press. Diagonal picks on
        /// the press and builds on the release. The others change the design on the press.
        /// </summary>
        private enum CanvasTool { Select, FrameVertical, FrameHorizontal, MullionVertical, MullionHorizontal, Diagonal, SplitLine, CoverStrip, DoorSet, InnerFrame, MultiSelect, Cell }
        /// <summary>
        /// Read by the mouse handlers to decide what a press does. It is changed only through
        /// SetTool, which keeps the button checks, the cursor and the multi-selection lists in step
        /// with it.
        /// </summary>
        private CanvasTool tool = CanvasTool.Select;
        // Catalogue id that the DoorSet and InnerFrame tools place.
        private int placeId;
        // Sizes of a new design before a frame type is applied.
        private SystemSettings newSettings = new SystemSettings { Code = "", Quantity = 1, Description = "" };
        // Pixel position of the model origin and model units per pixel, from the server.
        private PointF viewOrigin;
        /// <summary>
        /// Zero means there is no usable view: no design, a canvas under 50 pixels, or no server
        /// answer. For example, with a ratio of 2 and an origin of (100, 50), the pixel (300, 250)
        /// maps to the model point ((300-100)*2, (250-50)*2) = (400, 400).
        /// </summary>
        private float viewRatio;
        /// <summary>
        /// Filled by UpdateView, so it follows a new selection only after RefreshDesign runs. It is
        /// null unless the selected type is Option13.
        /// </summary>
        private EdgeDimensions viewEdges;
        /// <summary>
        /// Model point of the last left press. The Diagonal tool uses it as the start of the bar,
        /// and Paint draws its rubber line from here.
        /// </summary>
        private PointF downPoint;
        /// <summary>
        /// Starts equal to downPoint on each press and follows the pointer only while a drag is on.
        /// </summary>
        private PointF dragPoint;
        /// <summary>
        /// Set by MouseMove during a drag. A release with no movement runs no move command, so a
        /// plain click only selects.
        /// </summary>
        private bool moved;
        /// <summary>
        /// Earlier designs, newest last. RunCommand pushes a deep copy before each edit.
        /// ApplyFrameType, Undo and Redo push the replaced object itself, since nothing edits it
        /// once it has left CurrentAssembly.
        /// </summary>
        private List<DoorAssembly> undoList = new List<DoorAssembly>();
        /// <summary>
        /// Undone designs, newest last. Every newly recorded edit clears this list, so Redo only
        /// follows an unbroken run of undos.
        /// </summary>
        private List<DoorAssembly> redoList = new List<DoorAssembly>();

        public MainFormHost()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Events
        /// <summary>
        /// Resets the static state an earlier instance of the form may have left: warnings,
        /// selection and CurrentAssembly. RefreshDesign at the end reads all of it, so the reset
        /// must come first.
        /// </summary>
        private void MainFormHost_Load(object sender, EventArgs e)
        {
            WarningMessages = new List<string>();
            CanvasHelper.EnableDrawingOptions();
            ClearSelection();
            // Rebuilt from the DataTables caches each time the form loads, so catalogue rows added
            // since the last load appear here.
            this.BuildToolbox();

            // Cleared before the mode check, so any mode but On starts with an empty canvas and
            // with newSettings in the grid.
            CurrentAssembly = null;
            // On marks an existing door, opened from the database so that nothing changes in the
            // project list until it is saved.
            if (MainWindow.currentMode == Flag.On)
            {
                using (OleDbConnection conn = Sql_Dal.OleDbConnectionFactory.CreateProductConnection())
                {
                    conn.Open();
                    // The connection is held only for this read. The loaded object is what the
                    // edits change and what Save writes back under its Number.
                    CurrentAssembly = Sql_Bll.DoorSqlLoader.LoadDoor(MainWindow.selectedDoorId, conn);
                }
                this.Text = "Sửa hệ cửa : " + CurrentAssembly.Code;
            }
            // Null-conditional, so the form also runs when no MainWindow hook has been set.
            HideForm?.Invoke(FormTarget.Option0);
            // Draws the loaded door, or nothing for a new design, and fills the grid with the
            // door's settings or with newSettings.
            this.RefreshDesign();
        }

        /// <summary>
        /// Raised on every close, including the Close at the end of a successful SaveDesign, so
        /// MainWindow is shown again in each case.
        /// </summary>
        private void MainFormHost_FormClosed(object sender, FormClosedEventArgs e)
        {
            HideForm?.Invoke(FormTarget.Hien);
        }

        /// <summary>
        /// KeyPreview is on in the designer, so the form sees each key before its controls. The
        /// early return keeps Delete and the Ctrl shortcuts from acting while text is typed into
        /// the grid.
        /// </summary>
        private void MainFormHost_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.pgrid.ContainsFocus)
            {
                return;
            }
            // Delete runs as an undoable command, so Ctrl+Z brings the removed part back.
            if (e.KeyCode == Keys.Delete && CurrentAssembly != null)
            {
                // The removed part is no longer there to show in the grid.
                this.RunCommand(() =>
                {
                    CommandDispatcher.Dispatch(ModelState.CurrentType, CurrentAssembly);
                    ClearSelection();
                });
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Besides changing the tool, SetTool empties any multi-selection and unchecks the
                // other buttons.
                this.SetTool(this.btnSelect, CanvasTool.Select);
            }
            else if (e.Control && e.KeyCode == Keys.Z)
            {
                this.Undo();
            }
            else if (e.Control && e.KeyCode == Keys.Y)
            {
                this.Redo();
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                // Same path as the Save button: on success the form writes the door and closes,
                // and on failure it stays open.
                this.SaveDesign();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.SaveDesign();
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            this.Undo();
        }

        private void btnRedo_Click(object sender, EventArgs e)
        {
            this.Redo();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing without saving leaves the project list as it was, because only SaveDesign
            // writes to MainWindow.projectFrames.
            this.Close();
        }

        private void btnSnap_Click(object sender, EventArgs e)
        {
            // PointSnapForm opens beside the last mouse position and keeps its choices in
            // DrawingFlags.
            ModelState.LastMousePoint = Cursor.Position;
            // Shown modally, so the canvas takes no input until it closes, and the using block
            // disposes it afterwards.
            using (C_TabThietke.PointSnapForm form = new C_TabThietke.PointSnapForm())
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Shared by the drawing-tool buttons. Any sender not matched below, such as btnSelect,
        /// falls back to Select. The cast holds because the designer wires this handler only to
        /// ToolStripButtons.
        /// </summary>
        private void tool_Click(object sender, EventArgs e)
        {
            CanvasTool chosen = CanvasTool.Select;
            if (sender == this.btnFrameVertical) chosen = CanvasTool.FrameVertical;
            if (sender == this.btnFrameHorizontal) chosen = CanvasTool.FrameHorizontal;
            if (sender == this.btnMullionVertical) chosen = CanvasTool.MullionVertical;
            if (sender == this.btnMullionHorizontal) chosen = CanvasTool.MullionHorizontal;
            if (sender == this.btnDiagonal) chosen = CanvasTool.Diagonal;
            if (sender == this.btnSplitLine) chosen = CanvasTool.SplitLine;
            if (sender == this.btnCoverStrip) chosen = CanvasTool.CoverStrip;
            if (sender == this.btnMultiSelect) chosen = CanvasTool.MultiSelect;
            if (sender == this.btnCell) chosen = CanvasTool.Cell;
            this.SetTool((ToolStripButton)sender, chosen);
        }

        // Joins the glass panes picked with "Chọn nhiều" into one.
        private void btnMerge_Click(object sender, EventArgs e)
        {
            // Runs as one undoable command. The selection is cleared inside it, so the refresh
            // that follows shows the door's settings rather than a pane that was picked.
            this.RunCommand(() =>
            {
                DoorEditor.MergeSelectedPieces(CurrentAssembly);
                ClearSelection();
            });
        }

        // Frame toolbox: a frame type (loaikb 0) makes the design's frame, or replaces the selected
        // frame; an inner frame (loaikb 1) is placed into the glass clicked next.
        private void frameButton_Click(object sender, EventArgs e)
        {
            // BuildExplorerBar names each button by its catalogue id, so the name parses back to
            // the madskhungbao key. The [0] expects that id to have a row in Table09.
            int frameId = int.Parse(((Control)sender).Name);
            DataRow row = DataTables.Table09.Select("madskhungbao=" + frameId)[0];
            if (Convert.ToInt32(row["loaikb"]) == 1)
            {
                this.placeId = frameId;
                this.SetTool(null, CanvasTool.InnerFrame);
                return;
            }
            // With a frame already picked, the preset goes onto that frame as an undoable command,
            // and the rest of the design is kept.
            if (CurrentAssembly != null && ModelState.CurrentType == PartCode.eKhungbaoN_)
            {
                this.RunCommand(() => DoorDesignEditor.ApplyPanelPreset(frameId, CurrentAssembly));
                return;
            }
            // Otherwise a new design of this frame type replaces the current one, and the old one
            // stays reachable through Undo.
            this.ApplyFrameType(frameId);
        }

        // Door-leaf toolbox: the set is placed into the glass clicked next.
        private void leafButton_Click(object sender, EventArgs e)
        {
            // Only remembers the set. Nothing changes until a press on a glass, which reads
            // placeId when the command runs.
            this.placeId = int.Parse(((Control)sender).Name);
            this.SetTool(null, CanvasTool.DoorSet);
        }

        /// <summary>
        /// The fit depends on the canvas size, so the server is asked again on every resize before
        /// repainting.
        /// </summary>
        private void picCanvas_Resize(object sender, EventArgs e)
        {
            this.UpdateView();
            this.picCanvas.Invalidate();
        }

        /// <summary>
        /// Draws in model units: the transform moves the origin to viewOrigin and then divides by
        /// viewRatio. With ratio 4 and origin (20, 30), the model point (200, 100) lands on pixel
        /// (20+50, 30+25) = (70, 55).
        /// </summary>
        private void picCanvas_Paint(object sender, PaintEventArgs e)
        {
            DoorAssembly assembly = CurrentAssembly;
            if (assembly == null || this.viewRatio <= 0)
            {
                return;
            }
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.TranslateTransform(this.viewOrigin.X, this.viewOrigin.Y);
            g.ScaleTransform(1f / this.viewRatio, 1f / this.viewRatio);
            // BuildGrid needs a frame of at least 100 by 100.
            if (assembly.Geometry.Width >= 100 && assembly.Geometry.Height >= 100)
            {
                // A pen of width 0 draws one pixel wide whatever the scale transform is, so the
                // grid stays thin at any zoom.
                using (Pen gridPen = new Pen(Color.Gainsboro, 0))
                {
                    foreach (DuongHinhhoc.LineSegment line in CanvasHelper.BuildGrid(assembly.Geometry))
                    {
                        g.DrawLine(gridPen, line.StartPoint, line.EndPoint);
                    }
                }
            }
            // The bar names T1…T8 of a selected frame and the ends pM1, pM2 of a selected
            // diagonal bar, as the grid rows name them.
            List<PointLabel> tags = new List<PointLabel>();
            if (ModelState.CurrentType == PartCode.eKhungbaoN_)
            {
                DoorOutline s = ModelState.PostPart.ShapeSource;
                tags = Sulythietke.getObji.TagLayout.BuildTagsForPattern(s.ShapeType, s.Vertex1, s.Vertex2, s.Vertex3, s.Vertex4, s.Vertex5, s.Vertex6, s.Vertex7, s.Vertex8,
                    s.Vertex9, s.Vertex10, s.Vertex11, s.Vertex12, s.Radius, s.CenterX, s.CenterY, s.Radius2, s.Center2X, s.Center2Y, ModelState.PostPart.Handles);
            }
            if (ModelState.CurrentType == PartCode.Option22)
            {
                tags = Sulythietke.getObji.TagLayout.CreateMarkerTags(ModelState.CornerPart);
            }
            // The second tag list is passed empty, so only the frame or diagonal tags built above
            // are drawn.
            SulyBanve.DoorElevationRenderer.DrawFrameOn(assembly, g, DrawStyles.SnowBrush, true, this.viewRatio, this.viewOrigin, new PointF(0, 0),
                tags, new List<PointLabel>(), this.viewEdges, 9);
            // The rubber line exists only in this paint pass. MouseMove invalidates the canvas
            // only for the Diagonal tool, so other drags show no preview.
            if (ModelState.IsDragging && this.tool == CanvasTool.Diagonal)
            {
                g.DrawLine(Pens.Red, this.downPoint, this.dragPoint);
            }
        }

        /// <summary>
        /// Only a left press acts. Each press records its model point and resets moved. The tool
        /// then either picks a part, which may start a drag, or changes the design at once through
        /// Place.
        /// </summary>
        private void picCanvas_MouseDown(object sender, MouseEventArgs e)
        {
            DoorAssembly a = CurrentAssembly;
            if (a == null || this.viewRatio <= 0 || e.Button != MouseButtons.Left)
            {
                return;
            }
            // The keys (Delete) go to the canvas again, not to the grid: the focus goes back to
            // the toolbox, where the form starts it (the canvas takes no focus, and Mono ignores
            // a null ActiveControl).
            this.ActiveControl = this.tabToolbox;
            // Converted once and reused by every branch, so the hit tests and the placing commands
            // see the same model point.
            PointF p = this.ToModel(e.Location);
            // Kept in screen coordinates, the same form btnSnap_Click stores.
            ModelState.LastMousePoint = this.picCanvas.PointToScreen(e.Location);
            this.downPoint = p;
            this.dragPoint = p;
            this.moved = false;
            switch (this.tool)
            {
                case CanvasTool.Select:
                    // A new pick starts from nothing selected. A double click picks the whole leaf
                    // set under the pointer.
                    ClearSelection();
                    if (e.Clicks == 2)
                        HitTester.HitTestPanels(p, a);
                    else
                        HitTester.HandlePointerPress(HingeCount.Option1, Profile.Option11, p, a);
                    // Only types listed by IsMovable start a drag. Any other part stays picked,
                    // but its release runs nothing.
                    ModelState.IsDragging = IsMovable(ModelState.CurrentType);
                    this.RefreshDesign();
                    break;
                // There is no ClearSelection here, so earlier picks stay and the list grows.
                // SetTool empties FrameList and PanelList when the tool changes.
                case CanvasTool.MultiSelect:
                    // Each press adds a glass pane, or a mullion, to the selection.
                    HitTester.SelectFrameAtPoint(HingeCount.Option1, Profile.Option11, p, a);
                    ModelState.IsDragging = IsMovable(ModelState.CurrentType);
                    this.RefreshDesign();
                    break;
                case CanvasTool.Cell:
                    // The top or bottom edge of a window cell, else the cell or the join between
                    // two cells.
                    ClearSelection();
                    HitTester.HandlePointerPress(HingeCount.Option0, Profile.Option12, p, a);
                    // The second hit test runs only when the first one left CurrentType at
                    // Option0, that is, when it found no edge.
                    if (ModelState.CurrentType == PartCode.Option0)
                        HitTester.HandlePointerPress(HingeCount.Option0, Profile.Option11, p, a);
                    ModelState.IsDragging = IsMovable(ModelState.CurrentType);
                    this.RefreshDesign();
                    break;
                // The four split tools differ only in the profile axis and the fit direction they
                // pass on. Each runs inside Place, so it is undoable and leaves nothing picked.
                case CanvasTool.FrameVertical:
                    this.Place(() => SplitFrame(p, Profile.Option4, Fit.XAxis, a));
                    break;
                case CanvasTool.FrameHorizontal:
                    this.Place(() => SplitFrame(p, Profile.Option3, Fit.YAxis, a));
                    break;
                case CanvasTool.MullionVertical:
                    this.Place(() => AddMullion(p, Profile.Option6, Fit.XAxis, a));
                    break;
                case CanvasTool.MullionHorizontal:
                    this.Place(() => AddMullion(p, Profile.Option7, Fit.YAxis, a));
                    break;
                case CanvasTool.SplitLine:
                    this.Place(() => DimensionEditor.AddDimension(p, 10f, a));
                    break;
                case CanvasTool.CoverStrip:
                    this.Place(() => Sulythietke.PanelLayout.AddMullion(p, a));
                    break;
                case CanvasTool.Diagonal:
                    // The glass (or its bar) under the press is selected; the bar is drawn on release.
                    HitTester.HandlePointerPress(HingeCount.Option1, Profile.Option11, p, a);
                    // Any other pick leaves IsDragging false, and MouseUp then returns before
                    // building a bar.
                    ModelState.IsDragging = ModelState.CurrentType == PartCode.Option13 || ModelState.CurrentType == PartCode.Option16
                        || ModelState.CurrentType == PartCode.Option17;
                    break;
                case CanvasTool.DoorSet:
                    // The placing action runs inside PlaceInGlass only when the press hits a frame
                    // glass. A miss still records an undo step, because RunCommand takes its
                    // snapshot first.
                    this.Place(() => PlaceInGlass(p, a, () => DoorEditor.UpdatePieceLayout(this.placeId, true, 0f, a)));
                    break;
                case CanvasTool.InnerFrame:
                    this.Place(() => PlaceInGlass(p, a, () => PlanEditor.InsertCounterpart(this.placeId, a)));
                    break;
            }
        }

        /// <summary>
        /// During a drag only the points change; the model is edited once, on release. Without a
        /// drag, the Select and Cell tools update the cursor over whatever lies under the pointer.
        /// </summary>
        private void picCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            DoorAssembly a = CurrentAssembly;
            if (a == null || this.viewRatio <= 0)
            {
                return;
            }
            PointF p = this.ToModel(e.Location);
            if (ModelState.IsDragging && e.Button == MouseButtons.Left)
            {
                this.moved = true;
                this.dragPoint = p;
                if (this.tool == CanvasTool.Diagonal)
                {
                    // Only the Diagonal tool has a live preview to repaint. Other drags show their
                    // result after the release.
                    this.picCanvas.Invalidate();
                }
                return;
            }
            if (this.tool == CanvasTool.Select || this.tool == CanvasTool.Cell)
            {
                // CursorFor reads ModelState.CurrentMode, which ResolveCursor is relied on to set
                // for the point. The Cell tool probes with HingeCount.Option0, as its press does.
                CursorResolver.ResolveCursor(p, Profile.Option12, this.tool == CanvasTool.Cell ? HingeCount.Option0 : HingeCount.Option1, a);
                this.picCanvas.Cursor = CursorFor(ModelState.CurrentMode);
            }
        }

        /// <summary>
        /// Returns unless a drag was started by the press, so a release after a placing tool does
        /// nothing.
        /// </summary>
        private void picCanvas_MouseUp(object sender, MouseEventArgs e)
        {
            DoorAssembly a = CurrentAssembly;
            if (a == null || !ModelState.IsDragging)
            {
                return;
            }
            // Cleared before any command runs, so a command that throws still ends the drag.
            ModelState.IsDragging = false;
            PointF p = this.ToModel(e.Location);
            if (this.tool == CanvasTool.Diagonal)
            {
                // The end snaps onto a diagonal bar under the pointer, if there is one.
                PointF snap = CanvasHelper.ResolveSnapPoint(p, p, a);
                // InvalidPoint marks that there is no snap, and the raw release point is then
                // kept.
                if (snap != ModelState.InvalidPoint)
                {
                    p = snap;
                }
                // Copied into a local so that the deferred command uses this drag's start point.
                PointF start = this.downPoint;
                this.Place(() =>
                {
                    // GlassMullionProfile reads ModelState.PanelPart, which the press of this drag
                    // left set.
                    Sulythietke.Dimension profile = GlassMullionProfile(a);
                    DesignHelper.RemoveSelectedBar(start, p, profile.Name, profile.Thickness, a);
                });
            }
            else if (this.moved)
            {
                // A completed drag becomes one undoable command that moves the picked part to the
                // release point. MoveSelected picks the command by the selected type.
                this.RunCommand(() => MoveSelected(p, a));
            }
        }

        /// <summary>
        /// The row's property name, not its display text, chooses the command. SystemSettings rows
        /// go to ChangeSystemSettings, and all others run as one undoable ChangePart.
        /// </summary>
        private void pgrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            string name = e.ChangedItem.PropertyDescriptor.Name;
            object value = e.ChangedItem.Value;
            object item = this.pgrid.SelectedObject;
            // A T1…T8 bar row of a frame or leaf, a row of the leaf layout and a point of a cell hand
            // their own object to the edit.
            if (e.ChangedItem.Parent != null && (e.ChangedItem.Parent.Value is FrameBar || e.ChangedItem.Parent.Value is LeafLayout
                || e.ChangedItem.Parent.Value is CoordinatePoint))
            {
                item = e.ChangedItem.Parent.Value;
            }
            if (item is SystemSettings)
            {
                this.ChangeSystemSettings((SystemSettings)item, name);
                return;
            }
            // CurrentAssembly is read when the command runs, and RunCommand returns at once if
            // there is no design.
            this.RunCommand(() => ChangePart(item, name, value, CurrentAssembly));
        }
        #endregion

        #region Ham phu tro
        /// <summary>
        /// A null button unchecks every toolbar button, which is what the toolbox tools pass since
        /// they have no button.
        /// </summary>
        private void SetTool(ToolStripButton button, CanvasTool chosen)
        {
            this.tool = chosen;
            foreach (ToolStripItem item in this.toolMain.Items)
            {
                if (item is ToolStripButton)
                {
                    ((ToolStripButton)item).Checked = item == button;
                }
            }
            // A cross for every tool but Select. MouseMove replaces it over hit parts only in the
            // Select and Cell tools.
            this.picCanvas.Cursor = chosen == CanvasTool.Select ? Cursors.Default : Cursors.Cross;
            // A multi-selection lasts while its tool is on, and keeps its highlight so long.
            ModelState.FrameList.Clear();
            ModelState.PanelList.Clear();
            ModelState.IsDrawing = chosen == CanvasTool.MultiSelect;
        }

        /// <summary>
        /// Resets the selection type, mode, drag flag and main part fields. BuildProperties then
        /// falls to its default branch and shows the door's settings. Static because it touches
        /// only shared state.
        /// </summary>
        private static void ClearSelection()
        {
            ModelState.CurrentType = PartCode.Option0;
            ModelState.CurrentMode = PartCode.Option0;
            ModelState.IsDragging = false;
            ModelState.PostPart = null;
            ModelState.PanelPart = null;
            ModelState.FramePartB = null;
            ModelState.SashPart = null;
            ModelState.ArcPart = null;
            ModelState.ActiveSelection = null;
            ModelState.FrameList.Clear();
            ModelState.PanelList.Clear();
        }

        /// <summary>
        /// Frame types come from Table08 and Table09, keyed by madskhungbao, and leaf sets from
        /// Table12 and Table14, keyed by madsbocua. Each handler reads the id back from the
        /// button's name.
        /// </summary>
        private void BuildToolbox()
        {
            this.tabFrames.Controls.Clear();
            this.tabLeaves.Controls.Clear();
            this.tabFrames.Controls.Add(this.BuildExplorerBar(DataTables.Table08, DataTables.Table09, "madskhungbao", this.frameButton_Click));
            this.tabLeaves.Controls.Add(this.BuildExplorerBar(DataTables.Table12, DataTables.Table14, "madsbocua", this.leafButton_Click));
        }

        // One group per catalogue group row and one button per picture row, named by its id, as
        // the admin preview of FrameManagerForm builds them.
        private DevComponents.DotNetBar.ExplorerBar BuildExplorerBar(DataTable groups, DataTable items, string idColumn, EventHandler click)
        {
            DevComponents.DotNetBar.ExplorerBar explorerBar = new DevComponents.DotNetBar.ExplorerBar();
            B_Admin.BarStyler.StyleExplorerBar(explorerBar);
            foreach (DataRow group in groups.Rows)
            {
                DevComponents.DotNetBar.ExplorerBarGroupItem groupItem = new DevComponents.DotNetBar.ExplorerBarGroupItem();
                // The direct casts need the columns to hold a string and a bool, not DBNull.
                B_Admin.BarStyler.StyleGroupItem(groupItem, group["maGroupItem"].ToString(), (string)group["tenGroupItem"], (bool)group["Expanded"]);
                // The group's own items in ascending id order. The filter is built from the group
                // key as it stands.
                foreach (DataRow row in items.Select("maGroupItem=" + group["maGroupItem"], idColumn + " ASC"))
                {
                    DevComponents.DotNetBar.ButtonItem buttonItem = new DevComponents.DotNetBar.ButtonItem();
                    B_Admin.BarStyler.StyleButtonItem(buttonItem, row[idColumn].ToString(), (string)row["textButtonItem"],
                        SulyBanve.ImageCodec.ToImage((byte[])row["anhbuttonItem"]));
                    // One handler serves every button of the bar.
                    buttonItem.Click += click;
                    groupItem.SubItems.Add(buttonItem);
                }
                explorerBar.Groups.Add(groupItem);
            }
            return explorerBar;
        }

        // A new frame of the chosen type at the size in the grid. The type is given to
        // FrameFactory through ProjectSettings.ThongsoInfo, which then goes back to the project's
        // default frame type.
        private void ApplyFrameType(int frameId)
        {
            // With no design yet, the sizes typed into newSettings are used. Otherwise the door's
            // own values are used, through SettingsOf.
            SystemSettings st = CurrentAssembly == null ? this.newSettings : SettingsOf(CurrentAssembly);
            // Sizes under 300 are refused before anything is built. RefreshDesign then shows the
            // warning left in WarningMessages, and the design stays as it was.
            if (st.WaitingWidth < 300)
            {
                DrawingWarnings.WarnWidthTooSmall();
                this.RefreshDesign();
                return;
            }
            if (st.WaitingHeight < 300)
            {
                DrawingWarnings.WarnHeightTooSmall();
                this.RefreshDesign();
                return;
            }
            ThongsoTable.MaterialProfile projectFrame = ProjectSettings.ThongsoInfo;
            ProjectSettings.ThongsoInfo = ThongsoTable.ProfileLookup.GetDoorSetDetails(frameId);
            // The finally restores the project setting even when CreateFrame throws, so the swap
            // never outlives this call.
            try
            {
                // A new design starts with variant 0 and the default style. A replacement keeps
                // the current door's trim and leaf variants.
                int trimVariant = 0;
                int leafVariant = DrawStyles.StyleCodeA;
                if (CurrentAssembly != null)
                {
                    trimVariant = CurrentAssembly.TrimVariant;
                    leafVariant = CurrentAssembly.LeafVariant;
                }
                DoorAssembly frame = FrameFactory.CreateFrame(st.Code, st.Quantity, st.WaitingWidth, st.WaitingHeight, st.HorizontalGap, st.VerticalGap,
                    st.Description, trimVariant, leafVariant, 0, MainWindow.currentMode);
                if (CurrentAssembly != null)
                {
                    // The replacement keeps the door's Number, so Save writes it under the same
                    // id. The old object goes onto the undo list as it is, since nothing edits it
                    // afterwards.
                    frame.Number = CurrentAssembly.Number;
                    this.undoList.Add(CurrentAssembly);
                    this.redoList.Clear();
                }
                CurrentAssembly = frame;
            }
            finally
            {
                ProjectSettings.ThongsoInfo = projectFrame;
            }
            // The old selection points into the replaced design, so it is cleared before the grid
            // is rebuilt.
            ClearSelection();
            this.RefreshDesign();
        }

        /// <summary>
        /// Maps the door into the grid's SystemSettings: Quantity comes from Index and the gaps
        /// from OffsetX and OffsetY. ChangeSystemSettings writes Code, Quantity and Description
        /// back directly and sends the sizes and gaps through WallSplitter.
        /// </summary>
        private static SystemSettings SettingsOf(DoorAssembly a)
        {
            return new SystemSettings
            {
                Code = a.Code,
                Quantity = a.Index,
                WaitingWidth = a.Width,
                WaitingHeight = a.Height,
                HorizontalGap = a.OffsetX,
                VerticalGap = a.OffsetY,
                Description = a.Comment
            };
        }

        // Runs one edit of the design, keeping a copy for Undo; the command may replace
        // CurrentAssembly (WallSplitter).
        private void RunCommand(Action command)
        {
            if (CurrentAssembly == null)
            {
                return;
            }
            // Taken before the command, so Undo returns the state from before it. The list holds
            // copies, so later edits cannot change an entry.
            this.undoList.Add(CurrentAssembly.DeepCopy());
            this.redoList.Clear();
            // A failing command is reported in a dialog, and its snapshot stays on the undo list,
            // so Undo returns to the state from before the attempt.
            try
            {
                command();
            }
            catch (Exception ex)
            {
                MessageDialogs.errorMsgg(ex.Message);
            }
            // Runs after success and failure alike, so the canvas, grid and warnings always match
            // CurrentAssembly.
            this.RefreshDesign();
        }

        // A placing tool only locates the part it builds on, so nothing stays selected after it.
        private void Place(Action command)
        {
            this.RunCommand(() =>
            {
                command();
                // Only the type is reset; the part fields the hit test filled stay set.
                // BuildProperties then shows the door's settings.
                ModelState.CurrentType = PartCode.Option0;
            });
        }

        /// <summary>
        /// Swaps the current design with the newest snapshot. With undo [A0, A1] and current A2,
        /// Undo leaves undo [A0], current A1 and redo [A2]. The current object moves across
        /// uncopied, since nothing edits it after it leaves CurrentAssembly.
        /// </summary>
        private void Undo()
        {
            if (this.undoList.Count == 0)
            {
                return;
            }
            this.redoList.Add(CurrentAssembly);
            CurrentAssembly = this.undoList[this.undoList.Count - 1];
            this.undoList.RemoveAt(this.undoList.Count - 1);
            // Selections point into the design that was swapped out, so they are cleared before
            // the redraw.
            ClearSelection();
            this.RefreshDesign();
        }

        /// <summary>
        /// The reverse swap. After the example under Undo, Redo gives back undo [A0, A1], current
        /// A2 and redo [].
        /// </summary>
        private void Redo()
        {
            if (this.redoList.Count == 0)
            {
                return;
            }
            this.undoList.Add(CurrentAssembly);
            CurrentAssembly = this.redoList[this.redoList.Count - 1];
            this.redoList.RemoveAt(this.redoList.Count - 1);
            ClearSelection();
            this.RefreshDesign();
        }

        /// <summary>
        /// Shows the warnings gathered since the last refresh, then starts a new list, so each
        /// warning appears once. The view is refitted before the canvas is invalidated, so the next
        /// Paint uses the new fit, and the grid is rebuilt from the selection.
        /// </summary>
        private void RefreshDesign()
        {
            this.lblWarning.Text = string.Join(Environment.NewLine, WarningMessages);
            // A new list rather than Clear, so code still holding the old list does not see it
            // emptied.
            WarningMessages = new List<string>();
            this.UpdateView();
            this.picCanvas.Invalidate();
            this.pgrid.SelectedObject = this.BuildProperties();
            // The bar rows of a frame, an inner frame or a leaf open at once.
            CanvasHelper.ExpandPropertyItem(this.pgrid, "Thanh khung bao");
            CanvasHelper.ExpandPropertyItem(this.pgrid, "Thanh cánh cửa");
            // The size check of the grid (ProfilePresetDialog) lists the sizes of the part shown.
            object shown = this.pgrid.SelectedObject;
            // Only browsable properties are read. shownRows[0] needs the grid object to have at
            // least one, and its category labels the message.
            System.ComponentModel.PropertyDescriptorCollection shownRows = System.ComponentModel.TypeDescriptor.GetProperties(shown,
                new Attribute[] { System.ComponentModel.BrowsableAttribute.Yes });
            // The float rows are listed as "name: value" joined by commas; two such rows give
            // something like "Width: 1200, Height: 2400".
            DrawingMessages.SetMessages(shownRows[0].Category, string.Join(", ", shownRows.Cast<System.ComponentModel.PropertyDescriptor>()
                .Where(r => r.PropertyType == typeof(float)).Select(r => r.DisplayName.Trim() + ": " + r.GetValue(shown))));
        }

        // The canvas transform, fitted by the server as for the project pictures
        // (DoorElevationRenderer.RenderFrameBitmap), with room for the dimensions.
        private void UpdateView()
        {
            DoorAssembly a = CurrentAssembly;
            // Reset first, so every early return below leaves the canvas handlers off.
            this.viewRatio = 0;
            // A canvas under 50 pixels in either direction is not fitted.
            if (a == null || this.picCanvas.Width < 50 || this.picCanvas.Height < 50)
            {
                return;
            }
            float width = a.GlassWidth;
            float height = a.GlassHeight;
            // Read once and used both for the fitted size and for the origin shift below.
            float sashDepth = FrameEditor.GetSashDepth(a);
            // With a sash, the drawing grows by its depth on each side: glass of 1000 by 2000 with
            // a depth of 40 is fitted as 1080 by 2080.
            if (sashDepth > 0)
            {
                width = a.GlassWidth + 2 * sashDepth;
                height = a.GlassHeight + 2 * sashDepth;
            }
            // The fitted size, a margin value, twice the default sash size and the canvas pixels
            // go to the server. Its answer carries the scale in Margin and the pixel origin in
            // Anchor.
            Api.SizeMeasure measure = Api.ServerApi.RequestGridPanel(ProjectSettings.ClientKey, ProjectSettings.SettingTextC, 1920,
                width, height, 5f, 2 * ProjectSettings.DefaultSashSize, this.picCanvas.Width, this.picCanvas.Height,
                ModelState.OriginPoint, ProjectSettings.ProductCodeA);
            // No answer leaves viewRatio at 0, so the canvas stays blank and ignores the mouse
            // until the next refit.
            if (measure == null)
            {
                return;
            }
            this.viewRatio = measure.Margin;
            // The origin moves in by the sash depth converted to pixels: a depth of 40 at ratio 2
            // shifts it 20 pixels right and 20 down.
            this.viewOrigin = new PointF(measure.Anchor.X + sashDepth / this.viewRatio, measure.Anchor.Y + sashDepth / this.viewRatio);
            // The clear-opening dimensions of the selected glass.
            this.viewEdges = ModelState.CurrentType == PartCode.Option13 ? DoorEditor.FindPieceShape(a) : null;
        }

        /// <summary>
        /// Inverse of the Paint transform: subtract the origin, then multiply by viewRatio.
        /// </summary>
        private PointF ToModel(Point pixel)
        {
            return new PointF((pixel.X - this.viewOrigin.X) * this.viewRatio, (pixel.Y - this.viewOrigin.Y) * this.viewRatio);
        }

        /// <summary>
        /// The part types that a press may drag. MoveSelected has a case for each of them, so any
        /// type added here needs a move command there as well.
        /// </summary>
        private static bool IsMovable(PartCode code)
        {
            return code == PartCode.Option1 || code == PartCode.Option3 || code == PartCode.Option7 || code == PartCode.Option8
                || code == PartCode.Option18 || code == PartCode.Option19 || code == PartCode.Option20 || code == PartCode.Option21
                || code == PartCode.Option4 || code == PartCode.Option5 || code == PartCode.Option6 || code == PartCode.Option22
                || code == PartCode.Option32 || code == PartCode.Option33 || code == PartCode.Option36;
        }

        /// <summary>
        /// VSplit goes with the types whose grid rows move them along X (for example Option8 edits
        /// PositionX), and HSplit with those moved along Y (for example Option7 edits PositionY).
        /// Any other picked part, such as Option6 or Option22, shows a hand.
        /// </summary>
        private static Cursor CursorFor(PartCode code)
        {
            switch (code)
            {
                case PartCode.Option0:
                    return Cursors.Default;
                case PartCode.Option8:
                case PartCode.Option19:
                case PartCode.Option20:
                case PartCode.Option32:
                    return Cursors.VSplit;
                case PartCode.Option1:
                case PartCode.Option4:
                case PartCode.Option5:
                case PartCode.Option3:
                case PartCode.Option7:
                case PartCode.Option18:
                case PartCode.Option21:
                case PartCode.Option33:
                    return Cursors.HSplit;
                default:
                    return Cursors.Hand;
            }
        }

        // Frame mullion: splits the frame under the point with the frame type's mullion profile.
        private static void SplitFrame(PointF p, Profile axis, Fit fit, DoorAssembly a)
        {
            HitTester.HitTestFrames(HingeCount.Option1, p, fit, a);
            // Nothing is split when no frame lies under the point, though Place has already
            // recorded an undo step.
            if (ModelState.PostPart == null)
            {
                return;
            }
            // The profile follows the hit frame's Index, so each frame type splits with its own
            // mullion.
            Sulythietke.Fitting profile = PanelSplitter.GetPanelProfile(ModelState.PostPart.Index);
            PanelSplitter.SplitPanel(p, axis, profile.Name, profile.Offset, a);
        }

        // Glass mullion: splits the glass under the point with the frame's or door set's mullion
        // profile.
        private static void AddMullion(PointF p, Profile axis, Fit fit, DoorAssembly a)
        {
            HitTester.HitTestItems(HingeCount.Option1, fit, p, a);
            // Nothing is cut when no glass lies under the point.
            if (ModelState.PanelPart == null)
            {
                return;
            }
            Sulythietke.Dimension profile = GlassMullionProfile(a);
            DoorEditor2.CutAtPoint(p, axis, profile.Name, profile.Depth, profile.Thickness, a);
        }

        // The mullion profile of the door set whose leaf holds the selected glass, else of the
        // frame type of the frame that holds it.
        private static Sulythietke.Dimension GlassMullionProfile(DoorAssembly a)
        {
            // A glass inside a leaf of either kind takes the leaf set's profile, read from
            // ActiveTrim.
            if (ModelState.PanelPart.FrameKind == DoorType.eCanhcuaN || ModelState.PanelPart.FrameKind == DoorType.eCanhcuaT)
            {
                return DoorEditor2.LoadSashProfile(ModelState.ActiveTrim.SectionCount);
            }
            // Otherwise the frames are searched leaf by leaf for the one whose Joints hold the
            // glass. The first match wins, and PostPart's frame is used when none matches.
            foreach (DoorAssembly3 leaf in a.Leaves)
            {
                foreach (DoorPanel5 frame in leaf.Frames)
                {
                    if (frame.Joints.Contains(ModelState.PanelPart))
                    {
                        return DoorEditor2.LoadFrameProfile(frame.Index);
                    }
                }
            }
            return DoorEditor2.LoadFrameProfile(ModelState.PostPart.Index);
        }

        /// <summary>
        /// The placing action runs only when the press hits a frame glass, type Option13. Any other
        /// hit leaves the design unchanged.
        /// </summary>
        private static void PlaceInGlass(PointF p, DoorAssembly a, Action place)
        {
            HitTester.HandlePointerPress(HingeCount.Option1, Profile.Option11, p, a);
            if (ModelState.CurrentType == PartCode.Option13)
            {
                place();
            }
        }

        // Drag of the selected part in the select tool.
        private static void MoveSelected(PointF p, DoorAssembly a)
        {
            switch (ModelState.CurrentType)
            {
                case PartCode.Option1:
                    DimensionEditor.MoveDimension(p, a);
                    break;
                case PartCode.Option3:
                    Sulythietke.PanelLayout.ReplaceSelected(p, a);
                    break;
                case PartCode.Option7:
                case PartCode.Option8:
                    PanelSplitter.PrepareSelectedPanel(p, a);
                    break;
                case PartCode.Option18:
                case PartCode.Option19:
                    DoorEditor2.SelectAt(p, a);
                    // The other mullions picked with "Chọn nhiều" follow onto the same line.
                    if (ModelState.FrameList.Count > 1)
                        DoorEditor2.SelectAlongAxis(ModelState.CurrentType == PartCode.Option19 ? Fit.XAxis : Fit.YAxis, a);
                    break;
                case PartCode.Option20:
                case PartCode.Option21:
                    Sulythietke.SectionEditor.MoveSectionLine(p, a);
                    break;
                case PartCode.Option4:
                case PartCode.Option5:
                    DoorFrameEditor.ResizeSelectedPanel(ModelState.CurrentType, p, a);
                    break;
                case PartCode.Option6:
                    FrameConnectionEditor.MoveConnection(p, a);
                    break;
                case PartCode.Option22:
                    // The cross bar moves together with the merged polyline found for it in the
                    // current design.
                    DesignHelper.MoveCrossBar(p, ModelState.CornerPart, DesignHelper.FindMergedPolyline(ModelState.CornerPart, a), a);
                    break;
                case PartCode.Option32:
                case PartCode.Option33:
                    SegmentSelector.SelectSegmentAt(p, a);
                    break;
                case PartCode.Option36:
                    SulyBanve.ShapeEditor.SplitSegmentAtPoint(p, a);
                    break;
            }
        }

        // The grid object of the selected part; the door's own settings when nothing is selected.
        private object BuildProperties()
        {
            DoorAssembly a = CurrentAssembly;
            if (a == null)
            {
                // Before the first frame, the grid edits newSettings, which ApplyFrameType then
                // reads.
                return this.newSettings;
            }
            switch (ModelState.CurrentType)
            {
                case PartCode.Option1:
                    return new SplitLine { Y = ModelState.SashPart.PivotPoint1.Y, Gap = ModelState.SashPart.Height };
                #region Thanh
                // The bars, each filled from the ModelState field that HitTester sets for it:
                // frame joins (C_noikhungKb), cover strips, recessed mullions, diagonal mullions,
                // polyline mullions and the glass pieces they leave, Nantt bars and mouldings.
                case PartCode.Option7:
                    return new HorizontalFrameJoin { Width = ModelState.FramePartB.SpanLength, PositionY = ModelState.FramePartB.AnchorPoint.Y, Profile = ModelState.FramePartB.Name };
                case PartCode.Option8:
                    return new VerticalFrameJoin { Height = ModelState.FramePartB.SpanLength, PositionX = ModelState.FramePartB.AnchorPoint.X, Profile = ModelState.FramePartB.Name };
                case PartCode.Option6:
                    // The join between window cells (cell tool).
                    return new WindowVerticalJoin { PositionX = ModelState.FramePartA.AnchorPoint.X, Profile = ModelState.FramePartA.Name };
                case PartCode.Option3:
                    return new HorizontalCoverStrip { PositionY = ModelState.ActiveSelection.Start.Y, Profile = ModelState.ActiveSelection.Code };
                case PartCode.Option20:
                    return new VerticalMullionSettings { Height = ModelState.SashFramePart.Height, OffsetX = ModelState.SashFramePart.CornerPoint.X, Profile = ModelState.SashFramePart.LabelText };
                case PartCode.Option21:
                    return new HorizontalMullionSettings { Width = ModelState.SashFramePart.Width, OffsetY = ModelState.SashFramePart.CornerPoint.Y, Profile = ModelState.SashFramePart.LabelText };
                case PartCode.Option22:
                    // The ends as the grid shows them, Y counted up from the bottom.
                    return new DiagonalMullionSettings { Profile = ModelState.CornerPart.Kind,
                        lst_Toado = DesignHelper.BuildGridParameters(a.GlassHeight, ModelState.CornerPart.AnchorStart, ModelState.CornerPart.AnchorEnd) };
                case PartCode.Option23:
                    return new PolylineMullionSettings { Profile = ModelState.JoinPart.Category };
                case PartCode.Option17:
                    return new PolylineGlassSettings { GlassCode = ModelState.TrimPartA.Id.ToString() };
                case PartCode.Option32:
                    return new VerticalNanttSettings { Height = ModelState.ConnectorPart.Height, OffsetX = ModelState.ConnectorPart.MidPointA.X, Profile = ModelState.ConnectorPart.Label };
                case PartCode.Option33:
                    return new HorizontalNanttSettings { Width = ModelState.ConnectorPart.Width, OffsetY = ModelState.ConnectorPart.MidPointA.Y, Profile = ModelState.ConnectorPart.Label };
                case PartCode.Option35:
                    // Substring(1) drops the first character of the enum name. The same text form
                    // goes back through the matching setter in ChangeBar.
                    return new MouldingSettings { Width = ModelState.ActiveSash.OuterProfile.Width, Height = ModelState.ActiveSash.OuterProfile.Height,
                        Somatphao_ = ModelState.ActiveSash.Style.ToString().Substring(1), Profile = ModelState.ActiveSash.Label };
                case PartCode.Option34:
                    return new MouldingFootSettings { Width = ModelState.GlassPart.InnerProfile.Width, Height = ModelState.GlassPart.InnerProfile.Height,
                        FootFaceCount = ModelState.GlassPart.Material.ToString().Substring(1), Profile = ModelState.GlassPart.Label };
                #endregion
                // Frame mullions carry two extra rows, OverlapsFrame and bCatchankb_, that leaf
                // mullions lack.
                case PartCode.Option18:
                    // A glass mullion of the frame, else of a leaf.
                    if (ModelState.ArcPart.FrameKind == DoorType.FrameThickness)
                        return new FrameTransomHorizontal { Width = ModelState.ArcPart.NormalWidth, PositionY = ModelState.ArcPart.ComputeCentroid().Y, Profile = ModelState.ArcPart.FinishCode };
                    return new DoorTransom { Width = ModelState.ArcPart.NormalWidth, PositionY = ModelState.ArcPart.ComputeCentroid().Y, Profile = ModelState.ArcPart.FinishCode };
                case PartCode.Option19:
                    if (ModelState.ArcPart.FrameKind == DoorType.FrameThickness)
                        return new FrameMullionVertical
                        {
                            Height = ModelState.ArcPart.NormalHeight,
                            PositionX = ModelState.ArcPart.ComputeCentroid().X,
                            Profile = ModelState.ArcPart.FinishCode,
                            OverlapsFrame = ModelState.ArcPart.IsRebated,
                            bCatchankb_ = ModelState.ArcPart.ExtendFirst
                        };
                    return new MullionSettings { Height = ModelState.ArcPart.NormalHeight, PositionX = ModelState.ArcPart.ComputeCentroid().X, ProfileName = ModelState.ArcPart.FinishCode };
                case PartCode.eKhungbaoN_:
                    DoorPanel5 frame = ModelState.PostPart;
                    // Without an active cell, shape 1 is passed to the bar grid and the
                    // mahinhdang_ row.
                    int shape = ModelState.ActiveFrame == null ? 1 : ModelState.ActiveFrame.Sash.ShapeType;
                    // ViewDirection trims every leading and trailing 'e' and '_' from the enum
                    // name, so a value named eX_ shows as X.
                    FrameSettings fs = new FrameSettings
                    {
                        FrameListId = frame.Index,
                        Chieurong_ = frame.Width,
                        Chieucao_ = frame.Height,
                        JoinType = frame.Shape.ToString().Substring(1),
                        ViewDirection = frame.Placement.ToString().Trim('e', '_'),
                        Congtn_ = frame.Offset,
                        Caodotren_ = frame.CornerA.Y,
                        BottomHeight = frame.CornerD.Y,
                        mahinhdang_ = shape,
                        BarChankb_ = FootOf(frame),
                        lst_ThanhProfileTs = BarsOf(frame, shape)
                    };
                    return fs;
                case PartCode.eKhungbaoT:
                    DoorPanel5 inner = ModelState.PostPart;
                    return new InnerFrame { Chieurong_ = inner.Width, Chieucao_ = inner.Height, BarChankb_ = FootOf(inner), lst_ThanhProfile = BarsOf(inner, 1) };
                case PartCode.Option13:
                    // Index 0 is the pano, 1 the decorative bars and 2 the four offsets, as
                    // GlassRows builds them.
                    string[] rows = GlassRows(ModelState.PanelPart);
                    // The id rows show 0 when the glass has no inner frame or no door set.
                    return new FrameGlass
                    {
                        GlassListId = ModelState.PanelPart.ProfileCode.ToString(),
                        Chieurong_ = ModelState.PanelPart.ContentWidth,
                        Chieucao_ = ModelState.PanelPart.ContentHeight,
                        CutGlass = ModelState.PanelPart.IsVisible,
                        Pano_ = rows[0],
                        Nantrangtri_ = rows[1],
                        Congkinh_ = rows[2],
                        InnerFrameId = ModelState.PanelPart.Companion == null ? 0 : ModelState.PanelPart.Companion.Index,
                        DoorSetId = ModelState.PanelPart.Handle == null ? 0 : ModelState.PanelPart.Handle.SectionCount
                    };
                case PartCode.Option14:
                    // The glass of an inner frame, whose leaf set is placed from here.
                    return new GlassParameters
                    {
                        GlassCode = ModelState.PanelPart.ProfileCode.ToString(),
                        Chieurong_ = ModelState.PanelPart.ContentWidth,
                        Chieucao_ = ModelState.PanelPart.ContentHeight,
                        DoorSetButton = ModelState.PanelPart.Handle == null ? 1 : ModelState.PanelPart.Handle.SectionCount
                    };
                case PartCode.Option15:
                    string[] leafRows = GlassRows(ModelState.PanelPart);
                    return new DoorGlass
                    {
                        GlassListId = ModelState.PanelPart.ProfileCode.ToString(),
                        Chieurong_ = ModelState.PanelPart.ContentWidth,
                        Chieucao_ = ModelState.PanelPart.ContentHeight,
                        Pano_ = leafRows[0],
                        Nantrangtri_ = leafRows[1],
                        Congkinh_ = leafRows[2]
                    };
                case PartCode.Option24:
                    DoorDrawing set = ModelState.ActiveTrim;
                    return new DoorSettings
                    {
                        ProfileName = set.CornerA.ProfileCode,
                        LatchDirection = set.Options.ToString().Substring(1),
                        kieughep_Cc = ((CutPattern)set.StyleCode).ToString().Substring(1),
                        Accessory = set.Profile,
                        Layout = LayoutOf(set)
                    };
                case PartCode.Option29:
                    // A leaf set in an inner frame.
                    return new LeafSettings { ProfileName = ModelState.ActiveTrim.CornerA.ProfileCode, Accessory = ModelState.ActiveTrim.Profile, Layout = LayoutOf(ModelState.ActiveTrim) };
                case PartCode.Option25:
                case PartCode.Option26:
                case PartCode.Option27:
                case PartCode.Option28:
                    // Option25 to Option28 use the base leaf grid and Option30 and Option31 the
                    // variant type. Both are filled by the same LeafOf.
                    return LeafOf<AthongsoPgrid.DoorLeaf>(ModelState.HandlePart);
                case PartCode.Option30:
                case PartCode.Option31:
                    return LeafOf<DoorLeafVariant>(ModelState.HandlePart);
                case PartCode.Option36:
                    ThanhphanBanve.DoorSymbol accessory = SulyBanve.ShapeEditor.SelectedSegment;
                    return new AccessorySettings { madsPhukien_ = accessory.PartCode, OffsetX = accessory.Origin.X, OffsetY = accessory.Origin.Y };
                case PartCode.Option4:
                case PartCode.Option5:
                case PartCode.Option2:
                    // A cell, also when picked by its top or bottom edge.
                    DoorAssembly3 cell = ModelState.ActiveFrame;
                    // A cell with Hinges set shows its outer trim as on. Lock and Handle give the
                    // foot and moulding labels, or null when they are absent.
                    return new WindowCell
                    {
                        Shape = cell.Sash.ShapeType,
                        Caodotren_ = cell.Sash.TopLeft.Y,
                        BottomHeight = cell.Sash.BottomLeft.Y,
                        Chieurong_ = cell.Sash.Width,
                        bNepopngoaiOc_ = cell.Hinges != null,
                        ChandanPhaoOc_ = cell.Lock == null ? null : cell.Lock.Label,
                        Molding = cell.Handle == null ? null : cell.Handle.Label,
                        lst_Toado = DoorFrameEditor.GetPointLabels(a.GlassHeight)
                    };
                default:
                    // With the cell tool and no cell picked, the number of cells.
                    if (this.tool == CanvasTool.Cell)
                        return new WindowCountSettings { ChonSlOcua_ = a.Leaves.Count.ToString() };
                    // Also reached for any selection type that has no case above.
                    return SettingsOf(a);
            }
        }

        // The foot and the T1…T8 bars of a frame or inner frame.
        private static WingGapSettings FootOf(DoorPanel5 frame)
        {
            // Flipped feeds the Bchan_ row and Thickness3 the Hochan_ row. ChangePart sends each
            // of these rows to both DoorDesignEditor and PlanEditor.
            return new WingGapSettings { Bchan_ = frame.Flipped, Hochan_ = frame.Thickness3 };
        }

        private static List<FrameBar> BarsOf(DoorPanel5 frame, int shape)
        {
            // The eight style keys in order, with the frame's handles and the shape code; an inner
            // frame passes shape 1.
            return Sulythietke.getObji.ParameterGridBuilder.BuildParameterGrid(frame.StyleKey1, frame.StyleKey2, frame.StyleKey3,
                frame.StyleKey4, frame.StyleKey5, frame.StyleKey6, frame.StyleKey7, frame.StyleKey8, frame.Handles, shape);
        }

        // The leaf layout of a leaf set: its catalogue set, equal leaves and left-leaf width.
        private static LeafLayout LayoutOf(DoorDrawing set)
        {
            // These three fields are the Layout, EqualLeaves and LeftLeafWidth rows, which
            // ChangePart sends back together.
            return new LeafLayout { leafCount = set.SectionCount, EqualLeaves = set.IsFixed, LeftLeafWidth = set.FrameWidth };
        }

        // A leaf with its opening kind and its T1…T4 bars.
        private static T LeafOf<T>(DoorAssembly2 leaf) where T : AthongsoPgrid.DoorLeaf, new()
        {
            // CurrentType shows the direction enum name without its first character, and
            // ChangePart hands that text to ApplyEndCondition.
            T grid = new T { Width = leaf.Width, Height = leaf.Height, CurveType = leaf.Direction.ToString().Substring(1) };
            // A leaf passes an empty handle list and shape 1 to the same builder the frames use.
            grid.lst_ThanhProfile = Sulythietke.getObji.ParameterGridBuilder.BuildParameterGrid(leaf.ProfileCode, leaf.FrameCode, leaf.SashCode,
                leaf.HandleCode, leaf.HingeCode, leaf.LockCode, leaf.GlassCode, leaf.TrimCode, new List<DoorPanel2>(), 1);
            return grid;
        }

        // The pano ("code_Dung"/"code_Ngang"), the decorative bars ("code:(verticalXhorizontal)")
        // and the four plus/minus values ("top:right:bottom:left") that a pane holds, in the forms
        // its rows take.
        private static string[] GlassRows(DoorElement pane)
        {
            // For example, a vertical pano coded P1 gives "P1_Dung", bars labelled N with 2
            // vertical and 3 horizontal give "N:(2X3)", and offsets 5, 0, 5, 0 give "5:0:5:0". The
            // first bar's label names them all, and a null row means there is no pano or no bars.
            PanelGrid pano = pane.Bracket;
            List<EdgePanelComponent> bars = pane.Grips;
            return new[]
            {
                pano == null ? null : pano.Code + (pano.Direction == Fit.Right2 ? "_Dung" : "_Ngang"),
                bars.Count == 0 ? null : bars[0].Label + ":(" + bars.Count(b => b.Orientation == Fit.Right2) + "X" + bars.Count(b => b.Orientation == Fit.Left2) + ")",
                string.Join(":", pane.TopThickness, pane.RightThickness, pane.BottomThickness, pane.LeftThickness)
            };
        }

        /// <summary>
        /// Code, Quantity and Description are written straight into the door, with no undo step.
        /// The size and gap rows go through WallSplitter as undoable commands, which redraw on
        /// their own, hence the early returns.
        /// </summary>
        private void ChangeSystemSettings(SystemSettings st, string name)
        {
            DoorAssembly a = CurrentAssembly;
            // Before a frame type is applied the values are only kept for it.
            if (a == null)
            {
                return;
            }
            // Any other row name falls through to a plain refresh.
            switch (name)
            {
                case "Code":
                    a.Code = st.Code;
                    break;
                case "Quantity":
                    a.Index = st.Quantity;
                    break;
                case "Description":
                    a.Comment = st.Description;
                    break;
                case "WaitingWidth":
                    // A width under 300 only warns. The door keeps its old width, and the refresh
                    // rebuilds the grid from the door, so the old value shows again.
                    if (st.WaitingWidth < 300)
                    {
                        DrawingWarnings.WarnWidthTooSmall();
                    }
                    else if (!DrawingWarnings.ValidateArchShape(st.WaitingWidth - a.OffsetX, a.GlassHeight, a))
                    {
                        // Runs only when ValidateArchShape returns false for the new width less
                        // the horizontal gap. A width of 1500 with OffsetX 100 checks 1400 against
                        // the glass height, and a true result changes nothing.
                        this.RunCommand(() => WallSplitter.SplitHorizontal(st.WaitingWidth, a.OffsetX, a));
                        return;
                    }
                    break;
                case "WaitingHeight":
                    if (st.WaitingHeight < 300)
                    {
                        DrawingWarnings.WarnHeightTooSmall();
                    }
                    else if (!DrawingWarnings.ValidateArchShape(a.GlassWidth, st.WaitingHeight - a.OffsetY, a))
                    {
                        this.RunCommand(() => WallSplitter.SplitVertical(st.WaitingHeight, a.OffsetY, a));
                        return;
                    }
                    break;
                // A gap change keeps the door's current width or height and splits again with the
                // new gap.
                case "HorizontalGap":
                    this.RunCommand(() => WallSplitter.SplitHorizontal(a.Width, st.HorizontalGap, a));
                    return;
                case "VerticalGap":
                    this.RunCommand(() => WallSplitter.SplitVertical(a.Height, st.VerticalGap, a));
                    return;
            }
            this.RefreshDesign();
        }

        // The rows of a bar: X or Y moves it with the command that drags it, the profile and
        // face rows rebuild it, the check buttons change nothing. False for the parts that are
        // not bars.
        private static bool ChangeBar(object item, string name, object value, DoorAssembly a)
        {
            // Row names starting with Position or Offset are moves, so both "PositionX" and
            // "OffsetY" count.
            bool move = name.StartsWith("Position") || name.StartsWith("Offset");
            switch (ModelState.CurrentType)
            {
                case PartCode.Option7:
                case PartCode.Option8:
                    if (name == "Profile")
                        PanelSplitter.ApplyPanelFinish((string)value, a);
                    // A typed position reuses the drag command with a point whose other coordinate
                    // stays the bar's anchor, so it acts like a drag to that value.
                    if (move)
                        PanelSplitter.PrepareSelectedPanel(Moved(ModelState.FramePartB.AnchorPoint, name, value), a);
                    return true;
                case PartCode.Option6:
                    if (name == "Profile")
                        FrameConnectionEditor.ChangeConnection((string)value, a);
                    if (move)
                        FrameConnectionEditor.MoveConnection(Moved(ModelState.FramePartA.AnchorPoint, name, value), a);
                    return true;
                case PartCode.Option3:
                    // No command changes a cover strip's profile.
                    if (move)
                        Sulythietke.PanelLayout.ReplaceSelected(Moved(ModelState.ActiveSelection.GetCenter(), name, value), a);
                    return true;
                case PartCode.Option20:
                case PartCode.Option21:
                    if (name == "Profile")
                        Sulythietke.SectionEditor.UpdateSectionThickness((string)value, a);
                    // The section line's point is the midpoint of its corner and pivot, with the
                    // typed coordinate replaced.
                    if (move)
                        Sulythietke.SectionEditor.MoveSectionLine(Moved(SulyToado.PointCalculator.Midpoint(ModelState.SashFramePart.CornerPoint, ModelState.SashFramePart.PivotPoint), name, value), a);
                    return true;
                // For a diagonal bar only an edit inside a point row changes the design; its other
                // rows change nothing here but are still handled.
                case PartCode.Option22:
                    if (item is CoordinatePoint)
                        DesignHelper.UpdateCrossBarCoordinate(((CoordinatePoint)item).Label, name, (float)value, a);
                    return true;
                case PartCode.Option17:
                    if (name == "doPolylinee_" && !((DuongHinhhoc.Figure)value).IsEmpty)
                        PolylineTool.DetachPolylines((DuongHinhhoc.Figure)value, a);
                    return true;
                case PartCode.Option32:
                case PartCode.Option33:
                    if (move)
                        SegmentSelector.SelectSegmentAt(Moved(ModelState.ConnectorPart.GetCenter(), name, value), a);
                    return true;
                case PartCode.Option35:
                    if (name == "Profile")
                        FrameEditor.SetSashMaterial((string)value, a);
                    if (name == "Somatphao_")
                        FrameEditor.SetSashType((string)value, a);
                    return true;
                case PartCode.Option34:
                    if (name == "Profile")
                        FrameEditor.SetFrameMaterial((string)value, a);
                    if (name == "FootFaceCount")
                        FrameEditor.SetFrameType((string)value, a);
                    return true;
            }
            return false;
        }

        // The point p with the coordinate that a row "…X" or "…Y" names set to the value.
        private static PointF Moved(PointF p, string name, object value)
        {
            // Only the last letter of the row name counts: "PositionX" with 250 gives (250, p.Y),
            // and any name not ending in X sets Y instead.
            return name.EndsWith("X") ? new PointF((float)value, p.Y) : new PointF(p.X, (float)value);
        }

        /// <summary>
        /// Rows that share a name across grid objects, such as Chieurong_, Profile, X or Y, are
        /// told apart by the item's type or by ModelState.CurrentType.
        /// </summary>
        private static void ChangePart(object item, string name, object value, DoorAssembly a)
        {
            // Bars are tried first, so their Profile and position rows never reach the generic
            // cases below.
            if (ChangeBar(item, name, value, a))
            {
                return;
            }
            switch (name)
            {
                // The (float)value casts unbox the row value, so these rows must be float
                // properties.
                case "X":
                case "Y":
                    // A point of a window cell, else the split line.
                    if (item is CoordinatePoint)
                        DoorFrameEditor.SetPointCoordinate(((CoordinatePoint)item).Label, name, (float)value, a);
                    else
                        DimensionEditor.MoveDimension(new PointF(ModelState.SashPart.PivotPoint1.X, (float)value), a);
                    break;
                case "Gap":
                    DimensionEditor.ChangeDimensionHeight((float)value, a);
                    break;
                case "PositionX":
                    // A typed mullion position moves it as a drag would, keeping the other
                    // coordinate at the mullion's centroid.
                    DoorEditor2.SelectAt(new PointF((float)value, ModelState.ArcPart.ComputeCentroid().Y), a);
                    break;
                case "PositionY":
                    DoorEditor2.SelectAt(new PointF(ModelState.ArcPart.ComputeCentroid().X, (float)value), a);
                    break;
                // A Profile or ProfileName row that is not inside a FrameBar sets the selected
                // segment's profile.
                case "Profile":
                case "ProfileName":
                    if (item is FrameBar)
                    {
                        // The bar of an outer frame, of an inner frame, of a leaf, or of a leaf of
                        // a leaf set in an inner frame: each command acts on its own part only.
                        DoorDesignEditor.ApplyProfileSpec(((FrameBar)item).KihieuThanh_, value + "-false", a);
                        PlanEditor.ApplyProfile(((FrameBar)item).KihieuThanh_, value + "-false", a);
                        ConnectionEditor.ApplyPatternCodes(ModelState.CurrentType, ((FrameBar)item).KihieuThanh_, value + "-false", a);
                        OpeningSettingApplier.ApplyOpeningSetting(ModelState.CurrentType, ((FrameBar)item).KihieuThanh_, value + "-false", a);
                    }
                    else
                        DoorEditor2.SetSegmentProfile((string)value, a);
                    break;
                case "FrameListId":
                    DoorDesignEditor.ApplyPanelPreset((int)value, a);
                    break;
                // Width edits go to the editor for the grid object's kind. Any other object with a
                // Chieurong_ row, such as a frame glass, an inner frame or an inner-frame glass,
                // uses DoorEditor.DragHorizontal.
                case "Chieurong_":
                    if (item is FrameSettings)
                        DoorDesignEditor.DragSegmentHorizontally((float)value, ModelState.CurrentType, a);
                    else if (item is DoorGlass)
                        SelectionEditor.MoveSelectionHorizontally((float)value, ModelState.CurrentType, a);
                    else if (item is WindowCell)
                        DoorFrameEditor.ShiftSelectedHandle((float)value, a);
                    else
                        DoorEditor.DragHorizontal((float)value, ModelState.CurrentType, a);
                    break;
                case "Chieucao_":
                    if (item is FrameSettings)
                        DoorDesignEditor.DragSegmentVertically((float)value, ModelState.CurrentType, a);
                    else if (item is DoorGlass)
                        SelectionEditor.MoveSelectionVertically((float)value, ModelState.CurrentType, a);
                    else
                        DoorEditor.DragVertical((float)value, ModelState.CurrentType, a);
                    break;
                case "JoinType":
                    DoorDesignEditor.SetSegmentType((string)value, a);
                    break;
                case "ViewDirection":
                    DoorDesignEditor.SetSegmentFinish((string)value, a);
                    break;
                case "Congtn_":
                    DoorDesignEditor.SetSegmentDepth((float)value, a);
                    break;
                case "Caodotren_":
                // For a frame, the top row stretches the edge named by Option11 and the bottom row
                // the one named by Option12, each to the typed Y.
                case "BottomHeight":
                    if (item is WindowCell)
                    {
                        // The cell's top or bottom edge, as a drag of that edge gives it.
                        ModelState.CurrentType = name == "Caodotren_" ? PartCode.Option4 : PartCode.Option5;
                        // The type is set first because ResizeSelectedPanel reads it. The check at
                        // the end of this method then sets it back to Option2.
                        DoorFrameEditor.ResizeSelectedPanel(ModelState.CurrentType, new PointF(0, (float)value), a);
                    }
                    else
                        DoorDesignEditor.StretchSegmentEdge(name == "Caodotren_" ? PartCode.Option11 : PartCode.Option12, new PointF(0, (float)value), a);
                    break;
                // The rows of a frame glass and of a leaf glass: each command acts on its own kind
                // of glass only.
                case "GlassListId":
                    // The id arrives as a string row and is parsed for both commands.
                    DoorEditor.ApplyPieceSettings(int.Parse((string)value), a);
                    SelectionEditor.ApplySettingsToSelection(int.Parse((string)value), a);
                    break;
                case "DoorSetId":
                    DoorEditor.UpdatePieceLayout((int)value, true, 0f, a);
                    break;
                case "InnerFrameId":
                    PlanEditor.InsertCounterpart((int)value, a);
                    break;
                case "Pano_":
                    DoorEditor.ApplyPieceCode((string)value, ModelState.CurrentType, a);
                    SelectionEditor.ApplyLabelToSelection((string)value, ModelState.CurrentType, a);
                    DoorDesignUpdater.ApplyParameterValue((string)value, a);
                    break;
                case "Nantrangtri_":
                    DoorEditor.ApplyZoneSpec((string)value, ModelState.CurrentType, a);
                    SelectionEditor.ApplyPositionToSelection((string)value, ModelState.CurrentType, a);
                    DoorDesignUpdater.SetComponentSize((string)value, ModelState.CurrentType, a);
                    break;
                case "Chiakinh_":
                    DoorEditor.SplitSelectedPiece((string)value, a);
                    break;
                case "Congkinh_":
                    // "top:right:bottom:left:mode", the four offsets given twice as the other
                    // plus/minus commands give them to congkinh.
                    string[] o = ((string)value).Split(':');
                    // Needs at least five parts. "10:0:10:0:1" becomes "10:0:10:0:10:0:10:0:1".
                    DoorEditor.ApplyPieceOffsets(string.Join(":", o[0], o[1], o[2], o[3], o[0], o[1], o[2], o[3], o[4]), a);
                    SelectionEditor.ApplyGeometryToSelection((string)value, ModelState.CurrentType, a);
                    DoorDesignUpdater.ReplaceWithCircle((string)value, ModelState.CurrentType, a);
                    break;
                case "CutGlass":
                    DoorEditor.SetPieceFlag((bool)value, a);
                    break;
                case "doPolyline_":
                    // A cancelled drawing hands back an empty figure.
                    if (!((DuongHinhhoc.Figure)value).IsEmpty)
                        PolylineTool.AttachPolylines((DuongHinhhoc.Figure)value, a);
                    break;
                // Like the Hochan_ row below, the foot row goes to both the frame and the
                // inner-frame editor.
                case "Bchan_":
                    DoorDesignEditor.SwapSegmentVariant((bool)value, a);
                    PlanEditor.CopyElement((bool)value, a);
                    break;
                case "Hochan_":
                    DoorDesignEditor.ResizeSegment((float)value, a);
                    PlanEditor.OffsetElement((float)value, a);
                    break;
                case "OverlapsFrame":
                    PanelEditor.ResizeOpening((bool)value, a);
                    break;
                case "bCatchankb_":
                    PanelEditor.MoveOpening((bool)value, a);
                    break;
                case "DoorSetButton":
                    SelectionPatcher.ApplyToSelectedElement((int)value, true, 0f, a);
                    break;
                case "LatchDirection":
                    DoorBuilder.ApplyOrientation(a, (string)value);
                    break;
                case "kieughep_Cc":
                    DoorBuilder.RebuildDoorWithCorner(a, (string)value);
                    break;
                case "Accessory":
                    DoorBuilder.LinkMatchingPanel((AnchoredGridCell)value, a);
                    break;
                case "Layout":
                case "EqualLeaves":
                case "LeftLeafWidth":
                    // The leaf set rebuilt with the layout: in a frame glass, else in an inner
                    // frame.
                    LeafLayout layout = value as LeafLayout ?? (LeafLayout)item;
                    // value as LeafLayout covers the whole Layout row. For the EqualLeaves and
                    // LeftLeafWidth rows the grid handler has already made item the LeafLayout
                    // from the row's parent.
                    DoorEditor.UpdatePieceLayout(layout.leafCount, layout.EqualLeaves, layout.LeftLeafWidth, a);
                    SelectionPatcher.ApplyToSelectedElement(layout.leafCount, layout.EqualLeaves, layout.LeftLeafWidth, a);
                    break;
                case "CurveType":
                    ConnectionEditor.ApplyEndCondition(ModelState.CurrentType, "", (string)value, a);
                    break;
                case "OffsetX":
                case "OffsetY":
                    // The symbol moves to the typed coordinate and keeps the other one from its
                    // current origin.
                    PointF at = SulyBanve.ShapeEditor.SelectedSegment.Origin;
                    SulyBanve.ShapeEditor.SplitSegmentAtPoint(name == "OffsetX" ? new PointF((float)value, at.Y) : new PointF(at.X, (float)value), a);
                    break;
                case "ChonSlOcua_":
                    // The row name itself is passed along with the chosen count.
                    DoorFrameEditor.SetPanelCount(name, (string)value, a);
                    break;
                case "Shape":
                    DoorFrameEditor.SplitPanel((int)value, a);
                    break;
                case "bNepopngoaiOc_":
                    DoorFrameEditor.SetOuterTrim((bool)value, a);
                    break;
                // The cell's moulding foot and moulding, each made new with the picked profile.
                case "ChandanPhaoOc_":
                    DoorFrameEditor.SetDiagonalProfile((string)value, a);
                    break;
                case "Molding":
                    DoorFrameEditor.SetSashProfile((string)value, a);
                    break;
            }
            // A cell stays picked after its edits (the commands that move a cell join pick that).
            if (item is WindowCell || item is CoordinatePoint)
            {
                // Option2 is the type BuildProperties shows as a WindowCell, so the grid reopens
                // on the same cell.
                ModelState.CurrentType = PartCode.Option2;
            }
        }

        // Save: pictures of the door, then the door into folder 1 of the project (an edited door
        // replaces its rows under the same id), then back to MainWindow with its list and pictures.
        private void SaveDesign()
        {
            DoorAssembly a = CurrentAssembly;
            if (a == null)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Two pictures are made: one at the first layout block size with the flag false,
                // and one at the third block size with the flag true. Both are stored on the door
                // as PNG bytes before it is written.
                Image anhhc = SulyBanve.DoorElevationRenderer.RenderFrameBitmap(a, new Size(ThanhphanBanve.DoorLayoutSizes.LayoutBlock1Width, ThanhphanBanve.DoorLayoutSizes.LayoutBlock1Height), false, DrawStyles.SnowBrush);
                Bitmap anhZoom = SulyBanve.DoorElevationRenderer.RenderFrameBitmap(a, new Size(ThanhphanBanve.DoorLayoutSizes.LayoutBlock3Width, ThanhphanBanve.DoorLayoutSizes.LayoutBlock3Height), true, DrawStyles.SnowBrush);
                a.PreviewImage = SulyBanve.ImageCodec.ToPngBytes(anhhc);
                a.ImageData = SulyBanve.ImageCodec.ToPngBytes(anhZoom);

                // An edited door's old rows are deleted first, so the write below can reuse its
                // Number.
                if (MainWindow.currentMode == Flag.On)
                {
                    Sql_Bll.HecuaDeleter.DeleteHecuaById(a.Number, DataTables.TordaToDbPath);
                }
                using (OleDbConnection conn = Sql_Dal.OleDbConnectionFactory.CreateConnection(DataTables.TordaToDbPath))
                {
                    conn.Open();
                    // All the inserts share one transaction. Any failure rolls them back and
                    // rethrows to the outer catch, which reports it and keeps the form open.
                    OleDbTransaction trans = conn.BeginTransaction();
                    try
                    {
                        using (OleDbCommand cmd = conn.CreateCommand())
                        {
                            cmd.Transaction = trans;
                            // The door's Number is the id, its Index the quantity, and 1 the
                            // folder.
                            Sql_Bll.HecuaSqlWriter.SaveHecua(a, a.Number, a.Index, 1, cmd);
                        }
                        trans.Commit();
                    }
                    catch
                    {
                        trans.Rollback();
                        throw;
                    }
                }

                // The list keeps a copy, so later edits show there only when saved again.
                int i = MainWindow.projectFrames.FindIndex(f => f.Number == a.Number);
                if (i >= 0)
                {
                    // Replaces the list entry with the same Number, or appends one for a new door.
                    MainWindow.projectFrames[i] = a.DeepCopy();
                }
                else
                {
                    MainWindow.projectFrames.Add(a.DeepCopy());
                }
                // Points MainWindow at the saved door before its pictures are rebuilt.
                MainWindow.selectedDoorId = a.Number;
                LoadAnhHc?.Invoke();
                this.Cursor = Cursors.Default;
                // Close raises FormClosed, which shows MainWindow again. The return skips the
                // cursor reset below.
                this.Close();
                return;
            }
            catch (Exception ex)
            {
                // On any failure the form stays open with the design and its undo list intact, so
                // the save can be tried again.
                MessageDialogs.errorUpdateDatabase(ex.Message);
            }
            this.Cursor = Cursors.Default;
        }
        #endregion
    }
}
