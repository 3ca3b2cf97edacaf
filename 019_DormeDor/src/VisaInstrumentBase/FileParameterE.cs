namespace TelbeRen.DormeDor.VisaInstrumentBase
{
    /// <summary>
    /// Kind of a FileParameter.
    /// </summary>
    public enum FileParameterE
    {
        DIR,
        FILE
    }
}
