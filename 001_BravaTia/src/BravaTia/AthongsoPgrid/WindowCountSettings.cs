/*
 * Holds the chosen window count as text, starting at "1". The choices "1" to "6" are kept in a
 * hidden list that WindowCountConverter turns into the drop-down.
 */
using System.Collections.Generic;
using System.ComponentModel;
using BravaTia.C_TabThietke;


namespace BravaTia.AthongsoPgrid
{
	public class WindowCountSettings
	{
		private List<string> windowCounts;
		[Browsable(false)]
		public List<string> lst_SoluongOc
		{
			get { return windowCounts; }
		}

		[TypeConverter(typeof(WindowCountConverter))]
		[Description("  Click chọn số lượng ô cửa")]
		[Category("Số lượng ô cửa")]
		[DisplayName("  Số lượng ô cửa")]
		public string ChonSlOcua_ { get; set; }


		public WindowCountSettings()
		{
			this.ChonSlOcua_ = "1";
			this.windowCounts = new List<string>
				{ "1", "2", "3", "4", "5", "6" };
		}
	}
}
