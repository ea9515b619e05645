/*
 * Exercises the Entity Framework data layer without a database. It covers SQL generation for
 * mapped sets, function-import calls, the per-thread session and context, DbSession's DAL
 * properties, GetExpression predicates and GenericService.Save. Calls that must reach SQL Server
 * go through AssertFailsOnConnection, which passes only when a SqlException appears somewhere in
 * the inner-exception chain, so a mapping or reflection error raised before connecting fails the
 * test. SaveAndLog reads the log that Save's failure path writes, through HelperTests.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using BRIDENOR.Common;
using BRIDENOR.DALFactory;
using BRIDENOR.EFDAL;
using BRIDENOR.IDAL;
using BRIDENOR.Model;
using Xunit;

namespace BRIDENOR.Tests
{
    /// <summary>
    /// The Entity Framework calls, built for SQL Server; with none here they stop at the connection.
    /// </summary>
    public class DataLayerTests
    {
        private static void AssertFailsOnConnection(Action action)
        {
            Exception error = Record.Exception(action);
            Assert.NotNull(error);
            // Walks inward from the outer exception. Reaching the end of the chain without finding
            // a SqlException fails the test and reports the full outer exception text.
            for (Exception e = error; !(e is SqlException); e = e.InnerException)
                Assert.True(e.InnerException != null, error.ToString());
        }

        [Fact]
        public void EveryMappedSetBuildsItsSqlOnItsDboTable()
        {
            var context = new BRIDENOREntities();
            int mapped = 0;
            foreach (PropertyInfo property in typeof(BRIDENOREntities).GetProperties().Where(p => p.PropertyType.IsGenericType))
            {
                Type entity = property.PropertyType.GetGenericArguments()[0];
                object set = property.GetValue(context);
                // A set whose entity type has no properties must throw InvalidOperationException
                // when its SQL is built. Any other set must select every property from the dbo
                // table named after its type.
                if (entity.GetProperties().Length > 0)
                {
                    string sql = set.ToString();
                    Assert.Contains("FROM [dbo].[" + entity.Name + "] AS", sql);
                    Assert.All(entity.GetProperties(), p => Assert.Contains("[" + p.Name + "]", sql));
                    mapped++;
                }
                else
                    Assert.Throws<InvalidOperationException>(() => set.ToString());
            }
            // 28 is the number of sets whose entity type has properties, so adding or removing
            // such a set changes this figure.
            Assert.Equal(28, mapped);
        }

        [Fact]
        public void SyncProceduresFindTheirFunctionImports()
        {
            var db = new BRIDENOREntities();
            // These factories give every call its own output parameters.
            Func<ObjectParameter> status = () => new ObjectParameter("syncStatus", typeof(string));
            Func<ObjectParameter> count = () => new ObjectParameter("syncFinishedCount", typeof(int));
            AssertFailsOnConnection(() => db.Sync_Base_Data("Sync_Base_MLFB", "u1", "MLFB", 1, "o1", "o2", status(), count()));
            AssertFailsOnConnection(() => db.Sync_Base_Data("Sync_Base_Region_Code", "u1", "region", 1, "", null, status(), count()));
            AssertFailsOnConnection(() => db.Sync_Base_MLFB("u1", "mlfb", 1, 10, status(), count()));
            AssertFailsOnConnection(() => db.Sync_Base_OEM_List("u1", "oem", null, status(), count()));
            AssertFailsOnConnection(() => db.Sync_Base_PAB_Basic_Info("u1", "pab", 1, status(), count()));
            AssertFailsOnConnection(() => db.Sync_Proc_Pab_Distributor("u1", "dis", 1, status(), count()));
            AssertFailsOnConnection(() => db.Sync_Base_DI_Basic_Info("u1", "di", 1, status(), count()));
            AssertFailsOnConnection(() => db.Sync_Base_Branch_Code("u1", "branch", 1, status(), count()));
            // An unknown procedure name must throw InvalidOperationException rather than fail at
            // the connection.
            Assert.Throws<InvalidOperationException>(() => db.Sync_Base_Data("Sync_Unknown", "u1", "x", 1, "", "", status(), count()));
        }

        [Fact]
        public void SessionAndContextAreOnePerCallAndThread()
        {
            IDbSession session = DbSessionFactory.GetCurrentDbSession();
            DbContext context = DbContextFactory.GetcurrentDbContext();
            Assert.Same(session, DbSessionFactory.GetCurrentDbSession());
            Assert.Same(context, DbContextFactory.GetcurrentDbContext());
            Assert.IsType<BRIDENOREntities>(context);
            object otherSession = null, otherContext = null;
            // A second thread must get its own session and context, not the ones this thread
            // holds.
            var thread = new Thread(() => { otherSession = DbSessionFactory.GetCurrentDbSession(); otherContext = DbContextFactory.GetcurrentDbContext(); });
            thread.Start();
            thread.Join();
            Assert.NotNull(otherSession);
            Assert.NotSame(session, otherSession);
            Assert.NotSame(context, otherContext);
        }

        [Fact]
        public void EverySessionPropertyHandsANewObjectOfItsDal()
        {
            var session = new DbSession();
            PropertyInfo[] properties = typeof(IDbSession).GetProperties();
            // 127 is the number of properties on IDbSession. Each must return a new instance of
            // the EFDAL class with the same name as the property.
            Assert.Equal(127, properties.Length);
            foreach (PropertyInfo property in properties)
            {
                object dal = property.GetValue(session);
                Assert.Equal("BRIDENOR.EFDAL." + property.Name, dal.GetType().FullName);
                Assert.IsAssignableFrom(property.PropertyType, dal);
                Assert.NotSame(dal, property.GetValue(session));
            }
        }

        [Fact]
        public void GetExpressionSelectsTheRowsOfOneForm()
        {
            Guid form = Guid.NewGuid();
            // Id 3 leaves FORMID at its default and Id 2 has another Guid, so only rows 1 and 4
            // may match.
            var details = new[] { new Proc_Offer_DT { Id = 1, FORMID = form }, new Proc_Offer_DT { Id = 2, FORMID = Guid.NewGuid() }, new Proc_Offer_DT { Id = 3 }, new Proc_Offer_DT { Id = 4, FORMID = form } };
            Assert.Equal(new[] { 1, 4 }, details.Where(new Proc_Offer_DTDAL().GetExpression(form.ToString()).Compile()).Select(d => d.Id));
            var forms = new[] { new Proc_DG_Project_Registry { FORMID = Guid.NewGuid() }, new Proc_DG_Project_Registry { FORMID = form } };
            Assert.Same(forms[1], forms.Single(new Proc_DG_Project_RegistryDAL().GetExpression(form.ToString()).Compile()));
        }

        [Fact]
        public void DataAccessReachesTheDatabaseThroughTheContext()
        {
            AssertFailsOnConnection(() => new Base_Sys_ParameterDAL().FindEntityByNoTracking(p => p.Para_Name == "x"));
            AssertFailsOnConnection(() => new SPRClass().GetSysParameterValue("MailServer"));
            AssertFailsOnConnection(() => new SerialNoLogic().Getnumcode("Offer", "OF", "年月", "", 4));
        }

        private static string SaveAndLog(SaveDataOperation operation, string key, object value, string formid)
        {
            // The log length before Save marks where this call's entry begins.
            int start = HelperTests.LogLength();
            string result = new GenericService().Save(operation, new Dictionary<string, object> { { key, value } }, formid);
            // Save reports failure as this prefix followed by the error message, and that message
            // must also appear in the logged entry.
            Assert.StartsWith("保存失败！ ", result);
            string entry = HelperTests.LogSince(start, "堆栈信息");
            Assert.Contains("保存错误", entry);
            Assert.Contains(result.Substring("保存失败！ ".Length), entry);
            return entry;
        }

        [Fact]
        public void SaveResolvesTheDalAndPicksItsOperation()
        {
            string form = Guid.NewGuid().ToString();
            var offer = new Proc_Offer { FORMID = Guid.Parse(form) };
            // Every save fails without a database, and the logged stack shows which BaseDal method
            // the operation and key selected.
            Assert.Contains("BaseDal`1[T].Insert", SaveAndLog(SaveDataOperation.Insert, "Proc_Offer", offer, form));
            Assert.Contains("BaseDal`1[T].Update", SaveAndLog(SaveDataOperation.Update, "Proc_Offer", offer, form));
            // Under Update, a key ending in :update updates a list of rows, a plain Proc_Offer_DT
            // key deletes, and DG_Project_Change_Log is inserted.
            Assert.Contains("BaseDal`1[T].Update", SaveAndLog(SaveDataOperation.Update, "Proc_Offer_DT:update", new[] { new Proc_Offer_DT() }, form));
            Assert.Contains("BaseDal`1[T].Delete", SaveAndLog(SaveDataOperation.Update, "Proc_Offer_DT", new Proc_Offer_DT(), form));
            Assert.Contains("BaseDal`1[T].Insert", SaveAndLog(SaveDataOperation.Update, "DG_Project_Change_Log", new DG_Project_Change_Log(), form));
        }
    }
}
