/*
 * Entry point that creates HTML graph-table viewers. It keeps a reference only to the most recent
 * viewer and passes itself to each one as its factory. Its Show, Hide, Close, LoadViewer and
 * Dispose members do no work.
 */
using System;
using System.Drawing;




using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Data;


namespace TelbeRen.DormeDor.HtmlGraphTableViewer
{
    /// <summary>
    /// Main entrance API for HTML viewer
    /// </summary>
    public class VFHtmlGraphTableViewerFactory : VFComponentClass, IVFGraphTableViewerFactory, IDisposable
    {
        #region property stuff
        private VFHtmlGraphTableViewer m_graphTableViewer;
        private Rectangle m_WindowPosition;

        public Rectangle WindowPosition
        {
            get { return m_WindowPosition; }
            set { m_WindowPosition = value; }
        }
        #endregion

        public VFHtmlGraphTableViewerFactory()
            : base("HTML Viewer Factory")
        {
            m_WindowPosition = new Rectangle();
        }

        /// Creates a viewer, replacing the current one
        public IVFGraphTableViewer CreateViewer()
        {
            // Any previous viewer is only dropped from this reference, not closed; the new one
            // becomes current.
            if (m_graphTableViewer != null)
                m_graphTableViewer = null;

            m_graphTableViewer = new VFHtmlGraphTableViewer(this);
            return m_graphTableViewer;
        }

        public bool LoadViewer(string fileName)
        {
            // Returns true without reading fileName.
            return true;
        }

        public bool Show()
        {
            return true;
        }

        public bool Hide()
        {
            return true;
        }

        public bool Close()
        {
            return true;
        }


        #region Implementation of IDisposable
        /// Dispose the object
        public void Dispose() { }
        #endregion
    }
}
