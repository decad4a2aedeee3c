/*
 * Forwards each call synchronously to a remote SOAP service through the inherited Invoke, which
 * blocks until the response arrives. Every method packs its arguments into an object array, passes
 * an operation name matching its own method name, and unwraps the first returned element as either
 * a DataSet or a DataTable.
 */
namespace Eol.eol_server {
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFDDHBZBYDDH", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFDDHBZBYDDH(string uname, string ddh, string fddh, string bz) {
            // The array must list the values in this method's parameter order, since Invoke pairs
            // them by position with the signature it reflects for "GetFDDHBZBYDDH"; swapping ddh
            // and fddh would send each value under the other's element name.
            object[] results = this.Invoke("GetFDDHBZBYDDH", new object[] {
                        uname,
                        ddh,
                        fddh,
                        bz});
            // Element zero holds the return value, and the cast throws InvalidCastException if the
            // service returns another type.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRecvDDH_SJHandON", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRecvDDH_SJHandON(string ddh) {
            object[] results = this.Invoke("GetRecvDDH_SJHandON", new object[] {
                        ddh});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/QueryDBDataInfoEN_1_VERS_N", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable QueryDBDataInfoEN_1_VERS_N(string uname, string vers) {
            object[] results = this.Invoke("QueryDBDataInfoEN_1_VERS_N", new object[] {
                        uname,
                        vers});
            // A nil response element comes back as null, so callers get null here rather than an
            // empty table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/QueryDBDataInfoEN", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable QueryDBDataInfoEN(string uname, string aas, string tab, string key, string seed) {
            object[] results = this.Invoke("QueryDBDataInfoEN", new object[] {
                        uname,
                        aas,
                        tab,
                        key,
                        seed});
            // As in the other methods, the result is cast to DataTable, so a reply of any other
            // type throws before reaching the caller.
            return ((System.Data.DataTable)(results[0]));
        }
    }
}
