/*
 * Shows one table in an Excel worksheet through Office interop, optionally with a scatter chart
 * placed above it, and keeps both growing as entries arrive. Init lays out the sheet via
 * DisplayTable: heading, images, parameters, a label row and any imported column data, all handed
 * to VFExcelMacros as separator-joined strings. When the table uses a graph, DisplayChart then
 * seeds a hidden range, creates the chart, defines its series and configures its axes. Afterwards
 * the AddEntry, SetEntry, SetX and AddY family route through SetCellValue. It either writes cells
 * at once or buffers a whole row until every column is set, extends the chart series in
 * MaxRowsIncrement steps and widens axis limits as values fall outside them. Row layout numbers,
 * per-column counters, the reusable macro string buffer and the axis limit table are fields shared
 * across these steps, so the data calls rely on what Init has set up, and Close releases the held
 * COM objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

using Microsoft.Office.Interop.Excel;
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Data;

namespace TelbeRen.DormeDor.ExcelGraphTableViewer {

/// <summary>
/// Each instance is bound to one worksheet and one Excel window chosen in the constructor, and
/// numbered by its table index.
/// </summary>
public class VFGraphTableView :
	VFObject,
	IVFGraphTableView {
	//
	// Private Fields 
	//
	private System.Drawing.Rectangle		m_windowPosition = new System.Drawing.Rectangle(0, 20, 440, 320);
	/// <summary>
	/// Rows reserved at a time for live data: when entries reach the end of the rows the chart
	/// series cover, SetCellValue extends the series by this many rows.
	/// </summary>
	private int								m_MaxRowsIncrement = 100;
	private _Worksheet						m_oWorksheet = null;
	private _Chart							m_oChart = null;
	private Microsoft.Office.Interop.Excel.ChartObject				m_oChartObject = null;
	private VFGraphTableViewer				m_viewer = null;
	/// <summary>
	/// Replaced in the constructor by the parsed Application.Version; TryParse leaves 0 when the
	/// string does not parse, and SetAxisPropertiesToString picks its first axis field by comparing
	/// this against 99.
	/// </summary>
	private readonly double					m_ExcelVersion = 10.0;
	private Window							m_oWindow = null;
	private Range							m_oRange = null;
	private VFExcelMacros					m_ExcelMacros = null;
	/// <summary>
	/// In WaitForRowCompletion mode values collect in m_rowBuffer and are written one full row at a
	/// time, with axes adjusted per row; any other mode writes each cell at once and adjusts axes
	/// per value.
	/// </summary>
	DataTransferModeType					m_dataTransferMode = DataTransferModeType.WaitForRowCompletion;
	readonly int							m_nWindowHashCode;
	readonly int							m_nWindowIndex;
	readonly int							m_nWorksheetHashCode;
	string									m_sTitle="";
	/// <summary>
	/// Number of standard-height rows below the chart that SetZoomAndScrollPosition adds to the
	/// window position's height when fitting the zoom.
	/// </summary>
	int										m_visibleRowsUnderChart = 6;
	/// <summary>
	/// Gridline counts feed SetMajorMinorUnits, which splits the axis span into count + 1 major
	/// intervals.
	/// </summary>
	double									m_nXAxisGridLinesCount = 4.0;
	double									m_nYAxisGridLinesCount = 9.0;
	/// <summary>
	/// Per axis slot (0 = X, 1 = Y1, 2 = Y2): [0] current minimum, [1] current maximum, [2] the
	/// value last used for the axis crossing, all already multiplied by the axis multiplier.
	/// SetAxisPropertiesToString seeds them; the adjust methods only widen them.
	/// </summary>
	double [,]								m_excelAxisLimits;
	/// <summary>
	/// Error-bar ranges indexed by series number, stored by SetSeries on its initial pass and
	/// resized on later passes.
	/// </summary>
	Object[]								m_oErrorBarRange = null;
	/// <summary>
	/// Excel Axis objects using the same slot numbering as m_excelAxisLimits; a Y slot stays null
	/// when that axis has no plots.
	/// </summary>
	object[]								m_oExcelAxis = null;
	VFTableData								m_tableData = null;
	VFPlotData								m_plotData = null;
	/// <summary>
	/// Set by SetZoomAndScrollPosition when a main view is passed in.
	/// </summary>
	VFGraphTableView						m_mainView = null;
	/// <summary>
	/// Two-row object array; row 0 collects the pending row's values by column index. DisplayTable
	/// first uses it for the hidden series seed and then reallocates it to the column count.
	/// </summary>
	Object[,]								m_rowBuffer = null;
	bool									m_bTableGridDrawn = false;
	bool									m_bImagesPlaced = false;
	/// <summary>
	/// Worksheet name with spaces, colons, slashes and apostrophes replaced by underscores, used to
	/// qualify series ranges such as "Data!$A$10:$A$110".
	/// </summary>
	string									m_sSheetName;

	/// <summary>
	/// Parameter names go in column 1 (A) and their values in column 2 (B); SetParameter writes
	/// only the value column.
	/// </summary>
	const int								m_ParameterNameColumnIndex = 1;
	const int								m_ParameterValueColumnIndex = 2;
	const string							m_sColumnStart = "A";

	/// <summary>
	/// Column letter of the last table column, used to close row ranges such as "A10:D10".
	/// </summary>
	string									m_sColumnEnd;
	/// <summary>
	/// Row layout, all 1-based worksheet rows computed by DisplayTable: the text block starts at
	/// m_nFirstRow, parameters follow from m_nParameterRowStart, labels sit on m_nHeaderRowStart
	/// and data begins on the next row, m_nDisplayRowStart.
	/// </summary>
	int										m_nHeaderRowStart;
	int										m_nFirstRow;
	int										m_nParameterRowStart;
	int										m_nDisplayRowStart;
	int										m_nDisplayRowEnd;
	int										m_nFormatRowEnd;
	/// <summary>
	/// One-based table number; it is the first field of the SetAllSeries macro string and part of
	/// the window caption.
	/// </summary>
	int										m_nTableNo;
	string									m_windowCaption;
	/// <summary>
	/// Width in columns of the hidden seed range (X plus every Y plot), read by DisplayChart to
	/// build and clear that range.
	/// </summary>
	int										m_maxHiddenColumns;
	/// <summary>
	/// One-shot flag: set by AddYdY so the AdjustScalesImmediate call inside AddY returns without
	/// touching the axis, since AddYdY then adjusts with the uncertainty included.
	/// </summary>
	bool									m_bSkipSetAxisCrossing;

	/// <summary>
	/// Number of data rows the chart series currently span; SetCellValue compares the written row
	/// against it to decide when to extend the series.
	/// </summary>
	int										m_nCurrentRowsInSeries;
	/// <summary>
	/// Set by FindPlotData to tell AdjustScalesImmediate whether the last found plot belongs to Y1
	/// or Y2.
	/// </summary>
	bool									m_bCurrentPlotY1;
	/// <summary>
	/// Output of CheckRowDone: true when the value just set completed the current row in
	/// WaitForRowCompletion mode.
	/// </summary>
	bool									m_bRowDone = false;
	bool									m_bUseGraph;
	/// <summary>
	/// One flag per column (0 or 1) marking which columns have been set in the row being assembled;
	/// CheckRowDone clears them all when the row completes.
	/// </summary>
	int[]									m_rowDone;
	/// <summary>
	/// Count of entries appended per column; AddEntry writes at m_nDisplayRowStart plus this count,
	/// so each column advances independently.
	/// </summary>
	int[]									m_rowCount;

	string									m_startRange;
	string									m_endRange;

	string									m_sTemp;
	/// <summary>
	/// Static, so one instance is shared by every view; AddYdY overwrites its value and unit before
	/// each use.
	/// </summary>
	static VFValue							m_tmpValue = new VFValue(0.0, UnitType.Number);
	VFColor									m_colour;
	string									m_cellColourise ;
	string									m_startRangeColourise ;
	/// <summary>
	/// One Interior colour per column for the row being assembled, filled by the colour overload of
	/// SetCellValue; DisplayTable starts every entry as Color.Transparent.ToArgb().
	/// </summary>
	int []									m_rgbBuffer;

	/// <summary>
	/// Stays true only while all plots share one X column that lies left of every Y column; it
	/// selects the shared-range path in series setup and limits AdjustXPlot to the first Y1 plot.
	/// </summary>
	bool									m_bSingleXColumn;
	/// <summary>
	/// One X column plus one column per Y1 and Y2 plot; sets the width of the hidden seed range.
	/// </summary>
	int										m_nMaxPlotCount;

	/// <summary>
	/// Reused for several macro argument strings; each builder clears or replaces it before
	/// appending fields with Add.
	/// </summary>
	StringBuilder							m_sbMacroBuffer;

	/// <summary>
	/// The hidden seed range starts at A2 and is two rows tall (header names and one value row).
	/// </summary>
	const String							m_sStartHiddenRangeForSeriesInitializationColumn = "A";
	const int								m_sStartHiddenRangeForSeriesInitializationRow = 2;
	/// <summary>
	/// Caches the directory resolved for each "$Key/" hyperlink prefix so the "Directories" lookup
	/// runs once per key.
	/// </summary>
	Hashtable								m_htRegKeyToPath;
	/// <summary>
	/// Zero-based column indices of Link columns, collected in DisplayTable and passed to the
	/// hyperlink-formatting macro after each row is written.
	/// </summary>
	VFNumberArray1D							m_naHyperlinkColumns;
	bool									m_bPrintPreview;
	/// <summary>
	/// Set by CleanupOnError; exposed so callers can see that automation cleanup was triggered.
	/// </summary>
	bool									m_bCleanupOnErrorFlag;

	// New transfer method
	private void Add(
			ref StringBuilder					sbArray,
			string								newValue)
			{
			// Every value is followed by the separator, so n fields end with a trailing separator;
			// adding "3" then "Gain" gives "3", separator, "Gain", separator.
			sbArray.Append(newValue);
			sbArray.Append(VFGraphTableViewerFactory.m_sStringSeparator);
			}


	//
	// Constructor
	// 

	public VFGraphTableView(int TableNo, VFGraphTableViewer parent) : base("Sheet")
			{
			// The macro helper is built on the factory's Excel application, so all views of one
			// factory drive the same Excel instance.
			m_viewer = parent;
			m_ExcelMacros = new VFExcelMacros(parent.Factory.ExcelApplication);

			m_nTableNo = TableNo + 1; // Start with 1
			m_maxHiddenColumns = 0;
			m_nCurrentRowsInSeries = 0;
			m_bRowDone = false;
			m_mainView = null;
			m_oErrorBarRange = null;
			m_oExcelAxis = new object[4];
			m_excelAxisLimits = new double [4,3];
			m_bSingleXColumn = true;
			m_sbMacroBuffer = new StringBuilder(1000);

			m_htRegKeyToPath =new Hashtable();
			m_naHyperlinkColumns = new VFNumberArray1D("Hyperlink Columns");

			try {

				// use the active sheet
				if (m_viewer.Sheets.Count > TableNo){
					// When the workbook already has more sheets than TableNo, the view takes
					// whichever sheet and window are active at this moment.
					m_oWorksheet = (_Worksheet)m_viewer.Workbook.ActiveSheet;
					m_oWindow = m_viewer.Factory.ExcelApplication.ActiveWindow;
					}
				// otherwise open a new window on a copy of the sheet
				else {
					// Otherwise a new window opens and sheet TableNo (Excel collections are
					// 1-based) is copied after itself; the copy becomes the active sheet and is
					// emptied of values, borders, formats and shapes.
					m_oWindow = m_viewer.Workbook.NewWindow();
					_Worksheet tmpSheet = (_Worksheet)m_viewer.Sheets[TableNo];
					tmpSheet.Copy(Missing.Value, tmpSheet);
					m_oWorksheet = (_Worksheet)m_viewer.Workbook.ActiveSheet;
					m_oWorksheet.Cells.ClearContents();
					m_oWorksheet.Cells.Borders.LineStyle = XlLineStyle.xlLineStyleNone; 
					m_oWorksheet.Cells.Clear();

					// Delete everything
					try
						{
						// Shapes are always deleted at index 1 until none remain, since each
						// deletion shifts the collection; any failure here is ignored.
						while (m_oWorksheet.Shapes.Count > 0)
							m_oWorksheet.Shapes.Item(1).Delete();
						}
					catch(Exception)
						{}
					}

				// The version string such as "16.0" becomes 16.0; on a parse failure the out value
				// becomes 0.
				double.TryParse(m_oWindow.Application.Version, out m_ExcelVersion);

				// Hash codes and the one-based window index are fixed here; readonly fields can
				// only be assigned in the constructor.
				m_nWindowHashCode = m_oWindow.GetHashCode();
				m_nWorksheetHashCode = m_oWorksheet.GetHashCode();
				m_nWindowIndex = TableNo + 1;
				}

			catch (Exception e) {
				// One specific COM error message is passed over silently; every other failure is
				// logged, and construction still completes with the worksheet or window possibly
				// left unset.
				if (e.Message != "Exception from HRESULT: 0x800A03EC") {
					string tmpString = string.Format("Error: {0} Line: {1}", e.Message, e.Source);
					Log.Warning(tmpString);
					Log.Internal(e);
					}
				}
			// Set even after a caught failure, so later calls proceed until a write fails and
			// clears it.
			m_viewer.WorkbookAlive = true;
			}

	//
	// Destructor
	// 

	~VFGraphTableView() {
		}


	//
	// Set parameters
	// 
	public System.Drawing.Rectangle WindowPosition {
		// Chart left, top, width and height; its Width is also a DisplayTable macro field and its
		// Bottom decides how far down TableStartDisplayRow starts the table.
		get { return m_windowPosition; }
		set { m_windowPosition = value; }
		}

	public int MaxRowsIncrement {
		get { return m_MaxRowsIncrement; }
		set { m_MaxRowsIncrement = value; }
		}

	public bool PrintPreview {
		// Passed as the preview argument of every PrintOut call in Print.
		get { return m_bPrintPreview; }
		set { m_bPrintPreview = value; }
		}

	public DataTransferModeType DataTransferMode {
		get { return m_dataTransferMode; }
		set { m_dataTransferMode = value; }
		}

	public string Title {
		get { return m_sTitle; }
		set { m_sTitle = value; }
		}

	public bool CleanupOnErrorFlag {
		get { return m_bCleanupOnErrorFlag; }
		set { m_bCleanupOnErrorFlag = value; }
		}

	private int VisibleRowsUnderChart {
		get { return m_visibleRowsUnderChart; }
		set { m_visibleRowsUnderChart = value; }
		}

	private double XAxisGridLinesCount {
		get { return m_nXAxisGridLinesCount; }
		set { m_nXAxisGridLinesCount = value; }
		}

	private double YAxisGridLinesCount {
		get { return m_nYAxisGridLinesCount; }
		set { m_nYAxisGridLinesCount = value; }
		}


	//
	// Functions
	//

	public bool CleanupOnError(string errorMessage) {
		// Returns false always, so callers can write "return CleanupOnError(...)"; an empty or
		// null message skips the warning.
		m_bCleanupOnErrorFlag = true;
		if (errorMessage != null && errorMessage.Length > 0) Log.Warning(errorMessage);
		m_viewer.Factory.CleanupExcelAutomation(true);
		return false;
		}

	public bool SwitchExcelActive(bool bActive) {

		try {
			// The factory's static flags cache the last mode set, shared by all views, so repeated
			// calls with the same value make no COM round trip.
			if (VFGraphTableViewerFactory.m_bScreenUpdating != bActive) {
				VFGraphTableViewerFactory.m_bScreenUpdating = m_viewer.Factory.ExcelApplication.ScreenUpdating = bActive;
				}
			if (VFGraphTableViewerFactory.m_bCalculating != bActive) {
				VFGraphTableViewerFactory.m_bCalculating = bActive;
				// Screen updating and calculation are switched together: automatic when active,
				// manual while inactive, which SetCellValue uses around series extension.
				if (bActive) {
					m_viewer.Factory.ExcelApplication.Calculation = XlCalculation.xlCalculationAutomatic;
					}
				else {
					m_viewer.Factory.ExcelApplication.Calculation = XlCalculation.xlCalculationManual;
					}
				}
			}
		catch (Exception ea) {
				string tmpString = string.Format("Failed to change Excel's mode");
				Log.Internal(tmpString);
				Log.Internal(ea);
			// Failure is logged internally only and reported through the false return.
			return false;
			}
		return true;
		}


	//
	// Public Functions
	//

	public bool Init(VFTableData table, bool importColumnData) {

		if (table == null) {
			Log.Warning("VFTableData object missing");
			return false;
			}

		// Check that all plot lists of Y are connected to the same X
		//
		if (table.Graph != null) {
			// Every plot in both Y lists is compared with the X column ID of the first Y1 plot; a
			// single mismatch switches to Instantaneous mode, so values are written cell by cell
			// instead of waiting for full rows.
			bool init = true;
			long tmpIDno = -1;
			bool commonXIDno = true;
			foreach (VFPlotData plotData in table.Graph.Y1PlotList) {
				if (init) {
					init = false;
					tmpIDno = plotData.XColumn.ColumnID;
					}
				else {
					if (plotData.XColumn.ColumnID != tmpIDno) commonXIDno = false;
					}
				}
			foreach (VFPlotData plotData in table.Graph.Y2PlotList) {
				if (plotData.XColumn.ColumnID != tmpIDno) commonXIDno = false;
				}

			if (commonXIDno == false) {
				DataTransferMode = DataTransferModeType.Instantaneous;
				}
			}

		// DisplayTable must run before DisplayChart because it computes the row layout and the
		// hidden seed range the chart reads; a table failure skips the chart and returns false.
		m_tableData = table;
		m_bUseGraph = m_tableData.UseGraph;

		// Display table
		//
		if (DisplayTable(importColumnData)) {
			// Display chart
            if (m_bUseGraph) {
                if (!DisplayChart())
                {
                    return false;
                }
            }
			}
		else
			return false;
		return true;
		}

	public bool Close() {

		m_oRange = null;
		// Releases the COM references held by this view (axes, chart, chart object, worksheet,
		// window); objects that are not COM are just dropped.
		for (int a = 0; a < m_oExcelAxis.Length; a++) {
			if (m_oExcelAxis[a] != null) {
				if (Marshal.IsComObject(m_oExcelAxis[a])) Marshal.ReleaseComObject(m_oExcelAxis[a]); // the Excel stand-in is not COM
				m_oExcelAxis[a] = null;
				}
			}

		if (m_oChart != null) {
			if (Marshal.IsComObject(m_oChart)) Marshal.ReleaseComObject(m_oChart); // the Excel stand-in is not COM
			m_oChart = null;
			}

		if (m_oChartObject != null) {
			if (Marshal.IsComObject(m_oChartObject)) Marshal.ReleaseComObject(m_oChartObject); // the Excel stand-in is not COM
			m_oChartObject = null;
			}

		if (m_oWorksheet != null) {
			if (Marshal.IsComObject(m_oWorksheet)) Marshal.ReleaseComObject(m_oWorksheet); // the Excel stand-in is not COM
			m_oWorksheet = null;
			}

		if (m_oWindow != null) {
			if (Marshal.IsComObject(m_oWindow)) Marshal.ReleaseComObject(m_oWindow); // the Excel stand-in is not COM
			m_oWindow = null;
			}

		return true;
		}

	public bool Print(bool printGraph, bool printTable) {

        if (m_viewer == null || m_oWorksheet == null) {
			Log.Warning("Failed to print. Viewer or Worksheet is missing.");
			return false;
			}

        #region Images
        // Images are placed here only if DisplayTable has not already placed them; m_bImagesPlaced
        // keeps them from being added twice.
        if (m_tableData.ImageFilePaths.Count != 0 && !m_bImagesPlaced)
        {
            float addedHeight = 0;
            foreach (string filepath in m_tableData.ImageFilePaths)
            {
                // Pixel sizes are converted to points with 72 / dpi: a 300 x 150 px image at 96
                // dpi becomes 225 x 112.5 pt.
                Bitmap img = new Bitmap(filepath);
				float dpix = 72;
				// Graphics.FromImage cannot be created on indexed pixel formats, so those keep the
				// 72 dpi default, one pixel per point.
				if (!img.PixelFormat.ToString().Contains("Indexed"))
				{
					using (Graphics graphics = Graphics.FromImage(img))
					{
						dpix = graphics.DpiX;
					}
				}

				// Pictures are embedded rather than linked, stacked from 27 pt down at the left
				// edge with 10 pt between them.
				m_oWorksheet.Shapes.AddPicture(filepath,
                    Microsoft.Office.Core.MsoTriState.msoFalse,
                    Microsoft.Office.Core.MsoTriState.msoTrue,
                    0, 27 + addedHeight, img.Width * 72 / dpix , img.Height * 72 / dpix );

                addedHeight += img.Height * 72 / dpix + 10;
            }
            m_bImagesPlaced = true;
        }
        #endregion

		// Print
		//
		try {
			// Borders are drawn once, only for a live (non-offline) table about to be printed.
			if (printTable && !m_viewer.OfflineMode && !m_bTableGridDrawn) {
				DrawGridForTable();
				}

			// Non-short-circuit & still gives a plain AND; with both flags the whole sheet is
			// printed after its window and sheet are brought forward.
			if (printGraph & printTable) {
				m_oWindow.Activate();
				m_oWorksheet.Activate();
				m_oWorksheet.PrintOut(
					Missing.Value, Missing.Value, 1, PrintPreview , 
					Missing.Value, false, false, "");
				}
			else if (printGraph) {
				m_oChart.PrintOut(
					Missing.Value, Missing.Value, 1, PrintPreview,
					Missing.Value, false, false, "");
				}
			else if (printTable) {
				string tmpRange1 = "A" + m_nFirstRow.ToString();
				// Offline tables end at the imported row end; live ones use whichever is larger,
				// the reserved end or start plus the longest column count, e.g. start 10, 250
				// entries, reserved end 110 gives row 260.
				int tmpRowEnd = m_viewer.OfflineMode ? m_nDisplayRowEnd : Math.Max(m_nDisplayRowEnd, m_nDisplayRowStart + GetMaximumOfRowCount());
				string tmpRange2 = m_sColumnEnd + tmpRowEnd.ToString();
				Range tmpRange = m_oWorksheet.get_Range(tmpRange1, tmpRange2);
				tmpRange.Select();

				tmpRange.PrintOut(
					Missing.Value, Missing.Value, 1, PrintPreview,
					Missing.Value, false, false, "");
				}
			else {
				// Asking to print neither graph nor table is reported as failure.
				return false;
				}
			}
		catch (Exception p) {
			string tmpString = string.Format("Error: {0} Line: {1}", p.Message, p.Source);
			Log.Warning(tmpString);
			Log.Internal(p);
			return false;
			}
		return true;
		}

	private int GetYPlotListCount(AxisTypeE axisType) {
		
		// A list counts as empty when its axis is null, even if plots are listed, so callers skip
		// that axis entirely.
		if (axisType == AxisTypeE.Y1Axis) {
			if (m_tableData.Graph.Y1Axis == null)
				return 0;
			return m_tableData.Graph.Y1PlotList.Count;
			}
		else if (axisType == AxisTypeE.Y2Axis) {
			if (m_tableData.Graph.Y2Axis == null)
				return 0;
			return m_tableData.Graph.Y2PlotList.Count;
			}
		else {
			return 0;
			}
		}

	private bool WorkbookLiving() {

		// With no viewer a warning is logged but true is returned, so the write goes ahead.
		if (m_viewer == null) {
			Log.Warning("Viewer is missing");
			return true;
			}
		return m_viewer.WorkbookAlive;
		}

	public bool AddEntry(long columnID, string entry) {

		if (!WorkbookLiving()) return false;
		// addEntry = true makes SetCellValue take the row from the column's own counter, so the 0
		// row index is ignored.
		return SetCellValue(true, columnID, 0, null, entry);
		}

	public bool AddEntry(long columnID, string entry, int Red, int Green, int Blue) {

		if (!WorkbookLiving()) return false;
		return SetCellValue(true, columnID, 0, null, entry, Red, Green, Blue);
		}

	public bool AddEntry(long columnID, VFValue entry) {

		if (!WorkbookLiving()) return false;
		return SetCellValue(true, columnID, 0, entry, null);
		}

	public bool SetEntry(long columnID, int rowNumber, string entry) {

		if (!WorkbookLiving()) return false;
		// The row number is relative to the first data row; 0 writes m_nDisplayRowStart.
		return SetCellValue(false, columnID, rowNumber, null, entry);
		}

	public bool SetEntry(long columnID, int rowNumber, VFValue entry) {

		if (!WorkbookLiving()) return false;
		return SetCellValue(false, columnID, rowNumber, entry, null);
		}

	public bool SetX(VFValue x) {

		if (!WorkbookLiving()) return false;

		VFPlotData tmpPlotData = null;
		// X values go to the X column of the first Y1 plot, or of the first Y2 plot when Y1 has
		// none.
		if (GetYPlotListCount(AxisTypeE.Y1Axis) > 0) {
			tmpPlotData = (VFPlotData)m_tableData.Graph.Y1PlotList[0];
			}
		else if (GetYPlotListCount(AxisTypeE.Y2Axis) > 0) {
			tmpPlotData = (VFPlotData)m_tableData.Graph.Y2PlotList[0];
			}
		else {
			Log.Warning("SetX:No valid plotlist found");
			return false;
			}

		if (!SetCellValue(true, tmpPlotData.XColumn.ColumnID, 0, x, null)) {
			Log.Warning("SetX:SetCellValue failed");
			return false;
			}

		// In WaitForRowCompletion mode axis growth waits for the full row
		// (AdjustPlotsCrossingBoundaries) instead of adjusting per value.
		if (DataTransferMode != DataTransferModeType.WaitForRowCompletion) {
			if(!AdjustScalesImmediate(x.Value, 0, true)) {
				Log.Warning("SetX: AdjustScalesImmediate failed");
				return false;
				}
			}
		return true;
		}

	public bool AddY(long plotID, VFValue y) {

		if (!WorkbookLiving()) return false;

		// trying to find the last column and its parameters that correspond to y
		if (!FindPlotData(plotID)) {
			Log.Warning("AddY:FindPlotData failed");
			return false;
			}
		long tmpIDno1 = m_plotData.YColumn.ColumnID;

		if (!SetCellValue(true, tmpIDno1, 0, y, null)) {
			Log.Warning("AddY:SetCellValue failed");
			return false;
			}
		if (DataTransferMode != DataTransferModeType.WaitForRowCompletion) {
			if (!AdjustScalesImmediate(y.Value, 0, false)) {
				Log.Warning("AddY:AdjustScalesImmediate failed");
				return false;
				}
			}
		return true;
		}

	public bool AddYdY(long plotID, VFUncertainValue y) {
		if (!WorkbookLiving()) return false;

		// The flag makes the adjustment inside AddY a no-op; the uncertainty-aware adjustment
		// below replaces it.
		m_bSkipSetAxisCrossing = true;
		m_tmpValue.Value = y.Value;
		m_tmpValue.Unit = y.Unit;
		if (!AddY(plotID, m_tmpValue)) return false;

		// Relies on AddY having just set m_plotData for this plotID.
		long tmpIDno2 = m_plotData.UncertaintyColumn.ColumnID;
		m_tmpValue.Value = y.Uncertainty;
		m_tmpValue.Unit = y.Unit;

		if (!SetCellValue(true, tmpIDno2, 0, m_tmpValue, null)) {
			Log.Warning("AddYdY:SetCellValue failed");
			return false;
			}
		if (DataTransferMode != DataTransferModeType.WaitForRowCompletion) {
			// The axis is widened to cover value plus and minus uncertainty, scaled by the axis
			// multiplier.
			if(!AdjustScalesImmediate(y.Value, y.Uncertainty, false)) {
				Log.Warning("AddYdY:AdjustScalesImmediate failed");
				return false;
				}
			}
		return true;
		}

	public bool AddXY(long plotID, VFValue x, VFValue y) {
		if (!WorkbookLiving()) return false;

		if (!FindPlotData(plotID)) {
			Log.Warning("AddXY:FindPlotData failed");
			return false;
			}
		// X and Y are both appended to the plot's own columns, so this suits plots that do not
		// share one X column.
		long tmpIDno1 = m_plotData.XColumn.ColumnID;
		if (!SetCellValue(true, tmpIDno1, 0, x, null)) {
			Log.Warning("AddXY:SetCellValue failed");
			return false;
			}
		tmpIDno1 = m_plotData.YColumn.ColumnID;
		if (!SetCellValue(true, tmpIDno1, 0, y, null)) {
			Log.Warning("AddXY:SetCellValue failed");
			return false;
			}

		if (DataTransferMode != DataTransferModeType.WaitForRowCompletion) {
			if(!AdjustScalesImmediate(x.Value, 0, true)) {
				Log.Warning("AddXY:AdjustScalesImmediate failed");
				return false;
				}
			if (!AdjustScalesImmediate(y.Value, 0, false)) {
				Log.Warning("AddXY:AdjustScalesImmediate failed");
				return false;
				}
			}
		return true;
		}

	public bool AddXYdY(long plotID, VFValue x, VFUncertainValue y) {
		if (!WorkbookLiving()) return false;

		if (!FindPlotData(plotID)) {
			Log.Warning("AddXYdY:FindPlotData failed");
			return false;
			}

		// *** Value, May need unit conversioning
		long tmpIDno = m_plotData.XColumn.ColumnID;   
		if (!SetCellValue(true, tmpIDno, 0, x, null)) {
			Log.Warning("AddXYdY:SetCellValue failed");
			return false;
			}

		if (DataTransferMode != DataTransferModeType.WaitForRowCompletion) {
			if(!AdjustScalesImmediate(x.Value, 0, true)) {
				Log.Warning("AddXYdY:AdjustScalesImmediate failed");
				return false;
				}
			}

		// AddYdY repeats the plot lookup and writes both the Y value and its uncertainty.
		return AddYdY(plotID, y);
		}

	public bool SetParameter(string parameterName, string parameterValue) {
		if (!WorkbookLiving()) return false;

		int skipped = 0;
		// skipped counts <Header> and <Footer> entries, which DisplayTable does not place as rows,
		// so n - skipped is the parameter's sheet row offset.
		for (int n = 0; n < m_tableData.ParameterNameList.Count; n++) {
			string tmpString1 = m_tableData.ParameterNameList[n].ToString();
			if (tmpString1 == "<Header>" || tmpString1 == "<Footer>") {
				skipped++;
				continue;
				}
			// Prefix match: the first listed name that begins with parameterName is updated, and
			// false means none matched.
			if (tmpString1.StartsWith(parameterName)) {
				tmpString1 = string.Format("{0}", parameterValue);
				m_oWorksheet.Cells[m_nParameterRowStart + n - skipped, m_ParameterValueColumnIndex] = tmpString1;

				return true;
				}
			}
		return false;
		}

	//
	// Private Functions
	//

	private bool FindPlotData(long plotID) {

		// trying to find the last column and its parameters that correspond to y
		m_plotData = null;
		// Y1 is searched first; a plotID present in both lists resolves to the Y1 plot.
		int n = 0;
		for (; n < GetYPlotListCount(AxisTypeE.Y1Axis); n++) {
			if (plotID == ((VFPlotData)m_tableData.Graph.Y1PlotList[n]).PlotID) {
				m_plotData = (VFPlotData)m_tableData.Graph.Y1PlotList[n];
				m_bCurrentPlotY1 = true;
				break;
				}
			}
		if (m_plotData == null) {
			for (n = 0; n < m_tableData.Graph.Y2PlotList.Count; n++) {
				if (plotID == ((VFPlotData)m_tableData.Graph.Y2PlotList[n]).PlotID) break;
				}
			if (n >= m_tableData.Graph.Y2PlotList.Count) {
				Log.Warning(string.Format("AddY: column of plotID: {0} not found", plotID));
				return false;
				}
			m_plotData = (VFPlotData)m_tableData.Graph.Y2PlotList[n];
			m_bCurrentPlotY1 = false;
			}
		return true;
		}

	private bool DisplayTable(bool importColumnData) {
            try
            {
                // An empty column list aborts through CleanupOnError before anything is written.
                if (m_tableData.ColumnList.Count <= 0)
                    return CleanupOnError("DisplayTable: No columns defined");

                // Forces English culture so the numbers formatted with ToString below do not
                // depend on the user's regional settings.
                VFCulture.SetCultureEnglishOnCurrentThread();

                VFColumnData tmpColumn = (VFColumnData)m_tableData.ColumnList[0];
                int n = 0;
                // Importing existing column data puts the viewer into offline mode, which changes
                // row bounds in printing, gridding, series setup and axis scaling.
                m_viewer.OfflineMode = importColumnData;
                if (importColumnData)
                {
                    // Offline, n is the longest column's entry count, e.g. columns of 40, 55 and
                    // 12 entries give 55.
                    for (int tmpRowCount = 0; tmpRowCount < m_tableData.ColumnList.Count; tmpRowCount++)
                    {
                        tmpColumn = (VFColumnData)m_tableData.ColumnList[tmpRowCount];
                        if (tmpColumn.EntryList.Count > n)
                            n = tmpColumn.EntryList.Count;
                    }
                    m_nCurrentRowsInSeries = n;
                }
                else
                {
                    // Live, n is only the reserved space, and no rows count as in the series yet.
                    n = MaxRowsIncrement; // First extra space for coming updates
                    m_nCurrentRowsInSeries = 0;
                }
                int m;
                // l is the row count the macro sets up: imported rows plus the label row, or just
                // the label row when live.
                int l = importColumnData ? n + 1 : 1;
                string tmpStr;
                m_rowDone = new int[m_tableData.ColumnList.Count];
                m_rowCount = new int[m_tableData.ColumnList.Count];

                // Characters such as ':' and '/' are replaced because sheet names cannot contain
                // them, and apostrophes would break the quoted range references built later.
                m_sSheetName = m_tableData.Name.Replace(' ', '_');
                m_sSheetName = m_sSheetName.Replace(':', '_');
                m_sSheetName = m_sSheetName.Replace('/', '_');
                m_sSheetName = m_sSheetName.Replace('\'', '_');
                m_oWorksheet.Name = m_sSheetName;
                Log.Internal("DisplayTable: worksheet name \"" + m_sSheetName + "\".");

                // Caption is "<caption>:<table number>", e.g. "Results:2".
                m_windowCaption = string.Format("{0}:{1}", m_tableData.Caption, m_nTableNo);
                m_viewer.Factory.ExcelApplication.ActiveWindow.Caption = m_windowCaption;

                Title = m_tableData.Title;
                // A non-positive first row aborts; TableStartDisplayRow returns at least 3 as
                // written, so this guards only that contract.
                m_nFirstRow = TableStartDisplayRow();
                if (m_nFirstRow <= 0)
                    return CleanupOnError("DisplayTable: starting row for data not found");

                StringBuilder sbMeta = new StringBuilder(1000);
                string head = "";
                if (m_tableData.ParameterHashTable["<Header>"] != null)
                    head = (string)m_tableData.ParameterHashTable["<Header>"];
                // A missing or empty <Header> falls back to the table name; the <Footer> text, if
                // any, is appended after two spaces.
                if (!(head?.Length > 0))
                    head = m_tableData.Name;
                string headCaliSetInfo = (string)m_tableData.ParameterHashTable["<Footer>"];
                if (head != null)
                {
                    head += "  ";
                    head += headCaliSetInfo;
                }
                Add(ref sbMeta, head);
                Add(ref sbMeta, m_nFirstRow.ToString());

                #region Images
                if (m_tableData.ImageFilePaths.Count != 0)
                {
                    float defaultHeight = (float)m_oWorksheet.StandardHeight;
                    // Images go below everything already on the sheet: (first row + parameter
                    // count + n) standard rows plus existing shape heights, e.g. 15 pt rows, first
                    // row 3, 2 parameters, n 100 gives 1575 pt before shapes.
                    float usedHeight = (m_nFirstRow + m_tableData.ParameterNameList.Count + n) * defaultHeight;
                    for (int i = 1; i <= m_oWorksheet.Shapes.Count; i++)
                        usedHeight += m_oWorksheet.Shapes.Item(i).Height;
                    foreach (string filepath in m_tableData.ImageFilePaths)
                    {
                        Bitmap img = new Bitmap(filepath);
                        float dpix = 72;
                        if (!img.PixelFormat.ToString().Contains("Indexed"))
                        {
                            try
                            {
                                using (Graphics graphics = Graphics.FromImage(img))
                                {
                                    dpix = graphics.DpiX;
                                }
                            }
                            catch (Exception e)
                            {
                                // A failure reading the DPI is logged and the picture is still
                                // added with the 72 dpi default.
                                Log.Warning("Could not add image to result!", e);
                            }
                        }
                        m_oWorksheet.Shapes.AddPicture(filepath,
                            Microsoft.Office.Core.MsoTriState.msoFalse,
                            Microsoft.Office.Core.MsoTriState.msoTrue,
                            0, 27 + usedHeight, img.Width * 72 / dpix , img.Height * 72 / dpix );

                        usedHeight += img.Height * 72 / dpix + 10;
                    }
                    m_bImagesPlaced = true;
                }
                #endregion

                m = 0;
                // Title, subtitle and a blank separator go into the text block only without a
                // graph; with a graph they appear on the chart.
                if (!m_bUseGraph)
                {
                    if (m_tableData.Title != null && m_tableData.Title.Length > 0)
                    {
                        Add(ref sbMeta, m_tableData.Title);
                        m++;
                    }
                    if (m_tableData.SubTitle != null && m_tableData.SubTitle.Length > 0)
                    {
                        Add(ref sbMeta, m_tableData.SubTitle);
                        m++;
                    }
                    // sbMeta already holds the heading and the first-row number here, so the blank
                    // entry is added whenever there is no graph.
                    if (sbMeta.Length > 0)
                    {
                        Add(ref sbMeta, "");
                        m++;
                    }
                }
                // m counts the text rows so far; parameters start right after them.
                m_nParameterRowStart = m_nFirstRow + m;
                if (m_tableData.ParameterNameList.Count > 0)
                {
                    foreach (string name in m_tableData.ParameterNameList)
                    {
                        if (name == "<Header>" || name == "<Footer>")
                            continue;

                        head = (string)m_tableData.ParameterHashTable[name];
                        // Each parameter is sent as "name~value" for the macro to split into the
                        // name and value columns.
                        Add(ref sbMeta, name + "~" + head);
                        m++;
                    }
                }

                // One empty row separates the text block from the label row; e.g. first row 3,
                // title, subtitle, blank and 2 parameters give m = 5, labels on row 9, data from
                // row 10.
                m_nHeaderRowStart = m_nFirstRow + m + 1;
                m_nDisplayRowStart = m_nHeaderRowStart + 1;
                if (m_bUseGraph)
                {
                    // For 2 Y1 plots and 1 Y2 plot the seed is 4 columns wide.
                    m_nMaxPlotCount = 1 + GetYPlotListCount(AxisTypeE.Y1Axis) + GetYPlotListCount(AxisTypeE.Y2Axis);
                    // data range
                    if (m_rowBuffer != null)
                    {
                        m_rowBuffer = null;
                    }
                    m_rowBuffer = new object[2, m_nMaxPlotCount];
                    m = 0;

                    // Row 1 holds "xcol" and "ser1".."serN" as names, row 2 a placeholder value
                    // each; DisplayChart passes this range to AddScatterLinesChart and clears it
                    // afterwards.
                    m_rowBuffer[0, 0] = string.Format("xcol");
                    m_rowBuffer[1, 0] = 0.123;

                    m = 1;
                    for (; m < m_nMaxPlotCount; m++)
                    {
                        m_rowBuffer[0, m] = string.Format("ser{0}", m);
                        m_rowBuffer[1, m] = 0.123;
                    }

                    string hiddenStartRange = string.Format("{0}{1}", m_sStartHiddenRangeForSeriesInitializationColumn, m_sStartHiddenRangeForSeriesInitializationRow);
                    // The seed range runs from A2 to the last seed column on row 3, e.g. A2:D3 for
                    // 4 columns.
                    m_endRange = string.Format("{0}{1}", GetColumnString("A", m_nMaxPlotCount - 1), (m_sStartHiddenRangeForSeriesInitializationRow + 1));
                    m_oWorksheet.get_Range(hiddenStartRange, m_endRange).Value2 = m_rowBuffer;

                    // m now equals m_nMaxPlotCount after the loop, giving the seed width
                    // DisplayChart reads.
                    m_maxHiddenColumns = m;
                }
                if (m_rowBuffer != null)
                {
                    // free;
                    m_rowBuffer = null;
                }
                // Reallocated to the table's column count for row buffering; row 0 holds the
                // pending row.
                m_rowBuffer = new object[2, m_tableData.ColumnList.Count];

                // Make room for color
                m_rgbBuffer = new int[m_tableData.ColumnList.Count];
                // Every column starts transparent, so only columns given a colour by the colour
                // overload of SetCellValue change.
                for (int i = 0; i < m_rgbBuffer.Length; i++)
                    m_rgbBuffer[i] = Color.Transparent.ToArgb();

                // now we have received the header information and can set all variables based on it
                m_sColumnEnd = GetColumnString("A", m_tableData.ColumnList.Count - 1);

                // transfer columns
                StringBuilder sbFormat = new StringBuilder(1000);
                StringBuilder sbData = new StringBuilder(10000);
                // Per column, sbData gets the entry count + 1, the label and then each entry;
                // sbFormat gets the number format and the width.
                for (m = 0; m < m_tableData.ColumnList.Count; m++)
                {
                    tmpColumn = (VFColumnData)m_tableData.ColumnList[m];
                    if (tmpColumn.EntryType == ColumnEntryType.Link)
                    {
                        m_naHyperlinkColumns.Add(m);
                    }

                    // The count includes the label row, so a column with 5 entries sends "6".
                    int i = tmpColumn.EntryList.Count + 1;
                    Add(ref sbData, i.ToString());
                    Add(ref sbData, tmpColumn.Label);

                    // Peek at the format
                    Add(ref sbFormat, GetColumnNumberFormat(tmpColumn));
                    Add(ref sbFormat, GetColumnWidth(tmpColumn).ToString());

                    for (i = 0; i < tmpColumn.EntryList.Count; i++)
                    {
                        // Special markers (not applicable, invalid, empty) are sent as their
                        // VFValue text; other numbers are scaled, e.g. 0.25 with multiplier 1000
                        // is sent as 250.
                        if (tmpColumn.EntryType == ColumnEntryType.Number)
                        {
                            VFValue tempValue = new VFValue((double)tmpColumn.EntryList[i], UnitType.Number);
                            if (tempValue.Value.Equals(VFNumber.NotApplicable) ||
                                tempValue.Value.Equals(VFNumber.Invalid) ||
                                tempValue.Value.Equals(VFNumber.EmptyString))
                                sbData.Append(tempValue.ToString());
                            else
                                sbData.Append(((double)tmpColumn.EntryList[i] * tmpColumn.Multiplier).ToString());
                        }
                        else if (tmpColumn.EntryType == ColumnEntryType.String)
                        {
                            sbData.Append(tmpColumn.EntryList[i]);
                        }
                        else if (tmpColumn.EntryType == ColumnEntryType.Link)
                        {
                            // Link entries are expanded through FormatHyperlink before transfer,
                            // so "$Key/..." prefixes become directory paths.
                            sbData.Append(FormatHyperlink((string)tmpColumn.EntryList[i]));
                        }
                        else
                        {
                            return CleanupOnError("Invalid ColumnEntryType");
                        }

                        sbData.Append(VFGraphTableViewerFactory.m_sStringSeparator);
                    }
                }
                tmpStr = sbData.ToString();
                string colFormat = sbFormat.ToString();

                // Build the macro parameters and append the meta data
                m_sbMacroBuffer.Remove(0, m_sbMacroBuffer.Length);
                // The initial macro receives, in order: label row, "1", rows to set up, column
                // count, graph flag, window width and import flag, followed by the text block
                // built in sbMeta.
                Add(ref m_sbMacroBuffer, m_nHeaderRowStart.ToString());
                Add(ref m_sbMacroBuffer, "1"); // "xcol" is header start
                Add(ref m_sbMacroBuffer, l.ToString());
                Add(ref m_sbMacroBuffer, m_tableData.ColumnList.Count.ToString());
                Add(ref m_sbMacroBuffer, m_bUseGraph.ToString());
                Add(ref m_sbMacroBuffer, WindowPosition.Width.ToString());
                Add(ref m_sbMacroBuffer, importColumnData.ToString());
                m_sbMacroBuffer.Append(sbMeta);
                tmpStr = m_sbMacroBuffer.ToString();

                m_ExcelMacros.writeDataInitial(tmpStr, sbData.ToString(), colFormat);
                // Colours are laid out row-major: cell (row r, column m) is at m + r *
                // columnCount, e.g. 3 columns, row 2, column 1 is index 7; a short list ends the
                // column loop for that row.
                if (importColumnData && m_tableData.ColourList.Count > 0)
                {
                    for (int j = 0; j < n; ++j)
                    {
                        for (m = 0; m < m_tableData.ColumnList.Count; ++m)
                        {
                            int index = m + m_rowCount[m] * m_tableData.ColumnList.Count;
                            if (index >= m_tableData.ColourList.Count)
                            {
                                break;
                            }
                            m_colour = (VFColor)m_tableData.ColourList[index];
                            // Set Cell Color CellRef = Color
                            int i = m_nDisplayRowStart + m_rowCount[m];
                            ++m_rowCount[m];
                            // The counter advances even for transparent cells so later colours
                            // stay aligned with their rows.
                            if (m_colour.Value == Color.Transparent)
                                continue;
                            m_cellColourise = string.Format("{0}{1}", GetColumnString("A", m), i);

                            m_sbMacroBuffer.Remove(0, m_sbMacroBuffer.Length);
                            Add(ref m_sbMacroBuffer, RGB(m_colour.Value.R, m_colour.Value.G, m_colour.Value.B).ToString());
                            Add(ref m_sbMacroBuffer, m_cellColourise);
                            tmpStr = m_sbMacroBuffer.ToString();

                            try
                            {
                                // A failed colour macro marks the workbook as gone, which makes
                                // later public data calls return false.
                                m_ExcelMacros.ColouriseCell(tmpStr);
                            }
                            catch
                            {
                                m_viewer.WorkbookAlive = false;
                                return false;
                            }
                        }
                    }
                }
                // Marks the end of the imported or reserved block; Print reads it to bound the
                // table range.
                m_nDisplayRowEnd = m_nDisplayRowStart + n;
            }
            catch (Exception objException)
            {
                Log.Warning("", objException);
                CleanupOnError(null);
                return false;
                }
		return true;
		}

	private string FormatHyperlink(string sLink) {
		// Empty links and links without a '$' prefix are returned unchanged.
		if (sLink.Length <= 0)
			return sLink;
		if (sLink[0] == '$') {
			string tmp;
			int nSlash = sLink.IndexOf("/");
			if (nSlash <= 0)
				return sLink;
			// "$Results/run1.txt" gives key "Results"; a link whose slash is missing or first in
			// the string returns unchanged.
			string sKey = sLink.Substring(1, nSlash - 1);
			if (m_htRegKeyToPath.ContainsKey(sKey)) {
				tmp = (string)m_htRegKeyToPath[sKey];
				}
			else {
				VFString vfs = new VFString(sKey, sKey);
				// A failed load is logged, and whatever value the loaded object holds is still
				// cached and used.
				if (!vfs.Load("Directories")) {
					Log.Warning("Path for additional result files is missing!");
					}
				m_htRegKeyToPath.Add(vfs.Name, vfs.Value);
				tmp = vfs.Value;
				}
			// The tail is taken from the slash itself, so the result is "<directory>/run1.txt".
			tmp += sLink.Substring(nSlash, sLink.Length - nSlash);
			return tmp;
			}
		else
			return sLink;
		}

	private string GetColumnNumberFormat(VFColumnData ColumnData) {
		string format = "";
		// Number columns with dB units get the empty format, as do string columns.
		if (ColumnData.EntryType == ColumnEntryType.Number &&
			ColumnData.Unit != UnitType.dBunits) {
			// Precision 3 pads "0." to length 5, giving "0.000"; precision 0 gives "0".
			if (ColumnData.DisplayedPrecision != 0) {
				format = "0.";
				format = format.PadRight(ColumnData.DisplayedPrecision + 2,'0');
				}
			else {
				format = "0";
				}
			}
		else if (ColumnData.EntryType == ColumnEntryType.String) {
			format = "";
			}
		else if (ColumnData.EntryType == ColumnEntryType.Link) {
			format = "$";
			}
		// A format that is only "0" followed by the factory's decimal separator is reduced to "0".
		if (format == "0"+VFGraphTableViewerFactory.DecimalSeparator)
			format = "0";
		return format;
		}

	private int GetColumnWidth(VFColumnData ColumnData) {
		// Widths are in characters: a positive limit is used as is, -1 means fit the label, and
		// anything else keeps 7.
		int width = 7;
		if (ColumnData.DisplayedCharactersLimit > 0) {
			width = ColumnData.DisplayedCharactersLimit;
			}
		else if (ColumnData.DisplayedCharactersLimit == -1) {
			// Fitting uses the longest space-separated word of the label, at least 7: "Frequency
			// response magnitude" gives 9.
			int defaultWidth = 7;
			string sTmp = ColumnData.Label;
			int left = 0;
			int right = 0;
			bool lastOne = false;
			// Each pass measures one word between spaces; lastOne stops after the final word or
			// after a trailing space.
			while (!lastOne) {
				right = sTmp.IndexOf(' ', left);
				if (right == -1) {
					right = sTmp.Length;
					lastOne = true;
					}
				int diff = right - left;
				if (diff > defaultWidth) {
					defaultWidth = diff;
					}
				left = right + 1;
				if (!lastOne && left >= sTmp.Length) {
					lastOne = true;
					}
				}
			width = defaultWidth;
			}
		return width;
		}

	private bool FormatAllColumns(int RowStart, int MaxNumberRow, bool SetWidth) {

        // Live tables always format only the reserved MaxRowsIncrement rows, whatever count was
        // passed.
        if (!m_viewer.OfflineMode)
                MaxNumberRow = MaxRowsIncrement; // Reserve extra space for coming updates

		// Only row 0 of these two-row arrays is filled, one entry per column.
		string[,] NumberFormat = new string[2, m_tableData.ColumnList.Count];
		int[,] ColumnWidth = new int[2, m_tableData.ColumnList.Count];

		int n = -1;
		foreach (VFColumnData ColumnData in m_tableData.ColumnList) {
			n++;
			NumberFormat[0, n] = GetColumnNumberFormat(ColumnData);
			// Set width
			if (SetWidth) {
				ColumnWidth[0, n] = GetColumnWidth(ColumnData);
				}
			}
		// Format entry positions
		try {
			m_startRange = string.Format("{0}{1}", m_sColumnStart, RowStart);
			if (SetWidth) {
				// Number formats apply to whole columns ("A:A", "B:B", ...).
				for (n = 0; n < m_tableData.ColumnList.Count; n++) {
					string tmpString1 = string.Format("{0}:{0}", GetColumnString(m_sColumnStart, n));
					m_oRange = m_oWorksheet.get_Range(tmpString1, System.Reflection.Missing.Value);
					// Format number representation
					m_oRange.NumberFormat = NumberFormat[0, n];
					}
				m_endRange = string.Format("{0}{1}", GetColumnString(m_sColumnStart, m_tableData.ColumnList.Count - 1), RowStart);
				// Row 0 of ColumnWidth holds one width per column and is assigned across the row
				// range from column A to the last column.
				m_oWorksheet.get_Range(m_startRange, m_endRange).ColumnWidth = ColumnWidth;
				}
			// m_nFormatRowEnd records the row just past the formatted block, e.g. start 10 with
			// 100 rows gives 110.
			m_endRange = string.Format("{0}{1}", GetColumnString(m_sColumnStart, m_tableData.ColumnList.Count - 1), (RowStart + MaxNumberRow - 1));
			m_nFormatRowEnd = RowStart + MaxNumberRow;
			}
		catch (Exception e) {
			string tmpString = string.Format("Error: {0} Line: {1}", e.Message, e.Source);
			Log.Warning(tmpString);
			Log.Internal(e);
			return false;
			}
		return true;
		}

	private int GetMaximumOfRowCount() {
		// Returns the longest column's appended count; 0 when nothing has been added.
		int tmpEntryMax = 0;

		for (int i = m_rowCount.GetLength(0) - 1; i >= 0; i--) {
			if (m_rowCount[i] > tmpEntryMax) {
				tmpEntryMax = m_rowCount[i];
				}
			}
		return tmpEntryMax;
		}

	public bool DrawGridForTable() {
		int tmpEntryMaximum = 0;

		// Offline tables use the imported row count; live ones the longest appended column.
		if (m_viewer.OfflineMode)
			tmpEntryMaximum = m_nCurrentRowsInSeries;
		else
			tmpEntryMaximum = GetMaximumOfRowCount();

		// Header row 9, 5 rows of data and 4 columns outline A9:D14 with vertical lines between
		// columns.
		string tmpRange1 = string.Format("{0}{1}", m_sColumnStart, m_nHeaderRowStart);
		string tmpRange2 = string.Format("{0}{1}", GetColumnString(m_sColumnStart, m_tableData.ColumnList.Count - 1), m_nHeaderRowStart + tmpEntryMaximum);
		try {
			Range eRange = m_oWorksheet.get_Range(tmpRange1, tmpRange2);
			XlBordersIndex[] indecesArray = {
				XlBordersIndex.xlEdgeTop, XlBordersIndex.xlEdgeLeft, XlBordersIndex.xlEdgeBottom,
				XlBordersIndex.xlEdgeRight, XlBordersIndex.xlInsideVertical
				};
			foreach (XlBordersIndex xlIndex in indecesArray) {
				Border oBorder = eRange.Borders.get_Item(xlIndex);
				oBorder.LineStyle = XlLineStyle.xlContinuous;
				oBorder.Weight = XlBorderWeight.xlThin;
				}

			// A second pass adds a line under the label row only.
			tmpRange2 = string.Format("{0}{1}", GetColumnString(m_sColumnStart, m_tableData.ColumnList.Count - 1), m_nHeaderRowStart);
			eRange = m_oWorksheet.get_Range(tmpRange1, tmpRange2);
			Border oBorderEnd = eRange.Borders.get_Item(XlBordersIndex.xlEdgeBottom);
			oBorderEnd.LineStyle = XlLineStyle.xlContinuous;
			oBorderEnd.Weight = XlBorderWeight.xlThin;

			m_bTableGridDrawn = true;
			}
		catch (Exception e) {
			string tmpString = string.Format("Error: {0} Line: {1}", e.Message, e.Source);
			Log.Warning(tmpString);
			Log.Internal(e);
			return false;
			}
		return true;
		}

	public bool SetWorksheetToWindow() {
		m_oWindow.Activate();
		m_oWorksheet.Activate();
		return true;
		}

	public bool SetZoomAndScrollPosition(VFGraphTableView mainView) {

		try {
			if (mainView != null) {
				m_mainView = mainView;
				}
			m_oWindow.Activate();
			m_oWorksheet.Activate();

			double tmpMargin = 20.0;  // Margin to account for window edges
			// Zoom fits the sheet width to the window: 900 pt usable minus the 20 pt margin over a
			// 440 pt width gives 2.0.
			double aZoomWidth = ((double) m_oWindow.UsableWidth-tmpMargin)/((double) WindowPosition.Width);

			if (m_bUseGraph) {
				// With a chart the height must also fit the chart plus the rows below it: 600 /
				// (320 + 15 x 6) is about 1.46, and the smaller factor wins.
				double aZoomHeight = ((double) m_oWindow.UsableHeight)/((double) WindowPosition.Height + m_oWorksheet.StandardHeight*m_visibleRowsUnderChart);
				aZoomWidth = System.Math.Min(aZoomWidth, aZoomHeight);
				}

			aZoomWidth *= 100.0;

			// take care of the max and min ends 
			if (aZoomWidth > 400.0) {
				// Excel accepts zoom from 10 to 400 percent, so the percentage is clamped to that
				// range.
				aZoomWidth = 400.0;
				}
			else if (aZoomWidth < 10.0) {
				aZoomWidth = 10.0;
				}

			m_oWindow.Zoom = aZoomWidth;
			m_oWindow.DisplayVerticalScrollBar = true;
			}
		catch (Exception eZoomScroll) {
		string tmpString = string.Format("Error: {0}\nLine: {1}", eZoomScroll.Message, eZoomScroll.Source);
			Log.Warning(tmpString);
			Log.Internal(eZoomScroll);
			return false;
			}
		return true;
		}

	private bool SetSeries(int noSeries, Series series, VFPlotData plotData, int rowLength, bool initial) {
		// Set series ranges

		int tmpDisplayColumn = m_nDisplayRowStart;
		Range tmpRange;
		VFColumnData tmpColumn;
		string columnXRange, columnYRange;
		// Plot columns are looked up by name and then located by position in ColumnList to get
		// their letters.
		tmpColumn = (VFColumnData)m_tableData.ColumnHashTable[plotData.XColumn.Name];
		int tmpIndex1 = m_tableData.ColumnList.IndexOf(tmpColumn);
		tmpColumn = (VFColumnData)m_tableData.ColumnHashTable[plotData.YColumn.Name];
		int tmpIndex2 = m_tableData.ColumnList.IndexOf(tmpColumn);

		columnXRange = GetColumnString(m_sColumnStart, tmpIndex1);
		columnYRange = GetColumnString(m_sColumnStart, tmpIndex2);
		try {
			// On the initial pass with a shared X column only the series name is set, leaving the
			// ranges the chart already has.
			if ((m_bSingleXColumn) && (initial)) {
				series.Name = plotData.Name;
				}
			else {
				// Otherwise a full formula is written, e.g.
				// =SERIES("name",Data!$B$10:$B$110,Data!$C$10:$C$110,1) for rowLength 100; start
				// plus rowLength makes the range rowLength + 1 rows.
				string initRange1 = string.Format("{0}!${1}${2}:${1}${3}", m_sSheetName, columnXRange, m_nDisplayRowStart, m_nDisplayRowStart + rowLength);
				string initRange2 = string.Format("{0}!${1}${2}:${1}${3}", m_sSheetName, columnYRange, m_nDisplayRowStart, m_nDisplayRowStart + rowLength);
				m_sTemp = string.Format("=SERIES(\"{0}\",{1},{2},{3})", plotData.Name , initRange1, initRange2, noSeries);
				series.Formula = m_sTemp;
				}

			if (plotData.UncertaintyColumn != null) {
				// Error bar range
				//
				tmpColumn = (VFColumnData)m_tableData.ColumnHashTable[plotData.UncertaintyColumn.Name];
				int tmpIndex3 = m_tableData.ColumnList.IndexOf(tmpColumn);

				string columnRange = GetColumnString(m_sColumnStart, tmpIndex3);

				// The initial pass stores the error-bar range under the series number; later
				// passes resize that stored range to rowLength rows.
				if (initial) {
					m_startRange = string.Format("{0}{1}", columnRange, tmpDisplayColumn);
					m_endRange = string.Format("{0}{1}", columnRange, tmpDisplayColumn + rowLength);
					tmpRange = m_oWorksheet.get_Range(m_startRange, m_endRange);
					m_oErrorBarRange[noSeries] = tmpRange;
					}
				else {
					tmpRange = (Range)m_oErrorBarRange[noSeries];
					tmpRange = tmpRange.get_Resize(rowLength);
					}

				// Custom Y error bars use the same range for plus and minus, so the bars are
				// symmetric.
				series.ErrorBar(
					XlErrorBarDirection.xlY,
					XlErrorBarInclude.xlErrorBarIncludeBoth,
					XlErrorBarType.xlErrorBarTypeCustom,
					tmpRange,
					tmpRange);

				series.ErrorBars.EndStyle = XlEndStyleCap.xlCap;
				}
			}
		catch (Exception eSeries) {
			string tmpString = string.Format("Error: {0} Line: {1}", eSeries.Message, eSeries.Source);
			Log.Warning(tmpString);
			Log.Internal(eSeries);
			return false;
			}
		return true;
		}

	private bool SetSeriesToString(VFPlotData plotData, int rowLength, bool initial) {
		// Set series ranges

		int tmpDisplayColumn = m_nDisplayRowStart;
		string columnXRange, columnYRange;

		VFColumnData tmpColumn = (VFColumnData)m_tableData.ColumnHashTable[plotData.XColumn.Name];
		int tmpOffset1 = m_tableData.ColumnList.IndexOf(tmpColumn);
		tmpColumn = (VFColumnData)m_tableData.ColumnHashTable[plotData.YColumn.Name];
		int tmpOffset2 = m_tableData.ColumnList.IndexOf(tmpColumn);

		columnXRange = GetColumnString(m_sColumnStart, tmpOffset1);
		columnYRange = GetColumnString(m_sColumnStart, tmpOffset2);

		// Each series adds its name and the X, Y and uncertainty column letters, or "0" in place
		// of the uncertainty letter when the plot has none.
		Add(ref m_sbMacroBuffer, plotData.Name);
		Add(ref m_sbMacroBuffer, columnXRange);
		Add(ref m_sbMacroBuffer, columnYRange);
		if (plotData.UncertaintyColumn != null) {
			// Error bar range
			//
			tmpColumn = (VFColumnData)m_tableData.ColumnHashTable[plotData.UncertaintyColumn.Name];
			int tmpIndex3 = m_tableData.ColumnList.IndexOf(tmpColumn);

			string columnRange = GetColumnString(m_sColumnStart, tmpIndex3);

			Add(ref m_sbMacroBuffer, columnRange);
			}
		else {
			Add(ref m_sbMacroBuffer, "0");
			}
		return true;
		}


	private bool SetSeriesProperties(VFPlotData plotData, int seriesIndex, int nLength, bool bInitial) {
		if (!SetSeriesToString(plotData, nLength, bInitial))
			return false;

		// Set the series legend (a style it cannot map is logged and left as Excel has it)
		if (bInitial) {
			// Style fields are appended only on the initial pass, so the initial macro string
			// carries them for each series and later strings do not.
			SetSeriesLegendPropertiesToString(plotData);
			}
		return true;
		}

	private bool CheckSetSingleXColumnSeries(VFPlotData plotData, ref int XColumn, ref string sRangeString, int rowLength) {

		VFColumnData tmpColumn = (VFColumnData)m_tableData.ColumnHashTable[plotData.XColumn.Name];
		int tmpColumnOffset1 = m_tableData.ColumnList.IndexOf(tmpColumn);
		tmpColumn = (VFColumnData)m_tableData.ColumnHashTable[plotData.YColumn.Name];
		int tmpColumnOffset2 = m_tableData.ColumnList.IndexOf(tmpColumn);

		// Detection of mixed XColumns
		if (m_bSingleXColumn) {
			// Sharing ends once a plot uses a different X column than the previous one, or its X
			// column is not left of its Y column.
			if ((XColumn >= 0 && XColumn != tmpColumnOffset1) ||	// Not only one dataset in excel
				(tmpColumnOffset1 >= tmpColumnOffset2)) {			// X in front of Y data
				m_bSingleXColumn = false;
				}
			}
		// XColumn carries the previous plot's X offset into the next call; it starts at -1, so the
		// first plot cannot break sharing by itself.
		XColumn = tmpColumnOffset1;
		if (m_bSingleXColumn) {
			// While shared, the first call opens the string with the X range and every call
			// appends its Y range, e.g. "Data!$A$10:$A$110", separator, "Data!$B$10:$B$110".
			if (sRangeString.Length == 0) {
				sRangeString = string.Format(
						"{0}!${1}${2}:${3}${4}",
						m_sSheetName,
						GetColumnString(m_sColumnStart, tmpColumnOffset1), m_nDisplayRowStart,
						GetColumnString(m_sColumnStart, tmpColumnOffset1), m_nDisplayRowStart + rowLength);
				}
			sRangeString += string.Format(
					"{0}{1}!${2}${3}:${4}${5}",
					VFGraphTableViewerFactory.m_sRangeSeparator,
					m_sSheetName,
					GetColumnString(m_sColumnStart, tmpColumnOffset2), m_nDisplayRowStart,
					GetColumnString(m_sColumnStart, tmpColumnOffset2), m_nDisplayRowStart + rowLength);
			}
		else {
			sRangeString = "";
			}
		return true;
		}

	private bool InitSeriesValues(int nLength) {

		if (m_rowBuffer != null) {
			m_rowBuffer = null;
			}
		// Row buffering is reset to the table width; InitSeriesValues is only called on the
		// initial pass.
		m_rowBuffer = new object[2, m_tableData.ColumnList.Count];


		// Get x-column offset
		int XColumn = -1;
		// Only the resulting m_bSingleXColumn is kept; the range string built alongside it is
		// discarded.
		m_bSingleXColumn = true;
		string tmpRange2 = "";
		if (GetYPlotListCount(AxisTypeE.Y1Axis) > 0) {
			foreach (VFPlotData plotData in m_tableData.Graph.Y1PlotList) {
				if (!CheckSetSingleXColumnSeries(plotData, ref XColumn, ref tmpRange2, nLength))
					return false;
				}
			}
		if (GetYPlotListCount(AxisTypeE.Y2Axis) > 0) {
			foreach (VFPlotData plotData in m_tableData.Graph.Y2PlotList) {
				if (!CheckSetSingleXColumnSeries(plotData, ref XColumn, ref tmpRange2, nLength))
					return false;
				}
			}
		return true;
		}

	private bool SetAllSeries(int nLength, bool bInitial) {

		// One error-bar slot per table column, allocated on first use.
		if (m_oErrorBarRange == null) {
			m_oErrorBarRange = new object[m_tableData.ColumnList.Count];
			}

		// Series initialization transfers merged horizontal ranges to variables

		if (bInitial) {
			// The initial pass recomputes m_bSingleXColumn before it is written into the macro
			// string.
			InitSeriesValues(nLength);
			}
		//first number denote table to work on
		m_sbMacroBuffer.Remove(0, m_sbMacroBuffer.Length);
		// Header fields, in order: table number, initial flag, shared-X flag, offline flag, start
		// column, column count, first data row and last data row.
		Add(ref m_sbMacroBuffer, m_nTableNo.ToString());
		Add(ref m_sbMacroBuffer, bInitial.ToString());
		Add(ref m_sbMacroBuffer, m_bSingleXColumn.ToString());
		Add(ref m_sbMacroBuffer, m_viewer.OfflineMode.ToString());
		Add(ref m_sbMacroBuffer, m_sColumnStart.ToString());
		//total number of columns
		Add(ref m_sbMacroBuffer, m_tableData.ColumnList.Count.ToString());
		//start of columns
		Add(ref m_sbMacroBuffer, m_nDisplayRowStart.ToString());
		// last row
		int tmpEntryMaximum = m_nDisplayRowStart + nLength - 1;
		// The last row is first row + nLength - 1: start 10 with 100 rows gives 109.
		Add(ref m_sbMacroBuffer, tmpEntryMaximum.ToString());

		// Series are numbered from 1, Y1 plots first and then Y2, matching the order InitAxisMacro
		// assumes for the Y2 start index.
		int seriesIndex = 1;
		VFPlotData plotData;
		if (GetYPlotListCount(AxisTypeE.Y1Axis) > 0) {
			foreach (VFPlotData plotDataTMP in m_tableData.Graph.Y1PlotList) {
				plotData = plotDataTMP;
				if (!SetSeriesProperties(plotData, seriesIndex++, nLength, bInitial))
					return false;
				}
			}
		if (GetYPlotListCount(AxisTypeE.Y2Axis) > 0) {
			foreach (VFPlotData plotDataTMP in m_tableData.Graph.Y2PlotList) {
				plotData = plotDataTMP;
				if (!SetSeriesProperties(plotData, seriesIndex++, nLength, bInitial))
					return false;
				}
			}
		//Some regional issues will otherwise end with an Excel Error here
		m_sbMacroBuffer = m_sbMacroBuffer.Replace(".", m_viewer.Factory.ExcelApplication.DecimalSeparator);
		// The replacement above changes every '.' in the buffer, including any in plot names.
		string tmpMacroString = m_sbMacroBuffer.ToString();
		try
			{
			m_ExcelMacros.SetAllSeriesAndLegends(tmpMacroString);
			}
		catch
			{
			// A macro failure marks the workbook as gone, so later public data calls return false.
			m_viewer.WorkbookAlive = false;
			return false;
			}

		// Recording the new length sets the row at which SetCellValue next extends the series.
		m_nCurrentRowsInSeries = nLength;
		return true;
		}

	private bool DisplayChart() {
		bool status = false;

		Log.Internal("DisplayChart: ");

		try {
			// The chart source is the same A2-based seed range DisplayTable wrote.
			string tmpRange1 = string.Format("{0}{1}", m_sStartHiddenRangeForSeriesInitializationColumn, m_sStartHiddenRangeForSeriesInitializationRow);
			string tmpRange2 = string.Format("{0}{1}", GetColumnString(m_sStartHiddenRangeForSeriesInitializationColumn, m_maxHiddenColumns - 1), m_sStartHiddenRangeForSeriesInitializationRow + 1);
			string tmpRange = string.Format("{0}:{1}", tmpRange1, tmpRange2);
			// The range kept for clearing is A2 resized to 2 rows by the seed width.
			Range rangeToHide = m_oWorksheet.get_Range(tmpRange1, System.Reflection.Missing.Value).get_Resize(2, m_maxHiddenColumns);

			string xTitle = (m_tableData.Graph.XAxis != null ? m_tableData.Graph.XAxis.Label : "");
			string y1Title = (m_tableData.Graph.Y1Axis != null ? m_tableData.Graph.Y1Axis.Label : "");


			// The chart sits two standard rows below the window position's top.
			double offset = m_oWorksheet.StandardHeight * 2.0;
			m_ExcelMacros.AddScatterLinesChart(m_oWorksheet, WindowPosition.Left, WindowPosition.Top + offset, WindowPosition.Width, WindowPosition.Height, tmpRange, m_tableData.Title, m_tableData.SubTitle, xTitle, y1Title);

            // NEED NEXT LINE OTHERWISE WORKSHEET ALWAYS SET TO TOP
            Thread.Sleep(200);

            // The new chart is taken to be the last chart object on the sheet; if there is none,
            // m_oChart stays null and the axis calls below fail into the catch.
            ChartObjects tmpCharts  = (ChartObjects) m_oWorksheet.ChartObjects(Type.Missing);
            int tmpChartCount = tmpCharts.Count;
            if (tmpChartCount > 0) {
				m_oChartObject = (Microsoft.Office.Interop.Excel.ChartObject)tmpCharts.Item(tmpChartCount);
				m_oChart = m_oChartObject.Chart;
				}
			// Offline series cover the imported rows; live series start with the reserved
			// MaxRowsIncrement rows.
			status = SetAllSeries((m_viewer.OfflineMode)?m_nCurrentRowsInSeries:MaxRowsIncrement, true);

			// The seed data is cleared only after the series point at real columns.
			rangeToHide.ClearContents();	// Hide series initialize data

			// Axis setup runs after series setup, so the axis macro sees the final series count.
			status = InitAxisMacro();

			// Axes are captured into slots 0 (X), 1 (Y1) and 2 (Y2), matching m_excelAxisLimits; a
			// Y slot stays null when that axis has no plots.
			m_oExcelAxis[0] = (Microsoft.Office.Interop.Excel.Axis)m_oChart.Axes(XlAxisType.xlCategory, XlAxisGroup.xlPrimary);
			m_oExcelAxis[1] = (GetYPlotListCount(AxisTypeE.Y1Axis) > 0) ? (Microsoft.Office.Interop.Excel.Axis)m_oChart.Axes(XlAxisType.xlValue, XlAxisGroup.xlPrimary) : null;
			m_oExcelAxis[2] = (GetYPlotListCount(AxisTypeE.Y2Axis) > 0) ? (Microsoft.Office.Interop.Excel.Axis)m_oChart.Axes(XlAxisType.xlValue, XlAxisGroup.xlSecondary) : null;
			}
		catch (Exception eChart) {
			String tmpString = String.Format("Error: {0}\nLine: {1}", eChart.Message, eChart.Source);
			Log.Warning(tmpString);
			Log.Internal(eChart);
			CleanupOnError(null);
			return false;
			}
		return status;
		}

	private string GetColumnString(string start, int offset) {

		// Define object variables
		//
		const int zero = (int)'A';
		// Converts a start letter plus a zero-based offset into a column letter: ("A", 3) gives
		// "D", ("A", 26) gives "AA", ("A", 27) gives "AB".
		string result = start;
		int offset2 = 0;
		int second = 0;
		int maxLength = 2;
		int zeroToZ = 25;
		const string maxColumn = "IV";

		// Check input validity
		//
		start = start.ToUpper();
		// Starts of zero or more than two letters are rejected with a warning and "".
		if (start.Length > maxLength || start.Length == 0) {
			Log.Warning(String.Format("{0} number characters not supported. Max: {1}", start.Length, maxLength));
#pragma warning disable 162
			return "";
#pragma warning restore 162
			}
		// Two-letter starts at or past "IV" are rejected.
		if (start.Length == maxLength &&
			start[0] >= maxColumn[0] &&
			start[1] >= maxColumn[1]) {
			Log.Warning("\"" + start + "\" larger or equal as maximum: \"" + maxColumn + "\"");
#pragma warning disable 162
			return "";
#pragma warning restore 162
			}

		// Convert to number
		//
		int tmpValue1 = start[0] - zero;
		// A two-letter start is folded into one number with factor 25 before the offset is added.
		if (start.Length == 2) {
			tmpValue1 = tmpValue1 * zeroToZ + (start[1] - zero);
			}

		// Add offset
		//
		int tmpValue = tmpValue1 + offset;

		// Convert to alphabetical ordering
		// Check for word overrun and adjust accordingly with 'A'
		//
		if (tmpValue > zeroToZ) {
			// For 27: 27 / 26 = 1 gives the first letter 'A' + 0 = 'A', 27 % 26 = 1 gives the
			// second letter 'B', so "AB".
			offset2 = tmpValue / (zeroToZ + 1); // Value > Z
			second = tmpValue % (zeroToZ + 1);
			}
		else {
			second = tmpValue;
			}
		// Values up to 25 map straight to 'A' through 'Z'.
		result = String.Format("{0}", (char)((int)'A' + second));

		if (offset2 > 0) {
			result = String.Format("{0}{1}", (char)((int)'A' + offset2 - 1), result);
			}

		// Check for ultimate overruns
		//
		if (result.Length == 2) {
			if (result[0] >= 'I' && result[1] >= 'V') {
				Log.Warning("\"" + start + "\" larger or equal as maximum: \"" + maxColumn + "\"");
#pragma warning disable 162
				return "";
#pragma warning restore 162
				}
			}
		else if (result.Length > 2) {
			Log.Warning("\"" + start + "\" larger or equal as maximum: \"" + maxColumn + "\"");
#pragma warning disable 162
			return "";
#pragma warning restore 162
			}
		return result;
		}

	#pragma warning disable 219
	private bool SetSeriesLegendProperties(Series oSeries, VFPlotData plot) {

		// Sets marker, line style, weight and colour directly on a Series; an unmapped value is
		// logged and yields false, but the remaining properties are still set.
		bool result = true;
		try {
			// set symbol (Marker)
			if (plot.Marker == MarkerType.Dot) {
				oSeries.MarkerStyle = XlMarkerStyle.xlMarkerStyleCircle;
				} // Seemed to be only way to get small symbols
			else if (plot.Marker == MarkerType.Cross) {
				oSeries.MarkerStyle = XlMarkerStyle.xlMarkerStyleX;
				}
			else if (plot.Marker == MarkerType.NoMarker) {
				oSeries.MarkerStyle = XlMarkerStyle.xlMarkerStyleNone;
				}
			else if (plot.Marker == MarkerType.Plus) {
				oSeries.MarkerStyle = XlMarkerStyle.xlMarkerStylePlus;
				}
			else if (plot.Marker == MarkerType.Square) {
				oSeries.MarkerStyle = XlMarkerStyle.xlMarkerStyleSquare;
				}
			else if (plot.Marker == MarkerType.Triangle) {
				oSeries.MarkerStyle = XlMarkerStyle.xlMarkerStyleTriangle;
				}
			else {
				result = false;
				Log.Warning("Invalid MarkerType.");
				}

			// set line (LineStyle)
			if (plot.LineStyle == LineStyleType.Continuous) {
				oSeries.Border.LineStyle = XlLineStyle.xlContinuous;
				}
			else if (plot.LineStyle == LineStyleType.DashDotted) {
				oSeries.Border.LineStyle = XlLineStyle.xlDashDot;
				}
			else if (plot.LineStyle == LineStyleType.Dashed) {
				oSeries.Border.LineStyle = XlLineStyle.xlDash;
				}
			else if (plot.LineStyle == LineStyleType.Dotted) {
				oSeries.Border.LineStyle = XlLineStyle.xlDot;
				}
			else if (plot.LineStyle == LineStyleType.NoLine) {
				oSeries.Border.LineStyle = XlLineStyle.xlLineStyleNone;
				}
			else {
				result = false;
				Log.Warning("Invalid LineStyle.");
				}

			// set Border Weight
			if (plot.LineThickness == LineThicknessType.Thick) {
				oSeries.Border.Weight = XlBorderWeight.xlThick;
				}
			else if (plot.LineThickness == LineThicknessType.Thin) {
				oSeries.Border.Weight = XlBorderWeight.xlThin;
				}
			else {
				result = false;
				Log.Warning("Invalid BorderWeight.");
				}

			if (!plot.PlotColor.IsEmpty) {
				// Marker fill, marker outline and line all take the plot colour, packed by RGB.
				oSeries.MarkerBackgroundColor = RGB(plot.PlotColor.R, plot.PlotColor.G, plot.PlotColor.B);
				oSeries.MarkerForegroundColor = RGB(plot.PlotColor.R, plot.PlotColor.G, plot.PlotColor.B);
				oSeries.Border.Color = RGB(plot.PlotColor.R, plot.PlotColor.G, plot.PlotColor.B);
				}
			}
		catch (Exception eLegend) {
			string tmpString = string.Format("Error: {0} Line: {1}", eLegend.Message, eLegend.Source);
			Log.Warning(tmpString);
			Log.Internal(eLegend);
			return false;
			}
		return result;
		}

	private bool SetSeriesLegendPropertiesToString(VFPlotData plot) {

		// Always appends exactly six fields (marker, line style, weight, R, G, B) so the macro can
		// read them by position; an unmapped style leaves its field empty and the method returns
		// false.
		bool result = true;
		string itemToAdd;
		// set symbol (Marker)
		if (plot.Marker == MarkerType.Dot) {
			// Styles are sent as the integer values of the Excel enums.
			itemToAdd = string.Format("{0}", (int)XlMarkerStyle.xlMarkerStyleCircle);
			} // Seemed to be only way to get small symbols
		else if (plot.Marker == MarkerType.Circle) {
			itemToAdd = 10.ToString();
			}
		else if (plot.Marker == MarkerType.Cross) {
			itemToAdd = string.Format("{0}", (int)XlMarkerStyle.xlMarkerStyleX);
			}
		else if (plot.Marker == MarkerType.NoMarker) {
			itemToAdd = string.Format("{0}", (int)XlMarkerStyle.xlMarkerStyleNone);
			}
		else if (plot.Marker == MarkerType.Plus) {
			itemToAdd = string.Format("{0}", (int)XlMarkerStyle.xlMarkerStylePlus);
			}
		else if (plot.Marker == MarkerType.Square) {
			itemToAdd = string.Format("{0}", (int)XlMarkerStyle.xlMarkerStyleSquare);
			}
		else if (plot.Marker == MarkerType.Triangle) {
			itemToAdd = string.Format("{0}", (int)XlMarkerStyle.xlMarkerStyleTriangle);
			}
		else {
			itemToAdd = "";
			result = false;
			Log.Warning("Invalid MarkerType.");
			}
		// The field is appended even when empty so later fields keep their positions.
		Add(ref m_sbMacroBuffer, itemToAdd);

		// set line (LineStyle)
		if (plot.LineStyle == LineStyleType.Continuous) {
			itemToAdd = string.Format("{0}", (int)XlLineStyle.xlContinuous);
			}
		else if (plot.LineStyle == LineStyleType.DashDotted) {
			itemToAdd = string.Format("{0}", (int)XlLineStyle.xlDashDot);
			}
		else if (plot.LineStyle == LineStyleType.Dashed) {
			itemToAdd = string.Format("{0}", (int)XlLineStyle.xlDash);
			}
		else if (plot.LineStyle == LineStyleType.Dotted) {
			itemToAdd = string.Format("{0}", (int)XlLineStyle.xlDot);
			}
		else if (plot.LineStyle == LineStyleType.NoLine) {
			itemToAdd = string.Format("{0}", (int)XlLineStyle.xlLineStyleNone);
			}
		else {
			result = false;
			itemToAdd = "";
			Log.Warning("Invalid LineStyle.");
			}
		Add(ref m_sbMacroBuffer, itemToAdd);

		// set Border Weight
		if (plot.LineThickness == LineThicknessType.Thick) {
			itemToAdd = string.Format("{0}", (int)XlBorderWeight.xlThick);
			}
		else if (plot.LineThickness == LineThicknessType.Thin) {
			itemToAdd = string.Format("{0}", (int)XlBorderWeight.xlThin);
			}
		else {
			itemToAdd = "";
			result = false;
			Log.Warning("Invalid BorderWeight.");
			}
		Add(ref m_sbMacroBuffer, itemToAdd);

		// set colour RGB
		if (!plot.PlotColor.IsEmpty) {
			// A set colour is sent as three components 0 to 255.
			Add(ref m_sbMacroBuffer, plot.PlotColor.R.ToString());
			Add(ref m_sbMacroBuffer, plot.PlotColor.G.ToString());
			Add(ref m_sbMacroBuffer, plot.PlotColor.B.ToString());
			}
		else {
			// An empty colour sends -1 for each component.
			m_sbMacroBuffer.AppendFormat("-1{0}-1{0}-1{0}", VFGraphTableViewerFactory.m_sStringSeparator);
			}
		return result;
		}

#pragma warning restore 219

	private int TableStartDisplayRow() {
		// Without a graph the table starts on row 3.
		int nRow = 3;
		try {
			if (m_bUseGraph) {
				double aHeightSum = (double)m_oWorksheet.StandardHeight;
				// With a graph it starts below the chart: Bottom 340 pt over 15 pt rows gives
				// (int)(22.67 + 1) = 23, plus 2 and the base 3 makes row 28.
				nRow += (int)((WindowPosition.Bottom/aHeightSum) + 1) + 2;
				}
			}
		catch(Exception e) {
			// On failure the warning is logged and the table starts on row 3.
			string tmpString = string.Format("Error: {0} Line: {1}, Printer missing ?", e.Message, e.Source);
			Log.Warning(tmpString);
			Log.Internal(e);
			}
		return nRow;
		}

	// ** Adjust graphs on the fly
	private bool AdjustScalesImmediate(double newValue, double uncertainty, bool bXAxis) {

		// Immediate adjustment applies only to charts in per-cell transfer modes; full rows are
		// handled by AdjustPlotsCrossingBoundaries.
		if (DataTransferMode == DataTransferModeType.WaitForRowCompletion ||
			!m_bUseGraph)
			return true;

		// Consumes the one-shot skip set by AddYdY.
		if (m_bSkipSetAxisCrossing) {
			m_bSkipSetAxisCrossing = false;
			return true;
			}

		// The axis follows m_bCurrentPlotY1 from the last FindPlotData call, so the plot must have
		// been looked up first.
		VFAxisData axis = bXAxis ? (VFAxisData)m_tableData.Graph.XAxis :
			m_bCurrentPlotY1 ?
			(VFAxisData)m_tableData.Graph.Y1Axis : (VFAxisData)m_tableData.Graph.Y2Axis;
		if (axis == null) {
			Log.Warning("AdjustScalesImmediate axis invalid");
			return false;
			}
		try {
			bool needsChange = true;
			int axisIndex = bXAxis ? 0 : m_bCurrentPlotY1 ? 1 : 2;
			Microsoft.Office.Interop.Excel.Axis tmpAxis = (Microsoft.Office.Interop.Excel.Axis)m_oExcelAxis[axisIndex];

			// X values are scaled but not rounded; one call grows either the maximum or the
			// minimum, never both.
			if (bXAxis) {
				newValue *= axis.Multiplier;
				if (newValue > m_excelAxisLimits[axisIndex, 1]) {
					tmpAxis.MaximumScale = newValue;
					m_excelAxisLimits[axisIndex, 1] = newValue;
					}
				else if (newValue < m_excelAxisLimits[axisIndex, 0]) {
					tmpAxis.MinimumScale = newValue;
					m_excelAxisLimits[axisIndex, 0] = newValue;
					}
				else {
					needsChange = false;
					}
				}
			else {
				// Y values grow the range by value plus or minus uncertainty, scaled: limits
				// 0..100, y 120 with uncertainty 5 set the maximum to 125.
				double valueMax = ((newValue + uncertainty) * axis.Multiplier);
				double valueMin = ((newValue - uncertainty) * axis.Multiplier);
				// Limits are rounded to 5 digits before comparison, so tiny differences do not
				// trigger a change.
				RoundLimits(ref valueMin, ref valueMax);
				if (valueMax > m_excelAxisLimits[axisIndex, 1]) {
					tmpAxis.MaximumScale = valueMax;
					m_excelAxisLimits[axisIndex, 1] = valueMax;
					}
				else if (valueMin < m_excelAxisLimits[axisIndex, 0]) {
					tmpAxis.MinimumScale = valueMin;
					m_excelAxisLimits[axisIndex, 0] = valueMin;
					}
				else {
					needsChange = false;
					}
				// When the minimum drops below the recorded crossing, the category axis is moved
				// to cross at the new lowest value and the crossing is recorded.
				if ((m_excelAxisLimits[axisIndex, 0]) < (m_excelAxisLimits[axisIndex, 2])) {
					tmpAxis.CrossesAt = valueMin;
					// Set to negative side
					m_excelAxisLimits[axisIndex, 2] = m_excelAxisLimits[axisIndex, 0];
					}
				}
			// Tick spacing is recomputed from the stored limits: 0..125 with 9 gridlines gives a
			// major unit of 12.5 and a minor unit of 2.5.
			if (needsChange) {
				SetMajorMinorUnits(tmpAxis,
					m_excelAxisLimits[axisIndex, 0],
					m_excelAxisLimits[axisIndex, 1],
					bXAxis ? m_nXAxisGridLinesCount : m_nYAxisGridLinesCount);
				}
			}
		catch (Exception eScales) {
			string tmpString = string.Format("Error: {0} Line: {1}", eScales.Message, eScales.Source);
			Log.Warning(tmpString);
			Log.Internal(eScales);
			return false;
			}
		return true;
		}

	bool RoundLimits(ref double min, ref double max) {

		// A reversed pair is logged and left unrounded, with false returned.
		if (min > max) {
			Log.Warning("min > max is not handled by RoundLimits");
			return false;
			}
		// Rounded to 5 digits with VFMath.Round, midpoints away from zero.
		min = VFMath.Round(min, 5, MidpointRounding.AwayFromZero);
		max = VFMath.Round(max, 5, MidpointRounding.AwayFromZero);

		return true;
		}

	private bool SetMajorMinorUnits(Microsoft.Office.Interop.Excel.Axis axis, double min, double max, double tickMarks) {

		// The span is split into tickMarks + 1 major intervals, each with 5 minor ones: 0..100
		// with 9 gives major 10 and minor 2.
		double tickMarksInterval = Math.Abs(max-min);
		tickMarksInterval /= tickMarks + 1.0;
		axis.MajorUnit = tickMarksInterval;
		axis.MinorUnit = tickMarksInterval / 5.0;
		return true;
		}

	private bool AdjustYPlot(int row, VFObjectList oList, VFAxisData axis, int yAxisOffset) {

		if (axis == null || oList == null)
			return false;
		double tmpMin, tmp, tmpMax;
		// Stored limits are divided back into data units so row values compare directly: limit 5
		// with multiplier 1000 becomes 0.005.
		double valueMinimum = (m_excelAxisLimits[yAxisOffset, 0] / axis.Multiplier);
		tmpMax = (m_excelAxisLimits[yAxisOffset, 1] / axis.Multiplier);
		foreach (VFPlotData cols in oList) {
			bool uncEnabled = (cols.UncertaintyColumn != null) ? true : false;
			// Each plot's value at this row, widened by its uncertainty when it has one, can only
			// push the range outwards.
			tmpMin = tmp = (double)cols.YColumn.EntryList[row];
			if (uncEnabled) {
				tmpMin -= (double)cols.UncertaintyColumn.EntryList[row];
				tmp   += (double)cols.UncertaintyColumn.EntryList[row];
				}
			valueMinimum = Math.Min(valueMinimum, tmpMin);
			tmpMax = Math.Max(tmpMax, tmp);
			}
		// The range is clamped to the axis MinStart and MaxEnd before scaling back into chart
		// units.
		if (valueMinimum < axis.MinStart.Value)
			valueMinimum = axis.MinStart.Value;
		if (tmpMax > axis.MaxEnd.Value)
			tmpMax = axis.MaxEnd.Value;
		tmpMax *= axis.Multiplier;
		valueMinimum *= axis.Multiplier;
		RoundLimits(ref valueMinimum, ref tmpMax);

		bool changeChart = false;
		try {
            Microsoft.Office.Interop.Excel.Axis tmpAxis = (Microsoft.Office.Interop.Excel.Axis)m_oExcelAxis[yAxisOffset];
			// Limits only grow; a row inside the current range leaves the axis untouched.
			if (m_excelAxisLimits[yAxisOffset, 0] > valueMinimum) {
				tmpAxis.MinimumScale = valueMinimum;
				m_excelAxisLimits[yAxisOffset, 0] = valueMinimum;
				changeChart = true;
				}
			if (m_excelAxisLimits[yAxisOffset, 1] < tmpMax) {
				tmpAxis.MaximumScale = tmpMax;
				m_excelAxisLimits[yAxisOffset, 1] = tmpMax;
				changeChart = true;
				}
			// The crossing follows the minimum whenever they differ, so the category axis stays at
			// the bottom of the range.
			if (m_excelAxisLimits[yAxisOffset, 2] != m_excelAxisLimits[yAxisOffset, 0]) {
				tmpAxis.CrossesAt = m_excelAxisLimits[yAxisOffset, 0];
				m_excelAxisLimits[yAxisOffset, 2] = m_excelAxisLimits[yAxisOffset, 0];
				}
			if (changeChart) {
				SetMajorMinorUnits(tmpAxis, valueMinimum, tmpMax, YAxisGridLinesCount);
				}
			}
		catch (Exception eScales) {
			string tmpString = string.Format("Error: {0} Line: {1}", eScales.Message, eScales.Source);
			Log.Warning(tmpString);
			Log.Internal(eScales);
			return false;
			}
		return true;
		}

	private bool AdjustXPlot(int row) {

		VFAxisData axis = m_tableData.Graph.XAxis;
		int axisIndex = 0;
		// The X limits are converted back to data units like in AdjustYPlot.
		double maxVal = (m_excelAxisLimits[axisIndex, 1] / axis.Multiplier);
		double minVal = (m_excelAxisLimits[axisIndex, 0] / axis.Multiplier);
		if (GetYPlotListCount(AxisTypeE.Y1Axis) > 0) {
			foreach (VFPlotData cols in m_tableData.Graph.Y1PlotList) {
				double temp = (double)cols.XColumn.EntryList[row];
				maxVal = Math.Max(maxVal, temp);
				minVal = Math.Min(minVal, temp);
				// With a shared X column one Y1 plot suffices, since all read the same column; Y2
				// plots are always each read.
				if (m_bSingleXColumn)
					break;
				}
			}
		if (GetYPlotListCount(AxisTypeE.Y2Axis) > 0) {
			foreach (VFPlotData cols in m_tableData.Graph.Y2PlotList) {
				double temp = (double)cols.XColumn.EntryList[row];
				maxVal = Math.Max(maxVal, temp);
				minVal = Math.Min(minVal, temp);
				}
			}
		// X limits are clamped to MinStart and MaxEnd, then scaled and rounded before comparison.
		if (minVal < axis.MinStart.Value)
			minVal = axis.MinStart.Value;
		if (maxVal > axis.MaxEnd.Value)
			maxVal = axis.MaxEnd.Value;
		minVal *= axis.Multiplier;
		maxVal *= axis.Multiplier;
		RoundLimits(ref minVal, ref maxVal);

		bool changedChart = false;
		try {
			if (m_excelAxisLimits[axisIndex, 1] < maxVal) {
				((Microsoft.Office.Interop.Excel.Axis)m_oExcelAxis[axisIndex]).MaximumScale = maxVal;
				m_excelAxisLimits[axisIndex, 1] = maxVal;
				changedChart = true;
				}
			if (m_excelAxisLimits[axisIndex, 0] > minVal) {
				((Microsoft.Office.Interop.Excel.Axis)m_oExcelAxis[axisIndex]).MinimumScale = minVal;
				m_excelAxisLimits[axisIndex, 0] = minVal;
				changedChart = true;
				}
			if (changedChart) {
				SetMajorMinorUnits((Microsoft.Office.Interop.Excel.Axis)m_oExcelAxis[axisIndex], minVal, maxVal, XAxisGridLinesCount);
				}
			}
		catch (Exception eScales) {
			string tmpString = string.Format("Error: {0} Line: {1}", eScales.Message, eScales.Source);
			Log.Warning(tmpString);
			Log.Internal(eScales);
			return false;
			}
		return true;
		}

	private bool AdjustPlotsCrossingBoundaries(int row) {

		// Called after each completed row with that row's index; tables without a chart skip it.
		if (!m_bUseGraph)
			return true;

		// X Plot
		//
		if (!AdjustXPlot(row)) return false;

		// Y1 Plot
		//
		if (GetYPlotListCount(AxisTypeE.Y1Axis) > 0) {
			VFAxisData axis = m_tableData.Graph.Y1Axis;
			int axisIndex = 1;
			if (!AdjustYPlot(row, m_tableData.Graph.Y1PlotList, axis, axisIndex)) return false;
			}
		// Y2 Plot
		//
		if (GetYPlotListCount(AxisTypeE.Y2Axis) > 0) {
			VFAxisData axis = m_tableData.Graph.Y2Axis;
			int axisIndex = 2;
			if (!AdjustYPlot(row, m_tableData.Graph.Y2PlotList, axis, axisIndex)) return false;
			}
		return true;
        }

	private bool GetMinMaxVal(bool bXAxis, VFPlotData plotData, ref double min, ref double max) {
		double value, value1, value2;
		bool uncertaintyEnabled = (plotData.UncertaintyColumn != null);
		// The X or Y column's entry count and multiplier are used, so values are compared in
		// scaled units.
		int dataCount = bXAxis ? plotData.XColumn.EntryList.Count : plotData.YColumn.EntryList.Count;
		double multiplier = bXAxis ? plotData.XColumn.Multiplier : plotData.YColumn.Multiplier;

		for (int n = 0; n < dataCount; n++) {
			value = bXAxis ? Convert.ToDouble(plotData.XColumn.EntryList[n]) : Convert.ToDouble(plotData.YColumn.EntryList[n]);
			value *= multiplier;
			// For Y with uncertainty the band value minus and plus uncertainty is used, both
			// scaled.
			if (!bXAxis && uncertaintyEnabled) {
				value1 = value - ((double)plotData.UncertaintyColumn.EntryList[n]) * multiplier;
				value2 = value + ((double)plotData.UncertaintyColumn.EntryList[n]) * multiplier;
				max = Math.Max(max, value2);
				min = Math.Min(min, value1);
				}
			else {
				max = Math.Max(max, value);
				min = Math.Min(min, value);
				}
			}
		return true;
		}

	private bool GetMinMaxValues(int axisOffset, ref double min, ref double max) {

		bool bXAxis = (axisOffset == 0);
		bool bY1Axis = (axisOffset == 1);
		bool bY2Axis = (axisOffset == 2);

		// The X axis scans X columns of both lists; Y1 and Y2 scan only their own list, and a list
		// whose axis is null is skipped.
		if (m_tableData.Graph.Y1Axis != null && (bXAxis || bY1Axis)) {
			foreach (VFPlotData plotData in m_tableData.Graph.Y1PlotList) {
				GetMinMaxVal(bXAxis, plotData, ref min, ref max);
				}
			}

		if (m_tableData.Graph.Y2Axis != null && (bXAxis || bY2Axis)) {
			foreach (VFPlotData plotData in m_tableData.Graph.Y2PlotList) {
				GetMinMaxVal(bXAxis, plotData, ref min, ref max);
				}
			}
		return true;
		}

	#region axis range handling

	#pragma warning disable 219
	private bool SetAxisPropertiesToString(int axisOffset, VFAxisData axis) {
		bool bXAxis = (axisOffset == 0);

		// The first field depends on the parsed Excel version.
		if (m_ExcelVersion > 99.0) {
			Add(ref m_sbMacroBuffer, "Standard");
			}
		else {
			Add(ref m_sbMacroBuffer, "General");
			}

		Add(ref m_sbMacroBuffer, "Standard");

		Add(ref m_sbMacroBuffer, ((double)10.0).ToString());

		Add(ref m_sbMacroBuffer, m_viewer.OfflineMode.ToString());

		bool reverseOrder = false;
		// End below Start marks a reversed axis; the limits are swapped so min stays below max
		// while the flag tells the macro to reverse.
		if (axis.End.Value < axis.Start.Value) {
			reverseOrder = true;
			}
		Add(ref m_sbMacroBuffer, reverseOrder.ToString());
		Add(ref m_sbMacroBuffer, bXAxis ? m_nXAxisGridLinesCount.ToString() : m_nYAxisGridLinesCount.ToString());

		// Configured limits in chart units: Start 0, End 10 with multiplier 1000 give 0 and 10000.
		double valueMinimum = axis.Start.Value * axis.Multiplier;
		double valueMaximum = axis.End.Value * axis.Multiplier;
		if (reverseOrder) {
			double tmp = valueMinimum;
			valueMinimum = valueMaximum;
			valueMaximum = tmp;
			}
		bool log10 = axis.Scale == ScaleType.Logarithmic;
		Add(ref m_sbMacroBuffer, log10.ToString());
		// Inline auto scale
		if (m_viewer.OfflineMode) {
			// Offline, the configured range is widened to the imported data and then clamped: End
			// 10, data up to 12 and MaxEnd 11 give 11.
			if (!GetMinMaxValues(axisOffset, ref valueMinimum, ref valueMaximum))
				return false;
			double value = axis.MinStart.Value * axis.Multiplier;
			if (valueMinimum < value)
				valueMinimum = value;
			value = axis.MaxEnd.Value * axis.Multiplier;
			if (valueMaximum > value)
				valueMaximum = value;
			}
		RoundLimits(ref valueMinimum, ref valueMaximum);

		Add(ref m_sbMacroBuffer, valueMinimum.ToString());
		Add(ref m_sbMacroBuffer, valueMaximum.ToString());

		// Seeds this axis's limits; the crossing starts at the minimum.
		m_excelAxisLimits[axisOffset, 2] = m_excelAxisLimits[axisOffset, 0] = valueMinimum;
		m_excelAxisLimits[axisOffset, 1] = valueMaximum;
#pragma warning restore 219

		// grey axis colour
		int tmpAxisColor = RGB(220, 220, 220);
		// The axis line colour is sent as an RGB-packed integer of light grey.
		Add(ref m_sbMacroBuffer, tmpAxisColor.ToString());

		valueMinimum = 10;
		Add(ref m_sbMacroBuffer, valueMinimum.ToString());

		Add(ref m_sbMacroBuffer, axis.Label);
		Add(ref m_sbMacroBuffer, (2).ToString());
		return true;
		}

	private bool InitAxisMacro() {

		// Clear all data
		if (m_sbMacroBuffer != null)
			m_sbMacroBuffer = null;
		// A fresh buffer replaces the series macro text; the axis macro gets only axis fields.
		m_sbMacroBuffer =  new StringBuilder(1000);

		int axisOffset = 0;
		// The X axis is always described; Y1 only when it has an axis.
		if (!SetAxisPropertiesToString(axisOffset, m_tableData.Graph.XAxis))
			return false;

		axisOffset = 1;
		if (m_tableData.Graph.Y1Axis != null &&
			!SetAxisPropertiesToString(axisOffset, m_tableData.Graph.Y1Axis))
			return false;

		// The Y2 block is prefixed by its first series number and count: 2 Y1 plots and 1 Y2 plot
		// give start 3, count 1.
		if (GetYPlotListCount(AxisTypeE.Y2Axis) > 0) {
			int y2StartIndex = m_tableData.Graph.Y1PlotList.Count + 1;
			Add(ref m_sbMacroBuffer, y2StartIndex.ToString());
			Add(ref m_sbMacroBuffer, m_tableData.Graph.Y2PlotList.Count.ToString());

			axisOffset = 2;
			if (!SetAxisPropertiesToString(axisOffset, m_tableData.Graph.Y2Axis))
				return false;
			}

		string tmpMacroString = m_sbMacroBuffer.ToString();
		// SetAxis receives the chart found in DisplayChart, so it must run after the chart exists.
		m_ExcelMacros.SetAxis(m_oChart, tmpMacroString);
		return true;
		}
	#endregion

	private bool CheckRowDone(int currentColumn, out bool done) {
		done = false;

		// A column index beyond the flag array is refused.
		if (currentColumn >= m_rowDone.Length) {
			Log.Warning("Array for row complete detection exceeded");
			return false;
			}

		// Setting a column twice within one row is refused, so every column must be set once per
		// row before the row is written.
		if (m_rowDone[currentColumn] == 1) {
			Log.Warning("Setting same column more than once");
			return false;
			}
		m_rowDone[currentColumn] = 1;
		// With 3 columns, setting columns 0 and 2 leaves the row open; setting column 1 completes
		// it and clears all flags for the next row.
		int index = 0;
		for (; index < m_rowDone.Length; index++) {
			if (m_rowDone[index] == 0) break;
			}
		if (index == m_rowDone.Length) {
			done = true;
			for (index = 0; index < m_rowDone.Length; index++) {
				m_rowDone[index] = 0;
				}
			}
		else {
			done = false;
			}
		return true;
		}

	/// <summary>
	/// Locates the column by ID, writes or buffers the value, and on row completion flushes the row
	/// and widens the axes; it also extends the chart series when the row reaches their end.
	/// </summary>
	private bool SetCellValue(bool addEntry, long columnID, int rowIndex, VFValue nValue, string sValue) {

		int nOffsetIndex = -1;   // offset index to column and ordering
		VFColumnData currentColumn = null;
		// The row defaults to the explicit index and is replaced by the column's counter for
		// appended entries.
		int rowNum = m_nDisplayRowStart + rowIndex;
		bool initialEntriesPass = true;
		try {
			nOffsetIndex = 0;
			// Columns are matched by ID in ColumnList order; an unknown ID leaves nOffsetIndex at
			// the column count, which is reported below.
			for (; nOffsetIndex < m_tableData.ColumnList.Count; nOffsetIndex++) {
				currentColumn = (VFColumnData)m_tableData.ColumnList[nOffsetIndex];

				if (columnID == currentColumn.ColumnID) {
					// In row-buffered mode the column is marked first; a duplicate within the row
					// stops the write before any value is stored.
					if (m_dataTransferMode == DataTransferModeType.WaitForRowCompletion &&
						CheckRowDone(nOffsetIndex, out m_bRowDone) == false)
						return false;

					if (addEntry) {
						// Appending uses this column's own counter, so columns can advance
						// unevenly until every column has been set for the row.
						rowNum = m_nDisplayRowStart + m_rowCount[nOffsetIndex];
						m_rowCount[nOffsetIndex]++;
						}

					// Value, May need unit conversioning
					if (nValue != null) {
						// Valid numbers are stored scaled by the column multiplier; the special
						// markers are stored as their text.
						if (!nValue.Value.Equals(VFNumber.NotApplicable)
							&& !nValue.Value.Equals(VFNumber.Invalid)
							&& !nValue.Value.Equals(VFNumber.EmptyString)) {
							double value = nValue.Value * currentColumn.Multiplier;
							if (m_dataTransferMode == DataTransferModeType.WaitForRowCompletion) {
								m_rowBuffer[0, nOffsetIndex] = value;
								}
							else {
								m_oWorksheet.Cells[rowNum, nOffsetIndex + 1] = value;
								}
							}
						else if (m_dataTransferMode == DataTransferModeType.WaitForRowCompletion) {
							// Buffered values go to row 0 of m_rowBuffer at the column index;
							// immediate mode writes the worksheet cell (column index + 1).
							m_rowBuffer[0, nOffsetIndex] = nValue.ToString();
							}
						else {
							m_oWorksheet.Cells[rowNum, nOffsetIndex + 1] = nValue.ToString();
							}
						}
					else {
						// *** Text
						//
						if (m_dataTransferMode == DataTransferModeType.WaitForRowCompletion) {
							// Buffered links are expanded now; immediate links go through the
							// hyperlink macro instead of a plain cell value.
							if (currentColumn.EntryType == ColumnEntryType.Link) {
								m_rowBuffer[0, nOffsetIndex] = FormatHyperlink(sValue);
								}
							else {
								m_rowBuffer[0, nOffsetIndex] = sValue;
								}
							}
						else if (currentColumn.EntryType == ColumnEntryType.Link) {
							SetHyperlink(sValue, rowNum, nOffsetIndex + 1);
							}
						else {
							m_oWorksheet.Cells[rowNum, nOffsetIndex + 1] = sValue;
							}
						}

					// Enter rows one-by-one
					//
					if (m_dataTransferMode == DataTransferModeType.WaitForRowCompletion &&
						m_bRowDone) {
						// The completed row is written in one Range assignment from column A to
						// the last column of rowNum; the range is one row tall, so only buffer row
						// 0 lands in cells.
						m_startRange = string.Format("{0}{1}", m_sColumnStart, rowNum);
						m_endRange = string.Format("{0}{1}", GetColumnString(m_sColumnStart, m_tableData.ColumnList.Count - 1), rowNum);
						m_oRange = m_oWorksheet.get_Range(m_startRange, m_endRange);
						m_oRange.Value = m_rowBuffer;

						// Link cells of the just-written row are then formatted by the macro.
						if (m_naHyperlinkColumns.Count > 0)
							FormatHyperlinks(rowNum);

						// The axes are widened using the row index of the column that completed
						// the row.
						AdjustPlotsCrossingBoundaries(m_rowCount[nOffsetIndex] - 1);
						}

						// When the written row reaches the rows covered by the series (e.g. row
						// offset 100 with 100 covered), the series grow by MaxRowsIncrement.
						if (m_bUseGraph && (m_nCurrentRowsInSeries <= (rowNum - m_nDisplayRowStart))) {

							// Screen updating and calculation are paused only when an extension
							// happens.
							if (initialEntriesPass) {
								SwitchExcelActive(false);
								initialEntriesPass = false;
								}

							if (!SetAllSeries((m_nCurrentRowsInSeries + MaxRowsIncrement), false)) {
								Log.Warning("SetAllSeries failed");
								CleanupOnError("Failed to set series to excel chart");
								return false;
								}
							}

						// Without an extension the Excel mode is left as it was; after one it is
						// switched back on.
						if (initialEntriesPass) break;

						SwitchExcelActive(true);
						break;
					}
				}
			}
		catch (Exception p) {
			string tmpString = "Error: " + p.Message + " Line: " + p.Source;
			Log.Warning(tmpString);
			Log.Internal(p);

			// Any COM failure marks the workbook as gone and triggers automation cleanup.
			m_viewer.WorkbookAlive = false;
			CleanupOnError("Failed to write to excel table");
			return false;
			}

		// Reaching here with the index at the column count means no column had the ID.
		if (nOffsetIndex >= m_tableData.ColumnList.Count) {
			string Entry = (nValue != null) ? nValue.ToString() : sValue;
			Log.Warning(String.Format("Could not write number to table row: {0}, col: {1}, val: {2}.", rowIndex, columnID, Entry));
			return false;
			}
		return true;
		}

	/// <summary>
	/// Same flow as the overload above, plus a colour for text entries in non-link columns, applied
	/// when the row is written.
	/// </summary>
	private bool SetCellValue(bool addEntry, long columnID, int rowIndex, VFValue nValue, string sValue, int Red, int Green, int Blue) {

		int nOffsetIndex = -1;   // offset index to column and ordering
		VFColumnData currentColumn = null;
		int rowNum = m_nDisplayRowStart + rowIndex;
		bool initialEntriesPass = true;
		try {
			nOffsetIndex = 0;
			for (; nOffsetIndex < m_tableData.ColumnList.Count; nOffsetIndex++) {
				currentColumn = (VFColumnData)m_tableData.ColumnList[nOffsetIndex];

				if (columnID == currentColumn.ColumnID) {
					if (m_dataTransferMode == DataTransferModeType.WaitForRowCompletion &&
						CheckRowDone(nOffsetIndex, out m_bRowDone) == false)
						return false;

					if (addEntry) {
						rowNum = m_nDisplayRowStart + m_rowCount[nOffsetIndex];
						m_rowCount[nOffsetIndex]++;
						}

					// Value, May need unit conversioning
					if (nValue != null) {
						if (!nValue.Value.Equals(VFNumber.NotApplicable)
							&& !nValue.Value.Equals(VFNumber.Invalid)
							&& !nValue.Value.Equals(VFNumber.EmptyString)) {
							double value = nValue.Value * currentColumn.Multiplier;
							if (m_dataTransferMode == DataTransferModeType.WaitForRowCompletion) {
								m_rowBuffer[0, nOffsetIndex] = value;
								}
							else {
								m_oWorksheet.Cells[rowNum, nOffsetIndex + 1] = value;
								}
							}
						else if (m_dataTransferMode == DataTransferModeType.WaitForRowCompletion) {
							m_rowBuffer[0, nOffsetIndex] = nValue.ToString();
							}
						else {
							m_oWorksheet.Cells[rowNum, nOffsetIndex + 1] = nValue.ToString();
							}
						}
					else {
						// *** Text
						//
						if (m_dataTransferMode == DataTransferModeType.WaitForRowCompletion) {
							if (currentColumn.EntryType == ColumnEntryType.Link) {
								m_rowBuffer[0, nOffsetIndex] = FormatHyperlink(sValue);
								}
							else {
								m_rowBuffer[0, nOffsetIndex] = sValue;
								// Only buffered text in non-link columns records a colour; numbers
								// and links keep the colour already in the buffer.
								m_rgbBuffer[nOffsetIndex] = RGB(Red, Green, Blue);
								}
							}
						else if (currentColumn.EntryType == ColumnEntryType.Link) {
							SetHyperlink(sValue, rowNum, nOffsetIndex + 1);
							}
						else {
							m_oWorksheet.Cells[rowNum, nOffsetIndex + 1] = sValue;
							}
						}

					// Enter rows one-by-one
					//
					if (m_dataTransferMode == DataTransferModeType.WaitForRowCompletion &&
						m_bRowDone) {

						m_startRange = string.Format("{0}{1}", m_sColumnStart, rowNum);
						m_endRange = string.Format("{0}{1}", GetColumnString(m_sColumnStart, m_tableData.ColumnList.Count - 1), rowNum);

						m_oRange = m_oWorksheet.get_Range(m_startRange, m_endRange);
						m_oRange.Value = m_rowBuffer;

						// Setting color
						int nTmpOffsetIndex = 0;
						// Each cell of the row is coloured from m_rgbBuffer and given a light grey
						// border.
						foreach (int rgbValue in m_rgbBuffer) {
							m_startRangeColourise = string.Format("{0}{1}", GetColumnString(m_sColumnStart, nTmpOffsetIndex), rowNum);
							m_oRange = m_oWorksheet.get_Range(m_startRangeColourise);
							m_oRange.Interior.Color = rgbValue;
							m_oRange.Borders.Color = RGB(217, 217, 217);
							nTmpOffsetIndex++;
							}

						if (m_naHyperlinkColumns.Count > 0)
							FormatHyperlinks(rowNum);

						AdjustPlotsCrossingBoundaries(m_rowCount[nOffsetIndex] - 1);
						}
					if (m_bUseGraph && (m_nCurrentRowsInSeries <= (rowNum - m_nDisplayRowStart))) {

						if (initialEntriesPass) {
							SwitchExcelActive(false);
							initialEntriesPass = false;
							}

						if (!SetAllSeries((m_nCurrentRowsInSeries + MaxRowsIncrement), false)) {
							Log.Warning("SetAllSeries failed");
							CleanupOnError("Failed to set series to excel chart");
							return false;
							}
						}
					if (initialEntriesPass) break;
					SwitchExcelActive(true);
					break;
				}
			}
		}
		catch (Exception e) {
			string tmpString = "Error: " + e.Message + " Line: " + e.Source;
			Log.Warning(tmpString);
			Log.Internal(e);

			m_viewer.WorkbookAlive = false;
			CleanupOnError("Failed to write to excel table");
			return false;
			}

		if (nOffsetIndex >= m_tableData.ColumnList.Count) {
			string Entry = (nValue != null) ? nValue.ToString() : sValue;
			Log.Warning("Could not write number to table row: "
				+ rowIndex + ", col: " + columnID + ", val: " + Entry + ".");
			return false;
			}
		return true;
		}

	private bool SetHyperlink(string link, int row, int column) {

		// The hyperlink macro receives sheet name, expanded link, row and column (1-based), joined
		// by the separator.
		string hyperString = m_oWorksheet.Name + VFGraphTableViewerFactory.m_sStringSeparator +
							FormatHyperlink(link) + VFGraphTableViewerFactory.m_sStringSeparator +
							row + VFGraphTableViewerFactory.m_sStringSeparator + column;
		m_ExcelMacros.SetHyperlink(hyperString);
		return true;
		}

	private bool FormatHyperlinks(int row) {

		// Without Link columns nothing is sent and false is returned.
		if (m_naHyperlinkColumns.Count == 0) return false;

		// Fields are sheet name, row, then each Link column's zero-based index.
		string hyperString = m_oWorksheet.Name + VFGraphTableViewerFactory.m_sStringSeparator + row.ToString();
		for (int i = 0; i < m_naHyperlinkColumns.Count; i++)
			hyperString += VFGraphTableViewerFactory.m_sStringSeparator + m_naHyperlinkColumns[i].ToString();
		m_ExcelMacros.FormatHyperlinks(hyperString);
		return true;
		}

	#region Color conversions

	int RGB(int red, int green, int blue) {   // in Microsoft style "0xBBGGRR"
		// Packs components as blue << 16 + green << 8 + red, the order Excel colour properties
		// expect: RGB(255, 0, 0) is 255 and RGB(220, 220, 220) is 14474460.
		return (Convert.ToInt32(blue) << 16) + (Convert.ToInt32(green) << 8) + Convert.ToInt32(red);
		}
	#endregion
	}
}
