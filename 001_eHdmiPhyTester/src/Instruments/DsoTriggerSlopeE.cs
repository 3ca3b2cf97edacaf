namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// The edge an edge trigger fires on.
    /// </summary>
    public enum DsoTriggerSlopeE
    {
        Positive
    }
}
