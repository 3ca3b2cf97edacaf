using System;

namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Memory coupling schemes.
	/// </summary>
	public enum M8000MultiChannelCouplingE
	{
		/// <summary>
		/// Each channel uses its own memory.
		/// </summary>
		NONe,
		/// <summary>
		/// 2 channels coupled with skew.
		/// </summary>
		ONET,
		/// <summary>
		/// 2 channels coupled with no skew.
		/// </summary>
		ONEF,
		/// <summary>
		/// 4 channels coupled.
		/// </summary>
		THR
	}
}
