namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// The axis a waveform histogram of the scope counts along.
    /// </summary>
    public enum HistogramAxisE
    {
        Vertical
    }
}
