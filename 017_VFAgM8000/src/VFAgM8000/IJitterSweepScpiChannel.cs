namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Defines the SCPI command interface for jitter sweep module configuration and control.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This interface provides comprehensive control over jitter sweep functionality, which
	/// allows automatic testing of device jitter tolerance by sweeping jitter parameters
	/// either over frequency or amplitude ranges.
	/// </para>
	/// <para>
	/// Typical use: <br/>
	/// <code>
	/// var sweepChannel = dataOutModule.Channels[0].JitterSweepChannel;
	/// sweepChannel.JitterSweepState.Set( true );
	/// sweepChannel.JitterSweepTime.Set( 10.0 ); // 10 seconds
	/// sweepChannel.JitterSweepStartFrequency.Set( 1e6 ); // 1 MHz
	/// sweepChannel.JitterSweepStopFrequency.Set( 100e6 ); // 100 MHz
	/// sweepChannel.JitterSweepSteps.Set( 5 ); // 5 frequency steps
	/// </code>
	/// </para>
	/// <para>
	/// Testing Protocol:
	/// <list type="bullet">
	/// <item><description>Configure sweep parameters (time, steps, frequency range)</description></item>
	/// <item><description>Set sweep level mode (constant or variable amplitude)</description></item>
	/// <item><description>Define sweep distance (equidistant or automatic spacing)</description></item>
	/// <item><description>Enable sweep state and monitor results</description></item>
	/// </list>
	/// </para>
	/// <para>
	/// The sweep module automatically steps through the specified parameter range, enabling
	/// comprehensive jitter tolerance characterization for compliance testing.
	/// </para>
	/// </remarks>
	public interface IJitterSweepScpiChannel
	{
		/// <summary>
		/// Enables or disables the jitter sweep functionality.
		/// </summary>
		/// <value>
		/// An <see cref="IInstrumentParameter{System.Boolean}"/> that controls whether jitter sweep is active.
		/// When <c>true</c>, the instrument performs automatic jitter parameter sweeping across the configured range.
		/// </value>
		IInstrumentParameter<bool> JitterSweepState { get; }

		/// <summary>
		/// Gets or sets the total duration of the jitter sweep measurement.
		/// </summary>
		/// <value>
		/// An <see cref="IInstrumentParameterWithRange{System.Double}"/> that controls the total time
		/// the sweep will run, measured in seconds. The sweep time is distributed across all sweep steps.
		/// </value>
		IInstrumentParameterWithRange<double> JitterSweepTime { get; }

		/// <summary>
		/// Gets or sets the number of discrete steps in the jitter sweep.
		/// </summary>
		/// <value>
		/// An <see cref="IInstrumentParameterWithRange{System.Int32}"/> that controls how many
		/// discrete jitter parameter values the sweep will test within the specified range.
		/// More steps provide finer resolution but require longer test time.
		/// </value>
		IInstrumentParameterWithRange<int> JitterSweepSteps { get; }

		/// <summary>
		/// Gets or sets the amplitude control mode for the jitter sweep.
		/// </summary>
		/// <value>
		/// An <see cref="IInstrumentParameter{M8000JitterSweepAmplitudeModeE}"/> that determines
		/// whether jitter amplitude remains constant or varies during the sweep process.
		/// </value>
		IInstrumentParameter<M8000JitterSweepAmplitudeModeE> JitterSweepLevelMode { get; }

		/// <summary>
		/// Gets or sets the jitter amplitude level used during the sweep.
		/// </summary>
		/// <value>
		/// An <see cref="IInstrumentParameterWithRange{System.Double}"/> that specifies the
		/// amplitude level to use during constant amplitude mode. Units depend on the jitter
		/// type configuration (typically unit intervals or time units).
		/// </value>
		IInstrumentParameterWithRange<double> JitterSweepLevel { get; }

		/// <summary>
		/// Gets or sets the starting frequency for the jitter sweep.
		/// </summary>
		/// <value>
		/// An <see cref="IInstrumentParameterWithRange{System.Double}"/> that defines the
		/// lower frequency bound of the sweep range, measured in Hertz.
		/// </value>
		IInstrumentParameterWithRange<double> JitterSweepStartFrequency { get; }

		/// <summary>
		/// Gets or sets the ending frequency for the jitter sweep.
		/// </summary>
		/// <value>
		/// An <see cref="IInstrumentParameterWithRange{System.Double}"/> that defines the
		/// upper frequency bound of the sweep range, measured in Hertz.
		/// </value>
		IInstrumentParameterWithRange<double> JitterSweepStopFrequency { get; }

		/// <summary>
		/// Gets or sets the custom jitter pattern file for the sweep.
		/// </summary>
		/// <value>
		/// An <see cref="IInstrumentParameter{System.String}"/> that specifies the path to a
		/// custom jitter pattern file that defines the jitter sweep characteristics.
		/// </value>
		IInstrumentParameter<string> JitterSweepDataFile { get; }

		/// <summary>
		/// Gets or sets the frequency spacing method for discrete sweep steps.
		/// </summary>
		/// <value>
		/// An <see cref="IInstrumentParameter{M8000JitterSweepDistanceE}"/> that determines
		/// how the sweep steps are distributed across the frequency range.
		/// </value>
		IInstrumentParameter<M8000JitterSweepDistanceE> JitterSweepDistance { get; }
	}
}
