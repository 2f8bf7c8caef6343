/*
 * Holds the door system's general parameters under one grid category, all editable: Code,
 * Quantity, WaitingWidth, WaitingHeight, HorizontalGap, VerticalGap and Description. Fields start
 * at zero or null, and the accessors store and return values exactly as given, with no rounding or
 * range check.
 */
using System.ComponentModel;

namespace BravaTia.AthongsoPgrid
{
	public class SystemSettings
	{
		/// <summary>
		/// Null until set, with no check for empty or repeated codes.
		/// </summary>
		private string code;
		[Browsable(true)]
		[DisplayName("Ký hiệu")]
		[Category("1. Thông số hệ cửa")]
		[Description(" Ký hiệu hệ cửa")]
		[ReadOnly(false)]
		public string Code
		{
			get { return code; }
			set { code = value; }
		}

		/// <summary>
		/// Any int is accepted, including zero or a negative count.
		/// </summary>
		private int quantity;
		[Browsable(true)]
		[DisplayName("Số lượng")]
		[Category("1. Thông số hệ cửa")]
		[Description(" Số lượng hệ cửa")]
		[ReadOnly(false)]
		public int Quantity
		{
			get { return quantity; }
			set { quantity = value; }
		}

		/// <summary>
		/// Unlike SplitLine and MullionSettings, these sizes are not rounded on read, so the grid
		/// shows every stored decimal.
		/// </summary>
		private float waitingWidth;
		[Browsable(true)]
		[DisplayName("Chiều rộng ô chờ ")]
		[Category("1. Thông số hệ cửa")]
		[Description(" Kích thước chiều rộng ô chờ ")]
		[ReadOnly(false)]
		public float WaitingWidth
		{
			get { return waitingWidth; }
			set { waitingWidth = value; }
		}

		private float waitingHeight;
		[Browsable(true)]
		[DisplayName("Chiều cao ô chờ")]
		[Category("1. Thông số hệ cửa")]
		[Description(" Kích thước chiều cao ô chờ ")]
		[ReadOnly(false)]
		public float WaitingHeight
		{
			get { return waitingHeight; }
			set { waitingHeight = value; }
		}

		private float horizontalGap;
		[Browsable(true)]
		[DisplayName("khe hở ngang ")]
		[Category("1. Thông số hệ cửa")]
		[Description(" Kích thước phần khe hở lắp đặt ngang ")]
		[ReadOnly(false)]
		public float HorizontalGap
		{
			get { return horizontalGap; }
			set { horizontalGap = value; }
		}

		private float verticalGap;
		[Browsable(true)]
		[DisplayName("Khe hở đứng")]
		[Category("1. Thông số hệ cửa")]
		[Description(" Kích thước khe hở lắp đặt đứng")]
		[ReadOnly(false)]
		public float VerticalGap
		{
			get { return verticalGap; }
			set { verticalGap = value; }
		}

		private string description;
		[Browsable(true)]
		[DisplayName("Miêu tả")]
		[Category("1. Thông số hệ cửa")]
		[Description(" Miêu tả hệ cửa")]
		[ReadOnly(false)]
		public string Description
		{
			get { return description; }
			set { description = value; }
		}
	}
}
