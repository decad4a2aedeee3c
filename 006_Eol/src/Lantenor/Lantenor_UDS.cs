/*
 * Opens and configures a USB device through the Ft_xx2_dll Commands wrapper when a Lantenor_UDS is
 * built, then creates a LantenorCameraMain on the same DiagnosticClient. The constructor runs
 * these steps in order: list, open, IO control, baud rate, data characteristics and timeouts,
 * checking the status after each. A failing step shows a USB-disconnected tip through the client's
 * Ucp and sets its Approval2 flag, but setup carries on. Two native hashing entry points are also
 * declared for callers.
 */
using Eol.Class;
using Eol.Lantenor.LantenorCamera;
using Ft_xx2_dll;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UtilityDll;

namespace Eol.Lantenor
{
    public class Lantenor_UDS
    {
        private LantenorCameraMain lantenor;
        private DiagnosticClient add_uds;

        /// <summary>
        /// Holds the handle written by the device listing, then the handle FT_Open returns; every
        /// later configuration call uses it.
        /// </summary>
        public IntPtr hDevice;

        public IntPtr hWrite;

        public IntPtr hRead;

        private IntPtr INVALID_HANDLE_VALUE;

        public DateTime IniTime;

        private int LantenorChannel;

        private byte LantenorCamerabaud;

        private bool Frtksetauto;

        /// <summary>
        /// This and the next two static fields start at 3, 3 and 0 and are shared by all instances
        /// rather than held per object.
        /// </summary>
        public static uint ls_usb = 3u;

        public static uint CbcuSelection = 3u;

        public static uint choice = 0u;

        private int HRChannel;

        private byte HRCamerabaud;

        private bool HRsetauto;

        private List<Eol.Class.Flash.HexFileAnalysis>[] hfaall;

        private Eol.Class.Flash pff;

        private int ls_countindex;

        private int ls_count;

        private bool IsRecoderLog;

        /// <summary>
        /// Native HMAC-SHA256 that writes into mac_value, which the caller must allocate beforehand
        /// with at least 32 bytes; length and keylen give the byte counts taken from data and key.
        /// </summary>
        [DllImport("DLL.dll", EntryPoint = "hmac_sha256")]
        public static extern void hmac_sha256(byte[] data, int length, byte[] key, int keylen, byte[] mac_value);

        /// <summary>
        /// Native digest of the first length bytes of data, written into the caller-allocated
        /// mac_value.
        /// </summary>
        [DllImport("trya.dll", EntryPoint = "new_sha256")]
        public static extern void new_sha256(byte[] data, int length, byte[] mac_value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Lantenor_UDS(DiagnosticClient uds)
        {
            UnityClass.KI();
            this.add_uds = uds;
            this.INVALID_HANDLE_VALUE = new IntPtr(-1);
            this.IniTime = DateTime.Now;
            FT_STATUS fT_STATUS = 0;
            fT_STATUS = Commands.FT_ListDevices(out this.hDevice, Bootstrap.StaticInitializer.SQhtzWoD3(), 536870912u + Bootstrap.StaticInitializer.xbP0Vwsvd1());
            // A status of 0 means success, and any positive value is a failure. The device is
            // opened only when listing succeeds, so a failed open here is caught by the check just
            // below.
            if (Convert.ToInt32(fT_STATUS) == 0)
            {
                // The handle from listing is replaced by a value from Bootstrap.StaticInitializer
                // before opening, and FT_Open then overwrites hDevice with the opened handle.
                this.hDevice = (IntPtr)(Bootstrap.StaticInitializer.vkI22sqkQG());
                fT_STATUS = Commands.FT_Open(this.hDevice, out this.hDevice);
            }
            else
            {
                uds.Ucp.RefreshTipData("USB断开连接，请重启USB，并点击上电，否则无法进行测试。");
                // The constructor does not return here, so the later steps still run against the
                // same handle.
                this.add_uds.Approval2 = true;
            }
            // This check also fires when listing failed, because fT_STATUS still holds that
            // status, so the tip is shown a second time.
            if (Convert.ToInt32(fT_STATUS) > 0)
            {
                this.add_uds.Ucp.RefreshTipData("USB断开连接，请重启USB，并点击上电，否则无法进行测试。");
                this.add_uds.Approval2 = true;
            }
            // The two zeroed uint arrays are passed as buffers, and the count returned through the
            // discarded out value is not used.
            fT_STATUS = (FT_STATUS)Commands.FT_DeviceIOControl(this.hDevice, Bootstrap.StaticInitializer.UCTUdtZgX(), new uint[2] { 0u, 0u }, Bootstrap.StaticInitializer.ErKNtAQKE(), Bootstrap.StaticInitializer.t7PCSpBjk(), new uint[2] { 0u, 0u }, Bootstrap.StaticInitializer.PQnvm5JgA(), out var _);
            if (Convert.ToInt32(fT_STATUS) > 0)
            {
                this.add_uds.Ucp.RefreshTipData("USB断开连接，请重启USB，并点击上电，否则无法进行测试。");
                this.add_uds.Approval2 = true;
            }
            fT_STATUS = Commands.FT_SetBaudRate(this.hDevice, Bootstrap.StaticInitializer.iNDT6XQsC());
            if (Convert.ToInt32(fT_STATUS) > 0)
            {
                this.add_uds.Ucp.RefreshTipData("USB断开连接，请重启USB，并点击上电，否则无法进行测试。");
                this.add_uds.Approval2 = true;
            }
            fT_STATUS = Commands.FT_SetDataCharacteristics(this.hDevice, Bootstrap.StaticInitializer.NhdTwIgBH(), Bootstrap.StaticInitializer.nIWCA09j5(), Bootstrap.StaticInitializer.lE6TcLCVg());
            if (Convert.ToInt32(fT_STATUS) > 0)
            {
                this.add_uds.Ucp.RefreshTipData("USB断开连接，请重启USB，并点击上电，否则无法进行测试。");
                this.add_uds.Approval2 = true;
            }
            fT_STATUS = Commands.FT_SetTimeouts(this.hDevice, 0u, 0u);
            if (Convert.ToInt32(fT_STATUS) > 0)
            {
                this.add_uds.Ucp.RefreshTipData("USB断开连接，请重启USB，并点击上电，否则无法进行测试。");
                this.add_uds.Approval2 = true;
            }
            // This is created last, even after failed steps, and shares the client whose Approval2
            // may already be set.
            this.lantenor = new LantenorCameraMain(uds);
        }
    }
}
