using System;

namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// Numeric helpers of the drivers.
    /// </summary>
    public static class VFMath
    {
        public const double TWOPI = 2.0 * Math.PI;

        /// <summary>
        /// The least common multiple of two positive numbers; callable as VFMath.LeastCommonMultiple(a, b) or a.LeastCommonMultiple(b).
        /// </summary>
        public static int LeastCommonMultiple(this int a, int b)
        {
            return checked((int)((long)a / GreatestCommonDivisor(a, b) * b));
        }

        /// <summary>
        /// The fractional part, x - Floor(x), in [0, 1).
        /// </summary>
        public static double Frac(this double x)
        {
            return x - Math.Floor(x);
        }

        /// <summary>
        /// True when a and b differ by no more than the relative tolerance (of the larger magnitude) or the absolute
        /// tolerance, whichever is larger.
        /// </summary>
        public static bool AlmostEqual(double a, double b, double relativeTolerance, double absoluteTolerance)
        {
            return Math.Abs(a - b) <= Math.Max(relativeTolerance * Math.Max(Math.Abs(a), Math.Abs(b)), absoluteTolerance);
        }

        /// <summary>
        /// Lays out a waveform holding two sine tones, frequency1 and frequency2, each a whole number of times: the
        /// waveform lasts one period of their greatest common divisor (on a 1 mHz grid) and has as many points as
        /// maxSampleRate and maxPoints allow.
        /// </summary>
        /// <param name="points">The number of points of the waveform.</param>
        /// <param name="period">The sample period (1 / sample rate) that plays the waveform at the tones' frequencies.</param>
        /// <param name="periodInPoints1">The period of the first tone in points.</param>
        /// <param name="periodInPoints2">The period of the second tone in points.</param>
        public static void CalculateTwoToneSinusParameters(double frequency1, double frequency2, double maxSampleRate, int maxPoints,
                                                           out int points, out double period, out double periodInPoints1, out double periodInPoints2)
        {
            long milliHz1 = Math.Max(1, (long)Math.Round(frequency1 * 1000));
            long milliHz2 = Math.Max(1, (long)Math.Round(frequency2 * 1000));
            double commonFrequency = GreatestCommonDivisor(milliHz1, milliHz2) / 1000.0;
            points = (int)Math.Max(1, Math.Min(maxPoints, Math.Floor(maxSampleRate / commonFrequency)));
            double sampleRate = points * commonFrequency;
            period = 1.0 / sampleRate;
            periodInPoints1 = sampleRate / frequency1;
            periodInPoints2 = sampleRate / frequency2;
        }

        private static long GreatestCommonDivisor(long a, long b)
        {
            while (b != 0)
            {
                long rest = a % b;
                a = b;
                b = rest;
            }
            return a;
        }

        /// <summary>
        /// Rounds to the number of decimals, down or up.
        /// </summary>
        public static double Round(double value, int decimals, RoundingDirectionE direction)
        {
            double factor = Math.Pow(10.0, decimals);
            double scaled = value * factor;
            double nearest = Math.Round(scaled);
            if (Math.Abs(scaled - nearest) < 1e-9 * Math.Max(1.0, Math.Abs(scaled)))
            {
                return nearest / factor;
            }
            return (direction == RoundingDirectionE.Down ? Math.Floor(scaled) : Math.Ceiling(scaled)) / factor;
        }

        public static double Clamp(double value, double min, double max)
        {
            return Math.Max(min, Math.Min(max, value));
        }

        /// <summary>
        /// The exponent, a multiple of 3 from -24 to 24, of the metric prefix that suits the value (1500 gives 3); 0 for 0.
        /// </summary>
        public static int GetMetricPrefixExponent(double value)
        {
            if (value == 0.0 || double.IsNaN(value) || double.IsInfinity(value))
            {
                return 0;
            }
            int exponent = (int)Math.Floor(Math.Floor(Math.Log10(Math.Abs(value)) + 1e-9) / 3.0) * 3;
            return Math.Max(-24, Math.Min(24, exponent));
        }

        /// <summary>
        /// The lowest bitCount bits of the value in reverse order (the first bit last).
        /// </summary>
        public static uint Revert(uint value, int bitCount)
        {
            uint reverted = 0;
            for (int i = 0; i < bitCount; i++)
            {
                reverted = (reverted << 1) | ((value >> i) & 1);
            }
            return reverted;
        }

        /// <summary>
        /// True when a and b differ by no more than a billionth of the larger magnitude.
        /// </summary>
        public static bool AlmostEqual(double a, double b)
        {
            return AlmostEqual(a, b, 1e-9, 0);
        }

        /// <summary>
        /// Rounds to the number of decimals, midpoints as the mode says.
        /// </summary>
        public static double Round(double value, int decimals, MidpointRounding mode)
        {
            return Math.Round(value, decimals, mode);
        }
    }
}
