using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Eol.Class;

namespace Eol.Public
{
    /// <summary>
    /// Queries on the station's SQL Server database (connectionStrings "SqlDataOperate" in the
    /// program's .config).
    /// </summary>
    public class SqlDataOperate
    {
        private readonly string connectionString = ConfigurationManager.ConnectionStrings["SqlDataOperate"]?.ConnectionString;

        /// <summary>
        /// The rows the query selects, in Tables[0]. When the database can't be reached the error
        /// goes to the log and Tables[0] is empty.
        /// </summary>
        public DataSet SqlStringToDataSet(string sql)
        {
            DataSet dataSet = new DataSet();
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                using (SqlDataAdapter adapter = new SqlDataAdapter(sql, connection))
                {
                    adapter.Fill(dataSet);
                }
            }
            catch (Exception ex)
            {
                Printf.mFileLog("SqlDataOperate: " + ex.Message);
            }
            if (dataSet.Tables.Count == 0)
                dataSet.Tables.Add(new DataTable());
            return dataSet;
        }
    }
}
