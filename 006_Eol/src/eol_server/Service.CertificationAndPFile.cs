/*
 * Declares, for the partial SOAP client class Service, the client-side members of a group of web
 * operations, plus a set of completion events. Because Service derives from
 * SoapHttpClientProtocol, every instance inherits the endpoint URL, timeout, credential and proxy
 * settings that the framework uses for outgoing calls. Each operation follows one shape: a
 * synchronous method whose SoapDocumentMethodAttribute fixes its SOAPAction and XML namespaces,
 * two Async overloads that differ only by a trailing userState object, and a private
 * On...OperationCompleted method taking a single object. A token string is the last parameter of
 * every synchronous operation declared here.
 */
namespace Eol.eol_server {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Field-like events: while no handler is attached, the backing delegate is null, so any
        /// code that raises one of them has to check for null first.
        /// </summary>
        public event Query_expertsystemFileCompletedEventHandler Query_expertsystemFileCompleted;
        
        public event Query_expertsystem_alldownloadtimesCompletedEventHandler Query_expertsystem_alldownloadtimesCompleted;
        
        public event Query_expertsystem_keywordanalysisCompletedEventHandler Query_expertsystem_keywordanalysisCompleted;
        
        public event Query_expertsystemFileAllCompletedEventHandler Query_expertsystemFileAllCompleted;
        
        public event Query_KeywordCompletedEventHandler Query_KeywordCompleted;
        
        public event Query_vdoPFileCompletedEventHandler Query_vdoPFileCompleted;
        
        public event InsertUpdate_VdoPFileInfoCompletedEventHandler InsertUpdate_VdoPFileInfoCompleted;
        
        public event InsertUpdate_VdoPFileCompletedEventHandler InsertUpdate_VdoPFileCompleted;
        
        public event InsertUpdate_VdoPFile_WCCompletedEventHandler InsertUpdate_VdoPFile_WCCompleted;
        
        public event InsertUpdate_PFileWWMCompletedEventHandler InsertUpdate_PFileWWMCompleted;
        
        public event Query_expertsystem1FNameCompletedEventHandler Query_expertsystem1FNameCompleted;
        
        public event Query_expertsystem1FName_newCompletedEventHandler Query_expertsystem1FName_newCompleted;
        
        public event Delete_expertsystem1_FNameCompletedEventHandler Delete_expertsystem1_FNameCompleted;

        public event InsertUpdate_danganCompletedEventHandler InsertUpdate_danganCompleted;

        public event get_qcdaCompletedEventHandler get_qcdaCompleted;

        public event GetKCNextPrecldIDCompletedEventHandler GetKCNextPrecldIDCompleted;

        public event Insert_PrecldAndCBCUCompletedEventHandler Insert_PrecldAndCBCUCompleted;
        
        public event Insert_PrecldAndCBCU2CompletedEventHandler Insert_PrecldAndCBCU2Completed;
        
        public event Query_CBCU_licCompletedEventHandler Query_CBCU_licCompleted;
        
        public event InsertUpdate_DangAnCBCUCompletedEventHandler InsertUpdate_DangAnCBCUCompleted;
        
        public event InsertUpdate_DangAnCBCU2CompletedEventHandler InsertUpdate_DangAnCBCU2Completed;
        
        public event InsertUpdate_DangAnCBCU3CompletedEventHandler InsertUpdate_DangAnCBCU3Completed;
        
        public event InsertUpdate_DangAnCBCU4CompletedEventHandler InsertUpdate_DangAnCBCU4Completed;
        
        public event query_fdjhcxhinfoCompletedEventHandler query_fdjhcxhinfoCompleted;

        public event update_kvalueconfigCompletedEventHandler update_kvalueconfigCompleted;

        public event query_cbcuprecldCompletedEventHandler query_cbcuprecldCompleted;
        
        public event query_cjh_configCompletedEventHandler query_cjh_configCompleted;
        
        public event query_cbcuPFileInfoCompletedEventHandler query_cbcuPFileInfoCompleted;
        
        public event query_PFileInfo_fdjhCompletedEventHandler query_PFileInfo_fdjhCompleted;

        public event InsertUpdate_dangan2CompletedEventHandler InsertUpdate_dangan2Completed;

        /// <summary>
        /// Literal use means XmlSerializer writes the parameters against the service schema with no
        /// SOAP encoding rules. Wrapped style puts them, in declaration order, as child elements of
        /// one request element named after the method in the request namespace. Reordering or
        /// renaming parameters therefore changes the message the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetShouQuanFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetShouQuanFile(string userid, string regedit, int type, string password, string token) {
            return null;
        }
        
        /// <summary>
        /// Takes the same wire parameters as the synchronous method. The next overload only adds a
        /// userState object.
        /// </summary>
        public void GetShouQuanFileAsync(string userid, string regedit, int type, string password, string token) {
        }
        
        public void GetShouQuanFileAsync(string userid, string regedit, int type, string password, string token, object userState) {
        }
        
        /// <summary>
        /// Private, so it is reachable only through a delegate, not by callers of the class.
        /// </summary>
        private void OnGetShouQuanFileOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Same wire shape as GetShouQuanFile, except that the third parameter is the enum
        /// EOL_CERTIFICATION_FLAGS instead of an int. XmlSerializer writes an enum by member name
        /// rather than by number, so the member names, not their numeric values, have to agree with
        /// what the service expects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetShouQuanFile2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetShouQuanFile2(string userid, string regedit, EOL_CERTIFICATION_FLAGS lssq, string password, string token) {
            return null;
        }
        
        public void GetShouQuanFile2Async(string userid, string regedit, EOL_CERTIFICATION_FLAGS lssq, string password, string token) {
        }
        
        public void GetShouQuanFile2Async(string userid, string regedit, EOL_CERTIFICATION_FLAGS lssq, string password, string token, object userState) {
        }
        
        private void OnGetShouQuanFile2OperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Declared void, so the operation yields no value to the caller, and under the wrapped
        /// style its response element carries no result child.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UPdateCertDataBJ", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UPdateCertDataBJ(string Filename, string userid, string token) {
        }
        
        public void UPdateCertDataBJAsync(string Filename, string userid, string token) {
        }
        
        public void UPdateCertDataBJAsync(string Filename, string userid, string token, object userState) {
        }
        
        private void OnUPdateCertDataBJOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Under the wrapped style, XmlSerializer by default reads a string return from a child
        /// named after the method with Result appended, here GetPackPFileResult, inside the
        /// response element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPackPFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPackPFile(string Pfile, string fdjh, string password, string token) {
            return null;
        }
        
        public void GetPackPFileAsync(string Pfile, string fdjh, string password, string token) {
        }
        
        public void GetPackPFileAsync(string Pfile, string fdjh, string password, string token, object userState) {
        }
        
        private void OnGetPackPFileOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// DataType base64Binary makes Files travel as base64 text, which grows the payload by
        /// about a third: a 3000-byte array becomes 4000 characters. An empty array yields an empty
        /// element, while a null array is left out of the message.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UploadSetupFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UploadSetupFile([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] Files, string FN, string Ver, int key, int seed1, string token) {
        }
        
        /// <summary>
        /// Only the attributes on the synchronous method's parameters shape the wire format, so
        /// these overloads carry no base64Binary attribute.
        /// </summary>
        public void UploadSetupFileAsync(byte[] Files, string FN, string Ver, int key, int seed1, string token) {
        }
        
        public void UploadSetupFileAsync(byte[] Files, string FN, string Ver, int key, int seed1, string token, object userState) {
        }
        
        private void OnUploadSetupFileOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// XmlSerializer writes System.DateTime as xs:dateTime, and the value's Kind decides
        /// whether an offset or Z is appended. A local time and a UTC time for the same instant
        /// therefore produce different text in czrq.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/oplog_insert_new", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void oplog_insert_new(string oper, string opnr, string fdjh, string pfileno, string orderno, string newpfleno, string types, System.DateTime czrq, string token) {
        }
        
        public void oplog_insert_newAsync(string oper, string opnr, string fdjh, string pfileno, string orderno, string newpfleno, string types, System.DateTime czrq, string token) {
        }
        
        public void oplog_insert_newAsync(string oper, string opnr, string fdjh, string pfileno, string orderno, string newpfleno, string types, System.DateTime czrq, string token, object userState) {
        }
        
        private void Onoplog_insert_newOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Pfile and kayfile are each sent as their own base64Binary element, so both payloads grow
        /// by about a third on the wire. opdate follows the same xs:dateTime rules as czrq in
        /// oplog_insert_new.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateInsert_CRPFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateInsert_CRPFile(string fdjxh, string PFileno, string pfilename, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] Pfile, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] kayfile, string oper, System.DateTime opdate, string bz, string ver, string token) {
        }
        
        public void UpdateInsert_CRPFileAsync(string fdjxh, string PFileno, string pfilename, byte[] Pfile, byte[] kayfile, string oper, System.DateTime opdate, string bz, string ver, string token) {
        }
        
        public void UpdateInsert_CRPFileAsync(string fdjxh, string PFileno, string pfilename, byte[] Pfile, byte[] kayfile, string oper, System.DateTime opdate, string bz, string ver, string token, object userState) {
        }
        
        private void OnUpdateInsert_CRPFileOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Has the same parameter list as UpdateInsert_CRPFile. Only the SOAPAction and the wrapper
        /// element name differ, so the service tells the two requests apart by those alone.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ZhangqiuUpdateInsert_CRPFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ZhangqiuUpdateInsert_CRPFile(string fdjxh, string PFileno, string pfilename, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] Pfile, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] kayfile, string oper, System.DateTime opdate, string bz, string ver, string token) {
        }
        
        public void ZhangqiuUpdateInsert_CRPFileAsync(string fdjxh, string PFileno, string pfilename, byte[] Pfile, byte[] kayfile, string oper, System.DateTime opdate, string bz, string ver, string token) {
        }
        
        public void ZhangqiuUpdateInsert_CRPFileAsync(string fdjxh, string PFileno, string pfilename, byte[] Pfile, byte[] kayfile, string oper, System.DateTime opdate, string bz, string ver, string token, object userState) {
        }
        
        private void OnZhangqiuUpdateInsert_CRPFileOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// DataSet implements IXmlSerializable, so the response carries an inline XML schema
        /// followed by the data. The tables and columns the caller receives are described by that
        /// schema rather than by a fixed class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/query_PfileAndOrderno", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet query_PfileAndOrderno(int style, string pfileno, string token) {
            return null;
        }
        
        public void query_PfileAndOrdernoAsync(int style, string pfileno, string token) {
        }
        
        public void query_PfileAndOrdernoAsync(int style, string pfileno, string token, object userState) {
        }
        
        private void Onquery_PfileAndOrdernoOperationCompleted(object arg) {
        }

        /// <summary>
        /// CBFileNew below drops fdjh and keeps PFile and token, so the two requests differ by one
        /// element as well as by SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CBFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CBFile(string PFile, string fdjh, string token) {
        }
        
        public void CBFileAsync(string PFile, string fdjh, string token) {
        }
        
        public void CBFileAsync(string PFile, string fdjh, string token, object userState) {
        }
        
        private void OnCBFileOperationCompleted(object arg) {
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CBFileNew", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CBFileNew(string PFile, string token) {
        }
        
        public void CBFileNewAsync(string PFile, string token) {
        }
        
        public void CBFileNewAsync(string PFile, string token, object userState) {
        }
        
        private void OnCBFileNewOperationCompleted(object arg) {
        }
    }
}
