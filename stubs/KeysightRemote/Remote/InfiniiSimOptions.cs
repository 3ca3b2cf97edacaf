// Stand-in for Keysight.DigitalTestApps.Framework.Remote (the remote API of Keysight's digital test applications):
// the InfiniiSim (scope de-embedding) settings of one scope channel.
namespace Keysight.DigitalTestApps.Framework.Remote
{
    public class InfiniiSimOptions
    {
        public enum InfiniiSimState
        {
            Off,
            TwoPort,
            FourPort,
            FourPortOneChannel
        }

        public enum InfiniiSimPortExtraction
        {
            CommonMode,
            Differential,
            Ports12,
            Ports14,
            Ports32,
            Ports34
        }

        public enum InfiniiSimDelay
        {
            Zero
        }

        public InfiniiSimState State { get; set; }

        public InfiniiSimPortExtraction PortExtraction { get; set; }

        public bool BandwidthLimitEnabled { get; set; }

        public double Bandwidth { get; set; }

        public double Span { get; set; }

        public string TransferFunction { get; set; }

        public InfiniiSimDelay Delay { get; set; }

        public int ResponseCorrection { get; set; }
    }
}
