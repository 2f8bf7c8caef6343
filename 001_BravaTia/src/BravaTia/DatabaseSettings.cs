namespace BravaTia
{
    /// <summary>
    /// How the table loaders in Sql_Bll.TableQueries treat the connection they are given.
    /// ConnectionString is the kind for a fresh, closed connection: the loader opens it, reads and
    /// closes it (callers pass OleDbConnectionFactory.Create...Connection() straight in).
    /// </summary>
    public class DatabaseSettings
    {
        public static Visibility ConnectionString = Visibility.Excel;
    }
}
