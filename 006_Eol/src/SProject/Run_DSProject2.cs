using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using static Eol.Class.Flash;

namespace Eol.SProject
{
    /// <summary>
    /// Configures and flashes the ICU over UDS (ISO 14229) through the station's CAN box
    /// (Run.NETDCU2, DiagnosticClient.CanBox).
    /// </summary>
    public class Run_DSProject2
    {
        /// <summary>The ICU (J1939 address 0x17) addressed by the tester (0xF1).</summary>
        internal const int EcuId = 0x18DA17F1;

        /// <summary>
        /// Writes the P file's fields to the unit in the extended session: VIN to F190, serial
        /// number (xlh) to F18C, configuration number (pzh) to F187 and the coding fields to F1A0
        /// as "by5;by4;by3;by2;by1;by;bb". A missing field gives PFileError.
        /// </summary>
        public ErrorCode k_P5c76_FlashBF7L(string pzh, string by5, string by4, string by3, string by2, string by1, string by, string xlh, string vin, string bb)
        {
            if (new[] { pzh, by5, by4, by3, by2, by1, by, xlh, vin, bb }.Any(string.IsNullOrEmpty))
                return ErrorCode.PFileError;
            CALTEZA.Device box = Run.NETDCU2;
            if (box == null)
                return ErrorCode.操作失败;
            if (Request(box, 0x10, 0x03) == null)
                return ErrorCode.进入Session失败;
            if (Write(box, 0xF190, vin) && Write(box, 0xF18C, xlh) && Write(box, 0xF187, pzh)
                && Write(box, 0xF1A0, string.Join(";", by5, by4, by3, by2, by1, by, bb)))
                return ErrorCode.操作成功;
            return ErrorCode.配置参数失败X;
        }

        /// <summary>
        /// Flashes the model's software, the Intel-HEX file dataFile + ".hex" (文件不存在 when there is
        /// none, 校验码错误 when a record's checksum is wrong), through the device.
        /// </summary>
        public ErrorCode r_X01_S0222(string dataFile, string dbPath, CALTEZA.Device device)
        {
            return Flash(dataFile + ".hex", device);
        }

        /// <summary>Flashes the software of the .RSU file (Intel-HEX records) in the open-file folder.</summary>
        public ErrorCode r_X09_S0222DownLoad(string rsuName)
        {
            return Flash(Run.打开文件路径 + rsuName, Run.NETDCU2);
        }

        private static ErrorCode Flash(string file, CALTEZA.Device box)
        {
            if (!File.Exists(file))
                return ErrorCode.文件不存在;
            List<KeyValuePair<uint, List<byte>>> segments = ReadHex(File.ReadAllLines(file));
            if (segments == null)
                return ErrorCode.校验码错误;
            if (box == null)
                return ErrorCode.操作失败;
            if (Request(box, 0x10, 0x02) == null)
                return ErrorCode.进入Session失败;
            foreach (KeyValuePair<uint, List<byte>> segment in segments)
            {
                // RequestDownload: no compression/encryption, 4-byte address and size.
                List<byte> reply = Request(box, new byte[] { 0x34, 0x00, 0x44 }.Concat(Bytes(segment.Key)).Concat(Bytes((uint)segment.Value.Count)).ToArray());
                if (reply == null || reply.Count < 3 || (reply[1] >> 4) == 0 || reply.Count < 2 + (reply[1] >> 4))
                    return ErrorCode.请求下载失败;
                int maxLength = reply.Skip(2).Take(reply[1] >> 4).Aggregate(0, (n, b) => n << 8 | b);
                int block = Math.Max(1, maxLength - 2);
                byte sequence = 1;
                for (int at = 0; at < segment.Value.Count; at += block, sequence++)
                {
                    byte[] transfer = new byte[] { 0x36, sequence }.Concat(segment.Value.Skip(at).Take(block)).ToArray();
                    if (Request(box, transfer) == null)
                        return ErrorCode.数据传输失败;
                }
                if (Request(box, 0x37) == null)
                    return ErrorCode.传输退出失败;
            }
            return ErrorCode.操作成功;
        }

        /// <summary>
        /// The data of Intel-HEX lines as runs of consecutive addresses; null when a record is
        /// malformed or its checksum is wrong.
        /// </summary>
        private static List<KeyValuePair<uint, List<byte>>> ReadHex(string[] lines)
        {
            List<KeyValuePair<uint, List<byte>>> segments = new List<KeyValuePair<uint, List<byte>>>();
            uint upper = 0;
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0)
                    continue;
                if (line[0] != ':' || line.Length < 11 || line.Length % 2 == 0)
                    return null;
                byte[] record = new byte[(line.Length - 1) / 2];
                for (int i = 0; i < record.Length; i++)
                {
                    if (!byte.TryParse(line.Substring(1 + i * 2, 2), NumberStyles.HexNumber, null, out record[i]))
                        return null;
                }
                if (record.Length != record[0] + 5 || record.Sum(b => b) % 256 != 0)
                    return null;
                uint offset = (uint)(record[1] << 8 | record[2]);
                byte[] data = record.Skip(4).Take(record[0]).ToArray();
                switch (record[3])
                {
                    case 0x00:
                        uint address = upper + offset;
                        KeyValuePair<uint, List<byte>> last = segments.LastOrDefault();
                        if (last.Value != null && last.Key + last.Value.Count == address)
                            last.Value.AddRange(data);
                        else
                            segments.Add(new KeyValuePair<uint, List<byte>>(address, data.ToList()));
                        break;
                    case 0x01:
                        return segments;
                    case 0x02:
                        upper = (uint)(data[0] << 8 | data[1]) << 4;
                        break;
                    case 0x04:
                        upper = (uint)(data[0] << 8 | data[1]) << 16;
                        break;
                }
            }
            return segments;
        }

        private static bool Write(CALTEZA.Device box, int did, string value)
        {
            return Request(box, new byte[] { 0x2E, (byte)(did >> 8), (byte)did }.Concat(Encoding.UTF8.GetBytes(value)).ToArray()) != null;
        }

        private static byte[] Bytes(uint value)
        {
            return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        /// <summary>The positive reply to the request, or null.</summary>
        internal static List<byte> Request(CALTEZA.Device box, params byte[] request)
        {
            List<byte> reply = new List<byte>();
            return box.TransmitReceive(EcuId, request, ref reply) == 0 ? reply : null;
        }
    }

    /// <summary>
    /// Checks the flashed software on the unit (routine FF01, check programming dependencies) and
    /// then resets it; the check starts at once and GetResult waits for it.
    /// </summary>
    public class FlashConsistencyAsync
    {
        private readonly Task<ErrorCode> check;
        private readonly Action<ErrorCode> done;

        public FlashConsistencyAsync(string station, Action<ErrorCode> done)
        {
            this.done = done;
            check = Task.Run(() => Check(station));
        }

        /// <summary>The check's result (also handed to the callback given at construction).</summary>
        public CANFlashPFile.UpdatErrinfo GetResult(out ErrorCode ec)
        {
            ec = check.Result;
            done?.Invoke(ec);
            return new CANFlashPFile.UpdatErrinfo();
        }

        private static ErrorCode Check(string station)
        {
            CALTEZA.Device box = Run.NETDCU2;
            ErrorCode ec;
            if (box == null)
                ec = ErrorCode.操作失败;
            else
            {
                List<byte> reply = Run_DSProject2.Request(box, 0x31, 0x01, 0xFF, 0x01);
                if (reply == null || reply.Count < 5 || reply[4] != 0x00)
                    ec = ErrorCode.校验失败;
                else
                    ec = Run_DSProject2.Request(box, 0x11, 0x01) == null ? ErrorCode.重启失败 : ErrorCode.操作成功;
            }
            Run.Writelog_Info(station + "刷写一致性校验：" + ec);
            return ec;
        }
    }

    /// <summary>The ICU's local P file (Run.FileName), used when the cloud has none for the unit.</summary>
    public static class ICU_ConfigureMsg
    {
        /// <summary>
        /// Configures the unit from the local P file, its lines laid out as the flash button reads
        /// them; "" when that succeeded, else why not.
        /// </summary>
        public static string ConfigureICU_CheckFile()
        {
            if (!File.Exists(Run.FileName))
                return "本地P文件不存在：" + Run.FileName;
            string[] l = File.ReadAllLines(Run.FileName, Encoding.UTF8);
            if (l.Length < 9 || l.Skip(2).Take(6).Any(string.IsNullOrEmpty))
                return "本地P文件字段不全：" + Run.FileName;
            int first = Run.MO.Contains("FBD2") || Run.MO.Contains("CBDA") ? 3 : 4;
            ErrorCode ec = new Run_DSProject2().k_P5c76_FlashBF7L(l[1], l[first + 3].Substring(0, 1), l[first + 2].Substring(0, 1),
                l[first + 1].Substring(0, 1), l[first].Substring(0, 1), l[2], l[2].Substring(0, 1), l[0], l[first + 4], l[3]);
            return ec == ErrorCode.操作成功 ? "" : "ICU参数配置失败：" + ec;
        }
    }
}
