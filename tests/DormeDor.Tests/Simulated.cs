using System;
using System.IO;
using System.Linq;
using InstrumentSimulator;
using TelbeRen.DormeDor.Instruments;
using Xunit;

namespace DormeDor.Tests
{
    /// <summary>Test helpers: a simulated instrument on a free loopback port, and the host run in-process.</summary>
    public static class Simulated
    {
        public static ScpiSimulator Start(string model)
        {
            ScpiSimulator simulator = new ScpiSimulator(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "profiles", model + ".txt"));
            // Port 0 lets the system pick a free port, which is read back through Port.
            simulator.Start(0);
            return simulator;
        }

        /// <summary>A simulated instrument on a free loopback port whose profile is the text given.</summary>
        public static ScpiSimulator StartWithProfile(string profile)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, profile);
            ScpiSimulator simulator = new ScpiSimulator(path);
            simulator.Start(0);
            return simulator;
        }

        /// <summary>The component of a plug-in of the test's folder, created by the host's loader.</summary>
        public static T Created<T>(string plugin)
        {
            return (T)TelbeRen.DormeDor.Host.Program.CreateComponent(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, plugin));
        }

        /// <summary>An instrument plug-in created by the host's loader and connected to the simulator as the host connects it.</summary>
        public static T Connected<T>(string plugin, ScpiSimulator simulator) where T : IVFInstrument
        {
            T instrument = Created<T>(plugin);
            // Set explicitly so the test connects whatever the plug-in's default is.
            instrument.DoNotConnect = false;
            instrument.Connect(Address(simulator), TimeSpan.FromSeconds(5), true, false);
            return instrument;
        }

        public static string Address(ScpiSimulator simulator)
        {
            // A VISA raw socket resource on the loopback address.
            return "TCPIP0::127.0.0.1::" + simulator.Port + "::SOCKET";
        }

        /// <summary>Runs DormeDorHost with a plug-in against a simulated instrument of the model; it must succeed. Returns the output.</summary>
        public static string RunHost(string model, string plugin, params string[] calls)
        {
            ScpiSimulator simulator = Start(model);
            try
            {
                string output, error;
                int exitCode = Host(out output, out error, plugin, new[] { "--address", Address(simulator) }.Concat(calls).ToArray());
                // Checked before the exit code, so a failure shows the host's error text.
                Assert.Equal("", error);
                Assert.Equal(0, exitCode);
                return output;
            }
            finally
            {
                simulator.Stop();
            }
        }

        /// <summary>Runs DormeDorHost with a plug-in of the test's folder; returns the exit code, the output and the errors.</summary>
        public static int Host(out string output, out string error, string plugin, params string[] arguments)
        {
            StringWriter outWriter = new StringWriter(), errorWriter = new StringWriter();
            string[] args = new string[arguments.Length + 1];
            // The host takes the full plug-in path as its first argument, followed by the calls.
            args[0] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, plugin);
            arguments.CopyTo(args, 1);
            // Run in-process with its own writers, so output and errors are captured separately.
            int exitCode = TelbeRen.DormeDor.Host.Program.Run(args, outWriter, errorWriter);
            output = outWriter.ToString();
            error = errorWriter.ToString();
            return exitCode;
        }
    }
}
