/*
 * Names the two kinds of save: inserting new data or updating existing data.
 */
using System.Data.SqlClient;
using BRIDENOR.Model;

namespace BRIDENOR.Common
{
    public enum SaveDataOperation
    {
        Insert,
        Update,
    }
}
