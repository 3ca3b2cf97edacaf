namespace TelbeRen.DormeDor.WaveFormFrameGenerator.GeneratorFrames
{
    /// <summary>
    /// What an AWG plays (:SOUR:FUNC:MODE): a segment, or the sequence table.
    /// </summary>
    public enum AwgSequenceModeE
    {
        SEGMent
    }
}
