using System;
using System.Text; //StringBuilder
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.VisaInstrument;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// This instance creator class is the generic VISA instance creator.
    /// </summary>
    public class VFInstanceCreator : VFComponent
    {
        /// <summary>
        /// Creates an instance of a generic VISA instrument.
        /// </summary>
        /// <returns>The instance.</returns>
        public override IVFComponentClass CreateInstance()
        {
            IVFComponentClass vfInstrument = new VFAg33250A();
            // OnCreate runs before the instance is handed out.
            vfInstrument.OnCreate();
            return vfInstrument;
        }
    }

    /// <summary>
    /// Wrapper class for Agilent 33250A.
    /// </summary>
    public class VFAg33250A : VFVisaInstrument, IVFArbChannel
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public VFAg33250A()
            : base("Ag33250A")
        {
            // The display name covers two models, while the model value stays "33250A".
            Name = "Ag33250A, Ag33500B";
            m_company.Value = "Agilent Technologies";
            m_model.Value = "33250A";
            m_DoNotConnect.Value = true;
        }

        /// <summary>
        /// This is the last function passed to SetFunction, not a value read back from the
        /// instrument.
        /// </summary>
        private SignalFunctionE m_CurrentFunction = SignalFunctionE.Sinewave;

        /// <summary>
        /// This flag only changes the behaviour of SetAmplitude.
        /// </summary>
        bool m_ForceAmplitudeToZeroMode = false;
        /// <summary>
        /// True in order to force the [voltage].[amplitude] to be 0, independently of the wave type
        /// </summary>
        public bool ForceAmplitudeToZeroMode
        {
            get { return m_ForceAmplitudeToZeroMode; }
            set { m_ForceAmplitudeToZeroMode = value; }
        }

        /// <summary>
        /// Sets the amplifier mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        public void SetAmplifierMode(ArbChAmplifierModeE mode)
        { }

        /// <summary>
        /// Sets the delay time of the signal from the trigger.
        /// </summary>
        /// <param name="seconds">The delay in seconds.</param>
        public void SetDelay(double seconds)
        { }

        /// <summary>
        /// Enables or disables interpolation mode.
        /// </summary>
        /// <param name="enable">True if the interpolation is to be enabled.</param>
        public void SetInterpolation(bool enable)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Sets the output signal function for this instrument.
        /// </summary>
        /// <param name="function">SignalFunctionE value that indicates the output signal.</param>
        public virtual void SetFunction(SignalFunctionE function)
        {
            // The cached function is only updated after the send returns. If SendCommand throws,
            // m_CurrentFunction keeps the previous value, which SetAmplitude may replay later.
            SetFunctionInternally(function); //shall come first
            // This is recorded even when not connected, so the function chosen offline is the one
            // restored after a forced-zero DC output.
            m_CurrentFunction = function;
        }

        private void SetFunctionInternally(SignalFunctionE function)
        {
            // When not connected nothing is sent, but SetFunction still records the function.
            if (!Connected) return;
            switch (function)
            {
                case SignalFunctionE.Noise:
                    SendCommand("FUNCtion NOISe");
                    break;
                case SignalFunctionE.Sinewave:
                    SendCommand("FUNCtion SINusoid");
                    break;
                case SignalFunctionE.Square:
                    SendCommand("FUNCtion SQUare");
                    break;
                case SignalFunctionE.Ramp:
                    SendCommand("FUNCtion RAMP");
                    break;
                case SignalFunctionE.Pulse:
                    SendCommand("FUNCtion PULSe");
                    break;
                case SignalFunctionE.User:
                    SendCommand("FUNCtion USER");
                    break;
                case SignalFunctionE.Constant:
                    SendCommand("FUNCtion DC");
                    break;
                // Enum values without a case here are sent as a sine.
                default:
                    SendCommand("FUNCtion SINusoid");
                    break;
            }
            return;
        }

        /// <summary>
        /// Gets the current function.
        /// </summary>
        /// <returns>SignalFunctionE value that indicates the output signal for the current function.</returns>
        public SignalFunctionE GetFunction()
        {
            string current = QueryString("FUNCtion?");
            SignalFunctionE selFunction = SignalFunctionE.Sinewave;

            // Each reply is matched by substring. Any reply matching none of these yields
            // Sinewave.
            if (current.Contains("NOI")) selFunction = SignalFunctionE.Noise;
            else if (current.Contains("SQU")) selFunction = SignalFunctionE.Square;
            else if (current.Contains("RAMP")) selFunction = SignalFunctionE.Ramp;
            else if (current.Contains("SIN")) selFunction = SignalFunctionE.Sinewave;
            else if (current.Contains("PULS")) selFunction = SignalFunctionE.Pulse;
            else if (current.Contains("USER")) selFunction = SignalFunctionE.User;
            else if (current.Contains("DC")) selFunction = SignalFunctionE.Constant;

            return selFunction;
        }

        /// <summary> Selects/loads a user defined function. </summary>
        /// <param name="name"> Name of function. Can be "VOLATILE", or "EXP_RISE", or "EXP_FALL", or "NEG_RAMP", or 
        /// "SINC", or "CARDIAC" </param>
        public void SetUserFunction(string name)
        {
            if (!Connected) return;
            SendCommand("FUNC:USER " + name);
        }

        /// <summary> Sets user defined function as a volatile memory function. </summary>
        /// <param name="data"> Function's data. Float array containing 1 to 16000 functions points/ numbers ranging 
        ///                     between -1.0 and +1.0. </param>
        public virtual void SetUserFunctionData(float[] data)
        {
            // 60000 is only the starting capacity. StringBuilder grows beyond it when many points
            // produce a longer command.
            StringBuilder buf = new StringBuilder(60000); //Many points require a large output buffer

            // A null array throws at data.Length. An empty array sends the header with no points.
            buf.Append(":DATA VOLATILE");

            for (int i = 0; i < data.Length; i++)
            {
                // The invariant culture always writes '.' as the decimal separator. Under a comma
                // locale, 0.5 would otherwise become "0,5" and be read as two list items.
                buf.Append(", " + data[i].ToString(System.Globalization.CultureInfo.InvariantCulture));
            }

            SendCommand(buf.ToString());

        }

        /// <summary>
        /// Sets up the instrument to output the specified segment.
        /// The segment must be defined first.
        /// After this, use SetFunction(SignalFunctionE.User) and SetUserFunction("VOLATILE") in order to activate the waveform.
        /// </summary>
        /// <param name="i">Segment number. Must be in range 0 to 3995.</param>
        /// <param name="length">The length of the segment. Must be in range 8 to 16384 number of samples.</param>
        /// <param name="markerPos">The marker position. Must be in range 0 to length-1.</param>
        /// <param name="markerLength">The length of the marker. Must be in range 0 to length.</param>
        /// <param name="data">Normalized values (-1 to 1) of each sample in the segment. Length must be equal to the
        /// specified length.</param>
        public virtual void SetSegment(int i, int length, int markerPos, int markerLength, float[] data)
        {
            // Only the data is used. Segment number, length and marker values are ignored, and the
            // points go to volatile memory.
            SetUserFunctionData(data);
        }

        /// <summary>
        /// Defining segments is not supported by this instrument; always throws.
        /// </summary>
        /// <param name="id">The Segment number.</param>
        /// <param name="length">The length of the segment.</param>
        public void DefineSegment(int id, int length)
        {
            throw new Exception("Not supported.");
        }

        /// <summary>
        /// Sets up the instrument to output a repeated segment.
        /// </summary>
        /// <param name="i">The Segment number.</param>
        /// <param name="markerPos">The marker position. Must be in range 0 to length-1.</param>
        /// <param name="markerLength">The length of the marker. Must be in range 0 to length.</param>
        /// <param name="data">Normalized values (-1 to 1) of each sample in the segment.</param>
        /// <param name="repetition">The number of repetitions.</param>
        public virtual void SetSegmentRepeated(int i, int markerPos, int markerLength, float[] data, int repetition)
        {
            // The repetition count and marker values are ignored. Only the points are loaded.
            SetUserFunctionData(data);
        }

        /// <summary>
        /// Subsegments are not supported by this instrument; always throws.
        /// </summary>
        /// <param name="i">Segment number.</param>
        /// <param name="offset">Position of subsegment, starting at 1.</param>
        /// <param name="markerPos">The marker position.</param>
        /// <param name="markerLength">The length of the marker.</param>
        /// <param name="data">Normalized values (-1 to 1) of each sample in the segment.</param>
        public virtual void SetSubSegment(int i, int offset, int markerPos, int markerLength, float[] data)
        {
            throw new Exception("Not supported.");
        }

        /// <summary>
        /// Not supported by this instrument; does nothing.
        /// </summary>
        /// <param name="id"> segment ID. </param>
        public virtual void DeleteSegment(int id)
        {
        }

        /// <summary>
        /// Not supported by this instrument; does nothing.
        /// </summary>
        public void DeleteAllSegments()
        {
        }

        /// <summary>
        /// Sequences are not supported by this instrument; always throws.
        /// </summary>
        /// <param name="sequence">An array of unsigned integers. The values of the items indicate the number of repeats.
        /// The number of items indicates the number of segments.</param>
        public virtual void SetSequence(DataSequence sequence)
        {
            throw new Exception("Not supported.");
        }

        /// <summary>
        /// Sets the symmetry of triangle function. range [0.0..1.0]
        /// </summary>
        /// <param name="sym">0.0 = 0% , 1.0 = 100% </param>
        public void SetTriangleSymmetry(double sym)
        {
            SendCommand("FUNCtion:RAMP:SYMMetry " + sym.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary> Sets the common mode of clock with defined amplitude and period. The amplitudes define a
        /// cos-like, sample period signal used for sinusoidal jitter inducing. </summary>
        /// <param name="amplitude1">            First  signal's amplitude (Volts) relative to the dc offset of the
        ///                                      signal. </param>
        /// <param name="frequency1">            First  signal's frequency (Hertz). </param>
        /// <param name="amplitude2">            Second signal's amplitude (Volts) relative to the dc offset of the
        ///                                      signal. </param>
        /// <param name="freqMultiplier">        freq2 = freqMultiplier * freq1. Can be any integer. </param>
        public virtual void SetSJitterByWaveform(double amplitude1, double frequency1, double amplitude2,
                                                int freqMultiplier)
        {
            float[] data = new float[1000];

            // Normalising by the sum keeps |sample| ≤ 1 inside the accepted -1..+1 range. For
            // amplitude1 = 0.3 and amplitude2 = 0.1, the gains are 0.75 and 0.25, and the
            // amplitude set below is 0.4.
            double gain1 = amplitude1 / (amplitude1 + amplitude2);
            double gain2 = amplitude2 / (amplitude1 + amplitude2);
            // Tone 1 spans exactly one cycle over the 1000 samples. Tone 2 spans freqMultiplier
            // cycles, so the table wraps without a jump only for an integer multiplier.
            double f1 = VFMath.TWOPI / 1000;
            double f2 = f1 * freqMultiplier;

            for (int i = 0; i < 1000; i++)
            {
                data[i] = Convert.ToSingle(gain1 * Math.Sin(f1 * i) + gain2 * Math.Sin(f2 * i));
            }

            // The points are loaded into volatile memory first. USER is then selected with the
            // VOLATILE function, and only then are rate and level applied.
            SetUserFunctionData(data);
            SetFunction(SignalFunctionE.User);
            SetUserFunction("VOLATILE");
            // The table holds one period of tone 1, so the repeat rate equals frequency1. Tone 2
            // then sounds at freqMultiplier times frequency1.
            SetFrequency(frequency1);
            SetAmplitude(amplitude1 + amplitude2);

        }

        /// <summary>
        /// Sets a single-segment AWG signal file in a way that modeling a 2-tone sinusoidal jitter.
        /// This is much slower than using a MFG.
        /// </summary>
        /// <param name="amplitude1"> Volts.                 </param>
        /// <param name="frequency1"> Hertz.                 </param>
        /// <param name="amplitude2"> Volts.                 </param>
        /// <param name="frequency2"> Hertz.                 </param>
        public virtual void SetSJitterByWaveform(double amplitude1, double frequency1,
                                                 double amplitude2, double frequency2)
        {
            // A non-positive frequency turns its tone off. When both are off, the 2 MHz fallback
            // with zero amplitudes gives a flat table, and the two checks below no longer fire.
            if (frequency1 <= 0 && frequency2 <= 0)
            {
                frequency1 = frequency2 = 2E6;
                amplitude1 = 0;
                amplitude2 = 0;
            }
            // Example: frequency1 = 0 and frequency2 = 1e6 give frequency1 = 1e6 and amplitude1 =
            // 0, so only tone 2 is audible.
            if (frequency1 <= 0)
            {
                frequency1 = frequency2;
                amplitude1 = 0;
            }
            if (frequency2 <= 0)
            {
                frequency2 = frequency1;
                amplitude2 = 0;
            }

            double period = 0;
            double t1 = 0, t2 = 0;
            int nPts = 0;

            // The helper returns the table length and the repeat period. It also returns t1 and
            // t2, which are used below as samples per cycle of each tone.
            VFMath.CalculateTwoToneSinusParameters(frequency1, frequency2, 2E8, 64000,
                                                   out nPts, out period, out t1, out t2);

            float[] data = new float[nPts];

            double amplitudeSum = amplitude1 + amplitude2;
            // With both amplitudes zero, the gains become 0 rather than NaN, so the table is all
            // zeros.
            double gain1 = amplitudeSum != 0 ? amplitude1 / amplitudeSum : 0;
            double gain2 = amplitudeSum != 0 ? amplitude2 / amplitudeSum : 0;

            // sin(2π·i/t1) completes one cycle every t1 samples. With t1 = 100, sample 25 is at
            // the positive peak.
            double f1 = VFMath.TWOPI / t1;
            double f2 = VFMath.TWOPI / t2;

            for (int i = 0; i < nPts; i++)
            {
                data[i] = Convert.ToSingle(gain1 * Math.Sin(f1 * i) + gain2 * Math.Sin(f2 * i));
            }

            SetUserFunctionData(data);
            SetFunction(SignalFunctionE.User);
            SetUserFunction("VOLATILE");
            // The whole table plays once per period, so the repeat rate is 1/period. A period of
            // 1e-5 s gives 100000 Hz.
            SetFrequency(1.0 / period);
            SetAmplitude(amplitude1 + amplitude2);
        }

        /// <summary>
        /// Sets the frequency.
        /// </summary>
        /// <param name="frequency">The frequency.</param>
        public void SetFrequency(double frequency)
        {
            if (!Connected) return;
            SendCommand("FREQuency " + frequency.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Gets the frequency.
        /// </summary>
        /// <returns>The frequency.</returns>
        public double GetFrequency()
        {
            // When not connected, fixed defaults are returned instead of querying the instrument.
            if (!Connected) return 1e6;
            return QueryDouble("Frequency", "FREQuency?");
        }

        /// <summary>
        /// Gets the maximum frequency.
        /// </summary>
        /// <returns>The maximum frequency set by this instrument class.</returns>
        public double GetMaxFrequency()
        {
            if (!Connected)
            {
                // The constructor sets the model to "33250A", so offline this gives 80E6 unless
                // the model value has been changed since.
                if (m_model.Value == "33250A") return 80E6;
                else return 20E6;
            }
            else
            {
                return QueryDouble("Max Frequency", ":FREQuency? MAX");
            }
        }

        /// <summary>
        /// Gets the minimum frequency time.
        /// </summary>
        /// <returns>The minimum frequency set by this instrument class.</returns>
        public double GetMinFrequency()
        {
            if (!Connected) return 1e3;
            return QueryDouble("Min Frequency", ":FREQuency? MIN");
        }

        /// <summary>
        /// Sets up the frequency sweeping..
        /// </summary>
        /// <param name="startFrequ">The start frequency.</param>
        /// <param name="stopFrequ">The stop frequency.</param>
        /// <param name="sweeptime">The sweep time.</param>
        /// <param name="logarithmic">True to enable logarithmic sweep; else linear.</param>
        public void SetupFrequencySweep(double startFrequ, double stopFrequ, double sweeptime, bool logarithmic)
        {
            throw new NotImplementedException("SetupFrequencySweep is not implemented");
        }

        /// <summary>
        /// Enable the frequency sweeping..
        /// </summary>
        /// <param name="enable">Enable.</param>
        public void EnableFrequencySweep(bool enable)
        {
            throw new NotImplementedException("EnableFrequencySweep is not implemented");
        }

        /// <summary>
        /// Sets the pulse periode.
        /// </summary>
        /// <param name="period">Periode.</param>
        public void SetPulsePeriod(double period)
        {
            if (!Connected) return;
            SendCommand("PULS:PER " + period.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Sets the pulse width.
        /// </summary>
        /// <param name="width">Width.</param>
        public void SetPulseWidth(double width)
        {
            if (!Connected) return;
            SendCommand("PULS:WIDT " + width.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Gets the Delay time.
        /// </summary>
        /// <returns>Delay.</returns>
        public double GetDelay()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Sets the differential amplitude peak-to-peak between -amplitude/2 and amplitude/2.
        /// </summary>
        /// <param name="voltagePeakPeak">The differential peak-to-peak level.</param>
        public void SetAmplitude(double voltagePeakPeak)
        {
            if (!Connected) return;

            // In this mode, a request below the instrument minimum switches to a 0 V DC output
            // instead of being raised to the minimum.
            if (m_ForceAmplitudeToZeroMode)
            {
                if (voltagePeakPeak < GetMinAmplitude())
                {
                    //Send-command is accepted even if instr not set up to DC=>
                    SendCommand(":APPL:DC DEF,DEF,0");
                    return;
                }
                else
                {
                    // A previous call may have left the output in DC through APPL:DC, so the
                    // cached waveform is sent again before the level. This happens on every call
                    // in this mode, even when the output was not DC.
                    SetFunction(m_CurrentFunction); //Set bakc to periodic waveform
                }
            }

            // Outside forced-zero mode, small requests are raised to the minimum. With a minimum
            // of 0.01, a request of 0.001 sends ":VOLTage 0.01".
            double minAmpli = GetMinAmplitude();
            if (voltagePeakPeak < minAmpli)
            {
                voltagePeakPeak = minAmpli;
            }

            SendCommand(":VOLTage " + voltagePeakPeak.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Gets the amplitude peak-to-peak.
        /// </summary>
        /// <returns>The amplitude peak-to-peak for the signal.</returns>
        public double GetAmplitude()
        {
            if (!Connected) return 0;
            return QueryDouble("Amplitude", ":VOLTage?");
        }

        /// <summary>
        /// Gets the maximum amplitude peak-to-peak.
        /// </summary>
        /// <returns>Maximum amplitude peak-to-peak.</returns>
        public double GetMaxAmplitude()
        {
            // Offline defaults: 10 here and 0.01 for the minimum amplitude.
            if (!Connected) return 10;
            return QueryDouble("Amplitude", ":VOLTage? MAX");
        }

        /// <summary>
        /// Gets the minimum amplitude peak-to-peak.
        /// </summary>
        /// <returns>Minimum amplitude peak-to-peak.</returns>
        public double GetMinAmplitude()
        {
            if (!Connected) return 0.01;
            return QueryDouble("Amplitude", ":VOLTage? MIN");
        }

        /// <summary>
        /// Sets the offset level.
        /// </summary>
        /// <param name="offset">Offset</param>
        public void SetOffset(double offset)
        {
            if (!Connected) return;
            SendCommand(":VOLTage:OFFSet " + offset.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Gets the offset.
        /// </summary>
        /// <returns>The offset of the current settings.</returns>
        public double GetOffset()
        {
            if (!Connected) return 0;
            return QueryDouble("Offset", ":VOLTage:OFFSet?");
        }

        /// <summary>
        /// Gets the maximum allowed offset.
        /// </summary>
        /// <returns>Max offset.</returns>
        public double GetMaxOffset()
        {
            if (!Connected) return 0;
            return QueryDouble("Offset", ":VOLTage:OFFSet? MAX");
        }

        /// <summary>
        /// Gets the minimum allowed offset.
        /// </summary>
        /// <returns>Min offset.</returns>
        public double GetMinOffset()
        {
            if (!Connected) return 0;
            return QueryDouble("Offset", ":VOLTage:OFFSet? MIN");
        }

        /// <summary>
        /// Sets the amplitude and offset levels.
        /// </summary>
        /// <param name="amplitudePeakPeak">The differential amplitude.</param>
        /// <param name="offset">The offset.</param>
        public void SetLevels(double amplitudePeakPeak, double offset)
        {
            if (!Connected) return;

            double minAmpli = GetMinAmplitude();
            if (amplitudePeakPeak < minAmpli)
            {
                amplitudePeakPeak = minAmpli;
            }

            // Amplitude and offset go in one command, separated by ';'. The amplitude is clamped
            // to the minimum as in SetAmplitude, but forced-zero mode is not applied here.
            SendCommand(":VOLTage " + amplitudePeakPeak.ToString(System.Globalization.CultureInfo.InvariantCulture) + "; :VOLTage:OFFset " + offset.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Sets the levels.
        /// </summary>
        /// <param name="amplitude">Amplitude peak-to-peak.</param>
        /// <param name="offset">Offset</param>
        /// <param name="termination">Not supported by this instrument.</param>
        public void SetLevels(double amplitude, double offset, double termination)
        {
            throw new NotImplementedException("SetLevels with 3 parameters (amplitude, offset, termination) is not implemented");
        }

        /// <summary>
        /// Sets the displayed text.
        /// </summary>
        /// <param name="text">Displayed text.</param>
        public void SetDisplayText(string text)
        {
            if (!Connected) return;
            // Embedded quotes are doubled so the text stays one quoted string. A null text sends
            // an empty string, and He said "hi" is sent as "He said ""hi""".
            SendCommand(":DISP:TEXT \"" + (text ?? string.Empty).Replace("\"", "\"\"") + "\"");
        }

        /// <summary>
        /// Cears the displayed text.
        /// </summary>
        public void ClearDisplay()
        {
            if (!Connected) return;
            SendCommand(":DISP:TEXT:CLE");
        }

        /// <summary>
        /// Sets the burst mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        public void SetBurstMode(BurstModeE mode)
        {
            if (!Connected) return;
            // The enum name is sent verbatim, so the BurstModeE spelling is the command text.
            SendCommand("BURSt:MODE " + mode.ToString());
        }

        /// <summary>
        /// Sets the number of burst cycles.
        /// </summary>
        /// <param name="cycles">Number of cycles.</param>
        public void SetNumberOfBurstCycles(uint cycles)
        {
            if (!Connected) return;
            SendCommand("BURSt:NCYCles " + cycles.ToString());
        }

        /// <summary>
        /// Enables the burst.
        /// </summary>
        /// <param name="enable">True to enable state.</param>
        public void EnableBurstState(bool enable)
        {
            if (!Connected) return;
            if (enable)
            {
                SendCommand("BURSt:STATe ON");
            }
            else
            {
                SendCommand("BURSt:STATe OFF");
            }
        }


        /// <summary>
        /// Enables the FM.
        /// </summary>
        /// <param name="enableFm">True to enable FM, else linear.</param>
        public void EnableFm(bool enableFm)
        {
            if (enableFm)
            {
                // The internal source is selected before FM is turned on. Disabling leaves the
                // source setting unchanged.
                SendCommand(":FM:SOUR INT");
                SendCommand(":FM:STAT 1");
            }
            else
            {
                SendCommand(":FM:STAT 0");
            }

        }

        /// <summary>
        /// Sets the FM wave form.
        /// </summary>
        /// <param name="fmWavefrom">The FM wave form.</param>
        public void SetFmWaveform(SignalFunctionE fmWavefrom)
        {
            // Only Sinewave is renamed. Every other value is sent under its enum name.
            SendCommand(":FM:INT:FUNC " + (fmWavefrom == SignalFunctionE.Sinewave ? "SIN" : fmWavefrom.ToString()));
        }

        /// <summary>
        /// Sets the FM frequency.
        /// </summary>
        /// <param name="fmFrequencyHz">The FM frequency in Hz.</param>
        public void SetFmFrequency(double fmFrequencyHz)
        {
            SendCommand(":FM:INT:FREQ " + fmFrequencyHz.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Sets the FM deviation.
        /// </summary>
        /// <param name="fmDeviationHz">The FM deviation in Hz.</param>
        public void SetFmDeviation(double fmDeviationHz)
        {
            SendCommand(":FM:DEV " + fmDeviationHz.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Enables the PM.
        /// </summary>
        /// <param name="enablePm">True to enable PM, else linear.</param>
        public void EnablePm(bool enablePm)
        {
            if (enablePm)
            {
                // The internal source is selected before PM is turned on. Disabling leaves the
                // source setting unchanged.
                SendCommand(":PM:SOUR INT");
                SendCommand(":PM:STAT 1");
            }
            else
            {
                SendCommand(":PM:STAT 0");
            }

        }

        /// <summary>
        /// Sets the PM wave form.
        /// </summary>
        /// <param name="pmWavefrom">The PM wave form.</param>
        public void SetPmWaveform(SignalFunctionE pmWavefrom)
        {
            // Only Sinewave is renamed. Every other value is sent under its enum name.
            SendCommand(":PM:INT:FUNC " + (pmWavefrom == SignalFunctionE.Sinewave ? "SIN" : pmWavefrom.ToString()));
        }

        /// <summary>
        /// Sets the PM frequency.
        /// </summary>
        /// <param name="pmFrequencyHz">The PM frequency in Hz.</param>
        public void SetPmFrequency(double pmFrequencyHz)
        {
            SendCommand(":PM:INT:FREQ " + pmFrequencyHz.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Sets the PM deviation.
        /// </summary>
        /// <param name="pmDeviationDeg">The PM deviation in degrees (from -180 to 180).</param>
        public void SetPmDeviation(double pmDeviationDeg)
        {
            SendCommand(":PM:DEV " + pmDeviationDeg.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Sets the trigger source for burst mode.
        /// </summary>
        /// <param name="source">The trigger source.</param>
        public void SetTriggerSource(TriggerSourceE source)
        {
            if (!Connected) return;
            string triggerSourceString = source.ToString();
            // Only bus is rewritten to upper case. Other sources are sent under their enum names.
            if (source == TelbeRen.DormeDor.Instruments.TriggerSourceE.bus)
                triggerSourceString = "BUS";
            SendCommand("TRIGger:SOURce " + triggerSourceString);
        }

        /// <summary>
        /// Sends the trigger command.
        /// </summary>
        public void SendTriggerCommand()
        {
            if (!Connected) return;
            SendCommand("TRIG");
        }

        /// <summary>
        /// Sets up the noise signal..
        /// </summary>
        public void InitNoise()
        {
            SendCommand("FUNCtion NOISe");
        }

        /// <summary>
        /// Sets the noise amplitude.
        /// </summary>
        /// <param name="amplitudePeakPeak">Peak-to-peak value for output noise.</param>
        /// <returns> Actually set amplitude value.</returns>
        public double SetNoiseAmplitude(double amplitudePeakPeak)
        {
            if (!Connected) return 0;

            // The value actually sent is returned. It is 0 when not connected, and raised to the
            // minimum when the request is below it.
            double minAmpli = GetMinAmplitude();
            if (amplitudePeakPeak < minAmpli)
            {
                amplitudePeakPeak = minAmpli;
            }
            SendCommand(":VOLTage " + amplitudePeakPeak.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return amplitudePeakPeak;
        }

        /// <summary>
        /// Sets the noise bandwidth.
        /// </summary>
        /// <param name="bandwidth">Bandwidth in Hz with base frequency of 0 Hz.</param>
        public void SetNoiseBandwidth(double bandwidth)
        {
            if (!Connected) return;

            // Only models beginning with "335" get the command. Others return without sending
            // anything.
            if (Model.StartsWith("335"))
            {
                SendCommand("FUNCtion:NOISe:BANDwidth " + bandwidth.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Gets the maximum noise bandwidth if supported by the instrument.
        /// </summary>
        /// <returns>The noise bandwidth.</returns>
        public double GetMaxNoiseBandwidth()
        {
            if (!Connected) return 0;

            double maxNoise = 0;
            // Models not beginning with "335" report 0.
            if (Model.StartsWith("335"))
            {
                maxNoise = QueryDouble("Max Noise BWidth", "FUNCtion:NOISe:BANDwidth? MAX");
            }

            return maxNoise;
        }

        /// <summary>
        /// Setting the crest factor is not supported by this instrument; does nothing.
        /// </summary>
        /// <param name="crestFactor">The crest factor.</param>
        public void SetNoiseCrestFactor(VFCrestFactorE crestFactor)
        {
        }

        /// <summary> Enables or disables the instruments output signal.
        /// Depending on the setting of the noise bandwith or crest factor, variable settings of the output
        /// signal can occur when states are changed (see manual).
        /// </summary>
        /// <param name="enable"> True if the instruments output signal is to be enabled. </param>
        public void SetOutput(bool enable)
        {
            if (m_model.Value == "33120A") return; //This instrument has no ON/OFF

            if (enable) { SendCommand(":OUTPut ON"); }
            else { SendCommand(":OUTPut OFF"); }
        }

        /// <summary>
        /// Enables or disables output inversion mode.
        /// </summary>
        /// <param name="invert">True if inversion mode is to be enabled.</param>
        public void SetOutputInversion(bool invert)
        {
            if (invert)
            {
                SendCommand(":OUTPut:POLarity INVerted");
            }
            else
            {
                SendCommand(":OUTPut:POLarity NORMal");
            }
        }

        /// <summary>
        /// Sets the output normal signal.
        /// </summary>
        /// <param name="enable">True to enable.</param>
        public void SetOutputNormal(bool enable)
        {
            // Normal and complement both switch the same single output.
            SetOutput(enable);
        }

        /// <summary>
        /// Sets the output complement signal.
        /// </summary>
        /// <param name="enable">True to enable.</param>
        public void SetOutputComplement(bool enable)
        {
            // Normal and complement both switch the same single output.
            SetOutput(enable);
        }

        /// <summary>
        /// Gets a value indicating whether output has been enabled.
        /// </summary>
        /// <returns>True if enabled.</returns>
        public bool GetOutput()
        {
            if (!Connected) return false;

            // Trim drops the line ending from the reply. Only "ON" or "1" count as enabled, and
            // any other reply means off.
            string val = QueryString("OUTPut?").Trim();
            if (val == "ON" || val == "1")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Not supported by this instrument; always throws.
        /// </summary>
        /// <returns>Never returns.</returns>
        public bool GetOutputProtectionState()
        {
            throw new NotImplementedException("GetOutputProtectionActivated is not implemented");
        }

        /// <summary>
        /// Not supported by this instrument; always throws.
        /// </summary>
        /// <returns> Never returns. </returns>
        public double GetTermination()
        {
            throw new NotImplementedException("GetTermination is not implemented");
        }

        /// <summary>
        /// Not supported by this instrument; always throws.
        /// </summary>
        /// <returns> Never returns. </returns>
        public double GetMaxTermination()
        {
            throw new NotImplementedException("GetMaxTermination is not implemented");
        }

        /// <summary>
        /// Not supported by this instrument; always throws.
        /// </summary>
        /// <returns> Never returns. </returns>
        public double GetMinTermination()
        {
            throw new NotImplementedException("GetMinTermination is not implemented");
        }

        /// <summary>
        /// Not supported by this instrument; always throws.
        /// </summary>
        /// <param name="dcTermAmplitude">The termination voltage.</param>
        public void SetTermination(double dcTermAmplitude)
        {
            throw new InvalidOperationException("The termination voltage cannot be set for this instrument (but you"
                                                + " can set the termination impedance)");
        }

        /// <summary>
        /// Sets the termination load.
        /// </summary>
        /// <param name="loadImpedanceInOhmIntoGnd">load impedance in ohm</param>
        public void SetTerminationLoad(double loadImpedanceInOhmIntoGnd)
        {
            // Loads above 1e9 Ω are sent as INF. Exactly 1e9 Ω is still sent as a number.
            if (loadImpedanceInOhmIntoGnd > 1000000000)
            {
                SendCommand("OUTP:LOAD INF");
                return;
            }

            SendCommand("OUTP:LOAD " + loadImpedanceInOhmIntoGnd.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

    }

}
