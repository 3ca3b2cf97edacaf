/*
 * Opens a TCP connection for a raw-socket VISA resource and exchanges lines and binary blocks over
 * it. Writes go straight to the network stream, while every read goes through one BufferedStream
 * over that stream. A read that bypassed m_Reader would miss bytes it has already buffered.
 * ReadLine and ReadBlock share that buffer, so a block and the line end after it are read in
 * order.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace TelbeRen.DormeDor.VisaInstrument
{
    /// <summary>
    /// A VISA session to a raw-socket resource, TCPIP[board]::host::port::SOCKET: lines end in '\n'.
    /// Bytes map one to one to characters (ISO-8859-1), so binary data passes unchanged.
    /// </summary>
    public class VFVisaSession
    {
        private static readonly Encoding s_Encoding = Encoding.GetEncoding(28591);
        private readonly TcpClient m_Client;
        private readonly NetworkStream m_Stream;
        private readonly BufferedStream m_Reader;

        public VFVisaSession(string resource, TimeSpan timeOut)
        {
            string[] parts = resource.Split(new[] { "::" }, StringSplitOptions.None);
            int port;
            // The resource must split into exactly four parts: a prefix starting with TCPIP (any
            // board number), the host, a numeric port and SOCKET. Anything else throws before a
            // socket is made.
            if (parts.Length != 4 || !parts[0].StartsWith("TCPIP", StringComparison.OrdinalIgnoreCase)
                || !parts[3].Equals("SOCKET", StringComparison.OrdinalIgnoreCase) || !int.TryParse(parts[2], out port))
            {
                throw new ArgumentException("Unsupported VISA resource '" + resource + "': expected TCPIP0::<host>::<port>::SOCKET");
            }

            m_Client = new TcpClient();
            try
            {
                // A connect that fails within the timeout surfaces from Wait as an
                // AggregateException, which is rethrown below as an IOException carrying the inner
                // cause.
                if (!m_Client.ConnectAsync(parts[1], port).Wait(timeOut))
                {
                    throw new TimeoutException("No answer from " + resource + " within " + timeOut.TotalSeconds + " s");
                }
            }
            catch (AggregateException e)
            {
                m_Client.Close();
                throw new IOException("Cannot open " + resource + ": " + e.InnerException.Message, e.InnerException);
            }
            m_Stream = m_Client.GetStream();
            m_Reader = new BufferedStream(m_Stream);
            SetTimeout(timeOut);
        }

        public TimeSpan GetTimeout()
        {
            return TimeSpan.FromMilliseconds(m_Client.ReceiveTimeout);
        }

        public void SetTimeout(TimeSpan timeOut)
        {
            // The timeout bounds each blocking read; its milliseconds are cut to an int.
            m_Client.ReceiveTimeout = (int)timeOut.TotalMilliseconds;
        }

        public void WriteLine(string text)
        {
            byte[] data = s_Encoding.GetBytes(text + "\n");
            m_Stream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Reads up to the next '\n'; the line end is not returned.
        /// </summary>
        public string ReadLine()
        {
            MemoryStream line = new MemoryStream();
            int b;
            while ((b = m_Reader.ReadByte()) != '\n')
            {
                if (b < 0)
                {
                    throw new IOException("The instrument closed the connection");
                }
                line.WriteByte((byte)b);
            }
            // Trailing '\r' is trimmed, so lines ending in '\r\n' read the same as lines ending in
            // '\n'.
            return s_Encoding.GetString(line.ToArray()).TrimEnd('\r');
        }

        public void Close()
        {
            m_Stream.Close();
            m_Client.Close();
        }

        /// <summary>
        /// Reads a definite-length block (#&lt;n&gt;&lt;length&gt;&lt;bytes&gt;) and the line end after it.
        /// </summary>
        public byte[] ReadBlock(string label)
        {
            // '#' must come first, then one digit n from 1 to 9; the byte read in place of '#' is
            // consumed even when this throws. For '#3300', n is 3, the next three bytes give the
            // length 300, and then 300 bytes are read.
            int digits = m_Reader.ReadByte() == '#' ? m_Reader.ReadByte() - '0' : -1;
            if (digits < 1 || digits > 9)
            {
                throw new IOException(label + ": the instrument sent no definite-length block");
            }
            byte[] data = ReadBytes(int.Parse(s_Encoding.GetString(ReadBytes(digits))));
            // Whatever remains up to the line end is read and dropped, so the next ReadLine starts
            // on a new reply.
            ReadLine();
            return data;
        }

        private byte[] ReadBytes(int count)
        {
            byte[] data = new byte[count];
            // Read may return fewer bytes than asked for, so the loop repeats until count bytes
            // have arrived.
            for (int read = 0, n; read < count; read += n)
            {
                if ((n = m_Reader.Read(data, read, count - read)) <= 0)
                {
                    throw new IOException("The instrument closed the connection");
                }
            }
            return data;
        }
    }
}
