namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Marks a generator that plays sequences of segments (its members are those of IVFArbChannel).
    /// </summary>
    public interface IVFSequencing
    {
    }
}
