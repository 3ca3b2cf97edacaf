/*
 * Auto-alignment status: in progress, or finished as aborted, failed or successful.
 */
namespace TelbeRen.DormeDor.Instruments
{
	public enum M8000AutoAlignStateE
	{
		InProgress,
		Aborted,
		Failed,
		Successful
	} // enum M8000AutoAlignStateE
}
