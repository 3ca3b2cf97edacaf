namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// What a pattern capture measurement captures: where, its name, its trigger, hold-off and depth.
	/// </summary>
	public class PatternCaptureConfig
	{
		public VFAgM8000Channel Location { get; set; }

		public string MeasurementId { get; set; }

		public M8000CaptureModeE Trigger { get; set; }

		public M8000PatternCaptureSlopeE Slope { get; set; }

		public long HoldOff { get; set; }

		public long CaptureDepth { get; set; }
	}
}
