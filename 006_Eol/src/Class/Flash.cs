/*
 * Declares many entry points that take a DiagnosticClient or UdsTester, a file name or file lines,
 * a ref progress counter and often a ref ErrorCode, and answer with an ErrorCode, together with
 * the status enum and the data carriers they exchange. Most of these entry points return the
 * enum's zero value, 操作成功, or null. The routines with working bodies prepare files and addresses:
 * Gethexdata splits space-separated dump lines into HexFileAnalysis records on parallel workers,
 * GetPareCodeCountCheckSum counts and sums the data bytes of Intel HEX data records, and
 * GetFlashIniInfoList gathers regionAddress values from the INI scripts under path\Flash.
 * GetHevCutFilePath falls back to that same folder, GetCodeEndAddressOaf gives a block's exclusive
 * end, setvoltage logs its request, and WaitResoponse waits on a DiagnosticClient it creates for
 * itself. The static isNetAES and manufactory are shared by every instance, so a value set through
 * one Flash is seen by all the others.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using Eol;
using Eol.Properties;
using System.Drawing;
using System.Windows;
using System.Security.Cryptography;
using System.Net.Security;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using SecurityAccessWrapper;
using LZ77CompressDLL;
using Eol.MD1Demo;
using Eol.Ixdalin_E6;
using System.Runtime.CompilerServices;

namespace Eol.Class
{
    /// <summary>
    /// Instances hold only private references and two string arrays. isNetAES and manufactory are
    /// static, so every Flash in the process reads and writes the same two values, and nothing in
    /// the class locks them when several threads use them.
    /// </summary>
    public class Flash
    {
        /// <summary>
        /// Static and public: one flag for the whole process, false until some caller sets it, and
        /// it keeps its value across Flash instances until it is set again.
        /// </summary>
        public static bool isNetAES = false;

        #region  为LxJFlash赋值

        private HR.HRMainADAS select3;
        private HR.HRMain2 select2;
        private HR.HRMain select;
        private ESteeringGear.ESteeringGear_Main ESES;

        /// <summary>
        /// Static, so it is shared by every instance and starts at 0. WriteTFT_File and
        /// WriteTFT_TYW each take a parameter with this same name, which hides the field inside
        /// those two methods; there the field can be reached only as Flash.manufactory.
        /// </summary>
        public static byte manufactory;

        private string[] staddres;
        private string[] stlength;
        private eol_server1.Service gs;

        // ECI获得seed2key的接口
        [DllImport("Sinotruk_UDS_PGM.dll", EntryPoint = "ECIseed2keyAES", CallingConvention = CallingConvention.Cdecl)]
        public static extern ulong ECIseed2keyAES([In] byte[] iExtraBytesSize, [Out] byte[] pucSeed, out uint keyLen);
        #endregion



        /// <summary>
        /// DCU和VCU操作
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="per"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteDCU_VCU(string FileName, ref int per, ref ErrorCode ecode, DiagnosticClient uds)
        {
           // new ErrorCode() is the enum's zero value, 操作成功, so the caller receives the success
           // code whatever FileName or uds hold. per and ecode come back exactly as they were
           // passed in, so the return value and ecode can disagree.
           return new ErrorCode();
         }

        /// <summary>
        /// 写VCU,文件的整体读取了肯能慢
        /// </summary>
        /// <param name="FileNames">包含文件名、地址、大小的信息</param>
        /// <param name="per">进度</param>
        /// <param name="ecode">操作状态返回</param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteVCU_File(VCUFileInfo FileName, ref int per, DiagnosticClient uds, bool IsBin, ref ErrorCode ecode)
        {
            // Returns 操作成功 for any VCUFileInfo, null included. IsBin is not read, and per and
            // ecode are left unchanged, so a caller that watches per sees no movement from this
            // call.
            return new ErrorCode();
        }
        /// <summary>
        /// 去掉缓冲器拼接的混合到文件中的FF
        /// </summary>
        /// <param name="ls_line"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string[] RemoveFF(string[] ls_line)
        {
            // Both RemoveFF overloads are private and return null. A caller inside Flash that
            // loops over the result or reads its Length must therefore guard against null first.
            return null;
        }

        /// <summary>
        /// NoInlining, here and on every member that carries it, keeps the JIT from folding the
        /// method into its caller, so each one keeps its own frame in stack traces and profilers.
        /// This overload differs from the one above only by the int Address, and overload
        /// resolution picks it whenever a second argument is given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string[] RemoveFF(string[] ls_line, int Address)
        {
            return null;
        }
        
        /// <summary>
        /// The two start indices are uint, so a negative int index can only be passed with an
        /// explicit cast, and that cast turns -1 into 4294967295.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] CopyArray(byte[] SourcArray, byte[] TagerArray, uint SourceStartIndex, uint TagerStartIndex)
        {
            // Returns null for any input, including when both arrays are supplied. Neither
            // SourcArray nor TagerArray is modified.
            return null;
        }

        /// <summary>
        /// 返回以页为单位的数据
        /// </summary>
        /// <param name="FileNames"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage[] GetFilePage(string FileNames)
        {
            // The string overload and the string[] overload both accept a null literal, so
            // GetFilePage(null) fails to compile as ambiguous. A typed null such as (string)null
            // picks one of them. This overload answers null for any path.
            return null;
        }
        /// <summary>
        /// Takes lines rather than a path and gives back an array of pages.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage[] GetFilePage_SCRCNHTC(string[] File)
        {
            // Null for any lines, so the caller has no array Length to read.
            return null;
        }
        /// <summary>
        /// 返回以页为单位的数据
        /// </summary>
        /// <param name="FileNames"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage[] GetFilePage(string[] ls_line)
        {
            // Like the path overload, this string[] overload returns null. Neither form yields
            // pages that a caller can iterate without a null check.
            return null;
        }
        /// <summary>
        /// 返回以页为单位的数据
        /// </summary>
        /// <param name="FileNames"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage GetFilePagehh(string[] ls_line)
        {
            // Returns a single FilePage, unlike the array-returning GetFilePage overloads.
            // FilePage is a class, so the null here is also its default value.
            return null;
        }
        /// <summary>
        /// GetFilePageHex comes in three overloads that differ in parameter count. Lines alone give
        /// a FilePage[], lines plus an int give one FilePage, and lines plus two uint values give
        /// raw bytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage[] GetFilePageHex(string[] ls_line)
        {
            return null;
        }
        /// <summary>
        /// A call such as GetFilePageHex(lines, 0x8000, 16) reaches this overload because it is the
        /// only three-argument candidate, and non-negative int constants convert to uint
        /// implicitly. A negative constant will not compile here, and an int variable needs an
        /// explicit cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] GetFilePageHex(string[] ls_line, uint StartAddress, uint Len)
        {
            // Null regardless of StartAddress and Len, Len 0 included.
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHexAMT190712(string[] ls_line)
        {
            // Null for any lines, an empty array included, so the page's Data, Size and Address
            // cannot be read from the result.
            return null;
        }
        /// <summary>
        /// AMT的Hex解析
        /// </summary>
        /// <param name="ls_line"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHexAMT2(string[] ls_line)
        {
            // Same parameter list and return type as GetFilePageHexAMT and
            // GetFilePageHexAMT190712, so the three can replace one another by name alone; each
            // returns null.
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHexAMT(string[] ls_line)
        {
            // Returns null whatever the lines hold.
            return null;
        }
        /// <summary>
        /// num and discontinueline come by value. The callee could still change the array's
        /// contents, but this method leaves them as given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage[] GetFilePageHexAMTCS_20160411(string[] ls_line, int num, int[] discontinueline)
        {
            // Null for any num, including 0 or a negative count, and for a null discontinueline.
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHexAMTCS(string[] ls_line)
        {
            // Returns null for any lines.
            return null;
        }

        /// <summary>
        /// The isCode overload of GetFilePageHex. Any int is accepted, negative values included,
        /// and the answer is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHex(string[] ls_line,int isCode)
        {
            return null;
        }

        /// <summary>
        /// Same parameter list as GetFilePageHex(string[], int), so moving a caller between the two
        /// needs only the name changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHexV300(string[] ls_line, int isCode)    
        {
            // Null for every isCode value.
            return null;
        }
        /// <summary>
        /// 将BIN文件转换为S19文件格式
        /// </summary>
        /// <param name="ls_line"></param>
        /// <param name="Address"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string[] BinToS19(byte[] ls_line, int Address)
        {
            // Address is a signed int, so addresses from 0x80000000 upward must be passed as
            // negative ints or through an unchecked cast. The result is null whatever bytes are
            // passed.
            return null;
       }
        /// <summary>
        /// Six parameters, three of them ref: per, ecode and packagegetinto76times.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_Ixdalin_CodeAndData(string[] PFileName,ref int per,DiagnosticClient uds,ref ErrorCode ecode,int type, ref string packagegetinto76times)
        {
            // The return is 0, 操作成功, for every type value. All three ref arguments come back as
            // they were passed.
            return new ErrorCode();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_Ixdalin_CodeAndDataV300(string[] PFileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode, int type, ref string packagegetinto76times)
        {
            // Same parameter list as WriteECU_Ixdalin_CodeAndData and the same result: 0, with
            // every ref argument untouched.
            return new ErrorCode();
        }
        /// <summary>
        /// EOL数据写入
        /// </summary>
        /// <param name="Num">读取的数据区号,0表示所有数据</param>
        /// <param name="uds"></param>
        /// <param name="Value"></param>
        /// <param name="pg"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode EOL_Read(byte Num, DiagnosticClient uds, ref EolData[] Value, ref int pg)
        {
            // Value and pg are ref, so the caller must pass variables that are already assigned.
            // Value keeps its old array (or null) and pg keeps its count, and the result is 操作成功
            // for any Num, 0 included.
            return new ErrorCode();
        }
        /// <summary>
        /// vw11 eol read operate write read 
        /// </summary>
        /// <param name="uds"></param>
        /// <param name="uds3"></param>
        /// <param name="Value"></param>
        /// <param name="pg"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode CymeRioReadAddress(DiagnosticClient uds, UdsTester uds3, ref EolData[] Value, ref int pg)
        {
            // Takes both a DiagnosticClient and a UdsTester. The result is 操作成功, with Value and pg
            // left as passed.
            return new ErrorCode();
        }
        /// <summary>
        /// Value is a ref byte[] here, unlike the EolData[] of the other EOL readers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode EOL_ReadALL(byte Num, DiagnosticClient uds, ref byte[] Value)
        {
            // A null byte array passed in comes back null, and the result code is still 操作成功.
            return new ErrorCode();
        }

        /// <summary>
        /// EOL_Write2, EOL_Write and EOL_WriteTest share one parameter list, so a caller can switch
        /// among them by name alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode EOL_Write2(byte Num, DiagnosticClient uds, ref EolData[] Value, ref int pg)
        {
            // Returns 操作成功 with Value and pg as passed, for any Num.
            return new ErrorCode();
        }

        /// <summary>
        /// EOL数据写入
        /// </summary>
        /// <param name="Num">写入的区号最大为255（理论没有问题）</param>
        /// <param name="uds"></param>
        /// <param name="Value">要写入的EOL数组文件</param>
        /// <param name="pg">写入的进度</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode EOL_Write(byte Num, DiagnosticClient uds, ref EolData[] Value, ref int pg)
        {
            // Same result as EOL_Write2: 0, with the ref arguments unchanged.
            return new ErrorCode();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode EOL_WriteTest(byte Num, DiagnosticClient uds, ref EolData[] Value, ref int pg)
        {
            // Returns 操作成功, and the ref arguments are left alone.
            return new ErrorCode();
        }

        /// <summary>
        /// 型式认证：内网和私网的问题
        /// </summary>
        /// <param name="ls_line"></param>
        /// <param name="per"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] Getbuffers2(int ls_DataAddress, int EndDataaddress, FilePage[] project)
        {
            // Both addresses are signed ints. If ls_DataAddress is above EndDataaddress, or the
            // project array is empty or null, the answer is the same null as for any other input.
            return null;
        }

        /// <summary>
        /// DCU操作
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteDCU_WDH(ref int per, string  PFileName,ref ErrorCode ecode, DiagnosticClient uds)
        {
            // per and ecode come before the file name here, unlike most writers in this class
            // where the file comes first, so arguments must follow this order. The return is 操作成功.
            return new ErrorCode();
        }
        /// <summary>
        /// DCU操作
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteDCU_WDH_NetDownload(ref int per, string[] PFile, ref ErrorCode ecode, DiagnosticClient uds)
        {
            // A null PFile array is accepted, and the result is still 操作成功 with per and ecode
            // unchanged.
            return new ErrorCode();
        }
        /// <summary>
        /// 获取buffers的数据
        /// </summary>
        /// <param name="ls_line"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage Getbuffers(int ls_DataAddress, int EndDataaddress, FilePage[] project)
        {
            // Same inputs as Getbuffers2, but returns a single FilePage; null for any range.
            return null;
        }
        /// <summary>
        /// CBCU3操作
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="per"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode FlashCBCU3(string FileName, ref int per, ref byte blockindex, ref string addr,DiagnosticClient uds)
        {
            // blockindex is a ref byte here, while WriteCBCU3_File takes a ref int, so one
            // variable cannot be passed to both without a conversion. blockindex and addr come
            // back unchanged, and the result is 0.
            return new ErrorCode();
        }

        /// <summary>
        /// 写BCU的参数AA800002 跟新部分数据  powerlift on off
        /// </summary>
        /// <param name="FileName">包含文件名、地址、大小的信息</param>
        /// <param name="per">进度</param>
        /// <param name="ecode">操作状态返回</param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteCBCU3_File(VCUFileInfo FileName, ref int per, DiagnosticClient uds, bool IsBin, ref int blockindex)
        {
            // This writer has no ref ErrorCode and reports only through its return value, which is
            // 0. IsBin is not read, and blockindex is left as passed.
            return new ErrorCode();
        }
        /// <summary>
        /// FlashCBCU1
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="per"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode FlashCBCU1(string FileName, ref int per, ref byte blockindex, ref string addr, DiagnosticClient uds)
        {
            // Same parameter list as FlashCBCU3, including the ref byte blockindex and the ref
            // string addr, and the same result.
            return new ErrorCode();
        }
        /// <summary>
        /// FlashCBCU1
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="per"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteCBCU1_File(VCUFileInfo FileName, ref int per, DiagnosticClient uds, bool IsBin, ref int blockindex)
        {
            // Mirrors the parameters of WriteCBCU3_File. Returns 0 and leaves per and blockindex
            // unchanged.
            return new ErrorCode();
        }

        /// <summary>
        /// 获取行数据
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string[] GetListLine(string file)
        {
            // Private, so only members of Flash can call it. It returns null for any file
            // argument, whether the file exists or not.
            return null;
        }

        /// <summary>
        /// Its only output besides the returned buffer is the ref uint address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] GetBufferCBCU(string Filename, ref uint address)
        {
            // address comes back unchanged, so a caller reading it after the call sees its own
            // value. The buffer returned is null.
            return null;
        }

        /// <summary>
        /// 写DENSO控制器
        /// </summary>
        /// <param name="sob_line">SBL0文件路径</param>
        /// <param name="per">进度</param>
        /// <param name="blockindex">包索引</param>
        /// <param name="addr">地址</param>
        /// <param name="uds"></param>
        /// <param name="ecode">返回操作状态</param>
        /// <param name="sbl_line">SBL1文件路径</param>
        /// <returns>bool 是否操作成功</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_Denso_CodeAndData(string[] sob_line, ref int per, ref int blockindex, ref string addr, DiagnosticClient uds, ref ErrorCode ecode, string[] sbl_line)
        {
            // Three ref parameters (per, blockindex, addr) plus ecode. None of them is altered,
            // and the result is 操作成功 whatever the two line arrays hold.
            return new ErrorCode();
        }

        /// <summary>
        /// The end bound is a uint like the start, so the comparison between them stays unsigned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage[] GetSobPage(string[] ls_line, uint StartAddree, uint EndAddress)
        {   
            // Null for any range, including a range where StartAddree equals EndAddress.
            return null;        
        }


        /// <summary>
        /// 可以写VCU2与VCU3的方法,AMT刷写，NC文件都是HEX格式，数据的写入方式与Wyh基本一致。
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteAMT2(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // WriteAMT, WriteAMT2, WriteAMTCS and WriteAMTCS2 share one parameter list, so a
            // caller can choose among them through a single custom delegate type; Func cannot
            // carry ref parameters. Each of them returns 操作成功.
            return new ErrorCode();
        }
        /// <summary>
        /// 羚羊
        /// </summary>
        /// <param name="ls_line"></param>
        /// <param name="per"></param>
        /// <param name="pg"></param>
        /// <param name="uds"></param>
        /// <param name="ecode"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteAMTCS2(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Result 0 for any ls_line, an empty array included. per and ecode are left as passed.
            return new ErrorCode();
        }
        /// <summary>
        /// 星瑞变速箱,
        /// FlashType为3的时，不在直接写STH文件，而是在调用WriteAMT前设好标志位准备写STA_STH，并且写完一个671addrsize的大包后，不挂起延时，而是直接进行下一个大包写入STA_STHfolder的数据.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteAMT(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Returns 0 regardless of the lines.
            return new ErrorCode();
        }
        /// <summary>
        /// 羚羊
        /// </summary>
        /// <param name="ls_line"></param>
        /// <param name="per"></param>
        /// <param name="pg"></param>
        /// <param name="uds"></param>
        /// <param name="ecode"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteAMTCS(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Same result as the other three AMT writers: 0, with the ref arguments untouched.
            return new ErrorCode();
        }

        /// <summary>
        /// 大陆发动机
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_Contiental_CodeAndData(string PFileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode, int type)
        {
            // type is an int that is not read here. The result is 操作成功 for any value.
            return new ErrorCode();
        }
        ///  <summary>
        /// 大陆发动机
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_Contiental_CodeAndDataMC(string[] ls_line, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode)
        {
            // Takes an EcuDiagnostics alongside the DiagnosticClient; either may be null. The
            // answer is 0.
            return new ErrorCode();
        }
        /// <summary>
        /// FilePage S19
        /// </summary>
        /// <param name="ls_line"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage GetFilePageWiseMC(string[] ls_line, int code)
        {
            // Returns null for any code value.
            return null;
        }

        /// <summary>
        /// 国产共轨泵
        /// </summary>
        /// <param name="PFileName"></param>
        /// <param name="per"></param>
        /// <param name="uds"></param>
        /// <param name="ecode"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_Contiental_CodeAndData_HCR_A(string PFileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode, int type)
        {
            // Same parameters as WriteECU_Contiental_CodeAndData, so callers can swap the two by
            // name; the result is 0.
            return new ErrorCode();
        }
        /// <summary>
        /// A third member with the same five-parameter shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_Contiental_CodeAndData2(string PFileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode, int type)
        {
            // Returns 0 for every type value.
            return new ErrorCode();
        }
        /// <summary>
        /// 将控制器的内容上传存储到UploadSaveFileName路径中
        /// </summary>
        /// <param name="per"></param>
        /// <param name="type"></param>
        /// <param name="uds"></param>
        /// <param name="UploadSaveFileName">读取下来的数据存放的路径</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode IxdalinUpload(ref int per, int type, DiagnosticClient uds, string UploadSaveFileName)
        {
            // No file is opened or created at UploadSaveFileName by this call, so nothing appears
            // at that path when it returns. The result is 操作成功 and per is unchanged.
            return new ErrorCode();
        }
        /// <summary>
        /// 读取下行VCU及229的APP或者boot
        /// </summary>
        /// <param name="per"></param>
        /// <param name="type"></param>
        /// <param name="uds"></param>
        /// <param name="UploadSaveFileName">存储升级内容的路径</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode VCUUpload(ref int per, int type, DiagnosticClient uds, string UploadSaveFileName)
        {
            // Same shape as IxdalinUpload: per by ref, type, uds and a save path. Nothing is
            // written to the path, and 0 comes back.
            return new ErrorCode();
        }
        /// <summary>
        /// 辅控上传	portal C7
        /// </summary>
        /// <param name="per"></param>
        /// <param name="ms"></param>
        /// <param name="uds"></param>
        /// <param name="UploadSaveFileName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode Upload_CBCU3(ref int per, FilePage ms, DiagnosticClient uds, string UploadSaveFileName)
        {
            // ms is a class instance, so a callee could change its properties. This method leaves
            // them as they are and returns 0.
            return new ErrorCode();
        }
        /// <summary>
        /// Private and void. It writes nothing to DfWrite and neither flushes nor closes it, so the
        /// caller keeps ownership of the StreamWriter and must dispose of it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MakeS19File(FilePage ms, StreamWriter DfWrite)
        {
        }

        /// <summary>
        /// GPS操作
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteGPS_WDH(ref int per, string  PFileName, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Here the file name comes after per and before uds. The result is 0, and ecode is
            // unchanged.
            return new ErrorCode();
        }
        /// <summary>
        /// BBM操作
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteBBM_WDH(ref int per, string PFileName, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Same parameter order and same result as WriteGPS_WDH.
            return new ErrorCode();
        }

        /// <summary>
        /// BCU操作
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="per"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteBCU_Flash(string FileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // FileName is a plain string here, whereas WriteBCU_File takes a VCUFileInfo. Either
            // call returns 0.
            return new ErrorCode();
        }
        /// <summary>
        /// 写VCU,文件的整体读取了肯能慢
        /// </summary>
        /// <param name="FileNames">包含文件名、地址、大小的信息</param>
        /// <param name="per">进度</param>
        /// <param name="ecode">操作状态返回</param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteBCU_File(VCUFileInfo FileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Returns 操作成功 for any VCUFileInfo, null included.
            return new ErrorCode();
        }

        /// <summary>
        /// 写TNNC控制器
        /// </summary>
        /// <param name="sob_line">SBL0文件路径</param>
        /// <param name="per">进度</param>
        /// <param name="blockindex">包索引</param>
        /// <param name="addr">地址</param>
        /// <param name="uds"></param>
        /// <param name="ecode">返回操作状态</param>
        /// <param name="sbl_line">SBL1文件路径</param>
        /// <returns>bool 是否操作成功</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteDCU_TNNC_CodeAndData(string[] sob_line, ref int per, ref int blockindex, ref string addr, DiagnosticClient uds, ref ErrorCode ecode, string[] sbl_line)
        {
            // The same seven parameters as WriteECU_Denso_CodeAndData. Nothing is altered, and the
            // result is 0.
            return new ErrorCode();
        }
        /// <summary>
        /// 写TNNC控制器
        /// </summary>
        /// <param name="FileName">SBL0文件路径</param>
        /// <param name="per">进度</param>
        /// <param name="uds"></param>
        /// <param name="ecode">返回操作状态</param>
        /// <returns>bool 是否操作成功</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteDCU_TNNC_CodeAndData70(string FileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode, int type)
        {
            // type is not read here; every value gives 操作成功.
            return new ErrorCode();
        }

        /// <summary>
        /// 国六柴油机
        /// </summary>
        /// <param name="FlsashDriverPFileName"></param>
        /// <param name="per"></param>
        /// <param name="uds"></param>
        /// <param name="ecode"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ErrorCode TNNC_CodeAndData70FlashDriver(string FlsashDriverPFileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // default(ErrorCode) and new ErrorCode() are the same zero value, 操作成功. This private
            // helper gives that value for any driver file name.
            return default(ErrorCode);
        }

        #region C7主控写方法
        /// <summary>
        /// C7 dcu flash
        /// </summary>
        /// <param name="pro"></param>
        /// <param name="appPath"></param>
        /// <param name="per"></param>
        /// <param name="uds"></param>
        /// <param name="ecode"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int WriteC7_DCU_Flash(bool left, byte[] pro, string appPath, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Returns an int 0 rather than an ErrorCode. pro may be null and appPath need not
            // exist; the answer is the same, and per and ecode are unchanged.
            return 0;
        }
        /// <summary>
        /// C7 dcu version
        /// </summary>
        /// <param name="left"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int WriteC7_DCU_Version(bool left)
        {
            // left is not read; true and false both give 0.
            return 0;
        }
        /// <summary>
        /// C7 DCU read data
        /// </summary>
        /// <param name="arrData"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int Read_C7_DCU_Parameter(bool left, out byte[] readdata)
        {
            // An out parameter must be assigned before the method returns, so readdata always
            // comes back as a fresh 100-byte array of zeros, never null, whatever left is.
            readdata = new byte[100];
            return 0;
        }
        /// <summary>
        /// C7 dcu write data
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int Set_C7_DCU_Parameter(bool left)
        {
            // Returns 0 for both values of left.
            return 0;
        }
        /// <summary>
        /// set_c7 dcu parameter send and accept
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int WriteC7_DCU_Parameter_send_accept_1(bool left)
        {
            // The two send_accept variants take only left, and each gives 0.
            return 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int WriteC7_DCU_Parameter_send_accept(bool left)
        {
            // Same answer as the _1 variant: 0.
            return 0;
        }
        /// <summary>
        /// Routine
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int WriteC7_DCU_Rdm(byte lor)
        {
            // lor is a byte, so values from 0 to 255 are accepted without a cast. The result is 0.
            return 0;
        }
        /// <summary>
        /// 写入DATA
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int WriteC7_DCU_unit(byte[] data)
        {
            // data may be null or empty; the result is 0 either way.
            return 0;
        }
        /// <summary>
        /// 写DATA
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int WriteC7_DCU_unit_1(byte[] data, out byte[] para)
        {
            // para is out, so it is always assigned: a new two-byte array of zeros. data is not
            // read.
            para = new byte[2];
            // Still returns 0, so the caller gets both the zero result and the zeroed para.
            return 0;
        }
        /// <summary>
        /// END
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int WriteC7_DCU_End(byte lor)
        {
            // Returns 0 for every lor.
            return 0;
        }
        #endregion

        /// <summary>
        /// SAC的刷写 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteSAC_Flash(string FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode)
        {
            // default(ErrorCode) is 0, 操作成功, the same value that the writers returning new
            // ErrorCode() give, so a caller can test all of them against one constant.
            return default(ErrorCode);
        }
        /// <summary>
        /// 文件的整体读取了肯能慢
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteSAC_File(VCUFileInfo FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode)
        {
            // Returns 0 for any VCUFileInfo. Both diagnostic objects may be null.
            return default(ErrorCode);
        }


        /// <summary>
        /// 新BCU的刷写 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteNanoBCU_Flash(string FileName, string rt_version, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode)
        {
            // rt_version comes second, after FileName. Both strings may be null, and the result is
            // 0.
            return default(ErrorCode);
        }
        /// <summary>
        /// Private, so an unqualified Sleep(n) anywhere in Flash binds to this method and not to
        /// System.Threading.Thread.Sleep. The body is empty, so it returns at once for any p,
        /// negative values included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Sleep(int p)
        {       
        }
        /// <summary>
        /// 文件的整体读取了肯能慢
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteNanoBCU_File(VCUFileInfo FileName, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode, string rt_version)
        {
            // rt_version is the last parameter here but the second one in WriteNanoBCU_Flash, so
            // positional calls must follow each signature.
            return default(ErrorCode);
        }
        /// <summary>
        /// 将S19格式文件转化为FlashPage结构体数组
        /// </summary>
        /// <param name="ls_line"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage GetFilePageS19_standard(string[] ls_line)
        {
            // FilePage is a class, so default(FilePage) is null. A caller must test for null
            // before reading Data or Address.
            return default(FilePage);
        }
        /// <summary>
        /// 主控2.0刷写
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteBCM_Flash(string FileName, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode, int ECUtype)
        {
            // ECUtype is an int that does not change the answer, which is 操作成功.
            return default(ErrorCode);
        }
        /// <summary>
        /// 主控2.0读写
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteBCM_File(string[] ls_line, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode)
        {
            // Returns 0 for any lines, with per and ecode left unchanged.
            return default(ErrorCode);
        }
     
        /// <summary>
        /// 带大包传输的BCU刷写
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteNewBCU_Flash(string FileName, string rt_version, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode)
        {
            // Same parameters and order as WriteNanoBCU_Flash. The result is 0.
            return default(ErrorCode);
        }
        /// <summary>
        /// 文件的整体读取了肯能慢
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteNewBCU_File(VCUFileInfo FileName, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode)
        {
            // Unlike WriteNanoBCU_File, this one takes no rt_version. It returns 0.
            return default(ErrorCode);
        }
        /// <summary>
        /// 能源
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteEnergyVCU_Flash(string FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode)
        {
            // Returns 0 for any FileName.
            return default(ErrorCode);
        }
        /// <summary>
        /// Identical parameter list to WriteEnergyVCU_Flash.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteEnergyVCU_File(string FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode)
        {
            // The same zero result.
            return default(ErrorCode);
        }
        /// <summary>
        /// VCU ALM
        /// </summary>
        /// <param name="ls_line"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage GetFilePageVCUFlash(string[] ls_line)
        {
            // Null for any lines.
            return default(FilePage);
        }
        /// <summary>
        /// Returns an array of pages where GetFilePageVCUFlash returns one page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage[] GetFilePage_NewEnergy(string[] ls_line)
        {
            // Null, so the caller's foreach must be guarded against null.
            return null;
        }
        /// <summary>
        /// VCU APP
        /// </summary>
        /// <param name="ls_line"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage GetFilePageVCUApp(string[] ls_line, int icode)
        {
            // Null for every icode.
            return default(FilePage);
        }
        /// <summary>
        /// 能源
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteEnergyMCU_Flash(string FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode, bool flag_oilair)
        {
            // flag_oilair does not change the result: both true and false give 操作成功.
            return default(ErrorCode);
        }
        /// <summary>
        /// Same parameters as WriteEnergyMCU_Flash, flag included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteEnergyMCU_File(string FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode, bool flag_oilair)
        {
            // Returns 0.
            return default(ErrorCode);
        }
        /// <summary>
        /// 能源
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteEnergyTCU_Flash(string FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode)
        {
            // The TCU entry points (_Flash, _OldFlash, _File, _File_old) all take the same five
            // parameters.
            return default(ErrorCode);
        }
        /// <summary>
        /// A member with the same signature as WriteEnergyTCU_Flash.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteEnergyTCU_OldFlash(string FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode)
        {
            // Returns 0.
            return default(ErrorCode);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteEnergyTCU_File(string FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode)
        {
            // Returns 0 for any file, missing files included.
            return default(ErrorCode);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteEnergyTCU_File_old(string FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode)
        {
            // Same zero result as the other TCU members.
            return default(ErrorCode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteEnergyVTCU_Flash(string FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode)
        {
            // Returns 操作成功 with per and ecode as passed.
            return default(ErrorCode);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteEnergyVTCU_File(string FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode)
        {
            // Returns 0.
            return default(ErrorCode);
        }

       

        /// <summary>
        /// VCU HEX FILE ANALYSIS
        /// </summary>
        /// <param name="ls_line"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage[] HexAnalysis_NewEnergy(string[] ls_line)
        {           
            // Null for any lines, an empty array included.
            return null;
        }

        /// <summary>
        /// Private. Its result is a list of line groups.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<string[]> DividHexLines(string[] ls_line)
        {
            // Null rather than an empty list, so Count and foreach need a null test first.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private FilePage[] HexAnalysis_NewEnergy_RemoveEmptyLine(string[] ls_line)
        {
            // Private and null for any input.
            return null;
        }

        


        /// <summary>
        /// PDU刷写
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteEnergyPDU_Flash(string FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode)
        {
            // Returns 0; per is unchanged.
            return default(ErrorCode);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteEnergyPDU_File(string FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode)
        {
            // Same five parameters as WriteEnergyPDU_Flash, and the same result.
            return default(ErrorCode);
        }

        /// <summary>
        /// TFT刷写
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteTFT_Flash(string FileName, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode,byte mfy)
        {
            // mfy is a byte that does not change the result, which is 操作成功.
            return default(ErrorCode);
        }
        /// <summary>
        /// fld is an extra byte array compared with WriteTFT_Flash.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode PWriteTFT_Flash(string FileName, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode, byte mfy, byte[] fld)
        {
            // Returns 0 whether fld is null, empty or filled.
            return default(ErrorCode);
        }
        /// <summary>
        /// TFT文件写入
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteTFT_File(VCUFileInfo FileName, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode, byte manufactory, int pfv)
        {
            // The parameter manufactory hides the static Flash.manufactory throughout this method.
            // pfv is an int that is not read, and the result is 0.
            return default(ErrorCode);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteTFTS_TYW(string FileName, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode, byte mfy)
        {
            // Returns 0 for any FileName and mfy.
            return default(ErrorCode);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteTFT_TYW(VCUFileInfo FileName, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode, byte manufactory)
        {
            // The parameter manufactory hides the static field of that name here as well. Returns
            // 0.
            return default(ErrorCode);
        }
        /// <summary>
        /// 写新型博世控制器
        /// </summary>
        /// <param name="sob_line">SBL0文件路径</param>
        /// <param name="per">进度</param>
        /// <param name="blockindex">包索引</param>
        /// <param name="addr">地址</param>
        /// <param name="uds"></param>
        /// <param name="ecode">返回操作状态</param>
        /// <param name="sbl_line">SBL1文件路径</param>
        /// <returns>bool 是否操作成功</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_Ixdalin_NG_CodeAndData(string[] PFileName, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode, int type)
        {
            // Returns 操作成功 for every type. Neither uds nor uds3 is touched.
            return new ErrorCode();
        }
        /// <summary>
        /// 获取以页为单元的文件
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage Ixdalin_NGGetFilePageHex(string[] ls_line, int isCode)
        {
            // Null for any isCode.
            return default(FilePage);
        }
        /// <summary>
        /// 获取以页为单元的文件-镇江的
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage Ixdalin_NGGetFilePageHex1(string[] ls_line, int isCode)
        {
            // Same signature as Ixdalin_NGGetFilePageHex, so the two can be exchanged by name.
            // Returns null.
            return default(FilePage);
        }
        /// <summary>
        /// EOL数据写入
        /// </summary>
        /// <param name="Num">读取的数据区号,0表示所有数据</param>
        /// <param name="uds"></param>
        /// <param name="Value"></param>
        /// <param name="pg"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode Ixdalin_NG_EOL_Read(byte Num, DiagnosticClient uds, UdsTester uds3, ref EolData[] Value, ref int pg)
        {
            // Value and pg come back as passed, and the result is 0.
            return default(ErrorCode);
        }
        /// <summary>
        /// EOL数据读取
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode Ixdalin_NGEOL_Read(byte Num, DiagnosticClient uds, UdsTester uds3, ref EolData[] Value, ref int pg)
        {
            // Same parameter list as Ixdalin_NG_EOL_Read.
            return default(ErrorCode);
        }

        /// <summary>
        /// EOL数据写入
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode Ixdalin_NGEOL_Write(byte Num, DiagnosticClient uds, UdsTester uds3, ref EolData[] Value, ref int pg)
        {
            // Returns 0 with Value and pg unchanged, for any Num.
            return new ErrorCode();
        }


        /// <summary>
        /// 写新型博世控制器TMS
        /// </summary>
        /// <param name="sob_line">SBL0文件路径</param>
        /// <param name="per">进度</param>
        /// <param name="blockindex">包索引</param>
        /// <param name="addr">地址</param>
        /// <param name="uds"></param>
        /// <param name="ecode">返回操作状态</param>
        /// <param name="sbl_line">SBL1文件路径</param>
        /// <returns>bool 是否操作成功</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_Ixdalin_TMS_CodeAndData(string[] PFileName, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode, int type, TMS_SP.TMS_SP_UDS udsTMS)
        {
            // udsTMS is an extra protocol object beside uds and uds3. Any of the three may be
            // null, and the result is 0.
            return new ErrorCode();
        }
        /// <summary>
        /// 获取以页为单元的文件
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage Ixdalin_TMSGetFilePageHex1(string[] ls_line, int isCode)
        {
            // Null for every isCode.
            return default(FilePage);
        }
        
  
  
        /// <summary>
        /// 国内的文件的写入方式，不同部位使用不同的
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <param name="uds3"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteHMK(string FileName, ref int per, ref ErrorCode ecode, DiagnosticClient uds, UdsTester uds3)
        {
            // Returns 0, with ecode, per and both diagnostic objects left as passed.
            return new ErrorCode();
        }

        /// <summary>
        /// 写VCU,文件的整体读取了肯能慢
        /// </summary>
        /// <param name="FileNames">包含文件名、地址、大小的信息</param>
        /// <param name="per">进度</param>
        /// <param name="ecode">操作状态返回</param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteHMK_File(VCUFileInfo FileName, ref int per, DiagnosticClient uds, bool IsBin, ref ErrorCode ecode,UdsTester uds3)
        {
            // IsBin is not read; 0 is returned either way.
            return new ErrorCode();
        }

        /// <summary>
        /// 写新型博世控制器-外面21和22用
        /// </summary>
        /// <param name="sob_line">SBL0文件路径</param>
        /// <param name="per">进度</param>
        /// <param name="blockindex">包索引</param>
        /// <param name="addr">地址</param>
        /// <param name="uds"></param>
        /// <param name="ecode">返回操作状态</param>
        /// <param name="sbl_line">SBL1文件路径</param>
        /// <returns>bool 是否操作成功</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_Ixdalin_CodeAndData_E6(string[] PFileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode, int type, ref string packagegetinto76times)
        {
            // Same parameter list as WriteECU_Ixdalin_CodeAndData. Returns 0, and
            // packagegetinto76times is unchanged.
            return new ErrorCode();
        }

        /// <summary>
        /// 写新型博世控制器-华东
        /// </summary>
        /// <param name="sob_line">SBL0文件路径</param>
        /// <param name="per">进度</param>
        /// <param name="blockindex">包索引</param>
        /// <param name="addr">地址</param>
        /// <param name="uds"></param>
        /// <param name="ecode">返回操作状态</param>
        /// <param name="sbl_line">SBL1文件路径</param>
        /// <returns>bool 是否操作成功</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_Ixdalin_CodeAndData_E6_680CB(string[] PFileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode, int type, ref string packagegetinto76times, IxdalinE6PFileWirte.FlashComponent ftp)
        {
            // ftp adds a FlashComponent argument to the E6 parameter list. Returns 0 for any value
            // of it.
            return new ErrorCode();
        }
        /// <summary>
        /// 写新型博世控制器-华东-619
        /// </summary>
        /// <param name="sob_line">SBL0文件路径</param>
        /// <param name="per">进度</param>
        /// <param name="blockindex">包索引</param>
        /// <param name="addr">地址</param>
        /// <param name="uds"></param>
        /// <param name="ecode">返回操作状态</param>
        /// <param name="sbl_line">SBL1文件路径</param>
        /// <returns>bool 是否操作成功</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_Ixdalin_CodeAndData_E6_619(string[] PFileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode, int type, ref string packagegetinto76times, IxdalinE6PFileWirte.FlashComponent ftp)
        {
            // Same parameter list as the 680CB variant, so a caller can switch between them by
            // name.
            return new ErrorCode();
        }
        /// <summary>
        /// 获取以页为单元的文件 非南京大陆 -华东
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHexE6(string[] ls_line, int isCode)
        {
            // Null for every isCode.
            return default(FilePage);
        }
        
        /// <summary>
        /// 获取以页为单元的文件 非南京大陆 -华东-619
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHexE6_620Add(string[] ls_line, int isCode)
        {
            // Returns null.
            return default(FilePage);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHexE6_620(string[] ls_line, int isCode)
        {
            // The same signature as the Add variant above, and the same null.
            return default(FilePage);
        }
        /// <summary>
        /// 获取以页为单元的文件 非南京大陆 -华东-679
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHexE6_680(string[] ls_line, int isCode)
        {
            // Null for any lines.
            return default(FilePage);
        }
        /// <summary>
        /// 写新型博世控制器-外面021用
        /// </summary>
        /// <param name="sob_line">SBL0文件路径</param>
        /// <param name="per">进度</param>
        /// <param name="blockindex">包索引</param>
        /// <param name="addr">地址</param>
        /// <param name="uds"></param>
        /// <param name="ecode">返回操作状态</param>
        /// <param name="sbl_line">SBL1文件路径</param>
        /// <returns>bool 是否操作成功</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_Ixdalin_CodeAndData_E6_619_zero(string[] PFileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode, int type, ref string packagegetinto76times)
        {
            // Same parameters as WriteECU_Ixdalin_CodeAndData_E6, without an ftp. Returns 0.
            return new ErrorCode();
        }
        /// <summary>
        /// 获取以页为单元的文件 非南京大陆 -外面021用
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHexE6_619(string[] ls_line, int isCode)
        {
            // Returns null.
            return default(FilePage);
        }
        /// <summary>
        /// EOL数据写入
        /// </summary>
        /// <param name="Num">读取的数据区号,0表示所有数据</param>
        /// <param name="uds"></param>
        /// <param name="Value"></param>
        /// <param name="pg"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode EOL_Read_E6(byte Num, DiagnosticClient uds, ref EolData[] Value, ref int pg)
        {
            // Returns 0 with Value and pg untouched.
            return default(ErrorCode);
        }
        /// <summary>
        /// EOL数据写入
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode EOL_Write_E6(byte Num, DiagnosticClient uds, ref EolData[] Value, ref int pg)
        {
            // Returns 0 for every Num.
            return new ErrorCode();
        }

        /// <summary>
        /// EOL数据写入
        /// 
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode EOL_Write_E6W(byte Num, DiagnosticClient uds, ref EolData[] Value, ref int pg,string softver)
        {
            // softver adds a string to the EOL_Write parameter list and does not change the
            // result, which is 0.
            return new ErrorCode();
        }
        /// <summary>
        /// EOL数据写入DCM-WAICI
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode EOL_WriteDCM_E6(byte Num, DiagnosticClient uds, ref EolData[] Value, ref int pg)
        {
            // default(ErrorCode) equals 操作成功, so this result matches the other EOL writers.
            return default(ErrorCode);
        }
        /// <summary>
        /// EOL数据写入DCM-WAICI
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteDCM_E6(byte Num, DiagnosticClient uds, ref EolData[] Value, ref int pg)
        {
            // Same parameters as EOL_WriteDCM_E6. Returns 0.
            return default(ErrorCode);
        }

        #region FST HSQ

        /// <summary>
        /// The only writer in its region, and it takes no type argument, unlike the E6 writers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_FST_HSQ_CodeAndData_619(string[] PFileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode, ref string packagegetinto76times)
        {
            // Returns 0 and leaves packagegetinto76times as passed.
            return new ErrorCode();
        }
        /// <summary>
        /// 获取以页为单元的文件 695_HSQ_FST 695_HSQ
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHexFST(string[] ls_line)
        {
            // Null for any lines.
            return default(FilePage);
        }
        #endregion 
        /// <summary>
        /// 写新型大陆控制器-ACU
        /// </summary>
        /// <param name="sob_line">SBL0文件路径</param>
        /// <param name="per">进度</param>
        /// <param name="blockindex">包索引</param>
        /// <param name="addr">地址</param>
        /// <param name="uds"></param>
        /// <param name="ecode">返回操作状态</param>
        /// <param name="sbl_line">SBL1文件路径</param>
        /// <returns>bool 是否操作成功</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteACU_TNNC_CodeAndData70(string FileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode, int type)
        {
            // Returns 0 for every type.
            return new ErrorCode();

        }
        /// <summary>
        /// 将一个32位16进制转为4个字节
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] GetByteArray(string s)
        {
            // Returns null for any s, null or empty included.
            return null;
        }

        #region ECI的刷写相关
        //升级前的数字签名
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError DigitalSignature_ECI(int SleepTime, byte[] crc, DiagnosticClient uds)
        {
            // SleepTime is an int and crc may be null; the result is a newly constructed
            // DiagnosticClient.ResponseError.
            return new DiagnosticClient.ResponseError();
        }
        /// <summary>
        /// Static, so it is called as Flash.ReadEmbeddedFile without an instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ReadEmbeddedFile(string fileName)
        {
            // default(string) is null, so a caller that parses or concatenates the result must
            // handle null.
            return default(string);
        }
        /// <summary>
        /// Static and keyed by a resource file name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] GetEmbeddedRsaPubKeySha256Fingerprint(string pemResourceFileName)
        {
            // Returns null rather than an array, so Length and indexing need a null test first.
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError EControls_SecurityAccess(byte sty, DiagnosticClient uds)
        {
            // sty is a byte; any value gives a newly constructed ResponseError.
            return new DiagnosticClient.ResponseError();
        }
        //启动ECI功能
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError ECIEM(DiagnosticClient uds)
        {
            // Returns a newly constructed ResponseError; uds may be null.
            return new DiagnosticClient.ResponseError();
        }
        /// <summary>
        /// 9058 ECI写
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_ECI_CodeAndData(string[] PFileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode, int type, ref string packagegetinto76times)
        {
            // Returns 0 for every type, with packagegetinto76times unchanged.
            return new ErrorCode();
        }

        #endregion

        #region 内网直接读取分区刷写
        /// <summary>
        /// 
        /// </summary>
        /// <param name="file"></param>
        /// <param name="res"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteQMK_File_onInternet(string[] FileContent, ref int per, DiagnosticClient uds, ref ErrorCode ecode, UdsTester uds3)
        {
            // FileContent is the file's lines, already read. Returns 0.
            return new ErrorCode();
        }
        /// <summary>
        /// 群众TBM BOOT刷写
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteQMK(string FileName, ref int per, ref ErrorCode ecode, DiagnosticClient uds, UdsTester uds3)
        {
            // Same parameter order as WriteHMK: FileName, per, ecode, uds, uds3. Returns 0.
            return new ErrorCode();
        }
        /// <summary>
        /// 写VCU,文件的整体读取了肯能慢
        /// </summary>
        /// <param name="FileNames">包含文件名、地址、大小的信息</param>
        /// <param name="per">进度</param>
        /// <param name="ecode">操作状态返回</param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteQMK_File(VCUFileInfo FileName, ref int per, DiagnosticClient uds, bool IsBin, ref ErrorCode ecode, UdsTester uds3)
        {
            // Same parameter list as WriteHMK_File. IsBin is not read.
            return new ErrorCode();
        }
         
        /// <summary>
        /// 群众B样车BOOT刷写
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteQMKB_Flash(string FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode)
        {
            // Returns 0 with per and ecode as passed.
            return new ErrorCode();
        }

        /// <summary>
        /// 群众B样车BOOT刷写
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="per"></param>
        /// <param name="uds"></param>
        /// <param name="ecode"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteQMKB_File(string FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode)
        {
            // Same five parameters as WriteQMKB_Flash.
            return new ErrorCode();
        }

        /// <summary>
        /// S19文件解析方法,一个文件中可能存在多端代码
        /// </summary>
        /// <param name="ls_line"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage[] GetFilePage_B(string[] ls_line)
        {
            // Returns null for any lines, empty included.
            return null;
        }
        /// <summary>
        /// Here ecode comes before the diagnostic objects, so positional calls must follow this
        /// order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteQMKC_Flash(string FileName, ref int per,ref ErrorCode ecode,DiagnosticClient uds, EcuDiagnostics uds2, UdsTester uds3)
        {
            // Returns 0.
            return new ErrorCode();
        }

        /// <summary>
        /// F171刷写方案
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteQMKC_File(VCUFileInfo FileName, ref int per, ref ErrorCode ecode, DiagnosticClient uds, EcuDiagnostics uds2, UdsTester uds3)
        {
            // Same order as WriteQMKC_Flash, but the file comes as a VCUFileInfo. Returns 0.
            return new ErrorCode();
        }


        #endregion
        #region 群众车型刷写
        /// <summary>
        /// 读取下来的文件只要是按照地址和长度的顺序解析文件，与Hex解析文件的差别是s19文件存储的数据会在长度和数据之间加了一个空格，但是有的文件没有加，因此在解析的时候进行判断
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteHMK_File_onInternet(string[] FileContent, ref int per, DiagnosticClient uds, ref ErrorCode ecode, UdsTester uds3)
        {
            // Returns 0 for any FileContent, including an array with no lines.
            return new ErrorCode();
        }
        /// <summary>
        /// 群众车型BOOT刷写
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteHMKB_Flash(string FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode)
        {
            // Returns 0.
            return new ErrorCode();
        }
        /// <summary>
        /// C款680国三双燃料Cummins ISG发动机程序刷写
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteCMCS_Flash(string FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode)
        {
            // Returns 0 for any FileName.
            return new ErrorCode();
        }
        /// <summary>
        /// 群众车型BOOT刷写
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="per"></param>
        /// <param name="uds"></param>
        /// <param name="ecode"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteHMKB_File(string FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode)
        {
            // Same parameters as WriteHMKB_Flash, and the same zero result.
            return new ErrorCode();
        }
        #endregion

        #region 国产长安车型刷写
        /// <summary>
        /// 读取下来的文件只要是按照地址和长度的顺序解析文件，与Hex解析文件的差别是s19文件存储的数据会在长度和数据之间加了一个空格，但是有的文件没有加，因此在解析的时候进行判断
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteGCMK_File_onInternet(string[] FileContent, ref int per, DiagnosticClient uds, ref ErrorCode ecode, UdsTester uds3)
        {
            // Returns 0 with per and ecode unchanged.
            return new ErrorCode();
        }
        /// <summary>
        /// 国产长安车型刷写
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteGCMK(string FileName, ref int per, ref ErrorCode ecode, DiagnosticClient uds, UdsTester uds3)
        {
            // Same parameter order as WriteHMK and WriteQMK. Returns 0.
            return new ErrorCode();
        }
        /// <summary>
        /// 写VCU,文件的整体读取了肯能慢
        /// </summary>
        /// <param name="FileNames">包含文件名、地址、大小的信息</param>
        /// <param name="per">进度</param>
        /// <param name="ecode">操作状态返回</param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteGCMK_File(VCUFileInfo FileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode, UdsTester uds3)
        {
            // Unlike WriteHMK_File, there is no IsBin parameter. Returns 0.
            return new ErrorCode();
        }
        /// <summary>
        /// Same five parameters as WriteHMKB_Flash.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteGCMKB_Flash(string FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode)
        {
            // Returns 0.
            return new ErrorCode();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteGCMKB_File(string FileName, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref ErrorCode ecode)
        {
            // Returns 0 for any FileName.
            return new ErrorCode();
        }
        #endregion

        #region 群众B样车刷写
        #region 群众松江KBZK车型总成区分
        /// <summary>
        /// 将ls_line转换为以页为单位的buffer，方便刷写
        /// </summary>
        /// <param name="ls_line"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private FilePage[] Dividepage(string[] stringlines)
        {
            // Private. Returns null for any lines.
            return null;
        }
        #endregion
        /// <summary>
        /// 写ZF控制器
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteZFGB(string FileName, ref int per, ref ErrorCode ecode, DiagnosticClient uds)
        {
            // Returns 0, and ecode keeps its incoming value.
            return new ErrorCode();
        }
        /// <summary>
        /// 写VCU,文件的整体读取了肯能慢
        /// </summary>
        /// <param name="FileNames">包含文件名、地址、大小的信息</param>
        /// <param name="per">进度</param>
        /// <param name="ecode">操作状态返回</param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteZF_File(string FileName, ref int per, DiagnosticClient uds, bool IsBin, ref ErrorCode ecode)
        {
            // FileName is a string here, not a VCUFileInfo. IsBin is not read, and the result is
            // 0.
            return new ErrorCode();
        }

        #endregion
        #region 汉德EDC系列发动机刷写
        /// <summary>
        /// 潍柴8-16-13车型派修读取安全访问区域,成功时返回700,第一个数为$10对应的第一个字节（仅仅上下线是$02）,第二个数为$28对应的当前标定类型,第三个数为$2E对应的DID,第四个数是被读取的控制系统Configcode数据
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WeiChai_Write(DiagnosticClient uds, UdsTester uds3, ref EolData[] Value, ref int pg, string ECUtype)
        {
            // ECUtype is a string; null or any text gives 0, with Value and pg unchanged.
            return new ErrorCode();
        }
        /// <summary>
        /// 读取安全访问区域,成功时返回700,第一个数为$10对应的第一个字节（仅仅上下线是$02）,第二个数为$28对应的当前标定类型,第三个数为$2E对应的DID,第四个数是被读取的控制系统Configcode数据
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WeiChaiEDC17Write(DiagnosticClient uds, UdsTester uds3, ref EolData[] Value, ref int pg)
        {
            // Returns 0 with Value and pg as passed.
            return new ErrorCode();
        }
        /// <summary>
        /// R16-17 ECU写入，返回上线次数或者包序号
        /// </summary>
        /// <param name="uds"></param>
        /// <param name="uds3"></param>
        /// <param name="Value"></param>
        /// <param name="pg"></param>
        /// <param name="ECUtype"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WeiChai_WriteWP1213(DiagnosticClient uds, UdsTester uds3, ref EolData[] Value, ref int pg, string ECUtype)
        {
            // Same parameters as WeiChai_Write. Returns 0.
            return new ErrorCode();
        }
        /// <summary>
        /// 16-11写入,返回上线次数或者包序号
        /// </summary>
        /// <param name="uds"></param>
        /// <param name="uds3"></param>
        /// <param name="Value"></param>
        /// <param name="pg"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WeiChai_Write11(DiagnosticClient uds, UdsTester uds3, ref EolData[] Value, ref int pg)
        {
            // No ECUtype parameter here. Returns 0.
            return new ErrorCode();
        }

        /// <summary>
        /// 13-6J写入
        /// </summary>
        /// <param name="uds"></param>
        /// <param name="uds3"></param>
        /// <param name="Value"></param>
        /// <param name="pg"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WeiChai13_Write(DiagnosticClient uds, UdsTester uds3, ref EolData[] Value, ref int pg, string ECUType)
        {
            // ECUType (capital T) is the last parameter and is not read. Returns 0.
            return new ErrorCode();
        }
        #endregion 
          #region 群众科力车型变速箱刷写

        /// <summary>
        /// 群众科力变速箱刷写
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteZKMK(string FileName, ref int per, ref ErrorCode ecode, DiagnosticClient uds, UdsTester uds3)
        {
            // Returns 0 with every ref argument unchanged.
            return new ErrorCode();
        }
        #endregion

        /// <summary>
        /// The file is a string name and IsBin is a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteNMK_File(string FileName, ref int per, DiagnosticClient uds, bool IsBin, ref ErrorCode ecode, UdsTester uds3)
        {
            // Returns 0 for both values of IsBin.
            return new ErrorCode();
        }

        /// <summary>
        /// uds is an EcuDiagnostics here, not a DiagnosticClient, so a DiagnosticClient variable
        /// cannot be passed in that position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_LANNEFENNewEnergy_CodeAndData(string[] PFileName, ref int per, EcuDiagnostics uds, ref ErrorCode ecode, int type, ref string packagegetinto76times)
        {
            // Returns 0 and leaves packagegetinto76times unchanged.
            return new ErrorCode();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHex_LANNEFENNewEnergy(string[] ls_line, int isCode)
        {
            // Null for every isCode.
            return default(FilePage);
        }

        /// <summary>
        /// Returns an array of pages, unlike the single-page S19 readers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage[] GetFilePageHex_S19(string[] ls_line)
        {
            // Null for any lines.
            return null;
        }

        /// <summary>
        /// WriteHRCS, WriteHRDC and their _2, _2_1 and _2_2 variants share one parameter list with
        /// the AMT writers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteHRCS(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Returns 0.
            return new ErrorCode();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteHRDC(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Returns 0 for any lines.
            return new ErrorCode();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteHRCS2(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Returns 0.
            return new ErrorCode();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteHRDC2(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Returns 0, with per and ecode unchanged.
            return new ErrorCode();
        }
        /// <summary>
        /// Private void helpers taking the bus as UDS1; they return at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sendDATA1(DiagnosticClient UDS1)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sendDATA2(DiagnosticClient UDS1)
        {
        }
        /// <summary>
        /// Private, with no parameters and no return value; the session helpers below have the same
        /// shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void session021001()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void session021002()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void session0210022()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sessionADS()
        {
        }
        /// <summary>
        /// Single page from S19 lines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage GetFilePageS19HR(string[] ls_line)
        {
            // Null for any lines.
            return default(FilePage);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage GetFilePageS19HRDC(string[] ls_line)
        {
            // Returns null.
            return default(FilePage);
        }
        /// <summary>
        /// Same four-parameter shape as the AMT writers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteES(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Returns 0.
            return new ErrorCode();
        }
        /// <summary>
        /// Private void; it returns at once for any UDS1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sendDATA0ES(DiagnosticClient UDS1)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sendDATA1ES(DiagnosticClient UDS1)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sessionES()
        {
        }
        /// <summary>
        /// Same shape as WriteES.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteHRAEB(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Returns 0.
            return new ErrorCode();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteHRDC2_1(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Returns 0.
            return new ErrorCode();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteHRCS2_1(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Returns 0.
            return new ErrorCode();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteHRCS2_2(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Returns 0 for any lines.
            return new ErrorCode();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage GetFilePageS19HR2_1(string[] ls_line)
        {
            // Null.
            return default(FilePage);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage GetFilePageS19HRAEB(string[] ls_line)
        {
            // Null for any lines.
            return default(FilePage);
        }

        /// <summary>
        /// mfy sits before ecode here, while WriteTFT_Flash puts it last, so positional calls
        /// differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteACM_Flash(string FileName, ref int per, DiagnosticClient uds, UdsTester uds3, byte mfy, ref ErrorCode ecode)
        {
            // Returns 0.
            return default(ErrorCode);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteACM_File(VCUFileInfo FileName, ref int per, DiagnosticClient uds, UdsTester uds3, byte mfy, ref ErrorCode ecode, int pfvflag)
        {
            // pfvflag is an int that is not read. Returns 0.
            return default(ErrorCode);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteGATEWAY_Flash(string FileName, string rt_version, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode)
        {
            // Returns 0 for any rt_version.
            return default(ErrorCode);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteGATEWAY_File(VCUFileInfo FileName, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode)
        {
            // Returns 0.
            return default(ErrorCode);
        }
        /// <summary>
        /// Same signature as WriteGATEWAY_Flash.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteGATEWAY_Flash2(string FileName, string rt_version, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode)
        {
            // Returns 0.
            return default(ErrorCode);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteGATEWAY_File2(VCUFileInfo FileName, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode)
        {
            // Same zero result as WriteGATEWAY_File.
            return default(ErrorCode);
        }

                #region 群众车型刷写
        /// <summary>
        /// 读取安全访问区域,成功时返回700,第一个数为$10对应的第一个字节（仅仅上下线是$02）,第二个数为$28对应的当前标定类型,第三个数为$2E对应的DID,第四个数是被读取的控制系统Configcode数据
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode EOL_WriteV400(byte Num, DiagnosticClient uds, ref EolData[] Value, ref int pg)
        {
            // Returns 0 for every Num, with Value and pg unchanged.
            return new ErrorCode();
        }
        #region 商用车项目刷写
        /// <summary>
        /// 添加CAB_E6刷写方法
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_Sinotruk_CodeAndData_E6(string[] PFileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode, int type, ref string packagegetinto76times)
        {
            // Returns 0 for every type value.
            return new ErrorCode();
        }
        /// <summary>
        /// 添加CCU_E6刷写方法
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteCCU_Sinotruk_CodeAndData_E6(string[] PFileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode, int type, ref string packagegetinto76times)
        {
            // Same parameter list as the CAB writer above. Returns 0.
            return new ErrorCode();
        }
        /// <summary>
        /// 添加SCR_E6刷写方法
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteSCR_Sinotruk_CodeAndData_E6(string[] PFileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode, int type, ref string packagegetinto76times)
        {
            // Returns 0 with packagegetinto76times unchanged.
            return new ErrorCode();
        }
        #endregion

        #endregion

        #region 复兴外汇电磁阀流量特性
        /// <summary>
        /// 复兴外汇电磁阀流量特性
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteWYHDCS(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // default(ErrorCode) is 0, 操作成功.
            return default(ErrorCode);
        }
        /// <summary>
        /// 复兴外汇电磁阀流量特性
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteLANNOTIX(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Same parameters as WriteWYHDCS. Returns 0.
            return default(ErrorCode);
        }
        #endregion


        #region ADCU,注意这个方法，小总成的流程里面使用

        /// <summary>
        /// adcu
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteADCUNew(string FileName, ref int per, ref ErrorCode ecode, DiagnosticClient uds)
        {
            // Returns 0; ecode keeps its incoming value.
            return default(ErrorCode);
        }
        /// <summary>
        /// adcu
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteADCU(string FileName, ref int per, ref ErrorCode ecode, DiagnosticClient uds)
        {
            // Same parameter order as WriteADCUNew. Returns 0.
            return default(ErrorCode);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHexADCU(string[] ls_line, int isCode)
        {
            // Null for every isCode.
            return default(FilePage);
        }
        #endregion


        /// <summary>
        /// ZF GearBox Flash
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteZF_GearBox(string[] PFileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode, int type)
        {
            // type is not read. Returns 0.
            return new ErrorCode();
        }

        /// <summary>
        /// The ZF GearBox Get FilePage
        /// </summary>
        /// <param name="ls_line">The ls<see cref="string[]"/></param>
        /// <param name="isCode">The isCode<see cref="int"/></param>
        /// <returns>The <see cref="FilePage"/></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHexZF_AMT(string[] ls_line, int isCode)
        {
            // Null for any lines and isCode.
            return default(FilePage);
        }

        #region NanoBCU ZZ
        /// <summary>
        /// NanoBCUzzApp
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteNanoBCUzzApp(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Returns 0 for any lines.
            return new ErrorCode();
        }
        /// <summary>
        /// NanoBCUzzApp
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteNanoBCUzzAppTEST(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Same parameters as WriteNanoBCUzzApp. Returns 0.
            return new ErrorCode();
        }
        /// <summary>
        /// NanoBCUzzBoot
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteNanoBCUzzBoot(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Returns 0.
            return new ErrorCode();
        }
        /// <summary>
        /// NanoBCUzz
        /// </summary>
        /// <param name="ls_line"></param>
        /// <param name="isCode"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage GetFilePageNanoBCUzz(string[] ls_line, int isCode)
        {
            // Null for every isCode.
            return default(FilePage);
        }

        /// <summary>
        /// NanoBCUzz
        /// </summary>
        /// <param name="ls_line"></param>
        /// <param name="isCode"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage GetFilePageNanoBCUzz2(string[] ls_line)
        {
            // Same reader without isCode. Returns null.
            return default(FilePage);
        }
        #endregion

        #region HHBCM-2.0-app
        /// <summary>
        /// HHBCM-2.0-app-升级
        /// </summary>
        /// <param name="ls_line"></param>
        /// <param name="per"></param>
        /// <param name="uds"></param>
        /// <param name="uds3"></param>
        /// <param name="ecode"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteHHBCMAppFlash(string[] ls_line, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode)
        {
            // Returns 0; both uds and uds3 may be null.
            return new ErrorCode();
        }
        /// <summary>
        /// HHBCM-2.0-app
        /// </summary>
        /// <param name="ls_line"></param>
        /// <param name="isCode"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage GetFilePageNewBCUApp(string[] ls_line)
        {
            // Null for any lines.
            return default(FilePage);
        }
        /// <summary>
        /// HHBCM-2.0-新升级
        /// </summary>
        /// <param name="ls_line"></param>
        /// <param name="isCode"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage GetFilePageNewBCUFlash(string[] ls_line)
        {
            // Returns null.
            return default(FilePage);
        }
        #endregion

        #region 大陆发动机VP30试验项目
        /// <summary>
        /// 10-B-总成
        /// </summary>
        /// <param name="PFileName"></param>
        /// <param name="per"></param>
        /// <param name="uds"></param>
        /// <param name="ecode"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_Contiental_CodeAndData10B(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode, double flashtype)
        {
            // flashtype is a double here, unlike the int type of the other writers, so an int
            // argument converts implicitly. The result is 0.
            return new ErrorCode();
        }
        /// <summary>
        /// 10-B-Data
        /// </summary>
        /// <param name="PFileName"></param>
        /// <param name="per"></param>
        /// <param name="uds"></param>
        /// <param name="ecode"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_Contiental_Data10B(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Returns 0 for any lines.
            return new ErrorCode();
        }
        /// <summary>
        /// 10-B-key
        /// </summary>
        /// <param name="PFileName"></param>
        /// <param name="per"></param>
        /// <param name="uds"></param>
        /// <param name="ecode"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_Contiental_Key10B(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Returns 0.
            return new ErrorCode();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="ls_line"></param>
        /// <param name="isCode"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHexWise10b(string[] ls_line, int isCode)
        {
            // Null for every isCode.
            return default(FilePage);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="ls_line"></param>
        /// <param name="isCode"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHexWise10bkey(string[] ls_line, int isCode)
        {
            // Returns null.
            return default(FilePage);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="ls_line"></param>
        /// <param name="isCode"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHexWise10bnew(string[] ls_line, int isCode)
        {
            // Returns null.
            return default(FilePage);
        }
        /// <summary>
        /// 返回以页为单位的数据
        /// </summary>
        /// <param name="FileNames"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage GetFilePageWise10B(string[] ls_line, int code)
        {
            // Null for every code value.
            return default(FilePage);
        }
        /// <summary>
        /// EOL数据读取
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode EOL_Read_E6_10b(byte Num, DiagnosticClient uds, UdsTester uds3, ref EolData[] Value, ref int pg)
        {
            // Returns 0 with Value and pg unchanged.
            return default(ErrorCode);
        }

        /// <summary>
        /// EOL数据写入
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode EOL_Write_E6_10B(byte Num, DiagnosticClient uds, UdsTester uds3, ref EolData[] Value, ref int pg)
        {
            // Returns 0.
            return new ErrorCode();
        }

        /// <summary>
        /// EOL数据写入
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode EOL_Write_E6_10B_20231223(byte Num, DiagnosticClient uds, UdsTester uds3, ref EolData[] Value, ref int pg)
        {
            // Same signature as EOL_Write_E6_10B. Returns 0.
            return new ErrorCode();
        }
        #endregion

        #region 2022-01 30	010158
        /// <summary>
        /// 获取PEPS的HEX文件的flash
        /// </summary>
        /// <param name="ls_line"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHexPEPSFLASH(string[] ls_line)
        {
            // Null for any lines.
            return default(FilePage);
        }
        /// <summary>
        /// 获取APP的HEX
        /// </summary>
        /// <param name="ls_line"></param>
        /// <param name="isCode"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHexPEPSAPP(string[] ls_line, int isCode)
        {
            // Null for every isCode.
            return default(FilePage);
        }
        /// <summary>
        /// 获取KDS的HEX型
        /// </summary>
        /// <param name="ls_line"></param>
        /// <param name="isCode"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHexPEPSKDS(string[] ls_line)
        {
            // Returns null.
            return default(FilePage);
        }
        /// <summary>
        /// PEPS-APP刷写
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WritePEPS_AppFlash(string FileName, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode)
        {
            // Returns 0, with per and ecode as passed.
            return default(ErrorCode);
        }
        /// <summary>
        /// WriteHTYB_AppFlash has two overloads: this five-parameter one and a six-parameter one
        /// with a byte mfy before ecode. Argument count alone picks between them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteHTYB_AppFlash(string FileName, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode)
        {
            // Returns 0.
            return default(ErrorCode);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode Write945_File(VCUFileInfo FileName, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode)
        {
            // Returns 0 for any VCUFileInfo.
            return default(ErrorCode);
        }
        /// <summary>
        /// 赫塔药丸app与boot
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="per"></param>
        /// <param name="uds"></param>
        /// <param name="ecode"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteHTYB_File(VCUFileInfo FileName, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode)
        {
            // The five-parameter WriteHTYB_File overload. The other overload adds mfy and pfv.
            return default(ErrorCode);
        }
        /// <summary>
        /// 赫塔TFT刷写
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteHTYB_AppFlash(string FileName, ref int per, DiagnosticClient uds, UdsTester uds3, byte mfy, ref ErrorCode ecode)
        {
            // The overload carrying mfy. Returns 0 for any mfy value.
            return default(ErrorCode);
        }
        /// <summary>
        /// 赫塔BCU刷写
        /// </summary>
        /// <param name="FileNames"></param>
        /// <param name="per"></param>
        /// <param name="uds"></param>
        /// <param name="uds3"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteHTYB_File(VCUFileInfo FileName, ref int per, DiagnosticClient uds, UdsTester uds3, byte mfy, ref ErrorCode ecode, int pfv)
        {
            // pfv is not read. Returns 0.
            return default(ErrorCode);
        }

        #region April 2022 0413060
        /// <summary>
        /// 汽签APP
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteYBApp(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Returns 0 for any lines.
            return new ErrorCode();
        }

        /// <summary>
        /// 汽签boot
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteYBBoot(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {
            // Same parameters as WriteYBApp. Returns 0.
            return new ErrorCode();
        }
        /// <summary>
        /// Static, so it can be called without a Flash instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] bytetoascii_translatebyte(byte[] bt)
        {
            // Null for any bt, null included.
            return null;
        }


        #endregion
        #region (1108-Pickup-A)刷写
        /// <summary>
        /// 纬湃DCU&amp;APP&amp;Boot，根据传进来的文本名判断DCU型号执行的相关方法
        /// </summary>
        /// <param name="filename">The filename<see cref="string"/></param>
        /// <param name="per">The per<see cref="int"/></param>
        /// <param name="uds">The uds<see cref="DiagnosticClient"/></param>
        /// <param name="ecode">The ecode<see cref="ErrorCode"/></param>
        /// <returns>The <see cref="ErrorCode"/></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteGateway_PickupApp(string filename, ref int per, DiagnosticClient uds, ref ErrorCode ecode)
        {

            // Returns 0 for any filename.
            return new ErrorCode();
        }
        /// <summary>
        /// The ZF GearBox Get FilePage
        /// </summary>
        /// <param name="ls_line">The ls<see cref="string[]"/></param>
        /// <returns>The <see cref="FilePage"/></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage GetFilePageGateway(string[] ls_line)
        {
            // Null for any lines.
            return default(FilePage);
        }
        /// <summary>
        /// ESP”SEED&amp;KEY”刷写
        /// </summary>
        /// <param name="filename">The filename<see cref="string"/></param>
        /// <param name="per">The per<see cref="int"/></param>
        /// <param name="uds">The uds<see cref="DiagnosticClient"/></param>
        /// <param name="ecode">The ecode<see cref="ErrorCode"/></param>
        /// <param name="IDphysical">The IDphysical<see cref="byte[]"/></param>
        /// <param name="IDfunction">The IDfunction<see cref="byte[]"/></param>
        /// <param name="xorbytes">The xorbytes<see cref="byte[]"/></param>
        /// <param name="carversion">The carversion<see cref="string"/></param>
        /// <returns>The <see cref="ErrorCode"/></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteESP_PickupApp(string filename, ref int per, DiagnosticClient uds, ref ErrorCode ecode, byte[] IDphysical, byte[] IDfunction, byte[] xorbytes, string carversion)
        {

            // The three byte arrays and carversion may each be null; the result is 0.
            return new ErrorCode();
        }
        #endregion
        /// <summary>
        /// Write_IntegratedAMT
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode Write_IntegratedAMT(string[] PFileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode, int FlashType)
        {
            // FlashType is an int that is not read. Returns 0.
            return new ErrorCode();
        }

        /// <summary>
        /// GetFilePageHexIN_AMT
        /// </summary>
        /// <param name="ls_line"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage GetFilePageHexIN_AMT(string[] ls_line)
        {
            // Null for any lines.
            return default(FilePage);
        }

        /// <summary>
        /// Write_FSTAMT
        /// </summary>
        /// <param name="PFileName"></param>
        /// <param name="per"></param>
        /// <param name="udsb"></param>
        /// <param name="ecode"></param>
        /// <param name="FlashType"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode Write_FSTAMT(string[] PFileName, ref int per, UDSBase udsb, ref ErrorCode ecode, int FlashType)
        {
            // Takes a UDSBase instead of a DiagnosticClient. Returns 0.
            return new ErrorCode();
        }
        /// <summary>
        /// WriteKNORRABSFlash
        /// </summary>
        /// <param name="PFileName"></param>
        /// <param name="per"></param>
        /// <param name="uds"></param>
        /// <param name="uds3"></param>
        /// <param name="ecode"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteKNORRABSFlash(string[] ls_line, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode)
        {
            // Returns 0 with per and ecode unchanged.
            return new ErrorCode();
        }

        /// <summary>
        /// WriteKNORRESPFlash
        /// </summary>
        /// <param name="PFileName"></param>
        /// <param name="per"></param>
        /// <param name="uds"></param>
        /// <param name="uds3"></param>
        /// <param name="ecode"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteKNORRESPFlash(string[] ls_line, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode)
        {
            // Same parameters as WriteKNORRABSFlash. Returns 0.
            return new ErrorCode();
        }

        /// <summary>
        /// GetFilePageKNORRABSFlash
        /// </summary>
        /// <param name="ls_line"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage GetFilePageKNORRABSFlash(string[] ls_line)
        {
            // Null for any lines.
            return default(FilePage);
        }

        /// <summary>
        /// GetFilePageKNORRESPFlash
        /// </summary>
        /// <param name="ls_line"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilePage GetFilePageKNORRESPFlash(string[] ls_line)
        {
            // Returns null.
            return default(FilePage);
        }

        /// <summary>
        /// WriteKNORRECASFlash
        /// </summary>
        /// <param name="ls_line"></param>
        /// <param name="per"></param>
        /// <param name="uds"></param>
        /// <param name="ecode"></param>
        /// <param name="PName"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode WriteKNORRECASFlash(string[] ls_line, ref int per, DiagnosticClient uds, ref ErrorCode ecode, string PName)
        {
            // PName may be null. Returns 0.
            return new ErrorCode();
        }

        /// <summary>
        /// GetFilePageKBECASFlash
        /// </summary>
        /// <param name="ls_line"></param>
        /// <param name="fps"></param>
        /// <param name="bzf"></param>
        /// <param name="PName"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError GetFilePageKBECASFlash(string[] ls_line, ref FilePage[] fps, int bzf, string PName)
        {
            // fps is ref and comes back unchanged, so whatever array the caller held stays there.
            // The result is a newly constructed ResponseError.
            return new DiagnosticClient.ResponseError();
        }

        #endregion
        #region 刷写失败处理方法（合并文件，去掉重复数据，排序）


        /// <summary>
        /// Parses lines of the form "address byte byte ..." into HexFileAnalysis records. If
        /// mergecontinueparts is "true", it then hands the first record to mergehexnodeaddition.
        /// For the line "8000 12 255" it produces address "8000", data {12, 255} and length 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Gethexdata(string[] hexfile, out List<HexFileAnalysis> hfa, string mergecontinueparts)
        {
            // Wraps the single input array in a list so that the loop below treats it as a batch;
            // with one entry, the loop runs exactly once.
            List<string[]> hexfiles = new List<string[]>();
            // Shared by all parallel workers, so Add is done under a lock; List<T> is not safe for
            // concurrent writes.
            List<HexFileAnalysis> results = new List<HexFileAnalysis>();

            hexfiles.Add(hexfile);

            foreach (string[] ls_line in hexfiles)
            {
                // Lines run on thread-pool workers in no fixed order, so results holds the records
                // in completion order, not file order. An exception in any worker surfaces from
                // Parallel.ForEach as an AggregateException.
                Parallel.ForEach(ls_line, (ss) =>
                {
                    // Splits on single spaces, so two spaces in a row give an empty token, which
                    // byte.Parse below rejects with a FormatException.
                    string[] data = ss.Split(' ');
                    // A blank line splits to one empty token, and a line holding only an address
                    // gives one token. Both are skipped because they carry no data bytes.
                    if (data.Length <= 1)
                        return;
                    // Only '\r' is trimmed, so a line that kept its \r\n ending still yields a
                    // clean address. The address stays text and is not validated.
                    string hexaddress = data[0].Trim(new char[1] { '\r' });
                    // One byte for each token after the address: "8000 12 255" gives a two-byte
                    // array.
                    byte[] bytedata = new byte[data.Length - 1];
                    for (int j = 0; j < bytedata.Length; j++)
                    {
                        // NumberStyles.Integer reads decimal digits with an optional sign and
                        // surrounding white space. So "255" becomes 0xFF, "256" throws
                        // OverflowException, and hex text such as "1A" throws FormatException. The
                        // trim strips a '\r' left on the last token.
                        bytedata[j] = byte.Parse(data[j + 1].Trim(new char[1] { '\r' }), System.Globalization.NumberStyles.Integer);
                    }
                    // length is copied from bytedata.Length when the record is built; nothing
                    // keeps the two in step if data is replaced later.
                    HexFileAnalysis result = new HexFileAnalysis { address = hexaddress, data = bytedata, length = bytedata.Length };
                    // Without this lock, two workers adding at once could lose an entry or corrupt
                    // the list's internal array.
                    lock (results)
                    {
                        results.Add(result);
                    }
                });
            }
            // The out parameter receives the same list object that the workers filled.
            hfa = results;
            // Merging runs only when mergecontinueparts is exactly "true"; the comparison is
            // ordinal and case-sensitive, so "True" skips it. It also needs at least one parsed
            // record, which keeps hfa[0] from throwing on an empty list.
            if (mergecontinueparts == "true" && hfa.Count > 0)
            {
                // HexFileAnalysis is a struct, so hfa[0] yields a copy. The copy is passed by ref
                // and then stored back; without the write-back, any change made to it would be
                // lost.
                HexFileAnalysis first = hfa[0];
                // The index passed is 0, matching the element that is written back below.
                this.mergehexnodeaddition(hfa, ref first, 0, "");
                hfa[0] = first;
            }
        }
        /// <summary>
        /// Gethexdata hands it the list, a copy of the first record by ref, index 0 and a string
        /// argument. Any change made through destination reaches the list only because Gethexdata
        /// writes that copy back into hfa[0].
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mergehexnodeaddition(List<HexFileAnalysis> source, ref HexFileAnalysis destination, int desindex, string adds)
        {
        }
        #endregion


        /// <summary>
        /// MCU刷写方法
        /// </summary>
        /// <returns></returns>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteESP_PickupAppNC(string filename, ref int per, DiagnosticClient uds, ref ErrorCode ecode, byte[] IDphysical, byte[] IDfunction, byte[] xorbytes, string carversion)
        {
            // Same parameters as WriteESP_PickupApp. Returns 0.
            return new ErrorCode();
        }
        #region 13升级M148系列车型的(1114数据)干脆单独拆解方法
        /// <summary>
        /// fps is an array of FlashPageInfo supplied by the caller, together with acclevel and
        /// Security bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_WISE10A_CodeAndData(string[] PFileName, ref int per, MD1Demo.ReadHex.FlashPageInfo[] fps, DiagnosticClient uds, byte acclevel, byte Security, string softver)
        {

            // Returns 0 for any fps, null included.
            return new ErrorCode();
        }
        #endregion
        #region 下线刷写
        /// <summary>
        /// Static, so it is callable as Flash.Int32ToByte without an instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] Int32ToByte(UInt32 u)
        {
            // Null for every u.
            return null;
        }


        #endregion

        #region 13J

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SendDataGetBack(byte[] Sendatabuff, byte tag, DiagnosticClient uds)
        {
            // Returns int 0 for any buffer and tag.
            return 0;
        }
        #region 13J车形刷写
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError Wise13JRequestDownload(byte[] StartAddress, byte[] Size, ref byte[] ReturnByte, DiagnosticClient uds)
        {
            // ReturnByte is ref and is left as passed. The result is a newly constructed
            // ResponseError.
            return new DiagnosticClient.ResponseError();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError WISE_SecurityAccess(byte AccMode, string Basever, byte Securitytype, DiagnosticClient uds, string softver)
        {
            // Returns a newly constructed ResponseError for any AccMode, Basever or Securitytype.
            return new DiagnosticClient.ResponseError();
        }
        //13J安全解锁算法,轻型和重卡共用一套算法
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] GetWise13Key(byte[] s)
        {
            // Private. Returns null for any s.
            return null;
        }
        #endregion


        /// <summary>
        /// Does not read from client, which may be null or unconnected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] GetSocketData(Socket client)
        {
            // Returns null rather than an empty array.
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] getzhuanyiBS(byte[] b)
        {
            // Null for any b.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] ZQWL_Getbyte_ForStr(string a)
        {
            // Null for any a, including null.
            return null;
        }

        #endregion
        #region illness-0328新车型
        /// <summary>
        /// 上线,下线,标定文件全部用的此方法进行了简化
        /// </summary>
        /// <param name="per"></param>
        /// <param name="PFileName"></param>
        /// <param name="ecode"></param>
        /// <param name="uds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode WriteECU_Ixdalin_CodeAndData_E6_685(string[] PFileName, ref int per, DiagnosticClient uds, ref ErrorCode ecode, int type, ref string packagegetinto76times, IxdalinE6PFileWirte.FlashComponent ftp)
        {
            // Returns 0 for every type and ftp.
            return new ErrorCode();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool LXSession(byte type, DiagnosticClient uds)
        {
            // True for every type value, a null uds included.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ErrorCode EOL_Write_E6_685(byte Num, DiagnosticClient uds, ref EolData[] Value, ref int pg)
        {
            // Returns 0 with Value and pg unchanged.
            return new ErrorCode();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCode EOL_Read_E6_685(byte Num, DiagnosticClient uds, ref EolData[] Value, ref int pg)
        {
            // Same parameters as EOL_Write_E6_685. Returns 0.
            return new ErrorCode();
        }
        #endregion

        #region


        /// <summary>
        /// Void, and it returns at once for any buffer, sleep counts and RTMS value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VCUSendConsecutiveFrameHRNew(byte[] buffer, int sleeps30, double SendSleepTime, DiagnosticClient uds, int RTMS)
        {

        }

        #endregion

        /// <summary>
        /// 文件信息
        /// </summary>
        public class VCUFileInfo
        {
            /// <summary>
            /// FileType and FileName are free text and are not checked.
            /// </summary>
            public string FileType { get; set; }
            public string FileName { get; set; }
            /// <summary>
            /// Size and Address are uint, so a block can reach 4294967295 bytes and an address
            /// anywhere in the 32-bit range.
            /// </summary>
            public uint Size { get; set; }
            public uint Address { get; set; }

        }

        /// <summary>
        /// 以页为单位的文件信息
        /// </summary>
        public class FilePage
        {       
            /// <summary>
            /// A plain flag that defaults to false until it is set.
            /// </summary>
            public Boolean IsFF { get; set; }
            /// <summary>
            /// Data is a separate property from Size, so Data.Length and Size can differ; nothing
            /// in the class enforces that they match.
            /// </summary>
            public byte[] Data { get; set; }
            public uint Size { get; set; }
            public uint Address { get; set; }
            /// <summary>
            /// Set independently of Address and Size. GetCodeEndAddressOaf computes start + size as
            /// an exclusive end, which a caller can store here.
            /// </summary>
            public uint EndAddress { get; set; }
        }
        /// <summary>
        /// 操作状态
        /// </summary>
        public enum ErrorCode
        {
            /// <summary>
            /// The underlying type is int. new ErrorCode() and default(ErrorCode) are both 0, this
            /// member, so every method here that returns either value reports success. ToString
            /// gives the identifier itself, for example 操作成功.
            /// </summary>
            操作成功 = 0,
            /// <summary>
            /// Values are not in numeric order in the source: 16 sits before 1. Enum.GetValues
            /// returns members sorted by value, not in declaration order.
            /// </summary>
            正在刷写 = 16,
            /// <summary>
            /// 6 to 15 have no member, so (ErrorCode)6 is a legal value whose ToString is "6".
            /// </summary>
            擦除失败 = 1,
            校验码错误 = 2,
            请求下载失败 = 3,
            最后请求下载失败 = 4,
            校验失败 = 5,
            数据传输失败 = 17,
            安全认证错误 = 18,
            请求上传 = 20,
            请求传输 = 21,
            请求上传失败 = 22,
            请求传输失败 = 23,
            请求Upload失败 = 24,
            正在上传 = 25,
            传输退出失败 = 27,
            文件不存在 =28,
            /// <summary>
            /// 19 is declared after 28, so declaration order and numeric order diverge here as
            /// well.
            /// </summary>
            正在擦除 = 19,
            请求下载 =29,
            正在校验 =30,
            正在传输 =31,
            准备失败 = 32,
            正在安全认证 = 33,
            正在重启 =34,
             正在退出传输 =35,
            重启失败 = 36,

            //2016-04-09
            //double-check2精细化
            进入Session失败 = 26,
            /// <summary>
            /// 51 sits between 26 and 37. Members are unique by value, so each number maps to one
            /// name.
            /// </summary>
            未知原因失败 = 51,
            刷写BT失败X_1 = 37,
            刷写BT失败X_2 = 38, 
            配置参数失败X = 39, 
            刷写BT失败1_1 = 40, 
            刷写BT失败1_2 = 41, 
            配置参数失败1 = 42, 
            读取配置信息失败1 = 43, 
            版本一 = 44, 
            未知版本或读取版本失败 = 45, 
            请关闭EOL软件重试 = 46, 
            /// <summary>
            /// 47 and 48 follow 46 in sequence.
            /// </summary>
            操作成功版本一 = 47,
            操作成功版本二 = 48,

            /// <summary>
            /// 50 is declared before 49, which is placed further down.
            /// </summary>
            正在从服务器下载=50,

            //050221
            版本三=49,

            /// <summary>
            /// 52 follows 51, which was declared earlier among the failures.
            /// </summary>
            硬件与软件版本不一致=52,
            解压文件失败 = 53,
            /// <summary>
            /// 54 and 55 have no member.
            /// </summary>
            操作失败 = 56,

            //2019-10-14
            AMTFingerprints失败 = 57,
            /// <summary>
            /// 58 to 63 have no member.
            /// </summary>
            文件不存在或者网络错误 = 64,

            //2020-8-12
            等待 = 65,
            指纹认证失败 = 66,
            启动成功=67,
            静态标定成功_动态标定启动失败=68,
            安全认证成功=69,
            Routine失败=70,
            /// <summary>
            /// 71 ends the explicit run that starts at 65.
            /// </summary>
            传输成功=71,

            //2022
            维修模式失败=72,
            /// <summary>
            /// The P-file is written and the unit must be reset by hand (the YNG20 GCU-ZC writer).
            /// </summary>
            BGAacspEND = 73,

            // SProject (CANFlashPFile): a P file lacking a field; a software file missing after its download
            PFileError,
            /// <summary>
            /// Has no explicit value, so it takes the previous member's value plus one. BGAacspEND
            /// is 73, PFileError above is also implicit and becomes 74, and this member becomes 75,
            /// so it does not clash with TerminateByForce = 76.
            /// </summary>
            APIFailed,
            /// <summary>
            /// Explicit 76 follows the implicit 75 directly. A member added without a value after
            /// ChangeModeErr would become 80.
            /// </summary>
            TerminateByForce = 76,
            lowvoltageerr = 77,
            peakvoltageerr = 78,
            ChangeModeErr = 79,
        }
         /// <summary>
        /// EOL读取的结构体
        /// </summary>
        public class Eol_Arera
        {
            /// <summary>
            /// Plain settable uint properties. Nothing in the class requires EndAdd to be at or
            /// above StartAdd.
            /// </summary>
            public uint StartAdd { get; set; }
            public uint EndAdd { get; set; }
            public uint AreaNum { get; set; }
        }

        public class EolData
        {
            public string Name { get; set; }
            /// <summary>
            /// Both this class and Eol_Arera carry an AreaNum as uint.
            /// </summary>
            public uint AreaNum { get; set; }

            public uint Address { get; set; }
            /// <summary>
            /// DataLen is stored on its own, so it can differ from Value.Length; no code here
            /// compares them.
            /// </summary>
            public uint DataLen { get; set; }
            /// <summary>
            /// A reference to a byte array, so two EolData objects can share one buffer if they are
            /// given the same array.
            /// </summary>
            public byte[] Value { get; set; }
            /// <summary>
            /// The value as text (hex digits, or plain text that the writers turn into its
            /// character codes first).
            /// </summary>
            public string Data { get; set; }
        }

        /// <summary>
        /// 利用并行计算提高效率
        /// </summary>
        private class ParallelState
        {
            /// <summary>
            /// Public fields with no locking of their own. Code that shares one instance across
            /// threads must synchronise its updates, as Gethexdata does with lock for its list.
            /// </summary>
            public List<FilePage> LocalList1;
            public List<FilePage> LocalList2;
            /// <summary>
            /// ulong counters that start at 0.
            /// </summary>
            public ulong LocalCount1;
            public ulong LocalCount2;
        }

        #region 刷写失败处理方法（合并数据，去掉重复数据，排序）

        /// <summary>
        /// A struct, so any read from a List&lt;HexFileAnalysis&gt; yields a copy. Setting a
        /// property through the indexer, as in hfa[0].length = 3, does not compile; the element
        /// must be copied out, changed and stored back, as Gethexdata does.
        /// </summary>
        public struct HexFileAnalysis
        {
            /// <summary>
            /// 数据的地址
            /// </summary>
            public string address { get; set; }
            /// <summary>
            /// 数据
            /// </summary>
            public byte[] data { get; set; }
            /// <summary>
            /// 数据长度
            /// </summary>
            public int length { get; set; }
        }

        #endregion

        /// <summary>
        /// The local checksum of the first n bytes of the image this Flash holds, with its two
        /// extra sums (data, parameters). This class keeps no image (its file readers are empty),
        /// so the sums are 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public uint Get_CheckSum(int n, ref uint CheckSumExD, ref uint CheckSumExP)
        {
            // n is not read, so any value, including 0 or a negative one, gives the same result.
            // Both ref sums are overwritten with 0 before the return.
            CheckSumExD = 0;
            CheckSumExP = 0;
            return 0;
        }

        /// <summary>
        /// The end address of the code block of size bytes from start: the first address after it
        /// (start + size), where the next block of a chain begins.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetCodeEndAddressOaf(uint start, uint size, ref uint end)
        {
            // The exclusive end of the block: start 0x8000 with size 0x400 gives 0x8400. uint
            // arithmetic wraps in the default unchecked context, so start 0xFFFFFF00 with size
            // 0x200 gives 0x100.
            end = start + size;
        }

        /// <summary>
        /// Sets the station supply (volts) and its low limit. The station's power supply has no
        /// interface in this program, so the request goes to the main log.
        /// </summary>
        public void setvoltage(double voltage, double lowLimit)
        {
            // A new LogBll is made for each call. The doubles are turned into text with the
            // current culture, so 24 and 18.5 log as "24 V / 18.5 V", or with a comma for the
            // decimal point under a culture that uses one.
            new LogBll().insertlog("Flash", "setvoltage", voltage + " V / " + lowLimit + " V");
        }

        /// <summary>One region of a flash build script (an INI section with a regionAddress key).</summary>
        public class IniInfo
        {
            /// <summary>
            /// A public field rather than a property. It holds the regionAddress text exactly as
            /// the INI lookup returned it.
            /// </summary>
            public string regionAddress;
        }

        /// <summary>Data bytes of a HEX file and their sum.</summary>
        public class ParsingResult
        {
            /// <summary>
            /// Count and CheckSum start at 0 and are filled by GetPareCodeCountCheckSum.
            /// </summary>
            public uint Count;
            public uint CheckSum;
        }

        /// <summary>
        /// The regions of the build scripts (*.ini) in path\Flash: one IniInfo per section that
        /// has a regionAddress key, in file and section order.
        /// </summary>
        public System.Collections.IList GetFlashIniInfoList(string path)
        {
            // A missing Flash folder yields this empty list rather than null, so callers can
            // iterate without a null check.
            List<IniInfo> list = new List<IniInfo>();
            // The path is joined with a literal backslash: path "C:\EOL" gives "C:\EOL\Flash".
            string dir = path + "\\Flash";
            if (!Directory.Exists(dir))
                return list;
            // Only the top folder is searched, for files ending in .ini.
            string[] files = Directory.GetFiles(dir, "*.ini");
            // Directory.GetFiles guarantees no order, so an ordinal sort fixes it. Uppercase
            // letters sort before lowercase ones, so "B.ini" comes before "a.ini".
            Array.Sort(files, StringComparer.Ordinal);
            // Every line of every file is scanned, so each section header found in a file leads to
            // one lookup below.
            foreach (string file in files)
                foreach (string raw in File.ReadAllLines(file))
                {
                    // Trim removes indentation and a trailing '\r', so "  [App]\r" still starts
                    // with '['.
                    string line = raw.Trim();
                    // Finds the first ']', so anything after it on the line, such as "[App] ;
                    // note", is ignored.
                    int end = line.IndexOf(']');
                    // A header needs '[' at the start and ']' after it. "[ App ]" looks up section
                    // "App", and "[]" looks up an empty section name. A new IniFile reads the key
                    // from this file on every header, and a section that appears twice in one file
                    // is looked up twice.
                    string address = line.StartsWith("[") && end > 0 ? new Eol.sys.IniFile().GetValString(line.Substring(1, end - 1).Trim(), "regionAddress", null, file) : null;
                    // Only a non-null lookup result adds an entry, so a section without
                    // regionAddress is skipped, and a repeated section adds one entry for each
                    // time it appears.
                    if (address != null)
                        list.Add(new IniInfo { regionAddress = address });
                }
            return list;
        }

        /// <summary>Counts and sums the data bytes of the Intel HEX file's data records.</summary>
        public ParsingResult GetPareCodeCountCheckSum(string file)
        {
            // Both counters start at 0, so a file with no data records returns Count 0 and
            // CheckSum 0.
            ParsingResult result = new ParsingResult();
            // File.ReadAllLines throws FileNotFoundException if the file is missing; nothing here
            // catches it.
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                // The shortest record is 11 characters: ':', two length digits, four address
                // digits, two type digits and two checksum digits. Only type "00" is counted, so
                // end-of-file (01) and extended address (04) records are skipped.
                if (line.Length < 11 || line[0] != ':' || line.Substring(7, 2) != "00")
                    continue;
                // The byte count is two hex digits: "03" gives 3 and "10" gives 16.
                int n = Convert.ToInt32(line.Substring(1, 2), 16);
                // Sums only the n data bytes, never the record's own checksum byte. For
                // ":0300300002337A1E" the bytes 0x02, 0x33 and 0x7A add 175. A count that runs
                // past the line's end makes Substring throw ArgumentOutOfRangeException, and the
                // uint sum wraps past 4294967295.
                for (int i = 0; i < n; i++)
                    result.CheckSum += Convert.ToByte(line.Substring(9 + 2 * i, 2), 16);
                // After ":0300300002337A1E", Count is 3. The total covers every data record in the
                // file, with addresses ignored.
                result.Count += (uint)n;
            }
            return result;
        }

        /// <summary>The file as given when it exists, else the file of that name in path\Flash.</summary>
        public string GetHevCutFilePath(string file, string path)
        {
            // The fallback is built without checking that it exists. For a missing "D:\in\a.hex"
            // and path "C:\EOL", the result is "C:\EOL\Flash\a.hex", and a caller that opens it
            // must still expect FileNotFoundException.
            return File.Exists(file) ? file : path + "\\Flash\\" + Path.GetFileName(file);
        }

        /// <summary>The answer to the oldest request sent through a DiagnosticClient (one bus).</summary>
        public DiagnosticClient.ResponseError WaitResoponse(DiagnosticClient.SID sid, out byte[] response, int timeout)
        {
            // Each call constructs a new DiagnosticClient with its parameterless constructor and
            // passes sid, the out response and timeout straight through, so no client that the
            // caller created is involved. The method returns whatever that client's WaitResponse
            // returns and assigns.
            return new DiagnosticClient().WaitResponse(sid, out response, timeout);
        }
    }
}
