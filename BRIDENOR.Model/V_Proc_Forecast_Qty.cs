/*
 * Holds one forecast row with fifteen numbered integer slots, P1 to P15, beside quantity, net
 * price and identifying fields, all as plain properties with no logic.
 */
using System.ComponentModel.DataAnnotations;
namespace BRIDENOR.Model
{
    public class V_Proc_Forecast_Qty
    {
        /// <summary>
        /// ID is the only nullable member. The fifteen slots, Qty and Net_Price are non-nullable,
        /// so unset ones read 0, and a total over P1 to P15 never meets a null.
        /// </summary>
        public int? ID { get; set; }
        public System.Guid FORMID { get; set; }
        public int? Fiscal_Year { get; set; }
        public string Offer_NO { get; set; }
        public string MLFB { get; set; }
        public int Qty { get; set; }
        public decimal Net_Price { get; set; }
        public int OrderQtyBy { get; set; }
        public int P1 { get; set; }
        public int P2 { get; set; }
        public int P3 { get; set; }
        public int P4 { get; set; }
        public int P5 { get; set; }
        public int P6 { get; set; }
        public int P7 { get; set; }
        public int P8 { get; set; }
        public int P9 { get; set; }
        public int P10 { get; set; }
        public int P11 { get; set; }
        public int P12 { get; set; }
        public int P13 { get; set; }
        public int P14 { get; set; }
        public int P15 { get; set; }
    }
}
