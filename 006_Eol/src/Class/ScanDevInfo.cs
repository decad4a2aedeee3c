/*
 * Talks to a CAN interface box either directly through the FTDI D2XX driver in ftd2xx.dll or, when
 * IniFileClass reports the config/DongLuQianh setting as true, through the byte-array queues of
 * FtDeviceDriver. CanWrite picks the path on each call: it writes the buffer to
 * GCSTATCI.hOpenCanBox, or reshapes it with Datamaker and enqueues it on FtDeviceDriver.syscan.
 * Read_2box makes the same choice on the receive side, either calling FT_Read or polling
 * FtDeviceDriver.syscanBox until 22 bytes arrive or its busytime budget runs out. Read1939Data
 * builds a 24-byte configuration frame from a CanIdSet and sends it through CanWrite.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using Ft_xx2_dll;
using FtDeviceDriver = Ft_xx2_dll.Ftxx2dl;

namespace Eol.Class
{
	public partial class ScanDevInfo
	{
		public delegate void AddListViewItem_Result(string txtLog, bool end);

		public event ScanDevInfo.AddListViewItem_Result AddResult;

		/// <summary>
		/// Direct bindings to ftd2xx.dll. The status-returning entries map the native result onto
		/// FT_STATUS, except FT_Read, which returns the raw uint so Read_2box can pass it on
		/// unchanged.
		/// </summary>
		[DllImport("ftd2xx.dll", EntryPoint = "FT_Open")]
		public static extern ScanDevInfo.FT_STATUS FT_Open(int iDevice, ref IntPtr ftHandle);

		[DllImport("ftd2xx.dll", EntryPoint = "FT_Close")]
		public static extern ScanDevInfo.FT_STATUS FT_Close(IntPtr ftHandle);

		[DllImport("ftd2xx.dll", EntryPoint = "FT_Write")]
		public static extern ScanDevInfo.FT_STATUS FT_Write(IntPtr hWrite, byte[] Sendatabuff, int count, ref int nBytes);

		[DllImport("ftd2xx.dll", EntryPoint = "FT_GetQueueStatus")]
		public static extern ScanDevInfo.FT_STATUS FT_GetQueueStatus(IntPtr hWrite, ref int nBytes);

		[DllImport("ftd2xx.dll", EntryPoint = "FT_Read")]
		public static extern uint FT_Read(IntPtr hWrite, byte[] Sendatabuff, int count, ref int nBytes);

		[DllImport("ftd2xx.dll", EntryPoint = "FT_GetDeviceInfo")]
		public static extern ScanDevInfo.FT_STATUS FT_GetDeviceInfo(IntPtr ftHandle, int pftType, int lpdwID, string pcSerialNumber, string pcDescription, byte[] Sendatabuff);

		[DllImport("ftd2xx.dll", EntryPoint = "FT_ResetDevice")]
		public static extern ScanDevInfo.FT_STATUS FT_ResetDevice(IntPtr ftHandle);

		[DllImport("ftd2xx.dll", EntryPoint = "FT_GetVIDPID")]
		public static extern ScanDevInfo.FT_STATUS FT_GetVIDPID(ref string pdwVID, ref string pdwPID);

		[DllImport("ftd2xx.dll", EntryPoint = "FT_SetTimeouts")]
		public static extern ScanDevInfo.FT_STATUS FT_SetTimeouts(IntPtr ftHandle, int dwReadTimeout, int dwWriteTimeout);

		[DllImport("ftd2xx.dll", EntryPoint = "FT_GetStatus")]
		public static extern ScanDevInfo.FT_STATUS FT_GetStatus(IntPtr ftHandle, ref int lpdwAmountInRxQueue, ref int lpdwAmountInTxQueue, ref int lpdwEventStatus);

		/// <summary>
		/// Sets the handle sentinel to -1 and starts a new thread running GetDevinfo, so every
		/// constructed instance starts its own thread.
		/// </summary>
		public ScanDevInfo()
		{
			this.INVALID_HANDLE_VALUE = new IntPtr(-1L);
			new Thread(new ThreadStart(this.GetDevinfo)).Start();
		}

		public void GetDevinfo()
		{
		}

		private void SetCANType(FtDeviceDriver.CmdDataID _pcan, FtDeviceDriver.CmdDataID _dcan, bool ResultTag)
		{
			this.PCAN = _pcan;
			this.DCAN = _dcan;
			this.resultTag = ResultTag;
		}

		public bool BlackBox2G()
		{
			return true;
		}

		public bool BlackBox2G_ver2()
		{
			return true;
		}

		private ScanDevInfo.BLBoxButedate GetSetButlv(byte chl)
		{
			return ScanDevInfo.BLBoxButedate.BaudUnset;
		}

		public void ReadCANDataTObuffer(int canCnt)
		{
		}

		/// <summary>
		/// Needs at least 24 bytes. Bytes 4..11 become 16 hex digits, and bytes 12..20 become nine
		/// characters. The result is hex, then b[22], b[23], the characters, and b[21], separated
		/// by tabs; for example "0102030405060708\t0A\t0B\tABCDEFGHI\t09".
		/// </summary>
		public string GetCanStr(byte[] b, string fangxiang)
		{
			string text = "";
			for (int i = 4; i < 12; i++)
			{
				text += b[i].ToString("X2");
			}
			string text2 = "";
			for (int j = 12; j < 21; j++)
			{
				text2 += Convert.ToChar(b[j]);
			}
			return text + "\t" + b[22].ToString("X2") + "\t" + b[23].ToString("X2") + "\t" + text2 + "\t" + b[21].ToString("X2");
		}

		/// <summary>
		/// When the queue path is off, FT_Read's status is returned directly. Otherwise the method
		/// polls syscanBox for up to busytime rounds, sleeping 1 ms between rounds, and copies at
		/// most the first 4 bytes of each dequeued array. Six 4-byte arrays stop it at 24 bytes.
		/// nBytes can reach 25, so Sendatabuff needs room for that many bytes.
		/// </summary>
		public static uint Read_2box(IntPtr hWrite, byte[] Sendatabuff, int count, ref int nBytes)
		{
			// Default status code, replaced below if the queue throws or nothing was read.
			uint value = 4010000800U;
			if (!IniFileClass.INIGetStringValueBool("config", "DongLuQianh"))
			{
				return ScanDevInfo.FT_Read(hWrite, Sendatabuff, count, ref nBytes);
			}
			nBytes = 0;
			ConcurrentQueue<byte[]> syscanBox = FtDeviceDriver.syscanBox;
			int num = 0;
			while ((long)num < (long)((ulong)FtDeviceDriver.busytime))
			{
				int num2 = 0;
				try
				{
					while (syscanBox.Count > 0)
					{
						byte[] array;
						// Count can be positive while another consumer takes the item, so this
						// spins until a dequeue succeeds.
						while (!syscanBox.TryDequeue(out array))
						{
						}
						if (array != null)
						{
							num2 = ((array.Length < 4) ? array.Length : 4);
							Buffer.BlockCopy(array, 0, Sendatabuff, nBytes, num2);
							nBytes += num2;
							// This break leaves only the inner drain loop; the check after the try
							// leaves the polling loop as well.
							if (nBytes >= 22)
							{
								break;
							}
						}
					}
				}
				catch (Exception)
				{
					value = 4010007925U;
				}
				if (nBytes >= 22)
				{
					break;
				}
				Thread.Sleep(1);
				num++;
			}
			// An empty read overrides the exception code set in the catch.
			if (nBytes == 0)
			{
				value = 4010007900U;
			}
			return value;
		}

		/// <summary>
		/// Spaces are removed, then pairs of hex digits become bytes: "0A 1B 2" gives {0x0A, 0x1B,
		/// 0x02}, with an odd last digit converted on its own. Input with any character outside hex
		/// digits and '.', and input that is empty after removing spaces, both return null, because
		/// the failed or empty match yields "".
		/// </summary>
		public byte[] ZQWL_Getbyte_ForStr(string a)
		{
			List<byte> list = new List<byte>();
			string input = a.Replace(" ", "");
			if (Regex.Match(input, "^[A-Fa-f\\.0-9]*$").Value == "")
			{
				return null;
			}
			for (int i = 0; i < input.Length; i += 2)
			{
				if (i + 1 < input.Length)
				{
					list.Add(Convert.ToByte(input.Substring(i, 2), 16));
				}
				else
				{
					list.Add(Convert.ToByte(input.Substring(i, 1), 16));
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// Returns 0 on both paths; the FT_Write status is not passed back, and the queue path
		/// sends Datamaker's output instead of the raw buffer.
		/// </summary>
		public int CanWrite(byte[] Sendatabuff, int cnt)
		{
			int nBytes = 0;
			new Stopwatch().Start();
			if (!IniFileClass.INIGetStringValueBool("config", "DongLuQianh"))
			{
				ScanDevInfo.FT_Write(GCSTATCI.hOpenCanBox, Sendatabuff, cnt, ref nBytes);
			}
			else
			{
				byte[] sendto = Datamaker(Sendatabuff, 1);
				FtDeviceDriver.syscan.Enqueue(sendto);
			}
			return 0;
		}

		public int Write_2box(IntPtr hWrite, byte[] Sendatabuff, int count, ref int nBytes)
		{
			return (int)ScanDevInfo.FT_Write(hWrite, Sendatabuff, count, ref nBytes);
		}

		public bool resultTag { get; set; } = false;

		public FtDeviceDriver.CmdDataID PCAN { get; set; }

		public FtDeviceDriver.CmdDataID DCAN { get; set; }

		public FtDeviceDriver.CmdDataID GetCmdDataID(ScanDevInfo.CANType cANType)
		{
			return this.PCAN;
		}

		/// <summary>
		/// Byte 7 is Period/10 (Period 100 gives 10; values of 2560 and above overflow byte.Parse).
		/// Bytes 8..11 and 12..15 come from the first eight hex digits of canTxids and canRxids.
		/// Byte 16 is the 8-bit sum of bytes 0..16, taken while byte 16 is still 0. Bytes 17..19
		/// carry chl, datachl and btl.
		/// </summary>
		public bool Read1939Data(ScanDevInfo.CanIdSet canid, byte chl, byte datachl, byte btl)
		{
			int num = 1;
			bool flag;
			do
			{
				byte[] array = new byte[]
				{
					54,
					107,
					0,
					4,
					24,
					36,
					253,
					byte.Parse((int.Parse(canid.Period.ToString()) / 10).ToString()),
					Convert.ToByte(canid.canTxids.Substring(0, 2), 16),
					Convert.ToByte(canid.canTxids.Substring(2, 2), 16),
					Convert.ToByte(canid.canTxids.Substring(4, 2), 16),
					Convert.ToByte(canid.canTxids.Substring(6, 2), 16),
					Convert.ToByte(canid.canRxids.Substring(0, 2), 16),
					Convert.ToByte(canid.canRxids.Substring(2, 2), 16),
					Convert.ToByte(canid.canRxids.Substring(4, 2), 16),
					Convert.ToByte(canid.canRxids.Substring(6, 2), 16),
					0,
					chl,
					datachl,
					btl,
					0,
					0,
					0,
					0
				};
				array[16] = TncCheckSum2009.CalCheckSum8Bit(array, 17, 0);
				flag = (this.CanWrite(array, array.Length) != -1);
			}
			while (flag && EtcValue.ZQWLTest && num-- > 0);
			return true;
		}

		public byte[] Read1939Frame_DanBao(double TimeOutSecend)
		{
			return null;
		}

		/// <summary>
		/// Returns array2, 21 bytes that are zero except indexes 8..15, which are copied from
		/// data[8..15], and index 20, which takes data[16] when data[8] is 51 or 153. Reading
		/// data[23] requires data to be at least 24 bytes long. Each byte.Parse(string.Concat(x))
		/// round-trips a byte through its decimal text and yields the same value.
		/// </summary>
		private byte[] Datamaker(byte[] data, byte datachl)
		{
			byte[] array = new byte[21]
			{
				29,
				107,
				0,
				4,
				8,
				4,
				byte.Parse(string.Concat(data[23])),
				0,
				0,
				0,
				0,
				0,
				0,
				0,
				0,
				byte.Parse(string.Concat(datachl)),
				204,
				12,
				253,
				0,
				0
			};
			byte[] array2 = new byte[21];
			array2[8] = byte.Parse(string.Concat(data[8]));
			array2[9] = byte.Parse(string.Concat(data[9]));
			array2[10] = byte.Parse(string.Concat(data[10]));
			array2[11] = byte.Parse(string.Concat(data[11]));
			array2[12] = byte.Parse(string.Concat(data[12]));
			array2[13] = byte.Parse(string.Concat(data[13]));
			array2[14] = byte.Parse(string.Concat(data[14]));
			array2[15] = byte.Parse(string.Concat(data[15]));
			if (data[8] == 51)
			{
				array2[20] = byte.Parse(string.Concat(data[16]));
				array[11] = byte.Parse(string.Concat(data[17]));
				array[12] = byte.Parse(string.Concat(data[18]));
				array[13] = byte.Parse(string.Concat(data[19]));
				array[14] = byte.Parse(string.Concat(data[20]));
			}
			if (data[8] == 153)
			{
				array2[20] = byte.Parse(string.Concat(data[16]));
				array[11] = byte.Parse(string.Concat(data[17]));
				array[12] = byte.Parse(string.Concat(data[18]));
				array[13] = byte.Parse(string.Concat(data[19]));
				array[14] = byte.Parse(string.Concat(data[20]));
			}
			byte[] array3 = new byte[10]
			{
				85,
				85,
				byte.Parse(string.Concat(data[21])),
				20,
				0,
				204,
				215,
				0,
				5,
				13
			};
			array3[8] = byte.Parse(string.Concat(data[8]));
			array3[9] = byte.Parse(string.Concat(data[9]));
			return array2;
		}

		private List<string> CANidlist;

		private string sqdbpassword;

		private string sqlitedbpath;

		private DataTable Canlist;

		private IntPtr INVALID_HANDLE_VALUE;

		private DateTime startdate = DateTime.Now;

		private bool IsScanBotl = false;

		private List<byte[]> logbuffer = new List<byte[]>();

		/// <summary>
		/// Members take positional values from 0, so this order must match the native status codes
		/// ftd2xx.dll returns.
		/// </summary>
		public enum FT_STATUS
		{
			FT_OK,
			FT_INVALID_HANDLE,
			FT_DEVICE_NOT_FOUND,
			FT_DEVICE_NOT_OPENED,
			FT_IO_ERROR,
			FT_INSUFFICIENT_RESOURCES,
			FT_INVALID_PARAMETER,
			FT_INVALID_BAUD_RATE,
			FT_DEVICE_NOT_OPENED_FOR_ERASE,
			FT_DEVICE_NOT_OPENED_FOR_WRITE,
			FT_FAILED_TO_WRITE_DEVICE,
			FT_EEPROM_READ_FAILED,
			FT_EEPROM_WRITE_FAILED,
			FT_EEPROM_ERASE_FAILED,
			FT_EEPROM_NOT_PRESENT,
			FT_EEPROM_NOT_PROGRAMMED,
			FT_INVALID_ARGS,
			FT_NOT_SUPPORTED,
			FT_OTHER_ERROR
		}

		public enum CANType
		{
			DCAN = 1,
			PCAN,
			WCCAN
		}

		public enum BLBoxButedate
		{
			Baud1000k = 2,
			Baud500k = 1,
			Baud250k = 0,
			BaudUnset = -1
		}

		/// <summary>
		/// canTxids and canRxids must each hold at least eight hex digits, read as four bytes;
		/// Period is divided by 10 into a single frame byte.
		/// </summary>
		public struct CanIdSet
		{
			public string canTxids;

			public string canRxids;

			public int Period;
		}
	}
}
