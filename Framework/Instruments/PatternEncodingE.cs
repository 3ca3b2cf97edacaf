namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// The coding of pattern data: none, return-to-zero, non-return-to-zero, 8b/10b, 128b/130b or 128b/132b.
    /// </summary>
    public enum PatternEncodingE
    {
        NoEncoding,
        RZero,
        NORZ,
        Encoding8b10b,
        Encoding128b130b,
        Encoding128b132b
    }
}
