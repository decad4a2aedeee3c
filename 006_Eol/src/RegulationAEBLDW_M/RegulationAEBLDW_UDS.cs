/*
 * Drives UDS exchanges with an ECU through a DiagnosticClient given at construction. It covers
 * seed-and-key security access, a session-and-erase step that gates flashing, and routine control
 * that waits through pending replies. Methods that also take a client argument send their requests
 * through it but wait for replies on the stored client or the Flash object. The tester-online
 * overloads set both flags to zero, and the overloads with channel arguments also copy RTTD's
 * invalid-handle value into a private field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Management;
using System.Windows.Forms;
using Eol.Class;
using Eol.Configutil;
using RecGMInit;


namespace Eol.RegulationAEBLDW_M
{
    public class RegulationAEBLDW_UDS
    {
        private DiagnosticClient add_uds;
        public IntPtr hDevice = IntPtr.Zero;
        public IntPtr hWrite = IntPtr.Zero;
        public IntPtr hRead = IntPtr.Zero;
        public Int32 RegulationAEBLDWChannel = 33;
        private bool BCMsetauto = false;
        public byte RegulationAEBLDWbaud;

        public bool RegulationAEBLDWreadpvalve = false;

        /// <summary>
        /// Starts as IntPtr.Zero and is replaced by RTTD.INVALID_HANDLE_VALUE whenever either
        /// overload with channel arguments runs.
        /// </summary>
        private IntPtr INVALID_HANDLE_VALUE = IntPtr.Zero;


        public RegulationAEBLDW_UDS(DiagnosticClient uds)
        {
                add_uds = uds;
        }

        public void RegulationAEBLDWTesterOnline(out UInt32 UsbFlag, out UInt32 EcuFlag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }


        /// <summary>
        /// 常规通信函数
        /// </summary>
        /// <param name="UsbFlag"></param>
        /// <param name="EcuFlag"></param>
        /// <param name="dex">USB通道</param>
        /// <param name="firdata">发送报文数据</param>
        /// <param name="baud">频率</param>
        public void RegulationAEBLDWTesterOnline(out UInt32 UsbFlag, out UInt32 EcuFlag, byte dex, byte firdata, byte baud)
        {
            UsbFlag = 0;
            EcuFlag = 0;

            INVALID_HANDLE_VALUE = RTTD.INVALID_HANDLE_VALUE;
        }



        /// <summary>
        /// QZ相机常规通信函数
        /// </summary>
        /// <param name="UsbFlag"></param>
        /// <param name="EcuFlag"></param>
        public void QZCameraTesterOnlineF(ref UInt32 UsbFlag, ref UInt32 EcuFlag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }

        /// <summary>
        /// QZ相机常规通信函数
        /// </summary>
        /// <param name="UsbFlag"></param>
        /// <param name="EcuFlag"></param>
        /// <param name="dex">USB通道</param>
        /// <param name="firdata">发送报文数据</param>
        /// <param name="baud">频率</param>
        public void QZCameraTesterOnlineF(ref UInt32 UsbFlag, ref UInt32 EcuFlag, byte dex, byte firdata, byte baud)
        {
            UsbFlag = 0;
            EcuFlag = 0;

            INVALID_HANDLE_VALUE = RTTD.INVALID_HANDLE_VALUE;
        }



        /// <summary>
        /// 安全解锁函数
        /// </summary>
        /// <param name="sty">安全解锁等级</param>   
        /// <param name="uds">UDS对象</param>
        /// <returns>
        /// OK 表示解锁成功
        /// BadConnectionECU 表示解锁失败
        /// </returns>
        public DiagnosticClient.ResponseError QZ_SecurityAccess(byte sty, DiagnosticClient uds)
        {
            // Filled by SeedToKey. The key request below indexes four key bytes, so SeedToKey must
            // produce at least four.
            List<byte> key = new List<byte> { };

            // The initial value only gives the variable its type, because the out parameter of
            // WaitResponse overwrites it.
            var response = uds.suoresponse;
            // Requests the seed at level sty through the uds argument, and the reply is awaited on
            // the stored client for up to 2000 ms.
            uds.SendRequest(DiagnosticClient.SID.SecurityAccess, new byte[] { sty });
            DiagnosticClient.ResponseError resp = add_uds.WaitResponse(DiagnosticClient.SID.SecurityAccess, out response, 2000);
            // Byte 3 of the reply chooses the path: 0x55 leads to computing and sending a key, and
            // any other value returns the status of the seed request. The indexing needs a reply
            // of at least four bytes.
            if (response[3] == 0x55)
            {
                // Combines the reply's tails starting at offsets 4, 5 and 6, in that order,
                // through ArrayAdd, and the result is passed to SeedToKey as the seed.
                byte[] da = add_uds.ArrayAdd<byte>((byte[])response.Skip(4).ToArray(), (byte[])response.Skip(5).ToArray());
                byte[] last = add_uds.ArrayAdd<byte>(da, (byte[])response.Skip(6).ToArray());
                add_uds.SeedToKey(last, ref key);
                // The key is sent under sub-function sty + 1. For example, level 0x01 sends its
                // key under 0x02, and only the first four key bytes are sent.
                int temp = sty + 1;
                add_uds.SendRequest(DiagnosticClient.SID.SecurityAccess, new byte[] { (byte)temp, (byte)key[0], (byte)key[1], (byte)key[2], (byte)key[3] });
                Thread.Sleep(20);
                DiagnosticClient.ResponseError resrror = add_uds.WaitResponse(DiagnosticClient.SID.SecurityAccess, out response, 2000);
                // Only OK counts as unlocked, and every other status of the key reply is reported
                // as BadConnectionECU.
                if (resrror == DiagnosticClient.ResponseError.OK)
                {
                    return DiagnosticClient.ResponseError.OK;
                }
                else
                {
                    return DiagnosticClient.ResponseError.BadConnectionECU;
                }
            }
            else
            {
                if (resp == DiagnosticClient.ResponseError.OK)
                {
                    return DiagnosticClient.ResponseError.OK;
                }
                else
                {
                    return DiagnosticClient.ResponseError.BadConnectionECU;
                }
            }
        }

        /// <summary>
        /// Enters the session, derives the erase address from the flash INI, calls EraseFlash, and
        /// then switches session. Each failure writes the same code into ecode that it returns, and
        /// on success ecode is left unchanged.
        /// </summary>
        public Eol.Class.Flash.ErrorCode WriteRegulationAEBLDW(string filename, ref int per, DiagnosticClient uds, ref Eol.Class.Flash.ErrorCode ecode, Eol.Class.Flash flash, string path)
        {
            var ds = uds.ddderesponse;

            Eol.Configutil.INIClass cfgBuildIni = null;
            cfgBuildIni = uds.ReadINIFile(path + "\\Flash\\BuildScriptFileAEBLDW.ini");

            //先配置：用于写APP-HEX
            uds.SendRequest(DiagnosticClient.SID.SessionControl, new byte[] { 0x03, 0x3c, 0x03, 0x03 });
            Thread.Sleep(20);
            DiagnosticClient.ResponseError d = add_uds.WaitResponse(DiagnosticClient.SID.SessionControl, out ds, 4000);
            // Only an Error status stops the sequence here, so NoReply or Negative for this
            // request lets it continue.
            if (d == DiagnosticClient.ResponseError.Error)
            {
                ecode = Eol.Class.Flash.ErrorCode.进入Session失败;
                return Eol.Class.Flash.ErrorCode.进入Session失败;
            }

            Eol.Class.Flash.ParsingResult ppp;

            List<Eol.Class.Flash.IniInfo> info_list = flash.GetFlashIniInfoList(path) as List<Eol.Class.Flash.IniInfo>;
            ppp = flash.GetPareCodeCountCheckSum(flash.GetHevCutFilePath(filename, path));

            string datainfo = String.Empty;
            int datainfoint = 0x00;
            //暂定如下，由于只有一个BIN，一个app  这在实际中可能出现问题，与刷写次序有关
            foreach (Eol.Class.Flash.IniInfo setio in info_list)
            {
                // The address is taken only when the INI yields exactly one region, so with zero
                // or several regions datainfoint stays 0.
                if (info_list.Count == 1)
                {
                    // Drops the last four characters and parses the rest as hex. For example,
                    // "12340000" gives "1234", which parses to 0x1234.
                    datainfo = setio.regionAddress.Substring(0, setio.regionAddress.Length - 4);
                    datainfoint = Int32.Parse(datainfo, System.Globalization.NumberStyles.HexNumber);
                }

            }

            //APP-BIN
            


            int add = datainfoint;
            int sz = 0x26A;  //暂定;

            // Big-endian two-byte length, so 0x26A becomes { 0x02, 0x6A }.
            byte[] sizeb = new byte[] { (byte)((sz & 0xFFFF) >> 8), (byte)((sz & 0xFF) >> 0) };  //两个字节测试下

            // Big-endian four-byte address, so 0x1234 becomes { 0x00, 0x00, 0x12, 0x34 }.
            byte[] addb = new byte[] { (byte)((add & 0xFF000000) >> 24), (byte)((add & 0xFF0000) >> 16), (byte)((add & 0xFF00) >> 8), (byte)(add & 0XFF) };

            int Resultflag = 0;

            // Makes a single attempt. Negative ends with Routine失败, OK switches session and sets
            // Resultflag, and NoReply leaves Resultflag at 0, so the check after the loop returns
            // 数据传输失败.
            for (int i = 0; i < 1; i++)
            {
                DiagnosticClient.ResponseError rm = EraseFlash(20, addb, sizeb, 5000, uds);
                Thread.Sleep(20);
                if (rm == DiagnosticClient.ResponseError.Negative)
                {
                    ecode = Eol.Class.Flash.ErrorCode.Routine失败;
                    return Eol.Class.Flash.ErrorCode.Routine失败;
                }
                else if (rm == DiagnosticClient.ResponseError.OK)
                {
                    //擦除成功，进入编程操作--type 1
                    add_uds.SendRequest(DiagnosticClient.SID.SessionControl, new byte[] { 0x02, 0x3c, 0x03, 0x03 });
                    Thread.Sleep(20);
                    // This reply is awaited through the Flash object with a 5000 ms limit, while
                    // the other waits in this class use the stored client.
                    DiagnosticClient.ResponseError err = flash.WaitResoponse(DiagnosticClient.SID.SessionControl, out ds, 5000);
                    if (err != DiagnosticClient.ResponseError.OK)
                    {
                        ecode = Eol.Class.Flash.ErrorCode.数据传输失败;  //待定
                        return Eol.Class.Flash.ErrorCode.数据传输失败;
                    }
                    Resultflag = 1;
                    break;
                }
            }
            if (Resultflag == 0)
            {
                ecode = Eol.Class.Flash.ErrorCode.数据传输失败;  //待定
                return Eol.Class.Flash.ErrorCode.数据传输失败;
            }


            return Eol.Class.Flash.ErrorCode.操作成功;
        }

        private static byte[] ConvertStringToAsciiBytes(string str)
        {
            return null;
        }

        /// <summary>
        /// 擦除flash
        /// </summary>
        /// <param name="SleepTime">发送间隔时间</param>
        /// <param name="add"></param>
        /// <param name="size"></param>
        /// <param name="outtime"></param>
        /// <param name="uds"></param>
        /// <returns>
        /// OK:正常
        /// Negative:错误
        /// NoReply:无应答
        /// </returns>
        public DiagnosticClient.ResponseError EraseFlash(int SleepTime, byte[] add, byte[] size, int outtime, DiagnosticClient uds)
        {
            // Sends only the session request, and the wait is fixed at 2000 ms. OK and Negative
            // are passed through, and any other status becomes NoReply.
            var rddresponse = uds.ddderesponse;
            uds.SendRequest(DiagnosticClient.SID.SessionControl, new byte[] { 0x03, 0x3c, 0x03, 0x03 });
            Thread.Sleep(SleepTime);

            DiagnosticClient.ResponseError err = add_uds.WaitResponse(DiagnosticClient.SID.SessionControl, out rddresponse, 2000);
            if (err == DiagnosticClient.ResponseError.OK)
            {
                return DiagnosticClient.ResponseError.OK;
            }
            else if (err == DiagnosticClient.ResponseError.Negative)
            {
                return DiagnosticClient.ResponseError.Negative;
            }
            else
            {
                return DiagnosticClient.ResponseError.NoReply;
            }
        }

        /// <summary>
        /// 执行Routine
        /// </summary>
        /// <param name="data">10位有效数据，Routine ID+有效数据，比如Check Programming Dependencies:FF 01 02 参考规范</param>
        /// <param name="retdata">返回数据，如果返回有效数据。不包括SID+子功能+RoutineID+有效数据参考说明书</param>
        /// <returns>
        /// 1：表示正常
        /// 2：表示错误
        /// 3：表示无响应
        /// 4：表示返回NRC
        /// </returns>
        public int Routine(byte[] data, ref byte[] retdata)
        {
            int res1 = 0;
            var response = add_uds.defaultresponse;
            var response2 = add_uds.defaultresponse;
            // The request body is the three fixed bytes 01 F0 01 followed by data, so its length
            // is data.Length + 3.
            byte[] data2 = new byte[data.Length + 3];
            data2[0] = (byte)0x01;
            data2[1] = (byte)0XF0;
            data2[2] = (byte)0x01;
            data.CopyTo(data2, 3);
            add_uds.SendRequest(DiagnosticClient.SID.RoutineControl, data2);
            // Reads up to 20 replies of up to 500 ms each and stops at the first one whose bytes 3
            // to 5 echo the three fixed bytes. If none matches, the last reply read is kept.
            for (int j = 0; j < 20; j++)
            {
                res1 = add_uds.Readresult(out response, 500);
                if (response != null)
                {
                    if (data2[0] == response[3] && data2[1] == response[4] && data2[2] == response[5])
                    {
                        break;
                    }
                }
            }
            // A null reply after the loop is reported as 3, meaning no response.
            if (response == null)
            {
                return 3;
            }
            // A five-byte reply with 0x78 at byte 3, the UDS response-pending code, is treated as
            // pending. Up to 100 further reads of 500 ms each then wait for a reply longer than
            // four bytes, which replaces the first reply.
            if (response.Length == 5)
                if (response[3] == 0x78)
                {
                    for (int i = 0; i < 100; i++)
                    {
                        res1 = add_uds.Readresult(out response2, 500);
                        if (response2 != null)
                        {
                            if (response2.Length > 4)
                            {
                                break;
                            }
                        }
                    }
                    // If all 100 reads return null, response becomes null here and the check below
                    // returns 3.
                    response = response2;
                }
            if (response == null)
            {
                return 3;
            }
            // retdata is everything after the first six bytes; a response shorter than six bytes
            // is reported as an NRC.
            if (response.Length < 6)
            {
                return 4;
            }
            // For example, a nine-byte reply gives a three-byte retdata holding bytes 6 to 8.
            retdata = new byte[response.Length - 6];
            Array.Copy(response, 6, retdata, 0, retdata.Length);
            // Returns the status of the last Readresult call rather than a fixed code.
            return res1;
        }
    }
}
