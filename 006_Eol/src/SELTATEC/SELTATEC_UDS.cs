/*
 * Sets up a diagnostic connection in the constructor. It opens a device through GS8K_05B_API,
 * takes write and read handles for channel index 0, and initialises the write side with
 * Write_Init. If the device handle or the write handle comes back as the invalid-handle value, it
 * closes through the shared DiagnosticClient and opens the device again. This retry happens once
 * at each check. Finally it extracts the archive stored as ControlCan.dll into the configured DLL
 * directory. The client passed to the constructor is kept in a static field, so all instances
 * share it.
 */
using Eol.Class;
using Eol.Model;
using ICSharpCode.SharpZipLib.Core;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;

namespace Eol.SELTATEC
{
   public class SELTATEC_UDS
    {

        /// <summary>
        /// This field is static and is replaced by every constructor call. Any instance that uses
        /// add_uds reaches the client given to the newest instance.
        /// </summary>
        public static DiagnosticClient add_uds;
        /// <summary>
        /// Returned by GS8K_05B_API.Open. The write and read handles are derived from it, so if it
        /// is reopened they have to be fetched again.
        /// </summary>
        public IntPtr hDevice;
        /// <summary>
        /// Handle for channel index 0, taken from hDevice. It is the one handle passed to
        /// Write_Init.
        /// </summary>
        public IntPtr hWrite;
        public IntPtr hRead;
        /// <summary>
        /// −1 is the Windows INVALID_HANDLE_VALUE sentinel. Both the device handle and the write
        /// handle are compared with it.
        /// </summary>
        IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);
        int EBSChannel;
        EcuTool ecuTool;

        public bool IsRecoderLog = false;
        public StreamWriter sw = null;   //给webservice 记录数据到记事本
        private FileStream DfStream = null;
        private string LogTxt;

        /// <summary>
        /// 通道的初始化 SELTATEC
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SELTATEC_UDS(DiagnosticClient uds)
        {
            // Must be set before anything else, because the retry branches call add_uds.usb_close
            // and the extraction below reads add_uds.tyield.
            add_uds = uds;
            hDevice = GS8K_05B_API.Open();//第一步，先打开设备，并使用返回值作为后续的操作的句柄

            // On failure, the device is closed through the client and Open is called once more.
            // The result of this second Open is not compared again here.
            if (hDevice == INVALID_HANDLE_VALUE)//返回-无效句柄
            {
                // add_uds is the static field, set above from the uds parameter.
                add_uds.usb_close();
                hDevice = GS8K_05B_API.Open();//第一步，先打开设备，并使用返回值作为后续的操作的句柄
            }
            
            // A one-element array, so its element can be passed by ref to Write_Init. Index 0
            // picks the first of the device's channels.
            uint[] tmppointer = { 0 };
            uint tmpIndex = 0;
            //一个设备默认支持4个通道
            hWrite = GS8K_05B_API.pFile_Write(hDevice, tmpIndex);
            hRead = GS8K_05B_API.pFile_Read(hDevice, tmpIndex);
            // Only the write handle is tested. On failure the device is reopened and both channel
            // handles are fetched again from the new hDevice, since the old ones came from the
            // previous one.
            if (hWrite == INVALID_HANDLE_VALUE)
            {
                add_uds.usb_close();
                hDevice = GS8K_05B_API.Open();
                hWrite = GS8K_05B_API.pFile_Write(hDevice, tmpIndex);
                hRead = GS8K_05B_API.pFile_Read(hDevice, tmpIndex);
            }

              tmppointer[0] = tmpIndex;
              // The channel index is passed by ref, so Write_Init may change tmppointer[0]. The
              // returned code goes into tmpRes.
              int tmpRes = GS8K_05B_API.Write_Init(hWrite, ref tmppointer[0]);

                ICSharpCode.SharpZipLib.Zip.FastZip fastZip = new ICSharpCode.SharpZipLib.Zip.FastZip();
                // FastZip.ExtractZip opens the file ConfigDll_Path + "ControlCan.dll" as a zip
                // archive and writes its entries into ConfigDll_Path. The path is joined by plain
                // string concatenation, so ConfigDll_Path must end with a directory separator. If
                // extraction throws, the constructor fails after the device has already been
                // opened.
                fastZip.ExtractZip(add_uds.tyield.ConfigDll_Path + "ControlCan.dll", add_uds.tyield.ConfigDll_Path, "");
        }
        /// <summary>
        /// Each public method here carries NoInlining, so the JIT keeps every one as its own call
        /// frame instead of merging it into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SELTATEC_TesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SELTATEC_TesterOnlineSub(ref uint UsbFlag, ref uint EcuFlag,byte dex,byte firdata, byte baud )
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError SecurityAccess(byte AccMode, int type)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Idetc()
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        public DataTable GetSingleData(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Session_SELTATEC(byte type)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        public int SELTATEC_ReadDataByIDvin(byte command1, byte command2, ref byte datanum, out byte[] data)
        {
            data = new byte[0];
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDataByIdentifier(byte[] IDs, ref byte[] bss, int Sleep)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SELTATEC_WriteDataByIdentifier(byte[] IDs, byte[] bss)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError SELTATEC_WriteDataById14(byte[] id, byte[] data)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError SELTATEC_WriteDataById20(byte[] id, byte[] data)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SELTATEC_ReadDTC(out byte[] dtc)
        {
            dtc = new byte[0];
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDTC(out byte[] dtc)
        {
            dtc = new byte[0];
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ClearGSBCDTC(out byte[] dtc)
        {
            dtc = new byte[240];
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SELTATEC_ClearDTC()
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SELTATEC_EcuReset()
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError SELTATEC_Fingerprint(byte finger)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SELTATEC_Initialize(byte[] data)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SELTATEC_CheckSig(byte[] data, ref byte sp)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError SELTATEC_Erase(byte[] address, byte[] Size)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError SELTATEC_ESPErase(byte[] address, byte[] Size)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError SELTATEC_RequestDownloadCodex(byte[] address, byte[] Size, ref byte[] rb)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError CheckProgDepend(byte type, byte DID1, byte DID2, ref byte data)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError CheckMemoryConsistency(byte type, byte DID1, byte DID2, ref byte data)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError SELTATEC_RequestRutin(byte[] dd, ref byte[] data)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SELTATEC_AngleCallibrate(byte states, out byte[] rtdata)
        {
            rtdata = new byte[0];
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SELTATEC_AngleCallibrateSend(byte[] send, out byte[] rt)
        {
            rt = new byte[0];
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SELTATEC_AngleCallibrate()
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SELTATEC_Callibrate(byte id)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SELTATEC_ActivateRollerBenchMode()
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SELTATEC_DeactivateRollerBenchMode()
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int UDSRequest(byte[] data)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int UDSRequest(byte[] IDs, byte[] bss, int[] tims, ref byte[] ReturnByte)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenFile()
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        public void CloseFile()
        {
           
        }
    }
}
