// Stand-in for Keysight.DigitalTestApps.Framework.Remote (the remote API of Keysight's digital test applications):
// the InfiniiSim (scope de-embedding) settings of one scope channel.
namespace Keysight.DigitalTestApps.Framework.Remote
{
    public class InfiniiSimOptions
    {
        public enum InfiniiSimDelay
        {
            Zero
        }

        // the caller's own enum values, sent by their names
        public System.Enum State { get; set; }

        public System.Enum PortExtraction { get; set; }

        public bool BandwidthLimitEnabled { get; set; }

        public double Bandwidth { get; set; }

        public double Span { get; set; }

        public string TransferFunction { get; set; }

        public InfiniiSimDelay Delay { get; set; }

        public int ResponseCorrection { get; set; }
    }
}
