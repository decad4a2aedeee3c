/*
 * Wraps a DiagnosticClient for a steering-gear controller and offers security access and two
 * flash-write entry points. As written, each public method returns its result type's default value
 * without using its arguments.
 */
using System;
using Eol.Class;

namespace Eol.ESteeringGear
{
    public class ESteeringGen4_UDS
    {
        private DiagnosticClient add_uds;
        public IntPtr hDevice;
        public IntPtr hWrite;
        public IntPtr hRead;
        IntPtr INVALID_HANDLE_VALUE;

        /// <summary>
        /// Stores the passed client as given; nothing here checks it for null.
        /// </summary>
        public ESteeringGen4_UDS(DiagnosticClient uds)
        {
            add_uds = uds;
        }

        public DiagnosticClient.ResponseError ESG4_SecurityAccess(byte AccMode)
        {
            return default(DiagnosticClient.ResponseError);
        }

        private static readonly string LS_RESULT_HEX = "<SECURITY_KEY_HEX_0>";
        /// <summary>
        /// Static initializers run in textual order, so LS_RESULT_HEX is assigned before this call
        /// reads it; placing this line above it would pass null.
        /// </summary>
        private static readonly byte[] ls_result = HexStringToByteArray(LS_RESULT_HEX);

        /// <summary>
        /// Returns null for any input, so ls_result, ls_result01 and ls_result11 all hold null.
        /// </summary>
        private static byte[] HexStringToByteArray(string hex)
        {
            return null;
        }

        private static readonly string LS_RESULT_HEX01 =
            "<SECURITY_KEY_HEX_1>";
        private static readonly byte[] ls_result01 = HexStringToByteArray(LS_RESULT_HEX01);

        private static readonly string LS_RESULT_HEX02 =
            "<SECURITY_KEY_HEX_2>";
        private static readonly byte[] ls_result11 = HexStringToByteArray(LS_RESULT_HEX02);


        /// <summary>
        /// per and ecode are passed by ref, but neither is assigned here, so the caller's values
        /// stay unchanged.
        /// </summary>
        public Flash.ErrorCode WriteESG4_Flash(string FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref Flash.ErrorCode ecode)
        {
            return default(Flash.ErrorCode);
        }
        public Flash.ErrorCode WriteEHPS_File(string FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref Flash.ErrorCode ecode)
        {
            return default(Flash.ErrorCode);
        }
    }

}
