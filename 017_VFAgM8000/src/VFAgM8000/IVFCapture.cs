namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// An analyzer input that captures the received bits.
	/// </summary>
	public interface IVFCapture
	{
		void SetCaptureMode( CaptureModeE mode );

		void SetCaptureTriggerPattern( string pattern );

		string Capture( int length, int holdoff );

		void Abort();

		int GetCaptureErrorCount();

		int GetCapturedDepth();
	}
}
