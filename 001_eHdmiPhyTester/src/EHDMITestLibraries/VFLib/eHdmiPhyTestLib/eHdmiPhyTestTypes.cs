/*
 * Defines the enums used for tester configuration: eARC sequencer events, system configuration,
 * instrument choice and audio stream settings such as channels, sample rate, sample size, clock
 * accuracy, format and coding type. Many enums end in an NA member (or Undefined), but
 * VFPreAmbleE, VFBitRecoveryE, EarcSequencerEventsE, SystemConfigE, CmInstrumentE and
 * VFAudioCodingTypeE have no such member.
 */
using System;

namespace TelbeRen.DormeDor.eHdmiPhyTester
{
    /// <summary>
    /// Members use implicit values from 0 in the order declared, so inserting or reordering members
    /// changes every later value.
    /// </summary>
    public enum EarcSequencerEventsE
    {
        EventEarcRead,
        EventEarcDeviceId0x74,
        EventEarcReadOffset,
        EventEarcCont,
        EventEarcStop,
        EventEarcWrite,
        EventEarcWriteOffset,
        EventStatCapChng00,
        EventStatCapChng11,
        EventStatCapChng10,
        EventStatCapChng01,
        EventDeviceId0xA0,
        EventCdsOffset,
        EventLatencyOffset
    }

    /// <summary>
    /// SystemConfigE is the only enum here marked Serializable.
    /// </summary>
    [Serializable]
    public enum SystemConfigE
    {
        HEAC,
        eARC
    }

    public enum CmInstrumentE
    {
        AWG_81150A,
        AWG_81160A,
        DSGA
    }

    public enum VFHeacConnectionE
    {
        AudioProtocolTesting,
        AudioProtocolTestingSing,
        AudioPhyTesting,
        AudioPhyTestingSing,
        Undefined
    }

    public enum VFAudioChannelsE
    {
        Channels_2,
        Channels_3,
        Channels_4,
        Channels_5,
        Channels_6,
        Channels_7,
        Channels_8,
        NA
    }

    public enum VFSampleFreqeuncyE
    {
        F32kHz,
        F44_1kHz,
        F48kHz,
        F88_2kHz,
        F96kHz,
        F176_4kHz,
        F192kHz,
        NA
    }

    public enum VFAudioChannelFreqE
    {
        F500,
        F750,
        F1000,
        F1500,
        F2000,
        F2500,
        F3000,
        F4000,
        NA
    }

    public enum VFSampleSizeE
    {
        S16Bit,
        S20Bit,
        S24Bit,
        /// <summary>
        /// NotIndicated is a separate member from NA and has a different value.
        /// </summary>
        NotIndicated,
        NA
    }
    
    public enum VFPreAmbleE
    {
        B,
        M,
        W
    }

    public enum VFClockAccuracyE
    {
        Level1_50ppm,
        Level2_1000ppm,
        Level3_Variable,
        NA
    }

    public enum VFBitRecoveryE
    {
        CenterValue,
        WeightedBitValue,
        MaxOccurrence
    }

    public enum VFFormatE
    {
        Channels_2,
        Channels_8,
        NA
    }

    public enum VFMinimumEarcDataRateE
    {
        F4_096,
        F5_6448,
        F6_144,
        NA
    }

    public enum VFDiffEarcDutyCycleE
    {
        /// <summary>
        /// Each value equals the number in its name, so casting to int gives 10 to 90 in steps of
        /// 5; NA is 91, just above the highest value.
        /// </summary>
        DC10 = 10,
        DC15 = 15,
        DC20 = 20,
        DC25 = 25,
        DC30 = 30,
        DC35 = 35,
        DC40 = 40,
        DC45 = 45,
        DC50 = 50,
        DC55 = 55,
        DC60 = 60,
        DC65 = 65,
        DC70 = 70,
        DC75 = 75,
        DC80 = 80,
        DC85 = 85,
        DC90 = 90,
        NA = 91
    }

    public enum VFAudioCodingTypeE
    {
        ReferToStreamHeader,
        IEC60958_PCM,
        AC3,
        MPEG1,
        MP3,
        MPEG2,
        AAC,
        DTS,
        ATRAC
    }
}
