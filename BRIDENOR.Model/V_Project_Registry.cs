/*
 * Holds one project record as plain auto-properties, combining stored codes with display names,
 * sales organisation fields, workflow fields and capacity estimates, with no methods or checks.
 * Several codes travel with a name member, such as Project_Status with Project_Status_Name and
 * Province_Code with Province_Name. The class keeps no link between them, so updating a code
 * leaves its name unchanged. Non-nullable members take type defaults when unset.
 */
using System.ComponentModel.DataAnnotations;
namespace BRIDENOR.Model
{
    public class V_Project_Registry
    {
        public string  Project_Status_Name { get; set; }
        public string  Province_Name { get; set; }
        public string  City_Name { get; set; }
        public string Main_Office_Name { get; set; }
        public string Region_Name { get; set; }
        public string Branch_Name_EN { get; set; }
        public string Branch_Name_CN { get; set; }
        public string User_Name_CN { get; set; }
        public string User_Name_EN { get; set; }
        /// <summary>
        /// The sales office and region fields are separate from Main_Office_ID and Region_ID below,
        /// and nothing here copies one set into the other.
        /// </summary>
        public string SalesMain_Office_ID { get; set; }
        public string SalesRegion_ID { get; set; }
        public string SalesMain_Office_Name { get; set; }
        public string SalesRegion_Name { get; set; }
        public string Sales_Type { get; set; }
        public string Sales_Sub_Type { get; set; }
        public string Project_Coverage_Name { get; set; }
        public string Delivery_Term_Name { get; set; }
        public string Di_Name_Cn { get; set; }
        public string Di_Name_En { get; set; }
        public string Project_Source_Name { get; set; }
        public string MVC_Type_Name { get; set; }
        public int ID { get; set; }
        public string Project_Name_EN { get; set; }
        public string Project_Name_CN { get; set; }
        public int Project_NO { get; set; }
        public string Project_Status { get; set; }
        /// <summary>
        /// Project_Source is an int? while its partner Project_Source_Name is text, so the code can
        /// be null even when a name is present.
        /// </summary>
        public int? Project_Source { get; set; }
        public string Project_Source_NO { get; set; }
        public string Province_Code { get; set; }
        public string City_Code { get; set; }
        public string Main_Office_ID { get; set; }
        public string Region_ID { get; set; }
        public string End_User_NO { get; set; }
        public string End_User_Name_CN { get; set; }
        public string End_User_Name_EN { get; set; }
        public string Cusomer_NO { get; set; }
        public string Project_Coverage { get; set; }
        public string EPC_Name { get; set; }
        public string Key_Account_Name { get; set; }
        /// <summary>
        /// Pab_List and Pab_NO_List are single strings, and this class neither splits nor checks
        /// them.
        /// </summary>
        public string Pab_List { get; set; }
        public string Philos_NO { get; set; }
        public string Tip_Di_NO { get; set; }
        public string Level_4_Code { get; set; }
        /// <summary>
        /// Is_Special is int? while Is_Tip_Sales and Is_Tip_Upload are bool?, so a test must match
        /// each member's type.
        /// </summary>
        public int? Is_Special { get; set; }
        public bool? Is_Tip_Sales { get; set; }
        public string Tip_Sales_Name { get; set; }
        public bool? Is_Tip_Upload { get; set; }
        public System.DateTime? TIP_Date { get; set; }
        /// <summary>
        /// Potential and Win_Rate are strings, separate from the numeric Potential_Volume below,
        /// and nothing converts between them.
        /// </summary>
        public string Potential { get; set; }
        public string Win_Rate { get; set; }
        public System.DateTime? Bidding_Date { get; set; }
        public System.DateTime? Oi_Date { get; set; }
        public string Delivery_Term { get; set; }
        public string Sales_Comments { get; set; }
        public string OM_Comments { get; set; }
        public string RGM_Comments { get; set; }
        /// <summary>
        /// Created_Date and Modified_Date are non-nullable and read DateTime.MinValue when unset,
        /// whereas Approved_Date and Valid_Date are nullable.
        /// </summary>
        public int Created_By { get; set; }
        public System.DateTime Created_Date { get; set; }
        public string BDM { get; set; }
        public string RBD { get; set; }
        public string OM { get; set; }
        public string RGM { get; set; }
        public System.DateTime? Approved_Date { get; set; }
        public System.DateTime? Valid_Date { get; set; }
        public string Reject_Reason { get; set; }
        public int Modified_By { get; set; }
        public System.DateTime Modified_Date { get; set; }
        public int? WF_Definition_ID { get; set; }
        public string ProcessName { get; set; }
        /// <summary>
        /// Incident is a non-nullable int here and reads 0 when unset, unlike the int? Incident in
        /// the order classes.
        /// </summary>
        public int Incident { get; set; }
        public string Applicant { get; set; }
        /// <summary>
        /// FORMID reads Guid.Empty until set.
        /// </summary>
        public System.Guid FORMID { get; set; }
        public int? Status { get; set; }
        public string Tip_Sales_Email { get; set; }
        public string Tip_OM_Email { get; set; }
        /// <summary>
        /// The capacity and count estimates are int? and Potential_Volume is decimal?, so each can
        /// be null, while Transformer_NO is text, not a number.
        /// </summary>
        public int? Total_Capacity_Transformer { get; set; }
        public string Transformer_NO { get; set; }
        public int? Est_MVC_NO { get; set; }
        public int? Est_LVC_NO { get; set; }
        public int? Distribution_Room_NO { get; set; }
        public decimal? Potential_Volume { get; set; }
        public string Product_Line { get; set; }
        public bool? Is_Group_Purchase { get; set; }
        public bool? IS_D_Project { get; set; }
        public string MVC_Type { get; set; }
        public string Org1 { get; set; }
        public string Org2 { get; set; }
        public string Pab_NO_List { get; set; }

    }
}
