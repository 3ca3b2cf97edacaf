/*
 * Controls one output channel of a VISA-connected signal generator by building SCPI command
 * strings that embed the channel number and passing them to the base channel's SendCommand,
 * SendBlock and Query helpers. Calls for frequency, function and amplitude share cached state.
 * With the force-to-zero mode on, an amplitude of zero swaps the output for a flat user waveform,
 * and a later non-zero amplitude restores the last requested function, plus its frequency or noise
 * crest factor. Sample arrays are scaled to integer DAC codes by SetUserFunctionData. Both
 * jitter-waveform builders compute samples, upload them, select the volatile user function, and
 * then set frequency and amplitude. The pattern-option members issue commands under the DIG
 * subtree.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Instruments.Functions;
using Math = System.Math;

namespace TelbeRen.DormeDor.Instruments
{
    public class VFAg81150AChannel : VFVisaInstrumentChannel, IVFArbChannel, IVFStimulus, IVFInstrument, IVFNoise, IVFFunctionGenerator, IVFSequencing, IVFAg81150APatternOption
    {
        public VFAg81150AChannel(VFAg81150A parent, int channel) : base(parent, channel) { }

        /// <summary>
        /// Casts the stored parent, so it only succeeds for a channel built with a VFAg81150A.
        /// </summary>
        public VFAg81150A Parent { get { return (VFAg81150A)m_Parent; } }
        /// <summary>
        /// Returns the channel itself, so pattern-option calls reach the same channel number and
        /// connection.
        /// </summary>
        public IVFAg81150APatternOption PatternGenerator { get { return this; } }

        public double GetMaxOffset()
        {
            // The limit getters query the instrument only while connected; otherwise each returns
            // a fixed fallback constant, so callers get a value even offline.
            return Connected ? QueryDouble("Max Offset", ":VOLT" + m_Channel + ":OFFS? MAX") : 4.975;
        }

        public double GetMinOffset()
        {
            return Connected ? QueryDouble("Min Offset", ":VOLT" + m_Channel + ":OFFS? MIN") : -4.975;
        }

        public double GetMaxAmplitude()
        {
            return Connected ? QueryDouble("Max Amplitude", ":VOLT" + m_Channel + "? MAX") : 5.0;
        }

        public double GetMinAmplitude()
        {
            return Connected ? QueryDouble("Min Amplitude", ":VOLT" + m_Channel + "? MIN") : 0.05;
        }

        public double GetMaxFrequency()
        {
            return Connected ? QueryDouble("Max Frequency", ":FREQ" + m_Channel + "? MAX") : 500000000;
        }

        public double GetMinFrequency()
        {
            return Connected ? QueryDouble("Min Frequency", ":FREQ" + m_Channel + "? MIN") : 0.000001;
        }

        public void SetFrequency(double frequency)
        {
            // While the output is forced to zero the instrument keeps its placeholder frequency;
            // the requested value is only cached, and SetAmplitude sends it when it restores the
            // signal.
            if (!m_ForcedToZero) SetFrequencyInternal(frequency);
            m_CurrentFrequency = frequency;
        }

        /// <summary>
        /// Sends the frequency with no check of the forced-zero flag; SetAmplitude uses it to write
        /// the placeholder and the restored frequency.
        /// </summary>
        private void SetFrequencyInternal(double frequency)
        {
            SendCommand((":FREQ" + m_Channel + " " + frequency.ToString(CultureInfo.InvariantCulture)));
        }

        public double GetFrequency()
        {
            return QueryDouble("Frequency", ":FREQ" + m_Channel + "?");
        }

        public void SetAmplitude(double amplitude)
        {
            // Runs only when ForceAmplitudeToZeroMode is set, before the amplitude itself is
            // written.
            if (m_ForceAmplitudeToZeroMode)
            {
                // Exact comparison: only a literal 0 triggers the flat output, and a tiny non-zero
                // value takes the restore branch.
                if (amplitude == 0)
                {
                    // Writes the placeholder frequency first, then uploads two zero samples as the
                    // volatile user waveform and selects it, so the output is flat.
                    SetFrequencyInternal(5000000);
                    float[] data = new float[2];
                    SetUserFunctionData(data);
                    SetUserFunction("VOLATILE");
                    SetFunctionInternal(SignalFunctionE.User);
                    // Set last, after the flat waveform is in place, so that later SetFrequency
                    // and SetFunction calls only update the cache.
                    m_ForcedToZero = true;
                } else
                {
                    // Any non-zero amplitude in this mode reselects the cached function, even when
                    // the output was not forced to zero.
                    SetFunctionInternal(m_CurrentFunction);
                    // Noise output restores its cached crest factor, and every other function
                    // restores the cached frequency.
                    if (m_CurrentFunction == SignalFunctionE.Noise)
                    {
                        SetNoiseCrestFactor(m_CurrentCrestFactor);
                    } else
                    {
                        SetFrequencyInternal(m_CurrentFrequency);
                    }
                    m_ForcedToZero = false;
                }
            }
            // Runs in every mode: values below the minimum, including the 0 used to flatten the
            // output, are raised to the queried or fallback minimum before being sent.
            if (amplitude < GetMinAmplitude())
                amplitude = GetMinAmplitude();
            SendCommand((":VOLT" + m_Channel + " " + amplitude.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Only sets the flag; switching the mode sends nothing until the next SetAmplitude call.
        /// </summary>
        public bool ForceAmplitudeToZeroMode { get { return m_ForceAmplitudeToZeroMode; } set { m_ForceAmplitudeToZeroMode = value; } }

        public double GetAmplitude()
        {
            return QueryDouble("Amplitude", ":VOLT" + m_Channel + "?");
        }

        public void SetOffset(double offset)
        {
            SendCommand((":VOLT" + m_Channel + ":OFFS " + offset.ToString(CultureInfo.InvariantCulture)));
        }

        public double GetOffset()
        {
            return QueryDouble("Offset", ":VOLT" + m_Channel + ":OFFS?");
        }

        public void SetLevels(double amplitude, double offset)
        {
            // Offset is written before amplitude, so the amplitude step, with its forced-zero
            // handling and minimum clamp, runs last.
            SetOffset(offset);
            SetAmplitude(amplitude);
        }

        public void SetHighLevel(double voltage)
        {
            // High and low levels are sent as raw voltages; the amplitude clamp and the
            // forced-zero handling do not apply to them.
            SendCommand(("VOLT" + m_Channel + ":HIGH " + voltage.ToString(CultureInfo.InvariantCulture)));
        }

        public double GetHighLevel()
        {
            return QueryDouble("High Level", "VOLT" + m_Channel + ":HIGH?");
        }

        public void SetLowLevel(double voltage)
        {
            SendCommand(("VOLT" + m_Channel + ":LOW " + voltage.ToString(CultureInfo.InvariantCulture)));
        }

        public void SetOutput(bool enable)
        {
            // Switches the normal and complement outputs together, normal first.
            SetOutputNormal(enable);
            SetOutputComplement(enable);
        }

        public void SetAmplifierMode(ArbChAmplifierModeE mode)
        {
            SendCommand((":OUTP" + m_Channel + ":ROUTe " + mode.ToString()));
        }

        public void SetOutputLoadImpedance(double ohms)
        {
            SendCommand((":OUTP" + m_Channel + ":IMPedance:EXTernal " + ohms.ToString(CultureInfo.InvariantCulture)));
        }

        public void SetDelay(double seconds)
        {
            SendCommand((":PULS:DEL" + m_Channel + " " + seconds.ToString(CultureInfo.InvariantCulture)));
        }

        public void SetOutputNormal(bool enable)
        {
            if (enable)
            {
                SendCommand((":OUTP" + m_Channel + " ON"));
            }
            else
            {
                SendCommand((":OUTP" + m_Channel + " OFF"));
            }
        }

        public void SetOutputComplement(bool enable)
        {
            if (enable)
            {
                SendCommand((":OUTP" + m_Channel + ":COMP ON"));
            }
            else
            {
                SendCommand((":OUTP" + m_Channel + ":COMP OFF"));
            }
        }

        public bool GetOutput()
        {
            return QueryBool("Outut State", ":OUTP" + m_Channel + "?");
        }

        public bool GetComplementOutput()
        {
            return QueryBool("Comp. Outut State", ":OUTP" + m_Channel + ":COMP?");
        }
        /// <summary>
        /// Last function requested through SetFunction, or Pulse after pattern mode is enabled;
        /// SetAmplitude reselects it when it leaves the flat output.
        /// </summary>
        SignalFunctionE m_CurrentFunction;
        /// <summary>
        /// Updated only after SetNoiseCrestFactor has sent a valid mapping, and reapplied when a
        /// noise output is restored.
        /// </summary>
        VFCrestFactorE m_CurrentCrestFactor;
        /// <summary>
        /// Starts at the same value as the placeholder frequency, so a restore before any
        /// SetFrequency call leaves the frequency unchanged.
        /// </summary>
        double m_CurrentFrequency = 5000000.0f;
        bool m_ForceAmplitudeToZeroMode = false;
        /// <summary>
        /// True from a zero amplitude in force mode until the next non-zero amplitude in that mode;
        /// while true, SetFrequency and SetFunction only cache their values.
        /// </summary>
        bool m_ForcedToZero = false;
        public void SetFunction(SignalFunctionE function)
        {
            // Mirrors SetFrequency: the value is always cached, but it is sent only while the
            // output is not forced to zero.
            if (!m_ForcedToZero) SetFunctionInternal(function);
            m_CurrentFunction = function;
        }

        private void SetFunctionInternal(SignalFunctionE function)
        {
            switch (function)
            {
                case SignalFunctionE.Noise:
                    SendCommand(("FUNCtion" + m_Channel + " NOISe"));
                    break;
                case SignalFunctionE.Sinewave:
                    SendCommand(("FUNCtion" + m_Channel + " SINusoid"));
                    break;
                case SignalFunctionE.Square:
                    SendCommand(("FUNCtion" + m_Channel + " SQUare"));
                    break;
                case SignalFunctionE.Ramp:
                    SendCommand(("FUNCtion" + m_Channel + " RAMP"));
                    break;
                case SignalFunctionE.User:
                    SendCommand(("FUNCtion" + m_Channel + " USER"));
                    break;
                case SignalFunctionE.Pulse:
                    SendCommand(("FUNCtion" + m_Channel + " PULSe"));
                    break;
                case SignalFunctionE.Constant:
                    SendCommand(("FUNCtion" + m_Channel + " DC"));
                    break;
                // Any enum value without a case falls back to a sinewave, so the instrument never
                // receives an empty function name.
                default:
                    SendCommand(("FUNCtion" + m_Channel + " SINusoid"));
                    break;
            }
        }

        public SignalFunctionE GetFunction()
        {
            string resStr = QueryString("FUNCtion" + m_Channel + "?");
            SignalFunctionE function = SignalFunctionE.Sinewave;
            // Substring tests run in this order and the first match wins; a response that matches
            // none of them is reported as Sinewave.
            if (resStr.Contains("NOI"))
                function = SignalFunctionE.Noise;
            else if (resStr.Contains("SQU"))
                function = SignalFunctionE.Square;
            else if (resStr.Contains("RAMP"))
                function = SignalFunctionE.Ramp;
            else if (resStr.Contains("USER"))
                function = SignalFunctionE.User;
            else if (resStr.Contains("SIN"))
                function = SignalFunctionE.Sinewave;
            else if (resStr.Contains("PULS"))
                function = SignalFunctionE.Pulse;
            else if (resStr.Contains("DC"))
                function = SignalFunctionE.Constant;
            return function;
        }

        public void SetUserFunction(string name)
        {
            SendCommand(("FUNC" + m_Channel + ":USER " + name));
        }

        public void SetInterpolation(bool enable)
        {
            // Maps the generic interpolation switch onto the pattern option's bit-shape
            // interpolation command.
            SetBitShapInterPolationState(enable);
        }

        public void SetTriangleSymmetry(double sym)
        {
            // The value goes out as a percentage, with the PCT unit appended, so 50 sends "50PCT".
            SendCommand((":FUNC" + m_Channel + ":RAMP:SYMM " + sym.ToString(CultureInfo.InvariantCulture) + "PCT"));
        }

        public void SetNoiseCrestFactor(VFCrestFactorE factor)
        {
            switch (factor)
            {
                case VFCrestFactorE._14dB:
                    SendCommand(("FUNC" + m_Channel + ":NOISe:PDFunction PDF1"));
                    break;
                case VFCrestFactorE._12dB:
                    SendCommand(("FUNC" + m_Channel + ":NOISe:PDFunction PDF2"));
                    break;
                case VFCrestFactorE._10dB:
                    SendCommand(("FUNC" + m_Channel + ":NOISe:PDFunction PDF3"));
                    break;
                case VFCrestFactorE._8dB:
                    SendCommand(("FUNC" + m_Channel + ":NOISe:PDFunction PDF4"));
                    break;
                case VFCrestFactorE.User:
                    SendCommand(("FUNC" + m_Channel + ":NOISe:PDFunction USER"));
                    break;
                default:
                    // Throws before the cache update below, so an unsupported value leaves the
                    // cached crest factor unchanged.
                    throw new NotImplementedException("Implement logic for this enum value in VFAg81150A");
            }
            m_CurrentCrestFactor = factor;
        }

        public void SetUserFunctionData(float[] data)
        {
            // Each sample is multiplied by this value and halved, then clamped to ±8191 (16383/2
            // in integer division). For example, 1.0 gives 8191.5, which truncates to 8191; 0.5
            // gives 4095; and 2.0 gives 16383, which is clamped to 8191.
            short baseLine = 16383;

            short[] scaledData = new short[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                // The float product is truncated toward zero by the short cast, so -1.0 becomes
                // -8191 and stays inside the clamp.
                short scaledValue = (short)(data[i] * baseLine / 2);
                if (scaledValue < -baseLine / 2)
                    scaledValue = (short)(-baseLine / 2);
                else if (scaledValue > baseLine / 2)
                    scaledValue = (short)(baseLine / 2);

                scaledData[i] = scaledValue;
            }
            // Byte order is set just before the binary block so the instrument reads the short
            // samples in that order.
            SendCommand((":FORM:BORD NORM"));
            // Data always goes to VOLATILE, so callers must still select VOLATILE and the user
            // function to output it, as the jitter builders do.
            SendBlock((":DATA" + m_Channel + ":DAC VOLATILE, "), scaledData);
        }

        public void SetSJitterByWaveform(double amplitude1, double frequency1, double amplitude2, int freqMultiplier)
        {
            // The first tone's period in samples is 4.0E9 divided by frequency1, truncated. The
            // second tone has a fixed 1000-sample period, and the buffer spans their least common
            // multiple so both cosines finish whole cycles. For example, frequency1 = 1e6 gives
            // 4000 samples, LCM(4000, 1000) = 4000, and the second tone repeats 4 times.
            int numberOfSChannelSegments = (int)(4.0E9 / frequency1);
            int numberOfFastChannelSegments = 1000;

            int leastCommonMultiple = VFMath.LeastCommonMultiple(numberOfSChannelSegments, numberOfFastChannelSegments);

            float[] patternData = new float[leastCommonMultiple];

            // The two weights add up to 1, so the summed cosines stay within ±1 and
            // SetUserFunctionData never clamps them; the total level is set later through
            // amplitude.
            double percent1 = amplitude1 / (amplitude1 + amplitude2);
            double percent2 = amplitude2 / (amplitude1 + amplitude2);

            double baseLine1 = 2.0 * Math.PI / numberOfSChannelSegments;
            double baseLine2 = 2.0 * Math.PI / numberOfFastChannelSegments;

            for (int i = 0; i < leastCommonMultiple; i++)
            {
                patternData[i] = (float)(percent1 * Math.Cos(baseLine1 * i) + percent2 * Math.Cos(baseLine2 * i));
            }

            SetUserFunctionData(patternData);
            SetUserFunction("VOLATILE");
            SetFunction(SignalFunctionE.User);

            // The repetition frequency is 4.0E9 over the buffer length; in the 1e6 example that is
            // 4.0E9/4000 = 1e6.
            SetFrequency(4.0E9 / leastCommonMultiple);
            SetAmplitude(amplitude1 + amplitude2);
        }

        public void SetSJitterByWaveform(double amplitude1, double frequency1, double amplitude2, double frequency2)
        {

            double arbMaxFreqency = 1.0E9;  // assume non-agile arb 
            double arbMinSampleRate = 1.2E8;
            int arbMaxMemory = 512000;
            // A model string containing "81160" swaps in a different maximum frequency, minimum
            // rate and memory size.
            if (Parent.Model.Contains("81160"))
            {
                arbMaxFreqency = 1.25E9;
                arbMinSampleRate = 3.3E8;
                arbMaxMemory = 256000;
            }

            // A non-positive frequency turns that tone off: it copies the other tone's frequency
            // and its amplitude is zeroed. If both are non-positive, both get one hundredth of the
            // maximum frequency (1e7 with the default limits).
            if(frequency1 <=0 && frequency2 <= 0)
            {
                frequency1 = frequency2 = arbMaxFreqency /100;
                amplitude1 = 0;
                amplitude2 = 0;
            }
            if(frequency1 <= 0)
            {
                frequency1 = frequency2;
                amplitude1 = 0;
            }
            if (frequency2 <= 0)
            {
                frequency2 = frequency1;
                amplitude2 = 0;
            }

            // The helper returns a sample count, an aggregate value and two per-sample phase
            // steps, capped by the maximum frequency and 64000; the steps drive the sine and
            // cosine terms below.
            VFMath.CalculateTwoToneSinusParameters(frequency1, frequency2, arbMaxFreqency, 64000, out int numberOfPatternSegment, out double frequencyOfAgg, out double baseLine1, out double baseLine2);

            double arbSampleRateOut = 1.0 / frequencyOfAgg;
            // The loop doubles the sample count and the aggregate value together until the
            // reciprocal is no longer above the minimum. For example, 2e-9 gives reciprocal 5e8,
            // then 4e-9 (2.5e8), 8e-9 (1.25e8) and 1.6e-8 (6.25e7), which stops, so the count grew
            // eightfold.
            while(arbSampleRateOut > arbMinSampleRate)
            {
                numberOfPatternSegment *= 2;
                frequencyOfAgg *= 2;
                arbSampleRateOut = 1.0 / frequencyOfAgg;
            }

            // The memory check comes after the doubling, so a count pushed past the limit by the
            // loop also throws.
            if (numberOfPatternSegment > arbMaxMemory)
            {
                throw new VFInstrumentException("Cannot generate this pattern with AWG");
            }

            float[] patternData = new float[numberOfPatternSegment];

            double percent1 = amplitude1 / (amplitude1 + amplitude2);
            double percent2 = amplitude2 / (amplitude1 + amplitude2);

            for (int i = 0; i < numberOfPatternSegment; i++)
            {
                // First frequency is set at 90 degrees phase shift
                patternData[i] = (float)(percent1 * Math.Sin(baseLine1 * i) + percent2 * Math.Cos(baseLine2 * i));
            }

            SetUserFunctionData(patternData);
            SetUserFunction("VOLATILE");
            SetFunction(SignalFunctionE.User);

            // The reciprocal computed above is passed as the user-function frequency, and
            // amplitude goes last so the forced-zero handling sees the final function.
            SetFrequency(arbSampleRateOut);
            SetAmplitude(amplitude1 + amplitude2);

        }

        public void SetupFrequencySweep(double startFrequ, double stopFrequ, double sweeptime, bool logarithmic)
        {
            // Only configures start, stop, time and spacing; the sweep stays in its current on or
            // off state until EnableFrequencySweep is called.
            SendCommand((":FREQuency" + m_Channel + ":STARt " + startFrequ.ToString(CultureInfo.InvariantCulture)));
            SendCommand((":FREQuency" + m_Channel + ":STOP " + stopFrequ.ToString(CultureInfo.InvariantCulture)));
            SendCommand((":SWEep" + m_Channel + ":TIME " + sweeptime.ToString(CultureInfo.InvariantCulture)));
            if (logarithmic)
                SendCommand((":SWEep" + m_Channel + ":SPAC LOGarithmic"));
            else
                SendCommand((":SWEep" + m_Channel + ":SPAC LINear"));
        }

        public void EnableFrequencySweep(bool enable)
        {
            if (enable)
                SendCommand((":SWEep" + m_Channel + ":STAT ON"));
            else
                SendCommand((":SWEep" + m_Channel + ":STAT OFF"));
        }

        // From IVFNoise

        public void InitNoise()
        {
            // Function is set before amplitude so the zero amplitude acts on the noise setting. In
            // force mode it gives a flat output with noise cached for restore; otherwise the
            // amplitude is raised to the minimum before the outputs are enabled.
            SetFunction(SignalFunctionE.Noise);
            SetAmplitude(0);
            SetOutput(true);
        }

        public double SetNoiseAmplitude(double amplitude)
        {
            SetAmplitude(amplitude);
            // Returns the requested value, not the amplitude actually sent after the minimum
            // clamp.
            return amplitude;
        }

        public void SetPmState(bool state)
        {
            if (state)
                SendCommand((":PM" + m_Channel + ":STAT ON"));
            else
                SendCommand((":PM" + m_Channel + ":STAT OFF"));
        }

        public void SetPmShape(VFAg81150AFmCarrierShapeE shape)
        {
            // An enum value without a case leaves this empty, and the command is still sent with
            // no shape name.
            string sp = "";

            switch (shape)
            {
                case VFAg81150AFmCarrierShapeE.Arbitrary:
                    sp = "USER";
                    break;
                case VFAg81150AFmCarrierShapeE.Ramp:
                    sp = "RAMP";
                    break;
                case VFAg81150AFmCarrierShapeE.NegativeRamp:
                    sp = "NRAM";
                    break;
                case VFAg81150AFmCarrierShapeE.Triangle:
                    sp = "TRI";
                    break;
                case VFAg81150AFmCarrierShapeE.Noise:
                    sp = "NOIS";
                    break;
                case VFAg81150AFmCarrierShapeE.Sine:
                    sp = "SIN";
                    break;
                case VFAg81150AFmCarrierShapeE.Square:
                    sp = "SQU";
                    break;
            }
            SendCommand((":PM" + m_Channel + ":INT:FUNC " + sp));
        }

        public void SetPmFrequency(double freq)
        {
            SendCommand((":PM" + m_Channel + ":INT:FREQ " + freq.ToString(CultureInfo.InvariantCulture)));
        }

        public void SetPmDeviation(double deviation)
        {
            SendCommand((":PM" + m_Channel + ":DEV " + deviation.ToString(CultureInfo.InvariantCulture)));
        }

        public void SetFmState(bool state)
        {
            if (state)
                SendCommand((":FM" + m_Channel + ":STAT ON"));
            else
                SendCommand((":FM" + m_Channel + ":STAT OFF"));
        }


        public void SetFmShape(VFAg81150AFmCarrierShapeE shape)
        {
            string sp = "";

            switch (shape)
            {
                case VFAg81150AFmCarrierShapeE.Arbitrary:
                    sp = "USER";
                    break;
                case VFAg81150AFmCarrierShapeE.Ramp:
                    sp = "RAMP";
                    break;
                case VFAg81150AFmCarrierShapeE.NegativeRamp:
                    sp = "NRAM";
                    break;
                case VFAg81150AFmCarrierShapeE.Triangle:
                    sp = "TRI";
                    break;
                case VFAg81150AFmCarrierShapeE.Noise:
                    sp = "NOIS";
                    break;
                case VFAg81150AFmCarrierShapeE.Sine:
                    sp = "SIN";
                    break;
                case VFAg81150AFmCarrierShapeE.Square:
                    sp = "SQU";
                    break;
            }
            SendCommand((":FM" + m_Channel + ":INT:FUNC " + sp));
        }

        public void SetFmDeviationFrequency(double frequency)
        {
            SendCommand((":FM" + m_Channel + ":DEV " + frequency.ToString(CultureInfo.InvariantCulture)));
        }

        public void SetFmFrequency(double frequency)
        {
            SendCommand((":FM" + m_Channel + ":INT:FREQ " + frequency.ToString(CultureInfo.InvariantCulture)));
        }

        public void SetCouplingState(bool state)
        {
            if (state)
                SendCommand((":TRAC:CHAN" + m_Channel + " ON"));
            else
                SendCommand((":TRAC:CHAN" + m_Channel + " OFF"));
        }

        public void InternalTriggerPeriod(string value)
        {
            // The period string is sent as given, with no formatting or validation.
            SendCommand((":ARM:PER" + m_Channel + " " + value));
        }

        public void SelectTriggerMode(VFAg81150ATriggerModeE mode)
        {
            // Modes without a case send nothing.
            switch (mode)
            {
                case VFAg81150ATriggerModeE.Immediate:
                    SendCommand((":ARM:SOUR" + m_Channel + " IMM"));
                    break;

                case VFAg81150ATriggerModeE.Internal2:
                    SendCommand((":ARM:SOUR" + m_Channel + " INT2"));
                    break;

                case VFAg81150ATriggerModeE.External:
                    SendCommand((":ARM:SOUR" + m_Channel + " EXT"));
                    break;

                case VFAg81150ATriggerModeE.Manual:
                    SendCommand((":ARM:SOUR" + m_Channel + " MAN"));
                    break;
            }
        }

        public void SetBurstModeState(bool state)
        {
            if (state)
                SendCommand((":BURS" + m_Channel + ":STAT ON"));
            else
                SendCommand((":BURS" + m_Channel + ":STAT OFF"));
        }

        public void SetBurstCycles(int cycles)
        {
            // The integer is appended with default formatting; the instrument reads it as the
            // trigger count.
            SendCommand((":TRIG" + m_Channel + ":COUN " + cycles));
        }

        // Member of IVFAg81150APatternOption

        [InstrumentOption("PAT Pattern Option")]
        public void SetPatternModeState(bool state)
        {
            if (state)
            {
                SendCommand((":DIG" + m_Channel + " ON"));
                // Records Pulse as the current function so a later forced-zero restore reselects
                // it; turning pattern mode off leaves the cache as it is.
                m_CurrentFunction = SignalFunctionE.Pulse;
            }
            else
                SendCommand((":DIG" + m_Channel + " OFF"));
        }

        [InstrumentOption("PAT Pattern Option")]
        public bool GetPatternModeState()
        {
            return QueryBool("Pattern Mode", ":DIG" + m_Channel + "?");
        }

        [InstrumentOption("PAT Pattern Option")]
        public void SetUpdateMode(VFAg81150AUpdateModeE mode)
        {
            switch (mode)
            {
                case VFAg81150AUpdateModeE.Off:
                    SendCommand((":DIG" + m_Channel + ":UPD OFF"));
                    break;
                case VFAg81150AUpdateModeE.On:
                    SendCommand((":DIG" + m_Channel + ":UPD ON"));
                    break;
                case VFAg81150AUpdateModeE.Once:
                    SendCommand((":DIG" + m_Channel + ":UPD ONCE"));
                    break;
            }
        }

        [InstrumentOption("PAT Pattern Option")]
        public VFAg81150AUpdateModeE GetUpdateMode()
        {
            string response = QueryString(":DIG" + m_Channel + ":UPD?");
            // The parse ignores case but needs a response equal to an enum name; anything else
            // makes Enum.Parse throw.
            return (VFAg81150AUpdateModeE)Enum.Parse(typeof(VFAg81150AUpdateModeE), response, true);
        }

        [InstrumentOption("PAT Pattern Option")]
        public void SetBitShapeMode(VFAg81150ABitShapeE mode)
        {
            switch (mode)
            {
                case VFAg81150ABitShapeE.NRZ:
                    SendCommand((":DIG" + m_Channel + ":SIGN:FORM NRZ"));
                    break;
                case VFAg81150ABitShapeE.RZ:
                    // RZ is built from a stored shape named after the level count, for example
                    // "RZ_2" for two levels, selected before the format is switched to USER.
                    int levels = GetNumberOfPatternLevels();
                    SelectBitShape("RZ_" + levels);
                    SendCommand((":DIG" + m_Channel + ":SIGN:FORM USER"));
                    break;
                case VFAg81150ABitShapeE.User:
                    SendCommand((":DIG" + m_Channel + ":SIGN:FORM USER"));
                    break;
            }
        }

        [InstrumentOption("PAT Pattern Option")]
        public VFAg81150ABitShapeE GetBitShapeMode()
        {
            string response = QueryString(":DIG" + m_Channel + ":SIGN:FORM?");
            return (VFAg81150ABitShapeE)Enum.Parse(typeof(VFAg81150ABitShapeE), response, true);
        }

        [InstrumentOption("PAT Pattern Option")]
        public void SetPrbsPattern(int polynomial)
        {
            SendCommand((":DIG" + m_Channel + ":PRBS " + polynomial));
        }

        [InstrumentOption("PAT Pattern Option")]
        public void SetClockPattern(int multiplier)
        {
            SendCommand((":DIG" + m_Channel + ":PRES " + multiplier));
        }

        [InstrumentOption("PAT Pattern Option")]
        public void SetVolatilePattern(string data)
        {
            // Every '-' in the pattern is sent as the digit '2'.
            data = data.Replace('-', '2');
            string len = data.Length.ToString();
            // Wraps the data in an IEEE 488.2 definite-length block header: '#', the number of
            // digits in the length, the length, then the data. "0101" becomes "#140101", and a
            // 12-character pattern gets the prefix "#212".
            SendCommand((":DIG" + m_Channel + ":DATA #" + len.Length + len + data));
        }

        [InstrumentOption("PAT Pattern Option")]
        public void SetPatternFormat(int format)
        {
            SendCommand((":DIG" + m_Channel + ":FORM PACKED," + format));
        }

        [InstrumentOption("PAT Pattern Option")]
        public void SelectPattern(string name)
        {
            SendCommand((":DIG" + m_Channel + ":SEL " + name));
        }

        [InstrumentOption("PAT Pattern Option")]
        public void CopyVolatilePatternToMemory(string name)
        {
            SendCommand((":DIG" + m_Channel + ":COPY " + name));
        }

        [InstrumentOption("PAT Pattern Option")]
        public void DeletePattern(string name)
        {
            SendCommand((":DIG" + m_Channel + ":DEL " + name));
        }

        [InstrumentOption("PAT Pattern Option")]
        public int GetNumberOfFreePatternSlots()
        {
            return QueryInt("Number of free pattern slots", ":DIG" + m_Channel + ":NVOL:FREE?");
        }

        [InstrumentOption("PAT Pattern Option")]
        public int GetPatternLength(string name)
        {
            return QueryInt("Pattern Length", ":DIG" + m_Channel + ":LENG? " + name);
        }

        [InstrumentOption("PAT Pattern Option")]
        public void SetNumberOfPatternLevels(int number)
        {
            SendCommand((":DIG" + m_Channel + ":NLEV " + number));
        }

        [InstrumentOption("PAT Pattern Option")]
        public int GetNumberOfPatternLevels()
        {
            return QueryInt("Number of Pattern Levels", ":DIG" + m_Channel + ":NLEV?");
        }

        [InstrumentOption("PAT Pattern Option")]
        public void SetLoopIndex(int index)
        {
            SendCommand((":DIG" + m_Channel + ":LOFF " + index));
        }

        [InstrumentOption("PAT Pattern Option")]
        public void SetUserBitShape(double[] values)
        {
            StringBuilder dataString = new StringBuilder();
            foreach (double value in values)
            {
                dataString.Append(value.ToString(CultureInfo.InvariantCulture) + ",");
            }
            // Values are comma-joined with invariant formatting, and the final comma is dropped.
            // An empty array gives length 0, and ToString(0, -1) throws
            // ArgumentOutOfRangeException.
            SendCommand((":DIG" + m_Channel + ":TRAN VOLATILE," + dataString.ToString(0, dataString.Length - 1)));
        }

        [InstrumentOption("PAT Pattern Option")]
        public void SetBitShapInterPolationState(bool state)
        {
            if (state)
                SendCommand((":DIG" + m_Channel + ":TRAN:INT ON"));
            else
                SendCommand((":DIG" + m_Channel + ":TRAN:INT OFF"));
        }

        [InstrumentOption("PAT Pattern Option")]
        public void SelectBitShape(string name)
        {
            SendCommand((":DIG" + m_Channel + ":TRAN:SEL " + name));
        }

        [InstrumentOption("PAT Pattern Option")]
        public void CopyVolatileBitShapeToMemory(string name)
        {
            SendCommand((":DIG" + m_Channel + ":TRAN:COPY " + name));
        }

        [InstrumentOption("PAT Pattern Option")]
        public void DeleteBitShape(string name)
        {
            SendCommand((":DIG" + m_Channel + ":TRAN:DEL " + name));
        }

        [InstrumentOption("PAT Pattern Option")]
        public void SetTriggerType(VFAg81150ATriggerTypeE mode)
        {
            switch (mode)
            {
                case VFAg81150ATriggerTypeE.Bit:
                    SendCommand((":DIG" + m_Channel + ":TRIG BIT"));
                    break;
                case VFAg81150ATriggerTypeE.Block:
                    SendCommand((":DIG" + m_Channel + ":TRIG BLOCK"));
                    break;
                case VFAg81150ATriggerTypeE.Block2:
                    SendCommand((":DIG" + m_Channel + ":TRIG BLOCK2"));
                    break;
            }
        }

        [InstrumentOption("PAT Pattern Option")]
        public void SetPatternSourceInternalState(bool state)
        {
            if (state)
                SendCommand((":DIG" + m_Channel + ":SOUR INT"));
            else
                SendCommand((":DIG" + m_Channel + ":SOUR EXT"));
        }

        [InstrumentOption("PAT Pattern Option")]
        public void SetExternalPatternRange5V(bool state)
        {
            // True selects the 5 V range and false selects 2.5 V; no other range can be chosen.
            if (state)
                SendCommand((":DIG" + m_Channel + ":EXT:RANG 5"));
            else
                SendCommand((":DIG" + m_Channel + ":EXT:RANG 2.5"));
        }

        [InstrumentOption("PAT Pattern Option")]
        public void SetExternalPatternImpedance(int ohm)
        {
            SendCommand((":DIG" + m_Channel + ":EXT:IMP " + ohm));
        }

        [InstrumentOption("PAT Pattern Option")]
        public void SetExternalPatternThresholds(double lower, double upper)
        {
            SendCommand((":DIG" + m_Channel + ":EXT:THR:LOW " + lower.ToString(CultureInfo.InvariantCulture)));
            SendCommand((":DIG" + m_Channel + ":EXT:THR:UPP " + upper.ToString(CultureInfo.InvariantCulture)));
        }

        [InstrumentOption("PAT Pattern Option")]
        public void SetExtenalSamplingAutomaticState(bool state)
        {
            if (state)
                SendCommand((":DIG" + m_Channel + ":EXT:SAMP AUT"));
            else
                SendCommand((":DIG" + m_Channel + ":EXT:SAMP FIX"));
        }

        [InstrumentOption("PAT Pattern Option")]
        public void LoadPattern(string filename)
        {
            // The file name is placed in double quotes, and loads and stores always target the
            // volatile slot.
            SendCommand(":MMEM:LOAD:PATT VOLATILE, \"" + filename + "\"");
        }

        [InstrumentOption("PAT Pattern Option")]
        public void LoadBitShape(string filename)
        {
            SendCommand(":MMEM:LOAD:TRAN VOLATILE, \"" + filename + "\"");
        }

        [InstrumentOption("PAT Pattern Option")]
        public void StorePattern(string filename)
        {
            SendCommand(":MMEM:STOR:PATT VOLATILE, \"" + filename + "\"");
        }

        [InstrumentOption("PAT Pattern Option")]
        public void StoreBitShape(string filename)
        {
            SendCommand(":MMEM:STOR:TRAN VOLATILE, \"" + filename + "\"");
        }


        // from VFSquare

        public void SetLeadingEdgeTime(double time)
        {
            SendCommand((":PULS:TRAN" + m_Channel + " " + time.ToString(CultureInfo.InvariantCulture)));
        }

        public void SetTrailingEdgeTime(double time)
        {
            SendCommand((":PULS:TRAN" + m_Channel + ":TRAiling " + time.ToString(CultureInfo.InvariantCulture)));
        }

        public void SetTrailingEdgeAutoMode(VFag81150ATrailingEdgeAutoModeE mode)
        {
            // An enum value without a case sends the command with an empty parameter.
            string param = "";
            switch (mode)
            {
                case VFag81150ATrailingEdgeAutoModeE.OFF:
                    param = "OFF";
                    break;
                case VFag81150ATrailingEdgeAutoModeE.ON:
                    param = "ON";
                    break;
                case VFag81150ATrailingEdgeAutoModeE.ONCE:
                    param = "ONCE";
                    break;
            }
            SendCommand((":PULSe:TRANsition" + m_Channel + ":TRAiling:AUTO " + param));
        }

        public void SetPulseWave()
        {
            // Switches to pulse directly: it does not update the cached function and it bypasses
            // the forced-zero check.
            SendCommand((":FUNC" + m_Channel + " PULS"));
        }

        public void SetSegment(int id, int length, int markerPos, int markerLength, float[] data)
        {
            // Only segment 1 is accepted, and its data is written to the volatile user waveform;
            // this call does not select that waveform or change frequency or amplitude.
            if (id != 1)
                throw new Exception("only id 1 is supported.");

            SetUserFunctionData(data);
        }

        public void SetSegmentRepeated(int id, int markerPos, int markerLength, float[] data, int repetition)
        {
            // Takes the same path as SetSegment: any id except 1 throws, and the data becomes the
            // volatile user waveform.
            if (id != 1)
                throw new Exception("only id 1 is supported.");

            SetUserFunctionData(data);
        }

        public void SetSubSegment(int id, int offset, int markerPos, int markerLength, float[] data)
        {
            throw new Exception("Not supported");
        }


        public void DefineSegment(int id, int length)
        {
            throw new Exception("Not supported.");
        }

        public void DeleteAllSegments()
        {

        }

        public void DeleteSegment(int id)
        {
            throw new Exception("Not supported");
        }

        public void SetSequence(DataSequence sequence)
        {

        }

        public bool GetOutputProtectionState()
        {
            throw new NotImplementedException("GetOutputProtectionActivated is not implemented");
        }

        public double GetTermination()
        {
            throw new NotImplementedException("GetTermination is not implemented");
        }

        public double GetMaxTermination()
        {
            throw new NotImplementedException("GetMaxTermination is not implemented");
        }

        public double GetMinTermination()
        {
            throw new NotImplementedException("GetMinTermination is not implemented");
        }

        public void SetTermination(double dcTermAmplitude)
        {
            throw new NotImplementedException("SetTermination is not implemented");
        }

        public void SetLevels(double amplitude, double offset, double termination)
        {
            throw new NotImplementedException("SetLevels with 3 parameters (amplitude, offset, termination) is not implemented");
        }

        public void SetSegment(int id, int length, int markerPos, float[] data)
        {
            throw new NotImplementedException("SetSegment with 4 parameters is not implemented");
        }

        public void SetSubSegment(int id, int offset, int markerPos, float[] data)
        {
            throw new NotImplementedException("SetSubSegment with 4 parameters is not implemented");
        }

        public double GetDelay()
        {
            throw new NotImplementedException();
        }
    }
}
