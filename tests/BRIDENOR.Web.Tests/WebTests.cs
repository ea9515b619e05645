/*
 * Drives System.Web objects without a web server to check the HttpRuntime-backed cache writer,
 * grid filtering read from an HttpContext, and the Excel import and export helpers. Requests come
 * either from HttpRequest built from a query string or from WorkerRequest, which stands in for the
 * host and captures response headers and bytes. Upload builds a multipart body that System.Web
 * parses into an HttpPostedFile, and Workbook supplies xlsx bytes for it. Export needs
 * HttpContext.Current set before the call and a Flush afterwards so the captured response is
 * complete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using BRIDENOR.Common;
using BRIDENOR.Common.Cache;
using BRIDENOR.Common.OrderBy;
using BRIDENOR.Tests;
using Xunit;

namespace BRIDENOR.Web.Tests
{
    /// <summary>
    /// What runs through System.Web. Under Mono, System.Web's runtime takes over the process's
    /// configuration for web.config, so these run apart from the tests that read App.config.
    /// </summary>
    public class WebTests
    {
        [Fact]
        public void CacheWriterAddsReadsReplacesAndExpires()
        {
            ICacheWriter cache = new HttpRuntimeCacheWriter();
            cache.AddCache("plain", "one");
            // An absolute expiry five minutes out keeps this entry alive for the whole test,
            // unlike the short one below.
            cache.AddCache("dated", 5, DateTime.Now.AddMinutes(5));
            Assert.Equal("one", cache.GetCache("plain"));
            Assert.Equal(5, cache.GetCache<int>("dated"));
            // SetCache must overwrite an existing key; both keys already exist here, so
            // replacement is what is checked.
            cache.SetCache("plain", "two");
            cache.SetCache("dated", 6, DateTime.Now.AddMinutes(5));
            Assert.Equal("two", cache.GetCache<string>("plain"));
            Assert.Equal(6, cache.GetCache("dated"));
            cache.AddCache("gone", "x", DateTime.Now.AddMilliseconds(200));
            // Waiting twice the 200 ms lifetime leaves margin for the cache's expiry check before
            // the entry is read again.
            Thread.Sleep(400);
            Assert.Null(cache.GetCache("gone"));
        }

        [Fact]
        public void WhereWithHttpContextReadsTheGridRequest()
        {
            // The two filters are combined: "Steel plant" also contains "lant" but has
            // Project_Source 2, so only "Water Plant" survives filter 1.
            var request = new HttpRequest("", "http://localhost/grid", "filterscount=2&filterdatafield0=Project_Name_EN&filtervalue0=lant&filtercondition0=Like"
                + "&filterdatafield1=Project_Source&filtervalue1=1&filtercondition1=EQUAL");
            var context = new HttpContext(request, new HttpResponse(TextWriter.Null));
            Assert.Equal(new[] { "Water Plant" }, HelperTests.Names(HelperTests.Projects().Where(context)));
            // The count claims a million filters while only index 0 is present, and the expected
            // result shows Where still applies that one filter.
            request = new HttpRequest("", "http://localhost/grid", "filterscount=1000000&filterdatafield0=Project_Source&filtervalue0=2&filtercondition0=EQUAL");
            Assert.Equal(new[] { "Steel plant", "Airport" }, HelperTests.Names(HelperTests.Projects().Where(new HttpContext(request, new HttpResponse(TextWriter.Null)))));
        }

        /// <summary>
        /// A request as ASP.NET's host hands it to System.Web: a body, if any, and what is sent back.
        /// </summary>
        private class WorkerRequest : SimpleWorkerRequest
        {
            /// <summary>
            /// Null marks a GET with no body; the verb and Content-Length answers both follow from
            /// it.
            /// </summary>
            private readonly byte[] body;
            private readonly string contentType;
            public readonly MemoryStream Sent = new MemoryStream();
            public readonly Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            public WorkerRequest(byte[] body, string contentType)
                : base("/", AppDomain.CurrentDomain.BaseDirectory, "upload.aspx", "", TextWriter.Null)
            {
                this.body = body;
                this.contentType = contentType;
            }

            public override string GetHttpVerbName() { return body == null ? "GET" : "POST"; }
            public override string GetKnownRequestHeader(int index)
            {
                // Only Content-Type and Content-Length are answered; every other known header
                // reads as absent.
                return index == HeaderContentType ? contentType : index == HeaderContentLength && body != null ? body.Length.ToString() : null;
            }
            public override byte[] GetPreloadedEntityBody() { return body; }
            /// <summary>
            /// Reporting the whole body as preloaded means System.Web takes it from
            /// GetPreloadedEntityBody alone.
            /// </summary>
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }
            /// <summary>
            /// Headers are stored by name, case-insensitively, so assertions can look up
            /// "Content-Length" whatever casing the runtime sends.
            /// </summary>
            public override void SendKnownResponseHeader(int index, string value) { Headers[GetKnownResponseHeaderName(index)] = value; }
            public override void SendUnknownResponseHeader(string name, string value) { Headers[name] = value; }
            public override void SendResponseFromMemory(byte[] data, int length) { Sent.Write(data, 0, length); }
        }

        private static HttpPostedFile Upload(string fileName, byte[] content)
        {
            string boundary = "----bridenor";
            var body = new MemoryStream();
            // The file name is placed in the part's Content-Disposition, so the extension given
            // here is what the helpers see on the posted file.
            byte[] head = Encoding.UTF8.GetBytes("--" + boundary + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            byte[] tail = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
            body.Write(head, 0, head.Length);
            body.Write(content, 0, content.Length);
            body.Write(tail, 0, tail.Length);
            // Request.Files parses the multipart body through the worker request and returns the
            // part named "file".
            return new HttpContext(new WorkerRequest(body.ToArray(), "multipart/form-data; boundary=" + boundary)).Request.Files["file"];
        }

        private static byte[] Workbook(params string[][] rows)
        {
            var stream = new MemoryStream();
            ExcelTests.Book(true, rows).Write(stream);
            return stream.ToArray();
        }

        [Fact]
        public void UploadedWorkbookIsSavedReadAndDeleted()
        {
            string error = "";
            // A fresh GUID makes the name unique, so the later directory check cannot match a file
            // left by another run.
            string upload = "orders" + Guid.NewGuid().ToString("N");
            DataTable table = new ExcelHelper().GetExcelData(Upload(upload + ".xlsx", Workbook(new[] { "MLFB", "Qty" }, new[] { "6ES7", "2" })), 2, ref error);
            Assert.Equal("", error);
            Assert.Equal("6ES7", table.Rows[0]["MLFB"]);
            // After reading, no file with this upload's name may remain in uploads/excel.
            Assert.DoesNotContain(Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory + "uploads/excel"), f => Path.GetFileName(f).StartsWith(upload));
            table = new ExcelHelper().GetExcelDataShiptoUpload(Upload("shipto.xlsx", Workbook(new[] { "Ship-to" }, new[] { "1234567" })), 1, ref error);
            // The seven-digit ship-to "1234567" comes back left-padded with zeros to ten
            // characters.
            Assert.Equal("0001234567", table.Rows[0][0]);
        }

        [Fact]
        public void UploadOtherThanXlsxIsRefused()
        {
            string error = "";
            // A .csv name is refused on its extension; the helper returns null and fills the error
            // text instead.
            Assert.Null(new ExcelHelper().GetExcelData(Upload("orders.csv", Encoding.UTF8.GetBytes("a,b")), 2, ref error));
            Assert.Equal("文件类型不对，只能导入xlsx格式的文件", error);
            error = "";
            Assert.Null(new ExcelHelper().GetExcelDataShiptoUpload(Upload("shipto.csv", Encoding.UTF8.GetBytes("a,b")), 1, ref error));
            Assert.Equal("文件类型不对，只能导入xlsx格式的文件", error);
        }

        [Fact]
        public void ExportExcelSendsTheFileAsAnAttachment()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "export.xlsx";
            byte[] content = Workbook(new[] { "a" });
            File.WriteAllBytes(path, content);
            var worker = new WorkerRequest(null, null);
            var context = new HttpContext(worker);
            // ExportExcel takes only a path, so the response it writes must be reachable through
            // HttpContext.Current.
            HttpContext.Current = context;
            try
            {
                ExcelHelper.ExportExcel(path);
            }
            catch (ThreadAbortException)
            {
                // Response.End ends a request by aborting the thread; ResetAbort cancels that so
                // the test can go on to its assertions.
                Thread.ResetAbort();
            }
            finally
            {
                HttpContext.Current = null;
            }
            // As the host does at the end of the request.
            context.Response.Flush();
            Assert.Equal("attachment;filename=export.xlsx", worker.Headers["Content-Disposition"]);
            Assert.Equal(content.Length.ToString(), worker.Headers["Content-Length"]);
            // StartsWith allows for a charset the runtime may append to the content type.
            Assert.StartsWith("application/vnd.ms-excel", worker.Headers["Content-Type"]);
            Assert.Equal(content, worker.Sent.ToArray());
        }
    }
}
