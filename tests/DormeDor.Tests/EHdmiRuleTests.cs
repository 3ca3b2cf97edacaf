/*
 * Checks the IEC 60958 audio coding helpers in VFAudioCoding and the pass/fail tree of
 * VFTestResultNode, without any instrument. TwoBlocks builds the cell string of two consecutive
 * audio blocks from the same settings. The parity and preamble tests split that string into
 * 64-cell sub-frames, alter or decode it and parse it back. The channel status test encodes and
 * decodes the 192 status bits. The last test builds a small result tree and reads its rendered
 * text.
 */
using System.Linq;
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.eHdmiPhyTester;
using Xunit;

namespace DormeDor.Tests
{
    /// <summary>The IEC 60958 coding rules and the result tree that the eHdmi tester's (001) audio jobs rest on.</summary>
    public class EHdmiRuleTests
    {
        /// <summary>Two blocks of the 2-channel 48 kHz 16-bit stream with 1000 Hz and 500 Hz, as the cells on the line.</summary>
        private static string TwoBlocks()
        {
            // Both blocks come from one instance, called twice, and are joined as plain strings.
            VFAudioStream stream = new VFAudioStream();
            int[] tones = { 1000, 500 };
            return stream.CreateAudioStream(2, VFSampleFreqeuncyE.F48kHz, VFSampleSizeE.S16Bit, VFClockAccuracyE.Level2_1000ppm, tones)
                + stream.CreateAudioStream(2, VFSampleFreqeuncyE.F48kHz, VFSampleSizeE.S16Bit, VFClockAccuracyE.Level2_1000ppm, tones);
        }

        [Fact]
        public void BiphaseMarkChangesLevelAfterEachBitAndInTheMiddleOfAOne()
        {
            int state;
            // Trace for 0110 from level 0: each bit takes two cells, and the level flips at every
            // bit start and again mid-bit for a one. That gives 11, 01, 01, 00 and ends at level
            // 0. From level 1 every cell inverts and the end state is 1.
            Assert.Equal("11010100", VFAudioCoding.EncodeBiphaseMark("0110", 0, out state));
            Assert.Equal(0, state);
            Assert.Equal("00101011", VFAudioCoding.EncodeBiphaseMark("0110", 1, out state));
            Assert.Equal(1, state);
            Assert.Equal("0110", VFAudioCoding.DecodeBiphaseMark("11010100"));
            // The inverted encoding must decode to the same bits when one extra cell is put in
            // front of it.
            Assert.Equal("0110", VFAudioCoding.DecodeBiphaseMark("1" + "00101011"));
        }

        [Fact]
        public void ParityIsEvenAndSamplesAreTwosComplementLeastSignificantBitFirst()
        {
            // 1011 has three ones, so the parity bit is 1 to make the count even; 10111, with four
            // ones, passes the check.
            Assert.Equal(1, VFAudioCoding.GenerateEvenParity("1011"));
            Assert.True(VFAudioCoding.VerifyEvenParity("10111"));
            // Samples are written least significant bit first in the sample width: 5 is 101
            // followed by thirteen zeros. -524288 is -2^19, whose 20-bit form has only the top bit
            // set, so it comes out as nineteen zeros and then 1.
            Assert.Equal("1010000000000000", VFAudioCoding.TwosComplement(5, VFSampleSizeE.S16Bit));
            Assert.Equal("1111111111111111", VFAudioCoding.TwosComplement(-1, VFSampleSizeE.S16Bit));
            Assert.Equal("00000000000000000001", VFAudioCoding.TwosComplement(-524288, VFSampleSizeE.S20Bit));

            string preambleErrors, parityErrors;
            bool bit0Is0, bit1Is0;
            // The cells are split into sub-frames with preamble checks on, and each sub-frame is
            // decoded from biphase mark to bits before parsing.
            string[] subFrames = VFAudioCoding.SplitIntoSubFrames(TwoBlocks(), true, out preambleErrors).Select(VFAudioCoding.DecodeBiphaseMark).ToArray();
            // Flipping the first bit of sub-frame 10 makes its count of ones odd, so exactly one
            // parity error is expected.
            subFrames[10] = (subFrames[10][0] == '0' ? "1" : "0") + subFrames[10].Substring(1);
            VFAudioStream parsed = new VFAudioStream();
            parsed.ParseAudioStream(subFrames, out parityErrors, out bit0Is0, out bit1Is0);

            Assert.Equal("1 of 767 sub-frames have a parity error!", parityErrors);
            // The expected samples equal round(32767 × sin(2π f n / 48000)). For 1000 Hz at n = 25
            // that is -32767 × sin(π/24), about -4277. For 500 Hz at n = 72 the angle is 3π/2,
            // giving -32767.
            Assert.Equal(-4277, parsed.ChannelASamples[25]);
            Assert.Equal(-32767, parsed.ChannelBSamples[72]);
        }

        [Fact]
        public void ChannelStatusCarriesRateSizeAndAccuracyIn192Bits()
        {
            string status = VFAudioCoding.CreateChannelStatusFrequencyString(2, VFSampleSizeE.S24Bit, VFSampleFreqeuncyE.F44_1kHz, VFClockAccuracyE.Level1_50ppm);
            VFSampleSizeE size;
            VFSampleFreqeuncyE frequency;
            VFClockAccuracyE accuracy;
            bool bit0Is0, bit1Is0;
            // Decoding the bits just encoded must give back the same size, rate and accuracy, with
            // status bits 0 and 1 both 0.
            VFAudioCoding.DecodeChannelStatusBits(status, out size, out frequency, out accuracy, out bit0Is0, out bit1Is0);

            Assert.Equal(VFSampleSizeE.S24Bit, size);
            Assert.Equal(VFSampleFreqeuncyE.F44_1kHz, frequency);
            Assert.Equal(VFClockAccuracyE.Level1_50ppm, accuracy);
            Assert.True(bit0Is0 && bit1Is0);
            // The status string is 192 bits long for every channel count tried.
            foreach (int channels in new[] { 1, 2, 6, 8, 16 })
            {
                Assert.Equal(192, VFAudioCoding.CreateChannelStatusFrequencyString(channels, VFSampleSizeE.S16Bit, VFSampleFreqeuncyE.F48kHz, VFClockAccuracyE.Level2_1000ppm).Length);
            }
            Assert.Equal("11001000", VFAudioCoding.CreateChannelStatusFrequencyString(8, VFSampleSizeE.S16Bit, VFSampleFreqeuncyE.F48kHz, VFClockAccuracyE.Level2_1000ppm).Substring(144, 8));
            // A 191-bit string, one bit short, must throw rather than decode.
            Assert.Throws<VFAutomationException>(() => VFAudioCoding.DecodeChannelStatusBits(status.Substring(1), out size, out frequency, out accuracy, out bit0Is0, out bit1Is0));
        }

        [Fact]
        public void PreamblesMustComeInTheirPlaces()
        {
            string cells = TwoBlocks(), errors;
            // The clean two-block stream splits into 767 sub-frames, with an empty error string.
            Assert.Equal(767, VFAudioCoding.SplitIntoSubFrames(cells, true, out errors).Length);
            Assert.Equal("", errors);

            // a W preamble in the place of the M preamble of frame 10
            int at = 20 * 64;
            // The preamble is 8 cells long, so resuming at at + 8 keeps the total length
            // unchanged. GetPreAmble's second argument is chosen from the level of the cell being
            // replaced.
            string w = VFAudioCoding.GetPreAmble(VFPreAmbleE.W, cells[at] == '1' ? 0 : 1);
            VFAudioCoding.SplitIntoSubFrames(cells.Substring(0, at) + w + cells.Substring(at + 8), true, out errors);
            Assert.Equal("W Preamble found at 2 illegal position(s)!", errors);

            // A cut that starts 64 cells in and holds 20000 cells, which is 312.5 sub-frames, must
            // throw.
            Assert.Throws<VFAutomationException>(() => VFAudioCoding.SplitIntoSubFrames(cells.Substring(64, 20000), true, out errors));
        }

        [Fact]
        public void AParentPassesOnlyWhenAllItsLeavesPass()
        {
            VFTestResultNode root = new VFTestResultNode("root");
            VFTestResultNode a = root.AddSubitem("a");
            VFTestResultNode b = a.AddSubitem("b");
            root.AddSubitem("c");
            b.Result = false;
            b.Text = "bad";

            // Each level indents three more spaces and ends with CRLF. A failed leaf prints Error
            // with its Text, and every parent above it prints FAIL.
            Assert.Equal("root: FAIL\r\n   a: FAIL\r\n      b: Error (bad)\r\n   c: OK\r\n", root.GetAllNodesString());
            // Setting the leaf back to true makes the root pass again without touching the root,
            // so a parent's Result is worked out from its leaves.
            b.Result = true;
            Assert.True(root.Result);
            // AddSubitem returns the new child, whose Parent is the node it was added to.
            Assert.Same(a, b.Parent);
        }
    }
}
