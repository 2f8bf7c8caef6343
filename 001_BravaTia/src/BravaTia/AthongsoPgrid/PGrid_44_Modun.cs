/*
 * Supplies Windows Forms property-grid support for mullion, Nantt, glass, moulding and accessory
 * settings. It has three parts: modal UITypeEditor classes that open picker dialogs and return a
 * selection, settings classes whose attributed properties the grid shows as categorized rows, and
 * TypeConverters that supply drop-down values or expand a list of bars into child rows. The grid
 * calls GetEditStyle to decide whether to draw an edit button, calls EditValue when the button is
 * clicked, and stores whatever EditValue returns in the bound property. Several editors share one
 * ProfilePresetDialog and choose its mode by setting the static ModelState.CurrentStyle just
 * before showing it. The settings classes store raw floats and round them to one decimal only when
 * read.
 */
using BravaTia.C_TabThietke;
using BravaTia.DuongHinhhoc;
using BravaTia.Sql_Bll;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace BravaTia.AthongsoPgrid
{
    /// <summary>
    /// Modal editor that replaces the value only on confirmation. The grid gets the dialog's
    /// strValue only when isClickOk is set after ShowDialog returns; otherwise the incoming value
    /// comes back unchanged and the property keeps its old content.
    /// </summary>
    public class PrimaryPickerEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        /// <summary>
        /// ShowDialog blocks until the dialog closes. Neither context nor provider is used, so the
        /// dialog is not shown through the grid's editor service.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (PrimaryPickerDialog frm = new PrimaryPickerDialog())
            {
                frm.ShowDialog();
                if (frm.isClickOk)
                {
                    value = frm.strValue;
                }
            }
            return value;
        }
    }
    /// <summary>
    /// Button-style editor that opens the shared ProfilePresetDialog in the Option2 layout. The
    /// static ModelState.CurrentStyle is set before ShowDialog so the dialog is already in that
    /// mode when it opens; every other preset editor writes the same static field.
    /// </summary>
    public class PresetEditorOne : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (ProfilePresetDialog frm = new ProfilePresetDialog())
            {
                ModelState.CurrentStyle = Layout.Option2;
                frm.ShowDialog();
                // Returns an empty string whether or not the user confirmed, so each click
                // overwrites the bound property with "". The dialog's outcome is not passed back
                // through this return value.
                return "";
            }

        }

    }
    /// <summary>
    /// Same pattern as PresetEditorOne, using the Option5 layout. It backs the kiemtraKichthuoc_
    /// rows of the mullion settings below, so a click in one of those rows leaves its stored value
    /// as "".
    /// </summary>
    public class SizeCheckEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (ProfilePresetDialog frm = new ProfilePresetDialog())
            {
                ModelState.CurrentStyle = Layout.Option5;
                frm.ShowDialog();
                return "";
            }

        }
    }
    /// <summary>
    /// Same pattern as PresetEditorOne, using the Option3 layout, and it also returns "" on every
    /// click.
    /// </summary>
    public class PresetEditorTwo : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (ProfilePresetDialog frm = new ProfilePresetDialog())
            {
                ModelState.CurrentStyle = Layout.Option3;
                frm.ShowDialog();
                return "";
            }

        }
    }
    /// <summary>
    /// Option4 variant of the shared dialog. It is attached to kiemtraCatkinh_ of
    /// PolylineGlassSettings and sets that property to "" on each click.
    /// </summary>
    public class GlassCutCheckEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (ProfilePresetDialog frm = new ProfilePresetDialog())
            {
                ModelState.CurrentStyle = Layout.Option4;
                frm.ShowDialog();
                return "";
            }

        }
    }
    /// <summary>
    /// Profile picker that fills the dialog from the current cell value before showing it. It
    /// writes back the dialog's SelectedProfile only when IsConfirmed is true.
    /// </summary>
    public class ProfileEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (ProfilePickerForm frm = new ProfilePickerForm())
            {
                // This is a direct cast. A null value passes through as null, but any non-string
                // value throws InvalidCastException, so this editor fits only string properties
                // such as the Profile rows below.
                string str = (string)value;
                // The dialog starts from the result of SqlLookup.GetProfileByCompany for the
                // current value, not from the raw value. If the user cancels, that looked-up value
                // is discarded and the original value is returned.
                frm.SelectedProfile = SqlLookup.GetProfileByCompany(str);
                frm.ShowDialog();
                if (frm.IsConfirmed)
                {
                    value = frm.SelectedProfile;
                }

            }
            return value;
        }
    }
    /// <summary>
    /// Editor for Figure-typed properties, using the Option1 layout of the shared dialog. Unlike
    /// the string pickers, cancelling does not keep the old value, so the property is replaced
    /// whichever way the dialog closes.
    /// </summary>
    public class PolylineMullionEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (ProfilePresetDialog frm = new ProfilePresetDialog())
            {
                ModelState.CurrentStyle = Layout.Option1;
                frm.ShowDialog();
                // On confirm, the dialog's resultFigure becomes the property value. On cancel, any
                // previously held figure is dropped in favour of a new empty Figure.
                if (frm.isClickOk)
                    value = frm.resultFigure;
                else
                    value = new Figure();
            }
            return value;
        }
    }
    /// <summary>
    /// Grid object for a diagonal mullion. The type and profile rows are read-only. The coordinate
    /// list shows no edit button because PointListEditor reports style None, and
    /// CoordinateListConverter supplies its text.
    /// </summary>
    public class DiagonalMullionSettings
    {

        string _mullionType = "Đố Chéo";

        /// <summary>
        /// The two leading spaces in DisplayName place these rows ahead of names without them, such
        /// as "Tọa độ", when the grid sorts rows alphabetically.
        /// </summary>
        [Category("Thông số đố chéo"), Description("Kiểu đố chéo"), ReadOnly(true), DisplayName("  Kiểu đố")]
        public string MullionType
        {
            get { return _mullionType; }
            set { _mullionType = value; }
        }

        string _profile;
        [Category("Thông số đố chéo"), Description("Profile thanh đố cửa"), ReadOnly(true), DisplayName("  profile đố cửa")]
        public string Profile
        {
            get { return _profile; }
            set { _profile = value; }
        }



        [Editor(typeof(PointListEditor), typeof(UITypeEditor))]
        [Category("Thông số đố chéo"), Description("Tọa độ tâm đố chéo"), Browsable(true), TypeConverter(typeof(CoordinateListConverter))]
        [DisplayName("Tọa độ")]
        public List<CoordinatePoint> lst_Toado { get; set; }



        string _sizeCheck;
        /// <summary>
        /// Acts as a button row: a click opens SizeCheckEditor, and its "" return is stored in
        /// _sizeCheck. Because the row is not read-only, text typed into the cell is stored as
        /// well.
        /// </summary>
        [Browsable(true), Category("Thông số đố chéo"), Description("Click button để kiểm tra kích thước đố"), Editor(typeof(SizeCheckEditor), typeof(UITypeEditor))]
        [DisplayName("  Kiểm tra kích thước")]
        public string kiemtraKichthuoc_
        {
            get { return _sizeCheck; }
            set { _sizeCheck = value; }
        }

        public DiagonalMullionSettings()
        {

            // Created here so the grid and callers start with an empty list rather than null. The
            // public auto-property setter can still replace it with another list or with null.
            lst_Toado = new List<CoordinatePoint>();


        }





    }

    /// <summary>
    /// Grid object for a vertical mullion. H is display-only and X is editable. The profile is
    /// chosen through MullionProfileEditor, and DefaultTypeConverter handles its text.
    /// </summary>
    public class VerticalMullionSettings
    {

        string _mullionType = "Đố đứng";

        [Category("Thông số đố âm đứng khung bao"), Description("Profile thanh đố âm khung bao"), ReadOnly(true), DisplayName("  Kiểu đố")]
        public string MullionType
        {
            get { return _mullionType; }
            set { _mullionType = value; }
        }


        /// <summary>
        /// Chiều cao của đố 
        /// </summary>
        float _h;
        /// <summary>
        /// Chiều cao của đố 
        /// </summary>
        [Category("Thông số đố âm đứng khung bao"), Description("Chiều cao cửa đố âm khung bao"), ReadOnly(true), DisplayName("  H")]
        public float Height
        {
            // Rounds on read only, because the setter keeps full precision. For example, 12.34f is
            // stored as is but shown as 12.3, and writing the shown value back through the grid
            // changes the stored value. Math.Round works in double, and the result is cast back to
            // float.
            get { return (float)Math.Round(_h, 1); }
            set { _h = value; }

        }

        float _x;

        [Category("Thông số đố âm đứng khung bao"), Description("Toa độ ngang đố âm khung bao"), DisplayName("  X")]
        public float OffsetX
        {
            get { return (float)Math.Round(_x, 1); }
            set { _x = value; }

        }


        string _profile;
        /// <summary>
        /// Mã profile thanh đố cửa
        /// </summary>
        [TypeConverter(typeof(DefaultTypeConverter))]
        [Category("Thông số đố âm đứng khung bao"), Description("Profile thanh đố âm khung bao"), Editor(typeof(MullionProfileEditor), typeof(UITypeEditor))]
        [DisplayName("  profile đố cửa")]
        public string Profile
        {
            get { return _profile; }
            set { _profile = value; }
        }

        string _sizeCheck;
        [Browsable(true), Category("Thông số đố âm đứng khung bao"), Description("Click button để kiểm tra kích thước đố"), Editor(typeof(SizeCheckEditor), typeof(UITypeEditor))]
        [DisplayName("  Kiểm tra kích thước")]
        public string kiemtraKichthuoc_
        {
            get { return _sizeCheck; }
            set { _sizeCheck = value; }
        }

    }


    /// <summary>
    /// Horizontal counterpart of VerticalMullionSettings. W is display-only and Y is editable, with
    /// the same profile editor and size-check button row.
    /// </summary>
    public class HorizontalMullionSettings
    {

        string _mullionType = "Đố âm ngang";

        [Category("Thông số đố âm ngang"), Description("Profile thanh đố âm"), ReadOnly(true), DisplayName("  Kiểu đố")]
        public string MullionType
        {
            get { return _mullionType; }
            set { _mullionType = value; }
        }
        /// <summary>
        /// chiều rộng của đố 
        /// </summary>
        float _w;

        /// <summary>
        /// Chiều rộng của đố 
        /// </summary> 
        [Category("Thông số đố âm ngang"), Description("Chiều rộng của đố âm ngang"), ReadOnly(true), DisplayName("  W")]
        public float Width
        {
            // Uses the same read-time rounding as the vertical H and X: the stored width stays
            // unrounded, and only the grid shows one decimal.
            get { return (float)Math.Round(_w, 1); }
            set { _w = value; }
        }

        float _y;

        [Category("Thông số đố âm ngang"), Description("Toa độ Y đố âm ngang"), DisplayName("  Y")]
        public float OffsetY
        {
            get { return (float)Math.Round(_y, 1); }
            set { _y = value; }
        }
        string _profile;
        [TypeConverter(typeof(DefaultTypeConverter))]
        [Category("Thông số đố âm ngang"), Description("Profile thanh đố âm"), Editor(typeof(MullionProfileEditor), typeof(UITypeEditor))]
        [DisplayName("  profile đố cửa")]
        public string Profile
        {
            get { return _profile; }
            set { _profile = value; }
        }

        string _sizeCheck;
        [Browsable(true), Category("Thông số đố âm ngang"), Description("Click button để kiểm tra kích thước đố âm"), Editor(typeof(SizeCheckEditor), typeof(UITypeEditor))]
        [DisplayName("  Kiểm tra kích thước")]
        public string kiemtraKichthuoc_
        {
            get { return _sizeCheck; }
            set { _sizeCheck = value; }
        }
    }

    /// <summary>
    /// Grid object for a polyline mullion, with read-only type and profile rows and a size-check
    /// button row.
    /// </summary>
    public class PolylineMullionSettings
    {


        string _profile;
        [Category("Thông số đố Polyline"), Description("Kiểu đố Polyline"), ReadOnly(true), DisplayName("  Kiểu đố")]
        public string MullionType
        {
            get { return _mullionType; }
            set { _mullionType = value; }
        }



        string _mullionType = "Đố Polyline";

        /// <summary>
        /// Mã profile thanh đố cửa
        /// </summary>
        [Category("Thông số đố Polyline"), Description("Profile thanh đố cửa"), ReadOnly(true), DisplayName("  profile đố cửa")]
        public string Profile
        {
            get { return _profile; }
            set { _profile = value; }
        }





        string _sizeCheck;
        [Browsable(true), Category("Thông số đố Polyline"), Description("Click button để kiểm tra kích thước cắt đố"), Editor(typeof(SizeCheckEditor), typeof(UITypeEditor))]
        [DisplayName("  Kiểm tra kích thước")]
        public string kiemtraKichthuoc_
        {
            get { return _sizeCheck; }
            set { _sizeCheck = value; }
        }



    }

    /// <summary>
    /// Grid object for polyline glass. The glass code is display-only, doPolylinee_ holds the
    /// Figure produced by PolylineMullionEditor, and kiemtraCatkinh_ is a button row for
    /// GlassCutCheckEditor.
    /// </summary>
    public class PolylineGlassSettings
    {

        string _glassCode;
        [Browsable(true), Category("Thông số kính Polyline"), Description("Click button chọn loại kính"), ReadOnly(true), DisplayName("  Mã kính")]
        public string GlassCode
        {
            get { return _glassCode; }
            set { _glassCode = value; }
        }






        /// <summary>
        /// Starts as null. After the editor runs, it holds either the dialog's resultFigure or, if
        /// the user cancelled, a new empty Figure.
        /// </summary>
        Figure _polylineFigure;
        [Browsable(true), Category("Thông số kính Polyline"), Description("Click button chọn đố polyline"), Editor(typeof(PolylineMullionEditor), typeof(UITypeEditor))]
        [DisplayName("  Tạo đố Polyline")]
        public Figure doPolylinee_
        {
            get { return _polylineFigure; }
            set
            {
                _polylineFigure = value;



            }
        }












        string _glassCutCheck;
        [Browsable(true), Category("Thông số kính Polyline"), Description("Click button để kiểm tra kích thước cắt kính Polyline"), Editor(typeof(GlassCutCheckEditor), typeof(UITypeEditor))]
        [DisplayName("  Kiểm tra cắt kính")]
        public string kiemtraCatkinh_
        {
            get { return _glassCutCheck; }
            set { _glassCutCheck = value; }
        }

    }

    /// <summary>
    /// Grid object for a vertical Nantt bar. The type, H and profile rows are read-only, and only X
    /// is editable. Values round to one decimal on read, as in the mullion classes.
    /// </summary>
    public class VerticalNanttSettings
    {

        string _nanttType = "Kiểu Nantt dứng";

        [Category("Thông số Nantt đứng"), Description("Kiểu Nantt là kiểu thanh đứng "), ReadOnly(true), DisplayName("  Kiểu Nantt")]
        public string kieuNantt_
        {
            get { return _nanttType; }
            set { _nanttType = value; }
        }



        float _h;
        [Category("Thông số Nantt đứng"), Description("Chiều cao Thanh Nantt"), ReadOnly(true), DisplayName("  H")]
        public float Height
        {
            get { return (float)Math.Round(_h, 1); }
            set { _h = value; }

        }

        float _x;

        [Category("Thông số Nantt đứng"), Description("Toa độ ngang X của thanh Nantt"), DisplayName("  X")]
        public float OffsetX
        {
            get { return (float)Math.Round(_x, 1); }
            set { _x = value; }

        }


        string _profile;
        [Category("Thông số Nantt đứng"), Description("Profile thanh Nantt"), ReadOnly(true), DisplayName("  profile Nantt")]
        public string Profile
        {
            get { return _profile; }
            set { _profile = value; }
        }



    }

    /// <summary>
    /// Horizontal Nantt counterpart, with W read-only and Y editable, rounded the same way on read.
    /// </summary>
    public class HorizontalNanttSettings
    {

        string _nanttType = "Kiểu Nantt Ngang";
        [Category("Thông số Nantt ngang"), Description("Kiểu Nantt là kiểu thanh ngang "), ReadOnly(true), DisplayName("  Kiểu Nantt")]
        public string kieuNantt_
        {
            get { return _nanttType; }
            set { _nanttType = value; }
        }

        float _w;
        [Category("Thông số Nantt ngang"), Description("Chiều rộng Thanh Nantt"), ReadOnly(true), DisplayName("  W")]
        public float Width
        {
            get { return (float)Math.Round(_w, 1); }
            set { _w = value; }

        }

        float _y;

        [Category("Thông số Nantt ngang"), Description("Toa độ ngang Y của thanh Nantt"), DisplayName("  Y")]
        public float OffsetY
        {
            get { return (float)Math.Round(_y, 1); }
            set { _y = value; }

        }
        string _profile;
        [Category("Thông số Nantt ngang"), Description("Profile thanh nantt"), ReadOnly(true), DisplayName("  profile Nantt")]
        public string Profile
        {
            get { return _profile; }
            set { _profile = value; }
        }



    }

    /// <summary>
    /// Grid object for moulding. W and H are read-only, the face count is chosen through
    /// AltOpeningValuesConverter, and the profile is chosen through ProfileEditor, which casts the
    /// cell value to string.
    /// </summary>
    public class MouldingSettings
    {

        float _w;
        [Category("Thông số phào Ocua"), Description("Chiều rộng phào"), ReadOnly(true), DisplayName("  W")]
        public float Width
        {
            get { return (float)Math.Round(_w, 1); }
            set { _w = value; }
        }
        float _h;
        [Category("Thông số phào Ocua"), Description("Chiều cao Phào"), ReadOnly(true), DisplayName("  H")]
        public float Height
        {
            get { return (float)Math.Round(_h, 1); }
            set { _h = value; }
        }

        /// <summary>
        /// Hidden from the grid and get-only. The constructor is its only assignment, so a new
        /// instance never has it null. The getter returns the same instance each time, so a
        /// caller's changes to the list remain in this object.
        /// </summary>
        List<string> _faceOptions;
        [Browsable(false)]
        public List<string> lst_somatcua
        {
            get { return _faceOptions; }

        }

        /// <summary>
        /// Auto-property with no initial value, so it is null until a value is picked. Its choices
        /// come from AltOpeningValuesConverter, not from this class.
        /// </summary>
        [Browsable(true), TypeConverter(typeof(AltOpeningValuesConverter)), Category("Thông số phào Ocua"), Description("Chọn số mặt bạn muốn có phào"), DisplayName("  Số mặt")]
        public string Somatphao_ { get; set; }

        string _profile;
        [TypeConverter(typeof(DefaultTypeConverter))]
        [Category("Thông số phào Ocua"), Description("Mã profile thanh phào "), Editor(typeof(ProfileEditor), typeof(UITypeEditor))]
        [DisplayName("  profile phào")]
        public string Profile
        {
            get { return _profile; }
            set { _profile = value; }
        }

        public MouldingSettings()
        {
            _faceOptions = new List<string>() { "Motmat", "Haimat" };
        }

    }

    /// <summary>
    /// Follows the MouldingSettings layout for the moulding foot, but its face count uses
    /// OpeningValuesConverter instead of AltOpeningValuesConverter.
    /// </summary>
    public class MouldingFootSettings
    {

        float _w;
        [Category("Thông số Chân dãn phào"), Description("Chiều rộng chân giãn phào"), ReadOnly(true), DisplayName("  W")]
        public float Width
        {
            get { return (float)Math.Round(_w, 1); }
            set { _w = value; }
        }

        float _h;
        [Category("Thông số Chân dãn phào"), Description("Chiều cao chân dãn phào"), ReadOnly(true), DisplayName("  H")]
        public float Height
        {
            get { return (float)Math.Round(_h, 1); }
            set { _h = value; }

        }

        List<string> _faceOptions;
        [Browsable(false)]
        public List<string> lst_somatcua
        {
            get { return _faceOptions; }

        }

        /// <summary>
        /// Starts as null until a value is chosen in the grid, just like Somatphao_.
        /// </summary>
        [Browsable(true), TypeConverter(typeof(OpeningValuesConverter)), Category("Thông số Chân dãn phào"), Description("Kich chọn số mặt có chân phào"), DisplayName("  Số mặt")]
        public string FootFaceCount { get; set; }

        string _profile;
        [TypeConverter(typeof(DefaultTypeConverter))]
        [Category("Thông số Chân dãn phào"), Description("Mã profile Chân dãn phào "), Editor(typeof(ProfileEditor), typeof(UITypeEditor))]
        [DisplayName("  Mã profile")]
        public string Profile
        {
            get { return _profile; }
            set { _profile = value; }
        }

        public MouldingFootSettings()
        {
            _faceOptions = new List<string>() { "Motmat", "Haimat" };
        }

    }

    /// <summary>
    /// Grid object for an accessory. The id is a read-only int that defaults to 0, while X and Y
    /// are editable floats rounded to one decimal on read.
    /// </summary>
    public class AccessorySettings
    {

        int _accessoryId;
        [Browsable(true), Category("Thông số phụ kiện"), Description("Mã phụ kiện"), ReadOnly(true), DisplayName("  mã phụ kiện")]
        public int madsPhukien_
        {
            get { return _accessoryId; }
            set { _accessoryId = value; }
        }

        float _x;
        [Category("Thông số phụ kiện"), Description("Toa độ X phụ kiện"), DisplayName("  X")]
        public float OffsetX
        {
            get { return (float)Math.Round(_x, 1); }
            set { _x = value; }

        }
        float _y;

        [Category("Thông số phụ kiện"), Description("Toa độ Y phụ kiện"), DisplayName("  Y")]
        public float OffsetY
        {
            get { return (float)Math.Round(_y, 1); }
            set { _y = value; }

        }

    }

    /// <summary>
    /// Class-level TypeConverter attribute: wherever a ProfileName is shown,
    /// FixedChoiceValuesConverter handles its conversion unless the property declares its own
    /// converter.
    /// </summary>
    [TypeConverter(typeof(FixedChoiceValuesConverter))]
    public class ProfileName
    {
        string _name;


        /// <summary>
        /// RefreshProperties.All makes the grid query every property of the owning object again
        /// after Name changes, so rows that depend on it are redrawn.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public ProfileName(string name)
        {
            Name = name;
        }
        /// <summary>
        /// Returning Name lets the grid and lists show the bare name; a null name gives null here.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Same confirm-gated pattern as PrimaryPickerEditor, returning stringReturn from
    /// MullionPickerDialog.
    /// </summary>
    public class MullionPickerEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (MullionPickerDialog frm = new MullionPickerDialog())
            {
                frm.ShowDialog();
                if (frm.isClickOk)
                {
                    value = frm.stringReturn;
                }
            }
            return value;
        }
    }

    /// <summary>
    /// Writes back GlassGapForm.SelectedValues only when Confirmed is set. No conversion happens
    /// here, so the bound property's type must accept whatever that member holds.
    /// </summary>
    public class GlassPickerEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (GlassGapForm frm = new GlassGapForm())
            {
                frm.ShowDialog();
                if (frm.Confirmed)
                {
                    value = frm.SelectedValues;
                }
            }
            return value;
        }
    }

    /// <summary>
    /// Returns the dialog's SelectedShape when DialogAccepted is set; otherwise it returns the
    /// original value.
    /// </summary>
    public class ValuePickerEditor2 : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (DoorShapeForm frm = new DoorShapeForm())
            {
                frm.ShowDialog();
                if (frm.DialogAccepted)
                {
                    value = frm.SelectedShape;
                }
            }
            return value;
        }
    }

    /// <summary>
    /// Returns SelectedDoorId when IsConfirmed is set; otherwise it returns the original value. The
    /// property this editor is attached to must match that member's type.
    /// </summary>
    public class ItemPickerEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (DoorStyleSelectForm frm = new DoorStyleSelectForm())
            {
                frm.ShowDialog();
                if (frm.IsConfirmed)
                {
                    value = frm.SelectedDoorId;
                }
            }
            return value;
        }
    }

    /// <summary>
    /// Uses the same lookup and string cast as ProfileEditor, but with SqlListDialog. Its
    /// strMaprofile field carries both the starting value and the returned value.
    /// </summary>
    public class SqlProfileEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (SqlListDialog frm = new SqlListDialog())
            {
                string str = (string)value;
                frm.strMaprofile = SqlLookup.GetProfileByCompany(str);
                frm.ShowDialog();
                if (frm.isClickOk)
                {
                    value = frm.strMaprofile;
                }

            }
            return value;
        }
    }

    /// <summary>
    /// Reports style None, so the grid draws no button. EditValue is not overridden, and the base
    /// implementation returns the value unchanged.
    /// </summary>
    public class ReadOnlyEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.None;
        }
    }

    /// <summary>
    /// Same flow as SqlProfileEditor, but it uses LookupDialog.
    /// </summary>
    public class SqlProfileEditorTwo : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (LookupDialog frm = new LookupDialog())
            {
                string str = (string)value;
                frm.strMaprofile = SqlLookup.GetProfileByCompany(str);
                frm.ShowDialog();
                if (frm.isClickOk)
                {
                    value = frm.strMaprofile;
                }

            }
            return value;
        }
    }


    /// <summary>
    /// No-button editor attached to DiagonalMullionSettings.lst_Toado, so the grid offers no dialog
    /// for the coordinate list through this editor.
    /// </summary>
    public class PointListEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.None;
        }
    }


    /// <summary>
    /// Drop-down converter that reads its choices from the object being edited rather than from a
    /// fixed list. GetStandardValuesExclusive is not overridden and stays false, so the cell also
    /// accepts values outside the list.
    /// </summary>
    public class DirectionValuesConverter : TypeConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // context.Instance is the object whose property is shown. Only a FrameSettings
            // instance supplies choices, through its lst_Huongnhin list.
            FrameSettings instance = context.Instance as FrameSettings;
            if (instance != null)
            {
                return new StandardValuesCollection(instance.lst_Huongnhin);
            }
            // Any other owner falls back to the base TypeConverter, which returns null, so no
            // choices are offered.
            return base.GetStandardValues(context);
        }
    }



    /// <summary>
    /// Expandable converter for a List&lt;FrameBar&gt;: the collapsed row shows a fixed label, and
    /// expanding it lists one child row per bar.
    /// </summary>
    public class ProfileListConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Ignores value, culture and destinationType, so even a null or empty list shows this
            // label, and conversion to any target type yields this string.
            return "Danh sách thanh Profile";
        }




        /// <summary>
        /// Builds child descriptors in list order. Each is named by the bar's KihieuThanh_ and
        /// wraps the bar itself, so two bars with the same KihieuThanh_ give two rows with the same
        /// name.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            List<FrameBar> lstthanh = value as List<FrameBar>;
            // A value that is not a List<FrameBar>, including null, gets the default expandable
            // behaviour instead.
            if (lstthanh == null)
            {
                return base.GetProperties(context, value, attributes);
            }
            List<PropertyDescriptor> list = new List<PropertyDescriptor>();
            foreach (FrameBar specialObj in lstthanh)
            {
                ValuePropertyDescriptor spec = new ValuePropertyDescriptor(specialObj.KihieuThanh_, specialObj);
                list.Add(spec);
            }
            // An empty list gives an empty collection, so the row expands to nothing.
            return new PropertyDescriptorCollection(list.ToArray());
        }
    }

}
