/*
 * Reads each command-line argument as a PDF path, has one shared EbookObjectGenerator build its
 * Ebook record, and prints selected fields as labeled lines with a blank line after each book;
 * with no arguments nothing is printed.
 */
namespace EbookInfo
{
    using System;

    using CapstoneProjectAEReader.Entities.Models;
    using PdfReaderControlLibrary;

    /// <summary>
    /// Prints the book record that EbookObjectGenerator builds for each PDF path given.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            EbookObjectGenerator generator = new EbookObjectGenerator();

            foreach (string filePath in args)
            {
                Ebook book = generator.GenerateEbookObj(filePath);

                Console.WriteLine("Title: " + book.Title);
                Console.WriteLine("Author: " + book.Author);
                Console.WriteLine("PageCount: " + book.PageCount);
                Console.WriteLine("Type: " + book.Type);
                Console.WriteLine("Path: " + book.Path);
                // ImportDate is already text in the generator's "yyyy/MM/dd HH:mm:ss" form, so it
                // prints as stored; Publisher, Rating, CurrentPage and Group are not shown.
                Console.WriteLine("ImportDate: " + book.ImportDate);
                Console.WriteLine("BookmarkPath: " + book.BookmarkPath);
                Console.WriteLine();
            }
        }
    }
}
