using System;
using System.Runtime.InteropServices;
using System.Text;

using Agilent.TMFramework.InstrumentIO;
using Agilent.TMFramework.InstrumentDriverInterop;
using Agilent.TMFramework.InstrumentDriverInterop.Generic;

namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
	/// <summary>
	/// Summary description for Hp81200.
	/// </summary>
	public partial class Hp81200 : VxipnpDriver
	{
		// Method=ConnectorChannelAddModeQ, PublicationLevel=UR
		/// <summary>
		/// This operation provides information about the protocol used for assigning channel numbers to physical connectors'.
		/// This command is only available for PLL-clock modules.
		/// </summary>
		/// <param name="clockGroupNumber">
		/// clockGroupNumber specifies which clock group the module belongs to.
		/// Range:
		///     1 to 15
		/// Default:
		///     1
		/// </param>
		/// <param name="moduleNumber">
		/// moduleNumber is used to select a specific module in a clock group.
		/// Range:
		///     1 to 12
		/// Default:
		///     1
		/// </param>
		/// <param name="connectorNumber">
		/// connectorNumber selects a specific connector on the module selected by moduleNumber.
		/// Range:
		///     1 to 8 (HP 81142B)
		///     1 to 6 (HP 81143B)
		///     1 to 4 (HP 81130B)
		///     1 to 3 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="channelAddMode">
		/// channelAddMode defines the protocol used for numbering the physical connectors in a module regarding their channel numbers.
		/// Format:
		///     A string containing any of the following valid values:
		///         &lt;name&gt;                               &lt;value&gt;    &lt;description&gt;
		///         CONN            0        The channel number is assigned by the selected connector only.
		///         NONE            1        The channel number for each connector is always one.
		/// </param>
		/// <remarks>
		/// <para>Supporting Instruments:
		/// </para><para>  HP 81110A
		/// </para><para>  HP 81130A
		/// </para><para>  HP 81131A
		/// </para><para>  HP 81142B
		/// </para><para>  HP 81143B
		/// </para>
		/// </remarks>
		public void ConnectorChannelAddModeQ(int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder channelAddMode)
		{
			// Runs before the session handle is read, so whatever state check it makes comes
			// before any native call is attempted.
			VerifyObjectState();

			// The Raw wrapper only returns the native status. Recording it and turning failures
			// into exceptions happen here, so code that calls a Raw method directly gets neither.
			int statusCode = RawConnectorChannelAddModeQ(clockGroupNumber, moduleNumber, connectorNumber, channelAddMode);
			// LastStatusCode must be set before the failure branch, because RawErrorMessage below
			// is handed LastStatusCode rather than the local statusCode. Moving this line after
			// the lookup would fetch the text for the previous call's code.
			SetLastStatusCode(statusCode);
			// Only codes that VisaUtil.Failed reports as failures reach the throw. Every other
			// code returns normally and stays readable through LastStatusCode.
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				// The resource template receives three arguments: the status code as {0}, the
				// driver kind as {1} and the method name as {2}. A placeholder index above 2 makes
				// string.Format throw FormatException, which would replace the driver exception.
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				// Any exception from the message lookup is swallowed so that the VxipnpException
				// carrying the native status code is what reaches the caller. If the lookup throws
				// before assigning, warning stays null and only the formatted template is used.
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				// The method name is a literal, not taken from reflection. Renaming the public
				// method leaves the old name in error messages unless this string is changed too.
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "ConnectorChannelAddModeQ");
				// With lookup text "A" and formatted text "B", the message becomes "A\nB". When
				// the lookup produced nothing, the message is the formatted template alone.
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_connectorChannelAddMode_Q, PublicationLevel=RV
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorChannelAddMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorChannelAddMode_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder channelAddMode);
	
		//Wrapper
		private int RawConnectorChannelAddModeQ(int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder channelAddMode)
		{
			
			// The caller's StringBuilder is passed as a writable ANSI buffer of its current
			// Capacity, and no length goes with it. The caller must size the builder for the
			// longest mode name, e.g. "CONN" or "NONE" at 4 characters, before calling.
			int statusCode = hp81200_connectorChannelAddMode_Q(base.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, channelAddMode);
			// The status is returned unchanged; this wrapper neither records it nor throws.
			return statusCode;
		}
	
		// Method=PortInputState, PublicationLevel=CP
		/// <summary>
		/// This operation sets the status of port FAIL output signal.
		/// </summary>
		/// <param name="portNumber">
		/// portNumber specifies which I/O port is being selected.
		/// Range:
		///     1 to 8 (HP 81142B or HP 81130B)
		///     1 to 4 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="state">
		/// state defines the input data fail settings. When programmed to High or Compare certain
		/// trigger conditions will set the FAIL output true. The signal is read by the PGXX
		/// Master Control Program (MCP) once per clock cycle and may be used by the MCP
		/// conditional branching instructions. The actual reporting of a FAIL event back to the
		/// MCP is delayed by several clock cycles by systematic delays in the module.
		/// To ensure proper arming of trigger conditions, the Internal Timing Reference must not be
		/// operating when programming the FAIL handling.
		/// For description of all HP 81110A, HP 81130A, HP 81131A, HP 81142B and HP 81143B settings, see the related
		/// section in the User's Manual.
		/// </param>
		/// <remarks>
		/// <para>Supporting Instruments:
		/// </para><para>  HP 81110A
		/// </para><para>  HP 81130A
		/// </para><para>  HP 81131A
		/// </para><para>  HP 81142B
		/// </para><para>  HP 81143B
		/// </para>
		/// </remarks>
		public void PortInputState(int portNumber, string state)
		{
			// Nothing here stops the Internal Timing Reference. Per the state description it must
			// not be running while FAIL handling is programmed, or trigger conditions may not arm.
			VerifyObjectState();

			// The state text goes to the driver as given, with no validation or case change here;
			// an unknown value shows up only as a failing status.
			int statusCode = RawPortInputState(portNumber, state);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "PortInputState");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_portInputState, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputState", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputState(int vi, int portNum, string state);
	
		//Wrapper
		private int RawPortInputState(int portNumber, string state)
		{
			
			// The string is marshaled as a null-terminated ANSI string, because the import sets no
			// CharSet and C# defaults to Ansi.
			int statusCode = hp81200_portInputState(base.ViSessionHandle, portNumber, state);
			return statusCode;
		}
	
		// Method=PortInputStateQ, PublicationLevel=CP
		/// <summary>
		/// This operation queries the status of port FAIL output signal.
		/// </summary>
		/// <param name="portNumber">
		/// portNumber specifies which I/O port is being selected.
		/// Range:
		///     1 to 8 (HP 81142B or HP 81130B)
		///     1 to 4 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="state">
		/// state defines the input data fail settings.
		/// For description of all HP 81110A, HP 81130A, HP 81131A, HP 81142B and HP 81143B settings, see the related section in the
		/// User's Manual.
		/// </param>
		/// <remarks>
		/// <para>Supporting Instruments:
		/// </para><para>  HP 81110A
		/// </para><para>  HP 81130A
		/// </para><para>  HP 81131A
		/// </para><para>  HP 81142B
		/// </para><para>  HP 81143B
		/// </para>
		/// </remarks>
		public void PortInputStateQ(int portNumber, System.Text.StringBuilder state)
		{
			// Runs before the session handle is read, like every public method in this class.
			VerifyObjectState();

			// The caller owns the StringBuilder and must give it enough Capacity before the call,
			// since the driver receives no length.
			int statusCode = RawPortInputStateQ(portNumber, state);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "PortInputStateQ");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_portInputState_Q, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputState_Q(int vi, int portNum, System.Text.StringBuilder state);
	
		//Wrapper
		private int RawPortInputStateQ(int portNumber, System.Text.StringBuilder state)
		{
			
			// The native side writes the state name into the builder's buffer; its contents after
			// a failing status are not a result.
			int statusCode = hp81200_portInputState_Q(base.ViSessionHandle, portNumber, state);
			return statusCode;
		}
	
		// Method=PortInputLevel, PublicationLevel=CP
		/// <summary>
		/// This operation defines a set of thresholds &amp; hysteresis valus that determine the logic voltage the FAIL output signals.
		/// </summary>
		/// <param name="portNumber">
		/// portNumber specifies which I/O port is being selected.
		/// Range:
		///     1 to 8
		///     1 to 4 (HP 81132B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="terminationVoltage">
		/// terminationVoltage defines the threshold for the termination voltage programming for the FAIL
		/// output of PGXX modules.
		/// Range:
		///     0.5 to 5.0 (HP 81130A, HP 81142B and HP 81143B)
		///     1.0 to 3.0  (HP 81131A)
		///     2.0 to 4.0  (HP 81110A)
		///     Resolution 0.1
		/// Default:
		///     2.0
		/// </param>
		/// <param name="threshold">
		/// threshold defines the threshold for the logical thresholds levels for the FAIL output of the
		/// PGXX modules.
		/// Range:
		///     0.0 to 0.75*VTERM (HP 81130A, HP 81142B and HP 81143B
		///     0.0V to 1.25V  (HP 81131A)
		///     0.5V to 1.25V  (HP 81110A)
		///     Resolution 0.1
		/// Default:
		///     0.75V (HP 81130A, HP 81142B and HP 81143B)
		///     1.25V (HP 81131A)
		///     1.25V (HP 81110A)
		/// </param>
		/// <param name="internalImpedance">
		/// internalImpedance defines the internal impedance of the FAIL output of the PGXX modules.
		/// Range:
		///     0.05 to 5.5 (HP 81130A, HP 81142B and HP 81143B)
		///     1.0 to 500  (HP 81131A and HP 81110A)
		///     Resolution 0.01
		/// Default:
		///     5.5 (HP 81130A, HP 81142B and HP 81143B)
		///     50 (HP 81131A and HP 81110A)
		/// </param>
		/// <param name="serialImpedance">
		/// serialImpedance defines the serial impedance of the FAIL output of the HP 81132B, HP 81110A
		/// and HP 81149A modules.
		/// Range:
		///     Resolution 0.01
		/// Default:
		///     50
		/// </param>
		/// <remarks>
		/// <para>Supporting Instruments:
		/// </para><para>  HP 81110A
		/// </para><para>  HP 81130A
		/// </para><para>  HP 81131A
		/// </para><para>  HP 81132A
		/// </para><para>  HP 81142B
		/// </para><para>  HP 81143B
		/// </para><para>  HP 81149A
		/// </para>
		/// </remarks>
		public void PortInputLevel(int portNumber, double terminationVoltage, double threshold, double internalImpedance, double serialImpedance)
		{
			// The threshold limit on some modules depends on the termination voltage, so the pair
			// must be chosen together. Lowering terminationVoltage from 2.0 V to 1.0 V cuts the
			// allowed threshold from 1.5 V to 0.75 V.
			VerifyObjectState();

			// Values are passed through without range checks here; out-of-range input comes back
			// as a failing status and becomes a VxipnpException. On modules whose threshold limit
			// is 0.75*VTERM, a termination voltage of 2.0 V allows thresholds up to 1.5 V.
			int statusCode = RawPortInputLevel(portNumber, terminationVoltage, threshold, internalImpedance, serialImpedance);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "PortInputLevel");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_portInputLevel, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputLevel", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputLevel(int vi, int portNum, double terminationVoltage, double threshold, double internalImpedance, double serialImpedance);
	
		//Wrapper
		private int RawPortInputLevel(int portNumber, double terminationVoltage, double threshold, double internalImpedance, double serialImpedance)
		{
			
			// All four level values are doubles, so swapping two of them still compiles. Their
			// order must match the native signature: termination voltage, threshold, internal
			// impedance, serial impedance.
			int statusCode = hp81200_portInputLevel(base.ViSessionHandle, portNumber, terminationVoltage, threshold, internalImpedance, serialImpedance);
			return statusCode;
		}
	
		// Method=PortInputLevelQ, PublicationLevel=CP
		/// <summary>
		/// This operation queries the set of thresholds &amp; hysteresis values that determine the logic voltage the FAIL output signals.
		/// </summary>
		/// <param name="portNumber">
		/// portNumber specifies which I/O port is being selected.
		/// Range:
		///     1 to 8
		///     1 to 4 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="terminationVoltage">
		/// terminationVoltage defines the threshold for the termination voltage programming for the FAIL
		/// output of PGXX modules.
		/// </param>
		/// <param name="threshold">
		/// threshold defines the threshold for the logical thresholds levels for the FAIL output of the
		/// PGXX modules.
		/// </param>
		/// <param name="internalImpedance">
		/// internalImpedance defines the internal impedance of the FAIL output of the PGXX modules.
		/// </param>
		/// <param name="serialImpedance">
		/// serialImpedance defines the serial impedance of the FAIL output of the HP 81132A, HP 81110A
		/// and HP 81149A modules.
		/// </param>
		public void PortInputLevelQ(int portNumber, ref double terminationVoltage, ref double threshold, ref double internalImpedance, ref double serialImpedance)
		{
			VerifyObjectState();

			// The four doubles are passed by reference, so their incoming values also reach the
			// native call. When this throws, they hold whatever the driver left and must not be
			// read as results.
			int statusCode = RawPortInputLevelQ(portNumber, ref terminationVoltage, ref threshold, ref internalImpedance, ref serialImpedance);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "PortInputLevelQ");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_portInputLevel_Q, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputLevel_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputLevel_Q(int vi, int portNum, ref double terminationVoltage, ref double threshold, ref double internalImpedance, ref double serialImpedance);
	
		//Wrapper
		private int RawPortInputLevelQ(int portNumber, ref double terminationVoltage, ref double threshold, ref double internalImpedance, ref double serialImpedance)
		{
			
			// Each ref double is passed as a pointer the driver writes through; the native
			// argument order must match this one exactly.
			int statusCode = hp81200_portInputLevel_Q(base.ViSessionHandle, portNumber, ref terminationVoltage, ref threshold, ref internalImpedance, ref serialImpedance);
			return statusCode;
		}
	
		// Method=PortSamplEdgeAbs, PublicationLevel=CP
		/// <summary>
		/// This operation sets the absolute time delay of FAIL sampling signal.
		/// </summary>
		/// <param name="portNumber">
		/// portNumber specifies which I/O port is being selected.
		/// Range:
		///     1 to 8 (HP 81142B or HP 81130B)
		///     1 to 4 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="samplingEdgeAbs">
		/// samplingEdgeAbs defines the delay of the FAIL sampling edge with respect to the beginning
		/// of the vector cycle. The delay is programmed in seconds.
		/// Range:
		///     -50ns to 950ns (HP 81130A, HP 81142B and HP 81143B)
		///     -250ns to 750ns (HP 81131A)
		///     -250ns to 750ns (HP 81110A)
		///     Resolution is 0.1ns
		///     For Clock-rate lower than 600MHz, range:
		///     -165*Clock period to 63*Clock period (HP 81142B or HP 81130B)
		///     -65*Clock period to 34*Clock period (HP 81131B)
		///     -131*Clock period to 51*Clock period (HP 81110A)
		///     Resolution is Clock Period/256
		/// Default:
		///     0.1E-06 sec
		/// </param>
		/// <remarks>
		/// <para>Supporting Instruments:
		/// </para><para>  HP 81110A
		/// </para><para>  HP 81130A
		/// </para><para>  HP 81131A
		/// </para><para>  HP 81142B
		/// </para><para>  HP 81143B
		/// </para>
		/// </remarks>
		public void PortSamplEdgeAbs(int portNumber, double samplingEdgeAbs)
		{
			// The Raw methods skip this check and the status handling; only the public methods
			// apply both.
			VerifyObjectState();

			// The delay is in seconds, not nanoseconds: the default 100 ns is 0.1E-06 and -50 ns
			// is -50E-09. Passing 100 for 100 ns would be read as 100 seconds.
			int statusCode = RawPortSamplEdgeAbs(portNumber, samplingEdgeAbs);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "PortSamplEdgeAbs");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_portSamplEdgeAbs, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portSamplEdgeAbs", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portSamplEdgeAbs(int vi, int portNum, double samplingEdgeAbs);
	
		//Wrapper
		private int RawPortSamplEdgeAbs(int portNumber, double samplingEdgeAbs)
		{
			
			// At a clock below 600 MHz the documented limits scale with the period. At 100 MHz (10
			// ns period) on the first module group, the range is -1650 ns to 630 ns in steps of 10
			// ns / 256, about 39 ps.
			int statusCode = hp81200_portSamplEdgeAbs(base.ViSessionHandle, portNumber, samplingEdgeAbs);
			return statusCode;
		}
	
		// Method=PortSamplEdgeAbsQ, PublicationLevel=CP
		/// <summary>
		/// This operation queries the absolute time delay of FAIL sampling signal.
		/// </summary>
		/// <param name="portNumber">
		/// portNumber specifies which I/O port is being selected.
		/// Range:
		///     1 to 8 (HP 81142B or HP 81130B)
		///     1 to 4 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="samplingEdgeAbs">
		/// samplingEdgeAbs defines the delay of the FAIL sampling edge with respect to the beginning
		/// of the vector cycle. The delay is programmed in seconds.
		/// </param>
		public void PortSamplEdgeAbsQ(int portNumber, ref double samplingEdgeAbs)
		{
			VerifyObjectState();

			// The returned delay is in seconds, like the value set by PortSamplEdgeAbs.
			int statusCode = RawPortSamplEdgeAbsQ(portNumber, ref samplingEdgeAbs);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "PortSamplEdgeAbsQ");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_portSamplEdgeAbs_Q, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portSamplEdgeAbs_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portSamplEdgeAbs_Q(int vi, int portNum, ref double samplingEdgeAbs);
	
		//Wrapper
		private int RawPortSamplEdgeAbsQ(int portNumber, ref double samplingEdgeAbs)
		{
			
			// The ref double is written by the driver through a pointer; after a failing status
			// its value is not a result.
			int statusCode = hp81200_portSamplEdgeAbs_Q(base.ViSessionHandle, portNumber, ref samplingEdgeAbs);
			return statusCode;
		}
	
		// Method=PortSamplEdgeCycles, PublicationLevel=CP
		/// <summary>
		/// This operation sets the beginning of the compare window as a function of clock cycles and precycles.  
		/// </summary>
		/// <remarks>
		/// The default setting for Cycles is the value of Precycles while the default value for Offset is zero.
		/// The beginning of the strobe window in a module corresponds to a time equal to the Cycles times the Clock Period plus the Offset, before the beginning of the vector cycle.
		/// </remarks>
		/// <param name="portNumber">
		/// portNumber specifies which I/O port is being selected.
		/// Range:
		///     1 to 8 (HP 81142B or HP 81130B)
		///     1 to 4 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="cycles">
		/// cycles defines the number of clock cycles that the FAIL sampling edge precedes the
		/// vector cycle.
		/// Range:
		///     -16 to 127
		/// Default:
		///     0
		/// </param>
		/// <param name="offset">
		/// offset defines the delay of the FAIL sampling edge with respect to the beginning of the clock
		/// cycle as specified by the cycles parameter.
		/// Range:
		///     -50ns to 949.998ns (HP 81130A, HP 81142B and HP 81143B)
		///     -250ns to 749.998ns (HP 81131A and HP 81110A)
		///     For Clock-rate lower than 600MHz, range:
		///     -165* Clock period to 63 * Clock period  (HP 81130A, HP 81142B, HP 81143B)
		///     -65* Clock period to 34 * Clock period  (HP 81131A)
		///     -131* Clock period to 51 * Clock period  (HP 811110A)
		/// Default:
		///     0.1E-06 sec
		/// </param>
		/// <remarks>
		/// <para>Supporting Instruments:
		/// </para><para>  HP 81110A
		/// </para><para>  HP 81130A
		/// </para><para>  HP 81131A
		/// </para><para>  HP 81142B
		/// </para><para>  HP 81143B
		/// </para>
		/// </remarks>
		public void PortSamplEdgeCycles(int portNumber, double cycles, double offset)
		{
			// Default cycles equals the Precycles value and default offset is zero. These defaults
			// are not applied here; both arguments are always sent as given.
			VerifyObjectState();

			// The strobe window begins Cycles * ClockPeriod + Offset before the vector cycle. At
			// 100 MHz (10 ns period), cycles 3 and offset 2 ns put it 32 ns early.
			int statusCode = RawPortSamplEdgeCycles(portNumber, cycles, offset);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "PortSamplEdgeCycles");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_portSamplEdgeCycles, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portSamplEdgeCycles", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portSamplEdgeCycles(int vi, int portNum, double cycles, double offset);
	
		//Wrapper
		private int RawPortSamplEdgeCycles(int portNumber, double cycles, double offset)
		{
			
			// cycles travels as a double to match the native signature, although the documented
			// range is whole numbers from -16 to 127. cycles and offset are both doubles, so
			// swapping them still compiles.
			int statusCode = hp81200_portSamplEdgeCycles(base.ViSessionHandle, portNumber, cycles, offset);
			return statusCode;
		}
	
		// Method=PortSamplEdgeCyclesQ, PublicationLevel=CP
		/// <summary>
		/// This operation queries the beginning of the window as a function of clock cycles.  
		/// </summary>
		/// <remarks>
		/// The beginning of the strobe window in a module
		/// corresponds to a time equal to the Cycles times the Clock Period
		/// plus the Offset, before the beginning of the vector cycle.
		/// </remarks>
		/// <param name="portNumber">
		/// portNumber specifies which I/O port is being selected.
		/// Range:
		///     1 to 8 (HP 81142B or HP 81130B)
		///     1 to 4 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="cycles">
		/// cycles defines the number of clock cycles that the FAIL sampling edge precedes the
		/// vector cycle.
		/// </param>
		/// <param name="offset">
		/// offset defines the delay of the FAIL sampling edge with respect to the beginning of the clock
		/// cycle as specified by the cycles parameter.
		/// </param>
		public void PortSamplEdgeCyclesQ(int portNumber, ref double cycles, ref double offset)
		{
			VerifyObjectState();

			// cycles and offset come back from the same native call. Read them together, since the
			// window start is Cycles * ClockPeriod + Offset.
			int statusCode = RawPortSamplEdgeCyclesQ(portNumber, ref cycles, ref offset);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "PortSamplEdgeCyclesQ");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_portSamplEdgeCycles_Q, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portSamplEdgeCycles_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portSamplEdgeCycles_Q(int vi, int portNum, ref double cycles, ref double offset);
	
		//Wrapper
		private int RawPortSamplEdgeCyclesQ(int portNumber, ref double cycles, ref double offset)
		{
			
			// Both ref doubles are written by the driver; the order cycles, then offset, must
			// match the native signature.
			int statusCode = hp81200_portSamplEdgeCycles_Q(base.ViSessionHandle, portNumber, ref cycles, ref offset);
			return statusCode;
		}
	
		// Method=TerminalInputState, PublicationLevel=CP
		/// <summary>
		/// This operation sets the status of terminal FAIL output signal.
		/// </summary>
		/// <param name="portNumber">
		/// portNumber specifies which I/O port is being selected.
		/// Range:
		///     1 to 8 (HP 81142B or HP 81130B)
		///     1 to 4 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="terminalNumber">
		/// terminalNumber defines which terminal of the physical connector corresponding to
		/// portNumber is being selected.
		/// Range:
		///     1
		/// Default:
		///     1
		/// </param>
		/// <param name="state">
		/// state defines the input data fail settings.
		/// For description of all HP 81110A, HP 81130A, HP 81131A, HP 81142B and HP 81143B settings, see the related section in the
		/// User's Manual.
		/// </param>
		/// <remarks>
		/// <para>Supporting Instruments:
		/// </para><para>  HP 81110A
		/// </para><para>  HP 81130A
		/// </para><para>  HP 81131A
		/// </para><para>  HP 81142B
		/// </para><para>  HP 81143B
		/// </para>
		/// </remarks>
		public void TerminalInputState(int portNumber, int terminalNumber, string state)
		{
			VerifyObjectState();

			// terminalNumber is documented with 1 as its only value, but it is passed through
			// unchanged; other values are left to the driver to reject.
			int statusCode = RawTerminalInputState(portNumber, terminalNumber, state);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "TerminalInputState");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_terminalInputState, PublicationLevel=RV
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputState", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputState(int vi, int portNumber, int terminalNumber, string state);
	
		//Wrapper
		private int RawTerminalInputState(int portNumber, int terminalNumber, string state)
		{
			
			// portNumber and terminalNumber are both ints and sit next to each other, so swapping
			// them compiles silently. Their order must match the native signature.
			int statusCode = hp81200_terminalInputState(base.ViSessionHandle, portNumber, terminalNumber, state);
			return statusCode;
		}
	
		// Method=TerminalInputStateQ, PublicationLevel=CP
		/// <summary>
		/// This operation queries the status of terminal FAIL output signal.
		/// </summary>
		/// <param name="portNumber">
		/// portNumber specifies which I/O port is being selected.
		/// Range:
		///     1 to 8 (HP 81142B or HP 81130B)
		///     1 to 4 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="terminalNumber">
		/// terminalNumber defines which terminal of the physical connector corresponding to
		/// portNumber is being selected.
		/// Range:
		///     1
		/// Default:
		///     1
		/// </param>
		/// <param name="state">
		/// state defines the input data fail settings.
		/// For description of all HP 81110A, HP 81130A, HP 81131A, HP 81142B and HP 81143B settings, see the related section in the
		/// User's Manual.
		/// </param>
		/// <remarks>
		/// <para>Supporting Instruments:
		/// </para><para>  HP 81110A
		/// </para><para>  HP 81130A
		/// </para><para>  HP 81131A
		/// </para><para>  HP 81142B
		/// </para><para>  HP 81143B
		/// </para>
		/// </remarks>
		public void TerminalInputStateQ(int portNumber, int terminalNumber, System.Text.StringBuilder state)
		{
			VerifyObjectState();

			// Same addressing as TerminalInputState: the port selects the connector, and
			// terminalNumber selects a terminal on it.
			int statusCode = RawTerminalInputStateQ(portNumber, terminalNumber, state);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "TerminalInputStateQ");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_terminalInputState_Q, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputState_Q(int vi, int portNumber, int terminalNumber, System.Text.StringBuilder state);
	
		//Wrapper
		private int RawTerminalInputStateQ(int portNumber, int terminalNumber, System.Text.StringBuilder state)
		{
			
			// The state name is written into the caller's builder with no length passed, so
			// Capacity must cover the longest expected name.
			int statusCode = hp81200_terminalInputState_Q(base.ViSessionHandle, portNumber, terminalNumber, state);
			return statusCode;
		}
	
		// Method=TerminalInputLevel, PublicationLevel=CP
		/// <summary>
		/// This operation defines a set of thresholds &amp; hysteresis valus that determine the logic voltage the FAIL output signals.
		/// </summary>
		/// <param name="portNumber">
		/// portNumber specifies which I/O port is being selected.
		/// Range:
		///     1 to 8 (HP 81142B or HP 81130B)
		///     1 to 4 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="terminalNumber">
		/// terminalNumber defines which terminal of the physical connector corresponding to
		/// portNumber is being selected.
		/// Range:
		///     1
		/// Default:
		///     1
		/// </param>
		/// <param name="terminationVoltage">
		/// terminationVoltage defines the threshold for the termination voltage programming for the FAIL
		/// output of PGXX modules.
		/// Range:
		///     0.5 to 5.0 (HP 81130A, HP 81142B and HP 81143B)
		///     1.0 to 3.0  (HP 81131A)
		///     2.0 to 4.0  (HP 81110A)
		///     Resolution 0.1
		/// Default:
		///     2.0
		/// </param>
		/// <param name="threshold">
		/// threshold defines the threshold for the logical thresholds levels for the FAIL output of the
		/// PGXX modules.
		/// Range:
		///     0.0 to 0.75*VTERM (HP 81130A, HP 81142B and HP 81143B
		///     0.0V to 1.25V  (HP 81131A)
		///     0.5V to 1.25V  (HP 81110A)
		///     Resolution 0.1
		/// Default:
		///     0.75V (HP 81130A, HP 81142B and HP 81143B)
		///     1.25V (HP 81131A)
		///     1.25V (HP 81110A)
		/// </param>
		/// <param name="internalImpedance">
		/// internalImpedance defines the internal impedance of the FAIL output of the PGXX modules.
		/// Range:
		///     0.05 to 5.5 (HP 81130A, HP 81142B and HP 81143B)
		///     1.0 to 500  (HP 81131A and HP 81110A)
		///     Resolution 0.01
		/// Default:
		///     5.5 (HP 81130A, HP 81142B and HP 81143B)
		///     50 (HP 81131A and HP 81110A)
		/// </param>
		/// <param name="serialImpedance">
		/// serialImpedance defines the serial impedance of the FAIL output of the HP 81132B, HP 81110A
		/// and HP 81149A modules.
		/// Range:
		///     Resolution 0.01
		/// Default:
		///     50
		/// </param>
		/// <remarks>
		/// <para>Supporting Instruments:
		/// </para><para>  HP 81110A
		/// </para><para>  HP 81130A
		/// </para><para>  HP 81131A
		/// </para><para>  HP 81132A
		/// </para><para>  HP 81142B
		/// </para><para>  HP 81143B
		/// </para><para>  HP 81149A
		/// </para>
		/// </remarks>
		public void TerminalInputLevel(int portNumber, int terminalNumber, double terminationVoltage, double threshold, double internalImpedance, double serialImpedance)
		{
			VerifyObjectState();

			// Takes the same four level values as PortInputLevel, plus a terminal on the port. On
			// some modules the threshold limit is 0.75 times the termination voltage given in the
			// same call.
			int statusCode = RawTerminalInputLevel(portNumber, terminalNumber, terminationVoltage, threshold, internalImpedance, serialImpedance);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "TerminalInputLevel");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_terminalInputLevel, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputLevel", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputLevel(int vi, int portNumber, int terminalNumber, double terminationVoltage, double threshold, double internalImpedance, double serialImpedance);
	
		//Wrapper
		private int RawTerminalInputLevel(int portNumber, int terminalNumber, double terminationVoltage, double threshold, double internalImpedance, double serialImpedance)
		{
			
			// Two leading ints and four doubles in a row: any swap within either group compiles.
			// The order must match the native export exactly.
			int statusCode = hp81200_terminalInputLevel(base.ViSessionHandle, portNumber, terminalNumber, terminationVoltage, threshold, internalImpedance, serialImpedance);
			return statusCode;
		}
	
		// Method=TerminalInputLevelQ, PublicationLevel=CP
		/// <summary>
		/// This operation queries the set of thresholds &amp; hysteresis values that determine the logic voltage the FAIL output signals.
		/// </summary>
		/// <param name="portNumber">
		/// portNumber specifies which I/O port is being selected.
		/// Range:
		///     1 to 8 (HP 81142B or HP 81130B)
		///     1 to 4 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="terminalNumber">
		/// terminalNumber defines which terminal of the physical connector corresponding to
		/// portNumber is being selected.
		/// Range:
		///     1
		/// Default:
		///     1
		/// </param>
		/// <param name="terminationVoltage">
		/// terminationVoltage defines the threshold for the termination voltage programming for the FAIL
		/// output of PGXX modules.
		/// </param>
		/// <param name="threshold">
		/// threshold defines the threshold for the logical thresholds levels for the FAIL output of the
		/// PGXX modules.
		/// </param>
		/// <param name="internalImpedance">
		/// internalImpedance defines the internal impedance of the FAIL output of the PGXX modules.
		/// </param>
		/// <param name="serialImpedance">
		/// serialImpedance defines the serial impedance of the FAIL output of the HP 81132A, HP 81110A
		/// and HP 81149A modules.
		/// </param>
		public void TerminalInputLevelQ(int portNumber, int terminalNumber, ref double terminationVoltage, ref double threshold, ref double internalImpedance, ref double serialImpedance)
		{
			VerifyObjectState();

			// When this throws, the four ref doubles may hold partial or stale data and must be
			// ignored.
			int statusCode = RawTerminalInputLevelQ(portNumber, terminalNumber, ref terminationVoltage, ref threshold, ref internalImpedance, ref serialImpedance);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "TerminalInputLevelQ");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_terminalInputLevel_Q, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputLevel_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputLevel_Q(int vi, int portNumber, int terminalNumber, ref double terminationVoltage, ref double threshold, ref double internalImpedance, ref double serialImpedance);
	
		//Wrapper
		private int RawTerminalInputLevelQ(int portNumber, int terminalNumber, ref double terminationVoltage, ref double threshold, ref double internalImpedance, ref double serialImpedance)
		{
			
			// All four outputs are written through pointers by a single native call, in the order
			// shown.
			int statusCode = hp81200_terminalInputLevel_Q(base.ViSessionHandle, portNumber, terminalNumber, ref terminationVoltage, ref threshold, ref internalImpedance, ref serialImpedance);
			return statusCode;
		}
	
		// Method=TerminalSamplEdgeAbs, PublicationLevel=CP
		/// <summary>
		/// This operation sets the absolute time delay of the FAIL sampling signal.
		/// </summary>
		/// <param name="portNumber">
		/// portNumber specifies which I/O port is being selected.
		/// Range:
		///     1 to 8 (HP 81142B or HP 81130B)
		///     1 to 4 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="terminalNumber">
		/// terminalNumber defines which terminal of the physical connector corresponding to
		/// portNumber is being selected.
		/// Range:
		///     1
		/// Default:
		///     1
		/// </param>
		/// <param name="samplingEdgeAbs">
		/// samplingEdgeAbs defines the delay of the FAIL sampling edge with respect to the beginning
		/// of the vector cycle. The delay is programmed in seconds.
		/// Range:
		///     -50ns to 950ns  (HP 81130A, HP 81142B and HP 81143B)
		///     -250ns to 750ns  (HP 81131A)
		///     -250ns to 750ns  (HP 81110A)
		///     Resolution is 0.1ns
		///     For Clock-rate lower than 600MHz, range:
		///     -165*Clock period to 63*Clock period  (HP 81130A, HP 81142B, HP 81143B)
		///     -65*Clock period to 34*Clock period  (HP 81131A)
		///     -131*Clock period to 51*Clock period  (HP 811110A)
		///     Resolution is Clock Period/256
		/// Default:
		///     0.1E-06 sec
		/// </param>
		/// <remarks>
		/// <para>Supporting Instruments:
		/// </para><para>  HP 81110A
		/// </para><para>  HP 81130A
		/// </para><para>  HP 81131A
		/// </para><para>  HP 81142B
		/// </para><para>  HP 81143B
		/// </para>
		/// </remarks>
		public void TerminalSamplEdgeAbs(int portNumber, int terminalNumber, double samplingEdgeAbs)
		{
			VerifyObjectState();

			// Seconds again. On a module limited to -65 to 34 clock periods at 50 MHz (20 ns
			// period), the range is -1300 ns to 680 ns in steps of 20 ns / 256 = 78.125 ps.
			int statusCode = RawTerminalSamplEdgeAbs(portNumber, terminalNumber, samplingEdgeAbs);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "TerminalSamplEdgeAbs");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_terminalSamplEdgeAbs, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalSamplEdgeAbs", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalSamplEdgeAbs(int vi, int portNumber, int terminalNumber, double samplingEdgeAbs);
	
		//Wrapper
		private int RawTerminalSamplEdgeAbs(int portNumber, int terminalNumber, double samplingEdgeAbs)
		{
			
			// The delay double follows the two address ints; the order must match the native
			// export.
			int statusCode = hp81200_terminalSamplEdgeAbs(base.ViSessionHandle, portNumber, terminalNumber, samplingEdgeAbs);
			return statusCode;
		}
	
		// Method=TerminalSamplEdgeAbsQ, PublicationLevel=CP
		/// <summary>
		/// This operation queries the absolute time delay of the FAIL sampling signal.
		/// </summary>
		/// <param name="portNumber">
		/// portNumber specifies which I/O port is being selected.
		/// Range:
		///     1 to 8 (HP 81142B or HP 81130B)
		///     1 to 4 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="terminalNumber">
		/// terminalNumber defines which terminal of the physical connector corresponding to
		/// portNumber is being selected.
		/// Range:
		///     1
		/// Default:
		///     1
		/// </param>
		/// <param name="samplingEdgeAbs">
		/// samplingEdgeAbs defines the delay of the FAIL sampling edge with respect to the beginning
		/// of the vector cycle. The delay is programmed in seconds.
		/// </param>
		public void TerminalSamplEdgeAbsQ(int portNumber, int terminalNumber, ref double samplingEdgeAbs)
		{
			VerifyObjectState();

			// The delay comes back in seconds.
			int statusCode = RawTerminalSamplEdgeAbsQ(portNumber, terminalNumber, ref samplingEdgeAbs);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "TerminalSamplEdgeAbsQ");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_terminalSamplEdgeAbs_Q, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalSamplEdgeAbs_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalSamplEdgeAbs_Q(int vi, int portNumber, int terminalNumber, ref double samplingEdgeAbs);
	
		//Wrapper
		private int RawTerminalSamplEdgeAbsQ(int portNumber, int terminalNumber, ref double samplingEdgeAbs)
		{
			
			// The ref double is written by the driver; read it only when no exception was thrown.
			int statusCode = hp81200_terminalSamplEdgeAbs_Q(base.ViSessionHandle, portNumber, terminalNumber, ref samplingEdgeAbs);
			return statusCode;
		}
	
		// Method=TerminalSamplEdgeCycles, PublicationLevel=CP
		/// <summary>
		/// This operation sets the beginning of the fail sampling window as a function of clock cycles and precycles.
		/// </summary>
		/// <remarks>
		/// The default setting for Cycles is the value of Precycles while the default value for Offset is zero. The beginning of the strobe window in a module corresponds to a time equal to the Cycles times the Clock Period plus the Offset, before the beginning of the vector cycle.
		/// </remarks>
		/// <param name="portNumber">
		/// portNumber specifies which I/O port is being selected.
		/// Range:
		///     1 to 8 (HP 81142B or HP 81130B)
		///     1 to 4 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="terminalNumber">
		/// terminalNumber defines which terminal of the physical connector corresponding to
		/// portNumber is being selected.
		/// Range:
		///     1
		/// Default:
		///     1
		/// </param>
		/// <param name="cycles">
		/// cycles defines the number of clock cycles that the FAIL sampling edge precedes the
		/// vector cycle.
		/// Range:
		///     -16 to 127
		/// Default:
		///     0
		/// </param>
		/// <param name="offset">
		/// offset defines the delay of the FAIL sampling edge with respect to the beginning of the clock
		/// cycle as specified by the cycles parameter.
		/// Range:
		///     -50ns to 949.998ns (HP 81130A, HP 81142B and HP 81143B)
		///     -250ns to 749.998ns (HP 81131A and HP 81110A)
		///     For Clock-rate lower than 600MHz, range:
		///     -165* Clock period to 63 * Clock period  (HP 81130A, HP 81142B, HP 81143B)
		///     -65* Clock period to 34 * Clock period  (HP 81131A)
		///     -131* Clock period to 51 * Clock period  (HP 811110A)
		/// Default:
		///     0.1E-06 sec
		/// </param>
		/// <remarks>
		/// <para>Supporting Instruments:
		/// </para><para>  HP 81110A
		/// </para><para>  HP 81130A
		/// </para><para>  HP 81131A
		/// </para><para>  HP 81142B
		/// </para><para>  HP 81143B
		/// </para>
		/// </remarks>
		public void TerminalSamplEdgeCycles(int portNumber, int terminalNumber, double cycles, double offset)
		{
			VerifyObjectState();

			// Same window rule as PortSamplEdgeCycles. At 200 MHz (5 ns period), cycles 4 and
			// offset -1 ns put the window start 19 ns before the vector cycle.
			int statusCode = RawTerminalSamplEdgeCycles(portNumber, terminalNumber, cycles, offset);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "TerminalSamplEdgeCycles");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_terminalSamplEdgeCycles, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalSamplEdgeCycles", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalSamplEdgeCycles(int vi, int portNumber, int terminalNumber, double cycles, double offset);
	
		//Wrapper
		private int RawTerminalSamplEdgeCycles(int portNumber, int terminalNumber, double cycles, double offset)
		{
			
			// cycles and offset are both doubles after two int addresses, so a swap in either pair
			// still compiles.
			int statusCode = hp81200_terminalSamplEdgeCycles(base.ViSessionHandle, portNumber, terminalNumber, cycles, offset);
			return statusCode;
		}
	
		// Method=TerminalSamplEdgeCyclesQ, PublicationLevel=CP
		/// <summary>
		/// This operation sets the beginning of the strobe window as a function of clock cycles and precycles.  
		/// </summary>
		/// <remarks>
		/// The beginning of the strobe window in a module
		/// corresponds to a time equal to the Cycles times the Clock Period
		/// plus the Offset, before the beginning of the vector cycle.
		/// </remarks>
		/// <param name="portNumber">
		/// portNumber specifies which I/O port is being selected.
		/// Range:
		///     1 to 8 (HP 81142B or HP 81130B)
		///     1 to 4 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="terminalNumber">
		/// terminalNumber defines which terminal of the physical connector corresponding to
		/// portNumber is being selected.
		/// Range:
		///     1
		/// Default:
		///     1
		/// </param>
		/// <param name="cycles">
		/// cycles defines the number of clock cycles that the FAIL sampling edge precedes the
		/// vector cycle.
		/// </param>
		/// <param name="offset">
		/// offset defines the delay of the FAIL sampling edge with respect to the beginning of the clock
		/// cycle as specified by the cycles parameter.
		/// </param>
		public void TerminalSamplEdgeCyclesQ(int portNumber, int terminalNumber, ref double cycles, ref double offset)
		{
			VerifyObjectState();

			// Both values come from a single native call and belong together when computing the
			// window start.
			int statusCode = RawTerminalSamplEdgeCyclesQ(portNumber, terminalNumber, ref cycles, ref offset);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "TerminalSamplEdgeCyclesQ");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_terminalSamplEdgeCycles_Q, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalSamplEdgeCycles_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalSamplEdgeCycles_Q(int vi, int portNumber, int terminalNumber, ref double cycles, ref double offset);
	
		//Wrapper
		private int RawTerminalSamplEdgeCyclesQ(int portNumber, int terminalNumber, ref double cycles, ref double offset)
		{
			
			// The driver writes cycles, then offset, through their pointers; neither is a result
			// after a failing status.
			int statusCode = hp81200_terminalSamplEdgeCycles_Q(base.ViSessionHandle, portNumber, terminalNumber, ref cycles, ref offset);
			return statusCode;
		}
	
		// Method=ConnectorInputState, PublicationLevel=CP
		/// <summary>
		/// This operation sets the status of connector FAIL output signal.
		/// </summary>
		/// <param name="clockGroupNumber">
		/// clockGroupNumber specifies which clock group the module belongs to.
		/// Range:
		///     1 to 15
		/// Default:
		///     1
		/// </param>
		/// <param name="moduleNumber">
		/// moduleNumber is used to select a specific module in a clock group.
		/// Range:
		///     1 to 12
		/// Default:
		///     1
		/// </param>
		/// <param name="connectorNumber">
		/// connectorNumber selects a specific connector on the module selected by moduleNumber.
		/// Range:
		///     1 to 8 (HP 81142B)
		///     1 to 4 (HP 81130B)
		///     1 to 3 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="state">
		/// state defines the input data fail settings.
		/// For description of all HP 81110A, HP 81130A, HP 81131A, HP 81142B and HP 81143B settings, see the related section in the
		/// User's Manual.
		/// </param>
		/// <remarks>
		/// <para>Supporting Instruments:
		/// </para><para>  HP 81110A
		/// </para><para>  HP 81130A
		/// </para><para>  HP 81131A
		/// </para><para>  HP 81142B
		/// </para><para>  HP 81143B
		/// </para>
		/// </remarks>
		public void ConnectorInputState(int clockGroupNumber, int moduleNumber, int connectorNumber, string state)
		{
			VerifyObjectState();

			// The target is addressed by clock group, module and connector instead of port number.
			// The three ints sit next to each other, so swapping them still compiles.
			int statusCode = RawConnectorInputState(clockGroupNumber, moduleNumber, connectorNumber, state);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "ConnectorInputState");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_connectorInputState, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputState", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputState(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string state);
	
		//Wrapper
		private int RawConnectorInputState(int clockGroupNumber, int moduleNumber, int connectorNumber, string state)
		{
			
			// Documented ranges are clock group 1 to 15 and module 1 to 12; connector limits
			// depend on the module type. None are checked here.
			int statusCode = hp81200_connectorInputState(base.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, state);
			return statusCode;
		}
	
		// Method=ConnectorInputStateQ, PublicationLevel=CP
		/// <summary>
		/// This operation queries the status of connector FAIL output signal.
		/// </summary>
		/// <param name="clockGroupNumber">
		/// clockGroupNumber specifies which clock group the module belongs to.
		/// Range:
		///     1 to 15
		/// Default:
		///     1
		/// </param>
		/// <param name="moduleNumber">
		/// moduleNumber is used to select a specific module in a clock group.
		/// Range:
		///     1 to 12
		/// Default:
		///     1
		/// </param>
		/// <param name="connectorNumber">
		/// connectorNumber selects a specific connector on the module selected by moduleNumber.
		/// Range:
		///     1 to 8 (HP 81142B)
		///     1 to 4 (HP 81130B)
		///     1 to 3 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="state">
		/// state defines the input data fail settings.
		/// For description of all HP 81110A, HP 81130A, HP 81131A, HP 81142B and HP 81143B settings, see the related section in the
		/// User's Manual.
		/// </param>
		/// <remarks>
		/// <para>Supporting Instruments:
		/// </para><para>  HP 81110A
		/// </para><para>  HP 81130A
		/// </para><para>  HP 81131A
		/// </para><para>  HP 81142B
		/// </para><para>  HP 81143B
		/// </para>
		/// </remarks>
		public void ConnectorInputStateQ(int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder state)
		{
			VerifyObjectState();

			// The StringBuilder must be sized by the caller before the call; the driver is given
			// no buffer length.
			int statusCode = RawConnectorInputStateQ(clockGroupNumber, moduleNumber, connectorNumber, state);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "ConnectorInputStateQ");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_connectorInputState_Q, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputState_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder state);
	
		//Wrapper
		private int RawConnectorInputStateQ(int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder state)
		{
			
			// The three address ints must keep the native order: clock group, module, connector.
			int statusCode = hp81200_connectorInputState_Q(base.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, state);
			return statusCode;
		}
	
		// Method=ConnectorInputLevel, PublicationLevel=CP
		/// <summary>
		/// This operation defines a set of thresholds &amp; hysteresis valus that determine the logic voltage the FAIL output signals.
		/// </summary>
		/// <param name="clockGroupNumber">
		/// clockGroupNumber specifies which clock group the module belongs to.
		/// Range:
		///     1 to 15
		/// Default:
		///     1
		/// </param>
		/// <param name="moduleNumber">
		/// moduleNumber is used to select a specific module in a clock group.
		/// Range:
		///     1 to 12
		/// Default:
		///     1
		/// </param>
		/// <param name="connectorNumber">
		/// connectorNumber selects a specific connector on the module selected by moduleNumber.
		/// Range:
		///     1 to 8 (HP 81142B)
		///     1 to 4 (HP 81130B)
		///     1 to 3 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="terminationVoltage">
		/// terminationVoltage defines the threshold for the termination voltage programming for the FAIL
		/// output of PGXX modules.
		/// Range:
		///     0.5 to 5.0 (HP 81130A, HP 81142B and HP 81143B)
		///     1.0 to 3.0  (HP 81131A)
		///     2.0 to 4.0  (HP 81110A)
		///     Resolution 0.1
		/// Default:
		///     2.0
		/// </param>
		/// <param name="threshold">
		/// threshold defines the threshold for the logical thresholds levels for the FAIL output of the
		/// PGXX modules.
		/// Range:
		///     0.0 to 0.75*VTERM (HP 81130A, HP 81142B and HP 81143B
		///     0.0V to 1.25V  (HP 81131A)
		///     0.5V to 1.25V  (HP 81110A)
		///     Resolution 0.1
		/// Default:
		///     0.75V (HP 81130A, HP 81142B and HP 81143B)
		///     1.25V (HP 81131A)
		///     1.25V (HP 81110A)
		/// </param>
		/// <param name="internalImpedance">
		/// internalImpedance defines the internal impedance of the FAIL output of the PGXX modules.
		/// Range:
		///     0.05 to 5.5 (HP 81130A, HP 81142B and HP 81143B)
		///     1.0 to 500  (HP 81131A and HP 81110A)
		///     Resolution 0.01
		/// Default:
		///     5.5 (HP 81130A, HP 81142B and HP 81143B)
		///     50 (HP 81131A and HP 81110A)
		/// </param>
		/// <param name="serialImpedance">
		/// serialImpedance defines the serial impedance of the FAIL output of the HP 81132B, HP 81110A
		/// and HP 81149A modules.
		/// Range:
		///     Resolution 0.01
		/// Default:
		///     50
		/// </param>
		/// <remarks>
		/// <para>Supporting Instruments:
		/// </para><para>  HP 81110A
		/// </para><para>  HP 81130A
		/// </para><para>  HP 81131A
		/// </para><para>  HP 81132A
		/// </para><para>  HP 81142B
		/// </para><para>  HP 81143B
		/// </para><para>  HP 81149A
		/// </para>
		/// </remarks>
		public void ConnectorInputLevel(int clockGroupNumber, int moduleNumber, int connectorNumber, double terminationVoltage, double threshold, double internalImpedance, double serialImpedance)
		{
			VerifyObjectState();

			// Seven arguments: three address ints, then four doubles. With a termination voltage
			// of 2.0 V on a module limited to 0.75*VTERM, the threshold may be at most 1.5 V.
			int statusCode = RawConnectorInputLevel(clockGroupNumber, moduleNumber, connectorNumber, terminationVoltage, threshold, internalImpedance, serialImpedance);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "ConnectorInputLevel");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_connectorInputLevel, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputLevel", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputLevel(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double terminationVoltage, double threshold, double internalImpedance, double serialImpedance);
	
		//Wrapper
		private int RawConnectorInputLevel(int clockGroupNumber, int moduleNumber, int connectorNumber, double terminationVoltage, double threshold, double internalImpedance, double serialImpedance)
		{
			
			// Any swap among the three ints or among the four doubles compiles. The order must
			// match the native export.
			int statusCode = hp81200_connectorInputLevel(base.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, terminationVoltage, threshold, internalImpedance, serialImpedance);
			return statusCode;
		}
	
		// Method=ConnectorInputLevelQ, PublicationLevel=CP
		/// <summary>
		/// This operation queries the set of thresholds &amp; hysteresis values that determine the logic voltage the FAIL output signals.
		/// </summary>
		/// <param name="clockGroupNumber">
		/// clockGroupNumber specifies which clock group the module belongs to.
		/// Range:
		///     1 to 15
		/// Default:
		///     1
		/// </param>
		/// <param name="moduleNumber">
		/// moduleNumber is used to select a specific module in a clock group.
		/// Range:
		///     1 to 12
		/// Default:
		///     1
		/// </param>
		/// <param name="connectorNumber">
		/// connectorNumber selects a specific connector on the module selected by moduleNumber.
		/// Range:
		///     1 to 8 (HP 81142B)
		///     1 to 4 (HP 81130B)
		///     1 to 3 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="terminationVoltage">
		/// terminationVoltage defines the threshold for the termination voltage programming for the FAIL
		/// output of PGXX modules.
		/// </param>
		/// <param name="threshold">
		/// threshold defines the threshold for the logical thresholds levels for the FAIL output of the
		/// PGXX modules.
		/// </param>
		/// <param name="internalImpedance">
		/// internalImpedance defines the internal impedance of the FAIL output of the PGXX modules.
		/// </param>
		/// <param name="serialImpedance">
		/// serialImpedance defines the serial impedance of the FAIL output of the HP 81132A, HP 81110A
		/// and HP 81149A modules.
		/// </param>
		public void ConnectorInputLevelQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double terminationVoltage, ref double threshold, ref double internalImpedance, ref double serialImpedance)
		{
			VerifyObjectState();

			// When this throws, the four ref doubles are not results, even though the driver may
			// already have written to them.
			int statusCode = RawConnectorInputLevelQ(clockGroupNumber, moduleNumber, connectorNumber, ref terminationVoltage, ref threshold, ref internalImpedance, ref serialImpedance);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "ConnectorInputLevelQ");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_connectorInputLevel_Q, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputLevel_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputLevel_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double terminationVoltage, ref double threshold, ref double internalImpedance, ref double serialImpedance);
	
		//Wrapper
		private int RawConnectorInputLevelQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double terminationVoltage, ref double threshold, ref double internalImpedance, ref double serialImpedance)
		{
			
			// All four outputs are written through pointers in one native call.
			int statusCode = hp81200_connectorInputLevel_Q(base.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, ref terminationVoltage, ref threshold, ref internalImpedance, ref serialImpedance);
			return statusCode;
		}
	
		// Method=ConnectorSamplEdgeAbs, PublicationLevel=CP
		/// <summary>
		/// This operation sets the absolute time delay of the FAIL sampling signal.
		/// </summary>
		/// <param name="clockGroupNumber">
		/// clockGroupNumber specifies which clock group the module belongs to.
		/// Range:
		///     1 to 15
		/// Default:
		///     1
		/// </param>
		/// <param name="moduleNumber">
		/// moduleNumber is used to select a specific module in a clock group.
		/// Range:
		///     1 to 12
		/// Default:
		///     1
		/// </param>
		/// <param name="connectorNumber">
		/// connectorNumber selects a specific connector on the module selected by moduleNumber.
		/// Range:
		///     1 to 8 (HP 81142B)
		///     1 to 4 (HP 81130B)
		///     1 to 3 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="samplingEdgeAbs">
		/// samplingEdgeAbs defines the delay of the FAIL sampling edge with respect to the beginning
		/// of the vector cycle. The delay is programmed in seconds.
		/// Range:
		///     -50ns to 950ns (HP 81130A, HP 81142B and HP 81143B)
		///     -250ns to 750ns (HP 81131A)
		///     -250ns to 750ns (HP 81110A)
		///     Resolution is 0.1ns
		///     For Clock-rate lower than 600MHz, range:
		///     -165* Clock period to 63 * Clock period (HP 81130A, HP 81142B, HP 81143B)
		///     -65* Clock period to 34 * Clock period (HP 81131A)
		///     -131* Clock period to 51 * Clock period (HP 81110A)
		///     Resolution is Clock Period/256
		/// Default:
		///     0.1E-06 sec
		/// </param>
		/// <remarks>
		/// <para>Supporting Instruments:
		/// </para><para>  HP 81110A
		/// </para><para>  HP 81130A
		/// </para><para>  HP 81131A
		/// </para><para>  HP 81142B
		/// </para><para>  HP 81143B
		/// </para>
		/// </remarks>
		public void ConnectorSamplEdgeAbs(int clockGroupNumber, int moduleNumber, int connectorNumber, double samplingEdgeAbs)
		{
			VerifyObjectState();

			// The delay is in seconds; 100 ns is 1E-07.
			int statusCode = RawConnectorSamplEdgeAbs(clockGroupNumber, moduleNumber, connectorNumber, samplingEdgeAbs);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "ConnectorSamplEdgeAbs");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_connectorSamplEdgeAbs, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorSamplEdgeAbs", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorSamplEdgeAbs(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double samplingEdgeAbs);
	
		//Wrapper
		private int RawConnectorSamplEdgeAbs(int clockGroupNumber, int moduleNumber, int connectorNumber, double samplingEdgeAbs)
		{
			
			// The delay double follows clock group, module and connector, in that order.
			int statusCode = hp81200_connectorSamplEdgeAbs(base.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, samplingEdgeAbs);
			return statusCode;
		}
	
		// Method=ConnectorSamplEdgeAbsQ, PublicationLevel=CP
		/// <summary>
		/// This operation queries the absolute time delay of the FAIL sampling signal.
		/// </summary>
		/// <param name="clockGroupNumber">
		/// clockGroupNumber specifies which clock group the module belongs to.
		/// Range:
		///     1 to 15
		/// Default:
		///     1
		/// </param>
		/// <param name="moduleNumber">
		/// moduleNumber is used to select a specific module in a clock group.
		/// Range:
		///     1 to 12
		/// Default:
		///     1
		/// </param>
		/// <param name="connectorNumber">
		/// connectorNumber selects a specific connector on the module selected by moduleNumber.
		/// Range:
		///     1 to 8 (HP 81142B)
		///     1 to 4 (HP 81130B)
		///     1 to 3 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="samplingEdgeAbs">
		/// samplingEdgeAbs defines the delay of the FAIL sampling edge with respect to the beginning
		/// of the vector cycle. The delay is programmed in seconds.
		/// </param>
		public void ConnectorSamplEdgeAbsQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double samplingEdgeAbs)
		{
			VerifyObjectState();

			// The returned delay is in seconds.
			int statusCode = RawConnectorSamplEdgeAbsQ(clockGroupNumber, moduleNumber, connectorNumber, ref samplingEdgeAbs);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "ConnectorSamplEdgeAbsQ");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_connectorSamplEdgeAbs_Q, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorSamplEdgeAbs_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorSamplEdgeAbs_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double samplingEdgeAbs);
	
		//Wrapper
		private int RawConnectorSamplEdgeAbsQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double samplingEdgeAbs)
		{
			
			// The ref double holds a result only when the status is not a failure.
			int statusCode = hp81200_connectorSamplEdgeAbs_Q(base.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, ref samplingEdgeAbs);
			return statusCode;
		}
	
		// Method=ConnectorSamplEdgeCycles, PublicationLevel=CP
		/// <summary>
		/// This operation sets the during of the fail sampling window as a function of clock cycles and precycles.
		/// </summary>
		/// <remarks>
		/// The default setting for cycles is the value of Precycles while the default value for Offset is zero.
		/// The beginning of the strobe window in a module corresponds to a
		/// time equal to the Cycles times the Clock Period plus the Offset, before the beginning of the vector cycle.
		/// </remarks>
		/// <param name="clockGroupNumber">
		/// clockGroupNumber specifies which clock group the module belongs to.
		/// Range:
		///     1 to 15
		/// Default:
		///     1
		/// </param>
		/// <param name="moduleNumber">
		/// moduleNumber is used to select a specific module in a clock group.
		/// Range:
		///     1 to 12
		/// Default:
		///     1
		/// </param>
		/// <param name="connectorNumber">
		/// connectorNumber selects a specific connector on the module selected by moduleNumber.
		/// Range:
		///     1 to 8 (HP 81142B)
		///     1 to 4 (HP 81130B)
		///     1 to 3 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="cycles">
		/// cycles defines the number of clock cycles that the FAIL sampling edge precedes the
		/// vector cycle.
		/// Range:
		///     -16 to 127
		/// Default:
		///     0
		/// </param>
		/// <param name="offset">
		/// offset defines the delay of the FAIL sampling edge with respect to the beginning of the clock
		/// cycle as specified by the cycles parameter.
		/// Range:
		///     -50ns to 949.998ns (HP 81130A, HP 81142B and HP 81143B)
		///     -250ns to 749.998ns (HP 81131A and HP 81110A)
		///     For Clock-rate lower than 600MHz, range:
		///     -165* Clock period to 63 * Clock period (HP 81130A, HP 81142B, HP 81143B)
		///     -65* Clock period to 34 * Clock period  (HP 81131A)
		///     -131* Clock period to 51 * Clock period  (HP 811110A)
		/// Default:
		///     0.1E-06 sec
		/// </param>
		/// <remarks>
		/// <para>Supporting Instruments:
		/// </para><para>  HP 81110A
		/// </para><para>  HP 81130A
		/// </para><para>  HP 81131A
		/// </para><para>  HP 81142B
		/// </para><para>  HP 81143B
		/// </para>
		/// </remarks>
		public void ConnectorSamplEdgeCycles(int clockGroupNumber, int moduleNumber, int connectorNumber, double cycles, double offset)
		{
			VerifyObjectState();

			// Window start = cycles * period + offset before the vector cycle. At 100 MHz with
			// cycles -2 and offset 0, the window begins 20 ns after the vector cycle starts
			// instead of before it.
			int statusCode = RawConnectorSamplEdgeCycles(clockGroupNumber, moduleNumber, connectorNumber, cycles, offset);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "ConnectorSamplEdgeCycles");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_connectorSamplEdgeCycles, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorSamplEdgeCycles", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorSamplEdgeCycles(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double cycles, double offset);
	
		//Wrapper
		private int RawConnectorSamplEdgeCycles(int clockGroupNumber, int moduleNumber, int connectorNumber, double cycles, double offset)
		{
			
			// Both timing values are doubles after three int addresses, so order errors compile
			// silently.
			int statusCode = hp81200_connectorSamplEdgeCycles(base.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, cycles, offset);
			return statusCode;
		}
	
		// Method=ConnectorSamplEdgeCyclesQ, PublicationLevel=CP
		/// <summary>
		/// This operation sets the beginning of the strobe window as a function of clock cycles and precycles.  
		/// </summary>
		/// <remarks>
		/// The beginning of the strobe window in a module
		/// corresponds to a time equal to the Cycles times the Clock Period
		/// plus the Offset, before the beginning of the vector cycle.
		/// </remarks>
		/// <param name="clockGroupNumber">
		/// clockGroupNumber specifies which clock group the module belongs to.
		/// Range:
		///     1 to 15
		/// Default:
		///     1
		/// </param>
		/// <param name="moduleNumber">
		/// moduleNumber is used to select a specific module in a clock group.
		/// Range:
		///     1 to 12
		/// Default:
		///     1
		/// </param>
		/// <param name="connectorNumber">
		/// connectorNumber selects a specific connector on the module selected by moduleNumber.
		/// Range:
		///     1 to 8 (HP 81142B)
		///     1 to 4 (HP 81130B)
		///     1 to 3 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="cycles">
		/// cycles defines the number of clock cycles that the FAIL sampling edge precedes the
		/// vector cycle.
		/// </param>
		/// <param name="offset">
		/// offset defines the delay of the FAIL sampling edge with respect to the beginning of the clock
		/// cycle as specified by the cycles parameter.
		/// </param>
		public void ConnectorSamplEdgeCyclesQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double cycles, ref double offset)
		{
			VerifyObjectState();

			// Both values come back together from one native call.
			int statusCode = RawConnectorSamplEdgeCyclesQ(clockGroupNumber, moduleNumber, connectorNumber, ref cycles, ref offset);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "ConnectorSamplEdgeCyclesQ");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_connectorSamplEdgeCycles_Q, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorSamplEdgeCycles_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorSamplEdgeCycles_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double cycles, ref double offset);
	
		//Wrapper
		private int RawConnectorSamplEdgeCyclesQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double cycles, ref double offset)
		{
			
			// The driver writes cycles, then offset, through their pointers.
			int statusCode = hp81200_connectorSamplEdgeCycles_Q(base.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, ref cycles, ref offset);
			return statusCode;
		}

		// Method=PortSignalFormat, PublicationLevel=CP
		/// <summary>
		/// This operation defines the format of the incoming signal on the physical connectors. The valid signal formats vary with the module type and operation mode:
		/// - Synchronous for transferring synchronous signal or data.
		/// - Asynchronous for locking on an external signal.
		/// - Differential for differential signal or data. The module expects to receive a true and complement signal.
		/// - Fixed mode, used with all known PGXX module as the module will ignore all incoming signals to the connector.
		/// </summary>
		/// <param name="portNumber">
		/// portNumber specifies which I/O port is being selected.
		/// Range:
		///     1 to 8 (HP 81142B or HP 81130B)
		///     1 to 4 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="format">
		/// format defines the format of the incoming signal on a physical connector.
		/// Format:
		///     A string containing any of the following valid values:
		///          &lt;name&gt;                                  &lt;value&gt;      &lt;description&gt;
		///         DIFFERENTIAL           0          Differential signal
		///         ASYNCHRONOUS           1          Asynchronous signal.
		///         SYNCHRONOUS            2          Synchronous signal.
		///         FIXED                  3          Fixed data.
		/// Default:
		///     SYN (HP 81130A, HP 81142B and HP 81143B)
		///     FIXED (HP 81131A)
		///     ASYN (HP 81110A)
		/// </param>
		/// <remarks>
		/// <para>Supporting Instruments:
		/// </para><para>  HP 81110A
		/// </para><para>  HP 81130A
		/// </para><para>  HP 81131A
		/// </para><para>  HP 81142B
		/// </para><para>  HP 81143B
		/// </para>
		/// </remarks>
		public void PortSignalFormat(int portNumber, string format)
		{
			VerifyObjectState();

			// The format name goes to the driver unchanged, with no validation or case folding
			// here. Which names a module accepts depends on the module type.
			int statusCode = RawPortSignalFormat(portNumber, format);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "PortSignalFormat");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_portSignalFormat, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portSignalFormat", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portSignalFormat(int vi, int portNumber, string format);
	
		//Wrapper
		private int RawPortSignalFormat(int portNumber, string format)
		{
			
			// The name is marshaled as a null-terminated ANSI string.
			int statusCode = hp81200_portSignalFormat(base.ViSessionHandle, portNumber, format);
			return statusCode;
		}
	
		// Method=PortSignalFormatQ, PublicationLevel=CP
		/// <summary>
		/// This operation queries the format of the incoming signal on the physical connectors.
		/// </summary>
		/// <param name="portNumber">
		/// portNumber specifies which I/O port is being selected.
		/// Range:
		///     1 to 8 (HP 81142B or HP 81130B)
		///     1 to 4 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="format">
		/// format defines the format of the incoming signal on a physical connector.
		/// Format:
		///     A string containing any of the following valid values:
		///         DIFFERENTIAL
		///         ASYNCHRONOUS
		///         SYNCHRONOUS
		///         FIXED
		/// </param>
		public void PortSignalFormatQ(int portNumber, System.Text.StringBuilder format)
		{
			VerifyObjectState();

			// The builder must hold the longest documented name: "DIFFERENTIAL" and "ASYNCHRONOUS"
			// are 12 characters each, so give it a Capacity of at least 12 before calling.
			int statusCode = RawPortSignalFormatQ(portNumber, format);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "PortSignalFormatQ");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_portSignalFormat_Q, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portSignalFormat_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portSignalFormat_Q(int vi, int portNumber, System.Text.StringBuilder format);
	
		//Wrapper
		private int RawPortSignalFormatQ(int portNumber, System.Text.StringBuilder format)
		{
			
			// The driver writes into the builder's buffer without a length, so too small a
			// Capacity is not reported here.
			int statusCode = hp81200_portSignalFormat_Q(base.ViSessionHandle, portNumber, format);
			return statusCode;
		}
	
		// Method=PortSignalSource, PublicationLevel=CP
		/// <summary>
		/// This operation determines whether the selected port uses a signal external to the module to transition pattern vectors from one to another or uses the internal timing signal.
		/// </summary>
		/// <param name="portNumber">
		/// portNumber specifies which I/O port is being selected.
		/// Range:
		///     1 to 8 (HP 81142B or HP 81130B)
		///     1 to 4 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="signalSource">
		/// signalSource defines the source of the signal for this port.
		/// Format:
		///     A string containing any of the following valid values:
		///          &lt;name&gt;                                  &lt;value&gt;      &lt;description&gt;
		///         EXTERNAL           0          Uses external signal source.
		///         INTERNAL           1          Uses internal signal source.
		/// Default:
		///     EXT
		/// </param>
		public void PortSignalSource(int portNumber, string signalSource)
		{
			VerifyObjectState();

			// The source name goes to the driver as given; EXTERNAL and INTERNAL are the
			// documented names.
			int statusCode = RawPortSignalSource(portNumber, signalSource);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "PortSignalSource");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_portSignalSource, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portSignalSource", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portSignalSource(int vi, int portNumber, string signalSource);
	
		//Wrapper
		private int RawPortSignalSource(int portNumber, string signalSource)
		{
			
			// The name is marshaled as a null-terminated ANSI string.
			int statusCode = hp81200_portSignalSource(base.ViSessionHandle, portNumber, signalSource);
			return statusCode;
		}
	
		// Method=PortSignalSourceQ, PublicationLevel=CP
		/// <summary>
		/// This operation queries the signal source of the module.
		/// </summary>
		/// <param name="portNumber">
		/// portNumber specifies which I/O port is being selected.
		/// Range:
		///     1 to 8 (HP 81142B or HP 81130B)
		///     1 to 4 (HP 81131B)
		///     1 to 2 (HP 81110A)
		/// Default:
		///     1
		/// </param>
		/// <param name="signalSource">
		/// signalSource defines the source of the signal for this port.
		/// </param>
		public void PortSignalSourceQ(int portNumber, System.Text.StringBuilder signalSource)
		{
			VerifyObjectState();

			// Both documented names, "EXTERNAL" and "INTERNAL", are 8 characters, so Capacity must
			// be at least 8.
			int statusCode = RawPortSignalSourceQ(portNumber, signalSource);
			SetLastStatusCode(statusCode);
			if (VisaUtil.Failed(statusCode))
			{
				string warning = null;
				string globalErrorString = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try {RawErrorMessage(LastStatusCode, ref warning);}
				catch (Exception) {/*VXI error string retreival failed, don't let this mask real error.*/};
				string errorMessage = string.Format(globalErrorString, statusCode, "VXIplug&play", "PortSignalSourceQ");
				if (warning != null) {errorMessage = warning + "\n" + errorMessage;}
				throw new VxipnpException(errorMessage, statusCode);
			}
		}
	
		// Method=hp81200_portSignalSource_Q, PublicationLevel=CP
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portSignalSource_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portSignalSource_Q(int vi, int portNumber, System.Text.StringBuilder signalSource);
	
		//Wrapper
		private int RawPortSignalSourceQ(int portNumber, System.Text.StringBuilder signalSource)
		{
			
			// The driver receives only the buffer, no length, so the size set by the caller is the
			// only limit.
			int statusCode = hp81200_portSignalSource_Q(base.ViSessionHandle, portNumber, signalSource);
			return statusCode;
		}
	}
}
