/*
 * Looks up pricing data for a customer: discount rates from Interface_Discount, the current public
 * rule, the customer's PG and level details, which discount condition applies, and system
 * parameters. Customer queries take a login name and use the text before the first '-' as the SAP
 * customer number, so "12345-x" gives "12345". Discount keys join their parts with '+', and
 * GetDiscount and GetPriceLevel both pad the customer number to 10 digits with leading zeros.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using MyLib;
using MyLib.Data;
using BRIDENOR.DALFactory;
using BRIDENOR.IDAL;
using System.Data.SqlClient;
using System.Linq.Expressions;

namespace BRIDENOR.Common
{
    public class SPRClass
    {
        /// <summary>
        /// 获取折扣
        /// </summary>
        /// <param name="custno"></param>
        /// <param name="custpg"></param>
        /// <param name="mpg"></param>
        /// <param name="marketfacingno"></param>
        /// <returns></returns>
        public  string GetDiscount(string custno, string custpg, string mpg,string marketfacingno)
        {
                //判断货架类别折扣是否存在

                //取货架类别折扣
                //判断MPG折扣是否存在
                //取MPG折扣
                //判断customer PG折扣是否存在

                //取customer PG折扣
            string rate = "0";
            // Conditions are tried from most to least specific: A005 keyed by customer and market
            // facing, then A030 by customer and MPG, then A031 by customer PG and MPG. The next
            // condition is tried only when the last result is "0" or empty. For custno "12345" and
            // MPG "M1", the A030 key is 0000012345+M1.
            StringBuilder strSql = new StringBuilder();
            

                strSql.AppendFormat(" select rate from [Interface_Discount] where condt='{0}' and varkey=@varkey ", "A005");
                rate = ConvertUtil.ToString(DataAccess.Instance("BizDB").ExecuteScalar(strSql.ToString(), new object[] { new SqlParameter("@varkey", custno.PadLeft(10, '0') + "+" + marketfacingno) }));
                strSql.Clear();
                if (rate == "0" || rate == "")
                {
                    strSql.AppendFormat(" select rate from [Interface_Discount] where condt='{0}' and varkey=@varkey ", "A030");
                    rate = ConvertUtil.ToString(DataAccess.Instance("BizDB").ExecuteScalar(strSql.ToString(), new object[] { new SqlParameter("@varkey", custno.PadLeft(10, '0') + "+" + mpg) }));
                    strSql.Clear();
                    if (rate == "0" || rate == "")
                    {
                        strSql.AppendFormat(" select rate from [Interface_Discount] where condt='{0}' and varkey=@varkey ", "A031");
                        rate = ConvertUtil.ToString(DataAccess.Instance("BizDB").ExecuteScalar(strSql.ToString(), new object[] { new SqlParameter("@varkey", custpg + "+" + mpg) }));
                        strSql.Clear();
                    }
                }

            // A rate containing '-' is turned into a price factor. Assuming "-15" converts to 15
            // once the dash is blanked, it becomes (100 - 15) / 100 and is returned as "0.85".
            // Other rates are returned unchanged.
            if (rate.Contains("-"))
            {
              rate =((100- ConvertUtil.ToDecimal(rate.Replace('-', ' ')))/100).ToString("f");
            }
            return rate;
        }


        public DataTable GetPubliRule()
        {
            // Picks the newest rule by id among those whose EffectDate is today or earlier. Style
            // 23 renders yyyy-mm-dd, so the text comparison follows calendar order and ignores the
            // time of day.
            return DataAccess.Instance("BizDB").ExecuteDataTable(" select top 1 * from base_publicrulespr where convert(nvarchar,getdate(),23) >=convert(nvarchar,EffectDate,23) order by id desc ");
        }

        public DataTable GetCustomerPgInfo(string loginname)
        {
            // The left join keeps the customer row when its PG has no Base_PGLevel entry, leaving
            // the level columns null.
            string sql = @"select a.CustomerSAPNO,b.PG,b.Portfolio,b.LevelInfo,b.LevelCode from  Base_CustomerPG a
left join Base_PGLevel b on a.pg=b.pg
where a.CustomerSAPNO=@CustomerSAPNO";
            return DataAccess.Instance("BizDB").ExecuteDataTable(sql, new object[] { new SqlParameter("@CustomerSAPNO", loginname.Split('-')[0]) });
        }

        /// <summary>
        /// Like the two methods below, returns the first row's value of one joined column for the
        /// customer.
        /// </summary>
        public string GetCustomerLevel(string loginname)
        {
            string sql = @"select b.LevelInfo from  Base_CustomerPG a
left join Base_PGLevel b on a.pg=b.pg
where a.CustomerSAPNO=@CustomerSAPNO";
            return ConvertUtil.ToString(DataAccess.Instance("BizDB").ExecuteScalar(sql, new object[] { new SqlParameter("@CustomerSAPNO", loginname.Split('-')[0]) }));
        }

        public string GetCustomerPortfolio(string loginname)
        {
            string sql = @"select b.Portfolio from  Base_CustomerPG a
left join Base_PGLevel b on a.pg=b.pg
where a.CustomerSAPNO=@CustomerSAPNO";
            return ConvertUtil.ToString(DataAccess.Instance("BizDB").ExecuteScalar(sql, new object[] { new SqlParameter("@CustomerSAPNO", loginname.Split('-')[0]) }));
        }

        public string GetCustomerLevelCode(string loginname)
        {
            string sql = @"select b.LevelCode from  Base_CustomerPG a
left join Base_PGLevel b on a.pg=b.pg
where a.CustomerSAPNO=@CustomerSAPNO";
            return ConvertUtil.ToString(DataAccess.Instance("BizDB").ExecuteScalar(sql, new object[] { new SqlParameter("@CustomerSAPNO", loginname.Split('-')[0]) }));
        }

        //获得客户的Price Level的方法
        public string GetPriceLevel(string loginname,ref string custno,ref string pg)
        {
            // Returns "A030" when a customer-level discount exists, otherwise "A031" for a
            // PG-level one, otherwise "". custno and pg are set from the first Base_CustomerPG row
            // and stay untouched when the customer is not found.
            string sql = "select CustomerSAPNO,PG from Base_CustomerPG where CustomerSAPNO=@CustomerSAPNO";
            DataTable dttemp = DataAccess.Instance("BizDB").ExecuteDataTable(sql, new object[] { new SqlParameter("@CustomerSAPNO", loginname.Split('-')[0]) });
            if (dttemp.Rows.Count > 0)
            {
                pg = dttemp.Rows[0]["PG"].ToString();
                custno = dttemp.Rows[0]["CustomerSAPNO"].ToString().PadLeft(10, '0');
                string sqlwhere = "";
                // Produces a quoted, comma-separated list of every MPG in BASE_MPGPG, such as
                // 'M1','M2', for the in clause below. Substring from Len-1 for 2 characters tests
                // the key's last two characters.
                string mpg = ConvertUtil.ToString(DataAccess.Instance("BizDB").ExecuteScalar("SELECT STUFF((SELECT ','''+MPG+'''' FROM  [BASE_MPGPG]  for xml path('')),1,1,'')"));
                if (mpg != "")
                {
                    sqlwhere = string.Format("select top 1 condt from Interface_Discount where condt='A030' and varkey like @custno + '%' and Substring(varkey,Len(varkey)-1,2) in ({0}) ", mpg);
                }
                else
                {
                    sqlwhere = "select top 1 condt from Interface_Discount where condt='A030' and varkey like @custno + '%'";
                }

                if (DataAccess.Instance("BizDB").ExecuteDataTable(sqlwhere, new object[] { new SqlParameter("@custno", custno) }).Rows.Count > 0)
                {
                    return "A030";
                }
                else
                {
                    string sqlPgwhere = "select top 1 condt from Interface_Discount where condt='A031' and varkey like @pg + '%'";

                    if (DataAccess.Instance("BizDB").ExecuteDataTable(sqlPgwhere, new object[] { new SqlParameter("@pg", pg) }).Rows.Count > 0)
                    {
                        return "A031";
                    }
                    else
                    {
                        return "";
                    }

                }
            }
            
            return "";
        }

        public string GetSysParameterValue(string paraName)
        {
            var tmpModel=db.Base_Sys_ParameterDAL.FindEntityByNoTracking(u=>u.Para_Name==paraName);
            if (tmpModel != null)
            {
                return tmpModel.Para_Value;
            }
            return "";
        
        }
        /// <summary>
        /// Created with each SPRClass instance and used here only by GetSysParameterValue, which
        /// returns "" when no parameter matches.
        /// </summary>
        DbSession db = new DbSession();

    }
}
