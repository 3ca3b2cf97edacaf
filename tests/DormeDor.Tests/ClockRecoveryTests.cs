/*
 * Runs the clock recovery plug-in through the host against its simulator profile and checks the
 * read-backs of data rate, custom rate, loop bandwidth and lock status; GetDataRate still reports
 * R2500 after a custom rate is set.
 */
using InstrumentSimulator;
using Xunit;

namespace DormeDor.Tests
{
    public class ClockRecoveryTests
    {
        [Fact]
        public void HostRunsTheN4877AJobOnTheSimulator()
        {
            string output = Simulated.RunHost("N4877A", "N4877A.dll",
                "SetDataRate(R2500)", "SetCustomDataRate(10312500000)", "GetCustomDataRate()", "GetDataRate()",
                "SetLoopBandwidth(BW4MHZ)", "GetLoopBandwidth()", "LockClockRecovery()", "GetClockRecoveryLockedStatus()");

            Assert.Contains("GetCustomDataRate() = 10312500000", output);
            Assert.Contains("GetDataRate() = R2500", output);
            Assert.Contains("GetLoopBandwidth() = BW4MHZ", output);
            Assert.Contains("GetClockRecoveryLockedStatus() = True", output);
        }
    }
}
