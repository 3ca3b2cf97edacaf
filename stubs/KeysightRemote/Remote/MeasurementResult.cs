// Stand-in for Keysight.DigitalTestApps.Framework.Remote (the remote API of Keysight's digital test applications):
// one measured value of a test.
namespace Keysight.DigitalTestApps.Framework.Remote
{
    public class MeasurementResult
    {
        public string ParameterName { get; set; }

        public double ActualValue { get; set; }
    }
}
