using BravaTia.Sql_Bll;
using BravaTia.Sql_Dal;

namespace BravaTia.B_TabCaidat
{
    /// <summary>
    /// Glass stock-sheet sizes (M_khokinh in the shared database); new sheets may be added as new
    /// rows. Opened from GlassSettingsForm, which is told through RefreshCallback after a save.
    /// </summary>
    public class GlassSizeForm : TableSettingsForm
    {
        public RefreshCallback RefreshCallback;

        public GlassSizeForm() : base("Khổ kính", "M_khokinh", "makhokinh", OleDbConnectionFactory.CreateLogConnection)
        {
            dgvRows.AllowUserToAddRows = true;
        }

        protected override void ReloadTables()
        {
            DataTables.Table32 = TableQueries.LoadGlassStock(Visibility.Option0, OleDbConnectionFactory.CreateLogConnection());
            DataTables.Table31 = TableQueries.LoadGlassList(Visibility.Option0, OleDbConnectionFactory.CreateLogConnection());
            if (RefreshCallback != null)
            {
                RefreshCallback();
            }
        }
    }
}
