using System.IO;
using Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers;
using Agilent.TMFramework.InstrumentIO;
using hp81200Example;
using Xunit;

namespace DormeDor.Tests
{
    /// <summary>The HP 81200 wrapper's jobs through its examples on the HP81200.DLL stand-in (one device per process).</summary>
    public class Hp81200Tests
    {
        private static Hp81200 Open()
        {
            Hp81200 driver = new Hp81200();
            driver.Initialize("hislip0", false, true, "");
            return driver;
        }

        [Fact]
        public void ExamplesProgramRunsThePortJob()
        {
            StringWriter output = new StringWriter(), error = new StringWriter();

            // Run takes the example name as its argument and writes its report to the two writers;
            // an exit code of 0 means the run finished.
            int exitCode = TelbeRen.DormeDor.Examples.Program.Run(new[] { "hp81200" }, output, error);

            Assert.Equal(0, exitCode);
            // Carriage returns are stripped, so the expected blocks, written with \n only, match
            // whatever line ending the writer used.
            string text = output.ToString().Replace("\r", "");
            Assert.Contains("PortTypeQExample: ok\n    read back: PGEN1B\n", text);
            Assert.Contains("PortNameQExample: ok\n    read back: Port for 81256A PPG\n", text);
            // PortDeleteExample is expected twice. The first run deletes the port and reads back
            // an empty name. The second finds no port, and the driver message is followed by the
            // wrapper's sentence naming the status and the failing call.
            Assert.Contains("PortDeleteExample: ok\n    read back: ''\nPortDeleteExample: Driver exception: Port does not exist; "
                + "The VXIplug&play driver returned status -1074001663 in PortDelete.\n", text);
        }

        [Fact]
        public void TerminalJob()
        {
            Hp81200 driver = Open();
            Terminal_Functions terminals = new Terminal_Functions();
            // The terminal calls below all work on port BERT, so the port is created first through
            // Port_Functions.
            new Port_Functions().PortCreation(driver, "BERT", "PGEN1B", 2, "P");

            Assert.Equal("", terminals.TerminalCreationExample());
            terminals.TerminalRename(driver, "BERT", 1, 1, "A");
            terminals.TerminalMove(driver, "BERT", 1, 1, 2);
            terminals.TerminalNameListQ(driver, "BERT", 1, 100, out string names);
            // The name list reflects the rename of terminal 1 to A and its move done just above.
            Assert.Equal("PGA0-PGAD0H,Terminal2,A", names);
            terminals.TerminalConnect(driver, "BERT", 1, 3, "PGA0-PGAD0F");
            terminals.TerminalConnectNameQ(driver, "BERT", 1, 3, out string connector);
            terminals.TerminalFrontEndQ(driver, "BERT", 1, 3, out string frontEnd);
            Assert.Equal("PGA0-PGAD0F PGEN1B", connector + " " + frontEnd);
            // Disconnecting terminal 3 clears its connector, which then reads back as an empty
            // string.
            terminals.TerminalDisconnect(driver, "BERT", 1, 3);
            terminals.TerminalConnectNameQ(driver, "BERT", 1, 3, out connector);
            Assert.Equal("", connector);
            Assert.Equal("", terminals.TerminalDeleteExample());
            terminals.TerminalNameListQ(driver, "BERT", 1, 100, out names);
            // The delete example removes the first terminal in the list, leaving the other two
            // names.
            Assert.Equal("Terminal2,A", names);
            driver.Close();
        }

        [Fact]
        public void SequenceJob()
        {
            Hp81200 driver = Open();
            Sequence_Functions sequence = new Sequence_Functions();
            // Before any sequence exists the force example fails. SequenceExample must therefore
            // run before the second force call for that call to succeed.
            Assert.Contains("No sequence defined", sequence.SequenceForceExample());

            Assert.Equal("", sequence.SequenceExample());
            Assert.Equal("", sequence.SequenceForceExample());
            Assert.Equal("", sequence.SequenceEventsExample());
            sequence.SequenceQ(driver, 100, out string text);
            sequence.SequenceEventsQ(driver, 100, out string events);
            Assert.Equal("General-1M-OPT1-62&111.seq", text);
            Assert.StartsWith("STATe#1=\"EPG.DATA.DEL #1+247", events);
            driver.Close();
        }

        [Fact]
        public void SystemTriggerJob()
        {
            Hp81200 driver = Open();
            System_Triggers triggers = new System_Triggers();
            driver.SystemTriggerInputTermVoltage(1.5);

            Assert.Equal("", triggers.SystemTriggerOutMuxExample());
            Assert.Equal("", triggers.SystemTriggerOutLevelExample());
            Assert.Equal("", triggers.SystemTriggerOutSourceExample());
            // outTermination starts at -1, so the expected 0 proves that the query wrote it
            // through the ref argument.
            double termination = 0, mux = 0, high = 0, low = 0, outTermination = -1, impedance = 0;
            driver.SystemTriggerInputTermVoltageQ(ref termination);
            driver.SystemTriggerOutMuxQ(0, ref mux);
            driver.SystemTriggerOutLevelQ(0, ref high, ref low, ref outTermination, ref impedance);
            // The source query delivers its text through the driver's ResourceBuilder rather than
            // a return value; the builder is read two lines below.
            driver.SystemTriggerOutSourceQ(0, driver.ResourceBuilder);
            Assert.Equal(new[] { 1.5, 1, 2, 1, 0, 50 }, new[] { termination, mux, high, low, outTermination, impedance });
            Assert.Equal("PGEN1T0", driver.ResourceBuilder.ToString());
            driver.Close();
        }

        [Fact]
        public void FailedStatusRaisesTheDriverMessage()
        {
            Hp81200 driver = Open();

            VxipnpException e = Assert.Throws<VxipnpException>(() => driver.SystemTriggerOutDelay(7, 1e-9));
            Assert.Equal("Clock group does not exist\nThe VXIplug&play driver returned status -1074001659 in SystemTriggerOutDelay.", e.Message);
            Assert.Equal(-1074001659, e.HResult);
        }
    }
}
