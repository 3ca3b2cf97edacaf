/*
 * Holds default equalizer register values, a pattern capture workflow and an XML sequence control
 * element. Capture runs as CaptureAndLoadPattern → Init → Run. Init clears old measurements, sets
 * the measurement id and applies the config. Run loads a placeholder sequence, starts capture and
 * polls the status. Only when the status is FIN is the data saved (overwriting) and the sequence
 * rebuilt to play the captured pattern. Both sequence rewrites start from GetSequenceTemplate,
 * which keeps the instrument's current sequence header and swaps BlockStub for one block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using TelbeRen.DormeDor.Base;

namespace TelbeRen.DormeDor.Instruments
{
  /// <summary>
  /// Each table has one row per register and EqCursorsCount (2) columns. EqRegistersValues has
  /// RegisterCount (31) rows. Its first PresetCount (10) rows equal EqPresetRegistersValues row by
  /// row.
  /// </summary>
  public static class M8000DataOutRegisters
  {
    public const int RegisterCount = 31;
    public const int PresetCount = 10;
    public const int EqCursorsCount = 2;

    private static
    double[,] EqPresetRegistersValues = new double[,]
    {
      { 0.0, -6.0 },
      { 0.0, -3.5 },
      { 0.0, -4.4 },
      { 0.0, -2.5 },
      { 0.0, 0.0 },
      { 1.9, 0.0 },
      { 2.5, 0.0 },
      { 3.5, -6.0 },
      { 3.5, -3.5 },
      { 3.5,  0.0 }
    };

    private static
    double[,] EqRegistersValues = new double[,]
    {
      { 0.0,  -6.0 },
      { 0.0,  -3.5 },
      { 0.0,  -4.4 },
      { 0.0,  -2.5 },
      { 0.0,   0.0 },
      { 1.9,   0.0 },
      { 2.5,   0.0 },
      { 3.5,  -6.0 },
      { 3.5,  -3.5 },
      { 3.5,   0.0 },
      { 5.4,   0.0 },
      { 1.1,  -0.9 },
      { 2.77, -1.02 },
      { 4.5,  -1.2 },
      { 0.3,  -1.7 },
      { 1.94, -1.94 },
      { 3.7,  -2.3 },
      { 7.4,  -2.55 },
      { 1.02, -2.77 },
      { 6.55, -3.81 },
      { 2.3,  -3.8 },
      { 6.02, -6.02 },
      { 1.3,  -4.5 },
      { 4.86, -7.04 },
      { 3.52, -7.96 },
      { 1.8,  -7.8 },
      { 0.0,  -8.55 },
      { 0.0,  -0.83 },
      { 4.1,  -5.1 },
      { 5.1,  -3.8 },
      { 0.8,   0.0 }
    };

    /// <summary>
    /// Returns the static array itself, so any write by a caller changes the defaults every later
    /// caller sees.
    /// </summary>
    public static
    double[,] GetRegistersDefaultValues()
    {
      return EqRegistersValues;
    }

    public static
    double[,] GetPresetRegisterDefaultValues()
    {
      return EqPresetRegistersValues;
    }
  }

  public class M8000PatternCaptureMeasurement
  {
    private const string PatternRootPath = "current:N5990/";
    private const string BlockStub = "###";

    private VFAgM8000 m_M8020A;
    private PatternCaptureConfig m_Config;
    private M8000CaptureScpiChannel m_CaptureScpiChannel;

    private string EdSequenceName
    {
      // Dots are removed from the location identifier, so identifier "A.B" gives
      // "VFDataInSequenceAB".
      get { return "VFDataInSequence" + m_Config.Location.Identifier.Replace(".", ""); }
    }

    public M8000PatternCaptureMeasurement(VFAgM8000 m8020a, PatternCaptureConfig config)
    {
      // These checks guard the (int) casts in ApplyConfig and Run, which would otherwise overflow.
      if (config.HoldOff > int.MaxValue)
      {
        throw new ArgumentException("Value " + config.HoldOff + " is out of range");
      }
      if (config.CaptureDepth > int.MaxValue)
      {
        throw new ArgumentException("Value " + config.CaptureDepth + " is out of range");
      }
      m_M8020A = m8020a;
      m_CaptureScpiChannel = new M8000CaptureScpiChannel(m8020a, config.MeasurementId);
      m_Config = config;
    }

    public bool CaptureAndLoadPattern()
    {
      Init();
      if (Run().Status == M8000PatternCaptureFetchStatusE.FIN)
      {
        SaveCapturedData(true);
        LoadCapturedData();
        return true;
      }
      return false;
    }

    private void Init()
    {
      DeleteAllMeasurements();
      m_CaptureScpiChannel.InstanceIdentifier.Set(m_Config.MeasurementId);
      Thread.Sleep(TimeSpan.FromMilliseconds(500));
      ApplyConfig();
    }

    private void DeleteAllMeasurements()
    {
      // A list with no measurements comes back as the two-character string of two double quotes,
      // so it is treated like an empty reply.
      string emptyList = "\"\"";
      string measurements = m_CaptureScpiChannel.List.Get();
      if (measurements != emptyList && measurements.Length > 0)
      {
        // Entries are comma separated and stripped of backslashes and quotes, so "\"m1\",\"m2\""
        // deletes m1 and then m2.
        foreach (string measurement in measurements.Split(','))
        {
          m_CaptureScpiChannel.DeleteMeasurement.Invoke(measurement.Trim('\\', '"'));
        }
      }
    }

    private void ApplyConfig()
    {
      m_CaptureScpiChannel.AcquisitionLocation.Set(m_Config.Location.Identifier);
      m_CaptureScpiChannel.AcquisitionSource.Set(m_Config.Trigger);
      m_CaptureScpiChannel.AcquisitionSlope.Set(m_Config.Slope);
      m_CaptureScpiChannel.AcquisitionHoldoff.Set((int)m_Config.HoldOff);
      m_CaptureScpiChannel.AcquisitionDepth.Set((int)m_Config.CaptureDepth);
    }

    private PatternCaptureResult Run()
    {
      // A sequence with a single clock block is loaded before Start is invoked.
      SetDummySequence();
      m_CaptureScpiChannel.Start.Invoke();

      M8000PatternCaptureFetchStatusE status;
      // The loop sleeps 500 ms before each status check. Once more than 5 s have passed it breaks
      // without reading again. The result below then reads the status afresh, so a timeout yields
      // whatever the channel reports at that moment.
      TimeSpan timeout = TimeSpan.FromSeconds(5);
      DateTime start = DateTime.Now;
      do
      {
        Thread.Sleep(500);
        if (DateTime.Now - start > timeout)
        {
          break;
        }
        // Element [1] of the reply holds the value. Element [0] is not used here.
        status = VFUtilities.ParseScpiStringToEnum<M8000PatternCaptureFetchStatusE>(m_CaptureScpiChannel.CaptureStatus.Get()[1]);
      } while (status != M8000PatternCaptureFetchStatusE.FIN);

      return new PatternCaptureResult
      {
        Status = VFUtilities.ParseScpiStringToEnum<M8000PatternCaptureFetchStatusE>(m_CaptureScpiChannel.CaptureStatus.Get()[1]),
        FirstError = int.Parse(m_CaptureScpiChannel.CaptureFirstError.Get()[1]),
        LastError = int.Parse(m_CaptureScpiChannel.CaptureLastError.Get()[1]),
        ErrorCount = int.Parse(m_CaptureScpiChannel.CapturedErrorRate.Get()[1]),
        HoldOff = (int)m_Config.HoldOff,
        CaptureDepth = (int)m_Config.CaptureDepth
      };
    }

    private void SaveCapturedData(bool overwrite = false)
    {
      try
      {
        // The placeholder sequence is set again before saving, so the save runs with the
        // clock-only block in place.
        SetDummySequence();
        m_CaptureScpiChannel.Save.Invoke(m_Config.Location.Identifier, GetPatternPath(), overwrite);
      }
      catch (Exception ex)
      {
        // The original exception is kept as the inner exception, and the message names the pattern
        // path and measurement id.
        throw new Exception("Could not save captured pattern <" + GetPatternPath() + "> from measurement <" + m_Config.MeasurementId + ">. Exception: " + ex.Message, ex);
      }
    }

    private void LoadCapturedData()
    {
      try
      {
        SetPatternCompareSequence();
      }
      catch (Exception ex)
      {
        throw new Exception(string.Format("Could not load captured pattern <{0}> to sequence <{1}>. Exception: {2}", GetPatternPath(), EdSequenceName, ex.Message), ex);
      }
    }

    private string GetSequenceTemplate()
    {
      string sequence = m_M8020A.GetSequence(EdSequenceName);
      // Everything before the first "<sequence>" of the current sequence is kept. If that tag is
      // absent, IndexOf returns -1 and Substring throws.
      string header = sequence.Substring(0, sequence.IndexOf("<sequence>"));
      StringBuilder builder = new StringBuilder();
      builder.Append(header);
      builder.Append("<sequence>");
      // The block length is the configured capture depth. BlockStub is a placeholder that callers
      // replace with a single child element.
      builder.Append(string.Format("<syncAndLoopBlock length=\"{0}\">", m_Config.CaptureDepth));
      builder.Append(BlockStub);
      builder.Append("</syncAndLoopBlock>");
      builder.Append("</sequence>");
      builder.Append("</sequenceDefinition>");
      return builder.ToString();
    }

    private void SetDummySequence()
    {
      string sequence = GetSequenceTemplate();
      string block = "<clock />";
      sequence = sequence.Replace(BlockStub, block);
      m_M8020A.SetSequence(EdSequenceName, sequence, new string[] { m_Config.Location.Identifier });
    }

    private void SetPatternCompareSequence()
    {
      string sequence = GetSequenceTemplate();
      // With MeasurementId "Cap1" the block becomes a pattern whose source is
      // "current:N5990/Cap1Pattern". That is the same path SaveCapturedData wrote to.
      string block = string.Format("<pattern source=\"{0}\" />", GetPatternPath());
      sequence = sequence.Replace(BlockStub, block);
      m_M8020A.SetSequence(EdSequenceName, sequence, new string[] { m_Config.Location.Identifier });
    }

    private string GetPatternPath()
    {
      return PatternRootPath + m_Config.MeasurementId + "Pattern";
    }
  }

  public class M8000SequenceControl
  {
    public enum SequenceControlSourceE
    {
      Break,

      CtrlInA,
      CtrlInB,
      Error,
      LinkTrainingTrigger,
      SysInA,
      SysInB,
      Squelch
    };

    public enum SequenceControlTargetE
    {
      CtrlOutA
    };

    public enum SequenceControlTargetLocationE
    {
      M1,
      M2
    };

    SequenceControlTargetE m_Sink;
    SequenceControlTargetLocationE m_SinkLocation;
    SequenceControlSourceE m_Source;

    /// <summary>
    /// The sink location defaults to M1.
    /// </summary>
    public M8000SequenceControl(SequenceControlTargetE sink, SequenceControlSourceE source)
      : this(sink, SequenceControlTargetLocationE.M1, source)
    { }

    public M8000SequenceControl(SequenceControlTargetE sink, SequenceControlTargetLocationE sinkLocation, SequenceControlSourceE source)
    {
      m_Sink = sink;
      m_SinkLocation = sinkLocation;
      m_Source = source;
    }

    public void ToXml(XmlDocument doc, XmlNode parentNode)
    {
      // The element takes the namespace of the document's root element, so doc must already have a
      // DocumentElement. Each attribute holds the enum member's name, for example
      // sinkLocation="M2".
      XmlElement element = doc.CreateElement("control", doc.DocumentElement.NamespaceURI);
      element.SetAttribute("sink", m_Sink.ToString());
      element.SetAttribute("sinkLocation", m_SinkLocation.ToString());
      element.SetAttribute("source", m_Source.ToString());
      parentNode.AppendChild(element);
    }
  }
}
