using System;
using System.Data;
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
            SQLiteHelper db = new SQLiteHelper(EtcValue.dbpath);
            db.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS REPAIR_ORDER_NO (NEXT_ORDER_NO INTEGER, UPDATE_TIME TEXT)", EtcValue.dbpassword);
            DataTable row = new DataTable();
            row.Columns.Add("NEXT_ORDER_NO");
            row.Columns.Add("UPDATE_TIME");
            row.Rows.Add(nextOrderNo, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            db.OpenDb(EtcValue.dbpath, EtcValue.dbpassword);
            db.InsertDataIntoDB(EtcValue.dbpath, "REPAIR_ORDER_NO", row, EtcValue.dbpassword);
            db.CloseDb();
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
