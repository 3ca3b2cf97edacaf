namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// The operator of a math function of the scope.
    /// </summary>
    public enum DsoMathFunctionE
    {
        Subtract
    }
}
