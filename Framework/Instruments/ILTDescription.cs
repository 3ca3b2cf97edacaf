namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A link-training block.
    /// </summary>
    public class ILTDescription : PatternBlockDescription
    {
    }
}
