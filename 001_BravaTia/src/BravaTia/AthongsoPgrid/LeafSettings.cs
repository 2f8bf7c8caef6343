/*
 * Holds a leaf's parameters for the grid: a read-only profile name, an accessory chosen through
 * MullionPickerEditor, and a LeafLayout that expands and opens LeafLayoutEditor. It matches the
 * same-named members of DoorSettings but has no choice lists and no constructor, so all three
 * start null.
 */
using System.ComponentModel;
using System.Drawing.Design;
using BravaTia.ThanhphanHecua;

namespace BravaTia.AthongsoPgrid
{
	public class LeafSettings
	{
		private string profileName;
		[DisplayName("  profile")]
		[Category("Thông số cánh cửa")]
		[Description("Click button chọn profile cánh cửa")]
		[Browsable(true)]
		[ReadOnly(true)]
		public string ProfileName
		{
			get { return profileName; }
			set { profileName = value; }
		}

		private AnchoredGridCell accessory;
		[Description("Click button chọn phụ kiện cánh cửa")]
		[Category("Thông số cánh cửa")]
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
		[Category("Thông số cánh cửa")]
		[DisplayName(" Kiểu cánh cửa")]
		[Browsable(true)]
        public LeafLayout Layout
		{
			get { return layout; }
			set { layout = value; }
		}
	}
}
