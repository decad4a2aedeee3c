/*
 * Declares Flash_Chassis and FormControl. Flash_Chassis has public methods that take a
 * DiagnosticClient with file arrays, seeds or identifier bytes, and report through its nested
 * ErrorCode and ResponseError enums, DiagnosticClient.ResponseError, or plain ints. FormControl
 * has layout methods that take a Control. In the bodies shown, each method returns the default of
 * its return type (0, null or the enum's zero member) or does nothing. The one exception is
 * readpara_w, which fills its out array. So no call touches the client, no state is shared between
 * calls, and calls can be made in any order.
 */
using Eol.IxdalinEBS;
using Eol.MBSP;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Eol.Class
{
    public class Flash_Chassis
    {
        /// <summary>
        /// Static, so one value is shared by every instance and can be read without an instance; it
        /// starts as an empty string.
        /// </summary>
        public static string mbspreadversion = "";

        private int ret;

        private IxdalinEBS_Parawrite publicclass;

        /// <summary>
        /// Returns default(ErrorCode), which is 操作成功 (value 0). The ref parameters ecode and per
        /// are not assigned, so the caller keeps whatever values it passed in.
        /// </summary>
        public Flash_Chassis.ErrorCode WriteWABCOEBSFlash(string[] pfile, ref int per, DiagnosticClient uds, ref Flash_Chassis.ErrorCode ecode, string tire, string axler)
        {
            return default(Flash_Chassis.ErrorCode);
        }

        private void setpfile(string[] pfile,string tire,string axler)
        {
          
        }

        public static void Idetc(DiagnosticClient uds)
        {
        }

        /// <summary>
        /// Returns default(ResponseError), which is 读取失败 because that member is 0, not 成功 (3). A
        /// caller that tests for 成功 will therefore treat this result as unsuccessful.
        /// </summary>
        public Flash_Chassis.ResponseError Ebs_SecurityAccess(byte sty, DiagnosticClient uds)
        {
            return default(Flash_Chassis.ResponseError);
        }

        /// <summary>
        /// Static and returns null for any seed, so callers must check for null before reading
        /// Length or indexing the key.
        /// </summary>
        public static byte[] GetEbsKey(byte[] dwSeed, byte styy)
        {
            return null;
        }

        /// <summary>
        /// paramTable is optional and defaults to null; the method returns 操作成功 (0) whether or not
        /// a table is given.
        /// </summary>
        public Flash_Chassis.ErrorCode WriteBOSCHEBSFlash(string filePath, ref int per, DiagnosticClient uds, IxdalinEBS_UDS Boschebsuds, ref Flash_Chassis.ErrorCode ecode, DataTable paramTable = null)
        {
            return default(Flash_Chassis.ErrorCode);
        }

        private string GetParamValue(DataTable paramTable, string key)
        {
            return null;
        }

        /// <summary>
        /// Returns 0 whatever IDs, bss or uds are passed.
        /// </summary>
        public int WriteDataByIdentifier_boschebs(byte[] IDs, byte[] bss, DiagnosticClient uds)
        {
            return 0;
        }

        public Flash_Chassis.ResponseError AbsESC_SecurityAccess(byte sty, DiagnosticClient uds)
        {
            return default(Flash_Chassis.ResponseError);
        }

        public static byte[] GetKey_ABSESC(byte[] dwSeed, byte styy)
        {
            return null;
        }

        public Flash_Chassis.ErrorCode WriteWABCOABSFlash(string[] pfile, ref int per, DiagnosticClient uds, ref Flash_Chassis.ErrorCode ecode)
        {
            return default(Flash_Chassis.ErrorCode);
        }

        public Flash_Chassis.ErrorCode WriteWABCOECASsendparameter(string[] pfile, ref int per, DiagnosticClient uds, ref Flash_Chassis.ErrorCode ecode)
        {
            return default(Flash_Chassis.ErrorCode);
        }

        private int datasend_long(byte[] data, DiagnosticClient uds)
        {
            return 0;
        }

        private int datasend(byte[] data, DiagnosticClient uds)
        {
            return 0;
        }

        private void workshopcode(DiagnosticClient uds)
        {
        }

        /// <summary>
        /// As an out parameter, cb must be assigned before return. It always gets a new two-element
        /// array of empty strings, so callers can read cb[0] and cb[1] without a length check.
        /// </summary>
        private void readpara_w(byte[] senddata, out string[] cb, DiagnosticClient uds)
        {
            cb = new string[]
            {
                string.Empty,
                string.Empty
            };
        }

        public Flash_Chassis.ErrorCode WriteWABCOECASwithoutparameter(string[] pfile, ref int per, DiagnosticClient uds, ref Flash_Chassis.ErrorCode ecode)
        {
            return default(Flash_Chassis.ErrorCode);
        }

        public void ecas4Idetc(DiagnosticClient uds)
        {
        }

        /// <summary>
        /// Returns DiagnosticClient.ResponseError, a different type from
        /// Flash_Chassis.ResponseError, so the two results cannot be compared without a cast.
        /// </summary>
        public DiagnosticClient.ResponseError ecas4SecurityAccess(byte AccMode, DiagnosticClient uds)
        {
            return default(DiagnosticClient.ResponseError);
        }

        /// <summary>
        /// An instance method, unlike the static key helpers above; it returns null for any SeedKey
        /// and Para.
        /// </summary>
        public byte[] Pw_Algo39(byte[] SeedKey, uint[] Para)
        {
            return null;
        }

        public Flash_Chassis.ErrorCode WriteWABCOECAS4sendparameter(string[] pfile, ref int per, DiagnosticClient uds, ref Flash_Chassis.ErrorCode ecode)
        {
            return default(Flash_Chassis.ErrorCode);
        }

        public static byte[] GenerateKeyBySeed(byte[] seed, byte[] fixedSecret)
        {
            return null;
        }

        public DiagnosticClient.ResponseError ecas4RCUSecurityAccess_net(byte AccMode, DiagnosticClient ecas4_uds)
        {
            return default(DiagnosticClient.ResponseError);
        }

        /// <summary>
        /// Progress is passed here as pb rather than per; like per elsewhere, it is not assigned.
        /// </summary>
        public Flash_Chassis.ErrorCode WriteWABCOECAS4RCUsendparameter(string[] initializingcode, ref int pb, DiagnosticClient uds, ref Flash_Chassis.ErrorCode ecode)
        {
            return default(Flash_Chassis.ErrorCode);
        }

        public void ECAS4RCUIdetc(DiagnosticClient ecas4_uds)
        {
        }

        /// <summary>
        /// Private; it returns 0 for any did string and parameter dictionary.
        /// </summary>
        private int WriteDidToController(string did, Dictionary<int, int> parameters, DiagnosticClient ecas4_uds)
        {
            return 0;
        }

        public Flash_Chassis.ErrorCode WriteRLABSESCFlash(string[] pfile, ref int per, DiagnosticClient uds, ref Flash_Chassis.ErrorCode ecode)
        {
            return default(Flash_Chassis.ErrorCode);
        }

        public int WriteDataByIdentifier(byte[] IDs, byte[] bss, DiagnosticClient uds)
        {
            return 0;
        }

        /// <summary>
        /// The body is empty, so the call returns at once without sending buffer or waiting for
        /// either sleep value.
        /// </summary>
        public void VCUSendConsecutiveFrame(byte[] buffer, int sleeps30, double SendSleepTime, DiagnosticClient uds)
        {
        }

        public Flash_Chassis.ResponseError AbsESC_SecurityAccess_KM(byte sty, DiagnosticClient uds)
        {
            return default(Flash_Chassis.ResponseError);
        }

        public byte[] KMGetKey_ABSESC(byte[] dwSeed, byte styy)
        {
            return null;
        }

        public Flash_Chassis.ErrorCode WriteMBSPFlash(string[] pfile, ref int per, DiagnosticClient uds, MbspDiagnostics mbspuds, ref Flash_Chassis.ErrorCode ecode)
        {
            return default(Flash_Chassis.ErrorCode);
        }

        /// <summary>
        /// Returns null for any pfile, including null, so callers must check the table before
        /// reading Rows.
        /// </summary>
        public DataTable paracontrol(string[] pfile)
        {
            return null;
        }

        /// <summary>
        /// A member without an explicit value takes the previous value plus one. For example, 擦除失败
        /// = 1 gives 校验码错误 2 through 校验失败 5, and 正在擦除 = 19 falls between 安全认证错误 18 and 请求上传 20. No
        /// two members share a value.
        /// </summary>
        public enum ErrorCode
        {
            操作成功,
            正在刷写 = 16,
            擦除失败 = 1,
            校验码错误,
            请求下载失败,
            最后请求下载失败,
            校验失败,
            数据传输失败 = 17,
            安全认证错误 = 18,
            请求上传 = 20,
            请求传输,
            请求上传失败,
            请求传输失败,
            请求Upload失败,
            正在上传,
            传输退出失败 = 27,
            文件不存在,
            正在擦除 = 19,
            /// <summary>
            /// Counting restarts at 29, so 正在校验 is 30 and so on up to 重启失败 at 36, just below
            /// 刷写BT失败X_1 at 37.
            /// </summary>
            请求下载 = 29,
            正在校验,
            正在传输,
            准备失败,
            正在安全认证,
            正在重启,
            正在退出传输,
            重启失败,
            进入Session失败 = 26,
            未知原因失败 = 51,
            刷写BT失败X_1 = 37,
            刷写BT失败X_2,
            配置参数失败X,
            刷写BT失败1_1,
            刷写BT失败1_2,
            配置参数失败1,
            读取配置信息失败1,
            版本一,
            未知版本或读取版本失败,
            请关闭EOL软件重试,
            操作成功版本一,
            操作成功版本二,
            正在从服务器下载 = 50,
            版本三 = 49,
            硬件与软件版本不一致 = 52,
            解压文件失败,
            操作失败 = 56,
            AMTFingerprints失败,
            /// <summary>
            /// 文件不存在或者网络错误
            /// </summary>
            文件不存在或者网络错误 = 64,
            /// <summary>
            /// 等待
            /// </summary>
            等待,
            /// <summary>
            /// 指纹认证失败
            /// </summary>
            指纹认证失败,
            /// <summary>
            /// 启动成功
            /// </summary>
            启动成功,
            /// <summary>
            /// Counts on from 文件不存在或者网络错误 = 64: 等待 65, 指纹认证失败 66, 启动成功 67, this member 68 and
            /// 签名写入失败 69.
            /// </summary>
            静态标定成功_动态标定启动失败,
            /// <summary>
            /// 签名写入失败
            /// </summary>
            签名写入失败,
        }
        /// <summary>
        /// 读取失败 is 0 and 发送失败 follows it as 1; 当前Session不支持ID服务 follows 错误ID as 127.
        /// </summary>
        public enum ResponseError
        {
            写入失败 = 2,
            读取失败 = 0,
            发送失败,
            成功 = 3,
            错误ID = 126,
            当前Session不支持ID服务,
            出现错误的服务ID = 46,
            条件不正确 = 34,
            /// <summary>
            /// 请求超出范围 and 请求ID范围错误 both equal 49. They compare equal, a switch cannot have separate
            /// cases for both, and calling ToString on 49 may return either name.
            /// </summary>
            请求超出范围 = 49,
            安全认证过期 = 51,
            请求ID范围错误 = 49,
        }
    }

    /// <summary>
    /// Both methods have empty bodies, so calling them leaves the control's Tag, size and position
    /// unchanged.
    /// </summary>
    internal class FormControl
    {
        public void setTag(Control cons)
        {
        }

        public void setControls(float newx, float newy, Control cons)
        {
        }
    }

}
