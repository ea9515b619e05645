/*
 * Holds one registry record as plain auto-properties: names, location and organisation codes,
 * customer and sales details, volumes, file names and IDs, comments, audit fields and workflow
 * fields. Nothing here computes or validates a value, so every rule lies with the code that fills
 * it. Its non-nullable FORMID has the same Guid type as the FORMID of the detail and log classes
 * in this namespace, so their rows can be matched on that value. Most flags and dates are
 * nullable, but the three volume decimals are not.
 */
using System;

namespace BRIDENOR.Model
{
    public partial class Proc_DG_Project_Registry
    {
        /// <summary>
        /// Non-nullable, so a new instance carries a default Guid until one is assigned.
        /// </summary>
        public Guid FORMID { get; set; }
        public string Project_Name_EN { get; set; }
        public string Project_Name_CN { get; set; }
        public string Project_NO { get; set; }
        public string Project_Status { get; set; }
        public string Project_Address { get; set; }
        /// <summary>
        /// Project_Source is an int?, while its companion Project_Source_NO is a string.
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
        public string Key_Account_Name { get; set; }
        public string Level_4_Code { get; set; }
        public string Level_4_Code_Name { get; set; }
        /// <summary>
        /// Nullable bools throughout this class, so null must be handled apart from false.
        /// </summary>
        public bool? IS_Sales_Involved { get; set; }
        public bool? IS_Self { get; set; }
        public string Cusomer_NO { get; set; }
        public string Customer_Name { get; set; }
        public string Distributor_Name { get; set; }
        public string SI_Name { get; set; }
        /// <summary>
        /// Win_Rate is a string, so any numeric use needs parsing first.
        /// </summary>
        public string Win_Rate { get; set; }
        public DateTime? OI_Date { get; set; }
        /// <summary>
        /// These three volumes are plain decimals, so an unset instance reads 0, not null, unlike
        /// the nullable OI_Date above.
        /// </summary>
        public decimal OI_Volume { get; set; }
        public decimal Cur_Project_Volume { get; set; }
        public decimal Init_Project_Volume { get; set; }
        public string Pic_FileName { get; set; }

        /// <summary>
        /// File names and the matching *_FileId strings further down are separate properties, so
        /// renaming a file does not change its ID.
        /// </summary>
        public string Bid_FileName { get; set; }
        public string Win_FileName { get; set; }
        public DateTime? Bidding_Date { get; set; }
        public string Sales_Comments { get; set; }
        public string OA_Comments { get; set; }
        public string RBD_Comments { get; set; }
        /// <summary>
        /// Created_By and Modified_By are strings here, whereas several other classes in this
        /// namespace store their creator as int?, so copying between them needs a conversion.
        /// </summary>
        public string Created_By { get; set; }
        public DateTime? Created_Date { get; set; }
        public string Modified_By { get; set; }
        public DateTime? Modified_Date { get; set; }
        public string RBD { get; set; }
        public string Office_Approver { get; set; }
        public DateTime? Valid_Date { get; set; }
        public string Reject_Reason { get; set; }
        public string ProcessName { get; set; }
        public int? Incident { get; set; }
        /// <summary>
        /// Status is an int? and Project_Status above is a string; nothing here relates the two.
        /// </summary>
        public int? Status { get; set; }
        public DateTime? Process_End_Date { get; set; }
        public string Project_Nation { get; set; }
        public string Project_Country { get; set; }

        public string Involved_Sales_Name { get; set; }

        public string Involved_Sales_VBEZ { get; set; }

        public bool? IS_Distributor_Involved { get; set; }
        /// <summary>
        /// Null differs from false: in C#, a filter such as IsDeleted == false skips rows whose
        /// value is null, so a null row counts as neither deleted nor kept.
        /// </summary>
        public bool? IsDeleted { get; set; }

        /// <summary>
        /// 记录销售工号登录时的工号，不是销售的上级机构号信息
        /// </summary>
        public string SalesMain_Office_ID { get; set; }
        /// <summary>
        /// Like the ID above it, each sales organisation ID and name is an independent string with
        /// nothing keeping them in step.
        /// </summary>
        public string SalesRegion_ID { get; set; }
        public string SalesMain_Office_Name { get; set; }
        public string SalesRegion_Name { get; set; }

        public string Applicant_Type { get; set; }
        public string Applicant_Name { get; set; }
        /// <summary>
        /// File IDs are strings here, unlike the Guid? File_Id used in Proc_Comments and
        /// Proc_Offer_Win.
        /// </summary>
        public string Pic_FileId { get; set; }
        public string Bid_FileId { get; set; }
        public string Win_FileId { get; set; }
    }
}
