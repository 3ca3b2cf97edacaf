/*
 * Declares control of one power supply output: voltage and current set and read back, on/off
 * state, the limits that can be queried, and a range switch.
 */
namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// One output of a power supply.
    /// </summary>
    public interface IVFPowerSupplyChannel
    {
        void SetVoltage(double voltage);
        double GetVoltage();
        void SetCurrent(double current);
        double GetCurrent();
        void SetState(bool state);
        bool GetState();
        int GetChannelNumber();
        double GetMaxVoltage();
        double GetMinVoltage();
        double GetMaxCurrent();
        double GetMinCurrent();
        void SetRange(bool highRange);
        bool GetRange();
    }
}
