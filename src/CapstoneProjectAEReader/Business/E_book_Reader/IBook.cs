/*
 * Declares the operations the reader's window calls on whichever book control it hosts: paging,
 * zoom, bookmarks, notes, search, display settings, thumbnails and building a book record. The
 * base is a Windows Forms UserControl, yet the bookmark members take WPF event arguments and a WPF
 * TreeView, so every implementation depends on both UI stacks. Each concrete reader must override
 * every member.
 */
namespace CapstoneProjectAEReader.Business.E_book_Reader
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Forms;
    using CapstoneProjectAEReader.Entities.Models;

    /// <summary>
    /// A reader control for one kind of book, hosted by the reader's window.
    /// </summary>
    public abstract class IBook : UserControl
    {
        public abstract void DisposeControl(bool disposing);

        public abstract string CheckLoading();

        public abstract void DisplayNextPage();

        public abstract void DisplayPrevioudPage();

        public abstract void DisplayFirstPage();

        public abstract void DisplayLastPage();

        public abstract void ZoomIn();

        public abstract void ZoomOut();

        public abstract void GoToPage(int intPageNumber);

        public abstract string GetSelectedText();

        /// <summary>
        /// The bookmark members take the WPF selection-changed arguments together with the selected
        /// item's text instead of a bookmark object.
        /// </summary>
        public abstract void AddBookmark(RoutedPropertyChangedEventArgs<Object> e, string strSelectedItem, string strAddingItem, string strPageNumber);

        public abstract void DeleteBookmark(RoutedPropertyChangedEventArgs<Object> e, string strSelectedItem);

        public abstract void UpdateBookmark(RoutedPropertyChangedEventArgs<Object> e, string strSelectedItem, string strUpdateItem);

        public abstract string GetBookmarkPageNumber(RoutedPropertyChangedEventArgs<Object> e, string strSelectedItem);

        /// <summary>
        /// The XML path here can be the BookmarkPath of an Ebook record, which the generator sets
        /// to an .xml file named after the book.
        /// </summary>
        public abstract void LoadBookmark(System.Windows.Controls.TreeView tvBookmark, string xmlFilePath);

        public abstract List<Note> LoadNotesOfPage(int pageNumber);

        public abstract void PressKeys();

        public abstract void SearchContent(string content);

        /// <summary>
        /// The tests show what EbookObjectGenerator puts in each field of the returned record.
        /// </summary>
        public abstract Ebook GenerateEbookObj(string filePath);

        public abstract void SetReadingMode(int mode);

        public abstract void SetFontSize(int size);

        public abstract void SetFontType(string type);

        public abstract void GetPdfThumbnail(string sourcePdfFilePath, string destinationPngFilePath);
    }
}
