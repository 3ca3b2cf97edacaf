namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Module with a configurable memory.
	/// </summary>
	public interface IM8000ConfigurableMemoryModule
	{
		VFAgM8000 System { get; }

		string Identifier { get; }

		/// <summary>
		/// Selects a single, dual, four or other memory layout for the module.
		/// </summary>
		IInstrumentParameter<M8000MemoryConfigurationE> MemoryConfiguration { get; }

		VFAgM8000Channel GetDataOutChannel( int channelNumber );
	}
}
