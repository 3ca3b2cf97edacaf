namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A setting of an instrument that can be read and written.
    /// </summary>
    public interface IInstrumentParameter<T>
    {
        T Get();

        /// <summary>
        /// Get and Set work on the same setting; no range is declared here.
        /// </summary>
        void Set(T value);
    }
}
