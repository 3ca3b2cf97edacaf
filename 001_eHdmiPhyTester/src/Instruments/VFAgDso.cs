/*
 * Drives a Keysight Infiniium scope by building SCPI strings and passing them to SendCommand,
 * QueryString and QueryDouble from VFVisaInstrument. Source-specific commands name their source
 * through ScpiName. Real numbers go out through Number, so the text uses a decimal point whatever
 * the PC's culture. GetChannel, GetFunction and GetSource return wrappers that keep this scope and
 * send their own commands through its SendCommand. Waveform reads select a source and ASCII
 * format, then parse the comma-separated reply into doubles.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Keysight Infiniium oscilloscope: channels and math functions, timebase, edge trigger, waveform histogram,
    /// acquisition and waveform data, driven with Infiniium SCPI.
    /// </summary>
    public class VFAgDso : VFVisaInstrument
    {
        public VFAgDso() : base("Infiniium")
        {
        }

        /// <summary>
        /// Connects the scope; asking for it is the choice to connect (DoNotConnect is cleared).
        /// </summary>
        public void Connect(string address, TimeSpan timeOut)
        {
            DoNotConnect = false;
            Connect(address, timeOut, true, false);
        }

        /// <summary>The SCPI name of the source: CHANnel1..4, FUNCtion1..4.</summary>
        internal static string ScpiName(ScopeSourceE source)
        {
            // Channels keep their enum value as the number, and functions count on from Channel4:
            // Channel3 (3) gives CHANnel3, and Function2 (6) gives 6 - 4 = 2, so FUNCtion2.
            return IsChannel(source) ? "CHANnel" + (int)source : "FUNCtion" + ((int)source - (int)ScopeSourceE.Channel4);
        }

        private static bool IsChannel(ScopeSourceE source)
        {
            // Channel1..Channel4 are 1..4 and the functions follow at 5..8, so this comparison
            // splits the two groups; a value cast from below 1 also lands on the channel side.
            return source <= ScopeSourceE.Channel4;
        }

        internal static string Number(double value)
        {
            // The round-trip format keeps enough digits to read back the same double, and the
            // invariant culture keeps a point as separator: 0.25 gives "0.25", never "0,25", and
            // 1e-9 gives "1E-09".
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        private static string OnOff(bool on)
        {
            return on ? "ON" : "OFF";
        }

        public VFAgDsoChannel GetChannel(ScopeSourceE source)
        {
            return new VFAgDsoChannel(this, source);
        }

        public VFAgDsoFunction GetFunction(ScopeSourceE source)
        {
            return new VFAgDsoFunction(this, source);
        }

        /// <summary>The channel or the function the source names.</summary>
        public VFAgDsoSource GetSource(ScopeSourceE source)
        {
            return IsChannel(source) ? (VFAgDsoSource)GetChannel(source) : GetFunction(source);
        }

        public void SetTimeBaseScale(double secondsPerDivision)
        {
            SendCommand(":TIMebase:SCALe " + Number(secondsPerDivision));
        }

        public double GetTimeBaseScale()
        {
            return QueryDouble("Timebase scale", ":TIMebase:SCALe?");
        }

        public void SetTimeBasePosition(double seconds)
        {
            SendCommand(":TIMebase:POSition " + Number(seconds));
        }

        public void DisplaySource(ScopeSourceE source, bool display)
        {
            SendCommand(":" + ScpiName(source) + ":DISPlay " + OnOff(display));
        }

        /// <summary>The scope triggers on its input channels, not on math functions.</summary>
        public bool CanTheSourceBeTriggeredOn(ScopeSourceE source)
        {
            return IsChannel(source);
        }

        public void SetTriggerSweep(DsoTriggerSweepE sweep)
        {
            SendCommand(":TRIGger:SWEep " + (sweep == DsoTriggerSweepE.Auto ? "AUTO" : "TRIGgered"));
        }

        public void SetTriggerMode(DsoTriggerModeE mode)
        {
            // The member name is sent upper-cased, so Edge becomes "EDGE"; a new member must be
            // spelled as the scope's keyword.
            SendCommand(":TRIGger:MODE " + mode.ToString().ToUpperInvariant());
        }

        public void SetTriggerEdgeMode(VFTriggerEdgeSetup setup)
        {
            // Source and slope go out as two separate commands, source first: Channel1 with
            // Positive sends ":TRIGger:EDGE:SOURce CHANnel1", then ":TRIGger:EDGE:SLOPe POSITIVE".
            SendCommand(":TRIGger:EDGE:SOURce " + ScpiName(setup.Source));
            SendCommand(":TRIGger:EDGE:SLOPe " + setup.Slope.ToString().ToUpperInvariant());
        }

        public void SetTriggerLevel(ScopeSourceE source, double level)
        {
            // The level belongs to the named source, apart from the edge setup: Channel2 at 0.25
            // sends ":TRIGger:LEVel CHANnel2,0.25".
            SendCommand(":TRIGger:LEVel " + ScpiName(source) + "," + Number(level));
        }

        public void SetHistogramVerticalLimits(double top, double bottom)
        {
            SendCommand(":HISTogram:WINDow:TLIMit " + Number(top));
            SendCommand(":HISTogram:WINDow:BLIMit " + Number(bottom));
        }

        public void SetHistogramHorizontalLimits(double left, double right)
        {
            SendCommand(":HISTogram:WINDow:LLIMit " + Number(left));
            SendCommand(":HISTogram:WINDow:RLIMit " + Number(right));
        }

        public void SetHistogramAxis(HistogramAxisE axis)
        {
            SendCommand(":HISTogram:AXIS " + axis.ToString().ToUpperInvariant());
        }

        /// <summary>Shows (and so measures) the waveform histogram, or turns it off.</summary>
        public void SetHistogramDisplay(bool display)
        {
            SendCommand(":HISTogram:MODE " + (display ? "WAVeform" : "OFF"));
        }

        public double GetHistogramMean()
        {
            return QueryDouble("Histogram mean", ":MEASure:HISTogram:MEAN?");
        }

        public double GetHistogramMin()
        {
            return QueryDouble("Histogram minimum", ":MEASure:HISTogram:MIN?");
        }

        public double GetHistogramMax()
        {
            return QueryDouble("Histogram maximum", ":MEASure:HISTogram:MAX?");
        }

        /// <summary>Clears the display and the measurements on it.</summary>
        public Action ClearDisplay
        {
            get { return ScpiCommand.Create(this, ":CDISplay"); }
        }

        public void StartAcquiring()
        {
            SendCommand(":RUN");
        }

        /// <summary>Acquires once and waits until the acquisition is done.</summary>
        public void AcquireOnce()
        {
            SendCommand(":SINGle");
            // *OPC? answers only once pending operations are complete, so this query blocks until
            // the single acquisition has finished; the reply text is not used.
            QueryString("*OPC?");
        }

        public double GetSampleRate()
        {
            return QueryDouble("Sample rate", ":ACQuire:SRATe?");
        }

        public void SetSampling(int nrOfSamples, double sampleRate)
        {
            SendCommand(":ACQuire:POINts " + nrOfSamples.ToString(CultureInfo.InvariantCulture));
            SendCommand(":ACQuire:SRATe " + Number(sampleRate));
        }

        public void SetInterpolate(bool interpolate)
        {
            SendCommand(":ACQuire:INTerpolate " + OnOff(interpolate));
        }

        /// <summary>The function becomes the operator applied to the two sources (Subtract: a - b).</summary>
        public void SetMathFunction(DsoMathFunctionE operation, DSOFunctionE function, ScopeSourceE a, ScopeSourceE b)
        {
            // Indexed by the DsoMathFunctionE value, so Subtract (0) gives SUBTract; an operator
            // added to the enum without an entry here throws IndexOutOfRangeException.
            string[] operators = { "SUBTract" };
            // The function number is the DSOFunctionE value plus one: Function1 with Channel1 and
            // Channel2 sends ":FUNCtion1:SUBTract CHANnel1,CHANnel2".
            SendCommand(":FUNCtion" + ((int)function + 1) + ":" + operators[(int)operation] + " " + ScpiName(a) + "," + ScpiName(b));
        }

        /// <summary>
        /// The source's waveform in volts, count points from start, as ASCII values; with acquire the scope first
        /// acquires it (digitize).
        /// </summary>
        public List<double> GetWaveformYData(ScopeSourceE source, bool acquire, int start, int count)
        {
            if (acquire)
            {
                SendCommand(":DIGitize " + ScpiName(source));
            }
            SendCommand(":WAVeform:SOURce " + ScpiName(source));
            SendCommand(":WAVeform:FORMat ASCii");
            // A negative count throws ArgumentOutOfRangeException here, before the data query is
            // sent.
            List<double> values = new List<double>(count);
            foreach (string value in QueryString(":WAVeform:DATA? " + start + "," + count).Split(','))
            {
                // Blank pieces, such as one after a trailing comma, are skipped, so the list can
                // be shorter than count.
                if (value.Trim().Length > 0)
                {
                    // NumberStyles.Float allows surrounding whitespace and exponents, so "
                    // -1.25E-02" parses to -0.0125; a non-numeric piece throws FormatException.
                    values.Add(double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture));
                }
            }
            return values;
        }
    }
}
