/*
 * Settings grid for the steel-core table in the working database. On reload it refreshes two
 * caches from that same database.
 */
using BravaTia.Sql_Bll;
using BravaTia.Sql_Dal;

namespace BravaTia.B_TabCaidat
{
    /// <summary>
    /// Steel-core parameters (O_Loithep in the working database).
    /// </summary>
    public class ProfileSettingsForm : TableSettingsForm
    {
        public ProfileSettingsForm() : base("Thông số lõi thép", "O_Loithep", "maLoithep", OleDbConnectionFactory.CreateProductConnection)
        {
        }

        protected override void ReloadTables()
        {
            DataTables.ProfileTable = TableQueries.LoadSteelWays(Visibility.Option0, OleDbConnectionFactory.CreateProductConnection());
            // This profile-to-steel cache is also rebuilt by the profile settings form.
            DataTables.MaProfileVaTable = TableQueries.LoadProfileSteelWays(Visibility.Option0, OleDbConnectionFactory.CreateProductConnection());
        }
    }
}
