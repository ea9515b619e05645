/*
 * Reads workflow data: an open task (status 1) for a given task id and assignee from the UltDB
 * connection, and the table name configured for a process from BizDB.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using MyLib;

namespace BRIDENOR.Common
{
    public class UltimusLogic
    {
        public DataTable GetTask(string taskid, string username)
        {
            username = string.IsNullOrEmpty(username)?"":username.Replace("\\", "/");
            string strsql = "select * from dbo.TASKS where TASKID=@TASKID and status=1 and ASSIGNEDTOUSER=@ASSIGNEDTOUSER";
            return DataAccess.Instance("UltDB").ExecuteDataTable(strsql, new object[] { new SqlParameter("@TASKID", taskid ?? ""), new SqlParameter("@ASSIGNEDTOUSER", username) });
        }

        public string GetTableName(string ProcessName)
        {
            string strsql = "SELECT  TABLENAME FROM dbo.[MASTER_PROCESS_CONFIG] with(nolock) where  PROCESSNAME=@PROCESSNAME ";
            return ConvertUtil.ToString(DataAccess.Instance("BizDB").ExecuteScalar(strsql, new object[] { new SqlParameter("@PROCESSNAME", ProcessName ?? "") }));
        }
       
    }
}
