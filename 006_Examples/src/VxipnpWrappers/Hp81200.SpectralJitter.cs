using System;
using System.Resources;
using System.Text;
using Agilent.TMFramework.InstrumentIO;
using Agilent.TMFramework.InstrumentDriverInterop;
namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
	public partial class Hp81200 : VxipnpDriver
	{
		#region Custom Instrument Methods

		/// <summary>
		/// Gets the threshold for an input optical terminal.
		/// </summary>
		/// <param name="portNumber">
		/// Input optical port number.
		/// </param>
		/// <param name="terminalNumber">
		/// Input/output channel number of an input optical terminal.
		/// </param>
		/// <param name="unitOfThreshold">
		/// Unit of returned threshold value. FRACTION is unit in fraction of optical high level. &lt;valid values&gt; :  PCT, PERCENT, PCT_BIT_ERROR, LOG10_BIT_ERROR, FRACTION 
		/// </param>
		/// <param name="threshold">
		/// Threshold value.
		/// </param>
		public void TerminalInpOpticThresholdQ(int portNumber, int terminalNumber, string unitOfThreshold, ref double threshold)
		{
			// Every public wrapper in this file runs the same four steps in this order: state
			// check, driver call, status recorded, then an exception if the status is a failure.
			// The state check comes first, so a call on an object that fails it never reaches
			// ViSessionHandle or the instrument.
			VerifyObjectState();

			// unitOfThreshold is passed through exactly as given. None of the listed unit names is
			// checked here, so a misspelt unit only shows up as a failing rc from the driver.
			int rc = RawTerminalInpOpticThresholdQ(portNumber, terminalNumber, unitOfThreshold, ref threshold);
			// The status is recorded before the failure test. That way LastStatusCode holds this
			// call's code after a success as well as a failure, and the message lookup below reads
			// this call's code rather than one left from an earlier call.
			SetLastStatusCode(rc);
			// Any rc that VisaUtil.Failed does not flag returns normally, and LastStatusCode still
			// holds it. The caller should read threshold only when no exception was thrown.
			if(VisaUtil.Failed(rc))
			{
				// This stays null unless the lookup fills it. Null versus non-null is the only
				// test that decides whether driver text is put in front of the message.
				string rawMessage = null;
				// The resource text is used as a format string. Which of the three arguments given
				// further down actually appear depends on the placeholders in that text.
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				// Any exception from the lookup is swallowed on purpose. The caller then always
				// sees a VxipnpException for the original rc, never an error raised while
				// describing it.
				try
				{
					// This reads LastStatusCode rather than rc, which is why SetLastStatusCode has
					// to run before it. The two hold the same value at this point.
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				// The arguments are rc, the driver kind and this method's name, filling
				// placeholders 0, 1 and 2 in that order. The name is a literal, so it has to be
				// changed by hand if the method is renamed.
				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "TerminalInpOpticThresholdQ");
				// An empty but non-null driver text is still put in front, leaving the message
				// starting with a bare newline.
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				// rc goes with the exception, so callers can branch on the code without parsing
				// the text.
				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-TerminalInpOpticThresholdQ.inc
		private int RawTerminalInpOpticThresholdQ(int portNumber, int terminalNumber, string unitOfThreshold, ref double threshold)
		{
			// This only puts the session handle in front of the caller's arguments and returns the
			// driver's status unchanged. Turning a failing status into an exception is left to the
			// public method.
			int rc = hp81200_terminalInpOpticThreshold_Q(ViSessionHandle, (int)portNumber, (int)terminalNumber, (string)unitOfThreshold, ref threshold);

			return rc;
		}
		//$INCLUDE_END func-content-TerminalInpOpticThresholdQ.inc

		/// <summary>
		/// Selects a threshold for an input optical port or input optical port hardware.
		/// </summary>
		/// <param name="clockGroupNumber">
		/// Number of selected clock group. Valid range is:  0 to 5  
		/// </param>
		/// <param name="moduleNumber">
		/// Number of selected optical input jitter module. Valid range is:  1 to 2  
		/// </param>
		/// <param name="connectorNumber">
		/// Number of selected clock connector. Valid range is:  1 to 2  
		/// </param>
		/// <param name="unitOfThreshold">
		/// Unit of returned threshold value. FRACTION is unit in fraction of optical high level. &lt;valid values&gt; :  PCT, PERCENT, PCT_BIT_ERROR, LOG10_BIT_ERROR, FRACTION 
		/// </param>
		/// <param name="threshold">
		/// Required threshold value:  FRACTION: value between 0.00 and 1.00  PERCENT: 0 to 100  PCT_BIT_ERROR: no range checking  LOG10_BIT_ERROR: no range checking   
		/// </param>
		public void ConnectorInpOpticThreshold(int clockGroupNumber, int moduleNumber, int connectorNumber, string unitOfThreshold, double threshold)
		{
			// This follows the same steps as TerminalInpOpticThresholdQ, but it addresses a clock
			// connector by group, module and connector instead of a port and terminal.
			VerifyObjectState();

			// The documented ranges are not enforced in this class: clock group 0 to 5, module and
			// connector 1 to 2, FRACTION 0.00 to 1.00, PERCENT 0 to 100. Out-of-range input is
			// left to the driver, and its rejection comes back only as a failing rc.
			int rc = RawConnectorInpOpticThreshold(clockGroupNumber, moduleNumber, connectorNumber, unitOfThreshold, threshold);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				// The literal name here is what tells the reader of the message which wrapper
				// failed, so it must match this method.
				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "ConnectorInpOpticThreshold");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-ConnectorInpOpticThreshold.inc
		private int RawConnectorInpOpticThreshold(int clockGroupNumber, int moduleNumber, int connectorNumber, string unitOfThreshold, double threshold)
		{
			// threshold is passed by value. Unlike the query variant, the only thing that comes
			// back is the status code.
			int rc = hp81200_connectorInpOpticThreshold(ViSessionHandle, (int)clockGroupNumber, (int)moduleNumber, (int)connectorNumber, (string)unitOfThreshold, (double)threshold);

			return rc;
		}
		//$INCLUDE_END func-content-ConnectorInpOpticThreshold.inc

		/// <summary>
		/// Queries threshold for an input optical connector.
		/// </summary>
		/// <param name="clockGroupNumber">
		/// Number of selected clock group. Valid range is:  0 to 5  
		/// </param>
		/// <param name="moduleNumber">
		/// Number of selected optical input jitter module. Valid range is:  1 to 2  
		/// </param>
		/// <param name="connectorNumber">
		/// Number of selected clock connector. Valid range is:  1 to 2  
		/// </param>
		/// <param name="unitOfThreshold">
		/// Unit of returned threshold value. FRACTION is unit in fraction of optical high level. &lt;valid values&gt; :  PCT, PERCENT, PCT_BIT_ERROR, LOG10_BIT_ERROR, FRACTION 
		/// </param>
		/// <param name="threshold">
		/// Threshold value.
		/// </param>
		public void ConnectorInpOpticThresholdQ(int clockGroupNumber, int moduleNumber, int connectorNumber, string unitOfThreshold, ref double threshold)
		{
			// threshold is ref here and is the driver's reply. Read it only after the call returns
			// without an exception.
			VerifyObjectState();

			int rc = RawConnectorInpOpticThresholdQ(clockGroupNumber, moduleNumber, connectorNumber, unitOfThreshold, ref threshold);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "ConnectorInpOpticThresholdQ");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-ConnectorInpOpticThresholdQ.inc
		private int RawConnectorInpOpticThresholdQ(int clockGroupNumber, int moduleNumber, int connectorNumber, string unitOfThreshold, ref double threshold)
		{
			// The unit string selects how the reply is expressed. For example, a threshold at half
			// the optical high level would read 0.5 in FRACTION and 50 in PERCENT, so the same
			// setting gives different numbers depending on the unit asked for.
			int rc = hp81200_connectorInpOpticThreshold_Q(ViSessionHandle, (int)clockGroupNumber, (int)moduleNumber, (int)connectorNumber, (string)unitOfThreshold, ref threshold);

			return rc;
		}
		//$INCLUDE_END func-content-ConnectorInpOpticThresholdQ.inc

		/// <summary>
		/// Calibrate the dark level of an input optical port with no optical input.
		/// </summary>
		/// <param name="portNumber">
		/// Input optical port number.
		/// </param>
		public void PortInpOpticDarkLvlCal(int portNumber)
		{
			// The summary says this calibration is meant for a port with no optical input. Nothing
			// here checks or switches the light first, so meeting that condition is up to the
			// caller.
			VerifyObjectState();

			int rc = RawPortInpOpticDarkLvlCal(portNumber);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "PortInpOpticDarkLvlCal");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-PortInpOpticDarkLvlCal.inc
		private int RawPortInpOpticDarkLvlCal(int portNumber)
		{
			// Only the port number addresses the target here. The terminal and connector variants
			// that follow take extra numbers to reach a narrower target.
			int rc = hp81200_portInpOpticDarkLvlCal(ViSessionHandle, (int)portNumber);

			return rc;
		}
		//$INCLUDE_END func-content-PortInpOpticDarkLvlCal.inc

		/// <summary>
		/// Calibrate the dark level of an input optical terminal with no optical input.
		/// </summary>
		/// <param name="portNumber">
		/// Input optical port number.
		/// </param>
		/// <param name="terminalNumber">
		/// Input/output channel number of an input optical terminal.
		/// </param>
		public void TerminalInpOpticDarkLvlCal(int portNumber, int terminalNumber)
		{
			// As with the port variant, the no-input condition from the summary is not checked in
			// this method.
			VerifyObjectState();

			int rc = RawTerminalInpOpticDarkLvlCal(portNumber, terminalNumber);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "TerminalInpOpticDarkLvlCal");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-TerminalInpOpticDarkLvlCal.inc
		private int RawTerminalInpOpticDarkLvlCal(int portNumber, int terminalNumber)
		{
			// portNumber and terminalNumber go to the driver together. A terminal number is only
			// meaningful together with its port.
			int rc = hp81200_terminalInpOpticDarkLvlCal(ViSessionHandle, (int)portNumber, (int)terminalNumber);

			return rc;
		}
		//$INCLUDE_END func-content-TerminalInpOpticDarkLvlCal.inc

		/// <summary>
		/// Calibrate the dark level of an input optical clock connector with no optical input.
		/// </summary>
		/// <param name="clockGroupNumber">
		/// Number of selected clock group. Valid range is:  0 to 5  
		/// </param>
		/// <param name="moduleNumber">
		/// Number of selected optical input jitter module. Valid range is:  1 to 2  
		/// </param>
		/// <param name="connectorNumber">
		/// Number of selected clock connector. Valid range is:  1 to 2  
		/// </param>
		public void ConnectorInpOpticDarkLvlCal(int clockGroupNumber, int moduleNumber, int connectorNumber)
		{
			// This uses the same clock group, module and connector addressing as
			// ConnectorInpOpticThreshold, with the same unchecked ranges.
			VerifyObjectState();

			int rc = RawConnectorInpOpticDarkLvlCal(clockGroupNumber, moduleNumber, connectorNumber);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "ConnectorInpOpticDarkLvlCal");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-ConnectorInpOpticDarkLvlCal.inc
		private int RawConnectorInpOpticDarkLvlCal(int clockGroupNumber, int moduleNumber, int connectorNumber)
		{
			int rc = hp81200_connectorInpOpticDarkLvlCal(ViSessionHandle, (int)clockGroupNumber, (int)moduleNumber, (int)connectorNumber);

			return rc;
		}
		//$INCLUDE_END func-content-ConnectorInpOpticDarkLvlCal.inc

		/// <summary>
		/// Switches light ON or OFF for an input optical port.
		/// </summary>
		/// <param name="portNumber">
		/// Input optical port number.
		/// </param>
		/// <param name="state">
		/// Required port light state. &lt;valid values&gt; :  ON, OFF 
		/// </param>
		public void PortInpOpticState(int portNumber, string state)
		{
			// Only ON and OFF are listed as valid. Spelling and case are left to the driver, and a
			// rejected value comes back only through rc.
			VerifyObjectState();

			int rc = RawPortInpOpticState(portNumber, state);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "PortInpOpticState");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-PortInpOpticState.inc
		private int RawPortInpOpticState(int portNumber, string state)
		{
			int rc = hp81200_portInpOpticState(ViSessionHandle, (int)portNumber, (string)state);

			return rc;
		}
		//$INCLUDE_END func-content-PortInpOpticState.inc

		/// <summary>
		/// Queries the light state of an input optical port.
		/// </summary>
		/// <param name="portNumber">
		/// Input optical port number.
		/// </param>
		/// <param name="state">
		/// Current port light state.
		/// </param>
		public void PortInpOpticStateQ(int portNumber, StringBuilder state)
		{
			// The driver writes its reply into state. This method neither sizes nor clears the
			// builder, so its capacity is whatever the caller allocated.
			VerifyObjectState();

			int rc = RawPortInpOpticStateQ(portNumber, state);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "PortInpOpticStateQ");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-PortInpOpticStateQ.inc
		private int RawPortInpOpticStateQ(int portNumber, StringBuilder state)
		{
			int rc = hp81200_portInpOpticState_Q(ViSessionHandle, (int)portNumber, state);

			return rc;
		}
		//$INCLUDE_END func-content-PortInpOpticStateQ.inc

		/// <summary>
		/// Sets the light state of an input optical terminal.
		/// </summary>
		/// <param name="portNumber">
		/// Input optical port number.
		/// </param>
		/// <param name="terminalNumber">
		/// Input/output channel number of an input optical terminal.
		/// </param>
		/// <param name="state">
		/// Required current light level(high level value). &lt;valid values&gt; :  HIGH, LOW 
		/// </param>
		public void TerminalInpOpticState(int portNumber, int terminalNumber, string state)
		{
			// For terminals the documented values are HIGH and LOW, not the ON and OFF used for
			// ports and connectors. Passing ON here relies on the driver to reject it.
			VerifyObjectState();

			int rc = RawTerminalInpOpticState(portNumber, terminalNumber, state);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "TerminalInpOpticState");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-TerminalInpOpticState.inc
		private int RawTerminalInpOpticState(int portNumber, int terminalNumber, string state)
		{
			int rc = hp81200_terminalInpOpticState(ViSessionHandle, (int)portNumber, (int)terminalNumber, (string)state);

			return rc;
		}
		//$INCLUDE_END func-content-TerminalInpOpticState.inc

		/// <summary>
		/// Queries the light state of an input optical terminal.
		/// </summary>
		/// <param name="portNumber">
		/// Input optical port number.
		/// </param>
		/// <param name="terminalNumber">
		/// Input/output channel number of an input optical terminal.
		/// </param>
		/// <param name="state">
		/// Required current light level(high level value).
		/// </param>
		public void TerminalInpOpticStateQ(int portNumber, int terminalNumber, StringBuilder state)
		{
			// The builder is filled by the driver. As with the port query, the caller chooses its
			// size.
			VerifyObjectState();

			int rc = RawTerminalInpOpticStateQ(portNumber, terminalNumber, state);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "TerminalInpOpticStateQ");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-TerminalInpOpticStateQ.inc
		private int RawTerminalInpOpticStateQ(int portNumber, int terminalNumber, StringBuilder state)
		{
			int rc = hp81200_terminalInpOpticState_Q(ViSessionHandle, (int)portNumber, (int)terminalNumber, state);

			return rc;
		}
		//$INCLUDE_END func-content-TerminalInpOpticStateQ.inc

		/// <summary>
		/// Switches light ON or OFF for an input optical clock connector.
		/// </summary>
		/// <param name="clockGroupNumber">
		/// Number of selected clock group. Valid range is:  0 to 5  
		/// </param>
		/// <param name="moduleNumber">
		/// Number of selected optical input jitter module. Valid range is:  1 to 2  
		/// </param>
		/// <param name="connectorNumber">
		/// Number of selected clock connector. Valid range is:  1 to 2  
		/// </param>
		/// <param name="state">
		/// Required port light state. &lt;valid values&gt; :  ON, OFF 
		/// </param>
		public void ConnectorInpOpticState(int clockGroupNumber, int moduleNumber, int connectorNumber, string state)
		{
			// Connectors take ON and OFF, like ports and unlike terminals.
			VerifyObjectState();

			int rc = RawConnectorInpOpticState(clockGroupNumber, moduleNumber, connectorNumber, state);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "ConnectorInpOpticState");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-ConnectorInpOpticState.inc
		private int RawConnectorInpOpticState(int clockGroupNumber, int moduleNumber, int connectorNumber, string state)
		{
			int rc = hp81200_connectorInpOpticState(ViSessionHandle, (int)clockGroupNumber, (int)moduleNumber, (int)connectorNumber, (string)state);

			return rc;
		}
		//$INCLUDE_END func-content-ConnectorInpOpticState.inc

		/// <summary>
		/// Queries the light state of an input optical clock connector.
		/// </summary>
		/// <param name="clockGroupNumber">
		/// Number of selected clock group. Valid range is:  0 to 5  
		/// </param>
		/// <param name="moduleNumber">
		/// Number of selected optical input jitter module. Valid range is:  1 to 2  
		/// </param>
		/// <param name="connectorNumber">
		/// Number of selected clock connector. Valid range is:  1 to 2  
		/// </param>
		/// <param name="state">
		/// Current port light state.
		/// </param>
		public void ConnectorInpOpticStateQ(int clockGroupNumber, int moduleNumber, int connectorNumber, StringBuilder state)
		{
			// The reply is written into the caller's builder. It should be read only after the
			// call returns without an exception.
			VerifyObjectState();

			int rc = RawConnectorInpOpticStateQ(clockGroupNumber, moduleNumber, connectorNumber, state);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "ConnectorInpOpticStateQ");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-ConnectorInpOpticStateQ.inc
		private int RawConnectorInpOpticStateQ(int clockGroupNumber, int moduleNumber, int connectorNumber, StringBuilder state)
		{
			int rc = hp81200_connectorInpOpticState_Q(ViSessionHandle, (int)clockGroupNumber, (int)moduleNumber, (int)connectorNumber, state);

			return rc;
		}
		//$INCLUDE_END func-content-ConnectorInpOpticStateQ.inc

		/// <summary>
		/// Creates a spectral jitter measurement.
		/// </summary>
		/// <param name="generatorSystHdl">
		/// HP 81250A module handle of the generator system with GHz/Gbit resolution.
		/// </param>
		/// <param name="delaySystemHdl">
		/// HP 81250A module handle of the delay system with ps/sub-ps resolution.
		/// </param>
		/// <param name="delayTime">
		/// Initial value of the delay time in the system with ns resolution (delaySystemHandle). The delay time is in seconds. Initial minimum value is 0.0s. Initial maximum value is the difference between the clock period of the selected clock and the clock period of the selected clock divided by the divider factor (1bit delay).
		/// </param>
		/// <param name="sjmeasurementHdl">
		/// Identifies the spectral jitter measurement that is created.
		/// </param>
		public void MeasCreateSpectralJitterQ(int generatorSystHdl, int delaySystemHdl, double delayTime, ref int sjmeasurementHdl)
		{
			// sjmeasurementHdl is the value every MeasSj method below expects as measurementHdl,
			// so this call has to come first. The documented upper bound for delayTime is the
			// clock period minus the period divided by the divider factor, in seconds. For
			// example, a 1 ns period with a divider of 4 allows up to 1e-9 - 0.25e-9 = 0.75e-9 s.
			VerifyObjectState();

			// Read sjmeasurementHdl only when no exception follows. A handle left from an earlier
			// call stays in the variable until the driver overwrites it.
			int rc = RawMeasCreateSpectralJitterQ(generatorSystHdl, delaySystemHdl, delayTime, ref sjmeasurementHdl);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "MeasCreateSpectralJitterQ");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-MeasCreateSpectralJitterQ.inc
		private int RawMeasCreateSpectralJitterQ(int generatorSystHdl, int delaySystemHdl, double delayTime, ref int sjmeasurementHdl)
		{
			// Both module handles go through as plain ints. This class does not check that they
			// refer to a generator and a delay system.
			int rc = hp81200_measCreateSpectralJitter_Q(ViSessionHandle, (int)generatorSystHdl, (int)delaySystemHdl, (double)delayTime, ref sjmeasurementHdl);

			return rc;
		}
		//$INCLUDE_END func-content-MeasCreateSpectralJitterQ.inc

		/// <summary>
		/// Queries PRBS patterns that are selected in the generator for the requested output port.
		/// </summary>
		/// <param name="measurementHdl">
		/// Spectral jitter measurement instance.
		/// </param>
		/// <param name="portSuffix">
		/// Suffix of the PRBS pattern in the generator. Valid range is:  1 to 2 (HP 83480A)  1 to 8 (HP 83484A)  
		/// </param>
		/// <param name="termSuffix">
		/// Suffix of the PRBS pattern in the generator. Valid range is:  1 to 2 (HP 83480A)  1 to 8 (HP 83484A)  
		/// </param>
		/// <param name="state">
		/// TRUE if the PRBS pattern is valid (not all zero or all one pattern).
		/// </param>
		public void MeasSjpossibleQ(int measurementHdl, int portSuffix, int termSuffix, ref bool state)
		{
			// state reports whether the PRBS pattern can serve as a source. An all-zero or all-one
			// pattern is documented as not valid. portSuffix and termSuffix are documented as 1 to
			// 2 or 1 to 8 depending on the generator, and neither range is checked here.
			VerifyObjectState();

			int rc = RawMeasSjpossibleQ(measurementHdl, portSuffix, termSuffix, ref state);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "MeasSjpossibleQ");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-MeasSjpossibleQ.inc
		private int RawMeasSjpossibleQ(int measurementHdl, int portSuffix, int termSuffix, ref bool state)
		{
			int rc = hp81200_measSJPossible_Q(ViSessionHandle, (int)measurementHdl, (int)portSuffix, (int)termSuffix, ref state);

			return rc;
		}
		//$INCLUDE_END func-content-MeasSjpossibleQ.inc

		/// <summary>
		/// Queries the port capability of the spectral jitter hardware.
		/// </summary>
		/// <param name="capability">
		/// Comma separated list of ports (format 'port, terminal, port, terminal, ...') sorted by priority. The first port in the list has the highest priority.
		/// </param>
		public void MeasSjcapabilityQ(StringBuilder capability)
		{
			// The reply lists port and terminal numbers as alternating pairs, highest priority
			// first. For example, "1,1,2,1" would put port 1 terminal 1 ahead of port 2 terminal
			// 1. Split it in pairs, not as single numbers.
			VerifyObjectState();

			// This takes no measurement handle. It asks for the capability of the hardware behind
			// the session, not of one measurement.
			int rc = RawMeasSjcapabilityQ(capability);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "MeasSjcapabilityQ");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-MeasSjcapabilityQ.inc
		private int RawMeasSjcapabilityQ(StringBuilder capability)
		{
			int rc = hp81200_measSJCapability_Q(ViSessionHandle, capability);

			return rc;
		}
		//$INCLUDE_END func-content-MeasSjcapabilityQ.inc

		/// <summary>
		/// Defines which port of the spectral jitter hardware and which PRBS pattern in the generator are used as source.-.
		/// </summary>
		/// <param name="measurementHdl">
		/// Spectral jitter measurement instance.
		/// </param>
		/// <param name="capability">
		/// Comma separated list of ports (format 'port, terminal, port, terminal, ...') sorted by priority. The first port in the list has the highest priority.
		/// </param>
		public void MeasSjusedPorts(int measurementHdl, string capability)
		{
			// capability uses the same port and terminal pair format that MeasSjcapabilityQ
			// returns. The string is sent as is, and a malformed list is reported only through rc.
			VerifyObjectState();

			int rc = RawMeasSjusedPorts(measurementHdl, capability);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "MeasSjusedPorts");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-MeasSjusedPorts.inc
		private int RawMeasSjusedPorts(int measurementHdl, string capability)
		{
			int rc = hp81200_measSJUsedPorts(ViSessionHandle, (int)measurementHdl, (string)capability);

			return rc;
		}
		//$INCLUDE_END func-content-MeasSjusedPorts.inc

		/// <summary>
		/// Queries which port of the spectral jitter hardware and which PRBS pattern in the generator are currently used as source.-.
		/// </summary>
		/// <param name="measurementHdl">
		/// Spectral jitter measurement instance.
		/// </param>
		/// <param name="capability">
		/// Comma separated list of ports (format 'port, terminal, port, terminal, ...').
		/// </param>
		public void MeasSjusedPortsQ(int measurementHdl, StringBuilder capability)
		{
			// The reply uses the same pair format as the setter but carries no priority note, so
			// order in it should not be read as priority.
			VerifyObjectState();

			int rc = RawMeasSjusedPortsQ(measurementHdl, capability);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "MeasSjusedPortsQ");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-MeasSjusedPortsQ.inc
		private int RawMeasSjusedPortsQ(int measurementHdl, StringBuilder capability)
		{
			int rc = hp81200_measSJUsedPorts_Q(ViSessionHandle, (int)measurementHdl, capability);

			return rc;
		}
		//$INCLUDE_END func-content-MeasSjusedPortsQ.inc

		/// <summary>
		/// Sets the delay offset for the spectral jitter measurement.
		/// </summary>
		/// <param name="measurementHdl">
		/// Spectral jitter measurement instance.
		/// </param>
		/// <param name="delayOffset">
		/// PRBS delay offset used for the spectral jitter measurement. The delay offset is in seconds. Valid range of delay offset is:  0.0 to 1.0E-3. The default value is 0.0.
		/// </param>
		public void MeasSjdelayOffset(int measurementHdl, double delayOffset)
		{
			// The offset is in seconds, documented from 0.0 to 1.0E-3, so the upper bound is 1 ms.
			// An offset of 5 microseconds has to be given as 5e-6; passing 5 would fall far
			// outside the range.
			VerifyObjectState();

			int rc = RawMeasSjdelayOffset(measurementHdl, delayOffset);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "MeasSjdelayOffset");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-MeasSjdelayOffset.inc
		private int RawMeasSjdelayOffset(int measurementHdl, double delayOffset)
		{
			int rc = hp81200_measSJDelayOffset(ViSessionHandle, (int)measurementHdl, (double)delayOffset);

			return rc;
		}
		//$INCLUDE_END func-content-MeasSjdelayOffset.inc

		/// <summary>
		/// Queries the delay offset for the spectral jitter measurement.
		/// </summary>
		/// <param name="measurementHdl">
		/// Spectral jitter measurement instance.
		/// </param>
		/// <param name="delayOffset">
		/// PRBS delay offset used for the spectral jitter measurement. The delay offset is in seconds. Valid range of delay offset is:  0.0 to 1.0E-3. The default value is 0.0
		/// </param>
		public void MeasSjdelayOffsetQ(int measurementHdl, ref double delayOffset)
		{
			// The driver writes the offset back in seconds, with a documented default of 0.0.
			VerifyObjectState();

			int rc = RawMeasSjdelayOffsetQ(measurementHdl, ref delayOffset);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "MeasSjdelayOffsetQ");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-MeasSjdelayOffsetQ.inc
		private int RawMeasSjdelayOffsetQ(int measurementHdl, ref double delayOffset)
		{
			int rc = hp81200_measSJDelayOffset_Q(ViSessionHandle, (int)measurementHdl, ref delayOffset);

			return rc;
		}
		//$INCLUDE_END func-content-MeasSjdelayOffsetQ.inc

		/// <summary>
		/// Defines which acquisition depth is used for the next optical input jitter measurement.
		/// </summary>
		/// <param name="measurementHdl">
		/// Spectral jitter measurement instance.
		/// </param>
		/// <param name="acquisitionDepth">
		/// Acquisition depth to be used. Valid range is:  1 to hp81200_getMeasAcquisitionDepthMax[2]. The default value is 1. The value is entered as factor of hp81202_getMeasAcquisitionDepthMinimum[3].
		/// </param>
		public void MeasSjacquisitionDepth(int measurementHdl, int acquisitionDepth)
		{
			// The depth is a multiple of the minimum acquisition depth, not an absolute count. For
			// example, 3 means three times the minimum. The documented default is 1, and the upper
			// bound comes from the maximum depth the driver reports.
			VerifyObjectState();

			int rc = RawMeasSjacquisitionDepth(measurementHdl, acquisitionDepth);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "MeasSjacquisitionDepth");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-MeasSjacquisitionDepth.inc
		private int RawMeasSjacquisitionDepth(int measurementHdl, int acquisitionDepth)
		{
			int rc = hp81200_measSJAcquisitionDepth(ViSessionHandle, (int)measurementHdl, (int)acquisitionDepth);

			return rc;
		}
		//$INCLUDE_END func-content-MeasSjacquisitionDepth.inc

		/// <summary>
		/// Queries which acquisition depth is used for the optical input jitter measurement.
		/// </summary>
		/// <param name="measurementHdl">
		/// Spectral jitter measurement instance.
		/// </param>
		/// <param name="acquisitionDepth">
		/// Acquisition depth used for the spectral jitter measurement. Valid range is:  1 to hp81200_getMeasAcquisitionDepthMax[2]. The default value is 1. The value is entered as factor of hp81202_getMeasAcquisitionDepthMinimum[3].
		/// </param>
		public void MeasSjacquisitionDepthQ(int measurementHdl, ref int acquisitionDepth)
		{
			// The reply uses the same factor-of-minimum scale as the setter, so it can be fed back
			// unchanged.
			VerifyObjectState();

			int rc = RawMeasSjacquisitionDepthQ(measurementHdl, ref acquisitionDepth);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "MeasSjacquisitionDepthQ");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-MeasSjacquisitionDepthQ.inc
		private int RawMeasSjacquisitionDepthQ(int measurementHdl, ref int acquisitionDepth)
		{
			int rc = hp81200_measSJAcquisitionDepth_Q(ViSessionHandle, (int)measurementHdl, ref acquisitionDepth);

			return rc;
		}
		//$INCLUDE_END func-content-MeasSjacquisitionDepthQ.inc

		/// <summary>
		/// Queries the possible fft winodws.
		/// </summary>
		/// <param name="measurementHdl">
		/// Spectral jitter measurement instance.
		/// </param>
		/// <param name="fftwindowList">
		/// Comma separated list of possible fft windows.
		/// </param>
		public void MeasSjfftwindowListQ(int measurementHdl, StringBuilder fftwindowList)
		{
			// The names in this comma-separated reply are the values MeasSjfftwindow is meant to
			// receive.
			VerifyObjectState();

			int rc = RawMeasSjfftwindowListQ(measurementHdl, fftwindowList);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "MeasSjfftwindowListQ");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-MeasSjfftwindowListQ.inc
		private int RawMeasSjfftwindowListQ(int measurementHdl, StringBuilder fftwindowList)
		{
			int rc = hp81200_measSJFFTWindowList_Q(ViSessionHandle, (int)measurementHdl, fftwindowList);

			return rc;
		}
		//$INCLUDE_END func-content-MeasSjfftwindowListQ.inc

		/// <summary>
		/// Sets the windowing function used for the spectral jitter measurement. The windowing function is used for the spectral jitter measurement.
		/// </summary>
		/// <param name="measurementHdl">
		/// Spectral jitter measurement instance.
		/// </param>
		/// <param name="fftwindow">
		/// Possible windowing function.
		/// </param>
		public void MeasSjfftwindow(int measurementHdl, string fftwindow)
		{
			// fftwindow is sent as text. A name that is not in the list from MeasSjfftwindowListQ
			// is left to the driver to reject.
			VerifyObjectState();

			int rc = RawMeasSjfftwindow(measurementHdl, fftwindow);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "MeasSjfftwindow");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-MeasSjfftwindow.inc
		private int RawMeasSjfftwindow(int measurementHdl, string fftwindow)
		{
			int rc = hp81200_measSJFFTWindow(ViSessionHandle, (int)measurementHdl, (string)fftwindow);

			return rc;
		}
		//$INCLUDE_END func-content-MeasSjfftwindow.inc

		/// <summary>
		/// Queries the windowing function used for the spectral jitter measurement. The windowing function is used for the spectral jitter measurement.
		/// </summary>
		/// <param name="measurementHdl">
		/// Spectral jitter measurement instance.
		/// </param>
		/// <param name="fftwindow">
		/// Possible windowing function.
		/// </param>
		public void MeasSjfftwindowQ(int measurementHdl, StringBuilder fftwindow)
		{
			// The caller's builder receives the name of the current windowing function.
			VerifyObjectState();

			int rc = RawMeasSjfftwindowQ(measurementHdl, fftwindow);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "MeasSjfftwindowQ");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-MeasSjfftwindowQ.inc
		private int RawMeasSjfftwindowQ(int measurementHdl, StringBuilder fftwindow)
		{
			int rc = hp81200_measSJFFTWindow_Q(ViSessionHandle, (int)measurementHdl, fftwindow);

			return rc;
		}
		//$INCLUDE_END func-content-MeasSjfftwindowQ.inc

		/// <summary>
		/// Defines whether AUTO mode is used for the optical input jitter measurement.
		/// </summary>
		/// <param name="measurementHdl">
		/// Spectral jitter measurement instance.
		/// </param>
		/// <param name="autoMode">
		/// AUTO mode is:  ON: If necessary, the spectral jitter measurement tries to increase the acquisition depth automatically.  OFF: The spectral jitter measurement only takes the acquisitino depth that is specified.  &lt;valid values&gt; :  ON, OFF 
		/// </param>
		public void MeasSjautoMode(int measurementHdl, string autoMode)
		{
			// With ON, the depth set through MeasSjacquisitionDepth is documented as a starting
			// point that the measurement may raise. With OFF, it is the only depth used.
			VerifyObjectState();

			int rc = RawMeasSjautoMode(measurementHdl, autoMode);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "MeasSjautoMode");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-MeasSjautoMode.inc
		private int RawMeasSjautoMode(int measurementHdl, string autoMode)
		{
			int rc = hp81200_measSJAutoMode(ViSessionHandle, (int)measurementHdl, (string)autoMode);

			return rc;
		}
		//$INCLUDE_END func-content-MeasSjautoMode.inc

		/// <summary>
		/// Queries whether AUTO mode is used for the spectral jitter measurement.
		/// </summary>
		/// <param name="measurementHdl">
		/// Spectral jitter measurement instance.
		/// </param>
		/// <param name="autoMode">
		/// AUTO mode is:  ON: The spectral jitter measurement tries to increase the acquisition depth automatically.  OFF: The spectral jitter measurement only takes the acquisitino depth that is specified.
		/// </param>
		public void MeasSjautoModeQ(int measurementHdl, StringBuilder autoMode)
		{
			// The reply is ON or OFF in the caller's builder, read only after a call that did not
			// throw.
			VerifyObjectState();

			int rc = RawMeasSjautoModeQ(measurementHdl, autoMode);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "MeasSjautoModeQ");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-MeasSjautoModeQ.inc
		private int RawMeasSjautoModeQ(int measurementHdl, StringBuilder autoMode)
		{
			int rc = hp81200_measSJAutoMode_Q(ViSessionHandle, (int)measurementHdl, autoMode);

			return rc;
		}
		//$INCLUDE_END func-content-MeasSjautoModeQ.inc

		/// <summary>
		/// Queries the frequency resolution of the spectral jitter measurement.
		/// </summary>
		/// <param name="measurementHdl">
		/// Spectral jitter measurement instance.
		/// </param>
		/// <param name="portNumber">
		/// Port number of the jitter source port.
		/// </param>
		/// <param name="terminalNumber">
		/// Terminal number of the jitter source port.
		/// </param>
		/// <param name="frequencyResolution">
		/// Frequency Resolution of the spectral jitter measurement. The unit is Hz. Valid range is:  0.0 to 1e8. The default value is 4 kHz.
		/// </param>
		public void MeasSjfrequencyResolutionQ(int measurementHdl, int portNumber, int terminalNumber, ref double frequencyResolution)
		{
			// The result is in Hz, documented from 0.0 to 1e8 with a default of 4 kHz, which reads
			// back as 4000. It is asked for per port and terminal, so each jitter source can
			// report its own resolution.
			VerifyObjectState();

			int rc = RawMeasSjfrequencyResolutionQ(measurementHdl, portNumber, terminalNumber, ref frequencyResolution);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "MeasSjfrequencyResolutionQ");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-MeasSjfrequencyResolutionQ.inc
		private int RawMeasSjfrequencyResolutionQ(int measurementHdl, int portNumber, int terminalNumber, ref double frequencyResolution)
		{
			int rc = hp81200_measSJFrequencyResolution_Q(ViSessionHandle, (int)measurementHdl, (int)portNumber, (int)terminalNumber, ref frequencyResolution);

			return rc;
		}
		//$INCLUDE_END func-content-MeasSjfrequencyResolutionQ.inc

		/// <summary>
		/// Queries the calculated power spectrum with the dominant sinusoidal jitter Components.
		/// </summary>
		/// <param name="measurementHdl">
		/// Spectral jitter measurement instance.
		/// </param>
		/// <param name="portNumber">
		/// Port number of the jitter source port.
		/// </param>
		/// <param name="terminalNumber">
		/// Jitter source port number.
		/// </param>
		/// <param name="startItem">
		/// Number or the first requested record in the power spectrum.
		/// </param>
		/// <param name="numberOfItems">
		/// Number of records that are returned.
		/// </param>
		/// <param name="powerArray">
		/// Power spectrum of the sinusoidal jitter components.
		/// </param>
		public void MeasSjdataQ(int measurementHdl, int portNumber, int terminalNumber, int startItem, int numberOfItems, StringBuilder powerArray)
		{
			// startItem and numberOfItems pick a window of records from the spectrum. For example,
			// startItem 10 with numberOfItems 5 asks for five records beginning at record 10. The
			// records come back as text in the caller's builder, which has to be large enough for
			// all of them.
			VerifyObjectState();

			int rc = RawMeasSjdataQ(measurementHdl, portNumber, terminalNumber, startItem, numberOfItems, powerArray);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "MeasSjdataQ");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-MeasSjdataQ.inc
		private int RawMeasSjdataQ(int measurementHdl, int portNumber, int terminalNumber, int startItem, int numberOfItems, StringBuilder powerArray)
		{
			int rc = hp81200_measSJData_Q(ViSessionHandle, (int)measurementHdl, (int)portNumber, (int)terminalNumber, (int)startItem, (int)numberOfItems, powerArray);

			return rc;
		}
		//$INCLUDE_END func-content-MeasSjdataQ.inc

		/// <summary>
		/// Queries the dominant sinusoidal jitter components in the calculated power spectrum.
		/// </summary>
		/// <param name="measurementHdl">
		/// Spectral jitter measurement instance.
		/// </param>
		/// <param name="portNumber">
		/// Port number of the jitter source port.
		/// </param>
		/// <param name="terminalNumber">
		/// Jitter source port number.
		/// </param>
		/// <param name="numberOfFrequencies">
		/// Number of dominant sinusoidal jitter components that are returned.
		/// </param>
		/// <param name="frequencyArray">
		/// Dominant sinusoidal jitter components.
		/// </param>
		/// <param name="powerArray">
		/// Power spectrum of the sinusoidal jitter components.
		/// </param>
		public void MeasSjdominantFrequenciesQ(int measurementHdl, int portNumber, int terminalNumber, int numberOfFrequencies, ref double frequencyArray, ref double powerArray)
		{
			// numberOfFrequencies is forwarded unchanged together with the two ref values. Nothing
			// in this method compares it with anything or checks the results.
			VerifyObjectState();

			int rc = RawMeasSjdominantFrequenciesQ(measurementHdl, portNumber, terminalNumber, numberOfFrequencies, ref frequencyArray, ref powerArray);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "MeasSjdominantFrequenciesQ");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-MeasSjdominantFrequenciesQ.inc
		private int RawMeasSjdominantFrequenciesQ(int measurementHdl, int portNumber, int terminalNumber, int numberOfFrequencies, ref double frequencyArray, ref double powerArray)
		{
			int rc = hp81200_measSJDominantFrequencies_Q(ViSessionHandle, (int)measurementHdl, (int)portNumber, (int)terminalNumber, (int)numberOfFrequencies, ref frequencyArray, ref powerArray);

			return rc;
		}
		//$INCLUDE_END func-content-MeasSjdominantFrequenciesQ.inc

		/// <summary>
		/// Queries the value of the spectral power at a certain frequency.
		/// </summary>
		/// <param name="measurementHdl">
		/// Spectral jitter measurement instance.
		/// </param>
		/// <param name="portNumber">
		/// Port number of the jitter source port.
		/// </param>
		/// <param name="terminalNumber">
		/// Terminal number of the jitter source port.
		/// </param>
		/// <param name="frequencyIn">
		/// Frequency of the dominant sinusoidal jitter component.
		/// </param>
		/// <param name="frequencyOut">
		/// Used frequency.
		/// </param>
		/// <param name="powerValue">
		/// Power value.
		/// </param>
		public void MeasSjpowerQ(int measurementHdl, int portNumber, int terminalNumber, double frequencyIn, ref double frequencyOut, ref double powerValue)
		{
			// frequencyIn is only the requested frequency. The driver reports the frequency it
			// actually used in frequencyOut, so powerValue belongs to frequencyOut, and the two
			// need not be equal.
			VerifyObjectState();

			int rc = RawMeasSjpowerQ(measurementHdl, portNumber, terminalNumber, frequencyIn, ref frequencyOut, ref powerValue);
			SetLastStatusCode(rc);
			if(VisaUtil.Failed(rc))
			{
				string rawMessage = null;
				string exceptionMessage = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref rawMessage);
				}
				catch(Exception)
				{
					// just using original message from above
				}

				exceptionMessage = string.Format(exceptionMessage, rc, "VXIplug&play", "MeasSjpowerQ");
				if(rawMessage != null)
					exceptionMessage = rawMessage + "\n" + exceptionMessage;

				throw new VxipnpException(exceptionMessage, rc);
			}
		}
		//$INCLUDE_BEGIN func-content-MeasSjpowerQ.inc
		private int RawMeasSjpowerQ(int measurementHdl, int portNumber, int terminalNumber, double frequencyIn, ref double frequencyOut, ref double powerValue)
		{
			// frequencyIn goes by value, while frequencyOut and powerValue come back by reference.
			// Both outputs are meaningful only when the public method returns without an
			// exception.
			int rc = hp81200_measSJPower_Q(ViSessionHandle, (int)measurementHdl, (int)portNumber, (int)terminalNumber, (double)frequencyIn, ref frequencyOut, ref powerValue);

			return rc;
		}
		//$INCLUDE_END func-content-MeasSjpowerQ.inc
	
		#endregion Custom Instrument Methods

	}
}
