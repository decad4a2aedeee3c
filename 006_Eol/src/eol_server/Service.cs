namespace Eol.eol_server {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(object[][]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Task))]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://tempuri.org/")]
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetShouQuanFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShouQuanFile2OperationCompleted;
        
        private System.Threading.SendOrPostCallback UPdateCertDataBJOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPackPFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadSetupFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback oplog_insert_newOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateInsert_CRPFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback ZhangqiuUpdateInsert_CRPFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback query_PfileAndOrdernoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback CBFileNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback upload_amtsoftOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertUpdate_computerOperationCompleted;
        
        private System.Threading.SendOrPostCallback KC_get_all_infovaluesOperationCompleted;
        
        private System.Threading.SendOrPostCallback query_car_infosOperationCompleted;
        
        private System.Threading.SendOrPostCallback query_gps_dataOperationCompleted;
        
        private System.Threading.SendOrPostCallback query_gps_data_newOperationCompleted;
        
        private System.Threading.SendOrPostCallback insert_PFileFlashLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback insert_PreFlashOperationCompleted;
        
        private System.Threading.SendOrPostCallback insert_bcuvcu_configOperationCompleted;
        
        private System.Threading.SendOrPostCallback updatePFileUsedSateOperationCompleted;
        
        private System.Threading.SendOrPostCallback queryEnginePFilesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateOrInsertUserMacInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveUserPowerOperationCompleted;
        
        private System.Threading.SendOrPostCallback query_applypfflashauthorizedresultOperationCompleted;
        
        private System.Threading.SendOrPostCallback insert_flrecordsOperationCompleted;
        
        private System.Threading.SendOrPostCallback insert_flrecordsttOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertSCRresultbyKBSOperationCompleted;
        
        private System.Threading.SendOrPostCallback PostGetDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateInsert_VehicletableOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateInsert_VehicletablePiOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAddDDHList_eolOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_eol_dwOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpMultiDataTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_eol_dw_2OperationCompleted;
        
        private System.Threading.SendOrPostCallback getScheduleInfoByDDH_eolOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestnetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ControlResearchsynOperationCompleted;
        
        private System.Threading.SendOrPostCallback ControlResearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback getZKSOperationCompleted;
        
        private System.Threading.SendOrPostCallback getZKS_NewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetqrInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getbxkinfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback bxkidisczOperationCompleted;
        
        private System.Threading.SendOrPostCallback wdh_update_ecuqrinfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback update_ecuqrinfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_server_timeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetQueryDBDataInfoENOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetQueryDBDataInfoENKCOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetQueryDBDataInfoEN_ValueOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDBDataInfoENOperationCompleted;
        
        private System.Threading.SendOrPostCallback fdjhisczOperationCompleted;
        
        private System.Threading.SendOrPostCallback getbxkinfoforfdjhOperationCompleted;
        
        private System.Threading.SendOrPostCallback wdh_updateKvaluesOperationCompleted;
        
        private System.Threading.SendOrPostCallback wdh_updatevinsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEcuInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback wdh_pfileupdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback WriteFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback wdh_insertuserOperationCompleted;
        
        private System.Threading.SendOrPostCallback wdh_insert_oplogOperationCompleted;
        
        private System.Threading.SendOrPostCallback wdh_insert_oplog_tjOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetUsersPowerOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_server_connectOperationCompleted;
        
        private System.Threading.SendOrPostCallback PfileNoUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback PfileNoUpdateZQOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderNoUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback lzq_pzmsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateInsert_expersystemOperationCompleted;
        
        private System.Threading.SendOrPostCallback Examine_expersystemOperationCompleted;
        
        private System.Threading.SendOrPostCallback Examine_expersystemkeywordOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateInsert_keywordOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateInsert_expersystem_ScoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateInsert_expersystem_DownloadtimesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateInsert_expertsystem_keyword_SearchtimesOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUpdate_LsPFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback Query_expertsystemFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback Query_expertsystem_alldownloadtimesOperationCompleted;
        
        private System.Threading.SendOrPostCallback Query_expertsystem_keywordanalysisOperationCompleted;
        
        private System.Threading.SendOrPostCallback Query_expertsystemFileAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback Query_KeywordOperationCompleted;
        
        private System.Threading.SendOrPostCallback Query_vdoPFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUpdate_VdoPFileInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUpdate_VdoPFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUpdate_VdoPFile_WCOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUpdate_PFileWWMOperationCompleted;
        
        private System.Threading.SendOrPostCallback Query_expertsystem1FNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback Query_expertsystem1FName_newOperationCompleted;
        
        private System.Threading.SendOrPostCallback Delete_expertsystem1_FNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUpdate_danganOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_qcdaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetKCNextPrecldIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback Insert_PrecldAndCBCUOperationCompleted;
        
        private System.Threading.SendOrPostCallback Insert_PrecldAndCBCU2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Query_CBCU_licOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUpdate_DangAnCBCUOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUpdate_DangAnCBCU2OperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUpdate_DangAnCBCU3OperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUpdate_DangAnCBCU4OperationCompleted;
        
        private System.Threading.SendOrPostCallback query_fdjhcxhinfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback update_kvalueconfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback query_cbcuprecldOperationCompleted;
        
        private System.Threading.SendOrPostCallback query_cjh_configOperationCompleted;
        
        private System.Threading.SendOrPostCallback query_cbcuPFileInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback query_PFileInfo_fdjhOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUpdate_dangan2OperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        private UPdateCertDataBJCompletedEventHandler updateCertDataBJHandler;
        
        private UploadSetupFileCompletedEventHandler uploadSetupFileHandler;
        
        private oplog_insert_newCompletedEventHandler oplogInsertNewHandler;
        
        private UpdateInsert_CRPFileCompletedEventHandler updateInsertCrpFileHandler;
        
        private ZhangqiuUpdateInsert_CRPFileCompletedEventHandler zhangqiuUpdateInsertCrpFileHandler;
        
        private CBFileCompletedEventHandler cbFileHandler;
        
        private CBFileNewCompletedEventHandler cbFileNewHandler;
        
        private upload_amtsoftCompletedEventHandler uploadAmtsoftHandler;
        
        private insertUpdate_computerCompletedEventHandler insertUpdateComputerHandler;
        
        private insert_flrecordsCompletedEventHandler insertFlRecordsHandler;
        
        private insert_flrecordsttCompletedEventHandler insertFlRecordsTtHandler;
        
        private UpdateInsert_VehicletableCompletedEventHandler updateInsertVehicleTableHandler;
        
        private UpdateInsert_VehicletablePiCompletedEventHandler updateInsertVehicleTablePiHandler;
        
        private UpMultiDataTypesCompletedEventHandler upMultiDataTypesHandler;
        
        private wdh_update_ecuqrinfoCompletedEventHandler wdhUpdateEcuQrInfoHandler;
        
        private update_ecuqrinfoCompletedEventHandler updateEcuQrInfoHandler;
        
        private SetDBDataInfoENCompletedEventHandler setDbDataInfoEnHandler;
        
        private wdh_updateKvaluesCompletedEventHandler wdhUpdateKValuesHandler;
        
        private wdh_updatevinsCompletedEventHandler wdhUpdateVinsHandler;
        
        private wdh_pfileupdateCompletedEventHandler wdhPFileUpdateHandler;
        
        private WriteFileCompletedEventHandler writeFileHandler;
        
        private wdh_insertuserCompletedEventHandler wdhInsertUserHandler;
        
        private wdh_insert_oplogCompletedEventHandler wdhInsertOplogHandler;
        
        private wdh_insert_oplog_tjCompletedEventHandler wdhInsertOplogTjHandler;
        
        private SetUsersPowerCompletedEventHandler setUsersPowerHandler;
        
        private PfileNoUpdateCompletedEventHandler pfileNoUpdateHandler;
        
        private PfileNoUpdateZQCompletedEventHandler pfileNoUpdateZqHandler;
        
        private OrderNoUpdateCompletedEventHandler orderNoUpdateHandler;
        
        private UpdateInsert_expersystemCompletedEventHandler updateInsertExpertSystemHandler;
        
        private Examine_expersystemCompletedEventHandler examineExpertSystemHandler;
        
        private Examine_expersystemkeywordCompletedEventHandler examineExpertSystemKeywordHandler;
        
        private UpdateInsert_keywordCompletedEventHandler updateInsertKeywordHandler;
        
        private UpdateInsert_expersystem_ScoreCompletedEventHandler updateInsertExpertSystemScoreHandler;
        
        private UpdateInsert_expersystem_DownloadtimesCompletedEventHandler updateInsertExpertSystemDownloadTimesHandler;
        
        private UpdateInsert_expertsystem_keyword_SearchtimesCompletedEventHandler updateInsertExpertSystemKeywordSearchTimesHandler;
        
        private InsertUpdate_LsPFileCompletedEventHandler insertUpdateLsPFileHandler;
        
        private InsertUpdate_VdoPFileInfoCompletedEventHandler insertUpdateVdoPFileInfoHandler;
        
        private InsertUpdate_VdoPFileCompletedEventHandler insertUpdateVdoPFileHandler;
        
        private InsertUpdate_VdoPFile_WCCompletedEventHandler insertUpdateVdoPFileWcHandler;
        
        private InsertUpdate_PFileWWMCompletedEventHandler insertUpdatePFileWwmHandler;
        
        private Delete_expertsystem1_FNameCompletedEventHandler deleteExpertSystemFNameHandler;
        
        private InsertUpdate_danganCompletedEventHandler insertUpdateDanganHandler;
        
        private Insert_PrecldAndCBCUCompletedEventHandler insertPrecldAndCbcuHandler;
        
        private Insert_PrecldAndCBCU2CompletedEventHandler insertPrecldAndCbcu2Handler;
        
        private InsertUpdate_DangAnCBCUCompletedEventHandler insertUpdateDangAnCbcuHandler;
        
        private InsertUpdate_DangAnCBCU2CompletedEventHandler insertUpdateDangAnCbcu2Handler;
        
        private InsertUpdate_DangAnCBCU3CompletedEventHandler insertUpdateDangAnCbcu3Handler;
        
        private InsertUpdate_DangAnCBCU4CompletedEventHandler insertUpdateDangAnCbcu4Handler;
        
        private update_kvalueconfigCompletedEventHandler updateKValueConfigHandler;
        
        private InsertUpdate_dangan2CompletedEventHandler insertUpdateDangan2Handler;
        
        /// <remarks/>
        public Service() {
            this.Url = global::Eol.Properties.Settings.Default.Eol_eol_server_Service;
        }
        
        /// <remarks/>
        public string Url {
            get {
                return base.Url;
            }
            set {
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public bool UseDefaultCredentials {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <remarks/>
        public event GetShouQuanFileCompletedEventHandler GetShouQuanFileCompleted {
            add {
            }
            remove {
            }
        }
        
        /// <remarks/>
        public event GetShouQuanFile2CompletedEventHandler GetShouQuanFile2Completed {
            add {
            }
            remove {
            }
        }
        
        /// <remarks/>
        public event UPdateCertDataBJCompletedEventHandler UPdateCertDataBJCompleted {
            add {
            }
            remove {
            }
        }
        
        /// <remarks/>
        public event GetPackPFileCompletedEventHandler GetPackPFileCompleted {
            add {
            }
            remove {
            }
        }
        
        /// <remarks/>
        public event UploadSetupFileCompletedEventHandler UploadSetupFileCompleted {
            add {
            }
            remove {
            }
        }
        
        /// <remarks/>
        public event oplog_insert_newCompletedEventHandler oplog_insert_newCompleted {
            add {
            }
            remove {
            }
        }
        
        /// <remarks/>
        public event UpdateInsert_CRPFileCompletedEventHandler UpdateInsert_CRPFileCompleted {
            add {
            }
            remove {
            }
        }
        
        /// <remarks/>
        public event ZhangqiuUpdateInsert_CRPFileCompletedEventHandler ZhangqiuUpdateInsert_CRPFileCompleted {
            add {
            }
            remove {
            }
        }
        
        /// <remarks/>
        public event query_PfileAndOrdernoCompletedEventHandler query_PfileAndOrdernoCompleted {
            add {
            }
            remove {
            }
        }
        
        /// <remarks/>
        public event CBFileCompletedEventHandler CBFileCompleted {
            add {
            }
            remove {
            }
        }
        
        /// <remarks/>
        public event CBFileNewCompletedEventHandler CBFileNewCompleted {
            add {
            }
            remove {
            }
        }
        
        /// <remarks/>
        public event upload_amtsoftCompletedEventHandler upload_amtsoftCompleted {
            add {
            }
            remove {
            }
        }
        
        /// <remarks/>
        public event insertUpdate_computerCompletedEventHandler insertUpdate_computerCompleted {
            add {
            }
            remove {
            }
        }
        
        /// <remarks/>
        public event KC_get_all_infovaluesCompletedEventHandler KC_get_all_infovaluesCompleted {
            add {
            }
            remove {
            }
        }
        
        /// <remarks/>
        public event query_car_infosCompletedEventHandler query_car_infosCompleted {
            add {
            }
            remove {
            }
        }
        
        /// <remarks/>
        public event query_gps_dataCompletedEventHandler query_gps_dataCompleted {
            add {
            }
            remove {
            }
        }
        
        /// <remarks/>
        public event query_gps_data_newCompletedEventHandler query_gps_data_newCompleted {
            add {
            }
            remove {
            }
        }
    }
}
