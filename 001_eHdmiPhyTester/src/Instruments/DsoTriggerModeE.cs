namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// The kind of trigger of the scope.
    /// </summary>
    public enum DsoTriggerModeE
    {
        Edge
    }
}
