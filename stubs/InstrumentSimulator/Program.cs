// Stand-in for the instruments (devices): starts a ScpiSimulator as a program.
using System;
using System.IO;
using System.Threading;

namespace InstrumentSimulator
{
    public static class Program
    {
        /// <summary>InstrumentSimulator.exe --profile &lt;model or file&gt; [--port &lt;n&gt;] (port 0 or none: a free one)</summary>
        public static int Main(string[] args)
        {
            int port = 0;
            string profile = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                {
                    port = int.Parse(args[i + 1]);
                }
                else if (args[i] == "--profile")
                {
                    profile = args[i + 1];
                }
            }
            if (profile == null)
            {
                Console.Error.WriteLine("usage: InstrumentSimulator --profile <model or file> [--port <n>]");
                return 2;
            }
            if (!File.Exists(profile))
            {
                profile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "profiles", profile + ".txt");
            }

            ScpiSimulator simulator = new ScpiSimulator(profile);
            simulator.Start(port);
            Console.WriteLine("Simulating " + Path.GetFileNameWithoutExtension(profile) + " at TCPIP0::127.0.0.1::" + simulator.Port + "::SOCKET");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
