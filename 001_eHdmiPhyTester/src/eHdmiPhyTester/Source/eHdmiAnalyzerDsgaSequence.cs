/*
 * Sets up one instrument as a scripted responder on a single-ended line. Its analyzer watches for
 * fixed bit patterns, and its sequencer plays canned reply patterns on two generators when those
 * patterns are seen. The constructor builds the event-pattern table. ProgramInstrument then resets
 * the instrument, registers each pattern as a named trigger condition and reads back each
 * condition's event mask. It then loads reply patterns and a sequence program built from those
 * masks and delay counts, configures both generators and starts. The mask lookups must follow the
 * trigger registration, because both use the same condition names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Instruments;

namespace TelbeRen.DormeDor.eHdmiPhyTester
{
    // ---- Analyzer Section ----
    public class VFeHdmiAnalyzerDsgaSequence
    {
        /// <summary>
        /// Filled once in the constructor. Each key's ToString() becomes a trigger-condition name,
        /// both when registering in ProgramInstrument and when looking masks up in
        /// GetAnalyzerEventMask, so the two spellings always match.
        /// </summary>
        private Dictionary<EarcSequencerEventsE, string> m_EventPatterns;
 		internal const double HeartBeatPacketWaitTime = 10e-6;
        internal const double DsgaFrequency = 40e6;
        internal const double HbBitsPerSecond = 28;
		/// <summary>
		/// Written only by ProgramInstrument, so it stays zero until that method has run.
		/// </summary>
		internal double HeartBeatPacketDelay;
        /// <summary>
        /// Also set only in ProgramInstrument; it is used as the idle-repeat count before the reply
        /// to the CDS offset event.
        /// </summary>
        internal double CdsPacketDelay;
        public VFeHdmiAnalyzerDsgaSequence()
        {
            m_EventPatterns = GetNamedEventPatterns();
        }

        /// <summary>
        /// Order matters here: reset and clock first, then analyzer settings, then trigger
        /// conditions, then their masks, then the patterns and the program that embeds those masks,
        /// and finally the generators and Start.
        /// </summary>
        internal void ProgramInstrument(VFBit3000 bit3000,VFAnalyzerInstrumentParameters instrumentProperties)
        {
            Console.WriteLine("Resetting...");
            // Resetting first means every setting below starts from the instrument's reset state
            // rather than from an earlier run.
            bit3000.Reset();
            bit3000.SetFrequency (DsgaFrequency);
			// 10e-6 * 40e6 = 400 and 400 / 28 = 14.29, which rounds to 14. This is the idle-repeat
			// count before most replies.
			HeartBeatPacketDelay = Math.Round (HeartBeatPacketWaitTime * DsgaFrequency / HbBitsPerSecond);
            // 14 * 1.5 = 21. The int cast truncates, so a product such as 22.5 would give 22.
            CdsPacketDelay = (int)(HeartBeatPacketDelay * 1.5);
			// Because the value is already rounded, its text is a whole number such as "14". That
			// matters because it is pasted into the LOOP counts.
			string Hb_Delay = HeartBeatPacketDelay.ToString ();
            Console.WriteLine("Programming analyzer...");
            VFBit3000Analyzer analyser = bit3000.GetAnalyzer(0);
            analyser.SetNrzSampler(2e6);
            // The analyzer runs single-ended and unterminated, and it switches at the transmit
            // threshold from the parameters.
            analyser.SetDifferentialMode(false);
            analyser.SetTermination(false);
			analyser.SetThreshold(instrumentProperties.AnalyzerThresholdTx);

            // This extra condition, on pattern "01", is not in the event table. It gates the very
            // first wait loop of the program at comma0.
            bit3000.SetPatternTriggerCondition("startPulse", analyser.Identifier, "01");
            // The mask is read back straight after registration. It is embedded in the program as
            // a decimal number behind "!".
            UInt32 startPulseMask = bit3000.GetTriggerConditionEventMask("startPulse");

            // All 14 table entries are registered on the same analyzer. Their masks are only valid
            // to read once this loop has finished.
            foreach (KeyValuePair<EarcSequencerEventsE, string> element in m_EventPatterns)
            {
                bit3000.SetPatternTriggerCondition(element.Key.ToString(), analyser.Identifier, element.Value);
            }

            // Each mask becomes a decimal number inside the program text. A wrong or missing mask
            // would make a wait loop spin forever or branch on the wrong event.
            UInt32 EventEarcReadMkask = GetAnalyzerEventMask(bit3000, EarcSequencerEventsE.EventEarcRead);
            UInt32 EventEarcDeviceId0x74Mask = GetAnalyzerEventMask(bit3000, EarcSequencerEventsE.EventEarcDeviceId0x74);
            UInt32 EventEarcReadOffsetMask = GetAnalyzerEventMask(bit3000, EarcSequencerEventsE.EventEarcReadOffset);
            UInt32 EventEarcContMask = GetAnalyzerEventMask(bit3000, EarcSequencerEventsE.EventEarcCont);
            UInt32 EventEarcStopMask = GetAnalyzerEventMask(bit3000, EarcSequencerEventsE.EventEarcStop);
            UInt32 EventEarcWriteMask = GetAnalyzerEventMask(bit3000, EarcSequencerEventsE.EventEarcWrite);
            UInt32 EventEarcWriteOffsetMask = GetAnalyzerEventMask(bit3000, EarcSequencerEventsE.EventEarcWriteOffset);
            UInt32 EventStatCapChng00Mask = GetAnalyzerEventMask(bit3000, EarcSequencerEventsE.EventStatCapChng00);
            UInt32 EventStatCapChng11Mask = GetAnalyzerEventMask(bit3000, EarcSequencerEventsE.EventStatCapChng11);
            UInt32 EventStatCapChng10Mask = GetAnalyzerEventMask(bit3000, EarcSequencerEventsE.EventStatCapChng10);
            UInt32 EventStatCapChng01Mask = GetAnalyzerEventMask(bit3000, EarcSequencerEventsE.EventStatCapChng01);
            UInt32 eventDeviceId0xA0Mask = GetAnalyzerEventMask(bit3000, EarcSequencerEventsE.EventDeviceId0xA0);
            UInt32 eventCdsOffsetMask = GetAnalyzerEventMask(bit3000, EarcSequencerEventsE.EventCdsOffset);
            UInt32 eventLatencyOffsetMask = GetAnalyzerEventMask(bit3000, EarcSequencerEventsE.EventLatencyOffset);

            // The program below repeats one idiom. A pulsN label plays idle and branches back to
            // itself with "!mask" until that event appears. A delayN label then loops idle 14
            // times (HeartBeatPacketDelay or Hb_Delay) or 21 times (CdsPacketDelay) and plays a
            // reply. A CLTR with a full 32-bit mask precedes each next wait.
            Console.WriteLine("Programming sequencer...");

            // Each character of the biphase-mark comma sequence is stretched to 20 samples.
            string commaseq = responsepattern (commaSequence(), 20);
			// Both zero strings are 40 samples long, and that length is the unit for every idle
			// and wait PLAY count.
			string pattern0x00 = "0000000000000000000000000000000000000000";
			string idle = "0000000000000000000000000000000000000000";
            // Every reply source string is 50 characters long, so each stretched reply is 1000
            // samples. The program reads each length from the string itself.
            string patternACK = responsepattern ("10101010101011001100101100110011001011001011001101", 20);
            string patternNACK = responsepattern ("10101010101011001100101100110011010011001101001101", 20);
            string pattern0x18 = responsepattern ("10101010101011001100110011001101010011001101010101", 20);
            string pattern0x00x = responsepattern ("10101010101011001100110011001100110011001100110011", 20);
            string pattern0x01 = responsepattern ("10101010101011001100110011001100110011010100101101", 20);
            string patternFF = responsepattern ("10101010101011001100110010101010101010101010110101", 20);

            // Patterns are stored by name at offset 0. The PLAY lines use these names, and the
            // lengths they pass come from the same strings.
            bit3000.SetDsgaPattern("commaseq", 0, commaseq);
            // The instrument name "idle" holds the all-zero pattern0x00 variable, not the variable
            // called idle.
            bit3000.SetDsgaPattern("idle", 0, pattern0x00);
			bit3000.SetDsgaPattern("wait", 0, idle);
			bit3000.SetDsgaPattern("patternACK", 0, patternACK);
            bit3000.SetDsgaPattern("patternNACK", 0, patternNACK);
            bit3000.SetDsgaPattern("pattern0x18", 0, pattern0x18);
            // The instrument name "pattern0x00" holds pattern0x00x. That is why the PLAY
            // pattern0x00 lines take pattern0x00x.Length, and the two must stay paired.
            bit3000.SetDsgaPattern("pattern0x00", 0, pattern0x00x);
            bit3000.SetDsgaPattern("pattern0x01", 0, pattern0x01);
            bit3000.SetDsgaPattern("patternFF", 0, patternFF);

            // Execution starts at comma0, idling until the start pulse, then runs the wait loop
            // with count 100000. commaon/commaof alternate one comma sequence with idle frames
            // (loop count 10000) until EventEarcRead branches to delay1. From there, device ID
            // 0x74 goes on to delay2 and ID 0xA0 to delayx. The delayx path answers the CDS offset
            // after 21 idles, then returns 0x01, then 0x00 for each further EventEarcCont.
            // EventEarcStop sends it to start3.
            string DsgaFile = "comma0: PLAY idle," 					+ pattern0x00.Length + @"
        BRAN !" + startPulseMask + @",comma0
wait:   PLAY wait,"						+ pattern0x00.Length + @"
        LOOP 0,100000,wait
commaon:PLAY commaseq," 					+ commaseq.Length + @"
        CLTR 0xFFFFFFFF
commaof:PLAY idle," 						+ idle.Length + @"
        BRAN " + EventEarcReadMkask              + @",delay1,0b1
        LOOP 0,10000,commaof
        GOTO commaon
delay1: PLAY idle,"                       + idle.Length + @"
        LOOP 0," + HeartBeatPacketDelay    + @",delay1
        PLAY patternACK,"          + patternACK.Length + @"
        CLTR 0xFFFFFFFF
puls2:  PLAY idle," 						+ idle.Length + @"
        BRAN " + EventEarcDeviceId0x74Mask       + @",delay2
        BRAN " + eventDeviceId0xA0Mask           + @",delayx
        GOTO puls2
delayx: PLAY idle,"                       + idle.Length + @"
        LOOP 0," + HeartBeatPacketDelay    + @",delayx
        PLAY patternACK,"          + patternACK.Length + @"
        CLTR 0xFFFFFFFF
pulsx2: PLAY idle,"                       + idle.Length + @"
        BRAN !" + eventCdsOffsetMask       + @",pulsx2
delayx2: PLAY idle,"                      + idle.Length + @"
        LOOP 0," + CdsPacketDelay          + @",delayx2
        PLAY patternACK,"          + patternACK.Length + @"
        CLTR 0xFFFFFFFF
pulsx3: PLAY idle,"                       + idle.Length + @"
        BRAN !" + EventEarcContMask        + @",pulsx3
delayx3: PLAY idle,"                      + idle.Length + @"
        LOOP 0," + 1.0 * HeartBeatPacketDelay           + @",delayx3
        PLAY pattern0x01,"     + pattern0x01.Length + @"
pulsx4:   PLAY idle,"                     + idle.Length + @",1
          BRAN !" + EventEarcContMask      + @",pulsx4
delayx4:  PLAY idle,"                     + idle.Length + @"
          LOOP 0," + HeartBeatPacketDelay + @",delayx4
          PLAY pattern0x00,"      + pattern0x00x.Length + @"
delayx5:  PLAY idle,"                     + idle.Length + @"
          BRAN " + EventEarcContMask      + @",delayx4
          BRAN " + EventEarcStopMask      + @",delayStop
          GOTO delayx5
delayStop: PLAY idle,"                    + idle.Length + @"
          LOOP 0," + HeartBeatPacketDelay + @",delayStop
           PLAY patternACK,"     + patternACK.Length + @"
           GOTO start3
delayz: PLAY idle,"                       + idle.Length + @"
        LOOP 0," + Hb_Delay            + @",delayz
        PLAY patternACK,"          + patternACK.Length + @"
        CLTR 0xFFFFFFFF
pulsz1:  PLAY idle," 					+ idle.Length + @"
        BRAN !" + EventEarcContMask        + @",pulsz1
delayz1: PLAY idle,"                      + idle.Length + @"
        LOOP 0,"+ Hb_Delay            + @",delayz1
        PLAY pattern0x18,"        + pattern0x18.Length + @"
        CLTR 0xFFFFFFFF
pulsz2:  PLAY idle," 						+ idle.Length + @"
        BRAN !" + EventEarcStopMask        + @",pulsz2
delayz2: PLAY idle," 						+ idle.Length + @"
        LOOP 0,"+ Hb_Delay            + @",delayz2
        PLAY patternACK,"          + patternACK.Length + @"
        GOTO start3
delay2: PLAY idle," 						+ idle.Length + @"
        LOOP 0," + HeartBeatPacketDelay   + @",delay2
        PLAY patternACK,"          + patternACK.Length + @"
        CLTR 0xFFFFFFFF
puls3:  PLAY idle," 						+ idle.Length + @"
        BRAN " + EventEarcReadOffsetMask     + @",delay3
        BRAN " + eventLatencyOffsetMask      + @",delayz
        GOTO puls3
delay3: PLAY idle,"                      + idle.Length + @"
        LOOP 0," + Hb_Delay           + @",delay3
        PLAY patternACK,"         + patternACK.Length + @"
        CLTR 0xFFFFFFFF
puls4:  PLAY idle,"                      + idle.Length + @"
        BRAN !" + EventEarcContMask       + @",puls4
delay4: PLAY idle,"						+ idle.Length + @"
        LOOP 0," + Hb_Delay           + @",delay4
        PLAY pattern0x18,"        + pattern0x18.Length + @"
        CLTR 0xFFFFFFFF
puls5:  PLAY idle," 						+ idle.Length + @"
        BRAN !" + EventEarcStopMask       + @",puls5
delay5: PLAY idle," 						+ idle.Length + @"
        LOOP 0," + Hb_Delay           + @",delay5
        PLAY patternACK," + patternACK.Length + @"
        CLTR 0xFFFFFFFF
puls6:  PLAY idle," 						+ idle.Length + @"
        BRAN !" + EventEarcWriteMask        + @",puls6
delay6: PLAY idle," 						+ idle.Length + @"
        LOOP 0, " + HeartBeatPacketDelay  + @",delay6
        PLAY patternACK," + patternACK.Length + @"
        CLTR 0xFFFFFFFF
puls7:  PLAY idle," 						+ idle.Length + @"
        BRAN !" + EventEarcDeviceId0x74Mask + @",puls7
delay7: PLAY idle," 						+ idle.Length + @"
        LOOP 0, " + HeartBeatPacketDelay  + @",delay7
        PLAY patternACK," + patternACK.Length + @"
        CLTR 0xFFFFFFFF
puls8:  PLAY idle," 						+ idle.Length + @"
        BRAN !" + EventEarcWriteOffsetMask  + @",puls8
delay8: PLAY idle," 						+ idle.Length + @"
        LOOP 0, " + HeartBeatPacketDelay  + @",delay8
        PLAY patternACK," + patternACK.Length + @"
        CLTR 0xFFFFFFFF
puls9:  PLAY idle," 						+ idle.Length + @"
        BRAN "  + (EventStatCapChng00Mask | EventStatCapChng10Mask | EventStatCapChng01Mask) + @" ,delay9
        BRAN " + EventStatCapChng11Mask  + @",delay11
        GOTO puls9
delay9: PLAY idle,"                       + idle.Length + @"
        LOOP 0, " + HeartBeatPacketDelay  + @",delay9
        PLAY patternACK," + patternACK.Length + @"
        CLTR 0xFFFFFFFF
puls10: PLAY idle,"                       + idle.Length + @"
        BRAN !" + EventEarcStopMask     + @",puls10
delay10:PLAY idle,"                       + idle.Length + @"
        LOOP 0,"+ Hb_Delay          + @",delay10
        PLAY patternACK,"                 + patternACK.Length + @"
        GOTO start
start:  PLAY idle,"                       + idle.Length + @"
        CLTR 0xFFFFFFFF
puls1:  PLAY idle,"                       + idle.Length + @"
        BRAN !" + EventEarcReadMkask    + @",puls1
        GOTO delay1
delay11:PLAY idle,"                       + idle.Length + @"
        LOOP 0," + Hb_Delay         + @",delay11
        PLAY patternACK,"                 + patternACK.Length + @"
        CLTR 0xFFFFFFFF
puls12: PLAY idle,"                       + idle.Length + @"
        BRAN !" + EventEarcStopMask     + @",puls12
delay12:PLAY idle,"                       + idle.Length + @"
        LOOP 0,"+ Hb_Delay          + @",delay12
        PLAY patternACK,"                 + patternACK.Length + @"
start2: PLAY idle,"                       + idle.Length + @"
        CLTR 0xFFFFFFFF
puls13: PLAY idle,"                       + idle.Length + @"
        BRAN !" + EventEarcReadMkask    + @",puls13
delay13:PLAY idle,"                       + idle.Length + @"
        LOOP 0," + HeartBeatPacketDelay + @",delay13
        PLAY patternACK,"                 + patternACK.Length + @"
        CLTR 0xFFFFFFFF
puls14: PLAY idle,"                       + idle.Length + @"
        BRAN !" + EventEarcDeviceId0x74Mask + @",puls14
delay14:PLAY idle,"                       + idle.Length + @"
        LOOP 0,"+ Hb_Delay          + @",delay14
        PLAY patternACK,"                 + patternACK.Length + @"
        CLTR 0xFFFFFFFF
puls15: PLAY idle,"                       + idle.Length + @"
        BRAN !" + EventEarcReadOffsetMask   + @",puls15
delay15:PLAY idle,"                       + idle.Length + @"
        LOOP 0," + Hb_Delay         + @",delay15
        PLAY patternACK,"                 + patternACK.Length + @"
        CLTR 0xFFFFFFFF
puls16: PLAY idle,"                       + idle.Length + @"
        BRAN !" + EventEarcContMask     + @",puls16
delay16:PLAY idle,"                       + idle.Length + @"
        LOOP 0," + Hb_Delay         + @",delay16
        PLAY pattern0x00,"            + pattern0x00x.Length + @"
        CLTR 0xFFFFFFFF
puls17: PLAY idle,"                       + idle.Length + @"
        BRAN !" + EventEarcStopMask     + @",puls17
delay17:PLAY idle,"                       + idle.Length + @"
        LOOP 0," + Hb_Delay         + @",delay17
        PLAY patternACK,"                 + patternACK.Length + @"
        CLTR 0xFFFFFFFF
puls18: PLAY idle,"                       + idle.Length + @"
        BRAN !" + EventEarcWriteMask      + @",puls18
delay18: PLAY idle,"                      + idle.Length + @"
        LOOP 0," + Hb_Delay         + @",delay18
        PLAY patternACK,"                 + patternACK.Length + @"
        CLTR 0xFFFFFFFF
puls19: PLAY idle,"                       + idle.Length + @"
        BRAN !" + EventEarcDeviceId0x74Mask + @",puls19
delay19:PLAY idle,"                       + idle.Length + @"
        LOOP 0," + Hb_Delay         + @",delay19
        PLAY patternACK,"                 + patternACK.Length + @"
        CLTR 0xFFFFFFFF
puls20: PLAY idle,"                       + idle.Length + @"
        BRAN !" + EventEarcWriteOffsetMask  + @",puls20
delay20:PLAY idle,"                       + idle.Length + @"
        LOOP 0," + Hb_Delay         + @",delay20
        PLAY patternACK,"                 + patternACK.Length + @"
        CLTR 0xFFFFFFFF
puls21: PLAY idle,"                       + idle.Length + @"
        BRAN " + (EventStatCapChng00Mask | EventStatCapChng10Mask | EventStatCapChng01Mask) + @",delay9
        BRAN " + EventStatCapChng11Mask  + @",delay11
        GOTO puls21
start3: PLAY idle,"                       + idle.Length + @"
        CLTR 0xFFFFFFFF
pulsCL13: PLAY idle,"                     + idle.Length + @"
        BRAN !" + EventEarcReadMkask    + @",pulsCL13
delayCL13:PLAY idle,"                     + idle.Length + @"
        LOOP 0,"+ Hb_Delay          + @",delayCL13
        PLAY patternACK,"                 + patternACK.Length + @"
        CLTR 0xFFFFFFFF
pulsCL14: PLAY idle,"                     + idle.Length + @"
        BRAN " + EventEarcDeviceId0x74Mask + @",delayCL14
        BRAN " + eventDeviceId0xA0Mask  + @",delayx
        GOTO pulsCL14
delayCL14:PLAY idle,"                     + idle.Length + @"
        LOOP 0," + Hb_Delay         + @",delayCL14
        PLAY patternACK,"                 + patternACK.Length + @"
        CLTR 0xFFFFFFFF
pulsCL15: PLAY idle,"                     + idle.Length + @"
        BRAN " + EventEarcReadOffsetMask    + @",delayCL15
        BRAN " + eventLatencyOffsetMask + @",delayz
        GOTO pulsCL15
delayCL15:PLAY idle,"                     + idle.Length + @"
        LOOP 0," + Hb_Delay         + @",delayCL15
        PLAY patternACK,"                 + patternACK.Length + @"
        CLTR 0xFFFFFFFF
pulsCL16: PLAY idle,"                     + idle.Length + @"
        BRAN !" + EventEarcContMask     + @",pulsCL16
delayCL16:PLAY idle,"                     + idle.Length + @"
        LOOP 0," + Hb_Delay         + @",delayCL16
        PLAY pattern0x00,"            + pattern0x00x.Length + @"
        CLTR 0xFFFFFFFF
pulsCL17: PLAY idle,"                     + idle.Length + @"
        BRAN !" + EventEarcStopMask     + @",pulsCL17
delayCL17:PLAY idle,"                     + idle.Length + @"
        LOOP 0," + Hb_Delay         + @",delayCL17
        PLAY patternACK,"                 + patternACK.Length + @"
        CLTR 0xFFFFFFFF
pulsCL18: PLAY idle,"                     + idle.Length + @"
        BRAN !" + EventEarcWriteMask      + @",pulsCL18
delayCL18: PLAY idle,"                    + idle.Length + @"
        LOOP 0," + Hb_Delay         + @",delayCL18
        PLAY patternACK,"                 + patternACK.Length + @"
        CLTR 0xFFFFFFFF
pulsCL19: PLAY idle,"                     + idle.Length + @"
        BRAN !" + EventEarcDeviceId0x74Mask + @",pulsCL19
delayCL19:PLAY idle,"                     + idle.Length + @"
        LOOP 0," + Hb_Delay         + @",delayCL19
        PLAY patternACK,"                 + patternACK.Length + @"
        CLTR 0xFFFFFFFF
pulsCL20: PLAY idle,"                     + idle.Length + @"
        BRAN !" + EventEarcWriteOffsetMask  + @",pulsCL20
delayCL20:PLAY idle,"                     + idle.Length + @"
        LOOP 0," + Hb_Delay         + @",delayCL20
        PLAY patternACK,"                 + patternACK.Length + @"
        CLTR 0xFFFFFFFF
pulsCL21: PLAY idle,"                     + idle.Length + @"
        BRAN " + (EventStatCapChng00Mask | EventStatCapChng10Mask | EventStatCapChng01Mask) + @",delayCL11
        GOTO pulsCL21
delayCL11:PLAY idle,"                     + idle.Length + @"
        LOOP 0," + Hb_Delay         + @",delayCL11
        PLAY patternACK,"                 + patternACK.Length + @"
        CLTR 0xFFFFFFFF
pulsCL12: PLAY idle,"                     + idle.Length + @"
        BRAN !" + EventEarcStopMask     + @",pulsCL12
delayCL12:PLAY idle,"                     + idle.Length + @"
        LOOP 0," + Hb_Delay         + @",delayCL12
        PLAY patternACK,"                 + patternACK.Length + @"
        GOTO start3";

            // After delay2, a read offset leads to a 0x18 reply, a write to 0x74 and a write
            // offset, then on to puls9. There, status events 00, 10 or 01 go via delay9 back to
            // start, and event 11 goes via delay11 into start2. start2 repeats the exchange with a
            // 0x00 reply. A latency offset at puls3 goes via delayz to start3. From start3, every
            // branch returns to start3.
            bit3000.SetDsgaSequence(DsgaFile);

#region setup generator
			// Both generators get the same levels and sequencer channel 0, so they drive the same
			// pattern stream.
			VFBit3000Generator gen1 = bit3000.GetGenerator(0);
			gen1.SetTerminationMode(TerminationModeE.OpenCurrent);
			gen1.SetLevels(instrumentProperties.CmAmplitudeTx, instrumentProperties.CmOffsetTx);
			gen1.SetSequencerChannel(0);
			gen1.SetOutput(true);

			VFBit3000Generator gen2 = bit3000.GetGenerator(1);
			gen2.SetTerminationMode(TerminationModeE.OpenCurrent);
			gen2.SetLevels(instrumentProperties.CmAmplitudeTx, instrumentProperties.CmOffsetTx);
			gen2.SetSequencerChannel(0);
			gen2.SetOutput(true);
#endregion

            Console.WriteLine("Starting system...");
            // The program begins at comma0 once started, so all patterns and masks must already be
            // loaded by this point.
            bit3000.Start();
        }

        /// <summary>
        /// Repeats each character repeatCount times in order. For example, "10" with 20 gives
        /// twenty '1' characters then twenty '0' characters. Empty input or a count of 0 yields an
        /// empty string, and a negative count makes Append throw.
        /// </summary>
        private string responsepattern(string inputString, int repeatCount)
        {
			StringBuilder resultString = new StringBuilder(); // Use StringBuilder for more efficient string concatenation
			foreach (char c in inputString)
			{
				resultString.Append(c, repeatCount);
			}
			return resultString.ToString();
       }        

		/// <summary>
		/// 0.01 / 1e-6 = 10000, and halving that gives 5000. That count goes with "10" to
		/// VFAsciiString, and the result is biphase-mark encoded from state 0. The final state
		/// written back to iNewState is not used further.
		/// </summary>
		private string commaSequence()
		{
			int iNewState = 0;
			VFAsciiString PreambleShort = new VFAsciiString("10");
			VFAsciiString Preamble100us;
			double dbBitFreq = 1e-6;
			double dbTimePreamble = 0.01;
			double dbBitPreamble = (double)Math.Round(dbTimePreamble / dbBitFreq) * 0.5;
			Preamble100us = new VFAsciiString(PreambleShort, Convert.ToInt32(dbBitPreamble));
			return EncodeBiphaseMark(Preamble100us.ToString(), iNewState, out iNewState);
		}

		/// <summary>
		/// Each input bit becomes two output characters, and the state always equals the last
		/// character emitted. For example, "10" from state 0 gives '1' → "10" (state 0) and '0' →
		/// "11" (state 1), so the output is "1011" with newState 1. Every bit starts opposite to
		/// the previous level, and only a '1' bit changes level mid-bit.
		/// </summary>
		public string EncodeBiphaseMark(string data, int currentState, out int newState)
		{
            StringBuilder resultString = new StringBuilder(); // Use StringBuilder for more efficient string concatenation
			for (int i = 0; i < data.Length; i++)
			{
				// State 0: -, ++
				// State 1: _, +
				if (currentState == 0)
				{
					// Any character other than '0' is encoded as a 1.
					if (data[i] == '0')
					{
						resultString.Append("11");
						currentState = 1;
					}
					else
					{
						resultString.Append("10");
						currentState = 0;
					}
				}
				else
				{
					if (data[i] == '0')
					{
						resultString.Append("00");
						currentState = 0;
					}
					else
					{
						resultString.Append("01");
						currentState = 1;
					}
				}
			}
			// Returned so that a following call can continue from the same line level.
			newState = currentState;
            return resultString.ToString();
        }

        /// <summary>
        /// Builds a new dictionary on every call. The read, write, device and offset patterns are
        /// 28 characters long, the four status-change patterns are 26, and EventCdsOffset is 24.
        /// </summary>
        public Dictionary<EarcSequencerEventsE, string> GetNamedEventPatterns()
        {
            Dictionary<EarcSequencerEventsE, string> namedEventPatterns = new Dictionary<EarcSequencerEventsE, string>()
            {
      { EarcSequencerEventsE.EventEarcRead,				"1100110010110011001100110010" },
      { EarcSequencerEventsE.EventEarcDeviceId0x74,		"1100110011001101010100101100" },
      { EarcSequencerEventsE.EventEarcReadOffset,		"1100110011001010110100110011" },
      { EarcSequencerEventsE.EventEarcCont,				"1100110010110011001011001100" },
      { EarcSequencerEventsE.EventEarcStop,				"1100110010110011010011001100" },
      { EarcSequencerEventsE.EventEarcWrite,			"1100110010110011001100110100" },
      { EarcSequencerEventsE.EventEarcWriteOffset,		"1100110011001010110100110010" },
      { EarcSequencerEventsE.EventStatCapChng00,		"11001100110010110011001100" },
      // the data byte written after EventEarcWriteOffset as EventStatCapChng00, with bits 4 and 3 (those of the 0x18 read) as named
      { EarcSequencerEventsE.EventStatCapChng11,		"11001100110010110010101100" },
      { EarcSequencerEventsE.EventStatCapChng10,		"11001100110010110010110011" },
      { EarcSequencerEventsE.EventStatCapChng01,		"11001100110010110011010011" },
      { EarcSequencerEventsE.EventDeviceId0xA0,			"1100110011001011010011001100" },
      { EarcSequencerEventsE.EventCdsOffset,			"101010101010110011001100" },
      { EarcSequencerEventsE.EventLatencyOffset,		"1100110011001010110100110100" },
            };
            
            return namedEventPatterns;
        }

        /// <summary>
        /// Works only after ProgramInstrument has registered a condition under the enum's
        /// ToString() name, the same name used in that registration loop.
        /// </summary>
        private UInt32 GetAnalyzerEventMask(VFBit3000 bit3000, EarcSequencerEventsE sequenzerEvent)
        {
            return bit3000.GetTriggerConditionEventMask(sequenzerEvent.ToString());
        }
    }
    // ---- End of Analyzer Section ----
}
