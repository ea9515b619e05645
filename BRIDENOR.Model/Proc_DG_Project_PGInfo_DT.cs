/*
 * Plain holder of three PG strings plus a nullable count and decimal volume, tied to a form by a
 * non-nullable FORMID.
 */
using System;

namespace BRIDENOR.Model
{
    public partial class Proc_DG_Project_PGInfo_DT
    {
        public int ID { get; set; }
        public Guid FORMID { get; set; }
        public string PG0 { get; set; }
        public string PG1 { get; set; }
        public string PG2 { get; set; }
        public int? Qty { get; set; }
        public decimal? Volume { get; set; }
    }
}
