/*
 * Holds process-wide static state (five path strings, two shared DataTables, a character set, a
 * tooltip reference and a flag) next to helper methods whose bodies, as written, return fixed
 * values. Reference types come back as null, and numbers, structs and the enum come back as their
 * defaults. MacIscz returns true, and the void methods change nothing. No method reads or writes
 * the static fields, so the order of calls has no effect on any result. Every method carries
 * NoInlining, which tells the runtime not to inline it into callers.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SQLite;
using System.IO.Compression;
using System.Management;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Web;
using System.Windows.Forms;

namespace Eol.Class
{
    /// <summary>
    /// Declared internal, so only code in the same assembly can use it; most members are static,
    /// but SaveTimes, ReadTimes and SaveECU000Power need an instance.
    /// </summary>
    internal class Comm
    {
        /// <summary>
        /// These five paths start as empty strings rather than null, so reading Length or calling
        /// string methods on them before assignment does not throw.
        /// </summary>
        public static string CPHLOGFile = "";
        public static string FlashLogFile = "";
        public static string FlashDataBaseFile = "";
        public static string MileageAndFuel = "";
        public static string SCRSerialFile = "";
        /// <summary>
        /// PowerList and Macdt stay null until something assigns them; no member of this class
        /// does.
        /// </summary>
        public static DataTable PowerList;
        public static DataTable Macdt;
        /// <summary>
        /// AnQuanPath has no initializer, so unlike the paths above it starts as null.
        /// </summary>
        public static string AnQuanPath;
        /// <summary>
        /// Twelve characters: the minus sign, the digits 0 to 9 and a space. The array is public
        /// and mutable, so a change made by one caller is seen by all.
        /// </summary>
        public static char[] NumS = new char[12] { '-', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', ' ' };
        /// <summary>
        /// Starts null, and SetToolTips does not assign it.
        /// </summary>
        public static ToolTip myToolTip = null;
        public static bool jmwrite = false;

        /// <summary>
        /// Returns null for every byte, e.g. GetBit(0xFF) gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetBit(byte bt)
        {
            return null;
        }


        /// <summary>
        /// default(DataTable) is null because DataTable is a class; the input table is left as it
        /// was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable Get_maxminFromDataTalbe(DataTable dt, string Filenames)
        {
            return default(DataTable);
        }


        /// <summary>
        /// Returns 0 whatever the array, length, start index or byte order string; the array is
        /// never indexed, so a null or short array does not throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static uint ByteToInt(byte[] b, int len, int startIndex, string ByteOrder)
        {
            return default(uint);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string getcode(byte str1, byte str2)
        {
            return null;
        }


        /// <summary>
        /// Both arguments are ignored and nothing is written, so UnSerializeHash on the same string
        /// still returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SerializeHash(object aa, string ls_ser)
        {
        }


        /// <summary>
        /// Stores nothing; ReadFiles returns default(UserInfo) with Userid and Pw both null,
        /// whatever was passed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveFiles(UserInfo uis, string ls_ser)
        {
        }


        /// <summary>
        /// Returns null whatever the two arrays contain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ByteCopy(byte[] b1, byte[] b2)
        {
            return null;
        }


        /// <summary>
        /// ZipSob and UnzipSob both return null, so passing the output of one to the other gives
        /// null, not the original bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ZipSob(byte[] sob)
        {
            return null;
        }


        /// <summary>
        /// GetFlashLogDT, GetMileageFuel and GetSCRSerial all return null, so a caller that binds
        /// or enumerates the result must check for null first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetFlashLogDT()
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetMileageFuel()
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetSCRSerial()
        {
            return default(DataTable);
        }


        /// <summary>
        /// Returns null, and the source table is not filtered or changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable DistinctDataTable(DataTable dt, string ColumnName)
        {
            return default(DataTable);
        }


        /// <summary>
        /// Returns null; neither table is modified.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable HeBingDataTable(DataTable dtSourc, DataTable dtTager, string ColumnName)
        {
            return default(DataTable);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] UnzipSob(byte[] sobZip, string ls_sobPFilePath)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UserInfo ReadFiles(string ls_ser)
        {
            return default(UserInfo);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object UnSerializeHash(string ls_ser)
        {
            return null;
        }


        /// <summary>
        /// Four AddModiRows overloads are chosen by argument types; none of them adds to or edits
        /// dt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddModiRows(DataRow dr, DataTable dt, string[] keystr, bool update)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddModiRows(DataRow dr, DataTable dt, string keystr)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddModiRows(DataRow dr, DataTable dt, string keystr, string keystr2, string keystr3)
        {
        }


        /// <summary>
        /// Returns 0 for any input, and IntToBCD returns null, so converting 1234 to BCD and back
        /// does not give 1234.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int BCDToInt(byte[] bcd, int len)
        {
            return default(int);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BCDToString(byte[] bcd, int len, int start)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] IntToBCD(int Lsint, int len)
        {
            return null;
        }


        /// <summary>
        /// Returns byte 0 for any string, including null or empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte CharToBCD(string Lsint)
        {
            return default(byte);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] StringToBCD(string Lsint)
        {
            return null;
        }


        /// <summary>
        /// Returns null for any length, including 0 and negative values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertKMB(long len)
        {
            return null;
        }


        /// <summary>
        /// Starts no process and returns null for every command string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string RunCmd(string command)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddModiRows(DataGridViewRow dr, DataTable dt, string keystr)
        {
        }


        /// <summary>
        /// The four SetReadOnly overloads take one or many column names and either grid type; no
        /// column's ReadOnly is changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetReadOnly(string[] dcs, DataGridView2 dv)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetReadOnly(string[] dcs, DataGridView dv)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetReadOnly(string dcs, DataGridView2 dv)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetReadOnly(string dcs, DataGridView dv)
        {
        }


        /// <summary>
        /// Macdt is not created or filled here, so it keeps whatever value it had.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreatMaclist(string[] mac)
        {
        }


        /// <summary>
        /// Instance method, so a caller needs a Comm object; nothing is stored, and ReadTimes
        /// returns 0 for any power and user pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveTimes(string powerid, string userid, int times)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadTimes(string powerid, string userid)
        {
            return default(int);
        }


        /// <summary>
        /// Clears nothing; ReadTimes already returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReSetTimes(string userid)
        {
        }


        /// <summary>
        /// Returns true for any array, including null or empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool MacIscz(string[] mac)
        {
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveECU000Power(string powerid)
        {
        }


        /// <summary>
        /// Returns 0 for any mac string and table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetIscz(string mac, DataTable dts)
        {
            return default(int);
        }


        /// <summary>
        /// C# requires both out values to be set before returning, so each is set to 0;
        /// default(PowerType) is NoPower because its value is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PowerType IsHavePower2(string powerid, out int LFVer, out int FlashTimes)
        {
            LFVer = 0;
            FlashTimes = 0;
            return default(PowerType);
        }


        /// <summary>
        /// Returns PowerType.NoPower, the enum's zero value, for every id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PowerType IsHavePower(string powerid)
        {
            return default(PowerType);
        }


        /// <summary>
        /// Writes nothing for the given id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WritePower_Write(string powerid)
        {
        }


        /// <summary>
        /// Returns null, so SetFormTextFromXml and GetTxt get no table from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetXmlData(string FileNames)
        {
            return default(DataTable);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetListNo()
        {
            return null;
        }

        /// <summary>
        /// Values are 0, 1 and 3, with no member for 2, so (PowerType)2 is not a defined value and
        /// Enum.IsDefined reports false for it.
        /// </summary>
        public enum PowerType
        {
            NoPower = 0,
            Power = 1,
            LimitPower = 3,
        }

        /// <summary>
        /// Marked Serializable so serialization formatters accept it; as a struct it is copied on
        /// assignment, and its default has both strings null.
        /// </summary>
        [Serializable]
        public struct UserInfo
        {
            public string Userid;
            public string Pw;
        }


        /// <summary>
        /// Returns null for any string, digits included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string IsNum(string str)
        {
            return null;
        }


        /// <summary>
        /// Returns null for every integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DataToChar(int ls)
        {
            return default(string);
        }


        /// <summary>
        /// Transcation and Transcation_Cdp both return null for any input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Transcation(string cns)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Transcation_Cdp(string cns)
        {
            return default(string);
        }


        /// <summary>
        /// No control text is changed on the form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetFormTextFromXml(DataTable dt, Form form)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetToolTips(Control parent)
        {
        }


        /// <summary>
        /// Walks no controls and sets no text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetFormTxtXml(DataTable dt, Control cts, string formname)
        {
        }


        /// <summary>
        /// Returns null even when cntxt is supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTxt(DataTable dt, string form, string names, string cntxt)
        {
            return default(string);
        }


        /// <summary>
        /// Opens, activates and creates no child form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OpenChild(object obj, Form[] MdiChildren, Form mdiparent)
        {
        }

        /// <summary>
        /// GetBasicMS and GetSCRBasicMS return null for any code and date.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetBasicMS(string CBCUP, string verdate)
        {
            return default(string);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSCRBasicMS(string CBCUP, string verdate)
        {
            return default(string);
        }


        /// <summary>
        /// Private and returns null; no HTTP request is made.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetGoogleTranslateJSONString(string strTranslateString, string strRequestLanguage, string strResultLanguage)
        {
            return null;
        }


        /// <summary>
        /// MultiLanguageTranslate, Translate and the two direction wrappers return null for every
        /// input, including an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string MultiLanguageTranslate(string strTranslateString, string strRequestLanguage, string strResultLanguage)
        {
            return default(string);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string TranslateEnglishToChinese(string strTranslateString)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Translate(string strTranslateString, string sourcelan, string tagerlan)
        {
            return default(string);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string TranslateChineseToEnglish(string strTranslateString)
        {
            return null;
        }


        /// <summary>
        /// Returns 0, and so does GetCupCount, so dividing by either value throws
        /// DivideByZeroException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetCPUFrequency()
        {
            return default(int);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetCupCount()
        {
            return default(int);
        }

        /// <summary>
        /// Returns 0UL for every device type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ulong SetTime(EcuTool.EOLDevice_TYPE types)
        {
            return default(ulong);
        }


        /// <summary>
        /// Suanfa and RSASF both return 0 for every seed, e.g. seed 0x1234 gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Suanfa(int seed)
        {
            return default(int);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int RSASF(int seed)
        {
            return default(int);
        }


        /// <summary>
        /// Returns null for any current number and type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetUpdatePFileNo(string CurrPFileNo, string types)
        {
            return null;
        }


        /// <summary>
        /// Returns a null array, so indexing the result throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] GetPNOByte11(string pfileno)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] GetPNOByteFromvdo(string pfileno)
        {
            return null;
        }


        /// <summary>
        /// The insert_ methods write no record, and they accept null strings without throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void insert_FlashLOG(string precldid, string cjh, string fdjh,
           string fdjtm, int licheng, string pfileno, string oldpfileno, string types, string oper)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void insertUpdate_DZB(string newpno, string oldpno, string types, string ms, string oper, string qttx)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void insert_bcuvcu_config(string cjh, string did, int len, string nr, string types, int ret)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void insert_PreFlashLOG(string precldid, string cjh, string fdjh,
           string fdjtm, int licheng, string pfileno, string oldpfileno, string types, string oper, string ms)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void insert_applypfl(string phone, string sn, string vin, string pfname, string bxdh,
            string swno, int mileage, string enginebarcode, string enginenumber, string jixinghao, string ecu, string content)
        {
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void insert_flrecords(string userid, string sn, string type,
    string cpu, string cpupercent, string mempry, string memoryused, byte[] canrecords, double last, string flag)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void insert_applypflashfailed(string phone, string sn, string vin, string pfname, string bxdh,
            string swno, int mileage, string enginebarcode, string enginenumber, string jixinghao)
        {
        }


        /// <summary>
        /// Returns null and leaves dt unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string AddModiRows_Nano(DataGridViewRow dr, DataTable dt, string keystr1, string keystr2)
        {
            return null;
        }


        /// <summary>
        /// Returns null for every float, NaN and infinity included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] FloatToIEEE754(float value)
        {
            return null;
        }


        /// <summary>
        /// Returns 0 whatever the thresholds or table contents.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int IxdalinScrAlgorithm(DataTable dt, string st, double criterionlower, double criterionhigher, double percentcriterion)
        {
            return default(int);
        }


        /// <summary>
        /// Both DataTabletostring overloads return null, for a table or for a row array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] DataTabletostring(DataTable dt)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] DataTabletostring(System.Data.DataRow[] drs)
        {
            return null;
        }


        /// <summary>
        /// Neither the ecu nor the dtc value is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DTCHelpfilesprocessing(string ecu, string dtc)
        {
        }
    }
}
