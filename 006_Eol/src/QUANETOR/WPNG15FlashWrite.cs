/*
 * Holds flashing state as fields: the ls_usb and EcuFlag flags, three device handles and one
 * Service instance. It nests the FilePage record and the ErrorCode and ResponseError enums. As
 * shown, each method returns a fixed value such as null, true or the enum default, and its
 * arguments are not used.
 */
using Eol.Class;
using Eol.eol_server1;
using Eol.MD1Demo;
using Eol.QUANETOR;
using Ft_xx2_dll;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Eol.QUANETOR{
/// <summary>
/// The flag and handle fields are public, so callers can read or change them directly between calls
/// on the same instance.
/// </summary>
public class WPNG15FlashWrite{
private System.IntPtr INVALID_HANDLE_VALUE;
public uint ls_usb=(uint)0;
public uint EcuFlag=(uint)0;
/// <summary>
/// A new Service is built with every WPNG15FlashWrite, so creating this class also runs Service's
/// constructor each time.
/// </summary>
private Eol.eol_server1.Service gs=new Eol.eol_server1.Service();
/// <summary>
/// The three handles start at IntPtr.Zero, and INVALID_HANDLE_VALUE also starts at zero because it
/// is never assigned, so a fresh instance holds four equal zero pointers.
/// </summary>
public System.IntPtr hDevice=System.IntPtr.Zero;
public System.IntPtr hWrite=System.IntPtr.Zero;
public System.IntPtr hRead=System.IntPtr.Zero;
[MethodImpl(MethodImplOptions.NoInlining)]
public WPNG15FlashWrite.ErrorCode WriteWPNG(string[] ls_line1,string[] ls_line,ref int per,DiagnosticClient uds,ref WPNG15FlashWrite.ErrorCode ecode,string softver,ReadHex.FlashPageInfo[] sjkfps){
// default(ErrorCode) is the member with value 0, which is 操作成功, so callers always get that member
// from this method.
return default(WPNG15FlashWrite.ErrorCode);
}
/// <summary>
/// Each page holds an IsFF flag, a data buffer, a size, and a start and end address in private
/// fields. As shown, the public properties do not read or write those fields.
/// </summary>
public class FilePage{
bool isFF;
byte[] data;
uint size;
uint address;
uint endAddress;
[MethodImpl(MethodImplOptions.NoInlining)]
public FilePage(){
}
public bool IsFF{
[MethodImpl(MethodImplOptions.NoInlining)]
get{
return true;
}
[MethodImpl(MethodImplOptions.NoInlining)]
set{
}
}
public byte[] Data{
[MethodImpl(MethodImplOptions.NoInlining)]
get{
return null;
}
[MethodImpl(MethodImplOptions.NoInlining)]
set{
}
}
public uint Size{
[MethodImpl(MethodImplOptions.NoInlining)]
get{
return 0;
}
[MethodImpl(MethodImplOptions.NoInlining)]
set{
}
}
public uint Address{
[MethodImpl(MethodImplOptions.NoInlining)]
get{
return 0;
}
[MethodImpl(MethodImplOptions.NoInlining)]
set{
}
}
public uint EndAddress{
[MethodImpl(MethodImplOptions.NoInlining)]
get{
return 0;
}
[MethodImpl(MethodImplOptions.NoInlining)]
set{
}
}
}
/// <summary>
/// Values are set explicitly and do not follow declaration order: for example, 正在刷写 is 16 while
/// 擦除失败 is 1. Value 0 is 操作成功, so an unassigned ErrorCode field reads as that member. Numbers are
/// not contiguous: 54, 55 and 58 to 63 have no member.
/// </summary>
public enum ErrorCode{
操作成功=0,
正在刷写=16,
擦除失败=1,
校验码错误=2,
请求下载失败=3,
最后请求下载失败=4,
校验失败=5,
数据传输失败=17,
安全认证错误=18,
请求上传=20,
请求传输=21,
请求上传失败=22,
请求传输失败=23,
请求Upload失败=24,
正在上传=25,
传输退出失败=27,
文件不存在=28,
正在擦除=19,
请求下载=29,
正在校验=30,
正在传输=31,
准备失败=32,
正在安全认证=33,
正在重启=34,
正在退出传输=35,
重启失败=36,
进入Session失败=26,
未知原因失败=51,
刷写BT失败X_1=37,
刷写BT失败X_2=38,
配置参数失败X=39,
刷写BT失败1_1=40,
刷写BT失败1_2=41,
配置参数失败1=42,
读取配置信息失败1=43,
版本一=44,
未知版本或读取版本失败=45,
请关闭EOL软件重试=46,
操作成功版本一=47,
操作成功版本二=48,
正在从服务器下载=50,
版本三=49,
硬件与软件版本不一致=52,
解压文件失败=53,
操作失败=56,
AMTFingerprints失败=57,
文件不存在或者网络错误=64,
等待=65,
指纹认证失败=66,
启动成功=67,
静态标定成功_动态标定启动失败=68,
}
/// <summary>
/// 请求超出范围 and 请求ID范围错误 both equal 49, so a comparison against either one matches both. Converting
/// 49 back to a name yields only one of the two.
/// </summary>
public enum ResponseError{
写入失败=2,
读取失败=0,
发送失败=1,
成功=3,
错误ID=126,
当前Session不支持ID服务=127,
出现错误的服务ID=46,
条件不正确=34,
请求超出范围=49,
安全认证过期=51,
请求ID范围错误=49,
校验失败=52,
}
[MethodImpl(MethodImplOptions.NoInlining)]
public WPNG15FlashWrite.FilePage[] GetFilePage(string[] ls_line){
return null;
}
[MethodImpl(MethodImplOptions.NoInlining)]
public WPNG15FlashWrite.FilePage GetFilePage(string[] ls_line,string address){
return null;
}
[MethodImpl(MethodImplOptions.NoInlining)]
public byte[] GetHexBlock1(string[] Hexline,uint Size,string address){
return null;
}
[MethodImpl(MethodImplOptions.NoInlining)]
public WPNG15FlashWrite.FilePage GetHexBlock(string[] Hexline,uint Size,string address){
return null;
}
[MethodImpl(MethodImplOptions.NoInlining)]
public WPNG15FlashWrite.ResponseError Download(byte[] StartAddress,byte[] AddressLen,DiagnosticClient uds){
// default(ResponseError) is 0, the member 读取失败, so that is the value returned to callers.
return default(WPNG15FlashWrite.ResponseError);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public WPNG15FlashWrite.ResponseError VCUEraseMemory(byte[] StartAddress,byte[] AddressLen,DiagnosticClient uds){
return default(WPNG15FlashWrite.ResponseError);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public WPNG15FlashWrite.ResponseError VCUCheckSum(byte temp,DiagnosticClient uds){
return default(WPNG15FlashWrite.ResponseError);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public WPNG15FlashWrite.ResponseError VCUCheckSum1(DiagnosticClient uds){
return default(WPNG15FlashWrite.ResponseError);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public WPNG15FlashWrite.ResponseError VCUCheckSum2(DiagnosticClient uds){
return default(WPNG15FlashWrite.ResponseError);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public WPNG15FlashWrite.ResponseError WISE_SecurityAccess(byte AccMode,string Basever,byte Securitytype,DiagnosticClient uds,string softver){
return default(WPNG15FlashWrite.ResponseError);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public void WPNG15TesterOnline(ref uint UsbFlag,ref uint EcuFlag,DiagnosticClient uds){
}
[MethodImpl(MethodImplOptions.NoInlining)]
public void WPNG15TesterOnlineT(ref uint UsbFlag,ref uint EcuFlag,byte CanIndex,byte frameType,byte baudRate,DiagnosticClient uds){
}
[MethodImpl(MethodImplOptions.NoInlining)]
public bool Session(byte type,DiagnosticClient uds){
// The result is true for any type byte, so a caller that checks it always continues.
return true;
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static byte[] Int32ToByte(uint u){
return null;
}
[MethodImpl(MethodImplOptions.NoInlining)]
public byte[] CopyArray(byte[] SourcArray,byte[] TagerArray,uint SourceStartIndex,uint TagerStartIndex){
return null;
}
[MethodImpl(MethodImplOptions.NoInlining)]
public bool ECUReset(byte type,byte TimeLen,DiagnosticClient uds){
// Like Session, this returns true whatever type and TimeLen are passed.
return true;
}
}
}
