// Stand-in for a Keysight digital test application (a host program, e.g. the HDMI test app) as the remote API
// (stubs/KeysightRemote/Remote) reaches it: on a loopback TCP port, one request per line, fields separated by tabs.
// It reports the application name it was started with, runs once launched, keeps the config values and the
// InfiniiSim settings per channel set through it and returns the config values. It computes nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace KeysightTestApp
{
    public class TestApplication
    {
        private readonly object m_Lock = new object();
        private TcpListener m_Listener;

        /// <param name="applicationName">the name the application reports to the remote API</param>
        public TestApplication(string applicationName)
        {
            ApplicationName = applicationName;
        }

        public string ApplicationName { get; }

        public int Port { get; private set; }

        /// <summary>The start name the application was launched by; null until launched.</summary>
        public string LaunchedAs { get; private set; }

        public Dictionary<string, string> Config { get; } = new Dictionary<string, string>();

        /// <summary>Per scope channel (1-based) the InfiniiSim settings last received, "Name=value, ...".</summary>
        public Dictionary<int, string> InfiniiSimSettings { get; } = new Dictionary<int, string>();

        /// <summary>Every request received, fields separated by tabs.</summary>
        public List<string> Requests { get; } = new List<string>();

        public TextWriter Log { get; set; } = TextWriter.Null;

        /// <summary>Listens on 127.0.0.1; port 0 takes a free port (read it from Port).</summary>
        public void Start(int port)
        {
            m_Listener = new TcpListener(IPAddress.Loopback, port);
            m_Listener.Start();
            Port = ((IPEndPoint)m_Listener.LocalEndpoint).Port;
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_Listener.Stop();
        }

        private void Listen()
        {
            try
            {
                while (true)
                {
                    TcpClient client = m_Listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // stopped
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                StreamWriter writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string reply;
                        lock (m_Lock)
                        {
                            Requests.Add(line);
                            reply = Answer(line.Split('\t'));
                        }
                        Log.WriteLine(line.Replace("\t", " | ") + " -> " + reply.Replace("\t", " "));
                        writer.WriteLine(reply);
                    }
                }
                catch (IOException)
                {
                    // the client went away
                }
            }
        }

        private string Answer(string[] fields)
        {
            if (fields[0] == "LAUNCH" && fields.Length == 2)
            {
                LaunchedAs = LaunchedAs ?? fields[1];
                return "OK";
            }
            if (LaunchedAs == null)
            {
                return "ERR\tNo application is running";
            }
            switch (fields[0])
            {
                case "NAME":
                    return "OK\t" + ApplicationName;
                case "SETCONFIG":
                    if (fields.Length != 3)
                    {
                        break;
                    }
                    Config[fields[1]] = fields[2];
                    return "OK";
                case "GETCONFIG":
                    string value;
                    if (fields.Length != 2)
                    {
                        break;
                    }
                    return Config.TryGetValue(fields[1], out value) ? "OK\t" + value : "ERR\tNo config value '" + fields[1] + "'";
                case "INFINIISIM":
                    int channel;
                    if (fields.Length < 2 || !int.TryParse(fields[1], out channel) || channel < 1 || channel > 4)
                    {
                        break;
                    }
                    InfiniiSimSettings[channel] = string.Join(", ", fields.Skip(2));
                    return "OK";
            }
            return "ERR\tUnknown request '" + string.Join(" ", fields) + "'";
        }
    }
}
