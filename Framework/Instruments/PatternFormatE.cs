namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// How pattern data is written: hexadecimal digits or '0'/'1' characters; one symbol value per byte (Unsigned);
    /// five-state symbols ('0', '1', and the masked, squelched and don't-care states).
    /// </summary>
    public enum PatternFormatE
    {
        Hex,
        Bin,
        Unsigned,
        BinaryFiveState
    }
}
