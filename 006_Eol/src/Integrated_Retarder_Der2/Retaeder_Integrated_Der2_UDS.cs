/*
 * Follows the same pattern as Retaeder_Integrated_UDS: both tester-online overloads set both flags
 * to zero, and the DTC read returns 0 with an empty array and a count of zero.
 */
using Eol;
using Eol.Class;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Eol.Integrated_Retarder_Der2;

public class Retaeder_Integrated_Der2_UDS
{
    private DiagnosticClient ls_uds;

    public IntPtr hDevice = new IntPtr(0);

    public IntPtr hWrite = new IntPtr(0);

    public IntPtr hRead = new IntPtr(0);

    private IntPtr INVALID_HANDLE_VALUE = new IntPtr(4294967295L);

    private int JCSChannel;

    [DllImport("DLL.dll", EntryPoint = "hmac_sha256")]
    public static extern void hmac_sha256(byte[] data, int length, byte[] key, int keylen, byte[] mac_value);

    /// <summary>
    /// data and mac_value marshal as pointers, so the caller passes length explicitly and must
    /// allocate mac_value before the call, since the native side fills it.
    /// </summary>
    [DllImport("trya.dll", EntryPoint = "new_sha256")]
    public static extern void new_sha256(byte[] data, int length, byte[] mac_value);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Retaeder_Integrated_Der2_UDS(DiagnosticClient uds)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Retarder_IntegratedTesterOnline(out uint UsbFlag, out uint EcuFlag)
    {
        UsbFlag = 0u;
        EcuFlag = 0u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Retarder_IntegratedTesterOnline(out uint UsbFlag, out uint EcuFlag, byte dex, byte firdata, byte baud)
    {
        UsbFlag = 0u;
        EcuFlag = 0u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int Retarder_Integrated_Der2_ReadDTC(byte cmd, out byte[] dtc, out int dtc_num)
    {
        dtc = new byte[0];
        dtc_num = 0;
        return 0;
    }
}
