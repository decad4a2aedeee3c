/*
 * Stores key/value text in a file and looks values up again. WriteKeyValueToTxt appends one
 * "key=value" line per DataTable row. GetValueByKey scans a text file for a key written either as
 * "key=value" or between "--" marks as a number. The two methods share only the line format and
 * the default "=" delimiter, and each call opens the file afresh.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace Eol.Help
{
    /// <summary>
    ///供Befehl中 Query_BCUFile调用。
    /// </summary>
    public class Query_BCUFileLog
    {
        /// <summary>
        /// 写入key:value对到txt文件，每行包含一个键值对
        /// </summary>
        /// <param name="dt">包含键值对的DataTable</param>
        /// <param name="keyCol">键列名</param>
        /// <param name="valCol">值列名</param>
        /// <param name="filePath">输出文件路径</param>
        /// <param name="delimiter">分隔符（默认"="）</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteKeyValueToTxt(DataTable dt, string keyCol, string valCol, string filePath, string delimiter = "=")
        {
            // 使用StreamWriter确保文件被正确关闭和释放
            using (StreamWriter writer = new StreamWriter(filePath, append: true)) // append: true 表示追加写入
            {
                // 遍历每一行数据
                foreach (DataRow row in dt.Rows)
                {
                    // 获取键和值（使用字符串插值和ToString()确保安全）
                    string key = row[keyCol]?.ToString();
                    // A missing column makes the DataRow indexer throw, while DBNull cells become
                    // empty strings and the row is skipped below. The file is opened for
                    // appending, so repeated calls add duplicate keys, and GetValueByKey returns
                    // the first of them.
                    string value = row[valCol]?.ToString();

                    // 跳过空行或空键值对
                    if (string.IsNullOrWhiteSpace(key) || string.IsNullOrWhiteSpace(value))
                        continue;

                    // 构造行数据：key + delimiter + value
                    string line = $"{key}{delimiter}{value}";

                    // 写入文件（自动添加换行符）
                    writer.WriteLine(line);
                }
            }
        }

        /// <summary>
        /// 从txt文件中根据指定key查找对应的value
        /// </summary>
        /// <param name="filePath">txt文件路径</param>
        /// <param name="targetKey">要查找的键</param>
        /// <param name="delimiter">分隔符（默认"="）</param>
        /// <returns>找到的值，未找到返回"0"</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetValueByKey(string filePath, string targetKey, string delimiter = "=")
        {
            //重载了CommonFunction.ReadAllLines
            /*  ini文件示例内容
            [CHECKEVA]
            K_A0=CONS
            K_A1=Cyl_stage
            K_A2=Dynamic
            K_A3=Sensor
            K_A4=Ctrl_mode
            K_A5=Ctrl_req
            K_A6=ECU_exmode
            K_A7=Fuel_pres
            K_B0=BUS_cutoff
            K_B1=Net_fail
            K_B2=Crnk_exmode
            K_B3=Exau_exmode
            K_B4=M_FFCs
            K_B5=Reduce_mode
            K_B6=Stop_mode
            K_B7=Req_reduline
            K_C0=Variant
            K_C1=U_status
            [CHECKEVA_D] 
            */ 
            //不直接使用File.ReadAllLines：ini可能包含非法二进制导致.Net异常直接不处理出错
            //用重载方法，为逐行解析，小于1000行的txt可忽略系能影响
            string[] lines = CommonFunction.ReadAllLines(filePath, out int _);

            // 检查是否包含 '=' 或 '--' 分隔符

            bool isContains_equal = CommonFunction.IsContains(lines,"=");
            // Both format flags are computed over the whole file, so one line holding "=" turns on
            // key=value parsing for every line, and that test looks for "=" even when a different
            // delimiter is passed.
            bool isContains_xxx = CommonFunction.IsContains(lines,"--");

            // 遍历每一行，调用对应的解析方法
            foreach (string line in lines)
            {
                if (string.IsNullOrWhiteSpace(line))
                    continue;

                // 检查是否包含 '=' 分隔符
                if (isContains_equal)
                {
                    // 使用字符串分割，判断是否是目标键
                    string[] parts = line.Split(new[] { delimiter }, 2, StringSplitOptions.RemoveEmptyEntries);

                    // Splitting into at most two parts keeps any further delimiter inside the
                    // value; "K_A0=CONS" gives key "K_A0" and value "CONS". Lines such as
                    // "[CHECKEVA]" or "K=" yield one part and are skipped. Keys are compared
                    // case-sensitively after trimming.
                    if (parts.Length == 2)
                    {
                        string key = parts[0].Trim();
                        // 如果key是字符串类型 如K_A0
                        if (key.Equals(targetKey))
                        {
                            return parts[1].Trim();
                        }
                    }
                }

                // 检查是否包含 '--CAN--' 分隔符
                if (isContains_xxx)
                {
                    // 分割键值对
                    var match = Regex.Match(line, @"--(\d+)--");

                    if (match.Success)
                    {
                        // Example: "AB--12--XYZ" matches at index 2 with key "12"; the second "--"
                        // is found at 6, and the value is the text from index 2+2+4 = 8, "XYZ",
                        // returned untrimmed.
                        string key = match.Groups[1].Value; // 提取出的数字
                        if (key.Equals(targetKey))
                        {
                            int dashIndex = line.IndexOf("--", match.Index + 2);
                            if (dashIndex != -1)
                            {
                                string resultstr = line.Substring(match.Index + key.Length + 4); // 提取后续的数字字符串部分
                                return resultstr;
                            }
                        }
                    }
                }
            }
            // A missing key and a stored value of "0" both come back as "0".
            return "0"; // 没有找到返回0
        }

    }
}
