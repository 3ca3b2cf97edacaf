namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// How pattern data is written: hexadecimal digits or '0'/'1' characters.
    /// </summary>
    public enum PatternFormatE
    {
        Hex,
        Bin
    }
}
