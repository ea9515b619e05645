/*
 * Carries one OEM customer record as settable properties with no behavior. It groups naming,
 * location, tax and SAP identifiers, classification codes, responsible sales and support IDs,
 * status strings, and creation, update and deletion audit fields. Most values are strings.
 */
using System;

namespace BRIDENOR.Model
{
    public class OEM
    {
        public string Pkey { get; set; }

        public string Code { get; set; }

        public string ShortName { get; set; }

        public string Name { get; set; }

        public string EnName { get; set; }

        public string ProvinceCode { get; set; }

        public string CityCode { get; set; }

        public string Address { get; set; }

        public string GroupCompany { get; set; }

        public string USCCode { get; set; }

        public string SAPNo { get; set; }

        public string BranchID { get; set; }

        public string CompanyPropertyCode { get; set; }

        public string CustomerTypeCode { get; set; }

        public string FocusLevelCode { get; set; }

        public string RegionCode { get; set; }

        public string OfficeCode { get; set; }

        public string DutySalerID { get; set; }

        public string VBEZCode { get; set; }

        public string SalePropertyCode { get; set; }

        public string SupportID { get; set; }

        public string Attachs { get; set; }

        public string Status { get; set; }

        public string RecordStatus { get; set; }

        public string Creator { get; set; }

        public string CreatorUserName { get; set; }

        /// <summary>
        /// The three audit dates are nullable, so an unset date stays null rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? CreateDate { get; set; }

        public DateTime? UpdateDate { get; set; }

        public string DeleteUser { get; set; }

        public DateTime? DeleteDate { get; set; }

        public string PlanID { get; set; }

        /// <summary>
        /// AutoID is a non-nullable int and reads 0 until assigned, while Pkey is a string and
        /// defaults to null.
        /// </summary>
        public int AutoID { get; set; }

        public string KeyOEMCustomer { get; set; }

        public string DisID { get; set; }
    }
}
