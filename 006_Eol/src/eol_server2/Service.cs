/*
 * Declares a SOAP client proxy class, derived from the .NET SoapHttpClientProtocol base, that
 * exposes one public event per remote operation name, each typed by its own completion delegate.
 * The class is partial, so these events combine with any other declarations of Service in this
 * namespace and assembly into a single type. Handlers attach with += and detach with -=. A
 * field-like event holds null until its first handler is added, so code that raises one must check
 * for null first. The base class supplies per-instance settings such as Url and Timeout.
 */
namespace Eol.eol_server2 {
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Every event here has the same shape: its delegate type is named after the event plus
        /// EventHandler, so a handler must match that specific delegate's signature rather than the
        /// generic EventHandler.
        /// </summary>
        public event insert_PFileFlashLogCompletedEventHandler insert_PFileFlashLogCompleted;
        
        public event insert_PreFlashCompletedEventHandler insert_PreFlashCompleted;
        
        public event insert_bcuvcu_configCompletedEventHandler insert_bcuvcu_configCompleted;
        
        /// <summary>
        /// The name updatePFileUsedSateCompleted is used exactly as spelled, and subscribers bind
        /// to it by that name, so renaming it breaks every subscription to it.
        /// </summary>
        public event updatePFileUsedSateCompletedEventHandler updatePFileUsedSateCompleted;
        
        public event queryEnginePFilesCompletedEventHandler queryEnginePFilesCompleted;
        
        public event UpdateOrInsertUserMacInfoCompletedEventHandler UpdateOrInsertUserMacInfoCompleted;
        
        public event SaveUserPowerCompletedEventHandler SaveUserPowerCompleted;
        
        public event query_applypfflashauthorizedresultCompletedEventHandler query_applypfflashauthorizedresultCompleted;
        
        /// <summary>
        /// insert_flrecordsCompleted and insert_flrecordsttCompleted below are separate events with
        /// separate delegate types, so a handler on one never receives notifications meant for the
        /// other.
        /// </summary>
        public event insert_flrecordsCompletedEventHandler insert_flrecordsCompleted;
        
        public event insert_flrecordsttCompletedEventHandler insert_flrecordsttCompleted;
        
        public event insertSCRresultbyKBSCompletedEventHandler insertSCRresultbyKBSCompleted;
        
        public event PostGetDataCompletedEventHandler PostGetDataCompleted;
        
        public event UpdateInsert_VehicletableCompletedEventHandler UpdateInsert_VehicletableCompleted;
        
        public event UpdateInsert_VehicletablePiCompletedEventHandler UpdateInsert_VehicletablePiCompleted;
        
        public event getAddDDHList_eolCompletedEventHandler getAddDDHList_eolCompleted;
        
        public event get_eol_dwCompletedEventHandler get_eol_dwCompleted;
        
        public event UpMultiDataTypesCompletedEventHandler UpMultiDataTypesCompleted;
        
        public event get_eol_dw_2CompletedEventHandler get_eol_dw_2Completed;
        
        public event getScheduleInfoByDDH_eolCompletedEventHandler getScheduleInfoByDDH_eolCompleted;
        
        /// <summary>
        /// Events are multicast. Adding the same handler twice makes it run twice per raise, and
        /// each -= removes only one of those additions.
        /// </summary>
        public event TestnetCompletedEventHandler TestnetCompleted;
        
        public event ControlResearchsynCompletedEventHandler ControlResearchsynCompleted;
        
        public event ControlResearchCompletedEventHandler ControlResearchCompleted;
        
        public event getZKSCompletedEventHandler getZKSCompleted;
        
        public event GetqrInfoCompletedEventHandler GetqrInfoCompleted;
        
        public event getbxkinfoCompletedEventHandler getbxkinfoCompleted;
        
        public event bxkidisczCompletedEventHandler bxkidisczCompleted;
        
        public event wdh_update_ecuqrinfoCompletedEventHandler wdh_update_ecuqrinfoCompleted;
        
        public event update_ecuqrinfoCompletedEventHandler update_ecuqrinfoCompleted;
        
        /// <summary>
        /// A handler runs on whichever thread raises the event, so a handler that touches UI
        /// controls relies on how the raise is dispatched.
        /// </summary>
        public event Get_server_timeCompletedEventHandler Get_server_timeCompleted;
        
        public event GetQueryDBDataInfoENCompletedEventHandler GetQueryDBDataInfoENCompleted;
        
        public event GetQueryDBDataInfoENKCCompletedEventHandler GetQueryDBDataInfoENKCCompleted;
        
        public event GetQueryDBDataInfoEN_ValueCompletedEventHandler GetQueryDBDataInfoEN_ValueCompleted;
        
        public event SetDBDataInfoENCompletedEventHandler SetDBDataInfoENCompleted;
        
        public event fdjhisczCompletedEventHandler fdjhisczCompleted;
        
        public event getbxkinfoforfdjhCompletedEventHandler getbxkinfoforfdjhCompleted;
        
        public event wdh_updateKvaluesCompletedEventHandler wdh_updateKvaluesCompleted;
        
        public event wdh_updatevinsCompletedEventHandler wdh_updatevinsCompleted;
        
        public event GetEcuInfoCompletedEventHandler GetEcuInfoCompleted;
        
        public event GetUserInfoCompletedEventHandler GetUserInfoCompleted;
        
        /// <summary>
        /// GetUserInfoCompleted and GetUserInfo2Completed are distinct events, and a subscriber
        /// wanting both must attach to each.
        /// </summary>
        public event GetUserInfo2CompletedEventHandler GetUserInfo2Completed;
        
        public event wdh_pfileupdateCompletedEventHandler wdh_pfileupdateCompleted;
        
        public event WriteFileCompletedEventHandler WriteFileCompleted;
        
        public event wdh_insertuserCompletedEventHandler wdh_insertuserCompleted;
        
        public event wdh_insert_oplogCompletedEventHandler wdh_insert_oplogCompleted;
        
        public event wdh_insert_oplog_tjCompletedEventHandler wdh_insert_oplog_tjCompleted;
        
        public event SetUsersPowerCompletedEventHandler SetUsersPowerCompleted;
        
        /// <summary>
        /// The event list contains no duplicate names. Adding an event with a name already declared
        /// in any part of this partial class causes a compile error.
        /// </summary>
        public event get_server_connectCompletedEventHandler get_server_connectCompleted;
        
        public event PfileNoUpdateCompletedEventHandler PfileNoUpdateCompleted;
        
        public event PfileNoUpdateZQCompletedEventHandler PfileNoUpdateZQCompleted;
        
        public event OrderNoUpdateCompletedEventHandler OrderNoUpdateCompleted;
        
        public event lzq_pzmsCompletedEventHandler lzq_pzmsCompleted;
        
        public event UpdateInsert_expersystemCompletedEventHandler UpdateInsert_expersystemCompleted;
        
        public event Examine_expersystemCompletedEventHandler Examine_expersystemCompleted;
        
        public event Examine_expersystemkeywordCompletedEventHandler Examine_expersystemkeywordCompleted;
        
        public event UpdateInsert_keywordCompletedEventHandler UpdateInsert_keywordCompleted;
        
        public event UpdateInsert_expersystem_ScoreCompletedEventHandler UpdateInsert_expersystem_ScoreCompleted;
        
        public event UpdateInsert_expersystem_DownloadtimesCompletedEventHandler UpdateInsert_expersystem_DownloadtimesCompleted;
        
        public event UpdateInsert_expertsystem_keyword_SearchtimesCompletedEventHandler UpdateInsert_expertsystem_keyword_SearchtimesCompleted;
        
        public event InsertUpdate_LsPFileCompletedEventHandler InsertUpdate_LsPFileCompleted;
        
        /// <summary>
        /// The event holds references to its handlers' target objects, so a long-lived Service
        /// instance keeps its subscribers reachable until they detach with -=.
        /// </summary>
        public event Query_expertsystemFileCompletedEventHandler Query_expertsystemFileCompleted;
    }
}
