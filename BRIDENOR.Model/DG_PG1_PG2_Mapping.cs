/*
 * Holds one row pairing PG1 with PG2, plus a PG0 value.
 */
namespace BRIDENOR.Model
{
    /// <summary>
    /// PG1与PG2对应表
    /// </summary>
    public class DG_PG1_PG2_Mapping
    {
        public int ID { get; set; }
        public string PG1 { get; set; }
        public string PG2 { get; set; }
        public string PG0 { get; set; }
    }
}
