#pragma warning disable 1591

namespace Eol.eol_server {
    using System;
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// DebuggerStepThroughAttribute makes the debugger step over this method instead of into
        /// it. The empty body means any strsql, token or userState, including null, is accepted and
        /// the call returns at once.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void Query_KeywordAsync(string strsql, string token, object userState) {
        }
        
        /// <summary>
        /// The handler's body is empty and its object argument is ignored, so nothing is raised or
        /// forwarded from here.
        /// </summary>
        private void OnQuery_KeywordOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// The attribute gives the SOAPAction value for this operation and places request and
        /// response elements in the same namespace. Literal use with Wrapped style means both
        /// string parameters are serialized as child elements of one wrapper element named after
        /// the operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Query_vdoPFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet Query_vdoPFile(string strsql, string token) {
            // default(DataSet) is null, so every call returns null whatever strsql and token hold.
            // Callers must test for null before touching Tables, or they get a
            // NullReferenceException.
            return default(System.Data.DataSet);
        }

        /// <summary>
        /// This overload has no userState, and its empty body neither queues work nor raises any
        /// completion event.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void Query_vdoPFileAsync(string strsql, string token) {
        }
        
        /// <summary>
        /// Takes the same two strings plus a caller-supplied userState object, which the empty body
        /// ignores along with the rest.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void Query_vdoPFileAsync(string strsql, string token, object userState) {
        }
        
        /// <summary>
        /// The body is empty, so the arg object passed in is never read or cast.
        /// </summary>
        private void OnQuery_vdoPFileOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Takes nine strings and one int and returns nothing. Under literal encoding, qiyong is
        /// written as an xs:int element and each string as an xs:string element in the order
        /// declared.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUpdate_VdoPFileInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertUpdate_VdoPFileInfo(string PFileNo, string ms, string fdj, string cxh, string maker, string oper, string lastoper, int qiyong, string filenames, string token) {
        }
        
        /// <summary>
        /// The Async form repeats the ten parameters of the synchronous method without the SOAP
        /// attribute and returns immediately.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertUpdate_VdoPFileInfoAsync(string PFileNo, string ms, string fdj, string cxh, string maker, string oper, string lastoper, int qiyong, string filenames, string token) {
        }
        
        /// <summary>
        /// This overload is identical to the previous one except for the trailing userState, which
        /// the empty body discards.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertUpdate_VdoPFileInfoAsync(string PFileNo, string ms, string fdj, string cxh, string maker, string oper, string lastoper, int qiyong, string filenames, string token, object userState) {
        }
        
        /// <summary>
        /// The handler is empty, so completing this operation produces no callback.
        /// </summary>
        private void OnInsertUpdate_VdoPFileInfoOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Same shape as InsertUpdate_VdoPFileInfo, plus the byte array soft inserted after maker,
        /// for eleven parameters. The XmlElementAttribute with DataType base64Binary makes the
        /// serializer write soft as base64 text, so a 10-byte array becomes 16 characters: groups
        /// of 3, 3, 3 and 1 bytes, each emitting four characters.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUpdate_VdoPFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertUpdate_VdoPFile(string PFileNo, string ms, string fdj, string cxh, string maker, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] soft, string oper, string lastoper, int qiyong, string filenames, string token) {
        }
        
        /// <summary>
        /// The soft parameter here has no XmlElementAttribute; the base64 mapping is declared only
        /// on the synchronous method, which holds the SOAP metadata.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertUpdate_VdoPFileAsync(string PFileNo, string ms, string fdj, string cxh, string maker, byte[] soft, string oper, string lastoper, int qiyong, string filenames, string token) {
        }
        
        /// <summary>
        /// This overload takes userState after token; a null soft array or null userState is
        /// accepted, since the body reads nothing.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertUpdate_VdoPFileAsync(string PFileNo, string ms, string fdj, string cxh, string maker, byte[] soft, string oper, string lastoper, int qiyong, string filenames, string token, object userState) {
        }
        
        /// <summary>
        /// The body is empty, so no completion is reported for this upload-shaped operation.
        /// </summary>
        private void OnInsertUpdate_VdoPFileOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Differs from InsertUpdate_VdoPFile by taking a string stat where that one takes the int
        /// qiyong and by having no filenames, giving ten parameters. soft is again base64-encoded
        /// on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUpdate_VdoPFile_WC", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertUpdate_VdoPFile_WC(string PFileNo, string ms, string fdj, string cxh, string maker, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] soft, string oper, string lastoper, string stat, string token) {
        }
        
        /// <summary>
        /// The Async form mirrors the ten parameters of InsertUpdate_VdoPFile_WC and returns
        /// straight away.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertUpdate_VdoPFile_WCAsync(string PFileNo, string ms, string fdj, string cxh, string maker, byte[] soft, string oper, string lastoper, string stat, string token) {
        }
        
        /// <summary>
        /// userState is appended as the eleventh parameter and ignored by the empty body.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertUpdate_VdoPFile_WCAsync(string PFileNo, string ms, string fdj, string cxh, string maker, byte[] soft, string oper, string lastoper, string stat, string token, object userState) {
        }
        
        /// <summary>
        /// This handler takes an object and does nothing with it.
        /// </summary>
        private void OnInsertUpdate_VdoPFile_WCOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Six parameters: PFileNo, the base64-encoded byte array soft, oper, filenames, ecutype
        /// and token. Of the upload-shaped operations here it has the shortest list, with no ms,
        /// fdj, cxh or maker.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUpdate_PFileWWM", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertUpdate_PFileWWM(string PFileNo, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] soft, string oper, string filenames, string ecutype, string token) {
        }
        
        /// <summary>
        /// The Async form keeps the same six parameters in the same order, so callers can switch
        /// between sync and async forms without reordering arguments.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertUpdate_PFileWWMAsync(string PFileNo, byte[] soft, string oper, string filenames, string ecutype, string token) {
        }
        
        /// <summary>
        /// The userState overload has an empty body, like its sibling.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertUpdate_PFileWWMAsync(string PFileNo, byte[] soft, string oper, string filenames, string ecutype, string token, object userState) {
        }
        
        /// <summary>
        /// The completion handler for InsertUpdate_PFileWWM is empty.
        /// </summary>
        private void OnInsertUpdate_PFileWWMOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// The signature matches Query_vdoPFile: two strings in, a DataSet out. Only the SOAPAction
        /// and the wrapper element name differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Query_expertsystem1FName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet Query_expertsystem1FName(string strsql, string token) {
            // Returns null for every input; callers that index the result's Tables collection
            // without a null check will throw.
            return default(System.Data.DataSet);
        }
        
        /// <summary>
        /// The Async overload without userState does nothing with strsql or token.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void Query_expertsystem1FNameAsync(string strsql, string token) {
        }
        
        /// <summary>
        /// The userState overload likewise returns immediately.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void Query_expertsystem1FNameAsync(string strsql, string token, object userState) {
        }
        
        /// <summary>
        /// The handler is empty.
        /// </summary>
        private void OnQuery_expertsystem1FNameOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Nine string parameters, six of them named strsql with or without a digit suffix. With
        /// Wrapped style each is sent as its own element in declared order. Because all share one
        /// type, swapping two arguments at a call site compiles without error.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Query_expertsystem1FName_new", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet Query_expertsystem1FName_new(string strsql, string strsql1, string strsql2, string strsql3, string strsql4, string userid, string username, string strsql7, string token) {
            // null is returned regardless of the nine arguments.
            return default(System.Data.DataSet);
        }
        
        /// <summary>
        /// The Async form mirrors all nine strings; its empty body raises no completion.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void Query_expertsystem1FName_newAsync(string strsql, string strsql1, string strsql2, string strsql3, string strsql4, string userid, string username, string strsql7, string token) {
        }
        
        /// <summary>
        /// userState follows token as the tenth parameter and is ignored.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void Query_expertsystem1FName_newAsync(string strsql, string strsql1, string strsql2, string strsql3, string strsql4, string userid, string username, string strsql7, string token, object userState) {
        }
        
        /// <summary>
        /// The completion handler is empty.
        /// </summary>
        private void OnQuery_expertsystem1FName_newOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Returns void and takes two strings; the empty body means a call has no observable
        /// effect.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Delete_expertsystem1_FName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Delete_expertsystem1_FName(string strsql, string token) {
        }
        
        /// <summary>
        /// The Async overload without userState is empty.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void Delete_expertsystem1_FNameAsync(string strsql, string token) {
        }
        
        /// <summary>
        /// The userState overload is empty as well.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void Delete_expertsystem1_FNameAsync(string strsql, string token, object userState) {
        }
        
        /// <summary>
        /// The handler does nothing with arg.
        /// </summary>
        private void OnDelete_expertsystem1_FNameOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Nine parameters, all strings, so only argument order separates cjh, cbcuNO, PFileNo,
        /// fdjh, cxh, cstableno, oper, pfoper and token at call sites.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUpdate_dangan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertUpdate_dangan(string cjh, string cbcuNO, string PFileNo, string fdjh, string cxh, string cstableno, string oper, string pfoper, string token) {
        }
        
        /// <summary>
        /// The Async form keeps the nine strings in the same order.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertUpdate_danganAsync(string cjh, string cbcuNO, string PFileNo, string fdjh, string cxh, string cstableno, string oper, string pfoper, string token) {
        }
        
        /// <summary>
        /// userState is the tenth parameter and is discarded.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertUpdate_danganAsync(string cjh, string cbcuNO, string PFileNo, string fdjh, string cxh, string cstableno, string oper, string pfoper, string token, object userState) {
        }
        
        /// <summary>
        /// The handler body is empty.
        /// </summary>
        private void OnInsertUpdate_danganOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// The query takes only cjh and token, unlike the strsql-style queries above.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_qcda", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_qcda(string cjh, string token) {
            // default(DataSet) makes the result null for any cjh, empty or not.
            return default(System.Data.DataSet);
        }
        
        /// <summary>
        /// The Async overload returns immediately.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void get_qcdaAsync(string cjh, string token) {
        }
        
        /// <summary>
        /// The userState overload returns immediately.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void get_qcdaAsync(string cjh, string token, object userState) {
        }
        
        /// <summary>
        /// The handler is empty.
        /// </summary>
        private void Onget_qcdaOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// The only operation here whose synchronous form returns a string, taking fwzid and token.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetKCNextPrecldID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetKCNextPrecldID(string fwzid, string token) {
            // default(string) is null, not an empty string, so calling Length or Trim on the
            // result throws NullReferenceException.
            return default(string);
        }
        
        /// <summary>
        /// The Async form takes fwzid and token and does nothing.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetKCNextPrecldIDAsync(string fwzid, string token) {
        }
        
        /// <summary>
        /// The userState overload does nothing.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetKCNextPrecldIDAsync(string fwzid, string token, object userState) {
        }
        
        /// <summary>
        /// The handler is empty.
        /// </summary>
        private void OnGetKCNextPrecldIDOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Fifteen parameters mixing strings, three ints (gzlc, gzsl, isnew) and the DateTime gzrq.
        /// The XML serializer writes DateTime as an xs:dateTime element and each int as xs:int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Insert_PrecldAndCBCU", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Insert_PrecldAndCBCU(string precldid, string cjh, string cbcuno, string sbh, int gzlc, int gzsl, string gzdd, System.DateTime gzrq, string fwzid, string fwzname, string gzdec, string gsid, int isnew, string makerid, string token) {
        }
        
        /// <summary>
        /// The Async form repeats all fifteen parameters in order and returns at once.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void Insert_PrecldAndCBCUAsync(string precldid, string cjh, string cbcuno, string sbh, int gzlc, int gzsl, string gzdd, System.DateTime gzrq, string fwzid, string fwzname, string gzdec, string gsid, int isnew, string makerid, string token) {
        }
        
        /// <summary>
        /// userState is appended as the sixteenth parameter.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void Insert_PrecldAndCBCUAsync(string precldid, string cjh, string cbcuno, string sbh, int gzlc, int gzsl, string gzdd, System.DateTime gzrq, string fwzid, string fwzname, string gzdec, string gsid, int isnew, string makerid, string token, object userState) {
        }
        
        /// <summary>
        /// The handler is empty.
        /// </summary>
        private void OnInsert_PrecldAndCBCUOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Same first twelve parameters as Insert_PrecldAndCBCU, but the int isnew is replaced by a
        /// second DateTime named date, so the count stays at fifteen. Two DateTime arguments of one
        /// type can be swapped without a compile error.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Insert_PrecldAndCBCU2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Insert_PrecldAndCBCU2(string precldid, string cjh, string cbcuno, string sbh, int gzlc, int gzsl, string gzdd, System.DateTime gzrq, string fwzid, string fwzname, string gzdec, string gsid, System.DateTime date, string makerid, string token) {
        }
        
        /// <summary>
        /// The Async form mirrors the fifteen parameters.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void Insert_PrecldAndCBCU2Async(string precldid, string cjh, string cbcuno, string sbh, int gzlc, int gzsl, string gzdd, System.DateTime gzrq, string fwzid, string fwzname, string gzdec, string gsid, System.DateTime date, string makerid, string token) {
        }
        
        /// <summary>
        /// The userState overload ignores all its arguments.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void Insert_PrecldAndCBCU2Async(string precldid, string cjh, string cbcuno, string sbh, int gzlc, int gzsl, string gzdd, System.DateTime gzrq, string fwzid, string fwzname, string gzdec, string gsid, System.DateTime date, string makerid, string token, object userState) {
        }
        
        /// <summary>
        /// The handler is empty.
        /// </summary>
        private void OnInsert_PrecldAndCBCU2OperationCompleted(object arg) {
        }
        
        /// <summary>
        /// This parameter is named sql rather than strsql, so the wrapped request element carries
        /// that name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Query_CBCU_lic", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet Query_CBCU_lic(string sql, string token) {
            // The result is null for any sql and token.
            return default(System.Data.DataSet);
        }
        
        /// <summary>
        /// The Async overload is empty.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void Query_CBCU_licAsync(string sql, string token) {
        }
        
        /// <summary>
        /// The userState overload is empty.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void Query_CBCU_licAsync(string sql, string token, object userState) {
        }
        
        /// <summary>
        /// The handler is empty.
        /// </summary>
        private void OnQuery_CBCU_licOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// The four InsertUpdate_DangAnCBCU methods form a series. This first one takes pfileno and
        /// an int value; the second drops pfileno and adds address and jiancheng; the third adds
        /// the int len; the fourth puts sbh first.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUpdate_DangAnCBCU", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertUpdate_DangAnCBCU(string cbcuno, string cjh, string csno, string pfileno, string unit, int value, string oper, string token) {
        }
        
        /// <summary>
        /// The Async form keeps the eight parameters in order.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertUpdate_DangAnCBCUAsync(string cbcuno, string cjh, string csno, string pfileno, string unit, int value, string oper, string token) {
        }
        
        /// <summary>
        /// userState is the ninth parameter.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertUpdate_DangAnCBCUAsync(string cbcuno, string cjh, string csno, string pfileno, string unit, int value, string oper, string token, object userState) {
        }
        
        /// <summary>
        /// The handler is empty.
        /// </summary>
        private void OnInsertUpdate_DangAnCBCUOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Nine parameters: pfileno is gone and address and jiancheng follow oper, so argument
        /// lists written for the first version do not line up.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUpdate_DangAnCBCU2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertUpdate_DangAnCBCU2(string cbcuno, string cjh, string csno, string unit, int value, string oper, string address, string jiancheng, string token) {
        }
        
        /// <summary>
        /// The Async form mirrors the nine parameters.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertUpdate_DangAnCBCU2Async(string cbcuno, string cjh, string csno, string unit, int value, string oper, string address, string jiancheng, string token) {
        }
        
        /// <summary>
        /// The userState overload is empty.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertUpdate_DangAnCBCU2Async(string cbcuno, string cjh, string csno, string unit, int value, string oper, string address, string jiancheng, string token, object userState) {
        }
        
        /// <summary>
        /// The handler is empty.
        /// </summary>
        private void OnInsertUpdate_DangAnCBCU2OperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Adds the int len just before token, giving ten parameters with two ints, value and len.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUpdate_DangAnCBCU3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertUpdate_DangAnCBCU3(string cbcuno, string cjh, string csno, string unit, int value, string oper, string address, string jiancheng, int len, string token) {
        }
        
        /// <summary>
        /// The Async form mirrors the ten parameters.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertUpdate_DangAnCBCU3Async(string cbcuno, string cjh, string csno, string unit, int value, string oper, string address, string jiancheng, int len, string token) {
        }
        
        /// <summary>
        /// userState is the eleventh parameter and is ignored.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertUpdate_DangAnCBCU3Async(string cbcuno, string cjh, string csno, string unit, int value, string oper, string address, string jiancheng, int len, string token, object userState) {
        }
        
        /// <summary>
        /// The handler is empty.
        /// </summary>
        private void OnInsertUpdate_DangAnCBCU3OperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Identical to InsertUpdate_DangAnCBCU3 except that sbh is inserted first, shifting every
        /// other argument one place right.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUpdate_DangAnCBCU4", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertUpdate_DangAnCBCU4(string sbh, string cbcuno, string cjh, string csno, string unit, int value, string oper, string address, string jiancheng, int len, string token) {
        }
        
        /// <summary>
        /// The Async form mirrors the eleven parameters.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertUpdate_DangAnCBCU4Async(string sbh, string cbcuno, string cjh, string csno, string unit, int value, string oper, string address, string jiancheng, int len, string token) {
        }
        
        /// <summary>
        /// The userState overload is empty.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertUpdate_DangAnCBCU4Async(string sbh, string cbcuno, string cjh, string csno, string unit, int value, string oper, string address, string jiancheng, int len, string token, object userState) {
        }
        
        /// <summary>
        /// The handler is empty.
        /// </summary>
        private void OnInsertUpdate_DangAnCBCU4OperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Takes cjh and gsid rather than a single sql string, plus token.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/query_fdjhcxhinfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet query_fdjhcxhinfo(string cjh, string gsid, string token) {
            // Returns null for every cjh and gsid pair.
            return default(System.Data.DataSet);
        }
        
        /// <summary>
        /// The Async overload is empty.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void query_fdjhcxhinfoAsync(string cjh, string gsid, string token) {
        }
        
        /// <summary>
        /// The userState overload is empty.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void query_fdjhcxhinfoAsync(string cjh, string gsid, string token, object userState) {
        }
        
        /// <summary>
        /// The handler is empty.
        /// </summary>
        private void Onquery_fdjhcxhinfoOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// qsb is a decimal and is serialized as xs:decimal, which keeps every decimal digit
        /// instead of the binary rounding a double would bring. The other four values besides token
        /// are strings.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/update_kvalueconfig", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void update_kvalueconfig(string cjh, decimal qsb, string bsx, string lt, string cbcuid, string token) {
        }
        
        /// <summary>
        /// The Async form repeats cjh, qsb, bsx, lt, cbcuid and token.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void update_kvalueconfigAsync(string cjh, decimal qsb, string bsx, string lt, string cbcuid, string token) {
        }
        
        /// <summary>
        /// userState follows token and is ignored.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void update_kvalueconfigAsync(string cjh, decimal qsb, string bsx, string lt, string cbcuid, string token, object userState) {
        }
        
        /// <summary>
        /// The handler is empty.
        /// </summary>
        private void Onupdate_kvalueconfigOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Like Query_CBCU_lic, it takes a parameter named sql and returns a DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/query_cbcuprecld", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet query_cbcuprecld(string sql, string token) {
            // The returned DataSet is always null.
            return default(System.Data.DataSet);
        }
        
        /// <summary>
        /// The Async overload is empty.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void query_cbcuprecldAsync(string sql, string token) {
        }
        
        /// <summary>
        /// The userState overload is empty.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void query_cbcuprecldAsync(string sql, string token, object userState) {
        }
        
        /// <summary>
        /// The handler is empty.
        /// </summary>
        private void Onquery_cbcuprecldOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Takes sql and token and returns a DataSet, with its own SOAPAction and wrapper element
        /// name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/query_cjh_config", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet query_cjh_config(string sql, string token) {
            // The result is null for any input, like every DataSet query above.
            return default(System.Data.DataSet);
        }
        
        /// <summary>
        /// The Async overload returns without raising any event.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void query_cjh_configAsync(string sql, string token) {
        }
        
        /// <summary>
        /// The last Async overload in the class takes userState after token and, like the rest,
        /// ignores every argument.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void query_cjh_configAsync(string sql, string token, object userState) {
        }
    }
}

#pragma warning restore 1591
