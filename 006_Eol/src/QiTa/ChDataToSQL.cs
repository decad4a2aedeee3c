using System;
using System.Data.SQLite;
using Eol.Class;

namespace Eol.QiTa
{
    /// <summary>
    /// Writes repair data into the program's database (EtcValue.dbpath).
    /// </summary>
    public static class ChDataToSQL
    {
        /// <summary>
        /// Records the next free repair order number (table REPAIR_ORDER_NO, one row per update, the
        /// latest row holds the current number).
        /// </summary>
        public static void AddRecord(int nextOrderNo)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + EtcValue.dbpath))
            {
                conn.Open();
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "CREATE TABLE IF NOT EXISTS REPAIR_ORDER_NO (NEXT_ORDER_NO INTEGER, UPDATE_TIME TEXT)";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "INSERT INTO REPAIR_ORDER_NO (NEXT_ORDER_NO, UPDATE_TIME) VALUES (@no, @time)";
                    cmd.Parameters.AddWithValue("@no", nextOrderNo);
                    cmd.Parameters.AddWithValue("@time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }

    public static class funAPI
    {
        /// <summary>
        /// Above 0 when date a is later than date b, below 0 when earlier, 0 when the same day or when
        /// either is not a date (e.g. empty).
        /// </summary>
        public static int DateCompare(string a, string b)
        {
            DateTime da, db;
            if (!DateTime.TryParse(a, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out da)
                || !DateTime.TryParse(b, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out db))
                return 0;
            return da.Date.CompareTo(db.Date);
        }
    }
}
