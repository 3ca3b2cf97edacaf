namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Block data that the instrument makes itself: a clock pattern, the data rate divided by Divider, of the given length.
    /// </summary>
    public class HardwareClockDescription : PatternBlockDescription
    {
        public int Divider { get; set; }

        public int Length { get; set; }
    }
}
