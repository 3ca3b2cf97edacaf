namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A setting of an instrument with the smallest and largest value it takes.
    /// </summary>
    public interface IInstrumentParameterWithRange<T> : IInstrumentParameter<T>
    {
        /// <summary>
        /// These give the bounds; Set itself is not declared to keep to them.
        /// </summary>
        T GetMin();

        T GetMax();
    }
}
