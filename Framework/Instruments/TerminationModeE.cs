namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// How an output is terminated: not terminated, into a termination voltage, or into an open.
    /// </summary>
    public enum TerminationModeE
    {
        UNTERM,
        Terminated,
        IntoOpen
    }
}
