/*
 * Drives a four-output arbitrary waveform generator over VISA, and opens a direct TCP socket for
 * bulk block transfers when the VISA address is a HiSLIP resource. The channel mode is the central
 * shared state. It selects the sample-rate divider, which sizes the AwgParameter limits, the
 * channel object array and the per-channel calibration dictionaries. SetChannelMode pushes the
 * mode to the instrument before rebuilding those arrays. Instrument-wide setters fan out to each
 * VFAgM8195AChannel, while per-channel getters throw and send the caller to the channel object.
 * Further regions track defined segment ids, manage files on the instrument's mass memory, and
 * turn a local calibration file into complex correction factors per frequency.
 */
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.InstrumentBase;
using TelbeRen.DormeDor.VisaInstrumentBase;
using TelbeRen.DormeDor.WaveFormFrameGenerator.GeneratorFrames;
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Threading;

namespace TelbeRen.DormeDor.Instruments
{
    public partial class VFAgM8195A : VFVisaInstrument, IVFArb, IVFStimulus, IVFInstrument, IVFFileHandler
    {
        //Defines if the instrument is running a slot calibration
        public int SlotNumber { get; private set; } = -1;
        #region Custom Private Variables

        /// <summary>
        /// Logical channel list. Index 0 is physical channel 1 in every construction shown, but in
        /// DUAL mode index 1 is physical channel 4, so an array index and a channel number can
        /// differ.
        /// </summary>
        VFAgM8195AChannel[] m_Channels;
        /// <summary>
        /// Filled only by the MARKer branch of SetChannelMode, with channels 3 and 4. It is null
        /// before that and is not cleared when another mode is chosen later.
        /// </summary>
        VFAgM8195AChannel[] m_MarkerChannels;
        /// <summary>
        /// Current limits for the active mode. GetAwgParameters replaces the whole object on every
        /// mode change, so earlier SamplingRate edits are lost at that point.
        /// </summary>
        internal AwgParameter m_Awg;
        /// <summary>
        /// Maps register names to addresses. SetupRegisterList builds it on connect, and
        /// WriteRegister and ReadRegister look names up here.
        /// </summary>
        private Dictionary<string, int> m_Registers;
        /// <summary>
        /// One dictionary per logical channel, mapping frequency to an inverse complex gain read
        /// from the calibration file. An empty dictionary makes GetInSystemCalibration fall back to
        /// the channel object.
        /// </summary>
        private Dictionary<double, Complex>[] m_ChannelParameters;
        internal VFAgM8195AChannelModeE m_ChannelMode;
        /// <summary>
        /// Raw TCP socket used by SendBlock. It stays null unless a HiSLIP address was parsed and
        /// the connect succeeded.
        /// </summary>
        private Socket m_Socket;
        /// <summary>
        /// Segment ids registered through AddSegmentIdDefinition. The list never holds an id twice,
        /// because adding a duplicate throws.
        /// </summary>
        private List<int> m_DefinedSegments = new List<int>();
        /// <summary>
        /// Stays 0 (the int default) until SetExtendedDelayRange(true) sets it to 15.
        /// </summary>
        internal int m_MaximumSampleVectorDelayInVectors; //Changed by extended delay range setting
        internal int m_MaximumBarrelShifterSampleDelayInSamples = 95; // Changed by extended delay range setting (Set to 350 meanwhile, normaly 95 applies)
        /// <summary>
        /// Cached copy of the last mode sent by SetAwgSequenceMode. GetAwgSequenceMode returns this
        /// value without querying the instrument.
        /// </summary>
        internal AwgSequenceModeE m_AwgSequenceMode = AwgSequenceModeE.SEGMent;
        #endregion

        #region Constructor
        /// <summary>
        /// Starts offline in FOUR mode. m_DoNotConnect is true, the limits use divider 4, and four
        /// channel objects with four empty calibration dictionaries are created. ConnectSpecific or
        /// ConnectOffline later resize these for the real mode.
        /// </summary>
        public VFAgM8195A()
        {
            Name = "Keysight M8195A AWG";
            m_company.Value = "Keysight Technologies";
            m_model.Value = "M8195A";
            m_DoNotConnect.Value = true;
            m_ChannelMode = VFAgM8195AChannelModeE.FOUR;
            m_Awg = GetAwgParameters(m_ChannelMode);
            m_Channels = Enumerable.Range(1, 4).Select(channel => new VFAgM8195AChannel(this, channel)).ToArray();
            m_ChannelParameters = Enumerable.Range(1, 4).Select(channel => new Dictionary<double, Complex>()).ToArray();
        }
        #endregion

        #region Connection To Instrument

        /// <summary>
        /// Scales the divider-1 limits from the parameterless overload by the mode's divider. For
        /// FOUR (divider 4): MaxSamplingRate 65e9/4 = 16.25e9, MinGranularity 256/4 = 64,
        /// SubsegmentGranularity 128, MinMemorySize 1280/4 = 320, MaxMemorySize 16e9/4 = 4e9.
        /// SamplingRate starts at the maximum.
        /// </summary>
        public static AwgParameter GetAwgParameters(VFAgM8195AChannelModeE channelMode)
        {
            AwgParameter awgParameter = GetAwgParameters();
            int sampleDivider = GetSampleRateDivider(channelMode);
            awgParameter.SampleRateDivider = sampleDivider;
            awgParameter.MinSamplingRate = (1344 * 40e6) / sampleDivider;
            awgParameter.MaxSamplingRate = 65e9 / sampleDivider;
            awgParameter.SamplingRate = awgParameter.MaxSamplingRate;
            awgParameter.MinGranularity = 256 / sampleDivider;
            awgParameter.SubsegmentGranularity = awgParameter.MinGranularity * 2;
            awgParameter.MinMemorySize = 1280 / sampleDivider;
            awgParameter.SampleRateDivider = sampleDivider;
            awgParameter.MaxMemorySize = (long)2e9 * 8 / sampleDivider;
            return awgParameter;
        }
        /// <summary>
        /// Base limits at divider 1. The mode overload keeps the DAC range, amplitude limits,
        /// transition time and MinimumSegmentSize. It overwrites MinMemorySize 128 with
        /// 1280/divider and MinGranularity 128 with 256/divider.
        /// </summary>
        public static AwgParameter GetAwgParameters()
        {
            AwgParameter awgParameter = new AwgParameter();
            awgParameter.MaxDacValue = 127;
            awgParameter.MinDacValue = -128;
            awgParameter.DacVoltageRatio = 0.001;
            awgParameter.MinSamplingRate = (1344 * 40e6);
            awgParameter.MaxSamplingRate = 65e9;
            awgParameter.SamplingRate = awgParameter.MaxSamplingRate;
            awgParameter.MaxMemorySize = (long)2e9 * 8;
            awgParameter.MinMemorySize = 128;
            awgParameter.MinGranularity = 128;
            awgParameter.SubsegmentGranularity = awgParameter.MinGranularity * 2;
            awgParameter.FixedSampleRate = false;
            awgParameter.MinOutputAmplitude = 0.075;
            awgParameter.MaxOutputAmplitude = 1;
            awgParameter.SampleRateDivider = 1;
            awgParameter.TransitionTime = 28.62e-12;
            awgParameter.MinimumSegmentSize = 1280;
            return awgParameter;
        }

        public VFAgM8195AChannel[] Channels { get => m_Channels; }
        /// <summary>
        /// Return the number of physically or logically channels
        /// </summary>
        public int NumberOfChannels
        {
            get
            {
                if (m_Channels == null)
                    return 0;
                else
                    return m_Channels.Length;
            }
        }
        /// <summary>
        /// Set true only after a calibration file has been read to its end, and set false when the
        /// file is missing. If parsing throws midway, the previous value stays while the
        /// dictionaries are already cleared and partly refilled.
        /// </summary>
        public bool InSystemCalibrationApplied { get; private set; }

        /// <summary>
        /// Order matters here. The VISA connection and identity come first, then the optional
        /// socket, then the mode from the option string. The channel array is sized from that mode,
        /// and only after DoNotConnect is false are the register table and slot number queried.
        /// </summary>
        protected override void ConnectSpecific(string address, TimeSpan timeOut, bool queryIdentity, bool performReset)
        {
            base.ConnectSpecific(address, timeOut, queryIdentity, performReset);

            // Company comes from the identity reply. If neither name matches, the constructor's
            // name stays.
            if (Company.Contains("Agilent"))
                Name = "Agilent M8195A AWG";
            else if (Company.Contains("Keysight"))
                Name = "Keysight M8195A AWG";

            if (address.StartsWith("TCPIP"))
            {
                // A HiSLIP address such as TCPIP0::host::hislip0::INSTR splits on ':' into seven
                // parts, with empty parts between the double colons. Index 2 is the host and index
                // 4 is the hislip token.
                string[] addressParts = address.Split(new char[] { ':' });
                if (addressParts.Length == 7)
                {
                    if (addressParts[4].StartsWith("hislip"))
                    {
                        // If Connected already reports true after the base connect, the port comes
                        // from the :SYST:COMM:SOCK? query. Otherwise it is derived from the
                        // address.
                        int port = GetSocketPort();
                        IPAddress[] addressList = System.Net.Dns.GetHostAddresses(addressParts[2]);
                        IPAddress ipv4 = null;
                        // Takes the first IPv4 address. If the host resolves only to other
                        // families, ipv4 stays null and the IPEndPoint constructor throws.
                        foreach (IPAddress a in addressList)
                        {
                            if (a.AddressFamily == AddressFamily.InterNetwork)
                            {
                                ipv4 = a;
                                break;
                            }
                        }
                        m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        IPEndPoint ipEndPoint = new IPEndPoint(ipv4, port);
                        m_Socket.Connect(ipEndPoint);
                        // Socket.Connect throws on failure, so this check only covers a socket
                        // that returns without being connected. Clearing m_Socket makes SendBlock
                        // use VISA.
                        if (!m_Socket.Connected)
                        {
                            m_Socket = null;
                        }
                    }
                }
            }
            // The mode must be known before the channel array is built, because
            // GetNumberOfChannels and the DUAL branch depend on it. When GetOptions returns an
            // empty string the mode stays as it was.
            GetInitialChannelMode();
            // m_ChannelParameters is not rebuilt here and keeps the four dictionaries from the
            // constructor, even when fewer channels result.
            this.m_Channels = m_ChannelMode == VFAgM8195AChannelModeE.DUAL
                ? new VFAgM8195AChannel[] { new VFAgM8195AChannel(this, 1), new VFAgM8195AChannel(this, 4) }
                : Enumerable.Range(1, GetNumberOfChannels()).Select(channel => new VFAgM8195AChannel(this, channel)).ToArray();
            DoNotConnect = false;
            // Runs after DoNotConnect is cleared because it queries the instrument.
            SetupRegisterList();
            // Resets the working rate to the maximum of whatever m_Awg the mode selection left in
            // place.
            m_Awg.SamplingRate = m_Awg.MaxSamplingRate;
            SlotNumber = QueryInt("Slot Number", ":INST:SLOT?");
        }

        /// <summary>
        /// Checks the options in order 004, 002, 001, so a string containing 004 keeps the current
        /// mode even if other codes appear. With 002, FOUR becomes DUAL. With 001, FOUR, DUAL and
        /// DCDuplicate become SINGle. Each change refreshes m_Awg.
        /// </summary>
        private void GetInitialChannelMode()
        {
            string options = GetOptions();
            if (options.Contains("004"))
            {
            }
            else if (options.Contains("002"))
            {
                if (m_ChannelMode == VFAgM8195AChannelModeE.FOUR)
                {
                    m_ChannelMode = VFAgM8195AChannelModeE.DUAL;
                    m_Awg = GetAwgParameters(m_ChannelMode);
                }
            }
            else if (options.Contains("001"))
            {
                if (m_ChannelMode == VFAgM8195AChannelModeE.FOUR || m_ChannelMode == VFAgM8195AChannelModeE.DUAL || m_ChannelMode == VFAgM8195AChannelModeE.DCDuplicate)
                {
                    m_ChannelMode = VFAgM8195AChannelModeE.SINGle;
                    m_Awg = GetAwgParameters(m_ChannelMode);
                }
            }
        }

        /// <summary>
        /// Returns the instrument's socket port when connected. Offline it derives the port from a
        /// seven-part HiSLIP address and returns -1 for any other address form.
        /// </summary>
        public int GetSocketPort()
        {
            if (this.Connected)
            {
                return QueryInt("Socket", ":SYST:COMM:SOCK?");
            }
            else
            {
                if (Address.StartsWith("TCPIP"))
                {
                    string[] addressParts = Address.Split(new char[] { ':' });
                    if (addressParts.Length == 7)
                    {
                        if (addressParts[4].StartsWith("hislip"))
                        {
                            // The port is the hislip index times 2 plus 60001. For example,
                            // hislip0 gives 60001 and hislip1 gives 60003. A non-numeric suffix
                            // makes int.Parse throw.
                            return (int.Parse(addressParts[4].Substring("hislip".Length)) * 2) + 60000 + 1;
                        }
                    }
                }
                return -1;
            }
        }
        /// <summary>
        /// Prepares offline use at a caller-given rate. The rate is stored unchanged as both the
        /// maximum and the current rate, without dividing by the mode's divider. The channel array
        /// and calibration dictionaries are sized by the current mode.
        /// </summary>
        public void ConnectOffline(double sampleRate)
        {
            m_Awg.MaxSamplingRate = sampleRate;
            m_Awg.SamplingRate = sampleRate;
            this.DoNotConnect = true;
            this.m_Channels = Enumerable.Range(1, GetNumberOfChannels()).Select(channel => new VFAgM8195AChannel(this, channel)).ToArray();
            this.m_ChannelParameters = Enumerable.Range(1, NumberOfChannels).Select(channel => new Dictionary<double, Complex>()).ToArray();
        }

        /// <summary>
        /// The base VISA session closes first. The socket is then disconnected without reuse, and
        /// only if it exists and is still connected.
        /// </summary>
        public override void Disconnect()
        {
            base.Disconnect();

            if (this.m_Socket != null)
                if (m_Socket.Connected)
                    m_Socket.Disconnect(false);
        }

        /// <summary>
        /// Applies a mode in this order: limits, DAC mode command, memory divider command, channel
        /// objects, calibration dictionaries, memory source, delays. The new m_Awg must be in place
        /// first because later calls read its divider.
        /// </summary>
        public void SetChannelMode(VFAgM8195AChannelModeE mode)
        {
            m_ChannelMode = mode;
            m_Awg = GetAwgParameters(mode);
            SetDacMode(mode);
            SetExtendedMemoryDivider(mode);

            switch (mode)
            {
                case VFAgM8195AChannelModeE.SINGle:
                    {
                        // SINGle and MARKer expose only channel 1. DUAL uses physical channels 1
                        // and 4.
                        m_Channels = new VFAgM8195AChannel[] { new VFAgM8195AChannel(this, 1) };
                    }
                    break;
                case VFAgM8195AChannelModeE.DUAL:
                    {
                        m_Channels = new VFAgM8195AChannel[] { new VFAgM8195AChannel(this, 1), new VFAgM8195AChannel(this, 4) };
                    }
                    break;
                case VFAgM8195AChannelModeE.DCDuplicate:
                    {
                        m_Channels = Enumerable.Range(1, 4).Select(channel => new VFAgM8195AChannel(this, channel)).ToArray();
                    }
                    break;
                case VFAgM8195AChannelModeE.FOUR:
                    {
                        m_Channels = Enumerable.Range(1, 4).Select(channel => new VFAgM8195AChannel(this, channel)).ToArray();
                    }
                    break;
                case VFAgM8195AChannelModeE.MARKer:
                    {
                        m_Channels = new VFAgM8195AChannel[] { new VFAgM8195AChannel(this, 1) };
                        m_MarkerChannels = new VFAgM8195AChannel[] { new VFAgM8195AChannel(this, 3), new VFAgM8195AChannel(this, 4) };
                    }
                    break;
            }
            // Recreates empty dictionaries sized by the new channel count. This discards data
            // loaded by SetInSystemCalibrationFromSource, while InSystemCalibrationApplied keeps
            // its value.
            this.m_ChannelParameters = Enumerable.Range(1, NumberOfChannels).Select(channel => new Dictionary<double, Complex>()).ToArray();
            // Routes each channel to the external data path, then zeroes each channel's delay on
            // the freshly created channel objects.
            SetSampleMemorySource(true);
            for (int i = 0; i < m_Channels.Length; i++)
            {
                m_Channels[i].SetDelay(0);
            }
        }

        public VFAgM8195AChannelModeE GetChannelMode()
        {
            return m_ChannelMode;
        }

        public void SetAwgSequenceMode(AwgSequenceModeE awgSequenceModeE)
        {
            // The enum name is sent as the SCPI token; the default value produces "SEGMent".
            m_AwgSequenceMode = awgSequenceModeE;
            //Sets the AWG Sequence mode
            SendCommand(":SOUR:FUNC:MODE " + m_AwgSequenceMode.ToString());

        }

        public AwgSequenceModeE GetAwgSequenceMode()
        {
            return m_AwgSequenceMode;
        }

        public override void Reset()
        {
            // Re-applies the cached mode after the base reset, so the instrument and the channel
            // objects agree again.
            base.Reset();

            SetChannelMode(m_ChannelMode);
        }

        public void Stop()
        {
            SendCommand(":ABOR");
        }

        public void Start()
        {
            SendCommand(":INIT:IMM");
        }
        public void SetDisplayState(bool state)
        {
            throw new NotSupportedException();
        }

        public void SetDisplayText(string text)
        {
            throw new NotSupportedException();
        }

        public void ClearDisplay()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Uses a zero-based index into the logical array, so in DUAL mode GetChannel(1) returns
        /// physical channel 4. Any index outside the array returns null instead of throwing.
        /// </summary>
        public IVFArbChannel GetChannel(int no)
        {
            if (no >= 0 && no < m_Channels.Length)
            {
                return m_Channels[no];
            }
            else
            {
                return null;
            }
        }
        public VFAgM8195AChannel[] GetMarkerChannels()
        {
            return m_MarkerChannels;
        }
        /// <summary>
        /// MARKer is not listed and falls into the default of 1, matching the single channel
        /// SetChannelMode creates for it.
        /// </summary>
        public int GetNumberOfChannels()
        {
            switch (m_ChannelMode)
            {
                case VFAgM8195AChannelModeE.SINGle:
                    return 1;
                case VFAgM8195AChannelModeE.DUAL:
                    return 2;
                case VFAgM8195AChannelModeE.DCDuplicate:
                case VFAgM8195AChannelModeE.FOUR:
                    return 4;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// SINGle returns 1, DUAL and DCDuplicate return 2, FOUR returns 4, and any other mode,
        /// including MARKer, returns 1.
        /// </summary>
        public static int GetSampleRateDivider(VFAgM8195AChannelModeE channelMode)
        {
            switch (channelMode)
            {
                case VFAgM8195AChannelModeE.SINGle:
                    return 1;
                case VFAgM8195AChannelModeE.DUAL:
                case VFAgM8195AChannelModeE.DCDuplicate:
                    return 2;
                case VFAgM8195AChannelModeE.FOUR:
                    return 4;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Tests the low four bits of the questionable-voltage condition register. Any set bit on
        /// the first read returns at once. Otherwise the method waits 500 ms and reads again, so a
        /// clear result always takes at least half a second.
        /// </summary>
        public bool GetOutputProtectionState()
        {
            int outputProtectionStatus = QueryInt("Output Protection Status", ":STAT:QUES:VOLT:COND?");
            if ((outputProtectionStatus & 0b1111) != 0)
                return true;
            Thread.Sleep(500);
            //Second call following the documentation reference M8190A User's Guide Volume 1 (Document Version: 9)
            outputProtectionStatus = QueryInt("Output Protection Status", ":STAT:QUES:VOLT:COND?");
            if ((outputProtectionStatus & 0b1111) != 0)
                return true;
            return false;
        }
        public void SetClockSource(ClockSourceE source)
        {
            // INTernal is sent as the short form INT. Every other source is sent as its enum name.
            if (source == ClockSourceE.INTernal)
            {
                SendCommand("SOUR:ROSC:SOUR INT");
                return;
            }
            SendCommand("SOUR:ROSC:SOUR " + source.ToString());
        }

        public void SetExternalClockRange(int range)
        {
            // Prefixes the number with RANG; for example, range 2 sends ":ROSC:RANG RANG2".
            SendCommand(":ROSC:RANG RANG" + range.ToString());
        }

        public void SetExternalClockFrequency(double frequency)
        {
            // Invariant culture keeps '.' as the decimal separator on any host locale; the other
            // numeric commands in this class format values the same way.
            SendCommand(":ROSC:FREQ " + frequency.ToString(CultureInfo.InvariantCulture));
        }

        public void SetChannelCoupling(bool enable)
        {
            if (enable)
            {
                SendCommand(":INST:COUP:STAT 1");
            }
            else
            {
                SendCommand(":INST:COUP:STAT 0");
            }
        }
        public void SetSampleClockSource(ClockSourceE source)
        {
            // String concatenation sends the enum member's name as the parameter.
            SendCommand(":OUTP:SCLK:SOUR " + source);
        }

        public void SetTriggerParameters(double threshold, ArmSlopeE slope, ArmOperationE operation)
        {
            SendCommand(":ARM:TRIG:LEV " + threshold.ToString(CultureInfo.InvariantCulture));
            SendCommand(":ARM:TRIG:SLOP " + slope);
            SendCommand("ARM:TRIG:OPER " + operation);
        }

        /// <summary>
        /// CONTinuous only sets INIT:CONT 1. GATE and every other mode first turn continuous off,
        /// then set gated mode on or off.
        /// </summary>
        public void SetTriggerMode(TriggerModeE mode)
        {
            if (mode == TriggerModeE.CONTinuous)
            {
                SendCommand("INIT:CONT 1");
            }
            else if (mode == TriggerModeE.GATE)
            {
                SendCommand("INIT:CONT 0");
                SendCommand(":INIT:GATE 1");
            }
            else
            {
                SendCommand("INIT:CONT 0");
                SendCommand(":INIT:GATE 0");
            }
        }
        public void SetTriggerSource(TriggerSourceE source)
        {
            // FIXed is mapped to the EVEN arm source. Every source is sent by enum name otherwise,
            // and the advance and enable sources are always set to EVEN.
            if (source == TriggerSourceE.FIXed)
            {
                SendCommand(":ARM:TRIG:SOUR EVEN");
                SendCommand(":TRIG:SOUR:ADV EVEN");
                SendCommand(":TRIG:SOUR:ENAB EVEN");
            }
            else
            {
                SendCommand(":ARM:TRIG:SOUR " + source);
                SendCommand(":TRIG:SOUR:ADV EVEN");
                SendCommand(":TRIG:SOUR:ENAB EVEN");
            }
        }

        public void ForceTrigger()
        {
            SendCommand(":TRIG:ADV");
        }

        /// <summary>
        /// Extends sample delays up to 350 sample clocks. Standard sample delay is 95 sample clocks.
        /// Extended delay range is given by the combination of phase shifter delay (up to 345 samples clocks) and an sample 
        /// vector delay, with delay granularity of 14 sample clocks thus a maximum sample vector delay of 15 steps is given 
        /// to be 210 sample clock delay
        /// </summary>
        /// <param name="enable"></param>
        public void SetExtendedDelayRange(bool enable)
        {
            // Besides sending the command, stores the limits matching each state: 350 samples and
            // 15 vectors when enabled, 95 and 0 when disabled.
            if (enable)
            {
                SendCommand(":NONofficial:SYSTem:EDELay ON");
                m_MaximumBarrelShifterSampleDelayInSamples = 350;
                m_MaximumSampleVectorDelayInVectors = 15;
            }
            else
            {
                SendCommand(":NONofficial:SYSTem:EDELay OFF");
                m_MaximumBarrelShifterSampleDelayInSamples = 95;
                m_MaximumSampleVectorDelayInVectors = 0;
            }
        }

        /// <summary>
        /// Sets a delay in the range of 0 to 127 sample clocks. Due to the DAC interface, the granularity is set to 
        /// 16 sample clocks handled via a sample vector. There are for example 8 multiplexed channels available for one 
        /// digital to analog converter channel. 
        /// </summary>
        /// <param name="seconds"></param>
        public void SetDelay(double seconds)
        {
            // Sends the value in seconds unchanged. No clamping to the range in the summary
            // happens here.
            string delayCommand = ":ARM:MDEL";
            SendCommand(delayCommand + " " + seconds.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Sets the sample vector delay. Thus sample vector may overwrite internal 
        /// signal switches of the instrument, so be sure of the effects you want!
        /// </summary>
        /// <param name="delayInVectors">Value of delay given in sample vectors</param>
        /// <param name="channelGroup">Index of the logical channel group (changed puplicated group, dual group, single group and marker group) 
        /// for which the delay will be changed.</param>
        public void SetSampleVectorDelay(int delayInVectors, int channelGroup)
        {
            // Rejects negative groups and groups above a per-mode bound: 1 for enum value 0 and
            // for MARKer, 2 for DCDuplicate and DUAL, 3 for FOUR. The group then indexes
            // m_Channels directly.
            if (channelGroup < 0 ||
                ((m_ChannelMode == 0 ||
                m_ChannelMode == VFAgM8195AChannelModeE.MARKer) &&
                channelGroup > 1) ||
                ((m_ChannelMode == VFAgM8195AChannelModeE.DCDuplicate ||
                m_ChannelMode == VFAgM8195AChannelModeE.DUAL) &&
                channelGroup > 2) ||
                (m_ChannelMode == VFAgM8195AChannelModeE.FOUR && channelGroup > 3))
            {
                throw new Exception("Specified channel group is not supported in current instrument mode");
            }
            m_Channels[channelGroup].SetSampleVectorDelay(delayInVectors);
        }

        /// <summary>
        /// Applies the same filter type, and in SetFirFilterScale the same scale, to each logical
        /// channel in array order.
        /// </summary>
        public void SetFirFilterType(VFAgM8195AFirFilterTypeE filterType)
        {
            for (int i = 0; i < m_Channels.Length; i++)
            {
                m_Channels[i].SetFirFilterType(filterType);
            }
        }
        public void SetFirFilterScale(double scale)
        {
            for (int i = 0; i < m_Channels.Length; i++)
            {
                m_Channels[i].SetFirFilterScale(scale);
            }
        }
        /// <summary>
        /// Maps the divider to a subsystem token: 1 gives FRAT, 2 gives HRAT, 4 gives QRAT. Any
        /// other divider throws.
        /// </summary>
        internal string GetSampleRateDividerSubSystemName()
        {
            string subsystem = "";
            switch (m_Awg.SampleRateDivider)
            {
                case 1:
                    subsystem = "FRAT";
                    break;
                case 2:
                    subsystem = "HRAT";
                    break;
                case 4:
                    subsystem = "QRAT";
                    break;
                default:
                    throw new Exception("Subsystem does not exist for a sample memory divider of " + m_Awg.SampleRateDivider);
            }
            return subsystem;
        }

        public void CombineChannels(bool combine)
        {
            // Not supported for M8195A
        }

        /// <summary>
        /// Builds one command line in which ';' joins further commands, so the DAC mode and each
        /// active trace's memory mode go out in one write. For example, DUAL sends ":INST:DACM
        /// DUAL;:TRAC1:MMOD INT;:TRAC4:MMOD INT". DCDuplicate sends only the DAC mode, and FOUR
        /// (the default branch) sets all four traces.
        /// </summary>
        private void SetDacMode(VFAgM8195AChannelModeE dacMode)
        {
            string modeCommandPart = "";

            switch (dacMode)
            {
                case VFAgM8195AChannelModeE.SINGle:
                    modeCommandPart = ";:TRAC1:MMOD INT";
                    break;
                case VFAgM8195AChannelModeE.DUAL:
                    modeCommandPart = ";:TRAC1:MMOD INT;:TRAC4:MMOD INT";
                    break;
                case VFAgM8195AChannelModeE.MARKer:
                    modeCommandPart = ";:TRAC1:MMOD EXT";
                    break;
                case VFAgM8195AChannelModeE.DCDuplicate:
                    modeCommandPart = "";
                    break;
                default:
                    modeCommandPart = ";:TRAC1:MMOD INT;:TRAC2:MMOD INT;:TRAC3:MMOD INT;:TRAC4:MMOD INT";
                    break;
            }
            SendCommand(":INST:DACM " + dacMode + modeCommandPart);
        }

        public void EnableMarkers(int channel)
        {
            // Only outputs 3 and 4 are accepted. Any other number throws before anything is sent.
            if (channel != 3 && channel != 4)
                throw new ArgumentException("Only outputs 3 and 4 can be markers");
            SendCommand(":TRAC" + channel + ":MARK 1");
        }

        public void EnablePingPong(bool on)
        {
            // The two commands are always sent as a pair with opposite values: 0 and 1 when on, 1
            // and 0 when off.
            if (on)
            {
                SendCommand(":NON:SYST:WMEM:STOP 0");
                SendCommand(":NON:SYST:TRIG:ENAB 1");
            }
            else
            {
                SendCommand(":NON:SYST:WMEM:STOP 1");
                SendCommand(":NON:SYST:TRIG:ENAB 0");
            }
        }

        public void SetPingPongDynamicMode(bool enable)
        {
            if (enable)
            {
                SendCommand(":STAB:DYN 1");
            }
            else
            {
                SendCommand(":STAB:DYN 0");
            }
        }

        public void SelectPingPongDynamicModeSequenceTableIndex(int index)
        {
            SendCommand(":STAB:DYN:SEL " + index);
        }

        /// <summary>
        /// Sends the mode's divider as DIV1, DIV2 or DIV4; for example, FOUR sends
        /// ":INST:MEM:EXT:RDIV DIV4".
        /// </summary>
        private void SetExtendedMemoryDivider(VFAgM8195AChannelModeE mode)
        {
            int divider = GetSampleRateDivider(mode);
            if (divider == 1 || divider == 2 || divider == 4)
            {
                SendCommand(string.Format(":INST:MEM:EXT:RDIV DIV{0}", divider));
            }
            else
            {
                throw new ArgumentException("Not allowed to set memory divider to a value different then 1, 2 or 4");
            }
        }

        /// <summary>
        /// Offline it returns the cached divider. Online it takes the fourth character of the
        /// reply; for example, "DIV4" gives "4", which parses to 4.
        /// </summary>
        public int GetExtendedMemoryDivider()
        {
            if (!this.Connected)
                return m_Awg.SampleRateDivider;
            else
                return int.Parse(QueryString(":INST:MEM:EXT:RDIV?").Substring(3, 1));
        }

        //Enables ( external = true ) or disables ( external = false ) the output of the external data path of the DAC
        public void SetSampleMemorySource(bool external)
        {
            // In DCDuplicate only the first two channels are switched. Enabling walks the channels
            // upward, and disabling walks them in reverse order.
            int channels = m_Channels.Length;
            if (m_ChannelMode == VFAgM8195AChannelModeE.DCDuplicate && channels > 2)
                channels = 2;
            if (external)
            {
                for (int i = 0; i < channels; i++)
                {
                    m_Channels[i].SetSampleMemorySource(external);
                }
            }
            else
            {
                for (int i = channels - 1; i >= 0; i--)
                {
                    m_Channels[i].SetSampleMemorySource(external);
                }
            }
        }

        public void SetStartMode(ArmSourceE mode)
        {
            // INTernal maps to SELF; every other arm source maps to ARM.
            if (mode == ArmSourceE.INTernal)
            {
                SendCommand(":INIT:CONT:ENAB SELF");
            }
            else
            {
                SendCommand(":INIT:CONT:ENAB ARM");
            }
        }

        //This function does not do, Frequency coupling correspond to a lower jitter in the derived clock signal
        public void SetFrequencyCouplingState(bool enabled)
        {

        }

        public string GetOptions()
        {
            // Offline it returns an empty string, which makes GetInitialChannelMode leave the mode
            // unchanged.
            if (!this.Connected)
                return "";
            return QueryString("*OPT?");
        }

        public string GetLicenseInfo(string optionName)
        {
            return "";
        }

        public AwgParameter GetAwgParameter()
        {
            return m_Awg;
        }

        /// <summary>
        /// Uses the socket path only when a socket exists and reports connected, and falls back to
        /// the base VISA transfer otherwise. The byte[] overload below follows the same rule.
        /// </summary>
        public override void SendBlock(string command, short[] data)
        {
            if (m_Socket != null)
            {
                if (m_Socket.Connected)
                {
                    SendBlockViaSocket(command, data);
                    return;
                }
            }
            base.SendBlock(command, data);
        }

        /// <summary>
        /// Sends a definite-length binary block over the raw socket: command text with header, raw
        /// sample bytes, then a line terminator.
        /// </summary>
        internal void SendBlockViaSocket(string command, short[] data)
        {
            if (m_Socket == null)
            {
                SendBlock(command, data);
                return;
            }
            // Buffer.BlockCopy copies the shorts in the host's memory byte order, two bytes per
            // sample.
            byte[] dataBytes = new byte[data.Length * sizeof(short)];
            Buffer.BlockCopy(data, 0, dataBytes, 0, dataBytes.Length);
            List<byte> commandBytes = new List<byte>();
            string dataLength = dataBytes.Length.ToString();
            string dataLengthDigits = dataLength.Length.ToString();
            // Builds the IEEE 488.2 header from the digit count and the byte count. For example,
            // 1000 samples give 2000 bytes, 4 digits, and the suffix " #42000".
            command += " #" + dataLengthDigits + dataLength;
            ASCIIEncoding ascii = new ASCIIEncoding();
            commandBytes.AddRange(ascii.GetBytes(command));
            int bytesSend = 0;
            Stopwatch sw = Stopwatch.StartNew();
            try
            {
                bytesSend = m_Socket.Send(commandBytes.ToArray(), SocketFlags.None);
                bytesSend = m_Socket.Send(dataBytes, SocketFlags.None);
                // Ends the transfer with bytes 10 and 13 after the payload.
                m_Socket.Send(new byte[] { 10, 13 });
            }
            catch (VFInstrumentException ex)
            {
                throw new VFInstrumentException("Could not write data bytes!" + ex.Message, ex);
            }

            // Logs the elapsed send time, with the command cut to at most 50 characters.
            Log.Tracing("Duration of sending block " + command.Substring(0, Math.Min(command.Length, 50)) + " to the instrument is: " + sw.Elapsed.ToString());
            if (bytesSend < commandBytes.Count)
            {
                throw new VFInstrumentException("Too many data for command " + command);
            }
        }
        public override void SendBlock(string command, byte[] data)
        {
            if (m_Socket != null)
            {
                if (m_Socket.Connected)
                {
                    SendBlockViaSocket(command, data);
                    return;
                }
            }
            base.SendBlock(command, data);
        }

        /// <summary>
        /// Sends through the base VISA session even when a socket is open.
        /// </summary>
        public void SendBlockViaVisa(string command, byte[] data)
        {
            base.SendBlock(command, data);
        }

        /// <summary>
        /// Byte-array version of the socket transfer. It uses SocketFlags.Partial for the command
        /// and the payload and checks the command and data byte counts separately.
        /// </summary>
        internal void SendBlockViaSocket(string command, byte[] data)
        {
            if (m_Socket == null)
            {
                base.SendBlock(command, data);
                return;
            }
            List<byte> commandBytes = new List<byte>();
            string dataLength = data.Length.ToString();
            int dataLengthDigits = dataLength.Length;
            command = command + " #" + dataLengthDigits + dataLength;
            // The block header holds the digit count in a single character, so lengths needing
            // more than nine digits are refused. This check runs before anything is sent.
            if (dataLengthDigits > 9)
            {
                throw new VFInstrumentException("Data with length: " + dataLength + " (" + dataLengthDigits + " digits), cannot be sent with the command: " + command);
            }
            ASCIIEncoding ascii = new ASCIIEncoding();
            commandBytes.AddRange(ascii.GetBytes(command));
            int bytesSend = 0;
            try
            {
                bytesSend = m_Socket.Send(commandBytes.ToArray(), SocketFlags.Partial);
                if (bytesSend < commandBytes.Count)
                {
                    throw new VFInstrumentException("Could not send command: " + command);
                }
                bytesSend = m_Socket.Send(data, SocketFlags.Partial);
                m_Socket.Send(new byte[] { 10, 13 }, SocketFlags.None);
            }
            catch (VFInstrumentException ex)
            {
                throw new VFInstrumentException("Could not write data bytes!" + ex.Message, ex);
            }

            if (bytesSend < data.Length)
            {
                throw new VFInstrumentException("Too many data for command: " + command);
            }
        }

        /// <summary>
        /// The offset, amplitude and frequency limits below are read from channel 1 or from the
        /// raster setting, and are returned as instrument-wide values.
        /// </summary>
        public double GetMaxOffset()
        {
            return QueryDouble("Max Offset", ":VOLT1:OFFS? MAX");
        }

        public double GetMinOffset()
        {
            return QueryDouble("Min Offset", ":VOLT1:OFFS? MIN");
        }

        public double GetMaxAmplitude()
        {
            return QueryDouble("Max Amplitude", ":VOLT1:AMPL? MAX");
        }

        public double GetMinAmplitude()
        {
            return QueryDouble("Min Amplitude", ":VOLT1:AMPL? MIN");
        }

        public double GetMaxFrequency()
        {
            return QueryDouble("Max Frequency", ":FREQ:RAST? MAX");
        }

        public double GetMinFrequency()
        {
            return QueryDouble("Min Frequency", ":FREQ:RAST? MIN");
        }

        public void SetFrequency(double frequency)
        {
            SendCommand(":FREQ:RAST " + frequency.ToString(CultureInfo.InvariantCulture));
            // Stores the working rate as the raster frequency divided by the mode's divider; for
            // example, 64e9 in FOUR mode gives 16e9.
            m_Awg.SamplingRate = frequency / m_Awg.SampleRateDivider;
        }

        public double GetFrequency()
        {
            return QueryDouble("Frequency", ":FREQ:RAST?");
        }


        public void SetSSC(double frequency, double amplitude)
        {
            // Sends the range and frequency in one line joined by ';', range first.
            SendCommand(":NON:ROSC:SWEEP:RANG " + amplitude.ToString(CultureInfo.InvariantCulture) + ";:NON:ROSC:SWEEP:FREQ " + frequency.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The level, termination and output setters in this region pass the same value to each
        /// logical channel. The matching getters throw, because each channel can hold a different
        /// value.
        /// </summary>
        public void SetAmplitude(double amplitude)
        {
            for (int i = 0; i < m_Channels.Length; i++)
            {
                m_Channels[i].SetAmplitude(amplitude);
            }
        }
        public double GetTermination()
        {
            throw new NotSupportedException("Channel specific command, please use method of channel object instead!");
        }

        public double GetMaxTermination()
        {
            throw new NotSupportedException("Channel specific command, please use method of channel object instead!");
        }

        public double GetMinTermination()
        {
            throw new NotSupportedException("Channel specific command, please use method of channel object instead!");
        }

        public void SetTermination(double dcTermAmplitude)
        {
            for (int i = 0; i < m_Channels.Length; i++)
            {
                m_Channels[i].SetTermination(dcTermAmplitude);
            }
        }

        public void SetLevels(double amplitude, double offset, double termination)
        {
            for (int i = 0; i < m_Channels.Length; i++)
            {
                m_Channels[i].SetLevels(amplitude, offset, termination);
            }
        }

        public double GetAmplitude()
        {
            throw new NotSupportedException("Channel specific command, please use method of channel object instead!");
        }

        public void SetOffset(double offset)
        {
            for (int i = 0; i < m_Channels.Length; i++)
            {
                m_Channels[i].SetOffset(offset);
            }
        }

        public double GetOffset()
        {
            throw new NotSupportedException("Channel specific command, please use method of channel object instead!");
        }

        public void SetLevels(double amplitude, double offset)
        {
            // Sets the offset on all channels before the amplitude.
            SetOffset(offset);
            SetAmplitude(amplitude);
        }

        public void SetHighLevel(double voltage)
        {
            for (int i = 0; i < m_Channels.Length; i++)
            {
                m_Channels[i].SetHighLevel(voltage);
            }
        }

        public double GetHighLevel()
        {
            throw new NotSupportedException("Channel specific command, please use method of channel object instead!");
        }

        public void SetLowLevel(double voltage)
        {
            for (int i = 0; i < m_Channels.Length; i++)
            {
                m_Channels[i].SetLowLevel(voltage);
            }
        }

        public void SetOutput(bool on)
        {
            for (int i = 0; i < m_Channels.Length; i++)
            {
                m_Channels[i].SetOutput(on);
            }
        }

        public void SetOutputNormal(bool on)
        {
            throw new NotSupportedException();
        }

        public void SetOutputComplement(bool on)
        {
            throw new NotSupportedException();
        }

        public bool GetOutput()
        {
            throw new NotSupportedException("Channel specific command, please use method of channel object instead!");
        }

        #endregion

        #region Instrument specific functions


        /// <summary>
        /// Membership test on the id list. Delete removes the single matching entry and does
        /// nothing for an unknown id.
        /// </summary>
        internal bool SegmentIdIsDefined(int id)
        {
            if (m_DefinedSegments.Contains(id))
                return true;
            return false;
        }
        internal void AddSegmentIdDefinition(int id)
        {
            if (m_DefinedSegments.Contains(id))
            {
                throw new Exception("Id is already defined");
            }
            m_DefinedSegments.Add(id);
        }
        internal void DeleteSegmentDefinition(int id)
        {
            m_DefinedSegments.Remove(id);
        }
        internal void DeleteSegmentDefinitions()
        {
            m_DefinedSegments.Clear();
            // Setting Capacity to 0 after Clear also frees the list's internal array.
            m_DefinedSegments.Capacity = 0;
        }

        /// <summary>
        /// Parses the register listing one line per entry, skipping the first line. Each later line
        /// is split on ':' or '/'. A line with two or more parts maps its trimmed name to a hex
        /// address. A line without a separator is stored under its full text with address -1. A
        /// repeated name makes Dictionary.Add throw.
        /// </summary>
        private void SetupRegisterList()
        {
            string registerList = QueryString(":DIAG:REG:LIST?");
            string[] registerArray = registerList.Split(new char[] { '\n' });

            this.m_Registers = new Dictionary<string, int>(registerArray.Length);

            for (int i = 1; i < registerArray.Length; i += 1)
            {
                string[] registerParts = registerArray[i].Split(new char[] { ':', '/' });
                if (registerParts.Length >= 2)
                {
                    // Drops the first two characters of the address field and parses the rest as
                    // hex; for example, a field " 0x1A" trims to "0x1A", becomes "1A", and parses
                    // as 26.
                    int address = int.Parse(registerParts[0].Trim().Substring(2), System.Globalization.NumberStyles.HexNumber);
                    string name = registerParts[1].Trim();
                    m_Registers.Add(name, address);
                }
                else
                {
                    m_Registers.Add(registerArray[i], -1);
                }
            }
        }
        private void WriteRegister(int id, int value)
        {
            SendCommand(":DIAG:REG " + id + "," + value.ToString());
        }

        /// <summary>
        /// Offline it returns without sending. Online, an unknown name throws KeyNotFoundException
        /// from the dictionary lookup.
        /// </summary>
        private void WriteRegister(string registerName, int value)
        {
            if (!this.Connected)
                return;
            int id = m_Registers[registerName];
            WriteRegister(id, value);
        }

        /// <summary>
        /// Both read overloads return 0 when offline, so that value cannot tell an offline state
        /// from a register that reads zero.
        /// </summary>
        private int ReadRegister(int id)
        {
            if (this.Connected)
                return QueryInt("ReadRegister " + id, ":DIAG:REG? " + id);
            return 0;
        }

        private int ReadRegister(string registerName)
        {
            if (!this.Connected)
                return 0;
            int id = m_Registers[registerName];
            return ReadRegister(id);
        }

        /// <summary>
        /// Writes the same mask to one named register four times through the name lookup. Offline,
        /// WriteRegister returns early and nothing is sent.
        /// </summary>
        private void DisableInterrupts()
        {
            WriteRegister("MBd.MFPGA.IRQ_EN_CLR", 0b11000000);
            WriteRegister("MBd.MFPGA.IRQ_EN_CLR", 0b11000000);
            WriteRegister("MBd.MFPGA.IRQ_EN_CLR", 0b11000000);
            WriteRegister("MBd.MFPGA.IRQ_EN_CLR", 0b11000000);
        }

        public void SetExternalFrequency(double frequency)
        {
            throw new NotSupportedException();
        }

        public void SetTriggerParameters(double threshold, ArmSlopeE slope, bool terminated)
        {
        }

        public void SetTriggerSource(ArmSourceE source)
        {
            throw new NotSupportedException();
        }
        #endregion
        #region File Handling

        /// <summary>
        /// Lists a directory on the instrument. Offline, or on a reply with fewer than two fields,
        /// it returns an empty DirectoryParameter without Files set. Otherwise field 0 is the used
        /// space and field 1 the entry count, followed by three fields per entry.
        /// </summary>
        public DirectoryParameter GetDirectoryContent(string path)
        {

            DirectoryParameter dirP = new DirectoryParameter();

            if (!this.Connected)
                return dirP;

            // An empty path omits the argument; any other path is sent in quotes.
            string catCommand = string.IsNullOrEmpty(path) ? ":MMEM:CAT?" : ":MMEM:CAT? \"" + path + "\"";
            string[] catStr = QueryString(catCommand).Split(new char[] { ',' });
            if (catStr.Length < 2)
                return dirP;
            dirP.UsedSpace = long.Parse(catStr[0]);
            int fileCount = int.Parse(catStr[1]);
            // Each entry needs three fields after the first two. For example, 8 fields give
            // (8-2)/3 = 2, which is enough for 2 entries and too few for 3.
            if ((catStr.Length - 2) / 3 < fileCount)
            {
                throw new Exception("Invalid directory response. File List incomplete.");
            }
            FileParameter[] files = new FileParameter[fileCount];
            for (int i = 0; i < fileCount; i++)
            {
                // Entry i starts at 3i+2. The name is at that index, the size two fields later,
                // and the middle field is not read.
                int index = i * 3 + 2;
                FileParameter file = new FileParameter();
                file.Name = catStr[index];
                file.Size = long.Parse(catStr[index + 2]);
                // Bracketed names are directories and are stored without the brackets.
                if (file.Name.StartsWith("["))
                {
                    file.FileType = FileParameterE.DIR;
                    file.Name = file.Name.Trim(new char[] { '[', ']' });
                }
                else
                {
                    file.FileType = FileParameterE.FILE;
                }
                files[i] = file;
            }
            dirP.Files = files;
            return dirP;
        }

        public string GetDefaultDirectory()
        {
            // Offline it returns the literal text "Offline" instead of a path.
            if (!this.Connected)
                return "Offline";

            return QueryString(":MMEM:CDIR?");
        }


        public void CreateDirectory(string path)
        {
            SendCommand(":MMEM:MDIR \"" + path + "\"");
        }

        public void SetDefaultDirectory(string path)
        {
            SendCommand(":MMEM:CDIR \"" + path + "\"");
        }

        public void CopyFile(string source, string destination, bool enableOverride)
        {
            // With override set, an existing destination is deleted before the copy command;
            // MoveFile below does the same. Without it, the instrument decides what happens to an
            // existing file.
            if (enableOverride)
            {
                if (CheckFileExists(destination))
                    DeleteFile(destination);
            }
            SendCommand(":MMEM:COPY \"" + source + "\", \"" + destination + "\"");
        }

        public void MoveFile(string source, string destination, bool enableOverride)
        {
            if (enableOverride)
            {
                if (CheckFileExists(destination))
                    DeleteFile(destination);
            }
            SendCommand(":MMEM:MOVE \"" + source + "\", \"" + destination + "\"");
        }

        public void DeleteFile(string filename)
        {
            SendCommand(":MMEM:DEL \"" + filename + "\"");
        }
        /// <summary>
        /// Converts each character to one byte by a cast, so only the low 8 bits of each character
        /// survive; characters above 255 lose their upper bits.
        /// </summary>
        public void CreateFile(string filename, string content)
        {
            char[] contentChars = content.ToCharArray();
            byte[] binaryData = new byte[contentChars.Length];
            for (int i = 0; i < contentChars.Length; i++)
                binaryData[i] = (byte)contentChars[i];
            SendBlock(":MMEM:DATA \"" + filename + "\", ", binaryData);
        }

        /// <summary>
        /// Sizes the buffer from stream.Length, which requires a stream that supports Length. It
        /// reads from the current position with a single Read call.
        /// </summary>
        public void CreateFile(string filename, Stream stream)
        {
            byte[] binaryData = new byte[stream.Length];
            stream.Read(binaryData, 0, binaryData.Length);
            SendBlock(":MMEM:DATA \"" + filename + "\", ", binaryData);
        }
        public void GetFileContent(string filename, out string content)
        {
            throw new NotSupportedException();
        }
        public void GetFileContent(string filename, Stream stream)
        {
            throw new NotSupportedException();
        }

        public void DeleteDirectory(string path)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Lists the directory part of the name and compares entry names to the file part without
        /// regard to case. A bare name gives an empty directory, so the default directory is
        /// listed. Directory names match too, since their brackets are removed.
        /// </summary>
        public bool CheckFileExists(string filename)
        {
            string path = Path.GetDirectoryName(filename);
            DirectoryParameter paramr = GetDirectoryContent(path);
            if (paramr.Files == null)
                return false;
            string name = Path.GetFileName(filename);
            for (int i = 0; i < paramr.Files.Length; i++)
            {
                if (paramr.Files[i].Name.ToLower() == name.ToLower())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads a file from the local file system. A missing file only clears the flag and logs a
        /// warning, leaving the earlier dictionaries untouched. Otherwise all dictionaries are
        /// cleared before parsing.
        /// </summary>
        public void SetInSystemCalibrationFromSource(string filename)
        {
            if (!File.Exists(filename))
            {
                InSystemCalibrationApplied = false;
                Log.Warning("Could not load M8195A In-System Calibration data from \"" + filename +
                    "\". All Calibrations are invalidated!");
                return;
            }
            foreach (Dictionary<double, Complex> channelDict in m_ChannelParameters)
            {
                channelDict.Clear();
            }
            string[] lines = File.ReadAllLines(filename);
            foreach (string line in lines)
            {
                // Strips quotes at the line ends and parses comma-separated invariant-culture
                // numbers: a frequency first, then a magnitude and phase pair per channel. Integer
                // division drops an unpaired trailing value, and pairs beyond the channel count
                // are ignored. An empty or malformed line makes double.Parse throw
                // FormatException.
                double[] doubles = line.Trim(new char[] { '\"' }).Split(new char[] { ',' }).Select(entry => double.Parse(entry, CultureInfo.InvariantCulture)).ToArray();
                double frequency = doubles[0];
                for (int i = 0; i < (doubles.Length - 1) / 2; i++)
                {
                    if (i >= m_ChannelParameters.Length)
                        break;
                    // Converts dB to linear magnitude and degrees to radians; for example, -6.0206
                    // dB and 90° give magnitude 0.5 and phase π/2, so the gain is 0.5i.
                    double amplitude = Math.Pow(10, doubles[i * 2 + 1] / 20.0);
                    double phaseRad = doubles[i * 2 + 2] * Math.PI / 180.0;
                    Complex gainSFP = Complex.FromPolarCoordinates(amplitude, phaseRad);
                    // Stores the reciprocal of the measured gain, so 0.5i becomes -2i. A frequency
                    // appearing twice in the file makes Add throw.
                    m_ChannelParameters[i].Add(frequency, Complex.Reciprocal(gainSFP));
                }
            }
            InSystemCalibrationApplied = true;
        }

        /// <summary>
        /// Uses a zero-based channel index. An index at or above NumberOfChannels returns a new
        /// empty dictionary. When VFUtilities.IsNullOrEmpty reports no loaded data for the channel,
        /// the channel object supplies its own parameters. Otherwise the stored dictionary itself
        /// is returned, so a caller's edits change it.
        /// </summary>
        public Dictionary<double, Complex> GetInSystemCalibration(int channel)
        {
            Dictionary<double, Complex> channelParam = new Dictionary<double, Complex>();

            if (channel < NumberOfChannels)
            {
                if (VFUtilities.IsNullOrEmpty(m_ChannelParameters) || VFUtilities.IsNullOrEmpty(m_ChannelParameters[channel]))
                    channelParam = m_Channels[channel].GetChannelParameters();
                else
                    channelParam = m_ChannelParameters[channel];
            }
            return channelParam;
        }
        #endregion
    }
}
