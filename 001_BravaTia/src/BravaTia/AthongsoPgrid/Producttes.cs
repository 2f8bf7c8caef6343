/*
 * Property-bag classes that a WinForms PropertyGrid shows for editing several kinds of window and
 * door parts. Each public property wraps a private field. Its attributes set whether the grid
 * shows it, its category and label, whether it is greyed out, and which UITypeEditor or
 * TypeConverter the grid uses. Float properties store the value as given but return it rounded to
 * one decimal place, so the grid shows the rounded figure while the field keeps full precision.
 * The editor and converter types named in the attributes do the picking and list work, and these
 * classes only hold what they return.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;


namespace BravaTia.AthongsoPgrid
{
    /// <summary>
    /// Holds a glass code, a width, a height and a door-set selection; the first three are marked
    /// ReadOnly, so the grid shows them greyed and only code can change them.
    /// </summary>
    public class GlassParameters
    {               
        string IDKinh;
        float Rong = 0;
        float Cao = 0;
        /// <summary>
        /// Starts at 1 and is returned unchanged by DoorSetButton; the grid changes it through the
        /// ItemPickerEditor attached to that property.
        /// </summary>
        int _bTBdcBaoDao = 1;


        #region THÔNG SỐ VỊ TRÍ ĐỐ
        [Browsable(true)]
        [Category("Thông số kính khung bao đảo cánh")]
        [Description("Mã danh sách kính")]
        [ReadOnly(true)]
        [DisplayName("  Mã kính")]
        public string GlassCode { get { return IDKinh; } set { IDKinh = value; } }


        [Browsable(true)]
        [Category("Thông số kính khung bao đảo cánh")]
        [Description("chiều rộng của kính")]
        [ReadOnly(true)]
        [DisplayName("  Chiều rộng")]
        public float Chieurong_ { get { return (float)Math.Round(Rong, 1); } set { Rong = value; } }

        [Browsable(true)]
        [Category("Thông số kính khung bao đảo cánh")]
        [Description("chiều cao của kính")]
        [ReadOnly(true)]
        [DisplayName("  Chiều cao")]
        public float Chieucao_ { get { return (float)Math.Round(Cao, 1); } set { Cao = value; } }

        [Browsable(true)]
        [Category("Thông số kính khung bao đảo cánh")]
        [Description("Click button Chọn bộ cửa")]
        [Editor(typeof(ItemPickerEditor), typeof(UITypeEditor))]
        [DisplayName("  Chọn bộ cửa")]
        public int DoorSetButton { get { return _bTBdcBaoDao; } set { _bTBdcBaoDao = value; } }
        #endregion

    }
    /// <summary>
    /// Vertical join bar with a fixed kind label, a read-only height, an editable X position, a
    /// profile picked through SqlListEditor, and a size-check entry that opens PresetEditorOne.
    /// </summary>
    public class VerticalFrameJoin
    {
		/// <summary>
		/// Default label shown in the grid; JoinKind is read-only there, so only code can change
		/// it.
		/// </summary>
		string NoikhungKieuNk="Nối khung đứng";
        float _H = 0;
        string profile;
        /// <summary>
        /// Has no initial value, so kiemtraKichthuoc_ returns null until an editor or caller stores
        /// a string.
        /// </summary>
        string kiemtraKichthuocString;
        

        #region THÔNG SỐ VỊ TRÍ ĐỐ
        [Category("Thông số thanh nối khung khung bao")]
        [Description("Thanh nối khung đứng")]
        [ReadOnly(true)]
        [DisplayName("  Kiểu nối khung")]
        public string JoinKind { get { return NoikhungKieuNk; } set { NoikhungKieuNk = value; } }

        [Category("Thông số thanh nối khung khung bao")]
        [Description("Chiều cao nối khung khung bao")]
        [ReadOnly(true)]
        [DisplayName("  H")]
        public float Height { get { return (float)Math.Round(_H, 1); } set { _H = value; } }

        /// <summary>
        /// Unlike Height, PositionX has no ReadOnly attribute, so the grid lets the user type a new
        /// X.
        /// </summary>
        float _X = 0;        
        [Category("Thông số thanh nối khung khung bao")]
        [Description("Thuộc tinh thanh nối khung đứng")]
        [DisplayName("  X")]
        public float PositionX { get { return (float)Math.Round(_X, 1); } set { _X = value; } }

        /// <summary>
        /// DefaultTypeConverter governs how the string is shown and parsed, and SqlListEditor is
        /// what the grid opens to choose it; profile stays null until a value is set.
        /// </summary>
        [TypeConverter(typeof(DefaultTypeConverter))]
        [Category("Thông số thanh nối khung khung bao")]
        [Description("Profile thanh noi khung")]
        [Editor(typeof(SqlListEditor), typeof(UITypeEditor))]
        [DisplayName("  Profile nối khung")]
        public string Profile { get { return profile; } set { profile = value; } }


        [Browsable(true)]
        [Category("Thông số thanh nối khung khung bao")]
        [Description("Click button để kiểm tra kích thước đố")]
        [Editor(typeof(PresetEditorOne), typeof(UITypeEditor))]
        [DisplayName("  Kiểm tra kích thước")]
        public string kiemtraKichthuoc_ { get { return kiemtraKichthuocString; } set { kiemtraKichthuocString = value; } }
        #endregion

    }
    /// <summary>
    /// Horizontal counterpart of VerticalFrameJoin, with the same layout except that Width and
    /// PositionY replace Height and PositionX and the default label differs.
    /// </summary>
    public class HorizontalFrameJoin
    {
        string NoikhungKieuNk = "Nối khung ngang";
        float _W = 0;
        string profile;
        string kiemtraKichthuocString;


        #region THÔNG SỐ VỊ TRÍ ĐỐ
        [Category("Thông số thanh nối khung khung bao")]
        [Description("Thanh nối khung ngang")]
        [ReadOnly(true)]
        [DisplayName("  Kiểu nối khung")]
        public string JoinKind { get { return NoikhungKieuNk; } set { NoikhungKieuNk = value; } }

        [Category("Thông số thanh nối khung khung bao")]
        [Description("Chiều rộng thanh nối khung khung bao")]
        [ReadOnly(true)]
        [DisplayName("  W")]
        public float Width { get { return (float)Math.Round(_W, 1); } set { _W = value; } }

        float _Y = 0;

        [Category("Thông số thanh nối khung khung bao")]
        [Description("Thuộc tinh thanh nối khung ngang")]
        [DisplayName("  Y")]
        public float PositionY { get { return (float)Math.Round(_Y, 1); } set { _Y = value; } }
        /// <summary>
        /// Uses the same converter and editor pair as VerticalFrameJoin.Profile.
        /// </summary>
        [TypeConverter(typeof(DefaultTypeConverter))]
        [Category("Thông số thanh nối khung khung bao")]
        [Description("Profile thanh nối khung")]
        [Editor(typeof(SqlListEditor), typeof(UITypeEditor))]
        [DisplayName("  profile nối khung")]
        public string Profile { get { return profile; } set { profile = value; } }


        [Browsable(true)]
        [Category("Thông số thanh nối khung khung bao")]
        [Description("Click button để kiểm tra kích thước đố")]
        [Editor(typeof(PresetEditorOne), typeof(UITypeEditor))]
        [DisplayName("  Kiểm tra kích thước")]
        public string kiemtraKichthuoc_ { get { return kiemtraKichthuocString; } set { kiemtraKichthuocString = value; } }
        #endregion
    }



    /// <summary>
    /// Join bar variant for a window cell. Here JoinKind has no ReadOnly attribute, so its label is
    /// editable in the grid. There is no height or size-check entry, and the profile is picked with
    /// SqlProfileEditor instead of SqlListEditor.
    /// </summary>
    public class WindowVerticalJoin
    {
        string NoikhungKieuNk = "Nối khung đứng";
        float _X = 0;
        string profile;

        #region THÔNG SỐ VỊ TRÍ ĐỐ
        [Category("Thông số thanh nối khung ô cửa")]
        [Description("Thanh nối khung đứng")]
        [DisplayName("  Kiểu nối khung")]
        public string JoinKind { get { return NoikhungKieuNk; } set { NoikhungKieuNk = value; } }


        [Category("Thông số thanh nối khung ô cửa")]
        [Description("Thuộc tinh thanh nối khung đứng")]
        [DisplayName("  X")]
        public float PositionX { get { return (float)Math.Round(_X, 1); } set { _X = value; } }

        [TypeConverter(typeof(DefaultTypeConverter))]
        [Category("Thông số thanh nối khung ô cửa")]
        [Description("Profile thanh nối khung oCua")]
        [Editor(typeof(SqlProfileEditor), typeof(UITypeEditor))]
        [DisplayName("  Profile nối khung")]
        public string Profile { get { return profile; } set { profile = value; } }


        #endregion
    }





    public class WindowCell
    {        
        /// <summary>
        /// Public field backing Shape, so code can read or write it directly; it starts at 1
        /// through both this initializer and the constructor.
        /// </summary>
        public int ShapeIndex = 1;
        
        float _Yo = 0;
		float _Yd = 0;
        float _Wo = 0;
        
        bool _bNepngoai = false;
        string _chandanphao;
        string _phaoOc;

        /// <summary>
        /// The grid opens ValuePickerEditor2 for this integer, and Shape and ShapeIndex always hold
        /// the same value.
        /// </summary>
        [TypeConverter(typeof(DefaultTypeConverter))]
        [Browsable(true)]
        [Category("Thông số ô của")]
        [Description("Click button chọn hình dạng ô cửa")]
        [Editor(typeof(ValuePickerEditor2), typeof(UITypeEditor))]
        [DisplayName("  Hình dạnh ô cửa")]
        public int Shape { get { return ShapeIndex; } set { ShapeIndex = value; } }

        [Browsable(true)]
        [Category("Thông số ô của")]
        [Description("Cao độ trên là tọa độ Y cạnh trên ô cửa ")]        
        [DisplayName("  Cao độ trên")]
        public float Caodotren_ { get { return (float)Math.Round(_Yo, 1); } set { _Yo = value; } }

        [Browsable(true)]
        [Category("Thông số ô của")]
        [Description("Cao độ dưới là  tọa độ Y cạnh dưới ô cửa ")]
        [DisplayName("  Cao độ dưới")]
		public float BottomHeight { get { return (float)Math.Round(_Yd, 1); } set { _Yd = value; } }

        [Browsable(true)]
        [Category("Thông số ô của")]
        [Description("chiều rộng của ocua")]
        [ReadOnly(false)]
        [DisplayName("  Chiều rộng")]
        public float Chieurong_ { get { return (float)Math.Round(_Wo, 1); } set { _Wo = value; } }
       
        [Browsable(true)]
        [Category("Thông số ô của")]
        [Description("Click true false để chọn Nẹp ốp ngoài cho ô cửa")]
        [DisplayName("  Nẹp ốp ngoài")]
        public bool bNepopngoaiOc_ { get { return _bNepngoai; } set { _bNepngoai = value; } }

        [Browsable(true)]
        [Category("Thông số ô của")]
        [Description("Click button để chọn chân dãn phào cho ô cửa")]
        [Editor(typeof(ValuePickerEditor), typeof(UITypeEditor))]
        [DisplayName("  Chân phào")]
        public string ChandanPhaoOc_ { get { return _chandanphao; } set { _chandanphao = value; } }

        /// <summary>
        /// ChandanPhaoOc_ and Molding both open ValuePickerEditor, but only Molding also has
        /// DefaultTypeConverter.
        /// </summary>
        [TypeConverter(typeof(DefaultTypeConverter))]
        [Browsable(true)]
        [Category("Thông số ô của")]
        [Description("Click button chọn phào cho ô cửa")]
        [Editor(typeof(ValuePickerEditor), typeof(UITypeEditor))]
        [DisplayName("  Phào oCua")]
        public string Molding { get { return _phaoOc; } set { _phaoOc = value; } }

        [Editor(typeof(PointListEditor), typeof(UITypeEditor))]
        [Category("Thông số ô của")]
        [Description("Danh sách tọa độ ô cửa")]
        [Browsable(true)]
        [TypeConverter(typeof(CoordinateListConverter))]
        [DisplayName("Tọa độ")]
        public List<CoordinatePoint> lst_Toado { set; get; }
       

       
        /// <summary>
        /// Creates an empty coordinate list so PointListEditor and CoordinateListConverter start
        /// from an empty list rather than null, and sets ShapeIndex to 1 again.
        /// </summary>
        public WindowCell()
        {
            ShapeIndex = 1;
            lst_Toado = new List<CoordinatePoint>();
        }
    }
    /// <summary>
    /// Holds only a Y position and a profile. PositionY is editable, and the profile uses
    /// SqlListEditor and DefaultTypeConverter like the frame join bars.
    /// </summary>
    public class HorizontalCoverStrip
    {
        string oppnk;
        float _Y = 0;


        #region THÔNG SỐ VỊ TRÍ ĐỐ

        [Category("Thông số ốp ngang ô cửa")]
        [Description("Thông số thanh ốp ngang ô cửa")]        
        [DisplayName("  Y")]
        public float PositionY { get { return (float)Math.Round(_Y, 1); } set { _Y = value; } }
        [TypeConverter(typeof(DefaultTypeConverter))]
        [Category("Thông số ốp ngang ô cửa")]
        [Description("Profile thanh ốp ngang")]
        [Editor(typeof(SqlListEditor), typeof(UITypeEditor))]
        [DisplayName("  profile ốp ngang")]
        public string Profile { get { return oppnk; } set { oppnk = value; } }




        #endregion

    }
}
