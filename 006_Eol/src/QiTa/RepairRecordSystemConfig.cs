using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace Eol.QiTa
{
    /// <summary>
    /// One repair record as the E6 repair-record manager keeps it (the columns of its table).
    /// </summary>
    public class RepairRecord1
    {
        public string ORDER_NO { get; set; }
        public string VIN { get; set; }
        public string REPAIR_TIME { get; set; }
        public string BEFORE_CVN { get; set; }
        public string BEFORE_CALID { get; set; }
        public string AFTER_CVN { get; set; }
        public string AFTER_CALID { get; set; }
        public string CREATE_TIME { get; set; }
        public string REPAIR_RESULT { get; set; }
        public string IS_UPLOADED { get; set; }
    }

    /// <summary>
    /// The local store of the E6 repair records: a JSON file (RepairRecordConfig) beside the program.
    /// </summary>
    public static class RepairRecordSystemConfig
    {
        public static string DefaultConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "repair_record_system.json");

        public class RepairRecordConfig
        {
            public RepairRecord1[] Records;
            public string DefaultFixerName;
            public string DefaultFixerNum;
            public int DefaultNewRepairTimes;
            public string DefaultTechNo;
            public string DefaultCalid;
            public string DefaultCvn;

            /// <summary>
            /// Writes the configuration to path; of records with the same ORDER_NO the last is kept,
            /// in the place of the first.
            /// </summary>
            public void Save(string path)
            {
                var byOrder = new Dictionary<string, int>();
                var merged = new List<RepairRecord1>();
                foreach (RepairRecord1 r in Records ?? new RepairRecord1[0])
                {
                    string key = r.ORDER_NO ?? "";
                    int at;
                    if (byOrder.TryGetValue(key, out at))
                        merged[at] = r;
                    else
                    {
                        byOrder[key] = merged.Count;
                        merged.Add(r);
                    }
                }
                Records = merged.ToArray();
                File.WriteAllText(path, JsonConvert.SerializeObject(this, Formatting.Indented), Encoding.UTF8);
            }
        }

        /// <summary>
        /// The configuration in path; an empty one when the file does not exist yet.
        /// </summary>
        public static RepairRecordConfig Load(string path)
        {
            if (!File.Exists(path))
                return new RepairRecordConfig { Records = new RepairRecord1[0] };
            RepairRecordConfig cfg = JsonConvert.DeserializeObject<RepairRecordConfig>(File.ReadAllText(path, Encoding.UTF8));
            if (cfg.Records == null)
                cfg.Records = new RepairRecord1[0];
            return cfg;
        }

        /// <summary>
        /// Puts the records into the table: a row with the same ORDER_NO is overwritten, others are added.
        /// IS_UPLOADED that is not a number is stored as 0.
        /// </summary>
        public static void MergeIntoDataTable(RepairRecordConfig cfg, DataTable table)
        {
            foreach (RepairRecord1 r in cfg.Records)
            {
                DataRow row = null;
                foreach (DataRow dr in table.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted && dr["ORDER_NO"].ToString() == (r.ORDER_NO ?? ""))
                    {
                        row = dr;
                        break;
                    }
                }
                bool added = row == null;
                if (added)
                    row = table.NewRow();
                row["ORDER_NO"] = r.ORDER_NO ?? "";
                row["VIN"] = r.VIN ?? "";
                row["CREATE_TIME"] = r.CREATE_TIME ?? "";
                row["REPAIR_TIME"] = r.REPAIR_TIME ?? "";
                row["BEFORE_CVN"] = r.BEFORE_CVN ?? "";
                row["BEFORE_CALID"] = r.BEFORE_CALID ?? "";
                row["AFTER_CVN"] = r.AFTER_CVN ?? "";
                row["AFTER_CALID"] = r.AFTER_CALID ?? "";
                row["REPAIR_RESULT"] = r.REPAIR_RESULT ?? "";
                int uploaded;
                row["IS_UPLOADED"] = int.TryParse(r.IS_UPLOADED, out uploaded) ? uploaded : 0;
                if (added)
                    table.Rows.Add(row);
            }
        }

        /// <summary>
        /// Removes the records with this ORDER_NO from the file in path.
        /// </summary>
        public static void Delete(string path, string orderNo)
        {
            RepairRecordConfig cfg = Load(path);
            cfg.Records = Array.FindAll(cfg.Records, r => r.ORDER_NO != orderNo);
            cfg.Save(path);
        }
    }
}
