
namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Error ratios parsed from a SCPI string array. Entries 0 and 2 are always read and entry 1
	/// never is. Optional ratios stay null when their layout is absent.
	/// </summary>
	public class ErrorRatios : IScpiValue<ErrorRatios>
	{
		public double TimeStamp;
		public double BitErrorRatio;
		public double? FillerSymbolRatio;
		public double? FrameErrorRatio;
		public double? SymbolErrorRatio;
		public double? IllegalSymbolRatio;
		public double? DisparityErrorRatio;
		public double? BlockErrorRatio;

		/// <summary>
		/// Three entries give only the bit error ratio. Four to seven select the block layout,
		/// which reads up to index 5 and so needs at least 6. Eight or more select the symbol
		/// layout at indices 3 to 7.
		/// </summary>
		public static ErrorRatios FromStringArray(string[] input)
		{
			var inpErrRatio = new ErrorRatios();
			// Invariant culture keeps '.' as the decimal separator whatever the current culture
			// is.
			inpErrRatio.TimeStamp = double.Parse(input[0], System.Globalization.CultureInfo.InvariantCulture); // #0   double, timestamp
			inpErrRatio.BitErrorRatio = double.Parse(input[2], System.Globalization.CultureInfo.InvariantCulture); // #2   double, return bit error ratio
			if (input.Length > 3)
			{
				if (input.Length > 7)
				{
					inpErrRatio.SymbolErrorRatio = double.Parse(input[3], System.Globalization.CultureInfo.InvariantCulture); // #3   double, return symbol error ratio
					inpErrRatio.IllegalSymbolRatio = double.Parse(input[4], System.Globalization.CultureInfo.InvariantCulture); // #4   double, return illegal symbol ratio
					inpErrRatio.DisparityErrorRatio = double.Parse(input[5], System.Globalization.CultureInfo.InvariantCulture); // #5   double, return disparity error ratio
					inpErrRatio.FillerSymbolRatio = double.Parse(input[6], System.Globalization.CultureInfo.InvariantCulture); // #6   double, return filler symbol ratio
					inpErrRatio.FrameErrorRatio = double.Parse(input[7], System.Globalization.CultureInfo.InvariantCulture); // #7   double, return Frame Error Ratio
				}
				else
				{
					inpErrRatio.BlockErrorRatio = double.Parse(input[3], System.Globalization.CultureInfo.InvariantCulture); // #3   double, return ratio of block errors
					inpErrRatio.FillerSymbolRatio = double.Parse(input[4], System.Globalization.CultureInfo.InvariantCulture); // #4   double, return ratio of filler symbols
					inpErrRatio.FrameErrorRatio = double.Parse(input[5], System.Globalization.CultureInfo.InvariantCulture); // #5   double, return the ratio of frame errors
				}
			}

			return inpErrRatio;
		}

		/// <summary>
		/// Reports a bit error ratio of 0.5 with all optional ratios null.
		/// </summary>
		public static ErrorRatios Default()
		{
			var inpErrRatio = new ErrorRatios
			{
				TimeStamp = 0,
				BitErrorRatio = .5,
				FillerSymbolRatio = null,
				FrameErrorRatio = null,
				SymbolErrorRatio = null,
				IllegalSymbolRatio = null,
				DisparityErrorRatio = null,
				BlockErrorRatio = null
			};

			return inpErrRatio;
		}

		/// <summary>
		/// The argument is ignored and this instance is formatted through ToString.
		/// </summary>
		public string ToScpiString(ErrorRatios value)
		{
			return ToString();
		}

		public ErrorRatios FromInstrument(VFVisaInstrument instrument, string query)
		{
			return FromStringArray(default(ScpiValueStringArray).FromInstrument(instrument, query));
		}
	}
}
