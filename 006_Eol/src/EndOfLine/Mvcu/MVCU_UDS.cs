/*
 * Declares the diagnostic and flash-programming interface for the MVCU, built around a
 * DiagnosticClient. It holds native device, write and read handles, a struct of paired
 * flash-region values, and two native imports that turn a seed string into a key. Many methods
 * also take a DiagnosticClient parameter besides the one passed to the constructor. Results come
 * back as ResponseError, Flash.ErrorCode or int codes, with data returned through out or ref byte
 * arrays.
 */
using Eol.Class;
using Microsoft.VisualBasic;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EndOfLine.Mvcu;

public class MVCU_UDS
{
	private DiagnosticClient add_uds;

	public IntPtr hDevice;

	public IntPtr hWrite;

	public IntPtr hRead;

	private IntPtr INVALID_HANDLE_VALUE;

	private int MVCUChannel;

	/// <summary>
	/// Six uint pairs, each field followed by an L-prefixed partner. As a struct, it is copied when
	/// passed by value to GetFilePageHex or Write_MVCU, so changes made inside those methods do not
	/// reach the caller.
	/// </summary>
	public struct FlashComponent
	{
		public uint ASW0 { get; set; }

		public uint LASW0 { get; set; }

		public uint ASW1 { get; set; }

		public uint LASW1 { get; set; }

		public uint ASW2 { get; set; }

		public uint LASW2 { get; set; }

		public uint Data0 { get; set; }

		public uint LData0 { get; set; }

		public uint Data1 { get; set; }

		public uint LData1 { get; set; }

		public uint CB { get; set; }

		public uint LCB { get; set; }
	}

	/// <summary>
	/// The seed is marshalled as a string and the key is written into a byte array the caller
	/// allocates. The signature carries no buffer length, so the caller must size the array before
	/// the call.
	/// </summary>
	[DllImport("LANNEFEN_MVCU_SeednKey.dll", CallingConvention = CallingConvention.Cdecl)]
	public static extern uint seed2Key(string seed, byte[] key);

	/// <summary>
	/// Binds the same seed2Key export from a second library under a different managed name, so both
	/// key functions can be called from one class.
	/// </summary>
	[DllImport("MVCUSeednKeyWithSafety.dll", EntryPoint = "seed2Key", CallingConvention = CallingConvention.Cdecl)]
	public static extern uint mvcuseed2Keysafety(string seed, byte[] key);

	[MethodImpl(MethodImplOptions.NoInlining)]
	public MVCU_UDS(DiagnosticClient uds)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void MVCUTesterOnline(ref uint UsbFlag, ref uint EcuFlag, byte[] phyLow)
	{
	}

	/// <summary>
	/// This overload takes three extra single-byte arguments before the same phyLow array as the
	/// shorter overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void MVCUTesterOnline(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte IAMTbaud, byte[] phyLow)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public DiagnosticClient.ResponseError MVCURequestDownloadCode(byte[] address, byte[] EndAddress, out byte[] ReturnByte)
	{
		ReturnByte = null;
		return default;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public DiagnosticClient.ResponseError MVCUEraseMemory(byte[] address, byte[] EndAddress)
	{
		return default;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public DiagnosticClient.ResponseError MVCUEraseMemory(byte[] DIDs, byte[] address, byte[] EndAddress, byte[] checksum, DiagnosticClient uds)
	{
		return default;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public DiagnosticClient.ResponseError MVCU_SecurityAcess(byte AccessMode, DiagnosticClient uds)
	{
		return default;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Flash.FilePage GetFilePageHex(string[] ls_line, int isCode, FlashComponent ftp)
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public int Routine(byte[] data, ref byte[] retdata, DiagnosticClient uds)
	{
		return 0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Flash.ErrorCode Write_MVCU(string[] PFileName, ref int per, DiagnosticClient uds, MVCU_UDS mvcuuds, ref Flash.ErrorCode ecode, int FlashType, FlashComponent ftp, byte[] phyLow, bool informationSafety)
	{
		return default;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public int ReadDTCSnapshot(byte[] type, out byte[] Dtcnum, DiagnosticClient uds, byte sp)
	{
		Dtcnum = null;
		return 0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public int ReadDataByIDvin(byte command1, byte command2, ref byte datanum, out byte[] data, DiagnosticClient uds)
	{
		data = null;
		return 0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public int ReadDTC(out byte[] dtc, DiagnosticClient uds)
	{
		dtc = null;
		return 0;
	}
}
