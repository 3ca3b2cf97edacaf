/*
 * Plain struct pairing a mux mode with data location and VISA resource strings.
 */
namespace TelbeRen.DormeDor.Instruments
{
	public struct M8000MuxStatus
	{
		public M8000MuxModeE Mode;
		public string DataLocation;
		public string VisaResource;
	}
}
