/*
 * Holds two helpers: TxtHelper writes the rows of a DataTable to a text file, and GenericService
 * saves a batch of entities inside one transaction by loading DAL classes by name through
 * reflection. Save reads each dictionary key as a DAL class name and chooses Insert, Update or
 * Delete-then-Insert from the operation and the key. It then invokes the overload that matches the
 * value's runtime type. Any failure is logged through LogHelper and rolls back the whole batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Transactions;
using MyLib;

namespace BRIDENOR.Common
{
    public class TxtHelper
    {
        /// <summary>
        /// excelOutputPath and filename are joined directly, so the path needs its own trailing
        /// separator. An existing file is overwritten, and the result is "ok" or the exception
        /// message, for example when a listed column is missing.
        /// </summary>
        public string AKeyOrderExport(string excelOutputPath,string filename,DataTable dtHead)
        {
            try
            {
                using System.IO.StreamWriter writer = new System.IO.StreamWriter(excelOutputPath + filename, false, Encoding.Default);
                
                foreach (DataRow row in dtHead.Rows)
                {
                    // Fields are concatenated in this fixed order with no added separators, so any
                    // spacing or delimiters must come from filler columns such as B, D and K;
                    // DBNull values become empty text.
                    writer.WriteLine(row["SoldToParty"].ToString() + row["B"] + row["MaterialNumber"] + row["D"] + row["ConditionType"] + row["K"] + row["SalesOrg"] + row["L"] + row["DistributionChannel"] + row["N"] + row["SPORef"] + row["X"] + row["PriceRate"] + row["Y"] + row["ValidFromDate"] + row["AB"] + row["ValidToDate"] + row["AC"]);
                }

                writer.Flush();
                writer.Close();
                return "ok";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

    }

    public class GenericService
    {
        /// <summary>
        /// Read once when GenericService is first used; it names both the assembly to load and the
        /// namespace prefix for the DAL classes.
        /// </summary>
        public static string assmblyname = System.Configuration.ConfigurationManager.AppSettings["DalAssmblyname"];
        public string Save(SaveDataOperation operation, Dictionary<string, object> dicData, string formid)
        {
            TransactionOptions tOption = new TransactionOptions();
            tOption.IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;

            // 4 minutes plus 60 seconds, so the transaction times out after 5 minutes.
            tOption.Timeout = new TimeSpan(0, 4, 60);
            using (TransactionScope trans = new TransactionScope(TransactionScopeOption.Required, tOption))
            {
                try
                {
                    foreach (KeyValuePair<string, object> item in dicData)
                    {
                        string dalclass = item.Key;
                        bool isupdate = false;

                        // A key may carry a suffix after its first ':'. Only a case-insensitive
                        // ":update" ending sets isupdate, and the suffix is cut off either way, so
                        // "Order_DT:Update" gives class Order_DT with isupdate true.
                        if (dalclass.Contains(":"))
                        {
                            isupdate = dalclass.ToLower().EndsWith(":update");
                            dalclass = dalclass.Substring(0, dalclass.IndexOf(":"));
                        }
                        // Resolves to <assembly>.<key>DAL. If no such class exists, CreateInstance
                        // returns null, GetType throws, and the batch is rolled back through the
                        // catch.
                        object dal = System.Reflection.Assembly.Load(assmblyname).CreateInstance(assmblyname + "." + dalclass + "DAL");
                        Type dalType = dal.GetType();

                        if (operation == SaveDataOperation.Update)
                        {
                            // With :update, detail (_DT) keys update each non-null item of an
                            // enumerable value. Without it, they delete the rows that
                            // GetExpression builds from formid and then insert the value as one
                            // object.
                            if (dalclass.Contains("_DT"))
                            {
                                if (isupdate)
                                {
                                    System.Collections.IEnumerable values = item.Value as System.Collections.IEnumerable;
                                    if (values != null)
                                    {
                                        foreach (var obj in values)
                                        {
                                            if (obj != null)
                                            {
                                                Type objType = obj.GetType();
                                                FastInvoke.GetMethodInvoker(dalType.GetMethod("Update", new Type[] { objType })).Invoke(dal, new object[] { obj });
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Type objType = item.Value.GetType();
                                        FastInvoke.GetMethodInvoker(dalType.GetMethod("Update", new Type[] { objType })).Invoke(dal, new object[] { item.Value });
                                    }
                                }
                                else
                                {
                                    var whereExpression = FastInvoke.GetMethodInvoker(dalType.GetMethod("GetExpression", new Type[] { typeof(string) })).Invoke(dal, new object[]{ formid });
                                    Type expressionType = whereExpression.GetType();
                                    FastInvoke.GetMethodInvoker(dalType.GetMethod("Delete", new Type[] { expressionType })).Invoke(dal, new object[] { whereExpression });

                                    Type objType = item.Value.GetType();
                                    FastInvoke.GetMethodInvoker(dalType.GetMethod("Insert", new Type[] { objType })).Invoke(dal, new object[] { item.Value });
                                }
                            }
                            else if (dalclass.Contains("TASKSEND_TEMP") 
                                || dalclass.Contains("Proc_Project_Change_Log")
                                || dalclass.Contains("WF_Approval_His")
                                || dalclass.Contains("DG_Project_Change_Log")
                                || dalclass.Contains("DG_Project_Product_Change_Log")
                                || dalclass.Contains("Proc_Pab_Product_Change_Log"))
                            {
                                // These log and change-history keys are always inserted, even when
                                // the operation is Update.
                                Type objType = item.Value.GetType();
                                FastInvoke.GetMethodInvoker(dalType.GetMethod("Insert", new Type[] { objType })).Invoke(dal, new object[] { item.Value });

                            }
                            else
                            {
                                Type objType = item.Value.GetType();
                                FastInvoke.GetMethodInvoker(dalType.GetMethod("Update", new Type[] { objType })).Invoke(dal, new object[] { item.Value });
                            }
                        }
                        else
                        {
                            Type objType = item.Value.GetType();
                            FastInvoke.GetMethodInvoker(dalType.GetMethod("Insert", new Type[] { objType })).Invoke(dal, new object[] { item.Value });
                        }
                    }
                    // Reached only when every entry succeeded; leaving the scope without Complete
                    // rolls back all earlier inserts and updates.
                    trans.Complete();
                    return "ok";
                }
                catch (System.Exception e)
                {
                    LogHelper.WriteLog(DateTime.Now.ToString() + "保存错误" + e.ToString() + "错误源：" + e.Source + "堆栈信息：" + e.StackTrace);
                    return "保存失败！ " + e.Message;
                }
                finally
                {
                    trans.Dispose();
                }  
            }
        }
    
    }
}
