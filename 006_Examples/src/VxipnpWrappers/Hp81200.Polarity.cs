namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
    using System;
    using System.Text;
    using Agilent.TMFramework.InstrumentIO;

    public partial class Hp81200:VxipnpDriver
    {

    // Function 2: SegmentParameterListQ

        ///
	/// <summary>
	/// This function returns a comma separated list of the parameters defined in the numbered memory location corresponding to the specified inspector number. A maximum of 350 double precision values can be defined for each memory location.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="inspectorNumber">
        /// Contains the number of the memory location where the requested information is stored. Valid entries are 1 through 7.
        /// </param>
        /// <param name="parameterNameList">
        /// Contains a comma separated list of parameters and corresponding values. The list appears in the folowing format: the 350 parameter names are first listed with each name appearing fot 17 characters (leading blanks added if necessary) seperated by commas; then  the values are listed separated with commas in the  order they appear in the name list. A 0 to 350 parameter numeric values may appear according to which parameters have been set up for return.  The parameter symbols are listed in the table below.
	/// Table 1: HP81200 Parameter Symbols
        /// </param>
    public void SegmentParameterListQ(int inspectorNumber, StringBuilder parameterNameList)
    {
	// The state check runs before any driver call, so a failing check throws before the session
	// handle is used and before LastStatusCode changes.
	VerifyObjectState();
	// The driver writes into parameterNameList. This wrapper neither sizes nor clears it, so its
	// capacity is the caller's choice. inspectorNumber is passed on unchecked, so a value outside
	// 1 to 7 shows up only as a driver status code.
	int rawStatusCode = RawSegmentParameterListQ(inspectorNumber, parameterNameList);
	// The code is stored before the failure test. LastStatusCode therefore reflects this call on
	// success and on non-failing codes, and the error lookup below reads this value rather than
	// one left over from an earlier call.
	SetLastStatusCode(rawStatusCode);
	// Only codes that VisaUtil.Failed flags raise an exception. Any other code returns normally
	// and can still be read through LastStatusCode.
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    // The format string comes from resources. It receives the status code, the interface name
	    // and this method's name as arguments 0, 1 and 2, in that order.
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    // The literal method name has to match the public method so the message names the call
	    // that failed.
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "SegmentParameterListQ");
        
	    // The driver-text lookup is best effort. Any exception from it is swallowed, so the caller
	    // always gets a VxipnpException with the original status code rather than a secondary
	    // error.
	    try
	    {
		// LastStatusCode was set just above to rawStatusCode, so the text and the exception
		// describe the same code.
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    // When the lookup threw or left the text null, the message is only the formatted resource
	    // text.
	    if (driverMessage != null)
	    {
		// Driver text comes first, joined by a newline: "X" and "Y" become "X\nY".
		message = driverMessage + "\n" + message;
	    }
	    // The exception carries rawStatusCode, so callers can branch on the code without parsing
	    // the message. LastStatusCode still holds it after the catch.
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    /// <summary>
    /// The raw layer does no checking and never throws on a bad status. It returns the driver's
    /// code untouched and leaves all error handling to the public wrapper.
    /// </summary>
    private int RawSegmentParameterListQ(int inspectorNumber, StringBuilder parameterNameList)
    {
	// Every raw method passes this.ViSessionHandle, so all calls act on the session this object
	// holds.
	int rawStatusCode = hp81200_segmentParameterList_Q(this.ViSessionHandle, inspectorNumber, parameterNameList);
	
	return rawStatusCode;
    }

    // Function 3: SegmentParameterValue

        ///
	/// <summary>
	/// This function specifies the parameter value for a certain parameter in one of the memory locations corresponding to the specified Inspector Number. A maximum of 350 parameters can be defined for each location.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="inspectorNumber">
        /// Contains the number of the memory location where the requested information is stored. Valid entries are 1 through 7.
        /// </param>
        /// <param name="parameterName">
        /// Contains the parameter that will be defined. Refer to Table 1 for a list of valid parameter names.
        /// </param>
        /// <param name="parameterValue">
        /// Contains the value to which the defined parameter will be set.
        /// </param>
    public void SegmentParameterValue(int inspectorNumber, string parameterName, string parameterValue)
    {
	// This check runs before the driver call, so a failing check leaves the instrument and
	// LastStatusCode unchanged.
	VerifyObjectState();
	// parameterName and parameterValue are both sent as strings. Any name lookup or numeric
	// conversion happens in the driver, not here.
	int rawStatusCode = RawSegmentParameterValue(inspectorNumber, parameterName, parameterValue);
	// The code is recorded first so that the lookup below reads this call's code.
	SetLastStatusCode(rawStatusCode);
	// Codes that are not flagged as failures pass silently and remain in LastStatusCode.
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    // This method's name goes in as format argument 2. It must match the public method name.
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "SegmentParameterValue");
        
	    // A failure while fetching the driver text must not hide the set-call error, so it is
	    // ignored.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    // A null text means the lookup produced nothing. Only the resource message is used then.
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    // Nothing is rolled back on failure. Whether the value was partly applied is up to the
	    // driver.
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawSegmentParameterValue(int inspectorNumber, string parameterName, string parameterValue)
    {
	// The string arguments are passed exactly as given, with no trimming or case change.
	int rawStatusCode = hp81200_segmentParameterValue(this.ViSessionHandle, inspectorNumber, parameterName, parameterValue);
	
	return rawStatusCode;
    }

    // Function 4: SegmentParameterValueQ

        ///
	/// <summary>
	/// This function returns the parameter value for a certain parameter in one of the memory locations corresponding to the specified inspector number.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="inspectorNumber">
        /// Contains the number of the memory location where the requested information is stored. Inspector number may range from 1 to 7.
        /// </param>
        /// <param name="parameterName">
        /// Contains the parameter that will be returned. Refer to Table 1 for a list of valid parameter names.
        /// </param>
        /// <param name="parameterValue">
        /// Contains the current value that the requested parameter is set to.
        /// </param>
    public void SegmentParameterValueQ(int inspectorNumber, string parameterName, StringBuilder parameterValue)
    {
	// The state check comes before the handle is read.
	VerifyObjectState();
	// The driver fills parameterValue. After a failure its content is whatever the driver left, so
	// read it only when no exception was thrown.
	int rawStatusCode = RawSegmentParameterValueQ(inspectorNumber, parameterName, parameterValue);
	// Recorded before the test so a later RawErrorMessage call sees this code.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    // The same three format arguments in the same order as the other wrappers, so one resource
	    // string serves them all.
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "SegmentParameterValueQ");
        
	    // Lookup errors are dropped on purpose. The thrown exception always reflects the query's
	    // own status.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		// Driver text leads and the generic message follows on the next line.
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawSegmentParameterValueQ(int inspectorNumber, string parameterName, StringBuilder parameterValue)
    {
	// This only forwards to the driver. parameterValue is not pre-filled, so its prior content
	// stays until the driver writes.
	int rawStatusCode = hp81200_segmentParameterValue_Q(this.ViSessionHandle, inspectorNumber, parameterName, parameterValue);
	
	return rawStatusCode;
    }

    // Function 5: SegmentParameterRemove

        ///
	/// <summary>
	/// This function removes a specified parameter from a numbered memory location corresponding to the specified inspector number.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="inspectorNumber">
        /// Contains the number of the memory location where the requested information is to be removed from. Inspector number values range from 1 to 7.
        /// </param>
        /// <param name="parameterName">
        /// Contains the parameter that will be removed. Refer to Table 1 for a list of valid parameter names.
        /// </param>
    public void SegmentParameterRemove(int inspectorNumber, string parameterName)
    {
	// A failing check throws before anything is sent to the instrument.
	VerifyObjectState();
	// Removal is by name only. This wrapper does not check that the name was set earlier, so an
	// unknown name shows up only as a status code.
	int rawStatusCode = RawSegmentParameterRemove(inspectorNumber, parameterName);
	// Stored before the failure test so LastStatusCode matches this removal call.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "SegmentParameterRemove");
        
	    // Ignoring lookup exceptions keeps the removal error as the one reported.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    // With no driver text, the message is just the formatted resource string.
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    // A failed removal leaves the location in whatever state the driver reports. No local
	    // state is changed here.
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawSegmentParameterRemove(int inspectorNumber, string parameterName)
    {
	// Both arguments go to the driver unchanged. Range and name checks belong to the driver.
	int rawStatusCode = hp81200_segmentParameterRemove(this.ViSessionHandle, inspectorNumber, parameterName);
	
	return rawStatusCode;
    }

    // Function 6: PortChaAddLeadTraEdges

        ///
	/// <summary>
	/// This function enables port related programmable leading and trailing edge timing.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="portClass">
        /// Contains the port class to be changed. Use either &quot;INPut&quot; or &quot;OUTput&quot;.
        /// </param>
        /// <param name="portNumber">
        /// Contains the desired port.
        /// </param>
        /// <param name="leadingEdge">
        /// Contains the desired leading edge time delay identified by the specified port.
        /// </param>
        /// <param name="trailingEdge">
        /// Contains the desired trailing edge time delay identified by the specified port.
        /// </param>
    public void PortChaAddLeadTraEdges(string portClass, int portNumber, double leadingEdge, double trailingEdge)
    {
	// The state check comes first, so a failing check never reaches the driver.
	VerifyObjectState();
	// portClass is passed as given. The "INPut" or "OUTput" spelling is not enforced here, and the
	// two edge times go through without range checks.
	int rawStatusCode = RawPortChaAddLeadTraEdges(portClass, portNumber, leadingEdge, trailingEdge);
	// Recording first lets the error path below look up this call's code.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "PortChaAddLeadTraEdges");
        
	    // Errors while fetching driver text are swallowed so the edge-timing error itself is what
	    // gets thrown.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		// Example layout: the driver's text, a newline, then the formatted resource message.
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawPortChaAddLeadTraEdges(string portClass, int portNumber, double leadingEdge, double trailingEdge)
    {
	// The leading and trailing edges are sent together in one driver call, so both are applied or
	// refused by the same status.
	int rawStatusCode = hp81200_portChaAddLeadTraEdges(this.ViSessionHandle, portClass, portNumber, leadingEdge, trailingEdge);
	
	return rawStatusCode;
    }

    // Function 7: PortChaAddLeadTraEdgesQ

        ///
	/// <summary>
	/// This function queries port related programmable leading and trailing edge timing.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="portClass">
        /// Contains the port class to be changed. Use either &quot;INPut&quot; or &quot;OUTput&quot;.
        /// </param>
        /// <param name="portNumber">
        /// Contains the desired port.
        /// </param>
        /// <param name="leadingEdge">
        /// Returns the current leading edge time delay identified by the specified port.
        /// </param>
        /// <param name="trailingEdge">
        /// Returns the current trailing edge time delay identified by the specified port.
        /// </param>
    public void PortChaAddLeadTraEdgesQ(string portClass, int portNumber, ref double leadingEdge, ref double trailingEdge)
    {
	// The state check runs before the ref arguments are handed to the driver.
	VerifyObjectState();
	// leadingEdge and trailingEdge are ref. The driver writes into the caller's variables before
	// the status is checked, so after an exception do not rely on their values.
	int rawStatusCode = RawPortChaAddLeadTraEdgesQ(portClass, portNumber, ref leadingEdge, ref trailingEdge);
	// Stored before the test so LastStatusCode is this query's code even when it returns normally.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "PortChaAddLeadTraEdgesQ");
        
	    // A failing lookup must not replace the query's error, so its exception is dropped.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    // Throwing here means the caller never sees a failed query as a normal return with stale
	    // doubles.
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawPortChaAddLeadTraEdgesQ(string portClass, int portNumber, ref double leadingEdge, ref double trailingEdge)
    {
	// Both doubles are read back in one call, so they describe the same moment.
	int rawStatusCode = hp81200_portChaAddLeadTraEdges_Q(this.ViSessionHandle, portClass, portNumber, ref leadingEdge, ref trailingEdge);
	
	return rawStatusCode;
    }

    // Function 8: TerminalChaAddLeadTraEdges

        ///
	/// <summary>
	/// This function enables terminal related programmable lead and trailing edge timing.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="portClass">
        /// Contains the port class to be changed. Use either &quot;INPut&quot; or &quot;OUTput&quot;.
        /// </param>
        /// <param name="portNumber">
        /// Contains the desired port.
        /// </param>
        /// <param name="terminalNumber">
        /// Contains the desired terminal.
        /// </param>
        /// <param name="leadingEdge">
        /// Contains the desired leading edge time delay identified by the specified port and terminal.
        /// </param>
        /// <param name="trailingEdge">
        /// Contains the desired trailing edge time delay identified by the specified port and terminal.
        /// </param>
    public void TerminalChaAddLeadTraEdges(string portClass, int portNumber, int terminalNumber, double leadingEdge, double trailingEdge)
    {
	// The state check comes before any use of the handle.
	VerifyObjectState();
	// terminalNumber adds a third index after portClass and portNumber. None of the three is
	// validated here.
	int rawStatusCode = RawTerminalChaAddLeadTraEdges(portClass, portNumber, terminalNumber, leadingEdge, trailingEdge);
	// Recorded first so the message lookup reads this call's code.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "TerminalChaAddLeadTraEdges");
        
	    // Lookup failures are ignored so the terminal timing error stays the reported one.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    // The raw code travels with the exception for programmatic handling.
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawTerminalChaAddLeadTraEdges(string portClass, int portNumber, int terminalNumber, double leadingEdge, double trailingEdge)
    {
	// All five values are forwarded in one call, in the order port class, port, terminal, leading
	// edge, trailing edge.
	int rawStatusCode = hp81200_terminalChaAddLeadTraEdges(this.ViSessionHandle, portClass, portNumber, terminalNumber, leadingEdge, trailingEdge);
	
	return rawStatusCode;
    }

    // Function 9: TerminalChaAddLeadTraEdgesQ

        ///
	/// <summary>
	/// This function queries terminal related programmable lead and trailing edge timing.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="portClass">
        /// Contains the port class to be changed. Use either &quot;INPut&quot; or &quot;OUTput&quot;.
        /// </param>
        /// <param name="portNumber">
        /// Contains the desired port.
        /// </param>
        /// <param name="terminalNumber">
        /// Contains the desired terminal.
        /// </param>
        /// <param name="leadingEdge">
        /// Returns the current leading edge time delay identified by the specified port and terminal.
        /// </param>
        /// <param name="trailingEdge">
        /// Returns the current trailing edge time delay identified by the specified port and terminal.
        /// </param>
    public void TerminalChaAddLeadTraEdgesQ(string portClass, int portNumber, int terminalNumber, ref double leadingEdge, ref double trailingEdge)
    {
	// A failing check throws before the caller's ref values can be touched.
	VerifyObjectState();
	// As with the port query, the ref doubles may be written before a failure is detected. Use
	// them only after a normal return.
	int rawStatusCode = RawTerminalChaAddLeadTraEdgesQ(portClass, portNumber, terminalNumber, ref leadingEdge, ref trailingEdge);
	// LastStatusCode is set on every path that reaches the driver.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "TerminalChaAddLeadTraEdgesQ");
        
	    // The secondary lookup is best effort and cannot mask the query's failure.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawTerminalChaAddLeadTraEdgesQ(string portClass, int portNumber, int terminalNumber, ref double leadingEdge, ref double trailingEdge)
    {
	// This forwards to the driver and returns its code untouched.
	int rawStatusCode = hp81200_terminalChaAddLeadTraEdges_Q(this.ViSessionHandle, portClass, portNumber, terminalNumber, ref leadingEdge, ref trailingEdge);
	
	return rawStatusCode;
    }

    // Function 10: ConnectorChaAddLeadTraEdges

        ///
	/// <summary>
	/// This function enables module connector related programmable leading and trailing edge timing.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="clockGroupNumber">
        /// Contains the clock group number.
        /// </param>
        /// <param name="moduleNumber">
        /// Contains the reference module number.
        /// </param>
        /// <param name="connectorNumber">
        /// Contains the desired connector.
        /// </param>
        /// <param name="leadingEdge">
        /// Contains the desired leading edge time delay identified by the specified connector.
        /// </param>
        /// <param name="trailingEdge">
        /// Contains the desired trailing edge time delay identified by the specified connector.
        /// </param>
    public void ConnectorChaAddLeadTraEdges(int clockGroupNumber, int moduleNumber, int connectorNumber, double leadingEdge, double trailingEdge)
    {
	// The state check comes before the driver call.
	VerifyObjectState();
	// Connector addressing uses clock group, module and connector numbers rather than a port
	// class. None of these is range-checked here.
	int rawStatusCode = RawConnectorChaAddLeadTraEdges(clockGroupNumber, moduleNumber, connectorNumber, leadingEdge, trailingEdge);
	// Recorded before the test so the lookup below is consistent with the thrown code.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "ConnectorChaAddLeadTraEdges");
        
	    // An exception from the text lookup is dropped so the connector timing error is the one
	    // raised.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    // Callers can catch VxipnpException and read the raw code to tell driver errors apart.
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawConnectorChaAddLeadTraEdges(int clockGroupNumber, int moduleNumber, int connectorNumber, double leadingEdge, double trailingEdge)
    {
	// The three indices and two edge times reach the driver unchanged.
	int rawStatusCode = hp81200_connectorChaAddLeadTraEdges(this.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, leadingEdge, trailingEdge);
	
	return rawStatusCode;
    }

    // Function 11: ConnectorChaAddLeadTraEdgesQ

        ///
	/// <summary>
	/// This function queries module connector related programmable leading and trailing edge timing.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="clockGroupNumber">
        /// Contains the clock group number.
        /// </param>
        /// <param name="moduleNumber">
        /// Contains the reference module number.
        /// </param>
        /// <param name="connectorNumber">
        /// Contains the desired connector.
        /// </param>
        /// <param name="leadingEdge">
        /// Returns the current leading edge time delay identified by the specified connector.
        /// </param>
        /// <param name="trailingEdge">
        /// Returns the current trailing edge time delay identified by the specified connector.
        /// </param>
    public void ConnectorChaAddLeadTraEdgesQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double leadingEdge, ref double trailingEdge)
    {
	// The check throws before the ref doubles are passed on.
	VerifyObjectState();
	// After a failed query, leadingEdge and trailingEdge may already have been overwritten by the
	// driver.
	int rawStatusCode = RawConnectorChaAddLeadTraEdgesQ(clockGroupNumber, moduleNumber, connectorNumber, ref leadingEdge, ref trailingEdge);
	// Set before the failure test so LastStatusCode always reflects this query.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "ConnectorChaAddLeadTraEdgesQ");
        
	    // Lookup errors are swallowed to keep the original status as the error.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawConnectorChaAddLeadTraEdgesQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double leadingEdge, ref double trailingEdge)
    {
	// This forwards to the driver and returns its code untouched.
	int rawStatusCode = hp81200_connectorChaAddLeadTraEdges_Q(this.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, ref leadingEdge, ref trailingEdge);
	
	return rawStatusCode;
    }

    // Function 14: PortChaAddLowLevel

        ///
	/// <summary>
	/// This function changes the programmable logic low output voltage level of a pulse/pattern module identified by the specified port and terminal.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="portClass">
        /// Contains the port class to be changed. Use either &quot;INPut&quot; or &quot;OUTput&quot;.
        /// </param>
        /// <param name="portNumber">
        /// Contains the desired port.
        /// </param>
        /// <param name="lowLevel">
        /// Contains the desired voltage level to be selected.
        /// </param>
    public void PortChaAddLowLevel(string portClass, int portNumber, double lowLevel)
    {
	// The state check runs before the level is sent.
	VerifyObjectState();
	// lowLevel is passed as a raw double. Any limits on the output voltage are enforced by the
	// driver, not here.
	int rawStatusCode = RawPortChaAddLowLevel(portClass, portNumber, lowLevel);
	// Recording first lets the error text match this call.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "PortChaAddLowLevel");
        
	    // A failing text lookup is ignored so the level error is what the caller sees.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    // On failure the exception is the only signal. The method has no return value to inspect.
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawPortChaAddLowLevel(string portClass, int portNumber, double lowLevel)
    {
	// This forwards to the driver and returns its code untouched.
	int rawStatusCode = hp81200_portChaAddLowLevel(this.ViSessionHandle, portClass, portNumber, lowLevel);
	
	return rawStatusCode;
    }

    // Function 15: PortChaAddLowLevelQ

        ///
	/// <summary>
	/// This function queries the programmable logic low output voltage level of a pulse/pattern module identified by the specified port.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="portClass">
        /// Contains the port class to be changed. Use either &quot;INPut&quot; or &quot;OUTput&quot;.
        /// </param>
        /// <param name="portNumber">
        /// Contains the desired port.
        /// </param>
        /// <param name="lowLevel">
        /// Returns the current voltage level.
        /// </param>
    public void PortChaAddLowLevelQ(string portClass, int portNumber, ref double lowLevel)
    {
	// The check runs before the ref level is handed to the driver.
	VerifyObjectState();
	// lowLevel is ref and may be written before the status is known. Trust it only when no
	// exception follows.
	int rawStatusCode = RawPortChaAddLowLevelQ(portClass, portNumber, ref lowLevel);
	// Stored before the failure test so it matches this query.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "PortChaAddLowLevelQ");
        
	    // Lookup exceptions are dropped to keep the query's error.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawPortChaAddLowLevelQ(string portClass, int portNumber, ref double lowLevel)
    {
	// The value comes straight from the driver with no unit conversion here.
	int rawStatusCode = hp81200_portChaAddLowLevel_Q(this.ViSessionHandle, portClass, portNumber, ref lowLevel);
	
	return rawStatusCode;
    }

    // Function 18: PortOutputPolarity

        ///
	/// <summary>
	/// This function enables a pulse output signal identified by the specified entry to be active logic high or active logic low.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="portClass">
        /// Contains the port class to be changed. Use either &quot;INPut&quot; or &quot;OUTput&quot;.
        /// </param>
        /// <param name="portNumber">
        /// Contains the desired port.
        /// </param>
        /// <param name="polarity">
        /// Contains the desired logic polarity identified by the specified port. Use either &quot;POSitive&quot; for active logic high or  &quot;NEGative&quot; for active logic low.
        /// </param>
    public void PortOutputPolarity(string portClass, int portNumber, string polarity)
    {
	// The state check comes first, so nothing is sent to the instrument on a failing check.
	VerifyObjectState();
	// polarity is passed as given. "POSitive" and "NEGative" are not checked here, so other text
	// is rejected only by the driver, if at all.
	int rawStatusCode = RawPortOutputPolarity(portClass, portNumber, polarity);
	// Recorded before the test so the lookup uses this call's code.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "PortOutputPolarity");
        
	    // A failed lookup must not replace the polarity error, so it is ignored.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawPortOutputPolarity(string portClass, int portNumber, string polarity)
    {
	// portClass and polarity go through without case change or trimming.
	int rawStatusCode = hp81200_portOutputPolarity(this.ViSessionHandle, portClass, portNumber, polarity);
	
	return rawStatusCode;
    }

    // Function 19: PortOutputPolarityQ

        ///
	/// <summary>
	/// This function queries the pulse output signal identified by the specified entry for active high or active low state.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="portClass">
        /// Contains the port class to be changed. Use either &quot;INPut&quot; or &quot;OUTput&quot;.
        /// </param>
        /// <param name="portNumber">
        /// Contains the desired port.
        /// </param>
        /// <param name="polarity">
        /// Returns the current logic polarity identified by the specified port. Returns either &quot;POSitive&quot; for active logic high or  &quot;NEGative&quot; for active logic low.
        /// </param>
    public void PortOutputPolarityQ(string portClass, int portNumber, StringBuilder polarity)
    {
	// The check runs before the caller's buffer reaches the driver.
	VerifyObjectState();
	// The driver writes the polarity text into the caller's StringBuilder. This wrapper does not
	// size it, so the caller must allow room for the reply.
	int rawStatusCode = RawPortOutputPolarityQ(portClass, portNumber, polarity);
	// Set before the test so LastStatusCode reflects this query on every path.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "PortOutputPolarityQ");
        
	    // Lookup errors are swallowed so the polarity query error is the one thrown.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawPortOutputPolarityQ(string portClass, int portNumber, StringBuilder polarity)
    {
	// The buffer is passed unchanged. Any text already in it is not cleared here.
	int rawStatusCode = hp81200_portOutputPolarity_Q(this.ViSessionHandle, portClass, portNumber, polarity);
	
	return rawStatusCode;
    }

    // Function 20: TerminalOutputPolarity

        ///
	/// <summary>
	/// This function enables the output pulses generated by a pulse/pattern module identified by the specified entry to be active logic high or active logic low.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="portClass">
        /// Contains the port class to be changed. Use either &quot;INPut&quot; or &quot;OUTput&quot;.
        /// </param>
        /// <param name="portNumber">
        /// Contains the desired port.
        /// </param>
        /// <param name="terminalNumber">
        /// Contains the desired terminal.
        /// </param>
        /// <param name="polarity">
        /// Contains the desired logic polarity identified by the specified port and terminal. Use either &quot;POSitive&quot; for active logic high or  &quot;NEGative&quot; for active logic low.
        /// </param>
    public void TerminalOutputPolarity(string portClass, int portNumber, int terminalNumber, string polarity)
    {
	// The state check comes before the driver call.
	VerifyObjectState();
	// This is per-terminal polarity, addressed by port class, port and terminal. polarity is not
	// validated here.
	int rawStatusCode = RawTerminalOutputPolarity(portClass, portNumber, terminalNumber, polarity);
	// Recorded first so the error text matches this call.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "TerminalOutputPolarity");
        
	    // A failed lookup is ignored to keep the terminal polarity error.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawTerminalOutputPolarity(string portClass, int portNumber, int terminalNumber, string polarity)
    {
	// This forwards all four arguments in order and returns the code untouched.
	int rawStatusCode = hp81200_terminalOutputPolarity(this.ViSessionHandle, portClass, portNumber, terminalNumber, polarity);
	
	return rawStatusCode;
    }

    // Function 21: TerminalOutputPolarityQ

        ///
	/// <summary>
	/// This function queries the output pulses generated by a pulse/pattern module identified by the specified entry for active high or active low state.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="portClass">
        /// Contains the port class to be changed. Use either &quot;INPut&quot; or &quot;OUTput&quot;.
        /// </param>
        /// <param name="portNumber">
        /// Contains the desired port.
        /// </param>
        /// <param name="terminalNumber">
        /// Contains the desired terminal.
        /// </param>
        /// <param name="polarity">
        /// Returns the current logic polarity identified by the specified port and terminal. Returns either &quot;POSitive&quot; for active logic high or &quot;NEGative&quot; for active logic low.
        /// </param>
    public void TerminalOutputPolarityQ(string portClass, int portNumber, int terminalNumber, StringBuilder polarity)
    {
	// The check throws before the buffer is handed to the driver.
	VerifyObjectState();
	// The caller owns the polarity buffer. Its capacity bounds the reply, and after a failure its
	// content should not be used.
	int rawStatusCode = RawTerminalOutputPolarityQ(portClass, portNumber, terminalNumber, polarity);
	// Stored before the failure test.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "TerminalOutputPolarityQ");
        
	    // Text lookup is best effort and never replaces the query's error.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawTerminalOutputPolarityQ(string portClass, int portNumber, int terminalNumber, StringBuilder polarity)
    {
	// This forwards to the driver and returns its code untouched.
	int rawStatusCode = hp81200_terminalOutputPolarity_Q(this.ViSessionHandle, portClass, portNumber, terminalNumber, polarity);
	
	return rawStatusCode;
    }

    // Function 22: ConnectorOutputPolarity

        ///
	/// <summary>
	/// This function enables the output pulses generated by a module identified by the specified entry to be active logic high or active logic low.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="clockGroupNumber">
        /// Contains the clock group number.
        /// </param>
        /// <param name="moduleNumber">
        /// Contains the reference module number.
        /// </param>
        /// <param name="connectorNumber">
        /// Contains the desired connector.
        /// </param>
        /// <param name="polarity">
        /// Contains the desired logic polarity identified by the specified connector. Use either &quot;POSitive&quot; for active logic high or  &quot;NEGative&quot; for active logic low.
        /// </param>
    public void ConnectorOutputPolarity(int clockGroupNumber, int moduleNumber, int connectorNumber, string polarity)
    {
	// The state check comes first, so no connector setting is sent on a failing check.
	VerifyObjectState();
	// Connector polarity is addressed by clock group, module and connector. The polarity text is
	// passed unchecked.
	int rawStatusCode = RawConnectorOutputPolarity(clockGroupNumber, moduleNumber, connectorNumber, polarity);
	// Recorded before the test so LastStatusCode matches this call.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "ConnectorOutputPolarity");
        
	    // A lookup exception is swallowed so the caller gets the connector error.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawConnectorOutputPolarity(int clockGroupNumber, int moduleNumber, int connectorNumber, string polarity)
    {
	// All arguments reach the driver as given.
	int rawStatusCode = hp81200_connectorOutputPolarity(this.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, polarity);
	
	return rawStatusCode;
    }

    // Function 23: ConnectorOutputPolarityQ

        ///
	/// <summary>
	/// This function queries the output pulses generated by a module identified by the specified entry for active high or active low state.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="clockGroupNumber">
        /// Contains the clock group number.
        /// </param>
        /// <param name="moduleNumber">
        /// Contains the reference module number.
        /// </param>
        /// <param name="connectorNumber">
        /// Contains the desired connector.
        /// </param>
        /// <param name="polarity">
        /// Returns the current logic polarity identified by the specified connector. Returns either &quot;POSitive&quot; for active logic high or &quot;NEGative&quot; for active logic low.
        /// </param>
    public void ConnectorOutputPolarityQ(int clockGroupNumber, int moduleNumber, int connectorNumber, StringBuilder polarity)
    {
	// The check runs before the buffer is used.
	VerifyObjectState();
	// The reply is written into the caller's StringBuilder, which this wrapper neither sizes nor
	// clears.
	int rawStatusCode = RawConnectorOutputPolarityQ(clockGroupNumber, moduleNumber, connectorNumber, polarity);
	// Set before the failure test.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "ConnectorOutputPolarityQ");
        
	    // Lookup failures are ignored to keep the original status.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawConnectorOutputPolarityQ(int clockGroupNumber, int moduleNumber, int connectorNumber, StringBuilder polarity)
    {
	// This forwards to the driver and returns its code untouched.
	int rawStatusCode = hp81200_connectorOutputPolarity_Q(this.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, polarity);
	
	return rawStatusCode;
    }

    // Function 24: PortInputPolarity

        ///
	/// <summary>
	/// This function enables or disables an active logic sampler on a pattern generator/analyzer module identified by the specified entry.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="portNumber">
        /// Contains the desired port.
        /// </param>
        /// <param name="polarity">
        /// Contains the desired logic polarity identified by the specified port. Use either &quot;POSitive&quot; for active logic high or  &quot;NEGative&quot; for active logic low.
        /// </param>
    public void PortInputPolarity(int portNumber, string polarity)
    {
	// The state check comes before the driver call.
	VerifyObjectState();
	// Input polarity takes no port class, only the port number. polarity is passed as given.
	int rawStatusCode = RawPortInputPolarity(portNumber, polarity);
	// Recorded first so the lookup reads this call's code.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "PortInputPolarity");
        
	    // The lookup is best effort and does not replace the input polarity error.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawPortInputPolarity(int portNumber, string polarity)
    {
	// This forwards to the driver and returns its code untouched.
	int rawStatusCode = hp81200_portInputPolarity(this.ViSessionHandle, portNumber, polarity);
	
	return rawStatusCode;
    }

    // Function 25: PortInputPolarityQ

        ///
	/// <summary>
	/// This function queries an active logic sampler on a pattern generator/analyzer module identified by the specified entry.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="portNumber">
        /// Contains the desired port.
        /// </param>
        /// <param name="polarity">
        /// Returns the current logic polarity identified by the specified port. Returns either  &quot;POSitive&quot; for active logic high or &quot;NEGative&quot; for active logic low.
        /// </param>
    public void PortInputPolarityQ(int portNumber, StringBuilder polarity)
    {
	// The check runs before the caller's buffer reaches the driver.
	VerifyObjectState();
	// The driver fills the polarity buffer. Read it only after a normal return.
	int rawStatusCode = RawPortInputPolarityQ(portNumber, polarity);
	// Stored before the test.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "PortInputPolarityQ");
        
	    // Lookup exceptions are dropped so the query error is the one raised.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawPortInputPolarityQ(int portNumber, StringBuilder polarity)
    {
	// The buffer is passed unchanged and not cleared first.
	int rawStatusCode = hp81200_portInputPolarity_Q(this.ViSessionHandle, portNumber, polarity);
	
	return rawStatusCode;
    }

    // Function 26: PortInputType

        ///
	/// <summary>
	/// This function select the sampling of high level data, low level data, or the transitions between high and low levels on a pattern generator/analyzer module identified by the specified entry.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="portNumber">
        /// Contains the desired port.
        /// </param>
        /// <param name="sampleType">
        /// Contains the desired logic state sampling identified by the specified port. Use one of the following: &quot;He&quot;, &quot;Le&quot;, or &quot;Te;&quot;; where H = highlevel, L=lowlevel, and T = transition.
        /// </param>
    public void PortInputType(int portNumber, string sampleType)
    {
	// The state check comes first, so nothing is sent on a failing check.
	VerifyObjectState();
	// sampleType is sent exactly as given. Accepted spellings are decided by the driver, not here.
	int rawStatusCode = RawPortInputType(portNumber, sampleType);
	// Recorded before the failure test.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "PortInputType");
        
	    // A failed lookup is ignored to keep the sampling error.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawPortInputType(int portNumber, string sampleType)
    {
	// This forwards to the driver and returns its code untouched.
	int rawStatusCode = hp81200_portInputType(this.ViSessionHandle, portNumber, sampleType);
	
	return rawStatusCode;
    }

    // Function 27: PortInputTypeQ

        ///
	/// <summary>
	/// This function queries the active logic state sampling of a pattern generator/analyzer module identified by the specified entry.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="portNumber">
        /// Contains the desired port.
        /// </param>
        /// <param name="sampleType">
        /// Returns the current logic state identified by the specified port. Returns one of the following: &quot;HE&quot;, &quot;LE&quot;, or &quot;TE&quot;; where H = high level, L = low level, and T = transition.
        /// </param>
    public void PortInputTypeQ(int portNumber, StringBuilder sampleType)
    {
	// The check runs before the buffer is used.
	VerifyObjectState();
	// The sample type text is written into the caller's buffer. Its capacity is the caller's
	// responsibility.
	int rawStatusCode = RawPortInputTypeQ(portNumber, sampleType);
	// Set before the failure test.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "PortInputTypeQ");
        
	    // Lookup failures are swallowed.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawPortInputTypeQ(int portNumber, StringBuilder sampleType)
    {
	// This forwards to the driver and returns its code untouched.
	int rawStatusCode = hp81200_portInputType_Q(this.ViSessionHandle, portNumber, sampleType);
	
	return rawStatusCode;
    }

    // Function 28: PortInputSenseVoltRange

        ///
	/// <summary>
	/// This function sets the input sense voltage range on a pattern generator/analyzer module identified by the specified entry.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="portNumber">
        /// Contains the desired port.
        /// </param>
        /// <param name="voltageRange">
        /// Contains the desired voltage range identified by the specified port.
        /// </param>
    public void PortInputSenseVoltRange(int portNumber, double voltageRange)
    {
	// The state check comes before the range is sent.
	VerifyObjectState();
	// voltageRange is a raw double. Allowed ranges are enforced by the driver, not here.
	int rawStatusCode = RawPortInputSenseVoltRange(portNumber, voltageRange);
	// Recorded first so the message matches this call.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "PortInputSenseVoltRange");
        
	    // A lookup exception does not replace the range error.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawPortInputSenseVoltRange(int portNumber, double voltageRange)
    {
	// This forwards to the driver and returns its code untouched.
	int rawStatusCode = hp81200_portInputSenseVoltRange(this.ViSessionHandle, portNumber, voltageRange);
	
	return rawStatusCode;
    }

    // Function 29: PortInputSenseVoltRangeQ

        ///
	/// <summary>
	/// This function gets the input sense voltage range on a pattern generator/analyzer module identified by the specified entry.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="portNumber">
        /// Contains the desired port.
        /// </param>
        /// <param name="voltageRange">
        /// Returns the current voltage range identified by the specified port.
        /// </param>
    public void PortInputSenseVoltRangeQ(int portNumber, ref double voltageRange)
    {
	// The check runs before the ref value is handed on.
	VerifyObjectState();
	// voltageRange is ref and may be written before the status is checked. Trust it only after a
	// normal return.
	int rawStatusCode = RawPortInputSenseVoltRangeQ(portNumber, ref voltageRange);
	// Stored before the failure test.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "PortInputSenseVoltRangeQ");
        
	    // Lookup errors are ignored.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawPortInputSenseVoltRangeQ(int portNumber, ref double voltageRange)
    {
	// The value is returned as the driver wrote it.
	int rawStatusCode = hp81200_portInputSenseVoltRange_Q(this.ViSessionHandle, portNumber, ref voltageRange);
	
	return rawStatusCode;
    }

    // Function 30: TerminalInputPolarity

        ///
	/// <summary>
	/// This function  enables or disables an active logic sampler on a pattern generator/analyzer module identified by the specified entry.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="portNumber">
        /// Contains the desired port.
        /// </param>
        /// <param name="terminalNumber">
        /// Contains the desired terminal.
        /// </param>
        /// <param name="polarity">
        /// Contains the desired logic polarity identified by the specified port and terminal. Use either &quot;POSitive&quot; for active logic high or  &quot;NEGative&quot; for active logic low.
        /// </param>
    public void TerminalInputPolarity(int portNumber, int terminalNumber, string polarity)
    {
	// The state check comes before the driver call.
	VerifyObjectState();
	// Per-terminal input polarity needs both port and terminal numbers. Neither is range-checked
	// here.
	int rawStatusCode = RawTerminalInputPolarity(portNumber, terminalNumber, polarity);
	// Recorded before the test.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "TerminalInputPolarity");
        
	    // A lookup exception is swallowed so the polarity error is what is thrown.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawTerminalInputPolarity(int portNumber, int terminalNumber, string polarity)
    {
	// This forwards to the driver and returns its code untouched.
	int rawStatusCode = hp81200_terminalInputPolarity(this.ViSessionHandle, portNumber, terminalNumber, polarity);
	
	return rawStatusCode;
    }

    // Function 31: TerminalInputPolarityQ

        ///
	/// <summary>
	/// This function queries an active logic sampler on a pattern generator/analyzer module identified by the specified entry.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="portNumber">
        /// Contains the desired port.
        /// </param>
        /// <param name="terminalNumber">
        /// Contains the desired terminal.
        /// </param>
        /// <param name="polarity">
        /// Returns the current logic polarity identified by the specified port and terminal. Returns either &quot;POSitive&quot; for active logic high or  &quot;NEGative&quot; for active logic low.
        /// </param>
    public void TerminalInputPolarityQ(int portNumber, int terminalNumber, StringBuilder polarity)
    {
	// The check runs before the buffer reaches the driver.
	VerifyObjectState();
	// The caller's StringBuilder receives the reply and is not sized here.
	int rawStatusCode = RawTerminalInputPolarityQ(portNumber, terminalNumber, polarity);
	// Set before the failure test.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "TerminalInputPolarityQ");
        
	    // Lookup failures are ignored.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawTerminalInputPolarityQ(int portNumber, int terminalNumber, StringBuilder polarity)
    {
	// This forwards to the driver and returns its code untouched.
	int rawStatusCode = hp81200_terminalInputPolarity_Q(this.ViSessionHandle, portNumber, terminalNumber, polarity);
	
	return rawStatusCode;
    }

    // Function 32: TerminalInputType

        ///
	/// <summary>
	/// This function select the sampling of high level data, low level data, or the transitions between high and low levels.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="portNumber">
        /// Contains the desired port.
        /// </param>
        /// <param name="terminalNumber">
        /// Contains the desired terminal.
        /// </param>
        /// <param name="sampleType">
        /// Contains the desired logic state sampling identified by the specified port and terminal. Use one of the following: &quot;HE&quot;, &quot;LE&quot;, or &quot;TE;&quot; where H = high level, L = low level, and  T = transition.
        /// </param>
    public void TerminalInputType(int portNumber, int terminalNumber, string sampleType)
    {
	// The state check comes first.
	VerifyObjectState();
	// sampleType is passed through unchanged for the given port and terminal.
	int rawStatusCode = RawTerminalInputType(portNumber, terminalNumber, sampleType);
	// Recorded before the test.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "TerminalInputType");
        
	    // A lookup exception does not replace the sampling error.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawTerminalInputType(int portNumber, int terminalNumber, string sampleType)
    {
	// This forwards to the driver and returns its code untouched.
	int rawStatusCode = hp81200_terminalInputType(this.ViSessionHandle, portNumber, terminalNumber, sampleType);
	
	return rawStatusCode;
    }

    // Function 33: TerminalInputTypeQ

        ///
	/// <summary>
	/// This function gets the active logic state sampling on a pattern generator/analyzer module identified by the specified entry.
	/// </summary>
        /// <param name="portNumber">
        /// Contains the desired port.
        /// </param>
        /// <param name="terminalNumber">
        /// Contains the desired terminal.
        /// </param>
        /// <param name="sampleType">
        /// Returns the current logic state identified by the specified port and terminal. Returns one of the following: &quot;HE&quot;, &quot;LE&quot;, or &quot;TE;&quot;  where H = high level, L = low level, and T = transition.
        /// </param>
    public void TerminalInputTypeQ(int portNumber, int terminalNumber, StringBuilder sampleType)
    {
	// The check runs before the buffer is used.
	VerifyObjectState();
	// The reply goes into the caller's buffer. Use it only after a normal return.
	int rawStatusCode = RawTerminalInputTypeQ(portNumber, terminalNumber, sampleType);
	// Set before the failure test.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "TerminalInputTypeQ");
        
	    // Lookup errors are swallowed.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawTerminalInputTypeQ(int portNumber, int terminalNumber, StringBuilder sampleType)
    {
	// This forwards to the driver and returns its code untouched.
	int rawStatusCode = hp81200_terminalInputType_Q(this.ViSessionHandle, portNumber, terminalNumber, sampleType);
	
	return rawStatusCode;
    }

    // Function 34: TerminalInputSenseVoltRange

        ///
	/// <summary>
	/// This function sets the input sense voltage range on a pattern generator/analyzer module identified by the specified entry.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="portNumber">
        /// Contains the desired port.
        /// </param>
        /// <param name="terminalNumber">
        /// Contains the desired terminal.
        /// </param>
        /// <param name="voltageRange">
        /// Contains the desired voltage range identified by the specified port and terminal.
        /// </param>
    public void TerminalInputSenseVoltRange(int portNumber, int terminalNumber, double voltageRange)
    {
	// The state check comes before the range is sent.
	VerifyObjectState();
	// voltageRange for one terminal is sent without local range checks.
	int rawStatusCode = RawTerminalInputSenseVoltRange(portNumber, terminalNumber, voltageRange);
	// Recorded before the test.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "TerminalInputSenseVoltRange");
        
	    // A failed lookup is ignored.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawTerminalInputSenseVoltRange(int portNumber, int terminalNumber, double voltageRange)
    {
	// This forwards to the driver and returns its code untouched.
	int rawStatusCode = hp81200_terminalInputSenseVoltRange(this.ViSessionHandle, portNumber, terminalNumber, voltageRange);
	
	return rawStatusCode;
    }

    // Function 35: TerminalInputSenseVoltRangeQ

        ///
	/// <summary>
	/// This function gets the input sense voltage range on a pattern generator/analyzer module identified by the specified entry.
	/// Instrument driver function names may specify which interface, Serial (synchronous) or VXIplug&amp;play, must be used to call it.
	/// </summary>
        /// <param name="portNumber">
        /// Contains the desired port.
        /// </param>
        /// <param name="terminalNumber">
        /// Contains the desired terminal.
        /// </param>
        /// <param name="voltageRange">
        /// Returns the current voltage range identified by the specified port and terminal.
        /// </param>
    public void TerminalInputSenseVoltRangeQ(int portNumber, int terminalNumber, ref double voltageRange)
    {
	// The check runs before the ref value reaches the driver.
	VerifyObjectState();
	// voltageRange may be overwritten even when the call then fails.
	int rawStatusCode = RawTerminalInputSenseVoltRangeQ(portNumber, terminalNumber, ref voltageRange);
	// Stored before the failure test.
	SetLastStatusCode(rawStatusCode);
	if (VisaUtil.Failed(rawStatusCode))
	{
	    string driverMessage = null;
	    string rawMessageFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
	    string message = string.Format(rawMessageFormat, rawStatusCode, "VXIplug&play", "TerminalInputSenseVoltRangeQ");
        
	    // Lookup errors are swallowed to keep the query's status.
	    try
	    {
		RawErrorMessage(this.LastStatusCode, ref driverMessage);
	    }
	    catch (Exception)
	    {
	    }
	    
	    if (driverMessage != null)
	    {
		message = driverMessage + "\n" + message;
	    }
	    throw new VxipnpException(message, rawStatusCode);
	}
    }

    private int RawTerminalInputSenseVoltRangeQ(int portNumber, int terminalNumber, ref double voltageRange)
    {
	// The value is returned as the driver wrote it, with no conversion here.
	int rawStatusCode = hp81200_terminalInputSenseVoltRange_Q(this.ViSessionHandle, portNumber, terminalNumber, ref voltageRange);
	
	return rawStatusCode;
    }
    }
}
