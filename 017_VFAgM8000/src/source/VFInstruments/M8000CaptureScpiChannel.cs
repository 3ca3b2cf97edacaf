/*
 * Wraps the capture plugin's SCPI commands for one named capture measurement. The constructor
 * queries the catalog and creates the measurement on the instrument if its identifier is not yet
 * listed, so construction itself talks to the instrument. After that, acquisition settings, start,
 * stop, save and the fetched results all go through the same identifier. Every property builds a
 * fresh parameter or command object on each read, so each Get or Set is a new instrument exchange.
 */
namespace TelbeRen.DormeDor.Instruments
{
    public class M8000CaptureScpiChannel : M8000ScpiWrapperGroup
    {
        public M8000CaptureScpiChannel(VFAgM8000 system, string identifier)
            : base(system, identifier)
        {
            // Contains is a substring test on the catalog string, so an identifier found inside a
            // longer listed name counts as already present and no new instance is created.
            if (!List.Get().Contains(Identifier))
            {
                InstanceIdentifier.Set(Identifier);
            }
        }

        /// <summary>
        /// List, DeleteMeasurement and InstanceIdentifier are built without Identifier; every
        /// property after them binds to this channel's Identifier.
        /// </summary>
        public IInstrumentParameter<string> List
        {
            get { return new ScpiParameter<string>(System, ":PLUG:CCAP:CAT", null); }
        }
        public System.Action<string> DeleteMeasurement
        {
            get { return ScpiCommand.Create<string>(System, ":PLUG:CCAP:DEL"); }
        }
        /// <summary>
        /// The constructor sets this to Identifier to create the measurement when the catalog does
        /// not list it.
        /// </summary>
        public IInstrumentParameter<string> InstanceIdentifier
        {
            get { return new ScpiParameter<string>(System, ":PLUG:CCAP:NEW", null); }
        }
        public IInstrumentParameter<string> AcquisitionLocation
        {
            get { return new ScpiParameterWithIdentifier<string>(System, Identifier, ":PLUG:CCAP:ACQ:ALOC", null); }
        }
        public IInstrumentParameter<M8000CaptureModeE> AcquisitionSource
        {
            get { return new ScpiParameterWithIdentifier<M8000CaptureModeE>(System, Identifier, ":PLUG:CCAP:ACQ:SOUR", M8000CaptureModeE.IMM); }
        }
        public IInstrumentParameterWithRange<int> AcquisitionDepth
        {
            get { return new ScpiParameterWithRangeAndIdentifier<int>(System, Identifier, ":PLUG:CCAP:ACQ:DEPT", 0, 0, 0); }
        }
        public IInstrumentParameterWithRange<int> AcquisitionHoldoff
        {
            get { return new ScpiParameterWithRangeAndIdentifier<int>(System, Identifier, ":PLUG:CCAP:ACQ:HOLD", 0, 0, 0); }
        }
        public IInstrumentParameter<M8000PatternCaptureSlopeE> AcquisitionSlope
        {
            get { return new ScpiParameterWithIdentifier<M8000PatternCaptureSlopeE>(System, Identifier, ":PLUG:CCAP:ACQ:SLOP", M8000PatternCaptureSlopeE.POS); }
        }

        /// <summary>
        /// Start and Stop get their command from ScpiCommandWithIdentifier.GetInstance on every
        /// property read.
        /// </summary>
        public System.Action Start => ScpiCommandWithIdentifier.GetInstance(System,
            Identifier, ":PLUG:CCAP:STAR");

        public System.Action Stop => ScpiCommandWithIdentifier.GetInstance(System,
            Identifier, ":PLUG:CCAP:STOP");

        public IInstrumentParameter<int> RunStatus
        {
            get { return new ScpiParameterWithRangeAndIdentifier<int>(System, Identifier, ":PLUG:CCAP:RUN:STAT", 0, 0, 0); }
        }

        public System.Action<string, string, bool> Save => ScpiCommandWithIdentifier.GetInstance<string, string, bool>(
            System, Identifier, ":PLUG:CCAP:SAVE");

        /// <summary>
        /// The fetch properties return each reply as a string array; nothing is parsed into numbers
        /// here.
        /// </summary>
        public IInstrumentParameter<string[]> CapturedErrorRate
        {
            get { return new ScpiParameterWithIdentifier<string[]>(System, Identifier, ":PLUG:CCAP:FETC:ERR:COUN", null); }
        }
        public IInstrumentParameter<string[]> CapturedDepth
        {
            get { return new ScpiParameterWithIdentifier<string[]>(System, Identifier, ":PLUG:CCAP:FETC:PATT:DEPT", null); }
        }
        public IInstrumentParameter<string[]> CaptureStatus
        {
            get { return new ScpiParameterWithIdentifier<string[]>(System, Identifier, ":PLUG:CCAP:FETC:RUN:STAT", null); }
        }
        public IInstrumentParameter<string[]> CaptureFirstError
        {
            get { return new ScpiParameterWithIdentifier<string[]>(System, Identifier, ":PLUG:CCAP:FETC:PATT:ERR:SYMB:FIRS", null); }
        }
        public IInstrumentParameter<string[]> CaptureLastError
        {
            get { return new ScpiParameterWithIdentifier<string[]>(System, Identifier, ":PLUG:CCAP:FETC:PATT:ERR:SYMB:LAST", null); }
        }
    }
}
