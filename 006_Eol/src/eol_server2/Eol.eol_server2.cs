/*
 * Declares part of a SOAP web-service client. Service derives from SoapHttpClientProtocol, and for
 * each remote operation it offers a synchronous method tagged with SoapDocumentMethod, Async
 * overloads with and without an object userState, and a private On…OperationCompleted(object)
 * callback. The attributes fix each operation's wire shape: a SOAPAction string, request and
 * response namespaces, literal XML-schema serialization, wrapped parameters, and base64 text for
 * byte arrays. As written the bodies send nothing: void members return at once, and the string,
 * DataSet and int operations return null or 0. These members use no fields, so they share no state
 * and need no call order; each operation takes a token string as its last argument before any
 * userState.
 */
namespace Eol.eol_server2 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Asynchronous form of the user-insert operation. depart and valid are ints, written as
        /// xs:int, while the other values are strings, and userState is the caller's correlation
        /// object for the event-based pattern. NoInlining, applied to each member in this class,
        /// stops the JIT from merging a method into its callers, so each one keeps its own stack
        /// frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void wdh_insertuserAsync(string userid, string pass, string username, int depart, int valid, string token, object userState) {
        }
        
        /// <summary>
        /// Completion callback for the user-insert call. Its void(object) signature matches
        /// System.Threading.SendOrPostCallback, the delegate shape the event-based pattern uses to
        /// hand a finished call back to the caller's context. As written it ignores arg.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Onwdh_insertuserOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Wrapped style with Literal use describes the request as one body element named
        /// wdh_insert_oplog in the request namespace, holding the children oper, opnr, fdjh,
        /// pfileno and token in that order. For example, wdh_insert_oplog("a", null, "c", "d", "t")
        /// yields four children, because XmlSerializer omits an element whose string is null. The
        /// first attribute string becomes the SOAPAction HTTP header.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/wdh_insert_oplog", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void wdh_insert_oplog(string oper, string opnr, string fdjh, string pfileno, string token) {
        }
        
        /// <summary>
        /// Overload without userState. Its five strings match the synchronous wdh_insert_oplog one
        /// for one, and being void it hands nothing back to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void wdh_insert_oplogAsync(string oper, string opnr, string fdjh, string pfileno, string token) {
        }
        
        /// <summary>
        /// Adds an object userState after token. Unlike the five strings, it has no counterpart in
        /// wdh_insert_oplog's parameter list, so it is not one of the operation's message parts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void wdh_insert_oplogAsync(string oper, string opnr, string fdjh, string pfileno, string token, object userState) {
        }
        
        /// <summary>
        /// Callback paired with the oplog calls. It takes the same single object argument as every
        /// other completion callback in this class, and as written it leaves that argument unused.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Onwdh_insert_oplogOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Same strings as wdh_insert_oplog, with a leading System.DateTime opdate. XmlSerializer
        /// writes DateTime as xs:dateTime and follows the value's Kind: a Utc value gets a trailing
        /// Z, a Local value gets its UTC offset, and Unspecified gets neither. The receiver's
        /// reading of opdate therefore depends on how the caller built it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/wdh_insert_oplog_tj", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void wdh_insert_oplog_tj(System.DateTime opdate, string oper, string opnr, string fdjh, string pfileno, string token) {
        }
        
        /// <summary>
        /// Overload of the _tj call without userState. opdate is a value type, so unlike the
        /// strings it can never be null and always has a value to send.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void wdh_insert_oplog_tjAsync(System.DateTime opdate, string oper, string opnr, string fdjh, string pfileno, string token) {
        }
        
        /// <summary>
        /// Adds userState after token, keeping the six operation arguments in the same order as
        /// wdh_insert_oplog_tj.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void wdh_insert_oplog_tjAsync(System.DateTime opdate, string oper, string opnr, string fdjh, string pfileno, string token, object userState) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Onwdh_insert_oplog_tjOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Sends uid, power1 to power5 and token as seven child elements in declaration order. All
        /// of them are strings, so swapping two power arguments at a call site still compiles and
        /// silently moves values between elements; pass them strictly in order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetUsersPower", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetUsersPower(string uid, string power1, string power2, string power3, string power4, string power5, string token) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetUsersPowerAsync(string uid, string power1, string power2, string power3, string power4, string power5, string token) {
        }
        
        /// <summary>
        /// The state object comes after token, so the first seven positions line up with
        /// SetUsersPower.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetUsersPowerAsync(string uid, string power1, string power2, string power3, string power4, string power5, string token, object userState) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSetUsersPowerOperationCompleted(object arg) {
        }

        /// <summary>
        /// Sends only the token and expects a string back. Under Wrapped style the reply is
        /// described as a get_server_connectResponse element whose get_server_connectResult child
        /// holds the value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_server_connect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string get_server_connect(string token) {
            // As written the method returns null without any exchange, so callers must guard the
            // result, for example with string.IsNullOrEmpty, before using it.
            return null;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void get_server_connectAsync(string token) {
        }
        
        /// <summary>
        /// Both get_server_connect Async overloads return void, so the string result cannot come
        /// back from this call itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void get_server_connectAsync(string token, object userState) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Onget_server_connectOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// pfile and kayfile are marked base64Binary, so each byte array is sent as base64 text,
        /// four characters per three bytes. A 3000-byte file becomes 4000 characters, and a 10-byte
        /// array becomes 16 characters, two of them padding. A null array is omitted from the
        /// message, while an empty array gives an empty element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PfileNoUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PfileNoUpdate(string fdjxh, string Pfileno, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] pfile, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] kayfile, string pfilename, string oper, System.DateTime opdate, string token) {
        }
        
        /// <summary>
        /// Same eight parameters as PfileNoUpdate, but the byte arrays carry no base64Binary
        /// attribute. That attribute only shapes the message of a method tagged with
        /// SoapDocumentMethod, and this method has no such tag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PfileNoUpdateAsync(string fdjxh, string Pfileno, byte[] pfile, byte[] kayfile, string pfilename, string oper, System.DateTime opdate, string token) {
        }
        
        /// <summary>
        /// Adds userState after token. Arrays are passed by reference, so a caller that changes
        /// pfile or kayfile afterwards changes the same arrays this call received.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PfileNoUpdateAsync(string fdjxh, string Pfileno, byte[] pfile, byte[] kayfile, string pfilename, string oper, System.DateTime opdate, string token, object userState) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnPfileNoUpdateOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Parameter list, types and base64 handling are identical to PfileNoUpdate; only the
        /// SOAPAction string and the wrapper element name differ. The compiler tells the two apart
        /// by method name alone, so a call to the wrong one still type-checks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PfileNoUpdateZQ", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PfileNoUpdateZQ(string fdjxh, string Pfileno, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] pfile, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] kayfile, string pfilename, string oper, System.DateTime opdate, string token) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PfileNoUpdateZQAsync(string fdjxh, string Pfileno, byte[] pfile, byte[] kayfile, string pfilename, string oper, System.DateTime opdate, string token) {
        }
        
        /// <summary>
        /// Its nine parameters line up position for position with the userState overload of
        /// PfileNoUpdateAsync.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PfileNoUpdateZQAsync(string fdjxh, string Pfileno, byte[] pfile, byte[] kayfile, string pfilename, string oper, System.DateTime opdate, string token, object userState) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnPfileNoUpdateZQOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Takes only the token and returns void. With Wrapped style the request is an
        /// OrderNoUpdate element with a single token child.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OrderNoUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void OrderNoUpdate(string token) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OrderNoUpdateAsync(string token) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OrderNoUpdateAsync(string token, object userState) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnOrderNoUpdateOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Sends cjh and token and expects a string, which under Wrapped style comes back in a
        /// lzq_pzmsResult element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/lzq_pzms", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string lzq_pzms(string cjh, string token) {
            // Returns null as written, so any caller that concatenates or parses the result must
            // allow for null.
            return null;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void lzq_pzmsAsync(string cjh, string token) {
        }
        
        /// <summary>
        /// cjh comes before token exactly as in lzq_pzms, followed by userState.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void lzq_pzmsAsync(string cjh, string token, object userState) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Onlzq_pzmsOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Has the longest parameter list of any SOAP operation here: eighteen values sent as
        /// children in declaration order. The value types (two DateTime values, decimal
        /// DownloadCounting, and the ints Mileage and Examine) are always written, while null
        /// strings and a null Contents array are left out. DownloadCounting goes out as xs:decimal,
        /// so a value such as 12.5 keeps its fraction; Contents is base64 text, a third larger than
        /// its bytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateInsert_expersystem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateInsert_expersystem(string Classification, string Purpose, string Keyword_1, string Keyword_2, System.DateTime FirstUploadDate, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] Contents, System.DateTime LateChangeDate, string Operator, decimal DownloadCounting, string DID, string FileExtension, string FName, string VIN, string Area, int Mileage, string Abstract, int Examine, string token) {
        }
        
        /// <summary>
        /// Mirrors all eighteen parameters. With so many adjacent strings (DID, FileExtension,
        /// FName, VIN, Area), a misordered argument still compiles, so named arguments at call
        /// sites keep the mapping visible.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateInsert_expersystemAsync(string Classification, string Purpose, string Keyword_1, string Keyword_2, System.DateTime FirstUploadDate, byte[] Contents, System.DateTime LateChangeDate, string Operator, decimal DownloadCounting, string DID, string FileExtension, string FName, string VIN, string Area, int Mileage, string Abstract, int Examine, string token) {
        }
        
        /// <summary>
        /// userState follows token as the nineteenth parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateInsert_expersystemAsync(string Classification, string Purpose, string Keyword_1, string Keyword_2, System.DateTime FirstUploadDate, byte[] Contents, System.DateTime LateChangeDate, string Operator, decimal DownloadCounting, string DID, string FileExtension, string FName, string VIN, string Area, int Mileage, string Abstract, int Examine, string token, object userState) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnUpdateInsert_expersystemOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Shares Purpose, Keyword_1, Keyword_2, LateChangeDate, FName, Abstract and Examine with
        /// UpdateInsert_expersystem and adds Examiner. It carries no byte array, so its message has
        /// no base64 payload.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Examine_expersystem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Examine_expersystem(string Purpose, string Keyword_1, string Keyword_2, System.DateTime LateChangeDate, string FName, string Abstract, int Examine, string Examiner, string token) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Examine_expersystemAsync(string Purpose, string Keyword_1, string Keyword_2, System.DateTime LateChangeDate, string FName, string Abstract, int Examine, string Examiner, string token) {
        }
        
        /// <summary>
        /// Ten parameters, with userState last. Examine is an int, so a caller cannot leave it
        /// unset the way it can pass null for Examiner.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Examine_expersystemAsync(string Purpose, string Keyword_1, string Keyword_2, System.DateTime LateChangeDate, string FName, string Abstract, int Examine, string Examiner, string token, object userState) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnExamine_expersystemOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// KeyWord and relevantlist are strings and confirmation is an int. relevantlist is a
        /// single string, so whatever it holds must already be joined into one value before the
        /// call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Examine_expersystemkeyword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Examine_expersystemkeyword(string KeyWord, string relevantlist, int confirmation, string Examiner, string token) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Examine_expersystemkeywordAsync(string KeyWord, string relevantlist, int confirmation, string Examiner, string token) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Examine_expersystemkeywordAsync(string KeyWord, string relevantlist, int confirmation, string Examiner, string token, object userState) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnExamine_expersystemkeywordOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Sends KeyWord, Keyword_2, Uploader and token. The capitalisation of KeyWord versus
        /// Keyword_2 is part of the element names, and XML names are case-sensitive, so the
        /// spelling must stay as declared.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateInsert_keyword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateInsert_keyword(string KeyWord, string Keyword_2, string Uploader, string token) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateInsert_keywordAsync(string KeyWord, string Keyword_2, string Uploader, string token) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateInsert_keywordAsync(string KeyWord, string Keyword_2, string Uploader, string token, object userState) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnUpdateInsert_keywordOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Score is an int written as xs:int, so any value from int.MinValue to int.MaxValue passes
        /// through; nothing here enforces a narrower range.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateInsert_expersystem_Score", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateInsert_expersystem_Score(string FName, int Score, string token) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateInsert_expersystem_ScoreAsync(string FName, int Score, string token) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateInsert_expersystem_ScoreAsync(string FName, int Score, string token, object userState) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnUpdateInsert_expersystem_ScoreOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Sends only FName and token. The operation name and SOAPAction are all that set it apart
        /// from the score call, which is also keyed by FName.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateInsert_expersystem_Downloadtimes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateInsert_expersystem_Downloadtimes(string FName, string token) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateInsert_expersystem_DownloadtimesAsync(string FName, string token) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateInsert_expersystem_DownloadtimesAsync(string FName, string token, object userState) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnUpdateInsert_expersystem_DownloadtimesOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Uses expertsystem in both the method name and the SOAPAction, where the nearby
        /// operations use expersystem. The action string must match the service exactly, so neither
        /// spelling should be changed to agree with the other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateInsert_expertsystem_keyword_Searchtimes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateInsert_expertsystem_keyword_Searchtimes(string KeyWord, string token) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateInsert_expertsystem_keyword_SearchtimesAsync(string KeyWord, string token) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateInsert_expertsystem_keyword_SearchtimesAsync(string KeyWord, string token, object userState) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnUpdateInsert_expertsystem_keyword_SearchtimesOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// PFile is base64 text, so a 6-byte array goes out as 8 characters. begindate and enddate
        /// are separate xs:dateTime elements, each following its own DateTimeKind, so mixing a Utc
        /// value with a Local one gives them different time-zone markers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUpdate_LsPFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertUpdate_LsPFile(string PFileNo, string ms, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] PFile, System.DateTime begindate, System.DateTime enddate, string oper, string token) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InsertUpdate_LsPFileAsync(string PFileNo, string ms, byte[] PFile, System.DateTime begindate, System.DateTime enddate, string oper, string token) {
        }
        
        /// <summary>
        /// Adds userState after token; begindate and enddate keep their positions, so the two
        /// DateTime arguments still cannot be told apart by type at a call site.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InsertUpdate_LsPFileAsync(string PFileNo, string ms, byte[] PFile, System.DateTime begindate, System.DateTime enddate, string oper, string token, object userState) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnInsertUpdate_LsPFileOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Returns a System.Data.DataSet. XmlSerializer handles DataSet through IXmlSerializable,
        /// which writes an inline schema followed by a diffgram of the rows, so the response
        /// carries both table structure and data. strsql is sent as a plain string element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Query_expertsystemFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet Query_expertsystemFile(string strsql, string token) {
            // Null as written, so callers must check the DataSet before reading its Tables
            // collection.
            return null;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Query_expertsystemFileAsync(string strsql, string token) {
        }
        
        /// <summary>
        /// Same strsql-then-token order as the synchronous query, then userState.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Query_expertsystemFileAsync(string strsql, string token, object userState) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnQuery_expertsystemFileOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Takes only the token and returns an int, written as xs:int, rather than a DataSet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Query_expertsystem_alldownloadtimes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Query_expertsystem_alldownloadtimes(string token) {
            // Returns 0 as written, and a caller cannot tell this value apart from a genuine zero
            // in a response.
            return 0;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Query_expertsystem_alldownloadtimesAsync(string token) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Query_expertsystem_alldownloadtimesAsync(string token, object userState) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnQuery_expertsystem_alldownloadtimesOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Sends KeyWord and token and expects a string in
        /// Query_expertsystem_keywordanalysisResult. Both parameters are strings, so KeyWord must
        /// stay first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Query_expertsystem_keywordanalysis", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Query_expertsystem_keywordanalysis(string KeyWord, string token) {
            // Null as written; callers must guard before using the string.
            return null;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Query_expertsystem_keywordanalysisAsync(string KeyWord, string token) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Query_expertsystem_keywordanalysisAsync(string KeyWord, string token, object userState) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnQuery_expertsystem_keywordanalysisOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Same (strsql, token) signature and DataSet result as Query_expertsystemFile, so only the
        /// name and the SOAPAction choose between them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Query_expertsystemFileAll", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet Query_expertsystemFileAll(string strsql, string token) {
            return null;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Query_expertsystemFileAllAsync(string strsql, string token) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Query_expertsystemFileAllAsync(string strsql, string token, object userState) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnQuery_expertsystemFileAllOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Another (strsql, token) query returning a DataSet. A DataSet may hold any number of
        /// tables, including none, so callers should check Tables.Count before indexing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Query_Keyword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet Query_Keyword(string strsql, string token) {
            return null;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Query_KeywordAsync(string strsql, string token) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Query_KeywordAsync(string strsql, string token, object userState) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnQuery_KeywordOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Same query shape, returning a DataSet. Its name differs in case from
        /// InsertUpdate_VdoPFileInfo (vdo versus Vdo), and that matters because SOAP actions and
        /// element names are case-sensitive.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Query_vdoPFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet Query_vdoPFile(string strsql, string token) {
            // Null as written, like the other DataSet queries.
            return null;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Query_vdoPFileAsync(string strsql, string token) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Query_vdoPFileAsync(string strsql, string token, object userState) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnQuery_vdoPFileOperationCompleted(object arg) {
        }
        
        /// <summary>
        /// Ten parameters: seven strings, then the int qiyong, then filenames and finally token.
        /// filenames is a single string, so several names must be combined into it before the call.
        /// qiyong, as an int, is always sent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUpdate_VdoPFileInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertUpdate_VdoPFileInfo(string PFileNo, string ms, string fdj, string cxh, string maker, string oper, string lastoper, int qiyong, string filenames, string token) {
        }
        
        /// <summary>
        /// Async overload of the VdoPFileInfo call without userState; its ten parameters match the
        /// synchronous method in order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InsertUpdate_VdoPFileInfoAsync(string PFileNo, string ms, string fdj, string cxh, string maker, string oper, string lastoper, int qiyong, string filenames, string token) {
        }
    }
}
