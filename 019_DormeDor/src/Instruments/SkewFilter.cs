using System;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A fractional-delay FIR filter: 2 x "Time Interval" taps of a sinc centred at tap "Time Interval" + "Skew"
    /// (in samples, fractions allowed), under a Gaussian window of standard deviation "Sigma" samples.
    /// "Normalize" other than 0 scales the taps to a sum of 1.
    /// </summary>
    public class SkewFilter
    {
        private double m_Sigma = 1;
        private double m_TimeInterval = 8;
        private double m_Skew;
        private double m_Normalize;

        public void SetParameter(string name, double value)
        {
            switch (name)
            {
                case "Sigma":
                    m_Sigma = value;
                    break;
                case "Time Interval":
                    m_TimeInterval = value;
                    break;
                case "Skew":
                    m_Skew = value;
                    break;
                case "Normalize":
                    m_Normalize = value;
                    break;
                default:
                    throw new ArgumentException("SkewFilter has no parameter '" + name + "'");
            }
        }

        public float[] FilterPoints
        {
            get
            {
                int halfLength = (int)m_TimeInterval;
                float[] points = new float[2 * halfLength];
                double sum = 0;
                for (int k = 0; k < points.Length; k++)
                {
                    double t = k - halfLength - m_Skew;
                    double sinc = t == 0 ? 1 : Math.Sin(Math.PI * t) / (Math.PI * t);
                    points[k] = (float)(sinc * Math.Exp(-t * t / (2 * m_Sigma * m_Sigma)));
                    sum += points[k];
                }
                if (m_Normalize != 0)
                {
                    for (int k = 0; k < points.Length; k++)
                    {
                        points[k] = (float)(points[k] / sum);
                    }
                }
                return points;
            }
        }
    }
}
