/*
 * Wraps native instrument driver functions for system trigger settings, port and terminal
 * management and operating sequences in .NET methods that throw on failure. Each public method
 * runs the same steps: VerifyObjectState, a private Raw method that passes ViSessionHandle and the
 * arguments to the matching native function, SetLastStatusCode, and, when VisaUtil.Failed reports
 * the status as a failure, a VxipnpException. Setters pass their values through unchanged. Queries
 * hand results back either through ref doubles or by filling a caller-supplied StringBuilder,
 * which the examples read with ToString after the call returns. No value is validated here; range
 * and name checks are left to the native driver.
 */
using System;
using System.Text;
using Agilent.TMFramework.InstrumentIO;

namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
	public partial class Hp81200 : VxipnpDriver
	{
		/// <summary>
		/// Returns the native status of the input-termination setter without checking it, so any
		/// caller must test the result itself; ViSessionHandle ties the call to this object's
		/// session.
		/// </summary>
		private int RawSystemTriggerInputTermVoltage(double terminationVoltage)
		{
			return hp81200_systemTriggerInputTermVoltage(ViSessionHandle, terminationVoltage);
		}

		/// <summary>
		/// Queries the input termination of the system trigger inputs.
		/// </summary>
		public void SystemTriggerInputTermVoltageQ(ref double terminationVoltage)
		{
			// Runs before the native call, so whatever state check it performs happens before the
			// session handle is used.
			VerifyObjectState();
			// The native call writes the queried termination voltage through the ref parameter
			// directly into the caller's variable, which is how the System_Triggers example reads
			// back the value it has just set.
			int status = RawSystemTriggerInputTermVoltageQ(ref terminationVoltage);
			// Recorded before the failure test so LastStatusCode holds this call's status whether
			// it succeeded or not, and so the error-text lookup below can read it.
			SetLastStatusCode(status);
			// Only statuses that VisaUtil.Failed reports as failures lead to an exception; any
			// other status returns normally and stays readable through LastStatusCode.
			if (VisaUtil.Failed(status))
			{
				// Starts as null so that, if no driver text is obtained, the message built below
				// is the formatted resource text alone.
				string driverText = null;
				// The resource format is filled with three arguments: the numeric status, the
				// fixed interface label "VXIplug&play" and the wrapper's own method name.
				string format = Rm.GetString("Driver_ErrorReturned");
				// Any exception from the error-text lookup is swallowed, so the caller still
				// receives a VxipnpException for the original status instead of an unrelated
				// secondary error.
				try
				{
					// Passes LastStatusCode, which equals status because it was just set; if the
					// lookup throws, driverText keeps its null value.
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				// Worked case: with driver text "X", the final message is "X", a newline, then the
				// formatted line naming SystemTriggerInputTermVoltageQ and the status.
				string message = string.Format(format, status, "VXIplug&play", "SystemTriggerInputTermVoltageQ");
				// The driver text is prepended only when the lookup produced one, so the formatted
				// line is always the last line of the message.
				if (driverText != null)
					message = driverText + "\n" + message;
				// The exception carries the raw status as well as the message, so a handler can
				// branch on the code instead of parsing text.
				throw new VxipnpException(message, status);
			}
		}

		/// <summary>
		/// Raw counterpart of the query: returns the native status unchanged and leaves error
		/// handling to SystemTriggerInputTermVoltageQ.
		/// </summary>
		private int RawSystemTriggerInputTermVoltageQ(ref double terminationVoltage)
		{
			return hp81200_systemTriggerInputTermVoltage_Q(ViSessionHandle, ref terminationVoltage);
		}

		/// <summary>
		/// Sets the transit delay between input and output of a trigger on the clock group.
		/// </summary>
		public void SystemTriggerOutDelay(int clockGroupNumber, double delay)
		{
			// Follows the same four steps as every wrapper here: state check, native call, status
			// record, then a throw on failure.
			VerifyObjectState();
			// Sets the delay for one clock group; the clock group number and the delay reach the
			// native function unchanged, with any range check left to it.
			int status = RawSystemTriggerOutDelay(clockGroupNumber, delay);
			SetLastStatusCode(status);
			// A failed status throws only after SetLastStatusCode, so LastStatusCode still reports
			// the failure if the exception is caught.
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				// The literal "SystemTriggerOutDelay" in the message identifies which wrapper
				// failed, since the message text is otherwise identical across these methods.
				string message = string.Format(format, status, "VXIplug&play", "SystemTriggerOutDelay");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawSystemTriggerOutDelay(int clockGroupNumber, double delay)
		{
			// The delay is passed on as given; unit scaling, if any, is up to the native function.
			return hp81200_systemTriggerOutDelay(ViSessionHandle, clockGroupNumber, delay);
		}

		/// <summary>
		/// Queries the transit delay between input and output of a trigger on the clock group.
		/// </summary>
		public void SystemTriggerOutDelayQ(int clockGroupNumber, ref double delay)
		{
			VerifyObjectState();
			// The native call writes the current delay for the given clock group through the ref
			// parameter into the caller's variable.
			int status = RawSystemTriggerOutDelayQ(clockGroupNumber, ref delay);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				// Names SystemTriggerOutDelayQ so a failed query can be told apart from a failed
				// set of the same setting.
				string message = string.Format(format, status, "VXIplug&play", "SystemTriggerOutDelayQ");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawSystemTriggerOutDelayQ(int clockGroupNumber, ref double delay)
		{
			// Returns the native status unchanged; the ref delay is forwarded so the native
			// function can write into the caller's variable.
			return hp81200_systemTriggerOutDelay_Q(ViSessionHandle, clockGroupNumber, ref delay);
		}

		/// <summary>
		/// Sets which trigger inputs are fed by the trigger output of a port.
		/// </summary>
		public void SystemTriggerOutMux(int clockGroupNumber, double triggerOutMux)
		{
			VerifyObjectState();
			// The mux setting is passed as a double for the given clock group; the System_Triggers
			// example sets 1 on clock group 0.
			int status = RawSystemTriggerOutMux(clockGroupNumber, triggerOutMux);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "SystemTriggerOutMux");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawSystemTriggerOutMux(int clockGroupNumber, double triggerOutMux)
		{
			// Forwards the clock group and mux value with the session handle and returns the
			// native status unchecked.
			return hp81200_systemTriggerOutMux(ViSessionHandle, clockGroupNumber, triggerOutMux);
		}

		/// <summary>
		/// Queries which trigger inputs are fed by the trigger output of a port.
		/// </summary>
		public void SystemTriggerOutMuxQ(int clockGroupNumber, ref double triggerOutMux)
		{
			VerifyObjectState();
			// Reads the mux setting back through the ref parameter, which the System_Triggers
			// example does right after setting it.
			int status = RawSystemTriggerOutMuxQ(clockGroupNumber, ref triggerOutMux);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				// The method name passed here, SystemTriggerOutMuxQ, appears in the exception
				// message to identify the failing query.
				string message = string.Format(format, status, "VXIplug&play", "SystemTriggerOutMuxQ");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawSystemTriggerOutMuxQ(int clockGroupNumber, ref double triggerOutMux)
		{
			// Returns the native status of the mux query; checking it is left to
			// SystemTriggerOutMuxQ.
			return hp81200_systemTriggerOutMux_Q(ViSessionHandle, clockGroupNumber, ref triggerOutMux);
		}

		/// <summary>
		/// Sets the output range and impedance of the system trigger outputs.
		/// </summary>
		public void SystemTriggerOutLevel(int clockGroupNumber, double highLevel, double lowLevel, double terminationVoltage, double impedance)
		{
			VerifyObjectState();
			// All four values for the clock group travel in one native call; the System_Triggers
			// example passes high 2, low 1, termination voltage 0 and impedance 50 for clock group
			// 0.
			int status = RawSystemTriggerOutLevel(clockGroupNumber, highLevel, lowLevel, terminationVoltage, impedance);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				// The exception message names SystemTriggerOutLevel and includes the numeric
				// status from the native call.
				string message = string.Format(format, status, "VXIplug&play", "SystemTriggerOutLevel");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawSystemTriggerOutLevel(int clockGroupNumber, double highLevel, double lowLevel, double terminationVoltage, double impedance)
		{
			// Argument order high, low, termination voltage, impedance must match the native
			// function, since all four are plain doubles and a swap would not be caught here.
			return hp81200_systemTriggerOutLevel(ViSessionHandle, clockGroupNumber, highLevel, lowLevel, terminationVoltage, impedance);
		}

		/// <summary>
		/// Queries the output range and impedance of the system trigger outputs.
		/// </summary>
		public void SystemTriggerOutLevelQ(int clockGroupNumber, ref double highLevel, ref double lowLevel, ref double terminationVoltage, ref double impedance)
		{
			VerifyObjectState();
			// The query writes all four values back through ref parameters in the same order as
			// the setter: high, low, termination voltage, impedance.
			int status = RawSystemTriggerOutLevelQ(clockGroupNumber, ref highLevel, ref lowLevel, ref terminationVoltage, ref impedance);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "SystemTriggerOutLevelQ");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawSystemTriggerOutLevelQ(int clockGroupNumber, ref double highLevel, ref double lowLevel, ref double terminationVoltage, ref double impedance)
		{
			// Each ref double is forwarded to the native function, which writes the current values
			// into the caller's variables.
			return hp81200_systemTriggerOutLevel_Q(ViSessionHandle, clockGroupNumber, ref highLevel, ref lowLevel, ref terminationVoltage, ref impedance);
		}

		/// <summary>
		/// Sets the source of the system trigger output.
		/// </summary>
		public void SystemTriggerOutSource(int clockGroupNumber, string triggerOutSource)
		{
			VerifyObjectState();
			// The source is passed as a string for the given clock group; the System_Triggers
			// example passes "PGEN1T0" for clock group 0.
			int status = RawSystemTriggerOutSource(clockGroupNumber, triggerOutSource);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				// Names SystemTriggerOutSource in the message so a failure is traced to this
				// setter.
				string message = string.Format(format, status, "VXIplug&play", "SystemTriggerOutSource");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawSystemTriggerOutSource(int clockGroupNumber, string triggerOutSource)
		{
			// Returns the native status unchanged; the source string is forwarded as given.
			return hp81200_systemTriggerOutSource(ViSessionHandle, clockGroupNumber, triggerOutSource);
		}

		/// <summary>
		/// Queries the source of the system trigger output.
		/// </summary>
		public void SystemTriggerOutSourceQ(int clockGroupNumber, StringBuilder triggerOutSource)
		{
			VerifyObjectState();
			// The native call fills the caller's StringBuilder; the result is read afterwards
			// through that builder, for example the driver's ResourceBuilder.
			int status = RawSystemTriggerOutSourceQ(clockGroupNumber, triggerOutSource);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "SystemTriggerOutSourceQ");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawSystemTriggerOutSourceQ(int clockGroupNumber, StringBuilder triggerOutSource)
		{
			// Forwards the builder itself, so the caller must supply one large enough for the
			// returned source name.
			return hp81200_systemTriggerOutSource_Q(ViSessionHandle, clockGroupNumber, triggerOutSource);
		}

		/// <summary>
		/// Creates a port of the given class and type.
		/// </summary>
		public void PortCreation(string portClass, string portType, int numberofTerminals, string portName)
		{
			VerifyObjectState();
			// Creates one port with the given class, type, terminal count and name; the
			// Port_Functions example asks for class "BERT", type "PGEN1B", 1 terminal.
			int status = RawPortCreation(portClass, portType, numberofTerminals, portName);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				// Names PortCreation in the message so a failure is traced to this call.
				string message = string.Format(format, status, "VXIplug&play", "PortCreation");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawPortCreation(string portClass, string portType, int numberofTerminals, string portName)
		{
			// Passes all four values to the native function and returns its status without
			// checking it.
			return hp81200_portCreation(ViSessionHandle, portClass, portType, numberofTerminals, portName);
		}

		/// <summary>
		/// Deletes the port specified.
		/// </summary>
		public void PortDelete(string portClass, int portNumber)
		{
			VerifyObjectState();
			// Identifies the port by class and number; the Port_Functions example deletes port 1
			// of class "BERT".
			int status = RawPortDelete(portClass, portNumber);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "PortDelete");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawPortDelete(string portClass, int portNumber)
		{
			// Returns the native status of the delete; PortDelete turns a failed status into an
			// exception.
			return hp81200_portDelete(ViSessionHandle, portClass, portNumber);
		}

		/// <summary>
		/// Renames the port specified.
		/// </summary>
		public void PortRename(string portClass, int portNumber, string newPortName)
		{
			VerifyObjectState();
			// Renames the port picked by class and number; the new name is forwarded as given.
			int status = RawPortRename(portClass, portNumber, newPortName);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "PortRename");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawPortRename(string portClass, int portNumber, string newPortName)
		{
			// Returns the native status of the rename unchanged.
			return hp81200_portRename(ViSessionHandle, portClass, portNumber, newPortName);
		}

		/// <summary>
		/// Queries the name of the port specified.
		/// </summary>
		public void PortNameQ(string portClass, int portNumber, StringBuilder portName)
		{
			VerifyObjectState();
			// Fills the caller's builder with the port name; the Port_Functions example passes the
			// driver's ResourceBuilder and reads ToString afterwards.
			int status = RawPortNameQ(portClass, portNumber, portName);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "PortNameQ");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawPortNameQ(string portClass, int portNumber, StringBuilder portName)
		{
			// Forwards the builder to the native function and returns its status.
			return hp81200_portName_Q(ViSessionHandle, portClass, portNumber, portName);
		}

		/// <summary>
		/// Queries the type of the port specified.
		/// </summary>
		public void PortTypeQ(string portClass, int portNumber, StringBuilder portType)
		{
			VerifyObjectState();
			// Fills the caller's builder with the type of the port picked by class and number.
			int status = RawPortTypeQ(portClass, portNumber, portType);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "PortTypeQ");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawPortTypeQ(string portClass, int portNumber, StringBuilder portType)
		{
			// Returns the native status of the type query unchanged.
			return hp81200_portType_Q(ViSessionHandle, portClass, portNumber, portType);
		}

		/// <summary>
		/// Queries the port types that can be created with the given port class.
		/// </summary>
		public void PortAvailableTypesQ(string portClass, StringBuilder availableTypes)
		{
			VerifyObjectState();
			// The available types are written into the caller's builder; the Port_Functions
			// example passes ResourceBuilderLarge here rather than ResourceBuilder.
			int status = RawPortAvailableTypesQ(portClass, availableTypes);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "PortAvailableTypesQ");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawPortAvailableTypesQ(string portClass, StringBuilder availableTypes)
		{
			// Returns the native status; only the port class selects which types are listed.
			return hp81200_portAvailableTypes_Q(ViSessionHandle, portClass, availableTypes);
		}

		/// <summary>
		/// Queries the names of the existing ports of the port class.
		/// </summary>
		public void PortNameListQ(string portClass, int bufferSize, StringBuilder listofPortNames)
		{
			VerifyObjectState();
			// bufferSize is forwarded separately from the builder and is not compared with its
			// capacity here; the Port_Functions example passes 10000.
			int status = RawPortNameListQ(portClass, bufferSize, listofPortNames);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				// The message names PortNameListQ so a failed list query is traced to this method.
				string message = string.Format(format, status, "VXIplug&play", "PortNameListQ");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawPortNameListQ(string portClass, int bufferSize, StringBuilder listofPortNames)
		{
			// Returns the native status of the list query unchanged.
			return hp81200_portNameList_Q(ViSessionHandle, portClass, bufferSize, listofPortNames);
		}

		/// <summary>
		/// Creates a terminal on the port specified.
		/// </summary>
		public void TerminalCreation(string portClass, int portNumber, string terminalName, int position)
		{
			VerifyObjectState();
			// Creates a named terminal at the given position on one port; the Terminal_Functions
			// example creates "PGA0-PGAD0H" at position 2 on port 1 of class "BERT".
			int status = RawTerminalCreation(portClass, portNumber, terminalName, position);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "TerminalCreation");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawTerminalCreation(string portClass, int portNumber, string terminalName, int position)
		{
			// Returns the native status of the creation unchanged.
			return hp81200_terminalCreation(ViSessionHandle, portClass, portNumber, terminalName, position);
		}

		/// <summary>
		/// Queries the names of the existing terminals of the port specified.
		/// </summary>
		public void TerminalNameListQ(string portClass, int portNumber, int bufferSize, StringBuilder terminalNamesList)
		{
			VerifyObjectState();
			// bufferSize is forwarded as given and the names are written into the caller's
			// builder; the Terminal_Functions example passes 1000.
			int status = RawTerminalNameListQ(portClass, portNumber, bufferSize, terminalNamesList);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "TerminalNameListQ");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawTerminalNameListQ(string portClass, int portNumber, int bufferSize, StringBuilder terminalNamesList)
		{
			// Returns the native status of the terminal list query.
			return hp81200_terminalNameList_Q(ViSessionHandle, portClass, portNumber, bufferSize, terminalNamesList);
		}

		/// <summary>
		/// Deletes the terminal specified.
		/// </summary>
		public void TerminalDelete(string portClass, int portNumber, int terminalNumber)
		{
			VerifyObjectState();
			// A terminal is picked by port class, port number and terminal number, the same
			// addressing the later terminal methods use.
			int status = RawTerminalDelete(portClass, portNumber, terminalNumber);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "TerminalDelete");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawTerminalDelete(string portClass, int portNumber, int terminalNumber)
		{
			// Returns the native status of the delete unchanged.
			return hp81200_terminalDelete(ViSessionHandle, portClass, portNumber, terminalNumber);
		}

		/// <summary>
		/// Renames the terminal specified.
		/// </summary>
		public void TerminalRename(string portClass, int portNumber, int terminalNumber, string newTerminalName)
		{
			VerifyObjectState();
			// The new name is forwarded as given; the Terminal_Functions example renames terminal
			// 3 of port 1.
			int status = RawTerminalRename(portClass, portNumber, terminalNumber, newTerminalName);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "TerminalRename");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawTerminalRename(string portClass, int portNumber, int terminalNumber, string newTerminalName)
		{
			// Returns the native status of the rename.
			return hp81200_terminalRename(ViSessionHandle, portClass, portNumber, terminalNumber, newTerminalName);
		}

		/// <summary>
		/// Queries the name of the terminal specified.
		/// </summary>
		public void TerminalNameQ(string portClass, int portNumber, int terminalNumber, StringBuilder terminalName)
		{
			VerifyObjectState();
			// Fills the caller's builder with the name of the terminal picked by class, port and
			// terminal number.
			int status = RawTerminalNameQ(portClass, portNumber, terminalNumber, terminalName);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "TerminalNameQ");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawTerminalNameQ(string portClass, int portNumber, int terminalNumber, StringBuilder terminalName)
		{
			// Returns the native status of the name query unchanged.
			return hp81200_terminalName_Q(ViSessionHandle, portClass, portNumber, terminalNumber, terminalName);
		}

		/// <summary>
		/// Moves a terminal horizontally along the module's front panel.
		/// </summary>
		public void TerminalMove(string portClass, int portNumber, int terminalNumber, int distance)
		{
			VerifyObjectState();
			// distance is an int passed as given; the Terminal_Functions example passes 0 for
			// terminal 1 of port 1.
			int status = RawTerminalMove(portClass, portNumber, terminalNumber, distance);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "TerminalMove");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawTerminalMove(string portClass, int portNumber, int terminalNumber, int distance)
		{
			// Returns the native status of the move unchanged.
			return hp81200_terminalMove(ViSessionHandle, portClass, portNumber, terminalNumber, distance);
		}

		/// <summary>
		/// Queries the type of the front end connected to the terminal specified.
		/// </summary>
		public void TerminalFrontEndQ(string portClass, int portNumber, int terminalNumber, StringBuilder frontEndType)
		{
			VerifyObjectState();
			// Fills the caller's builder with the front-end type of the chosen terminal.
			int status = RawTerminalFrontEndQ(portClass, portNumber, terminalNumber, frontEndType);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "TerminalFrontEndQ");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawTerminalFrontEndQ(string portClass, int portNumber, int terminalNumber, StringBuilder frontEndType)
		{
			// Returns the native status of the front-end query.
			return hp81200_terminalFrontEnd_Q(ViSessionHandle, portClass, portNumber, terminalNumber, frontEndType);
		}

		/// <summary>
		/// Disconnects all terminals of the port specified.
		/// </summary>
		public void TerminalDisconnectAll(string portClass, int portNumber)
		{
			VerifyObjectState();
			// Acts on a whole port, so no terminal number is passed.
			int status = RawTerminalDisconnectAll(portClass, portNumber);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "TerminalDisconnectAll");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawTerminalDisconnectAll(string portClass, int portNumber)
		{
			// Returns the native status of the disconnect-all call unchanged.
			return hp81200_terminalDisconnectAll(ViSessionHandle, portClass, portNumber);
		}

		/// <summary>
		/// Connects a terminal to a named connector.
		/// </summary>
		public void TerminalConnect(string portClass, int portNumber, int terminalNumber, string connectorName)
		{
			VerifyObjectState();
			// Links the chosen terminal to the connector named by connectorName; the
			// Terminal_Functions example uses "PGA0-PGAD0F".
			int status = RawTerminalConnect(portClass, portNumber, terminalNumber, connectorName);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "TerminalConnect");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawTerminalConnect(string portClass, int portNumber, int terminalNumber, string connectorName)
		{
			// Returns the native status of the connect call.
			return hp81200_terminalConnect(ViSessionHandle, portClass, portNumber, terminalNumber, connectorName);
		}

		/// <summary>
		/// Queries the name of the connector a terminal is connected to.
		/// </summary>
		public void TerminalConnectNameQ(string portClass, int portNumber, int terminalNumber, StringBuilder connectorName)
		{
			VerifyObjectState();
			// Fills the caller's builder with the name of the connector the terminal is linked to.
			int status = RawTerminalConnectNameQ(portClass, portNumber, terminalNumber, connectorName);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "TerminalConnectNameQ");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawTerminalConnectNameQ(string portClass, int portNumber, int terminalNumber, StringBuilder connectorName)
		{
			// Returns the native status of the connector-name query unchanged.
			return hp81200_terminalConnectName_Q(ViSessionHandle, portClass, portNumber, terminalNumber, connectorName);
		}

		/// <summary>
		/// Disconnects a terminal from its connector.
		/// </summary>
		public void TerminalDisconnect(string portClass, int portNumber, int terminalNumber)
		{
			VerifyObjectState();
			// Takes no connector name, only the terminal's class, port and number.
			int status = RawTerminalDisconnect(portClass, portNumber, terminalNumber);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "TerminalDisconnect");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawTerminalDisconnect(string portClass, int portNumber, int terminalNumber)
		{
			// Returns the native status of the disconnect call.
			return hp81200_terminalDisconnect(ViSessionHandle, portClass, portNumber, terminalNumber);
		}

		/// <summary>
		/// Defines the operating sequence.
		/// </summary>
		public void Sequence(string sequenceBuffer)
		{
			VerifyObjectState();
			// The sequence text is passed as one string; the Sequence_Functions example passes a
			// file name string.
			int status = RawSequence(sequenceBuffer);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "Sequence");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawSequence(string sequenceBuffer)
		{
			// Returns the native status unchanged; the string is forwarded as given.
			return hp81200_sequence(ViSessionHandle, sequenceBuffer);
		}

		/// <summary>
		/// Queries the defined operating sequence.
		/// </summary>
		public void SequenceQ(int bufferSize, StringBuilder sequenceBuffer)
		{
			VerifyObjectState();
			// bufferSize is forwarded with the builder and is not checked here; the
			// Sequence_Functions example passes 100.
			int status = RawSequenceQ(bufferSize, sequenceBuffer);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "SequenceQ");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawSequenceQ(int bufferSize, StringBuilder sequenceBuffer)
		{
			// Returns the native status of the sequence query.
			return hp81200_sequence_Q(ViSessionHandle, bufferSize, sequenceBuffer);
		}

		/// <summary>
		/// Starts the operating sequence immediately.
		/// </summary>
		public void SequenceForce()
		{
			VerifyObjectState();
			// Takes no arguments beyond the session handle carried by ViSessionHandle.
			int status = RawSequenceForce();
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "SequenceForce");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawSequenceForce()
		{
			// Returns the native status of the force call unchanged.
			return hp81200_sequenceForce(ViSessionHandle);
		}

		/// <summary>
		/// Defines an operating sequence event.
		/// </summary>
		public void SequenceEvents(string eventDefinition)
		{
			VerifyObjectState();
			// The event definition is one string; the Sequence_Functions example passes a quoted
			// STATe definition.
			int status = RawSequenceEvents(eventDefinition);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "SequenceEvents");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawSequenceEvents(string eventDefinition)
		{
			// Returns the native status of the event definition call.
			return hp81200_sequenceEvents(ViSessionHandle, eventDefinition);
		}

		/// <summary>
		/// Queries the defined operating sequence events.
		/// </summary>
		public void SequenceEventsQ(int bufferSize, StringBuilder eventDefinition)
		{
			VerifyObjectState();
			// bufferSize reaches the native function as is; the Sequence_Functions example passes
			// 0, and no check here stops that.
			int status = RawSequenceEventsQ(bufferSize, eventDefinition);
			SetLastStatusCode(status);
			if (VisaUtil.Failed(status))
			{
				string driverText = null;
				string format = Rm.GetString("Driver_ErrorReturned");
				try
				{
					RawErrorMessage(LastStatusCode, ref driverText);
				}
				catch (Exception)
				{
				}
				string message = string.Format(format, status, "VXIplug&play", "SequenceEventsQ");
				if (driverText != null)
					message = driverText + "\n" + message;
				throw new VxipnpException(message, status);
			}
		}

		private int RawSequenceEventsQ(int bufferSize, StringBuilder eventDefinition)
		{
			// Returns the native status of the event query; SequenceEventsQ turns a failure into
			// an exception.
			return hp81200_sequenceEvents_Q(ViSessionHandle, bufferSize, eventDefinition);
		}
	}
}
