/*
 * Holds one door leaf's parameters for a property grid: a read-only width and height, a curve type
 * chosen through CurveTypeValuesConverter, the leaf's bars as an expandable list, and a size-check
 * button handled by PresetEditorTwo. The constructor fills the list of allowed curve type names
 * and creates an empty bar list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using BravaTia.C_TabThietke;

namespace BravaTia.AthongsoPgrid
{
	public class DoorLeaf
	{
		private float width;
		[Description("Chiều rộng của cánh cửa")]
		[Category("Thông số cánh cửa")]
		[Browsable(true)]
		[ReadOnly(true)]
		[DisplayName("  Chiều rộng")]
		public float Width
		{
			// The width is stored at full precision but read back rounded to one decimal, so a
			// stored 1234.56 shows as 1234.6.
			get { return (float) Math.Round(width, 1); }
			set { width = value; }
		}

		private float height;
		[Description("Chiều cao của cánh cửa")]
		[Category("Thông số cánh cửa")]
		[Browsable(true)]
		[ReadOnly(true)]
		[DisplayName("  Chiều cao")]
		public float Height
		{
			get { return (float) Math.Round(height, 1); }
			set { height = value; }
		}

		/// <summary>
		/// Set once in the constructor and hidden from the grid. The getter hands out this same
		/// list, so a caller that changes it changes the curve choices for this leaf.
		/// </summary>
		private List<string> curveTypes;
		[Browsable(false)]
		public List<string> lst_KieuCuves
		{
			get { return curveTypes; }
		}

		[TypeConverter(typeof(CurveTypeValuesConverter))]
		[Description("Kích chọn thay đổi kiểu cuves cánh")]
		[Category("Thông số cánh cửa")]
		[Browsable(true)]
		[DisplayName("  Kiểu Cuves")]
		public string CurveType { get; set; }

		[Editor(typeof(ReadOnlyEditor), typeof(UITypeEditor))]
		[Description("Danh sách thanh cánh cửa")]
		[Category("Thông số cánh cửa")]
		[Browsable(true)]
		[TypeConverter(typeof(ProfileListConverter))]
		[DisplayName("Thanh cánh cửa")]
		public List<FrameBar> lst_ThanhProfile { get; set; }

		private string sizeCheck;
		[Description("Click button để kiểm tra kích thước cánh cửa")]
		[Category("Thông số cánh cửa")]
		[Editor(typeof(PresetEditorTwo), typeof(UITypeEditor))]
		[DisplayName("Kiểm tra kích thước")]
		[Browsable(true)]
		public string kiemtraKichthuoc_
		{
			get { return sizeCheck; }
			set { sizeCheck = value; }
		}


		public DoorLeaf()
		{
			this.curveTypes = new List<string>
				{ "MqTrai", "MqPhai", "Truottrai", "Truotphai", "Mohat", "MqHattrai", "MqHatphai", "Fix", "Morut" };
			this.lst_ThanhProfile = new List<FrameBar>();
		}
	}
}
