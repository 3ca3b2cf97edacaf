namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A setting of an instrument kept per key (a register number, a name): read and written with its key.
    /// </summary>
    public interface IInstrumentParameter<TKey, T>
    {
        T Get(TKey key);

        /// <summary>
        /// Get must be given the same key as Set to read that setting back.
        /// </summary>
        void Set(TKey key, T value);
    }
}
