/*
 * Holds the door-set parameters shown under one grid category: a read-only profile name, a latch
 * direction and a join type each chosen through its converter, an accessory picked with
 * MullionPickerEditor, and a LeafLayout. The constructor fills the two choice lists, and every
 * other member starts null until it is set.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using BravaTia.C_TabThietke;
using BravaTia.ThanhphanHecua;

namespace BravaTia.AthongsoPgrid
{
	public class DoorSettings
	{
		private string profileName;
		[DisplayName("  profile")]
		[Category("Thông số bộ cửa")]
		[Description("Click button chọn profile cánh cửa")]
		[Browsable(true)]
		[ReadOnly(true)]
		public string ProfileName
		{
			get { return profileName; }
			set { profileName = value; }
		}

		/// <summary>
		/// Hidden from the grid and never replaced after construction; it holds the two latch
		/// direction names.
		/// </summary>
		private List<string> latchDirections;
		[Browsable(false)]
		public List<string> lst_HuongKhoachot
		{
			get { return latchDirections; }
		}

		[TypeConverter(typeof(DirectionValuesConverter2))]
		[Description("Thông số hướng khóa chốt")]
		[Category("Thông số bộ cửa")]
		[Browsable(true)]
		[DisplayName("  Hướng Khóa chốt")]
		public string LatchDirection { get; set; }

		private List<string> joinTypes;
		[Browsable(false)]
		public List<string> lst_KieughepCc
		{
			get { return joinTypes; }
		}

		[TypeConverter(typeof(JoinTypeValuesConverter))]
		[Description("Kiểu ghép các thanh cánh cửa với nhau")]
		[Category("Thông số bộ cửa")]
		[Browsable(true)]
		[DisplayName("  Kiểu ghép Cc")]
		public string kieughep_Cc { get; set; }

		private AnchoredGridCell accessory;
		[Description("Click button chọn phụ kiện cánh cửa")]
		[Category("Thông số bộ cửa")]
		[Editor(typeof(MullionPickerEditor), typeof(UITypeEditor))]
		[DisplayName("  Phụ kiện cánh cửa")]
		[Browsable(true)]
		public AnchoredGridCell Accessory
		{
			get { return accessory; }
			set { accessory = value; }
		}

		private LeafLayout layout;
		[Description("Chọn kiểu cánh cửa")]
		[Category("Thông số bộ cửa")]
		[DisplayName(" Kiểu cánh cửa")]
		[Browsable(true)]
		public LeafLayout Layout
		{
			// Returned as-is. LeafLayout declares its own modal editor and expands in the grid, so
			// this row opens LeafLayoutEditor and also shows EqualLeaves and LeftLeafWidth.
			get { return layout; }
			set { layout = value; }
		}


		public DoorSettings()
		{
			this.joinTypes = new List<string>
				{ "Cheo", "CheoVuong", "Vuong1", "Vuong2", "Vuong3", "Cheotruotquay", "CheodungCheodung" };
			this.latchDirections = new List<string>
				{ "Huong1", "Huong2" };
		}
	}
}
