namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// How an output is terminated: UNTERM, Terminated and IntoOpen for the M8000 outputs (017), OpenCurrent for a
    /// Bit3000 generator driving current into an open line (001).
    /// </summary>
    public enum TerminationModeE
    {
        UNTERM,
        Terminated,
        IntoOpen,
        OpenCurrent
    }
}
