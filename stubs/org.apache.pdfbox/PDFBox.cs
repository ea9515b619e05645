// Stand-in for the PDFBox library (the .NET build of Apache PDFBox): loads a PDF and strips the
// text of a page range, handed on to PdfPig.
using System.Linq;
using System.Text;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace org.apache.pdfbox.pdmodel
{
    public class PDDocument
    {
        internal PdfDocument Document { get; private set; }

        public static PDDocument load(string path)
        {
            return new PDDocument { Document = PdfDocument.Open(path) };
        }

        public int getNumberOfPages()
        {
            return Document.NumberOfPages;
        }

        public void close()
        {
            Document.Dispose();
        }
    }
}

namespace org.apache.pdfbox.util
{
    using org.apache.pdfbox.pdmodel;

    public class PDFTextStripper
    {
        private bool sortByPosition;
        private int startPage = 1;
        private int endPage = int.MaxValue;

        public void setSortByPosition(bool sort)
        {
            sortByPosition = sort;
        }

        public void setStartPage(int page)
        {
            startPage = page;
        }

        public void setEndPage(int page)
        {
            endPage = page;
        }

        /// <summary>
        /// The text of pages startPage to endPage (1-based, inclusive), a line of text to a line of
        /// the page: top to bottom and left to right when sorted by position, else in the order of
        /// the content.
        /// </summary>
        public string getText(PDDocument document)
        {
            StringBuilder text = new StringBuilder();
            for (int i = startPage; i <= System.Math.Min(endPage, document.getNumberOfPages()); i++)
            {
                Page page = document.Document.GetPage(i);
                if (sortByPosition)
                {
                    foreach (var line in page.GetWords().GroupBy(w => System.Math.Round(w.BoundingBox.Bottom)).OrderByDescending(g => g.Key))
                    {
                        text.Append(string.Join(" ", line.OrderBy(w => w.BoundingBox.Left).Select(w => w.Text))).Append('\n');
                    }
                }
                else
                {
                    text.Append(ContentOrderTextExtractor.GetText(page)).Append('\n');
                }
            }
            return text.ToString();
        }
    }
}
