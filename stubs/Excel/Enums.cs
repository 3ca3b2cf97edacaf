// Stand-in for Microsoft Excel (Microsoft.Office.Interop.Excel, Microsoft.Office.Core): the enumerations the Excel
// viewer uses, with Excel's numbers (the viewer's macros compare them as numbers).
namespace Microsoft.Office.Interop.Excel
{
    public enum XlCalculation { xlCalculationAutomatic = -4105, xlCalculationManual = -4135 }

    public enum XlApplicationInternational { xlDecimalSeparator = 3, xlListSeparator = 5 }

    public enum XlWindowState { xlMaximized = -4137, xlMinimized = -4140, xlNormal = -4143 }

    public enum XlFileFormat { xlWorkbookNormal = -4143, xlOpenXMLWorkbook = 51 }

    public enum XlSaveAsAccessMode { xlNoChange = 1 }

    public enum XlArrangeStyle { xlArrangeStyleTiled = 1 }

    public enum XlLineStyle { xlContinuous = 1, xlDash = -4115, xlDashDot = 4, xlDot = -4118, xlLineStyleNone = -4142 }

    public enum XlBordersIndex { xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10, xlInsideVertical = 11 }

    public enum XlBorderWeight { xlHairline = 1, xlThin = 2, xlMedium = -4138, xlThick = 4 }

    public enum XlErrorBarDirection { xlY = 1 }

    public enum XlErrorBarInclude { xlErrorBarIncludeBoth = 1 }

    public enum XlErrorBarType { xlErrorBarTypeCustom = -4114 }

    public enum XlEndStyleCap { xlCap = 1 }

    public enum XlAxisType { xlCategory = 1, xlValue = 2 }

    public enum XlAxisGroup { xlPrimary = 1, xlSecondary = 2 }

    public enum XlScaleType { xlScaleLinear = -4132, xlScaleLogarithmic = -4133 }

    public enum XlMarkerStyle
    {
        xlMarkerStyleSquare = 1, xlMarkerStyleTriangle = 3, xlMarkerStyleCircle = 8, xlMarkerStylePlus = 9,
        xlMarkerStyleNone = -4142, xlMarkerStyleX = -4168
    }

    public enum XlHAlign { xlHAlignCenter = -4108 }

    public enum XlChartLocation { xlLocationAsObject = 2 }

    /// <summary>
    /// This stub lists only one chart type, whereas Excel's XlChartType has many more.
    /// </summary>
    public enum XlChartType { xlXYScatterLines = 74 }

    public enum XlRowCol { xlColumns = 2 }

    public enum XlPlacement { xlFreeFloating = 3 }

    public enum XlColorIndex { xlColorIndexAutomatic = -4105 }

    public enum XlPattern { xlPatternSolid = 1 }
}

namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoTrue = -1, msoFalse = 0 }

    public enum MsoScaleFrom { msoScaleFromTopLeft = 0 }
}
