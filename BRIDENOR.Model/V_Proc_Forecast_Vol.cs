/*
 * Holds one forecast row with fifteen decimal? value slots, P1 to P15, and fifteen matching
 * decimal? quantity slots, QtyP1 to QtyP15, beside the identifying fields, all as plain
 * properties. Unlike V_Proc_Forecast_Qty, its slots and Net_Price are nullable.
 */
using System.ComponentModel.DataAnnotations;
namespace BRIDENOR.Model
{
    public class V_Proc_Forecast_Vol
    {
        public int? ID { get; set; }
        public System.Guid FORMID { get; set; }
        public int? Fiscal_Year { get; set; }
        public string Offer_NO { get; set; }
        public string MLFB { get; set; }
        public int Qty { get; set; }
        public decimal? Net_Price { get; set; }
        public int OrderQtyBy { get; set; }
        /// <summary>
        /// In C#, adding a null decimal? yields null: with P1 = 2.5 and P2 = null, P1 + P2 is null,
        /// not 2.5, so a total over these slots needs GetValueOrDefault or ?? 0.
        /// </summary>
        public decimal? P1 { get; set; }
        public decimal? P2 { get; set; }
        public decimal? P3 { get; set; }
        public decimal? P4 { get; set; }
        public decimal? P5 { get; set; }
        public decimal? P6 { get; set; }
        public decimal? P7 { get; set; }
        public decimal? P8 { get; set; }
        public decimal? P9 { get; set; }
        public decimal? P10 { get; set; }
        public decimal? P11 { get; set; }
        public decimal? P12 { get; set; }
        public decimal? P13 { get; set; }
        public decimal? P14 { get; set; }
        public decimal? P15 { get; set; }
        /// <summary>
        /// No QtyPn is derived from Pn or from Net_Price here; each is stored as set.
        /// </summary>
        public decimal? QtyP1 { get; set; }
        public decimal? QtyP2 { get; set; }
        public decimal? QtyP3 { get; set; }
        public decimal? QtyP4 { get; set; }
        public decimal? QtyP5 { get; set; }
        public decimal? QtyP6 { get; set; }
        public decimal? QtyP7 { get; set; }
        public decimal? QtyP8 { get; set; }
        public decimal? QtyP9 { get; set; }
        public decimal? QtyP10 { get; set; }
        public decimal? QtyP11 { get; set; }
        public decimal? QtyP12 { get; set; }
        public decimal? QtyP13 { get; set; }
        public decimal? QtyP14 { get; set; }
        public decimal? QtyP15 { get; set; }
    }
}
