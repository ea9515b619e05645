/*
 * Plain holder whose location and organisation fields come as paired name and code or ID strings.
 * Each setter is independent, so setting one half of a pair leaves its partner unchanged.
 */
using System;

namespace BRIDENOR.Model
{
    public partial class Proc_DG_Project_EPCInfo_DT
    {
        public int ID { get; set; }
        public Guid FORMID { get; set; }
        public string EPCNameCN { get; set; }
        public string EPCNameEN { get; set; }
        public string EPCAddress { get; set; }
        public string Province_Name { get; set; }
        public string Province_Code { get; set; }
        public string City_Name { get; set; }
        public string City_Code { get; set; }
        public string Main_Office_Name { get; set; }
        public string Main_Office_ID { get; set; }
        public string Region_Name { get; set; }
        public string Region_ID { get; set; }

        /// <summary>
        /// Nullable, so null is a third state besides true and false.
        /// </summary>
        public bool? IsDefault { get; set; }
    }
}
