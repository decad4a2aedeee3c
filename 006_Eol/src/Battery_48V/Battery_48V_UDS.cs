/*
 * Constructs a 48V battery diagnostic object whose constructor closes the USB link of the given
 * DiagnosticClient, ignores any exception from that, and keeps no reference to the client. Its
 * routine methods return 0. The hex analysis returns null. The VIN read reports -1 with a zero
 * count and null data. The tester-online and frame-sending methods return without doing anything.
 * Two native SHA-256 functions are declared for platform invoke.
 */
using Eol.Class;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Eol.Battery_48V
{
    public class Battery_48V_UDS
    {
        private Motor_48V.Motor_48V_Main bty48v;
        private DiagnosticClient add_uds;   
        #region Main变量

        #region Interop variable
        public IntPtr hDevice;
        public IntPtr hWrite;
        public IntPtr hRead;
        private IntPtr INVALID_HANDLE_VALUE;
        #endregion
        #region
        /// <summary>
        /// The field initializer runs once per instance, so each object records its own creation
        /// time.
        /// </summary>
        public DateTime IniTime = DateTime.Now;

        private int LantenorChannel = 0;
        private byte LantenorCamerabaud = 11;
        private bool Frtksetauto = false;
        #endregion
        #region All ECU or Module retation Variable
        /// <summary>
        /// These fields are static, so every instance shares them. ls_usb and CbcuChannel start at
        /// 3 and choice starts at 0.
        /// </summary>
        public static uint ls_usb=3, CbcuChannel=3, choice=0;
        #endregion
        #endregion
        #region E2P Fingerprint file path
        private List<Class.Flash.HexFileAnalysis>[] hfaall;
        private Eol.Class.Flash pff;
        #endregion

        private int ls_countindex;
        private int ls_count;

        private bool IsRecoderLog;


        /// <summary>
        /// Platform invoke loads the library on the first call, not when the class loads, so a
        /// missing DLL only fails at that call.
        /// </summary>
        [DllImport("DLL.dll")]
        public static extern void hmac_sha256(byte[] data, int length, byte[] key, int keylen, byte[] mac_value);
        [DllImport("trya.dll")]
        public static extern void new_sha256(byte[] data, int length, byte[] mac_value);
        #region Initial Function
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Battery_48V_UDS(DiagnosticClient uds)
        {
            // The empty catch means a failed close never stops construction.
            try { uds.usb_close(); } catch { }
        }
        #endregion
        #region All ECU or Module retation Function
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Battery_48V_TesterOnline(ref uint UsbFlag, ref uint EcuFlag, ref uint choiceselect)
        {
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VCUSendConsecutiveFrame(byte[] buffer, int sleeps30, double SendSleepTime)
        {
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Battery_48V_TesterOnline(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte baud)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VCUSendConsecutiveFrameHRNew(byte[] buffer, int sleeps30, double SendSleepTime, DiagnosticClient uds, int RTMS)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        Eol.Class.Flash.FilePage[] HexAnalysis_NewEnergy(String[] ls_line)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int LantenorRoutine83()
        {
            return 0;
        
        
        
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int LantenorCameraMainRoutineControl()
        {
            return 0;



        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int QMK_Routine28()
        {
            return 0;


        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PEPSRoutine85()
        {
            return 0;
        }
        /// <summary>
        /// Because datanum is passed by ref, the caller's value is overwritten with 0. Callers
        /// should check for -1 before using data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Battery_48V_ReadDataByIDvin(byte command1, byte command2, ref byte datanum, out byte[] data)
        {
            datanum = 0;
            data = null;
            return -1;
        }
    }
}
