namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Run state of an AWG sequencer.
    /// </summary>
    public enum AwgSequenceRunE
    {
        STOPPED,
        WAIT_FOR_START_TRIGGER,
        RUNNING,
        WAIT_FOR_RUN_TRIGGER,
        UNKNOWN
    }
}
