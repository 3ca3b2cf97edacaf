/*
 * Holds the data behind a table and its optional graphs: named columns of string, link or number
 * entries, parameter name/value pairs, column bunches, parameter bunches, graphs, a colour list
 * and embedded images. Each named list is mirrored in a Hashtable keyed by name; the Add methods
 * keep the two in step, and UpdateHashTables rebuilds the tables after a load through
 * FromDataTable or FromBinaryReader. Entry and parameter changes are written to this object first
 * and then forwarded to the attached view, if there is one. A view is obtained from a viewer
 * through AttachViewer, which keeps it, or CreateView, which only returns it. Title, subtitle,
 * caption, columns and parameters should be set before a view or viewer is attached; later changes
 * are logged as critical but still applied.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.IO;
using TelbeRen.DormeDor.Base;
using System.Drawing.Imaging;

namespace TelbeRen.DormeDor.Data
{
	// Data class for all tables and graphs
	public class VFTableData : VFPropertyOwner
	{
		private string m_NameForExportWithoutSpecialChars;

		/// <summary>
		/// The getter falls back to Name when the stored value is null or empty, so assigning ""
		/// restores the default.
		/// </summary>
		public string NameForExportWithoutSpecialChars
		{
			get
			{
				if (string.IsNullOrEmpty (m_NameForExportWithoutSpecialChars))
				{
					return Name;
				}
				return m_NameForExportWithoutSpecialChars;
			}
			set
			{
				m_NameForExportWithoutSpecialChars = value;
			}
		}

		private string m_NameForExport;

		/// <summary>
		/// Same fallback as NameForExportWithoutSpecialChars: an unset or empty value yields Name.
		/// </summary>
		public string NameForExport
		{
			get
			{
				if (string.IsNullOrEmpty (m_NameForExport))
				{
					return Name;
				}
				return m_NameForExport;
			}
			set
			{
				m_NameForExport = value;
			}
		}

		/// <summary>
		/// Static, so it is shared by every instance: only the first VFTableData constructed in the
		/// process calls SubscribeTypes.
		/// </summary>
		static bool m_firstTableData = true;

		/// <summary>
		/// ImageFilePaths and ImageBuffers grow together in AddImageFromFile, one element per
		/// image, and ImageHeight is the sum of all added image heights; for example, images 100
		/// and 250 pixels tall give 350.
		/// </summary>
		public List<string> ImageFilePaths { get; private set; } = new List<string>();
		public List<byte[]> ImageBuffers { get; private set; } = new List<byte[]>();
		public int ImageHeight { get; private set; }

		public VFTableData (string name, bool useGraph, bool showTable) : base (name)
		{
			// UseGraph has no setter, so the constructor writes the backing property directly.
			m_useGraph.Value = useGraph;
			ShowTable = showTable;

			if (m_firstTableData)
			{
				m_firstTableData = false;
				// Subscribe all VFData types the first time you create a table!
				SubscribeTypes ();
			}

			// Each object list gets the factory for its own element type, so a reload creates
			// VFColumnData, VFColumnsBunchData, VFParameterBunchData or VFGraphData objects from
			// the stored names.
			m_columnList.CreateItem = CreateColumn;
			m_columnsBunchList.CreateItem = CreateColumnsBunch;
			m_parameterBunchList.CreateItem = CreateParameterBunch;
			m_graphList.CreateItem = CreateGraph;

			// The lists, the two parameter columns and the control mask go through the base Add,
			// while the simple settings go into Properties.
			Add (m_columnList);
			Add (m_parameterName);
			Add (m_parameterValue);

			Add (m_columnsBunchList);
			Add (m_graphList);
			Add (m_parameterBunchList);

			Add (m_controlMask);
			Add (m_colourList);

			Properties.Add (m_caption);
			Properties.Add (m_title);
			Properties.Add (m_subTitle);
			Properties.Add (m_windowPosition);
			Properties.Add (m_useGraph);
			Properties.Add (m_showTable);
		}

		/// <summary>
		/// Plain integer setting with a default of 0; this class stores it but gives no meaning to
		/// its bits.
		/// </summary>
		VFInteger m_controlMask = new VFInteger ("Control Mask", 0);

		public int ControlMask
		{
			get
			{
				return m_controlMask.Value;
			}
			set
			{
				m_controlMask.Value = value;
			}
		}

		// ----------------------------------------------------
		// Subscribe all types
		void SubscribeTypes ()
		{
			// Each type-table value is paired with the full type name that Type.ToString returns,
			// namespace included.
			SubscribeType (VFDataTypeTable.VFColumnData, typeof (VFColumnData).ToString ());
			SubscribeType (VFDataTypeTable.VFColumnsBunchData, typeof (VFColumnsBunchData).ToString ());
			SubscribeType (VFDataTypeTable.VFGraphData, typeof (VFGraphData).ToString ());
			SubscribeType (VFDataTypeTable.VFAxisData, typeof (VFAxisData).ToString ());
			SubscribeType (VFDataTypeTable.VFPlotData, typeof (VFPlotData).ToString ());
			SubscribeType (VFDataTypeTable.VFParameterBunchData, typeof (VFParameterBunchData).ToString ());
		}

		// Use graph?
		VFBoolean m_useGraph = new VFBoolean ("Use Graph", false);

		public bool UseGraph
		{
			get
			{
				return m_useGraph.Value;
			}
		}

		// Show table?
		VFBoolean m_showTable = new VFBoolean ("Show Table", true);

		public bool ShowTable
		{
			get
			{
				return m_showTable.Value;
			}
			set
			{
				m_showTable.Value = value;
			}
		}

		// Title
		VFString m_title = new VFString ("Title", "Title");

		/// <summary>
		/// Setting the title after a view exists is logged as critical, but the value is still
		/// stored; unlike WindowPosition, the change is not pushed to the view.
		/// </summary>
		public string Title
		{
			get
			{
				return m_title.Value;
			}

			set
			{
				if (View != null)
				{
					Log.Critical ("Set title is not allowed after a view has been attached");
				}
				m_title.Value = value;
			}
		}

		// Subtitle
		VFString m_subTitle = new VFString ("Subtitle", "Subtitle");

		public string SubTitle
		{
			get
			{
				return m_subTitle.Value;
			}

			set
			{
				if (View != null)
				{
					Log.Critical ("Set subtitle is not allowed after a view has been attached");
				}
				m_subTitle.Value = value;
			}
		}

		// Caption
		VFString m_caption = new VFString ("Caption", "Caption");

		public string Caption
		{
			get
			{
				return m_caption.Value;
			}

			set
			{
				if (View != null)
				{
					Log.Critical ("Set caption is not allowed after a view has been attached");
				}
				m_caption.Value = value;
			}
		}

		// Table ID
		int m_tableID = -1;

		/// <summary>
		/// Starts at -1 and changes only when a caller assigns it; no code in this class reads it.
		/// </summary>
		public int TableID
		{
			get
			{
				return m_tableID;
			}

			set
			{
				m_tableID = value;
			}
		}

		// Column object list
		VFObjectList m_columnList = new VFObjectList ("Column List");

		public VFObjectList ColumnList
		{
			get
			{
				return m_columnList;
			}
		}

		// Column hash table
		Hashtable m_columnHashTable = new Hashtable ();

		/// <summary>
		/// Name-to-column index kept in step with ColumnList by AddColumn and UpdateHashTables. The
		/// by-name entry methods use it, so a column added straight to ColumnList is not found by
		/// name until the next reload.
		/// </summary>
		public Hashtable ColumnHashTable
		{
			get
			{
				return m_columnHashTable;
			}
		}

		// Graph object list
		VFObjectList m_graphList = new VFObjectList ("Graph List");

		public VFObjectList GraphList
		{
			get
			{
				return m_graphList;
			}
		}

		// Graph hash table
		Hashtable m_graphHashTable = new Hashtable ();

		public Hashtable GraphHashTable
		{
			get
			{
				return m_graphHashTable;
			}
		}

		// Colour object list
		VFObjectList m_colourList = new VFObjectList ("Colour List");

		public VFObjectList ColourList
		{
			get
			{
				return m_colourList;
			}
		}

		// Colour hash table
		Hashtable m_colourHashTable = new Hashtable ();

		public Hashtable ColourHashTable
		{
			get
			{
				return m_colourHashTable;
			}
		}

		// Columns bunch object list
		VFObjectList m_columnsBunchList = new VFObjectList ("Columns Bunch List");

		public VFObjectList ColumnsBunchList
		{
			get
			{
				return m_columnsBunchList;
			}
		}

		// Columns bunch hash table
		Hashtable m_columnsBunchHashTable = new Hashtable ();

		public Hashtable ColumnsBunchHashTable
		{
			get
			{
				return m_columnsBunchHashTable;
			}
		}

		/// <summary>
		/// Defaults to a 320 by 200 rectangle at the origin.
		/// </summary>
		VFRectangle m_windowPosition = new VFRectangle ("Window Position", new Rectangle (0, 0, 320, 200));

		/// <summary>
		/// Unlike Title, the setter also pushes the new rectangle to an attached view.
		/// </summary>
		public Rectangle WindowPosition
		{
			get
			{
				return m_windowPosition.Value;
			}
			set
			{
				m_windowPosition.Value = value;
				if (View != null)
				{
					View.WindowPosition = WindowPosition;
				}
			}
		}

		/// <summary>
		/// Returns null when graphs are turned off or none have been added; otherwise returns the
		/// graph at ActiveGraphIndex.
		/// </summary>
		public VFGraphData Graph
		{
			get
			{
				if (!UseGraph || GraphList.Count == 0)
				{
					return null;
				}
				return GraphList [ActiveGraphIndex] as VFGraphData;
			}
		}

		int m_activeGraphIndex = 0;

		/// <summary>
		/// Gets or sets the index of the active graph.
		/// </summary>
		/// <value>
		/// The index of the active graph.
		/// </value>
		public int ActiveGraphIndex
		{
			get
			{
				return m_activeGraphIndex;
			}
			// Out-of-range values are clipped instead of rejected; with 3 graphs, -2 becomes 0 and
			// 5 becomes 2, and with no graphs any value becomes 0.
			set
			{
				if (value < 0)
				{
					// clip to zero
					m_activeGraphIndex = 0;
					return;
				}
				if (value >= GraphList.Count)
				{
					// clip to highest index
					m_activeGraphIndex = Math.Max (0, GraphList.Count - 1);
					return;
				}
				m_activeGraphIndex = value;
			}
		}

		// -----------------------------------------------------
		// Graph table parameters
		// Parameter name column
		VFColumnData m_parameterName = new VFColumnData ("Parameter Name");
		// Parameter value column
		VFColumnData m_parameterValue = new VFColumnData ("Parameter Value");
		// Parameter hash table
		Hashtable m_parameterHashTable = new Hashtable ();

		/// <summary>
		/// Returns the index of the value in the value list, as returned by ArrayList.Add. Names
		/// may repeat, so the name and value lists stay index-aligned while the hash table keeps
		/// only the latest value per name. For example, adding ("Gain","1") and then ("Gain","2")
		/// gives names [Gain, Gain], values [1, 2], hash Gain→2, and returns 1. The guard checks
		/// Viewer, not View.
		/// </summary>
		public int AddParameter (string parameterName, string parameterValue)
		{
			if (Viewer != null)
			{
				Log.Critical ("Add Parameter is not allowed after graph/table initialization");
			}
			// Naming does not matter, so we may add the same ParameterName more than once
			try
			{
				// we do not care about duplicates
				m_parameterName.EntryList.Add (parameterName);
			}
			catch (Exception)
			{
				// ignore Exception
			}
			// add the value
			int index = m_parameterValue.EntryList.Add (parameterValue);

			// add to hash table
			m_parameterHashTable.Remove (parameterName);
			// Hashtable.Add throws on an existing key, so the old key is removed first; the last
			// value added under a name wins.
			m_parameterHashTable.Add (parameterName, parameterValue);
			return index;
		}

		/// <summary>
		/// Requires equal-length name and value lists, then overwrites the value at the first
		/// position whose name matches exactly. With names [Gain, Gain], setting Gain changes only
		/// index 0, while the hash table takes the new value. A view that rejects the value does
		/// not change the result, which is true once the name is found.
		/// </summary>
		public bool SetParameter (string parameterName, string parameterValue)
		{
			// is parameter in the list ?
			if (ParameterNameList.Count != m_parameterValue.EntryList.Count)
			{
				Log.Critical ("Number of parameter names does not match the number of parameter values");
				return false;
			}
			int index = -1; // index on the paramer name list
			for (int i = 0; i < ParameterNameList.Count; i++)
			{
				if (parameterName == (string)ParameterNameList [i])
				{
					index = i;
					break;
				}
			}
			if (index < 0)
			{
				Log.Critical ("No parameter with name \"" + parameterName + "\" found");
				return false;
			}
			// set the parameter
			m_parameterValue.EntryList [index] = parameterValue;
			// set the hash table value
			ParameterHashTable.Remove (parameterName);
			ParameterHashTable.Add (parameterName, parameterValue);
			// send to the view
			if (View != null)
			{
				if (!View.SetParameter (parameterName, parameterValue))
				{
					// m_firstWarning is shared by all view updates of this instance, so after one
					// warning is logged, any later failed view update of any kind stays silent.
					if (m_firstWarning)
					{
						m_firstWarning = false;
						Log.Warning ("Could not set parameter in graph table view");
					}
				}
			}
			return true;
		}

		public ArrayList ParameterNameList
		{
			get
			{
				return m_parameterName.EntryList;
			}
		}

		public Hashtable ParameterHashTable
		{
			get
			{
				return m_parameterHashTable;
			}
		}

		// Parameter bunch object list
		VFObjectList m_parameterBunchList = new VFObjectList ("Parameter Bunch List");

		public VFObjectList ParameterBunchList
		{
			get
			{
				return m_parameterBunchList;
			}
		}

		// Parameter bunch hash table
		Hashtable m_parameterBunchHashTable = new Hashtable ();

		public Hashtable ParameterBunchHashTable
		{
			get
			{
				return m_parameterBunchHashTable;
			}
		}
		// -----------------------------------------------------


		public bool AddGraph (VFGraphData graphData)
		{
			// Graphs are refused unless UseGraph was set at construction.
			if (!UseGraph)
			{
				Log.Critical ("This table data does not support graph data");
				return false;
			}
			if (graphData == null)
			{
				Log.Critical ("Graph data reference is null");
				return false;
			}
			// The graph gets its back-reference to this table before it is listed.
			graphData.TableData = this;

			GraphList.Add (graphData);
			// A graph with the same name as an earlier one replaces it in the hash table, while
			// both stay in GraphList.
			GraphHashTable.Remove (graphData.Name);
			GraphHashTable.Add (graphData.Name, graphData);

			return true;
		}

		public bool AddColumnsBunch (VFColumnsBunchData columnsBunchData)
		{
			if (columnsBunchData == null)
			{
				Log.Critical ("Columns bunch data reference is null");
				return false;
			}
			// do not check whether all columns of the bunch really exist, as the order of data is not guaranteed.
			// This can be changed by setting and getting by name.

			ColumnsBunchList.Add (columnsBunchData);
			// Same replace-by-name rule as the other hash tables: the list keeps every bunch, and
			// the table keeps the last bunch added under each name.
			ColumnsBunchHashTable.Remove (columnsBunchData.Name);
			ColumnsBunchHashTable.Add (columnsBunchData.Name, columnsBunchData);

			return true;
		}

		public bool AddParameterBunch (VFParameterBunchData parameterBunchData)
		{
			if (parameterBunchData == null)
			{
				Log.Critical ("Parameter bunch data reference is null");
				return false;
			}
			// do not check whether all parameters of the bunch really exist, as the order of data is not guaranteed.
			// This can be changed by setting and getting by name.

			ParameterBunchList.Add (parameterBunchData);
			// Last parameter bunch added under a name wins in the hash table.
			ParameterBunchHashTable.Remove (parameterBunchData.Name);
			ParameterBunchHashTable.Add (parameterBunchData.Name, parameterBunchData);

			return true;
		}

		// adds a column data, a column subtitle and a column unit
		public long AddColumn (VFColumnData column)
		{
			// this must not be called after a view is active
			if (View != null)
			{
				// Only logged; the column is still added, but an existing view is not told about
				// it.
				Log.Critical ("Add column is not allowed after a view has been attached");
			}
			ColumnList.Add (column);
			ColumnHashTable.Remove (column.Name);
			ColumnHashTable.Add (column.Name, column);

			// The returned ID is what the by-ID AddEntry, SetEntry and GetEntry overloads expect.
			return column.ColumnID;
		}


		public bool AddEntry (string columnName, string entry)
		{
			// The colour is appended before the column is looked up, so ColourList grows on every
			// call, whatever the outcome. The by-ID overloads add no colour.
			ColourList.Add (NoColor ());
			VFColumnData column = ColumnHashTable [columnName] as VFColumnData;
			if (column != null)
			{
				if (!AddEntry (column, entry))
				{
					return false;
				}
			}
			else
			{
				Log.Critical ("Column with name \"" + columnName + "\" does not exist");
				return false;
			}
			return true;
		}

		public bool AddEntry (string columnName, string entry, int Red, int Green, int Blue)
		{
			// Same order as the colourless overload, but the entry gets an explicit RGB colour
			// instead of NoColor.
			ColourList.Add (RGB (Red, Green, Blue));
			VFColumnData column = ColumnHashTable [columnName] as VFColumnData;
			if (column != null)
			{
				if (!AddEntry (column, entry, Red, Green, Blue))
				{
					return false;
				}
			}
			else
			{
				Log.Critical ("Column with name \"" + columnName + "\" does not exist");
				return false;
			}
			return true;
		}

		VFColor RGB (int red, int green, int blue)
		{
			// Color.FromArgb throws ArgumentException when any component is outside 0 to 255. The
			// name joins the object's UniqueRuntimeID with a suffix and becomes its key in
			// ColourHashTable after UpdateHashTables.
			VFColor color = new VFColor (Color.FromArgb (red, green, blue));
			color.Name = color.UniqueRuntimeID + "Color";
			return color;
		}

		public static VFColor NoColor ()
		{
			// Transparent stands for an entry that has no colour of its own.
			VFColor color = new VFColor (Color.Transparent);
			color.Name = color.UniqueRuntimeID + "NoColor";
			return color;
		}

		public bool AddEntry (long columnID, string entry)
		{
			// The column is found through VFObject.GetObject by ID rather than through
			// ColumnHashTable.
			VFColumnData column = VFObject.GetObject (columnID) as VFColumnData;
			if (column == null)
			{
				Log.Critical (string.Format ("Column with ID {0} does not exist", columnID));
				return false;
			}
			if (!AddEntry (column, entry))
			{
				return false;
			}

			return true;
		}

		// adds an element in the appropriate list
		bool AddEntry (VFColumnData column, string entry)
		{
			// String and link columns both store plain strings, so either type accepts a string
			// entry.
			if ((column.EntryType != ColumnEntryType.String) && (column.EntryType != ColumnEntryType.Link))
			{
				Log.Critical ("Column " + column.Name + " is not a string or link column");
				return false;
			}
			// add data to the data list
			column.EntryList.Add (entry);
			// add data after a view is active
			if (View != null)
			{
				// The data is stored locally before the view is updated, so a view failure is only
				// warned about and the method still returns true.
				if (!View.AddEntry (column.ColumnID, entry))
				{
					if (m_firstWarning)
					{
						m_firstWarning = false;
						Log.Warning ("Could not add string entry to graph table view");
					}
				}
			}
			return true;
		}

		bool AddEntry (VFColumnData column, string entry, int Red, int Green, int Blue)
		{
			if ((column.EntryType != ColumnEntryType.String) && (column.EntryType != ColumnEntryType.Link))
			{
				Log.Critical ("Column " + column.Name + " is not a string or link column");
				return false;
			}
			// add data to the data list
			column.EntryList.Add (entry);
			// add data after a view is active
			if (View != null)
			{
				// Same as the colourless version, except the colour goes only to the view; the
				// column stores just the string.
				if (!View.AddEntry (column.ColumnID, entry, Red, Green, Blue))
				{
					if (m_firstWarning)
					{
						m_firstWarning = false;
						Log.Warning ("Could not add string entry to graph table view");
					}
				}
			}
			return true;
		}

		public bool AddEntry (string columnName, VFValue entry)
		{
			ColourList.Add (NoColor ());
			VFColumnData column = ColumnHashTable [columnName] as VFColumnData;
			if (column != null)
			{
				if (!AddEntry (column, entry))
				{
					return false;
				}
			}
			else
			{
				Log.Critical ("Column with name \"" + columnName + "\" does not exist");
				return false;
			}
			return true;
		}

		public bool AddEntry (long columnID, VFValue entry)
		{
			VFColumnData column = VFObject.GetObject (columnID) as VFColumnData;
			if (column == null)
			{
				Log.Critical (string.Format ("Column with ID {0} does not exist", columnID));
				return false;
			}
			if (!AddEntry (column, entry))
			{
				return false;
			}
			return true;
		}

		bool AddEntry (VFColumnData column, VFValue entry)
		{
			// Number columns accept only VFValue entries, and string or link columns only strings.
			if (column.EntryType != ColumnEntryType.Number)
			{
				Log.Critical ("Column " + column.Name + " is not a number column");
				return false;
			}
			// The entry is accepted when its unit matches the column unit or is Unknown. Only the
			// raw Value is stored, and GetEntry later attaches the column unit.
			if ((entry.Unit != column.Unit) && (entry.Unit != UnitType.Unknown))
			{
				Log.Critical ("Column unit differs from new entry unit");
				return false;
			}
			// add data to the data list
			column.EntryList.Add (entry.Value);
			// add data after a view is active
			if (View != null)
			{
				if (!View.AddEntry (column.ColumnID, entry))
				{
					if (m_firstWarning)
					{
						m_firstWarning = false;
						Log.Warning ("Could not add number entry to graph table view");
					}
				}
			}
			return true;
		}

		public bool SetEntry (string columnName, int rowNumber, string entry)
		{
			VFColumnData column = ColumnHashTable [columnName] as VFColumnData;
			if (column != null)
			{
				if (!SetEntry (column, rowNumber, entry))
				{
					return false;
				}
			}
			else
			{
				Log.Critical ("Column with name \"" + columnName + "\" does not exist");
				return false;
			}
			return true;
		}

		public bool SetEntry (long columnID, int rowNumber, string entry)
		{
			VFColumnData column = VFObject.GetObject (columnID) as VFColumnData;
			if (column == null)
			{
				Log.Critical (string.Format ("Column with ID {0} does not exist", columnID));
				return false;
			}
			if (!SetEntry (column, rowNumber, entry))
			{
				return false;
			}

			return true;
		}

		bool SetEntry (VFColumnData column, int rowNumber, string entry)
		{
			if ((column.EntryType != ColumnEntryType.String) && (column.EntryType != ColumnEntryType.Link))
			{
				Log.Critical ("Column " + column.Name + " is not a string or link column");
				return false;
			}
			// Only existing rows can be overwritten; with 3 entries, rows 0 to 2 are valid and row
			// 3 is rejected.
			if ((rowNumber < 0) || (rowNumber >= column.EntryList.Count))
			{
				Log.Critical (string.Format ("Row {0} does not exist in the string column {1}", rowNumber, column.Name));
				return false;
			}
			// add data to the data list
			column.EntryList [rowNumber] = entry;
			// add data after a view is active
			if (View != null)
			{
				if (!View.SetEntry (column.ColumnID, rowNumber, entry))
				{
					if (m_firstWarning)
					{
						m_firstWarning = false;
						Log.Warning ("Could not overwrite string entry in graph table view");
					}
				}
			}
			return true;
		}

		public bool SetEntry (string columnName, int rowNumber, VFValue entry)
		{
			VFColumnData column = ColumnHashTable [columnName] as VFColumnData;
			if (column != null)
			{
				if (!SetEntry (column, rowNumber, entry))
				{
					return false;
				}
			}
			else
			{
				Log.Critical ("Column with name \"" + columnName + "\" does not exist");
				return false;
			}
			return true;
		}

		public bool SetEntry (long columnID, int rowNumber, VFValue entry)
		{
			VFColumnData column = VFObject.GetObject (columnID) as VFColumnData;
			if (column == null)
			{
				Log.Critical (string.Format ("Column with ID {0} does not exist", columnID));
				return false;
			}
			if (!SetEntry (column, rowNumber, entry))
			{
				return false;
			}
			return true;
		}

		bool SetEntry (VFColumnData column, int rowNumber, VFValue entry)
		{
			if (column.EntryType != ColumnEntryType.Number)
			{
				Log.Critical ("Column " + column.Name + " is not a number column");
				return false;
			}
			if ((rowNumber < 0) || (rowNumber >= column.EntryList.Count))
			{
				Log.Critical (string.Format ("Row {0} does not exist in the number column {1}", rowNumber, column.Name));
				return false;
			}
			// add data to the data list
			column.EntryList [rowNumber] = entry.Value;
			// add data after a view is active
			if (View != null)
			{
				if (!View.SetEntry (column.ColumnID, rowNumber, entry))
				{
					if (m_firstWarning)
					{
						m_firstWarning = false;
						Log.Warning ("Could not overwrite number entry in graph table view");
					}
				}
			}
			return true;
		}

		public bool GetEntry (string columnName, int rowNumber, out string entry)
		{
			// default output
			entry = "";
			VFColumnData column = ColumnHashTable [columnName] as VFColumnData;
			if (column != null)
			{
				if (!GetEntry (column, rowNumber, out entry))
				{
					return false;
				}
			}
			else
			{
				Log.Critical ("Column with name \"" + columnName + "\" does not exist");
				return false;
			}
			return true;
		}

		public bool GetEntry (long columnID, int rowNumber, out string entry)
		{
			// default output
			entry = "";
			VFColumnData column = VFObject.GetObject (columnID) as VFColumnData;
			if (column == null)
			{
				Log.Critical (string.Format ("Column with ID {0} does not exist", columnID));
				return false;
			}
			if (!GetEntry (column, rowNumber, out entry))
			{
				return false;
			}
			return true;
		}

		bool GetEntry (VFColumnData column, int rowNumber, out string entry)
		{
			// default output
			entry = "";
			if ((column.EntryType != ColumnEntryType.String) && (column.EntryType != ColumnEntryType.Link))
			{
				Log.Critical ("Column " + column.Name + " is not a string or link column");
				return false;
			}
			if ((rowNumber < 0) || (rowNumber >= column.EntryList.Count))
			{
				Log.Critical (string.Format ("Row {0} does not exist in the string column {1}", rowNumber, column.Name));
				return false;
			}
			// Reads only the stored list; the view is not consulted.
			entry = (string)column.EntryList [rowNumber];

			return true;
		}

		public bool GetEntry (string columnName, int rowNumber, out VFValue entry)
		{
			// default output
			entry = null;
			VFColumnData column = ColumnHashTable [columnName] as VFColumnData;
			if (column != null)
			{
				if (!GetEntry (column, rowNumber, out entry))
				{
					return false;
				}
			}
			else
			{
				Log.Critical ("Column with name \"" + columnName + "\" does not exist");
				return false;
			}
			return true;
		}

		public bool GetEntry (long columnID, int rowNumber, out VFValue entry)
		{
			// default output
			entry = null;
			VFColumnData column = VFObject.GetObject (columnID) as VFColumnData;
			if (column == null)
			{
				Log.Critical (string.Format ("Column with ID {0} does not exist", columnID));
				return false;
			}
			if (!GetEntry (column, rowNumber, out entry))
			{
				return false;
			}
			return true;
		}

		bool GetEntry (VFColumnData column, int rowNumber, out VFValue entry)
		{
			// default output
			entry = null;
			if (column.EntryType != ColumnEntryType.Number)
			{
				Log.Critical ("Column " + column.Name + " is not a number column");
				return false;
			}
			if ((rowNumber < 0) || (rowNumber >= column.EntryList.Count))
			{
				Log.Critical (string.Format ("Row {0} does not exist in the number column {1}", rowNumber, column.Name));
				return false;
			}
			// Only the double was stored, so the value is rebuilt with the column's current unit.
			entry = new VFValue ((double)column.EntryList [rowNumber], column.Unit);
			return true;
		}

		public bool AttachViewer (IVFGraphTableViewer viewer, bool exportColumnData, out IVFGraphTableView view)
		{
			// The viewer is stored before the view is created, so on failure the viewer stays set
			// while m_view is null or holds a view whose Init returned false. Passing null clears
			// both viewer and view, as DetachViewer does.
			m_viewer = viewer;
			// default output
			view = null;
			if (m_viewer != null)
			{
				// we attach a viewer, so create a view
				m_view = Viewer.CreateView ();
				if (View == null)
				{
					Log.Critical ("Could not create empty graph table view");
					// this is a weird situation, we cannot handle this.
					return false;
				}
				// initialize the view
				if (!View.Init (this, exportColumnData))
				{
					Log.Critical ("Could not initialize graph table view");
					// this is a weird situation, we cannot handle this.
					return false;
				}
				view = View;
			}
			else
			{
				// we clear the viewer, so remove the view
				m_view = null;
			}
			return true;
		}

		/// <summary>
		/// Builds and initialises a view without storing the viewer or the view here, so later
		/// entries are not forwarded to it; column data is always exported, since Init gets true.
		/// </summary>
		public bool CreateView (IVFGraphTableViewer viewer, out IVFGraphTableView view)
		{
			// default output
			view = null;
			if (viewer != null)
			{
				// we attach a viewer, so create a view
				view = viewer.CreateView ();
				if (view == null)
				{
					Log.Critical ("Could not create empty graph table view");
					// this is a weird situation, we cannot handle this.
					return false;
				}
				// initialize the view
				if (!view.Init (this, true))
				{
					Log.Critical ("Could not initialize graph table view");
					// this is a weird situation, we cannot handle this.
					return false;
				}
			}
			else
			{
				view = null;
			}
			return true;
		}


		/// <summary>
		/// Always returns true; the view object itself is only dropped, not told anything.
		/// </summary>
		public bool DetachViewer ()
		{
			// we clear the viewer, so remove the view
			m_viewer = null;
			m_view = null;

			return true;
		}

		// container for a view that is attached to this data buffer
		IVFGraphTableView m_view = null;

		// container for the viewer that will want to attach to this data buffer
		IVFGraphTableViewer m_viewer = null;

		// only the first failed view update is logged
		bool m_firstWarning = true;

		public IVFGraphTableView View
		{
			get
			{
				return m_view;
			}
			// A view set directly is not passed through Init.
			set
			{
				m_view = value;
			}
		}

		public IVFGraphTableViewer Viewer
		{
			get
			{
				return m_viewer;
			}
			set
			{
				m_viewer = value;
			}
		}

		public override bool FromDataTable (DataTable dataTable, ref int index)
		{
			// The lists are emptied so the base load can refill them through the CreateItem
			// factories without duplicates. The parameter name and value columns are not cleared
			// here.
			ColumnList.Clear ();
			ColumnsBunchList.Clear ();
			ParameterBunchList.Clear ();
			GraphList.Clear ();
			ColourList.Clear ();

			// call the base method
			if (!base.FromDataTable (dataTable, ref index))
			{
				return false;
			}

			// The hash tables are rebuilt only after a successful load; when the base load fails,
			// they keep their old contents.
			UpdateHashTables ();

			return true;
		}

		public override bool FromBinaryReader (BinaryReader binaryReader, out long loadedID)
		{
			ColumnList.Clear ();
			ColumnsBunchList.Clear ();
			ParameterBunchList.Clear ();
			GraphList.Clear ();
			ColourList.Clear ();

			// call the base method
			if (!base.FromBinaryReader (binaryReader, out loadedID))
			{
				return false;
			}

			UpdateHashTables ();

			return true;
		}

		/// <summary>
		/// Rebuilds every name table from its list; when names repeat, the later element wins.
		/// </summary>
		void UpdateHashTables ()
		{
			ColourHashTable.Clear ();
			foreach (VFColor c in ColourList)
			{
				ColourHashTable.Remove (c.Name);
				ColourHashTable.Add (c.Name, c);
			}
			ColumnHashTable.Clear ();
			foreach (VFColumnData c in ColumnList)
			{
				ColumnHashTable.Remove (c.Name);
				ColumnHashTable.Add (c.Name, c);
			}
			ColumnsBunchHashTable.Clear ();
			foreach (VFColumnsBunchData b in ColumnsBunchList)
			{
				ColumnsBunchHashTable.Remove (b.Name);
				ColumnsBunchHashTable.Add (b.Name, b);
			}
			ParameterBunchHashTable.Clear ();
			foreach (VFParameterBunchData b in ParameterBunchList)
			{
				ParameterBunchHashTable.Remove (b.Name);
				ParameterBunchHashTable.Add (b.Name, b);
			}
			GraphHashTable.Clear ();
			foreach (VFGraphData graphData in GraphList)
			{
				GraphHashTable.Remove (graphData.Name);
				GraphHashTable.Add (graphData.Name, graphData);
			}
			ParameterHashTable.Clear ();
			{
				// Names and values are paired only up to the shorter list; with 3 names and 2
				// values, the third name gets no hash entry.
				int length = Math.Min (m_parameterName.EntryList.Count, m_parameterValue.EntryList.Count);
				for (int index = 0; index < length; index++)
				{
					string name = (string)m_parameterName.EntryList [index];
					string value = (string)m_parameterValue.EntryList [index];
					ParameterHashTable.Remove (name);
					ParameterHashTable.Add (name, value);
				}
			}
		}

		// This is used in the Object List when being read from file or database
		VFObject CreateColumn (string name)
		{
			// The name passed in becomes the new object's name; its other fields are filled in by
			// the load.
			return new VFColumnData (name);
		}

		VFObject CreateColumnsBunch (string name)
		{
			return new VFColumnsBunchData (name);
		}

		VFObject CreateParameterBunch (string name)
		{
			return new VFParameterBunchData (name);
		}

		VFObject CreateGraph (string name)
		{
			return new VFGraphData (name);
		}

		public void AddImageFromFile (string filePath)
		{
			// Any format Bitmap can read is accepted, and it is re-encoded as PNG before
			// buffering, so ImageBuffers holds PNG bytes only. If the file cannot be loaded, the
			// constructor throws and nothing is recorded.
			using (var image = new Bitmap (filePath))
			{
				ImageHeight += image.Height;
				using (MemoryStream stream = new MemoryStream ())
				{
					image.Save (stream, ImageFormat.Png);
					ImageBuffers.Add (stream.ToArray ());
				}
			}
			// The path is recorded last, after the height and buffer.
			ImageFilePaths.Add (filePath);
		}

		public override void CopyTo (VFObject obj)
		{
			// The base copy runs before the type check, so a wrong target type has already
			// received the base fields when the exception is thrown.
			base.CopyTo (obj);

			var tableData = obj as VFTableData;
			if (!(obj is VFTableData))
			{
				throw new Exception ("Object handed into VFTableData.CopyTo() is no instance of VFTableData");
			}

			// The lists are assigned by reference, so the copy and this object then share the same
			// ImageFilePaths and ImageBuffers; an image added to one appears in both.
			tableData.ImageFilePaths = ImageFilePaths;
			tableData.ImageBuffers = ImageBuffers;
			tableData.ImageHeight = ImageHeight;
		}
	}
}
