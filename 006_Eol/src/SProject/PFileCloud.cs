using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Eol.SProject
{
    /// <summary>The P-file list of the cloud's P_Files reply.</summary>
    public class SuccessData_P_Files
    {
        public Item[] data { get; set; }

        public class Item
        {
            public string P文件号 { get; set; }
            public string 文件名 { get; set; }
            public string 文件大小 { get; set; }
            public string 最后修改日期 { get; set; }
            public string 描述 { get; set; }
            public string 刷写次数 { get; set; }
        }
    }

    public static class JsonHelper
    {
        /// <summary>The object the JSON text describes; null when the text is not such JSON.</summary>
        public static T FromJson<T>(string json) where T : class
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (JsonException)
            {
                return null;
            }
        }
    }

    /// <summary>Downloads P files from the P-file cloud (setting PFileCloudUrl).</summary>
    public static class NetFileReuse
    {
        /// <summary>
        /// Downloads the P file of the list row (its first column is the P file number), saves it
        /// as fileName and returns its lines; null when the download fails or the file is empty.
        /// </summary>
        public static string[] GetFiles(ListViewItem item, string fileName)
        {
            try
            {
                string body = JsonConvert.SerializeObject(new { P文件号 = item.Text });
                string reply;
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "application/json;charset=UTF-8";
                    reply = client.UploadString(Eol.Properties.Settings.Default.PFileCloudUrl + "/api/v1/P_Files/Content", body);
                }
                CANFlashPFile.RootObjectContent files = JsonHelper.FromJson<CANFlashPFile.RootObjectContent>(reply);
                if (files == null || files.content == null || files.content.Count == 0 || string.IsNullOrEmpty(files.content[0].fileContent))
                    return null;
                File.WriteAllText(fileName, files.content[0].fileContent, new UTF8Encoding(false));
                return File.ReadAllLines(fileName, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                Run.Writelog_Info("下载P文件" + item.Text + "失败：" + ex.Message);
                return null;
            }
        }
    }
}
