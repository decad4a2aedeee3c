/*
 * Declares a diagnostics class holding device handles, a result enum and a static client that all
 * instances share; every method returns a fixed value (zero, null or the enum default) and writes
 * no argument other than its out parameter.
 */
using System;
using System.Windows.Forms;
using Ft_xx2_dll;
using Eol.Class;

namespace Eol.LDW_Dordavo
{
    public class LDW_UDS
    {
        /// <summary>
        /// Values 0 to 3 are local outcomes; the rest are byte-sized codes held in the same enum.
        /// </summary>
        public enum ResponseError
        {
            写入失败=2,
            读取失败=0,
            发送失败=1,
            成功 = 3,

            错误ID = 0x7E,
            当前Session不支持ID服务 = 0x7F,
            出现错误的服务ID = 0x2E,
            条件不正确 = 0x22,
            请求超出范围 = 0x31,
            安全认证过期 = 0x33,
            请求ID范围错误 = 0x31
        }

        public EcuDiagnostics uds2;
        /// <summary>
        /// Static, so every instance uses one client.
        /// </summary>
        public static DiagnosticClient uds = new DiagnosticClient();
        public DiagnosticClient ls_uds;

        public IntPtr hDevice;

        public IntPtr hWrite;

        public IntPtr hRead;

        IntPtr INVALID_HANDLE_VALUE;

        int HRChannel;
        public static Boolean HRreadpvalve = false;

        public LDW_UDS() { }

        public void HRLDWTesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {

        }

        public void HRLDWTesterOnline(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata,byte baud)
        {

        }

        public ResponseError HR_SecurityAccess(byte sty)
        {
        // default(ResponseError) is 0, which is 读取失败.
        return default(ResponseError);
        }

        public static byte[] GetHRKey(byte[] dwSeed)
        {
        return null;
        }


        public int HRReadIdentification(byte[] IDs, ref byte[] bss,int Sleep)
        {
        // Returns 0 and leaves bss as passed.
        return 0;
        }


        public int Readdt_hr(byte[] type, out byte[] Dtcnum)
        {
            // Callers get null here and must check before reading it.
            Dtcnum = null;
            return 0;
        }

        public int ReadHRDTC(byte type, out byte[] dtc)
        {
            dtc = null;
            return 0;
        }

        public int ClearHRDTC(out byte[] dtc)
        {
            dtc = null;
            return 0;
        }
    }
}
