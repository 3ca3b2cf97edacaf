using System;
using System.Globalization;

namespace TelbeRen.DormeDor.Instruments.Bit3000.CalibrationAndTesting
{
	public static partial class VFBit3000InternalCalibration
	{
		/// <summary>
		/// Converts the reply to a :...:CAL:DATE? query, a SCPI date "year,month,day", to a DateTime.
		/// An empty reply (not connected) gives DateTime.MinValue.
		/// </summary>
		public static DateTime CalDateToDateTime(string calDate)
		{
			if (calDate.Trim().Length == 0)
				return DateTime.MinValue;

			string[] fields = calDate.Split(',');
			return new DateTime(int.Parse(fields[0], CultureInfo.InvariantCulture), int.Parse(fields[1], CultureInfo.InvariantCulture),
				int.Parse(fields[2], CultureInfo.InvariantCulture));
		}
	}
}
