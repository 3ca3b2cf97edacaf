namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A setting of an instrument addressed by three arguments (a name, a start, a length).
    /// </summary>
    public interface IInstrumentParameter<T1, T2, T3, T>
    {
        T Get(T1 argument1, T2 argument2, T3 argument3);

        /// <summary>
        /// Get and Set take the three arguments in the same order.
        /// </summary>
        void Set(T1 argument1, T2 argument2, T3 argument3, T value);
    }
}
