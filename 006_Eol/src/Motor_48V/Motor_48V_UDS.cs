/*
 * Wraps a DiagnosticClient passed to the constructor, together with device handles, CAN channel
 * settings and two native hash entry points. The constructor only stores the client. Every other
 * method returns at once with a fixed result (nothing, zero, or the default of its return type)
 * and leaves its ref arguments as passed. The static fields ls_usb, ls_cbcu and choice are shared
 * by all instances.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;
using Eol.Class;
using Eol.Motor_48V;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using static Eol.Class.Flash;
using System.Drawing.Imaging;
namespace Eol.Motor_48V
{
    public class Motor_48V_UDS
    {
        private Motor_48V_Main bty48v = null;
        private Eol.Class.DiagnosticClient add_uds ;

        /// <summary>
        /// All three handles start as IntPtr.Zero until something assigns them.
        /// </summary>
        public IntPtr hDevice; //打开的设备//
        public IntPtr hWrite; //打开的写的管道//
        public IntPtr hRead; //打开的读的管道//
        private IntPtr INVALID_HANDLE_VALUE;//无效句柄值//
        public DateTime IniTime; //初始化时间//
        private int LantenorChannel = 0x13;//机框是CAN3通道，台架是CAN5通道//
        private byte LantenorCamerabaud = 2;//CAN2通道波特率是标准波特率，机框和台架已确认//
        private bool Frtksetauto = false;
        /// <summary>
        /// The native library loads on the first call, not when the class loads, so a missing
        /// DLL.dll shows up at that call as DllNotFoundException, and a missing export as
        /// EntryPointNotFoundException. Byte arrays are blittable and are pinned for the call, so
        /// bytes the native code writes into mac_value are visible to the caller, who must supply
        /// that array.
        /// </summary>
        [DllImport("DLL.dll")]
        public static extern void hmac_sha256(byte[] data, int length, byte[] key, int keylen, byte[] mac_value);//新增hmac计算//
        /// <summary>
        /// Marshaled like hmac_sha256 but without a key; length tells the native code how many
        /// bytes of data to read, so it must not exceed data.Length.
        /// </summary>
        [DllImport("trya.dll")]
        public static extern void new_sha256(byte[] data,int length, byte[] mac_value);

        /// <summary>
        /// Static, so one value is shared by every Motor_48V_UDS instance; both connection flags
        /// start at 3 and choice starts at 0.
        /// </summary>
        public static uint ls_usb = 3;             //硬件USB连接标志
        public static uint ls_cbcu = 3;            //硬件ECU连接标志
        public static uint choice = 0;//选择BMS或BCU，和上诉标志配合使用//
        /// <summary>
        /// An array whose elements are lists; it starts null, so the array and each list must be
        /// created before use.
        /// </summary>
        private List<HexFileAnalysis>[] hfaall;
        private Flash pff;
        private int ls_countindex;
        private int ls_count;
        private bool IsRecoderLog;
        /// <summary>
        /// Only stores uds; the other instance fields keep their defaults (null, zero, false),
        /// apart from the two CAN settings set in their initialisers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Motor_48V_UDS(DiagnosticClient uds)
        {
            add_uds = uds;
            //带输入参数的构造函数//
        }

        /// <summary>
        /// Returns at once; UsbFlag, EcuFlag and choiceselect keep the caller's values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Motor_48V_TesterOnline(ref uint UsbFlag, ref uint EcuFlag, ref uint choiceselect)
        {
            return;
        }

        /// <summary>
        /// Returns default(ResponseError) whatever id and data hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError ZENRONIXWriteDataById14(byte[] id, byte[] data)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VCUSendConsecutiveFrame(byte[] buffer, int sleeps30, double SendSleepTime)
        {
            return;
        }

        /// <summary>
        /// Overload picked when the three byte arguments are passed; it likewise returns without
        /// changing UsbFlag or EcuFlag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Motor_48V_TesterOnline(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte baud)
        {
            return;
        }
        /// <summary>
        /// Returns ErrorCode's zero value, and per and ecode keep the values the caller passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteBattery_Flash(byte[] data, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode)
        {
            return default;
        }

        /// <summary>
        /// Same result as WriteBattery_Flash: the zero ErrorCode, with per and ecode unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode Write_File(byte[] data, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VCUSendConsecutiveFrameHRNew(byte[] buffer, int sleeps30, double SendSleepTime, DiagnosticClient uds, int RTMS)
        {
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError VCUEraseMemory1(byte[] address, byte[] size)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private FilePage[] HexAnalysis_NewEnergy(string[] ls_line)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError PELLAREXEraseMemory(byte[] address)
        {
            return default;
        }
        
        /// <summary>
        /// Returns 0 on every call, with nothing sent through add_uds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int LantenorRoutine83()
        {
            return 0x00;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int LantenorCameraMainRoutineControl()
        {
            return 0x00;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PELLAREX_Routine28()
        {
            return 0x00;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PEPSRoutine85()
        {
            return 0x00;
        }
        
        /// <summary>
        /// data is an out parameter, so it must be assigned before returning: the caller always
        /// gets a new zero-filled two-byte array, datanum is unchanged and the result is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Battery_48V_ReadDataByIDvin(byte command1, byte command2, ref byte datanum, out byte[] data)
        {
            data = new byte[2];
            return 0;
        }
       
    }
}
