using System;
using TelbeRen.DormeDor.Base;
using System.Collections;
using System.Data;

namespace TelbeRen.DormeDor.Data {
   /// <summary>
   /// This class contains the graph data such as axes, plots etc.
   /// </summary>
   public class VFGraphData : VFPropertyOwner, IVFGraphData {
      /// <summary>
      /// These mirror slots 0, 1 and 2 of m_axisList and are reassigned from it whenever the
      /// hashtables are rebuilt.
      /// </summary>
      private VFAxisData m_xAxis;
      private VFAxisData m_y1Axis;
      private VFAxisData m_y2Axis;


      /// <summary>
      /// Set after loading from a data table or binary reader. The next read of any hashtable or
      /// axis property then rebuilds the axis fields and hashtables from the lists.
      /// </summary>
      private bool m_forceHashTablesUpdate = false;

      /// <summary>
      /// Shared by all data and SetX methods: after the first view failure of any kind, later view
      /// failures are not logged.
      /// </summary>
      private bool m_firstWarning = true; //!< Flag used to end warnings after the first occurence of a given error

      private VFObjectList m_y1PlotList = new VFObjectList("Y1 Plot List"); //!< List with y1 plots
      private Hashtable m_y1PlotHashTable = new Hashtable(); //!< Hashtable for y1 plots (used to ease searching)

      private VFObjectList m_y2PlotList = new VFObjectList("Y2 Plot List"); //!< List with y2 plots
      private Hashtable m_y2PlotHashTable = new Hashtable(); //!< Hashtable for y2 plots (used to ease searching)

      private VFObjectList m_axisList = new VFObjectList("Axis List"); //!< List with axes
      private Hashtable m_axisHashTable = new Hashtable(); //!< Hashtable for axes (used to ease searching)

      private VFReference m_tableData = new VFReference("Table Data Reference"); //!< Reference to table with data for integration into view


      /// <summary>
      /// This is the constructor of the graph data.
      /// </summary>
      /// <param name="name">Name of object in DataTree</param>
      public VFGraphData(string name) : base(name) {
         // Factories handed to the lists to create their items by name. A created axis starts with
         // UnitType.Unknown.
         m_axisList.CreateItem = CreateAxis;
         m_y1PlotList.CreateItem = CreatePlot;
         m_y2PlotList.CreateItem = CreatePlot;

         Add(m_axisList);
         Add(m_y1PlotList);
         Add(m_y2PlotList);
         Add(m_tableData);

         // Reserves slots 0, 1 and 2 for the x, y1 and y2 axes. SetXAxis, SetY1Axis and AddY2Axis
         // overwrite these slots by index, and UpdateHashTables reads them back by the same index.
         AxisList.Add(m_xAxis);
         AxisList.Add(m_y1Axis);
         AxisList.Add(m_y2Axis);
      }



      //-----------------------------------------------------------------------
      // Plot Methods
      //-----------------------------------------------------------------------

      /// <summary>
      /// This property gets the plot list with attached y1 plots.
      /// </summary>
      public VFObjectList Y1PlotList
      {
         get { return m_y1PlotList; }
      }

      /// <summary>
      /// This property gets the hashtable for the y1 plots (used to ease searching).
      /// </summary>
      public Hashtable Y1PlotHashTable
      {
         get {
            if (m_forceHashTablesUpdate) {
               UpdateHashTables();
            }
            return m_y1PlotHashTable;
         }
      }

      /// <summary>
      /// This property gets the plot list with attached y2 plots.
      /// </summary>
      public VFObjectList Y2PlotList
      {
         get { return m_y2PlotList; }
      }

      /// <summary>
      /// This property gets the hashtable for the y2 plots (used to ease searching).
      /// </summary>
      public Hashtable Y2PlotHashTable
      {
         get {
            if (m_forceHashTablesUpdate) {
               UpdateHashTables();
            }
            return m_y2PlotHashTable;
         }
      }


      //-----------------------------------------------------------------------
      // Axis Methods
      //-----------------------------------------------------------------------


      /// <summary>
      /// This property gets the axis list with attached axes.
      /// </summary>
      public VFObjectList AxisList
      {
         get { return m_axisList; }
      }

      /// <summary>
      /// This property gets the hashtable for the axes (used to ease searching).
      /// </summary>
      public Hashtable AxisHashTable
      {
         get {
            if (m_forceHashTablesUpdate) {
               UpdateHashTables();
            }
            return m_axisHashTable;
         }
      }





      /// <summary>
      /// This method sets the x-axis for a graph.
      /// </summary>
      /// <remarks>No x-axis may be attached before calling this method</remarks> 
      /// <param name="xAxis">X-axis used to replace any existing x-axis</param> 
      /// <returns>The axis ID for the x-axis</returns> 
      public long SetXAxis(VFAxisData xAxis) {
         if (View != null) {
            Log.Critical("Set x-axis is not allowed after a view has been attached");
         }

         // Make sure the x-unit of the plots match the new x-axis unit
         foreach (object obj in Y1PlotList) {
            if (((VFPlotData)obj).XUnit != xAxis.Unit) {
               Log.Critical("Unit mismatch between new x-axis and one of the attached plots");
            }
         }
         foreach (object obj in Y2PlotList) {
            if (((VFPlotData)obj).XUnit != xAxis.Unit) {
               Log.Critical("Unit mismatch between new x-axis and one of the attached plots");
            }
         }

         // Change the x-axis pointer
         m_xAxis = xAxis;

         // Update axis list
         AxisList[0] = m_xAxis;

         // Updat axis hash table
         AxisHashTable.Remove(m_xAxis.Name);
         AxisHashTable.Add(m_xAxis.Name, m_xAxis);
         return m_xAxis.AxisID;
      }

      /// <summary>
      /// This method sets the y1-axis for a graph.
      /// </summary>
      /// <remarks>No y1-axis may be attached before calling this method</remarks> 
      /// <param name="y1Axis">Y1-axis used to replace any existing y1-axis</param> 
      /// <returns>The axis ID for the y1-axis</returns> 
      public long SetY1Axis(VFAxisData y1Axis) {
         if (View != null) {
            Log.Critical("Set y1-axis is not allowed after a view has been attached");
         }

         // Make sure the y-unit of the plots match the new y-axis unit
         foreach (object obj in Y1PlotList) {
            if (((VFPlotData)obj).YUnit != y1Axis.Unit) {
               Log.Critical("Unit mismatch between new y1-axis and one of the attached plots");
            }
         }

         // Change the y1-axis pointer
         m_y1Axis = y1Axis;

         // Update axis list
         AxisList[1] = m_y1Axis;

         // Updat axis hash table
         AxisHashTable.Remove(m_y1Axis.Name);
         AxisHashTable.Add(m_y1Axis.Name, m_y1Axis);
         return m_y1Axis.AxisID;
      }

      /// <summary>
      /// This method adds a y2-axis for a graph.
      /// </summary>
      /// <remarks>No y2-axis may be attached before calling this method</remarks> 
      /// <param name="y2Axis">Y2-axis used to replace any existing y2-axis</param> 
      /// <returns>The axis ID for the y2-axis</returns> 
      public long AddY2Axis(VFAxisData y2Axis) {
         if (View != null) {
            Log.Critical("Add y2-axis is not allowed after a view has been attached");
         }

         // Make sure the y-unit of the plots match the new y-axis unit
         foreach (object obj in Y2PlotList) {
            if (((VFPlotData)obj).YUnit != y2Axis.Unit) {
               Log.Critical("Unit mismatch between new y2-axis and one of the attached plots");
            }
         }

         // Change the y2-axis pointer
         m_y2Axis = y2Axis;

         // Update axis list
         AxisList[2] = m_y2Axis;

         // Updat axis hash table
         AxisHashTable.Remove(m_y2Axis.Name);
         AxisHashTable.Add(m_y2Axis.Name, m_y2Axis);
         return m_y2Axis.AxisID;
      }

      /// <summary>
      /// This property gets the x-axis.
      /// </summary>
      public VFAxisData XAxis
      {
         get {
            if (m_forceHashTablesUpdate) {
               UpdateHashTables();
            }
            return m_xAxis;
         }
      }

      /// <summary>
      /// This property gets the y1-axis.
      /// </summary>
      public VFAxisData Y1Axis
      {
         get {
            if (m_forceHashTablesUpdate) {
               UpdateHashTables();
            }
            return m_y1Axis;
         }
      }

      /// <summary>
      /// This property gets the y2-axis.
      /// </summary>
      public VFAxisData Y2Axis
      {
         get {
            if (m_forceHashTablesUpdate) {
               UpdateHashTables();
            }
            return m_y2Axis;
         }
      }



      /// <summary>
      /// This method add a plot on the y1-axis.
      /// </summary>
      /// <remarks>No y1 plot may be attached before calling this method</remarks> 
      /// <param name="plot">Plot to add</param> 
      /// <returns>The plot ID for the plot added to the graph</returns>
      public long AddPlotOnY1Axis(VFPlotData plot) {
         if (View != null) {
            Log.Critical("Add plot \"" + plot.Name + "\" on y1-axis is not allowed after a view has been attached");
         }

         // Make sure the new plot match the x-unit of the x-axis
         if (plot.XUnit != XAxis.Unit) {
            Log.Critical("Unit mismatch between new plot \"" + plot.Name + "\" x-unit and x-axis unit");
         }

         // Make sure the new plot match the y-unit of the y1-axis
         if (plot.YUnit != Y1Axis.Unit) {
            Log.Critical("Unit mismatch between new plot \"" + plot.Name + "\" y-unit and y1-axis unit");
         }

         // Update the y1 plot list
         Y1PlotList.Add(plot);

         // Update the y1 plot hash table
         Y1PlotHashTable.Remove(plot.Name);
         Y1PlotHashTable.Add(plot.Name, plot);

         return plot.PlotID;
      }

      /// <summary>
      /// This method add a plot on the y2-axis.
      /// </summary>
      /// <remarks>No y2 plot may be attached before calling this method</remarks> 
      /// <param name="plot">Plot to add</param> 
      /// <returns>The plot ID for the plot added to the graph</returns> 
      public long AddPlotOnY2Axis(VFPlotData plot) {
         if (View != null) {
            Log.Critical("Add plot on y2-axis is not allowed after a view has been attached");
         }

         // Make sure the new plot match the x-unit of the x-axis
         if (plot.XUnit != XAxis.Unit) {
            Log.Critical("Unit mismatch between new plot x-unit and x-axis unit");
         }

         // Make sure the new plot match the y-unit of the y2-axis
         if (plot.YUnit != Y2Axis.Unit) {
            Log.Critical("Unit mismatch between new plot y-unit and y2-axis unit");
         }

         // Update the y2 plot list
         Y2PlotList.Add(plot);

         // Update the y2 plot hash table
         Y2PlotHashTable.Remove(plot.Name);
         Y2PlotHashTable.Add(plot.Name, plot);

         return plot.PlotID;
      }



      //-----------------------------------------------------------------------
      // Data Methods
      //-----------------------------------------------------------------------

      /// <summary>
      /// This property gets the graph ID (used by the IVFGraphData interface).
      /// </summary>
      public long GraphID
      {
         // The graph ID is the object's runtime ID from the base class.
         get { return UniqueRuntimeID; }
      }

      /// <summary>
      /// This method add a y value to plot based on plot name.
      /// </summary>
      /// <param name="plotName">Name of the plot</param>
      /// <param name="y">The y value to add</param> 
      /// <returns>Success or failure</returns> 
      public bool AddY(string plotName, VFValue y) {
         bool doneOK = false;

         // A name found in both the y1 and y2 tables gets the value added to both plots. If the y1
         // add fails, the y2 plot is not tried. False with a log entry only when the name is in
         // neither table.
         VFPlotData plot = Y1PlotHashTable[plotName] as VFPlotData;
         if (plot != null) {
            if (!AddY(plot, y)) {
               return false;
            }
            doneOK = true;
         }

         plot = Y2PlotHashTable[plotName] as VFPlotData;
         if (plot != null) {
            if (!AddY(plot, y)) {
               return false;
            }
            doneOK = true;
         }

         if (!doneOK) {
            Log.Critical("Plot with name " + plotName + " does not exists");
            return false;
         }

         return true;
      }

      /// <summary>
      /// This method adds a y value to a plot based on the plot ID (used by the IVFGraphData interface).
      /// </summary>
      /// <param name="plotID">ID of the plot</param>
      /// <param name="y">The y value to add</param>
      /// <returns>Success or failure</returns> 
      public bool AddY(long plotID, VFValue y) {
         // Looks the plot up by its global object ID, so it also finds plots that are not attached
         // to this graph.
         VFObject o = VFObject.GetObject(plotID);
         VFPlotData plot = o as VFPlotData;
         if (plot == null) {
            Log.Critical(string.Format("Plot with ID {0} does not exists", plotID));
            return false;
         }

         if (!AddY(plot, y)) {
            return false;
         }

         return true;
      }

      /// <summary>
      /// This method add a y value to plot.
      /// </summary>
      /// <param name="plot">Plot</param>
      /// <param name="y">The y value to add</param> 
      /// <returns>Success or failure</returns> 
      private bool AddY(VFPlotData plot, VFValue y) {
         // A failure on the plot itself fails the call before the view is touched. A failure in
         // the view only logs a warning and still returns true, so the plot holds the value even
         // when the view does not.
         if (!plot.AddY(y)) {
            Log.Critical("Could not add value to plot");
            return false;
         }

         // With no table data attached there is no view, and the data goes to the plot only.
         if (View != null) {
            if (!View.AddY(plot.PlotID, y)) {
               if (m_firstWarning) {
                  m_firstWarning = false;
                  Log.Warning("Could not add y value to graph table view");
               }
            }
         }

         return true;
      }

      /// <summary>
      /// This method add an uncertainty y value to plot based on plot name.
      /// </summary>
      /// <param name="plotName">Name of the plot</param>
      /// <param name="y">The y value to add</param> 
      /// <returns>Success or failure</returns> 
      public bool AddYdY(string plotName, VFUncertainValue y) {
         bool doneOK = false;

         VFPlotData plot = Y1PlotHashTable[plotName] as VFPlotData;
         if (plot != null) {
            if (!AddYdY(plot, y)) {
               return false;
            }
            doneOK = true;
         }

         plot = Y2PlotHashTable[plotName] as VFPlotData;
         if (plot != null) {
            if (!AddYdY(plot, y)) {
               return false;
            }
            doneOK = true;
         }

         if (!doneOK) {
            Log.Critical("Plot with name " + plotName + " does not exists");
            return false;
         }

         return true;
      }

      /// <summary>
      /// This method adds a uncertain y value to a plot based on the plot ID (used by the IVFGraphData interface).
      /// </summary>
      /// <param name="plotID">ID of the plot</param>
      /// <param name="y">The y value to add</param>
      /// <returns>Success or failure</returns> 
      public bool AddYdY(long plotID, VFUncertainValue y) {
         VFObject o = VFObject.GetObject(plotID);
         VFPlotData plot = o as VFPlotData;
         if (plot == null) {
            Log.Critical(string.Format("Plot with ID {0} does not exists", plotID));
            return false;
         }

         if (!AddYdY(plot, y)) {
            return false;
         }

         return true;
      }

      /// <summary>
      /// This method add a uncertainty y value to plot.
      /// </summary>
      /// <param name="plot">Plot</param>
      /// <param name="y">The y value to add</param> 
      /// <returns>Success or failure</returns> 
      private bool AddYdY(VFPlotData plot, VFUncertainValue y) {
         if (!plot.AddYdY(y)) {
            Log.Critical("Could not add value to plot");
            return false;
         }

         if (View != null) {
            if (!View.AddYdY(plot.PlotID, y)) {
               if (m_firstWarning) {
                  m_firstWarning = false;
                  Log.Warning("Could not add uncertain y value to graph table view");
               }
            }
         }

         return true;
      }

      /// <summary>
      /// This method adds a (x,y) pair to a plot based on plot name.
      /// </summary>
      /// <param name="plotName">Name of the plot</param>
      /// <param name="x">The x value to add</param> 
      /// <param name="y">The y value to add</param> 
      /// <returns>Success or failure</returns> 
      public bool AddXY(string plotName, VFValue x, VFValue y) {
         bool doneOK = false;

         VFPlotData plot = Y1PlotHashTable[plotName] as VFPlotData;
         if (plot != null) {
            if (!AddXY(plot, x, y)) {
               return false;
            }
            doneOK = true;
         }

         plot = Y2PlotHashTable[plotName] as VFPlotData;
         if (plot != null) {
            if (!AddXY(plot, x, y)) {
               return false;
            }
            doneOK = true;
         }

         if (!doneOK) {
            Log.Critical("Plot with name " + plotName + " does not exists");
            return false;
         }

         return true;
      }

      /// <summary>
      /// This method adds a (x,y) pair to a plot based on the plot ID (used by the IVFGraphData interface).
      /// </summary>
      /// <param name="plotID">ID of the plot</param>
      /// <param name="x">The x value to add</param>
      /// <param name="y">The y value to add</param>
      /// <returns>Success or failure</returns> 
      public bool AddXY(long plotID, VFValue x, VFValue y) {
         VFObject o = VFObject.GetObject(plotID);
         VFPlotData plot = o as VFPlotData;
         if (plot == null) {
            Log.Critical(string.Format("Plot with ID {0} does not exists", plotID));
            return false;
         }

         if (!AddXY(plot, x, y)) {
            return false;
         }

         return true;
      }

      /// <summary>
      /// This method adds a (x,y) pair to a plot.
      /// </summary>
      /// <param name="plot">Plot</param>
      /// <param name="x">The x value to add</param> 
      /// <param name="y">The y value to add</param> 
      /// <returns>Success or failure</returns> 
      private bool AddXY(VFPlotData plot, VFValue x, VFValue y) {
         if (!plot.AddXY(x, y)) {
            Log.Critical("Could not add value to plot");
            return false;
         }

         if (View != null) {
            if (!View.AddXY(plot.PlotID, x, y)) {
               if (m_firstWarning) {
                  m_firstWarning = false;
                  Log.Warning("Could not add (x,y)-value to graph table view");
               }
            }
         }

         return true;
      }

      /// <summary>
      /// This method adds a (x,y) pair to a plot based on plot name (y is an uncertain value).
      /// </summary>
      /// <param name="plotName">Name of the plot</param>
      /// <param name="x">The x value to add</param> 
      /// <param name="y">The uncertain y value to add</param> 
      /// <returns>Success or failure</returns> 
      public bool AddXYdY(string plotName, VFValue x, VFUncertainValue y) {
         bool doneOK = false;

         VFPlotData plot = Y1PlotHashTable[plotName] as VFPlotData;
         if (plot != null) {
            if (!AddXYdY(plot, x, y)) {
               return false;
            }
            doneOK = true;
         }

         plot = Y2PlotHashTable[plotName] as VFPlotData;
         if (plot != null) {
            if (!AddXYdY(plot, x, y)) {
               return false;
            }
            doneOK = true;
         }

         if (!doneOK) {
            Log.Critical("Plot with name " + plotName + " does not exists");
            return false;
         }

         return true;
      }

      /// <summary>
      /// This method adds a (x,y) pair to a plot based on the plot ID (used by the IVFGraphData interface).
      /// </summary>
      /// <param name="plotID">ID of the plot</param>
      /// <param name="x">The x value to add</param>
      /// <param name="y">The uncertain y value to add</param>
      /// <returns>Success or failure</returns> 
      public bool AddXYdY(long plotID, VFValue x, VFUncertainValue y) {
         VFObject o = VFObject.GetObject(plotID);
         VFPlotData plot = o as VFPlotData;
         if (plot == null) {
            Log.Critical(string.Format("Plot with ID {0} does not exists", plotID));
            return false;
         }

         if (!AddXYdY(plot, x, y)) {
            return false;
         }

         return true;
      }

      /// <summary>
      /// This method adds a (x,y) pair to a plot (y is an uncertain value).
      /// </summary>
      /// <param name="plot">Plot</param>
      /// <param name="x">The x value to add</param> 
      /// <param name="y">The uncertain y value to add</param> 
      /// <returns>Success or failure</returns> 
      private bool AddXYdY(VFPlotData plot, VFValue x, VFUncertainValue y) {
         if (!plot.AddXYdY(x, y)) {
            Log.Critical("Could not add value to plot");
            return false;
         }

         if (View != null) {
            if (!View.AddXYdY(plot.PlotID, x, y)) {
               if (m_firstWarning) {
                  m_firstWarning = false;
                  Log.Warning("Could not add (x,uncertain y)-value to graph table view");
               }
            }
         }

         return true;
      }

      /// <summary>
      /// This method setting the x value for all plots. If no x value is
      /// existing then the x value gets added otherwise it is set.
      /// </summary>
      /// <param name="x">The x value to set</param>
      /// <returns>Success or failure</returns>
      public bool SetX(VFValue x) {
         // The x value is set only through the first y1 plot, so at least one y1 plot is required.
         if (Y1PlotList[0] == null) {
            Log.Critical("No y1 plot found for which the x value can be set");
            return false;
         }

         if (!((VFPlotData)Y1PlotList[0]).SetX(x)) {
            Log.Critical("Could not set x value for all plots");
            return false;
         }

         // As in the add methods, a view failure is only warned about once and does not change the
         // result.
         if (View != null) {
            if (!View.SetX(x)) {
               if (m_firstWarning) {
                  m_firstWarning = false;
                  Log.Warning("Could not set x value for all plots in graph table view");
               }
            }
         }

         return true;
      }

      /// <summary>
      /// This property gets the view of the graph (used by the IVFGraphData interface).
      /// </summary>
      public IVFGraphTableView View
      {
         get {
            // Every "not allowed after a view has been attached" check depends on this being
            // non-null, which happens once TableData is set.
            if (TableData != null) {
               return TableData.View;
            }
            return null;
         }
      }

      //-----------------------------------------------------------------------
      // DataTable Methods
      //-----------------------------------------------------------------------


      /// <summary>
      /// This method imports fields from the a datatable.
      /// </summary>
      /// <param name="dataTable">Datatable to import objects from</param>
      /// <param name="index">Index to use when getting the fields from the datatable</param>
      /// <returns>True on success</returns>
      public override bool FromDataTable(System.Data.DataTable dataTable, ref int index) {
         // The lists are emptied before the base class loads, so loaded items are not appended to
         // the existing axes and plots. This also clears the three slots reserved in the
         // constructor, so the loaded axis list must supply them again in x, y1, y2 order.
         AxisList.Clear();
         Y1PlotList.Clear();
         Y2PlotList.Clear();

         if (!base.FromDataTable(dataTable, ref index)) {
            return false;
         }

         // Set only after a successful load. The rebuild is deferred until the first read of a
         // hashtable or axis property.
         m_forceHashTablesUpdate = true;

         return true;
      }

      /// <summary>
      /// This method loads the data from the binary reader
      /// </summary>
      /// <param name="binaryReader">Binary reader to read data from</param>
      /// <param name="loadedID">The loaded ID</param>
      /// <returns>True on success</returns>
      public override bool FromBinaryReader(System.IO.BinaryReader binaryReader, out long loadedID) {
         // Cleared before loading for the same reason as in FromDataTable.
         AxisList.Clear();
         Y1PlotList.Clear();
         Y2PlotList.Clear();

         if (!base.FromBinaryReader(binaryReader, out loadedID)) {
            return false;
         }

         // Deferred rebuild, as in FromDataTable.
         m_forceHashTablesUpdate = true;

         return true;
      }



      /// <summary>
      /// This method updates the hash tables used to ease searching by their names.
      /// </summary>
      private void UpdateHashTables() {
         // Rebuilt lazily after loading. Index 0 is always taken as the x-axis and index 1 as the
         // y1-axis, so a loaded axis list needs at least two entries. Axis names must be distinct,
         // since Hashtable.Add throws on a duplicate key.
         m_axisHashTable.Clear();

         m_xAxis = (VFAxisData)m_axisList[0];
         m_axisHashTable.Add(m_xAxis.Name, m_xAxis);

         m_y1Axis = (VFAxisData)m_axisList[1];
         m_axisHashTable.Add(m_y1Axis.Name, m_y1Axis);

         // A third axis is optional. Without one, m_y2Axis is reset to null so no y2-axis survives
         // from before the load.
         if (m_axisList.Count > 2) {
            m_y2Axis = (VFAxisData)m_axisList[2];
            m_axisHashTable.Add(m_y2Axis.Name, m_y2Axis);
         }
         else {
            m_y2Axis = null;
         }


         m_y1PlotHashTable.Clear();
         foreach (VFPlotData plot in m_y1PlotList) {
            // Removing first lets a later plot with a repeated name replace the earlier one
            // instead of Add throwing.
            m_y1PlotHashTable.Remove(plot.Name);
            m_y1PlotHashTable.Add(plot.Name, plot);
         }

         m_y2PlotHashTable.Clear();
         foreach (VFPlotData plot in m_y2PlotList) {
            m_y2PlotHashTable.Remove(plot.Name);
            m_y2PlotHashTable.Add(plot.Name, plot);
         }

         // Cleared only at the end, so if a rebuild throws, the next access tries again.
         m_forceHashTablesUpdate = false;
      }



      /// <summary>
      /// This property gets or sets the table data containing data for the plots.
      /// </summary>
      public VFTableData TableData {
         // Returns null when the reference holds nothing or holds an object that is not
         // VFTableData.
         get { return m_tableData.Value as VFTableData; }
         set { m_tableData.Value = value; }
      }


      /// <summary>
      /// This method creates a plot for the plots list.
      /// </summary>
      /// <param name="name">The name of plot</param>
      private VFObject CreatePlot(string name) {
         return new VFPlotData(name);
      }

      /// <summary>
      /// This method creates an axis for the axis list.
      /// </summary>
      /// <param name="name">The name of the axis</param>
      private VFObject CreateAxis(string name) {
         return new VFAxisData(name, UnitType.Unknown);
      }

      /// <summary>
      /// This property gets the graph type ID.
      /// </summary>
      public long GraphTypeID
      {
         // Packs the axis units into one key: x unit in bits 0-7, y1 unit in bits 8-15, y2 unit in
         // bits 16-23. For example, units 3, 5 and 2 give 3 + 5*256 + 2*65536 = 134355, or 1283
         // without a y2-axis. Fields overlap if any unit value reaches 256.
         get {
            long id = 0;

            id += XAxis.Unit.Value;
            // The cast to long comes before the shift so the shift is done in 64 bits.
            id += (long)Y1Axis.Unit.Value << 8;

            // Y2Axis is null when only two axes were loaded, and then bits 16-23 stay zero.
            if (Y2Axis != null) {
               id += (long)Y2Axis.Unit.Value << 16;
            }

            return id;
         }
      }
   }
}
