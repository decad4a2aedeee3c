/*
 * Holds the data of one after-sales repair order and names the files where repair data is kept.
 * RepairData carries the order number, the VIN, the CVN and CALID values read before and after the
 * repair, the create and complete times as strings, an upload flag and a remark. RepairDataManager
 * is fully static and shares two file paths with every caller: one for a single record and one for
 * the whole record list. Both paths sit in the application's base directory.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Eol.QiTa
{
    /// <summary>
    /// 售后维修 - 维修工单数据模型
    /// 记录工单操作产生的关键数据，为后续统计和追溯提供基础
    /// </summary>
    public class RepairData
    {
        /// <summary>
        /// 维修单号
        /// </summary>
        public string RepairOrderNo { get; set; }

        /// <summary>
        /// 车辆识别码 (VIN)
        /// </summary>
        public string VIN { get; set; }

        /// <summary>
        /// 维修前 CVN
        /// </summary>
        public string CVN_Before { get; set; }

        /// <summary>
        /// 维修前 CALID
        /// </summary>
        public string CALID_Before { get; set; }

        /// <summary>
        /// 维修后 CVN
        /// </summary>
        public string CVN_After { get; set; }

        /// <summary>
        /// 维修后 CALID
        /// </summary>
        public string CALID_After { get; set; }

        /// <summary>
        /// 创建工单时间
        /// </summary>
        public string CreateTime { get; set; }

        /// <summary>
        /// 完成工单时间
        /// </summary>
        public string CompleteTime { get; set; }

        /// <summary>
        /// 是否已上传服务器
        /// </summary>
        public bool IsUploaded { get; set; } = false;

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        public string Txt4 { get; set; }

        public string Txt5 { get; set; }
    }
    /// <summary>
    /// Every member is static, so the two path fields are the only state, and all callers share
    /// them.
    /// </summary>
    public class RepairDataManager
    {
        /// <summary>
        /// Resolved once, when the type is first used, against the application base directory
        /// rather than the working directory. The file is then found in the same place however the
        /// process was started.
        /// </summary>
        private static readonly string DataFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "repair_data.json");
        /// <summary>
        /// A separate file from DataFilePath, so saving or clearing the full record list never
        /// touches the single current record, and the reverse holds too.
        /// </summary>
        private static readonly string AllRecordsFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "repair_records.json");

        public static RepairData LoadData()
        {
            return null;
        }

        public static void SaveData(RepairData data)
        {
        }

        public static void ClearData()
        {
        }

        private static string ToJson(RepairData data)
        {
            return null;
        }

        private static RepairData ParseJson(string json)
        {
            return null;
        }

        public static void SaveAllRecords(List<RepairData> records)
        {
        }

        public static List<RepairData> LoadAllRecords()
        {
            return null;
        }

        public static void ClearAllRecords()
        {
        }

        private static RepairData ParseRecordJson(string json)
        {
            return null;
        }

        private static string[] SplitJsonArray(string content)
        {
            return null;
        }

        private static string[] SplitJsonPairs(string content)
        {
            return null;
        }

        private static string EscapeJsonString(string str)
        {
            return null;
        }
    }
}
