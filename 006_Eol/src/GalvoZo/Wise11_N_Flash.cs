/*
 * Declares two cdecl imports from native libraries that turn a seed into a key, plus instance
 * methods for writing, checksum, routine login and security access that return 0 or null without
 * reading their arguments.
 */
using System;
using System.Runtime.InteropServices;
using Eol.Class;

namespace Eol.GalvoZo {
    class Wise11_N_Flash {
        /// <summary>
        /// Only the two array references reach native code, with no lengths, so the caller must
        /// size both arrays as the native function expects.
        /// </summary>
        [DllImport("WISE11E_17_32_Seed2Key.dll", CallingConvention = CallingConvention.Cdecl,
            EntryPoint = "seed2key")]
        public static extern Byte seed2key(Byte[] param, Byte[] key);
        
        /// <summary>
        /// len_key_ptr is passed by reference, so the native side can both read and change the key
        /// length.
        /// </summary>
        [DllImport("WISE11E_UDS_Seed2Key.dll", CallingConvention = CallingConvention.Cdecl,
            EntryPoint = "XCP_ComputeKeyFromSeed")]
        public static extern Byte XCP_ComputeKeyFromSeed(byte Requested_Privilege, byte len_seed,
            byte[] seedArr,
            ref byte len_key_ptr, byte[] keyArr);

        /// <summary>
        /// Value and pg stay unchanged; the literal 0 converts to the zero ErrorCode.
        /// </summary>
        public Flash.ErrorCode VelmeFen_WriteWP_N(DiagnosticClient uds, Wise11_N_UDS uds3, ref Flash.EolData[] Value, ref int pg) {
            return 0;
        }

        public DiagnosticClient.ResponseError WISE11_NCheckSumEOLWriteE6(DiagnosticClient uds) {
            return null;
        }

        public int RoutineControlLoginWrite11_N(DiagnosticClient uds) {
            return 0;
        }

        public DiagnosticClient.ResponseError SecurityAccessWise11_N(byte AccMode, DiagnosticClient uds) {
            return null;
        }

        public DiagnosticClient.ResponseError SecurityAccessWise11_N_2(byte AccMode, DiagnosticClient uds) {
            return null;
        }
    }
}
