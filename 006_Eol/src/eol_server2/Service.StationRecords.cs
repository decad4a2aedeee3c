namespace Eol.eol_server2 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Task))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(object[][]))]
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/insertUpdate_computer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void insertUpdate_computer(string userid, string discid, string cpu, int cpucount, int cpuzp, string nc, string disc, string softver, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void insertUpdate_computerAsync(string userid, string discid, string cpu, int cpucount, int cpuzp, string nc, string disc, string softver, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void insertUpdate_computerAsync(string userid, string discid, string cpu, int cpucount, int cpuzp, string nc, string disc, string softver, string token, object userState) {
        }
        
        private void OninsertUpdate_computerOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/KC_get_all_infovalues", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string KC_get_all_infovalues(string sqlstr, string value, int key, int seed1, string token) {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void KC_get_all_infovaluesAsync(string sqlstr, string value, int key, int seed1, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void KC_get_all_infovaluesAsync(string sqlstr, string value, int key, int seed1, string token, object userState) {
        }
        
        private void OnKC_get_all_infovaluesOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/query_car_infos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet query_car_infos(string sbh, string yhm, string token) {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void query_car_infosAsync(string sbh, string yhm, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void query_car_infosAsync(string sbh, string yhm, string token, object userState) {
        }
        
        private void Onquery_car_infosOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/query_gps_data", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet query_gps_data(string sbh, string date1, string date2, bool isnw, string token) {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void query_gps_dataAsync(string sbh, string date1, string date2, bool isnw, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void query_gps_dataAsync(string sbh, string date1, string date2, bool isnw, string token, object userState) {
        }
        
        private void Onquery_gps_dataOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/query_gps_data_new", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet query_gps_data_new(string sbh, string date1, string date2, bool isnw, string token) {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void query_gps_data_newAsync(string sbh, string date1, string date2, bool isnw, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void query_gps_data_newAsync(string sbh, string date1, string date2, bool isnw, string token, object userState) {
        }
        
        private void Onquery_gps_data_newOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/insert_PFileFlashLog", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet insert_PFileFlashLog(string precldid, string cjh, string fdjh, string fdjtm, int licheng, string pfileno, string oldpfileno, string types, string oper, string token) {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void insert_PFileFlashLogAsync(string precldid, string cjh, string fdjh, string fdjtm, int licheng, string pfileno, string oldpfileno, string types, string oper, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void insert_PFileFlashLogAsync(string precldid, string cjh, string fdjh, string fdjtm, int licheng, string pfileno, string oldpfileno, string types, string oper, string token, object userState) {
        }
        
        private void Oninsert_PFileFlashLogOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/insert_PreFlash", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet insert_PreFlash(string precldid, string cjh, string fdjh, string fdjtm, int licheng, string pfileno, string oldpfileno, string types, string oper, string ms, string token) {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void insert_PreFlashAsync(string precldid, string cjh, string fdjh, string fdjtm, int licheng, string pfileno, string oldpfileno, string types, string oper, string ms, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void insert_PreFlashAsync(string precldid, string cjh, string fdjh, string fdjtm, int licheng, string pfileno, string oldpfileno, string types, string oper, string ms, string token, object userState) {
        }
        
        private void Oninsert_PreFlashOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/insert_bcuvcu_config", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet insert_bcuvcu_config(string cjh, string did, int len, string nr, string types, int ret, string token) {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void insert_bcuvcu_configAsync(string cjh, string did, int len, string nr, string types, int ret, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void insert_bcuvcu_configAsync(string cjh, string did, int len, string nr, string types, int ret, string token, object userState) {
        }
        
        private void Oninsert_bcuvcu_configOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/updatePFileUsedSate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet updatePFileUsedSate(System.Data.DataTable dt, string token) {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void updatePFileUsedSateAsync(System.Data.DataTable dt, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void updatePFileUsedSateAsync(System.Data.DataTable dt, string token, object userState) {
        }
        
        private void OnupdatePFileUsedSateOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/queryEnginePFiles", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet queryEnginePFiles(int type, string token) {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void queryEnginePFilesAsync(int type, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void queryEnginePFilesAsync(int type, string token, object userState) {
        }
        
        private void OnqueryEnginePFilesOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateOrInsertUserMacInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet UpdateOrInsertUserMacInfo(string userid, string harddiskinfo, string cpuid, string token) {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void UpdateOrInsertUserMacInfoAsync(string userid, string harddiskinfo, string cpuid, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void UpdateOrInsertUserMacInfoAsync(string userid, string harddiskinfo, string cpuid, string token, object userState) {
        }
        
        private void OnUpdateOrInsertUserMacInfoOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveUserPower", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SaveUserPower(System.Data.DataTable dt, string token) {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void SaveUserPowerAsync(System.Data.DataTable dt, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void SaveUserPowerAsync(System.Data.DataTable dt, string token, object userState) {
        }
        
        private void OnSaveUserPowerOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/query_applypfflashauthorizedresult", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet query_applypfflashauthorizedresult(string phone, string sn, string vin, string pfname, string userid, string token) {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void query_applypfflashauthorizedresultAsync(string phone, string sn, string vin, string pfname, string userid, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void query_applypfflashauthorizedresultAsync(string phone, string sn, string vin, string pfname, string userid, string token, object userState) {
        }
        
        private void Onquery_applypfflashauthorizedresultOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/insert_flrecords", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void insert_flrecords(string userid, string sn, string type, string cpu, string cpupercent, string memory, string memoryused, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] canrecords, double last, string flag, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void insert_flrecordsAsync(string userid, string sn, string type, string cpu, string cpupercent, string memory, string memoryused, byte[] canrecords, double last, string flag, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void insert_flrecordsAsync(string userid, string sn, string type, string cpu, string cpupercent, string memory, string memoryused, byte[] canrecords, double last, string flag, string token, object userState) {
        }
        
        private void Oninsert_flrecordsOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/insert_flrecordstt", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void insert_flrecordstt(string userid, string sn, string type, string cpu, string cpupercent, string memory, string memoryused, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void insert_flrecordsttAsync(string userid, string sn, string type, string cpu, string cpupercent, string memory, string memoryused, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void insert_flrecordsttAsync(string userid, string sn, string type, string cpu, string cpupercent, string memory, string memoryused, string token, object userState) {
        }
        
        private void Oninsert_flrecordsttOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/insertSCRresultbyKBS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet insertSCRresultbyKBS(System.Data.DataTable dt, string token) {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void insertSCRresultbyKBSAsync(System.Data.DataTable dt, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void insertSCRresultbyKBSAsync(System.Data.DataTable dt, string token, object userState) {
        }
        
        private void OninsertSCRresultbyKBSOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PostGetData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PostGetData(string postData) {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void PostGetDataAsync(string postData) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void PostGetDataAsync(string postData, object userState) {
        }
        
        private void OnPostGetDataOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateInsert_Vehicletable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateInsert_Vehicletable(string Classification, string Purpose, string Keyword_1, string Keyword_2, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] Contents, string Operator, string FileExtension, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void UpdateInsert_VehicletableAsync(string Classification, string Purpose, string Keyword_1, string Keyword_2, byte[] Contents, string Operator, string FileExtension, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void UpdateInsert_VehicletableAsync(string Classification, string Purpose, string Keyword_1, string Keyword_2, byte[] Contents, string Operator, string FileExtension, string token, object userState) {
        }
        
        private void OnUpdateInsert_VehicletableOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateInsert_VehicletablePi", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateInsert_VehicletablePi(string Classification, string Purpose, string Keyword_1, string Keyword_2, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] Contents, string FileExtension, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void UpdateInsert_VehicletablePiAsync(string Classification, string Purpose, string Keyword_1, string Keyword_2, byte[] Contents, string FileExtension, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void UpdateInsert_VehicletablePiAsync(string Classification, string Purpose, string Keyword_1, string Keyword_2, byte[] Contents, string FileExtension, string token, object userState) {
        }
        
        private void OnUpdateInsert_VehicletablePiOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getAddDDHList_eol", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable getAddDDHList_eol(System.DateTime startdate, System.DateTime enddate, string username, int type, string checkstr, string token) {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void getAddDDHList_eolAsync(System.DateTime startdate, System.DateTime enddate, string username, int type, string checkstr, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void getAddDDHList_eolAsync(System.DateTime startdate, System.DateTime enddate, string username, int type, string checkstr, string token, object userState) {
        }
        
        private void OngetAddDDHList_eolOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_eol_dw", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_eol_dw(string yhm) {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void get_eol_dwAsync(string yhm) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void get_eol_dwAsync(string yhm, object userState) {
        }
        
        private void Onget_eol_dwOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpMultiDataTypes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpMultiDataTypes(string funname, [System.Xml.Serialization.XmlArrayItemAttribute(NestingLevel=1)] [System.Xml.Serialization.XmlArrayItemAttribute("ArrayOfAnyType")] object[][] mdtps, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void UpMultiDataTypesAsync(string funname, object[][] mdtps, string token) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void UpMultiDataTypesAsync(string funname, object[][] mdtps, string token, object userState) {
        }
        
        private void OnUpMultiDataTypesOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_eol_dw_2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_eol_dw_2(string username) {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void get_eol_dw_2Async(string username) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void get_eol_dw_2Async(string username, object userState) {
        }
        
        private void Onget_eol_dw_2OperationCompleted(object arg) {
        }
    }
}
