namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Block data that the instrument makes itself: a PRBS of the given polynomial order and length.
    /// </summary>
    public class HardwarePrbsDescription : PatternBlockDescription
    {
        public int Order { get; set; }

        public int Length { get; set; }

        public bool Invert { get; set; }
    }
}
