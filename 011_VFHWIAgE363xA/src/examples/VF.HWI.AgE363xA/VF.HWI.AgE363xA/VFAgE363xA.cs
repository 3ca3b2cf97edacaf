/*
 * Controls a single-output E363xA power supply by sending SCPI text commands through its
 * base-class session, and exposes it as an IVFPowerSupply. The constructor sets the identity
 * fields and builds one channel object per channel, numbering channels from 1. Connect opens the
 * session through the base class first and then replaces those channel objects with new ones.
 * Callers reach a channel through GetChannel with a 1-based number. SetState switches the output
 * on or off with an OUTPut command.
 */
using System;

namespace TelbeRen.DormeDor.Instruments
{
    public class VFAgE363xA : VFVisaInstrument, IVFPowerSupply
    {
        public VFAgE363xA()
            /*************************************************************************************************************
            /*  Static Options
            /************************************************************************************************************/
        {
            Name = "Keysight E363xA Power Supply";
            m_company.Value = "Keysight Technologies";
            m_model.Value = "E363xA";
            m_DoNotConnect.Value = false;


            /*************************************************************************************************************
            /*  Channel Options
            /************************************************************************************************************/


            m_NumberOfChannels = 1;

            /*************************************************************************************************************
            /*  End of - Channel Options
            /************************************************************************************************************/
            m_ChannelList = new IVFPowerSupplyFlexibleLimitsChannel[GetNumberOfChannels()];
            // The channel number passed in is ch + 1, so array slot 0 holds channel 1; with
            // m_NumberOfChannels at 1, this loop builds exactly one channel.
            for (int ch = 0; ch < GetNumberOfChannels(); ch++)
            {
                m_ChannelList[ch] = new VFAgE363xAChannel(this, ch + 1);
            }


        }

        public override void Connect(string address, TimeSpan timeOut, bool queryIdentity, bool performReset)
        {
            // The base connect runs before the channels are rebuilt, so any channel reference
            // obtained from GetChannel before Connect still points at the discarded object.
            base.Connect(address, timeOut, queryIdentity, performReset);

            for (int ch = 0; ch < GetNumberOfChannels(); ch++)
            {
                m_ChannelList[ch] = new VFAgE363xAChannel(this, ch + 1);
            }

        }

        /* Override the IVFPowerSupply interface */
        public int GetNumberOfChannels()
        {
            // This value is fixed at 1 by the constructor and is never changed anywhere else in
            // this class.
            return m_NumberOfChannels;
        }

        public void SetState(bool state)
        {
            if (state)
            {
                SendCommand("OUTPut ON");
            }
            else
            {
                SendCommand("OUTPut OFF");
            }
        }

        public IVFPowerSupplyChannel GetChannel(int channel)
        {
            // Only numbers from 1 to the channel count are valid, so channel 1 maps to
            // m_ChannelList[0]. Channel 0 or channel 2 returns null instead of throwing.
            if (channel < 1 || channel > GetNumberOfChannels())
            {
                return null;
            }
            return m_ChannelList[channel - 1];
        }



        /*************************************************************************************************************
        /*  Options
        /************************************************************************************************************/
        private int m_NumberOfChannels;
        /// <summary>
        /// Each entry is stored as the flexible-limits channel type, which GetChannel returns
        /// through its IVFPowerSupplyChannel result.
        /// </summary>
        private IVFPowerSupplyFlexibleLimitsChannel[] m_ChannelList;


    }
}
