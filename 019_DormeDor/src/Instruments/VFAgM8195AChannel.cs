using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Threading.Tasks;


namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// This class refers to the properties of a single channel of the M8195A.
    /// </summary>
    public class VFAgM8195AChannel : VFVisaInstrumentChannel, IVFArbChannel
    {
        private SignalFunctionE m_CurrentFunction;
        /// <summary>
        /// USER is the starting type. Under it GetDelay throws, and delay limits come from the user
        /// tap count.
        /// </summary>
        private VFAgM8195AFirFilterTypeE m_CurrentFirFilterType = VFAgM8195AFirFilterTypeE.USER;
        private bool m_ForceAmplitudeToZeroMode;

        private double m_Amplitude;
        private double m_DCTermAmplitude;
        private double m_Offset;
        private int m_MarkerDelay;
        /// <summary>
        /// The unit of the sample vector delay, so vector counts are multiplied by this value.
        /// </summary>
        private int m_SamplesPerVector = 256;
        private List<VFsParameter> m_ChannelsParameters;
        private string m_Description;
        //maximum length for data transferd withour special markers is 999,999,999.
        private const int maxDataLength = 999999999;

        public VFAgM8195AChannel(VFAgM8195A parent, int channel)
            : base(parent, channel)
        {
            m_Description = "Channel " + channel;
        }

        /// <summary>
        /// Access to the parent instruments that is hosting the sample memory and the barrel shifter.
        /// </summary>
        public VFAgM8195A Parent
        {
            get { return (VFAgM8195A)m_Parent; }
        }

        /// <summary>
        /// Not supported by the VFAgM8195AChannel object.
        /// </summary>
        public void SetDacResolution(DacResolutionE resolution)
        {
            throw new Exception("Not Supported.");
        }

        /// <summary>
        /// This method is used to obtain the channel's S-parameters from the attached instrument. The S-Parameters are of the form:
        /// 
        ///    S[0][0] * a1 + S[0][1] * a2   = b1; S[0][0] = source reflection
        ///    S[1][0] * a1 + S[1][1] * a2   = b2; S[1][1] = destination reflection
        ///                   S[1][0]        = skin loss
        /// 
        /// </summary>
        /// <returns>A vector of S-parameters for the channel</returns>
        public List<VFsParameter> ReadChannelsParameters()
        {
            if (m_ChannelsParameters == null)
            {
                m_ChannelsParameters = new List<VFsParameter>();
            }
            // When not connected, the cached list is returned without a query, empty on the first
            // call.
            if (Connected)
            {
                // The current amplitude, offset and termination are read back first so they can be
                // restored after the characterization query.
                double amp = GetAmplitude();
                double off = GetOffset();
                double term = GetTermination();
                SetLevels(0.5, 0.0, 0.0);//Max amplitude and DC termination must be set first with 0 offset
                string sparams = QueryString(":CHAR" + m_Channel + "?");
                m_ChannelsParameters = ConvertChannelParameterString(sparams);
                SetLevels(amp, off, term);
            }
            return m_ChannelsParameters;
        }

        public Dictionary<double, Complex> GetChannelParameters()
        {
            // @"N,1\n,#,freqency,Mag,deg"
            // freqency,Mag,deg(,freqency)^+
            Dictionary<double, Complex> r = new Dictionary<double, Complex>();
            if (Connected)
            {
                //Expect the channelParameterString in form freqency1[MHz],real1,imag1,freqency2,real2,..
                //freqency1[MHz],Mag,deg,freqency2,Mag2,deg2
                //"AWG_07_MHz,0.000001654130431375578500,-12.51971894130626000000,2000.00,1.013829006622083000,-147.3011237231217000,4000.00,1.009635394223836000,-158.9329028148639000\n"
                //"AWG_07_MHz,0.000001654130431375578500,-12.51971894130626000000,2000.00,1.013829006622083000,-147.3011237231217000,4000.00,1.009635394223836000,-158.9329028148639000\n"
                string[] sparams = QueryString(":CHAR" + m_Channel + "?").Trim(new char[] { '\"' }).Split(new char[]{','});
                // Fields come in triples of frequency, magnitude and phase in degrees, so
                // "2000,1,-90" maps 2000 to about 0 - 1i. A repeated frequency makes
                // Dictionary.Add throw, and a field count not divisible by 3 runs past the array.
                // When not connected the dictionary is empty.
                for (int i = 0; i < sparams.Length; i += 3)
                {
                    double f = double.Parse(sparams[i + 0], System.Globalization.CultureInfo.InvariantCulture);
                    double m = double.Parse(sparams[i + 1], System.Globalization.CultureInfo.InvariantCulture);
                    double p = double.Parse(sparams[i + 2].Trim(new char[]{'\n', '\r','"'}), System.Globalization.CultureInfo.InvariantCulture);
                    r.Add(f, Complex.FromPolarCoordinates(m, p * Math.PI / 180));
                }
            }
            return r;
        }

        /// <summary>
        /// Each triple becomes an S-parameter with zero reflections and S[0][1] = S[1][0] =
        /// magnitude at the given phase, split into real (sr) and imaginary (si) parts. Magnitude 2
        /// at 60° gives sr 1.0 and si about 1.732 off the diagonal. Being static, it needs no
        /// connected instrument.
        /// </summary>
        public static List<VFsParameter> ConvertChannelParameterString(string sparams)
        {
            List<VFsParameter> chparams = new List<VFsParameter>();
            sparams = sparams.Trim(new char[] { '"' });
            string[] paramStrs = sparams.Split(new char[] { ',' });
            // Floating point Magnitude, Degrees: freqency,#,Mag,deg,(,freqency)^+
            for (int i = 0; i < paramStrs.Length; i += 3)
            {
                double mag = double.Parse(paramStrs[i + 1], System.Globalization.CultureInfo.InvariantCulture);
                double deg = double.Parse(paramStrs[i + 2].Trim( new char[] {'\n','\r','"'}), System.Globalization.CultureInfo.InvariantCulture);
                VFsParameter chp = new VFsParameter()
                {
                    frequency = double.Parse(paramStrs[i + 0], System.Globalization.CultureInfo.InvariantCulture),
                    si = new double[,] { { 0, mag * Math.Sin(deg * Math.PI / 180) }, { mag * Math.Sin(deg * Math.PI / 180), 0 } },
                    sr = new double[,] { { 0, mag * Math.Cos(deg * Math.PI / 180) }, { mag * Math.Cos(deg * Math.PI / 180), 0 } }
                };
                chparams.Add(chp);
            }
            return chparams;
        }

        public VFsParameter[] ChannelsParameters
        {
            // Returns a copy, or null until ReadChannelsParameters has run.
            get { return m_ChannelsParameters == null ? null : m_ChannelsParameters.ToArray(); }
        }

        public void SetMarkerDelay(int delayInSamples)
        {
            m_MarkerDelay = delayInSamples;
        }

        /// <summary>
        /// Get the maximum allowed offset for this instrument.
        /// </summary>
        /// <returns></returns>
        public double GetMaxOffset()
        {
            return QueryDouble("Max Offset", ":VOLT" + m_Channel + ":OFFS? MAX");
        }

        /// <summary>
        /// Get the minimum allowed offset for this instrument.
        /// </summary>
        /// <returns></returns>
        public double GetMinOffset()
        {
            return QueryDouble("Min Offset", ":VOLT" + m_Channel + ":OFFS? MIN");
        }

        /// <summary>
        /// Get the maximum allowed amplitude for this instrument.
        /// </summary>
        public double GetMaxAmplitude()
        {
            return QueryDouble("Max Amplitude", ":VOLT" + m_Channel + ":AMPL? MAX");
        }

        /// <summary>
        /// Get the minimum allowed amplitude for this instrument.
        /// </summary>
        public double GetMinAmplitude()
        {
            return QueryDouble("Min Amplitude", ":VOLT" + m_Channel + ":AMPL? MIN");
        }

        /// <summary>
        /// Get the current DC termination level.
        /// For the M8195A this will only take effect on some of the available variants. (The DC coupled branches) Read more in the online manual.
        /// </summary>
        /// <returns>The DC termination level</returns>
        public double GetTermination()
        {
            return QueryDouble("DC Termination Amplitude", ":VOLT" + m_Channel + ":TERM?");
        }

        /// <summary>
        /// Get the maximal termination level supported by this instrument.
        /// </summary>
        /// <returns></returns>
        public double GetMaxTermination()
        {
            return QueryDouble("Maximal DC Termination Amplitude", ":VOLT" + m_Channel + ":TERM? MAX");
        }

        /// <summary>
        /// Get the minimal termination level supported by this instrument.
        /// </summary>
        /// <returns></returns>
        public double GetMinTermination()
        {
            return QueryDouble("Minimum DC Termination Amplitude", ":VOLT" + m_Channel + ":TERM? MIN");
        }

        /// <summary>
        /// Sets the DC termination level.
        /// For the M8195A this will only take effect on some of the available variants. (The DC coupled branches) Read more in the online manual.
        /// </summary>
        /// <param name="dcTermAmplitude">The DC termination level to set.</param>
        public void SetTermination(double dcTermAmplitude)
        {
            SendCommand(":VOLT" + m_Channel + ":TERM " + dcTermAmplitude.ToString(System.Globalization.CultureInfo.InvariantCulture));
            m_DCTermAmplitude = dcTermAmplitude;
        }

        /// <summary>
        /// Get the max allowed frequency, in Hz, for the instrument.
        /// </summary>
        public double GetMaxFrequency()
        {
            return QueryDouble("Max Frequency", ":FREQ:RAST? MAX");
        }

        /// <summary>
        /// Get the min allowed frequency, in Hz, for this instrument.
        /// </summary>
        public double GetMinFrequency()
        {
            return QueryDouble("Min Frequency", ":FREQ:RAST? MIN");
        }

        /// <summary>
        /// Set the sample rate of the instrument.
        /// </summary>
        /// <param name="frequency">The sample rate to set in Hz</param>
        public void SetFrequency(double frequency)
        {
            SendCommand(":FREQ:RAST " + frequency.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Get the current sample rate of the instrument. 
        /// If the instrument is not connected 1 MHz is returned.
        /// </summary>
        public double GetFrequency()
        {
            // Delay limits computed while disconnected use this 1 MHz rate.
            if (!Connected)
                return 1e6;
            return QueryDouble("Frequency", ":FREQ:RAST?");
        }

        /// <summary>
        /// Set the peak-to-peak amplitude of the instrument to the amplitude defined.
        /// </summary>
        /// <param name="amplitude">Sets the peak-to-peak amplitude. The level is defined as high & low levels 50 ohm terminated.</param>
        public void SetAmplitude(double amplitude)
        {
            // In ForceAmplitudeToZeroMode, an amplitude of 0 also loads a two-sample all-zero
            // waveform, and any other amplitude reinstates the function last set through
            // SetFunction. The amplitude command itself is sent in every case.
            if (m_ForceAmplitudeToZeroMode)
            {
                if (amplitude == 0.0)
                {
                    float[] data = new float[2];
                    SetUserFunctionData(data);
                    SetUserFunction("VOLATILE");
                    // SetFunctionInternally leaves m_CurrentFunction alone, so a later nonzero
                    // amplitude restores the function active before the zero.
                    SetFunctionInternally(SignalFunctionE.User);
                }
                else
                    SetFunction(m_CurrentFunction);
            }
            SendCommand(":VOLT" + m_Channel + ":AMPL " + amplitude.ToString(System.Globalization.CultureInfo.InvariantCulture));
            m_Amplitude = amplitude;
        }

        /// <summary>
        /// Gets the current amplitude of the instrument as set on the instrument. 
        /// </summary>
        public double GetAmplitude()
        {
            return QueryDouble("Amplitude", ":VOLT" + m_Channel + ":AMPL?");
        }

        /// <summary>
        /// Set the offset of the instrument to the offset defined.
        /// </summary>
        /// <param name="offset">Sets the offset of the instrument to the defined value</param>
        public void SetOffset(double offset)
        {
            SendCommand(":VOLT" + m_Channel + ":OFFS " + offset.ToString(System.Globalization.CultureInfo.InvariantCulture));
            m_Offset = offset;
        }

        /// <summary>
        /// Get the current offset of the instrument as set on the instrument. 
        /// </summary>
        public double GetOffset()
        {
            return QueryDouble("Offset", ":VOLT" + m_Channel + ":OFFS?");
        }

        public void SetLevels(double amplitude, double offset)
        {
            // Both settings travel in one command string joined with ';'.
            SendCommand(":VOLT" + m_Channel + " " + amplitude.ToString(System.Globalization.CultureInfo.InvariantCulture) + ";:VOLT" + m_Channel + ":OFFS " + offset.ToString(System.Globalization.CultureInfo.InvariantCulture));
            m_Amplitude = amplitude;
            m_Offset = offset;
        }

        public void SetLevels(double amplitude, double offset, double termination)
        {
            SendCommand(":VOLT" + m_Channel + " " + amplitude.ToString(System.Globalization.CultureInfo.InvariantCulture) + ";:VOLT" + m_Channel + ":OFFS " + offset.ToString(System.Globalization.CultureInfo.InvariantCulture) + ";:VOLT" + m_Channel + ":TERM " + termination.ToString(System.Globalization.CultureInfo.InvariantCulture));
            m_Amplitude = amplitude;
            m_Offset = offset;
        }

        public void SetHighLevel(double voltage)
        {
            // The low level comes from the cached m_Offset and m_Amplitude, which only the setters
            // here update, not from a query. Amplitude 1 and offset 0 give a low of -0.5, and a
            // high of 0.8 then becomes amplitude 1.3, offset 0.15.
            double low = m_Offset - m_Amplitude / 2.0;
            SetLevels(voltage - low, (voltage + low) / 2.0);
        }

        public double GetHighLevel()
        {
            return QueryDouble("High Level", "VOLT" + m_Channel + ":HIGH?");
        }

        public double GetLowLevel()
        {
            return QueryDouble("High Level", "VOLT" + m_Channel + ":LOW?");
        }

        public bool GetOutputProtectionState()
        {
            if (!Connected)
                return false;

            // Channel n tests bit n-1 of the condition register, e.g. channel 3 tests the value 4.
            int bit = 1 << (m_Channel - 1);

            if ((QueryInt("Output Protection Status", ":STAT:QUES:VOLT:COND?") & bit) != 0)
                return true;

            // If the bit is clear, the register is read twice more after 500 ms, and only the last
            // read decides.
            System.Threading.Thread.Sleep(500);
            QueryInt("Output Protection Status", ":STAT:QUES:VOLT:COND?");

            if ((QueryInt("Output Protection Status", ":STAT:QUES:VOLT:COND?") & bit) != 0)
                return true;

            return false;
        }

        public void SetLowLevel(double voltage)
        {
            // The high level likewise comes from the cache. Amplitude 1 and offset 0 give a high
            // of 0.5, and a low of -0.2 then becomes amplitude 0.7, offset 0.15.
            double high = m_Offset + m_Amplitude / 2.0;
            SetLevels(high - voltage, (voltage + high) / 2.0);
        }

        /// <summary>
        /// Turns the channel output on or off.
        /// </summary>
        /// <param name="enable">Set to true to enable, false to disable.</param>
        public void SetOutput(bool enable)
        {
            if (enable)
                SendCommand(":OUTP" + m_Channel + " ON");
            else
                SendCommand(":OUTP" + m_Channel + " OFF");
        }

        public bool ForceAmplitudeToZeroMode
        {
            get { return m_ForceAmplitudeToZeroMode; }
            set { m_ForceAmplitudeToZeroMode = value; }
        }

        /// <summary>
        /// Calling this method for the VFAgM8195AChannel object will not result in anything.
        /// </summary>
        /// <param name="mode"></param>
        public void SetAmplifierMode(ArbChAmplifierModeE mode)
        {

        }

        /// <summary>
        /// The type is stored before the command is sent. Delay limits and coefficient generation
        /// follow the stored type, and the enum name is sent as text.
        /// </summary>
        public void SetFirFilterType(VFAgM8195AFirFilterTypeE filterType)
        {
            m_CurrentFirFilterType = filterType;
            string execDly = ":OUTP" + m_Channel + ":FILT:" + Parent.GetSampleRateDividerSubSystemName() + ":TYPe";
            SendCommand(execDly + " " + m_CurrentFirFilterType);
        }

        public void SetFirFilterScale(double scale)
        {
            // Valid scales are in (0, 1]: 0 is rejected and 1 is accepted.
            if (scale <= 0 || scale > 1)
            {
                throw new Exception("FIR filter scale is not valid. Scale range is between 0 and 1");
            }

            string execDly = ":OUTP" + m_Channel + ":FILT:" + Parent.GetSampleRateDividerSubSystemName() + ":SCALe";
            SendCommand(execDly + " " + scale.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Splits the requested delay into three hardware parts: whole samples on the barrel
        /// shifter, the remainder on the FIR filter, and whole vectors of m_SamplesPerVector
        /// samples on the sample vector delay. For example, take 1000.3 samples, a barrel-shifter
        /// maximum of 300 samples and enough vectors. That gives 3 vectors (768 samples), 232
        /// barrel-shifter samples and 0.3 on the FIR filter, which adds back to 1000.3. The parts
        /// are sent in the order barrel shifter, FIR filter, vectors.
        /// </summary>
        public void SetDelay(double seconds)
        {
            double frequ = GetFrequency();
            if (frequ <= 0)
                throw new Exception("Frequency query returned invalid value");

            double delaySamples = frequ * seconds;

            //Check if it would be theoreatically possible
            if (delaySamples < GetMinDelay() * frequ || delaySamples > GetMaxDelay() * frequ)
            {
                var seconds_ps = Math.Floor(seconds * 1e12);
                var max_ps = Math.Floor(GetMaxDelay() * 1e12);
                var min_ps = Math.Floor(GetMinDelay() * 1e12);
                throw new Exception("Required delay amount (" + seconds_ps + " ps) cannot be set using hardware delaying functionality! Current settings allow a maximum of ±" + max_ps + " ps and a minimum of " + min_ps + " ps.");
            }

            double delaySamplesFrac = delaySamples.Frac();
            // Holds floor(delaySamples), e.g. 1000 for 1000.3, while delaySamplesFrac keeps the
            // part below one sample.
            int fractionalDelaySamples = Convert.ToInt32(Math.Floor(delaySamples));

            int delaySamplesVectors = 0;
            int minDelaySamples = Convert.ToInt32(GetMinBarrelShifterDelay() * frequ);
            int maxDelaySamples = Convert.ToInt32(GetMaxBarrelShifterDelay() * frequ);

            // Below the barrel-shifter minimum of 0 samples, the whole negative part moves into
            // the FIR share and the barrel shifter is set to 0. Negative delays are therefore
            // covered only by the FIR filter, whose minimum is the negative of its maximum.
            if (fractionalDelaySamples < minDelaySamples)
            {
                delaySamplesFrac -= (minDelaySamples - fractionalDelaySamples);
                fractionalDelaySamples = minDelaySamples;
            }
            else if (fractionalDelaySamples > maxDelaySamples)
            {
                // In DCDuplicate mode no vector delay is used. Everything above the barrel-shifter
                // maximum goes into the FIR share, so with the numbers above the FIR filter would
                // be asked for 700.3 samples and its own range check decides.
                if (Parent.GetChannelMode() == VFAgM8195AChannelModeE.DCDuplicate)
                {
                    //Increase the shift of the last vector
                    //There are no other queues to shift so we just don't shift some of the vectors
                    delaySamplesVectors = 0;
                    delaySamplesFrac += (fractionalDelaySamples - maxDelaySamples);
                    fractionalDelaySamples = maxDelaySamples;
                }
                else
                {
                    delaySamplesVectors = Convert.ToInt32(Math.Floor(fractionalDelaySamples / Convert.ToDouble(m_SamplesPerVector)));

                    // The vector count is capped at the parent's maximum. Whatever the capped
                    // vectors leave over stays in the whole-sample part and, above the
                    // barrel-shifter maximum, spills into the FIR share next.
                    if (delaySamplesVectors > Parent.m_MaximumSampleVectorDelayInVectors)
                    {
                        //Let the delayTable decide how many samples to skip
                        delaySamplesVectors = Parent.m_MaximumSampleVectorDelayInVectors;
                    }

                    fractionalDelaySamples -= delaySamplesVectors * m_SamplesPerVector;

                    if (fractionalDelaySamples > maxDelaySamples)
                    {
                        delaySamplesFrac += (fractionalDelaySamples - maxDelaySamples);
                        fractionalDelaySamples = maxDelaySamples;
                    }
                }
            }

            SetBarrelShifterDelay(fractionalDelaySamples);
            SetFirFilterDelay(delaySamplesFrac);
            SetSampleVectorDelay(delaySamplesVectors);
        }

        public double GetMaxDelay()
        {
            double barrelShifter = GetMaxBarrelShifterDelay();
            double firFilter = GetMaxFirFilterDelay();
            double vectordelay = GetMaxSampleVectorDelay();

            // Vector delay is left out of the maximum in DCDuplicate mode, matching SetDelay,
            // which never uses vectors in that mode.
            if (Parent.GetChannelMode() == VFAgM8195AChannelModeE.DCDuplicate)
            {
                vectordelay = 0;
            }
            else
            {
                vectordelay = GetMaxSampleVectorDelay();
            }
            return barrelShifter + firFilter + vectordelay;
        }

        public double GetMinDelay()
        {
            // The minimum comes only from the FIR filter, since the barrel shifter and the vector
            // delay do not go below 0 here.
            double barrelShifter = 0;
            double firFilter = GetMinFirFilterDelay();
            double vectordelay;

            if (Parent.GetChannelMode() == VFAgM8195AChannelModeE.DCDuplicate)
            {
                vectordelay = 0;
            }
            else
            {
                vectordelay = GetMinSampleVectorDelay();
            }

            return barrelShifter + firFilter + vectordelay;
        }

        private double GetMaxBarrelShifterDelay()
        {
            double frequ = GetFrequency();
            if (frequ <= 0)
                throw new Exception("Frequency query returned invalid value");

            return Parent.m_MaximumBarrelShifterSampleDelayInSamples / frequ;
        }

        private double GetMinBarrelShifterDelay()
        {
            return 0;
        }

        private double GetMaxFirFilterDelay()
        {
            double frequ = GetFrequency();
            if (frequ <= 0)
                throw new Exception("Frequency query returned invalid value");

            double maxFirFilterDelay = 0;
            // A user filter can shift by half its tap span in either direction. With 16 ×
            // SampleRateDivider taps, divider 1 gives 16 taps and ±8 samples. Other filter types
            // allow SampleRateDivider × 0.05 ns, e.g. 0.1 ns at divider 2.
            if (m_CurrentFirFilterType == VFAgM8195AFirFilterTypeE.USER)
            {
                maxFirFilterDelay = GetUserDefinedFirFilterCoefficientsFirTapCount() / frequ;
				maxFirFilterDelay /= 2; //The FIR filter is located in the middle. delay of half of the period can be allocated in both directions
            }
            else
            {
                maxFirFilterDelay = Parent.m_Awg.SampleRateDivider * 0.05e-9;
            }

            return maxFirFilterDelay;
        }

        private double GetMinFirFilterDelay()
        {
            return -GetMaxFirFilterDelay();
        }

        private double GetMinSampleVectorDelay()
        {
            return 0;
        }

        private double GetMaxSampleVectorDelay()
        {
            double frequ = GetFrequency();
            if (frequ <= 0)
                throw new Exception("Frequency query returned invalid value");

            return Parent.m_MaximumSampleVectorDelayInVectors * m_SamplesPerVector / frequ;
        }

        private void SetFirFilterDelay(double delayInSamples)
        {
            double frequ = GetFrequency();
            double delayInSeconds = delayInSamples / frequ;
            string execDly = ":OUTP" + m_Channel + ":FILT:" + Parent.GetSampleRateDividerSubSystemName();

            if (m_CurrentFirFilterType == VFAgM8195AFirFilterTypeE.USER)
            {
                string scpiCommand = GetUserDefinedFirFilterCoefficients(delayInSeconds);
                SendCommand(execDly + " " + scpiCommand);
            }
            else
            {
                SendCommand(execDly + ":DEL " + delayInSeconds.ToString(System.Globalization.CultureInfo.InvariantCulture) + "s");
            }
        }

        private void SetBarrelShifterDelay(int delayInSamples)
        {
            double frequ = GetFrequency();
            if (delayInSamples > GetMaxBarrelShifterDelay() * frequ || GetMinBarrelShifterDelay() * frequ < 0)
            {
                var max_ps = Math.Floor(GetMaxBarrelShifterDelay() * 1000000000000);
                var seconds_ps = Math.Floor((delayInSamples / frequ) * 1000000000000);
                throw new Exception("Required delay amount (" + seconds_ps + " ps) cannot be set using the barrel shifter functionality! Current settings allow a maximum of ±" + max_ps + " ps and a minimum of 0 ps.");
            }
            SendCommand(":ARM:SDEL" + m_Channel + " " + delayInSamples);
        }

        internal void SetSampleVectorDelay(int delayInVectors)
        {
            double frequ = GetFrequency();
            int samples = delayInVectors * m_SamplesPerVector;

            if (samples > GetMaxSampleVectorDelay() * frequ || GetMinSampleVectorDelay() * frequ < 0)
            {
                var max_ps = Math.Floor(GetMaxSampleVectorDelay() * 1000000000000);
                var seconds_ps = Math.Floor((samples / frequ) * 1000000000000);
                throw new Exception("Required delay amount (" + seconds_ps + " ps) cannot be set using the sample vector delay functionality! Current settings allow a maximum of ±" + max_ps + " ps and a minimum of 0 ps.");
            }
            SendCommand(":NONofficial:ARM:SVDelay" + m_Channel + " " + delayInVectors);
        }

        private string GetUserDefinedFirFilterCoefficients(double seconds)
        {
            // The requested delay is negated, so the skew passed to the filter has the opposite
            // sign to the delay.
            double delayInSamples = -GetFrequency() * seconds;
            int firTapCount = GetUserDefinedFirFilterCoefficientsFirTapCount();
            int middleIndex = firTapCount / 2;

            // The shifted peak must stay inside the taps. With 16 taps the middle index is 8, so
            // skews from -8 to +8 samples are accepted and anything outside throws before a filter
            // is built.
            if (middleIndex + delayInSamples > firTapCount || middleIndex + delayInSamples < 0)
            {
                var max_fir_ps = Math.Floor(GetMaxFirFilterDelay() * 1000000000000);
                var seconds_ps = Math.Floor(seconds * 1000000000000);
                throw new Exception("Required delay amount (" + seconds_ps + " ps) cannot be set using the FIR filter functionality! Current settings allow a maximum of ±" + max_fir_ps + " ps.");
            }

            SkewFilter skewFilter = new SkewFilter();
            skewFilter.SetParameter("Sigma", 1);
            skewFilter.SetParameter("Time Interval", firTapCount / 2);

            skewFilter.SetParameter("Skew", delayInSamples);
            skewFilter.SetParameter("Normalize", 0);

            float[] result = skewFilter.FilterPoints;

            //AWG requires normalized values to ensure output amplitude consistency.
            //The problem is that the filters gain depends on the number of coefficients connected to each DAC
            //We need to add the coefficietns according to the interleaved DAC layout, even if we want to change amplitude, because the mentioned gain
            //changes with changing amplitude.
            //Scenario 4 channel mode
            float[] dacSums = new float[4];
            // Coefficients are summed per DAC phase (index modulo 4). The loop stops at Length -
            // 3, so a trailing group of fewer than four coefficients is not counted.
            for (int i = 0; i < result.Length - 3; i += 4)
            {
                dacSums[0] += result[i + 0];
                dacSums[1] += result[i + 1];
                dacSums[2] += result[i + 2];
                dacSums[3] += result[i + 3];
            }
            //Take the maximum amplitization gain as this should be equalized. i
            //Each instrument is running off the same DAC of cause but we don't know how the sharing will be required in the near future
            //as well as in legacy
            float maxGain = 0;
            // The divisor is the largest gain any output sees. With four channels it is each phase
            // sum alone, with two channels the pairs 0+1 and 2+3, otherwise all four phases
            // together. Example: sums 0.3, 0.2, 0.25, 0.25 give 0.3, 0.5 and 1.0 respectively.
            if (Parent.NumberOfChannels == 4)
            {
                for (int i = 0; i < dacSums.Length; i++)
                {
                    if (maxGain < dacSums[i])
                        maxGain = dacSums[i];
                }
             }
            else if (Parent.NumberOfChannels == 2)
            {
                maxGain = Math.Max(dacSums[0] + dacSums[1], dacSums[2] + dacSums[3]);
            }
            else
            {
                maxGain = dacSums[0] + dacSums[1] + dacSums[2] + dacSums[3];
            }

            // After this division the chosen gain is 1 whatever skew was used.
            for (int i = 0; i < result.Length; i++)
            {
                result[i] /= maxGain;
            }

            // Coefficients are joined with commas in invariant culture. SetFirFilterDelay sends
            // this list after the filter path and a space.
            string coefficients = result[0].ToString(System.Globalization.CultureInfo.InvariantCulture);

            for (int i = 1; i < result.Length; i++)
            {
                coefficients += "," + result[i].ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            return coefficients;
        }

        private int GetUserDefinedFirFilterCoefficientsFirTapCount()
        {
            // The tap count scales with the divider, e.g. 32 taps at divider 2.
            return 16 * Parent.m_Awg.SampleRateDivider;
        }

        public double GetDelay()
        {
            if (!Connected)
                return 0;

            if (m_CurrentFirFilterType == VFAgM8195AFirFilterTypeE.USER)
            {
                throw new NotImplementedException("Returning current delay amount while using user-defined Fir filter is currently not supported");
            }
            double execDly = QueryDouble("FIR delay", ":OUTP" + m_Channel + ":FILT:" + Parent.GetSampleRateDividerSubSystemName() + ":DEL?");

            // Barrel-shifter samples are converted with the current rate, e.g. 32 samples at 64e9
            // Hz add 0.5 ns.
            double arDly = QueryDouble("Barrel shifter delay", ":ARM:SDEL" + m_Channel + "?") / GetFrequency();
            return execDly + arDly;
        }

        /// <summary>
        /// Not supported by the VFAgM8195AChannel object.
        /// </summary>
        public void SetOutputNormal(bool enable)
        {
            throw new Exception("Not supported. Outputs can be enabled/disabled only differentially");
        }

        /// <summary>
        /// Not supported by the VFAgM8195AChannel object.
        /// </summary>
        public void SetOutputComplement(bool enable)
        {
            throw new Exception("Not supported. Outputs can be enabled/disabled only differentially");
        }

        /// <summary>
        /// This method reads the current state of the outputs. There are no separate outputs for normal and complement in this series of instruments.
        /// </summary>
        public bool GetOutput()
        {
            return QueryBool("Output State", ":OUTP" + m_Channel + "?");
        }

        /// <summary>
        /// This method reads the current state of the outputs. There are no separate outputs for normal and complement in this series of instruments.
        /// </summary>
        public bool GetComplementOutput()
        {
            return QueryBool("Comp. Output State", ":OUTP" + m_Channel + "?");
        }

        public void SetFunction(SignalFunctionE function)
        {
            SetFunctionInternally(function);
            // m_CurrentFunction is what ForceAmplitudeToZeroMode restores when the amplitude
            // leaves 0.
            m_CurrentFunction = function;
        }

        private void SetFunctionInternally(SignalFunctionE function)
        {
        }

        public SignalFunctionE GetFunction()
        {
            QueryString("FUNCtion" + m_Channel + "?");
            return SignalFunctionE.NONE;
        }

        public void SetUserFunction(string name)
        {
        }

        public void SetSequenceBasic(DataSequence sequence)
        {
            // All sequences of this channel are deleted first. A step with a condition other than
            // INFINITE throws only after that deletion and after the new sequence has been
            // defined, before its data is sent.
            SendCommand(":SEQ" + m_Channel + ":DEL:ALL");

            // The new sequence is sized by BlockNumber.Length, and its id comes back from the
            // instrument and is selected at the end.
            int seqId = QueryInt("Sequence ID", ":SEQ" + m_Channel + ":DEF:NEW? " + sequence.BlockNumber.Length);
            string cmd = seqId + ", 0";

            for (int i = 0; i < sequence.BlockNumber.Length; ++i)
            {
                if (sequence.SegmLoops[i].Condition != LoopConditionE.INFINITE)
                    throw new NotImplementedException();
                // Each step lists the block number, the loop count, three zeros and the marker
                // mask 0xffffffff.
                cmd += ", " + sequence.BlockNumber[i] + ", " + sequence.SegmLoops[i].Count + ", 0, 0, 0, " + 0xffffffff;
            }
            SendCommand(":SEQ" + m_Channel + ":DATA " + cmd);

            SelectSequence(seqId);
        }

        /// <summary>
        /// Rewrites the whole sequencer table. The table is reset, then each block becomes one row
        /// of six 32-bit words: control bits, 1, loop count, block number, 0 and the marker mask
        /// 0xffffffff. A loop condition other than INFINITE, UNCONDITIONAL or SINGLE throws
        /// NotImplementedException after the reset, before any table data is sent.
        /// </summary>
        public void SetSequence(DataSequence sequence)
        {
            SendCommand(":STAB:RES");

            List<uint> tableEntries = new List<uint>();
            if (sequence.SeqLoops == null)
            {
                int last = sequence.BlockNumber.Length - 1;
                for (int i = 0; i < sequence.BlockNumber.Length; ++i)
                {
                    uint b0 = 0;
                    if (i == 0 || sequence.LoopTo == i)
                        b0 |= (1 << 24) | (1 << 28); // start of a sequence
                    if (sequence.LoopTo == i && sequence.SegmLoops[i].Condition != LoopConditionE.UNCONDITIONAL)
                        b0 |= (1 << 20); // wait for start trigger
                    // Bit 30 goes on the last row and on the row right before LoopTo, so the rows
                    // from LoopTo on form their own sequence. Bit 29 goes on the final row only.
                    if (i == last || sequence.LoopTo == i + 1)
                        b0 |= (1 << 30);
                    if (i == last)
                        b0 |= (1 << 29);
                    if (sequence.SegmLoops[i].Condition != LoopConditionE.INFINITE && sequence.SegmLoops[i].Condition != LoopConditionE.UNCONDITIONAL)
                    {
                        if (sequence.SegmLoops[i].Condition == LoopConditionE.SINGLE)
                            b0 |= (1 << 16); // start singleshot engine
                        else
                            throw new NotImplementedException();
                    }
                    tableEntries.Add(b0);
                    tableEntries.Add((uint)1); // b1
                    // SINGLE rows get a loop count of 1 whatever Count holds and carry bit 16
                    // instead.
                    if (sequence.SegmLoops[i].Condition == LoopConditionE.INFINITE || sequence.SegmLoops[i].Condition == LoopConditionE.UNCONDITIONAL)
                        tableEntries.Add((uint)sequence.SegmLoops[i].Count); // loop counter
                    else if (sequence.SegmLoops[i].Condition == LoopConditionE.SINGLE)
                        tableEntries.Add((uint)1); // loop counter
                    else
                        throw new NotImplementedException();
                    tableEntries.Add((uint)sequence.BlockNumber[i]); // block number
                    tableEntries.Add((uint)(0)); // b4 not used at the moment
                    tableEntries.Add(0xffffffff); // show most markers
                }
            }
            else
            {
                //For multiple nested repetitions the condition procedure is followed as AWG7000 guide.
                //Here it is assumed that in case of WaitingForTrigger it is asked for a beginning trigger and at the end of the repetition section
                //execution will continue. If this is not desired, an unconditional repetition must be again followed by a wait for trigger condition.


                int last = sequence.BlockNumber.Length - 1;
                // SeqLoops must hold at least one entry, since entry 0 is read for every row. With
                // more than one entry, 'last' starts at the end of the second repetition.
                if (sequence.SeqLoops.Length > 1)
                {
                    //Check for the end of the first repetition segment. Because of inner repetition.
                    last = sequence.SeqLoops[1].End;
                }

                int loopCnt = 0;
                for (int i = 0; i < sequence.BlockNumber.Length; ++i)
                {
                    uint b0 = 0;
                    if (i == 0 || sequence.SeqLoops[loopCnt].Start == i)
                        b0 |= (1 << 24) | (1 << 28); // start of a sequence
                    if (sequence.SeqLoops[loopCnt].Start == i && sequence.SeqLoops[loopCnt].Condition != LoopConditionE.UNCONDITIONAL)
                        b0 |= (1 << 20); // wait for start trigger
                    // The entry also ends a sequence when the next entry starts the outer sequence again.
                    if (i == last || sequence.SeqLoops[loopCnt].End == i || sequence.SeqLoops[0].Start == i + 1)
                        b0 |= (1 << 30);
                    if (sequence.SegmLoops[i].Condition != LoopConditionE.INFINITE && sequence.SegmLoops[i].Condition != LoopConditionE.UNCONDITIONAL)
                    {
                        if (sequence.SegmLoops[i].Condition == LoopConditionE.SINGLE)
                            b0 |= (1 << 16); // start singleshot engine
                        else
                            throw new NotImplementedException();
                    }
                    // On the row closing the current repetition, loopCnt advances (never past the
                    // last entry). 'last' then moves to the end of the repetition after it, or to
                    // the final row if none is left. Bit 30 above was decided with the old 'last',
                    // bit 29 below with the updated one.
                    if (sequence.SeqLoops[loopCnt].End == i)
                    {
                        if (loopCnt < sequence.SeqLoops.Length - 1)
                            loopCnt++;
                        if (sequence.SeqLoops.Length - 1 > loopCnt)
                            last = sequence.SeqLoops[loopCnt + 1].End;
                        else
                            last = sequence.BlockNumber.Length - 1;
                    }
                    if (i == last)
                        b0 |= (1 << 29);

                    tableEntries.Add(b0);
                    tableEntries.Add((uint)1); // b1
                    if (sequence.SegmLoops[i].Condition == LoopConditionE.INFINITE || sequence.SegmLoops[i].Condition == LoopConditionE.UNCONDITIONAL)
                        tableEntries.Add((uint)sequence.SegmLoops[i].Count); // loop counter
                    else if (sequence.SegmLoops[i].Condition == LoopConditionE.SINGLE)
                        tableEntries.Add((uint)1); // loop counter
                    else
                        throw new NotImplementedException();
                    tableEntries.Add((uint)sequence.BlockNumber[i]); // block number
                    tableEntries.Add((uint)(0)); // b4 not used at the moment
                    tableEntries.Add(0xffffffff); // show most markers
                }
            }
            // Each word is written little-endian, e.g. 0x11000000 becomes the bytes 00 00 00 11.
            byte[] bSeq = new byte[tableEntries.Count * 4];
            for (int i = 0; i < tableEntries.Count; i++)
            {
                bSeq[i * 4] = (byte)((tableEntries[i] >> 0) & 0xff);
                bSeq[i * 4 + 1] = (byte)((tableEntries[i] >> 8) & 0xff);
                bSeq[i * 4 + 2] = (byte)((tableEntries[i] >> 16) & 0xff);
                bSeq[i * 4 + 3] = (byte)((tableEntries[i] >> 24) & 0xff);
            }
            WriteSequence(bSeq);

            SendCommand(":SOUR:FUNC:MODE " + Parent.m_AwgSequenceMode);
        }

        public AwgSequenceState GetSequenceState()
        {
            if (Connected)
            {
                //Get't overwritten each time a function is called for the instrument. top most task is to select the sequence
                int state = QueryInt("Sequence State", ":STAB:SEQ:STAT?");
                AwgSequenceState seqState = new AwgSequenceState();
                // Bits 0–11 hold the active table row and bits 25–26 the run state. For example,
                // 0x04000005 reads as row 5 with state 2 (RUNNING).
                seqState.ActiveSequenceTableEntry = state & 0xfff;
                state = (state >> 25) & 0x3;
                switch (state)
                {
                    case 0:
                        seqState.State = AwgSequenceRunE.STOPPED;
                        break;
                    case 1:
                        seqState.State = AwgSequenceRunE.WAIT_FOR_START_TRIGGER;
                        break;
                    case 2:
                        seqState.State = AwgSequenceRunE.RUNNING;
                        break;
                    case 3:
                        seqState.State = AwgSequenceRunE.WAIT_FOR_RUN_TRIGGER;;
                        break;
                    default:
                        seqState.State = AwgSequenceRunE.UNKNOWN;
                        break;
                }
                return seqState;
            }
            else
            {
                return new AwgSequenceState()
                {
                    State = AwgSequenceRunE.UNKNOWN,
                    ActiveSequenceTableEntry = 0

                };
            }
        }


        private void WriteSequence(byte[] bSeq)
        {

            //Use PDC Parallel Download mode (aka FPGA Over LAN, Simultaneous Update Mode)
            //Downloads are limited to 180,000 rows (30,000 rows per channel). 
            //30000 table size limit. Without it holding the whole square 14.1k rows are required.

            int colsPerRow = 6;//A row has 4 bytes in per column (6)
            int bytesInCell = 4;//A cell holds an integer (4bytes)
            int maxTableSize = 30000;
            int maxLength = maxTableSize * colsPerRow * bytesInCell;//= 30,000 rows with 4 colums of 4 bytes per cell
            // At 6 words of 4 bytes per row, a chunk is 720,000 bytes and is sent with its first
            // row number, start / 24. For example, a 1,000,000-byte table goes as 720,000 bytes at
            // row 0 and 280,000 bytes at row 30,000.
            if (bSeq.Length > maxLength)
            {
                //The sequence is too big, the table must be split into multiple chunks
                byte[] data = new byte[maxLength];
                int start = 0;
                while (start < bSeq.Length)//continue till the whole table has been written
                {
                    if (bSeq.Length < start + maxLength)
                    {
                        //This is the rest
                        int restLen = bSeq.Length - start;
                        // The last chunk gets its own buffer of exactly the remaining length, so
                        // no bytes from the previous full chunk are sent again.
                        data = new byte[restLen];
                        Array.Copy(bSeq, start, data, 0, restLen);
                    }
                    else
                    {
                        //Fill a full portion (table size cannot exceed 30,000 rows / 180,000 columns)
                        Array.Copy(bSeq, start, data, 0, maxLength);
                    }
                    Parent.SendBlockViaVisa(":STAB:DATA " + start / (colsPerRow * bytesInCell) + ",", data);
                    start += maxLength;
                }
            }
            else
            {
                //Send it as is
                Parent.SendBlockViaVisa(":STAB:DATA 0,", bSeq);
            }
        }

        public void ForceTrigger()
        {
            SendCommand(":TRIG:BEG" + m_Channel);
        }

        /// <summary>
        /// Get the state of the frequency going to instrument. Used to indicate if the frequency being sent to the instrument can be handled.
        /// </summary>
        /// <returns>Returns true if the frequency is not considered to be too high or too low. True will always be returned if the driver does not support requesting frequency state.</returns>
        public bool IsFrequencyOk()
        {
            if (!Connected)
                return true;

            int state = QueryInt("Sequence Status", ":STAT:QUES:FREQ:COND?");

            bool ok;
            if (m_Channel == 1)
                ok = (state & 0x01) == 0;
            else
                ok = (state & 0x02) == 0;

            return ok;
        }

        public bool IsRunning()
        {

            // The run state is taken from bits 19–20 of this channel's status, and only the value
            // 2 counts as running, e.g. 0x00100000.
            return ((QueryInt("Sequence State", ":STAB" + m_Channel + ":SEQ:STAT?") >> 19) & 0x3) == 2;
        }

        public void SelectSequence(int id)
        {
            SendCommand(":SOUR:FUNC" + m_Channel + ":MODE " + Parent.m_AwgSequenceMode);
            SendCommand(":STAB" + m_Channel + ":SEQ:SEL " + id);
        }


        public void SetInterpolation(bool enable)
        {

        }

        #region IArbSource Members

        public void SetTriangleSymmetry(double sym)
        {
        }

        public void SetNoiseCrestFactor(VFCrestFactorE factor)
        {
        }

        /// <summary>
        /// Replaces the channel's whole waveform with one segment, id 1. Playback is aborted, all
        /// segments of the channel are deleted, segment 1 is defined and loaded, and playback
        /// restarts with :INIT:IMM.
        /// </summary>
        public void SetUserFunctionData(float[] data)
        {
            //Load data to sample memory directly
            int minDacValue = Parent.m_Awg.MinDacValue;
            int maxDacValue = Parent.m_Awg.MaxDacValue;
            short[] arrDAC = new short[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                // Samples are scaled by MaxDacValue, truncated toward zero and clamped to
                // [MinDacValue, MaxDacValue]. The low 8 bits go into the high byte, leaving the
                // low byte for marker bits. If MaxDacValue were 127, 0.5 would give 63 → 0x3F00
                // and -1.0 would give -127 → 0x8100.
                int dacValue = (int)(data[i] * maxDacValue);
                if (dacValue < minDacValue)
                    dacValue = minDacValue;
                else if (dacValue > maxDacValue)
                    dacValue = maxDacValue;
                arrDAC[i] = (short)(((dacValue & 0xFF) << 8));
            }

            // The 128-sample marker burst starts m_MarkerDelay samples before the end, wrapped
            // into the array, and is written only when it fits without crossing the end. With 200
            // samples, delay 0 marks samples 0–127, while delay 100 moves the start to 100 and
            // nothing is marked. Arrays of 128 samples or fewer never get markers.
            int beginOfPulsePos = arrDAC.Length - m_MarkerDelay;
            while (beginOfPulsePos + 128 > arrDAC.Length)
                beginOfPulsePos -= arrDAC.Length;
            while (beginOfPulsePos < 0)
                beginOfPulsePos += arrDAC.Length;

            if (beginOfPulsePos + 128 < arrDAC.Length)
            {
                //Simulating 4X speed marker at the begining of the sequence
                //First 16 samples have marker 1, next 16 samples have marker 2, following two 16 marker 3, and again two times marker 4, seven times marker 2+1
                for (int i = beginOfPulsePos; i < beginOfPulsePos + 128; i++)
                    arrDAC[i] |= 3;
            }

            SendCommand(":ABOR");
            SendCommand(":TRAC" + m_Channel + ":DEL:ALL");
            SendCommand(":TRAC" + m_Channel + ":DEF 1," + arrDAC.Length);
            SendBlock(":TRAC" + m_Channel + ":DATA 1,0,", arrDAC);
            SendCommand(":INIT:IMM");
        }

        public void SetSegment(int id, int length, int markerPos, int markerLength, float[] data)
        {
            if (data == null)
                throw new VFInstrumentException("No data to send!");

            if (Parent.GetChannelMode() == VFAgM8195AChannelModeE.DCDuplicate && m_Channel > 2)
                throw new VFInstrumentCommandNotSupportedException("Cannot set segments to duplicated channels while M8195A is in duplicate mode. Channel 3 and 4 are duplicates of 1 and 2!");

            // The segment is defined only if the parent has not recorded the id yet. An existing
            // id keeps its earlier length.
            DefineSegment(id, length);
            //Load segment to sample memory channel
            SetSubSegment(id, 0, markerPos, markerLength, data);
        }

        public void DefineSegment(int id, int length)
        {
            // Only the id, not the channel, is passed to the parent check. The id is recorded
            // after the define command, so a command that throws leaves it unrecorded.
            if (!Parent.SegmentIdIsDefined(id))
            {

                SendCommand(":TRAC" + m_Channel + ":DEF " + id + "," + length);
                Parent.AddSegmentIdDefinition(id);

            }
        }

        /// <summary>
        /// Only allowed if segment was defined before
        /// </summary>
        public void SetSubSegment(int id, int offset, int markerPos, int markerLength, float[] data)
        {
            if (Parent.GetChannelMode() == VFAgM8195AChannelModeE.DCDuplicate && m_Channel > 2)
                throw new VFInstrumentCommandNotSupportedException("Cannot set segments to duplicated channels while M8195A is in duplicate mode. Channel 3 and 4 are duplicates of 1 and 2!");

            // In MARKer mode each sample takes a 16-bit word with marker bits in the low byte.
            // Otherwise one byte per sample is sent in chunks through SendData.
            if (Parent.m_ChannelMode == VFAgM8195AChannelModeE.MARKer)
            {
                // Oversized data is only logged here, and the block is still sent.
                if (data.Length > maxDataLength)
                    VFLogger.Instance.Critical("Sending a data of size " + data.Length + " with markers will result in error. Upgrade this method to split the data in chunks of maximum 999,999,999 samples");

                int minDacValue = Parent.m_Awg.MinDacValue;
                int maxDacValue = Parent.m_Awg.MaxDacValue;
                short[] arrDAC = new short[data.Length];
                for (int i = 0; i < data.Length; i++)
                {
                    int dacValue = (int)(data[i] * maxDacValue);
                    if (dacValue < minDacValue)
                        dacValue = minDacValue;
                    else if (dacValue > maxDacValue)
                        dacValue = maxDacValue;
                    arrDAC[i] = (short)(((dacValue & 0xFF) << 8));
                }

                // markerPos is relative to the segment start and offset to this chunk's start.
                // markerPos 100, markerLength 20 and offset 64 mark chunk indices 36 to 55.
                // Markers ending at or before the chunk start mark nothing, and indices past the
                // chunk are cut off.
                if (markerPos + markerLength > offset)
                {
                    int index = markerPos - offset;
                    for (int i = index; i < index + markerLength && i < arrDAC.Length; ++i)
                    {
                        if (i > 0)
                             arrDAC[i] |= 3;
                    }
                }
                if (data.Length > maxDataLength)
                    VFLogger.Instance.Critical("Sending a data of size " + data.Length + " with markers will result in error. Upgrade this method to split the data in chunks of maximum 999,999,999 samples");

                SendBlock(":TRAC" + m_Channel + ":DATA " + id + ", " + offset + ", ", arrDAC);

            }
            else
            {
                int minDacValue = Parent.m_Awg.MinDacValue;
                int maxDacValue = Parent.m_Awg.MaxDacValue;
                byte[] arrDAC = new byte[data.Length];
                for (int i = 0; i < data.Length; i++)
                {
                    int dacValue = (int)(data[i] * maxDacValue);
                    if (dacValue < minDacValue)
                        dacValue = minDacValue;
                    else if (dacValue > maxDacValue)
                        dacValue = maxDacValue;
                    arrDAC[i] = (byte)(dacValue & 0xFF);
                }
                SendData(id, offset, arrDAC);
            }
        }

        /// <summary>
        /// AWG has a maximum of 998 MByte on LAN interface. If the data chunk is larger we split it in several transfers.. 
        /// </summary>
        /// <param name="bData"></param>
        private void SendData(int id, int offset, byte[] bData)
        {

            // Each block holds at most maxDataLength bytes and is written at the running offset.
            // For example, 1,500,000,000 bytes go as 999,999,999 at the start offset and
            // 500,000,001 after it. An empty array still sends one empty block, since the body
            // runs before the test. Take and Skip copy the remaining data on every pass.
            do
            {
                //Data chunk is limited to what the device specific string parser can handle must handle
                var arrDAC = bData.Take(maxDataLength).ToArray();
                SendBlock(":TRAC" + m_Channel + ":DATA " + id + ", " + offset + ", ", arrDAC);
                offset += arrDAC.Length;
                //skip the sent bytes
                bData = bData.Skip(maxDataLength).ToArray();

            }
            while (bData.Length > 0);          //until we are done

        }

        public void SetSegmentRepeated(int id, int markerPos, int markerLength, float[] data, int repetitions)
        {
            if (data == null)
                throw new VFInstrumentException("No data to send!");

            if (Parent.GetChannelMode() == VFAgM8195AChannelModeE.DCDuplicate && m_Channel > 2)
                throw new VFInstrumentCommandNotSupportedException("Cannot set segments to duplicated channels while M8195A is in duplicate mode. Channel 3 and 4 are duplicates of 1 and 2!");

            int patternLength = data.Length;

            // With repetitions below 1, the count is chosen so the segment length is a multiple of
            // SubsegmentGranularity. A pattern of 100 with granularity 64 gives an LCM of 1600, so
            // 16 repetitions.
            if (repetitions < 1)
                repetitions = (patternLength.LeastCommonMultiple(Parent.m_Awg.SubsegmentGranularity) / patternLength);
            if (!Parent.SegmentIdIsDefined(id))
            {
                // The segment is defined with the full length only when the id is new. An id
                // already recorded keeps its earlier length.
                SendCommand(":TRAC" + m_Channel + ":DEF " + id + "," + (patternLength * repetitions));
                Parent.AddSegmentIdDefinition(id);
            }

            // The chunk size is the pattern length rounded down to the granularity, e.g. 100 → 64.
            // A pattern shorter than one granule uses the granularity itself.
            int granularity = patternLength - (patternLength % Parent.m_Awg.SubsegmentGranularity);

            if (granularity <= 0)
                granularity = Parent.m_Awg.SubsegmentGranularity;

            long allToBeSent = Convert.ToInt64(patternLength) * repetitions;

            long completeBlocks = allToBeSent / granularity;

            // Initialize variables for filling granularityArray
            int po = 0;
            int offset = 0;
            float[] granularityArray = new float[granularity];

            // Fill granularityArray with complete blocks
            for (int i = 0; i < completeBlocks; i++)
            {
                // Create granularity sized buffer and fill it with data from pattern
                for (int p = 0; p < granularity; p++)
                {
                    if (po >= patternLength)
                        po = 0;
                    granularityArray[p] = data[po];

                    po++;
                }

                //Load to segment
                SetSubSegment(id, offset, markerPos, markerLength, granularityArray);
                offset += granularity;
            }

            // Check for loose edges
            granularityArray = new float[Convert.ToInt32(allToBeSent - (Convert.ToInt64(granularity) * completeBlocks))];
            if (granularityArray.Length != 0)
            {
                // Complete blocks done, handle loose edges
                // Fill granularityArray with loose edges
                po = patternLength - granularityArray.Length;
                for (int i = 0; i < granularityArray.Length; i++)
                {
                    granularityArray[i] = data[po + i];
                }

                //Load to segment
                SetSubSegment(id, offset, markerPos, markerLength, granularityArray);
            }

            // This length check runs only after all chunks have been sent.
            if (offset + granularityArray.Length != (patternLength * repetitions))
                throw new Exception("Pattern does not have the right granularity.");
        }

        public void DeleteSegment(int id)
        {
            if (Parent.GetChannelMode() == VFAgM8195AChannelModeE.DCDuplicate && m_Channel > 2)
                throw new VFInstrumentCommandNotSupportedException("Cannot set segments to duplicated channels while M8195A is in duplicate mode. Channel 3 and 4 are duplicates of 1 and 2!");
            // The instrument delete runs before the parent record is removed. If the command
            // throws, the record stays and the exception is swallowed.
            try
            {
                //Clear the waveform memory as defined for the channel
                SendCommand(":TRAC" + m_Channel + ":DEL " + id);

                //Remove id from the list of already defined segments for Awg
                Parent.DeleteSegmentDefinition(id);
            }
            catch (Exception)
            {
                //Do not raise exceptions if a not constructed segment should be deleted or something like that. 
            }
        }

        public void DeleteAllSegments()
        {
            SendCommand(":TRAC" + m_Channel + ":DEL:ALL");
            // The parent's segment records are cleared only after the channel delete command has
            // been sent.
            Parent.DeleteSegmentDefinitions();
        }
        public void SetSJitterByWaveform(double amplitude1, double frequency1, double amplitude2, int freqMultiplier)
        {
            // The tone 1 period truncates 4e9 / frequency1, so 1 MHz gives 4000 samples. Tone 2 is
            // fixed at 1000 samples, and the buffer spans LCM(4000, 1000) = 4000 samples so both
            // tones close on whole periods.
            int pointsFreq1 = (int)(4e9 / frequency1);
            int pointsFreq2 = 1000;
            int sampleCount = pointsFreq1.LeastCommonMultiple(pointsFreq2);

            float[] points = new float[sampleCount];

            // Each weight is that amplitude's share of the total, so sample 0 equals 1 and matches
            // the amplitude set below. For example, 0.3 and 0.1 give weights 0.75 and 0.25 with
            // 0.4 set as amplitude.
            double offset1 = amplitude1 / (amplitude1 + amplitude2);
            double offset2 = amplitude2 / (amplitude1 + amplitude2);

            double omega1 = Math.PI * 2.0 / pointsFreq1;
            double omega2 = Math.PI * 2.0 / pointsFreq2;

            for (int i = 0; i < sampleCount; i++)
                points[i] = (float)(offset1 * Math.Cos(omega1 * i) + offset2 * Math.Cos(omega2 * i));

            SetUserFunctionData(points);
            SetUserFunction("VOLATILE");
            SetFunction(SignalFunctionE.User);
            SetFrequency(4e9 / sampleCount);
            SetAmplitude(amplitude1 + amplitude2);

        }

        public void SetSJitterByWaveform(double amplitude1, double frequency1, double amplitude2, double frequency2)
        {
            // A tone with a frequency of 0 or below takes the other tone's frequency with zero
            // amplitude, leaving a single tone.
            if (frequency1 <= 0 && frequency2 <= 0)
            {
                frequency1 = frequency2 = 120e6;
                amplitude1 = amplitude2 = 0;
            }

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

            double samplingInCaseOfProgrammableTrigger = 12e9;
            int maxSamplingPointsBeforeProgrammableTriggerIsInUse = 64000;
            double perDJPeriod;
            double fS_DJ;
            double fH_DJ;
            int samples;

            VFMath.CalculateTwoToneSinusParameters(frequency1, frequency2, samplingInCaseOfProgrammableTrigger, maxSamplingPointsBeforeProgrammableTriggerIsInUse,
                out samples, out perDJPeriod, out fS_DJ, out fH_DJ);

            float[] points = new float[samples];

            double offset1 = amplitude1 / (amplitude1 + amplitude2);
            double offset2 = amplitude2 / (amplitude1 + amplitude2);

            double omega1 = Math.PI * 2.0 / fS_DJ;
            double omega2 = Math.PI * 2.0 / fH_DJ;

            // Same weights as the other overload, but tone 1 uses sine, so sample 0 holds only the
            // tone 2 share.
            for (int i = 0; i < samples; i++)
                points[i] = (float)(offset1 * Math.Sin(omega1 * i) + offset2 * Math.Cos(omega2 * i));

            SetUserFunctionData(points);
            SetUserFunction("VOLATILE");
            SetFunction(SignalFunctionE.User);
            SetFrequency(1.0 / perDJPeriod);
            SetAmplitude(amplitude1 + amplitude2);
        }

        public void SetupFrequencySweep(double startFrequ, double stopFrequ, double sweeptime, bool logarithmic)
        {
        }

        public void EnableFrequencySweep(bool enable)
        {
        }

        public void SetSampleMemorySource(bool external)
        {
            if (external)
            {
                SendCommand(@":TRACE" + m_Channel + ":MMOD EXT");
            }
            else
            {
                SendCommand(@":TRACE" + m_Channel + ":MMOD INT");
            }

        }

        #endregion

        #region IVFInstrument Members

        public override string Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                m_Description = value;
            }
        }

        #endregion


        #region IVFNoise Members

        /// <summary>
        /// Set amplitude to 0.
        /// </summary>
        public void InitNoise()
        {
            // This order brings the level to 0 before the output is switched on.
            SetFunction(SignalFunctionE.Noise);
            SetAmplitude(0);
            SetOutput(true);
        }

        /// <summary>
        /// Set specified noise amplitude without affecting clock signal.
        /// </summary>
        /// <param name="amplitude">Noise amplitude</param>
        /// <returns></returns>
        public double SetNoiseAmplitude(double amplitude)
        {
            SetAmplitude(amplitude);
            return amplitude;
        }

        #endregion
    }
}
