/*
 * Wraps native driver functions that set or read output levels, output states, complement states
 * and channel-add modes on a terminal or on a connector. A terminal is addressed by port class,
 * port number and terminal number, and a connector by clock group, module and connector number.
 * Every public method takes the same path: it checks the object's state, calls its private Raw
 * counterpart, records the returned status, and throws a VxipnpException when VisaUtil.Failed
 * reports a failure. Each Raw method forwards its arguments, with ViSessionHandle put first, to
 * the matching hp81200_ function and returns the status unchanged. Query methods, whose names end
 * in Q, hand results back through ref doubles or a caller-supplied StringBuilder instead of a
 * return value.
 */
using System;
using System.Text;
using System.Resources;
using Agilent.TMFramework.InstrumentIO;
using Agilent.TMFramework.InstrumentDriverInterop;
using Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers;

namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
	public partial class Hp81200 : VxipnpDriver
	{
		
		/// <summary>
		/// Sets two levels plus a termination voltage and an external impedance on one terminal.
		/// All four doubles go to the driver unchanged and nothing is range-checked here, so a
		/// value the driver rejects shows up only as a VxipnpException from the failure block
		/// below.
		/// </summary>
		public void TerminalHighLowLevel(
			String portClass,
			int portNumber,
			int terminalNumber,
			double highLevel,
			double lowLevel,
			double terminationVoltage,
			double externalImpedance)
		{
			// Runs before anything is sent to the driver, so whatever this check enforces about
			// the object is in place before ViSessionHandle is used.
			VerifyObjectState();
			// The status is kept in a local so that one value is recorded, tested and put into the
			// exception message. The Raw method is private, which keeps this checked wrapper as
			// the public way in.
			int raw = RawTerminalHighLowLevel(
				portClass,
				portNumber,
				terminalNumber,
				highLevel,
				lowLevel,
				terminationVoltage,
				externalImpedance);
			// The status is recorded before the failure test, so LastStatusCode reflects this call
			// whether it succeeded or failed. On success this is the only trace the call leaves,
			// because the method returns nothing.
			SetLastStatusCode(raw);
			// Only a code that VisaUtil.Failed classes as a failure raises an exception. Any other
			// code returns normally, and the caller sees it only through LastStatusCode.
			if (VisaUtil.Failed(raw))
			{
				// Starts as null so that, if the lookup below throws or sets nothing, the null
				// check further down leaves out the driver text and keeps only the formatted line.
				String errMsg = null;
				// The format comes from the resource manager Rm under one key that every wrapper
				// in this file shares. It is filled with the raw code, the interface label and the
				// wrapper name as arguments 0, 1 and 2.
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				// The lookup is given LastStatusCode rather than raw. It therefore relies on
				// SetLastStatusCode above having already stored this call's code, so that line has
				// to stay ahead of this block.
				try
				{
					// The empty catch swallows any exception from the message lookup. A failure to
					// fetch driver text therefore never replaces the original error, and the
					// VxipnpException below is still thrown.
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				// The wrapper name is a string literal, not derived from the method. Renaming the
				// method leaves the message unchanged unless this literal is edited as well.
				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "TerminalHighLowLevel");

				// When driver text exists, the message becomes that text, a newline, then the
				// formatted line. For example, errMsg "E" and formatted text "F" give "E\nF".
				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				// The exception carries the raw code as well as the text, so a caller can branch
				// on the numeric status without parsing the message.
				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		/// <summary>
		/// Forwards to the native function with ViSessionHandle first and returns its status
		/// unchecked. It does no state check and raises nothing, so calling it directly skips
		/// VerifyObjectState, SetLastStatusCode and the exception path.
		/// </summary>
		private int RawTerminalHighLowLevel(
			String portClass,
			int portNumber,
			int terminalNumber,
			double highLevel,
			double lowLevel,
			double terminationVoltage,
			double externalImpedance)
		{
			// The arguments must follow the order of the hp81200_terminalHighLowLevel declaration
			// exactly. The four doubles share one type, so a swap would still compile and send the
			// wrong values.
			int raw = hp81200_terminalHighLowLevel(
				ViSessionHandle,
				portClass,
				portNumber,
				terminalNumber,
				highLevel,
				lowLevel,
				terminationVoltage,
				externalImpedance);
			return raw;
		}
		
		/// <summary>
		/// Query counterpart of TerminalHighLowLevel. The four ref doubles are passed straight
		/// down, so the driver's readings land in the caller's own variables.
		/// </summary>
		public void TerminalHighLowLevelQ(
			String portClass,
			int portNumber,
			int terminalNumber,
			ref double highLevel,
			ref double lowLevel,
			ref double terminationVoltage,
			ref double externalImpedance)
		{
			VerifyObjectState();
			// The ref parameters are passed on by reference, not copied, so anything the driver
			// writes reaches the caller through this chain of two calls.
			int raw = RawTerminalHighLowLevelQ(
				portClass,
				portNumber,
				terminalNumber,
				ref highLevel,
				ref lowLevel,
				ref terminationVoltage,
				ref externalImpedance);
			SetLastStatusCode(raw);
			// The exception is raised only after the driver call has returned. The caller's ref
			// variables are not reset here, so after a failure they hold whatever the driver left
			// in them.
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				// Apart from this literal, this failure block matches the one in every other
				// public method. A change to error reporting has to be repeated in each copy.
				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "TerminalHighLowLevelQ");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		/// <summary>
		/// Returns only the status. The readings travel back solely through the ref parameters,
		/// which alias the variables the public wrapper received.
		/// </summary>
		private int RawTerminalHighLowLevelQ(
			String portClass,
			int portNumber,
			int terminalNumber,
			ref double highLevel,
			ref double lowLevel,
			ref double terminationVoltage,
			ref double externalImpedance)
		{
			// The call passes the same four ref parameters in the order the setter uses. This lets
			// a value read here be handed straight back to TerminalHighLowLevel.
			int raw = hp81200_terminalHighLowLevel_Q(
				ViSessionHandle,
				portClass,
				portNumber,
				terminalNumber,
				ref highLevel,
				ref lowLevel,
				ref terminationVoltage,
				ref externalImpedance);
			return raw;
		}
		
		/// <summary>
		/// Same shape as TerminalHighLowLevel, but gives the levels as an amplitude and an offset.
		/// No conversion between the two forms is done here; both values go to the driver as given.
		/// </summary>
		public void TerminalAmplOffsLevel(
			String portClass,
			int portNumber,
			int terminalNumber,
			double amplitudeLevel,
			double offsetLevel,
			double terminationVoltage,
			double externalImpedance)
		{
			VerifyObjectState();
			// Like the other setters, it relies on its Raw counterpart to add the session handle,
			// so the public signature never exposes ViSessionHandle.
			int raw = RawTerminalAmplOffsLevel(
				portClass,
				portNumber,
				terminalNumber,
				amplitudeLevel,
				offsetLevel,
				terminationVoltage,
				externalImpedance);
			SetLastStatusCode(raw);
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "TerminalAmplOffsLevel");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		/// <summary>
		/// Forwards the amplitude and offset in the same positions the public method received them,
		/// with termination voltage and external impedance last.
		/// </summary>
		private int RawTerminalAmplOffsLevel(
			String portClass,
			int portNumber,
			int terminalNumber,
			double amplitudeLevel,
			double offsetLevel,
			double terminationVoltage,
			double externalImpedance)
		{
			int raw = hp81200_terminalAmplOffsLevel(
				ViSessionHandle,
				portClass,
				portNumber,
				terminalNumber,
				amplitudeLevel,
				offsetLevel,
				terminationVoltage,
				externalImpedance);
			return raw;
		}
		
		/// <summary>
		/// Reads back the amplitude, offset, termination voltage and external impedance for one
		/// terminal through ref doubles. Whatever the caller's variables held before the call is
		/// passed down with them.
		/// </summary>
		public void TerminalAmplOffsLevelQ(
			String portClass,
			int portNumber,
			int terminalNumber,
			ref double amplitudeLevel,
			ref double offsetLevel,
			ref double terminationVoltage,
			ref double externalImpedance)
		{
			VerifyObjectState();
			int raw = RawTerminalAmplOffsLevelQ(
				portClass,
				portNumber,
				terminalNumber,
				ref amplitudeLevel,
				ref offsetLevel,
				ref terminationVoltage,
				ref externalImpedance);
			SetLastStatusCode(raw);
			// If the query fails, the four ref values are left as the driver returned them and are
			// not cleared before the exception is thrown.
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "TerminalAmplOffsLevelQ");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		/// <summary>
		/// Status-only return, as in the other Raw query methods. Results come back solely through
		/// the ref arguments.
		/// </summary>
		private int RawTerminalAmplOffsLevelQ(
			String portClass,
			int portNumber,
			int terminalNumber,
			ref double amplitudeLevel,
			ref double offsetLevel,
			ref double terminationVoltage,
			ref double externalImpedance)
		{
			int raw = hp81200_terminalAmplOffsLevel_Q(
				ViSessionHandle,
				portClass,
				portNumber,
				terminalNumber,
				ref amplitudeLevel,
				ref offsetLevel,
				ref terminationVoltage,
				ref externalImpedance);
			return raw;
		}
		
		/// <summary>
		/// Takes a single low level and no termination or impedance values. Only the session
		/// handle, the three terminal address values and this level reach the driver.
		/// </summary>
		public void TerminalChaAddLowLevel(
			String portClass,
			int portNumber,
			int terminalNumber,
			double lowLevel)
		{
			VerifyObjectState();
			int raw = RawTerminalChaAddLowLevel(
				portClass,
				portNumber,
				terminalNumber,
				lowLevel);
			SetLastStatusCode(raw);
			// A failure here raises the same exception type as the multi-value setters, so callers
			// cannot tell which wrapper threw except by the name in the message.
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "TerminalChaAddLowLevel");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		/// <summary>
		/// Passes five arguments: the handle, the terminal address and the single level.
		/// </summary>
		private int RawTerminalChaAddLowLevel(
			String portClass,
			int portNumber,
			int terminalNumber,
			double lowLevel)
		{
			int raw = hp81200_terminalChaAddLowLevel(
				ViSessionHandle,
				portClass,
				portNumber,
				terminalNumber,
				lowLevel);
			return raw;
		}
		
		/// <summary>
		/// Query form of TerminalChaAddLowLevel. The one ref double receives the level the driver
		/// reports.
		/// </summary>
		public void TerminalChaAddLowLevelQ(
			String portClass,
			int portNumber,
			int terminalNumber,
			ref double lowLevel)
		{
			VerifyObjectState();
			int raw = RawTerminalChaAddLowLevelQ(
				portClass,
				portNumber,
				terminalNumber,
				ref lowLevel);
			SetLastStatusCode(raw);
			// On failure the ref level is not restored, because the exception is thrown after the
			// driver call has already run.
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "TerminalChaAddLowLevelQ");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		/// <summary>
		/// Returns the status only. The level comes back through the ref parameter.
		/// </summary>
		private int RawTerminalChaAddLowLevelQ(
			String portClass,
			int portNumber,
			int terminalNumber,
			ref double lowLevel)
		{
			int raw = hp81200_terminalChaAddLowLevel_Q(
				ViSessionHandle,
				portClass,
				portNumber,
				terminalNumber,
				ref lowLevel);
			return raw;
		}
		
		/// <summary>
		/// First of the connector-addressed methods. Three integers select clock group, module and
		/// connector in place of a port class string, but the rest of the path is the same as for
		/// terminals.
		/// </summary>
		public void ConnectorHighLowLevel(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			double highLevel,
			double lowLevel,
			double terminationVoltage,
			double externalImpedance)
		{
			VerifyObjectState();
			// The connector address goes down in the order clock group, module, connector,
			// matching the Raw method's parameter list.
			int raw = RawConnectorHighLowLevel(
				clockGroupNumber,
				moduleNumber,
				connectorNumber,
				highLevel,
				lowLevel,
				terminationVoltage,
				externalImpedance);
			SetLastStatusCode(raw);
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				// The literal names this wrapper, which is how the message tells connector calls
				// apart from the terminal calls with similar names.
				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "ConnectorHighLowLevel");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		/// <summary>
		/// Prepends ViSessionHandle and returns the native status. No validation of the connector
		/// address happens at this layer.
		/// </summary>
		private int RawConnectorHighLowLevel(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			double highLevel,
			double lowLevel,
			double terminationVoltage,
			double externalImpedance)
		{
			int raw = hp81200_connectorHighLowLevel(
				ViSessionHandle,
				clockGroupNumber,
				moduleNumber,
				connectorNumber,
				highLevel,
				lowLevel,
				terminationVoltage,
				externalImpedance);
			return raw;
		}
		
		/// <summary>
		/// Query counterpart of ConnectorHighLowLevel. Four ref doubles receive the high level, low
		/// level, termination voltage and external impedance.
		/// </summary>
		public void ConnectorHighLowLevelQ(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			ref double highLevel,
			ref double lowLevel,
			ref double terminationVoltage,
			ref double externalImpedance)
		{
			VerifyObjectState();
			int raw = RawConnectorHighLowLevelQ(
				clockGroupNumber,
				moduleNumber,
				connectorNumber,
				ref highLevel,
				ref lowLevel,
				ref terminationVoltage,
				ref externalImpedance);
			SetLastStatusCode(raw);
			// After a failed read, the caller's four ref variables are not reset here. The
			// exception is the only signal that they are not valid readings.
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "ConnectorHighLowLevelQ");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		/// <summary>
		/// The ref arguments alias the caller's variables through both layers, so the driver writes
		/// directly into them.
		/// </summary>
		private int RawConnectorHighLowLevelQ(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			ref double highLevel,
			ref double lowLevel,
			ref double terminationVoltage,
			ref double externalImpedance)
		{
			int raw = hp81200_connectorHighLowLevel_Q(
				ViSessionHandle,
				clockGroupNumber,
				moduleNumber,
				connectorNumber,
				ref highLevel,
				ref lowLevel,
				ref terminationVoltage,
				ref externalImpedance);
			return raw;
		}
		
		/// <summary>
		/// Connector form of TerminalAmplOffsLevel. Amplitude and offset are forwarded as given,
		/// followed by termination voltage and external impedance.
		/// </summary>
		public void ConnectorAmplOffsLevel(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			double amplitudeLevel,
			double offsetLevel,
			double terminationVoltage,
			double externalImpedance)
		{
			VerifyObjectState();
			int raw = RawConnectorAmplOffsLevel(
				clockGroupNumber,
				moduleNumber,
				connectorNumber,
				amplitudeLevel,
				offsetLevel,
				terminationVoltage,
				externalImpedance);
			SetLastStatusCode(raw);
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "ConnectorAmplOffsLevel");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		/// <summary>
		/// Returns the raw code so the public method can both store and test the same value.
		/// </summary>
		private int RawConnectorAmplOffsLevel(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			double amplitudeLevel,
			double offsetLevel,
			double terminationVoltage,
			double externalImpedance)
		{
			int raw = hp81200_connectorAmplOffsLevel(
				ViSessionHandle,
				clockGroupNumber,
				moduleNumber,
				connectorNumber,
				amplitudeLevel,
				offsetLevel,
				terminationVoltage,
				externalImpedance);
			return raw;
		}
		
		/// <summary>
		/// Reads the amplitude and offset pair and the two load values for one connector through
		/// ref doubles.
		/// </summary>
		public void ConnectorAmplOffsLevelQ(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			ref double amplitudeLevel,
			ref double offsetLevel,
			ref double terminationVoltage,
			ref double externalImpedance)
		{
			VerifyObjectState();
			int raw = RawConnectorAmplOffsLevelQ(
				clockGroupNumber,
				moduleNumber,
				connectorNumber,
				ref amplitudeLevel,
				ref offsetLevel,
				ref terminationVoltage,
				ref externalImpedance);
			SetLastStatusCode(raw);
			// Only a code classed as failed by VisaUtil.Failed triggers the exception. Any other
			// code leaves the ref values as returned.
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "ConnectorAmplOffsLevelQ");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		/// <summary>
		/// Status-only return. All four results travel back through ref parameters.
		/// </summary>
		private int RawConnectorAmplOffsLevelQ(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			ref double amplitudeLevel,
			ref double offsetLevel,
			ref double terminationVoltage,
			ref double externalImpedance)
		{
			int raw = hp81200_connectorAmplOffsLevel_Q(
				ViSessionHandle,
				clockGroupNumber,
				moduleNumber,
				connectorNumber,
				ref amplitudeLevel,
				ref offsetLevel,
				ref terminationVoltage,
				ref externalImpedance);
			return raw;
		}
		
		/// <summary>
		/// Sets only a low level on one connector, with no termination or impedance arguments.
		/// </summary>
		public void ConnectorChaAddLowLevel(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			double lowLevel)
		{
			VerifyObjectState();
			int raw = RawConnectorChaAddLowLevel(
				clockGroupNumber,
				moduleNumber,
				connectorNumber,
				lowLevel);
			SetLastStatusCode(raw);
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "ConnectorChaAddLowLevel");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		/// <summary>
		/// Five arguments reach the driver: handle, three connector address values and the level.
		/// </summary>
		private int RawConnectorChaAddLowLevel(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			double lowLevel)
		{
			int raw = hp81200_connectorChaAddLowLevel(
				ViSessionHandle,
				clockGroupNumber,
				moduleNumber,
				connectorNumber,
				lowLevel);
			return raw;
		}
		
		/// <summary>
		/// Query form of ConnectorChaAddLowLevel. One ref double receives the level.
		/// </summary>
		public void ConnectorChaAddLowLevelQ(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			ref double lowLevel)
		{
			VerifyObjectState();
			int raw = RawConnectorChaAddLowLevelQ(
				clockGroupNumber,
				moduleNumber,
				connectorNumber,
				ref lowLevel);
			SetLastStatusCode(raw);
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "ConnectorChaAddLowLevelQ");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		/// <summary>
		/// Returns the native status unchanged to the wrapper that checks it.
		/// </summary>
		private int RawConnectorChaAddLowLevelQ(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			ref double lowLevel)
		{
			int raw = hp81200_connectorChaAddLowLevel_Q(
				ViSessionHandle,
				clockGroupNumber,
				moduleNumber,
				connectorNumber,
				ref lowLevel);
			return raw;
		}
		
		/// <summary>
		/// Port-level state setter with no terminal number. The state string is passed to the
		/// driver exactly as given, with no validation or case handling here.
		/// </summary>
		public void PortOutputState(
			String portClass,
			int portNumber,
			String state)
		{
			VerifyObjectState();
			int raw = RawPortOutputState(
				portClass,
				portNumber,
				state);
			SetLastStatusCode(raw);
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "PortOutputState");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		/// <summary>
		/// The string is forwarded unchanged, so any accepted values are decided entirely by the
		/// driver function.
		/// </summary>
		private int RawPortOutputState(
			String portClass,
			int portNumber,
			String state)
		{
			int raw = hp81200_portOutputState(
				ViSessionHandle,
				portClass,
				portNumber,
				state);
			return raw;
		}
		
		/// <summary>
		/// The caller creates and owns the StringBuilder. The same instance is passed down to the
		/// driver, so sizing it before the call is left to the caller.
		/// </summary>
		public void PortOutputStateQ(
			String portClass,
			int portNumber,
			StringBuilder state)
		{
			VerifyObjectState();
			int raw = RawPortOutputStateQ(
				portClass,
				portNumber,
				state);
			SetLastStatusCode(raw);
			// On failure the StringBuilder is not cleared. Its content after the exception is
			// whatever the driver left.
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "PortOutputStateQ");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		/// <summary>
		/// The StringBuilder instance given by the public wrapper is the one handed to the driver,
		/// so results appear in the caller's object.
		/// </summary>
		private int RawPortOutputStateQ(
			String portClass,
			int portNumber,
			StringBuilder state)
		{
			int raw = hp81200_portOutputState_Q(
				ViSessionHandle,
				portClass,
				portNumber,
				state);
			return raw;
		}
		
		/// <summary>
		/// Complement-output counterpart of PortOutputState. The complementState string is
		/// forwarded unchanged for the whole port.
		/// </summary>
		public void PortOutputCompState(
			String portClass,
			int portNumber,
			String complementState)
		{
			VerifyObjectState();
			int raw = RawPortOutputCompState(
				portClass,
				portNumber,
				complementState);
			SetLastStatusCode(raw);
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "PortOutputCompState");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		private int RawPortOutputCompState(
			String portClass,
			int portNumber,
			String complementState)
		{
			int raw = hp81200_portOutputCompState(
				ViSessionHandle,
				portClass,
				portNumber,
				complementState);
			return raw;
		}
		
		/// <summary>
		/// Reads the port's complement state into the caller's StringBuilder. As with the other
		/// string queries, this wrapper does not size or clear the buffer.
		/// </summary>
		public void PortOutputCompStateQ(
			String portClass,
			int portNumber,
			StringBuilder complementState)
		{
			VerifyObjectState();
			int raw = RawPortOutputCompStateQ(
				portClass,
				portNumber,
				complementState);
			SetLastStatusCode(raw);
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "PortOutputCompStateQ");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		private int RawPortOutputCompStateQ(
			String portClass,
			int portNumber,
			StringBuilder complementState)
		{
			int raw = hp81200_portOutputCompState_Q(
				ViSessionHandle,
				portClass,
				portNumber,
				complementState);
			return raw;
		}
		
		/// <summary>
		/// Terminal-level state setter. It adds a terminal number to the port address, and the
		/// state string is forwarded as given.
		/// </summary>
		public void TerminalOutputState(
			String portClass,
			int portNumber,
			int terminalNumber,
			String state)
		{
			VerifyObjectState();
			int raw = RawTerminalOutputState(
				portClass,
				portNumber,
				terminalNumber,
				state);
			SetLastStatusCode(raw);
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "TerminalOutputState");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		private int RawTerminalOutputState(
			String portClass,
			int portNumber,
			int terminalNumber,
			String state)
		{
			int raw = hp81200_terminalOutputState(
				ViSessionHandle,
				portClass,
				portNumber,
				terminalNumber,
				state);
			return raw;
		}
		
		/// <summary>
		/// Reads one terminal's state into a caller-owned StringBuilder passed through both layers.
		/// </summary>
		public void TerminalOutputStateQ(
			String portClass,
			int portNumber,
			int terminalNumber,
			StringBuilder state)
		{
			VerifyObjectState();
			int raw = RawTerminalOutputStateQ(
				portClass,
				portNumber,
				terminalNumber,
				state);
			SetLastStatusCode(raw);
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "TerminalOutputStateQ");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		private int RawTerminalOutputStateQ(
			String portClass,
			int portNumber,
			int terminalNumber,
			StringBuilder state)
		{
			int raw = hp81200_terminalOutputState_Q(
				ViSessionHandle,
				portClass,
				portNumber,
				terminalNumber,
				state);
			return raw;
		}
		
		/// <summary>
		/// Sets one terminal's complement output state. The string reaches the driver without any
		/// check here.
		/// </summary>
		public void TerminalOutputCompState(
			String portClass,
			int portNumber,
			int terminalNumber,
			String complementState)
		{
			VerifyObjectState();
			int raw = RawTerminalOutputCompState(
				portClass,
				portNumber,
				terminalNumber,
				complementState);
			SetLastStatusCode(raw);
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "TerminalOutputCompState");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		private int RawTerminalOutputCompState(
			String portClass,
			int portNumber,
			int terminalNumber,
			String complementState)
		{
			int raw = hp81200_terminalOutputCompState(
				ViSessionHandle,
				portClass,
				portNumber,
				terminalNumber,
				complementState);
			return raw;
		}
		
		/// <summary>
		/// Complement-state query for one terminal. The result is written into the StringBuilder
		/// the caller supplies.
		/// </summary>
		public void TerminalOutputCompStateQ(
			String portClass,
			int portNumber,
			int terminalNumber,
			StringBuilder complementState)
		{
			VerifyObjectState();
			int raw = RawTerminalOutputCompStateQ(
				portClass,
				portNumber,
				terminalNumber,
				complementState);
			SetLastStatusCode(raw);
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "TerminalOutputCompStateQ");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		private int RawTerminalOutputCompStateQ(
			String portClass,
			int portNumber,
			int terminalNumber,
			StringBuilder complementState)
		{
			int raw = hp81200_terminalOutputCompState_Q(
				ViSessionHandle,
				portClass,
				portNumber,
				terminalNumber,
				complementState);
			return raw;
		}
		
		/// <summary>
		/// Sets a terminal's channel-add mode from a string. Like the state setters, the accepted
		/// values are decided by the driver.
		/// </summary>
		public void TerminalChannelAddMode(
			String portClass,
			int portNumber,
			int terminalNumber,
			String channelAddMode)
		{
			VerifyObjectState();
			int raw = RawTerminalChannelAddMode(
				portClass,
				portNumber,
				terminalNumber,
				channelAddMode);
			SetLastStatusCode(raw);
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "TerminalChannelAddMode");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		private int RawTerminalChannelAddMode(
			String portClass,
			int portNumber,
			int terminalNumber,
			String channelAddMode)
		{
			int raw = hp81200_terminalChannelAddMode(
				ViSessionHandle,
				portClass,
				portNumber,
				terminalNumber,
				channelAddMode);
			return raw;
		}
		
		/// <summary>
		/// Reads the channel-add mode into the caller's StringBuilder. A failed call throws after
		/// the buffer may already have been touched.
		/// </summary>
		public void TerminalChannelAddModeQ(
			String portClass,
			int portNumber,
			int terminalNumber,
			StringBuilder channelAddMode)
		{
			VerifyObjectState();
			int raw = RawTerminalChannelAddModeQ(
				portClass,
				portNumber,
				terminalNumber,
				channelAddMode);
			SetLastStatusCode(raw);
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "TerminalChannelAddModeQ");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		private int RawTerminalChannelAddModeQ(
			String portClass,
			int portNumber,
			int terminalNumber,
			StringBuilder channelAddMode)
		{
			int raw = hp81200_terminalChannelAddMode_Q(
				ViSessionHandle,
				portClass,
				portNumber,
				terminalNumber,
				channelAddMode);
			return raw;
		}
		
		/// <summary>
		/// Connector-addressed state setter. Three integers select the connector and the state
		/// string is forwarded as given.
		/// </summary>
		public void ConnectorOutputState(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			String state)
		{
			VerifyObjectState();
			int raw = RawConnectorOutputState(
				clockGroupNumber,
				moduleNumber,
				connectorNumber,
				state);
			SetLastStatusCode(raw);
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "ConnectorOutputState");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		private int RawConnectorOutputState(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			String state)
		{
			int raw = hp81200_connectorOutputState(
				ViSessionHandle,
				clockGroupNumber,
				moduleNumber,
				connectorNumber,
				state);
			return raw;
		}
		
		/// <summary>
		/// Reads a connector's state into a caller-supplied StringBuilder, with status handling as
		/// in the other queries.
		/// </summary>
		public void ConnectorOutputStateQ(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			StringBuilder state)
		{
			VerifyObjectState();
			int raw = RawConnectorOutputStateQ(
				clockGroupNumber,
				moduleNumber,
				connectorNumber,
				state);
			SetLastStatusCode(raw);
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "ConnectorOutputStateQ");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		private int RawConnectorOutputStateQ(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			StringBuilder state)
		{
			int raw = hp81200_connectorOutputState_Q(
				ViSessionHandle,
				clockGroupNumber,
				moduleNumber,
				connectorNumber,
				state);
			return raw;
		}
		
		/// <summary>
		/// Sets a connector's complement output state from a string, through the same check,
		/// forward, record and throw sequence.
		/// </summary>
		public void ConnectorOutputCompState(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			String complementState)
		{
			VerifyObjectState();
			int raw = RawConnectorOutputCompState(
				clockGroupNumber,
				moduleNumber,
				connectorNumber,
				complementState);
			SetLastStatusCode(raw);
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "ConnectorOutputCompState");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		private int RawConnectorOutputCompState(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			String complementState)
		{
			int raw = hp81200_connectorOutputCompState(
				ViSessionHandle,
				clockGroupNumber,
				moduleNumber,
				connectorNumber,
				complementState);
			return raw;
		}
		
		/// <summary>
		/// Reads a connector's complement state into the caller's StringBuilder.
		/// </summary>
		public void ConnectorOutputCompStateQ(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			StringBuilder complementState)
		{
			VerifyObjectState();
			int raw = RawConnectorOutputCompStateQ(
				clockGroupNumber,
				moduleNumber,
				connectorNumber,
				complementState);
			SetLastStatusCode(raw);
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "ConnectorOutputCompStateQ");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		private int RawConnectorOutputCompStateQ(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			StringBuilder complementState)
		{
			int raw = hp81200_connectorOutputCompState_Q(
				ViSessionHandle,
				clockGroupNumber,
				moduleNumber,
				connectorNumber,
				complementState);
			return raw;
		}
		
		/// <summary>
		/// Sets a connector's channel-add mode. The mode string goes to the driver unchanged, and
		/// failure is reported through a VxipnpException named after this wrapper.
		/// </summary>
		public void ConnectorChannelAddMode(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			String channelAddMode)
		{
			VerifyObjectState();
			int raw = RawConnectorChannelAddMode(
				clockGroupNumber,
				moduleNumber,
				connectorNumber,
				channelAddMode);
			SetLastStatusCode(raw);
			if (VisaUtil.Failed(raw))
			{
				String errMsg = null;
				String errMsgFmt = Rm.GetString("Driver_ErrorReturned");
	
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception)
				{}

				String fullErrMsg = String.Format(errMsgFmt, raw,
					"VXIplug&play", "ConnectorChannelAddMode");

				if (errMsg != null)
				{
					fullErrMsg = errMsg + "\n" + fullErrMsg;
				}

				throw new VxipnpException(fullErrMsg, raw);
			}
		}
		
		/// <summary>
		/// Last Raw forwarder. As in the others, ViSessionHandle comes first and the status is
		/// returned without interpretation.
		/// </summary>
		private int RawConnectorChannelAddMode(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			String channelAddMode)
		{
			int raw = hp81200_connectorChannelAddMode(
				ViSessionHandle,
				clockGroupNumber,
				moduleNumber,
				connectorNumber,
				channelAddMode);
			return raw;
		}
	}
}
