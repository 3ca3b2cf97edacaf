/*
 * Declares an instrument's identity, address and connection state, and the calls that connect and
 * disconnect it.
 */
using System;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// An instrument that DormeDor connects to.
    /// </summary>
    public interface IVFInstrument
    {
        string Name { get; set; }
        string Model { get; }
        string Company { get; }
        string Address { get; }
        bool Connected { get; }
        /// <summary>
        /// When set, VFVisaInstrument.Connect only records the address.
        /// </summary>
        bool DoNotConnect { get; set; }

        void Connect(string address, TimeSpan timeOut, bool queryIdentity, bool performReset);
        void Disconnect();
    }
}
