namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A power supply output whose voltage and current protection limits can be set.
    /// </summary>
    public interface IVFPowerSupplyFlexibleLimitsChannel : IVFPowerSupplyChannel
    {
        /// <summary>
        /// The voltage and current limits are set and read separately, each with its own pair of
        /// methods.
        /// </summary>
        void SetVoltageLimit(double voltageLimit);
        double GetVoltageLimit();
        void SetCurrentLimit(double currentLimit);
        double GetCurrentLimit();
    }
}
