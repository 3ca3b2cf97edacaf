/*
 * Runs the HP 81200 wrapper's example methods in a fixed order: ports first, then terminals, the
 * sequence and the system triggers. Each example prints "ok" or its error text. A read-back then
 * shows what was left behind. The example methods take no driver, while each read-back runs on the
 * one driver opened here and closed in finally. The order matters: later examples and read-backs
 * rely on the ports and terminals that earlier ones created, renamed or connected.
 */
using System;
using System.Globalization;
using System.IO;
using Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers;
using hp81200Example;

namespace TelbeRen.DormeDor.Examples
{
    /// <summary>
    /// DormeDorExamples hp81200: runs the HP 81200 wrapper's 28 examples (006) in the order of a session's work
    /// (ports, terminals, sequence, system triggers) and prints each one's result ("ok" or the driver exception),
    /// then what a query example read or a setting example left, read back through a session of its own.
    /// </summary>
    public static class Hp81200Examples
    {
        public static int Run(TextWriter output)
        {
            Port_Functions ports = new Port_Functions();
            Terminal_Functions terminals = new Terminal_Functions();
            Sequence_Functions sequence = new Sequence_Functions();
            System_Triggers triggers = new System_Triggers();
            Hp81200 driver = new Hp81200();
            driver.Initialize("hislip0", false, true, "");  // reset: the run starts from the instrument's known state
            try
            {
                // Each read-back lambda takes the driver and returns the text to print; null means
                // the step has nothing to read back.
                Step(output, driver, "PortAvailableTypesQExample", ports.PortAvailableTypesQExample, d => { ports.PortAvailableTypesQ(d, "BERT", out string v); return v; });
                Step(output, driver, "PortCreationExample", ports.PortCreationExample, d => { ports.PortNameListQ(d, "BERT", 1000, out string v); return v; });
                // This read-back asks for up to 10000 characters, where the others allow 1000.
                Step(output, driver, "PortNameListQExample", ports.PortNameListQExample, d => { ports.PortNameListQ(d, "BERT", 10000, out string v); return v; });
                Step(output, driver, "PortTypeQExample", ports.PortTypeQExample, d => { ports.PortTypeQ(d, "BERT", 1, out string v); return v; });
                Step(output, driver, "PortRenameExample", ports.PortRenameExample, null);
                Step(output, driver, "PortNameQExample", ports.PortNameQExample, d => { ports.PortNameQ(d, "BERT", 1, out string v); return v; });
                // Shared by several terminal steps, so the list is shown after each change. The
                // connection text is quoted so an empty name shows as ''.
                Func<Hp81200, string> terminalList = d => { terminals.TerminalNameListQ(d, "BERT", 1, 1000, out string v); return v; };
                Func<Hp81200, string> connection = d => { terminals.TerminalConnectNameQ(d, "BERT", 1, 1, out string v); return "'" + v + "'"; };
                // Runs twice; the list printed after each run shows what the second creation left.
                Step(output, driver, "TerminalCreationExample", terminals.TerminalCreationExample, terminalList);
                Step(output, driver, "TerminalCreationExample", terminals.TerminalCreationExample, terminalList);
                Step(output, driver, "TerminalNameListQExample", terminals.TerminalNameListQExample, terminalList);
                Step(output, driver, "TerminalRenameExample", terminals.TerminalRenameExample, d => { terminals.TerminalNameQ(d, "BERT", 1, 3, out string v); return v; });
                Step(output, driver, "TerminalNameQExample", terminals.TerminalNameQExample, d => { terminals.TerminalNameQ(d, "BERT", 1, 1, out string v); return v; });
                Step(output, driver, "TerminalMoveExample", terminals.TerminalMoveExample, terminalList);
                Step(output, driver, "TerminalConnectExample", terminals.TerminalConnectExample, null);
                Step(output, driver, "TerminalConnectNameQExample", terminals.TerminalConnectNameQExample, connection);
                Step(output, driver, "TerminalFrontEndQExample", terminals.TerminalFrontEndQExample, d => { terminals.TerminalFrontEndQ(d, "BERT", 1, 1, out string v); return v; });
                Step(output, driver, "TerminalDisconnectExample", terminals.TerminalDisconnectExample, connection);
                Step(output, driver, "TerminalDisconnectAllExample", terminals.TerminalDisconnectAllExample, connection);
                Step(output, driver, "TerminalDeleteExample", terminals.TerminalDeleteExample, terminalList);
                // The list is quoted so an empty result after deletion shows as ''.
                Step(output, driver, "PortDeleteExample", ports.PortDeleteExample, d => { ports.PortNameListQ(d, "BERT", 1000, out string v); return "'" + v + "'"; });
                // The second deletion has no read-back; only its own result line is printed.
                Step(output, driver, "PortDeleteExample", ports.PortDeleteExample, null);
                Step(output, driver, "SequenceExample", sequence.SequenceExample, null);
                Step(output, driver, "SequenceQExample", sequence.SequenceQExample, d => { sequence.SequenceQ(d, 100, out string v); return v; });
                Step(output, driver, "SequenceForceExample", sequence.SequenceForceExample, null);
                Step(output, driver, "SequenceEventsExample", sequence.SequenceEventsExample, null);
                Step(output, driver, "SequenceEventsQExample", sequence.SequenceEventsQExample, d => { sequence.SequenceEventsQ(d, 1000, out string v); return v; });
                // The value is seeded with -1 before the ref query, so a query that writes nothing
                // prints -1.
                Step(output, driver, "SystemTriggerInputTermVoltageExample", triggers.SystemTriggerInputTermVoltageExample, d => { double v = -1; d.SystemTriggerInputTermVoltageQ(ref v); return Text(v); });
                Step(output, driver, "SystemTriggerOutDelayExample", triggers.SystemTriggerOutDelayExample, d => { double v = -1; d.SystemTriggerOutDelayQ(0, ref v); return Text(v); });
                Step(output, driver, "SystemTriggerOutMuxExample", triggers.SystemTriggerOutMuxExample, d => { double v = -1; d.SystemTriggerOutMuxQ(0, ref v); return Text(v); });
                Step(output, driver, "SystemTriggerOutLevelExample", triggers.SystemTriggerOutLevelExample, d =>
                {
                    double high = -1, low = -1, termination = -1, impedance = -1;
                    // Reads four values of trigger output 0, printed in the order high, low,
                    // termination, impedance.
                    d.SystemTriggerOutLevelQ(0, ref high, ref low, ref termination, ref impedance);
                    return Text(high, low, termination, impedance);
                });
                // The query is given the driver's ResourceBuilder, and that builder's text is what
                // gets printed.
                Step(output, driver, "SystemTriggerOutSourceExample", triggers.SystemTriggerOutSourceExample, d => { d.SystemTriggerOutSourceQ(0, d.ResourceBuilder); return d.ResourceBuilder.ToString(); });
            }
            finally
            {
                // Closes the driver even when an example or read-back throws.
                driver.Close();
            }
            // Returns 0 once every step has run; an example's failure appears only in its printed
            // line.
            return 0;
        }

        /// <summary>
        /// An example returns "" on success or its error text. The text is trimmed, " \n" becomes "
        /// " and other line breaks become "; ", so "Error\nline2\n" prints as "Error; line2". A
        /// read-back runs only after success.
        /// </summary>
        private static void Step(TextWriter output, Hp81200 driver, string name, Func<string> example, Func<Hp81200, string> readBack)
        {
            string result = example();
            output.WriteLine(name + ": " + (result == "" ? "ok" : result.Trim().Replace(" \n", " ").Replace("\n", "; ")));
            if (result == "" && readBack != null)
                output.WriteLine("    read back: " + readBack(driver));
        }

        /// <summary>
        /// Formats each value with the invariant culture and joins them with ", ", so (0.5, -1)
        /// gives "0.5, -1".
        /// </summary>
        private static string Text(params double[] values)
        {
            return string.Join(", ", Array.ConvertAll(values, v => v.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
