namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// The result of a pattern capture measurement.
	/// </summary>
	public class PatternCaptureResult
	{
		public M8000PatternCaptureFetchStatusE Status { get; set; }

		public int FirstError { get; set; }

		public int LastError { get; set; }

		public int ErrorCount { get; set; }

		public int HoldOff { get; set; }

		public int CaptureDepth { get; set; }
	}
}
