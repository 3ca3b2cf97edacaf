/*
 * Drives an oscilloscope and a DSGA instrument sequence to set up HEAC, ARC and eARC measurements,
 * shows wiring instructions to the operator, and turns a captured audio waveform into IEC60958-1
 * test results. The audio path runs DecodeAudioData, then CaptureAndDigitizeAudioData, then
 * SetupScopeForAudio, which calls AutoDetectOffset and AutoScaleScopeSource for each source. After
 * that come CaptureWaveForm and DigitizeWaveForm, whose edge search uses FindMinMeanByHistogram
 * and one of three bit-recovery helpers. All of these share m_Dso, which Connect must open first,
 * and m_InstrumentParameters, which LoadSettings and SaveSettings move to and from XML and which
 * SetupScopeForAudio updates with a measured threshold. The eARC path programs the tester's DSGA
 * in AnalyzeEarc and then polls its trigger events in CheckTxDutResponse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using IOPath  = System.IO.Path;
using IOFile = System.IO.File;

using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Logging;
using TelbeRen.DormeDor.Base.Drawing;
using System.IO;
using TelbeRen.DormeDor.Instruments;
using System.Reflection;


namespace TelbeRen.DormeDor.eHdmiPhyTester
{
    /// <summary>
    /// Instances are built around a tester, which supplies the DSGA and the ISI option used here
    /// and receives the scope from Connect.
    /// </summary>
    public class VFeHdmiAnalyzer
    {
        #region Members
        #region References
        /// <summary>
        /// Set by the public constructor; GetConnection, AnalyzeEarc and CheckTxDutResponse
        /// dereference it without a null check, while Connect checks it first.
        /// </summary>
        VFeHdmiTester m_Tester;
        #endregion

        #region Member variables
        /// <summary>
        /// Created unconnected; Connect opens it and hands the same object to the tester, so both
        /// sides drive one scope.
        /// </summary>
        private VFAgDso m_Dso = new VFAgDso();
        /// <summary>
        /// Used by AnalyzeEarc to program the tester's common-mode DSGA with the current instrument
        /// parameters.
        /// </summary>
        private VFeHdmiAnalyzerDsgaSequence m_AnalyzerDsgaSequence = new VFeHdmiAnalyzerDsgaSequence();
        /// <summary>
        /// Holds the channel assignments, sample rates, thresholds and offsets read by the capture
        /// code. A full LoadSettings replaces the whole object, and SetupScopeForAudio writes
        /// AudioThreshold into it, so a later SaveSettings stores the measured value.
        /// </summary>
        private VFAnalyzerInstrumentParameters m_InstrumentParameters = new VFAnalyzerInstrumentParameters();
        private VFAdvancedAnalyzerProperties m_AdvancedProperties = new VFAdvancedAnalyzerProperties();
        /// <summary>
        /// Cleared at the start of each DecodeAudioData run.
        /// </summary>
        private List<string> m_ErrorMessages = new List<string>();
        private List<VFConnectionSetup> m_Connections = new List<VFConnectionSetup>();
        /// <summary>
        /// Remembers the connection kind last requested from GetConnection; because it starts at
        /// Undefined, the first request for any other kind is not suppressed.
        /// </summary>
        private VFHeacConnectionE m_ActualConenctionName = VFHeacConnectionE.Undefined;
        /// <summary>
        /// Root of the result tree; DecodeAudioData replaces it with a new node on every run,
        /// including a failed one.
        /// </summary>
        private VFTestResultNode m_AudioTestResult = new VFTestResultNode("IEC60958-1");
        /// <summary>
        /// Replaced by a new stream on each DecodeAudioData call before parsing.
        /// </summary>
        private VFAudioStream m_AudioStream;
        protected string m_DsgaSequence;
        private bool m_Abort = false;
        #endregion

        #region Public properties
        /// <summary>
        /// DecodeAudioData assigns a fresh node to the field, so a reference taken through this
        /// getter before a run keeps showing the old tree.
        /// </summary>
        public VFTestResultNode AudioTestResult
        {
            get { return m_AudioTestResult; }
            set { m_AudioTestResult = value; }
        }

        public bool Abort
        {
            get { return m_Abort; }
            set { m_Abort = value; }
        }

        public VFAudioStream AudioStream
        {
            get { return m_AudioStream; }
            set { m_AudioStream = value; }
        }

        public VFAdvancedAnalyzerProperties AdvancedProperties
        {
            get { return m_AdvancedProperties; }
            set { m_AdvancedProperties = value; }
        }

        /// <summary>
        /// Replacing the scope here after Connect leaves the tester holding the earlier object
        /// until Connect runs again.
        /// </summary>
        public VFAgDso Dso
        {
            get { return m_Dso; }
            set { m_Dso = value; }
        }

        /// <summary>
        /// After a full LoadSettings this returns a different object, so references kept from
        /// before the load do not see the loaded values.
        /// </summary>
        public VFAnalyzerInstrumentParameters InstrumentProperties
        {
            get { return m_InstrumentParameters; }
            set { m_InstrumentParameters = value; }
        }
        #endregion

        /// <summary>
        /// Leaves m_Tester null and m_Connections empty; code outside the class must use the
        /// constructor that takes a tester.
        /// </summary>
        private VFeHdmiAnalyzer()
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tester"></param>
        public VFeHdmiAnalyzer(VFeHdmiTester tester)
        {
            // Builds eight named connection setups, all pointing at blank.png in the directory of
            // the executing assembly, and stores them in m_Connections. The names are the keys
            // GetConnection matches against, so renaming one here breaks its lookup. GetConnection
            // later calls SetObjects on the found setup with a generated diagram.
            m_Tester = tester;

            // Path of the connection images
            string imagePath = new System.IO.FileInfo(
                System.Reflection.Assembly.GetExecutingAssembly().Location).DirectoryName + "\\";

            // Define Connections
            m_Connections.Clear();

            // Heac Normal
            VFConnectionSetup connHeac = new VFConnectionSetup(
                "HEAC Test",
                "Switch the test fixture to Calibration: Off and connect the DUT!",
                imagePath + "blank.png");

            // The PD variants share the description and image of their plain counterparts and
            // differ only by name.
            VFConnectionSetup connHeacPd = new VFConnectionSetup(
                "HEAC Test PD",
                "Switch the test fixture to Calibration: Off and connect the DUT!",
                imagePath + "blank.png");

            // Heac Calibration
            VFConnectionSetup connHeacCal = new VFConnectionSetup(
                "Calibration HEAC",
                "Switch the test fixture to Calibration: On and disconnect the DUT!",
                imagePath + "blank.png");

            VFConnectionSetup connHeacCalPd = new VFConnectionSetup(
                "Calibration HEAC PD",
                "Switch the test fixture to Calibration: On and disconnect the DUT!",
                imagePath + "blank.png");

            // add to list
            m_Connections.Add(connHeac);
            // List order matters only in GetConnection, where the last entry with a matching name
            // wins.
            m_Connections.Add(connHeacCal);
            m_Connections.Add(connHeacPd);
            m_Connections.Add(connHeacCalPd);

            // Audio Test
            VFConnectionSetup connAudioProtocol = new VFConnectionSetup(
               "ARC Protocol Test",
               "Done later",
               imagePath + "blank.png");
            // The dialog methods set Description on these ARC setups before showing them.
            m_Connections.Add(connAudioProtocol);

            VFConnectionSetup connAudioProtocolSingle = new VFConnectionSetup(
               "ARC Protocol Test Single",
               "Done later",
               imagePath + "blank.png");
            m_Connections.Add(connAudioProtocolSingle);

            // Audio Phy Test
            VFConnectionSetup connAudioPhy = new VFConnectionSetup(
               "ARC PHY Test",
               "Done later",
               imagePath + "blank.png");
            m_Connections.Add(connAudioPhy);

            VFConnectionSetup connAudioPhySingle = new VFConnectionSetup(
               "ARC PHY Test Single",
               "Done later",
               imagePath + "blank.png");
            m_Connections.Add(connAudioPhySingle);               
        }

        /// <summary>
        /// Connect all Instruments
        /// </summary>
        public void Connect()
        {
            // With UseDso false nothing is opened, yet the tester still receives the unconnected
            // scope object below.
            if (m_InstrumentParameters.UseDso)
            {
                #region Connect to DSO
                if (!m_Dso.Connected)
                {
                    // The connect call is given a three-minute timeout and is skipped when the
                    // scope already reports a connection, so calling Connect repeatedly does not
                    // reconnect.
                    m_Dso.Connect(m_InstrumentParameters.DsoAddress, new TimeSpan(0, 3, 0));
                }

                VFLogger.Instance.Internal("Connected to DSO at " + m_Dso.Address);
                #endregion
            }

            // The tester gets the scope whether or not it was connected in this call.
            if (m_Tester != null)
            {
                m_Tester.Dso = m_Dso;
            }
        }

        /// <summary>
        /// Disconnect all Instruments
        /// </summary>
        public void Disconnect()
        {
            // Disconnects the scope regardless of UseDso.
            m_Dso.Disconnect();
        }

        /// <summary>
        /// Maps a connection kind to one of the ARC setups built in the constructor and attaches a
        /// freshly generated wiring diagram. Returns null when the same kind was requested last
        /// time; the dialog methods rely on this to skip a dialog whose wiring has not changed.
        /// </summary>
        public VFConnectionSetup GetConnection(VFHeacConnectionE connection)
        {
            if (m_ActualConenctionName == connection)
                return null;

            string name = "";

            // Only the four ARC kinds set a name. Any other kind leaves name empty, no setup
            // matches, and null is returned even though the kind is still recorded below.
            switch (connection)
            {
                // ARC            
                case VFHeacConnectionE.AudioProtocolTesting:
                    name = "ARC Protocol Test";
                    break;

                case VFHeacConnectionE.AudioProtocolTestingSing:
                    name = "ARC Protocol Test Single";
                    break;

                case VFHeacConnectionE.AudioPhyTesting:
                    name = "ARC PHY Test";
                    break;

                case VFHeacConnectionE.AudioPhyTestingSing:
                    name = "ARC PHY Test Single";
                    break;

            }

            // Recorded before the lookup, so a second call with the same kind returns null even
            // when the first call found nothing.
            m_ActualConenctionName = connection;

            VFConnectionSetup ret = null;
            // Compares only the part of each setup name before the first ';'; if several setups
            // match, the last one in list order is kept.
            foreach (VFConnectionSetup conn in m_Connections)
            {
                if (conn.Name.Split(';')[0] == name)
                    ret = conn;
            }

            if (ret != null)
            {
                bool withIsi = m_Tester.InstrumentProperties.UseIsiTrace;      
                // Each flag is true when the lower-cased enum name does not contain the given
                // word. For AudioPhyTestingSing, diff and audioProtocol are true while audio and
                // audioSing are false. withIsi comes from the tester's properties, and the
                // channels come from this analyzer's own properties.
                bool diff = !connection.ToString().ToLower().Contains("calibration"); 
                bool audio = !connection.ToString().ToLower().Contains("audiophy");
                bool audioProtocol = !connection.ToString().ToLower().Contains("audioprotocol");
                bool audioSing = !connection.ToString().ToLower().Contains("sing");
                // The channel arguments are passed as enum names converted with ToString, not as
                // channel numbers.
                ret.SetObjects(HeacConnectionDiagramGenerator.GenerateImage(withIsi, diff, audio,
                    InstrumentProperties.AudioHeacPlusChannel.ToString(), InstrumentProperties.AudioHeacMinusChannel.ToString(), 
                    audioProtocol, audioSing));
            }
               

            return ret;
        }
     

        /// <summary>
        /// Loads every serialized parameter, replacing the current parameter object.
        /// </summary>
        public void LoadSettings(string filename)
        {
            LoadSettings(filename, false);
        }

        public void LoadSettings(string filename, bool onlyConnectionSettings)
        {
            // The nested types of the parameter class are registered as extra types; SaveSettings
            // builds the serializer the same way, so both sides agree on the XML shape.
            var serializer = new XmlSerializer(typeof(VFAnalyzerInstrumentParameters),
                typeof(VFAnalyzerInstrumentParameters).GetNestedTypes());
            StreamReader file = new System.IO.StreamReader(filename);
            VFAnalyzerInstrumentParameters settings = (VFAnalyzerInstrumentParameters)serializer.Deserialize(file);
            file.Close();

            // In connection-only mode the listed fields are copied into the existing object, and
            // everything else, such as AudioThreshold and TriggerOffset, keeps its current value.
            // Otherwise the deserialized object replaces it entirely.
            if (onlyConnectionSettings)
            {
                m_InstrumentParameters.DsoAddress = settings.DsoAddress;
                m_InstrumentParameters.UseDso = settings.UseDso;       
                m_InstrumentParameters.HeacMinusChannel = settings.HeacMinusChannel;
                m_InstrumentParameters.HeacPlusChannel = settings.HeacPlusChannel;
                m_InstrumentParameters.SampleRate = settings.SampleRate;
                m_InstrumentParameters.AudioSampleRate = settings.AudioSampleRate;
                m_InstrumentParameters.AudioHeacMinusChannel = settings.AudioHeacMinusChannel;
                m_InstrumentParameters.AudioHeacPlusChannel = settings.AudioHeacPlusChannel;
                m_InstrumentParameters.NumberOfSamples = settings.NumberOfSamples;
                m_InstrumentParameters.AudioNumberOfSamples = settings.AudioNumberOfSamples;
                m_InstrumentParameters.AnalyzerThresholdTx = settings.AnalyzerThresholdTx;
                m_InstrumentParameters.CmAmplitudeTx = settings.CmAmplitudeTx;
                m_InstrumentParameters.CmOffsetTx = settings.CmOffsetTx;
            }
            else
                m_InstrumentParameters = settings;

            VFLogger.Instance.Internal("Loaded Settings from " + filename);
        }

        /// <param name="filename"></param>
        public void SaveSettings(string filename)
        {
            // Creates the target directory first so that saving into a new folder does not fail on
            // a missing path.
            string dir = new System.IO.FileInfo(filename).DirectoryName;

            if (!System.IO.Directory.Exists(dir))
                System.IO.Directory.CreateDirectory(dir);

            var serializer = new XmlSerializer(typeof(VFAnalyzerInstrumentParameters), 
                typeof(VFAnalyzerInstrumentParameters).GetNestedTypes());
            // Overwrites an existing file of the same name.
            StreamWriter file = new System.IO.StreamWriter(filename);
            serializer.Serialize(file, m_InstrumentParameters);
            file.Close();

            VFLogger.Instance.Internal("Saved Settings from " + filename);
        }


        /// <param name="samples"></param>
        /// <param name="cutOffFrequency"></param>
        /// <param name="sampleRate"></param>
        /// <returns></returns>
        private double[] LowPassFilter(double[] samples, double cutOffFrequency, double sampleRate)
        {
            // First-order RC low-pass with alpha = dt / (RC + dt). For a 1 kHz cut-off at 10 kHz
            // sampling, RC ≈ 1.59e-4 s, dt = 1e-4 s and alpha ≈ 0.386, so each output moves about
            // 39% of the way from the previous output toward the new sample.
            double RC = 1.0f / (2.0 * Math.PI * cutOffFrequency);
            double dt = 1.0f / (double)sampleRate;
            double alpha = dt / ((double)RC + dt);
            double[] filteredSamples = new double[samples.Length];
            // The first output copies the first input; an empty array fails here with an index
            // error.
            filteredSamples[0] = samples[0];
            for (int i = 1; i < filteredSamples.Length; i++)
            {
                // Each output depends on the previous output, so the loop must run front to back.
                filteredSamples[i] = alpha * samples[i] + (1 - alpha) * filteredSamples[i - 1];
            }
            VFLogger.Instance.Internal("Used Low Pass Filter with a cut off frequency of " + cutOffFrequency);
            return filteredSamples;
        }


        /// <param name="source"></param>
        /// <returns></returns>
        public double AutoDetectOffset(ScopeSourceE source, bool withChannelScaling)
        {
            // When scaling is requested, the larger setting is tried first (range 16 for
            // functions, scale 2 for channels), with a fallback to 8 or 1 if the instrument
            // rejects it.
            if (withChannelScaling)
            {
                try
                {
                    // Functions and channels are told apart only by whether the enum name contains
                    // "func".
                    if (source.ToString().ToLower().Contains("func"))
                    {
                        m_Dso.GetFunction(source).SetRange(16);
                    }
                    else
                    {
                        m_Dso.GetChannel(source).SetScale(2);
                    }
                }
                catch (Exception)
                {
                    if (source.ToString().ToLower().Contains("func"))
                    {
                        m_Dso.GetFunction(source).SetRange(8);
                    }
                    else
                    {
                        m_Dso.GetChannel(source).SetScale(1);
                    }
                }
            }

            // The histogram window below is derived from this timebase setting.
            m_Dso.SetTimeBaseScale(1e-3);
            
            // All eight channel and function displays are switched off and only the measured
            // source is shown again, so the histogram reflects that one source.
            m_Dso.DisplaySource(ScopeSourceE.Channel1, false);
            m_Dso.DisplaySource(ScopeSourceE.Channel2, false);
            m_Dso.DisplaySource(ScopeSourceE.Channel3, false);
            m_Dso.DisplaySource(ScopeSourceE.Channel4, false);
            m_Dso.DisplaySource(ScopeSourceE.Function1, false);
            m_Dso.DisplaySource(ScopeSourceE.Function2, false);
            m_Dso.DisplaySource(ScopeSourceE.Function3, false);
            m_Dso.DisplaySource(ScopeSourceE.Function4, false);
            m_Dso.DisplaySource(source, true);

            // Auto sweep keeps the scope acquiring even when there is no trigger event on this
            // source.
            if (m_Dso.CanTheSourceBeTriggeredOn(source))
                m_Dso.SetTriggerSweep(DsoTriggerSweepE.Auto);

            // Tries a vertical window of ±32 and, if that is rejected, ±12.
            try
            {
                m_Dso.SetHistogramVerticalLimits(32, -32);
            }
            catch (Exception)
            {
                m_Dso.SetHistogramVerticalLimits(12, -12);
            }

            Thread.Sleep(50);
            // Spans five divisions on either side of the trigger point; with the 1e-3 timebase
            // above, that is -5e-3 to 5e-3.
            m_Dso.SetHistogramHorizontalLimits(-(m_Dso.GetTimeBaseScale()) * 5, (m_Dso.GetTimeBaseScale()) * 5);

            Thread.Sleep(50);

            m_Dso.SetHistogramAxis(HistogramAxisE.Vertical);
            Thread.Sleep(50);
            m_Dso.SetHistogramDisplay(true);
            // The pauses give the scope time to fill the histogram before the first mean is read.
            Thread.Sleep(1000);

            double histMean = m_Dso.GetHistogramMean();

            // A mean above 1e8 is treated as invalid. The offset is then stepped through the
            // values 1 to 32, and the mean is read again after each step.
            if (histMean > 1e8)
            {
                int i = 1;
                // i is tested after it is incremented, so at most 32 offsets are tried, the last
                // being 32.
                do
                {
                    m_Dso.GetSource(source).SetOffset(i);
                    histMean = m_Dso.GetHistogramMean();
                    i++;
                } while (histMean > 1e8 && i <= 32);

                // If the mean is still invalid after all 32 steps, the failure is logged as
                // critical before it is thrown.
                if (histMean > 1e8)
                {
                    VFInstrumentException ex = new VFInstrumentException("DSO can not detect offset. Histogram value not valid!");
                    VFLogger.Instance.Critical(ex);
                    throw ex;
                }
            }
            Thread.Sleep(500);
            // Centres the display on the first valid mean before refinement starts.
            m_Dso.GetSource(source).SetOffset(histMean);

            double oldScaleValue = 0;

            // Repeats clear, acquire and re-measure until two successive means differ by no more
            // than 0.05; the loop has no count limit. For example, means of 2.31 then 2.34 end it,
            // while 2.31 then 2.40 start another pass with the offset set to 2.40.
            do
            {
                oldScaleValue = histMean;
                m_Dso.ClearDisplay.Invoke();
                m_Dso.StartAcquiring();

                // Within one pass the mean is re-read once per second, up to 20 times, while it
                // stays above 1e6; if it is still that large after the last reading, that value is
                // used anyway.
                int failsave = 20;
                do
                {
                    Thread.Sleep(1000);
                    histMean = m_Dso.GetHistogramMean();
                    failsave--;
                } while(histMean > 1e6 && failsave > 0);
                Thread.Sleep(500);
                m_Dso.GetSource(source).SetOffset(histMean);
            } while (Math.Abs(oldScaleValue - histMean) > 0.05);            

            // Hides the source and the histogram again; the offset stays at the returned mean.
            m_Dso.DisplaySource(source, false);
            m_Dso.SetHistogramDisplay(false);
            return histMean;
        }


        /// <param name="source"></param>
        /// <returns></returns>
        public double AutoScaleScopeSource(ScopeSourceE source)
        {
            // Unlike AutoDetectOffset, both attempts use scale 1 for channels, and only functions
            // fall back, from range 16 to 8. The returned value is the peak-to-peak span of the
            // histogram after the two rescaling passes below.
            try
            {
                if (source.ToString().ToLower().Contains("func"))
                {
                    m_Dso.GetFunction(source).SetRange(16);
                }
                else
                {
                    m_Dso.GetChannel(source).SetScale(1);
                }
            }
            catch (Exception)
            {
                if (source.ToString().ToLower().Contains("func"))
                {
                    m_Dso.GetFunction(source).SetRange(8);
                }
                else
                {
                    m_Dso.GetChannel(source).SetScale(1);
                }
            }

            m_Dso.SetTimeBaseScale(1e-3);

            m_Dso.DisplaySource(ScopeSourceE.Channel1, false);
            m_Dso.DisplaySource(ScopeSourceE.Channel2, false);
            m_Dso.DisplaySource(ScopeSourceE.Channel3, false);
            m_Dso.DisplaySource(ScopeSourceE.Channel4, false);
            m_Dso.DisplaySource(ScopeSourceE.Function1, false);
            m_Dso.DisplaySource(ScopeSourceE.Function2, false);
            m_Dso.DisplaySource(ScopeSourceE.Function3, false);
            m_Dso.DisplaySource(ScopeSourceE.Function4, false);
            m_Dso.DisplaySource(source, true);

            if (m_Dso.CanTheSourceBeTriggeredOn(source))
                m_Dso.SetTriggerSweep(DsoTriggerSweepE.Auto);

            try
            {
                m_Dso.SetHistogramVerticalLimits(32, -32);
            }
            catch (Exception)
            {
                m_Dso.SetHistogramVerticalLimits(12, -12);
            }
            Thread.Sleep(50);
            m_Dso.SetHistogramHorizontalLimits(-(m_Dso.GetTimeBaseScale()) * 5, (m_Dso.GetTimeBaseScale()) * 5);

            Thread.Sleep(50);
            m_Dso.SetHistogramAxis(HistogramAxisE.Vertical);
            Thread.Sleep(50);
            m_Dso.SetHistogramDisplay(true);

            double histMin, histMax;
            // Up to eleven min/max pairs are read, about one and a half seconds apart. The loop
            // stops at the first pair where both values are below 2.49999E+36; values at or above
            // that bound are treated as invalid.
            int j = 0;

            // Check the values and be sure that they are in a defined range
            do
            {
                Thread.Sleep(1000);
                histMin = m_Dso.GetHistogramMin();
                Thread.Sleep(500);
                histMax = m_Dso.GetHistogramMax();

                if ((histMax < 2.49999E+36 && histMin < 2.49999E+36))
                    break;

                j++;
            }
            while (j <= 10);

            // j only exceeds 10 when all eleven readings were invalid.
            if (j > 10)
            {
                VFInstrumentException ex = new VFInstrumentException("DSO can not autoscale channel. Histogram value not valid!");
                VFLogger.Instance.Critical(ex);
                throw ex;
            }
            try
            {

                // Functions get a range of 1.4 times the measured span, and channels get a scale
                // of one sixth of it. A span of 0.6 gives a range of 0.84 or a scale of 0.1. A
                // rejected setting is ignored.
                if (source.ToString().ToLower().Contains("func"))
                {
                    double tmp = (histMax - histMin) * 1.4;
                    m_Dso.GetFunction(source).SetRange(tmp);
                }
                else
                {
                    double tmp = (histMax - histMin) / 6;
                    m_Dso.GetChannel(source).SetScale(tmp);
                }

            }
            catch (Exception)
            {}
            // Measures again at the new setting and rescales once more, because the first span was
            // taken at the coarse default.
            Thread.Sleep(1000);
            histMin = m_Dso.GetHistogramMin();
            Thread.Sleep(500);
            histMax = m_Dso.GetHistogramMax();
            try
            {

                if (source.ToString().ToLower().Contains("func"))
                {
                    double tmp = (histMax - histMin);
                    tmp = 1.4 * tmp;
                    m_Dso.GetFunction(source).SetRange(tmp);
                }
                else
                {
                    double tmp = (histMax - histMin) / 6;
                    m_Dso.GetChannel(source).SetScale(tmp);
                }
            }
            catch (Exception)
            {}

            m_Dso.DisplaySource(source, false);
            m_Dso.SetHistogramDisplay(false);        
            // Returns the span from the second measurement, the same one the final setting was
            // derived from.
            return histMax - histMin;
        }
        


        /// <summary>
        /// Shows the ARC PHY wiring steps for either the common-mode or the single-ended setup.
        /// </summary>
        public void ShowAudioPhyConnectionDialog(bool commonMode)
        {
            VFConnectionSetup connection = null;

            // The description is RTF text: \tx150 sets a tab stop, \fs18 selects a 9-point font,
            // and \tab and \par separate each bullet and line.
            string descr = "\\tx150\\fs18";
            string pointDescription = "•\\tab Connect the DUT.\\par ";
            pointDescription += "•\\tab Set J112 to ON.\\par ";
            pointDescription += "•\\tab Connect CEC Explorer and enable HEAC capabilities.\\par ";

            if (commonMode)
            {
                // Common mode
                pointDescription += "•\\tab Set J110 to Bias+5V = DUT+5V.\\par ";
                pointDescription += "•\\tab Set J202/J206 to 100 Ohm.\\par ";
                pointDescription += "•\\tab Connect Ch1+ of 81150A to Signal+ connector and Ch2+ of 81150A to Signal- connector.\\par ";
                // GetConnection returns null when the same kind was requested last time, so
                // repeated calls for an unchanged setup show nothing.
                connection = GetConnection(VFHeacConnectionE.AudioPhyTesting);
            }
            else
            {
                // single ended
                pointDescription += "•\\tab Set J110 to Bias+5V = ext+5V.\\par ";
                pointDescription += "•\\tab Set J202/J206 to 110 Ohm.\\par ";
                pointDescription += "•\\tab Connect power supply and setup voltage.\\par ";
                pointDescription += "•\\tab Connect Ch1+ of 81150A to Signal+ connector.\\par ";
                connection = GetConnection(VFHeacConnectionE.AudioPhyTestingSing);
            }

            // Update only if diff has changed
            if (connection != null)
                connection.Description = descr + pointDescription;

            // Cancelling aborts the analysis by throwing VFAutomationCancelException.
            if (connection != null)
                if (UserInteraction.ShowConnection(connection, null, "", true, null, true) == UserInteraction.ResultE.Cancel)
                    throw new VFAutomationCancelException("Analyze process canceled!");
        }

        /// <summary>
        /// Shows the ARC protocol wiring steps, choosing the single-ended or the differential
        /// variant from the configured audio channels.
        /// </summary>
        public void ShowAudioConnectionDialog()
        {
            VFConnectionSetup connection = null;
            string descr = "\\tx150\\fs18";
            string commonPoints = "•\\tab Terminate the Signal connectors.\\par •\\tab Connect the DUT.\\par ";
            commonPoints += "•\\tab Set J110 to DUT+5V = ext+5V.\\par ";
            commonPoints += "•\\tab Set J112 to OFF.\\par ";
            commonPoints += "•\\tab Connect CEC Explorer and enable HEAC capabilities.\\par ";
            commonPoints += "•\\tab Connect power supply and setup voltage.\\par ";

            string testSecificPoints = "";

            // Plus and minus on the same scope source selects single testing. The channel numbers
            // in the text are the numeric enum values, so they match scope channel numbers only if
            // the enum values do.
            if (InstrumentProperties.AudioHeacPlusChannel == InstrumentProperties.AudioHeacMinusChannel)
            {
                // Single testing
                testSecificPoints = "•\\tab Connect the signal from the probing point J204 with channel " +
                    (int)InstrumentProperties.AudioHeacPlusChannel + " of the scope.\\par ";
                // As in the PHY dialog, an unchanged kind yields null and no dialog.
                connection = GetConnection(VFHeacConnectionE.AudioProtocolTestingSing);
            }
            else
            {
                // Differential testing
                testSecificPoints = "•\\tab Connect the signal(s) from the probing points J204 and J207 with " +
                    "channels " + (int)InstrumentProperties.AudioHeacPlusChannel + " and " + 
                    (int)InstrumentProperties.AudioHeacMinusChannel + " of the scope.\\par ";
                connection = GetConnection(VFHeacConnectionE.AudioProtocolTesting);
            }

            // Update only if diff has changed
            if (connection != null)
                connection.Description = descr + commonPoints + testSecificPoints;

            if (connection != null)
                if (UserInteraction.ShowConnection(connection, null, "", true, null, true) == UserInteraction.ResultE.Cancel)
                    throw new VFAutomationCancelException("Analyze process canceled!");
        }

        /// <summary>
        /// Builds the eARC wiring instructions and image for one of three setups and shows them
        /// without a cancel button. It always creates a new setup instead of using m_Connections,
        /// so the dialog appears on every call. Any exception is shown to the operator as a message
        /// and does not propagate.
        /// </summary>
        public void ShowEarcPhyConnectionDialog(bool useTxSetup, bool useIsiTrace)
        {
            try
            {
                // Images are taken from the folder for the current program standard.
                string imageNameFolder = VFDirectories.Images(ProgramInformation.Standard);
                VFConnectionSetup connection = null;

                string text;
                string imageName = "";
                text = "";
                    
                // useTxSetup takes precedence; useIsiTrace matters only when useTxSetup is false.
                if (useTxSetup)
                {
                    imageName = IOPath.Combine(imageNameFolder, "eARC_TX_CM.png");
                    text = "•\\tab Connect the Common Mode probing board to the DUT ports of the physical layer test board, using SMA matched pair cable";
                    text += "\\par•\\tab Connect the DUT with Common Mode probing board, using a HEAC test fixture";
                    text += "\\par•\\tab Connect the DSGA Channel 1 + and Channel 2 + connectors to the signal connectors (J201 and J209)";                  
                    text += "\\par•\\tab Connect first probe head to Channel 1 and second probe head to Channel 3 of oscilloscope";
                    text += "\\par•\\tab Connect first E2678B socket probe head to Probe+ (J204) connector and second E2678B socket probe head to Probe- (J207) connector";                  
                    text += "\\par•\\tab Connect Common Mode Probing board to the first Analyzer input of DSGA";
                    text += "\\par•\\tab Set DUT Type (J200 and J210) pins to Sink";
                    text += "\\par•\\tab Set Bias+5V (J110) pin to ext+5V";
                    text += "\\par•\\tab NOTE: Make sure to select correct Probe Head (E2678B) for Channel 1 and Channel 3 on the oscilloscope.\\par";
                }
                else if (useIsiTrace)
                {
                    imageName = IOPath.Combine(imageNameFolder, "eARC_withISI_Differential.png");
                    text = "•\\tab Connect the Common Mode probing board to the DUT ports of the physical layer test board, using SMA matched pair cable";
                    text += "\\par•\\tab Connect the DUT with Common Mode probing board, using a HEAC test fixture";
                    text += "\\par•\\tab Connect 81160A and DSGA to ISI_IN+ and ISI_IN- connectors using power combiners";
                    text += "\\par•\\tab Connect the ISI_OUT+ and ISI_OUT- connectors to the signal connectors (J201 and J209)";                  
                    text += "\\par•\\tab Connect first probe head to Channel 1 of oscilloscope";
                    text += "\\par•\\tab Connect E2678B socket probe head to differential probe point (J203)";                  
                    text += "\\par•\\tab Connect Common Mode Probing board to the first Analyzer input of DSGA";
                    text += "\\par•\\tab Connect Power Supply Channel 1 to GND and ext+5V connector";
                    text += "\\par•\\tab Set DUT Type (J200 and J210) pins to Source, Termination pins (J202 and J206) to 100 ohm and J112 to OFF.";
                    text += "\\par•\\tab Set Bias+5V (J110) pin to ext+5V";
                    text += "\\par•\\tab NOTE: Make sure to select correct Probe Head (E2678B) for Channel 1 on the oscilloscope.\\par";
                }
                else
                {
                    imageName = IOPath.Combine(imageNameFolder, "eARC_withoutISI_Differential.png");
                    text = "•\\tab Connect the Common Mode probing board to the DUT ports of the physical layer test board, using SMA matched pair cable";
                    text += "\\par•\\tab Connect the DUT with Common Mode probing board, using a HEAC test fixture";
                    text += "\\par•\\tab Connect 81160A and DSGA to Signal connectors (J201 and J209) using power combiners";
                    text += "\\par•\\tab Connect first probe head to Channel 1 of oscilloscope";
                    text += "\\par•\\tab Connect E2678B socket probe head to differential probe point (J203)";                  
                    text += "\\par•\\tab Connect Common Mode Probing board to the first Analyzer input of DSGA";
                    text += "\\par•\\tab Connect Power Supply Channel 1 to GND and ext+5V connector";
                    text += "\\par•\\tab Set DUT Type (J200 and J210) pins to Source, Termination pins (J202 and J206) to 100 ohm and J112 to OFF.";
                    text += "\\par•\\tab Set Bias+5V (J110) pin to ext+5V";
                    text += "\\par•\\tab NOTE: Make sure to select correct Probe Head (E2678B) for Channel 1 on the oscilloscope.\\par";
                }

               

                // ShowConnection
                connection = new VFConnectionSetup("HDMI Earc", text, imageName);
                // Cancel is hidden, so the dialog result is not checked.
                UserInteraction.ShowConnection(connection, saveLastUserDecision:true, cancelVisible:false);
            }
            catch (Exception ex)
            {                
                // Shows only the exception message; the caller carries on as if the dialog had
                // been shown.
                UserInteraction.ShowMessage("An unknown error occurred while trying to display the " +
                    "connection diagram.\r\n\r\nDetails: " + ex.Message,
                    "Cannot show diagram", UserInteraction.OptionsE.OK, UserInteraction.IconE.Error);
            }
        }

        #region Audio Enhancements
        /// <summary>
        /// Captures waveform and converts it into a binary string
        /// </summary>
        public void DecodeAudioData()
        {
            // Runs a full capture and decode and fills m_AudioTestResult with IEC60958-1 checks. A
            // check that finds a problem gets Result false and a message. A check without a
            // problem is still added, with Result and Text left at their defaults.
            try
            {
                m_AudioTestResult = new VFTestResultNode("IEC60958-1");
                VFTestResultNode subStruct = m_AudioTestResult.AddSubitem("4-1 Structure of format");
                VFTestResultNode subChannelCoding = m_AudioTestResult.AddSubitem("4-2 Channel Coding");
                VFTestResultNode subFramePreamble = m_AudioTestResult.AddSubitem("4-3 Preambles");
                VFTestResultNode chStatus = m_AudioTestResult.AddSubitem("5-3 Channel Status Bit");
                VFTestResultNode subAudioSample = subStruct.AddSubitem("4-1.1 Sub-frame format");
                VFTestResultNode subFormatBiphase = subStruct.AddSubitem("4-1.2 Frame Format");

                VFLogger.Instance.Internal("Decode Audio Data!");
                m_ErrorMessages.Clear();

                // calculate the minimum data rate 
                double dataRate = VFAudioCoding.GetFrequencyFromSampleFrequencyEnum(VFSampleFreqeuncyE.F192kHz)
                    * 2 * 2 * 32;
                string preambleResult;

                // dataRate is the lookup's frequency for 192 kHz times 2·2·32 = 128; if that
                // frequency is 192000, the product is 24,576,000. Digitizing uses it only for its
                // edge tolerance and gap threshold, because automatic rate detection replaces it
                // afterwards. A non-empty preambleResult from the splitter marks a preamble
                // failure.
                string[] subFrames = VFAudioCoding.SplitIntoSubFrames(CaptureAndDigitizeAudioData( dataRate
                    ),true, out preambleResult);

                m_AudioStream = new VFAudioStream();

                VFTestResultNode subFramecheckPreamble = subFormatBiphase.AddSubitem("check preamble occurrence");
                VFTestResultNode subcheckPreamble = subAudioSample.AddSubitem("check preamble occurrence");
                VFTestResultNode subFramePreambleResult = subFramePreamble.AddSubitem("check preamble occurrence");

                // The same preamble message is reported under three sections of the tree.
                if(preambleResult!="")
                {
                    subFramecheckPreamble.Text = preambleResult;
                    subFramecheckPreamble.Result = false;
                    subFramePreambleResult.Text = preambleResult;
                    subFramePreambleResult.Result = false;
                    subcheckPreamble.Text = preambleResult;
                    subcheckPreamble.Result = false;

                    VFLogger.Instance.Internal("Found Preamble errors: " + preambleResult);
                }
                VFLogger.Instance.Internal("Found " + subFrames.Length + " audio sub-frames");

                // decode all sub-frames
                List<string> subFramesBinary = new List<string>();
                int errors = 0;
                int errors2 = 0;
                // Each sub-frame is checked in its raw form for runs of three equal symbols and
                // then decoded; a decoded sub-frame is expected to hold exactly 28 bits.
                for (int i = 0; i < subFrames.Length; i++)
                {
                    if (subFrames[i].Contains("111") || subFrames[i].Contains("000"))
                        errors2++;
                    subFramesBinary.Add(VFAudioCoding.DecodeBiphaseMark(subFrames[i]));

                    // Reads the entry just added, which is the decode of subFrames[i].
                    if (subFramesBinary[subFramesBinary.Count - 1].Length != 28)
                        errors++;
                }

                VFTestResultNode subCheckSubFrame = subAudioSample.AddSubitem("check sub-frame length");
                if (errors != 0)
                {
                    subCheckSubFrame.Text = "Found " + errors + " sub-frame(s) with invalid length!";
                    subCheckSubFrame.Result = false;

                    VFLogger.Instance.Internal("Found " + errors + " sub-frame(s) with invalid length!");
                }

                VFTestResultNode subCheckSubFrame2 = subChannelCoding.AddSubitem("check biphase mark coding");
                if (errors2 != 0)
                {
                    subCheckSubFrame2.Text = "Found " + errors2 + " illegal '111' or '000' character(s)!";
                    subCheckSubFrame2.Result = false;

                    VFLogger.Instance.Internal("Found " + errors2 + " illegal '111' or '000' character(s)!");
                }

                // ParseAudioStream reports parity problems as message text and the channel status
                // as a flag.
                m_AudioStream.ParseAudioStream(subFramesBinary.ToArray(), out string parityResult,
                    out bool channelStatusBit, out bool audioSampleParityTest);

                VFTestResultNode checkChStatus = chStatus.AddSubitem("check channel status bit 0='0'");
                VFTestResultNode checkASParity = subAudioSample.AddSubitem("check parity");

                if(parityResult != "")
                {
                    checkASParity.Result = false;
                    checkASParity.Text = parityResult;
                }               
                // A false channelStatusBit marks the check failed without setting a message.
                if (!channelStatusBit)
                {
                    checkChStatus.Result = false;
                }
            }
            catch(Exception ex)
            {
                // The partly built tree is discarded, so a caller reading AudioTestResult after a
                // failure sees only this node with the exception message, and the exception still
                // reaches the caller.
                m_AudioTestResult = new VFTestResultNode("IEC60958-1");
                m_AudioTestResult.Result = false;
                m_AudioTestResult.Text = ex.Message;
                throw ex;
            }
        }

        /// <summary>
        /// Lab ready solution with calculation of trigger offset
        /// </summary>
        /// <param name="dataRate"></param>
        /// <returns></returns>
        private string CaptureAndDigitizeAudioData(double dataRate)
        {            
            // Forces collections before and after handling the large waveform array, and switches
            // this thread to English culture before the scope is configured.
            GC.Collect();

            VFCulture.SetCultureEnglishOnCurrentThread();

            // SetupScopeForAudio writes AudioThreshold, which the digitize settings below read, so
            // this order must stay.
            VFScopeWaveformSetup setup = SetupScopeForAudio();

            double[] waveform = CaptureWaveForm(setup);

            VFDigitizeSetup digitizeSetup = new VFDigitizeSetup();
            digitizeSetup.DataRate = dataRate;
            // With two levels, samples at or below the threshold become 0 and the rest become 1.
            digitizeSetup.NrOfLevels = 2;
            digitizeSetup.SampleRate = setup.SampleRate;
            digitizeSetup.LowerThreshold = InstrumentProperties.AudioThreshold;

            // true enables automatic data-rate detection, which replaces dataRate with the rate
            // found from the edges.
            string ret = DigitizeWaveForm(digitizeSetup, waveform, true);

            waveform = null;
            GC.Collect();

            return ret;
        }

        /// <summary>
        /// Lab ready with auto-trigger functions
        /// </summary>
        /// <returns></returns>
        private VFScopeWaveformSetup SetupScopeForAudio()
        {
            // Reset
            m_Dso.Reset();

            #region Define capture parameters
            // Resets the scope, measures the offset and span of both audio channels, builds a math
            // function from them and measures its mean and span, then returns capture settings
            // that trigger on the plus channel. The function's mean becomes AudioThreshold.
            VFScopeWaveformSetup setup = new VFScopeWaveformSetup();

            setup.SampleRate = m_InstrumentParameters.AudioSampleRate;
            setup.NrOfSamples = m_InstrumentParameters.AudioNumberOfSamples;

            // for convenience
            ScopeSourceE sP = m_InstrumentParameters.AudioHeacPlusChannel;
            ScopeSourceE sN = m_InstrumentParameters.AudioHeacMinusChannel;
            ScopeSourceE sF = ScopeSourceE.Function1;

            #endregion

            // Both channels are used single-ended; the difference is formed by a math function
            // below.
            m_Dso.GetChannel(sP).SetSignalTypeDifferential(false);
            m_Dso.GetChannel(sN).SetSignalTypeDifferential(false);

            // First get mean of both separately to deliver a trigger value for an used signal
            double offsetP = AutoDetectOffset(sP, true);
            // Each channel's offset is measured on its own first; offsetP becomes the trigger
            // level below.
            double offsetN = AutoDetectOffset(sN, true);

            double deltaScaleP = AutoScaleScopeSource(sP);
            double deltaScaleN = AutoScaleScopeSource(sN);

            // Only in differential usage the amplitude is super small in normal usage the functional 
            // checks will fail!
            if (Math.Abs(deltaScaleP) < 0.05 && Math.Abs(deltaScaleN) < 0.05)
                throw new VFAutomationException("No audio signal found!");

            // The capture reads Function1, not a physical channel. The check just above throws
            // only when both spans are under 0.05.
            setup.Source = sF;
            // Function1 is set to subtract, with sP and sN as operands, and displayed so that its
            // histogram can be read.
            m_Dso.SetMathFunction(DsoMathFunctionE.Subtract, DSOFunctionE.Function1, sP, sN);
            m_Dso.GetFunction(sF).SetDisplay(true);
            // Offset detection on the function with scaling enabled tries range 16 before 8.
            double newOffset = AutoDetectOffset(setup.Source, true);

            // The mean of the function is needed for the threshold to achieve a 50% point
            m_InstrumentParameters.AudioThreshold = newOffset;

            // The amp of the function is important for the digitize function
            AutoScaleScopeSource(sF);

            // The capture triggers on the plus channel at its own mean level; CaptureWaveForm sets
            // a positive slope, so a rising crossing of that level starts a capture.
            setup.TriggerLevel = offsetP;
            setup.TriggerSource = m_InstrumentParameters.AudioHeacPlusChannel;
            // With TriggerOffset 0, CaptureWaveForm keeps the time position at 0 and skips its
            // offset recalculation.
            setup.TriggerOffset = 0;

            return setup;
        }

        /// <summary>
        /// Setup of scope only, no threshold detection and scaling, new implementation with helper function
        /// </summary>
        /// <param name="setup"></param>
        /// <returns></returns>
        private double[] CaptureWaveForm(VFScopeWaveformSetup setup)
        {
            #region Setup Scope
            // Configures a normal, positive-edge trigger on the setup's trigger source, acquires
            // twice, and returns NrOfSamples Y values of the setup's source. The requested sample
            // rate is replaced by the rate the scope reports after the first acquisition.
            m_Dso.SetTriggerSweep(DsoTriggerSweepE.Normal);
            m_Dso.SetTriggerMode(DsoTriggerModeE.Edge);
            VFTriggerEdgeSetup edgeSetup;
            edgeSetup.Source = setup.TriggerSource;
            edgeSetup.Slope = DsoTriggerSlopeE.Positive;
            m_Dso.SetTriggerEdgeMode(edgeSetup);
            m_Dso.SetTriggerLevel(setup.TriggerSource, setup.TriggerLevel);

            // Channel Setup
            m_Dso.SetSampling(setup.NrOfSamples, setup.SampleRate);
            m_Dso.SetTimeBasePosition(setup.TriggerOffset);
            // Spreads the record over ten divisions: 1,000,000 samples at 1e9 samples/s span 1 ms,
            // which gives 1e-4 per division.
            m_Dso.SetTimeBaseScale((setup.NrOfSamples / setup.SampleRate) / 10);
            m_Dso.SetInterpolate(false);

            m_Dso.DisplaySource(ScopeSourceE.Channel1, false);
            m_Dso.DisplaySource(ScopeSourceE.Channel2, false);
            m_Dso.DisplaySource(ScopeSourceE.Channel3, false);
            m_Dso.DisplaySource(ScopeSourceE.Channel4, false);
            m_Dso.DisplaySource(ScopeSourceE.Function1, false);
            m_Dso.DisplaySource(ScopeSourceE.Function2, false);
            m_Dso.DisplaySource(ScopeSourceE.Function3, false);
            m_Dso.DisplaySource(ScopeSourceE.Function4, false);
            m_Dso.DisplaySource(setup.Source, true);

            // Clearing the display and a half-second pause come before the first single
            // acquisition.
            m_Dso.ClearDisplay.Invoke();
            Thread.Sleep(500);

            #endregion

            #region Acquisition

            // Do Capture (always acquire a single capture)
            m_Dso.AcquireOnce();

            // The rate read back here is used for the timebase and trigger-offset calculations
            // that follow.
            setup.SampleRate = m_Dso.GetSampleRate();

            // Change offset after first acquisition
            m_Dso.SetTimeBaseScale(((setup.NrOfSamples) / setup.SampleRate) / 10);
            // Only a non-zero offset is recalculated, as half the record time less 128 samples,
            // plus the configured TriggerOffset. With 1,000,000 samples at 1e9 samples/s that is
            // 4.99936e-4 before the configured amount is added.
            if (setup.TriggerOffset != 0)
            {
                setup.TriggerOffset = ((setup.NrOfSamples - 1 * 128) / setup.SampleRate) / 2;
                setup.TriggerOffset += m_InstrumentParameters.TriggerOffset;
                m_Dso.SetTimeBasePosition(setup.TriggerOffset);
            }

            // Second one with dso auto timing
            m_Dso.AcquireOnce();
            #endregion

            #region Scaling
            // Reads NrOfSamples points of the displayed source, starting at sample index 0.
            return m_Dso.GetWaveformYData(setup.Source, false, 0, setup.NrOfSamples).ToArray();
            #endregion
        }

        /// <summary>
        /// Digitize mechanism for audio phy layer testing
        /// </summary>
        /// <param name="setup"></param>
        /// <param name="waveform"></param>
        /// <returns></returns>
        private string DigitizeWaveForm(VFDigitizeSetup setup, double[] waveform, bool autoDataRate)
        {
            // Turns the waveform into a string with one symbol per detected bit cell. Samples are
            // thresholded into levels, and level changes are collected as edge positions with a
            // minimum spacing. Gaps of 1.5 cells or more are filled with interpolated positions,
            // and each cell is then reduced to 0, 1 or 2 by the configured bit-recovery method.
            int waveformLength = waveform.Length;
            byte[] logBinary = new byte[waveformLength];

            for (int i = 0; i < waveformLength; i++)
            {
                // The level count is checked for each sample; any count other than 2 or 3 throws
                // on the first sample.
                if (setup.NrOfLevels == 2)
                {
                    if (waveform[i] <= setup.LowerThreshold)
                    {
                        logBinary[i] = 0;
                    }
                    else
                    {
                        logBinary[i] = 1;
                    }
                }
                else if (setup.NrOfLevels == 3)
                {
                    // With three levels, samples between the two thresholds become 2 and samples
                    // above UpperThreshold become 1.
                    if (waveform[i] <= setup.LowerThreshold)
                    {
                        logBinary[i] = 0;
                    }
                    else if (setup.LowerThreshold < waveform[i] && waveform[i] <= setup.UpperThreshold)
                    {
                        logBinary[i] = 2; //Low
                    }
                    else
                    {
                        logBinary[i] = 1;
                    }
                }
                else
                {
                    throw new VFAutomationException("Number of logical levels not supported!");
                }
            }

            // results in 20% reduction of GC collection time!
            waveform = null;
            GC.Collect();

            // factor 0.5 -> add a lower distance than the full distance or there would not be enough distance!
            int edgeDistTol = (int)Math.Round(setup.SampleRate / setup.DataRate * 0.5);
            // factor 1.5 -> Sure is, that every distance between two collection bigger than 1.5 
            // times of the required distance are missing samples.
            int addEdgesFrom = (int)Math.Round(setup.SampleRate / setup.DataRate * 1.5);

            #region Search for Edges
            // only list indecies are usefull 
            List<int> collector = new List<int>();
            // Both tolerances come from the configured rate, before any automatic detection. At
            // 100e6 samples/s and 25e6 bits/s a cell is 4 samples, so a change within 2 samples of
            // the last edge is ignored and a gap of 6 or more samples gets filled. An empty
            // waveform fails here.
            byte nextBit = logBinary[0];

            // An edge is stored as the index of the last sample before the change. A change within
            // edgeDistTol of the previous stored edge is ignored and nextBit is not updated, so
            // once the tolerance has passed, the next sample that still differs from nextBit
            // registers as an edge.
            for (int i = 0; i < waveformLength - 1; i++)
            {
                if (nextBit != logBinary[i + 1])
                {
                    int diff = i;
                    if (collector.Count <= 0 || (diff - collector[collector.Count - 1]) >= edgeDistTol)
                    {
                        collector.Add(diff);
                        nextBit = logBinary[i + 1];
                    }
                }
            }

            // At least one edge is required; a constant waveform has none.
            if (collector.Count < 1)
                throw new VFException("No edges found! Can not proceed!");

            // Three modi
            // 1. Calculate minimal data rate and overwrite setup.datarate
            // -> Search minimal distance in that collector
            // 2. Find minimum and use samples in between
            // -> Not a good solution, because all values are too high and you will read mor "edge" values than
            //    are correct -> that are mainly wrong bit-values
            // 3. Use the setup.data rate (Setup.SampleRate / setup.DataRate)
            // -> In most cases not the correct value because of high freq. values, but could be neccessary
            //    in exceptions!
            if(autoDataRate)
            {
                // Search for minimum over mean:
                /* s = 
                 * d1  d2  d2  d3  d1
                 * |000|111|000|000|111| -> Min
                 */
                int minDistInSamples = FindMinMeanByHistogram(collector.ToArray());
                // The rate becomes the sample rate divided by the most frequent short edge
                // distance; with 4-sample cells at 100e6 samples/s it reads 25e6. The tolerances
                // computed earlier are not recomputed.
                setup.DataRate = setup.SampleRate / minDistInSamples;
                VFLogger.Instance.Internal("Auto Data Rate detection used, detected data rate is: " + new VFValue(setup.DataRate, UnitType.Hz));
            }            

            List<int> collectorTmp = new List<int>();

            // add missing indecies
            for (int i = 0; i < collector.Count - 1; i++)
            {
                // Every original edge is kept. Filled positions for a wide gap are inserted right
                // after its start edge, so the list stays in ascending order.
                collectorTmp.Add(collector[i]);

                int distance = collector[i + 1] - collector[i];
                if (distance >= addEdgesFrom)
                {   // write correct position on index i!
                    // The gap is split into the nearest whole number of cells at the current rate.
                    // A 12-sample gap with 4-sample cells gives temp = 2 and temp2 = 4, which adds
                    // positions at +4 and +8. Math.Round uses banker's rounding, so exact halves
                    // go to the even number.
                    int temp = (int)Math.Round((distance / (setup.SampleRate / setup.DataRate)) - 1);
                    // average data rate over gap
                    double temp2 = ((double)distance / (double)(temp + 1));
                    
                    for (int j = 0; j < temp; j++)
                    {
                        int fillIndex = (int)Math.Round(collector[i] + ((j + 1) * temp2));
                        collectorTmp.Add(fillIndex);
                    }
                }
            }
            // The last edge is added separately because the loop stops one short so that it can
            // read collector[i + 1].
            collectorTmp.Add(collector[collector.Count - 1]);
            #endregion

            #region Calculate Distributions
            // calculate log value between first and last edge
            StringBuilder sb = new StringBuilder(collectorTmp.Count);
            

            // -2 because of the last one, index + distanceHalf > waveformArrayLength!
            for (int i = 0; i < collectorTmp.Count - 2; i++)
            {
                // mid lies edgeDistTol samples after the edge; with edgeDistTol 2 and an edge at
                // 100 it is 102. One symbol is produced per edge except the last two, so the
                // output has collectorTmp.Count - 2 characters.
                int mid = collectorTmp[i] + edgeDistTol;

                // The weighted and majority methods look at the 2·edgeDistTol samples that start
                // at the edge index itself, while the centre method reads a single sample. Any
                // method value other than these first two falls through to majority.
                if (AdvancedProperties.BitRecvoveryMethod == VFBitRecoveryE.WeightedBitValue)
                {
                    byte[] subArray = new byte[edgeDistTol * 2];
                    for (int j = 0; j < subArray.Length; j++)
                        subArray[j] = logBinary[collectorTmp[i] + j];

                    sb.Append(GetWeightedBitValue(subArray));
                }
                else if(AdvancedProperties.BitRecvoveryMethod == VFBitRecoveryE.CenterValue)
                {                                       
                    // Appends the byte as its decimal digit: 0, 1 or 2.
                    sb.Append(logBinary[mid].ToString());
                }
                else
                {
                    byte[] subArray = new byte[edgeDistTol * 2];
                    for (int j = 0; j < subArray.Length; j++)
                        subArray[j] = logBinary[collectorTmp[i] + j];

                    sb.Append(GetMaxOccurenceBitValue(subArray));
                }
                
            }
            #endregion

            // reduce GC time by 20 %
            logBinary = null;
            GC.Collect();

            // Symbols are 0 and 1, plus 2 for a middle level or for a weighted result that rounds
            // to 2.
            return sb.ToString();
        }

        /// <summary>
        /// output waveform array can be used in direkt histogram
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private int FindMinMeanByHistogram(int[] p)
        {
            // Create outlist
            Dictionary<int, int> histRawData = new Dictionary<int,int>();
            // Returns the most frequent edge distance among the smallest third of the distinct
            // distances. Distances 4, 4, 8, 4, 8 give counts {4:3, 8:2}; a third of two keys is
            // zero, the countdown never reaches zero, all keys are scanned, and 4 is returned.
            // Ties keep the smaller distance, because only a strictly larger count replaces the
            // current best.
            List<int> edgeDistances = new List<int>();
            for (int i = 0; i < p.Length - 1; i++)
            {
                edgeDistances.Add(p[i + 1] - p[i]);
            }

            foreach(int value in edgeDistances)
            {
                if(histRawData.ContainsKey(value))
                {
                    histRawData[value]++;
                }
                else
                {
                    histRawData.Add(value, 1);
                }
            }

            Dictionary<int, int> histSortedData = new Dictionary<int, int>();

            int minV = int.MaxValue;
            int maxV = int.MinValue;
            int count = 0;
            // Walks candidate distances upward from 0 and stops once every key has been found, so
            // keys are inserted in ascending order and the loop runs up to the largest distance.
            // With fewer than two positions there are no keys; the walk then covers every
            // non-negative int and the result is 0.
            for(int i = 0; i < int.MaxValue; i++)
            {
                if(histRawData.ContainsKey(i))
                {
                    if (i < minV)
                        minV = i;

                    if (i > maxV)
                        maxV = i; 

                    histSortedData.Add(i, histRawData[i]);
                    count++;
                    if (count == histRawData.Count)
                        break;
                }
            }

            // Find max keys
            int max = 0;
            int maxKeyValue = 0;
            // 1. Divide histogram by three
            int nrOfLoops = histSortedData.Count / 3;
            // With keys 3, 4, 5, 8, 9 and 12 the countdown starts at 2, so only the first two
            // entries enumerated, 3 and 4, are compared. If 4 has the higher count, it is returned
            // even when 8 is more frequent.
            foreach (var pair in histSortedData)
            {
                if(pair.Value > max)
                {
                    max = pair.Value;
                    maxKeyValue = pair.Key;
                }

                nrOfLoops--;
                if (nrOfLoops == 0)
                    break;
            }

            return maxKeyValue;
        }

        /// <summary>
        /// Returns the smallest difference between consecutive positions, or int.MaxValue when
        /// fewer than two positions are given.
        /// </summary>
        private int FindMinEdgeDistance(int[] p)
        {
            int minValue = int.MaxValue;
            for (int i = 0; i < p.Length - 1; i++)
            {
                int a = p[i + 1] - p[i];
                if (a < minValue)
                    minValue = a;
            }
            return minValue;
        }

        /// <summary>
        /// Enumerate the array and count the number of ocurrences of 0 and 1s and return that value which occurs most times
        /// </summary>
        /// <returns></returns>
        private byte GetMaxOccurenceBitValue(byte[] actualValues)
        {
            // Counts 0, 1 and other values. A strict majority is needed to return 2 or 1; every
            // tie involving 0, a tie between 1 and 2, and an empty array all return 0.
            int num0s = 0;
            int num1s = 0;
            int numUndefined = 0;

            for (int i = 0; i < actualValues.Length; i++)
            {
                if (actualValues[i] == 0)
                    num0s += 1;
                else if (actualValues[i] == 1)
                    num1s += 1;
                else
                    numUndefined += 1;
            }
            if (numUndefined > num1s && numUndefined > num0s)
                return 2;
            
            if (num1s > numUndefined && num1s > num0s)
                return 1;

            return 0;
        }

        /// <summary>
        /// Returns the weighted mean level of the window, with samples near the centre counting
        /// most. Zeros are first mapped to 3 so that low, high and middle levels (3, 1 and 2) lie
        /// on one scale, and a rounded result of 3 is mapped back to 0. The caller's array is
        /// changed in place.
        /// </summary>
        public byte GetWeightedBitValue(byte[] values)
        {
            // length should be an even number!!!
            int length = values.Length;
            int mid = length / 2;

            double deltaDistributionValue = 0;
            // Each weight is mid² + 1 - (mid - i)², so the first sample gets 1, the centre gets
            // mid² + 1, and every weight is at least 1. For length 4, mid is 2 and the weights are
            // 1, 4, 5 and 4, summing to 14.
            int maxPossibleMulDistValue = (int)Math.Pow(mid, 2) + 1;//max possible mult-value + 1
            // weight the samples based on the distance to the mid sample
            int MultDistrValue = 0;

            // rewrite all 0 values to 3!
            for (int i = 0; i < length; i++)
            {
                if (values[i] == 0)
                    values[i] = 3;
            }

            // Calculate deltaDistributionValue
            MultDistrValue = 0;
            for (int i = 0; i < length; i++)
            {
                int mDistrValue = maxPossibleMulDistValue - (int)Math.Pow(Math.Abs(mid - i), 2);

                deltaDistributionValue = deltaDistributionValue + mDistrValue;

                MultDistrValue += values[i] * mDistrValue;
            }

            // The window 1,1,0,0 becomes 1,1,3,3: 1+4+15+12 = 32, and 32/14 ≈ 2.29 rounds to 2.
            // The window 0,0,0,0 gives 3 and returns 0; the window 1,1,1,1 gives 1.
            MultDistrValue = (int)Math.Round((MultDistrValue * 1.0 / deltaDistributionValue));

            // return 0 if 3
            if (MultDistrValue == 3)
                MultDistrValue = 0;

            return (byte)MultDistrValue;
        }
        #endregion
        #endregion

        /// <summary>
        /// Programs the tester's common-mode DSGA with the analyzer sequence under invariant
        /// culture.
        /// </summary>
        public void AnalyzeEarc()
        {
            VFLogger.Instance.Internal("Analyze and respond to CM eARC Data with DSGA");

            VFCulture.SetCultureInvariantOnCurrentThread();
            try
            {
                m_AnalyzerDsgaSequence.ProgramInstrument(m_Tester.CommonModeDsga,
                    InstrumentProperties);
            }
            catch (Exception ex)
            {
                // The original exception is not kept; only its message is carried into the new
                // VFAutomationException.
                throw new VFAutomationException("EXCEPTION: " + ex.Message);
            }
        }

        /// <summary>
        /// Polls the DSGA every 200 ms for about two seconds and returns true at the first poll
        /// whose events satisfy CheckResponseFromTxDut. Each poll is judged only on what its own
        /// queries return; results are not combined across polls.
        /// </summary>
        public bool CheckTxDutResponse()
        {
            DateTime startWait = System.DateTime.Now.AddSeconds(2);
            while (System.DateTime.Now < startWait)
            {
                System.Threading.Thread.Sleep(200);
                if (CheckResponseFromTxDut(m_Tester.CommonModeDsga))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Queries ten sequencer events by their enum names. The local variable names differ from
        /// the events they hold; the log lines use the event names.
        /// </summary>
        private bool CheckResponseFromTxDut(VFBit3000 bit3000)
        {
            bool STREAM_VALID_CLK_RDY =
                bit3000.WasTriggerConditionAssertedSinceLastQuery(EarcSequencerEventsE.EventEarcRead.ToString());
            bool STREAM_CLEAR_CLK_RDY =
                bit3000.WasTriggerConditionAssertedSinceLastQuery(EarcSequencerEventsE.EventEarcDeviceId0x74.ToString());
            bool STREAM_INVALID_CLK_RDY =
                bit3000.WasTriggerConditionAssertedSinceLastQuery(EarcSequencerEventsE.EventEarcReadOffset.ToString());
            bool reinitializationRequest =
                bit3000.WasTriggerConditionAssertedSinceLastQuery(EarcSequencerEventsE.EventEarcStop.ToString());

            bool clearCmdlClkRdy =
                bit3000.WasTriggerConditionAssertedSinceLastQuery(EarcSequencerEventsE.EventEarcWrite.ToString());
            bool invalidCmdlClkRdy =
                bit3000.WasTriggerConditionAssertedSinceLastQuery(EarcSequencerEventsE.EventEarcWriteOffset.ToString());
            bool noRdyStreamAssTo1 =
                bit3000.WasTriggerConditionAssertedSinceLastQuery(EarcSequencerEventsE.EventStatCapChng00.ToString());

			bool sampleWa2 =
                bit3000.WasTriggerConditionAssertedSinceLastQuery(EarcSequencerEventsE.EventStatCapChng11.ToString());

            bool wA3 =
                bit3000.WasTriggerConditionAssertedSinceLastQuery(EarcSequencerEventsE.EventStatCapChng10.ToString());

            bool clearWa1 =
                bit3000.WasTriggerConditionAssertedSinceLastQuery(EarcSequencerEventsE.EventStatCapChng01.ToString());

            VFLogger.Instance.Internal("CheckResponseFromTxDut with HdmiAnalyzerDsgaSequence:");
            VFLogger.Instance.Internal(string.Format("'EventEarcRead': {0}",
                STREAM_VALID_CLK_RDY));
            VFLogger.Instance.Internal(string.Format("EventEarcDeviceId': {0}",
                STREAM_CLEAR_CLK_RDY));
            VFLogger.Instance.Internal(string.Format("EventEarcReadOffset': {0}",
                STREAM_INVALID_CLK_RDY));
            VFLogger.Instance.Internal(string.Format("'EventEarcStop': {0}",
                reinitializationRequest));

            VFLogger.Instance.Internal(string.Format("'EventEarcWrite': {0}", clearCmdlClkRdy));
            VFLogger.Instance.Internal(string.Format("'EventEarcWriteOffset': {0}", invalidCmdlClkRdy));
            VFLogger.Instance.Internal(string.Format("'EventStatCapChng00': {0}", noRdyStreamAssTo1));
            VFLogger.Instance.Internal(string.Format("'EventStatCapChng11': {0}", sampleWa2));
            VFLogger.Instance.Internal(string.Format("'EventStatCapChng10': {0}", wA3));
            VFLogger.Instance.Internal(string.Format("'EventStatCapChng01': {0}", clearWa1));
            // Returns true when EventEarcRead, EventEarcDeviceId0x74, EventEarcReadOffset,
            // EventEarcStop, EventEarcWrite and EventEarcWriteOffset all occurred, together with
            // either EventStatCapChng00 and EventStatCapChng11 or EventStatCapChng10 and
            // EventStatCapChng01.
            if ((STREAM_VALID_CLK_RDY && STREAM_CLEAR_CLK_RDY 
                && STREAM_INVALID_CLK_RDY && reinitializationRequest && clearCmdlClkRdy 
                && invalidCmdlClkRdy && noRdyStreamAssTo1 && sampleWa2
                ) || 
                (STREAM_VALID_CLK_RDY && STREAM_CLEAR_CLK_RDY && STREAM_INVALID_CLK_RDY 
                && reinitializationRequest && clearCmdlClkRdy && invalidCmdlClkRdy 
                && wA3 && clearWa1)
                )
            {
                return true;
            }
            return false;
        }






    }
}
