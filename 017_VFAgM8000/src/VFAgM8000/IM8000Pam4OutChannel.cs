namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Output channel supporting PAM4.
	/// </summary>
	public interface IM8000Pam4OutChannel : IM8000Pam4Channel, IM8000AmplifierOutChannel, ITransaction
	{
		/// <summary>
		/// Output-only PAM4 parameters, such as the precoder and symbol levels.
		/// </summary>
		IPam4OutScpiChannel Pam4OutChannel { get; }
	}
}
