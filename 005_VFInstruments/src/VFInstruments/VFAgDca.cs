/*
 * Describes a plug-in driver for an instrument controlled over VISA with SCPI-style text commands,
 * plus a per-channel record of module limits and measurement specifications. VFAgDcaChannel is
 * filled by Init from the module product number and then reports amplitude, offset, frequency and
 * level-spec values, some of them chosen by the current bandwidth setting or scaled by the current
 * attenuation. VFAgDca turns each method call into one or more command or query strings sent
 * through the inherited SendCommand/Query helpers, formatting numbers with the invariant culture.
 * VFInstanceCreator is the factory that builds the driver and calls OnCreate before returning it.
 */
using System;
using System.Globalization;
using System.IO;
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.VisaInstrument;

namespace TelbeRen.DormeDor.Instruments
{

    /// <summary>
    /// Holds the limits and specifications of one module channel; ModuleProductNumber must be set
    /// before Init, which fills every limit, and CurrentChannelAttenuation must be set before
    /// MinAmplitude or MaxAmplitude is read.
    /// </summary>
    public class VFAgDcaChannel : VFObject
    {
        public enum Type { Electrical, Optical, UnknownChannel }
        public enum ChannelOrderInModule { First, Second, Common }
        public enum ChannelBandwidthType { High, Low }

        public VFAgDcaChannel()
        {

        }

        private string m_moduleProductNumber;
        public string ModuleProductNumber
        {
            set => m_moduleProductNumber = value;
            get => m_moduleProductNumber;
        }

        private Type m_channelType;

        public Type ChannelType
        {
            set => m_channelType = value;
            get { return m_channelType; }
        }

        /// <summary>
        /// Starts true, and Init sets it to true again, so a false assigned before Init does not
        /// survive Init.
        /// </summary>
        private bool m_canSetBandwidthThreshold = true;
        public bool CanSetBandwidthThreshold
        {
            set => m_canSetBandwidthThreshold = value;
            get => m_canSetBandwidthThreshold;
        }

        /// <summary>
        /// Holds -99 until Init assigns a threshold for a recognised module or a caller sets one.
        /// </summary>
        private double m_bandwidthThreshold = -99;
        public double BandwidthThreshold
        {
            set => m_bandwidthThreshold = value;
            get { return (m_bandwidthThreshold); }
        }

        private ChannelBandwidthType m_currentChannelBandwidth;
        public ChannelBandwidthType CurrentChannelBandwidth
        {
            set => m_currentChannelBandwidth = value;
            get { return m_currentChannelBandwidth; }
        }

        /// <summary>
        /// Read as a value in dB by MinAmplitude and MaxAmplitude; it is not set by Init, so the
        /// caller assigns it.
        /// </summary>
        private VFValue m_currentChannelAttenuation;
        public VFValue CurrentChannelAttenuation
        {
            set => m_currentChannelAttenuation = value;
            get { return m_currentChannelAttenuation; }
        }

        private VFValue m_minAmplitude;
        private VFValue m_maxAmplitude;

        public VFValue MinAmplitude
        {
            get
            {
                // Scales the stored limit by the voltage ratio 10^(dB/20); for 6 dB the factor is
                // about 1.995, so 0.008 V becomes about 0.01596 V.
                double adjustedMinAmplitude = m_minAmplitude.Value * Math.Pow(10, CurrentChannelAttenuation.Value / 20.0);
                // Raising the minimum by 0.1 % moves it just inside the allowed range: 0.01596 V
                // becomes about 0.01598 V.
                adjustedMinAmplitude *= 1.001;
                return (new VFValue("min. amplitude", adjustedMinAmplitude, m_minAmplitude.Unit));
            }
        }
        public VFValue MaxAmplitude
        {
            get
            {
                // Uses the same dB scaling as MinAmplitude; at 6 dB, 0.8 V becomes about 1.596 V.
                double adjustedMaxAmplitude = m_maxAmplitude.Value * Math.Pow(10, CurrentChannelAttenuation.Value / 20.0);
                // Dividing by 1.001 lowers the maximum by about 0.1 %, so 1.596 V becomes about
                // 1.5945 V and the usable range shrinks from both ends.
                adjustedMaxAmplitude /= 1.001;
                return (new VFValue("max. amplitude", adjustedMaxAmplitude, m_maxAmplitude.Unit));
            }
        }

        private VFValue m_minOffset;
        private VFValue m_maxOffset;
        private VFValue m_verticalRangeAfterReset;
        /// <summary>
        /// Offset limits are not scaled by attenuation, unlike the amplitude limits; Init sets them
        /// to -0.5 V and 0.5 V.
        /// </summary>
        public VFValue MinOffset => m_minOffset;
        public VFValue MaxOffset => m_maxOffset;

        private VFValue m_maxFrequency;
        public virtual VFValue MaxFrequency => m_maxFrequency;

        private VFValue m_verticalRange;
        public virtual VFValue VerticalRange
        {
            set => m_verticalRange = value;
            get => m_verticalRange;
        }

        private VFValue m_offset;
        public virtual VFValue Offset
        {
            set => m_offset = value;
            get => m_offset;
        }

        /// <summary>
        /// Fixed by Init at 0.08 V; VerticalRange starts from this value and can then be
        /// overwritten.
        /// </summary>
        public virtual VFValue VerticalRangeAfterReset => m_verticalRangeAfterReset;

        /// <summary>
        /// Holds -99 until a caller assigns it; nothing in this class reads it.
        /// </summary>
        private double m_deltaTemperatureToCalibration = -99;
        public virtual double DeltaTemperatureToCalibration
        {
            set => m_deltaTemperatureToCalibration = value;
            get => m_deltaTemperatureToCalibration;
        }


        /// <summary>
        /// Index 0 holds the Low-bandwidth value and index 1 the High-bandwidth value; both stay
        /// null until Init recognises the module.
        /// </summary>
        private VFValue[] m_levelSpecAbsolute = new VFValue[2];
        public virtual VFValue LevelSpecAbsolute
        {
            get
            {
                // Any bandwidth other than Low, that is High, falls through to index 1.
                if (CurrentChannelBandwidth == ChannelBandwidthType.Low)
                {
                    return m_levelSpecAbsolute[0];
                }

                return m_levelSpecAbsolute[1];
            }
        }

        /// <summary>
        /// Uses the same Low = 0, High = 1 indexing as m_levelSpecAbsolute, and its getter selects
        /// the entry the same way.
        /// </summary>
        VFValue[] m_levelSpecRelativeToVerticalScale = new VFValue[2];
        public virtual VFValue LevelSpecRelativeToVerticalScale
        {
            get
            {
                if (CurrentChannelBandwidth == ChannelBandwidthType.Low)
                {
                    return m_levelSpecRelativeToVerticalScale[0];
                }

                return m_levelSpecRelativeToVerticalScale[1];
            }
        }

        /// <summary>
        /// Filled per module by Init, with Low at index 0 and High at index 1; the getter below
        /// picks one by CurrentChannelBandwidth.
        /// </summary>
        VFValue[] m_levelSpecRelativeToOffset = new VFValue[2];
        public virtual VFValue LevelSpecRelativeToOffset
        {
            get
            {
                if (CurrentChannelBandwidth == ChannelBandwidthType.Low)
                {
                    return m_levelSpecRelativeToOffset[0];
                }

                return m_levelSpecRelativeToOffset[1];
            }
        }

        /// <summary>
        /// Filled per module by Init; several modules set both entries to 0 %.
        /// </summary>
        VFValue[] m_levelSpecRelativeToTemperature = new VFValue[2];
        public virtual VFValue LevelSpecRelativeToTemperature
        {
            get
            {
                if (CurrentChannelBandwidth == ChannelBandwidthType.Low)
                {
                    return m_levelSpecRelativeToTemperature[0];
                }

                return m_levelSpecRelativeToTemperature[1];
            }
        }

        /// <summary>
        /// Reads "Unknown" until a caller assigns a serial number.
        /// </summary>
        VFString m_serialNumber = new VFString("Serial Number", "Unknown");
        public virtual string SerialNumber
        {
            get => m_serialNumber.Value;
            set => m_serialNumber.Value = value;
        }

        /// <summary>
        /// Sets the shared electrical defaults first, then the module-specific threshold, maximum
        /// frequency and level specs, matched by exact case-sensitive comparison of
        /// ModuleProductNumber; channelOrderInModule is used only in the error message.
        /// </summary>
        public void Init(ChannelOrderInModule channelOrderInModule)
        {
            ChannelType = Type.Electrical;
            CanSetBandwidthThreshold = true;

            m_minAmplitude = new VFValue("Min Amplitude", 0.008, UnitType.V);
            m_maxAmplitude = new VFValue("Max Amplitude", 0.8, UnitType.V);
            m_minOffset = new VFValue("Min Offset", -0.5, UnitType.V);
            m_maxOffset = new VFValue("Max Offset", 0.5, UnitType.V);
            m_verticalRangeAfterReset = new VFValue("Vertical Range After Reset", 0.08, UnitType.V);
            // VerticalRange starts from the after-reset range, so a freshly initialised channel
            // reports 0.08 V.
            m_verticalRange = new VFValue(m_verticalRangeAfterReset);
            m_offset = new VFValue("Offset", 0, UnitType.V);

            // Each branch fills both bandwidth slots of all four level-spec arrays, so the
            // bandwidth-dependent getters return non-null values after a successful Init.
            if (ModuleProductNumber == "83484A")
            {
                BandwidthThreshold = 2.65E10;
                m_maxFrequency = new VFValue("Max Frequency", 5e10, UnitType.Hz);
                m_levelSpecAbsolute[0] = new VFValue("level spec absolute for low bandwidth range", 2e-3, UnitType.V);
                m_levelSpecRelativeToVerticalScale[0] = new VFValue("level spec relative to vertical range for low bandwidth range", 0.4, UnitType.Percent);
                m_levelSpecRelativeToOffset[0] = new VFValue("level spec relative to offset for low bandwidth range", 1.2, UnitType.Percent);
                m_levelSpecRelativeToTemperature[0] = new VFValue("level spec relative to temperature for low bandwidth range", 2, UnitType.Percent);

                m_levelSpecAbsolute[1] = new VFValue("level spec absolute for high bandwidth range", 2e-3, UnitType.V);
                m_levelSpecRelativeToVerticalScale[1] = new VFValue("level spec relative to vertical range for high bandwidth range", 0.4, UnitType.Percent);
                m_levelSpecRelativeToOffset[1] = new VFValue("level spec relative to offset for high bandwidth range", 2, UnitType.Percent);
                m_levelSpecRelativeToTemperature[1] = new VFValue("level spec relative to temperature for high bandwidth range", 2, UnitType.Percent);
            }
            else if (ModuleProductNumber == "86117A")
            {
                BandwidthThreshold = 3E10;
                m_maxFrequency = new VFValue("Max Frequency", 7e10, UnitType.Hz);
                m_levelSpecAbsolute[0] = new VFValue("level spec absolute for low bandwidth range", 2e-3, UnitType.V);
                m_levelSpecRelativeToVerticalScale[0] = new VFValue("level spec relative to vertical range for low bandwidth range", 0.4, UnitType.Percent);
                m_levelSpecRelativeToOffset[0] = new VFValue("level spec relative to offset for low bandwidth range", 1.2, UnitType.Percent);
                m_levelSpecRelativeToTemperature[0] = new VFValue("level spec relative to temperature for low bandwidth range", 0, UnitType.Percent);

                m_levelSpecAbsolute[1] = new VFValue("level spec absolute for high bandwidth range", 2e-3, UnitType.V);
                m_levelSpecRelativeToVerticalScale[1] = new VFValue("level spec relative to vertical range for high bandwidth range", 0.4, UnitType.Percent);
                m_levelSpecRelativeToOffset[1] = new VFValue("level spec relative to offset for high bandwidth range", 2, UnitType.Percent);
                m_levelSpecRelativeToTemperature[1] = new VFValue("level spec relative to temperature for high bandwidth range", 0, UnitType.Percent);
            }
            else if (ModuleProductNumber == "86118A")
            {
                BandwidthThreshold = 5E10;
                m_maxFrequency = new VFValue("Max Frequency", 5e10, UnitType.Hz);
                m_levelSpecAbsolute[0] = new VFValue("level spec absolute for low bandwidth range", 1.5e-3, UnitType.V);
                m_levelSpecRelativeToVerticalScale[0] = new VFValue("level spec relative to vertical range for low bandwidth range", 0.4, UnitType.Percent);
                m_levelSpecRelativeToOffset[0] = new VFValue("level spec relative to offset for low bandwidth range", 1, UnitType.Percent);
                m_levelSpecRelativeToTemperature[0] = new VFValue("level spec relative to temperature for low bandwidth range", 0, UnitType.Percent);

                m_levelSpecAbsolute[1] = new VFValue("level spec absolute for high bandwidth range", 1.5e-3, UnitType.V);
                m_levelSpecRelativeToVerticalScale[1] = new VFValue("level spec relative to vertical range for high bandwidth range", 0.4, UnitType.Percent);
                m_levelSpecRelativeToOffset[1] = new VFValue("level spec relative to offset for high bandwidth range", 3, UnitType.Percent);
                m_levelSpecRelativeToTemperature[1] = new VFValue("level spec relative to temperature for high bandwidth range", 0, UnitType.Percent);
            }
            else if (ModuleProductNumber == "54753A")
            {
                BandwidthThreshold = 1.8E10;
                m_maxFrequency = new VFValue("Max Frequency", 1.8e10, UnitType.Hz);
                m_levelSpecAbsolute[0] = new VFValue("level spec absolute for low bandwidth range", 1.5e-3, UnitType.V);
                m_levelSpecRelativeToVerticalScale[0] = new VFValue("level spec relative to vertical range for low bandwidth range", 0.4, UnitType.Percent);
                m_levelSpecRelativeToOffset[0] = new VFValue("level spec relative to offset for low bandwidth range", 1, UnitType.Percent);
                m_levelSpecRelativeToTemperature[0] = new VFValue("level spec relative to temperature for low bandwidth range", 0, UnitType.Percent);

                m_levelSpecAbsolute[1] = new VFValue("level spec absolute for high bandwidth range", 1.5e-3, UnitType.V);
                m_levelSpecRelativeToVerticalScale[1] = new VFValue("level spec relative to vertical range for high bandwidth range", 0.4, UnitType.Percent);
                m_levelSpecRelativeToOffset[1] = new VFValue("level spec relative to offset for high bandwidth range", 3, UnitType.Percent);
                m_levelSpecRelativeToTemperature[1] = new VFValue("level spec relative to temperature for high bandwidth range", 0, UnitType.Percent);
            }
            else if (ModuleProductNumber == "54751A")
            {
                BandwidthThreshold = 2E10;
                m_maxFrequency = new VFValue("Max Frequency", 1.8e10, UnitType.Hz);
                m_levelSpecAbsolute[0] = new VFValue("level spec absolute for low bandwidth range", 1.5e-3, UnitType.V);
                m_levelSpecRelativeToVerticalScale[0] = new VFValue("level spec relative to vertical range for low bandwidth range", 0.4, UnitType.Percent);
                m_levelSpecRelativeToOffset[0] = new VFValue("level spec relative to offset for low bandwidth range", 1, UnitType.Percent);
                m_levelSpecRelativeToTemperature[0] = new VFValue("level spec relative to temperature for low bandwidth range", 0, UnitType.Percent);

                m_levelSpecAbsolute[1] = new VFValue("level spec absolute for high bandwidth range", 1.5e-3, UnitType.V);
                m_levelSpecRelativeToVerticalScale[1] = new VFValue("level spec relative to vertical range for high bandwidth range", 0.4, UnitType.Percent);
                m_levelSpecRelativeToOffset[1] = new VFValue("level spec relative to offset for high bandwidth range", 3, UnitType.Percent);
                m_levelSpecRelativeToTemperature[1] = new VFValue("level spec relative to temperature for high bandwidth range", 0, UnitType.Percent);
            }
            else
            {
                // An unrecognised or null product number throws here, after the common amplitude,
                // offset and range fields have already been assigned, so the channel is left
                // partly initialised.
                throw new ApplicationException(string.Format("Failed to initialize '{0}' channel of module '{1}', channel specific parameter of module not yet implemented",channelOrderInModule.ToString(),ModuleProductNumber));
            }
        }
    }

    /// <summary>
    /// Driver whose methods each build a command string from enum names and numbers and send it
    /// through the base class; enum members are sent through ToString, so their names are the
    /// literal command tokens.
    /// </summary>
    public class VFAgDca : VFVisaInstrument
    {
        /// <summary>
        /// The constructor allocates five slots but leaves them null; callers create and Init the
        /// channel objects.
        /// </summary>
        VFAgDcaChannel[] m_channels;
        public VFAgDcaChannel[] Channels
        {
            set => m_channels = value;
            get => m_channels;
        }


        public VFAgDca() : base()
        {
            m_channels = new VFAgDcaChannel[5];
            Name = "DCAJ";
            m_company.Value = "Agilent Technologies";
            m_model.Value = "86100";
            m_DoNotConnect.Value = true;
            // The text of the error query and the reply that means no error are handed to the base
            // class; the calibration methods below use the WithoutErrorQuery variants instead.
            ErrorQueryString = ":SYSTem:ERRor? STR";
            DefaultNoErrorString = "0,No error";
        }

        #region dca basic commands / frame

        /// <summary>
        /// The component enum name becomes the query argument, for example ":MODel? LMODule".
        /// </summary>
        public string GetModel(DcaComponentE componet)
        {
            return (QueryString(":MODel? " + componet.ToString()));
        }
        public void SetDcaMode(DcaModeE mode)
        {
            SendCommand(":SYSTem:MODE " + mode.ToString());
        }
        /// <summary>
        /// Invariant-culture formatting keeps a decimal point on any locale, so 1.5e-9 is sent as
        /// "1.5E-09" and not with a comma.
        /// </summary>
        public void SetTimeBaseRange(double fullScaleRange)
        {
            SendCommand(":TIMebase:RANGe " + fullScaleRange.ToString(CultureInfo.InvariantCulture));
        }
        public void SetTimeBasePosition(double position)
        {
            SendCommand(":TIMebase:POSition " + position.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Averaging is switched on before the count is sent, so a caller never needs a separate
        /// enable call.
        /// </summary>
        public void SetNoAverages(int count)
        {
            SendCommand("ACQuire:AVERage ON");
            SendCommand(":ACQuire:COUNt " + count.ToString());
        }
        public int GetNoAverages()
        {
            return (QueryInt("Number of Averages", ":ACQuire:COUNt?"));
        }
        public int GetWaveformCount()
        {
            return (QueryInt("Waveform Count", ":WAVeform:COUNt?"));
        }
        public void SetPoints(int points)
        {
            SendCommand(":ACQuire:POINts " + points.ToString());
        }
        public void SetAutoPoints()
        {
            SendCommand(":ACQuire:POINts AUTO");
        }
        public void ClearDisplay()
        {
            SendCommand("CDISplay");
        }
        public void Run()
        {
            SendCommand(":RUN");
        }
        public void Stop()
        {
            SendCommand(":STOP");
        }
        /// <summary>
        /// Any exception from SendCommand is caught and reported as false; the filename is wrapped
        /// in double quotes and the file type follows after a comma.
        /// </summary>
        public bool Load(DcaLoadFileTypeE filetype, string filename)
        {
            try
            {
                SendCommand(":DISK:LOAD \"" + filename + "\"," + filetype.ToString());
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Like Load, it turns any exception into false, but here the file type comes before the
        /// quoted filename.
        /// </summary>
        public bool Store(DcaStoreFileTypeE filetype, string filename)
        {
            try
            {
                SendCommand(":DISK:STORe " + filetype.ToString() + ",\"" + filename + "\"");
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Unlike Store, it does not catch exceptions, so a failed send propagates to the caller.
        /// </summary>
        public void SaveSetting(string filename)
        {
            SendCommand(":DISK:STOR SET, \"" + filename + "\"");
        }
        public void LoadSetting(string filename)
        {
            SendCommand(":DISK:LOAD \"" + filename + "\"");
        }

        /// <summary>
        /// Saves an image under a fixed name on the instrument, reads it back as bytes, writes it
        /// to the local path, then deletes the instrument copy; any failure throws, so the method
        /// returns true only when every step succeeded.
        /// </summary>
        public bool GetScreenShot(string path, bool waveformOnly)
        {
            string filename = "N5990A_TEMP.jpg";
            if (waveformOnly)
            {
                SendCommand(":DISK:SIMage \"" + filename + "\",GRATicule");
            }
            else
            {
                SendCommand(":DISK:SIMage \"" + filename + "\",SCReen");
            }

            // The byte-file query that follows names the file without a folder, so the working
            // directory is changed first; the change persists on the instrument after the method
            // returns.
            SendCommand(":DISK:CDIRectory SIMages");
            byte[] img = QueryUInt8Array("Screenshot Image", ":DISK:BFILe? \"N5990A_TEMP.jpg\"");
            // The check is case-sensitive, so a path ending in ".JPG" becomes "name.JPG.jpg".
            if (!path.EndsWith(".jpg"))
            {
                path += ".jpg";
            }
            File.WriteAllBytes(path, img);
            // The delete comes after the bytes have been written locally, so an exception while
            // reading or writing skips it and the image stays on the instrument.
            SendCommand(":DISK:DELete \"" + filename + "\"");
            return true;
        }
        public bool GetWaveformScreenShot()
        {
            return (true);
        }

        #endregion

        #region Channel
        /// <summary>
        /// Sends the channel name and skew separated by a comma, the skew in invariant-culture
        /// form.
        /// </summary>
        public void ChannelSkew(DcaChannelE channel, double skew)
        {
            SendCommand(":CALibrate:SKEW " + channel.ToString() + "," + skew.ToString(CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// The channel enum name becomes the command header, for example ":CHANnel2:DISPlay OFF".
        /// </summary>
        public void ChannelDisplay(DcaChannelE channel, bool display)
        {
            if (display)
            {
                SendCommand(":" + channel.ToString() + ":DISPlay ON");
            }
            else
            {
                SendCommand(":" + channel.ToString() + ":DISPlay OFF");
            }
        }
        public void ChannelSetUnit(DcaChannelE channel, DcaUnitE unit)
        {
            SendCommand(":" + channel.ToString() + ":UNITs " + unit.ToString());
        }
        #endregion
        #region Functions
        public void FunctionDisplay(DcaFunctionE function, bool display)
        {
            if (display)
            {
                SendCommand(":" + function.ToString() + ":DISPlay ON");
            }
            else
            {
                SendCommand(":" + function.ToString() + ":DISPlay OFF");
            }
        }
        /// <summary>
        /// The reply must match a DcaFunctionTypeE member name exactly, case-sensitive, or
        /// Enum.Parse throws.
        /// </summary>
        public DcaFunctionTypeE FunctionGet(DcaFunctionE function)
        {
            string type = QueryString(":" + function.ToString() + "?");

            return ((DcaFunctionTypeE)Enum.Parse(typeof(DcaFunctionTypeE), type));
        }
        /// <summary>
        /// The function type decides how many source operands are sent; operand2 is ignored by the
        /// single-operand types.
        /// </summary>
        public void FuntionSet(DcaFunctionE function, DcaFunctionTypeE type, DcaSourceE operand1, DcaSourceE operand2)
        {
            switch (type)
            {
                // one operand
                case DcaFunctionTypeE.BESSel:
                case DcaFunctionTypeE.BTBSel:
                case DcaFunctionTypeE.DIFFerentiate:
                case DcaFunctionTypeE.FFT:
                case DcaFunctionTypeE.INVerse:
                case DcaFunctionTypeE.INTegrate:
                    // Builds ":<function>:<type> <operand1>", for example ":FUNCtion1:FFT "
                    // followed by the source name.
                    SendCommand(":" + function.ToString() + ":" + type.ToString() + " " + operand1.ToString());
                    break;

                // two operands
                case DcaFunctionTypeE.ADD:
                case DcaFunctionTypeE.DIVide:
                case DcaFunctionTypeE.MULTiply:
                case DcaFunctionTypeE.SUBTract:
                    // The two sources are joined by a comma with no space after the type name's
                    // separating space.
                    SendCommand(":" + function.ToString() + ":" + type.ToString() + " " + operand1.ToString() + "," + operand2.ToString());
                    break;

                // Any function type not listed above throws before a command is sent.
                default:
                    throw new Exception("Funtion Type " + type.ToString() + " not implemented");
            }
        }
        #endregion
        #region Waveform
        /// <summary>
        /// Selects the source and ASCII format before the data query, so the reply is
        /// comma-separated text and not binary.
        /// </summary>
        public double[] GetWaveform(DcaSourceE source)
        {
            // set to ASCII transfer of data
            SendCommand(":WAVeform:SOURce " + source.ToString());
            SendCommand(":WAVeform:FORMat ASCii");

            // get ASCII data stream
            string waveformData = QueryString(":WAVeform:DATA?");

            // parse data into individual points
            string[] w_data = waveformData.Split(',');
            double[] waveform = new double[w_data.Length];

            for (int i = 0; i < w_data.Length; i++)
            {
                // An empty reply splits into one empty string, which double.Parse rejects with a
                // FormatException; every field must be an invariant-culture number.
                waveform[i] = double.Parse(w_data[i], CultureInfo.InvariantCulture);
            }

            return waveform;
        }
        /// <summary>
        /// Each helper call below re-sends the source selection before its query, so the three
        /// values all refer to the same source.
        /// </summary>
        public double[] GetWaveformXAxis(DcaSourceE source)
        {
            SendCommand(":WAVeform:SOURce " + source.ToString());
            double xaxis_origin = GetWaveformXOrigin(source);
            double xaxis_inc = GetWaveformXIncrement(source);
            int num_points = GetWaveformPoints(source);

            double[] xaxis = new double[num_points];
            // Needs at least one point; with zero points this write throws an
            // IndexOutOfRangeException.
            xaxis[0] = xaxis_origin;

            // Each time is origin + i × increment; with origin 1e-9 s, increment 1e-12 s and 3
            // points the axis is 1e-9, 1.001e-9 and 1.002e-9 s.
            for (int i = 1; i < num_points; i++)
            {
                xaxis[i] = xaxis_origin + (i * xaxis_inc);
            }

            return xaxis;
        }
        /// <summary>
        /// Selecting the source first makes the query report this source's origin and not whichever
        /// source was selected before.
        /// </summary>
        public double GetWaveformXOrigin(DcaSourceE source)
        {
            SendCommand(":WAVeform:SOURce " + source.ToString());
            return QueryDouble("X-Origin", ":WAVeform:XORigin?");
        }
        public double GetWaveformXIncrement(DcaSourceE source)
        {
            SendCommand(":WAVeform:SOURce " + source.ToString());
            return QueryDouble("X-Increment", ":WAVeform:XINCrement?");
        }
        public int GetWaveformPoints(DcaSourceE source)
        {
            SendCommand(":WAVeform:SOURce " + source.ToString());
            return QueryInt("Waveform Points", ":WAVeform:POINts?");
        }
        #endregion
        #region measure
        public void MeasureSetThresholdsStandard()
        {
            SendCommand(":MEASure:DEFine THResholds,STANdard");
        }
        /// <summary>
        /// The three voltages are sent upper, middle, lower in that order after the UNITs keyword.
        /// </summary>
        public void MeasureSetThresholdsVoltage(double upperVoltage, double middleVoltage, double lowerVoltage)
        {
            SendCommand(":MEASure:DEFine THResholds,UNITs," + upperVoltage.ToString(CultureInfo.InvariantCulture)
                + "," + middleVoltage.ToString(CultureInfo.InvariantCulture)
                + "," + lowerVoltage.ToString(CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Sends integer percentages, for example 90, 50, 10 gives ":MEASure:DEFine
        /// THResholds,PERCent,90,50,10".
        /// </summary>
        public void MeasureSetThresholdsPercent(int upperPrecent, int middlePercent, int lowerPercent)
        {
            SendCommand(":MEASure:DEFine THResholds,PERCent," + upperPrecent.ToString() + "," + middlePercent.ToString() + "," + lowerPercent.ToString());
        }
        /// <summary>
        /// The source name follows the query after a space and the reply is returned as a double.
        /// </summary>
        public double MeasureRisetime(DcaSourceE source)
        {
            return QueryDouble("Risetime", ":MEASure:RISetime? " + source.ToString());
        }
        /// <summary>
        /// Two overloads send the same query, one taking sources and one taking channels; the first
        /// operand's name comes first in the comma list.
        /// </summary>
        public double MeasureDeltaTime(DcaSourceE source1, DcaSourceE source2)
        {
            return QueryDouble("Risetime", ":MEASure:DELTatime? " + source1.ToString() + "," + source2.ToString());
        }
        public double MeasureDeltaTime(DcaChannelE channel1, DcaChannelE channel2)
        {
            return QueryDouble("Risetime", ":MEASure:DELTatime? " + channel1.ToString() + "," + channel2.ToString());
        }
        #endregion
        #region calibration
        /// <summary>
        /// Cancel and continue use the send variant without the error query, as do the other
        /// calibration commands except CalRecommended.
        /// </summary>
        public void CalCancel()
        {
            SendCommandWithoutErrorQuery(":CALibrate:CANCel");
        }
        public void CalContinue()
        {
            SendCommandWithoutErrorQuery(":CALibrate:CONTinue");
        }
        /// <summary>
        /// Retries the done query until one attempt succeeds, returning its reply, or until the
        /// timeout has elapsed after a failed attempt, returning "Timeout".
        /// </summary>
        public string CalDone(TimeSpan timeout)
        {
            string result = "Timeout";

            DateTime startTime = DateTime.Now;
            while (true)
            {
                try
                {
                    // A success on the first try returns at once, whatever the timeout, since the
                    // elapsed time is checked only in the catch block.
                    result = QueryStringWithoutErrorQuery(":CALibrate:SDONe?");
                    break;
                }
                catch
                {
                    // Every exception from the query is swallowed and the loop retries with no
                    // pause; the elapsed time comes from the wall clock in DateTime.Now.
                    if (DateTime.Now - startTime > timeout)
                    {
                        return "Timeout";
                    }
                }
            }

            return result;
        }
        public void CalModuleVertical(DcaChannelE channel)
        {
            SendCommandWithoutErrorQuery(":CALibrate:MODule:VERTical " + channel.ToString());
        }
        /// <summary>
        /// Same command as the channel overload, but with a module enum name as the target.
        /// </summary>
        public void CalModuleVertical(DcaModuleE module)
        {
            SendCommandWithoutErrorQuery(":CALibrate:MODule:VERTical " + module.ToString());
        }
        /// <summary>
        /// The reply is split on commas and the field at the calibration type's position is tested
        /// for a "1".
        /// </summary>
        public bool CalRecommended(DcaCalE caltype, DcaChannelE channel)
        {
            string[] recommended = QueryString(":CALibrate:RECommend? " + channel.ToString()).Split(',');

            // DcaCalE has seven members, so a reply with fewer than seven fields reports false for
            // every calibration type.
            if (recommended.Length < 7)
            {
                return (false);
            }

            // An enum's hash code is its underlying integer, so ChannelProbe reads field 3;
            // reordering DcaCalE changes which field each member reads.
            if (recommended[caltype.GetHashCode()].Contains("1"))
            {
                return (true);
            }

            return (false);
        }
        #endregion
        #region tdr
        /// <summary>
        /// True sends the forward direction keyword and false the reverse one.
        /// </summary>
        public void TdrSetDutDirection(bool forward)
        {
            if (forward)
            {
                SendCommand(":TDR:DUT:DIRection FORWard");
            }
            else
            {
                SendCommand(":TDR:DUT:DIRection REVerse");
            }
        }
        public void TdrSetDutType(DcaTdrDutTypeE type)
        {
            SendCommand(":TDR:DUT:TYPE " + type.ToString());
        }
        public void TdrCalibrateResp(DcaResponseE reponse)
        {
            SendCommand(":TDR:" + reponse.ToString() + ":CALibrate");
        }
        public void TdrDisplayResp(DcaResponseE reponse, bool visible)
        {
            string s_visible = "ON";
            if (!visible)
            {
                s_visible = "OFF";
            }
            SendCommand(":TDR:" + reponse.ToString() + ":DISPlay " + s_visible);
        }
        /// <summary>
        /// The rise time is sent with an explicit " s" unit suffix, for example "... :RISetime
        /// 2.5E-11 s".
        /// </summary>
        public void TdrSetRespRiseTime(DcaResponseE reponse, double riseTime)
        {
            SendCommand(":TDR:" + reponse.ToString() + ":RISetime " + riseTime.ToString(CultureInfo.InvariantCulture) + " s");
        }
        public void TdrSetRespType(DcaResponseE reponse, DcaTdrRepTypeE type)
        {
            SendCommand(":TDR:" + reponse.ToString() + ":TYPE " + type.ToString());
        }
        /// <summary>
        /// Switches the response's vertical scaling to manual before setting the offset;
        /// TdrSetRespAutoRange switches it back to AUTO.
        /// </summary>
        public void TdrSetRespOffset(DcaResponseE reponse, double offset)
        {
            SendCommand(":TDR:" + reponse.ToString() + ":VERTical MANual");
            SendCommand(":TDR:" + reponse.ToString() + ":VERTical:OFFSet " + offset.ToString(CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Like TdrSetRespOffset, it forces manual vertical scaling before sending the range.
        /// </summary>
        public void TdrSetRespRange(DcaResponseE reponse, double range)
        {
            SendCommand(":TDR:" + reponse.ToString() + ":VERTical MANual");
            SendCommand(":TDR:" + reponse.ToString() + ":VERTical:RANGe " + range.ToString(CultureInfo.InvariantCulture));
        }
        public void TdrSetRespAutoRange(DcaResponseE reponse)
        {
            SendCommand(":TDR:" + reponse.ToString() + ":VERTical AUTO");
        }
        /// <summary>
        /// The rate is followed directly by "Hz" with no space, for example "... :RATE 100000Hz".
        /// </summary>
        public void TdrSetStimRate(double tdrRateHz)
        {
            SendCommand(":TDR:STIMulus:RATE " + tdrRateHz.ToString(CultureInfo.InvariantCulture) + "Hz");
        }
        public void TdrSetAutoStimulusRate()
        {
            SendCommand(":TDR:STIMulus:RATE AUTO");
        }
        public void TdrSetStimMode(DcaTdrStimulusModeE mode)
        {
            SendCommand(":TDR:STIMulus:MODE " + mode.ToString());
        }
        /// <summary>
        /// Sends the same command as TdrDisplayResp; both choose ON or OFF from the flag.
        /// </summary>
        public void TdrSetRespDisplay(DcaResponseE response, bool display)
        {
            if (display)
            {
                SendCommand(":TDR:" + response.ToString() + ":DISPlay ON");
            }
            else
            {
                SendCommand(":TDR:" + response.ToString() + ":DISPlay OFF");
            }
        }
        #endregion
    }

    #region enumerations
    /// <summary>
    /// The member names are sent verbatim as command headers, so renaming one changes the command
    /// sent.
    /// </summary>
    public enum DcaChannelE
    {
        CHANnel1,
        CHANnel2,
        CHANnel3,
        CHANnel4
    }
    public enum DcaFunctionE
    {
        FUNCtion1,
        FUNCtion2,
        FUNCtion3,
        FUNCtion4
    }
    public enum DcaComponentE
    {
        FRAMe,
        LMODule,
        RMODule
    }
    /// <summary>
    /// The order of these members is the field order read from the calibration-recommend reply by
    /// CalRecommended.
    /// </summary>
    public enum DcaCalE
    {
        ModuleVertical
        , MainframeHorizontal
        , ChannelExtinctionRatio
        , ChannelProbe
        , ChannelOpticalWavelength1
        , ChannelOpticalWavelength2
        , ChannelOpticalUserDefined
    }

    #endregion

    /// <summary>
    /// Factory the component framework calls to get a driver; OnCreate runs before the instance is
    /// returned.
    /// </summary>
    public class VFInstanceCreator : TelbeRen.DormeDor.Base.VFComponent
    {
        public override IVFComponentClass CreateInstance()
        {
            VFAgDca returnInstrument = new VFAgDca();
            returnInstrument.OnCreate();
            return (returnInstrument);
        }
    }
}
