/*
 * Wraps the HP 81200 driver's eye-diagram and fast-eye-mask calls as instance methods that turn a
 * failing status code into a VxipnpException. Each public method checks object state and calls a
 * private Raw counterpart. That counterpart puts the shared ViSessionHandle first in the driver
 * call and returns the status unchanged. The public method then records the status with
 * SetLastStatusCode and only afterwards tests it with VisaUtil.Failed. On failure the message is
 * built from the Driver_ErrorReturned resource format, the code and the method's name, prefixed by
 * any text RawErrorMessage supplies. Methods whose names end in Q hand values back through ref
 * parameters or a caller-supplied StringBuilder; the others pass values in.
 */
namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
	using Agilent.TMFramework.InstrumentIO;
	using System;

	public partial class Hp81200 : VxipnpDriver
	{
		//==================================================================================================
		// HP 81200 SECONDARY WRAPPER FUNCTIONS
		//==================================================================================================

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASEYEDIAGRAMMAXERRORQ']/*" />
		public void MeasEyeDiagramMaxErrorQ(int measurementHdl, ref double maxErrors)
		{
			// If this check throws, the driver is never called and SetLastStatusCode below is
			// skipped, so the previously recorded status stays in place.
			VerifyObjectState();

			// The Raw method supplies the session handle and returns the driver's status
			// uninterpreted; all checking happens in this method. maxErrors is passed by ref
			// through both layers, so whatever the driver writes ends up in the caller's variable.
			int rawStatusCode = RawMeasEyeDiagramMaxErrorQ(measurementHdl, ref maxErrors);
			// The status is recorded on every call that gets this far, success or failure, and
			// before the failure test. This order matters because the message lookup below is
			// given LastStatusCode, not the local rawStatusCode.
			SetLastStatusCode(rawStatusCode);

			// VisaUtil.Failed alone decides which codes raise an exception; any code it does not
			// report as failed returns normally, with the ref output as the driver left it.
			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				// Fetched only on the failure path. The string is a composite format that receives
				// three arguments below: the status code as {0}, the fixed text VXIplug&play as
				// {1} and this method's name as {2}.
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					// Getting the text is best effort. Any exception is discarded so the
					// VxipnpException carrying the original status code is still thrown. If errMsg
					// is still null afterwards, the message is the formatted text alone.
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				// The method name is a string literal, so renaming the method does not change it;
				// keep the two in step so the exception names the right call.
				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasEyeDiagramMaxErrorQ");

				// Worked case: if RawErrorMessage set errMsg to "msg" and the formatted text is F,
				// the exception message becomes "msg" + "\n" + F, with the instrument text first.
				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Returns the driver's status without interpreting it. Calling this directly skips
		/// VerifyObjectState, status recording and the exception, so only the public wrapper above
		/// gives callers those guarantees.
		/// </summary>
		private int RawMeasEyeDiagramMaxErrorQ(int measurementHdl, ref double maxErrors)
		{
			// ViSessionHandle is shared class state; every Raw method in this class passes it as
			// the first argument ahead of the measurement handle.
			int rawStatusCode = hp81200_measEyeDiagramMaxError_Q(ViSessionHandle, measurementHdl, ref maxErrors);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASEYEDIAGRAMMAXERRORMODE']/*" />
		public void MeasEyeDiagramMaxErrorMode(int measurementHdl, string maxErrorMode)
		{
			// Same sequence as the query above: state check, raw call, status recorded, then
			// failure handling. maxErrorMode is forwarded as the caller's string, with no
			// validation or null check here.
			VerifyObjectState();

			int rawStatusCode = RawMeasEyeDiagramMaxErrorMode(measurementHdl, maxErrorMode);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				// The literal must match this method's name, as in every wrapper here, or the
				// message will name the wrong call.
				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasEyeDiagramMaxErrorMode");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Passes the mode string straight to the driver alongside the session and measurement
		/// handles and returns its status unchanged.
		/// </summary>
		private int RawMeasEyeDiagramMaxErrorMode(int measurementHdl, string maxErrorMode)
		{
			int rawStatusCode = hp81200_measEyeDiagramMaxErrorMode(ViSessionHandle, measurementHdl, maxErrorMode);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASEYEDIAGRAMMAXERRORMODEQ']/*" />
		public void MeasEyeDiagramMaxErrorModeQ(int measurementHdl, System.Text.StringBuilder maxErrorMode)
		{
			VerifyObjectState();

			// The caller's StringBuilder is handed unchanged to the driver call, which is the only
			// place returned text can be written; this wrapper neither sizes nor clears it first.
			int rawStatusCode = RawMeasEyeDiagramMaxErrorModeQ(measurementHdl, maxErrorMode);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasEyeDiagramMaxErrorModeQ");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Forwards the StringBuilder reference as is, so the caller's own instance is the one the
		/// driver receives.
		/// </summary>
		private int RawMeasEyeDiagramMaxErrorModeQ(int measurementHdl, System.Text.StringBuilder maxErrorMode)
		{
			int rawStatusCode = hp81200_measEyeDiagramMaxErrorMode_Q(ViSessionHandle, measurementHdl, maxErrorMode);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASEYEDIAGRAMTIMERESOLUTION']/*" />
		public void MeasEyeDiagramTimeResolution(int measurementHdl, double timeResolution)
		{
			VerifyObjectState();

			// The double is forwarded as given; no range check is made here, so an unsuitable
			// value is caught only through the status the driver returns.
			int rawStatusCode = RawMeasEyeDiagramTimeResolution(measurementHdl, timeResolution);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasEyeDiagramTimeResolution");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Setter counterpart of RawMeasEyeDiagramTimeResolutionQ below; both take the same
		/// measurement handle as their second driver argument.
		/// </summary>
		private int RawMeasEyeDiagramTimeResolution(int measurementHdl, double timeResolution)
		{
			int rawStatusCode = hp81200_measEyeDiagramTimeResolution(ViSessionHandle, measurementHdl, timeResolution);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASEYEDIAGRAMTIMERESOLUTIONQ']/*" />
		public void MeasEyeDiagramTimeResolutionQ(int measurementHdl, ref double timeResolution)
		{
			VerifyObjectState();

			// timeResolution is ref, so a value the caller put in it beforehand is replaced by
			// whatever the driver writes.
			int rawStatusCode = RawMeasEyeDiagramTimeResolutionQ(measurementHdl, ref timeResolution);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				// On failure the message names this query, not the setter above, so the exception
				// tells the two apart even though they share a measurement handle.
				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasEyeDiagramTimeResolutionQ");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Returns the status only; the queried value travels back through the ref parameter.
		/// </summary>
		private int RawMeasEyeDiagramTimeResolutionQ(int measurementHdl, ref double timeResolution)
		{
			int rawStatusCode = hp81200_measEyeDiagramTimeResolution_Q(ViSessionHandle, measurementHdl, ref timeResolution);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASEYEDIAGRAMTIMERESOTYPE']/*" />
		public void MeasEyeDiagramTimeResoType(int measurementHdl, string resoType)
		{
			VerifyObjectState();

			// resoType is a plain string passed in by value; contrast the query below, which needs
			// a StringBuilder to bring text back.
			int rawStatusCode = RawMeasEyeDiagramTimeResoType(measurementHdl, resoType);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasEyeDiagramTimeResoType");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Same shape as the other string setters: session handle, measurement handle, then the
		/// caller's string.
		/// </summary>
		private int RawMeasEyeDiagramTimeResoType(int measurementHdl, string resoType)
		{
			int rawStatusCode = hp81200_measEyeDiagramTimeResoType(ViSessionHandle, measurementHdl, resoType);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASEYEDIAGRAMTIMERESOTYPEQ']/*" />
		public void MeasEyeDiagramTimeResoTypeQ(int measurementHdl, System.Text.StringBuilder resoType)
		{
			VerifyObjectState();

			// As with the other text queries, the StringBuilder must be supplied by the caller;
			// null or sizing concerns are not handled in this method.
			int rawStatusCode = RawMeasEyeDiagramTimeResoTypeQ(measurementHdl, resoType);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasEyeDiagramTimeResoTypeQ");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// The StringBuilder is the only output channel here; the int result is just the status.
		/// </summary>
		private int RawMeasEyeDiagramTimeResoTypeQ(int measurementHdl, System.Text.StringBuilder resoType)
		{
			int rawStatusCode = hp81200_measEyeDiagramTimeResoType_Q(ViSessionHandle, measurementHdl, resoType);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASEYEDIAGRAMTIMEDISPABSQ']/*" />
		public void MeasEyeDiagramTimeDispAbsQ(int measurementHdl, ref bool result)
		{
			VerifyObjectState();

			// result is a ref bool forwarded through the Raw method, so the driver's answer is
			// written straight into the caller's variable; only a query form of this setting
			// appears in this class.
			int rawStatusCode = RawMeasEyeDiagramTimeDispAbsQ(measurementHdl, ref result);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasEyeDiagramTimeDispAbsQ");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Query-only entry point; the session handle is the sole state this method reads.
		/// </summary>
		private int RawMeasEyeDiagramTimeDispAbsQ(int measurementHdl, ref bool result)
		{
			int rawStatusCode = hp81200_measEyeDiagramTimeDispAbs_Q(ViSessionHandle, measurementHdl, ref result);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASEYEDIAGRAMTIMESTEPFIXED']/*" />
		public void MeasEyeDiagramTimeStepFixed(int measurementHdl, bool stepFixed)
		{
			VerifyObjectState();

			// stepFixed is passed by value; the matching query below reads the setting back
			// through a ref bool.
			int rawStatusCode = RawMeasEyeDiagramTimeStepFixed(measurementHdl, stepFixed);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasEyeDiagramTimeStepFixed");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Forwards the flag as given and returns the driver's status unchanged.
		/// </summary>
		private int RawMeasEyeDiagramTimeStepFixed(int measurementHdl, bool stepFixed)
		{
			int rawStatusCode = hp81200_measEyeDiagramTimeStepFixed(ViSessionHandle, measurementHdl, stepFixed);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASEYEDIAGRAMTIMESTEPFIXEDQ']/*" />
		public void MeasEyeDiagramTimeStepFixedQ(int measurementHdl, ref bool stepFixed)
		{
			VerifyObjectState();

			// Shares the same failure handling as every other wrapper, so a failing query throws
			// instead of returning a stale flag silently.
			int rawStatusCode = RawMeasEyeDiagramTimeStepFixedQ(measurementHdl, ref stepFixed);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasEyeDiagramTimeStepFixedQ");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Returns only the status; the flag comes back through the ref parameter.
		/// </summary>
		private int RawMeasEyeDiagramTimeStepFixedQ(int measurementHdl, ref bool stepFixed)
		{
			int rawStatusCode = hp81200_measEyeDiagramTimeStepFixed_Q(ViSessionHandle, measurementHdl, ref stepFixed);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASEYEDIAGRAMTHRRESOLUTION']/*" />
		public void MeasEyeDiagramThrResolution(int measurementHdl, double thresholdResolution)
		{
			VerifyObjectState();

			// thresholdResolution is sent unchanged; the driver's status is the only check on its
			// value.
			int rawStatusCode = RawMeasEyeDiagramThrResolution(measurementHdl, thresholdResolution);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasEyeDiagramThrResolution");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Setter for the threshold resolution; pairs with the Q form that follows.
		/// </summary>
		private int RawMeasEyeDiagramThrResolution(int measurementHdl, double thresholdResolution)
		{
			int rawStatusCode = hp81200_measEyeDiagramThrResolution(ViSessionHandle, measurementHdl, thresholdResolution);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASEYEDIAGRAMTHRRESOLUTIONQ']/*" />
		public void MeasEyeDiagramThrResolutionQ(int measurementHdl, ref double thresholdResolution)
		{
			VerifyObjectState();

			// Reads the threshold resolution back into the caller's ref variable.
			int rawStatusCode = RawMeasEyeDiagramThrResolutionQ(measurementHdl, ref thresholdResolution);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasEyeDiagramThrResolutionQ");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Same pattern as the other double queries: handle, measurement handle, ref output.
		/// </summary>
		private int RawMeasEyeDiagramThrResolutionQ(int measurementHdl, ref double thresholdResolution)
		{
			int rawStatusCode = hp81200_measEyeDiagramThrResolution_Q(ViSessionHandle, measurementHdl, ref thresholdResolution);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASEYEDIAGRAMTHRRANGELOW']/*" />
		public void MeasEyeDiagramThrRangeLow(int measurementHdl, double thresholdLow)
		{
			VerifyObjectState();

			// The low and high bounds are set by separate calls, each checked on its own; this
			// class does no cross-check that thresholdLow stays below the value given to
			// MeasEyeDiagramThrRangeHigh.
			int rawStatusCode = RawMeasEyeDiagramThrRangeLow(measurementHdl, thresholdLow);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasEyeDiagramThrRangeLow");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Forwards the low bound as given and returns the driver's status unchanged.
		/// </summary>
		private int RawMeasEyeDiagramThrRangeLow(int measurementHdl, double thresholdLow)
		{
			int rawStatusCode = hp81200_measEyeDiagramThrRangeLow(ViSessionHandle, measurementHdl, thresholdLow);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASEYEDIAGRAMTHRRANGELOWQ']/*" />
		public void MeasEyeDiagramThrRangeLowQ(int measurementHdl, ref double thresholdLow)
		{
			VerifyObjectState();

			// Reads back the low bound; a failing status throws before the caller can use the ref
			// value.
			int rawStatusCode = RawMeasEyeDiagramThrRangeLowQ(measurementHdl, ref thresholdLow);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasEyeDiagramThrRangeLowQ");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Returns the status only; the low bound returns through the ref parameter.
		/// </summary>
		private int RawMeasEyeDiagramThrRangeLowQ(int measurementHdl, ref double thresholdLow)
		{
			int rawStatusCode = hp81200_measEyeDiagramThrRangeLow_Q(ViSessionHandle, measurementHdl, ref thresholdLow);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASEYEDIAGRAMTHRRANGEHIGH']/*" />
		public void MeasEyeDiagramThrRangeHigh(int measurementHdl, double thresholdHigh)
		{
			VerifyObjectState();

			// Set independently of the low bound; the order of the two calls is left to the
			// caller.
			int rawStatusCode = RawMeasEyeDiagramThrRangeHigh(measurementHdl, thresholdHigh);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasEyeDiagramThrRangeHigh");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Forwards the high bound as given and returns the driver's status unchanged.
		/// </summary>
		private int RawMeasEyeDiagramThrRangeHigh(int measurementHdl, double thresholdHigh)
		{
			int rawStatusCode = hp81200_measEyeDiagramThrRangeHigh(ViSessionHandle, measurementHdl, thresholdHigh);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASEYEDIAGRAMTHRRANGEHIGHQ']/*" />
		public void MeasEyeDiagramThrRangeHighQ(int measurementHdl, ref double thresholdHigh)
		{
			VerifyObjectState();

			// Reads back the high bound through the caller's ref variable.
			int rawStatusCode = RawMeasEyeDiagramThrRangeHighQ(measurementHdl, ref thresholdHigh);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasEyeDiagramThrRangeHighQ");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Same shape as the low-bound query, differing only in the driver function called.
		/// </summary>
		private int RawMeasEyeDiagramThrRangeHighQ(int measurementHdl, ref double thresholdHigh)
		{
			int rawStatusCode = hp81200_measEyeDiagramThrRangeHigh_Q(ViSessionHandle, measurementHdl, ref thresholdHigh);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASEYEDIAGRAMDATAQ']/*" />
		public void MeasEyeDiagramDataQ(int measurementHdl, int portSuffix, int termSuffix, ref bool itemsLeft, ref int nrOfItems, ref double delay, ref double threshold, ref double comparedBits, ref double erroneousBits, ref double erroneousZeros, ref double erroneousOnes, ref bool extrapolatedFlag)
		{
			// One call fills all nine ref outputs at once. The wrapper does not loop on itemsLeft,
			// so any further reads are up to the caller.
			VerifyObjectState();

			// portSuffix and termSuffix are passed by value and unchecked, going to the driver in
			// the same position after the measurement handle.
			int rawStatusCode = RawMeasEyeDiagramDataQ(measurementHdl, portSuffix, termSuffix, ref itemsLeft, ref nrOfItems, ref delay, ref threshold, ref comparedBits, ref erroneousBits, ref erroneousZeros, ref erroneousOnes, ref extrapolatedFlag);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				// On failure the ref outputs are not reset; the exception is the signal that they
				// must not be used.
				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasEyeDiagramDataQ");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Forwards every argument in the same order it receives them, adding only the session
		/// handle at the front.
		/// </summary>
		private int RawMeasEyeDiagramDataQ(int measurementHdl, int portSuffix, int termSuffix, ref bool itemsLeft, ref int nrOfItems, ref double delay, ref double threshold, ref double comparedBits, ref double erroneousBits, ref double erroneousZeros, ref double erroneousOnes, ref bool extrapolatedFlag)
		{
			int rawStatusCode = hp81200_measEyeDiagramData_Q(ViSessionHandle, measurementHdl, portSuffix, termSuffix, ref itemsLeft, ref nrOfItems, ref delay, ref threshold, ref comparedBits, ref erroneousBits, ref erroneousZeros, ref erroneousOnes, ref extrapolatedFlag);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASEYEDIAGRAMPOSSIBLEQ']/*" />
		public void MeasEyeDiagramPossibleQ(int measurementHdl, int portSuffix, int termSuffix, ref bool state)
		{
			VerifyObjectState();

			// state is a ref bool; it is only meaningful when this method returns without
			// throwing.
			int rawStatusCode = RawMeasEyeDiagramPossibleQ(measurementHdl, portSuffix, termSuffix, ref state);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasEyeDiagramPossibleQ");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Takes the same port and terminal suffixes as the data query and forwards them unchanged.
		/// </summary>
		private int RawMeasEyeDiagramPossibleQ(int measurementHdl, int portSuffix, int termSuffix, ref bool state)
		{
			int rawStatusCode = hp81200_measEyeDiagramPossible_Q(ViSessionHandle, measurementHdl, portSuffix, termSuffix, ref state);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASFASTEYEMASKDATAQ']/*" />
		public void MeasFastEyeMaskDataQ(int measurementHdl, int portSuffix, int termSuffix, ref bool itemsLeft, ref int nrOfItems, ref double delay, ref double threshold, ref double comparedBits, ref double erroneousBits, ref double erroneousZeros, ref double erroneousOnes, ref bool extrapolatedFlag)
		{
			VerifyObjectState();

			// Same parameter list as MeasEyeDiagramDataQ but routed to the fast-eye-mask driver
			// function, so the two can be swapped by changing only the call.
			int rawStatusCode = RawMeasFastEyeMaskDataQ(measurementHdl, portSuffix, termSuffix, ref itemsLeft, ref nrOfItems, ref delay, ref threshold, ref comparedBits, ref erroneousBits, ref erroneousZeros, ref erroneousOnes, ref extrapolatedFlag);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasFastEyeMaskDataQ");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Differs from RawMeasEyeDiagramDataQ only in the driver function named; argument order is
		/// identical.
		/// </summary>
		private int RawMeasFastEyeMaskDataQ(int measurementHdl, int portSuffix, int termSuffix, ref bool itemsLeft, ref int nrOfItems, ref double delay, ref double threshold, ref double comparedBits, ref double erroneousBits, ref double erroneousZeros, ref double erroneousOnes, ref bool extrapolatedFlag)
		{
			int rawStatusCode = hp81200_measFastEyeMaskData_Q(ViSessionHandle, measurementHdl, portSuffix, termSuffix, ref itemsLeft, ref nrOfItems, ref delay, ref threshold, ref comparedBits, ref erroneousBits, ref erroneousZeros, ref erroneousOnes, ref extrapolatedFlag);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASFASTEYEMASKMAXCOMPBITS']/*" />
		public void MeasFastEyeMaskMaxCompBits(int measurementHdl, double maxCompBits)
		{
			VerifyObjectState();

			// maxCompBits is a double and is forwarded without range or sign checks.
			int rawStatusCode = RawMeasFastEyeMaskMaxCompBits(measurementHdl, maxCompBits);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasFastEyeMaskMaxCompBits");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Forwards the limit as given and returns the driver's status unchanged.
		/// </summary>
		private int RawMeasFastEyeMaskMaxCompBits(int measurementHdl, double maxCompBits)
		{
			int rawStatusCode = hp81200_measFastEyeMaskMaxCompBits(ViSessionHandle, measurementHdl, maxCompBits);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASFASTEYEMASKMAXCOMPBITSQ']/*" />
		public void MeasFastEyeMaskMaxCompBitsQ(int measurementHdl, ref double maxCompBits)
		{
			VerifyObjectState();

			// Reads the compared-bits limit back into the caller's ref variable.
			int rawStatusCode = RawMeasFastEyeMaskMaxCompBitsQ(measurementHdl, ref maxCompBits);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasFastEyeMaskMaxCompBitsQ");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Returns the status only; the limit travels back through the ref parameter.
		/// </summary>
		private int RawMeasFastEyeMaskMaxCompBitsQ(int measurementHdl, ref double maxCompBits)
		{
			int rawStatusCode = hp81200_measFastEyeMaskMaxCompBits_Q(ViSessionHandle, measurementHdl, ref maxCompBits);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASFASTEYEMASKMAXERROR']/*" />
		public void MeasFastEyeMaskMaxError(int measurementHdl, double maxErrors)
		{
			VerifyObjectState();

			// maxErrors is a double here, matching the type MeasEyeDiagramMaxErrorQ returns for
			// the eye-diagram measurement.
			int rawStatusCode = RawMeasFastEyeMaskMaxError(measurementHdl, maxErrors);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasFastEyeMaskMaxError");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Forwards the error limit as given and returns the driver's status unchanged.
		/// </summary>
		private int RawMeasFastEyeMaskMaxError(int measurementHdl, double maxErrors)
		{
			int rawStatusCode = hp81200_measFastEyeMaskMaxError(ViSessionHandle, measurementHdl, maxErrors);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASFASTEYEMASKMAXERRORQ']/*" />
		public void MeasFastEyeMaskMaxErrorQ(int measurementHdl, ref double maxErrors)
		{
			VerifyObjectState();

			// Reads the fast-eye-mask error limit back through the caller's ref variable.
			int rawStatusCode = RawMeasFastEyeMaskMaxErrorQ(measurementHdl, ref maxErrors);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasFastEyeMaskMaxErrorQ");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Same shape as RawMeasEyeDiagramMaxErrorQ but calls the fast-eye-mask driver function.
		/// </summary>
		private int RawMeasFastEyeMaskMaxErrorQ(int measurementHdl, ref double maxErrors)
		{
			int rawStatusCode = hp81200_measFastEyeMaskMaxError_Q(ViSessionHandle, measurementHdl, ref maxErrors);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASFASTEYEMASKMAXERRORMODE']/*" />
		public void MeasFastEyeMaskMaxErrorMode(int measurementHdl, string maxErrorMode)
		{
			VerifyObjectState();

			// The mode string is forwarded unchanged; nothing here checks its content or nullness.
			int rawStatusCode = RawMeasFastEyeMaskMaxErrorMode(measurementHdl, maxErrorMode);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasFastEyeMaskMaxErrorMode");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Passes the mode string straight to the driver and returns its status.
		/// </summary>
		private int RawMeasFastEyeMaskMaxErrorMode(int measurementHdl, string maxErrorMode)
		{
			int rawStatusCode = hp81200_measFastEyeMaskMaxErrorMode(ViSessionHandle, measurementHdl, maxErrorMode);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASFASTEYEMASKMAXERRORMODEQ']/*" />
		public void MeasFastEyeMaskMaxErrorModeQ(int measurementHdl, System.Text.StringBuilder maxErrorMode)
		{
			VerifyObjectState();

			// The caller's StringBuilder is handed on unchanged and is where any returned mode
			// text is written.
			int rawStatusCode = RawMeasFastEyeMaskMaxErrorModeQ(measurementHdl, maxErrorMode);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasFastEyeMaskMaxErrorModeQ");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Returns only the status; the text comes back through the StringBuilder.
		/// </summary>
		private int RawMeasFastEyeMaskMaxErrorModeQ(int measurementHdl, System.Text.StringBuilder maxErrorMode)
		{
			int rawStatusCode = hp81200_measFastEyeMaskMaxErrorMode_Q(ViSessionHandle, measurementHdl, maxErrorMode);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASFASTEYEMASKTIMERESOTYPE']/*" />
		public void MeasFastEyeMaskTimeResoType(int measurementHdl, string resoType)
		{
			VerifyObjectState();

			// resoType is sent by value; its Q counterpart below needs a StringBuilder to read it
			// back.
			int rawStatusCode = RawMeasFastEyeMaskTimeResoType(measurementHdl, resoType);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasFastEyeMaskTimeResoType");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Same shape as RawMeasEyeDiagramTimeResoType but calls the fast-eye-mask driver function.
		/// </summary>
		private int RawMeasFastEyeMaskTimeResoType(int measurementHdl, string resoType)
		{
			int rawStatusCode = hp81200_measFastEyeMaskTimeResoType(ViSessionHandle, measurementHdl, resoType);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASFASTEYEMASKTIMERESOTYPEQ']/*" />
		public void MeasFastEyeMaskTimeResoTypeQ(int measurementHdl, System.Text.StringBuilder resoType)
		{
			VerifyObjectState();

			// As with every text query here, the StringBuilder comes from the caller and is
			// neither sized nor cleared first.
			int rawStatusCode = RawMeasFastEyeMaskTimeResoTypeQ(measurementHdl, resoType);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasFastEyeMaskTimeResoTypeQ");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Returns only the status; any text comes back through the StringBuilder.
		/// </summary>
		private int RawMeasFastEyeMaskTimeResoTypeQ(int measurementHdl, System.Text.StringBuilder resoType)
		{
			int rawStatusCode = hp81200_measFastEyeMaskTimeResoType_Q(ViSessionHandle, measurementHdl, resoType);

			return rawStatusCode;
		}

		/// <include file="HP_81200Doc.xml" path="doc/members/member[@name='MEASFASTEYEMASKTIMEDISPABSQ']/*" />
		public void MeasFastEyeMaskTimeDispAbsQ(int measurementHdl, ref bool result)
		{
			VerifyObjectState();

			// result is a ref bool written through the Raw call; only valid when no exception is
			// thrown.
			int rawStatusCode = RawMeasFastEyeMaskTimeDispAbsQ(measurementHdl, ref result);
			SetLastStatusCode(rawStatusCode);

			if (VisaUtil.Failed(rawStatusCode))
			{
				string errMsg = null;
				string defFormatString = Rm.GetString("Driver_ErrorReturned");

				// Get error message from instrument.
				try
				{
					RawErrorMessage(LastStatusCode, ref errMsg);
				}
				catch (Exception) { }

				string vxiResult = string.Format(defFormatString, rawStatusCode, "VXIplug&play", "MeasFastEyeMaskTimeDispAbsQ");

				if (errMsg != null)
					vxiResult = errMsg + "\n" + vxiResult;

				// Throw Visa exception.
				throw new VxipnpException(vxiResult, rawStatusCode);
			}
		}

		/// <summary>
		/// Last wrapper in the class; like the others it adds only the session handle and returns
		/// the status untouched.
		/// </summary>
		private int RawMeasFastEyeMaskTimeDispAbsQ(int measurementHdl, ref bool result)
		{
			int rawStatusCode = hp81200_measFastEyeMaskTimeDispAbs_Q(ViSessionHandle, measurementHdl, ref result);

			return rawStatusCode;
		}
	}
}
