namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// When the scope acquires: Auto also without a trigger, Normal only on a trigger.
    /// </summary>
    public enum DsoTriggerSweepE
    {
        Auto,
        Normal
    }
}
