namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Channel that can be coupled with other channels of its module.
	/// </summary>
	public interface IM8000CouplingChannel
	{
		string Identifier { get; }

		IM8000ConfigurableMemoryModule CouplingModule { get; }

		/// <summary>
		/// Coupling scheme with the other channels of CouplingModule. For example, THR couples four
		/// channels.
		/// </summary>
		IInstrumentParameter<M8000MultiChannelCouplingE> ChannelCoupling { get; }

		bool Connected { get; }
	}
}
