/*
 * Holds one offer win record: a status, a sales login, reject comments, an optional file, a CoC
 * string, three VBEZ code, name and ratio slots and audit fields, linked by a non-nullable Formid
 * Guid.
 */
using System;

namespace BRIDENOR.Model
{
    public partial class Proc_Offer_Win
    {
        public int Id { get; set; }
        public Guid Formid { get; set; }
        public string Win_Status { get; set; }
        public string Sales_Login_ID { get; set; }
        public string Reject_Comments { get; set; }
        /// <summary>
        /// File_Id is Guid? and File_Name a separate string, so either can be set without the
        /// other.
        /// </summary>
        public Guid? File_Id { get; set; }
        public string File_Name { get; set; }
        public string Bidding_File_Status { get; set; }
        public string CoC { get; set; }
        public string VBEZ1 { get; set; }
        public string VBEZ1_Name { get; set; }
        /// <summary>
        /// Each VBEZ slot has its own nullable ratio, and nothing here checks the three ratios
        /// against each other, so VBEZ1_Ratio = 0.6 with the others null is accepted.
        /// </summary>
        public decimal? VBEZ1_Ratio { get; set; }
        public string VBEZ2 { get; set; }
        public string VBEZ2_Name { get; set; }
        public decimal? VBEZ2_Ratio { get; set; }
        public string VBEZ3 { get; set; }
        public string VBEZ3_Name { get; set; }
        public decimal? VBEZ3_Ratio { get; set; }
        public int? Created_By { get; set; }
        public DateTime? Created_On { get; set; }
        public int? Update_By { get; set; }
        public DateTime? Update_On { get; set; }
        public string tag { get; set; }
    }
}
