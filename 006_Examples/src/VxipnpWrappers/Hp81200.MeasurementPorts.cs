using System;
using System.Text;
using Agilent.TMFramework;
using Agilent.TMFramework.InstrumentIO;

namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers { 
	public partial class Hp81200 : VxipnpDriver {


			/// <summary>
			/// Every public method in this file runs the same four steps in a fixed order: check
			/// the session, call the Raw method, record the status, and throw if that status is a
			/// failure. Any code that VisaUtil.Failed does not treat as a failure returns normally.
			/// Such a code, for example a warning, is still kept in LastStatusCode, so callers must
			/// read that value to see it.
			/// </summary>
			public void ConnectorOutputExtAttenuatorQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double extAttenuator) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				// The driver gets extAttenuator by reference. If the call fails, the caller's
				// variable may already have been overwritten before the exception below is thrown,
				// so don't trust its value after a VxipnpException.
				returnVal = RawConnectorOutputExtAttenuatorQ(clockGroupNumber, moduleNumber, connectorNumber, ref extAttenuator);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					// This stays null unless the driver supplies a description. The null check
					// further down depends on that starting value.
					string driverErrorDescription = null;
					// If the resource lookup returns null, string.Format throws
					// ArgumentNullException. That exception would replace the VxipnpException
					// carrying the driver code.
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					// Looking up the message is best effort. Any exception here is swallowed so
					// that the original status code still reaches the caller inside the
					// VxipnpException.
					try
					{
						// This reads LastStatusCode, not returnVal. It therefore only describes
						// the right error because SetLastStatusCode ran first. Keep that order if
						// you rearrange these steps.
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					// Worked example: a return code of -5 becomes the string "-5" as argument {0},
					// "VXIplug&play" is {1}, and the method name is {2}. Which of these show up
					// depends on the resource text. The name is a literal, so renaming the method
					// needs this string changed too.
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "ConnectorOutputExtAttenuatorQ");
					// Only null is skipped. An empty description is still prepended, which leaves
					// the message starting with a bare newline.
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					// For example, a description "Bad value" gives "Bad value\n" followed by the
					// formatted text. The numeric code travels separately as the second argument,
					// so callers can branch on it without parsing the message.
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			/// <summary>
			/// Raw methods neither check the session nor record the status. Call them only from
			/// their public wrapper, after VerifyObjectState.
			/// </summary>
			private int RawConnectorOutputExtAttenuatorQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double extAttenuator) {
				// ViSessionHandle is always the first argument, so the call only goes where
				// intended once the session has been opened through Init() or InitWithOptions().
				int result = hp81200_connectorOutputExtAttenuator_Q(
					ViSessionHandle, 
					clockGroupNumber, 
					moduleNumber, 
					connectorNumber, 
					ref extAttenuator);

				return result;

			}
		

		
			/// <summary>
			/// portSpecies is filled by the driver. The caller owns the StringBuilder and must give
			/// it enough capacity, because this wrapper passes no length and checks none.
			/// </summary>
			public void MeasPortSpeciesQ(int measurementHdl, string portClass, int portSuffix, System.Text.StringBuilder portSpecies) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				// measurementHdl, portClass and portSuffix go through unchanged, with no range or
				// null checks here. The driver's status code is the only validation.
				returnVal = RawMeasPortSpeciesQ(measurementHdl, portClass, portSuffix, portSpecies);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasPortSpeciesQ");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasPortSpeciesQ(int measurementHdl, string portClass, int portSuffix, System.Text.StringBuilder portSpecies) {
				int result = hp81200_measPortSpecies_Q(
					ViSessionHandle, 
					measurementHdl, 
					portClass, 
					portSuffix, 
					portSpecies);

				return result;

			}
		

		
			/// <summary>
			/// nrOfPorts comes back by reference. After a failure its value is whatever the driver
			/// left there, so read it only after a normal return.
			/// </summary>
			public void NrOfPortsQ(string portClass, ref int nrOfPorts) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawNrOfPortsQ(portClass, ref nrOfPorts);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "NrOfPortsQ");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawNrOfPortsQ(string portClass, ref int nrOfPorts) {
				int result = hp81200_nrOfPorts_Q(
					ViSessionHandle, 
					portClass, 
					ref nrOfPorts);

				return result;

			}
		

		
			/// <summary>
			/// portIndex is passed as given. Any range it must fall within is enforced only by the
			/// driver, and the result is reported through the status code.
			/// </summary>
			public void NrOfTerminalsQ(string portClass, int portIndex, ref int nrOfTerminals) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawNrOfTerminalsQ(portClass, portIndex, ref nrOfTerminals);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "NrOfTerminalsQ");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawNrOfTerminalsQ(string portClass, int portIndex, ref int nrOfTerminals) {
				int result = hp81200_nrOfTerminals_Q(
					ViSessionHandle, 
					portClass, 
					portIndex, 
					ref nrOfTerminals);

				return result;

			}
		

		
			/// <summary>
			/// The capability text is written into the caller's StringBuilder. The same buffer rule
			/// holds for every Capability query below: size it before the call, since no length is
			/// passed.
			/// </summary>
			public void MeasBerateCapabilityQ(System.Text.StringBuilder capability) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawMeasBerateCapabilityQ(capability);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasBerateCapabilityQ");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasBerateCapabilityQ(System.Text.StringBuilder capability) {
				int result = hp81200_measBERateCapability_Q(
					ViSessionHandle, 
					capability);

				return result;

			}
		

		
			/// <summary>
			/// This is the same buffer contract as MeasBerateCapabilityQ. Only the driver entry
			/// point differs.
			/// </summary>
			public void MeasOutputTimingCapabilityQ(System.Text.StringBuilder capability) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawMeasOutputTimingCapabilityQ(capability);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasOutputTimingCapabilityQ");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasOutputTimingCapabilityQ(System.Text.StringBuilder capability) {
				int result = hp81200_measOutputTimingCapability_Q(
					ViSessionHandle, 
					capability);

				return result;

			}
		

		
			/// <summary>
			/// The caller sizes capability. On failure its contents are not reliable.
			/// </summary>
			public void MeasEyeDiagramCapabilityQ(System.Text.StringBuilder capability) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawMeasEyeDiagramCapabilityQ(capability);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasEyeDiagramCapabilityQ");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasEyeDiagramCapabilityQ(System.Text.StringBuilder capability) {
				int result = hp81200_measEyeDiagramCapability_Q(
					ViSessionHandle, 
					capability);

				return result;

			}
		

		
			/// <summary>
			/// The same pattern applies here. Only the error-message literal and the driver
			/// function differ from the other capability queries.
			/// </summary>
			public void MeasFastEyeMaskCapabilityQ(System.Text.StringBuilder capability) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawMeasFastEyeMaskCapabilityQ(capability);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasFastEyeMaskCapabilityQ");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasFastEyeMaskCapabilityQ(System.Text.StringBuilder capability) {
				int result = hp81200_measFastEyeMaskCapability_Q(
					ViSessionHandle, 
					capability);

				return result;

			}
		

		
			/// <summary>
			/// UsedPorts setters take capability as a plain string, which is input only. The
			/// matching Q method takes a StringBuilder that the driver fills, so the two directions
			/// use different types on purpose.
			/// </summary>
			public void MeasBerateUsedPorts(int measurementHdl, string capability) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawMeasBerateUsedPorts(measurementHdl, capability);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasBerateUsedPorts");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasBerateUsedPorts(int measurementHdl, string capability) {
				int result = hp81200_measBERateUsedPorts(
					ViSessionHandle, 
					measurementHdl, 
					capability);

				return result;

			}
		

		
			/// <summary>
			/// This reads back what MeasBerateUsedPorts sets for the same measurementHdl. The
			/// caller must size capability.
			/// </summary>
			public void MeasBerateUsedPortsQ(int measurementHdl, System.Text.StringBuilder capability) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawMeasBerateUsedPortsQ(measurementHdl, capability);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasBerateUsedPortsQ");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasBerateUsedPortsQ(int measurementHdl, System.Text.StringBuilder capability) {
				int result = hp81200_measBERateUsedPorts_Q(
					ViSessionHandle, 
					measurementHdl, 
					capability);

				return result;

			}
		

		
			/// <summary>
			/// This is input-only: the string is handed to the driver and nothing is written back.
			/// </summary>
			public void MeasOutputTimingUsedPorts(int measurementHdl, string capability) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawMeasOutputTimingUsedPorts(measurementHdl, capability);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasOutputTimingUsedPorts");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasOutputTimingUsedPorts(int measurementHdl, string capability) {
				int result = hp81200_measOutputTimingUsedPorts(
					ViSessionHandle, 
					measurementHdl, 
					capability);

				return result;

			}
		

		
			/// <summary>
			/// This is the query counterpart of MeasOutputTimingUsedPorts. The driver writes into
			/// capability.
			/// </summary>
			public void MeasOutputTimingUsedPortsQ(int measurementHdl, System.Text.StringBuilder capability) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawMeasOutputTimingUsedPortsQ(measurementHdl, capability);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasOutputTimingUsedPortsQ");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasOutputTimingUsedPortsQ(int measurementHdl, System.Text.StringBuilder capability) {
				int result = hp81200_measOutputTimingUsedPorts_Q(
					ViSessionHandle, 
					measurementHdl, 
					capability);

				return result;

			}
		

		
			/// <summary>
			/// This is a setter. A null or badly formed capability string is rejected, if at all,
			/// only by the driver's status code.
			/// </summary>
			public void MeasEyeDiagramUsedPorts(int measurementHdl, string capability) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawMeasEyeDiagramUsedPorts(measurementHdl, capability);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasEyeDiagramUsedPorts");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasEyeDiagramUsedPorts(int measurementHdl, string capability) {
				int result = hp81200_measEyeDiagramUsedPorts(
					ViSessionHandle, 
					measurementHdl, 
					capability);

				return result;

			}
		

		
			/// <summary>
			/// This is the query counterpart of MeasEyeDiagramUsedPorts. The caller owns the
			/// buffer.
			/// </summary>
			public void MeasEyeDiagramUsedPortsQ(int measurementHdl, System.Text.StringBuilder capability) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawMeasEyeDiagramUsedPortsQ(measurementHdl, capability);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasEyeDiagramUsedPortsQ");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasEyeDiagramUsedPortsQ(int measurementHdl, System.Text.StringBuilder capability) {
				int result = hp81200_measEyeDiagramUsedPorts_Q(
					ViSessionHandle, 
					measurementHdl, 
					capability);

				return result;

			}
		

		
			/// <summary>
			/// This is a setter and passes capability through unchanged.
			/// </summary>
			public void MeasFastEyeMaskUsedPorts(int measurementHdl, string capability) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawMeasFastEyeMaskUsedPorts(measurementHdl, capability);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasFastEyeMaskUsedPorts");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasFastEyeMaskUsedPorts(int measurementHdl, string capability) {
				int result = hp81200_measFastEyeMaskUsedPorts(
					ViSessionHandle, 
					measurementHdl, 
					capability);

				return result;

			}
		

		
			/// <summary>
			/// This is the query counterpart of MeasFastEyeMaskUsedPorts. The driver fills
			/// capability.
			/// </summary>
			public void MeasFastEyeMaskUsedPortsQ(int measurementHdl, System.Text.StringBuilder capability) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawMeasFastEyeMaskUsedPortsQ(measurementHdl, capability);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasFastEyeMaskUsedPortsQ");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasFastEyeMaskUsedPortsQ(int measurementHdl, System.Text.StringBuilder capability) {
				int result = hp81200_measFastEyeMaskUsedPorts_Q(
					ViSessionHandle, 
					measurementHdl, 
					capability);

				return result;

			}
		

		
			/// <summary>
			/// This is like MeasPortSpeciesQ but without a measurement handle. The caller sizes
			/// portSpecies.
			/// </summary>
			public void PortSpeciesQ(string portClass, int portSuffix, System.Text.StringBuilder portSpecies) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawPortSpeciesQ(portClass, portSuffix, portSpecies);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "PortSpeciesQ");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawPortSpeciesQ(string portClass, int portSuffix, System.Text.StringBuilder portSpecies) {
				int result = hp81200_portSpecies_Q(
					ViSessionHandle, 
					portClass, 
					portSuffix, 
					portSpecies);

				return result;

			}
		

		
			/// <summary>
			/// commandString is sent as is and nothing is read back. Use MeasCallQ or MeasCallbQ
			/// when a response is expected.
			/// </summary>
			public void MeasCall(string commandString) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawMeasCall(commandString);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasCall");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasCall(string commandString) {
				int result = hp81200_measCall(
					ViSessionHandle, 
					commandString);

				return result;

			}
		

		
			/// <summary>
			/// Unlike MeasCallbQ, no length accompanies response here. The StringBuilder's capacity
			/// is the only size limit the caller controls.
			/// </summary>
			public void MeasCallQ(string commandString, System.Text.StringBuilder response) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawMeasCallQ(commandString, response);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasCallQ");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasCallQ(string commandString, System.Text.StringBuilder response) {
				int result = hp81200_measCall_Q(
					ViSessionHandle, 
					commandString, 
					response);

				return result;

			}
		

		
			/// <summary>
			/// Nothing here ties bufferSize to response.Capacity. Keep the two equal, since the
			/// driver receives bufferSize and the caller's buffer separately.
			/// </summary>
			public void MeasCallbQ(string commandString, int bufferSize, System.Text.StringBuilder response) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				// bufferSize is passed before response, matching the driver's argument order in
				// RawMeasCallbQ.
				returnVal = RawMeasCallbQ(commandString, bufferSize, response);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasCallbQ");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasCallbQ(string commandString, int bufferSize, System.Text.StringBuilder response) {
				int result = hp81200_measCallb_Q(
					ViSessionHandle, 
					commandString, 
					bufferSize, 
					response);

				return result;

			}
		

		
			/// <summary>
			/// response is output only. The caller provides the StringBuilder and no input string
			/// is passed.
			/// </summary>
			public void ConvHdlIdtoHdlStr(System.Text.StringBuilder response) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawConvHdlIdtoHdlStr(response);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "ConvHdlIdtoHdlStr");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawConvHdlIdtoHdlStr(System.Text.StringBuilder response) {
				int result = hp81200_convHdlIdtoHdlStr(
					ViSessionHandle, 
					response);

				return result;

			}
		

		
			/// <summary>
			/// portNumber is a string, not an int, and goes to the driver unchanged. timeOut is
			/// forwarded as given, in whatever unit the driver uses.
			/// </summary>
			public void ListServerHostsAtPort(string portNumber, int timeOut, int bufferSize, System.Text.StringBuilder response) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				// As in MeasCallbQ, bufferSize is not checked against response here. Keep them
				// consistent.
				returnVal = RawListServerHostsAtPort(portNumber, timeOut, bufferSize, response);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "ListServerHostsAtPort");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawListServerHostsAtPort(string portNumber, int timeOut, int bufferSize, System.Text.StringBuilder response) {
				int result = hp81200_listServerHostsAtPort(
					ViSessionHandle, 
					portNumber, 
					timeOut, 
					bufferSize, 
					response);

				return result;

			}
		

		
			/// <summary>
			/// result carries the ping outcome, while an exception means the driver call itself
			/// failed. These are separate channels, so a normal return can still leave result
			/// false.
			/// </summary>
			public void PingServerHostAtPort(string host, string portNumber, int timeOut, ref bool result) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				// result is passed by reference. On failure it may already have been written, so
				// don't read it after an exception.
				returnVal = RawPingServerHostAtPort(host, portNumber, timeOut, ref result);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "PingServerHostAtPort");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			/// <summary>
			/// The local is named resultVal because C# forbids a local with the same name as the
			/// parameter result.
			/// </summary>
			private int RawPingServerHostAtPort(string host, string portNumber, int timeOut, ref bool result) {
				// The driver's status goes into resultVal and the ping outcome into result.
				// Swapping them would hide failures.
				int resultVal = hp81200_pingServerHostAtPort(
					ViSessionHandle, 
					host, 
					portNumber, 
					timeOut, 
					ref result);

				return resultVal;

			}
		

		
			/// <summary>
			/// measurementName selects what is queried. Empty or unknown names are left to the
			/// driver to report.
			/// </summary>
			public void MeasCapabilityQ(string measurementName, System.Text.StringBuilder capability) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawMeasCapabilityQ(measurementName, capability);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasCapabilityQ");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasCapabilityQ(string measurementName, System.Text.StringBuilder capability) {
				int result = hp81200_measCapability_Q(
					ViSessionHandle, 
					measurementName, 
					capability);

				return result;

			}
		

		
			/// <summary>
			/// All five values are forwarded unchanged and in this order. Reordering the string
			/// arguments would still compile but would send the wrong values.
			/// </summary>
			public void PortCreationExt(string portClass, string portType, int numberofTerminals, string portName, string portSpecies) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				// numberofTerminals is not range checked here. Zero or negative values reach the
				// driver as given.
				returnVal = RawPortCreationExt(portClass, portType, numberofTerminals, portName, portSpecies);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "PortCreationExt");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			/// <summary>
			/// The argument order must match the driver's signature exactly. Three of the
			/// parameters are strings, so a swap compiles silently.
			/// </summary>
			private int RawPortCreationExt(string portClass, string portType, int numberofTerminals, string portName, string portSpecies) {
				int result = hp81200_portCreationExt(
					ViSessionHandle, 
					portClass, 
					portType, 
					numberofTerminals, 
					portName, 
					portSpecies);

				return result;

			}
		

		
			/// <summary>
			/// resolution is returned by reference for the given unitName. After a failure it may
			/// hold a partial or stale value.
			/// </summary>
			public void MeasResolutionQ(string unitName, ref double resolution) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawMeasResolutionQ(unitName, ref resolution);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasResolutionQ");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasResolutionQ(string unitName, ref double resolution) {
				int result = hp81200_measResolution_Q(
					ViSessionHandle, 
					unitName, 
					ref resolution);

				return result;

			}
		

		
			/// <summary>
			/// outputLevelMeasurementHdl is written by the driver. This wrapper neither stores nor
			/// tracks the handle, so the caller keeps it for later calls.
			/// </summary>
			public void MeasCreateOutputLevelQ(int generatorSystHdl, int delaySystemHdl, double delayTime, ref int outputLevelMeasurementHdl) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				// The two handle arguments go through unchanged, and delayTime is forwarded
				// without conversion or range checks.
				returnVal = RawMeasCreateOutputLevelQ(generatorSystHdl, delaySystemHdl, delayTime, ref outputLevelMeasurementHdl);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasCreateOutputLevelQ");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasCreateOutputLevelQ(int generatorSystHdl, int delaySystemHdl, double delayTime, ref int outputLevelMeasurementHdl) {
				int result = hp81200_measCreateOutputLevel_Q(
					ViSessionHandle, 
					generatorSystHdl, 
					delaySystemHdl, 
					delayTime, 
					ref outputLevelMeasurementHdl);

				return result;

			}
		

		
			/// <summary>
			/// This follows the same contract as the other capability queries: a caller-sized
			/// StringBuilder, filled by the driver.
			/// </summary>
			public void MeasOutputLevelCapabilityQ(System.Text.StringBuilder capability) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawMeasOutputLevelCapabilityQ(capability);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasOutputLevelCapabilityQ");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasOutputLevelCapabilityQ(System.Text.StringBuilder capability) {
				int result = hp81200_measOutputLevelCapability_Q(
					ViSessionHandle, 
					capability);

				return result;

			}
		

		
			/// <summary>
			/// This is input-only and mirrors the other UsedPorts setters.
			/// </summary>
			public void MeasOutputLevelUsedPorts(int measurementHdl, string capability) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawMeasOutputLevelUsedPorts(measurementHdl, capability);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasOutputLevelUsedPorts");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasOutputLevelUsedPorts(int measurementHdl, string capability) {
				int result = hp81200_measOutputLevelUsedPorts(
					ViSessionHandle, 
					measurementHdl, 
					capability);

				return result;

			}
		

		
			/// <summary>
			/// This is the query counterpart of MeasOutputLevelUsedPorts. The caller owns and sizes
			/// capability.
			/// </summary>
			public void MeasOutputLevelUsedPortsQ(int measurementHdl, System.Text.StringBuilder capability) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				returnVal = RawMeasOutputLevelUsedPortsQ(measurementHdl, capability);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasOutputLevelUsedPortsQ");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasOutputLevelUsedPortsQ(int measurementHdl, System.Text.StringBuilder capability) {
				int result = hp81200_measOutputLevelUsedPorts_Q(
					ViSessionHandle, 
					measurementHdl, 
					capability);

				return result;

			}
		

		
			/// <summary>
			/// maxCompBits is a double and is forwarded as is. Fractional, zero or negative values
			/// are not rounded or checked here.
			/// </summary>
			public void MeasOutputLevelMaxCompBits(int measurementHdl, double maxCompBits) {
				// Verify the you have an open session for example.  If there is not an open session, that means 
				// the user hasn't called Init() or InitWithOptions().   If this is the case, throw a new exception 
				// as follows:
				VerifyObjectState();
		
				// Call the raw driver method
				int returnVal;
				// The status code from this setter is the only sign that the driver rejected
				// maxCompBits.
				returnVal = RawMeasOutputLevelMaxCompBits(measurementHdl, maxCompBits);


				//Set the last status immediately after the Driver call 
				SetLastStatusCode(returnVal);
		
				//Check the status code for an error
				if (VisaUtil.Failed(returnVal)){
					string driverErrorDescription = null;
					string errFmt = Rm.GetString("Driver_ErrorReturned");
					try
					{
						RawErrorMessage(LastStatusCode, ref driverErrorDescription);
					}
					catch (Exception){}
		
					string err = string.Format(errFmt,returnVal.ToString(),"VXIplug&play", "MeasOutputLevelMaxCompBits");
					if(!(driverErrorDescription == null))
						err = driverErrorDescription + "\n" + err;
					throw new VxipnpException(err, returnVal);
				}
			}
		

		
			private int RawMeasOutputLevelMaxCompBits(int measurementHdl, double maxCompBits) {
				int result = hp81200_measOutputLevelMaxCompBits(
					ViSessionHandle, 
					measurementHdl, 
					maxCompBits);

				return result;

			}
		
}
}
