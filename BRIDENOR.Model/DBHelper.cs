/*
 * Defines plain data shapes with no logic beyond one computed value: a stored file record, a
 * country dictionary entry, and paging state whose page count is derived from the record count and
 * the page size.
 */
using System;

namespace BRIDENOR.Model
{
    public class FS_FileManager
    {
        public Guid File_Id { get; set; }

        public string File_Name { get; set; }

        public string File_Type { get; set; }

        public int? File_Size { get; set; }

        public string File_Path { get; set; }

        public int? Is_Active { get; set; }

        public int? Created_By { get; set; }

        public string Created_Name { get; set; }

        public DateTime? Created_On { get; set; }

        public string EXT1 { get; set; }

        public string EXT2 { get; set; }

        public string EXT3 { get; set; }

        public string EXT4 { get; set; }

        public string EXT5 { get; set; }
    }



    public class dic_country
    {
        public string cy_code { get; set; }

        public string cy_name { get; set; }

        public string cy_enus { get; set; }

        public string cy_continent { get; set; }
    }

    public class Pagination
    {
        public int rows { get; set; }

        public int page { get; set; }

        public string sidx { get; set; }

        public string sord { get; set; }

        public int records { get; set; }

        /// <summary>
        /// Rounds records divided by rows upward: 25 records at 10 rows gives 25 / 10 = 2 with
        /// remainder 5, so 3 pages, while 20 records gives exactly 2. Zero or negative records
        /// returns 0 without reading rows; otherwise rows must be nonzero.
        /// </summary>
        public int total
        {
            get
            {
                if (records > 0)
                {
                    if (records % rows != 0)
                    {
                        return records / rows + 1;
                    }

                    return records / rows;
                }

                return 0;
            }
        }
    }
}
