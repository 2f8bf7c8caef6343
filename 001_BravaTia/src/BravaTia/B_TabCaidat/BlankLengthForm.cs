/*
 * Edits six millimetre values kept in the K_thongsoCatProfile table: two always shown, and four
 * more only when ProjectSettings.FrameCount is 1. On load, the form fills its text boxes from a
 * copy of the cached DataTables.Table05. On save, it parses each box and writes it by ID inside
 * one transaction, then reloads Table05 from the product connection and closes. The FrameCount
 * test appears in the constructor, the load handler and the save handler, and all three must agree
 * on which four fields are in play.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using BravaTia.Sql_Bll;
using SmallMsg;
namespace BravaTia.B_TabCaidat
{
    public partial class BlankLengthForm : Form
    {
        public BlankLengthForm()
        {
            InitializeComponent();
            // When FrameCount is not 1, the four extra rows are hidden and the form shrinks to 200
            // pixels high. The Bottom|Right anchors on Save and Close move those buttons up with
            // it.
            if (ProjectSettings.FrameCount != 1)
            {
                lblConghanKbMoquay.Visible = false;
                lblConghanKbMotruot.Visible = false;
                lblConghanCcMoquay.Visible = false;
                lblConghanCcMotruot.Visible = false;

                txtConghanKbMoquay.Visible = false;
                txtConghanKbMotruot.Visible = false;
                txtConghanCcMoquay.Visible = false;
                txtConghanCcMotruot.Visible = false;
                this.Height = 200;
            }
        }
        private void frmcdphoivetcat_Load(object sender, EventArgs e)
        {
            // The values are read from a copy of the cached table, so reading them leaves Table05
            // untouched.
            var dtallthem = DataTables.Table05.Copy();

            // This cast unboxes the cell, so it only succeeds if giatri is stored as a float. Rows
            // are taken by position, so Table05 needs at least two rows here and six when
            // FrameCount is 1.
            float chieudaithanhProfile = (float) dtallthem.Rows[0]["giatri"];
            float chieudaiVetcat = (float) dtallthem.Rows[1]["giatri"];

            txtChieudaithanhProfile.Text = chieudaithanhProfile.ToString();
            txtCdVetcat.Text = chieudaiVetcat.ToString();

            if (ProjectSettings.FrameCount == 1)
            {
                float cognhankhungbaomoquay = (float)dtallthem.Rows[2]["giatri"];
                float cognhankhungbaomotruot = (float)dtallthem.Rows[3]["giatri"];
                float cognhancanhcuamoquay = (float)dtallthem.Rows[4]["giatri"];
                float cognhancanhcuamotruot = (float)dtallthem.Rows[5]["giatri"];

                txtConghanKbMoquay.Text = cognhankhungbaomoquay.ToString();
                txtConghanKbMotruot.Text = cognhankhungbaomotruot.ToString();
                txtConghanCcMoquay.Text = cognhancanhcuamoquay.ToString();
                txtConghanCcMotruot.Text = cognhancanhcuamotruot.ToString();
            }


        }
        /// <summary>
        /// The command is reused for every field, so its parameters are cleared first. OleDb binds
        /// by position, so the single parameter fills the one "?" whatever its name. The integer ID
        /// is concatenated into the SQL text.
        /// </summary>
        private static void UpdateGiatri(OleDbCommand command, int id, float giatri)
        {
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@giatri", giatri);
            Sql_Dal.OleDbDataAccess.ExecuteCommand("update K_thongsoCatProfile set giatri = ? where ID = " + id + " ", command);
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            using (OleDbConnection con = Sql_Dal.OleDbConnectionFactory.CreateConnection(DataTables.TordaToDbPath))
            {
                con.Open();
                // Every update runs in this one transaction, so a single bad field leaves none of
                // the values changed.
                OleDbTransaction trans = con.BeginTransaction();
                try
                {
                    using (OleDbCommand command = con.CreateCommand())
                    {
                        command.Transaction = trans;
                        // float.Parse throws on empty or unparsable text. That exception lands in
                        // the catch below, which rolls back the updates already run.
                        float newchieudaithanhprofile = float.Parse(txtChieudaithanhProfile.Text);
                        float newchieudaivetcat = float.Parse(txtCdVetcat.Text);
                        UpdateGiatri(command, 1, newchieudaithanhprofile);
                        UpdateGiatri(command, 2, newchieudaivetcat);

                        // Row positions 0 to 5 read on load are saved here as IDs 1 to 6.
                        if (ProjectSettings.FrameCount == 1)
                        {
                            float cognhankhungbaomoquay = float.Parse(txtConghanKbMoquay.Text);
                            UpdateGiatri(command, 3, cognhankhungbaomoquay);
                            float cognhankhungbaomotruot = float.Parse(txtConghanKbMotruot.Text);
                            UpdateGiatri(command, 4, cognhankhungbaomotruot);
                            float cognhancanhcuamoquay = float.Parse(txtConghanCcMoquay.Text);
                            UpdateGiatri(command, 5, cognhancanhcuamoquay);
                            float cognhancanhcuamotruot = float.Parse(txtConghanCcMotruot.Text);
                            UpdateGiatri(command, 6, cognhancanhcuamotruot);
                        }
                    }
                    trans.Commit();
                }
                catch (Exception er)
                {
                    // After a rollback the error message is shown, but execution still falls
                    // through to the reload and Close below.
                    trans.Rollback();
                    MessageDialogs.errorUpdateDatabase(er.Message);
                }
            }
            // Table05 is reloaded whether the save committed or rolled back, so the cache shows
            // what the database actually holds.
            DataTables.Table05 = TableQueries.LoadProfileParameters(Visibility.Option0,
                Sql_Dal.OleDbConnectionFactory.CreateProductConnection());
            Cursor = Cursors.Default;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// All six text boxes filter their keystrokes through the same shared helper.
        /// </summary>
        private void txtChieudaithanhProfile_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterPositiveDecimalKey(e);
        }

        private void txtCdVetcat_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterPositiveDecimalKey(e);
        }

        private void txtConghanKbMoquay_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterPositiveDecimalKey(e);
        }

        private void txtConghanKbMotruot_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterPositiveDecimalKey(e);
        }

        private void txtConghanCcMoquay_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterPositiveDecimalKey(e);
        }

        private void txtConghanCcMotruot_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputValidation.FilterPositiveDecimalKey(e);
        }
    }
}
