/*
 * Gives the rest of the program an Entity Framework 6 context over a database-first model. The
 * DbSet properties expose the mapped entity types for LINQ queries and change tracking, and the
 * Sync_* methods call stored procedures through the model's function imports. Each Sync_* method
 * takes the same path: it wraps each input in an ObjectParameter, turning missing values into
 * typed nulls where the type allows, and hands those plus the caller's two output parameters to
 * ObjectContext.ExecuteFunction. It then returns the int that call reports. The caller owns the
 * output ObjectParameter objects and reads their Value after the method returns.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
namespace BRIDENOR.Model
{
    /// <summary>
    /// Database-first context: the model comes from the EDMX mapping behind the "BRIDENOREntities"
    /// connection string, not from code, so the DbSets and the function imports below must match
    /// that mapping.
    /// </summary>
    public class BRIDENOREntities : DbContext
    {
        /// <summary>
        /// The "name=" form makes EF look the value up only among the configured connection strings
        /// and throw if no entry with that name exists, instead of treating it as a database name.
        /// For OnModelCreating to stay unreached, that entry has to carry the model metadata as
        /// well as the store connection.
        /// </summary>
        public BRIDENOREntities()
            : base("name=BRIDENOREntities")
        {
        }
    
        /// <summary>
        /// Runs whichever stored procedure procName names, so one method serves several sync
        /// procedures. syncStatus and syncFinishedCount are output parameters the caller creates,
        /// and the procedure fills them once the call returns.
        /// </summary>
        public virtual int Sync_Base_Data(string procName, string syncUserId, string syncType, int tigger, string org1, string org2, ObjectParameter syncStatus, ObjectParameter syncFinishedCount)
        {
    
            // An empty string goes in as a typed null, not as "", so the procedure sees NULL for
            // both null and empty input. The other string parameters here follow the same rule.
            ObjectParameter syncUserIdParameter = !string.IsNullOrEmpty(syncUserId) ?
                new ObjectParameter("syncUserId", syncUserId) :
                new ObjectParameter("syncUserId", typeof(string));

            // All parameters are built before the branch below, so their null-or-empty handling
            // does not depend on which path runs. For example, syncType "MLFB" lowercases to
            // "mlfb" and takes the seven-argument call. syncType "" gets through ToLower, lands in
            // the else branch and reaches the procedure as NULL.
            ObjectParameter syncTypeParameter = !string.IsNullOrEmpty(syncType) ?
                new ObjectParameter("syncType", syncType) :
                new ObjectParameter("syncType", typeof(string));

            // Tigger is always passed as a value because an int cannot be null. The parameter name
            // is spelled this way to match the procedure's parameter, so it must not be corrected
            // here alone.
            ObjectParameter triggerParameter = new ObjectParameter("Tigger", tigger);
            // org1 and org2 reach the procedure only on the mlfb path. There an empty or null
            // value goes in as a typed string NULL, so the procedure cannot tell "" from null.
            ObjectParameter org1Parameter = !string.IsNullOrEmpty(org1) ?
                 new ObjectParameter("org1", org1) :
                 new ObjectParameter("org1", typeof(string));

            // Same rule as org1, so org2 = "" is sent as NULL.
            ObjectParameter org2Parameter = !string.IsNullOrEmpty(org2) ?
                 new ObjectParameter("org2", org2) :
                 new ObjectParameter("org2", typeof(string));

            // syncType must not be null here, or ToLower throws. Only "mlfb", in any casing, sends
            // org1 and org2. Every other sync type leaves them out, so the procedure it names has
            // to take exactly five arguments plus the two outputs.
            if (syncType.ToLower() == "mlfb")
            {
                // The arguments must stay in the order the procedure declares them, with the two
                // outputs last.
                return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction(procName, syncUserIdParameter, syncTypeParameter, triggerParameter, org1Parameter, org2Parameter, syncStatus, syncFinishedCount);

            }
            else
            {
                // org1Parameter and org2Parameter are built above even on this path, and are
                // simply not passed.
                return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction(procName, syncUserIdParameter, syncTypeParameter, triggerParameter, syncStatus, syncFinishedCount);
            }

        }


        /// <summary>
        /// Calling this means the context was started without the EDMX metadata. The throw makes
        /// that a hard failure rather than a silent code-first model.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Each DbSet property must name an entity set that the EDMX model declares. EF6 finds
        /// these public settable properties and assigns them when the context is constructed, so a
        /// set whose type is not part of the mapping fails when first used rather than at compile
        /// time.
        /// </summary>
        public DbSet<Auth_API> Auth_API { get; set; }
        public DbSet<Auth_Authorization> Auth_Authorization { get; set; }
        public DbSet<Auth_Menu> Auth_Menu { get; set; }
        public DbSet<Auth_Role> Auth_Role { get; set; }
        public DbSet<Auth_User> Auth_User { get; set; }
        public DbSet<Auth_User_Relation> Auth_User_Relation { get; set; }
        public DbSet<Base_Branch> Base_Branch { get; set; }
        public DbSet<Base_City> Base_City { get; set; }
        public DbSet<Base_City_Main_Office> Base_City_Main_Office { get; set; }
        public DbSet<Base_City_OM> Base_City_OM { get; set; }
        public DbSet<Base_Division> Base_Division { get; set; }
        public DbSet<Base_End_User> Base_End_User { get; set; }
        public DbSet<Base_Gross_Margin> Base_Gross_Margin { get; set; }
        public DbSet<Base_Main_Office_Region> Base_Main_Office_Region { get; set; }
        public DbSet<Base_MLFB_Vendor_Contact> Base_MLFB_Vendor_Contact { get; set; }
        public DbSet<Base_PG3_Gross_Margin> Base_PG3_Gross_Margin { get; set; }
        public DbSet<Base_Product_Group> Base_Product_Group { get; set; }
        public DbSet<Base_Province> Base_Province { get; set; }
        public DbSet<Base_Sold_To_Contact> Base_Sold_To_Contact { get; set; }
        public DbSet<Base_Sold_To_Sales> Base_Sold_To_Sales { get; set; }
        public DbSet<Base_VBEZ> Base_VBEZ { get; set; }
        public DbSet<COM_EmailNotice> COM_EmailNotice { get; set; }
        public DbSet<FS_FileManager> FS_FileManager { get; set; }
        public DbSet<OEM> OEM { get; set; }
        public DbSet<Proc_Comments> Proc_Comments { get; set; }
        public DbSet<Proc_Offer_Win> Proc_Offer_Win { get; set; }
        public DbSet<Proc_Project_Change_Log> Proc_Project_Change_Log { get; set; }
        public DbSet<Proc_Project_Registry_DT> Proc_Project_Registry_DT { get; set; }
        public DbSet<SerialNumber> SerialNumber { get; set; }
        public DbSet<TASKSEND_FINISH> TASKSEND_FINISH { get; set; }
        public DbSet<TASKSEND_TEMP> TASKSEND_TEMP { get; set; }
        public DbSet<WF_Approval_His> WF_Approval_His { get; set; }
        public DbSet<WF_Attachment> WF_Attachment { get; set; }
        public DbSet<WF_Definition> WF_Definition { get; set; }
        public DbSet<WF_Definition_Hist> WF_Definition_Hist { get; set; }
        public DbSet<WF_Instance_Audit> WF_Instance_Audit { get; set; }
        public DbSet<WF_Predefined_Nodes> WF_Predefined_Nodes { get; set; }
        public DbSet<V_ApprovalHis> V_ApprovalHis { get; set; }
        public DbSet<V_Attachment> V_Attachment { get; set; }
        public DbSet<V_Auth_Role> V_Auth_Role { get; set; }
        public DbSet<V_Base_Branch> V_Base_Branch { get; set; }
        public DbSet<V_Base_City_Main_Office> V_Base_City_Main_Office { get; set; }
        public DbSet<V_Base_City_OM> V_Base_City_OM { get; set; }
        public DbSet<V_Base_LoA_PG> V_Base_LoA_PG { get; set; }
        public DbSet<V_Base_Main_Office_Region> V_Base_Main_Office_Region { get; set; }
        public DbSet<V_Base_MLFB_Vendor_Contact> V_Base_MLFB_Vendor_Contact { get; set; }
        public DbSet<V_Project_Change_Log> V_Project_Change_Log { get; set; }
        /// <summary>
        /// The order of these properties has no effect on the model; only their names and element
        /// types have to line up with the mapping.
        /// </summary>
        public DbSet<Base_LoA_PG> Base_LoA_PG { get; set; }
        public DbSet<Proc_Offer_DT> Proc_Offer_DT { get; set; }
        public DbSet<Base_SGA_Quota_Record> Base_SGA_Quota_Record { get; set; }
        public DbSet<Base_Transfer_History> Base_Transfer_History { get; set; }
        public DbSet<Base_Sys_Parameter> Base_Sys_Parameter { get; set; }
        public DbSet<Base_Branch_Code> Base_Branch_Code { get; set; }
        public DbSet<Base_MLFB_MD> Base_MLFB_MD { get; set; }
        public DbSet<Base_Region_Code> Base_Region_Code { get; set; }
        public DbSet<Proc_Pre_Order_DT> Proc_Pre_Order_DT { get; set; }
        public DbSet<Base_Holiday> Base_Holiday { get; set; }
        public DbSet<Proc_Forecast> Proc_Forecast { get; set; }
        public DbSet<Proc_Forecast_Frozen> Proc_Forecast_Frozen { get; set; }
        public DbSet<V_Proc_Forecast_Qty> V_Proc_Forecast_Qty { get; set; }
        public DbSet<V_Project_Task> V_Project_Task { get; set; }
        public DbSet<Base_OEM_Business_Scope> Base_OEM_Business_Scope { get; set; }
        public DbSet<V_Proc_Forecast_Vol> V_Proc_Forecast_Vol { get; set; }
        public DbSet<Proc_SO> Proc_SO { get; set; }
        public DbSet<DG_Project_Change_Log> DG_Project_Change_Log { get; set; }
        public DbSet<Proc_DG_Project_CPInfo_DT> Proc_DG_Project_CPInfo_DT { get; set; }
        public DbSet<Proc_DG_Project_EPCInfo_DT> Proc_DG_Project_EPCInfo_DT { get; set; }
        public DbSet<Proc_DG_Project_PGInfo_DT> Proc_DG_Project_PGInfo_DT { get; set; }
        public DbSet<Proc_DG_Project_Registry_DT> Proc_DG_Project_Registry_DT { get; set; }
        public DbSet<Proc_Order_DT> Proc_Order_DT { get; set; }
        public DbSet<Proc_Project_Registry_Temp> Proc_Project_Registry_Temp { get; set; }
        public DbSet<V_MLFBInfo> V_MLFBInfo { get; set; }
        public DbSet<V_DG_Change_Log> V_DG_Change_Log { get; set; }
        public DbSet<Proc_DG_Project_Registry> Proc_DG_Project_Registry { get; set; }
        public DbSet<DG_PG1_PG2_Mapping> DG_PG1_PG2_Mapping { get; set; }
        public DbSet<dic_country> dic_country { get; set; }
        public DbSet<WF_Tech_Review_His> WF_Tech_Review_His { get; set; }
        public DbSet<V_Base_Main_Office_Region_DG> V_Base_Main_Office_Region_DG { get; set; }
        public DbSet<Base_Main_Office_Region_DG> Base_Main_Office_Region_DG { get; set; }
        public DbSet<DG_Base_Distributor> DG_Base_Distributor { get; set; }
        public DbSet<V_Offer_Task> V_Offer_Task { get; set; }
        public DbSet<V_Offer_WorkFlow> V_Offer_WorkFlow { get; set; }
        public DbSet<V_Order_WorkFlow> V_Order_WorkFlow { get; set; }
        public DbSet<Base_Sold_To_Regional_BA> Base_Sold_To_Regional_BA { get; set; }
        public DbSet<Base_SM_Region_Mapping> Base_SM_Region_Mapping { get; set; }
        public DbSet<Base_Sold_To> Base_Sold_To { get; set; }
        public DbSet<V_Order_Task> V_Order_Task { get; set; }
        public DbSet<V_ShipTOInfo> V_ShipTOInfo { get; set; }
        public DbSet<Base_View_Management> Base_View_Management { get; set; }
        public DbSet<Proc_Pre_Order> Proc_Pre_Order { get; set; }
        public DbSet<V_Base_PAB_Basic_Info> V_Base_PAB_Basic_Info { get; set; }
        public DbSet<Base_DI_Basic_Info> Base_DI_Basic_Info { get; set; }
        public DbSet<Base_OEM_List> Base_OEM_List { get; set; }
        public DbSet<V_Base_DI_Basic_Info> V_Base_DI_Basic_Info { get; set; }
        public DbSet<DG_Project_Product_Change_Log> DG_Project_Product_Change_Log { get; set; }
        public DbSet<V_DG_Product_Change_Log> V_DG_Product_Change_Log { get; set; }
        public DbSet<WF_Tech_Review> WF_Tech_Review { get; set; }
        public DbSet<Base_OEM_Biz_Detail> Base_OEM_Biz_Detail { get; set; }
        public DbSet<Proc_Project_Registry> Proc_Project_Registry { get; set; }
        public DbSet<V_Project_Registry> V_Project_Registry { get; set; }
        public DbSet<Proc_Offer> Proc_Offer { get; set; }
        public DbSet<Base_Mail> Base_Mail { get; set; }
        public DbSet<Base_MLFB_Price_History> Base_MLFB_Price_History { get; set; }
        public DbSet<Base_Sold_To_Ship_To_Mapping> Base_Sold_To_Ship_To_Mapping { get; set; }
        public DbSet<V_Base_Mail> V_Base_Mail { get; set; }
        public DbSet<Auth_Delegation> Auth_Delegation { get; set; }
        public DbSet<Base_LoA> Base_LoA { get; set; }
        public DbSet<V_Auth_Delegation> V_Auth_Delegation { get; set; }
        public DbSet<V_Base_LoA> V_Base_LoA { get; set; }
        public DbSet<Base_Dictionary> Base_Dictionary { get; set; }
        public DbSet<Base_Agreement_Detail> Base_Agreement_Detail { get; set; }
        public DbSet<Proc_Pab_Product_Change_Log> Proc_Pab_Product_Change_Log { get; set; }
        public DbSet<V_Pab_Product_Change_Log> V_Pab_Product_Change_Log { get; set; }
        public DbSet<Base_Agreement> Base_Agreement { get; set; }
        public DbSet<V_Base_Agreement> V_Base_Agreement { get; set; }
        public DbSet<Base_MLFB> Base_MLFB { get; set; }
        public DbSet<Proc_Order> Proc_Order { get; set; }
        public DbSet<Proc_Pab_Ship_Receive> Proc_Pab_Ship_Receive { get; set; }
        public DbSet<Base_KeyAccount> Base_KeyAccount { get; set; }
        public DbSet<Proc_Pab_BathOrder> Proc_Pab_BathOrder { get; set; }
        public DbSet<Proc_Pab_Order_DT> Proc_Pab_Order_DT { get; set; }
        public DbSet<Auth_Internal_User_Profile> Auth_Internal_User_Profile { get; set; }
        public DbSet<Auth_External_User_Profile> Auth_External_User_Profile { get; set; }
        public DbSet<V_User_Info> V_User_Info { get; set; }
        public DbSet<Proc_Pab_Order> Proc_Pab_Order { get; set; }
        public DbSet<Base_PAB_Basic_Info> Base_PAB_Basic_Info { get; set; }
        public DbSet<Base_PGList> Base_PGList { get; set; }
    
        /// <summary>
        /// Unlike Sync_Base_Data, only a null string becomes a typed null here, so "" is passed
        /// through as an empty string. A missing nullable int is sent as a typed int null.
        /// </summary>
        public virtual int Sync_Base_MLFB(string syncUserId, string syncType, Nullable<int> tigger, Nullable<int> iCount, ObjectParameter syncStatus, ObjectParameter syncFinishedCount)
        {
            // This is a null check, not IsNullOrEmpty. syncUserId = "" reaches the procedure as an
            // empty string here but as NULL through Sync_Base_Data, so moving a caller between the
            // two can change what the procedure sees.
            var syncUserIdParameter = syncUserId != null ?
                new ObjectParameter("syncUserId", syncUserId) :
                new ObjectParameter("syncUserId", typeof(string));
    
            // syncType is only forwarded, never inspected, so unlike in Sync_Base_Data a null
            // syncType does not throw here and is sent as a typed NULL.
            var syncTypeParameter = syncType != null ?
                new ObjectParameter("syncType", syncType) :
                new ObjectParameter("syncType", typeof(string));
    
            // Boxing a tigger that has a value yields a plain boxed int, so the parameter is typed
            // int on both branches. The null branch has to name typeof(int) because there is no
            // value to infer the type from. A null tigger therefore reaches the procedure as NULL,
            // which Sync_Base_Data has no way to send.
            var triggerParameter = tigger.HasValue ?
                new ObjectParameter("Tigger", tigger) :
                new ObjectParameter("Tigger", typeof(int));
    
            // iCount exists only on the MLFB procedure. The other Sync_* methods below take the
            // same inputs without it.
            var iCountParameter = iCount.HasValue ?
                new ObjectParameter("iCount", iCount) :
                new ObjectParameter("iCount", typeof(int));
    
            // The procedure name is fixed here, unlike Sync_Base_Data, so renaming the stored
            // procedure means changing this string.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Sync_Base_MLFB", syncUserIdParameter, syncTypeParameter, triggerParameter, iCountParameter, syncStatus, syncFinishedCount);
        }
    
        /// <summary>
        /// Same parameter handling as Sync_Base_MLFB, minus iCount. The following Sync_* methods
        /// differ from this one only in the procedure name.
        /// </summary>
        public virtual int Sync_Base_OEM_List(string syncUserId, string syncType, Nullable<int> tigger, ObjectParameter syncStatus, ObjectParameter syncFinishedCount)
        {
            // Every Sync_* method from here down builds its three inputs with these same checks,
            // so a change to the null rules has to be repeated in each of them.
            var syncUserIdParameter = syncUserId != null ?
                new ObjectParameter("syncUserId", syncUserId) :
                new ObjectParameter("syncUserId", typeof(string));
    
            var syncTypeParameter = syncType != null ?
                new ObjectParameter("syncType", syncType) :
                new ObjectParameter("syncType", typeof(string));
    
            var triggerParameter = tigger.HasValue ?
                new ObjectParameter("Tigger", tigger) :
                new ObjectParameter("Tigger", typeof(int));
    
            // Arguments go in the order syncUserId, syncType, Tigger, then the caller's syncStatus
            // and syncFinishedCount. The output objects are passed through untouched, so their
            // names and types are whatever the caller gave them and must match the function
            // import's output parameters.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Sync_Base_OEM_List", syncUserIdParameter, syncTypeParameter, triggerParameter, syncStatus, syncFinishedCount);
        }
    
        /// <summary>
        /// This and the following methods take the same five arguments in the same order as the
        /// else branch of Sync_Base_Data. So the same procedure could also be reached there by
        /// passing this name as procName and any syncType other than "mlfb". That route differs
        /// only in sending "" as NULL and never sending a NULL Tigger.
        /// </summary>
        public virtual int Sync_Base_PAB_Basic_Info(string syncUserId, string syncType, Nullable<int> tigger, ObjectParameter syncStatus, ObjectParameter syncFinishedCount)
        {
            var syncUserIdParameter = syncUserId != null ?
                new ObjectParameter("syncUserId", syncUserId) :
                new ObjectParameter("syncUserId", typeof(string));
    
            var syncTypeParameter = syncType != null ?
                new ObjectParameter("syncType", syncType) :
                new ObjectParameter("syncType", typeof(string));
    
            var triggerParameter = tigger.HasValue ?
                new ObjectParameter("Tigger", tigger) :
                new ObjectParameter("Tigger", typeof(int));
    
            // The int returned is ExecuteFunction's own result, the rows-affected count the
            // provider reports. The procedure's status comes back separately through syncStatus.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Sync_Base_PAB_Basic_Info", syncUserIdParameter, syncTypeParameter, triggerParameter, syncStatus, syncFinishedCount);
        }
    
        /// <summary>
        /// The procedure name here starts with Proc_ where its siblings start with Base_. Whatever
        /// it is, the string passed to ExecuteFunction below has to match the function import's
        /// name.
        /// </summary>
        public virtual int Sync_Proc_Pab_Distributor(string syncUserId, string syncType, Nullable<int> tigger, ObjectParameter syncStatus, ObjectParameter syncFinishedCount)
        {
            var syncUserIdParameter = syncUserId != null ?
                new ObjectParameter("syncUserId", syncUserId) :
                new ObjectParameter("syncUserId", typeof(string));
    
            var syncTypeParameter = syncType != null ?
                new ObjectParameter("syncType", syncType) :
                new ObjectParameter("syncType", typeof(string));
    
            var triggerParameter = tigger.HasValue ?
                new ObjectParameter("Tigger", tigger) :
                new ObjectParameter("Tigger", typeof(int));
    
            // ExecuteFunction resolves this name against the function imports of the model's
            // default container. A stored procedure that exists in the database but was never
            // imported into the EDMX cannot be called this way.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Sync_Proc_Pab_Distributor", syncUserIdParameter, syncTypeParameter, triggerParameter, syncStatus, syncFinishedCount);
        }
    
        public virtual int Sync_Base_DI_Basic_Info(string syncUserId, string syncType, Nullable<int> tigger, ObjectParameter syncStatus, ObjectParameter syncFinishedCount)
        {
            var syncUserIdParameter = syncUserId != null ?
                new ObjectParameter("syncUserId", syncUserId) :
                new ObjectParameter("syncUserId", typeof(string));
    
            var syncTypeParameter = syncType != null ?
                new ObjectParameter("syncType", syncType) :
                new ObjectParameter("syncType", typeof(string));
    
            // tigger = 5 is sent as int 5, and tigger = null is sent as a typed int NULL rather
            // than left out. Either way the procedure receives all three inputs plus the two
            // outputs.
            var triggerParameter = tigger.HasValue ?
                new ObjectParameter("Tigger", tigger) :
                new ObjectParameter("Tigger", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Sync_Base_DI_Basic_Info", syncUserIdParameter, syncTypeParameter, triggerParameter, syncStatus, syncFinishedCount);
        }
    
        public virtual int Sync_Base_Branch_Code(string syncUserId, string syncType, Nullable<int> tigger, ObjectParameter syncStatus, ObjectParameter syncFinishedCount)
        {
            // Beyond the null check nothing here looks at syncUserId or syncType. Any other
            // string, including whitespace, is forwarded as is.
            var syncUserIdParameter = syncUserId != null ?
                new ObjectParameter("syncUserId", syncUserId) :
                new ObjectParameter("syncUserId", typeof(string));
    
            var syncTypeParameter = syncType != null ?
                new ObjectParameter("syncType", syncType) :
                new ObjectParameter("syncType", typeof(string));
    
            var triggerParameter = tigger.HasValue ?
                new ObjectParameter("Tigger", tigger) :
                new ObjectParameter("Tigger", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Sync_Base_Branch_Code", syncUserIdParameter, syncTypeParameter, triggerParameter, syncStatus, syncFinishedCount);
        }
    
        public virtual int Sync_Base_Region_Code(string syncUserId, string syncType, Nullable<int> tigger, ObjectParameter syncStatus, ObjectParameter syncFinishedCount)
        {
            var syncUserIdParameter = syncUserId != null ?
                new ObjectParameter("syncUserId", syncUserId) :
                new ObjectParameter("syncUserId", typeof(string));
    
            var syncTypeParameter = syncType != null ?
                new ObjectParameter("syncType", syncType) :
                new ObjectParameter("syncType", typeof(string));
    
            var triggerParameter = tigger.HasValue ?
                new ObjectParameter("Tigger", tigger) :
                new ObjectParameter("Tigger", typeof(int));
    
            // None of these methods catch exceptions. If the call fails, the caller gets the
            // exception from ExecuteFunction instead of a return value, and the output parameters
            // are not known to have been filled.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Sync_Base_Region_Code", syncUserIdParameter, syncTypeParameter, triggerParameter, syncStatus, syncFinishedCount);
        }
    }
}
