/*
 * Exercises the M8000 instrument plug-ins in two ways. One way runs call strings through the host
 * command line, which echoes each as a "call = value" or "call: done" line that the asserts
 * search. The other uses plug-in objects created by the host's loader and connected to a simulated
 * instrument. The simulator answers from a profile file, so many expected values come from the
 * profiles beside the tests. Runs without an address check the built-in module layout; connected
 * runs check that modules, channel indices and settings follow what the instrument reports.
 */
using System;
using System.IO;
using InstrumentSimulator;
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Instruments;
using Xunit;

namespace DormeDor.Tests
{
    /// <summary>The M8020A (010) and M8040A (008) jobs on the M8000 library (017), and the rules they rest on.</summary>
    public class M8000Tests
    {
        /// <summary>
        /// Prefix for calls on the data-out channel at index 0; joined to a method name it forms a
        /// host call string such as GetDataOutChannel(0).GetAmplitude().
        /// </summary>
        private const string Out = "GetDataOutChannel(0).";

        [Fact]
        public void HostPrintsTheOfflineLayoutOfEachPlugin()
        {
            string output, error;
            // No --address is passed, so the host works on the plug-in's offline layout: four
            // modules, channel index 1 is M1.DataOut2, and the amplitude reads 0 against a maximum
            // of 1.2.
            Assert.Equal(0, Simulated.Host(out output, out error, "M8020A.dll", "GetModuleIdentifiersAndNames()", "GetDataOutChannel(1).Identifier",
                "GetClkGenChannel().Identifier", Out + "GetAmplitude()", Out + "GetMaxAmplitude()"));
            Assert.Contains("GetModuleIdentifiersAndNames() = (M1, M8041A), (M2, M8051A), (M3, M8062A), (M4, M8195A)", output);
            Assert.Contains("GetDataOutChannel(1).Identifier = M1.DataOut2", output);
            Assert.Contains("GetClkGenChannel().Identifier = M1.ClkGen", output);
            Assert.Contains(Out + "GetAmplitude() = 0", output);
            Assert.Contains(Out + "GetMaxAmplitude() = 1.2", output);

            // The second plug-in has its own four-module layout; data-in index 1 is M4.DataIn, the
            // data-in of the second M8046A module.
            Assert.Equal(0, Simulated.Host(out output, out error, "M8040A.dll", "GetModuleIdentifiersAndNames()", "GetDataInChannel(1).Identifier"));
            Assert.Contains("Keysight M8040A J-BERT", output);
            Assert.Contains("GetModuleIdentifiersAndNames() = (M1, M8045A), (M2, M8046A), (M3, M8195A), (M4, M8046A)", output);
            Assert.Contains("GetDataInChannel(1).Identifier = M4.DataIn", output);
        }

        [Fact]
        public void ConnectRebuildsTheModulesFromTheInstrument()
        {
            // Connected to the simulator, the module list shrinks from the four offline modules to
            // the two the instrument reports, so data-out index 1 moves from M1.DataOut2 to
            // M2.DataOut1.
            string output = Simulated.RunHost("M8020A", "M8020A.dll", "GetModuleIdentifiersAndNames()", "GetDataOutChannel(1).Identifier");
            Assert.Contains("Model M8070B", output);
            Assert.Contains("GetModuleIdentifiersAndNames() = (M1, M8041A), (M2, M8051A)", output);
            Assert.Contains("GetDataOutChannel(1).Identifier = M2.DataOut1", output);   // M1 has no second generator channel (0G2)

            output = Simulated.RunHost("M8040A", "M8040A.dll", "GetModuleIdentifiersAndNames()");
            Assert.Contains("(M1, M8045A), (M2, M8046A)", output);

            ScpiSimulator m8040a = Simulated.Start("M8040A");
            try
            {
                string error;
                // The M8020A.dll plug-in pointed at an instrument with M8040A modules must refuse:
                // exit code 1 and an error naming the module types it does not support.
                Assert.Equal(1, Simulated.Host(out output, out error, "M8020A.dll", "--address", Simulated.Address(m8040a)));
                Assert.Contains("Error: Could not connect to M8000 system. Instrument 'Keysight M8020A J-BERT' does not support module type(s) 'M8045A, M8046A'.", error);
            }
            finally
            {
                m8040a.Stop();
            }
        }

        [Fact]
        public void HostDrivesTheGeneratorOutput()
        {
            // SetLevels takes amplitude then offset, as the getters show. The polarity is set by
            // the enum's full name INVerted; the raw SCPI query answers with the short form INV,
            // while the typed getter maps it back to INVerted.
            string output = Simulated.RunHost("M8020A", "M8020A.dll", Out + "SetLevels(0.6, 0.1)", Out + "GetAmplitude()", Out + "GetOffset()",
                Out + "SetCoupling(AC)", Out + "GetCoupling()", Out + "SetPolarity(INVerted)", Out + "GetPolarity()", "QueryString(\":OUTP:POL? 'M1.DataOut1'\")",
                Out + "SetOutput(true)", Out + "GetOutput()");

            Assert.Contains(Out + "GetAmplitude() = 0.6", output);
            Assert.Contains(Out + "GetOffset() = 0.1", output);
            Assert.Contains(Out + "GetCoupling() = AC", output);
            Assert.Contains(Out + "GetPolarity() = INVerted", output);
            Assert.Contains("QueryString(\":OUTP:POL? 'M1.DataOut1'\") = INV", output);
            Assert.Contains(Out + "GetOutput() = True", output);
        }

        [Fact]
        public void HostDrivesTheClockGenerator()
        {
            const string Clock = "GetClkGenChannel().";
            // 10e9 is printed back as the integer 10000000000, and the 16.2 GHz maximum as
            // 16200000000. The SSC type is only read here, so DOWNspread is what the simulated
            // instrument answers.
            string output = Simulated.RunHost("M8020A", "M8020A.dll", Clock + "SetDataRate(10e9)", Clock + "GetDataRate()", Clock + "GetDataRateMax()",
                Clock + "SetRefClockFrequency(REF10)", "QueryString(\":TRIG:REF:FREQ? 'M1.ClkGen'\")", Clock + "SetSscState(true)", Clock + "GetSscState()",
                Clock + "SetSscDeviation(0.5)", "QueryString(\":SOUR:SSCL:DEV? 'M1.ClkGen'\")", Clock + "GetSscType()");

            Assert.Contains(Clock + "GetDataRate() = 10000000000", output);
            Assert.Contains(Clock + "GetDataRateMax() = 16200000000", output);
            Assert.Contains("'M1.ClkGen'\") = REF10", output);
            Assert.Contains(Clock + "GetSscState() = True", output);
            Assert.Contains("QueryString(\":SOUR:SSCL:DEV? 'M1.ClkGen'\") = 0.5", output);
            Assert.Contains(Clock + "GetSscType() = DOWNspread", output);
        }

        [Fact]
        public void HostSetsJitterDeEmphasisIsiAndInterference()
        {
            // SetHighFrequencyPeriodicJitter takes amplitude, frequency and the jitter number;
            // number 1 here is why the value reads back through
            // HighFrequencyPeriodicJitter1Frequency. Each setter is checked by reading through a
            // nested parameter object such as JitterChannel or SRjChannel.
            string output = Simulated.RunHost("M8020A", "M8020A.dll", Out + "SetHighFrequencyPeriodicJitter(2e-11, 100000000, 1)",
                Out + "SetHighFrequencyPeriodicJitter1State(true)", Out + "GetHighFrequencyPeriodicJitter1State()", Out + "JitterChannel.HighFrequencyPeriodicJitter1Frequency.Get()",
                Out + "SetRandomJitterAmplitude(1e-12)", Out + "JitterChannel.RandomJitterAmplitude.Get()",
                Out + "SetBoundedUncorrelatedPrbsPolynom(PRBS15)", Out + "JitterChannel.BoundedUncorrelatedJitterPolynom.Get()",
                Out + "SetSpectralRandomJitterState(true)", Out + "SRjChannel.SRjState.Get()",
                Out + "SetJitterSweepNumberOfSteps(20)", Out + "JitterSweepChannel.JitterSweepSteps.Get()",
                Out + "SetDeEmphasisPostCursor(1, -3.5)", Out + "GetDeEmphasisPostCursor(1)", Out + "SetDeEmphasisCursors(3, 1.2, -4)", Out + "GetEqValuesFromRegisters()",
                Out + "SetIsiPreset(PCIe3Long)", Out + "GetIsiPreset()", Out + "IsIsiAvailable()", Out + "SetIsiCustomChannel(\"2GHz:-4.5dB,4GHz:-8.5dB\")",
                Out + "GetIsiMode()", Out + "GetIsiInsertionLoss2()",
                Out + "SetInterferenceCommonModeAmplitude(0.05)", Out + "InterferenceSourceChannel.CommonModeInterferenceAmplitude.Get()");

            Assert.Contains(Out + "GetHighFrequencyPeriodicJitter1State() = True", output);
            Assert.Contains("HighFrequencyPeriodicJitter1Frequency.Get() = 100000000", output);
            // The host prints doubles in the default .NET form, so 1e-12 appears as 1E-12.
            Assert.Contains("RandomJitterAmplitude.Get() = 1E-12", output);
            Assert.Contains("BoundedUncorrelatedJitterPolynom.Get() = PRBS15", output);
            Assert.Contains("SRjState.Get() = True", output);
            Assert.Contains("JitterSweepSteps.Get() = 20", output);
            Assert.Contains(Out + "GetDeEmphasisPostCursor(1) = -3.5", output);
            // The registers print as one flat list, read in pairs per row: row 1 is (0, -3.5) from
            // SetDeEmphasisPostCursor(1, -3.5) and row 3 is (1.2, -4) from SetDeEmphasisCursors(3,
            // 1.2, -4); the other rows are what the simulated instrument held.
            Assert.Contains(Out + "GetEqValuesFromRegisters() = 0, -6, 0, -3.5, 0, -4.4, 1.2, -4, 0, 0, 1.9, 0", output);
            Assert.Contains(Out + "GetIsiPreset() = PCIe3Long", output);
            // A custom channel of two frequency points switches the ISI mode to PTWO, and the
            // second insertion loss is the -8.5 dB of the 4 GHz point.
            Assert.Contains(Out + "GetIsiMode() = PTWO", output);
            Assert.Contains(Out + "GetIsiInsertionLoss2() = -8.5", output);
            Assert.Contains("CommonModeInterferenceAmplitude.Get() = 0.05", output);
        }

        [Fact]
        public void HostRunsTheSystemJobs()
        {
            // Amplitude 0.8 is set before Preset, so reading 0.5 afterwards shows that the preset
            // reset it.
            string output = Simulated.RunHost("M8020A", "M8020A.dll", Out + "SetAmplitude(0.8)", "Preset()", Out + "GetAmplitude()",
                "WaitForOperationComplete(1000)", "SaveCurrentState(\"Setup3\")",
                "GetAvailableStates()", "IsStateAvailable(\"Setup2\")", "RecallInstrumentState(\"Setup2\")", "GetDefinedGroups()", "DeleteGroup(\"Group1\")");

            // Joining with Environment.NewLine checks that the amplitude line directly follows the
            // Preset line, so the read came after the preset.
            Assert.Contains("Preset(): done" + Environment.NewLine + Out + "GetAmplitude() = 0.5", output);
            Assert.Contains("WaitForOperationComplete(1000) = True", output);
            Assert.Contains("GetAvailableStates() = Setup1, Setup2", output);
            Assert.Contains("IsStateAvailable(\"Setup2\") = True", output);
            Assert.Contains("GetDefinedGroups() = Group1, Group2", output);
            // Methods without a result are echoed as "call: done" instead of "call = value".
            Assert.Contains("DeleteGroup(\"Group1\"): done", output);
        }

        [Fact]
        public void EnumsTravelInTheirScpiShortForm()
        {
            // The short form is the upper-case prefix of the member name, so INTernal gives INT;
            // an all-upper name such as P10 and an all-lower one such as pos come through whole.
            Assert.Equal("INT", VFUtilities.ToScpiString(M8000ClockSourceE.INTernal));
            Assert.Equal("P10", VFUtilities.ToScpiString(M8000InstrumentIsiPresetE.P10));
            Assert.Equal("pos", VFUtilities.ToScpiString(M8000DeEmphasisSignE.pos));
            // Parsing accepts the short form (CENT), the full name in any case (cmultiplier) and
            // an answer in double quotes, and throws ArgumentException for a word that matches no
            // member.
            Assert.Equal(M8000SscTypeE.CENTerspread, VFUtilities.ParseScpiStringToEnum<M8000SscTypeE>("CENT"));
            Assert.Equal(M8000ClockSourceE.CMULtiplier, VFUtilities.ParseScpiStringToEnum<M8000ClockSourceE>("cmultiplier"));
            Assert.Equal(M8000MuxModeE.NONe, VFUtilities.ParseScpiStringToEnum<M8000MuxModeE>("\"NON\""));
            Assert.Throws<ArgumentException>(() => VFUtilities.ParseScpiStringToEnum<M8000SscTypeE>("SAW"));
        }

        [Fact]
        public void ParametersCollectTheirCommandsInATransaction()
        {
            ScpiSimulator simulator = Simulated.Start("M8020A");
            M8020A m8020a = Simulated.Connected<M8020A>("M8020A.dll", simulator);
            try
            {
                M8041ADataOutChannel dataOut = (M8041ADataOutChannel)m8020a.GetDataOutChannel(0);
                // Setters called inside the transaction are collected rather than applied: the
                // amplitude still reads 0.5 until ExecuteTransaction, and 0.7 after it.
                m8020a.BeginTransaction();
                dataOut.SetHighFrequencyPeriodicJitter(3e-11, 2e8, 2);
                dataOut.SetAmplitude(0.7);
                Assert.Equal(0.5, dataOut.GetAmplitude());
                m8020a.ExecuteTransaction();
                Assert.False(m8020a.IsTransactionActive());
                Assert.Equal(0.7, dataOut.GetAmplitude());
                // Jitter number 2, passed inside the transaction, selects PER2 in the SCPI path,
                // and the amplitude 3e-11 comes back as 3E-11.
                Assert.Equal("3E-11", m8020a.QueryString(":SOUR:JITT:HFR:PER2:AMPL? 'M1.DataOut1'"));
                // After the transaction has ended, jitter number 3 is rejected with
                // ArgumentOutOfRangeException, while 2 was accepted above.
                Assert.Throws<ArgumentOutOfRangeException>(() => dataOut.SetHighFrequencyPeriodicJitter(3e-11, 2e8, 3));
            }
            finally
            {
                m8020a.Disconnect();
                simulator.Stop();
            }
        }

        [Fact]
        public void ModulesComeFromTheOptionsAndIdentifiers()
        {
            // The profile lists four modules, yet only M1 and M4 appear in the result; M2 and M3
            // are left out.
            ScpiSimulator simulator = Simulated.StartWithProfile("*IDN?=Keysight Technologies,M8070A,DE1,6.5.550.2\n"
                + "*OPT?=(M1-M8041A,G16,0G2)(M2-M8061A)(M3-M9999A,X)(M4-M8195A,002,004)\n"
                + ":SYST:INF:IDEN?=(M1.System,M1.ClkGen,M1.DataOut1,M1.DataOut2,M2.DataOut,M3.DataOut,M4.System,M4.DataOut1,M4.DataOut2,M4.DataOut3,M4.DataOut4)\n");
            try
            {
                string output, error;
                Assert.Equal(0, Simulated.Host(out output, out error, "M8020A.dll", "--address", Simulated.Address(simulator),
                    "GetModuleIdentifiersAndNames()", "GetDataOutChannel(1).Identifier", "GetDataOutChannel(3).Identifier", "M8070XmlNamespace"));
                Assert.Contains("GetModuleIdentifiersAndNames() = (M1, M8041A), (M4, M8195A)", output);
                Assert.Contains("GetDataOutChannel(1).Identifier = M1.DataOut2", output);
                // an AWG that reports both the 2- and the 4-channel option asks; the host answers with the default, 4 channels
                Assert.Contains("Question Is Four Channel AWG?: M8070 Demo License Detected.", output);
                Assert.Contains("Else press CANCEL. -> Yes", output);
                // Data-out indices count only over the kept modules: M1.DataOut1 and M1.DataOut2
                // are 0 and 1, and M4.DataOut1 is 2, so index 3 is M4.DataOut2; M2.DataOut and
                // M3.DataOut are never counted.
                Assert.Contains("GetDataOutChannel(3).Identifier = M4.DataOut2", output);
                Assert.Contains("M8070XmlNamespace = http://www.agilent.com/schemas/M8000/DataSequence", output);
            }
            finally
            {
                simulator.Stop();
            }
        }

        [Fact]
        public void DeEmphasisRegistersHoldTheCursorsInTheirOrderAndCoefficientsFollowPreShootAndDeEmphasis()
        {
            ScpiSimulator simulator = Simulated.Start("M8020A");
            M8020A m8020a = Simulated.Connected<M8020A>("M8020A.dll", simulator);
            try
            {
                M8041ADataOutChannel dataOut = (M8041ADataOutChannel)m8020a.GetDataOutChannel(0);
                dataOut.SetDeEmphasisCursors(5, 1.5, -2.5, 0.25, -1);
                // The cursors go in as 1.5, -2.5, 0.25, -1, but the register string begins with
                // 0.25, then 1.5, -2.5, -1, padded with zeros to seven values;
                // GetEqValuesFromRegisters reads row 5 back as (1.5, -2.5).
                Assert.Equal("0.25,1.5,-2.5,-1,0,0,0", m8020a.QueryString(":OUTP:DEEM:PRES? 'M1.DataOut1',5"));
                Assert.Equal(new[] { 1.5, -2.5 }, new[] { dataOut.GetEqValuesFromRegisters()[5, 0], dataOut.GetEqValuesFromRegisters()[5, 1] });
            }
            finally
            {
                m8020a.Disconnect();
                simulator.Stop();
            }

            // the slips: a cursor number out of range was let through ("< 1 && > 2")
            M8041ADataOutChannel offlineOut = (M8041ADataOutChannel)(Simulated.Created<M8020A>("M8020A.dll")).GetDataOutChannel(0);
            // On an instance that never connected, cursor number 3 must throw, and the message
            // must give the range 1 - 2.
            Exception outOfRange = Assert.Throws<Exception>(() => offlineOut.SetDeEmphasisPreCursorSign(3, M8000DeEmphasisSignE.neg));
            Assert.Contains("Valid range is 1 - 2", outOfRange.Message);

            // PCI Express preset P7: pre-shoot 3.5 dB, de-emphasis -6 dB is c-1 = 0.1, c0 = 0.7, c+1 = 0.2
            CoefficientsFloat p7 = EqualizationCoefficients.FromPreShootDeEmphasis(new PreShootDeEmphasis { PreShoot = 3.5, DeEmphasis = -6.0 }).ToCoefficientsFloat();
            // Compared to two decimal places; the three coefficients add up to 1.
            Assert.Equal(0.1, p7.PreCursor, 2);
            Assert.Equal(0.7, p7.Cursor, 2);
            Assert.Equal(0.2, p7.PostCursor, 2);
        }

        [Fact]
        public void IsiChannelsParseAndKeepTheirLimits()
        {
            // Parse returns null rather than throwing when the text is a single point or a
            // frequency is not a number.
            Assert.Null(M8000IsiChannel.Parse("2GHz:-4dB"));
            Assert.Null(M8000IsiChannel.Parse("two GHz:-4dB,4GHz:-8dB"));
            // The slope is the loss change over the frequency change, (-6 - -2) / (8 - 3) = -0.80
            // dB/GHz, and a channel with this slope is rejected.
            Assert.Contains("The slope is -0.80 dB/GHz", Assert.Throws<ArgumentException>(() => M8000IsiChannel.Parse("3GHz:-2dB,8GHz:-6dB")).Message);
            // The offset is the line's loss at 0 GHz: the slope is (-4 - 0) / (3 - 1) = -2 dB/GHz,
            // so the offset is 0 + 2 × 1 = 2.00 dB.
            Assert.Contains("The offset is 2.00 dB", Assert.Throws<ArgumentException>(() => M8000IsiChannel.Parse("1GHz:0dB,3GHz:-4dB")).Message);
            Assert.Contains("first frequency must be smaller", Assert.Throws<ArgumentException>(() => M8000IsiChannel.Parse("4GHz:-8dB,2GHz:-4dB")).Message);
            // A channel starting at 0 GHz still goes through the slope check: -10 / 1 = -10.00
            // dB/GHz.
            Assert.Contains("The slope is -10.00 dB/GHz", Assert.Throws<ArgumentException>(() => M8000IsiChannel.Parse("0GHz:0dB,1GHz:-10dB")).Message);
        }
    }
}
