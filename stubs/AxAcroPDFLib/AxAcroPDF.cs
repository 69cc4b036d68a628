// A plain stand-in for AxAcroPDFLib.AxAcroPDF, the interop wrapper of Adobe Reader's ActiveX PDF
// viewer, which is neither served nor available here. It renders nothing; it only keeps the values
// that pdfReaderControl gives it, so the control compiles and its code can run.
namespace AxAcroPDFLib
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class AxAcroPDF : Control, ISupportInitialize
    {
        public event EventHandler OnError;

        public AxHost.State OcxState { get; set; }

        public string src { get; set; }

        public float Zoom { get; private set; }

        /// <summary>
        /// The page last asked for with setCurrentPage; the stand-in has no document, so the
        /// relative moves below leave it as it is.
        /// </summary>
        public int CurrentPage { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void setShowToolbar(bool on)
        {
        }

        public void setLayoutMode(string layoutMode)
        {
        }

        public void setView(string viewMode)
        {
        }

        public void setPageMode(string pageMode)
        {
        }

        public void setZoom(float percent)
        {
            Zoom = percent;
        }

        public void gotoNextPage()
        {
        }

        public void gotoPreviousPage()
        {
        }

        public void gotoFirstPage()
        {
        }

        public void gotoLastPage()
        {
        }

        public void setCurrentPage(int n)
        {
            CurrentPage = n;
        }
    }
}
