/*
 * Builds and parses a biphase-mark coded stereo-subframe audio stream for PHY testing.
 * CreateAudioStream generates per-channel PCM waveforms and interleaves them in pairs. Each pair
 * becomes an A and a B subframe through CreateAudioSubFrame, which pulls one channel status bit
 * per subframe from GetChannelStatusBit. The biphase state and the status counters are fields
 * shared across these calls, so subframes must be produced in stream order. ParseAudioStream works
 * on already decoded subframe bit strings and fills the sample arrays and format properties from
 * the channel status bits.
 */
namespace TelbeRen.DormeDor.eHdmiPhyTester {
    #region using

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using TelbeRen.DormeDor.Base;
    using TelbeRen.DormeDor.Logging;

    #endregion

   public class VFAudioStream {

      private string m_channelStatusString = null;
      private int m_chACounter = 0;
      private int m_chBCounter = 0;

      /// <summary>
      /// Line level left by the last encoded subframe; it selects the next preamble's polarity and
      /// is not reset between streams.
      /// </summary>
      private int m_ActualBiphaseState = 0;

      private int[] m_ChannelASamples;
      private int[] m_ChannelBSamples;

      private List<int[]> m_AllChannelSamples; 

      public VFAudioStream() {
      }

      private VFSampleFreqeuncyE m_SampleFrequency;
      private VFSampleSizeE m_SampleSize;

      private VFClockAccuracyE m_ClockAccuracy;

      private int m_Channels = 0;

      public VFClockAccuracyE ClockAccuracy { get { return m_ClockAccuracy; } }

      public VFSampleSizeE SampleSize { get { return m_SampleSize; } }

      public VFSampleFreqeuncyE SampleFrequency { get { return m_SampleFrequency; } }


      public int[] ChannelBSamples { get { return m_ChannelBSamples; } set { m_ChannelBSamples = value; } }
      public int[] ChannelASamples { get { return m_ChannelASamples; } set { m_ChannelASamples = value; } }
      public List<int[]> AllChannelSamples { get { return m_AllChannelSamples; } set { m_AllChannelSamples = value; } }


      /// <summary>
      /// Two channels times 32 bits per subframe times two biphase cells per bit, e.g. 48000 Hz
      /// gives 6,144,000; -1 if the frequency lookup throws.
      /// </summary>
      public double DataRate {
         get {
            try {
               return VFAudioCoding.GetFrequencyFromSampleFrequencyEnum(m_SampleFrequency) * 2d * 2d * 32d;
            } catch (Exception) {
               return -1;
            }
         }
      }

      /// <summary>
      /// Uses the channel count as requested, before any null channel is added, e.g. 8 channels at
      /// 48000 Hz give 24,576,000.
      /// </summary>
      public double EarcDataRate {
         get {
            try {
               return m_Channels * VFAudioCoding.GetFrequencyFromSampleFrequencyEnum(m_SampleFrequency) * 2d * 32d;
            } catch (Exception) {
               return -1;
            }
         }
      }


      public string CreateAudioStream(int Channels, VFSampleFreqeuncyE sFrequency, VFSampleSizeE sampleSize,
         VFClockAccuracyE clockAccuracy, int[] channelfrequency) {
         m_SampleFrequency = sFrequency;
         m_Channels = Channels;
         if ((Channels < 0) || (Channels != channelfrequency.Length)) {
            throw new ArgumentOutOfRangeException("You Channel Frequency Array doesn't match amount of channels.");
         }

         m_AllChannelSamples = new List<int[]>();
         m_channelStatusString = null;
         m_chACounter = 0;
         m_chBCounter = 0;
         // The output length starts at one 192-frame status block and becomes the least common
         // multiple with every waveform length, so the stream holds whole waveform periods and
         // whole status blocks, e.g. lengths 48 and 100 give 4800 frames.
         int sampLength = 192;
         StringBuilder sb = new StringBuilder();

         for (int i = 0; i < Channels; i++) {
            m_AllChannelSamples.Add(VFAudioCoding.GeneratePCMValues(m_SampleFrequency, sampleSize, channelfrequency[i], false));
            sampLength = VFMath.LeastCommonMultiple(sampLength, m_AllChannelSamples[i].Length);
         }

         // Subframes go out in A/B pairs, so an odd count is padded with a silent channel.
         if (Channels % 2 == 1) { //odd Number of channels, adding null channel
            m_AllChannelSamples.Add(VFAudioCoding.GeneratePCMNullValues());
            Channels++;
         }


         for (int j = 0; j < sampLength; j++) {
            for (int i = 0; i < Channels / 2; i++) {

               int I2 = (i * 2) % Channels;
               int[] smpl = m_AllChannelSamples[I2];
               // The frame index counts pairs across the whole stream and wraps at 192, so
               // preamble B starts each status block; e.g. 4 channels, j=1, i=1 gives frame 3.
               sb.Append(CreateAudioSubFrame(((j * Channels / 2) + i) % 192, smpl[j % (smpl.Length)], sampleSize, m_SampleFrequency, clockAccuracy, true));
               I2 = ((i * 2) + 1) % Channels;
               smpl = m_AllChannelSamples[I2];
               sb.Append(CreateAudioSubFrame(((j * Channels / 2) + i) % 192, smpl[j % (smpl.Length)], sampleSize, m_SampleFrequency, clockAccuracy, false));

            }
         }
         return sb.ToString();
      }

      private string CreateAudioSubFrame(int frameCounter, int audioSample, VFSampleSizeE sampleSize,
         VFSampleFreqeuncyE sFrequency, VFClockAccuracyE cAccuracy, bool AChannel) {

         StringBuilder sb = new StringBuilder();
         string preAmble = "";
         if (AChannel) {
            if (frameCounter == 0) {
               // The preamble is taken from the current biphase state before the payload is
               // encoded, because the encoder then advances that state.
               preAmble = VFAudioCoding.GetPreAmble(VFPreAmbleE.B, m_ActualBiphaseState);
            } else {
               preAmble = VFAudioCoding.GetPreAmble(VFPreAmbleE.M, m_ActualBiphaseState);
            }
         } else {
            preAmble = VFAudioCoding.GetPreAmble(VFPreAmbleE.W, m_ActualBiphaseState);
         }
         // The 28-bit payload is the sample padded to 24 bits, V and U, the channel status bit,
         // then even parity over those 27 bits.
         string st = VFAudioCoding.TwosComplement(audioSample, sampleSize);
         sb.Append('0', 24 - st.Length);      //pad with zero
         sb.Append(st);
         sb.Append("00");               //V has to be a '0' and U is no user data
         sb.Append(GetChannelStatusBit(m_Channels, AChannel, sampleSize, sFrequency, cAccuracy));
         sb.Append(VFAudioCoding.GenerateEvenParity(sb.ToString()).ToString());
         return preAmble + VFAudioCoding.EncodeBiphaseMark(sb.ToString(), m_ActualBiphaseState, out m_ActualBiphaseState);
      }

      private char GetChannelStatusBit(int Channels, bool channelA, VFSampleSizeE sSize, VFSampleFreqeuncyE sFrequency, VFClockAccuracyE cAccuracy) {
         // Built once per stream; CreateAudioStream clears it so format changes take effect.
         if (m_channelStatusString == null) {
            m_channelStatusString = VFAudioCoding.CreateChannelStatusFrequencyString(Channels, sSize, sFrequency, cAccuracy);
         }
         char ret;
         if (channelA) {
            // A and B keep separate positions, so both channels walk the same 192-bit block in
            // step, each wrapping at 192.
            ret = m_channelStatusString[m_chACounter++];
         } else {
            ret = m_channelStatusString[m_chBCounter++];
         }
         m_chACounter = m_chACounter % 192;
         m_chBCounter = m_chBCounter % 192;
         return ret;
      }

      public void ParseAudioStream(string[] subFrames, out string parityErrorsString, out bool csbBit0Is0, out bool csbBit1Is0) {
         parityErrorsString = "";
         List<int> bits = new List<int>();

         int parityErrors = 0;
         StringBuilder csbBits0 = new StringBuilder(subFrames.Length / 2);
         StringBuilder csbBits1 = new StringBuilder(subFrames.Length / 2);


         for (int i = 0; i < subFrames.Length; i++) {
            if (VFAudioCoding.VerifyEvenParity(subFrames[i]) == false) parityErrors++;
            // Each subframe string is read as 24 sample bits LSB first, then V, U, channel status
            // at index 26 and parity; even indices are channel A and odd indices channel B.
            bits.Add(VFAudioCoding.UnTwosComplement(new string(subFrames[i].Substring(0, 24).Reverse().ToArray()))); // LSB first

            if (i % 2 == 0) {
               csbBits0.Append(subFrames[i][26]);
            }
            if (i % 2 == 1) {
               csbBits1.Append(subFrames[i][26]);
            }


         }
         VFLogger.Instance.Internal("Channel Status Bits: '" + csbBits0 + "'");

         string csbCh1 = csbBits0.ToString();
         VFAudioCoding.DecodeChannelStatusBits(csbCh1, out m_SampleSize, out m_SampleFrequency,
            out m_ClockAccuracy, out csbBit0Is0, out csbBit1Is0);

         bool Zf1;
         bool Zf2;


         string csbCh2 = csbBits1.ToString();
         // The B decode overwrites the format fields from the A decode, so channel B's values are
         // kept; the two zero-bit flags stay true only if both channels report them.
         VFAudioCoding.DecodeChannelStatusBits(csbCh2, out m_SampleSize, out m_SampleFrequency,
            out m_ClockAccuracy, out Zf1, out Zf2);
         if (Zf1 == false) csbBit0Is0 = false;
         if (Zf2 == false) csbBit1Is0 = false;


         // Aligns the 24-bit word to the sample size: 16-bit shifts by 8, 24-bit by 0, other sizes
         // by 4; e.g. 0x123400 at 16 bits gives 0x1234, and the arithmetic shift keeps the sign.
         int shift = m_SampleSize == VFSampleSizeE.S16Bit ? 8 : m_SampleSize == VFSampleSizeE.S24Bit ? 0 : 4; // 24-bit words
         List<int> csbCh1_Samples = new List<int>();
         List<int> csbCh2_Samples = new List<int>();
         for (int i = 0; i < bits.Count; i++) {
            if (i % 2 == 0) {
               csbCh1_Samples.Add(bits[i] >> shift);
            } else {
               csbCh2_Samples.Add(bits[i] >> shift);
            }

         }
         ChannelASamples = csbCh1_Samples.ToArray();
         ChannelBSamples = csbCh2_Samples.ToArray();

         // The message stays empty when every subframe passes the parity check.
         if (parityErrors != 0) {
            parityErrorsString = parityErrors.ToString() + " of " + subFrames.Length.ToString() + " sub-frames have a parity error!";
         }
      }
   }
}
