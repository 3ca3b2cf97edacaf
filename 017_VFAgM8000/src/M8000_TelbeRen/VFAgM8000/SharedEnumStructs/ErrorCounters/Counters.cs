
namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Error counters parsed from a SCPI string array. Entries 0 and 2 to 5 are always read and
	/// entry 1 never is. The optional fields depend on the array length and stay null otherwise.
	/// </summary>
	public class Counters : IScpiValue<Counters>
	{
		public double TimeStamp;
		public double Counted1s;
		public double Counted0s;
		public double Erroneous1s;
		public double Erroneous0s;
		public double? FillerSymbols;
		public double? Frames;
		public double? ErroredFrames;
		public double? ComparedSymbols;
		public double? ErroredSymbols;
		public double? IllegalSymbols;
		public double? WrongDisparity;
		public double? ReceivedSymbols;
		public double? Blocks;
		public double? ErroredBlocks;
		public double? IllegalSyncHeaders;
		public double? ModifiedFillerSymbols;

		/// <summary>
		/// For example, 600 counted 1s plus 400 counted 0s gives 1000 counted bits.
		/// </summary>
		public double CountedBits => Counted1s + Counted0s;
		public double ErroneousBits => Erroneous1s + Erroneous0s;

		/// <summary>
		/// Fewer than 6 entries throws IndexOutOfRangeException. Six entries give only bit counts.
		/// The block layout reads up to index 12, so it needs 13 entries. The symbol layout reads
		/// up to index 13, so it needs 14 or more.
		/// </summary>
		public static Counters FromStringArray(string[] input)
		{
			var inpCounter = new Counters();
			// Invariant culture lets "1.5E-3" parse the same way under any current culture's
			// decimal separator.
			inpCounter.TimeStamp = double.Parse(input[0], System.Globalization.CultureInfo.InvariantCulture);                  // #0   double, timestamp
			inpCounter.Counted1s = double.Parse(input[2], System.Globalization.CultureInfo.InvariantCulture);                  // #2   double, return counted 1s
			inpCounter.Counted0s = double.Parse(input[3], System.Globalization.CultureInfo.InvariantCulture);                  // #3   double, return counted 0s
			inpCounter.Erroneous1s = double.Parse(input[4], System.Globalization.CultureInfo.InvariantCulture);                // #4   double, return erroneous 1ss
			inpCounter.Erroneous0s = double.Parse(input[5], System.Globalization.CultureInfo.InvariantCulture);                // #5   double, return erroneous 0s


			if (input.Length > 6)
			{
				// FillerSymbols, Frames and ErroredFrames sit at different indices in the two
				// layouts: 10, 12 and 13 here against 9, 11 and 12 below.
				if (input.Length > 13)
				{
					inpCounter.ComparedSymbols = double.Parse(input[6], System.Globalization.CultureInfo.InvariantCulture);    // #6   double, return compared symbols number
					inpCounter.ErroredSymbols = double.Parse(input[7], System.Globalization.CultureInfo.InvariantCulture);     // #7   double, return errored symbols number
					inpCounter.IllegalSymbols = double.Parse(input[8], System.Globalization.CultureInfo.InvariantCulture);     // #8   double, return illegal symbols number
					inpCounter.WrongDisparity = double.Parse(input[9], System.Globalization.CultureInfo.InvariantCulture);     // #9   double, return wrong dispairty symbols number
					inpCounter.FillerSymbols = double.Parse(input[10], System.Globalization.CultureInfo.InvariantCulture);     // #10   double, return filler symbols number
					inpCounter.ReceivedSymbols = double.Parse(input[11], System.Globalization.CultureInfo.InvariantCulture);   // #11  double, return received symbols number
					inpCounter.Frames = double.Parse(input[12], System.Globalization.CultureInfo.InvariantCulture);            // #12  double, return frames number
					inpCounter.ErroredFrames = double.Parse(input[13], System.Globalization.CultureInfo.InvariantCulture);     // #13  double, return errored frames number
				}
				else
				{
					inpCounter.Blocks = double.Parse(input[6], System.Globalization.CultureInfo.InvariantCulture);             // #6   double, return blocks number
					inpCounter.ErroredBlocks = double.Parse(input[7], System.Globalization.CultureInfo.InvariantCulture);      // #7   double, return errored blocks number
					inpCounter.IllegalSyncHeaders = double.Parse(input[8], System.Globalization.CultureInfo.InvariantCulture); // #8   double, return illegal sync headers number
					inpCounter.FillerSymbols = double.Parse(input[9], System.Globalization.CultureInfo.InvariantCulture);      // #9   double, return filler symbols number
					inpCounter.ModifiedFillerSymbols = double.Parse(input[10], System.Globalization.CultureInfo.InvariantCulture); // #10  double, return modified filler symbols number
					inpCounter.Frames = double.Parse(input[11], System.Globalization.CultureInfo.InvariantCulture);            // #11  double, return frames number
					inpCounter.ErroredFrames = double.Parse(input[12], System.Globalization.CultureInfo.InvariantCulture);     // #12  double, return errored frames number
				}
			}

			return inpCounter;
		}

		/// <summary>
		/// Counts one 1 and one 0 with no errors. CountedBits is then 2, so ErroneousBits divided
		/// by CountedBits gives 0, not NaN.
		/// </summary>
		public static Counters Default()
		{
			var inpCounter = new Counters
			{
				TimeStamp = 0,
				Counted1s = 1,
				Counted0s = 1,
				Erroneous1s = 0,
				Erroneous0s = 0,
				FillerSymbols = null,
				Frames = null,
				ErroredFrames = null,
				ComparedSymbols = null,
				ErroredSymbols = null,
				IllegalSymbols = null,
				WrongDisparity = null,
				ReceivedSymbols = null,
				Blocks = null,
				ErroredBlocks = null,
				IllegalSyncHeaders = null,
				ModifiedFillerSymbols = null
			};

			return inpCounter;
		}

		/// <summary>
		/// The argument is ignored and this instance is formatted through ToString.
		/// </summary>
		public string ToScpiString(Counters value)
		{
			return ToString();
		}

		public Counters FromInstrument(VFVisaInstrument instrument, string query)
		{
			// The query and the splitting into strings are done by ScpiValueStringArray. The array
			// length then selects the layout.
			return FromStringArray(default(ScpiValueStringArray).FromInstrument(instrument, query));
		}
	}
}
