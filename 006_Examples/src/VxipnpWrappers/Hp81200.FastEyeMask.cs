/*
 * Wraps hp81200 driver entry points for fast eye-mask, delayed-system, port, clock-timing,
 * transaction and delay-cycle settings as exception-throwing instance methods. Every public method
 * follows the same path: VerifyObjectState, then a private Raw method that puts ViSessionHandle in
 * front of the caller's arguments and returns the driver's int status, then SetLastStatusCode,
 * then a VisaUtil.Failed test. On failure it asks RawErrorMessage for driver text, combines it
 * with the Driver_ErrorReturned resource format, and throws VxipnpException carrying the status
 * code. The session handle and the last status code are the state these calls share. Many methods
 * come as a setter plus a Q-suffixed query with the same leading arguments, and the query returns
 * its results through ref parameters or caller-supplied StringBuilder buffers.
 */
using System;
using System.Text;
using System.Resources;
using Agilent.TMFramework.InstrumentIO;

/* Do not rename! Driver class name must be the same as VXIPlug&Play programming prefix.*/
namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
    /// <summary>
    /// User interface class for 'Hp81200' Vxi PlugAndPlay instrument driver. The one to use by TMF client application.
    /// </summary>
    public partial class Hp81200 : VxipnpDriver
    {		




/// <summary>
/// Sends number to the driver for the measurement identified by measurementHdl and returns nothing
/// on success. MeasFastEyeMaskNumberOfPointsQ reads the value back with the same handle. Any
/// failing status becomes a VxipnpException, so callers never need to check a return code.
/// </summary>
public void MeasFastEyeMaskNumberOfPoints (int measurementHdl, int number)
	{
		// Runs before anything touches ViSessionHandle. If it throws, SetLastStatusCode has not
		// run yet, so LastStatusCode still holds the previous call's status.
		VerifyObjectState();

		int rc;

		rc = RawMeasFastEyeMaskNumberOfPoints(measurementHdl, number);
		// Stored before the Failed test for two reasons. Callers can read LastStatusCode after a
		// successful call too. RawErrorMessage below is handed LastStatusCode, so it must already
		// hold this call's rc and not an older one.
		SetLastStatusCode(rc);

        // Only codes that VisaUtil.Failed flags raise an exception. Any other rc ends the method
        // normally, and that rc stays available in LastStatusCode.
        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			// Stays null when the lookup below throws or produces nothing. In that case the
			// message is only the formatted resource text.
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			// Swallowing here means a secondary error while fetching text can never replace the
			// exception below, which always reports the original rc.
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			// The format receives rc as {0}, the literal "VXIplug&play" as {1} and this method's
			// public name as {2}. Each wrapper passes its own name here, so the message says which
			// call failed.
			string msg = string.Format(fmtString, rc, "VXIplug&play", "MeasFastEyeMaskNumberOfPoints");
            // For example, if the driver text is "X", the final message is "X", a newline, then
            // the formatted resource line.
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            // rc goes into the exception as well as into the text, so a catcher can branch on the
            // numeric code without parsing the message.
            throw new VxipnpException(msg, rc);
        }
	}

	/// <summary>
	/// Adds only ViSessionHandle as the first argument and returns the driver status untouched. It
	/// does no state check and no status bookkeeping, so calling it directly skips
	/// VerifyObjectState and leaves LastStatusCode stale.
	/// </summary>
	private int RawMeasFastEyeMaskNumberOfPoints(int measurementHdl, int number)
	{
		int rc = hp81200_measFastEyeMaskNumberOfPoints(ViSessionHandle, measurementHdl, number);
		return rc;
	}

/// <summary>
/// Query counterpart of MeasFastEyeMaskNumberOfPoints. Because number is a ref, anything the driver
/// writes lands in the caller's variable even on a failing call. Trust the value only after a
/// normal return.
/// </summary>
public void MeasFastEyeMaskNumberOfPointsQ (int measurementHdl, ref int number)
	{
		VerifyObjectState();

		int rc;

		rc = RawMeasFastEyeMaskNumberOfPointsQ(measurementHdl, ref number);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "MeasFastEyeMaskNumberOfPointsQ");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	/// <summary>
	/// The driver entry carries a _Q suffix but has the same handle-first argument layout as the
	/// setter's entry.
	/// </summary>
	private int RawMeasFastEyeMaskNumberOfPointsQ(int measurementHdl, ref int number)
	{
		int rc = hp81200_measFastEyeMaskNumberOfPoints_Q(ViSessionHandle, measurementHdl, ref number);
		return rc;
	}

/// <summary>
/// Sends one delay and threshold pair for the point selected by number under measurementHdl.
/// Nothing here checks number against the count set through MeasFastEyeMaskNumberOfPoints. Any
/// range check happens in the driver and shows up as a failing rc and a VxipnpException.
/// </summary>
public void MeasFastEyeMaskPoint (int measurementHdl, int number, double delay, double threshold)
	{
		VerifyObjectState();

		int rc;

		rc = RawMeasFastEyeMaskPoint(measurementHdl, number, delay, threshold);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "MeasFastEyeMaskPoint");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	/// <summary>
	/// delay and threshold are passed as doubles in the same order the public method received them.
	/// Swapping them would still compile, because both are double.
	/// </summary>
	private int RawMeasFastEyeMaskPoint(int measurementHdl, int number, double delay, double threshold)
	{
		int rc = hp81200_measFastEyeMaskPoint(ViSessionHandle, measurementHdl, number, delay, threshold);
		return rc;
	}

/// <summary>
/// number stays an input that selects the point, and only delay and threshold come back by ref. For
/// example, pass number 3 with both doubles set to 0: after a normal return they hold the driver's
/// values for point 3.
/// </summary>
public void MeasFastEyeMaskPointQ (int measurementHdl, int number, ref double delay, ref double threshold)
	{
		VerifyObjectState();

		int rc;

		rc = RawMeasFastEyeMaskPointQ(measurementHdl, number, ref delay, ref threshold);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "MeasFastEyeMaskPointQ");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	/// <summary>
	/// The two refs go to the driver in delay, threshold order. This must match the setter's order,
	/// or reads would come back swapped without any error.
	/// </summary>
	private int RawMeasFastEyeMaskPointQ(int measurementHdl, int number, ref double delay, ref double threshold)
	{
		int rc = hp81200_measFastEyeMaskPoint_Q(ViSessionHandle, measurementHdl, number, ref delay, ref threshold);
		return rc;
	}

/// <summary>
/// Queries a bool state for the portSuffix and termSuffix pair of measurementHdl. A false state is
/// an ordinary result and returns normally. Only a failing rc throws.
/// </summary>
public void MeasFastEyeMaskPossibleQ (int measurementHdl, int portSuffix, int termSuffix, ref bool state)
	{
		VerifyObjectState();

		int rc;

		rc = RawMeasFastEyeMaskPossibleQ(measurementHdl, portSuffix, termSuffix, ref state);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "MeasFastEyeMaskPossibleQ");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	private int RawMeasFastEyeMaskPossibleQ(int measurementHdl, int portSuffix, int termSuffix, ref bool state)
	{
		int rc = hp81200_measFastEyeMaskPossible_Q(ViSessionHandle, measurementHdl, portSuffix, termSuffix, ref state);
		return rc;
	}

/// <summary>
/// Passes delayedSystem and delayTime in a single driver call. MeasDelayedSystemQ reads both back
/// through refs with the same types, int and double.
/// </summary>
public void MeasDelayedSystem (int measurementHdl, int delayedSystem, double delayTime)
	{
		VerifyObjectState();

		int rc;

		rc = RawMeasDelayedSystem(measurementHdl, delayedSystem, delayTime);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "MeasDelayedSystem");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	private int RawMeasDelayedSystem(int measurementHdl, int delayedSystem, double delayTime)
	{
		int rc = hp81200_measDelayedSystem(ViSessionHandle, measurementHdl, delayedSystem, delayTime);
		return rc;
	}

/// <summary>
/// Both outputs are refs written by one driver call, so after a normal return they come from the
/// same query.
/// </summary>
public void MeasDelayedSystemQ (int measurementHdl, ref int delayedSystem, ref double delayTime)
	{
		VerifyObjectState();

		int rc;

		rc = RawMeasDelayedSystemQ(measurementHdl, ref delayedSystem, ref delayTime);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "MeasDelayedSystemQ");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	private int RawMeasDelayedSystemQ(int measurementHdl, ref int delayedSystem, ref double delayTime)
	{
		int rc = hp81200_measDelayedSystem_Q(ViSessionHandle, measurementHdl, ref delayedSystem, ref delayTime);
		return rc;
	}

/// <summary>
/// Query only: none of these wrappers takes a period to set. The driver's value arrives in period.
/// </summary>
public void MeasPeriodQ (int measurementHdl, ref double period)
	{
		VerifyObjectState();

		int rc;

		rc = RawMeasPeriodQ(measurementHdl, ref period);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "MeasPeriodQ");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	private int RawMeasPeriodQ(int measurementHdl, ref double period)
	{
		int rc = hp81200_measPeriod_Q(ViSessionHandle, measurementHdl, ref period);
		return rc;
	}

/// <summary>
/// Sets the bool state for the port named by portClass and portSuffix within measurementHdl.
/// portClass is passed on as text without any check here, so an unknown class is reported only
/// through a failing rc.
/// </summary>
public void MeasPortInvolved (int measurementHdl, string portClass, int portSuffix, bool state)
	{
		VerifyObjectState();

		int rc;

		rc = RawMeasPortInvolved(measurementHdl, portClass, portSuffix, state);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "MeasPortInvolved");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	private int RawMeasPortInvolved(int measurementHdl, string portClass, int portSuffix, bool state)
	{
		int rc = hp81200_measPortInvolved(ViSessionHandle, measurementHdl, portClass, portSuffix, state);
		return rc;
	}

/// <summary>
/// Reads back the bool for the same portClass and portSuffix. Both identifying values remain
/// inputs, and only state is written.
/// </summary>
public void MeasPortInvolvedQ (int measurementHdl, string portClass, int portSuffix, ref bool state)
	{
		VerifyObjectState();

		int rc;

		rc = RawMeasPortInvolvedQ(measurementHdl, portClass, portSuffix, ref state);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "MeasPortInvolvedQ");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	private int RawMeasPortInvolvedQ(int measurementHdl, string portClass, int portSuffix, ref bool state)
	{
		int rc = hp81200_measPortInvolved_Q(ViSessionHandle, measurementHdl, portClass, portSuffix, ref state);
		return rc;
	}

/// <summary>
/// Fills two caller-created StringBuilder buffers in one call. The wrapper neither sizes nor clears
/// them, so the caller must create them with enough capacity for the driver's strings. Do not rely
/// on their contents after a VxipnpException.
/// </summary>
public void FirmwareServerQ (StringBuilder fwServerPath, StringBuilder fwServerName)
	{
		VerifyObjectState();

		int rc;

		rc = RawFirmwareServerQ(fwServerPath, fwServerName);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "FirmwareServerQ");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	/// <summary>
	/// The StringBuilder references go straight to the driver call. Whatever is written ends up in
	/// the caller's own objects, and no string is returned.
	/// </summary>
	private int RawFirmwareServerQ(StringBuilder fwServerPath, StringBuilder fwServerName)
	{
		int rc = hp81200_firmwareServer_Q(ViSessionHandle, fwServerPath, fwServerName);
		return rc;
	}

/// <summary>
/// Uses the same buffer pattern as FirmwareServerQ. portNumber comes back as text in a
/// StringBuilder, not as an int, so callers parse it themselves.
/// </summary>
public void ConnectQ (StringBuilder serverName, StringBuilder portNumber)
	{
		VerifyObjectState();

		int rc;

		rc = RawConnectQ(serverName, portNumber);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "ConnectQ");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	private int RawConnectQ(StringBuilder serverName, StringBuilder portNumber)
	{
		int rc = hp81200_connect_Q(ViSessionHandle, serverName, portNumber);
		return rc;
	}

/// <summary>
/// Passes a system name and receives an int handle through instrumentHandleSystem2. The handle is
/// only returned to the caller: this wrapper neither stores it nor replaces ViSessionHandle.
/// </summary>
public void MeasInitSystem2 (string systemNameHp81200, ref int instrumentHandleSystem2)
	{
		VerifyObjectState();

		int rc;

		rc = RawMeasInitSystem2(systemNameHp81200, ref instrumentHandleSystem2);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "MeasInitSystem2");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	/// <summary>
	/// The session handle and the new handle are separate values. The call runs on ViSessionHandle,
	/// and its result goes only into the ref.
	/// </summary>
	private int RawMeasInitSystem2(string systemNameHp81200, ref int instrumentHandleSystem2)
	{
		int rc = hp81200_measInitSystem2(ViSessionHandle, systemNameHp81200, ref instrumentHandleSystem2);
		return rc;
	}

/// <summary>
/// Takes no arguments beyond the session handle. Nothing in these wrappers records that a
/// transaction is open. Pairing every BeginTransaction with EndTransaction is up to the caller,
/// including when a call in between throws, for example by using try/finally.
/// </summary>
public void BeginTransaction ()
	{
		VerifyObjectState();

		int rc;

		rc = RawBeginTransaction();
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "BeginTransaction");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	private int RawBeginTransaction()
	{
		int rc = hp81200_beginTransaction(ViSessionHandle);
		return rc;
	}

/// <summary>
/// Closes with the same handle-only driver call. If it throws, LastStatusCode still holds its rc
/// for inspection, because the status is stored before the exception.
/// </summary>
public void EndTransaction ()
	{
		VerifyObjectState();

		int rc;

		rc = RawEndTransaction();
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "EndTransaction");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	private int RawEndTransaction()
	{
		int rc = hp81200_endTransaction(ViSessionHandle);
		return rc;
	}

/// <summary>
/// Returns a bool verdict for one port, portSuffix, under measurementHdl. A false state returns
/// normally just like true. An exception means the query itself failed, not the port.
/// </summary>
public void MeasFastEyeMaskPortPassedQ (int measurementHdl, int portSuffix, ref bool state)
	{
		VerifyObjectState();

		int rc;

		rc = RawMeasFastEyeMaskPortPassedQ(measurementHdl, portSuffix, ref state);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "MeasFastEyeMaskPortPassedQ");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	private int RawMeasFastEyeMaskPortPassedQ(int measurementHdl, int portSuffix, ref bool state)
	{
		int rc = hp81200_measFastEyeMaskPortPassed_Q(ViSessionHandle, measurementHdl, portSuffix, ref state);
		return rc;
	}

/// <summary>
/// Narrows the port query to one terminal by adding termSuffix. The leading measurementHdl and
/// portSuffix keep the same order as in MeasFastEyeMaskPortPassedQ.
/// </summary>
public void MeasFastEyeMaskTerminalPassedQ (int measurementHdl, int portSuffix, int termSuffix, ref bool state)
	{
		VerifyObjectState();

		int rc;

		rc = RawMeasFastEyeMaskTerminalPassedQ(measurementHdl, portSuffix, termSuffix, ref state);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "MeasFastEyeMaskTerminalPassedQ");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	private int RawMeasFastEyeMaskTerminalPassedQ(int measurementHdl, int portSuffix, int termSuffix, ref bool state)
	{
		int rc = hp81200_measFastEyeMaskTerminalPassed_Q(ViSessionHandle, measurementHdl, portSuffix, termSuffix, ref state);
		return rc;
	}

/// <summary>
/// Narrows one step further by adding pointNr, giving the sequence port, then terminal, then point
/// across the three passed queries. Each query still makes its own driver call, and none reuses
/// another's result.
/// </summary>
public void MeasFastEyeMaskPointPassedQ (int measurementHdl, int portSuffix, int termSuffix, int pointNr, ref bool state)
	{
		VerifyObjectState();

		int rc;

		rc = RawMeasFastEyeMaskPointPassedQ(measurementHdl, portSuffix, termSuffix, pointNr, ref state);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "MeasFastEyeMaskPointPassedQ");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	private int RawMeasFastEyeMaskPointPassedQ(int measurementHdl, int portSuffix, int termSuffix, int pointNr, ref bool state)
	{
		int rc = hp81200_measFastEyeMaskPointPassed_Q(ViSessionHandle, measurementHdl, portSuffix, termSuffix, pointNr, ref state);
		return rc;
	}

/// <summary>
/// Passes bitErrorRate unchanged. Zero, negative or very small values reach the driver as given,
/// and any rejection surfaces as a failing rc.
/// </summary>
public void MeasFastEyeMaskPfcriteria (int measurementHdl, double bitErrorRate)
	{
		VerifyObjectState();

		int rc;

		rc = RawMeasFastEyeMaskPfcriteria(measurementHdl, bitErrorRate);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "MeasFastEyeMaskPfcriteria");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	/// <summary>
	/// The driver entry spells PFCriteria with a capital F and C, unlike the wrapper name. Keep
	/// that in mind when searching for the native function.
	/// </summary>
	private int RawMeasFastEyeMaskPfcriteria(int measurementHdl, double bitErrorRate)
	{
		int rc = hp81200_measFastEyeMaskPFCriteria(ViSessionHandle, measurementHdl, bitErrorRate);
		return rc;
	}

/// <summary>
/// Reads back the bitErrorRate for measurementHdl into the caller's double.
/// </summary>
public void MeasFastEyeMaskPfcriteriaQ (int measurementHdl, ref double bitErrorRate)
	{
		VerifyObjectState();

		int rc;

		rc = RawMeasFastEyeMaskPfcriteriaQ(measurementHdl, ref bitErrorRate);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "MeasFastEyeMaskPfcriteriaQ");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	private int RawMeasFastEyeMaskPfcriteriaQ(int measurementHdl, ref double bitErrorRate)
	{
		int rc = hp81200_measFastEyeMaskPFCriteria_Q(ViSessionHandle, measurementHdl, ref bitErrorRate);
		return rc;
	}

/// <summary>
/// Takes no measurement handle, only a caller-created buffer, so the value is tied to the session
/// rather than to a measurement. Capacity rules are the same as for the other StringBuilder
/// queries.
/// </summary>
public void MeasSettingLocationQ (StringBuilder settingLocation)
	{
		VerifyObjectState();

		int rc;

		rc = RawMeasSettingLocationQ(settingLocation);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "MeasSettingLocationQ");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	private int RawMeasSettingLocationQ(StringBuilder settingLocation)
	{
		int rc = hp81200_measSettingLocation_Q(ViSessionHandle, settingLocation);
		return rc;
	}

/// <summary>
/// Passes three suffixes: portSuffix picks the port, and portSuffixClk with termSuffixClk name the
/// port and terminal given as its clock. The Q variant keeps portSuffix as an input and returns the
/// other two by ref.
/// </summary>
public void MeasOutputTimingClkToPort (int measurementHdl, int portSuffix, int portSuffixClk, int termSuffixClk)
	{
		VerifyObjectState();

		int rc;

		rc = RawMeasOutputTimingClkToPort(measurementHdl, portSuffix, portSuffixClk, termSuffixClk);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "MeasOutputTimingClkToPort");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	private int RawMeasOutputTimingClkToPort(int measurementHdl, int portSuffix, int portSuffixClk, int termSuffixClk)
	{
		int rc = hp81200_measOutputTimingClkToPort(ViSessionHandle, measurementHdl, portSuffix, portSuffixClk, termSuffixClk);
		return rc;
	}

/// <summary>
/// Only the clock port and terminal are outputs. Set portSuffix to the port whose clock pairing you
/// want before calling.
/// </summary>
public void MeasOutputTimingClkToPortQ (int measurementHdl, int portSuffix, ref int portSuffixClk, ref int termSuffixClk)
	{
		VerifyObjectState();

		int rc;

		rc = RawMeasOutputTimingClkToPortQ(measurementHdl, portSuffix, ref portSuffixClk, ref termSuffixClk);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "MeasOutputTimingClkToPortQ");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	private int RawMeasOutputTimingClkToPortQ(int measurementHdl, int portSuffix, ref int portSuffixClk, ref int termSuffixClk)
	{
		int rc = hp81200_measOutputTimingClkToPort_Q(ViSessionHandle, measurementHdl, portSuffix, ref portSuffixClk, ref termSuffixClk);
		return rc;
	}

/// <summary>
/// Sends the threshold input type as a string. Its query counterpart returns it in a StringBuilder,
/// so a round trip needs a buffer rather than a string variable.
/// </summary>
public void MeasFastEyeMaskThresInpType (int measurementHdl, string thresInpType)
	{
		VerifyObjectState();

		int rc;

		rc = RawMeasFastEyeMaskThresInpType(measurementHdl, thresInpType);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "MeasFastEyeMaskThresInpType");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	private int RawMeasFastEyeMaskThresInpType(int measurementHdl, string thresInpType)
	{
		int rc = hp81200_measFastEyeMaskThresInpType(ViSessionHandle, measurementHdl, thresInpType);
		return rc;
	}

/// <summary>
/// The caller supplies and sizes thresInpType. The driver writes the current type text into it in
/// place.
/// </summary>
public void MeasFastEyeMaskThresInpTypeQ (int measurementHdl, StringBuilder thresInpType)
	{
		VerifyObjectState();

		int rc;

		rc = RawMeasFastEyeMaskThresInpTypeQ(measurementHdl, thresInpType);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "MeasFastEyeMaskThresInpTypeQ");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	private int RawMeasFastEyeMaskThresInpTypeQ(int measurementHdl, StringBuilder thresInpType)
	{
		int rc = hp81200_measFastEyeMaskThresInpType_Q(ViSessionHandle, measurementHdl, thresInpType);
		return rc;
	}

/// <summary>
/// Three inputs select the measurement, port and terminal, and twelve ref parameters receive one
/// result record in a single call. Bit counts come back as double, not integer. itemsLeft and
/// nrOfItems are returned like any other field, and any iteration driven by them belongs to the
/// caller. uThresInpType is an int here, while the threshold-type setter takes a string.
/// </summary>
public void MeasFastEyeMaskDataRelQ (int measurementHdl, int portSuffix, int termSuffix, ref bool itemsLeft, ref int nrOfItems, ref double delay, ref double threshold, ref double comparedBits, ref double erroneousBits, ref double erroneousZeros, ref double erroneousOnes, ref bool extrapolatedFlag, ref double uDelay, ref double uThreshold, ref int uThresInpType)
	{
		VerifyObjectState();

		int rc;

		rc = RawMeasFastEyeMaskDataRelQ(measurementHdl, portSuffix, termSuffix, ref itemsLeft, ref nrOfItems, ref delay, ref threshold, ref comparedBits, ref erroneousBits, ref erroneousZeros, ref erroneousOnes, ref extrapolatedFlag, ref uDelay, ref uThreshold, ref uThresInpType);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "MeasFastEyeMaskDataRelQ");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	private int RawMeasFastEyeMaskDataRelQ(int measurementHdl, int portSuffix, int termSuffix, ref bool itemsLeft, ref int nrOfItems, ref double delay, ref double threshold, ref double comparedBits, ref double erroneousBits, ref double erroneousZeros, ref double erroneousOnes, ref bool extrapolatedFlag, ref double uDelay, ref double uThreshold, ref int uThresInpType)
	{
		// Argument order must match the driver signature exactly. Swapping two refs of the same
		// type, such as erroneousZeros and erroneousOnes or uDelay and uThreshold, would compile
		// but silently exchange the values.
		int rc = hp81200_measFastEyeMaskDataRel_Q(ViSessionHandle, measurementHdl, portSuffix, termSuffix, ref itemsLeft, ref nrOfItems, ref delay, ref threshold, ref comparedBits, ref erroneousBits, ref erroneousZeros, ref erroneousOnes, ref extrapolatedFlag, ref uDelay, ref uThreshold, ref uThresInpType);
		return rc;
	}

/// <summary>
/// Addresses a port by portClass and portNumber without any measurement handle. It sends cycles and
/// offset as doubles together, and PortDelayCyclesQ reads both back.
/// </summary>
public void PortDelayCycles (string portClass, int portNumber, double cycles, double offset)
	{
		VerifyObjectState();

		int rc;

		rc = RawPortDelayCycles(portClass, portNumber, cycles, offset);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "PortDelayCycles");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	private int RawPortDelayCycles(string portClass, int portNumber, double cycles, double offset)
	{
		// The argument order here is portClass, portNumber, cycles, offset, the same order the
		// query entry uses for its inputs and refs.
		int rc = hp81200_portDelayCycles(ViSessionHandle, portClass, portNumber, cycles, offset);
		return rc;
	}

/// <summary>
/// portClass and portNumber stay inputs, and cycles and offset are written through refs by one
/// driver call.
/// </summary>
public void PortDelayCyclesQ (string portClass, int portNumber, ref double cycles, ref double offset)
	{
		VerifyObjectState();

		int rc;

		rc = RawPortDelayCyclesQ(portClass, portNumber, ref cycles, ref offset);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "PortDelayCyclesQ");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	private int RawPortDelayCyclesQ(string portClass, int portNumber, ref double cycles, ref double offset)
	{
		int rc = hp81200_portDelayCycles_Q(ViSessionHandle, portClass, portNumber, ref cycles, ref offset);
		return rc;
	}

/// <summary>
/// Extends PortDelayCycles to a single terminal by inserting terminalNumber after portNumber. Among
/// these wrappers it has no query counterpart, so its values cannot be read back from here.
/// </summary>
public void TerminalDelayCycles (string portClass, int portNumber, int terminalNumber, double cycles, double offset)
	{
		VerifyObjectState();

		int rc;

		rc = RawTerminalDelayCycles(portClass, portNumber, terminalNumber, cycles, offset);
		SetLastStatusCode(rc);

        if (Agilent.TMFramework.InstrumentIO.VisaUtil.Failed(rc))
        {
			string driverErrorMsg = null;
			string fmtString = Rm.GetString("Driver_ErrorReturned");
			try
			{
				RawErrorMessage(LastStatusCode, ref driverErrorMsg);
			}
			catch (Exception)
			{
				// catch all possible exceptions while retrieving error messages  
			}
			string msg = string.Format(fmtString, rc, "VXIplug&play", "TerminalDelayCycles");
            if (driverErrorMsg != null)
            {
                // add driver specific error message 
                msg = driverErrorMsg+"\n"+msg;
            }

            throw new VxipnpException(msg, rc);
        }
	}

	/// <summary>
	/// terminalNumber sits between portNumber and cycles in the driver call. Moving it would shift
	/// the remaining ints and doubles into the wrong parameters.
	/// </summary>
	private int RawTerminalDelayCycles(string portClass, int portNumber, int terminalNumber, double cycles, double offset)
	{
		int rc = hp81200_terminalDelayCycles(ViSessionHandle, portClass, portNumber, terminalNumber, cycles, offset);
		return rc;
	}
    }
}
