/*
 * Shows a small notice window at a caller-chosen position, filling its one label with Vietnamese
 * text saying which giapk accessory price table each product group uses.
 * ProjectSettings.FrameCount values 6500 and 6510 get the tempered-glass door list; every other
 * value gets the aluminium and UPVC list.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
namespace BravaTia.B_TabCaidat
{
    public partial class PriceNoticeForm : Form
    {
        /// <summary>
        /// Must be set before the form loads; it is read once in the Load handler and stays at
        /// (0,0) if never set.
        /// </summary>
        public Point StartLocation = new Point();
        public PriceNoticeForm()
        {
            InitializeComponent();
        }
        void PriceNoticeForm_Load(object sender, EventArgs e)
        {
            BringToFront();
            // Applied here because the designer sets StartPosition to Manual.
            Location = StartLocation;
            if (ProjectSettings.FrameCount == 6500 || ProjectSettings.FrameCount == 6510)
            {
                lblNoidungThongtin.Text = "1. Các phụ kiện cửa kính cường lực VPP sử dụng bản giá phụ kiện giapk(VPP).\n" +
                                      "2. Các phụ kiện cửa kính cường lực Hafele sử dụng bản giá phụ kiện giapk(Hafele).\n" +
                                      "3. Các phụ kiện cửa kính cường lực Huyhoang sử dụng bản giá phụ kiện giapk(Huyhoang).\n" +
                                      "4. Các phụ kiện cửa kính cường lực khác sử dụng bản giá phụ kiện giapk(khac).";
            }
            else
            {
                lblNoidungThongtin.Text = "1. Các loại nhôm 55vc, nhôm xingfa, nhôm rãnh K, nhôm slimdoor, nhôm hệ nội thất... \n" +
                                      "sử dụng cột giá phụ kiện giapk(NTD).\n" +
                                      "2. Các loại cửa nhôm châu âu nhôm Rãnh C, Sử dụng cột giá phụ kiện giapk(NCC).\n" +
                                      "3. Các loại cửa nhựa lõi thép UPVC sử dụng cột giá phụ kiện giapk(CNLT)";
            }
        }
    }
}
