/*
 * Wraps one Excel workbook opened from a template file, together with its sheet collection and the
 * list of views created on it, using the Excel application and workbooks held by the factory
 * passed in. The constructor loads the template, turns screen updating off and derives a default
 * window rectangle from the page width. CreateView makes sure Excel and the workbook exist before
 * it appends a view. Show sizes the factory window, makes Excel visible and tiles the views on its
 * first successful run. Close and CleanupExcelAutomation tear things down in order: workbook, then
 * views, then COM references. OfflineMode and DontKeepExcelAutomationInterface are read by the
 * factory to decide whether the Excel instance is kept, released or quit.
 */
#define CATCH_PROCESS_ABORT_EXCEPTION

using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Runtime.InteropServices;
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Data;
using TelbeRen.DormeDor.Logging;

namespace TelbeRen.DormeDor.ExcelGraphTableViewer
{
	/// <summary>
	/// Read-only graph viewer using Excel, contains the graph table
	/// views and their sheets as well as the excel workbook handle.
	/// </summary>
	public class VFGraphTableViewer : VFObject, IVFGraphTableViewer
	{
		/// <summary>
		/// Exceptions during setup are logged as warnings and swallowed, so the object can be
		/// returned without a workbook. CreateView retries LoadTemplateWorkbook while Workbook is
		/// still null.
		/// </summary>
		public VFGraphTableViewer( VFGraphTableViewerFactory parent ) : base("Workbook")
		{
			this.Factory = parent;

			try
			{
				// Field initializers run before this body, so the list is always null here and
				// gets created.
				if ( m_graphTableViews == null )
				{
					m_graphTableViews = new ArrayList();
				}

				this.Log.Internal( "Add a workbook with one worksheet");

				LoadTemplateWorkbook();

				m_bWindowsTiled = false;

				// Records in the factory's static flag that updating is off, so LoadViewer knows
				// to switch it back on.
				VFGraphTableViewerFactory.m_bScreenUpdating = false;
				Factory.ExcelApplication.ScreenUpdating = VFGraphTableViewerFactory.m_bScreenUpdating;

				Microsoft.Office.Interop.Excel._Worksheet workSheet = (Microsoft.Office.Interop.Excel._Worksheet)Workbook.ActiveSheet;

				// Width is the paper width minus both page margins and another 2.54 cm, and height
				// is width divided by √2. For example, 21.6 cm is about 612.3 points; with
				// 54-point margins and 72 points extra, width is (int)(612.3 - 180) = 432 and
				// height is (int)(432 / 1.414) = 305.
				double paperWidth		= 21.6;
				double unitWidth		= workSheet.Application.CentimetersToPoints(paperWidth);
				double margins			= workSheet.PageSetup.LeftMargin + workSheet.PageSetup.RightMargin + workSheet.Application.CentimetersToPoints(2.54);
				int width				= (int)(unitWidth - margins);
				Rectangle wp			= new Rectangle(0, 0, width, (int)(width/(Math.Sqrt(2))));

				m_windowPosition = wp;
			}
			catch (System.Exception ex)
			{
				string msg = string.Format("Error: {0}, Line: {1}", ex.Message, ex.Source );

				this.Log.Warning( msg);
				this.Log.Internal(ex);
			}
		}

		~VFGraphTableViewer()
		{
		}


		//---------------------------------------------------------------------------

		#region private variables

		private Microsoft.Office.Interop.Excel._Workbook m_oWorkbook = null;
		/// <summary>
		/// Views in creation order; a view's index is its position here when it was created.
		/// </summary>
		private ArrayList m_graphTableViews = null;
		/// <summary>
		/// Most recently created view; Show and TileWindows require it, and Close clears it.
		/// </summary>
		private VFGraphTableView m_view = null;
		private VFGraphTableViewerFactory m_factory = null;
		private Microsoft.Office.Interop.Excel.Sheets m_oSheets = null;
		/// <summary>
		/// Only a fallback, since the constructor overwrites it once the template sheet is
		/// reachable.
		/// </summary>
		private Rectangle m_windowPosition = new Rectangle(0,0,480,300);

		/// <summary>
		/// Set only after TileWindows succeeds, so tiling is retried on every Show until it works
		/// once.
		/// </summary>
		private bool m_bWindowsTiled = false;
		/// <summary>
		/// Mirrors the Excel visibility as last set by this class, not as read back from Excel.
		/// </summary>
		private bool m_bVisible = false;
		private bool m_bFinalize = false;
		private const string m_sTemplateWorkbookFilename = "ExcelGraphTableViewerTemplate.xlt";
		/// <summary>
		/// Cleared by CleanupExcelAutomation; Close, SaveTo and the factory's Close skip workbook
		/// work while it is false.
		/// </summary>
		private bool m_bWorkbookAlive = false;
		/// <summary>
		/// When true, Show and Close hand cleanup to the factory, and the factory then does not
		/// keep its Excel instance.
		/// </summary>
		private bool m_bOfflineMode = false;
		/// <summary>
		/// Read by the factory's cleanup; when true, the Excel application reference is released
		/// instead of kept for reuse.
		/// </summary>
		private bool m_bDontKeepExcelAutomationInterface = false;

		#endregion

		//---------------------------------------------------------------------------

		#region public properties

		public Microsoft.Office.Interop.Excel._Workbook Workbook
		{
			get
			{
				return m_oWorkbook;
			}
			set
			{
				m_oWorkbook = value;
			}
		}
		
		public VFGraphTableViewerFactory Factory
		{
			get
			{
				return m_factory;
			}
			set
			{
				m_factory = value;
			}
		}

		public Microsoft.Office.Interop.Excel.Sheets Sheets
		{
			get
			{
				return m_oSheets;
			}
			set
			{
				m_oSheets = value;
			}
		}

		public Rectangle WindowPosition
		{
			get
			{
				return m_windowPosition;
			}
			set
			{
				m_windowPosition = value;
			}
		}

		public bool WorkbookAlive
		{
			get
			{
				return m_bWorkbookAlive;
			}
			set
			{
				m_bWorkbookAlive = value;
			}
		}

		public bool OfflineMode
		{
			get
			{
				return m_bOfflineMode;
			}
			set
			{
				m_bOfflineMode = value;
			}
		}

		public bool DontKeepExcelAutomationInterface
		{
			get
			{
				return m_bDontKeepExcelAutomationInterface;
			}
			set
			{
				m_bDontKeepExcelAutomationInterface = value;
			}
		}

		/// <summary>
		///	Number of views of this viewer
		/// </summary>
		public int CountViews
		{
			get
			{
				return m_graphTableViews.Count;
			}
		}

		#endregion

		//---------------------------------------------------------------------------

		#region public methods

		public bool LoadTemplateWorkbook()
		{
			// The template is expected in the ResultsExcel directory under the fixed name in
			// m_sTemplateWorkbookFilename.
			string templateWorkbookPath = Path.Combine( VFDirectories.ResultsExcel, m_sTemplateWorkbookFilename );
	
			try
			{
				// Switches the thread culture to English before calling Excel, as SaveTo does.
				VFCulture.SetCultureEnglishOnCurrentThread();

				m_oWorkbook = Factory.Workbooks.Open( templateWorkbookPath,
													   false, // UpdateLinks
													   false, // ReadOnly
													   System.Type.Missing, // Format
													   System.Type.Missing, // Password
													   System.Type.Missing, // WriteResPassword
													   false, // IgnoreReadOnlyRecommended
													   System.Type.Missing, // Origin
													   System.Type.Missing, // Delimiter
													   System.Type.Missing, // Editable
													   false, // Notify
													   System.Type.Missing, // Converter
													   false, // AddToMru
													   true, // Local
													   System.Type.Missing); // CorruptLoad

				// Cleared first so that, if reading Sheets throws, the field stays null and
				// CreateView fetches it again.
				m_oSheets = null;
				m_oSheets = m_oWorkbook.Sheets;
			}
			catch (System.Exception ex)
			{
				string msg = string.Format("Error: {0}, Line: {1}", ex.Message, ex.Source );

				VFLogger.Instance.Critical(msg);
				this.Log.Internal( ex);

				// On failure the workbook field keeps its previous value, which is null on a first
				// load.
				return false;
			}

			return true;
		}

		/// <summary>
		///	Something bad happened, close ourselves and everything
		/// </summary>
		public bool CleanupOnError( string errorMessage )
		{
			// Null or empty messages are not logged; cleanup runs either way.
			if ( errorMessage != null &&
				 errorMessage.Length > 0 )
			{
				this.Log.Warning(  errorMessage );
			}
			CleanupExcelAutomation(); // close ourselves but take no cognizance of killExcel flag

			// Always returns false, so callers can return its result directly as their failure
			// value.
			return false;
		}

		public void CleanupExcelAutomation()
		{
			// Marked dead first, so Close and SaveTo stop touching the workbook even if a later
			// step throws.
			WorkbookAlive = false;

			// Every view is closed in list order and the list is emptied, so CountViews becomes 0.
			if ( m_graphTableViews.Count > 0 )
			{
				foreach ( VFGraphTableView item in m_graphTableViews )
				{
					item.Close();
				}

				m_graphTableViews.Clear();
			}

			if ( m_oSheets != null )
			{
				// Only the runtime wrapper is released here; the workbook is not closed, which
				// Close does beforehand.
				if (Marshal.IsComObject( m_oSheets )) Marshal.ReleaseComObject( m_oSheets ); // the Excel stand-in is not COM
			}

			if ( m_oWorkbook != null )
			{
				if (Marshal.IsComObject( m_oWorkbook )) Marshal.ReleaseComObject( m_oWorkbook ); // the Excel stand-in is not COM
			}

			// Nulling both makes CreateView load the template again next time.
			m_oSheets = null;
			m_oWorkbook = null;
		}

		/// <summary>
		///	Check that factory etc. is still valid
		/// </summary>
		private bool CheckFactoryAvailable( bool excelToo )
		{
			// CreateView passes excelToo false because it starts or checks Excel itself through
			// SetExcel.
			if ( Factory == null )
			{
				this.Log.Warning( "The VFGraphTableViewerFactory is missing");

				return false;
			}

			if ( excelToo &&
				 Factory.ExcelApplication == null )
			{
				this.Log.Warning( "Excel is missing");

				return false;
			}

			return true;
		}

		public IVFGraphTableView CreateView()
		{
			if ( !CheckFactoryAvailable( false) )
			{
				return null;
			}

			// SetExcel starts Excel or restarts a dead instance; null means no usable Excel.
			if ( Factory.SetExcel() == null )
			{
				return null;
			}

			// Short-circuit: the template is loaded only when no workbook is held yet.
			if ( m_oWorkbook == null && !LoadTemplateWorkbook() )
			{
				return null;
			}

			if ( m_oSheets == null )
			{
				m_oSheets = m_oWorkbook.Sheets;
			}
			
			// The index is the current count, so the first view gets 0 and the second 1.
			m_view = new VFGraphTableView(m_graphTableViews.Count, this);
			m_graphTableViews.Add( m_view );
			
			return m_view;
		}

		public bool Show()
		{
			this.Log.Internal( "Show");

			if ( !CheckFactoryAvailable( true) )
			{
				return false;
			}

			// Without a view, the viewer is marked not to keep Excel, so the factory quits Excel,
			// releases it and kills the tracked process without restarting it.
			if ( m_view == null )
			{
				DontKeepExcelAutomationInterface = true;
				Factory.CleanupExcelAutomation( true );
				this.Log.Warning( "No view for this viewer initialized");

				return false;
			}

			if ( !m_bWindowsTiled )
			{
				Rectangle rectWindow = Factory.WindowPosition;

				// Example: with the factory width of 1018, a single view gets a 509-wide window,
				// while two or more use the full 1018.
				if ( m_graphTableViews.Count == 1)
				{
					rectWindow.Width = Factory.ExcelWindowWidth/2;
				}
				else
				{
					rectWindow.Width = Factory.ExcelWindowWidth;
				}

				// The factory setter moves Excel only when Excel is already visible, so this may
				// only store the rectangle.
				Factory.WindowPosition = rectWindow;

				if ( !m_bVisible )
				{
					m_bVisible = Factory.ExcelApplication.Visible = true;
				}

				if ( TileWindows() )
				{
					m_bWindowsTiled = true;
				}
				else
				{
					this.Log.Warning(  "TileWindows failed");
				}
			}
			else
			{
				m_bVisible = Factory.ExcelApplication.Visible = true;
			}

			// In offline mode the factory releases its references without quitting, because
			// OfflineMode stops it from keeping the instance. Excel stays open and visible for the
			// user but is no longer automated.
			if ( OfflineMode )
			{
				Factory.ExcelApplication.DisplayAlerts = false; 
				Factory.CleanupExcelAutomation(false);
			}

			return true;
		}
		
		public bool Hide()
		{
			this.Log.Info( "Hide");

			if ( !CheckFactoryAvailable( true) )
			{
				return false;
			}

			if ( m_bVisible )
			{
				m_bVisible = Factory.ExcelApplication.Visible = false;
			}

			return true;
		}
		
		public bool Close()
		{
			// Cleared even when the method returns early, so a later Show takes its no-view path.
			if ( m_view != null)
				m_view = null;

			if ( !CheckFactoryAvailable( true) )
			{
				return false;
			}

			try
			{
				// An already released workbook counts as closed successfully.
				if ( !WorkbookAlive )
				{
					return true;
				}

				Trace.WriteLine("Closing viewer {0}", Factory.ExcelApplication.Caption);

				if ( m_bVisible)
				{
					m_bVisible = Factory.ExcelApplication.Visible = false;
				}

				if ( m_oWorkbook != null )
				{
					// Closes the workbook without saving changes before the views are closed.
					m_oWorkbook.Close( false, "", false ); 	

					if ( m_graphTableViews.Count > 0 )
					{
						for( int l=0; l < m_graphTableViews.Count; l++)
						{
							// Delete the views sheets and other associated objects
							((VFGraphTableView)m_graphTableViews[l]).Close();
						}

						m_graphTableViews.Clear();
					}

					// Offline viewers have the factory quit Excel and kill its process; otherwise
					// only this viewer's references are released, and Excel stays for reuse.
					if ( OfflineMode )
					{
						Factory.CleanupExcelAutomation( true );
					}
					else
					{
						CleanupExcelAutomation();
					}
				}
			}
			catch (System.Exception ex)
			{
				string msg = String.Format("Error: {0}, Line: {1}", ex.Message, ex.Source );

				if ( !m_bFinalize )
				{
					this.Log.Warning( msg  );
					this.Log.Internal(ex );
				}

				// After any failure the whole factory is closed, which closes all workbooks and
				// quits Excel.
				Factory.Close();
				return false;
			}

			return true;
		}

		public bool Print( bool printGraphs, bool printTables )
		{
			bool bWorked = true;

			// Stops at the first view that fails, so later views are not printed; an empty list
			// returns true.
			for( int l=0; l < m_graphTableViews.Count; l++)
			{
				bWorked = ((VFGraphTableView)m_graphTableViews[l]).Print( printGraphs, printTables );

				if ( !bWorked )
				{
					break;
				}
			}

			if ( !bWorked )
			{
				this.Log.Warning(  "Failed to print all sheets");
			}

			return bWorked;
		}


		public override bool SaveTo( string fileName)
		{
			VFCulture.SetCultureEnglishOnCurrentThread();

			if ( !WorkbookAlive )
			{
				this.Log.Warning(  "Failed to save because excel died");
				return false;
			}

			try
			{
				// With alerts off, SaveAs replaces an existing file without asking.
				Factory.ExcelApplication.DisplayAlerts = false;
				Microsoft.Office.Interop.Excel.XlFileFormat saveFormat = Factory.ExcelApplication.DefaultSaveFormat;

				FileInfo fi = new FileInfo( fileName );

				// Example: "report" becomes "report.xls" in the normal workbook format, "a.xlsx"
				// uses Open XML, and "a.csv" or "A.XLS" keep Excel's default save format, since
				// the comparison is exact.
				if ( fi.Extension == "" )
				{
					fileName += ".xls";
					saveFormat = Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal;
				}
				else if ( fi.Extension == ".xls" )
				{
					saveFormat = Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal;
				}
				else if ( fi.Extension == ".xlsx" )
				{
					saveFormat = Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook;
				}

				m_oWorkbook.SaveAs( fileName, 		// FileName 
									saveFormat, 	// FileFormat
									Type.Missing, 	// Password 
									Type.Missing, 	// WriteResPassword 
									false, 			// ReadOnlyRecommended 
									false, 			// CreateBackup 
									Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, 
									Type.Missing, 	// ConflictResolution 
									false, 			// AddToMru 
									Type.Missing, 	// TextCodepage 
									Type.Missing, 	// TextVisualLayout 
									true ); 		// Local 

				Factory.ExcelApplication.DisplayAlerts = true;
			}
			catch (System.Exception ex)
			{
				string msg = String.Format("Excel Error, please check Excel activation status and if you have agreed to the Excel EULA! Error: {0} Line: {1}", ex.Message, ex.Source );

				this.Log.Warning( msg  );
				this.Log.Internal(ex );

				return false;
			}

			return true;
		}

		#endregion

		//---------------------------------------------------------------------------

		#region private helper methods

		private bool TileWindows()
		{
			if ( Factory.ExcelApplication == null )
			{
				return false;
			}

			VFGraphTableView viewBottom = null;
			int l = 0;

			try
			{
				viewBottom = null;

				int nbSheets = m_oSheets.Count;

				this.Log.Internal( "TileWindows");

				// Excel is made visible before its windows are arranged or maximized.
				if ( !m_bVisible )
				{
					Factory.ExcelApplication.Visible = m_bVisible = true;
				}

				// Several sheets are tiled side by side; a single sheet gets its window maximized
				// instead.
				if ( m_oWorkbook.Sheets.Count > 1 )
				{
					m_oWorkbook.Windows.Arrange( Microsoft.Office.Interop.Excel.XlArrangeStyle.xlArrangeStyleTiled, false, false, false );
				}
				else
				{
					Factory.ExcelApplication.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
				}

				// The first view serves as the reference for every view's zoom and scroll,
				// including its own.
				for( l=0; l < m_graphTableViews.Count; l++)
				{
					VFGraphTableView viewCurrent = (VFGraphTableView)m_graphTableViews[l];

					if ( viewBottom == null )
					{
						viewBottom = viewCurrent;
					}

					// A null entry stops tiling with false, leaving later views unadjusted.
					if ( viewCurrent != null )
					{
						viewCurrent.SetZoomAndScrollPosition( viewBottom);
					}
					else
					{
						this.Log.Warning(  "SetZoomAndScrollPosition failed for view " + l );
						return false;
					}
				}

				// After layout, the first view is made the active Excel window.
				lock ( m_view )
				{
					((VFGraphTableView)m_graphTableViews[0]).SwitchExcelActive(true);
				}
			}
			catch (System.Exception ex)
			{
				// might fail with COM component no longer available
				// after you close excel manually
				this.Log.Warning(  "Error: " + ex.Message + ", Line: " + ex.Source );
				this.Log.Internal( ex );

				// Any failure leaves m_bWindowsTiled false in Show, so the next Show tries again.
				return false;
			}

			return true;
		}

		#endregion // private helper methods
	}
}
