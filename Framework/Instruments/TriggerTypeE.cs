namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// What of an external trigger signal ends a loop: its rising or falling edge, or its high or low level.
    /// </summary>
    public enum TriggerTypeE
    {
        Rising,
        Falling,
        High,
        Low
    }
}
