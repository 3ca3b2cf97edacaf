/*
 * Holds shared value types for the test setup: a 16-bit value paired with a count of invalid bits,
 * enums that pick variants, test modes, instruments and DUT access, and a frame holding an
 * optional Guid and raw bytes. Members tagged with a DataAnnotations Display attribute carry a
 * readable name alongside the identifier. The types hold plain fields with no logic or checks.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace TelbeRen.DormeDor.SerialBusProducts.IEEEOpenProduct
{
    /// <summary>
    /// Pairs a 16-bit value with a count of invalid bits; the setters accept any int, so nothing
    /// limits the count to 0..16, and a default instance has both values at zero.
    /// </summary>
    public struct UshortExtended
    {
        private int numberOfInvalidBits;
        private ushort data;

        public ushort Data
        {
            get
            {
                return data;
            }

            set
            {
                data = value;
            }
        }

        public int NumberOfInvalidBits
        {
            get
            {
                return numberOfInvalidBits;
            }

            set
            {
                numberOfInvalidBits = value;
            }
        }
    }

    public enum AmplitudeTrendE
    {
        Constant = 0,
        Increasing = 1,
        Decreasing = 2
    }

    public enum DiagrammTypeE
    {
        CalibrationRMS = 0,
        CalibrationClkFreq = 1,
        CalibrationSNR = 2,
        RxTest = 3,
        FrameGenerator = 4,
        BerTest = 5
    }

    public enum IEEEVariantE
    {
        /// <summary>
        /// The identifiers begin with an underscore because C# names cannot start with a digit; the
        /// Display name keeps the readable form.
        /// </summary>
        [Display(Name = "1000MBase-T1")]
        _1000MBaseT1 = 0,
        [Display(Name = "100MBase-T1")]
        _100MBaseT1 = 1,
        /// <summary>
        /// These three members have no Display attribute.
        /// </summary>
        _2_5Gbps = 2,
        _5Gbps = 3,
        _10Gbps = 4,
    }

    public enum SpecVersionE
    {
        [Display(Name = "IEEE 802.3bp-2016-1GB")]
        IEEE802_3bp = 0,
        [Display(Name = "IEEE 802.3bw-2015-100MBit")]
        IEEE802_3bw = 1,
        [Display(Name = "IEEE 802.3bz-2016_NBase-T")]
        IEEE802_3bz = 2,
        [Display(Name = "IEEE 802.3an-10GBASE-T")]
        IEEE802_3an = 3
    }

    public enum TestModeE
    {
        Normal = 0,
        TestMode1 = 1,
        TestMode2 = 2,
        TestMode3 = 3,
        TestMode4 = 4,
        TestMode5 = 5,
        TestMode6 = 6,
        TestMode7 = 7
    }

    public enum TestPointE
    {
        TP1 = 0,
        TP2 = 1,
        TP3 = 2
    }

    public enum SjFrequencyE
    {
        _2MHz = 0,
        _10MHz = 1
    }

    public enum IEEEOpenLinkPartnerE
    {
        [Display(Name = "Master or Slave")]
        Auto = 0,
        [Display(Name = "Only Master")]
        Master = 1,
        [Display(Name = "Only Slave")]
        Slave = 2
    }

    public enum DutInteractionE
    {
        [Display(Name = "Standard: DUT control through scripts with data loopback analysis")]
        Standard = 0,
        [Display(Name = "Scripting: DUT access through customized scripts")]
        Scripting = 1,
        [Display(Name = "Manual: dialog interaction with data loopback analysis")]
        Manual = 2,
        [Display(Name = "AUTOSAR Udp stack")]
        UdpNm = 3,
        [Display(Name = "Custom defined Api")]
        CustomDll = 4
    }


    public enum SignalGeneratorE
    {
        /// <summary>
        /// As the first member without an explicit value, RadMoon2 is 0.
        /// </summary>
        [Display(Name = "APM1000E")]
        RadMoon2,
    }

    public enum NoiseGeneratorE
    {
        /// <summary>
        /// Implicit values: AWG_81160A is 0 and M8190A is 1.
        /// </summary>
        AWG_81160A,
        M8190A,
    }

    public enum DsoModeE
    {
        None = 0,
        Differential1_3 = 1,
        Probe1 = 2
    }
    
    /// <summary>
    /// A default instance has hasGuid false, an empty Guid and null dataBytes; copying the struct
    /// copies the array reference, so copies share one byte array.
    /// </summary>
    public struct FrameContainer
    {
        public bool hasGuid;
        public Guid guid;
        public byte[] dataBytes;
    }
}
