using System.Collections.Generic;

namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Defines the interface for the M8000 PAM4 module that manages PAM4 channels.
	/// </summary>
	/// <remarks>
	/// The PAM4 module contains and manages all PAM4 channels within the M8000 system.
	/// Each channel in the collection provides access to PAM4-specific operations
	/// that are not available through the base IM8000Channel interface.
	/// </remarks>
	public interface IM8000Pam4Module : ITransaction
	{
		/// <summary>
		/// Gets the collection of PAM4 channels managed by this module.
		/// </summary>
		/// <value>
		/// A collection containing all <see cref="IM8000Pam4Channel"/> instances contained in this PAM4 module.
		/// </value>
		IEnumerable<VFAgM8000Channel> Channels { get; }
	}
}
