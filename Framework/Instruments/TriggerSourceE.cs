namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Source of the trigger (its name is sent).
    /// </summary>
    public enum TriggerSourceE
    {
        FIXed,
        bus
    }
}
