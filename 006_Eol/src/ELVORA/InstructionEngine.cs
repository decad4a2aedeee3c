using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Eol.Class;
using Eol.Function;

namespace Eol.ELVORA
{
    /// <summary>
    /// Bus names of the measurement API (DiagnosticClient.InitMeasurement).
    /// </summary>
    public static class ZhongQiApi
    {
        public const string CAN = "CAN";
    }

    /// <summary>
    /// The pending send of the calibration forms: row hexNum of the HEX table Hextable.
    /// </summary>
    public static class continueSend
    {
        public static int hexNum;
        public static DataTable Hextable;
        public static bool ifSending;
        public static bool SINGLENO;
    }

    public class Instruction
    {
        public string Command;
        public bool Handled;
    }

    /// <summary>
    /// The instructions queued for the station's instruction engine, oldest first.
    /// </summary>
    public static class DtoInstructionEngineData
    {
        public static List<Instruction> instructions = new List<Instruction>();
    }

    /// <summary>
    /// Turns a send of HEX row num on connection con (C1, C2, C3) into instructions for the engine:
    /// one "Send:&lt;MC&gt;-&lt;channel&gt;/&lt;SM&gt;/&lt;ID&gt;/&lt;interval&gt;/&lt;num&gt;.txt" for each ID of the
    /// subsystem SM on bus MC that allID marks to be sent (是否发送 Y).
    /// </summary>
    public class instructionChange
    {
        private readonly string con;
        private readonly DataTable allID;
        private readonly string SM;
        private readonly string MC;
        private readonly string num;

        public instructionChange(string con, DataTable allID, string SM, string MC, string num)
        {
            this.con = con;
            this.allID = allID;
            this.SM = SM;
            this.MC = MC;
            this.num = num;
        }

        public void ControllInstruction(DiagnosticClient uds)
        {
            string channel = con.Length > 1 ? con.Substring(1) : "1";
            foreach (DataRow row in allID.Rows)
            {
                if (!string.Equals(row["SM"].ToString(), SM, StringComparison.OrdinalIgnoreCase)
                    || !string.Equals(row["MC"].ToString(), MC, StringComparison.OrdinalIgnoreCase)
                    || !string.Equals(row["是否发送"].ToString(), "Y", StringComparison.OrdinalIgnoreCase))
                    continue;
                DtoInstructionEngineData.instructions.Add(new Instruction
                {
                    Command = "Send:" + MC + "-" + channel + "/" + SM + "/" + row["ID"] + "/" + row["循环间隔"] + "/" + num + ".txt"
                });
            }
        }
    }

    public static class ELVORAInstructionExecutor
    {
        /// <summary>
        /// Runs a synchronous send "SynSend:&lt;bus&gt;-&lt;channel&gt;/&lt;SM&gt;/&lt;ID hex&gt;/&lt;interval&gt;/&lt;script&gt;":
        /// the 数据域 of the pending HEX row (continueSend) goes to ID as a UDS request through uds;
        /// reply is the ECU's answer as hex. False when no answer came.
        /// </summary>
        public static bool SendInstructionApi_C3(DiagnosticClient uds, string instruction, out string reply)
        {
            string[] fields = instruction.Substring(instruction.IndexOf(':') + 1).Split('/');
            DataRow row = continueSend.Hextable.Rows[continueSend.hexNum];
            return Send(uds, int.Parse(fields[2], NumberStyles.HexNumber), row["数据域"].ToString(), out reply);
        }

        /// <summary>
        /// Sends the hex request to id and waits for the reply (positive or negative).
        /// </summary>
        internal static bool Send(DiagnosticClient uds, int id, string requestHex, out string reply)
        {
            reply = "";
            byte[] request = jc.StringToByteArray(requestHex, true);
            if (request.Length == 0)
                return false;
            int result = uds.Exchange(id, request, out byte[] answer);
            if (result == 1 || result == 2 || answer == null)
                return false;
            reply = BitConverter.ToString(answer).Replace("-", " ");
            return true;
        }

        /// <summary>
        /// Writes a reply into the row (响应数据) and judges it: 测试结果 OK when it begins with the
        /// row's 期望结果 (or none is expected), else NG.
        /// </summary>
        internal static void WriteResult(DataRow row, string reply)
        {
            row["响应数据"] = reply;
            string expected = row["期望结果"].ToString().Replace(" ", "");
            row["测试结果"] = reply.Replace(" ", "").StartsWith(expected, StringComparison.OrdinalIgnoreCase) ? "OK" : "NG";
        }
    }

    /// <summary>
    /// The measurement client of the calibration forms: sends a HEX row to the identifier its CAN
    /// configuration names (fs, set by InitMeasurement).
    /// </summary>
    public class UDS04 : DiagnosticClient
    {
        /// <summary>
        /// Sends the 数据域 of row num of the pending HEX table (continueSend.Hextable) as a UDS
        /// request to fs and writes the reply into the row; false when no reply came (or no send
        /// identifier is configured).
        /// </summary>
        public bool Send_RF(int num)
        {
            DataRow row = continueSend.Hextable.Rows[num];
            if (!int.TryParse(fs, NumberStyles.HexNumber, null, out int id)
                || !ELVORAInstructionExecutor.Send(this, id, row["数据域"].ToString(), out string reply))
                return false;
            ELVORAInstructionExecutor.WriteResult(row, reply);
            return true;
        }
    }
}
