/*
 * Declares seed-to-key functions from three native libraries, all called with the Cdecl
 * convention, plus one instance method that returns 0 regardless of its arguments.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Web.Services.Description;
using Microsoft.Win32;
using Eol.Class;
using System.Data.SqlClient;
using Eol;
using System.Net.Http;
using Ft_xx2_dll;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Dynamic;
namespace Eol.TelreRix
{
    public class Flash
    {
        [DllImport("WISE10D_17_32_Seed2Key.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern byte seed2key(byte[] param, byte[] key);

        /// <summary>
        /// Because len_key_ptr is passed by ref, the native function can change the key length that
        /// the caller sees after the call.
        /// </summary>
        [DllImport("WISE10D_UDS_32_Seed2Key.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern byte XCP_ComputeKeyFromSeed(byte Requested_Privilege, byte len_seed, byte[] seedArr, ref byte len_key_ptr, byte[] keyArr);

        //SeedKey算法接口声明
        [System.Runtime.InteropServices.DllImport("WISE10_P227_SeedKey.dll", EntryPoint = "seed2key", CallingConvention = CallingConvention.Cdecl)]
        public static extern void seed2key_net10D(byte[] Seed, byte[] Key);

        /// <summary>
        /// NoInlining stops the JIT from folding this method into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int RoutineControlLoginWrite10DWP(double xs, Eol.Class.DiagnosticClient uds)
        {
            return 0;
        }
    }
}
