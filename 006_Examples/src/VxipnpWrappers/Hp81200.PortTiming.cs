/*
 * Wraps the hp81200 native functions for sequence control, analyzer error counting and capture,
 * fast pass/fail queries, and per-port and per-terminal settings as methods of a partial driver
 * class. Every public method follows the same path: VerifyObjectState, then a private Raw method
 * that forwards the arguments and the shared ViSessionHandle to one native entry point, then
 * SetLastStatusCode, then a failure test. On failure it tries RawErrorMessage for a driver text,
 * joins it to a resource-formatted message naming the method, and throws VxipnpException carrying
 * the numeric status. Setters pass values in, while methods ending in Q return values through ref
 * parameters or a caller-supplied StringBuilder.
 */
namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
	using System;
	using System.Text;
	using Agilent.TMFramework.InstrumentIO;
	
	/// <summary>
	///  Driver for the Hp81200
	/// </summary>
	public partial class Hp81200: VxipnpDriver
	{
		/// <summary>
		/// VPP method SequenceControl
		/// </summary>
		public void SequenceControl(int controlEvent)
		{
				
			// VerifyObjectState runs before any native work, so if it throws, the native function
			// is never called and SetLastStatusCode is not reached; LastStatusCode then still
			// holds the status of whatever call came before.
			VerifyObjectState();
			// The Raw layer hands back the native status untouched; controlEvent goes by value, so
			// nothing flows back to the caller through this argument.
			int statusCode = RawSequenceControl( controlEvent );
			// The status is recorded before the failure test, so LastStatusCode reflects every
			// call that reached the native layer, including ones that pass the test, and the error
			// lookup below reads the code from there.
			SetLastStatusCode(statusCode);
			// Only a status that VisaUtil.Failed classifies as failed raises an exception; any
			// other code returns normally, and LastStatusCode is then the only place it can be
			// seen.
			if (VisaUtil.Failed(statusCode))
			{
				// Stays null unless RawErrorMessage fills it, and that null check later decides
				// whether the driver text is put in front of the formatted message.
				string errorMessage = null;
				// The resource format is later given three arguments in this order: the numeric
				// status, the literal label "VXIplug&play", and the public method's name.
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				// The lookup is best effort: any exception from it is dropped, so the exception
				// thrown below still reports the original status code and not a secondary error
				// from the lookup itself.
				try
				{
					// LastStatusCode was just set from statusCode, so the lookup asks about the
					// same code that failed.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Example: if SequenceControl fails with a status of -7, the format receives -7,
				// "VXIplug&play" and "SequenceControl" as its three arguments.
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "SequenceControl");
				// Continuing the example, if the lookup produced the text "E", the final message
				// is "E", a newline, then the formatted text; if the lookup failed or left null,
				// only the formatted text is used.
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				// The numeric code travels with the exception so callers can branch on the status
				// without parsing the message text.
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method SequenceControl
		/// </summary>
		private int RawSequenceControl(int  controlEvent)
		{
			// Sends the session handle held by the driver together with the caller's value to the
			// native entry point and returns its status as is; no range check or conversion
			// happens at this level.
			int returnValue = hp81200_sequenceControl( ViSessionHandle, controlEvent );
			return returnValue;
		}

		/// <summary>
		/// VPP method SequenceControlQ
		/// </summary>
		public void SequenceControlQ(ref int  controlEvent)
		{
				
			// Same guard as the setter: nothing is sent to the instrument when the object state
			// check throws.
			VerifyObjectState();
			// controlEvent goes by ref through both wrapper layers, so the native query writes
			// straight into the caller's variable; the wrapper neither resets nor checks that
			// variable when the call fails.
			int statusCode = RawSequenceControlQ(ref controlEvent );
			// Recorded for success and failure alike, so a caller can read LastStatusCode after a
			// successful query too.
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// The name "SequenceControlQ" goes into the message, so a failure of the query can
				// be told apart from a failure of the setter with the same base name.
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "SequenceControlQ");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method SequenceControlQ
		/// </summary>
		private int RawSequenceControlQ(ref int  controlEvent)
		{
			// Passing controlEvent by ref here is what lets the value written by
			// hp81200_sequenceControl_Q reach the public method's caller.
			int returnValue = hp81200_sequenceControl_Q( ViSessionHandle, ref controlEvent );
			return returnValue;
		}

		/// <summary>
		/// VPP method SequenceAvailableLoopLevelQ
		/// </summary>
		public void SequenceAvailableLoopLevelQ(ref int  availableLoopLevels)
		{
				
			// The object state is checked before the loop level query is sent.
			VerifyObjectState();
			// availableLoopLevels is an output only in the sense that the native function writes
			// it; whatever the caller put in it beforehand is passed along unchanged.
			int statusCode = RawSequenceAvailableLoopLevelQ(ref availableLoopLevels );
			SetLastStatusCode(statusCode);
			// On failure the ref variable is not cleared, so callers should not read
			// availableLoopLevels after catching the exception.
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message built as in the other wrappers, naming "SequenceAvailableLoopLevelQ".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "SequenceAvailableLoopLevelQ");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method SequenceAvailableLoopLevelQ
		/// </summary>
		private int RawSequenceAvailableLoopLevelQ(ref int  availableLoopLevels)
		{
			// Direct pass-through: one native call, its status returned with no other work.
			int returnValue = hp81200_sequenceAvailableLoopLevel_Q( ViSessionHandle, ref availableLoopLevels );
			return returnValue;
		}

		/// <summary>
		/// VPP method AnalyzerCaptureMode
		/// </summary>
		public void AnalyzerCaptureMode()
		{
				
			// Takes no arguments, so the object state check and the session handle are the only
			// inputs to this call.
			VerifyObjectState();
			// Only the session handle reaches the native function; there is nothing for the
			// wrapper to validate.
			int statusCode = RawAnalyzerCaptureMode();
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Formatted with the method name "AnalyzerCaptureMode" so the message shows which
				// analyzer command failed.
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "AnalyzerCaptureMode");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method AnalyzerCaptureMode
		/// </summary>
		private int RawAnalyzerCaptureMode()
		{
			// Returns the native status unchanged for the public wrapper to record and test.
			int returnValue = hp81200_analyzerCaptureMode( ViSessionHandle );
			return returnValue;
		}

		/// <summary>
		/// VPP method AnalyzerErrorCountMode
		/// </summary>
		public void AnalyzerErrorCountMode(string  mode)
		{
				
			// Guard before the mode string is sent.
			VerifyObjectState();
			// mode is forwarded without any null, empty or allowed-value check; an unsuitable
			// string can only show up as a failing status from the native layer.
			int statusCode = RawAnalyzerErrorCountMode(mode );
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// The method name in the message is the only context given; the mode value that
				// was sent is not included in the text.
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "AnalyzerErrorCountMode");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method AnalyzerErrorCountMode
		/// </summary>
		private int RawAnalyzerErrorCountMode(string  mode)
		{
			// The string goes to the native function exactly as the caller gave it.
			int returnValue = hp81200_analyzerErrorCountMode( ViSessionHandle, mode );
			return returnValue;
		}

		/// <summary>
		/// VPP method AnalyzerErrorCountResultsQ
		/// </summary>
		public void AnalyzerErrorCountResultsQ(int  portNumber
			, int  terminalNumber, ref double  receivedBits, ref double  erroneousBits)
		{
				
			// Both the port and the terminal are chosen by the caller and passed through
			// unchecked.
			VerifyObjectState();
			// receivedBits and erroneousBits are both written by this one native call; the wrapper
			// adds no arithmetic, so any ratio such as erroneous over received bits is left to the
			// caller.
			int statusCode = RawAnalyzerErrorCountResultsQ(portNumber
				, terminalNumber, ref receivedBits, ref erroneousBits );
			SetLastStatusCode(statusCode);
			// When this test throws, both ref doubles may hold whatever the failed call left in
			// them, since nothing here resets them.
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Same message pattern, naming "AnalyzerErrorCountResultsQ".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "AnalyzerErrorCountResultsQ");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method AnalyzerErrorCountResultsQ
		/// </summary>
		private int RawAnalyzerErrorCountResultsQ(int  portNumber
			, int  terminalNumber, ref double  receivedBits, ref double  erroneousBits)
		{
			// Argument order matters: session handle, port, terminal, then the two ref outputs,
			// matching the order the public method received them in.
			int returnValue = hp81200_analyzerErrorCountResults_Q( ViSessionHandle, portNumber, terminalNumber, ref receivedBits, ref erroneousBits );
			return returnValue;
		}

		/// <summary>
		/// VPP method AnalyzerErrorCapture
		/// </summary>
		public void AnalyzerErrorCapture(int  stopBits)
		{
				
			// State check before stopBits is sent.
			VerifyObjectState();
			// stopBits is passed by value with no range check in the wrapper; zero or negative
			// values reach the native function as given.
			int statusCode = RawAnalyzerErrorCapture(stopBits );
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Formatted with "AnalyzerErrorCapture" as the method name.
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "AnalyzerErrorCapture");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method AnalyzerErrorCapture
		/// </summary>
		private int RawAnalyzerErrorCapture(int  stopBits)
		{
			// Single native call whose status is returned untouched.
			int returnValue = hp81200_analyzerErrorCapture( ViSessionHandle, stopBits );
			return returnValue;
		}

		/// <summary>
		/// VPP method AnalyzerCompareAndCapture
		/// </summary>
		public void AnalyzerCompareAndCapture()
		{
				
			// No arguments, so only the state check and the session handle are involved.
			VerifyObjectState();
			// The whole call is one native command; if it fails, nothing here undoes any earlier
			// configuration.
			int statusCode = RawAnalyzerCompareAndCapture();
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "AnalyzerCompareAndCapture".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "AnalyzerCompareAndCapture");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method AnalyzerCompareAndCapture
		/// </summary>
		private int RawAnalyzerCompareAndCapture()
		{
			// Returns the native status for the public wrapper to record.
			int returnValue = hp81200_analyzerCompareAndCapture( ViSessionHandle );
			return returnValue;
		}

		/// <summary>
		/// VPP method AnalyzerModeQ
		/// </summary>
		public void AnalyzerModeQ(StringBuilder  measurementMode)
		{
				
			// State check before the buffer is handed to the native layer.
			VerifyObjectState();
			// The caller owns measurementMode: the wrapper neither allocates, clears nor sizes it,
			// so the capacity the caller gives the StringBuilder is what the native function has
			// to write into.
			int statusCode = RawAnalyzerModeQ(measurementMode );
			SetLastStatusCode(statusCode);
			// On failure the StringBuilder's contents are left as the call left them; the wrapper
			// does not clear it before throwing.
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Same message pattern, naming "AnalyzerModeQ".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "AnalyzerModeQ");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method AnalyzerModeQ
		/// </summary>
		private int RawAnalyzerModeQ(StringBuilder  measurementMode)
		{
			// The StringBuilder is forwarded directly, which is how the native text reaches the
			// caller's object.
			int returnValue = hp81200_analyzerMode_Q( ViSessionHandle, measurementMode );
			return returnValue;
		}

		/// <summary>
		/// VPP method AnalyzerErrorCountReset
		/// </summary>
		public void AnalyzerErrorCountReset(int  portNumber
			, int  terminalNumber)
		{
				
			// State check before the reset is sent.
			VerifyObjectState();
			// The reset addresses one port and terminal pair, the same pair of numbers used by
			// AnalyzerErrorCountResultsQ.
			int statusCode = RawAnalyzerErrorCountReset(portNumber
				, terminalNumber);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "AnalyzerErrorCountReset".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "AnalyzerErrorCountReset");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method AnalyzerErrorCountReset
		/// </summary>
		private int RawAnalyzerErrorCountReset(int  portNumber
			, int  terminalNumber)
		{
			// Session handle, port and terminal go to the native call in that order.
			int returnValue = hp81200_analyzerErrorCountReset( ViSessionHandle, portNumber, terminalNumber );
			return returnValue;
		}

		/// <summary>
		/// VPP method FastPassFailInfoQ
		/// </summary>
		public void FastPassFailInfoQ(ref int  failInformation)
		{
				
			// State check before the instrument-wide pass/fail query.
			VerifyObjectState();
			// This variant takes no port or terminal, so it is the broadest of the three fast
			// pass/fail queries; failInformation is written by the native call.
			int statusCode = RawFastPassFailInfoQ(ref failInformation );
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "FastPassFailInfoQ".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "FastPassFailInfoQ");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method FastPassFailInfoQ
		/// </summary>
		private int RawFastPassFailInfoQ(ref int  failInformation)
		{
			// Only the session handle and the ref output are passed.
			int returnValue = hp81200_fastPassFailInfo_Q( ViSessionHandle, ref failInformation );
			return returnValue;
		}

		/// <summary>
		/// VPP method PortFastPassFailInfoQ
		/// </summary>
		public void PortFastPassFailInfoQ(int  portNumber, ref int  failInformation)
		{
				
			// State check before the per-port query.
			VerifyObjectState();
			// Narrows the pass/fail query to one port; portNumber goes by value and
			// failInformation comes back by ref.
			int statusCode = RawPortFastPassFailInfoQ(portNumber, ref failInformation );
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "PortFastPassFailInfoQ".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "PortFastPassFailInfoQ");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method PortFastPassFailInfoQ
		/// </summary>
		private int RawPortFastPassFailInfoQ(int  portNumber, ref int  failInformation)
		{
			// The port number is forwarded without range checking.
			int returnValue = hp81200_portFastPassFailInfo_Q( ViSessionHandle, portNumber, ref failInformation );
			return returnValue;
		}

		/// <summary>
		/// VPP method TermFastPassFailInfoQ
		/// </summary>
		public void TermFastPassFailInfoQ(int  portNumber, int terminalNumber
			, ref int  failInformation)
		{
				
			// State check before the per-terminal query.
			VerifyObjectState();
			// The narrowest pass/fail query: both port and terminal select what failInformation
			// reports.
			int statusCode = RawTermFastPassFailInfoQ(portNumber, terminalNumber
				, ref failInformation );
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "TermFastPassFailInfoQ".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "TermFastPassFailInfoQ");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method TermFastPassFailInfoQ
		/// </summary>
		private int RawTermFastPassFailInfoQ(int  portNumber, int terminalNumber
			, ref int  failInformation)
		{
			// Port, terminal and the ref output are passed in the order the public method received
			// them.
			int returnValue = hp81200_termFastPassFailInfo_Q( ViSessionHandle, portNumber, terminalNumber, ref failInformation );
			return returnValue;
		}

		/// <summary>
		/// VPP method PortDelay
		/// </summary>
		public void PortDelay(string portClass, int portNumber
			, double delay)
		{
				
			// State check before the setting is sent.
			VerifyObjectState();
			// Each port setter addresses its target by portClass plus portNumber, and the matching
			// Q method takes the same two values, so reading back a setting needs the same pair.
			int statusCode = RawPortDelay(portClass, portNumber
				, delay);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "PortDelay"; the delay value sent is not part of the text.
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "PortDelay");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method PortDelay
		/// </summary>
		private int RawPortDelay(string portClass, int portNumber
			, double delay)
		{
			// portClass, portNumber and delay go to the native function unchanged; no unit
			// conversion happens here.
			int returnValue = hp81200_portDelay( ViSessionHandle, portClass, portNumber, delay );
			return returnValue;
		}

		/// <summary>
		/// VPP method PortDelayQ
		/// </summary>
		public void PortDelayQ(string portClass, int portNumber
			, ref double  delay)
		{
				
			// State check before the read-back.
			VerifyObjectState();
			// Reads back the value that PortDelay sets for the same portClass and portNumber,
			// through the ref double.
			int statusCode = RawPortDelayQ(portClass, portNumber
				, ref delay);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "PortDelayQ".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "PortDelayQ");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method PortDelayQ
		/// </summary>
		private int RawPortDelayQ(string portClass, int portNumber
			, ref double  delay)
		{
			// The ref double is written by the native query and reaches the caller through both
			// layers.
			int returnValue = hp81200_portDelay_Q( ViSessionHandle, portClass, portNumber, ref delay );
			return returnValue;
		}

		/// <summary>
		/// VPP method PortWidth
		/// </summary>
		public void PortWidth(string portClass, int portNumber
			, double width)
		{
				
			// State check before the width is sent.
			VerifyObjectState();
			// Same addressing as PortDelay; width is passed as given with no range check in the
			// wrapper.
			int statusCode = RawPortWidth(portClass, portNumber
				, width);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "PortWidth".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "PortWidth");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method PortWidth
		/// </summary>
		private int RawPortWidth(string portClass, int portNumber
			, double width)
		{
			// Single native call with the port address and the width value.
			int returnValue = hp81200_portWidth( ViSessionHandle, portClass, portNumber, width );
			return returnValue;
		}

		/// <summary>
		/// VPP method PortWidthQ
		/// </summary>
		public void PortWidthQ(string portClass, int portNumber
			, ref double  width)
		{
				
			// State check before the width read-back.
			VerifyObjectState();
			// Read-back partner of PortWidth, using the same portClass and portNumber.
			int statusCode = RawPortWidthQ(portClass, portNumber
				, ref width);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "PortWidthQ".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "PortWidthQ");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method PortWidthQ
		/// </summary>
		private int RawPortWidthQ(string portClass, int portNumber
			, ref double  width)
		{
			// The native query writes width through the ref parameter.
			int returnValue = hp81200_portWidth_Q( ViSessionHandle, portClass, portNumber, ref width );
			return returnValue;
		}

		/// <summary>
		/// VPP method PortDutyCycle
		/// </summary>
		public void PortDutyCycle(string portClass, int portNumber
			, double dutyCycle)
		{
				
			// State check before the duty cycle is sent.
			VerifyObjectState();
			// dutyCycle is forwarded as a double without scaling; any range limits are enforced
			// only by the native layer's status.
			int statusCode = RawPortDutyCycle(portClass, portNumber
				, dutyCycle);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "PortDutyCycle".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "PortDutyCycle");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method PortDutyCycle
		/// </summary>
		private int RawPortDutyCycle(string portClass, int portNumber
			, double dutyCycle)
		{
			// Port address and duty cycle go straight to the native function.
			int returnValue = hp81200_portDutyCycle( ViSessionHandle, portClass, portNumber, dutyCycle );
			return returnValue;
		}

		/// <summary>
		/// VPP method PortDutyCycleQ
		/// </summary>
		public void PortDutyCycleQ(string portClass, int portNumber
			, ref double  dutyCycle)
		{
				
			// State check before the duty cycle read-back.
			VerifyObjectState();
			// Read-back partner of PortDutyCycle for the same port address.
			int statusCode = RawPortDutyCycleQ(portClass, portNumber
				, ref dutyCycle);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "PortDutyCycleQ".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "PortDutyCycleQ");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method PortDutyCycleQ
		/// </summary>
		private int RawPortDutyCycleQ(string portClass, int portNumber
			, ref double  dutyCycle)
		{
			// The native query writes dutyCycle through the ref parameter.
			int returnValue = hp81200_portDutyCycle_Q( ViSessionHandle, portClass, portNumber, ref dutyCycle );
			return returnValue;
		}

		/// <summary>
		/// VPP method PortHold
		/// </summary>
		public void PortHold(string portClass, int portNumber
			, string hold)
		{
				
			// State check before the hold value is sent.
			VerifyObjectState();
			// Unlike the numeric port setters, hold is a string and is forwarded without checking
			// for null, empty or allowed values.
			int statusCode = RawPortHold(portClass, portNumber
				, hold);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "PortHold".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "PortHold");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method PortHold
		/// </summary>
		private int RawPortHold(string portClass, int portNumber
			, string hold)
		{
			// The hold string goes to the native function exactly as given.
			int returnValue = hp81200_portHold( ViSessionHandle, portClass, portNumber, hold );
			return returnValue;
		}

		/// <summary>
		/// VPP method PortHoldQ
		/// </summary>
		public void PortHoldQ(string portClass, int portNumber
			, StringBuilder  hold)
		{
				
			// State check before the hold read-back.
			VerifyObjectState();
			// The text answer comes back in a caller-owned StringBuilder rather than a ref string,
			// so the caller has to create it with enough capacity.
			int statusCode = RawPortHoldQ(portClass, portNumber
				, hold);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "PortHoldQ".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "PortHoldQ");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method PortHoldQ
		/// </summary>
		private int RawPortHoldQ(string portClass, int portNumber
			, StringBuilder  hold)
		{
			// The StringBuilder is forwarded as is; the wrapper does not clear or size it.
			int returnValue = hp81200_portHold_Q( ViSessionHandle, portClass, portNumber, hold );
			return returnValue;
		}

		/// <summary>
		/// VPP method PortLeadTraEdges
		/// </summary>
		public void PortLeadTraEdges(string portClass, int portNumber
			, double leadingEdge, double trailingEdge)
		{
				
			// State check before both edge values are sent.
			VerifyObjectState();
			// Both edges travel in one native call, so they are set together rather than through
			// two separate round trips.
			int statusCode = RawPortLeadTraEdges(portClass, portNumber
				, leadingEdge, trailingEdge);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "PortLeadTraEdges"; neither edge value appears in the text.
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "PortLeadTraEdges");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method PortLeadTraEdges
		/// </summary>
		private int RawPortLeadTraEdges(string portClass, int portNumber
			, double leadingEdge, double trailingEdge)
		{
			// Argument order is session, portClass, portNumber, leading edge, trailing edge;
			// swapping the last two would swap the edges.
			int returnValue = hp81200_portLeadTraEdges( ViSessionHandle, portClass, portNumber, leadingEdge, trailingEdge );
			return returnValue;
		}

		/// <summary>
		/// VPP method PortLeadTraEdgesQ
		/// </summary>
		public void PortLeadTraEdgesQ(string portClass, int portNumber
			, ref double  leadingEdge, ref double  trailingEdge)
		{
				
			// State check before the edge read-back.
			VerifyObjectState();
			// Both edges are written by the same native query into the caller's two ref doubles.
			int statusCode = RawPortLeadTraEdgesQ(portClass, portNumber
				, ref leadingEdge, ref trailingEdge);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "PortLeadTraEdgesQ".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "PortLeadTraEdgesQ");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method PortLeadTraEdgesQ
		/// </summary>
		private int RawPortLeadTraEdgesQ(string portClass, int portNumber
			, ref double  leadingEdge, ref double  trailingEdge)
		{
			// Leading edge comes before trailing edge, matching the setter's order.
			int returnValue = hp81200_portLeadTraEdges_Q( ViSessionHandle, portClass, portNumber, ref leadingEdge, ref trailingEdge );
			return returnValue;
		}

		/// <summary>
		/// VPP method PortCableDelay
		/// </summary>
		public void PortCableDelay(string portClass, int portNumber
			, double cableDelay)
		{
				
			// State check before the cable delay is sent.
			VerifyObjectState();
			// Same port addressing as the other port setters; cableDelay is forwarded without
			// checks.
			int statusCode = RawPortCableDelay(portClass, portNumber
				, cableDelay);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "PortCableDelay".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "PortCableDelay");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method PortCableDelay
		/// </summary>
		private int RawPortCableDelay(string portClass, int portNumber
			, double cableDelay)
		{
			// Single native call with the port address and cable delay.
			int returnValue = hp81200_portCableDelay( ViSessionHandle, portClass, portNumber, cableDelay );
			return returnValue;
		}

		/// <summary>
		/// VPP method PortCableDelayQ
		/// </summary>
		public void PortCableDelayQ(string portClass, int portNumber
			, ref double  cableDelay)
		{
				
			// State check before the cable delay read-back.
			VerifyObjectState();
			// Read-back partner of PortCableDelay for the same port address.
			int statusCode = RawPortCableDelayQ(portClass, portNumber
				, ref cableDelay);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "PortCableDelayQ".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "PortCableDelayQ");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method PortCableDelayQ
		/// </summary>
		private int RawPortCableDelayQ(string portClass, int portNumber
			, ref double  cableDelay)
		{
			// The native query writes cableDelay through the ref parameter.
			int returnValue = hp81200_portCableDelay_Q( ViSessionHandle, portClass, portNumber, ref cableDelay );
			return returnValue;
		}

		/// <summary>
		/// VPP method PortMuxFactor
		/// </summary>
		public void PortMuxFactor(string portClass, int portNumber
			, double muxfactor)
		{
				
			// State check before the factor is sent.
			VerifyObjectState();
			// muxfactor is a double and is passed without rounding, so any whole-number rule is
			// left to the native layer.
			int statusCode = RawPortMuxFactor(portClass, portNumber
				, muxfactor);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "PortMuxFactor".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "PortMuxFactor");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method PortMuxFactor
		/// </summary>
		private int RawPortMuxFactor(string portClass, int portNumber
			, double muxfactor)
		{
			// Port address and factor go straight to the native function.
			int returnValue = hp81200_portMuxFactor( ViSessionHandle, portClass, portNumber, muxfactor );
			return returnValue;
		}

		/// <summary>
		/// VPP method PortMuxFactorQ
		/// </summary>
		public void PortMuxFactorQ(string portClass, int portNumber
			, ref double  muxfactor)
		{
				
			// State check before the factor read-back.
			VerifyObjectState();
			// Read-back partner of PortMuxFactor, returned through a ref double.
			int statusCode = RawPortMuxFactorQ(portClass, portNumber
				, ref muxfactor);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "PortMuxFactorQ".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "PortMuxFactorQ");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method PortMuxFactorQ
		/// </summary>
		private int RawPortMuxFactorQ(string portClass, int portNumber
			, ref double  muxfactor)
		{
			// The native query writes muxfactor through the ref parameter.
			int returnValue = hp81200_portMuxFactor_Q( ViSessionHandle, portClass, portNumber, ref muxfactor );
			return returnValue;
		}

		/// <summary>
		/// VPP method TerminalDelay
		/// </summary>
		public void TerminalDelay(string portClass, int portNumber
			, int terminalNumber, double delay)
		{
				
			// State check before the terminal setting is sent.
			VerifyObjectState();
			// Terminal setters add terminalNumber to the port address, so a single terminal is set
			// by portClass, portNumber and terminalNumber together.
			int statusCode = RawTerminalDelay(portClass, portNumber
				, terminalNumber, delay);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "TerminalDelay"; the address and value are not included.
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "TerminalDelay");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method TerminalDelay
		/// </summary>
		private int RawTerminalDelay(string portClass, int portNumber
			, int terminalNumber, double delay)
		{
			// Argument order is session, portClass, portNumber, terminalNumber, then the value.
			int returnValue = hp81200_terminalDelay( ViSessionHandle, portClass, portNumber, terminalNumber, delay );
			return returnValue;
		}

		/// <summary>
		/// VPP method TerminalDelayQ
		/// </summary>
		public void TerminalDelayQ(string portClass, int portNumber
			, int terminalNumber, ref double  delay)
		{
				
			// State check before the terminal delay read-back.
			VerifyObjectState();
			// Read-back partner of TerminalDelay, using the same three-part address.
			int statusCode = RawTerminalDelayQ(portClass, portNumber
				, terminalNumber, ref delay);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "TerminalDelayQ".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "TerminalDelayQ");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method TerminalDelayQ
		/// </summary>
		private int RawTerminalDelayQ(string portClass, int portNumber
			, int terminalNumber, ref double  delay)
		{
			// The native query writes delay through the ref parameter.
			int returnValue = hp81200_terminalDelay_Q( ViSessionHandle, portClass, portNumber, terminalNumber, ref delay );
			return returnValue;
		}

		/// <summary>
		/// VPP method TerminalWidth
		/// </summary>
		public void TerminalWidth(string portClass, int portNumber
			, int terminalNumber, double width)
		{
				
			// State check before the terminal width is sent.
			VerifyObjectState();
			// Same three-part address as TerminalDelay; width is passed as given.
			int statusCode = RawTerminalWidth(portClass, portNumber
				, terminalNumber, width);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "TerminalWidth".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "TerminalWidth");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method TerminalWidth
		/// </summary>
		private int RawTerminalWidth(string portClass, int portNumber
			, int terminalNumber, double width)
		{
			// Single native call with the terminal address and width.
			int returnValue = hp81200_terminalWidth( ViSessionHandle, portClass, portNumber, terminalNumber, width );
			return returnValue;
		}

		/// <summary>
		/// VPP method TerminalWidthQ
		/// </summary>
		public void TerminalWidthQ(string portClass, int portNumber
			, int terminalNumber, ref double  width)
		{
				
			// State check before the terminal width read-back.
			VerifyObjectState();
			// Read-back partner of TerminalWidth for the same terminal address.
			int statusCode = RawTerminalWidthQ(portClass, portNumber
				, terminalNumber, ref width);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "TerminalWidthQ".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "TerminalWidthQ");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method TerminalWidthQ
		/// </summary>
		private int RawTerminalWidthQ(string portClass, int portNumber
			, int terminalNumber, ref double  width)
		{
			// The native query writes width through the ref parameter.
			int returnValue = hp81200_terminalWidth_Q( ViSessionHandle, portClass, portNumber, terminalNumber, ref width );
			return returnValue;
		}

		/// <summary>
		/// VPP method TerminalDutyCycle
		/// </summary>
		public void TerminalDutyCycle(string portClass, int portNumber
			, int terminalNumber, double dutyCycle)
		{
				
			// State check before the terminal duty cycle is sent.
			VerifyObjectState();
			// dutyCycle is forwarded unscaled for the addressed terminal.
			int statusCode = RawTerminalDutyCycle(portClass, portNumber
				, terminalNumber, dutyCycle);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "TerminalDutyCycle".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "TerminalDutyCycle");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method TerminalDutyCycle
		/// </summary>
		private int RawTerminalDutyCycle(string portClass, int portNumber
			, int terminalNumber, double dutyCycle)
		{
			// Terminal address and duty cycle go straight to the native function.
			int returnValue = hp81200_terminalDutyCycle( ViSessionHandle, portClass, portNumber, terminalNumber, dutyCycle );
			return returnValue;
		}

		/// <summary>
		/// VPP method TerminalDutyCycleQ
		/// </summary>
		public void TerminalDutyCycleQ(string portClass, int portNumber
			, int terminalNumber, ref double  dutyCycle)
		{
				
			// State check before the last read-back.
			VerifyObjectState();
			// Read-back partner of TerminalDutyCycle, written into the caller's ref double.
			int statusCode = RawTerminalDutyCycleQ(portClass, portNumber
				, terminalNumber, ref dutyCycle);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string errorMessage = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
					
				// Message names "TerminalDutyCycleQ".
				string exceptionMessage = string.Format(errorMessageFormat, statusCode, "VXIplug&play", "TerminalDutyCycleQ");
				if (errorMessage != null)
					exceptionMessage = errorMessage + "\n" + exceptionMessage;
					
				throw new VxipnpException(exceptionMessage, statusCode);
			}
		}

		/// <summary>
		/// RAW method TerminalDutyCycleQ
		/// </summary>
		private int RawTerminalDutyCycleQ(string portClass, int portNumber
			, int terminalNumber, ref double  dutyCycle)
		{
			// The native query writes dutyCycle through the ref parameter, and its status is
			// returned for the public wrapper to record and test.
			int returnValue = hp81200_terminalDutyCycle_Q( ViSessionHandle, portClass, portNumber, terminalNumber, ref dutyCycle );
			return returnValue;
		}
	}
}
