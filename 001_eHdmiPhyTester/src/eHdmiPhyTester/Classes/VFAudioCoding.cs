using System;
using System.Text;
using TelbeRen.DormeDor.Base;
using System.Collections.Generic;


namespace TelbeRen.DormeDor.eHdmiPhyTester
{
    /// <summary>
    /// Static helpers for the audio tests: text conversions for the test enums, channel status bit
    /// strings, biphase mark coding, PCM generation and subframe splitting. Several parsers switch
    /// on the exact texts returned by the ToString converters, so changing a text means changing
    /// its parser.
    /// </summary>
    public static class VFAudioCoding
    {
        /// <summary>
        /// Converts VFSampleSizeE type Enum into a string
        /// </summary>
        /// <param name="size"> size of the bits per sample </param>
        /// <returns> string with the amount of bits per sample </returns>
        public static string ConvertVFSampleSizeEToString(VFSampleSizeE size)
        {
            switch (size)
            {
                case VFSampleSizeE.S16Bit:
                    return "16 Bit";

                case VFSampleSizeE.S20Bit:
                    return "20 Bit";

                case VFSampleSizeE.S24Bit:
                    return "24 Bit";

                case VFSampleSizeE.NotIndicated:
                    return "Not indicated";

                case VFSampleSizeE.NA:
                    return "N/A";

                default:
                    return "XX Bit";
            }
        }

        /// <summary>
        /// Converts <see cref="System.String"/> type into a VFSampleSizeE type Enum
        /// </summary>
        /// <param name="size"> size of the bits per sample </param>
        /// <returns> sample size as an VFSampleSizeE type Enum </returns>
        public static VFSampleSizeE ConvertStringToVFSampleSizeE(string size)
        {
            // Matching is by substring, so surrounding text is allowed. "N/A" and any text without
            // 16, 20 or 24 give NotIndicated, never NA. A null argument throws a
            // NullReferenceException.
            if (size.Contains("16"))
            {
                return VFSampleSizeE.S16Bit;
            }

            if (size.Contains("20"))
            {
                return VFSampleSizeE.S20Bit;
            }

            if (size.Contains("24"))
            {
                return VFSampleSizeE.S24Bit;
            }

            return VFSampleSizeE.NotIndicated;
        }

        /// <summary>
        /// Converts a String type to an VFDiffEarcDutyCycleE type Enum
        /// </summary>
        /// <param name="dutycycle"> String to be converted </param>
        /// <returns> VFDiffEarcDutyCycleE type Enum from String </returns>
        public static VFDiffEarcDutyCycleE ConvertStringToVFDutyCycleE(string dutycycle)
        {
            // Checks run in ascending order and the first substring hit wins, so text such as
            // "100" gives DC10. Text with none of the listed numbers, including "N/A", gives NA.
            if (dutycycle.Contains("10"))
            {
                return VFDiffEarcDutyCycleE.DC10;
            }

            if (dutycycle.Contains("15")) {
                return VFDiffEarcDutyCycleE.DC15;
            }

            if (dutycycle.Contains("20")) {
                return VFDiffEarcDutyCycleE.DC20;
            }

            if (dutycycle.Contains("25")) {
                return VFDiffEarcDutyCycleE.DC25;
            }

            if (dutycycle.Contains("30")) {
                return VFDiffEarcDutyCycleE.DC30;
            }

            if (dutycycle.Contains("35")) {
                return VFDiffEarcDutyCycleE.DC35;
            }

            if (dutycycle.Contains("40")) {
                return VFDiffEarcDutyCycleE.DC40;
            }

            if (dutycycle.Contains("45")) {
                return VFDiffEarcDutyCycleE.DC45;
            }

            if (dutycycle.Contains("50")) {
                return VFDiffEarcDutyCycleE.DC50;
            }

            if (dutycycle.Contains("55"))
            {
                return VFDiffEarcDutyCycleE.DC55;
            }

            if (dutycycle.Contains("60")) {
                return VFDiffEarcDutyCycleE.DC60;
            }

            if (dutycycle.Contains("65")) {
                return VFDiffEarcDutyCycleE.DC65;
            }

            if (dutycycle.Contains("70")) {
                return VFDiffEarcDutyCycleE.DC70;
            }

            if (dutycycle.Contains("75")) {
                return VFDiffEarcDutyCycleE.DC75;
            }

            if (dutycycle.Contains("80")) {
                return VFDiffEarcDutyCycleE.DC80;
            }

            if (dutycycle.Contains("85")) {
                return VFDiffEarcDutyCycleE.DC85;
            }

            if (dutycycle.Contains("90")) {
                return VFDiffEarcDutyCycleE.DC90;
            }

            return VFDiffEarcDutyCycleE.NA;
        }

        /// <summary>
        /// Converts VFAudioChannelFreqE type Enum into a String
        /// </summary>
        /// <param name="freq"> frequency of sinewave </param>
        /// <returns> string of frequency of sinewave </returns>
        public static string ConvertVFAudioChannelFrequencyEToString(VFAudioChannelFreqE freq)
        {
            switch (freq)
            {
                case VFAudioChannelFreqE.F500:
                    return "500 Hz";

                case VFAudioChannelFreqE.F750:
                    return "750 Hz";

                case VFAudioChannelFreqE.F1000:
                    return "1 kHz";

                case VFAudioChannelFreqE.F1500:
                    return "1.5 kHz";

                case VFAudioChannelFreqE.F2000:
                    return "2 kHz";

                case VFAudioChannelFreqE.F2500:
                    return "2.5 kHz";

                case VFAudioChannelFreqE.F3000:
                    return "3 kHz";

                case VFAudioChannelFreqE.F4000:
                    return "4 kHz";

                case VFAudioChannelFreqE.NA:
                    return "N/A";

                default:
                    return "XX kHz";
            }
        }

        /// <summary>
        /// Converts VFMinimumEarcDataRateE type Enum into a String
        /// </summary>
        /// <param name="freq"> frequency for eARC source </param>
        /// <returns> string of frequency </returns>
        public static string ConvertVFMinimumEarcDataRateEToString(VFMinimumEarcDataRateE freq)
        {
            // Unlike the other enum-to-text converters here, an undefined value throws instead of
            // returning text.
            var str = "Unexpected Frequency";
            switch (freq)
            {
                case VFMinimumEarcDataRateE.F4_096:
                    str = "4.096 Mbps";
                    break;
                case VFMinimumEarcDataRateE.F5_6448:
                    str = "5.6448 Mbps";
                    break;
                case VFMinimumEarcDataRateE.F6_144:
                    str = "6.144 Mbps";
                    break;
                case VFMinimumEarcDataRateE.NA:
                    str = "N/A";
                    break;

                default:
                    throw new Exception("Frequency not valid!");
            }
            return str;
        }
        /// <summary>
        /// Maps a data-rate text to the sampling frequency it serves. Each rate is 128 times its
        /// sample rate, e.g. 6.144 Mbps / 48 kHz = 128. Unrecognised text gives NA.
        /// </summary>
        public static VFSampleFreqeuncyE ConvertVFMinimumEarcSamplingRateStringToE(string freq)
        {
            if (freq.Contains("4.096 Mbps"))
            {
                return VFSampleFreqeuncyE.F32kHz;
            }
            if (freq.Contains("5.6448 Mbps"))
            {
                return VFSampleFreqeuncyE.F44_1kHz;
            }

            if (freq.Contains("6.144 Mbps"))
            {
                return VFSampleFreqeuncyE.F48kHz;
            }
            return VFSampleFreqeuncyE.NA;
        }

        /// <summary>
        /// Converts an EArc minimum data rate string to VFMinimumEarcDataRateE
        /// </summary>
        /// <param name="freq"> data rate string</param>
        /// <returns> data rate as a VFMinimumEarcDataRateE </returns>
        public static VFMinimumEarcDataRateE ConvertVFMinimumEarcDataRateStringToE(string freq)
        {
            // Needs the full text including " Mbps", as produced by
            // ConvertVFMinimumEarcDataRateEToString.
            if (freq.Contains("4.096 Mbps"))
            {
                return VFMinimumEarcDataRateE.F4_096;
            }

            if (freq.Contains("5.6448 Mbps"))
            {
                return VFMinimumEarcDataRateE.F5_6448;
            }

            if (freq.Contains("6.144 Mbps"))
            {
                return VFMinimumEarcDataRateE.F6_144;
            }

            return VFMinimumEarcDataRateE.NA;
        }

        // EArcFormat
        public static VFFormatE ConvertVFFormatStringToE(string channel)
        {
            // "2" is tested before "8", so text containing both digits gives Channels_2.
            if (channel.Contains("2"))
            {
                return VFFormatE.Channels_2;
            }

            if (channel.Contains("8"))
            {
                return VFFormatE.Channels_8;
            }

            return VFFormatE.NA;
        }

        /// <summary>
        /// Its output texts are the exact keys ConvertVFEarcFormatStrToDouble switches on.
        /// </summary>
        public static string ConvertVFEarcFormatEToString(VFFormatE freq)
        {
            switch (freq)
            {
                case VFFormatE.Channels_2:
                    return "2 Channels";

                case VFFormatE.Channels_8:
                    return "8 Channels";

                case VFFormatE.NA:
                    return "N/A";

                default:
                    return "XX kHz";
            }
        }

        //EArcDutyCycle
        public static string ConvertVFDiffEarcDutyCycleEToString(VFDiffEarcDutyCycleE dutycycle)
        {
            // Output uses the same "n %" form as ConvertDutyCycleIntToString, so the texts parse
            // back through ConvertStringToVFDutyCycleE and ConvertDutyCycleStringToInt. "N/A"
            // parses only through the former.
            switch (dutycycle)
            {
                case VFDiffEarcDutyCycleE.DC10:
                    return "10 %";

                case VFDiffEarcDutyCycleE.DC15:
                    return "15 %";

                case VFDiffEarcDutyCycleE.DC20:
                    return "20 %";

                case VFDiffEarcDutyCycleE.DC25:
                    return "25 %";

                case VFDiffEarcDutyCycleE.DC30:
                    return "30 %";

                case VFDiffEarcDutyCycleE.DC35:
                    return "35 %";

                case VFDiffEarcDutyCycleE.DC40:
                    return "40 %";

                case VFDiffEarcDutyCycleE.DC45:
                    return "45 %";

                case VFDiffEarcDutyCycleE.DC50:
                    return "50 %";

                case VFDiffEarcDutyCycleE.DC55:
                    return "55 %";

                case VFDiffEarcDutyCycleE.DC60:
                    return "60 %";

                case VFDiffEarcDutyCycleE.DC65:
                    return "65 %";

                case VFDiffEarcDutyCycleE.DC70:
                    return "70 %";

                case VFDiffEarcDutyCycleE.DC75:
                    return "75 %";

                case VFDiffEarcDutyCycleE.DC80:
                    return "80 %";

                case VFDiffEarcDutyCycleE.DC85:
                    return "85 %";

                case VFDiffEarcDutyCycleE.DC90:
                    return "90 %";

                case VFDiffEarcDutyCycleE.NA:
                    return "N/A";

                default:
                    return "XX %";
            }
        }

        /// <summary>
        /// Converts Dutycycle type <see cref="System.String"/> to int value
        /// </summary>
        /// <param name="dutyCycle"> string with duty cycle </param>
        /// <returns>int of given dutyCycle string</returns>
        public static int ConvertDutyCycleStringToInt(string dutyCycle)
        {
            // The "%" is removed and whitespace trimmed, so "25 %" gives 25. "N/A" or any other
            // non-numeric text throws a FormatException.
            return Convert.ToInt32(dutyCycle.Replace("%","").Trim());
        }

        /// <summary>
        /// Converts Dutycycle type int to string
        /// </summary>
        /// <param name="dutyCycle"> value of int </param>
        /// <returns>string of dutyCycle given as int </returns>
        public static string ConvertDutyCycleIntToString(int dutyCycle)
        {
            // For example, 25 gives "25 %"; the space before the sign matches the enum texts.
            return dutyCycle + " %";
        }

        /// <summary>
        /// Converts VFAudioChannelFreqE type frequency <see cref="System.String"/> to double value
        /// </summary>
        /// <param name="freq"> string with frequency </param>
        /// <returns> double SineWave frequency </returns>
        public static double ConvertVFAudioChannelFrequencyStrToDouble(string freq)
        {
            // Exact, case-sensitive match against the texts of
            // ConvertVFAudioChannelFrequencyEToString. "N/A" and any unknown text both give 0.
            switch (freq)
            {
                case "500 Hz":
                    return 500;

                case "750 Hz":
                    return 750;

                case "1 kHz":
                    return 1000;

                case "1.5 kHz":
                    return 1500;

                case "2 kHz":
                    return 2000;

                case "2.5 kHz":
                    return 2500;

                case "3 kHz":
                    return 3000;

                case "4 kHz":
                    return 4000;

                case "N/A":
                    return 0;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Converts VFAudioChannelFreqE type frequency <see cref="System.String"/> to VFAudioChannelFreqE type Enum
        /// </summary>
        /// <param name="freq"> string with frequency </param>
        /// <returns></returns>
        public static VFAudioChannelFreqE ConvertVFAudioChannelFrequencyStrToEnum(string freq)
        {
            // Same keys as ConvertVFAudioChannelFrequencyStrToDouble, but unknown text falls back
            // to F500 rather than NA.
            switch (freq)
            {
                case "500 Hz":
                    return VFAudioChannelFreqE.F500;

                case "750 Hz":
                    return VFAudioChannelFreqE.F750;

                case "1 kHz":
                    return VFAudioChannelFreqE.F1000;

                case "1.5 kHz":
                    return VFAudioChannelFreqE.F1500;

                case "2 kHz":
                    return VFAudioChannelFreqE.F2000;

                case "2.5 kHz":
                    return VFAudioChannelFreqE.F2500;

                case "3 kHz":
                    return VFAudioChannelFreqE.F3000;

                case "4 kHz":
                    return VFAudioChannelFreqE.F4000;

                case "N/A":
                    return VFAudioChannelFreqE.NA;

                default:
                    return VFAudioChannelFreqE.F500;
            }
        }

        /// <summary>
        /// Converts a minimum eARC data rate string into a double value
        /// </summary>
        /// <param name="freq"> data rate </param>
        /// <returns> double </returns>
        public static double ConvertVFMinEarcDataRateStrToDouble(string freq)
        {
            // Results are in bits per second, e.g. "4.096 Mbps" gives 4096000. Unknown text gives
            // 0, the same as "N/A".
            switch (freq)
            {
                case "4.096 Mbps":
                    return 4096000;

                case "5.6448 Mbps":
                    return 5644800;

                case "6.144 Mbps":
                    return 6144000;

                case "N/A":
                    return 0;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Exact match against the texts of ConvertVFEarcFormatEToString; unknown text gives 0.
        /// </summary>
        public static double ConvertVFEarcFormatStrToDouble(string format)
        {
            switch (format)
            {
                case "2 Channels":
                    return 2;

                case "8 Channels":
                    return 8;

                case "N/A":
                    return 0;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Converts a VFAudioChannelFreqE enum to an interger value
        /// </summary>
        /// <param name="freq"> enum value to be converted </param>
        /// <returns> integer value of enum </returns>
        public static int ConvertVFAudioChannelFrequencyEToInt(VFAudioChannelFreqE freq)
        {
            // NA and undefined values both give 0.
            switch (freq)
            {
                case VFAudioChannelFreqE.F500:
                    return 500;

                case VFAudioChannelFreqE.F750:
                    return 750;

                case VFAudioChannelFreqE.F1000:
                    return 1000;

                case VFAudioChannelFreqE.F1500:
                    return 1500;

                case VFAudioChannelFreqE.F2000:
                    return 2000;

                case VFAudioChannelFreqE.F2500:
                    return 2500;

                case VFAudioChannelFreqE.F3000:
                    return 3000;

                case VFAudioChannelFreqE.F4000:
                    return 4000;

                case VFAudioChannelFreqE.NA:
                    return 0;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Converts VFSampleFreqeuncyE type Enum into a String
        /// </summary>
        /// <param name="freq"> sampling frequency </param>
        /// <returns> sampling frequency </returns>
        public static string ConvertVFSampleFrequencyEToString(VFSampleFreqeuncyE freq)
        {
            // These texts are the exact keys of ConvertVFSampleFrequencyEToDouble and are matched
            // by substring in ConvertVFMaximumEarcSamplingRateStringToE.
            switch (freq) {
                case VFSampleFreqeuncyE.F32kHz:
                    return "32 kHz";

                case VFSampleFreqeuncyE.F44_1kHz:
                    return "44.1 kHz";

                case VFSampleFreqeuncyE.F48kHz:
                    return "48 kHz";

                case VFSampleFreqeuncyE.F88_2kHz:
                    return "88.2 kHz";

                case VFSampleFreqeuncyE.F96kHz:
                    return "96 kHz";

                case VFSampleFreqeuncyE.F176_4kHz:
                    return "176.4 kHz";

                case VFSampleFreqeuncyE.F192kHz:
                    return "192 kHz";

                case VFSampleFreqeuncyE.NA:
                    return "N/A";

                default:
                    return "XX kHz";
            }
        }

        /// <summary>
        /// Converts a EarcSamplingRateE string to the responding enum value
        /// </summary>
        /// <param name="freq"> EarcSamplingRateE as string</param>
        /// <returns> EarcSamplingRateE as enum value </returns>
        public static VFSampleFreqeuncyE ConvertVFMaximumEarcSamplingRateStringToE(string freq)
        {
            // Needs the " kHz" suffix, so a bare number such as "48" gives NA.
            if (freq.Contains("32 kHz"))
            {
                return VFSampleFreqeuncyE.F32kHz;
            }
            if (freq.Contains("44.1 kHz"))
            {
                return VFSampleFreqeuncyE.F44_1kHz;
            }

            if (freq.Contains("48 kHz"))
            {
                return VFSampleFreqeuncyE.F48kHz;
            }

            if (freq.Contains("88.2 kHz"))
            {
                return VFSampleFreqeuncyE.F88_2kHz;
            }

            if (freq.Contains("96 kHz"))
            {
                return VFSampleFreqeuncyE.F96kHz;
            }

            if (freq.Contains("176.4 kHz"))
            {
                return VFSampleFreqeuncyE.F176_4kHz;
            }

            if (freq.Contains("192 kHz"))
            {
                return VFSampleFreqeuncyE.F192kHz;
            }

            return VFSampleFreqeuncyE.NA;
        }

        /// <summary>
        /// Converts a sampling frequency string into a double value
        /// </summary>
        /// <param name="freq"> sampling frequency </param>
        /// <returns> sampling frequency </returns>
        public static double ConvertVFSampleFrequencyEToDouble(string freq)
        {
            // Exact match on the texts of ConvertVFSampleFrequencyEToString; unknown text gives 0,
            // the same as "N/A".
            switch (freq)
            {
                case "32 kHz":
                    return 32000;

                case "44.1 kHz":
                    return 44100;

                case "48 kHz":
                    return 48000;

                case "88.2 kHz":
                    return 88200;

                case "96 kHz":
                    return 96000;

                case "176.4 kHz":
                    return 176400;

                case "192 kHz":
                    return 192000;

                case "N/A":
                    return 0;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Converts VFSampleFreqeuncyE type to string used in audiofile name
        /// </summary>
        /// <param name="freq"> sampling frequency </param>
        /// <returns> sampling frequency </returns>
        public static string ConvertVFSampleFrequencyEToStringFile(VFSampleFreqeuncyE freq)
        {
            switch (freq)
            {
                case VFSampleFreqeuncyE.F32kHz:
                    return "32k";

                case VFSampleFreqeuncyE.F44_1kHz:
                    return "";
        
                case VFSampleFreqeuncyE.F48kHz:
                    return "48k";
       
                case VFSampleFreqeuncyE.F88_2kHz:
                    return "";
        
                case VFSampleFreqeuncyE.F96kHz:
                    return "96k";
        
                case VFSampleFreqeuncyE.F176_4kHz:
                    return "";
        
                case VFSampleFreqeuncyE.F192kHz:
                    return "192k";
        
                case VFSampleFreqeuncyE.NA:
                    return "N/A";

                default:
                    return "XX kHz";
            }
        }

        /// <summary>
        /// Converts VFAudioChannelsE type Enum into a String
        /// </summary>
        /// <param name="channels"> amount of usable channels </param>
        /// <returns>string of amount of usable channels</returns>
        public static string ConvertVFAudioChannelsToString(VFAudioChannelsE channels)
        {
            // Returns only the digit without " Channels", so this text is not a key of
            // ConvertVFEarcFormatStrToDouble.
            switch (channels)
            {
                case VFAudioChannelsE.Channels_2:
                    return "2";

                case VFAudioChannelsE.Channels_3:
                    return "3";

                case VFAudioChannelsE.Channels_4:
                    return "4";

                case VFAudioChannelsE.Channels_5:
                    return "5";

                case VFAudioChannelsE.Channels_6:
                    return "6";

                case VFAudioChannelsE.Channels_7:
                    return "7";

                case VFAudioChannelsE.Channels_8:
                    return "8";

                case VFAudioChannelsE.NA:
                    return "N/A";

                default:
                    return "XX";
            }
        }

        /// <summary>
        /// Converts <see cref="System.String"/> type into a VFSampleFreqeuncyE type Enum
        /// </summary>
        /// <param name="freq"> frequency as string </param>
        /// <returns> sample frequency as an VFSampleFreqeuncyE type Enum </returns>
        public static VFSampleFreqeuncyE ConvertStringToVFSampleFrequencyE(string freq)
        {
            // The first substring hit wins. 192 kHz has no test of its own, so it and every text
            // matching none of the checks, including "N/A", give F192kHz.
            if (freq.Contains("32"))
            {
                return VFSampleFreqeuncyE.F32kHz;
            }

            if (freq.Contains("44"))
            {
                return VFSampleFreqeuncyE.F44_1kHz;
            }

            if (freq.Contains("48"))
            {
                return VFSampleFreqeuncyE.F48kHz;
            }

            if (freq.Contains("88"))
            {
                return VFSampleFreqeuncyE.F88_2kHz;
            }

            if (freq.Contains("96"))
            {
                return VFSampleFreqeuncyE.F96kHz;
            }

            if (freq.Contains("176"))
            {
                return VFSampleFreqeuncyE.F176_4kHz;
            }

            return VFSampleFreqeuncyE.F192kHz;
        }

        /// <summary>
        /// Returns the preamble as a binary tring for a given preamble type. In EBU3250 is differentiated
        /// between the parity of the preambles.
        /// </summary>
        /// <param name="preAmble">The preamble</param>
        /// <param name="parity">The parity feature of each preamble.</param>
        /// <returns>a string like "11101000"</returns>
        public static String GetPreAmble(VFPreAmbleE preAmble, int parity)
        {
            // Parity 0 selects one set, and any other value, not just 1, selects the other. Each
            // pattern in the second set is the bitwise inverse of its counterpart in the first,
            // e.g. B "11101000" and "00010111".
            if (parity == 0)
            {
                switch (preAmble)
                {
                    case VFPreAmbleE.B:
                        return "11101000";

                    case VFPreAmbleE.M:
                        return "11100010";

                    case VFPreAmbleE.W:
                        return "11100100";
                }
            }
            else
            {
                switch (preAmble)
                {
                    case VFPreAmbleE.B:
                        return "00010111";

                    case VFPreAmbleE.M:
                        return "00011101";

                    case VFPreAmbleE.W:
                        return "00011011";
                }
            }

            return "PREAMBLE";
        }

        /// <summary>
        /// Generate normalized PCM values for one period of a sinewave to be played at the given sampling frequency.
        /// If preDevVals is set to true a fixed table of predefined values is returned instead.
        /// </summary>
        /// <param name="sFrequency">Sampling frequency</param>
        /// <param name="sSize"> Size of the audio sample</param>
        /// <param name="sinFreuqency"> Frequency of sine wave</param>
        /// <param name="preDevVals">If set to true the predefined values are used</param>
        /// <returns>Segment of a sinewave represented with normalized PCM values</returns>
        public static int[] GeneratePCMValues(VFSampleFreqeuncyE sFrequency, VFSampleSizeE sSize, int sinFreuqency, bool preDevVals)
        {
            // sinFreuqency must not be 0. The integer division that computes increment runs before
            // the preDevVals check, so it throws DivideByZeroException even when the fixed table
            // is requested. The fixed table ignores all three other parameters.
            var pcmVals = new int[] { };
            var sampValsPerSec = 0;
            var maxSampValSize = 0;

            // NA leaves sampValsPerSec at 0, which gives an empty array below rather than an
            // exception.
            switch (sFrequency)
            {
                case VFSampleFreqeuncyE.F32kHz:
                    sampValsPerSec = 32000;
                    break;

                case VFSampleFreqeuncyE.F44_1kHz:
                    sampValsPerSec = 44100;
                    break;

                case VFSampleFreqeuncyE.F48kHz:
                    sampValsPerSec = 48000;
                    break;

                case VFSampleFreqeuncyE.F88_2kHz:
                    sampValsPerSec = 88200;
                    break;

                case VFSampleFreqeuncyE.F96kHz:
                    sampValsPerSec = 96000;
                    break;

                case VFSampleFreqeuncyE.F176_4kHz:
                    sampValsPerSec = 176400;
                    break;

                case VFSampleFreqeuncyE.F192kHz:
                    sampValsPerSec = 192000;
                    break;
            }

            // Amplitudes are the largest positive signed sample, 2^(bits-1) - 1: 32767 for 16 bits
            // and 8388607 for 24 bits. NotIndicated uses the 20-bit amplitude; NA leaves 0, so
            // every sample is 0.
            switch (sSize)
            {
                case VFSampleSizeE.S16Bit:
                    maxSampValSize = 32767;
                    break;

                case VFSampleSizeE.S20Bit:
                    maxSampValSize = 524287; // (2^20 / 2) -1
                    break;

                case VFSampleSizeE.NotIndicated:
                    maxSampValSize = 524287;  // (2^20 / 2) -1
                    break;

                case VFSampleSizeE.S24Bit:
                    maxSampValSize = 8388607;
                    break;
            }

            // Formula to calculate the period of the sinewave
            var increment = 2 * Math.PI / (sampValsPerSec / sinFreuqency);

            // if predefined values should be used
            if(preDevVals)
            {
                // Values that are used by the specific Audio Analyzer
                return new int[]
                {
                0,
                538,
                1068,
                1579,
                2063,
                2511,
                2917,
                3273,
                3572,
                3811,
                3985,
                4090,
                4125,
                4090,
                3985,
                3811,
                3572,
                3273,
                2917,
                2511,
                2063,
                1579,
                1068,
                538,
                0,
                -538,
                -1068,
                -1579,
                -2063,
                -2511,
                -2917,
                -3273,
                -3572,
                -3811,
                -3985,
                -4090,
                -4125,
                -4090,
                -3985,
                -3811,
                -3572,
                -3273,
                -2917,
                -2511,
                -2063,
                -1579,
                -1068,
                -538
                };
            }

            // Samples per period use integer division. For example, 48000 / 1000 = 48 samples with
            // an increment of 2π/48. 44100 / 1000 truncates to 44, so the table spans one period
            // of about 1002.3 Hz. A sine frequency above the sampling rate gives length 0.
            pcmVals = new int[sampValsPerSec / sinFreuqency];
            var currentRad = 0.0;

            for (var x = 0; x < sampValsPerSec / sinFreuqency; x++)
            {
                // Convert.ToInt32 rounds to the nearest integer, with ties to even, rather than
                // truncating.
                pcmVals[x] = Convert.ToInt32(maxSampValSize * Math.Sin(currentRad));
                currentRad += increment;
                // Wrapping keeps the angle within one period so the running sum stays small; the
                // sine values are unchanged by the wrap.
                currentRad %= 2 * Math.PI;
            }

            return pcmVals;
        }

        /// <summary>
        /// Decodes the size, qualitativ frequency and clock accuracy from
        /// channel status bytes of an audio block.
        /// </summary>
        /// <param name="channelStatusbits">A string of bits like "00010100000000000000000000000000000110111001000000000000000001000000100000000000000000000000..."</param>
        /// <param name="size">sample size as an VFSampleSizeE type Enum</param>
        /// <param name="frequency">sample frequency as an VFSampleFreqeuncyE type Enum</param>
        /// <param name="clockAccuracy">clock accuracy as an VFClockAccuracyE type Enum</param>
        /// <param name="bit0Is0">True if bit 0 of every block is set to 0</param>
        /// <param name="bit1Is0">True if bit 1 of every block is set to 0</param>
        public static void DecodeChannelStatusBits(String channelStatusbits, 
            out VFSampleSizeE size, 
            out VFSampleFreqeuncyE frequency, 
            out VFClockAccuracyE clockAccuracy,
            out bool bit0Is0,
            out bool bit1Is0)
        {
            // Fewer than 192 characters cannot hold one block, so input is rejected before any
            // Substring could run past the end.
            if (channelStatusbits.Length < 192)
            {
                throw new VFAutomationException("Not enough channel status bits to decode!");
            }

            var bytes = new List<string>();

            // Full 192-character blocks are cut from the front. The condition is tested only after
            // the first cut, so at least one block is always collected.
            do 
            {
                bytes.Add(channelStatusbits.Substring(0,192));
                channelStatusbits = channelStatusbits.Substring(192);
            }
            while(channelStatusbits.Length > 192);


            var allBits = bytes.ToArray();
            // Frequency, clock accuracy and sample size are read only from the last collected
            // block. The two flags below are checked across every collected block.
            channelStatusbits = allBits[allBits.Length - 1];

            // Both flags start true and turn false as soon as any block has something other than
            // '0' at index 0 or 1.
            bit0Is0 = true;
            bit1Is0 = true;

            for (var x = 0; x < allBits.Length; x++)
            {
                if (allBits[x][0] != '0')
                {
                    bit0Is0 = false;
                }

                if (allBits[x][1] != '0')
                {
                    bit1Is0 = false;
                }
            }

            // Fixed positions inside the block: 24-27 frequency, 28-29 clock accuracy, 32-35
            // sample size. These match the layout written by CreateChannelStatusFrequencyString.
            var bits24_27 = channelStatusbits.Substring(24, 4);
            var bits28_29 = channelStatusbits.Substring(28, 2);
            var bits32_35 = channelStatusbits.Substring(32, 4);

            // Only the two-channel frequency codes are recognised. Unmatched patterns give NA
            // instead of throwing.
            switch (bits24_27)
            {
                case "1100":
                    frequency = VFSampleFreqeuncyE.F32kHz;
                    break;

                case "0000":
                    frequency = VFSampleFreqeuncyE.F44_1kHz;
                    break;

                case "0100":
                    frequency = VFSampleFreqeuncyE.F48kHz;
                    break;

                case "0001":
                    frequency = VFSampleFreqeuncyE.F88_2kHz;
                    break;

                case "0101":
                    frequency = VFSampleFreqeuncyE.F96kHz;
                    break;

                case "0011":
                    frequency = VFSampleFreqeuncyE.F176_4kHz;
                    break;

                case "0111":
                    frequency = VFSampleFreqeuncyE.F192kHz;
                    break;

                default:
                    frequency = VFSampleFreqeuncyE.NA;
                    break;
            }

            switch (bits28_29)
            {
                case "10":
                    clockAccuracy = VFClockAccuracyE.Level1_50ppm;
                    break;

                case "00":
                    clockAccuracy = VFClockAccuracyE.Level2_1000ppm;
                    break;

                case "01":
                    clockAccuracy = VFClockAccuracyE.Level3_Variable;
                    break;

                default:
                    clockAccuracy = VFClockAccuracyE.NA;
                    break;
            }

            // "0000" decodes to NotIndicated, which is distinct from NA; NA covers every pattern
            // not listed.
            switch (bits32_35)
            {
                case "0100":
                    size = VFSampleSizeE.S16Bit;
                    break;

                case "0101":
                    size = VFSampleSizeE.S20Bit;
                    break;

                case "1101":
                    size = VFSampleSizeE.S24Bit;
                    break;

                case "0000":
                    size = VFSampleSizeE.NotIndicated;
                    break;

                default:
                    size = VFSampleSizeE.NA;
                    break;
            }
        }


        /// <summary>
        /// Generates the 192 bits of channel status info about the sampling frequency in binary form
        /// </summary>
        /// <param name="channels">The number of channels</param>
        /// <param name="sFrequency">Sampling frequency</param>
        /// <param name="sSize">Sampling size (resolution) in bits</param>
        /// <returns>A string of bits representing 192 bits of channel status info about sampling frequency</returns>
        public static String CreateChannelStatusFrequencyString(int channels, VFSampleSizeE sSize, VFSampleFreqeuncyE sFrequency, VFClockAccuracyE cAccuracy)
        {
            // Every path that does not throw appends exactly 192 characters, one per channel
            // status bit. DecodeChannelStatusBits reads its input in 192-character blocks, so a
            // change to one field's width must be balanced elsewhere to keep the total at 192.
            var builder = new StringBuilder(192);

            // from 0-4
            if (channels > 2)
            {
                // Bits 0-7. With more than two channels only index 5 is '1'. Indices 0 and 1
                // always stay '0', and these are the positions DecodeChannelStatusBits reports
                // through bit0Is0 and bit1Is0.
                builder.Append("00000100");
            }
            else
            {
                builder.Append("00000000");
            }

            // from 8-15
            builder.Append("00000000");

            // from 16-23
            builder.Append("00000000");

            // from 24-31
            if (channels == 8)
            {
                // The three appends must run in this order so that frequency lands in bits 24-27,
                // clock accuracy in 28-29 and the extra two bits in 30-31. Only exactly eight
                // channels use the multichannel frequency codes; every other count uses the
                // two-channel codes.
                AppendFrequencyStatusBitsMultiChannel(sFrequency, builder);
                AppendClockAccuracyStatusBits(cAccuracy, builder);
                AppendFrequencyStatusAdditionalBitsMultiChannel(sFrequency, builder);
            }
            else
            {
                AppendFrequencyStatusBitsLpcm(sFrequency, builder);
                AppendClockAccuracyStatusBits(cAccuracy, builder);
                AppendFrequencyStatusAdditionalBitsLpcm(builder);
            }

            // from 32-39
            switch (sSize)
            {
                // Bits 32-35. These four codes are the ones DecodeChannelStatusBits maps back to
                // VFSampleSizeE, so both tables must change together. NA or any other value throws
                // here.
                case VFSampleSizeE.S16Bit:
                    builder.Append("0100");
                    break;

                case VFSampleSizeE.S20Bit:
                    builder.Append("0101");
                    break;

                case VFSampleSizeE.S24Bit:
                    builder.Append("1101");
                    break;

                case VFSampleSizeE.NotIndicated:
                    builder.Append("0000");
                    break;

                default:
                    throw new Exception("Sample Size not valid!");
            }
            // Bits 36-39.
            builder.Append("0000");

            // from 40-47
            builder.Append("0000");

            // from 48-55
            switch (channels)
            {
                // Only four bits were written since bit 40, so this channel-count nibble occupies
                // bits 44-47. Counts other than 2, 16 and 32 get the same code as 8.
                case 2:
                    builder.Append("0000");
                    break;

                case 8:
                    builder.Append("1110");
                    break;

                case 16:
                    builder.Append("1101");
                    break;

                case 32:
                    builder.Append("1100");
                    break;

                default:
                    builder.Append("1110");
                    break;
            }

            // from 48-143
            builder.Append('0', 96);

            // from 144-151
            switch (channels)
            {
                // The 96 zeros before this switch span bits 48-143, so this byte is bits 144-151.
                // Only counts 2 to 8 have a pattern here; 16, 32 and anything else write zeros.
                case 2:
                    builder.Append("00000000");
                    break;

                case 3:
                    builder.Append("10000000");
                    break;

                case 4:
                    builder.Append("11000000");
                    break;

                case 5:
                    builder.Append("11100000");
                    break;

                case 6:
                    builder.Append("11010000");
                    break;

                case 7:
                    builder.Append("11110000");
                    break;

                case 8:
                    builder.Append("11001000");
                    break;

                default:
                    builder.Append("00000000");
                    break;
            }

            // from 152-191
            builder.Append('0', 40);

            // The trailing 40 zeros cover bits 152-191, which brings the string to 192 characters.
            return builder.ToString();
        }

        private static void AppendFrequencyStatusAdditionalBitsLpcm(StringBuilder channelStatus)
        {
            // Bits 30-31 are always "00" for the two-channel layout, whatever the frequency.
            channelStatus.Append("00");
        }

        private static void AppendFrequencyStatusBitsLpcm(VFSampleFreqeuncyE sFrequency, StringBuilder channelStatus)
        {
            // Codes for bits 24-27. DecodeChannelStatusBits uses the same table, so both must
            // change together. NA throws.
            switch (sFrequency)
            {
                case VFSampleFreqeuncyE.F32kHz:
                    channelStatus.Append("1100");
                    break;

                case VFSampleFreqeuncyE.F44_1kHz:
                    channelStatus.Append("0000");
                    break;

                case VFSampleFreqeuncyE.F48kHz:
                    channelStatus.Append("0100");
                    break;

                case VFSampleFreqeuncyE.F88_2kHz:
                    channelStatus.Append("0001");
                    break;

                case VFSampleFreqeuncyE.F96kHz:
                    channelStatus.Append("0101");
                    break;

                case VFSampleFreqeuncyE.F176_4kHz:
                    channelStatus.Append("0011");
                    break;

                case VFSampleFreqeuncyE.F192kHz:
                    channelStatus.Append("0111");
                    break;

                default:
                    throw new Exception("SampleFrequency value not valid!");
            }
        }

        private static void AppendFrequencyStatusAdditionalBitsMultiChannel(VFSampleFreqeuncyE sFrequency, StringBuilder channelStatus)
        {
            // Bits 30-31 for the eight-channel layout; only 32 kHz and 176.4 kHz set "01".
            switch (sFrequency)
            {
                case VFSampleFreqeuncyE.F32kHz:
                    channelStatus.Append("01");
                    break;

                case VFSampleFreqeuncyE.F44_1kHz:
                    channelStatus.Append("00");
                    break;

                case VFSampleFreqeuncyE.F48kHz:
                    channelStatus.Append("00");
                    break;

                case VFSampleFreqeuncyE.F88_2kHz:
                    channelStatus.Append("00");
                    break;

                case VFSampleFreqeuncyE.F96kHz:
                    channelStatus.Append("00");
                    break;

                case VFSampleFreqeuncyE.F176_4kHz:
                    channelStatus.Append("01");
                    break;

                case VFSampleFreqeuncyE.F192kHz:
                    channelStatus.Append("00");
                    break;

                default:
                    throw new Exception("SampleFrequency value not valid!");
            }
        }

        private static void AppendClockAccuracyStatusBits(VFClockAccuracyE cAccuracy, StringBuilder channelStatus)
        {
            // Bits 28-29, shared by both layouts and mirrored in DecodeChannelStatusBits. NA
            // throws instead of writing a default.
            switch (cAccuracy)
            {
                case VFClockAccuracyE.Level1_50ppm:
                    channelStatus.Append("10");
                    break;

                case VFClockAccuracyE.Level2_1000ppm:
                    channelStatus.Append("00");
                    break;

                case VFClockAccuracyE.Level3_Variable:
                    channelStatus.Append("01");
                    break;

                default:
                    throw new Exception("ClockAccuracy value not valid!");
            }
        }

        private static void AppendFrequencyStatusBitsMultiChannel(VFSampleFreqeuncyE sFrequency, StringBuilder channelStatus)
        {
            // Bits 24-27 for the eight-channel layout. These codes differ from the two-channel
            // table, and DecodeChannelStatusBits only knows the two-channel one: "0111", written
            // here for 48 kHz, reads back there as 192 kHz. 88.2 kHz and 176.4 kHz both write
            // "1011" and differ only in bits 30-31.
            switch (sFrequency)
            {
                case VFSampleFreqeuncyE.F32kHz:
                    channelStatus.Append("1101");
                    break;

                case VFSampleFreqeuncyE.F44_1kHz:
                    channelStatus.Append("0011");
                    break;

                case VFSampleFreqeuncyE.F48kHz:
                    channelStatus.Append("0111");
                    break;

                case VFSampleFreqeuncyE.F88_2kHz:
                    channelStatus.Append("1011");
                    break;

                case VFSampleFreqeuncyE.F96kHz:
                    channelStatus.Append("1010");
                    break;

                case VFSampleFreqeuncyE.F176_4kHz:
                    channelStatus.Append("1011");
                    break;

                case VFSampleFreqeuncyE.F192kHz:
                    channelStatus.Append("1001");
                    break;

                default:
                    throw new Exception("SampleFrequency value not valid!");
            }
        }

        /// <summary>
        /// Calculates and returns the even parity for the given subframe.
        /// If 1 is retruned the parity it is not even and needs error handling.
        /// </summary>
        /// <param name="subFrame"> WAV-file subframe </param>
        /// <returns> even parity </returns>
        public static int GenerateEvenParity(string subFrame)
        {
            // Counts every character that is not '0' and returns 1 when that count is odd, so
            // appending the result makes the total even. For example, "1011" has three ones and
            // yields 1.
            return subFrame.Replace("0", "").Length % 2;
        }

        /// <summary>
        /// Verifies the even parity of given subframe
        /// </summary>
        /// <param name="subFrame">String with the current usable bits </param>
        /// <returns> even parity </returns>
        public static bool VerifyEvenParity(string subFrame)
        {
            // True when the count of non-'0' characters is even, so a subframe that includes its
            // GenerateEvenParity bit verifies true. An empty string also gives true.
            return subFrame.Replace("0", "").Length % 2 == 0;
        }

        /// <summary>
        /// Gets the 2s complement of the specified number.
        /// </summary>
        /// <param name="number">Number to generate the 2s complement for.</param>
        /// <param name="sSize">The sample size to use.</param>
        /// <returns>A string with the two's complement.</returns>
        public static String TwosComplement(int number, VFSampleSizeE sSize)
        {
            var isNegative = false;
            var findInit = true;

            int size;

            // NotIndicated is treated as 20 bits, matching the 20-bit amplitude GeneratePCMValues
            // uses for it; NA throws.
            switch (sSize)
            {
                case VFSampleSizeE.S16Bit:
                    size = 16;
                    break;

                case VFSampleSizeE.S20Bit:
                    size = 20;
                    break;

                case VFSampleSizeE.S24Bit:
                    size = 24;
                    break;

                case VFSampleSizeE.NotIndicated:
                    size = 20;
                    break;

                default:
                    throw new Exception("Wrong SampleSize!");
            }

            // Math.Abs throws an OverflowException for int.MinValue.
            if (number < 0)
            {
                number = Math.Abs(number);
                isNegative = true;
            }

            // IntToBin yields the least significant bit first, so PadRight adds the zero high bits
            // at the end. The result is LSB first and size characters long; for example, 5 at 16
            // bits gives "1010000000000000". PadRight never truncates, so a magnitude wider than
            // size yields a longer string.
            var binVal = IntToBin(number).PadRight(size, '0').ToCharArray();

            if (isNegative)
            {
                // Negation is done by inverting every bit and then adding one.
                for (var x = 0; x < binVal.Length; x++)
                {
                    if (binVal[x] == '0')
                    {
                        binVal[x] = '1';
                    }
                    else
                    {
                        binVal[x] = '0';
                    }
                }

                // Adding one walks from index 0, the least significant bit. Each '1' becomes '0'
                // and carries, and the first '0' becomes '1' and stops. Example: -1 at 16 bits:
                // "1000…0" inverts to "0111…1", and the add turns index 0 into '1', giving sixteen
                // '1's.
                for (var x = 0; x < binVal.Length; x++)
                {
                    if (findInit)
                    {
                        if (binVal[x] == '0')
                        {
                            binVal[x] = '1';
                            findInit = false;
                            break;
                        }
                        else
                        {
                            binVal[x] = '0';
                        }
                    }
                }

                if (findInit)
                {
                    throw new Exception("2s complement overflow exception");
                }
            }

            return new String(binVal);
        }

        /// <summary>
        /// Gets the 2's complement as an integer.
        /// </summary>
        /// <param name="number">The number if string form, e.g. "010011001"</param>
        /// <returns>An integer</returns>
        public static int UnTwosComplement(string number)
        {
            // Convert.ToInt32 with base 2 reads the first character as the most significant. This
            // method therefore expects MSB-first text, the reverse of the order TwosComplement and
            // IntToBin produce. A leading '1' is the sign bit, weighted minus 2^(length-1). An
            // empty string throws an IndexOutOfRangeException.
            if (number[0] == '1')
            {
                // Example: for "1101", toSub is "1000" = 8 and the remaining "101" = 5, so the
                // result is 5 - 8 = -3. Characters other than 0 and 1 make Convert.ToInt32 throw.
                var toSub = Convert.ToInt32((number[0].ToString().PadRight(number.Length, '0')), 2);
                return (Convert.ToInt32(number.Substring(1), 2) - toSub);
            }
            
            return Convert.ToInt32(number, 2);
        }

        /// <summary>
        /// Converts a decimal number to its binary form, least significant bit first
        /// </summary>
        /// <param name="number">decimal number</param>
        /// <returns>binary number as string</returns>
        public static String IntToBin(int number)
        {
            var binary = String.Empty;

            // Bits are appended least significant first, so 6 gives "011". Zero and negative
            // numbers give an empty string because the loop never runs.
            while (number > 0)
            {
                if (number % 2 == 0)
                {
                    binary += "0";
                }
                else
                {
                    binary += "1";
                }

                number /= 2;
            }
            return binary;
        }

        /// <summary>
        /// Returns the numerical value of the sampling frequency for a given VFSampleFreqeuncyE
        /// </summary>
        /// <param name="freq">The sampling frequency</param>
        /// <returns>The numerical value of the sampling frequency</returns>
        public static double GetFrequencyFromSampleFrequencyEnum(VFSampleFreqeuncyE freq)
        {
            // NA and undefined values give -1 instead of throwing.
            switch (freq)
            {
                case VFSampleFreqeuncyE.F32kHz:
                    return 32000;

                case VFSampleFreqeuncyE.F44_1kHz:
                    return 44100;

                case VFSampleFreqeuncyE.F48kHz:
                    return 48000;

                case VFSampleFreqeuncyE.F88_2kHz:
                    return 88200;

                case VFSampleFreqeuncyE.F96kHz:
                    return 96000;

                case VFSampleFreqeuncyE.F176_4kHz:
                    return 176400;

                case VFSampleFreqeuncyE.F192kHz:
                    return 192000;

                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns the channel count as a double; NA and undefined values give -1.
        /// </summary>
        public static double GetChannelNumberFromEnum(VFAudioChannelsE channels)
        {
            switch (channels)
            {
                case VFAudioChannelsE.Channels_2:
                    return 2;

                case VFAudioChannelsE.Channels_3:
                    return 3;

                case VFAudioChannelsE.Channels_4:
                    return 4;

                case VFAudioChannelsE.Channels_5:
                    return 5;

                case VFAudioChannelsE.Channels_6:
                    return 6;

                case VFAudioChannelsE.Channels_7:
                    return 7;

                case VFAudioChannelsE.Channels_8:
                    return 8;

                default:
                    return -1;
            }
        }

        /// <summary>
        /// Encodes a string of higher/lower signal bits into a signal ready for transmission.
        /// Each bit is encoded by the transition at the end of the bit period. If in addition there is a transition
        /// at the start of the period, the bit value is "0" otherwise it is "1".
        /// </summary>
        /// <param name="data"> the string of binary bits </param>
        /// <param name="currentState"> 0 if the signal is currently low, otherwise 1 </param>
        /// <param name="newState"> 0 if the signal will be low after sending this data, otherwise 1 </param>
        /// <returns> the Biphase Mark Encoded signal ready for transmission </returns>
        public static string EncodeBiphaseMark(string data, int currentState, out int newState)
        {
            var builder = new StringBuilder();

            // Each data bit becomes two half-cell levels. The first half always flips the current
            // level; a '1' flips again in the second half, while a '0' holds. Example: "10" from
            // state 0 gives "10" then "11", with newState 1. Any character other than '0' is
            // encoded as a '1'.
            for (var x = 0; x < data.Length; x++)
            {
                if (currentState == 0)
                {
                    if (data[x] == '0')
                    {
                        builder.Append("11");
                        currentState = 1;
                    }
                    else
                    {
                        builder.Append("10");
                        currentState = 0;
                    }
                }
                else
                {
                    if (data[x] == '0')
                    {
                        builder.Append("00");
                        currentState = 0;
                    }
                    else
                    {
                        builder.Append("01");
                        currentState = 1;
                    }
                }
            }

            // The level of the last half-cell is handed back so the next call continues the
            // waveform without an extra transition at the join.
            newState = currentState;
            return builder.ToString();
        }

        /// <summary>
        /// Decodes a Biphase signal to a string of higher/lower signal bits.
        /// A pair of signal bits with a transition inside decodes to "1", otherwise to "0".
        /// If the signal has an odd length, its first bit is dropped.
        /// </summary>
        /// <param name="data"> the Biphase Mark Encoded signal </param>
        /// <returns> the decoded string of binary bits </returns>
        public static string DecodeBiphaseMark(string data)
        {
            // Pairs are read from index 0, so an odd length is realigned by dropping the first
            // character. This assumes the extra character sits at the front.
            if (data.Length % 2 != 0)
            {
                data = data.Substring(1);
            }

            var builder = new StringBuilder();

            for (var x = 0; x < data.Length; x += 2)
            {
                // A pair with exactly one '1' ("10" or "01") has a mid-cell transition and decodes
                // to '1', mirroring EncodeBiphaseMark. "00" and "11" decode to '0'. The level at
                // the start of the cell is not checked.
                if (data.Substring(x, 2).Replace("0", "").Length == 1)
                {
                    builder.Append("1");
                }
                else
                {
                    builder.Append("0");
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Splits data into SubFrames of 64 bits
        /// </summary>
        /// <param name="audioData">The binary data to split.</param>
        /// <param name="startWithBlock">If true, the block will be slit right at the beginning of a new block.</param>
        /// <param name="preambleOccurenceErrors">Out'ed parameter containing information about wrong preamble positions</param>
        /// <returns>An array of binary "pcm" subframes</returns>
        public static string[] SplitIntoSubFrames(string audioData, bool startWithBlock, out string preambleOccurenceErrors)
        {
            if (startWithBlock)
            {
                // Both polarities of the B preamble from GetPreAmble are searched, and the data is
                // cut at whichever appears first. The search matches any occurrence, including one
                // inside payload bits.
                var indexB = audioData.IndexOf("11101000");
                var indexM = audioData.IndexOf("00010111");

                // When only one pattern is found, the other's -1 must not win the smaller-index
                // comparison, hence the explicit -1 checks. If neither is found, the method
                // throws.
                if ((indexB < indexM && indexB != -1) || (indexM == -1 && indexB != -1))
                {
                    audioData = audioData.Substring(indexB);
                }
                else if (indexM != -1)
                {
                    audioData = audioData.Substring(indexM);
                }
                else
                {
                    throw new VFAutomationException("Can not find start of audio block!");
                }
                
            }

            var subFrames = new List<String>();
            var preAmbles = new List<int>();
            var preAmblevals = new string[] { "11101000", "00010111","11100010", "00011101","11100100", "00011011" };
            
            // Every occurrence of all six patterns is collected. startIndex moves one past each
            // hit, so overlapping matches are recorded too.
            for(var j = 0; j<preAmblevals.Length;j++)
            {

                var preamble = -1;
                var startIndex = 0;

                do
                {
                    preamble = audioData.IndexOf(preAmblevals[j], startIndex);

                    if(preamble != -1)
                    {
                        preAmbles.Add(preamble);
                    }

                    startIndex = preamble + 1;
                }
                while(preamble != -1);
            }

            // Sorting merges the per-pattern hits into stream order, which the slicing below
            // relies on.
            preAmbles.Sort();

            var preAmblesOccurenceValues = new List<String>();

            // A subframe is the text between the end of one preamble and the start of the next, so
            // its length follows the gap between matches. The last preamble yields no subframe.
            for (var a = 0; a < preAmbles.Count - 1; a++)
            {
                
                try
                {
                    preAmblesOccurenceValues.Add(audioData.Substring(preAmbles[a], 8));
                    // If the next match begins fewer than 8 characters later, the length is
                    // negative and Substring throws. The loop then stops and keeps the subframes
                    // found so far.
                    subFrames.Add(audioData.Substring(preAmbles[a] + 8, (preAmbles[a + 1] - (preAmbles[a] + 8))));
                }
                catch (ArgumentOutOfRangeException)
                {
                    break;
                }
            }

            preambleOccurenceErrors = VerifyPreAmbles(preAmblesOccurenceValues);

            return subFrames.ToArray();
        }

        /// <summary>
        /// Generates a string showing the preamble occurence
        /// </summary>
        /// <param name="preAmblesOccurence"> list of list of preambles</param>
        /// <returns> string output of preamble positions</returns>
        private static string VerifyPreAmbles(List<String> preAmblesOccurence)
        {
            var result = "";
            var preAmbles = new List<int>();

            // Both polarities count as the same preamble: 0 for B, 1 for M, 2 for W.
            for(var i = 0; i<preAmblesOccurence.Count;i++)
            {
                if (preAmblesOccurence[i] == "11101000" || preAmblesOccurence[i] == "00010111") // === B preamble ===
                {
                    preAmbles.Add(0);
                }
                else if (preAmblesOccurence[i] == "11100010" || preAmblesOccurence[i] == "00011101") // === M preamble ===
                {
                    preAmbles.Add(1);
                }
                else if (preAmblesOccurence[i] == "11100100" || preAmblesOccurence[i] == "00011011") // === W preamble ===
                {
                    preAmbles.Add(2);
                }
            }

            var preAmblesB = new List<int>();
            var preAmblesW = new List<int>();

            // The positions stored are indices in the preamble sequence, not character offsets.
            for(var i = 0; i < preAmbles.Count; i++)
            {
                if (preAmbles[i] == 0)
                {
                    preAmblesB.Add(i);
                }
                else if (preAmbles[i] == 2)
                {
                    preAmblesW.Add(i);
                }
            }

            var occurenceErrorsB = 0;

            for(var i = 0; i < preAmblesB.Count-1; i++)
            {
                // Consecutive B preambles must be 384 preambles apart, that is, 192 frames of two
                // subframes each. Errors are counted per faulty gap, not per preamble.
                if (preAmblesB[i+1] - preAmblesB[i] != 384)
                {
                    occurenceErrorsB++;
                }
            }

            if (occurenceErrorsB != 0)
            {
                result += "B Preamble found at " + occurenceErrorsB + " illegal position(s)!";
            }

            int occurenceErrorsW = 0;

            for (int i = 0; i < preAmblesW.Count - 1; i++)
            {
                // W is expected at every second preamble, so consecutive W entries must be 2
                // apart.
                if (preAmblesW[i + 1] - preAmblesW[i] != 2)
                {
                    occurenceErrorsW++;
                }
            }

            if (occurenceErrorsW != 0)
            {
                // A separating space is added only when a B message is already present. An empty
                // result means no spacing error was found.
                result += result != "" ? " " : "";
                result += "W Preamble found at " + occurenceErrorsW + " illegal position(s)!";
            }
            
            
            return result;
        }

        /// <summary>
        /// Amount of jitter points
        /// </summary>
        public static string[] AudioJitterPoints =
        {
            "None - Type in Jitter here!",
            "10 UI @ 5 Hz",
            "0.25 UI @ 200 Hz",
            "0.2 UI @ 400 kHz",
            "0.3 UI @ 400 kHz"
        };

        /// <summary>
        /// Array of data rate deviation values
        /// </summary>
        public static string[] AudioDatarateDeviation =
        {
            "0 ppm",
            "1000 ppm",
            "-1000 ppm"
        };

        internal static int[] GeneratePCMNullValues()
        {
            // A single sample of value 0, since a new int array starts zeroed.
            return new int[1];
        }
    }
}
