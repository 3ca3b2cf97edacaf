/*
 * Wraps the HP 81200 driver's delay-control, crossing, sensitivity and disconnect-mode calls as
 * methods on the Hp81200 driver object, each setting or querying one value for a port, a terminal
 * or a connector. Every public method checks the object with VerifyObjectState, then calls a
 * private Raw counterpart that passes ViSessionHandle and the arguments to the matching hp81200_
 * function. It then records the returned status with SetLastStatusCode and turns a status that
 * VisaUtil.Failed reports as a failure into a VxipnpException. Methods ending in Q are queries
 * that return their result through a ref double or a caller-supplied StringBuilder rather than a
 * return value. Ports are addressed by class and number, terminals add a terminal number, and
 * connectors use clock group, module and connector numbers.
 */
using System;
using System.Text;
using Agilent.TMFramework.InstrumentIO;

namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
	#region class Hp81200
	/// <summary>
	/// An interface for controlling an HP 81200 plug-in module.
	/// </summary>
	public partial class Hp81200: Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers.VxipnpDriver
	{
		#region ConnectorDelCtrlSensitivity
		/// <summary>
		/// Sets the sensitivity for one connector, chosen by clock group, module and connector
		/// number. It returns nothing: success is a normal return, and failure only ever shows up
		/// as a thrown VxipnpException. The arguments are passed on unchecked, so an out-of-range
		/// number or value is caught only if the driver call returns a failing status.
		/// </summary>
		public void ConnectorDelCtrlSensitivity(int clockGroupNumber, int moduleNumber, int connectorNumber, double sensitivity) 
		{
			// The state check comes before anything touches the session handle. If it rejects the
			// object, no driver call is made and LastStatusCode is left as it was.
			VerifyObjectState();
			// The Raw call only returns the driver status and never throws on its own. All error
			// handling therefore happens here, in the public wrapper.
			int status = RawConnectorDelCtrlSensitivity(clockGroupNumber, moduleNumber, connectorNumber, sensitivity);
			// The status is recorded before it is tested, so LastStatusCode reflects this call
			// whether it failed or not. A caller can read a non-failing status after a normal
			// return.
			SetLastStatusCode(status);
			// Only statuses that VisaUtil.Failed classes as failures take this branch. Any other
			// status, including non-zero ones that test as not failed, returns normally to the
			// caller.
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				// The resource template is loaded only on the failure path, so a successful call
				// never reads from Rm.
				string error = Rm.GetString("Driver_ErrorReturned");
				// Error text is looked up for LastStatusCode, the value recorded just above. Any
				// exception from the lookup is swallowed, so a broken lookup cannot replace the
				// driver failure being reported; in that case description stays null unless the
				// lookup assigned it before throwing.
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				// The format arguments are, in order, the numeric status, the text "VXIplug&play"
				// and this method's name. The literal name is what identifies the failing call in
				// the message, so it has to match the method it sits in.
				string message = string.Format(error, status, "VXIplug&play", "ConnectorDelCtrlSensitivity");
				// Worked example: if the lookup returns "Bad value" and the formatted template is
				// T, the final message is "Bad value\nT". If description is still null, the
				// message is just T.
				if (description != null) {message =  description + "\n" + message;}
				// The exception carries the raw status next to the message, so callers can branch
				// on the code without parsing text.
				throw new VxipnpException(message, status);
			}
		}
		/// <summary>
		/// This private layer does no state check, records no status and never throws. It exists so
		/// that each public wrapper has a single point where the driver function is called.
		/// </summary>
		private int RawConnectorDelCtrlSensitivity(int clockGroupNumber, int moduleNumber, int connectorNumber, double sensitivity) 
		{
			// The session handle always goes first, followed by the address and then the value, in
			// the same order as the public signature.
			int status = hp81200_connectorDelCtrlSensitivity(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, sensitivity);
			return status;
		}
		#endregion ConnectorDelCtrlSensitivity

		#region ConnectorDelCtrlSensitivityQ
		/// <summary>
		/// Query form of the connector sensitivity call. The value arrives in the caller's variable
		/// through the chain of ref parameters, not as a return value. On failure the exception is
		/// thrown after the driver call, so the variable may hold whatever that call left in it and
		/// should not be trusted.
		/// </summary>
		public void ConnectorDelCtrlSensitivityQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double sensitivity) 
		{
			VerifyObjectState();
			int status = RawConnectorDelCtrlSensitivityQ(clockGroupNumber, moduleNumber, connectorNumber, ref sensitivity);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				// The reported name carries the Q suffix, so the message tells a failed query
				// apart from a failed set.
				string message = string.Format(error, status, "VXIplug&play", "ConnectorDelCtrlSensitivityQ");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		/// <summary>
		/// The ref is forwarded unchanged. The driver call therefore writes straight into the
		/// caller's variable, with no intermediate copy made here.
		/// </summary>
		private int RawConnectorDelCtrlSensitivityQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double sensitivity) 
		{
			// The driver function uses the _Q suffix for queries; its argument order matches the
			// set call, with the value turned into an output.
			int status = hp81200_connectorDelCtrlSensitivity_Q(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, ref sensitivity);
			return status;
		}
		#endregion ConnectorDelCtrlSensitivityQ

		#region PortDelCtrlSource
		/// <summary>
		/// Sets the delay-control source of a port, addressed by port class and number. Both
		/// strings are passed through exactly as given, so any check of their spelling or case
		/// happens only in the driver.
		/// </summary>
		public void PortDelCtrlSource(string portClass, int portNumber, string source) 
		{
			VerifyObjectState();
			int status = RawPortDelCtrlSource(portClass, portNumber, source);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				// Only this literal and the Raw call differ from the other wrappers' failure
				// handling. Everything else in the block is the shared pattern.
				string message = string.Format(error, status, "VXIplug&play", "PortDelCtrlSource");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawPortDelCtrlSource(string portClass, int portNumber, string source) 
		{
			// Strings go to the driver with the session handle in front, in the same order as the
			// public parameters.
			int status = hp81200_portDelCtrlSource(ViSessionHandle, portClass, portNumber, source);
			return status;
		}
		#endregion PortDelCtrlSource

		#region PortDelCtrlSourceQ
		/// <summary>
		/// Query form: the source text is written into the StringBuilder the caller passes. This
		/// wrapper does not create, size or clear the buffer, so its capacity and any old contents
		/// are up to the caller. After an exception, the buffer's contents are not a valid result.
		/// </summary>
		public void PortDelCtrlSourceQ(string portClass, int portNumber, StringBuilder source) 
		{
			VerifyObjectState();
			int status = RawPortDelCtrlSourceQ(portClass, portNumber, source);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "PortDelCtrlSourceQ");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawPortDelCtrlSourceQ(string portClass, int portNumber, StringBuilder source) 
		{
			// The same StringBuilder instance is handed to the driver function, so the driver
			// fills the caller's own object.
			int status = hp81200_portDelCtrlSource_Q(ViSessionHandle, portClass, portNumber, source);
			return status;
		}
		#endregion PortDelCtrlSourceQ

		#region TerminalDelCtrlSource
		/// <summary>
		/// Terminal-level variant of the source setting. The terminal number comes after the port
		/// class and number, and that order is kept all the way down to the driver call.
		/// </summary>
		public void TerminalDelCtrlSource(string portClass, int portNumber, int terminalNumber, string source) 
		{
			VerifyObjectState();
			int status = RawTerminalDelCtrlSource(portClass, portNumber, terminalNumber, source);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "TerminalDelCtrlSource");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawTerminalDelCtrlSource(string portClass, int portNumber, int terminalNumber, string source) 
		{
			int status = hp81200_terminalDelCtrlSource(ViSessionHandle, portClass, portNumber, terminalNumber, source);
			return status;
		}
		#endregion TerminalDelCtrlSource

		#region TerminalDelCtrlSourceQ
		/// <summary>
		/// Query for a terminal's source. The output buffer is the last argument and is owned by
		/// the caller, as with the port query.
		/// </summary>
		public void TerminalDelCtrlSourceQ(string portClass, int portNumber, int terminalNumber, StringBuilder source) 
		{
			VerifyObjectState();
			int status = RawTerminalDelCtrlSourceQ(portClass, portNumber, terminalNumber, source);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "TerminalDelCtrlSourceQ");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawTerminalDelCtrlSourceQ(string portClass, int portNumber, int terminalNumber, StringBuilder source) 
		{
			// The address arguments precede the output buffer here, as in every query call in this
			// file.
			int status = hp81200_terminalDelCtrlSource_Q(ViSessionHandle, portClass, portNumber, terminalNumber, source);
			return status;
		}
		#endregion TerminalDelCtrlSourceQ

		#region ConnectorDelCtrlSource
		/// <summary>
		/// Connector-level source setting. Connectors are not addressed by port class; they use the
		/// clock group, module and connector triple instead.
		/// </summary>
		public void ConnectorDelCtrlSource(int clockGroupNumber, int moduleNumber, int connectorNumber, string source) 
		{
			VerifyObjectState();
			int status = RawConnectorDelCtrlSource(clockGroupNumber, moduleNumber, connectorNumber, source);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "ConnectorDelCtrlSource");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawConnectorDelCtrlSource(int clockGroupNumber, int moduleNumber, int connectorNumber, string source) 
		{
			int status = hp81200_connectorDelCtrlSource(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, source);
			return status;
		}
		#endregion ConnectorDelCtrlSource

		#region ConnectorDelCtrlSourceQ
		/// <summary>
		/// Query form of the connector source setting. The text lands in the caller's
		/// StringBuilder, and its contents count as a result only after a normal return.
		/// </summary>
		public void ConnectorDelCtrlSourceQ(int clockGroupNumber, int moduleNumber, int connectorNumber, StringBuilder source) 
		{
			VerifyObjectState();
			int status = RawConnectorDelCtrlSourceQ(clockGroupNumber, moduleNumber, connectorNumber, source);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "ConnectorDelCtrlSourceQ");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawConnectorDelCtrlSourceQ(int clockGroupNumber, int moduleNumber, int connectorNumber, StringBuilder source) 
		{
			int status = hp81200_connectorDelCtrlSource_Q(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, source);
			return status;
		}
		#endregion ConnectorDelCtrlSourceQ


		#region PortDelCtrlState
		/// <summary>
		/// Sets the delay-control state of a port. The state is a string that reaches the driver
		/// unchanged, so the values it accepts are whatever the driver accepts.
		/// </summary>
		public void PortDelCtrlState(string portClass, int portNumber, string state) 
		{
			VerifyObjectState();
			int status = RawPortDelCtrlState(portClass, portNumber, state);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "PortDelCtrlState");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawPortDelCtrlState(string portClass, int portNumber, string state) 
		{
			int status = hp81200_portDelCtrlState(ViSessionHandle, portClass, portNumber, state);
			return status;
		}
		#endregion PortDelCtrlState

		#region PortDelCtrlStateQ
		/// <summary>
		/// Reads a port's state into the caller's StringBuilder. A failed call leaves
		/// LastStatusCode set to the failing status before the exception is thrown.
		/// </summary>
		public void PortDelCtrlStateQ(string portClass, int portNumber, StringBuilder state) 
		{
			VerifyObjectState();
			int status = RawPortDelCtrlStateQ(portClass, portNumber, state);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "PortDelCtrlStateQ");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawPortDelCtrlStateQ(string portClass, int portNumber, StringBuilder state) 
		{
			int status = hp81200_portDelCtrlState_Q(ViSessionHandle, portClass, portNumber, state);
			return status;
		}
		#endregion PortDelCtrlStateQ

		#region TerminalDelCtrlState
		/// <summary>
		/// Terminal-level state setting, using the port class, port number and terminal number
		/// address.
		/// </summary>
		public void TerminalDelCtrlState(string portClass, int portNumber, int terminalNumber, string state) 
		{
			VerifyObjectState();
			int status = RawTerminalDelCtrlState(portClass, portNumber, terminalNumber, state);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "TerminalDelCtrlState");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawTerminalDelCtrlState(string portClass, int portNumber, int terminalNumber, string state) 
		{
			int status = hp81200_terminalDelCtrlState(ViSessionHandle, portClass, portNumber, terminalNumber, state);
			return status;
		}
		#endregion TerminalDelCtrlState

		#region TerminalDelCtrlStateQ
		/// <summary>
		/// Query for a terminal's state. The output goes into the supplied buffer, and the address
		/// follows the terminal setter's order.
		/// </summary>
		public void TerminalDelCtrlStateQ(string portClass, int portNumber, int terminalNumber, StringBuilder state) 
		{
			VerifyObjectState();
			int status = RawTerminalDelCtrlStateQ(portClass, portNumber, terminalNumber, state);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "TerminalDelCtrlStateQ");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawTerminalDelCtrlStateQ(string portClass, int portNumber, int terminalNumber, StringBuilder state) 
		{
			int status = hp81200_terminalDelCtrlState_Q(ViSessionHandle, portClass, portNumber, terminalNumber, state);
			return status;
		}
		#endregion TerminalDelCtrlStateQ

		#region ConnectorDelCtrlState
		/// <summary>
		/// Connector-level state setting, addressed by clock group, module and connector number.
		/// </summary>
		public void ConnectorDelCtrlState(int clockGroupNumber, int moduleNumber, int connectorNumber, string state) 
		{
			VerifyObjectState();
			int status = RawConnectorDelCtrlState(clockGroupNumber, moduleNumber, connectorNumber, state);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "ConnectorDelCtrlState");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawConnectorDelCtrlState(int clockGroupNumber, int moduleNumber, int connectorNumber, string state) 
		{
			int status = hp81200_connectorDelCtrlState(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, state);
			return status;
		}
		#endregion ConnectorDelCtrlState

		#region ConnectorDelCtrlStateQ
		/// <summary>
		/// Query for a connector's state through the caller's StringBuilder.
		/// </summary>
		public void ConnectorDelCtrlStateQ(int clockGroupNumber, int moduleNumber, int connectorNumber, StringBuilder state) 
		{
			VerifyObjectState();
			int status = RawConnectorDelCtrlStateQ(clockGroupNumber, moduleNumber, connectorNumber, state);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "ConnectorDelCtrlStateQ");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawConnectorDelCtrlStateQ(int clockGroupNumber, int moduleNumber, int connectorNumber, StringBuilder state) 
		{
			int status = hp81200_connectorDelCtrlState_Q(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, state);
			return status;
		}
		#endregion ConnectorDelCtrlStateQ

		#region PortCrossing
		/// <summary>
		/// Sets a port's crossing value as a double. It is passed on without range checks, so a
		/// value the driver rejects comes back as a failing status and an exception.
		/// </summary>
		public void PortCrossing(string portClass, int portNumber, double crossing) 
		{
			VerifyObjectState();
			int status = RawPortCrossing(portClass, portNumber, crossing);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "PortCrossing");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawPortCrossing(string portClass, int portNumber, double crossing) 
		{
			int status = hp81200_portCrossing(ViSessionHandle, portClass, portNumber, crossing);
			return status;
		}
		#endregion PortCrossing

		#region PortCrossingQ
		/// <summary>
		/// Query for a port's crossing. The result arrives through the ref double; after an
		/// exception, the variable may keep its old value or whatever the driver wrote.
		/// </summary>
		public void PortCrossingQ(string portClass, int portNumber, ref double crossing) 
		{
			VerifyObjectState();
			int status = RawPortCrossingQ(portClass, portNumber, ref crossing);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "PortCrossingQ");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawPortCrossingQ(string portClass, int portNumber, ref double crossing) 
		{
			// The ref is forwarded from the public method through this layer to the driver, so
			// only one variable is involved.
			int status = hp81200_portCrossing_Q(ViSessionHandle, portClass, portNumber, ref crossing);
			return status;
		}
		#endregion PortCrossingQ

		#region TerminalCrossing
		/// <summary>
		/// Terminal-level crossing setting; the terminal number sits between the port number and
		/// the value.
		/// </summary>
		public void TerminalCrossing(string portClass, int portNumber, int terminalNumber, double crossing) 
		{
			VerifyObjectState();
			int status = RawTerminalCrossing(portClass, portNumber, terminalNumber, crossing);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "TerminalCrossing");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawTerminalCrossing(string portClass, int portNumber, int terminalNumber, double crossing) 
		{
			int status = hp81200_terminalCrossing(ViSessionHandle, portClass, portNumber, terminalNumber, crossing);
			return status;
		}
		#endregion TerminalCrossing

		#region TerminalCrossingQ
		/// <summary>
		/// Query for a terminal's crossing into the caller's double.
		/// </summary>
		public void TerminalCrossingQ(string portClass, int portNumber, int terminalNumber, ref double crossing) 
		{
			VerifyObjectState();
			int status = RawTerminalCrossingQ(portClass, portNumber, terminalNumber, ref crossing);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "TerminalCrossingQ");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawTerminalCrossingQ(string portClass, int portNumber, int terminalNumber, ref double crossing) 
		{
			int status = hp81200_terminalCrossing_Q(ViSessionHandle, portClass, portNumber, terminalNumber, ref crossing);
			return status;
		}
		#endregion TerminalCrossingQ

		#region ConnectorCrossing
		/// <summary>
		/// Connector-level crossing setting, addressed by clock group, module and connector.
		/// </summary>
		public void ConnectorCrossing(int clockGroupNumber, int moduleNumber, int connectorNumber, double crossing) 
		{
			VerifyObjectState();
			int status = RawConnectorCrossing(clockGroupNumber, moduleNumber, connectorNumber, crossing);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "ConnectorCrossing");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawConnectorCrossing(int clockGroupNumber, int moduleNumber, int connectorNumber, double crossing) 
		{
			int status = hp81200_connectorCrossing(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, crossing);
			return status;
		}
		#endregion ConnectorCrossing

		#region ConnectorCrossingQ
		/// <summary>
		/// Query for a connector's crossing. This method follows the same ref pattern as the
		/// connector sensitivity query.
		/// </summary>
		public void ConnectorCrossingQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double crossing) 
		{
			VerifyObjectState();
			int status = RawConnectorCrossingQ(clockGroupNumber, moduleNumber, connectorNumber, ref crossing);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "ConnectorCrossingQ");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawConnectorCrossingQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double crossing) 
		{
			int status = hp81200_connectorCrossing_Q(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, ref crossing);
			return status;
		}
		#endregion ConnectorCrossingQ

		#region PortInputDisConnMode
		/// <summary>
		/// Sets a port's input disconnect mode. Unlike the output form and the other port methods
		/// here, it takes only a port number and no port class, and the driver call likewise gets
		/// none.
		/// </summary>
		public void PortInputDisConnMode(int portNumber, string mode) 
		{
			VerifyObjectState();
			int status = RawPortInputDisConnMode(portNumber, mode);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "PortInputDisConnMode");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawPortInputDisConnMode(int portNumber, string mode) 
		{
			// The session handle, port number and mode are the only arguments, matching the
			// reduced public signature.
			int status = hp81200_portInputDisConnMode(ViSessionHandle, portNumber, mode);
			return status;
		}
		#endregion PortInputDisConnMode

		#region PortInputDisConnModeQ
		/// <summary>
		/// Query for a port's input disconnect mode, addressed by port number alone, with the text
		/// going into the caller's buffer.
		/// </summary>
		public void PortInputDisConnModeQ(int portNumber, StringBuilder mode) 
		{
			VerifyObjectState();
			int status = RawPortInputDisConnModeQ(portNumber, mode);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "PortInputDisConnModeQ");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawPortInputDisConnModeQ(int portNumber, StringBuilder mode) 
		{
			int status = hp81200_portInputDisConnMode_Q(ViSessionHandle, portNumber, mode);
			return status;
		}
		#endregion PortInputDisConnModeQ

		#region TerminalInputDisConnMode
		/// <summary>
		/// Terminal-level input disconnect mode setting. It also has no port class and uses only
		/// the port number and terminal number.
		/// </summary>
		public void TerminalInputDisConnMode(int portNumber, int terminalNumber, string mode) 
		{
			VerifyObjectState();
			int status = RawTerminalInputDisConnMode(portNumber, terminalNumber, mode);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "TerminalInputDisConnMode");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawTerminalInputDisConnMode(int portNumber, int terminalNumber, string mode) 
		{
			int status = hp81200_terminalInputDisConnMode(ViSessionHandle, portNumber, terminalNumber, mode);
			return status;
		}
		#endregion TerminalInputDisConnMode

		#region TerminalInputDisConnModeQ
		/// <summary>
		/// Query for a terminal's input disconnect mode, addressed by port and terminal number
		/// only.
		/// </summary>
		public void TerminalInputDisConnModeQ(int portNumber, int terminalNumber, StringBuilder mode) 
		{
			VerifyObjectState();
			int status = RawTerminalInputDisConnModeQ(portNumber, terminalNumber, mode);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "TerminalInputDisConnModeQ");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawTerminalInputDisConnModeQ(int portNumber, int terminalNumber, StringBuilder mode) 
		{
			int status = hp81200_terminalInputDisConnMode_Q(ViSessionHandle, portNumber, terminalNumber, mode);
			return status;
		}
		#endregion TerminalInputDisConnModeQ

		#region ConnectorInputDisConnMode
		/// <summary>
		/// Connector-level input disconnect mode setting. Connectors keep the clock group, module
		/// and connector address here too.
		/// </summary>
		public void ConnectorInputDisConnMode(int clockGroupNumber, int moduleNumber, int connectorNumber, string mode) 
		{
			VerifyObjectState();
			int status = RawConnectorInputDisConnMode(clockGroupNumber, moduleNumber, connectorNumber, mode);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "ConnectorInputDisConnMode");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawConnectorInputDisConnMode(int clockGroupNumber, int moduleNumber, int connectorNumber, string mode) 
		{
			int status = hp81200_connectorInputDisConnMode(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, mode);
			return status;
		}
		#endregion ConnectorInputDisConnMode

		#region ConnectorInputDisConnModeQ
		/// <summary>
		/// Query for a connector's input disconnect mode into the caller's StringBuilder.
		/// </summary>
		public void ConnectorInputDisConnModeQ(int clockGroupNumber, int moduleNumber, int connectorNumber, StringBuilder mode) 
		{
			VerifyObjectState();
			int status = RawConnectorInputDisConnModeQ(clockGroupNumber, moduleNumber, connectorNumber, mode);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "ConnectorInputDisConnModeQ");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawConnectorInputDisConnModeQ(int clockGroupNumber, int moduleNumber, int connectorNumber, StringBuilder mode) 
		{
			int status = hp81200_connectorInputDisConnMode_Q(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, mode);
			return status;
		}
		#endregion ConnectorInputDisConnModeQ

		#region PortOutputDisConnMode
		/// <summary>
		/// Sets a port's output disconnect mode. Unlike the input form, this one takes the port
		/// class along with the port number.
		/// </summary>
		public void PortOutputDisConnMode(string portClass, int portNumber, string mode) 
		{
			VerifyObjectState();
			int status = RawPortOutputDisConnMode(portClass, portNumber, mode);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "PortOutputDisConnMode");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawPortOutputDisConnMode(string portClass, int portNumber, string mode) 
		{
			int status = hp81200_portOutputDisConnMode(ViSessionHandle, portClass, portNumber, mode);
			return status;
		}
		#endregion PortOutputDisConnMode

		#region PortOutputDisConnModeQ
		/// <summary>
		/// Query for a port's output disconnect mode, addressed by port class and number.
		/// </summary>
		public void PortOutputDisConnModeQ(string portClass, int portNumber, StringBuilder mode) 
		{
			VerifyObjectState();
			int status = RawPortOutputDisConnModeQ(portClass, portNumber, mode);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "PortOutputDisConnModeQ");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawPortOutputDisConnModeQ(string portClass, int portNumber, StringBuilder mode) 
		{
			int status = hp81200_portOutputDisConnMode_Q(ViSessionHandle, portClass, portNumber, mode);
			return status;
		}
		#endregion PortOutputDisConnModeQ

		#region TerminalOutputDisConnMode
		/// <summary>
		/// Terminal-level output disconnect mode setting, using the full port class, port number
		/// and terminal number address.
		/// </summary>
		public void TerminalOutputDisConnMode(string portClass, int portNumber, int terminalNumber, string mode) 
		{
			VerifyObjectState();
			int status = RawTerminalOutputDisConnMode(portClass, portNumber, terminalNumber, mode);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "TerminalOutputDisConnMode");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		private int RawTerminalOutputDisConnMode(string portClass, int portNumber, int terminalNumber, string mode) 
		{
			int status = hp81200_terminalOutputDisConnMode(ViSessionHandle, portClass, portNumber, terminalNumber, mode);
			return status;
		}
		#endregion TerminalOutputDisConnMode

		#region TerminalOutputDisConnModeQ
		/// <summary>
		/// Query for a terminal's output disconnect mode, with the result text in the caller's
		/// buffer.
		/// </summary>
		public void TerminalOutputDisConnModeQ(string portClass, int portNumber, int terminalNumber, StringBuilder mode) 
		{
			VerifyObjectState();
			int status = RawTerminalOutputDisConnModeQ(portClass, portNumber, terminalNumber, mode);
			SetLastStatusCode(status);
			if ( VisaUtil.Failed(status) ) {
				string description = null; /* error value should not overwrite status code value */
				string error = Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref description);} catch (Exception) { /*supressed*/ }
				string message = string.Format(error, status, "VXIplug&play", "TerminalOutputDisConnModeQ");
				if (description != null) {message =  description + "\n" + message;}
				throw new VxipnpException(message, status);
			}
		}
		/// <summary>
		/// The last Raw wrapper. Like the others, it just returns the driver status for its public
		/// method to record and check.
		/// </summary>
		private int RawTerminalOutputDisConnModeQ(string portClass, int portNumber, int terminalNumber, StringBuilder mode) 
		{
			int status = hp81200_terminalOutputDisConnMode_Q(ViSessionHandle, portClass, portNumber, terminalNumber, mode);
			return status;
		}
		#endregion TerminalOutputDisConnModeQ
	}
	#endregion class Hp81200
}
