using System;
using System.Collections;
using System.Collections.Generic;
using TelbeRen.DormeDor.Base;
using System.Linq;

namespace TelbeRen.DormeDor.Data
{
	/// <summary>
	/// The VFGraphTable class defines the structure of analysis and report graph tables.
	/// </summary>
	public class VFGraphTable : VFObject, IVFGraphTable
	{

		// The properties used to decide if the graph table should be used in a customer shipment report.
		private bool m_useForCustomerShipmentReport;
		private int m_productNumberControlMaskForCustomerShipmentReport;

		/// <summary>
		/// Starts as Unassigned. The first AddXY1Plot or AddXY2Plot fixes it to XYPairs, and the
		/// first AddXColumn, AddY1Plot or AddY2Plot fixes it to OneXMultipleY; it never changes
		/// after that. A call of the other kind only logs a critical message and still stores its
		/// data, which Y1PlotCount and Y2PlotCount then leave out. NoPlots is never set in this
		/// class.
		/// </summary>
		private GraphTableType m_graphTableType;
		private string m_title = "Title";
		private string m_subTitle = "Subtitle";
		private string m_caption = "Caption";

		private string m_xAxisName = "x axis";

		/// <summary>
		/// Each axis defaults to 0 to 1 in plain numbers, linear, exponent 0, until a Define call
		/// replaces it.
		/// </summary>
		private VFValue m_xAxisStart = new VFValue("Axis Start", 0.0, UnitType.Number);
		private VFValue m_xAxisEnd = new VFValue("Axis End", 1.0, UnitType.Number);
		private VFValue m_xAxisMinStart = new VFValue("Axis Min Start", 0.0, UnitType.Number);
		private VFValue m_xAxisMaxEnd = new VFValue("Axis Max End", 1.0, UnitType.Number);
		private int m_xAxisExponent = 0;
		private ScaleType m_xAxisScale = ScaleType.Linear;

		private string m_y1AxisName = "y1 axis";
		private VFValue m_y1AxisStart = new VFValue("Axis Start", 0.0, UnitType.Number);
		private VFValue m_y1AxisEnd = new VFValue("Axis End", 1.0, UnitType.Number);
		private VFValue m_y1AxisMinStart = new VFValue("Axis Min Start", 0.0, UnitType.Number);
		private VFValue m_y1AxisMaxEnd = new VFValue("Axis Max End", 1.0, UnitType.Number);
		private int m_y1AxisExponent = 0;
		private ScaleType m_y1AxisScale = ScaleType.Linear;

		private string m_y2AxisName = "y2 axis";
		private VFValue m_y2AxisStart = new VFValue("Axis Start", 0.0, UnitType.Number);
		private VFValue m_y2AxisEnd = new VFValue("Axis End", 1.0, UnitType.Number);
		private VFValue m_y2AxisMinStart = new VFValue("Axis Min Start", 0.0, UnitType.Number);
		private VFValue m_y2AxisMaxEnd = new VFValue("Axis Max End", 1.0, UnitType.Number);
		private int m_y2AxisExponent = 0;
		private ScaleType m_y2AxisScale = ScaleType.Linear;

		private bool m_upperSpecY1 = false;
		private bool m_lowerSpecY1 = false;

		private bool m_customerUpperSpecY1 = false;
		private bool m_customerLowerSpecY1 = false;

		private bool m_upperSpecY2 = false;
		private bool m_lowerSpecY2 = false;

		/// <summary>
		/// Parallel lists: entry i of each list describes the same plot, so every add appends to
		/// all of them together. The xy2 lists have no visibility list.
		/// </summary>
		private ArrayList m_xy1PlotXName = new ArrayList();
		private ArrayList m_xy1PlotXColumnPrecision = new ArrayList();
		private ArrayList m_xy1PlotXColumnWidth = new ArrayList();

		private ArrayList m_xy1PlotYName = new ArrayList();
		private ArrayList m_xy1PlotYColumnPrecision = new ArrayList();
		private ArrayList m_xy1PlotYColumnWidth = new ArrayList();
		private ArrayList m_xy1PlotUncertainY = new ArrayList();
		private ArrayList m_xy1PlotVisibleInEssentialGraphTable = new ArrayList();

		private ArrayList m_xy2PlotXName = new ArrayList();
		private ArrayList m_xy2PlotXColumnPrecision = new ArrayList();
		private ArrayList m_xy2PlotXColumnWidth = new ArrayList();

		private ArrayList m_xy2PlotYName = new ArrayList();
		private ArrayList m_xy2PlotYColumnPrecision = new ArrayList();
		private ArrayList m_xy2PlotYColumnWidth = new ArrayList();
		private ArrayList m_xy2PlotUncertainY = new ArrayList();

		/// <summary>
		/// Used as they are when AddXColumn is never called.
		/// </summary>
		private string m_xColumnName = "x-column";
		private int m_xColumnPrecision = 3;
		private int m_xColumnWidth = 12;

		private ArrayList m_y1PlotName = new ArrayList();
		private ArrayList m_y1PlotYColumnPrecision = new ArrayList();
		private ArrayList m_y1PlotYColumnWidth = new ArrayList();
		private ArrayList m_y1PlotUncertain = new ArrayList();
		private ArrayList m_y1PlotVisibleInEssentialGraphTable = new ArrayList();

		private ArrayList m_y2PlotName = new ArrayList();
		private ArrayList m_y2PlotYColumnPrecision = new ArrayList();
		private ArrayList m_y2PlotYColumnWidth = new ArrayList();
		private ArrayList m_y2PlotUncertain = new ArrayList();

		/// <summary>
		/// Number and string further columns share one counter. Their Count lists hold each
		/// column's position among all further columns. For example, adding a number, a string and
		/// a number column gives number positions 0 and 2 and string position 1.
		/// </summary>
		private ArrayList m_furtherNumberColumnName = new ArrayList();
		private ArrayList m_furtherNumberColumnUnit = new ArrayList();
		private ArrayList m_furtherNumberColumnExponent = new ArrayList();
		private ArrayList m_furtherNumberColumnPrecision = new ArrayList();
		private ArrayList m_furtherNumberColumnWidth = new ArrayList();
		private ArrayList m_furtherNumberColumnVisibleInEssentialGraphTable = new ArrayList();
		private ArrayList m_furtherNumberColumnCount = new ArrayList();

		private ArrayList m_furtherStringColumnName = new ArrayList();
		private ArrayList m_furtherStringColumnWidth = new ArrayList();
		private ArrayList m_furtherStringColumnVisibleInEssentialGraphTable = new ArrayList();
		private ArrayList m_furtherStringColumnIsLinkColumn = new ArrayList();
		private ArrayList m_furtherStringColumnCount = new ArrayList();

		/// <summary>
		/// Only ever grows; it equals the total number of further columns added.
		/// </summary>
		int m_furtherColumnCounter = 0;

		/// <summary>
		/// Parallel lists for the parameter block: entry i of each list belongs to one row. Add and
		/// Insert change all four together, and GetCleanParameterList throws when the first three
		/// differ in count.
		/// </summary>
		private ArrayList m_parameterName = new ArrayList();
		private ArrayList m_parameterValue = new ArrayList();
		private ArrayList m_categoryName = new ArrayList();
		private ArrayList m_parameterVisibleInEssentialGraphTable = new ArrayList();

		/// <summary>
		/// A category named General is treated as no category, and rows with no category are shown
		/// under this name.
		/// </summary>
		private const string m_DefaultCategoryString = "General";
		/// <summary>
		/// A caption row is this frame around the category name, for example "----Limits----". Any
		/// name starting with the frame counts as a caption.
		/// </summary>
		private const string m_CaptionFrame = "----";

		#region Constructors

		public VFGraphTable(string name) : base(name)
		{
		}

		#endregion Constructors

		#region IVFGraphTable implementation
		public bool UseForCustomerShipmentReport
		{
			get
			{
				return m_useForCustomerShipmentReport;
			}
			set
			{
				m_useForCustomerShipmentReport = value;
			}
		}

		public int ProductNumberControlMaskForCustomerShipmentReport
		{
			get
			{
				return m_productNumberControlMaskForCustomerShipmentReport;
			}
			set
			{
				m_productNumberControlMaskForCustomerShipmentReport = value;
			}
		}

		public GraphTableType Type
		{
			get
			{
				return m_graphTableType;
			}
		}

		public string Title
		{
			set
			{
				m_title = value;
			}
			get
			{
				return m_title;
			}
		}

		public string SubTitle
		{
			set
			{
				m_subTitle = value;
			}
			get
			{
				return m_subTitle;
			}
		}

		public string Caption
		{
			set
			{
				m_caption = value;
			}
			get
			{
				return m_caption;
			}
		}

		public bool UpperSpecY1
		{
			set
			{
				m_upperSpecY1 = value;
			}
			get
			{
				return m_upperSpecY1;
			}
		}

		public bool LowerSpecY1
		{
			set
			{
				m_lowerSpecY1 = value;
			}
			get
			{
				return m_lowerSpecY1;
			}
		}

		public bool CustomerUpperSpecY1
		{
			set
			{
				m_customerUpperSpecY1 = value;
			}
			get
			{
				return m_customerUpperSpecY1;
			}
		}

		public bool CustomerLowerSpecY1
		{
			set
			{
				m_customerLowerSpecY1 = value;
			}
			get
			{
				return m_customerLowerSpecY1;
			}
		}


		public bool UpperSpecY2
		{
			set
			{
				m_upperSpecY2 = value;
			}
			get
			{
				return m_upperSpecY2;
			}
		}

		public bool LowerSpecY2
		{
			set
			{
				m_lowerSpecY2 = value;
			}
			get
			{
				return m_lowerSpecY2;
			}
		}


		PassFailColumnType m_passFailColumn = PassFailColumnType.None;

		public PassFailColumnType PassFailColumn
		{
			set
			{
				m_passFailColumn = value;
			}
			get
			{
				return m_passFailColumn;
			}
		}


		/// <summary>
		/// The number of y1-plots.
		/// </summary>
		public int Y1PlotCount
		{
			get
			{
				// The count follows the list that belongs to the current type; for Unassigned and
				// NoPlots it is 0.
				if (Type == GraphTableType.OneXMultipleY)
				{
					return m_y1PlotName.Count;
				}
				else if (Type == GraphTableType.XYPairs)
				{
					return m_xy1PlotYName.Count;
				}

				return 0;
			}
		}

		/// <summary>
		/// The number of y2-plots.
		/// </summary>
		public int Y2PlotCount
		{
			get
			{
				if (Type == GraphTableType.OneXMultipleY)
				{
					return m_y2PlotName.Count;
				}
				else if (Type == GraphTableType.XYPairs)
				{
					return m_xy2PlotYName.Count;
				}

				return 0;
			}
		}

		/// <summary>
		/// The number of further columns.
		/// </summary>
		public int FurtherColumnsCount
		{
			get
			{
				return m_furtherColumnCounter;
			}
		}
		#endregion IVFGraphTable implementation

		#region IVFReportable implementation

		/// <summary>
		/// Define an x-Axis.
		/// </summary>
		/// <param name="name">Name of the x-Axis</param>
		/// <param name="start">The start value of the x-Axis</param>
		/// <param name="end">The end value of the x-Axis</param>
		/// <param name="exponent">The exponent of the x-axis</param>
		/// <param name="scale">The scale, linear or logarithmic, of the x-Axis</param>
		public void DefineXAxis(string name, VFValue start, VFValue end, int exponent, ScaleType scale)
		{
			// Minimum start and maximum end are taken equal to start and end; the y1 and y2
			// overloads do the same.
			DefineXAxis(name, start, end, start, end, exponent, scale);
		}

		/// <summary>
		/// Define an x-Axis.
		/// </summary>
		/// <param name="name">Name of the x-Axis</param>
		/// <param name="start">The start value of the x-Axis</param>
		/// <param name="end">The end value of the x-Axis</param>
		/// <param name="unit">Unit value of the x-Axis</param>
		/// <param name="exponent">The exponent of the x-axis</param>
		/// <param name="scale">The scale, linear or logarithmic, of the x-Axis</param>
		public void DefineXAxis(string name, double start, double end, UnitType unit, int exponent, ScaleType scale)
		{
			DefineXAxis(name, start, end, start, end, unit, exponent, scale);
		}


		/// <summary>
		/// Define an x-Axis.
		/// </summary>
		/// <param name="name">Name of the x-Axis</param>
		/// <param name="start">The start value of the x-Axis</param>
		/// <param name="end">The end value of the x-Axis</param>
		/// <param name="minStart">The minimal start value of the x-Axis</param>
		/// <param name="maxEnd">The end value of the x-Axis</param>
		/// <param name="exponent">The exponent of the x-axis</param>
		/// <param name="scale">The scale, linear or logarithmic, of the x-Axis</param>
		public void DefineXAxis(string name, VFValue start, VFValue end, VFValue minStart, VFValue maxEnd, int exponent, ScaleType scale)
		{
			m_xAxisName = name;
			// New VFValue objects are stored and then renamed, so the axis values always carry
			// these fixed names whatever the arguments were called.
			m_xAxisStart = new VFValue(start);
			m_xAxisEnd = new VFValue(end);
			m_xAxisMinStart = new VFValue(minStart);
			m_xAxisMaxEnd = new VFValue(maxEnd);
			m_xAxisExponent = exponent;
			m_xAxisScale = scale;

			m_xAxisStart.Name = "Axis Start";
			m_xAxisEnd.Name = "Axis End";
			m_xAxisMinStart.Name = "Axis Min Start";
			m_xAxisMaxEnd.Name = "Axis Max End";
		}

		/// <summary>
		/// Define an x-Axis.
		/// </summary>
		/// <param name="name">Name of the x-Axis</param>
		/// <param name="start">The start value of the x-Axis</param>
		/// <param name="end">The end value of the x-Axis</param>
		/// <param name="minStart">The minimal start value of the x-Axis</param>
		/// <param name="maxEnd">The end value of the x-Axis</param>
		/// <param name="unit">Unit value of the x-Axis</param>
		/// <param name="exponent">The exponent of the x-axis</param>
		/// <param name="scale">The scale, linear or logarithmic, of the x-Axis</param>
		public void DefineXAxis(string name, double start, double end, double minStart, double maxEnd, UnitType unit, int exponent, ScaleType scale)
		{
			// All four limits get the same unit.
			DefineXAxis(name, new VFValue(start, unit), new VFValue(end, unit), new VFValue(minStart, unit), new VFValue(maxEnd, unit), exponent, scale);
		}

		/// <summary>
		/// Get the x-Axis.
		/// </summary>
		/// <param name="name">Name of the x-Axis</param>
		/// <param name="start">The start value of the x-Axis</param>
		/// <param name="end">The end value of the x-Axis</param>
		/// <param name="minStart">The minimal start value of the x-Axis</param>
		/// <param name="maxEnd">The end value of the x-Axis</param>
		/// <param name="exponent">The exponent of the x-axis</param>
		/// <param name="scale">The scale, linear or logarithmic, of the x-Axis</param>
		public void GetXAxis(out string name, out VFValue start, out VFValue end, out VFValue minStart, out VFValue maxEnd, out int exponent, out ScaleType scale)
		{
			name = m_xAxisName;
			start = m_xAxisStart;
			end = m_xAxisEnd;
			minStart = m_xAxisMinStart;
			maxEnd = m_xAxisMaxEnd;
			exponent = m_xAxisExponent;
			scale = m_xAxisScale;
		}

		/// <summary>
		/// Define an y1-Axis.
		/// </summary>
		/// <param name="name">Name of the y1-Axis</param>
		/// <param name="start">The start value of the y1-Axis</param>
		/// <param name="end">The end value of the y1-Axis</param>
		/// <param name="exponent">The exponent of the y1-axis</param>
		/// <param name="scale">The scale, linear or logarithmic, of the y1-Axis</param>
		public void DefineY1Axis(string name, VFValue start, VFValue end, int exponent, ScaleType scale)
		{
			DefineY1Axis(name, start, end, start, end, exponent, scale);
		}

		/// <summary>
		/// Define an y1-Axis.
		/// </summary>
		/// <param name="name">Name of the y1-Axis</param>
		/// <param name="start">The start value of the y1-Axis</param>
		/// <param name="end">The end value of the y1-Axis</param>
		/// <param name="unit">Unit value of the y1-Axis</param>
		/// <param name="exponent">The exponent of the y1-axis</param>
		/// <param name="scale">The scale, linear or logarithmic, of the y1-Axis</param>
		public void DefineY1Axis(string name, double start, double end, UnitType unit, int exponent, ScaleType scale)
		{
			DefineY1Axis(name, start, end, start, end, unit, exponent, scale);
		}

		/// <summary>
		/// Define an y1-Axis.
		/// </summary>
		/// <param name="name">Name of the y1-Axis</param>
		/// <param name="start">The start value of the y1-Axis</param>
		/// <param name="end">The end value of the y1-Axis</param>
		/// <param name="minStart">The minimal start value of the y1-Axis</param>
		/// <param name="maxEnd">The end value of the y1-Axis</param>
		/// <param name="exponent">The exponent of the y1-axis</param>
		/// <param name="scale">The scale, linear or logarithmic, of the y1-Axis</param>
		public void DefineY1Axis(string name, VFValue start, VFValue end, VFValue minStart, VFValue maxEnd, int exponent, ScaleType scale)
		{
			m_y1AxisName = name;
			m_y1AxisStart = new VFValue(start);
			m_y1AxisEnd = new VFValue(end);
			m_y1AxisMinStart = new VFValue(minStart);
			m_y1AxisMaxEnd = new VFValue(maxEnd);
			m_y1AxisExponent = exponent;
			m_y1AxisScale = scale;

			m_y1AxisStart.Name = "Axis Start";
			m_y1AxisEnd.Name = "Axis End";
			m_y1AxisMinStart.Name = "Axis Min Start";
			m_y1AxisMaxEnd.Name = "Axis Max End";
		}

		/// <summary>
		/// Define an y1-Axis.
		/// </summary>
		/// <param name="name">Name of the y1-Axis</param>
		/// <param name="start">The start value of the y1-Axis</param>
		/// <param name="end">The end value of the y1-Axis</param>
		/// <param name="minStart">The minimal start value of the y1-Axis</param>
		/// <param name="maxEnd">The end value of the y1-Axis</param>
		/// <param name="unit">Unit value of the y1-Axis</param>
		/// <param name="exponent">The exponent of the y1-axis</param>
		/// <param name="scale">The scale, linear or logarithmic, of the y1-Axis</param>
		public void DefineY1Axis(string name, double start, double end, double minStart, double maxEnd, UnitType unit, int exponent, ScaleType scale)
		{
			DefineY1Axis(name, new VFValue(start, unit), new VFValue(end, unit), new VFValue(minStart, unit), new VFValue(maxEnd, unit), exponent, scale);
		}

		/// <summary>
		/// Get the y1-Axis.
		/// </summary>
		/// <param name="name">Name of the y1-Axis</param>
		/// <param name="start">The start value of the y1-Axis</param>
		/// <param name="end">The end value of the y1-Axis</param>
		/// <param name="minStart">The minimal start value of the y1-Axis</param>
		/// <param name="maxEnd">The end value of the y1-Axis</param>
		/// <param name="exponent">The exponent of the y1-axis</param>
		/// <param name="scale">The scale, linear or logarithmic, of the y1-Axis</param>
		public void GetY1Axis(out string name, out VFValue start, out VFValue end, out VFValue minStart, out VFValue maxEnd, out int exponent, out ScaleType scale)
		{
			name = m_y1AxisName;
			start = m_y1AxisStart;
			end = m_y1AxisEnd;
			minStart = m_y1AxisMinStart;
			maxEnd = m_y1AxisMaxEnd;
			exponent = m_y1AxisExponent;
			scale = m_y1AxisScale;
		}

		/// <summary>
		/// Define an y2-Axis.
		/// </summary>
		/// <param name="name">Name of the y2-Axis</param>
		/// <param name="start">The start value of the y2-Axis</param>
		/// <param name="end">The end value of the y2-Axis</param>
		/// <param name="exponent">The exponent of the y2-axis</param>
		/// <param name="scale">The scale, linear or logarithmic, of the y2-Axis</param>
		public void DefineY2Axis(string name, VFValue start, VFValue end, int exponent, ScaleType scale)
		{
			DefineY2Axis(name, start, end, start, end, exponent, scale);
		}

		/// <summary>
		/// Define an y2-Axis.
		/// </summary>
		/// <param name="name">Name of the y2-Axis</param>
		/// <param name="start">The start value of the y2-Axis</param>
		/// <param name="end">The end value of the y2-Axis</param>
		/// <param name="unit">Unit value of the y2-Axis</param>
		/// <param name="exponent">The exponent of the y2-axis</param>
		/// <param name="scale">The scale, linear or logarithmic, of the y2-Axis</param>
		public void DefineY2Axis(string name, double start, double end, UnitType unit, int exponent, ScaleType scale)
		{
			DefineY2Axis(name, start, end, start, end, unit, exponent, scale);
		}

		/// <summary>
		/// Define an y2-Axis.
		/// </summary>
		/// <param name="name">Name of the y2-Axis</param>
		/// <param name="start">The start value of the y2-Axis</param>
		/// <param name="end">The end value of the y2-Axis</param>
		/// <param name="minStart">The minimal start value of the y2-Axis</param>
		/// <param name="maxEnd">The end value of the y2-Axis</param>
		/// <param name="exponent">The exponent of the y2-axis</param>
		/// <param name="scale">The scale, linear or logarithmic, of the y2-Axis</param>
		public void DefineY2Axis(string name, VFValue start, VFValue end, VFValue minStart, VFValue maxEnd, int exponent, ScaleType scale)
		{
			m_y2AxisName = name;
			m_y2AxisStart = new VFValue(start);
			m_y2AxisEnd = new VFValue(end);
			m_y2AxisMinStart = new VFValue(minStart);
			m_y2AxisMaxEnd = new VFValue(maxEnd);
			m_y2AxisExponent = exponent;
			m_y2AxisScale = scale;

			m_y2AxisStart.Name = "Axis Start";
			m_y2AxisEnd.Name = "Axis End";
			m_y2AxisMinStart.Name = "Axis Min Start";
			m_y2AxisMaxEnd.Name = "Axis Max End";
		}

		/// <summary>
		/// Define an y2-Axis.
		/// </summary>
		/// <param name="name">Name of the y2-Axis</param>
		/// <param name="start">The start value of the y2-Axis</param>
		/// <param name="end">The end value of the y2-Axis</param>
		/// <param name="minStart">The minimal start value of the y2-Axis</param>
		/// <param name="maxEnd">The end value of the y2-Axis</param>
		/// <param name="unit">Unit value of the y2-Axis</param>
		/// <param name="exponent">The exponent of the y2-axis</param>
		/// <param name="scale">The scale, linear or logarithmic, of the y2-Axis</param>
		public void DefineY2Axis(string name, double start, double end, double minStart, double maxEnd, UnitType unit, int exponent, ScaleType scale)
		{
			DefineY2Axis(name, new VFValue(start, unit), new VFValue(end, unit), new VFValue(minStart, unit), new VFValue(maxEnd, unit), exponent, scale);
		}

		/// <summary>
		/// Get the y2-Axis.
		/// </summary>
		/// <param name="name">Name of the y2-Axis</param>
		/// <param name="start">The start value of the y2-Axis</param>
		/// <param name="end">The end value of the y2-Axis</param>
		/// <param name="minStart">The minimal start value of the y2-Axis</param>
		/// <param name="maxEnd">The end value of the y2-Axis</param>
		/// <param name="exponent">The exponent of the y2-axis</param>
		/// <param name="scale">The scale, linear or logarithmic, of the y2-Axis</param>
		public void GetY2Axis(out string name, out VFValue start, out VFValue end, out VFValue minStart, out VFValue maxEnd, out int exponent, out ScaleType scale)
		{
			name = m_y2AxisName;
			start = m_y2AxisStart;
			end = m_y2AxisEnd;
			minStart = m_y2AxisMinStart;
			maxEnd = m_y2AxisMaxEnd;
			exponent = m_y2AxisExponent;
			scale = m_y2AxisScale;
		}

		/// <summary>
		/// Add a xy1-Plot.
		/// </summary>
		/// <param name="xName">Name of the x column</param>
		/// <param name="xPrecision">Precision x column</param>
		/// <param name="xWidth">Width x column</param>
		/// <param name="yName">Name of the y column</param>
		/// <param name="yPrecision">Precision of the y column</param>
		/// <param name="yWidth">Width y column</param>
		/// <param name="uncertainY">Display uncertainty</param>
		public void AddXY1Plot(string xName, int xPrecision, int xWidth, string yName, int yPrecision, int yWidth, bool uncertainY)
		{
			AddXY1Plot(xName, xPrecision, xWidth, yName, yPrecision, yWidth, uncertainY, true);
		}

		/// <summary>
		/// Add a xy1-Plot.
		/// </summary>
		/// <param name="xName">Name of the x column</param>
		/// <param name="xPrecision">Precision x column</param>
		/// <param name="xWidth">Width x column</param>
		/// <param name="yName">Name of the y column</param>
		/// <param name="yPrecision">Precision of the y column</param>
		/// <param name="yWidth">Width y column</param>
		/// <param name="uncertainY">Display uncertainty</param>
		/// <param name="visibleInEssentialGraphTable">Visible in essential graph table</param>
		public void AddXY1Plot(string xName, int xPrecision, int xWidth, string yName, int yPrecision, int yWidth, bool uncertainY, bool visibleInEssentialGraphTable)
		{
			// Appended to every xy1 list together so the indices stay aligned.
			m_xy1PlotXName.Add(xName);
			m_xy1PlotXColumnPrecision.Add(xPrecision);
			m_xy1PlotXColumnWidth.Add(xWidth);

			m_xy1PlotYName.Add(yName);
			m_xy1PlotYColumnPrecision.Add(yPrecision);
			m_xy1PlotYColumnWidth.Add(yWidth);
			m_xy1PlotUncertainY.Add(uncertainY);
			m_xy1PlotVisibleInEssentialGraphTable.Add(visibleInEssentialGraphTable);

			if (m_graphTableType == GraphTableType.Unassigned)
			{
				m_graphTableType = GraphTableType.XYPairs;
			}
			else if (m_graphTableType == GraphTableType.OneXMultipleY)
			{
				// The plot is stored anyway, but it is not counted while the type is
				// OneXMultipleY.
				Log.Critical("Cannot add a xy1 plot to a graph of type \"one x for all y\"");
			}
		}


		/// <summary>
		/// Get the xy1-Plots.
		/// </summary>
		/// <param name="xName">Name of the x column</param>
		/// <param name="xPrecision">Precision of the x column</param>
		/// <param name="xWidth">Width of the x column</param>
		/// <param name="yName">Name of the y column</param>
		/// <param name="yPrecision">Precision of the y column</param>
		/// <param name="yWidth">Width of the y column</param>
		/// <param name="uncertainY">Display uncertainty</param>
		/// <param name="visibleInEssentialGraphTable">Visible in essential graph table</param>
		public void GetXY1Plots(out ArrayList xName, out ArrayList xPrecision, out ArrayList xWidth, out ArrayList yName,
			out ArrayList yPrecision, out ArrayList yWidth, out ArrayList uncertainY, out ArrayList visibleInEssentialGraphTable)
		{
			// Hands out the internal lists, not copies. Anything the caller adds or removes
			// changes this table and must keep the lists aligned.
			xName = m_xy1PlotXName;
			xPrecision = m_xy1PlotXColumnPrecision;
			xWidth = m_xy1PlotXColumnWidth;

			yName = m_xy1PlotYName;
			yPrecision = m_xy1PlotYColumnPrecision;
			yWidth = m_xy1PlotYColumnWidth;
			uncertainY = m_xy1PlotUncertainY;
			visibleInEssentialGraphTable = m_xy1PlotVisibleInEssentialGraphTable;
		}

		/// <summary>
		/// Add a xy2-Plot.
		/// </summary>
		/// <param name="xName">Name of the x column</param>
		/// <param name="xPrecision">Precision of the x column</param>
		/// <param name="xWidth">Width of the x column</param>
		/// <param name="yName">Name of the y column</param>
		/// <param name="yPrecision">Precision of the y column</param>
		/// <param name="yWidth">Width of the y column</param>
		/// <param name="uncertainY">Display uncertainty</param>
		public void AddXY2Plot(string xName, int xPrecision, int xWidth, string yName, int yPrecision, int yWidth, bool uncertainY)
		{
			// Unlike xy1, no visibility flag is kept for xy2 plots.
			m_xy2PlotXName.Add(xName);
			m_xy2PlotXColumnPrecision.Add(xPrecision);
			m_xy2PlotXColumnWidth.Add(xWidth);

			m_xy2PlotYName.Add(yName);
			m_xy2PlotYColumnPrecision.Add(yPrecision);
			m_xy2PlotYColumnWidth.Add(yWidth);
			m_xy2PlotUncertainY.Add(uncertainY);

			if (m_graphTableType == GraphTableType.Unassigned)
			{
				m_graphTableType = GraphTableType.XYPairs;
			}
			else if (m_graphTableType == GraphTableType.OneXMultipleY)
			{
				Log.Critical("Cannot add a xy2 plot to a graph of type \"one x for all y\"");
			}
		}

		/// <summary>
		/// Get the xy2-Plots.
		/// </summary>
		/// <param name="xName">Name of the x column</param>
		/// <param name="xPrecision">Precision of the x column</param>
		/// <param name="xWidth">Width of the x column</param>
		/// <param name="yName">Name of the y column</param>
		/// <param name="yPrecision">Precision of the y column</param>
		/// <param name="yWidth">Width of the y column</param>
		/// <param name="uncertainY">Display uncertainty</param>
		public void GetXY2Plots(out ArrayList xName, out ArrayList xPrecision, out ArrayList xWidth, out ArrayList yName, out ArrayList yPrecision, out ArrayList yWidth, out ArrayList uncertainY)
		{
			xName = m_xy2PlotXName;
			xPrecision = m_xy2PlotXColumnPrecision;
			xWidth = m_xy2PlotXColumnWidth;

			yName = m_xy2PlotYName;
			yPrecision = m_xy2PlotYColumnPrecision;
			yWidth = m_xy2PlotYColumnWidth;
			uncertainY = m_xy2PlotUncertainY;
		}

		/// <summary>
		/// Add a x column.
		/// </summary>
		/// <param name="name">Name of the x column</param>
		/// <param name="precision">Precision of the x column</param>
		/// <param name="width">Width of the x column</param>
		public void AddXColumn(string name, int precision, int width)
		{
			// Replaces any earlier x column; a table holds only one.
			m_xColumnName = name;
			m_xColumnPrecision = precision;
			m_xColumnWidth = width;

			if (m_graphTableType == GraphTableType.Unassigned)
			{
				m_graphTableType = GraphTableType.OneXMultipleY;
			}
			else if (m_graphTableType == GraphTableType.XYPairs)
			{
				Log.Critical("Cannot add a common x column to a graph of type \"xy pairs\"");
			}
		}

		/// <summary>
		/// Get the x-Column.
		/// </summary>
		/// <param name="name">Name of the x column</param>
		/// <param name="precision">Precision of the number in the x column</param>
		/// <param name="width">Width of the x column</param>
		public void GetXColumn(out string name, out int precision, out int width)
		{
			name = m_xColumnName;
			precision = m_xColumnPrecision;
			width = m_xColumnWidth;
		}

		/// <summary>
		/// Add a y1-Plot.
		/// </summary>
		/// <param name="name">Name of the y1 column</param>
		/// <param name="precision">Precision of the number in the y1 column</param>
		/// <param name="width">Width of the y1 column in the table</param>
		/// <param name="uncertain">Display uncertainty</param>
		public void AddY1Plot(string name, int precision, int width, bool uncertain)
		{
			AddY1Plot(name, precision, width, uncertain, true);
		}

		/// <summary>
		/// Add a y1-Plot.
		/// </summary>
		/// <param name="name">Name of the y1 column</param>
		/// <param name="precision">Precision of the number in the y1 column</param>
		/// <param name="width">Width of the y1 column in the table</param>
		/// <param name="uncertain">Display uncertainty</param>
		/// <param name="visibleInEssentialGraphTable">Visible in essential graph table</param>
		public void AddY1Plot(string name, int precision, int width, bool uncertain, bool visibleInEssentialGraphTable)
		{
			// Appended to every y1 list together so the indices stay aligned.
			m_y1PlotName.Add(name);
			m_y1PlotYColumnPrecision.Add(precision);
			m_y1PlotYColumnWidth.Add(width);
			m_y1PlotUncertain.Add(uncertain);
			m_y1PlotVisibleInEssentialGraphTable.Add(visibleInEssentialGraphTable);

			if (m_graphTableType == GraphTableType.Unassigned)
			{
				m_graphTableType = GraphTableType.OneXMultipleY;
			}
			else if (m_graphTableType == GraphTableType.XYPairs)
			{
				Log.Critical("Cannot add a y1 plot to a graph of type \"xy pairs\"");
			}
		}

		/// <summary>
		/// Get the y1-Plots.
		/// </summary>
		/// <param name="name">Name of the y1 column</param>
		/// <param name="precision">Precision of the number in the y1 column</param>
		/// <param name="width">Width of the y1 column in the table</param>
		/// <param name="uncertain">Display uncertainty</param>
		/// <param name="visibleInEssentialGraphTable">Visible in essential graph table</param>
		public void GetY1Plots(out ArrayList name, out ArrayList precision, out ArrayList width, out ArrayList uncertain,  out ArrayList visibleInEssentialGraphTable)
		{
			name = m_y1PlotName;
			precision = m_y1PlotYColumnPrecision;
			width = m_y1PlotYColumnWidth;
			uncertain = m_y1PlotUncertain;
			visibleInEssentialGraphTable = m_y1PlotVisibleInEssentialGraphTable;
		}

		/// <summary>
		/// Add a y2-Plot.
		/// </summary>
		/// <param name="name">Name of the y2 column</param>
		/// <param name="precision">Precision of the number in the y2 column</param>
		/// <param name="width">Width of the y2 column in the table</param>
		/// <param name="uncertain">Display uncertainty</param>
		public void AddY2Plot(string name, int precision, int width, bool uncertain)
		{
			m_y2PlotName.Add(name);
			m_y2PlotYColumnPrecision.Add(precision);
			m_y2PlotYColumnWidth.Add(width);
			m_y2PlotUncertain.Add(uncertain);

			if (m_graphTableType == GraphTableType.Unassigned)
			{
				m_graphTableType = GraphTableType.OneXMultipleY;
			}
			else if (m_graphTableType == GraphTableType.XYPairs)
			{
				Log.Critical("Cannot add a y2 plot to a graph of type \"xy pairs\"");
			}
		}

		/// <summary>
		/// Get the y2-Plots.
		/// </summary>
		/// <param name="name">Name of the y2 column</param>
		/// <param name="precision">Precision of the number in the y2 column</param>
		/// <param name="width">Width of the y2 column in the table</param>
		/// <param name="uncertain">Display uncertainty</param>
		public void GetY2Plots(out ArrayList name, out ArrayList precision, out ArrayList width, out ArrayList uncertain)
		{
			name = m_y2PlotName;
			precision = m_y2PlotYColumnPrecision;
			width = m_y2PlotYColumnWidth;
			uncertain = m_y2PlotUncertain;
		}

		/// <summary>
		/// Add a number column (IVFParameter). Uses the MaxLimit for the exponent.
		/// </summary>
		/// <param name="name">Name of the number column</param>
		/// <param name="parameter">Number and category of number</param>
		/// <param name="visibleInEssentialGraphTable">Parameter shall be visible in essential graph table</param>
		public void AddFurtherColumn(string name, IVFParameter parameter, bool visibleInEssentialGraphTable)
		{
			// Number columns made from a parameter always get precision 2 and width 10. Any other
			// parameter becomes a string column of width 10.
			const int precision = 2;
			const int width = 10;

			if (parameter is VFValue)
			{
				VFValue number = (VFValue)parameter;
				// The exponent comes from MaxLimit, not from the current value.
				AddFurtherColumn(name, number.Unit, VFMath.GetMetricPrefixExponent(number.MaxLimit), precision, width, visibleInEssentialGraphTable);
			}
			else
			{
				// Becomes a plain string column, not a link column.
				AddFurtherColumn(name, width, visibleInEssentialGraphTable);
			}

		}

		/// <summary>
		/// Add a number column.
		/// </summary>
		/// <param name="name">Name of the number column</param>
		/// <param name="unit">Unit of the number</param>
		/// <param name="exponent">Exponent of the exponential unit prefix</param>
		/// <param name="precision">Precision of the number.</param>
		/// <param name="width">Width of the number in table</param>
		/// <param name="visibleInEssentialGraphTable">Parameter shall be visible in essential graph table</param>
		public void AddFurtherColumn(string name, UnitType unit, int exponent, int precision, int width, bool visibleInEssentialGraphTable)
		{
			m_furtherNumberColumnName.Add(name);
			m_furtherNumberColumnUnit.Add(unit);
			m_furtherNumberColumnExponent.Add(exponent);
			m_furtherNumberColumnPrecision.Add(precision);
			m_furtherNumberColumnWidth.Add(width);
			m_furtherNumberColumnVisibleInEssentialGraphTable.Add(visibleInEssentialGraphTable);

			// The position is the counter before the increment, so the first further column gets
			// 0.
			m_furtherNumberColumnCount.Add(m_furtherColumnCounter);
			m_furtherColumnCounter++;
		}

		/// <summary>
		/// Returns the live number-column lists. position holds each column's place among all
		/// further columns, counting string columns too.
		/// </summary>
		public void GetFurtherColumns(out ArrayList name, out ArrayList unit, out ArrayList exponent, out ArrayList precision,
			out ArrayList width, out ArrayList visibleInEssentialGraphTable, out ArrayList position)
		{
			name = m_furtherNumberColumnName;
			unit = m_furtherNumberColumnUnit;
			exponent = m_furtherNumberColumnExponent;
			precision = m_furtherNumberColumnPrecision;
			width = m_furtherNumberColumnWidth;
			visibleInEssentialGraphTable = m_furtherNumberColumnVisibleInEssentialGraphTable;
			position = m_furtherNumberColumnCount;
		}

		/// <summary>
		/// Add a string column.
		/// </summary>
		/// <param name="name">Name of the string column</param>
		/// <param name="width">Width of the string column</param>
		/// <param name="visibleInEssentialGraphTable">Parameter shall be visible in essential graph table</param>
		public void AddFurtherColumn(string name, int width, bool visibleInEssentialGraphTable)
		{
			AddFurtherColumn(name, width, visibleInEssentialGraphTable, false);
		}

		/// <summary>
		/// Add a string column.
		/// </summary>
		/// <param name="name">Name of the string column</param>
		/// <param name="width">Width of the string column</param>
		/// <param name="visibleInEssentialGraphTable">Parameter shall be visible in essential graph table</param>
		/// <param name="isLinkColumn">The column holds links</param>
		public void AddFurtherColumn(string name, int width, bool visibleInEssentialGraphTable, bool isLinkColumn)
		{
			m_furtherStringColumnName.Add(name);
			m_furtherStringColumnWidth.Add(width);
			m_furtherStringColumnVisibleInEssentialGraphTable.Add(visibleInEssentialGraphTable);

			m_furtherStringColumnCount.Add(m_furtherColumnCounter);
			m_furtherStringColumnIsLinkColumn.Add(isLinkColumn);
			m_furtherColumnCounter++;
		}

		/// <summary>
		/// Returns the live string-column lists. position is counted together with the number
		/// columns.
		/// </summary>
		public void GetFurtherColumns(out ArrayList name, out ArrayList width, out ArrayList visibleInEssentialGraphTable, out ArrayList position, out ArrayList isLinkColumn)
		{
			name = m_furtherStringColumnName;
			width = m_furtherStringColumnWidth;
			visibleInEssentialGraphTable = m_furtherStringColumnVisibleInEssentialGraphTable;
			position = m_furtherStringColumnCount;
			isLinkColumn = m_furtherStringColumnIsLinkColumn;
		}

		/// <summary>
		/// Adds a parameter.
		/// </summary>
		/// <param name="parameterName">Name of the parameter. If value is empty, a new line is added.</param>
		/// <param name="parameterValue">Value of the parameter</param>
		public void AddParameter(string parameterName, string parameterValue)
		{
			AddParameter(parameterName, parameterValue, true);
		}

		/// <summary>
		/// Adds a parameter.
		/// </summary>
		/// <param name="parameterName">Name of the parameter. If value is empty, a new line is added.</param>
		/// <param name="parameterValue">Value of the parameter</param>
		/// <param name="categoryName">Name of the category</param>
		public void AddParameter(string parameterName, string parameterValue, string categoryName)
		{
			AddParameter(parameterName, parameterValue, true, categoryName);
		}

		/// <summary>
		/// Inserts a parameter.
		/// </summary>
		/// <param name="index"> The index where the new item should be inserted.</param>
		/// <param name="parameterName">Name of the parameter. If value is empty, a new line is added.</param>
		/// <param name="parameterValue">Value of the parameter</param>		
		public void InsertParameter(int index, string parameterName, string parameterValue)
		{
			InsertParameter(index, parameterName, parameterValue, true);
		}

		/// <summary>
		/// Inserts a parameter.
		/// </summary>
		/// <param name="index"> The index where the new item should be inserted.</param>
		/// <param name="parameterName">Name of the parameter. If value is empty, a new line is added.</param>
		/// <param name="parameterValue">Value of the parameter</param>
		/// <param name="visibleInEssentialGraphTable">Visible in the essential graph table</param>
		public void InsertParameter(int index, string parameterName, string parameterValue, bool visibleInEssentialGraphTable)
		{
			InsertParameter(index, parameterName, parameterValue, visibleInEssentialGraphTable, null);
		}

		/// <summary>
		/// Inserts a parameter.
		/// </summary>
		/// <param name="index"> The index where the new item should be inserted.</param>
		/// <param name="parameterName">Name of the parameter. If value is empty, a new line is added.</param>
		/// <param name="parameterValue">Value of the parameter</param>
		/// <param name="visibleInEssentialGraphTable">Visible in the essential graph table</param>
		/// <param name="categoryName">Name of the category</param>
		public void InsertParameter(int index, string parameterName, string parameterValue, bool visibleInEssentialGraphTable, String categoryName)
		{
			// index may range from 0 to the current count. Outside that range ArrayList.Insert
			// throws ArgumentOutOfRangeException before any list has changed.
			m_parameterName.Insert(index, parameterName);
			m_parameterValue.Insert(index, parameterValue);
			m_categoryName.Insert(index, categoryName);
			m_parameterVisibleInEssentialGraphTable.Insert(index, visibleInEssentialGraphTable);
		}

		/// <summary>
		/// Adds a parameter.
		/// </summary>
		/// <param name="parameterName">Name of the parameter. If value is empty, a new line is added.</param>
		/// <param name="parameterValue">Value of the parameter</param>
		/// <param name="visibleInEssentialGraphTable">Visible in the essential graph table</param>
		public void AddParameter(string parameterName, string parameterValue, bool visibleInEssentialGraphTable)
		{
			AddParameter(parameterName, parameterValue, visibleInEssentialGraphTable, null);
		}

		/// <summary>
		/// Adds a parameter.
		/// </summary>
		/// <param name="parameterName">Name of the parameter. If value is empty, a new line is added.</param>
		/// <param name="parameterValue">Value of the parameter</param>
		/// <param name="visibleInEssentialGraphTable">Visible in the essential graph table</param>
		/// <param name="categoryName">Name of the category</param>
		public void AddParameter(string parameterName, string parameterValue, bool visibleInEssentialGraphTable, String categoryName)
		{
			m_parameterName.Add(parameterName);
			m_parameterValue.Add(parameterValue);
			// A null category, like "General", ends up under the default caption when the block is
			// rebuilt.
			m_categoryName.Add(categoryName);
			m_parameterVisibleInEssentialGraphTable.Add(visibleInEssentialGraphTable);
		}


		/// <summary>
		/// Add a parameter from a given property
		/// </summary>
		/// <param name="parameter">Object from which the parameter name and value are taken</param>
		/// <param name="visibleInEssentialGraphTable">Visible in the essential graph table</param>
		public void AddParameter(VFValue parameter, bool visibleInEssentialGraphTable)
		{
			AddParameter(parameter.Name, parameter.ToString(), visibleInEssentialGraphTable);
		}

		/// <summary>
		/// Add a parameter from a given property
		/// </summary>
		/// <param name="parameter">Object from which the parameter name and value are taken</param>
		/// <param name="visibleInEssentialGraphTable">Visible in the essential graph table</param>
		/// <param name="categoryName">Name of the category</param>
		public void AddParameter(VFValue parameter, bool visibleInEssentialGraphTable, String categoryName)
		{
			AddParameter(parameter.Name, parameter.ToString(), visibleInEssentialGraphTable, categoryName);
		}

		/// <summary>
		/// Adds a parameter with the given name and an empty value.
		/// </summary>
		/// <param name="parameterNameAndValue">Parameter name</param>
		public void AddParameter(string parameterNameAndValue)
		{
			// The value is empty here, while InsertParameter with a single string uses the name as
			// the value too.
			AddParameter(parameterNameAndValue, "");
		}

		/// <summary>
		/// Inserts a parameter. Parameter name and parameter value are the same string.
		/// </summary>
		/// <param name="index"> The index where the new item should be inserted.</param>
		/// <param name="parameterNameAndValue">Parameter name and value</param>
		public void InsertParameter(int index, string parameterNameAndValue)
		{
			InsertParameter(index, parameterNameAndValue, parameterNameAndValue);
		}

		/// <summary>
		/// Adds a parameter with the given name and an empty value.
		/// </summary>
		/// <param name="parameterNameAndValue">Parameter name</param>
		/// <param name="visibleInEssentialGraphTable">Visible in the essential graph table</param>        
		public void AddParameter(string parameterNameAndValue, bool visibleInEssentialGraphTable)
		{
			AddParameter(parameterNameAndValue, "", visibleInEssentialGraphTable);
		}

		/// <summary>
		/// Inserts a parameter. Parameter name and parameter value are the same string.
		/// </summary>
		/// <param name="index"> The index where the new item should be inserted.</param>
		/// <param name="parameterNameAndValue">Parameter name and value</param>
		/// <param name="visibleInEssentialGraphTable">Visible in the essential graph table</param>
		public void InsertParameter(int index, string parameterNameAndValue, bool visibleInEssentialGraphTable)
		{
			InsertParameter(index, parameterNameAndValue, parameterNameAndValue, visibleInEssentialGraphTable);
		}

		/// <summary>
		/// Get the parameters. Parameters are in pairs of key/value.
		/// </summary>
		/// <param name="parameterName">Name of the parameter</param>
		/// <param name="parameterValue">String value of the parameter</param>
		/// <param name="categoryName">Name of the category</param>
		/// <param name="parameterVisibleInEssentialGraphTable">Visible in the essential graph table</param>
		public void GetParameters(out ArrayList parameterName, out ArrayList parameterValue, out ArrayList categoryName, out ArrayList parameterVisibleInEssentialGraphTable)
		{
			// Live lists, not copies. Name, value and category must stay the same length, or the
			// rebuild throws.
			parameterName = m_parameterName;
			parameterValue = m_parameterValue;
			categoryName = m_categoryName;
			parameterVisibleInEssentialGraphTable = m_parameterVisibleInEssentialGraphTable;
		}

		public VFValue GetParameter(VFValue parameter)
		{
			// Starts from the given parameter, so it comes back unchanged when no row has its
			// name.
			VFValue value = new VFValue(parameter);

			if (m_parameterName.Contains(parameter.Name))
			{
				// Only the first row with this name is used, and its stored string is parsed by
				// FromString.
				int index = m_parameterName.IndexOf(parameter.Name);
				value.FromString(m_parameterValue[index].ToString());
			}
			return value;
		}
		/// <summary>
		/// Add all parameters (categories, captions as well) related to given properties.
		/// 1) Combines overwritable parameters and properties durig the test by adding properties or overwriting parameters.
		/// 2) Caption for every category is added
		/// 3) Parameters are added in a order given by properties (and its categories).
		/// </summary>
		/// <param name="relatedProperties">Properties related to the parameters</param>
		/// <param name="complianceMode">Only for reports that are compliant: Report properties with visibilty "NonCompilantReport" are excluded</param>
		public void AddParametersWithCaptionsToGraphTable(VFObject[] relatedProperties, bool complianceMode)
		{
			// Rows in the caption layout, where captions sit among the names, are first turned
			// into category entries so names, values and categories line up again.
			if (AreCategoriesInParameterNames())
			{
				MoveCategoryNamesFromParameterNames();
			}

			// Throws when names, values and categories differ in count.
			List<VFString> parameters = new List<VFString>(GetCleanParameterList());
			List<VFObject> properties = new List<VFObject>(relatedProperties);

			IEnumerable <VFObject> propertiesAfterMerge = CombineAllParametersWithProperties(properties, parameters);

			// Categories come in order of first appearance among the items visible in the report.
			// Items that are not visible get neither rows nor a caption.
			IEnumerable<string> categoryNamesOfTheProperties = (IEnumerable<String>)GetPropertiesCategories(propertiesAfterMerge, complianceMode).Distinct();

			// The merged items and the category list were built before this point, so clearing the
			// lists here loses no row.
			m_parameterName.Clear();
			m_parameterValue.Clear();
			m_categoryName.Clear();
			m_parameterVisibleInEssentialGraphTable.Clear();

			// Each category gives an empty row, a caption row and then its rows. Example:
			// categories null and "Limits" give "", "----General----", the General rows, "",
			// "----Limits----", the Limits rows. All rebuilt rows have a null category and are
			// visible in the essential graph table.
			foreach (string currentCategoryName in categoryNamesOfTheProperties)
			{
				AddCaptions(currentCategoryName);
				AddParameter(propertiesAfterMerge, currentCategoryName, complianceMode);
			}
		}

		/// <summary>
		/// This method checks if strings of parameters contain the category names.
		/// returns true if categories are written in parameter names, false if not
		/// </summary>
		/// <returns></returns>
		private bool AreCategoriesInParameterNames()
		{
			// Any name starting with the frame means captions are stored as name rows.
			return m_parameterName.Cast<string>().AsEnumerable<string>().Any(name => name.StartsWith(m_CaptionFrame));
		}

		/// <summary>
		/// This method moves category names out of the parameters to the graph table.
		/// </summary>
		private void MoveCategoryNamesFromParameterNames()
		{
			// Works on a snapshot of the names, because caption rows are removed from the live
			// lists during the loop. Remove and IndexOf both hit the first equal name, so the name
			// and value lists lose the same row. Rows before the first caption get a null
			// category. Example: "----Limits----" followed by "Vmax" gives Vmax the category
			// "Limits".
			string[] content = new string[m_parameterName.Count];
			string actualParameterCategoryName = null;
			m_parameterName.CopyTo(content);
			m_categoryName.Clear();

			for (int i = 0; i < content.Length; i++)
			{
				string line = content[i].ToString();

				if (line.StartsWith(m_CaptionFrame))
				{
					m_parameterValue.RemoveAt(m_parameterName.IndexOf(line));
					m_parameterName.Remove(line);
					actualParameterCategoryName = line.Replace(m_CaptionFrame, "");

				}
				else
				{
					m_categoryName.Add(actualParameterCategoryName);
				}
			}
		}

		/// <summary>
		/// Returns a good list of parameters. If there are more or less name, value or category columns, exception is thrown.
		/// </summary>
		/// <returns>List of parameters</returns>

		private List<VFString> GetCleanParameterList()
		{
			if ((m_parameterName.Count != m_parameterValue.Count) || (m_parameterName.Count != m_categoryName.Count))
			{
				throw new Exception(string.Format("The number of parameter names: {0}, is not equal to the number of values: {1} or categories: {2}",
					m_parameterName.Count, m_parameterValue.Count, m_categoryName.Count));
			}
			
			List<VFString> gotParameters = new List<VFString>();
			string parameterCategory = null;

			for (int i = 0; i < m_parameterName.Count; i++)
			{
				string parameterName = m_parameterName[i].ToString();
				string parameterValue = m_parameterValue[i].ToString();
				VFString parameter = new VFString(parameterName, parameterValue);
				// "General" is stored as null so it merges with rows that had no category.
				if (m_categoryName[i] != null && m_categoryName[i].ToString() != m_DefaultCategoryString)
				{
					parameterCategory = m_categoryName[i].ToString();
				}
				else
				{
					parameterCategory = null;
				}

				parameter.Category = parameterCategory;
				gotParameters.Add(parameter);
			}
			return gotParameters;
		}

		private IEnumerable<VFObject> CombineAllParametersWithProperties(List<VFObject> properties, List<VFString> parameters)
		{
			// A property whose name matches a parameter is replaced by that parameter in place,
			// keeping the property's position and category.
			properties = WriteParameterValuesToProperties(properties, parameters);
			IEnumerable<VFObject> combinedParametersAndProperties = properties;

			// Parameters without a property of the same name follow after all properties, in their
			// own order.
			foreach (VFString parameter in parameters)
			{
				if (!DoesNameExistInProperties(parameter.Name, properties))
				{
					combinedParametersAndProperties = combinedParametersAndProperties.Append(parameter);
				}
			}

			return combinedParametersAndProperties;
		}


		/// <summary>
		/// Properties are replaced by the parameters with the same name, which take over the property's category.
		/// </summary>
		/// <param name="properties"></param>
		/// <param name="parameters"></param>
		/// <returns></returns>

		private List<VFObject> WriteParameterValuesToProperties(List<VFObject> properties, List<VFString> parameters)
		{
			// Names are compared against this snapshot while entries of properties are replaced.
			// When several parameters share a name, the last one wins.
			VFObject[] parametersAndProperties = new VFObject[properties.Count];
			properties.CopyTo(parametersAndProperties);


			for (int i = 0; i < parametersAndProperties.Count(); i++)
			{
				foreach (VFString parameter in parameters)
				{
					if (parametersAndProperties[i].Name == parameter.Name)
					{
						parameter.Category = properties[i].Category;	
						properties[i] = parameter;
					}
				}
			}
			return properties;
		}

		private bool DoesNameExistInProperties(string name, List<VFObject> properties)
		{
			// Exact, case-sensitive name match.
			return properties.Any<VFObject>(property => property.Name.Equals(name));
		}

		private List<string> GetPropertiesCategories(IEnumerable<VFObject> properties, bool complianceMode) 
		{
			// Every item must implement IVFParameter; otherwise the cast throws
			// InvalidCastException.
			return properties.Where(property => IsPropertyVisibleInReport((IVFParameter)(object)property, complianceMode)).
				Select(property => property.Category).
				Distinct().ToList();
		}


		/// <summary>
		/// Add captions. If category is null, default name is written.
		/// </summary>
		/// <param name="category"></param>
		private void AddCaptions(string category)
		{
			string categoryName = (category != null)? category : m_DefaultCategoryString;
			// An empty row with an empty value comes before every caption, and the caption row
			// also has an empty value.
			AddParameter(string.Empty);
			AddParameter(m_CaptionFrame + categoryName + m_CaptionFrame);
		}

		/// <summary>
		/// Add all parameters that belong to the given category.
		/// </summary>
		/// <param name="allParametersAndProperties">all parameters and properties</param>
		/// <param name="category"></param>
		/// <param name="complianceMode"></param>
		private void AddParameter(IEnumerable<VFObject> allParametersAndProperties, string category, bool complianceMode)
		{
			foreach (VFObject parameterOrProperty in allParametersAndProperties)
			{
				IVFParameter parameter = (IVFParameter)(object)parameterOrProperty;

				// String equality, so a null category matches only items with a null category.
				if (category == parameter.Category && IsPropertyVisibleInReport(parameter, complianceMode))
				{
					string value = ReplaceVerticalBarBySemicolon(parameter.ToString());			
					// Every value written here starts with an apostrophe; captions and empty rows
					// do not.
					AddParameter(parameter.Name, "'" + value);
				}
			}
		}

		private bool IsPropertyVisibleInReport(IVFParameter property, bool complianceMode)
		{
			// Without compliance mode, NonCompliantReport and AllReports items show; with it, only
			// AllReports items show. Any other setting hides the item in both modes.
			return (!complianceMode && property.AccessRights.VisibleInReport == AccessRightE.NonCompliantReport)
				|| (property.AccessRights.VisibleInReport == AccessRightE.AllReports);
		}

		/// <summary>
		/// In order to have a clear structure in a table at least in Excel, semicolons instead of vertical bars are preferred.
		/// </summary>
		private String ReplaceVerticalBarBySemicolon(string incomingString)
		{
			// Replaces every bar and keeps all other characters.
			return incomingString.Replace("|", ";");
		}
		#endregion IVFReportable implementation

	}
}
