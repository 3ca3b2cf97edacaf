namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Input channel supporting PAM4.
	/// </summary>
	public interface IM8000Pam4InChannel : IM8000Pam4Channel, ITransaction
	{
		/// <summary>
		/// Input-only PAM4 parameters, such as the three decision thresholds.
		/// </summary>
		IPam4InScpiChannel Pam4InChannel { get; }
	}
}
