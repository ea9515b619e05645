/*
 * Holds one offer header as plain auto-properties: parties, sold-to and ship-to details,
 * discounts, totals, dates, CDD and bonus data, roles, profit flags, workflow fields and audit
 * fields. Nothing here derives or checks any value. It carries both an int Id and a non-nullable
 * Guid FORMID. Proc_Offer_DT and Proc_Order reuse many of these names, with Proc_Order pointing
 * back through a nullable Offer_Form_ID Guid. Most numbers and dates are nullable; Created_By and
 * FORMID are not.
 */
using System;

namespace BRIDENOR.Model
{
    public partial class Proc_Offer
    {
        /// <summary>
        /// Id is an int, and FORMID further down is a separate Guid; each is its own identifier.
        /// </summary>
        public int Id { get; set; }
        public string Offer_NO { get; set; }
        /// <summary>
        /// Project_Id is a string here, not a Guid.
        /// </summary>
        public string Project_Id { get; set; }
        public string Project_Name { get; set; }
        public string End_User_No { get; set; }
        public string End_User_Name_EN { get; set; }
        public string End_User_Name_CN { get; set; }
        public string Pab_Name { get; set; }
        public string Di_Name { get; set; }

        /// <summary>
        /// The Sold_To group is mirrored by the Ship_To group further down; nothing here copies one
        /// into the other.
        /// </summary>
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
        /// Requested, special and final discounts are three independent nullable decimals; the
        /// final value is not derived from the other two in this class.
        /// </summary>
        public decimal? Requested_Discount_Off { get; set; }
        public decimal? Special_Discount_Off { get; set; }
        public decimal? Final_Discount_Off { get; set; }
        public string Reason { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// Both totals are stored values and are not recomputed from the line items in
        /// Proc_Offer_DT.
        /// </summary>
        public decimal? Total_Price { get; set; }
        public decimal? Total_Net_Price { get; set; }
        public DateTime? Est_Bidding_Date { get; set; }
        public DateTime? Est_OI_Date { get; set; }
        public DateTime? Est_Delivery_Date { get; set; }
        /// <summary>
        /// Despite its name, this holds an int?, not text.
        /// </summary>
        public int? Sales_BA_Name { get; set; }
        public DateTime? Valid_Date { get; set; }
        public string DAMEX_File_NO { get; set; }
        /// <summary>
        /// The Is_* flags in this class are int? rather than bool, while Keep_Net_Price further
        /// down is bool?, so tests differ, for example Is_Cdd == 1 versus Keep_Net_Price == true.
        /// </summary>
        public int? Is_Cdd { get; set; }
        public string Cdd_Choice { get; set; }
        public string Cdd_NO { get; set; }
        public DateTime? Cdd_Expire_Date { get; set; }
        public decimal? Gross_Margin { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// Round is a nullable int with no range enforced here.
        /// </summary>
        public int? Round { get; set; }
        public int? Is_Win { get; set; }
        public int? Is_Bonus { get; set; }
        public string Bonus_Type { get; set; }
        public string Coordinator { get; set; }
        public string CoC { get; set; }
        public string BDM { get; set; }
        public string BD_TL { get; set; }
        public string SM { get; set; }
        public string GM { get; set; }
        /// <summary>
        /// Created_By is a plain int and reads 0 when unset, while Modified_By is int?.
        /// </summary>
        public int Created_By { get; set; }
        public DateTime? Created_Date { get; set; }
        /// <summary>
        /// Non-nullable, unlike the Guid? FORMID on Proc_Offer_DT, so comparing the two lifts to a
        /// nullable comparison.
        /// </summary>
        public Guid FORMID { get; set; }
        public int? Modified_By { get; set; }
        public DateTime? Modified_Date { get; set; }
        public int? WF_Definition_ID { get; set; }
        public string ProcessName { get; set; }
        public int? Incident { get; set; }
        public string Applicant { get; set; }
        /// <summary>
        /// The PK, HK and SK flags pair by prefix with the *_Profit decimals below and with the
        /// cost and margin fields on Proc_Offer_DT.
        /// </summary>
        public int? Is_PK { get; set; }
        public int? Is_HK { get; set; }
        public int? Is_SK { get; set; }
        public decimal? PK_Profit { get; set; }
        public decimal? HK_Profit { get; set; }
        public decimal? SK_Profit { get; set; }
        public int? Status { get; set; }
        public string Sold_To_Contact { get; set; }

        public string Sold_To_Tel { get; set; }
        public DateTime? Process_End_Date { get; set; }
        public string Branch_Violation_Reason { get; set; }
        public string Ship_To_Code { get; set; }
        public string Ship_To_Name_CN { get; set; }
        public string Ship_To_Name_EN { get; set; }
        public string Ship_To_Province { get; set; }
        public string Ship_To_City { get; set; }
        public string Ship_To_Address_EN { get; set; }
        public string Ship_To_Address_CN { get; set; }
        public string Ship_To_Contact { get; set; }
        public string Ship_To_Tel { get; set; }
        /// <summary>
        /// A nullable bool, so null is a third state apart from true and false.
        /// </summary>
        public bool? Keep_Net_Price { get; set; }
        public string Org1 { get; set; }
        public string Org2 { get; set; }
        /// <summary>
        /// Tax_Rate is stored as given, and nothing here applies it to the totals.
        /// </summary>
        public decimal? Tax_Rate { get; set; }
        public string PAB_NO { get; set; }
    }
}
