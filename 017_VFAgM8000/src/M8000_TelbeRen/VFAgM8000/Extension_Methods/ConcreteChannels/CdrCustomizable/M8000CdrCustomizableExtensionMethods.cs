/*
 * Extension methods on IM8000CdrCustomizable that forward each clock-data-recovery setting to its
 * own parameter object on the channel's CdrCustomizableScpiChannel. Each setter passes its
 * argument straight through with one Set call, and nothing here checks ranges or caches values.
 * Range lookups exist only for second-order peaking, through the parameter's GetMin and GetMax.
 */
namespace TelbeRen.DormeDor.Instruments
{
	public static class IM8000CdrCustomizableExtensions
	{

		#region CDR Peaking extensions

		/// <summary>
		/// Returns the lower bound reported by the second-order peaking parameter; no method in
		/// this class sets the peaking value itself.
		/// </summary>
		public static double GetInputCdrPeakingMinimum(this IM8000CdrCustomizable channel)
		{
			return channel.CdrCustomizableScpiChannel.CdrSecondOrderPeaking.GetMin();
		}

		/// <summary>
		/// Upper-bound counterpart of the minimum lookup, read from the same second-order peaking
		/// parameter.
		/// </summary>
		public static double GetInputCdrPeakingMaximum(this IM8000CdrCustomizable channel)
		{
			return channel.CdrCustomizableScpiChannel.CdrSecondOrderPeaking.GetMax();
		}
		#endregion

		/// <summary>
		/// Loop order and control are enum values handed to their parameters unchanged; no other
		/// CDR setting is touched as a side effect.
		/// </summary>
		public static void SetInputCdrLoopOrder(
			this IM8000CdrCustomizable channel,
			M8000CdrLoopOrderE cdrLoopOrder)
		{

			channel.CdrCustomizableScpiChannel.CdrLoopOrder.Set(cdrLoopOrder);
		}

		public static void SetInputCdrControl(
			this IM8000CdrCustomizable channel,
			M8000CdrControlE cdrControl)
		{

			channel.CdrCustomizableScpiChannel.CdrControl.Set(cdrControl);
		}

		/// <summary>
		/// First-order and second-order transition density and loop bandwidth each go to a separate
		/// parameter object, so changing one order does not write to the other here.
		/// </summary>
		public static void SetInputCdrFirstOrderTransitionDensity(
			this IM8000CdrCustomizable channel,
			double transitionDensity)
		{

			channel.CdrCustomizableScpiChannel.CdrFirstOrderTransitionTimeDensity.Set(transitionDensity);
		}

		public static void SetInputCdrFirstOrderLoopBandwidth(
			this IM8000CdrCustomizable channel,
			double loopbandWidth)
		{

			channel.CdrCustomizableScpiChannel.CdrFirstOrderLoopBandwidth.Set(loopbandWidth);
		}

		public static void SetInputCdrSecondOrderTransitionDensity(
			this IM8000CdrCustomizable channel,
			double transitionDensity)
		{

			channel.CdrCustomizableScpiChannel.CdrSecondOrderTransitionDensity.Set(transitionDensity);
		}

		public static void SetInputCdrSecondOrderLoopBandwidth(
			this IM8000CdrCustomizable channel,
			double loopBandwidth)
		{

			channel.CdrCustomizableScpiChannel.CdrSecondOrderLoopBandwidth.Set(loopBandwidth);
		}

		/// <summary>
		/// The parameter domain is written on its own, like the natural frequency and damping
		/// factor setters below; each call makes one independent Set.
		/// </summary>
		public static void SetInputCdrSecondOrderParameterDomain(
			this IM8000CdrCustomizable channel,
			M8000CdrParameterDomainE paramDomain)
		{

			channel.CdrCustomizableScpiChannel.CdrSecondOrderParameterDomain.Set(paramDomain);
		}

		public static void SetInputCdrSecondOrderNaturalFrequency(
			this IM8000CdrCustomizable channel,
			double naturalFrequency)
		{

			channel.CdrCustomizableScpiChannel.CdrSecondOrderNaturalFrequency.Set(naturalFrequency);
		}

		public static void SetInputCdrSecondOrderDampingFactor(
			this IM8000CdrCustomizable channel,
			double dampingFactor)
		{

			channel.CdrCustomizableScpiChannel.CdrSecondOrderDampingFactor.Set(dampingFactor);
		}
	}
}
