using System.Configuration;
using System.Data.SqlClient;

namespace Eol.Class
{
    /// <summary>
    /// The station's UI database (SQL Server): its connection string, from the program's .config
    /// (connectionStrings "UIconn").
    /// </summary>
    public static class SYSConnection
    {
        public static string UIconn = ConfigurationManager.ConnectionStrings["UIconn"]?.ConnectionString;

        /// <summary>
        /// Drops the pooled connections to the UI database, so the next one is opened afresh (after
        /// the database file has been replaced).
        /// </summary>
        public static void Close_UIconn()
        {
            if (!string.IsNullOrEmpty(UIconn))
                SqlConnection.ClearPool(new SqlConnection(UIconn));
        }
    }
}
