namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A math function of the scope.
    /// </summary>
    public enum DSOFunctionE
    {
        Function1
    }
}
