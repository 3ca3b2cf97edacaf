using System;
using System.Text;
using System.Resources;
using Agilent.TMFramework.InstrumentIO;
using Microsoft.Win32;


namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
    /// <summary>
    /// Wrapper class for the HP 81200 VXI plug&amp;play instrument driver.
    /// </summary>

    
	public partial class Hp81200: VxipnpDriver
	{

     /// <summary>
     ///  Save the current parameter settings to nonvolatile memory.
     /// </summary>
     /// <param name="settingName">
     ///   Setting name
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid<BR> 
     ///  ( VI_ERROR_PARAMETER1 ) - The given setting name was invalid
     /// </remarks>        

     public void SettingSave (string settingName) 
     {
        // Saves the current settings under settingName in nonvolatile memory. Every public method
        // in this class keeps the same order: verify the object, call the Raw method, record the
        // status, and only then build and throw an exception if the status is flagged as failed.
        // Keep that order in any new method, because the error lookup below reads LastStatusCode
        // rather than the local status.
        VerifyObjectState();

        
        // settingName goes to the driver unchanged. The wrapper does no check of its own on the
        // name, so any rejection reaches the caller only through the returned status; the remarks
        // list VI_ERROR_PARAMETER1 for it.
        int _tempStatus = RawSettingSave (settingName);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           // Stays null unless RawErrorMessage fills it, and the null check further down relies on
           // that starting value.
           string _errorMessage = null;
           // Resource template that receives three format arguments: 0 is the status, 1 is the
           // interface name and 2 is this method's name. The template decides which of them appear
           // in the text.
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              // Reads LastStatusCode, not _tempStatus. The two agree only because
              // SetLastStatusCode ran just above, so moving the record step below this call would
              // look up the text for the previous call's status.
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // This literal is what names the failing call in the message, so it has to change
           // together with the method name.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SettingSave"});                       

            // Null means no driver text was obtained, either because the lookup threw or because
            // it wrote nothing. The message is then the formatted template alone.
            if (_errorMessage != null)
            {
                // The driver text goes first, on its own line, ahead of the template text. For
                // example, a driver text of "Setting not found" yields "Setting not found", a
                // newline, then the formatted template.
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           // The exception keeps the raw driver status, the same value now in LastStatusCode, so
           // callers can branch on the code instead of parsing the message. A status not flagged
           // as failed skips this block and returns normally, and LastStatusCode is then the only
           // record of it.
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Save the current parameter settings to nonvolatile memory.
     /// </summary>
     /// <param name="settingName">
     ///   Setting name
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSettingSave (string settingName)
		  {
			// Returns the driver status as is and leaves its meaning to the public method. Calling
			// a Raw method directly therefore bypasses both the status record and the exception.
			int _retVal = hp81200_settingSave (ViSessionHandle, settingName);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Create a new setting with default values in nonvolatile memory.
     /// </summary>

     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid
     /// </remarks>        

     public void SettingNew () 
     {
        // Creates a new setting filled with default values. It takes no arguments, so the only
        // failure this wrapper can see is the status the driver returns.
        VerifyObjectState();

        
        // A status that VisaUtil.Failed does not flag returns normally from here, and only
        // LastStatusCode keeps it.
        int _tempStatus = RawSettingNew ();

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              // Same order rule as the other methods: LastStatusCode was set just above, so the
              // text looked up here belongs to this call.
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SettingNew"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           // If the lookup above threw, it was dropped, so the caller still gets this exception
           // with the driver status rather than the lookup's exception.
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Create a new setting with default values in nonvolatile memory.
     /// </summary>

     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSettingNew ()
		  {
			// The handle is the only argument, and the status goes back unchanged.
			int _retVal = hp81200_settingNew (ViSessionHandle);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Delete the specified setting from the nonvolatile memory.
     /// </summary>
     /// <param name="settingName">
     ///   Setting name
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid<BR> 
     ///  ( VI_ERROR_PARAMETER1 ) - The given setting was not found
     /// </remarks>        

     public void SettingDelete (string settingName) 
     {
        // Deletes a named setting. The remarks give VI_ERROR_PARAMETER1 for a name that is not
        // found, so deleting an absent setting surfaces as an exception rather than a silent
        // no-op.
        VerifyObjectState();

        
        // settingName is passed through without trimming, case change or a null check here.
        int _tempStatus = RawSettingDelete (settingName);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              // Runs only after SetLastStatusCode, so the lookup sees this call's status.
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SettingDelete"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Delete the specified setting from the nonvolatile memory.
     /// </summary>
     /// <param name="settingName">
     ///   Setting name
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSettingDelete (string settingName)
		  {
			// The status goes back unchanged. Checking it is the public method's job.
			int _retVal = hp81200_settingDelete (ViSessionHandle, settingName);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Import parameter settings from a file.
     /// </summary>
     /// <param name="fileName">
     ///   Name of file to read setting from
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid<BR> 
     ///  ( VI_ERROR_PARAMETER1 ) - Setting file does not exist<BR> 
     ///  ( VI_ERROR_PARAMETER1 ) - Invalid or empty string for the name parameter
     /// </remarks>        

     public void SettingImportFromFile (string fileName) 
     {
        // Loads settings from the file named by fileName. The wrapper does not test whether the
        // file exists. Per the remarks, a missing file and an empty or invalid name both come back
        // as VI_ERROR_PARAMETER1, so the status alone cannot tell the two apart.
        VerifyObjectState();

        
        // fileName is handed over as given. Any path resolution happens beyond this wrapper.
        int _tempStatus = RawSettingImportFromFile (fileName);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SettingImportFromFile"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Import parameter settings from a file.
     /// </summary>
     /// <param name="fileName">
     ///   Name of file to read setting from
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSettingImportFromFile (string fileName)
		  {
			// The status goes back unchanged.
			int _retVal = hp81200_settingImportFromFile (ViSessionHandle, fileName);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  This command imports a system settings from a string buffer.
     /// </summary>
     /// <param name="settingBuffer">
     ///   settingBuffer can be passed via a string with a maximum of 32000
     ///   bytes.
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid<BR> 
     ///  ( VI_ERROR_PARAMETER1 ) - Invalid or empty string for the name parameter
     /// </remarks>        

     public void SettingImportFromBuffer (string settingBuffer) 
     {
        // Loads settings from the text in settingBuffer. The wrapper does not measure
        // settingBuffer, so the caller keeps it within the 32000-byte limit given in the summary.
        VerifyObjectState();

        
        // An empty or invalid buffer is not caught here. It comes back as a failed status, and the
        // remarks list VI_ERROR_PARAMETER1 for it.
        int _tempStatus = RawSettingImportFromBuffer (settingBuffer);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SettingImportFromBuffer"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  This command imports a system settings from a string buffer.
     /// </summary>
     /// <param name="settingBuffer">
     ///   settingBuffer can be passed via a string with a maximum of 32000
     ///   bytes.
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSettingImportFromBuffer (string settingBuffer)
		  {
			// The status goes back unchanged.
			int _retVal = hp81200_settingImportFromBuffer (ViSessionHandle, settingBuffer);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Exports a setting to a file.
     /// </summary>
     /// <param name="fileName">
     ///   Name of file to export the setting to
     /// </param>     
     /// <param name="deskewValuesFlag">
     ///   The method allows a choice of flags to specify which settings to
     ///   include or exclude from the export:<ul><li>whether or not to
     ///   include the reset time delay values (fixed and variable) in the
     ///   export (exporting these values allows the settings to be
     ///   replicated on other mainframes)</li><li>...</li></ul>
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid<BR> 
     ///  ( VI_ERROR_PARAMETER1 ) - Invalid or empty string for the name parameter<BR> 
     ///  ( VI_ERROR_PARAMETER2 ) - Input string was corrupt
     /// </remarks>        

     public void SettingExportToFile (string fileName, string deskewValuesFlag) 
     {
        // Writes the current setting to fileName. deskewValuesFlag is a free string passed
        // straight through. The remarks list VI_ERROR_PARAMETER2 when its content is corrupt and
        // VI_ERROR_PARAMETER1 for a bad file name, so the status code tells which argument was
        // rejected.
        VerifyObjectState();

        
        // Neither argument is checked here, so both reach the driver even when null or empty.
        int _tempStatus = RawSettingExportToFile (fileName, deskewValuesFlag);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SettingExportToFile"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Exports a setting to a file.
     /// </summary>
     /// <param name="fileName">
     ///   Name of file to export the setting to
     /// </param>     
     /// <param name="deskewValuesFlag">
     ///   The method allows a choice of flags to specify which settings to
     ///   include or exclude from the export:<ul><li>whether or not to
     ///   include the reset time delay values (fixed and variable) in the
     ///   export (exporting these values allows the settings to be
     ///   replicated on other mainframes)</li><li>...</li></ul>
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSettingExportToFile (string fileName, string deskewValuesFlag)
		  {
			// The status goes back unchanged.
			int _retVal = hp81200_settingExportToFile (ViSessionHandle, fileName, deskewValuesFlag);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Exports the setting to a string.
     /// </summary>
     /// <param name="deskewValuesFlag">
     ///   The method allows a choice of flags to specify which settings to
     ///   include or exclude from the export:<ul><li>whether or not to
     ///   include the reset time delay values (fixed and variable) in the
     ///   export<ul><li> (Exporting these values allows the settings to be
     ///   replicated on other mainframes).</li></ul></li></ul>
     /// </param>     
     /// <param name="bufferSize">
     ///   You must start the method with a get operation to get the needed
     ///   buffer size.
     /// </param>     
     /// <param name="settingBuffer">
     ///   The settingBuffer can hold a maximum of 32000 bytes.
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid
     /// </remarks>        

     public void SettingExportToBuffer (string deskewValuesFlag, int bufferSize, StringBuilder settingBuffer) 
     {
        // Writes the current setting into settingBuffer. bufferSize is passed through unchanged,
        // and the wrapper never compares it with settingBuffer.Capacity, so the caller keeps the
        // two consistent and within the 32000-byte limit in the summary.
        VerifyObjectState();

        
        // settingBuffer is not cleared or resized here. Whatever it held before the call is left
        // to the driver to overwrite.
        int _tempStatus = RawSettingExportToBuffer (deskewValuesFlag, bufferSize, settingBuffer);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SettingExportToBuffer"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           // When this throws, the content of settingBuffer should not be read as an exported
           // setting.
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Exports the setting to a string.
     /// </summary>
     /// <param name="deskewValuesFlag">
     ///   The method allows a choice of flags to specify which settings to
     ///   include or exclude from the export:<ul><li>whether or not to
     ///   include the reset time delay values (fixed and variable) in the
     ///   export<ul><li> (Exporting these values allows the settings to be
     ///   replicated on other mainframes).</li></ul></li></ul>
     /// </param>     
     /// <param name="bufferSize">
     ///   You must start the method with a get operation to get the needed
     ///   buffer size.
     /// </param>     
     /// <param name="settingBuffer">
     ///   The settingBuffer can hold a maximum of 32000 bytes.
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSettingExportToBuffer (string deskewValuesFlag, int bufferSize, StringBuilder settingBuffer)
		  {
			// bufferSize and settingBuffer travel side by side, and nothing between the caller and
			// this call adjusts either one.
			int _retVal = hp81200_settingExportToBuffer (ViSessionHandle, deskewValuesFlag, bufferSize, settingBuffer);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Starts the system outputs.
     /// </summary>

     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid
     /// </remarks>        

     public void SystemStart () 
     {
        // Starts the system outputs. There are no arguments, so a failure here can only come from
        // the driver status.
        VerifyObjectState();

        
        // No check is made here on whether the outputs are already running. Any such condition is
        // reported, if at all, through the status.
        int _tempStatus = RawSystemStart ();

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemStart"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Starts the system outputs.
     /// </summary>

     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemStart ()
		  {
			// The status goes back unchanged.
			int _retVal = hp81200_systemStart (ViSessionHandle);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Turns all system outputs off (stops the system outputs).
     /// </summary>

     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid
     /// </remarks>        

     public void SystemStop () 
     {
        // Turns all system outputs off. Like SystemStart, it has no arguments and reports
        // everything through the status.
        VerifyObjectState();

        
        int _tempStatus = RawSystemStop ();

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemStop"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Turns all system outputs off (stops the system outputs).
     /// </summary>

     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemStop ()
		  {
			// The status goes back unchanged.
			int _retVal = hp81200_systemStop (ViSessionHandle);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Returns whether the system outputs are started or stopped.
     /// </summary>
     /// <param name="actualState">
     ///   Returns one of the following string: start or stop
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid
     /// </remarks>        

     public void SystemStartStopStateQ (StringBuilder actualState) 
     {
        // Reads whether the outputs are started or stopped into actualState. The wrapper neither
        // sizes nor clears the builder, so the caller supplies enough capacity for the longest
        // reply.
        VerifyObjectState();

        
        // When this method throws, actualState may hold partial or stale text and should not be
        // taken as the state.
        int _tempStatus = RawSystemStartStopStateQ (actualState);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemStartStopStateQ"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Returns whether the system outputs are started or stopped.
     /// </summary>
     /// <param name="actualState">
     ///   Returns one of the following string: start or stop
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemStartStopStateQ (StringBuilder actualState)
		  {
			// The driver writes into the builder the caller passed in. No copy is made here.
			int _retVal = hp81200_systemStartStopState_Q (ViSessionHandle, actualState);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Returns a string to visualize current channel expansion.
     /// </summary>
     /// <param name="expandedState">
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid
     /// </remarks>        

     public void SystemExpandedStateQ (StringBuilder expandedState) 
     {
        // Reads the channel expansion text into expandedState. As with the other string queries,
        // the caller provides the builder and its capacity, and the wrapper does not touch it
        // before or after the call.
        VerifyObjectState();

        
        int _tempStatus = RawSystemExpandedStateQ (expandedState);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemExpandedStateQ"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Returns a string to visualize current channel expansion.
     /// </summary>
     /// <param name="expandedState">
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemExpandedStateQ (StringBuilder expandedState)
		  {
			// The status goes back unchanged, and expandedState is whatever the driver wrote.
			int _retVal = hp81200_systemExpandedState_Q (ViSessionHandle, expandedState);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Used to monitor the progress of an operation.
     /// </summary>
     /// <param name="operationComplete">
     ///   This parameter is set to one (1) when a command finishes (you can
     ///   chose to ignore it if you do not care when a command finishes).
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid
     /// </remarks>        

     public void OperationCompleteQ (ref int operationComplete) 
     {
        // Makes one driver call per invocation, with no waiting or retry here. A caller that needs
        // to wait for a command keeps calling this until operationComplete becomes 1.
        VerifyObjectState();

        
        // operationComplete is passed by reference. When this throws, its value is whatever the
        // driver left there and is not a completion flag.
        int _tempStatus = RawOperationCompleteQ (ref operationComplete);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "OperationCompleteQ"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Used to monitor the progress of an operation.
     /// </summary>
     /// <param name="operationComplete">
     ///   This parameter is set to one (1) when a command finishes (you can
     ///   chose to ignore it if you do not care when a command finishes).
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawOperationCompleteQ (ref int operationComplete)
		  {
			// The reference is handed straight to the driver, so the caller's variable is written
			// in place.
			int _retVal = hp81200_operationComplete_Q (ViSessionHandle, ref operationComplete);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Sets the period of the internal reference clock.
     /// </summary>
     /// <param name="systemPeriod">
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid<BR> 
     ///  ( VI_WARN_PARAM3_CLAMPED ) - Max value set
     /// </remarks>        

     public void SystemPeriod (double systemPeriod) 
     {
        // Sets the internal reference clock period. Per the remarks, a value beyond the limit is
        // clamped and reported as VI_WARN_PARAM3_CLAMPED. If VisaUtil.Failed does not flag that
        // status, the method returns normally and only LastStatusCode shows that the stored period
        // differs from systemPeriod.
        VerifyObjectState();

        
        // systemPeriod is passed without any range check here, so clamping happens only on the
        // driver side.
        int _tempStatus = RawSystemPeriod (systemPeriod);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemPeriod"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Sets the period of the internal reference clock.
     /// </summary>
     /// <param name="systemPeriod">
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemPeriod (double systemPeriod)
		  {
			// The status goes back unchanged, including any clamp warning.
			int _retVal = hp81200_systemPeriod (ViSessionHandle, systemPeriod);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Gets the period of the reference clock. This period is derived
     ///  from the clock settings (frequency and clock source). Most
     ///  changes to these clock settings will affect the period
     ///  measurement.
     /// </summary>
     /// <param name="systemPeriod">
     ///   Returns the period value. The system clock period is derived as
     ///   the inverse of the current system frequency.
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid
     /// </remarks>        

     public void SystemPeriodQ (ref double systemPeriod) 
     {
        // Reads the period as the inverse of the current system frequency. For example, 250 MHz
        // reads back as 4 ns, and 100 MHz as 10 ns.
        VerifyObjectState();

        
        // systemPeriod is written through the reference. When this throws, it should not be read
        // as a period.
        int _tempStatus = RawSystemPeriodQ (ref systemPeriod);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemPeriodQ"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Gets the period of the reference clock. This period is derived
     ///  from the clock settings (frequency and clock source). Most
     ///  changes to these clock settings will affect the period
     ///  measurement.
     /// </summary>
     /// <param name="systemPeriod">
     ///   Returns the period value. The system clock period is derived as
     ///   the inverse of the current system frequency.
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemPeriodQ (ref double systemPeriod)
		  {
			// The reference is handed straight to the driver.
			int _retVal = hp81200_systemPeriod_Q (ViSessionHandle, ref systemPeriod);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Sets the frequency of the internal reference clock.
     /// </summary>
     /// <param name="systemFrequency">
     ///   This value is a direct programming of the internal system clock
     ///   frequency. If you program the period of the internal clock to 2 ns,
     ///   the instrument will automatically set the frequency to be 500 MHz.
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid<BR> 
     ///  ( VI_WARN_PARAM3_CLAMPED ) - Max value set
     /// </remarks>        

     public void SystemFrequency (double systemFrequency) 
     {
        // Sets the reference clock frequency. Because period and frequency are inverses, setting
        // one changes what the other query returns; for example, 200 MHz gives a period of 5 ns. A
        // clamped value is reported the same way as in SystemPeriod, through the status and
        // LastStatusCode.
        VerifyObjectState();

        
        // No range check is made here, so clamping is entirely on the driver side.
        int _tempStatus = RawSystemFrequency (systemFrequency);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemFrequency"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Sets the frequency of the internal reference clock.
     /// </summary>
     /// <param name="systemFrequency">
     ///   This value is a direct programming of the internal system clock
     ///   frequency. If you program the period of the internal clock to 2 ns,
     ///   the instrument will automatically set the frequency to be 500 MHz.
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemFrequency (double systemFrequency)
		  {
			// The status goes back unchanged, including any clamp warning.
			int _retVal = hp81200_systemFrequency (ViSessionHandle, systemFrequency);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Gets the frequency of the reference clock. This frequency is
     ///  derived from the clock settings (period and clock source). Most
     ///  changes to these clock settings will affect the frequency
     ///  measurement.
     /// </summary>
     /// <param name="systemFrequency">
     ///   Returns the frequency value. The returned value is not constrained
     ///   by any clock source restrictions. In otherwords, if the Internal
     ///   Clock source is selected and you program a reference clock period
     ///   that does not match one of the preconfigured PLL frequencies, this
     ///   query command will return the programmed or desired period you
     ///   asked for and not the true value.
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid
     /// </remarks>        

     public void SystemFrequencyQ (ref double systemFrequency) 
     {
        // Reads the reference clock frequency into systemFrequency. Per the summary, this is the
        // programmed value, so it is not a measurement of the running clock.
        VerifyObjectState();

        
        // systemFrequency is written through the reference. When this throws, it should not be
        // read as a frequency.
        int _tempStatus = RawSystemFrequencyQ (ref systemFrequency);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemFrequencyQ"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Gets the frequency of the reference clock. This frequency is
     ///  derived from the clock settings (period and clock source). Most
     ///  changes to these clock settings will affect the frequency
     ///  measurement.
     /// </summary>
     /// <param name="systemFrequency">
     ///   Returns the frequency value. The returned value is not constrained
     ///   by any clock source restrictions. In otherwords, if the Internal
     ///   Clock source is selected and you program a reference clock period
     ///   that does not match one of the preconfigured PLL frequencies, this
     ///   query command will return the programmed or desired period you
     ///   asked for and not the true value.
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemFrequencyQ (ref double systemFrequency)
		  {
			// The reference is handed straight to the driver.
			int _retVal = hp81200_systemFrequency_Q (ViSessionHandle, ref systemFrequency);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Select the multiplexer mode. This parameter is used to select the
     ///  rate at which the 33000 series instrument produces an output word
     ///  from it's corresponding input words of data.
     /// </summary>
     /// <param name="systemMux">
     ///   If the mux factor is 1, then each word of input results in one
     ///   word of output data. If multiplexing is OFF (single channel mode)
     ///   or if each pattern generator is running as a separate pattern, then
     ///   the mux factor is set to 1. If the mux factor is 2, then 2 words of
     ///   input will produce 1 word of output. This mux factor is usually
     ///   selected when two pattern generators are combined to form a single
     ///   pattern of double height (i.e. an ExpandState of either tall (or
     ///   Vertical) or wide (or Horizontal)). If the mux factor is 4, then 4
     ///   words of input are combined to create 1 word of output. This is
     ///   usually used when 4 pattern generators are all combined to form a
     ///   single pattern (i.e. the ExpandState is set to SuperWide).
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid<BR> 
     ///  ( VI_WARN_PARAM3_CLAMPED ) - Max value set
     /// </remarks>        

     public void SystemMux (double systemMux) 
     {
        // Sets the mux factor. It is a double even though the documented factors are 1, 2 and 4,
        // and the wrapper neither rounds nor restricts it. For example, a factor of 4 combines 4
        // input words into 1 output word. A clamped value is reported only through the status, as
        // with the clock setters.
        VerifyObjectState();

        
        // systemMux reaches the driver exactly as given.
        int _tempStatus = RawSystemMux (systemMux);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemMux"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Select the multiplexer mode. This parameter is used to select the
     ///  rate at which the 33000 series instrument produces an output word
     ///  from it's corresponding input words of data.
     /// </summary>
     /// <param name="systemMux">
     ///   If the mux factor is 1, then each word of input results in one
     ///   word of output data. If multiplexing is OFF (single channel mode)
     ///   or if each pattern generator is running as a separate pattern, then
     ///   the mux factor is set to 1. If the mux factor is 2, then 2 words of
     ///   input will produce 1 word of output. This mux factor is usually
     ///   selected when two pattern generators are combined to form a single
     ///   pattern of double height (i.e. an ExpandState of either tall (or
     ///   Vertical) or wide (or Horizontal)). If the mux factor is 4, then 4
     ///   words of input are combined to create 1 word of output. This is
     ///   usually used when 4 pattern generators are all combined to form a
     ///   single pattern (i.e. the ExpandState is set to SuperWide).
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemMux (double systemMux)
		  {
			// The status goes back unchanged.
			int _retVal = hp81200_systemMux (ViSessionHandle, systemMux);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Returns the multiplexer mode utilized by the instrument. The
     ///  multiplexer ratio is defined in the introductory text for this
     ///  command (Set SystemMux) and reflects the relationship between the
     ///  data and the clock for your instrument. It provides a way for the
     ///  instrument to adjust to the differing data rates resulting from
     ///  different pattern generator channel configurations when
     ///  multiplexing is not turned off.
     /// </summary>
     /// <param name="systemMux">
     ///   Returns the value of the multiplexer ratio in use by the instrument.
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid
     /// </remarks>        

     public void SystemMuxQ (ref double systemMux) 
     {
        // Reads the mux factor currently in use into systemMux, which is written through the
        // reference and should not be read when this throws.
        VerifyObjectState();

        
        int _tempStatus = RawSystemMuxQ (ref systemMux);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemMuxQ"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Returns the multiplexer mode utilized by the instrument. The
     ///  multiplexer ratio is defined in the introductory text for this
     ///  command (Set SystemMux) and reflects the relationship between the
     ///  data and the clock for your instrument. It provides a way for the
     ///  instrument to adjust to the differing data rates resulting from
     ///  different pattern generator channel configurations when
     ///  multiplexing is not turned off.
     /// </summary>
     /// <param name="systemMux">
     ///   Returns the value of the multiplexer ratio in use by the instrument.
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemMuxQ (ref double systemMux)
		  {
			// The reference is handed straight to the driver.
			int _retVal = hp81200_systemMux_Q (ViSessionHandle, ref systemMux);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  This command is not supported in modular instruments.
     /// </summary>
     /// <param name="systemDelayOffset">
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid<BR> 
     ///  ( VI_ERROR_CSPECIFIC ) - Not supported by modular instrument
     /// </remarks>        

     public void SystemDelayOffset (double systemDelayOffset) 
     {
        // Per the summary and remarks, this command is not supported on modular instruments. The
        // wrapper still makes the driver call rather than refusing it itself, so the refusal
        // arrives as VI_ERROR_CSPECIFIC and surfaces as a VxipnpException.
        VerifyObjectState();

        
        int _tempStatus = RawSystemDelayOffset (systemDelayOffset);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemDelayOffset"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  This command is not supported in modular instruments.
     /// </summary>
     /// <param name="systemDelayOffset">
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemDelayOffset (double systemDelayOffset)
		  {
			// The status goes back unchanged.
			int _retVal = hp81200_systemDelayOffset (ViSessionHandle, systemDelayOffset);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  This command is not supported in modular instruments.
     /// </summary>
     /// <param name="systemDelayOffset">
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid<BR> 
     ///  ( VI_ERROR_CSPECIFIC ) - Not supported by modular instrument
     /// </remarks>        

     public void SystemDelayOffsetQ (ref double systemDelayOffset) 
     {
        // Also unsupported on modular instruments. The driver call is still made, and
        // systemDelayOffset should not be read when this throws.
        VerifyObjectState();

        
        int _tempStatus = RawSystemDelayOffsetQ (ref systemDelayOffset);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemDelayOffsetQ"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  This command is not supported in modular instruments.
     /// </summary>
     /// <param name="systemDelayOffset">
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemDelayOffsetQ (ref double systemDelayOffset)
		  {
			// The reference is handed straight to the driver.
			int _retVal = hp81200_systemDelayOffset_Q (ViSessionHandle, ref systemDelayOffset);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Your instrument allows ON and OFF of individual (or a group of)
     ///  system outputs.
     /// </summary>
     /// <param name="systemSwitchState">
     ///   Turn the system outputs ON and OFF with the parameter in a string:<ul><li>ON:
     ///   Only the defined ports are ON.</li><li>OFF:
     ///   Only the defined ports are OFF.</li><li>SLEEP:
     ///   Only the defined ports are OFF and are electrically isolated.</li><li>WAIT:
     ///   Only the defined ports are wait until triggered.</li></ul>
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid
     /// </remarks>        

     public void SystemSwitch (string systemSwitchState) 
     {
        // Switches outputs with one of the strings listed in the parameter docs: ON, OFF, SLEEP or
        // WAIT. The wrapper does not validate the value or change its case, so any other text is
        // judged by the driver alone.
        VerifyObjectState();

        
        // systemSwitchState reaches the driver exactly as given.
        int _tempStatus = RawSystemSwitch (systemSwitchState);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemSwitch"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Your instrument allows ON and OFF of individual (or a group of)
     ///  system outputs.
     /// </summary>
     /// <param name="systemSwitchState">
     ///   Turn the system outputs ON and OFF with the parameter in a string:<ul><li>ON:
     ///   Only the defined ports are ON.</li><li>OFF:
     ///   Only the defined ports are OFF.</li><li>SLEEP:
     ///   Only the defined ports are OFF and are electrically isolated.</li><li>WAIT:
     ///   Only the defined ports are wait until triggered.</li></ul>
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemSwitch (string systemSwitchState)
		  {
			// The status goes back unchanged.
			int _retVal = hp81200_systemSwitch (ViSessionHandle, systemSwitchState);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Returns a string to visualize if the systemSwitchState is in
     ///  on/off mode.
     /// </summary>
     /// <param name="systemSwitchState">
     ///   Returns the systemSwitchState string to visualize.
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid
     /// </remarks>        

     public void SystemSwitchQ (StringBuilder systemSwitchState) 
     {
        // Reads the switch state text into systemSwitchState. The caller supplies the builder and
        // its capacity, and nothing here clears or trims it.
        VerifyObjectState();

        
        int _tempStatus = RawSystemSwitchQ (systemSwitchState);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemSwitchQ"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Returns a string to visualize if the systemSwitchState is in
     ///  on/off mode.
     /// </summary>
     /// <param name="systemSwitchState">
     ///   Returns the systemSwitchState string to visualize.
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemSwitchQ (StringBuilder systemSwitchState)
		  {
			// The driver writes into the caller's builder directly.
			int _retVal = hp81200_systemSwitch_Q (ViSessionHandle, systemSwitchState);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Returns the list of all (single, timing, format, output) ports
     ///  present on the instrument.
     /// </summary>
     /// <param name="availablePortClasses">
     ///   Returns the port classes string.
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid
     /// </remarks>        

     public void AvailablePortClassesQ (StringBuilder availablePortClasses) 
     {
        // Reads the port class list into availablePortClasses. A list of every port can be long,
        // so the caller's builder capacity has to cover the largest instrument configuration,
        // since the wrapper does not grow it.
        VerifyObjectState();

        
        int _tempStatus = RawAvailablePortClassesQ (availablePortClasses);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "AvailablePortClassesQ"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Returns the list of all (single, timing, format, output) ports
     ///  present on the instrument.
     /// </summary>
     /// <param name="availablePortClasses">
     ///   Returns the port classes string.
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawAvailablePortClassesQ (StringBuilder availablePortClasses)
		  {
			// The driver writes into the caller's builder directly.
			int _retVal = hp81200_availablePortClasses_Q (ViSessionHandle, availablePortClasses);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Sets the system clock source.
     /// </summary>
     /// <param name="clockSource">
     ///   <ul><li>INTERNAL:
     ///   Select the internal clock source.</li><li>EXTERNAL:
     ///   Select the external clock source.</li><li>EXTREF:
     ///   Select an external clock reference.</li></ul>
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid
     /// </remarks>        

     public void SystemClkSource (string clockSource) 
     {
        // Selects the clock source with INTERNAL, EXTERNAL or EXTREF, passed as given. Per the
        // summaries of SystemPeriodQ and SystemFrequencyQ, the clock source is one of the settings
        // those readings are derived from, so read them again after changing it.
        VerifyObjectState();

        
        // clockSource is not validated or case-folded here.
        int _tempStatus = RawSystemClkSource (clockSource);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemClkSource"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Sets the system clock source.
     /// </summary>
     /// <param name="clockSource">
     ///   <ul><li>INTERNAL:
     ///   Select the internal clock source.</li><li>EXTERNAL:
     ///   Select the external clock source.</li><li>EXTREF:
     ///   Select an external clock reference.</li></ul>
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemClkSource (string clockSource)
		  {
			// The status goes back unchanged.
			int _retVal = hp81200_systemClkSource (ViSessionHandle, clockSource);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Returns the current system clock source.
     /// </summary>
     /// <param name="clockSource">
     ///   <ul><li>INTERNAL:
     ///   Select the internal clock source.</li><li>EXTERNAL:
     ///   Select the external clock source.</li><li>EXTREF:
     ///   Select an external clock reference.</li></ul>
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid
     /// </remarks>        

     public void SystemClkSourceQ (StringBuilder clockSource) 
     {
        // Reads the current clock source into clockSource. The builder must hold the longest of
        // the documented names, and the wrapper does not size it.
        VerifyObjectState();

        
        int _tempStatus = RawSystemClkSourceQ (clockSource);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemClkSourceQ"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Returns the current system clock source.
     /// </summary>
     /// <param name="clockSource">
     ///   <ul><li>INTERNAL:
     ///   Select the internal clock source.</li><li>EXTERNAL:
     ///   Select the external clock source.</li><li>EXTREF:
     ///   Select an external clock reference.</li></ul>
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemClkSourceQ (StringBuilder clockSource)
		  {
			// The driver writes into the caller's builder directly.
			int _retVal = hp81200_systemClkSource_Q (ViSessionHandle, clockSource);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Returns whether an external reference clock is detected.
     /// </summary>

     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid
     /// </remarks>        

     public void SystemReferenceClkDetect () 
     {
        // The driver call takes no output argument, so any detection result can only come back in
        // its status. That status is kept in LastStatusCode and turns into an exception only when
        // VisaUtil.Failed flags it, so a caller reads LastStatusCode to learn the outcome.
        VerifyObjectState();

        
        int _tempStatus = RawSystemReferenceClkDetect ();

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemReferenceClkDetect"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Returns whether an external reference clock is detected.
     /// </summary>

     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemReferenceClkDetect ()
		  {
			// The status goes back unchanged and is the only result of this call.
			int _retVal = hp81200_systemReferenceClkDetect (ViSessionHandle);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Returns whether an external clock is detected.
     /// </summary>

     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid
     /// </remarks>        

     public void SystemExternClkDetect () 
     {
        // Works like SystemReferenceClkDetect: the result lives only in the status, which the
        // caller reads from LastStatusCode after a normal return.
        VerifyObjectState();

        
        int _tempStatus = RawSystemExternClkDetect ();

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemExternClkDetect"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Returns whether an external clock is detected.
     /// </summary>

     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemExternClkDetect ()
		  {
			// The status goes back unchanged and is the only result of this call.
			int _retVal = hp81200_systemExternClkDetect (ViSessionHandle);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Your instrument allows programming of the external clock input
     ///  termination voltage.
     /// </summary>
     /// <param name="terminationVoltage">
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid
     /// </remarks>        

     public void SystemClkInputTermVoltage (double terminationVoltage) 
     {
        // Sets the external clock input termination voltage. terminationVoltage is passed without
        // a range check here, so any limit is applied on the driver side and reported through the
        // status.
        VerifyObjectState();

        
        int _tempStatus = RawSystemClkInputTermVoltage (terminationVoltage);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemClkInputTermVoltage"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Your instrument allows programming of the external clock input
     ///  termination voltage.
     /// </summary>
     /// <param name="terminationVoltage">
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemClkInputTermVoltage (double terminationVoltage)
		  {
			// The status goes back unchanged.
			int _retVal = hp81200_systemClkInputTermVoltage (ViSessionHandle, terminationVoltage);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Your instrument allows programming of the external clock input
     ///  termination voltage.
     /// </summary>
     /// <param name="terminationVoltage">
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid
     /// </remarks>        

     public void SystemClkInputTermVoltageQ (ref double terminationVoltage) 
     {
        // Reads the termination voltage into terminationVoltage, which is written through the
        // reference and should not be read when this throws.
        VerifyObjectState();

        
        int _tempStatus = RawSystemClkInputTermVoltageQ (ref terminationVoltage);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemClkInputTermVoltageQ"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Your instrument allows programming of the external clock input
     ///  termination voltage.
     /// </summary>
     /// <param name="terminationVoltage">
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemClkInputTermVoltageQ (ref double terminationVoltage)
		  {
			// The reference is handed straight to the driver.
			int _retVal = hp81200_systemClkInputTermVoltage_Q (ViSessionHandle, ref terminationVoltage);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Sets the input trigger source.
     /// </summary>
     /// <param name="triggerInputSource">
     ///   <ul><li>INTERNAL:
     ///   Select the internal trigger source.</li><li>EXTERNAL:
     ///   Select the external trigger source.</li></ul>
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid
     /// </remarks>        

     public void SystemTriggerInputSource (string triggerInputSource) 
     {
        // Selects the trigger input source with INTERNAL or EXTERNAL, passed as given without
        // validation.
        VerifyObjectState();

        
        int _tempStatus = RawSystemTriggerInputSource (triggerInputSource);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemTriggerInputSource"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Sets the input trigger source.
     /// </summary>
     /// <param name="triggerInputSource">
     ///   <ul><li>INTERNAL:
     ///   Select the internal trigger source.</li><li>EXTERNAL:
     ///   Select the external trigger source.</li></ul>
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemTriggerInputSource (string triggerInputSource)
		  {
			// The status goes back unchanged.
			int _retVal = hp81200_systemTriggerInputSource (ViSessionHandle, triggerInputSource);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  Returns the current input trigger source.
     /// </summary>
     /// <param name="triggerInputSource">
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid
     /// </remarks>        

     public void SystemTriggerInputSourceQ (StringBuilder triggerInputSource) 
     {
        // Reads the trigger input source into triggerInputSource. The caller supplies the builder
        // and its capacity.
        VerifyObjectState();

        
        int _tempStatus = RawSystemTriggerInputSourceQ (triggerInputSource);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemTriggerInputSourceQ"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  Returns the current input trigger source.
     /// </summary>
     /// <param name="triggerInputSource">
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemTriggerInputSourceQ (StringBuilder triggerInputSource)
		  {
			// The driver writes into the caller's builder directly.
			int _retVal = hp81200_systemTriggerInputSource_Q (ViSessionHandle, triggerInputSource);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  This command is not supported on modular instruments.
     /// </summary>
     /// <param name="triggerInputSense">
     ///   The only relevant trigger sense for 81130A is EDGE because the
     ///   instrument creates clocks on edges of the external trigger input.
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid<BR> 
     ///  ( VI_ERROR_PARAMETER3 ) - invalid trigger senses<BR> 
     ///  ( VI_ERROR_CSPECIFIC ) - Not supported by modular instrument
     /// </remarks>        

     public void SystemTriggerInputSense (string triggerInputSense) 
     {
        // Not supported on modular instruments, per the summary. The call still reaches the
        // driver, and the remarks list VI_ERROR_PARAMETER3 for an invalid sense and
        // VI_ERROR_CSPECIFIC for the unsupported case, so the code in the exception tells the two
        // apart.
        VerifyObjectState();

        
        int _tempStatus = RawSystemTriggerInputSense (triggerInputSense);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemTriggerInputSense"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  This command is not supported on modular instruments.
     /// </summary>
     /// <param name="triggerInputSense">
     ///   The only relevant trigger sense for 81130A is EDGE because the
     ///   instrument creates clocks on edges of the external trigger input.
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemTriggerInputSense (string triggerInputSense)
		  {
			// The status goes back unchanged.
			int _retVal = hp81200_systemTriggerInputSense (ViSessionHandle, triggerInputSense);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  This command is not supported on modular instruments.
     /// </summary>
     /// <param name="triggerInputSense">
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid<BR> 
     ///  ( VI_ERROR_CSPECIFIC ) - Not supported by modular instrument
     /// </remarks>        

     public void SystemTriggerInputSenseQ (StringBuilder triggerInputSense) 
     {
        // Not supported on modular instruments. The refusal arrives as a status, and
        // triggerInputSense should not be read when this throws.
        VerifyObjectState();

        
        int _tempStatus = RawSystemTriggerInputSenseQ (triggerInputSense);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemTriggerInputSenseQ"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  This command is not supported on modular instruments.
     /// </summary>
     /// <param name="triggerInputSense">
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemTriggerInputSenseQ (StringBuilder triggerInputSense)
		  {
			// The driver writes into the caller's builder directly.
			int _retVal = hp81200_systemTriggerInputSense_Q (ViSessionHandle, triggerInputSense);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  This command is not supported on modular instruments.
     /// </summary>
     /// <param name="threshold">
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid<BR> 
     ///  ( VI_ERROR_CSPECIFIC ) - Not supported by modular instrument
     /// </remarks>        

     public void SystemTriggerInputThreshold (double threshold) 
     {
        // Not supported on modular instruments. threshold is still sent, and the refusal comes
        // back as VI_ERROR_CSPECIFIC in the exception.
        VerifyObjectState();

        
        int _tempStatus = RawSystemTriggerInputThreshold (threshold);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemTriggerInputThreshold"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  This command is not supported on modular instruments.
     /// </summary>
     /// <param name="threshold">
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemTriggerInputThreshold (double threshold)
		  {
			// The status goes back unchanged.
			int _retVal = hp81200_systemTriggerInputThreshold (ViSessionHandle, threshold);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  This command is not supported on modular instruments.
     /// </summary>
     /// <param name="threshold">
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid<BR> 
     ///  ( VI_ERROR_CSPECIFIC ) - Not supported by modular instrument
     /// </remarks>        

     public void SystemTriggerInputThresholdQ (ref double threshold) 
     {
        // Not supported on modular instruments. threshold is written through the reference and
        // should not be read when this throws.
        VerifyObjectState();

        
        int _tempStatus = RawSystemTriggerInputThresholdQ (ref threshold);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemTriggerInputThresholdQ"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
     /// <summary>
     ///  This command is not supported on modular instruments.
     /// </summary>
     /// <param name="threshold">
     /// </param>     
     /// <returns>
     /// return type = Integer <br>
     ///         vi = Instrument Handle
     /// </returns>

   
     private int RawSystemTriggerInputThresholdQ (ref double threshold)
		  {
			// The reference is handed straight to the driver.
			int _retVal = hp81200_systemTriggerInputThreshold_Q (ViSessionHandle, ref threshold);
       
            // return back to the caller.
		    return _retVal;

		  }

     /// <summary>
     ///  This command is not supported on modular instruments.
     /// </summary>
     /// <param name="terminationVoltage">
     /// </param>     
     /// <remarks>
     ///  ( VI_ERROR_INV_OBJECT ) - the instrument handle is not valid<BR> 
     ///  ( VI_ERROR_CSPECIFIC ) - Not supported by modular instrument
     /// </remarks>        

     public void SystemTriggerInputTermVoltage (double terminationVoltage) 
     {
        // Not supported on modular instruments. The value is still sent, and the refusal surfaces
        // as a VxipnpException carrying VI_ERROR_CSPECIFIC.
        VerifyObjectState();

        
        int _tempStatus = RawSystemTriggerInputTermVoltage (terminationVoltage);

        // save the latest status code
        SetLastStatusCode((int) _tempStatus);

        // Check the instrument status.
        if (VisaUtil.Failed((int)_tempStatus))
        {
           string _errorMessage = null;
           string _vendorPrefix = Rm.GetString("Driver_ErrorReturned");
           
           // Wrap access to the instrument in a try-catch to ignore
           // exceptions caused by error 1073676290 "Query unterminated"
           // which occur when you attempt to invoke a Utility function
           // or get the LastErrorMessage with no instrument connection..
           try
           {
              RawErrorMessage(LastStatusCode, ref _errorMessage);
           }
           catch(Exception)
           {}
           
           // The literal names this method in the message and must match it.
           string _errorPostfix = 
              String.Format(_vendorPrefix, new object[] {_tempStatus, "VXIplug&play", "SystemTriggerInputTermVoltage"});                       

            if (_errorMessage != null)
            {
                _errorPostfix = _errorMessage + "\n" + _errorPostfix;
            }
 
           throw(new VxipnpException( _errorPostfix, _tempStatus ));
         }

      }
    
    }//end of class
}//end of namespace
