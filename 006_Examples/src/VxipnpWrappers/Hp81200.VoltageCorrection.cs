using System;
using System.Text;

using Agilent.TMFramework.InstrumentIO;
using Agilent.TMFramework.InstrumentDriverInterop;

namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
    public partial class Hp81200 : VxipnpDriver
    {
			/// <summary>
			/// Queries the minimum power during the jitter measurement interval. When an integrating waveform measurement and a veritcal jitter measurement are
			/// selected, this function will return the combined (effective) value of the minimum power, at the end of the jitter measurement.
			/// </summary>
			/// <remarks>
			/// This instrument does not support Overlapped execution.
			/// </remarks>
			/// <param name="measurementHdl">
			/// Specifies the handle that uniquely identifies the measurement to query.
			/// </param>
			/// <param name="portNumber">
			/// Specifies the input port number. For example, for Input 1, enter 0.
			/// </param>
			/// <param name="terminalNumber">
			/// Specifies the input terminal number. For example, for Positive input, enter 0.
			/// </param>
			/// <param name="minPower">
			/// Returns the minimum power measured in defined units during the jitter measurement interval.
			/// </param>
			public void MeasSjminimumPowerQ(int measurementHdl, int portNumber, int terminalNumber, ref double minPower)
			{
				// This check runs first, so when it throws, no native call is made and no status
				// is recorded by this method.
				VerifyObjectState();
			
				// The native call writes minPower before the status is checked. An exception
				// thrown below does not undo that write.
				int retVal = RawMeasSjminimumPowerQ(measurementHdl, portNumber, terminalNumber, ref minPower);
				
				// The status is recorded before the failure check. That way LastStatusCode holds
				// the code after every call, success and warning as well as failure, and
				// RawErrorMessage below can read it.
				SetLastStatusCode(retVal);
				// Only codes that VisaUtil.Failed reports as failures throw. Any other code
				// returns normally and stays in LastStatusCode for the caller to inspect.
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					// Fetching the driver's text is best effort. If it throws, the exception is
					// dropped, errDesc stays null, and the generic message alone is thrown.
					try
					{
						// This reads LastStatusCode, not retVal. The two agree only because
						// SetLastStatusCode ran just above, so that call must stay ahead of this
						// one.
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					// The three arguments fill the resource format string in this order: status
					// code, driver kind, method name. The method name is a literal and is not
					// taken from the method, so renaming the method leaves the old name in
					// messages unless the literal is edited too.
					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "MeasSjminimumPowerQ");

					if (errDesc != null)
					{
						// The driver's own text goes first, then a newline, then the generic line.
						// For example, "Parameter out of range" and the formatted line become a
						// two-line message.
						excepMsg = errDesc + "\n" + excepMsg;
					}

					// The exception carries retVal, so callers can branch on the status code
					// without parsing the message text.
					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawMeasSjminimumPowerQ(int measurementHdl, int portNumber, int terminalNumber, ref double minPower)
			{
				// Returns the native status unchanged and never throws on it. Interpreting the
				// code is left to MeasSjminimumPowerQ.
				int retVal = hp81200_measSJMinimumPower_Q(this.ViSessionHandle, measurementHdl, portNumber, terminalNumber, ref minPower);

				return retVal;

			}
			/// <summary>
			/// Queries the maximum power during the jitter measurement interval. When an integrating waveform measurement and a veritcal jitter measurement are
			/// selected, this function return the combined (effective) value of the maximum power at the end of the jitter measurement interval.
			/// </summary>
			/// <remarks>
			/// This instrument does not support Overlapped execution.
			/// </remarks>
			/// <param name="measurementHdl">
			/// Specifies the handle that uniquely identifies the measurement to query.
			/// </param>
			/// <param name="portNumber">
			/// Specifies the input port number. For example, for Input 1, enter 0.
			/// </param>
			/// <param name="terminalNumber">
			/// Specifies the input terminal number. For example, for Positive input, enter 0.
			/// </param>
			/// <param name="maxPower">
			/// Returns the maximum power measured in defined units during the jitter measurement interval.
			/// </param>
			public void MeasSjmaximumPowerQ(int measurementHdl, int portNumber, int terminalNumber, ref double maxPower)
			{
				VerifyObjectState();
			
				// maxPower is filled in by the native call before the status is checked, and is
				// not reset when the call fails.
				int retVal = RawMeasSjmaximumPowerQ(measurementHdl, portNumber, terminalNumber, ref maxPower);
				
				// The same order as in MeasSjminimumPowerQ applies: record the status first,
				// because RawErrorMessage reads LastStatusCode, not retVal.
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					// If the error-text lookup throws, the generic message alone is thrown, with
					// no driver text.
					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					// The method-name literal has to be kept in step with the method name by hand.
					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "MeasSjmaximumPowerQ");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawMeasSjmaximumPowerQ(int measurementHdl, int portNumber, int terminalNumber, ref double maxPower)
			{

				// Returns the raw status without checking it. Throwing is left to
				// MeasSjmaximumPowerQ.
				int retVal = hp81200_measSJMaximumPower_Q(this.ViSessionHandle, measurementHdl, portNumber, terminalNumber, ref maxPower);

				return retVal;

			}
			/// <summary>
			/// Queries the total power measured during the jitter measurement interval. When an integrating waveform measurement (for example, averaged) and a
			/// veritcal jitter measurement are selected, this function returns the combined (affective) value of the total power at the end of the jitter
			/// measurement interval. For example, where a voltage jitter measurement of 100 MHz PRBS data with the averaged measurement mode is made, the function
			/// returns the averaged and the jitter adjusted voltage.
			/// </summary>
			/// <remarks>
			/// This instrument does not support Overlapped execution.
			/// </remarks>
			/// <param name="measurementHdl">
			/// Specifies the handle that uniquely identifies the measurement to query.
			/// </param>
			/// <param name="portNumber">
			/// Specifies the input port number. For example, for Input 1, enter 0.
			/// </param>
			/// <param name="terminalNumber">
			/// Specifies the input terminal number. For example, for Positive input, enter 0.
			/// </param>
			/// <param name="totalPower">
			/// Returns the total power measured in defined units during the jitter measurement interval.
			/// </param>
			public void MeasSjtotalPowerQ(int measurementHdl, int portNumber, int terminalNumber, ref double totalPower)
			{
				VerifyObjectState();
			
				// totalPower is filled in by the native call before the status is checked, and is
				// not reset when the call fails.
				int retVal = RawMeasSjtotalPowerQ(measurementHdl, portNumber, terminalNumber, ref totalPower);
				
				// The status is recorded before the failure check, so the error lookup below sees
				// this call's code.
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "MeasSjtotalPowerQ");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawMeasSjtotalPowerQ(int measurementHdl, int portNumber, int terminalNumber, ref double totalPower)
			{
				int retVal = hp81200_measSJTotalPower_Q(this.ViSessionHandle, measurementHdl, portNumber, terminalNumber, ref totalPower);

				return retVal;

			}
			/// <summary>
			/// Queries the measured bit error rate. When the clock (trigger) mode is internal or, when the trigger source setting is auto where the internal clock
			/// signal is detected, BER is measured using the internal clock. When the external clock mode is selected or, when the trigger source setting is auto
			/// where the internal clock signal is not detected, BER is measured using the data signal as the clock input.
			/// </summary>
			/// <remarks>
			/// This instrument does not support Overlapped execution.
			/// </remarks>
			/// <param name="measurementHdl">
			/// Specifies the handle that uniquely identifies the measurement to query.
			/// </param>
			/// <param name="portNumber">
			/// Specifies the input port number. For example, for Input 1, enter 0.
			/// </param>
			/// <param name="terminalNumber">
			/// Specifies the input terminal number. For example, for Positive input, enter 0.
			/// </param>
			/// <param name="bitErrorRate">
			/// Returns the measured bit error rate.
			/// </param>
			public void MeasSjberQ(int measurementHdl, int portNumber, int terminalNumber, ref double bitErrorRate)
			{
				VerifyObjectState();
			
				// The rate arrives as a plain double and is not rescaled. It is written to
				// bitErrorRate before the status is checked.
				int retVal = RawMeasSjberQ(measurementHdl, portNumber, terminalNumber, ref bitErrorRate);
				
				// The status is recorded before the failure check, so the error lookup below sees
				// this call's code.
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "MeasSjberQ");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawMeasSjberQ(int measurementHdl, int portNumber, int terminalNumber, ref double bitErrorRate)
			{

				int retVal = hp81200_measSJBER_Q(this.ViSessionHandle, measurementHdl, portNumber, terminalNumber, ref bitErrorRate);

				return retVal;

			}
			/// <summary>
			/// Queries the percentage of an ongoing measurement that is complete.
			/// </summary>
			/// <remarks>
			/// This instrument does not support Overlapped execution.
			/// </remarks>
			/// <param name="measurementHdl">
			/// The measurement handle returned from the Meas(portClass, portNumber, terminalNumber) method.
			/// </param>
			/// <param name="measurementProgress">
			/// This function returns the progress of the measurement, from 0 to 100%.
			/// </param>
			public void MeasProgressQ(int measurementHdl, ref double measurementProgress)
			{
				VerifyObjectState();
			
				// Progress is passed through as reported, from 0 to 100, and is not clamped or
				// rescaled here. A value of 50 means half done, not 0.5.
				int retVal = RawMeasProgressQ(measurementHdl, ref measurementProgress);
				
				// The status is stored before anything reads LastStatusCode.
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "MeasProgressQ");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawMeasProgressQ(int measurementHdl, ref double measurementProgress)
			{

				int retVal = hp81200_measProgress_Q(this.ViSessionHandle, measurementHdl, ref measurementProgress);

				return retVal;

			}
			/// <summary>
			/// Queries to see if the port name that is specified in portClass is valid.
			/// </summary>
			/// <remarks>
			/// This instrument does not support Overlapped execution.
			/// </remarks>
			/// <param name="measurementHdl">
			/// The measurement handle returned from the Meas(portClass, portNumber, terminalNumber) method.
			/// </param>
			/// <param name="portClass">
			/// Specify INPut for all instruments except instruments with single input solution where this string can be INPut1 or ARB.
			/// </param>
			/// <param name="bufferSize">
			/// Buffer size to store the name of supported terminals. 
			/// </param>
			/// <param name="listofPortNames">
			/// This function returns a list of valid port names specified in portClass.
			/// </param>
			public void MeasPortNameListQ(int measurementHdl, string portClass, int bufferSize, System.Text.StringBuilder listofPortNames)
			{
				VerifyObjectState();
			
				// bufferSize and listofPortNames are passed through as given. Nothing here
				// compares bufferSize with the builder's capacity, so the builder has to be
				// allocated at least that large before the call.
				int retVal = RawMeasPortNameListQ(measurementHdl, portClass, bufferSize, listofPortNames);
				
				SetLastStatusCode(retVal);
				// When this throws, listofPortNames holds whatever the native call left in it. Its
				// contents are not cleared here.
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "MeasPortNameListQ");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawMeasPortNameListQ(int measurementHdl, string portClass, int bufferSize, System.Text.StringBuilder listofPortNames)
			{

				// With StringBuilder interop, the native side writes into a buffer sized from the
				// builder's capacity. The text shows up in listofPortNames only after the call
				// returns.
				int retVal = hp81200_measPortNameList_Q(this.ViSessionHandle, measurementHdl, portClass, bufferSize, listofPortNames);

				return retVal;

			}
			/// <summary>
			/// Queries to see if the terminal name that is specified in portClass is valid. Use this query before setting the output coupling with the
			/// Meas(portClass, portNumber, terminalNumber) method.
			/// </summary>
			/// <remarks>
			/// This instrument does not support Overlapped execution.
			/// </remarks>
			/// <param name="measurementHdl">
			/// The measurement handle returned from the Meas(portClass, portNumber, terminalNumber) method.
			/// </param>
			/// <param name="portClass">
			/// Specify INPut for all instruments except with single input solution where this string can be INPut1 or ARB.
			/// </param>
			/// <param name="portNumber">
			/// Specify the port number for the port that you want to verify is supported by the instrument. For example, Input 1 is 0.
			/// </param>
			/// <param name="bufferSize">
			/// Buffer size to store the name of supported terminals. 
			/// </param>
			/// <param name="terminalNamesList">
			/// This function returns a list of valid terminal names specified in portClass and portNumber.
			/// </param>
			public void MeasTerminalNameListQ(int measurementHdl, string portClass, int portNumber, int bufferSize, System.Text.StringBuilder terminalNamesList)
			{
				VerifyObjectState();
			
				// bufferSize is forwarded unchanged and is not checked against the capacity of
				// terminalNamesList. The caller sizes the builder to match before calling.
				int retVal = RawMeasTerminalNameListQ(measurementHdl, portClass, portNumber, bufferSize, terminalNamesList);
				
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "MeasTerminalNameListQ");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawMeasTerminalNameListQ(int measurementHdl, string portClass, int portNumber, int bufferSize, System.Text.StringBuilder terminalNamesList)
			{

				// portNumber sits between portClass and bufferSize in the native argument list.
				// The order here has to match the native declaration exactly, because nothing
				// checks it at run time.
				int retVal = hp81200_measTerminalNameList_Q(this.ViSessionHandle, measurementHdl, portClass, portNumber, bufferSize, terminalNamesList);

				return retVal;

			}
			/// <summary>
			/// Sets the amplitude correction factor of an external voltage measurement. This amplitude correction factor applies to all the terminals.
			/// </summary>
			/// <param name="portClass">
			/// Specify INPut for all instruments except instruments with single input solution where this string can be INPut1 or ARB.
			/// </param>
			/// <param name="portNumber">
			/// Specify the port number for which the measurement must be made. For example, Input 1is 0.
			/// </param>
			/// <param name="amplitudeCorrFactor">
			/// Amplitude correction factor for the external voltage measurements on the specified port.
			/// </param>
			public void PortVoltAmplCorrFactor(string portClass, int portNumber, double amplitudeCorrFactor)
			{
				VerifyObjectState();
			
				// amplitudeCorrFactor goes to the driver unchecked. Any range rule is enforced
				// there, and a refused value throws below.
				int retVal = RawPortVoltAmplCorrFactor(portClass, portNumber, amplitudeCorrFactor);
				
				// The status is stored whether or not it is a failure, so a setter's warning code
				// can still be read afterwards.
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					// The method-name literal has to be kept in step with the method name by hand.
					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "PortVoltAmplCorrFactor");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawPortVoltAmplCorrFactor(string portClass, int portNumber, double amplitudeCorrFactor)
			{
				// Returns the raw status without checking it. Throwing is left to
				// PortVoltAmplCorrFactor.
				int retVal = hp81200_portVoltAmplCorrFactor(this.ViSessionHandle, portClass, portNumber, amplitudeCorrFactor);

				return retVal;

			}
			/// <summary>
			/// Queries the external amplitude correction factor of a defined port.
			/// </summary>
			/// <remarks>
			/// This instrument does not support Overlapped execution.
			/// </remarks>
			/// <param name="portClass">
			/// Specify INPut for all instruments except instruments with single input solution where this string can be INPut1 or ARB.
			/// </param>
			/// <param name="portNumber">
			/// Specify the port number that you want to query. For example, for Input 1, specify 0.
			/// </param>
			/// <param name="amplitudeCorrFactor">
			/// This function returns the querried amplitude correction factor.
			/// </param>
			public void PortVoltAmplCorrFactorQ(string portClass, int portNumber, ref double amplitudeCorrFactor)
			{
				VerifyObjectState();
			
				// amplitudeCorrFactor is written by the native call before the status is checked,
				// so a caller that catches the exception may still see a changed value.
				int retVal = RawPortVoltAmplCorrFactorQ(portClass, portNumber, ref amplitudeCorrFactor);
				
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "PortVoltAmplCorrFactorQ");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawPortVoltAmplCorrFactorQ(string portClass, int portNumber, ref double amplitudeCorrFactor)
			{

				int retVal = hp81200_portVoltAmplCorrFactor_Q(this.ViSessionHandle, portClass, portNumber, ref amplitudeCorrFactor);

				return retVal;

			}
			/// <summary>
			/// Sets the offset correction factor of an external voltage measurement. This offset correction factor applies to all the terminals.
			/// </summary>
			/// <remarks>
			/// This instrument does not support Overlapped execution.
			/// </remarks>
			/// <param name="portClass">
			/// Specify INPut for all instruments except instruments with single input solution where this string can be INPut1 or ARB.
			/// </param>
			/// <param name="portNumber">
			/// Specify the port number for which the measurement must be made. For example, Input 1 is 0.
			/// </param>
			/// <param name="offsetCorrFactor">
			/// Offset correction factor for the external voltage measurements on the specified port.
			/// </param>
			public void PortVoltOffsetCorrFactor(string portClass, int portNumber, double offsetCorrFactor)
			{
				VerifyObjectState();
			
				// offsetCorrFactor is forwarded unchecked. Zero, negative and non-finite values
				// all reach the driver, which decides whether to accept them.
				int retVal = RawPortVoltOffsetCorrFactor(portClass, portNumber, offsetCorrFactor);
				
				// The status is stored whether or not it is a failure, so a warning stays visible
				// in LastStatusCode.
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						// If the lookup throws, errDesc stays null, and the newline join below is
						// skipped.
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "PortVoltOffsetCorrFactor");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawPortVoltOffsetCorrFactor(string portClass, int portNumber, double offsetCorrFactor)
			{
				int retVal = hp81200_portVoltOffsetCorrFactor(this.ViSessionHandle, portClass, portNumber, offsetCorrFactor);

				return retVal;

			}
			/// <summary>
			/// Queries the external offset correction factor of a defined port.
			/// </summary>
			/// <remarks>
			/// This instrument does not support Overlapped execution.
			/// </remarks>
			/// <param name="portClass">
			/// Specify INPut for all instruments except instruments with single input solution where this string can be INPut1 or ARB.
			/// </param>
			/// <param name="portNumber">
			/// Specify the port number that you want to query. For example, for Input 1, specify 0.
			/// </param>
			/// <param name="offsetCorrFactor">
			/// This function returns the querried offset correction factor.
			/// </param>
			public void PortVoltOffsetCorrFactorQ(string portClass, int portNumber, ref double offsetCorrFactor)
			{
				VerifyObjectState();
			
				// offsetCorrFactor is written before the status check, and a failure does not
				// restore its previous value.
				int retVal = RawPortVoltOffsetCorrFactorQ(portClass, portNumber, ref offsetCorrFactor);
				
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "PortVoltOffsetCorrFactorQ");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawPortVoltOffsetCorrFactorQ(string portClass, int portNumber, ref double offsetCorrFactor)
			{

				int retVal = hp81200_portVoltOffsetCorrFactor_Q(this.ViSessionHandle, portClass, portNumber, ref offsetCorrFactor);

				return retVal;

			}
			/// <summary>
			/// Sets the hold state of the correction factors of the specified port.
			/// </summary>
			/// <param name="portClass">
			/// Specify INPut for all instruments except instruments with single input solution where this string can be INPut1 or ARB.
			/// </param>
			/// <param name="portNumber">
			/// Specify the port number for which the correction factors must be held. For example, Input 1 is 0.
			/// </param>
			/// <param name="hold">
			/// Determines if the specified port is held or re-locked. Set this to:
			/// 
			/// HOLD or 1: Current port correction factors are used for uncorrected measurements.
			/// RELock or 0: The port correction factors are re-locked for uncorrected measurements.
			///  
			/// The Port Factors message is set to Re-lock when the calibration that uses the correction factors is completed.
			/// </param>
			public void PortVoltCorrFactorHold(string portClass, int portNumber, string hold)
			{
				VerifyObjectState();
			
				// hold is sent as text without validation here. The driver decides which spellings
				// it accepts, such as HOLD, 1, RELock or 0, and a rejected value comes back as a
				// failure code that throws below.
				int retVal = RawPortVoltCorrFactorHold(portClass, portNumber, hold);
				
				// The status is stored first, so RawErrorMessage below reports this call's code.
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "PortVoltCorrFactorHold");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawPortVoltCorrFactorHold(string portClass, int portNumber, string hold)
			{
				int retVal = hp81200_portVoltCorrFactorHold(this.ViSessionHandle, portClass, portNumber, hold);

				return retVal;

			}
			/// <summary>
			/// Queries the hold state of the specified port.
			/// </summary>
			/// <remarks>
			/// This instrument does not support Overlapped execution.
			/// </remarks>
			/// <param name="portClass">
			/// Specify INPut for all instruments except instruments with single input solution where this string can be INPut1 or ARB.
			/// </param>
			/// <param name="portNumber">
			/// Specify the port number that you want to query. For example, for Input 1, specify 0.
			/// </param>
			/// <param name="hold">
			/// This function returns whether a port is on hold or not,.
			/// </param>
			public void PortVoltCorrFactorHoldQ(string portClass, int portNumber, System.Text.StringBuilder hold)
			{
				VerifyObjectState();
			
				// No size argument goes to the driver here. The capacity of hold is the only room
				// it has for the reply, so allocate it before calling.
				int retVal = RawPortVoltCorrFactorHoldQ(portClass, portNumber, hold);
				
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "PortVoltCorrFactorHoldQ");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawPortVoltCorrFactorHoldQ(string portClass, int portNumber, System.Text.StringBuilder hold)
			{

				// The reply text lands in hold after the call returns, whether or not the status
				// is a failure.
				int retVal = hp81200_portVoltCorrFactorHold_Q(this.ViSessionHandle, portClass, portNumber, hold);

				return retVal;

			}
			/// <summary>
			/// Sets the amplitude correction factor of an external voltage measurement. This amplitude correction factor applies the specified terminal on the
			/// specified port.
			/// </summary>
			/// <remarks>
			/// This instrument does not support Overlapped execution.
			/// </remarks>
			/// <param name="portClass">
			/// Specify INPut for all instruments except instruments with single input solution where this string can be INPut1 or ARB.
			/// </param>
			/// <param name="portNumber">
			/// Specify the port number for the port that you want to set the correction factors for.
			/// </param>
			/// <param name="terminalNumber">
			/// Specify the terminal associated with the port you want to set the correction factors for. For example, positive input is 0.
			/// </param>
			/// <param name="amplitudeCorrFactor">
			/// Amplitude correction factor for the external voltage measurements on the specified terminal and port.
			/// </param>
			public void TerminalVoltAmplCorrFactor(string portClass, int portNumber, int terminalNumber, double amplitudeCorrFactor)
			{
				VerifyObjectState();
			
				// The factor applies to one terminal on one port, unlike PortVoltAmplCorrFactor,
				// which covers every terminal. The value is forwarded unchecked.
				int retVal = RawTerminalVoltAmplCorrFactor(portClass, portNumber, terminalNumber, amplitudeCorrFactor);
				
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "TerminalVoltAmplCorrFactor");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawTerminalVoltAmplCorrFactor(string portClass, int portNumber, int terminalNumber, double amplitudeCorrFactor)
			{
				int retVal = hp81200_terminalVoltAmplCorrFactor(this.ViSessionHandle, portClass, portNumber, terminalNumber, amplitudeCorrFactor);

				return retVal;

			}
			/// <summary>
			/// Queries the amplitude correction factor on the specified terminal and port.
			/// </summary>
			/// <remarks>
			/// This instrument does not support Overlapped execution.
			/// </remarks>
			/// <param name="portClass">
			/// Specify INPut for all instruments except instruments with single input solution where this string can be INPut1 or ARB.
			/// </param>
			/// <param name="portNumber">
			/// Specify the port number.
			/// </param>
			/// <param name="terminalNumber">
			/// Specify the terminal number. For example, for Input 1, specify 0.
			/// </param>
			/// <param name="amplitudeCorrFactor">
			/// This function returns the querried amplitude correction factor.
			/// </param>
			public void TerminalVoltAmplCorrFactorQ(string portClass, int portNumber, int terminalNumber, ref double amplitudeCorrFactor)
			{
				VerifyObjectState();
			
				// The value written to amplitudeCorrFactor is the driver's output for this port
				// and terminal pair. It is not reset on failure.
				int retVal = RawTerminalVoltAmplCorrFactorQ(portClass, portNumber, terminalNumber, ref amplitudeCorrFactor);
				
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "TerminalVoltAmplCorrFactorQ");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawTerminalVoltAmplCorrFactorQ(string portClass, int portNumber, int terminalNumber, ref double amplitudeCorrFactor)
			{

				int retVal = hp81200_terminalVoltAmplCorrFactor_Q(this.ViSessionHandle, portClass, portNumber, terminalNumber, ref amplitudeCorrFactor);

				return retVal;

			}
			/// <summary>
			/// Sets the offset correction factor of an external voltage measurement. This offset correction factor applies the specified terminal on the specified
			/// port.
			/// </summary>
			/// <remarks>
			/// This instrument does not support Overlapped execution.
			/// </remarks>
			/// <param name="portClass">
			/// Specify INPut for all instruments except instruments with single input solution where this string can be INPut1 or ARB.
			/// </param>
			/// <param name="portNumber">
			/// Specify the port number for the port that you want to set the correction factors for.
			/// </param>
			/// <param name="terminalNumber">
			/// Specify the terminal associated with the port you want to set the correction factors for. For example, positive input is 0.
			/// </param>
			/// <param name="offsetCorrFactor">
			/// Offset correction factor for the external voltage measurements on the specified terminal and port.
			/// </param>
			public void TerminalVoltOffsetCorrFactor(string portClass, int portNumber, int terminalNumber, double offsetCorrFactor)
			{
				VerifyObjectState();
			
				// The offset targets a single terminal and is forwarded unchecked. Range rules
				// belong to the driver.
				int retVal = RawTerminalVoltOffsetCorrFactor(portClass, portNumber, terminalNumber, offsetCorrFactor);
				
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "TerminalVoltOffsetCorrFactor");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawTerminalVoltOffsetCorrFactor(string portClass, int portNumber, int terminalNumber, double offsetCorrFactor)
			{
				int retVal = hp81200_terminalVoltOffsetCorrFactor(this.ViSessionHandle, portClass, portNumber, terminalNumber, offsetCorrFactor);

				return retVal;

			}
			/// <summary>
			/// Queries the offset correction factor on the specified terminal and port.
			/// </summary>
			/// <remarks>
			/// This instrument does not support Overlapped execution.
			/// </remarks>
			/// <param name="portClass">
			/// Specify INPut for all instruments except instruments with single input solution where this string can be INPut1 or ARB.
			/// </param>
			/// <param name="portNumber">
			/// Specify the port number.
			/// </param>
			/// <param name="terminalNumber">
			/// Specify the terminal number. For example, for Input 1, specify 0.
			/// </param>
			/// <param name="offsetCorrFactor">
			/// This function returns the querried offset correction factor.
			/// </param>
			public void TerminalVoltOffsetCorrFactorQ(string portClass, int portNumber, int terminalNumber, ref double offsetCorrFactor)
			{
				VerifyObjectState();
			
				// The value written to offsetCorrFactor comes from the driver for this port and
				// terminal pair. It is not reset on failure.
				int retVal = RawTerminalVoltOffsetCorrFactorQ(portClass, portNumber, terminalNumber, ref offsetCorrFactor);
				
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "TerminalVoltOffsetCorrFactorQ");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawTerminalVoltOffsetCorrFactorQ(string portClass, int portNumber, int terminalNumber, ref double offsetCorrFactor)
			{

				int retVal = hp81200_terminalVoltOffsetCorrFactor_Q(this.ViSessionHandle, portClass, portNumber, terminalNumber, ref offsetCorrFactor);

				return retVal;

			}
			/// <summary>
			/// Sets the hold state of the correction factors of the specified terminal on the specified port.
			/// </summary>
			/// <param name="portClass">
			/// Specify INPut for all instruments except instruments with single input solution where this string can be INPut1 or ARB.
			/// </param>
			/// <param name="portNumber">
			/// Specify the port number for the port that you want to set the correction factors for.
			/// </param>
			/// <param name="terminalNumber">
			/// Specify the terminal associated with the port you want to set the correction factors for. For example, positive input is 0.
			/// </param>
			/// <param name="hold">
			/// Determines if the specified port is held or re-locked. Set this to:
			/// 
			/// HOLD or 1: Current port correction factors are used for uncorrected measurements.
			/// RELock or 0: The port correction factors are re-locked for uncorrected measurements.
			///  
			/// The Port Factors message is set to Re-lock when the calibration that uses the correction factors is completed.
			/// </param>
			public void TerminalVoltCorrFactorHold(string portClass, int portNumber, int terminalNumber, string hold)
			{
				VerifyObjectState();
			
				// hold is forwarded as text without checking. An unrecognised spelling surfaces
				// only as a failure status from the driver.
				int retVal = RawTerminalVoltCorrFactorHold(portClass, portNumber, terminalNumber, hold);
				
				// The status is stored first, so RawErrorMessage below reports this call's code.
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "TerminalVoltCorrFactorHold");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawTerminalVoltCorrFactorHold(string portClass, int portNumber, int terminalNumber, string hold)
			{
				int retVal = hp81200_terminalVoltCorrFactorHold(this.ViSessionHandle, portClass, portNumber, terminalNumber, hold);

				return retVal;

			}
			/// <summary>
			/// Queries the hold state of the specified port.
			/// </summary>
			/// <remarks>
			/// This instrument does not support Overlapped execution.
			/// </remarks>
			/// <param name="portClass">
			/// Specify INPut for all instruments except instruments with single input solution where this string can be INPut1 or ARB.
			/// </param>
			/// <param name="portNumber">
			/// Specify the port number for the port that you want to set the correction factors for.
			/// </param>
			/// <param name="terminalNumber">
			/// Specify the terminal associated with the port you want to query. For example, positive input is 0.
			/// </param>
			/// <param name="hold">
			/// This function the hold state of the specified port.
			/// </param>
			public void TerminalVoltCorrFactorHoldQ(string portClass, int portNumber, int terminalNumber, System.Text.StringBuilder hold)
			{
				VerifyObjectState();
			
				// As with the port query, no buffer size is sent. The capacity of hold alone
				// bounds the reply for this terminal.
				int retVal = RawTerminalVoltCorrFactorHoldQ(portClass, portNumber, terminalNumber, hold);
				
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "TerminalVoltCorrFactorHoldQ");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawTerminalVoltCorrFactorHoldQ(string portClass, int portNumber, int terminalNumber, System.Text.StringBuilder hold)
			{

				int retVal = hp81200_terminalVoltCorrFactorHold_Q(this.ViSessionHandle, portClass, portNumber, terminalNumber, hold);

				return retVal;

			}
			/// <summary>
			/// Sets the amplitude correction factor of a connector input/output voltage. This amplitude correction factor applies to all the CLOCK connectors on
			/// the clock generator module.
			/// </summary>
			/// <remarks>
			/// This instrument does not support Overlapped execution.
			/// </remarks>
			/// <param name="clockGroupNumber">
			/// Specify the number of the clock generator module group. Use 0 for clock group 1, 1 for clock group 2 and so on.
			/// </param>
			/// <param name="moduleNumber">
			/// Specify the clock generator module number. Use 0 for slot 1 on the mainframe, 1 for slot 2 and so on.
			/// </param>
			/// <param name="connectorNumber">
			/// Specify the connector number on the clock generator module that you want to set the correction factor for. For example, to set the correction factor for the CLOCK SELECT connector, specify 4 for the connectorNumber parameter.
			/// clockGroupNumber, moduleNumber, and connectorNumber parameters specify which CLOCK connector the correction factor applies to.
			///  For more detailed information about the above parameters, please refer to the user's guide provided with this driver.
			/// </param>
			/// <param name="amplitudeCorrFactor">
			/// Amplitude correction factor to be applied to the CLOCK connector connector_number.
			/// </param>
			public void ConnectorVoltAmplCorrFactor(int clockGroupNumber, int moduleNumber, int connectorNumber, double amplitudeCorrFactor)
			{
				VerifyObjectState();
			
				// All three indices are zero-based. Clock group 1, mainframe slot 2 and the CLOCK
				// SELECT connector give (0, 1, 4).
				int retVal = RawConnectorVoltAmplCorrFactor(clockGroupNumber, moduleNumber, connectorNumber, amplitudeCorrFactor);
				
				// The status is stored first, so RawErrorMessage below reports this call's code.
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					// The method-name literal has to be kept in step with the method name by hand.
					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "ConnectorVoltAmplCorrFactor");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawConnectorVoltAmplCorrFactor(int clockGroupNumber, int moduleNumber, int connectorNumber, double amplitudeCorrFactor)
			{
				// The clock group, module and connector indices go to the driver in the same order
				// as the parameters. Nothing here converts them from one-based numbers.
				int retVal = hp81200_connectorVoltAmplCorrFactor(this.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, amplitudeCorrFactor);

				return retVal;

			}
			/// <summary>
			/// Queries the amplitude correction factor of the specified connector.
			/// </summary>
			/// <remarks>
			/// This instrument does not support Overlapped execution.
			/// </remarks>
			/// <param name="clockGroupNumber">
			/// Specify the number of the clock generator module group. Use 0 for clock group 1, 1 for clock group 2 and so on.
			/// </param>
			/// <param name="moduleNumber">
			/// Specify the clock generator module number. Use 0 for slot 1 on the mainframe, 1 for slot 2 and so on.
			/// </param>
			/// <param name="connectorNumber">
			/// Specify the connector number on the clock generator module that you want to query the amplitude correction factor of. For example, to query the correction factor of the CLOCK SELECT connector, specify 4 for the connectorNumber parameter.
			/// clockGroupNumber, moduleNumber, and connectorNumber parameters specify which CLOCK connector the correction factor applies to.
			///  For more detailed information about the above parameters, please refer to the user's guide provided with this driver.
			/// </param>
			/// <param name="amplitudeCorrFactor">
			/// This function returns the querried amplitude correction factor.
			/// </param>
			public void ConnectorVoltAmplCorrFactorQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double amplitudeCorrFactor)
			{
				VerifyObjectState();
			
				// The indices are zero-based. For example, clock group 1, slot 1, connector 4 is
				// (0, 0, 4).
				int retVal = RawConnectorVoltAmplCorrFactorQ(clockGroupNumber, moduleNumber, connectorNumber, ref amplitudeCorrFactor);
				
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "ConnectorVoltAmplCorrFactorQ");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawConnectorVoltAmplCorrFactorQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double amplitudeCorrFactor)
			{

				int retVal = hp81200_connectorVoltAmplCorrFactor_Q(this.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, ref amplitudeCorrFactor);

				return retVal;

			}
			/// <summary>
			/// Sets the offset correction factor of a connector input/output voltage. This offset correction factor applies to all the CLOCK connectors on the clock generator module.
			/// </summary>
			/// <remarks>
			/// This instrument does not support Overlapped execution.
			/// </remarks>
			/// <param name="clockGroupNumber">
			/// Specify the number of the clock generator module group. Use 0 for clock group 1, 1 for clock group 2 and so on.
			/// </param>
			/// <param name="moduleNumber">
			/// Specify the clock generator module number. Use 0 for slot 1 on the mainframe, 1 for slot 2 and so on.
			/// </param>
			/// <param name="connectorNumber">
			/// Specify the connector number on the clock generator module that you want to set the correction factor for. For example, to set the correction factor for the CLOCK SELECT connector, specify 4 for the connectorNumber parameter.
			/// clockGroupNumber, moduleNumber, and connectorNumber parameters specify which CLOCK connector the correction factor applies to.
			///  For more detailed information about the above parameters, please refer to the user's guide provided with this driver.
			/// </param>
			/// <param name="offsetCorrFactor">
			/// Offset correction factor to be applied to the CLOCK connector connector_number.
			/// </param>
			public void ConnectorVoltOffsetCorrFactor(int clockGroupNumber, int moduleNumber, int connectorNumber, double offsetCorrFactor)
			{
				VerifyObjectState();
			
				// The same zero-based indices as the amplitude setter apply. Clock group 2, slot
				// 1, connector 4 is (1, 0, 4).
				int retVal = RawConnectorVoltOffsetCorrFactor(clockGroupNumber, moduleNumber, connectorNumber, offsetCorrFactor);
				
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "ConnectorVoltOffsetCorrFactor");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawConnectorVoltOffsetCorrFactor(int clockGroupNumber, int moduleNumber, int connectorNumber, double offsetCorrFactor)
			{
				int retVal = hp81200_connectorVoltOffsetCorrFactor(this.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, offsetCorrFactor);

				return retVal;

			}
			/// <summary>
			/// Queries the offset correction factor of the specified connector.
			/// </summary>
			/// <remarks>
			/// This instrument does not support Overlapped execution.
			/// </remarks>
			/// <param name="clockGroupNumber">
			/// Specify the number of the clock generator module group. Use 0 for clock group 1, 1 for clock group 2 and so on.
			/// </param>
			/// <param name="moduleNumber">
			/// Specify the clock generator module number. Use 0 for slot 1 on the mainframe, 1 for slot 2 and so on.
			/// </param>
			/// <param name="connectorNumber">
			/// Specify the connector number on the clock generator module that you want to query the amplitude correction factor of. For example, to query the correction factor of the CLOCK SELECT connector, specify 4 for the connectorNumber parameter.
			/// clockGroupNumber, moduleNumber, and connectorNumber parameters specify which CLOCK connector the correction factor applies to.
			///  For more detailed information about the above parameters, please refer to the user's guide provided with this driver.
			/// </param>
			/// <param name="offsetCorrFactor">
			/// This function returns the querried offset correction factor.
			/// </param>
			public void ConnectorVoltOffsetCorrFactorQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double offsetCorrFactor)
			{
				VerifyObjectState();
			
				// The indices follow the same zero-based scheme as the setter, and the result is
				// written to offsetCorrFactor before the status is checked.
				int retVal = RawConnectorVoltOffsetCorrFactorQ(clockGroupNumber, moduleNumber, connectorNumber, ref offsetCorrFactor);
				
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "ConnectorVoltOffsetCorrFactorQ");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawConnectorVoltOffsetCorrFactorQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double offsetCorrFactor)
			{

				int retVal = hp81200_connectorVoltOffsetCorrFactor_Q(this.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, ref offsetCorrFactor);

				return retVal;

			}
			/// <summary>
			/// Sets the hold state of the correction factors of the specified CLOCK connector.
			/// </summary>
			/// <param name="clockGroupNumber">
			/// Specify the number of the clock generator module group. Use 0 for clock group 1, 1 for clock group 2 and so on.
			/// </param>
			/// <param name="moduleNumber">
			/// Specify the clock generator module number. Use 0 for slot 1 on the mainframe, 1 for slot 2 and so on.
			/// </param>
			/// <param name="connectorNumber">
			/// Specify the connector number on the clock generator module that you want to hold or relock the correction factors for. for example, to hold or relock the correction factors of CLOCK SELECT connector, specify 4 for the connectorNumber parameter.
			/// clockGroupNumber, moduleNumber, and connectorNumber specify which CLOCK connector the correction factors applies to.
			///  For more detailed information about the above parameters, please refer to the user's guide provided with this driver.
			/// </param>
			/// <param name="hold">
			/// Determines if the specified port is held or re-locked. Set this to:
			/// 
			/// HOLD or 1: Current port correction factors are used for uncorrected measurements.
			/// RELock or 0: The port correction factors are re-locked for uncorrected measurements.
			///  
			/// The Port Factors message is set to Re-lock when the calibration that uses the correction factors is completed.
			/// </param>
			public void ConnectorVoltCorrFactorHold(int clockGroupNumber, int moduleNumber, int connectorNumber, string hold)
			{
				VerifyObjectState();
			
				// hold is not checked here. The driver alone judges the text, and a refusal throws
				// below like any other failure.
				int retVal = RawConnectorVoltCorrFactorHold(clockGroupNumber, moduleNumber, connectorNumber, hold);
				
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "ConnectorVoltCorrFactorHold");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawConnectorVoltCorrFactorHold(int clockGroupNumber, int moduleNumber, int connectorNumber, string hold)
			{
				int retVal = hp81200_connectorVoltCorrFactorHold(this.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, hold);

				return retVal;

			}
			/// <summary>
			/// Queries the hold state of the correction factors of the specified connector.
			/// </summary>
			/// <remarks>
			/// This instrument does not support Overlapped execution.
			/// </remarks>
			/// <param name="clockGroupNumber">
			/// Specify the number of the clock generator module group. Use 0 for clock group 1, 1 for clock group 2 and so on.
			/// </param>
			/// <param name="moduleNumber">
			/// Specify the clock generator module number. Use 0 for slot 1 on the mainframe, 1 for slot 2 and so on.
			/// </param>
			/// <param name="connectorNumber">
			/// Specify the connector number on the clock generator module that you want to hold or relock the correction factors for. for example, to hold or relock the correction factors of CLOCK SELECT connector, specify 4 for the connectorNumber parameter.
			/// clockGroupNumber, moduleNumber, and connectorNumber specify which CLOCK connector the correction factors applies to.
			///  For more detailed information about the above parameters, please refer to the user's guide provided with this driver.
			/// </param>
			/// <param name="hold">
			/// This function returns the hold state of the specified port.
			/// </param>
			public void ConnectorVoltCorrFactorHoldQ(int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder hold)
			{
				VerifyObjectState();
			
				// The capacity of hold alone bounds the reply for this connector, since no size is
				// passed.
				int retVal = RawConnectorVoltCorrFactorHoldQ(clockGroupNumber, moduleNumber, connectorNumber, hold);
				
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "ConnectorVoltCorrFactorHoldQ");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawConnectorVoltCorrFactorHoldQ(int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder hold)
			{

				int retVal = hp81200_connectorVoltCorrFactorHold_Q(this.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, hold);

				return retVal;

			}
			/// <summary>
			/// Turns on/off the auto polarity selection displayed on the Connector Settings tab of System Controller application.
			/// </summary>
			/// <param name="autoPolaritySelection">
			/// Set this to OFF or 0 to turn auto polarity selection off. Set this to ON or 1 to turn auto polarity selection on.
			/// </param>
			public void SyncAutoPolaritySelection(string autoPolaritySelection)
			{
				VerifyObjectState();
			
				// autoPolaritySelection is sent as text without checking. ON, OFF, 1 and 0 are the
				// documented forms.
				int retVal = RawSyncAutoPolaritySelection(autoPolaritySelection);
				
				// The status is stored first, so RawErrorMessage below reports this call's code.
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "SyncAutoPolaritySelection");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawSyncAutoPolaritySelection(string autoPolaritySelection)
			{
				// Returns the raw status without checking it. Throwing is left to
				// SyncAutoPolaritySelection.
				int retVal = hp81200_syncAutoPolaritySelection(this.ViSessionHandle, autoPolaritySelection);

				return retVal;

			}
			/// <summary>
			/// Queries to see if auto polarity selection is on or off.
			/// </summary>
			/// <remarks>
			/// This instrument does not support Overlapped execution.
			/// </remarks>
			/// <param name="autoPolaritySelection">
			/// This function returns ON or OFF to specify whether the auto polarity selection has been turned on or off.
			/// </param>
			public void SyncAutoPolaritySelectionQ(System.Text.StringBuilder autoPolaritySelection)
			{
				VerifyObjectState();
			
				// autoPolaritySelection receives the reply text, such as ON or OFF, and its
				// capacity is the only bound on it.
				int retVal = RawSyncAutoPolaritySelectionQ(autoPolaritySelection);
				
				SetLastStatusCode(retVal);
				if (VisaUtil.Failed(retVal))
				{
					string errDesc = null;

					string fmtString = Rm.GetString("Driver_ErrorReturned");

					try
					{
						RawErrorMessage(LastStatusCode, ref errDesc);
					}
					catch (Exception ex)
					{

					}

					string excepMsg = string.Format(fmtString, retVal, "VXIplug&play", "SyncAutoPolaritySelectionQ");

					if (errDesc != null)
					{
						excepMsg = errDesc + "\n" + excepMsg;
					}

					throw new VxipnpException(excepMsg, retVal);
				}
			}
			private int RawSyncAutoPolaritySelectionQ(System.Text.StringBuilder autoPolaritySelection)
			{

				// The reply is written straight into the caller's builder. Nothing here copies or
				// trims it.
				int retVal = hp81200_syncAutoPolaritySelection_Q(this.ViSessionHandle, autoPolaritySelection);

				return retVal;

			}
    }

}
