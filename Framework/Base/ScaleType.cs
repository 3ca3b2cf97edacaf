namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// The scale of a graph axis.
    /// </summary>
    public enum ScaleType
    {
        Linear,
        Logarithmic
    }
}
