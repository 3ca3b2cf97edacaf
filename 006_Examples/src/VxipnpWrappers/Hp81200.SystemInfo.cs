namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
    using System;
    using System.Resources;
    using System.Text;
    using Agilent.TMFramework.InstrumentIO;

    /// <summary>
    /// Encapsulates the hp81200 instrument driver.
    /// </summary>
    public partial class Hp81200 : VxipnpDriver
    {

		#region Construction and Cleanup

		/// <summary>
		/// Defines the defaults for the wrapper class.  Refer to the <see cref="Hp81200.Hp81200(string, Boolean, Boolean)">main constructor</see> for more details.
		/// Performs the following initialization:
		/// <list type="bullet">
		/// <item><description>opens an instrument I/O session</description></item>
		/// <item><description>optionally queries the instrument ID</description></item>
		/// <item><description>optionally resets the instrument to a known state.</description></item>
		/// </list>
		/// </summary>
		/// <param name="resourceName">Resource descriptor used to specify a physical device, ie. "GPIB0::11". Refer to the <see cref="Hp81200.Hp81200(string, Boolean, Boolean)">main constructor</see> for more details.
		/// </param>
		/// <exception cref="VxipnpException">Thrown when the wrapper cannot open a driver session to the instrument.
		/// </exception>
		public Hp81200(string resourceName) : this (resourceName, true, true)
		{
		}
		
		/// <summary>
		/// The main constructor for the wrapper class. Initializes a session with an instrument driver.
		/// This includes the following steps:
		/// <list type="bullet">
		/// <item><description>Opens a session to the instrument driver.</description></item>
		/// <item><description>Potentially sets up interchangability checking.</description></item>
		/// <item><description>Optionally performs an ID Query.</description></item>
		/// <item><description>Optionally performs a Reset.</description></item>
		/// </list>
		/// </summary>
		/// <param name="resourceName">Resource descriptor used to specify a physical device, ie. "GPIB0::11".</param>
		/// <param name="idQuery">If true then an ID Query will be performed during initialization.</param>
		/// <param name="reset">If true then a Reset will be performed during initialization.</param>
		/// <exception cref="VxipnpException">Thrown when the wrapper cannot open a driver session to the instrument.
		/// </exception>
		public Hp81200(string resourceName, bool idQuery, bool reset) : base(resourceName, idQuery, reset)
		{
			// This is cleared first, so the close logic in Dispose is still pending for this
			// object.
			m_disposed = false;
			// This starts at zero, and the driver writes the new session handle through the ref
			// argument.
			int newSessionHandle = 0;
			// The resource name and both flags are read back through the base class properties
			// rather than from the constructor parameters. The returned int is the status of the
			// whole init call, not only of the ID query.
			int idQueryResult = hp81200_init(ResourceName, IdQueryOnInit, ResetOnInit, ref newSessionHandle);
			// The handle is stored before the status check, so it is recorded even when init
			// fails.
			SetViSessionHandle(newSessionHandle);
			// The status is stored before the check, so LastStatusCode already holds the init
			// status when the exception text below is built.
			SetLastStatusCode(idQueryResult);
			if (VisaUtil.Failed(LastStatusCode))    // Always check if the session is configured correctly during init.
			{
				string message = GenerateErrorMessage();
				// Throwing from a constructor means the caller never receives the object. The init
				// status travels in the exception instead.
				throw new VxipnpException(message, LastStatusCode);
			}
		}

		/// <summary>
		/// Implements IDisposable.
		/// Releases all resources used by this object.
		/// </summary>
		/// <param name="disposing">True if called manually by the programmer; false if
		/// called during garbage collection.</param>
		protected override void Dispose(bool disposing)
		{
			if (m_disposed) return;                         // only run once
			// On the finalizer path with no open session there is nothing to close, so the
			// object-state check and the close call are skipped. With disposing true the method
			// goes on even when the handle is zero.
			if (!disposing && (this.ViSessionHandle == 0))  // during garbage do nothing if no session
				return;

			VerifyObjectState();

			// dispose of managed resources specific to this wrapper
			// dispose of unmanaged resources specific to this wrapper
			int closeResult = hp81200_close(ViSessionHandle);
			// LastStatusCode is updated before the check, so it holds the close status whether or
			// not the close succeeded.
			SetLastStatusCode(closeResult);
			// The handle is cleared before the status is checked, so even a failed close leaves
			// the wrapper with a zero session handle, and the exception below is raised with the
			// handle already gone.
			SetViSessionHandle(0);
			if (VisaUtil.Failed(LastStatusCode)) 
			{			
				// No driver text is looked up on this path because the handle is already zero.
				// Only the resource message carrying the close status is reported.
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				// The resource text receives three arguments in this order: the raw close status,
				// the "VXIplug&play" label and the name of the operation.
				exceptionMessage = String.Format(exceptionMessage, closeResult, "VXIplug&play","Close");
				throw new VxipnpException(exceptionMessage, closeResult);
			}

			// allow the base class to free managed and unmanaged resources
			m_disposed = true;                              // only run once
			// The base class is asked to release its resources at most once, because after the
			// flag above is set every later call returns at the first check.
			base.Dispose(disposing);
		}
		#endregion

		#region Helpers

		/// <summary>
		/// Resets the instrument.  Refer to <see cref="RawReset"/> for low level details.
		/// </summary>
		/// <exception cref="VxipnpException">Thrown if the Reset parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public override void Reset()
		{
			// Every public operation runs this check before touching the session handle.
			VerifyObjectState();
			int rawResult = RawReset();
			// The status is recorded on success as well, so LastStatusCode always reflects the
			// most recent driver call made through this wrapper.
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				// This stays null when the lookup throws, and then the exception carries only the
				// formatted resource text.
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				// LastStatusCode equals rawResult here, since it was set just above.
				// RawErrorMessage never calls SetLastStatusCode, so the text lookup cannot replace
				// the status of the failed reset.
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","Reset");
				// When the driver supplied text, that text comes first, then a newline, then the
				// formatted resource line. For example, a lookup returning "Bad value" yields "Bad
				// value\n" followed by the resource line.
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				// The raw status is passed to the exception. It is the same value LastStatusCode
				// holds at this point.
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to Reset.  Performs the following initialization:
		/// <list type="bullet">
		/// <item><description>resets the Hp81200 instrument to a known state</description></item>
		/// <item><description>sends initialization commands to the Hp81200 which set instrument settings to default values</description></item>
		/// </list>
		/// </summary>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawReset()
		{
			// The driver status is returned unchanged, and Reset alone decides whether it is a
			// failure.
			int rawResult = hp81200_reset(ViSessionHandle);
			return rawResult;
		}

// Hp81200 functions

		/// <summary>
		/// Tests the instrument.  Refer to <see cref="RawSelfTest"/> for low level details.
		/// Runs the Hp81200 instrument self-test routine and returns the test result(s).
		/// </summary>
		/// <param name="selfTestResult">
		/// Test result(s).
		/// <list type="table">
		/// <listheader><term>Value (Dec)</term><description>Description</description></listheader>
		/// <item><term>0</term><description>no errors</description></item>
		/// <item><term>101</term><description>PCB out of tolerance</description></item>
		/// <item><term>102</term><description>FW-CPU1 defect</description></item>
		/// <item><term>103</term><description>FW-CPU2 defect</description></item>
		/// <item><term>104</term><description>RC-Bus defect</description></item>
		/// <item><term>105</term><description>FW-CPU1 & FW-CPU2 defect</description></item>
		/// <item><term>106</term><description>FW-CPU1 & RC-Bus defect</description></item>
		/// <item><term>107</term><description>FW-CPU2 & RC-Bus defect</description></item>
		/// <item><term>108</term><description>FW-CPU & FW-CPU2 & RC-Bus defect</description></item>
		/// </list>
		/// </param>
		/// <param name="selfTestMessage">
		/// Self-test message string of up to 80 characters. Refer to <see cref="RawSelfTest"/> for details on possible returned messages.
		/// </param>
		/// <exception cref="VxipnpException">Thrown if the SelfTest parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public override void SelfTest(ref short selfTestResult, ref string selfTestMessage)
		{
			VerifyObjectState();
			// The message is assigned before the status is checked, so the caller's
			// selfTestMessage changes even when this method throws.
			int rawResult = RawSelfTest(ref selfTestResult, ref selfTestMessage);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","SelfTest");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to SelfTest.  Runs the Hp81200 instrument self-test routine and returns the test result(s).
		/// </summary>
		/// <param name="selfTestResult">
		/// Test result(s).
		/// <list type="table">
		/// <listheader><term>Value (Dec)</term><description>Description</description></listheader>
		/// <item><term>0</term><description>no errors</description></item>
		/// <item><term>101</term><description>PCB out of tolerance</description></item>
		/// <item><term>102</term><description>FW-CPU1 defect</description></item>
		/// <item><term>103</term><description>FW-CPU2 defect</description></item>
		/// <item><term>104</term><description>RC-Bus defect</description></item>
		/// <item><term>105</term><description>FW-CPU1 & FW-CPU2 defect</description></item>
		/// <item><term>106</term><description>FW-CPU1 & RC-Bus defect</description></item>
		/// <item><term>107</term><description>FW-CPU2 & RC-Bus defect</description></item>
		/// <item><term>108</term><description>FW-CPU & FW-CPU2 & RC-Bus defect</description></item>
		/// </list>
		/// </param>
		/// <param name="selfTestMessage">
		/// Self-test message string of up to 80 characters. Refer to <see cref="RawSelfTest"/> for details on possible returned messages.
		/// </param>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawSelfTest(ref short selfTestResult, ref string selfTestMessage)
		{
			// The capacity of 256 characters gives more room than the 80-character self-test
			// message documented above. The StringBuilder is marshaled as a writable character
			// buffer of that capacity.
			StringBuilder selfTestMessageStr = new StringBuilder(256);
			int rawResult = hp81200_self_test(ViSessionHandle, ref selfTestResult, selfTestMessageStr);
			// The text is copied out whether or not the call failed, so selfTestMessage is always
			// replaced.
			selfTestMessage = selfTestMessageStr.ToString();
			return rawResult;
		}
		
		/// <summary>
		/// Remove the most recent error information for a VISA session to the null event queue of the instrument.  Refer to <see cref="RawErrorQuery"/> for low level details.
		/// </summary>
		/// <param name="errorCode">
		/// Error code returned by the instrument.  Refer to 
		/// <see cref="RawErrorQuery"/> for details on possible returned error codes.
		/// </param>
		/// <param name="errorMessage">
		/// Error message returned by the instrument. Refer to 
		/// <see cref="RawErrorQuery"/> for details on possible returned error messages.
		/// </param>
		/// <exception cref="VxipnpException">Thrown if the ErrorQuery parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public override void ErrorQuery(ref int errorCode, ref string errorMessage)
		{
			VerifyObjectState();
			// Both ref arguments are written by the raw call before the failure check below.
			int rawResult = RawErrorQuery(ref errorCode, ref errorMessage);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string driverErrorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref driverErrorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","ErrorQuery");
				if (driverErrorMessage != null) exceptionMessage = driverErrorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to ErrorQuery.
		/// Returns Hp81200 instrument error numbers and corresponding descriptions. 
		/// </summary>
		/// <param name="errorCode">
		/// Error code returned by the instrument.  Refer to 
		/// <see cref="RawErrorQuery"/> for details on possible returned error codes.
		/// </param>
		/// <param name="errorMessage">
		/// Error message returned by the instrument. Refer to 
		/// <see cref="RawErrorQuery"/> for details on possible returned error messages.
		/// </param>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawErrorQuery(ref int errorCode, ref string errorMessage)
		{
			// This uses the same fixed 256-character buffer size as the other fixed-size queries
			// in this class.
			StringBuilder errorMessageStr = new StringBuilder(256);
			// errorCode is passed by ref straight through to the driver.
			int rawResult = hp81200_error_query(ViSessionHandle, ref errorCode, errorMessageStr);
			// The message is copied out regardless of the status the driver returned.
			errorMessage = errorMessageStr.ToString();
			return rawResult;
		}
		
		/// <summary>
		/// OverrideDocumentation.
		/// </summary>
		/// <exception cref="VxipnpException">Thrown if the ErrorMessage parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public override void ErrorMessage(int statusCode, ref string message)
		{
			VerifyObjectState();
			// Unlike the other public operations, a failure here is not followed by a second
			// RawErrorMessage call, because that is the very call that just failed.
			int rawResult = RawErrorMessage(statusCode, ref message);
			// Here LastStatusCode becomes the status of the lookup itself, replacing whatever code
			// the caller asked to have described.
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string driverErrorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				// Only the resource text with the lookup status is reported. The operation name
				// given is "ErrorMessage".
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","ErrorMessage");
				if (driverErrorMessage != null) exceptionMessage = driverErrorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to ErrorMessage.
		/// OverrideDocumentation.
		/// </summary>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawErrorMessage(int statusCode, ref string message)
		{
			// A new buffer is allocated on each call, so no text carries over from an earlier
			// lookup.
			StringBuilder messageStr = new StringBuilder(256);
			// The session handle and the status code to be described are passed separately. The
			// code need not be one this session produced.
			int rawResult = hp81200_error_message(ViSessionHandle, statusCode, messageStr);
			// message is assigned before the status is returned, so a caller that gets an
			// exception from ErrorMessage may still find its variable replaced.
			message = messageStr.ToString();
			return rawResult;
		}
		
		/// <summary>
		/// Queries the instrument driver and the instrument firmware about their revisions.  Refer to <see cref="RawRevisionQuery"/> for low level details.
		/// </summary>
		/// <param name="instrumentDriverRevision">
		/// Instrument driver revision string of up to 256 characters. Refer to 
		/// <see cref="RawRevisionQuery"/> for details on possible returned strings.
		/// </param>
		/// <param name="firmwareRevision">
		/// Firmware revision string of up to 256 characters. Refer to 
		/// <see cref="RawRevisionQuery"/> for details on possible returned strings.
		/// </param>
		/// <exception cref="VxipnpException">Thrown if the RevisionQuery parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public override void RevisionQuery(ref string instrumentDriverRevision, ref string firmwareRevision)
		{
			VerifyObjectState();
			// The revision strings come back through the ref arguments, and the status is checked
			// only after they are set.
			int rawResult = RawRevisionQuery(ref instrumentDriverRevision, ref firmwareRevision);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","RevisionQuery");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to RevisionQuery.
		/// Queries the instrument driver and the instrument firmware about their revisions.
		/// </summary>
		/// <param name="instrumentDriverRevision">
		/// Instrument driver revision string of up to 256 characters. Refer to 
		/// <see cref="RawRevisionQuery"/> for details on possible returned strings.
		/// </param>
		/// <param name="firmwareRevision">
		/// Firmware revision string of up to 256 characters. Refer to 
		/// <see cref="RawRevisionQuery"/> for details on possible returned strings.
		/// </param>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawRevisionQuery(ref string instrumentDriverRevision, ref string firmwareRevision)
		{
			// Each revision string gets its own 256-character buffer, so the two results cannot
			// overlap.
			StringBuilder instrumentDriverRevisionStr = new StringBuilder(256);
			StringBuilder firmwareRevisionStr = new StringBuilder(256);
			int rawResult = hp81200_revision_query(ViSessionHandle, instrumentDriverRevisionStr, firmwareRevisionStr);
			// Both strings are copied out before the status is returned, so both ref arguments
			// change even when RevisionQuery then throws.
			instrumentDriverRevision = instrumentDriverRevisionStr.ToString();
			firmwareRevision = firmwareRevisionStr.ToString();
			return rawResult;
		}
		
		/// <summary>
		/// Creates a list of the names of all the systems which were detected when the instrument driver was opened.  Refer to <see cref="RawSystemListQ"/> for low level details.
		/// </summary>
		/// <param name="listOfSystemNames">
		/// System name of up to 256 characters. Refer to 
		/// <see cref="RawSystemListQ"/> for details on possible returned strings.
		/// </param>
		/// <exception cref="VxipnpException">Thrown if the SystemListQ parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void SystemListQ(
			StringBuilder listOfSystemNames)
		{
			VerifyObjectState();
			// The caller owns the StringBuilder. No length is sent to the driver, so the builder's
			// capacity alone bounds what the driver writes.
			int rawResult = RawSystemListQ(listOfSystemNames);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","SystemListQ");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to SystemListQ.
		/// Creates a list of the names of all the systems which were detected when the instrument driver was opened.
		/// </summary>
		/// <param name="listOfSystemNames">
		/// System name of up to 256 characters. Refer to 
		/// <see cref="RawSystemListQ"/> for details on possible returned strings.
		/// </param>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawSystemListQ(
			StringBuilder listOfSystemNames)
		{
			// The caller's builder is passed straight through. Its capacity has to cover the whole
			// list, which is documented as up to 256 characters.
			int rawResult = hp81200_systemList_Q(ViSessionHandle, listOfSystemNames);
			return rawResult;
		}
		
		/// <summary>
		/// OverrideDocumentation.  Refer to <see cref="RawSystemSelect"/> for low level details.
		/// </summary>
		/// <exception cref="VxipnpException">Thrown if the SystemSelect parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void SystemSelect(
			string systemNameHp81200,
			string applicationName)
		{
			VerifyObjectState();
			// Both names are passed to the driver as given. This wrapper does no check for null or
			// empty strings, so any such problem shows up only as a driver status.
			int rawResult = RawSystemSelect(systemNameHp81200, applicationName);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","SystemSelect");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to SystemSelect.
		/// OverrideDocumentation.
		/// </summary>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawSystemSelect(
			string systemNameHp81200,
			string applicationName)
		{
			// The two names are forwarded in the order the driver function takes them: system name
			// first, then application name.
			int rawResult = hp81200_systemSelect(ViSessionHandle, systemNameHp81200, applicationName);
			return rawResult;
		}
		
		/// <summary>
		/// OverrideDocumentation.  Refer to <see cref="RawConnect"/> for low level details.
		/// </summary>
		/// <exception cref="VxipnpException">Thrown if the Connect parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void Connect(
			string serverName,
			string portNumber)
		{
			VerifyObjectState();
			// The port is passed as a string rather than a number, exactly as given by the caller.
			int rawResult = RawConnect(serverName, portNumber);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","Connect");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to Connect.
		/// OverrideDocumentation.
		/// </summary>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawConnect(
			string serverName,
			string portNumber)
		{
			// Server and port are forwarded unchanged to the driver for this session.
			int rawResult = hp81200_connect(ViSessionHandle, serverName, portNumber);
			return rawResult;
		}
		
		/// <summary>
		/// Returns information about a the configuration of the system frame or the complete configuration in a whole. Refer to <see cref="RawSystemInfoQ"/> for low level details.
		/// </summary>
		/// <param name="messageSpecifier">
		/// Defines specific information to read out.
		/// 
		/// Possible values:
		/// Global (controls read out of complete system)
		/// 	e.g. "Global.labelCommon"
		/// 
		/// ClockGroup<i>[1-4]</i> (controls read out of system frame)
		/// 	e.g. "ClockGroup1.labelPrimary2"
		/// </param>
		/// <param name="bufferSize">
		/// Buffer Size, Read - Max buffer that can be handled by the configuration Information. ConfigurationOutputBuffer can hold up to 10.240 characters.
		/// </param>
		/// <param name="configurationInformation">
		/// Output Buffer Parameter, Read - Configuration Information. Refer to 
		/// <see cref="RawSystemInfoQ"/> for details on possible returned strings and values.
		/// </param>
		/// <exception cref="VxipnpException">Thrown if the SystemInfoQ parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void SystemInfoQ(
			string messageSpecifier,
			int bufferSize,
			StringBuilder configurationInformation)
		{
			VerifyObjectState();
			// bufferSize is sent to the driver separately from the builder. Keep it no larger than
			// the builder's capacity. For example, a StringBuilder(10240) paired with bufferSize
			// 10240 covers the documented 10,240-character maximum.
			int rawResult = RawSystemInfoQ(messageSpecifier, bufferSize, configurationInformation);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","SystemInfoQ");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to SystemInfoQ.
		/// Returns information about a the configuration of the system frame or the complete configuration in a whole.
		/// </summary>
		/// <param name="messageSpecifier">
		/// Defines specific information to read out.
		/// 
		/// Possible values:
		/// Global (controls read out of complete system)
		/// 	e.g. "Global.labelCommon"
		/// 
		/// ClockGroup<i>[1-4]</i> (controls read out of system frame)
		/// 	e.g. "ClockGroup1.labelPrimary2"
		/// </param>
		/// <param name="bufferSize">
		/// Buffer Size, Read - Max buffer that can be handled by the configuration Information. ConfigurationOutputBuffer can hold up to 10.240 characters.
		/// </param>
		/// <param name="configurationInformation">
		/// Output Buffer Parameter, Read - Configuration Information. Refer to 
		/// <see cref="RawSystemInfoQ"/> for details on possible returned strings and values.
		/// </param>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawSystemInfoQ(
			string messageSpecifier,
			int bufferSize,
			StringBuilder configurationInformation)
		{
			// bufferSize and the caller's builder are passed through unchanged. The wrapper never
			// compares the two.
			int rawResult = hp81200_systemInfo_Q(ViSessionHandle, messageSpecifier, bufferSize, configurationInformation);
			return rawResult;
		}
		
		/// <summary>
		/// Saves information about a the configuration of the system frame or the complete configuration in a file. Refer to <see cref="RawSystemInfoToFileQ"/> for low level details.
		/// </summary>
		/// <param name="messageSpecifier">
		/// Defines specific information to read out.
		/// Possible values:
		/// Global (controls read out of complete system)
		/// 	e.g. "Global.labelCommon"
		/// ClockGroup<i>[1-4]</i> (controls read out of system frame)
		/// 	e.g. "ClockGroup1.labelPrimary2"
		/// </param>
		/// <param name="filename">
		/// The name of the file with the system configuration. Refer to 
		/// <see cref="RawSystemInfoToFileQ"/> for details on possible returned strings.
		/// </param>
		/// <exception cref="VxipnpException">Thrown if the SystemInfoToFileQ parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void SystemInfoToFileQ(
			string messageSpecifier,
			string filename)
		{
			VerifyObjectState();
			// The driver writes the file. This wrapper only passes the name and the specifier
			// along.
			int rawResult = RawSystemInfoToFileQ(messageSpecifier, filename);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","SystemInfoToFileQ");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to SystemInfoToFileQ.
		/// Saves information about a the configuration of the system frame or the complete configuration in a file.
		/// </summary>
		/// <param name="messageSpecifier">
		/// Defines specific information to read out.
		/// Possible values:
		/// Global (controls read out of complete system)
		/// 	e.g. "Global.labelCommon"
		/// ClockGroup<i>[1-4]</i> (controls read out of system frame)
		/// 	e.g. "ClockGroup1.labelPrimary2"
		/// </param>
		/// <param name="filename">
		/// The name of the file with the system configuration. Refer to 
		/// <see cref="RawSystemInfoToFileQ"/> for details on possible returned strings.
		/// </param>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawSystemInfoToFileQ(
			string messageSpecifier,
			string filename)
		{
			// No path handling happens here. The file name reaches the driver exactly as the
			// caller wrote it.
			int rawResult = hp81200_systemInfoToFile_Q(ViSessionHandle, messageSpecifier, filename);
			return rawResult;
		}
		
		/// <summary>
		/// Returns the number of system frames/clock groups. Refer to <see cref="RawNrOfClockGroupsQ"/> for low level details.
		/// </summary>
		/// <param name="numberOfClockGroups">
		/// Number of clock groups within the system.
		/// </param>
		/// <exception cref="VxipnpException">Thrown if the NrOfClockGroupsQ parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void NrOfClockGroupsQ(ref int numberOfClockGroups)
		{
			VerifyObjectState();
			// The count arrives through the ref argument. Read it only after this method returns
			// without throwing.
			int rawResult = RawNrOfClockGroupsQ(ref numberOfClockGroups);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","NrOfClockGroupsQ");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to NrOfClockGroupsQ.
		/// Returns the number of system frames/clock groups.
		/// </summary>
		/// <param name="numberOfClockGroups">
		/// Number of clock groups within the system.
		/// </param>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawNrOfClockGroupsQ(ref int numberOfClockGroups)
		{
			// The ref int is handed to the driver directly, with no intermediate copy in this
			// wrapper.
			int rawResult = hp81200_nrOfClockGroups_Q(ViSessionHandle, ref numberOfClockGroups);
			return rawResult;
		}
		
		/// <summary>
		/// Returns the number of modules within a clock group. Refer to <see cref="RawNrOfModulesQ"/> for low level details.
		/// </summary>
		/// <param name="clockGroupNumber">
		/// System frame/clock group Number within the system.
		/// </param>
		/// <param name="numberOfModuls">
		/// Number of Modules within the clock Group.
		/// </param>
		/// <exception cref="VxipnpException">Thrown if the NrOfModulesQ parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void NrOfModulesQ(
			int clockGroupNumber,
			ref int numberOfModuls)
		{
			VerifyObjectState();
			// clockGroupNumber is sent unchanged. The wrapper does not check its range and leaves
			// that to the driver status.
			int rawResult = RawNrOfModulesQ(clockGroupNumber, ref numberOfModuls);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","NrOfModulesQ");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to NrOfModulesQ.
		/// Returns the number of modules within a clock group.
		/// </summary>
		/// <param name="clockGroupNumber">
		/// System frame/clock group Number within the system.
		/// </param>
		/// <param name="numberOfModuls">
		/// Number of Modules within the clock Group.
		/// </param>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawNrOfModulesQ(
			int clockGroupNumber,
			ref int numberOfModuls)
		{
			// The module count is written through the ref argument by the driver.
			int rawResult = hp81200_nrOfModules_Q(ViSessionHandle, clockGroupNumber, ref numberOfModuls);
			return rawResult;
		}
		
		/// <summary>
		/// Returns the number of connectors within a module of a clock group.  Refer to <see cref="RawNrOfConnectorsQ"/> for low level details.
		/// </summary>
		/// <param name="clockGroupNumber">
		/// System frame/clock group Number within the system.
		/// </param>
		/// <param name="moduleNumber">
		/// Index of the different Modules.
		/// </param>
		/// <param name="numberOfConnectors">
		/// Total Number of Connectors within the desired module.
		/// </param>
		/// <exception cref="VxipnpException">Thrown if the NrOfConnectorsQ parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void NrOfConnectorsQ(
			int clockGroupNumber,
			int moduleNumber,
			ref int numberOfConnectors)
		{
			VerifyObjectState();
			// Neither index is range-checked here. A bad clock group or module number surfaces
			// only as a failed status and the exception below.
			int rawResult = RawNrOfConnectorsQ(clockGroupNumber, moduleNumber, ref numberOfConnectors);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","NrOfConnectorsQ");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to NrOfConnectorsQ.
		/// Returns the number of connectors within a module of a clock group.
		/// </summary>
		/// <param name="clockGroupNumber">
		/// System frame/clock group Number within the system.
		/// </param>
		/// <param name="moduleNumber">
		/// Index of the different Modules.
		/// </param>
		/// <param name="numberOfConnectors">
		/// Total Number of Connectors within the desired module.
		/// </param>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawNrOfConnectorsQ(
			int clockGroupNumber,
			int moduleNumber,
			ref int numberOfConnectors)
		{
			// The indices are passed in the order clock group, then module, matching the nesting
			// of the system.
			int rawResult = hp81200_nrOfConnectors_Q(ViSessionHandle, clockGroupNumber, moduleNumber, ref numberOfConnectors);
			return rawResult;
		}
		
		/// <summary>
		/// Returns the type of a connector within a module of a clock group.  Refer to <see cref="RawTypeOfConnectorQ"/> for low level details.
		/// </summary>
		/// <param name="clockGroupNumber">
		/// System frame/clock group Number within the system.
		/// </param>
		/// <param name="moduleNumber">
		/// Index of the different Modules.
		/// </param>
		/// <param name="connectorNumber">
		/// Index of the different Connector.
		/// </param>
		/// <param name="connectorType">
		/// Connector type, e. g. "AC", "AC Diff", "DC".
		/// </param>
		/// <exception cref="VxipnpException">Thrown if the TypeOfConnectorQ parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void TypeOfConnectorQ(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			StringBuilder connectorType)
		{
			VerifyObjectState();
			// connectorType is a caller-owned builder and no length is passed, so its capacity
			// must hold the longest type text, such as "AC Diff".
			int rawResult = RawTypeOfConnectorQ(clockGroupNumber, moduleNumber, connectorNumber, connectorType);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","TypeOfConnectorQ");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to TypeOfConnectorQ.
		/// Returns the type of a connector within a module of a clock group.
		/// </summary>
		/// <param name="clockGroupNumber">
		/// System frame/clock group Number within the system.
		/// </param>
		/// <param name="moduleNumber">
		/// Index of the different Modules.
		/// </param>
		/// <param name="connectorNumber">
		/// Index of the different Connector.
		/// </param>
		/// <param name="connectorType">
		/// Connector type, e. g. "AC", "AC Diff", "DC".
		/// </param>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawTypeOfConnectorQ(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			StringBuilder connectorType)
		{
			// Clock group, module and connector indices are forwarded in that order, followed by
			// the output builder.
			int rawResult = hp81200_typeOfConnector_Q(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, connectorType);
			return rawResult;
		}
		
		/// <summary>
		/// OverrideDocumentation.  Refer to <see cref="RawClockGroupInfoQ"/> for low level details.
		/// </summary>
		/// <exception cref="VxipnpException">Thrown if the ClockGroupInfoQ parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void ClockGroupInfoQ(
			int clockgroupnumber,
			string messageSpecifier,
			int bufferSize,
			StringBuilder configurationInformation)
		{
			VerifyObjectState();
			// As with SystemInfoQ, bufferSize should not exceed the capacity of
			// configurationInformation, since the driver is told only the number.
			int rawResult = RawClockGroupInfoQ(clockgroupnumber, messageSpecifier, bufferSize, configurationInformation);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","ClockGroupInfoQ");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to ClockGroupInfoQ.
		/// OverrideDocumentation.
		/// </summary>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawClockGroupInfoQ(
			int clockgroupnumber,
			string messageSpecifier,
			int bufferSize,
			StringBuilder configurationInformation)
		{
			// The clock group number comes first, ahead of the specifier and the output buffer.
			int rawResult = hp81200_clockGroupInfo_Q(ViSessionHandle, clockgroupnumber, messageSpecifier, bufferSize, configurationInformation);
			return rawResult;
		}
		
		/// <summary>
		/// OverrideDocumentation.  Refer to <see cref="RawModuleInfoQ"/> for low level details.
		/// </summary>
		/// <exception cref="VxipnpException">Thrown if the ModuleInfoQ parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void ModuleInfoQ(
			int clockgroupnumber,
			int moduleNumber,
			string messageSpecifier,
			int bufferSize,
			StringBuilder configurationInformation)
		{
			VerifyObjectState();
			// The module is addressed by clock group and module number together. bufferSize again
			// has to fit the caller's builder.
			int rawResult = RawModuleInfoQ(clockgroupnumber, moduleNumber, messageSpecifier, bufferSize, configurationInformation);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","ModuleInfoQ");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to ModuleInfoQ.
		/// OverrideDocumentation.
		/// </summary>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawModuleInfoQ(
			int clockgroupnumber,
			int moduleNumber,
			string messageSpecifier,
			int bufferSize,
			StringBuilder configurationInformation)
		{
			// All five arguments are forwarded unchanged after the session handle.
			int rawResult = hp81200_moduleInfo_Q(ViSessionHandle, clockgroupnumber, moduleNumber, messageSpecifier, bufferSize, configurationInformation);
			return rawResult;
		}
		
		/// <summary>
		/// OverrideDocumentation.  Refer to <see cref="RawConnectorInfoQ"/> for low level details.
		/// </summary>
		/// <exception cref="VxipnpException">Thrown if the ConnectorInfoQ parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void ConnectorInfoQ(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			string messageSpecifier,
			int bufferSize,
			StringBuilder configurationInformation)
		{
			VerifyObjectState();
			// Three indices select the connector. The output size rule is the same as in the other
			// info queries: bufferSize within the builder's capacity.
			int rawResult = RawConnectorInfoQ(clockGroupNumber, moduleNumber, connectorNumber, messageSpecifier, bufferSize, configurationInformation);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","ConnectorInfoQ");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to ConnectorInfoQ.
		/// OverrideDocumentation.
		/// </summary>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawConnectorInfoQ(
			int clockGroupNumber,
			int moduleNumber,
			int connectorNumber,
			string messageSpecifier,
			int bufferSize,
			StringBuilder configurationInformation)
		{
			// Six arguments follow the session handle, in the same order as the public method's
			// parameters.
			int rawResult = hp81200_connectorInfo_Q(ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, messageSpecifier, bufferSize, configurationInformation);
			return rawResult;
		}

        /// <summary>
		/// Returns feedback comments/ self-test results about the consistency of reading of configuration data.  Refer to <see cref="RawSelfTestMsgAtPowerOnQ"/> for low level details.
		/// </summary>
		/// <param name="messageSpecifier">
		/// Defines concrete information to read out.
		/// Possible values:
		/// Global (controls read out of consistency check of complete system)
		/// ClockGroup<i>[1-4]</i> (controls read out of consistency check of system frame)
		/// ClockGroup<i>[N]</i>:Module<i>[1-4]</i> (controls read out of consistency check of module)
		/// </param>
		/// <param name="bufferSize">
		/// Max buffer that can be handled by the selftestMessages.  selftestMessagesAtPowerOn can hold up to 10.240 characters at maximum.
		/// </param>
		/// <param name="selftestMessagesAtPowerOn">
		/// Consistency Messages - Result of the check for consistency; Feedback comments about the consistency of configuration data.
		/// </param>
		/// <exception cref="VxipnpException">Thrown if the SelfTestMsgAtPowerOnQ parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void SelfTestMsgAtPowerOnQ(
			string messageSpecifier,
			int bufferSize,
			StringBuilder selftestMessagesAtPowerOn)
		{
			VerifyObjectState();
			// The documented maximum is 10,240 characters, so a builder of that capacity with a
			// matching bufferSize holds the longest consistency report.
			int rawResult = RawSelfTestMsgAtPowerOnQ(messageSpecifier, bufferSize, selftestMessagesAtPowerOn);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","SelfTestMsgAtPowerOnQ");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to SelfTestMsgAtPowerOnQ.
		/// Returns feedback comments/ self-test results about the consistency of reading of configuration data.
		/// </summary>
		/// <param name="messageSpecifier">
		/// Defines concrete information to read out.
		/// Possible values:
		/// Global (controls read out of consistency check of complete system)
		/// ClockGroup<i>[1-4]</i> (controls read out of consistency check of system frame)
		/// ClockGroup<i>[N]</i>:Module<i>[1-4]</i> (controls read out of consistency check of module)
		/// </param>
		/// <param name="bufferSize">
		/// Max buffer that can be handled by the selftestMessages.  selftestMessagesAtPowerOn can hold up to 10.240 characters at maximum.
		/// </param>
		/// <param name="selftestMessagesAtPowerOn">
		/// Consistency Messages - Result of the check for consistency; Feedback comments about the consistency of configuration data.
		/// </param>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawSelfTestMsgAtPowerOnQ(
			string messageSpecifier,
			int bufferSize,
			StringBuilder selftestMessagesAtPowerOn)
		{
			// The specifier selects the level of the report: the whole system, one clock group, or
			// one module.
			int rawResult = hp81200_selfTestMsgAtPowerOn_Q(ViSessionHandle, messageSpecifier, bufferSize, selftestMessagesAtPowerOn);
			return rawResult;
		}
		
		/// <summary>
		/// OverrideDocumentation.  Refer to <see cref="RawSelfTestGlobal"/> for low level details.
		/// </summary>
		/// <exception cref="VxipnpException">Thrown if the SelfTestGlobal parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void SelfTestGlobal(
			string messageSpecifier,
			int bufferSize,
			StringBuilder systemWideSelftestMessages)
		{
			VerifyObjectState();
			// The system-wide messages land in the caller's builder, and bufferSize must not
			// exceed that builder's capacity.
			int rawResult = RawSelfTestGlobal(messageSpecifier, bufferSize, systemWideSelftestMessages);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","SelfTestGlobal");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to SelfTestGlobal.
		/// OverrideDocumentation.
		/// </summary>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawSelfTestGlobal(
			string messageSpecifier,
			int bufferSize,
			StringBuilder systemWideSelftestMessages)
		{
			// The specifier and buffer are forwarded unchanged after the session handle.
			int rawResult = hp81200_selfTestGlobal(ViSessionHandle, messageSpecifier, bufferSize, systemWideSelftestMessages);
			return rawResult;
		}
		
		/// <summary>
		/// Module selftest.  Refer to <see cref="RawSelfTestModule"/> for low level details.
		/// </summary>
		/// <exception cref="VxipnpException">Thrown if the SelfTestModule parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void SelfTestModule(
			int clockGroupNumber,
			int moduleNumber,
			string messageSpecifier,
			int bufferSize,
			StringBuilder moduleSelftestMessages)
		{
			VerifyObjectState();
			// The module is selected by clock group and module number. The messages land in the
			// caller's builder within the stated bufferSize.
			int rawResult = RawSelfTestModule(clockGroupNumber, moduleNumber, messageSpecifier, bufferSize, moduleSelftestMessages);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","SelfTestModule");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to SelfTestModule.
		/// Module selftest.
		/// </summary>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawSelfTestModule(
			int clockGroupNumber,
			int moduleNumber,
			string messageSpecifier,
			int bufferSize,
			StringBuilder moduleSelftestMessages)
		{
			// The driver runs the module test and writes its messages into the supplied builder.
			int rawResult = hp81200_selfTestModule(ViSessionHandle, clockGroupNumber, moduleNumber, messageSpecifier, bufferSize, moduleSelftestMessages);
			return rawResult;
		}
		
		/// <summary>
		/// Returns the message for noncompatible softwrare of a module.  Refer to <see cref="RawModuleSwrevisionCheck"/> for low level details.
		/// </summary>
		/// <param name="clockGroupNumber">
		/// System frame/clock group Number within the system.
		/// </param>
		/// <param name="moduleNumber">
		/// Module number.
		/// </param>
		/// <param name="messageSpecifier">
		/// selects the SW Revision retrieve method (<b>STDS</b> = the version information is based on self-description or <b>FILE</b> = the version information is based on the Revisions file).
		/// </param>
		/// <param name="bufferSize">
		/// The size of the buffer.
		/// </param>
		/// <param name="softwareRevisionCheckMessage">
		/// The possible messages are:  
		/// - "Inconsistency in software release of module number &lt;n&gt;, firmware is newer as specified in file &lt;...&gt;." 
		/// <br /> This message is issued in case of newer driver software version as the one actually installed.
		/// - "Inconsistency in software release of module number &lt;n&gt;, driver is newer as specified in file &lt;...&gt;." 
		/// <br /> This message is issued in case of older driver software version as the one actually installed.
		/// - "Inconsistency in software release of module number &lt;n&gt;, firmware can draw any version of the driver up and is specified in file." 
		/// <br /> This message is issued in case the &quot;AllowedSWRevisions&quot; array is empty.
		/// </param>
		/// <exception cref="VxipnpException">Thrown if the ModuleSwrevisionCheck parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void ModuleSwrevisionCheck(
			int clockGroupNumber,
			int moduleNumber,
			string messageSpecifier,
			int bufferSize,
			StringBuilder softwareRevisionCheckMessage)
		{
			VerifyObjectState();
			// The specifier picks the revision source, either STDS or FILE, and is passed through
			// as text without any check here.
			int rawResult = RawModuleSwrevisionCheck(clockGroupNumber, moduleNumber, messageSpecifier, bufferSize, softwareRevisionCheckMessage);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","ModuleSwrevisionCheck");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to ModuleSwrevisionCheck.
		/// Returns the message for noncompatible softwrare of a module.
		/// </summary>
		/// <param name="clockGroupNumber">
		/// System frame/clock group Number within the system.
		/// </param>
		/// <param name="moduleNumber">
		/// Module number.
		/// </param>
		/// <param name="messageSpecifier">
		/// selects the SW Revision retrieve method (<b>STDS</b> = the version information is based on self-description or <b>FILE</b> = the version information is based on the Revisions file).
		/// </param>
		/// <param name="bufferSize">
		/// The size of the buffer.
		/// </param>
		/// <param name="softwareRevisionCheckMessage">
		/// The possible messages are:  
		/// - "Inconsistency in software release of module number &lt;n&gt;, firmware is newer as specified in file &lt;...&gt;." 
		/// <br /> This message is issued in case of newer driver software version as the one actually installed.
		/// - "Inconsistency in software release of module number &lt;n&gt;, driver is newer as specified in file &lt;...&gt;." 
		/// <br /> This message is issued in case of older driver software version as the one actually installed.
		/// - "Inconsistency in software release of module number &lt;n&gt;, firmware can draw any version of the driver up and is specified in file." 
		/// <br /> This message is issued in case the &quot;AllowedSWRevisions&quot; array is empty.
		/// </param>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawModuleSwrevisionCheck(
			int clockGroupNumber,
			int moduleNumber,
			string messageSpecifier,
			int bufferSize,
			StringBuilder softwareRevisionCheckMessage)
		{
			// The check message is written into the caller's builder, limited by bufferSize.
			int rawResult = hp81200_moduleSWRevisionCheck(ViSessionHandle, clockGroupNumber, moduleNumber, messageSpecifier, bufferSize, softwareRevisionCheckMessage);
			return rawResult;
		}
		
		/// <summary>
		/// OverrideDocumentation.  Refer to <see cref="RawObjectListQ"/> for low level details.
		/// </summary>
		/// <exception cref="VxipnpException">Thrown if the ObjectListQ parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void ObjectListQ(
			string absolutePath,
			int bufferSize,
			StringBuilder itemsList)
		{
			VerifyObjectState();
			// absolutePath is passed unchanged. The list of items is written into the caller's
			// builder, within bufferSize.
			int rawResult = RawObjectListQ(absolutePath, bufferSize, itemsList);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","ObjectListQ");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to ObjectListQ.
		/// OverrideDocumentation.
		/// </summary>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawObjectListQ(
			string absolutePath,
			int bufferSize,
			StringBuilder itemsList)
		{
			// The path, size and output builder are forwarded in the order the driver takes them.
			int rawResult = hp81200_objectList_Q(ViSessionHandle, absolutePath, bufferSize, itemsList);
			return rawResult;
		}
		
		/// <summary>
		/// OverrideDocumentation.  Refer to <see cref="RawObjectInfoQ"/> for low level details.
		/// </summary>
		/// <exception cref="VxipnpException">Thrown if the ObjectInfoQ parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void ObjectInfoQ(
			string absolutePath,
			int bufferSize,
			StringBuilder objectInformation)
		{
			VerifyObjectState();
			// The object information is written into the caller's builder, and bufferSize must fit
			// its capacity.
			int rawResult = RawObjectInfoQ(absolutePath, bufferSize, objectInformation);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","ObjectInfoQ");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to ObjectInfoQ.
		/// OverrideDocumentation.
		/// </summary>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawObjectInfoQ(
			string absolutePath,
			int bufferSize,
			StringBuilder objectInformation)
		{
			// The path and buffer are forwarded unchanged after the session handle.
			int rawResult = hp81200_objectInfo_Q(ViSessionHandle, absolutePath, bufferSize, objectInformation);
			return rawResult;
		}
		
		/// <summary>
		/// Load segment data from a file into a frames segment setting.  Refer to <see cref="RawSegmentLoadFromFile"/> for low level details.
		/// </summary>
		/// <param name="fileName">
		/// The name of the file with the configuration written in the file format for trace settings.
		/// </param>
		/// <param name="overWrite">
		/// Controls, weather an existing setting is overwritten or a new setting created.
		/// </param>
		/// <param name="settingName">
		/// The name of the new setting, the segment will be written into.
		/// </param>
		/// <exception cref="VxipnpException">Thrown if the SegmentLoadFromFile parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void SegmentLoadFromFile(
			string fileName,
			string overWrite,
			string settingName)
		{
			VerifyObjectState();
			// overWrite is a string, not a bool, and reaches the driver exactly as the caller
			// wrote it.
			int rawResult = RawSegmentLoadFromFile(fileName, overWrite, settingName);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","SegmentLoadFromFile");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to SegmentLoadFromFile.
		/// Load segment data from a file into a frames segment setting.
		/// </summary>
		/// <param name="fileName">
		/// The name of the file with the configuration written in the file format for trace settings.
		/// </param>
		/// <param name="overWrite">
		/// Controls, weather an existing setting is overwritten or a new setting created.
		/// </param>
		/// <param name="settingName">
		/// The name of the new setting, the segment will be written into.
		/// </param>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawSegmentLoadFromFile(
			string fileName,
			string overWrite,
			string settingName)
		{
			// The file name, overwrite choice and setting name are forwarded in that order.
			int rawResult = hp81200_segmentLoadFromFile(ViSessionHandle, fileName, overWrite, settingName);
			return rawResult;
		}
		
		/// <summary>
		/// Load segment data from buffer into a frames segment setting.  Refer to <see cref="RawSegmentLoadFromBuffer"/> for low level details.
		/// </summary>
		/// <param name="segmentBuffer">
		/// Contains the configuration written in the file format for trace settings. Buffer length up to 10.24 Kbyte.
		/// </param>
		/// <param name="overWrite">
		/// Controls, weather an existing setting is overwritten or a new setting created.
		/// </param>
		/// <param name="settingName">
		/// The name of the new setting, the segment will be written into.
		/// </param>
		/// <exception cref="VxipnpException">Thrown if the SegmentLoadFromBuffer parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void SegmentLoadFromBuffer(
			string segmentBuffer,
			string overWrite,
			string settingName)
		{
			VerifyObjectState();
			// The segment content is passed as a string, documented as up to 10.24 KB, and is not
			// length-checked here.
			int rawResult = RawSegmentLoadFromBuffer(segmentBuffer, overWrite, settingName);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","SegmentLoadFromBuffer");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to SegmentLoadFromBuffer.
		/// Load segment data from buffer into a frames segment setting.
		/// </summary>
		/// <param name="segmentBuffer">
		/// Contains the configuration written in the file format for trace settings. Buffer length up to 10.24 Kbyte.
		/// </param>
		/// <param name="overWrite">
		/// Controls, weather an existing setting is overwritten or a new setting created.
		/// </param>
		/// <param name="settingName">
		/// The name of the new setting, the segment will be written into.
		/// </param>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawSegmentLoadFromBuffer(
			string segmentBuffer,
			string overWrite,
			string settingName)
		{
			// The buffer string is forwarded whole to the driver.
			int rawResult = hp81200_segmentLoadFromBuffer(ViSessionHandle, segmentBuffer, overWrite, settingName);
			return rawResult;
		}
		
		/// <summary>
		/// Save segment data from a frames segment setting into a file. Refer to <see cref="RawSegmentSaveToFile"/> for low level details.
		/// </summary>
		/// <param name="fileName">
		/// The name of the file with the configuration written in the file format for trace settings.
		/// </param>
		/// <param name="settingName">
		/// The name of the setting containing the segment which will be saved. Refer to <see cref="RawSegmentSaveToFile"/> for possible values.
		/// </param>
		/// <param name="segmentName">
		/// The unique segment name of the segment data, which will be read out out of this setting.
		/// </param>
		/// <exception cref="VxipnpException">Thrown if the SegmentSaveToFile parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void SegmentSaveToFile(
			string fileName,
			string settingName,
			string segmentName)
		{
			VerifyObjectState();
			// The setting and segment names select what is saved, and the driver creates or writes
			// the named file.
			int rawResult = RawSegmentSaveToFile(fileName, settingName, segmentName);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","SegmentSaveToFile");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to SegmentSaveToFile.
		/// Save segment data from a frames segment setting into a file.
		/// </summary>
		/// <param name="fileName">
		/// The name of the file with the configuration written in the file format for trace settings.
		/// </param>
		/// <param name="settingName">
		/// The name of the setting containing the segment which will be saved. Refer to <see cref="RawSegmentSaveToFile"/> for possible values.
		/// </param>
		/// <param name="segmentName">
		/// The unique segment name of the segment data, which will be read out out of this setting.
		/// </param>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawSegmentSaveToFile(
			string fileName,
			string settingName,
			string segmentName)
		{
			// The file name comes first here, unlike the buffer variant, where the output builder
			// comes last.
			int rawResult = hp81200_segmentSaveToFile(ViSessionHandle, fileName, settingName, segmentName);
			return rawResult;
		}
		
		/// <summary>
		/// Save segment data from a frames segment setting into a buffer. Refer to <see cref="RawSegmentSaveToBuffer"/> for low level details.
		/// </summary>
		/// <param name="settingName">
		/// The name of the setting containing the segment which will be saved. Refer to <see cref="RawSegmentSaveToFile"/> for possible values.
		/// </param>
		/// <param name="segmentName">
		/// The unique segment name of the segment data, which will be read out out of this setting.
		/// </param>
		/// <param name="bufferSize">
		/// Max buffer that can be handled by the segmentBuffer.  segmentBuffer can hold up to 10.240 characters at maximum, should be according to that value.
		/// </param>
		/// <param name="segmentBuffer">
		/// Contains the configuration written in the file format for trace settings.
		/// </param>
		/// <exception cref="VxipnpException">Thrown if the SegmentSaveToBuffer parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void SegmentSaveToBuffer(
			string settingName,
			string segmentName,
			int bufferSize,
			StringBuilder segmentBuffer)
		{
			VerifyObjectState();
			// The documented maximum of 10,240 characters applies to segmentBuffer. Size the
			// builder and bufferSize to match.
			int rawResult = RawSegmentSaveToBuffer(settingName, segmentName, bufferSize, segmentBuffer);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","SegmentSaveToBuffer");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to SegmentSaveToBuffer.
		/// Save segment data from a frames segment setting into a buffer.
		/// </summary>
		/// <param name="settingName">
		/// The name of the setting containing the segment which will be saved. Refer to <see cref="RawSegmentSaveToFile"/> for possible values.
		/// </param>
		/// <param name="segmentName">
		/// The unique segment name of the segment data, which will be read out out of this setting.
		/// </param>
		/// <param name="bufferSize">
		/// Max buffer that can be handled by the segmentBuffer.  segmentBuffer can hold up to 10.240 characters at maximum, should be according to that value.
		/// </param>
		/// <param name="segmentBuffer">
		/// Contains the configuration written in the file format for trace settings.
		/// </param>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawSegmentSaveToBuffer(
			string settingName,
			string segmentName,
			int bufferSize,
			StringBuilder segmentBuffer)
		{
			// The output builder is the last argument, after the size the driver is allowed to
			// use.
			int rawResult = hp81200_segmentSaveToBuffer(ViSessionHandle, settingName, segmentName, bufferSize, segmentBuffer);
			return rawResult;
		}
		
		/// <summary>
		/// Returns the currently loaded setting naMe.  Refer to <see cref="RawSettingCurrentNameQ"/> for low level details.
		/// </summary>
		/// <param name="currentSettingName">
		/// The name of the currently loaded setting.
		/// </param>
		/// <exception cref="VxipnpException">Thrown if the SettingCurrentNameQ parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void SettingCurrentNameQ(
			StringBuilder currentSettingName)
		{
			VerifyObjectState();
			// No length is passed, so the capacity of currentSettingName alone bounds the name the
			// driver writes.
			int rawResult = RawSettingCurrentNameQ(currentSettingName);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","SettingCurrentNameQ");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to SettingCurrentNameQ.
		/// Returns the currently loaded setting naMe.
		/// </summary>
		/// <param name="currentSettingName">
		/// The name of the currently loaded setting.
		/// </param>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawSettingCurrentNameQ(
			StringBuilder currentSettingName)
		{
			// The caller's builder is handed straight to the driver.
			int rawResult = hp81200_settingCurrentName_Q(ViSessionHandle, currentSettingName);
			return rawResult;
		}
		
		/// <summary>
		/// Loads a setting into the instrument.  Refer to <see cref="RawSettingLoad"/> for low level details.
		/// </summary>
		/// <param name="settingName">
		/// Name of the setting that is to be loaded. Refer to <see cref="RawSettingLoad"/> for possible values.
		/// </param>
		/// <exception cref="VxipnpException">Thrown if the SettingLoad parameters are invalid (also see <see cref="VxipnpDriver.ErrorMessage"/>), or if the low level driver returned a failure.</exception>
		public void SettingLoad(
			string settingName)
		{
			VerifyObjectState();
			// The setting name is passed unchanged. Whether that setting exists is reported only
			// through the driver status.
			int rawResult = RawSettingLoad(settingName);
			SetLastStatusCode(rawResult);
			if (VisaUtil.Failed(rawResult)) 
			{
				string errorMessage = null;
				string exceptionMessage = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref errorMessage);}
				catch (Exception) {}	// don't check for exceptions, let driver error throw
				exceptionMessage = String.Format(exceptionMessage, rawResult, "VXIplug&play","SettingLoad");
				if (errorMessage != null) exceptionMessage = errorMessage + "\n" + exceptionMessage;
				throw new VxipnpException(exceptionMessage, rawResult);
			}
		}
		
		/// <summary>
		/// Low level driver call to SettingLoad.
		/// Loads a setting into the instrument.
		/// </summary>
		/// <param name="settingName">
		/// Name of the setting that is to be loaded.
		/// </param>
		/// <returns>
		/// The status code returned by the low level driver function for the operation.
		/// Refer to <see cref="VxipnpDriver.ErrorMessage"/> for details on interpreting the return value.
		/// </returns>
		private int RawSettingLoad(
			string settingName)
		{
			// The driver loads the named setting into the instrument on this session.
			int rawResult = hp81200_settingLoad(ViSessionHandle, settingName);
			return rawResult;
		}
		
#endregion
    }
}
