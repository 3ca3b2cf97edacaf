using System;
using System.Data;
using System.Text;
using System.Resources;
using Agilent.TMFramework.InstTypes;
using Agilent.TMFramework.InstrumentDriverInterop;
using Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers;
using Agilent.TMFramework.InstrumentIO;

namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
	public partial class Hp81200 : Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers.VxipnpDriver 
	{
		#region MeasAbort
		//----------------------------------------------------------------------
		// MeasAbort
		//----------------------------------------------------------------------
		public void MeasAbort(int measurementHdl) 
		{
			// Runs before the driver is touched. If it throws, hp81200_measAbort is never called
			// and LastStatusCode keeps the value from the previous call. Every public wrapper in
			// this file starts this way.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasAbort(measurementHdl);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				// Stays null unless RawErrorMessage supplies text, and the null test below then
				// decides whether driver text is added. RawErrorMessage is given LastStatusCode,
				// not code, so SetLastStatusCode must stay ahead of this block or the message
				// would describe an earlier call.
				string errorMessage = null;
				// Read only on the failure path. The format gets three fixed arguments: {0} is the
				// numeric status code, {1} is the literal "VXIplug&play" and {2} is the wrapper
				// name. A placeholder above {2} in the resource text would make String.Format
				// throw FormatException inside this error path.
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasAbort");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasAbort (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasAbort(int measurementHdl) 
		{
			// Returns the raw status without storing or testing it. Any caller of a Raw* method
			// must call SetLastStatusCode and VisaUtil.Failed itself, as MeasAbort does.
			int code = hp81200_measAbort(ViSessionHandle, measurementHdl);
			return code;
		}
		#endregion
		#region MeasClose
		//----------------------------------------------------------------------
		// MeasClose
		//----------------------------------------------------------------------
		public void MeasClose(int measurementHdl) 
		{
			// Nothing here records that measurementHdl was closed, so a second MeasClose with the
			// same value reaches the driver again. Only the returned status decides the outcome.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasClose(measurementHdl);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				// When driver text is found it goes before the formatted status line, with "\n"
				// between them. Without it the exception holds the formatted line alone. Either
				// way the numeric code travels in VxipnpException.
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasClose");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasClose (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasClose(int measurementHdl) 
		{
			// Like every Raw* method here, this leaves LastStatusCode untouched.
			int code = hp81200_measClose(ViSessionHandle, measurementHdl);
			return code;
		}
		#endregion
		#region MeasGo
		//----------------------------------------------------------------------
		// MeasGo
		//----------------------------------------------------------------------
		public void MeasGo(int measurementHdl) 
		{
			// measurementHdl is passed on without a zero or range check. A bad handle shows up
			// only as a failure status from hp81200_measGo.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasGo(measurementHdl);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				// An exception from RawErrorMessage is swallowed below so that a failed message
				// lookup never replaces the original status. The thrown VxipnpException always
				// carries code.
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasGo");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasGo (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasGo(int measurementHdl) 
		{
			// Unchecked: a failure status is returned, not thrown.
			int code = hp81200_measGo(ViSessionHandle, measurementHdl);
			return code;
		}
		#endregion
		#region MeasPrepare
		//----------------------------------------------------------------------
		// MeasPrepare
		//----------------------------------------------------------------------
		public void MeasPrepare(int measurementHdl) 
		{
			// The wrapper enforces no call order among MeasPrepare, MeasGo and MeasAbort. Any
			// order reaches the driver, and the driver's status alone decides success.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasPrepare(measurementHdl);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				// Both message parts are built only after the failure test, so successful calls do
				// no resource or driver-message lookups.
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasPrepare");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasPrepare (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasPrepare(int measurementHdl) 
		{
			int code = hp81200_measPrepare(ViSessionHandle, measurementHdl);
			return code;
		}
		#endregion
		#region MeasPassedQ
		//----------------------------------------------------------------------
		// MeasPassedQ
		//----------------------------------------------------------------------
		public void MeasPassedQ(int measurementHdl, ref bool result) 
		{
			// Only the driver writes result, through the ref argument. This wrapper neither clears
			// it beforehand nor resets it on failure, so after an exception it may still hold the
			// caller's earlier value.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasPassedQ(measurementHdl, ref result);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasPassedQ");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasPassedQ (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasPassedQ(int measurementHdl, ref bool result) 
		{
			int code = hp81200_measPassed_Q(ViSessionHandle, measurementHdl, ref result);
			return code;
		}
		#endregion
		#region MeasStateQ
		//----------------------------------------------------------------------
		// MeasStateQ
		//----------------------------------------------------------------------
		public void MeasStateQ(int measurementHdl, StringBuilder state) 
		{
			// The caller supplies the state buffer. It is passed on unchanged and its Capacity is
			// never set here, so sizing it for the reply is up to the caller. A null StringBuilder
			// is forwarded as is.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasStateQ(measurementHdl, state);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasStateQ");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasStateQ (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasStateQ(int measurementHdl, StringBuilder state) 
		{
			// The caller's StringBuilder instance itself is handed to the driver call, not a copy
			// made here.
			int code = hp81200_measState_Q(ViSessionHandle, measurementHdl, state);
			return code;
		}
		#endregion
		#region MeasOpcQ
		//----------------------------------------------------------------------
		// MeasOpcQ
		//----------------------------------------------------------------------
		public void MeasOpcQ(int measurementHdl, string mode, ref bool result) 
		{
			// mode is forwarded as given, with no null or value check. A rejected mode comes back
			// only as a failure status.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasOpcQ(measurementHdl, mode, ref result);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasOpcQ");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasOpcQ (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasOpcQ(int measurementHdl, string mode, ref bool result) 
		{
			int code = hp81200_measOPC_Q(ViSessionHandle, measurementHdl, mode, ref result);
			return code;
		}
		#endregion
		#region MeasCreateOutputTimingQ
		//----------------------------------------------------------------------
		// MeasCreateOutputTimingQ
		//----------------------------------------------------------------------
		public void MeasCreateOutputTimingQ(int generatorSystHdl, int delaySystemHdl, double delayTime, ref int outTimMeasurementHdl) 
		{
			// On success the driver writes the new measurement handle into outTimMeasurementHdl.
			// On failure this method throws, so the handle is meaningful only after a normal
			// return. Nothing here closes the handle again.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasCreateOutputTimingQ(generatorSystHdl, delaySystemHdl, delayTime, ref outTimMeasurementHdl);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				// A failure status leaves outTimMeasurementHdl as the driver left it. The
				// exception, not the handle value, signals the error.
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasCreateOutputTimingQ");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasCreateOutputTimingQ (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasCreateOutputTimingQ(int generatorSystHdl, int delaySystemHdl, double delayTime, ref int outTimMeasurementHdl) 
		{
			int code = hp81200_measCreateOutputTiming_Q(ViSessionHandle, generatorSystHdl, delaySystemHdl, delayTime, ref outTimMeasurementHdl);
			return code;
		}
		#endregion
		#region MeasCreateEyeDiagramQ
		//----------------------------------------------------------------------
		// MeasCreateEyeDiagramQ
		//----------------------------------------------------------------------
		public void MeasCreateEyeDiagramQ(int generatorSystHdl, int delaySystemHdl, double delayTime, ref int eyeDiagramMeasurementHdl) 
		{
			// Same contract as MeasCreateOutputTimingQ. eyeDiagramMeasurementHdl is meaningful
			// only after a normal return, and delayTime is forwarded with no range check.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasCreateEyeDiagramQ(generatorSystHdl, delaySystemHdl, delayTime, ref eyeDiagramMeasurementHdl);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasCreateEyeDiagramQ");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasCreateEyeDiagramQ (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasCreateEyeDiagramQ(int generatorSystHdl, int delaySystemHdl, double delayTime, ref int eyeDiagramMeasurementHdl) 
		{
			int code = hp81200_measCreateEyeDiagram_Q(ViSessionHandle, generatorSystHdl, delaySystemHdl, delayTime, ref eyeDiagramMeasurementHdl);
			return code;
		}
		#endregion
		#region MeasCreateFastEyeMaskQ
		//----------------------------------------------------------------------
		// MeasCreateFastEyeMaskQ
		//----------------------------------------------------------------------
		public void MeasCreateFastEyeMaskQ(int generatorSystHdl, int delaySystemHdl, double delayTime, ref int fastEyeMaskMeasurementHdl) 
		{
			// Same contract for fastEyeMaskMeasurementHdl. generatorSystHdl and delaySystemHdl are
			// passed on without any check that they came from this session.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasCreateFastEyeMaskQ(generatorSystHdl, delaySystemHdl, delayTime, ref fastEyeMaskMeasurementHdl);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasCreateFastEyeMaskQ");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasCreateFastEyeMaskQ (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasCreateFastEyeMaskQ(int generatorSystHdl, int delaySystemHdl, double delayTime, ref int fastEyeMaskMeasurementHdl) 
		{
			int code = hp81200_measCreateFastEyeMask_Q(ViSessionHandle, generatorSystHdl, delaySystemHdl, delayTime, ref fastEyeMaskMeasurementHdl);
			return code;
		}
		#endregion
		#region MeasCreateBerateQ
		//----------------------------------------------------------------------
		// MeasCreateBerateQ
		//----------------------------------------------------------------------
		public void MeasCreateBerateQ(int generatorSystHdl, int delaySystemHdl, double delayTime, ref int bErmeasurementHdl) 
		{
			// Same contract for bErmeasurementHdl. The parameter name is used as it stands.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasCreateBerateQ(generatorSystHdl, delaySystemHdl, delayTime, ref bErmeasurementHdl);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasCreateBerateQ");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasCreateBerateQ (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasCreateBerateQ(int generatorSystHdl, int delaySystemHdl, double delayTime, ref int bErmeasurementHdl) 
		{
			// The wrapper name reads Berate while the driver entry point is
			// hp81200_measCreateBERate_Q. Search for the latter when tracing into the driver.
			int code = hp81200_measCreateBERate_Q(ViSessionHandle, generatorSystHdl, delaySystemHdl, delayTime, ref bErmeasurementHdl);
			return code;
		}
		#endregion
		#region MeasPortListLengthQ
		//----------------------------------------------------------------------
		// MeasPortListLengthQ
		//----------------------------------------------------------------------
		public void MeasPortListLengthQ(int measurementHdl, string portClass, ref int nrOfPorts) 
		{
			// nrOfPorts is whatever the driver reports. No check here for zero or negative counts,
			// and a zero count returns normally unless the status is a failure.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasPortListLengthQ(measurementHdl, portClass, ref nrOfPorts);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasPortListLengthQ");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasPortListLengthQ (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasPortListLengthQ(int measurementHdl, string portClass, ref int nrOfPorts) 
		{
			int code = hp81200_measPortListLength_Q(ViSessionHandle, measurementHdl, portClass, ref nrOfPorts);
			return code;
		}
		#endregion
		#region MeasPortNrOfTerminalsQ
		//----------------------------------------------------------------------
		// MeasPortNrOfTerminalsQ
		//----------------------------------------------------------------------
		public void MeasPortNrOfTerminalsQ(int measurementHdl, string portClass, int portSuffix, ref int nrOfTerminals) 
		{
			// portSuffix is forwarded as given and is not checked against the count from
			// MeasPortListLengthQ.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasPortNrOfTerminalsQ(measurementHdl, portClass, portSuffix, ref nrOfTerminals);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasPortNrOfTerminalsQ");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasPortNrOfTerminalsQ (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasPortNrOfTerminalsQ(int measurementHdl, string portClass, int portSuffix, ref int nrOfTerminals) 
		{
			int code = hp81200_measPortNrOfTerminals_Q(ViSessionHandle, measurementHdl, portClass, portSuffix, ref nrOfTerminals);
			return code;
		}
		#endregion
		#region MeasPortTypeQ
		//----------------------------------------------------------------------
		// MeasPortTypeQ
		//----------------------------------------------------------------------
		public void MeasPortTypeQ(int measurementHdl, string portClass, int portSuffix, StringBuilder portType) 
		{
			// As with MeasStateQ, the portType buffer belongs to the caller and its capacity is
			// not adjusted here.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasPortTypeQ(measurementHdl, portClass, portSuffix, portType);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasPortTypeQ");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasPortTypeQ (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasPortTypeQ(int measurementHdl, string portClass, int portSuffix, StringBuilder portType) 
		{
			int code = hp81200_measPortType_Q(ViSessionHandle, measurementHdl, portClass, portSuffix, portType);
			return code;
		}
		#endregion
		#region MeasPortListValidQ
		//----------------------------------------------------------------------
		// MeasPortListValidQ
		//----------------------------------------------------------------------
		public void MeasPortListValidQ(int measurementHdl, string portClass, ref bool state) 
		{
			// This wrapper neither reads nor resets state. It only passes it by reference for the
			// driver to fill.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasPortListValidQ(measurementHdl, portClass, ref state);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasPortListValidQ");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasPortListValidQ (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasPortListValidQ(int measurementHdl, string portClass, ref bool state) 
		{
			int code = hp81200_measPortListValid_Q(ViSessionHandle, measurementHdl, portClass, ref state);
			return code;
		}
		#endregion
		#region MeasPortListRefresh
		//----------------------------------------------------------------------
		// MeasPortListRefresh
		//----------------------------------------------------------------------
		public void MeasPortListRefresh(int measurementHdl, string portClass) 
		{
			// portClass is forwarded unchanged. Nothing here ties it to the class used in earlier
			// port queries.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasPortListRefresh(measurementHdl, portClass);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasPortListRefresh");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasPortListRefresh (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasPortListRefresh(int measurementHdl, string portClass) 
		{
			int code = hp81200_measPortListRefresh(ViSessionHandle, measurementHdl, portClass);
			return code;
		}
		#endregion
		#region MeasInvolved
		//----------------------------------------------------------------------
		// MeasInvolved
		//----------------------------------------------------------------------
		public void MeasInvolved(int measurementHdl, string portClass, int portSuffix, int termSuffix, bool state) 
		{
			// Setter counterpart of MeasInvolvedQ. state, portSuffix and termSuffix reach the
			// driver unchecked.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasInvolved(measurementHdl, portClass, portSuffix, termSuffix, state);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasInvolved");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasInvolved (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasInvolved(int measurementHdl, string portClass, int portSuffix, int termSuffix, bool state) 
		{
			int code = hp81200_measInvolved(ViSessionHandle, measurementHdl, portClass, portSuffix, termSuffix, state);
			return code;
		}
		#endregion
		#region MeasInvolvedQ
		//----------------------------------------------------------------------
		// MeasInvolvedQ
		//----------------------------------------------------------------------
		public void MeasInvolvedQ(int measurementHdl, string portClass, int portSuffix, int termSuffix, ref bool state) 
		{
			// Query counterpart of MeasInvolved. The value in state is left as the driver wrote
			// it, including after a failure.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasInvolvedQ(measurementHdl, portClass, portSuffix, termSuffix, ref state);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasInvolvedQ");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasInvolvedQ (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasInvolvedQ(int measurementHdl, string portClass, int portSuffix, int termSuffix, ref bool state) 
		{
			int code = hp81200_measInvolved_Q(ViSessionHandle, measurementHdl, portClass, portSuffix, termSuffix, ref state);
			return code;
		}
		#endregion
		#region MeasDataAvailableQ
		//----------------------------------------------------------------------
		// MeasDataAvailableQ
		//----------------------------------------------------------------------
		public void MeasDataAvailableQ(int measurementHdl, string portClass, int portSuffix, int termSuffix, ref int nrOfItems) 
		{
			// A zero nrOfItems is not an error for this wrapper. Only the status code decides
			// whether it throws.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasDataAvailableQ(measurementHdl, portClass, portSuffix, termSuffix, ref nrOfItems);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasDataAvailableQ");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasDataAvailableQ (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasDataAvailableQ(int measurementHdl, string portClass, int portSuffix, int termSuffix, ref int nrOfItems) 
		{
			int code = hp81200_measDataAvailable_Q(ViSessionHandle, measurementHdl, portClass, portSuffix, termSuffix, ref nrOfItems);
			return code;
		}
		#endregion
		#region MeasOutputTimingMaxCompBits
		//----------------------------------------------------------------------
		// MeasOutputTimingMaxCompBits
		//----------------------------------------------------------------------
		public void MeasOutputTimingMaxCompBits(int measurementHdl, double maxCompBits) 
		{
			// maxCompBits is a double and is forwarded without rounding or a range check.
			// MeasOutputTimingMaxCompBitsQ reads the driver's value back.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasOutputTimingMaxCompBits(measurementHdl, maxCompBits);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasOutputTimingMaxCompBits");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasOutputTimingMaxCompBits (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasOutputTimingMaxCompBits(int measurementHdl, double maxCompBits) 
		{
			int code = hp81200_measOutputTimingMaxCompBits(ViSessionHandle, measurementHdl, maxCompBits);
			return code;
		}
		#endregion
		#region MeasOutputTimingMaxCompBitsQ
		//----------------------------------------------------------------------
		// MeasOutputTimingMaxCompBitsQ
		//----------------------------------------------------------------------
		public void MeasOutputTimingMaxCompBitsQ(int measurementHdl, ref double maxCompBits) 
		{
			// Reads back into maxCompBits. On failure the variable is not reset here.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasOutputTimingMaxCompBitsQ(measurementHdl, ref maxCompBits);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasOutputTimingMaxCompBitsQ");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasOutputTimingMaxCompBitsQ (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasOutputTimingMaxCompBitsQ(int measurementHdl, ref double maxCompBits) 
		{
			int code = hp81200_measOutputTimingMaxCompBits_Q(ViSessionHandle, measurementHdl, ref maxCompBits);
			return code;
		}
		#endregion
		#region MeasOutputTimingMaxError
		//----------------------------------------------------------------------
		// MeasOutputTimingMaxError
		//----------------------------------------------------------------------
		public void MeasOutputTimingMaxError(int measurementHdl, double maxErrors) 
		{
			// The parameter is named maxErrors while the wrapper says MaxError. The value is
			// forwarded as a double without rounding.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasOutputTimingMaxError(measurementHdl, maxErrors);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasOutputTimingMaxError");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasOutputTimingMaxError (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasOutputTimingMaxError(int measurementHdl, double maxErrors) 
		{
			int code = hp81200_measOutputTimingMaxError(ViSessionHandle, measurementHdl, maxErrors);
			return code;
		}
		#endregion
		#region MeasOutputTimingMaxErrorQ
		//----------------------------------------------------------------------
		// MeasOutputTimingMaxErrorQ
		//----------------------------------------------------------------------
		public void MeasOutputTimingMaxErrorQ(int measurementHdl, ref double maxErrors) 
		{
			// Reads back into maxErrors. On failure the variable is not reset here.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasOutputTimingMaxErrorQ(measurementHdl, ref maxErrors);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasOutputTimingMaxErrorQ");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasOutputTimingMaxErrorQ (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasOutputTimingMaxErrorQ(int measurementHdl, ref double maxErrors) 
		{
			int code = hp81200_measOutputTimingMaxError_Q(ViSessionHandle, measurementHdl, ref maxErrors);
			return code;
		}
		#endregion
		#region MeasOutputTimingResolution
		//----------------------------------------------------------------------
		// MeasOutputTimingResolution
		//----------------------------------------------------------------------
		public void MeasOutputTimingResolution(int measurementHdl, double timeResolution) 
		{
			// timeResolution is forwarded unchecked. Zero or negative values reach the driver,
			// which alone can reject them.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasOutputTimingResolution(measurementHdl, timeResolution);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasOutputTimingResolution");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasOutputTimingResolution (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasOutputTimingResolution(int measurementHdl, double timeResolution) 
		{
			int code = hp81200_measOutputTimingResolution(ViSessionHandle, measurementHdl, timeResolution);
			return code;
		}
		#endregion
		#region MeasOutputTimingResolutionQ
		//----------------------------------------------------------------------
		// MeasOutputTimingResolutionQ
		//----------------------------------------------------------------------
		public void MeasOutputTimingResolutionQ(int measurementHdl, ref double timeResolution) 
		{
			// Reads the driver's resolution into timeResolution. It is not reset on failure.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasOutputTimingResolutionQ(measurementHdl, ref timeResolution);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasOutputTimingResolutionQ");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasOutputTimingResolutionQ (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasOutputTimingResolutionQ(int measurementHdl, ref double timeResolution) 
		{
			int code = hp81200_measOutputTimingResolution_Q(ViSessionHandle, measurementHdl, ref timeResolution);
			return code;
		}
		#endregion
		#region MeasOutputTimingResolutionType
		//----------------------------------------------------------------------
		// MeasOutputTimingResolutionType
		//----------------------------------------------------------------------
		public void MeasOutputTimingResolutionType(int measurementHdl, string resoType) 
		{
			// resoType is forwarded unchanged. MeasOutputTimingResoTypeQ is its query counterpart
			// despite the shorter name.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasOutputTimingResolutionType(measurementHdl, resoType);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasOutputTimingResolutionType");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasOutputTimingResolutionType (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasOutputTimingResolutionType(int measurementHdl, string resoType) 
		{
			// The driver entry point is hp81200_measOutputTimingResolutionType, while the query
			// entry point uses the shorter ResoType_Q.
			int code = hp81200_measOutputTimingResolutionType(ViSessionHandle, measurementHdl, resoType);
			return code;
		}
		#endregion
		#region MeasOutputTimingResoTypeQ
		//----------------------------------------------------------------------
		// MeasOutputTimingResoTypeQ
		//----------------------------------------------------------------------
		public void MeasOutputTimingResoTypeQ(int measurementHdl, StringBuilder resoType) 
		{
			// The caller owns resoType and must size it for the reply. Its capacity is not
			// adjusted here.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasOutputTimingResoTypeQ(measurementHdl, resoType);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasOutputTimingResoTypeQ");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasOutputTimingResoTypeQ (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasOutputTimingResoTypeQ(int measurementHdl, StringBuilder resoType) 
		{
			int code = hp81200_measOutputTimingResoType_Q(ViSessionHandle, measurementHdl, resoType);
			return code;
		}
		#endregion
		#region MeasOutputTimingDisplayedAbsQ
		//----------------------------------------------------------------------
		// MeasOutputTimingDisplayedAbsQ
		//----------------------------------------------------------------------
		public void MeasOutputTimingDisplayedAbsQ(int measurementHdl, ref bool result) 
		{
			// Only the driver writes result. This wrapper does not clear it before the call or
			// reset it on failure.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasOutputTimingDisplayedAbsQ(measurementHdl, ref result);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasOutputTimingDisplayedAbsQ");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasOutputTimingDisplayedAbsQ (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasOutputTimingDisplayedAbsQ(int measurementHdl, ref bool result) 
		{
			int code = hp81200_measOutputTimingDisplayedAbs_Q(ViSessionHandle, measurementHdl, ref result);
			return code;
		}
		#endregion
		#region MeasOutputTimingStepFixed
		//----------------------------------------------------------------------
		// MeasOutputTimingStepFixed
		//----------------------------------------------------------------------
		public void MeasOutputTimingStepFixed(int measurementHdl, bool stepFixed) 
		{
			// Setter counterpart of MeasOutputTimingStepFixedQ. stepFixed is passed on as given.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasOutputTimingStepFixed(measurementHdl, stepFixed);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasOutputTimingStepFixed");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasOutputTimingStepFixed (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasOutputTimingStepFixed(int measurementHdl, bool stepFixed) 
		{
			int code = hp81200_measOutputTimingStepFixed(ViSessionHandle, measurementHdl, stepFixed);
			return code;
		}
		#endregion
		#region MeasOutputTimingStepFixedQ
		//----------------------------------------------------------------------
		// MeasOutputTimingStepFixedQ
		//----------------------------------------------------------------------
		public void MeasOutputTimingStepFixedQ(int measurementHdl, ref bool stepFixed) 
		{
			// Reads back into stepFixed. The variable keeps whatever the driver left in it if the
			// call fails.
			VerifyObjectState();
			// Invoke VXIplug&play driver.
			int code = RawMeasOutputTimingStepFixedQ(measurementHdl, ref stepFixed);
			// Store last status code.
			SetLastStatusCode(code);
			// Handle error returned.
			if (VisaUtil.Failed(code)) 
			{
				string errorMessage = null;
				string toThrow =  Rm.GetString("Driver_ErrorReturned");
				// Get driver error message if any.
				try 
				{
					// If error occurs in RawErrorMessage,
					// ignore this error and raise exception based on 
					// instrument driver status code.
					RawErrorMessage(LastStatusCode, ref errorMessage);
				}
				catch (Exception)
				{
				}
				// Raise exception.
				string rawToThrow = String.Format(toThrow, 
					code, "VXIplug&play", "MeasOutputTimingStepFixedQ");
				// Add in driver error message if any.
				if (errorMessage != null) 
					rawToThrow = errorMessage + "\n" + rawToThrow;
				// Throw exception.
				throw new VxipnpException(rawToThrow, code);
			}	
		}

		//----------------------------------------------------------------------
		// RawMeasOutputTimingStepFixedQ (unchecked version)
		//----------------------------------------------------------------------
		private int RawMeasOutputTimingStepFixedQ(int measurementHdl, ref bool stepFixed) 
		{
			int code = hp81200_measOutputTimingStepFixed_Q(ViSessionHandle, measurementHdl, ref stepFixed);
			return code;
		}
		#endregion
	}
}
