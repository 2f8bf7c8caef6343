/*
 * Static helpers show modal Windows Forms message boxes with fixed captions and icons, so callers
 * pass only the message text. Several helpers add a fixed prefix and then call errorMsgg or
 * warningMsgg, so edits to those two change every dialog built on them. Each call blocks until the
 * user dismisses the box.
 */
using System.Windows.Forms;

namespace SmallMsg
{
    public class Msge
    {
        public static void Information(string pmsg)
        {
            MessageBox.Show(pmsg, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        public static void Stop(string pmsg) {           
            MessageBox.Show(pmsg, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);            
        }
        /// <summary>
        /// These fixed-text helpers take no arguments and always show an exclamation-icon box
        /// through warningMsgg.
        /// </summary>
        public static void warning_Congtrinhchuaco_Hecua() {
            warningMsgg("Công trình hiện tại chưa có hệ cửa nào. Vì vậy bạn chưa thể sử dụng chức năng này !");
        }
        public static void warning_Congtrinh_Chuacotamkinh()
        {
            warningMsgg("Công trình hiện tại không có tấm kính nào. Vì vậy bạn chưa thể sử dụng chức năng này !");
        }
        public static void warningMsgg(string pmsg) {
            MessageBox.Show(pmsg, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        public static void errorMsgg(string pmsg) {
            MessageBox.Show(pmsg, "Thông báo lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public static void errorServer(string pmsg) {
            // The caller's text follows a fixed prefix, so an empty pmsg still shows the prefix
            // alone.
            MessageBox.Show("Server không phản hồi dữ liệu . " + pmsg, "Thông báo lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public static void errorExportExcel(string pmsg) {
            Msge.errorMsgg("Xuất ra Excel Bị lỗi : " + pmsg);
        }
        public static void errorUpdateDatabase(string pmsg) {
            Msge.errorMsgg("Không thể Update database : " + pmsg);
        }
        public static void thbbq(string pmsg) {
            // Only Yes passes the address to Process.Start; No calls Application.Exit, which
            // returns to the caller, so the caller's following code still runs.
            DialogResult development = MessageBox.Show(pmsg, "Thông báo bản quyền", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
            if (development == DialogResult.Yes)
            {
                System.Diagnostics.Process.Start("http://software-vendor.example");
            }
            else
            {
                Application.Exit();
            }
        }
        public static void ThaotacThanhcong(string pmsg) {
            MessageBox.Show(pmsg, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
