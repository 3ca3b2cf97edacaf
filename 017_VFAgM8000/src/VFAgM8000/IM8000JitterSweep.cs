namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Defines the interface for instruments that support jitter sweep functionality.
    /// </summary>
    /// <remarks>
    /// Jitter sweeps allow automatic variation of jitter parameters (typically frequency)
    /// across a range of values. This is useful for measuring jitter tolerance and creating
    /// jitter tolerance curves.
    /// </remarks>
	public interface IM8000JitterSweep
	{
		/// <summary>
		/// Gets the jitter sweep channel for configuring sweep parameters.
		/// </summary>
		/// <value>
		/// The <see cref="IJitterSweepScpiChannel"/> that provides access to all jitter sweep
		/// configuration parameters including sweep state, time, steps, level, frequency range,
		/// amplitude mode, and distance settings.
		/// </value>
		/// <remarks>
		/// Use this channel to configure automatic jitter tolerance measurements by setting up
		/// sweep parameters such as start/stop frequencies, number of steps, and sweep duration.
		/// </remarks>
		/// <example>
		/// <code>
		/// var jitterSweep = ( IM8000JitterSweep )instrument.DataOutModule.Channels[0];
		/// jitterSweep.JitterSweepChannel.JitterSweepState.Set( true );
		/// jitterSweep.JitterSweepChannel.JitterSweepTime.Set( 10.0 ); // 10 seconds
		/// jitterSweep.JitterSweepChannel.JitterSweepStartFrequency.Set( 3e6 ); // 3 MHz
		/// jitterSweep.JitterSweepChannel.JitterSweepStopFrequency.Set( 300e6 ); // 300 MHz
		/// jitterSweep.JitterSweepChannel.JitterSweepSteps.Set( 6 ); // 6 frequency steps
		/// </code>
		/// </example>
		IJitterSweepScpiChannel JitterSweepChannel { get; }
	}
}
