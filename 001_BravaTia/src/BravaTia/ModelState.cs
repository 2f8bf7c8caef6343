/*
 * One static store of the editor's current state: the active mode and direction, mouse point and
 * selection indices, the part of each kind being edited, and view and edit flags. All fields are
 * static, so there is one copy for the whole program. No locking guards them, so any code may
 * change them and every reader sees the change at once.
 */
using BravaTia.A_formchinh;
using BravaTia.ThanhphanHecua;
using System.Collections.Generic;
using System.Drawing;

namespace BravaTia
{
    public class ModelState
    {

        public static PartCode CurrentMode = PartCode.Option0;

        /// <summary>
        /// Point(int) splits the value into X and Y halves, so 0 gives (0,0).
        /// </summary>
        public static Point LastMousePoint = new Point(0);

        public static int SelectedIndex = 0;

        public static int HoverIndex = 0;

        public static MainFormHost FormState=null;

        /// <summary>
        /// Part references start null until some code assigns them, so check before use.
        /// </summary>
        public static DoorProfile SashPart;

        public static SlidingLeaf FramePartA;

        public static PlainFrame GlassPart;

        public static SlidingLeaf FramePartB;

        public static DoorPanel5 PostPart;


        public static DoorElement PanelPart;

        public static PolylineComponent MullionPart;

        public static OffsetOutline TrimPartA;

        public static OffsetOutline TrimPartB;

        public static DoorAssembly2 HandlePart;

        public static DoorLeaf ArcPart;

        public static PanelComponent SashFramePart;

        public static ConnectorShape CornerPart;

        public static DoorFrame JoinPart;

        public static EdgePanelComponent ConnectorPart;








        public static PointF OriginPoint = new PointF (0, 0);

        public static PointF InvalidPoint = new PointF (-1E+09F, -1E+09F);


        public static bool IsDrawing = false;
        public static bool IsDragging = false;
        public static bool IsDirty = false;
        public static bool HasError = false;

        /// <summary>
        /// Starts at 1, meaning no scaling until changed.
        /// </summary>
        public static float ZoomScale = 1;

        public static string ModelVersion = "55XF";


        public static bool ShowGrid = true;

        public static float DrawWidth  = 0;

        public static float DrawHeight = 0;
        public static string PendingText = "";
        public static bool SnapEnabled = true;
        public static float NudgeOffset = 0;


        public static string ModelLabel = "";
        public static float RotationX = 0;
        public static float RotationY = 0;
        public static float RotationZ = 0;
        public static float ScaleFactor = 0;
        public static float DefaultHeightLimit = 450;

        public static bool IsLocked = false;
        public static bool IsVisible = true;

        public static DirectionType CurrentDirection = DirectionType.eHuong1;
        public static PartCode CurrentType = PartCode.Option0;
        public static Layout CurrentStyle = Layout.Option0;

        public static string StateCode = "2";

        public static bool IsEnabled = true;

        /// <summary>
        /// ActiveSelection, ActiveFrame and ActiveTrim start null, while ActiveSash and both lists
        /// are created up front, so they are not null at startup.
        /// </summary>
        public static Mullion ActiveSelection = null;

        public static DoorAssembly3 ActiveFrame = null;

   
        public static DoorPanel3 ActiveSash = new DoorPanel3();

        /// <summary>
        /// Lists are shared objects: adding or clearing changes them for every holder of the
        /// reference.
        /// </summary>
        public static List<DoorLeaf> FrameList = new List<DoorLeaf>();

       

  

        public static List<DoorElement> PanelList = new List<DoorElement>();


        public static DoorDrawing ActiveTrim = null;
   
    }
}
