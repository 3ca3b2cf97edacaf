using Agilent.TMFramework.InstrumentIO;

namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
    ///<remarks>
    ///Driver Description: 81204A 4-Ch 2Gs/s 8-bit Data Generator and 
    ///                    81200 Pattern Source Systems</remarks>
    public partial class Hp81200 : VxipnpDriver
    {

        ///<summary>Enables/disables Connector Output</summary>
        ///<param name="clockGroupNumber">Specifies one of two clock groups on module.</param>
        ///<param name="moduleNumber">Specifies the logical module of interest.</param>
        ///<param name="connectorNumber">Specifies the logical connection of interest.</param>
        ///<param name="mode">
        ///Valid Values : EN;DIS</param>
        public void ConnectorOutputDisConnMode(int clockGroupNumber, int moduleNumber, int connectorNumber, string mode)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            // Holds the driver status for this one call. It is passed unchanged both to
            // SetLastStatusCode and to the thrown exception.
            int retVal;
            // No argument is checked in this wrapper. An invalid mode string, such as anything
            // other than the documented EN or DIS, is reported only through the status the driver
            // call returns and the exception built from it.
            retVal = RawConnectorOutputDisConnMode(clockGroupNumber,moduleNumber,connectorNumber,mode);

            // The status is recorded before the failure test, and on success as well as failure.
            // The message lookup below reads LastStatusCode rather than retVal, so moving this
            // line after the test would have the lookup describe an earlier call's code instead of
            // this one.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                // Starts as null. The null test further down is what decides whether driver text
                // is placed in front of the formatted summary.
                string errMsg = null;
                // The resource string is formatted with three arguments: the status code, the
                // interface name "VXIplug&play" and the method name. The method name is a string
                // literal, not derived from the method. Renaming the method leaves the old name in
                // its messages unless the literal is edited too.
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                // Any exception from the text lookup is swallowed, so a problem fetching the
                // description can never replace the original failure. The VxipnpException below is
                // thrown either way, carrying retVal.
                try
                {
                    // The lookup is handed LastStatusCode, not retVal. The two name the same
                    // status only because SetLastStatusCode ran just above, and every public
                    // method here depends on that order.
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "ConnectorOutputDisConnMode");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // Driver text goes on its own first line, above the formatted summary. For
                    // example, text "T" and summary "S" give "T\nS". When no text came back the
                    // message is just "S".
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }

        ///<summary>Enables/disables Connector Output</summary>
        ///<param name="clockGroupNumber">Specifies one of two clock groups on module.</param>
        ///<param name="moduleNumber">Specifies the logical module of interest.</param>
        ///<param name="connectorNumber">Specifies the logical connection of interest.</param>
        ///<param name="mode">
        ///Valid Values : EN;DIS</param>
        private int RawConnectorOutputDisConnMode(int clockGroupNumber, int moduleNumber, int connectorNumber, string mode)
        {   
            // This Raw method and the others like it return the status without recording or
            // testing it. Only the public wrapper runs VerifyObjectState, updates LastStatusCode
            // and turns failures into exceptions.
            int callResult;

        
            
            
            
            // The open session handle always goes first. The remaining arguments are forwarded in
            // their declared order and unchanged.
            callResult = hp81200_connectorOutputDisConnMode(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, mode);
            
            
            // Returned as is, warnings included. The public caller decides what counts as a
            // failure through VisaUtil.Failed.
            return callResult;
        }

        ///<summary>Returns current setting for Enables/disables Connector Output</summary>
        ///<param name="clockGroupNumber">Specifies one of two clock groups on module.</param>
        ///<param name="moduleNumber">Specifies the logical module of interest.</param>
        ///<param name="connectorNumber">Specifies the logical connection of interest.</param>
        ///<param name="mode">
        ///Valid Values : EN;DIS</param>
        public void ConnectorOutputDisConnModeQ(int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder mode)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // mode is an output buffer supplied by the caller and passed straight through. This
            // method neither creates, clears nor sizes it, so the caller must give it room for the
            // reply.
            retVal = RawConnectorOutputDisConnModeQ(clockGroupNumber,moduleNumber,connectorNumber,mode);

            // Recorded before the failure test, for the same reason as in the setter: the message
            // lookup reads LastStatusCode.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                // The method name passed to the format is "ConnectorOutputDisConnModeQ", distinct
                // from the setter's. A message therefore shows whether the set or the query
                // failed.
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    // Looks up text for the code just recorded. If the lookup throws, the catch
                    // below discards that exception, and the failure is still reported from
                    // retVal.
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "ConnectorOutputDisConnModeQ");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // The exception is raised after the driver call has already had the buffer. On
                    // failure, mode may hold whatever the call left in it, so its content is
                    // meaningful only after a normal return.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }

        ///<summary>Returns current setting for Enables/disables Connector Output</summary>
        ///<param name="clockGroupNumber">Specifies one of two clock groups on module.</param>
        ///<param name="moduleNumber">Specifies the logical module of interest.</param>
        ///<param name="connectorNumber">Specifies the logical connection of interest.</param>
        ///<param name="mode">
        ///Valid Values : EN;DIS</param>
        private int RawConnectorOutputDisConnModeQ(int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder mode)
        {   
            // Same clock group, module and connector triple as the setter, in the same order. Only
            // the entry point and the buffer argument differ.
            int callResult;

        
            
            
            
            // The _Q entry point is the query counterpart of the setter's call. Both take the
            // session handle first.
            callResult = hp81200_connectorOutputDisConnMode_Q(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, mode);
            
            
            return callResult;
        }

        ///<summary>Stores delayed pattern data as 16 bit signed integers that are scaled using peak output amplitude for the selected module. Each entry in the array is repeated for each sample specified with the clock period</summary>
        ///<param name="inspectorNumber">Specifies the segment pattern to use.</param>
        ///<param name="mode">Data Type is int16;Waveform Points;User</param>
        public void SegmentPatternSerialize(int inspectorNumber, string mode)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // inspectorNumber and mode are forwarded without any bound or format check. The
            // documented "int16;Waveform Points;User" wording is not enforced here.
            retVal = RawSegmentPatternSerialize(inspectorNumber,mode);

            // Recorded before the test so that the lookup below reads this call's code.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    // A lookup failure is swallowed, so the reported code is always this call's
                    // retVal.
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "SegmentPatternSerialize");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }

        ///<summary>Stores delayed pattern data as 16 bit signed integers that are scaled using peak output amplitude for the selected module. Each entry in the array is repeated for each sample specified with the clock period</summary>
        ///<param name="inspectorNumber">Specifies the segment pattern to use.</param>
        ///<param name="mode">Data Type is int16;Waveform Points;User</param>
        private int RawSegmentPatternSerialize(int inspectorNumber, string mode)
        {   
            int callResult;

        
            
            
            
            // Only the session handle, inspector number and mode string are passed. No pattern
            // data moves through this wrapper.
            callResult = hp81200_segmentPatternSerialize(ViSessionHandle, inspectorNumber, mode);
            
            
            // Returned unchanged. The public wrapper is the only place that converts it into an
            // exception.
            return callResult;
        }

        ///<summary>Discards all previously stored delay data and prepares to receive a delayed pattern in 16 bit integers. Each entry in the array is repeated for each sample specified with the clock period</summary>
        ///<param name="inspectorNumber">Specifies the segment pattern to use.</param>
        ///<param name="width">Data Type is int16;Waveform Points</param>
        ///<param name="phase">Data Type is int16</param>
        public void SegmentPatternDeserialize(int inspectorNumber, int width, int phase)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // width and phase are C# int here, while their documented type is int16. No narrowing
            // or range test is made in this wrapper, so values outside -32768..32767 reach the
            // driver call as given.
            retVal = RawSegmentPatternDeserialize(inspectorNumber,width,phase);

            // Recorded before the failure test, because the lookup below reads LastStatusCode.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    // Any exception here is discarded, and the message then consists of the
                    // formatted summary alone.
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "SegmentPatternDeserialize");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }

        ///<summary>Discards all previously stored delay data and prepares to receive a delayed pattern in 16 bit integers. Each entry in the array is repeated for each sample specified with the clock period</summary>
        ///<param name="inspectorNumber">Specifies the segment pattern to use.</param>
        ///<param name="width">Data Type is int16;Waveform Points</param>
        ///<param name="phase">Data Type is int16</param>
        private int RawSegmentPatternDeserialize(int inspectorNumber, int width, int phase)
        {   
            int callResult;

        
            
            
            
            // Arguments go to the driver in the order inspector, width, phase. Because width and
            // phase are both int, swapping them at a call site would still compile.
            callResult = hp81200_segmentPatternDeserialize(ViSessionHandle, inspectorNumber, width, phase);
            
            
            return callResult;
        }

        ///<summary>Commands to find the first bit in a vector that matches the given pattern. Returns an index within the specified pattern list for user interface purposes. this is not the trace number. If no match is found, the index contained in the on output is the last shared between pattern axes within the header</summary>
        ///<param name="inspectorNumber">Specifies the target of the command.</param>
        ///<param name="pattern">Initial search pattern starting index.</param>
        ///<param name="axis">Sets the axes the pattern will search in.</param>
        ///<param name="direction">Sets the search direction for finding the next pattern match. Not relevant if no pattern found.</param>
        ///<param name="trace">The inspector-relative trace that matches the search criterion.</param>
        ///<param name="vector">The vector within the located trace that matches the search criterion.</param>
        public void SegmentPatternFindFirstQ(int inspectorNumber, string pattern, string axis, string direction, ref int trace, ref int vector)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // trace and vector are passed by ref, so their current values go to the driver as well
            // as coming back. Nothing here resets them before or after the call.
            retVal = RawSegmentPatternFindFirstQ(inspectorNumber,pattern,axis,direction,ref trace,ref vector);

            // Recorded before the test. On failure, the exception is built from the same code.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    // The lookup reads LastStatusCode, which at this point equals retVal.
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "SegmentPatternFindFirstQ");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // When this throws, trace and vector still hold whatever the driver call left
                    // in them. Treat them as a search result only after a normal return.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }
        ///<summary>Commands to find the first bit in a vector that matches the given pattern. Returns an index within the specified pattern list for user interface purposes. this is not the trace number. If no match is found, the index contained in the on output is the last shared between pattern axes within the header</summary>
        ///<param name="inspectorNumber">Specifies the target of the command.</param>
        ///<param name="pattern">Initial search pattern starting index.</param>
        ///<param name="axis">Sets the axes the pattern will search in.</param>
        ///<param name="direction">Sets the search direction for finding the next pattern match. Not relevant if no pattern found.</param>
        ///<param name="trace">The inspector-relative trace that matches the search criterion.</param>
        ///<param name="vector">The vector within the located trace that matches the search criterion.</param>
        private int RawSegmentPatternFindFirstQ(int inspectorNumber, string pattern, string axis, string direction, ref int trace, ref int vector)
        {   
            int callResult;

            
            // Unlike the next and previous searches, this call takes no start position. The search
            // origin is whatever the driver uses for a first match.
            callResult = hp81200_segmentPatternFindFirst_Q(ViSessionHandle, inspectorNumber, pattern, axis, direction, ref trace, ref vector);
            
            
            // The raw status is returned even when trace and vector were written, so a warning
            // status here still leads to an exception in the caller.
            return callResult;
        }

        ///<summary>Commands to find the next bit in a vector that matches the given pattern. Returns an index within the specified pattern list for user interface purposes. this is not the trace number. If no match is found, the index contained in the on output is the last shared between pattern axes within the header</summary>
        ///<param name="inspectorNumber">Specifies the target of the command.</param>
        ///<param name="startTrace">The trace number at which to start the pattern search. this is not the pattern number; it is not the same as the number assigned by the find first method.</param>
        ///<param name="startVector">The starting vector in the trace at which to start the search.</param>
        ///<param name="pattern">The axes to be tested in the found segment.</param>
        ///<param name="axis">A string designating the searchable axes within a segment.</param>
        ///<param name="direction">The direction the search will progress, after finding a match.</param>
        ///<param name="trace">The inspector-relative trace that matches the search criterion.</param>
        ///<param name="vector">The vector within the located trace that matches the search criterion.</param>
        public void SegmentPatternFindNextQ(int inspectorNumber, int startTrace, int startVector, string pattern, string axis, string direction, ref int trace, ref int vector)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // The wrapper keeps no search position between calls. The start point comes only from
            // startTrace and startVector, which are separate from the trace and vector that
            // receive the result.
            retVal = RawSegmentPatternFindNextQ(inspectorNumber,startTrace,startVector,pattern,axis,direction,ref trace,ref vector);

            // Recorded first, so the message lookup describes this search's status.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "SegmentPatternFindNextQ");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // On failure, trace and vector may already have been written by the driver
                    // call, and they are not restored to the values the caller passed in.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }
        ///<summary>Commands to find the next bit in a vector that matches the given pattern. Returns an index within the specified pattern list for user interface purposes. this is not the trace number. If no match is found, the index contained in the on output is the last shared between pattern axes within the header</summary>
        ///<param name="inspectorNumber">Specifies the target of the command.</param>
        ///<param name="startTrace">The trace number at which to start the pattern search. this is not the pattern number; it is not the same as the number assigned by the find first method.</param>
        ///<param name="startVector">The starting vector in the trace at which to start the search.</param>
        ///<param name="pattern">The axes to be tested in the found segment.</param>
        ///<param name="axis">A string designating the searchable axes within a segment.</param>
        ///<param name="direction">The direction the search will progress, after finding a match.</param>
        ///<param name="trace">The inspector-relative trace that matches the search criterion.</param>
        ///<param name="vector">The vector within the located trace that matches the search criterion.</param>
        private int RawSegmentPatternFindNextQ(int inspectorNumber, int startTrace, int startVector, string pattern, string axis, string direction, ref int trace, ref int vector)
        {   
            int callResult;

            
            // Argument order is inspector, startTrace, startVector, pattern, axis, direction, then
            // the two ref results. pattern, axis and direction are all strings, so a reordering
            // would still compile.
            callResult = hp81200_segmentPatternFindNext_Q(ViSessionHandle, inspectorNumber, startTrace, startVector, pattern, axis, direction, ref trace, ref vector);
            
            
            // Returned without interpretation. A "no match" outcome is whatever status and ref
            // values the driver produced.
            return callResult;
        }

        ///<summary>Commands to find the previous bit in a vector that matches the given pattern. Returns an index within the specified pattern list for user interface purposes. this is not the trace number. If no match is found, the index contained in the on output is the last shared between pattern axes within the header</summary>
        ///<param name="inspectorNumber">Specifies the target of the command.</param>
        ///<param name="startTrace">The trace number at which to start the pattern search. this is not the pattern number; it is not the same as the number assigned by the find first method.</param>
        ///<param name="startVector">The starting vector in the trace at which to start the search.</param>
        ///<param name="pattern">The axes to be tested in the found segment.</param>
        ///<param name="axis">A string designating the searchable axes within a segment.</param>
        ///<param name="direction">The direction the search will progress, after finding a match.</param>
        ///<param name="trace">The inspector-relative trace that matches the search criterion.</param>
        ///<param name="vector">The vector within the located trace that matches the search criterion.</param>
        public void SegmentPatternFindPrevQ(int inspectorNumber, int startTrace, int startVector, string pattern, string axis, string direction, ref int trace, ref int vector)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // Same argument list and order as SegmentPatternFindNextQ. Only the driver entry point
            // differs, so the two can be swapped at a call site with no compile error.
            retVal = RawSegmentPatternFindPrevQ(inspectorNumber,startTrace,startVector,pattern,axis,direction,ref trace,ref vector);

            // Recorded before the test, as in the other searches.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "SegmentPatternFindPrevQ");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // As with the forward search, trace and vector are meaningful only after a
                    // normal return.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }
        ///<summary>Commands to find the previous bit in a vector that matches the given pattern. Returns an index within the specified pattern list for user interface purposes. this is not the trace number. If no match is found, the index contained in the on output is the last shared between pattern axes within the header</summary>
        ///<param name="inspectorNumber">Specifies the target of the command.</param>
        ///<param name="startTrace">The trace number at which to start the pattern search. this is not the pattern number; it is not the same as the number assigned by the find first method.</param>
        ///<param name="startVector">The starting vector in the trace at which to start the search.</param>
        ///<param name="pattern">The axes to be tested in the found segment.</param>
        ///<param name="axis">A string designating the searchable axes within a segment.</param>
        ///<param name="direction">The direction the search will progress, after finding a match.</param>
        ///<param name="trace">The inspector-relative trace that matches the search criterion.</param>
        ///<param name="vector">The vector within the located trace that matches the search criterion.</param>
        private int RawSegmentPatternFindPrevQ(int inspectorNumber, int startTrace, int startVector, string pattern, string axis, string direction, ref int trace, ref int vector)
        {   
            int callResult;

            
            // This search also starts from startTrace and startVector, with no state kept in this
            // wrapper.
            callResult = hp81200_segmentPatternFindPrev_Q(ViSessionHandle, inspectorNumber, startTrace, startVector, pattern, axis, direction, ref trace, ref vector);
            
            
            return callResult;
        }

        ///<summary>Searches for the first pattern error and count of the error bits. Returns an index within the pattern list established when the search was performed for user interface purposes.</summary>
        ///<param name="inspectorNumber">Specifies the target of the command.</param>
        ///<param name="direction">The direction the search will progress, after finding a match.</param>
        ///<param name="trace">The inspector-relative trace that matches the search criterion.</param>
        ///<param name="vector">The vector within the located trace that matches the search criterion.</param>
        public void SegmentPatternErrorFirstQ(int inspectorNumber, string direction, ref int trace, ref int vector)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // No pattern or axis is taken here. Only direction and the ref results are passed, and
            // the ref values go in as well as come out.
            retVal = RawSegmentPatternErrorFirstQ(inspectorNumber,direction,ref trace,ref vector);

            // Recorded before the test so the lookup below reads this call's code.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "SegmentPatternErrorFirstQ");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // The exception leaves trace and vector as the driver call left them.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }
        ///<summary>Searches for the first pattern error and count of the error bits. Returns an index within the pattern list established when the search was performed for user interface purposes.</summary>
        ///<param name="inspectorNumber">Specifies the target of the command.</param>
        ///<param name="direction">The direction the search will progress, after finding a match.</param>
        ///<param name="trace">The inspector-relative trace that matches the search criterion.</param>
        ///<param name="vector">The vector within the located trace that matches the search criterion.</param>
        private int RawSegmentPatternErrorFirstQ(int inspectorNumber, string direction, ref int trace, ref int vector)
        {   
            int callResult;

            
            // The session handle comes first, followed by inspector and direction, then the two
            // ref results.
            callResult = hp81200_segmentPatternErrorFirst_Q(ViSessionHandle, inspectorNumber, direction, ref trace, ref vector);
            
            
            return callResult;
        }

        ///<summary>Searches for the next segment error in the pattern list last established. Returns an index within the pattern list established when the search was performed for user interface purposes.</summary>
        ///<param name="inspectorNumber">Specifies the target of the command.</param>
        ///<param name="startTrace">The trace number at which to start the pattern search. this is not the pattern number.</param>
        ///<param name="startVector">The starting vector in the trace at which to start the search.</param>
        ///<param name="direction">The direction the search will progress, after finding a match.</param>
        ///<param name="trace">The inspector-relative trace that matches the search criterion.</param>
        ///<param name="vector">The vector within the located trace that matches the search criterion.</param>
        public void SegmentPatternErrorNextQ(int inspectorNumber, int startTrace, int startVector, string direction, ref int trace, ref int vector)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // The start position is supplied by the caller on every call. This wrapper stores
            // nothing from SegmentPatternErrorFirstQ.
            retVal = RawSegmentPatternErrorNextQ(inspectorNumber,startTrace,startVector,direction,ref trace,ref vector);

            // Recorded before the failure test.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "SegmentPatternErrorNextQ");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // trace and vector are not reset when this throws.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }

        ///<summary>Searches for the next segment error in the pattern list last established. Returns an index within the pattern list established when the search was performed for user interface purposes.</summary>
        ///<param name="inspectorNumber">Specifies the target of the command.</param>
        ///<param name="startTrace">The trace number at which to start the pattern search. this is not the pattern number.</param>
        ///<param name="startVector">The starting vector in the trace at which to start the search.</param>
        ///<param name="direction">The direction the search will progress, after finding a match.</param>
        ///<param name="trace">The inspector-relative trace that matches the search criterion.</param>
        ///<param name="vector">The vector within the located trace that matches the search criterion.</param>
        private int RawSegmentPatternErrorNextQ(int inspectorNumber, int startTrace, int startVector, string direction, ref int trace, ref int vector)
        {   
            int callResult;

            
            // Argument order is inspector, startTrace, startVector, direction, then the ref
            // results.
            callResult = hp81200_segmentPatternErrorNext_Q(ViSessionHandle, inspectorNumber, startTrace, startVector, direction, ref trace, ref vector);
            
            
            return callResult;
        }

        ///<summary>Searches for the previous segment error in the pattern list last established. Returns an index within the pattern list established when the search was performed for user interface purposes.</summary>
        ///<param name="inspectorNumber">Specifies the target of the command.</param>
        ///<param name="startTrace">The trace number at which to start the pattern search. this is not the pattern number.</param>
        ///<param name="startVector">The starting vector in the trace at which to start the search.</param>
        ///<param name="direction">The direction the search will progress, after finding a match.</param>
        ///<param name="trace">The inspector-relative trace that matches the search criterion.</param>
        ///<param name="vector">The vector within the located trace that matches the search criterion.</param>
        public void SegmentPatternErrorPrevQ(int inspectorNumber, int startTrace, int startVector, string direction, ref int trace, ref int vector)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // Same argument list and order as SegmentPatternErrorNextQ. Only the driver entry
            // point differs.
            retVal = RawSegmentPatternErrorPrevQ(inspectorNumber,startTrace,startVector,direction,ref trace,ref vector);

            // Recorded before the failure test.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "SegmentPatternErrorPrevQ");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // On failure, trace and vector keep whatever the driver call wrote.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }

        ///<summary>Searches for the previous segment error in the pattern list last established. Returns an index within the pattern list established when the search was performed for user interface purposes.</summary>
        ///<param name="inspectorNumber">Specifies the target of the command.</param>
        ///<param name="startTrace">The trace number at which to start the pattern search. this is not the pattern number.</param>
        ///<param name="startVector">The starting vector in the trace at which to start the search.</param>
        ///<param name="direction">The direction the search will progress, after finding a match.</param>
        ///<param name="trace">The inspector-relative trace that matches the search criterion.</param>
        ///<param name="vector">The vector within the located trace that matches the search criterion.</param>
        private int RawSegmentPatternErrorPrevQ(int inspectorNumber, int startTrace, int startVector, string direction, ref int trace, ref int vector)
        {   
            int callResult;

            
            // Forwarded in the same order as the next-error search.
            callResult = hp81200_segmentPatternErrorPrev_Q(ViSessionHandle, inspectorNumber, startTrace, startVector, direction, ref trace, ref vector);
            
            
            return callResult;
        }

        ///<summary>Select Port signal modes</summary>
        ///<param name="portClass">Data Type is String;Port Class Type. glb=Global - module wide settings or glb 
        /// points to a default setting in the processor that is shared across all ports on the module. prt=Port - 1, 2, 3, 4; Channel or Port n of module 
        /// ter=Terminal - 0, 1, 2; Terminal n within channel or port trm=Terminal - 0, 1, 2; Terminal n within channel or port </param>
        ///<param name="portNumber">Specifies the logical port of interest. Port 0 is the global value and affects operation at the module level.</param>
        ///<param name="mode">Set Port Signal Mode
        ///Valid Values : NRZ;RZ;RTZ
        ///Valid Values : DNRZ;DRZ;CNRZ
        ///Valid Values : RTB;BTR</param>
        public void PortSignalMode(string portClass, int portNumber, string mode)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // portClass is sent as given. Neither the documented class names nor the port numbers
            // are checked here, and port 0 is forwarded like any other value.
            retVal = RawPortSignalMode(portClass,portNumber,mode);

            // Recorded before the test so the lookup reads this call's code.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "PortSignalMode");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // The failure message names "PortSignalMode", whatever class or port was
                    // addressed. The class and port themselves do not appear in it.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }

        ///<summary>Select Port signal modes</summary>
        ///<param name="portClass">Data Type is String;Port Class Type. glb=Global - module wide settings or glb 
        /// points to a default setting in the processor that is shared across all ports on the module. prt=Port - 1, 2, 3, 4; Channel or Port n of module 
        /// ter=Terminal - 0, 1, 2; Terminal n within channel or port trm=Terminal - 0, 1, 2; Terminal n within channel or port </param>
        ///<param name="portNumber">Specifies the logical port of interest. Port 0 is the global value and affects operation at the module level.</param>
        ///<param name="mode">Set Port Signal Mode
        ///Valid Values : NRZ;RZ;RTZ
        ///Valid Values : DNRZ;DRZ;CNRZ
        ///Valid Values : RTB;BTR</param>
        private int RawPortSignalMode(string portClass, int portNumber, string mode)
        {   
            int callResult;

        
            
            
            
            // The mode string is forwarded unchanged. Which of the documented NRZ, RZ, RTZ and
            // other values a port accepts is decided only by the driver.
            callResult = hp81200_portSignalMode(ViSessionHandle, portClass, portNumber, mode);
            
            
            return callResult;
        }

        ///<summary>Select Port signal modes</summary>
        ///<param name="portClass">Data Type is String;Port Class Type. glb=Global - module wide settings or glb 
        /// points to a default setting in the processor that is shared across all ports on the module. prt=Port - 1, 2, 3, 4; Channel or Port n of module 
        /// ter=Terminal - 0, 1, 2; Terminal n within channel or port trm=Terminal - 0, 1, 2; Terminal n within channel or port </param>
        ///<param name="portNumber">Specifies the logical port of interest. Port 0 is the global value and affects operation at the module level.</param>
        ///<param name="mode">Set Port Signal Mode
        ///Valid Values : NRZ;RZ;RTZ
        ///Valid Values : DNRZ;DRZ;CNRZ
        ///Valid Values : RTB;BTR</param>
        public void PortSignalModeQ(string portClass, int portNumber, System.Text.StringBuilder mode)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // mode is the caller's buffer, passed through without allocation or sizing.
            retVal = RawPortSignalModeQ(portClass,portNumber,mode);

            // Recorded before the failure test.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "PortSignalModeQ");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // On failure, the buffer may hold whatever the driver call left in it.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }

        ///<summary>Select Port signal modes</summary>
        ///<param name="portClass">Data Type is String;Port Class Type. glb=Global - module wide settings or glb 
        /// points to a default setting in the processor that is shared across all ports on the module. prt=Port - 1, 2, 3, 4; Channel or Port n of module 
        /// ter=Terminal - 0, 1, 2; Terminal n within channel or port trm=Terminal - 0, 1, 2; Terminal n within channel or port </param>
        ///<param name="portNumber">Specifies the logical port of interest. Port 0 is the global value and affects operation at the module level.</param>
        ///<param name="mode">Set Port Signal Mode
        ///Valid Values : NRZ;RZ;RTZ
        ///Valid Values : DNRZ;DRZ;CNRZ
        ///Valid Values : RTB;BTR</param>
        private int RawPortSignalModeQ(string portClass, int portNumber, System.Text.StringBuilder mode)
        {   
            int callResult;

            
            
            
            
            // portClass goes in as a string and the reply comes back through the buffer. The
            // wrapper does no conversion in either direction.
            callResult = hp81200_portSignalMode_Q(ViSessionHandle, portClass, portNumber, mode);
            
            
            return callResult;
        }

        ///<summary>Select Terminal signal modes</summary>
        ///<param name="portClass">Data Type is String;Port Class Type. glb=Global - module wide settings or glb 
        /// points to a default setting in the processor that is shared across all ports on the module. prt=Port - 1, 2, 3, 4; Channel or Port n of module 
        /// ter=Terminal - 0, 1, 2; Terminal n within channel or port trm=Terminal - 0, 1, 2; Terminal n within channel or port </param>
        ///<param name="portNumber">Specifies the logical port of interest. Port 0 is the global value and affects operation at the module level.</param>
        ///<param name="terminalNumber">Specifies the logical terminal of interest. Terminal 0 is the global setting and will affect operation at the module level.</param>
        ///<param name="mode">Set Terminal Signal Mode
        ///Valid Values : NRZ;RZ;RTZ
        ///Valid Values : DNRZ;DRZ;CNRZ
        ///Valid Values : RTB;BTR</param>
        public void TerminalSignalMode(string portClass, int portNumber, int terminalNumber, string mode)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // Argument order is portClass, portNumber, terminalNumber, mode. The two numbers are
            // plain ints, so swapping them compiles and shows up only as a different target or a
            // failure status.
            retVal = RawTerminalSignalMode(portClass,portNumber,terminalNumber,mode);

            // Recorded first, because the message lookup reads LastStatusCode.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "TerminalSignalMode");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // Only the method name identifies the call in the message. The port and
                    // terminal numbers are not included.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }

        ///<summary>Select Terminal signal modes</summary>
        ///<param name="portClass">Data Type is String;Port Class Type. glb=Global - module wide settings or glb 
        /// points to a default setting in the processor that is shared across all ports on the module. prt=Port - 1, 2, 3, 4; Channel or Port n of module 
        /// ter=Terminal - 0, 1, 2; Terminal n within channel or port trm=Terminal - 0, 1, 2; Terminal n within channel or port </param>
        ///<param name="portNumber">Specifies the logical port of interest. Port 0 is the global value and affects operation at the module level.</param>
        ///<param name="terminalNumber">Specifies the logical terminal of interest. Terminal 0 is the global setting and will affect operation at the module level.</param>
        ///<param name="mode">Set Terminal Signal Mode
        ///Valid Values : NRZ;RZ;RTZ
        ///Valid Values : DNRZ;DRZ;CNRZ
        ///Valid Values : RTB;BTR</param>
        private int RawTerminalSignalMode(string portClass, int portNumber, int terminalNumber, string mode)
        {   
            int callResult;

        
            
            
            
            
            // Terminal 0 and port 0 are forwarded like any other number. This wrapper gives them
            // no special handling.
            callResult = hp81200_terminalSignalMode(ViSessionHandle, portClass, portNumber, terminalNumber, mode);
            
            
            return callResult;
        }

        ///<summary>Select Terminal signal modes</summary>
        ///<param name="portClass">Data Type is String;Port Class Type. glb=Global - module wide settings or glb 
        /// points to a default setting in the processor that is shared across all ports on the module. prt=Port - 1, 2, 3, 4; Channel or Port n of module 
        /// ter=Terminal - 0, 1, 2; Terminal n within channel or port trm=Terminal - 0, 1, 2; Terminal n within channel or port </param>
        ///<param name="portNumber">Specifies the logical port of interest. Port 0 is the global value and affects operation at the module level.</param>
        ///<param name="terminalNumber">Specifies the logical terminal of interest. Terminal 0 is the global setting and will affect operation at the module level.</param>
        ///<param name="mode">Set Terminal Signal Mode
        ///Valid Values : NRZ;RZ;RTZ
        ///Valid Values : DNRZ;DRZ;CNRZ
        ///Valid Values : RTB;BTR</param>
        public void TerminalSignalModeQ(string portClass, int portNumber, int terminalNumber, System.Text.StringBuilder mode)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // mode is the caller's buffer. It is neither allocated nor sized here.
            retVal = RawTerminalSignalModeQ(portClass,portNumber,terminalNumber,mode);

            // Recorded before the failure test.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "TerminalSignalModeQ");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // The buffer's content is meaningful only after a normal return.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }

        ///<summary>Select Terminal signal modes</summary>
        ///<param name="portClass">Data Type is String;Port Class Type. glb=Global - module wide settings or glb 
        /// points to a default setting in the processor that is shared across all ports on the module. prt=Port - 1, 2, 3, 4; Channel or Port n of module 
        /// ter=Terminal - 0, 1, 2; Terminal n within channel or port trm=Terminal - 0, 1, 2; Terminal n within channel or port </param>
        ///<param name="portNumber">Specifies the logical port of interest. Port 0 is the global value and affects operation at the module level.</param>
        ///<param name="terminalNumber">Specifies the logical terminal of interest. Terminal 0 is the global setting and will affect operation at the module level.</param>
        ///<param name="mode">Set Terminal Signal Mode
        ///Valid Values : NRZ;RZ;RTZ
        ///Valid Values : DNRZ;DRZ;CNRZ
        ///Valid Values : RTB;BTR</param>
        private int RawTerminalSignalModeQ(string portClass, int portNumber, int terminalNumber, System.Text.StringBuilder mode)
        {   
            int callResult;

            
            
            
            
            // Same addressing order as the setter, with the buffer last.
            callResult = hp81200_terminalSignalMode_Q(ViSessionHandle, portClass, portNumber, terminalNumber, mode);
            
            
            return callResult;
        }

        ///<summary>Select Connector Signal Mode</summary>
        ///<param name="clockGroupNumber">Specifies one of two clock groups on module.</param>
        ///<param name="moduleNumber">Specifies the logical module of interest.</param>
        ///<param name="connectorNumber">Specifies the logical connection of interest.</param>
        ///<param name="mode">Connector Signal Mode
        ///Valid Values : BAL;CDIF;RTB;BTR</param>
        public void ConnectorSignalMode(int clockGroupNumber, int moduleNumber, int connectorNumber, string mode)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // clockGroupNumber comes before moduleNumber and connectorNumber. All three are plain
            // ints, so a swapped order compiles.
            retVal = RawConnectorSignalMode(clockGroupNumber,moduleNumber,connectorNumber,mode);

            // Recorded before the failure test.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "ConnectorSignalMode");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // The message does not say which connector was addressed.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }

        ///<summary>Select Connector Signal Mode</summary>
        ///<param name="clockGroupNumber">Specifies one of two clock groups on module.</param>
        ///<param name="moduleNumber">Specifies the logical module of interest.</param>
        ///<param name="connectorNumber">Specifies the logical connection of interest.</param>
        ///<param name="mode">Connector Signal Mode
        ///Valid Values : BAL;CDIF;RTB;BTR</param>
        private int RawConnectorSignalMode(int clockGroupNumber, int moduleNumber, int connectorNumber, string mode)
        {   
            int callResult;

        
            
            
            
            // The mode string, documented as BAL, CDIF, RTB or BTR, is forwarded without a check.
            callResult = hp81200_connectorSignalMode(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, mode);
            
            
            return callResult;
        }

        ///<summary>Select Connector Signal Mode</summary>
        ///<param name="clockGroupNumber">Specifies one of two clock groups on module.</param>
        ///<param name="moduleNumber">Specifies the logical module of interest.</param>
        ///<param name="connectorNumber">Specifies the logical connection of interest.</param>
        ///<param name="mode">Connector Signal Mode
        ///Valid Values : BAL;CDIF;RTB;BTR</param>
        public void ConnectorSignalModeQ(int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder mode)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // The delay mode query buffer is the caller's. This method only forwards it.
            retVal = RawConnectorSignalModeQ(clockGroupNumber,moduleNumber,connectorNumber,mode);

            // Recorded before the failure test.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "ConnectorSignalModeQ");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // On failure, the buffer may hold whatever the call left in it.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }

        ///<summary>Select Connector Signal Mode</summary>
        ///<param name="clockGroupNumber">Specifies one of two clock groups on module.</param>
        ///<param name="moduleNumber">Specifies the logical module of interest.</param>
        ///<param name="connectorNumber">Specifies the logical connection of interest.</param>
        ///<param name="mode">Connector Signal Mode
        ///Valid Values : BAL;CDIF;RTB;BTR</param>
        private int RawConnectorSignalModeQ(int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder mode)
        {   
            int callResult;

        
            
            
            
            // Same clock group, module and connector order as the setter.
            callResult = hp81200_connectorSignalMode_Q(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, mode);
            
            
            return callResult;
        }

        ///<summary>Sets input phase offset for the specified port.</summary>
        ///<param name="portNumber">Specifies the logical port of interest. Port 0 is the global value and affects operation at the module level.</param>
        ///<param name="phaseOffset">sub Phase Offset
        ///Minimum : -53.7500
        ///Maximum : 56.2500</param>
        public void PortInputSyncPhaseOffs(int portNumber, double phaseOffset)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // phaseOffset is not clamped to the documented -53.75..56.25 window, a span of 110.
            // Values outside it reach the driver as given.
            retVal = RawPortInputSyncPhaseOffs(portNumber,phaseOffset);

            // Recorded before the test so the lookup describes this call.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "PortInputSyncPhaseOffs");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // The rejected value is not part of the message. Only the code, the interface
                    // name and the method name are.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }

        ///<summary>Sets input phase offset for the specified port.</summary>
        ///<param name="portNumber">Specifies the logical port of interest. Port 0 is the global value and affects operation at the module level.</param>
        ///<param name="phaseOffset">sub Phase Offset
        ///Minimum : -53.7500
        ///Maximum : 56.2500</param>
        private int RawPortInputSyncPhaseOffs(int portNumber, double phaseOffset)
        {   
            int callResult;

        
            
            
            
            // The double is passed unchanged, with no rounding to any step size.
            callResult = hp81200_portInputSyncPhaseOffs(ViSessionHandle, portNumber, phaseOffset);
            
            
            return callResult;
        }

        ///<summary>Returns input phase offset for the specified port.</summary>
        ///<param name="portNumber">Specifies the logical port of interest. Port 0 is the global value and affects operation at the module level.</param>
        ///<param name="phaseOffset">sub Phase Offset
        ///Minimum : -53.7500
        ///Maximum : 56.2500</param>
        public void PortInputSyncPhaseOffsQ(int portNumber, ref double phaseOffset)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // phaseOffset is passed by ref, so the caller's current value also goes to the driver.
            retVal = RawPortInputSyncPhaseOffsQ(portNumber,ref phaseOffset);

            // Recorded before the failure test.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "PortInputSyncPhaseOffsQ");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // If this throws, phaseOffset holds whatever the driver call left in it.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }
        ///<summary>Returns input phase offset for the specified port.</summary>
        ///<param name="portNumber">Specifies the logical port of interest. Port 0 is the global value and affects operation at the module level.</param>
        ///<param name="phaseOffset">sub Phase Offset
        ///Minimum : -53.7500
        ///Maximum : 56.2500</param>
        private int RawPortInputSyncPhaseOffsQ(int portNumber, ref double phaseOffset)
        {   
            int callResult;

            
            // Port 0 is forwarded like any other port number.
            callResult = hp81200_portInputSyncPhaseOffs_Q(ViSessionHandle, portNumber, ref phaseOffset);
            
            
            return callResult;
        }

        ///<summary>Sets input phase offset for the specified terminal.</summary>
        ///<param name="portNumber">Specifies the logical port of interest. Port 0 is the global value and affects operation at the module level.</param>
        ///<param name="terminalNumber">Specifies the logical terminal of interest. Terminal 0 is the global setting and will affect operation at the module level.</param>
        ///<param name="phaseOffset">sub Phase Offset
        ///Minimum : -53.7500
        ///Maximum : 56.2500</param>
        public void TerminalInputSyncPhaseOffs(int portNumber, int terminalNumber, double phaseOffset)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // Same documented -53.75..56.25 window as the port form, and likewise not checked
            // here.
            retVal = RawTerminalInputSyncPhaseOffs(portNumber,terminalNumber,phaseOffset);

            // Recorded before the failure test.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "TerminalInputSyncPhaseOffs");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // The port and terminal numbers are not included in the message.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }

        ///<summary>Sets input phase offset for the specified terminal.</summary>
        ///<param name="portNumber">Specifies the logical port of interest. Port 0 is the global value and affects operation at the module level.</param>
        ///<param name="terminalNumber">Specifies the logical terminal of interest. Terminal 0 is the global setting and will affect operation at the module level.</param>
        ///<param name="phaseOffset">sub Phase Offset
        ///Minimum : -53.7500
        ///Maximum : 56.2500</param>
        private int RawTerminalInputSyncPhaseOffs(int portNumber, int terminalNumber, double phaseOffset)
        {   
            int callResult;

        
            
            
            
            
            // Argument order is port, terminal, offset. Both numbers are ints, so swapping them
            // compiles.
            callResult = hp81200_terminalInputSyncPhaseOffs(ViSessionHandle, portNumber, terminalNumber, phaseOffset);
            
            
            return callResult;
        }

        ///<summary>Returns input phase offset for the specified terminal.</summary>
        ///<param name="portNumber">Specifies the logical port of interest. Port 0 is the global value and affects operation at the module level.</param>
        ///<param name="terminalNumber">Specifies the logical terminal of interest. Terminal 0 is the global setting and will affect operation at the module level.</param>
        ///<param name="phaseOffset">sub Phase Offset
        ///Minimum : -53.7500
        ///Maximum : 56.2500</param>
        public void TerminalInputSyncPhaseOffsQ(int portNumber, int terminalNumber, ref double phaseOffset)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // The ref value goes to the driver and comes back. It is not reset on failure.
            retVal = RawTerminalInputSyncPhaseOffsQ(portNumber,terminalNumber,ref phaseOffset);

            // Recorded before the failure test.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "TerminalInputSyncPhaseOffsQ");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // phaseOffset is meaningful only after a normal return.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }
        ///<summary>Returns input phase offset for the specified terminal.</summary>
        ///<param name="portNumber">Specifies the logical port of interest. Port 0 is the global value and affects operation at the module level.</param>
        ///<param name="terminalNumber">Specifies the logical terminal of interest. Terminal 0 is the global setting and will affect operation at the module level.</param>
        ///<param name="phaseOffset">sub Phase Offset
        ///Minimum : -53.7500
        ///Maximum : 56.2500</param>
        private int RawTerminalInputSyncPhaseOffsQ(int portNumber, int terminalNumber, ref double phaseOffset)
        {   
            int callResult;

            
            // Forwarded in the same port, terminal order as the setter.
            callResult = hp81200_terminalInputSyncPhaseOffs_Q(ViSessionHandle, portNumber, terminalNumber, ref phaseOffset);
            
            
            return callResult;
        }

        ///<summary>Sets connector input phase offset for the specified connector.</summary>
        ///<param name="clockGroupNumber">Specifies one of two clock groups on module.</param>
        ///<param name="moduleNumber">Specifies the logical module of interest.</param>
        ///<param name="connectorNumber">Specifies the logical connection of interest.</param>
        ///<param name="phaseOffset">Unit is ps; Suffix is s;Minimum : -5.3750
        ///Maximum : 5.6250</param>
        public void ConnectorInputSyncPhaseOffs(int clockGroupNumber, int moduleNumber, int connectorNumber, double phaseOffset)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // The documented window, -5.375..5.625 with a span of 11, is one tenth of the port and
            // terminal window. The wrapper enforces neither.
            retVal = RawConnectorInputSyncPhaseOffs(clockGroupNumber,moduleNumber,connectorNumber,phaseOffset);

            // Recorded before the failure test.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "ConnectorInputSyncPhaseOffs");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // The message identifies only the method, not the connector.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }

        ///<summary>Sets connector input phase offset for the specified connector.</summary>
        ///<param name="clockGroupNumber">Specifies one of two clock groups on module.</param>
        ///<param name="moduleNumber">Specifies the logical module of interest.</param>
        ///<param name="connectorNumber">Specifies the logical connection of interest.</param>
        ///<param name="phaseOffset">Unit is ps; Suffix is s;Minimum : -5.3750
        ///Maximum : 5.6250</param>
        private int RawConnectorInputSyncPhaseOffs(int clockGroupNumber, int moduleNumber, int connectorNumber, double phaseOffset)
        {   
            int callResult;

        
            
            
            
            // The clock group, module and connector triple is forwarded before the offset,
            // unchanged.
            callResult = hp81200_connectorInputSyncPhaseOffs(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, phaseOffset);
            
            
            return callResult;
        }

        ///<summary>Returns connector input phase offset for the specified connector.</summary>
        ///<param name="clockGroupNumber">Specifies one of two clock groups on module.</param>
        ///<param name="moduleNumber">Specifies the logical module of interest.</param>
        ///<param name="connectorNumber">Specifies the logical connection of interest.</param>
        ///<param name="phaseOffset">Unit is ps; Suffix is s;Minimum : -5.3750
        ///Maximum : 5.6250</param>
        public void ConnectorInputSyncPhaseOffsQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double phaseOffset)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // The ref offset is sent in and read back. Nothing here clears it first.
            retVal = RawConnectorInputSyncPhaseOffsQ(clockGroupNumber,moduleNumber,connectorNumber,ref phaseOffset);

            // Recorded before the failure test.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "ConnectorInputSyncPhaseOffsQ");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // On failure, the ref offset keeps whatever the call wrote.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }
        ///<summary>Returns connector input phase offset for the specified connector.</summary>
        ///<param name="clockGroupNumber">Specifies one of two clock groups on module.</param>
        ///<param name="moduleNumber">Specifies the logical module of interest.</param>
        ///<param name="connectorNumber">Specifies the logical connection of interest.</param>
        ///<param name="phaseOffset">Unit is ps; Suffix is s;Minimum : -5.3750
        ///Maximum : 5.6250</param>
        private int RawConnectorInputSyncPhaseOffsQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double phaseOffset)
        {   
            int callResult;

            
            // Same argument order as the setter, with the offset by ref last.
            callResult = hp81200_connectorInputSyncPhaseOffs_Q(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, ref phaseOffset);
            
            
            return callResult;
        }

        ///<summary>Select Connector Delay Mode</summary>
        ///<param name="clockGroupNumber">Specifies one of two clock groups on module.</param>
        ///<param name="moduleNumber">Specifies the logical module of interest.</param>
        ///<param name="connectorNumber">Specifies the logical connection of interest.</param>
        ///<param name="delayMode">Connector Delay Mode
        ///Valid Values : EN;DIS;ENF;DELF</param>
        public void ConnectorOutputDelayMode(int clockGroupNumber, int moduleNumber, int connectorNumber, string delayMode)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // delayMode, documented as EN, DIS, ENF or DELF, is forwarded unchecked.
            retVal = RawConnectorOutputDelayMode(clockGroupNumber,moduleNumber,connectorNumber,delayMode);

            // Recorded before the failure test.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "ConnectorOutputDelayMode");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // The message does not include the mode that was sent.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }

        ///<summary>Select Connector Delay Mode</summary>
        ///<param name="clockGroupNumber">Specifies one of two clock groups on module.</param>
        ///<param name="moduleNumber">Specifies the logical module of interest.</param>
        ///<param name="connectorNumber">Specifies the logical connection of interest.</param>
        ///<param name="delayMode">Connector Delay Mode
        ///Valid Values : EN;DIS;ENF;DELF</param>
        private int RawConnectorOutputDelayMode(int clockGroupNumber, int moduleNumber, int connectorNumber, string delayMode)
        {   
            int callResult;

        
            
            
            
            // The mode string is passed as given, with no case change or trimming here.
            callResult = hp81200_connectorOutputDelayMode(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, delayMode);
            
            
            return callResult;
        }

        ///<summary>Select Connector Delay Mode</summary>
        ///<param name="clockGroupNumber">Specifies one of two clock groups on module.</param>
        ///<param name="moduleNumber">Specifies the logical module of interest.</param>
        ///<param name="connectorNumber">Specifies the logical connection of interest.</param>
        ///<param name="delaypMode">Connector Delay Mode
        ///Valid Values : EN;DIS;ENF;DELF</param>
        public void ConnectorOutputDelayModeQ(int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder delaypMode)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // delaypMode is the caller's buffer, forwarded as is.
            retVal = RawConnectorOutputDelayModeQ(clockGroupNumber,moduleNumber,connectorNumber,delaypMode);

            // Recorded before the failure test.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "ConnectorOutputDelayModeQ");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // The buffer is meaningful only after a normal return.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }

        ///<summary>Select Connector Delay Mode</summary>
        ///<param name="clockGroupNumber">Specifies one of two clock groups on module.</param>
        ///<param name="moduleNumber">Specifies the logical module of interest.</param>
        ///<param name="connectorNumber">Specifies the logical connection of interest.</param>
        ///<param name="delaypMode">Connector Delay Mode
        ///Valid Values : EN;DIS;ENF;DELF</param>
        private int RawConnectorOutputDelayModeQ(int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder delaypMode)
        {   
            int callResult;

        
            
            
            
            // Same clock group, module and connector order as the setter.
            callResult = hp81200_connectorOutputDelayMode_Q(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, delaypMode);
            
            
            return callResult;
        }

        ///<summary>Select Connector Delay Mode</summary>
        ///<param name="clockGroupNumber">Specifies one of two clock groups on module.</param>
        ///<param name="moduleNumber">Specifies the logical module of interest.</param>
        ///<param name="connectorNumber">Specifies the logical connection of interest.</param>
        ///<param name="delayProm">Connector Delay PROM values</param>
        public void ConnectorOutputDelayProm(int clockGroupNumber, int moduleNumber, int connectorNumber, string delayProm)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // delayProm is forwarded as one string. No parsing, splitting or formatting of its
            // values happens in this wrapper.
            retVal = RawConnectorOutputDelayProm(clockGroupNumber,moduleNumber,connectorNumber,delayProm);

            // Recorded before the failure test.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "ConnectorOutputDelayProm");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // The PROM string is not echoed in the message.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }

        ///<summary>Select Connector Delay Mode</summary>
        ///<param name="clockGroupNumber">Specifies one of two clock groups on module.</param>
        ///<param name="moduleNumber">Specifies the logical module of interest.</param>
        ///<param name="connectorNumber">Specifies the logical connection of interest.</param>
        ///<param name="delayProm">Connector Delay PROM values</param>
        private int RawConnectorOutputDelayProm(int clockGroupNumber, int moduleNumber, int connectorNumber, string delayProm)
        {   
            int callResult;

        
            
            
            
            // The string goes to the driver exactly as the caller built it.
            callResult = hp81200_connectorOutputDelayProm(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, delayProm);
            
            
            return callResult;
        }

        ///<summary>Sets connector input offset voltage compensation for the specified connector.</summary>
        public void ConnectorInputOffsetComp(int clockGroupNumber, int moduleNumber, int connectorNumber, double offsetComp)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // No range is documented for offsetComp, and none is applied. The double reaches the
            // driver unchanged.
            retVal = RawConnectorInputOffsetComp(clockGroupNumber,moduleNumber,connectorNumber,offsetComp);

            // Recorded before the failure test.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "ConnectorInputOffsetComp");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // The message names only the method, not the connector or the value.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }

        ///<summary>Sets connector input offset voltage compensation for the specified connector.</summary>
        private int RawConnectorInputOffsetComp(int clockGroupNumber, int moduleNumber, int connectorNumber, double offsetComp)
        {   
            int callResult;

        
            
            
            
            // The clock group, module and connector order matches every other connector call here.
            callResult = hp81200_connectorInputOffsetComp(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, offsetComp);
            
            
            return callResult;
        }

        ///<summary>Returns the voltage compensation setting of the specified connector.</summary>
        public void ConnectorInputOffsetCompQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double offsetComp)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // offsetComp is passed by ref, so its current value also goes to the driver.
            retVal = RawConnectorInputOffsetCompQ(clockGroupNumber,moduleNumber,connectorNumber,ref offsetComp);

            // Recorded before the failure test.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "ConnectorInputOffsetCompQ");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // offsetComp is not reset when this throws.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }
        ///<summary>Returns the voltage compensation setting of the specified connector.</summary>
        private int RawConnectorInputOffsetCompQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double offsetComp)
        {   
            int callResult;

            
            // Same addressing order as the setter, with the ref result last.
            callResult = hp81200_connectorInputOffsetComp_Q(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, ref offsetComp);
            
            
            return callResult;
        }

        ///<summary>Sets connector output external attenuator for the specified connector.</summary>
        ///<param name="clockGroupNumber">Specifies one of two clock groups on module.</param>
        ///<param name="moduleNumber">Specifies the logical module of interest.</param>
        ///<param name="connectorNumber">Specifies the logical connection of interest.</param>
        ///<param name="extAttenuator">Unit is dB; Prefix is d; Suffix is B;Minimum : -46.0000
        ///Maximum : 46.0000</param>
        public void ConnectorOutputExtAttenuator(int clockGroupNumber, int moduleNumber, int connectorNumber, double extAttenuator)
        {
            // The following call will throw an exception if the object is closed
            VerifyObjectState();

            int retVal;
            // extAttenuator is not checked against the documented symmetric -46..46 dB window.
            retVal = RawConnectorOutputExtAttenuator(clockGroupNumber,moduleNumber,connectorNumber,extAttenuator);

            // Recorded before the failure test.
            SetLastStatusCode(retVal);

            // If the return value represents a warning or an error then throw an exception.
            if (VisaUtil.Failed(retVal))
            {
                string errMsg = null;
                string errMsgFormat = Rm.GetString("Driver_ErrorReturned");
                try
                {
                    RawErrorMessage(this.LastStatusCode, ref errMsg);
                }
                catch (System.Exception)
                {
                    // We need to catch any exception and report the message in the 
                    // exception to the user.
                }
                // Build the error message that will be returned by the IVI driver.
                string tmpStr = string.Format(errMsgFormat,
                                              retVal, "VXIplug&play",
                                              "ConnectorOutputExtAttenuator");
                
                // Check to see if a message was found.
                if (errMsg != null)
                {
                    // The message identifies only the method.
                    tmpStr = errMsg + "\n" + tmpStr;
                }
                
                // Throw an Instrument Driver exception with the message.
                throw new VxipnpException(tmpStr, retVal);

            }
        }

        ///<summary>Sets connector output external attenuator for the specified connector.</summary>
        ///<param name="clockGroupNumber">Specifies one of two clock groups on module.</param>
        ///<param name="moduleNumber">Specifies the logical module of interest.</param>
        ///<param name="connectorNumber">Specifies the logical connection of interest.</param>
        ///<param name="extAttenuator">Unit is dB; Prefix is d; Suffix is B;Minimum : -46.0000
        ///Maximum : 46.0000</param>
        private int RawConnectorOutputExtAttenuator(int clockGroupNumber, int moduleNumber, int connectorNumber, double extAttenuator)
        {   
            int callResult;

        
            
            
            
            // The double is forwarded unchanged. Any unit handling is left to the driver call.
            callResult = hp81200_connectorOutputExtAttenuator(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, extAttenuator);
            
            
            // Returned unchanged, so that the public wrapper can record it and test it.
            return callResult;
        }
    }
    
}
