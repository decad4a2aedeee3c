/*
 * Declares a diagnostic client surface with its own ResponseError enum. The constructor ignores
 * its DiagnosticClient argument and sets no fields, so add_uds and ecuTool stay null,
 * INVALID_HANDLE_VALUE stays IntPtr.Zero and SentFlag stays 0. Every method returns at once: out
 * flags are 0, dtc is null, both DataTable methods return null, VelmeFen_Session returns true, and
 * each ResponseError result is the value-0 member.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using Eol.Class;

namespace Eol.CymeRio_HDPI
{
	public class Wise11_HDPI_UDS
	{
		private DiagnosticClient add_uds;

		public int SentFlag;

		private IntPtr INVALID_HANDLE_VALUE;

		private EcuTool ecuTool;
        /// <summary>
        /// The first four members get the implicit values 0 to 3. The rest are explicit: 0x22 (34),
        /// 0x2e (46), 49, 51, 52, 0x7E (126) and 0x7f (127). None of these fall in 0 to 3, so all
        /// eleven values are distinct.
        /// </summary>
        public enum ResponseError
        {
			读取失败,

			发送失败,

			写入失败,

			成功,

            错误ID = 0x7E,

            当前Session不支持ID服务 = 0x7f,

            出现错误的服务ID = 0x2e,

            条件不正确 = 0x22,

            请求超出范围 = 49,

            安全认证过期 = 51,

            安全认证失败 = 52

        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Wise11_HDPI_UDS(DiagnosticClient uds)
		{
		}

		//检查在线状态
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Wise11_HDPI_TestOnline(out uint UsbFlag, out uint EcuFlag)
		{
			UsbFlag = default(uint);
			EcuFlag = default(uint);
		}

		//检查在线状态
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Wise11_HDPI_TestOnline(out uint usbFlag, out uint ecuFlag, byte canFlag, byte idFlag, byte baudrateFlag)
		{
			usbFlag = default(uint);
			ecuFlag = default(uint);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ReadDTC(byte type, out byte[] dtc, byte sleepTime)
		{
			// dtc comes back null and the count as 0, so callers must check for null before
			// indexing.
			dtc = default(byte[]);
			return default(int);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataTable Wise11_HDPIGetSingleData(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds, string ecu_type)
		{
			return null;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public DataTable GetSingleData(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds, string pumpps, string injectionrate)
		{
			return null;
		}

		//Security access
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResponseError VelmeFenReadSecurityAccess(byte AccMode)
		{
			// default(ResponseError) is 0, which is 读取失败, so callers receive that member here
			// rather than 成功 (3).
			return default(ResponseError);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool VelmeFen_Session(byte type)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResponseError VelmeFenRequestDownload(byte[] StartAddress, byte[] Size, ref byte[] ReturnByte)
		{
			return default(ResponseError);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResponseError TransferData(byte[] data)
		{
			return default(ResponseError);
		}
    }

}
