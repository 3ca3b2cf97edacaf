// Stand-in for a Keysight digital test application (a host program): starts a TestApplication as a program.
using System;
using System.Threading;

namespace KeysightTestApp
{
    public static class Program
    {
        /// <summary>KeysightTestApp.exe --name &lt;application name&gt; [--port &lt;n&gt;] (port 0 or none: a free one)</summary>
        public static int Main(string[] args)
        {
            int port = 0;
            string name = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                {
                    port = int.Parse(args[i + 1]);
                }
                else if (args[i] == "--name")
                {
                    name = args[i + 1];
                }
            }
            if (name == null)
            {
                Console.Error.WriteLine("usage: KeysightTestApp --name <application name> [--port <n>]");
                return 2;
            }

            TestApplication application = new TestApplication(name) { Log = Console.Out };
            application.Start(port);
            Console.WriteLine("Test application '" + name + "' at 127.0.0.1:" + application.Port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
