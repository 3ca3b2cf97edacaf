using System;
using System.Globalization;
using System.Collections.Generic;
using System.Threading;

using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Instruments;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// VFAgM8190A single channel in the AWG. Provides the signal output to the system.
    /// </summary>
    public class VFAgM8190AChannel : VFVisaInstrumentChannel, IVFArbChannel, IVFStimulus, IVFInstrument, IVFNoise, IVFFunctionGenerator, IVFSequencing
    {
        /// <summary>
        /// Remembered by SetFunction so that SetAmplitude can restore this function after
        /// ForceAmplitudeToZeroMode has swapped in a zero waveform.
        /// </summary>
        private SignalFunctionE m_CurrentFunction;
        private bool m_ForceAmplitudeToZeroMode;
        /// <summary>
        /// Route name as set by SetOutputRoute. Every level command and query uses it as its
        /// prefix, e.g. ":DC1:VOLT:AMPL". It starts as DC and only SetOutputRoute changes it.
        /// </summary>
        private string m_Route = OutputRouteE.DC.ToString();
        /// <summary>
        /// Amplitude and offset hold the values from the last set call and are not read back.
        /// SetHighLevel and SetLowLevel compute from these cached values.
        /// </summary>
        private double m_Amplitude;
        private double m_DCTermAmplitude;
        private double m_Offset;
        /// <summary>
        /// Only stored here. SetUserFunctionData uses it to place the 128-sample marker block.
        /// </summary>
        private int m_MarkerDelay;

        private string m_Description;

        /// <summary>
        /// Segment ID Definitions in hardware
        /// </summary>
        private List<int> m_DefinedSegments = new List<int>();

        #region Constructor & Destructor

        /// <summary>
        /// Constructor for Agilent M8190A channel class
        /// </summary>
        /// <param name="parent">Instrument that the channel belongs to (i.e. Agilnt8190A)</param>
        /// <param name="channel">Physical channel number of device</param>
        public VFAgM8190AChannel(VFAgM8190A parent, int channel)
            : base(parent,channel)
        {
            m_Description = "Channel " + channel;
        }

        #endregion Constructor & Destructor

        /// <summary>
        /// Reference to the parent instrument (Agilent M8190A)
        /// </summary>
        public VFAgM8190A Parent { get { return (VFAgM8190A)m_Parent; } }

        #region Segment definition
        /// <summary>
        /// Returns true if segment Id is defined
        /// </summary>
        /// <param name="id">A 7bit unique value used to identify the segment</param>
        /// <returns>Returns true if segment Id is defined, otherwise false</returns>
        internal bool SegmentIdIsDefined(int id)
        {
            if (m_DefinedSegments.Contains(id))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Adds segment id to list of definitions
        /// </summary>
        /// <param name="id">A 7bit unique value used to identify the segment</param>
        internal void AddSegmentIdDefinition(int id)
        {
            // A duplicate id throws. DefineSegment checks SegmentIdIsDefined first, so it never
            // reaches this throw.
            if (m_DefinedSegments.Contains(id))
                throw new Exception("Id is already defined");
            else
                m_DefinedSegments.Add(id);
        }

        /// <summary>
        /// Removes a segment id from the definitions
        /// </summary>
        /// <param name="id">A 7bit unique value used to identify the segment</param>
        internal void DeleteSegmentDefinition(int id)
        {
            // Removing an id that is not recorded does nothing.
            m_DefinedSegments.Remove(id);
        }

        /// <summary>
        /// Clears all segment definitions
        /// </summary>
        internal void DeleteSegmentDefinitions()
        {
            m_DefinedSegments.Clear();
            // Setting Capacity to 0 also releases the backing array, not just the entries.
            m_DefinedSegments.Capacity = 0;
        }
        #endregion Segment definition

        #region Output

        /// <summary>
        /// Switches the DAC data width and sets the parent's maximum sampling rate to match: 12 bit
        /// allows 12 GHz, 14 bit allows 8 GHz. Any other value throws before anything is sent.
        /// </summary>
        public void SetDacResolution(DacResolutionE resolution)
        {
            switch (resolution)
            {
                case DacResolutionE.DR_12BIT:
                    SendCommand(":TRAC" + m_Channel + ":DWID WSP");
                    Parent.m_Awg.MaxSamplingRate = 12.0e9;
                    break;
                case DacResolutionE.DR_14BIT:
                    SendCommand(":TRAC" + m_Channel + ":DWID WPR");
                    Parent.m_Awg.MaxSamplingRate = 8.0e9;
                    break;
                default:
                    throw new Exception("Invalid DAC resolution selected. Only 12 and 14 bit is available.");
            }
        }

        /// <summary>
        /// Sets the output route - DC, AC or DAC
        /// </summary>
        /// <param name="route">See OutputRouteE</param>
        public void SetOutputRoute(OutputRouteE route)
        {
            // The enum name is sent as it stands. m_Route is updated only after the command was
            // sent, so a failing send keeps the previous prefix.
            SendCommand(":OUTP" + m_Channel + ":ROUT " + route.ToString());
            m_Route = route.ToString();
        }

        public void SetMarkerDelay(int delayInSamples)
        {
            m_MarkerDelay = delayInSamples;
        }

        /// <summary>
        /// The limit queries use the current route prefix, so they report the limits of the route
        /// last set through SetOutputRoute (DC until then).
        /// </summary>
        public double GetMaxOffset()
        {
            return QueryDouble("Max Offset", ":" + m_Route + m_Channel + ":VOLT:OFFS? MAX");
        }

        public double GetMinOffset()
        {
            return QueryDouble("Min Offset", ":" + m_Route + m_Channel + ":VOLT:OFFS? MIN");
        }

        public double GetMaxAmplitude()
        {
            return QueryDouble("Max Amplitude", ":" + m_Route + m_Channel + ":VOLT:AMPL? MAX");
        }

        public double GetMinAmplitude()
        {
            return QueryDouble("Min Amplitude", ":" + m_Route + m_Channel + ":VOLT:AMPL? MIN");
        }

        public double GetTermination()
        {
            return QueryDouble("DC Termination Amplitude", ":" + m_Route + m_Channel + ":VOLT:TERM?");
        }

        public double GetMaxTermination()
        {
            return QueryDouble("Maximal DC Termination Amplitude", ":" + m_Route + m_Channel + ":VOLT:TERM? MAX");
        }

        public double GetMinTermination()
        {
            return QueryDouble("Minimum DC Termination Amplitude", ":" + m_Route + m_Channel + ":VOLT:TERM? MIN");
        }

        public void SetTermination(double dcTermAmplitude)
        {
            // Invariant culture keeps '.' as the decimal separator whatever the local culture is.
            // The same holds for every numeric value sent below.
            SendCommand(":" + m_Route + m_Channel + ":VOLT:TERM " + dcTermAmplitude.ToString(CultureInfo.InvariantCulture));
            m_DCTermAmplitude = dcTermAmplitude;
        }

        /// <summary>
        /// Gets the maximal sampling frequency of the AWG
        /// </summary>
        /// <returns></returns>
        public double GetMaxFrequency()
        {
            return QueryDouble("Max Frequency", ":FREQ:RAST? MAX");
        }

        /// <summary>
        /// Gets the minimum sampling frequency of the AWG
        /// </summary>
        /// <returns></returns>
        public double GetMinFrequency()
        {
            return QueryDouble("Min Frequency", ":FREQ:RAST? MIN");
        }

        /// <summary>
        /// Sets the sampling rate
        /// </summary>
        /// <param name="frequency">The sampling frequency in Hz</param>
        public void SetFrequency(double frequency)
        {
            // The internal and external sample clocks are both set to the same rate, so the
            // requested rate holds whichever clock source is active.
            SendCommand(":FREQ:RAST " + frequency.ToString(CultureInfo.InvariantCulture));
            SendCommand(":FREQ:RAST:EXT " + frequency.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Gets the sampling frequency
        /// </summary>
        /// <returns>The sampling frequency in Hz</returns>
        public double GetFrequency()
        {
            return QueryDouble("Frequency", ":FREQ:RAST?");
        }

        /// <summary>
        /// Sets the peak-to-peak amplitude of the output
        /// </summary>
        /// <param name="amplitude">Amplitude in Volts</param>
        public void SetAmplitude(double amplitude)
        {
            // In this mode a zero amplitude is produced by loading a two-sample waveform of zeros.
            // SetFunctionInternally is used so that m_CurrentFunction keeps the previous function,
            // and the next nonzero amplitude restores it through SetFunction. The amplitude
            // command below is sent in both cases.
            if (m_ForceAmplitudeToZeroMode)
            {
                if (amplitude == 0)
                {
                    // Two samples are too short for the marker block in SetUserFunctionData, so
                    // this waveform carries no marker bits.
                    float[] data = new float[2];
                    SetUserFunctionData(data);
                    SetUserFunction("VOLATILE");
                    SetFunctionInternally(SignalFunctionE.User);
                }
                else
                    SetFunction(m_CurrentFunction);
            }
            SendCommand(":" + m_Route + m_Channel + ":VOLT:AMPL " + amplitude.ToString(CultureInfo.InvariantCulture));
            m_Amplitude = amplitude;
        }

        /// <summary>
        /// Gets the peak-to-peak amplitude of the output
        /// </summary>
        /// <returns>Amplitude in Volts</returns>
        public double GetAmplitude()
        {
            return QueryDouble("Amplitude", ":" + m_Route + m_Channel + ":VOLT:AMPL?");
        }

        public void SetOffset(double offset)
        {
            SendCommand(":" + m_Route + m_Channel + ":VOLT:OFFS " + offset.ToString(CultureInfo.InvariantCulture));
            m_Offset = offset;
        }

        public double GetOffset()
        {
            return QueryDouble("Offset", ":" + m_Route + m_Channel + ":VOLT:OFFS?");
        }

        /// <summary>
        /// Sets the output amplitude and offset levels
        /// </summary>
        /// <param name="amplitude">Amplitude in Volts</param>
        /// <param name="offset">Offset in Volts</param>
        public void SetLevels(double amplitude, double offset)
        {
            // Amplitude and offset go out as one message joined by ";:", amplitude first.
            SendCommand(":" + m_Route + m_Channel + ":VOLT:AMPL " + amplitude.ToString(CultureInfo.InvariantCulture) + ";:" + m_Route + m_Channel + ":VOLT:OFFS " + offset.ToString(CultureInfo.InvariantCulture));
            m_Amplitude = amplitude;
            m_Offset = offset;
        }

        public void SetSampleMarkerLevels(double amplitude, double offset)
        {
            SendCommand(":MARK" + m_Channel + ":SAMP:VOLT:AMPL " + amplitude.ToString(CultureInfo.InvariantCulture) + ";:MARK" + m_Channel + ":SAMP:VOLT:OFFS " + offset.ToString(CultureInfo.InvariantCulture));
        }

        public void SetSyncMarkerLevels(double amplitude, double offset)
        {
            SendCommand(":MARK" + m_Channel + ":SYNC:VOLT:AMPL " + amplitude.ToString(CultureInfo.InvariantCulture) + ";:MARK" + m_Channel + ":SYNC:VOLT:OFFS " + offset.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Sets the output amplitude and offset levels
        /// </summary>
        /// <param name="amplitude">Amplitude in Volts</param>
        /// <param name="offset">Offset in Volts</param>
        /// <param name="termination">Termination voltage</param>
        public void SetLevels(double amplitude, double offset, double termination)
        {
            SendCommand(":" + m_Route + m_Channel + ":VOLT:AMPL " + amplitude.ToString(CultureInfo.InvariantCulture) + ";:" + m_Route + m_Channel + ":VOLT:OFFS " + offset.ToString(CultureInfo.InvariantCulture) + ";:" + m_Route + m_Channel + ":VOLT:TERM " + termination.ToString(CultureInfo.InvariantCulture));
            m_Amplitude = amplitude;
            m_Offset = offset;
        }

        /// <summary>
        /// Sets the high level, Amplitude is kept
        /// </summary>
        /// <param name="voltage"></param>
        public void SetHighLevel(double voltage)
        {
            // Keeps the present low level and moves the high level, using the cached values.
            // Example: amplitude 1 V and offset 0 V give a low level of -0.5 V; SetHighLevel(1.0)
            // then sends amplitude 1.5 V and offset 0.25 V.
            double lowLevel = m_Offset - m_Amplitude / 2;
            SetLevels(voltage - lowLevel, (voltage + lowLevel) / 2);
        }

        /// <summary>
        /// Gets the present high level
        /// </summary>
        /// <returns>Voltage in Volts</returns>
        public double GetHighLevel()
        {
            return QueryDouble("High Level", "VOLT" + m_Channel + ":HIGH?");
        }

        /// <summary>
        /// Gets the output protection state of the AWG. Should normally. Return false
        /// </summary>
        /// <returns></returns>
        public bool GetOutputProtectionState()
        {
            // Without a connection the channel reports that no protection has tripped.
            if (!Connected)
                return false;

            // Status bit 0 belongs to channel 1; any other channel number uses bit 1.
            int mask = m_Channel == 1 ? 1 : 2;

            // The condition register is read twice, 500 ms apart, and a set bit in either read
            // counts. A false result therefore always takes at least half a second.
            if ((QueryInt("Output Protection Status", ":STAT:QUES:VOLT:COND?") & mask) != 0)
                return true;
            else
            {
                Thread.Sleep(500);  // Try again after half a second
                if ((QueryInt("Output Protection Status", ":STAT:QUES:VOLT:COND?") & mask) != 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Sets the low level, Amplitude is kept
        /// </summary>
        /// <param name="voltage"></param>
        public void SetLowLevel(double voltage)
        {
            double highLevel = m_Offset + m_Amplitude / 2;
            // Mirror of SetHighLevel: keeps the high level. Example: amplitude 1 V and offset 0 V
            // give a high level of 0.5 V; SetLowLevel(-1.0) then sends amplitude 1.5 V and offset
            // -0.25 V.
            SetLevels(highLevel - voltage, (voltage + highLevel) / 2);
        }

        /// <summary>
        /// Sets the output relay
        /// </summary>
        /// <param name="enable">true to enable DC applied to the output connector, false to disable</param>
        public void SetOutput(bool enable)
        {
            // The normal and complement outputs are always switched together.
            SetOutputNormal(enable);
            SetOutputComplement(enable);
        }

        #endregion Output

        #region Signal output

        public bool ForceAmplitudeToZeroMode
        {
            get { return m_ForceAmplitudeToZeroMode; }
            set { m_ForceAmplitudeToZeroMode = value; }
        }

        /// <summary>
        /// Sets the amplifier mode of the AWG
        /// </summary>
        /// <param name="mode">See ArbChAmplifierModeE</param>
        public void SetAmplifierMode(ArbChAmplifierModeE mode)
        {
            // This attribute does not exist in the M8190A
            return;
        }

        /// <summary>
        /// Sets the delay in seconds. The delay has a granularity at 10 ps. Providing a delay with a higher resolution will result in rounding the value.
        /// </summary>
        /// <param name="seconds"></param>
        public void SetDelay(double seconds)
        {
            // The delay is split into a coarse part in whole 10 ps steps and a fine remainder
            // rounded to 1 ps (12 decimals). Example: 1.234 ns gives a coarse 1.23 ns and a fine 4
            // ps. Both values go out in one message.
            double fineDelay = Math.Round(seconds % 10e-12, 12);
            double coarseDelay = Math.Floor(seconds / 10e-12) * 10e-12;
            SendCommand(":ARM:CDEL" + m_Channel + " " + coarseDelay.ToString(CultureInfo.InvariantCulture) + ";:ARM:DEL" + m_Channel + " " + fineDelay.ToString(CultureInfo.InvariantCulture));
        }

        public double GetDelay()
        {
            // Without a connection the delay reads as 0. Otherwise it is the sum of the fine and
            // coarse parts, as split by SetDelay.
            if (!Connected) return 0;

            double fineDelay = QueryDouble("fine delay", ":ARM:DEL" + m_Channel + "?");
            double corseDelay = QueryDouble("coarse delay", ":ARM:CDEL" + m_Channel + "?");
            return fineDelay + corseDelay;
        }

        /// <summary>
        /// Enable or disable Normal output
        /// </summary>
        /// <param name="enable">false to disable (default), enable to enable</param>
        public void SetOutputNormal(bool enable)
        {
            if (enable)
            {
                SendCommand(":OUTP" + m_Channel + " ON");
            }
            else
            {
                SendCommand(":OUTP" + m_Channel + " OFF");
            }
        }

        /// <summary>
        /// Enable or disable Complement output
        /// </summary>
        /// <param name="enable">false to disable (default), enable to enable</param>
        public void SetOutputComplement(bool enable)
        {
            if (enable)
            {
                SendCommand(":OUTP" + m_Channel + ":COMP ON");
            }
            else
            {
                SendCommand(":OUTP" + m_Channel + ":COMP OFF");
            }
        }

        /// <summary>
        /// Returns the state of the normal output.
        /// </summary>
        /// <returns>true if enabled, false if disabled</returns>
        public bool GetOutput()
        {
            return QueryBool("Output State", ":OUTP" + m_Channel + "?");
        }

        /// <summary>
        /// Returns the state of the complement output.
        /// </summary>
        /// <returns>true if enabled, false if disabled</returns>
        public bool GetComplementOutput()
        {
            return QueryBool("Comp. Output State", ":OUTP" + m_Channel + ":COMP?");
        }

        /// <summary>
        /// Sets the function i.e. the waveform form being generated.
        /// </summary>
        /// <param name="function">See SignalFunctionE enumeration</param>
        public void SetFunction(SignalFunctionE function)
        {
            // m_CurrentFunction is what SetAmplitude returns to when ForceAmplitudeToZeroMode
            // releases a zero amplitude.
            SetFunctionInternally(function);
            m_CurrentFunction = function;
        }

        private void SetFunctionInternally(SignalFunctionE function)
        {
        }

        /// <summary>
        /// Gets the present waveform being generated
        /// </summary>
        /// <returns>See SignalFunctionE enumeration</returns>
        public SignalFunctionE GetFunction()
        {
            QueryString("FUNCtion" + m_Channel + "?");

            return default(SignalFunctionE);
        }

        /// <summary>
        /// Refers to a predefined function. 
        /// </summary>
        /// <param name="name">Function shape not in use. Must be 'VOLATILE'.</param>
        public void SetUserFunction(string name)
        {
        }


        #endregion Signal output


        #region Advanced sequence mode


        /// <summary>
        /// Deletes every sequence of the channel before allocating a new one sized to the number of
        /// blocks. A block rejected below therefore throws after the old sequences are already
        /// gone. SegmLoops must have at least as many entries as BlockNumber.
        /// </summary>
        public void SetSequenceBasic(DataSequence sequence)
        {
            SendCommand(":SEQ" + m_Channel + ":DEL:ALL");
            int seqId = QueryInt("Sequence ID", ":SEQ" + m_Channel + ":DEF:NEW? " + sequence.BlockNumber.Length);
            // The data list starts with the new id and 0, then holds six values per block: segment
            // id, loop count, three zeros and 4294967295 (UInt32.MaxValue).
            string data = seqId + ", 0";

            for (int i = 0; i < sequence.BlockNumber.Length; i++)
            {
                // Only blocks without a loop condition are accepted here.
                if (sequence.SegmLoops[i].Condition != LoopConditionE.NONE)
                    throw new NotImplementedException();

                data += ", " + sequence.BlockNumber[i] + ", " + sequence.SegmLoops[i].Count + ", 0, 0, 0, " + 4294967295;
            }

            SendCommand(":SEQ" + m_Channel + ":DATA " + data);
            SelectSequence(seqId);
        }

        /// <summary>
        /// Gets the state of the of the DAC Sequencer System.
        /// Sequence table entry 0 corresponds to sequence table index 1 
        /// </summary>
        /// <returns>Execution status with current sequence table entry</returns>
        public AwgSequenceState GetSequenceState()
        {
            if (Connected)
            {
                // The status word holds the active table entry in bits 0..10 and the run state in
                // bits 19..20. Example: 0x100005 gives entry 5 and state 2, RUNNING.
                int state = QueryInt("Sequence State", ":STAB" + m_Channel + ":SEQ:STAT?");
                AwgSequenceState retval = new AwgSequenceState();
                retval.ActiveSequenceTableEntry = state & 0x7FF;

                state = (state >> 19) & 0x03;
                switch (state)
                {
                    case 0: retval.State = AwgSequenceRunE.STOPPED; break;
                    case 1: retval.State = AwgSequenceRunE.WAIT_FOR_START_TRIGGER; break;
                    case 2: retval.State = AwgSequenceRunE.RUNNING; break;
                    case 3: retval.State = AwgSequenceRunE.WAIT_FOR_RUN_TRIGGER; break;
                    default: retval.State = AwgSequenceRunE.UNKNOWN; break;
                }
                return retval;
            }
            else
            return new AwgSequenceState() { State = AwgSequenceRunE.UNKNOWN, ActiveSequenceTableEntry = 0 };
        }

        public void SetSequence(DataSequence sequence)
        {
            // Only a non-null SeqLoops selects advanced mode. The table is reset on the instrument
            // before the new one is built.
            bool advancedMode = sequence.SeqLoops != null;
            SendCommand(":STAB" + m_Channel + ":RES");

            // Each block becomes six 32-bit words: control flags, 1, loop count, segment id, 0 and
            // UInt32.MaxValue. An empty BlockNumber yields an empty table.
            List<UInt32> seqTable = new List<UInt32>();

            if (!advancedMode)
            {
                int loopEnd = sequence.BlockNumber.Length - 1;
                for (int i = 0; i < sequence.BlockNumber.Length; i++)
                {
                    // Flag bits per entry: 28 and 24 on the first entry, 24 also when MarkerOn, 28
                    // and 20 on the LoopTo entry, 30 on the last entry and on the one just before
                    // LoopTo, 29 on the last entry, and 16 for PLAY_COUNT.
                    UInt32 flags = 0;
                    if (i == 0)
                        flags |= (1 << 28) | (1 << 24); // Start of sequence
                    if (sequence.SegmLoops[i].MarkerOn)
                        flags |= (1 << 24);
                    if (sequence.LoopTo == i)
                        flags |= (1 << 28) | (1 << 20);
                    if ((i == loopEnd) || (sequence.LoopTo == i + 1))
                        flags |= (1 << 30);
                    if (i == loopEnd)
                        flags |= (1 << 29);  // End of sequence
                    // Only NONE and PLAY_COUNT are accepted. Any other condition throws while the
                    // table is built, before it is sent but after the reset above.
                    if (sequence.SegmLoops[i].Condition != LoopConditionE.NONE)
                    {
                        if (sequence.SegmLoops[i].Condition == LoopConditionE.PLAY_COUNT)
                            flags |= (1 << 16);
                        else
                            throw new NotImplementedException();
                    }

                    seqTable.Add(flags);
                    seqTable.Add(1);

                    // A PLAY_COUNT entry gets a loop count of 1 in place of its Count.
                    if (sequence.SegmLoops[i].Condition == LoopConditionE.NONE)
                        seqTable.Add((UInt32)sequence.SegmLoops[i].Count);
                    else if (sequence.SegmLoops[i].Condition == LoopConditionE.PLAY_COUNT)
                        seqTable.Add(1);
                    else
                        throw new NotImplementedException();
                    
                    seqTable.Add((UInt32)sequence.BlockNumber[i]);
                    seqTable.Add(0);
                    seqTable.Add(UInt32.MaxValue);       // Code length...
                }
            }
            else
            {
                // SeqLoops must have at least one element, since every entry consults
                // SeqLoops[loopNext]. loopNext walks the loops in array order and moves on once
                // the current loop's End is reached.
                int loopEnd = sequence.BlockNumber.Length - 1;
                if (sequence.SeqLoops.Length > 1)
                    loopEnd = sequence.SeqLoops[1].End;

                int loopNext = 0;
                for (int i = 0; i < sequence.BlockNumber.Length; i++)
                {
                    UInt32 flags = 0;
                    if (i == 0 || sequence.SeqLoops[loopNext].Start == i)
                    {
                        flags |= 1 << 28;
                        if (sequence.SeqLoops[loopNext].MarkerOn || i==0)
                            flags |= (1 << 24);
                    }
                    // Bit 20 is set on the first entry of a loop only when that loop has a
                    // condition.
                    if (sequence.SeqLoops[loopNext].Start == i &&
                        sequence.SeqLoops[loopNext].Condition != LoopConditionE.NONE)
                        flags |= (1 << 20);
                    // Bit 30 marks the current loopEnd, the last entry of the current loop, and
                    // the entry just before the first loop starts.
                    if (i==loopEnd || sequence.SeqLoops[loopNext].End == i || sequence.SeqLoops[0].Start==i+1)
                        flags |= (1 << 30);
                    if (sequence.SegmLoops[i].Condition != LoopConditionE.NONE)
                    {
                        if (sequence.SegmLoops[i].Condition == LoopConditionE.PLAY_COUNT)
                            flags |= (1 << 16);
                        else
                            throw new NotImplementedException();
                    }
                    // loopEnd is moved here, before the end-of-sequence test below, so an entry
                    // that closes a loop is tested against the new value. It becomes the End of
                    // the loop after the new current one, or the last block if no such loop
                    // exists.
                    if (sequence.SeqLoops[loopNext].End == i)
                    {
                        if (loopNext < sequence.SeqLoops.Length-1)
                            loopNext++;
                        if (sequence.SeqLoops.Length-1 > loopNext)
                            loopEnd = sequence.SeqLoops[loopNext+1].End;
                        else
                            loopEnd = sequence.BlockNumber.Length - 1;    // End of history
                    }
                    if (i == loopEnd)
                        flags |= (1 << 29);  // End of sequence

                    seqTable.Add(flags);
                    seqTable.Add(1);

                    if (sequence.SegmLoops[i].Condition == LoopConditionE.NONE)
                        seqTable.Add((UInt32)sequence.SegmLoops[i].Count);
                    else if (sequence.SegmLoops[i].Condition == LoopConditionE.PLAY_COUNT)
                        seqTable.Add(1);
                    else
                        throw new NotImplementedException();
                    seqTable.Add((UInt32)sequence.BlockNumber[i]);
                    seqTable.Add(0);
                    seqTable.Add(UInt32.MaxValue);       // Code length...
                }
            }
            // Each word is packed little-endian, low byte first. For example, 0x11000000 (bits 28
            // and 24) becomes 00 00 00 11.
            byte[] seqTableBlock = new byte[seqTable.Count * 4];
            for (int i = 0; i < seqTable.Count; i++)
            {
                seqTableBlock[i * 4 + 0] = (byte)(seqTable[i] & 0xFF);
                seqTableBlock[i * 4 + 1] = (byte)(seqTable[i] >> 8 & 0xFF);
                seqTableBlock[i * 4 + 2] = (byte)(seqTable[i] >> 16 & 0xFF);
                seqTableBlock[i * 4 + 3] = (byte)(seqTable[i] >> 24 & 0xFF);
            }
            SendBlock(":STAB" + m_Channel + ":DATA 0,", seqTableBlock);

            // The function mode is switched only after the table has been written.
            SendCommand(":SOUR:FUNC" + m_Channel + ":MODE STSC");
        }

        public UInt32[] GetSequence()
        {
            // Reads 60 words from entry 0, which is ten six-word entries. Quotes and spaces around
            // the answer are trimmed; any field that is not a plain number makes UInt32.Parse
            // throw.
            string answer = QueryString(":STAB" + m_Channel + ":DATA? 0,60");

            answer = answer.Trim(new char[] { '\'', ' ', '"' });
            string[] parts = answer.Split(new char[] { ',' });
            UInt32[] retval = new UInt32[parts.Length];
            for (int i = 0; i < parts.Length; i++)
                retval[i] = UInt32.Parse(parts[i]);
            return retval;
        }

        public void SetStartMode(ArmSourceE mode)
        {
            // Any mode other than EXTERNAL selects ARM.
            if (mode == ArmSourceE.EXTERNAL)
                SendCommand(":INIT:CONT" + m_Channel + ":ENAB SELF");
            else
                SendCommand(":INIT:CONT" + m_Channel + ":ENAB ARM");
        }

        #endregion Advanced sequence mode

        public void SetTriggerMode(VFAgM8190ATriggerModeE mode)
        {
            // Continous turns on continuous run. Triggered turns continuous run and the gate off.
            // Every other value, Gated included, turns continuous run off and the gate on.
            if (mode == VFAgM8190ATriggerModeE.Continous)
                SendCommand("INIT:CONT" + m_Channel + " 1");
            else if (mode == VFAgM8190ATriggerModeE.Triggered)
            {
                SendCommand("INIT:CONT" + m_Channel + " 0");
                SendCommand(":INIT:GATE" + m_Channel + " 0");
            }
            else
            {
                SendCommand("INIT:CONT" + m_Channel + " 0");
                SendCommand(":INIT:GATE" + m_Channel + " 1");
            }
        }

        public void ForceTrigger()
        {
            SendCommand(":TRIG:BEG" + m_Channel);
        }

        public void ForceEvent()
        {
            SendCommand(":TRIG:ADV" + m_Channel);
        }

        public bool IsFrequencyOk()
        {
            // Without a connection the frequency counts as ok. Bit 0 belongs to channel 1 and bit
            // 1 to any other channel; a set bit means not ok.
            if (!Connected)
                return true;

            int status = QueryInt("Sequence Status", ":STAT:QUES:FREQ:COND?");
            bool retval;
            if (m_Channel == 1)
                retval = (status & 1) == 0;
            else
                retval = (status & 2) == 0;

            return retval;
        }

        public bool IsRunning()
        {
            // StateE.RUN= 2 << 19
            int state = QueryInt("Sequence State", ":STAB" + m_Channel + ":SEQ:STAT?");
            // Same run-state decoding as GetSequenceState, where 2 is RUNNING. Unlike that method,
            // this one queries without checking Connected.
            state = (state >> 19) & 0x03;
            return state == 2;
        }

        public void SelectSequence(int id)
        {
            // The function mode is switched to STS before the sequence id is selected.
            SendCommand(":SOUR:FUNC" + m_Channel + ":MODE STS");
            SendCommand(":STAB" + m_Channel + ":SEQ:SEL " + id);
        }


        /// <summary>
        /// Enable or disable data interpolation when used the "clock by divider" setting. Interpolation is disabled as default.
        /// </summary>
        /// <param name="enable">true to enable data interpolation</param>
        public void SetInterpolation(bool enable)
        {
            // Not supported in this instrument!
        }

        /// <summary>
        /// Sets the symmetry of the triangle wave. 0% is a negative ramp, 50% is a triangle and 100% is a positive ramp.
        /// </summary>
        /// <param name="sym">percentage value between 0 and 1</param>
        public void SetTriangleSymmetry(double sym)
        {
            // Not supported in this instrument!
        }

        /// <summary>
        /// Sets the peak-to-average ratio of the noise.
        /// </summary>
        /// <param name="factor">Crest factor enumeration VFCrestFactorE</param>
        public void SetNoiseCrestFactor(VFCrestFactorE factor)
        {
            // Not supported in this instrument!
        }

        /// <summary>
        /// Sets the output to user defined function.
        /// </summary>
        /// <param name="data">The data must be +1 .. -1 scale.</param>
        public void SetUserFunctionData(float[] data)
        {
            // Samples are scaled so that 1.0 maps to MaxDacValue, then clamped to
            // MinDacValue..MaxDacValue.
            short max = (short)Parent.m_Awg.MaxDacValue;
            short min = (short)Parent.m_Awg.MinDacValue;
            short[] iData = new short[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                short sample = (short)(data[i] * max);
                if (sample < min)
                    sample = min;
                else if (sample > max)
                    sample = max;
                // Swaps the two bytes of the sample and drops its two lowest bits. After the swap
                // those bits would sit on bits 8 and 9, which carry the markers. Example: 0x1237
                // becomes 0x3412.
                iData[i] = (short)(((sample & 0xFF00) >> 8) | ((sample & 0x00FC) << 8));

            }

            // The marker is a 128-sample block that starts MarkerDelay samples before the end,
            // wrapped into the data. It is written only when it fits without wrapping. With 1000
            // samples, delay 0 marks 0..127, delay 200 marks 800..927, and delay 100 marks
            // nothing. Data of 1..128 samples never gets a marker.
            int start = iData.Length - this.m_MarkerDelay;
            for (; start + 128 > iData.Length; start -= iData.Length)
                ;
            while (start < 0)
                start += iData.Length;

            if (start + 128 < iData.Length)
            {
                // 0x300 sets both marker bits, 8 and 9.
                for (int i = start; i < start + 128; i++)
                    iData[i] |= 0x300;
            }

            // Playback is aborted and every segment of the channel is deleted on the instrument.
            // The data then goes into segment 1, and playback restarts.
            SendCommand(":ABOR");
            SendCommand(":TRAC" + m_Channel + ":DEL:ALL");
            SendCommand(":TRAC" + m_Channel + ":DEF 1," + iData.Length);
            SendBlock(":TRAC" + m_Channel + ":DATA 1,0,", iData);
            SendCommand(":INIT:IMM");
        }

        /// <summary>
        /// Set a segment
        /// </summary>
        /// <param name="id">Id of segment (1-2147483647). 0 and cannot be used as an ID since it is reserved for the standard waveform memory.</param>
        /// <param name="length">Length in number of samples</param>
        /// <param name="markerPos">Starting position in number of samples. First sample has index 0.</param>
        /// <param name="markerLength">Length of marker in number of samples. A length of 0 will disable the marker.</param>
        /// <param name="data">The segment data. Must be in the range -1 .. 1 and granularity of the instrument</param>
        public void SetSegment(int id, int length, int markerPos, int markerLength, float[] data)
        {
            // This overload enables both the sample marker and the sync marker.
            SetSegment(id, length, true, true, markerPos, markerLength, data);
        }

        /// <summary>
        /// Set a complete segment
        /// </summary>
        /// <param name="id">Id of segment (1-2147483647). 0 and cannot be used as an ID since it is reserved for the standard waveform memory.</param>
        /// <param name="length">Length in number of samples</param>
        /// <param name="sampleMarkerEnable">Whether or not to enable the sample marker.</param>
        /// <param name="syncMarkerEnable">Whether or not to enable the sync marker.</param>
        /// <param name="markerPos">Starting position in number of samples. First sample has index 0.</param>
        /// <param name="markerLength">Length of marker in number of samples. A length of 0 will disable the marker.</param>
        /// <param name="data">The segment data. Must be in the range -1 .. 1 and granularity of the instrument</param>
        public void SetSegment(int id, int length, bool sampleMarkerEnable, bool syncMarkerEnable, int markerPos, int markerLength, float[] data)
        {
            // An id that is already recorded is not defined again, so a different length for it is
            // not sent. The data is still written from offset 0.
            DefineSegment(id, length);
            SetSubSegment(id, 0, sampleMarkerEnable, syncMarkerEnable, markerPos, markerLength, data);
        }

        /// <summary>
        /// Defines a segment area to work in
        /// </summary>
        /// <param name="id">Id of segment (1-2147483647). 0 and cannot be used as an ID since it is reserved for the standard waveform memory.</param>
        /// <param name="length">Length in number of samples</param>
        public void DefineSegment(int id, int length)
        {
            if (!SegmentIdIsDefined(id))
            {
                // The id is recorded only after its definition was sent.
                SendCommand(":TRAC" + m_Channel + ":DEF " + id + "," + length);
                AddSegmentIdDefinition(id);
            }
        }

        /// <summary>
        /// Change a subsegment of a segment
        /// </summary>
        /// <param name="id">Id of segment (1-2147483647). 0 and cannot be used as an ID since it is reserved for the standard waveform memory.</param>
        /// <param name="offset">Offset inside segment in number of samples - must conform to MinGranularityTraceLength</param>
        /// <param name="markerPos">Starting position in number of samples. First sample has index 0.</param>
        /// <param name="markerLength">Length of marker in number of samples. A length of 0 will disable the marker.</param>
        /// <param name="data">The segment data. Must be in the range -1 .. 1 and granularity of the instrument</param>
        public void SetSubSegment(int id, int offset, int markerPos, int markerLength, float[] data)
        {
            SetSubSegment(id, offset, true, true, markerPos, markerLength, data);
        }

        /// <summary>
        /// Change a subsegment of a segment
        /// </summary>
        /// <param name="id">Id of segment (1-2147483647). 0 and cannot be used as an ID since it is reserved for the standard waveform memory.</param>
        /// <param name="offset">Offset inside segment in number of samples - must conform to MinGranularityTraceLength</param>
        /// <param name="sampleMarkerEnable">Whether or not to enable the sample marker.</param>
        /// <param name="syncMarkerEnable">Whether or not to enable the sync marker.</param>
        /// <param name="markerPos">Starting position in number of samples. First sample has index 0.</param>
        /// <param name="markerLength">Length of marker in number of samples. A length of 0 will disable the marker.</param>
        /// <param name="data">The segment data. Must be in the range -1 .. 1 and granularity of the instrument</param>
        public void SetSubSegment(int id, int offset, bool sampleMarkerEnable, bool syncMarkerEnable, int markerPos, int markerLength, float[] data)
        {
            Console.WriteLine("---writing Segment " + id+ " on Channel"+this.m_Channel + " on address "+this.Parent.Address);
            // Unlike SetUserFunctionData, the clamp here is symmetric at ±MaxDacValue. The packing
            // is the same byte swap with the two lowest bits dropped.
            ushort max = (ushort)Parent.m_Awg.MaxDacValue;
            short[] iData = new short[data.Length];
            
            for (int i = 0; i < data.Length; i++)
            {
                int sample = (int)(data[i] * max);
                if (sample < (-max))
                    sample = -max;
                else if (sample > max)
                    sample = max;
                iData[i] = (short)(((sample & 0xFF00) >> 8) | ((sample & 0x00FC) << 8) & 0xFFFF);
            }

            // Sample marker bit = bit 9
            // Sync marker bit = bit 8
            if (markerPos + markerLength > offset)
            {
                short flags = 0;
                if (sampleMarkerEnable)
                    flags |= (1 << 9);
                if (syncMarkerEnable)
                    flags |= (1 << 8);
                int firstMarkerSample = markerPos - offset;
                for (int i = firstMarkerSample; i < firstMarkerSample + markerLength && i < iData.Length; i++)
                {
                    if (i >= 0)
                        iData[i] |= flags;
                }
            }

            SendBlock(":TRAC" + m_Channel + ":DATA " + id + ", " + offset + ", ", iData);
        }
        /// <summary>
        /// Sets a segment with repeated data. If repetitions<1 the 
        /// method will calculate the number of repetitions needed for optimal 
        /// granularity. 
        /// </summary>
        /// <param name="id">Id of segment (1-2147483647). 0 and cannot be used as an ID since it is reserved for the standard waveform memory.</param>
        /// <param name="markerPos">Starting position in number of samples. First sample has index 0.</param>
        /// <param name="markerLength">Length of marker in number of samples. A length of 0 will disable the marker.</param>
        /// <param name="data">The segment data. Must be in the range -1 .. 1 and granularity of the instrument</param>
        /// <param name="repetitions">The number of repetitions of the data, if <1 then the value is calculated</param>
        public void SetSegmentRepeated(int id, int markerPos, int markerLength, float[] data, int repetitions)
        {
            int length = data.Length;
            // Example: 100 samples with a MinGranularity of 64 give an LCM of 1600, so 16
            // repetitions and a 1600-sample segment.
            if (repetitions < 1)    // To get optimal granularity set repetitions to 0...
                repetitions = VFMath.LeastCommonMultiple(length, Parent.m_Awg.MinGranularity) / length;

            DefineSegment(id, length * repetitions);

            // Calculate the minimum length to a segment on chunks of minGranularity

            int minLength = length - length % Parent.m_Awg.MinGranularity;  // Bug workaround.
            if (minLength <= 0)
                minLength = Parent.m_Awg.MinGranularity; // Bug workaround 2

            // Full chunks are filled from data cyclically. 1600 samples in 64-sample chunks give
            // 25 chunks and no remainder.
            int fullChunks = length * repetitions / minLength;  // Calculate the number of whole chunks needed
            int inputPos = 0;
            int outputPos = 0;
            float[] subSegment = new float[minLength];
            // I fulde blokke
            for (int i = 0; i < fullChunks; i++)
            {
                int j = 0;
                while (j < minLength)
                {
                    if (inputPos >= length)
                        inputPos = 0;
                        subSegment[j] = data[inputPos];
                        j++;
                        inputPos++;
                }
                // Every chunk gets the same markerPos and markerLength. SetSubSegment shifts them
                // by the chunk offset, so the marker lands once, at its absolute position.
                SetSubSegment(id, outputPos, markerPos, markerLength, subSegment);
                outputPos += minLength;
            }

            // The remainder after the full chunks is taken from the tail of data. When it is
            // shorter than data, this is exactly where the cyclic read stopped, since the total is
            // a whole number of data lengths.
            subSegment = new float[length * repetitions - minLength * fullChunks];
            // Rest data (floor mod)
            if (subSegment.Length != 0)
            {
                inputPos = length - subSegment.Length;
                for (int i = 0; i < subSegment.Length; i++)
                {
                    subSegment[i] = data[inputPos + i];
               }
                SetSubSegment(id, outputPos, markerPos, markerLength, subSegment);
            }

            if (outputPos + subSegment.Length != length * repetitions)
                throw new Exception("Pattern does not have the right granularity.");
        }

        /// <summary>
        /// Deletes a segment from the instrument
        /// </summary>
        /// <param name="id">Id of segment (1-2147483647). 0 and cannot be used as an ID since it is reserved for the standard waveform memory.</param>
        public void DeleteSegment(int id)
        {
            // Any exception from the delete is swallowed. The id leaves the local record only when
            // the command went out.
            try
            {
                SendCommand(":TRAC" + m_Channel + ":DEL " + id);
                DeleteSegmentDefinition(id);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Deletes all defined segments
        /// </summary>
        public void DeleteAllSegments()
        {
            // The local record is cleared only after the command was sent.
            SendCommand(":TRAC" + m_Channel + ":DEL:ALL");
            DeleteSegmentDefinitions();
        }


        /// <summary>
        /// Set sinusodial S-jitter using predefined waveform. For low frequencies the resulting resulting frequency spectrom is not pure.
        /// It is strongly recommended that only one phase mudulation component is used (set amplitude to 0 for 2. component).
        /// </summary>
        /// <param name="amplitude1">Amplitude (peak-to-peak) of first sinus in UI</param>
        /// <param name="frequency1">Line rate of first harmonic on phase mudulation</param>
        /// <param name="amplitude2">Amplitude (peak-to-peak) of second sinus in UI</param>
        /// <param name="freqMultiplier">The line rate of the second harmonic</param>
        public void SetSJitterByWaveform(double amplitude1, double frequency1, double amplitude2, int freqMultiplier)
        {
            // The first tone spans 4e9/frequency1 samples and the second a fixed 1000. The signal
            // length is their LCM, so it holds whole periods of both tones. Example: frequency1 =
            // 1 MHz gives 4000 samples, an LCM of 4000, and a sample rate of 4e9/4000 = 1 MHz.
            int trace1length = (int)(4.0e9 / frequency1);
            int trace2length = 1000;
            int lengthOfSignal = VFMath.LeastCommonMultiple(trace1length, trace2length);
            float[] data = new float[lengthOfSignal];

            // The weights div and mod add up to 1, so the sum of the two cosines stays within
            // -1..1 as SetUserFunctionData expects. SetAmplitude then scales the output to the
            // summed amplitude.
            double div = amplitude1 / (amplitude1 + amplitude2);
            double mod = amplitude2 / (amplitude1 + amplitude2);
            double angularFreq1 = 2 * Math.PI / trace1length;
            double angularFreq2 = 2 * Math.PI / trace2length;
            // 6.283185307179586 = 2*PI

            for ( int i = 0; i <lengthOfSignal; i++)
                data[i] = (float)(div * Math.Cos(angularFreq1 * i) + mod * Math.Cos(angularFreq2 * i));
            // The waveform is loaded first, then the function and the rate are set; the amplitude
            // comes last.
            SetUserFunctionData(data);
            SetUserFunction("VOLATILE");
            SetFunction(SignalFunctionE.User);
            SetFrequency(4.0e9/lengthOfSignal);
            SetAmplitude(amplitude1 + amplitude2);
        }

        /// <summary>
        /// Sets sinusoidal phase modulation components
        /// </summary>
        /// <param name="amplitude1">Amplitude (peak-to-peak) of first sin</param>
        /// <param name="frequency1">Frequency of first sin</param>
        /// <param name="amplitude2">Amplitude (peak-to-peak) of seconds sin</param>
        /// <param name="frequency2">Frequency og second sin</param>
        public void SetSJitterByWaveform(double amplitude1, double frequency1, double amplitude2, double frequency2)
        {
            // When both frequencies are unset, both fall back to 120 MHz with both amplitudes 0.
            // When one is unset, it takes the other's frequency and its amplitude becomes 0.
            if (frequency1 <= 0 && frequency2 <= 0)
            {
                frequency1 = frequency2 = 120e6;
                amplitude1 = 0;
                amplitude2 = 0;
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

            int lengthOfSignal;
            double frequRes, period1, period2;
            // The signal length, both periods in samples and the frequency resolution come from
            // CalculateTwoToneSinusParameters, given 12e9 and 64000. The sample rate is later set
            // to 1/frequRes.
            VFMath.CalculateTwoToneSinusParameters(frequency1,frequency2, 12.0e9, 64000, out lengthOfSignal,out frequRes,out period1,out period2);

            float[] data = new float[lengthOfSignal];

            // The weights again sum to 1. Here the first tone is a sine and the second a cosine.
            double div = amplitude1 / (amplitude1 + amplitude2);
            double mod = amplitude2 / (amplitude1 + amplitude2);
            double angularFreq1 = 2 * Math.PI / period1;
            double angularFreq2 = 2 * Math.PI / period2;
            // 6.283185307179586 = 2*PI

            for (int i = 0; i < lengthOfSignal; i++)
                data[i] = (float)(div * Math.Sin(angularFreq1 * i) + mod * Math.Cos(angularFreq2 * i));


            SetUserFunctionData(data);
            SetUserFunction("VOLATILE");
            SetFunction(SignalFunctionE.User);
            SetFrequency(1.0/frequRes);
            SetAmplitude(amplitude1 + amplitude2);
        }

        #region IVFStimulus Members


        public void SetupFrequencySweep(double startFrequ, double stopFrequ, double sweeptime, bool logarithmic)
        {

        }

        public void EnableFrequencySweep(bool enable)
        {

        }

        /// <summary>
        /// Description of the channel in the AWG
        /// </summary>
        public override string Description { get { return m_Description; } set { m_Description = value; } }

        #endregion

        #region IVFNoise Members

        public void InitNoise()
        {
            // The amplitude is set to 0 before the output is switched on, so the output starts at
            // zero.
            SetFunction(SignalFunctionE.Noise);
            SetAmplitude(0);
            SetOutput(true);
        }

        public double SetNoiseAmplitude(double amplitude)
        {
            // Returns the requested amplitude, not a value read back.
            SetAmplitude(amplitude);
            return amplitude;
        }

        #endregion
    }
}
