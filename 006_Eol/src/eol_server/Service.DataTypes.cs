namespace Eol.eol_server {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void Onquery_cjh_configOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/query_cbcuPFileInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet query_cbcuPFileInfo(string cbcuno, string token) {
            return null;
        }
        
        /// <remarks/>
        public void query_cbcuPFileInfoAsync(string cbcuno, string token) {
        }
        
        /// <remarks/>
        public void query_cbcuPFileInfoAsync(string cbcuno, string token, object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void Onquery_cbcuPFileInfoOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/query_PFileInfo_fdjh", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet query_PFileInfo_fdjh(string fdjh, string token) {
            return null;
        }
        
        /// <remarks/>
        public void query_PFileInfo_fdjhAsync(string fdjh, string token) {
        }
        
        /// <remarks/>
        public void query_PFileInfo_fdjhAsync(string fdjh, string token, object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void Onquery_PFileInfo_fdjhOperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertUpdate_dangan2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertUpdate_dangan2(string cjh, string cbcuNO, string PFileNo, string oper, System.DateTime opdate, int type, string listno, string token) {
        }
        
        /// <remarks/>
        public void InsertUpdate_dangan2Async(string cjh, string cbcuNO, string PFileNo, string oper, System.DateTime opdate, int type, string listno, string token) {
        }
        
        /// <remarks/>
        public void InsertUpdate_dangan2Async(string cjh, string cbcuNO, string PFileNo, string oper, System.DateTime opdate, int type, string listno, string token, object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void OnInsertUpdate_dangan2OperationCompleted(object arg) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public new void CancelAsync(object userState) {
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            return true;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskOfArrayOfString))]
    public class Task {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class TaskOfArrayOfString : Task {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ecuinfo {
        
        private string vinField;
        
        private string fdjhField;
        
        private string cjhField;
        
        private string cxhField;
        
        private string makerinfo1Field;
        
        private string makerinfo2Field;
        
        private string makerinfo3Field;
        
        private string denso1Field;
        
        private string denso2Field;
        
        private string qr1Field;
        
        private string qr2Field;
        
        private string qr3Field;
        
        private string qr4Field;
        
        private string qr5Field;
        
        private string qr6Field;
        
        private string qcn1Field;
        
        private string qcn2Field;
        
        private string qcn3Field;
        
        private string flagField;
        
        private string kvalueField;
        
        private string fdjhxhField;
        
        private string fdjhtmField;
        
        private string ordernoField;
        
        private string jthField;
        
        private string pfilenoField;
        
        private string makerField;

        /// <remarks/>
        public string vin {
            get {
                return this.vinField;
            }
            set {
                this.vinField = value;
            }
        }
        
        /// <remarks/>
        public string fdjh {
            get {
                return this.fdjhField;
            }
            set {
                this.fdjhField = value;
            }
        }
        
        /// <remarks/>
        public string cjh {
            get {
                return this.cjhField;
            }
            set {
                this.cjhField = value;
            }
        }
        
        /// <remarks/>
        public string cxh {
            get {
                return this.cxhField;
            }
            set {
                this.cxhField = value;
            }
        }
        
        /// <remarks/>
        public string makerinfo1 {
            get {
                return this.makerinfo1Field;
            }
            set {
                this.makerinfo1Field = value;
            }
        }
        
        /// <remarks/>
        public string makerinfo2 {
            get {
                return this.makerinfo2Field;
            }
            set {
                this.makerinfo2Field = value;
            }
        }
        
        /// <remarks/>
        public string makerinfo3 {
            get {
                return this.makerinfo3Field;
            }
            set {
                this.makerinfo3Field = value;
            }
        }
        
        /// <remarks/>
        public string denso1 {
            get {
                return this.denso1Field;
            }
            set {
                this.denso1Field = value;
            }
        }
        
        /// <remarks/>
        public string denso2 {
            get {
                return this.denso2Field;
            }
            set {
                this.denso2Field = value;
            }
        }
        
        /// <remarks/>
        public string qr1 {
            get {
                return this.qr1Field;
            }
            set {
                this.qr1Field = value;
            }
        }
        
        /// <remarks/>
        public string qr2 {
            get {
                return this.qr2Field;
            }
            set {
                this.qr2Field = value;
            }
        }
        
        /// <remarks/>
        public string qr3 {
            get {
                return this.qr3Field;
            }
            set {
                this.qr3Field = value;
            }
        }
        
        /// <remarks/>
        public string qr4 {
            get {
                return this.qr4Field;
            }
            set {
                this.qr4Field = value;
            }
        }
        
        /// <remarks/>
        public string qr5 {
            get {
                return this.qr5Field;
            }
            set {
                this.qr5Field = value;
            }
        }
        
        /// <remarks/>
        public string qr6 {
            get {
                return this.qr6Field;
            }
            set {
                this.qr6Field = value;
            }
        }
        
        /// <remarks/>
        public string qcn1 {
            get {
                return this.qcn1Field;
            }
            set {
                this.qcn1Field = value;
            }
        }
        
        /// <remarks/>
        public string qcn2 {
            get {
                return this.qcn2Field;
            }
            set {
                this.qcn2Field = value;
            }
        }
        
        /// <remarks/>
        public string qcn3 {
            get {
                return this.qcn3Field;
            }
            set {
                this.qcn3Field = value;
            }
        }
        
        /// <remarks/>
        public string flag {
            get {
                return this.flagField;
            }
            set {
                this.flagField = value;
            }
        }
        
        /// <remarks/>
        public string kvalue {
            get {
                return this.kvalueField;
            }
            set {
                this.kvalueField = value;
            }
        }
        
        /// <remarks/>
        public string fdjhxh {
            get {
                return this.fdjhxhField;
            }
            set {
                this.fdjhxhField = value;
            }
        }
        
        /// <remarks/>
        public string fdjhtm {
            get {
                return this.fdjhtmField;
            }
            set {
                this.fdjhtmField = value;
            }
        }
        
        /// <remarks/>
        public string orderno {
            get {
                return this.ordernoField;
            }
            set {
                this.ordernoField = value;
            }
        }
        
        /// <remarks/>
        public string jth {
            get {
                return this.jthField;
            }
            set {
                this.jthField = value;
            }
        }
        
        /// <remarks/>
        public string pfileno {
            get {
                return this.pfilenoField;
            }
            set {
                this.pfilenoField = value;
            }
        }
        
        /// <remarks/>
        public string maker {
            get {
                return this.makerField;
            }
            set {
                this.makerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Userinfo {
        
        private string idField;
        
        private string nameField;
        
        private string passwordField;
        
        private string userMacField;
        
        private string power1Field;
        
        private string power2Field;
        
        private string power3Field;
        
        private string power4Field;
        
        private string power5Field;
        
        private string departnoField;
        
        private int isregeditField;
        
        private int isTjRegeField;
        
        private int typeField;

        /// <remarks/>
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public string userMac {
            get {
                return this.userMacField;
            }
            set {
                this.userMacField = value;
            }
        }
        
        /// <remarks/>
        public string power1 {
            get {
                return this.power1Field;
            }
            set {
                this.power1Field = value;
            }
        }
        
        /// <remarks/>
        public string power2 {
            get {
                return this.power2Field;
            }
            set {
                this.power2Field = value;
            }
        }
        
        /// <remarks/>
        public string power3 {
            get {
                return this.power3Field;
            }
            set {
                this.power3Field = value;
            }
        }
        
        /// <remarks/>
        public string power4 {
            get {
                return this.power4Field;
            }
            set {
                this.power4Field = value;
            }
        }
        
        /// <remarks/>
        public string power5 {
            get {
                return this.power5Field;
            }
            set {
                this.power5Field = value;
            }
        }
        
        /// <remarks/>
        public string departno {
            get {
                return this.departnoField;
            }
            set {
                this.departnoField = value;
            }
        }
        
        /// <remarks/>
        public int isregedit {
            get {
                return this.isregeditField;
            }
            set {
                this.isregeditField = value;
            }
        }
        
        /// <remarks/>
        public int isTjRege {
            get {
                return this.isTjRegeField;
            }
            set {
                this.isTjRegeField = value;
            }
        }
        
        /// <remarks/>
        public int type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Bxk {
        
        private string vinField;
        
        private string fdjhField;
        
        private string cjhField;
        
        private string cxhField;
        
        private string bxkidField;
        
        private string fdjsccjField;
        
        private string bxkbzField;

        /// <remarks/>
        public string vin {
            get {
                return this.vinField;
            }
            set {
                this.vinField = value;
            }
        }
        
        /// <remarks/>
        public string fdjh {
            get {
                return this.fdjhField;
            }
            set {
                this.fdjhField = value;
            }
        }
        
        /// <remarks/>
        public string cjh {
            get {
                return this.cjhField;
            }
            set {
                this.cjhField = value;
            }
        }
        
        /// <remarks/>
        public string cxh {
            get {
                return this.cxhField;
            }
            set {
                this.cxhField = value;
            }
        }
        
        /// <remarks/>
        public string bxkid {
            get {
                return this.bxkidField;
            }
            set {
                this.bxkidField = value;
            }
        }
        
        /// <remarks/>
        public string fdjsccj {
            get {
                return this.fdjsccjField;
            }
            set {
                this.fdjsccjField = value;
            }
        }
        
        /// <remarks/>
        public string bxkbz {
            get {
                return this.bxkbzField;
            }
            set {
                this.bxkbzField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum EOL_CERTIFICATION_FLAGS {
        
        /// <remarks/>
        EOLCFLAG_REPROGRAM = 1,
        
        /// <remarks/>
        EOLCFLAG_REPROGRAM_BLANK = 2,
        
        /// <remarks/>
        EOLCFLAG_WRITE_ENGINE_ID = 4,
        
        /// <remarks/>
        EOLCFLAG_WRITE_K_VALUE = 8,
        
        /// <remarks/>
        EOLCFLAG_WRITE_QRQLQC = 16,
        
        /// <remarks/>
        EOLCFLAG_WRITE_VEHICLE_ID = 32,
        
        /// <remarks/>
        EOLCFLAG_READ_ONLY = 0,
    }
}
