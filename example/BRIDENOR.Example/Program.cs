using System;
using System.Data;
using System.IO;
using System.Threading;
using BRIDENOR.Common;
using BRIDENOR.Common.Json;

namespace BRIDENOR.Example
{
    /// <summary>
    /// Reads the .xlsx named on the command line, prints it as JSON, writes it back beside it as
    /// .copy.xlsx and logs the run, as the web front end does with an upload.
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            log4net.Config.XmlConfigurator.Configure();
            ExcelHelper excel = new ExcelHelper();
            DataTable table = args.Length == 1 ? excel.ExcelToDataTable(args[0], true) : null;
            if (table == null)
            {
                Console.Error.WriteLine("usage: BRIDENOR.Example.exe <file.xlsx>");
                return 1;
            }
            Console.WriteLine(table.ToJson());
            string copy = Path.ChangeExtension(args[0], ".copy.xlsx");
            excel.ExportToFile(copy, table);
            Console.WriteLine("written: " + copy);
            LogHelper.WriteLog("Example read " + table.Rows.Count + " rows from " + args[0] + " and wrote " + copy);
            // LogHelper writes from a background queue.
            Thread.Sleep(500);
            return 0;
        }
    }
}
