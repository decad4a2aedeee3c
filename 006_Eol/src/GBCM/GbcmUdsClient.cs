/*
 * Drives one control unit through the private GbcmEcuTool instance: reading data by identifier,
 * writing a signature record, requesting a download, erasing memory and unlocking security access.
 * GBCM_SecurityAccess asks for a seed and builds a six-byte seed block from the reply. It passes
 * that block to GetBCMKey, which calls the native GenerateKeyEx, combines the output with a
 * per-mode array through xorfun and packs four bytes with ByteToUInt32U. GetSingleDataGBCM reads
 * every signal row with retries, checks it against its limits and adds result rows to a second
 * table.
 */
using Eol.Class;
using static Eol.Class.Flash;
using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using static Eol.Class.DiagnosticClient;

namespace Eol.GBCM
{
	public partial class GbcmUdsClient
	{
		/// <summary>
		/// The caller allocates KeyArray and passes its length; GetBCMKey reads only KeyArray
		/// afterwards and ignores both the returned uint and OutputKeySize.
		/// </summary>
		[DllImport("GBCM_SLk063CU_DEV.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint GenerateKeyEx(byte[] SeedArray, uint SeedArraylen, uint level, string name, byte[] KeyArray, uint keylen, ref uint OutputKeySize);

		public void GBCMTesterOnline(ref int UsbFlag, ref int EcuFlag)
		{
		}

		public ErrorCode WriteGBCM_Flash(string FileName, ref int per, ref ErrorCode ecode)
		{
			return ecode;
		}

		public ErrorCode WriteGBCM_File(VCUFileInfo FileName, ref int per, ref ErrorCode ecode, byte[] signature)
		{
			return ecode;
		}

		public int ReadDataByID(byte[] ids, ref byte[] Data, int Sleep)
		{
			// Returns 16 for a received reply whose first byte is 98, and 17 for anything else.
			ResponseError responseError = this.ecuTool.ReadDataById(ids, ref Data);
			int result;
			// The && short-circuits, so Data[0] is read only once a reply has been received.
			if (responseError.IsReceived && Data[0] == 98)
			{
				result = 16;
			}
			else
			{
				result = 17;
			}
			return result;
		}

		public ResponseError DigitalSignature(int SleepTime, byte[] crc)
		{
			ResponseError result = new ResponseError(ResponseCodeType.NULL_Response);
			// The last header byte is the character count of gcCalibrationSoftwareNumber, so a
			// 10-character number gives 10.
			byte[] array = new byte[]
			{
				47,
				9,
				24,
				3,
				0,
				(byte)Global.gcCalibrationSoftwareNumber.Length
			};
			byte[] bytes = DiagnosticClient.Tools.StringToByteArray(Global.gcCalibrationSoftwareNumber);
			byte[] data = Eol.Class.Global.StringToByteArray(Global.SoftwareFingerPrint);
			// Payload order is header, calibration number bytes, fingerprint bytes, then crc.
			data = ArrayHelper.AddBytes(array, Eol.Class.ArrayHelper.AddBytes(bytes, Eol.Class.ArrayHelper.AddBytes(data, crc)));
			ResponseError result2;
			// SecurityWrite mode sends through WriteDataById; every other mode sends through
			// SecurityWrite29.
			if (Global.securityMode == SecurityMode.SecurityWrite)
			{
				result2 = this.ecuTool.WriteDataById(ResponseCodeType.NULL_Response, data);
			}
			else
			{
				result2 = this.ecuTool.SecurityWrite29(data);
			}
			result = result2;
			return result;
		}

		public int VCUCheck()
		{
			return 0;
		}

		public ResponseError VCURequestDownloadCode(byte[] address, byte[] Size)
		{
			ResponseError result = new ResponseError(ResponseCodeType.NULL_Response);
			// Each of address and size may hold at most 4 bytes; longer input returns
			// NACK_InvalidFormat without sending anything.
			if (address.Length > 4 || Size.Length > 4)
			{
				result = new ResponseError(ResponseCodeType.NACK_InvalidFormat);
			}
			else
			{
				// The buffer is never shorter than 11 bytes. For example, 4-byte address and size
				// give 12 bytes, while 2 and 2 give 8, which is padded to 11 with trailing zeros.
				var array = new byte[Math.Max(11, 4 + address.Length + Size.Length)];
				array[0] = 52;
				array[1] = 0;
				array[2] = 32;
				// Byte 3 packs both lengths, address length in the low nibble and size length in
				// the high nibble, so 4 and 4 give 68.
				array[3] = (byte)(array[3] | (address.Length & 15));
				array[3] = (byte)(array[3] | ((Size.Length & 15) << 4));
				int num3 = 4;
				foreach (var item in address)
				{
					array[num3] = item;
					num3++;
				}
				foreach (var item2 in Size)
				{
					array[num3] = item2;
					num3++;
				}
				result = this.ecuTool.WriteDataById(ResponseCodeType.NULL_Response, array);
			}
			return result;
		}

		public int VCUCheckCS()
		{
			return 0;
		}

		public ResponseError VCUEraseMemory(byte[] address, byte[] size)
		{
			// Only address[0] and size[0..3] are copied, so size needs at least four bytes or the
			// indexing throws.
			return this.ecuTool.SecurityWrite31(new byte[]
			{
				1,
				byte.MaxValue,
				0,
				68,
				address[0],
				0,
				0,
				(byte)size.Length,
				size[0],
				size[1],
				size[2],
				size[3]
			});
		}

		public int Routine85()
		{
			return 0;
		}

		public int Routine28()
		{
			return 0;
		}

		public ResponseError GBCM_SecurityAccess(byte AccMode)
		{
			ResponseError responseError = new ResponseError(ResponseCodeType.NULL_Response);
			ResponseError responseError2 = new ResponseError(ResponseCodeType.NULL_Response);
			// Makes at most two attempts. It stops early when the key reply is ACK or
			// Security_invalidKey, and any other outcome waits 5 ms and tries again.
			int num = 2;
			while (num-- > 0)
			{
				responseError = this.ecuTool.SecurityUnlock(AccMode);
				if (responseError.IsReceived)
				{
					// Seed block layout: 0, AccMode minus 1, reply bytes Info[2..4], then the
					// reply length. With AccMode 3 the second byte is 2.
					byte[] seed = new byte[]
					{
						0,
						(byte)(AccMode - 1),
						responseError.Info[2],
						responseError.Info[3],
						responseError.Info[4],
						(byte)responseError.Info.Length
					};
					responseError2 = this.ecuTool.SecurityUnlockResponse(this.GetBCMKey(seed, AccMode), AccMode);
					if (responseError2.ResponseCodeType == ResponseCodeType.ACK || responseError2.ResponseCodeType == ResponseCodeType.Security_invalidKey)
					{
						break;
					}
				}
				Thread.Sleep(5);
			}
			// If no seed reply ever arrived, the result is still the initial NULL_Response.
			return responseError2;
		}

		public uint GetBCMKey(byte[] dwSeed, byte accmode)
		{
			byte[] array = new byte[4];
			byte[] array2 = new byte[]
			{
				0,
				0,
				0,
				0,
				0,
				0,
				0
			};
			byte[] array3 = new byte[4];
			uint num = 0u;
			if (accmode == 1)
			{
				array = this.GetByteArray("0x00000000");
			}
			else if (accmode == 65)
			{
				array = this.GetByteArray("0x00000000");
			}
			else if (accmode == 3 || accmode == 67)
			{
				array = this.GetByteArray("0x00000000");
			}
			else
			{
				array = this.GetByteArray("0x00000000");
			}
			// The buffer size passed is array2.Length (7), the size of the output buffer.
			// Only its first 4 bytes are used below.
			GbcmUdsClient.GenerateKeyEx(dwSeed, (uint)dwSeed.Length, (uint)accmode, "ODX", array2, (uint)array2.Length, ref num);
			// Each key byte is taken from the matching element of xorfun's result cast to char[];
			// Convert.ToByte throws OverflowException for a char above 255.
			array3[0] = Convert.ToByte(((char[])Class.debugFilesProcess.xorfun(array, array2, "encrypt"))[0]);
			array3[1] = Convert.ToByte(((char[])Class.debugFilesProcess.xorfun(array, array2, "encrypt"))[1]);
			array3[2] = Convert.ToByte(((char[])Class.debugFilesProcess.xorfun(array, array2, "encrypt"))[2]);
			array3[3] = Convert.ToByte(((char[])Class.debugFilesProcess.xorfun(array, array2, "encrypt"))[3]);
			// The four bytes are packed big-endian into the key passed to SecurityUnlockResponse.
			return GbcmUdsClient.ByteToUInt32U(array3);
		}

		public byte[] GetByteArray(string s)
		{
			// Parses the hex text as a 64-bit value, then reverses the eight little-endian bytes
			// into big-endian order, so the result is 8 bytes long.
			var array = System.BitConverter.GetBytes(Convert.ToInt64(s, 16));
			// Swaps from both ends toward the middle, reversing the array in place.
			int i = 0;
			int j = array.Length - 1;
			while (i < j)
			{
				byte b = array[i];
				array[i] = array[j];
				array[j] = b;
				i++;
				j--;
			}
			return array;
		}

		public DataTable GetSingleDataGBCM(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName)
		{
			SingleDataSave singleDataSave = new SingleDataSave(SaveFileName);
			try
			{
				for (int i = 0; i < singlelist.Rows.Count; i++)
				{
					int num = -1;
					// Source text longer than 2 characters is split on commas and each id is read
					// in turn until one returns 0. If none is read, num stays -1.
					if (singlelist.Rows[i]["source"].ToString().Trim().Length > 2)
					{
						string[] array = Class.Util.Split(singlelist.Rows[i]["source"].ToString().Trim(), ",");
						for (int j = 0; j < array.Length; j++)
						{
							num = (int)this.ecuTool.ReadDataById(array[j]);
							if (num == 0)
							{
								break;
							}
						}
					}
					int num2 = 0;
					int num3 = -1;
					// Repeats until lsjg holds a row with this name; single quotes are doubled so
					// the name is valid in the Select filter.
					while (lsjg.Select("name='" + singlelist.Rows[i]["name"].ToString().Trim().Replace("'", "''") + "'").Length == 0)
					{
						try
						{
							// A result of -3 falls back to SingleDataByID on the row.
							if (num == -3)
							{
								num = this.SingleDataByID(singlelist.Rows[i]);
							}
							// A zero result moves on to evaluation. Otherwise the loop waits 5 ms
							// per pass until num2 passes gnSingleDataCount, then records whatever
							// num holds.
							if (num == 0)
							{
								num2 = 10;
							}
							else if (num2++ < Global.gnSingleDataCount)
							{
								Thread.Sleep(5);
								continue;
							}
							singlelist.Rows[i]["data"] = singleDataSave.DataDispose(num, singlelist.Rows[i]);
							// Limits are checked only for rows with an empty bit column. Both
							// bounds are inclusive, so lower 9, up 16 and data 12 give "ok".
							if (singlelist.Rows[i]["bit"].ToString().Length == 0)
							{
								if (double.Parse(singlelist.Rows[i]["data"].ToString()) >= double.Parse(singlelist.Rows[i]["lower"].ToString()) && double.Parse(singlelist.Rows[i]["data"].ToString()) <= double.Parse(singlelist.Rows[i]["up"].ToString()))
								{
									singlelist.Rows[i]["result"] = "ok";
								}
								else
								{
									singlelist.Rows[i]["result"] = "ng";
								}
							}
							// Column order is name, data, lib, result, bit, then num3, which stays
							// -1.
							lsjg.Rows.Add(new object[]
							{
								singlelist.Rows[i]["name"],
								singlelist.Rows[i]["data"],
								singlelist.Rows[i]["lib"],
								singlelist.Rows[i]["result"],
								singlelist.Rows[i]["bit"],
								num3
							});
							break;
						}
						catch (Exception ex)
						{
							// Exceptions from reading, disposing or parsing retry after 20 ms
							// until gnSingleDataCount is reached. After that the message is stored
							// as data with "ng", shown in an alert and appended to the comm log.
							if (num2 < Global.gnSingleDataCount)
							{
								num2++;
								Thread.Sleep(20);
							}
							else
							{
								singlelist.Rows[i]["data"] = ex.Message;
								singlelist.Rows[i]["result"] = "ng";
								lsjg.Rows.Add(new object[]
								{
									singlelist.Rows[i]["name"],
									singlelist.Rows[i]["data"],
									"",
									singlelist.Rows[i]["result"],
									singlelist.Rows[i]["bit"],
									num3
								});
								Eol.Class.MessageAlert.Show((singlelist.Rows[i]["name"] + ":" + ex.Message.ToString()) ?? "");
								System.IO.File.AppendAllText(Global.gcCommLogFilePath, ex.Message.ToString() ?? "");
								break;
							}
						}
					}
				}
				// Dispose runs only when the loop finishes; the outer catch swallows any exception
				// and returns lsjg with the rows added so far.
				singleDataSave.Dispose();
				GC.Collect();
			}
			catch (Exception)
			{
			}
			return lsjg;
		}

		/// <summary>
		/// Big-endian packing: {0x12, 0x34, 0x56, 0x78} gives 0x12345678. Null input or a length
		/// other than 4 throws.
		/// </summary>
		public static uint ByteToUInt32U(byte[] b)
		{
			if (b == null)
			{
				throw new Exception("参数无效(null)");
			}
			if (b.Length != 4)
			{
				throw new Exception("字节数组长度无效(!=4)");
			}
			return (uint)(((int)b[0] << 24) | ((int)b[1] << 16) | ((int)b[2] << 8) | (int)b[3]);
		}

		public int GBCMChannel;

		public byte GBCMbaud;

		public static bool Zreadpvalve;

		/// <summary>
		/// This one instance carries every request the methods here send.
		/// </summary>
		private GbcmEcuTool ecuTool = new GbcmEcuTool();

		public static byte manufactory;

		private string ls_SACPFilePath;
	}
}
