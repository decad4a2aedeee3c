namespace Eol.eol_server2 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Userinfo {
        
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
        
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public string userMac {
            get {
                return this.userMacField;
            }
            set {
                this.userMacField = value;
            }
        }
        
        public string power1 {
            get {
                return this.power1Field;
            }
            set {
                this.power1Field = value;
            }
        }
        
        public string power2 {
            get {
                return this.power2Field;
            }
            set {
                this.power2Field = value;
            }
        }
        
        public string power3 {
            get {
                return this.power3Field;
            }
            set {
                this.power3Field = value;
            }
        }
        
        public string power4 {
            get {
                return this.power4Field;
            }
            set {
                this.power4Field = value;
            }
        }
        
        public string power5 {
            get {
                return this.power5Field;
            }
            set {
                this.power5Field = value;
            }
        }
        
        public string departno {
            get {
                return this.departnoField;
            }
            set {
                this.departnoField = value;
            }
        }
        
        public int isregedit {
            get {
                return this.isregeditField;
            }
            set {
                this.isregeditField = value;
            }
        }
        
        public int isTjRege {
            get {
                return this.isTjRegeField;
            }
            set {
                this.isTjRegeField = value;
            }
        }
        
        public int type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class BxkInfo {
        
        private string vinField;
        
        private string fdjhField;
        
        private string cjhField;
        
        private string cxhField;
        
        private string bxkidField;
        
        private string fdjsccjField;
        
        private string bxkbzField;
        
        public string vin {
            get {
                return this.vinField;
            }
            set {
                this.vinField = value;
            }
        }
        
        public string fdjh {
            get {
                return this.fdjhField;
            }
            set {
                this.fdjhField = value;
            }
        }
        
        public string cjh {
            get {
                return this.cjhField;
            }
            set {
                this.cjhField = value;
            }
        }
        
        public string cxh {
            get {
                return this.cxhField;
            }
            set {
                this.cxhField = value;
            }
        }
        
        public string bxkid {
            get {
                return this.bxkidField;
            }
            set {
                this.bxkidField = value;
            }
        }
        
        public string fdjsccj {
            get {
                return this.fdjsccjField;
            }
            set {
                this.fdjsccjField = value;
            }
        }
        
        public string bxkbz {
            get {
                return this.bxkbzField;
            }
            set {
                this.bxkbzField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ecuinfo {
        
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
        
        public string vin {
            get {
                return this.vinField;
            }
            set {
                this.vinField = value;
            }
        }
        
        public string fdjh {
            get {
                return this.fdjhField;
            }
            set {
                this.fdjhField = value;
            }
        }
        
        public string cjh {
            get {
                return this.cjhField;
            }
            set {
                this.cjhField = value;
            }
        }
        
        public string cxh {
            get {
                return this.cxhField;
            }
            set {
                this.cxhField = value;
            }
        }
        
        public string makerinfo1 {
            get {
                return this.makerinfo1Field;
            }
            set {
                this.makerinfo1Field = value;
            }
        }
        
        public string makerinfo2 {
            get {
                return this.makerinfo2Field;
            }
            set {
                this.makerinfo2Field = value;
            }
        }
        
        public string makerinfo3 {
            get {
                return this.makerinfo3Field;
            }
            set {
                this.makerinfo3Field = value;
            }
        }
        
        public string denso1 {
            get {
                return this.denso1Field;
            }
            set {
                this.denso1Field = value;
            }
        }
        
        public string denso2 {
            get {
                return this.denso2Field;
            }
            set {
                this.denso2Field = value;
            }
        }
        
        public string qr1 {
            get {
                return this.qr1Field;
            }
            set {
                this.qr1Field = value;
            }
        }
        
        public string qr2 {
            get {
                return this.qr2Field;
            }
            set {
                this.qr2Field = value;
            }
        }
        
        public string qr3 {
            get {
                return this.qr3Field;
            }
            set {
                this.qr3Field = value;
            }
        }
        
        public string qr4 {
            get {
                return this.qr4Field;
            }
            set {
                this.qr4Field = value;
            }
        }
        
        public string qr5 {
            get {
                return this.qr5Field;
            }
            set {
                this.qr5Field = value;
            }
        }
        
        public string qr6 {
            get {
                return this.qr6Field;
            }
            set {
                this.qr6Field = value;
            }
        }
        
        public string qcn1 {
            get {
                return this.qcn1Field;
            }
            set {
                this.qcn1Field = value;
            }
        }
        
        public string qcn2 {
            get {
                return this.qcn2Field;
            }
            set {
                this.qcn2Field = value;
            }
        }
        
        public string qcn3 {
            get {
                return this.qcn3Field;
            }
            set {
                this.qcn3Field = value;
            }
        }
        
        public string flag {
            get {
                return this.flagField;
            }
            set {
                this.flagField = value;
            }
        }
        
        public string kvalue {
            get {
                return this.kvalueField;
            }
            set {
                this.kvalueField = value;
            }
        }
        
        public string fdjhxh {
            get {
                return this.fdjhxhField;
            }
            set {
                this.fdjhxhField = value;
            }
        }
        
        public string fdjhtm {
            get {
                return this.fdjhtmField;
            }
            set {
                this.fdjhtmField = value;
            }
        }
        
        public string orderno {
            get {
                return this.ordernoField;
            }
            set {
                this.ordernoField = value;
            }
        }
        
        public string jth {
            get {
                return this.jthField;
            }
            set {
                this.jthField = value;
            }
        }
        
        public string pfileno {
            get {
                return this.pfilenoField;
            }
            set {
                this.pfilenoField = value;
            }
        }
        
        public string maker {
            get {
                return this.makerField;
            }
            set {
                this.makerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskOfArrayOfString))]
    public partial class Task {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class TaskOfArrayOfString : Task {
    }
}
