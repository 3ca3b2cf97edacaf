/*
 * Gives one channel of a VISA instrument its number and description, and forwards everything else
 * to the parent: commands, queries, blocks, identity, connection and transactions. The channel
 * keeps no connection or session state of its own, so every channel of one parent shares its
 * connection, its Name and its transaction.
 */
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
            // The description is built once from the parent's name at that moment; renaming the
            // parent later does not change it.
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

        protected void SendBlock(string command, short[] data)
        {
            m_Parent.SendBlock(command, data);
        }

        protected void SendBlock(string command, byte[] data)
        {
            m_Parent.SendBlock(command, data);
        }

        // A channel is an instrument reached through its parent (IVFInstrument for the channels that declare it).

        public string Name
        {
            get { return m_Parent.Name; }
            // Setting a channel's Name renames the parent, and with it every channel that reads
            // its Name.
            set { m_Parent.Name = value; }
        }

        public string Model
        {
            get { return m_Parent.Model; }
        }

        public string Company
        {
            get { return m_Parent.Company; }
        }

        public string Address
        {
            get { return m_Parent.Address; }
        }

        public bool DoNotConnect
        {
            get { return m_Parent.DoNotConnect; }
            set { m_Parent.DoNotConnect = value; }
        }

        /// <summary>
        /// This connects the parent itself, so all its channels become Connected at once.
        /// </summary>
        public void Connect(string address, System.TimeSpan timeOut, bool queryIdentity, bool performReset)
        {
            m_Parent.Connect(address, timeOut, queryIdentity, performReset);
        }

        /// <summary>
        /// Derived channels can override this, but the base disconnects the parent and so every
        /// channel of it.
        /// </summary>
        public virtual void Disconnect()
        {
            m_Parent.Disconnect();
        }

        // A channel's transaction is its instrument's.

        public bool IsTransactionActive()
        {
            // Each transaction call goes to the parent, so a transaction begun through one channel
            // is the one the other channels see.
            return m_Parent.IsTransactionActive();
        }

        public void BeginTransaction()
        {
            m_Parent.BeginTransaction();
        }

        public void ExecuteTransaction()
        {
            m_Parent.ExecuteTransaction();
        }

        public void ClearTransaction()
        {
            m_Parent.ClearTransaction();
        }
    }
}
