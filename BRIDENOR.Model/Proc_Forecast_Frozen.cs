/*
 * Holds one frozen forecast row: an offer and MLFB, three quantities, a month, a fiscal year, a
 * net price and audit fields.
 */
using System;

namespace BRIDENOR.Model
{
    public partial class Proc_Forecast_Frozen
    {
        public int ID { get; set; }
        public Guid FORMID { get; set; }
        public string Offer_NO { get; set; }
        public string MLFB { get; set; }
        /// <summary>
        /// Forecast_CM_Qty is a plain int, reading 0 when unset, while the NM and ANM quantities
        /// are nullable.
        /// </summary>
        public int Forecast_CM_Qty { get; set; }
        public int? Forecast_NM_Qty { get; set; }
        public int? Forecast_ANM_Qty { get; set; }
        /// <summary>
        /// Month is a plain int, so 0 is its unset value.
        /// </summary>
        public int Month { get; set; }
        public string Fiscal_Year { get; set; }
        public int? Created_By { get; set; }
        public DateTime? Created_On { get; set; }
        public int? Update_By { get; set; }
        public DateTime? Update_On { get; set; }
        public decimal? Net_Price { get; set; }
    }
}
