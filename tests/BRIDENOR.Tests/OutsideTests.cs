/*
 * Runs helpers that reach outside the process: OcrHelper on PDFs made here, MailHelper against a
 * local SMTP server started as a python3 aiosmtpd process, and NetworkConnection on a share. Mail
 * content is judged from the server's standard output. The failure case is checked through the
 * shared log, using HelperTests.LogLength and LogSince.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Mail;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BRIDENOR.Common;
using BRIDENOR.Common.Orc;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace BRIDENOR.Tests
{
    /// <summary>
    /// The check-report PDF, mail on an SMTP server started here, and the network share.
    /// </summary>
    public class OutsideTests
    {
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        private static string Pdf(string name, params string[] lines)
        {
            var builder = new PdfDocumentBuilder();
            PdfPageBuilder page = builder.AddPage(PageSize.A4);
            var font = builder.AddStandard14Font(Standard14Font.Helvetica);
            for (int i = 0; i < lines.Length; i++)
                page.AddText(lines[i], 10, new PdfPoint(50, 800 - 20 * i), font);
            File.WriteAllBytes(Dir + name, builder.Build());
            return Dir + name;
        }

        /// <summary>
        /// The last line is the end marker; the next test removes it to make Recognize throw.
        /// </summary>
        private static readonly string[] Report =
        {
            "ID:12345678", "Information concerning process:", "Order 4711 Name of project Water", "Plant Phase II", "Involved partner:", "Role Name",
            "Order Recipient (Seller): ACME GmbH", "Customer (Buyer): Foo Co", "Recipient of Goods: Bar Ltd", "Ultimate End-User: Baz Inc",
            "sender / supplier: X", "Checking result", "Result of the check", "Order AWV SPR-7 Released 3", "In case of questions call us",
        };

        [Fact]
        public void CheckReportGivesIdProcessPartnersAndResult()
        {
            List<string> result = OcrHelper.RecognizeOcr(Pdf("report.pdf", Report));
            // The project name is joined across two lines, and each partner yields the text after
            // ": " followed by its whole line.
            var expected = new List<string> { "ID:12345678", "Order 4711 ", "Name of project Water Plant Phase II" };
            foreach (string partner in new[] { "Order Recipient (Seller): ACME GmbH", "Customer (Buyer): Foo Co", "Recipient of Goods: Bar Ltd", "Ultimate End-User: Baz Inc", "sender / supplier: X" })
                expected.AddRange(new[] { partner.Substring(partner.IndexOf(": ") + 2), partner });
            // The last expected entry comes from the check-result line.
            expected.Add("Order, Released");
            Assert.Equal(expected, result);
        }

        [Fact]
        public void CheckReportWithoutAMarkerOrNoPdfThrows()
        {
            Assert.ThrowsAny<ArgumentException>(() => OcrHelper.Recognize(Pdf("nomarker.pdf", Array.FindAll(Report, l => !l.StartsWith("In case of")))));
            File.WriteAllText(Dir + "nopdf.pdf", "plain text");
            Assert.ThrowsAny<Exception>(() => OcrHelper.Recognize(Dir + "nopdf.pdf"));
        }

        [Fact]
        public void SendMailReachesTheServerAndReportsAFailure()
        {
            int start = HelperTests.LogLength();
            var output = new StringBuilder();
            // -u keeps Python's output unbuffered, so each line reaches OutputDataReceived at
            // once.
            var server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l localhost:8025") { UseShellExecute = false, RedirectStandardOutput = true });
            server.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            server.BeginOutputReadLine();
            string text;
            try
            {
                // Waits up to about ten seconds for the port to accept connections.
                for (int i = 0; i < 100 && !Listening(); i++)
                    Thread.Sleep(100);
                var attachment = new Attachment(new MemoryStream(Encoding.UTF8.GetBytes("file body")), "report.txt");
                // The recipient list mixes ; and , and ends with a comma; the To header assertion
                // below expects exactly the two addresses.
                Assert.True(new MailHelper().SendMail("a@example.com;b@example.com,", "Order 4711", "<b>Released</b>", "cc@example.com,dd@example.com", new List<Attachment> { attachment }));
                // Waits until END MESSAGE shows in the output, so the whole mail has been printed
                // before it is read.
                for (int i = 0; i < 100 && !output.ToString().Contains("END MESSAGE"); i++)
                    Thread.Sleep(100);
                lock (output) text = output.ToString();
            }
            finally
            {
                // In finally so the server never outlives the test, even when an assertion fails.
                server.Kill();
                server.WaitForExit();
            }
            Assert.Contains("To: a@example.com, b@example.com", text);
            Assert.Contains("Cc: cc@example.com, dd@example.com", text);
            Assert.Contains("text/html", text);
            Assert.Contains("report.txt", text);
            // With the server gone, the call returns false rather than throwing, and the failure
            // reaches the log with the prefix checked next.
            Assert.False(new MailHelper().SendMail("a@example.com", "Order 4711", "body"));
            Assert.Contains("邮件发送：", HelperTests.LogSince(start, "邮件发送："));
        }

        private static bool Listening()
        {
            try
            {
                using (new TcpClient("localhost", 8025))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        [Fact]
        public void NetworkShareConnectsAndDisconnectsOnce()
        {
            Assert.Equal(0, NetworkConnection.Connect(@"\\fileserver\share", "Z:", "user", "secret"));
            Assert.Equal(0, NetworkConnection.Disconnect("Z:"));
            // A second disconnect of the same drive gives a nonzero code, 2250, instead of 0.
            Assert.Equal(2250, NetworkConnection.Disconnect("Z:"));
        }
    }
}
