/*
 * Runs one graph/table viewer on its own worker thread and turns calls on the viewer, and on the
 * view managers it hands out, into commands that this thread runs in order. Most callers,
 * including Show, Print, SaveTo, CreateView and the methods of VFGraphTableViewManager, only
 * append a VFViewerCommand to the synchronized CommandList and return at once. Run polls that list
 * every 10 ms, sends each command to the wrapped viewer or to the view at the command's index, and
 * then removes it. OnCreate must be called first, since it starts the thread. Close queues a
 * ViewerClose command, waits up to 30 seconds for the thread to stop, and then takes this manager
 * out of its factory manager's list.
 */
using TelbeRen.DormeDor.Base;
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Threading;

namespace TelbeRen.DormeDor.Data
{
	/// <summary>
	/// Implements IVFGraphTableViewer by deferring each viewer-level call to the worker thread. A
	/// true return therefore means the command was queued, not that it ran; failures are only
	/// logged later by Run.
	/// </summary>
	public class VFGraphTableViewerManager : VFObject, IVFGraphTableViewer
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public VFGraphTableViewerManager(IVFGraphTableViewer viewer, VFGraphTableViewerFactoryManager viewerFactoryManager)
		{
			// This is the viewer that every command finally runs against. If it is null, OnCreate
			// refuses to start and the viewer-level queueing methods return false without queueing
			// anything.
			m_Viewer = viewer;
			// Close uses this back reference to remove this manager from the factory manager's
			// list.
			m_ViewerFactoryManager = viewerFactoryManager;
		}

		public IVFGraphTableViewer Viewer
		{
			get { return m_Viewer; }
		}

		public VFGraphTableViewerFactoryManager ViewerFactoryManager
		{
			get { return m_ViewerFactoryManager; }
        }

        /// <summary>
        /// Called on create the graph / table viewer.
        /// </summary>
        public bool OnCreate()
		{
			// With no viewer there is nothing to run commands against, so no thread is started.
			if (Viewer == null) return false;
			// The flag stays set from here until Run ends or Close gives up waiting. While it is
			// set, a manager cannot start a second worker thread.
			if (Running == true)
			{
				Log.Critical("Graph table viewer thread is already running");
				return false;
			}

			// Create and start thread for graph / table viewer
			m_ViewerThread = new Thread(Run);
			VFCulture.SetCultureEnglish(m_ViewerThread);
			m_ViewerThread.Name = string.Format("Graph Table Viewer");
			Running = true; // before the thread starts, so that a Close right after waits for it
			m_ViewerThread.Start();
			return true;
        }

        private void Run()
        {
            // Fixes the worker thread's formatting culture to en-US, so that numbers and dates the
            // viewer formats do not depend on the machine's regional settings. The false argument
            // ignores any user overrides of that culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);

            // Repeats the flag set by OnCreate. Close polls this flag to learn when the loop has
            // ended.
            Running = true;

            try
            {
                // Only a ViewerClose command sets this to true. Any commands queued after it are
                // never run, and they are discarded by the Clear after the loop.
                bool shutdown = false;
                while (shutdown == false)
                {
                    ReturnValueAccessible = false;
                    // Runs every queued command before sleeping, so a burst of calls such as AddXY
                    // is handled without a 10 ms pause between items. The shutdown check stops
                    // processing right after ViewerClose.
                    while ((CommandList.Count > 0) && (shutdown == false))
                    {
                        // Reads the head of the list without removing it; removal happens only
                        // after the command has run. An entry that is not a VFViewerCommand is
                        // skipped but still removed.
                        VFViewerCommand viewerCommand = CommandList[0] as VFViewerCommand;
                        if (viewerCommand != null)
                        {
                            // A command type with no case here does nothing, and it is still
                            // removed from the list.
                            switch (viewerCommand.CommandType)
                            {
                                case ViewerCommandType.ViewerCreateView:
                                    {
                                        // The view is created on this thread and attached to the
                                        // manager passed as the only parameter, whose View is null
                                        // until then. CreateView queues this command before
                                        // returning that manager, so any command queued through
                                        // the manager runs after the view exists.
                                        IVFGraphTableView view = Viewer.CreateView();
                                        VFGraphTableViewManager viewManager = viewerCommand.ParameterList[0] as VFGraphTableViewManager;
                                        if (viewManager != null)
                                            viewManager.View = view;
                                        break;
                                    }
                                case ViewerCommandType.ViewerShow:
                                    {
                                        Viewer.Show();
                                        break;
                                    }
                                case ViewerCommandType.ViewerSaveTo:
                                    {
                                        // A failed save is only logged here. The caller of SaveTo
                                        // has already received true.
                                        if (Viewer.SaveTo((string)viewerCommand.ParameterList[0]) == false)
                                            Log.Critical(@"Could not save graph table viewer content to """ + (string)viewerCommand.ParameterList[0] + @"""");
                                        break;
                                    }
                                case ViewerCommandType.ViewerPrint:
                                    {
                                        if (Viewer.Print((bool)viewerCommand.ParameterList[0], (bool)viewerCommand.ParameterList[1]) == false)
                                            Log.Critical(@"Could not print graph table viewer content");
                                        break;
                                    }
                                case ViewerCommandType.ViewerHide:
                                    {
                                        Viewer.Hide();
                                        break;
                                    }
                                case ViewerCommandType.ViewerClose:
                                    {
                                        Viewer.Close();
                                        // Ends both loops once this command finishes. Run then
                                        // clears Running, which releases the wait in Close.
                                        shutdown = true;
                                        break;
                                    }
                                case ViewerCommandType.ViewInit:
                                    {
                                        // Parameter 0 is the view manager's position in
                                        // ViewManagerList. An index at or past the end of the list
                                        // drops the command without logging. Example: with two
                                        // views (indices 0 and 1), a command for index 2 is
                                        // skipped.
                                        if (ViewManagerList.Count <= (int)viewerCommand.ParameterList[0]) break;

                                        // The list holds the managers, not the views. The view
                                        // used here is the one attached by the earlier
                                        // ViewerCreateView command, and if it is still null the
                                        // command is skipped.
                                        IVFGraphTableView view = ((VFGraphTableViewManager)ViewManagerList[(int)viewerCommand.ParameterList[0]]).View;
                                        if (view != null)
                                        {
                                            if (view.Init((VFTableData)viewerCommand.ParameterList[1], (bool)viewerCommand.ParameterList[2]) == false)
                                                Log.Critical(@"Could not initialize graph table view from table data """ + ((VFTableData)viewerCommand.ParameterList[1]).Name + @""" content");
                                        }
                                        break;
                                    }
                                case ViewerCommandType.ViewSetParameter:
                                    {
                                        if (ViewManagerList.Count <= (int)viewerCommand.ParameterList[0]) break;

                                        IVFGraphTableView view = ((VFGraphTableViewManager)ViewManagerList[(int)viewerCommand.ParameterList[0]]).View;
                                        if (view != null)
                                        {
                                            if (view.SetParameter((string)viewerCommand.ParameterList[1], (string)viewerCommand.ParameterList[2]) == false)
                                                Log.Critical(@"Could not set parameter in graph table view");
                                        }
                                        break;
                                    }
                                case ViewerCommandType.ViewAddEntry:
                                    {
                                        if (ViewManagerList.Count <= (int)viewerCommand.ParameterList[0]) break;

                                        IVFGraphTableView view = ((VFGraphTableViewManager)ViewManagerList[(int)viewerCommand.ParameterList[0]]).View;
                                        if (view != null)
                                        {
                                            // Chooses among the three AddEntry forms of
                                            // VFGraphTableViewManager. Six parameters (index,
                                            // column, text, red, green, blue) mean a coloured
                                            // string entry. Otherwise the runtime type of
                                            // parameter 2 picks the string overload or the VFValue
                                            // overload.
                                            if (viewerCommand.ParameterList.Length == 6)
                                            {
                                                if (view.AddEntry((long)viewerCommand.ParameterList[1], (string)viewerCommand.ParameterList[2], (int)viewerCommand.ParameterList[3], (int)viewerCommand.ParameterList[4], (int)viewerCommand.ParameterList[5]) == false)
                                                    Log.Critical(@"Could not add coloured string entry to graph table view");
                                            }
                                            else if (viewerCommand.ParameterList[2].GetType() == typeof(string))
                                            {
                                                if (view.AddEntry((long)viewerCommand.ParameterList[1], (string)viewerCommand.ParameterList[2]) == false)
                                                    Log.Critical(@"Could not add string entry to graph table view");
                                            }
                                            else
                                            {
                                                if (view.AddEntry((long)viewerCommand.ParameterList[1], (VFValue)viewerCommand.ParameterList[2]) == false)
                                                    Log.Critical(@"Could not add number entry to graph table view");
                                            }
                                        }
                                        break;
                                    }
                                case ViewerCommandType.ViewSetEntry:
                                    {
                                        if (ViewManagerList.Count <= (int)viewerCommand.ParameterList[0]) break;

                                        IVFGraphTableView view = ((VFGraphTableViewManager)ViewManagerList[(int)viewerCommand.ParameterList[0]]).View;
                                        if (view != null)
                                        {
                                            // As with AddEntry, the runtime type of parameter 3
                                            // picks the overload: a string stays text, and
                                            // anything else is cast to VFValue.
                                            if (viewerCommand.ParameterList[3].GetType() == typeof(string))
                                            {
                                                if (view.SetEntry((long)viewerCommand.ParameterList[1], (int)viewerCommand.ParameterList[2], (string)viewerCommand.ParameterList[3]) == false)
                                                    Log.Critical(@"Could not set string entry in graph table view");
                                            }
                                            else
                                            {
                                                if (view.SetEntry((long)viewerCommand.ParameterList[1], (int)viewerCommand.ParameterList[2], (VFValue)viewerCommand.ParameterList[3]) == false)
                                                    Log.Critical(@"Could not set number entry in graph table view");
                                            }
                                        }
                                        break;
                                    }
                                case ViewerCommandType.ViewSetX:
                                    {
                                        if (ViewManagerList.Count <= (int)viewerCommand.ParameterList[0]) break;

                                        IVFGraphTableView view = ((VFGraphTableViewManager)ViewManagerList[(int)viewerCommand.ParameterList[0]]).View;
                                        if (view != null)
                                        {
                                            // Sets the common x used by later AddY and AddYdY
                                            // calls for this view. Because commands run in queue
                                            // order, a SetX followed by several AddY calls keeps
                                            // that pairing.
                                            if (view.SetX((VFValue)viewerCommand.ParameterList[1]) == false)
                                                Log.Critical(@"Could not set common x value in graph table view");
                                        }
                                        break;
                                    }
                                case ViewerCommandType.ViewAddY:
                                    {
                                        if (ViewManagerList.Count <= (int)viewerCommand.ParameterList[0]) break;

                                        IVFGraphTableView view = ((VFGraphTableViewManager)ViewManagerList[(int)viewerCommand.ParameterList[0]]).View;
                                        if (view != null)
                                        {
                                            if (view.AddY((long)viewerCommand.ParameterList[1], (VFValue)viewerCommand.ParameterList[2]) == false)
                                                Log.Critical(@"Could not add y value to graph table view");
                                        }
                                        break;
                                    }
                                case ViewerCommandType.ViewAddYdY:
                                    {
                                        if (ViewManagerList.Count <= (int)viewerCommand.ParameterList[0]) break;

                                        IVFGraphTableView view = ((VFGraphTableViewManager)ViewManagerList[(int)viewerCommand.ParameterList[0]]).View;
                                        if (view != null)
                                        {
                                            if (view.AddYdY((long)viewerCommand.ParameterList[1], (VFUncertainValue)viewerCommand.ParameterList[2]) == false)
                                                Log.Critical(@"Could not add uncertain y value to graph table view");
                                        }
                                        break;
                                    }
                                case ViewerCommandType.ViewAddXY:
                                    {
                                        if (ViewManagerList.Count <= (int)viewerCommand.ParameterList[0]) break;

                                        IVFGraphTableView view = ((VFGraphTableViewManager)ViewManagerList[(int)viewerCommand.ParameterList[0]]).View;
                                        if (view != null)
                                        {
                                            if (view.AddXY((long)viewerCommand.ParameterList[1], (VFValue)viewerCommand.ParameterList[2], (VFValue)viewerCommand.ParameterList[3]) == false)
                                                Log.Critical(@"Could not add (x,y) pair to graph table view");
                                        }
                                        break;
                                    }
                                case ViewerCommandType.ViewAddXYdY:
                                    {
                                        if (ViewManagerList.Count <= (int)viewerCommand.ParameterList[0]) break;

                                        IVFGraphTableView view = ((VFGraphTableViewManager)ViewManagerList[(int)viewerCommand.ParameterList[0]]).View;
                                        if (view != null)
                                        {
                                            if (view.AddXYdY((long)viewerCommand.ParameterList[1], (VFValue)viewerCommand.ParameterList[2], (VFUncertainValue)viewerCommand.ParameterList[3]) == false)
                                                Log.Critical(@"Could not add (x,uncertain y) pair to graph table view");
                                        }
                                        break;
                                    }
                                case ViewerCommandType.ViewPrint:
                                    {
                                        if (ViewManagerList.Count <= (int)viewerCommand.ParameterList[0]) break;

                                        IVFGraphTableView view = ((VFGraphTableViewManager)ViewManagerList[(int)viewerCommand.ParameterList[0]]).View;
                                        if (view != null)
                                        {
                                            if (view.Print((bool)viewerCommand.ParameterList[1], (bool)viewerCommand.ParameterList[2]) == false)
                                                Log.Critical(@"Could not print graph table view content");
                                        }
                                        break;
                                    }
                            }
                        }
                        // Removal comes only after the command has run, so CommandList.Count stays
                        // above zero while a command is executing. If a command throws, this line
                        // is skipped and the catch below ends the thread.
                        CommandList.RemoveAt(0);
                    }
                    // When the list is empty, this sleep sets the delay, up to about 10 ms, before
                    // a newly queued command is picked up.
                    Thread.Sleep(10);
                }
                // Drops any commands still queued behind ViewerClose, since no loop remains to run
                // them.
                CommandList.Clear();
            }
            catch (Exception e)
            {
                // Any exception, such as a cast failing on a parameter of an unexpected type, ends
                // the worker thread. Commands queued after that point are never run.
                Log.Critical(e);
                Log.Critical(string.Format(@"Exception occurred in a graph table viewer manager thread"));
            }

            // Reached after a normal shutdown and after a caught exception. Close waits for this
            // flag to become false.
            Running = false;
        }

        /// <summary>
        /// Set by OnCreate and Run, and cleared when Run finishes or when Close stops waiting.
        /// OnCreate reads it to refuse a second start, and Close reads it to wait.
        /// </summary>
        public bool Running { get { return m_Running; } set { m_Running = value; } }

        private object ReturnValue { get { return m_ReturnValue; } set { m_ReturnValue = value; } }
        private bool ReturnValueAccessible { get { return m_ReturnValueAccessible; } set { m_ReturnValueAccessible = value; } }
        private bool ReturnValuePickedUp { get { return m_ReturnValuePickedUp; } set { m_ReturnValuePickedUp = value; } }

        /// <summary>
        /// Get command list.
        /// </summary>
        public ArrayList CommandList
		{
			// This is the queue shared by callers on any thread and the worker thread. It is a
			// synchronized ArrayList, so each single Add, RemoveAt or Clear is locked.
			// VFGraphTableViewManager appends to it directly.
			get { return m_CommandList; }
        }

        /// <summary>
        /// Called on cleanup the graph / table viewer manager.
        /// </summary>
        public bool CleanUp()
		{
			// Stops a worker thread that is still alive by aborting it, instead of queueing
			// ViewerClose. The factory manager's Close calls this for each manager it holds.
			if ((m_ViewerThread != null) && (m_ViewerThread.IsAlive == true)) m_ViewerThread.Abort();
			return true;
        }

        /// <summary>
        /// Get the view managers.
        /// </summary>
        protected ArrayList ViewManagerList
        {
            // Each entry's position equals that view manager's Index, because CreateView uses the
            // current count and then appends. No method of this class removes entries, which keeps
            // those indices stable.
            get { return m_ViewManagerList; }
        }

        /// <summary>
        /// Get or set position of viewer's main window on desktop.
        /// </summary> 
        public Rectangle WindowPosition
        {
            // Goes straight to the viewer on the caller's thread, not through the command queue.
            get { return Viewer.WindowPosition; }
            set { Viewer.WindowPosition = value; }
        }

        /// <summary>
        /// Create a new view.
        /// </summary>
        public IVFGraphTableView CreateView()
        {
            if (Viewer == null) return null;
            // The index is the count before adding. Example: the third view created finds Count 2
            // and gets index 2, which is its position after the Add below.
            VFGraphTableViewManager viewManager = new VFGraphTableViewManager(ViewManagerList.Count, this);
            ViewManagerList.Add(viewManager);
            // Only queues the creation. The returned manager's View stays null until the worker
            // thread runs this command.
            VFViewerCommand viewerCommand = new VFViewerCommand(ViewerCommandType.ViewerCreateView, new object[] { viewManager });
            CommandList.Add(viewerCommand);
            return viewManager;
        }

        /// <summary>
        /// Show viewer.
        /// </summary>
        public bool Show()
        {
            if (Viewer == null) return false;
            // This command carries no parameters, so Run never reads its ParameterList.
            VFViewerCommand viewerCommand = new VFViewerCommand(ViewerCommandType.ViewerShow, null);
            CommandList.Add(viewerCommand);
            return true;
        }

        /// <summary>
        /// Hide viewer.
        /// </summary>
        public bool Hide()
        {
            if (Viewer == null) return false;
            VFViewerCommand viewerCommand = new VFViewerCommand(ViewerCommandType.ViewerHide, null);
            CommandList.Add(viewerCommand);
            return true;
        }

        /// <summary>
        /// Close and hide viewer.
        /// </summary>
        public bool Close()
        {
            if (Viewer == null) return false;
            VFViewerCommand viewerCommand = new VFViewerCommand(ViewerCommandType.ViewerClose, null);
            // The close request is queued behind any pending commands, so those still run before
            // the viewer closes.
            CommandList.Add(viewerCommand);

            // Wait for the command to be executed
            DateTime startTime = DateTime.Now;
            // Polls every 10 ms until Run clears Running. After 30 seconds it clears the flag
            // itself, logs a warning and moves on. If OnCreate was never called, Running is
            // already false and there is no wait.
            TimeSpan timeOut = TimeSpan.FromSeconds(30);
            while (Running == true)
            {
                Thread.Sleep(10);
                if (DateTime.Now - startTime > timeOut)
                {
                    Running = false;
                    Log.Warning("Could not close a graph/table viewer");
                    break;
                }
            }
            // The manager leaves the factory manager's list whether or not the thread stopped.
            // This means a later Close on the factory manager no longer calls CleanUp for it.
            ViewerFactoryManager.ViewerManagerList.Remove(this);
            return true;
        }

        /// <summary>
        /// Print content of viewer.
        /// </summary>
        /// <param name="printGraphs"></param>
        /// <param name="printTables"></param>
        public bool Print(bool printGraphs, bool printTables)
        {
            if (Viewer == null) return false;
            // The first flag selects graphs and the second selects tables, in the order Run passes
            // them to Viewer.Print.
            VFViewerCommand viewerCommand = new VFViewerCommand(ViewerCommandType.ViewerPrint, new object[] { printGraphs, printTables });
            CommandList.Add(viewerCommand);
            return true;
        }

        /// <summary>
        /// Save content of viewer to a file.
        /// </summary>
        /// <param name="fileName"></param>
        public override bool SaveTo(string fileName)
        {
            if (Viewer == null) return false;
            // Returns true once the command is queued. A failed save is only logged later by the
            // worker thread.
            VFViewerCommand viewerCommand = new VFViewerCommand(ViewerCommandType.ViewerSaveTo, new object[] { fileName });
            CommandList.Add(viewerCommand);
            return true;
        }

        private IVFGraphTableViewer m_Viewer;
        private VFGraphTableViewerFactoryManager m_ViewerFactoryManager;
        private Thread m_ViewerThread;
        /// <summary>
        /// Wrapped as synchronized because it is written from caller threads and read and emptied
        /// by the worker thread.
        /// </summary>
        private ArrayList m_CommandList = ArrayList.Synchronized(new ArrayList());
        private ArrayList m_ViewManagerList = new ArrayList();
        private bool m_Running;
        private object m_ReturnValue;
        private bool m_ReturnValueAccessible;
        private bool m_ReturnValuePickedUp;

    }
}
