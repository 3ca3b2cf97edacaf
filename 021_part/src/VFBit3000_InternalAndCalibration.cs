using System;
using TelbeRen.DormeDor;
using TelbeRen.DormeDor.Logging;

namespace TelbeRen.DormeDor.Instruments.Bit3000.CalibrationAndTesting
{
	public static partial class VFBit3000InternalCalibration
	{

		/// <summary>
		/// Set PLL bandwidth
		/// Requests new loop bandwidth for the PLL, in Hz.
		/// The actual bandwidth achieved can be slightly different than the requested value,
		/// use GetActualPllBandwidth() to read it back.
		/// </summary>
		public static void SetPllBandwidth(this VFBit3000 bit3000, double requestedBandwidthHz)
		{
			// Invariant culture, so 1500.5 goes out as "1500.5" and not "1500,5".
			bit3000.SendCommand(":CLOC:PLL:BAND:HZ " + requestedBandwidthHz.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Read the actual PLL loop bandwidth, in Hz.
		/// </summary>
		public static double GetActualPllBandwidth(this VFBit3000 bit3000){
			return bit3000.QueryDouble("PLL bandwidth", ":CLOC:PLL:BAND:HZ?");
		}

		/// <summary>
		/// Determines the clock module model number. Returns "BIT-3001A" if the instrument does not
		/// support the query.
		/// </summary>
		/// <returns></returns>
		public static string ReadClockModuleProductNumber(this VFBit3000 bit3000)
		{
			// When not connected, the instrument is never queried and the Rev.B type is reported.
			if (!bit3000.Connected)
				return "BIT-3001B"; // simulate Rev.B in case of simulation

			try {
				// Any VFInstrumentException is read as "query unsupported"; other exception types
				// still reach the caller.
				return bit3000.QueryQuotedString(":CLOC:TYPE?");
			}
			catch (VFInstrumentException) {
				// the command is not supported, therefore returning the Rev.A model type
				return "BIT-3001A";
			}
		}

		/// <summary>
		/// Reads the clock module serial number. Returns "DE000000" in case of simulation.
		/// </summary>
		/// <returns></returns>
		public static string ReadClockModuleSerial(this VFBit3000 bit3000)
		{
			// When not connected, a fixed placeholder serial is returned without a query.
			if (!bit3000.Connected)
				return "DE000000";

			return bit3000.QueryQuotedString(":CLOC:SER?");
		}

		/// <returns></returns>
		public static double MeasureClockModuleTemperature(this VFBit3000 bit3000)
		{
			if (!bit3000.Connected)
				return 25; // return an approximate room temperature in case of simulation

			return bit3000.QueryDouble("Clock temperature", ":CLOC:TEMP?");
		}

		/// <summary>
		/// Measures the actual clock output frequency of the clock module.
		/// </summary>
		public static double MeasureClockModuleOutputFrequency(this VFBit3000 bit3000)
		{
			if (!bit3000.Connected)
				return 100e6; // assume default 100 MHz in case of simulation

			return bit3000.QueryDouble("Clock frequency", ":DIAG:CLOC:MEAS?");
		}

		/// <summary>
		/// Set threshold voltage used by the clock module's global trigger detector.
		/// </summary>
		/// <param name="bit3000"></param>
		/// <param name="thresholdVoltage"></param>
		public static void SetClockGlobalTriggerThreshold(this VFBit3000 bit3000, double thresholdVoltage)
		{
			bit3000.SendCommand(":CLOC:TRIG:THR " + thresholdVoltage.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Raw implies that the value provided is not calculated to threshold voltage level
		/// but directly taken as a raw level number
		/// </summary>
		/// <param name="bit3000"></param>
		/// <param name="thresholdLevel0to1"></param>
		public static void SetClockGlobalTriggerRawThreshold(this VFBit3000 bit3000, double thresholdLevel0to1)
		{
			// Unlike SetClockGlobalTriggerThreshold, this goes to the :CAL subtree and takes a raw
			// level, not a voltage.
			bit3000.SendCommand(":CAL:CLOC:TRIG:THR " + thresholdLevel0to1.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		public static void SetClockGlobalTriggerTermination(this VFBit3000 bit3000, bool enableTermination50OhmIntoGnd)
		{
			bit3000.SendCommand(":CLOC:TRIG:TERM " + (enableTermination50OhmIntoGnd ? "1" : "0"));
		}

		/// <summary>
		/// Selects the source of the debug error counter
		/// </summary>
		/// <param name="bit3000"></param>
		/// <param name="sourceIdentifier"></param>
		public static void SetDebugErrorCounterSource(this VFBit3000 bit3000, string sourceIdentifier)
		{
			bit3000.SendCommand(":DEB:ERR:SOUR \"" + sourceIdentifier + "\"");
		}

		public static void EnableDebugErrorCounter(this VFBit3000 bit3000, bool enable)
		{
			bit3000.SendCommand(":DEB:ERR:ENAB " + (enable ? "1" : "0"));
		}

		public static void ResetDebugErrorCounter(this VFBit3000 bit3000)
		{
			bit3000.SendCommand(":DEB:ERR:COUN:RES");
		}

		public static bool IsDebugErrorCounterSyncing(this VFBit3000 bit3000)
		{
			return bit3000.QueryBool("Debug error counter syncing", ":DEB:ERR:SYNC:BUSY?");
		}

		public static void DebugErrorCounterQuickSync(this VFBit3000 bit3000)
		{
			bit3000.SendCommand(":DEB:ERR:SYNC:NOW");
		}

		public static int GetDebugErrorCounterResncCount(this VFBit3000 bit3000)
		{
			return bit3000.QueryInt("Debug error counter resync count", ":DEB:ERR:COUN:RESY?");
		}

		public static long GetDebugErrorCounterBits(this VFBit3000 bit3000)
		{
			// When not connected, the count is 0 without a query.
			if (!bit3000.Connected)
				return 0;

			// The counter is read as a double and truncated to long, so counts above the int range
			// survive; 1.2e12 becomes 1200000000000.
			return (long)bit3000.QueryDouble("Debug error counter bits", ":DEB:ERR:COUN:BITS?");
		}

		public static long GetDebugErrorCounterErrors(this VFBit3000 bit3000)
		{
			if (!bit3000.Connected)
				return 0;

			return (long)bit3000.QueryDouble("Debug error counter errors", ":DEB:ERR:COUN:ERR?");
		}


		/// <summary>(caution: only for debugging, use only if you know what you do)
		/// This projects provides **EXPERIMENTAL** feature.
		/// Unlocks the calibration events. Errors are logged and not rethrown.
		/// </summary>
		/// <param name="bit3000"></param>
		public static void UnlockCalibrationEvents(this VFBit3000 bit3000)
		{
			try {
                bit3000.SendCommand(":DEB:EVEN:UNL");
			}
			catch (Exception ex) {
				// Every exception type ends here, so callers cannot tell from the call whether the
				// unlock took effect.
				VFLogger.Instance.Internal(ex);
			}
		}

        /// <summary>
		/// This projects provides **EXPERIMENTAL** feature.
		/// Restarts the firmware on Bit3000 and disconnects from the instrument.
		/// </summary>
		/// <param name="bit3000"></param>
		public static void RestartFirmwareAndDisconnect(this VFBit3000 bit3000)
		{
            // No error query follows, because the firmware restarts and the connection is dropped
            // right after.
            bit3000.SendCommandWithoutErrorQuery(":DEB:FIRM:REST");
			// Disconnect comes after the restart command, since nothing can be sent once
			// disconnected.
			bit3000.Disconnect();
		}

	}
}
