using System;
using System.Collections.Generic;
using System.Globalization;
using TelbeRen.DormeDor.VisaInstrument;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// An instrument controlled over a VISA session with SCPI commands. After each command and query the error queue
    /// is read until it answers DefaultNoErrorString; any error found raises a VFInstrumentException.
    /// Without a session (DoNotConnect set, or not connected) nothing is sent and queries answer empty.
    /// </summary>
    public class VFVisaInstrument : VFBaseInstrument
    {
        protected VFVisaSession m_Visa;

        public VFVisaInstrument()
        {
        }

        public VFVisaInstrument(string name) : base(name)
        {
        }

        /// <summary>
        /// Drivers may change both strings. CheckForError also treats any reply whose code before
        /// the comma is 0 as no error.
        /// </summary>
        public string ErrorQueryString { get; set; } = ":SYST:ERR?";

        public string DefaultNoErrorString { get; set; } = "0,\"No error\"";

        public override void Connect(string address, TimeSpan timeOut, bool queryIdentity, bool performReset)
        {
            // The address is kept even with DoNotConnect, while Connected stays false.
            Address = address;
            if (DoNotConnect)
            {
                return;
            }

            m_Visa = new VFVisaSession(address, timeOut);
            // This must come before *RST and *IDN?, because SendCommand and QueryString send
            // nothing while not connected.
            Connected = true;
            if (performReset)
            {
                SendCommand("*RST");
            }
            if (queryIdentity)
            {
                // Field 0 of the reply becomes the company and field 1 the model. A reply without
                // a comma sets only the company.
                string[] identity = QueryString("*IDN?").Split(',');
                m_company.Value = identity[0].Trim();
                if (identity.Length > 1)
                {
                    m_model.Value = identity[1].Trim();
                }
            }
            // Runs last, after the reset and the identity query.
            ConnectSpecific(address, timeOut, queryIdentity, performReset);
        }

        /// <summary>
        /// What a driver does once its session is open.
        /// </summary>
        protected virtual void ConnectSpecific(string address, TimeSpan timeOut, bool queryIdentity, bool performReset)
        {
        }

        public virtual void Reset()
        {
            SendCommand("*RST");
        }

        public override void Disconnect()
        {
            if (m_Visa != null)
            {
                m_Visa.Close();
                // With m_Visa null, TimeOut falls back to m_TimeOut and a second Disconnect does
                // nothing.
                m_Visa = null;
            }
            Connected = false;
        }

        public void SendCommand(string command)
        {
            if (IsTransactionActive())
            {
                // Inside a transaction a command is only queued, and its errors are checked when
                // the outermost ExecuteTransaction sends it. Queries are never queued.
                m_Transaction.Add(command);
                return;
            }
            SendCommandWithoutErrorQuery(command);
            if (Connected)
            {
                // CheckForError uses m_Visa directly, so it runs only with a session.
                CheckForError(command);
            }
        }

        public void SendCommandWithoutErrorQuery(string command)
        {
            if (Connected)
            {
                m_Visa.WriteLine(command);
            }
        }

        public string QueryString(string command)
        {
            string reply = QueryStringWithoutErrorQuery(command);
            if (Connected)
            {
                CheckForError(command);
            }
            return reply;
        }

        public string QueryStringWithoutErrorQuery(string command)
        {
            if (!Connected)
            {
                return string.Empty;
            }
            m_Visa.WriteLine(command);
            return m_Visa.ReadLine();
        }

        public double QueryDouble(string label, string command)
        {
            string reply = QueryString(command);
            double value = 0;
            // An empty reply, as when offline, gives 0 rather than an exception.
            if (reply.Length > 0 && !double.TryParse(reply, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                throw NotA("number", label, reply);
            }
            return value;
        }

        public int QueryInt(string label, string command)
        {
            string reply = QueryString(command);
            int value = 0;
            if (reply.Length > 0 && !int.TryParse(reply, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                throw NotA("whole number", label, reply);
            }
            return value;
        }

        /// <summary>
        /// 1 or ON is true; 0, OFF or no answer (offline) is false.
        /// </summary>
        public bool QueryBool(string label, string command)
        {
            // Trimmed and upper-cased, so "on" and " 1 " are accepted.
            string reply = QueryString(command).Trim().ToUpperInvariant();
            if (reply != "1" && reply != "ON" && reply != "0" && reply != "OFF" && reply.Length > 0)
            {
                throw NotA("boolean", label, reply);
            }
            return reply == "1" || reply == "ON";
        }

        private VFInstrumentException NotA(string kind, string label, string reply)
        {
            return new VFInstrumentException(Name + ": " + label + ": '" + reply + "' is not a " + kind);
        }

        /// <summary>
        /// Reads the error queue until it is empty; raises the errors found.
        /// </summary>
        public void CheckForError(string command)
        {
            // Precondition: connected, because m_Visa is used without a check. All errors found
            // are raised together in one exception.
            List<string> errors = new List<string>();
            while (true)
            {
                m_Visa.WriteLine(ErrorQueryString);
                string error = m_Visa.ReadLine().Trim();
                if (error == DefaultNoErrorString || IsNoErrorCode(error))
                {
                    break;
                }
                errors.Add(error);
            }
            if (errors.Count > 0)
            {
                throw new VFInstrumentException(Name + ": '" + command + "' gave " + string.Join("; ", errors));
            }
        }

        private static bool IsNoErrorCode(string error)
        {
            int comma = error.IndexOf(',');
            int code;
            // "0,..." or "+0,..." means no error; "-113,..." is an error, and a reply without a
            // comma never counts as no error.
            return comma > 0
                && int.TryParse(error.Substring(0, comma).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out code)
                && code == 0;
        }

        /// <summary>
        /// Queries an IEEE 488.2 definite-length block (#&lt;n&gt;&lt;length&gt;&lt;bytes&gt;) and returns its bytes;
        /// empty when not connected.
        /// </summary>
        public byte[] QueryUInt8Array(string label, string command)
        {
            if (!Connected)
            {
                return new byte[0];
            }
            m_Visa.WriteLine(command);
            byte[] data = m_Visa.ReadBlock(label);
            // The error queue is read only after the whole block, so its reply is not mixed into
            // the block data.
            CheckForError(command);
            return data;
        }

        /// <summary>
        /// Sends the command followed by the words as an IEEE 488.2 definite-length block, most significant byte first.
        /// </summary>
        public virtual void SendBlock(string command, short[] data)
        {
            byte[] bytes = new byte[data.Length * 2];
            for (int i = 0; i < data.Length; i++)
            {
                // Most significant byte first: 0x1234 gives 0x12, 0x34, and -2 gives 0xFF, 0xFE.
                bytes[2 * i] = (byte)(data[i] >> 8);
                bytes[2 * i + 1] = (byte)data[i];
            }
            SendBlock(command, bytes);
        }

        /// <summary>
        /// Sends the command followed by the bytes as an IEEE 488.2 definite-length block (#&lt;digits&gt;&lt;length&gt;&lt;bytes&gt;).
        /// </summary>
        public virtual void SendBlock(string command, byte[] data)
        {
            string length = data.Length.ToString(CultureInfo.InvariantCulture);
            // 1000 bytes give the header "#41000". Code page 28591 maps each byte to the char with
            // the same value.
            SendCommand(command + "#" + length.Length + length + System.Text.Encoding.GetEncoding(28591).GetString(data));
        }

        private TimeSpan m_TimeOut = TimeSpan.FromSeconds(5);
        private List<string> m_Transaction = new List<string>();
        private int m_TransactionDepth;

        /// <summary>How long a reply may take.</summary>
        public TimeSpan TimeOut
        {
            // Connect opens its session with its own timeOut argument, so a value set here before
            // Connect is not used by it.
            get { return m_Visa != null ? m_Visa.GetTimeout() : m_TimeOut; }
            set
            {
                m_TimeOut = value;
                if (m_Visa != null)
                {
                    m_Visa.SetTimeout(value);
                }
            }
        }

        /// <summary>Empties the instrument's error queue (*CLS).</summary>
        public void ClearErrorQueue()
        {
            // No error query, since *CLS empties the queue it would read.
            SendCommandWithoutErrorQuery("*CLS");
        }

        /// <summary>The header of an IEEE 488.2 definite-length block holding the data: #&lt;digits&gt;&lt;length&gt;.</summary>
        public string CreateIEEEBlockHeader(string data)
        {
            // The length counts the string's chars: "abc" gives "#13".
            string length = data.Length.ToString(CultureInfo.InvariantCulture);
            return "#" + length.Length + length;
        }

        /// <summary>
        /// From here on commands are collected instead of sent, until the matching ExecuteTransaction; transactions
        /// nest, the outermost sends.
        /// </summary>
        public void BeginTransaction()
        {
            m_TransactionDepth++;
        }

        /// <summary>Ends a transaction; the outermost sends the collected commands as one message (joined by ';').</summary>
        public void ExecuteTransaction()
        {
            // Without a matching BeginTransaction this does nothing. Only the call that brings the
            // depth to 0 sends.
            if (m_TransactionDepth > 0 && --m_TransactionDepth == 0 && m_Transaction.Count > 0)
            {
                string commands = string.Join(";", m_Transaction);
                m_Transaction.Clear();
                // The depth is already 0 here, so SendCommand sends the joined commands and checks
                // errors once.
                SendCommand(commands);
            }
        }

        public bool IsTransactionActive()
        {
            return m_TransactionDepth > 0;
        }

        /// <summary>Ends all transactions; the collected commands are dropped.</summary>
        public void ClearTransaction()
        {
            // Queued commands are dropped unsent.
            m_TransactionDepth = 0;
            m_Transaction.Clear();
        }

        public override void Clear()
        {
            ClearTransaction();
        }
    }
}
