/*
 * Defines a module type that can run in a mux mode paired with a data module. It builds its
 * channels and reads and changes the mux mode through an M8062AScpiModule. It also links its clock
 * generator channel to the paired module's clock generator. GetMuxStatus reads the mode from the
 * instrument when connected and from an in-memory status when not, and EnableMux, IsMuxEnabled and
 * GetCorrespondingM8041AModuleIdentifier all go through it. GetActiveChannels returns nothing
 * unless the system reports mux enabled for this module.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelbeRen.DormeDor.Base;

namespace TelbeRen.DormeDor.Instruments
{
    public class M8062AModule : M8000Module
    {
        public static string OfflineOptions = "M8062A,G32,C32,0A3,0A4,0G4,0G5,UED,UA3,UA4,UG4,UG5,0G6,0S1,0S2,0S3,0S4,U14";
        public static string OfflineIdentifiers = "ModuleID.ClkGen,ModuleID.DataIn,ModuleID.DataOut,ModuleID.ClnClkOut,ModuleID.MuxMode,ModuleID.ElectIdleIn,"
            + "ModuleID.DataIn1,ModuleID.DataIn2,ModuleID.ClkOut";

        private M8062AScpiModule m_ScpiModule;
        /// <summary>
        /// Status returned while disconnected. EnableMux updates its Mode, so offline callers see
        /// the last requested mode, and its data location stays M1.
        /// </summary>
        M8000MuxStatus m_OfflineMuxState = new M8000MuxStatus()
        {
            Mode = M8000MuxModeE.NONe,
            DataLocation = "M1",
            VisaResource = ""
        };

        public M8062AModule(VFAgM8000 system, string identifier, IEnumerable<string> availableOptions, IEnumerable<string> channelIdentifiers)
            :base("M8062A", system, identifier, availableOptions, channelIdentifiers)
        {
            m_ScpiModule = new M8062AScpiModule(this.System, Identifier);
        }

        internal override IEnumerable<VFAgM8000Channel> CreateChannels(IEnumerable<string> channelIdentifiers)
        {
            List<VFAgM8000Channel> channels = new List<VFAgM8000Channel>();
            foreach (string channelId in channelIdentifiers)
            {
                string identifier = Identifier + "." + channelId;
                // Tests are exact except for the prefix ones, so order matters: plain DataIn gets
                // a channel, while DataIn1 and DataIn2 fall through to the next test and are
                // skipped. ElectIdleIn, MuxMode and ClkOut are skipped too. System-level and
                // control identifiers throw a not-supported error, and anything else throws as
                // unknown.
                if (channelId.Equals("DataOut"))
                    channels.Add(new M8062ADataOutChannel(this, identifier));
                else if (channelId.Equals("DataIn"))
                    channels.Add(new M8062ADataInChannel(this, identifier));
                else if (channelId.StartsWith("DataIn"))
                    ; // skip
                else if (channelId.Equals("ClkGen"))
                    channels.Add(new M8062AClkGenChannel(this, identifier));
                else if (channelId.Equals("ClnClkOut"))
                    channels.Add(new VFAgM8000ClnClkOutChannelMux(this, identifier));
                else if (channelId.Equals("ElectIdleIn"))
                    ; // skip
                else if (channelId.Equals("Simulation"))
                    channels.Add(new VFAgM8000SimulationChannel(this, identifier));
                else if (channelId.Equals("MuxMode") || channelId.Equals("ClkOut")) // No special channel class needed
                    ; // skip
                else if (channelId.Equals("System") || channelId.Equals("RefClkOut") ||
                         channelId.Equals("TrigOut") || channelId.StartsWith("SysOut") ||
                         channelId.StartsWith("CtrlOut") || channelId.StartsWith("SysIn") ||
                         channelId.StartsWith("CtrlIn"))
                    throw new Exception(string.Format("Channel type '{0}' is not supported by module type '{1}'", identifier, Name));
                else
                    throw new Exception(string.Format("Unknown channel type '{0}'", identifier));                
            }

            return channels;
        }

        internal override IEnumerable<VFAgM8000Channel> GetActiveChannels(List<VFAgM8000Channel> allChannels)
        {
            List<VFAgM8000Channel> active = new List<VFAgM8000Channel>();
            // With mux off for this module the result is empty, even though CreateChannels built
            // channels for it.
            if (!System.IsMuxModuleEnabled(Identifier))
            {
                return active;
            }

            foreach (VFAgM8000Channel channel in allChannels)
            {
                if (channel.Identifier.StartsWith(Identifier))
                {
                    // On every activation the clock generator channel is handed the paired data
                    // module's ClkGen channel, which is null when no such channel is in the list.
                    M8062AClkGenChannel channelAsClkGenChannel = channel as M8062AClkGenChannel;
                    if (channelAsClkGenChannel != null)
                    {
                        M8041AClkGenChannel DataModuleClkGenChannel = GetDataModuleClkGenChannel(allChannels);
                        channelAsClkGenChannel.DataModuleClkGenChannel = DataModuleClkGenChannel;
                    }
                    active.Add(channel);
                }
            }

            return active;
        }

        private M8041AClkGenChannel GetDataModuleClkGenChannel(List<VFAgM8000Channel> allChannels)
        {
            // For data module M1 the searched identifier is M1.ClkGen. The loop keeps the last
            // match, and the cast throws InvalidCastException if that channel is not an
            // M8041AClkGenChannel.
            string dataModuleId = System.GetDataModuleForEnabledMuxIdentifier(Identifier);
            string dataModuleClkGenChannelId = dataModuleId + ".ClkGen";
            M8041AClkGenChannel DataModuleClkGenChannel = null;
            foreach(VFAgM8000Channel channel in allChannels)
            {
                if (channel.Identifier == dataModuleClkGenChannelId)
                    DataModuleClkGenChannel = (M8041AClkGenChannel)channel;
            }

            return DataModuleClkGenChannel;
        }

        public void EnableMux(bool enable)
        {
            M8000MuxModeE mode;
            if (enable)
                mode = M8000MuxModeE.BOTH;
            else
                mode = M8000MuxModeE.NONe;

            // A repeated call with the mode already in place returns here, so groups survive it.
            // Otherwise the offline mode is updated first, then all system groups are deleted, and
            // only then is the mode sent to the instrument. Passing true maps to BOTH and false to
            // NONe.
            if (GetMuxStatus().Mode == mode)
                return;

            m_OfflineMuxState.Mode = mode;
            System.DeleteAllGroups();

            m_ScpiModule.MuxMode.Set(mode);
        }

        public M8000MuxStatus GetMuxStatus()
        {
            if (!System.Connected)
                return m_OfflineMuxState;

            M8000MuxStatus muxState = new M8000MuxStatus()
            {
                Mode = M8000MuxModeE.NONe,
                DataLocation = "",
                VisaResource = ""
            };

            // The reply is split on commas and double quotes with empty pieces dropped, so a reply
            // of the form MODE,"M2","R1" splits into MODE, M2 and R1. The first piece is parsed as
            // the mode. Location and resource stay empty strings when the reply has fewer pieces.
            string[] muxInfo = m_ScpiModule.MuxState.Get().Split(new char[] {',', '"'}, StringSplitOptions.RemoveEmptyEntries);
            string mode = muxInfo[0];
            muxState.Mode = VFUtilities.ParseScpiStringToEnum<M8000MuxModeE>(mode);
            if (muxInfo.Length > 1)
                muxState.DataLocation = muxInfo[1];
            if (muxInfo.Length > 2)
                muxState.VisaResource = muxInfo[2];

            return muxState;
        }

        public bool IsMuxEnabled()
        {
            // Any mode other than NONe, such as BOTH, counts as enabled.
            return GetMuxStatus().Mode != M8000MuxModeE.NONe;
        }

        public string GetCorrespondingM8041AModuleIdentifier()
        {
            // Returns the empty string when mux is off, else the data location. When connected,
            // this queries the instrument twice.
            if (!IsMuxEnabled())
                return "";

            return GetMuxStatus().DataLocation;
        }

        public override bool IsOptionInstalled(M8000OptionE option)
        {
            // DEM or CAL makes every option report installed. Otherwise C32 alone covers the 8G
            // and 16G generator and analyzer options, while Analyzer32G needs UED and Generator32G
            // needs G32.
            if (AvailableOptions.Contains("DEM") || AvailableOptions.Contains("CAL"))
                return true;

            switch (option)
            {
                case M8000OptionE.Generator32G:
                    return AvailableOptions.Contains("G32");
                case M8000OptionE.Generator8G:
                case M8000OptionE.Generator16G:
                case M8000OptionE.Analyzer8G:
                case M8000OptionE.Analyzer16G:
                    return AvailableOptions.Contains("C32");
                case M8000OptionE.Analyzer32G:
                    return AvailableOptions.Contains("UED");
                case M8000OptionE.AnalyzerEqualization:
                    return AvailableOptions.Contains("0A3") || AvailableOptions.Contains("UA3");
                case M8000OptionE.ClockRecovery:
                    return AvailableOptions.Contains("0A4") || AvailableOptions.Contains("UA4");
                case M8000OptionE.MultiTapDeEmphasis:
                    return AvailableOptions.Contains("0G4") || AvailableOptions.Contains("UG4");
                case M8000OptionE.AdjustableIsi:
                    return AvailableOptions.Contains("0G5") || AvailableOptions.Contains("UG5");
                default:
                    return false;
            }
        }
    }
}
