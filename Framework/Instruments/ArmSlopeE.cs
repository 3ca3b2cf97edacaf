namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Slope of the trigger input (its name is sent).
    /// </summary>
    public enum ArmSlopeE
    {
    }
}
