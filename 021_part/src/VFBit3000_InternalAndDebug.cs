using System;
using System.Text.RegularExpressions;
using System.Management;
using TelbeRen.DormeDor;
using TelbeRen.DormeDor.Instruments.Bit3000;
using TelbeRen.DormeDor.Instruments.Bit3000.Eventing;

namespace TelbeRen.DormeDor.Instruments.Bit3000.ExperimentalAndDebugFeatures {
	/// <summary>
	/// Diagnostic, clock, event and memory-test commands for the whole instrument, plus lookup of a
	/// USB serial VISA address.
	/// </summary>
	public static class VFBit3000ExperimentalAndDebug {
		// Memory test indices
		public const int NumberOfMemoryTestIndices = 6;
		public static double MeasureFpgaBoardTemperature(this VFBit3000 bit3000) {
			if (!bit3000.Connected)
				return 25; // return an approximate room temperature in case of simulation

			return bit3000.QueryDouble("FPGA temperature", ":DIAG:FPGA:TEMP?");
		}
		public static void DisplayString(this VFBit3000 bit3000, string str) {
			// Only null restores the default display. An empty string is still sent as custom text
			// with empty quotes.
			if (str == null)
				bit3000.SendCommand(":DIAG:DISP DEF");
			else
				bit3000.SendCommand(":DIAG:DISP CUST,\"" + str + "\"");
			return;
		}
		public static string[] QueryAllHeaders(this VFBit3000 bit3000, bool includeHiddenHeaders) {
			// When not connected, this fixed set is returned instead of a query.
			if (!bit3000.Connected)
				return new string[] { "*IDN?", "*RST", ":SYSTem:HELP:HEADers?" }; // return minimalistic header set that is common to all instruments
			string concatenatedHeaders;
			if (includeHiddenHeaders)
				concatenatedHeaders = bit3000.QueryQuotedString(":DIAG:HEAD?");
			else
				concatenatedHeaders = bit3000.QueryQuotedString(":SYST:HELP:HEAD?");

			// The split covers both CR and LF and drops empty entries, so "A\r\nB\n" yields
			// exactly ["A", "B"].
			string[] headers = concatenatedHeaders.Split(new char[] { '\n', '\r' },
				StringSplitOptions.RemoveEmptyEntries);
			return headers;
		}

		/// <summary>
		/// Runs the loopback self test between the given generator and analyzer and returns its result.
		/// </summary>
		/// <param name="bit3000"></param>
		/// <param name="generatorIndex"></param>
		/// <param name="analyzerIndex"></param>
		public static string RunLoopbackTest(this VFBit3000 bit3000, int generatorIndex, int analyzerIndex)
		{
			return bit3000.QueryQuotedString(":SYST:SELF:LOOP? " + generatorIndex + "," + analyzerIndex);
		}

		/// <summary>
		/// Member names are sent verbatim as parameters, so their spelling is part of the command.
		/// </summary>
		public enum LockDetectSensitivityE
		{
			RELaxed,
			MEDium,
			STRict,
		}

		public enum PllModuleatorE {
			FIRStorder,
			SECondorder,
			INBandnoiseoptimization,
			OUTofbandnoiseoptimization,
		}
		
		public static void SetPllLockDetectSensitivity(this VFBit3000 bit3000, LockDetectSensitivityE sensitivity)
		{
			// The enum name is appended as is, for example ":CLOC:PLL:LDET:SENS MEDium".
			bit3000.SendCommand(":CLOC:PLL:LDET:SENS " + sensitivity);
		}

		public static void SetPllModulator(this VFBit3000 bit3000, PllModuleatorE modulator) {
			bit3000.SendCommand(string.Format(":DEB:PLL:MOD {0}", modulator));
		}

		public static bool IsPllLocked(this VFBit3000 bit3000)
		{
			return bit3000.QueryBool("PLL locked", ":CLOC:PLL:LOCK?");
		}

		public static void ConfigureLockDetect(this VFBit3000 bit3000, int lockDetectWindowCounts, int digitalWindowDuration, int timerFrequency){
			bit3000.SendCommand(":DEB:PLL:LOCK " + lockDetectWindowCounts + "," + digitalWindowDuration + "," + timerFrequency);
		}

		public static void ConfigureChargePump(this VFBit3000 bit3000, double chargePumpGain, double chargePumpOffset)
		{
			bit3000.SendCommand(":DEB:PLL:CHAR " + chargePumpGain.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + chargePumpOffset.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}


        public static void ConfigureIntNPll(this VFBit3000 bit3000, int referenceDivider, int multiplier, int outputDidiver)
		{
			bit3000.SendCommand(":DEB:PLL:INT " + referenceDivider + "," + multiplier + "," + outputDidiver);
		}

		public static void ConfigureFracNPll(this VFBit3000 bit3000, int referenceDivider, int multiplierIntPart, int mutliplierFracPart, int outputDidiver, int exactFrequencyCounter, double chargePumpGain, double chargePumpOffset)
		{
			// The charge pump is configured by a separate command after the fractional-N settings.
			bit3000.SendCommand(":DEB:PLL:FRAC " + referenceDivider + "," + multiplierIntPart + "," + mutliplierFracPart + "," + outputDidiver + "," + exactFrequencyCounter);
			bit3000.ConfigureChargePump(chargePumpGain, chargePumpOffset);
		}

		public static bool UsbFileExists(this VFBit3000 bit3000)
		{
			return bit3000.QueryBool("USB File Exists", ":DEB:USB:AVA?");
		}

		public static void WriteToUsbFile(this VFBit3000 bit3000, string contents)
		{
			bit3000.SendCommand(":DEB:USB:WRIT \"" + contents + "\"");
		}

		public static string ReadFromUsbFile(this VFBit3000 bit3000)
		{
			return bit3000.QueryQuotedString(":DEB:USB:READ?");
		}

		public static bool IsMemoryTestSupported(this VFBit3000 bit3000)
		{
			try
			{
				// Any exception, including connection failures, is reported as "not supported".
				return bit3000.QueryBool("Memory Test Available", ":DIAG:MEMT:AVA?");
			}
			catch
			{
				return false;
			}
		}

		public static void MemoryTestEnable(this VFBit3000 bit3000, int memoryIndex, bool enable)
		{
			bit3000.SendCommand(":DIAG:MEMT:ENAB " + memoryIndex + "," + (enable ? "1" : "0"));
		}

		public static void MemoryTestGetResult(this VFBit3000 bit3000, int memoryIndex, out double bits, out double errors)
		{
			// The latch must come first; both reads below return the counts it captured for
			// memoryIndex.
			bit3000.SendCommand(":DIAG:MEMT:COUN:LATC " + memoryIndex); // latch the counts
			bits = bit3000.QueryDouble("Memory test bit counter", ":DIAG:MEMT:COUN:BITS?");
			errors = bit3000.QueryDouble("Memory test error counter", ":DIAG:MEMT:COUN:ERR?");
		}


		/// <summary>
		/// Find ASRLn::INSTR value
		/// PID 08D3
		/// VID 23E0
		/// </summary>		
        public static bool FindUsbVisaAddress(out string visaAddress)
        {
            int VID = 0x23E0;
            int PID = 0x08D3;

            // Only the first matching device found is used.
            if (FindComPortByPidVidDeviceId(PID, VID, out string comPort))
            {
                // Use a regular expression to extract the number
                Match match = Regex.Match(comPort, @"\d+");

                // Check if the regex matched
                if (match.Success)
                {
                    // Extract the number part from the regex match
                    string portNumber = match.Value;
                    visaAddress = "ASRL" + portNumber + "::INSTR";
                    return true;
                }
            }
            // When no port is found, visaAddress is null and the method returns false.
            visaAddress = null;

			return false;
        }

        /// <summary>
        /// Find the port with given properties corresponding to an instrument.
        /// </summary>
        /// <param name="pid"></param>
        /// <param name="vid"></param>
        /// <param name="comPort"></param>
        /// <returns></returns>
        static bool FindComPortByPidVidDeviceId(int pid, int vid, out string comPort)
        {
            // Formatting as 4-digit uppercase hex gives for example 0x8D3 -> "PID_08D3". Because
            // deviceId is upper-cased below, the match does not depend on case.
            string sPid = "PID_" + pid.ToString("X4");
            string sVid = "VID_" + vid.ToString("X4");
            
            try
            {
                // This is a WMI query, so it works only on Windows. Only devices reporting
                // ConfigManagerErrorCode 0 are listed.
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"\root\CIMV2", "SELECT * FROM Win32_PnPEntity WHERE ConfigManagerErrorCode = 0"))
                using (ManagementObjectCollection collection = searcher.Get())
                    foreach (ManagementObject manageObject in collection)
                    {
                        string caption = manageObject["Caption"]?.ToString().ToUpper();
                        string deviceId = manageObject["DeviceId"]?.ToString().ToUpper();
                        // Entries without a Caption or DeviceId are skipped rather than failing.
                        if (caption != null && deviceId != null && deviceId.Contains(sPid) && deviceId.Contains(sVid))
                        {
                            // The port is taken from the caption, for example "USB Serial Device
                            // (COM7)" gives "COM7".
                            Match match = System.Text.RegularExpressions.Regex.Match(caption, @"COM\d+");
                            if (match.Success)
                            {
                                comPort = match.Value;
                                return true;
                            }
                        }
                    }
            }
            catch
            {
                // ignored
            }

            comPort = null;
            return false;
        }

        /// <summary>
		/// Returns binary index of given event name.
		/// </summary>
		/// <param name="bit3000"></param>
		/// <param name="eventName"></param>
		/// <returns></returns>
        private static int GetEventBitIndex(VFBit3000 bit3000, string eventName)
        {
            // The bit index is looked up by name, so the event must already be defined.
            return bit3000.QueryInt("Event bit", ":EVEN:BIT? \"" + eventName + "\"");
        }

        /// <summary>
        /// Defines a manual event with the given name and returns its bit index.
        /// </summary>
        /// <param name="bit3000"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static int DefineManualEvent(this VFBit3000 bit3000, string name)
        {
            // The event is defined before its bit is queried; the reverse order would look up a
            // name that does not exist yet.
            bit3000.SendCommand(":EVEN:TYPE \"" + name + "\",MAN");
            return GetEventBitIndex(bit3000, name);
        }

        public static int DefineImmediateEvent(this VFBit3000 bit3000, string name)
        {
            bit3000.SendCommand(":EVEN:TYPE \"" + name + "\",IMM");
            return GetEventBitIndex(bit3000, name);
        }

        /// <summary>
		/// Defines a level event on the given trigger input, sensitive to the selected edges and levels,
		/// and returns its bit index.
        /// </summary>
        /// <param name="bit3000"></param>
        /// <param name="name"></param>
        /// <param name="source"></param>
        /// <param name="rising"></param>
        /// <param name="falling"></param>
        /// <param name="high"></param>
        /// <param name="low"></param>
        /// <returns></returns>
        public static int DefineEdgeLevelEvent(this VFBit3000 bit3000, string name, VFBit3000TriggerInput source, bool rising, bool falling, bool high, bool low)
		{
			// The type is set first, then source and sensitivity. The bit index is queried last,
			// once the event fully exists.
			bit3000.SendCommand(":EVEN:TYPE \"" + name + "\",LEV");
			bit3000.SendCommand(":EVEN:SOUR \"" + name + "\",\"" + source.Identifier + "\"");
			bit3000.SendCommand(":EVEN:LEV:RIS \"" + name + "\"," + (rising ? "1" : "0"));
			bit3000.SendCommand(":EVEN:LEV:FALL \"" + name + "\"," + (falling ? "1" : "0"));
			bit3000.SendCommand(":EVEN:LEV:HIGH \"" + name + "\"," + (high ? "1" : "0"));
			bit3000.SendCommand(":EVEN:LEV:LOW \"" + name + "\"," + (low ? "1" : "0"));

			return GetEventBitIndex(bit3000, name);
		}

		/// <summary>
		/// Defines a pattern event on the given analyzer, triggered by the given bit pattern,
		/// and returns its bit index.
		/// </summary>
		/// <param name="bit3000"></param>
		/// <param name="name"></param>
		/// <param name="source"></param>
		/// <param name="binaryPattern">pattern to take into consideration</param>
		/// <returns></returns>
		public static int DefinePatternEvent(this VFBit3000 bit3000, string name, VFBit3000Analyzer source, string binaryPattern)
		{
			bit3000.SendCommand(":EVEN:TYPE \"" + name + "\",PATT");
			bit3000.SendCommand(":EVEN:TYPE \"" + name + "\",PATT");
			bit3000.SendCommand(":EVEN:SOUR \"" + name + "\",\"" + source.Identifier + "\"");
			bit3000.SendCommand(":EVEN:PATT \"" + name + "\",\"" + binaryPattern + "\"");

			return GetEventBitIndex(bit3000, name);
		}

		/// <summary>
		/// Get current sequencer state with extended info about the current step and pattern.
		/// </summary>
		public static void GetDetailedSequencerState(this VFBit3000 bit3000, out int step, out string stepLabel, out int patternStep, out string patternStepLabel, out string patternName)
		{
			// Each value comes from a separate query, so while the sequencer runs they may come
			// from different moments.
			step = bit3000.QueryInt("Current sequencer step", ":SEQ:STEP?");
			stepLabel = bit3000.QueryQuotedString(":SEQ:STEP:LAB?");
			patternStep = bit3000.QueryInt("Current sequencer pattern step", ":SEQ:PATT:STEP?");
			patternStepLabel = bit3000.QueryQuotedString(":SEQ:PATT:LAB?");
			patternName = bit3000.QueryQuotedString(":SEQ:PATT:NAME?");
		}

	}
}
