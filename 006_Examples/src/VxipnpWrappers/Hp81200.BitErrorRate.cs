// Auto-generated source file for hp81200Vxipnp

using Agilent.TMFramework.InstrumentIO;
using Agilent.TMFramework.InstrumentDriverInterop.VxipnpInterop;

namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
    public partial class Hp81200 : VxipnpDriver
    {
        // Auto-generated method wrapping VXIplug&play MeasOutputTimingDataQ
        public void MeasOutputTimingDataQ(int measurementHdl, int portSuffix, int termSuffix, ref bool itemsLeft, ref int nrOfItems, ref double delay, ref double comparedBits, ref double erroneousBits, ref double erroneousZeros, ref double erroneousOnes, ref bool extrapolatedFlag)
        {
            // VerifyObjectState runs before anything reads the session handle or calls the driver;
            // if it throws, no native call happens and LastStatusCode keeps the value from the
            // previous wrapper call.
            VerifyObjectState();

            // One native call fills all eight outputs: itemsLeft, nrOfItems, delay, the four bit
            // counts and extrapolatedFlag. The counts arrive as doubles, which hold whole numbers
            // exactly up to 2^53 (9,007,199,254,740,992).
            int rc = RawMeasOutputTimingDataQ(measurementHdl, portSuffix, termSuffix, ref itemsLeft, ref nrOfItems, ref delay, ref comparedBits, ref erroneousBits, ref erroneousZeros, ref erroneousOnes, ref extrapolatedFlag);
            // The status is stored before the failure test, so LastStatusCode reflects this call
            // on success and on failure. The error lookup below reads LastStatusCode, so moving
            // this line after the test would make the text describe the previous call's code.
            SetLastStatusCode(rc);

            // Only codes that VisaUtil.Failed flags raise an exception. Any other code returns
            // normally and can still be read through LastStatusCode.
            if (VisaUtil.Failed(rc))
            {
                // Starts as null so the test below can tell whether the driver supplied any text
                // of its own.
                string driverMessage = null;
                // The resource string serves as a format template that receives three arguments
                // below: index 0 is the status code, index 1 the driver family name, and index 2
                // the wrapper's name.
                string message = Rm.GetString("Driver_ErrorReturned");
                // Any exception from the message lookup is swallowed, so a failing text query
                // never replaces the original error; driverMessage may then still be null and the
                // plain template text is used alone.
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                // For example, with rc = -5 the arguments bind as {0} = -5, {1} = "VXIplug&play"
                // and {2} = "MeasOutputTimingDataQ". The name is a plain literal, so renaming the
                // method leaves the message naming the old one.
                message = string.Format(message, rc, "VXIplug&play", "MeasOutputTimingDataQ");
                // When the driver gave text, it goes first and the formatted template follows on
                // the next line: driver text "X" and template result "Y" become "X\nY".
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                // The exception carries rc as well as the text, so callers can branch on the
                // numeric code without parsing the message.
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measOutputTimingData_Q
        private int RawMeasOutputTimingDataQ(int measurementHdl, int portSuffix, int termSuffix, ref bool itemsLeft, ref int nrOfItems, ref double delay, ref double comparedBits, ref double erroneousBits, ref double erroneousZeros, ref double erroneousOnes, ref bool extrapolatedFlag)
        {
            // Adds the session handle as the first argument and returns the driver's status
            // unchanged. This method does no state check, records no status and throws nothing, so
            // every caller here goes through the public wrapper.
            int rc;
            rc = hp81200_measOutputTimingData_Q(ViSessionHandle, measurementHdl, portSuffix, termSuffix, ref itemsLeft, ref nrOfItems, ref delay, ref comparedBits, ref erroneousBits, ref erroneousZeros, ref erroneousOnes, ref extrapolatedFlag);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasOutputTimingMaxErrorMode
        public void MeasOutputTimingMaxErrorMode(int measurementHdl, string maxErrorMode)
        {
            // This wrapper follows the same sequence as the one above: state check, native call,
            // status recorded, then an exception only when the code is flagged as failed.
            VerifyObjectState();

            // maxErrorMode is forwarded as given, and the managed side does not inspect its
            // content. Any check on it rests with the driver, whose answer comes back as the
            // status code tested below.
            int rc = RawMeasOutputTimingMaxErrorMode(measurementHdl, maxErrorMode);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                // LastStatusCode equals rc at this point because it was set just above, so the
                // driver text matches this call's failure.
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasOutputTimingMaxErrorMode");
                // An empty but non-null driver text still passes this test and yields a message
                // that starts with a newline.
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measOutputTimingMaxErrorMode
        private int RawMeasOutputTimingMaxErrorMode(int measurementHdl, string maxErrorMode)
        {
            // Passes the mode string straight through with the session handle in front; the status
            // is returned for the wrapper to judge.
            int rc;
            rc = hp81200_measOutputTimingMaxErrorMode(ViSessionHandle, measurementHdl, maxErrorMode);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasOutputTimingMaxErrorModeQ
        public void MeasOutputTimingMaxErrorModeQ(int measurementHdl, System.Text.StringBuilder maxErrorMode)
        {
            // This is the query counterpart of MeasOutputTimingMaxErrorMode: instead of taking a
            // string, it has the driver write the current setting into the caller's StringBuilder.
            VerifyObjectState();

            // No length argument goes with the StringBuilder, so the space available to the driver
            // depends on the builder the caller allocated. Give it enough capacity before calling.
            int rc = RawMeasOutputTimingMaxErrorModeQ(measurementHdl, maxErrorMode);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                // The literal names the query variant, so a failure message tells it apart from
                // the setter above.
                message = string.Format(message, rc, "VXIplug&play", "MeasOutputTimingMaxErrorModeQ");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measOutputTimingMaxErrorMode_Q
        private int RawMeasOutputTimingMaxErrorModeQ(int measurementHdl, System.Text.StringBuilder maxErrorMode)
        {
            // Forwards the caller's StringBuilder itself, not a copy made here, so whatever the
            // driver writes lands in the caller's object.
            int rc;
            rc = hp81200_measOutputTimingMaxErrorMode_Q(ViSessionHandle, measurementHdl, maxErrorMode);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasOutputTimingPossibleQ
        public void MeasOutputTimingPossibleQ(int measurementHdl, int portSuffix, int termSuffix, ref bool state)
        {
            // Reports a single bool through ref, for the measurement handle and the port and
            // terminal suffixes given.
            VerifyObjectState();

            // Because state is passed by ref, C# requires the caller to assign it before the call;
            // the driver's answer then replaces that value.
            int rc = RawMeasOutputTimingPossibleQ(measurementHdl, portSuffix, termSuffix, ref state);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                // Only the name literal differs from the other wrappers' error handling; the code
                // and family name bind the same way.
                message = string.Format(message, rc, "VXIplug&play", "MeasOutputTimingPossibleQ");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measOutputTimingPossible_Q
        private int RawMeasOutputTimingPossibleQ(int measurementHdl, int portSuffix, int termSuffix, ref bool state)
        {
            // The two suffix integers pass through unchanged, with no range check on this side.
            int rc;
            rc = hp81200_measOutputTimingPossible_Q(ViSessionHandle, measurementHdl, portSuffix, termSuffix, ref state);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasBerateMode
        public void MeasBerateMode(int measurementHdl, string mode)
        {
            // This setter and MeasBerateModeQ below form a pair: this one sends a mode string, and
            // the other reads the current mode back into a StringBuilder.
            VerifyObjectState();

            // The managed side does not validate mode; an empty or null string is forwarded as is,
            // and any rejection comes back only as a status code.
            int rc = RawMeasBerateMode(measurementHdl, mode);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                // On failure the message names "MeasBerateMode", while the native function behind
                // it is hp81200_measBERateMode. Searching driver documentation by the message name
                // alone may therefore miss it because of the case difference.
                message = string.Format(message, rc, "VXIplug&play", "MeasBerateMode");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measBERateMode
        private int RawMeasBerateMode(int measurementHdl, string mode)
        {
            // The managed name uses "Berate", while the native entry point spells it "BERate"; the
            // mapping is fixed here and nowhere else in this file.
            int rc;
            rc = hp81200_measBERateMode(ViSessionHandle, measurementHdl, mode);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasBerateModeQ
        public void MeasBerateModeQ(int measurementHdl, System.Text.StringBuilder mode)
        {
            // This reads the mode set by MeasBerateMode into the caller's buffer. The buffer's
            // previous contents are whatever the caller left there until the driver writes to it.
            VerifyObjectState();

            // As with the other string queries, the StringBuilder's capacity is the only bound on
            // what the driver can write, because no length argument is passed.
            int rc = RawMeasBerateModeQ(measurementHdl, mode);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasBerateModeQ");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measBERateMode_Q
        private int RawMeasBerateModeQ(int measurementHdl, System.Text.StringBuilder mode)
        {
            // Returns the status untouched, so warning and failure codes alike reach the wrapper
            // for the Failed test.
            int rc;
            rc = hp81200_measBERateMode_Q(ViSessionHandle, measurementHdl, mode);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasBerateSglMaxCompBits
        public void MeasBerateSglMaxCompBits(int measurementHdl, double maxCompBits)
        {
            // This sets a single numeric limit for the measurement handle. The query method below
            // reads the same setting back through ref.
            VerifyObjectState();

            // maxCompBits is a double even though it counts bits. Whole numbers up to 2^53 pass
            // exactly; a value such as 1e15 is still exact, but one above 9,007,199,254,740,992
            // may be rounded.
            int rc = RawMeasBerateSglMaxCompBits(measurementHdl, maxCompBits);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                // Each wrapper formats its own name into the message, so a log line shows which
                // setting the driver refused.
                message = string.Format(message, rc, "VXIplug&play", "MeasBerateSglMaxCompBits");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measBERateSglMaxCompBits
        private int RawMeasBerateSglMaxCompBits(int measurementHdl, double maxCompBits)
        {
            // This is the setter's native call; the value goes by value, so the caller's variable
            // is never written.
            int rc;
            rc = hp81200_measBERateSglMaxCompBits(ViSessionHandle, measurementHdl, maxCompBits);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasBerateSglMaxCompBitsQ
        public void MeasBerateSglMaxCompBitsQ(int measurementHdl, ref double maxCompBits)
        {
            // This is the read-back half of the MeasBerateSglMaxCompBits pair: the current limit
            // is written into the caller's variable through ref.
            VerifyObjectState();

            // maxCompBits must be assigned before the call because it is ref, for example
            // initialised to 0; after a successful return it holds the driver's value.
            int rc = RawMeasBerateSglMaxCompBitsQ(measurementHdl, ref maxCompBits);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasBerateSglMaxCompBitsQ");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measBERateSglMaxCompBits_Q
        private int RawMeasBerateSglMaxCompBitsQ(int measurementHdl, ref double maxCompBits)
        {
            // The ref is passed on to the native call unchanged, so the driver writes through to
            // the public wrapper's caller.
            int rc;
            rc = hp81200_measBERateSglMaxCompBits_Q(ViSessionHandle, measurementHdl, ref maxCompBits);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasBerateSglMaxCompBitsMode
        public void MeasBerateSglMaxCompBitsMode(int measurementHdl, string maxCompBitsMode)
        {
            // A string selects the mode for this limit, while the numeric limit itself goes
            // through MeasBerateSglMaxCompBits; the two are separate driver calls with no ordering
            // enforced here.
            VerifyObjectState();

            // The string passes through unchecked, and any rejection surfaces as a failing status
            // code below.
            int rc = RawMeasBerateSglMaxCompBitsMode(measurementHdl, maxCompBitsMode);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasBerateSglMaxCompBitsMode");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measBERateSglMaxCompBitsMode
        private int RawMeasBerateSglMaxCompBitsMode(int measurementHdl, string maxCompBitsMode)
        {
            // Forwards the mode string with the session handle prepended.
            int rc;
            rc = hp81200_measBERateSglMaxCompBitsMode(ViSessionHandle, measurementHdl, maxCompBitsMode);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasBerateSglMaxCompBitsModeQ
        public void MeasBerateSglMaxCompBitsModeQ(int measurementHdl, System.Text.StringBuilder maxCompBitsMode)
        {
            // This reads the mode set by MeasBerateSglMaxCompBitsMode into the caller's
            // StringBuilder.
            VerifyObjectState();

            // The builder's capacity bounds the reply, since no length argument is passed.
            int rc = RawMeasBerateSglMaxCompBitsModeQ(measurementHdl, maxCompBitsMode);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasBerateSglMaxCompBitsModeQ");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measBERateSglMaxCompBitsMode_Q
        private int RawMeasBerateSglMaxCompBitsModeQ(int measurementHdl, System.Text.StringBuilder maxCompBitsMode)
        {
            // The StringBuilder reference goes straight to the native call.
            int rc;
            rc = hp81200_measBERateSglMaxCompBitsMode_Q(ViSessionHandle, measurementHdl, maxCompBitsMode);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasBerateSglMaxError
        public void MeasBerateSglMaxError(int measurementHdl, double maxError)
        {
            // This sets the error limit as a double for the given measurement handle;
            // MeasBerateSglMaxErrorQ reads it back.
            VerifyObjectState();

            // The value is passed by value, so nothing in the caller changes even if the driver
            // adjusts it. Use the query to see what was applied.
            int rc = RawMeasBerateSglMaxError(measurementHdl, maxError);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasBerateSglMaxError");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measBERateSglMaxError
        private int RawMeasBerateSglMaxError(int measurementHdl, double maxError)
        {
            // This is the setter's native call; it takes the handle and the double, nothing more.
            int rc;
            rc = hp81200_measBERateSglMaxError(ViSessionHandle, measurementHdl, maxError);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasBerateSglMaxErrorQ
        public void MeasBerateSglMaxErrorQ(int measurementHdl, ref double maxError)
        {
            // This returns the current error limit through ref maxError, which the caller must
            // assign before calling because C# requires it for ref arguments.
            VerifyObjectState();

            // When the call fails, the exception below is raised after the native call has
            // returned, so the caller should not rely on maxError holding a meaningful value.
            int rc = RawMeasBerateSglMaxErrorQ(measurementHdl, ref maxError);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasBerateSglMaxErrorQ");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measBERateSglMaxError_Q
        private int RawMeasBerateSglMaxErrorQ(int measurementHdl, ref double maxError)
        {
            // The ref is forwarded untouched to the native query.
            int rc;
            rc = hp81200_measBERateSglMaxError_Q(ViSessionHandle, measurementHdl, ref maxError);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasBerateSglMaxErrorMode
        public void MeasBerateSglMaxErrorMode(int measurementHdl, string maxErrorMode)
        {
            // This chooses the mode for the error limit. The limit's value is set separately
            // through MeasBerateSglMaxError, and no order between the two is enforced here.
            VerifyObjectState();

            // maxErrorMode is forwarded as is, with any check on it left to the driver.
            int rc = RawMeasBerateSglMaxErrorMode(measurementHdl, maxErrorMode);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasBerateSglMaxErrorMode");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measBERateSglMaxErrorMode
        private int RawMeasBerateSglMaxErrorMode(int measurementHdl, string maxErrorMode)
        {
            // This native call takes the handle and the mode string after the session handle.
            int rc;
            rc = hp81200_measBERateSglMaxErrorMode(ViSessionHandle, measurementHdl, maxErrorMode);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasBerateSglMaxErrorModeQ
        public void MeasBerateSglMaxErrorModeQ(int measurementHdl, System.Text.StringBuilder maxErrorMode)
        {
            // This reads the error-limit mode into the caller's StringBuilder; the builder's
            // capacity bounds the reply.
            VerifyObjectState();

            // The same buffer object comes back filled, so the caller reads it after return rather
            // than receiving a new string.
            int rc = RawMeasBerateSglMaxErrorModeQ(measurementHdl, maxErrorMode);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasBerateSglMaxErrorModeQ");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measBERateSglMaxErrorMode_Q
        private int RawMeasBerateSglMaxErrorModeQ(int measurementHdl, System.Text.StringBuilder maxErrorMode)
        {
            // The StringBuilder reference goes directly to the native query.
            int rc;
            rc = hp81200_measBERateSglMaxErrorMode_Q(ViSessionHandle, measurementHdl, maxErrorMode);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasBerateSglMaxTime
        public void MeasBerateSglMaxTime(int measurementHdl, double maxTime)
        {
            // This sets the time limit as a double for the measurement handle; the units are
            // whatever the driver expects, since nothing here converts the value.
            VerifyObjectState();

            // Passed by value, maxTime cannot be changed by the driver; use MeasBerateSglMaxTimeQ
            // to see the stored setting.
            int rc = RawMeasBerateSglMaxTime(measurementHdl, maxTime);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasBerateSglMaxTime");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measBERateSglMaxTime
        private int RawMeasBerateSglMaxTime(int measurementHdl, double maxTime)
        {
            // This is the native setter for the time limit.
            int rc;
            rc = hp81200_measBERateSglMaxTime(ViSessionHandle, measurementHdl, maxTime);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasBerateSglMaxTimeQ
        public void MeasBerateSglMaxTimeQ(int measurementHdl, ref double maxTime)
        {
            // This reads the stored time limit back through ref maxTime, which must be assigned
            // before the call.
            VerifyObjectState();

            // A successful return overwrites maxTime with the driver's value; a failure throws
            // after the call, so the variable should not be read then.
            int rc = RawMeasBerateSglMaxTimeQ(measurementHdl, ref maxTime);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasBerateSglMaxTimeQ");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measBERateSglMaxTime_Q
        private int RawMeasBerateSglMaxTimeQ(int measurementHdl, ref double maxTime)
        {
            // The ref double is handed straight to the driver.
            int rc;
            rc = hp81200_measBERateSglMaxTime_Q(ViSessionHandle, measurementHdl, ref maxTime);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasBerateSglMaxTimeMode
        public void MeasBerateSglMaxTimeMode(int measurementHdl, string maxTimeMode)
        {
            // This chooses the mode that goes with the time limit set through
            // MeasBerateSglMaxTime.
            VerifyObjectState();

            // The string is sent unchanged, and rejection is reported only through the status
            // code.
            int rc = RawMeasBerateSglMaxTimeMode(measurementHdl, maxTimeMode);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasBerateSglMaxTimeMode");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measBERateSglMaxTimeMode
        private int RawMeasBerateSglMaxTimeMode(int measurementHdl, string maxTimeMode)
        {
            // This native call takes the handle and the time-limit mode string.
            int rc;
            rc = hp81200_measBERateSglMaxTimeMode(ViSessionHandle, measurementHdl, maxTimeMode);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasBerateSglMaxTimeModeQ
        public void MeasBerateSglMaxTimeModeQ(int measurementHdl, System.Text.StringBuilder maxTimeMode)
        {
            // This fills the caller's StringBuilder with the time-limit mode; size the builder
            // beforehand, because no length argument is passed.
            VerifyObjectState();

            // No managed copy is made; the driver writes straight into the caller's builder.
            int rc = RawMeasBerateSglMaxTimeModeQ(measurementHdl, maxTimeMode);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasBerateSglMaxTimeModeQ");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measBERateSglMaxTimeMode_Q
        private int RawMeasBerateSglMaxTimeModeQ(int measurementHdl, System.Text.StringBuilder maxTimeMode)
        {
            // The StringBuilder goes directly to the native function with the session handle in
            // front.
            int rc;
            rc = hp81200_measBERateSglMaxTimeMode_Q(ViSessionHandle, measurementHdl, maxTimeMode);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasBerateRepMeasTime
        public void MeasBerateRepMeasTime(int measurementHdl, double measTime)
        {
            // This sets a measurement time as a double; the query below reads it back through ref.
            VerifyObjectState();

            // The managed side does not check the value's range or sign; zero or negative times
            // reach the driver as given.
            int rc = RawMeasBerateRepMeasTime(measurementHdl, measTime);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasBerateRepMeasTime");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measBERateRepMeasTime
        private int RawMeasBerateRepMeasTime(int measurementHdl, double measTime)
        {
            // This is the native setter for the measurement time.
            int rc;
            rc = hp81200_measBERateRepMeasTime(ViSessionHandle, measurementHdl, measTime);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasBerateRepMeasTimeQ
        public void MeasBerateRepMeasTimeQ(int measurementHdl, ref double measTime)
        {
            // This reads the measurement time into the caller's variable; measTime must be
            // assigned first because it is a ref argument.
            VerifyObjectState();

            // The output is written only by the native call; this wrapper never touches measTime
            // itself.
            int rc = RawMeasBerateRepMeasTimeQ(measurementHdl, ref measTime);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasBerateRepMeasTimeQ");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measBERateRepMeasTime_Q
        private int RawMeasBerateRepMeasTimeQ(int measurementHdl, ref double measTime)
        {
            // The ref is forwarded so the driver writes into the caller's variable.
            int rc;
            rc = hp81200_measBERateRepMeasTime_Q(ViSessionHandle, measurementHdl, ref measTime);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasBerateRepResyncBer
        public void MeasBerateRepResyncBer(int measurementHdl, double resyncBer)
        {
            // resyncBer is sent as a double. A threshold such as 1e-6 passes unchanged, because
            // nothing here scales or rounds it.
            VerifyObjectState();

            // The value is not checked against any range before it reaches the driver.
            int rc = RawMeasBerateRepResyncBer(measurementHdl, resyncBer);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasBerateRepResyncBer");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measBERateRepResyncBER
        private int RawMeasBerateRepResyncBer(int measurementHdl, double resyncBer)
        {
            // The managed suffix "Ber" maps to the native spelling "BER" in the function name
            // called here.
            int rc;
            rc = hp81200_measBERateRepResyncBER(ViSessionHandle, measurementHdl, resyncBer);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasBerateRepResyncBerQ
        public void MeasBerateRepResyncBerQ(int measurementHdl, ref double resyncBer)
        {
            // This reads the resync threshold back through ref resyncBer, which must be assigned
            // before the call.
            VerifyObjectState();

            // On success resyncBer holds the driver's value; on failure the exception follows the
            // native call, and the variable should not be trusted.
            int rc = RawMeasBerateRepResyncBerQ(measurementHdl, ref resyncBer);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasBerateRepResyncBerQ");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measBERateRepResyncBER_Q
        private int RawMeasBerateRepResyncBerQ(int measurementHdl, ref double resyncBer)
        {
            // The ref double is passed straight to the native query.
            int rc;
            rc = hp81200_measBERateRepResyncBER_Q(ViSessionHandle, measurementHdl, ref resyncBer);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasBerateRepResyncMode
        public void MeasBerateRepResyncMode(int measurementHdl, string resyncMode)
        {
            // This sets the resync mode string. Its threshold is set separately through
            // MeasBerateRepResyncBer, with no order enforced here.
            VerifyObjectState();

            // The mode string is forwarded unchanged; the driver alone decides whether it is
            // accepted.
            int rc = RawMeasBerateRepResyncMode(measurementHdl, resyncMode);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasBerateRepResyncMode");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measBERateRepResyncMode
        private int RawMeasBerateRepResyncMode(int measurementHdl, string resyncMode)
        {
            // This native call takes the handle and the resync mode string.
            int rc;
            rc = hp81200_measBERateRepResyncMode(ViSessionHandle, measurementHdl, resyncMode);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasBerateRepResyncModeQ
        public void MeasBerateRepResyncModeQ(int measurementHdl, System.Text.StringBuilder resyncMode)
        {
            // This reads the resync mode into the caller's StringBuilder, whose capacity bounds
            // what can be written.
            VerifyObjectState();

            // The same builder object is filled in place, so read it after the call returns.
            int rc = RawMeasBerateRepResyncModeQ(measurementHdl, resyncMode);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasBerateRepResyncModeQ");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measBERateRepResyncMode_Q
        private int RawMeasBerateRepResyncModeQ(int measurementHdl, System.Text.StringBuilder resyncMode)
        {
            // The StringBuilder goes straight to the native query.
            int rc;
            rc = hp81200_measBERateRepResyncMode_Q(ViSessionHandle, measurementHdl, resyncMode);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasBerateDataQ
        public void MeasBerateDataQ(int measurementHdl, int portSuffix, int termSuffix, ref bool itemsLeft, ref int nrOfItems, ref bool resyncDone, ref int intervalNr, ref double elapsedTime, ref double comparedBits, ref double erroneousBits, ref double erroneousZeros, ref double erroneousOnes)
        {
            // This is the widest query here: three inputs select the data, and nine ref outputs
            // come back from one driver call, including resyncDone, intervalNr and elapsedTime,
            // which the timing query above lacks.
            VerifyObjectState();

            // Every ref output must be assigned before the call, as C# requires. The bit counts
            // arrive as doubles and stay exact up to 2^53 (9,007,199,254,740,992), while
            // intervalNr and nrOfItems are ints.
            int rc = RawMeasBerateDataQ(measurementHdl, portSuffix, termSuffix, ref itemsLeft, ref nrOfItems, ref resyncDone, ref intervalNr, ref elapsedTime, ref comparedBits, ref erroneousBits, ref erroneousZeros, ref erroneousOnes);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                // The name in the message is "MeasBerateDataQ", while the native function is
                // hp81200_measBERateData_Q.
                message = string.Format(message, rc, "VXIplug&play", "MeasBerateDataQ");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measBERateData_Q
        private int RawMeasBerateDataQ(int measurementHdl, int portSuffix, int termSuffix, ref bool itemsLeft, ref int nrOfItems, ref bool resyncDone, ref int intervalNr, ref double elapsedTime, ref double comparedBits, ref double erroneousBits, ref double erroneousZeros, ref double erroneousOnes)
        {
            // Passes all twelve arguments in order after the session handle; changing the order of
            // the parameters here would silently mix up outputs of the same type.
            int rc;
            rc = hp81200_measBERateData_Q(ViSessionHandle, measurementHdl, portSuffix, termSuffix, ref itemsLeft, ref nrOfItems, ref resyncDone, ref intervalNr, ref elapsedTime, ref comparedBits, ref erroneousBits, ref erroneousZeros, ref erroneousOnes);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasBeratePossibleQ
        public void MeasBeratePossibleQ(int measurementHdl, int portSuffix, int termSuffix, ref bool state)
        {
            // This reports through ref state for the measurement handle and the port and terminal
            // suffixes given, mirroring MeasOutputTimingPossibleQ above.
            VerifyObjectState();

            // state is replaced by the driver's answer when the call succeeds and must be assigned
            // beforehand because it is ref.
            int rc = RawMeasBeratePossibleQ(measurementHdl, portSuffix, termSuffix, ref state);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasBeratePossibleQ");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measBERatePossible_Q
        private int RawMeasBeratePossibleQ(int measurementHdl, int portSuffix, int termSuffix, ref bool state)
        {
            // The native call takes the session handle, the handle, the two suffixes and the ref
            // bool.
            int rc;
            rc = hp81200_measBERatePossible_Q(ViSessionHandle, measurementHdl, portSuffix, termSuffix, ref state);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasEyeDiagramMaxCompBits
        public void MeasEyeDiagramMaxCompBits(int measurementHdl, double maxCompBits)
        {
            // This sets the compared-bits limit for the eye-diagram measurement; it is separate
            // from the bit-error-rate limit set through MeasBerateSglMaxCompBits.
            VerifyObjectState();

            // The double passes by value; counts beyond 2^53 may be rounded before the driver sees
            // them.
            int rc = RawMeasEyeDiagramMaxCompBits(measurementHdl, maxCompBits);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasEyeDiagramMaxCompBits");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measEyeDiagramMaxCompBits
        private int RawMeasEyeDiagramMaxCompBits(int measurementHdl, double maxCompBits)
        {
            // This is the native setter for the eye-diagram compared-bits limit.
            int rc;
            rc = hp81200_measEyeDiagramMaxCompBits(ViSessionHandle, measurementHdl, maxCompBits);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasEyeDiagramMaxCompBitsQ
        public void MeasEyeDiagramMaxCompBitsQ(int measurementHdl, ref double maxCompBits)
        {
            // This reads the eye-diagram compared-bits limit into ref maxCompBits, which must be
            // assigned before the call.
            VerifyObjectState();

            // On success the caller's variable holds the driver's value; on failure the exception
            // follows, so the variable should not be read.
            int rc = RawMeasEyeDiagramMaxCompBitsQ(measurementHdl, ref maxCompBits);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasEyeDiagramMaxCompBitsQ");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measEyeDiagramMaxCompBits_Q
        private int RawMeasEyeDiagramMaxCompBitsQ(int measurementHdl, ref double maxCompBits)
        {
            // The ref is forwarded to the native query unchanged.
            int rc;
            rc = hp81200_measEyeDiagramMaxCompBits_Q(ViSessionHandle, measurementHdl, ref maxCompBits);
            return rc;
        }

        // Auto-generated method wrapping VXIplug&play MeasEyeDiagramMaxError
        public void MeasEyeDiagramMaxError(int measurementHdl, double maxErrors)
        {
            // This sets the eye-diagram error limit. The parameter is maxErrors, plural, unlike
            // maxError in the bit-error-rate setter, but both go to the driver as plain doubles.
            VerifyObjectState();

            // No range or sign check is made here; the value reaches the driver as given.
            int rc = RawMeasEyeDiagramMaxError(measurementHdl, maxErrors);
            SetLastStatusCode(rc);

            if (VisaUtil.Failed(rc))
            {
                string driverMessage = null;
                string message = Rm.GetString("Driver_ErrorReturned");
                try { RawErrorMessage(LastStatusCode, ref driverMessage); }
                catch (System.Exception) { }
                message = string.Format(message, rc, "VXIplug&play", "MeasEyeDiagramMaxError");
                if (driverMessage != null)
                {
                    message = driverMessage + "\n" + message;
                }
                throw new VxipnpException(message, rc);
            }
        }

        // Auto-generated method wrapping c function hp81200_measEyeDiagramMaxError
        private int RawMeasEyeDiagramMaxError(int measurementHdl, double maxErrors)
        {
            // This is the native setter for the eye-diagram error limit; it takes the handle and
            // the double after the session handle.
            int rc;
            rc = hp81200_measEyeDiagramMaxError(ViSessionHandle, measurementHdl, maxErrors);
            return rc;
        }
    }
}
