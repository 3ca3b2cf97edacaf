/*
 * Gives any IM8000IsiOutChannel its ISI behavior on top of the IsiChannel parameters the channel
 * exposes. Availability is worked out once and cached on the channel through its
 * IsiAvailabilityQueried and IsiAvailable properties. A positive answer also pushes the channel's
 * frequency and insertion loss limits into the static M8000IsiPointFactory. A custom ISI channel
 * is applied by setting the CUSTom preset, then a one- or two-point mode matching the point count,
 * then writing the points inside a transaction.
 */
using TelbeRen.DormeDor.Base;
using System;

namespace TelbeRen.DormeDor.Instruments
{
    public static class M8000IsiOutChannelExtensionMethods
    {
        /// <summary>
        /// Only the first call probes; later calls return the stored IsiAvailable. The queried flag
        /// is set on both branches, so a failed probe is stored too.
        /// </summary>
        public static bool IsIsiAvailable(this IM8000IsiOutChannel channel)
        {
            if (!channel.IsiAvailabilityQueried)
            {
                // The && short-circuits, so without the AdjustableIsi option no probe write is
                // sent.
                if (channel.IsOptionInstalled(M8000OptionE.AdjustableIsi) && channel.CheckIsiGenerationAvailability())
                {
                    channel.IsiAvailable = true;
                    channel.InitializeIsiPointFactory();
                }
                else
                {
                    channel.IsiAvailable = false;
                }
                channel.IsiAvailabilityQueried = true;
            }
            return channel.IsiAvailable;
        }

        public static void InitializeIsiPointFactory(this IM8000IsiOutChannel channel)
        {
            // Limits come only from the IsiFrequency1 and IsiInsertionLoss1 ranges and are set
            // through static calls, not on this channel instance.
            M8000IsiPointFactory.SetFrequencyLimits(channel.GetIsiFrequencyMin(), channel.GetIsiFrequencyMax());
            M8000IsiPointFactory.SetInsertionLossLimits(channel.GetIsiLossMin(), channel.GetIsiLossMax());
        }

        public static bool CheckIsiGenerationAvailability(this IM8000IsiOutChannel channel)
        {
            bool result = true;
            try
            {
                // Probes by writing ISI state off, so a successful check also leaves ISI disabled;
                // any exception from the write counts as unavailable.
                channel.SetIsiState(false);
            }
            catch
            {
                result = false;
            }

            return result;
        }

        public static bool GetIsiState(this IM8000IsiOutChannel channel)
        {
            return channel.IsiChannel.IsiState.Get();
        }
        public static void SetIsiState(this IM8000IsiOutChannel channel, bool state)
        {
            channel.IsiChannel.IsiState.Set(state);
        }



        public static M8000IsiPresetE GetIsiPreset(this IM8000IsiOutChannel channel)
        {
            // Converts between M8000IsiPresetE and M8000InstrumentIsiPresetE by numeric cast, so
            // both enums need the same integer for each preset.
            return (M8000IsiPresetE)channel.IsiChannel.IsiPreset.Get();
        }
        public static void SetIsiPreset(this IM8000IsiOutChannel channel, M8000IsiPresetE preset)
        {
            channel.IsiChannel.IsiPreset.Set((M8000InstrumentIsiPresetE)preset);
        }
        public static void SetIsiCustomChannel(this IM8000IsiOutChannel channel, M8000IsiChannel customChannel)
        {
            // The preset is set before the point count is checked, so with 0 or 3 points the
            // channel is already on CUSTom when the exception is thrown. Two points select PTWO
            // and write both pairs.
            channel.SetIsiPreset(M8000IsiPresetE.CUSTom);

            M8000IsiPoint[] points = customChannel.GetIsiPoints();
            if(points.Length == 1)
            {
                channel.SetIsiMode(M8000IsiModeE.PONE);
                channel.SetIsiPoint(points[0]);
            }
            else if (points.Length == 2)
            {
                channel.SetIsiMode(M8000IsiModeE.PTWO);
                channel.SetIsiTwoPoints(points[0], points[1]);
            }
            else
            {
                throw new Exception(string.Format("Received {0} points, but only one or two points can be processed", points.Length));
            }
        }

        public static M8000IsiModeE GetIsiMode(this IM8000IsiOutChannel channel)
        {
            return channel.IsiChannel.IsiMode.Get();
        }
        public static void SetIsiMode(this IM8000IsiOutChannel channel, M8000IsiModeE mode)
        {
            channel.IsiChannel.IsiMode.Set(mode);
        }



        public static double GetIsiFrequency1(this IM8000IsiOutChannel channel)
        {
            return channel.IsiChannel.IsiFrequency1.Get();
        }
        public static double GetIsiFrequency2(this IM8000IsiOutChannel channel)
        {
            return channel.IsiChannel.IsiFrequency2.Get();
        }
        public static double GetIsiFrequencyMin(this IM8000IsiOutChannel channel)
        {
            return channel.IsiChannel.IsiFrequency1.GetMin();
        }
        public static double GetIsiFrequencyMax(this IM8000IsiOutChannel channel)
        {
            return channel.IsiChannel.IsiFrequency1.GetMax();
        }
        public static double GetIsiInsertionLoss1(this IM8000IsiOutChannel channel)
        {
            return channel.IsiChannel.IsiInsertionLoss1.Get();
        }
        public static double GetIsiInsertionLoss2(this IM8000IsiOutChannel channel)
        {
            return channel.IsiChannel.IsiInsertionLoss2.Get();
        }
        public static double GetIsiLossMin(this IM8000IsiOutChannel channel)
        {
            return channel.IsiChannel.IsiInsertionLoss1.GetMin();
        }
        public static double GetIsiLossMax(this IM8000IsiOutChannel channel)
        {
            return channel.IsiChannel.IsiInsertionLoss1.GetMax();
        }


        public static void SetIsiPoint(this IM8000IsiOutChannel channel, M8000IsiPoint point)
        {
            // Frequency and insertion loss go out between BeginTransaction and ExecuteTransaction
            // as one group; SetIsiTwoPoints does the same for both pairs.
            channel.IsiChannel.BeginTransaction();
            channel.IsiChannel.IsiFrequency1.Set(point.Frequency);
            channel.IsiChannel.IsiInsertionLoss1.Set(point.InsertionLoss);
            channel.IsiChannel.ExecuteTransaction();
        }
        public static void SetIsiTwoPoints(this IM8000IsiOutChannel channel, M8000IsiPoint point1, M8000IsiPoint point2)
        {
            channel.IsiChannel.BeginTransaction();
            channel.IsiChannel.IsiFrequency1.Set(point1.Frequency);
            channel.IsiChannel.IsiInsertionLoss1.Set(point1.InsertionLoss);
            channel.IsiChannel.IsiFrequency2.Set(point2.Frequency);
            channel.IsiChannel.IsiInsertionLoss2.Set(point2.InsertionLoss);
            channel.IsiChannel.ExecuteTransaction();
        }
    }

}
