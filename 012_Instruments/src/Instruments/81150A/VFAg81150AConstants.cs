namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Type of trigger in the 81150A. Block means trigger event occured at block boundary, bit means trigger occured in the center of a bit and block2 means trigger ocurred at half a bit
    /// </summary>
    public enum VFAg81150ATriggerTypeE
    {
        /// <summary>
        /// Block boundary
        /// </summary>
        Block,
        /// <summary>
        /// In the middle of a bit
        /// </summary>
        Bit,
        /// <summary>
        /// In the middle of two bits
        /// </summary>
        Block2
    }

    public enum VFag81150ATrailingEdgeAutoModeE
    {
        OFF,
        ON,
        ONCE,
    }

    /// <summary>
    /// Defines the waveform shape of the carrier of a frequency modulated signal.
    /// </summary>
    public enum VFAg81150AFmCarrierShapeE
    {
        Sine,
        Square,
        Ramp,
        NegativeRamp,
        Triangle,
        Noise,
        Arbitrary
    }
}
