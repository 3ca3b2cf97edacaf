/*
 * Wraps a set of hp81200 driver functions for the Hp81200 class: delay cycles, delay-control
 * deviation and sensitivity, multiplexer amplitude/offset and clock modes, demultiplexer rewiring,
 * stages and outputs, the external clock divider, PLL state and analyzer error counts. Each public
 * method follows one sequence: VerifyObjectState, then a private Raw* helper that passes
 * ViSessionHandle and the arguments to a native hp81200_ function and returns its int status, then
 * SetLastStatusCode, then a VxipnpException if VisaUtil.Failed flags the status. Setters pass
 * values in. Query methods, suffixed Q, get results back through ref parameters or a
 * caller-supplied StringBuilder. ViSessionHandle and LastStatusCode are the object state every
 * method shares.
 */
using System;
using System.Text;
using Agilent.TMFramework.InstrumentIO;

namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
	/// <summary>
	/// A typed interface to Hp81200 driver.
	/// </summary>
	public partial class Hp81200 : VxipnpDriver
	{
		/// <summary>
		/// A quiet query to TerminalDelayCycles
		/// </summary>
		public void TerminalDelayCyclesQ(string portClass, int portNumber, int terminalNumber, 
			ref double cycles, ref double offset)
		{
			// VerifyObjectState runs before the native call, so a call it rejects never reaches
			// the driver. Every wrapper in this class does this check first.
			VerifyObjectState();
			// The Raw helper returns the driver's status instead of throwing. cycles and offset
			// are forwarded by reference, so the values the driver writes end up in the caller's
			// own variables, and this method keeps no copy of them.
			int internalStatusCode = RawTerminalDelayCyclesQ(portClass, portNumber, terminalNumber, 
				ref cycles, ref offset);
			// The status is recorded before the failure test, so LastStatusCode is current on
			// success as well. RawErrorMessage below reads LastStatusCode, so moving this line
			// after the test would give the message lookup the previous call's code.
			SetLastStatusCode(internalStatusCode);
		    // Only codes that VisaUtil.Failed flags lead to an exception. Any other code returns
		    // normally, with the ref values as the driver left them and the code still readable
		    // through LastStatusCode.
		    if (VisaUtil.Failed(internalStatusCode))
			{
				// This stays null unless the driver's message lookup fills it. If it is still
				// null, the final message is only the formatted resource text.
				string strStatus = null;
				// The format string comes from the resource manager Rm under the key
				// "Driver_ErrorReturned". It is filled with three arguments: the status code at
				// index 0, the interface label at index 1 and the method name at index 2.
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					// The lookup is itself a driver call and may throw. The empty catch discards
					// anything it raises, so the caller always gets the original failing status
					// code rather than an error from the lookup.
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				// The method name is a string literal, so renaming the method needs this text
				// changed by hand to keep error messages pointing at the right call.
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "TerminalDelayCyclesQ");
				// Example: if the lookup returned "X", the message becomes "X", a newline, then
				// the formatted text. If the lookup gave nothing back, the message is the
				// formatted text alone.
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				// The exception carries the raw status code as well as the text, so callers can
				// branch on the code without parsing the message.
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		/// <summary>
		/// Each Raw helper forwards the session handle and its arguments unchanged to one native
		/// function and returns the status uninterpreted. It does not call VerifyObjectState, does
		/// not touch LastStatusCode and never builds an exception; the public wrapper does all of
		/// that.
		/// </summary>
		private int RawTerminalDelayCyclesQ(string portClass, int portNumber, int terminalNumber, 
			ref double cycles, ref double offset)
		{
			// ViSessionHandle is read at the moment this line runs, so the call goes to whichever
			// session the object holds then.
			int _internal_status = hp81200_terminalDelayCycles_Q(ViSessionHandle, portClass, 
				portNumber, terminalNumber, ref cycles, ref offset);
			return _internal_status;
		}

		/// <summary>
		/// Controls delay, as seen at a HP 81133A 3.35 Gb/s Pulse Pattern Generator's 
		/// output connector.
		/// </summary>
		public void ConnectorDelayCycles(int clockGroupNumber, int moduleNumber, int connectorNumber, 
			double cycles, double offset)
		{
			// Setter partner of ConnectorDelayCyclesQ. It addresses an output by clock group,
			// module and connector numbers, whereas the terminal-level methods in this class use a
			// port class string plus port and terminal numbers.
			VerifyObjectState();
			// cycles and offset go in by value and nothing here checks their range. Any bounds are
			// enforced only by the driver and reach the caller as a failing status, and so as a
			// VxipnpException.
			int internalStatusCode = RawConnectorDelayCycles(clockGroupNumber, moduleNumber, 
				connectorNumber, cycles, offset);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "ConnectorDelayCycles");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				// By the time this is thrown, LastStatusCode already holds the code, so a caller
				// catching the exception can read it from either place.
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawConnectorDelayCycles(int clockGroupNumber, int moduleNumber, int connectorNumber, 
			double cycles, double offset)
		{
			// The argument order must match the native function: session handle, clock group,
			// module, connector, cycles, offset. Swapping two ints here would still compile but
			// would address a different output.
			int _internal_status = hp81200_connectorDelayCycles(ViSessionHandle, clockGroupNumber, 
				moduleNumber, connectorNumber, cycles, offset);
			return _internal_status;
		}

		/// <summary>
		/// A quiet query to ConnectorDelayCycles
		/// </summary>
		public void ConnectorDelayCyclesQ(int clockGroupNumber, int moduleNumber, int connectorNumber, 
			ref double cycles, ref double offset)
		{
			VerifyObjectState();
			// Same addressing as ConnectorDelayCycles, but both values go by reference so the
			// driver can write back the current setting. Whatever the caller's variables held
			// beforehand is passed in too; nothing clears them first.
			int internalStatusCode = RawConnectorDelayCyclesQ(clockGroupNumber, moduleNumber, connectorNumber, 
				ref cycles, ref offset);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "ConnectorDelayCyclesQ");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				// A failure is reported the same way as in the setter, with only the method name
				// literal differing, so a log can tell a failing read apart from a failing write.
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawConnectorDelayCyclesQ(int clockGroupNumber, int moduleNumber, int connectorNumber, 
			ref double cycles, ref double offset)
		{
			// The native name adds a "_Q" suffix to the setter's stem. The public and Raw names
			// follow the same pairing, which is how each query in this class maps to its setter.
			int _internal_status = hp81200_connectorDelayCycles_Q(ViSessionHandle, clockGroupNumber, 
				moduleNumber, connectorNumber, ref cycles, ref offset);
			return _internal_status;
		}

		/// <summary>
		/// Returns the status of the HP 81204A, HP 81205A, HP 81206A, HP 81207A, and HP 
		/// 81209A clock interfaces' phase-lock loops (PLLs). This instrument has one 
		/// instantiation.
		/// </summary>
		/// <param name="pllState">A returned string that indicates the PLL status.</param>
		public void SystemPllStateQ(StringBuilder pllState)
		{
			// There are no addressing arguments, so this query applies to the whole session rather
			// than to a single clock group, module or connector.
			VerifyObjectState();
			// The caller's StringBuilder goes straight to the driver. This method neither
			// allocates nor resizes it, so creating it with enough capacity for the reply is the
			// caller's job.
			int internalStatusCode = RawSystemPllStateQ(pllState);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "SystemPllStateQ");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				// On failure, pllState keeps whatever content it has. The wrapper neither clears
				// it nor resets it before throwing, so callers should not read it after catching
				// the exception.
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawSystemPllStateQ(StringBuilder pllState)
		{
			// Only the session handle and the buffer are passed, matching the parameterless
			// addressing of the public method.
			int _internal_status = hp81200_systemPllState_Q(ViSessionHandle, pllState);
			return _internal_status;
		}

		/// <summary>
		/// Queries bit and error count results for HP 86112B module in analyze mode.
		/// </summary>
		public void AnalyzerErrorCntPortResultsQ(int portNumber, ref double receivedBits, 
			ref double erroneousBits)
		{
			// This query is addressed by a port number alone, with no port class string, unlike
			// the delay-control queries further down.
			VerifyObjectState();
			// Both counts come back as doubles. Example: 1e12 received bits exceeds int.MaxValue
			// (about 2.1e9) but is held exactly in a double, which represents whole numbers
			// exactly up to 2^53. A caller computing erroneousBits / receivedBits must handle
			// receivedBits of zero itself.
			int internalStatusCode = RawAnalyzerErrorCntPortResultsQ(portNumber, ref receivedBits, 
				ref erroneousBits);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "AnalyzerErrorCntPortResultsQ");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawAnalyzerErrorCntPortResultsQ(int portNumber, ref double receivedBits, 
			ref double erroneousBits)
		{
			// The two counts are passed to the native call in the same order as the public method
			// declares them: received bits first, then erroneous bits.
			int _internal_status = hp81200_analyzerErrorCntPortResults_Q(ViSessionHandle, portNumber, 
				ref receivedBits, ref erroneousBits);
			return _internal_status;
		}

		/// <summary>
		/// Controls the amplitude and offset (sometimes called level) of signals at the 
		/// instrument's outputs. This instrument has one instantiation.
		/// </summary>
		public void MuxAmplOffsLevel(int clockGroupNumber, int moduleNumber, int connectorNumber, 
			double amplitude, double offset)
		{
			// Amplitude and offset are always sent together in one driver call, so this wrapper
			// cannot send just one of them. To change only one, read the pair with
			// MuxAmplOffsLevelQ first and pass the other value back unchanged.
			VerifyObjectState();
			// No unit conversion or range check happens on the way to the driver; the doubles
			// reach the native function exactly as the caller gave them.
			int internalStatusCode = RawMuxAmplOffsLevel(clockGroupNumber, moduleNumber, connectorNumber, 
				amplitude, offset);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "MuxAmplOffsLevel");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawMuxAmplOffsLevel(int clockGroupNumber, int moduleNumber, int connectorNumber, 
			double amplitude, double offset)
		{
			int _internal_status = hp81200_muxAmplOffsLevel(ViSessionHandle, clockGroupNumber, moduleNumber, 
				connectorNumber, amplitude, offset);
			return _internal_status;
		}

		/// <summary>
		/// A quiet query to MuxAmplOffsLevel
		/// </summary>
		public void MuxAmplOffsLevelQ(int clockGroupNumber, int moduleNumber, int connectorNumber, 
			ref double amplitude, ref double offset)
		{
			VerifyObjectState();
			// This is the read-back partner of MuxAmplOffsLevel and uses the same clock group,
			// module and connector triple. Using the same triple for both calls is what makes the
			// read-back refer to the output that was set.
			int internalStatusCode = RawMuxAmplOffsLevelQ(clockGroupNumber, moduleNumber, connectorNumber, 
				ref amplitude, ref offset);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "MuxAmplOffsLevelQ");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawMuxAmplOffsLevelQ(int clockGroupNumber, int moduleNumber, int connectorNumber, 
			ref double amplitude, ref double offset)
		{
			// The ref parameters keep the setter's argument order, so amplitude is written to the
			// caller's first variable and offset to the second.
			int _internal_status = hp81200_muxAmplOffsLevel_Q(ViSessionHandle, clockGroupNumber, moduleNumber, 
				connectorNumber, ref amplitude, ref offset);
			return _internal_status;
		}

		/// <summary>
		/// Controls the output mode of the HP 81204A, HP 81205A, HP 81206A, HP 81207A, 
		/// and HP 81209A abstract multiplexer's subrate clock outputs. Clock signals 
		/// being modulated on the outputs, can either be ‘nondisturbed', ‘aligned to the 
		/// input clock' or ‘inverted and aligned to the input clock'.
		/// </summary>
		public void MuxSubrateClkOutputMode(int clockGroupNumber, int moduleNumber, int connectorNumber, 
			string mode)
		{
			// The mode is passed as free text with no checking here. A value the driver does not
			// accept shows up only as a failing status, and so as a VxipnpException naming
			// MuxSubrateClkOutputMode.
			VerifyObjectState();
			int internalStatusCode = RawMuxSubrateClkOutputMode(clockGroupNumber, moduleNumber, connectorNumber, 
				mode);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "MuxSubrateClkOutputMode");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawMuxSubrateClkOutputMode(int clockGroupNumber, int moduleNumber, int connectorNumber, 
			string mode)
		{
			// The string goes to the native call as given; this wrapper does no trimming, case
			// folding or mapping of the mode text.
			int _internal_status = hp81200_muxSubrateClkOutputMode(ViSessionHandle, clockGroupNumber, 
				moduleNumber, connectorNumber, mode);
			return _internal_status;
		}

		/// <summary>
		/// A quiet query to MuxSubrateClkOutputMode
		/// </summary>
		public void MuxSubrateClkOutputModeQ(int clockGroupNumber, int moduleNumber, int connectorNumber, 
			StringBuilder mode)
		{
			VerifyObjectState();
			// The reply text lands in the caller's StringBuilder. Because the wrapper does not
			// size it, a buffer too small for the driver's reply is the caller's concern.
			int internalStatusCode = RawMuxSubrateClkOutputModeQ(clockGroupNumber, moduleNumber, 
				connectorNumber, mode);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "MuxSubrateClkOutputModeQ");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawMuxSubrateClkOutputModeQ(int clockGroupNumber, int moduleNumber, int connectorNumber, 
			StringBuilder mode)
		{
			int _internal_status = hp81200_muxSubrateClkOutputMode_Q(ViSessionHandle, clockGroupNumber, moduleNumber, 
				connectorNumber, mode);
			return _internal_status;
		}

		/// <summary>
		/// Controls the impedance used on the demultiplexer's full rate clock input on 
		/// the HP 81204A, HP 81205A, HP 81206A, HP 81207A, HP 81209A modules. The mode 
		/// can be set to ‘500Hm Single Ended', ‘50Ohm Differential with 50Ohm 
		/// termination', or ‘50Ohm Differential with 100Ohm termination'.
		/// </summary>
		public void MuxDemuxExtClkInpMode(int clockGroupNumber, int moduleNumber, int connectorNumber, 
			string mode)
		{
			// Like the subrate clock mode, the input mode is chosen by a string addressed by clock
			// group, module and connector. Only the driver decides which strings are valid.
			VerifyObjectState();
			int internalStatusCode = RawMuxDemuxExtClkInpMode(clockGroupNumber, moduleNumber, connectorNumber, 
				mode);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "MuxDemuxExtClkInpMode");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawMuxDemuxExtClkInpMode(int clockGroupNumber, int moduleNumber, int connectorNumber, 
			string mode)
		{
			int _internal_status = hp81200_muxDemuxExtClkInpMode(ViSessionHandle, clockGroupNumber, 
				moduleNumber, connectorNumber, mode);
			return _internal_status;
		}

		/// <summary>
		/// A quiet query to MuxDemuxExtClkInpMode
		/// </summary>
		public void MuxDemuxExtClkInpModeQ(int clockGroupNumber, int moduleNumber, int connectorNumber, 
			StringBuilder mode)
		{
			VerifyObjectState();
			// Reads the current input mode into the caller's buffer. The text it gets back can be
			// passed straight to MuxDemuxExtClkInpMode to restore a setting.
			int internalStatusCode = RawMuxDemuxExtClkInpModeQ(clockGroupNumber, moduleNumber, connectorNumber, 
				mode);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "MuxDemuxExtClkInpModeQ");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawMuxDemuxExtClkInpModeQ(int clockGroupNumber, int moduleNumber, int connectorNumber, 
			StringBuilder mode)
		{
			int _internal_status = hp81200_muxDemuxExtClkInpMode_Q(ViSessionHandle, clockGroupNumber, 
				moduleNumber, connectorNumber, mode);
			return _internal_status;
		}

		/// <summary>
		/// Controls the state of the demultiplexer's rewiring. In ‘disable' state 0 bits at 
		/// each output of last rewiring stage are generated. The function is available for 
		/// the HP 81204A, HP 81205A, HP 81206A, HP 81207A, HP 81209A demultiplexer modules.
		/// </summary>
		public void DemuxRewiringState(string state)
		{
			// Unlike the multiplexer methods above, the demultiplexer rewiring calls take no clock
			// group, module or connector numbers. Each one acts on the session as a whole.
			VerifyObjectState();
			int internalStatusCode = RawDemuxRewiringState(state);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "DemuxRewiringState");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawDemuxRewiringState(string state)
		{
			// The state string is the only argument after the session handle.
			int _internal_status = hp81200_demuxRewiringState(ViSessionHandle, state);
			return _internal_status;
		}

		/// <summary>
		/// A quiet query to DemuxRewiringState
		/// </summary>
		public void DemuxRewiringStateQ(StringBuilder state)
		{
			VerifyObjectState();
			// Reads the rewiring state as text into the caller's StringBuilder. As with the other
			// string queries, the wrapper neither allocates nor clears the buffer.
			int internalStatusCode = RawDemuxRewiringStateQ(state);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "DemuxRewiringStateQ");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawDemuxRewiringStateQ(StringBuilder state)
		{
			int _internal_status = hp81200_demuxRewiringState_Q(ViSessionHandle, state);
			return _internal_status;
		}

		/// <summary>
		/// Controls the operating mode of the demultiplexer's rewiring configuration, ie. 
		/// automatic or manual. The function is available for the HP 81204A, HP 81205A, HP 
		/// 81206A, HP 81207A, HP 81209A demultiplexer modules.
		/// </summary>
		public void DemuxRewiringMode(string mode)
		{
			VerifyObjectState();
			// The mode goes to the driver as an unchecked string, and the result is reported
			// through the same status, LastStatusCode and exception sequence as every other method
			// here.
			int internalStatusCode = RawDemuxRewiringMode(mode);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "DemuxRewiringMode");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawDemuxRewiringMode(string mode)
		{
			int _internal_status = hp81200_demuxRewiringMode(ViSessionHandle, mode);
			return _internal_status;
		}

		/// <summary>
		/// A quiet query to DemuxRewiringMode
		/// </summary>
		public void DemuxRewiringModeQ(StringBuilder mode)
		{
			VerifyObjectState();
			// This is the query partner of DemuxRewiringMode. Reading the mode back confirms what
			// the driver kept after a setter call that returned without an exception.
			int internalStatusCode = RawDemuxRewiringModeQ(mode);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "DemuxRewiringModeQ");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawDemuxRewiringModeQ(StringBuilder mode)
		{
			int _internal_status = hp81200_demuxRewiringMode_Q(ViSessionHandle, mode);
			return _internal_status;
		}

		/// <summary>
		/// Controls the state of the demultiplexer's rewiring check. In ‘enable' state the 
		/// instrument does rewiring check before starting to generate the outputs. In this 
		/// state, if the instrument rewiring check is invalid (due to incorrect rewiring 
		/// connections), then the outputs will remain to 0. In ‘disable' state the 
		/// instrument does not check for a valid rewiring. It is possible to activate the 
		/// outputs even if the rewiring configuration is not valid. The function is 
		/// available for the HP 81204A, HP 81205A, HP 81206A, HP 81207A, HP 81209A 
		/// demultiplexer modules.
		/// </summary>
		public void DemuxRewiringCheck(string state)
		{
			VerifyObjectState();
			// The check state is sent as text. This wrapper does not enforce which rewiring
			// settings must be made before or after this one; any such ordering is left to the
			// driver's status codes.
			int internalStatusCode = RawDemuxRewiringCheck(state);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "DemuxRewiringCheck");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawDemuxRewiringCheck(string state)
		{
			int _internal_status = hp81200_demuxRewiringCheck(ViSessionHandle, state);
			return _internal_status;
		}

		/// <summary>
		/// A quiet query to DemuxRewiringCheck
		/// </summary>
		public void DemuxRewiringCheckQ(StringBuilder state)
		{
			VerifyObjectState();
			// Reads the check state into the caller's buffer, so a caller can confirm the setting
			// before relying on the outputs.
			int internalStatusCode = RawDemuxRewiringCheckQ(state);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "DemuxRewiringCheckQ");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawDemuxRewiringCheckQ(StringBuilder state)
		{
			int _internal_status = hp81200_demuxRewiringCheck_Q(ViSessionHandle, state);
			return _internal_status;
		}

		/// <summary>
		/// Controls the demultiplexer module's number of stages and rewiring operation.
		/// </summary>
		public void DemuxNumberOfStages(int nrOfStages)
		{
			VerifyObjectState();
			// The stage count is an int passed by value. Zero, negative or too-large counts are
			// not caught here and come back only as a failing driver status.
			int internalStatusCode = RawDemuxNumberOfStages(nrOfStages);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "DemuxNumberOfStages");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawDemuxNumberOfStages(int nrOfStages)
		{
			int _internal_status = hp81200_demuxNumberOfStages(ViSessionHandle, nrOfStages);
			return _internal_status;
		}

		/// <summary>
		/// A quiet query to DemuxNumberOfStages
		/// </summary>
		public void DemuxNumberOfStagesQ(ref int nrOfStages)
		{
			VerifyObjectState();
			// The driver writes the current stage count into the caller's int through the ref
			// parameter. If the call fails, the variable keeps whatever the native call left in
			// it.
			int internalStatusCode = RawDemuxNumberOfStagesQ(ref nrOfStages);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "DemuxNumberOfStagesQ");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawDemuxNumberOfStagesQ(ref int nrOfStages)
		{
			int _internal_status = hp81200_demuxNumberOfStages_Q(ViSessionHandle, ref nrOfStages);
			return _internal_status;
		}

		/// <summary>
		/// Controls the number of outputs in the demultiplexer's last rewiring stage.
		/// </summary>
		public void DemuxNrOfOutputs(int stageSuffix, int nrOfOutputs)
		{
			VerifyObjectState();
			// stageSuffix chooses which stage the output count applies to, and nrOfOutputs is the
			// count for that stage. Both go through unchecked, so an out-of-range stage shows up
			// only as a failing status.
			int internalStatusCode = RawDemuxNrOfOutputs(stageSuffix, nrOfOutputs);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "DemuxNrOfOutputs");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawDemuxNrOfOutputs(int stageSuffix, int nrOfOutputs)
		{
			int _internal_status = hp81200_demuxNrOfOutputs(ViSessionHandle, stageSuffix, 
				nrOfOutputs);
			return _internal_status;
		}

		/// <summary>
		/// A quiet query to DemuxNrOfOutputs
		/// </summary>
		public void DemuxNrOfOutputsQ(int stageSuffix, ref int nrOfOutputs)
		{
			VerifyObjectState();
			// Reads the output count for the stage given by stageSuffix. Using the same suffix as
			// in DemuxNrOfOutputs is what makes the read-back refer to the value that was set.
			int internalStatusCode = RawDemuxNrOfOutputsQ(stageSuffix, ref nrOfOutputs);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "DemuxNrOfOutputsQ");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawDemuxNrOfOutputsQ(int stageSuffix, ref int nrOfOutputs)
		{
			int _internal_status = hp81200_demuxNrOfOutputs_Q(ViSessionHandle, stageSuffix, 
				ref nrOfOutputs);
			return _internal_status;
		}

		/// <summary>
		/// Controls the divider ratio for the external clock to the HP 81204A, HP 81205A, 
		/// HP 81206A, HP 81207A and HP 81209A abstract multiplex/demultiplexer module. 
		/// The full rate clock for the multiplexer/demultiplexer can be divided by 1 or 4.
		/// </summary>
		public void SystemExternClkDivider(double divider)
		{
			VerifyObjectState();
			// The divider is typed as a double and passed unchanged. The wrapper does not restrict
			// it to particular ratios, so a value the driver rejects appears only as a failing
			// status.
			int internalStatusCode = RawSystemExternClkDivider(divider);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "SystemExternClkDivider");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawSystemExternClkDivider(double divider)
		{
			int _internal_status = hp81200_systemExternClkDivider(ViSessionHandle, divider);
			return _internal_status;
		}

		/// <summary>
		/// A quiet query to SystemExternClkDivider
		/// </summary>
		public void SystemExternClkDividerQ(ref double divider)
		{
			VerifyObjectState();
			// The current divider comes back through the ref double. A caller comparing it to a
			// ratio it set should allow for the value being a floating-point number.
			int internalStatusCode = RawSystemExternClkDividerQ(ref divider);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "SystemExternClkDividerQ");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawSystemExternClkDividerQ(ref double divider)
		{
			int _internal_status = hp81200_systemExternClkDivider_Q(ViSessionHandle, ref divider);
			return _internal_status;
		}

		/// <summary>
		/// A quiet query to PortDelCtrlDeviation
		/// </summary>
		public void PortDelCtrlDeviationQ(string portClass, int portNumber, ref double deviation)
		{
			VerifyObjectState();
			// The deviation is addressed by a port class string and a port number, with no
			// terminal number.
			int internalStatusCode = RawPortDelCtrlDeviationQ(portClass, portNumber, ref deviation);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "PortDelCtrlDeviationQ");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawPortDelCtrlDeviationQ(string portClass, int portNumber, ref double deviation)
		{
			int _internal_status = hp81200_portDelCtrlDeviation_Q(ViSessionHandle, portClass, 
				portNumber, ref deviation);
			return _internal_status;
		}

		/// <summary>
		/// A quiet query to TerminalDelCtrlDeviation
		/// </summary>
		public void TerminalDelCtrlDeviationQ(string portClass, int portNumber, int terminalNumber, 
			ref double deviation)
		{
			VerifyObjectState();
			// The terminal-level variant adds a terminal number to the port class and port number,
			// so it returns the deviation for one terminal.
			int internalStatusCode = RawTerminalDelCtrlDeviationQ(portClass, portNumber, terminalNumber, 
				ref deviation);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "TerminalDelCtrlDeviationQ");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawTerminalDelCtrlDeviationQ(string portClass, int portNumber, int terminalNumber, 
			ref double deviation)
		{
			int _internal_status = hp81200_terminalDelCtrlDeviation_Q(ViSessionHandle, portClass, 
				portNumber, terminalNumber, ref deviation);
			return _internal_status;
		}

		/// <summary>
		/// A quiet query to ConnectorDelCtrlDeviation
		/// </summary>
		public void ConnectorDelCtrlDeviationQ(int clockGroupNumber, int moduleNumber, int connectorNumber, 
			ref double deviation)
		{
			VerifyObjectState();
			// The connector-level variant returns the same kind of deviation value, but addressed
			// by clock group, module and connector numbers like the other connector methods in
			// this class.
			int internalStatusCode = RawConnectorDelCtrlDeviationQ(clockGroupNumber, moduleNumber, 
				connectorNumber, ref deviation);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "ConnectorDelCtrlDeviationQ");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawConnectorDelCtrlDeviationQ(int clockGroupNumber, int moduleNumber, int connectorNumber, 
			ref double deviation)
		{
			// All three deviation queries write a single double through ref; only their addressing
			// arguments and the native function they call differ.
			int _internal_status = hp81200_connectorDelCtrlDeviation_Q(ViSessionHandle, clockGroupNumber, 
				moduleNumber, connectorNumber, ref deviation);
			return _internal_status;
		}

		/// <summary>
		/// Sets Phase Adjust Control board sensitivity. Out of range values are clipped.
		/// </summary>
		public void PortDelCtrlSensitivity(string portClass, int portNumber, double sensitivity)
		{
			VerifyObjectState();
			// The sensitivity is sent exactly as given. Any clipping of out-of-range values
			// happens in the driver, so reading the value back with PortDelCtrlSensitivityQ is how
			// to see what was actually kept.
			int internalStatusCode = RawPortDelCtrlSensitivity(portClass, portNumber, sensitivity);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "PortDelCtrlSensitivity");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawPortDelCtrlSensitivity(string portClass, int portNumber, double sensitivity)
		{
			int _internal_status = hp81200_portDelCtrlSensitivity(ViSessionHandle, portClass, 
				portNumber, sensitivity);
			return _internal_status;
		}

		/// <summary>
		/// A quiet query to PortDelCtrlSensitivity
		/// </summary>
		public void PortDelCtrlSensitivityQ(string portClass, int portNumber, ref double sensitivity)
		{
			VerifyObjectState();
			// Reads the sensitivity for the same port class and port number pair that
			// PortDelCtrlSensitivity sets.
			int internalStatusCode = RawPortDelCtrlSensitivityQ(portClass, portNumber, ref sensitivity);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "PortDelCtrlSensitivityQ");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawPortDelCtrlSensitivityQ(string portClass, int portNumber, ref double sensitivity)
		{
			int _internal_status = hp81200_portDelCtrlSensitivity_Q(ViSessionHandle, portClass, 
				portNumber, ref sensitivity);
			return _internal_status;
		}

		/// <summary>
		/// Sets Phase Adjust Control board sensitivity. Out of range values are clipped.
		/// </summary>
		public void TerminalDelCtrlSensitivity(string portClass, int portNumber, int terminalNumber, 
			double sensitivity)
		{
			VerifyObjectState();
			// Same as PortDelCtrlSensitivity but for a single terminal. The extra terminal number
			// goes after the port number, and the native call expects that same order.
			int internalStatusCode = RawTerminalDelCtrlSensitivity(portClass, portNumber, terminalNumber, 
				sensitivity);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "TerminalDelCtrlSensitivity");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawTerminalDelCtrlSensitivity(string portClass, int portNumber, int terminalNumber, 
			double sensitivity)
		{
			int _internal_status = hp81200_terminalDelCtrlSensitivity(ViSessionHandle, portClass, 
				portNumber, terminalNumber, sensitivity);
			return _internal_status;
		}

		/// <summary>
		/// A quiet query to TerminalDelCtrlSensitivity
		/// </summary>
		public void TerminalDelCtrlSensitivityQ(string portClass, int portNumber, int terminalNumber, 
			ref double sensitivity)
		{
			VerifyObjectState();
			// Reads back one terminal's sensitivity into the caller's double, which is how to see
			// any clipping the driver applied to the value set by TerminalDelCtrlSensitivity.
			int internalStatusCode = RawTerminalDelCtrlSensitivityQ(portClass, portNumber, terminalNumber, 
				ref sensitivity);
			SetLastStatusCode(internalStatusCode);
		    if (VisaUtil.Failed(internalStatusCode))
			{
				string strStatus = null;
				string errorMessageFormat = Rm.GetString("Driver_ErrorReturned");
				try 
				{ 
					RawErrorMessage(LastStatusCode, ref strStatus);
				}
				catch (Exception) {}
				string errorMessage = string.Format(errorMessageFormat, 
					internalStatusCode, "VXIplug&play", "TerminalDelCtrlSensitivityQ");
				if (strStatus != null)
					errorMessage = strStatus + "\n" + errorMessage;
				throw new VxipnpException(errorMessage, internalStatusCode);
			}
		}

		private int RawTerminalDelCtrlSensitivityQ(string portClass, int portNumber, int terminalNumber, 
			ref double sensitivity)
		{
			// The native query takes the session handle, port class, port number and terminal
			// number in that order, then writes the result into the sensitivity variable passed by
			// reference.
			int _internal_status = hp81200_terminalDelCtrlSensitivity_Q(ViSessionHandle, portClass, 
				portNumber, terminalNumber, ref sensitivity);
			return _internal_status;
		}

	}
}
