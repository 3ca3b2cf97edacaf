/*
 * Owns the single Excel Application automation object and its Workbooks collection that its viewer
 * works on. It tracks the Excel process it started by ID, so it can kill that process on teardown
 * or in a later session. SetExcel starts Excel when none is held, or probes an existing instance
 * and restarts it if it no longer responds. It then caches Excel's list and decimal separators and
 * hides the window. CreateViewer replaces the current viewer. CleanupExcelAutomation tears down in
 * order: viewer, Quit, Workbooks, Application, process. It may then start Excel again, depending
 * on the viewer's DontKeepExcelAutomationInterface and OfflineMode flags and on m_bFinalize.
 */
#define CATCH_PROCESS_ABORT_EXCEPTION

using System;
using System.Diagnostics;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Reflection;
using System.Runtime.InteropServices;
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Data;
using TelbeRen.DormeDor.Logging;


namespace TelbeRen.DormeDor.ExcelGraphTableViewer
{
	/// <summary>
	/// Read-only graph viewer using Excel
	/// </summary>
	public class VFGraphTableViewerFactory : VFComponentClass, IVFGraphTableViewerFactory
	{
		/// <summary>
		/// Filled by SetExcel from Excel's list separator. It is static, so the most recently
		/// started Excel sets it for all instances.
		/// </summary>
		public static string m_sRangeSeparator = "";

		/// <summary>
		/// Filled by SetExcel from Excel's decimal separator, under the same static sharing as the
		/// range separator.
		/// </summary>
		private static string m_sDecimalSeparator = "";

		public static string DecimalSeparator
		{
			get { return m_sDecimalSeparator; }
		}

		public static string m_sStringSeparator = "|";

		#region VFComponentClass

		public VFGraphTableViewerFactory () : base("Excel Graph Table Viewer")
		{
			VFCulture.SetCultureEnglishOnCurrentThread();

			// Registry-backed flag under this component's key, false when nothing is stored.
			VFBoolean fullScreen = new VFBoolean( "Use full screen size for excel viewer", false );
			fullScreen.Load( this.RegistryParentKey);

			if ( fullScreen.Value )
			{
				// Example: a first screen with a 1920×1040 working area gives the rectangle (200,
				// 1, 1920, 1040).
				m_windowPosition = new Rectangle(200,1,Screen.AllScreens[0].WorkingArea.Width, Screen.AllScreens[0].WorkingArea.Height);
			}
			else
			{
				m_windowPosition = new Rectangle(1,1,1024,769);
			}

			// Excel is started during construction; failures are only logged inside SetExcel.
			SetExcel();
		}

		~VFGraphTableViewerFactory ()
		{
			m_bFinalize = true;
		}

		#endregion // VFComponentClass

		//---------------------------------------------------------------------------

		#region private variables

		private const string m_sApplicationString = "EXCEL";
		/// <summary>
		/// Set only when StartExcelGetID runs with killPreviousExcel and finds a newly appeared
		/// EXCEL process; -1 means no tracked ID.
		/// </summary>
		private Process m_process = null;
		private int m_processID = -1;
		
		/// <summary>
		/// Only one viewer is tracked; CreateViewer replaces it.
		/// </summary>
		private VFGraphTableViewer m_graphTableViewer = null;
		private Rectangle m_windowPosition;

		/// <summary>
		/// Once true, CleanupExcelAutomation no longer restarts Excel, and workbook-close errors in
		/// Close go to Trace instead of the log.
		/// </summary>
		private bool m_bFinalize = false;
		/// <summary>
		/// Not changed anywhere in this class; the viewer uses half of it for a single view.
		/// </summary>
		private int m_nExcelWindowWidth = 1018;

		private global::Microsoft.Office.Interop.Excel.Application m_oExcel = null;
		private Microsoft.Office.Interop.Excel.Workbooks m_oWorkbooks = null;
			
		#endregion // private variables

		//---------------------------------------------------------------------------

		#region public properties

		/// <summary>
		///	Width of excel window in tiling mode for graph table viewer
		/// </summary>
		public int ExcelWindowWidth
		{
			get
			{
				return m_nExcelWindowWidth;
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
				// The rectangle is stored even if applying it fails.
				m_windowPosition = value;

				try
				{
					if ( m_oExcel.Visible )
					{
						m_oExcel.Left = m_windowPosition.Left;
						m_oExcel.Top = m_windowPosition.Top;
						// Scales by 0.75 to convert pixels to points at 96 dpi. For example, a
						// width of 1024 becomes 768 points.
						m_oExcel.Width = (m_windowPosition.Width*0.75);
						m_oExcel.Height = (m_windowPosition.Height*0.75);
					}
				}
				catch ( System.Exception ex )
				{
					// Errors are logged, including the case where no Excel is held.
					Log.Critical( ex );
				}
			}
		}

		public Microsoft.Office.Interop.Excel.Application ExcelApplication
		{
			get
			{
				return m_oExcel;
			}
		}

		public Microsoft.Office.Interop.Excel.Workbooks Workbooks
		{
			get
			{
				return m_oWorkbooks;
			}
			set
			{
				m_oWorkbooks = value;
			}
		}

		#endregion // public properties

		//---------------------------------------------------------------------------

		#region interface IVFGraphTableViewerFactory implementation

		/// <summary>
		///	Creates a graph viewer (=Excel workbook)
		/// </summary>
		public IVFGraphTableViewer CreateViewer()
		{
			// Ensures a live Excel before the viewer's constructor uses ExcelApplication and
			// Workbooks.
			if ( SetExcel() == null )
			{
				VFLogger.Instance.Critical("No valid instance of Excel found or created");

				return null;
			}

			if ( m_graphTableViewer != null )
			{
				m_graphTableViewer = null;
			}

			m_graphTableViewer = new VFGraphTableViewer(this);
			
			return m_graphTableViewer;
		}

		/// <summary>
		///	Does nothing at the moment, just a placeholder
		/// </summary>
		public virtual bool Show()
		{
			return true;
		}

		/// <summary>
		///	Does nothing at the moment, just a placeholder
		/// </summary>
		public virtual bool Hide()
		{
			return true;
		}

		public bool Close()
		{
			if ( m_oExcel != null  )
			{
				try
				{
					if ( m_graphTableViewer != null )
					{
						// All open workbooks are closed only while the viewer's workbook is still
						// alive.
						if ( m_graphTableViewer.WorkbookAlive )
						{
							try
							{
								Workbooks.Close();
							}
							catch (System.Exception exWb)
							{
								string msg = String.Format("Error: {0}, Line: {1}", exWb.Message, exWb.Source );

								if ( !m_bFinalize )
								{
									this.Log.Warning( msg  );
									this.Log.Internal(exWb );
								}
								else
								{
									Trace.WriteLine(msg);
								}
							}
						}
					}

					// Set before cleanup so it does not start a fresh Excel, and later cleanups
					// won't either.
					m_bFinalize = true;

					CleanupExcelAutomation(true);
				}
				catch
				{
				}

			}

			return true;
		}

		public bool CleanupExcelAutomation( bool removeExcel )
		{
			// True only when a viewer exists and has neither DontKeepExcelAutomationInterface nor
			// OfflineMode set.
			bool bSaveExcelProcess = false;

			if ( m_graphTableViewer != null )
			{
				bSaveExcelProcess = ( !m_graphTableViewer.DontKeepExcelAutomationInterface );

				if ( bSaveExcelProcess )
				{
					bSaveExcelProcess = ( !m_graphTableViewer.OfflineMode);
				}

				// The viewer releases its workbook, sheets and views before Excel itself is
				// touched.
				m_graphTableViewer.CleanupExcelAutomation();
			}

			if ( m_oExcel != null)
			{
				if ( removeExcel )
				{
					try
					{
						m_oExcel.Quit();
						// The viewer reference is dropped only if Quit succeeds.
						m_graphTableViewer = null;
					}
					catch
					{
					}
				}
			}

			if ( m_oWorkbooks != null )
			{
				if (Marshal.IsComObject( m_oWorkbooks )) Marshal.ReleaseComObject( m_oWorkbooks ); // the Excel stand-in is not COM
				m_oWorkbooks = null;
			}

			// Releases the Application unless it is to be kept. GC.Collect then lets remaining
			// runtime wrappers be freed so the process can end.
			if ( !bSaveExcelProcess || removeExcel)
			{
				if ( m_oExcel != null )
				{
					if (Marshal.IsComObject( m_oExcel )) Marshal.ReleaseComObject( m_oExcel ); // the Excel stand-in is not COM
					m_oExcel = null;
				}

				GC.Collect();
			}

			if ( removeExcel )
			{
				try
				{
					if ( m_process != null )
					{
						// A process still running after Quit is killed. The wait is capped at 5000
						// ms, and the tracked ID is reset either way.
						if ( !m_process.HasExited )
						{
							m_process.Kill();
						}

						m_process.WaitForExit( 5000 );
						m_process = null;
					}
				}
				catch
				{
				}

				{
					m_processID = -1;
				}
			}

			// Example: a dead Excel found by SetExcel leads here with removeExcel true and a
			// normal viewer. bSaveExcelProcess is true, so SetExcel runs again and starts a new
			// instance.
			if ( bSaveExcelProcess && !m_bFinalize )
			{
				SetExcel();
			}

			return true;
		}

		/// <summary>
		/// Tries to open an exel file, e.g. a proper .xls file 
		/// that can be used as a viewer.
		/// </summary>
		public bool LoadViewer( string fileName )
		{
			// Opens the file through the Application's own Workbooks collection, not the cached
			// Workbooks property.
			if ( m_oExcel.Workbooks.Open( fileName, false, false, 
	                                      System.Reflection.Missing.Value, 
	                                      System.Reflection.Missing.Value, 
	                                      System.Reflection.Missing.Value, false, 
	                                      System.Reflection.Missing.Value, 
	                                      System.Reflection.Missing.Value, 
	                                      System.Reflection.Missing.Value, false, 
	                                      System.Reflection.Missing.Value, false, true, 
	                                      System.Reflection.Missing.Value) != null )
			{
				// Undoes the viewer constructor's switch-off of screen updating, tracked through
				// the static flags.
				if ( !m_bScreenUpdating )
				{
					m_bScreenUpdating = m_oExcel.ScreenUpdating = true;
				}

				if ( !m_bCalculating )
				{
					m_bCalculating = true;
					m_oExcel.Calculation = Microsoft.Office.Interop.Excel.XlCalculation.xlCalculationAutomatic;
				}

				m_oExcel.Visible = true;
			}
			else
			{
				return false;
			}

			return true;
		}

		#endregion // interface IVFGraphTableViewerFactory implementation

		//---------------------------------------------------------------------------

		#region private helper methods

		public static bool m_bScreenUpdating = true;
		public static bool m_bCalculating = true;
		/// <summary>
		/// -99 means no Excel has been started with process tracking in this process yet;
		/// StartExcelGetID sets it once it identifies the new process.
		/// </summary>
		public static int m_mainExcelProcessID	=	-99;

		private bool StartExcelGetID( bool killPreviousExcel )
		{
			// Registry value holding the ID of the Excel process started by an earlier run; the
			// current m_processID is the default.
			VFInteger mainProcessSave = new VFInteger("Main Excel Process ID", m_processID);
				mainProcessSave.Load( this.RegistryParentKey);

			List<int> processIDsBeforeExcelStart = new List<int>();

			// determine list of Excel IDs before starting excel !!!
			if ( killPreviousExcel )
			{
				// kill the excel stored as main excel process, remember all others
				Process[] prcs = Process.GetProcessesByName( m_sApplicationString );

				// If no running EXCEL process has the saved ID, m_processID keeps that saved
				// value.
				m_processID = mainProcessSave.Value;

				foreach (Process p in prcs)
				{
					if ( m_processID == p.Id )
					{
						p.Kill();
						m_process = null;
						m_processID = -1;
					}
					else
					{
						// Snapshot of the other EXCEL processes, so the one started next can be
						// told apart.
						processIDsBeforeExcelStart.Add( p.Id );
					}
				}
			}

			// Start excel process
			try
			{
				// the Excel application class (CLSID 00024500-0000-0000-C000-000000000046)
				m_oExcel = new Microsoft.Office.Interop.Excel.Application();
			}
			catch ( System.Exception ex )
			{
				VFLogger.Instance.Critical("Failed to initialize Excel. Is Excel (>=2000) installed ?");
				string msg = string.Format("Error: {0}, Line: {1}", ex.Message, ex.Source );
				VFLogger.Instance.Critical(msg);
				VFLogger.Instance.Internal( ex);

				// Returns false only when the Application cannot be created; failing to identify
				// the process still returns true.
				return false;
			}

			if ( killPreviousExcel )
			{
				Process[] prcs = Process.GetProcessesByName( m_sApplicationString );

				foreach (Process p in prcs)
				{
					// The first EXCEL process absent from the snapshot is taken as the new one.
					// Its ID is saved to the registry and the settings file and copied to the
					// static field. If none is new, the static stays -99 and the next start
					// repeats the kill pass.
					if ( !processIDsBeforeExcelStart.Contains( p.Id ) )
					{
						// if process Id is new then we assume this is the right
						// process to get
						m_processID = p.Id;
						m_process = p;

						mainProcessSave.Value = m_processID;
						mainProcessSave.SaveProperty = true;
						mainProcessSave.Save(this.RegistryParentKey);
						VFXml2Serializer.Instance.SaveSettingsFile();

						m_mainExcelProcessID = m_processID;
						break;
					}
				}
			}

			return true;
		}

		public Microsoft.Office.Interop.Excel.Application SetExcel()
		{
			bool bStartNew = false;

			try
			{
				if ( m_oExcel == null)
				{
					// first time that Excel gets initialized, kill the previous excel instance
					
					if ( m_mainExcelProcessID == -99 )
					{
						// The kill-and-track pass runs only while no process has been identified
						// in this process.
						StartExcelGetID( true );
					}
					else
					{
						StartExcelGetID( false );
					}

					bStartNew = true;

				}
				else
				{
					// excel is instantiated, but is still there or has it crashed ???
					try
					{
						// Reading Visible serves as a probe: it throws when Excel no longer
						// responds, which leads to the catch.
						bool isVisible =  m_oExcel.Visible;

						if ( !CheckBadExcelAndClose() )
						{
							// A failed probe has already called Close, which quit Excel and nulled
							// it, so a new one is started below.
							bStartNew = true;
						}
					}
					catch
					{
						if ( m_oExcel != null )
						{
							CleanupExcelAutomation(true);
						}

						bStartNew = true;
						VFLogger.Instance.Info("Excel restarted");
					}
				}

				if ( bStartNew )
				{
					// Example: if startup failed, m_oExcel is still null and the International
					// read below throws. The exception is logged and null is returned.
					if ( m_oExcel == null )
					{
						StartExcelGetID( false );
					}
					
					VFCulture.SetCultureEnglishOnCurrentThread();
					
					// get culture-specific separators for later use, e.g. when creating ranges :
					m_sRangeSeparator = (string)(m_oExcel.International[Microsoft.Office.Interop.Excel.XlApplicationInternational.xlListSeparator] );
					m_sDecimalSeparator = (string)(m_oExcel.International[Microsoft.Office.Interop.Excel.XlApplicationInternational.xlDecimalSeparator] );

					Workbooks = m_oExcel.Workbooks;
					// New workbooks get one sheet, and Excel stays hidden, minimized and out of
					// the taskbar until a viewer shows it.
					m_oExcel.SheetsInNewWorkbook = 1;
					m_oExcel.ShowWindowsInTaskbar = false;
					m_oExcel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMinimized;
					m_oExcel.Visible = false;
				}
				else if ( m_oWorkbooks == null )
				{
					Workbooks = m_oExcel.Workbooks;
				}
			}
			catch (System.Exception ex)
			{
				string msg = String.Format("Error: {0}, Line: {1}", ex.Message, ex.Source );

				VFLogger.Instance.Critical( msg );
				VFLogger.Instance.Internal( ex);
			}

			return m_oExcel;
		}


		private bool CheckBadExcelAndClose()
		{
			bool bFine = true;

			if ( m_oExcel == null )
			{
				return false;
			}

			try
			{
				// Reading Workbooks.Count throws if Excel has died, which marks it as bad.
				int x = m_oExcel.Workbooks.Count;
			}
			catch
			{
				bFine = false;
			}

			if ( !bFine )
			{
				// Close releases and quits Excel and sets m_bFinalize, so later cleanups in this
				// instance do not restart Excel.
				Close();
			}

			return bFine;
		}
		#endregion // private helper methods
	}

	internal enum AxisTypeE
	{
		X1Axis = 0,
		Y1Axis,
		Y2Axis
	}
}
