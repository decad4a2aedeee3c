using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace Eol.IxdalinEBS
{
	public class IxdalinEBS_UDS
	{
		/// <summary>
		/// Keeps the client for later requests, then passes its UsbFlag and EcuFlag fields by
		/// reference with 8, so the online check can update the flags stored on the shared client.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IxdalinEBS_UDS(Eol.Class.DiagnosticClient uds)
		{
			this.add_uds = uds;
			this.IxdalinEBSTesterOnline(ref this.add_uds.UsbFlag, ref this.add_uds.EcuFlag, 8);
		}

		/// <summary>
		/// Native cdecl export; the seed string is marshalled as ANSI by default, and the caller
		/// allocates the key array the native side fills.
		/// </summary>
		[DllImport("DummySeedkeyS17.dll", EntryPoint = "seed2key", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint seed2key(string seed, byte[] key);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void IxdalinEBSTesterOnline(ref uint UsbFlag, ref uint EcuFlag, byte ISF1)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void IxdalinEBSTesterOnlineSub(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte baud, byte ISF1)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Eol.Class.DiagnosticClient.ResponseError IxdalinEbs_SecurityAccess(byte sty)
		{
			return default(Eol.Class.DiagnosticClient.ResponseError);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] GetEbsKey(byte[] dwSeed, byte styy)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ReadDTC(out byte[] dtc)
		{
			dtc = null;
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ClearECASDTC(out byte[] dtc)
		{
			dtc = null;
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] Pw_Algo39(byte[] SeedKey, uint[] Para)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] ProcessSeed(byte[] seed, byte[] LocalConstant)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Eol.Class.DiagnosticClient.ResponseError Ebs_SecurityAccess(byte AccMode, Eol.Class.DiagnosticClient uds)
		{
			return default(Eol.Class.DiagnosticClient.ResponseError);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Eol.Class.DiagnosticClient.ResponseError SecurityAccess(byte AccMode, Eol.Class.DiagnosticClient uds)
		{
			return default(Eol.Class.DiagnosticClient.ResponseError);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] UKey_CalculateKey_Crc(byte level, byte[] UKey_dSeed)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Eol.Class.DiagnosticClient.ResponseError CheckEOLWrite(byte type, byte DID1, byte DID2, ref byte data)
		{
			return default(Eol.Class.DiagnosticClient.ResponseError);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Idetc()
		{
		}

		/// <summary>
		/// Runs the calibration routine and reduces the reply to a status code.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int KNORRAngleCallibrate(byte states, out byte[] rtdata)
		{
			rtdata = null;
			byte b = states;
			// Only state 1 sends a request, the bytes SID_RoutineControl, 1, 0; any other state
			// leaves rtdata null and ends with 1.
			if (b == 1)
			{
                rtdata = add_uds.SendMessageSub(new byte[3]
				{
					add_uds.SID_RoutineControl,
					1,
					0
                });
			}
			if (rtdata == null)
			{
				return 1;
			}
			// Status is read from the client's HexArrMsgResq rather than rtdata; a three-byte
			// response gives 3 before the last byte is examined.
			if (3 == add_uds.HexArrMsgResq.Length)
			{
				return 3;
			}
			if (states == 1)
			{
				// Maps the response's final byte to a result; for example, 18 returns 4, and an
				// unlisted byte falls through to 1.
				switch (add_uds.HexArrMsgResq[add_uds.HexArrMsgResq.Length - 1])
				{
				case 49:
					return 0;
				case 1:
					return 1;
				case 3:
					return 2;
				case 7:
					return 3;
				case 18:
					return 4;
				case 15:
					// Only this case hands the whole response back through rtdata, replacing what
					// SendMessageSub returned.
					rtdata = add_uds.HexArrMsgResq;
					return 5;
				}
			}
			return 1;
		}

		/// <summary>
		/// Sends a prepared request until a four-byte reply arrives; returns 0 on success, 2 when
		/// the last reply ends in 92, otherwise 3.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int KNORRAngleCallibrateSend(byte[] send, out byte[] rt)
		{
			rt = null;
			int num = 4;
			int num2 = 200;
			// num runs out after four attempts, long before num2, so at most four sends are made,
			// each failure followed by a one-second pause.
			while (num > 0 && num2 > 0)
			{
				rt = this.add_uds.SendMessageSub(send);
				if (rt != null && rt.Length == 4)
				{
					return 0;
				}
				num--;
				Thread.Sleep(1000);
				num2--;
			}
			// With no reply at all the result is 3; a reply of another length is classified by its
			// last byte.
			if (rt == null)
			{
				return 3;
			}
			if (rt.Length == 4)
			{
				return 1;
			}
			if (92 == rt[rt.Length - 1])
			{
				return 2;
			}
			return 3;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Eol.Class.DiagnosticClient.ResponseError EraseMemory(byte[] address, byte[] Size, Eol.Class.DiagnosticClient uds, ref byte[] ReturnByte)
		{
			return default(Eol.Class.DiagnosticClient.ResponseError);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int CheckSum(int SleepTime, byte[] fn, Eol.Class.DiagnosticClient uds, ref byte[] ReturnByte)
		{
			return 0;
		}

		/// <summary>
		/// Set once in the constructor and used by the calibration methods for every send and for
		/// reading HexArrMsgResq.
		/// </summary>
		private Eol.Class.DiagnosticClient add_uds;

		public nint hDevice;

		public nint hWrite;

		public nint hRead;

		private nint INVALID_HANDLE_VALUE;

		public int IxdalinEBSChannel;

		private bool BCMsetauto;

		public byte IxdalinEBSbaud;

		public bool IxdalinEBSreadpvalve;
	}
}
