/*
 * Connects to the test application at the address and builds three typed config wrappers (boolean,
 * double, enum), each with its own id and default. Each wrapper is set, then both the raw string
 * the application holds under that id and the wrapper's typed Get() are printed. DoNotConnect is
 * then switched on to read the wrappers offline, and the finally block always disconnects.
 */
using System;
using System.IO;
using TelbeRen.DormeDor.Instruments;
using static System.FormattableString;

namespace TelbeRen.DormeDor.Examples
{
    /// <summary>
    /// dvd-config &lt;address&gt;: config values of the HDMI test app through the typed wrappers, what the app keeps
    /// of each and what Get() reads back; then offline (DoNotConnect) Get() gives the offline values.
    /// </summary>
    public static class DvdConfigExample
    {
        public static void Run(string address, TextWriter output)
        {
            // DoNotConnect is false before Connect so the run works against the live application.
            VFKsN5399 app = new VFKsN5399 { DoNotConnect = false };
            // Uses a 5 second timeout and queries the identity, but does not reset.
            app.Connect(address, TimeSpan.FromSeconds(5), true, false);
            try
            {
                // The wrappers start null and are passed by ref into GetInstance; the example
                // works through the interfaces that GetInstance returns.
                ConfigBoolean booleanWrapper = null;
                ConfigDouble doubleWrapper = null;
                ConfigEnum<InfiniiSimChannelSettings.PortExtractionE> enumWrapper = null;
                IInstrumentParameter<bool> boolean = ConfigBoolean.GetInstance(ref booleanWrapper, app, "Example Boolean", false);
                IInstrumentParameter<double> number = ConfigDouble.GetInstance(ref doubleWrapper, app, "Example Double", 0.25);
                IInstrumentParameter<InfiniiSimChannelSettings.PortExtractionE> choice = ConfigEnum<InfiniiSimChannelSettings.PortExtractionE>
                    .GetInstance(ref enumWrapper, app, "Example Enum", InfiniiSimChannelSettings.PortExtractionE.Differential);

                boolean.Set(true);
                // GetConfig reads the raw string stored under the same id, so the output shows it
                // next to the typed value.
                output.WriteLine($"ConfigBoolean: Set(True) sent \"{app.GetConfig("Example Boolean")}\", Get() = {boolean.Get()}");
                boolean.Set(false);
                output.WriteLine($"ConfigBoolean: Set(False) sent \"{app.GetConfig("Example Boolean")}\", Get() = {boolean.Get()}");
                number.Set(1.5);
                // Invariant formats 1.5 with '.' whatever the current culture is.
                output.WriteLine(Invariant($"ConfigDouble: Set(1.5) sent \"{app.GetConfig("Example Double")}\", Get() = {number.Get()}"));
                choice.Set(InfiniiSimChannelSettings.PortExtractionE.Ports_3_4);
                output.WriteLine($"ConfigEnum: Set(Ports_3_4) sent \"{app.GetConfig("Example Enum")}\", Get() = {choice.Get()}");

                // The connection stays open here; only the flag changes what Get() reads.
                app.DoNotConnect = true;
                output.WriteLine(Invariant($"Offline: Get() = {boolean.Get()}, {number.Get()}, {choice.Get()}"));
            }
            finally
            {
                // Runs even when a step throws, so the application is never left attached.
                app.Disconnect();
            }
        }
    }
}
