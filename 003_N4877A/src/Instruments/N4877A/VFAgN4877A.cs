using System;
using System.Globalization;
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Instruments;


namespace TelbeRen.DormeDor.Instruments
{
    #region Instance creation class

    internal class VFInstanceCreator : VFComponent
    {
        #region Public methods

        public override IVFComponentClass CreateInstance()
        {
            VFAgN4877A compObject = new VFAgN4877A();
            // OnCreate runs before the instance is handed out, so callers never see an object that
            // has not been created.
            compObject.OnCreate();
            return compObject;
        }

        #endregion
    }

    #endregion
    /// <summary>
    /// offer instrument driver for the instrument N4877A
    /// </summary>
    public class VFAgN4877A : VFVisaInstrument, IVFInstrument
    {
        #region Public enums
        /// <summary>
        /// Member names of these enums are sent to the instrument verbatim via ToString(). Renaming
        /// or reordering a member changes the command text, not just the code.
        /// </summary>
        public enum N4877A_Peaking
        {
            LOOP1,
            LOOP2,
            LOOP3,
            LOOP4
        }
        public enum N4877A_LBW_Mode
        {
            FIXed, 
            RDEPendent, 
            JTOLerance
        }

        public enum N4877A_LBW
        {
            BW270KHZ,
            BW300KHZ,
            BW1500KHZ,
            BW4MHZ        
           
        }

        public enum N4877A_DataRate
        {
            R155,
            R622,
            R1062,
            R1250,
            R2125,
            R2488,
            R2500,
            R2666,
            R9953,
            R10312,
            R10664,
            R10709
        }

        public enum N4877A_Input
        {
            ELECtrical, 
            DIFFerential, 
            EINVerted
        }

        #endregion

        #region Class constructor

        public VFAgN4877A() :
            base("N4877A")
        {
            m_model.Value = "N4877A";
            m_company.Value = "Agilent Technologies";

            // The expected no-error reply, including the embedded quotes, must match the
            // instrument's text exactly.
            DefaultNoErrorString = "0,\"No error\"";
        }

        #endregion

        #region Con- and disconnection methods

        public override void Connect(string address, TimeSpan timeOut, bool queryIdentity, bool performReset)
        {
            // With DoNotConnect set, this returns without connecting or throwing. Every method
            // below then acts as if disconnected: setters do nothing and getters return their
            // fixed defaults.
            if (DoNotConnect)
                return;

            try
            {
                // Any failure from the base connect is rethrown as ApplicationException, keeping
                // the original as the inner exception.
                base.Connect(address, timeOut, queryIdentity, performReset);
            }
            catch (Exception Ex)
            {
                throw new ApplicationException("Could not connect to N4877A system.", Ex);
            }
        }
        #endregion

        #region N4877A methods

        /// <summary>
        /// Set data rate to standard value
        /// </summary>
        /// <param name="dataRate">
        ///        R155, (155.52 Mb/s),R622, (622.08 Mb/s),R1062, (1.06225 Gb/s),R1250, (1.25 Gb/s),R2125, (2.125 Gb/s),R2488, (2.48832 Gb/s),R2500, (2.50 Gb/s),R2666, (2.66625 Gb/s),R9953, (9.95328 Gb/s),R10312, (10.3128 Gb/s),R10664, (10.66368 Gb/s),R10709 (10.709 Gb/s)</param>
        public void SetDataRate(N4877A_DataRate dataRate)
        {
            // When not connected, every setter returns silently without sending anything.
            if (!Connected)
                return;
            // The enum name is the command argument, e.g. R2488 sends ":CREC:RATE R2488".
            SendCommand(":CREC:RATE " + dataRate.ToString());
        }

        /// <summary>
        /// Set data rate to custom value
        /// </summary>
        public void SetCustomDataRate(double dataRate)
        {
            if (!Connected)
                return;
            // Invariant culture keeps '.' as the decimal separator in any locale. For example,
            // 2.5e9 goes out as "2500000000", never with a comma.
            SendCommand(":CREC:CRAT " + dataRate.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Get data rate standard value
        /// </summary>
        public N4877A_DataRate GetDataRate()
        {
            // Returned as is when not connected, so callers cannot tell it from a real reply.
            N4877A_DataRate retValue = N4877A_DataRate.R155;

            if (!Connected)
                return retValue;

            string Command = @"CREC:RATE?";
            string temp = QueryString(Command);

            try
            {
                // Enum.Parse here is case-sensitive and the reply is not trimmed, so only an exact
                // member name parses. Any other reply, such as a custom rate, falls back to R155
                // with a warning.
                retValue = (N4877A_DataRate)Enum.Parse(typeof(N4877A_DataRate), temp);
            }
            catch
            {
                retValue = N4877A_DataRate.R155;
                Log.Warning("The Data rate does not match with any of the standard values, use GetCustomDataRate() funtion to query the actual value. ");
            }
            return retValue;
        }

        /// <summary>
        /// Get data rate custom value
        /// </summary>
        public double GetCustomDataRate()
        {
            // Placeholder returned without touching the instrument when not connected.
            double retValue = 1.4025e-08;

            if (!Connected)
                return retValue;

            retValue = QueryDouble("Data Rate", ":CREC:CRAT?");

            return retValue;
        }

        /// <summary>
        /// Set the loop bandwidth to standard values
        /// </summary>
        /// <param name="lbw"></param>
        ///        BW270KHZ, (270 kHz),  BW300KHz, (300 kHz), BW1500KHz, (1500 kHz), BW4MHz (4 MHz)
        public void SetLoopBandwidth(N4877A_LBW lbw)
        {
            if (!Connected)
                return;

            // The enum name is the argument, e.g. BW4MHZ sends ":CREC:LBAN BW4MHZ".
            SendCommand(@":CREC:LBAN "+lbw.ToString());
        }

        /// <summary>
        /// Get the standard loop bandwidth values
        /// </summary>
        public N4877A_LBW GetLoopBandwidth()
        {
            N4877A_LBW retValue = N4877A_LBW.BW270KHZ;

            if (!Connected)
                return retValue;

            string Command = @"CREC:LBAN?";
            string temp = QueryString(Command);

            try
            {
                // Same rule as GetDataRate: only an exact, untrimmed, case-matching member name
                // parses. Anything else gives BW270KHZ and a warning.
                retValue = (N4877A_LBW)Enum.Parse(typeof(N4877A_LBW), temp);
            }
            catch
            {
                retValue = N4877A_LBW.BW270KHZ;
                Log.Warning("The Loop Bandwidth does not match with any of the starndard values, use GetCustomLoopBandwidth() funtion to query the actual value.");
            }
            return retValue;
        }

        /// <summary>
        /// Set the current rate divider ratio
        /// </summary>
        public void SetRateDividerRatio(double rdiv)
        {
            if (!Connected)
                return;

            // Formatted with invariant culture so the ratio always uses '.' as the decimal point.
            SendCommand(":CREC:RDIV "+rdiv.ToString(CultureInfo.InvariantCulture));

        }

        /// <summary>
        /// Get the current rate divider ratio
        /// </summary>
        public double GetRateDividerRatio()
        {
            double retValue = 1667;

            if (!Connected)
                return retValue;

            retValue = QueryDouble("Rate Divider Ratio", @":CREC:RDIV?");

            return retValue;
        }

        /// <summary>
        /// Set the loop bandwidth to custom values
        /// </summary>
        /// <param name="clbw">  between 8.41E-06 and 9.11E-03 </param>
        public void SetCustomLoopBandwidth(double clbw)
        {
            if (!Connected)
                return;

            // The parameter doc gives the accepted range; this method does not check it and sends
            // the value as given.
            SendCommand(@":CREC:CLB "+clbw.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Get the custom loop bandwidth values
        /// </summary>
        public double GetCustomLoopBandwidth()
        {
            double retValue = 8.41e-06;

            if (!Connected)
                return retValue;

            retValue = QueryDouble("Loop Bandwidth", @":CREC:CLB?");

            return retValue;
        }

        /// <summary>
        /// Set the loop bandwidth mode
        /// </summary>
        /// <param name="lbwMode">
        /// FIXed, (fixed) , RDEPendent, (rate dependent), JTOLerance, (jitter tolerance)
        /// </param>
        public void SetLoopBandwidthMode(N4877A_LBW_Mode lbwMode)
        {
            if (!Connected)
                return;

            // The enum name is the argument, e.g. RDEPendent sends ":CREC:LBWM RDEPendent".
            SendCommand(@":CREC:LBWM "+lbwMode.ToString());
        }

        /// <summary>
        /// Select peaking
        /// </summary>
        /// <param name="peaking">
        /// LOOP1, LOOP2, LOOP3, LOOP4
        /// </param>
        public void SelectPeaking(N4877A_Peaking peaking)
        {
            if (!Connected)
                return;

            // The enum name is the argument, e.g. LOOP2 sends ":CREC:LSEL LOOP2".
            SendCommand(@":CREC:LSEL "+peaking.ToString());

        }

        /// <summary>
        /// Enable/Disable automatically adjust the peaking setting
        /// </summary>
        public void EnableAutoSelectPeaking( bool auto)
        {
            if (!Connected)
                return;

            // Setting and clearing send the same header with ON or OFF, so both paths must change
            // together.
            if(auto)
            {
                SendCommand(@":CREC:LSEL:AUT ON");
            }
            else
            {
                SendCommand(@":CREC:LSEL:AUT OFF"); 
            }
        }

        /// <summary>
        /// Query the status of Automatic Select Peaking Setting
        /// </summary>
        public bool QueryAutoSelectPeakingSettingStatus()
        {
            if (!Connected)
                return false;

            double dvalue = QueryDouble("Automatic Select Peaking", @":CREC:LSEL:AUT?");     
            // The reply is read as a number and only exactly 1 means on. 0 or any other value
            // gives false.
            if (dvalue == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Get the peaking gain value
        /// </summary>
        public double GetPeakingGain()
        {
            double retValue = 1.40;

            if (!Connected)
                return retValue;

            retValue = QueryDouble("Peaking Gain", @":CREC:PEAK?");

            return retValue;

        }

        /// <summary>
        /// Get the Peaking
        /// </summary>
        public double GetPeaking()
        {
            double retValue = 320000;

            if (!Connected)
                return retValue;

            retValue = QueryDouble("Peaking", @":CREC:T2TF?");

            return retValue;
        }

        /// <summary>
        /// Enable/Disable the automatic data rate locking
        /// </summary>
        public void EnableAutoDataRateLock( bool auto)
        {
            if (!Connected)
                return;

            if (auto)
            {
                SendCommand(":CREC1:AREL ON");
            }
            else
            {
                SendCommand(":CREC1:AREL OFF");
            }

        }

        /// <summary>
        /// Query the setting status of Auto Data Rate Lock
        /// </summary>
        public bool GetAutoDataRateLockSettingStatus()
        {
            if (!Connected)
                return false;

            // Same rule as the other switch queries: true only when the reply reads as exactly 1.
            double dvalue = QueryDouble("Automatic Data-rate locking", @":CREC1:AREL?");
            if (dvalue == 1)
                return true;
            else
                return false;
        }
        
        /// <summary>
        /// Query the state of auto data rate lock
        /// </summary>
        public bool GetAutoDataRateLockState()
        {
            if (!Connected)
                return false;

            string sValue = QueryString(@":CREC:AREL:STAT?");
            // Only "LOCK" or "LOCKing" in any letter case counts as locked. Every other reply,
            // including one with surrounding whitespace, gives false.
            if (string.Equals(sValue, "LOCK", StringComparison.OrdinalIgnoreCase) || string.Equals(sValue, "LOCKing", StringComparison.OrdinalIgnoreCase))
                return true;
            else
                return false;

        }

        /// <summary>
        /// Aborts the automatic data rate re-lock
        /// </summary>
        public void AbortReLock()
        {
            if (!Connected)
                return;

            SendCommand(":CREC:AREL:CANC");
        }

        /// <summary>
        /// Query the lock status
        /// </summary>
        public bool GetClockRecoveryLockedStatus()
        {
            if (!Connected)
                return false;

            // True only when the reply reads as exactly 1. Any other value means not locked.
            double dvalue = QueryDouble("Clock Recovery locked status", @":CREC:LOCK?");
            if (dvalue == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Starts re-locking the clock recovery. The clock recovery re-locks once automatic data rate locking is enabled
        /// </summary>
        public void LockClockRecovery()
        {
            if (!Connected)
                return;

            SendCommand(@":CREC:REL");
        }

        public void SelectInput( N4877A_Input input)
        {
            if (!Connected)
                return;

            // The enum name is sent as the argument, e.g. DIFFerential sends ":CREC:INP
            // DIFFerential".
            SendCommand(@":CREC:INP "+input.ToString());
        }

        public N4877A_Input GetInput()
        {
            N4877A_Input retValue = N4877A_Input.DIFFerential;

            if (!Connected)
                return retValue;

            string Command = @"CREC:INP?";
            string temp = QueryString(Command);

            try
            {
                // Any exception here, including one from ExpandInputName on a null reply, is
                // caught below. It yields DIFFerential plus a warning. Parsing ignores case, so a
                // full-length reply also matches.
                retValue = (N4877A_Input)Enum.Parse(typeof(N4877A_Input), ExpandInputName(temp), true);
            }
            catch
            {
                retValue = N4877A_Input.DIFFerential;
                Log.Warning("The Input does not match with any of the defined values");
            }
            return retValue;
        }

        /// <summary>
        /// Maps an abbreviated reply to its full enum name by comparing it with each name's leading
        /// run of capitals. For example, "DIFF" matches DIFFerential and "EINV" matches EINVerted,
        /// case-insensitively and after trimming. A reply that matches no prefix is returned
        /// trimmed but unchanged, so Enum.Parse in GetInput then fails and the fallback applies.
        /// This only works while each enum name keeps its short form in upper case followed by
        /// lower case.
        /// </summary>
        private static string ExpandInputName(string reply)
        {
            string trimmed = reply.Trim();
            foreach (string name in Enum.GetNames(typeof(N4877A_Input)))
            {
                int n = 0;
                while (n < name.Length && char.IsUpper(name[n]))
                    n++;
                if (string.Equals(trimmed, name.Substring(0, n), StringComparison.OrdinalIgnoreCase))
                    return name;
            }
            return trimmed;
        }

        /// <summary>
        /// Set the absolute divide ratio
        /// </summary>
        public void SetDivideRatio( double divideRatio )
        {
            if (!Connected)
                return;

            // Formatted with invariant culture so the ratio always uses '.' as the decimal point.
            SendCommand(@":CREC:ODR "+divideRatio.ToString(CultureInfo.InvariantCulture));

        }

        /// <summary>
        /// Get the absolute divide ratio
        /// </summary>
        public double GetDivideRatio()
        {
            double retValue = 2;

            if (!Connected)
                return retValue;

            retValue = QueryDouble("Divide ratio", @":CREC:ODR?");

            return retValue;
        }

        /// <summary>
        /// Enable/Disable automatically set the divide ratio
        /// </summary>
        public void EnableAutoDivideRatio(bool auto)
        {
            if (!Connected)
                return;

            if(auto)
            {
                SendCommand(@":CREC:ODR:AUTO ON");
            }
            else
            {
                SendCommand(@":CREC:ODR:AUTO OFF");
            }
        }

        public bool QueryAutoDivideRatioSettingStatus()
        {
            if (!Connected)
                return false;

            // True only for a reply of exactly 1.
            double dValue = QueryDouble("Automatic divide ratio status", @":CREC:ODR:AUTO?");
            if (dValue == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Get the current recovered clock frequency
        /// </summary>
        public double GetRecoveredFrequency()
        {
            double retValue = 2.5e9;

            if (!Connected)
                return retValue;

            retValue = QueryDouble("Recovered frequency", @":CREC:CFR?");

            return retValue;

        }

        /// <summary>
        /// Get the edge density value
        /// </summary>
        public double GetEdgeDensity()
        {
            double retValue = 0.5;

            if (!Connected)
                return retValue;

            retValue = QueryDouble("Edge density", @":CREC:TDEN?");

            return retValue;
        }
        #endregion
    }
}
