/*
 * Controls a one- or two-channel pulse and arbitrary waveform generator over VISA by sending text
 * commands and queries through the base class. Channel objects are first built with a default
 * count of two, then rebuilt after connecting, once an option query decides the real count.
 * Instrument-wide setters apply the same value to every channel in turn, while getters report the
 * first channel's value as representative. The front-panel display shows a remote-control notice
 * on connect and is cleared on disconnect. Waveform limits come from fixed values rather than
 * instrument queries.
 */
using System;


namespace TelbeRen.DormeDor.Instruments
{
    public class VFAg81150A : VFVisaInstrument, IVFArb
    {
        /// <summary>
        /// Replaced with a new array on every connect, so an array fetched earlier through Channels
        /// keeps the old channel objects.
        /// </summary>
        private VFAg81150AChannel[] m_Channels;

        public const string VOLATILE = "VOLATILE";

        public VFAg81150A()
        {
            Name = "Pulse Function Arbitrary Noise Generator";
            m_company.Value = "Keysight Technologies";
            m_model.Value = "81150A/81160A";
            m_DoNotConnect.Value = true;

            // Not yet connected here, so GetNumberOfChannels returns its default of 2 and the
            // instrument is not queried.
            m_Channels = new VFAg81150AChannel[GetNumberOfChannels()];

            for (int i = 0; i < m_Channels.Length; i++)
            {
                // The array is indexed from 0 but each channel is given its 1-based instrument
                // number, e.g. m_Channels[0] is channel 1.
                m_Channels[i] = new VFAg81150AChannel(this, i + 1);
            }
        }

        public VFAg81150AChannel[] Channels => m_Channels;

        public int NumberOfChannels
        {
            get
            {
                // Returns 0 rather than throwing when no array has been assigned.
                if (m_Channels != null)
                    return m_Channels.Length;
                else
                    return 0;
            }
        }

        protected override void ConnectSpecific(string address, TimeSpan timeOut, bool queryIdentity, bool performReset)
        {
            // The base connection must be made first: GetNumberOfChannels only queries *OPT? once
            // Connected is true, and the display command below needs a live session.
            base.ConnectSpecific(address, timeOut, queryIdentity, performReset);

            // Rebuilt because the count may now differ from the disconnected default of 2 used by
            // the constructor.
            m_Channels = new VFAg81150AChannel[GetNumberOfChannels()];

            for (int i = 0; i < m_Channels.Length; i++)
            {
                m_Channels[i] = new VFAg81150AChannel(this, i + 1);
            }

            SetDisplayText(Model + " is currently controlled via remote.\n\nDo not change any settings!");

            DoNotConnect = false;

            // Company is checked after the base connect; if it contains neither "Agilent" nor
            // "Keysight", Name keeps its earlier value.
            if (Company.Contains("Agilent"))
            {
                Name = "Agilent Waveform Generator";
            }
            else
            {
                if (Company.Contains("Keysight"))
                {
                    Name = "Keysight " + Model;
                }
            }
        }

        public override void Disconnect()
        {
            try
            {
                // Any failure while clearing the display is swallowed so that base.Disconnect
                // still runs.
                ClearDisplay();
            }
            catch
            {
            }

            base.Disconnect();
        }

        public void SetDisplayState(bool state)
        {
            if (state)
            {
                SendCommand("DISPlay ON");
            }
            else
            {
                SendCommand("DISPlay OFF");
            }
        }

        public void SetDisplayText(string text)
        {
            // A null text is sent as an empty string, and embedded quotes are doubled so the text
            // stays one quoted argument: 5"x is sent as :DISP:TEXT "5""x".
            SendCommand(":DISP:TEXT \"" + (text ?? "").Replace("\"", "\"\"") + "\"");
        }

        public void ClearDisplay()
        {
            SendCommand(":DISP:TEXT:CLE");
        }

        /// <summary>
        /// Takes a 0-based index, unlike the 1-based numbers given to the channel objects; any
        /// index outside the array gives null rather than an exception.
        /// </summary>
        public IVFArbChannel GetChannel(int no)
        {
            if (no >= 0 && no < m_Channels.Length)
            {
                return m_Channels[no];
            }
            return null;
        }

        public void SetState(bool on)
        {
            // Each channel's normal output and its complement are switched together.
            for (int i = 0; i < m_Channels.Length; i++)
            {
                m_Channels[i].SetOutput(on);
                m_Channels[i].SetOutputComplement(on);
            }
        }

        public int GetNumberOfChannels()
        {
            // Without a connection the count cannot be queried, so 2 is assumed.
            if (!Connected)
            {
                return 2;
            }

            // Any '1' character anywhere in the *OPT? reply selects a single channel; otherwise
            // the count is 2.
            if (QueryString("*OPT?").Contains("1"))
            {
                return 1;
            }

            return 2;
        }

        public void SetClockSource(ClockSourceE source)
        {
            // Silently does nothing when disconnected.
            if (!Connected)
            {
                return;
            }

            // Auto has its own command; every other value is sent as the enum member's name
            // through ToString.
            if (source == ClockSourceE.Auto)
            {
                SendCommand(":ROSC:SOUR:AUTO");
            }
            else
            {
                SendCommand(":ROSC:SOUR " + source.ToString());
            }
        }

        public void CombineChannels(bool combine)
        {
            if (combine)
            {
                SendCommand("CHAN:MATH PLUS");
            }
            else
            {
                SendCommand("CHAN:MATH OFF");
            }
        }

        public void SetFrequencyCouplingState(bool enabled)
        {
            if (enabled)
            {
                SendCommand("TRAC:FREQ ON");
            }
            else
            {
                SendCommand("TRAC:FREQ OFF");
            }
        }

        public string GetOptions()
        {
            // Returns an empty string when disconnected instead of querying.
            if (!Connected)
            {
                return "";
            }

            return QueryString("*OPT?");
        }

        public string GetLicenseInfo(string optionName)
        {
            if (!Connected)
            {
                return "";
            }

            // Quotes the option name the same way as SetDisplayText, with null sent as an empty
            // string.
            return QueryString(":SYST:LICENSE:INFO? \"" + (optionName ?? "").Replace("\"", "\"\"") + "\"");
        }

        /// <summary>
        /// Builds the limits from fixed values without querying the instrument, so the result is
        /// the same whether connected or not.
        /// </summary>
        public AwgParameter GetAwgParameter()
        {
            AwgParameter result = new AwgParameter();

            // The DAC range is symmetric, from -8191 to 8191.
            result.MaxDacValue = 8191;
            result.MinDacValue = -8191;
            result.DacVoltageRatio = 0.001;

            // Minimum and maximum sampling rate are equal, which matches FixedSampleRate being
            // true; SamplingRate is set to that single 2e9 value.
            result.MinSamplingRate = 2e9;
            result.MaxSamplingRate = 2e9;
            result.SamplingRate = result.MaxSamplingRate;

            result.MaxMemorySize = 514288;
            result.MinMemorySize = 1;

            result.FixedSampleRate = true;
            result.MinGranularity = 1;

            result.MinOutputAmplitude = 0.05;
            result.MaxOutputAmplitude = 5;
            result.SampleRateDivider = 1;

            result.TransitionTime = 1.7e-9;

            return result;
        }
        
        public void Start()
        {
        }

        public void Stop()
        {
            // Stops by switching each channel to manual trigger mode.
            for (int i = 0; i < m_Channels.Length; i++)
            {
                m_Channels[i].SelectTriggerMode(VFAg81150ATriggerModeE.Manual);
            }
        }

        public void SetFrequency(double frequency)
        {
            // Every setter of this kind sends the same value to each channel in array order; a
            // failure on one channel leaves the channels after it unchanged.
            for (int i = 0; i < m_Channels.Length; i++)
            {
                m_Channels[i].SetFrequency(frequency);
            }
        }

        public double GetFrequency()
        {
            // Getters read channel 0 only; since the count is always 1 or 2 here, that element
            // exists once the constructor has run.
            return m_Channels[0].GetFrequency();
        }

        public double GetMaxFrequency()
        {
            return m_Channels[0].GetMaxFrequency();
        }

        public double GetMinFrequency()
        {
            return m_Channels[0].GetMinFrequency();
        }

        public void SetAmplitude(double amplitude)
        {
            for (int i = 0; i < m_Channels.Length; i++)
            {
                m_Channels[i].SetAmplitude(amplitude);
            }
        }

        public double GetMaxAmplitude()
        {
            return m_Channels[0].GetMaxAmplitude();
        }

        public double GetMinAmplitude()
        {
            return m_Channels[0].GetMinAmplitude();
        }

        public double GetAmplitude()
        {
            return m_Channels[0].GetAmplitude();
        }

        public void SetOffset(double offset)
        {
            for (int i=0; i < m_Channels.Length; i++)
            {
                m_Channels[i].SetOffset(offset);
            }
        }

        public double GetOffset()
        {
            throw new NotImplementedException();
        }

        public bool GetOutputProtectionState()
        {
            throw new NotImplementedException("GetOutputProtectionActivated is not implemented");
        }

        public double GetTermination()
        {
            return m_Channels[0].GetTermination();
        }

        public double GetMaxTermination()
        {
            return m_Channels[0].GetMaxTermination();

        }

        public double GetMinTermination()
        {
            return m_Channels[0].GetMinTermination();
        }

        public void SetTermination(double dcTermAmplitude)
        {
            for (int i = 0; i < m_Channels.Length; i++)
            {
                m_Channels[i].SetTermination(dcTermAmplitude);
            }
        }

        /// <summary>
        /// Sets amplitude, offset and termination together on each channel through the channel's
        /// own SetLevels.
        /// </summary>
        public void SetLevels(double amplitude, double offset, double termination)
        {
            for (int i = 0; i < m_Channels.Length; i++)
            {
                m_Channels[i].SetLevels(amplitude, offset, termination);
            }
        }

        public double GetMaxOffset()
        {
            return m_Channels[0].GetMaxOffset();
        }

        public double GetMinOffset()
        {
            return m_Channels[0].GetMinOffset();
        }

        /// <summary>
        /// Same fan-out as the three-argument overload, without a termination value.
        /// </summary>
        public void SetLevels(double amplitude, double offset)
        {
            for (int i = 0; i < m_Channels.Length;i++)
            {
                m_Channels[i].SetLevels(amplitude, offset);
            }
        }

        /// <summary>
        /// Unlike SetState, this leaves the complement outputs untouched.
        /// </summary>
        public void SetOutput(bool enable)
        {
            for (int i = 0; i < m_Channels.Length; i++)
            {
                m_Channels[i].SetOutput(enable);
            }
        }

        public void SetOutputNormal(bool enable)
        {
            for (int i = 0; i < m_Channels.Length; i++)
            {
                m_Channels[i].SetOutputNormal(enable);
            }
        }

        public void SetOutputComplement(bool enable)
        {
            for (int i = 0; i < m_Channels.Length; i++)
            {
                m_Channels[i].SetOutputComplement(enable);
            }
        }

        public bool GetOutput()
        {
            return m_Channels[0].GetOutput();
        }

        public void SetExternalFrequency(double frequency)
        {
            throw new NotImplementedException();
        }

        public void SetTriggerParameters(double threshold, ArmSlopeE slope, bool terminated)
        {
            throw new NotImplementedException();
        }

        public void SetTriggerSource(ArmSourceE source)
        {
            throw new NotImplementedException();
        }
    }
}
