/*
 * Checks two results of VFMath: the sample count and sample period for a two-tone sine wave, and
 * the least common multiple in both its static and extension-method forms.
 */
using TelbeRen.DormeDor.Base;
using Xunit;

namespace DormeDor.Tests
{
    /// <summary>The waveform arithmetic the AWG and function generator drivers rest on.</summary>
    public class VFMathTests
    {
        [Fact]
        public void TwoToneWaveformHoldsWholePeriodsOfBothTones()
        {
            int points;
            double period, periodInPoints1, periodInPoints2;

            // 1 MHz and 3 MHz at 12 GS/s last 12000 and 4000 samples per period, so 12000 samples
            // hold whole periods of both and fit under 64000.
            VFMath.CalculateTwoToneSinusParameters(1e6, 3e6, 12e9, 64000, out points, out period, out periodInPoints1, out periodInPoints2);
            Assert.Equal(12000, points);
            Assert.Equal(12e9, 1 / period, 3);
            Assert.Equal(12000, periodInPoints1, 9);
            Assert.Equal(4000, periodInPoints2, 9);

            // Whole periods here would not fit in 64000 samples at 12 GS/s, so the asserts expect
            // 64000 samples at 64 MS/s: one millisecond holding 1000 and 1001 periods.
            VFMath.CalculateTwoToneSinusParameters(1e6, 1.001e6, 12e9, 64000, out points, out period, out periodInPoints1, out periodInPoints2);
            Assert.Equal(64000, points);
            Assert.Equal(64e6, 1 / period, 3);
            Assert.Equal(1000, points / periodInPoints1, 9);
            Assert.Equal(1001, points / periodInPoints2, 9);
        }

        [Fact]
        public void LeastCommonMultipleInBothCallForms()
        {
            Assert.Equal(6400, VFMath.LeastCommonMultiple(100, 256));
            Assert.Equal(192, 48.LeastCommonMultiple(64));
            // 40 divides 1000, so the result is the larger argument.
            Assert.Equal(1000, 40.LeastCommonMultiple(1000));
        }
    }
}
