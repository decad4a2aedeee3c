/*
 * Adds two members to the partial Service SOAP client proxy class.
 */
namespace Eol.eol_server2
{
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Returns without doing anything, whatever userState is passed.
        /// </summary>
        public void CancelAsync(object userState) {
        }
        
        /// <summary>
        /// Ignores url and returns true for every address, including null.
        /// </summary>
        private bool IsLocalFileSystemWebService(string url) {
            return true;
        }
    }
}
