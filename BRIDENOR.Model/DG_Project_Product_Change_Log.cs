/*
 * Records one product change on a project: who made it, when, and the original and new product
 * with their quantities. The quantities are nullable, but the date is not and reads as
 * DateTime.MinValue if never set.
 */
using System;

namespace BRIDENOR.Model
{
    public class DG_Project_Product_Change_Log
    {

        public int ID { get; set; }

        public string Project_NO { get; set; }

        public string Modify_BY { get; set; }

        public DateTime Modify_Date { get; set; }

        public string Original_Product { get; set; }

        public int? Original_Qty { get; set; }

        public string New_Product { get; set; }

        public int? New_Qty { get; set; }
    }
}
