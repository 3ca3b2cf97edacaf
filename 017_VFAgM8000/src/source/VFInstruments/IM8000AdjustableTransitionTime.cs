/*
 * Reads and writes a channel's transition time through its TransitionTimeChannel.TransitionTime
 * parameter, and checks support by trying a read. As a result, the setter that checks availability
 * costs one extra instrument query per call.
 */
namespace TelbeRen.DormeDor.Instruments
{
    public static class AdjustableTransitionTimeExtensionMethods
    {
        /// <summary>
        /// Returns <code>true</code> if the transition adjustment is available
        /// on the target platform.
        /// </summary>
        public static bool IsTransitionAdjustmentAvailable(this IM8000AdjustableTransitionTime channel)
        {
            bool isAvailable = true;
            // Any exception from the read counts as "not available", whatever its cause; nothing
            // is rethrown or logged.
            try
            {
                channel.TransitionTimeChannel.TransitionTime.Get();
            }
            catch
            {
                isAvailable = false;
            }
            return isAvailable;
        }

        public static M8000TransitionTimeE GetTransionTime(this IM8000AdjustableTransitionTime channel)
        {
            return channel.TransitionTimeChannel.TransitionTime.Get();
        }

        public static void SetTransitionTime(this IM8000AdjustableTransitionTime channel, M8000TransitionTimeE transTime)
        {
            channel.TransitionTimeChannel.TransitionTime.Set(transTime);
        }

        public static void SetTransitionTimeIfAvailable(this IM8000AdjustableTransitionTime channel, M8000TransitionTimeE transTime)
        {
            // If the probe read throws, the write is skipped silently.
            if (channel.IsTransitionAdjustmentAvailable())
            {
                channel.SetTransitionTime(transTime);
            }
        }
    }
}
