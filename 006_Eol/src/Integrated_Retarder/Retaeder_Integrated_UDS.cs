/*
 * Gives a diagnostic object whose two tester-online overloads report both flags as zero and whose
 * DTC read returns 0 with no codes; the handle fields all start as zero pointers.
 */
using Eol;
using Eol.Class;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Eol.Integrated_Retarder;

public class Retaeder_Integrated_UDS
{
    private DiagnosticClient ls_uds;

    public IntPtr hDevice = new IntPtr(0);

    public IntPtr hWrite = new IntPtr(0);

    public IntPtr hRead = new IntPtr(0);

    private IntPtr INVALID_HANDLE_VALUE = new IntPtr(4294967295L);

    private int JCSChannel;

    /// <summary>
    /// Arrays marshal as pointers to their first element, so native code writes into mac_value; the
    /// caller allocates it first.
    /// </summary>
    [DllImport("DLL.dll", EntryPoint = "hmac_sha256")]
    public static extern void hmac_sha256(byte[] data, int length, byte[] key, int keylen, byte[] mac_value);

    [DllImport("trya.dll", EntryPoint = "new_sha256")]
    public static extern void new_sha256(byte[] data, int length, byte[] mac_value);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Retaeder_Integrated_UDS(DiagnosticClient uds)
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
    public int Retarder_IntegratedReadDTC(byte cmd, out byte[] dtc, out int dtc_num)
    {
        dtc = new byte[0];
        dtc_num = 0;
        return 0;
    }
}
