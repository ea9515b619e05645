/*
 * Wraps MyLib.DataAccess so callers can run SQL text against the "BizDB"/"Bizdb" connection, or
 * another named connection through the datasource overloads, and get back row counts, tables,
 * datasets, lists or scalar text. Alongside these pass-throughs it builds SQL strings: server-side
 * ROW_NUMBER paging, INSERT and UPDATE statements from a Hashtable, and a column/table/where
 * select. GetPagedTable pages a DataTable that is already in memory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Data.SqlClient;
using BRIDENOR.IDAL;
using BRIDENOR.EFDAL;
using BRIDENOR.DALFactory;
using System.Data;
using BRIDENOR.Model;
using MyLib;
using MyLib.Data;

namespace BRIDENOR.Common
{
    public class PublicClass
    {
        public int ExecuteNonQuery(string sql)
        {
            return MyLib.DataAccess.Instance("Bizdb").ExecuteNonQuery(sql);
        }

        public int ExecuteNonQuery(string sql, SqlParameter[] objects)
        {
            return MyLib.DataAccess.Instance("Bizdb").ExecuteNonQuery(sql, objects);
        }
        
        /// <summary>
        /// A call with only sql binds to the one-argument overload above, because C# prefers a
        /// candidate that needs no default argument; this overload is reached only when datasource
        /// is passed, and an empty value still means "BizDB".
        /// </summary>
        public int ExecuteNonQuery(string sql, string datasource="")
        {
            if (string.IsNullOrEmpty(datasource))
            {
                return MyLib.DataAccess.Instance("BizDB").ExecuteNonQuery(sql);
            }
            else
            {
                return MyLib.DataAccess.Instance(datasource).ExecuteNonQuery(sql);
            }
        }

        public DataTable ExecuteDataTable(string sql)
        {
            return MyLib.DataAccess.Instance("BizDB").ExecuteDataTable(sql);
        }

        public DataSet ExecuteDataSet(string sql)
        {
            return MyLib.DataAccess.Instance("BizDB").ExecuteDataSet(sql);
        }

        public DataSet ExecuteDataSet(string sql,params SqlParameter[] objects)
        {
            return MyLib.DataAccess.Instance("BizDB").ExecuteDataSet(sql, objects);
        }

        public DataTable ExecuteDataTable(string sql, params SqlParameter[] objects)
        {
            return MyLib.DataAccess.Instance("BizDB").ExecuteDataTable(sql, objects);
        }
        /// <summary>
        /// Builds its own DataAccess so the command timeout can be set; any timeout under 30
        /// seconds becomes 180, so 10 gives 180 while 60 stays 60.
        /// </summary>
        public DataTable ExecuteDataTable(string sql, int commandTimeout, params SqlParameter[] objects)
        { 
            DataAccess da = new DataAccess("BizDB");
            System.Data.Common.DbCommand c = da.CreateCommand(sql, CommandType.Text, objects);
            if (commandTimeout < 30)
            {
                commandTimeout = 180;
            }
            c.CommandTimeout = commandTimeout;
            return da.ExecuteDataTable(c);
        }

        /// <summary>
        /// strOrder must be a complete order by clause because it is placed inside over(). strGroup
        /// adds partition by, which restarts numbering in each group, so the page range selects
        /// from every group. Page 3 with size 20 keeps rows 41 to 60. pageInfo.totalnum is set from
        /// a count over the unpaged query, and both queries use the same parameters.
        /// </summary>
        public DataTable ExecuteSkipDataTable(string strSql, string strOrder, PageInfo pageInfo, string strGroup = "", params SqlParameter[] objects)
        {
            int page = pageInfo.pageNum;
            int pagesize = pageInfo.pageSize;
            string partition = strGroup == "" ? " " : " partition by " + strGroup + " ";
            string order = " " + strOrder;
            string strfenye = "with t as (select ROW_NUMBER() over(" + partition + order + ") EM_ROW_NUMBER,* from ("+strSql +") a) select * from t where EM_ROW_NUMBER between "+(((page-1) * pagesize)+1).ToString()+" and "+(page * pagesize).ToString();
            string strcount = " select count(1) from (" + strSql +") a ";
            pageInfo.totalnum= Convert.ToInt32(DataAccess.Instance("BizDB").ExecuteScalar(strcount, objects));
            return DataAccess.Instance("BizDB").ExecuteDataTable(strfenye, objects);
        }

        public DataTable ExecuteDataTable(string sql, string datasource = "")
        {
            if (string.IsNullOrEmpty(datasource))
            {
                return MyLib.DataAccess.Instance("BizDB").ExecuteDataTable(sql);
            }
            else
            {
                return MyLib.DataAccess.Instance(datasource).ExecuteDataTable(sql);
            }
        }
        public List<T> ExecuteList<T>(string sql)
        {
            return DataAccess.Instance("Bizdb").ExecuteList<T>(sql);
        }

        public string ExecuteScalar(string sql)
        {
            return ConvertUtil.ToString(MyLib.DataAccess.Instance("Bizdb").ExecuteScalar(sql));
        }
        
        public string ExecuteScalar(string sql, string datasource = "")
        {
            if (string.IsNullOrEmpty(datasource))
            {
                return ConvertUtil.ToString(MyLib.DataAccess.Instance("BizDB").ExecuteScalar(sql));
            }
            else
            {
                return ConvertUtil.ToString(MyLib.DataAccess.Instance(datasource).ExecuteScalar(sql));
            }
        }

        public string ExecuteScalar(string sql,params SqlParameter[] objects)
        {
            return ConvertUtil.ToString(MyLib.DataAccess.Instance("BizDB").ExecuteScalar(sql,objects));
        }

        /// <summary>
        /// where is appended verbatim, so it must include the where keyword if filtering is wanted.
        /// </summary>
        public DataTable GetDateTable(string cells, string tablename, string where)
        {
            string sql = "select " + cells + " from " + tablename + " " + where;
            return DataAccess.Instance("BizDB").ExecuteDataTable(sql);
        }

        /// <summary>
        /// Builds one insert statement with every value as an N'' literal and its single quotes
        /// doubled, so Name = O'Neil gives insert into T(Name) values (N'O''Neil') ;. The column
        /// and value lists come from the same enumeration, so they stay aligned. An empty Hashtable
        /// returns "", and a null value throws on ToString.
        /// </summary>
        public string InsertSqlString(string tablename, Hashtable cols)
        {
            int m = 0;
            if (cols.Count <= 0) return "";
            string strcells = "(";
            string strcolumns = " values (";
            foreach (DictionaryEntry hte in cols)
            {
                if (m != 0)
                {
                    strcells = strcells + ",";
                    strcolumns = strcolumns + ",";
                }
                strcells = strcells + hte.Key.ToString();
                strcolumns = strcolumns + "N'" + hte.Value.ToString().Replace("'", "''")  + "'";
                m = m + 1;
            }
            strcells = strcells + ")";
            strcolumns = strcolumns + ")";
            return "insert into " + tablename + strcells + strcolumns + " ;  ";
        }

        /// <summary>
        /// Uses the same literal rules as InsertSqlString; where is appended as given and must
        /// carry its own where keyword, and an empty Hashtable returns "".
        /// </summary>
        public string UpdateSqlSplice(string tablename, Hashtable ht, string where)
        {
            int m = 0;
            if (ht.Count <= 0) return "";
            string sqlupdate = " ";
            foreach (DictionaryEntry hte in ht)
            {
                if (m != 0)
                {
                    sqlupdate = sqlupdate + ",";
                }
                sqlupdate = sqlupdate + hte.Key.ToString();
                sqlupdate = sqlupdate + "=";
                sqlupdate = sqlupdate + "N'" + hte.Value.ToString().Replace("'", "''") + "'";
                m = m + 1;
            }
            sqlupdate = sqlupdate + " ";
            return "update " + tablename + " set " + sqlupdate + where + " ;  ";
        }

        /// <summary>
        /// pageIndex 0 returns the source table itself; otherwise rows are copied into an empty
        /// clone. With 45 rows and pageSize 20, page 3 gives rowbegin 40 and rowend 60, which is
        /// clamped to 45, so rows 40 to 44 are copied. Page 4 starts at 60 and returns an empty
        /// table.
        /// </summary>
        public DataTable GetPagedTable(DataTable dt, int pageIndex, int pageSize)
        {
            if (pageIndex == 0)
                return dt;

            DataTable newdt = dt.Copy();
            newdt.Clear();

            int rowbegin = (pageIndex - 1) * pageSize;
            int rowend = pageIndex * pageSize;

            if (rowbegin >= dt.Rows.Count)
                return newdt;

            if (rowend > dt.Rows.Count)
                rowend = dt.Rows.Count;

            for (int i = rowbegin; i <= rowend - 1; i++)
            {
                DataRow newdr = newdt.NewRow();
                DataRow dr = dt.Rows[i];
                foreach (DataColumn column in dt.Columns)
                {
                    newdr[column.ColumnName] = dr[column.ColumnName];
                }
                newdt.Rows.Add(newdr);
            }

            return newdt;
        }

        /// <summary>
        /// An empty value or "All" on either side counts as overlapping. Otherwise both comma lists
        /// are compared as exact strings with no trimming, so "A, B" and "B" share nothing.
        /// </summary>
        private bool IsDuplicate(string existingValue, string newValue)
        {
            if (existingValue == "All" || string.IsNullOrEmpty(existingValue) ||
                newValue == "All" || string.IsNullOrEmpty(newValue))
            {
                return true; // Covers all cases
            }

            var existingSet = existingValue.Split(',');
            var newSet = newValue.Split(',');

            // Check for intersection
            return existingSet.Intersect(newSet).Count() > 0;
        }
    }
}
