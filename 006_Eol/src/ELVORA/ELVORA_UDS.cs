/*
 * Declares cdecl bindings to the native export GenerateKeyEx in many separate libraries, all with
 * one signature, so the static method a caller invokes is what chooses the library. Instance
 * fields hold three native handles plus channel, baud and read settings. The public operations
 * take a DiagnosticClient on every call instead of storing one, so a single instance can work
 * against whichever client the caller passes. The CRC lookup table is static and shared by every
 * instance.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Eol.Class;

namespace Eol.ELVORA
{
	public class ELVORA_UDS
	{
		/// <summary>
		/// Native handle kept as nint so it has the platform pointer width on both 32-bit and
		/// 64-bit processes.
		/// </summary>
		public nint hDevice;

		public nint hWrite;

		public nint hRead;

		private nint INVALID_HANDLE_VALUE;

		/// <summary>
		/// Public and writable, so callers set the channel directly on the instance.
		/// </summary>
		public int ELVORA_Channel;

		private bool ELVORA_setauto;

		/// <summary>
		/// Held as a single byte rather than a numeric rate.
		/// </summary>
		public byte ELVORA_baud;

		public bool read;

		/// <summary>
		/// The seed and key arrays are blittable byte arrays, so they are pinned and passed as
		/// pointers, and bytes the native code writes into key are seen by the caller. maxlength is
		/// passed separately from key.Length, and keylength comes back through ref. The string goes
		/// through the default DllImport CharSet, which is Ansi.
		/// </summary>
		[DllImport("U70D_SD_CC_ABS.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70D_ABS_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		/// <summary>
		/// Binds the same export name as the other declarations with the same signature, so only
		/// the library file differs. Libraries load on first call, so a missing file raises
		/// DllNotFoundException at that call and not when the class loads.
		/// </summary>
		[DllImport("U70D_SD_CC_AVM.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70D_AVM_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		[DllImport("U70D_SD_CC_BCM.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70D_BCM_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		[DllImport("U70D_SD_CC_DVR.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70D_DVR_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		[DllImport("U70D_SD_CC_EPB.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70D_EPB_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		[DllImport("U70D_SD_CC_EPS.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70D_EPS_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		[DllImport("U70D_SD_CC_ESCL.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70D_ESCL_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		[DllImport("U70D_SD_CC_ESP.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70D_ESP_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		[DllImport("U70D_SD_CC_FCP.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70D_FCP_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		[DllImport("U70D_SD_CC_GSM.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70D_GSM_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		[DllImport("U70D_SD_CC_HCM.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70D_HCM_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		[DllImport("U70D_SD_CC_HMI.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70D_HMI_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		[DllImport("U70D_SD_CC_ICM.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70D_ICM_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		/// <summary>
		/// The library file name contains parentheses, and the loader uses it exactly as written.
		/// </summary>
		[DllImport("U70D_SD_CC_LWD(Minieye).dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70D_LWDMinieye_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		[DllImport("U70D_SD_CC_PEPS.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70D_PEPS_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		[DllImport("U70D_SD_CC_PLG.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70D_PLG_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		[DllImport("U70D_SD_CC_RDM.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70D_RDM_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		[DllImport("U70D_SD_CC_SRS.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70D_SRS_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		[DllImport("U70D_SD_CC_TBOX.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70D_TBOX_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		[DllImport("U70D_SD_CC_TCU.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70D_TCU_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		[DllImport("U70D_SD_CC_TPMS.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70D_TPMS_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		/// <summary>
		/// This binding uses the U70D EMS library even though its method name begins with U70G1.
		/// </summary>
		[DllImport("U70D_SD_CC_EMS.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70G1_EMS_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		/// <summary>
		/// Unlike the declaration above, this loads U70G1_EMS.dll, so the two U70G1 EMS methods
		/// resolve to different native libraries.
		/// </summary>
		[DllImport("U70G1_EMS.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U70G1_EMS_Flash_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		/// <summary>
		/// Loads the U60B EMS library.
		/// </summary>
		[DllImport("U60B_SD_CC_EMS.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U60B_EMS_Flash_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		/// <summary>
		/// Loads the U60B TCU library, which is separate from the U70D TCU binding above.
		/// </summary>
		[DllImport("U60B_SD_CC_TCU.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint U60B_TCU_seed2Key(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

		/// <summary>
		/// One entry per possible byte value, 256 in all. The field is static, so every ELVORA_UDS
		/// instance shares the same table.
		/// </summary>
		private static ulong[] CRC32_TABLE = new ulong[256];

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ELVORA_UDS()
		{
		}

		/// <summary>
		/// UsbFlag and EcuFlag are passed by ref, so results land in the caller's own variables
		/// rather than in instance state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ELVORA_TesterOnline(ref uint UsbFlag, ref uint EcuFlag, byte[] ID, DiagnosticClient uds)
		{
		}

		/// <summary>
		/// Has the same ref flags, ID and client as the method above, plus two extra single-byte
		/// arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ELVORA_SubStandardFrame(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte[] ID, DiagnosticClient uds)
		{
		}

		/// <summary>
		/// Has exactly the same parameter list as the method two declarations up; only the name
		/// tells them apart.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ELVORA_TesterOnlineF(ref uint UsbFlag, ref uint EcuFlag, byte[] ID, DiagnosticClient uds)
		{
		}

		/// <summary>
		/// Has the same parameter list as the non-F variant above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ELVORA_SubStandardFrameF(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte[] ID, DiagnosticClient uds)
		{
		}

		/// <summary>
		/// subcode and ConName are the only inputs besides the client, so any choice among the
		/// native key libraries has to come from these two values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DiagnosticClient.ResponseError ELVORA_SecurityAccess(byte subcode, DiagnosticClient uds, string ConName)
		{
			DiagnosticClient.ResponseError resp = default(DiagnosticClient.ResponseError);
			return resp;
		}

		/// <summary>
		/// Static, so it uses no instance fields. key is passed by ref, so the method may replace
		/// the caller's array as well as fill it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SecuriyAlgorithmApp(byte[] seed, ref byte[] key, int MASK, int len)
		{
		}

		/// <summary>
		/// One of two overloads that differ only in how the mask arrives, either as bytes here or
		/// as a string in the next overload.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CalculateKey_VELMEFEN_BootLevel(byte[] ipSeedArray, ref byte[] iopKeyArray, byte[] mask)
		{
		}

		/// <summary>
		/// Same as the byte-array overload, but the mask is a string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CalculateKey_VELMEFEN_BootLevel(byte[] ipSeedArray, ref byte[] iopKeyArray, string hexMask)
		{
		}

		/// <summary>
		/// The only member here that turns a string into bytes. It is private and static, so the
		/// static overloads above can call it without an instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] HexStringToByteArray(string hex)
		{
			return null;
		}

		/// <summary>
		/// Unlike SecuriyAlgorithmApp, this is an instance method and takes no length argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PinAlgorithm(byte[] seed, ref byte[] key, int MASK)
		{
		}

		/// <summary>
		/// Has the same signature as ELVORASendConsecutiveFrame further down. One delay is an int
		/// and the other a double.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ELVORASendConsecutiveFrameUnit(byte[] buffer, int sleeps30, double SendSleepTime, DiagnosticClient uds)
		{
		}

		/// <summary>
		/// Returns an int status and takes a mode byte. The next routine method has the same shape.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ELVORARoutine85(DiagnosticClient uds, byte mode)
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ELVORARoutine28(DiagnosticClient uds, byte mode)
		{
			return 0;
		}

		/// <summary>
		/// The error code is available both as the return value and through the ecode ref, and per
		/// is also passed by ref. It takes two separate ID arrays, physical and function, along
		/// with the Flash instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Flash.ErrorCode WriteELVORA_PickupApp(string filename, ref int per, DiagnosticClient uds, ref Flash.ErrorCode ecode, byte[] IDphysical, byte[] IDfunction, int flowFlag, string path, Flash flash, string ConName)
		{
			Flash.ErrorCode result = default(Flash.ErrorCode);
			return result;
		}

		/// <summary>
		/// The length comes from aSize, not from aData.Length. aSize is a ulong, so it can describe
		/// a count longer than any array's int length.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] CRC_32(byte[] aData, ulong aSize)
		{
			return null;
		}

		/// <summary>
		/// This is an instance method, but it fills the static table, so calling it from any
		/// instance changes the table for every instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CRC32_Table_Init()
		{
		}

		/// <summary>
		/// dtcs is passed by ref, so the caller's array reference can be replaced. The sleep time
		/// is the first argument, as in the erase methods below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DiagnosticClient.ResponseError FlashDriverCheckSum(int SleepTime, byte[] did, byte[] crc, DiagnosticClient uds, ref byte[] dtcs)
		{
			DiagnosticClient.ResponseError resp = default(DiagnosticClient.ResponseError);
			return resp;
		}

		/// <summary>
		/// Has the same parameters as TCU_EraseFlash. Address and size are raw byte arrays, and
		/// outtime is separate from SleepTime.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DiagnosticClient.ResponseError ELVORA_EMS_EraseFlash(int SleepTime, byte[] add, byte[] size, int outtime, DiagnosticClient uds)
		{
			DiagnosticClient.ResponseError resp = default(DiagnosticClient.ResponseError);
			return resp;
		}

		/// <summary>
		/// Returns an int rather than a ResponseError.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Idetc_TCU(byte[] data, DiagnosticClient uds)
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DiagnosticClient.ResponseError TCU_EraseFlash(int SleepTime, byte[] add, byte[] size, int outtime, DiagnosticClient uds)
		{
			DiagnosticClient.ResponseError resp = default(DiagnosticClient.ResponseError);
			return resp;
		}

		/// <summary>
		/// Has the same signature as ELVORASendConsecutiveFrameUnit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ELVORASendConsecutiveFrame(byte[] buffer, int sleeps30, double SendSleepTime, DiagnosticClient uds)
		{
		}

		/// <summary>
		/// Takes the same parameters as WriteDataByIdentifier below but returns a ResponseError
		/// instead of an int.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DiagnosticClient.ResponseError ELVORA_WriteDataByIdentifier(byte[] IDs, byte[] bss, DiagnosticClient uds)
		{
			DiagnosticClient.ResponseError resp = default(DiagnosticClient.ResponseError);
			return resp;
		}

		/// <summary>
		/// data is passed by ref, so the method can hand back a newly allocated array through it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ReadID(byte[] Type, ref byte[] data, int sleep, DiagnosticClient uds)
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int WriteDataByIdentifier(byte[] IDs, byte[] bss, DiagnosticClient uds)
		{
			return 0;
		}
	}
}
