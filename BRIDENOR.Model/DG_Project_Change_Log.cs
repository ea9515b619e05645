/*
 * Records one edit to a project as text: who changed which element, when, and the original and new
 * data.
 */
using System;

namespace BRIDENOR.Model
{
    public  class DG_Project_Change_Log
    {
		
		public int ID { get; set; }
		
		public string Project_NO { get; set; }
		
		public string Modify_BY { get; set; }
		
		public DateTime Modify_Date { get; set; }
		
		public string Modify_Element { get; set; }
		
		public string Original_Data { get; set; }
		
		public string New_Data { get; set; }
		
    }
}
