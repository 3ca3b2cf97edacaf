namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// FIN marks a completed measurement. STOP means the capture was stopped by command.
	/// </summary>
	public enum M8000PatternCaptureFetchStatusE
	{
		/// <summary>Stopped by command.</summary>
		STOP,
		/// <summary>Started by command.</summary>
		STAR,
		/// <summary>Waiting for trigger.</summary>
		ARM,
		/// <summary>Trigger occurred.</summary>
		TRIG,
		/// <summary>Transferring data.</summary>
		UPL,
		/// <summary>Measurement completed.</summary>
		FIN
	}
}
