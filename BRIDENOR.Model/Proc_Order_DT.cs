/*
 * Holds one order line item, extending the Proc_Offer_DT layout with offer-stage values, three EXT
 * strings and PG6 and PG7. No price, total or margin is computed here. Its nullable FORMID ties it
 * to an order header.
 */
using System;

namespace BRIDENOR.Model
{
    public partial class Proc_Order_DT
    {
        /// <summary>
        /// Order 报价产品信息
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Guid?, so matching against the non-nullable Proc_Order.FORMID compares a Guid? with a
        /// Guid.
        /// </summary>
        public Guid? FORMID { get; set; }
        public string Mlfb { get; set; }
        public string Description { get; set; }
        public string PG0 { get; set; }
        public string PG1 { get; set; }
        public string PG2 { get; set; }
        public string PG3 { get; set; }
        public decimal? Standard_Discount_Off { get; set; }
        public int? Initial_Qty { get; set; }
        public int? Approval_Qty { get; set; }
        /// <summary>
        /// Three discount stages are kept side by side: initial, approval and offer. For example,
        /// Initial = 0.3, Approval = 0.25 and Offer = 0.2 all stay stored, and none overrides
        /// another here.
        /// </summary>
        public decimal? Initial_Special_Discount_Off { get; set; }
        public decimal? Approval_Special_Discount_Off { get; set; }
        public decimal? Offer_Special_Discount_Off { get; set; }
        public decimal? A_Grade { get; set; }
        /// <summary>
        /// Unit and total prices are stored separately, and the totals are not recomputed from
        /// quantity and price.
        /// </summary>
        public decimal? List_Price { get; set; }
        public string List_Price_Currency { get; set; }
        public decimal? Total_List_Price { get; set; }
        public decimal? Net_Price { get; set; }
        public decimal? Total_Net_Price { get; set; }
        public decimal? GA_Price { get; set; }
        public string GA_Currency { get; set; }
        public string Product_Source { get; set; }
        public decimal? Gross_Margin { get; set; }
        public decimal? Gross_Margin_After_SGA { get; set; }
        /// <summary>
        /// PK, SK and HK cost and margin triples follow the same prefixes as Proc_Offer_DT.
        /// </summary>
        public decimal? PK_Cost { get; set; }
        public decimal? SK_Cost { get; set; }
        public decimal? HK_Cost { get; set; }
        public decimal? PK_Margin { get; set; }
        public decimal? SK_Margin { get; set; }
        public decimal? HK_Margin { get; set; }
        public int? Sort_No { get; set; }
        /// <summary>
        /// Node1 to Node10 are ten separate nullable decimals, as on Proc_Offer_DT.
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
        public int? Created_By { get; set; }
        public DateTime? Created_On { get; set; }
        /// <summary>
        /// Update_By and Update_On correspond to Modified_By and Modified_Date on Proc_Offer_DT, so
        /// copying by name misses them.
        /// </summary>
        public int? Update_By { get; set; }
        public DateTime? Update_On { get; set; }
        public string Standard { get; set; }
        public bool? Is_BranchCode_Violation { get; set; }
        /// <summary>
        /// Offer_Qty and Offer_NetPrice sit beside Approval_Qty and Net_Price, so an order line
        /// holds both its offer and its own figures.
        /// </summary>
        public int? Offer_Qty { get; set; }
        public decimal? Offer_NetPrice { get; set; }
        /// <summary>
        /// EXT01 to EXT03 are free strings with no format set here.
        /// </summary>
        public string EXT01 { get; set; }
        public string EXT02 { get; set; }
        public string EXT03 { get; set; }
        /// <summary>
        /// PG6 and PG7 are separate from PG0 to PG3 above and are set independently.
        /// </summary>
        public string PG6 { get; set; }
        public string PG7 { get; set; }
    }
}
