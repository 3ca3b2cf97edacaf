/*
 * Covers the DCA plug-in in two ways. A host run against the simulator sets the time base,
 * averaging and a math function, then reads waveforms. A direct check reads VFAgDcaChannel's spec
 * values for a module number set before Init.
 */
using System;
using System.Linq;
using InstrumentSimulator;
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Instruments;
using Xunit;

namespace DormeDor.Tests
{
    public class DcaTests
    {
        [Fact]
        public void HostRunsTheDcaJobOnTheSimulator()
        {
            // FuntionSet is the plug-in's member name as spelled; FUNCtion1 is set to ADD of
            // channels 1 and 2 and read back.
            string output = Simulated.RunHost("DCAJ", "VF.Instruments.dll",
                "SetTimeBaseRange(1E-10)", "QueryDouble(\"Range\", \":TIMebase:RANGe?\")", "SetNoAverages(16)", "GetNoAverages()",
                "FuntionSet(FUNCtion1, ADD, CHANnel1, CHANnel2)", "FunctionGet(FUNCtion1)",
                "GetWaveform(FUNCtion1)", "GetWaveformXAxis(FUNCtion1)");

            Assert.Contains("QueryDouble(\"Range\", \":TIMebase:RANGe?\") = 1E-10", output);
            Assert.Contains("GetNoAverages() = 16", output);
            Assert.Contains("FunctionGet(FUNCtion1) = ADD", output);
            // Each waveform call prints one line, and splitting it on commas gives its points:
            // eight each for Y and X. The first two X points, 2.4E-08 and 2.4001E-08, are 1E-12
            // apart.
            string[] lines = output.Split('\n');
            string y = lines.Single(l => l.StartsWith("GetWaveform(")), x = lines.Single(l => l.StartsWith("GetWaveformXAxis("));
            Assert.Equal(8, y.Split(',').Length);
            Assert.Equal(8, x.Split(',').Length);
            Assert.Contains("= 2.4E-08, 2.4001E-08,", x);
        }

        [Fact]
        public void ChannelSpecTableFollowsModuleAndBandwidth()
        {
            // ModuleProductNumber is set before Init, which depends on it: after the number
            // changes, Init for the second channel throws.
            VFAgDcaChannel channel = new VFAgDcaChannel { ModuleProductNumber = "86118A" };
            channel.Init(VFAgDcaChannel.ChannelOrderInModule.First);
            channel.CurrentChannelAttenuation = new VFValue("Attenuation", 20, UnitType.V);

            Assert.Equal(5e10, channel.BandwidthThreshold);
            Assert.Equal(UnitType.Hz, channel.MaxFrequency.Unit);
            // MinAmplitude is compared with 0.008 × 10 × 1.001 to twelve decimals, with the 20 V
            // attenuation already set.
            Assert.Equal(0.008 * 10 * 1.001, channel.MinAmplitude.Value, 12);
            // LevelSpecRelativeToOffset follows CurrentChannelBandwidth: 1 for Low, 3 for High.
            channel.CurrentChannelBandwidth = VFAgDcaChannel.ChannelBandwidthType.Low;
            Assert.Equal(1, channel.LevelSpecRelativeToOffset.Value);
            channel.CurrentChannelBandwidth = VFAgDcaChannel.ChannelBandwidthType.High;
            Assert.Equal(3, channel.LevelSpecRelativeToOffset.Value);

            channel.ModuleProductNumber = "86105C";
            Assert.Throws<ApplicationException>(() => channel.Init(VFAgDcaChannel.ChannelOrderInModule.Second));
        }
    }
}
