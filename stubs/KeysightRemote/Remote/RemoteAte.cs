// Stand-in for Keysight.DigitalTestApps.Framework.Remote (the remote API of Keysight's digital test applications):
// a connection to a running test application. One request per line, fields separated by tabs; the application
// answers "OK[\t<value>]" or "ERR\t<message>".
using System;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace Keysight.DigitalTestApps.Framework.Remote
{
    public class RemoteAte : IDisposable
    {
        private readonly TcpClient m_Client;
        private readonly StreamReader m_Reader;
        private readonly StreamWriter m_Writer;

        internal RemoteAte(string address, TimeSpan timeOut)
        {
            int colon = address.LastIndexOf(':');
            int port;
            if (colon < 0 || !int.TryParse(address.Substring(colon + 1), out port))
            {
                throw new ArgumentException("Unsupported address '" + address + "': expected <host>:<port>");
            }
            m_Client = new TcpClient();
            try
            {
                if (!m_Client.ConnectAsync(address.Substring(0, colon), port).Wait(timeOut))
                {
                    throw new TimeoutException("No test application answers at " + address);
                }
            }
            catch (AggregateException e)
            {
                m_Client.Close();
                throw new IOException("Cannot reach the test application at " + address + ": " + e.InnerException.Message, e.InnerException);
            }
            m_Client.ReceiveTimeout = (int)timeOut.TotalMilliseconds;
            m_Reader = new StreamReader(m_Client.GetStream(), Encoding.UTF8);
            m_Writer = new StreamWriter(m_Client.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
        }

        public string ApplicationName
        {
            get { return Request("NAME"); }
        }

        public void SetConfig(string name, string value)
        {
            Request("SETCONFIG", name, value);
        }

        public string GetConfig(string name)
        {
            return Request("GETCONFIG", name);
        }

        public void SetInfiniiSimSettings(int channel, InfiniiSimOptions options)
        {
            Request("INFINIISIM", channel.ToString(CultureInfo.InvariantCulture),
                "State=" + options.State,
                "PortExtraction=" + options.PortExtraction,
                "BandwidthLimitEnabled=" + options.BandwidthLimitEnabled,
                "Bandwidth=" + options.Bandwidth.ToString("R", CultureInfo.InvariantCulture),
                "Span=" + options.Span.ToString("R", CultureInfo.InvariantCulture),
                "TransferFunction=" + options.TransferFunction,
                "Delay=" + options.Delay,
                "ResponseCorrection=" + options.ResponseCorrection.ToString(CultureInfo.InvariantCulture));
        }

        public void Dispose()
        {
            m_Client.Close();
        }

        internal string Request(params string[] fields)
        {
            m_Writer.WriteLine(string.Join("\t", fields));
            string reply = m_Reader.ReadLine();
            if (reply == null)
            {
                throw new IOException("The test application closed the connection");
            }
            if (reply.StartsWith("ERR\t"))
            {
                throw new InvalidOperationException(reply.Substring(4));
            }
            return reply.Length > 3 ? reply.Substring(3) : string.Empty;
        }
    }
}
