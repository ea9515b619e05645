/*
 * Holds one project change entry: who changed it, when, which element, and the old and new values
 * as text. Every value-type member is non-nullable, so an unset Modify_Date reads
 * DateTime.MinValue.
 */
using System.ComponentModel.DataAnnotations;
namespace BRIDENOR.Model
{
    public class V_Project_Change_Log
    {
        public string User_Name_CN { get; set; }
        public string User_Name_EN { get; set; }
        public int ID { get; set; }
        public int Project_NO { get; set; }
        public int Modify_BY { get; set; }
        public System.DateTime Modify_Date { get; set; }
        public string Modify_Element { get; set; }
        public string Original_Data { get; set; }
        public string New_Data { get; set; }
    }
}
