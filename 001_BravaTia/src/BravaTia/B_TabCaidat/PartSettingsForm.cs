/*
 * Settings grid for the auxiliary-materials table in the shared database. It overrides row loading
 * to use the joined query and refreshes two shared caches when the base form reloads.
 */
using System.Data;
using System.Data.OleDb;
using BravaTia.Sql_Bll;
using BravaTia.Sql_Dal;

namespace BravaTia.B_TabCaidat
{
    /// <summary>
    /// Auxiliary materials (N_vattuphu in the shared database), shown with their kind name from
    /// L_kieuvtp.
    /// </summary>
    public class PartSettingsForm : TableSettingsForm
    {
        public PartSettingsForm() : base("Cài đặt vật tư phụ", "N_vattuphu", "mavtphu", OleDbConnectionFactory.CreateLogConnection)
        {
        }

        protected override DataTable LoadRows(OleDbConnection connection)
        {
            return TableQueries.LoadAuxMaterials(Visibility.Option0, connection);
        }

        protected override void ReloadTables()
        {
            // The kind list is reloaded along with the materials, so the cached names stay in step
            // with them.
            DataTables.Table29 = TableQueries.LoadAccessoryTypes(Visibility.Option0, OleDbConnectionFactory.CreateLogConnection());
            DataTables.Table35 = TableQueries.LoadAuxMaterials(Visibility.Option0, OleDbConnectionFactory.CreateLogConnection());
        }
    }
}
