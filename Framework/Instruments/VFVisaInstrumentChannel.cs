namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// One channel of a VISA instrument; it talks through its parent's session.
    /// </summary>
    public class VFVisaInstrumentChannel
    {
        protected VFVisaInstrument m_Parent;
        protected int m_Channel;

        public VFVisaInstrumentChannel(VFVisaInstrument parent, int channel)
        {
            m_Parent = parent;
            m_Channel = channel;
            Description = parent.Name + " channel " + channel;
        }

        public int Channel
        {
            get { return m_Channel; }
        }

        public bool Connected
        {
            get { return m_Parent.Connected; }
        }

        public virtual string Description { get; set; }

        protected void SendCommand(string command)
        {
            m_Parent.SendCommand(command);
        }

        protected string QueryString(string command)
        {
            return m_Parent.QueryString(command);
        }

        protected double QueryDouble(string label, string command)
        {
            return m_Parent.QueryDouble(label, command);
        }

        protected int QueryInt(string label, string command)
        {
            return m_Parent.QueryInt(label, command);
        }

        protected bool QueryBool(string label, string command)
        {
            return m_Parent.QueryBool(label, command);
        }
    }
}
