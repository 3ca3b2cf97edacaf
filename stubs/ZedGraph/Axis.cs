// Stand-in for ZedGraph (charting library): an axis with its scale, ticks, grid and title.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace ZedGraph
{
    public class Scale
    {
        public double Min { get; set; } = double.NaN;

        public double Max { get; set; } = double.NaN;

        /// <summary>Distance of the labelled ticks; one that is 0 or too small is replaced by a round fifth of the range.</summary>
        public double MajorStep { get; set; }

        public double MinorStep { get; set; }

        /// <summary>A value that a major tick falls on.</summary>
        public double BaseTic { get; set; } = double.NaN;

        public FontSpec FontSpec { get; } = new FontSpec();
    }

    public class Axis
    {
        private const float TicLength = 5f;

        internal Axis(bool isX, bool isVisible)
        {
            IsX = isX;
            IsVisible = isVisible;
        }

        internal bool IsX { get; }

        public AxisType Type { get; set; }

        public bool IsVisible { get; set; }

        public Scale Scale { get; } = new Scale();

        public MajorGrid MajorGrid { get; } = new MajorGrid();

        public AxisLabel Title { get; } = new AxisLabel();

        /// <summary>
        /// The room the axis needs beside the chart: tick marks, tick labels and title.
        /// </summary>
        public float CalcSpace(Graphics g, GraphPane pane, float scaleFactor, out float fixedSpace)
        {
            fixedSpace = TicLength;
            if (!IsVisible)
            {
                return 0f;
            }
            float labels = 0f;
            using (Font font = Scale.FontSpec.CreateFont())
            {
                foreach (double tic in MajorTics())
                {
                    SizeF size = g.MeasureString(Format(tic), font);
                    labels = Math.Max(labels, IsX ? size.Height : size.Width);
                }
            }
            using (Font font = Title.FontSpec.CreateFont())
            {
                float title = string.IsNullOrEmpty(Title.Text) ? 0f : g.MeasureString(Title.Text, font).Height;
                return (TicLength + 4f + labels + 4f + title) * scaleFactor;
            }
        }

        /// <summary>
        /// Sets a missing or empty range from the data (min and max of the values).
        /// </summary>
        internal void FitRange(IEnumerable<double> values)
        {
            double min = double.PositiveInfinity, max = double.NegativeInfinity;
            foreach (double value in values)
            {
                if (!double.IsNaN(value) && !double.IsInfinity(value) && (Type != AxisType.Log || value > 0))
                {
                    min = Math.Min(min, value);
                    max = Math.Max(max, value);
                }
            }
            if (double.IsNaN(Scale.Min))
            {
                Scale.Min = double.IsInfinity(min) ? (Type == AxisType.Log ? 1.0 : 0.0) : min;
            }
            if (double.IsNaN(Scale.Max))
            {
                Scale.Max = double.IsInfinity(max) ? Scale.Min + 1.0 : max;
            }
            if (Type == AxisType.Log && Scale.Min <= 0)
            {
                Scale.Min = Scale.Max > 0 ? Scale.Max / 1000.0 : 1.0;
            }
            if (!(Scale.Max > Scale.Min))
            {
                double half = Math.Max(Math.Abs(Scale.Min) * 0.1, 0.5);
                Scale.Max = Type == AxisType.Log ? Scale.Min * 10.0 : Scale.Min + half;
                Scale.Min = Type == AxisType.Log ? Scale.Min : Scale.Min - half;
            }
        }

        /// <summary>
        /// The pixel of a value between the pixels of Min (from) and Max (to); NaN for a value the axis cannot show.
        /// </summary>
        internal float Transform(double value, float from, float to)
        {
            double min = Scale.Min, max = Scale.Max;
            if (Type == AxisType.Log)
            {
                value = value > 0 ? Math.Log10(value) : double.NaN;
                min = Math.Log10(min);
                max = Math.Log10(max);
            }
            return (float)(from + (value - min) / (max - min) * (to - from));
        }

        internal IEnumerable<double> MajorTics()
        {
            double min = Scale.Min, max = Scale.Max;
            if (double.IsNaN(min) || double.IsNaN(max) || !(max > min))
            {
                yield break;
            }
            if (Type == AxisType.Log)
            {
                for (double tic = Math.Pow(10.0, Math.Ceiling(Math.Log10(min) - 1e-9)); tic <= max * (1 + 1e-9); tic *= 10.0)
                {
                    yield return tic;
                }
                yield break;
            }
            double step = Scale.MajorStep;
            if (!(step > 0) || (max - min) / step > 50)
            {
                step = RoundStep((max - min) / 5.0);
            }
            double baseTic = double.IsNaN(Scale.BaseTic) ? min : Scale.BaseTic;
            double first = baseTic + Math.Ceiling((min - baseTic) / step - 1e-9) * step;
            for (int i = 0; first + i * step <= max + step * 1e-9; i++)
            {
                yield return first + i * step;
            }
        }

        internal static string Format(double value)
        {
            return value.ToString("G6", CultureInfo.InvariantCulture);
        }

        // 1, 2 or 5 times a power of ten, near the rough step
        private static double RoundStep(double rough)
        {
            double power = Math.Pow(10.0, Math.Floor(Math.Log10(rough)));
            double fraction = rough / power;
            return (fraction < 1.5 ? 1.0 : fraction < 3.5 ? 2.0 : fraction < 7.5 ? 5.0 : 10.0) * power;
        }
    }
}
