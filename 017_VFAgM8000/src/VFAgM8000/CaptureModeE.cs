namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// When a capture starts: at once, on an error, on control input A or B (in the order of M8000CaptureModeE).
	/// </summary>
	public enum CaptureModeE
	{
		Immediate,
		OnError,
		ControlInputA,
		ControlInputB
	}
}
