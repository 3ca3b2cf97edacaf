/*
 * Hosts up to three table views in one HTML viewer window that runs on its own STA thread. Each
 * view created by CreateView registers its page through LoadHtml, and its list position picks the
 * primary, secondary or tertiary browser slot. Show starts the thread, which builds a VFHtmlForm,
 * loads the stored pages, signals the waiting caller and then shows the form. StopWebBrowser,
 * RefreshContent, Hide and Close reach that form only while the thread is alive. One static lock
 * object is handed to every view and form, so all viewer instances share it for access to the HTML
 * files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Data;

namespace TelbeRen.DormeDor.HtmlGraphTableViewer
{
    /// Main class for specifying graph and table viewer data

    internal class VFHtmlGraphTableViewer : VFObject, IVFGraphTableViewer
    {
        // m_Views
        private ArrayList m_GraphTableViews;
        /// <summary>
        /// Set on the viewer thread in CreateHtmlViewer; other methods test it for null because it
        /// stays null until that thread has run.
        /// </summary>
        private VFHtmlForm m_HtmlViewerForm;
        private Thread m_HtmlFormThread;

        private VFHtmlGraphTableView m_View;

        /// <summary>
        /// Page paths for the views at list positions 0, 1 and 2. LoadHtml fills them, and they are
        /// read when the form is built.
        /// </summary>
        private string m_HtmlFile;
        private string m_HtmlFile2;
        private string m_HtmlFile3;

        #region File sharing
        // File sharing is needed for reading and writing
        // the source .html file.

        // instead of lock(this), we create a common Object
        // to allow for multiple instances of VFHtmlGraphTableViewer
        // to access the source files
        private static readonly object m_FileLock = new object();
        #endregion

#region property stuff
        private Rectangle m_WindowPosition;

        public Rectangle WindowPosition
        {
            get { return m_WindowPosition; }
            set { m_WindowPosition = value; }
        }

        private VFHtmlGraphTableViewerFactory m_factory;

        public VFHtmlGraphTableViewerFactory Factory
        {
            get { return m_factory; }
            set { m_factory = value; }
        }
        #endregion

        /// <summary>
        /// Auto-reset, so each Set releases one waiting RunInSTAThread call and the handle returns
        /// to unsignalled.
        /// </summary>
        private EventWaitHandle waitThread = new EventWaitHandle(false, EventResetMode.AutoReset);

        public VFHtmlGraphTableViewer(VFHtmlGraphTableViewerFactory parent) : base("HTML Viewer")
        {
            Factory = parent;

            // The list has no initializer, so this always creates it here.
            if (m_GraphTableViews == null)
            {
                m_GraphTableViews = new ArrayList();
            }
        }

        /// Create the object
        public IVFGraphTableView CreateView()
        {
            // A fourth view is refused. The new view's index is the current count, so the first
            // view gets 0.
            if (m_GraphTableViews.Count == 3)
            {
                throw new Exception("The HTML viewer cannot handle more thant three VFTableData!");
            }

            m_View = new VFHtmlGraphTableView(m_GraphTableViews.Count, this, m_FileLock);
            m_GraphTableViews.Add(m_View);

            return m_View;
        }

        /// Stop the Webbrowser from refreshing
        /// The problem is that when the Webbrowser refreshes (after say
        /// adding values to the table) sometimes you can not click on the buttons
        public void StopWebBrowser()
        {
            try
            {
                // Acts only once the viewer thread runs and the form exists; any exception from
                // the form is swallowed so table updates continue.
                if (m_HtmlFormThread != null && m_HtmlFormThread.IsAlive)
                {
                    if (m_HtmlViewerForm != null)
                    {
                        m_HtmlViewerForm.StopRefresh();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// Works with the above function StopWebBrowser, refreshes
        /// the webbrowser
        public void RefreshContent()
        {
            try
            {
                // Same guards and swallowed exceptions as StopWebBrowser.
                if (m_HtmlFormThread != null && m_HtmlFormThread.IsAlive)
                {
                    if (m_HtmlViewerForm != null)
                    {
                        m_HtmlViewerForm.RefreshContent();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// Shows the HTML page
        public bool Show()
        {
            // Returns true even when starting the thread failed, since RunInSTAThread logs the
            // exception instead of rethrowing.
            RunInSTAThread();
            return true;
        }
        /// Creates a single threaded apartment for the html form
        private void RunInSTAThread()
        {
            try
            {
                m_HtmlFormThread = new Thread(CreateHtmlViewer) { Name = "Html Viewer Thread" };
                // The apartment state must be set before Start; the form's browser controls need a
                // single-threaded apartment.
                m_HtmlFormThread.SetApartmentState(ApartmentState.STA);

                VFCulture.SetCultureInvariant(m_HtmlFormThread);

                // The caller then blocks until CreateHtmlViewer signals waitThread after loading
                // the pages.
                m_HtmlFormThread.Start();

                // wait until the viewer has loaded its pages
                WaitHandle.WaitAny(new WaitHandle[] { waitThread });
            }
            catch (Exception ex)
            {
                Log.Critical("Exception occurred during VFHtmlGraphTableViewer.RunInSTAThread().", ex);
            }
        }

        /// Thread Launcher
        /// There can be a maximum of three Html pages loaded: one  to display
        /// the output, and the others for the input
        private void CreateHtmlViewer()
        {
            // Pages are loaded for as many views as exist. With no views nothing is loaded, but
            // the signal is still sent.
            m_HtmlViewerForm = new VFHtmlForm(m_FileLock);

            if (m_GraphTableViews.Count == 1)
            {
                m_HtmlViewerForm.LoadHtml(m_HtmlFile);
            }
            else if (m_GraphTableViews.Count == 2)
            {
                m_HtmlViewerForm.LoadHtml(m_HtmlFile);

                m_HtmlViewerForm.LoadHtmlSecondary(m_HtmlFile2);
                m_HtmlViewerForm.ShowSecondaryBrowser();
            }
            else if (m_GraphTableViews.Count == 3)
            {
                m_HtmlViewerForm.LoadHtml(m_HtmlFile);

                m_HtmlViewerForm.LoadHtmlSecondary(m_HtmlFile2);
                m_HtmlViewerForm.LoadHtmlTertiary(m_HtmlFile3);

                m_HtmlViewerForm.ShowSecondaryBrowser();
                m_HtmlViewerForm.ShowTertiaryBrowser();

            }
            else if (m_GraphTableViews.Count > 3)
            {
                throw new Exception("More than 3 views is not supported yet!");
            }

            // The signal comes before ShowHtmlViewer, so the calling thread resumes while the form
            // is displayed on this thread.
            waitThread.Set();

            m_HtmlViewerForm.ShowHtmlViewer();
            
        }

        /// Loads the html page
        public bool LoadHtml(string htmlFile, VFHtmlGraphTableView view)
        {
            // Stores the path in the slot matching the view's list position; with one view, the
            // view argument is not compared. A view not in the list, or an empty list, leaves
            // every slot unchanged.
            if (m_GraphTableViews.Count == 1)
            {
                m_HtmlFile = htmlFile;
            }
            else if (m_GraphTableViews.Count == 2)
            {
                if (m_GraphTableViews[0].Equals(view)) m_HtmlFile = htmlFile;
                else if (m_GraphTableViews[1].Equals(view)) m_HtmlFile2 = htmlFile;
            }
            else if (m_GraphTableViews.Count == 3)
            {
                if (m_GraphTableViews[0].Equals(view)) m_HtmlFile = htmlFile;
                else if (m_GraphTableViews[1].Equals(view)) m_HtmlFile2 = htmlFile;
                else if (m_GraphTableViews[2].Equals(view)) m_HtmlFile3 = htmlFile;
            }

            return true;
        }

        /// Hide
        public bool Hide()
        {
            // True only when the viewer thread is alive, even if the form does not exist yet.
            if (m_HtmlFormThread != null)
            {
                if (m_HtmlFormThread.IsAlive)
                {
                    if (m_HtmlViewerForm != null)
                    {
                        m_HtmlViewerForm.HideHtmlViewer();
                    }

                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// Close
        public bool Close()
        {
            if (m_HtmlFormThread != null)
            {
                if (m_HtmlFormThread.IsAlive)
                {
                    // With the thread alive but no form yet, the thread is aborted instead.
                    if (m_HtmlViewerForm == null)
                    {
                        m_HtmlFormThread.Abort();
                        return true;
                    }

                    if (!m_HtmlViewerForm.IsDisposed)
                    {
                        m_HtmlViewerForm.CloseHtmlViewer();
                    }

                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }


        /// Print
        public bool Print(bool printGraphs, bool printTables)
        {

           // Starts a fresh viewer thread and waits for its pages, then prints; Join then blocks
           // until that thread ends.
           this.RunInSTAThread();
           m_HtmlViewerForm.Print();
           m_HtmlFormThread.Join();
           return true;
        }

        /// Save to ... Must be called before file > save
        public override bool SaveTo(string fileName)
        {
            // English culture is set on the calling thread before any file is written.
            VFCulture.SetCultureEnglishOnCurrentThread();

            // A single view relocates its own HTML file to fileName, while several views combine
            // their tables, in list order, into one workbook. With no views nothing is written and
            // true is still returned.
            if (m_GraphTableViews.Count == 1)
            {
                foreach (VFHtmlGraphTableView currentTable in m_GraphTableViews)
                {
                    currentTable.HtmlBuilder.RelocateToStationTemp(fileName);
                }
            }
            else if (m_GraphTableViews.Count > 1)
            {
                List<VFTableData> tables = new List<VFTableData>();
                foreach (VFHtmlGraphTableView table in m_GraphTableViews)
                {
                    tables.Add(table.TableData);
                }

                VFHtmlWorkBookBuilder workBook = new VFHtmlWorkBookBuilder(tables, fileName);
                workBook.SaveWorkBook();
            }
            return true;
        }
    }
}
