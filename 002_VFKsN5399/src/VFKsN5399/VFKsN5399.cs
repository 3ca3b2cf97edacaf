/*
 * Configures a VFDvdFramework driver: sets model and vendor, registers one tested revision, and
 * supplies the start-command application name and the expected remote response.
 */
using System;

namespace TelbeRen.DormeDor.Instruments
{
    public class VFKsN5399 : VFDvdFramework
    {

        private enum RevisionE
        {
            [Revision("2.37.9.0")]
            LastTested
        }

        public VFKsN5399()
            : base("D9021HDMC")
        {
            m_model.Value = "D9021HDMC";
            m_company.Value = "Keysight Technologies";
            SetSupportedRevisions(new Enum[] { RevisionE.LastTested });
        }

        /// <summary>
        /// Built from Name plus a fixed suffix, so it changes whenever Name does.
        /// </summary>
        protected override string ApplicationNameForStartCommand => Name + " HDMI Test App";

        protected override string ApplicationNameExpectedRemoteResponse => "HDMI Test";
    }
}
