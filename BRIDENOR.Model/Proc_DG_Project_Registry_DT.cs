/*
 * Plain log entry holding operation text, the inserting name and role, creator and time, linked by
 * a nullable FORMID, unlike the registry's non-nullable one.
 */
using System;

namespace BRIDENOR.Model
{
    public partial class Proc_DG_Project_Registry_DT
    {
        public int ID { get; set; }
        public string Operation_Content { get; set; }
        public string Insert_Name { get; set; }
        public string Insert_Role { get; set; }
        public string Created_By { get; set; }
        public DateTime? Created_Date { get; set; }
        public Guid? FORMID { get; set; }
    }
}
