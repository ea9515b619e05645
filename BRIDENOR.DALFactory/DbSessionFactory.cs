/*
 * Gives callers one session object per call context, through which they reach every data-access
 * object and commit pending changes. DbSessionFactory.GetCurrentDbSession looks in the CallContext
 * slot keyed "DbSession", from System.Runtime.Remoting.Messaging. It creates and stores a
 * DbSession there on first use, so later code in the same call context gets that instance back.
 * DbSession itself keeps no fields: each property builds a new BRIDENOR.EFDAL object and returns
 * it as its BRIDENOR.IDAL interface. SaveChanges forwards to whatever context
 * DbContextFactory.GetcurrentDbContext returns when it runs. Callers can fetch the session, work
 * through its properties, then call SaveChanges.
 */
using BRIDENOR.IDAL;
using System.Runtime.Remoting.Messaging;

namespace BRIDENOR.DALFactory
{
    /// <summary>
    /// Hands out a data-access object for every table and view. Each getter builds a new object on
    /// every read, so two reads of the same property never give the same instance; any state a
    /// caller keeps on one is lost on the next read. The objects share the context of the current
    /// call and save what they write at once; SaveChanges persists what else is pending there.
    /// </summary>
    public class DbSession: IDbSession
    {
        /// <summary>
        /// Looks the context up on every call rather than holding one, so it commits whatever
        /// GetcurrentDbContext hands back at that moment. Because DbSession has no fields, the
        /// cached session and a freshly built one commit the same context. The int comes straight
        /// from that context's SaveChanges, and nothing here catches, so any exception it throws
        /// reaches the caller.
        /// </summary>
        public int SaveChanges()
        {
            return BRIDENOR.EFDAL.DbContextFactory.GetcurrentDbContext().SaveChanges();
        }
        public IAuth_APIDAL Auth_APIDAL { get { return new BRIDENOR.EFDAL.Auth_APIDAL(); } }
        /// <summary>
        /// Reading a property twice runs the constructor twice, so a caller that needs one object
        /// for several operations should read the property once and keep the result in a local
        /// variable.
        /// </summary>
        public IAuth_AuthorizationDAL Auth_AuthorizationDAL { get { return new BRIDENOR.EFDAL.Auth_AuthorizationDAL(); } }
        public IAuth_DelegationDAL Auth_DelegationDAL { get { return new BRIDENOR.EFDAL.Auth_DelegationDAL(); } }
        public IAuth_External_User_ProfileDAL Auth_External_User_ProfileDAL { get { return new BRIDENOR.EFDAL.Auth_External_User_ProfileDAL(); } }
        public IAuth_Internal_User_ProfileDAL Auth_Internal_User_ProfileDAL { get { return new BRIDENOR.EFDAL.Auth_Internal_User_ProfileDAL(); } }
        public IAuth_MenuDAL Auth_MenuDAL { get { return new BRIDENOR.EFDAL.Auth_MenuDAL(); } }
        public IAuth_RoleDAL Auth_RoleDAL { get { return new BRIDENOR.EFDAL.Auth_RoleDAL(); } }
        public IAuth_UserDAL Auth_UserDAL { get { return new BRIDENOR.EFDAL.Auth_UserDAL(); } }
        public IAuth_User_RelationDAL Auth_User_RelationDAL { get { return new BRIDENOR.EFDAL.Auth_User_RelationDAL(); } }
        /// <summary>
        /// Adding an entity means adding a matching property to IDbSession as well as a getter
        /// here. DbSession implements that interface, so a member declared there with no getter
        /// here stops the build, and a getter added only here is not reachable through the
        /// IDbSession that GetCurrentDbSession returns.
        /// </summary>
        public IBase_AgreementDAL Base_AgreementDAL { get { return new BRIDENOR.EFDAL.Base_AgreementDAL(); } }
        public IBase_Agreement_DetailDAL Base_Agreement_DetailDAL { get { return new BRIDENOR.EFDAL.Base_Agreement_DetailDAL(); } }
        public IBase_BranchDAL Base_BranchDAL { get { return new BRIDENOR.EFDAL.Base_BranchDAL(); } }
        public IBase_Branch_CodeDAL Base_Branch_CodeDAL { get { return new BRIDENOR.EFDAL.Base_Branch_CodeDAL(); } }
        public IBase_CityDAL Base_CityDAL { get { return new BRIDENOR.EFDAL.Base_CityDAL(); } }
        public IBase_City_Main_OfficeDAL Base_City_Main_OfficeDAL { get { return new BRIDENOR.EFDAL.Base_City_Main_OfficeDAL(); } }
        public IBase_City_OMDAL Base_City_OMDAL { get { return new BRIDENOR.EFDAL.Base_City_OMDAL(); } }
        public IBase_DI_Basic_InfoDAL Base_DI_Basic_InfoDAL { get { return new BRIDENOR.EFDAL.Base_DI_Basic_InfoDAL(); } }
        public IBase_DictionaryDAL Base_DictionaryDAL { get { return new BRIDENOR.EFDAL.Base_DictionaryDAL(); } }
        public IBase_DivisionDAL Base_DivisionDAL { get { return new BRIDENOR.EFDAL.Base_DivisionDAL(); } }
        public IBase_End_UserDAL Base_End_UserDAL { get { return new BRIDENOR.EFDAL.Base_End_UserDAL(); } }
        public IBase_Gross_MarginDAL Base_Gross_MarginDAL { get { return new BRIDENOR.EFDAL.Base_Gross_MarginDAL(); } }
        public IBase_HolidayDAL Base_HolidayDAL { get { return new BRIDENOR.EFDAL.Base_HolidayDAL(); } }
        public IBase_KeyAccountDAL Base_KeyAccountDAL { get { return new BRIDENOR.EFDAL.Base_KeyAccountDAL(); } }
        public IBase_LoADAL Base_LoADAL { get { return new BRIDENOR.EFDAL.Base_LoADAL(); } }
        public IBase_LoA_PGDAL Base_LoA_PGDAL { get { return new BRIDENOR.EFDAL.Base_LoA_PGDAL(); } }
        public IBase_MailDAL Base_MailDAL { get { return new BRIDENOR.EFDAL.Base_MailDAL(); } }
        public IBase_Main_Office_RegionDAL Base_Main_Office_RegionDAL { get { return new BRIDENOR.EFDAL.Base_Main_Office_RegionDAL(); } }
        public IBase_Main_Office_Region_DGDAL Base_Main_Office_Region_DGDAL { get { return new BRIDENOR.EFDAL.Base_Main_Office_Region_DGDAL(); } }
        public IBase_MLFBDAL Base_MLFBDAL { get { return new BRIDENOR.EFDAL.Base_MLFBDAL(); } }
        public IBase_MLFB_MDDAL Base_MLFB_MDDAL { get { return new BRIDENOR.EFDAL.Base_MLFB_MDDAL(); } }
        public IBase_MLFB_Price_HistoryDAL Base_MLFB_Price_HistoryDAL { get { return new BRIDENOR.EFDAL.Base_MLFB_Price_HistoryDAL(); } }
        public IBase_MLFB_Vendor_ContactDAL Base_MLFB_Vendor_ContactDAL { get { return new BRIDENOR.EFDAL.Base_MLFB_Vendor_ContactDAL(); } }
        public IBase_OEM_Biz_DetailDAL Base_OEM_Biz_DetailDAL { get { return new BRIDENOR.EFDAL.Base_OEM_Biz_DetailDAL(); } }
        public IBase_OEM_Business_ScopeDAL Base_OEM_Business_ScopeDAL { get { return new BRIDENOR.EFDAL.Base_OEM_Business_ScopeDAL(); } }
        public IBase_OEM_ListDAL Base_OEM_ListDAL { get { return new BRIDENOR.EFDAL.Base_OEM_ListDAL(); } }
        public IBase_PAB_Basic_InfoDAL Base_PAB_Basic_InfoDAL { get { return new BRIDENOR.EFDAL.Base_PAB_Basic_InfoDAL(); } }
        public IBase_PG3_Gross_MarginDAL Base_PG3_Gross_MarginDAL { get { return new BRIDENOR.EFDAL.Base_PG3_Gross_MarginDAL(); } }
        public IBase_PGListDAL Base_PGListDAL { get { return new BRIDENOR.EFDAL.Base_PGListDAL(); } }
        public IBase_Product_GroupDAL Base_Product_GroupDAL { get { return new BRIDENOR.EFDAL.Base_Product_GroupDAL(); } }
        public IBase_ProvinceDAL Base_ProvinceDAL { get { return new BRIDENOR.EFDAL.Base_ProvinceDAL(); } }
        public IBase_Region_CodeDAL Base_Region_CodeDAL { get { return new BRIDENOR.EFDAL.Base_Region_CodeDAL(); } }
        public IBase_SGA_Quota_RecordDAL Base_SGA_Quota_RecordDAL { get { return new BRIDENOR.EFDAL.Base_SGA_Quota_RecordDAL(); } }
        public IBase_SM_Region_MappingDAL Base_SM_Region_MappingDAL { get { return new BRIDENOR.EFDAL.Base_SM_Region_MappingDAL(); } }
        public IBase_Sold_ToDAL Base_Sold_ToDAL { get { return new BRIDENOR.EFDAL.Base_Sold_ToDAL(); } }
        public IBase_Sold_To_ContactDAL Base_Sold_To_ContactDAL { get { return new BRIDENOR.EFDAL.Base_Sold_To_ContactDAL(); } }
        public IBase_Sold_To_Regional_BADAL Base_Sold_To_Regional_BADAL { get { return new BRIDENOR.EFDAL.Base_Sold_To_Regional_BADAL(); } }
        public IBase_Sold_To_SalesDAL Base_Sold_To_SalesDAL { get { return new BRIDENOR.EFDAL.Base_Sold_To_SalesDAL(); } }
        public IBase_Sold_To_Ship_To_MappingDAL Base_Sold_To_Ship_To_MappingDAL { get { return new BRIDENOR.EFDAL.Base_Sold_To_Ship_To_MappingDAL(); } }
        public IBase_Sys_ParameterDAL Base_Sys_ParameterDAL { get { return new BRIDENOR.EFDAL.Base_Sys_ParameterDAL(); } }
        public IBase_Transfer_HistoryDAL Base_Transfer_HistoryDAL { get { return new BRIDENOR.EFDAL.Base_Transfer_HistoryDAL(); } }
        public IBase_VBEZDAL Base_VBEZDAL { get { return new BRIDENOR.EFDAL.Base_VBEZDAL(); } }
        public IBase_View_ManagementDAL Base_View_ManagementDAL { get { return new BRIDENOR.EFDAL.Base_View_ManagementDAL(); } }
        public ICOM_EmailNoticeDAL COM_EmailNoticeDAL { get { return new BRIDENOR.EFDAL.COM_EmailNoticeDAL(); } }
        public IDG_Base_DistributorDAL DG_Base_DistributorDAL { get { return new BRIDENOR.EFDAL.DG_Base_DistributorDAL(); } }
        public IDG_PG1_PG2_MappingDAL DG_PG1_PG2_MappingDAL { get { return new BRIDENOR.EFDAL.DG_PG1_PG2_MappingDAL(); } }
        public IDG_Project_Change_LogDAL DG_Project_Change_LogDAL { get { return new BRIDENOR.EFDAL.DG_Project_Change_LogDAL(); } }
        public IDG_Project_Product_Change_LogDAL DG_Project_Product_Change_LogDAL { get { return new BRIDENOR.EFDAL.DG_Project_Product_Change_LogDAL(); } }
        public Idic_countryDAL dic_countryDAL { get { return new BRIDENOR.EFDAL.dic_countryDAL(); } }
        public IFS_FileManagerDAL FS_FileManagerDAL { get { return new BRIDENOR.EFDAL.FS_FileManagerDAL(); } }
        public IOEMDAL OEMDAL { get { return new BRIDENOR.EFDAL.OEMDAL(); } }
        public IProc_CommentsDAL Proc_CommentsDAL { get { return new BRIDENOR.EFDAL.Proc_CommentsDAL(); } }
        public IProc_DG_Project_CPInfo_DTDAL Proc_DG_Project_CPInfo_DTDAL { get { return new BRIDENOR.EFDAL.Proc_DG_Project_CPInfo_DTDAL(); } }
        public IProc_DG_Project_EPCInfo_DTDAL Proc_DG_Project_EPCInfo_DTDAL { get { return new BRIDENOR.EFDAL.Proc_DG_Project_EPCInfo_DTDAL(); } }
        public IProc_DG_Project_PGInfo_DTDAL Proc_DG_Project_PGInfo_DTDAL { get { return new BRIDENOR.EFDAL.Proc_DG_Project_PGInfo_DTDAL(); } }
        public IProc_DG_Project_RegistryDAL Proc_DG_Project_RegistryDAL { get { return new BRIDENOR.EFDAL.Proc_DG_Project_RegistryDAL(); } }
        public IProc_DG_Project_Registry_DTDAL Proc_DG_Project_Registry_DTDAL { get { return new BRIDENOR.EFDAL.Proc_DG_Project_Registry_DTDAL(); } }
        public IProc_ForecastDAL Proc_ForecastDAL { get { return new BRIDENOR.EFDAL.Proc_ForecastDAL(); } }
        public IProc_Forecast_FrozenDAL Proc_Forecast_FrozenDAL { get { return new BRIDENOR.EFDAL.Proc_Forecast_FrozenDAL(); } }
        public IProc_OfferDAL Proc_OfferDAL { get { return new BRIDENOR.EFDAL.Proc_OfferDAL(); } }
        public IProc_Offer_DTDAL Proc_Offer_DTDAL { get { return new BRIDENOR.EFDAL.Proc_Offer_DTDAL(); } }
        public IProc_Offer_WinDAL Proc_Offer_WinDAL { get { return new BRIDENOR.EFDAL.Proc_Offer_WinDAL(); } }
        public IProc_OrderDAL Proc_OrderDAL { get { return new BRIDENOR.EFDAL.Proc_OrderDAL(); } }
        public IProc_Order_DTDAL Proc_Order_DTDAL { get { return new BRIDENOR.EFDAL.Proc_Order_DTDAL(); } }
        public IProc_Pab_BathOrderDAL Proc_Pab_BathOrderDAL { get { return new BRIDENOR.EFDAL.Proc_Pab_BathOrderDAL(); } }
        public IProc_Pab_OrderDAL Proc_Pab_OrderDAL { get { return new BRIDENOR.EFDAL.Proc_Pab_OrderDAL(); } }
        public IProc_Pab_Order_DTDAL Proc_Pab_Order_DTDAL { get { return new BRIDENOR.EFDAL.Proc_Pab_Order_DTDAL(); } }
        public IProc_Pab_Product_Change_LogDAL Proc_Pab_Product_Change_LogDAL { get { return new BRIDENOR.EFDAL.Proc_Pab_Product_Change_LogDAL(); } }
        public IProc_Pab_Ship_ReceiveDAL Proc_Pab_Ship_ReceiveDAL { get { return new BRIDENOR.EFDAL.Proc_Pab_Ship_ReceiveDAL(); } }
        public IProc_Pre_OrderDAL Proc_Pre_OrderDAL { get { return new BRIDENOR.EFDAL.Proc_Pre_OrderDAL(); } }
        public IProc_Pre_Order_DTDAL Proc_Pre_Order_DTDAL { get { return new BRIDENOR.EFDAL.Proc_Pre_Order_DTDAL(); } }
        public IProc_Project_Change_LogDAL Proc_Project_Change_LogDAL { get { return new BRIDENOR.EFDAL.Proc_Project_Change_LogDAL(); } }
        public IProc_Project_RegistryDAL Proc_Project_RegistryDAL { get { return new BRIDENOR.EFDAL.Proc_Project_RegistryDAL(); } }
        public IProc_Project_Registry_DTDAL Proc_Project_Registry_DTDAL { get { return new BRIDENOR.EFDAL.Proc_Project_Registry_DTDAL(); } }
        public IProc_Project_Registry_TempDAL Proc_Project_Registry_TempDAL { get { return new BRIDENOR.EFDAL.Proc_Project_Registry_TempDAL(); } }
        public IProc_SODAL Proc_SODAL { get { return new BRIDENOR.EFDAL.Proc_SODAL(); } }
        public ISerialNumberDAL SerialNumberDAL { get { return new BRIDENOR.EFDAL.SerialNumberDAL(); } }
        public ITASKSEND_FINISHDAL TASKSEND_FINISHDAL { get { return new BRIDENOR.EFDAL.TASKSEND_FINISHDAL(); } }
        public ITASKSEND_TEMPDAL TASKSEND_TEMPDAL { get { return new BRIDENOR.EFDAL.TASKSEND_TEMPDAL(); } }
        /// <summary>
        /// These getters go through the same new-object-per-read path as all the others above;
        /// nothing in this class treats any group of names differently.
        /// </summary>
        public IV_ApprovalHisDAL V_ApprovalHisDAL { get { return new BRIDENOR.EFDAL.V_ApprovalHisDAL(); } }
        public IV_AttachmentDAL V_AttachmentDAL { get { return new BRIDENOR.EFDAL.V_AttachmentDAL(); } }
        public IV_Auth_DelegationDAL V_Auth_DelegationDAL { get { return new BRIDENOR.EFDAL.V_Auth_DelegationDAL(); } }
        public IV_Auth_RoleDAL V_Auth_RoleDAL { get { return new BRIDENOR.EFDAL.V_Auth_RoleDAL(); } }
        public IV_Base_AgreementDAL V_Base_AgreementDAL { get { return new BRIDENOR.EFDAL.V_Base_AgreementDAL(); } }
        public IV_Base_BranchDAL V_Base_BranchDAL { get { return new BRIDENOR.EFDAL.V_Base_BranchDAL(); } }
        public IV_Base_City_Main_OfficeDAL V_Base_City_Main_OfficeDAL { get { return new BRIDENOR.EFDAL.V_Base_City_Main_OfficeDAL(); } }
        public IV_Base_City_OMDAL V_Base_City_OMDAL { get { return new BRIDENOR.EFDAL.V_Base_City_OMDAL(); } }
        public IV_Base_DI_Basic_InfoDAL V_Base_DI_Basic_InfoDAL { get { return new BRIDENOR.EFDAL.V_Base_DI_Basic_InfoDAL(); } }
        public IV_Base_LoADAL V_Base_LoADAL { get { return new BRIDENOR.EFDAL.V_Base_LoADAL(); } }
        public IV_Base_LoA_PGDAL V_Base_LoA_PGDAL { get { return new BRIDENOR.EFDAL.V_Base_LoA_PGDAL(); } }
        public IV_Base_MailDAL V_Base_MailDAL { get { return new BRIDENOR.EFDAL.V_Base_MailDAL(); } }
        public IV_Base_Main_Office_RegionDAL V_Base_Main_Office_RegionDAL { get { return new BRIDENOR.EFDAL.V_Base_Main_Office_RegionDAL(); } }
        public IV_Base_Main_Office_Region_DGDAL V_Base_Main_Office_Region_DGDAL { get { return new BRIDENOR.EFDAL.V_Base_Main_Office_Region_DGDAL(); } }
        public IV_Base_MLFB_Vendor_ContactDAL V_Base_MLFB_Vendor_ContactDAL { get { return new BRIDENOR.EFDAL.V_Base_MLFB_Vendor_ContactDAL(); } }
        public IV_Base_PAB_Basic_InfoDAL V_Base_PAB_Basic_InfoDAL { get { return new BRIDENOR.EFDAL.V_Base_PAB_Basic_InfoDAL(); } }
        public IV_DG_Change_LogDAL V_DG_Change_LogDAL { get { return new BRIDENOR.EFDAL.V_DG_Change_LogDAL(); } }
        public IV_DG_Product_Change_LogDAL V_DG_Product_Change_LogDAL { get { return new BRIDENOR.EFDAL.V_DG_Product_Change_LogDAL(); } }
        public IV_MLFBInfoDAL V_MLFBInfoDAL { get { return new BRIDENOR.EFDAL.V_MLFBInfoDAL(); } }
        public IV_Offer_TaskDAL V_Offer_TaskDAL { get { return new BRIDENOR.EFDAL.V_Offer_TaskDAL(); } }
        public IV_Offer_WorkFlowDAL V_Offer_WorkFlowDAL { get { return new BRIDENOR.EFDAL.V_Offer_WorkFlowDAL(); } }
        public IV_Order_TaskDAL V_Order_TaskDAL { get { return new BRIDENOR.EFDAL.V_Order_TaskDAL(); } }
        public IV_Order_WorkFlowDAL V_Order_WorkFlowDAL { get { return new BRIDENOR.EFDAL.V_Order_WorkFlowDAL(); } }
        public IV_Pab_Product_Change_LogDAL V_Pab_Product_Change_LogDAL { get { return new BRIDENOR.EFDAL.V_Pab_Product_Change_LogDAL(); } }
        public IV_Proc_Forecast_QtyDAL V_Proc_Forecast_QtyDAL { get { return new BRIDENOR.EFDAL.V_Proc_Forecast_QtyDAL(); } }
        public IV_Proc_Forecast_VolDAL V_Proc_Forecast_VolDAL { get { return new BRIDENOR.EFDAL.V_Proc_Forecast_VolDAL(); } }
        public IV_Project_Change_LogDAL V_Project_Change_LogDAL { get { return new BRIDENOR.EFDAL.V_Project_Change_LogDAL(); } }
        public IV_Project_RegistryDAL V_Project_RegistryDAL { get { return new BRIDENOR.EFDAL.V_Project_RegistryDAL(); } }
        public IV_Project_TaskDAL V_Project_TaskDAL { get { return new BRIDENOR.EFDAL.V_Project_TaskDAL(); } }
        public IV_ShipTOInfoDAL V_ShipTOInfoDAL { get { return new BRIDENOR.EFDAL.V_ShipTOInfoDAL(); } }
        public IV_User_InfoDAL V_User_InfoDAL { get { return new BRIDENOR.EFDAL.V_User_InfoDAL(); } }
        public IWF_Approval_HisDAL WF_Approval_HisDAL { get { return new BRIDENOR.EFDAL.WF_Approval_HisDAL(); } }
        public IWF_AttachmentDAL WF_AttachmentDAL { get { return new BRIDENOR.EFDAL.WF_AttachmentDAL(); } }
        public IWF_DefinitionDAL WF_DefinitionDAL { get { return new BRIDENOR.EFDAL.WF_DefinitionDAL(); } }
        public IWF_Definition_HistDAL WF_Definition_HistDAL { get { return new BRIDENOR.EFDAL.WF_Definition_HistDAL(); } }
        public IWF_Instance_AuditDAL WF_Instance_AuditDAL { get { return new BRIDENOR.EFDAL.WF_Instance_AuditDAL(); } }
        public IWF_Predefined_NodesDAL WF_Predefined_NodesDAL { get { return new BRIDENOR.EFDAL.WF_Predefined_NodesDAL(); } }
        public IWF_Tech_ReviewDAL WF_Tech_ReviewDAL { get { return new BRIDENOR.EFDAL.WF_Tech_ReviewDAL(); } }
        /// <summary>
        /// This is the last getter, and none of the getters caches anything, so the session's
        /// footprint stays the same however many properties are read.
        /// </summary>
        public IWF_Tech_Review_HisDAL WF_Tech_Review_HisDAL { get { return new BRIDENOR.EFDAL.WF_Tech_Review_HisDAL(); } }
    }

    /// <summary>
    /// Static-only helper that keeps one DbSession per call context. Nothing in this class removes
    /// the stored entry, so a session stays in place for as long as that CallContext data is kept.
    /// </summary>
    public class DbSessionFactory
    {
        /// <summary>
        /// Returns the session stored under the key "DbSession", creating it on the first call. For
        /// example, on a fresh context the lookup finds nothing, so a new DbSession is built and
        /// stored. A second call in the same context finds it and returns that same object. Two
        /// reads of its Auth_UserDAL property still give two separate objects, because only the
        /// session is cached, not what its getters return.
        /// </summary>
        public static IDbSession GetCurrentDbSession()
        {
            // The session lives in call-context data rather than a static field, so each call
            // context has its own slot and does not see another context's session. The as-cast
            // turns anything else stored under this key into null, including an IDbSession of
            // another class, so such a value is replaced below.
            IDbSession dbSession = CallContext.GetData("DbSession") as DbSession;
            // Null covers both an empty slot and a value of the wrong type; either way a new
            // session is made.
            if (dbSession == null)
            {
                // Building a DbSession is cheap because it holds no fields and its constructor
                // does nothing shown here. All the work happens later, when a property or
                // SaveChanges is used.
                dbSession = new DbSession();
                // Storing the new session is what makes the next call in this context return the
                // same instance. Without it, every call would build a separate, though
                // behaviourally identical, session.
                CallContext.SetData("DbSession", dbSession);
            }
            return dbSession;
        }
    }
}
