/*
 * Holds the InfiniiSim settings of one scope channel as eight VF parameters grouped under a
 * per-channel category, and pushes them to the instrument through
 * VFDvdFramework.SetInfiniiSimSettings. Every parameter's ValueChanged runs the same handler. That
 * handler first mirrors values into a partner channel whenever either of the pair is in 4-port
 * mode, then recomputes which parameters are shown. SetLinkedChannel must be called before any
 * value changes, because the handler throws without a partner. Setup copies the current values
 * into an InfiniiSimOptions object and sends it, using the channel number shifted to one-based.
 */
using System;
using System.Collections.Generic;
using TelbeRen.DormeDor.Base;
using Keysight.DigitalTestApps.Framework.Remote;

namespace TelbeRen.DormeDor.Instruments
{
    public class InfiniiSimChannelSettings
    {
        private VFDvdFramework m_DvdFramework;
        private int m_ChannelNumber;
        /// <summary>
        /// Partner channel that shares 4-port settings with this one; while it is null, any value
        /// change throws.
        /// </summary>
        private InfiniiSimChannelSettings m_LinkedChannel;
        /// <summary>
        /// Set by the partner while it writes into this object, so changes it causes are not echoed
        /// back to it.
        /// </summary>
        private bool m_SlaveMode;

        private VFEnum<StateE> m_State;

        public VFEnum<StateE> State { get { return m_State; } }
        /// <summary>
        /// The two access levels used for every parameter here: hidden, or editable in expert mode.
        /// </summary>
        private VFAccessRights m_OffVisibility = VFAccessRights.NotVisible;
        private VFAccessRights m_OnVisibility = VFAccessRights.EditableInExpertMode;

        public enum StateE
        {
            Off,

            _2_Port,

            _4_Port,

            _4_Port_1_Channel
        }

        private VFEnum<PortExtractionE> m_PortExtraction;

        public VFEnum<PortExtractionE> PortExtraction { get { return m_PortExtraction; } }

        public enum PortExtractionE
        {
            Common_Mode,
            Differential,
            Ports_1_2,
            Ports_1_4,
            Ports_3_2,
            Ports_3_4
        }

        private VFBoolean m_BandwidthLimitEnabled;

        public VFBoolean BandwidthLimitEnabled { get { return m_BandwidthLimitEnabled; } }

        private VFValue m_BandwidthLimit;

        public VFValue BandwidthLimit { get { return m_BandwidthLimit; } }

        private VFValue m_MaxTimeSpan;

        public VFValue MaxTimeSpan { get { return m_MaxTimeSpan; } }

        private VFString m_TransferFunctionFilePath;

        public VFString TransferFunctionFilePath { get { return m_TransferFunctionFilePath; } }

        private VFEnum<InfiniiSimOptions.InfiniiSimDelay> m_Delay;

        public VFEnum<InfiniiSimOptions.InfiniiSimDelay> Delay { get { return m_Delay; } }

        private VFInteger m_ResponseCorrectionPercentage;

        public VFInteger ResponseCorrectionPercentage { get { return m_ResponseCorrectionPercentage; } }

        public InfiniiSimChannelSettings(VFDvdFramework dvdFramework, int channelNumber)
        {
            m_DvdFramework = dvdFramework;
            m_ChannelNumber = channelNumber;

            // channelNumber is zero-based, while the category and parameter names shown to the
            // user are one-based, so channel 0 appears as "InfiniiSim Channel 1".
            string category = "InfiniiSim Channel " + (channelNumber + 1);

            m_State = new VFEnum<StateE>($"InfiniiSim Channel {channelNumber + 1} State", StateE.Off);
            m_State.Category = category;
            // Only State starts visible; the other parameters start hidden because the default
            // state is Off.
            m_State.AccessRights.SetValues(m_OnVisibility);
            m_State.ValueChanged += ValueChanged;

            m_PortExtraction = new VFEnum<PortExtractionE>($"InfiniiSim Channel {channelNumber + 1} Port Extraction", PortExtractionE.Differential);
            m_PortExtraction.Category = category;
            m_PortExtraction.AccessRights.SetValues(m_OffVisibility);
            m_PortExtraction.ValueChanged += ValueChanged;

            List<PortExtractionE> visibleEnumValues = new List<PortExtractionE>
            {
                PortExtractionE.Common_Mode, PortExtractionE.Differential
            };
            // Besides Common_Mode and Differential, channels 0 and 1 offer Ports_1_2 and
            // Ports_3_2, and all higher channels offer Ports_3_4 and Ports_1_4.
            if (channelNumber < 2)
            {
                visibleEnumValues.Add(PortExtractionE.Ports_1_2);
                visibleEnumValues.Add(PortExtractionE.Ports_3_2);
            }
            else
            {
                visibleEnumValues.Add(PortExtractionE.Ports_3_4);
                visibleEnumValues.Add(PortExtractionE.Ports_1_4);
            }
            m_PortExtraction.SetVisibleEnumValues(visibleEnumValues);

            m_BandwidthLimitEnabled = new VFBoolean($"InfiniiSim Channel {channelNumber + 1} Bandwidth Limit Enabled", false);
            m_BandwidthLimitEnabled.Category = category;
            m_BandwidthLimitEnabled.AccessRights.SetValues(m_OffVisibility);
            m_BandwidthLimitEnabled.ValueChanged += ValueChanged;

            m_BandwidthLimit = new VFValue($"InfiniiSim Channel {channelNumber + 1} Bandwidth Limit", 1.2e10, 3.6623e7, 26250000000, UnitType.Hz);
            m_BandwidthLimit.Category = category;
            m_BandwidthLimit.AccessRights.SetValues(m_OffVisibility);
            m_BandwidthLimit.ValueChanged += ValueChanged;

            m_MaxTimeSpan = new VFValue($"InfiniiSim Channel {channelNumber + 1} Max Time Span", 10e-9, 0.6e-9, 409.575e-9, UnitType.Time);
            m_MaxTimeSpan.Category = category;
            m_MaxTimeSpan.AccessRights.SetValues(m_OffVisibility);
            m_MaxTimeSpan.ValueChanged += ValueChanged;

            m_TransferFunctionFilePath = new VFString($"InfiniiSim Channel {channelNumber + 1} Transfer Function File Path", @"C:\Filters\DoNothing.tf2");
            m_TransferFunctionFilePath.Category = category;
            m_TransferFunctionFilePath.AccessRights.SetValues(m_OffVisibility);
            m_TransferFunctionFilePath.ValueChanged += ValueChanged;

            m_Delay = new VFEnum<InfiniiSimOptions.InfiniiSimDelay>($"InfiniiSim Channel {channelNumber + 1} Delay", InfiniiSimOptions.InfiniiSimDelay.Zero);
            m_Delay.Category = category;
            m_Delay.AccessRights.SetValues(m_OffVisibility);
            m_Delay.ValueChanged += ValueChanged;

            m_ResponseCorrectionPercentage = new VFInteger($"InfiniiSim Channel {channelNumber + 1} Response Correction Percentage", 100, 0, 100);
            m_ResponseCorrectionPercentage.Category = category;
            m_ResponseCorrectionPercentage.AccessRights.SetValues(m_OffVisibility);
            m_ResponseCorrectionPercentage.ValueChanged += ValueChanged;
        }

        public void SetLinkedChannel(InfiniiSimChannelSettings linkedChannel)
        {
            m_LinkedChannel = linkedChannel;
        }

        /// <summary>
        /// Hides State as well; ShowProperties is the way back, since UpdateVisibility alone never
        /// changes State's access rights.
        /// </summary>
        public void HideProperties()
        {
            m_State.AccessRights.SetValues(m_OffVisibility);
            m_PortExtraction.AccessRights.SetValues(m_OffVisibility);
            m_BandwidthLimitEnabled.AccessRights.SetValues(m_OffVisibility);
            m_BandwidthLimit.AccessRights.SetValues(m_OffVisibility);
            m_MaxTimeSpan.AccessRights.SetValues(m_OffVisibility);
            m_TransferFunctionFilePath.AccessRights.SetValues(m_OffVisibility);
            m_Delay.AccessRights.SetValues(m_OffVisibility);
            m_ResponseCorrectionPercentage.AccessRights.SetValues(m_OffVisibility);
        }

        /// <summary>
        /// Restores State, then lets UpdateVisibility decide the other parameters from the current
        /// values.
        /// </summary>
        public void ShowProperties()
        {
            m_State.AccessRights.SetValues(m_OnVisibility);
            UpdateVisibility();
        }

        /// <summary>
        /// Linked values are copied before visibility is updated. The partner's handlers then run
        /// while its m_SlaveMode is true, so they refresh its visibility without writing back to
        /// this channel.
        /// </summary>
        void ValueChanged(object sender, EventArgs e)
        {
            UpdateLinkedChannelValues();
            UpdateVisibility();
        }

        private void UpdateLinkedChannelValues()
        {
            // When this change came from the partner, returning here stops the two channels from
            // updating each other without end.
            if (m_SlaveMode)
            {
                return;
            }

            if (m_LinkedChannel == null)
            {
                throw new ApplicationException("Inconsistent internal state: No linked channel found for InfiniiSimChannelSettings object.");
            }
            // Copying happens when either channel is in 4-port mode. For example, switching this
            // channel from _4_Port to Off still passes this test because the partner is _4_Port,
            // so the partner is switched Off too.
            if (State.Value != StateE._4_Port &&
                m_LinkedChannel.State.Value != StateE._4_Port)
            {
                return;
            }

            // The partner's ValueChanged handlers run during the writes below, and this flag makes
            // them skip propagation back here.
            m_LinkedChannel.m_SlaveMode = true;
            m_LinkedChannel.State.Value = State.Value;
            // Settings are copied only while this channel is _4_Port. PortExtraction is never
            // copied, since it applies only to _4_Port_1_Channel.
            if (State.Value == StateE._4_Port)
            {
                m_LinkedChannel.BandwidthLimitEnabled.Value = BandwidthLimitEnabled.Value;
                m_LinkedChannel.BandwidthLimit.Value = BandwidthLimit.Value;
                m_LinkedChannel.MaxTimeSpan.Value = MaxTimeSpan.Value;
                m_LinkedChannel.TransferFunctionFilePath.Value = TransferFunctionFilePath.Value;
                m_LinkedChannel.Delay.Value = Delay.Value;
                m_LinkedChannel.ResponseCorrectionPercentage.Value = ResponseCorrectionPercentage.Value;
            }
            // Cleared so that edits made directly on the partner propagate normally again.
            m_LinkedChannel.m_SlaveMode = false;
        }

        private void UpdateVisibility()
        {
            // When the state is Off, every parameter except State is hidden.
            if (m_State.Value == StateE.Off)
            {
                m_PortExtraction.AccessRights.SetValues(m_OffVisibility);
                m_BandwidthLimitEnabled.AccessRights.SetValues(m_OffVisibility);
                m_BandwidthLimit.AccessRights.SetValues(m_OffVisibility);
                m_MaxTimeSpan.AccessRights.SetValues(m_OffVisibility);
                m_TransferFunctionFilePath.AccessRights.SetValues(m_OffVisibility);
                m_Delay.AccessRights.SetValues(m_OffVisibility);
                m_ResponseCorrectionPercentage.AccessRights.SetValues(m_OffVisibility);
                return;
            }

            // Port extraction only applies to the single-channel 4-port mode and is hidden in the
            // other active states.
            if (m_State.Value == StateE._4_Port_1_Channel)
            {
                m_PortExtraction.AccessRights.SetValues(m_OnVisibility);
            }
            else
            {
                m_PortExtraction.AccessRights.SetValues(m_OffVisibility);
            }

            m_BandwidthLimitEnabled.AccessRights.SetValues(m_OnVisibility);
            // The bandwidth value is shown only while its enable flag is true, and the handler
            // re-runs this check whenever the flag changes.
            if (m_BandwidthLimitEnabled.Value)
            {
                m_BandwidthLimit.AccessRights.SetValues(m_OnVisibility);
            }
            else
            {
                m_BandwidthLimit.AccessRights.SetValues(m_OffVisibility);
            }
            m_MaxTimeSpan.AccessRights.SetValues(m_OnVisibility);
            m_TransferFunctionFilePath.AccessRights.SetValues(m_OnVisibility);
            m_Delay.AccessRights.SetValues(m_OnVisibility);
            m_ResponseCorrectionPercentage.AccessRights.SetValues(m_OnVisibility);
        }

        public IEnumerable<IVFParameter> GetAllSettings()
        {
            // Returns a new list in a fixed order each call; its entries are the same parameter
            // objects as the properties.
            return new List<IVFParameter>
            {
                State,
                PortExtraction,
                BandwidthLimitEnabled,
                BandwidthLimit,
                MaxTimeSpan,
                TransferFunctionFilePath,
                Delay,
                ResponseCorrectionPercentage
            };
        }

        public void Setup()
        {
            // Without a framework or an available remote tester, Setup sends nothing.
            if (m_DvdFramework == null || !m_DvdFramework.IsRemoteTesterAvailable)
            {
                return;
            }

            InfiniiSimOptions options = new InfiniiSimOptions
            {
                State = State.Value
            };
            // PortExtraction is set only for _4_Port_1_Channel and Bandwidth only when its limit
            // is enabled; otherwise those options keep whatever InfiniiSimOptions initialises them
            // to.
            if (State.Value == StateE._4_Port_1_Channel)
            {
                options.PortExtraction = PortExtraction.Value;
            }
            options.BandwidthLimitEnabled = BandwidthLimitEnabled.Value;
            if (BandwidthLimitEnabled.Value)
            {
                options.Bandwidth = BandwidthLimit.Value;
            }
            options.Span = MaxTimeSpan.Value;
            options.TransferFunction = TransferFunctionFilePath.Value;
            options.Delay = Delay.Value;
            options.ResponseCorrection = ResponseCorrectionPercentage.Value;

            // The instrument call takes a one-based channel number, so zero-based channel 0 is
            // sent as channel 1.
            m_DvdFramework.SetInfiniiSimSettings(m_ChannelNumber + 1, options);
        }
    }
}
