/*
 * Describes one frame bar for the grid: a hidden bar code, a profile name chosen through
 * SqlProfileEditorTwo, and a hidden list of pieces. Subclasses such as FootBar override these
 * members to change what the grid shows.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using BravaTia.AthongsoPgrid;
using BravaTia.C_TabThietke;

namespace BravaTia.AthongsoPgrid
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class FrameBar
	{
		[Browsable(false)]
		public virtual string KihieuThanh_ { get; set; }


		[Editor(typeof(SqlProfileEditorTwo), typeof(UITypeEditor))]
		[TypeConverter(typeof(DefaultTypeConverter))]
        [Browsable(true)]
        [Description("Click button chọn maProfile thanh khung bao")]
		[DisplayName("Mã Profile")]
		public virtual string ProfileName { get; set; }

		[Browsable(false)]
		[TypeConverter(typeof(ListItemsConverter))]
		 public virtual List<ProfileName> lst_Thanhkbchan { get; set; }

		/// <summary>
		/// Leaves every member null, including lst_Thanhkbchan; only the two-argument constructor
		/// creates the list.
		/// </summary>
		public FrameBar()
		{
			
		}

		public FrameBar(string barCode, string profileName)
		{
			this.ProfileName = profileName;
			this.KihieuThanh_ = barCode;
			this.lst_Thanhkbchan = new List<ProfileName>();
		}

		public override string ToString()
		{
			return "";
		}
	}
}
