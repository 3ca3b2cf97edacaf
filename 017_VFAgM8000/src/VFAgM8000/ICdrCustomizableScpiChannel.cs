/*
 * Declares the clock data recovery settings that an analyzer input exposes as instrument
 * parameters. These are an enumerated control and loop order, and numeric first-order values. For
 * the second order there is an enumerated parameter domain plus five numeric values. Callers read
 * and write each setting through the parameter object it returns.
 */
namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// SCPI command interface for a customizable clock data recovery.
	/// </summary>
	public interface ICdrCustomizableScpiChannel
	{
		IInstrumentParameter<M8000CdrControlE> CdrControl { get; }

		IInstrumentParameter<M8000CdrLoopOrderE> CdrLoopOrder { get; }

		IInstrumentParameterWithRange<double> CdrFirstOrderLoopBandwidth { get; }

		IInstrumentParameterWithRange<double> CdrFirstOrderTransitionTimeDensity { get; }

		IInstrumentParameter<M8000CdrParameterDomainE> CdrSecondOrderParameterDomain { get; }

		IInstrumentParameterWithRange<double> CdrSecondOrderDampingFactor { get; }

		IInstrumentParameterWithRange<double> CdrSecondOrderLoopBandwidth { get; }

		IInstrumentParameterWithRange<double> CdrSecondOrderNaturalFrequency { get; }

		IInstrumentParameterWithRange<double> CdrSecondOrderPeaking { get; }

		IInstrumentParameterWithRange<double> CdrSecondOrderTransitionDensity { get; }
	}
}
