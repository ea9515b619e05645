/*
 * Holds one comment record as plain auto-properties with no behaviour. Its identifiers, file
 * reference and audit fields are nullable, so an unset value stays null rather than taking a
 * default. The text, invitation, view and role fields are plain strings.
 */
using System;

namespace BRIDENOR.Model
{
    public partial class Proc_Comments
    {
        public int Id { get; set; }
        public Guid? Formid { get; set; }
        public string Content { get; set; }
        public string Remark { get; set; }
        public Guid? File_Id { get; set; }
        public string File_Name { get; set; }
        public string Invited { get; set; }
        public string Invited_By { get; set; }
        public string View_List { get; set; }
        public int? Created_By { get; set; }
        public DateTime? Created_On { get; set; }
        public int? Update_By { get; set; }
        public DateTime? Update_On { get; set; }
        public string Created_Role { get; set; }
        public string SPR_Type { get; set; }
    }
}
