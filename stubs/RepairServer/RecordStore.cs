// Stand-in for the repair server of the E6 repair records: its store, a JSON file holding an array of
// records, each an object of strings with the server's columns
//   FIXORDERNO (a number), VIN, REPAIRTIME, OLD_CVN, OLD_CALID, NEW_CVN, NEW_CALID, CREATETIME, FIXRESULT, IS_UPLOADED
// e.g. [{"FIXORDERNO":"1001","VIN":"LFWSRXSJ0N1A00001","REPAIRTIME":"2024/3/6","OLD_CVN":"1A2B3C4D",...}]
// The file is read on every request and written on every change, so it may be edited by hand meanwhile.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RepairServer
{
    internal sealed class RecordStore
    {
        public static readonly string[] Columns =
        {
            "FIXORDERNO", "VIN", "REPAIRTIME", "OLD_CVN", "OLD_CALID", "NEW_CVN", "NEW_CALID", "CREATETIME", "FIXRESULT", "IS_UPLOADED"
        };

        private readonly string path;
        private readonly object gate = new object();

        public RecordStore(string path)
        {
            this.path = path;
        }

        private List<Dictionary<string, string>> Read()
        {
            if (!File.Exists(path)) return new List<Dictionary<string, string>>();
            return JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(File.ReadAllText(path, Encoding.UTF8))
                ?? new List<Dictionary<string, string>>();
        }

        private void Write(List<Dictionary<string, string>> rows)
        {
            File.WriteAllText(path, JsonConvert.SerializeObject(rows, Formatting.Indented), new UTF8Encoding(false));
        }

        /// <summary>The records with this order number (all when empty) created between start and end
        /// (either may be empty: no bound).</summary>
        public List<Dictionary<string, string>> Select(string orderNo, string start, string end)
        {
            lock (gate)
            {
                DateTime? from = ParseDate(start), to = ParseDate(end);
                return Read().Where(r =>
                {
                    if (orderNo != "" && Get(r, "FIXORDERNO") != orderNo) return false;
                    if (from == null && to == null) return true;
                    DateTime? created = ParseDate(Get(r, "CREATETIME"));
                    return created != null && (from == null || created >= from) && (to == null || created <= to);
                }).ToList();
            }
        }

        /// <summary>Stores the program's records (RepairRecord1 objects); a record whose order number is
        /// stored already replaces it. Returns how many were stored.</summary>
        public int Save(JArray records)
        {
            lock (gate)
            {
                var rows = Read();
                var incoming = new List<Dictionary<string, string>>();
                foreach (JObject rec in records)
                {
                    string orderNo = ((string)rec["ORDER_NO"] ?? "").Trim();
                    if (!int.TryParse(orderNo, out _))
                        throw new ArgumentException("ORDER_NO '" + orderNo + "' is not a number");
                    incoming.Add(new Dictionary<string, string>
                    {
                        ["FIXORDERNO"] = orderNo,
                        ["VIN"] = (string)rec["VIN"] ?? "",
                        ["REPAIRTIME"] = (string)rec["REPAIR_TIME"] ?? "",
                        ["OLD_CVN"] = (string)rec["BEFORE_CVN"] ?? "",
                        ["OLD_CALID"] = (string)rec["BEFORE_CALID"] ?? "",
                        ["NEW_CVN"] = (string)rec["AFTER_CVN"] ?? "",
                        ["NEW_CALID"] = (string)rec["AFTER_CALID"] ?? "",
                        ["CREATETIME"] = (string)rec["CREATE_TIME"] ?? "",
                        ["FIXRESULT"] = (string)rec["REPAIR_RESULT"] ?? "",
                        ["IS_UPLOADED"] = "1",
                    });
                }
                foreach (var row in incoming)
                {
                    int at = rows.FindIndex(r => Get(r, "FIXORDERNO") == row["FIXORDERNO"]);
                    if (at >= 0) rows[at] = row; else rows.Add(row);
                }
                Write(rows);
                return incoming.Count;
            }
        }

        /// <summary>Deletes the record with this order number; false when there is none.</summary>
        public bool Delete(string orderNo)
        {
            lock (gate)
            {
                var rows = Read();
                int removed = rows.RemoveAll(r => Get(r, "FIXORDERNO") == orderNo);
                if (removed == 0) return false;
                Write(rows);
                return true;
            }
        }

        private static string Get(Dictionary<string, string> row, string column)
        {
            string v;
            return row.TryGetValue(column, out v) && v != null ? v : "";
        }

        private static DateTime? ParseDate(string text)
        {
            DateTime d;
            if (string.IsNullOrWhiteSpace(text)) return null;
            return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d.Date : (DateTime?)null;
        }
    }
}
