using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace Eol.SProject
{
    /// <summary>What is known of the P file of a part: its part number and how it was found.</summary>
    public class P_Code_Info
    {
        public string PartNumber { get; set; }
        public string PFileState { get; set; }
    }

    /// <summary>The P-file results that go to the MES (setting MesUrl).</summary>
    public class P_code
    {
        /// <summary>
        /// Uploads the unit's final judgement (OK) with its software code, VIN and version for
        /// this station; true when the MES accepts it.
        /// </summary>
        public bool hP_最终判定上传MES(string softCode, string vin, string ver)
        {
            RGMES_Interface.Data["工位"] = Run.MesStationName;
            RGMES_Interface.Data["软件编码"] = softCode;
            RGMES_Interface.Data["VIN"] = vin;
            RGMES_Interface.Data["版本"] = ver;
            RGMES_Interface.Data["最终判定"] = "OK";
            try
            {
                string reply = RGMES_Interface.Upload("/api/mes/FinalJudgement");
                Dictionary<string, string> result = JsonConvert.DeserializeObject<Dictionary<string, string>>(reply);
                Run.Writelog_Info("MES最终判定上传：" + reply);
                return result != null && result.ContainsKey("Result") && result["Result"] == "OK";
            }
            catch (Exception ex)
            {
                Run.Writelog_Info("MES最终判定上传失败：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Turns the hex digits after the label of the text into the characters they code, e.g.
        /// "下位机型号：49435531" becomes "下位机型号：ICU1". Other text is left as it is.
        /// </summary>
        public void Hex2Char(CANFlashPFile.Updatadata data)
        {
            if (data == null || data.Texts == null)
                return;
            int at = data.Texts.LastIndexOf('：') + 1;
            string hex = data.Texts.Substring(at).Trim();
            if (hex.Length == 0 || hex.Length % 2 != 0 || !hex.All(Uri.IsHexDigit))
                return;
            data.Texts = data.Texts.Substring(0, at) + Encoding.ASCII.GetString(Function.jc.StringToByteArray(hex, true));
        }
    }

    /// <summary>The MES interface: the data of the current unit, sent with each upload.</summary>
    public static class RGMES_Interface
    {
        internal static readonly Dictionary<string, string> Data = new Dictionary<string, string>();

        /// <summary>Forgets the current unit's data (at the end of its cycle).</summary>
        public static void Clear()
        {
            Data.Clear();
        }

        internal static string Upload(string path)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/json;charset=UTF-8";
                return client.UploadString(Eol.Properties.Settings.Default.MesUrl + path, JsonConvert.SerializeObject(Data));
            }
        }
    }
}
