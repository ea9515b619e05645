/*
 * Holds one order record with its workflow task fields as plain auto-properties and no behaviour
 * of its own. Its members match V_Order_Task name for name and type for type, minus Invited,
 * DelegatePerson and InvitedID, so a change to a shared member in one class is not carried into
 * the other. Nothing here derives or checks any value: ids, names, prices and status codes are
 * each stored as given.
 */
using System.ComponentModel.DataAnnotations;
namespace BRIDENOR.Model
{
    public class V_Order_WorkFlow
    {
        /// <summary>
        /// Office and region ids are strings kept beside their names, and the class does not keep
        /// each pair consistent.
        /// </summary>
        public string main_office_id { get; set; }          
        public string Main_Office_Name { get; set; }        
        public string region_id { get; set; }               
        public string Region_Name { get; set; }
        public string User_Name_CN { get; set; }
        public string ApplicationName { get; set; }
        public System.DateTime? Offer_Valid_Date { get; set; }
        /// <summary>
        /// TASKID, STEPLABEL and ASSIGNEDTOUSER are strings and UltimusStatus is int?, so each can
        /// be null when no task data was set.
        /// </summary>
        public string TASKID { get; set; }                  
        public string STEPLABEL { get; set; }              
        public string ASSIGNEDTOUSER { get; set; }          
        public int? UltimusStatus { get; set; }             
        /// <summary>
        /// Id is non-nullable and reads 0 until assigned.
        /// </summary>
        public int Id { get; set; }
        public string Order_NO { get; set; }
        /// <summary>
        /// Offer_Form_ID may be null, while FORMID below is a plain Guid that defaults to
        /// Guid.Empty.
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
        /// Final_Discount_Off is not worked out from the requested and special values here; each of
        /// the three is set on its own.
        /// </summary>
        public decimal? Requested_Discount_Off { get; set; }
        public decimal? Special_Discount_Off { get; set; }
        public decimal? Final_Discount_Off { get; set; }
        public string Reason { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// Both totals are stored values, so after a discount is edited they keep their old figures
        /// until something sets them.
        /// </summary>
        public decimal? Total_Price { get; set; }
        public decimal? Total_Net_Price { get; set; }
        public System.DateTime? Est_Bidding_Date { get; set; }
        public System.DateTime? Est_OI_Date { get; set; }
        public System.DateTime? Est_Delivery_Date { get; set; }
        /// <summary>
        /// Sales_BA_Name is int?, so it holds a number or null.
        /// </summary>
        public int? Sales_BA_Name { get; set; }
        public System.DateTime? Valid_Date { get; set; }
        public string DAMEX_File_NO { get; set; }
        /// <summary>
        /// Flag members such as Is_Cdd, Is_Bonus and Is_PK are int? and accept any integer, not
        /// only 0 and 1.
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
        public int? Is_PK { get; set; }
        public int? Is_HK { get; set; }
        public int? Is_SK { get; set; }
        /// <summary>
        /// Profit values stay as set, whatever the matching Is_PK, Is_HK or Is_SK flag holds.
        /// </summary>
        public decimal? PK_Profit { get; set; }
        public decimal? HK_Profit { get; set; }
        public decimal? SK_Profit { get; set; }
        /// <summary>
        /// Created_By reads 0 when unset, while Modified_By, being int?, reads null.
        /// </summary>
        public int Created_By { get; set; }
        public System.DateTime? Created_Date { get; set; }
        public System.Guid FORMID { get; set; }
        public int? Modified_By { get; set; }
        public System.DateTime? Modified_Date { get; set; }
        public int? WF_Definition_ID { get; set; }
        public string ProcessName { get; set; }
        /// <summary>
        /// Incident is int? in this class, so a record without one holds null.
        /// </summary>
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
        /// <summary>
        /// Is_Delf, Is_Yearly and Keep_Net_Price are bool? and so have three states: true, false
        /// and null.
        /// </summary>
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
        /// Each VBEZ code has its own name and decimal? ratio. The class neither sums the ratios
        /// nor requires a name or ratio when a code is present.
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
        public bool? Keep_Net_Price { get; set; }
        public string tag { get; set; }
        public string Org1 { get; set; }
        public string Org2 { get; set; }
        /// <summary>
        /// Tax_Rate is a nullable decimal and is not applied to any price here.
        /// </summary>
        public decimal? Tax_Rate { get; set; }
        public string PAB_NO { get; set; }
    }
}
