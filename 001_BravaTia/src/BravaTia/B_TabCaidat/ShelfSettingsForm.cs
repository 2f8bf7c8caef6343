/*
 * Configures the shared grid editor for table O_kenhom, keyed on make and reached through the log
 * connection; after a save it refreshes Table36 from that same connection.
 */
using BravaTia.Sql_Bll;
using BravaTia.Sql_Dal;

namespace BravaTia.B_TabCaidat
{
    /// <summary>
    /// Aluminium corner brackets (O_kenhom in the shared database).
    /// </summary>
    public class ShelfSettingsForm : TableSettingsForm
    {
        public ShelfSettingsForm() : base("Cài đặt ke nhôm", "O_kenhom", "make", OleDbConnectionFactory.CreateLogConnection)
        {
        }

        protected override void ReloadTables()
        {
            DataTables.Table36 = TableQueries.LoadGrooves(Visibility.Option0, OleDbConnectionFactory.CreateLogConnection());
        }
    }
}
