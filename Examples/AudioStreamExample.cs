using System.IO;
using System.Linq;
using System.Text;
using static System.FormattableString;
using TelbeRen.DormeDor.eHdmiPhyTester;

namespace TelbeRen.DormeDor.Examples
{
    /// <summary>
    /// audio-stream: IEC 60958 audio streams (eHdmi tester, 001) built with sine tones and decoded back.
    /// audio-capture: the scope capture of such a stream, as the line of the simulator's Infiniium profile that holds it.
    /// </summary>
    public static class AudioStreamExample
    {
        /// <summary>
        /// The channel count is tones.Length, one tone per channel; the rate, size and accuracy are
        /// fixed at 48 kHz, 16 bit and Level2.
        /// </summary>
        private static string Block(VFAudioStream stream, int[] tones)
        {
            return stream.CreateAudioStream(tones.Length, VFSampleFreqeuncyE.F48kHz, VFSampleSizeE.S16Bit, VFClockAccuracyE.Level2_1000ppm, tones);
        }

        public static void Run(TextWriter output)
        {
            int[] tones = { 1000, 500 };
            VFAudioStream stream = new VFAudioStream();
            string block = Block(stream, tones);
            output.WriteLine(Invariant($"2 channels, 48 kHz, 16 bit, 1000 Hz and 500 Hz: {block.Length} cells per block at {stream.DataRate} cells/s"));
            // Two blocks from the same stream are joined and decoded as one run of cells.
            VFAudioStream decoded = Decode(block + Block(stream, tones), output);
            output.WriteLine("channel 1: " + string.Join(", ", decoded.ChannelASamples.Take(5)));
            output.WriteLine("channel 2: " + string.Join(", ", decoded.ChannelBSamples.Take(5)));

            // 6 channels: the frames carry the channel pairs 1/2, 3/4 and 5/6 in turn
            tones = new[] { 500, 750, 1000, 1500, 2000, 3000 };
            stream = new VFAudioStream();
            block = Block(stream, tones);
            output.WriteLine(Invariant($"6 channels, 48 kHz, 16 bit, 500 to 3000 Hz: {block.Length} cells per block"));
            decoded = Decode(block + Block(stream, tones), output);
            for (int channel = 0; channel < tones.Length; channel++)
            {
                // Even channels are read from A and odd ones from B. frame % 3 picks the pair:
                // channels 1/2 take frames 0, 3, 6; channels 5/6 take frames 2, 5, 8.
                int[] samples = channel % 2 == 0 ? decoded.ChannelASamples : decoded.ChannelBSamples;
                output.WriteLine(Invariant($"channel {channel + 1} ({tones[channel]} Hz): ")
                    + string.Join(", ", samples.Where((sample, frame) => frame % 3 == channel / 2).Take(4)));
            }
        }

        private static VFAudioStream Decode(string cells, TextWriter output)
        {
            string preambleErrors, parityErrors;
            bool bit0Is0, bit1Is0;
            // Every sub-frame is biphase-mark decoded before ParseAudioStream reads it.
            string[] subFrames = VFAudioCoding.SplitIntoSubFrames(cells, true, out preambleErrors).Select(VFAudioCoding.DecodeBiphaseMark).ToArray();
            VFAudioStream decoded = new VFAudioStream();
            decoded.ParseAudioStream(subFrames, out parityErrors, out bit0Is0, out bit1Is0);
            // An empty error string means no error was found.
            output.WriteLine(Invariant($"decoded {subFrames.Length} sub-frames: {decoded.SampleFrequency}, {decoded.SampleSize}, {decoded.ClockAccuracy}, ")
                + "parity " + (parityErrors == "" ? "OK" : parityErrors) + ", preambles " + (preambleErrors == "" ? "OK" : preambleErrors)
                + ", channel status bit 0 = " + (bit0Is0 ? "0" : "1"));
            return decoded;
        }

        /// <summary>
        /// The scope's capture of a 2-channel 48 kHz 16-bit stream (1000 Hz and 500 Hz) at 100 MSa/s, 0.05 V and 0.45 V,
        /// from 5 sub-frames before a block on, written as the Infiniium profile line that answers
        /// ":WAVeform:DATA? 0,&lt;samples&gt;"; corrupt turns the M preamble of frame 100 into a B preamble.
        /// </summary>
        public static void WriteCapture(string path, int samples, bool corrupt, TextWriter output)
        {
            const double sampleRate = 100e6;
            int[] tones = { 1000, 500 };
            VFAudioStream stream = new VFAudioStream();
            StringBuilder cells = new StringBuilder(Block(stream, tones));
            // A sub-frame is 64 cells and a frame is 2 sub-frames. start lies 5 sub-frames before
            // the end of the first block. frame100 is blockLength + 12800, the first cell of frame
            // 100 of the second block.
            int blockLength = cells.Length, start = blockLength - 5 * 64, frame100 = blockLength + 100 * 2 * 64;
            // Blocks are added until the cells reach past start plus samples × DataRate / 1e8.
            // When corrupting, they must also cover the 8 preamble cells at frame100.
            while (cells.Length <= start + samples * stream.DataRate / sampleRate || (corrupt && cells.Length <= frame100 + 8))
            {
                cells.Append(Block(stream, tones));
            }
            if (corrupt)
            {
                // The 8-cell preamble is replaced by a B preamble. Its second argument is 0 when
                // the old preamble starts with '1', otherwise 1.
                cells.Remove(frame100, 8).Insert(frame100, VFAudioCoding.GetPreAmble(VFPreAmbleE.B, cells[frame100] == '1' ? 0 : 1));
            }
            StringBuilder line = new StringBuilder(Invariant($":WAVeform:DATA? 0,{samples}="));
            for (int k = 0; k < samples; k++)
            {
                // Sample k takes the cell at k × DataRate / 1e8, truncated: '1' gives 0.45, any
                // other cell 0.05.
                line.Append(k == 0 ? "" : ",").Append(cells[start + (int)(k * stream.DataRate / sampleRate)] == '1' ? "0.45" : "0.05");
            }
            File.WriteAllText(path, line.Append('\n').ToString());
            output.WriteLine(Invariant($"{samples} samples at 100 MSa/s of {cells.Length} cells")
                + (corrupt ? ", M preamble of frame 100 turned into a B" : "") + " written to " + path);
        }
    }
}
