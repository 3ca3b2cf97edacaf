namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// The 2-port S-parameters of a channel at one frequency: real (sr) and imaginary (si) parts.
    /// </summary>
    public class VFsParameter
    {
        public double frequency;
        public double[,] si;
        public double[,] sr;
    }
}
