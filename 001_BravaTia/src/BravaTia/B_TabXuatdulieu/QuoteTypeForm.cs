/*
 * Lets the user pick one of four quote layouts and, on OK, places the matching view inside panel1
 * with the quote data and a callback that closes this form. QuoteData must be set before OK is
 * clicked.
 */
using System;
using System.Windows.Forms;
using BravaTia.SolieuSanxuat_DtBaogia;
namespace BravaTia.B_TabXuatdulieu
{
    public partial class QuoteTypeForm : Form
    {
        /// <summary>
        /// Passed unchanged to the chosen view's _gtb; nothing here checks it for null.
        /// </summary>
        public ProfileSpec QuoteData;
        public QuoteTypeForm()
        {
            InitializeComponent();
            
        }

        private void OK_buttonX1_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Never re-enabled here, so a second click cannot add another view to panel1.
            OK_buttonX1.Enabled = false;
            // All four radio buttons sit directly on the form, so they share one group and at most
            // one branch runs.
            if (bg_chitiet_radioButton.Checked)
            {
                DetailedQuoteView abc = new DetailedQuoteView();
                abc._gtb = QuoteData;
                // Lets the hosted view close the whole form.
                abc.messagehandler = new closeForm_ChonBaogia(CloseForm);
                panel1.Controls.Add(abc);
              
            }

            if (bg_chi_tiet_tach_phu_kien_radioButton.Checked)
            {
                DetailedSplitQuoteView abc = new DetailedSplitQuoteView();
                abc._gtb = QuoteData;
                abc.messagehandler = new closeForm_ChonBaogia(CloseForm);
                panel1.Controls.Add(abc);
            }
            if (bg_khongTach_radioButton2.Checked)
            {
                AverageSplitQuoteView abc = new AverageSplitQuoteView();
                abc._gtb = QuoteData;
                abc.messagehandler = new closeForm_ChonBaogia(CloseForm);
                panel1.Controls.Add(abc);
            }
            if (bg_tungkhung_radioButton2.Checked)
            {
                AverageQuoteView abc = new AverageQuoteView();
                abc._gtb = QuoteData;
                abc.messagehandler = new closeForm_ChonBaogia(CloseForm);
                panel1.Controls.Add(abc);

            }
            // Restored once the view is added, not when the view finishes.
            this.Cursor = Cursors.Default;
        }

        public void CloseForm()
        {
            Close();
        }


    }
}
