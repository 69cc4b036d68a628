/*
 * Checks the Ebook record that EbookObjectGenerator builds from real PDFs: each test writes a
 * small PDF with iTextSharp into a per-instance temporary folder, runs the generator on it and
 * asserts field values, including how a missing or blank author and non-PDF extensions are
 * handled.
 */
namespace PdfReaderControlLibrary.Tests
{
    using System;
    using System.Globalization;
    using System.IO;

    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using Xunit;

    using CapstoneProjectAEReader.Entities.Models;

    public class EbookObjectGeneratorTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own randomly
        /// named folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public EbookObjectGeneratorTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // Recursive delete removes the PDFs the test wrote along with the folder.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Writes a PDF with the given number of pages, and an Author entry unless author is null.
        /// </summary>
        private string WritePdf(string fileName, int pages, string author)
        {
            string filePath = Path.Combine(folder, fileName);

            using (FileStream stream = new FileStream(filePath, FileMode.Create))
            {
                Document document = new Document();
                // The writer must be attached before Open so that the content added afterwards is
                // written to the stream.
                PdfWriter.GetInstance(document, stream);

                if (author != null)
                {
                    document.AddAuthor(author);
                }

                document.Open();

                for (int page = 1; page <= pages; page++)
                {
                    // iText drops a page with no content, so each page gets a paragraph to make
                    // the page count match.
                    document.NewPage();
                    document.Add(new Paragraph("Page " + page));
                }

                document.Close();
            }

            return filePath;
        }

        [Fact]
        public void GenerateEbookObj_BuildsTheRecordOfAPdf()
        {
            string filePath = WritePdf("Sample Book.pdf", 3, " Jane Doe ");
            // ImportDate keeps only whole seconds, so the lower bound is moved back one second;
            // otherwise a time like 12:00:00.7 stored as 12:00:00 would fall before it.
            DateTime before = DateTime.Now.AddSeconds(-1);

            Ebook book = new EbookObjectGenerator().GenerateEbookObj(filePath);

            Assert.Equal(".pdf", book.Type);
            Assert.Equal("Sample Book", book.Title);
            Assert.Equal("Jane Doe", book.Author);
            Assert.Equal(3, book.PageCount);
            Assert.Equal(filePath, book.Path);
            DateTime imported = DateTime.ParseExact(book.ImportDate, "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            Assert.InRange(imported, before, DateTime.Now);
            Assert.Equal(0, book.Rating);
            Assert.Equal("", book.Publisher);
            Assert.Equal(1, book.CurrentPage);
            Assert.Empty(book.Group);
            // The bookmark path is relative and built from the file name without extension, so
            // "Sample Book.pdf" maps to "Sample Book.xml".
            Assert.Equal(@"AeReaderData\Temp\Sample Book.xml", book.BookmarkPath);
        }

        /// <summary>
        /// With no Author entry the generator yields an empty string, but an entry of only spaces
        /// trims to nothing and yields "N/A".
        /// </summary>
        [Theory]
        [InlineData(null, "")]
        [InlineData("   ", "N/A")]
        public void GenerateEbookObj_MissingOrBlankAuthor(string author, string expected)
        {
            string filePath = WritePdf("book.pdf", 1, author);

            Assert.Equal(expected, new EbookObjectGenerator().GenerateEbookObj(filePath).Author);
        }

        /// <summary>
        /// Type is matched on the extension without regard to case, so ".PDF" gives ".pdf", while a
        /// PDF saved as .txt gets a null Type although its content is valid.
        /// </summary>
        [Theory]
        [InlineData("book.txt", null)]
        [InlineData("book.PDF", ".pdf")]
        public void GenerateEbookObj_TypeComesFromThePdfExtensionOnly(string fileName, string expected)
        {
            string filePath = WritePdf(fileName, 1, "Author");

            Assert.Equal(expected, new EbookObjectGenerator().GenerateEbookObj(filePath).Type);
        }
    }
}
