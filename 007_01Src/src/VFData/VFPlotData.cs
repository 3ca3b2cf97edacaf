/*
 * Represents one plotted series. It holds references to an x column, a y column and an optional
 * uncertainty column, plus its colour, line style, line thickness and marker settings. Callers
 * first bind columns by ID through the Set*Column methods, which look up the object and return
 * false if it is missing or not numeric. Data is then appended through AddXY or AddXYdY. Each
 * value must carry its column's unit or Unknown.
 */
using TelbeRen.DormeDor.Base;
using System;
using System.Drawing;

namespace TelbeRen.DormeDor.Data
{
  public class VFPlotData : VFPropertyOwner
  {
    public VFPlotData(string name) : base(name)
    {
      // Field initializers run before this body, so the registered objects are the same instances
      // that the properties below read and write.
      Add(m_xColumn);
      Add(m_yColumn);
      Add(m_uncertaintyColumn);
      Properties.Add(m_plotColor);
      Properties.Add(m_lineStyle);
      Properties.Add(m_lineThickness);
      Properties.Add(m_marker);
    }

    public long PlotID
    {
      get { return UniqueRuntimeID; }
    }
    public bool SetXColumn(long columnID)
    {
      // The reference is stored before any check, so after a false return XColumn still holds the
      // rejected column, or null when the ID is not found or is not a column.
      m_xColumn.Value = (VFObject.GetObject(columnID) as VFColumnData);

      if (XColumn == null)
      {
        Log.Critical(string.Format("A column with ID {0} does not exist.", columnID));
        return false;
      }


      // Unlike the y and uncertainty columns, an x column of another entry type is accepted if
      // every entry parses as a double. For example, "1" and "2.5" pass but "abc" fails, and an
      // empty list passes.
      if (XColumn.EntryType != ColumnEntryType.Number)
      {
        try
        {
          foreach (string s in XColumn.EntryList)
          {
            Convert.ToDouble(s);
          }
        }
        catch (InvalidCastException e)
        {
          Log.Critical("X-column is not a number column");
          return false;
        }
        catch (FormatException)
        {
          Log.Critical("X-column is not a number column");
          return false;
        }
      }

      return true;
    }
    public VFColumnData XColumn
    {
      get { return m_xColumn.Value as VFColumnData; }
    }
    public bool SetYColumn(long columnID)
    {
      m_yColumn.Value = (VFObject.GetObject(columnID) as VFColumnData);


      if (YColumn == null)
      {
        Log.Critical(string.Format("A column with ID {0} does not exist.", columnID));
        return false;
      }

      if (YColumn.EntryType != ColumnEntryType.Number)
      {
        Log.Critical("y column is not a number column");
        return false;
      }

      return true;
    }

    public VFColumnData YColumn
    {
      get { return m_yColumn.Value as VFColumnData; }
    }

    public bool SetUncertaintyColumn(long columnID)
    {
      m_uncertaintyColumn.Value = (VFObject.GetObject(columnID) as VFColumnData);

      if (UncertaintyColumn == null)
      {
        Log.Critical(string.Format("A column with ID {0} does not exist.", columnID));
        return false;
      }


      if (UncertaintyColumn.EntryType != ColumnEntryType.Number)
      {
        Log.Critical("Uncertainty column is not a number column");
        return false;
      }

      return true;
    }
    public VFColumnData UncertaintyColumn
    {
      get { return m_uncertaintyColumn.Value as VFColumnData; }
      set { m_uncertaintyColumn.Value = value; }
    }
    public Color PlotColor
    {
      get { return m_plotColor.Value; }
      set { m_plotColor.Value = value; }
    }
    public LineStyleType LineStyle
    {
      get { return m_lineStyle.Value; }
      set { m_lineStyle.Value = value; }
    }
    public LineThicknessType LineThickness
    {
      get { return m_lineThickness.Value; }
      set { m_lineThickness.Value = value; }
    }
    public MarkerType Marker
    {
      get { return m_marker.Value; }
      set { m_marker.Value = value; }
    }

    /// <summary>
    /// A value passes the unit check when its unit equals the column's or is Unknown. It is then
    /// cast to VFParameter&lt;double&gt;, so any other kind of VFValue throws InvalidCastException.
    /// </summary>
    public bool AddY(VFValue y)
    {
      if (YColumn == null)
      {
        Log.Critical("No y column found");
        return false;
      }

      if ((YColumn.Unit != y.Unit) && (y.Unit != UnitType.Unknown))
      {
        Log.Critical("y column unit mismatch");
        return false;
      }

      YColumn.EntryList.Add(((VFParameter<double>)y).Value);

      return true;
    }
    /// <summary>
    /// The uncertainty column is checked before AddY, so a missing one rejects the call before y is
    /// written. When both steps succeed, y and uncertainty gain one entry each.
    /// </summary>
    public bool AddYdY(VFUncertainValue y)
    {
      if (UncertaintyColumn == null)
      {
        Log.Critical("No uncertainty column found");
        return false;
      }

      if (!AddY(y))
      {
        Log.Critical("Could not add y value");
        return false;
      }

      UncertaintyColumn.EntryList.Add(y.Uncertainty);
      return true;
    }
    /// <summary>
    /// AddX repeats exactly the checks in CanAddX, so once y has been written the final AddX cannot
    /// fail and the two columns grow together.
    /// </summary>
    public bool AddXY(VFValue x, VFValue y)
    {
      if (!CanAddX(x))
      {
        Log.Critical("Could not add x value");
        return false;
      }
      if (!AddY(y))
      {
        Log.Critical("Could not add y value");
        return false;
      }
      if (!AddX(x))
      {
        Log.Critical("Could not add x value");
        return false;
      }
      return true;
    }
    /// <summary>
    /// Uses the same order as AddXY, with AddYdY also appending the uncertainty, so x, y and
    /// uncertainty each gain one entry on success.
    /// </summary>
    public bool AddXYdY(VFValue x, VFUncertainValue y)
    {
      if (!CanAddX(x))
      {
        Log.Critical("Could not add x value");
        return false;
      }
      if (!AddYdY(y))
      {
        Log.Critical("Could not add uncertain y value");
        return false;
      }
      if (!AddX(x))
      {
        Log.Critical("Could not add x value");
        return false;
      }

      return true;
    }

    // checked before a y is added, so that a pair is added whole or not at all
    private bool CanAddX(VFValue x)
    {
      return (XColumn != null) && ((XColumn.Unit == x.Unit) || (x.Unit == UnitType.Unknown));
    }

    protected bool AddX(VFValue x)
    {
      if (XColumn == null)
      {
        Log.Critical("No x-column found");
        return false;
      }
      if ((XColumn.Unit != x.Unit) && (x.Unit != UnitType.Unknown))
      {
        Log.Critical("X-column unit mismatch");
        return false;
      }
      XColumn.EntryList.Add(((VFParameter<double>)x).Value);
      return true;
    }

    /// <summary>
    /// Appends to the x column like AddX and does not replace earlier entries.
    /// </summary>
    public bool SetX(VFValue x)
    {
      return AddX(x);
    }

    /// <summary>
    /// Requires an x column to be bound; otherwise XColumn is null and reading Unit throws
    /// NullReferenceException.
    /// </summary>
    public UnitType XUnit
    {
      get { return XColumn.Unit; }
    }

    public UnitType YUnit
    {
      get { return YColumn.Unit; }
    }
    /// <summary>
    /// All references start null, so every Add method returns false until the matching Set*Column
    /// call has found a column.
    /// </summary>
    private VFReference m_xColumn = new VFReference("X Column Reference", null);
    private VFReference m_yColumn = new VFReference("Y Column Reference", null);
    private VFReference m_uncertaintyColumn = new VFReference("Uncertainty Column Reference", null);
    private VFColor m_plotColor = new VFColor(Color.Black);
    private VFLineStyle m_lineStyle = new VFLineStyle(LineStyleType.Continuous);
    private VFLineThickness m_lineThickness = new VFLineThickness(LineThicknessType.Thin);
    private VFMarker m_marker = new VFMarker(MarkerType.Square); 
  }
}
