namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A DC power supply with numbered channels (1-based).
    /// </summary>
    public interface IVFPowerSupply
    {
        int GetNumberOfChannels();
        void SetState(bool state);
        IVFPowerSupplyChannel GetChannel(int channel);
    }
}
