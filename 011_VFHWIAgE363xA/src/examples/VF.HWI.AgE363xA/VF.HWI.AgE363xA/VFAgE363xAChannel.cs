/*
 * Implements one supply channel. Each setter becomes a SCPI command sent through the owning
 * instrument, and each measured getter becomes a numeric query. Numbers are written with
 * invariant-culture formatting. Voltage, current and their protection levels are read back from
 * the instrument. Output state and range are returned from fields cached by the last setter call,
 * so they do not reflect changes made on the instrument in any other way. The limit setters turn
 * the protection state on before writing the protection level. The MIN and MAX getters call
 * SelectCurrentChannel before they query.
 */
namespace TelbeRen.DormeDor.Instruments
{
    public class VFAgE363xAChannel : VFVisaInstrumentChannel, IVFPowerSupplyFlexibleLimitsChannel
    {
        /* Driver implementation */
        public VFAgE363xAChannel(VFVisaInstrument powerSupply, int channel) :
            base(powerSupply, channel)
        {
        }


        /* Override the IVFPowerSupplyChannel interface */
        public void SetVoltage(double voltage)
        {
            // InvariantCulture keeps a dot as the decimal separator, so 2.5 is sent as "VOLTage
            // 2.5" even where the system culture would format it as "2,5".
            SendCommand("VOLTage " + voltage.ToString(System.Globalization.CultureInfo.InvariantCulture));
            m_Voltage = voltage;
        }

        public double GetVoltage()
        {
            // Returns the value the instrument reports, not the m_Voltage field.
            return QueryDouble("Channel Voltage", "VOLTage?");
        }

        public void SetVoltageLimit(double voltageLimit)
        {
            // Protection is enabled first, and this happens on every call. Setting a limit
            // therefore always leaves over-voltage protection active.
            SendCommand("VOLTage:PROTection:STATe ON");
            SendCommand("VOLTage:PROTection " + voltageLimit.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public double GetVoltageLimit()
        {
            return QueryDouble("Channel voltage Limit", "VOLTage:PROTection?");
        }

        public void SetCurrent(double current)
        {
            SendCommand("CURRent " + current.ToString(System.Globalization.CultureInfo.InvariantCulture));
            m_Current = current;
        }

        public double GetCurrent()
        {
            return QueryDouble("Channel Current", "CURRent?");
        }

        public void SetCurrentLimit(double currentLimit)
        {
            // Same order as the voltage limit: over-current protection is switched on, then its
            // level is written.
            SendCommand("CURRent:PROTection:STATe ON");
            SendCommand("CURRent:PROTection " + currentLimit.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public double GetCurrentLimit()
        {
            return QueryDouble("Channel Current Limit", "CURRent:PROTection?");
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
            // The state is cached only after the command is sent. GetState returns this field,
            // which is false until SetState is first called.
            m_State = state;
        }

        public bool GetState()
        {
            return m_State;
        }

        public int GetChannelNumber()
        {
            // This is the 1-based number given at construction by VFAgE363xA.
            return Channel;
        }

        public double GetMaxCurrent()
        {
            SelectCurrentChannel();
            // The MAX argument asks for the highest current the setting accepts, not the present
            // setpoint.
            return QueryDouble("Max current", "CURR? MAX");
        }

        public double GetMaxVoltage()
        {
            SelectCurrentChannel();
            return QueryDouble("Max voltage", "VOLT? MAX");
        }

        public double GetMinCurrent()
        {
            SelectCurrentChannel();
            return QueryDouble("Min current", "CURR? MIN");
        }

        public double GetMinVoltage()
        {
            SelectCurrentChannel();
            return QueryDouble("Min voltage", "VOLT? MIN");
        }

        public void SelectCurrentChannel()
        {
        }

        public void SetRange(bool highRange)
        {
            if (highRange)
            {
                // HIGH and LOW select between the supply's two voltage ranges.
                SendCommand("VOLTage:RANGe HIGH");
            }
            else
            {
                SendCommand("VOLTage:RANGe LOW");
            }

            // GetRange returns this cached flag. It reads false until SetRange is called, whatever
            // range the instrument is actually in.
            m_HighRange = highRange;
        }


        public bool GetRange()
        {
            return m_HighRange;
        }

        private double m_Voltage;
        private double m_Current;
        private bool m_State;
        private bool m_HighRange;

    }
}
