/*
 * Runs PublicClass and SPRClass against real tables: the constructor recreates Item before every
 * test, and each test creates any further table it needs. An empty or absent data-source argument
 * means the default connection, while UltDB names another database with its own Item table.
 * Results are compared as the helpers return them, so scalars are strings and a query with no row
 * gives "".
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BRIDENOR.Common;
using MyLib.Data;
using Xunit;

namespace BRIDENOR.Tests
{
    /// <summary>
    /// The SQL helpers on the stand-in database: SQLite files named by BizDB and UltDB.
    /// </summary>
    public class SqlHelperTests
    {
        private readonly PublicClass pc = new PublicClass();

        public class Item
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public decimal? Price { get; set; }
        }

        public SqlHelperTests()
        {
            // Dropping and recreating Item gives each test the same seven rows: ids 1 to 7, price
            // id × 10.5, and Grp odd or even.
            pc.ExecuteNonQuery("drop table if exists Item; create table Item (Id int, Name text, Price real, Grp text)");
            for (int i = 1; i <= 7; i++)
            {
                pc.ExecuteNonQuery("insert into Item values (@id, @name, @price, @grp)", new[]
                {
                    new SqlParameter("@id", i), new SqlParameter("@name", "item" + i), new SqlParameter("@price", i * 10.5), new SqlParameter("@grp", i % 2 == 0 ? "even" : "odd"),
                });
            }
        }

        [Fact]
        public void RunnersRoundTripOnBizDB()
        {
            Assert.Equal(7, pc.ExecuteDataTable("select * from Item").Rows.Count);
            Assert.Equal("item3", pc.ExecuteDataTable("select Name from Item where Id = @id", new SqlParameter("@id", 3)).Rows[0]["Name"]);
            // Prices above 60 are 63 and 73.5, so ids 6 and 7.
            Assert.Equal(2, pc.ExecuteDataTable("select * from Item where Price > @p", 5, new SqlParameter("@p", 60)).Rows.Count);
            Assert.Equal(7, pc.ExecuteDataSet("select * from Item").Tables[0].Rows.Count);
            Assert.Single(pc.ExecuteDataSet("select * from Item where Name = @n", new SqlParameter("@n", "item1")).Tables[0].Rows);
            Assert.Equal("7", pc.ExecuteScalar("select count(*) from Item"));
            Assert.Equal("item2", pc.ExecuteScalar("select Name from Item where Id = @id", new SqlParameter("@id", 2)));
            // No row gives "" rather than null.
            Assert.Equal("", pc.ExecuteScalar("select Name from Item where Id = 99"));
            Item item = pc.ExecuteList<Item>("select Id, Name, Price from Item order by Id").Last();
            Assert.Equal(7, item.Id);
            Assert.Equal("item7", item.Name);
            // 7 × 10.5 is 73.5, read into the nullable decimal.
            Assert.Equal(73.5m, item.Price);
            // The arguments are the column list, the table and the trailing clause.
            Assert.Equal(new object[] { "item6", "item7" }, pc.GetDateTable("Name", "Item", "where Id > 5 order by Id").AsEnumerable().Select(r => r[0]));
        }

        [Fact]
        public void EmptyDataSourceMeansBizDBElseTheNamedConnection()
        {
            pc.ExecuteNonQuery("drop table if exists Item; create table Item (Name text); insert into Item values ('ult')", "UltDB");
            Assert.Equal("ult", pc.ExecuteScalar("select Name from Item", "UltDB"));
            // The connection name is matched without regard to case.
            Assert.Equal("ult", pc.ExecuteDataTable("select Name from Item", "ultdb").Rows[0][0]);
            Assert.Equal("item1", pc.ExecuteScalar("select Name from Item order by Id", ""));
            Assert.Equal(7, pc.ExecuteDataTable("select * from Item", "").Rows.Count);
            // Returns the count of affected rows.
            Assert.Equal(1, pc.ExecuteNonQuery("delete from Item where Id = 7", ""));
        }

        [Fact]
        public void SkipDataTableGivesOnePageAndTheCount()
        {
            var page = new PageInfo { pageNum = 2, pageSize = 2 };
            DataTable table = pc.ExecuteSkipDataTable("select * from Item where Price > @min", "order by Id desc", page, "", new SqlParameter("@min", 20));
            // Prices above 20 belong to ids 2 to 7, six rows. In descending order those are 7, 6,
            // 5, 4, 3, 2, so page 2 of size 2 is 5 and 4. totalnum is set on the passed page
            // object.
            Assert.Equal(6, page.totalnum);
            Assert.Equal(new object[] { 5, 4 }, table.AsEnumerable().Select(r => r["Id"]));
            page = new PageInfo { pageNum = 1, pageSize = 2 };
            // With Grp as the fourth argument, the page applies within each group. Page 1 of size
            // 2 takes ids 1 and 3 from odd and 2 and 4 from even, while totalnum still counts all
            // 7.
            table = pc.ExecuteSkipDataTable("select * from Item", "order by Id", page, "Grp");
            Assert.Equal(7, page.totalnum);
            Assert.Equal(new object[] { 1, 2, 3, 4 }, table.AsEnumerable().Select(r => r["Id"]).OrderBy(i => i));
        }

        [Fact]
        public void InsertAndUpdateStatementsAreBuilt()
        {
            // Single quotes are doubled inside an N'...' literal; an empty Hashtable gives "".
            Assert.Equal("insert into Item(Name) values (N'O''Neil') ;  ", pc.InsertSqlString("Item", new Hashtable { { "Name", "O'Neil" } }));
            Assert.Equal("", pc.InsertSqlString("Item", new Hashtable()));
            // The where text is appended as given, after a space.
            Assert.Equal("update Item set  Name=N'O''Neil'  where Id = 1 ;  ", pc.UpdateSqlSplice("Item", new Hashtable { { "Name", "O'Neil" } }, " where Id = 1"));
            Assert.Equal("", pc.UpdateSqlSplice("Item", new Hashtable(), "where Id = 1"));
            // SQLite can't parse N'...' literals, so the text is checked as for the insert.
            Assert.Matches("^update Item set  (Name=N'王五',Grp=N'x'|Grp=N'x',Name=N'王五') where Id = 1 ;  $", pc.UpdateSqlSplice("Item", new Hashtable { { "Name", "王五" }, { "Grp", "x" } }, "where Id = 1"));
        }

        [Fact]
        public void PagedTableSlicesTheRows()
        {
            DataTable all = pc.ExecuteDataTable("select * from Item order by Id");
            // Page 0 gives back the same table object. From page 1 on, page n holds rows (n − 1) ×
            // 3 + 1 to n × 3, so page 2 is ids 4 to 6 and page 3 only id 7.
            Assert.Same(all, pc.GetPagedTable(all, 0, 3));
            Assert.Equal(new object[] { 4, 5, 6 }, pc.GetPagedTable(all, 2, 3).AsEnumerable().Select(r => r["Id"]));
            Assert.Equal(new object[] { 7 }, pc.GetPagedTable(all, 3, 3).AsEnumerable().Select(r => r["Id"]));
            // A page past the end is empty.
            Assert.Empty(pc.GetPagedTable(all, 4, 3).Rows);
        }

        [Fact]
        public void DiscountFallsBackFromA005ToA030ToA031()
        {
            pc.ExecuteNonQuery("drop table if exists Interface_Discount; create table Interface_Discount (condt text, varkey text, rate text);"
                + "insert into Interface_Discount values ('A005', '0000001234+MF1', '12'), ('A005', '0000001234+MF2', '0'),"
                + "('A030', '0000001234+M1', '-35'), ('A031', 'PGX+M2', '8')");
            var spr = new SPRClass();
            // The customer is padded to ten digits and joined with the fourth argument for the
            // A005 key; a nonzero A005 rate is returned as stored.
            Assert.Equal("12", spr.GetDiscount("1234", "PGX", "M1", "MF1"));
            // An A005 rate of 0 falls through to A030, whose −35 comes back as 0.65, that is (100
            // − 35) / 100.
            Assert.Equal("0.65", spr.GetDiscount("1234", "PGX", "M1", "MF2"));
            // With no A005 or A030 row, the A031 key built from the second and third arguments
            // gives 8.
            Assert.Equal("8", spr.GetDiscount("1234", "PGX", "M2", "MF3"));
            // No match at any level gives "".
            Assert.Equal("", spr.GetDiscount("1234", "PGY", "M2", "MF3"));
        }

        [Fact]
        public void CustomerLookupsUseTheLoginNameBeforeTheDash()
        {
            pc.ExecuteNonQuery("drop table if exists Base_CustomerPG; drop table if exists Base_PGLevel;"
                + "create table Base_CustomerPG (CustomerSAPNO text, PG text); create table Base_PGLevel (PG text, Portfolio text, LevelInfo text, LevelCode text);"
                + "insert into Base_CustomerPG values ('1234', 'P1'), ('5678', 'P2'); insert into Base_PGLevel values ('P1', 'Drives', 'Gold', 'G'), ('P2', 'PLC', 'Silver', 'S')");
            var spr = new SPRClass();
            // Only the part before the dash is used as the customer number.
            DataTable info = spr.GetCustomerPgInfo("1234-li");
            Assert.Equal("Drives", info.Rows[0]["Portfolio"]);
            Assert.Equal("Gold", spr.GetCustomerLevel("1234-li"));
            Assert.Equal("PLC", spr.GetCustomerPortfolio("5678-wang"));
            // A number without a dash works as well.
            Assert.Equal("S", spr.GetCustomerLevelCode("5678"));
            // An unknown customer gives "".
            Assert.Equal("", spr.GetCustomerLevel("9999-x"));
        }
    }
}
