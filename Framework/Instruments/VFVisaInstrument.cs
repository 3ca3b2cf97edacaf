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

        public string ErrorQueryString { get; set; } = ":SYST:ERR?";

        public string DefaultNoErrorString { get; set; } = "0,\"No error\"";

        public override void Connect(string address, TimeSpan timeOut, bool queryIdentity, bool performReset)
        {
            Address = address;
            if (DoNotConnect)
            {
                return;
            }

            m_Visa = new VFVisaSession(address, timeOut);
            Connected = true;
            if (performReset)
            {
                SendCommand("*RST");
            }
            if (queryIdentity)
            {
                string[] identity = QueryString("*IDN?").Split(',');
                m_company.Value = identity[0].Trim();
                if (identity.Length > 1)
                {
                    m_model.Value = identity[1].Trim();
                }
            }
        }

        public override void Disconnect()
        {
            if (m_Visa != null)
            {
                m_Visa.Close();
                m_Visa = null;
            }
            Connected = false;
        }

        public void SendCommand(string command)
        {
            if (!Connected)
            {
                return;
            }
            m_Visa.WriteLine(command);
            CheckForError(command);
        }

        public string QueryString(string command)
        {
            if (!Connected)
            {
                return string.Empty;
            }
            m_Visa.WriteLine(command);
            string reply = m_Visa.ReadLine();
            CheckForError(command);
            return reply;
        }

        public double QueryDouble(string label, string command)
        {
            string reply = QueryString(command);
            if (reply.Length == 0)
            {
                return 0;
            }
            double value;
            if (!double.TryParse(reply, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                throw new VFInstrumentException(Name + ": " + label + ": '" + reply + "' is not a number");
            }
            return value;
        }

        /// <summary>
        /// Reads the error queue until it is empty; raises the errors found.
        /// </summary>
        public void CheckForError(string command)
        {
            List<string> errors = new List<string>();
            while (true)
            {
                m_Visa.WriteLine(ErrorQueryString);
                string error = m_Visa.ReadLine().Trim();
                if (error == DefaultNoErrorString)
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
    }
}
