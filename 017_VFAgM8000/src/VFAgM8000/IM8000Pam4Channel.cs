namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Channel supporting PAM4.
	/// </summary>
	public interface IM8000Pam4Channel
	{
		/// <summary>
		/// Access to the PAM4 SCPI parameters that input and output share.
		/// </summary>
		IPam4ScpiChannel Pam4Channel { get; }
	}
}
