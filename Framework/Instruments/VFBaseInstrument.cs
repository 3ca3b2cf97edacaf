using System;
using System.Collections.Generic;
using System.Linq;
using TelbeRen.DormeDor.Base;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// What every instrument has: its identity, its address and its connection state.
    /// </summary>
    public abstract class VFBaseInstrument : VFObject, IVFComponentClass, IVFInstrument
    {
        protected VFBaseInstrument()
        {
        }

        protected VFBaseInstrument(string name) : base(name)
        {
        }

        protected VFString m_company = new VFString("Company", "");
        protected VFString m_model = new VFString("Model", "");
        protected VFBoolean m_DoNotConnect = new VFBoolean("Do not connect", true);

        public string Model
        {
            get { return m_model.Value; }
        }

        public string Company
        {
            get { return m_company.Value; }
        }

        public string Address { get; protected set; }

        public bool Connected { get; protected set; }

        public bool DoNotConnect
        {
            get { return m_DoNotConnect.Value; }
            set { m_DoNotConnect.Value = value; }
        }

        public virtual bool OnCreate()
        {
            return true;
        }

        public abstract void Connect(string address, TimeSpan timeOut, bool queryIdentity, bool performReset);

        public abstract void Disconnect();

        /// <summary>The revisions this driver was tested with, read from the [Revision] attributes of its revision enum.</summary>
        public IEnumerable<string> SupportedRevisions { get; private set; } = new string[0];

        public void SetSupportedRevisions(params Enum[] revisions)
        {
            SupportedRevisions = revisions.Select(r => ((RevisionAttribute)Attribute.GetCustomAttribute(
                r.GetType().GetField(r.ToString()), typeof(RevisionAttribute))).Revision).ToList();
        }

        /// <summary>The instrument's options as it reports them.</summary>
        protected string m_Options;

        /// <summary>Device clear: what waits to be sent to the instrument is dropped.</summary>
        public virtual void Clear()
        {
        }
    }
}
