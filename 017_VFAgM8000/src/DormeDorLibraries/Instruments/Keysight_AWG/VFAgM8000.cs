/*
 * Drives a modular bit-error-rate test system over a VISA/SCPI session. At construction a fixed
 * offline set of modules and channels is built, so channel lookups work before any connection;
 * ConnectSpecific later rebuilds that set from the instrument's *OPT? and identifier replies. The
 * module map feeds two channel lists: all channels, and the active subset that every GetChannel
 * lookup searches. Patterns and XML sequences are uploaded as block data; sequence uploads then
 * poll until the generator reports running. Granularity, symbol preset, link-training
 * configuration and sequence control are shared local state that Preset puts back to their
 * defaults.
 */
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Base.Serialization;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Instrument driver for the mainframe and its modules; callers get typed channels from it and
    /// use it for pattern, sequence, group, licence and saved-state operations.
    /// </summary>
    public class VFAgM8000 : VFVisaInstrument
    {
        /// <summary>
        /// Software revisions tagged with a Revision attribute; each member name is the attribute
        /// string with dots turned into underscores.
        /// </summary>
        public enum RevisionE
        {
            [Revision("6.5.550.2")]
            _6_5_550_2,
            [Revision("6.7.500.6")]
            _6_7_500_6,
            [Revision("7.0.550.3")]
            _7_0_550_3,
            [Revision("7.0.600.4")]
            _7_0_600_4,
            [Revision("7.0.640.6")]
            _7_0_640_6,
            [Revision("7.2.40.2")]
            _7_2_40_2,
            [Revision("7.5.700.8")]
            _7_5_700_8
        }

        /// <summary>
        /// Upper amplitude limit in volts for each data-out range, e.g. R3_450mV maps to 0.45 and
        /// R8_1200mV to 1.2.
        /// </summary>
        public static readonly Dictionary<M8000DataOutAmpRangeE, double> OutputAmplitudeRangeLimits = new Dictionary<M8000DataOutAmpRangeE, double>() {
                { M8000DataOutAmpRangeE.R1_150mV, 0.15 }, 
                { M8000DataOutAmpRangeE.R2_300mV, 0.3 }, 
                { M8000DataOutAmpRangeE.R3_450mV, 0.45 }, 
                { M8000DataOutAmpRangeE.R4_600mV, 0.6 }, 
                { M8000DataOutAmpRangeE.R5_750mV, 0.75 }, 
                { M8000DataOutAmpRangeE.R6_900mV, 0.9 }, 
                { M8000DataOutAmpRangeE.R7_1050mV, 1.05 }, 
                { M8000DataOutAmpRangeE.R8_1200mV, 1.2 }
            };

        /// <summary>
        /// Set to true only in ConnectSpecific, when at least one simulation channel is found;
        /// nothing in this class sets it back to false.
        /// </summary>
        private bool m_SimulationMode = false; 
        /// <summary>
        /// Current symbol-frame preset; UpdateCurrentSequencesCodingConfiguration compares against
        /// it to skip needless rewrites, and Preset restores _80B.
        /// </summary>
        private JBertSymbolFramePresetE m_SymbolPreset = JBertSymbolFramePresetE._80B;
        private ILtssmConfiguration m_LtssmConfiguration = null;
        private M8000SequenceControl m_SequenceControl = null;
        private M8000RootScpiWrapperGroup m_ScpiChannel;

        /// <summary>
        /// Each property access builds a new wrapper bound to this session, so holding the returned
        /// object just keeps one wrapper.
        /// </summary>
        public IInstrumentParameter<double> EventStatusEnable
        {
            get { return new ScpiParameterWithRange<double>(this, "*ESE"); }
        }

        public IInstrumentParameter<int> EventStatusRegister
        {
            get { return new ScpiParameterWithRange<int>(this, "*ESR"); }
        }

        public Action OperationCompleteCommand
        {
            get { return (ScpiCommand.Create(this, "*OPC")); }
        }

        public Func<bool> IsOperationComplete
        {
            get { return (ScpiQuery.Create<bool>(this, "*OPC")); }
        }

        /// <summary>
        /// Builds the same *OPC query as IsOperationComplete.
        /// </summary>
        public Func<bool> OperationComplete
        {
            get { return (ScpiQuery.Create<bool>(this, "*OPC")); }
        }

        public IInstrumentParameter<int> StatusByte
        {
            get { return new ScpiParameterWithRange<int>(this, "*STB"); }
        }

        public Func<string[]> GetSequenceNames
        {
            get { return (ScpiQuery.Create<string[]>(this, ":DATA:SEQ:NAM")); }
        }

        /// <summary>
        /// Modules keyed by identifier; the SortedDictionary keeps identifier order, which sets the
        /// order of both channel lists and so what channel index 0 means.
        /// </summary>
        SortedDictionary<string, M8000Module> m_Modules = new SortedDictionary<string, M8000Module>();
        /// <summary>
        /// Upper limit used by SetSequence and Preset when polling for the generator to run.
        /// </summary>
        TimeSpan m_RunningStateTimeOut = TimeSpan.FromSeconds(20);
        M8000GranularityE m_Granularity = M8000GranularityE._80;

        /// <summary>
        /// Sequences whose names contain either prefix survive DeleteSequencesNotFromDormeDor;
        /// GetDataInSequenceNames selects on the second.
        /// </summary>
        private readonly string m_DataOutSequenceNamePrefix = "VFDataOutSequence";
        private readonly string m_DataInSequenceNamePrefix = "VFDataInSequence";

        /// <summary>
        /// CheckModules compares exact runtime types against this list, so a subclass of a listed
        /// module type is not accepted unless it is listed itself.
        /// </summary>
        protected virtual IEnumerable<Type> SupportedModuleTypes { get; } = new List<Type>() { typeof(M8041AModule), typeof(M8051AModule), typeof(M8062AModule) };
        /// <summary>
        /// Produces one parenthesised group per module, "(M1-...)(M2-...)(M3-...)", in the same
        /// shape CreateModulesAndChannels expects from *OPT?.
        /// </summary>
        protected virtual string OfflineOptions { get; } = "(M1-" + M8041AModule.OfflineOptions + ")(M2-" + M8051AModule.OfflineOptions + ")(M3-" + M8062AModule.OfflineOptions + ")";
        /// <summary>
        /// Rewrites each module's "ModuleID." prefix to its slot identifier so
        /// ParseChannelIdentifiers can group the offline channels under M1, M2 and M3.
        /// </summary>
        protected virtual string OfflineIdentifiers { get; } = "(" + M8041AModule.OfflineIdentifiers.Replace("ModuleID.", "M1.") + "," + M8051AModule.OfflineIdentifiers.Replace("ModuleID.", "M2.") + "," + M8062AModule.OfflineIdentifiers.Replace("ModuleID.", "M3.") + ")";

        public VFAgM8000() : this("Keysight M8020A J-BERT")
        { }

        /// <summary>
        /// Builds the SCPI wrapper first and then the offline module and channel set, so lookups
        /// return channels before any connection.
        /// </summary>
        protected VFAgM8000(string instrument) : base(instrument)
        {
            m_company.Value = "Keysight Technologies";
            m_model.Value = instrument;

            m_ScpiChannel = new M8000RootScpiWrapperGroup(this);
            CreateOfflineModulesAndChannels();
        }

        /// <summary>
        /// Module names joined with underscores in identifier order.
        /// </summary>
        public string AllModulesString
        {
            get { return string.Join("_", m_Modules.Values.Select(module => module.Name)); }
        }

        public TimeSpan RunningStateTimeOut
        {
            get { return m_RunningStateTimeOut; }
            set { m_RunningStateTimeOut = value; }
        }

        private M8070VersionE M8070Version { get; set; }

        /// <summary>
        /// Depends on M8070Version, which ConnectSpecific sets from the model string; any value
        /// other than the two handled here throws NotSupportedException.
        /// </summary>
        public string M8070XmlNamespace
        {
            get
            {
                switch (M8070Version)
                {
                    case M8070VersionE.M8070A:
                        return "http://www.agilent.com/schemas/M8000/DataSequence";
                    case M8070VersionE.M8070B:
                        return "http://www.keysight.com/schemas/M8000/DataSequence";
                    default:
                        throw new NotSupportedException(M8070Version.ToString());
                }
            }
        }

        public bool SimulationMode
        {
            get { return m_SimulationMode; }
        }

        public M8000GranularityE Granularity
        {
            get { return m_Granularity; }
            set { m_Granularity = value;}
        }

        /// <summary>
        /// Width value written into generated sequences: _64 gives 1, _66 gives 66, _80 gives 10,
        /// _130 gives 130, _132 gives 132, and any other value gives 1.
        /// </summary>
        public int SymbolWidth
        {
            get
            {
                switch (m_Granularity)
                {
                    case M8000GranularityE._64:
                        return 1;
                    case M8000GranularityE._66:
                        return 66;
                    case M8000GranularityE._80:
                        return 10;
                    case M8000GranularityE._130:
                        return 130;
                    case M8000GranularityE._132:
                        return 132;
                    default:
                        return 1;
                }
            }
        }

        public M8000PhyProtocol PhyProtocol { get; set; }

        public JBertSymbolFramePresetE SymbolPreset
        {
            get { return m_SymbolPreset; }
        }

        public ILtssmConfiguration LtssmConfiguration
        {
            get { return m_LtssmConfiguration; }
            set { m_LtssmConfiguration = value; }
        }

        public M8000SequenceControl SequenceControl
        {
            get { return m_SequenceControl; }
            set {m_SequenceControl = value;}
        }

        public string DataOutSequenceNamePrefix
        {
            get { return m_DataOutSequenceNamePrefix; }
        }

        public string DataInSequenceNamePrefix
        {
            get { return m_DataInSequenceNamePrefix; }
        }

        /// <summary>
        /// Every sequence below starts with this header; the root element is left open and each
        /// caller closes it after adding its own elements.
        /// </summary>
        public string SequenceXmlHeader
        {
            get
            {
                string SequenceXmlHeader = "<?xml version=\"1.0\" encoding=\"utf-16\"?>" +
                                    "<sequenceDefinition xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"" + M8070XmlNamespace + "\">" +
                                    "  <version>1.0.0</version>";
                return SequenceXmlHeader;
            }
        }

        /// <summary>
        /// A sequence with an empty body, carrying only the header and the current symbol width.
        /// </summary>
        public string DummySequence
        {
            get
            {
                string VddSequence = SequenceXmlHeader +
                                    "  <symbolWidth>" + SymbolWidth + "</symbolWidth>" +
                                    "  <sequence>" +
                                    "  </sequence>" +
                                    "</sequenceDefinition>";
                return VddSequence;
            }
        }

        /// <summary>
        /// Reads LtssmConfiguration.ElementName, so the link-training configuration must be set
        /// before this is read or a NullReferenceException follows.
        /// </summary>
        public string DummyAnalyzerLtssmSequence
        {
            get
            {
                return SequenceXmlHeader +
                       " <linkTrainingConfigurations>" +
                       "   <" + LtssmConfiguration.ElementName + "/>" +
                       "  </linkTrainingConfigurations>" +
                       "  <symbolWidth>" + SymbolWidth + "</symbolWidth>" +
                       "  <sequence>" +
                       "  </sequence>" +
                       "</sequenceDefinition>";
            }
        }

        /// <summary>
        /// One 128-long block of static 0 inside a loop, so the output holds a constant level.
        /// </summary>
        public string StaticZeroSequence
        {
            get
            {
                string sequenceAllZeros = SequenceXmlHeader +
                                    "  <symbolWidth>" + SymbolWidth + "</symbolWidth>" +
                                    "  <sequence>" + 
                                    "   <loop>" +
                                    "    <block length=\"128\">" +
                                    "     <static value=\"0\"/>" +
                                    "    </block>" +
                                    "   </loop>" +
                                    "  </sequence>" +
                                    "</sequenceDefinition>";
                return sequenceAllZeros;
            }
        }

        /// <summary>
        /// Matched by substring on the model text; the A check runs first, and a model naming
        /// neither variant throws NotSupportedException, which ConnectSpecific wraps.
        /// </summary>
        private M8070VersionE GetM8070Version(string model)
        {
            if (model.Contains("M8070A"))
            {
                return M8070VersionE.M8070A;
            }
            if (model.Contains("M8070B"))
            {
                return M8070VersionE.M8070B;
            }
            throw new NotSupportedException(model);
        }

        /// <summary>
        /// Order matters: the module map is refilled, unsupported types abort with an exception,
        /// all channels are collected, and only then the active subset is derived from that full
        /// list. An options string with no groups logs a warning and returns with the map cleared
        /// but both channel lists left as they were.
        /// </summary>
        private void CreateModulesAndChannels(string options, string channelIdentifiers)
        {
            m_Modules.Clear();

            // Splitting on both parentheses turns "(M1-A,x)(M2-B)" into "M1-A,x" and "M2-B".
            var listOfModuleStrings = options.Split(new char[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries);
            if (listOfModuleStrings.Length == 0)
            {
                Log.Warning("No Module Found. Check installed modules and licenses of the M8070.");
                return;
            }
            var channelIdentifiersDictionary = ParseChannelIdentifiers(channelIdentifiers);

            var modules = CreateModules(listOfModuleStrings, channelIdentifiersDictionary);

            foreach (var module in modules)
            {
                m_Modules.Add(module.Identifier, module);
            }
            CheckModules();

            CreateAllChannelsList();
            CreateActiveChannelsList();
        }

        /// <summary>
        /// Groups "M1.DataOut1,M1.DataIn1,M2.SysIn" (outer parentheses trimmed) into M1 → [DataIn1,
        /// DataOut1] and M2 → [SysIn]; the sort puts each module's channels in ascending order.
        /// Entries that do not split into exactly two parts at the dot are dropped.
        /// </summary>
        internal static Dictionary<string, List<string>> ParseChannelIdentifiers(string channelIdentifiers)
        {
            var channelIdentifiersDictionary = new Dictionary<string, List<string>>();

            channelIdentifiers = channelIdentifiers.Trim(new char[] { '(', ')' });
            var listOfChannels = new List<string>(channelIdentifiers.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            listOfChannels.Sort();

            foreach (var channel in listOfChannels)
            {
                var channelTuple = channel.Split('.');
                if (channelTuple.Length == 2)
                {
                    var moduleIdentifier = channelTuple[0];
                    var channelIdentifier = channelTuple[1];

                    if (!channelIdentifiersDictionary.ContainsKey(moduleIdentifier))
                    {
                        channelIdentifiersDictionary.Add(moduleIdentifier, new List<string>());
                    }

                    channelIdentifiersDictionary[moduleIdentifier].Add(channelIdentifier);
                }
            }

            return channelIdentifiersDictionary;
        }

        /// <summary>
        /// Each module string looks like "M1-Name,OptA,OptB": the text before the first comma is
        /// split at '-' into identifier and type name, and the rest become options. A string
        /// without '-' throws IndexOutOfRangeException, and an identifier missing from the channel
        /// map throws KeyNotFoundException.
        /// </summary>
        private IEnumerable<M8000Module> CreateModules(string[] moduleStrings, Dictionary<string, List<string>> channelIdentifiersDictionary)
        {
            var modules = new List<M8000Module>();

            foreach (var moduleString in moduleStrings)
            {
                var parts = moduleString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                string[] tokens = parts[0].Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                string moduleIdentifier = tokens[0];
                string moduleName = tokens[1];
                M8000ModuleTypeE moduleType;

                // Names that do not parse to a module type are logged and skipped, not fatal.
                if (!VFUtilities.TryParseEnum(moduleName, out moduleType))
                {
                    Log.Warning("Ignoring unknown module " + moduleName + ".");
                    continue;
                }

                var moduleOptions = new List<string>(parts.Skip(1));

                var channelIdentifiers = channelIdentifiersDictionary[moduleIdentifier];
                var module = M8000ModuleFactory.CreateModule(moduleType, this, moduleIdentifier, moduleOptions, channelIdentifiers);

                // The factory returns null for types it cannot build; those are skipped too.
                if (module == null)
                {
                    Log.Warning(string.Format("Ignoring not supported module {0}.", moduleType));
                    continue;
                }
                modules.Add(module);
            }
            return modules;
        }

        /// <summary>
        /// Throws listing every module whose exact runtime type is missing from
        /// SupportedModuleTypes; CreateModulesAndChannels calls it after filling the map, so the
        /// map stays populated even when this throws.
        /// </summary>
        private void CheckModules()
        {
            var unsupportedModules = m_Modules.Values.Where(module => !(SupportedModuleTypes.Contains(module.GetType())));
            if (unsupportedModules.Any())
            {
                IEnumerable<string> names = unsupportedModules.Select(module => module.Name);
                throw new Exception("Instrument '" + Name + "' does not support module type(s) '" + string.Join(", ", names) + "'.");
            }
        }

        /// <summary>
        /// Same exact-type test as CheckModules but returns the result; an empty module map gives
        /// true.
        /// </summary>
        protected bool CorrectModulesForFamilyAvailable()
        {
            return m_Modules.Values.All(module => SupportedModuleTypes.Contains(module.GetType()));
        }

        public List<SerializableTuple<string, string>> GetModuleIdentifiersAndNames()
        {
            return m_Modules.Values.Select(_module => new SerializableTuple<string, string>(_module.Identifier, _module.Name)).ToList();
        }

        /// <summary>
        /// Every channel of every module, in module order; Connect, Disconnect and Preset walk this
        /// list.
        /// </summary>
        List<VFAgM8000Channel> m_AllChannels = new List<VFAgM8000Channel>();
        /// <summary>
        /// Subset chosen by each module from the full list; all GetChannel and GetAllChannels
        /// lookups search only this list.
        /// </summary>
        List<VFAgM8000Channel> m_ActiveChannels = new List<VFAgM8000Channel>();

        private void CreateAllChannelsList()
        {
            m_AllChannels.Clear();
            foreach (var module in m_Modules.Values)
            {
                m_AllChannels.AddRange(module.Channels);
            }
        }

        /// <summary>
        /// Must run after CreateAllChannelsList, because each module picks its active channels from
        /// m_AllChannels.
        /// </summary>
        private void CreateActiveChannelsList()
        {
            m_ActiveChannels.Clear();
            foreach (var module in m_Modules.Values)
            {
                var activeChannels = module.GetActiveChannels(m_AllChannels);
                m_ActiveChannels.AddRange(activeChannels);
            }
        }

        protected void CreateOfflineModulesAndChannels()
        {
            CreateModulesAndChannels(OfflineOptions, OfflineIdentifiers);
        }

        /// <summary>
        /// An address using inst0 is rewritten to hislip0 before connecting. After the base
        /// connection the model sets the XML namespace version, *OPT? and the identifier query
        /// replace the offline modules with the real ones, simulation mode is set if any simulation
        /// channel exists, and each channel then connects. Any failure is rethrown with the
        /// original as inner exception.
        /// </summary>
        protected override void ConnectSpecific(string address, TimeSpan timeOut, bool queryIdentity, bool performReset)
        {
            try
            {
                if (address.Contains("::inst0::"))
                {
                    Log.Warning(Name + "address contains inst0. This connection type is not supported by " + Name + ". Please change connection type to hislip0 in Station Configuration. Meanwhile hislip0 is used to connect to "+Name);
                    address=address.Replace("::inst0::", "::hislip0::");

                }
                base.ConnectSpecific(address, timeOut, queryIdentity, performReset);
                M8070Version = GetM8070Version(Model);

                m_Options = QueryString("*OPT?");
                var identifiers = QueryString(":SYST:INF:IDEN?");
                CreateModulesAndChannels(m_Options, identifiers);

                foreach (var module in m_Modules.Values)
                {
                    module.LogModuleIdentityAndOptions();
                }

                if (GetSimulationChannel(0) != null)
                {
                    m_SimulationMode = true;
                }

                foreach (var channel in m_AllChannels)
                {
                    channel.Connect();
                }
            }
            catch (Exception e)
            {
                throw new Exception("Could not connect to M8000 system. " + e.Message, e);
            }
        }

        /// <summary>
        /// Channels disconnect before the base session closes, since they use that session.
        /// </summary>
        public override void Disconnect()
        {
            foreach (var channel in m_AllChannels)
            {
                channel.Disconnect();
            }
            base.Disconnect();
        }

        public bool IsOptionInstalled(M8000OptionE option)
        {
            return m_Modules.Values.Any(module => module.IsOptionInstalled(option));
        }

        /// <summary>
        /// Returns licence names that are marked installed and whose date has not yet passed; when
        /// not connected or when the query throws, the array is empty. The reply is split at '('
        /// and each piece is checked for a dotted day.month.year date, read with the de-DE culture,
        /// or else a slash date read with the invariant culture.
        /// </summary>
        public string[] GetHostLicenses()
        {
            var installed_Licences = new List<string>();
            if (!Connected) return installed_Licences.ToArray();

            string allLicences;

            try
            {
                allLicences = QueryString(":SYST:INF:LIC:HOST:LIST?");
            }
            catch (Exception)
            {
                // Query failed, so return empty list (and swallow/hide exception).
                return installed_Licences.ToArray();
            }

            var licencesStrings = allLicences.Split('(');

            string regExPattern_DateMonthDay = @"\d{1,2}\.\d{1,2}\.\d{4}";
            string regExPattern_DayMonthDate = @"\d{1,2}\/\d{1,2}\/\d{4}";

            foreach (var licence in licencesStrings)
            {
                Match match = Regex.Match(licence, regExPattern_DateMonthDay);

                if (match.Length > 0)
                {
                    DateTime parse_date;
                    // If parsing fails the out value is DateTime.MinValue, which compares below
                    // now, so the licence is skipped.
                    DateTime.TryParse(match.Value,
                                            CultureInfo.CreateSpecificCulture("de-DE"),
                                            DateTimeStyles.None,
                                            out parse_date);

                    if (DateTime.Compare(parse_date, DateTime.Now) >= 0)
                    {
                        // With empty entries removed, split[0] is the text before the first quote,
                        // or the first quoted text when the piece starts with a quote.
                        var split = licence.Split(new string[] { "\"" }, StringSplitOptions.RemoveEmptyEntries);
                        var lowerlicence = licence.ToLower();

                        // The "not installed" test comes first because that text also contains
                        // "installed".
                        if (!lowerlicence.Contains("not installed") && lowerlicence.Contains("installed"))
                        {
                            installed_Licences.Add(split[0]);
                        }
                    }
                }
                else
                {
                    // check for US format month/day/year

                    match = Regex.Match(licence, regExPattern_DayMonthDate);
                    // Same check as above for the slash form, whose date is read as month/day/year
                    // by the invariant culture; pieces with neither date form are ignored.
                    if (match.Length > 0)
                    {
                        DateTime parse_date;
                        DateTime.TryParse(match.Value,
                                                CultureInfo.InvariantCulture,
                                                DateTimeStyles.None,
                                                out parse_date);

                        if (DateTime.Compare(parse_date, DateTime.Now) >= 0)
                        {
                            var split = licence.Split(new string[] { "\"" }, StringSplitOptions.RemoveEmptyEntries);
                            var lowerlicence = licence.ToLower();

                            if (!lowerlicence.Contains("not installed") && lowerlicence.Contains("installed"))
                            {
                                installed_Licences.Add(split[0]);
                            }
                        }
                    }
                }
            }

            return installed_Licences.ToArray();
        }
        /// <summary>
        /// An empty reply splits into one empty string, which the RemoveAll drops, giving an empty
        /// list.
        /// </summary>
        public List<string> GetDefinedGroups()
        {
            var GroupList = new List<string>(QueryString(":SYSTem:INSTrument:GROup:LIST?").Split(','));
            for(int idx = 0; idx < GroupList.Count;idx++)
            {
                GroupList[idx] = GroupList[idx].Trim('"');
            }

            GroupList.RemoveAll(string.IsNullOrEmpty);
            return GroupList;
        }
        /// <summary>
        /// The name goes inside single quotes as-is.
        /// </summary>
        public void DeleteGroup(string groupName)
        {
            SendCommand(":SYSTem:INSTrument:GROup:DELete '" + groupName + "'");
        }

        public void DeleteAllGroups()
        {
            foreach (var GroupName in GetDefinedGroups())
            {
                DeleteGroup(GroupName);
            }
        }

        /// <summary>
        /// The parameterless overloads return the first active channel of the requested type, or
        /// null when none is active.
        /// </summary>
        public M8000SystemChannel GetSystemChannel()
        {
            return GetChannel<M8000SystemChannel>();
        }

        public IM8000ClkGenChannel GetClkGenChannel()
        {
            return GetChannel<IM8000ClkGenChannel>();
        }

        public M8000DataInChannel GetDataInChannel(int channelIndex)
        {
            return GetChannel<M8000DataInChannel>(channelIndex);
        }

        public M8000DataInChannel GetDataInChannel(string channelIdentifier)
        {
            return (M8000DataInChannel)GetChannel(channelIdentifier);
        }

        public VFAgM8000Channel GetDataOutChannel(int channelIndex)
        {
            return (VFAgM8000Channel)GetChannel<IM8000DataOutChannel>(channelIndex);
        }

        public VFAgM8000Channel GetDataOutChannel(string channelIdentifier)
        {
            return GetChannel(channelIdentifier);
        }

        public VFAgM8000SimulationChannel GetSimulationChannel(int channelIndex)
        {
            return GetChannel<VFAgM8000SimulationChannel>(channelIndex);
        }

        public M8000ClkOutChannel GetClkOutChannel()
        {
            return GetChannel<M8000ClkOutChannel>();
        }

        public M8000TrigOutChannel GetTrigOutChannel()
        {
            return GetChannel<M8000TrigOutChannel>();
        }

        /// <summary>
        /// Index counts only active channels of the type whose identifier contains "SysOut".
        /// </summary>
        public IM8000AmplifierOutChannel GetSysOutChannel(int channelIndex)
        {
            return GetChannel<IM8000AmplifierOutChannel>("SysOut", channelIndex);
        }

        /// <summary>
        /// Only the SysIn and CtrlIn sink types are mapped; any other throws NotSupportedException.
        /// </summary>
        public VFAgM8000InChannel GetTriggerInputChannel(int channelIndex, TriggerSinkTypeE triggerInput)
        {
            switch (triggerInput)
            {
                case TriggerSinkTypeE.SysIn:
                    return GetSysInChannel(channelIndex);
                case TriggerSinkTypeE.CtrlIn:
                    return GetCtrlInChannel(channelIndex);
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Strips the module prefix, so "M2.SysIn1" becomes "SysIn1"; channelIdentifier is not used
        /// here.
        /// </summary>
        public virtual string GetTriggerInputSequenceChannelName(string channelIdentifier, string triggerHardwareIdentifier)
        {
            return RemoveModuleFromIdentifer(triggerHardwareIdentifier);
        }

        /// <summary>
        /// Takes the text after the first dot; an identifier with no dot throws
        /// IndexOutOfRangeException.
        /// </summary>
        protected string RemoveModuleFromIdentifer(string identifier)
        {
            return identifier.Split(new char[] { '.' })[1];
        }

        public VFAgM8000InChannel GetSysInChannel(int channelIndex)
        {
            return GetChannel<VFAgM8000InChannel>("SysIn", channelIndex);
        }

        public IM8000AmplifierOutChannel GetCtrlOutChannel(int channelIndex)
        {
            return GetChannel<IM8000AmplifierOutChannel>("CtrlOut", channelIndex);
        }

        public VFAgM8000InChannel GetCtrlInChannel(int channelIndex)
        {
            return GetChannel<VFAgM8000InChannel>("CtrlIn", channelIndex);
        }

        /// <summary>
        /// Exact identifier match against active channels only; inactive or unknown identifiers
        /// give null.
        /// </summary>
        private VFAgM8000Channel GetChannel(string identifier)
        {
            foreach (var channel in m_ActiveChannels)
            {
                if (channel.Identifier == identifier)
                {
                    return channel;
                }
            }
            return null;
        }

        /// <summary>
        /// Index is counted within the matching active channels in module order; an index at or
        /// past the count gives null, while a negative index throws from the list indexer.
        /// </summary>
        private ChannelT GetChannel<ChannelT>(int channelIndex) where ChannelT : class
        {
            var channels = GetAllChannels<ChannelT>();
            if (channelIndex >= channels.Count)
            {
                return null;
            }
            return channels[channelIndex];
        }

        private ChannelT GetChannel<ChannelT>(string typeName, int channelIndex) where ChannelT : class
        {
            var channels = GetAllChannels<ChannelT>(typeName);
            if (channelIndex >= channels.Count)
            {
                return null;
            }
            return channels[channelIndex];
        }

        private ChannelT GetChannel<ChannelT>() where ChannelT : class
        {
            foreach (var channel in m_ActiveChannels)
            {
                var c = channel as ChannelT;
                if (c != null)
                {
                    return c;
                }
            }
            return null;
        }

        public int GetNumberOfChannels<ChannelT>() where ChannelT : class
        {
            var numberOfChannels = 0;
            foreach (var channel in m_ActiveChannels)
            {
                var c = channel as ChannelT;
                if (c != null)
                {
                    numberOfChannels++;
                }
            }
            return numberOfChannels;
        }

        public IList<ChannelT> GetAllChannels<ChannelT>() where ChannelT : class
        {
            var channels = new List<ChannelT>();
            foreach (var channel in m_ActiveChannels)
            {
                var c = channel as ChannelT;
                if (c != null)
                {
                    channels.Add(c);
                }
            }
            return channels;
        }

        /// <summary>
        /// The type name is a substring test on the identifier, so "SysIn" matches every identifier
        /// containing that text.
        /// </summary>
        public IList<ChannelT> GetAllChannels<ChannelT>(string typeName) where ChannelT : class
        {
            var channels = new List<ChannelT>();
            foreach (var channel in m_ActiveChannels)
            {
                var c = channel as ChannelT;
                if (c != null && channel.Identifier.Contains(typeName))
                {
                    channels.Add(c);
                }
            }
            return channels;
        }
        /// <summary>
        /// For each mux module, switches mux mode, then rebuilds the active channel list because
        /// the active set can change, and deletes sequences whose names lack both prefixes.
        /// </summary>
        public void EnableMuxModule(bool enable)
        {
            foreach (var module in m_Modules.Values)
            {
                var muxModule = module as M8062AModule;
                if (muxModule != null)
                {
                    muxModule.EnableMux(enable);
                    CreateActiveChannelsList();
                    DeleteSequencesNotFromDormeDor();
                }
            }
        }
        /// <summary>
        /// Names containing either prefix are kept; empty names, such as the single empty entry
        /// from an empty reply, are skipped.
        /// </summary>
        private void DeleteSequencesNotFromDormeDor()
        {
            string[] SequenceNames= GetAllSequenceNames();
            foreach (var sequenceName in SequenceNames)
            {
                if (!sequenceName.IsNullOrEmpty() && (!sequenceName.Contains(m_DataOutSequenceNamePrefix)) && (!sequenceName.Contains(m_DataInSequenceNamePrefix)))
                {
                    DeleteSequence(sequenceName);
                }
            }
        }

        /// <summary>
        /// Reports only the first mux module in identifier order; false when there is none.
        /// </summary>
        public bool IsMuxModuleEnabled()
        {
            foreach (var module in m_Modules.Values)
            {
                var muxModule = module as M8062AModule;
                if (muxModule != null)
                {
                    return muxModule.IsMuxEnabled();
                }
            }
            return false;
        }

        /// <summary>
        /// Enabled means any mode other than NONe; a non-mux module gets the default NONe status,
        /// and an unknown identifier throws KeyNotFoundException from the map indexer.
        /// </summary>
        public bool IsMuxModuleEnabled(string moduleIdentifier)
        {
            return (GetMuxStatus(moduleIdentifier).Mode != M8000MuxModeE.NONe);
        }

        /// <summary>
        /// Matches the given identifier against each mux module's corresponding data-module
        /// identifier; the mux mode is not queried here, unlike the private overload.
        /// </summary>
        public bool IsDataModuleForEnabledMux(string moduleIdentifier)
        {

            foreach (var module in m_Modules.Values)
            {
                var muxModule = module as M8062AModule;
                if (muxModule != null && muxModule.GetCorrespondingM8041AModuleIdentifier() == moduleIdentifier)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only when the mux mode is not NONe and its reported data location equals the data
        /// module identifier.
        /// </summary>
        private bool IsDataModuleForEnabledMux(string muxModuleIdentifier, string dataModuleIdentifier)
        {
            var muxStatus = GetMuxStatus(muxModuleIdentifier);
            return muxStatus.Mode != M8000MuxModeE.NONe && muxStatus.DataLocation == dataModuleIdentifier;
        }

        internal string GetDataModuleForEnabledMuxIdentifier(string muxModuleIdentifier)
        {
            return GetMuxStatus(muxModuleIdentifier).DataLocation;
        }

        /// <summary>
        /// Fallback status for modules that are not mux modules: mode NONe and empty location and
        /// resource.
        /// </summary>
        private M8000MuxStatus GetMuxStatus(string moduleIdentifier)
        {
            M8000MuxStatus defaultStatus = new M8000MuxStatus
            {
                Mode = M8000MuxModeE.NONe,
                DataLocation = "",
                VisaResource = ""
            };

            var module = m_Modules[moduleIdentifier] as M8062AModule;
            if (module != null)
            {
                return module.GetMuxStatus();
            }

            return defaultStatus;
        }

        /// <summary>
        /// TryGetValue makes unknown identifiers return false instead of throwing.
        /// </summary>
        internal bool IsMuxModuleIdentifier(string moduleIdentifier)
        {
            M8000Module module;
            return m_Modules.TryGetValue(moduleIdentifier, out module) && IsMuxModule(module);
        }

        internal bool IsMuxModule(M8000Module module)
        {
            return module is M8062AModule;
        }

        public void EnableAwgSinusoidalInterference()
        {
            foreach (var module in m_Modules.Values)
            {
                var awg = module as IM8000ConfigurableMemoryModule;
                if (awg != null)
                {
                    awg.EnableSinusoidalInterference();
                }
            }
        }

        public void EnableAwgRandomInterference()
        {
            foreach (var module in m_Modules.Values)
            {
                var awg = module as IM8000ConfigurableMemoryModule;
                if (awg != null)
                {
                    awg.EnableRandomInterferenceInterference();
                }
            }
        }

        /// <summary>
        /// Type test only; since CheckModules rejects types not in SupportedModuleTypes, this can
        /// be true only where a subclass lists that type.
        /// </summary>
        public bool HasAwgModule()
        {
            return HasModule<M819xAModule>();
        }

        public bool HasModule<ModuleT>() where ModuleT : M8000Module
        {
            return m_Modules.Values.Any(module => module is ModuleT);
        }

        /// <summary>
        /// E.g. ("P", 64) with the defaults sends ":DATA:PATT:USE 'P',64,RZERO,ON,ON"; the encoding
        /// name is sent upper-cased.
        /// </summary>
        public void CreatePatternEntry(string patternName, long numberSymbols, PatternEncodingE symbolCoding = PatternEncodingE.RZero, bool maskUsed = true, bool squelchUsed = true)
        {
            SendCommand(string.Format(":DATA:PATT:USE '{0}',{1},{2},{3},{4}", patternName, numberSymbols, symbolCoding.ToString().ToUpper(), maskUsed ? "ON" : "OFF", squelchUsed ? "ON" : "OFF"));
        }

        /// <summary>
        /// Sets the packing for the format first (1 for unsigned, 4 for hex; other formats send no
        /// packing command), creates the entry, then writes the data at offset 0 as a block.
        /// </summary>
        public void SetPattern(string patternName, string patternString, PatternFormatE format, PatternEncodingE symbolCoding, long numberOfSybols, bool maskUsed = true, bool squelchUsed = true)
        {
            switch (format)
            {
                case PatternFormatE.Unsigned:
                    {
                        SendCommand(":DATA:PATT:PACK 1");
                    }
                    break;
                case PatternFormatE.Hex:
                    {
                        SendCommand(":DATA:PATT:PACK 4");
                    }
                    break;
            }

            CreatePatternEntry(patternName, numberOfSybols, symbolCoding, maskUsed, squelchUsed);

            var IEEEBlockHeader = CreateIEEEBlockHeader(patternString);
            long patternLength = patternString.Length;
            // Each hex character carries four symbols, so "A5F" gives a length of 12.
            if (format == PatternFormatE.Hex)
            {
                // in hex mode, the value is automatically extended to 4 symbols
                patternLength = patternString.Length * 4;
            }
            SendCommand(string.Format(":DATA:PATT:IDAT '{0}',{1},{2},{3}{4}", patternName, 0, patternLength, IEEEBlockHeader, patternString));
        }

        public void DeletePattern(string patternName)
        {
            SendCommand(string.Format(":DATA:PATT:DEL '{0}'", patternName));
        }

        /// <summary>
        /// Returns 0 without querying when not connected.
        /// </summary>
        public virtual int GetPatternLength(string patternName)
        {
            if (!Connected) return 0;
            return QueryInt("GetPatternLength", string.Format(":DATA:PATT:BLEN? '{0}'", patternName));
        }

        /// <summary>
        /// Sends NEW only when no existing name, with quotes trimmed, equals the requested one, so
        /// repeated calls create at most one entry.
        /// </summary>
        public void CreateSequenceEntry(string sequenceName)
        {
            foreach (var sequence in GetSequenceNames.Invoke())
            {
                if (sequence.Trim('"') == sequenceName)
                {
                    return;
                }
            }
            SendCommand(string.Format(":DATA:SEQ:NEW '{0}'", sequenceName));
            return;

        }

        /// <summary>
        /// Offline this returns the single placeholder "OfflineSequence"; connected, quotes are
        /// stripped and the reply split on commas, so an empty reply gives one empty string.
        /// </summary>
        public string[] GetAllSequenceNames()
        {
            string names = "OfflineSequence";

            if (Connected)
            {
                names = QueryString(":DATA:SEQ:NAM?").Replace("\"", "");
            }

            return names.Split(',');
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when no name contains the data-in prefix.
        /// </summary>
        public IEnumerable<string> GetDataInSequenceNames()
        {
            var sequences = GetAllSequenceNames().Where(sequence => sequence.Contains(DataInSequenceNamePrefix));
            if (sequences.Count() >= 1) return sequences;
            
            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// DEL is sent only for an exact name match; returns false when the name is not listed.
        /// </summary>
        public bool DeleteSequence(string sequenceName)
        {
            foreach (var name in GetAllSequenceNames())
            {
                if (name == sequenceName)
                {
                    SendCommand(string.Format(":DATA:SEQ:DEL '{0}'", sequenceName));
                    return true;
                }
            }
            return false;
        }

        public void DeleteAllSequences()
        {
            SendCommand(":DATA:SEQ:DALL");
        }

        /// <summary>
        /// Joins identifiers with commas, e.g. "M1.DataOut1,M1.DataOut2"; an empty list means no
        /// BIND part is sent.
        /// </summary>
        public void SetSequence(string sequenceName, string sequence, IEnumerable<string> channelIdentifiers)
        {
            var identifierList = string.Join(",", channelIdentifiers);
            SetSequence(sequenceName, sequence, identifierList);

        }
        public void SetSequence(string sequenceName, string sequence, params string[] channelIdentifiers)
        {
            SetSequence(sequenceName, sequence, new List<string>(channelIdentifiers));
        }

        /// <summary>
        /// The bind and value commands go in one message separated by ';', so the binding is
        /// applied before the value. Line breaks are removed before the block header is built so
        /// the header length covers the data actually sent. The wait afterwards returns after at
        /// most the running timeout; its result is not checked.
        /// </summary>
        private void SetSequence(string sequenceName, string sequence, string identifierList)
        {
            CreateSequenceEntry(sequenceName);

            var scpi =
                !string.IsNullOrEmpty(identifierList) ?
                       ":DATA:SEQ:BIND '" + sequenceName + "', '" + identifierList + "';" : "";


            sequence = sequence.Replace("\n", "").Replace("\r", "");
            var IEEEBlockHeader = CreateIEEEBlockHeader(sequence);
            scpi += ":DATA:SEQ:VAL '" + sequenceName + "'," + IEEEBlockHeader + sequence;
            SendCommand(scpi);

            Thread.Sleep(TimeSpan.FromMilliseconds(1));
            WaitForRunning(m_RunningStateTimeOut);
        }

        /// <summary>
        /// Returns "" when not connected; otherwise the raw byte block is turned into a string with
        /// code page 28591.
        /// </summary>
        public string GetSequence(string sequenceName)
        {
            if (!Connected) return "";
            return System.Text.Encoding.GetEncoding(28591).GetString(QueryUInt8Array("GetSequence", string.Format(":DATA:SEQ:VAL? '{0}'", sequenceName)));
        }

        /// <summary>
        /// Restarts each listed sequence whose bound channels all allow a restart.
        /// </summary>
        public void RestartSequence()
        {
            var sequences = GetAllSequenceNames();
            foreach (var sequence in sequences)
            {
                if (CanRestartSequence(sequence)) RestartSequence(sequence);
            }
        }

        /// <summary>
        /// Does nothing offline; when connected, GetDataInSequenceNames throws if no data-in
        /// sequence exists.
        /// </summary>
        public void RestartDataInSequence(int sequenceBlock)
        {
            if (!Connected) return;

            var sequicesInNames = GetDataInSequenceNames();
            foreach (var sequence in sequicesInNames)
            {
                if (CanRestartSequence(sequence)) RestartSequence(sequence, sequenceBlock);
            }
        }

        /// <summary>
        /// Every bound identifier, quotes trimmed, must resolve to an active channel that allows a
        /// restart; an unknown identifier gives null and so false, while an empty binding list
        /// gives true.
        /// </summary>
        private bool CanRestartSequence(string sequenceName)
        {
            if(string.IsNullOrWhiteSpace(sequenceName)) {
                return false;
            }
            return ChannelsBoundToSequence.Get(sequenceName).All(identifier => { return GetChannel(identifier.Trim('"'))?.CanRestartSequence == true; });
        }

        private IInstrumentParameter<string, string[]> ChannelsBoundToSequence
        {
            get { return new ScpiParameter<string, string[]>(this, ":DATA:SEQ:BIND"); }
        }

        public void RestartSequence(string sequence)
        {
            SendCommand(string.Format(":DATA:SEQ:REST '{0}'", sequence));
        }

        public void RestartSequence(string sequence, int sequenceBlock)
        {
            SendCommand(string.Format(":DATA:SEQ:REST '{0}', {1}", sequence, sequenceBlock));
        }

        /// <summary>
        /// Returns -1 without querying when not connected.
        /// </summary>
        public int GetCurrentSequenceBlock(string sequenceName)
        {
            if (!Connected) return -1;
            return QueryInt("GetCurrentSequenceBlock", string.Format(":DATA:SEQ:BLOCk? '{0}'", sequenceName));
        }

        public void BreakSequence()
        {
            GetSystemChannel().BreakSequence();
        }

        public string[] GetSequenceBindLocations(string sequenceName)
        {
            //returns a list of identifiers if a sequence is binding to a location, or an empty string if not
            string[] identifierList = QueryString(":DATA:SEQ:BIND? '" + sequenceName + "'").Split(',');

            for (int i = 0; i < identifierList.Length; i++ )
            {
                identifierList[i] = identifierList[i].Replace("\"", "");
            }

            return identifierList;
        }

        /// <summary>
        /// Runs only when the preset changes. Each real sequence is read back with its bindings,
        /// its coding configuration is rewritten for the new preset, and it is uploaded again to
        /// the same channels; empty names and the offline placeholder are skipped.
        /// </summary>
        public void UpdateCurrentSequencesCodingConfiguration(JBertSymbolFramePresetE preset)
        {
            if (m_SymbolPreset != preset)
            {
                m_SymbolPreset = preset;
                var M8000SequenceGenerator = new M8000SequenceGenerator();
                string[] allSequenceNames = GetAllSequenceNames();
                foreach (string seq in allSequenceNames)
                {
                    if (seq.Length > 0 && seq != "OfflineSequence")
                    {
                        string sequenceString = GetSequence(seq);
                        string[] identifiers = GetSequenceBindLocations(seq);

                        sequenceString = M8000SequenceGenerator.UpdateSequenceCodingConfiguration(sequenceString, preset, M8070XmlNamespace);

                        SetSequence(seq, sequenceString, identifiers);
                    }

                }

            }
        }

        public double GetFrequency()
        {
            return GetClkGenChannel().GetDataRate();
        }

        public string GetLinkTrainingLog()
        {
            return QueryString(":SYST:INST:LTR?");
        }

        public void ClearLinkTrainingLog()
        {
            SendCommand(":SYST:INST:LTR:CLE");
        }

        /// <summary>
        /// Returns 1 offline; connected, *OPC? answers only once pending operations finish, so the
        /// session timeout limits how long this blocks.
        /// </summary>
        public int NoOperationPending()
        {
            if (!Connected) return 1;
            return QueryInt("OPC? Command", "*OPC?");
        }

        /// <summary>
        /// Order matters: groups go before the reset, the reset is given up to 60 s to complete,
        /// the active channel list is rebuilt, sequences are deleted between waits for the
        /// generator to run, and only then is each channel preset and the local state restored,
        /// with granularity _80 giving symbol width 10.
        /// </summary>
        public virtual void Preset()
        {
            DeleteAllGroups();
            Reset();
            WaitForOperationComplete(60000);
            ClearErrorQueue();
            CreateActiveChannelsList();

            WaitForRunning(m_RunningStateTimeOut);

            DeleteAllSequences();

            WaitForRunning(m_RunningStateTimeOut);

            ClearErrorQueue();

            foreach (var channel in m_AllChannels)
            {
                channel.Preset();
            }

            m_Granularity = M8000GranularityE._80;
            m_SymbolPreset = JBertSymbolFramePresetE._80B;
            m_LtssmConfiguration = null;
            m_SequenceControl = null;
        }

        public virtual bool WaitForOperationComplete(int timeoutInMilliseconds)
        {
            return WaitForOperationComplete(TimeSpan.FromMilliseconds(timeoutInMilliseconds));
        }

        /// <summary>
        /// Swaps in the given session timeout for one *OPC? query; any exception, such as a
        /// timeout, gives false, and the old timeout is restored in every case. Offline this
        /// returns true at once.
        /// </summary>
        public virtual bool WaitForOperationComplete(TimeSpan timeout)
        {
            if (!Connected) return true;

            var oldTimeout = TimeOut;
            TimeOut = timeout;

            try
            {
                NoOperationPending();
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                TimeOut = oldTimeout;
            }
            return true;
        }

        public virtual bool WaitForRunning()
        {
            return WaitForRunning(RunningStateTimeOut);
        }

        /// <summary>
        /// Sleeps 100 ms before each check, so even a zero timeout checks once; returns true
        /// offline, or false once the timeout passes without the generator running.
        /// </summary>
        public virtual bool WaitForRunning(TimeSpan timeout)
        {
            if (!Connected) return true;
            var startTime = DateTime.Now;
            do
            {
                Thread.Sleep(TimeSpan.FromMilliseconds(100));
                if (IsGeneratorRunning())
                {
                    return true;
                }
            } while (DateTime.Now - startTime < timeout);
            return false;
        }

        /// <summary>
        /// Both status-register readers return -1 without querying when not connected.
        /// </summary>
        public int GetQuestionableStatusRegisterCondition()
        {
            if (!Connected) return -1;
            return QueryInt("Questionable Status Register", "STATus:QUEStionable:CONDition?");
        }

        public int GetOperationStatusRegister()
        {
            if (!Connected) return -1;
            return QueryInt("Get Operation Status Register", "STATus:OPERation:CONDition?");
        }


        /// <summary>
        /// Uses the first active data-out channel; clock loss is read only when no mux module is
        /// enabled, otherwise it counts as false. Running means no clock loss and a running signal
        /// state.
        /// </summary>
        public bool IsGeneratorRunning()
        {
            if (!Connected) return false;

            var channel = (IM8000SignalState)GetDataOutChannel(0);
            bool clockLoss = false;
            if (!IsMuxModuleEnabled())
                clockLoss = channel.IsClockLoss();

            bool isRunning = channel.SignalStateScpiChannel.IsRunning();

            return !clockLoss & isRunning;
        }

        /// <summary>
        /// Asks only the first active data-in channel.
        /// </summary>
        public bool IsAnalyzerRunningStable()
        {
            return GetDataInChannel(0).IsAnalyzerRunningStable();
        }

        public void SendFile(ProfileTypeE profileType, string relativeTargetPath, string fileContent)
        {
            var ieeeBlockFileContent = new IeeeBlock(fileContent);
            m_ScpiChannel.SendFile(profileType, relativeTargetPath, ieeeBlockFileContent);
        }

        /// <summary>
        /// The catalog check is a case-insensitive substring test, so a path that occurs inside
        /// another listed name also counts as present.
        /// </summary>
        public void DeleteFileIfExists(ProfileTypeE profileType, string relativeFilePath)
        {
            if (m_ScpiChannel.AvailableFiles(profileType).ToLower().Contains(relativeFilePath.ToLower()))
            {
                m_ScpiChannel.DeleteFile(profileType, relativeFilePath);
            }
        }

        /// <summary>
        /// True only for an exact, case-sensitive match with one of the catalog entries.
        /// </summary>
        public bool IsStateAvailable(string path)
        {
            QueryString(":MMEMory:WORKspace:SETTings:USER:CATalog?");
            var list = new List<string>(GetAvailableStates());

            return list.Contains(path);
        }

        /// <summary>
        /// Splitting on commas and quotes with empty entries removed gives the bare entry names.
        /// </summary>
        public IEnumerable<string> GetAvailableStates()
        {
            return QueryString(":MMEMory:WORKspace:SETTings:USER:CATalog?").Split(new char[] { ',', '"' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public void SaveCurrentState(string path)
        {
            SendCommand(string.Format(":MMEMory:WORKspace:SETTings:USER:STORe '{0}'", path));
        }

        /// <summary>
        /// Groups are deleted before the recall, and the active channel list is rebuilt afterwards
        /// so later lookups follow the recalled configuration.
        /// </summary>
        public void RecallInstrumentState(string path)
        {
            DeleteAllGroups();

            SendCommand(string.Format(":MMEMory:WORKspace:SETTings:USER:RECall '{0}'", path));
            CreateActiveChannelsList();
        }

        public void DeleteInstrumentState(string path)
        {
            SendCommand(string.Format(":MMEMory:WORKspace:SETTings:USER:DELete '{0}'", path));
        }
    }
}
