/*
 * Carries one distributor as settable properties: an integer ID, a number, Chinese and English
 * names, contact details, a sales login, city name and code, and main office name and ID, the last
 * held as a string.
 */
namespace BRIDENOR.Model
{
    public class DG_Base_Distributor
    {
        public int ID { get; set; }
        public string DistributorNo { get; set; }
        public string DistributorNameCN { get; set; }
        public string DistributorNameEN { get; set; }
        public string Address { get; set; }
        public string ContactPersonName { get; set; }
        public string Telephone { get; set; }
        public string Email { get; set; }
        public string SalesLoginID { get; set; }
        public string City_Name { get; set; }
        public string City_Code { get; set; }
        public string Main_Office_Name { get; set; }
        public string Main_Office_ID { get; set; }
    }
}
