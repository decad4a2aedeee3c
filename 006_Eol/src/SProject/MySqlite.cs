using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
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
        /// "20210901+K2Q3X7M9A"); "" when there is no row or the query fails.
        /// </summary>
        public static string G_ReadSql(string sql)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + EtcValue.dbpath))
                {
                    conn.Open();
                    string schema = Application.StartupPath + "\\eol.sql";
                    if (File.Exists(schema))
                    {
                        using (SQLiteCommand create = new SQLiteCommand(File.ReadAllText(schema), conn))
                            create.ExecuteNonQuery();
                    }
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        if (!reader.Read())
                            return "";
                        List<string> values = new List<string>();
                        for (int i = 0; i < reader.FieldCount; i++)
                            values.Add(reader.IsDBNull(i) ? "" : Convert.ToString(reader.GetValue(i)));
                        return string.Join("+", values);
                    }
                }
            }
            catch (Exception ex)
            {
                Run.Writelog_Info("读取数据库失败：" + sql + "：" + ex.Message);
                return "";
            }
        }
    }
}
