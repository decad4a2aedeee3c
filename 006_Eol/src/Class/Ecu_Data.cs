/*
 * Holds the data shapes used to pass ECU records to and from native code, plus one file lookup for
 * trouble codes. The nested structs are marshaling layouts. Their MarshalAs sizes give fixed-size
 * ANSI strings and fixed-length byte arrays, and these sizes set every native offset; some structs
 * also use Pack = 1 to drop alignment padding. The enums supply bit flags and step numbers as
 * plain integers. GetTroubleFromFile is separate from the structs: it scans a GB2312 text file for
 * the first line containing a code and splits that line on '@'.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Eol.Class
{
	public class Ecu_Data
	{
		/// <summary>
		/// Bits 0x1 through 0x20 can be combined, so ETFLAGS_QR_QLQC is 0x8 | 0x10 = 0x18 and
		/// ETFLAGS_ALL is the six bits together, 0x3F. The REPROGRAM members reuse the values 0, 1
		/// and 2, so casting 1 back matches both ETFLAGS_K_VALUE and
		/// ETFLAGS_REPROGRAM_CALIBRATION_ONLY.
		/// </summary>
		public enum Flags
		{
			ETFLAGS_K_VALUE = 0x1,
			ETFLAGS_ENGINE_ID = 0x2,
			ETFLAGS_VEHICLE_ID = 0x4,
			ETFLAGS_QR = 0x8,
			ETFLAGS_QLQC = 0x10,
			ETFLAGS_QR_QLQC = 0x18,
			ETFLAGS_VENDER_INFO = 0x20,
			ETFLAGS_ALL = 0x3F,
			ETFLAGS_REPROGRAM_SOB = 0x0,
			ETFLAGS_REPROGRAM_CALIBRATION_ONLY = 0x1,
			ETFLAGS_REPROGRAM_PACKAGE = 0x2
		}

		/// <summary>
		/// Members take the implicit values 0 through 13 in the order listed, so inserting a member
		/// renumbers every member after it.
		/// </summary>
		public enum PROGRAM_STEP
		{
			PS_START_PROGRAM,
			PS_END_PROGRAM,
			PS_READ_SBL_FILE,
			PS_CHECK_SBL_FILE,
			PS_READ_PROGRAM_FILE,
			PS_CHECK_PROGRAM_FILE,
			PS_DOWNLOAD_SBL,
			PS_SBL_CHECKSUM,
			PS_ERASE_CALIBRATION_DATA_AND_PROGRAM,
			PS_ERASE_CALIBRATION_DATA,
			PS_CHECKSUM_CALIBRATION_DATA_AND_PROGRAM,
			PS_DOWNLOAD_CALIBRATION_DATA1,
			PS_DOWNLOAD_CALIBRATION_DATA2,
			PS_DOWNLOAD_PROGRAM
		}

		/// <summary>
		/// Each ByValTStr SizeConst counts the terminating null, so chEngineIdNum holds at most 16
		/// characters and longer text is truncated. The native block is 440 bytes: 134 bytes of
		/// strings, then 300 + 3 array bytes, bFlag at offset 437 and wKValue at offset 438.
		/// </summary>
		public struct ECU_DATA
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
			public string chEngineIdNum;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
			public string chEngineName;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
			public string chVehicleIdNum;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
			public string chVehicleName;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
			public string chECUHWNum;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
			public string chECUSWNum;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
			public string chECUDataPartNum;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
			public string chDensoInfoECUHWNum;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
			public string chDensoInfoECUSWNum;

			/// <summary>
			/// Before marshaling to native memory, the array must have exactly 300 elements; an
			/// array of any other length makes marshaling throw.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 300, ArraySubType = UnmanagedType.U1)]
			public byte[] chQRCV;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
			public byte[] pbQCN;

			[MarshalAs(UnmanagedType.U1)]
			public byte bFlag;

			public ushort wKValue;
		}

		/// <summary>
		/// Uses the same fields, order and marshaling as ECU_DATA, so it maps the same 440-byte
		/// block. Because it is a distinct type, a value converts between the two only field by
		/// field.
		/// </summary>
		public struct ECU_DATA2
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
			public string chEngineIdNum;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
			public string chEngineName;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
			public string chVehicleIdNum;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
			public string chVehicleName;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
			public string chECUHWNum;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
			public string chECUSWNum;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
			public string chECUDataPartNum;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
			public string chDensoInfoECUHWNum;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
			public string chDensoInfoECUSWNum;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 300, ArraySubType = UnmanagedType.U1)]
			public byte[] chQRCV;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
			public byte[] pbQCN;

			[MarshalAs(UnmanagedType.U1)]
			public byte bFlag;

			public ushort wKValue;
		}

		/// <summary>
		/// Every field is one byte wide or a byte array, so the block has no padding and is 14
		/// bytes. Two-byte values stay raw, which leaves byte order to the code that reads them.
		/// </summary>
		public struct ENGINE_CONTROL_PARAM1
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public byte[] dwEngineRevolution;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public byte[] dwFinalFuelQuantity;

			[MarshalAs(UnmanagedType.U1)]
			public byte bCoolantWaterTemperature;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public byte[] dwIntakeManifoldPressure;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public byte[] dwFinalInjectionTiming;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public byte[] dwPreinjectionFuelQuantity;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public byte[] dwPreinjectionInterval;

			[MarshalAs(UnmanagedType.U1)]
			public byte IntakeAirTemperature;
		}

		public struct ENGINE_CONTROL_PARAM2
		{
			[MarshalAs(UnmanagedType.U1)]
			public byte bits;
		}


		/// <summary>
		/// With Pack = 1 the fields lie back to back in 25 bytes, from DTCCode at offset 0 to the
		/// 4-byte FFODDDIS at offset 21.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct FREEZE_FRAME_DATA
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public byte[] DTCCode;

			[MarshalAs(UnmanagedType.U1)]
			public byte FFTHW;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public byte[] FFNE;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public byte[] FFQFIN;

			[MarshalAs(UnmanagedType.U1)]
			public byte FFACCPF;

			[MarshalAs(UnmanagedType.U1)]
			public byte FFSPD;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public byte[] FFNPC;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public byte[] FFPFIN;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public byte[] FFPIM;

			[MarshalAs(UnmanagedType.U1)]
			public byte FFTHF;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public byte[] FFTFIN;

			[MarshalAs(UnmanagedType.U1)]
			public byte FFPATM;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public byte[] FFVB;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
			public byte[] FFODDDIS;
		}

		/// <summary>
		/// Default packing aligns each ushort to 2, so PTOIdleESpeed sits at offset 2 after one
		/// padding byte and the struct is 6 bytes rather than 5.
		/// </summary>
		public struct PTO_CONTROL_PARAM
		{
			[MarshalAs(UnmanagedType.U1)]
			public byte PTOSET;

			public ushort PTOIdleESpeed;

			public ushort PTOMaxSpeed;
		}

		/// <summary>
		/// Pack = 1 places wBatteryVoltage at offset 2 and dwOdometer at offset 5, giving 9 bytes
		/// instead of the 12 that default alignment would give.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct VEHICLE_CONTROL_PARAM1
		{
			[MarshalAs(UnmanagedType.U1)]
			public byte bAccelPedalPosition;

			[MarshalAs(UnmanagedType.U1)]
			public byte bVehicleSpeed;

			[MarshalAs(UnmanagedType.U2)]
			public ushort wBatteryVoltage;

			[MarshalAs(UnmanagedType.U1)]
			public byte bAtomPressure;

			public uint dwOdometer;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct VEHICLE_CONTROL_PARAM3
		{
			[MarshalAs(UnmanagedType.U1)]
			public byte bRecordValue1;

			[MarshalAs(UnmanagedType.U1)]
			public byte bRecordValue2;

			[MarshalAs(UnmanagedType.U1)]
			public byte bCoolantWaterTemp;

			[MarshalAs(UnmanagedType.U1)]
			public byte bIntakeAirTemp;

			[MarshalAs(UnmanagedType.U1)]
			public byte bFuelTemp;

			[MarshalAs(UnmanagedType.U1)]
			public byte bCommonRailPressure;

			[MarshalAs(UnmanagedType.U1)]
			public byte bAtmosphericPressure;

			[MarshalAs(UnmanagedType.U1)]
			public byte bIntakeManifoldPressure;

			[MarshalAs(UnmanagedType.U1)]
			public byte bAccelPedalPosition1;

			[MarshalAs(UnmanagedType.U1)]
			public byte bAccelPedalPosition2;

			[MarshalAs(UnmanagedType.U1)]
			public byte bPTOAccelPedalPosition;

			[MarshalAs(UnmanagedType.U1)]
			public byte bIMCVolume;
		}

		/// <summary>
		/// The six-byte pbCylFCCBReviceValue array needs exactly six elements when marshaled; the
		/// whole packed block is 13 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct COMMON_RAIL_SETTING_PARAM
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public byte[] wActualRailPressure;

			[MarshalAs(UnmanagedType.U1)]
			public byte bTargetRailPressure;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public byte[] wFinalFuelQuantity;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
			public byte[] pbCylFCCBReviceValue;

			[MarshalAs(UnmanagedType.U1)]
			public byte bPumpPCVCloseTiming;

			[MarshalAs(UnmanagedType.U1)]
			public byte bFuelTemperature;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string[] GetTroubleFromFile(string code,string Filename)
		{
			// Returned as is when the file does not exist, and File.Exists also returns false for
			// a null name.
			string[] array = new string[3] { "", "", "" };
			if (!File.Exists(Filename))
			{
				return array;
			}
			try
			{
				using FileStream fileStream = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.Read);
				using StreamReader streamReader = new StreamReader(fileStream, Encoding.GetEncoding("GB2312"));
				while (true)
				{
					string text = streamReader.ReadLine();
					if (text == null)
					{
						break;
					}
					// Contains is an ordinal substring test, so the first matching line wins: code
					// "P0100" also matches a line holding "P01001".
					if (text.Contains(code))
					{
						// The result's length follows the line's '@' count, so a line
						// "P0100@Sensor" yields two elements, not three.
						array = text.Split('@');
						// Split always returns at least one element, so this test is true and the
						// scan stops at the first match.
						if (array.Length >= 1)
						{
							break;
						}
					}
				}
			}
			catch (Exception arg)
			{
				// A null code makes Contains throw, and it ends up here too. The method then
				// returns whatever array holds at that point, normally the three empty strings.
				Printf.mFileLogSave($"DTC time {code} ,Message: {arg}");
				Printf.mFileLog($"DTC time2 {code},Message: {arg}");
				return array;
			}
			return array;
		}
	}
}
