using TelbeRen.DormeDor.Base;
using System;
using System.Drawing;

namespace TelbeRen.DormeDor.Data
{
    /// <summary>
    /// Forwards each view operation to the owning viewer manager as a queued command tagged with
    /// Index, so one manager can route commands for many views. A true result means only that the
    /// command was queued, not that the view has acted on it.
    /// </summary>
    public class VFGraphTableViewManager : VFObject, IVFGraphTableView
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public VFGraphTableViewManager(int index, VFGraphTableViewerManager viewerManager)
        {
            // Index is fixed at construction and is always the first argument of every command
            // this class queues.
            m_Index = index;
            m_ViewerManager = viewerManager;
        }

        public int Index
        {
            get { return m_Index; }
        }

        public IVFGraphTableView View
        {
            get { return m_View; }
            set { m_View = value; }
        }

        /// <summary>
        /// Get the viewer manager.
        /// </summary>
        public VFGraphTableViewerManager ViewerManager
        {
            get { return m_ViewerManager; }
        }

        /// <summary>
        /// Initialize a view from table data.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="importColumnData"></param>
        public bool Init(VFTableData table, bool importColumnData)
        {
            // Without a viewer manager nothing is queued and false is returned; every queuing
            // method below follows this rule.
            if (ViewerManager == null) return false;
            // Arguments are positional: Index, table, importColumnData. Whatever reads ViewInit
            // commands depends on this order.
            VFViewerCommand viewerCommand = new VFViewerCommand(ViewerCommandType.ViewInit, new object[] { Index, table, importColumnData });
            ViewerManager.CommandList.Add(viewerCommand);
            return true;
        }

        /// <summary>
        /// Get or set position of viewer's main window on desktop.
        /// </summary> 
        public Rectangle WindowPosition
        {
            // Goes to View directly instead of queuing a command, so View must be assigned before
            // this property is used.
            get { return View.WindowPosition; }
            set { View.WindowPosition = value; }
        }

        /// <summary>
        /// Print content of view.
        /// </summary>
        /// <param name="printGraph"></param>
        /// <param name="printTable"></param>
        public bool Print(bool printGraph, bool printTable)
        {
            if (ViewerManager == null) return false;
            VFViewerCommand viewerCommand = new VFViewerCommand(ViewerCommandType.ViewPrint, new object[] { Index, printGraph, printTable });
            ViewerManager.CommandList.Add(viewerCommand);
            return true;
        }

        /// <summary>
        /// Get or set data transfer mode.
        /// </summary>
        public DataTransferModeType DataTransferMode
        {
            // With no view attached, reads report Instantaneous and writes are dropped without an
            // error.
            get { return View == null ? DataTransferModeType.Instantaneous : View.DataTransferMode; }
            set { if (View != null) View.DataTransferMode = value; }
        }

        /// <summary>
        /// Add a table entry in a table column.
        /// </summary>
        /// <param name="columnID">Table column ID number</param> 
        /// <param name="entry">Table entry</param> 
        public bool AddEntry(long columnID, string entry)
        {
            if (ViewerManager == null) return false;
            // Calling ToString on a null entry throws before anything is queued, so entry must not
            // be null.
            VFViewerCommand viewerCommand = new VFViewerCommand(ViewerCommandType.ViewAddEntry, new object[] { Index, columnID, entry.ToString() });
            ViewerManager.CommandList.Add(viewerCommand);
            return true;
        }

        /// <summary>
        /// Add a colored table entry in a table column.
        /// </summary>
        /// <param name="columnID">Table column ID number</param> 
        /// <param name="entry">Table entry</param> 
        public bool AddEntry(long columnID, string entry, int Red, int Green, int Blue)
        {
            if (ViewerManager == null) return false;
            // Uses the same ViewAddEntry command as the plain overload. Only the argument count
            // differs: six with Red, Green and Blue instead of three.
            VFViewerCommand viewerCommand = new VFViewerCommand(ViewerCommandType.ViewAddEntry, new object[] { Index, columnID, entry.ToString(), Red, Green, Blue });
            ViewerManager.CommandList.Add(viewerCommand);
            return true;
        }

        /// <summary>
        /// Add a table entry in a table column.
        /// </summary>
        /// <param name="columnID">Table column ID number</param> 
        /// <param name="entry">Table entry</param> 
        public bool AddEntry(long columnID, VFValue entry)
        {
            if (ViewerManager == null) return false;
            // A new VFValue is built from entry and queued in place of the caller's instance.
            VFViewerCommand viewerCommand = new VFViewerCommand(ViewerCommandType.ViewAddEntry, new object[] { Index, columnID, new VFValue(entry) });
            ViewerManager.CommandList.Add(viewerCommand);
            return true;
        }

        /// <summary>
        /// Set a table entry in a table column.
        /// </summary>
        /// <param name="columnID">Table column ID number</param> 
        /// <param name="rowNumber">Table row number</param> 
        /// <param name="entry">Table entry</param> 
        public bool SetEntry(long columnID, int rowNumber, string entry)
        {
            if (ViewerManager == null) return false;
            // rowNumber sits between columnID and entry in the arguments, unlike AddEntry.
            VFViewerCommand viewerCommand = new VFViewerCommand(ViewerCommandType.ViewSetEntry, new object[] { Index, columnID, rowNumber, entry.ToString() });
            ViewerManager.CommandList.Add(viewerCommand);
            return true;
        }

        /// <summary>
        /// Set a table entry in a table column.
        /// </summary>
        /// <param name="columnID">Table column ID number</param> 
        /// <param name="rowNumber">Table row number</param> 
        /// <param name="entry">Table entry</param> 
        public bool SetEntry(long columnID, int rowNumber, VFValue entry)
        {
            if (ViewerManager == null) return false;
            VFViewerCommand viewerCommand = new VFViewerCommand(ViewerCommandType.ViewSetEntry, new object[] { Index, columnID, rowNumber, new VFValue(entry) });
            ViewerManager.CommandList.Add(viewerCommand);
            return true;
        }

        /// <summary>
        /// Sets a common x coordinate for y values following.
        /// </summary>
        /// <param name="x"></param>
        public bool SetX(VFValue x)
        {
            // Queue this before the AddY or AddYdY calls that should share this x coordinate.
            if (ViewerManager == null) return false;
            VFViewerCommand viewerCommand = new VFViewerCommand(ViewerCommandType.ViewSetX, new object[] { Index, new VFValue(x) });
            ViewerManager.CommandList.Add(viewerCommand);
            return true;
        }

        /// <summary>
        /// Add a y value belonging to a plot with plotID starting at constant x coordinate
        /// </summary>
        /// <param name="plotID">Plot ID number</param>
        /// <param name="y">y Coordinate</param>
        public bool AddY(long plotID, VFValue y)
        {
            if (ViewerManager == null) return false;
            VFViewerCommand viewerCommand = new VFViewerCommand(ViewerCommandType.ViewAddY, new object[] { Index, plotID, new VFValue(y) });
            ViewerManager.CommandList.Add(viewerCommand);
            return true;
        }

        /// <summary>
        /// Add a y value belonging to a plot with plotID starting at constant x coordinate
        /// </summary>
        /// <param name="plotID">Plot ID number</param>
        /// <param name="y">y Coordinate</param>
        public bool AddYdY(long plotID, VFUncertainValue y)
        {
            if (ViewerManager == null) return false;
            // The y value is queued as a VFUncertainValue built from the argument, under its own
            // command type, ViewAddYdY.
            VFViewerCommand viewerCommand = new VFViewerCommand(ViewerCommandType.ViewAddYdY, new object[] { Index, plotID, new VFUncertainValue(y) });
            ViewerManager.CommandList.Add(viewerCommand);
            return true;
        }

        /// <summary>
        /// Add (x,y) value pair belonging to a plot with plotID
        /// </summary>
        /// <param name="plotID">Plot ID number</param>
        /// <param name="x">x coordinate</param>
        /// <param name="y">y coordinate</param>
        public bool AddXY(long plotID, VFValue x, VFValue y)
        {
            if (ViewerManager == null) return false;
            VFViewerCommand viewerCommand = new VFViewerCommand(ViewerCommandType.ViewAddXY, new object[] { Index, plotID, new VFValue(x), new VFValue(y) });
            ViewerManager.CommandList.Add(viewerCommand);
            return true;
        }

        /// <summary>
        /// Add (x,y) value pair belonging to a plot with plotID
        /// </summary>
        /// <param name="plotID">Plot ID number</param>
        /// <param name="x">x coordinate</param>
        /// <param name="y">y coordinate</param>
        public bool AddXYdY(long plotID, VFValue x, VFUncertainValue y)
        {
            if (ViewerManager == null) return false;
            VFViewerCommand viewerCommand = new VFViewerCommand(ViewerCommandType.ViewAddXYdY, new object[] { Index, plotID, new VFValue(x), new VFUncertainValue(y) });
            ViewerManager.CommandList.Add(viewerCommand);
            return true;
        }

        /// <summary>
        /// Set a parameter in the specific view.
        /// </summary> 
        public bool SetParameter(string parameterName, string parameterValue)
        {
            if (ViewerManager == null) return false;
            // Both name and value must be non-null, because ToString is called on each before
            // queuing.
            VFViewerCommand viewerCommand = new VFViewerCommand(ViewerCommandType.ViewSetParameter, new object[] { Index, parameterName.ToString(), parameterValue.ToString() });
            ViewerManager.CommandList.Add(viewerCommand);
            return true;
        }

        int m_Index;
        private IVFGraphTableView m_View;
        private VFGraphTableViewerManager m_ViewerManager;

    }
}
