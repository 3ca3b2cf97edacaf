using TelbeRen.DormeDor.Base;
using System.Collections;
using System.Drawing;

namespace TelbeRen.DormeDor.Data
{
    /// <summary>
    /// Wraps a viewer factory and keeps a manager for every viewer it creates, so Close can clean
    /// them all up.
    /// </summary>
    public class VFGraphTableViewerFactoryManager : VFObject, IVFGraphTableViewerFactory
    {

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="viewerFactory">Factory that creates the viewers.</param>
        public VFGraphTableViewerFactoryManager(IVFGraphTableViewerFactory viewerFactory)
        {
            m_viewerFactory = viewerFactory;
        }

        /// <summary>
        /// Get or set position of viewer's main window on desktop.
        /// </summary> 
        public Rectangle WindowPosition
        {
            // Unlike the other members, this has no null check, so a factory must have been
            // supplied.
            get { return m_viewerFactory.WindowPosition; }
            set { m_viewerFactory.WindowPosition = value; }
        }

        /// <summary>
        /// Load and initialize a viewer.
        /// </summary>
        /// <param name="fileName">File of the viewer to load.</param>
        public bool LoadViewer(string fileName)
        {
            // Returns false without calling the factory when none is set.
            return ((ViewerFactory != null) && (ViewerFactory.LoadViewer(fileName)));
        }

        /// <summary>
        /// Get the graph and table viewer factory corresponding to the factory manager.
        /// </summary>
        public IVFGraphTableViewerFactory ViewerFactory
        {
            get { return m_viewerFactory; }
        }

        /// <summary>
        /// Create a new graph / table viewer.
        /// </summary>
        public IVFGraphTableViewer CreateViewer()
        {
            if (ViewerFactory == null) return null;
            IVFGraphTableViewer viewer = ViewerFactory.CreateViewer();
            if (viewer == null) return null;
            // The new viewer is wrapped in a manager that refers back to this factory manager.
            VFGraphTableViewerManager viewerManager = new VFGraphTableViewerManager(viewer, this);
            // If OnCreate fails, the manager is not listed and the caller gets null, the same as
            // when the factory returns no viewer.
            if (viewerManager.OnCreate() == false) return null;
            ViewerManagerList.Add(viewerManager);
            return viewerManager;
        }

        /// <summary>
        /// Get the list of graph / table viewer managers.
        /// </summary>
        public ArrayList ViewerManagerList
        {
            get { return m_viewerManagerList; }
        }

        /// <summary>
        /// Show viewer.
        /// </summary>
        public bool Show()
        {
            // Show and Hide return true even when there is no factory to act on.
            if (ViewerFactory != null) ViewerFactory.Show();
            return true;
        }

        /// <summary>
        /// Hide viewer.
        /// </summary>
        public bool Hide()
        {
            if (ViewerFactory != null) ViewerFactory.Hide();
            return true;
        }

        /// <summary>
        /// Close and hide viewer.
        /// </summary>
        public bool Close()
        {
            // Managers are cleaned up before the factory closes. The list is not cleared, so a
            // second Close cleans up the same managers again.
            foreach (VFGraphTableViewerManager viewerManager in ViewerManagerList)
            {
                if (viewerManager == null) continue;
                viewerManager.CleanUp();
            }
            if (ViewerFactory != null) ViewerFactory.Close();
            return true;
        }

        private IVFGraphTableViewerFactory m_viewerFactory;
        private ArrayList m_viewerManagerList = new ArrayList();

    }
}
