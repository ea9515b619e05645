/*
 * Holds one order record together with its workflow task fields as plain auto-properties, with no
 * methods, constructors, validation or computed values. Every member is set on its own, so
 * whatever fills an instance decides how ids and their matching names, or the three discount
 * figures, relate. V_Order_WorkFlow declares the same members with the same types, except Invited,
 * DelegatePerson and InvitedID, which appear only here. Non-nullable value-type members take their
 * type defaults when not set, while nullable members and all strings start as null.
 */
using System.ComponentModel.DataAnnotations;
namespace BRIDENOR.Model
{
    public class V_Order_Task
    {
        /// <summary>
        /// The office and region ids sit next to their display names, but nothing here ties an id
        /// to its name, so changing one leaves the other as it was.
        /// </summary>
        public string main_office_id { get; set; }          
        public string Main_Office_Name { get; set; }        
        public string region_id { get; set; }               
        public string Region_Name { get; set; }
        public string User_Name_CN { get; set; }
        public string ApplicationName { get; set; }
        public System.DateTime? Offer_Valid_Date { get; set; }
        /// <summary>
        /// TASKID, STEPLABEL and ASSIGNEDTOUSER are plain strings and UltimusStatus is an int?, so
        /// each can be null when no task value was set.
        /// </summary>
        public string TASKID { get; set; }                  
        public string STEPLABEL { get; set; }              
        public string ASSIGNEDTOUSER { get; set; }          
        /// <summary>
        /// Invited, DelegatePerson and InvitedID exist only in this class and not in
        /// V_Order_WorkFlow, so code that maps one type onto the other has nowhere to put them.
        /// </summary>
        public string Invited { get; set; }                 
        public int? UltimusStatus { get; set; }             
        public string DelegatePerson { get; set; }          
        public int? InvitedID { get; set; }                 
        /// <summary>
        /// Id is a non-nullable int, so an instance whose Id was never set reads 0, and this value
        /// alone cannot tell that apart from a stored 0.
        /// </summary>
        public int Id { get; set; }
        public string Order_NO { get; set; }
        /// <summary>
        /// Offer_Form_ID is a Guid? and can be null, unlike FORMID further down, which is a
        /// non-nullable Guid.
        /// </summary>
        public System.Guid? Offer_Form_ID { get; set; }
        public string Offer_No { get; set; }
        public string Pre_Order_No { get; set; }
        public string SO_No { get; set; }
        public System.DateTime? SO_Date { get; set; }
        public string Project_Id { get; set; }
        public string Project_Name { get; set; }
        public string End_User_No { get; set; }
        public string End_User_Name_EN { get; set; }
        public string End_User_Name_CN { get; set; }
        public string Pab_Name { get; set; }
        public string Di_Name { get; set; }
        public string Customer_No { get; set; }
        public string Sold_To_Name_CN { get; set; }
        public string Sold_To_Name_EN { get; set; }
        public string Sold_To_Branch_Code { get; set; }
        public string Sold_To_Province { get; set; }
        public string Sold_To_City { get; set; }
        public string Sold_To_Address_EN { get; set; }
        public string Sold_To_Address_CN { get; set; }
        public string EPC_Name { get; set; }
        public string Key_Account_Name { get; set; }
        public string Special_Agreement_No { get; set; }
        public string Application { get; set; }
        public string Order_Requet_Type { get; set; }
        public string Level_4_Code { get; set; }
        /// <summary>
        /// The requested, special and final discount values are independent decimal? fields, and
        /// none is computed from the others here, so Final_Discount_Off stays null unless set
        /// directly.
        /// </summary>
        public decimal? Requested_Discount_Off { get; set; }
        public decimal? Special_Discount_Off { get; set; }
        public decimal? Final_Discount_Off { get; set; }
        public string Reason { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// Total_Price and Total_Net_Price are stored rather than derived, so neither changes when
        /// a discount field changes.
        /// </summary>
        public decimal? Total_Price { get; set; }
        public decimal? Total_Net_Price { get; set; }
        public System.DateTime? Est_Bidding_Date { get; set; }
        public System.DateTime? Est_OI_Date { get; set; }
        public System.DateTime? Est_Delivery_Date { get; set; }
        /// <summary>
        /// Sales_BA_Name is typed int?, so it holds a number or null and never text.
        /// </summary>
        public int? Sales_BA_Name { get; set; }
        public System.DateTime? Valid_Date { get; set; }
        public string DAMEX_File_NO { get; set; }
        /// <summary>
        /// Is_Cdd and the other Is_ flags typed int? accept any integer or null. Is_Delf and
        /// Is_Yearly are bool?, so a check must match each member's type.
        /// </summary>
        public int? Is_Cdd { get; set; }
        public string Cdd_Choice { get; set; }
        public string Cdd_NO { get; set; }
        public System.DateTime? Cdd_Expire_Date { get; set; }
        public decimal? Gross_Margin { get; set; }
        public string Category { get; set; }
        public int? Round { get; set; }
        public int? Is_Bonus { get; set; }
        public string Bonus_Type { get; set; }
        public string Coordinator { get; set; }
        public string CoC { get; set; }
        public string BDM { get; set; }
        public string BD_TL { get; set; }
        public string SM { get; set; }
        public string GM { get; set; }
        /// <summary>
        /// Each of these three int? flags has a decimal? profit partner, and nothing here clears a
        /// profit when its flag is 0 or null.
        /// </summary>
        public int? Is_PK { get; set; }
        public int? Is_HK { get; set; }
        public int? Is_SK { get; set; }
        public decimal? PK_Profit { get; set; }
        public decimal? HK_Profit { get; set; }
        public decimal? SK_Profit { get; set; }
        /// <summary>
        /// Created_By is a non-nullable int that reads 0 when unset, whereas Modified_By is int?
        /// and can be null.
        /// </summary>
        public int Created_By { get; set; }
        public System.DateTime? Created_Date { get; set; }
        /// <summary>
        /// FORMID reads Guid.Empty until assigned, since a Guid member cannot be null.
        /// </summary>
        public System.Guid FORMID { get; set; }
        public int? Modified_By { get; set; }
        public System.DateTime? Modified_Date { get; set; }
        public int? WF_Definition_ID { get; set; }
        public string ProcessName { get; set; }
        public int? Incident { get; set; }
        public string Applicant { get; set; }
        public int? Status { get; set; }
        public string Sold_To_Contact { get; set; }
        public string Sold_To_Tel { get; set; }
        public string Ship_To_Code { get; set; }
        public string Ship_To_Name_CN { get; set; }
        public string Ship_To_Name_EN { get; set; }
        public string Ship_To_Province { get; set; }
        public string Ship_To_City { get; set; }
        public string Ship_To_Address_EN { get; set; }
        public string Ship_To_Address_CN { get; set; }
        public string Ship_To_Contact { get; set; }
        public string Ship_To_Tel { get; set; }
        public System.DateTime? Process_End_Date { get; set; }
        public string Remark { get; set; }
        public string Branch_Violation_Reason { get; set; }
        public bool? Is_Delf { get; set; }
        public int? GM_CDD_Choice { get; set; }
        public int? GM_CDD_Sub_Choice { get; set; }
        public string GM_CDD_Remark_1 { get; set; }
        public string GM_CDD_Remark_2 { get; set; }
        public int? Order_Tech_Status { get; set; }
        public string Order_Tech_Zip_Location { get; set; }
        public int? COC_Action_Status { get; set; }
        public int? Customer_Action_Status { get; set; }
        public bool? Is_Yearly { get; set; }
        public string CSV_Status { get; set; }
        public string AWV { get; set; }
        /// <summary>
        /// Three VBEZ groups each hold a code, a name and a decimal? ratio. Nothing checks that the
        /// ratios add to any total, or that a ratio exists when its code does.
        /// </summary>
        public string VBEZ1 { get; set; }
        public string VBEZ1_Name { get; set; }
        public decimal? VBEZ1_Ratio { get; set; }
        public string VBEZ2 { get; set; }
        public string VBEZ2_Name { get; set; }
        public decimal? VBEZ2_Ratio { get; set; }
        public string VBEZ3 { get; set; }
        public string VBEZ3_Name { get; set; }
        public decimal? VBEZ3_Ratio { get; set; }
        public string CDD_File { get; set; }
        public string ApplicantType { get; set; }
        public string ApplicantManager { get; set; }
        /// <summary>
        /// Keep_Net_Price is a bool? with three states: true, false and null.
        /// </summary>
        public bool? Keep_Net_Price { get; set; }
        public string tag { get; set; }
        public string Org1 { get; set; }
        public string Org2 { get; set; }
        public decimal? Tax_Rate { get; set; }
        public string PAB_NO { get; set; }
    }
}
