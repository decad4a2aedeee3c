/*
 * Runs an ECU memory check and an EOL read over the diagnostic socket, retrying each read up to
 * CommonSetting.CheckMemFalseCount times. Both CheckMemory variants follow one path: read the IDs
 * request into a buffer, send the check-memory routine bytes, and check the reply byte in
 * EolAllSocket.ReceiveRdbi. They then install a timeout callback on EolConfigService.Parent and
 * send the buffer plus an index byte as a CheckMemory command. The reply is judged from
 * EolAllSocket.SocketReceivetr. Those static buffers are filled by the preceding
 * ecuTool.ReceiveECUResponse call, so each check must come right after its send.
 */
using Ixdalin_CN6_PFileWirte;
using Eol.Class;
using Eol.EntityObj;
using Eol.GlobalEntity;
using Eol.Services;
using EOL_PRO.Eol.DemoClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static Eol.Class.Flash;

namespace Eol.Ixdalin_CN6 {
    /// <summary>
    /// Unqualified names such as bId86, bId83, hexXiaoXie, StopPressStop2, GetECUVin, SetEOLParam
    /// and VehicleTypeTransform are not members here, so they resolve through the using static
    /// import of Eol.Class.Flash.
    /// </summary>
    class Flash {
        /// <summary>
        /// Sends every ECU request in CheckMemory, CheckMemory869, EOL_Read_CN6869 and
        /// EOL_WriteTest.
        /// </summary>
        EcuTool ecuTool;

        // 定义一个方法WriteECU_Ixdalin_CodeAndDataNew，它用于将代码和数据写入多个版本
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_Ixdalin_CodeAndDataNew(string[] PFileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode, int type,ref string packagegetinto76times,FlashComponent ftp) {
            // 方法的结果设置为OK
            return ErrorCode.OK;
        }

        // 定义一个方法CheckMemory，它用于检查内存
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError CheckMemory(byte index) {
            // 定义方法使用的变量
            string msg = "CheckMem应答错误:";

            // Request bytes for the read; the fallback after the loop also logs them as the values
            // the read is checked against.
            byte[] IDs = new byte[5] { 0x22, 0x40, 0x00, 0x01, 0x00 };
            byte[] bss = new byte[1024];
            LogRecord.WriteInfo(EolLogType.SocketLog, "检查内存");
            // If this count is zero or negative the loop body never runs, and control goes
            // straight to the fallback send after the loop.
            int tryCount = CommonSetting.CheckMemFalseCount;
            // 当尝试次数大于0时
            for (int ic = 0; ic < tryCount; ic++) {
                // 如果读取标识符为真
                if (ecuTool.ReadDataByIdentifier(IDs, ref bss, 0xEF)) {
                    // The routine bytes come from a hex string built by ECUWriteCodingInformcation
                    // from 0x31 and CommonSetting.CheckMemoryInformcation, converted to bytes by
                    // hexString2Bytes_with.
                    var xun = EcuLLTool.hexString2Bytes_with(EolAllSocket.ECUWriteCodingInformcation(0x31, CommonSetting.CheckMemoryInformcation));
                    LogRecord.WriteInfo(EolLogType.SocketLog, $"{GEntity.c_TestStep}{xun}");
                    // A failed send ends the check at once with the text from ex. Otherwise the
                    // third byte of EolAllSocket.ReceiveRdbi must be 0x31 for the check to go on,
                    // and any other value falls through to the next attempt with no return.
                    if (!ecuTool.ReceiveECUResponse(3, "", xun, out string ex, 3))
                        return DiagnosticClient.ResponseResponseError(msg, ex);
                    // 如果应答码为31
                    if (EolAllSocket.ReceiveRdbi[2] == 0x31) {
                        // 创建自动化超时服务
                        AutomationTimeoutClass ato = new AutomationTimeoutClass() {
                            AutomationTimeout = (int timeout) => {
                                // 设置任务执行时间
                                GEntity.TaskRunTime = timeout;
                                // 发送CheckMemoryService消息
                                EolConfigService.SendService("CheckMemoryService", "");
                            }
                        };
                        // The callback stores the timeout it is given in GEntity.TaskRunTime and
                        // resends CheckMemoryService. With no Parent the method returns the
                        // memory-check failure at once instead of retrying.
                        if (EolConfigService.Parent != null) {
                            // 设置自动化超时的形式
                            EolConfigService.Parent.AutomationTimeout = ato.AutomationTimeout;

                            // The payload is the read buffer as ReadDataByIdentifier left it,
                            // followed by one index byte; with the 1024-byte array kept, trailing
                            // zeros included, that is 1025 bytes.
                            List<byte> fs = new List<byte>(bss);
                            fs.Add(index);// 再加1个位置标识
                            // 生成内存检查请求命令
                            var writeBytes = EcuLLTool.GenerateRequestCmd(bId86, CarOpType.CheckMemory, fs.ToArray());

                            // 写入内存检查日志
                            LogRecord.WriteInfo(EolLogType.FlashLog, $"{GEntity.c_TestStep}{EolLogType.SocketLog}检查ECU情况下，发送检查内存数据：{EcuLLTool.HexToString(writeBytes)}");
                            // This send fills EolAllSocket.SocketReceivetr, which the checks below
                            // read, so they must stay after it.
                            if (!ecuTool.ReceiveECUResponse(writeBytes, msg, out string memEx))
                                // 如果没有接收到应答，则返回错误应答
                                return DiagnosticClient.ResponseResponseError(msg, memEx);
                            // 写入内存检查日志
                            LogRecord.WriteInfo(EolLogType.FlashLog, $"{EolLogType.SocketLog}检查ECU情况下，内存检查结果：{EolAllSocket.SocketReceivetr}");

                            var reStr = "";
                            // Only the label used in logging and in hexXiaoXie depends on index:
                            // "EBC" when it equals EcuLLTool.EBC_CheckMemory, "BEC" for any other
                            // value.
                            if (index == EcuLLTool.EBC_CheckMemory) {
                                reStr = "EBC";
                            }
                            else {
                                reStr = "BEC";
                            }
                            LogRecord.WriteInfo(EolLogType.SocketLog, $"{EolAllSocket.SocketReceivetr}");
                            // The getbyte text returned here becomes the detail of the error built
                            // on the next lines.
                            hexXiaoXie(out string getbyte, 1, $"{reStr} Return");
                            LogRecord.WriteInfo(EolLogType.SocketLog, $"{reStr} Return{getbyte}");
                            string ret = $"EOLWritePara:{getbyte}";
                            // Success needs a non-empty reply whose first byte is not 0x7F (the
                            // UDS negative response code) and that contains both index and 0x71
                            // (the positive reply to service 0x31) anywhere in it. For example,
                            // with index 0x02, a reply of 71 01 02 passes, while 7F 31 22 fails on
                            // its first byte.
                            if (EolAllSocket.SocketReceivetr.Length == 0 || EolAllSocket.SocketReceivetr[0] == 0x7f || !EolAllSocket.SocketReceivetr.Contains(index) || !EolAllSocket.SocketReceivetr.Contains((byte)0x71))
                                return DiagnosticClient.ResponseResponseError(msg, ret);
                            else
                                return DiagnosticClient.ResponseOk();
                        }
                        else
                            return DiagnosticClient.ResponseResponseError(msg, "内存检查失败");
                    }
                }
            }
            // Reached only when every attempt ended without a return: the routine bytes are sent
            // once more, and a missing reply throws instead of returning an error object.
            var xunsd = EcuLLTool.hexString2Bytes_with(EolAllSocket.ECUWriteCodingInformcation(0x31, CommonSetting.CheckMemoryInformcation));
            LogRecord.WriteInfo(EolLogType.SocketLog, $"{GEntity.c_TestStep}{xunsd}");
            if (!ecuTool.ReceiveECUResponse(3, "", xunsd, out string exs))
                throw new Exception(msg+exs);
            // The first byte of the buffer is overwritten before logging, and this variant then
            // returns an error whatever the buffer holds.
            bss[0] = 0xF1;
            LogRecord.WriteInfo(EolLogType.FlashLog, $"读DID 0x40 01 00：读到的数据为{Eol.EntityObj.LLC_Ixdalin.BytesToString(bss)}，但是需要检查的为：{Eol.EntityObj.LLC_Ixdalin.BytesToString(IDs)}");
            return DiagnosticClient.ResponseResponseError(msg, "第二次读取DID:0x40 01 00不正确");
        }

        // 定义一个方法CheckMemory，它用于检查内存
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError CheckMemory869(byte index) {
            // 定义方法使用的变量
            string msg = "CheckMem应答错误:";

            byte[] IDs = new byte[5] { 0x22, 0x40, 0x00, 0x01, 0x00 };
            byte[] bss = new byte[1024];
            // Cleared before any attempt, so nothing from an earlier run stays in
            // GEntity.IxdalinErrorInformation.
            GEntity.IxdalinErrorInformation = 0;
            LogRecord.WriteInfo(EolLogType.SocketLog, "检查内存");
            int tryCount = CommonSetting.CheckMemFalseCount;

            // 当尝试次数大于0时
            for (int ic = 0; ic < tryCount; ic++) {
                // Checked at the start of each attempt, so a stop ends the loop before the next
                // read is sent and returns the not-supported response.
                if (StopPressStop2())
                    return DiagnosticClient.ResponseRequestFunctionNotSupported2(msg);
                // 如果读取标识符为真

                if (ecuTool.ReadDataByIdentifier(IDs, ref bss, 0xEF)) {
                    var xun = EcuLLTool.hexString2Bytes_with(EolAllSocket.ECUWriteCodingInformcation(0x31, CommonSetting.CheckMemoryInformcation));
                    LogRecord.WriteInfo(EolLogType.SocketLog, $"{GEntity.c_TestStep}{xun}");
                    if (!ecuTool.ReceiveECUResponse(3, "", xun, out string ex, 3))
                        return DiagnosticClient.ResponseResponseError(msg, ex);
                    // 如果应答码为31
                    if (EolAllSocket.ReceiveRdbi[2] == 0x31) {
                        // 创建自动化超时服务
                        AutomationTimeoutClass ato = new AutomationTimeoutClass() {
                            AutomationTimeout = (int timeout) => {
                                // 设置任务执行时间
                                GEntity.TaskRunTime = timeout;
                                // 发送CheckMemoryService消息
                                EolConfigService.SendService("CheckMemoryService", "");
                            }
                        };
                        if (EolConfigService.Parent != null) {
                            // 设置自动化超时的形式
                            EolConfigService.Parent.AutomationTimeout = ato.AutomationTimeout;

                            // Same payload as CheckMemory (read buffer plus index byte), but the
                            // command is built with bId83 instead of bId86.
                            List<byte> fs = new List<byte>(bss);
                            fs.Add(index);// 再加1个位置标识
                            // 生成内存检查请求命令
                            var writeBytes = EcuLLTool.GenerateRequestCmd(bId83, CarOpType.CheckMemory, fs.ToArray());

                            // 发送命令，等待应答
                            // 写入内存检查日志
                            LogRecord.WriteInfo(EolLogType.FlashLog, $"{GEntity.c_TestStep}{EolLogType.SocketLog}检查ECU情况下，发送检查内存数据：{EcuLLTool.HexToString(writeBytes)}");
                            // Fills EolAllSocket.SocketReceivetr for the result checks below; the
                            // raw reply is then written to both the flash and socket logs.
                            if (!ecuTool.ReceiveECUResponse(writeBytes, msg, out string memEx))
                                // 如果没有接收到应答，则返回错误应答
                                return DiagnosticClient.ResponseResponseError(msg, memEx);
                            // 写入内存检查日志
                            LogRecord.WriteInfo(EolLogType.FlashLog, $"{EolLogType.SocketLog}检查ECU情况下，内存检查结果：{EolAllSocket.SocketReceivetr}");

                            var reStr = "";
                            if (index == EcuLLTool.EBC_CheckMemory) {
                                reStr = "EBC";
                            }
                            else {
                                reStr = "BEC";
                            }
                            // 写入内存检查日志
                            LogRecord.WriteInfo(EolLogType.FlashLog, $"{EolAllSocket.SocketReceivetr}");
                            LogRecord.WriteInfo(EolLogType.SocketLog, $"{EolAllSocket.SocketReceivetr}");
                            hexXiaoXie(out string getbyte, 1, $"{reStr} Return");
                            LogRecord.WriteInfo(EolLogType.SocketLog, $"{reStr} Return{getbyte}");
                            string ret = $"EOLWritePara:{getbyte}";
                            if (EolAllSocket.SocketReceivetr.Length == 0 || EolAllSocket.SocketReceivetr[0] == 0x7f || !EolAllSocket.SocketReceivetr.Contains(index) || !EolAllSocket.SocketReceivetr.Contains((byte)0x71))
                                return DiagnosticClient.ResponseResponseError(msg, ret);
                            else
                                return DiagnosticClient.ResponseOk();
                        }
                        else {
                            // Reached when EolConfigService.Parent is null; unlike a non-0x31
                            // reply, this ends the loop rather than retrying.
                            LogRecord.WriteInfo(EolLogType.FlashLog, $"{EolLogType.SocketLog}检查内存失败");
                            return DiagnosticClient.ResponseResponseError(msg, "检查内存失败");
                        }
                    }
                }
                else
                    LogRecord.WriteInfo(EolLogType.SocketLog, $"{IDs[0]} {IDs[1]} {IDs[2]} {IDs[3]} {IDs[4]}读取{IDs[1]} {IDs[2]} {IDs[3]}无应答，再次尝试第{ic}次");
            }
            // After the attempts run out, the routine is resent; no reply throws an Exception
            // carrying msg and the send error.
            var xunsd = EcuLLTool.hexString2Bytes_with(EolAllSocket.ECUWriteCodingInformcation(0x31, CommonSetting.CheckMemoryInformcation));
            LogRecord.WriteInfo(EolLogType.SocketLog, $"{GEntity.c_TestStep}{xunsd}");
            if (!ecuTool.ReceiveECUResponse(3, "", xunsd, out string exs))
                throw new Exception(msg + exs);
            // Byte 0 is overwritten, so only bytes 1 to 3 of the last read decide the outcome
            // below.
            bss[0] = 0xF1;
            LogRecord.WriteInfo(EolLogType.FlashLog, $"{GEntity.c_TestStep}读取的数据为{EcuLLTool.BytesToString(bss)}");
            // Passes only when bytes 1 to 3 of the buffer equal 0x40 0x00 0x01. The buffer keeps
            // whatever the last read attempt wrote, and stays all zero if no read filled it.
            if (bss[1] != IDs[1] || bss[2] != IDs[2] || bss[3] != IDs[3]) {
                // The X2 format renders the expected bytes as 40 00 01 in the error text.
                string ret = $"{IDs[1]:X2} {IDs[2]:X2} {IDs[3]:X2}读取的数据为{EcuLLTool.BytesToString(bss)}，但是需要检查的为：{EcuLLTool.BytesToString(IDs)}";
                return DiagnosticClient.ResponseResponseError(msg, ret);
            }
            else {
                return DiagnosticClient.ResponseOk();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHexE6_619(string[] ls_line, int isCode, FlashComponent ftp) {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode EOL_Read_CN6869(byte Num, DiagnosticClient uds, ref EolData[] Value, ref int pg) {
            // The EcuLLTool.EOLStatus mode string is used here only in the log line.
            string str = EcuLLTool.EOLStatus;
            LogRecord.WriteInfo(EolLogType.FlashLog, $"确认EOL Check，发送请求安全访问0x0B，模式：{str}");
            byte[] WriteData = null;
            // Starts as null and is passed by ref, so ReadDataByIdentifierPlus provides the
            // buffer.
            byte[] IDs = new byte[3] { 0x22, 0xE7, 0x09 };

            // Each failed read moves on to the next attempt; the first successful read ends the
            // loop with a result.
            int tryCount = CommonSetting.CheckMemFalseCount;
            for (int ic = 0; ic < tryCount; ic++) {
                if (!ecuTool.ReadDataByIdentifierPlus(IDs, ref WriteData, 0xEF))
                    continue;
                // A non-null string from GetECUVin is logged and turns the result into
                // BadFunction; null gives OK.
                string reResult = GetECUVin();
                if (reResult != null) {
                    LogRecord.WriteInfo(EolLogType.FlashLog, reResult);
                    return ErrorCode.BadFunction;
                }
                return ErrorCode.OK;
            }
            // Returned when no read succeeded within CommonSetting.CheckMemFalseCount attempts,
            // including when that count is zero or less.
            return ErrorCode.FlowControlError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode EOL_Write_CN6869(byte Num, DiagnosticClient uds, ref EolData[] Value, ref int pg) {
            return ErrorCode.OK;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError IxdalinCheckSumEOLWrite() {
            DiagnosticClient.ResponseError re = new DiagnosticClient.ResponseError();
            re.responseErrorString = "";
            return re;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode EOL_Write_E6W(byte Num, DiagnosticClient uds, ref EolData[] Value, ref int pg) {
            return ErrorCode.OK;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode EOL_WriteTest(byte Num, DiagnosticClient uds, ref EolData[] Value, ref int pg) {
            // The EcuLLTool.EOLStatus string serves both as the security access mode, passed
            // together with "01", and in the prompt text.
            string str = EcuLLTool.EOLStatus;
            LogRecord.WriteInfo(EolLogType.FlashLog, $"确认EOL Check，发送请求安全访问0x0B，模式：{str}");
            string a2 = $"请确认EOL Check{str}";
            // Only a failed security access yields BadFunction; every other path through this
            // method returns OK.
            if (!ecuTool.SecurityAccessMode(str, "01", a2))
                return ErrorCode.BadFunction;
            PFileEntity pfe = SetEOLParam();
            // For example, if VehicleTypeTransform returns "X" and pfe.JNTxm is "dir/P1.hex", this
            // checks for "../../IxdalinData/RegAssembly/X_P1.txt" under EcuLLTool.PathExecute.
            bool getType = File.Exists(EcuLLTool.PathExecute + $@"../../IxdalinData/RegAssembly/{VehicleTypeTransform($"{CommonSetting.FlashFlowType}")}_" + Path.GetFileNameWithoutExtension(pfe.JNTxm) + ".txt");
            // The part-number lookup runs only when both pfe.JN and the register file exist.
            if (File.Exists(pfe.JN) && getType) {
                var utype = CommunitUCDEntity.GetVehicleInfomationByECUPartNumber(pfe,out string msgs);
                if (utype == null)
                    return ErrorCode.OK;
                if (string.IsNullOrEmpty(uds.ProductProperty) || uds.ProductProperty == "CF")
                    return ErrorCode.OK;
            }
            return ErrorCode.OK;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError IxdalinRequestDownload_E6(byte[] StartAddress, byte[] Size, ref byte[] ReturnByte) {
            DiagnosticClient.ResponseError re = new DiagnosticClient.ResponseError();
            re.responseErrorString = "";
            return re;
        }

        /// <summary>
        /// 确认刷写EOL检查的数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EOLLoginWrite02(byte Num, double xs) {
            // Blocks the calling thread for one second before reading the flag.
            System.Threading.Thread.Sleep(1000);
            // Returns 2 when GEntity.ESTOPIsLink is set, otherwise 0.
            return GEntity.ESTOPIsLink ? 2 : 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VCUSendConsecutiveFrame(byte[] buffer, int sleeps30, double SendSleepTime) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable GetSingleDataIxdalinE6(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds) {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable GetSingleDataIxdalinE6Tryagain(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds) {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDataByIdentifier_E6(byte[] IDs, ref byte[] bss, int Sleep) {
            return 0x24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDataByIdentifier_E6Tryagain(byte[] IDs, ref byte[] bss, int Sleep) {
            return 0x24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHexE6_869(string[] ls_line, int isCode, FlashComponent ftp) {
            return null;
        }

        // 定义一个方法WriteECU869_Ixdalin_CodeAndDataNew，它用于将代码和数据写入BOOTLOADER。
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU869_Ixdalin_CodeAndDataNew(string[] PFileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode, int type, ref string packagegetinto76times, FlashComponent ftp) {
            // 方法的结果设置为OK
            return ErrorCode.OK;
        }
    }
}
