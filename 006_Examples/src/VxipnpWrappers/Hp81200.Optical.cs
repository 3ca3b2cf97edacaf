/*
 * Wraps the hp81200_ native functions for optical output power, state and power ratio, optical
 * input wavelength and threshold, and segment resolution mode as instance methods. Each public
 * method forwards to a private Raw helper that prepends ViSessionHandle to the native call and
 * returns its status code unchanged. Every public wrapper runs the same steps in order:
 * VerifyObjectState, the Raw call, SetLastStatusCode with the result, and then, if VisaUtil.Failed
 * flags that result, a best-effort lookup of error text and a thrown VxipnpException. Setters pass
 * values in. Query variants, whose names end in Q, get results back through ref doubles or
 * caller-supplied StringBuilder buffers. Targets are addressed by port, by terminal or by
 * connector, depending on the overload.
 */
using System;
using System.Data;
using System.Resources;
using System.Text;
using Agilent.TMFramework.InstrumentIO;


namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
public partial class Hp81200 : VxipnpDriver
{
	//-------------------------------------------------------------
	// OutpOpticPower methods
	//-------------------------------------------------------------

	private int RawTerminalOutpOpticPowerQ(string portClass, int portNumber, int terminalNumber, string mode, ref double firstParam, ref double secondParam, string unitParam)
	{
		// Terminal-level query helper: mode and unitParam go in as given, and the native call can
		// write through firstParam and secondParam because both are passed by ref. Like every Raw
		// helper here, it returns the status without checking it, so nothing is recorded and
		// nothing is thrown at this level.
		int rawRetVal;

		rawRetVal = hp81200_terminalOutpOpticPower_Q(ViSessionHandle, portClass, portNumber, terminalNumber, mode, ref firstParam, ref secondParam,unitParam);

		return rawRetVal;
	}

	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_connectorOutpOpticPower in Class Hp81200
	public void ConnectorOutpOpticPower(int clockGroupNumber, int moduleNumber, int connectorNumber, string mode, double firstParam, double secondParam, String unitParam)
	{
		// Runs before any native call; if it throws, neither the Raw call nor SetLastStatusCode
		// runs, so LastStatusCode keeps the value from the previous call.
		VerifyObjectState();

		// Connector-level addressing uses clock group, module and connector numbers instead of a
		// port class and port number. Here firstParam and secondParam are passed by value, unlike
		// in the query variant below.
		int retVal = RawConnectorOutpOpticPower(clockGroupNumber, moduleNumber, connectorNumber, mode, firstParam, secondParam, unitParam);
		// The status is recorded before the failure check, so LastStatusCode reflects this call
		// whether the method returns or throws. The error-text lookup below reads LastStatusCode
		// after this update.
		SetLastStatusCode(retVal);
		// VisaUtil.Failed alone decides what counts as failure. Any status it does not flag
		// returns normally and is visible only through LastStatusCode.
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		// Message template; the string.Format below fills it with the status code as argument
	  		// 0, the literal VXIplug&play as argument 1 and this method's name as argument 2.
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				// Best-effort lookup of the driver's text for the failing status. Any exception it
				// raises is swallowed by the empty catch, so a failed lookup can only make the
				// message shorter; it never replaces the VxipnpException thrown below.
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// Example: if the call returned -5 and the lookup set errMsg to E, the thrown message
			// is E, then a newline, then the template filled with -5, VXIplug&play and
			// ConnectorOutpOpticPower.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "ConnectorOutpOpticPower");
			// errMsg is still null when the lookup threw before assigning it or never set it. In
			// that case the message is the formatted template alone.
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			// The exception carries the numeric status as well as the text, so callers can branch
			// on the code without parsing the message.
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_connectorOutpOpticPower in Class Hp81200
	//-------------------------------------------------------------------

	private int RawConnectorOutpOpticPower(int clockGroupNumber, int moduleNumber, int connectorNumber, string mode, double firstParam, double secondParam, String unitParam)
	{
		int rawRetVal;

		// Calling a Raw helper directly skips VerifyObjectState, SetLastStatusCode and the
		// exception, so its caller must check the returned status itself.
		rawRetVal = hp81200_connectorOutpOpticPower(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, mode, firstParam, secondParam,unitParam);

		return rawRetVal;
	}
	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_connectorOutpOpticPower_Q in Class Hp81200
	public void ConnectorOutpOpticPowerQ(int clockGroupNumber, int moduleNumber, int connectorNumber, string mode, ref double firstParam, ref double secondParam, String unitParam)
	{
		VerifyObjectState();

		// The two values travel by ref through the Raw helper into the native call. Anything the
		// native call writes lands in the caller's variables even if this wrapper then throws.
		// mode and unitParam are plain inputs.
		int retVal = RawConnectorOutpOpticPowerQ(clockGroupNumber, moduleNumber, connectorNumber, mode, ref firstParam, ref secondParam, unitParam);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				// If this lookup fails too, the exception is still thrown, and whatever the native
				// call wrote into firstParam and secondParam stays in the caller's variables.
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// The name given here ends in Q, which lets error messages from the query be told
			// apart from those of the setter above.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "ConnectorOutpOpticPowerQ");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_connectorOutpOpticPower_Q in Class Hp81200
	//-------------------------------------------------------------------

	private int RawConnectorOutpOpticPowerQ(int clockGroupNumber, int moduleNumber, int connectorNumber, string mode, ref double firstParam, ref double secondParam, String unitParam)
	{
		int rawRetVal;

		// Both ref parameters are passed straight through from the public wrapper, so the caller's
		// own variables are the ones the native side can update.
		rawRetVal = hp81200_connectorOutpOpticPower_Q(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, mode, ref firstParam, ref secondParam,unitParam);

		return rawRetVal;
	}

	//-------------------------------------------------------------
	// OutpOpticState methods
	//-------------------------------------------------------------
	public void PortOutpOpticState(string portClass, int portNumber, string state)
	{
		// The state check comes first so that an unusable wrapper fails before the native driver
		// is asked to change any output state.
		VerifyObjectState();

		
		// Port-level addressing uses only portClass and portNumber. state is a string passed
		// through unchanged, and this wrapper does not validate it.
		int retVal = RawPortOutpOpticState(portClass, portNumber, state);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// Only the method name differs from the other wrappers' message formatting, so that
			// name is what points the reader of an error to this call.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "PortOutpOpticState");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	
	}	// 	End wrapper-class-method-body Function hp81200_portOutpOpticState in Class Hp81200
	//-------------------------------------------------------------------

	private int RawPortOutpOpticState(string portClass, int portNumber, string state)
	{
		int rawRetVal;

		// Has the fewest arguments of the output-side helpers: session handle, port class, port
		// number and the state string.
		rawRetVal = hp81200_portOutpOpticState(ViSessionHandle, portClass, portNumber, state);

		return rawRetVal;
	}
	/// <summary>
	/// The query takes a StringBuilder rather than a ref string. The caller creates the buffer, and
	/// its capacity limits what the native side can write back, so it should be sized for the reply
	/// before calling.
	/// </summary>
	public void PortOutpOpticStateQ(string portClass, int portNumber, StringBuilder state)
	{
		VerifyObjectState();

		
		// The same StringBuilder instance is handed down unchanged. After return, even on failure,
		// it holds whatever the native call left there.
		int retVal = RawPortOutpOpticStateQ(portClass, portNumber, state);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// On failure, the contents of the state buffer are not cleared before the throw, so
			// callers should not read it after catching the exception.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "PortOutpOpticStateQ");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	
	}	// 	End wrapper-class-method-body Function hp81200_portOutpOpticState_Q in Class Hp81200
	//-------------------------------------------------------------------

	private int RawPortOutpOpticStateQ(string portClass, int portNumber, StringBuilder state)
	{
		int rawRetVal;

		// The buffer is passed as is; the Raw helper adds no length or capacity argument of its
		// own.
		rawRetVal = hp81200_portOutpOpticState_Q(ViSessionHandle, portClass, portNumber, state);

		return rawRetVal;
	}
	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_terminalOutpOpticState in Class Hp81200
	public void TerminalOutpOpticState(string portClass, int portNumber, int terminalNumber, string state)
	{
		VerifyObjectState();

		// Terminal-level addressing adds terminalNumber to the portClass and portNumber pair used
		// by the port-level overload.
		int retVal = RawTerminalOutpOpticState(portClass, portNumber, terminalNumber, state);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// The name here matches the public method, not the native function, so messages name
			// the method the caller actually used.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "TerminalOutpOpticState");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_terminalOutpOpticState in Class Hp81200
	//-------------------------------------------------------------------

	private int RawTerminalOutpOpticState(string portClass, int portNumber, int terminalNumber, string state)
	{
		int rawRetVal;

		// The argument order to the native call matches the public signature, with the session
		// handle prepended.
		rawRetVal = hp81200_terminalOutpOpticState(ViSessionHandle, portClass, portNumber, terminalNumber, state);

		return rawRetVal;
	}
	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_terminalOutpOpticState_Q in Class Hp81200
	public void TerminalOutpOpticStateQ(string portClass, int portNumber, int terminalNumber, StringBuilder state)
	{
		VerifyObjectState();

		// The state buffer goes down the same path as in PortOutpOpticStateQ, with terminalNumber
		// added to the address.
		int retVal = RawTerminalOutpOpticStateQ(portClass, portNumber, terminalNumber, state);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// Passing the query's own name keeps it apart from TerminalOutpOpticState in error
			// text.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "TerminalOutpOpticStateQ");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_terminalOutpOpticState_Q in Class Hp81200
	//-------------------------------------------------------------------

	private int RawTerminalOutpOpticStateQ(string portClass, int portNumber, int terminalNumber, StringBuilder state)
	{
		int rawRetVal;

		// The StringBuilder is the last native argument, after the three address values.
		rawRetVal = hp81200_terminalOutpOpticState_Q(ViSessionHandle, portClass, portNumber, terminalNumber , state);

		return rawRetVal;
	}
	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_connectorOutpOpticState in Class Hp81200
	public void ConnectorOutpOpticState(int clockGroupNumber, int moduleNumber, int connectorNumber, string state)
	{
		VerifyObjectState();

		// Connector-level state setter; the state string goes through unchanged, as in the port
		// and terminal overloads.
		int retVal = RawConnectorOutpOpticState(clockGroupNumber, moduleNumber, connectorNumber, state);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// The thrown exception carries retVal, the same value just stored by
			// SetLastStatusCode.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "ConnectorOutpOpticState");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_connectorOutpOpticState in Class Hp81200
	//-------------------------------------------------------------------

	private int RawConnectorOutpOpticState(int clockGroupNumber, int moduleNumber, int connectorNumber, string state)
	{
		int rawRetVal;

		// The three connector coordinates are passed in the same order as in the public method.
		rawRetVal = hp81200_connectorOutpOpticState(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, state);

		return rawRetVal;
	}
	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_connectorOutpOpticState_Q in Class Hp81200
	public void ConnectorOutpOpticStateQ(int clockGroupNumber, int moduleNumber, int connectorNumber, StringBuilder state)
	{
		VerifyObjectState();

		// Reads the connector's output state into the caller's StringBuilder; a failure leaves the
		// buffer with whatever the native call wrote.
		int retVal = RawConnectorOutpOpticStateQ(clockGroupNumber, moduleNumber, connectorNumber, state);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// The message name ends in Q to tell this query apart from ConnectorOutpOpticState.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "ConnectorOutpOpticStateQ");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_connectorOutpOpticState_Q in Class Hp81200
	//-------------------------------------------------------------------

	private int RawConnectorOutpOpticStateQ(int clockGroupNumber, int moduleNumber, int connectorNumber, StringBuilder state)
	{
		int rawRetVal;

		// Returns the native status unchanged for the public wrapper to record and check.
		rawRetVal = hp81200_connectorOutpOpticState_Q(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, state );

		return rawRetVal;
	}

	//-------------------------------------------------------------
	// SegmResolutionMode methods
	//-------------------------------------------------------------
	public void SegmResolutionMode(string mode)
	{
		VerifyObjectState();

		
		// Takes no port, terminal or connector address: only the session handle and the mode
		// string reach the native call.
		int retVal = RawSegmResolutionMode(mode);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// If the error-text lookup fails, the message still names SegmResolutionMode and the
			// status code through the template.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "SegmResolutionMode");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	
	}	// 	End wrapper-class-method-body Function hp81200_segmResolutionMode in Class Hp81200
	//-------------------------------------------------------------------

	private int RawSegmResolutionMode(string mode)
	{
		int rawRetVal;

		// This is the shortest native call in the file, taking just the session handle and mode.
		rawRetVal = hp81200_segmResolutionMode(ViSessionHandle, mode);

		return rawRetVal;
	}
	/// <summary>
	/// Reads the resolution mode back into a caller-supplied StringBuilder. It pairs with
	/// SegmResolutionMode above, which sets the mode from a plain string.
	/// </summary>
	public void SegmResolutionModeQ(StringBuilder mode)
	{
		VerifyObjectState();

		
		// Like the other buffer queries, the StringBuilder capacity chosen by the caller bounds
		// the returned text.
		int retVal = RawSegmResolutionModeQ(mode);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// The exception message names SegmResolutionModeQ, while its numeric code is the
			// native status for this read.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "SegmResolutionModeQ");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	
	}	// 	End wrapper-class-method-body Function hp81200_segmResolutionMode_Q in Class Hp81200
	//-------------------------------------------------------------------

	private int RawSegmResolutionModeQ(StringBuilder mode)
	{
		int rawRetVal;

		// The buffer is passed straight to the native query with only the session handle before
		// it.
		rawRetVal = hp81200_segmResolutionMode_Q(ViSessionHandle, mode);

		return rawRetVal;
	}
	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_portOutpOpticAPowERatio in Class Hp81200
	public void PortOutpOpticApowEratio(string portClass, int portNumber, double firstParam, string unitFirstParam,  double secondParam, string unitSecondParam)
	{
		VerifyObjectState();

		// Each value comes with its own unit string, so the two values can be given in different
		// units. The native argument order is value, unit, value, unit.
		int retVal = RawPortOutpOpticApowEratio(portClass, portNumber, firstParam, unitFirstParam,  secondParam, unitSecondParam);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// The message uses the method's spelling ApowEratio, while the native function is
			// spelled hp81200_portOutpOpticAPowERatio, so a case-sensitive text search for one
			// will not match the other.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "PortOutpOpticApowEratio");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_portOutpOpticAPowERatio in Class Hp81200
	//-------------------------------------------------------------------

	private int RawPortOutpOpticApowEratio(string portClass, int portNumber, double firstParam, string unitFirstParam,  double secondParam, string unitSecondParam)
	{
		int rawRetVal;

		// Both unit strings are forwarded as given; no conversion between units happens in this
		// file.
		rawRetVal = hp81200_portOutpOpticAPowERatio(ViSessionHandle, portClass, portNumber, firstParam, unitFirstParam,  secondParam, unitSecondParam );

		return rawRetVal;
	}
	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_portOutpOpticAPowERatio_Q in Class Hp81200
	public void PortOutpOpticApowEratioQ(string portClass, int portNumber, ref double firstParam, string unitFirstParam, ref double secondParam, string unitSecondParam)
	{
		VerifyObjectState();

		// Here the units are inputs and the values are ref outputs: the caller picks
		// unitFirstParam and unitSecondParam, and the native call can write both numbers back.
		int retVal = RawPortOutpOpticApowEratioQ(portClass, portNumber, ref firstParam, unitFirstParam,  ref secondParam,  unitSecondParam);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// Even when this throws, firstParam and secondParam may already hold values written by
			// the native call, because they are the caller's variables passed by ref.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "PortOutpOpticApowEratioQ");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_portOutpOpticAPowERatio_Q in Class Hp81200
	//-------------------------------------------------------------------

	private int RawPortOutpOpticApowEratioQ(string portClass, int portNumber, ref double firstParam, string unitFirstParam, ref double secondParam, string unitSecondParam)
	{
		int rawRetVal;

		// The ref parameters are interleaved with their unit strings in the same value, unit order
		// as the setter.
		rawRetVal = hp81200_portOutpOpticAPowERatio_Q(ViSessionHandle, portClass, portNumber, ref firstParam, unitFirstParam, ref secondParam,  unitSecondParam );

		return rawRetVal;
	}
	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_terminalOutpOpticAPowERatio in Class Hp81200
	public void TerminalOutpOpticApowEratio(string portClass, int portNumber, int terminalNumber, double firstParam, string unitFirstParam,  double secondParam, string unitSecondParam)
	{
		VerifyObjectState();

		// Terminal-level power ratio setter; it differs from the port-level one only by
		// terminalNumber in the address.
		int retVal = RawTerminalOutpOpticApowEratio(portClass, portNumber, terminalNumber,firstParam, unitFirstParam,  secondParam, unitSecondParam);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// The method name in the message identifies the terminal-level setter.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "TerminalOutpOpticApowEratio");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_terminalOutpOpticAPowERatio in Class Hp81200
	//-------------------------------------------------------------------

	private int RawTerminalOutpOpticApowEratio(string portClass, int portNumber, int terminalNumber, double firstParam, string unitFirstParam, double secondParam, string unitSecondParam)
	{
		int rawRetVal;

		// terminalNumber sits between portNumber and the first value in the native argument list.
		rawRetVal = hp81200_terminalOutpOpticAPowERatio(ViSessionHandle, portClass, portNumber, terminalNumber, firstParam, unitFirstParam,  secondParam, unitSecondParam );

		return rawRetVal;
	}
	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_terminalOutpOpticAPowERatio_Q in Class Hp81200
	public void TerminalOutpOpticApowEratioQ(string portClass, int portNumber, int terminalNumber, ref double firstParam, string unitFirstParam,  ref double secondParam, string unitSecondParam)
	{
		VerifyObjectState();

		// Terminal-level ratio query; both values come back by ref in the units the caller names.
		int retVal = RawTerminalOutpOpticApowEratioQ(portClass, portNumber, terminalNumber, ref firstParam, unitFirstParam,  ref secondParam,unitSecondParam);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// The message names this query, whatever units were requested.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "TerminalOutpOpticApowEratioQ");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_terminalOutpOpticAPowERatio_Q in Class Hp81200
	//-------------------------------------------------------------------

	private int RawTerminalOutpOpticApowEratioQ(string portClass, int portNumber, int terminalNumber, ref double firstParam, string unitFirstParam, ref double secondParam, string unitSecondParam)
	{
		int rawRetVal;

		// The native argument order is address, then value, unit, value, unit, matching the public
		// signature.
		rawRetVal = hp81200_terminalOutpOpticAPowERatio_Q(ViSessionHandle, portClass, portNumber, terminalNumber, ref firstParam, unitFirstParam, ref secondParam, unitSecondParam );

		return rawRetVal;
	}
	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_connectorOutpOpticAPowERatio in Class Hp81200
	public void ConnectorOutpOpticApowEratio(int clockGroupNumber, int moduleNumber, int connectorNumber, double firstParam, string unitFirstParam,  double secondParam, string unitSecondParam)
	{
		VerifyObjectState();

		// Connector-level ratio setter, addressed by clock group, module and connector instead of
		// port and terminal.
		int retVal = RawConnectorOutpOpticApowEratio(clockGroupNumber, moduleNumber, connectorNumber,firstParam, unitFirstParam,  secondParam, unitSecondParam);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// Formatted the same way as every wrapper here, only with this method's name.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "ConnectorOutpOpticApowEratio");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_connectorOutpOpticAPowERatio in Class Hp81200
	//-------------------------------------------------------------------

	private int RawConnectorOutpOpticApowEratio(int clockGroupNumber, int moduleNumber, int connectorNumber, double firstParam, string unitFirstParam,  double secondParam, string unitSecondParam)
	{
		int rawRetVal;

		// The three connector coordinates come first, then the two value-and-unit pairs.
		rawRetVal = hp81200_connectorOutpOpticAPowERatio(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, firstParam, unitFirstParam,  secondParam, unitSecondParam );

		return rawRetVal;
	}
	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_connectorOutpOpticAPowERatio_Q in Class Hp81200
	public void ConnectorOutpOpticApowEratioQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double firstParam, string unitFirstParam,  ref double secondParam, string unitSecondParam)
	{
		VerifyObjectState();

		// Connector-level ratio query; firstParam and secondParam can be overwritten by the native
		// call through ref.
		int retVal = RawConnectorOutpOpticApowEratioQ(clockGroupNumber, moduleNumber, connectorNumber, ref firstParam, unitFirstParam,  ref secondParam,unitSecondParam);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// The status code in the message is the one just recorded in LastStatusCode.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "ConnectorOutpOpticApowEratioQ");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_connectorOutpOpticAPowERatio_Q in Class Hp81200
	//-------------------------------------------------------------------

	private int RawConnectorOutpOpticApowEratioQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double firstParam, string unitFirstParam, ref double secondParam, string unitSecondParam)
	{
		int rawRetVal;

		// ref values are forwarded without copying, so the native writes go straight to the
		// caller's variables.
		rawRetVal = hp81200_connectorOutpOpticAPowERatio_Q(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, ref firstParam, unitFirstParam, ref secondParam, unitSecondParam );

		return rawRetVal;
	}
	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_portInpOpticWavelength in Class Hp81200
	public void PortInpOpticWavelength(int portNumber, double wavelength)
	{
		VerifyObjectState();

		// Input-side wrappers address a port by portNumber alone, with no portClass, unlike the
		// output-side ones above. wavelength is passed by value with no unit argument.
		int retVal = RawPortInpOpticWavelength(portNumber, wavelength);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// On failure the wavelength was not confirmed as applied; the exception is the only
			// signal besides LastStatusCode.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "PortInpOpticWavelength");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_portInpOpticWavelength in Class Hp81200
	//-------------------------------------------------------------------

	private int RawPortInpOpticWavelength(int portNumber, double wavelength)
	{
		int rawRetVal;

		// Passes only the session handle, the port number and the wavelength.
		rawRetVal = hp81200_portInpOpticWavelength(ViSessionHandle, portNumber, wavelength);

		return rawRetVal;
	}
	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_portInpOpticWavelength_Q in Class Hp81200
	public void PortInpOpticWavelengthQ(int portNumber, ref double wavelength)
	{
		VerifyObjectState();

		// wavelength is a ref output here: the value the caller passes in is replaced only if the
		// native call writes to it.
		int retVal = RawPortInpOpticWavelengthQ(portNumber, ref wavelength);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// The name ends in Q to keep this apart from PortInpOpticWavelength in messages.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "PortInpOpticWavelengthQ");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_portInpOpticWavelength_Q in Class Hp81200
	//-------------------------------------------------------------------

	private int RawPortInpOpticWavelengthQ(int portNumber, ref double wavelength)
	{
		int rawRetVal;

		// The ref double is forwarded directly, with no local copy in between.
		rawRetVal = hp81200_portInpOpticWavelength_Q(ViSessionHandle, portNumber, ref wavelength);

		return rawRetVal;
	}
	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_terminalInpOpticWavelength in Class Hp81200
	public void TerminalInpOpticWavelength(int portNumber, int terminalNumber, double wavelength)
	{
		VerifyObjectState();

		// Terminal-level input addressing uses portNumber and terminalNumber, with no port class,
		// as in the port-level input wrappers.
		int retVal = RawTerminalInpOpticWavelength(portNumber, terminalNumber, wavelength);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// The message names the terminal-level wavelength setter.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "TerminalInpOpticWavelength");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_terminalInpOpticWavelength in Class Hp81200
	//-------------------------------------------------------------------

	private int RawTerminalInpOpticWavelength(int portNumber, int terminalNumber, double wavelength)
	{
		int rawRetVal;

		// Argument order: session handle, port, terminal, wavelength.
		rawRetVal = hp81200_terminalInpOpticWavelength(ViSessionHandle, portNumber, terminalNumber, wavelength);

		return rawRetVal;
	}
	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_terminalInpOpticWavelength_Q in Class Hp81200
	public void TerminalInpOpticWavelengthQ(int portNumber, int terminalNumber, ref double wavelength)
	{
		VerifyObjectState();

		// The query returns the terminal's wavelength through the caller's ref variable.
		int retVal = RawTerminalInpOpticWavelengthQ(portNumber, terminalNumber, ref wavelength);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// The query's own name is used so its failures are told apart from the setter's.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "TerminalInpOpticWavelengthQ");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_terminalInpOpticWavelength_Q in Class Hp81200
	//-------------------------------------------------------------------

	private int RawTerminalInpOpticWavelengthQ(int portNumber, int terminalNumber, ref double wavelength)
	{
		int rawRetVal;

		// The ref wavelength goes directly to the native query.
		rawRetVal = hp81200_terminalInpOpticWavelength_Q(ViSessionHandle, portNumber, terminalNumber, ref wavelength);

		return rawRetVal;
	}
	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_connectorInpOpticWavelength in Class Hp81200
	public void ConnectorInpOpticWavelength(int clockGroupNumber, int moduleNumber, int connectorNumber, double wavelength)
	{
		VerifyObjectState();

		// Connector-level wavelength setter, using the same three-part address as the connector
		// output wrappers.
		int retVal = RawConnectorInpOpticWavelength(clockGroupNumber, moduleNumber, connectorNumber, wavelength);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// If the lookup produces no text, the message is the template filled with the status
			// code and this name.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "ConnectorInpOpticWavelength");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_connectorInpOpticWavelength in Class Hp81200
	//-------------------------------------------------------------------

	private int RawConnectorInpOpticWavelength(int clockGroupNumber, int moduleNumber, int connectorNumber, double wavelength)
	{
		int rawRetVal;

		// The connector address comes first and the wavelength last.
		rawRetVal = hp81200_connectorInpOpticWavelength(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, wavelength);

		return rawRetVal;
	}
	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_connectorInpOpticWavelength_Q in Class Hp81200
	public void ConnectorInpOpticWavelengthQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double wavelength)
	{
		VerifyObjectState();

		// Reads the connector's wavelength into the caller's ref variable.
		int retVal = RawConnectorInpOpticWavelengthQ(clockGroupNumber, moduleNumber, connectorNumber, ref wavelength);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// Failure here can still leave a value written into wavelength, since it is passed by
			// ref.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "ConnectorInpOpticWavelengthQ");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_connectorInpOpticWavelength_Q in Class Hp81200
	//-------------------------------------------------------------------

	private int RawConnectorInpOpticWavelengthQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double wavelength)
	{
		int rawRetVal;

		// Forwards the ref wavelength with the connector address.
		rawRetVal = hp81200_connectorInpOpticWavelength_Q(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, ref wavelength);

		return rawRetVal;
	}
	//---------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_portInpOpticThresMeas in Class Hp81200
	public void PortInpOpticThresMeas(int portNumber)
	{
		VerifyObjectState();
	
		// Takes only an address and no value. The native call acts as a command, and its only
		// result visible here is the status recorded below.
		int retVal = RawPortInpOpticThresMeas(portNumber);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// Because this method returns no data, the exception is the caller's only sign that
			// the command failed.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "PortInpOpticThresMeas");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_portInpOpticThresMeas in Class Hp81200
	//-------------------------------------------------------------------

	private int RawPortInpOpticThresMeas(int portNumber)
	{
		int rawRetVal;

		// The native call receives only the session handle and the port number.
		rawRetVal = hp81200_portInpOpticThresMeas(ViSessionHandle, portNumber);

		return rawRetVal;
	}

	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_terminalInpOpticThresMeas in Class Hp81200
	public void TerminalInpOpticThresMeas(int portNumber, int terminalNumber)
	{
		VerifyObjectState();

		// Terminal-level form of the threshold measurement command, addressed by port and terminal
		// number.
		int retVal = RawTerminalInpOpticThresMeas(portNumber, terminalNumber);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// The message names the terminal-level command.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "TerminalInpOpticThresMeas");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_terminalInpOpticThresMeas in Class Hp81200
	//-------------------------------------------------------------------

	private int RawTerminalInpOpticThresMeas(int portNumber, int terminalNumber)
	{
		int rawRetVal;

		// Port and terminal numbers are passed in the same order as in the public method.
		rawRetVal = hp81200_terminalInpOpticThresMeas(ViSessionHandle, portNumber, terminalNumber);

		return rawRetVal;
	}
	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_connectorInpOpticThresMeas in Class Hp81200
	public void ConnectorInpOpticThresMeas(int clockGroupNumber, int moduleNumber, int connectorNumber)
	{
		VerifyObjectState();

		// Connector-level form of the threshold measurement command; it has no value parameters,
		// like the port and terminal forms.
		int retVal = RawConnectorInpOpticThresMeas(clockGroupNumber, moduleNumber, connectorNumber);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// Formatted the same way as the other wrappers; only the name differs.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "ConnectorInpOpticThresMeas");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_connectorInpOpticThresMeas in Class Hp81200
	//-------------------------------------------------------------------

	private int RawConnectorInpOpticThresMeas(int clockGroupNumber, int moduleNumber, int connectorNumber)
	{
		int rawRetVal;

		// Only the connector address follows the session handle.
		rawRetVal = hp81200_connectorInpOpticThresMeas(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber);

		return rawRetVal;
	}

	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_portInpOpticThresh in Class Hp81200
	public void PortInpOpticThreshold(int portNumber, string unitOfThreshold, double threshold)
	{
		VerifyObjectState();

		// unitOfThreshold comes before threshold here and in the native call, the reverse of the
		// value-then-unit order used by the power ratio wrappers.
		int retVal = RawPortInpOpticThreshold(portNumber, unitOfThreshold, threshold);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// The message names the port-level threshold setter.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "PortInpOpticThreshold");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_portInpOpticThresh in Class Hp81200
	//-------------------------------------------------------------------

	private int RawPortInpOpticThreshold(int portNumber, string unitOfThreshold, double threshold)
	{
		int rawRetVal;

		// The unit string and value are forwarded unchanged; any unit handling lies outside this
		// file.
		rawRetVal = hp81200_portInpOpticThreshold(ViSessionHandle, portNumber, unitOfThreshold, threshold);

		return rawRetVal;
	}
	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_portInpOpticThresh_Q in Class Hp81200
	public void PortInpOpticThresholdQ(int portNumber, string unitOfThreshold, ref double threshold)
	{
		VerifyObjectState();
		
		// The unit is still an input in the query: the caller chooses the unit, and the native
		// call can write threshold back by ref.
		int retVal = RawPortInpOpticThresholdQ(portNumber, unitOfThreshold, ref threshold);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
	  		string serror = Rm.GetString("Driver_ErrorReturned");
	  		// Here the template is fetched before errMsg is declared, the reverse of the other
	  		// wrappers; the order makes no difference because neither step uses the other.
	  		string errMsg = null;
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// The query name ends in Q, like the other readback wrappers.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "PortInpOpticThresholdQ");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return;
	}	// 	End wrapper-class-method-body Function hp81200_portInpOpticThresh_Q in Class Hp81200
	//-------------------------------------------------------------------

	private int RawPortInpOpticThresholdQ(int portNumber, string unitOfThreshold, ref double threshold)
	{
		int rawRetVal;
		
		// The unit goes in before the ref threshold, as in the public signature.
		rawRetVal = hp81200_portInpOpticThreshold_Q(ViSessionHandle, portNumber, unitOfThreshold, ref threshold);
		return rawRetVal;
	}
	//-------------------------------------------------------------
	// Begin wrapper-class-method-body Function hp81200_terminalInpOpticThreshold in Class Hp81200
	public void TerminalInpOpticThreshold(int portNumber, int terminalNumber, string unitOfThreshold, double threshold)
	{
		VerifyObjectState();

		// Terminal-level threshold setter; it adds terminalNumber to the port-level form and keeps
		// the unit-before-value order.
		int retVal = RawTerminalInpOpticThreshold(portNumber, terminalNumber, unitOfThreshold, threshold);
		SetLastStatusCode(retVal);
		if (VisaUtil.Failed(retVal))
		{
			//ERROR
			
			string errMsg = null;
	  		string serror = Rm.GetString("Driver_ErrorReturned");
			try
			{
				this.RawErrorMessage(LastStatusCode, ref errMsg);
			}
			catch(System.Exception)
			{
			}
			// The message identifies the terminal-level threshold setter.
			string serrorWithErrCode = string.Format(serror, retVal, "VXIplug&play", "TerminalInpOpticThreshold");
			if (errMsg != null)
				serrorWithErrCode = errMsg + "\n" + serrorWithErrCode;
			throw new VxipnpException(serrorWithErrCode, retVal);
		}
	
		return; 
	}	// 	End wrapper-class-method-body Function hp81200_terminalInpOpticThreshold in Class Hp81200
	//-------------------------------------------------------------------

	private int RawTerminalInpOpticThreshold(int portNumber, int terminalNumber, string unitOfThreshold, double threshold)
	{
		int rawRetVal;

		// Argument order: session handle, port, terminal, unit, threshold.
		rawRetVal = hp81200_terminalInpOpticThreshold(ViSessionHandle, portNumber, terminalNumber, unitOfThreshold, threshold);

		return rawRetVal;
	}

}	// end of class 

}	// end of namespace


//================================================
//END OF FILE	- VxipnpWrappers/Hp81200.Optical.cs
//================================================
