/*
 * Declares three native seed-to-key entry points and a class that holds a DiagnosticClient, device
 * handles and hex-data lists. Each method returns a fixed value: true for the two session methods,
 * 0 for int results, and the type's default for ResponseError and ErrorCode results. The
 * constructor stores its client in add_uds, but no method reads it; most methods take a
 * DiagnosticClient argument instead. Ref and array parameters are never written, so callers see
 * their own values unchanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Eol.PCU_ECAS
{
    public class PCU_ECAS_UDS
    {
        /// <summary>
        /// The seed is marshaled as a null-terminated ANSI string, and key is passed as a pinned
        /// pointer that the native code can write into, so the caller must size key beforehand. The
        /// library loads on the first call, so a missing file raises DllNotFoundException at that
        /// point.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Dummyseeds17.dll", EntryPoint = "seed2Key", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern uint seed2Key(string seed, byte[] key);

        /// <summary>
        /// This name differs from seed2Key only in letter case, which C# treats as a separate name,
        /// and it binds a lowercase entry point in another library.
        /// </summary>
        [DllImport("LANNEFEN_PCU_EOL_Test_seed_V01.dll", EntryPoint = "seed2key", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint seed2key(string Seed, byte[] Key);

        /// <summary>
        /// Uses the same entry-point name as seed2Key but in a different library, so only the
        /// managed name seed2KeyD tells the two apart.
        /// </summary>
        [DllImport("Dummyseeds17D.dll", EntryPoint = "seed2Key", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint seed2KeyD(string seed, byte[] key);

		private Eol.Class.DiagnosticClient add_uds;
		public IntPtr hDevice;
		public IntPtr hWrite;
		public IntPtr hRead;
		private IntPtr INVALID_HANDLE_VALUE;

		private int PCU_ECASChannel;
		private List<Class.Flash.HexFileAnalysis> youxiaoshuju;
		private List<Class.Flash.HexFileAnalysis> youxiaoshuju1;
		private Class.Flash.HexFileAnalysis shujupage;



		public PCU_ECAS_UDS(Eol.Class.DiagnosticClient uds)
        {
            this.add_uds = uds;
        }

        /// <summary>
        /// Both overloads have empty bodies, so UsbFlag and EcuFlag return holding the values the
        /// caller passed in.
        /// </summary>
        public void PCU_ECASTesterOnline(ref uint UsbFlag, ref uint EcuFlag, byte[] phyLow)
        {
        }

        public void PCU_ECASTesterOnline(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte IAMTbaud, byte[] phyLow)
        {
        }

        public Eol.Class.DiagnosticClient.ResponseError Ixdalin_SecurityAccess_619(byte AccMode, Eol.Class.DiagnosticClient uds)
        {
			return default(Eol.Class.DiagnosticClient.ResponseError);
        }

        public Eol.Class.DiagnosticClient.ResponseError PCU_SecurityAccess(byte AccMode, Eol.Class.DiagnosticClient uds)
        {
			return default(Eol.Class.DiagnosticClient.ResponseError);
        }

        public static int writeF199(Eol.Class.DiagnosticClient uds)
        {
            return 0;
        }
        public static int writeF198(Eol.Class.DiagnosticClient uds)
        {
            return 0;
        }
        public Eol.Class.DiagnosticClient.ResponseError PCU_ECAS31read(byte id, Eol.Class.DiagnosticClient uds)
		{
			return default(Eol.Class.DiagnosticClient.ResponseError);
        }

        public Eol.Class.DiagnosticClient.ResponseError PCU_ECAS31after(byte id, Eol.Class.DiagnosticClient uds)
		{
			return default(Eol.Class.DiagnosticClient.ResponseError);
		}

        /// <summary>
        /// Returns true for any session type, so a caller that checks the result always sees
        /// success; PCUSession behaves the same way.
        /// </summary>
        public static bool Session(byte type, Eol.Class.DiagnosticClient uds)
        {
            return true;
        }

        public Eol.Class.DiagnosticClient.ResponseError PCU_ECAS31write(Eol.Class.DiagnosticClient uds)
        {
			return default(Eol.Class.DiagnosticClient.ResponseError);
		}

		public Eol.Class.DiagnosticClient.ResponseError PCU_ECASread35(byte[] address, byte[] len, Eol.Class.DiagnosticClient uds)
        {
            return default(Eol.Class.DiagnosticClient.ResponseError);
        }

        public Eol.Class.DiagnosticClient.ResponseError PCU_ECASwrite34(byte[] address, byte[] len, Eol.Class.DiagnosticClient uds)
        {
			return default(Eol.Class.DiagnosticClient.ResponseError);
        }

        public static int PCU_ECASread36(ref byte[] bss, int Sleep, Eol.Class.DiagnosticClient uds)
        {
			return default(int);
        }

        public static int PCU_ECASwrite36(byte[] data, int Sleep, Eol.Class.DiagnosticClient uds)
        {
			return default(int);
        }

        public static int PCU_ECASreset(int Sleep, Eol.Class.DiagnosticClient uds)
        {
			return default(int);
        }

        public static int PCU_ECAS37(Eol.Class.DiagnosticClient uds)
        {
            return 0;
        }

        public Eol.Class.DiagnosticClient.ResponseError PCU_ECASEraseMemory(byte flag, Eol.Class.DiagnosticClient uds)
        {
			return default(Eol.Class.DiagnosticClient.ResponseError);
        }
        public Eol.Class.DiagnosticClient.ResponseError PCU_ECAS_SecurityAccess_Dyang(byte AccMode, Eol.Class.DiagnosticClient uds)
        {
			return default(Eol.Class.DiagnosticClient.ResponseError);
        }

        /// <summary>
        /// Takes no client argument, and it returns default(ResponseError) for any flag.
        /// </summary>
        public Eol.Class.DiagnosticClient.ResponseError PCUEraseMemory(byte flag)
        {
            return default(Eol.Class.DiagnosticClient.ResponseError);
        }

        public Eol.Class.DiagnosticClient.ResponseError CheckMemory(byte index)
        {
			return default(Eol.Class.DiagnosticClient.ResponseError);
		}

        public bool PCUSession(byte type, Eol.Class.DiagnosticClient uds)
        {
            return true;
        }

        /// <summary>
        /// Returns default(ErrorCode) and never assigns per, ecode or packagegetinto76times, so the
        /// caller's by-ref progress and error values are unchanged after the call.
        /// </summary>
        public Eol.Class.Flash.ErrorCode WritePCU_CodeAndData(
            string[] PFileName,
            ref int per,
            Eol.Class.DiagnosticClient uds,
            PCU_ECAS_UDS uds3,
            ref Eol.Class.Flash.ErrorCode ecode,
            int type,
            ref string packagegetinto76times,
            FlashComponent[] ftp,
            byte[] phyLow)
        {
			return default(Eol.Class.Flash.ErrorCode);
        }

        public void shujupagefangfa(List<Class.Flash.HexFileAnalysis> source, int flag, int start, int len)
        {
        }


        /// <summary>
        /// Returns 0 and leaves Data referring to the caller's own array.
        /// </summary>
        public int ReadDataByID(byte[] ids, ref byte[] Data, int Sleep, Eol.Class.DiagnosticClient uds)
        {
			return default(int);
        }

        public int Routine(byte[] data, ref byte[] retdata, Eol.Class.DiagnosticClient uds)
        {
			return default(int);
        }

        /// <summary>
        /// Assigning or passing this value type copies its properties, but routineRecord and
        /// routineVerify are references, so the copies share the same arrays.
        /// </summary>
        public struct FlashComponent
        {
            public string address { get; set; }

            public uint length { get; set; }

            public int pageMark { get; set; }

            public int pageStart { get; set; }

            public byte[] routineRecord { get; set; }

            public byte[] routineVerify { get; set; }

            public string block { get; set; }
        }
    }
}
