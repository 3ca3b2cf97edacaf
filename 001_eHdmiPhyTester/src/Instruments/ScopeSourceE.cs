namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A source of the scope: an input channel (numbered as on the front panel) or a math function.
    /// </summary>
    public enum ScopeSourceE
    {
        Channel1 = 1,
        Channel2,
        Channel3,
        Channel4,
        Function1,
        Function2,
        Function3,
        Function4
    }
}
