/*
 * Extension methods give an IM8000AmplifierOutChannel typed get and set access to coupling,
 * polarity, termination model, amplitude, offset, output state and termination voltage. Each call
 * goes straight to the matching AmplifierChannel parameter. The SetLevels overloads write several
 * of these in a fixed order, one instrument write per parameter. The VFLevels overload first maps
 * its termination mode to a termination model.
 */
namespace TelbeRen.DormeDor.Instruments
{
    public static class M8000AmplifierOutChannelExtensionMethods
    {
        #region M8000CouplingE
        public static M8000CouplingE GetCoupling(this IM8000AmplifierOutChannel channel)
        {
            return channel.AmplifierChannel.OutputCoupling.Get();
        }

        public static void SetCoupling(this IM8000AmplifierOutChannel channel, M8000CouplingE coupling)
        {
            channel.AmplifierChannel.OutputCoupling.Set(coupling);
        }
        #endregion

        #region M8000PolarityE
        public static M8000PolarityE GetPolarity(this IM8000AmplifierOutChannel channel)
        {
            return channel.AmplifierChannel.OutputPolarity.Get();
        }

        public static void SetPolarity(this IM8000AmplifierOutChannel channel, M8000PolarityE polarity)
        {
            channel.AmplifierChannel.OutputPolarity.Set(polarity);
        }
        #endregion

        #region M8000TerminationModelE
        public static void SetOutputTerminationModel(this IM8000AmplifierOutChannel channel, M8000TerminationModelE model)
        {
            channel.AmplifierChannel.TerminationModel.Set(model);
        }

        public static M8000TerminationModelE GetTerminationModel(this IM8000AmplifierOutChannel channel)
        {
            return channel.AmplifierChannel.TerminationModel.Get();
        }
        #endregion

        #region Amplitude
        public static void SetAmplitude(this IM8000AmplifierOutChannel channel, double amplitude)
        {
            channel.AmplifierChannel.Amplitude.Set(amplitude);
        }

        /// <summary>
        /// Limits are whatever the Amplitude parameter's GetMax and GetMin report; offset and
        /// termination voltage follow the same pattern.
        /// </summary>
        public static double GetMaxAmplitude(this IM8000AmplifierOutChannel channel)
        {
            return channel.AmplifierChannel.Amplitude.GetMax();
        }

        public static double GetMinAmplitude(this IM8000AmplifierOutChannel channel)
        {
            return channel.AmplifierChannel.Amplitude.GetMin();
        }

        public static double GetAmplitude(this IM8000AmplifierOutChannel channel)
        {
            return channel.AmplifierChannel.Amplitude.Get();
        }
        #endregion

        #region Offset
        public static void SetOffset(this IM8000AmplifierOutChannel channel, double offset)
        {
            channel.AmplifierChannel.Offset.Set(offset);
        }

        public static double GetOffset(this IM8000AmplifierOutChannel channel)
        {
            return channel.AmplifierChannel.Offset.Get();
        }

        public static double GetMaxOffset(this IM8000AmplifierOutChannel channel)
        {
            return channel.AmplifierChannel.Offset.GetMax();
        }

        public static double GetMinOffset(this IM8000AmplifierOutChannel channel)
        {
            return channel.AmplifierChannel.Offset.GetMin();
        }

        /// <summary>
        /// Offset is written before amplitude here, while the three-argument overload writes
        /// amplitude first. Each Set is a separate write, so the instrument sees the new offset
        /// together with the old amplitude in between.
        /// </summary>
        public static void SetLevels(this IM8000AmplifierOutChannel channel, double amplitude, double offset)
        {
            channel.AmplifierChannel.Offset.Set(offset);
            channel.AmplifierChannel.Amplitude.Set(amplitude);
        }
        #endregion

        #region Output
        /// <summary>
        /// Turns the output on or off through OutputState; GetOutput reads the same parameter back.
        /// </summary>
        public static void SetOutput(this IM8000AmplifierOutChannel channel, bool enable)
        {
            channel.AmplifierChannel.OutputState.Set(enable);
        }

        public static bool GetOutput(this IM8000AmplifierOutChannel channel)
        {
            return channel.AmplifierChannel.OutputState.Get();
        }
        #endregion

        #region TerminationVoltage
        public static double GetTerminationVoltage(this IM8000AmplifierOutChannel channel)
        {
            return channel.AmplifierChannel.TerminationVoltage.Get();
        }

        public static double GetMaxTerminationVoltage(this IM8000AmplifierOutChannel channel)
        {
            return channel.AmplifierChannel.TerminationVoltage.GetMax();
        }

        public static double GetMinTerminationVoltage(this IM8000AmplifierOutChannel channel)
        {
            return channel.AmplifierChannel.TerminationVoltage.GetMin();
        }

        /// <summary>
        /// No range check is made here; GetMinTerminationVoltage and GetMaxTerminationVoltage give
        /// the bounds the parameter reports.
        /// </summary>
        public static void SetTerminationVoltage(this IM8000AmplifierOutChannel channel, double dcTermAmplitude)
        {
            channel.AmplifierChannel.TerminationVoltage.Set(dcTermAmplitude);
        }

        /// <summary>
        /// Writes amplitude, then offset, then termination voltage as three separate writes; a
        /// throw from a later Set does not undo the earlier ones.
        /// </summary>
        public static void SetLevels(this IM8000AmplifierOutChannel channel, double amplitude, double offset, double termination)
        {
            channel.AmplifierChannel.Amplitude.Set(amplitude);
            channel.AmplifierChannel.Offset.Set(offset);
            channel.AmplifierChannel.TerminationVoltage.Set(termination);
        }
        #endregion


        public static void SetLevels(this IM8000AmplifierOutChannel channel, VFLevels level)
        {
            // The mapping runs before any write, so an unsupported termination mode throws without
            // touching the channel.
            M8000TerminationModelE terminationModel = GetM8000TerminationModelFromTerminationMode(level.TerminationMode);

            // The model goes first, so the amplitude, offset and termination writes that follow
            // are made under the new model.
            channel.AmplifierChannel.TerminationModel.Set(terminationModel);
            channel.AmplifierChannel.Amplitude.Set(level.OutDifferentialAmplitude);
            channel.AmplifierChannel.Offset.Set(level.OutOffset);
            channel.AmplifierChannel.TerminationVoltage.Set(level.TerminationVoltage);
        }

        private static M8000TerminationModelE GetM8000TerminationModelFromTerminationMode(TerminationModeE terminationMode)
        {
            // UNTERM maps to the unbalanced model and Terminated to the balanced one; no other
            // mode is accepted.
            switch (terminationMode)
            {
                case TerminationModeE.UNTERM:
                    return M8000TerminationModelE.UNBalanced;
                case TerminationModeE.Terminated:
                    return M8000TerminationModelE.BALanced;
                // IntoOpen shares the default branch, so any unlisted value also throws with the
                // Into Open message.
                case TerminationModeE.IntoOpen:
                default:
                    throw new System.Exception("Termination mode Into Open is not supported.");
            }
        }
    }
}
