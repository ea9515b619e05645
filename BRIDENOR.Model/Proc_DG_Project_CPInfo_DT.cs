/*
 * Plain holder of four strings, tied to a form by a non-nullable FORMID Guid and numbered by an
 * int ID.
 */
using System;

namespace BRIDENOR.Model
{
    public partial class Proc_DG_Project_CPInfo_DT
    {
        public int ID { get; set; }
        public Guid FORMID { get; set; }
        public string CPNameCN { get; set; }
        public string CPNameEN { get; set; }
        public string CPAddress { get; set; }
        public string CPCode { get; set; }
    }
}
