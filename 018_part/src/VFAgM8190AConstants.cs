namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Type of trigger in the M8190A. Block means trigger event occured at block boundary, bit means trigger occured in the center of a bit and block2 means trigger ocurred at half a bit
    /// </summary>
    public enum VFAgM8190ATriggerTypeE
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

    public enum VFagM8190ATrailingEdgeAutoModeE
    {
        OFF,
        ON,
        ONCE,
    }

    /// <summary>
    /// Defines the output route of the instrument
    /// </summary>
    public enum OutputRouteE
    {
        /// <summary>
        /// Digital to analog output is connected to the output
        /// </summary>
        DAC,
        /// <summary>
        /// DC output is connected to the output
        /// </summary>
        DC,
        /// <summary>
        /// AC output is connected to the output
        /// </summary>
        AC,
    }

    /// <summary>
    /// Defines the waveform shape of the carrier of a frequency modulated signal.
    /// </summary>
    public enum VFAgM8190AFmCarrierShapeE
    {
        Sine,
        Square,
        Ramp,
        NegativeRamp,
        Triangle,
        Noise,
        Arbitrary
    }

    /// <summary>
    /// Trigger mode of the channel.
    /// </summary>
    public enum VFAgM8190ATriggerModeE
    {
        Continous,
        Gated,
        Triggered
    }

    public enum AdvancedArmSourceE
    {
        /// <summary>
        /// Internal Software only (ARM)
        /// </summary>
        INTernal,
        /// <summary>
        /// Event or trigger (requires an external trigger (Hardware):
        /// The EVENt option synchronizes the sequencing using the Event1 front panel connector.
        /// The TRIGger option synchronizes the sequencing using the Trigger1 front panel connector.
        /// </summary>
        EVENt,
        /// <summary>
        /// Event or trigger (requires an external trigger (Hardware):
        /// The EVENt option synchronizes the sequencing using the Event1 front panel connector.
        /// The TRIGger option synchronizes the sequencing using the Trigger1 front panel connector.
        /// </summary>
        TRIGger
    }
}
