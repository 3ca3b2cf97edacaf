namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// The output a sequence block drives while it plays (a control signal for the analyzer or the generator).
    /// </summary>
    public enum SequenceBlockControlTargetE
    {
        NoControl,
        UserPatternAnalOut,
        UserPatternAnalOut1,
        UserPatternGenOut
    }
}
