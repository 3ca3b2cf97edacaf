namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Reference clock source (its name is sent where no special command exists).
    /// </summary>
    public enum ClockSourceE
    {
        Auto,
        INTernal,
        Axi
    }
}
