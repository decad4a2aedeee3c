namespace Eol.eol_server1 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Project {
        
        private System.DateTime beginDateField;
        
        private System.DateTime beginDateTimeField;
        
        private double being_lichengbiaoField;
        
        private double being_youhaobiaoField;
        
        private string bianSuXiangField;
        
        private int canKaoNiuJuField;
        
        private System.Data.DataTable chesu_DataField;
        
        private System.Data.DataTable chesu_zhuansuDataField;
        
        private System.Data.DataTable chesu_zhuansuData_NDSField;
        
        private System.Data.DataTable chesu_zhuansuData_NDS_NDTField;
        
        private System.Data.DataTable chesuShunShiYouHaoField;
        
        private string cJHField;
        
        private string cPHField;
        
        private double daisuField;
        
        private int daisu_countField;
        
        private string daisu_sjField;
        
        private double daisu_youhaoField;
        
        private int dangWeiCountField;
        
        private System.Data.DataTable dangWeiFenBuField;
        
        private System.Data.DataTable[] dataTableListField;
        
        private double ddhxField;
        
        private int ddhx_countField;
        
        private string ddhx_sjField;
        
        private int downDangField;
        
        private double end_lichengbiaoField;
        
        private double end_youhaobiaoField;
        
        private System.DateTime endDateTimeField;
        
        private string fDJField;
        
        private string fdjyxsjField;
        
        private System.Data.DataTable gonglv_ZhuansuDataField;
        
        private System.Data.DataTable gonglv_ZhuansuData_NDSField;
        
        private System.Data.DataTable haiBaDataField;
        
        private int hsq_countField;
        
        private System.Data.DataTable hSQ_NiuJuField;
        
        private string hsq_sjField;
        
        private System.Data.DataTable jiJiaSuField;
        
        private double jjzsField;
        
        private int jjzs_countField;
        
        private string jjzs_sjField;
        
        private double kdhxField;
        
        private int kdhx_countField;
        
        private string kdhx_sjField;
        
        private double lunTaiField;
        
        private System.Data.DataTable niuju_DangweiDataField;
        
        private System.Data.DataTable niuju_ZhuansuDataField;
        
        private System.Data.DataTable niuju_ZhuansuData_NDSField;
        
        private System.Data.DataTable niuJu_zhuansuData_NDS_NDTField;
        
        private System.Data.DataTable oldDataField;
        
        private System.Data.DataTable oldData2Field;
        
        private double pinLVField;
        
        private string pjchesuField;
        
        private string pjyhField;
        
        private string pjzhuansuField;
        
        private string pjzhuansu_NDSField;
        
        private double qiaoSuBiField;
        
        private System.Data.DataTable shunshiYouHaoField;
        
        private System.Data.DataTable taBanCountField;
        
        private double tingjField;
        
        private int tingji_countField;
        
        private string tingji_sjField;
        
        private System.Data.DataTable tjDataField;
        
        private int upDangField;
        
        private System.Data.DataTable vPDataField;
        
        private string xingshisjField;
        
        private System.Data.DataTable youmen_JiaSuDuDataField;
        
        private int zchesuField;
        
        private string zhengChePeiZhiField;
        
        private System.Data.DataTable zhuansu_DataField;
        
        private System.Data.DataTable zhuanSu_JinQiCountField;
        
        private System.Data.DataTable zhuansuShunShiYouHaoField;
        
        private double zlcField;
        
        private string zsjField;
        
        private double zyhField;
        
        private int zzhuansuField;
        
        private int zzhuansu_NDSField;
        
        /// <remarks/>
        public System.DateTime BeginDate {
            get {
                return this.beginDateField;
            }
            set {
                this.beginDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime BeginDateTime {
            get {
                return this.beginDateTimeField;
            }
            set {
                this.beginDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public double Being_lichengbiao {
            get {
                return this.being_lichengbiaoField;
            }
            set {
                this.being_lichengbiaoField = value;
            }
        }
        
        /// <remarks/>
        public double Being_youhaobiao {
            get {
                return this.being_youhaobiaoField;
            }
            set {
                this.being_youhaobiaoField = value;
            }
        }
        
        /// <remarks/>
        public string BianSuXiang {
            get {
                return this.bianSuXiangField;
            }
            set {
                this.bianSuXiangField = value;
            }
        }
        
        /// <remarks/>
        public int CanKaoNiuJu {
            get {
                return this.canKaoNiuJuField;
            }
            set {
                this.canKaoNiuJuField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable Chesu_Data {
            get {
                return this.chesu_DataField;
            }
            set {
                this.chesu_DataField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable Chesu_zhuansuData {
            get {
                return this.chesu_zhuansuDataField;
            }
            set {
                this.chesu_zhuansuDataField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable Chesu_zhuansuData_NDS {
            get {
                return this.chesu_zhuansuData_NDSField;
            }
            set {
                this.chesu_zhuansuData_NDSField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable Chesu_zhuansuData_NDS_NDT {
            get {
                return this.chesu_zhuansuData_NDS_NDTField;
            }
            set {
                this.chesu_zhuansuData_NDS_NDTField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable ChesuShunShiYouHao {
            get {
                return this.chesuShunShiYouHaoField;
            }
            set {
                this.chesuShunShiYouHaoField = value;
            }
        }
        
        /// <remarks/>
        public string CJH {
            get {
                return this.cJHField;
            }
            set {
                this.cJHField = value;
            }
        }
        
        /// <remarks/>
        public string CPH {
            get {
                return this.cPHField;
            }
            set {
                this.cPHField = value;
            }
        }
        
        /// <remarks/>
        public double daisu {
            get {
                return this.daisuField;
            }
            set {
                this.daisuField = value;
            }
        }
        
        /// <remarks/>
        public int daisu_count {
            get {
                return this.daisu_countField;
            }
            set {
                this.daisu_countField = value;
            }
        }
        
        /// <remarks/>
        public string daisu_sj {
            get {
                return this.daisu_sjField;
            }
            set {
                this.daisu_sjField = value;
            }
        }
        
        /// <remarks/>
        public double daisu_youhao {
            get {
                return this.daisu_youhaoField;
            }
            set {
                this.daisu_youhaoField = value;
            }
        }
        
        /// <remarks/>
        public int DangWeiCount {
            get {
                return this.dangWeiCountField;
            }
            set {
                this.dangWeiCountField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable DangWeiFenBu {
            get {
                return this.dangWeiFenBuField;
            }
            set {
                this.dangWeiFenBuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DataTable")]
        public System.Data.DataTable[] DataTableList {
            get {
                return this.dataTableListField;
            }
            set {
                this.dataTableListField = value;
            }
        }
        
        /// <remarks/>
        public double ddhx {
            get {
                return this.ddhxField;
            }
            set {
                this.ddhxField = value;
            }
        }
        
        /// <remarks/>
        public int ddhx_count {
            get {
                return this.ddhx_countField;
            }
            set {
                this.ddhx_countField = value;
            }
        }
        
        /// <remarks/>
        public string ddhx_sj {
            get {
                return this.ddhx_sjField;
            }
            set {
                this.ddhx_sjField = value;
            }
        }
        
        /// <remarks/>
        public int DownDang {
            get {
                return this.downDangField;
            }
            set {
                this.downDangField = value;
            }
        }
        
        /// <remarks/>
        public double End_lichengbiao {
            get {
                return this.end_lichengbiaoField;
            }
            set {
                this.end_lichengbiaoField = value;
            }
        }
        
        /// <remarks/>
        public double End_youhaobiao {
            get {
                return this.end_youhaobiaoField;
            }
            set {
                this.end_youhaobiaoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime EndDateTime {
            get {
                return this.endDateTimeField;
            }
            set {
                this.endDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public string FDJ {
            get {
                return this.fDJField;
            }
            set {
                this.fDJField = value;
            }
        }
        
        /// <remarks/>
        public string fdjyxsj {
            get {
                return this.fdjyxsjField;
            }
            set {
                this.fdjyxsjField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable gonglv_ZhuansuData {
            get {
                return this.gonglv_ZhuansuDataField;
            }
            set {
                this.gonglv_ZhuansuDataField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable gonglv_ZhuansuData_NDS {
            get {
                return this.gonglv_ZhuansuData_NDSField;
            }
            set {
                this.gonglv_ZhuansuData_NDSField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable HaiBaData {
            get {
                return this.haiBaDataField;
            }
            set {
                this.haiBaDataField = value;
            }
        }
        
        /// <remarks/>
        public int hsq_count {
            get {
                return this.hsq_countField;
            }
            set {
                this.hsq_countField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable HSQ_NiuJu {
            get {
                return this.hSQ_NiuJuField;
            }
            set {
                this.hSQ_NiuJuField = value;
            }
        }
        
        /// <remarks/>
        public string hsq_sj {
            get {
                return this.hsq_sjField;
            }
            set {
                this.hsq_sjField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable JiJiaSu {
            get {
                return this.jiJiaSuField;
            }
            set {
                this.jiJiaSuField = value;
            }
        }
        
        /// <remarks/>
        public double jjzs {
            get {
                return this.jjzsField;
            }
            set {
                this.jjzsField = value;
            }
        }
        
        /// <remarks/>
        public int jjzs_count {
            get {
                return this.jjzs_countField;
            }
            set {
                this.jjzs_countField = value;
            }
        }
        
        /// <remarks/>
        public string jjzs_sj {
            get {
                return this.jjzs_sjField;
            }
            set {
                this.jjzs_sjField = value;
            }
        }
        
        /// <remarks/>
        public double kdhx {
            get {
                return this.kdhxField;
            }
            set {
                this.kdhxField = value;
            }
        }
        
        /// <remarks/>
        public int kdhx_count {
            get {
                return this.kdhx_countField;
            }
            set {
                this.kdhx_countField = value;
            }
        }
        
        /// <remarks/>
        public string kdhx_sj {
            get {
                return this.kdhx_sjField;
            }
            set {
                this.kdhx_sjField = value;
            }
        }
        
        /// <remarks/>
        public double LunTai {
            get {
                return this.lunTaiField;
            }
            set {
                this.lunTaiField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable Niuju_DangweiData {
            get {
                return this.niuju_DangweiDataField;
            }
            set {
                this.niuju_DangweiDataField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable Niuju_ZhuansuData {
            get {
                return this.niuju_ZhuansuDataField;
            }
            set {
                this.niuju_ZhuansuDataField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable Niuju_ZhuansuData_NDS {
            get {
                return this.niuju_ZhuansuData_NDSField;
            }
            set {
                this.niuju_ZhuansuData_NDSField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable NiuJu_zhuansuData_NDS_NDT {
            get {
                return this.niuJu_zhuansuData_NDS_NDTField;
            }
            set {
                this.niuJu_zhuansuData_NDS_NDTField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable OldData {
            get {
                return this.oldDataField;
            }
            set {
                this.oldDataField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable OldData2 {
            get {
                return this.oldData2Field;
            }
            set {
                this.oldData2Field = value;
            }
        }
        
        /// <remarks/>
        public double PinLV {
            get {
                return this.pinLVField;
            }
            set {
                this.pinLVField = value;
            }
        }
        
        /// <remarks/>
        public string pjchesu {
            get {
                return this.pjchesuField;
            }
            set {
                this.pjchesuField = value;
            }
        }
        
        /// <remarks/>
        public string pjyh {
            get {
                return this.pjyhField;
            }
            set {
                this.pjyhField = value;
            }
        }
        
        /// <remarks/>
        public string pjzhuansu {
            get {
                return this.pjzhuansuField;
            }
            set {
                this.pjzhuansuField = value;
            }
        }
        
        /// <remarks/>
        public string pjzhuansu_NDS {
            get {
                return this.pjzhuansu_NDSField;
            }
            set {
                this.pjzhuansu_NDSField = value;
            }
        }
        
        /// <remarks/>
        public double QiaoSuBi {
            get {
                return this.qiaoSuBiField;
            }
            set {
                this.qiaoSuBiField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable ShunshiYouHao {
            get {
                return this.shunshiYouHaoField;
            }
            set {
                this.shunshiYouHaoField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable TaBanCount {
            get {
                return this.taBanCountField;
            }
            set {
                this.taBanCountField = value;
            }
        }
        
        /// <remarks/>
        public double tingj {
            get {
                return this.tingjField;
            }
            set {
                this.tingjField = value;
            }
        }
        
        /// <remarks/>
        public int tingji_count {
            get {
                return this.tingji_countField;
            }
            set {
                this.tingji_countField = value;
            }
        }
        
        /// <remarks/>
        public string tingji_sj {
            get {
                return this.tingji_sjField;
            }
            set {
                this.tingji_sjField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable TjData {
            get {
                return this.tjDataField;
            }
            set {
                this.tjDataField = value;
            }
        }
        
        /// <remarks/>
        public int UpDang {
            get {
                return this.upDangField;
            }
            set {
                this.upDangField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable VPData {
            get {
                return this.vPDataField;
            }
            set {
                this.vPDataField = value;
            }
        }
        
        /// <remarks/>
        public string xingshisj {
            get {
                return this.xingshisjField;
            }
            set {
                this.xingshisjField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable Youmen_JiaSuDuData {
            get {
                return this.youmen_JiaSuDuDataField;
            }
            set {
                this.youmen_JiaSuDuDataField = value;
            }
        }
        
        /// <remarks/>
        public int zchesu {
            get {
                return this.zchesuField;
            }
            set {
                this.zchesuField = value;
            }
        }
        
        /// <remarks/>
        public string ZhengChePeiZhi {
            get {
                return this.zhengChePeiZhiField;
            }
            set {
                this.zhengChePeiZhiField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable Zhuansu_Data {
            get {
                return this.zhuansu_DataField;
            }
            set {
                this.zhuansu_DataField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable ZhuanSu_JinQiCount {
            get {
                return this.zhuanSu_JinQiCountField;
            }
            set {
                this.zhuanSu_JinQiCountField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable ZhuansuShunShiYouHao {
            get {
                return this.zhuansuShunShiYouHaoField;
            }
            set {
                this.zhuansuShunShiYouHaoField = value;
            }
        }
        
        /// <remarks/>
        public double zlc {
            get {
                return this.zlcField;
            }
            set {
                this.zlcField = value;
            }
        }
        
        /// <remarks/>
        public string zsj {
            get {
                return this.zsjField;
            }
            set {
                this.zsjField = value;
            }
        }
        
        /// <remarks/>
        public double zyh {
            get {
                return this.zyhField;
            }
            set {
                this.zyhField = value;
            }
        }
        
        /// <remarks/>
        public int zzhuansu {
            get {
                return this.zzhuansuField;
            }
            set {
                this.zzhuansuField = value;
            }
        }
        
        /// <remarks/>
        public int zzhuansu_NDS {
            get {
                return this.zzhuansu_NDSField;
            }
            set {
                this.zzhuansu_NDSField = value;
            }
        }
    }
}
