/*
 * Builds an Ebook record for a PDF path by opening the file through iTextSharp for its page count
 * and Author entry, then filling fixed starting values. BookmarkPath points at the per-title XML
 * under AeReaderData\Temp. A private helper renders a file's first page to a 72-dpi PNG through
 * Ghostscript.
 */
namespace PdfReaderControlLibrary
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    using iTextSharp.text.pdf;

    using CapstoneProjectAEReader.Entities.Models;

    using System.Windows;
    using System.Drawing;
    using GhostscriptSharp.Settings;

    public class EbookObjectGenerator
    {
        public Ebook GenerateEbookObj(string filePath)
        {
            Ebook eBookInfo = new Ebook();
            FileInfo info = new FileInfo(filePath);

            //get Type of the file
            if (info.Extension.Equals(".pdf", StringComparison.InvariantCultureIgnoreCase))
            {
                // Only a .pdf extension, in any letter case, sets Type; "BOOK.PDF" still gets
                // ".pdf", and other extensions leave Type unset.
                eBookInfo.Type = ".pdf";
            }

            //Init Pdf Reader
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(filePath);

            //get PageCount of the file 
            eBookInfo.PageCount = reader.NumberOfPages;

            //get Title of the file 
            eBookInfo.Title = Path.GetFileNameWithoutExtension(filePath);

            //get Author of the file 
            if (!reader.Info.ContainsKey("Author"))
            {
                eBookInfo.Author = "";
            }
            else
            {
                // Trimmed, and replaced by "N/A" when only whitespace remains; an absent entry
                // gives an empty string instead.
                eBookInfo.Author = reader.Info["Author"].Trim();

                if (String.IsNullOrWhiteSpace(eBookInfo.Author))
                {
                    eBookInfo.Author = "N/A";
                }
            }

            //get FilePath
            eBookInfo.Path = filePath;

            //get importDate
            eBookInfo.ImportDate = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

            //init Rating
            eBookInfo.Rating = 0;

            //init Publisher
            eBookInfo.Publisher = "";

            //init CurrentPage
            eBookInfo.CurrentPage = 1;

            //Dispose the current Pdf Reader
            reader.Close();

            //init group
            eBookInfo.Group = new List<string>();

            // Relative to the current directory, and made from the title alone, so files with the
            // same name map to the same bookmark XML.
            eBookInfo.BookmarkPath = @"AeReaderData\Temp\" + eBookInfo.Title + @".xml";

            return eBookInfo;
        }

        private static void GetPdfThumbnail(string sourcePdfFilePath, string destinationPngFilePath)
        {
            // Only page 1 is rendered, at 72 dpi with letter as the page size.
            GhostscriptSharp.GhostscriptWrapper.GenerateOutput(sourcePdfFilePath, destinationPngFilePath, new GhostscriptSharp.GhostscriptSettings()
            {
                Device = GhostscriptSharp.Settings.GhostscriptDevices.pngalpha,
                Page = new GhostscriptPages()
                {
                    Start = 1,
                    End = 1,
                    AllPages = false,
                },
                Resolution = new System.Drawing.Size()
                {
                    Height = 72,
                    Width = 72
                },
                Size = new GhostscriptPageSize()
                {
                    Native = GhostscriptSharp.Settings.GhostscriptPageSizes.letter
                }
            });
        }
    }
}
