/*
 * Binds native diagnostic routines by P/Invoke from EnVd.dll, EnVd3.dll, EnVdQK.dll, Engine.dll,
 * CnTruck.dll, seed_dev.dll and EolCertification.dll, grouped by controller family; every import
 * is StdCall with an explicit EntryPoint. A library loads only when one of its functions is first
 * called, so a missing DLL or export fails at that call and not at startup. Data crosses as
 * caller-allocated byte arrays, marshalled structs and ref flags. The managed methods beside them,
 * the _2box counterparts included, return 0, null or true, or nothing, without reading their
 * arguments, and nested enums name numeric codes.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Eol.Class;
using System.Management;
using SecurityAccessWrapper;
using System.Xml.Linq;
using System.Net.Http;

namespace Eol
{
    /// <summary>
    /// Non-static class with no declared constructor, so the compiler supplies a parameterless one;
    /// the static imports and helpers need no instance, while SentFlag, ErrCount, BeginTime,
    /// IsBegin and the GetSingleData-style methods do.
    /// </summary>
    class ZENLARO_EcuTool
    {
        #region

        //设置系统时间
        [DllImport("EnVd3.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "SetComputer")]
        public static extern void SetComputer(UInt64 time);
        //AMT   空挡常用工具保持连接Flag
       [DllImport("Engine.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CaoCaiTOOL_TesterPresent")]
        public static extern void CaoCaiTOOL_TesterPresent(ref Byte UsbFlag, ref Byte EcuFlag);




        //打开工程
        [DllImport("Engine.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "OpenNote")]
        public static extern int OpenNote(string NoteName);
        //cleanup;
        [DllImport("Engine.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ECUTOOL_Cleanup")]
        public static extern int ECUTOOL_Cleanup();
        //关闭工程
        [DllImport("Engine.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CloseNote")]
        public static extern int CloseNote();




        //EDC16进入诊断模式 延时100ms发送0x82服务 设置P2延时是150ms ,设置S3保持 0x80服务
        [DllImport("EnVdQK.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "DAEDC16TOOL_Connect")]
        public static extern int DAEDC16TOOL_Connect(Byte EcuAdress);
        //EDC16进入诊断模式保持连接
        [DllImport("EnVdQK.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "DAIxdalinTOOL_TesterPresent")]
        public static extern void DAIxdalinTOOL_TesterPresent(Byte EcuAdress, ref Byte UsbFlag, ref Byte DAIxdalinFlag);
        /// <summary>
        /// Shares the single ECU address byte with the other DAEDC16TOOL_ imports from EnVdQK.dll;
        /// the int it returns is the native status passed through untranslated, so its meaning is
        /// set by that library.
        /// </summary>
        [DllImport("EnVdQK.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "DAEDC16TOOL_StartCom")]
        public static extern int DAEDC16TOOL_StartCom(Byte EcuAdress);
        /// <summary>
        /// Same signature as DAEDC16TOOL_StartCom; the address byte is passed by value, so the
        /// native side cannot change the caller's variable.
        /// </summary>
        [DllImport("EnVdQK.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "DAEDC16TOOL_StopCom")]
        public static extern int DAEDC16TOOL_StopCom(Byte EcuAdress);
        //EDC16复位
        [DllImport("EnVdQK.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "DAEDC16TOOL_ReSet")]
        public static extern int DAEDC16TOOL_ReSet(Byte EcuAdress);
        //DADSE读取本地内存
        [DllImport("EnVdQK.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "DAEDC16TOOL_ReadDataByLocal")]
        public static extern int DAEDC16TOOL_ReadDataByLocal(Byte EcuAdress, Byte LID, Byte[] EDC16MeasureData);
        //DADSE读DTC
        [DllImport("EnVdQK.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "DAEDC16TOOL_ReadDTC")]
        public static extern int DAEDC16TOOL_ReadDTC(Byte EcuAdress, Byte[] EDC16DTC, ref Byte DTCNum);
        //DADSE清故障
        [DllImport("EnVdQK.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "DAEDC16TOOL_ClearDiagInfo")]
        public static extern int DAEDC16TOOL_ClearDiagInfo(Byte EcuAdress);



        //解锁卡发送的seed 转换key
        [DllImport("seed_dev.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "seed2Key")]
        public static extern int seed2Key(string seed, ref int key);




        //柴油机读取PTO控制参数
      [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ECUTOOL_ReadPTO")]
        public static extern int ECUTOOL_ReadPTO(ref Eol.Class.Ecu_Data.PTO_CONTROL_PARAM PtoParam);
        //柴油机读取发动机控制参数
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ECUTOOL_ReadEngineControlParam1")]
        public static extern int ECUTOOL_ReadEngineControlParam1(Byte[] pecp1);
        /// <summary>
        /// The struct is passed by reference, so the native routine writes straight into the
        /// caller's ENGINE_CONTROL_PARAM2; its field layout must match what EnVd.dll expects or the
        /// fields will be misread.
        /// </summary>
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ECUTOOL_ReadEngineControlParam2")]
        public static extern int ECUTOOL_ReadEngineControlParam2(ref Eol.Class.Ecu_Data.ENGINE_CONTROL_PARAM2 pecp2);
        //柴油机整车控制参数
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ECUTOOL_ReadVehicleControlParam3")]
        public static extern int ECUTOOL_ReadVehicleControlParam3(Byte[] pvcp3);
        /// <summary>
        /// The result lands in a byte array the caller creates; only a pointer is passed, with no
        /// length, so the array must already be at least as large as what the native routine
        /// writes.
        /// </summary>
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ECUTOOL_ReadVehicleControlParam1")]
        public static extern int ECUTOOL_ReadVehicleControlParam1(Byte[] pcrsp);
        //读柴油机共轨压力
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ECUTOOL_ReadCommonRailSettingParam")]
        public static extern int ECUTOOL_ReadCommonRailSettingParam(Byte[] pvcp1);



        //柴油机发送保持连接命令
       [DllImport("Engine.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "FawTOOL_TesterPresent")]
        public static extern void FawTOOL_TesterPresent(ref Byte UsbFlag, ref Byte EcuFlag);


        //读故障码
      [DllImport("Engine.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "FAWTOOL_ReadDTC")]
        public static extern int FAWTOOL_ReadDTC(Byte[] EDC16DTC, ref Byte DTCNum);
        //清故障码
       [DllImport("Engine.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "FAWTOOL_ClearDiagInfo")]
        public static extern int FAWTOOL_ClearDiagInfo();
       //通过地址读取本地内存数据
       [DllImport("Engine.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "FAWReadDataByID")]
       public static extern int FAWReadDataByID(Byte command1, ref Byte datanum, Byte[] data);
         
       //读ECU数据标识符
       [DllImport("CnTruck.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "QingReadFlashAdd")]
       public static extern int QingReadFlashAdd(Byte DiagnosticMode, Byte DataN, Byte[] FlashAdd, Byte DataLength, Byte[] data);
       /// <summary>
       /// Bound from Engine.dll rather than CnTruck.dll, and lacks the leading DiagnosticMode byte
       /// of QingReadFlashAdd; the remaining arguments keep the same order, with data receiving the
       /// reply in a caller-sized buffer.
       /// </summary>
       [DllImport("Engine.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "BosReadFlashAddnew")]
       public static extern int BosReadFlashAddnew(Byte DataN, Byte[] FlashAdd, Byte DataLength, Byte[] data);

             
        //ECU地址写
       [DllImport("CnTruck.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "QingWriteFlashAdd")]
       public static extern int QingWriteFlashAdd(Byte DiagnosticMode, Byte DataN, Byte[] FlashAdd, Byte DataLength, Byte[] data);
       /// <summary>
       /// Same leading arguments as BosReadFlashAddnew plus two UInt32 values, delay1 and delay2,
       /// passed by value; the data array reaches the native routine as a pointer without its
       /// length.
       /// </summary>
       [DllImport("Engine.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "BosWriteFlashAddnew")]
       public static extern int BosWriteFlashAddnew(Byte DataN, Byte[] FlashAdd, Byte DataLength, Byte[] data, UInt32 delay1, UInt32 delay2);



        //保持连接
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "IxdalinTOOL_TesterPresent")]
        public static extern void IxdalinTOOL_TesterPresent(ref UInt32 UsbFlag, ref UInt32 IxdalinFlag);

        //发送模式
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "IxdalinSession")]
        public static extern int IxdalinSession(byte SessionMode);
        //发送种子
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "IxdalinSecurityAcess")]
        public static extern int IxdalinSecurityAcess(byte DiagnosticMode);
        /// <summary>
        /// The image and its length travel separately, so dwProgLen need not equal
        /// pbProgData.Length; nPrograss is passed by reference and, after return, holds whatever
        /// the native side last stored in it.
        /// </summary>
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "IxdalinProFile")]
        public static extern int IxdalinProFile(Byte[] pbProgData, int dwProgLen, ref int nPrograss);
        //清DTC
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "IxdalinClearDTC")]
        public static extern int IxdalinClearDTC();

        //读DTC
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "IxdalinReadDtc")]
        public static extern int IxdalinReadDtc(Byte[] command,ref Byte datanum, Byte[] data);

        //通过标识读取本地内存数据
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "BosReadDataByID")]
         public static extern int BosReadDataByID(Byte command1, Byte command2, ref Byte datanum, Byte[] data);
        //通过标识写本地内存的数据
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "BosWritwDataByID")]
         public static extern int BosWritwDataByID(Byte command1, Byte command2, Byte datanum, Byte[] data);
        //读取冻结帧数据
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "BosReadFreezeData")]
        public static extern int BosReadFreezeData(Byte[] command, ref Byte datanum, Byte[] data);
        //读RAM数据
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "BosReadMemory")]
        public static extern int BosReadMemory(Byte[] command,ref int datanum, Byte[] data);
        //写RAM数据
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "BosWriteMemory")]
        public static extern int BosWriteMemory(Byte[] command,int datanum, Byte[] data);
        //IO控制
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "BosIOControl")]
        public static extern int BosIOControl(Byte command1, Byte command2, Byte datanum, Byte[] data);
        //ECU复位
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "IxdalinReset")]
        public static extern void IxdalinReset(Byte mode);
        //读地址
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "BosReadFlashAdd")]
        public static extern int BosReadFlashAdd(Byte DataN,Byte [] Command, Byte DataLength, Byte[] data);
        //写地址
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "BosWriteFlashAdd")]
        public static extern int BosWriteFlashAdd(Byte DataN, Byte[] Command, Byte DataLength, Byte[] data, Byte[] InFo);
        //写地址和向量帧
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "BosWriteFlashVerify")]
        public static extern int BosWriteFlashVerify();



       //清故障码
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CBCUTOOL_ClearDiagInfo")]
       public static extern int CBCUTOOL_ClearDiagInfo();
       //读故障码
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CBCUTOOL_ReadDTC")]
       public static extern int CBCUTOOL_ReadDTC(Byte[] Trouble, ref Byte DTCNum);
       //设定里程
     
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CBCUTOOL_SetOdoValue")]
       public static extern int CBCUTOOL_SetOdoValue(Byte[] OdoValue);
       //读里程
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CBCUTOOL_GetOdoValue")]
       public static extern int CBCUTOOL_GetOdoValue(Byte[] OdoValue);
       //写EEPROM
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CBCUTOOL_WriteEEprom")]
       public static extern int CBCUTOOL_WriteEEprom(int Adress, Byte[] Data, Byte DaLength);
       //读EEPROM 
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CBCUTOOL_ReadEEprom")]
       public static extern int CBCUTOOL_ReadEEprom(int Adress, Byte[] Data, Byte DaLength);
       //解锁第二级安全位
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CBCUTOOL_EolSecurity")]
       public static extern int CBCUTOOL_EolSecurity();
       //读取车辆ECUID信息，包括ECU识别码，ASAM版本，软件版本，内部件名
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CBCUTOOL_ReadEcuId")]
       public static extern int CBCUTOOL_ReadEcuId(Byte[] Ecuid);
       //复位 
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CBCUTOOL_Reset")]
       public static extern int CBCUTOOL_Reset();
       //OBD接口连接 
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CBCUTOOL_Connect")]
       public static extern int CBCUTOOL_Connect(UInt16 bt);
       //OBD保持连接标识
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CBCUTOOL_TesterPresent")]
       public static extern int CBCUTOOL_TesterPresent(ref UInt32 UsbFlag, ref UInt32 CbcuFlag);
       //写入整车底盘号
     
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CBCUTOOL_WriteVin")]
       public static extern int CBCUTOOL_WriteVin(String CBCUVin);
       /// <summary>
       /// Second overload bound to the same CBCUTOOL_WriteVin export: the String version above is
       /// marshalled as a null-terminated ANSI string by default, while this one hands over the raw
       /// bytes with no terminator added, so the caller controls encoding and any trailing zero.
       /// </summary>
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CBCUTOOL_WriteVin")]
       public static extern int CBCUTOOL_WriteVin(Byte[] CBCUVin);
     
       //读取整车底盘号  
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CBCUTOOL_ReadVin")]
       public static extern int CBCUTOOL_ReadVin(Byte[] CBCUVin);
       //极速写入EEPROM数据
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CBCUTOOL_FastWriteEEprom")]
       public static extern int CBCUTOOL_FastWriteEEprom(int Adress, Byte[] Data, Byte DaLength);
       //初始化极速写EEPROM 
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CBCUTOOL_FastInitEEprom")]
       public static extern int CBCUTOOL_FastInitEEprom();
       //极速写EEPROM完成 
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CBCUTOOL_FastCloseEEprom")]
       public static extern int CBCUTOOL_FastCloseEEprom();
       //解锁CBCU3 
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CBCU3TOOL_EolSecurity")]
       public static extern int CBCU3TOOL_EolSecurity(Byte CBCU3Mode);
       //CBCU内存写程序  

       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CBCUTOOL_ReprogramFromRam")]
       public static extern int CBCUTOOL_ReprogramFromRam(Byte[] CBCUMHX, int CBCUMHXLen, Byte[] ASAMMHX,int ASAMMHXLen, Byte[] PLATFORMMHX, int PLATFORMLen, Byte[] EEPROMMHX, int EEPROMLen, ref int nPrograss, Byte d,ref Byte Dtime);
       //CBCU3写程序  
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CBCU3TOOL_ReprogramFromRam")]
       public static extern int CBCU3TOOL_ReprogramFromRam(Byte[] BASEBIN, int BASEBINLen, Byte[] PLCBIN, int PLCBINLen, Byte[] ASAMBIN, int ASAMBINLen, Byte[] PARAMSETSBIN, int PARAMSETSBINLen, Byte[] EEPVARIABLESBIN, int EEPVARIABLESBINLen, Byte[] EEPARAMETERBIN, int EEPARAMETERBINLen, ref int nPrograss, ref Byte Dtime);
       //CBCU3写标定IFO  
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CBCU3TOOL_ReadIfo")]
       public static extern int CBCU3TOOL_ReadIfo(ref Byte ReadIfo);




       //ABS 连接进入编程模式 
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ABSTOOL_Connect")]
       public static extern int ABSTOOL_Connect();
       //ABS 保持连接   
       [DllImport("EnVd3.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ABSTOOL_TesterPresent")]
       public static extern int ABSTOOL_TesterPresent(ref UInt32 UsbFlag, ref UInt32 ABSFlag);
     
       //TPM 读取 
       [DllImport("EnVd3.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ABSTOOL_ReadTPM")]
       public static extern int ABSTOOL_ReadTPM(ref Byte TPMFlag);
       //ABS EBL功能  
       [DllImport("EnVd3.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ABSTOOL_ReadEBL")]
       public static extern int ABSTOOL_ReadEBL(ref Byte EBLFlag);
       //TPM写入 
       [DllImport("EnVd3.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ABSTOOL_WriteTPM")]
       public static extern int ABSTOOL_WriteTPM(Byte TPMFlag);
       //EBL写入功能  
       [DllImport("EnVd3.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ABSTOOL_WriteEBL")]
       public static extern int ABSTOOL_WriteEBL(Byte EBLFlag);
       //读ABS ECU版本信息 
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ABSTOOL_ECUVersion")]
       public static extern int ABSTOOL_ECUVersion(Byte[] ABSEcuVersion);
       //ABS清除历史故障码
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ABSTOOL_ClearDiagInfo")]
       public static extern int ABSTOOL_ClearDiagInfo();
       //读ABS 故障码
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ABSTOOL_ReadDTC")]
       public static extern int ABSTOOL_ReadDTC(Byte[] ABSDTC, ref Byte DTCNum);
     
       //读ABS 本地内存数据 
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ABSTOOL_ReadDataByLocal")]
       public static extern int ABSTOOL_ReadDataByLocal(Byte[] ABSMeasureData);
       //例行控制 
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ABSTOOL_StartRoutineByLocal")]
       public static extern int ABSTOOL_StartRoutineByLocal(Byte[] Command, Byte ComLength);


        //授权文件
       [DllImport(@"EolCertification.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "EOLCLIB_DoCertification")]
       public static extern EOL_CERTIFICATION_ERRORS EOLCLIB_DoCertification(string szEolCertificatonFile,
    string szEolRegisterFile, EOL_CERTIFICATION_FLAGS bFlags);
   
     

      //保持连接
   [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "AMTTOOL_TesterPresent")]
        public static extern void AMTTOOL_TesterPresent(ref UInt32 UsbFlag, ref UInt32 AmtFlag);


        //AMT复位
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "AMTTOOL_Reset")]
        public static extern int AMTTOOL_Reset();
        //发送种子
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "AMTSecurityAcess")]
        public static extern int AMTSecurityAcess(byte DiagnosticMode);
        //写变速器条码和编码日期
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "AMTFingerprints")]
        public static extern int AMTFingerprints(byte WokShopID, byte[] WorkShop, byte AcessDateID, byte[] AcessDate);

        //读变速器条码和曼编码日期
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "AMTReadEcuIdentification")]
        public static extern int AMTReadEcuIdentification(byte AmtEcuIdMode, byte[] AmtEcuidData);

        //读变速箱本地数据
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "AMTReadDataByLocall")]
        public static extern int AMTReadDataByLocall(byte AmtByLocallMode, byte[] AmtByLocallData);
        //AMT写程序
     
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "AMTTOOL_ReprogramFromRam")]
        public static extern int AMTTOOL_ReprogramFromRam(Byte[] pbProgData, int dwProgLen, ref int nPrograss);
        //写伍科条码

        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "AMTWriteWabcoWorkShop")]
        public static extern int AMTWriteWabcoWorkShop(byte[] WorkShopCode);
        //写伍科编码日期
      [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "AMTWriteWabcoAcessdate")]
        public static extern int AMTWriteWabcoAcessdate(byte[] Workdate);

        //写SERVICE码

        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "AMTWriteServiceWorkShop")]
        public static extern int AMTWriteServiceWorkShop(byte[] WorkShopCode);
        //写SERVICE日期
    
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "AMTWriteServiceAcessdate")]
        public static extern int AMTWriteServiceAcessdate(byte[] Workdate);

        //读AMT故障码
      [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "AMTDTC")]
        public static extern int AMTDTC(byte[] AMTDTCData, ref byte DTCNum);

        //清AMT故障码
      [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "AMTClearDTC")]
        public static extern int AMTClearDTC();
        //输入输出控制
        // AMT IO控制
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "InOutControl")]
        public static extern int InOutControl(byte InOutID, byte[] InOutData);

        //读AMT测量值
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "MeasureMentValues")]
        public static extern int MeasureMentValues(byte MeasureID, byte[] MeasureData);

        //读AMTERROR代码
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ErrorValues")]
        public static extern int ErrorValues(byte ErrorID, byte[] ErrorData);

        //读AMT自学习参数
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "LearningProcedure")]
        public static extern int LearningProcedure(byte[] LearningData);

        //档位匹配
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ShiftGear")]
        public static extern int ShiftGear(byte ShiftID, byte[] ShiftGearData);

        //彩屏数据显示
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ScrDataDisPlay")]
        public static extern int ScrDataDisPlay(byte Mode, byte[] ScrData);

        /// <summary>
        /// Loaded from EnVd3.dll while the VCU session, read and write functions below come from
        /// EnVd.dll, so both libraries must be loadable for a VCU sequence; the two flags are
        /// passed by reference and show any value the native routine stores.
        /// </summary>
        [DllImport("EnVd3.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "VCUTOOL_TesterPresent")]
        public static extern void VCUTOOL_TesterPresent(ref UInt32 UsbFlag, ref UInt32 VcuFlag);
     
        //发送模式
       [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "VCUSecurityAcess")]
        public static extern int VCUSecurityAcess(byte DiagnosticMode);

        //VCU下线检测写NVM
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "VCUTOOL_ReprogramFromRam")]
        public static extern int VCUTOOL_ReprogramFromRam(Byte[] BASEBIN, int BASEBINLen, Byte[] PLCBIN, int PLCBINLen, Byte[] ASAMBIN, int ASAMBINLen, Byte[] EEPVARIABLESBIN, int EEPVARIABLESBINLen, Byte[] EEPARAMETERBIN, int EEPARAMETERBINLen, ref int nPrograss);
        //通过标识读取本地内存数据
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "VCUReadIdenty")]
        public static extern int VCUReadIdenty(Byte command1, Byte command2, ref int datanum, Byte[] data);
        //通过标识写入本地内存
    
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "VCUWriteIdenty")]
        public static extern int VCUWriteIdenty(Byte command1, Byte command2, int datanum, Byte[] data);

        //读VCU信号量
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "VCUReadSignal")]
        public static extern int VCUReadSignal(Byte command1, Byte command2, ref int datanum, Byte[] data);
   
        // 写VCU信号量
      
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "VCUWriteSignal")]
        public static extern int VCUWriteSignal(Byte command0, Byte command1, Byte command2, Byte command3, UInt32 datanum, Byte[] data);
        //进入诊断模式
   [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "VCUSession")]
        public static extern int VCUSession(Byte SessionMode);
        //清故障码
     [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "VCUClearDTC")]
        public static extern int VCUClearDTC();
        //读故障码
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "VCUReadDtc")]
        public static extern int VCUReadDtc(Byte[] command, ref Byte datanum, Byte[] data);
        //写EEPROM内存
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "VCUWriteEEprom")]
        public static extern int VCUWriteEEprom();
        /// <summary>
        /// Takes no arguments and returns only the native int status, so any data it acts on must
        /// already be held inside EnVd.dll.
        /// </summary>
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "BosWriteEEprom")]
        public static extern int BosWriteEEprom(); 
        //写内存
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "VCUWriteMemory")]
        public static extern int VCUWriteMemory(Byte[] command, int datanum, Byte[] data);
        //读内存
        [DllImport("EnVd.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "VCUReadMemory")]
        public static extern int VCUReadMemory(Byte[] command, ref int datanum, Byte[] data);
       /////////////////////////////////////////////////////////////////////////////////////////////
       //XABS 保持连接   
       [DllImport("Engine.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "XABSTOOL_TesterPresent")]
        public static extern int XABSTOOL_TesterPresent(ref UInt32 UsbFlag, ref UInt32 ABSFlag);
     

       //读ABS 故障码
       [DllImport("Engine.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "XABSTOOL_ReadDTC")]
       public static extern int XABSTOOL_ReadDTC(Byte[] ABSDTC, ref Byte DTCNum);

       //清除故障码
       [DllImport("Engine.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "XABSTOOL_ClearDiagInfo")]
       public static extern int XABSTOOL_ClearDiagInfo();
     
       //读版本标识
       [DllImport("Engine.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "XABSReadECUID")]
       public static extern int XABSReadECUID(Byte ID, ref Byte DTCNum, Byte[] ABSVersion);
       
       //读数据流 
       [DllImport("Engine.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "XABSReadDataByID")]
       public static extern int XABSReadDataByID(Byte ID, ref Byte DTCNum, Byte[] ABSData);




        /// <summary>
        /// Plain read/write wrapper over _sentflag with no range check, so any int, negatives
        /// included, is stored exactly as given.
        /// </summary>
        public int SentFlag
        {
            get
            {
                return _sentflag;
            }
            set
            {
                _sentflag = value;
            }
        }

        /// <summary>
        /// Backing store for SentFlag; the explicit 0 is the same value an int field gets by
        /// default.
        /// </summary>
        int _sentflag = 0;

        /// <summary>
        /// Backing store for ErrCount; with no initializer it starts at 0 for each new instance.
        /// </summary>
        int _errcount;
        /// <summary>
        /// Accepts any int without checks, including negative values; changes come only from
        /// callers assigning it.
        /// </summary>
        public int ErrCount
        {
            get
            {
                return _errcount;
            }
            set
            {
                _errcount = value;
            }
        }

        /// <summary>
        /// Public field rather than a property, starting at default(DateTime); the
        /// GetSingleData-style methods take a parameter also named BeginTime, which hides this
        /// field inside their bodies.
        /// </summary>
        public DateTime BeginTime;

        /// <summary>
        /// Private and given no initializer here, so it is null for a new instance.
        /// </summary>
        private Eol.eol_server.Service _service;
        #endregion

        #region 电气项目
        //生成单体测试数据信息

        public static char [] CharAsc = new char [] { ' ', 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
        

        //设置系统时间
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void SetComputer_2box(UInt64 time)
        {

        }

        /// <summary>
        /// Returns null whatever tables, time, file name or clients are passed, so a caller that
        /// reads rows from the result gets a NullReferenceException; NoInlining, used on every
        /// managed method here, keeps each call as its own frame instead of being folded into the
        /// caller by the JIT.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataTable GetSingleDataNewBCU(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds, UdsTester uds3)
        {
            return null;
        }






        //CaoCaiTOOL_TesterPresent
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void CaoCaiTOOL_TesterPresent_2box(ref Byte UsbFlag, ref Byte EcuFlag)
        {

        }


        //OpenNote
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int OpenNote_2box(string NoteName)
        {
            // Reports 0 without calling the OpenNote import, so a 0 here says nothing about the
            // native project state.
            return 0;
        }


        //cleanup;  
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int ECUTOOL_Cleanup_2box()
        {
            // Like OpenNote_2box, returns 0 and never reaches ECUTOOL_Cleanup in Engine.dll.
            return 0;
        }
        //CloseNote()
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int CloseNote_2box()
        {
            // Returns 0 without calling the CloseNote import.
            return 0;
        }


        //ECU地址读
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int QingReadFlashAdd_2box(Byte DiagnosticMode, Byte DataN, Byte[] FlashAdd, Byte DataLength, Byte[] data)
        {
            // Returns 0 and leaves data untouched, so the caller's buffer keeps its previous
            // contents.
            return 0;
        }


        /// <summary>
        /// Same parameter shape as the BosReadFlashAddnew import; returns 0 and writes nothing into
        /// data.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int BosReadFlashAddnew_2box(Byte DataN, Byte[] FlashAdd, Byte DataLength, Byte[] data)
        {
            return 0;
        }
        //ECU地址写
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int BosWriteFlashAddnew_2box(Byte DataN, Byte[] FlashAdd, Byte DataLength, Byte[] data, UInt32 delay1, UInt32 delay2)
        {
            // Returns 0; neither delay value nor the data array is read.
            return 0;
        }


        //只取16进制ASCII字符
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static byte[] CutStringToByte(string u)
        {
            // Returns null for any input string, including null or empty.
            return null;
        }

        //只取16进制ASCII字符
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static byte[] CutStringToByteX2(string u)
        {
            // Returns null for every input, just as CutStringToByte does.
            return null;
        }
        
        /// <summary>
        /// Returns null; BeginTime and SaveFileName are not read, so no file is produced.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataTable GetSingleData(DataTable lsjg, DateTime BeginTime, string SaveFileName)
        {
            return null;
        }


        /// <summary>
        /// Overload that also takes a DiagnosticClient; it returns null without using the client.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataTable GetSingleData2(DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
        {
            return null;
        }

        /// <summary>
        /// Returns null regardless of lsjg or uds.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataTable YKGetSingleData(DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
        {
            return null;
        }
        /// <summary>
        /// Returns null rather than any table derived from dt.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataTable get_jiankongdata(DataTable dt)
        {
            return null;
        }

        //获取文件版本

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int GetVer(string en)
        {
            // Returns 0 for any string, so comparing this result across inputs treats every input
            // alike.
            return 0;
        }
        //获取文件版本
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string RemoveS(string s)
        {
            // Returns null; chaining a string method onto the result throws
            // NullReferenceException.
            return null;
        }

        //Bosch获取P文件版
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string GetPFNmae(string en)
        {
            // Returns null for every en value, null included.
            return null;
        }



        #region Bosch高速、低速刷写
        //保持连接
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void IxdalinTOOL_TesterPresent_2box(ref UInt32 UsbFlag, ref UInt32 IxdalinFlag)
        {

        }
        //第二级安全位
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int IxdalinSession_2box(byte SessionMode)
        {
            // Returns 0 for every SessionMode without calling IxdalinSession in EnVd.dll.
            return 0;
        }
        //发送种子
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int IxdalinSecurityAcess_2box(byte DiagnosticMode)
        {
            // Returns 0 for any DiagnosticMode; no request goes to the native library and seed2Key
            // is not involved.
            return 0;
        }
        

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int IxdalinProFile_2box(Byte[] pbProgData, int dwProgLen, ref int nPrograss)
        {
            // Returns 0; nPrograss keeps whatever the caller passed in because the method never
            // assigns it, so a caller that starts it at 0 still reads 0 afterwards.
            return 0;
        }
        //清DTC
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int IxdalinClearDTC_2box()
        {
            // Returns 0 without reaching IxdalinClearDTC.
            return 0;
        }

        //读DTC
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int IxdalinReadDtc_2box(Byte[] command, ref Byte datanum, Byte[] data)
        {
            // Returns 0 and leaves datanum as the caller set it, so a loop bounded by datanum runs
            // over the caller's own starting count.
            return 0;
        }

        //通过标识符读取本地内存数据
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int BosReadDataByID_2box(Byte command1, Byte command2, ref Byte datanum, Byte[] data)
        {
            // Returns 0; datanum and data keep their incoming values.
            return 0;
        }
        //通过标识写本地内存的数据
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int BosWritwDataByID_2box(Byte command1, Byte command2, Byte datanum, Byte[] data) {

            // Returns 0; data is not read.
            return 0;
        }


        /// <summary>
        /// Returns null for any singlelist, lsjg or UdsDiagnosticClient.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataTable GetSingleData_KL(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, UdsDiagnosticClient uds)
        {
            return null;
        }
        /// <summary>
        /// Same signature as GetSingleData_KL and likewise returns null.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataTable GetSingleData_AIKL(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, UdsDiagnosticClient uds)
        {
            return null;
        }

        /// <summary>
        /// Takes a DiagnosticClient rather than a UdsDiagnosticClient; returns null.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataTable GetSingleData_KDS(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
        {
            return null;
        }





        /// <summary>
        /// Returns null for any arguments.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataTable GetSingleDataIxdalin(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
        {
            return null;
        }



        /// <summary>
        /// Returns 0 and leaves datanum unchanged.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int BosReadFreezeData_2box(Byte[] command, ref byte datanum, Byte[] data)
        {
            return 0;
        }

        //读RAM数据
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int BosReadMemory_2box(Byte[] command, ref int datanum, Byte[] data)
        {
            // Returns 0; datanum keeps its incoming value since the ref parameter is not assigned.
            return 0;
        }
        //写RAM数据
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int BosWriteMemory_2box(Byte[] command, int datanum, Byte[] data)
        {
            // Returns 0; neither command nor data is read.
            return 0;
        }
        //IO控制
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int BosIOControl_2box(Byte command1, Byte command2, Byte datanum, Byte[] data)
        {
            // Returns 0 for any identifier pair and payload.
            return 0;
        }
        //ECU复位
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void IxdalinReset_2box(Byte mode)
        {

        }
        //读地址
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int BosReadFlashAdd_2box(Byte DataN, Byte[] Command, Byte DataLength, Byte[] data)
        {
            // Returns 0 and writes nothing into data.
            return 0;
        }
        //写地址
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int BosWriteFlashAdd_2box(Byte DataN, Byte[] Command, Byte DataLength, Byte[] data, Byte[] InFo)
        {
            // Returns 0; InFo is not filled.
            return 0;
        }

        //写结束
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int BosWriteFlashVerify_2box()
        {
            // Returns 0 without calling BosWriteFlashVerify.
            return 0;
        }
        #endregion


        //计算CBCU的SBH
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataTable GetSingleDataHCR(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
        {
            // Returns null for any inputs.
            return null;
        }


        //2019-05-30计算SBH和CJH新算法
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void CBCU_WriteSBH_CJH_CAN(string SbhCjh, byte ms, DiagnosticClient uds)
        {
           
        }   

        /// <summary>
        /// Returns null for any ms and uds, so callers must check before indexing the result.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static byte[] CBCU_ReadSBH_CAN(byte ms, DiagnosticClient uds)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any ms and uds, same as CBCU_ReadSBH_CAN.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static byte[] CBCU_ReadSBH_CJH_CAN(byte ms, DiagnosticClient uds)
        {
            return null;
        }
        /// <summary>
        /// Returns true for every array, null and non-empty alike, so a branch on this result
        /// always takes the true path.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static bool isnull(byte[] bs)
        {
            return true;
        }
        //连续81个数据，判定值
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static bool IsFF(string cjh)
        {
            
            // Returns true for any cjh, null included.
            return true;
        }
        #endregion

        #region ABS项目

        //ABS_Connect
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int ABSTOOL_Connect_2box()
        {
            // Returns 0 without calling ABSTOOL_Connect.
            return 0;
        }
        //ABS_TesterPresent
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int ABSTOOL_TesterPresent_2box(ref UInt32 UsbFlag, ref UInt32 ABSFlag)
        {
            // Returns 0; UsbFlag and ABSFlag keep the values the caller passed in.
            return 0;
        }

        //TPM读取
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int ABSTOOL_ReadTPM_2box(ref Byte TPMFlag)
        {
            // TPMFlag is not assigned, so it keeps its incoming value; the return is 0.
            return 0;
        }

        //ABS EBL读取
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int ABSTOOL_ReadEBL_2box(ref Byte EBLFlag)
        {
            // Returns 0 and leaves EBLFlag as passed.
            return 0;
        }
        //TPM写入
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int ABSTOOL_WriteTPM_2box(Byte TPMFlag)
        {
            // Returns 0 for every TPMFlag from 0 to 255.
            return 0;
        }
        //EBL写入
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int ABSTOOL_WriteEBL_2box(Byte EBLFlag)
        {
            // Returns 0 for every EBLFlag.
            return 0;
        }
        //读ECU版本信息
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int ABSTOOL_ECUVersion_2box(Byte[] ABSEcuVersion)
        {
            // Returns 0; ABSEcuVersion is not filled.
            return 0;
        }
        //ABS清除历史故障码
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int ABSTOOL_ClearDiagInfo_2box()
        {
            // Returns 0 without clearing anything.
            return 0;
        }
        //读ABS故障码
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int ABSTOOL_ReadDTC_2box(Byte[] ABSDTC, ref Byte DTCNum)
        {
            // Returns 0 and leaves DTCNum at the caller's value.
            return 0;
        }
        //读ABS本地量数据
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int ABSTOOL_ReadDataByLocal_2box(Byte[] ABSMeasureData)
        {
            // Returns 0; the measurement buffer is not written.
            return 0;
        }
        //例行控制
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int ABSTOOL_StartRoutineByLocal_2box(Byte[] Command, Byte ComLength)
        {
            // Returns 0; Command and ComLength are not read.
            return 0;
        }
        //读取ABS测量数据流并生成文件
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataTable ABSGetSingleData(DataTable lsjg, DateTime BeginTime)
        {
            // Returns null; no measurement is taken and no file is produced.
            return null;
        }
        #endregion

        #region 整车通用方法
        //Byte[] to ASCII String
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string ByteoAsiicString(byte[] lschar)
        {
            // Returns null for any byte array, empty or null included.
            return null;
        }
        //Byte[] to ASCII String 带起始值和长度
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string ByteoAsiicString(byte[] lschar, uint len, int startIndex)
        {
            // Returns null; len and startIndex are never read, so out-of-range values raise no
            // exception.
            return null;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string ByteoAsiicString_SP(byte[] lschar, int startIndex, int len)
        {
            // Takes startIndex before len, the reverse of the overload above; it also returns
            // null.
            return null;
        }
        //Byte[] to ASCII String 带长度
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string ByteoAsiicString(byte[] lschar, uint len)
        {
            // Returns null for any array and length.
            return null;
        }
        //一个Byte转位X2
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string[] ByteToString(byte[] lschar)
        {
            // Returns null rather than an array of strings.
            return null;
        }

        //Byte[] Convert to  String
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string ByteToX2(byte[] lsbyte)
        {
            // Returns null for every input.
            return null;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string CBCUNoByteToX2(byte[] lsbyte)
        {
            // Returns null for every input.
            return null;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string ByteToX2S(byte[] lsbyte)
        {
            // Returns null for every input.
            return null;
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int ByteToInt16U(byte[] b)
        {
            // Returns 0 whatever b holds, even when b is null or shorter than two bytes.
            return 0;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int ByteToInt32U(byte[] b)
        {
            // Returns 0 for any b.
            return 0;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int ByteToInt64U(byte[] b)
        {
            // Returns 0 for any b, and its int return type could not hold a full 64-bit value in
            // any case.
            return 0;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static byte[] Int16ToByteU(int u)
        {
            // Returns null for every u.
            return null;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static byte[] Int32ToByteU(int u)
        {
            // Returns null for every u.
            return null;
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static UInt32 ByteToInt(byte[] b)
        {
            // Returns unsigned 0 for any input.
            return 0;
        }

        //Byte[] to Int

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int ByteToInt16(byte[] b)
        {
            // Returns 0 for any b.
            return 0;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int ByteToInt16_YN(byte[] b)
        {
            // Returns 0 for any b.
            return 0;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int ByteToInt32(byte[] b)
        {
            // Returns 0 for any b.
            return 0;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static UInt32 ByteToUInt32(byte[] b)
        {
            // Returns 0 for any b.
            return 0;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int ByteToInt64(byte[] b)
        {
            // Returns 0 for any b.
            return 0;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static byte[] Int64ToByte(long u)
        {
            // Returns null for every long.
            return null;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static byte[] Int32ToByte(int u)
        {
            // Returns null for every int.
            return null;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static byte[] Int16ToByte(int u)
        {
            // Returns null for every int.
            return null;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static byte[] Int16ToByte_YN(int u)
        {
            // Returns null for every int.
            return null;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static byte[] Int64ToByte(UInt64 u)
        {
            // UInt64 overload of Int64ToByte; overload resolution picks it for ulong arguments and
            // it returns null.
            return null;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static byte[] Int32ToByte(UInt32 u)
        {
            // UInt32 overload; returns null.
            return null;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static byte[] Int16ToByte(UInt16 u)
        {
            // UInt16 overload; returns null.
            return null;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static String GetBit(byte bt)
        {
            // Returns null for every bt, 0 through 255.
            return null;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static String GetBit2(byte bt)
        {
            // Returns null for every bt.
            return null;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string RemoveSpace(string str)
        {
            // Returns null for every str, including one with no spaces.
            return null;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static byte[] QRTobyte(string str)
        {
            // Returns null for any str.
            return null;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string[] RemoveTroubleString(string str)
        {
            // Returns null rather than an empty array.
            return null;
        }

        /// <summary>
        /// Returns null; dt is not read and no path is produced.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]  //创建单体文件
        public static string CreateSingleFile(DataTable dt)
        {


            return null;


        }



        /// <summary>
        /// Returns null; Filenames is not used to create anything.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]  //创建单体文件,故障码，DTC通用
        public static string CreateSingleDtcFile(DataTable dt,string Filenames)
        {
            return null;
        }

        //打开单体文件
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static DataTable OpenSingleDtcFile(string Filenames    )
        {
            // Returns null for any Filenames.
            return null;
        }


        /// <summary>
        /// Returns null; dt is not scanned.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static DataTable Get_maxminFromDataTalbe(DataTable dt, string Filenames)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any Filenames.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]  //获取文件
        public static DataTable GetSingleFromFile(string Filenames)
        {
            return null;
        }

       /// <summary>
       /// Returns null rather than a table copied from dts.
       /// </summary>
       [MethodImplAttribute(MethodImplOptions.NoInlining)]  //非计算列，
        public static DataTable CopyDataFramwork(DataTable dts)
        {
            return null;
        }



        /// <summary>
        /// Returns null for any Filenames and cp.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]  //获取文件
        public static DataTable GetGroupSingleFromFile(string Filenames,string cp)
        {
            return null;
        }
        /// <summary>
        /// Returns null; none of the six arguments is written anywhere.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]  //创建文件
        public static string CreateOpLogFile(string Filenames,DateTime dt, string oper, string opnr, string fdjh, string pfilname)
        {
            return null;
        }


        /// <summary>
        /// Returns null.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static DataTable GetSgInfos()
        {
            return null;
        }


        /// <summary>
        /// Returns null for any lssgstr.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static DataTable GetSgInfos_mx(string lssgstr)
        {
            return null;
        
        }



        /// <summary>
        /// Returns null for any arguments.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataTable GetSingleDataShengRui8AT(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
        {
            return null;
        }

        /// <summary>
        /// Returns 0 without calling MeasureMentValues.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int MeasureMentValues_2box(byte MeasureID, byte[] MeasureData)
        {
            return 0;
        }

      
        /// <summary>
        /// Returns null rather than a combination of b1 and b2.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static byte[] ByteCopy(byte[] b1, byte[] b2)
        {
            return null;
        }


        /// <summary>
        /// Returns null for any sec, including zero and negative values.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string ConvertTimeToTimeSpan(decimal sec)
        {
            return null;
        }
        #endregion

        #region 变速箱项目
        //保持连接
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void AMTTOOL_TesterPresent_2box(ref UInt32 UsbFlag, ref UInt32 AmtFlag)
        {

        }
        /// <summary>
        /// Members without an explicit value number from 0 in declaration order, so 倒车档4 is 0, 倒车档3
        /// is 1, 倒车档2 is 2, 倒车档1 is 3, 空挡低分 is 4 and 空挡高分 is 5; values 6 and 7 have no name.
        /// </summary>
        public enum AMT_ShiftGear     //档位匹配
        {
            /// <summary>
            /// Value 0, which is also default(AMT_ShiftGear), so an unset field of this type reads
            /// as this member.
            /// </summary>
            倒车档4,      //ToReverseIntermediate4
            倒车档3,      //ToReverseIntermediate3
            倒车档2,     //ToReverseIntermediate2
            倒车档1,    //ToReverseIntermediate1
            /// <summary>
            /// Value 4, following the four reverse members.
            /// </summary>
            空挡低分,   //ToLowIdle
            空挡高分,   //ToHighIdle
            /// <summary>
            /// The explicit 8 restarts numbering, so the forward members run from 8 to 23: 前进挡5 is
            /// 12 and 前进挡16 is 23.
            /// </summary>
            前进挡1 = 8,      //ToForwardIntermediate1
            前进挡2,      //ToForwardIntermediate2
            前进挡3,      //ToForwardIntermediate3
            前进挡4,      //ToForwardIntermediate4
            前进挡5,      //ToForwardIntermediate5
            前进挡6,      //ToForwardIntermediate6
            前进挡7,      //ToForwardIntermediate7
            前进挡8,      //ToForwardIntermediate8
            前进挡9,      //ToForwardIntermediate9
            前进挡10,     //ToForwardIntermediate10
            前进挡11,     //ToForwardIntermediate11
            前进挡12,     //ToForwardIntermediate12
            前进挡13,     //ToForwardIntermediate13
            前进挡14,     //ToForwardIntermediate14
            前进挡15,     //ToForwardIntermediate15
            /// <summary>
            /// Value 23, the largest in the enum, so a cast to byte stays in range.
            /// </summary>
            前进挡16      //ToForwardIntermediate16
        };
        //AMT连接厂家
        public enum EOL_TYPE     //车载7055//车载7058//机载7058
        {
            /// <summary>
            /// Starts at 3, so default(EOL_TYPE), which is 0, matches no member.
            /// </summary>
            ONC7055 = 3,
            ONC7058 = 4,
            ONE7058 = 5,
        };
        /// <summary>
        /// Carries the same values 3, 4 and 5 as EOL_TYPE, so (EOL_TYPE2)(int)EOL_TYPE.ONC7058
        /// gives 车载7058 and the two enums convert member for member.
        /// </summary>
        public enum EOL_TYPE2
        {
            车载7055 = 3,
            车载7058 = 4,
            机载7058 = 5,
        };
        //AMT下拉列表输入控制对象
        public enum InputOutputControlTarget
        {
            /// <summary>
            /// Cylinder members take consecutive codes from 0x10, so cylinder n is 0x0F + n:
            /// cylinder 4 is 0x13 and cylinder 6 is 0x15.
            /// </summary>
            ETIOCC_CYLINDER1_INJECTOR_INJECTION = 0x10,
            ETIOCC_CYLINDER2_INJECTOR_INJECTION = 0x11,
            ETIOCC_CYLINDER3_INJECTOR_INJECTION = 0x12,
            ETIOCC_CYLINDER4_INJECTOR_INJECTION = 0x13,
            ETIOCC_CYLINDER5_INJECTOR_INJECTION = 0x14,
            ETIOCC_CYLINDER6_INJECTOR_INJECTION = 0x15,
            /// <summary>
            /// 0x16 directly follows the sixth cylinder.
            /// </summary>
            ETIOCC_FUEL_LEAK_CHECK_FUNCTION = 0x16,
            /// <summary>
            /// Jumps to 0x20, leaving 0x17 to 0x1F unnamed.
            /// </summary>
            ETIOCC_EXHAUST_BRAKE_ON_OFF_FUNCTION = 0x20
        };
        //AMT 输入输出控制IO控制状态选择
        public enum InputOutputControlCmd
        {
            /// <summary>
            /// 0xFF and 0x00 both fit in one byte, but the enum is int-backed, so passing it to a
            /// byte parameter needs an explicit cast.
            /// </summary>
            ETIOCC_COMMAND_STOP = 0xFF,
            ETIOCC_COMMAND_NORMAL = 0x00
        };
       
        // AMT 电池电压状态
        public enum status_battery_voltage    //电池关闭//电压低//电压低2//电压正常//电压过高
        {
            /// <summary>
            /// Value 0, so default(status_battery_voltage) reads as this member.
            /// </summary>
            电池关闭 = 0,
            电压低 = 1 ,
            电压低2 = 2,
            电压正常 = 3,
            /// <summary>
            /// Values 4 and 5 are skipped, so casting 4 or 5 to this enum gives an unnamed value
            /// whose ToString is just the digit.
            /// </summary>
            电压过高 = 6
        }

        /// <summary>
        /// 变速箱生产线工位
        /// </summary>
        public enum EOLDevice_TYPE  //原测试台//极速工装//变速箱测试台//后处理测试台//VCU工装//BOSCH工装
        {
            /// <summary>
            /// Numbered from 1, so default(EOLDevice_TYPE), 0, matches no member; the six values 1
            /// to 6 are consecutive.
            /// </summary>
            DensoECU = 1,
            CBCU = 2,
            AMT = 3,
            SCR = 4,
            VCU = 5,
            IXDALIN = 6
        };

        //授权结果
        public enum EOL_CERTIFICATION_ERRORS
        {
            /// <summary>
            /// EOLCLIB_DoCertification returns this enum directly, so 0 from the native side
            /// appears as this member and 1 to 4 map to the failure members; any other native value
            /// comes back unnamed.
            /// </summary>
            授权成功 = 0,
            读取注册文件失败 = 1,
            无效的注册文件 = 2,
            注册文件信息无效 = 3,
            写入授权文件失败 = 4
        };

        //授权标志
        public enum EOL_CERTIFICATION_FLAGS
        {
            /// <summary>
            /// The nonzero members are distinct powers of two, so they can be combined with |:
            /// REPROGRAM | WRITE_ENGINE_ID is 1 | 4 = 5, and one flag is tested with (flags &amp;
            /// flag) != 0.
            /// </summary>
            EOLCFLAG_REPROGRAM = 1,
            EOLCFLAG_REPROGRAM_BLANK = 2,
            EOLCFLAG_WRITE_ENGINE_ID = 4,
            EOLCFLAG_WRITE_K_VALUE = 8,
            EOLCFLAG_WRITE_QRQLQC = 16,
            EOLCFLAG_WRITE_VEHICLE_ID = 32,
            /// <summary>
            /// Zero, so it is what remains when no other flag is set; (flags &amp;
            /// EOLCFLAG_READ_ONLY) is 0 for every value, so this case is detected with == instead.
            /// </summary>
            EOLCFLAG_READ_ONLY = 0
        };

        #endregion

        #region VCU项目
        //VCU测试台彩屏数据显示
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int ScrDataDisPlay_2box(byte Mode, Byte[] ScrData)
        {
            // Returns 0; ScrData is not written.
            return 0;
        }
        //掉档故障码
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static String getcode(byte str1, byte str2)
        {
            // Returns null for any pair of bytes.
            return null;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataTable GetSingleDataSCR(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName)
        {
            // Returns null for any arguments.
            return null;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataTable GetSingleDataDCU(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName)
        {
            // Returns null for any arguments.
            return null;
        }
        //“消息接收错误 超时”时跳出判断
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static String ConvertData(String add, byte[] b)
        {
            // Returns null for any address string and bytes.
            return null;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static String ConvertData_dcu(String add, byte[] b)
        {
            // Returns null for any address string and bytes.
            return null;
        }

        //保持连接
       [MethodImplAttribute(MethodImplOptions.NoInlining)]
          public static void VCUTOOL_TesterPresent_2box(ref UInt32 UsbFlag, ref UInt32 VcuFlag)
        {

        }
        /// <summary>
        /// Returns null for any arguments.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataTable GetSingleDataVCU(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
        {
            return null;
        }
        /// <summary>
        /// Returns null for any arguments.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataTable GetSingleDataBCU(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
        {
            return null;
        }
        //把int类型转为相应的开关状态(也就是返回值)
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string GetFuzhi(int ls)
        {
            // Returns null for every ls, so no int maps to a state string.
            return null;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string ConvertDataVCU(String add, byte[] b)
        {
            // Returns null for any input.
            return null;
        }
        //写入SBH
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int VCU_WriteSBH2(String SBH, String oldstr, DiagnosticClient uds)
        {
            // Returns 0 for any SBH, oldstr and uds.
            return 0;
        }

        //读取Version信息
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string VCU_ReadASVer()
        {
            // Returns null.
            return null;
        }

        //读取SBH
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string VCU_ReadSBH()
        {
            // Returns null.
            return null;
        }

        #endregion
        
        /// <summary>
        /// The getter always returns true and the setter discards its value, so after IsBegin =
        /// false a read still gives true.
        /// </summary>
        public bool IsBegin
        {
            // The attribute sits on each accessor, the methods the compiler generates for get and
            // set.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            // Setter with an empty body; the assigned value is dropped.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Overload of GetSingleDataSCR with the client first and no DateTime; it also returns
        /// null.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataTable GetSingleDataSCR(DiagnosticClient uds, DataTable singlelist, DataTable lsjg, string SaveFileName)
        {
            return null;
        }


        /// <summary>
        /// Returns 0 for every combination of the three bytes and key.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int SACSUM(Byte RandomNumber1, Byte RandomNumber2, Byte RandomNumber3, int key)
        {
            return 0;
        }
        //获取P文件名的修改号，从P文件的第200x3c位读取P开头后面的数字，本数据为程序的修改号，非P文件原版中的
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string GetPFileMS(string PFileno)
        {
            // Returns null for any PFileno.
            return null;
        }
        /// <summary>
        /// Empty body: calling it leaves every field as it was.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void MileageAndFuel()
        {
        }

        /// <summary>
        /// Returns 0; UsbFlag and ABSFlag keep the caller's values.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int XABSTOOL_TesterPresent_2box(ref UInt32 UsbFlag, ref UInt32 ABSFlag){

            return 0;
        }

        /// <summary>
        /// Returns 0 and leaves DTCNum unchanged.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int XABSTOOL_ReadDTC_2box(Byte[] ABSDTC, ref Byte DTCNum)
        {
            return 0;
        }
        //清除故障码



        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int XABSTOOL_ClearDiagInfo_2box()
        {
            // Returns 0 without calling XABSTOOL_ClearDiagInfo.
            return 0;

        }

        /// <summary>
        /// Returns 0; ABSVersion is not filled and DTCNum is not assigned.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int XABSReadECUID_2box(Byte ID, ref  Byte DTCNum, Byte[] ABSVersion)
        {
            return 0;
        }


        
       
        /// <summary>
        /// Returns 0; ABSData is not filled.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int XABSReadDataByID_2box(Byte ID, ref Byte DTCNum, Byte[] ABSData)
        {
            return 0;
        }



        /// <summary>
        /// Returns null; data is not read.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataTable GetSingleDataWFLD(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, Byte []data)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any table and file name.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static DataTable WFLDGet_maxminFromDataTalbe(DataTable dt, string Filenames)
        {
            return null;
        }


        /// <summary>
        /// Returns null for any arguments.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataTable GetSingleDataLANNOTIX(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
        {
            return null;
        }

        //由列名和值创建DataTable

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static DataTable CreateDataTable(string[] columns, string[][] values)
        {
            // Returns null even when columns and values are supplied.
            return null;
        }

        //将DataTable 转换为标准的JSON字符串

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string DataTableToJson(DataTable table)
        {
            // Returns null rather than a JSON string for any table.
            return null;
        }


        //将Json字符串转换为DataTable数据 json 字符串转为dataTable
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static DataTable JsonToDataTable(String json)
        {
            // Returns null for any json text, empty included.
            return null;
        }

        /// <summary>
        /// Seven-argument overload with uds3 and ecu_type; returns null.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]       //下线检测方法
        public DataTable WeiChaiGetSingleData(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds, UdsTester uds3, string ecu_type)
        {
            return null;
        }

        /// <summary>
        /// Same parameter list as the seven-argument WeiChaiGetSingleData; returns null.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]       //下线检测方法
        public DataTable Wise10AGetSingleData(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds, UdsTester uds3, string ecu_type)
        {
            return null;
        }

        /// <summary>
        /// Five-argument overload picked when uds3 and ecu_type are omitted; it also returns null.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]  
        public DataTable WeiChaiGetSingleData(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
        {
            return null;
        }


        /// <summary>
        /// Adds a TorleDor.MimeBex argument to the Wise10A parameter list; returns null.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataTable Wise15CGetSingleData(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds, UdsTester uds3, string ecu_type, TorleDor.MimeBex zqapi)
        {
            return null;
        }

		/// <summary>
		/// Takes pumpps and injectionrate as strings; returns null.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataTable GetSingleDataIxdalin2(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds, string pumpps, string injectionrate)
        {
            return null;
        }

        //博世读流水
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public float BytesToFloat(Byte m0, Byte m1, Byte m2, Byte m3)
        {
            // Returns 0f for any four bytes, so m0 to m3 are never combined in any byte order.
            return 0;
        }
         #region


        /// <summary>
        /// Returns null for any arguments.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataTable GetSingleDataIxdalinE6(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, DiagnosticClient uds)
        {
            return null;
        }
        
        /// <summary>
        /// Returns 0 without calling ShiftGear; ShiftGearData is not written.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int ShiftGear_2box(byte ShiftID, Byte[] ShiftGearData)
        {
            return 0;
        }


        #endregion
    }

   
}
