// Stand-in for the instruments (devices) that the DormeDor drivers talk to: a SCPI instrument on a loopback TCP port,
// what a VISA TCPIP0::127.0.0.1::<port>::SOCKET resource reaches. It stores and returns; it computes no reply.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace InstrumentSimulator
{
    /// <summary>
    /// A command stores its arguments under its header (and a leading quoted identifier, when present); the matching
    /// query returns them. The profile (query=reply lines) gives the initial state; *RST goes back to it.
    /// </summary>
    public class ScpiSimulator
    {
        private const string NoError = "0,\"No error\"";
        private static readonly Encoding s_Encoding = Encoding.GetEncoding(28591);
        private readonly Dictionary<string, string> m_Profile = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> m_State = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Queue<string> m_Errors = new Queue<string>();
        private readonly object m_Lock = new object();
        private TcpListener m_Listener;

        public ScpiSimulator(string profilePath)
        {
            foreach (string line in File.ReadAllLines(profilePath))
            {
                int equal = line.IndexOf('=');
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#") || equal < 0)
                {
                    continue;
                }
                string query = line.Substring(0, equal).Trim();
                string key = QueryKey(Header(query), Arguments(query)), reply = line.Substring(equal + 1).Trim().Replace("\\n", "\n");
                if (m_Profile.ContainsKey(key))
                {
                    AddLaterReply(key, reply);
                    continue;
                }
                m_Profile[key] = reply;
            }
            Reset();
        }

        public int Port { get; private set; }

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

        /// <summary>Puts an entry into the error queue, as the device does when something went wrong.</summary>
        public void AddError(string error)
        {
            lock (m_Lock)
            {
                // The queue here has no limit, where an SCPI device keeps a fixed number of
                // entries and then records -350,"Queue overflow".
                m_Errors.Enqueue(error);
            }
        }

        private void Reset()
        {
            m_State.Clear();
            m_Sent.Clear();
            foreach (KeyValuePair<string, string> entry in m_Profile)
            {
                m_State[entry.Key] = entry.Value;
            }
            m_NextReplies.Clear();
            foreach (KeyValuePair<string, List<string>> replies in m_LaterReplies)
            {
                m_NextReplies[replies.Key] = new Queue<string>(replies.Value);
            }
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
            catch (ObjectDisposedException)
            {
                // stopped
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                Stream stream = new BufferedStream(client.GetStream());
                try
                {
                    string message;
                    while ((message = ReadMessage(stream)) != null)
                    {
                        List<string> replies = new List<string>();
                        foreach (string command in Split(message))
                        {
                            string reply = Execute(command.Trim());
                            if (reply != null)
                            {
                                replies.Add(reply);
                            }
                        }
                        if (replies.Count > 0)
                        {
                            byte[] data = s_Encoding.GetBytes(string.Join(";", replies) + "\n");
                            stream.Write(data, 0, data.Length);
                            stream.Flush();
                        }
                    }
                }
                catch (IOException)
                {
                    // the client went away
                }
            }
        }

        /// <summary>Reads up to '\n'; a definite-length block (#nlen...) is taken whole, whatever bytes it holds.</summary>
        private static string ReadMessage(Stream stream)
        {
            StringBuilder message = new StringBuilder();
            char quote = '\0';
            int b = stream.ReadByte();
            while (b >= 0)
            {
                char c = (char)b;
                if (c == '\n' && quote == '\0')
                {
                    return message.ToString().TrimEnd('\r');
                }
                message.Append(c);
                b = stream.ReadByte();
                if (c == '"' || c == '\'')
                {
                    quote = quote == '\0' ? c : quote == c ? '\0' : quote;
                }
                else if (c == '#' && quote == '\0' && b >= '0' && b <= '9')
                {
                    int digits = b - '0';
                    message.Append((char)b);
                    string length = ReadBytes(stream, digits);
                    message.Append(length);
                    message.Append(ReadBytes(stream, digits > 0 ? int.Parse(length) : 0));
                    b = stream.ReadByte();
                }
            }
            return message.Length > 0 ? message.ToString() : null;
        }

        private static string ReadBytes(Stream stream, int count)
        {
            byte[] data = new byte[count];
            for (int read = 0, n; read < count; read += n)
            {
                if ((n = stream.Read(data, read, count - read)) <= 0)
                {
                    throw new IOException("connection closed inside a block");
                }
            }
            return s_Encoding.GetString(data);
        }

        /// <summary>Splits a message at ';' outside quotes and blocks.</summary>
        private static IEnumerable<string> Split(string message)
        {
            int start = 0;
            char quote = '\0';
            for (int i = 0; i < message.Length; i++)
            {
                char c = message[i];
                if (c == '"' || c == '\'')
                {
                    quote = quote == '\0' ? c : quote == c ? '\0' : quote;
                }
                else if (c == '#' && quote == '\0' && i + 1 < message.Length && char.IsDigit(message[i + 1]))
                {
                    int digits = message[i + 1] - '0';
                    i += 1 + digits + (digits > 0 ? int.Parse(message.Substring(i + 2, digits)) : 0);
                }
                else if (c == ';' && quote == '\0')
                {
                    yield return message.Substring(start, i - start);
                    start = i + 1;
                }
            }
            yield return message.Substring(start);
        }

        private string Execute(string command)
        {
            if (command.Length == 0)
            {
                return null;
            }
            string header = Header(command);
            string arguments = Arguments(command);
            lock (m_Lock)
            {
                if (header == "*RST")
                {
                    Reset();
                    return null;
                }
                if (header == "*CLS")
                {
                    m_Errors.Clear();
                    return null;
                }
                if (header == "*OPC?")
                {
                    return "1";
                }
                if (header.EndsWith("SYST:ERR?"))
                {
                    return NextError(header, arguments);
                }
                if (header.EndsWith("?"))
                {
                    string value;
                    if (m_State.TryGetValue(QueryKey(header, arguments), out value)
                        && (!value.StartsWith("@") || m_Sent.TryGetValue(Header(value.Substring(1)), out value)))
                    {
                        NextReply(QueryKey(header, arguments));
                        return value;
                    }
                    m_Errors.Enqueue("-113,\"Undefined header;" + command + "\"");
                    // An unknown query still answers here with an empty line, whereas an SCPI
                    // device sends no response to a command error and only queues the error.
                    return "";
                }
                string identifier = Identifier(arguments);
                m_Sent[header] = arguments;
                m_State[QueryKey(header + "?", identifier)] = arguments.Substring(identifier.Length).TrimStart(' ', ',');
                StoreUnderLeadingArguments(header, arguments);
                return null;
            }
        }

        /// <summary>The header in short form: each mnemonic written in mixed case keeps its upper-case letters and suffix.</summary>
        private static string Header(string command)
        {
            int end = command.IndexOf(' ');
            string header = (end < 0 ? command : command.Substring(0, end)).Trim().TrimStart(':');
            string[] nodes = header.Split(':');
            for (int i = 0; i < nodes.Length; i++)
            {
                string node = nodes[i];
                // Only mnemonics in mixed case are shortened, so a long form written in one case,
                // such as SYSTEM:ERROR?, stays as it is and matches nothing stored under
                // SYST:ERR?, although an SCPI device takes long and short forms in any case.
                if (node.ToUpperInvariant() != node)
                {
                    int letters = 0;
                    while (letters < node.Length && char.IsUpper(node[letters]))
                    {
                        letters++;
                    }
                    int suffix = node.Length;
                    while (suffix > 0 && (char.IsDigit(node[suffix - 1]) || node[suffix - 1] == '?'))
                    {
                        suffix--;
                    }
                    node = node.Substring(0, letters) + node.Substring(suffix);
                }
                nodes[i] = node.ToUpperInvariant();
            }
            return string.Join(":", nodes);
        }

        private static string Arguments(string command)
        {
            int end = command.IndexOf(' ');
            return end < 0 ? "" : command.Substring(end + 1).Trim();
        }

        /// <summary>A leading quoted identifier such as 'M1.DataOut1', or "".</summary>
        private static string Identifier(string arguments)
        {
            if (arguments.Length > 1 && (arguments[0] == '\'' || arguments[0] == '"'))
            {
                int end = arguments.IndexOf(arguments[0], 1);
                if (end > 0)
                {
                    return arguments.Substring(0, end + 1);
                }
            }
            return "";
        }

        private static string QueryKey(string header, string arguments)
        {
            return arguments.Length > 0 ? header + " " + arguments : header;
        }

        /// <summary>Puts an entry into the error queue of another error query, e.g. MEAS:SYST:ERR? (a subsystem's own queue).</summary>
        public void AddError(string errorQuery, string error)
        {
            lock (m_Lock)
            {
                ErrorQueue(Header(errorQuery)).Enqueue(error);
            }
        }

        /// <summary>The oldest entry of the query's queue; when empty, the profile's reply to the query, or 0,"No error".</summary>
        private string NextError(string header, string arguments)
        {
            Queue<string> errors = ErrorQueue(header);
            string noError;
            return errors.Count > 0 ? errors.Dequeue() : m_Profile.TryGetValue(QueryKey(header, arguments), out noError) ? noError : NoError;
        }

        private Queue<string> ErrorQueue(string header)
        {
            Queue<string> errors;
            if (header == "SYST:ERR?")
            {
                return m_Errors;
            }
            if (!m_SubsystemErrors.TryGetValue(header, out errors))
            {
                m_SubsystemErrors[header] = errors = new Queue<string>();
            }
            return errors;
        }

        private readonly Dictionary<string, Queue<string>> m_SubsystemErrors = new Dictionary<string, Queue<string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The arguments last sent with each command header: a profile reply "@&lt;header&gt;" answers with them
        /// (a device whose query reads what another command wrote).</summary>
        private readonly Dictionary<string, string> m_Sent = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// A setting kept per key (a register 'M1.DataOut1',3): each run of leading arguments is a key of the rest, so
        /// that the query naming them ("HEADER? 'M1.DataOut1',3") returns what was set for them.
        /// </summary>
        private void StoreUnderLeadingArguments(string header, string arguments)
        {
            char quote = '\0';
            for (int i = 0; i < arguments.Length; i++)
            {
                char c = arguments[i];
                if (c == '"' || c == '\'')
                {
                    quote = quote == '\0' ? c : quote == c ? '\0' : quote;
                }
                else if (c == '#' && quote == '\0')
                {
                    return;
                }
                else if (c == ',' && quote == '\0')
                {
                    m_State[QueryKey(header + "?", arguments.Substring(0, i).Trim())] = arguments.Substring(i + 1).Trim();
                }
            }
        }

        /// <summary>A query that the profile names on several lines (a device whose counters run, a status that changes):
        /// it answers them in turn, the last one from then on.</summary>
        private readonly Dictionary<string, List<string>> m_LaterReplies = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Queue<string>> m_NextReplies = new Dictionary<string, Queue<string>>(StringComparer.OrdinalIgnoreCase);

        private void AddLaterReply(string key, string reply)
        {
            List<string> replies;
            if (!m_LaterReplies.TryGetValue(key, out replies))
            {
                m_LaterReplies[key] = replies = new List<string>();
            }
            replies.Add(reply);
        }

        private void NextReply(string key)
        {
            Queue<string> replies;
            if (m_NextReplies.TryGetValue(key, out replies) && replies.Count > 0)
            {
                m_State[key] = replies.Dequeue();
            }
        }
    }
}
