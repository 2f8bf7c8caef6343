/*
 * A FrameBar variant for the foot bar: the bar code stays hidden, the profile name becomes
 * read-only, and the list of cut pieces becomes visible. The barCode constructor starts with an
 * empty profile name and an empty piece list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using BravaTia.C_TabThietke;

namespace BravaTia.AthongsoPgrid
{
	public class FootBar : FrameBar
	{
		[Browsable(false)]
		public override string KihieuThanh_ { get; set; }


		[ReadOnly(true)]
		[Editor(typeof(ReadOnlyEditor), typeof(UITypeEditor))]
		public override string ProfileName { get; set; }

		[Browsable(true)]
		[TypeConverter(typeof(ListItemsConverter))]
		[DisplayName("Thanh chân")]
		[Description("Thanh chân khung bao đã dược cắt ra")]
		public override List<ProfileName> lst_Thanhkbchan { get; set; }

		public FootBar()
		{
			
		}

		public FootBar(string barCode)
		{
			this.ProfileName = "";
			this.KihieuThanh_ = barCode;
			this.lst_Thanhkbchan = new List<ProfileName>();
		}

		public override string ToString()
		{
			return "";
		}
	}
}
