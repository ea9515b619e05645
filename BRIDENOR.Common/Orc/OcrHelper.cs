/*
 * Extracts fields from the text of a PDF form with PDFBox and returns them as a list of strings:
 * an ID, process details, partner values and a checking result. Text is read one page at a time,
 * sorted by position; if that throws, the page is reread unsorted and the document is handled as
 * the second layout, whose text is cut at fixed markers and rewritten under the headings the line
 * parser looks for. The parser then walks the lines with counters that each heading sets, appends
 * continuation lines to the last entry, and drops empty entries before returning. RecognizeOcr
 * only forwards to Recognize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NPOI.Util;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Text.RegularExpressions;
using System.IO;
using org.apache.pdfbox.pdmodel;
using org.apache.pdfbox.util;

namespace BRIDENOR.Common.Orc
{
    public class OcrHelper
    {
        public static List<string> RecognizeOcr(string path)
        {
            return Recognize(path);
        }

        public static List<string> Recognize(string source)
        {
            PDDocument document = null;
            try
            {
                //读取PDF文件信息，并存入集合返回。
                List<string> result = new List<string>();
                // A missing or unreadable file throws here, before any entry is collected.
                document = PDDocument.load(source);
                PDFTextStripper stripper = new PDFTextStripper();
                stripper.setSortByPosition(true);
                int numberOfPages = document.getNumberOfPages();
                //全部文本
                StringBuilder text = new StringBuilder();
                //是否是德文
                bool isGerman = false;
                //是否有注释
                string comment = string.Empty;

                // PDFBox numbers pages from 1, so the loop runs up to numberOfPages inclusive;
                // setting start and end page to i limits each getText call to one page.
                for (int i = 1; i <= numberOfPages; i++)
                {
                    stripper.setStartPage(i);
                    stripper.setEndPage(i);
                    string pageText;
                    try
                    {
                        stripper.setSortByPosition(true);
                        pageText = stripper.getText(document);
                    }
                    catch
                    {
                        // A second failure here propagates. Once isGerman is set it stays true for
                        // the rest of the document, even if later pages extract sorted.
                        stripper.setSortByPosition(false);
                        pageText = stripper.getText(document);
                        isGerman = true;
                    }
                    // The extra newline keeps the last line of a page apart from the first line of
                    // the next.
                    text.Append(pageText + "\n");
                }

                // Every marker must be present. IndexOf returns -1 otherwise, and Substring throws
                // to the caller.
                if (isGerman)
                {
                    //获取ID
                    string orderID = text.ToString().Substring(text.ToString().IndexOf("ID:"), 11).Trim();
                    //获取关于此流程的数据
                    string content = "Information concerning process: \n" + text.ToString().Substring(text.ToString().IndexOf("Order SPR"), text.ToString().IndexOf("Name of user") - text.ToString().IndexOf("Order SPR"));
                    //获取了解伙伴的数据
                    string recipient = "Involved partner:\n" + text.ToString().Substring(text.ToString().IndexOf("Order Recipient (Seller)"), text.ToString().IndexOf("sender / supplier") - text.ToString().IndexOf("Order Recipient"));
                    //获取检查结果数据
                    string checkingResult = "Checking result \n" + text.ToString().Substring(text.ToString().IndexOf("Order AWV"));
                    // orderID holds the 11 characters starting at "ID:", so "ID:12345678" fits
                    // exactly and a shorter ID takes following text with it. Each rebuilt block
                    // begins with a heading that the parser below matches, so both layouts share
                    // one parser.
                    text = new StringBuilder();
                    text.Append(orderID + "\n" + content + "\n" + recipient + "\n" + checkingResult);
                }
                else
                {
                    // In this layout the text is kept and only the span from "Order AWV" up to "In
                    // case of" is saved, with CRLF breaks turned into spaces; the result branch
                    // splits this span instead of the current line.
                    comment =
                        text.ToString().Substring(
                            text.ToString().IndexOf("Order AWV"), text.ToString().IndexOf("In case of") - text.ToString().IndexOf("Order AWV")
                        ).Replace("\r\n", " ").Trim();
                }
                //将数据转为流，流转为文本。
                MemoryStream stream = new System.IO.MemoryStream();
                // StreamWriter and StreamReader both default to UTF-8, so the round trip only
                // serves to read the text line by line; flushing and resetting the position make
                // the reader start at the first byte.
                StreamWriter writer = new StreamWriter(stream);
                writer.Write(text.ToString());
                writer.Flush();
                stream.Position = 0;
                StreamReader reader = new System.IO.StreamReader(stream);
                // After a heading, linesToSkip lines are skipped and then linesToTake lines taken.
                // resulttype picks the block: 1 process, 2 partners, 3 result.
                int linesToTake = 0;
                int linesToSkip = 0;
                int resulttype = 0;
                // lineno counts every line, blank ones too, and only decides whether a project
                // name takes a continuation line.
                int lineno = 0;
                string line = string.Empty;
                while ((line = reader.ReadLine()) != null)
                {
                    line = line.Trim();
                    lineno++;
                    // While the last entry holds a given label, every non-blank line up to the
                    // next label is appended to it. These joins run before the line is handled
                    // below, so a joined line can also become an entry of its own.
                    if (result.Count > 0)
                    {
                        // In the rewritten layout the first ID line is added while the list is
                        // still empty, so a later ID line ends parsing after the first record.
                        if (line.Contains("ID:") && isGerman)
                        {
                            break;
                        }
                        // Only the fourth line of the text, counting blank lines, can continue the
                        // project name.
                        if (result[result.Count - 1].Contains("Name of project") && !line.Contains("Name of user") && line.Length > 0 && lineno == 4)
                        {
                            result[result.Count - 1] = result[result.Count - 1] + " " + line;
                        }
                        if (result[result.Count - 1].Contains("Order Recipient") && !line.Contains("Customer (Buyer)") && line.Length > 0)
                        {
                            result[result.Count - 1] = result[result.Count - 1] + " " + line;
                        }
                        if (result[result.Count - 1].Contains("Customer (Buyer)") && !line.Contains("Recipient of Goods") && !line.Contains("Ultimate End-User") && line.Length > 0)
                        {
                            result[result.Count - 1] = result[result.Count - 1] + " " + line;
                        }
                        if (result[result.Count - 1].Contains("Recipient of Goods") && !line.Contains("Ultimate End-User") && !line.Contains("sender / supplier") && line.Length > 0)
                        {
                            result[result.Count - 1] = result[result.Count - 1] + " " + line;
                        }
                        if (result[result.Count - 1].Contains("Ultimate End-User") && !line.Contains("sender / supplier") && line.Length > 0)
                        {
                            // This join adds no separating space, unlike the ones above.
                            result[result.Count - 1] = result[result.Count - 1] + line;
                        }
                    }
                    if (!line.Equals(""))
                    {
                        //获取当前单据的id
                        Match orderIDmatch = Regex.Match(line, "ID:\\d+");
                        if (orderIDmatch.Success)
                        {
                            GroupCollection orderIDgroups = orderIDmatch.Groups;
                            if (orderIDgroups.Count > 0)
                            {
                                result.Add(orderIDgroups[0].ToString());
                                continue;
                            }
                        }
                        Match matchstart = Regex.Match(line, "Information concerning process:");
                        Match matchstartrecipient = Regex.Match(line, "Involved partner:");
                        Match matchstatut = Regex.Match(line, @"Checking.*result");
                        // A heading line sets the mode and is not itself taken. For modes 1 and 2,
                        // linesToSkip keeps whatever value it had.
                        if (matchstart.Success)
                        {
                            linesToTake = 1;
                            resulttype = 1;
                        }
                        else if (matchstartrecipient.Success)
                        {
                            linesToTake = 9;
                            resulttype = 2;
                        }
                        else if (matchstatut.Success)
                        {
                            linesToSkip = 1;
                            linesToTake = 1;
                            resulttype = 3;
                        }
                        else if (linesToSkip > 0)//忽略部分内容
                        {
                            linesToSkip--;
                        }
                        else if (linesToTake-- > 0)
                        {
                            if (resulttype == 1)
                            {

                                // Group 1 runs from "Order " to the last space before "Name of
                                // project" and group 2 holds the rest, so "Order A B Name of
                                // project X" gives "Order A B " and "Name of project X"; continue
                                // keeps the raw line out of the list.
                                GroupCollection groups = Regex.Match(line, @"(Order .* )(Name of project.*)").Groups;
                                if (groups.Count > 0)
                                {
                                    result.Add(groups[1].ToString());
                                    result.Add(groups[2].ToString());
                                    continue;
                                }
                            }
                            if (resulttype == 2)
                            {
                                //忽略可忽略的内容
                                if (linesToTake == 8)
                                {
                                    // linesToTake has already been decremented from 9, so 8 here
                                    // marks the first line after "Involved partner:", which is
                                    // dropped.
                                    continue;
                                }
                                // The match is greedy: group 1 is the text after the last ": ".
                                // The whole line follows it below.
                                GroupCollection groups = Regex.Match(line, @".*: (.*)").Groups;
                                if (groups.Count > 0)
                                {
                                    result.Add(groups[1].ToString());
                                }
                            }
                            if (resulttype == 3)
                            {
                                // In the rewritten layout comment is empty and the current line is
                                // split; otherwise the saved span is split whatever the current
                                // line holds.
                                string[] words = line.Split(' ');
                                if (!string.IsNullOrEmpty(comment))
                                {
                                    words = (comment.Trim()).Split(' ');
                                }
                                int number;
                                // Example: "Order AWV SPR-7 Released 3" ends in a number with
                                // "SPR-7" third from last, which gives "Order, Released".
                                // Otherwise the first and last tokens are used. A numeric last
                                // token with fewer than three tokens throws.
                                if (int.TryParse(words[words.Length - 1], out number)
                                    && words[words.Length - 3].StartsWith("SPR"))
                                {
                                    result.Add(words[0] + ", " + words[words.Length - 2]);
                                    // Both branches end the whole loop, so the checking result is
                                    // always the last entry.
                                    break;
                                }
                                else
                                {
                                    result.Add(words[0] + ", " + words[words.Length - 1]);
                                    break;
                                }
                            }
                            // Only partner lines reach this, so each one is stored twice: the
                            // value after the last ": " and then the full line.
                            result.Add(line);
                        }
                    }
                }
                // Empty entries from unmatched groups are removed; the rest keep their order.
                return result.Where(item => !string.IsNullOrEmpty(item)).ToList();
            }
            finally
            {
                // Any failure, including a missing marker or an unreadable file, reaches the
                // caller; the document is closed either way.
                if (document != null)
                {
                    document.close();
                }
            }
        }
    }
}
