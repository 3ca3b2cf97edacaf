/*
 * Binds exported C functions of HP81200.DLL to private static extern methods of Hp81200 through
 * P/Invoke, one declaration per export, all using StdCall. The DLL and each entry point are
 * resolved on first call, not at class load. hp81200_init is the only declaration without a
 * leading vi: the session handle it writes to newSessionHandle is the first argument of all the
 * others, until hp81200_close ends the session. Measurement calls and segment calls add a second
 * handle level: measCreate*_Q and segmentOpen_Q/segmentCreate_Q write a handle that later calls
 * take, and measClose/segmentClose release it. Scalars come back through ref parameters and text
 * through StringBuilder buffers the caller sizes beforehand, and every call returns the driver's
 * int status instead of throwing.
 */
using System.Runtime.InteropServices;

namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
	/// <summary>
	/// The entry points of HP81200.DLL that the Raw methods call, declared as the ones in
	/// Hp81200.InputLevelAndSampling.cs (generated from the Raw call sites; those 29 are not repeated).
	/// </summary>
	public partial class Hp81200
	{
		// called from Hp81200.SpectralJitter.cs
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInpOpticThreshold_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInpOpticThreshold_Q(int vi, int portNumber, int terminalNumber, string unitOfThreshold, ref double threshold);
		/// <summary>
		/// Connector-level calls address hardware by the physical clockGroupNumber, moduleNumber
		/// and connectorNumber triple instead of a port and terminal. The threshold is read in the
		/// unit named by unitOfThreshold, which the default Ansi marshaling passes as a
		/// null-terminated C string.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInpOpticThreshold", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInpOpticThreshold(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string unitOfThreshold, double threshold);
		/// <summary>
		/// The unit still goes in as a string, and the driver writes the threshold in that unit
		/// into the caller's double through the ref pointer. Asking in another unit converts
		/// nothing on the managed side.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInpOpticThreshold_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInpOpticThreshold_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string unitOfThreshold, ref double threshold);
		/// <summary>
		/// Input-side port calls in this class take a port number with no portClass, unlike the
		/// output-side port calls, which always name the class first. Only the status comes back
		/// from the calibration request.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInpOpticDarkLvlCal", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInpOpticDarkLvlCal(int vi, int portNumber);
		/// <summary>
		/// Narrows the dark-level calibration to one terminal of the port; the terminal number
		/// follows the port number in the argument list.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInpOpticDarkLvlCal", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInpOpticDarkLvlCal(int vi, int portNumber, int terminalNumber);
		/// <summary>
		/// Same calibration addressed by the connector triple, so it can run on hardware that
		/// belongs to no port.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInpOpticDarkLvlCal", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInpOpticDarkLvlCal(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber);
		/// <summary>
		/// The on/off state travels as text, not as a bool, so the string must be one the driver
		/// accepts; a wrong word surfaces only as a status code.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInpOpticState", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInpOpticState(int vi, int portNumber, string state);
		/// <summary>
		/// No length argument goes with the StringBuilder, so the marshaler's buffer is sized from
		/// its Capacity alone and must hold the longest state word. A default new StringBuilder()
		/// has only 16 characters of capacity.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInpOpticState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInpOpticState_Q(int vi, int portNumber, System.Text.StringBuilder state);
		/// <summary>
		/// Terminal form of the optic input state; the port number still comes first and selects
		/// the port that owns the terminal.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInpOpticState", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInpOpticState(int vi, int portNumber, int terminalNumber, string state);
		/// <summary>
		/// Reads the terminal's state as text into the caller's StringBuilder, under the same
		/// capacity rule as the port query.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInpOpticState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInpOpticState_Q(int vi, int portNumber, int terminalNumber, System.Text.StringBuilder state);
		/// <summary>
		/// Connector form of the state setter, using the clock group, module and connector triple.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInpOpticState", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInpOpticState(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string state);
		/// <summary>
		/// Connector form of the state query; the reply is text in the StringBuilder.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInpOpticState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInpOpticState_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder state);
		/// <summary>
		/// Creates a spectral jitter measurement and writes its handle into sjmeasurementHdl. That
		/// handle is the measurementHdl the measSJ* declarations take, and hp81200_measClose
		/// releases it. generatorSystHdl and delaySystemHdl are handles as well, and delayTime goes
		/// in as a double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measCreateSpectralJitter_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measCreateSpectralJitter_Q(int vi, int generatorSystHdl, int delaySystemHdl, double delayTime, ref int sjmeasurementHdl);
		/// <summary>
		/// ref bool marshals by default as a 4-byte Win32 BOOL, so any nonzero value the driver
		/// writes reads as true. portSuffix and termSuffix pick the terminal being asked about.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measSJPossible_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measSJPossible_Q(int vi, int measurementHdl, int portSuffix, int termSuffix, ref bool state);
		/// <summary>
		/// Takes only the session and no measurement handle, so it can be queried before any
		/// measurement exists; the capability text fills the StringBuilder.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measSJCapability_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measSJCapability_Q(int vi, System.Text.StringBuilder capability);
		/// <summary>
		/// Passes the capability text in as an input string for the given measurement, the same
		/// kind of text the capability and used-ports queries write out.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measSJUsedPorts", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measSJUsedPorts(int vi, int measurementHdl, string capability);
		/// <summary>
		/// Reads back the used-ports text for one measurement handle; the buffer has no length
		/// argument, so its Capacity must be large enough beforehand.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measSJUsedPorts_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measSJUsedPorts_Q(int vi, int measurementHdl, System.Text.StringBuilder capability);
		/// <summary>
		/// Sets a delay offset on the measurement, passed by value as a double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measSJDelayOffset", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measSJDelayOffset(int vi, int measurementHdl, double delayOffset);
		/// <summary>
		/// The driver writes the current delay offset into the caller's double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measSJDelayOffset_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measSJDelayOffset_Q(int vi, int measurementHdl, ref double delayOffset);
		/// <summary>
		/// The acquisition depth is an int here, unlike most settings of this measurement, which
		/// are doubles.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measSJAcquisitionDepth", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measSJAcquisitionDepth(int vi, int measurementHdl, int acquisitionDepth);
		/// <summary>
		/// Reads the acquisition depth back into a 32-bit int.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measSJAcquisitionDepth_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measSJAcquisitionDepth_Q(int vi, int measurementHdl, ref int acquisitionDepth);
		/// <summary>
		/// Returns the list of window names the measurement offers as one text reply; the names can
		/// then be passed to hp81200_measSJFFTWindow.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measSJFFTWindowList_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measSJFFTWindowList_Q(int vi, int measurementHdl, System.Text.StringBuilder fftwindowList);
		/// <summary>
		/// Selects the FFT window by name; the string has to match a name the driver accepts, such
		/// as one from the list query.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measSJFFTWindow", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measSJFFTWindow(int vi, int measurementHdl, string fftwindow);
		/// <summary>
		/// Writes the window name in use into the caller's buffer.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measSJFFTWindow_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measSJFFTWindow_Q(int vi, int measurementHdl, System.Text.StringBuilder fftwindow);
		/// <summary>
		/// The auto mode is passed as a text word, not as a flag.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measSJAutoMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measSJAutoMode(int vi, int measurementHdl, string autoMode);
		/// <summary>
		/// Reads the auto mode word back as text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measSJAutoMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measSJAutoMode_Q(int vi, int measurementHdl, System.Text.StringBuilder autoMode);
		/// <summary>
		/// Resolution is asked per port and terminal, so each terminal of a measurement can report
		/// its own value.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measSJFrequencyResolution_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measSJFrequencyResolution_Q(int vi, int measurementHdl, int portNumber, int terminalNumber, ref double frequencyResolution);
		/// <summary>
		/// Reads a slice of the power data: startItem and numberOfItems select the span, and the
		/// values come back as text in powerArray. A larger numberOfItems needs a larger Capacity,
		/// because no buffer size goes with the call.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measSJData_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measSJData_Q(int vi, int measurementHdl, int portNumber, int terminalNumber, int startItem, int numberOfItems, System.Text.StringBuilder powerArray);
		/// <summary>
		/// numberOfFrequencies sets how many frequency and power values are asked for. Both arrays
		/// are declared as ref double, so the native side receives the address of the caller's
		/// double variable.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measSJDominantFrequencies_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measSJDominantFrequencies_Q(int vi, int measurementHdl, int portNumber, int terminalNumber, int numberOfFrequencies, ref double frequencyArray, ref double powerArray);
		/// <summary>
		/// frequencyIn goes in by value while frequencyOut and powerValue come back by ref, so the
		/// driver writes two values for one requested frequency.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measSJPower_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measSJPower_Q(int vi, int measurementHdl, int portNumber, int terminalNumber, double frequencyIn, ref double frequencyOut, ref double powerValue);

		// called from Hp81200.cs
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemTriggerInputTermVoltage", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemTriggerInputTermVoltage(int vi, double terminationVoltage);
		/// <summary>
		/// The driver writes the trigger input termination voltage into the caller's double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemTriggerInputTermVoltage_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemTriggerInputTermVoltage_Q(int vi, ref double terminationVoltage);
		/// <summary>
		/// Output trigger calls are addressed per clock group, so each group keeps its own delay.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemTriggerOutDelay", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemTriggerOutDelay(int vi, int clockGroupNumber, double delay);
		/// <summary>
		/// Reads one clock group's output trigger delay back into the caller's double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemTriggerOutDelay_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemTriggerOutDelay_Q(int vi, int clockGroupNumber, ref double delay);
		/// <summary>
		/// The mux value is a double on both this setter and its query, not an integer factor.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemTriggerOutMux", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemTriggerOutMux(int vi, int clockGroupNumber, double triggerOutMux);
		/// <summary>
		/// Reads the output trigger mux value of a clock group as a double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemTriggerOutMux_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemTriggerOutMux_Q(int vi, int clockGroupNumber, ref double triggerOutMux);
		/// <summary>
		/// Four doubles in fixed order: high level, low level, termination voltage, impedance.
		/// Swapping two of them still compiles and only shows up as wrong levels on the hardware or
		/// a driver error status.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemTriggerOutLevel", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemTriggerOutLevel(int vi, int clockGroupNumber, double highLevel, double lowLevel, double terminationVoltage, double impedance);
		/// <summary>
		/// Writes all four level values at once through ref pointers, in the same order as the
		/// setter.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemTriggerOutLevel_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemTriggerOutLevel_Q(int vi, int clockGroupNumber, ref double highLevel, ref double lowLevel, ref double terminationVoltage, ref double impedance);
		/// <summary>
		/// The trigger output source is chosen by a text word for the clock group.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemTriggerOutSource", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemTriggerOutSource(int vi, int clockGroupNumber, string triggerOutSource);
		/// <summary>
		/// Reads the clock group's trigger output source back as text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemTriggerOutSource_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemTriggerOutSource_Q(int vi, int clockGroupNumber, System.Text.StringBuilder triggerOutSource);
		/// <summary>
		/// Creates a port of portClass and portType with numberofTerminals terminals under
		/// portName. Only a status comes back, so the new port's number is not returned by this
		/// call.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portCreation", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portCreation(int vi, string portClass, string portType, int numberofTerminals, string portName);
		/// <summary>
		/// Deletes by class and number; the same number may refer to a different port afterwards if
		/// the driver renumbers, so cached numbers should be refreshed.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portDelete", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portDelete(int vi, string portClass, int portNumber);
		/// <summary>
		/// Renames a port in place; class and number keep addressing it.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portRename", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portRename(int vi, string portClass, int portNumber, string newPortName);
		/// <summary>
		/// Writes the port's name into the caller's buffer, whose Capacity must fit the longest
		/// name.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portName_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portName_Q(int vi, string portClass, int portNumber, System.Text.StringBuilder portName);
		/// <summary>
		/// Writes the port's type text into the caller's buffer.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portType_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portType_Q(int vi, string portClass, int portNumber, System.Text.StringBuilder portType);
		/// <summary>
		/// Lists the types a class offers, as text, before any port exists; the result can feed
		/// portType in hp81200_portCreation.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portAvailableTypes_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portAvailableTypes_Q(int vi, string portClass, System.Text.StringBuilder availableTypes);
		/// <summary>
		/// bufferSize tells the driver how many characters it may write into listofPortNames. It
		/// must not exceed the StringBuilder's Capacity, or the driver can write past the marshaled
		/// buffer.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portNameList_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portNameList_Q(int vi, string portClass, int bufferSize, System.Text.StringBuilder listofPortNames);
		/// <summary>
		/// position places the new terminal inside the port's terminal order; terminalName gives it
		/// its label.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalCreation", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalCreation(int vi, string portClass, int portNumber, string terminalName, int position);
		/// <summary>
		/// Same bufferSize rule as the port name list: the int passed must match the
		/// StringBuilder's Capacity or be smaller.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalNameList_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalNameList_Q(int vi, string portClass, int portNumber, int bufferSize, System.Text.StringBuilder terminalNamesList);
		/// <summary>
		/// Removes one terminal, addressed by class, port and terminal number.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalDelete", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalDelete(int vi, string portClass, int portNumber, int terminalNumber);
		/// <summary>
		/// Renames one terminal without changing its number.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalRename", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalRename(int vi, string portClass, int portNumber, int terminalNumber, string newTerminalName);
		/// <summary>
		/// Writes one terminal's name into the caller's buffer.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalName_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalName_Q(int vi, string portClass, int portNumber, int terminalNumber, System.Text.StringBuilder terminalName);
		/// <summary>
		/// distance is a signed int, so a negative value moves the terminal the other way in the
		/// port's order.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalMove", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalMove(int vi, string portClass, int portNumber, int terminalNumber, int distance);
		/// <summary>
		/// Reports which front end serves the terminal as text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalFrontEnd_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalFrontEnd_Q(int vi, string portClass, int portNumber, int terminalNumber, System.Text.StringBuilder frontEndType);
		/// <summary>
		/// Port-level: drops every terminal-to-connector link of the port in one call instead of
		/// one terminalDisconnect per terminal.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalDisconnectAll", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalDisconnectAll(int vi, string portClass, int portNumber);
		/// <summary>
		/// Links a terminal to a physical connector named by text; the connector name must be one
		/// the driver knows.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalConnect", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalConnect(int vi, string portClass, int portNumber, int terminalNumber, string connectorName);
		/// <summary>
		/// Reads the connector name a terminal is linked to.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalConnectName_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalConnectName_Q(int vi, string portClass, int portNumber, int terminalNumber, System.Text.StringBuilder connectorName);
		/// <summary>
		/// Undoes one terminalConnect for a single terminal.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalDisconnect", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalDisconnect(int vi, string portClass, int portNumber, int terminalNumber);
		/// <summary>
		/// Sends a whole sequence definition as a single ANSI string, so its size is bound only by
		/// what the driver accepts.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_sequence", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_sequence(int vi, string sequenceBuffer);
		/// <summary>
		/// bufferSize goes before the StringBuilder here; the same capacity rule applies, and a
		/// sequence larger than the buffer cannot be read in full.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_sequence_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_sequence_Q(int vi, int bufferSize, System.Text.StringBuilder sequenceBuffer);
		/// <summary>
		/// Takes only the session: acts on the sequencer as a whole.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_sequenceForce", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_sequenceForce(int vi);
		/// <summary>
		/// Event definitions go in as one text string.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_sequenceEvents", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_sequenceEvents(int vi, string eventDefinition);
		/// <summary>
		/// Reads the event definitions back into a caller-sized buffer, bufferSize again bounding
		/// what the driver writes.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_sequenceEvents_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_sequenceEvents_Q(int vi, int bufferSize, System.Text.StringBuilder eventDefinition);

		// called from Hp81200.EyeDiagram.cs
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramMaxError_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramMaxError_Q(int vi, int measurementHdl, ref double maxErrors);
		/// <summary>
		/// The max-error mode is a text word per measurement handle.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramMaxErrorMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramMaxErrorMode(int vi, int measurementHdl, string maxErrorMode);
		/// <summary>
		/// Reads the max-error mode back as text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramMaxErrorMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramMaxErrorMode_Q(int vi, int measurementHdl, System.Text.StringBuilder maxErrorMode);
		/// <summary>
		/// Sets the time resolution as a double for this eye diagram measurement.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramTimeResolution", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramTimeResolution(int vi, int measurementHdl, double timeResolution);
		/// <summary>
		/// Reads the time resolution back into the caller's double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramTimeResolution_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramTimeResolution_Q(int vi, int measurementHdl, ref double timeResolution);
		/// <summary>
		/// Chooses how the resolution value is interpreted, by a text word.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramTimeResoType", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramTimeResoType(int vi, int measurementHdl, string resoType);
		/// <summary>
		/// Reads the resolution type word back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramTimeResoType_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramTimeResoType_Q(int vi, int measurementHdl, System.Text.StringBuilder resoType);
		/// <summary>
		/// Query only: no setter for this flag is declared, and the answer comes back as a 4-byte
		/// BOOL.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramTimeDispAbs_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramTimeDispAbs_Q(int vi, int measurementHdl, ref bool result);
		/// <summary>
		/// A by-value bool also marshals as a 4-byte BOOL, with true passed as 1 and false as 0.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramTimeStepFixed", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramTimeStepFixed(int vi, int measurementHdl, bool stepFixed);
		/// <summary>
		/// Reads the step-fixed flag back through a ref BOOL.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramTimeStepFixed_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramTimeStepFixed_Q(int vi, int measurementHdl, ref bool stepFixed);
		/// <summary>
		/// Threshold resolution is a double, set independently of the time resolution.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramThrResolution", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramThrResolution(int vi, int measurementHdl, double thresholdResolution);
		/// <summary>
		/// Reads the threshold resolution back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramThrResolution_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramThrResolution_Q(int vi, int measurementHdl, ref double thresholdResolution);
		/// <summary>
		/// Low end of the threshold sweep range; together with the high end it bounds the vertical
		/// span of the eye scan.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramThrRangeLow", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramThrRangeLow(int vi, int measurementHdl, double thresholdLow);
		/// <summary>
		/// Reads the low end of the range.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramThrRangeLow_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramThrRangeLow_Q(int vi, int measurementHdl, ref double thresholdLow);
		/// <summary>
		/// High end of the threshold sweep range.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramThrRangeHigh", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramThrRangeHigh(int vi, int measurementHdl, double thresholdHigh);
		/// <summary>
		/// Reads the high end of the range.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramThrRangeHigh_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramThrRangeHigh_Q(int vi, int measurementHdl, ref double thresholdHigh);
		/// <summary>
		/// Every output is a single ref scalar: itemsLeft, nrOfItems, the delay and threshold, the
		/// compared, erroneous, erroneous-zero and erroneous-one bit counts, and extrapolatedFlag.
		/// Bit counts are doubles, which hold whole numbers exactly up to 2^53. Many neighbouring
		/// parameters share a type, so an argument in the wrong slot still compiles.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramData_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramData_Q(int vi, int measurementHdl, int portSuffix, int termSuffix, ref bool itemsLeft, ref int nrOfItems, ref double delay, ref double threshold, ref double comparedBits, ref double erroneousBits, ref double erroneousZeros, ref double erroneousOnes, ref bool extrapolatedFlag);
		/// <summary>
		/// Asks whether this eye diagram can run on the chosen port and terminal suffixes; the
		/// answer is a 4-byte BOOL.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramPossible_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramPossible_Q(int vi, int measurementHdl, int portSuffix, int termSuffix, ref bool state);
		/// <summary>
		/// Same output layout as the eye diagram data query, so code reading one can read the other
		/// with the same set of variables.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskData_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskData_Q(int vi, int measurementHdl, int portSuffix, int termSuffix, ref bool itemsLeft, ref int nrOfItems, ref double delay, ref double threshold, ref double comparedBits, ref double erroneousBits, ref double erroneousZeros, ref double erroneousOnes, ref bool extrapolatedFlag);
		/// <summary>
		/// Caps the compared bits for the fast eye mask; a double, so it can exceed the 32-bit int
		/// range.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskMaxCompBits", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskMaxCompBits(int vi, int measurementHdl, double maxCompBits);
		/// <summary>
		/// Reads the compared-bit cap back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskMaxCompBits_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskMaxCompBits_Q(int vi, int measurementHdl, ref double maxCompBits);
		/// <summary>
		/// Caps the error count, also as a double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskMaxError", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskMaxError(int vi, int measurementHdl, double maxErrors);
		/// <summary>
		/// Reads the error cap back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskMaxError_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskMaxError_Q(int vi, int measurementHdl, ref double maxErrors);
		/// <summary>
		/// Text word choosing how the error cap applies.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskMaxErrorMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskMaxErrorMode(int vi, int measurementHdl, string maxErrorMode);
		/// <summary>
		/// Reads that mode word back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskMaxErrorMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskMaxErrorMode_Q(int vi, int measurementHdl, System.Text.StringBuilder maxErrorMode);
		/// <summary>
		/// Text word choosing how the fast eye mask's time resolution is interpreted.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskTimeResoType", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskTimeResoType(int vi, int measurementHdl, string resoType);
		/// <summary>
		/// Reads the resolution type back as text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskTimeResoType_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskTimeResoType_Q(int vi, int measurementHdl, System.Text.StringBuilder resoType);
		/// <summary>
		/// Query-only flag returned as a 4-byte BOOL.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskTimeDispAbs_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskTimeDispAbs_Q(int vi, int measurementHdl, ref bool result);

		// called from Hp81200.Measurement.cs
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measAbort", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measAbort(int vi, int measurementHdl);
		/// <summary>
		/// Releases a handle from a measCreate*_Q call; the handle should not be passed to later
		/// calls once this has run.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measClose", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measClose(int vi, int measurementHdl);
		/// <summary>
		/// Starts the measurement named by the handle; the status reports whether the start was
		/// accepted, not the result.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measGo", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measGo(int vi, int measurementHdl);
		/// <summary>
		/// Separate from Go, so setup work can be requested before the measurement is started.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measPrepare", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measPrepare(int vi, int measurementHdl);
		/// <summary>
		/// Pass/fail verdict as a 4-byte BOOL in the caller's variable.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measPassed_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measPassed_Q(int vi, int measurementHdl, ref bool result);
		/// <summary>
		/// State text in a buffer with no length argument, so Capacity must cover the longest state
		/// word.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measState_Q(int vi, int measurementHdl, System.Text.StringBuilder state);
		/// <summary>
		/// mode goes in as text and the completion answer comes back as a BOOL.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOPC_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOPC_Q(int vi, int measurementHdl, string mode, ref bool result);
		/// <summary>
		/// Writes a new output timing measurement handle into outTimMeasurementHdl, taking the same
		/// generator, delay-system and delay-time inputs as the other create calls.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measCreateOutputTiming_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measCreateOutputTiming_Q(int vi, int generatorSystHdl, int delaySystemHdl, double delayTime, ref int outTimMeasurementHdl);
		/// <summary>
		/// Writes a new eye diagram handle; the measEyeDiagram* calls take it as measurementHdl.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measCreateEyeDiagram_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measCreateEyeDiagram_Q(int vi, int generatorSystHdl, int delaySystemHdl, double delayTime, ref int eyeDiagramMeasurementHdl);
		/// <summary>
		/// Writes a new fast eye mask handle; the measFastEyeMask* calls take it.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measCreateFastEyeMask_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measCreateFastEyeMask_Q(int vi, int generatorSystHdl, int delaySystemHdl, double delayTime, ref int fastEyeMaskMeasurementHdl);
		/// <summary>
		/// Writes a new bit error rate handle; the measBERate* calls take it.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measCreateBERate_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measCreateBERate_Q(int vi, int generatorSystHdl, int delaySystemHdl, double delayTime, ref int bErmeasurementHdl);
		/// <summary>
		/// Counts the ports of one class the measurement sees; the count bounds portSuffix in the
		/// per-port queries.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measPortListLength_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measPortListLength_Q(int vi, int measurementHdl, string portClass, ref int nrOfPorts);
		/// <summary>
		/// Counts terminals of one measurement port, which bounds termSuffix for that port.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measPortNrOfTerminals_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measPortNrOfTerminals_Q(int vi, int measurementHdl, string portClass, int portSuffix, ref int nrOfTerminals);
		/// <summary>
		/// Writes the type text of a measurement port.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measPortType_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measPortType_Q(int vi, int measurementHdl, string portClass, int portSuffix, System.Text.StringBuilder portType);
		/// <summary>
		/// Tells, as a BOOL, whether the measurement's port list is current;
		/// hp81200_measPortListRefresh is the call that updates it.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measPortListValid_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measPortListValid_Q(int vi, int measurementHdl, string portClass, ref bool state);
		/// <summary>
		/// Rebuilds the port list of one class for the measurement.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measPortListRefresh", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measPortListRefresh(int vi, int measurementHdl, string portClass);
		/// <summary>
		/// The by-value bool marks one terminal as taking part or not; it marshals as a 4-byte
		/// BOOL.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measInvolved", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measInvolved(int vi, int measurementHdl, string portClass, int portSuffix, int termSuffix, bool state);
		/// <summary>
		/// Reads back whether the terminal takes part.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measInvolved_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measInvolved_Q(int vi, int measurementHdl, string portClass, int portSuffix, int termSuffix, ref bool state);
		/// <summary>
		/// nrOfItems is written with how many result items are ready for the terminal.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measDataAvailable_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measDataAvailable_Q(int vi, int measurementHdl, string portClass, int portSuffix, int termSuffix, ref int nrOfItems);
		/// <summary>
		/// Compared-bit cap for output timing, passed as a double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputTimingMaxCompBits", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputTimingMaxCompBits(int vi, int measurementHdl, double maxCompBits);
		/// <summary>
		/// Reads that cap back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputTimingMaxCompBits_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputTimingMaxCompBits_Q(int vi, int measurementHdl, ref double maxCompBits);
		/// <summary>
		/// Error cap for output timing.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputTimingMaxError", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputTimingMaxError(int vi, int measurementHdl, double maxErrors);
		/// <summary>
		/// Reads the error cap back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputTimingMaxError_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputTimingMaxError_Q(int vi, int measurementHdl, ref double maxErrors);
		/// <summary>
		/// Time resolution for output timing as a double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputTimingResolution", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputTimingResolution(int vi, int measurementHdl, double timeResolution);
		/// <summary>
		/// Reads the time resolution back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputTimingResolution_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputTimingResolution_Q(int vi, int measurementHdl, ref double timeResolution);
		/// <summary>
		/// Sets the resolution type. EntryPoint is matched against the export verbatim on first
		/// call, and a spelling with no matching export raises EntryPointNotFoundException then,
		/// not at load.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputTimingResolutionType", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputTimingResolutionType(int vi, int measurementHdl, string resoType);
		/// <summary>
		/// Reads the resolution type; this query's entry point spells ResoType where the setter
		/// above spells ResolutionType.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputTimingResoType_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputTimingResoType_Q(int vi, int measurementHdl, System.Text.StringBuilder resoType);
		/// <summary>
		/// Query-only flag read as a 4-byte BOOL.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputTimingDisplayedAbs_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputTimingDisplayedAbs_Q(int vi, int measurementHdl, ref bool result);
		/// <summary>
		/// Fixed-step flag passed by value as a BOOL.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputTimingStepFixed", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputTimingStepFixed(int vi, int measurementHdl, bool stepFixed);
		/// <summary>
		/// Reads the fixed-step flag back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputTimingStepFixed_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputTimingStepFixed_Q(int vi, int measurementHdl, ref bool stepFixed);

		// called from Hp81200.FastEyeMask.cs
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskNumberOfPoints", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskNumberOfPoints(int vi, int measurementHdl, int number);
		/// <summary>
		/// Reads how many points the mask holds; the count bounds the point number used by the
		/// point calls.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskNumberOfPoints_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskNumberOfPoints_Q(int vi, int measurementHdl, ref int number);
		/// <summary>
		/// Sets one mask point, addressed by number, to a delay and threshold pair.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskPoint", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskPoint(int vi, int measurementHdl, int number, double delay, double threshold);
		/// <summary>
		/// Reads one mask point's delay and threshold back through two ref doubles.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskPoint_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskPoint_Q(int vi, int measurementHdl, int number, ref double delay, ref double threshold);
		/// <summary>
		/// Feasibility check for one port and terminal, answered as a BOOL.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskPossible_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskPossible_Q(int vi, int measurementHdl, int portSuffix, int termSuffix, ref bool state);
		/// <summary>
		/// Ties the measurement to a delayed system by int handle and a delay time.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measDelayedSystem", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measDelayedSystem(int vi, int measurementHdl, int delayedSystem, double delayTime);
		/// <summary>
		/// Writes both the delayed system handle and its delay time back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measDelayedSystem_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measDelayedSystem_Q(int vi, int measurementHdl, ref int delayedSystem, ref double delayTime);
		/// <summary>
		/// Reads the measurement's period into a double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measPeriod_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measPeriod_Q(int vi, int measurementHdl, ref double period);
		/// <summary>
		/// Port-level participation switch; the bool marshals as a 4-byte BOOL.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measPortInvolved", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measPortInvolved(int vi, int measurementHdl, string portClass, int portSuffix, bool state);
		/// <summary>
		/// Reads a port's participation flag.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measPortInvolved_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measPortInvolved_Q(int vi, int measurementHdl, string portClass, int portSuffix, ref bool state);
		/// <summary>
		/// Two StringBuilders receive the firmware server's path and name; each needs its own
		/// adequate Capacity.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_firmwareServer_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_firmwareServer_Q(int vi, System.Text.StringBuilder fwServerPath, System.Text.StringBuilder fwServerName);
		/// <summary>
		/// The port number comes back as text in a StringBuilder, not as an int, mirroring
		/// hp81200_connect, which takes it as a string.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connect_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connect_Q(int vi, System.Text.StringBuilder serverName, System.Text.StringBuilder portNumber);
		/// <summary>
		/// Writes a handle for a second system named by systemNameHp81200 into
		/// instrumentHandleSystem2.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measInitSystem2", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measInitSystem2(int vi, string systemNameHp81200, ref int instrumentHandleSystem2);
		/// <summary>
		/// Opens a transaction on the session and pairs with hp81200_endTransaction.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_beginTransaction", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_beginTransaction(int vi);
		/// <summary>
		/// Closes the transaction that hp81200_beginTransaction opened.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_endTransaction", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_endTransaction(int vi);
		/// <summary>
		/// Pass flag for one port of the fast eye mask.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskPortPassed_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskPortPassed_Q(int vi, int measurementHdl, int portSuffix, ref bool state);
		/// <summary>
		/// Pass flag for one terminal of a port.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskTerminalPassed_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskTerminalPassed_Q(int vi, int measurementHdl, int portSuffix, int termSuffix, ref bool state);
		/// <summary>
		/// Pass flag for one mask point on one terminal, pointNr selecting the point.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskPointPassed_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskPointPassed_Q(int vi, int measurementHdl, int portSuffix, int termSuffix, int pointNr, ref bool state);
		/// <summary>
		/// Pass/fail criterion expressed as a bit error rate, for example 1e-12.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskPFCriteria", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskPFCriteria(int vi, int measurementHdl, double bitErrorRate);
		/// <summary>
		/// Reads the criterion back as a double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskPFCriteria_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskPFCriteria_Q(int vi, int measurementHdl, ref double bitErrorRate);
		/// <summary>
		/// Session-level query with no measurement handle; the location text fills the buffer.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measSettingLocation_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measSettingLocation_Q(int vi, System.Text.StringBuilder settingLocation);
		/// <summary>
		/// Assigns a clock source, given by its port and terminal suffixes, to the data port at
		/// portSuffix.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputTimingClkToPort", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputTimingClkToPort(int vi, int measurementHdl, int portSuffix, int portSuffixClk, int termSuffixClk);
		/// <summary>
		/// Writes the clock's port and terminal suffixes back for one data port.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputTimingClkToPort_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputTimingClkToPort_Q(int vi, int measurementHdl, int portSuffix, ref int portSuffixClk, ref int termSuffixClk);
		/// <summary>
		/// Text word for the threshold input type of the fast eye mask.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskThresInpType", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskThresInpType(int vi, int measurementHdl, string thresInpType);
		/// <summary>
		/// Reads the threshold input type back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskThresInpType_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskThresInpType_Q(int vi, int measurementHdl, System.Text.StringBuilder thresInpType);
		/// <summary>
		/// Extends the fast eye mask data layout with uDelay, uThreshold and uThresInpType at the
		/// end; sixteen positional parameters, so the argument order has to match exactly.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskDataRel_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskDataRel_Q(int vi, int measurementHdl, int portSuffix, int termSuffix, ref bool itemsLeft, ref int nrOfItems, ref double delay, ref double threshold, ref double comparedBits, ref double erroneousBits, ref double erroneousZeros, ref double erroneousOnes, ref bool extrapolatedFlag, ref double uDelay, ref double uThreshold, ref int uThresInpType);
		/// <summary>
		/// Delay in cycles plus an offset, both doubles, for a whole port.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portDelayCycles", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portDelayCycles(int vi, string portClass, int portNumber, double cycles, double offset);
		/// <summary>
		/// Reads a port's cycles and offset back through two refs.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portDelayCycles_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portDelayCycles_Q(int vi, string portClass, int portNumber, ref double cycles, ref double offset);
		/// <summary>
		/// Terminal form of the cycle delay; its query twin is declared further down in this class.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalDelayCycles", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalDelayCycles(int vi, string portClass, int portNumber, int terminalNumber, double cycles, double offset);

		// called from Hp81200.DelayControl.cs
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorDelCtrlSensitivity", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorDelCtrlSensitivity(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double sensitivity);
		/// <summary>
		/// Reads the delay-control sensitivity of one connector.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorDelCtrlSensitivity_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorDelCtrlSensitivity_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double sensitivity);
		/// <summary>
		/// Delay-control source for a port, chosen by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portDelCtrlSource", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portDelCtrlSource(int vi, string portClass, int portNumber, string source);
		/// <summary>
		/// Reads a port's delay-control source.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portDelCtrlSource_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portDelCtrlSource_Q(int vi, string portClass, int portNumber, System.Text.StringBuilder source);
		/// <summary>
		/// Terminal form of the source setter.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalDelCtrlSource", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalDelCtrlSource(int vi, string portClass, int portNumber, int terminalNumber, string source);
		/// <summary>
		/// Reads a terminal's source.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalDelCtrlSource_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalDelCtrlSource_Q(int vi, string portClass, int portNumber, int terminalNumber, System.Text.StringBuilder source);
		/// <summary>
		/// Connector form of the source setter.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorDelCtrlSource", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorDelCtrlSource(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string source);
		/// <summary>
		/// Reads a connector's source.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorDelCtrlSource_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorDelCtrlSource_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder source);
		/// <summary>
		/// Turns delay control on or off for a port by a text word.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portDelCtrlState", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portDelCtrlState(int vi, string portClass, int portNumber, string state);
		/// <summary>
		/// Reads a port's delay-control state.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portDelCtrlState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portDelCtrlState_Q(int vi, string portClass, int portNumber, System.Text.StringBuilder state);
		/// <summary>
		/// Terminal form of the state setter.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalDelCtrlState", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalDelCtrlState(int vi, string portClass, int portNumber, int terminalNumber, string state);
		/// <summary>
		/// Reads a terminal's state.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalDelCtrlState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalDelCtrlState_Q(int vi, string portClass, int portNumber, int terminalNumber, System.Text.StringBuilder state);
		/// <summary>
		/// Connector form of the state setter.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorDelCtrlState", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorDelCtrlState(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string state);
		/// <summary>
		/// Reads a connector's state.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorDelCtrlState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorDelCtrlState_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder state);
		/// <summary>
		/// Crossing point for a port, passed as a double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portCrossing", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portCrossing(int vi, string portClass, int portNumber, double crossing);
		/// <summary>
		/// Reads a port's crossing point.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portCrossing_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portCrossing_Q(int vi, string portClass, int portNumber, ref double crossing);
		/// <summary>
		/// Terminal form of the crossing setter.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalCrossing", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalCrossing(int vi, string portClass, int portNumber, int terminalNumber, double crossing);
		/// <summary>
		/// Reads a terminal's crossing point.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalCrossing_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalCrossing_Q(int vi, string portClass, int portNumber, int terminalNumber, ref double crossing);
		/// <summary>
		/// Connector form of the crossing setter.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorCrossing", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorCrossing(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double crossing);
		/// <summary>
		/// Reads a connector's crossing point.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorCrossing_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorCrossing_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double crossing);
		/// <summary>
		/// Input disconnect mode: no portClass, as with every input-side port call here.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputDisConnMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputDisConnMode(int vi, int portNumber, string mode);
		/// <summary>
		/// Reads a port's input disconnect mode.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputDisConnMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputDisConnMode_Q(int vi, int portNumber, System.Text.StringBuilder mode);
		/// <summary>
		/// Terminal form for inputs, still without a class.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputDisConnMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputDisConnMode(int vi, int portNumber, int terminalNumber, string mode);
		/// <summary>
		/// Reads a terminal's input disconnect mode.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputDisConnMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputDisConnMode_Q(int vi, int portNumber, int terminalNumber, System.Text.StringBuilder mode);
		/// <summary>
		/// Connector form for inputs.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputDisConnMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputDisConnMode(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string mode);
		/// <summary>
		/// Reads a connector's input disconnect mode.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputDisConnMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputDisConnMode_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder mode);
		/// <summary>
		/// Output disconnect mode does take portClass, so its argument list differs from the input
		/// form above.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portOutputDisConnMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portOutputDisConnMode(int vi, string portClass, int portNumber, string mode);
		/// <summary>
		/// Reads a port's output disconnect mode.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portOutputDisConnMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portOutputDisConnMode_Q(int vi, string portClass, int portNumber, System.Text.StringBuilder mode);
		/// <summary>
		/// Terminal form for outputs, class included.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalOutputDisConnMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalOutputDisConnMode(int vi, string portClass, int portNumber, int terminalNumber, string mode);
		/// <summary>
		/// Reads a terminal's output disconnect mode.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalOutputDisConnMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalOutputDisConnMode_Q(int vi, string portClass, int portNumber, int terminalNumber, System.Text.StringBuilder mode);

		// called from Hp81200.PortTiming.cs
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_sequenceControl", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_sequenceControl(int vi, int controlEvent);
		/// <summary>
		/// Writes the control event into a 32-bit int.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_sequenceControl_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_sequenceControl_Q(int vi, ref int controlEvent);
		/// <summary>
		/// Writes how many loop levels the sequencer offers, a bound for nesting in a sequence
		/// definition.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_sequenceAvailableLoopLevel_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_sequenceAvailableLoopLevel_Q(int vi, ref int availableLoopLevels);
		/// <summary>
		/// Takes only the session, so the capture mode applies to the analyzer as a whole.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_analyzerCaptureMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_analyzerCaptureMode(int vi);
		/// <summary>
		/// Error count mode chosen by a text word.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_analyzerErrorCountMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_analyzerErrorCountMode(int vi, string mode);
		/// <summary>
		/// Writes received and erroneous bit counts as doubles. A bit error ratio follows as
		/// erroneousBits divided by receivedBits, for example 3 errors in 1e9 bits gives 3e-9; a
		/// receivedBits of zero leaves that ratio undefined.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_analyzerErrorCountResults_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_analyzerErrorCountResults_Q(int vi, int portNumber, int terminalNumber, ref double receivedBits, ref double erroneousBits);
		/// <summary>
		/// stopBits is an int passed by value to the capture request.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_analyzerErrorCapture", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_analyzerErrorCapture(int vi, int stopBits);
		/// <summary>
		/// Session-only call; the status is the only result.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_analyzerCompareAndCapture", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_analyzerCompareAndCapture(int vi);
		/// <summary>
		/// Reads the analyzer's current mode as text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_analyzerMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_analyzerMode_Q(int vi, System.Text.StringBuilder measurementMode);
		/// <summary>
		/// Resets the counts of one port and terminal, so later results start from zero for that
		/// terminal only.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_analyzerErrorCountReset", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_analyzerErrorCountReset(int vi, int portNumber, int terminalNumber);
		/// <summary>
		/// System-wide fail information as an int.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_fastPassFailInfo_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_fastPassFailInfo_Q(int vi, ref int failInformation);
		/// <summary>
		/// Same information narrowed to one port.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portFastPassFailInfo_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portFastPassFailInfo_Q(int vi, int portNumber, ref int failInformation);
		/// <summary>
		/// Same information narrowed to one terminal.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_termFastPassFailInfo_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_termFastPassFailInfo_Q(int vi, int portNumber, int terminalNumber, ref int failInformation);
		/// <summary>
		/// Port delay as a double for a port of the given class.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portDelay", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portDelay(int vi, string portClass, int portNumber, double delay);
		/// <summary>
		/// Reads the port delay back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portDelay_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portDelay_Q(int vi, string portClass, int portNumber, ref double delay);
		/// <summary>
		/// Port width as a double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portWidth", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portWidth(int vi, string portClass, int portNumber, double width);
		/// <summary>
		/// Reads the port width back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portWidth_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portWidth_Q(int vi, string portClass, int portNumber, ref double width);
		/// <summary>
		/// Duty cycle for a port.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portDutyCycle", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portDutyCycle(int vi, string portClass, int portNumber, double dutyCycle);
		/// <summary>
		/// Reads the duty cycle back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portDutyCycle_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portDutyCycle_Q(int vi, string portClass, int portNumber, ref double dutyCycle);
		/// <summary>
		/// Hold setting chosen by a text word.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portHold", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portHold(int vi, string portClass, int portNumber, string hold);
		/// <summary>
		/// Reads the hold word back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portHold_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portHold_Q(int vi, string portClass, int portNumber, System.Text.StringBuilder hold);
		/// <summary>
		/// Two doubles: leading edge first, trailing edge second.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portLeadTraEdges", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portLeadTraEdges(int vi, string portClass, int portNumber, double leadingEdge, double trailingEdge);
		/// <summary>
		/// Reads both edges back in the same order.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portLeadTraEdges_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portLeadTraEdges_Q(int vi, string portClass, int portNumber, ref double leadingEdge, ref double trailingEdge);
		/// <summary>
		/// Cable delay for a port.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portCableDelay", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portCableDelay(int vi, string portClass, int portNumber, double cableDelay);
		/// <summary>
		/// Reads the cable delay back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portCableDelay_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portCableDelay_Q(int vi, string portClass, int portNumber, ref double cableDelay);
		/// <summary>
		/// Mux factor passed as a double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portMuxFactor", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portMuxFactor(int vi, string portClass, int portNumber, double muxfactor);
		/// <summary>
		/// Reads the mux factor back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portMuxFactor_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portMuxFactor_Q(int vi, string portClass, int portNumber, ref double muxfactor);
		/// <summary>
		/// Terminal delay, addressed by class, port and terminal.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalDelay", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalDelay(int vi, string portClass, int portNumber, int terminalNumber, double delay);
		/// <summary>
		/// Reads one terminal's delay.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalDelay_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalDelay_Q(int vi, string portClass, int portNumber, int terminalNumber, ref double delay);
		/// <summary>
		/// Terminal width.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalWidth", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalWidth(int vi, string portClass, int portNumber, int terminalNumber, double width);
		/// <summary>
		/// Reads one terminal's width.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalWidth_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalWidth_Q(int vi, string portClass, int portNumber, int terminalNumber, ref double width);
		/// <summary>
		/// Terminal duty cycle.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalDutyCycle", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalDutyCycle(int vi, string portClass, int portNumber, int terminalNumber, double dutyCycle);
		/// <summary>
		/// Reads one terminal's duty cycle.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalDutyCycle_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalDutyCycle_Q(int vi, string portClass, int portNumber, int terminalNumber, ref double dutyCycle);

		// called from Hp81200.SystemInfo.cs
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_init", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_init(string resourceName, bool idQuery, bool reset, ref int newSessionHandle);
		/// <summary>
		/// Ends the session opened by hp81200_init; vi must not be used afterwards.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_close", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_close(int vi);
		/// <summary>
		/// Resets the instrument behind the session; only a status comes back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_reset", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_reset(int vi);
		/// <summary>
		/// The self-test result is a 16-bit short, not an int, and the message text fills the
		/// StringBuilder.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_self_test", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_self_test(int vi, ref short selfTestResult, System.Text.StringBuilder selfTestMessageStr);
		/// <summary>
		/// Writes the next error code and its text; the code goes into a 32-bit int.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_error_query", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_error_query(int vi, ref int errorCode, System.Text.StringBuilder errorMessageStr);
		/// <summary>
		/// Turns a status code returned by any of these calls into text in messageStr.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_error_message", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_error_message(int vi, int statusCode, System.Text.StringBuilder messageStr);
		/// <summary>
		/// Two buffers, one for the driver revision and one for the firmware revision, each needing
		/// enough Capacity.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_revision_query", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_revision_query(int vi, System.Text.StringBuilder instrumentDriverRevisionStr, System.Text.StringBuilder firmwareRevisionStr);
		/// <summary>
		/// System names as text; one of them can be handed to hp81200_systemSelect.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemList_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemList_Q(int vi, System.Text.StringBuilder listOfSystemNames);
		/// <summary>
		/// Selects a system by name together with an application name.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemSelect", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemSelect(int vi, string systemNameHp81200, string applicationName);
		/// <summary>
		/// Server name and port number both go in as strings.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connect", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connect(int vi, string serverName, string portNumber);
		/// <summary>
		/// messageSpecifier chooses what to report and bufferSize bounds the reply, which must fit
		/// the StringBuilder's Capacity.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemInfo_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemInfo_Q(int vi, string messageSpecifier, int bufferSize, System.Text.StringBuilder configurationInformation);
		/// <summary>
		/// Writes the same kind of report to a file path instead of a buffer.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemInfoToFile_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemInfoToFile_Q(int vi, string messageSpecifier, string filename);
		/// <summary>
		/// Number of clock groups, the range for clockGroupNumber in connector-level calls.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_nrOfClockGroups_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_nrOfClockGroups_Q(int vi, ref int numberOfClockGroups);
		/// <summary>
		/// Module count of one clock group, the range for moduleNumber.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_nrOfModules_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_nrOfModules_Q(int vi, int clockGroupNumber, ref int numberOfModuls);
		/// <summary>
		/// Connector count of one module, the range for connectorNumber.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_nrOfConnectors_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_nrOfConnectors_Q(int vi, int clockGroupNumber, int moduleNumber, ref int numberOfConnectors);
		/// <summary>
		/// Type text of one connector.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_typeOfConnector_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_typeOfConnector_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder connectorType);
		/// <summary>
		/// Clock group report bounded by bufferSize.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_clockGroupInfo_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_clockGroupInfo_Q(int vi, int clockgroupnumber, string messageSpecifier, int bufferSize, System.Text.StringBuilder configurationInformation);
		/// <summary>
		/// Module report bounded by bufferSize.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_moduleInfo_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_moduleInfo_Q(int vi, int clockgroupnumber, int moduleNumber, string messageSpecifier, int bufferSize, System.Text.StringBuilder configurationInformation);
		/// <summary>
		/// Connector report bounded by bufferSize.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInfo_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInfo_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string messageSpecifier, int bufferSize, System.Text.StringBuilder configurationInformation);
		/// <summary>
		/// Power-on self-test messages into a caller-sized buffer.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_selfTestMsgAtPowerOn_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_selfTestMsgAtPowerOn_Q(int vi, string messageSpecifier, int bufferSize, System.Text.StringBuilder selftestMessagesAtPowerOn);
		/// <summary>
		/// Runs the system-wide self-test and writes its messages; bufferSize bounds the text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_selfTestGlobal", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_selfTestGlobal(int vi, string messageSpecifier, int bufferSize, System.Text.StringBuilder systemWideSelftestMessages);
		/// <summary>
		/// Self-test for one module, with the same buffer rule.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_selfTestModule", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_selfTestModule(int vi, int clockGroupNumber, int moduleNumber, string messageSpecifier, int bufferSize, System.Text.StringBuilder moduleSelftestMessages);
		/// <summary>
		/// Revision check for one module, with messages bounded by bufferSize.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_moduleSWRevisionCheck", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_moduleSWRevisionCheck(int vi, int clockGroupNumber, int moduleNumber, string messageSpecifier, int bufferSize, System.Text.StringBuilder softwareRevisionCheckMessage);
		/// <summary>
		/// Lists items below absolutePath into a bounded buffer.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_objectList_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_objectList_Q(int vi, string absolutePath, int bufferSize, System.Text.StringBuilder itemsList);
		/// <summary>
		/// Describes one object at absolutePath.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_objectInfo_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_objectInfo_Q(int vi, string absolutePath, int bufferSize, System.Text.StringBuilder objectInformation);
		/// <summary>
		/// overWrite is text, not a bool; settingName names the target setting.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentLoadFromFile", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentLoadFromFile(int vi, string fileName, string overWrite, string settingName);
		/// <summary>
		/// Same load taken from a string instead of a file.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentLoadFromBuffer", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentLoadFromBuffer(int vi, string segmentBuffer, string overWrite, string settingName);
		/// <summary>
		/// Saves one segment of a setting to a file.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentSaveToFile", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentSaveToFile(int vi, string fileName, string settingName, string segmentName);
		/// <summary>
		/// Saves one segment into a buffer bounded by bufferSize.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentSaveToBuffer", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentSaveToBuffer(int vi, string settingName, string segmentName, int bufferSize, System.Text.StringBuilder segmentBuffer);
		/// <summary>
		/// Name of the current setting, in a buffer with no length argument.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_settingCurrentName_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_settingCurrentName_Q(int vi, System.Text.StringBuilder currentSettingName);
		/// <summary>
		/// Loads a setting by name.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_settingLoad", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_settingLoad(int vi, string settingName);

		// called from Hp81200.Polarity.cs
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentParameterList_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentParameterList_Q(int vi, int inspectorNumber, System.Text.StringBuilder parameterNameList);
		/// <summary>
		/// Parameter name and value both travel as text for the segment open under inspectorNumber.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentParameterValue", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentParameterValue(int vi, int inspectorNumber, string parameterName, string parameterValue);
		/// <summary>
		/// Reads one named parameter's value as text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentParameterValue_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentParameterValue_Q(int vi, int inspectorNumber, string parameterName, System.Text.StringBuilder parameterValue);
		/// <summary>
		/// Removes one named parameter from the open segment.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentParameterRemove", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentParameterRemove(int vi, int inspectorNumber, string parameterName);
		/// <summary>
		/// Channel-add edges for a port: leading first, trailing second.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portChaAddLeadTraEdges", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portChaAddLeadTraEdges(int vi, string portClass, int portNumber, double leadingEdge, double trailingEdge);
		/// <summary>
		/// Reads both edges back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portChaAddLeadTraEdges_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portChaAddLeadTraEdges_Q(int vi, string portClass, int portNumber, ref double leadingEdge, ref double trailingEdge);
		/// <summary>
		/// Terminal form of the channel-add edges.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalChaAddLeadTraEdges", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalChaAddLeadTraEdges(int vi, string portClass, int portNumber, int terminalNumber, double leadingEdge, double trailingEdge);
		/// <summary>
		/// Reads a terminal's edges.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalChaAddLeadTraEdges_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalChaAddLeadTraEdges_Q(int vi, string portClass, int portNumber, int terminalNumber, ref double leadingEdge, ref double trailingEdge);
		/// <summary>
		/// Connector form of the channel-add edges.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorChaAddLeadTraEdges", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorChaAddLeadTraEdges(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double leadingEdge, double trailingEdge);
		/// <summary>
		/// Reads a connector's edges.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorChaAddLeadTraEdges_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorChaAddLeadTraEdges_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double leadingEdge, ref double trailingEdge);
		/// <summary>
		/// Channel-add low level for a port.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portChaAddLowLevel", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portChaAddLowLevel(int vi, string portClass, int portNumber, double lowLevel);
		/// <summary>
		/// Reads that low level back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portChaAddLowLevel_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portChaAddLowLevel_Q(int vi, string portClass, int portNumber, ref double lowLevel);
		/// <summary>
		/// Output polarity by a text word, with portClass as on all output-side port calls.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portOutputPolarity", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portOutputPolarity(int vi, string portClass, int portNumber, string polarity);
		/// <summary>
		/// Reads a port's output polarity.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portOutputPolarity_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portOutputPolarity_Q(int vi, string portClass, int portNumber, System.Text.StringBuilder polarity);
		/// <summary>
		/// Terminal form of the output polarity.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalOutputPolarity", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalOutputPolarity(int vi, string portClass, int portNumber, int terminalNumber, string polarity);
		/// <summary>
		/// Reads a terminal's output polarity.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalOutputPolarity_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalOutputPolarity_Q(int vi, string portClass, int portNumber, int terminalNumber, System.Text.StringBuilder polarity);
		/// <summary>
		/// Connector form of the output polarity.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutputPolarity", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutputPolarity(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string polarity);
		/// <summary>
		/// Reads a connector's output polarity.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutputPolarity_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutputPolarity_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder polarity);
		/// <summary>
		/// Input polarity, addressed without a port class.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputPolarity", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputPolarity(int vi, int portNumber, string polarity);
		/// <summary>
		/// Reads a port's input polarity.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputPolarity_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputPolarity_Q(int vi, int portNumber, System.Text.StringBuilder polarity);
		/// <summary>
		/// Sample type chosen by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputType", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputType(int vi, int portNumber, string sampleType);
		/// <summary>
		/// Reads the sample type back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputType_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputType_Q(int vi, int portNumber, System.Text.StringBuilder sampleType);
		/// <summary>
		/// Sense voltage range as a double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputSenseVoltRange", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputSenseVoltRange(int vi, int portNumber, double voltageRange);
		/// <summary>
		/// Reads the range back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputSenseVoltRange_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputSenseVoltRange_Q(int vi, int portNumber, ref double voltageRange);
		/// <summary>
		/// Terminal form of the input polarity.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputPolarity", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputPolarity(int vi, int portNumber, int terminalNumber, string polarity);
		/// <summary>
		/// Reads a terminal's input polarity.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputPolarity_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputPolarity_Q(int vi, int portNumber, int terminalNumber, System.Text.StringBuilder polarity);
		/// <summary>
		/// Terminal form of the sample type.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputType", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputType(int vi, int portNumber, int terminalNumber, string sampleType);
		/// <summary>
		/// Reads a terminal's sample type.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputType_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputType_Q(int vi, int portNumber, int terminalNumber, System.Text.StringBuilder sampleType);
		/// <summary>
		/// Terminal form of the voltage range.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputSenseVoltRange", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputSenseVoltRange(int vi, int portNumber, int terminalNumber, double voltageRange);
		/// <summary>
		/// Reads a terminal's voltage range.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputSenseVoltRange_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputSenseVoltRange_Q(int vi, int portNumber, int terminalNumber, ref double voltageRange);

		// called from Hp81200.Optical.cs
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalOutpOpticPower_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalOutpOpticPower_Q(int vi, string portClass, int portNumber, int terminalNumber, string mode, ref double firstParam, ref double secondParam, string unitParam);
		/// <summary>
		/// mode and unitParam are strings; firstParam and secondParam are two doubles whose meaning
		/// depends on mode.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutpOpticPower", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutpOpticPower(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string mode, double firstParam, double secondParam, string unitParam);
		/// <summary>
		/// mode and unitParam still go in; the two values come back through refs.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutpOpticPower_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutpOpticPower_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string mode, ref double firstParam, ref double secondParam, string unitParam);
		/// <summary>
		/// Optical output on or off for a port, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portOutpOpticState", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portOutpOpticState(int vi, string portClass, int portNumber, string state);
		/// <summary>
		/// Reads the port's optical output state.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portOutpOpticState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portOutpOpticState_Q(int vi, string portClass, int portNumber, System.Text.StringBuilder state);
		/// <summary>
		/// Terminal form of the optical state.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalOutpOpticState", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalOutpOpticState(int vi, string portClass, int portNumber, int terminalNumber, string state);
		/// <summary>
		/// Reads a terminal's optical state.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalOutpOpticState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalOutpOpticState_Q(int vi, string portClass, int portNumber, int terminalNumber, System.Text.StringBuilder state);
		/// <summary>
		/// Connector form of the optical state.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutpOpticState", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutpOpticState(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string state);
		/// <summary>
		/// Reads a connector's optical state.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutpOpticState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutpOpticState_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder state);
		/// <summary>
		/// Session-wide resolution mode for segments, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmResolutionMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmResolutionMode(int vi, string mode);
		/// <summary>
		/// Reads that mode back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmResolutionMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmResolutionMode_Q(int vi, System.Text.StringBuilder mode);
		/// <summary>
		/// Two values, each followed by its own unit string, so the order is value, unit, value,
		/// unit.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portOutpOpticAPowERatio", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portOutpOpticAPowERatio(int vi, string portClass, int portNumber, double firstParam, string unitFirstParam, double secondParam, string unitSecondParam);
		/// <summary>
		/// Units go in as strings while the values come back through refs.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portOutpOpticAPowERatio_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portOutpOpticAPowERatio_Q(int vi, string portClass, int portNumber, ref double firstParam, string unitFirstParam, ref double secondParam, string unitSecondParam);
		/// <summary>
		/// Terminal form of the value/unit pair setter.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalOutpOpticAPowERatio", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalOutpOpticAPowERatio(int vi, string portClass, int portNumber, int terminalNumber, double firstParam, string unitFirstParam, double secondParam, string unitSecondParam);
		/// <summary>
		/// Terminal form of the pair query.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalOutpOpticAPowERatio_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalOutpOpticAPowERatio_Q(int vi, string portClass, int portNumber, int terminalNumber, ref double firstParam, string unitFirstParam, ref double secondParam, string unitSecondParam);
		/// <summary>
		/// Connector form of the pair setter.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutpOpticAPowERatio", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutpOpticAPowERatio(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double firstParam, string unitFirstParam, double secondParam, string unitSecondParam);
		/// <summary>
		/// Connector form of the pair query.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutpOpticAPowERatio_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutpOpticAPowERatio_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double firstParam, string unitFirstParam, ref double secondParam, string unitSecondParam);
		/// <summary>
		/// Input wavelength as a double for a port.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInpOpticWavelength", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInpOpticWavelength(int vi, int portNumber, double wavelength);
		/// <summary>
		/// Reads the wavelength back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInpOpticWavelength_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInpOpticWavelength_Q(int vi, int portNumber, ref double wavelength);
		/// <summary>
		/// Terminal form of the wavelength.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInpOpticWavelength", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInpOpticWavelength(int vi, int portNumber, int terminalNumber, double wavelength);
		/// <summary>
		/// Reads a terminal's wavelength.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInpOpticWavelength_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInpOpticWavelength_Q(int vi, int portNumber, int terminalNumber, ref double wavelength);
		/// <summary>
		/// Connector form of the wavelength.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInpOpticWavelength", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInpOpticWavelength(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double wavelength);
		/// <summary>
		/// Reads a connector's wavelength.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInpOpticWavelength_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInpOpticWavelength_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double wavelength);
		/// <summary>
		/// Starts a threshold measurement for a port; only a status comes back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInpOpticThresMeas", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInpOpticThresMeas(int vi, int portNumber);
		/// <summary>
		/// Terminal form of the threshold measurement.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInpOpticThresMeas", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInpOpticThresMeas(int vi, int portNumber, int terminalNumber);
		/// <summary>
		/// Connector form of the threshold measurement.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInpOpticThresMeas", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInpOpticThresMeas(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber);
		/// <summary>
		/// Threshold value with its unit as text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInpOpticThreshold", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInpOpticThreshold(int vi, int portNumber, string unitOfThreshold, double threshold);
		/// <summary>
		/// Reads the threshold in the requested unit.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInpOpticThreshold_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInpOpticThreshold_Q(int vi, int portNumber, string unitOfThreshold, ref double threshold);
		/// <summary>
		/// Terminal form; its query twin heads the spectral jitter set at the top of the class.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInpOpticThreshold", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInpOpticThreshold(int vi, int portNumber, int terminalNumber, string unitOfThreshold, double threshold);

		// called from Hp81200.MuxDemux.cs
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalDelayCycles_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalDelayCycles_Q(int vi, string portClass, int portNumber, int terminalNumber, ref double cycles, ref double offset);
		/// <summary>
		/// Cycle delay for a connector with cycles and offset.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorDelayCycles", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorDelayCycles(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double cycles, double offset);
		/// <summary>
		/// Reads a connector's cycles and offset.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorDelayCycles_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorDelayCycles_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double cycles, ref double offset);
		/// <summary>
		/// PLL state text into a buffer with no length argument.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemPllState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemPllState_Q(int vi, System.Text.StringBuilder pllState);
		/// <summary>
		/// Received and erroneous bits summed over a whole port, as doubles.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_analyzerErrorCntPortResults_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_analyzerErrorCntPortResults_Q(int vi, int portNumber, ref double receivedBits, ref double erroneousBits);
		/// <summary>
		/// Amplitude and offset for a mux connector, in that order.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_muxAmplOffsLevel", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_muxAmplOffsLevel(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double amplitude, double offset);
		/// <summary>
		/// Reads both values back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_muxAmplOffsLevel_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_muxAmplOffsLevel_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double amplitude, ref double offset);
		/// <summary>
		/// Subrate clock output mode, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_muxSubrateClkOutputMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_muxSubrateClkOutputMode(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string mode);
		/// <summary>
		/// Reads that mode back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_muxSubrateClkOutputMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_muxSubrateClkOutputMode_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder mode);
		/// <summary>
		/// External clock input mode, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_muxDemuxExtClkInpMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_muxDemuxExtClkInpMode(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string mode);
		/// <summary>
		/// Reads that mode back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_muxDemuxExtClkInpMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_muxDemuxExtClkInpMode_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder mode);
		/// <summary>
		/// Rewiring state, session-wide, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_demuxRewiringState", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_demuxRewiringState(int vi, string state);
		/// <summary>
		/// Reads the rewiring state.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_demuxRewiringState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_demuxRewiringState_Q(int vi, System.Text.StringBuilder state);
		/// <summary>
		/// Rewiring mode, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_demuxRewiringMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_demuxRewiringMode(int vi, string mode);
		/// <summary>
		/// Reads the rewiring mode.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_demuxRewiringMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_demuxRewiringMode_Q(int vi, System.Text.StringBuilder mode);
		/// <summary>
		/// Rewiring check switch, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_demuxRewiringCheck", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_demuxRewiringCheck(int vi, string state);
		/// <summary>
		/// Reads the check setting.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_demuxRewiringCheck_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_demuxRewiringCheck_Q(int vi, System.Text.StringBuilder state);
		/// <summary>
		/// Stage count as an int.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_demuxNumberOfStages", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_demuxNumberOfStages(int vi, int nrOfStages);
		/// <summary>
		/// Reads the stage count; it bounds stageSuffix below.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_demuxNumberOfStages_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_demuxNumberOfStages_Q(int vi, ref int nrOfStages);
		/// <summary>
		/// Output count for one stage selected by stageSuffix.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_demuxNrOfOutputs", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_demuxNrOfOutputs(int vi, int stageSuffix, int nrOfOutputs);
		/// <summary>
		/// Reads one stage's output count.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_demuxNrOfOutputs_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_demuxNrOfOutputs_Q(int vi, int stageSuffix, ref int nrOfOutputs);
		/// <summary>
		/// External clock divider as a double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemExternClkDivider", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemExternClkDivider(int vi, double divider);
		/// <summary>
		/// Reads the divider back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemExternClkDivider_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemExternClkDivider_Q(int vi, ref double divider);
		/// <summary>
		/// Deviation query for a port; no setter for it is declared.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portDelCtrlDeviation_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portDelCtrlDeviation_Q(int vi, string portClass, int portNumber, ref double deviation);
		/// <summary>
		/// Deviation for a terminal.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalDelCtrlDeviation_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalDelCtrlDeviation_Q(int vi, string portClass, int portNumber, int terminalNumber, ref double deviation);
		/// <summary>
		/// Deviation for a connector.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorDelCtrlDeviation_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorDelCtrlDeviation_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double deviation);
		/// <summary>
		/// Delay-control sensitivity for a port.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portDelCtrlSensitivity", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portDelCtrlSensitivity(int vi, string portClass, int portNumber, double sensitivity);
		/// <summary>
		/// Reads a port's sensitivity.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portDelCtrlSensitivity_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portDelCtrlSensitivity_Q(int vi, string portClass, int portNumber, ref double sensitivity);
		/// <summary>
		/// Terminal form of the sensitivity.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalDelCtrlSensitivity", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalDelCtrlSensitivity(int vi, string portClass, int portNumber, int terminalNumber, double sensitivity);
		/// <summary>
		/// Reads a terminal's sensitivity.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalDelCtrlSensitivity_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalDelCtrlSensitivity_Q(int vi, string portClass, int portNumber, int terminalNumber, ref double sensitivity);

		// called from Hp81200.System.cs
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_settingSave", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_settingSave(int vi, string settingName);
		/// <summary>
		/// Creates a new setting; takes only the session.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_settingNew", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_settingNew(int vi);
		/// <summary>
		/// Deletes a setting by name.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_settingDelete", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_settingDelete(int vi, string settingName);
		/// <summary>
		/// Imports a setting from a file.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_settingImportFromFile", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_settingImportFromFile(int vi, string fileName);
		/// <summary>
		/// Imports a setting from a string.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_settingImportFromBuffer", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_settingImportFromBuffer(int vi, string settingBuffer);
		/// <summary>
		/// deskewValuesFlag is text and controls what the export includes.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_settingExportToFile", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_settingExportToFile(int vi, string fileName, string deskewValuesFlag);
		/// <summary>
		/// Same export into a buffer bounded by bufferSize.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_settingExportToBuffer", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_settingExportToBuffer(int vi, string deskewValuesFlag, int bufferSize, System.Text.StringBuilder settingBuffer);
		/// <summary>
		/// Starts the system; the status reports whether it was accepted.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemStart", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemStart(int vi);
		/// <summary>
		/// Stops the system.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemStop", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemStop(int vi);
		/// <summary>
		/// Start/stop state text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemStartStopState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemStartStopState_Q(int vi, System.Text.StringBuilder actualState);
		/// <summary>
		/// Expanded state text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemExpandedState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemExpandedState_Q(int vi, System.Text.StringBuilder expandedState);
		/// <summary>
		/// Completion flag as an int, not a BOOL.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_operationComplete_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_operationComplete_Q(int vi, ref int operationComplete);
		/// <summary>
		/// System period as a double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemPeriod", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemPeriod(int vi, double systemPeriod);
		/// <summary>
		/// Reads the period back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemPeriod_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemPeriod_Q(int vi, ref double systemPeriod);
		/// <summary>
		/// System frequency as a double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemFrequency", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemFrequency(int vi, double systemFrequency);
		/// <summary>
		/// Reads the frequency back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemFrequency_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemFrequency_Q(int vi, ref double systemFrequency);
		/// <summary>
		/// System mux value as a double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemMux", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemMux(int vi, double systemMux);
		/// <summary>
		/// Reads the mux value back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemMux_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemMux_Q(int vi, ref double systemMux);
		/// <summary>
		/// System-wide delay offset.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemDelayOffset", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemDelayOffset(int vi, double systemDelayOffset);
		/// <summary>
		/// Reads the offset back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemDelayOffset_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemDelayOffset_Q(int vi, ref double systemDelayOffset);
		/// <summary>
		/// Switch state, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemSwitch", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemSwitch(int vi, string systemSwitchState);
		/// <summary>
		/// Reads the switch state.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemSwitch_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemSwitch_Q(int vi, System.Text.StringBuilder systemSwitchState);
		/// <summary>
		/// Lists the port classes as text; one of them can be passed as portClass elsewhere.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_availablePortClasses_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_availablePortClasses_Q(int vi, System.Text.StringBuilder availablePortClasses);
		/// <summary>
		/// Clock source, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemClkSource", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemClkSource(int vi, string clockSource);
		/// <summary>
		/// Reads the clock source.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemClkSource_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemClkSource_Q(int vi, System.Text.StringBuilder clockSource);
		/// <summary>
		/// Detection request, session only.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemReferenceClkDetect", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemReferenceClkDetect(int vi);
		/// <summary>
		/// Detection request, session only; hp81200_systemExternClkDetect_Q reads the frequency
		/// found.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemExternClkDetect", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemExternClkDetect(int vi);
		/// <summary>
		/// Clock input termination voltage.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemClkInputTermVoltage", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemClkInputTermVoltage(int vi, double terminationVoltage);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemClkInputTermVoltage_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemClkInputTermVoltage_Q(int vi, ref double terminationVoltage);
		/// <summary>
		/// Trigger input source, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemTriggerInputSource", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemTriggerInputSource(int vi, string triggerInputSource);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemTriggerInputSource_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemTriggerInputSource_Q(int vi, System.Text.StringBuilder triggerInputSource);
		/// <summary>
		/// Trigger input sense, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemTriggerInputSense", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemTriggerInputSense(int vi, string triggerInputSense);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemTriggerInputSense_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemTriggerInputSense_Q(int vi, System.Text.StringBuilder triggerInputSense);
		/// <summary>
		/// Trigger input threshold.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemTriggerInputThreshold", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemTriggerInputThreshold(int vi, double threshold);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemTriggerInputThreshold_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemTriggerInputThreshold_Q(int vi, ref double threshold);

		// called from Hp81200.MeasurementPorts.cs
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutputExtAttenuator_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutputExtAttenuator_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double extAttenuator);
		/// <summary>
		/// Species text of one port of a measurement.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measPortSpecies_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measPortSpecies_Q(int vi, int measurementHdl, string portClass, int portSuffix, System.Text.StringBuilder portSpecies);
		/// <summary>
		/// Counts ports of a class for the session, not for a measurement.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_nrOfPorts_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_nrOfPorts_Q(int vi, string portClass, ref int nrOfPorts);
		/// <summary>
		/// Terminals of one port selected by portIndex.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_nrOfTerminals_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_nrOfTerminals_Q(int vi, string portClass, int portIndex, ref int nrOfTerminals);
		/// <summary>
		/// Capability text for bit error rate measurements.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateCapability_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateCapability_Q(int vi, System.Text.StringBuilder capability);
		/// <summary>
		/// Capability text for output timing.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputTimingCapability_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputTimingCapability_Q(int vi, System.Text.StringBuilder capability);
		/// <summary>
		/// Capability text for eye diagrams.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramCapability_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramCapability_Q(int vi, System.Text.StringBuilder capability);
		/// <summary>
		/// Capability text for fast eye masks.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskCapability_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskCapability_Q(int vi, System.Text.StringBuilder capability);
		/// <summary>
		/// Used ports of a BER measurement, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateUsedPorts", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateUsedPorts(int vi, int measurementHdl, string capability);
		/// <summary>
		/// Reads them back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateUsedPorts_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateUsedPorts_Q(int vi, int measurementHdl, System.Text.StringBuilder capability);
		/// <summary>
		/// Used ports of an output timing measurement.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputTimingUsedPorts", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputTimingUsedPorts(int vi, int measurementHdl, string capability);
		/// <summary>
		/// Reads them back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputTimingUsedPorts_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputTimingUsedPorts_Q(int vi, int measurementHdl, System.Text.StringBuilder capability);
		/// <summary>
		/// Used ports of an eye diagram measurement.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramUsedPorts", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramUsedPorts(int vi, int measurementHdl, string capability);
		/// <summary>
		/// Reads them back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramUsedPorts_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramUsedPorts_Q(int vi, int measurementHdl, System.Text.StringBuilder capability);
		/// <summary>
		/// Used ports of a fast eye mask measurement.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskUsedPorts", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskUsedPorts(int vi, int measurementHdl, string capability);
		/// <summary>
		/// Reads them back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measFastEyeMaskUsedPorts_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measFastEyeMaskUsedPorts_Q(int vi, int measurementHdl, System.Text.StringBuilder capability);
		/// <summary>
		/// Species text of a session port.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portSpecies_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portSpecies_Q(int vi, string portClass, int portSuffix, System.Text.StringBuilder portSpecies);
		/// <summary>
		/// Passes a raw command string for measurements; only a status comes back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measCall", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measCall(int vi, string commandString);
		/// <summary>
		/// Response buffer with no length argument, so only its Capacity limits the reply.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measCall_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measCall_Q(int vi, string commandString, System.Text.StringBuilder response);
		/// <summary>
		/// The b variant adds bufferSize, so the driver knows how much it may write.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measCallb_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measCallb_Q(int vi, string commandString, int bufferSize, System.Text.StringBuilder response);
		/// <summary>
		/// Writes a handle as text into the buffer.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_convHdlIdtoHdlStr", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_convHdlIdtoHdlStr(int vi, System.Text.StringBuilder response);
		/// <summary>
		/// timeOut and bufferSize are ints; the host list comes back as text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_listServerHostsAtPort", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_listServerHostsAtPort(int vi, string portNumber, int timeOut, int bufferSize, System.Text.StringBuilder response);
		/// <summary>
		/// Reachability of one host and port, written as a BOOL.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_pingServerHostAtPort", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_pingServerHostAtPort(int vi, string host, string portNumber, int timeOut, ref bool result);
		/// <summary>
		/// Capability of a measurement named by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measCapability_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measCapability_Q(int vi, string measurementName, System.Text.StringBuilder capability);
		/// <summary>
		/// Like hp81200_portCreation with a trailing species string.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portCreationExt", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portCreationExt(int vi, string portClass, string portType, int numberofTerminals, string portName, string portSpecies);
		/// <summary>
		/// Resolution of a unit named by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measResolution_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measResolution_Q(int vi, string unitName, ref double resolution);
		/// <summary>
		/// Writes a new output level handle, with the same inputs as the other create calls.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measCreateOutputLevel_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measCreateOutputLevel_Q(int vi, int generatorSystHdl, int delaySystemHdl, double delayTime, ref int outputLevelMeasurementHdl);
		/// <summary>
		/// Capability text for output level.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputLevelCapability_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputLevelCapability_Q(int vi, System.Text.StringBuilder capability);
		/// <summary>
		/// Used ports of an output level measurement.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputLevelUsedPorts", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputLevelUsedPorts(int vi, int measurementHdl, string capability);
		/// <summary>
		/// Reads them back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputLevelUsedPorts_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputLevelUsedPorts_Q(int vi, int measurementHdl, System.Text.StringBuilder capability);
		/// <summary>
		/// Compared-bit cap for output level as a double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputLevelMaxCompBits", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputLevelMaxCompBits(int vi, int measurementHdl, double maxCompBits);

		// called from Hp81200.VoltageCorrection.cs
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measSJMinimumPower_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measSJMinimumPower_Q(int vi, int measurementHdl, int portNumber, int terminalNumber, ref double minPower);
		/// <summary>
		/// Minimum power of a terminal's spectral jitter result.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measSJMaximumPower_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measSJMaximumPower_Q(int vi, int measurementHdl, int portNumber, int terminalNumber, ref double maxPower);
		/// <summary>
		/// Maximum power.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measSJTotalPower_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measSJTotalPower_Q(int vi, int measurementHdl, int portNumber, int terminalNumber, ref double totalPower);
		/// <summary>
		/// Total power.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measSJBER_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measSJBER_Q(int vi, int measurementHdl, int portNumber, int terminalNumber, ref double bitErrorRate);
		/// <summary>
		/// BER from the spectral jitter measurement.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measProgress_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measProgress_Q(int vi, int measurementHdl, ref double measurementProgress);
		/// <summary>
		/// Progress as a double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measPortNameList_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measPortNameList_Q(int vi, int measurementHdl, string portClass, int bufferSize, System.Text.StringBuilder listofPortNames);
		/// <summary>
		/// Port names of a measurement bounded by bufferSize.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measTerminalNameList_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measTerminalNameList_Q(int vi, int measurementHdl, string portClass, int portNumber, int bufferSize, System.Text.StringBuilder terminalNamesList);
		/// <summary>
		/// Terminal names of a measurement port bounded by bufferSize.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portVoltAmplCorrFactor", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portVoltAmplCorrFactor(int vi, string portClass, int portNumber, double amplitudeCorrFactor);
		/// <summary>
		/// Amplitude correction factor for a port.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portVoltAmplCorrFactor_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portVoltAmplCorrFactor_Q(int vi, string portClass, int portNumber, ref double amplitudeCorrFactor);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portVoltOffsetCorrFactor", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portVoltOffsetCorrFactor(int vi, string portClass, int portNumber, double offsetCorrFactor);
		/// <summary>
		/// Offset correction factor for a port.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portVoltOffsetCorrFactor_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portVoltOffsetCorrFactor_Q(int vi, string portClass, int portNumber, ref double offsetCorrFactor);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portVoltCorrFactorHold", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portVoltCorrFactorHold(int vi, string portClass, int portNumber, string hold);
		/// <summary>
		/// Hold for the correction factors, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portVoltCorrFactorHold_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portVoltCorrFactorHold_Q(int vi, string portClass, int portNumber, System.Text.StringBuilder hold);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalVoltAmplCorrFactor", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalVoltAmplCorrFactor(int vi, string portClass, int portNumber, int terminalNumber, double amplitudeCorrFactor);
		/// <summary>
		/// Terminal amplitude correction factor.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalVoltAmplCorrFactor_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalVoltAmplCorrFactor_Q(int vi, string portClass, int portNumber, int terminalNumber, ref double amplitudeCorrFactor);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalVoltOffsetCorrFactor", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalVoltOffsetCorrFactor(int vi, string portClass, int portNumber, int terminalNumber, double offsetCorrFactor);
		/// <summary>
		/// Terminal offset correction factor.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalVoltOffsetCorrFactor_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalVoltOffsetCorrFactor_Q(int vi, string portClass, int portNumber, int terminalNumber, ref double offsetCorrFactor);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalVoltCorrFactorHold", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalVoltCorrFactorHold(int vi, string portClass, int portNumber, int terminalNumber, string hold);
		/// <summary>
		/// Terminal hold, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalVoltCorrFactorHold_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalVoltCorrFactorHold_Q(int vi, string portClass, int portNumber, int terminalNumber, System.Text.StringBuilder hold);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorVoltAmplCorrFactor", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorVoltAmplCorrFactor(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double amplitudeCorrFactor);
		/// <summary>
		/// Connector amplitude correction factor.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorVoltAmplCorrFactor_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorVoltAmplCorrFactor_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double amplitudeCorrFactor);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorVoltOffsetCorrFactor", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorVoltOffsetCorrFactor(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double offsetCorrFactor);
		/// <summary>
		/// Connector offset correction factor.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorVoltOffsetCorrFactor_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorVoltOffsetCorrFactor_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double offsetCorrFactor);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorVoltCorrFactorHold", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorVoltCorrFactorHold(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string hold);
		/// <summary>
		/// Connector hold, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorVoltCorrFactorHold_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorVoltCorrFactorHold_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder hold);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_syncAutoPolaritySelection", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_syncAutoPolaritySelection(int vi, string autoPolaritySelection);
		/// <summary>
		/// Auto polarity selection, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_syncAutoPolaritySelection_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_syncAutoPolaritySelection_Q(int vi, System.Text.StringBuilder autoPolaritySelection);

		// called from Hp81200.Segments.cs
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalSignalFormat", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalSignalFormat(int vi, int portNumber, int terminalNumber, string format);
		/// <summary>
		/// Signal format of an input terminal, without portClass.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalSignalFormat_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalSignalFormat_Q(int vi, int portNumber, int terminalNumber, System.Text.StringBuilder format);
		/// <summary>
		/// Signal source, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalSignalSource", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalSignalSource(int vi, int portNumber, int terminalNumber, string signalSource);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalSignalSource_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalSignalSource_Q(int vi, int portNumber, int terminalNumber, System.Text.StringBuilder signalSource);
		/// <summary>
		/// Raw command with status only.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_call", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_call(int vi, string commandString);
		/// <summary>
		/// Response with no length argument.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_call_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_call_Q(int vi, string commandString, System.Text.StringBuilder response);
		/// <summary>
		/// Response bounded by bufferSize.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_callb_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_callb_Q(int vi, string commandString, int bufferSize, System.Text.StringBuilder response);
		/// <summary>
		/// Opens a segment by name and writes its inspector number, which later segment calls take
		/// until hp81200_segmentClose.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentOpen_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentOpen_Q(int vi, string segmentName, ref int inspectorNumber);
		/// <summary>
		/// Releases the inspector number.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentClose", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentClose(int vi, int inspectorNumber);
		/// <summary>
		/// Saves the open segment under a name.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentSave", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentSave(int vi, int inspectorNumber, string segmentName);
		/// <summary>
		/// Deletes a segment by name, without an inspector.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentDelete", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentDelete(int vi, string segmentName);
		/// <summary>
		/// Existence answer as text, not a BOOL.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentExists_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentExists_Q(int vi, string segmentName, System.Text.StringBuilder segmentState);
		/// <summary>
		/// Sets the segment type, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentType", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentType(int vi, int inspectorNumber, string segmentType);
		/// <summary>
		/// Reads the type back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentType_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentType_Q(int vi, int inspectorNumber, System.Text.StringBuilder segmentType);
		/// <summary>
		/// Creates a segment and writes its inspector number.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentCreate_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentCreate_Q(int vi, string segmentName, string segmentType, ref int inspectorNumber);
		/// <summary>
		/// Path of an open segment.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPathByIndex_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPathByIndex_Q(int vi, int inspectorNumber, System.Text.StringBuilder path);
		/// <summary>
		/// Path of a segment by name.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPathByName_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPathByName_Q(int vi, string segmentName, System.Text.StringBuilder path);
		/// <summary>
		/// Writes pattern data into the trace/vector rectangle from start to end.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPatternData", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPatternData(int vi, int inspectorNumber, int startTrace, int startVector, int endTrace, int endVector, string dataStream);
		/// <summary>
		/// Reads that rectangle, bounded by bufferSize.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPatternData_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPatternData_Q(int vi, int inspectorNumber, int startTrace, int startVector, int endTrace, int endVector, int bufferSize, System.Text.StringBuilder dataStream);
		/// <summary>
		/// Pattern coding, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPatternCoding", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPatternCoding(int vi, int inspectorNumber, string coding);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPatternCoding_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPatternCoding_Q(int vi, int inspectorNumber, System.Text.StringBuilder coding);
		/// <summary>
		/// Vector count, the range for vector indexes.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPatternLength_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPatternLength_Q(int vi, int inspectorNumber, ref int numberofVectors);
		/// <summary>
		/// Trace count, the range for trace indexes.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPatternWidth_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPatternWidth_Q(int vi, int inspectorNumber, ref int numberofTraces);
		/// <summary>
		/// Copies a rectangle to the clipboard.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPatternCopyToClipboard", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPatternCopyToClipboard(int vi, int inspectorNumber, int startTrace, int startVector, int endTrace, int endVector);
		/// <summary>
		/// Pastes at a start point in the given direction.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPatternPasteClipboard", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPatternPasteClipboard(int vi, int inspectorNumber, int startTrace, int startVector, string direction);
		/// <summary>
		/// Fills a rectangle with an int state.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPatternFill", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPatternFill(int vi, int inspectorNumber, int startTrace, int startVector, int endTrace, int endVector, int state);
		/// <summary>
		/// Inverts a rectangle.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPatternInvert", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPatternInvert(int vi, int inspectorNumber, int startTrace, int startVector, int endTrace, int endVector);
		/// <summary>
		/// Mirrors a rectangle about an axis.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPatternMirror", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPatternMirror(int vi, int inspectorNumber, int startTrace, int startVector, int endTrace, int endVector, string axis);
		/// <summary>
		/// Inserts items at start; kind and insertMode are text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPatternInsert", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPatternInsert(int vi, int inspectorNumber, int start, string kind, string insertMode, int insertions);
		/// <summary>
		/// Converts to new coding with a mapping.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPatternConverse", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPatternConverse(int vi, int inspectorNumber, string newcoding, string mapping);
		/// <summary>
		/// Deletes items from start.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPatternDelete", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPatternDelete(int vi, int inspectorNumber, int start, string kind, int deletions, string direction);
		/// <summary>
		/// Parameter count of the open segment.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentParameterLength_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentParameterLength_Q(int vi, int inspectorNumber, ref int length);

		// called from Hp81200.OutputLevelAndState.cs
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalHighLowLevel", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalHighLowLevel(int vi, string portClass, int portNumber, int terminalNumber, double highLevel, double lowLevel, double terminationVoltage, double externalImpedance);
		/// <summary>
		/// Four doubles: high, low, termination voltage, impedance.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalHighLowLevel_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalHighLowLevel_Q(int vi, string portClass, int portNumber, int terminalNumber, ref double highLevel, ref double lowLevel, ref double terminationVoltage, ref double externalImpedance);
		/// <summary>
		/// Reads all four back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalAmplOffsLevel", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalAmplOffsLevel(int vi, string portClass, int portNumber, int terminalNumber, double amplitudeLevel, double offsetLevel, double terminationVoltage, double externalImpedance);
		/// <summary>
		/// Amplitude and offset form of the same levels.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalAmplOffsLevel_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalAmplOffsLevel_Q(int vi, string portClass, int portNumber, int terminalNumber, ref double amplitudeLevel, ref double offsetLevel, ref double terminationVoltage, ref double externalImpedance);
		/// <summary>
		/// Reads them back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalChaAddLowLevel", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalChaAddLowLevel(int vi, string portClass, int portNumber, int terminalNumber, double lowLevel);
		/// <summary>
		/// Channel-add low level for a terminal.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalChaAddLowLevel_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalChaAddLowLevel_Q(int vi, string portClass, int portNumber, int terminalNumber, ref double lowLevel);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorHighLowLevel", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorHighLowLevel(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double highLevel, double lowLevel, double terminationVoltage, double externalImpedance);
		/// <summary>
		/// Connector high/low levels.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorHighLowLevel_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorHighLowLevel_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double highLevel, ref double lowLevel, ref double terminationVoltage, ref double externalImpedance);
		/// <summary>
		/// Reads them back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorAmplOffsLevel", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorAmplOffsLevel(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double amplitudeLevel, double offsetLevel, double terminationVoltage, double externalImpedance);
		/// <summary>
		/// Connector amplitude/offset levels.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorAmplOffsLevel_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorAmplOffsLevel_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double amplitudeLevel, ref double offsetLevel, ref double terminationVoltage, ref double externalImpedance);
		/// <summary>
		/// Reads them back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorChaAddLowLevel", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorChaAddLowLevel(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double lowLevel);
		/// <summary>
		/// Connector channel-add low level.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorChaAddLowLevel_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorChaAddLowLevel_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double lowLevel);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portOutputState", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portOutputState(int vi, string portClass, int portNumber, string state);
		/// <summary>
		/// Port output on/off, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portOutputState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portOutputState_Q(int vi, string portClass, int portNumber, System.Text.StringBuilder state);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portOutputCompState", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portOutputCompState(int vi, string portClass, int portNumber, string complementState);
		/// <summary>
		/// Complement output state, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portOutputCompState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portOutputCompState_Q(int vi, string portClass, int portNumber, System.Text.StringBuilder complementState);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalOutputState", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalOutputState(int vi, string portClass, int portNumber, int terminalNumber, string state);
		/// <summary>
		/// Terminal output state.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalOutputState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalOutputState_Q(int vi, string portClass, int portNumber, int terminalNumber, System.Text.StringBuilder state);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalOutputCompState", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalOutputCompState(int vi, string portClass, int portNumber, int terminalNumber, string complementState);
		/// <summary>
		/// Terminal complement state.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalOutputCompState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalOutputCompState_Q(int vi, string portClass, int portNumber, int terminalNumber, System.Text.StringBuilder complementState);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalChannelAddMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalChannelAddMode(int vi, string portClass, int portNumber, int terminalNumber, string channelAddMode);
		/// <summary>
		/// Channel-add mode, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalChannelAddMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalChannelAddMode_Q(int vi, string portClass, int portNumber, int terminalNumber, System.Text.StringBuilder channelAddMode);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutputState", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutputState(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string state);
		/// <summary>
		/// Connector output state.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutputState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutputState_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder state);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutputCompState", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutputCompState(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string complementState);
		/// <summary>
		/// Connector complement state.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutputCompState_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutputCompState_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder complementState);
		/// <summary>
		/// Connector channel-add mode.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorChannelAddMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorChannelAddMode(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string channelAddMode);

		// called from Hp81200.BitErrorRate.cs
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputTimingData_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputTimingData_Q(int vi, int measurementHdl, int portSuffix, int termSuffix, ref bool itemsLeft, ref int nrOfItems, ref double delay, ref double comparedBits, ref double erroneousBits, ref double erroneousZeros, ref double erroneousOnes, ref bool extrapolatedFlag);
		/// <summary>
		/// Result outputs through ref scalars, without a threshold slot.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputTimingMaxErrorMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputTimingMaxErrorMode(int vi, int measurementHdl, string maxErrorMode);
		/// <summary>
		/// Max-error mode, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputTimingMaxErrorMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputTimingMaxErrorMode_Q(int vi, int measurementHdl, System.Text.StringBuilder maxErrorMode);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measOutputTimingPossible_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measOutputTimingPossible_Q(int vi, int measurementHdl, int portSuffix, int termSuffix, ref bool state);
		/// <summary>
		/// Feasibility as a BOOL.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateMode(int vi, int measurementHdl, string mode);
		/// <summary>
		/// BER mode, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateMode_Q(int vi, int measurementHdl, System.Text.StringBuilder mode);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateSglMaxCompBits", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateSglMaxCompBits(int vi, int measurementHdl, double maxCompBits);
		/// <summary>
		/// Compared-bit cap for a single run.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateSglMaxCompBits_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateSglMaxCompBits_Q(int vi, int measurementHdl, ref double maxCompBits);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateSglMaxCompBitsMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateSglMaxCompBitsMode(int vi, int measurementHdl, string maxCompBitsMode);
		/// <summary>
		/// Mode for that cap.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateSglMaxCompBitsMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateSglMaxCompBitsMode_Q(int vi, int measurementHdl, System.Text.StringBuilder maxCompBitsMode);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateSglMaxError", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateSglMaxError(int vi, int measurementHdl, double maxError);
		/// <summary>
		/// Error cap for a single run.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateSglMaxError_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateSglMaxError_Q(int vi, int measurementHdl, ref double maxError);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateSglMaxErrorMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateSglMaxErrorMode(int vi, int measurementHdl, string maxErrorMode);
		/// <summary>
		/// Mode for the error cap.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateSglMaxErrorMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateSglMaxErrorMode_Q(int vi, int measurementHdl, System.Text.StringBuilder maxErrorMode);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateSglMaxTime", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateSglMaxTime(int vi, int measurementHdl, double maxTime);
		/// <summary>
		/// Time cap in seconds as a double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateSglMaxTime_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateSglMaxTime_Q(int vi, int measurementHdl, ref double maxTime);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateSglMaxTimeMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateSglMaxTimeMode(int vi, int measurementHdl, string maxTimeMode);
		/// <summary>
		/// Mode for the time cap.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateSglMaxTimeMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateSglMaxTimeMode_Q(int vi, int measurementHdl, System.Text.StringBuilder maxTimeMode);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateRepMeasTime", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateRepMeasTime(int vi, int measurementHdl, double measTime);
		/// <summary>
		/// Measurement time for repeated runs.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateRepMeasTime_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateRepMeasTime_Q(int vi, int measurementHdl, ref double measTime);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateRepResyncBER", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateRepResyncBER(int vi, int measurementHdl, double resyncBer);
		/// <summary>
		/// Resync BER threshold.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateRepResyncBER_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateRepResyncBER_Q(int vi, int measurementHdl, ref double resyncBer);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateRepResyncMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateRepResyncMode(int vi, int measurementHdl, string resyncMode);
		/// <summary>
		/// Resync mode, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateRepResyncMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateRepResyncMode_Q(int vi, int measurementHdl, System.Text.StringBuilder resyncMode);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERateData_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERateData_Q(int vi, int measurementHdl, int portSuffix, int termSuffix, ref bool itemsLeft, ref int nrOfItems, ref bool resyncDone, ref int intervalNr, ref double elapsedTime, ref double comparedBits, ref double erroneousBits, ref double erroneousZeros, ref double erroneousOnes);
		/// <summary>
		/// Result record through ref scalars, including resyncDone and intervalNr.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measBERatePossible_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measBERatePossible_Q(int vi, int measurementHdl, int portSuffix, int termSuffix, ref bool state);
		/// <summary>
		/// Feasibility as a BOOL.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramMaxCompBits", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramMaxCompBits(int vi, int measurementHdl, double maxCompBits);
		/// <summary>
		/// Eye diagram compared-bit cap.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramMaxCompBits_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramMaxCompBits_Q(int vi, int measurementHdl, ref double maxCompBits);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_measEyeDiagramMaxError", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_measEyeDiagramMaxError(int vi, int measurementHdl, double maxErrors);

		// called from Hp81200.SegmentPatternSearch.cs
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutputDisConnMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutputDisConnMode(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string mode);
		/// <summary>
		/// Connector output disconnect mode.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutputDisConnMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutputDisConnMode_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder mode);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPatternSerialize", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPatternSerialize(int vi, int inspectorNumber, string mode);
		/// <summary>
		/// Serializes the open segment.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPatternDeserialize", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPatternDeserialize(int vi, int inspectorNumber, int width, int phase);
		/// <summary>
		/// Deserializes with width and phase.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPatternFindFirst_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPatternFindFirst_Q(int vi, int inspectorNumber, string pattern, string axis, string direction, ref int trace, ref int vector);
		/// <summary>
		/// First match of a pattern, writing trace and vector.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPatternFindNext_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPatternFindNext_Q(int vi, int inspectorNumber, int startTrace, int startVector, string pattern, string axis, string direction, ref int trace, ref int vector);
		/// <summary>
		/// Next match from a start point.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPatternFindPrev_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPatternFindPrev_Q(int vi, int inspectorNumber, int startTrace, int startVector, string pattern, string axis, string direction, ref int trace, ref int vector);
		/// <summary>
		/// Previous match from a start point.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPatternErrorFirst_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPatternErrorFirst_Q(int vi, int inspectorNumber, string direction, ref int trace, ref int vector);
		/// <summary>
		/// First error, writing trace and vector.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPatternErrorNext_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPatternErrorNext_Q(int vi, int inspectorNumber, int startTrace, int startVector, string direction, ref int trace, ref int vector);
		/// <summary>
		/// Next error from a start point.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_segmentPatternErrorPrev_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_segmentPatternErrorPrev_Q(int vi, int inspectorNumber, int startTrace, int startVector, string direction, ref int trace, ref int vector);
		/// <summary>
		/// Previous error from a start point.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portSignalMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portSignalMode(int vi, string portClass, int portNumber, string mode);
		/// <summary>
		/// Port signal mode, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portSignalMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portSignalMode_Q(int vi, string portClass, int portNumber, System.Text.StringBuilder mode);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalSignalMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalSignalMode(int vi, string portClass, int portNumber, int terminalNumber, string mode);
		/// <summary>
		/// Terminal signal mode.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalSignalMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalSignalMode_Q(int vi, string portClass, int portNumber, int terminalNumber, System.Text.StringBuilder mode);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorSignalMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorSignalMode(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string mode);
		/// <summary>
		/// Connector signal mode.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorSignalMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorSignalMode_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder mode);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputSyncPhaseOffs", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputSyncPhaseOffs(int vi, int portNumber, double phaseOffset);
		/// <summary>
		/// Port sync phase offset.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputSyncPhaseOffs_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputSyncPhaseOffs_Q(int vi, int portNumber, ref double phaseOffset);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputSyncPhaseOffs", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputSyncPhaseOffs(int vi, int portNumber, int terminalNumber, double phaseOffset);
		/// <summary>
		/// Terminal sync phase offset.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputSyncPhaseOffs_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputSyncPhaseOffs_Q(int vi, int portNumber, int terminalNumber, ref double phaseOffset);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputSyncPhaseOffs", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputSyncPhaseOffs(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double phaseOffset);
		/// <summary>
		/// Connector sync phase offset.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputSyncPhaseOffs_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputSyncPhaseOffs_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double phaseOffset);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutputDelayMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutputDelayMode(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string delayMode);
		/// <summary>
		/// Connector output delay mode.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutputDelayMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutputDelayMode_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder delaypMode);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutputDelayProm", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutputDelayProm(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string delayProm);
		/// <summary>
		/// Delay prom setting, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputOffsetComp", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputOffsetComp(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double offsetComp);
		/// <summary>
		/// Input offset compensation.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputOffsetComp_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputOffsetComp_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double offsetComp);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutputExtAttenuator", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutputExtAttenuator(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double extAttenuator);

		// called from Hp81200.ConnectorTiming.cs
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalHold", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalHold(int vi, string portClass, int portNumber, int terminalNumber, string hold);
		/// <summary>
		/// Terminal hold, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalHold_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalHold_Q(int vi, string portClass, int portNumber, int terminalNumber, System.Text.StringBuilder hold);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalLeadTraEdges", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalLeadTraEdges(int vi, string portClass, int portNumber, int terminalNumber, double leadingEdge, double trailingEdge);
		/// <summary>
		/// Terminal edges, leading then trailing.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalLeadTraEdges_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalLeadTraEdges_Q(int vi, string portClass, int portNumber, int terminalNumber, ref double leadingEdge, ref double trailingEdge);
		/// <summary>
		/// Reads them back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalCableDelay", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalCableDelay(int vi, string portClass, int portNumber, int terminalNumber, double cableDelay);
		/// <summary>
		/// Terminal cable delay.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalCableDelay_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalCableDelay_Q(int vi, string portClass, int portNumber, int terminalNumber, ref double cableDelay);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalMuxFactor", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalMuxFactor(int vi, int portNumber, int terminalNumber, double muxfactor);
		/// <summary>
		/// Terminal mux factor with no portClass, so arguments shift one slot compared with the
		/// port form.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalMuxFactor_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalMuxFactor_Q(int vi, int portNumber, int terminalNumber, ref double muxfactor);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorDelay", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorDelay(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double delay);
		/// <summary>
		/// Connector delay.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorDelay_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorDelay_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double delay);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorWidth", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorWidth(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double width);
		/// <summary>
		/// Connector width.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorWidth_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorWidth_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double width);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorDutyCycle", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorDutyCycle(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double dutyCycle);
		/// <summary>
		/// Connector duty cycle.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorDutyCycle_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorDutyCycle_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double dutyCycle);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorHold", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorHold(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string hold);
		/// <summary>
		/// Connector hold.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorHold_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorHold_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder hold);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorLeadTraEdges", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorLeadTraEdges(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double leadingEdge, double trailingEdge);
		/// <summary>
		/// Connector edges.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorLeadTraEdges_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorLeadTraEdges_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double leadingEdge, ref double trailingEdge);
		/// <summary>
		/// Reads them back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorCableDelay", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorCableDelay(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double cableDelay);
		/// <summary>
		/// Connector cable delay.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorCableDelay_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorCableDelay_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double cableDelay);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorZeroDelay", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorZeroDelay(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double zeroDelay);
		/// <summary>
		/// Connector zero delay.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorZeroDelay_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorZeroDelay_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double zeroDelay);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorMuxFactor", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorMuxFactor(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double muxfactor);
		/// <summary>
		/// Connector mux factor.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorMuxFactor_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorMuxFactor_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double muxfactor);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portHighLowLevel", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portHighLowLevel(int vi, string portClass, int portNumber, double highLevel, double lowLevel, double terminationVoltage, double externalImpedance);
		/// <summary>
		/// Port high/low levels.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portHighLowLevel_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portHighLowLevel_Q(int vi, string portClass, int portNumber, ref double highLevel, ref double lowLevel, ref double terminationVoltage, ref double externalImpedance);
		/// <summary>
		/// Reads them back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portAmplOffsLevel", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portAmplOffsLevel(int vi, string portClass, int portNumber, double amplitudeLevel, double offsetLevel, double terminationVoltage, double externalImpedance);
		/// <summary>
		/// Port amplitude/offset levels.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portAmplOffsLevel_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portAmplOffsLevel_Q(int vi, string portClass, int portNumber, ref double amplitudeLevel, ref double offsetLevel, ref double terminationVoltage, ref double externalImpedance);

		// called from Hp81200.Termination.cs
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputPolarity", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputPolarity(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string polarity);
		/// <summary>
		/// Connector input polarity.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputPolarity_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputPolarity_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder polarity);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputType", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputType(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string sampleType);
		/// <summary>
		/// Connector sample type.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputType_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputType_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder sampleType);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputSenseVoltRange", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputSenseVoltRange(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double voltageRange);
		/// <summary>
		/// Connector voltage range.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputSenseVoltRange_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputSenseVoltRange_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double voltageRange);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemExternClkDetect_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemExternClkDetect_Q(int vi, ref double externalFrequency);
		/// <summary>
		/// Detected external clock frequency as a double.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemExternClkMultiplier", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemExternClkMultiplier(int vi, double multiplier);
		/// <summary>
		/// External clock multiplier.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_systemExternClkMultiplier_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_systemExternClkMultiplier_Q(int vi, ref double multiplier);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputTermConfig", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputTermConfig(int vi, int portNumber, string terminationConfig);
		/// <summary>
		/// Port input termination config, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputTermConfig_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputTermConfig_Q(int vi, int portNumber, System.Text.StringBuilder terminationConfig);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputDiffImpedance", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputDiffImpedance(int vi, int portNumber, double differentialImpedance);
		/// <summary>
		/// Port input differential impedance.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputDiffImpedance_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputDiffImpedance_Q(int vi, int portNumber, ref double differentialImpedance);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputTermConfig", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputTermConfig(int vi, int portNumber, int terminalNumber, string terminationConfig);
		/// <summary>
		/// Terminal input termination config.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputTermConfig_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputTermConfig_Q(int vi, int portNumber, int terminalNumber, System.Text.StringBuilder terminationConfig);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputDiffImpedance", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputDiffImpedance(int vi, int portNumber, int terminalNumber, double differentialImpedance);
		/// <summary>
		/// Terminal input differential impedance.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputDiffImpedance_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputDiffImpedance_Q(int vi, int portNumber, int terminalNumber, ref double differentialImpedance);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputTermConfig", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputTermConfig(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string terminationConfig);
		/// <summary>
		/// Connector input termination config.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputTermConfig_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputTermConfig_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder terminationConfig);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputDiffImpedance", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputDiffImpedance(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double differentialImpedance);
		/// <summary>
		/// Connector input differential impedance.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputDiffImpedance_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputDiffImpedance_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double differentialImpedance);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portOutputTermConfig", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portOutputTermConfig(int vi, string portClass, int portNumber, string terminationConfig);
		/// <summary>
		/// Port output termination config.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portOutputTermConfig_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portOutputTermConfig_Q(int vi, string portClass, int portNumber, System.Text.StringBuilder terminationConfig);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portOutputDiffImpedance", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portOutputDiffImpedance(int vi, string portClass, int portNumber, double differentialImpedance);
		/// <summary>
		/// Port output differential impedance.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portOutputDiffImpedance_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portOutputDiffImpedance_Q(int vi, string portClass, int portNumber, ref double differentialImpedance);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalOutputTermConfig", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalOutputTermConfig(int vi, string portClass, int portNumber, int terminalNumber, string terminationConfig);
		/// <summary>
		/// Terminal output termination config.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalOutputTermConfig_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalOutputTermConfig_Q(int vi, string portClass, int portNumber, int terminalNumber, System.Text.StringBuilder terminationConfig);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalOutputDiffImpedance", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalOutputDiffImpedance(int vi, string portClass, int portNumber, int terminalNumber, double differentialImpedance);
		/// <summary>
		/// Terminal output differential impedance.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalOutputDiffImpedance_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalOutputDiffImpedance_Q(int vi, string portClass, int portNumber, int terminalNumber, ref double differentialImpedance);

		// called from Hp81200.Synchronization.cs
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutputTermConfig", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutputTermConfig(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string terminationConfig);
		/// <summary>
		/// Connector output termination config.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutputTermConfig_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutputTermConfig_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder terminationConfig);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutputDiffImpedance", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutputDiffImpedance(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double differentialImpedance);
		/// <summary>
		/// Connector output differential impedance.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorOutputDiffImpedance_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorOutputDiffImpedance_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double differentialImpedance);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_lock", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_lock(int vi);
		/// <summary>
		/// Locks the session.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_unlock", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_unlock(int vi);
		/// <summary>
		/// Releases the lock.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_block", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_block(int vi);
		/// <summary>
		/// Session-only block call.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputSweepDelay", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputSweepDelay(int vi, int portNumber, double sweepDelay);
		/// <summary>
		/// Port input sweep delay.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputSweepDelay_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputSweepDelay_Q(int vi, int portNumber, ref double sweepDelay);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputActualDelay_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputActualDelay_Q(int vi, int portNumber, ref double actualDelay);
		/// <summary>
		/// Actual delay, query only.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputSweepDelay", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputSweepDelay(int vi, int portNumber, int terminalNumber, double sweepDelay);
		/// <summary>
		/// Terminal sweep delay.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputSweepDelay_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputSweepDelay_Q(int vi, int portNumber, int terminalNumber, ref double sweepDelay);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputActualDelay_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputActualDelay_Q(int vi, int portNumber, int terminalNumber, ref double actualDelay);
		/// <summary>
		/// Terminal actual delay.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputSweepDelay", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputSweepDelay(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, double sweepDelay);
		/// <summary>
		/// Connector sweep delay.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputSweepDelay_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputSweepDelay_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double sweepDelay);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputActualDelay_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputActualDelay_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, ref double actualDelay);
		/// <summary>
		/// Connector actual delay.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_syncAvailable_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_syncAvailable_Q(int vi, System.Text.StringBuilder syncAvailable);
		/// <summary>
		/// Available sync text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_syncUsed_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_syncUsed_Q(int vi, System.Text.StringBuilder syncUsed);
		/// <summary>
		/// Used sync text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_syncBERThreshold", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_syncBERThreshold(int vi, double bitErrorRateThreshold);
		/// <summary>
		/// Sync BER threshold.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_syncBERThreshold_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_syncBERThreshold_Q(int vi, ref double bitErrorRateThreshold);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_syncMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_syncMode(int vi, string mode);
		/// <summary>
		/// Sync mode, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_syncMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_syncMode_Q(int vi, System.Text.StringBuilder mode);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_syncAutoPhaseAlignment", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_syncAutoPhaseAlignment(int vi, string autoPhaseAlignment);
		/// <summary>
		/// Auto phase alignment, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_syncAutoPhaseAlignment_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_syncAutoPhaseAlignment_Q(int vi, System.Text.StringBuilder autoPhaseAlignment);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_syncPhaseAccuracy", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_syncPhaseAccuracy(int vi, double phaseAccuracy);
		/// <summary>
		/// Phase accuracy.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_syncPhaseAccuracy_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_syncPhaseAccuracy_Q(int vi, ref double phaseAccuracy);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputMode(int vi, int portNumber, string modeType);
		/// <summary>
		/// Port input mode, by text.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_portInputMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_portInputMode_Q(int vi, int portNumber, System.Text.StringBuilder modeType);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputMode(int vi, int portNumber, int terminalNumber, string modeType);
		/// <summary>
		/// Terminal input mode.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_terminalInputMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_terminalInputMode_Q(int vi, int portNumber, int terminalNumber, System.Text.StringBuilder modeType);
		/// <summary>
		/// Reads it back.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputMode", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputMode(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, string modeType);
		/// <summary>
		/// Connector input mode.
		/// </summary>
		[DllImport("HP81200.DLL", EntryPoint = "hp81200_connectorInputMode_Q", CallingConvention = CallingConvention.StdCall)]
		private static extern int hp81200_connectorInputMode_Q(int vi, int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder modeType);
	}
}
