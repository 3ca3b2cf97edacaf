using System;
using System.Windows.Forms;
using System.Drawing;

using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Data;


namespace TelbeRen.DormeDor.HtmlGraphTableViewer
{
    /// Main class for specifying a single graph and table viewer data
    internal class VFHtmlGraphTableView : VFObject, IVFGraphTableView
    {
        /// <summary>
        /// The viewer that owns this view; every refresh goes through it.
        /// </summary>
        private VFHtmlGraphTableViewer m_Viewer;
        private VFTableData m_Table;

        private VFHtmlBuilder m_HtmlBuilder;
        public VFHtmlBuilder HtmlBuilder
        {
            get { return m_HtmlBuilder; }
        }

        /// <summary>
        /// Readonly, so every builder that Init creates gets this same lock object.
        /// </summary>
        private readonly object m_FileLock;

        #region property stuff


        private Rectangle m_windowPosition;

        public Rectangle WindowPosition
        {
            get { return m_windowPosition; }
            set { m_windowPosition = value; }
        }

        private DataTransferModeType m_dataTransferMode = DataTransferModeType.Instantaneous;
        public DataTransferModeType DataTransferMode
        {
            get { return m_dataTransferMode; }
            set { m_dataTransferMode = value; }
        }

        public VFTableData TableData
        {
            get { return m_Table; }
        }
        #endregion

        /// Constructor
        public VFHtmlGraphTableView(int TableNo, VFHtmlGraphTableViewer parent, object fileLock)
            : base("Sheet")
        {
            m_Viewer = parent;

            // passed from the viewer
            // will pass it to VFHtmlBuilder
            m_FileLock = fileLock;
        }

        /// Init the graph and table
        public bool Init(VFTableData table, bool importColumnData)
        {
            m_Table = table;

            // Init makes a new builder on each call; it must come before LoadHtml, which loads the
            // builder's temp file.
            m_HtmlBuilder = new VFHtmlBuilder(m_Table, m_FileLock);
            m_Viewer.LoadHtml(m_HtmlBuilder.TempFileLocation, this);

            return true;
        }

        /// Print
        public bool Print(bool printGraph, bool printTable)
        {
            return true;
        }

        #region Table builder methods. Because the user can enter values outside the default setup in any given order, these methods does not really do anything, they just let the user continue.
        /// Add entry to the column with the specified column ID
        public bool AddEntry(long columnID, string entry)
        {
            // The browser is stopped before the builder reloads and refreshed only after it. The
            // arguments are not used; every entry, plot and parameter method repeats these three
            // steps.
            m_Viewer.StopWebBrowser();
            m_HtmlBuilder.Reload();
            m_Viewer.RefreshContent();
            return true;
        }

        /// Add cell to a specific column, with the associated background color
        public bool AddEntry(long columnID, string entry, Int32 Red, Int32 Green, Int32 Blue)
        {
            m_Viewer.StopWebBrowser();
            m_HtmlBuilder.Reload();
            m_Viewer.RefreshContent();
            return true;
        }

        /// Add cell to a specific column

        public bool AddEntry(long columnID, VFValue entry)
        {
            m_Viewer.StopWebBrowser();
            m_HtmlBuilder.Reload();
            m_Viewer.RefreshContent();
            return true;
        }

        /// Set entry in the specified column at the specified row number

        public bool SetEntry(long columnID, int rowNumber, string entry)
        {
            m_Viewer.StopWebBrowser();
            m_HtmlBuilder.Reload();
            m_Viewer.RefreshContent();
            return true;
        }

        /// Set entry in the specified column at the specified row number
        public bool SetEntry(long columnID, int rowNumber, VFValue entry)
        {
            m_Viewer.StopWebBrowser();
            m_HtmlBuilder.Reload();
            m_Viewer.RefreshContent();
            return true;
        }
        #endregion

        #region Methods related to Plotting the Graph. Because the user can enter values outside the default setup in any given order, these methods does not really do anything, they just let the user continue.
        /// Set X value

        public bool SetX(VFValue x)
        {
            m_Viewer.StopWebBrowser();
            m_HtmlBuilder.Reload();
            m_Viewer.RefreshContent();
            return true;
        }


        /// Add Y to a graph and table with the specified id

        public bool AddY(long plotID, VFValue y)
        {
            m_Viewer.StopWebBrowser();
            m_HtmlBuilder.Reload();
            m_Viewer.RefreshContent();
            return true;
        }

        /// Add Y to a graph and table with the specified id
        public bool AddYdY(long plotID, VFUncertainValue y)
        {
            m_Viewer.StopWebBrowser();
            m_HtmlBuilder.Reload();
            m_Viewer.RefreshContent();
            return true;
        }

        /// Add X and Y to a graph and table with the specified id
        public bool AddXY(long plotID, VFValue x, VFValue y)
        {
            m_Viewer.StopWebBrowser();
            m_HtmlBuilder.Reload();
            m_Viewer.RefreshContent();
            return true;
        }

        /// Add X and Y to a graph and table with the specified id
        public bool AddXYdY(long plotID, VFValue x, VFUncertainValue y)
        {
            m_Viewer.StopWebBrowser();
            m_HtmlBuilder.Reload();
            m_Viewer.RefreshContent();
            return true;
        }
        #endregion

        /// <summary>
        /// The name and value are not kept here; like the entry methods, this only reloads and
        /// refreshes the page.
        /// </summary>
        public bool SetParameter(string parameterName, string parameterValue)
        {
            m_Viewer.StopWebBrowser();
            m_HtmlBuilder.Reload();
            m_Viewer.RefreshContent();
            return true;
        }
    }
}
