namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Operation mode of the trigger input (its name is sent).
    /// </summary>
    public enum ArmOperationE
    {
    }
}
