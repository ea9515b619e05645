/*
 * Holds one offer line item: an MLFB and PG codes, quantities and discounts at two stages, prices
 * with their currencies and totals, margins, PK, SK and HK costs and margins, ten Node decimals
 * and audit fields. Its FORMID is nullable, unlike the Guid on Proc_Offer.
 */
using System;

namespace BRIDENOR.Model
{
    public partial class Proc_Offer_DT
    {
        public int Id { get; set; }
        /// <summary>
        /// Guid?, so a line may exist with no form set, and a lookup against Proc_Offer.FORMID
        /// compares a Guid? with a Guid.
        /// </summary>
        public Guid? FORMID { get; set; }
        public string Mlfb { get; set; }
        public string PG0 { get; set; }
        public string PG1 { get; set; }
        public string PG2 { get; set; }
        public string PG3 { get; set; }
        public decimal? Standard_Discount_Off { get; set; }
        /// <summary>
        /// Initial and approval quantities and discounts are stored side by side, and neither
        /// overwrites the other.
        /// </summary>
        public int? Initial_Qty { get; set; }
        public int? Approval_Qty { get; set; }
        public decimal? Initial_Special_Discount_Off { get; set; }
        public decimal? Approval_Special_Discount_Off { get; set; }
        public decimal? A_Grade { get; set; }
        /// <summary>
        /// Unit and total prices are independent. Setting Net_Price = 10 and Approval_Qty = 5
        /// leaves Total_Net_Price unchanged until something else writes it.
        /// </summary>
        public decimal? List_Price { get; set; }
        public decimal? Net_Price { get; set; }
        public decimal? GA_Price { get; set; }
        public string Product_Source { get; set; }
        public decimal? Gross_Margin { get; set; }
        public int? Sort_No { get; set; }
        /// <summary>
        /// Node1 to Node10 are ten separate nullable decimals, so a loop over them needs ten
        /// property reads.
        /// </summary>
        public decimal? Node1 { get; set; }
        public decimal? Node2 { get; set; }
        public decimal? Node3 { get; set; }
        public decimal? Node4 { get; set; }
        public decimal? Node5 { get; set; }
        public decimal? Node6 { get; set; }
        public decimal? Node7 { get; set; }
        public decimal? Node8 { get; set; }
        public decimal? Node9 { get; set; }
        public decimal? Node10 { get; set; }
        /// <summary>
        /// Audit here uses Modified_By and Modified_Date, while Proc_Order_DT uses Update_By and
        /// Update_On, so name-based mapping misses them.
        /// </summary>
        public int? Created_By { get; set; }
        public DateTime? Created_On { get; set; }
        public int? Modified_By { get; set; }
        public DateTime? Modified_Date { get; set; }
        public string Description { get; set; }
        public string List_Price_Currency { get; set; }
        public decimal? Total_List_Price { get; set; }
        public decimal? Total_Net_Price { get; set; }
        public string GA_Currency { get; set; }
        public string Standard { get; set; }
        public decimal? Gross_Margin_After_SGA { get; set; }
        /// <summary>
        /// Cost and margin come in PK, SK and HK triples matching the prefixes on Proc_Offer.
        /// </summary>
        public decimal? PK_Cost { get; set; }
        public decimal? SK_Cost { get; set; }
        public decimal? HK_Cost { get; set; }
        public decimal? PK_Margin { get; set; }
        public decimal? SK_Margin { get; set; }
        public decimal? HK_Margin { get; set; }
        /// <summary>
        /// A nullable bool, so null is distinct from false.
        /// </summary>
        public bool? Is_BranchCode_Violation { get; set; }
    }
}
