/*
 * Obtains the next serial number from the sp_GetID stored procedure, passing a name, three
 * prefixes and a length, and reads the result from an output parameter.
 */
using System;
using System.Transactions;
using System.Data.SqlClient;
using BRIDENOR.IDAL;
using BRIDENOR.EFDAL;
using BRIDENOR.DALFactory;
using System.Data;
using BRIDENOR.Model;
using MyLib;

namespace BRIDENOR.Common
{
    /// <summary>
    /// 取得系列号
    /// </summary>
    public class SerialNoLogic
    {
        private PublicClass pc = new PublicClass();
        public string Getnumcode(string sGDNumber, string Prefix1, string Prefix2, string Prefix3, int count)
        {
            string sql = "exec sp_GetID @cGDName,@cPrefix1,@cPrefix2,@cPrefix3,@iGDLen,@cSerialNumber output";
            SqlParameter[] parameters = new SqlParameter[]{
                     new SqlParameter("@cGDName",SqlDbType.NVarChar,50)
                    ,new SqlParameter("@cPrefix1",SqlDbType.NVarChar,10)
                    ,new SqlParameter("@cPrefix2",SqlDbType.NVarChar,10)
                    ,new SqlParameter("@cPrefix3",SqlDbType.NVarChar,10)
                    ,new SqlParameter("@iGDLen",SqlDbType.Int,4)
                    ,new SqlParameter("@cSerialNumber",SqlDbType.NVarChar,50)
            };
            // Each prefix goes through getPrefix first, so date tokens are replaced with the
            // current date before the procedure sees them.
            parameters[0].Value = sGDNumber;
            parameters[1].Value = getPrefix(Prefix1);
            parameters[2].Value = getPrefix(Prefix2);
            parameters[3].Value = getPrefix(Prefix3);
            parameters[4].Value = count;
            parameters[5].Direction = ParameterDirection.Output;
            IBaseDal<SerialNumber> dal = new SerialNumberDAL();
            
            // Only a return value of exactly 1 yields the output value; any other result gives "".
            if (dal.ExecuteSqlCommand(sql, parameters) == 1)
            {
                return parameters[5].Value.ToString();
            }

            return "";
        }

        /// <summary>
        /// 年 gives the four-digit year, 月 the unpadded month (3 stays "3"), 日 the two-digit day, 年月
        /// the year plus a two-digit month, and 年月日 the year, month and day with padding. Anything
        /// else, including null or empty, passes through unchanged.
        /// </summary>
        private string getPrefix(string prefix)
        {
            string temp = "";
            switch (prefix)
          {
              case "年":
                  temp=DateTime.Now.Year.ToString();
                  break;
              case "月":
                  temp = DateTime.Now.Month.ToString();
                  break;
              case "日":
                  temp = DateTime.Now.Day.ToString().PadLeft(2, '0');
                  break;
              case "年月":
                  temp = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString().PadLeft(2, '0');
                  break;
              case "年月日":
                  temp = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0');
                  break;
              default:
                  temp = prefix;
                  break;
          }

          
            return temp;
        }

    }
}
