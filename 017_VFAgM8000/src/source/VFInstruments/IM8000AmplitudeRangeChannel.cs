/*
 * Sets amplitude auto-range and a fixed amplitude range on a channel's AmplitudeRangeChannel.
 */
namespace TelbeRen.DormeDor.Instruments
{
    public static class M8000AmplitudeRangeChannelExtensionMethods
    {
        public static void SetAmplitudeAutoRange(this IM8000AmplitudeRangeChannel channel, bool enable)
        {
            channel.AmplitudeRangeChannel.AmplitudeAutoRange.Set(enable);
        }

        public static void SetAmplitudeRange(this IM8000AmplitudeRangeChannel channel, M8000DataOutAmpRangeE range)
        {
            // The cast converts between the two enum types by underlying numeric value, so both
            // enums must keep matching values.
            channel.AmplitudeRangeChannel.AmplitudeRange.Set((M8000InstrumentDataOutAmpRangeE)range);
        }
    }
}
