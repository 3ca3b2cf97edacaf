using InstrumentSimulator;
using Xunit;

namespace DormeDor.Tests
{
    public class ClockRecoveryTests
    {
        [Fact]
        public void HostRunsTheN4877AJobOnTheSimulator()
        {
            ScpiSimulator simulator = Simulated.Start("N4877A");
            try
            {
                string output, error;
                int exitCode = Simulated.Host(out output, out error, "N4877A.dll", "--address", Simulated.Address(simulator),
                    "SetDataRate(R2500)", "SetCustomDataRate(10312500000)", "GetCustomDataRate()", "GetDataRate()",
                    "SetLoopBandwidth(BW4MHZ)", "GetLoopBandwidth()", "LockClockRecovery()", "GetClockRecoveryLockedStatus()");

                Assert.Equal("", error);
                Assert.Equal(0, exitCode);
                Assert.Contains("GetCustomDataRate() = 10312500000", output);
                Assert.Contains("GetDataRate() = R2500", output);
                Assert.Contains("GetLoopBandwidth() = BW4MHZ", output);
                Assert.Contains("GetClockRecoveryLockedStatus() = True", output);
            }
            finally
            {
                simulator.Stop();
            }
        }
    }
}
