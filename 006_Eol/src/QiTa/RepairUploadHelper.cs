using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Eol.QiTa
{
    /// <summary>
    /// The client of the repair server (its URL: setting RepairServerUrl in the program's .config).
    /// The server keeps the repair records with the columns FIXORDERNO, VIN, REPAIRTIME, OLD_CVN,
    /// OLD_CALID, NEW_CVN, NEW_CALID, CREATETIME, FIXRESULT, IS_UPLOADED; requests and replies are JSON:
    /// GET records?orderNo=&amp;start=&amp;end= (the rows), POST records (RepairRecord1[]), DELETE records/{orderNo}.
    /// A refused request answers {"error": text}.
    /// </summary>
    public static class RepairUploadHelper
    {
        private static string BaseUrl
        {
            get
            {
                string url = Properties.Settings.Default.RepairServerUrl;
                return url.EndsWith("/") ? url : url + "/";
            }
        }

        private static WebClient NewClient()
        {
            WebClient wc = new WebClient();
            wc.Encoding = Encoding.UTF8;
            wc.Headers[HttpRequestHeader.ContentType] = "application/json";
            return wc;
        }

        /// <summary>
        /// The error text of a refused request, or the transport's message.
        /// </summary>
        private static string ErrorOf(WebException ex)
        {
            if (ex.Response == null)
                return ex.Message;
            using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
            {
                string body = reader.ReadToEnd();
                try
                {
                    return (string)JObject.Parse(body)["error"] ?? body;
                }
                catch (JsonException)
                {
                    return body;
                }
            }
        }

        /// <summary>
        /// The server's records (an empty value selects all): Tables[0] holds their rows. A refused
        /// request gives null and its error; a server that cannot be reached throws.
        /// </summary>
        public static DataSet GetFromServer(string orderNo, string start, string end, out string err)
        {
            err = "";
            string url = BaseUrl + "records?orderNo=" + Uri.EscapeDataString(orderNo ?? "")
                + "&start=" + Uri.EscapeDataString(start ?? "") + "&end=" + Uri.EscapeDataString(end ?? "");
            string json;
            using (WebClient wc = NewClient())
            {
                try
                {
                    json = wc.DownloadString(url);
                }
                catch (WebException ex) when (ex.Response != null)
                {
                    err = ErrorOf(ex);
                    return null;
                }
            }
            DataTable table = JsonConvert.DeserializeObject<DataTable>(json) ?? new DataTable();
            table.TableName = "Table";
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        /// <summary>
        /// Stores the records on the server (a record with an order number the server has replaces it).
        /// </summary>
        public static bool SaveToServer(RepairRecord1[] records, out string err)
        {
            err = "";
            using (WebClient wc = NewClient())
            {
                try
                {
                    wc.UploadString(BaseUrl + "records", "POST", JsonConvert.SerializeObject(records));
                    return true;
                }
                catch (WebException ex)
                {
                    err = ErrorOf(ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// Deletes the record with this order number on the server.
        /// </summary>
        public static bool DeleteOnServer(int orderNo, out string err)
        {
            err = "";
            using (WebClient wc = NewClient())
            {
                try
                {
                    wc.UploadString(BaseUrl + "records/" + orderNo, "DELETE", "");
                    return true;
                }
                catch (WebException ex)
                {
                    err = ErrorOf(ex);
                    return false;
                }
            }
        }
    }
}
