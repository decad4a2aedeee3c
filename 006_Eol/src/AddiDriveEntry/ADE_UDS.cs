/*
 * Declares the data and entry points for diagnostic-client parameter work: a per-entry record of
 * four 16-bit values, device and pipe handles, a channel number, two assignable callbacks and a
 * static lookup table. The instance methods take a DiagnosticClient, and some also take a file
 * path, a security level or 16-bit values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Eol.Class;

namespace Eol.AddiDriveEntry
{
    public class ADE_UDS
    {
        /// <summary>
        /// Holds four 16-bit values for each parameter entry, with no checks; each stays zero until
        /// assigned.
        /// </summary>
        public class ADE_Parameter
        {
            public ushort DID;
            public ushort Value;
            public ushort LineChecksum;
            public ushort WriteCRC;
        }

        public IntPtr hDevice;
        public IntPtr hWrite;
        public IntPtr hRead;
        /// <summary>
        /// Holds -1, the Win32 invalid-handle value; as an instance field, each object gets its own
        /// copy.
        /// </summary>
        private IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);
        private int ADEChannel;

        /// <summary>
        /// Maps a byte array to a byte array; it stays null until a caller assigns it.
        /// </summary>
        public Func<byte[], byte[]> SeedToKeyFunc;
        /// <summary>
        /// Takes a string and two ints; it stays null until a caller assigns it.
        /// </summary>
        public Action<string, int, int> OnFlashProgress;

        /// <summary>
        /// Static, so one table is shared by every instance; it stays null until assigned.
        /// </summary>
        static UInt16[] s_crcTable;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ADETesterOnline(ref uint UsbFlag, ref uint EcuFlag, DiagnosticClient ls_uds)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ADETesterOnlineSub(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte E6baud, DiagnosticClient ls_uds)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void InitCrcTable()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UInt16 ComputeWriteCRC(UInt16 lineChecksum, UInt16 value)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ADE_Parameter> ParseADE_AFile(string filePath)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WriteParameter(DiagnosticClient uds, UInt16 did, UInt16 value, UInt16 writeCRC)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SecurityAccess(DiagnosticClient uds, byte level)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static byte[] DefaultSeedToKey(byte[] seed)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int FlashParameterFile(DiagnosticClient uds, string filePath, byte securityLevel)
        {
            return 0;
        }
    }
}
