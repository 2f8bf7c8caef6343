/*
 * Holds one vertical mullion's grid parameters: a read-only type label with a default, a read-only
 * height, an editable X position, a profile chosen through MullionProfileEditor, and a size-check
 * button handled by SizeCheckEditor.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using BravaTia.C_TabThietke;

namespace BravaTia.AthongsoPgrid
{
	public class MullionSettings
	{
        private string mullionType = "Đố đứng";
		[Description("Profile thanh đố cánh cửa")]
		[Category("Thông số đố đứng cánh cửa")]
		[DisplayName("  Kiểu đố")]
		[ReadOnly(true)]
		public string MullionType
		{
			get { return mullionType; }
			set { mullionType = value; }
		}

		private float _h;
		[Description("Chiều cao cửa đố cánh cửa")]
		[Category("Thông số đố đứng cánh cửa")]
		[DisplayName("  H")]
		[ReadOnly(true)]
		public float Height
		{
			// Height and PositionX keep full precision but read back rounded to one decimal. A
			// stored X of 250.47 reads as 250.5, and a value typed with more decimals shows
			// rounded after the edit.
			get { return (float) Math.Round((double)_h, 1); }
			set { _h = value; }
		}

		private float _x;
		[Description("Toa độ ngang đố cánh cửa")]
		[Category("Thông số đố đứng cánh cửa")]
		[DisplayName("  X")]
		public float PositionX
		{
			get { return (float) Math.Round( (double)_x, 1); }
			set { _x = value; }
		}

		/// <summary>
		/// Starts null; MullionProfileEditor receives this text to seed its lookup.
		/// </summary>
		private string profileName;
		[Description("Profile thanh đố cánh cửa")]
		[Category("Thông số đố đứng cánh cửa")]
		[DisplayName("  profile đố cửa")]
		[Editor(typeof(MullionProfileEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(DefaultTypeConverter))]
		public string ProfileName
		{
			get { return profileName; }
			set { profileName = value; }
		}

		private string sizeCheck;
		[Description("Click button để kiểm tra kích thước đố")]
		[Category("Thông số đố đứng cánh cửa")]
		[Editor(typeof(SizeCheckEditor), typeof(UITypeEditor))]
		[DisplayName("  Kiểm tra kích thước")]
		[Browsable(true)]
		public string kiemtraKichthuoc_
		{
			get { return sizeCheck; }
			set { sizeCheck = value; }
		}
	}
}
