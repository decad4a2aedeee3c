/*
 * Groups flash-related calls that take a DiagnosticClient, together with two cdecl imports from
 * separate native seed-to-key DLLs. Each instance method returns at once with a fixed value: 0, or
 * the value-0 member of the error enum. The uds argument is never read, and the ref arguments
 * Value and pg come back unchanged.
 */
using Eol.Class;
using Eol.Properties;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Eol.CymeRio_HDPI
{
	internal class Wise11_HDPI_Flash
	{
		//Flash文件入口
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Flash.ErrorCode VelmeFen_WriteWP1213(DiagnosticClient uds, Wise11_HDPI_UDS uds3, ref Flash.EolData[] Value, ref int pg)
		{
			return default(Flash.ErrorCode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DiagnosticClient.ResponseError WISE11CheckSumEOLWriteE6(DiagnosticClient uds)
		{
			return default(DiagnosticClient.ResponseError);
		}

		//加密算法（Seed2Key）
		[DllImport("WISE10E_17_32_Seed2Key.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern byte seed2key(byte[] param, byte[] key);

		/// <summary>
		/// With Cdecl the managed signature must match the native export exactly; each byte[] is
		/// marshalled as a pointer to its first element, and len_key_ptr is passed by reference.
		/// </summary>
		[DllImport("WISE10E_uds_Seed2Key.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern byte XCP_ComputeKeyFromSeed(byte Requested_Privilege, byte len_seed, byte[] seedArr, ref byte len_key_ptr, byte[] keyArr);
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int RoutineControlLoginWrite11_HDPI(DiagnosticClient uds)
		{
			// Returns 0 without using uds.
			return 0;
		}
		
		//Security access
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DiagnosticClient.ResponseError SecurityAccessWise11_HDPI(byte AccMode, DiagnosticClient uds)
		{
			return default(DiagnosticClient.ResponseError);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DiagnosticClient.ResponseError SecurityAccessWise11_HDPI_2(byte AccMode, DiagnosticClient uds)
		{
			return default(DiagnosticClient.ResponseError);
		}
	}
}
