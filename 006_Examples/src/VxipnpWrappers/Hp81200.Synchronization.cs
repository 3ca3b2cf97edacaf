/*
 * Exposes the instrument's connector termination and impedance, input delay and input mode, sync,
 * lock and block settings as instance methods that return void and report failure by throwing.
 * Each public method follows the same path: VerifyObjectState, then a private Raw method that adds
 * ViSessionHandle and calls the matching hp81200_ native function, then SetLastStatusCode, then an
 * exception if VisaUtil.Failed says the status is a failure. Methods with a Q suffix hand a ref
 * double or a caller's StringBuilder down to the native call, so results come back through those
 * arguments. The session handle and the last status code are the only state the methods share, and
 * the error path reads the stored status, so it must be recorded before the lookup.
 */
namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
    using System.Text;

	public partial class Hp81200 : Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers.VxipnpDriver
	{
		/// <summary>
		/// Sends a termination setting, given as a string, to one output connector addressed by
		/// clock group, module and connector numbers. Nothing is returned; success is silent, and
		/// failure shows only as a thrown VxipnpException and the stored status code.
		/// </summary>
		public void ConnectorOutputTermConfig(int clockGroupNumber, int moduleNumber, int connectorNumber, string terminationConfig)
		{
			// Runs before the native call, so a call that fails this check never reaches the
			// driver and leaves the stored status code unchanged.
			this.VerifyObjectState();
			// The private Raw method adds the session handle and returns the status untouched,
			// which keeps the native call apart from the checks and exception building below.
			int status = this.RawConnectorOutputTermConfig(clockGroupNumber, moduleNumber, connectorNumber, terminationConfig);
			// Stored on success and on failure alike, so once the native function has returned,
			// LastStatusCode reflects this call rather than an earlier one.
			this.SetLastStatusCode(status);
			// Only codes that VisaUtil.Failed classifies as failures lead to an exception; any
			// other code is just stored, and the method returns normally.
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				// The format text comes from the shared resource manager under the key
				// Driver_ErrorReturned and is fetched before the lookup, so it is ready even if
				// the lookup below throws.
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				// Any exception from the text lookup is swallowed, so the exception thrown below
				// still reports the original failing status and not a secondary error raised while
				// describing it.
				try
				{
					// Asks the driver for text describing the code. The lookup is given
					// LastStatusCode rather than the local status, so it relies on
					// SetLastStatusCode having run first; reordering those steps would describe
					// the wrong call.
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				// Three values fill the format as arguments 0, 1 and 2. For example, a status of
				// -1 gives -1, "VXIplug&play" and "ConnectorOutputTermConfig"; the wording around
				// them comes entirely from the resource text.
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "ConnectorOutputTermConfig");
				// If the lookup failed or left message null, the exception carries only the
				// formatted resource text. Otherwise the driver's text comes first, so "A" and "B"
				// become "A\nB".
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				// The numeric status travels with the exception, so callers can branch on the code
				// without parsing the message.
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		/// <summary>
		/// Pass-through with no checks of its own: it puts ViSessionHandle in front of the caller's
		/// arguments and returns the native status unchanged. All failure handling happens in the
		/// public wrapper.
		/// </summary>
		private int RawConnectorOutputTermConfig(int clockGroupNumber, int moduleNumber, int connectorNumber, string terminationConfig)
		{
			int status = hp81200_connectorOutputTermConfig(this.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, terminationConfig);
			return status;
		}

		/// <summary>
		/// Query counterpart of ConnectorOutputTermConfig. The same three numbers select the
		/// connector, and the caller's StringBuilder receives the termination setting as text. This
		/// wrapper neither sizes nor clears the buffer.
		/// </summary>
		public void ConnectorOutputTermConfigQ(int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder terminationConfig)
		{
			this.VerifyObjectState();
			// The StringBuilder is passed on as it is. Because the failure check comes after the
			// native call, the buffer may already have been touched when an exception is thrown,
			// so its contents then are not a valid reply.
			int status = this.RawConnectorOutputTermConfigQ(clockGroupNumber, moduleNumber, connectorNumber, terminationConfig);
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "ConnectorOutputTermConfigQ");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		/// <summary>
		/// Forwards the caller's buffer to hp81200_connectorOutputTermConfig_Q; the _Q ending of
		/// the native name matches the Q suffix of the .NET method.
		/// </summary>
		private int RawConnectorOutputTermConfigQ(int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder terminationConfig)
		{
			int status = hp81200_connectorOutputTermConfig_Q(this.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, terminationConfig);
			return status;
		}

		/// <summary>
		/// Sets the differential impedance of one output connector as a double. The value reaches
		/// the driver unchanged, so any range check happens there and shows up here only as a
		/// failing status.
		/// </summary>
		public void ConnectorOutputDiffImpedance(int clockGroupNumber, int moduleNumber, int connectorNumber, double differentialImpedance)
		{
			this.VerifyObjectState();
			int status = this.RawConnectorOutputDiffImpedance(clockGroupNumber, moduleNumber, connectorNumber, differentialImpedance);
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				// The method name in the format arguments is a literal, not taken from reflection,
				// so it must match the wrapper it sits in for messages to name the right call.
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "ConnectorOutputDiffImpedance");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		private int RawConnectorOutputDiffImpedance(int clockGroupNumber, int moduleNumber, int connectorNumber, double differentialImpedance)
		{
			int status = hp81200_connectorOutputDiffImpedance(this.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, differentialImpedance);
			return status;
		}

		/// <summary>
		/// Reads the differential impedance back through a ref double. C# requires the caller to
		/// initialise the variable; the result arrives in that same variable.
		/// </summary>
		public void ConnectorOutputDiffImpedanceQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double differentialImpedance)
		{
			this.VerifyObjectState();
			// ref is kept through both layers, so the native result lands directly in the caller's
			// variable. The wrapper does not restore the old value when an exception follows.
			int status = this.RawConnectorOutputDiffImpedanceQ(clockGroupNumber, moduleNumber, connectorNumber, ref differentialImpedance);
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "ConnectorOutputDiffImpedanceQ");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		/// <summary>
		/// Only layer that touches hp81200_connectorOutputDiffImpedance_Q; the connector is
		/// addressed exactly as in the setter.
		/// </summary>
		private int RawConnectorOutputDiffImpedanceQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double differentialImpedance)
		{
			int status = hp81200_connectorOutputDiffImpedance_Q(this.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, ref differentialImpedance);
			return status;
		}

		/// <summary>
		/// Takes no arguments besides the session. Despite the 1 in its .NET name, it routes to
		/// native hp81200_lock and uses the same error path as every other wrapper here.
		/// </summary>
		public void Lock1()
		{
			this.VerifyObjectState();
			int status = this.RawLock1();
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "Lock1");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		/// <summary>
		/// Maps the Lock1 name to native hp81200_lock; renaming either side means keeping this
		/// mapping intact.
		/// </summary>
		private int RawLock1()
		{
			int status = hp81200_lock(this.ViSessionHandle);
			return status;
		}

		/// <summary>
		/// Paired with Lock1 by name and calls hp81200_unlock on the same session handle. Nothing
		/// here tracks whether a lock is held, so whether an unmatched call is accepted is decided
		/// only by the driver's status.
		/// </summary>
		public void Unlock()
		{
			this.VerifyObjectState();
			int status = this.RawUnlock();
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "Unlock");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		private int RawUnlock()
		{
			int status = hp81200_unlock(this.ViSessionHandle);
			return status;
		}

		/// <summary>
		/// Also works on the session only, calling hp81200_block. Like the others, it reports
		/// problems only through LastStatusCode and the thrown exception.
		/// </summary>
		public void Block()
		{
			this.VerifyObjectState();
			int status = this.RawBlock();
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "Block");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		private int RawBlock()
		{
			int status = hp81200_block(this.ViSessionHandle);
			return status;
		}
	
		/// <summary>
		/// Port-level setter: a port number and a sweep delay, both passed through unchanged in
		/// whatever unit the driver uses.
		/// </summary>
		public void PortInputSweepDelay(int portNumber, double sweepDelay)
		{
			this.VerifyObjectState();
			int status = this.RawPortInputSweepDelay(portNumber, sweepDelay);
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				// A failure here is labelled "PortInputSweepDelay", which lets a caller tell it
				// apart from the terminal-level and connector-level setters that call different
				// native functions.
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "PortInputSweepDelay");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		private int RawPortInputSweepDelay(int portNumber, double sweepDelay)
		{
			int status = hp81200_portInputSweepDelay(this.ViSessionHandle, portNumber, sweepDelay);
			return status;
		}

		/// <summary>
		/// Query partner of PortInputSweepDelay for one port; the value comes back through the ref
		/// double and is not converted or rounded here.
		/// </summary>
		public void PortInputSweepDelayQ(int portNumber, ref double sweepDelay)
		{
			this.VerifyObjectState();
			int status = this.RawPortInputSweepDelayQ(portNumber, ref sweepDelay);
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "PortInputSweepDelayQ");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		private int RawPortInputSweepDelayQ(int portNumber, ref double sweepDelay)
		{
			int status = hp81200_portInputSweepDelay_Q(this.ViSessionHandle, portNumber, ref sweepDelay);
			return status;
		}

		/// <summary>
		/// Reads through hp81200_portInputActualDelay_Q, a native function separate from the
		/// sweep-delay query, so this is a distinct reading with its own error label.
		/// </summary>
		public void PortInputActualDelayQ(int portNumber, ref double actualDelay)
		{
			this.VerifyObjectState();
			int status = this.RawPortInputActualDelayQ(portNumber, ref actualDelay);
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "PortInputActualDelayQ");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		/// <summary>
		/// Passes the port number and the caller's ref variable straight through, like the other
		/// per-port raw calls.
		/// </summary>
		private int RawPortInputActualDelayQ(int portNumber, ref double actualDelay)
		{
			int status = hp81200_portInputActualDelay_Q(this.ViSessionHandle, portNumber, ref actualDelay);
			return status;
		}

		/// <summary>
		/// Terminal-level form of the port setter. The extra terminalNumber picks a target within
		/// the port, and the argument order (port, terminal, value) matches the native call.
		/// </summary>
		public void TerminalInputSweepDelay(int portNumber, int terminalNumber, double sweepDelay)
		{
			this.VerifyObjectState();
			int status = this.RawTerminalInputSweepDelay(portNumber, terminalNumber, sweepDelay);
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "TerminalInputSweepDelay");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		private int RawTerminalInputSweepDelay(int portNumber, int terminalNumber, double sweepDelay)
		{
			int status = hp81200_terminalInputSweepDelay(this.ViSessionHandle, portNumber, terminalNumber, sweepDelay);
			return status;
		}

		/// <summary>
		/// Reads the terminal sweep delay; both numbers must name the same terminal that was used
		/// when setting it.
		/// </summary>
		public void TerminalInputSweepDelayQ(int portNumber, int terminalNumber, ref double sweepDelay)
		{
			this.VerifyObjectState();
			int status = this.RawTerminalInputSweepDelayQ(portNumber, terminalNumber, ref sweepDelay);
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "TerminalInputSweepDelayQ");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		private int RawTerminalInputSweepDelayQ(int portNumber, int terminalNumber, ref double sweepDelay)
		{
			int status = hp81200_terminalInputSweepDelay_Q(this.ViSessionHandle, portNumber, terminalNumber, ref sweepDelay);
			return status;
		}

		/// <summary>
		/// Terminal-level actual-delay query that mirrors PortInputActualDelayQ with one more
		/// addressing number.
		/// </summary>
		public void TerminalInputActualDelayQ(int portNumber, int terminalNumber, ref double actualDelay)
		{
			this.VerifyObjectState();
			int status = this.RawTerminalInputActualDelayQ(portNumber, terminalNumber, ref actualDelay);
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "TerminalInputActualDelayQ");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		/// <summary>
		/// Forwards to hp81200_terminalInputActualDelay_Q; the ref chain means no intermediate copy
		/// of the result exists in this class.
		/// </summary>
		private int RawTerminalInputActualDelayQ(int portNumber, int terminalNumber, ref double actualDelay)
		{
			int status = hp81200_terminalInputActualDelay_Q(this.ViSessionHandle, portNumber, terminalNumber, ref actualDelay);
			return status;
		}

		/// <summary>
		/// Connector-level sweep delay, addressed like the output connector methods by clock group,
		/// module and connector.
		/// </summary>
		public void ConnectorInputSweepDelay(int clockGroupNumber, int moduleNumber, int connectorNumber, double sweepDelay)
		{
			this.VerifyObjectState();
			int status = this.RawConnectorInputSweepDelay(clockGroupNumber, moduleNumber, connectorNumber, sweepDelay);
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "ConnectorInputSweepDelay");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		private int RawConnectorInputSweepDelay(int clockGroupNumber, int moduleNumber, int connectorNumber, double sweepDelay)
		{
			int status = hp81200_connectorInputSweepDelay(this.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, sweepDelay);
			return status;
		}

		/// <summary>
		/// Reads back the connector sweep delay through the ref double, using the same three
		/// addressing numbers.
		/// </summary>
		public void ConnectorInputSweepDelayQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double sweepDelay)
		{
			this.VerifyObjectState();
			int status = this.RawConnectorInputSweepDelayQ(clockGroupNumber, moduleNumber, connectorNumber, ref sweepDelay);
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "ConnectorInputSweepDelayQ");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		private int RawConnectorInputSweepDelayQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double sweepDelay)
		{
			int status = hp81200_connectorInputSweepDelay_Q(this.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, ref sweepDelay);
			return status;
		}

		/// <summary>
		/// Actual-delay query at connector level. It completes the port, terminal and connector
		/// set, each of which calls its own native function.
		/// </summary>
		public void ConnectorInputActualDelayQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double actualDelay)
		{
			this.VerifyObjectState();
			int status = this.RawConnectorInputActualDelayQ(clockGroupNumber, moduleNumber, connectorNumber, ref actualDelay);
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "ConnectorInputActualDelayQ");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		private int RawConnectorInputActualDelayQ(int clockGroupNumber, int moduleNumber, int connectorNumber, ref double actualDelay)
		{
			int status = hp81200_connectorInputActualDelay_Q(this.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, ref actualDelay);
			return status;
		}

		/// <summary>
		/// Session-wide query with no addressing arguments; the native call writes its answer as
		/// text into the given StringBuilder.
		/// </summary>
		public void SyncAvailableQ(System.Text.StringBuilder syncAvailable)
		{
			this.VerifyObjectState();
			int status = this.RawSyncAvailableQ(syncAvailable);
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "SyncAvailableQ");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		/// <summary>
		/// Hands only the session handle and buffer to hp81200_syncAvailable_Q.
		/// </summary>
		private int RawSyncAvailableQ(System.Text.StringBuilder syncAvailable)
		{
			int status = hp81200_syncAvailable_Q(this.ViSessionHandle, syncAvailable);
			return status;
		}

		/// <summary>
		/// Same shape as SyncAvailableQ but calls hp81200_syncUsed_Q, so the buffer receives a
		/// different reply; using one StringBuilder for both would overwrite the first answer.
		/// </summary>
		public void SyncUsedQ(System.Text.StringBuilder syncUsed)
		{
			this.VerifyObjectState();
			int status = this.RawSyncUsedQ(syncUsed);
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "SyncUsedQ");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		private int RawSyncUsedQ(System.Text.StringBuilder syncUsed)
		{
			int status = hp81200_syncUsed_Q(this.ViSessionHandle, syncUsed);
			return status;
		}

		/// <summary>
		/// Sets a bit error rate threshold as a double. The .NET name is spelled Berthreshold,
		/// while the native function called in the Raw method is hp81200_syncBERThreshold.
		/// </summary>
		public void SyncBerthreshold(double bitErrorRateThreshold)
		{
			this.VerifyObjectState();
			int status = this.RawSyncBerthreshold(bitErrorRateThreshold);
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "SyncBerthreshold");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		/// <summary>
		/// The only place where the Berthreshold spelling meets the native BERThreshold name.
		/// </summary>
		private int RawSyncBerthreshold(double bitErrorRateThreshold)
		{
			int status = hp81200_syncBERThreshold(this.ViSessionHandle, bitErrorRateThreshold);
			return status;
		}

		/// <summary>
		/// Reads the threshold back through a ref double; on success the caller's variable holds
		/// the driver's value.
		/// </summary>
		public void SyncBerthresholdQ(ref double bitErrorRateThreshold)
		{
			this.VerifyObjectState();
			int status = this.RawSyncBerthresholdQ(ref bitErrorRateThreshold);
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "SyncBerthresholdQ");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		private int RawSyncBerthresholdQ(ref double bitErrorRateThreshold)
		{
			int status = hp81200_syncBERThreshold_Q(this.ViSessionHandle, ref bitErrorRateThreshold);
			return status;
		}

		/// <summary>
		/// String setter. The mode text is passed verbatim, so an unsupported value is rejected
		/// only by the driver and surfaces as a VxipnpException naming SyncMode.
		/// </summary>
		public void SyncMode(string mode)
		{
			this.VerifyObjectState();
			int status = this.RawSyncMode(mode);
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "SyncMode");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		private int RawSyncMode(string mode)
		{
			int status = hp81200_syncMode(this.ViSessionHandle, mode);
			return status;
		}

		/// <summary>
		/// Returns the sync mode as text in the caller's buffer, the counterpart of the string
		/// passed to SyncMode.
		/// </summary>
		public void SyncModeQ(System.Text.StringBuilder mode)
		{
			this.VerifyObjectState();
			int status = this.RawSyncModeQ(mode);
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "SyncModeQ");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		private int RawSyncModeQ(System.Text.StringBuilder mode)
		{
			int status = hp81200_syncMode_Q(this.ViSessionHandle, mode);
			return status;
		}

		/// <summary>
		/// Takes the auto phase alignment setting as a string rather than a bool, so its accepted
		/// values are defined by the driver, not by this wrapper.
		/// </summary>
		public void SyncAutoPhaseAlignment(string autoPhaseAlignment)
		{
			this.VerifyObjectState();
			int status = this.RawSyncAutoPhaseAlignment(autoPhaseAlignment);
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "SyncAutoPhaseAlignment");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		private int RawSyncAutoPhaseAlignment(string autoPhaseAlignment)
		{
			int status = hp81200_syncAutoPhaseAlignment(this.ViSessionHandle, autoPhaseAlignment);
			return status;
		}

		/// <summary>
		/// Query counterpart of SyncAutoPhaseAlignment; the reply is text in the caller's
		/// StringBuilder, not a parsed value.
		/// </summary>
		public void SyncAutoPhaseAlignmentQ(System.Text.StringBuilder autoPhaseAlignment)
		{
			this.VerifyObjectState();
			int status = this.RawSyncAutoPhaseAlignmentQ(autoPhaseAlignment);
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "SyncAutoPhaseAlignmentQ");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		private int RawSyncAutoPhaseAlignmentQ(System.Text.StringBuilder autoPhaseAlignment)
		{
			int status = hp81200_syncAutoPhaseAlignment_Q(this.ViSessionHandle, autoPhaseAlignment);
			return status;
		}

		/// <summary>
		/// Sets phase accuracy as a double, passed unchanged to hp81200_syncPhaseAccuracy.
		/// </summary>
		public void SyncPhaseAccuracy(double phaseAccuracy)
		{
			this.VerifyObjectState();
			int status = this.RawSyncPhaseAccuracy(phaseAccuracy);
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "SyncPhaseAccuracy");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		private int RawSyncPhaseAccuracy(double phaseAccuracy)
		{
			int status = hp81200_syncPhaseAccuracy(this.ViSessionHandle, phaseAccuracy);
			return status;
		}

		/// <summary>
		/// Reads phase accuracy back; the variable is updated in place through ref.
		/// </summary>
		public void SyncPhaseAccuracyQ(ref double phaseAccuracy)
		{
			this.VerifyObjectState();
			int status = this.RawSyncPhaseAccuracyQ(ref phaseAccuracy);
			this.SetLastStatusCode(status);
			if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
			{
				string message = null;
				string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
				try
				{
					this.RawErrorMessage(this.LastStatusCode, ref message);
				}
				catch (System.Exception)
				{
				}
				string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "SyncPhaseAccuracyQ");
				if (message != null)
				{
					errorMessage = message + "\n" + errorMessage;
				}
				throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
			}
		}

		private int RawSyncPhaseAccuracyQ(ref double phaseAccuracy)
		{
			int status = hp81200_syncPhaseAccuracy_Q(this.ViSessionHandle, ref phaseAccuracy);
			return status;
		}

        /// <summary>
        /// Sets the input mode of a whole port from a string, the port-level member of the input
        /// mode trio that follows.
        /// </summary>
        public void PortInputMode(int portNumber, string modeType)
        {
            this.VerifyObjectState();
            int status = this.RawPortInputMode(portNumber, modeType);
            this.SetLastStatusCode(status);
            if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
            {
                string message = null;
                string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
                try
                {
                    this.RawErrorMessage(this.LastStatusCode, ref message);
                }
                catch (System.Exception)
                {
                }
                // Like every wrapper here, the label in the exception comes from this literal, so
                // it must be edited together with the method name.
                string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "PortInputMode");
                if (message != null)
                {
                    errorMessage = message + "\n" + errorMessage;
                }
                throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
            }
        }

        private int RawPortInputMode(int portNumber, string modeType)
        {
            int status = hp81200_portInputMode(this.ViSessionHandle, portNumber, modeType);
            return status;
        }

        /// <summary>
        /// Port input mode query; the caller's StringBuilder receives the mode text for the
        /// numbered port.
        /// </summary>
        public void PortInputModeQ(int portNumber, System.Text.StringBuilder modeType)
        {
            this.VerifyObjectState();
            int status = this.RawPortInputModeQ(portNumber, modeType);
            this.SetLastStatusCode(status);
            if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
            {
                string message = null;
                string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
                try
                {
                    this.RawErrorMessage(this.LastStatusCode, ref message);
                }
                catch (System.Exception)
                {
                }
                string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "PortInputModeQ");
                if (message != null)
                {
                    errorMessage = message + "\n" + errorMessage;
                }
                throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
            }
        }

        private int RawPortInputModeQ(int portNumber, System.Text.StringBuilder modeType)
        {
            int status = hp81200_portInputMode_Q(this.ViSessionHandle, portNumber, modeType);
            return status;
        }

        /// <summary>
        /// Terminal-level input mode setter. The terminal is selected within the port, as in the
        /// terminal delay methods.
        /// </summary>
        public void TerminalInputMode(int portNumber, int terminalNumber, string modeType)
        {
            this.VerifyObjectState();
            int status = this.RawTerminalInputMode(portNumber, terminalNumber, modeType);
            this.SetLastStatusCode(status);
            if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
            {
                string message = null;
                string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
                try
                {
                    this.RawErrorMessage(this.LastStatusCode, ref message);
                }
                catch (System.Exception)
                {
                }
                string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "TerminalInputMode");
                if (message != null)
                {
                    errorMessage = message + "\n" + errorMessage;
                }
                throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
            }
        }

        private int RawTerminalInputMode(int portNumber, int terminalNumber, string modeType)
        {
            int status = hp81200_terminalInputMode(this.ViSessionHandle, portNumber, terminalNumber, modeType);
            return status;
        }

        /// <summary>
        /// Reads the terminal input mode into the buffer, using the same port and terminal numbers
        /// as the setter.
        /// </summary>
        public void TerminalInputModeQ(int portNumber, int terminalNumber, System.Text.StringBuilder modeType)
        {
            this.VerifyObjectState();
            int status = this.RawTerminalInputModeQ(portNumber, terminalNumber, modeType);
            this.SetLastStatusCode(status);
            if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
            {
                string message = null;
                string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
                try
                {
                    this.RawErrorMessage(this.LastStatusCode, ref message);
                }
                catch (System.Exception)
                {
                }
                string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "TerminalInputModeQ");
                if (message != null)
                {
                    errorMessage = message + "\n" + errorMessage;
                }
                throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
            }
        }

        private int RawTerminalInputModeQ(int portNumber, int terminalNumber, System.Text.StringBuilder modeType)
        {
            int status = hp81200_terminalInputMode_Q(this.ViSessionHandle, portNumber, terminalNumber, modeType);
            return status;
        }

        /// <summary>
        /// Connector-level input mode setter, addressed by clock group, module and connector like
        /// the other connector methods.
        /// </summary>
        public void ConnectorInputMode(int clockGroupNumber, int moduleNumber, int connectorNumber, string modeType)
        {
            this.VerifyObjectState();
            int status = this.RawConnectorInputMode(clockGroupNumber, moduleNumber, connectorNumber, modeType);
            this.SetLastStatusCode(status);
            if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
            {
                string message = null;
                string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
                try
                {
                    this.RawErrorMessage(this.LastStatusCode, ref message);
                }
                catch (System.Exception)
                {
                }
                string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "ConnectorInputMode");
                if (message != null)
                {
                    errorMessage = message + "\n" + errorMessage;
                }
                throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
            }
        }

        private int RawConnectorInputMode(int clockGroupNumber, int moduleNumber, int connectorNumber, string modeType)
        {
            int status = hp81200_connectorInputMode(this.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, modeType);
            return status;
        }

        /// <summary>
        /// Connector input mode query that returns text through the StringBuilder; failures throw
        /// with the label ConnectorInputModeQ and the numeric status.
        /// </summary>
        public void ConnectorInputModeQ(int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder modeType)
        {
            this.VerifyObjectState();
            int status = this.RawConnectorInputModeQ(clockGroupNumber, moduleNumber, connectorNumber, modeType);
            this.SetLastStatusCode(status);
            if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(status))
            {
                string message = null;
                string resourceFormat = VxipnpDriver.Rm.GetString("Driver_ErrorReturned");
                try
                {
                    this.RawErrorMessage(this.LastStatusCode, ref message);
                }
                catch (System.Exception)
                {
                }
                string errorMessage = string.Format(resourceFormat, status, "VXIplug&play", "ConnectorInputModeQ");
                if (message != null)
                {
                    errorMessage = message + "\n" + errorMessage;
                }
                throw new Agilent.TMFramework.InstrumentIO.VxipnpException(errorMessage, status);
            }
        }

        /// <summary>
        /// Last raw pass-through: it adds ViSessionHandle and returns
        /// hp81200_connectorInputMode_Q's status for the public wrapper to check.
        /// </summary>
        private int RawConnectorInputModeQ(int clockGroupNumber, int moduleNumber, int connectorNumber, System.Text.StringBuilder modeType)
        {
            int status = hp81200_connectorInputMode_Q(this.ViSessionHandle, clockGroupNumber, moduleNumber, connectorNumber, modeType);
            return status;
        }
	}
}
