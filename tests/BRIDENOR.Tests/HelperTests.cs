/*
 * Exercises the smaller helpers one at a time: LogHelper through the real log file, the JSON
 * extension methods, and the filter and ordering extensions over an in-memory list of
 * Proc_DG_Project_Registry. It also covers SSO token creation and checking, Pagination and the DAL
 * factory setting. LogLength marks where the log ends before an action, and LogSince polls for
 * what that action added, since log lines arrive late. OutsideTests uses both for its mail failure
 * check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using BRIDENOR.Common;
using BRIDENOR.Common.Json;
using BRIDENOR.Common.OrderBy;
using BRIDENOR.DALFactory;
using BRIDENOR.Model;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRIDENOR.Tests
{
    public class HelperTests
    {
        private static readonly string LogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", "bridenor.log");

        /// <summary>
        /// Configures log4net from App.config once, as the application does at start.
        /// </summary>
        static HelperTests()
        {
            // Also runs when OutsideTests first calls LogLength, since any use of a static member
            // of this class triggers it.
            log4net.Config.XmlConfigurator.Configure();
        }

        public static int LogLength()
        {
            // An empty search text matches at once, so this reads the whole log without waiting
            // and gives 0 when no file exists yet.
            return LogSince(0).Length;
        }

        /// <summary>
        /// What the log gained since start, once that holds text: LogHelper writes from a queue.
        /// </summary>
        public static string LogSince(int start, string text = "")
        {
            // Polls up to 200 times at 50 ms, about ten seconds, before giving up.
            for (int i = 0; i < 200; i++)
            {
                if (File.Exists(LogFile))
                {
                    // FileShare.ReadWrite lets the file be read while the logger still holds it
                    // open for writing.
                    using (var reader = new StreamReader(new FileStream(LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    {
                        // start must not exceed the current length, or Substring throws.
                        string log = reader.ReadToEnd().Substring(start);
                        if (log.Contains(text))
                            return log;
                    }
                }
                // Without a search text there is nothing to wait for.
                if (text == "")
                    return "";
                Thread.Sleep(50);
            }
            // When time runs out the caller gets "", so its Contains assertion fails.
            return "";
        }

        [Fact]
        public void WriteLogReachesTheLogFileAtError()
        {
            int start = LogLength();
            // The GUID keeps a line left by an earlier run from satisfying the check.
            string text = "log line " + Guid.NewGuid();
            LogHelper.WriteLog(text);
            // The expected prefix shows the entry is written at ERROR level under the Demo logger
            // name.
            Assert.Contains("ERROR Demo - " + text, LogSince(start, text));
        }

        public class Item
        {
            public string Name { get; set; }
            public DateTime When { get; set; }
        }

        [Fact]
        public void JsonConvertsBothWays()
        {
            var item = new Item { Name = "a", When = new DateTime(2020, 1, 2, 3, 4, 5) };
            // The default date format is yyyy-MM-dd HH:mm:ss; the argument replaces it.
            Assert.Equal("{\"Name\":\"a\",\"When\":\"2020-01-02 03:04:05\"}", item.ToJson());
            Assert.Equal("{\"Name\":\"a\",\"When\":\"2020/01/02\"}", item.ToJson("yyyy/MM/dd"));
            string json = "[{\"Name\":\"a\",\"When\":\"2020-01-02 03:04:05\"},{\"Name\":\"b\",\"When\":\"2021-01-01\"}]";
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), "{\"Name\":\"a\",\"When\":\"2020-01-02 03:04:05\"}".ToObject<Item>().When);
            Assert.Equal(new[] { "a", "b" }, json.ToList<Item>().Select(i => i.Name));
            DataTable table = json.ToTable();
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("b", table.Rows[1]["Name"]);
            // On a string, ToJson parses instead of serialising, giving a JArray for array text.
            Assert.IsType<JArray>(json.ToJson());
            // The expected "x y" shows that the &nbsp; entity does not survive into the value,
            // while the real space after it does.
            Assert.Equal("x y", "{\"v\":\"x&nbsp; y\"}".ToJObject()["v"].ToString());
        }

        [Fact]
        public void JsonGivesNullOrEmptyForNull()
        {
            // Null input gives null, the type's default (0 for int) or, for ToJObject, an empty
            // object.
            string none = null;
            Assert.Null(none.ToJson());
            Assert.Null(none.ToObject<Item>());
            Assert.Equal(0, none.ToObject<int>());
            Assert.Null(none.ToList<Item>());
            Assert.Null(none.ToTable());
            Assert.Empty(none.ToJObject());
        }

        /// <summary>
        /// Static, so every test in a run sees the same id; it marks the Water Plant row.
        /// </summary>
        private static readonly Guid First = Guid.NewGuid();

        public static IQueryable<Proc_DG_Project_Registry> Projects()
        {
            // The names differ in case ("Plant" and "plant"), two rows share a source and two
            // share an OI_Date, so each filter below can tell rows apart.
            return new List<Proc_DG_Project_Registry>
            {
                new Proc_DG_Project_Registry { FORMID = First, Project_Name_EN = "Water Plant", Project_Source = 1, OI_Date = new DateTime(2024, 3, 1), IS_Self = true },
                new Proc_DG_Project_Registry { FORMID = Guid.NewGuid(), Project_Name_EN = "Steel plant", Project_Source = 2, OI_Date = new DateTime(2024, 5, 1) },
                new Proc_DG_Project_Registry { FORMID = Guid.NewGuid(), Project_Name_EN = "Airport", Project_Source = 2, OI_Date = new DateTime(2024, 3, 1) },
            }.AsQueryable();
        }

        public static string[] Names(IQueryable<Proc_DG_Project_Registry> query)
        {
            return query.Select(p => p.Project_Name_EN).ToArray();
        }

        [Fact]
        public void WhereWithFiltersMatchesLikeAndEquality()
        {
            // Filters combine with AND: Airport has source 2 but no "plant", and Water Plant has
            // source 1.
            Assert.Equal(new[] { "Steel plant" }, Names(Projects().Where(new[]
            {
                new EFFilter { Key = "Project_Name_EN", Value = "plant", Contract = "Like" },
                new EFFilter { Key = "Project_Source", Value = "2", Contract = "=" },
            })));
            // Contract names are matched without regard to case, and Like works on a Guid key
            // given as text.
            Assert.Equal(new[] { "Water Plant" }, Names(Projects().Where(new[] { new EFFilter { Key = "FORMID", Value = First.ToString(), Contract = "like" } })));
            // The date text equals the OI_Date of two rows, and the result keeps the list's order.
            Assert.Equal(new[] { "Water Plant", "Airport" }, Names(Projects().Where(new[] { new EFFilter { Key = "OI_Date", Value = "2024-03-01", Contract = "equal" } })));
            // Equality means the whole value, so "plant" matches no name.
            Assert.Empty(Projects().Where(new[] { new EFFilter { Key = "Project_Name_EN", Value = "plant", Contract = "equal" } }));
        }

        [Fact]
        public void WhereWithModelUsesOnlyTheSetProperties()
        {
            // Source 0 and a null IS_Self do not filter, so only FORMID and the name take part.
            var model = new Proc_DG_Project_Registry { FORMID = First, Project_Name_EN = "Plant", Project_Source = 0, IS_Self = null };
            Assert.Equal(new[] { "Water Plant" }, Names(Projects().Where(model)));
            // The name alone picks Water Plant but not Steel plant, so the match on "Plant"
            // respects case here.
            Assert.Equal(new[] { "Water Plant" }, Names(Projects().Where(new Proc_DG_Project_Registry { Project_Name_EN = "Plant" })));
        }

        [Fact]
        public void OrderingAndDynamicStrings()
        {
            // The direction word is read regardless of case.
            Assert.Equal(new[] { "Airport", "Steel plant", "Water Plant" }, Names(Projects().OrderBySelf("Project_Name_EN", "asc")));
            Assert.Equal(new[] { "Water Plant", "Steel plant", "Airport" }, Names(Projects().OrderBySelf("Project_Name_EN", "DESC")));
            // @0 takes the argument 2, and the text ordering puts the later OI_Date first.
            Assert.Equal(new[] { "Steel plant", "Airport" }, Names(Projects().Where("Project_Source == @0", 2).OrderBy("OI_Date desc")));
        }

        [Fact]
        public void SsoTokenOfThisSystemRoundTrips()
        {
            var sso = new SSOLoginHelper();
            // Validation is expected to hand back the name after the backslash.
            string token = sso.CreateCurrentSysLogin("DOMAIN\\jdoe");
            string name;
            Assert.True(sso.ValidateCurrentSysLogin(token, out name));
            Assert.Equal("jdoe", name);
            // The token is Base64 of pipe-separated fields in Encoding.Default, and the field at
            // index 1 parses as a long.
            string[] parts = Encoding.Default.GetString(Convert.FromBase64String(token)).Split('|');
            Func<string[], string> encode = p => Convert.ToBase64String(Encoding.Default.GetBytes(string.Join("|", p)));
            // Each forged token changes one thing: the first character at index 3 flipped between
            // 0 and 1, the index 1 number lowered by 3, or index 3 dropped. All three must be
            // refused.
            Assert.False(sso.ValidateCurrentSysLogin(encode(new[] { parts[0], parts[1], parts[2], (parts[3][0] == '0' ? "1" : "0") + parts[3].Substring(1) }), out name));
            Assert.False(sso.ValidateCurrentSysLogin(encode(new[] { parts[0], (long.Parse(parts[1]) - 3).ToString(), parts[2], parts[3] }), out name));
            Assert.False(sso.ValidateCurrentSysLogin(encode(new[] { parts[0], parts[1], parts[2] }), out name));
        }

        [Fact]
        public void SsoTokenOfAnOutsideSystemMustBeRecent()
        {
            var sso = new SSOLoginHelper();
            Func<double, string> token = offset =>
            {
                // A minute count since 1970 by the local clock, less 480 and shifted by offset.
                // The fourth field is the lowercase MD5 of the employee id's lowercase MD5
                // followed by 123.
                long minute = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalMinutes - 480 + (long)offset;
                string hash = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(
                    System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile("E100", "md5").ToLower() + "123", "md5").ToLower();
                return Convert.ToBase64String(Encoding.Default.GetBytes("E100|" + minute + "|x123|" + hash));
            };
            string employee;
            // A token two minutes old passes, and one thirty minutes old is refused.
            Assert.True(sso.ValidateOutSysLogin(token(-2), out employee));
            Assert.Equal("E100", employee);
            Assert.False(sso.ValidateOutSysLogin(token(-30), out employee));
        }

        [Fact]
        public void PaginationTotalRoundsUp()
        {
            // 25 records at 10 per page need 3 pages, 20 fit exactly in 2, and 0 records give 0.
            Assert.Equal(3, new Pagination { records = 25, rows = 10 }.total);
            Assert.Equal(2, new Pagination { records = 20, rows = 10 }.total);
            Assert.Equal(0, new Pagination { records = 0, rows = 10 }.total);
        }

        [Fact]
        public void StaticDalFactoryReadsTheSetting()
        {
            Assert.Equal("BRIDENOR.EFDAL", StaticDalFactory.assmblyname);
        }
    }
}
