namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Defines the low-level lane level SCPI command interface for jitter generation and control
	/// on a Keysight M8000 series instrument. This interface provides the core functionality, around
	/// low and high frequency jitter types, to be applied to data streams in a 
	/// DormeDor-based test environment.
	/// </summary>
	public interface IJitterScpiChannel
	{
		#region Low frequency jitter
		/// <summary>
		/// Gets the unit for low frequency jitter generation.
		/// This defines the unit the parameters use for defining low frequency jitters.
		/// </summary>
		IInstrumentParameter<M8000JitterUnitE> LowFrequencyJitterUnit { get; }

		#region Low frequency periodic jitter 1
		/// <summary>
		/// Enables or disables the first low frequency periodic jitter (PJ1).
		/// </summary>
		IInstrumentParameter<bool> LowFrequencyPeriodicJitter1State { get; }

		/// <summary>
		/// Gets or sets the amplitude of the first low frequency periodic jitter (PJ1).
		/// </summary>
		IInstrumentParameterWithRange<double> LowFrequencyPeriodicJitter1Amplitude { get; }

		/// <summary>
		/// Gets or sets the frequency of the first low frequency periodic jitter (PJ1).
		/// </summary>
		IInstrumentParameterWithRange<double> LowFrequencyPeriodicJitter1Frequency { get; }
		#endregion

		#region Low frequency periodic jitter 2
		/// <summary>
		/// Enables or disables the second low frequency periodic jitter (PJ2).
		/// </summary>
		IInstrumentParameter<bool> LowFrequencyPeriodicJitter2State { get; }

		/// <summary>
		/// Gets or sets the amplitude of the second low frequency periodic jitter (PJ2).
		/// </summary>
		IInstrumentParameterWithRange<double> LowFrequencyPeriodicJitter2Amplitude { get; }

		/// <summary>
		/// Gets or sets the frequency of the second low frequency periodic jitter (PJ2).
		/// </summary>
		IInstrumentParameterWithRange<double> LowFrequencyPeriodicJitter2Frequency { get; }
		#endregion
		#endregion

		#region High frequency jitter
		/// <summary>
		/// Gets the unit for high frequency jitter generation.
		/// This defines the unit the parameters use for defining high frequency jitters.
		/// </summary>
		IInstrumentParameter<M8000JitterUnitE> HighFrequencyJitterUnit { get; }

		#region High frequency periodic jitter 1
		/// <summary>
		/// Enables or disables the first high frequency periodic jitter (PJ1).
		/// </summary>
		IInstrumentParameter<bool> HighFrequencyPeriodicJitter1State { get; }

		/// <summary>
		/// Gets or sets the amplitude of the first high frequency periodic jitter (PJ1).
		/// </summary>
		/// <remarks>
		/// Recommended to be used just with <see cref="HighFrequencyJitterUnit"/> set to UINTerval. 
		/// The values are ranging from 0 to 0.3 UI.
		/// Having the unit set to UINTerval the parameters is handled with Interval.
		/// </remarks>
		IInstrumentParameterWithRange<double> HighFrequencyPeriodicJitter1Amplitude { get; }

		/// <summary>
		/// Gets or sets the frequency of the first high frequency periodic jitter (PJ1).
		/// </summary>
		/// <remarks>
		/// Recommended to be used just with <see cref="HighFrequencyJitterUnit"/> set to UINTerval. 
		/// Having the unit set to UINTerval the parameters is handled with Interval.
		/// </remarks>
		IInstrumentParameterWithRange<double> HighFrequencyPeriodicJitter1Frequency { get; }
		#endregion

		#region High frequency periodic jitter 2
		/// <summary>
		/// Enables or disables the second high frequency periodic jitter (PJ2).
		/// </summary>
		IInstrumentParameter<bool> HighFrequencyPeriodicJitter2State { get; }

		/// <summary>
		/// Gets or sets the amplitude of the second high frequency periodic jitter (PJ2).
		/// </summary>
		/// <remarks>
		/// Recommended to be used just with <see cref="HighFrequencyJitterUnit"/> set to UINTerval. 
		/// Having the unit set to UINTerval the parameters is handled with Interval.
		/// </remarks>
		IInstrumentParameterWithRange<double> HighFrequencyPeriodicJitter2Amplitude { get; }

		/// <summary>
		/// Gets or sets the frequency of the second high frequency periodic jitter (PJ2).
		/// </summary>
		/// <remarks>
		/// Recommended to be used just with <see cref="HighFrequencyJitterUnit"/> set to UINTerval.
		/// Having the unit set to UINTerval the parameters is handled with Interval.
		/// </remarks>
		IInstrumentParameterWithRange<double> HighFrequencyPeriodicJitter2Frequency { get; }
		#endregion
		#endregion

		#region Bounded uncorrelated jitter (BUJ)
		/// <summary>
		/// Enables or disables the bounded uncorrelated jitter (BUJ).
		/// </summary>
		IInstrumentParameter<bool> BoundedUncorrelatedJitterState { get; }

		/// <summary>
		/// Gets or sets the amplitude of the bounded uncorrelated jitter (BUJ).
		/// </summary>
		IInstrumentParameterWithRange<double> BoundedUncorrelatedJitterAmplitude { get; }

		/// <summary>
		/// Gets or sets the frequency of the bounded uncorrelated jitter (BUJ).
		/// </summary>
		IInstrumentParameterWithRange<double> BoundedUncorrelatedJitterFrequency { get; }

		/// <summary>
		/// Gets or sets the PRBS polynomial used for bounded uncorrelated jitter generation (BUJ).
		/// </summary>
		IInstrumentParameter<M8000BUJPrbsTypeE> BoundedUncorrelatedJitterPolynom { get; }

		/// <summary>
		/// Gets or sets the PRBS data rate used for bounded uncorrelated jitter (BUJ) generation.
		/// </summary>
		IInstrumentParameter<M8000BUJPRBSDataRateTypeE> BoundedUncorrelatedJitterPrbsDataRate { get; }

		/// <summary>
		/// Gets or sets the filter type used for bounded uncorrelated jitter (BUJ) generation.
		/// </summary>
		IInstrumentParameter<M8000BUJFilterTypeE> BoundedUncorrelatedJitterFilter { get; }
		#endregion

		#region Random jitter
		/// <summary>
		/// Enables or disables the random jitter (RJ).
		/// </summary>
		/// <remarks>
		/// Enabling Random Jitter will also utilize system (type SYS) and auxiliary output (type AUXCLK) clocks, even while they are not present physically.
		/// Please take this into account when enabling this functionality. 
		/// Random Jitter is not compatible with non systematic codes, like PCI.
		/// </remarks>
		/// <remarks>
		/// State defines if random jitter should be outputted or not.
		/// </remarks>
		IInstrumentParameter<bool> RandomJitterState { get; }

		/// <summary>
		/// Gets or sets the amplitude of the random jitter (RJ).
		/// </summary>
		IInstrumentParameterWithRange<double> RandomJitterAmplitude { get; }

		/// <summary>
		/// Gets or sets the low-pass filter type used for random jitter (RJ) generation.
		/// </summary>
		IInstrumentParameterWithRange<M8000RjLowPassFilterTypeE> RandomJitterLowPassFilter { get; }

		/// <summary>
		/// Gets or sets the high-pass filter type used for random jitter (RJ) generation.
		/// </summary>
		IInstrumentParameter<M8000RjHighPassFilterTypeE> RandomJitterHighPassFilter { get; }
		#endregion

		#region External jitter
		/// <summary>
		/// Gets the state of externally generated jitter.
		/// </summary>
		/// <remarks>
		/// Externally generated jitter is achievable with external trigger input. The trigger signal will last just for a single
		/// symbol interval and the symbol will be replaced with some jitter. This may have some impact on the code under test if 
		/// using long run-length pattern or not accounting for random jitter when having code-related jitter in the same test. 
		/// This mode will also utilize system clocks, even while they are not present physically. Please take this into account when enabling this functionality. 
		/// </remarks>
		/// <remarks>
		/// Externally generated jitter is not compatible with non systematic codes, like PCI.
		/// </remarks>
		IInstrumentParameter<bool> ExternalitterState { get; }
		#endregion

		/// <summary>
		/// Begins a transaction for multiple jitter changes.
		/// </summary>
		/// <remarks>
		/// Please don't forget to call <see cref="ExecuteTransaction"/> afterwards.
		/// </remarks>
		void BeginTransaction();

		/// <summary>
		/// Executes all pending jitter changes in the transaction.
		/// </summary>
		void ExecuteTransaction();
	}
}
