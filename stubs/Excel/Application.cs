// Stand-in for Microsoft Excel (Microsoft.Office.Interop.Excel): the application, its workbooks and windows, kept in
// memory in this process. It starts no program (so it has no process id), runs no macro and computes nothing beyond
// what the viewer reads back (cell values, column widths, CountA). Workbooks are opened and saved with NPOI.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; }

        /// <summary>
        /// Setting this shows nothing in this stub; in Excel it makes the application window
        /// visible.
        /// </summary>
        public bool Visible { get; set; }

        public double Left { get; set; }

        public double Top { get; set; }

        public double Width { get; set; } = 768;

        public double Height { get; set; } = 576;

        public bool ScreenUpdating { get; set; } = true;

        public XlCalculation Calculation { get; set; } = XlCalculation.xlCalculationAutomatic;

        /// <summary>The list and decimal separators (those of an English Excel).</summary>
        public Dictionary<XlApplicationInternational, object> International { get; } = new Dictionary<XlApplicationInternational, object>
        {
            { XlApplicationInternational.xlListSeparator, "," }, { XlApplicationInternational.xlDecimalSeparator, "." }
        };

        public string DecimalSeparator
        {
            get { return (string)International[XlApplicationInternational.xlDecimalSeparator]; }
        }

        public int SheetsInNewWorkbook { get; set; } = 1;

        public bool ShowWindowsInTaskbar { get; set; } = true;

        public XlWindowState WindowState { get; set; } = XlWindowState.xlNormal;

        public bool DisplayAlerts { get; set; } = true;

        public XlFileFormat DefaultSaveFormat
        {
            // This is fixed and read-only in this stub; Excel's DefaultSaveFormat can be set and
            // follows the user's options.
            get { return XlFileFormat.xlOpenXMLWorkbook; }
        }

        /// <summary>The version of Excel whose interface the stand-in follows (Excel 2016).</summary>
        public string Version
        {
            // This is fixed in this stub; Excel reports the installed version.
            get { return "16.0"; }
        }

        public string Caption
        {
            get { return "Microsoft Excel" + (ActiveWorkbook == null ? "" : " - " + ActiveWorkbook.Name); }
        }

        public Workbook ActiveWorkbook { get; internal set; }

        public Window ActiveWindow
        {
            get { return ActiveWorkbook == null ? null : ActiveWorkbook.ActiveWindow; }
        }

        public dynamic ActiveSheet
        {
            get { return ActiveWorkbook == null ? null : ActiveWorkbook.ActiveSheet; }
        }

        public Chart ActiveChart { get; internal set; }

        /// <summary>The range last selected.</summary>
        public dynamic Selection { get; internal set; }

        public Sheets Sheets
        {
            get { return ActiveWorkbook.Sheets; }
        }

        /// <summary>The chart sheets of the active workbook; Add makes a chart.</summary>
        public Sheets Charts
        {
            get { return ActiveWorkbook.Charts; }
        }

        public WorksheetFunction WorksheetFunction { get; } = new WorksheetFunction();

        public double CentimetersToPoints(double Centimeters)
        {
            return Centimeters / 2.54 * 72.0;
        }

        public void Quit()
        {
            // Unlike Excel, this stub closes every workbook unsaved without asking; Excel prompts
            // for unsaved changes unless alerts are off, and then ends the application.
            Workbooks.Close();
        }
    }

    public class Workbooks
    {
        private readonly Application m_application;
        internal readonly List<Workbook> m_workbooks = new List<Workbook>();

        internal Workbooks(Application application)
        {
            m_application = application;
        }

        public int Count
        {
            get { return m_workbooks.Count; }
        }

        /// <summary>Reads the workbook file (.xls, .xlt, .xlsx) and makes it the active workbook.</summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword,
                             object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify,
                             object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            // Every argument other than Filename is ignored in this stub, whereas Excel honours
            // read-only, passwords, delimiters and the rest.
            Workbook workbook = WorkbookFile.Read(m_application, Filename);
            m_workbooks.Add(workbook);
            m_application.ActiveWorkbook = workbook;
            return workbook;
        }

        public void Close()
        {
            foreach (Workbook workbook in m_workbooks.ToList())
            {
                workbook.Close(false, Type.Missing, Type.Missing);
            }
        }
    }

    public class _Workbook
    {
        internal _Workbook(Application application, string name)
        {
            Application = application;
            Name = name;
            Sheets = new Sheets(this, false);
            Charts = new Sheets(this, true);
            NewWindow();
        }

        public Application Application { get; }

        public string Name { get; private set; }

        public Sheets Sheets { get; }

        public Sheets Charts { get; }

        public Windows Windows { get; } = new Windows();

        public dynamic ActiveSheet { get; internal set; }

        internal Window ActiveWindow { get; set; }

        internal int m_chartCount;

        public Window NewWindow()
        {
            Window window = new Window(this) { Caption = Name };
            Windows.Add(window);
            ActiveWindow = window;
            return window;
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            // SaveChanges and Filename are ignored here, so closing never saves; Excel saves the
            // workbook when SaveChanges is true.
            Application.Workbooks.m_workbooks.Remove((Workbook)this);
            if (Application.ActiveWorkbook == this)
            {
                Application.ActiveWorkbook = Application.Workbooks.m_workbooks.LastOrDefault();
            }
        }

        /// <summary>Writes the workbook: .xls for xlWorkbookNormal, .xlsx otherwise.</summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
                           object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru,
                           object TextCodepage, object TextVisualLayout, object Local)
        {
            WorkbookFile.Write(this, (string)Filename, FileFormat is XlFileFormat ? (XlFileFormat)FileFormat : Application.DefaultSaveFormat);
            Name = System.IO.Path.GetFileName((string)Filename);
        }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(Application application, string name) : base(application, name)
        {
        }
    }

    /// <summary>The worksheets or the chart sheets of a workbook.</summary>
    public class Sheets
    {
        private readonly _Workbook m_workbook;
        private readonly bool m_charts;
        internal readonly List<object> m_sheets = new List<object>();

        internal Sheets(_Workbook workbook, bool charts)
        {
            m_workbook = workbook;
            m_charts = charts;
        }

        public int Count
        {
            get { return m_sheets.Count; }
        }

        /// <summary>The sheet by its number (from 1) or its name.</summary>
        public object this[object Index]
        {
            get
            {
                string name = Index as string;
                if (name == null)
                {
                    return m_sheets[Convert.ToInt32(Index) - 1];
                }
                object sheet = m_sheets.FirstOrDefault(s => (s is _Worksheet ? ((_Worksheet)s).Name : ((_Chart)s).Name) == name);
                if (sheet == null)
                {
                    throw new ArgumentException("No sheet named " + name);
                }
                return sheet;
            }
        }

        /// <summary>Adds a chart sheet (Charts.Add) and makes it the active chart.</summary>
        public Chart Add()
        {
            if (!m_charts)
            {
                throw new NotSupportedException("The Excel stand-in adds chart sheets only");
            }
            Chart chart = new Chart(m_workbook, "Chart" + (m_workbook.m_chartCount += 1));
            m_sheets.Add(chart);
            m_workbook.Application.ActiveChart = chart;
            return chart;
        }
    }

    public class Window
    {
        private readonly _Workbook m_workbook;

        internal Window(_Workbook workbook)
        {
            m_workbook = workbook;
        }

        public Application Application
        {
            get { return m_workbook.Application; }
        }

        public string Caption { get; set; }

        public XlWindowState WindowState { get; set; } = XlWindowState.xlNormal;

        public double UsableWidth
        {
            get { return Application.Width; }
        }

        public double UsableHeight
        {
            get { return Application.Height; }
        }

        public double Zoom { get; set; } = 100;

        public bool DisplayVerticalScrollBar { get; set; } = true;

        public void Activate()
        {
            m_workbook.ActiveWindow = this;
            Application.ActiveWorkbook = (Workbook)m_workbook;
        }
    }

    public class Windows : List<Window>
    {
        public XlArrangeStyle ArrangeStyle { get; private set; }

        public void Arrange(XlArrangeStyle ArrangeStyle, object ActiveWorkbook, object SyncHorizontal, object SyncVertical)
        {
            // This stub only records the style and moves no window, unlike Excel, which arranges
            // the windows.
            this.ArrangeStyle = ArrangeStyle;
        }
    }

    public class WorksheetFunction
    {
        /// <summary>The number of cells of the range that are not empty.</summary>
        public double CountA(object Arg1)
        {
            return ((Range)Arg1).CellValues().Count(v => v != null);
        }
    }
}
