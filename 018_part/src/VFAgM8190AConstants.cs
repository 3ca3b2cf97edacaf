namespace TelbeRen.DormeDor.Instruments
{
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
    /// Trigger mode of the channel.
    /// </summary>
    public enum VFAgM8190ATriggerModeE
    {
        /// <summary>
        /// SetTriggerMode checks Continous and Triggered explicitly. Every other value, Gated
        /// included, turns continuous run off and the gate on.
        /// </summary>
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
