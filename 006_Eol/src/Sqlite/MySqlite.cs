using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Eol.Class;

namespace Eol.Sqlite
{
    /// <summary>
    /// Reads the station database (EtcValue.dbpath). The tables it needs are created from eol.sql
    /// beside the program when that file is there.
    /// </summary>
    public static class MySqlite
    {
        /// <summary>
        /// The first row of the query's result, its columns joined by '+' (e.g. P1601a,P1900 gives
        /// "20210901+K2Q3X7M9A"); "" when there is no row or the query fails (SQLiteHelper shows why).
        /// </summary>
        public static string G_ReadSql(string sql)
        {
            SQLiteHelper db = new SQLiteHelper(EtcValue.dbpath);
            string schema = Application.StartupPath + "\\eol.sql";
            if (File.Exists(schema))
                db.ExecuteNonQuery(File.ReadAllText(schema), EtcValue.dbpassword);
            DataSet data = db.GetData(sql, EtcValue.dbpassword);
            if (data == null || data.Tables.Count == 0 || data.Tables[0].Rows.Count == 0)
                return "";
            return string.Join("+", data.Tables[0].Rows[0].ItemArray.Select(v => Convert.ToString(v)));
        }
    }
}
