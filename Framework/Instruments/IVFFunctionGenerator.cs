namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Marks a function generator (its members are those of IVFArbChannel).
    /// </summary>
    public interface IVFFunctionGenerator
    {
    }
}
