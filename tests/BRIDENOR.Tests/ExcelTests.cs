/*
 * Builds small workbooks and tables, hands them to ExcelHelper and TxtHelper, and checks what
 * those read back or write into their templates. Book, Typed and Strings make the inputs. Save
 * writes a workbook under Dir and returns its path, so the call can feed a reader directly, while
 * Open reloads any .xlsx path an export returns. AssertTypedRow and AssertFilled hold cell checks
 * shared by several export tests, so their row and column positions must agree with Typed's column
 * order.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BRIDENOR.Common;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace BRIDENOR.Tests
{
    /// <summary>
    /// Excel import and export on workbooks made here, with the shipped templates.
    /// </summary>
    public class ExcelTests
    {
        /// <summary>
        /// Paths are joined by plain concatenation, as in Dir + "read.xlsx", so the trailing slash
        /// is needed.
        /// </summary>
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory + "exceltests/";
        private readonly ExcelHelper excel = new ExcelHelper();

        public ExcelTests()
        {
            // xUnit makes a new instance for every test, so this runs before each one;
            // CreateDirectory leaves an existing folder as it is.
            Directory.CreateDirectory(Dir);
        }

        /// <summary>
        /// File.Create truncates an earlier file of the same name, so reruns overwrite it.
        /// Returning the path lets a test pass Save(...) straight to the method under test.
        /// </summary>
        public static string Save(IWorkbook book, string path)
        {
            using (var file = File.Create(path))
                book.Write(file);
            return path;
        }

        /// <summary>
        /// Always parses as XSSF, so it suits only .xlsx files; the using block closes the file
        /// once the constructor has read it.
        /// </summary>
        public static IWorkbook Open(string path)
        {
            using (var file = File.OpenRead(path))
                return new XSSFWorkbook(file);
        }

        /// <summary>
        /// A sheet of string rows; "" leaves a cell out, " " is a blank string.
        /// </summary>
        public static IWorkbook Book(bool xlsx, params string[][] rows)
        {
            // HSSFWorkbook gives the .xls format and XSSFWorkbook gives .xlsx, so one row layout
            // can test both readers.
            IWorkbook book = xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            // Array index i becomes sheet row i, so the first array is row 0, which is the header
            // in tests that read one.
            for (int i = 0; i < rows.Length; i++)
            {
                IRow row = sheet.CreateRow(i);
                // An "" entry creates no cell and a "-" entry creates an empty-string cell; every
                // other entry, " " included, is written as it stands. For example { "-", "x" }
                // gives an empty-string A cell and "x" in B.
                for (int j = 0; j < rows[i].Length; j++)
                    if (rows[i][j] != "")
                        row.CreateCell(j).SetCellValue(rows[i][j] == "-" ? "" : rows[i][j]);
            }
            return book;
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ExcelToDataTableReadsHeaderDatesPercentsAndStops(bool xlsx)
        {
            // Row 3 begins with an empty-string cell and row 4 holds "c". The assertion of two
            // data rows shows that reading ends at row 3, so "c" is never returned. Row 2 leaves
            // its B and C cells out here and gets a formula in C below.
            IWorkbook book = Book(xlsx, new[] { "Name", "Date", "Rate" }, new[] { "a" }, new[] { "b", "", "" }, new[] { "-", "x" }, new[] { "c" });
            ISheet sheet = book.GetSheetAt(0);
            ICellStyle date = book.CreateCellStyle();
            // The date is expected back as text in this cell's own yyyy-mm-dd format.
            date.DataFormat = book.CreateDataFormat().GetFormat("yyyy-mm-dd");
            ICell cell = sheet.GetRow(1).CreateCell(1);
            cell.SetCellValue(new DateTime(2024, 3, 5));
            cell.CellStyle = date;
            ICellStyle percent = book.CreateCellStyle();
            percent.DataFormat = book.CreateDataFormat().GetFormat("0%");
            cell = sheet.GetRow(1).CreateCell(2);
            // With the 0% style the reader is expected to give the value times 100 without the
            // sign: 1/4 is 0.25 and is read as "25".
            cell.SetCellFormula("1/4");
            cell.CellStyle = percent;
            sheet.GetRow(2).CreateCell(2).SetCellFormula("\"x\"&\"y\"");
            // Stores cached results in both formula cells before saving, so the file holds 0.25
            // and "xy" for the reader.
            book.GetCreationHelper().CreateFormulaEvaluator().EvaluateAll();
            DataTable table = excel.ExcelToDataTable(Save(book, Dir + "read" + (xlsx ? ".xlsx" : ".xls")), true);
            Assert.Equal(new[] { "Name", "Date", "Rate" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal(new object[] { "a", "2024-03-05", "25" }, table.Rows[0].ItemArray);
            Assert.Equal("xy", table.Rows[1]["Rate"]);
        }

        [Fact]
        public void ExcelToDataTableThrowsForAFileItCannotRead()
        {
            // Plain text saved under an .xlsx name, so only the parse itself can fail.
            File.WriteAllText(Dir + "broken.xlsx", "not a workbook");
            Assert.ThrowsAny<Exception>(() => excel.ExcelToDataTable(Dir + "broken.xlsx", true));
            Assert.ThrowsAny<Exception>(() => excel.ExcelToDataTableShipto(Dir + "broken.xlsx", true));
            // ExcelToJson must fail too, and the assertion requires that failure to be something
            // other than a NullReferenceException.
            Assert.IsNotType<NullReferenceException>(Assert.ThrowsAny<Exception>(() => excel.ExcelToJson(Dir + "broken.xlsx", 2, "A,B")));
        }

        [Fact]
        public void WithoutAHeaderRowEveryRowIsData()
        {
            string path = Save(Book(true, new[] { "h1", "h2" }, new[] { "123456", "x" }), Dir + "noheader.xlsx");
            // With false, the header texts come back as ordinary data, row by row and cell by
            // cell.
            Assert.Equal(new object[] { "h1", "h2", "123456", "x" }, excel.ExcelToDataTable(path, false).AsEnumerable().SelectMany(r => r.ItemArray));
            // Shipto treats the first column the same way without a header: the text h1 stays,
            // while 123456 is padded to 0000123456.
            Assert.Equal(new object[] { "h1", "0000123456" }, excel.ExcelToDataTableShipto(path, false).AsEnumerable().Select(r => r[0]));
        }

        [Fact]
        public void ShiptoPadsTheFirstColumnToTenDigits()
        {
            // The expected values show padding for six to nine characters: 123456 gains four zeros
            // and 123456789 gains one. The five-character 12345 and the ten-digit value are left
            // as they are.
            string path = Save(Book(true, new[] { "Ship-to", "Name" }, new[] { "123456", "a" }, new[] { "123456789", "b" }, new[] { "12345", "c" }, new[] { "1234567890", "d" }), Dir + "shipto.xlsx");
            Assert.Equal(new object[] { "0000123456", "0123456789", "12345", "1234567890" }, excel.ExcelToDataTableShipto(path, true).AsEnumerable().Select(r => r[0]));
        }

        [Fact]
        public void ExcelToJsonRenamesAndDropsTheFirstAndBlankRows()
        {
            // Sheet rows 0 and 1 are both absent from the output, as is the row of single spaces.
            // The remaining rows take their keys from "A,B" in order.
            string path = Save(Book(true, new[] { "h1", "h2" }, new[] { "skip", "x" }, new[] { "a", "1" }, new[] { " ", " " }, new[] { "b", "2" }), Dir + "json.xlsx");
            Assert.Equal("[{\"A\":\"a\",\"B\":\"1\"},{\"A\":\"b\",\"B\":\"2\"}]", excel.ExcelToJson(path, 2, "A,B"));
            path = Save(Book(true, new[] { "h1", "h2" }, new[] { "skip", "x" }, new[] { " ", " " }), Dir + "json2.xlsx");
            // When no row survives, the result is an empty string, not an empty JSON array.
            Assert.Equal("", excel.ExcelToJson(path, 2, "A,B"));
        }

        /// <summary>
        /// Columns C0 to C4 are string, int, bool, DateTime and decimal, and any further column is
        /// decimal through Math.Min(c, 4). Callers pass five or more columns, because
        /// Enumerable.Repeat throws on the negative count a smaller number would give.
        /// </summary>
        public static DataTable Typed(int rows, int columns = 5)
        {
            DataTable table = new DataTable();
            Type[] types = { typeof(string), typeof(int), typeof(bool), typeof(DateTime), typeof(decimal) };
            for (int c = 0; c < columns; c++)
                table.Columns.Add("C" + c, types[Math.Min(c, 4)]);
            // Each row adds columns − 5 copies of r + 2 after the five fixed values, so the value
            // count always matches the columns. Typed(2, 12) gives row 1 as "s1", 2, true, the
            // date, 2.5 and seven 3s.
            for (int r = 0; r < rows; r++)
                table.Rows.Add(new object[] { "s" + r, r + 1, true, new DateTime(2024, 1, 2), 1.5m + r }.Concat(Enumerable.Repeat((object)(r + 2m), columns - 5)).ToArray());
            return table;
        }

        private static void AssertTypedRow(IRow row)
        {
            // Checks row 0 of Typed as the exporters write it. Ints and decimals become numeric
            // cells and bools become boolean cells, while the DateTime is expected as text in the
            // current culture's short date form.
            Assert.Equal(CellType.String, row.GetCell(0).CellType);
            Assert.Equal(1, row.GetCell(1).NumericCellValue);
            Assert.True(row.GetCell(2).BooleanCellValue);
            Assert.Equal(new DateTime(2024, 1, 2).ToShortDateString(), row.GetCell(3).StringCellValue);
            Assert.Equal(1.5, row.GetCell(4).NumericCellValue);
        }

        [Fact]
        public void ExportExportWritesTypedCells()
        {
            DataSet set = new DataSet();
            set.Tables.Add(Typed(1));
            set.Tables.Add(Typed(2));
            // The list gives the sheet names in table order; the returned path is reopened to read
            // what was written.
            IWorkbook book = Open(excel.ExportExport("set.xlsx", set, new[] { "First", "Second" }.ToList()));
            // Row 0 holds the column names, so cell 4 is the header C4 and data starts at row 1.
            Assert.Equal("C4", book.GetSheet("First").GetRow(0).GetCell(4).StringCellValue);
            AssertTypedRow(book.GetSheet("First").GetRow(1));
            // Header plus the two rows of the second table.
            Assert.Equal(3, book.GetSheet("Second").PhysicalNumberOfRows);
            DataTable table = Typed(1);
            // A null in the int column is expected to be written as the number 0.
            table.Rows[0]["C1"] = DBNull.Value;
            book = Open(excel.ExportExport("table.xlsx", table));
            Assert.Equal(0, book.GetSheetAt(0).GetRow(1).GetCell(1).NumericCellValue);
            // Writing 40 rows and then one row to the same path checks that the second export
            // leaves nothing of the first; LastRowNum 1 means header plus one data row.
            excel.ExportToFile(Dir + "plain.xlsx", Typed(40));
            excel.ExportToFile(Dir + "plain.xlsx", Typed(1));
            // Read through the zip's central directory, at the end of the file, as Excel reads it.
            Assert.Equal(1, new XSSFWorkbook(Dir + "plain.xlsx").GetSheetAt(0).LastRowNum);
            IRow plain = Open(Dir + "plain.xlsx").GetSheetAt(0).GetRow(1);
            // Unlike ExportExport, ExportToFile is expected to write the int 1 as the string "1".
            Assert.Equal("1", plain.GetCell(1).StringCellValue);
            Assert.Equal("C0", Open(Dir + "plain.xlsx").GetSheetAt(0).GetRow(0).GetCell(0).StringCellValue);
        }

        /// <summary>
        /// Each case pairs a type and a role with the title expected in A1 of the template they
        /// select.
        /// </summary>
        [Theory]
        [InlineData("Offer", "SALES", "Offer Sales")]
        [InlineData("Order", "GM", "Order Coordinator")]
        [InlineData("MLFB", "ADMIN", "MLFB Admin")]
        public void ExportByRoleFillsTheRoleTemplateAndSums(string type, string role, string template)
        {
            // Typed(2, 12) reaches column L, so the summed columns J and L both hold data.
            ISheet sheet = Open(excel.ExportByRole(type + ".xlsx", Typed(2, 12), type, role, "OF-1")).GetSheet(type);
            AssertFilled(sheet, template, "OF-1");
        }

        /// <summary>
        /// The status string picks the template, checked through its title; 0, 9 and distributor
        /// each lead to a different one.
        /// </summary>
        [Theory]
        [InlineData("0", "PabOrder 0")]
        [InlineData("9", "PabOrder 2")]
        [InlineData("distributor", "PabOrder 5")]
        public void ExportByStatusFillsTheStatusTemplateAndSums(string status, string template)
        {
            AssertFilled(Open(excel.ExportByStatus("pab.xlsx", Typed(2, 12), "PabOrder", status, "REQ-1")).GetSheet("PabOrder"), template, "REQ-1");
        }

        private static void AssertFilled(ISheet sheet, string template, string number)
        {
            // Title in A1 and the passed number in C2.
            Assert.Equal(template, sheet.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal(number, sheet.GetRow(1).GetCell(2).StringCellValue);
            // Data starts at row index 4; with two data rows the last is index 5, and the total
            // row is index 6, Excel row 7.
            AssertTypedRow(sheet.GetRow(4));
            Assert.Equal(BorderStyle.Thin, sheet.GetRow(5).GetCell(0).CellStyle.BorderBottom);
            Assert.Equal("汇总", sheet.GetRow(6).GetCell(0).StringCellValue);
            Assert.Equal(CellType.Blank, sheet.GetRow(6).GetCell(8).CellType);
            Assert.Equal("SUM(J5:J6)", sheet.GetRow(6).GetCell(9).CellFormula);
            Assert.Equal("SUM(L5:L6)", sheet.GetRow(6).GetCell(11).CellFormula);
        }

        [Fact]
        public void TemplateExportsAtTheSameTimeKeepTheirOwnData()
        {
            // Two tasks, each with its own ExcelHelper, write 20 files apiece from the one
            // Offer_PM.xlsx template. Each file must hold its own marker, such as t1_7, so any
            // state shared between concurrent exports would show up as a wrong value.
            Task.WaitAll(Enumerable.Range(0, 2).Select(t => Task.Run(() =>
            {
                var helper = new ExcelHelper();
                // Strings(1, marker) is a one-column table whose single row is the marker.
                for (int i = 0; i < 20; i++)
                    helper.ExportTemplate("parallel" + t + "_" + i + ".xlsx", Strings(1, "t" + t + "_" + i), "Offer", "Offer_PM.xlsx");
            })).ToArray());
            // ExportTemplate writes under uploads/excel in the base directory rather than Dir, and
            // the returned paths were not kept, so the path is rebuilt here. The marker sits in
            // row 1, the first row written.
            for (int t = 0; t < 2; t++)
                for (int i = 0; i < 20; i++)
                    Assert.Equal("t" + t + "_" + i, Open(AppDomain.CurrentDomain.BaseDirectory + "uploads/excel/parallel" + t + "_" + i + ".xlsx").GetSheet("Offer").GetRow(1).GetCell(0).StringCellValue);
        }

        [Fact]
        public void ExportTemplateWritesFromTheSecondRow()
        {
            ISheet sheet = Open(excel.ExportTemplate("template.xlsx", Typed(2), "Offer", "Offer_PM.xlsx")).GetSheet("Offer");
            // Row 0 keeps the template's own header, so the first table row lands in row 1.
            AssertTypedRow(sheet.GetRow(1));
            Assert.Equal("s1", sheet.GetRow(2).GetCell(0).StringCellValue);
            // Written data rows are expected to carry a thin bottom border.
            Assert.Equal(BorderStyle.Thin, sheet.GetRow(2).GetCell(0).CellStyle.BorderBottom);
        }

        /// <summary>
        /// Columns are untyped strings, and each row string is split on commas. Strings(3) with no
        /// rows gives the empty table that the failure cases use.
        /// </summary>
        public static DataTable Strings(int columns, params string[] rows)
        {
            DataTable table = new DataTable();
            for (int c = 0; c < columns; c++)
                table.Columns.Add("C" + c);
            foreach (string row in rows)
                table.Rows.Add(row.Split(','));
            return table;
        }

        [Fact]
        public void EventTemplatePutsHeadAndBodyInPlace()
        {
            // One head row of three values and two body rows of six.
            DataTable head = Strings(3, "Event,Shanghai,2024");
            DataTable body = Strings(6, "1,Li,Dept,2,3,6", "2,Wang,Dept,4,5,20");
            Assert.Equal("ok", excel.ExportExportByTemplate(Dir, "event.xlsx", head, body));
            ISheet sheet = Open(Dir + "event.xlsx").GetSheet("Event Registration");
            // The second head value goes to D8, row index 7, column 3.
            Assert.Equal("Shanghai", sheet.GetRow(7).GetCell(3).StringCellValue);
            // The second body row sits at row index 24, so the body starts at index 23.
            Assert.Equal("Wang", sheet.GetRow(24).GetCell(1).StringCellValue);
            // Column F of a body row holds a formula multiplying its D and E cells, not the sixth
            // value given.
            Assert.Equal("D25*E25", sheet.GetRow(24).GetCell(5).CellFormula);
            // An empty head table makes the method return a message instead of throwing; the test
            // only needs that message to mention position 0.
            Assert.Contains("position 0", excel.ExportExportByTemplate(Dir, "event.xlsx", Strings(3), body));
        }

        [Fact]
        public void PeldeTecTemplateNumbersLinesAndAddsTheTotalRow()
        {
            DataTable head = Strings(13, string.Join(",", Enumerable.Range(1, 13).Select(i => "h" + i)));
            DataTable body = Strings(12, "x,6ES7,a,b,c,d,e,f,g,h,i,j", "y,6ES8,a,b,c,d,e,f,g,h,i,j");
            Assert.Equal("ok", excel.AKeyOrderByTemplate(Dir, "order.xlsx", head, body));
            ISheet sheet = Open(Dir + "order.xlsx").GetSheet("sheet1");
            // The 13th head value lands at row index 12, column 1.
            Assert.Equal("h13", sheet.GetRow(12).GetCell(1).StringCellValue);
            // Column A of the second body row holds its line number 2, so body rows start at index
            // 15, and the body's own values begin in column B.
            Assert.Equal(2, sheet.GetRow(16).GetCell(0).NumericCellValue);
            Assert.Equal("6ES8", sheet.GetRow(16).GetCell(1).StringCellValue);
            // The twelfth body value gets no cell in column L.
            Assert.Null(sheet.GetRow(16).GetCell(11));
            // The total row follows the last body row and carries two labels, in A and E.
            Assert.StartsWith("Total Amount without VAT", sheet.GetRow(17).GetCell(0).StringCellValue);
            Assert.StartsWith("Total with VAT", sheet.GetRow(17).GetCell(4).StringCellValue);
            Assert.Equal(4, sheet.NumMergedRegions);
            Assert.Contains("position 0", excel.AKeyOrderByTemplate(Dir, "order.xlsx", Strings(13), body));
        }

        [Fact]
        public void TxtExportWritesOneLinePerRow()
        {
            string[] names = { "SoldToParty", "B", "MaterialNumber", "D", "ConditionType", "K", "SalesOrg", "L", "DistributionChannel", "N", "SPORef", "X", "PriceRate", "Y", "ValidFromDate", "AB", "ValidToDate", "AC" };
            DataTable table = new DataTable();
            foreach (string name in names)
                table.Columns.Add(name);
            // Every value in the first row ends in "|". The expected line is string.Concat of
            // those values, so the helper puts nothing between values and keeps column order.
            table.Rows.Add(names.Select(n => n.ToLower() + "|").ToArray());
            table.Rows.Add(names.Select(n => "2").ToArray());
            Assert.Equal("ok", new TxtHelper().AKeyOrderExport(Dir, "order.txt", table));
            // The second row of eighteen "2" values becomes a line of eighteen 2s.
            Assert.Equal(new[] { string.Concat(names.Select(n => n.ToLower() + "|")), new string('2', 18) }, File.ReadAllLines(Dir + "order.txt"));
            // A folder that does not exist gives a returned message other than "ok", not an
            // exception.
            Assert.NotEqual("ok", new TxtHelper().AKeyOrderExport(Dir + "missing/", "order.txt", table));
        }
    }
}
