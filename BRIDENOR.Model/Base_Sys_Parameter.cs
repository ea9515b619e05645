namespace BRIDENOR.Model
{
    /// <summary>
    /// System setting: a value looked up by its unique name.
    /// </summary>
    public class Base_Sys_Parameter
    {
        public string Para_Name { get; set; }
        public string Para_Value { get; set; }
    }
}
