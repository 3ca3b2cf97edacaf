/*
 * Common base for M819x AWG modules. It exposes memory configuration, finds the module's system
 * and data-out channels by identifier prefix, and decides which data-out channels are active from
 * the "004" and "002" options. When both options are present, the user is asked once per module
 * instance whether the AWG has four or two channels, and the answer is kept for later calls.
 */
using TelbeRen.DormeDor.Base;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelbeRen.DormeDor.Instruments
{
    public abstract class M819xAModule : M8020AModule
    {
        public abstract IInstrumentParameter<M8000MemoryConfigurationE> MemoryConfiguration { get; }

        /// <summary>
        /// Single throws unless exactly one system channel's identifier starts with this module's
        /// identifier.
        /// </summary>
        public M819xASystemChannel SystemChannel => System.GetAllChannels<M819xASystemChannel>()
            .Single(channel => channel.Identifier.StartsWith(Identifier));

        /// <summary>
        /// Reports every option as not installed.
        /// </summary>
        public override bool IsOptionInstalled(M8000OptionE option)
        {
            return false;
        }

        public override bool BoundSequenceCanBeRestarted
        {
            get
            {
                // Each read makes one instrument query; NONE, DUAL, FOUR and IFO allow a restart,
                // and every other configuration does not.
                M8000MemoryConfigurationE memoryConfiguration = MemoryConfiguration.Get();
                return (memoryConfiguration == M8000MemoryConfigurationE.NONE) ||
                    (memoryConfiguration == M8000MemoryConfigurationE.DUAL) ||
                    (memoryConfiguration == M8000MemoryConfigurationE.FOUR) ||
                    (memoryConfiguration == M8000MemoryConfigurationE.IFO);
            }
        }

        internal M819xAModule(string name, VFAgM8000 system, string identifier, IEnumerable<string> availableOptions, IEnumerable<string> channelIdentifiers)
            : base(name, system, identifier, availableOptions, channelIdentifiers)
        {
        }

        /// <summary>
        /// The flag keeps the prompt from appearing twice. The count holds the answer (4 or 2) for
        /// later calls and stays 0 if the user cancelled.
        /// </summary>
        private bool m_NumberOfChannelsAlreadyQueriedFromUser;
        private int m_NumberOfChannels = 0;

        internal override IEnumerable<VFAgM8000Channel> GetActiveChannels(List<VFAgM8000Channel> allChannels)
        {
            var activeChannels = allChannels
                .Where(channel => channel.Identifier.StartsWith(Identifier))
                .ToList();

            var isFourChannelAwg = IsFourChannelAwg();
            var isTwoChannelAwg = IsTwoChannelAwg();
            if (isFourChannelAwg && isTwoChannelAwg)
            {
                // Starts as Cancel so that, once the prompt has been shown, later calls decide
                // only from the stored count.
                var result = UserInteraction.ResultE.Cancel;
                if (!m_NumberOfChannelsAlreadyQueriedFromUser)
                {
                    result = Services.UserInteraction.ShowMessage(
                        "M8070 Demo License Detected.\n" +
                        "When your AWG is a 4 channel model press YES.\n" +
                        "When your AWG is a 2 channel model press NO.\n" +
                        "Else press CANCEL.",
                        "Is Four Channel AWG?",
                        UserInteraction.OptionsE.YesNoCancel,
                        UserInteraction.IconE.Question,
                        UserInteraction.DefaultOptionE.Option1
                    );
                    m_NumberOfChannelsAlreadyQueriedFromUser = true;
                }

                // Example: on the first call the user presses No, the count becomes 2, and
                // DataOut2 and DataOut3 are dropped; later calls skip the prompt and match the
                // stored 2. If the first answer was Cancel, the count stays 0, and this call and
                // every later one throw without asking again.
                if (result == UserInteraction.ResultE.Yes || m_NumberOfChannels == 4)
                {
                    isFourChannelAwg = true;
                    isTwoChannelAwg = false;
                    m_NumberOfChannels = 4;
                }
                else if (result == UserInteraction.ResultE.No || m_NumberOfChannels == 2)
                {
                    isFourChannelAwg = false;
                    isTwoChannelAwg = true;
                    m_NumberOfChannels = 2;
                }
                else
                {
                    throw new System.Exception("Number of AWG channels can not be determined");
                }
            }

            // With only "002", data-out channels 2 and 3 are dropped, leaving 1 and 4 plus the
            // non-data channels; with neither option the call throws.
            if (!isFourChannelAwg)
            {
                if (isTwoChannelAwg)
                {
                    RemoveChannelTwoAndThree(activeChannels);
                }
                else
                {
                    throw new NotSupportedException("Unknown number of AWG Channels. Currently only four and two channels are supported.");
                }
            }

            return activeChannels;
        }

        private bool IsFourChannelAwg()
        {
            return AvailableOptions.Contains("004");
        }

        private bool IsTwoChannelAwg()
        {
            return AvailableOptions.Contains("002");
        }

        private static void RemoveChannelTwoAndThree(List<VFAgM8000Channel> channels)
        {
            // Matching is by identifier suffix, within this module's channels only.
            channels.RemoveAll(channel => channel.Identifier.EndsWith("DataOut2"));
            channels.RemoveAll(channel => channel.Identifier.EndsWith("DataOut3"));
        }

        /// <summary>
        /// Searches every system channel of this module, not just the active ones; First throws if
        /// no identifier ends with DataOut plus the given number.
        /// </summary>
        public VFAgM8000Channel GetDataOutChannel(int channelNumber)
        {
            return System.GetAllChannels<VFAgM8000Channel>()
                .Where(channel => channel.Identifier.StartsWith(Identifier))
                .Where(channel => channel.Identifier.EndsWith($"DataOut{channelNumber}"))
                .First();
        }
    }
}
