using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace Eol.MIVITOR
{
    /// <summary>
    /// Proxy of the MES web service (SOAP 1.1, namespace http://tempuri.org/) that hands out the VIN
    /// for a key. Its address is the setting Eol_MIVITOR_LogicCarWS (Eol.exe.config).
    /// </summary>
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "LogicCarWSSoap", Namespace = "http://tempuri.org/")]
    public class LogicCarWS : SoapHttpClientProtocol
    {
        public LogicCarWS()
        {
            this.Url = global::Eol.Properties.Settings.Default.Eol_MIVITOR_LogicCarWS;
        }

        /// <summary>
        /// The VIN (ASCII) MES keeps for key; status is MES's answer, starting with "0" when it
        /// found one.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/PullMesVin", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public byte[] PullMesVin(string key, string src, out string status)
        {
            object[] results = this.Invoke("PullMesVin", new object[] { key, src });
            status = (string)results[1];
            return (byte[])results[0];
        }
    }
}
