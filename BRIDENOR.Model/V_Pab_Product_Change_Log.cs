/*
 * Holds one change entry for a product line as plain properties. The change time is kept twice, as
 * a nullable DateTime in Modify_Date and as text in Modify_DateTime, and nothing here keeps the
 * two in agreement.
 */
using System.ComponentModel.DataAnnotations;
namespace BRIDENOR.Model
{
    public class V_Pab_Product_Change_Log
    {
        public string User_Name_CN { get; set; }
        public string User_Name_EN { get; set; }
        public int ID { get; set; }
        public System.Guid? FORMID { get; set; }
        public string Mlfb { get; set; }
        public int? Sort_No { get; set; }
        public string Operate { get; set; }
        public string Modify_BY { get; set; }
        public System.DateTime? Modify_Date { get; set; }
        public string Amendments { get; set; }
        public string Modify_DateTime { get; set; }
    }
}
