/*
 * Holds the fields the reader keeps per imported book. ImportDate is text rather than a DateTime,
 * so callers must parse it; Group starts null unless whoever builds the record sets it.
 */
namespace CapstoneProjectAEReader.Entities.Models
{
    using System.Collections.Generic;

    /// <summary>
    /// The record the reader keeps for each imported book.
    /// </summary>
    public class Ebook
    {
        public string Type { get; set; }

        public string Title { get; set; }

        public string Author { get; set; }

        public string Path { get; set; }

        public string ImportDate { get; set; }

        public string Publisher { get; set; }

        public string BookmarkPath { get; set; }

        public int PageCount { get; set; }

        public int Rating { get; set; }

        public int CurrentPage { get; set; }

        public List<string> Group { get; set; }
    }
}
