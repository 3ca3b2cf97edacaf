/*
 * Exposes one clock generator channel's settings as SCPI-backed parameter objects. Each property
 * builds a fresh wrapper from the parent system, the channel identifier given to the constructor,
 * and a SCPI command path. No state is kept here beyond what the base group holds. The paths fall
 * into three groups: clock source and reference under :TRIG, output frequency and spread-spectrum
 * clocking under :SOUR:SSCL, and clock multiplier settings under :TRIG:CMUL. The M8045A subclass
 * inherits all of these unchanged.
 */
using System;

namespace TelbeRen.DormeDor.Instruments
{
    // .............................................. M8000 ClkGen channel class ...
    // description: M8000 Clock Generator channel class
    //
    public class M8000ClkGenScpiChannel : M8000ScpiWrapperGroup
    {
        /// <summary>
        /// The system and identifier are handed to the base group, and every property below reads
        /// them back as System and Identifier to address this channel.
        /// </summary>
        public M8000ClkGenScpiChannel(VFAgM8000 system, string identifier)
            : base(system, identifier)
        { }

        /// <summary>
        /// A new wrapper is created on each access, so two reads of this property return distinct
        /// objects that share only the system, identifier and command path.
        /// </summary>
        public IInstrumentParameter<M8000ClockSourceE> Source
        {
            get
            {
                return new ScpiParameterWithIdentifier<M8000ClockSourceE>(
                   System, Identifier, ":TRIG:SOUR", M8000ClockSourceE.INTernal);
            }
        }

        /// <summary>
        /// Range-typed parameters here pass zero for all three numeric constructor arguments after
        /// the command path.
        /// </summary>
        public IInstrumentParameterWithRange<double> Frequency
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(
                   System, Identifier, ":SOUR:FREQ", 0.0, 0.0, 0.0);
            }
        }

        public IInstrumentParameter<RefClkFrequencyE> RefClockFrequency
        {
            get
            {
                return new ScpiParameterWithIdentifier<RefClkFrequencyE>(
                   System, Identifier, ":TRIG:REF:FREQ", RefClkFrequencyE.REF100);
            }
        }

        /// <summary>
        /// The divider and multiplier are separate integer parameters under :TRIG:CMUL:FREQ,
        /// distinguished only by their trailing DIV or MULT path segment.
        /// </summary>
        public IInstrumentParameterWithRange<int> ClockMultiplierFrequencyDivider
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<int>(
                   System, Identifier, ":TRIG:CMUL:FREQ:DIV", 0, 0, 0);
            }
        }

        public IInstrumentParameterWithRange<int> ClockMultiplierFrequencyMultiplier
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<int>(
                   System, Identifier, ":TRIG:CMUL:FREQ:MULT", 0, 0, 0);
            }
        }

        public IInstrumentParameter<M8000ClkMultLoopBandwidthE> ClockMultiplierLoopBandwidth
        {
            get
            {
                return new ScpiParameterWithIdentifier<M8000ClkMultLoopBandwidthE>(
                   System, Identifier, ":TRIG:CMUL:LBW", M8000ClkMultLoopBandwidthE.BW100);
            }
        }

        /// <summary>
        /// This member returns an Action instead of a parameter, so it has no value to read or set.
        /// Callers invoke the returned delegate to issue the :TRIG:CMUL:FREQ:DET command for this
        /// channel.
        /// </summary>
        public Action DetectClkMultiplierFrequency
        {
            get { return ScpiCommandWithIdentifier.GetInstance(System, Identifier, ":TRIG:CMUL:FREQ:DET"); }
        }

        /// <summary>
        /// This is the boolean switch for spread-spectrum clocking, and its last argument is false.
        /// The deviation, frequency, type, profile and shape parameters below share the :SOUR:SSCL
        /// prefix.
        /// </summary>
        public IInstrumentParameter<bool> SscState
        {
            get
            {
                return new ScpiParameterWithIdentifier<bool>(
                   System, Identifier, ":SOUR:SSCL:STAT", false);
            }
        }
        public IInstrumentParameterWithRange<double> SscDeviation
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(
                   System, Identifier, ":SOUR:SSCL:DEV", 0.0, 0.0, 0.0);
            }
        }
        public IInstrumentParameterWithRange<double> SscDownDeviation
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(
                   System, Identifier, ":SOUR:SSCL:DEV:DOWN", 0.0, 0.0, 0.0);
            }
        }
        public IInstrumentParameterWithRange<double> SscUpDeviation
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(
                   System, Identifier, ":SOUR:SSCL:DEV:UP", 0.0, 0.0, 0.0);
            }
        }
        public IInstrumentParameterWithRange<double> SscFrequency
        {
            get
            {
                return new ScpiParameterWithRangeAndIdentifier<double>(
                   System, Identifier, ":SOUR:SSCL:FREQ", 0.0, 0.0, 0.0);
            }
        }
        public IInstrumentParameter<M8000SscTypeE> SscType
        {
            get
            {
                return new ScpiParameterWithIdentifier<M8000SscTypeE>(
                   System, Identifier, ":SOUR:SSCL:TYPE", M8000SscTypeE.DOWNspread);
            }
        }
        public IInstrumentParameter<M8000SscProfileE> SscProfile
        {
            get
            {
                return new ScpiParameterWithIdentifier<M8000SscProfileE>(
                   System, Identifier, ":SOUR:SSCL:PROF", M8000SscProfileE.TRIangular);
            }
        }
        /// <summary>
        /// The last argument is a path-like string, the only string-typed parameter in this class.
        /// </summary>
        public IInstrumentParameter<string> SscArbitraryShape
        {
            get
            {
                return new ScpiParameterWithIdentifier<string>(
                   System, Identifier, ":SOUR:SSCL:SHAP", "Factory/Triangular.txt");
            }
        }
    }

    // .............................................. M8045A ClkGen channel class ...
    // description: M8045A Clock Generator channel class
    //
    public class M8045AClkGenScpiChannel : M8000ClkGenScpiChannel
    {
        /// <summary>
        /// This constructor only forwards its arguments, so the M8045A channel uses the same
        /// command paths and arguments as the base channel.
        /// </summary>
        public M8045AClkGenScpiChannel(VFAgM8000 system, string identifier) :
           base(system, identifier)
        {
        }
    }
}
