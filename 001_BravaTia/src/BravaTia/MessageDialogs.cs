/*
 * Thin wrappers around MessageBox.Show with Vietnamese captions, grouped by icon: information,
 * warning and error. Each box is modal, so the calling code waits until the user closes it.
 */
using System.Windows.Forms;

namespace BravaTia
{
    public class MessageDialogs
    {
        /// <summary>
        /// ShowNotice, ShowInfo and ThaotacThanhcong show the same information box; only the name
        /// differs.
        /// </summary>
        public static void ShowNotice(string pmsg)
        {
            MessageBox.Show(pmsg, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        public static void ShowInfo(string pmsg)
        {
            MessageBox.Show(pmsg, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Both project warnings go through warningMsgg, saying the current project has no door
        /// system or no glass pane.
        /// </summary>
        public static void warning_Congtrinhchuaco_Hecua()
        {
            warningMsgg("Công trình hiện tại chưa có hệ cửa nào. Vì vậy bạn chưa thể sử dụng chức năng này !");
        }
        public static void warning_Congtrinh_Chuacotamkinh()
        {
            warningMsgg("Công trình hiện tại không có tấm kính nào. Vì vậy bạn chưa thể sử dụng chức năng này !");
        }
        public static void warningMsgg(string pmsg)
        {
            MessageBox.Show(pmsg, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void errorMsgg(string pmsg)
        {
            MessageBox.Show(pmsg, "Thông báo lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Prefixes the caller's text with a fixed note that the server returned no data.
        /// </summary>
        public static void errorServer(string pmsg)
        {
            MessageBox.Show("Server không phản hồi dữ liệu . " + pmsg, "Thông báo lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Export and database failures both add a fixed prefix and reuse errorMsgg.
        /// </summary>
        public static void errorExportExcel(string pmsg)
        {
            errorMsgg("Xuất ra Excel Bị lỗi : " + pmsg);
        }

        public static void errorUpdateDatabase(string pmsg)
        {
            errorMsgg("Không thể Update database : " + pmsg);
        }
        public static void ShowEmptyInputError()
        {
            errorMsgg("Ô nhập dữ liệu không được phép để trống !");
        }
        /// <summary>
        /// Yes opens a web address through Process.Start; any other answer calls Application.Exit,
        /// which asks the program to close but still returns to this method.
        /// </summary>
        public static void ShowCopyrightPrompt(string pmsg)
        {
            if (MessageBox.Show(pmsg, "Thông báo bản quyền", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
            {
                System.Diagnostics.Process.Start("http://software-vendor.example");
            }
            else
            {
                Application.Exit();
            }
        }

        public static void ThaotacThanhcong(string pmsg)
        {
            MessageBox.Show(pmsg, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
