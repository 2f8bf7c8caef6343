/*
 * Plain data holders for door and glass-wall parts: horizontal and vertical bars with a width or
 * height and one position, three kinds of outer frame, and glass panels with sizes and string
 * selections. Apart from the constructors, the only logic is storing values and rounding most
 * float getters to one decimal place. The System.ComponentModel attributes on each property set
 * how a property grid groups, labels, locks and edits it, and tie many properties to editor and
 * converter types in this namespace. The objects share no state. FrameSettings and InnerFrame
 * create their own WingGapSettings and FrameBar list in their constructors, and no call order is
 * needed between any of these members.
 */
using System;
using System.Collections.Generic;


namespace BravaTia.AthongsoPgrid
{
    #region CỬA ĐI & VÁCH KÍNH
    #region Thuộc tính đô cửa
    /// <summary>
    /// Holds one horizontal bar of a door leaf. Its width is shown as read-only and its Y position
    /// as editable, with a profile kind fixed at "Đố ngang" unless code sets it otherwise.
    /// </summary>
    public class DoorTransom
    {
        /// <summary>
        /// Raw unrounded values. Only the Width and PositionY getters round them, so code that
        /// reads the fields directly sees full float precision.
        /// </summary>
        float _w, _y;
      

        /// <summary>
        /// _profile and _sizeCheck start as null. Only _profileKind has a default.
        /// </summary>
        string _profileKind = "Đố ngang", _profile, _sizeCheck;

        /// <summary>
        /// ReadOnly(true) only locks the property in the grid. Code can still assign through the
        /// public setter.
        /// </summary>
        [System.ComponentModel.Category("Thông số đố ngang cánh cửa")]
        [System.ComponentModel.Description("Profile thanh đố cánh cửa")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("  Kiểu đố")]
        public string ProfileKind
        {
            get { return this._profileKind; }
            set { _profileKind = value; }
        }

        /// <summary>
        /// Width has no setter logic. The grid shows it as read-only, so it changes only when code
        /// assigns it.
        /// </summary>
        [System.ComponentModel.Category("Thông số đố ngang cánh cửa")]
        [System.ComponentModel.Description("Chiều rộng đố cánh cửa")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("  W")]
        public float Width
        {
            // Math.Round works on the float widened to double, rounding to one decimal with the
            // default to-even midpoint rule, and the result is cast back to float. For example,
            // 1234.56f gives 1234.6, and 0.25f gives 0.2.
            get { return (float)Math.Round(_w, 1); }
            set { _w = value; }
        }
       

        /// <summary>
        /// No ReadOnly attribute, so the grid lets users edit Y. If a value read from the rounded
        /// getter is written back, the field holds the one-decimal value from then on.
        /// </summary>
        [System.ComponentModel.Category("Thông số đố ngang cánh cửa")]
        [System.ComponentModel.Description("Toa độ Y đố cánh cửa")]
        [System.ComponentModel.DisplayName("  Y")]
        public float PositionY
        {
            // Example: with _y set to 87.46f this returns 87.5, while _y itself keeps 87.46.
            get { return (float)Math.Round(_y, 1); }
            set { _y = value;   }
        }
        /// <summary>
        /// Bound to MullionProfileEditor for editing and to DefaultTypeConverter for display. The
        /// class itself stores the resulting string as given, and it stays null until something
        /// assigns it.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(DefaultTypeConverter))]
        [System.ComponentModel.Category("Thông số đố ngang cánh cửa")]
        [System.ComponentModel.Description("Profile thanh đố cánh cửa")]
        [System.ComponentModel.Editor(typeof(MullionProfileEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("  profile đố cửa")]
        public string Profile
        {
            get { return this._profile; }
            set { _profile = value; }
        }

        /// <summary>
        /// The string is only kept, never read by this class. The attached SizeCheckEditor is what
        /// gives the property its button in the grid.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số đố ngang cánh cửa")]
        [System.ComponentModel.Description("Click button để kiểm tra kích thước đố")]
        [System.ComponentModel.Editor(typeof(SizeCheckEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("  Kiểm tra kích thước")]
        public string kiemtraKichthuoc_
        {
            get { return this._sizeCheck; }
            set { _sizeCheck = value; }
        }

    }
    #endregion

    #region khungbaomm [ Kích thước khung bao ]
    /// <summary>
    /// Holds one vertical bar of the outer frame. It stores a read-only height, an editable X
    /// position, a profile string, two boolean options and an integer shape code.
    /// </summary>
    public class FrameMullionVertical
    {
        /// <summary>
        /// Unrounded height and X. The getters round on read, and the setters store exactly what
        /// they receive.
        /// </summary>
        float _h, _x;
        /// <summary>
        /// _profileKind defaults to "Đố đứng". It is the only string here that is not null on
        /// construction.
        /// </summary>
        string _profileKind = "Đố đứng", _profile, _sizeCheck;
        /// <summary>
        /// _shapeCode starts at 0 and is never set inside the class.
        /// </summary>
        int _shapeCode;

        /// <summary>
        /// Both flags are given false explicitly. That is the same value bool fields get by
        /// default, so a new instance starts with both options off.
        /// </summary>
        bool _overlapsFrame = false,
            _cutFrameFoot = false;

        [System.ComponentModel.Category("Thông số đố đứng khung bao")]
        [System.ComponentModel.Description("Profile thanh đố khung bao")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("  Kiểu đố")]
        public string ProfileKind
        {
            get { return this._profileKind; }
            set { _profileKind = value; }
        }

        /// <summary>
        /// Height is read-only in the grid, so it is expected to be assigned from code. The getter
        /// returns the one-decimal form, for example 2199.95f becomes 2200.0.
        /// </summary>
        [System.ComponentModel.Category("Thông số đố đứng khung bao")]
        [System.ComponentModel.Description("Chiều cao cửa đố khung bao")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("  H")]
        public float Height
        {
            get { return (float)Math.Round(_h, 1); }
            set { _h = value; }
        }
       

        /// <summary>
        /// Editable in the grid, unlike Height. The same one-decimal rounding applies on read.
        /// </summary>
        [System.ComponentModel.Category("Thông số đố đứng khung bao")]
        [System.ComponentModel.Description("Toa độ ngang đố khung bao")]
        [System.ComponentModel.DisplayName("  X")]
        public float PositionX
        {
            get { return (float)Math.Round(_x, 1); }
            set { _x = value; }
        }
        /// <summary>
        /// The same editor and converter pair as the other bar classes use for their profile
        /// string. The value is stored unchecked.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(DefaultTypeConverter))]
        [System.ComponentModel.Category("Thông số đố đứng khung bao")]
        [System.ComponentModel.Description("Profile thanh đố khung bao")]
        [System.ComponentModel.Editor(typeof(MullionProfileEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("  profile đố cửa")]
        public string Profile
        {
            get { return this._profile; }
            set { _profile = value; }
        }
        /// <summary>
        /// A plain bool with no side effects. Setting it does not change Height, X or any other
        /// field here.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số đố đứng khung bao")]
        [System.ComponentModel.Description("Click Chọn true để đố chờm lên khung bao")]
        [System.ComponentModel.DisplayName("  Chờm khung bao")]
        public bool OverlapsFrame
        {
            get { return this._overlapsFrame; }
            set { _overlapsFrame = value; }
        }

        /// <summary>
        /// A second independent flag. Nothing in this class ties it to OverlapsFrame, so both may
        /// be true together.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số đố đứng khung bao")]
        [System.ComponentModel.Description("Click Chọn true để cắt chân khung bao")]
        [System.ComponentModel.DisplayName("  Cắt chân Kb")]
        public bool bCatchankb_
        {
            get { return this._cutFrameFoot; }
            set { _cutFrameFoot = value; }
        }

        /// <summary>
        /// Backing string for the SizeCheckEditor button. It starts as null and the class never
        /// reads it.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số đố đứng khung bao")]
        [System.ComponentModel.Description("Click button để kiểm tra kích thước đố")]
        [System.ComponentModel.Editor(typeof(SizeCheckEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("  Kiểm tra kích thước")]
        public string kiemtraKichthuoc_
        {
            get { return this._sizeCheck; }
            set { _sizeCheck = value; }
        }

        /// <summary>
        /// An int shown through DefaultTypeConverter. It has no editor attribute, so the grid
        /// offers ordinary text entry that the converter handles.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(DefaultTypeConverter))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số đố đứng khung bao")]
        [System.ComponentModel.Description("Mã hình dạng, biên dạng đố cửa")]
        [System.ComponentModel.DisplayName("  Mã hình dạng")]
        public int mahinhdang_
        {
            get { return this._shapeCode; }
            set { _shapeCode = value; }
        }

    }
    #endregion

    #region Đố ngang khung bao
    /// <summary>
    /// Holds one horizontal bar of the outer frame. Its members match DoorTransom exactly, with
    /// category text naming the frame instead of the leaf.
    /// </summary>
    public class FrameTransomHorizontal
    {
        float _w, _y;


        /// <summary>
        /// Same defaults as DoorTransom: the kind is "Đố ngang" and the other two strings are null.
        /// </summary>
        string _profileKind = "Đố ngang", _profile, _sizeCheck;

        [System.ComponentModel.Category("Thông số đố ngang khung bao")]
        [System.ComponentModel.Description("Profile thanh đố khung bao")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("  Kiểu đố")]
        public string ProfileKind
        {
            get { return this._profileKind; }
            set { _profileKind = value; }
        }

        /// <summary>
        /// Read-only in the grid. On read it returns the stored width rounded to one decimal.
        /// </summary>
        [System.ComponentModel.Category("Thông số đố ngang khung bao")]
        [System.ComponentModel.Description("Chiều rộng của đố khung bao")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("  W")]
        public float Width
        {
            get { return (float)Math.Round(_w, 1); }
            set { _w = value; }
        }


        /// <summary>
        /// Editable Y position. A value such as 600.04f reads back as 600.0.
        /// </summary>
        [System.ComponentModel.Category("Thông số đố ngang khung bao")]
        [System.ComponentModel.Description("Toa độ Y đố khung bao")]
        [System.ComponentModel.DisplayName("  Y")]
        public float PositionY
        {
            get { return (float)Math.Round(_y, 1); }
            set { _y = value; }
        }
        /// <summary>
        /// The profile string goes through the same MullionProfileEditor as the other bar classes.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(DefaultTypeConverter))]
        [System.ComponentModel.Category("Thông số đố ngang khung bao")]
        [System.ComponentModel.Description("Profile thanh đố cửa")]
        [System.ComponentModel.Editor(typeof(MullionProfileEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("  profile đố cửa")]
        public string Profile
        {
            get { return this._profile; }
            set { _profile = value; }
        }

        /// <summary>
        /// Holds whatever the SizeCheckEditor button leaves behind. Nothing in this class depends
        /// on it.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số đố ngang khung bao")]
        [System.ComponentModel.Description("Click button để kiểm tra kích thước đố")]
        [System.ComponentModel.Editor(typeof(SizeCheckEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("  Kiểm tra kích thước")]
        public string kiemtraKichthuoc_
        {
            get { return this._sizeCheck; }
            set { _sizeCheck = value; }
        }

    }
    #endregion

    #region Khung Bao
    #region khungbaomm [ Kích thước khung bao ]
    /// <summary>
    /// Settings for the outer frame. Properties fall into two grid categories: main frame data, and
    /// a secondary group for top and bottom heights, shape code and size check. The constructor
    /// prepares the option lists and child objects.
    /// </summary>
    public class FrameSettings
    {
        #region private field
        /// <summary>
        /// _frameListId starts at 0 until the HandleEditor or code assigns it.
        /// </summary>
        int _frameListId;
        /// <summary>
        /// All four dimensions are stored raw. Only their getters round.
        /// </summary>
        float _width, _height, _topHeight, _bottomHeight;
        /// <summary>
        /// Both lists are filled in the constructor and exposed without setters, so the list
        /// objects stay the same for the life of the instance, though their contents can still be
        /// changed.
        /// </summary>
        List<string> _joinTypes, _viewDirections;
        /// <summary>
        /// The horizontal addition is the one float here whose getter does not round.
        /// </summary>
        float _horizontalAddition;
        /// <summary>
        /// Created in the constructor, so it is non-null unless BarChankb_ is later set to null.
        /// </summary>
        WingGapSettings _frameFoot;
        int _shapeCode;
        string _sizeCheck;

        #endregion

        #region private property

        /// <summary>
        /// An int edited through HandleEditor and displayed via DefaultTypeConverter. The class
        /// does no range check, so 0 and negative values are stored as given.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(DefaultTypeConverter))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số khung bao")]
        [System.ComponentModel.Description("Click button chọn profile khung bao")]
        [System.ComponentModel.Editor(typeof(HandleEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("  Mã ds khung bao")]
        public int FrameListId
        {
            get { return this._frameListId; }
            set { _frameListId = value; }
        }

        /// <summary>
        /// ReadOnly(false) keeps width editable here, unlike InnerFrame and SquareFrame, where the
        /// same property is locked.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số khung bao")]
        [System.ComponentModel.Description("chiều rộng của khung bao")]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.DisplayName("  Chiều rộng")]
        public float Chieurong_
        {
            // Example: _width 1500.04f reads as 1500.0.
            get { return (float)Math.Round(_width, 1); }
            set { _width = value; }
        }

        /// <summary>
        /// Editable height with the same one-decimal rounding on read.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số khung bao")]
        [System.ComponentModel.Description("chiều cao của khung bao")]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.DisplayName("  Chiều cao")]
        public float Chieucao_
        {
            get { return (float)Math.Round(_height, 1); }
            set { _height = value; }
        }
        
        /// <summary>
        /// Hidden from the grid (Browsable(false)). It returns the live list built in the
        /// constructor, not a copy, so callers that change it change this instance's options.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public List<string> JoinTypes
        {
            get { return _joinTypes; }
        }

        /// <summary>
        /// An auto-property that starts as null. The setter accepts any string, and nothing here
        /// limits it to the entries of JoinTypes.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(AltJoinTypeValuesConverter))]
        [System.ComponentModel.Browsable(true)] 
        [System.ComponentModel.Category("Thông số khung bao")]
        [System.ComponentModel.Description("Kiểu ghép các thanh khung bao với nhau")]
        [System.ComponentModel.DisplayName("  Kiểu ghép kb")]
        public string JoinType
        { get; set; }

        /// <summary>
        /// Hidden companion list for ViewDirection. It holds "Trong" and "Ngoai" after
        /// construction.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public List<string> lst_Huongnhin
        {
            get { return _viewDirections; }
        }
        
        /// <summary>
        /// Like JoinType, this is a null-initialised auto-property whose setter does not check the
        /// value against lst_Huongnhin.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(DirectionValuesConverter))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số khung bao")]
        [System.ComponentModel.Description("Hướng nhìn khung bao")]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.DisplayName("  Hướng nhìn")]
        public string ViewDirection { get; set; }

        /// <summary>
        /// Returned exactly as stored. Unlike the other dimensions it is not rounded, so 12.345f
        /// reads back as 12.345f.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số khung bao")]
        [System.ComponentModel.Description("Phần cộng thêm cho thanh ngang khi thanh ngang khung bao nhét âm vào thanh đứng ")]
        [System.ComponentModel.DisplayName("  Cộng thanh ngang")]
        public float Congtn_
        {
            get { return _horizontalAddition; }
            set { _horizontalAddition = value; }
        }

        /// <summary>
        /// Exposes the WingGapSettings created in the constructor. Assigning replaces the object,
        /// and assigning null leaves the property null.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số khung bao")]
        [System.ComponentModel.Description("Chân khung bao")]
        [System.ComponentModel.DisplayName("Chân khung bao")]
        public WingGapSettings BarChankb_
        {
            get { return _frameFoot; }
            set { _frameFoot = value; }
        }
    
        /// <summary>
        /// Shown through ReadOnlyEditor and ProfileListConverter. The setter is public, so code can
        /// swap the whole list; the constructor starts it empty.
        /// </summary>
        [System.ComponentModel.Editor(typeof(ReadOnlyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("Thông số khung bao")]
        [System.ComponentModel.Description("Danh sách thanh khung bao")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.TypeConverter(typeof(ProfileListConverter))]
        [System.ComponentModel.DisplayName("Thanh khung bao")]
        public List<FrameBar> lst_ThanhProfileTs { get; set; }

        /// <summary>
        /// Placed in the secondary "Thông số phụ" category. It rounds to one decimal on read, like
        /// the main dimensions.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số phụ")]
        [System.ComponentModel.Description("Cao độ trên là tọa độ Y cạnh trên khung bao")]
        [System.ComponentModel.DisplayName("  Cao độ trên")]
        public float Caodotren_
        {
            get { return (float)Math.Round(_topHeight, 1); }
            set { _topHeight = value; }
        }

        /// <summary>
        /// Bottom edge Y. It is stored independently of Caodotren_ and Chieucao_, and nothing here
        /// keeps the three consistent.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số phụ")]
        [System.ComponentModel.Description("Cao độ dưới là tọa độ Y cạnh dưới khung bao")]
        [System.ComponentModel.DisplayName("  Cao độ dưới")]
        public float BottomHeight
        {
            get { return (float)Math.Round(_bottomHeight, 1); }
            set { _bottomHeight = value; }
        }

        /// <summary>
        /// Shape code for the frame, 0 by default. It is shown with DefaultTypeConverter and has no
        /// editor.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(DefaultTypeConverter))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số phụ")]
        [System.ComponentModel.Description("Mã hình dạng, biên dạng khung bao")] 
        [System.ComponentModel.DisplayName("  Mã hình dạng")]
        public int mahinhdang_
        {
            get { return this._shapeCode; }
            set { _shapeCode = value; }
        }

        /// <summary>
        /// This size-check button uses PresetEditorTwo, not the SizeCheckEditor used by the bar
        /// classes.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số phụ")]
        [System.ComponentModel.Description("Click button để kiểm tra kích thước khung bao")]
        [System.ComponentModel.Editor(typeof(PresetEditorTwo), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("Kiểm tra Kích thước")]
        public string kiemtraKichthuoc_
        {
            get { return this._sizeCheck; }
            set { _sizeCheck = value; }
        }
        #endregion


        /// <summary>
        /// Builds every reference-typed member that has no other initialiser, so a new
        /// FrameSettings never has a null WingGapSettings, option list or bar list. JoinType and
        /// ViewDirection are the exceptions and stay null.
        /// </summary>
        public FrameSettings() {
            _frameFoot = new WingGapSettings();
            // Nine join options, stored in this order. Code that picks an entry by index depends
            // on this order.
            _joinTypes = new List<string>() { "Cheo", "CheoVuong", "Vuong1", "Vuong2", "Vuong3", "Cheotruotquay", "CheodungCheodung", "Cheocheovuong", "Cheovuongcheo" };
            // Two view-direction options, in this order.
            _viewDirections = new List<string>() { "Trong", "Ngoai" };
            // Starts with no bars. Count is 0 until code adds FrameBar items.
            lst_ThanhProfileTs = new List<FrameBar>();
        }
    }
    #endregion
    #region Khung bao trong [ Kích thước khung bao trong ]
    /// <summary>
    /// The inner frame keeps only width, height, a WingGapSettings and a bar list. Its sizes are
    /// locked in the grid, so they are expected to be set from code.
    /// </summary>
    public class InnerFrame
    {
        #region private field
        /// <summary>
        /// Stored raw. Only the getters round.
        /// </summary>
        float _width, _height;
        WingGapSettings _frameFoot;
        #endregion

        #region private property

        /// <summary>
        /// Read-only in the grid. For example, _width 899.96f reads as 900.0.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số khung bao trong")]
        [System.ComponentModel.Description("chiều rộng của khung bao")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("  Chiều rộng")]
        public float Chieurong_
        {
            get { return (float)Math.Round(_width, 1); }
            set { _width = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số khung bao trong")]
        [System.ComponentModel.Description("chiều cao của khung bao")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("  Chiều cao")]
        public float Chieucao_
        {
            // The same to-even, one-decimal rounding as every rounded getter in this file.
            get { return (float)Math.Round(_height, 1); }
            set { _height = value; }
        }

        /// <summary>
        /// Same shape as FrameSettings.BarChankb_. It is non-null after construction until
        /// replaced.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số khung bao trong")]
        [System.ComponentModel.Description("Chân khung bao")]
        [System.ComponentModel.DisplayName("Chân khung bao")]
        public WingGapSettings BarChankb_
        {
            get { return _frameFoot; }
            set { _frameFoot = value; }
        }

        /// <summary>
        /// The property is named lst_ThanhProfile here, while FrameSettings uses
        /// lst_ThanhProfileTs. Code that handles both frame types must use the right name.
        /// </summary>
        [System.ComponentModel.Editor(typeof(ReadOnlyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("Thông số khung bao trong")]
        [System.ComponentModel.Description("Danh sách thanh khung bao")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.TypeConverter(typeof(ProfileListConverter))]
        [System.ComponentModel.DisplayName("Thanh khung bao")]
        public List<FrameBar> lst_ThanhProfile { get; set; }
        #endregion

        /// <summary>
        /// Creates the WingGapSettings and an empty bar list, so neither is null on a fresh
        /// instance.
        /// </summary>
        public InnerFrame() {
            _frameFoot = new WingGapSettings();
            lst_ThanhProfile = new List<FrameBar>();
        }
    }
    #endregion
    #region Khung Bao Vuông [ Kích thước khung bao Vuông ]
    /// <summary>
    /// A simpler frame with an id, locked sizes and a bar list. It has no WingGapSettings, join
    /// options or view direction.
    /// </summary>
    public class SquareFrame
    {
        #region private field
        /// <summary>
        /// _frameListId is an int that defaults to 0.
        /// </summary>
        int _frameListId;
        float _width, _height;
        #endregion

        #region private property

        /// <summary>
        /// Uses HandleEditor like FrameSettings.FrameListId but has no DefaultTypeConverter
        /// attribute, so the grid uses the standard int conversion.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số khung bao vuông")]
        [System.ComponentModel.Description("Click button chọn profile khung bao")]
        [System.ComponentModel.Editor(typeof(HandleEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("  Mã ds khung bao")]
        public int FrameListId
        {
            get { return this._frameListId; }
            set { _frameListId = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số khung bao vuông")]
        [System.ComponentModel.Description("chiều rộng của khung bao")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("  Chiều rộng")]
        public float Chieurong_
        {
            // Rounds to one decimal on read. The grid treats it as read-only.
            get { return (float)Math.Round(_width, 1); }
            set { _width = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số khung bao vuông")]
        [System.ComponentModel.Description("chiều cao của khung bao")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("  Chiều cao")]
        public float Chieucao_
        {
            // Rounded read of the raw height, for example 2100.05f becomes 2100.0 or 2100.1,
            // depending on the float's exact binary value after widening.
            get { return (float)Math.Round(_height, 1); }
            set { _height = value; }
        }
  
        /// <summary>
        /// A list shown read-only through ReadOnlyEditor. It is empty until code adds bars.
        /// </summary>
        [System.ComponentModel.Editor(typeof(ReadOnlyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("Thông số khung bao vuông")]
        [System.ComponentModel.Description("Danh sách thanh khung bao")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.TypeConverter(typeof(ProfileListConverter))]
        [System.ComponentModel.DisplayName("Thanh khung bao")]
        public List<FrameBar> lst_ThanhProfile { get; set; }

        #endregion

        /// <summary>
        /// Only the bar list needs creating, because SquareFrame has no other reference-typed
        /// member besides the id and sizes.
        /// </summary>
        public SquareFrame() {
            lst_ThanhProfile = new List<FrameBar>();
        }
    }
    #endregion
    #endregion

    #region Thuộc tính kính cửa
    #region Kính cánh [ Kích thước kính ]
    /// <summary>
    /// Glass of a door leaf. It has no constructor, so every string starts as null and both sizes
    /// as 0.
    /// </summary>
    public class DoorGlass
    {
        #region private field
        /// <summary>
        /// Five selection strings, each filled by its own editor. Only _glassCutCheck goes with a
        /// check button rather than a choice.
        /// </summary>
        string _glassListId, _pano, _decorBars, _glassAddition, _glassCutCheck;
        float _width, _height;
        #endregion

        #region private property

        /// <summary>
        /// The list id is a string here, while the frame classes use an int. SectionEditor supplies
        /// the value.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số kính cánh cửa")]
        [System.ComponentModel.Description("Mã danh sách kính")]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Editor(typeof(SectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("  Mã ds kính")]
        public string GlassListId
        {
            get { return this._glassListId; }
            set { _glassListId = value; }
        }

        /// <summary>
        /// Editable width that rounds to one decimal on read, so 450.25f reads as 450.2.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số kính cánh cửa")]
        [System.ComponentModel.Description("chiều rộng của kính")]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.DisplayName("  Chiều rộng")]
        public float Chieurong_
        {
            get { return (float)Math.Round(_width, 1); }
            set { _width = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số kính cánh cửa")]
        [System.ComponentModel.Description("chiều cao của kính")]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.DisplayName("  Chiều cao")]
        public float Chieucao_
        {
            // The same rounding applies to height.
            get { return (float)Math.Round(_height, 1); }
            set { _height = value; }
        }

        /// <summary>
        /// The Pano string is chosen through ProfileNameEditor and shown via DefaultTypeConverter.
        /// It stays null if nothing is picked.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(DefaultTypeConverter))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số kính cánh cửa")]
        [System.ComponentModel.Description("Click button chọn loại Pano")]
        [System.ComponentModel.Editor(typeof(ProfileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("  Pano")]
        public string Pano_
        {
            get { return this._pano; }
            set { _pano = value; }
        }

        /// <summary>
        /// The Nantrangtri_ string comes from PartEditor. This class never reads it.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(DefaultTypeConverter))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số kính cánh cửa")]
        [System.ComponentModel.Description("Click button chọn Nan trang trí")]
        [System.ComponentModel.Editor(typeof(PartEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("  Nan trang trí")]
        public string Nantrangtri_
        {
            get { return this._decorBars; }
            set { _decorBars = value; }
        }

        /// <summary>
        /// This addition string uses PrimaryPickerEditor. The matching FrameGlass property uses
        /// ResultEditor instead.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(DefaultTypeConverter))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số kính cánh cửa")]
        [System.ComponentModel.Description("Click button chọn chiều cộng")]
        [System.ComponentModel.Editor(typeof(PrimaryPickerEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("  Cộng trừ kính")]
        public string Congkinh_
        {
            get { return this._glassAddition; }
            set { _glassAddition = value; }
        }

        /// <summary>
        /// Backing string for the GlassCutCheckEditor button, which FrameGlass also uses. It starts
        /// as null.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số kính cánh cửa")]
        [System.ComponentModel.Description("Click button để kiểm tra kích thước cắt kính cánh cửa")]
        [System.ComponentModel.Editor(typeof(GlassCutCheckEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("  Kiểm tra cắt kính")]
        public string kiemtraCatkinh_
        {
            get { return this._glassCutCheck; }
            set { _glassCutCheck = value; }
        }
        #endregion
    }
    #endregion
    #region Kinh khung bao [ Thuộc tính kính ]
    /// <summary>
    /// Glass inside the outer frame. It extends the DoorGlass fields with a door-set id, an
    /// inner-frame id, a glass division string, a cut flag, a polyline Figure and a shape code, and
    /// like DoorGlass it has no constructor.
    /// </summary>
    public class FrameGlass
    {
        #region private field
        /// <summary>
        /// All six strings default to null.
        /// </summary>
        string _glassListId, _pano, _decorBars, _glassDivision, _glassAddition, _glassCutCheck;
        /// <summary>
        /// The three ids default to 0 and are never assigned inside the class.
        /// </summary>
        int _doorSetId, _innerFrameId, _shapeCode;
        float _width, _height;
        /// <summary>
        /// Defaults to false, so a new panel starts with cutting off.
        /// </summary>
        bool _cutGlass;
        /// <summary>
        /// A Figure reference that stays null until PolylineMullionEditor or code assigns one.
        /// </summary>
        BravaTia.DuongHinhhoc.Figure _polylineMullion;
        

        #endregion

        #region private property

        /// <summary>
        /// Same editor as DoorGlass.GlassListId. The value is a string and is not checked.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số kính khung bao")]
        [System.ComponentModel.Description("Click button chọn loại kính")]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Editor(typeof(SectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("  Mã ds kính")]
        public string GlassListId
        {
            get { return this._glassListId; }
            set { _glassListId = value; }
        }

        /// <summary>
        /// Editable width, rounded to one decimal on read.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số kính khung bao")]
        [System.ComponentModel.Description("chiều rộng của kính")]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.DisplayName("  Chiều rộng")]
        public float Chieurong_
        {
            get { return (float)Math.Round(_width, 1); }
            set { _width = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số kính khung bao")]
        [System.ComponentModel.Description("chiều cao của kính")]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.DisplayName("  Chiều cao")]
        public float Chieucao_
        {
            // Rounded on read, while the field keeps full precision.
            get { return (float)Math.Round(_height, 1); }
            set { _height = value; }
        }

        [System.ComponentModel.TypeConverter(typeof(DefaultTypeConverter))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số kính khung bao")]
        [System.ComponentModel.Description("Click button chọn loại Pano")]
        [System.ComponentModel.Editor(typeof(ProfileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("  Pano")]
        public string Pano_
        {
            get { return this._pano; }
            set { _pano = value; }
        }

        [System.ComponentModel.TypeConverter(typeof(DefaultTypeConverter))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số kính khung bao")]
        [System.ComponentModel.Description("Click button chọn Nan trang trí")]
        [System.ComponentModel.Editor(typeof(PartEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("  Nan trang trí")]
        public string Nantrangtri_
        {
            get { return this._decorBars; }
            set { _decorBars = value; }
        }

        /// <summary>
        /// The blank line between attributes has no effect: all six still apply to DoorSetId.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(DefaultTypeConverter))]

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số kính khung bao")]
        [System.ComponentModel.Description("Click button Chọn bộ cửa")]
        [System.ComponentModel.Editor(typeof(ItemPickerEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("  Chọn bộ cửa")]
        public int DoorSetId
        {
            get { return this._doorSetId; }
            // A block-bodied setter that only stores the value and has no side effects.
            set
            {
                _doorSetId = value;
            }
        }

        /// <summary>
        /// An int chosen through AltHandleEditor. 0 is its default, and the class gives 0 no
        /// special meaning.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(DefaultTypeConverter))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số kính khung bao")]
        [System.ComponentModel.Description("Click button chọn khung bao trong kính")]
        [System.ComponentModel.Editor(typeof(AltHandleEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("  Khung bao trong")]
        public int InnerFrameId
        {
            get { return this._innerFrameId; }
            set { _innerFrameId = value; }
        }

        /// <summary>
        /// A glass division string picked through GlassPickerEditor. It is stored unchecked.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(DefaultTypeConverter))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số kính khung bao")]
        [System.ComponentModel.Description("Click button chọn chia kính")]
        [System.ComponentModel.Editor(typeof(GlassPickerEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("  Chia kính")]
        public string Chiakinh_
        {
            get { return this._glassDivision; }
            set { _glassDivision = value; }
        }

        /// <summary>
        /// Edited through ResultEditor, unlike the DoorGlass property of the same name.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(DefaultTypeConverter))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số kính khung bao")]
        [System.ComponentModel.Description("Click button chọn chiều cộng")]
        [System.ComponentModel.Editor(typeof(ResultEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("  Cộng trừ kính")]
        public string Congkinh_
        {
            get { return this._glassAddition; }
            set { _glassAddition = value; }
        }

        /// <summary>
        /// A plain flag with no ReadOnly lock. Changing it has no effect on the other members here.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số kính khung bao")]
        [System.ComponentModel.Description("Click true false để cắt hoặc không cắt tấm kính")]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.DisplayName("  Cắt kính")]
        public bool CutGlass
        {
            get { return this._cutGlass; }
            set { _cutGlass = value; }
        }

        /// <summary>
        /// Holds a BravaTia.DuongHinhhoc.Figure reference. The setter keeps whatever reference it
        /// is given.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số kính khung bao")]
        [System.ComponentModel.Description("Click button chọn đố polyline")]
        [System.ComponentModel.Editor(typeof(PolylineMullionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("  Tạo đố Polyline")]
        public BravaTia.DuongHinhhoc.Figure doPolyline_
        {
            get { return this._polylineMullion; }
            set { _polylineMullion = value; }
        }

        /// <summary>
        /// The same GlassCutCheckEditor as DoorGlass. The value starts as null.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Thông số kính khung bao")]
        [System.ComponentModel.Description("Click button để kiểm tra kích thước cắt kính khung bao")]
        [System.ComponentModel.Editor(typeof(GlassCutCheckEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DisplayName("  Kiểm tra cắt kính")]
        public string kiemtraCatkinh_
        {
            get { return this._glassCutCheck; }
            set { _glassCutCheck = value; }
        }

        /// <summary>
        /// Shape code 0 by default, shown via DefaultTypeConverter, with no editor attached.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(DefaultTypeConverter))]
        [System.ComponentModel.Browsable(true)] 
        [System.ComponentModel.Category("Thông số kính khung bao")]
        [System.ComponentModel.Description("Mã hình dạng, biên dạng đố cửa")]
        [System.ComponentModel.DisplayName("  Mã hình dạng")]
        public int mahinhdang_
        {
            get { return this._shapeCode; }
            set { _shapeCode = value; }
        }
        #endregion
    }
    #endregion
    #endregion
    #endregion

}
