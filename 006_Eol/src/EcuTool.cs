/*
 * Binds the program to several native diagnostic libraries and gathers byte, string and DataTable
 * helpers around those calls, all inside the one internal class EcuTool. Static extern methods
 * import entry points from EnVd.dll, seed_dev.dll, EolCertification.dll and Engine.dll, grouped by
 * ECU family: engine ECU, CBCU, ABS, AMT, SCR, VCU, SAC, FAW and CaoCai. Every import except
 * seed2Key and EOLCLIB_DoCertification has a managed static method with the same parameter list,
 * whose name adds the suffix _2box. Data moves across the native boundary as ref integers, ref
 * structs from Ecu_Data and caller-owned byte arrays, and the enums here supply the numeric codes
 * those calls exchange.
 */
using Eol.Class;
using System;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using TorleDor;

namespace Eol
{
	internal class EcuTool
	{
		/// <summary>
		/// Codes start at 3, so default(EOL_TYPE) is 0 and matches none of the three members. A
		/// field or variable initialised with default fails a test against every member until a
		/// real code is stored in it.
		/// </summary>
		public enum EOL_TYPE
		{
			ONC7055 = 3,
			ONC7058 = 4,
			ONE7058 = 5
		}

		/// <summary>
		/// Carries the same three numbers as EOL_TYPE, member for member. A cast between the two
		/// enums therefore picks the member at the same position, e.g. (EOL_TYPE2)EOL_TYPE.ONC7058
		/// has value 4. Keep both lists in step when adding codes.
		/// </summary>
		public enum EOL_TYPE2
		{
			车载7055 = 3,
			车载7058 = 4,
			机载7058 = 5
		}

		/// <summary>
		/// Numbered 1 to 6 with no gaps and no zero member, so default(EOLDevice_TYPE) is an
		/// unnamed value and Enum.IsDefined returns false for it.
		/// </summary>
		public enum EOLDevice_TYPE
		{
			DensoECU = 1,
			CBCU = 2,
			AMT = 3,
			SCR = 4,
			VCU = 5,
			IXDALIN = 6
		}

		/// <summary>
		/// The native int from EOLCLIB_DoCertification is read as one of these members: 0 for the
		/// first, 1 to 4 for the rest in declaration order. Any other number still converts, as an
		/// unnamed value that ToString prints as digits.
		/// </summary>
		public enum EOL_CERTIFICATION_ERRORS
		{
			授权成功 = 0,
			读取注册文件失败 = 1,
			无效的注册文件 = 2,
			注册文件信息无效 = 3,
			写入授权文件失败 = 4
		}

		/// <summary>
		/// Single-bit values for the bFlags argument of EOLCLIB_DoCertification, combined with |,
		/// e.g. EOLCFLAG_REPROGRAM | EOLCFLAG_WRITE_K_VALUE is 1 | 8 = 9. The enum has no [Flags]
		/// attribute, so ToString on such a mix prints 9 rather than the member names.
		/// </summary>
		public enum EOL_CERTIFICATION_FLAGS
		{
			EOLCFLAG_REPROGRAM = 1,
			EOLCFLAG_REPROGRAM_BLANK = 2,
			EOLCFLAG_WRITE_ENGINE_ID = 4,
			EOLCFLAG_WRITE_K_VALUE = 8,
			EOLCFLAG_WRITE_QRQLQC = 16,
			EOLCFLAG_WRITE_VEHICLE_ID = 32,
			/// <summary>
			/// Zero sets no bit, so OR-ing it into a mask changes nothing, and (mask &amp;
			/// EOLCFLAG_READ_ONLY) != 0 is false for every mask; compare the whole mask with 0
			/// instead.
			/// </summary>
			EOLCFLAG_READ_ONLY = 0
		}

		/// <summary>
		/// Targets for ECUTOOL_InputOutputControl. Only the first cylinder has an explicit value,
		/// so the following members count on from it: cylinders 1 to 6 are 16 to 21.
		/// </summary>
		public enum InputOutputControlTarget
		{
			ETIOCC_CYLINDER1_INJECTOR_INJECTION = 16,
			ETIOCC_CYLINDER2_INJECTOR_INJECTION,
			ETIOCC_CYLINDER3_INJECTOR_INJECTION,
			ETIOCC_CYLINDER4_INJECTOR_INJECTION,
			ETIOCC_CYLINDER5_INJECTOR_INJECTION,
			ETIOCC_CYLINDER6_INJECTOR_INJECTION,
			/// <summary>
			/// Takes 22 implicitly, one past cylinder 6. Inserting a member above this line would
			/// renumber it and shift the code the native side receives, so new members need
			/// explicit values.
			/// </summary>
			ETIOCC_FUEL_LEAK_CHECK_FUNCTION,
			ETIOCC_EXHAUST_BRAKE_ON_OFF_FUNCTION = 32
		}

		/// <summary>
		/// STOP is 0xFF (255) and NORMAL is 0. Like every enum in this class its underlying type is
		/// int, so the marshaller passes the value to native code as a 32-bit integer.
		/// </summary>
		public enum InputOutputControlCmd
		{
			ETIOCC_COMMAND_STOP = 0xFF,
			ETIOCC_COMMAND_NORMAL = 0
		}

		/// <summary>
		/// The six members from 倒车档4 take 0 to 5, then 前进挡1 restarts at 8, so the forward members
		/// cover 8 to 23 and 6 and 7 have no name. Forward gear n has code n + 7, e.g. 前进挡12 is 19.
		/// All values fit in a byte, so an explicit (byte) cast loses nothing.
		/// </summary>
		public enum AMT_ShiftGear
		{
			倒车档4 = 0,
			倒车档3,
			倒车档2,
			倒车档1,
			空挡低分,
			空挡高分,
			前进挡1 = 8,
			前进挡2,
			前进挡3,
			前进挡4,
			前进挡5,
			前进挡6,
			前进挡7,
			前进挡8,
			前进挡9,
			前进挡10,
			前进挡11,
			前进挡12,
			前进挡13,
			前进挡14,
			前进挡15,
			前进挡16
		}

		/// <summary>
		/// Uses 0, 1, 2, 3 and 6 only. A raw 4 or 5 cast to this enum has no member name, so a
		/// switch over its members needs a default branch to handle those values.
		/// </summary>
		public enum status_battery_voltage
		{
			电池关闭 = 0,
			电压低 = 1,
			电压低2 = 2,
			电压正常 = 3,
			电压过高 = 6
		}

		private int _sentflag;

		/// <summary>
		/// The attribute keeps this field out of the debugger's variable windows, so it does not
		/// show when an EcuTool instance is expanded there.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _errCount;

		/// <summary>
		/// Static, so one array reference is shared by every EcuTool instance and every thread. It
		/// has no initializer and starts as null.
		/// </summary>
		public static char[] CharAsc;

		/// <summary>
		/// Hidden from the debugger's variable windows in the same way as _errCount.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isBegin;

		/// <summary>
		/// Starts at default(DateTime). Many GetSingleData methods take a parameter also named
		/// BeginTime, which hides this field inside them; code there must write this.BeginTime to
		/// reach the field.
		/// </summary>
		public DateTime BeginTime;

		public int SentFlag
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}

		public int ErrCount
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}

		/// <summary>
		/// No CharSet or CallingConvention is set here or on the other imports, so strings are
		/// marshalled as ANSI and calls use the platform default convention (stdcall on 32-bit
		/// Windows). The library is located by file name on the first call through an import. A
		/// missing file raises DllNotFoundException at that call, and an absent entry point raises
		/// EntryPointNotFoundException.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_Security")]
		public static extern int ECUTOOL_Security(byte Sectype);

		/// <summary>
		/// ref passes the address of the caller's enum variable, so native code can overwrite it
		/// with a 32-bit code. The result matches an EOL_TYPE member only if that code is 3, 4 or
		/// 5.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_ReadECUType")]
		public static extern int ECUTOOL_ReadECUType(ref EOL_TYPE ECUTY);

		/// <summary>
		/// Imported from seed_dev.dll, not EnVd.dll. The seed goes over as a null-terminated ANSI
		/// copy, which native code can read but not hand back; the result comes back only through
		/// the ref int.
		/// </summary>
		[DllImport("seed_dev.dll", EntryPoint = "seed2Key")]
		public static extern int seed2Key(string seed, ref int key);

		/// <summary>
		/// ulong crosses as a 64-bit unsigned integer. The import is void, so there is no status
		/// code to check.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "SetComputer")]
		public static extern void SetComputer(ulong time);

		/// <summary>
		/// The struct is passed by address, so fields the native code writes show up in the
		/// caller's variable after the call. The layout of Ecu_Data.ECU_DATA decides how its fields
		/// line up with the native memory.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_ReadVenderInfo")]
		public static extern int ECUTOOL_ReadVenderInfo(ref Ecu_Data.ECU_DATA ed);

		/// <summary>
		/// A byte[] is pinned for the call and passed as a pointer to its first element, so bytes
		/// written natively land straight in the caller's array. No length goes with it. The caller
		/// must size the array for whatever the native function writes, and this holds for every
		/// byte[] import here that has no length argument beside it.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_EeadECUDataPartNum")]
		public static extern int ECUTOOL_EeadECUDataPartNum(byte[] DPN);

		/// <summary>
		/// ECUTOOL_WritePTO and ECUTOOL_ReadPTO take the same struct type by ref, so one
		/// PTO_CONTROL_PARAM variable can be handed to either.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_WritePTO")]
		public static extern int ECUTOOL_WritePTO(ref Ecu_Data.PTO_CONTROL_PARAM PtoParam);

		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_ReadPTO")]
		public static extern int ECUTOOL_ReadPTO(ref Ecu_Data.PTO_CONTROL_PARAM PtoParam);

		/// <summary>
		/// Both flags are passed by address, so native code can read the caller's values and
		/// overwrite them.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_Init")]
		public static extern int ECUTOOL_Init(ref uint UsbFlag, ref uint EcuFlag);

		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_ReadQr")]
		public static extern int ECUTOOL_ReadQr(ref Ecu_Data.ECU_DATA ed);

		/// <summary>
		/// Unlike most buffer imports, this one takes a count beside the array. The count is passed
		/// as given; nothing on the managed side checks it against ffd.Length.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_ReadFreezeFrameData")]
		public static extern int ECUTOOL_ReadFreezeFrameData(byte[] ffd, int count);

		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_ClearDiagInfo")]
		public static extern int ECUTOOL_ClearDiagInfo();

		/// <summary>
		/// wLen is a ushort, so passing an array length needs an explicit cast. In an unchecked
		/// context that cast wraps, e.g. a length of 65536 becomes 0.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_ReadEngineId")]
		public static extern int ECUTOOL_ReadEngineId(byte[] pcBuf, ushort wLen);

		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_ReadVehicleId")]
		public static extern int ECUTOOL_ReadVehicleId(byte[] pcBuf, ushort wLen);

		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_ReadKValue")]
		public static extern int ECUTOOL_ReadKValue(ref ushort KValue);

		/// <summary>
		/// The string is sent as an ANSI copy with a terminating null, and wLen travels separately.
		/// Nothing on the managed side ties wLen to pcBuf.Length.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_WriteEngineId")]
		public static extern int ECUTOOL_WriteEngineId(string pcBuf, ushort wLen);

		/// <summary>
		/// The value goes over as a 16-bit unsigned integer, the same type ECUTOOL_ReadKValue
		/// writes back through its ref ushort, so both cover 0 to 65535.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_WriteKValue")]
		public static extern int ECUTOOL_WriteKValue(ushort wKValue);

		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_WriteVehicleId")]
		public static extern int ECUTOOL_WriteVehicleId(string pcBuf, ushort wLen);

		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_ReadDTC")]
		public static extern int ECUTOOL_ReadDTC(byte bPresent, byte[] pbBuf);

		/// <summary>
		/// Takes two images, each as a pinned byte array with its own int length. procee is passed
		/// by address, so a value the native code writes there is in the caller's variable after
		/// the call returns.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_ReprogramFromRam")]
		public static extern int ECUTOOL_ReprogramFromRam(byte[] pbSblData, int dwSblLen, byte[] pbProgData, int dwProgLen, ref int procee);

		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_ReadEngineControlParam1")]
		public static extern int ECUTOOL_ReadEngineControlParam1(byte[] pecp1);

		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_ReadEngineControlParam2")]
		public static extern int ECUTOOL_ReadEngineControlParam2(ref Ecu_Data.ENGINE_CONTROL_PARAM2 pecp2);

		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_ReadVehicleControlParam2")]
		public static extern int ECUTOOL_ReadVehicleControlParam2(byte[] pvcp2);

		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_WriteVehicleControlParam2")]
		public static extern int ECUTOOL_WriteVehicleControlParam2(byte[] pvcp2);

		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_ReadVehicleControlParam3")]
		public static extern int ECUTOOL_ReadVehicleControlParam3(byte[] pvcp3);

		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_ReadVehicleControlParam1")]
		public static extern int ECUTOOL_ReadVehicleControlParam1(byte[] pcrsp);

		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_ReadCommonRailSettingParam")]
		public static extern int ECUTOOL_ReadCommonRailSettingParam(byte[] pvcp1);

		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_Cleanup")]
		public static extern int ECUTOOL_Cleanup();

		/// <summary>
		/// Both enums cross as 32-bit ints, e.g. ETIOCC_CYLINDER3_INJECTOR_INJECTION with
		/// ETIOCC_COMMAND_STOP sends 18 and 255.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "ECUTOOL_InputOutputControl")]
		public static extern int ECUTOOL_InputOutputControl(InputOutputControlTarget bCmd, InputOutputControlCmd bStop);

		/// <summary>
		/// Same parameter list as the ECUTOOL_Security import. Each ECUTOOL_ import above, and
		/// SetComputer, has a _2box method with matching parameters through
		/// ECUTOOL_InputOutputControl_2box. The int-returning ones return 0 and leave ref and array
		/// arguments as the caller passed them.
		/// </summary>
		public static int ECUTOOL_Security_2box(byte Sectype)
		{
			return 0;
		}

		public static int ECUTOOL_ReadECUType_2box(ref EOL_TYPE ECUTY)
		{
			return 0;
		}

		/// <summary>
		/// Returns nothing and takes a UdsTester beside the enum. With the body shown, ECUTY keeps
		/// the value the caller passed in.
		/// </summary>
		public static void ReadECUType(ref EOL_TYPE ECUTY, UdsTester uds3)
		{
		}

		public static void SetComputer_2box(ulong time)
		{
		}

		public static int ECUTOOL_ReadVenderInfo_2box(ref Ecu_Data.ECU_DATA ed)
		{
			return 0;
		}

		public static int ECUTOOL_EeadECUDataPartNum_2box(byte[] DPN)
		{
			return 0;
		}

		public static int ECUTOOL_WritePTO_2box(ref Ecu_Data.PTO_CONTROL_PARAM PtoParam)
		{
			return 0;
		}

		public static int ECUTOOL_ReadPTO_2box(ref Ecu_Data.PTO_CONTROL_PARAM PtoParam)
		{
			return 0;
		}

		public static int ECUTOOL_Init_2box(ref uint UsbFlag, ref uint EcuFlag)
		{
			return 0;
		}

		public static int ECUTOOL_ReadQr_2box(ref Ecu_Data.ECU_DATA ed)
		{
			return 0;
		}

		public static int ECUTOOL_ReadFreezeFrameData_2box(byte[] ffd, int count)
		{
			return 0;
		}

		public static int ECUTOOL_ClearDiagInfo_2box()
		{
			return 0;
		}

		public static int ECUTOOL_ReadEngineId_2box(byte[] pcBuf, ushort wLen)
		{
			return 0;
		}

		public static int ECUTOOL_ReadVehicleId_2box(byte[] pcBuf, ushort wLen)
		{
			return 0;
		}

		public static int ECUTOOL_ReadKValue_2box(ref ushort KValue)
		{
			return 0;
		}

		public static int ECUTOOL_WriteEngineId_2box(string pcBuf, ushort wLen)
		{
			return 0;
		}

		public static int ECUTOOL_WriteKValue_2box(ushort wKValue)
		{
			return 0;
		}

		public static int ECUTOOL_WriteVehicleId_2box(string pcBuf, ushort wLen)
		{
			return 0;
		}

		public static int ECUTOOL_ReadDTC_2box(byte bPresent, byte[] pbBuf)
		{
			return 0;
		}

		public static int ECUTOOL_ReprogramFromRam_2box(byte[] pbSblData, int dwSblLen, byte[] pbProgData, int dwProgLen, ref int procee)
		{
			return 0;
		}

		public static int ECUTOOL_ReadEngineControlParam1_2box(byte[] pecp1)
		{
			return 0;
		}

		public static int ECUTOOL_ReadEngineControlParam2_2box(ref Ecu_Data.ENGINE_CONTROL_PARAM2 pecp2)
		{
			return 0;
		}

		public static int ECUTOOL_ReadVehicleControlParam2_2box(byte[] pvcp2)
		{
			return 0;
		}

		public static int ECUTOOL_WriteVehicleControlParam2_2box(byte[] pvcp2)
		{
			return 0;
		}

		public static int ECUTOOL_ReadVehicleControlParam3_2box(byte[] pvcp3)
		{
			return 0;
		}

		public static int ECUTOOL_ReadVehicleControlParam1_2box(byte[] pcrsp)
		{
			return 0;
		}

		public static int ECUTOOL_ReadCommonRailSettingParam_2box(byte[] pvcp1)
		{
			return 0;
		}

		public static int ECUTOOL_Cleanup_2box()
		{
			return 0;
		}

		public static int ECUTOOL_InputOutputControl_2box(InputOutputControlTarget bCmd, InputOutputControlCmd bStop)
		{
			return 0;
		}

		/// <summary>
		/// bt crosses as a 16-bit unsigned integer, passed by value.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "CBCUTOOL_Connect")]
		public static extern int CBCUTOOL_Connect(ushort bt);

		/// <summary>
		/// Same two-flag, pass-by-address shape as ECUTOOL_Init. The ABS, AMT, SCR, VCU and SAC
		/// tester-present imports below repeat it with ref uint parameters.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "CBCUTOOL_TesterPresent")]
		public static extern int CBCUTOOL_TesterPresent(ref uint UsbFlag, ref uint CbcuFlag);

		[DllImport("EnVd.dll", EntryPoint = "OpenNote")]
		public static extern int OpenNote(string NoteName);

		[DllImport("EnVd.dll", EntryPoint = "CloseNote")]
		public static extern int CloseNote();

		/// <summary>
		/// DaLength is a byte, so one call can describe at most 255 bytes. A cast from Data.Length
		/// wraps, e.g. 300 becomes 44, so longer data has to be split across calls.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "CBCUTOOL_FastWriteEEprom")]
		public static extern int CBCUTOOL_FastWriteEEprom(int Adress, byte[] Data, byte DaLength);

		[DllImport("EnVd.dll", EntryPoint = "ABSTOOL_Connect")]
		public static extern int ABSTOOL_Connect();

		[DllImport("EnVd.dll", EntryPoint = "ABSTOOL_TesterPresent")]
		public static extern int ABSTOOL_TesterPresent(ref uint UsbFlag, ref uint ABSFlag);

		/// <summary>
		/// The ref byte lets native code overwrite a single byte in the caller's variable.
		/// ABSTOOL_WriteTPM takes the same byte type by value, so a value read here can be passed
		/// there unchanged; ABSTOOL_ReadEBL and ABSTOOL_WriteEBL pair up the same way.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "ABSTOOL_ReadTPM")]
		public static extern int ABSTOOL_ReadTPM(ref byte TPMFlag);

		[DllImport("EnVd.dll", EntryPoint = "ABSTOOL_ReadEBL")]
		public static extern int ABSTOOL_ReadEBL(ref byte EBLFlag);

		[DllImport("EnVd.dll", EntryPoint = "ABSTOOL_WriteTPM")]
		public static extern int ABSTOOL_WriteTPM(byte TPMFlag);

		[DllImport("EnVd.dll", EntryPoint = "ABSTOOL_WriteEBL")]
		public static extern int ABSTOOL_WriteEBL(byte EBLFlag);

		[DllImport("EnVd.dll", EntryPoint = "ABSTOOL_ECUVersion")]
		public static extern int ABSTOOL_ECUVersion(byte[] ABSEcuVersion);

		[DllImport("EnVd.dll", EntryPoint = "ABSTOOL_ClearDiagInfo")]
		public static extern int ABSTOOL_ClearDiagInfo();

		/// <summary>
		/// The count comes back as a byte, so at most 255 entries can be reported. The caller's
		/// array must already hold whatever the native side writes for that count. SCRDTC and
		/// FAWTOOL_ReadDTC follow the same pattern.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "ABSTOOL_ReadDTC")]
		public static extern int ABSTOOL_ReadDTC(byte[] ABSDTC, ref byte DTCNum);

		[DllImport("EnVd.dll", EntryPoint = "ABSTOOL_ReadDataByLocal")]
		public static extern int ABSTOOL_ReadDataByLocal(byte[] ABSMeasureData);

		/// <summary>
		/// ComLength is a byte, so at most 255 command bytes can be described, however long the
		/// Command array is.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "ABSTOOL_StartRoutineByLocal")]
		public static extern int ABSTOOL_StartRoutineByLocal(byte[] Command, byte ComLength);

		/// <summary>
		/// Imported from EolCertification.dll. Both paths are marshalled as ANSI strings and the
		/// flags as a 32-bit int. The native int result is cast to EOL_CERTIFICATION_ERRORS without
		/// any range check, so unnamed values can come back.
		/// </summary>
		[DllImport("EolCertification.dll", EntryPoint = "EOLCLIB_DoCertification")]
		public static extern EOL_CERTIFICATION_ERRORS EOLCLIB_DoCertification(string szEolCertificatonFile, string szEolRegisterFile, EOL_CERTIFICATION_FLAGS bFlags);

		/// <summary>
		/// The five CBCU and note imports above have _2box methods with matching parameters here,
		/// and each of them returns 0.
		/// </summary>
		public static int CBCUTOOL_Connect_2box(ushort bt)
		{
			return 0;
		}

		public static int CBCUTOOL_TesterPresent_2box(ref uint UsbFlag, ref uint CbcuFlag)
		{
			return 0;
		}

		public static int OpenNote_2box(string NoteName)
		{
			return 0;
		}

		public static int CloseNote_2box()
		{
			return 0;
		}

		public static int CBCUTOOL_FastWriteEEprom_2box(int Adress, byte[] Data, byte DaLength)
		{
			return 0;
		}

		/// <summary>
		/// The four CBCU CAN methods take a DiagnosticClient and a byte ms and have no EnVd.dll
		/// import of the same name.
		/// </summary>
		public static void CBCU_WriteSBH_CJH_CAN(string SbhCjh, byte ms, DiagnosticClient uds)
		{
		}

		public static byte[] CBCU_ReadSBH_CAN(byte ms, DiagnosticClient uds)
		{
			return null;
		}

		public static byte[] CBCU_ReadSBH_CJH_CAN(byte ms, DiagnosticClient uds)
		{
			return null;
		}

		public static void CBCU_WriteSBH_CAN(string SBH, byte ms, DiagnosticClient uds)
		{
		}

		public static bool isnull(byte[] bs)
		{
			return true;
		}

		public static bool IsFF(string cjh)
		{
			return true;
		}

		/// <summary>
		/// Declared void, unlike the ABS, SCR and SAC tester-present imports that return int, so
		/// this call yields no status code.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "AMTTOOL_TesterPresent")]
		public static extern void AMTTOOL_TesterPresent(ref uint UsbFlag, ref uint AmtFlag);

		[DllImport("EnVd.dll", EntryPoint = "MeasureMentValues")]
		public static extern int MeasureMentValues(byte MeasureID, byte[] MeasureData);

		/// <summary>
		/// ShiftID is a byte, so passing an AMT_ShiftGear member needs an explicit (byte) cast;
		/// every member value, 0 to 23, fits.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "ShiftGear")]
		public static extern int ShiftGear(byte ShiftID, byte[] ShiftGearData);

		[DllImport("EnVd.dll", EntryPoint = "SCRTOOL_TesterPresent")]
		public static extern int SCRTOOL_TesterPresent(ref uint UsbFlag, ref uint AmtFlag);

		[DllImport("EnVd.dll", EntryPoint = "ScrDataDisPlay")]
		public static extern int ScrDataDisPlay(byte Mode, byte[] ScrData);

		[DllImport("EnVd.dll", EntryPoint = "ReadFreezeData")]
		public static extern int ReadFreezeData(byte Mode, byte[] ScrData);

		[DllImport("EnVd.dll", EntryPoint = "SCRDTC")]
		public static extern int SCRDTC(byte[] SCRDTCData, ref byte DTCNum);

		[DllImport("EnVd.dll", EntryPoint = "SCRClearDTC")]
		public static extern int SCRClearDTC();

		[DllImport("EnVd.dll", EntryPoint = "SCR15765Init")]
		public static extern int SCR15765Init();

		/// <summary>
		/// Same shape as ECUTOOL_ReprogramFromRam: two pinned images with int lengths, plus an int
		/// passed by address and named Pg.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "SCRTOOL_ReprogramFromRam")]
		public static extern int SCRTOOL_ReprogramFromRam(byte[] pbSblData, int dwSblLen, byte[] pbProgData, int dwProgLen, ref int Pg);

		[DllImport("EnVd.dll", EntryPoint = "SCRSoftNum")]
		public static extern int SCRSoftNum(byte[] SoftNumData);

		/// <summary>
		/// Each of the eleven ABSTOOL_ imports has a matching _2box method from here on, and each
		/// returns 0.
		/// </summary>
		public static int ABSTOOL_Connect_2box()
		{
			return 0;
		}

		public static int ABSTOOL_TesterPresent_2box(ref uint UsbFlag, ref uint ABSFlag)
		{
			return 0;
		}

		public static int ABSTOOL_ReadTPM_2box(ref byte TPMFlag)
		{
			return 0;
		}

		public static int ABSTOOL_ReadEBL_2box(ref byte EBLFlag)
		{
			return 0;
		}

		public static int ABSTOOL_WriteTPM_2box(byte TPMFlag)
		{
			return 0;
		}

		public static int ABSTOOL_WriteEBL_2box(byte EBLFlag)
		{
			return 0;
		}

		public static int ABSTOOL_ECUVersion_2box(byte[] ABSEcuVersion)
		{
			return 0;
		}

		public static int ABSTOOL_ClearDiagInfo_2box()
		{
			return 0;
		}

		public static int ABSTOOL_ReadDTC_2box(byte[] ABSDTC, ref byte DTCNum)
		{
			return 0;
		}

		public static int ABSTOOL_ReadDataByLocal_2box(byte[] ABSMeasureData)
		{
			return 0;
		}

		public static int ABSTOOL_StartRoutineByLocal_2box(byte[] Command, byte ComLength)
		{
			return 0;
		}

		/// <summary>
		/// An instance method like the other DataTable readers, so it needs an EcuTool object. Its
		/// BeginTime parameter hides the field of the same name.
		/// </summary>
		public DataTable ABSGetSingleData(DataTable lsjg, DateTime BeginTime)
		{
			return null;
		}

		public static string ByteoAsiicString(byte[] lschar)
		{
			return null;
		}

		/// <summary>
		/// len is a uint here. An int variable passed for it needs a cast, while a non-negative int
		/// constant converts implicitly.
		/// </summary>
		public static string ByteoAsiicString(byte[] lschar, uint len, int startIndex)
		{
			return null;
		}

		/// <summary>
		/// Takes startIndex before len, both as int, the reverse of ByteoAsiicString(lschar, len,
		/// startIndex). Moving a call between the two means reordering its arguments as well as
		/// changing their types.
		/// </summary>
		public static string ByteoAsiicString_SP(byte[] lschar, int startIndex, int len)
		{
			return null;
		}

		public static string ByteoAsiicString(byte[] lschar, uint len)
		{
			return null;
		}

		public static string[] ByteToString(byte[] lschar)
		{
			return null;
		}

		public static string ByteToX2(byte[] lsbyte)
		{
			return null;
		}

		public static string CBCUNoByteToX2(byte[] lsbyte)
		{
			return null;
		}

		public static string ByteToX2S(byte[] lsbyte)
		{
			return null;
		}

		public static int ByteToInt16U(byte[] b)
		{
			return 0;
		}

		public static int ByteToInt16_2(byte[] b)
		{
			return 0;
		}

		public static int ByteToInt32U(byte[] b)
		{
			return 0;
		}

		public static int ByteToInt64U(byte[] b)
		{
			return 0;
		}

		public static byte[] Int16ToByteU(int u)
		{
			return null;
		}

		public static byte[] Int16ToByteU_reverse(int u)
		{
			return null;
		}

		public static byte[] Int32ToByteU(int u)
		{
			return null;
		}

		public static byte[] Int32ToByteU_Reverse(int u)
		{
			return null;
		}

		public static uint ByteToInt(byte[] b)
		{
			return 0u;
		}

		public static int ByteToIntwithsigned(byte[] b)
		{
			return 0;
		}

		public static int ByteToInt16(byte[] b)
		{
			return 0;
		}

		public static int ByteToInt16_1(byte[] b)
		{
			return 0;
		}

		public static int ByteToInt32(byte[] b)
		{
			return 0;
		}

		public static uint ByteToUInt32(byte[] b)
		{
			return 0u;
		}

		public static int ByteToInt64(byte[] b)
		{
			return 0;
		}

		public static byte[] CutStringToByte(string u)
		{
			return null;
		}

		public static byte[] CutStringToByteX2(string u)
		{
			return null;
		}

		/// <summary>
		/// Int64ToByte, Int32ToByte and Int16ToByte each have signed and unsigned overloads, chosen
		/// by the argument's static type. A byte argument to Int16ToByte binds to the ushort
		/// overload, because ushort converts to int but not the reverse. A long argument to
		/// Int32ToByte binds to the internal long overload further down.
		/// </summary>
		public static byte[] Int64ToByte(long u)
		{
			return null;
		}

		public static byte[] Int32ToByte(int u)
		{
			return null;
		}

		public static byte[] Int16ToByte(int u)
		{
			return null;
		}

		public static byte[] Int64ToByte(ulong u)
		{
			return null;
		}

		public static byte[] Int32ToByte(uint u)
		{
			return null;
		}

		public static byte[] Int16ToByte(ushort u)
		{
			return null;
		}

		public static string GetBit(byte bt)
		{
			return null;
		}

		public static string GetBit2(byte bt)
		{
			return null;
		}

		public static string RemoveSpace(string str)
		{
			return null;
		}

		public static byte[] QRTobyte(string str)
		{
			return null;
		}

		public static byte[] QRTobyte2(string str)
		{
			return null;
		}

		public static string[] RemoveTroubleString(string str)
		{
			return null;
		}

		public static string CreateSingleFile(DataTable dt)
		{
			return null;
		}

		public static string CreateSingleDtcFile(DataTable dt, string Filenames)
		{
			return null;
		}

		public static void UPdateCertDataBJ(string Filename, string userid)
		{
		}

		public static string SetRegeFile2(string userid, string FilePath)
		{
			return null;
		}

		public static DataTable OpenSingleDtcFile(string Filenames)
		{
			return null;
		}

		public static DataTable Get_maxminFromDataTalbe(DataTable dt, string Filenames)
		{
			return null;
		}

		public static DataTable GetSingleFromFile(string Filenames)
		{
			return null;
		}

		public static DataTable CopyDataFramwork(DataTable dts)
		{
			return null;
		}

		public static DataTable GetGroupSingleFromFile(string Filenames, string cp)
		{
			return null;
		}

		public static string CreateOpLogFile(string Filenames, DateTime dt, string oper, string opnr, string fdjh, string pfilname)
		{
			return null;
		}

		public static DataTable GetSgInfos()
		{
			return null;
		}

		public static DataTable GetSgInfos_mx(string lssgstr)
		{
			return null;
		}

		/// <summary>
		/// Takes no singlelist and no client, unlike the other GetSingleData methods below.
		/// </summary>
		public DataTable GetSingleData(DataTable lsjg, DateTime BeginTime, string SaveFileName)
		{
			return null;
		}

		public DataTable GetSingleData2(DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		public DataTable get_jiankongdata(DataTable dt)
		{
			return null;
		}

		public static int GetVer(string en)
		{
			return 0;
		}

		public static string RemoveS(string s)
		{
			return null;
		}

		public static string GetPFNmae(string en)
		{
			return null;
		}

		/// <summary>
		/// Most GetSingleData-style methods below take singlelist, lsjg, BeginTime and SaveFileName
		/// first, then a DiagnosticClient, UdsTester or EcuDiagnostics. Overloads such as
		/// WeiChaiGetSingleData differ only in how many trailing parameters they take.
		/// </summary>
		public DataTable GetSingleDataIxdalin(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		public DataTable GetSingleDataCutBytes(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		public DataTable GetSingleDataIxdalinE6(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		public DataTable GetSingleDataCutBytes_WG(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		public static int ConvertToDecimal(string hexValue)
		{
			return 0;
		}

		public static int Convert10(byte hex)
		{
			return 0;
		}

		public static int Convert21(byte hex)
		{
			return 0;
		}

		public static int GetBitValue(byte hexByte, int bitPosition)
		{
			return 0;
		}

		public DataTable GetSingleDataIxdalinE6Tryagain(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		public static float bytesToFloat(byte[] data)
		{
			return 0f;
		}

		public float b2f(byte m0, byte m1, byte m2, byte m3)
		{
			return 0f;
		}

		private float IEEtoFlaot(byte[] data1)
		{
			return 0f;
		}

		public DataTable GetSingleDataIxdalin2(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds, string pumpps, string injectionrate)
		{
			return null;
		}

		public static int ByteToInt16_YN(byte[] b)
		{
			return 0;
		}

		public DataTable GetSingleData_KDS(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		public DataTable GetSingleDataHCR(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		/// <summary>
		/// Void, matching the AMTTOOL_TesterPresent import. MeasureMentValues_2box and
		/// ShiftGear_2box below return 0.
		/// </summary>
		public static void AMTTOOL_TesterPresent_2box(ref uint UsbFlag, ref uint AmtFlag)
		{
		}

		public static int MeasureMentValues_2box(byte MeasureID, byte[] MeasureData)
		{
			return 0;
		}

		public static int ShiftGear_2box(byte ShiftID, byte[] ShiftGearData)
		{
			return 0;
		}

		public static byte[] ByteCopy(byte[] b1, byte[] b2)
		{
			return null;
		}

		public static string ConvertTimeToTimeSpan(decimal sec)
		{
			return null;
		}

		/// <summary>
		/// Each of the eight SCR imports has a matching _2box method from here on, and each returns
		/// 0.
		/// </summary>
		public static int SCRTOOL_TesterPresent_2box(ref uint UsbFlag, ref uint AmtFlag)
		{
			return 0;
		}

		public static int ScrDataDisPlay_2box(byte Mode, byte[] ScrData)
		{
			return 0;
		}

		public static int ReadFreezeData_2box(byte Mode, byte[] ScrData)
		{
			return 0;
		}

		public static int SCRDTC_2box(byte[] SCRDTCData, ref byte DTCNum)
		{
			return 0;
		}

		public static int SCRClearDTC_2box()
		{
			return 0;
		}

		public static int SCR15765Init_2box()
		{
			return 0;
		}

		public static int SCRTOOL_ReprogramFromRam_2box(byte[] pbSblData, int dwSblLen, byte[] pbProgData, int dwProgLen, ref int Pg)
		{
			return 0;
		}

		public static int SCRSoftNum_2box(byte[] SoftNumData)
		{
			return 0;
		}

		public static string getcode(byte str1, byte str2)
		{
			return null;
		}

		public DataTable GetSingleDataSCR(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName)
		{
			return null;
		}

		public DataTable GetSingleDataDCU(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName)
		{
			return null;
		}

		public static string ConvertData(string add, byte[] b)
		{
			return null;
		}

		public static string ConvertData_dcu(string add, byte[] b)
		{
			return null;
		}

		[DllImport("EnVd.dll", EntryPoint = "VCUTOOL_TesterPresent")]
		public static extern void VCUTOOL_TesterPresent(ref uint UsbFlag, ref uint VcuFlag);

		/// <summary>
		/// VCUReadIdenty and VCUReadMemory take datanum by address, so native code can report a
		/// count back into the caller's int. VCUWriteSignal takes its datanum by value as a uint.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "VCUReadIdenty")]
		public static extern int VCUReadIdenty(byte command1, byte command2, ref int datanum, byte[] data);

		[DllImport("EnVd.dll", EntryPoint = "VCUWriteSignal")]
		public static extern int VCUWriteSignal(byte command0, byte command1, byte command2, byte command3, uint datanum, byte[] data);

		[DllImport("EnVd.dll", EntryPoint = "VCUReadMemory")]
		public static extern int VCUReadMemory(byte[] command, ref int datanum, byte[] data);

		/// <summary>
		/// The VCU _2box methods mirror the four VCU imports; the tester-present one is void and
		/// the other three return 0.
		/// </summary>
		public static void VCUTOOL_TesterPresent_2box(ref uint UsbFlag, ref uint VcuFlag)
		{
		}

		public static int VCUReadIdenty_2box(byte command1, byte command2, ref int datanum, byte[] data)
		{
			return 0;
		}

		public static int VCUWriteSignal_2box(byte command0, byte command1, byte command2, byte command3, uint datanum, byte[] data)
		{
			return 0;
		}

		public static int VCUReadMemory_2box(byte[] command, ref int datanum, byte[] data)
		{
			return 0;
		}

		public DataTable GetSingleDataVCU(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		public DataTable GetSingleDataBCU(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		public static string GetFuzhi(int ls)
		{
			return null;
		}

		public static string ConvertDataVCU(string add, byte[] b)
		{
			return null;
		}

		public static int VCU_WriteSBH2(string SBH, string oldstr, DiagnosticClient uds)
		{
			return 0;
		}

		public static string VCU_ReadASVer(DiagnosticClient uds)
		{
			return null;
		}

		public static string ADCU_ReadASVer(DiagnosticClient uds)
		{
			return null;
		}

		public static string VCU_ReadSBH()
		{
			return null;
		}

		public static string VCU_ReadSBH(DiagnosticClient uds)
		{
			return null;
		}

		[DllImport("EnVd.dll", EntryPoint = "SACTOOL_TesterPresent")]
		public static extern int SACTOOL_TesterPresent(ref uint UsbFlag, ref uint SacFlag);

		/// <summary>
		/// VIN crosses as raw bytes rather than a string, so the marshaller adds no ANSI conversion
		/// and no terminating null. The array also carries no length.
		/// </summary>
		[DllImport("EnVd.dll", EntryPoint = "SacWriteVIN")]
		public static extern int SacWriteVIN(byte[] VIN);

		[DllImport("EnVd.dll", EntryPoint = "SacReadOdo")]
		public static extern int SacReadOdo(byte[] Data);

		/// <summary>
		/// The three SAC imports have _2box methods with matching parameters, and each returns 0.
		/// </summary>
		public static int SACTOOL_TesterPresent_2box(ref uint UsbFlag, ref uint SacFlag)
		{
			return 0;
		}

		public static int SacWriteVIN_2box(byte[] VIN)
		{
			return 0;
		}

		public static int SacReadOdo_2box(byte[] Data)
		{
			return 0;
		}

		public bool IsBegin
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		/// <summary>
		/// Second GetSingleDataSCR overload: the client comes first and there is no BeginTime.
		/// Overload resolution tells the two apart by parameter count and types.
		/// </summary>
		public DataTable GetSingleDataSCR(DiagnosticClient uds, DataTable singlelist, DataTable lsjg, string SaveFileName)
		{
			return null;
		}

		public static int SACSUM(byte RandomNumber1, byte RandomNumber2, byte RandomNumber3, int key)
		{
			return 0;
		}

		public static string GetPFileMS(string PFileno)
		{
			return null;
		}

		public DataTable GetSingleDataNanoBCU(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds, UdsTester uds3)
		{
			return null;
		}

		public DataTable GetSingleDataNewBCU(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds, UdsTester uds3)
		{
			return null;
		}

		public DataTable TFTGetSingleData(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds, UdsTester uds3, string type, byte select1)
		{
			return null;
		}

		public DataTable GetSingleDataIxdalin_NG(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		public DataTable GetSingleDataRetarder(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds, UdsTester uds3)
		{
			return null;
		}

		public static DataTable RetarderGet_maxminFromDataTalbe(DataTable dt, string Filenames)
		{
			return null;
		}

		public static uint ByteToUInt(byte[] b, int len, int beginindex)
		{
			return 0u;
		}

		public static uint ByteToUInt_uds(byte[] b, int len, int beginindex)
		{
			return 0u;
		}

		public DataTable TennecoGetSingleData(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds, UdsTester uds3, string type)
		{
			return null;
		}

		public DataTable TenDCUGetSingleData(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds, UdsTester uds3, string type)
		{
			return null;
		}

		public DataTable GetSingleDataZFgb(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		public DataTable GetSingleDataZFHSQ(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		public DataTable GetSingleDataLANNOTIX(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		public DataTable GetSingleDataVCU_Energy(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, EcuDiagnostics uds2)
		{
			return null;
		}

		public DataTable GetSingleDataMCU_Energy(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, EcuDiagnostics uds2)
		{
			return null;
		}

		public DataTable GetSingleDataTCU_Energy(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, EcuDiagnostics uds2)
		{
			return null;
		}

		public DataTable GetSingleDataVTCU_Energy(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, EcuDiagnostics uds2)
		{
			return null;
		}

		private int Search(byte[] a, byte[] key, int length)
		{
			return 0;
		}

		public DataTable GetSingleDataDCAC_Energy(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, EcuDiagnostics uds2)
		{
			return null;
		}

		public DataTable GetSingleDataDCACAIR_Energy(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, EcuDiagnostics uds2)
		{
			return null;
		}

		public DataTable GetSingleDataDCDC_Energy(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, EcuDiagnostics uds2)
		{
			return null;
		}

		public DataTable GetSingleDataPDU_Energy(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, EcuDiagnostics uds2)
		{
			return null;
		}

		public DataTable GetSingleDataPEPS(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		public static long GetCRC32_Table(byte[] crcBuff, int crcLen)
		{
			return 0L;
		}

		public DataTable GetSingleDataEPB(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		public static byte[] CheckSum_HTYB(byte[] data)
		{
			return null;
		}

		public DataTable GetSingleDataNanoBCUzz(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		public DataTable GetSingleDataHHBCM(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		public DataTable GetSingleDataFSTHSQ(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		public DataTable WeiChaiGetSingleData(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds, UdsTester uds3, string ecu_type)
		{
			return null;
		}

		public DataTable Wise10AGetSingleData(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds, UdsTester uds3, string ecu_type)
		{
			return null;
		}

		public DataTable Wise10BGetSingleData(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds, UdsTester uds3, string ecu_type)
		{
			return null;
		}

		public DataTable WeiChaiGetSingleData(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		public DataTable ECIActiveGetSingleData(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds, UdsTester uds3)
		{
			return null;
		}

		/// <summary>
		/// Returns ushort, whereas ByteToInt16U and ByteToInt16 return int. Assigning this result
		/// to an int widens implicitly; the reverse needs a cast.
		/// </summary>
		public static ushort ByteToUInt16(byte[] b)
		{
			return 0;
		}

		public DataTable Wise15CGetSingleData(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds, UdsTester uds3, string ecu_type, MimeBex zqapi)
		{
			return null;
		}

		public static byte[] HexStringToByte(string hexstring)
		{
			return null;
		}

		public DataTable NMKGetSingleData(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		public DataTable ECISingleData(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		public static string DataTableToJson(DataTable table)
		{
			return null;
		}

		public static DataTable JsonToDataTable(string json)
		{
			return null;
		}

		public static DataTable CreateDataTable(string[] columns, string[][] values)
		{
			return null;
		}

		public static byte[] stringbinarytobytes(string s)
		{
			return null;
		}

		public DataTable GetSingleDataWise10(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds, string pumpps, string injectionrate)
		{
			return null;
		}

		public DataTable GetSingleDataCutBytesWPNG13(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		/// <summary>
		/// internal, unlike the other Int32ToByte overloads, and only chosen for an argument whose
		/// static type is long.
		/// </summary>
		internal static byte[] Int32ToByte(long v)
		{
			return null;
		}

		public DataTable GetSingleDataIsSh_Ixdalin(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
		{
			return null;
		}

		/// <summary>
		/// Imported from Engine.dll, a separate library from EnVd.dll. The tester-present flags
		/// here are ref byte rather than the ref uint used by the EnVd.dll tester-present imports,
		/// so each is a single byte that native code can read and overwrite.
		/// </summary>
		[DllImport("Engine.dll", EntryPoint = "FawTOOL_TesterPresent")]
		public static extern void FawTOOL_TesterPresent(ref byte UsbFlag, ref byte EcuFlag);

		[DllImport("Engine.dll", EntryPoint = "FAWTOOL_ReadDTC")]
		public static extern int FAWTOOL_ReadDTC(byte[] EDC16DTC, ref byte DTCNum);

		[DllImport("Engine.dll", EntryPoint = "FAWTOOL_ClearDiagInfo")]
		public static extern int FAWTOOL_ClearDiagInfo();

		/// <summary>
		/// datanum is a byte here, so a reported count tops out at 255, while VCUReadIdenty reports
		/// its count through an int.
		/// </summary>
		[DllImport("Engine.dll", EntryPoint = "FAWReadDataByID")]
		public static extern int FAWReadDataByID(byte command1, ref byte datanum, byte[] data);

		/// <summary>
		/// The four FAW imports have _2box methods with matching parameters; the tester-present one
		/// is void and the other three return 0.
		/// </summary>
		public static void FawTOOL_TesterPresent_2box(ref byte UsbFlag, ref byte EcuFlag)
		{
		}

		public static int FAWTOOL_ReadDTC_2box(byte[] EDC16DTC, ref byte DTCNum)
		{
			return 0;
		}

		public static int FAWTOOL_ClearDiagInfo_2box()
		{
			return 0;
		}

		public static int FAWReadDataByID_2box(byte command1, ref byte datanum, byte[] data)
		{
			return 0;
		}

		/// <summary>
		/// Same signature and library as FawTOOL_TesterPresent, with byte flags passed by address.
		/// </summary>
		[DllImport("Engine.dll", EntryPoint = "CaoCaiTOOL_TesterPresent")]
		public static extern void CaoCaiTOOL_TesterPresent(ref byte UsbFlag, ref byte EcuFlag);

		public static void CaoCaiTOOL_TesterPresent_2box(ref byte UsbFlag, ref byte EcuFlag)
		{
		}
	}
}
