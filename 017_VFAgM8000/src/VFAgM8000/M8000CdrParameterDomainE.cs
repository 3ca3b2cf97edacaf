namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Defines the domain options for IBFC parameters in M8000 CDR/PLL configuration.
	/// </summary>
	/// <remarks>
	/// This enumeration specifies whether the CDR/PLL parameters are configured in the time
	/// domain or frequency domain.
	/// </remarks>
	public enum M8000CdrParameterDomainE
	{
		/// <summary>
		/// Time domain parameter configuration.
		/// </summary>
		TIME,
		/// <summary>
		/// Frequency domain parameter configuration.
		/// </summary>
		FREQuency
	}
}
