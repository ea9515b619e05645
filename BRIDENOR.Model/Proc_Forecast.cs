/*
 * Holds one forecast line: an offer number, an MLFB string, a required quantity, fifteen nullable
 * P slots, a net price, a fiscal year and audit fields. No totals are computed here.
 */
using System;

namespace BRIDENOR.Model
{
    public partial class Proc_Forecast
    {
        public int ID { get; set; }
        public Guid FORMID { get; set; }
        public string Offer_NO { get; set; }
        public string MLFB { get; set; }
        /// <summary>
        /// Qty is non-nullable, so it reads 0 when unset.
        /// </summary>
        public int Qty { get; set; }
        /// <summary>
        /// Each of P1 to P15 may be null, and C# lifted addition makes a sum null. With P1 = 3 and
        /// P2 = null, P1 + P2 is null, while P1.GetValueOrDefault() + P2.GetValueOrDefault() is 3.
        /// </summary>
        public int? P1 { get; set; }
        public int? P2 { get; set; }
        public int? P3 { get; set; }
        public int? P4 { get; set; }
        public int? P5 { get; set; }
        public int? P6 { get; set; }
        public int? P7 { get; set; }
        public int? P8 { get; set; }
        public int? P9 { get; set; }
        public int? P10 { get; set; }
        public int? P11 { get; set; }
        public int? P12 { get; set; }
        public int? P13 { get; set; }
        public int? P14 { get; set; }
        public int? P15 { get; set; }
        public decimal? Net_Price { get; set; }
        /// <summary>
        /// Fiscal_Year is a string, not a number.
        /// </summary>
        public string Fiscal_Year { get; set; }
        public int? Created_By { get; set; }
        public DateTime? Created_On { get; set; }
        public int? Update_By { get; set; }
        public DateTime? Update_On { get; set; }
    }
}
