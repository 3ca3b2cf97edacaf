/*
 * Controls a generator clock through plain get and set methods rather than parameter objects. The
 * methods cover clock source, data rate, frequency, clock multiplier and spread spectrum clocking.
 * Data rate and frequency each also offer minimum and maximum queries.
 */
namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Clock channel of a generator.
	/// </summary>
	public interface IM8000ClkGenChannel
	{
		#region Clock source
		M8000ClockSourceE GetSource();

		void SetSource( M8000ClockSourceE source );
		#endregion

		#region Data rate
		double GetDataRate();

		double GetDataRateMin();

		double GetDataRateMax();

		void SetDataRate( double dataRate );
		#endregion

		#region Frequency
		double GetFrequency();

		double GetFrequencyMin();

		double GetFrequencyMax();

		void SetFrequency( double frequency );

		void SetRefClockFrequency( RefClkFrequencyE frequency );
		#endregion

		#region Clock multiplier
		void SetClkMultFrequencyDivider( int divider );

		void SetClkMultFrequencyMultiplier( int multiplier );

		void SetClkMultLoopBandwidth( M8000ClkMultLoopBandwidthE loopBandwidth );

		void DetectClkMultFrequency();
		#endregion

		#region Spread spectrum clocking
		bool GetSscState();

		void SetSscState( bool enable );

		void SetSscDeviation( double deviationPercent );

		/// <summary>
		/// Takes separate up and down deviations in percent, unlike the single value of
		/// SetSscDeviation. ASYMmetric is the SSC type documented with explicit up and down
		/// deviation.
		/// </summary>
		void SetSscUpDownDeviation( double upDeviationPercent, double downDeviationPercent );

		void SetSscFrequency( double frequency );

		M8000SscTypeE GetSscType();

		void SetSscType( M8000SscTypeE sscType );

		M8000SscProfileE GetSscProfile();

		void SetSscProfile( M8000SscProfileE sscProfile );

		string GetSscArbitraryShape();

		void SetSscArbitraryShape( string sscShapeFilePath );
		#endregion
	}
}
