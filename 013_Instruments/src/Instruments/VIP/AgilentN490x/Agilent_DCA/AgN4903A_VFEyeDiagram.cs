/*
 * Drives the eye-diagram measurement of one measurement handle on a VISA instrument through SCPI
 * commands in the MEAS:EMAS and MEAS:GEN subsystems, each numbered with Handle. Every public
 * method first checks whether the parent instrument is connected. When it is not, setters do
 * nothing and getters return fixed placeholder values without any I/O. When it is connected, a
 * method sends or queries its command and then calls CheckForErrorAndThrowException, which reads
 * the measurement error queue and throws on any error. Setters, and GetSampleCount, sleep
 * m_WaitTime milliseconds before that check; the other getters check at once.
 */
using System;
using System.Globalization;
using System.Threading;

namespace TelbeRen.DormeDor.Instruments
{
    public class VFAgEyeDiagram : VFVisaInstrumentChannel, IVFAgEyeDiagram
    {
        #region members
        /// <summary>
        /// Delay in milliseconds between a command and the error-queue check.
        /// </summary>
        private int m_WaitTime = 200; // ms 
        private string m_QueryForMeasSysErr = "MEAS:SYST:ERR?";
        private string m_LastErrorString = "";
        /// <summary>
        /// Substring expected in the error-query reply when the queue is empty; if it does not
        /// match the instrument's reply, every error check throws.
        /// </summary>
        private string m_DefaultNoErrorString = "0,\"No error\"";
        #endregion

        #region properties
        public int Handle
        {
            // The getter reads the base Channel value and the setter writes the base m_Channel
            // field; the value is appended directly after EMAS or GENeric in every command.
            get { return (int)Channel; }
            set { m_Channel = value; }
        }
        #endregion

        #region methods
        public VFAgEyeDiagram(VFVisaInstrument parentInstrument, int handle)
                :base(parentInstrument, handle)
            {}

        public void SetBerThresholdTypeToZero(bool state)
        {
            if (!(m_Parent as VFBaseInstrument).Connected)
                return;

            // true selects the ZER mode and false the THR mode.
            string command = "MEAS:EMAS" + Handle + ":PAR:BERT " + ((state) ? "ZER" : "THR");
            SendCommand(command);

            Thread.Sleep(m_WaitTime);
            CheckForErrorAndThrowException();
        }

        public void SetThresholdBer(double threshold)
        {
            if (!(m_Parent as VFBaseInstrument).Connected)
                return;

            // Invariant culture keeps a '.' decimal separator whatever the local settings are.
            string command = "MEAS:EMAS" + Handle + ":PAR:BERT:THR " + threshold.ToString(CultureInfo.InvariantCulture);
            SendCommand(command);

            Thread.Sleep(m_WaitTime);
            CheckForErrorAndThrowException();
        }
        
        public long GetSampleCount()
        {
            // Placeholder count returned when the instrument is offline.
            if (!(m_Parent as VFBaseInstrument).Connected)
                return 1000000000000;

            string command = "MEAS:EMAS" + Handle + ":FETC:RES:SCO?";
            // The reply is parsed as a double and then truncated to long, so an exponent reply
            // such as "1.5E+6" is accepted.
            double sampleCount = double.Parse(QueryString(command), CultureInfo.InvariantCulture);
            Thread.Sleep(m_WaitTime);
            CheckForErrorAndThrowException();

            return (long) sampleCount;

        }

        public double GetHighLevel()
        {
            if (!(m_Parent as VFBaseInstrument).Connected)
                return 0.2;

            string command = "MEAS:EMAS" + Handle + ":FETCh:RESult:HILevel?";
            double highlevel = QueryDouble("High Level", command);
            
            CheckForErrorAndThrowException();
            return highlevel;
        }

        public double GetLowLevel()
        {
            if (!(m_Parent as VFBaseInstrument).Connected)
                return -0.2;

            string command = "MEAS:EMAS" + Handle + ":FETCh:RESult:LOLevel?";
            double lowlevel = QueryDouble("Low Level", command);
            
            CheckForErrorAndThrowException();
            return lowlevel;
        }

        public double GetRiseTime()
        {
            if (!(m_Parent as VFBaseInstrument).Connected)
                return 0.2;
            
            string command = "MEAS:EMAS" + Handle + ":FETCh:RESult:RISetime?";
            double riseTime = QueryDouble("Rise Time", command);
            
            CheckForErrorAndThrowException();
            return riseTime;
        }

        public double GetFallTime()
        {
            if (!(m_Parent as VFBaseInstrument).Connected)
                return -0.2;
            
            string command = "MEAS:EMAS" + Handle + ":FETCh:RESult:FALltime?";
            double fallTime = QueryDouble("Fall Time", command);
            
            CheckForErrorAndThrowException();
            return fallTime;
        }

        public double GetAmplitude()
        {
            if (!(m_Parent as VFBaseInstrument).Connected)
                return 0.4;
            
            string command = "MEAS:EMAS" + Handle + ":FETCh:RESult:AMPlitude?";
            double amplitude = QueryDouble("Amplitude", command);
            
            CheckForErrorAndThrowException();
            return amplitude;
        }

        public double GetEyeHeight()
        {
            if (!(m_Parent as VFBaseInstrument).Connected)
                return 0.3;

            string command = "MEAS:EMAS" + Handle + ":FETC:RES:HEI?";
            double eyeHeight = QueryDouble("Eye Height", command);

            CheckForErrorAndThrowException();
            return eyeHeight;
        }

        public double GetEyeWidth()
        {
            if (!(m_Parent as VFBaseInstrument).Connected)
                return 0.3;
            
            string command = "MEAS:EMAS" + Handle + ":FETCh:RESult:WIDth?";
            double eyeWidth = QueryDouble("Eye Width", command);
            
            CheckForErrorAndThrowException();
            return eyeWidth;
        }

        public double GetJitterPeakPeak()
        {
if (!(m_Parent as VFBaseInstrument).Connected)
                return 0.1;
            
            string command = "MEAS:EMAS" + Handle + ":FETC:RES:JPP?";
            double jpp = QueryDouble("JitterPP", command);
            
            CheckForErrorAndThrowException();
            return jpp;
        }

        public double GetJitterRms()
        {
if (!(m_Parent as VFBaseInstrument).Connected)
                return 0.01;
            
            string command = "MEAS:EMAS" + Handle + ":FETC:RES:JRMS?";
            double jRms = QueryDouble("Jitter RMS", command);
            
            CheckForErrorAndThrowException();
            return jRms;
        }

        public double GetCrossVoltage()
        {
            if (!(m_Parent as VFBaseInstrument).Connected)
                return 0.01;
            
            string command = "MEAS:EMAS" + Handle + ":FETC:RES:CVO?";
            double cv = QueryDouble("Crossign Point voltage", command);
            
            CheckForErrorAndThrowException();
            return cv;
        }

        public double GetSignalNoiseRatio()
        {
            if (!(m_Parent as VFBaseInstrument).Connected)
                return 0.01;
            
            string command = "MEAS:EMAS" + Handle + ":FETC:RES:SNR?";
            double snr = QueryDouble("SNR", command);
            
            CheckForErrorAndThrowException();
            return snr;
        }

        public double GetDutyCycleDistortion()
        {
            if (!(m_Parent as VFBaseInstrument).Connected)
                return 0.01;
            
            string command = "MEAS:EMAS" + Handle + ":FETC:RES:DCD?";
            double dcd = QueryDouble("Duty cycle distortion", command);
            
            CheckForErrorAndThrowException();
            return dcd;
        }

        public string GetResultList()
        {
            if (!(m_Parent as VFBaseInstrument).Connected)
                return "0,0";
            
            string command = "MEAS:EMAS" + Handle + ":FETC:RES:ALL?";
            string resultlist = QueryString(command);
            
            CheckForErrorAndThrowException();
            return resultlist;
        }

        public void SetTransitionTimeStateTo8020(bool state)
        {
            if (!(m_Parent as VFBaseInstrument).Connected)
                return;
            // true selects 80/20 transition-time levels, false selects 90/10.
            string sstate = (state) ? "8020" : "9010";
            string command = "MEAS:EMAS" + Handle + ":PAR:TTIM " + sstate;
            
            SendCommand(command);

            Thread.Sleep(m_WaitTime);
            CheckForErrorAndThrowException();
        }

        public bool GetTransitionTimeState8020()
        {
            if (!(m_Parent as VFBaseInstrument).Connected)
                return true;
            string command = "MEASure:EMASk" + Handle + ":PARameter:TTIMe?";
            // Reports true whenever the reply contains "8020", so any other reply reads as 90/10.
            bool state = QueryString(command).Contains("8020");
            
            CheckForErrorAndThrowException();return state;
        }

        public void SetEyeHeightPoint(int percent)
        {
if (!(m_Parent as VFBaseInstrument).Connected)
                return;

            string command = "MEASure:EMASk" + Handle + ":PARameter:HEI " + percent.ToString();
            SendCommand(command);

            Thread.Sleep(m_WaitTime);
            CheckForErrorAndThrowException();
        }

        public int GetEyeHeightPoint()
        {
if (!(m_Parent as VFBaseInstrument).Connected)
                return 50;

            string command = "MEASure:EMASk" + Handle + ":PARameter:HEI?";
            int point = QueryInt("eye Height meas. position", command);
            
            CheckForErrorAndThrowException();
            return point;
        }

        public void SetPersistenceTime(int seconds)
        {
            if (!(m_Parent as VFBaseInstrument).Connected)
                return;
            string command = "MEAS:EMAS" + Handle + ":PAR:PER " + seconds.ToString();
            SendCommand(command);

            Thread.Sleep(m_WaitTime);
            CheckForErrorAndThrowException();
        }

        public int GetPersistenceTime()
        {
if (!(m_Parent as VFBaseInstrument).Connected)
                return Int32.MaxValue;

            string command = "MEAS:EMAS" + Handle + ":PAR:PER?";
            int time = QueryInt("Persistence Time", command);
            
            CheckForErrorAndThrowException();
            return time;
        }

        public void AbortMeasurement()
        {
if (!(m_Parent as VFBaseInstrument).Connected)
                return;

            // Abort, close and start use the generic measurement subsystem with the same handle
            // instead of the eye-mask one.
            string command = "MEAS:GENeric" + Handle + ":ABORt";
            SendCommand(command);
            Thread.Sleep(m_WaitTime);
            CheckForErrorAndThrowException();
        }

        public void CloseMeasurement()
        {
if (!(m_Parent as VFBaseInstrument).Connected)
                return;

            string command = "MEAS:GENeric" + Handle + ":CLOSe";
            SendCommand(command);

            Thread.Sleep(m_WaitTime);
            CheckForErrorAndThrowException();
        }

        public void StartMeasurement()
        {
if (!(m_Parent as VFBaseInstrument).Connected)
                return;

            string command = "MEAS:GENeric" + Handle + ":GO";
            SendCommand(command);

            Thread.Sleep(m_WaitTime);
            CheckForErrorAndThrowException();
        }

        public double GetMeasurementProgress()
        {
            if (!(m_Parent as VFBaseInstrument).Connected)
                return 1;

            string command = "MEAS:GENeric" + Handle + ":PROG?";
            double prog = QueryDouble("Progress", command);
            
            CheckForErrorAndThrowException();
            return prog;
        }
        #endregion

        #region private 
        /// <summary>
        /// Queries the measurement error queue once; if the reply holds the no-error string it
        /// returns true, and it also returns true at once when disconnected. Otherwise it
        /// re-queries up to 100 times to drain the queue and then always throws. The message holds
        /// the first error when the queue emptied early, or asks to check m_DefaultNoErrorString
        /// when all attempts were used up.
        /// </summary>
        private bool CheckForErrorAndThrowException()
        {
            int maxAttempt = 100;
            bool state = true;

            if ((m_Parent as VFBaseInstrument).Connected)
            {
                // Keeps the first reply so the exception reports the original error rather than
                // the replies read while draining.
                m_LastErrorString = QueryString(m_QueryForMeasSysErr);
                if (m_LastErrorString.Contains(m_DefaultNoErrorString))
                    return state;

                string errorstring = "";
                do
                {
                    errorstring = QueryString(m_QueryForMeasSysErr);
                    --maxAttempt;
                }
                while (!errorstring.Contains(m_DefaultNoErrorString) && maxAttempt > 0);
                
                if (maxAttempt == 0) //probably a missing default value
                    throw new ApplicationException("Ckeck if the DefaultNoErrorString of the VFEye Diagramclass is set correctly. The current value is: " + m_DefaultNoErrorString +". This variable should contain the answer of the SYST:ERR? command, when no error has occurred.");
                else //There is an error in the measurement....
                    throw new ApplicationException("Error in eye diagram measurement! Information: "+m_LastErrorString);
            }
            return state;
        }
        #endregion
    }
}
