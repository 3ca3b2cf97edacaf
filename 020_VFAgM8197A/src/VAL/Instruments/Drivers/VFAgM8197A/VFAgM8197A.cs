/*
 * Controls an arbitrary waveform instrument over a VISA session by building SCPI command strings
 * and passing them to the inherited SendCommand and Query helpers. ConnectSpecific opens the base
 * session only for a non-empty address, then clears DoNotConnect and reads the slot number, while
 * ConnectOffline sets the flag again. Changing the sample rate first reads the current rate and,
 * only when it differs, sets it inside configuration mode. Several queries check Connected and
 * return an empty string or false instead of contacting the instrument. VFInstanceCreator is the
 * component factory that builds and initialises a driver.
 */
using TelbeRen.DormeDor.Base;
using System;
using System.Threading;
namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// The member name itself becomes the command argument, so INPut is sent as ":SYST:DYNP:DIR
    /// INPut"; renaming a member changes the text sent to the instrument.
    /// </summary>
    public enum VFAgM8197ADynamicControlDirectionE
    {
        DISabled,
        INPut,
        OUTput
    }

    /// <summary>
    /// Each setting is sent as its own SCPI write, so the order of calls is the order the
    /// instrument sees them.
    /// </summary>
    public class VFAgM8197A : VFVisaInstrument, IVFArb, IVFStimulus, IVFInstrument
    {
        /// <summary>
        /// Stays -1 until ConnectSpecific reads ":INST:SLOT?"; only this class can change it.
        /// </summary>
        public int SlotNumber { get; private set; } = -1;

        /// <summary>
        /// The driver starts with DoNotConnect set, and only ConnectSpecific clears it.
        /// </summary>
        public VFAgM8197A()
        {
            Name = "Keysight M8197A AWG";
            m_company.Value = "Keysight Technologies";
            m_model.Value = "M8197A";
            m_DoNotConnect.Value = true;
        }

        /// <summary>
        /// An empty address skips the base connection, but the flag is still cleared and the slot
        /// query still runs on whatever session m_Visa holds.
        /// </summary>
        protected override void ConnectSpecific(string address, TimeSpan timeOut, bool queryIdentity, bool performReset)
        {
            if (address != "")
            {
                base.ConnectSpecific(address, timeOut, queryIdentity, performReset);
            }

            DoNotConnect = false; // Always true otherwise

            SlotNumber = QueryInt("Slot Number", ":INST:SLOT?");
        }

        /// <summary>
        /// Only sets the flag again; the sample rate argument is not read here.
        /// </summary>
        public void ConnectOffline(double sampleRate)
        {
            DoNotConnect = true;
        }

        public override void Disconnect()
        {
            base.Disconnect();
        }
        public override void Reset()
        {
            base.Reset();
        }
        public void Stop()
        {
            SendCommand(":ABOR");
        }
        public void Start()
        {
            if (!Connected)
                return;

            // The old timeout is saved so it can be put back once the 60 second wait for
            // ":INIT:IMM" is over.
            TimeSpan currentTimeOut = m_Visa.GetTimeout();
            m_Visa.SetTimeout(new TimeSpan(0, 0, 0, 60));

            SendCommand(":INIT:IMM");
            m_Visa.SetTimeout(currentTimeOut);
        }

        public IVFArbChannel GetChannel(int channel)
        {
            throw new NotImplementedException();
        }

        public int GetNumberOfChannels()
        {
            return 0;
        }

        public void SetClockSource(ClockSourceE clockSource)
        {
            // Axi has no command form of its own and is sent as INT. Any other value is sent by
            // its enum name.
            if (clockSource == ClockSourceE.Axi)
            {
                SendCommand("SOUR:ROSC:SOUR INT");
            }
            else
            {
                SendCommand("SOUR:ROSC:SOUR " + clockSource.ToString());
            }
        }

        public void CombineChannels(bool combine)
        {
            throw new NotImplementedException();
        }

        public void SetFrequencyCouplingState(bool state)
        {
            throw new NotImplementedException();
        }

        public AwgParameter GetAwgParameter()
        {
            throw new NotImplementedException();
        }

        public bool GetOutputProtectionState()
        {
            throw new NotImplementedException();
        }

        public void SetTriggerParameters(double threshold, ArmSlopeE slope, ArmOperationE operation)
        {
            // The invariant culture keeps the decimal point, so 0.5 goes out as "0.5" and never as
            // "0,5".
            SendCommand(":ARM:TRIG:LEV " + threshold.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // The slope and operation enums are written by their names, as with the other
            // enum-based commands.
            SendCommand(":ARM:TRIG:SLOP " + slope);
            SendCommand("ARM:TRIG:OPER " + operation);
        }

        public void SetTriggerMode(TriggerModeE mode)
        {
            // if TriggerMode = CONTinuous then INIT:CONT 1;GATE 0 else INIT:CONT 0;GATE 1
            switch (mode)
            {
                // The existing comment gives the continuous and gated pairs. SCRipted throws
                // before any command is sent, and every other mode gets the gated pair.
                case TriggerModeE.CONTinuous:
                    SendCommand("INIT:CONT 1");
                    SendCommand(":INIT:GATE 0");
                    break;
                case TriggerModeE.SCRipted:
                    throw new NotSupportedException();
                default:
                    SendCommand("INIT:CONT 0");
                    SendCommand(":INIT:GATE 1");
                    break;
            }
        }

        public void SetTriggerSource(TriggerSourceE source)
        {
            SendCommand(":ARM:TRIG:SOUR " + source);
        }

        public void ForceTrigger()
        {
            SendCommand(":TRIG:ADV");
        }

        public void EnablePingPong(bool on)
        {
        }


        public void SelectDynamicControlPingPongSequenceTableIndex(int index)
        {
            // The index is written as a plain decimal integer, e.g. 3 gives ":STAB:DYN:SEL 3".
            SendCommand($":STAB:DYN:SEL {index}");
        }
        public void SelectDynamicControlDirection(VFAgM8197ADynamicControlDirectionE direction)
        {
            SendCommand(":SYST:DYNP:DIR " + direction.ToString());
        }


        public void SetStartMode(ArmSourceE mode)
        {
            // Only Immediate selects SELF; every other ArmSourceE value selects ARM.
            if (mode == ArmSourceE.Immediate)
            {
                SendCommand(":INIT:CONT:ENAB SELF");
            }
            else
            {
                SendCommand(":INIT:CONT:ENAB ARM");
            }
        }

        public String GetOptions()
        {
            // When not connected, an empty string is returned and no query is sent.
            if (!Connected)
                return "";
            return QueryString("*OPT?");
        }

        public String GetLicenseInfo()
        {
            if (!Connected)
                return "";
            return QueryString(":SYST:LIC:EXT:LIST?");
        }

        public void SetSSC(double frequency, double amplitude)
        {
            // Both settings go out in one semicolon-joined message with the range first. For
            // amplitude 0.5 and frequency 30000 the text is ":NON:ROSC:SWEEP:RANG
            // 0.5;:NON:ROSC:SWEEP:FREQ 30000".
            SendCommand(FormattableString.Invariant($":NON:ROSC:SWEEP:RANG {amplitude};:NON:ROSC:SWEEP:FREQ {frequency}"));
        }

        public double GetFrequency()
        {
            return QueryDouble("Frequency", ":FREQ:RAST?");
        }

        /// <summary>
        /// Reads the current rate with ":FREQ:RAST?" and writes a new one only when
        /// VFMath.AlmostEqual, with the tolerances given, says the two differ.
        /// </summary>
        public void SetFrequency(double synchModuleSampleRate)
        {
            double currentSampleRate = GetFrequency();
            // Only update if we have to.
            if (!VFMath.AlmostEqual(synchModuleSampleRate, currentSampleRate, 0.00000000001, 1.0))
            {
                // The new rate is written inside configuration mode. After the write there is a 5
                // ms pause, and then configuration mode is turned off.
                SetConfigMode(true);
                // The invariant culture keeps the rate in dot-decimal form whatever the host's
                // locale.
                SendCommand(":FREQ:RAST " + synchModuleSampleRate.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Thread.Sleep(TimeSpan.FromMilliseconds(5));
                SetConfigMode(false);
            }

        }

        public double GetMaxFrequency()
        {
            throw new NotImplementedException();
        }

        public double GetMinFrequency()
        {
            throw new NotImplementedException();
        }



        public void SetAmplitude(double amplitude)
        {
            throw new NotImplementedException();
        }

        public double GetMaxAmplitude()
        {
            throw new NotImplementedException();
        }

        public double GetMinAmplitude()
        {
            throw new NotImplementedException();
        }

        public double GetAmplitude()
        {
            throw new NotImplementedException();
        }

        public void SetOffset(double offset)
        {
            throw new NotImplementedException();
        }

        public double GetOffset()
        {
            throw new NotImplementedException();
        }

        public double GetMaxOffset()
        {
            throw new NotImplementedException();
        }

        public double GetMinOffset()
        {
            throw new NotImplementedException();
        }

        public void SetLevels(double amplitude, double offset)
        {
            throw new NotImplementedException();
        }

        public void SetOutput(bool enable)
        {
            throw new NotImplementedException();
        }

        public void SetOutputNormal(bool enable)
        {
            throw new NotImplementedException();
        }

        public void SetOutputComplement(bool enable)
        {
            throw new NotImplementedException();
        }

        public bool GetOutput()
        {
            throw new NotImplementedException();
        }
        public double GetTermination()
        {
            throw new NotImplementedException();
        }

        public double GetMaxTermination()
        {
            throw new NotImplementedException();
        }

        public double GetMinTermination()
        {
            throw new NotImplementedException();
        }

        public void SetTermination(double dcTermAmplitude)
        {
            throw new NotImplementedException();
        }

        public void SetLevels(double amplitude, double offset, double termination)
        {
            throw new NotImplementedException();
        }

        public void SetSlave(string visaAddress)
        {
            // Embedded quotes are doubled inside the quoted string, so a"b becomes "a""b". A null
            // address leaves the quotes empty because the null-conditional result is concatenated
            // as an empty string.
            SendCommand(":INST:SLAV:ADD \"" + visaAddress?.Replace("\"", "\"\"") + "\"");
        }

        public void DeleteSlave(string visaAddress)
        {
            // Quotes the address the same way SetSlave does, so the same text removes it.
            SendCommand(":INST:SLAV:DEL \"" + visaAddress?.Replace("\"", "\"\"") + "\"");
        }

        public void DeleteAllSlaves()
        {
            SendCommand(":INST:SLAV:DEL:ALL");
        }

        public string GetSlaves()
        {
            return QueryString(":INST:SLAV:LIST?");
        }


        /// <summary>
        /// Sends 1 or 0 to ":INST:MMOD:CONF". SetFrequency turns it on and then off around a rate
        /// change.
        /// </summary>
        public void SetConfigMode(bool enable)
        {
            if (enable)
            {
                SendCommand(":INST:MMOD:CONF 1");
            }
            else
            {
                SendCommand(":INST:MMOD:CONF 0");
            }
        }

        public bool GetConfigMode()
        {
            // When disconnected, false is returned and the instrument is not queried.
            if (!Connected)
                return false;

            return QueryBool("Config Mode", ":INST:MMOD:CONF?");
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

    /// <summary>
    /// CreateInstance builds the driver and runs OnCreate on it before handing it out, so callers
    /// get an object that is already initialised.
    /// </summary>
    internal class VFInstanceCreator : VFComponent
    {
        public override IVFComponentClass CreateInstance()
        {
            VFAgM8197A obj = new VFAgM8197A();
            obj.OnCreate();
            return obj;
        }
    }
}
