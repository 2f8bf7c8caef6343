/*
 * Settings grid for the profile table in the working database. On reload it queries profiles with
 * prices once and derives the narrower caches from that result.
 */
using BravaTia.Sql_Bll;
using BravaTia.Sql_Dal;

namespace BravaTia.B_TabCaidat
{
    /// <summary>
    /// Profile parameters (N_profile in the working database).
    /// </summary>
    public class ProfileSettingsForm2 : TableSettingsForm
    {
        public ProfileSettingsForm2() : base("Thông số Profile", "N_profile", "maProfile", OleDbConnectionFactory.CreateProductConnection)
        {
        }

        protected override void ReloadTables()
        {
            // The same caches DataLoader derives from N_profile, in the same order.
            DataTables.Table15 = TableQueries.LoadProfilesWithPrice(Visibility.Option0, OleDbConnectionFactory.CreateProductConnection());
            // Table15 must be assigned first. ToTable with distinct false keeps one row for each
            // Table15 row, in the same order, so the derived tables line up row by row.
            DataTables.Table16 = DataTables.Table15.DefaultView.ToTable(false, "maProfile", "wk", "wT");
            DataTables.Table18 = DataTables.Table15.DefaultView.ToTable(false, "macongty", "dongia");
            DataTables.Table17 = DataTables.Table15.DefaultView.ToTable(false, "maProfile", "tenProfile", "titrong", "dongia");
            DataTables.Table19 = DataTables.Table15.DefaultView.ToTable(false, "maProfile", "makeepgoc1", "makeepgoc2", "soluongKeCv");
            DataTables.MaProfileVaTable = TableQueries.LoadProfileSteelWays(Visibility.Option0, OleDbConnectionFactory.CreateProductConnection());
        }
    }
}
