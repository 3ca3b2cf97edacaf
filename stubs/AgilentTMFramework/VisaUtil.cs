// Stand-in for VisaUtil of the Agilent T&M Programmer's Toolkit: only the member the HP 81200 wrapper calls.
namespace Agilent.TMFramework.InstrumentIO
{
	/// <summary>
	/// Helpers for VISA status codes.
	/// </summary>
	public static class VisaUtil
	{
		/// <summary>
		/// A VISA status is a failure when it is negative; zero and positive values are success and warnings.
		/// </summary>
		public static bool Failed(int status)
		{
			return status < 0;
		}
	}
}
