/*
 * Declares, on the SOAP-over-HTTP client proxy class Service, one public event per Completed
 * notification, each typed by its own handler delegate. Because the class is partial, these events
 * belong to the same Service type as its other parts, and code in any of those parts can raise
 * them. Each is a field-like event: the compiler backs it with a private delegate field that
 * starts as null and stays null until a handler is added, and its add and remove accessors update
 * that field atomically. Code that raises one of these must handle the null case, because invoking
 * an event that has no subscribers throws a NullReferenceException.
 */
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Eol.eol_server {
public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <summary>
    /// Code outside Service can only add handlers here with += or remove them with -=. Only code
    /// inside the class can invoke the event or read its delegate.
    /// </summary>
    public event insert_PFileFlashLogCompletedEventHandler insert_PFileFlashLogCompleted;
    
    public event insert_PreFlashCompletedEventHandler insert_PreFlashCompleted;
    
    public event insert_bcuvcu_configCompletedEventHandler insert_bcuvcu_configCompleted;
    
    public event updatePFileUsedSateCompletedEventHandler updatePFileUsedSateCompleted;
    
    public event queryEnginePFilesCompletedEventHandler queryEnginePFilesCompleted;
    
    public event UpdateOrInsertUserMacInfoCompletedEventHandler UpdateOrInsertUserMacInfoCompleted;
    
    public event SaveUserPowerCompletedEventHandler SaveUserPowerCompleted;
    
    public event query_applypfflashauthorizedresultCompletedEventHandler query_applypfflashauthorizedresultCompleted;
    
    public event insert_flrecordsCompletedEventHandler insert_flrecordsCompleted;
    
    public event insert_flrecordsttCompletedEventHandler insert_flrecordsttCompleted;
    
    public event insertSCRresultbyKBSCompletedEventHandler insertSCRresultbyKBSCompleted;
    
    /// <summary>
    /// Once a handler is added, this Service instance holds a reference to its target until the
    /// handler is removed. A subscriber that should live less long than the proxy needs to
    /// unsubscribe with -= so the proxy does not keep it alive.
    /// </summary>
    public event PostGetDataCompletedEventHandler PostGetDataCompleted;
    
    public event UpdateInsert_VehicletableCompletedEventHandler UpdateInsert_VehicletableCompleted;
    
    public event UpdateInsert_VehicletablePiCompletedEventHandler UpdateInsert_VehicletablePiCompleted;
    
    public event getAddDDHList_eolCompletedEventHandler getAddDDHList_eolCompleted;
    
    public event get_eol_dwCompletedEventHandler get_eol_dwCompleted;
    
    public event UpMultiDataTypesCompletedEventHandler UpMultiDataTypesCompleted;
    
    /// <summary>
    /// This event is separate from get_eol_dwCompleted and has its own delegate type. A handler
    /// attached to one of them never receives the other's notifications.
    /// </summary>
    public event get_eol_dw_2CompletedEventHandler get_eol_dw_2Completed;
    
    public event getScheduleInfoByDDH_eolCompletedEventHandler getScheduleInfoByDDH_eolCompleted;
    
    public event TestnetCompletedEventHandler TestnetCompleted;
    
    public event ControlResearchsynCompletedEventHandler ControlResearchsynCompleted;
    
    /// <summary>
    /// ControlResearchCompleted and ControlResearchsynCompleted each keep their own subscriber
    /// list, so a subscriber that wants both notifications must attach to each.
    /// </summary>
    public event ControlResearchCompletedEventHandler ControlResearchCompleted;
    
    public event getZKSCompletedEventHandler getZKSCompleted;
    
    public event getZKS_NewCompletedEventHandler getZKS_NewCompleted;
    
    public event GetqrInfoCompletedEventHandler GetqrInfoCompleted;
    
    public event getbxkinfoCompletedEventHandler getbxkinfoCompleted;
    
    public event bxkidisczCompletedEventHandler bxkidisczCompleted;
    
    public event wdh_update_ecuqrinfoCompletedEventHandler wdh_update_ecuqrinfoCompleted;
    
    public event update_ecuqrinfoCompletedEventHandler update_ecuqrinfoCompleted;
    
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
    /// GetUserInfo2Completed is independent of GetUserInfoCompleted. Raising either one leaves the
    /// other's handlers untouched.
    /// </summary>
    public event GetUserInfo2CompletedEventHandler GetUserInfo2Completed;
    
    public event wdh_pfileupdateCompletedEventHandler wdh_pfileupdateCompleted;
    
    public event WriteFileCompletedEventHandler WriteFileCompleted;
    
    public event wdh_insertuserCompletedEventHandler wdh_insertuserCompleted;
    
    public event wdh_insert_oplogCompletedEventHandler wdh_insert_oplogCompleted;
    
    public event wdh_insert_oplog_tjCompletedEventHandler wdh_insert_oplog_tjCompleted;
    
    public event SetUsersPowerCompletedEventHandler SetUsersPowerCompleted;
    
    public event get_server_connectCompletedEventHandler get_server_connectCompleted;
    
    public event PfileNoUpdateCompletedEventHandler PfileNoUpdateCompleted;
    
    /// <summary>
    /// The ZQ event is distinct from PfileNoUpdateCompleted, so each has its own subscribers and
    /// its own null check when raised.
    /// </summary>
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
    
    /// <summary>
    /// If the same handler is added twice, it runs twice each time the event is raised. A single -=
    /// removes only the most recently added matching instance.
    /// </summary>
    public event InsertUpdate_LsPFileCompletedEventHandler InsertUpdate_LsPFileCompleted;
}
}
