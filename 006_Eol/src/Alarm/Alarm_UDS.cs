/*
 * Declares an alarm diagnostics class that holds a diagnostic client, three device handles and a
 * channel number, and imports two native hashing functions. Both online checks set their flags to
 * zero, and AlarmClearDTC returns zero.
 */
using Eol.Class;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Eol.Alarm
{
	public class Alarm_UDS
	{
		private DiagnosticClient ls_uds = new DiagnosticClient();

		public IntPtr hDevice = default(IntPtr);

		public IntPtr hWrite = default(IntPtr);

		public IntPtr hRead = default(IntPtr);

		private IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

		private int AlarmChannel = 0;

		[DllImport("DLL.dll", EntryPoint = "hmac_sha256")]
		public static extern void hmac_sha256(byte[] data, int length, byte[] key, int keylen, [In][Out] byte[] mac_value);

		[DllImport("trya.dll", EntryPoint = "new_sha256")]
		public static extern void new_sha256(byte[] data, int length, [In][Out] byte[] mac_value);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Alarm_UDS(DiagnosticClient uds)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AlarmTesterOnline(out uint UsbFlag, out uint EcuFlag)
		{
			UsbFlag = 0u;
			EcuFlag = 0u;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AlarmTesterOnline(out uint UsbFlag, out uint EcuFlag, byte dex, byte firdata, byte baud)
		{
			UsbFlag = 0u;
			EcuFlag = 0u;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int AlarmClearDTC()
		{
			return 0;
		}
	}
}
