/*
 * Hosts an ActiveX PDF viewer in a Windows Forms control and implements the reader operations of
 * IBook on it. Constructing with a path starts a BackgroundWorker whose work is marshalled back to
 * the viewer's thread. That work opens the file, then writes a bookmark XML and a first-page PNG
 * into AeReaderData\Temp unless they already exist. LoadBookmark parses that XML into xDoc and a
 * WPF TreeView, and must run before the bookmark edit and lookup methods. Those methods locate a
 * node from the selected tree item's position and save the whole document after each change. Copy
 * and search are driven by keystrokes sent to the focused viewer.
 */
namespace CapstoneProjectAEReader.Business.E_book_Reader
{
	using System;
	using System.Windows.Forms;
    using System.Runtime.InteropServices;  
    using AxAcroPDFLib;
    using System.Drawing;
    using System.Xml;
    using iTextSharp.text.pdf;
    using System.IO;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using CapstoneProjectAEReader.Entities.Models;
    using GhostscriptSharp.Settings;
    
    
	public partial class pdfReaderControl: IBook
	{
        /// <summary>
        /// Injects a key press or release into the system input stream, so it reaches whichever
        /// window has keyboard focus; PressKeys and SearchContent focus the viewer first for that
        /// reason.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern void keybd_event(byte bVk, byte bScan, int dwFlags,
       int dwExtraInfo);
        public const int KEYEVENTF_EXTENDEDKEY = 0x00000001; //Extended key flag
        public const int KEYEVENTF_KEYUP = 0x00000002; //Key up flag
        public const int VK_LCONTROL = 0xA2; //Left Control key code
        public const int A = 0x41; //A key code
        public const int C = 0x43; //C key code
        public const int F = 0x46; //F key code     

        /// <summary>
        /// Null until LoadBookmark runs; the add, delete, update and page lookup methods all query
        /// it and save it.
        /// </summary>
        public XmlDocument xDoc;
        /// <summary>
        /// Set by DoLoading to the XML path under AeReaderData\Temp; the edit methods save xDoc
        /// here, so it must name the same file that LoadBookmark read.
        /// </summary>
        public String xmlFilePath;
        private String filePath;
        public AxAcroPDF axAcroPDF1;
        /// <summary>
        /// Zoom offset in steps of 10 added to a base of 100, the zoom a file opens at, by ZoomIn and
        /// ZoomOut; it is not reset when a file is loaded.
        /// </summary>
        public int counter = 0;
        /// <summary>
        /// Tracked by the paging methods rather than read back from the viewer, so it can drift
        /// from the page actually shown, for example after DisplayLastPage.
        /// </summary>
        public int intCurrentPageNumber = 0;
        /// <summary>
        /// Reported by CheckLoading and set to "Done" in CompleteLoading. That handler runs even
        /// when DoLoading caught an error, so "Done" marks a finished load, not a successful one.
        /// </summary>
        private string progress = "Loading";

        /// <summary>
        /// Builds the viewer without opening anything; filePath stays null and no bookmark or
        /// thumbnail file is made.
        /// </summary>
        public pdfReaderControl()
        {
            InitializeComponent();
        }

        public pdfReaderControl(string strFileName)
        {
            InitializeComponent();
            filePath = strFileName;
            // Returns at once; the file opens asynchronously, and CheckLoading reports when the
            // worker has finished.
            startPDFLoading();                     
        }

        private void startPDFLoading()
        {
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.RunWorkerCompleted += this.CompleteLoading;
            backgroundWorker.DoWork += this.DoLoading;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Detaches both handlers from the worker, marks loading finished and moves keyboard focus
        /// to the viewer.
        /// </summary>
        private void CompleteLoading(object sender, RunWorkerCompletedEventArgs e)
        {
            // Get the BackgroundWorker object that raised this event.
            BackgroundWorker bw = sender as BackgroundWorker;

            // Remove the event handler
            bw.RunWorkerCompleted -= this.CompleteLoading;
            bw.DoWork -= this.DoLoading;
            this.progress = "Done";
            axAcroPDF1.Focus();
        }

        private void DoLoading(object sender, DoWorkEventArgs e)
        {
            // DoWork runs on a pool thread, while Windows Forms controls must be used on the
            // thread that created them. The body is therefore re-entered through Invoke and runs
            // there while the worker thread waits.
            if (this.axAcroPDF1.InvokeRequired)
            {
                this.axAcroPDF1.Invoke(new Action(() => this.DoLoading(sender, e)));
            }
            else
            {
                try
                {
                    this.axAcroPDF1.Visible = false;
                    axAcroPDF1.setShowToolbar(true);
                    axAcroPDF1.setLayoutMode("SinglePage");
                    axAcroPDF1.setView("FitH");
                    axAcroPDF1.setPageMode("none");
                    axAcroPDF1.setZoom(100);
                    this.axAcroPDF1.Visible = true;
                    // The fragment after # asks the viewer to hide its toolbar, navigation panes
                    // and scrollbar; assigning src loads the document.
                    axAcroPDF1.src = filePath + "#toolbar=0&navpanes=0&scrollbar=0";

                    this.axAcroPDF1.BackColor = System.Drawing.Color.Black;
                    this.axAcroPDF1.ForeColor = System.Drawing.Color.Blue;
                    this.axAcroPDF1.Show();
                    this.axAcroPDF1.setPageMode("none");

                    /*------------------------------------------------functions about bookmark-------------------------*/
                    // Generate bookmark xml file for a pdf file
                    string strFileName = System.IO.Path.GetFileNameWithoutExtension(this.filePath);

                    // Relative path, resolved against the process's current directory;
                    // GenerateEbookObj builds BookmarkPath with the same folder and file-name
                    // rule.
                    string strFileDir = "AeReaderData\\Temp";
                    // Keyed by file name alone, so two PDFs with the same name in different
                    // folders share one XML and one thumbnail.
                    string strFileNameAndExt = strFileName + ".xml";

                    if (!Directory.Exists(strFileDir))
                    {
                        Directory.CreateDirectory(strFileDir);
                    }
                    
                    this.xmlFilePath = strFileDir + "\\" + strFileNameAndExt;
                    
                    // An existing XML is kept as it is, so bookmarks edited and saved earlier
                    // survive reopening the book.
                    if (!File.Exists(this.xmlFilePath))
                    {
                        ExportBookmarksToXml(this.filePath, this.xmlFilePath, "");
                    }

                    if (!Directory.Exists(strFileDir))
                    {
                        Directory.CreateDirectory(strFileDir);
                    }

                    string strPngFilePath = strFileDir + "\\" + strFileName + ".png";

                    // The first-page image is cached the same way and is rendered only once per
                    // name.
                    if (!File.Exists(strPngFilePath))
                    {
                        GetPdfThumbnail(this.filePath, strPngFilePath);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure here, including in the export or thumbnail step, is only shown
                    // to the user; the worker still completes normally.
                    System.Windows.MessageBox.Show(ex.Message);
                }

            }
        }

		public override string CheckLoading()
		{
			return this.progress;
		}

		/// <summary>
		/// Writes the PDF's outline as XML through iTextSharp. If any step throws, it writes a
		/// fallback instead: a Bookmark root holding two Title entries, First Page on page 1 and
		/// Last Page on the final page.
		/// </summary>
		public  static void ExportBookmarksToXml(string SourcePdfPath, string xmlOutputPath, string Password = "")
        {
            try
            { // error occur to this reader when dealing with encrypted pdf 
                PdfReader pdfReader = new PdfReader(SourcePdfPath, new System.Text.ASCIIEncoding().GetBytes(Password));
                IList<System.util.INullValueDictionary<string, object>> bookmarks = SimpleBookmark.GetBookmark(pdfReader);
                pdfReader.Close();

                using (MemoryStream ms = new MemoryStream())
                {
                    SimpleBookmark.ExportToXml(bookmarks, ms, "ISO8859-1", true);
                    // The whole export is buffered in memory and written in one call to the output
                    // path.
                    File.WriteAllBytes(xmlOutputPath, ms.ToArray());
                }
            }
            catch (Exception)
            {
                // Reopened without a password only to read the page count; if this also throws,
                // the exception leaves the method.
                PdfReader pdfReader = new PdfReader(SourcePdfPath);

                XmlDocument xdoc = new XmlDocument();
                // The root is named Bookmark, the name that addTreeNode and the XPath builders
                // start from.
                XmlNode xdocChild = xdoc.AppendChild(xdoc.CreateElement("Bookmark"));

                XmlElement titleElement = xdoc.CreateElement("Title");
                titleElement.InnerText = "First Page";
                // Page values carry a trailing space because GetBookmarkPageNumber cuts at the
                // first space when reading a page back; a 40-page file gets "1 " and "40 ".
                titleElement.SetAttribute("Page", "1 ");
                titleElement.SetAttribute("Action", "GoTo");
                xdocChild.AppendChild(titleElement);

                titleElement = xdoc.CreateElement("Title");
                titleElement.InnerText = "Last Page";
                titleElement.SetAttribute("Page", pdfReader.NumberOfPages.ToString() + " ");
                pdfReader.Close();
                titleElement.SetAttribute("Action", "GoTo");
                xdocChild.AppendChild(titleElement);

                XmlDeclaration xDeclaration = xdoc.CreateXmlDeclaration("1.0", null, null);
                xDeclaration.Encoding = "ISO-8859-1";
                xDeclaration.Standalone = "yes";

                xdoc.Save(xmlOutputPath);
            }          
        }
		
		void axAcroPDF1_OnError(object sender, EventArgs e)
		{
		}
		
		public override void DisplayNextPage()
		{
			axAcroPDF1.gotoNextPage();
			intCurrentPageNumber++;
		}

		public override void DisplayPrevioudPage()
		{
			axAcroPDF1.gotoPreviousPage();
			// The tracked number never drops below 0.
			if (intCurrentPageNumber > 0)
			{
				intCurrentPageNumber --;
			}
		}

		public override void DisplayFirstPage()
		{
			axAcroPDF1.gotoFirstPage();
			intCurrentPageNumber = 1;
		}

		public override void DisplayLastPage()
		{
			axAcroPDF1.gotoLastPage();
		}
		
		/// <summary>
		/// The zoom is 100 + counter; from counter 0 the first ZoomIn gives 110 and the first ZoomOut
		/// gives 90. ZoomOut stops at 10; there is no upper limit.
		/// </summary>
		public override void ZoomIn()
		{	
			counter += 10;
			axAcroPDF1.setZoom(100 + counter);
		}

		public override void ZoomOut()
		{		
			// -90 is the floor. From -80, one more ZoomOut gives zoom 10, and every later call
			// reapplies 10.
			if (counter > -90)
			{
				counter -= 10;
			}
			axAcroPDF1.setZoom(100 + counter);
		}
		
		public override void GoToPage( int intPageNumber)
		{
			// No range check is made here; the tracked number is set to the argument as given.
			axAcroPDF1.setCurrentPage(intPageNumber);
			intCurrentPageNumber = intPageNumber;
		}

		public override string GetSelectedText()
		{
			// Reads whatever Unicode text the clipboard holds, so it returns the viewer's
			// selection only after PressKeys has copied it. Otherwise it returns earlier clipboard
			// text, or an empty string when there is none.
			return System.Windows.Forms.Clipboard.GetText(System.Windows.Forms.TextDataFormat.UnicodeText);
		}

		/// <summary>
		/// The XPath takes, under each TreeViewItem ancestor, the position of the item on the way to
		/// the selected one. With two ancestors the path is
		/// /Bookmark/Title[2]/Title[1][contains(text(),'x')], and the new entry is added as its sibling.
		/// </summary>
		public override void AddBookmark(RoutedPropertyChangedEventArgs<Object> e , string strSelectedItem, string strAddingItem, string strPageNumber)
        {
            // Rooted at the XML root element, which the top tree item stands for.
            string strSelectedItemPath = "/Bookmark/";
            // Holds only the selected item's TreeViewItem ancestors, so the last step indexes the
            // selected item within its parent.
            Stack<TreeViewItem> items = GetNodeParent(e.NewValue as UIElement);

            foreach (TreeViewItem item in items)
            {
                // Title[n] counts only Title elements, so the title's own text node does not shift
                // n; tree index 0 becomes Title[1].
                strSelectedItemPath += "Title[" + (item.Items.IndexOf(item.ContainerFromElement(e.NewValue as DependencyObject)) + 1) + "]/";
            }

            // Drops the trailing slash, for example /Bookmark/Title[2]/ becomes
            // /Bookmark/Title[2], so the predicate attaches to the last step.
            strSelectedItemPath = strSelectedItemPath.Substring(0, strSelectedItemPath.Length - 1);

            // The positional steps already pick one node; the text test only confirms that the
            // node still holds the selected title, and a mismatch yields null, so nothing is
            // added.
            strSelectedItemPath = strSelectedItemPath + "[contains(text()," + ToXPathLiteral(strSelectedItem.Trim()) + ")]";


            XmlNode nodeSelectedItem = xDoc.SelectSingleNode(strSelectedItemPath);

            if (nodeSelectedItem != null)
            {
                XmlElement xEle = xDoc.CreateElement("Title");
                xEle.InnerText = strAddingItem;
                xEle.SetAttribute("Page", strPageNumber + " ");
                xEle.SetAttribute("Action", "GoTo");

                // The new entry goes last among the selected item's siblings.
                nodeSelectedItem.ParentNode.AppendChild(xEle);
            }

            // Saved even when no node matched, which rewrites the file with unchanged content.
            xDoc.Save(this.xmlFilePath);

        }

		public override void DeleteBookmark(RoutedPropertyChangedEventArgs<Object> e , string strSelectedItem)
        {
            string strSelectedItemPath = "/Bookmark/";
            Stack<TreeViewItem> items = GetNodeParent(e.NewValue as UIElement);

            foreach (TreeViewItem item in items)
            {
                strSelectedItemPath += "Title[" + (item.Items.IndexOf(item.ContainerFromElement(e.NewValue as DependencyObject)) + 1) + "]/";
            }

            strSelectedItemPath = strSelectedItemPath.Substring(0, strSelectedItemPath.Length - 1);
            strSelectedItemPath = strSelectedItemPath + "[contains(text()," + ToXPathLiteral(strSelectedItem.Trim()) + ")]";

            XmlNode nodeSelectedItem = xDoc.SelectSingleNode(strSelectedItemPath);

            if (nodeSelectedItem != null)
            {                
                // Removing the element also removes every Title nested under it.
                nodeSelectedItem.ParentNode.RemoveChild(nodeSelectedItem);
            }

            xDoc.Save(this.xmlFilePath);
        }

		public override void UpdateBookmark(RoutedPropertyChangedEventArgs<Object> e , string strSelectedItem , string strUpdateItem)
        {
            string strSelectedItemPath = "/Bookmark/";
            Stack<TreeViewItem> items = GetNodeParent(e.NewValue as UIElement);

            foreach (TreeViewItem item in items)
            {
                strSelectedItemPath += "Title[" + (item.Items.IndexOf(item.ContainerFromElement(e.NewValue as DependencyObject)) + 1) + "]/";
            }

            strSelectedItemPath = strSelectedItemPath.Substring(0, strSelectedItemPath.Length - 1);
            strSelectedItemPath = strSelectedItemPath + "[contains(text()," + ToXPathLiteral(strSelectedItem.Trim()) + ")]";

            XmlNode nodeSelectedItem = xDoc.SelectSingleNode(strSelectedItemPath);
            
            if (nodeSelectedItem != null)
            {
                // Only the title's own text is replaced, ending in a newline as the export writes
                // it, so nested bookmarks under this entry stay and are not read into its title.
                XmlNode nodeTitleText = nodeSelectedItem.SelectSingleNode("text()");

                if (nodeTitleText != null)
                {
                    nodeSelectedItem.RemoveChild(nodeTitleText);
                }

                // Prepending keeps the text as the first child. addTreeNode reads the header from
                // there and skips it when listing nested titles, and text() in the lookup path
                // tests only the first text child.
                nodeSelectedItem.PrependChild(xDoc.CreateTextNode(strUpdateItem + "\n"));
            }

            xDoc.Save(this.xmlFilePath);
        }

		/// <summary>
		/// Rebuilds the tree from the XML file and keeps the parsed document in xDoc for later
		/// edits; a load or parse error is shown to the user and leaves the tree as it was.
		/// </summary>
		public override void LoadBookmark(System.Windows.Controls.TreeView tvBookmark, string xmlFilePath)
        {                
            try
            {
                xDoc = new XmlDocument();
                xDoc.Load(xmlFilePath);        
                tvBookmark.Items.Clear();

                //Set Root
                TreeViewItem treeItem = new TreeViewItem();
                // The header is the root element's name, Bookmark for files from
                // ExportBookmarksToXml; this single top item is what the XPath builders map to the
                // /Bookmark step.
                treeItem.Header = xDoc.DocumentElement.Name;
                tvBookmark.Items.Add(treeItem);

                //Loop down treeview
                addTreeNode(xDoc.DocumentElement, treeItem);

                // Only the top item is expanded; nested items start collapsed.
                foreach (TreeViewItem t in tvBookmark.Items)
                {
                    t.IsExpanded = true;
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

		public override List<Note> LoadNotesOfPage(int pageNumber)
        {
            return null;
        }

		/// <summary>
		/// Focuses the viewer and sends it Ctrl+C, so it copies its selection to the clipboard.
		/// </summary>
		public override void PressKeys()
		{
			this.axAcroPDF1.Focus();
			// Ctrl goes down before C and comes up after it, so the viewer receives the
			// combination rather than two separate keys.
			keybd_event(VK_LCONTROL, 0, 0, 0);
			keybd_event(C, 0, 0, 0);
			keybd_event(C, 0, KEYEVENTF_KEYUP, 0);
			keybd_event(VK_LCONTROL, 0, KEYEVENTF_KEYUP, 0);
		}
		
		public override void SearchContent(string content)
		{
			// Sends Ctrl+F in the same down, down, up, up order as PressKeys.
			this.axAcroPDF1.Focus();
			keybd_event(VK_LCONTROL, 0, 0, 0);
			keybd_event(F, 0, 0, 0);
			keybd_event(F, 0, KEYEVENTF_KEYUP, 0);
			keybd_event(VK_LCONTROL, 0, KEYEVENTF_KEYUP, 0);
		}

        /// <summary>
        /// Copies the XML under treeNode recursively. Under the Bookmark root, each child becomes
        /// an item. Under a Title, the first child is its own text, and only the later children
        /// become nested items. A Title with a single child takes that child's text as its header,
        /// and a node with no children shows its own markup.
        /// </summary>
        public static void addTreeNode(XmlNode xmlNode, TreeViewItem treeNode)
        {
            XmlNode xNode;
            TreeViewItem child;

            if (xmlNode.HasChildNodes) //current node has child 
            {
                XmlNodeList nodeList = xmlNode.ChildNodes;

                // The root's children are all bookmarks, so a lone one is an item too.
                if (nodeList.Count > 1 || xmlNode.Name.Equals("Bookmark"))
                {
                    int i;

                    if (xmlNode.Name.Equals("Bookmark"))
                    {
                        for (i = 0; i <= nodeList.Count - 1; i++)
                        {
                            xNode = xmlNode.ChildNodes[i];

                            string itemOfTree = xNode.InnerText;

                            if (itemOfTree != null && itemOfTree.Contains("\n"))
                            {
                                // InnerText also joins the text of nested titles, so cutting at
                                // the first newline keeps only this title's line; "Intro\nPart
                                // A\n" gives "Intro".
                                itemOfTree = xNode.InnerText.Substring(0, xNode.InnerText.IndexOf("\n"));
                            }

                            treeNode.Items.Add(new TreeViewItem() { Header = itemOfTree.Trim() });
                            child = treeNode.Items[i] as TreeViewItem;

                            addTreeNode(xNode, child);
                        }
                    }

                    else
                    {
                        // Starts at 1 to skip the title's own text node, so XML child i lands at
                        // tree index i - 1.
                        for (i = 1; i <= nodeList.Count - 1; i++)
                        {
                            xNode = xmlNode.ChildNodes[i];

                            string itemOfTree = xNode.InnerText;

                            if (itemOfTree != null && itemOfTree.Contains("\n"))
                            {
                                itemOfTree = xNode.InnerText.Substring(0, xNode.InnerText.IndexOf("\n"));
                            }

                            treeNode.Items.Add(new TreeViewItem() { Header = itemOfTree.Trim() });
                            child = treeNode.Items[i - 1] as TreeViewItem;

                            addTreeNode(xNode, child);
                        }
                    }                   

                }
                else //node have 1 child which is the target for declare header -> break
                {
                    // A Title's single child is taken as its own text and becomes the header.
                    xNode = xmlNode.ChildNodes[0];

                    // This replaces the header the caller's loop set, with the same trimmed text
                    // when the child is the title's text.
                    treeNode.Header = xNode.InnerText.Trim();
                }
            }

            else // current node doesn't have child -> break
            {                
                // Reached for an element with no children, such as an empty Title, whose full
                // markup becomes the header.
                treeNode.Header = xmlNode.OuterXml.Trim();
            }

        }

		/// <summary>
		/// Finds the node the same way as AddBookmark and returns its Page attribute up to the
		/// first space, so "12 " gives "12". An unmatched node or a missing attribute returns an
		/// empty string.
		/// </summary>
		public override string GetBookmarkPageNumber(RoutedPropertyChangedEventArgs<Object> e , string strSelectedItem)
        {
            string strPageNumber = "";

            string strSelectedItemPath = "/Bookmark/";
            Stack<TreeViewItem> items = GetNodeParent(e.NewValue as UIElement);

            foreach (TreeViewItem item in items)
            {
                strSelectedItemPath += "Title[" + (item.Items.IndexOf(item.ContainerFromElement(e.NewValue as DependencyObject)) + 1) + "]/";
            }

            strSelectedItemPath = strSelectedItemPath.Substring(0, strSelectedItemPath.Length - 1);
            strSelectedItemPath = strSelectedItemPath + "[contains(text()," + ToXPathLiteral(strSelectedItem.Trim()) + ")]";

            XmlNode nodeSelectedItem = xDoc.SelectSingleNode(strSelectedItemPath);

            if (nodeSelectedItem != null)
            {
                XmlNode nodePageNumber = nodeSelectedItem.Attributes["Page"];

                if (nodePageNumber != null)
                {
                    string strConvert = nodePageNumber.Value;
                    strConvert = strConvert.Substring(0, strConvert.IndexOf(" "));

                    if (strConvert != null)
                    {
                        strPageNumber = strConvert;
                    }
                }
            }

            return strPageNumber;
        }

        /// <summary>
        /// XPath 1.0 string literals have no escape, so the value is quoted with whichever quote
        /// mark it lacks. A value holding both is split into a concat, for example a'b"c becomes
        /// concat('a',"'",'b"c').
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            if (!value.Contains("'"))
            {
                return "'" + value + "'";
            }

            if (!value.Contains("\""))
            {
                return "\"" + value + "\"";
            }

            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// Walks the visual tree upward from the element and pushes every TreeViewItem ancestor;
        /// the element itself is not included, and the root ancestor comes out first.
        /// </summary>
        public static Stack<TreeViewItem> GetNodeParent(UIElement element)
        {
            Stack<TreeViewItem> result = new Stack<TreeViewItem>();
            TreeViewItem parent;

            while (element != null)
            {
                // The walk ends at the first parent that is null or not a UIElement.
                element = VisualTreeHelper.GetParent(element) as UIElement;
                parent = element as TreeViewItem;

                if (parent != null)
                    result.Push(parent);
            }

            return result;
        }

		/// <summary>
		/// Opens the PDF through iTextSharp only for the page count and the Author entry; the other
		/// fields get fixed starting values. A file that cannot be opened throws out of this
		/// method.
		/// </summary>
		public override Ebook GenerateEbookObj(string filePath)
        {
            Ebook eBookInfo = new Ebook();
            FileInfo info = new FileInfo(filePath);

            //get Type of the file
            if (info.Extension.Equals(".pdf", StringComparison.InvariantCultureIgnoreCase))
            {
                // Only a .pdf extension, in any letter case, sets Type; any other extension leaves
                // the Ebook default.
                eBookInfo.Type = ".pdf";
            }

            //Init Pdf Reader
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(filePath);

            //get PageCount of the file 
            eBookInfo.PageCount = reader.NumberOfPages;

            //get Title of the file 
            eBookInfo.Title = System.IO.Path.GetFileNameWithoutExtension(filePath);

            //get Author of the file 
            if (!reader.Info.ContainsKey("Author"))
            {
                eBookInfo.Author = "";
            }
            else
            {
                // Author is trimmed. A missing entry gives an empty string, while an entry of
                // spaces only gives "N/A".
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

            //init group
            eBookInfo.Group = new List<string>();

            //Dispose the current Pdf Reader
            reader.Close();

            // Uses the same folder and name rule as the XML that DoLoading writes, so the record
            // points at that file.
            eBookInfo.BookmarkPath = @"AeReaderData\Temp\" + eBookInfo.Title + @".xml";

            return eBookInfo;
        }

        public override void SetReadingMode(int mode)
        {

        }

        public override void SetFontSize(int size)
        {

        }

        public override void SetFontType(string type)
        {

        }

        public override void GetPdfThumbnail(string sourcePdfFilePath, string destinationPngFilePath)
        {
            // Renders only page 1 through Ghostscript's pngalpha device, giving a PNG with an
            // alpha channel, at 72 dpi with letter as the page size.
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
