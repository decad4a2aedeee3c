#pragma warning disable 1591

namespace Eol.eol_server2 {
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public void InsertUpdate_VdoPFileInfoAsync(string PFileNo, string ms, string fdj, string cxh, string maker, string oper, string lastoper, int qiyong, string filenames, string token, object userState) {
        }
        
        /// <summary>
        /// Takes an object and does nothing with it. The InsertUpdate_VdoPFileInfoAsync overload
        /// above has the same parameters as InsertUpdate_VdoPFile without the soft byte array, and
        /// its body is also empty, so PFileNo, the text fields, qiyong and userState are all
        /// ignored.
        /// </summary>
        private void OnInsertUpdate_VdoPFileInfoOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUpdate_VdoPFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertUpdate_VdoPFile(string PFileNo, string ms, string fdj, string cxh, string maker, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] soft, string oper, string lastoper, int qiyong, string filenames, string token) {
        }
        
        /// <remarks/>
        public void InsertUpdate_VdoPFileAsync(string PFileNo, string ms, string fdj, string cxh, string maker, byte[] soft, string oper, string lastoper, int qiyong, string filenames, string token) {
        }
        
        /// <remarks/>
        public void InsertUpdate_VdoPFileAsync(string PFileNo, string ms, string fdj, string cxh, string maker, byte[] soft, string oper, string lastoper, int qiyong, string filenames, string token, object userState) {
        }
        
        /// <summary>
        /// Completion method for InsertUpdate_VdoPFile, with an empty body. The attribute on the
        /// synchronous method marks soft as base64Binary, so the byte array is declared as base64
        /// text inside the wrapped request element, and qiyong is declared as an int. Both Async
        /// overloads take the same parameters as the synchronous method, apart from the added
        /// userState, and do nothing with them.
        /// </summary>
        private void OnInsertUpdate_VdoPFileOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUpdate_VdoPFile_WC", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertUpdate_VdoPFile_WC(string PFileNo, string ms, string fdj, string cxh, string maker, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] soft, string oper, string lastoper, string stat, string token) {
        }
        
        /// <remarks/>
        public void InsertUpdate_VdoPFile_WCAsync(string PFileNo, string ms, string fdj, string cxh, string maker, byte[] soft, string oper, string lastoper, string stat, string token) {
        }
        
        /// <remarks/>
        public void InsertUpdate_VdoPFile_WCAsync(string PFileNo, string ms, string fdj, string cxh, string maker, byte[] soft, string oper, string lastoper, string stat, string token, object userState) {
        }
        
        /// <summary>
        /// InsertUpdate_VdoPFile_WC is its own SOAP action. It differs from InsertUpdate_VdoPFile
        /// by taking a string stat where that method takes the int qiyong, and it has no filenames
        /// parameter. soft has the same base64Binary declaration. This completion method is empty,
        /// as are both Async overloads, so an Async call to this operation has no effect.
        /// </summary>
        private void OnInsertUpdate_VdoPFile_WCOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUpdate_PFileWWM", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertUpdate_PFileWWM(string PFileNo, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] soft, string oper, string filenames, string ecutype, string token) {
        }
        
        /// <remarks/>
        public void InsertUpdate_PFileWWMAsync(string PFileNo, byte[] soft, string oper, string filenames, string ecutype, string token) {
        }
        
        /// <remarks/>
        public void InsertUpdate_PFileWWMAsync(string PFileNo, byte[] soft, string oper, string filenames, string ecutype, string token, object userState) {
        }
        
        /// <summary>
        /// InsertUpdate_PFileWWM has the smallest parameter set of the upload operations: PFileNo,
        /// the base64Binary soft array, oper, filenames, ecutype and token. None of the text fields
        /// such as ms, fdj or cxh appear here. This completion method and both Async overloads have
        /// empty bodies.
        /// </summary>
        private void OnInsertUpdate_PFileWWMOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Query_expertsystem1FName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet Query_expertsystem1FName(string strsql, string token) {
            // Query_expertsystem1FName takes SQL text in strsql and declares a DataSet result, but
            // it returns null for any input, including null or empty strsql. A caller that reads
            // Tables or Rows from the result without a null check will throw a
            // NullReferenceException.
            return null;
        }
        
        /// <remarks/>
        public void Query_expertsystem1FNameAsync(string strsql, string token) {
        }
        
        /// <remarks/>
        public void Query_expertsystem1FNameAsync(string strsql, string token, object userState) {
        }
        
        /// <summary>
        /// Both Query_expertsystem1FName Async overloads return void and have empty bodies, and
        /// this completion method is empty too. An Async call therefore produces no DataSet
        /// anywhere; only the synchronous form returns a value, and that value is null.
        /// </summary>
        private void OnQuery_expertsystem1FNameOperationCompleted(object arg) {
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Delete_expertsystem1_FName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Delete_expertsystem1_FName(string strsql, string token) {
        }
        
        /// <remarks/>
        public void Delete_expertsystem1_FNameAsync(string strsql, string token) {
        }
        
        /// <remarks/>
        public void Delete_expertsystem1_FNameAsync(string strsql, string token, object userState) {
        }
        
        /// <summary>
        /// Delete_expertsystem1_FName takes SQL text in strsql, like the matching query, but
        /// declares no result. Its synchronous body, both Async overloads and this completion
        /// method are all empty, so a call changes nothing and reports nothing back, whatever
        /// strsql holds.
        /// </summary>
        private void OnDelete_expertsystem1_FNameOperationCompleted(object arg) {
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUpdate_dangan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertUpdate_dangan(string cjh, string cbcuNO, string PFileNo, string fdjh, string cxh, string cstableno, string oper, string pfoper, string token) {
        }
        
        /// <remarks/>
        public void InsertUpdate_danganAsync(string cjh, string cbcuNO, string PFileNo, string fdjh, string cxh, string cstableno, string oper, string pfoper, string token) {
        }
        
        /// <remarks/>
        public void InsertUpdate_danganAsync(string cjh, string cbcuNO, string PFileNo, string fdjh, string cxh, string cstableno, string oper, string pfoper, string token, object userState) {
        }
        
        /// <summary>
        /// InsertUpdate_dangan takes nine strings in this order: cjh, cbcuNO, PFileNo, fdjh, cxh,
        /// cstableno, oper, pfoper and token. With the wrapped style each one is declared as a
        /// child element of the request element. The completion method is empty, as are both Async
        /// overloads.
        /// </summary>
        private void OnInsertUpdate_danganOperationCompleted(object arg) {
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_qcda", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_qcda(string cjh, string token) {
            // get_qcda looks up by a single cjh string and declares a DataSet result, but this
            // null is its only result. A caller gets null whether cjh is valid, empty or null, so
            // it cannot tell "no rows" apart from any other outcome.
            return null;
        }
        
        /// <remarks/>
        public void get_qcdaAsync(string cjh, string token) {
        }
        
        /// <remarks/>
        public void get_qcdaAsync(string cjh, string token, object userState) {
        }
        
        /// <summary>
        /// Completion method for get_qcda, with an empty body. Both Async overloads return void and
        /// are empty, so no DataSet is produced by the asynchronous path either.
        /// </summary>
        private void Onget_qcdaOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetKCNextPrecldID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetKCNextPrecldID(string fwzid, string token) {
            // GetKCNextPrecldID declares a string result for a given fwzid but always returns
            // null. Any caller that uses the result as an id or concatenates it must allow for
            // null; for example, calling Length on it throws.
            return null;
        }
        
        /// <remarks/>
        public void GetKCNextPrecldIDAsync(string fwzid, string token) {
        }
        
        /// <remarks/>
        public void GetKCNextPrecldIDAsync(string fwzid, string token, object userState) {
        }
        
        /// <summary>
        /// Completion method for GetKCNextPrecldID, with an empty body. Both Async overloads return
        /// void and ignore fwzid, token and userState.
        /// </summary>
        private void OnGetKCNextPrecldIDOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Insert_PrecldAndCBCU", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Insert_PrecldAndCBCU(string precldid, string cjh, string cbcuno, string sbh, int gzlc, int gzsl, string gzdd, System.DateTime gzrq, string fwzid, string fwzname, string gzdec, string gsid, int isnew, string makerid, string token) {
        }
        
        /// <remarks/>
        public void Insert_PrecldAndCBCUAsync(string precldid, string cjh, string cbcuno, string sbh, int gzlc, int gzsl, string gzdd, System.DateTime gzrq, string fwzid, string fwzname, string gzdec, string gsid, int isnew, string makerid, string token) {
        }
        
        /// <remarks/>
        public void Insert_PrecldAndCBCUAsync(string precldid, string cjh, string cbcuno, string sbh, int gzlc, int gzsl, string gzdd, System.DateTime gzrq, string fwzid, string fwzname, string gzdec, string gsid, int isnew, string makerid, string token, object userState) {
        }
        
        /// <summary>
        /// Insert_PrecldAndCBCU takes fifteen parameters. Most are strings, with gzlc, gzsl and
        /// isnew as ints and gzrq as a DateTime, which the serializer would write as an xs:dateTime
        /// value. All three public forms and this completion method have empty bodies.
        /// </summary>
        private void OnInsert_PrecldAndCBCUOperationCompleted(object arg) {
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Insert_PrecldAndCBCU2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Insert_PrecldAndCBCU2(string precldid, string cjh, string cbcuno, string sbh, int gzlc, int gzsl, string gzdd, System.DateTime gzrq, string fwzid, string fwzname, string gzdec, string gsid, System.DateTime date, string makerid, string token) {
        }
        
        /// <remarks/>
        public void Insert_PrecldAndCBCU2Async(string precldid, string cjh, string cbcuno, string sbh, int gzlc, int gzsl, string gzdd, System.DateTime gzrq, string fwzid, string fwzname, string gzdec, string gsid, System.DateTime date, string makerid, string token) {
        }
        
        /// <remarks/>
        public void Insert_PrecldAndCBCU2Async(string precldid, string cjh, string cbcuno, string sbh, int gzlc, int gzsl, string gzdd, System.DateTime gzrq, string fwzid, string fwzname, string gzdec, string gsid, System.DateTime date, string makerid, string token, object userState) {
        }
        
        /// <summary>
        /// Insert_PrecldAndCBCU2 matches Insert_PrecldAndCBCU parameter for parameter, except that
        /// the int isnew in thirteenth position becomes a DateTime named date. Positional callers
        /// switching between the two must supply a DateTime in that slot. This completion method
        /// and both Async overloads are empty.
        /// </summary>
        private void OnInsert_PrecldAndCBCU2OperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Query_CBCU_lic", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet Query_CBCU_lic(string sql, string token) {
            // Query_CBCU_lic takes SQL text in sql and declares a DataSet result, but it returns
            // null for every input, so callers must check for null before reading tables.
            return null;
        }
        
        /// <remarks/>
        public void Query_CBCU_licAsync(string sql, string token) {
        }
        
        /// <remarks/>
        public void Query_CBCU_licAsync(string sql, string token, object userState) {
        }
        
        /// <summary>
        /// Completion method for Query_CBCU_lic, with an empty body. Its Async overloads return
        /// void and are empty, so an asynchronous call yields no data.
        /// </summary>
        private void OnQuery_CBCU_licOperationCompleted(object arg) {
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUpdate_DangAnCBCU", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertUpdate_DangAnCBCU(string cbcuno, string cjh, string csno, string pfileno, string unit, int value, string oper, string token) {
        }
        
        /// <remarks/>
        public void InsertUpdate_DangAnCBCUAsync(string cbcuno, string cjh, string csno, string pfileno, string unit, int value, string oper, string token) {
        }
        
        /// <remarks/>
        public void InsertUpdate_DangAnCBCUAsync(string cbcuno, string cjh, string csno, string pfileno, string unit, int value, string oper, string token, object userState) {
        }
        
        /// <summary>
        /// InsertUpdate_DangAnCBCU takes cbcuno, cjh, csno, pfileno, unit, the int value, oper and
        /// token. This completion method, the synchronous form and both Async overloads all have
        /// empty bodies.
        /// </summary>
        private void OnInsertUpdate_DangAnCBCUOperationCompleted(object arg) {
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUpdate_DangAnCBCU2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertUpdate_DangAnCBCU2(string cbcuno, string cjh, string csno, string unit, int value, string oper, string address, string jiancheng, string token) {
        }
        
        /// <remarks/>
        public void InsertUpdate_DangAnCBCU2Async(string cbcuno, string cjh, string csno, string unit, int value, string oper, string address, string jiancheng, string token) {
        }
        
        /// <remarks/>
        public void InsertUpdate_DangAnCBCU2Async(string cbcuno, string cjh, string csno, string unit, int value, string oper, string address, string jiancheng, string token, object userState) {
        }
        
        /// <summary>
        /// InsertUpdate_DangAnCBCU2 is a separate SOAP action from InsertUpdate_DangAnCBCU. It
        /// drops pfileno and adds address and jiancheng after oper, so choosing the numbered
        /// variant also chooses which fields are declared. Its completion method and Async
        /// overloads are empty.
        /// </summary>
        private void OnInsertUpdate_DangAnCBCU2OperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUpdate_DangAnCBCU3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertUpdate_DangAnCBCU3(string cbcuno, string cjh, string csno, string unit, int value, string oper, string address, string jiancheng, int len, string token) {
        }
        
        /// <remarks/>
        public void InsertUpdate_DangAnCBCU3Async(string cbcuno, string cjh, string csno, string unit, int value, string oper, string address, string jiancheng, int len, string token) {
        }
        
        /// <remarks/>
        public void InsertUpdate_DangAnCBCU3Async(string cbcuno, string cjh, string csno, string unit, int value, string oper, string address, string jiancheng, int len, string token, object userState) {
        }
        
        /// <summary>
        /// InsertUpdate_DangAnCBCU3 is InsertUpdate_DangAnCBCU2 with an int len inserted just
        /// before token. For example, a call to variant 2 becomes a call to variant 3 by adding the
        /// len argument after jiancheng. This completion method is empty.
        /// </summary>
        private void OnInsertUpdate_DangAnCBCU3OperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUpdate_DangAnCBCU4", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertUpdate_DangAnCBCU4(string sbh, string cbcuno, string cjh, string csno, string unit, int value, string oper, string address, string jiancheng, int len, string token) {
        }
        
        /// <remarks/>
        public void InsertUpdate_DangAnCBCU4Async(string sbh, string cbcuno, string cjh, string csno, string unit, int value, string oper, string address, string jiancheng, int len, string token) {
        }
        
        /// <remarks/>
        public void InsertUpdate_DangAnCBCU4Async(string sbh, string cbcuno, string cjh, string csno, string unit, int value, string oper, string address, string jiancheng, int len, string token, object userState) {
        }
        
        /// <summary>
        /// InsertUpdate_DangAnCBCU4 is InsertUpdate_DangAnCBCU3 with sbh added as the first
        /// parameter. Every other argument therefore moves one position right, and a positional
        /// call copied from variant 3 would put cbcuno into sbh. This completion method is empty.
        /// </summary>
        private void OnInsertUpdate_DangAnCBCU4OperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/query_fdjhcxhinfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet query_fdjhcxhinfo(string cjh, string gsid, string token) {
            // query_fdjhcxhinfo takes cjh and gsid and declares a DataSet result, but it returns
            // null for every pair of inputs.
            return null;
        }
        
        /// <remarks/>
        public void query_fdjhcxhinfoAsync(string cjh, string gsid, string token) {
        }
        
        /// <remarks/>
        public void query_fdjhcxhinfoAsync(string cjh, string gsid, string token, object userState) {
        }
        
        /// <summary>
        /// Completion method for query_fdjhcxhinfo, with an empty body. Both Async overloads ignore
        /// cjh, gsid, token and userState.
        /// </summary>
        private void Onquery_fdjhcxhinfoOperationCompleted(object arg) {
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/update_kvalueconfig", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void update_kvalueconfig(string cjh, decimal qsb, string bsx, string lt, string cbcuid, string token) {
        }

        /// <remarks/>
        public void update_kvalueconfigAsync(string cjh, decimal qsb, string bsx, string lt, string cbcuid, string token) {
        }
        
        /// <remarks/>
        public void update_kvalueconfigAsync(string cjh, decimal qsb, string bsx, string lt, string cbcuid, string token, object userState) {
        }
        
        /// <summary>
        /// update_kvalueconfig is the only operation here with a decimal parameter, qsb. As decimal
        /// it keeps base-10 digits, so a value such as 0.1 is held exactly rather than rounded as a
        /// double would be. Like the other void operations, its synchronous form, Async overloads
        /// and this completion method all have empty bodies.
        /// </summary>
        private void Onupdate_kvalueconfigOperationCompleted(object arg) {
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/query_cbcuprecld", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet query_cbcuprecld(string sql, string token) {
            // query_cbcuprecld takes SQL text in sql, like Query_CBCU_lic, and returns null for
            // any input, so the same null check applies to callers.
            return null;
        }
        
        /// <remarks/>
        public void query_cbcuprecldAsync(string sql, string token) {
        }
        
        /// <remarks/>
        public void query_cbcuprecldAsync(string sql, string token, object userState) {
        }
        
        /// <summary>
        /// Completion method for query_cbcuprecld, with an empty body. Both Async overloads return
        /// void and do nothing.
        /// </summary>
        private void Onquery_cbcuprecldOperationCompleted(object arg) {
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/query_cjh_config", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet query_cjh_config(string sql, string token) {
            // query_cjh_config also takes SQL text and declares a DataSet result, and it returns
            // null whatever sql holds.
            return null;
        }
        
        /// <remarks/>
        public void query_cjh_configAsync(string sql, string token) {
        }
        
        /// <remarks/>
        public void query_cjh_configAsync(string sql, string token, object userState) {
        }
        
        /// <summary>
        /// Completion method for query_cjh_config, with an empty body. The asynchronous path
        /// produces no result.
        /// </summary>
        private void Onquery_cjh_configOperationCompleted(object arg) {
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/query_cbcuPFileInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet query_cbcuPFileInfo(string cbcuno, string token) {
            // query_cbcuPFileInfo looks up by cbcuno rather than by SQL text, but it likewise
            // returns null, so an unknown, empty or null cbcuno all give the same null.
            return null;
        }
        
        /// <remarks/>
        public void query_cbcuPFileInfoAsync(string cbcuno, string token) {
        }
        
        /// <remarks/>
        public void query_cbcuPFileInfoAsync(string cbcuno, string token, object userState) {
        }
        
        /// <summary>
        /// Completion method for query_cbcuPFileInfo, with an empty body. Both Async overloads are
        /// empty.
        /// </summary>
        private void Onquery_cbcuPFileInfoOperationCompleted(object arg) {
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/query_PFileInfo_fdjh", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet query_PFileInfo_fdjh(string fdjh, string token) {
            // query_PFileInfo_fdjh looks up by the fdjh string and returns null for every value.
            return null;
        }
        
        /// <remarks/>
        public void query_PFileInfo_fdjhAsync(string fdjh, string token) {
        }
        
        /// <remarks/>
        public void query_PFileInfo_fdjhAsync(string fdjh, string token, object userState) {
        }
        
        /// <summary>
        /// Completion method for query_PFileInfo_fdjh, with an empty body. The Async overloads
        /// ignore fdjh, token and userState.
        /// </summary>
        private void Onquery_PFileInfo_fdjhOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUpdate_dangan2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertUpdate_dangan2(string cjh, string cbcuNO, string PFileNo, string oper, System.DateTime opdate, int type, string listno, string token) {
        }
        
        /// <remarks/>
        public void InsertUpdate_dangan2Async(string cjh, string cbcuNO, string PFileNo, string oper, System.DateTime opdate, int type, string listno, string token) {
        }
        
        /// <remarks/>
        public void InsertUpdate_dangan2Async(string cjh, string cbcuNO, string PFileNo, string oper, System.DateTime opdate, int type, string listno, string token, object userState) {
        }
        
        /// <summary>
        /// InsertUpdate_dangan2 shares cjh, cbcuNO and PFileNo with InsertUpdate_dangan but drops
        /// fdjh, cxh, cstableno and pfoper. In their place it adds a DateTime opdate, an int type
        /// and listno after oper. This completion method, the last member of the class, and both
        /// Async overloads have empty bodies, and the CS1591 warning is restored after the
        /// namespace closes.
        /// </summary>
        private void OnInsertUpdate_dangan2OperationCompleted(object arg) {
        }
    }
}

#pragma warning restore 1591
