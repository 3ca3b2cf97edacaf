using System;
using System.Text;
using System.Resources;
using System.IO;
using Agilent.TMFramework.InstrumentIO;
using Agilent.TMFramework.InstrumentDriverInterop;

namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
	/// <summary><para>
	/// This class wraps a VXIplug&amp;play driver.
	/// You can retrieve an instance of this driver class via the <see cref="Toolkit"/>.</para>
	/// <para>The following example creates an instrument object that uses this
	/// driver.</para>
	/// <para>C# example:</para>
	/// 
	/// <code>
	/// Toolkit tk = new Toolkit();
	/// Instrument inst = tk.CreateInstrument("GPIB::1");
	/// Hp81200 hp81200 = new Hp81200(inst);
	/// </code>
	/// 
	/// <para>Once a VxipnpDriver instance is created, you can call any of its
	/// methods to communicate with the instrument using VXIplug&amp;play
	/// commands.</para>
	/// </summary>
	
	public partial class Hp81200 : VxipnpDriver
	{
		// operations
		
		/// <summary>
		/// Sets the signal format for the specified pattern generator port and terminal.
		/// </summary>
		/// <param name="portNumber">	Specifies the number of the pattern generator port to affect.
		///	</param>
		/// <param name="terminalNumber">	Specifies the terminal number of the specified pattern generator port to affect.
		///	</param>
		/// <param name="format">	Specifies the format of the signal at the terminal.
		///	Valid values are <b>"NRZ"</b>, <b>"RZ"</b>, <b>"X"</b>, and <b>"OFF"</b>.
		///	</param>
		public void TerminalSignalFormat(int portNumber, int terminalNumber, String format)
		{   
			// VerifyObjectState runs before the driver call in every public method here, so the
			// state check comes before ViSessionHandle reaches the driver.
			VerifyObjectState();
			// format goes to the driver as given. A value outside the documented set shows up only
			// as a failing status code, and so as a VxipnpException.
			int lastStatusCode = RawTerminalSignalFormat(portNumber, terminalNumber, format);
			// Stored before the failure test, so LastStatusCode reflects this call whether it
			// succeeds or throws. The RawErrorMessage call below reads that property, not the
			// local, so keep this line ahead of it.
			SetLastStatusCode(lastStatusCode);
			// Any status that VisaUtil.Failed does not count as a failure falls through and
			// returns normally. Only the stored status code then shows what the driver reported.
			if (VisaUtil.Failed(lastStatusCode))
			{
				// Stays null unless RawErrorMessage fills it, and that decides the message layout
				// below.
				String errorMessage = null;
				// The resource string is used as a composite format. The String.Format call below
				// supplies the status code as {0}, the driver family as {1} and the method name as
				// {2}.
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				// An exception while fetching the driver's text is swallowed, so the
				// VxipnpException for the original status code is still thrown. errorMessage then
				// stays null.
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				// The method-name literal must match this method so the message names the
				// operation that failed. Update it whenever this block is copied.
				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "TerminalSignalFormat");
				// With a driver message, the exception text is that message, a newline, then the
				// formatted suffix. Without one it is the suffix alone. For example, message "M"
				// and suffix "S" give "M\nS".
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				// The raw status code travels with the text, so callers can branch on the code
				// instead of parsing the message.
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		/// <summary>
		/// Only forwards to the driver and returns its status, with no failure check of its own.
		/// The public wrapper does the checking.
		/// </summary>
		private int RawTerminalSignalFormat(int portNumber, int terminalNumber, String format)
		{
			
			// Arguments reach the driver in the same order as the public method's, with the
			// session handle first.
			int lastStatusCode = hp81200_terminalSignalFormat(ViSessionHandle, portNumber, terminalNumber, format);
			return lastStatusCode;
			
			
		}
		/// <summary>
		/// Returns the signal format for the specified pattern generator port and terminal.
		/// </summary>
		/// <param name="portNumber">	Specifies the number of the pattern generator port to affect.
		///	</param>
		/// <param name="terminalNumber">	Specifies the terminal number of the specified pattern generator port to affect.
		///	</param>
		/// <param name="format">	Pass a <b>StringBuilder</b> this driver can write the format to, 
		///	where the format of a signal at the terminal is returned as one of the following values 
		///	<b>"NRZ"</b>, <b>"RZ"</b>, <b>"X"</b>, or <b>"OFF"</b>.
		///	</param>
		public void TerminalSignalFormatQ(int portNumber, int terminalNumber, StringBuilder format)
		{	
			VerifyObjectState();
			
			// The caller's StringBuilder is handed straight to the driver. This wrapper neither
			// allocates, sizes nor clears it, so its capacity is the caller's responsibility.
			int lastStatusCode = RawTerminalSignalFormatQ(portNumber, terminalNumber, format);
			SetLastStatusCode(lastStatusCode);
			// On failure the StringBuilder holds whatever the driver call left in it, so it should
			// not be read after the exception.
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				// Names the query variant, not the setter, so the two can be told apart in an
				// error message.
				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "TerminalSignalFormatQ");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawTerminalSignalFormatQ(int portNumber, int terminalNumber, StringBuilder format)
		{
			
			int lastStatusCode = hp81200_terminalSignalFormat_Q(ViSessionHandle, portNumber, terminalNumber, format);
			return lastStatusCode;
			
		}
		/// <summary>
		/// Sets the signal source for the specified pattern generator port and terminal.  Thismust not conflict with the currentmmultiple output configuration.
		/// </summary>
		/// <param name="portNumber">	Specifies the number of the pattern generator port to affect.
		///	</param>
		/// <param name="terminalNumber">	Specifies the terminal number of the specified pattern generator port to affect. 
		///	</param>
		/// <param name="signalSource">	Specifies the source of the signal at the terminal.
		///	Valid values are <b>"INTERNAL"</b>, <b>"EXTERNAL"</b>, <b>"FEEDBACK"</b>, 
		///	<b>"SERROR"</b>, and <b>"OFF"</b>.
		///	</param>
		public void TerminalSignalSource(int portNumber, int terminalNumber, String signalSource)
		{   
			VerifyObjectState();
			// signalSource is not checked here. A value outside the documented set, or one that
			// conflicts with the output configuration, surfaces only through the status code.
			int lastStatusCode = RawTerminalSignalSource(portNumber, terminalNumber, signalSource);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "TerminalSignalSource");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawTerminalSignalSource(int portNumber, int terminalNumber, String signalSource)
		{
			
			int lastStatusCode = hp81200_terminalSignalSource(ViSessionHandle, portNumber, terminalNumber, signalSource);
			return lastStatusCode;
			
			
		}
		/// <summary>
		/// Returns the signal source for the specified pattern generator port and terminal.
		/// </summary>
		/// <param name="portNumber">	Specifies the number of the pattern generator port to affect.
		///	</param>
		/// <param name="terminalNumber">	Specifies the terminal number of the specified pattern generator port to affect.
		///	</param>
		/// <param name="signalSource">	Pass a <b>StringBuilder</b> this driver can write the source to,
		///	where the source of a signal at the terminal is returned as one of the following values 
		///	<b>"INTERNAL"</b>, <b>"EXTERNAL"</b>, <b>"FEEDBACK"</b>, <b>"SERROR"</b>, 
		///	or <b>"OFF"</b>.
		///	</param>
		public void TerminalSignalSourceQ(int portNumber, int terminalNumber, StringBuilder signalSource)
		{	
			VerifyObjectState();
			
			// As with TerminalSignalFormatQ, the output buffer comes from the caller and is passed
			// through untouched.
			int lastStatusCode = RawTerminalSignalSourceQ(portNumber, terminalNumber, signalSource);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "TerminalSignalSourceQ");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawTerminalSignalSourceQ(int portNumber, int terminalNumber, StringBuilder signalSource)
		{
			
			int lastStatusCode = hp81200_terminalSignalSource_Q(ViSessionHandle, portNumber, terminalNumber, signalSource);
			return lastStatusCode;
			
		}
		/// <summary>
		/// Sends SCPI query and command responses to the instrument without returning instrument data to the user.
		/// </summary>
		/// <param name="commandString">	Specifies the SCPI query or command string sent to the instrument.
		///	</param>
		public void Call1(String commandString)
		{   
			VerifyObjectState();
			// commandString is sent exactly as given. No SCPI syntax check and no terminator is
			// added here, and no response is read back.
			int lastStatusCode = RawCall1(commandString);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "Call1");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawCall1(String commandString)
		{
			
			int lastStatusCode = hp81200_call(ViSessionHandle, commandString);
			return lastStatusCode;
			
			
		}
		/// <summary>
		/// Sends SCPI commands to the instrument and returns a response as a character array.
		/// </summary>
		/// <param name="commandString">	Specifies the SCPI query or command string sent to the instrument.
		///	</param>
		/// <param name="response">	Pass a <b>StringBuilder</b>.  This method return what the instrument returns.
		///	Pass a buffer size in the method parameter list large enough to hold what the instrument returns.
		///	</param>
		public void CallQ(String commandString, StringBuilder response)
		{	
			VerifyObjectState();
			
			// No size travels with response, so whatever the driver writes must fit in the
			// capacity the caller gave the StringBuilder.
			int lastStatusCode = RawCallQ(commandString, response);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "CallQ");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawCallQ(String commandString, StringBuilder response)
		{
			
			int lastStatusCode = hp81200_call_Q(ViSessionHandle, commandString, response);
			return lastStatusCode;
			
		}
		/// <summary>
		/// Sends SCPI commands to the instrument and returns the first n bytes of a returned buffer.
		/// </summary>
		/// <param name="commandString">	Specifies the SCPI query or command string sent to the instrument.
		///	</param>
		/// <param name="bufferSize">	Specifies the number of bytes of the response to return.
		///	</param>
		/// <param name="response">	Pass a <b>StringBuilder</b>.  This method writes 
		///	the first the first n bytes of what the instrument returns to this buffer. 
		///	</param>
		public void CallbQ(String commandString, int bufferSize, StringBuilder response)
		{	
			VerifyObjectState();
			
			// bufferSize and response are passed independently, and nothing here compares
			// bufferSize with response's capacity. Keep that capacity at least bufferSize.
			int lastStatusCode = RawCallbQ(commandString, bufferSize, response);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "CallbQ");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawCallbQ(String commandString, int bufferSize, StringBuilder response)
		{
			
			int lastStatusCode = hp81200_callb_Q(ViSessionHandle, commandString, bufferSize, response);
			return lastStatusCode;
			
		}
		/// <summary>
		/// Opens the segment with the specified name.
		/// </summary>
		/// <param name="segmentName">	Name of the segment.
		///	</param>
		/// <param name="inspectorNumber">	Returns the inspector number associated with the segment.
		///	The inspector number is required for subsequent driver commands.
		///	Pass a reference to the type of data described below.
		///	</param>
		public void SegmentOpenQ(String segmentName, ref int inspectorNumber)
		{
			VerifyObjectState();
			
			// On success the driver has written inspectorNumber through the ref. That number is
			// the handle the later segment calls take, and it is what SegmentClose expects. On
			// failure this wrapper does not reset it, so the value left there should not be used.
			int lastStatusCode = RawSegmentOpenQ(segmentName, ref inspectorNumber);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentOpenQ");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentOpenQ(String segmentName, ref int inspectorNumber)
		{
			// The caller's ref variable is passed straight through, so the driver writes directly
			// into the caller's int.
			int lastStatusCode = hp81200_segmentOpen_Q(ViSessionHandle, segmentName, ref inspectorNumber);
			return lastStatusCode;
			
		}
		/// <summary>
		/// Closes the segment with the specified handle value.
		/// </summary>
		/// <param name="inspectorNumber">	Inspector number for segment to close.
		/// </param>
		public void SegmentClose(int inspectorNumber)
		{   
			VerifyObjectState();
			// Once this succeeds, the inspector number should not be passed to further segment
			// calls.
			int lastStatusCode = RawSegmentClose(inspectorNumber);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentClose");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentClose(int inspectorNumber)
		{
			
			int lastStatusCode = hp81200_segmentClose(ViSessionHandle, inspectorNumber);
			return lastStatusCode;
			
			
		}
		/// <summary>
		/// Saves the segment with the specified handle value.
		/// </summary>
		/// <param name="inspectorNumber">	Inspector number for segment to save.
		///	</param>
		/// <param name="segmentName">	New name of the segment.
		///	</param>
		public void SegmentSave(int inspectorNumber, String segmentName)
		{   
			VerifyObjectState();
			// Saving goes through the inspector number, so this must run while the segment is
			// still open, that is, before SegmentClose.
			int lastStatusCode = RawSegmentSave(inspectorNumber, segmentName);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentSave");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentSave(int inspectorNumber, String segmentName)
		{
			
			int lastStatusCode = hp81200_segmentSave(ViSessionHandle, inspectorNumber, segmentName);
			return lastStatusCode;
			
			
		}
		/// <summary>
		/// Deletes the specified segment.
		/// </summary>
		/// <param name="segmentName">	Name of the segment.
		///	</param>
		public void SegmentDelete(String segmentName)
		{   
			VerifyObjectState();
			// Addressed by name, not by inspector number, so no open segment handle is needed.
			int lastStatusCode = RawSegmentDelete(segmentName);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentDelete");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentDelete(String segmentName)
		{
			
			int lastStatusCode = hp81200_segmentDelete(ViSessionHandle, segmentName);
			return lastStatusCode;
			
			
		}
		/// <summary>
		/// This method queries the instrument for a specific segment to determine if it exists or not.
		/// </summary>
		/// <param name="segmentName">	Name of the segment.
		///	</param>
		/// <param name="segmentState">	A <b>StringBuilder</b> that can be used to store the segment state (Exists).
		///	Valid values include <b>OFF</b>.  OFF means the segment
		/// does not exist on the current port.
		/// ON
		///	</param>
		public void SegmentExistsQ(String segmentName, StringBuilder segmentState)
		{	
			VerifyObjectState();
			
			// Existence comes back as text in segmentState. A successful return alone does not
			// mean the segment exists, so read that text.
			int lastStatusCode = RawSegmentExistsQ(segmentName, segmentState);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentExistsQ");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentExistsQ(String segmentName, StringBuilder segmentState)
		{
			
			int lastStatusCode = hp81200_segmentExists_Q(ViSessionHandle, segmentName, segmentState);
			return lastStatusCode;
			
		}
		/// <summary>
		/// Sets the segment type.
		/// </summary>
		/// <param name="inspectorNumber">	Inspector number for segment with type to modify.
		///	</param>
		/// <param name="segmentType">	Types of segments differ in parameter and rather free scripting
		///	possibilities.
		///	Currently supported types include <b>CODE</b>, 
		///	<b>PATTERN</b>, 
		///	<b>FRAME</b>, 
		///	<b>DATA</b>, and
		///	<b>TIMING</b>.
		///	</param>
		public void SegmentType(int inspectorNumber, String segmentType)
		{   
			VerifyObjectState();
			// segmentType is passed through unchecked. An unsupported type surfaces as a
			// VxipnpException.
			int lastStatusCode = RawSegmentType(inspectorNumber, segmentType);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentType");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentType(int inspectorNumber, String segmentType)
		{
			
			int lastStatusCode = hp81200_segmentType(ViSessionHandle, inspectorNumber, segmentType);
			return lastStatusCode;
			
			
		}
		/// <summary>
		/// Returns the segment type.
		/// </summary>
		/// <param name="inspectorNumber">	Inspector number for segment with type to modify.
		///	</param>
		/// <param name="segmentType">	Pass a <b>StringBuilder</b> this driver can write the segment type to,
		///	where the type of the segment can be one of the following.
		///	<b>CODE</b>, 
		///	<b>PATTERN</b>, 
		///	<b>FRAME</b>, <b>DATA</b>, 
		/// and <b>TIMING</b>. 
		/// Types of segments differ in parameter and rather free scripting possibilities.
		///	</param>
		public void SegmentTypeQ(int inspectorNumber, StringBuilder segmentType)
		{	
			VerifyObjectState();
			
			// The type is written into the caller's StringBuilder. On failure its contents should
			// not be read.
			int lastStatusCode = RawSegmentTypeQ(inspectorNumber, segmentType);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentTypeQ");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentTypeQ(int inspectorNumber, StringBuilder segmentType)
		{
			
			int lastStatusCode = hp81200_segmentType_Q(ViSessionHandle, inspectorNumber, segmentType);
			return lastStatusCode;
			
		}
		/// <summary>
		/// Creates a segment.
		/// </summary>
		/// <param name="segmentName">	Name of the segment.
		///	</param>
		/// <param name="segmentType">	Types of segments differ in parameter and rather free scripting
		///	possibilities.
		///	Currently supported types include <b>CODE</b>, 
		///	<b>PATTERN</b>, 
		///	<b>FRAME</b>, 
		///	<b>DATA</b>, and
		///	<b>TIMING</b>.
		///	</param>
		/// <param name="inspectorNumber">	Returns the inspector number associated with the segment.
		///	The inspector number is required for subsequent driver commands.
		///	Pass a reference to the type of data described below.
		///	</param>
		public void SegmentCreateQ(String segmentName, String segmentType, ref int inspectorNumber)
		{
			VerifyObjectState();
			
			// Like SegmentOpenQ, this hands back through the ref the inspector number that later
			// calls take. The same rule applies on failure: the value left in the ref is not
			// reset.
			int lastStatusCode = RawSegmentCreateQ(segmentName, segmentType, ref inspectorNumber);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentCreateQ");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentCreateQ(String segmentName, String segmentType, ref int inspectorNumber)
		{
			int lastStatusCode = hp81200_segmentCreate_Q(ViSessionHandle, segmentName, segmentType, ref inspectorNumber);
			return lastStatusCode;
			
		}
		/// <summary>
		/// Returns the segment path relative to the current directory.
		/// </summary>
		/// <param name="inspectorNumber">	Inspector number for segment with path returned.
		///	</param>
		/// <param name="path">	Pass a <b>StringBuilder</b> this driver can write the path to.
		///	The returned string will be the path of the segment with the specified inspector
		///	number, relative to the current directory.
		///	</param>
		public void SegmentPathByIndexQ(int inspectorNumber, StringBuilder path)
		{	
			VerifyObjectState();
			
			// Same query as SegmentPathByNameQ, but addressed by inspector number, so it needs a
			// segment obtained from SegmentOpenQ or SegmentCreateQ.
			int lastStatusCode = RawSegmentPathByIndexQ(inspectorNumber, path);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentPathByIndexQ");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentPathByIndexQ(int inspectorNumber, StringBuilder path)
		{
			
			int lastStatusCode = hp81200_segmentPathByIndex_Q(ViSessionHandle, inspectorNumber, path);
			return lastStatusCode;
			
		}
		/// <summary>
		/// Returns the segment path relative to the current directory.
		/// </summary>
		/// <param name="segmentName">	Name of the segment with path returned.
		///	</param>
		/// <param name="path">	Pass a <b>StringBuilder</b> this driver can write the path to.
		///	The returned string will be the path of the segment with the specified segment
		///	name, relative to the current directory.
		///	</param>
		public void SegmentPathByNameQ(String segmentName, StringBuilder path)
		{	
			VerifyObjectState();
			
			// Looked up by name, so it works without an open inspector number.
			int lastStatusCode = RawSegmentPathByNameQ(segmentName, path);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentPathByNameQ");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentPathByNameQ(String segmentName, StringBuilder path)
		{
			
			int lastStatusCode = hp81200_segmentPathByName_Q(ViSessionHandle, segmentName, path);
			return lastStatusCode;
			
		}
		/// <summary>
		/// Sets the pattern segment's data for the given trace and vector allocation.  The vectestart<=vecteend.This is valid for PATTERN type segments only.
		/// </summary>
		/// <param name="inspectorNumber">	Inspector number for segment with pattern data gathered.
		///	</param>
		/// <param name="startTrace">	Specifies the first trace to affect.
		///	</param>
		/// <param name="startVector">	Specifies the first vector to affect.
		///	</param>
		/// <param name="endTrace">	Specifies the last trace to affect.
		///	</param>
		/// <param name="endVector">	Specifies the last vector to affect.
		///	</param>
		/// <param name="dataStream">	The pattern data to be written to the instrument.
		///	</param>
		public void SegmentPatternData(int inspectorNumber, int startTrace, int startVector, int endTrace, int endVector, String dataStream)
		{   
			VerifyObjectState();
			// The four bounds and dataStream are not checked here. The bound order and the
			// PATTERN-only restriction from the summary show up, when broken, only as a failing
			// status.
			int lastStatusCode = RawSegmentPatternData(inspectorNumber, startTrace, startVector, endTrace, endVector, dataStream);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentPatternData");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentPatternData(int inspectorNumber, int startTrace, int startVector, int endTrace, int endVector, String dataStream)
		{
			
			int lastStatusCode = hp81200_segmentPatternData(ViSessionHandle, inspectorNumber, startTrace, startVector, endTrace, endVector, dataStream);
			return lastStatusCode;
			
			
		}
		/// <summary>
		/// Returns data from the given vectest vector in the given tracet trace.
		/// This is valid for PATTERN type segments only.
		/// </summary>
		/// <param name="inspectorNumber">	Inspector number for segment with pattern data read.
		///	</param>
		/// <param name="startTrace">	Specifies the first trace to affect.
		///	</param>
		/// <param name="startVector">	Specifies the first vector to affect.
		///	</param>
		/// <param name="endTrace">	Specifies the last trace to affect.
		///	</param>
		/// <param name="endVector">	Specifies the last vector to affect.
		///	</param>
		/// <param name="bufferSize">	Specifies the number of bytes of the dataStream (response) to return.
		///	</param>
		/// <param name="dataStream">	Pass a <b>StringBuilder</b>.  This method writes 
		///	the first the first n bytes of what the instrument returns to this buffer.
		///	</param>
		public void SegmentPatternDataQ(int inspectorNumber, int startTrace, int startVector, int endTrace, int endVector, int bufferSize, StringBuilder dataStream)
		{	
			VerifyObjectState();
			
			// bufferSize limits what is written into dataStream. As in CallbQ, it is passed
			// independently of dataStream's capacity, which must be at least as large.
			int lastStatusCode = RawSegmentPatternDataQ(inspectorNumber, startTrace, startVector, endTrace, endVector, bufferSize, dataStream);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentPatternDataQ");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentPatternDataQ(int inspectorNumber, int startTrace, int startVector, int endTrace, int endVector, int bufferSize, StringBuilder dataStream)
		{
			
			int lastStatusCode = hp81200_segmentPatternData_Q(ViSessionHandle, inspectorNumber, startTrace, startVector, endTrace, endVector, bufferSize, dataStream);
			return lastStatusCode;
			
		}
		/// <summary>
		/// Sets the pattern-length coding for the specifiedPATTERNtypesegment.  During editing of this segment with the commandsSEGMENT:PATTERN:DELEte,:INSert,:INVert,MIRRor,:CONVerse,:FILL, and :PASTe,  onlynon-conflictingvaluesaregiven, as HP 81200 underlies the following constraints:
		///"PRBS" may not co-exist with "MANUAL" or "INTERNAL"
		///"INTERNAL" allows pattern lengthg 2^1 - 1 and g 256
		///"PRBSn" allows pattern lengthg 2^n - 1
		///"MANUAL" allows getn columns with g, when theoriginalcolumn count was 1 or latera power of 2. Thei<sup>th</sup>columnreplicatesthe(i<buffera power of 2</buffera>)<sup>rd</sup>column.
		///"FILE" allows getlongerpattern data, when theoriginalpattern length was of power of 2.
		///
		/// </summary>
		/// <param name="inspectorNumber">	Inspector number for segment with pattern coding set.
		///	</param>
		/// <param name="coding">	Pattern sequence in format as wanted to appear on ports, in embedded
		///	controllers, in data martices or memory chips.
		///	</param>
		public void SegmentPatternCoding(int inspectorNumber, String coding)
		{   
			VerifyObjectState();
			// coding is passed through unchecked. Combinations the summary rules out are reported
			// only through the status code.
			int lastStatusCode = RawSegmentPatternCoding(inspectorNumber, coding);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentPatternCoding");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentPatternCoding(int inspectorNumber, String coding)
		{
			
			int lastStatusCode = hp81200_segmentPatternCoding(ViSessionHandle, inspectorNumber, coding);
			return lastStatusCode;
			
			
		}
		/// <summary>
		/// Returns the pattern-length coding for the specified PATTERNtypesegment.
		/// </summary>
		/// <param name="inspectorNumber">	Inspector number for segment with pattern length returned.
		///	</param>
		/// <param name="coding">	Pass a <b>StringBuilder</b> this driver can write the length to.
		///	The returned string is the pattern sequence in format as wanted to appear
		///	on ports, in embedded controllers, in data matrices or memory chips.
		///	</param>
		public void SegmentPatternCodingQ(int inspectorNumber, StringBuilder coding)
		{	
			VerifyObjectState();
			
			int lastStatusCode = RawSegmentPatternCodingQ(inspectorNumber, coding);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentPatternCodingQ");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentPatternCodingQ(int inspectorNumber, StringBuilder coding)
		{
			
			int lastStatusCode = hp81200_segmentPatternCoding_Q(ViSessionHandle, inspectorNumber, coding);
			return lastStatusCode;
			
		}
		/// <summary>
		/// Returns the pattern length for the specified PATTERNtypesegment.
		/// </summary>
		/// <param name="inspectorNumber">	Inspector number for segment with pattern length returned.
		///	</param>
		/// <param name="numberofVectors">	Returns the actual number of stored pattern vectors.  If the width is 0,
		/// then this is also 0.
		///	Pass a reference to the type of data described below.
		///	</param>
		public void SegmentPatternLengthQ(int inspectorNumber, ref int numberofVectors)
		{	
			VerifyObjectState();
			
			// 0 is a valid answer here, not an error, because a pattern with width 0 reports
			// length 0.
			int lastStatusCode = RawSegmentPatternLengthQ(inspectorNumber, ref numberofVectors);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentPatternLengthQ");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentPatternLengthQ(int inspectorNumber, ref int numberofVectors)
		{
			int lastStatusCode = hp81200_segmentPatternLength_Q(ViSessionHandle, inspectorNumber, ref numberofVectors);
			return lastStatusCode;
			
		}
		/// <summary>
		/// Returns the pattern width for the specified PATTERNtypesegment.
		/// </summary>
		/// <param name="inspectorNumber">	Inspector number for segment with pattern width returned.
		///	</param>
		/// <param name="numberofTraces">	For thePATTERNtype segment it is the number of data channels in
		///	the pattern. Pass a reference to the type of data described below.
		///	</param>
		public void SegmentPatternWidthQ(int inspectorNumber, ref int numberofTraces)
		{	
			VerifyObjectState();
			
			// Width counts traces and SegmentPatternLengthQ counts vectors. Together they bound
			// the trace and vector arguments of the range methods.
			int lastStatusCode = RawSegmentPatternWidthQ(inspectorNumber, ref numberofTraces);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentPatternWidthQ");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentPatternWidthQ(int inspectorNumber, ref int numberofTraces)
		{
			int lastStatusCode = hp81200_segmentPatternWidth_Q(ViSessionHandle, inspectorNumber, ref numberofTraces);
			return lastStatusCode;
			
		}
		/// <summary>
		/// The content of the pattern or frame/data segment is copied to the specifiedclipboard.  Subsequently this content can be pasted into other segments.The clipboard can be specified only at pattern or frame/data segment creation and editing time.
		///The clipboard eitherrepresents a 2-dim matrix with "trace" (y-axis) and "vector" (time) axis, that can be pasted into pattern segments only,or a 2-dim matrix with "TCH address" and "space" (number of vectors), that can be pasted into frame/data segments only. Using the clipboard, while the associated segment type is closed, will return an error.Replacing the clipboard may also effect(invalidate) the segment pasted from the replaced clipboard. HP 81200 system does not support segment to segment links, so in automation user is responsible for correct segment contents.
		/// </summary>
		/// <param name="inspectorNumber">	Inspector number for segment with pattern data written to the clipboard.
		///	</param>
		/// <param name="startTrace">	Specifies the first trace to affect.
		///	</param>
		/// <param name="startVector">	Specifies the first vector to affect.
		///	</param>
		/// <param name="endTrace">	Specifies the last trace to affect.
		///	</param>
		/// <param name="endVector">	Specifies the last vector to affect.
		///	</param>
		public void SegmentPatternCopyToClipboard(int inspectorNumber, int startTrace, int startVector, int endTrace, int endVector)
		{   
			VerifyObjectState();
			// Pairs with SegmentPatternPasteClipboard. The bounds go to the driver unchecked, and
			// a bad range shows up only as a failing status.
			int lastStatusCode = RawSegmentPatternCopyToClipboard(inspectorNumber, startTrace, startVector, endTrace, endVector);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentPatternCopyToClipboard");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentPatternCopyToClipboard(int inspectorNumber, int startTrace, int startVector, int endTrace, int endVector)
		{
			
			int lastStatusCode = hp81200_segmentPatternCopyToClipboard(ViSessionHandle, inspectorNumber, startTrace, startVector, endTrace, endVector);
			return lastStatusCode;
			
			
		}
		/// <summary>
		/// The content of the specifiedpattern or frame/data segment'sclipboard pasted into the pattern.  Pastings of interruptedpattern or frame/data segments to another segment may internallybe done more than once between PRAGrates.  Pasting the same clipboard "too little -e.g. 3 columns from a 5 column clipboard - might cause comprehension errors such as not applying clipboard data to existing columns.  Pasting the clipboard "more often" than thesegment length --e.g 7 columns from a 5 column clipboard - may lead to errors such as using wrong column data, when linerates require PRAG2 rate content.  The clipboard can be pasted only at pattern or frame/data segment creation and editing time.For further cautions, please refer to thenote in.SEGMent:PATTern:COPYPattern segments only. Note that data segments are of frame typeeven if they do not contain timing controls such as period and/orduration. To keep segment types conflict free, "frame" data willnot be pasted into segments of patterntype: Otherwise alterationsto the inherent segment structure leading to invalid segmentsmight occur. Intending to paste a clipboard that does not match thtype of the current segment will cause an error message
		/// </summary>
		/// <param name="inspectorNumber">	Inspector number for segment with pattern data pasted from clipboard.
		///	</param>
		/// <param name="startTrace">	Specifies the first trace to affect.
		///	</param>
		/// <param name="startVector">	Specifies the first vector to use.
		///	</param>
		/// <param name="direction">	Specifies pasting direction.  
		///	Valid values are <b>PASTe</b> and <b>INSert</b>.
		///	<b>PASTe</b> pastes the content into the segment; existing columns will be
		/// overwritten as necessary.
		/// <b>INSert</b> pastes the content into the segment; new columns will be
		/// inserted when necessary.
		///	</param>
		public void SegmentPatternPasteClipboard(int inspectorNumber, int startTrace, int startVector, String direction)
		{   
			VerifyObjectState();
			// Only start positions are passed. The extent of the paste comes from the clipboard's
			// own size, not from arguments here.
			int lastStatusCode = RawSegmentPatternPasteClipboard(inspectorNumber, startTrace, startVector, direction);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentPatternPasteClipboard");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentPatternPasteClipboard(int inspectorNumber, int startTrace, int startVector, String direction)
		{
			
			int lastStatusCode = hp81200_segmentPatternPasteClipboard(ViSessionHandle, inspectorNumber, startTrace, startVector, direction);
			return lastStatusCode;
			
			
		}
		/// <summary>
		/// Fills the given part of thisPATTERNtypesegment with the given value. The vector starte<= vectee, and the trace starte <= trace e
		/// </summary>
		/// <param name="inspectorNumber">	Inspector number for segment with pattern data filled.
		///	</param>
		/// <param name="startTrace">	Specifies the first trace to affect.
		///	</param>
		/// <param name="startVector">	Specifies the first vector to affect.
		///	</param>
		/// <param name="endTrace">	Specifies the last trace to affect.
		///	</param>
		/// <param name="endVector">	Specifies the last vector to affect.
		///	</param>
		/// <param name="state">	fill with this value(H/L)
		///	</param>
		public void SegmentPatternFill(int inspectorNumber, int startTrace, int startVector, int endTrace, int endVector, int state)
		{   
			VerifyObjectState();
			// state is passed on as an int. This wrapper does no mapping between it and any H/L
			// text.
			int lastStatusCode = RawSegmentPatternFill(inspectorNumber, startTrace, startVector, endTrace, endVector, state);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentPatternFill");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentPatternFill(int inspectorNumber, int startTrace, int startVector, int endTrace, int endVector, int state)
		{
			
			int lastStatusCode = hp81200_segmentPatternFill(ViSessionHandle, inspectorNumber, startTrace, startVector, endTrace, endVector, state);
			return lastStatusCode;
			
			
		}
		/// <summary>
		/// Inverts the given part of the segment's pattern. The vectest<= vecte, and the tracest <= trace e
		/// </summary>
		/// <param name="inspectorNumber">	Inspector number for segment with pattern data inverted.
		///	</param>
		/// <param name="startTrace">	Specifies the first trace to affect.
		///	</param>
		/// <param name="startVector">	Specifies the first vector to affect.
		///	</param>
		/// <param name="endTrace">	Specifies the last trace to affect.
		///	</param>
		/// <param name="endVector">	Specifies the last vector to affect.
		///	</param>
		public void SegmentPatternInvert(int inspectorNumber, int startTrace, int startVector, int endTrace, int endVector)
		{   
			VerifyObjectState();
			// Uses the same range arguments as SegmentPatternFill but takes no value, since the
			// existing data is inverted in place.
			int lastStatusCode = RawSegmentPatternInvert(inspectorNumber, startTrace, startVector, endTrace, endVector);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentPatternInvert");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentPatternInvert(int inspectorNumber, int startTrace, int startVector, int endTrace, int endVector)
		{
			
			int lastStatusCode = hp81200_segmentPatternInvert(ViSessionHandle, inspectorNumber, startTrace, startVector, endTrace, endVector);
			return lastStatusCode;
			
			
		}
		/// <summary>
		/// Creates a mirror image of the given piece of this PATTERNtypesegment.  The vectest<= vecte, and the tracest <= trace e.  Monoline redundancy are considered and replaced in the pattern as indicated by theMIRRcommand.
		/// </summary>
		/// <param name="inspectorNumber">	Inspector number for segment with pattern data mirrored.
		///	</param>
		/// <param name="startTrace">	Specifies the first trace to affect.
		///	</param>
		/// <param name="startVector">	Specifies the first vector to affect.
		///	</param>
		/// <param name="endTrace">	Specifies the last trace to affect.
		///	</param>
		/// <param name="endVector">	Specifies the last vector to affect.
		///	</param>
		/// <param name="axis">	Specifies mirrored axis.
		///	</param>
		public void SegmentPatternMirror(int inspectorNumber, int startTrace, int startVector, int endTrace, int endVector, String axis)
		{   
			VerifyObjectState();
			// axis is passed through unchecked. A value the driver rejects surfaces as a
			// VxipnpException.
			int lastStatusCode = RawSegmentPatternMirror(inspectorNumber, startTrace, startVector, endTrace, endVector, axis);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentPatternMirror");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentPatternMirror(int inspectorNumber, int startTrace, int startVector, int endTrace, int endVector, String axis)
		{
			
			int lastStatusCode = hp81200_segmentPatternMirror(ViSessionHandle, inspectorNumber, startTrace, startVector, endTrace, endVector, axis);
			return lastStatusCode;
			
			
		}
		/// <summary>
		/// Inserts this many invalidcolumns starting at column number and advances all following columns.   AGAIN, after such an "insert" operation the pattern segment has one "dublicate" type of column (partially "empty"), and the latter "redundancy" type of column will be, by endless repetition of the sequence of columns in the segment, identified as a member of the last (lower-frequency) sequence. 
		/// </summary>
		/// <param name="inspectorNumber">	Inspector number for segment with pattern data deleted.
		///	</param>
		/// <param name="start">	Specifies the first column to insert.
		///	</param>
		/// <param name="kind">	It may be either redundant (to repeat a sequence of columns _immediately_), or dublicate (to multiply the kind of lowest-frequency)or to repeat them or the first one.
		///	</param>
		/// <param name="insertMode">	LOWEST (multiply the lowestfrequencykind) , FIRST (replace first lowest-frequency repetition)
		///	</param>
		/// <param name="insertions">	How many insert operations per kind of redundancy.
		///	</param>
		public void SegmentPatternInsert(int inspectorNumber, int start, String kind, String insertMode, int insertions)
		{   
			VerifyObjectState();
			// kind and insertMode are strings passed through unchecked. insertions is a count of
			// operations, handed on as is.
			int lastStatusCode = RawSegmentPatternInsert(inspectorNumber, start, kind, insertMode, insertions);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentPatternInsert");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentPatternInsert(int inspectorNumber, int start, String kind, String insertMode, int insertions)
		{
			
			int lastStatusCode = hp81200_segmentPatternInsert(ViSessionHandle, inspectorNumber, start, kind, insertMode, insertions);
			return lastStatusCode;
			
			
		}
		/// <summary>
		/// Converts the pattern of the segment according to the given coding. The mapping (optional for indirect conversion)states the name of a ".et1" file, in which the conversion relations are stored (coded).  Converting means user-defined alternative substitution."INDirect" coding replaces by are defaults in the tool.  Other than PRBS*, MANUAL etc. for coding known from :SEGMent and :TRSequence, there are more (the lot of) codsing types from pattern generator architecture independent conversion tables, e.g. parallel (multi-A etc), serial (SDH MUX etc.), pre-emphasis (for IP integration), SynchroTest (VTX business), etc.
		/// </summary>
		/// <param name="inspectorNumber">	Inspector number for segment with pattern data converted.
		///	</param>
		/// <param name="newcoding">	Valid values are "INDirect", or the user-defined or software-supplied any conversion table in any folder on any drive - e.g. node folder, HD or memory stick.
		///	</param>
		/// <param name="mapping">	Stores the conversion relation, valid values "INDirect" (default), "conversiontabledatei.et1" (in designated disk folder), or ""%Path(!!)/localware.ttl" (in supplied "localware" folder.  INDirect is proper to cover all adressee states with any alternative vectors, otherwise conversion will be taken from mapping all lines to the first row.
		///	</param>
		public void SegmentPatternConverse(int inspectorNumber, String newcoding, String mapping)
		{   
			VerifyObjectState();
			// mapping may name a file, but this wrapper neither opens nor checks it. It only
			// passes the string on.
			int lastStatusCode = RawSegmentPatternConverse(inspectorNumber, newcoding, mapping);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentPatternConverse");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentPatternConverse(int inspectorNumber, String newcoding, String mapping)
		{
			
			int lastStatusCode = hp81200_segmentPatternConverse(ViSessionHandle, inspectorNumber, newcoding, mapping);
			return lastStatusCode;
			
			
		}
		/// <summary>
		/// Deletes this many columns starting at column number and moves all following columns forward.
		/// </summary>
		/// <param name="inspectorNumber">	Inspector number for segment with pattern data deleted.
		///	</param>
		/// <param name="start">	Specifies the first column to delete according to the direction below.
		///	</param>
		/// <param name="kind">	It may be either redundant or dublicate. after each", leaving the newly formed " "repetition" untouched.
		///	</param>
		/// <param name="deletions">	Specifies the number of columns to delete.
		///	</param>
		/// <param name="direction">	Specifies the direction further deletions are done (lowest frequency operation "UP" e.g. deletes one columns on each start index starting with highest, "DOWN" has opposite direction,)
		///	</param>
		public void SegmentPatternDelete(int inspectorNumber, int start, String kind, int deletions, String direction)
		{   
			VerifyObjectState();
			// Parameter order differs from SegmentPatternInsert: the count comes before the
			// direction string here, while Insert puts its mode string before its count.
			int lastStatusCode = RawSegmentPatternDelete(inspectorNumber, start, kind, deletions, direction);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentPatternDelete");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentPatternDelete(int inspectorNumber, int start, String kind, int deletions, String direction)
		{
			
			int lastStatusCode = hp81200_segmentPatternDelete(ViSessionHandle, inspectorNumber, start, kind, deletions, direction);
			return lastStatusCode;
			
			
		}
		/// <summary>
		/// Returns the length of the parameter (in bytes) in a given segment.
		/// </summary>
		/// <param name="inspectorNumber">	Inspector number for segment with parameter length returned.
		///	</param>
		/// <param name="length">	Returns the length of the entire Parameter (in bytes) in a specified segment.
		///	Pass a reference to the type of data described below.
		///	</param>
		public void SegmentParameterLengthQ(int inspectorNumber, ref int length)
		{	
			VerifyObjectState();
			
			// length is a byte count for the whole parameter. It is not the vector count returned
			// by SegmentPatternLengthQ.
			int lastStatusCode = RawSegmentParameterLengthQ(inspectorNumber, ref length);
			SetLastStatusCode(lastStatusCode);
			if (VisaUtil.Failed(lastStatusCode))
			{
				String errorMessage = null;
				String suffixFormat = Rm.GetString("Driver_ErrorReturned");
				
				try
				{
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception ex)
				{
				}

				String suffix = String.Format(suffixFormat, lastStatusCode, "VXIplug&play", "SegmentParameterLengthQ");
				if (errorMessage != null)
					suffix = errorMessage + "\n" + suffix;
				throw new VxipnpException(suffix, lastStatusCode);
			}
		}

		private int RawSegmentParameterLengthQ(int inspectorNumber, ref int length)
		{
			int lastStatusCode = hp81200_segmentParameterLength_Q(ViSessionHandle, inspectorNumber, ref length);
			return lastStatusCode;
			
		}
	}
}
