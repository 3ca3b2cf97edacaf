using System;
using System.Text;
using System.Resources;
using Agilent.TMFramework.InstrumentIO;
using Agilent.TMFramework.InstrumentInterfaces;
using Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers;

namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
    #region Class Hp81200
    /// <summary>
    /// Provides a means for controlling and communicating with an instrument using VPP-3.3.1 functions.
    /// </summary>
    /// <remarks>
    /// Methods in this class are broken up into two categories: public and raw methods.
    ///
    /// <para>
    /// Each public method provides the functionality of its associated VPP-3.3.1 function
    /// but takes parameters as defined by the VPP-3.3.1 specification.
    /// Raw methods are provided in this class which wrap VVP calls by converting parameters. Raw methods
    /// are declared private within the class and are exposed indirectly through public methods.
    /// Subclasses based on this class can declare raw methods
    /// as public.</para>
    ///
    /// <para>
    /// An alternative way to use this class is to inherit from it and create public methods that
    /// provide the same functionality as public methods in this class but which take fewer and/or
    /// simpler parameters. Such wrappers are useful in environments that do not easily handle the C-style
    /// parameters used in this class.</para>
    ///
    /// </remarks>
    public partial class Hp81200 : VxipnpDriver
    {
        #region Interface function ConnectorInputPolarity
        /// <summary>
        /// Provides a means for invoking the hp81200_connectorInputPolarity function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_connectorInputPolarity.
        ///
        /// <para>
        /// Sets sampling polarity of a specified data input to hp81200.<br>Example:</br></para>
        ///
        /// <para><code>System.Text.StringBuilder polarity = new System.Text.StringBuilder (256);
        /// driver.ConnectorInputPolarity(1, 1, 1, "pos");
        /// driver.ConnectorInputPolarityQ(1, 1, 1, polarity);
        /// System.Console.WriteLine(polarity.ToString());</code></para>
        /// </remarks>
        public void ConnectorInputPolarity( 
            int clockGroupNumber
            , int moduleNumber
            , int connectorNumber
            , string polarity
            )
        {
            // Any exception raised here leaves the instrument untouched and LastStatusCode
            // unchanged, because the session handle is read and the status recorded only after
            // this returns.
            VerifyObjectState();
            
            // The raw call reports a bad status only through its int return value. Every check on
            // that status happens in this method.
            int returnValue = RawConnectorInputPolarity(clockGroupNumber,moduleNumber,connectorNumber,polarity);
            // The status is recorded for every outcome, success included, and before the failure
            // check. The message lookup below reads LastStatusCode rather than returnValue, so
            // moving this line below the check would look up a stale code.
            SetLastStatusCode( returnValue );

            // Only codes that VisaUtil.Failed treats as failures raise an exception. Any other
            // code returns normally, and the caller sees it only through LastStatusCode.
            if( VisaUtil.Failed ( returnValue ) )
            {
                // This stays null if the lookup fails or throws. In that case the exception
                // message is only the formatted text built below.
                string errorMessage = null;
                // The string under Driver_ErrorReturned is used as a composite format and is fed
                // three arguments below: the status code, the text VXIplug&play, and this
                // wrapper's name.
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                // Any exception from the text lookup is swallowed. That way the caller receives
                // the driver status from the original call, not a secondary fault from reading its
                // description.
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                // The name literal is what identifies this wrapper in the message. Keep it in step
                // with the method name if the method is renamed.
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","ConnectorInputPolarity");
                // The driver's own text goes first and the generic line second, joined by "\n".
                // For example, lookup text "X" produces "X\n" followed by the formatted line.
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                // The numeric status travels with the exception, so callers can branch on the code
                // without parsing the message.
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_connectorInputPolarity function.
        /// </summary>
        /// <remarks>
        /// Do not use this method. 
        /// Instead, use the ConnectorInputPolarity(..) method. This method provides a means for invoking the 
        /// VPP-3.3.1 function hp81200_connectorInputPolarity.
        /// </remarks>
        private int RawConnectorInputPolarity(
            int clockGroupNumber
            , int moduleNumber
            , int connectorNumber
            , string polarity
            )
        {
            // The session handle always comes first and the other arguments are passed by
            // position. Clock group, module and connector are all ints, so swapping two of them
            // still compiles but addresses a different connector.
            int returnValue = hp81200_connectorInputPolarity( this.ViSessionHandle,clockGroupNumber,moduleNumber,connectorNumber,polarity);
            // The status is returned unchecked and is not recorded. Any caller of this raw method,
            // including a subclass that makes it public, has to apply its own status check.
            return returnValue;
        }

        #endregion

        #region Interface function ConnectorInputPolarityQ
        /// <summary>
        /// Provides a means for invoking the hp81200_connectorInputPolarity_Q function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_connectorInputPolarity_Q.
        ///
        /// <para>
        /// Queries sampling polarity of a specified data input to hp81200.<br>Example:</br></para>
        ///
        /// <para><code>System.Text.StringBuilder polarity = new System.Text.StringBuilder (256);
        /// driver.ConnectorInputPolarity(1, 1, 1, "pos");
        /// driver.ConnectorInputPolarityQ(1, 1, 1, polarity);
        /// System.Console.WriteLine(polarity.ToString());</code></para>
        /// </remarks>
        public void ConnectorInputPolarityQ( 
            int clockGroupNumber
            , int moduleNumber
            , int connectorNumber
            , StringBuilder polarity
            )
        {
            // The object state is checked before the caller's buffer is handed to the driver.
            VerifyObjectState();
            
            // polarity is a caller-owned buffer that the native query writes into. Nothing here
            // sizes or clears it, so the caller must give it enough capacity; the examples use
            // 256.
            int returnValue = RawConnectorInputPolarityQ(clockGroupNumber,moduleNumber,connectorNumber,polarity);
            // The status is recorded before any exception, so LastStatusCode reflects this query
            // even when the buffer holds no usable result.
            SetLastStatusCode( returnValue );

            // When this throws, whatever is in the buffer must not be read as a polarity.
            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                // The name literal carries the Q suffix, which distinguishes query failures from
                // failures of the matching set call.
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","ConnectorInputPolarityQ");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_connectorInputPolarity_Q function.
        /// </summary>
        /// <remarks>
        /// Do not use this method. 
        /// Instead, use the ConnectorInputPolarityQ(..) method. This method provides a means for invoking the 
        /// VPP-3.3.1 function hp81200_connectorInputPolarity_Q.
        /// </remarks>
        private int RawConnectorInputPolarityQ(
            int clockGroupNumber
            , int moduleNumber
            , int connectorNumber
            , StringBuilder polarity
            )
        {
            // The buffer reference is passed straight through with no copy made here. The text the
            // driver writes ends up in the caller's StringBuilder.
            int returnValue = hp81200_connectorInputPolarity_Q( this.ViSessionHandle,clockGroupNumber,moduleNumber,connectorNumber,polarity);
            return returnValue;
        }

        #endregion

        #region Interface function ConnectorInputType
        /// <summary>
        /// Provides a means for invoking the hp81200_connectorInputType function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_connectorInputType.
        ///
        /// <para>
        /// Sets mode for a specified data input to hp81200.<br>Example:</br></para>
        ///
        /// <para><code>driver.ConnectorInputType(1, 1, 1, "nrz");</code></para>
        /// </remarks>
        public void ConnectorInputType( 
            int clockGroupNumber
            , int moduleNumber
            , int connectorNumber
            , string sampleType
            )
        {
            // State is checked before the mode text is sent, so a refused call leaves the
            // connector's mode as it was.
            VerifyObjectState();
            
            // sampleType is forwarded as text with no validation here. An unsupported value
            // surfaces only as a failed status from the driver.
            int returnValue = RawConnectorInputType(clockGroupNumber,moduleNumber,connectorNumber,sampleType);
            // The status is recorded even on success, so a later read of LastStatusCode refers to
            // this call until another wrapper runs.
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","ConnectorInputType");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                // Callers that set several connectors in a loop stop at the first failure.
                // Connectors set earlier in the loop keep their new mode.
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_connectorInputType function.
        /// </summary>
        /// <remarks>
        /// Do not use this method. 
        /// Instead, use the ConnectorInputType(..) method. This method provides a means for invoking the 
        /// VPP-3.3.1 function hp81200_connectorInputType.
        /// </remarks>
        private int RawConnectorInputType(
            int clockGroupNumber
            , int moduleNumber
            , int connectorNumber
            , string sampleType
            )
        {
            // Clock group, module and connector share the int type and are passed by position.
            // Keep this order in step with ConnectorInputTypeQ so a set and its query address the
            // same connector.
            int returnValue = hp81200_connectorInputType( this.ViSessionHandle,clockGroupNumber,moduleNumber,connectorNumber,sampleType);
            return returnValue;
        }

        #endregion

        #region Interface function ConnectorInputTypeQ
        /// <summary>
        /// Provides a means for invoking the hp81200_connectorInputType_Q function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_connectorInputType_Q.
        ///
        /// <para>
        /// Queries sample mode for a specified data input to hp81200.<br>Example:</br></para>
        ///
        /// <para><code>System.Text.StringBuilder sampleType = new System.Text.StringBuilder (256);
        /// driver.ConnectorInputType(1, 1, 1, "nrz");
        /// driver.ConnectorInputTypeQ(1, 1, 1, sampleType);
        /// System.Console.WriteLine(sampleType.ToString());</code></para>
        /// </remarks>
        public void ConnectorInputTypeQ( 
            int clockGroupNumber
            , int moduleNumber
            , int connectorNumber
            , StringBuilder sampleType
            )
        {
            // State is checked before the caller's buffer is passed on.
            VerifyObjectState();
            
            // sampleType is a caller-owned buffer filled by the driver. The examples allocate 256
            // characters for it.
            int returnValue = RawConnectorInputTypeQ(clockGroupNumber,moduleNumber,connectorNumber,sampleType);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","ConnectorInputTypeQ");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                // On failure the buffer's contents are undefined for this call. The exception
                // replaces the normal return.
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_connectorInputType_Q function.
        /// </summary>
        /// <remarks>
        /// Do not use this method. 
        /// Instead, use the ConnectorInputTypeQ(..) method. This method provides a means for invoking the 
        /// VPP-3.3.1 function hp81200_connectorInputType_Q.
        /// </remarks>
        private int RawConnectorInputTypeQ(
            int clockGroupNumber
            , int moduleNumber
            , int connectorNumber
            , StringBuilder sampleType
            )
        {
            // The handle comes first, and the buffer is passed by reference to the same
            // StringBuilder instance the caller holds.
            int returnValue = hp81200_connectorInputType_Q( this.ViSessionHandle,clockGroupNumber,moduleNumber,connectorNumber,sampleType);
            return returnValue;
        }

        #endregion

        #region Interface function ConnectorInputSenseVoltRange
        /// <summary>
        /// Provides a means for invoking the hp81200_connectorInputSenseVoltRange function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_connectorInputSenseVoltRange.
        ///
        /// <para>
        /// Sets the sample threshold voltage used by the input circuitry to determine 0s verses 1s.
        /// Valid only if the connectorInputType is set to singleEnd.<br>Example:</br></para>
        ///
        /// <para><code>driver.ConnectorInputSenseVoltRange(1, 1, 1, 1.2);</code></para>
        /// </remarks>
        public void ConnectorInputSenseVoltRange( 
            int clockGroupNumber
            , int moduleNumber
            , int connectorNumber
            , double voltageRange
            )
        {
            // The remarks tie this threshold to the single ended input type. This wrapper does not
            // check the type, so calling ConnectorInputType before this is left to the caller.
            VerifyObjectState();
            
            // voltageRange is forwarded as given, for example 1.2 in the remarks. Range limits, if
            // any, are enforced by the driver and come back only as a failed status.
            int returnValue = RawConnectorInputSenseVoltRange(clockGroupNumber,moduleNumber,connectorNumber,voltageRange);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","ConnectorInputSenseVoltRange");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                // The exception carries the status code, so a caller can tell a rejected value
                // from other failures by the code alone.
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_connectorInputSenseVoltRange function.
        /// </summary>
        private int RawConnectorInputSenseVoltRange(
            int clockGroupNumber
            , int moduleNumber
            , int connectorNumber
            , double voltageRange
            )
        {
            // The double is passed by value, so the driver cannot change the caller's variable
            // here, unlike the query form.
            int returnValue = hp81200_connectorInputSenseVoltRange( this.ViSessionHandle,clockGroupNumber,moduleNumber,connectorNumber,voltageRange);
            return returnValue;
        }

        #endregion

        #region Interface function ConnectorInputSenseVoltRangeQ
        /// <summary>
        /// Provides a means for invoking the hp81200_connectorInputSenseVoltRange_Q function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_connectorInputSenseVoltRange_Q.
        ///
        /// <para>
        /// Queries the sample threshold voltage used by the input circuitry to determine 0s
        /// verses 1s. Valid only if the connectorInputType is set to singleEnd.<br>Example:</br></para>
        ///
        /// <para><code>driver.ConnectorInputSenseVoltRange(1, 1, 1, 1.2);
        /// driver.ConnectorInputSenseVoltRangeQ(1, 1, 1, ref voltageRange);
        /// System.Console.WriteLine( "{0:g}", voltageRange);</code></para>
        /// </remarks>
        public void ConnectorInputSenseVoltRangeQ( 
            int clockGroupNumber
            , int moduleNumber
            , int connectorNumber
            , ref double voltageRange
            )
        {
            // State is checked before the ref argument is exposed to the driver.
            VerifyObjectState();
            
            // The result comes back through the ref argument. Read it only after this method
            // returns without throwing.
            int returnValue = RawConnectorInputSenseVoltRangeQ(clockGroupNumber,moduleNumber,connectorNumber,ref voltageRange);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","ConnectorInputSenseVoltRangeQ");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                // After this throw, voltageRange holds whatever the native call left there, which
                // is not a reading to rely on.
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_connectorInputSenseVoltRange_Q function.
        /// </summary>
        private int RawConnectorInputSenseVoltRangeQ(
            int clockGroupNumber
            , int moduleNumber
            , int connectorNumber
            , ref double voltageRange
            )
        {
            // The ref double lets the native query write the threshold directly into the caller's
            // variable.
            int returnValue = hp81200_connectorInputSenseVoltRange_Q( this.ViSessionHandle,clockGroupNumber,moduleNumber,connectorNumber,ref voltageRange);
            return returnValue;
        }

        #endregion

        #region Interface function SystemExternClkDetectQ
        /// <summary>
        /// Provides a means for invoking the hp81200_systemExternClkDetect_Q function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_systemExternClkDetect_Q.
        ///
        /// <para>
        /// Returns the "raw" external clock frequency divided down to be within the valid range for
        /// the multiplier in hp81200.<br>Example:</br></para>
        ///
        /// <para><code>driver.SystemExternClkDetectQ(ref externalFrequency);
        /// System.Console.WriteLine( "{0:g}", externalFrequency);</code></para>
        /// </remarks>
        public void SystemExternClkDetectQ( 
            ref double externalFrequency
            )
        {
            // State is checked before the frequency query reaches the session.
            VerifyObjectState();
            
            // externalFrequency is the only output. Per the remarks it holds the external clock
            // already divided down into the multiplier's valid range, not the raw input frequency.
            int returnValue = RawSystemExternClkDetectQ(ref externalFrequency);
            // The status of the detection is kept in LastStatusCode even if no exception follows.
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","SystemExternClkDetectQ");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                // If detection fails, the exception is the only result, and the ref argument must
                // not be taken as a frequency.
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_systemExternClkDetect_Q function.
        /// </summary>
        private int RawSystemExternClkDetectQ(
            ref double externalFrequency
            )
        {
            // This passes only the handle and the ref double. Unlike the connector calls, there is
            // no clock group, module or connector index.
            int returnValue = hp81200_systemExternClkDetect_Q( this.ViSessionHandle,ref externalFrequency);
            return returnValue;
        }

        #endregion

        #region Interface function SystemExternClkMultiplier
        /// <summary>
        /// Provides a means for invoking the hp81200_systemExternClkMultiplier function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_systemExternClkMultiplier.
        ///
        /// <para>
        /// Sets external clock source multiplier for hp81200.<br>Example:</br></para>
        ///
        /// <para><code>driver.SystemExternClkMultiplier(2.22);</code></para>
        /// </remarks>
        public void SystemExternClkMultiplier( 
            double multiplier
            )
        {
            // State is checked before the multiplier is sent.
            VerifyObjectState();
            
            // multiplier is forwarded unchanged; the example uses 2.22. No range check happens
            // here, so an out-of-range value is reported only through a failed status.
            int returnValue = RawSystemExternClkMultiplier(multiplier);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","SystemExternClkMultiplier");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                // When the multiplier is refused, the exception is raised after the status is
                // recorded, so LastStatusCode holds the code of the rejected set.
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_systemExternClkMultiplier function.
        /// </summary>
        private int RawSystemExternClkMultiplier(
            double multiplier
            )
        {
            // The double goes by value. Only the query form writes back to the caller.
            int returnValue = hp81200_systemExternClkMultiplier( this.ViSessionHandle,multiplier);
            return returnValue;
        }

        #endregion

        #region Interface function SystemExternClkMultiplierQ
        /// <summary>
        /// Provides a means for invoking the hp81200_systemExternClkMultiplier_Q function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_systemExternClkMultiplier_Q.
        ///
        /// <para>
        /// Queries external clock source multiplier for hp81200.<br>Example:</br></para>
        ///
        /// <para><code>driver.SystemExternClkMultiplier(2.22);
        /// driver.SystemExternClkMultiplierQ(ref multiplier);
        /// System.Console.WriteLine( "{0:g}", multiplier);</code></para>
        /// </remarks>
        public void SystemExternClkMultiplierQ( 
            ref double multiplier
            )
        {
            // State is checked before the caller's variable is handed to the driver.
            VerifyObjectState();
            
            // The read-back value arrives in multiplier through the ref argument. Use it only on a
            // normal return.
            int returnValue = RawSystemExternClkMultiplierQ(ref multiplier);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","SystemExternClkMultiplierQ");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_systemExternClkMultiplier_Q function.
        /// </summary>
        private int RawSystemExternClkMultiplierQ(
            ref double multiplier
            )
        {
            // The multiplier is written through the ref argument directly into the caller's
            // variable.
            int returnValue = hp81200_systemExternClkMultiplier_Q( this.ViSessionHandle,ref multiplier);
            return returnValue;
        }

        #endregion

        #region Interface function PortInputTermConfig
        /// <summary>
        /// Provides a means for invoking the hp81200_portInputTermConfig function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_portInputTermConfig.
        ///
        /// <para>
        /// Sets port termination configuration for a specified port.<br>Example:</br></para>
        ///
        /// <para><code>driver.PortInputTermConfig (1, "singleEnded50ohms");</code></para>
        /// </remarks>
        public void PortInputTermConfig( 
            int portNumber
            , string terminationConfig
            )
        {
            // State is checked before the port configuration is changed.
            VerifyObjectState();
            
            // A port is addressed by portNumber alone. terminationConfig is forwarded as text, so
            // its spelling and case must match what the driver accepts; the examples show both
            // "ohms" and "Ohms".
            int returnValue = RawPortInputTermConfig(portNumber,terminationConfig);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","PortInputTermConfig");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                // A failed configuration throws after the status is recorded, so the caller can
                // still inspect LastStatusCode inside a catch block.
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_portInputTermConfig function.
        /// </summary>
        /// <remarks>
        /// Do not use this method. 
        /// Instead, use the PortInputTermConfig(..) method. This method provides a means for invoking the 
        /// VPP-3.3.1 function hp81200_portInputTermConfig.
        /// </remarks>
        private int RawPortInputTermConfig(
            int portNumber
            , string terminationConfig
            )
        {
            // The handle comes first, then the port index and the configuration text.
            int returnValue = hp81200_portInputTermConfig( this.ViSessionHandle,portNumber,terminationConfig);
            return returnValue;
        }

        #endregion

        #region Interface function PortInputTermConfigQ
        /// <summary>
        /// Provides a means for invoking the hp81200_portInputTermConfig_Q function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_portInputTermConfig_Q.
        ///
        /// <para>
        /// Queries port termination configuration for a specified port.<br>Example:</br></para>
        ///
        /// <para><code>StringBuilder terminationConfig = new StringBuilder (256);
        /// driver.PortInputTermConfig (1, "singleEnded50ohms");
        /// driver.PortInputTermConfigQ (1, terminationConfig);
        /// System.Console.WriteLine( "{0}", terminationConfig.ToString() );</code></para>
        /// </remarks>
        public void PortInputTermConfigQ( 
            int portNumber
            , StringBuilder terminationConfig
            )
        {
            // State is checked before the caller's buffer is passed on.
            VerifyObjectState();
            
            // terminationConfig is a caller-supplied buffer the driver fills. The examples size it
            // at 256 characters.
            int returnValue = RawPortInputTermConfigQ(portNumber,terminationConfig);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","PortInputTermConfigQ");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                // On failure the buffer is not a valid configuration string.
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_portInputTermConfig_Q function.
        /// </summary>
        /// <remarks>
        /// Do not use this method. 
        /// Instead, use the PortInputTermConfigQ(..) method. This method provides a means for invoking the 
        /// VPP-3.3.1 function hp81200_portInputTermConfig_Q.
        /// </remarks>
        private int RawPortInputTermConfigQ(
            int portNumber
            , StringBuilder terminationConfig
            )
        {
            // The same StringBuilder instance the caller holds is passed to the driver.
            int returnValue = hp81200_portInputTermConfig_Q( this.ViSessionHandle,portNumber,terminationConfig);
            return returnValue;
        }

        #endregion

        #region Interface function PortInputDiffImpedance
        /// <summary>
        /// Provides a means for invoking the hp81200_portInputDiffImpedance function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_portInputDiffImpedance.
        ///
        /// <para>
        /// Sets port impedance of specified port in hp81200, if the port termination configuration
        /// is "differential".<br>Example:</br></para>
        ///
        /// <para><code>driver.PortInputDiffImpedance (1, 100);</code></para>
        /// </remarks>
        public void PortInputDiffImpedance( 
            int portNumber
            , double differentialImpedance
            )
        {
            // The remarks make this meaningful only while the port termination is "differential".
            // Nothing here checks that, so set the configuration through PortInputTermConfig
            // first.
            VerifyObjectState();
            
            // differentialImpedance is forwarded unchanged, for example 100 in the remarks.
            // Rejection comes back only as a failed status.
            int returnValue = RawPortInputDiffImpedance(portNumber,differentialImpedance);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","PortInputDiffImpedance");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_portInputDiffImpedance function.
        /// </summary>
        private int RawPortInputDiffImpedance(
            int portNumber
            , double differentialImpedance
            )
        {
            // The double is passed by value, after the handle and the port index.
            int returnValue = hp81200_portInputDiffImpedance( this.ViSessionHandle,portNumber,differentialImpedance);
            return returnValue;
        }

        #endregion

        #region Interface function PortInputDiffImpedanceQ
        /// <summary>
        /// Provides a means for invoking the hp81200_portInputDiffImpedance_Q function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_portInputDiffImpedance_Q.
        ///
        /// <para>
        /// Queries port differential impedance for a specified port in hp81200. Valid only if port
        /// termination configuration is "differential".<br>Example:</br></para>
        ///
        /// <para><code>driver.PortInputDiffImpedance (1, 100);
        /// driver.PortInputDiffImpedanceQ (1, ref differentialImpedance);
        /// System.Console.WriteLine( "{0:g}", differentialImpedance);</code></para>
        /// </remarks>
        public void PortInputDiffImpedanceQ( 
            int portNumber
            , ref double differentialImpedance
            )
        {
            // State is checked before the impedance query is issued.
            VerifyObjectState();
            
            // The impedance comes back through the ref argument. Per the remarks it is valid only
            // under differential termination.
            int returnValue = RawPortInputDiffImpedanceQ(portNumber,ref differentialImpedance);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","PortInputDiffImpedanceQ");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                // After this throw, the ref argument does not hold a usable impedance.
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_portInputDiffImpedance_Q function.
        /// </summary>
        private int RawPortInputDiffImpedanceQ(
            int portNumber
            , ref double differentialImpedance
            )
        {
            // The query writes straight into the caller's double through the ref argument.
            int returnValue = hp81200_portInputDiffImpedance_Q( this.ViSessionHandle,portNumber,ref differentialImpedance);
            return returnValue;
        }

        #endregion

        #region Interface function TerminalInputTermConfig
        /// <summary>
        /// Provides a means for invoking the hp81200_terminalInputTermConfig function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_terminalInputTermConfig.
        ///
        /// <para>
        /// Sets termination configuration for a specified terminal.<br>Example:</br></para>
        ///
        /// <para><code>driver.TerminalInputTermConfig (1, 1, "singleEnded50Ohms");</code></para>
        /// </remarks>
        public void TerminalInputTermConfig( 
            int portNumber
            , int terminalNumber
            , string terminationConfig
            )
        {
            // State is checked before the terminal configuration changes.
            VerifyObjectState();
            
            // A terminal is addressed by port and then terminal number. Both are ints, so swapping
            // them still compiles and addresses another terminal.
            int returnValue = RawTerminalInputTermConfig(portNumber,terminalNumber,terminationConfig);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","TerminalInputTermConfig");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                // The status is recorded before this throw, so LastStatusCode matches the
                // exception's code.
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_terminalInputTermConfig function.
        /// </summary>
        /// <remarks>
        /// Do not use this method. 
        /// Instead, use the TerminalInputTermConfig(..) method. This method provides a means for invoking the 
        /// VPP-3.3.1 function hp81200_terminalInputTermConfig.
        /// </remarks>
        private int RawTerminalInputTermConfig(
            int portNumber
            , int terminalNumber
            , string terminationConfig
            )
        {
            // Port number precedes terminal number in this call. Keep that order identical in the
            // query form.
            int returnValue = hp81200_terminalInputTermConfig( this.ViSessionHandle,portNumber,terminalNumber,terminationConfig);
            return returnValue;
        }

        #endregion

        #region Interface function TerminalInputTermConfigQ
        /// <summary>
        /// Provides a means for invoking the hp81200_terminalInputTermConfig_Q function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_terminalInputTermConfig_Q.
        ///
        /// <para>
        /// Queries termination configuration for a specified terminal.<br>Example:</br></para>
        ///
        /// <para><code>System.Text.StringBuilder terminationConfig = new System.Text.StringBuilder (256);
        /// driver.TerminalInputTermConfig (1, 1, "singleEnded50Ohms");
        /// driver.TerminalInputTermConfigQ (1, 1, terminationConfig);
        /// System.Console.WriteLine(terminationConfig.ToString());</code></para>
        /// </remarks>
        public void TerminalInputTermConfigQ( 
            int portNumber
            , int terminalNumber
            , StringBuilder terminationConfig
            )
        {
            // State is checked before the caller's buffer is handed over.
            VerifyObjectState();
            
            // terminationConfig is filled by the driver, and the caller decides its capacity; the
            // examples use 256.
            int returnValue = RawTerminalInputTermConfigQ(portNumber,terminalNumber,terminationConfig);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","TerminalInputTermConfigQ");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                // On failure the buffer contents are not a valid configuration.
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_terminalInputTermConfig_Q function.
        /// </summary>
        /// <remarks>
        /// Do not use this method. 
        /// Instead, use the TerminalInputTermConfigQ(..) method. This method provides a means for invoking the 
        /// VPP-3.3.1 function hp81200_terminalInputTermConfig_Q.
        /// </remarks>
        private int RawTerminalInputTermConfigQ(
            int portNumber
            , int terminalNumber
            , StringBuilder terminationConfig
            )
        {
            // The handle comes first, then port, terminal, and the caller's buffer.
            int returnValue = hp81200_terminalInputTermConfig_Q( this.ViSessionHandle,portNumber,terminalNumber,terminationConfig);
            return returnValue;
        }

        #endregion

        #region Interface function TerminalInputDiffImpedance
        /// <summary>
        /// Provides a means for invoking the hp81200_terminalInputDiffImpedance function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_terminalInputDiffImpedance.
        ///
        /// <para>
        /// Sets terminal impedance of specified terminal in hp81200, if the port termination
        /// configuration is "differential".<br>Example:</br></para>
        ///
        /// <para><code>System.Text.StringBuilder terminationConfig = new System.Text.StringBuilder (256);
        /// driver.TerminalInputDiffImpedance (1, 1, 100);</code></para>
        /// </remarks>
        public void TerminalInputDiffImpedance( 
            int portNumber
            , int terminalNumber
            , double differentialImpedance
            )
        {
            // The remarks make this valid only under differential termination. The wrapper does
            // not check, so configure the terminal first.
            VerifyObjectState();
            
            // The impedance is forwarded unchanged, for example 100. The StringBuilder in the
            // remarks example is never passed to this method.
            int returnValue = RawTerminalInputDiffImpedance(portNumber,terminalNumber,differentialImpedance);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","TerminalInputDiffImpedance");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_terminalInputDiffImpedance function.
        /// </summary>
        private int RawTerminalInputDiffImpedance(
            int portNumber
            , int terminalNumber
            , double differentialImpedance
            )
        {
            // Arguments go by position after the handle: port, terminal, then the double.
            int returnValue = hp81200_terminalInputDiffImpedance( this.ViSessionHandle,portNumber,terminalNumber,differentialImpedance);
            return returnValue;
        }

        #endregion

        #region Interface function TerminalInputDiffImpedanceQ
        /// <summary>
        /// Provides a means for invoking the hp81200_terminalInputDiffImpedance_Q function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_terminalInputDiffImpedance_Q.
        ///
        /// <para>
        /// Queries and returns differential impedance of the specifed terminal. Valid only if the
        /// termination configuration is differential.<br>Example:</br></para>
        ///
        /// <para><code>driver.TerminalInputDiffImpedance (1, 1, 100);
        /// driver.TerminalInputDiffImpedanceQ (1, 1, ref differentialImpedance);
        /// System.Console.WriteLine( "{0:g}", differentialImpedance);</code></para>
        /// </remarks>
        public void TerminalInputDiffImpedanceQ( 
            int portNumber
            , int terminalNumber
            , ref double differentialImpedance
            )
        {
            // State is checked before the ref argument reaches the driver.
            VerifyObjectState();
            
            // The result arrives through the ref argument. Read it only on a normal return.
            int returnValue = RawTerminalInputDiffImpedanceQ(portNumber,terminalNumber,ref differentialImpedance);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","TerminalInputDiffImpedanceQ");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                // A thrown failure means the ref argument holds no reading.
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_terminalInputDiffImpedance_Q function.
        /// </summary>
        private int RawTerminalInputDiffImpedanceQ(
            int portNumber
            , int terminalNumber
            , ref double differentialImpedance
            )
        {
            // The native query writes the terminal's impedance into the caller's double.
            int returnValue = hp81200_terminalInputDiffImpedance_Q( this.ViSessionHandle,portNumber,terminalNumber,ref differentialImpedance);
            return returnValue;
        }

        #endregion

        #region Interface function ConnectorInputTermConfig
        /// <summary>
        /// Provides a means for invoking the hp81200_connectorInputTermConfig function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_connectorInputTermConfig.
        ///
        /// <para>
        /// Sets termination configuration for a specified connector.<br>Example:</br></para>
        ///
        /// <para><code>driver.ConnectorInputTermConfig (1, 1, 1, "singleEnded50Ohms");</code></para>
        /// </remarks>
        public void ConnectorInputTermConfig( 
            int clockGroupNumber
            , int moduleNumber
            , int connectorNumber
            , string terminationConfig
            )
        {
            // State is checked before the connector configuration changes.
            VerifyObjectState();
            
            // This uses the same three-part address as the connector input calls: clock group,
            // module, connector. Configuration text is passed without validation.
            int returnValue = RawConnectorInputTermConfig(clockGroupNumber,moduleNumber,connectorNumber,terminationConfig);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","ConnectorInputTermConfig");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                // A rejected configuration surfaces only here, with the driver's own code
                // attached.
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_connectorInputTermConfig function.
        /// </summary>
        /// <remarks>
        /// Do not use this method. 
        /// Instead, use the ConnectorInputTermConfig(..) method. This method provides a means for invoking the 
        /// VPP-3.3.1 function hp81200_connectorInputTermConfig.
        /// </remarks>
        private int RawConnectorInputTermConfig(
            int clockGroupNumber
            , int moduleNumber
            , int connectorNumber
            , string terminationConfig
            )
        {
            // The three int indices go by position. Keep their order identical to
            // ConnectorInputTermConfigQ.
            int returnValue = hp81200_connectorInputTermConfig( this.ViSessionHandle,clockGroupNumber,moduleNumber,connectorNumber,terminationConfig);
            return returnValue;
        }

        #endregion

        #region Interface function ConnectorInputTermConfigQ
        /// <summary>
        /// Provides a means for invoking the hp81200_connectorInputTermConfig_Q function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_connectorInputTermConfig_Q.
        ///
        /// <para>
        /// Queries termination configuration for a specified connector.<br>Example:</br></para>
        ///
        /// <para><code>StringBuilder terminationConfig = new StringBuilder (256);
        /// driver.ConnectorInputTermConfig (1, 1, 1, "singleEnded50Ohms");
        /// driver.ConnectorInputTermConfigQ (1, 1, 1, terminationConfig);
        /// System.Console.WriteLine( "{0}", terminationConfig.ToString() );</code></para>
        /// </remarks>
        public void ConnectorInputTermConfigQ( 
            int clockGroupNumber
            , int moduleNumber
            , int connectorNumber
            , StringBuilder terminationConfig
            )
        {
            // State is checked before the caller's buffer is passed on.
            VerifyObjectState();
            
            // The caller owns terminationConfig and sizes it; the examples use 256. The driver
            // writes the current configuration into it.
            int returnValue = RawConnectorInputTermConfigQ(clockGroupNumber,moduleNumber,connectorNumber,terminationConfig);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","ConnectorInputTermConfigQ");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                // On failure the buffer does not hold a valid configuration.
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_connectorInputTermConfig_Q function.
        /// </summary>
        /// <remarks>
        /// Do not use this method. 
        /// Instead, use the ConnectorInputTermConfigQ(..) method. This method provides a means for invoking the 
        /// VPP-3.3.1 function hp81200_connectorInputTermConfig_Q.
        /// </remarks>
        private int RawConnectorInputTermConfigQ(
            int clockGroupNumber
            , int moduleNumber
            , int connectorNumber
            , StringBuilder terminationConfig
            )
        {
            // The StringBuilder reference is handed to the driver unchanged.
            int returnValue = hp81200_connectorInputTermConfig_Q( this.ViSessionHandle,clockGroupNumber,moduleNumber,connectorNumber,terminationConfig);
            return returnValue;
        }

        #endregion

        #region Interface function ConnectorInputDiffImpedance
        /// <summary>
        /// Provides a means for invoking the hp81200_connectorInputDiffImpedance function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_connectorInputDiffImpedance.
        ///
        /// <para>
        /// Sets connector impedance of specified connector in hp81200, if the port termination
        /// configuration is "differential".<br>Example:</br></para>
        ///
        /// <para><code>driver.ConnectorInputDiffImpedance (1, 1, 1, 100);</code></para>
        /// </remarks>
        public void ConnectorInputDiffImpedance( 
            int clockGroupNumber
            , int moduleNumber
            , int connectorNumber
            , double differentialImpedance
            )
        {
            // The remarks make this meaningful only under differential termination. Nothing here
            // checks that.
            VerifyObjectState();
            
            // The address is clock group, module, connector, followed by the impedance as a
            // double, for example 100.
            int returnValue = RawConnectorInputDiffImpedance(clockGroupNumber,moduleNumber,connectorNumber,differentialImpedance);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","ConnectorInputDiffImpedance");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_connectorInputDiffImpedance function.
        /// </summary>
        private int RawConnectorInputDiffImpedance(
            int clockGroupNumber
            , int moduleNumber
            , int connectorNumber
            , double differentialImpedance
            )
        {
            // The double is passed by value. The caller's variable is never written here.
            int returnValue = hp81200_connectorInputDiffImpedance( this.ViSessionHandle,clockGroupNumber,moduleNumber,connectorNumber,differentialImpedance);
            return returnValue;
        }

        #endregion

        #region Interface function ConnectorInputDiffImpedanceQ
        /// <summary>
        /// Provides a means for invoking the hp81200_connectorInputDiffImpedance_Q function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_connectorInputDiffImpedance_Q.
        ///
        /// <para>
        /// Queries and returns differential impedance of the specifed connector. Valid only if the
        /// termination configuration is differential.<br>Example:</br></para>
        ///
        /// <para><code>driver.ConnectorInputDiffImpedance (1, 1, 1, 100);
        /// driver.ConnectorInputDiffImpedanceQ (1, 1, 1, ref differentialImpedance);
        /// System.Console.WriteLine( "{0:g}", differentialImpedance);</code></para>
        /// </remarks>
        public void ConnectorInputDiffImpedanceQ( 
            int clockGroupNumber
            , int moduleNumber
            , int connectorNumber
            , ref double differentialImpedance
            )
        {
            // State is checked before the ref argument is exposed.
            VerifyObjectState();
            
            // The connector impedance comes back through the ref argument. Use it only when no
            // exception is thrown.
            int returnValue = RawConnectorInputDiffImpedanceQ(clockGroupNumber,moduleNumber,connectorNumber,ref differentialImpedance);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","ConnectorInputDiffImpedanceQ");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                // After this throw, differentialImpedance is not a reading.
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_connectorInputDiffImpedance_Q function.
        /// </summary>
        private int RawConnectorInputDiffImpedanceQ(
            int clockGroupNumber
            , int moduleNumber
            , int connectorNumber
            , ref double differentialImpedance
            )
        {
            // The native query writes directly into the caller's double.
            int returnValue = hp81200_connectorInputDiffImpedance_Q( this.ViSessionHandle,clockGroupNumber,moduleNumber,connectorNumber,ref differentialImpedance);
            return returnValue;
        }

        #endregion

        #region Interface function PortOutputTermConfig
        /// <summary>
        /// Provides a means for invoking the hp81200_portOutputTermConfig function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_portOutputTermConfig.
        ///
        /// <para>
        /// Sets port termination configuration for a specified port.<br>Example:</br></para>
        ///
        /// <para><code>driver.PortOutputTermConfig ("Channel", 1, "singleEnded50ohms");</code></para>
        /// </remarks>
        public void PortOutputTermConfig( 
            string portClass
            , int portNumber
            , string terminationConfig
            )
        {
            // State is checked before the output port configuration changes.
            VerifyObjectState();
            
            // Output ports take a leading portClass string, for example "Channel", that the input
            // calls lack. Together the class and number select the port.
            int returnValue = RawPortOutputTermConfig(portClass,portNumber,terminationConfig);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","PortOutputTermConfig");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                // The status is recorded before this throw, so LastStatusCode and the exception
                // carry the same code.
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_portOutputTermConfig function.
        /// </summary>
        /// <remarks>
        /// Do not use this method. 
        /// Instead, use the PortOutputTermConfig(..) method. This method provides a means for invoking the 
        /// VPP-3.3.1 function hp81200_portOutputTermConfig.
        /// </remarks>
        private int RawPortOutputTermConfig(
            string portClass
            , int portNumber
            , string terminationConfig
            )
        {
            // Two of the arguments are strings, class and configuration. Swapping them still
            // compiles, so keep the class first.
            int returnValue = hp81200_portOutputTermConfig( this.ViSessionHandle,portClass,portNumber,terminationConfig);
            return returnValue;
        }

        #endregion

        #region Interface function PortOutputTermConfigQ
        /// <summary>
        /// Provides a means for invoking the hp81200_portOutputTermConfig_Q function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_portOutputTermConfig_Q.
        ///
        /// <para>
        /// Queries port termination configuration for a specified port.<br>Example:</br></para>
        ///
        /// <para><code>StringBuilder terminationConfig = new StringBuilder (256);
        /// driver.PortOutputTermConfig ("Channel", 1, "singleEnded50ohms");
        /// driver.PortOutputTermConfigQ ("Channel", 1, terminationConfig);
        /// System.Console.WriteLine( "{0}", terminationConfig.ToString() );</code></para>
        /// </remarks>
        public void PortOutputTermConfigQ( 
            string portClass
            , int portNumber
            , StringBuilder terminationConfig
            )
        {
            // State is checked before the caller's buffer reaches the driver.
            VerifyObjectState();
            
            // The caller supplies the buffer and its capacity; the examples use 256. The driver
            // fills it for the port named by portClass and portNumber.
            int returnValue = RawPortOutputTermConfigQ(portClass,portNumber,terminationConfig);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","PortOutputTermConfigQ");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                // On failure the buffer contents are not a configuration.
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_portOutputTermConfig_Q function.
        /// </summary>
        /// <remarks>
        /// Do not use this method. 
        /// Instead, use the PortOutputTermConfigQ(..) method. This method provides a means for invoking the 
        /// VPP-3.3.1 function hp81200_portOutputTermConfig_Q.
        /// </remarks>
        private int RawPortOutputTermConfigQ(
            string portClass
            , int portNumber
            , StringBuilder terminationConfig
            )
        {
            // After the handle come the class string, the port index, and the caller's buffer.
            int returnValue = hp81200_portOutputTermConfig_Q( this.ViSessionHandle,portClass,portNumber,terminationConfig);
            return returnValue;
        }

        #endregion

        #region Interface function PortOutputDiffImpedance
        /// <summary>
        /// Provides a means for invoking the hp81200_portOutputDiffImpedance function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_portOutputDiffImpedance.
        ///
        /// <para>
        /// Sets port impedance of specified port in hp81200, if the port termination configuration
        /// is "differential".<br>Example:</br></para>
        ///
        /// <para><code>driver.PortOutputDiffImpedance ("Channel", 1, 100);</code></para>
        /// </remarks>
        public void PortOutputDiffImpedance( 
            string portClass
            , int portNumber
            , double differentialImpedance
            )
        {
            // The remarks limit this to differential termination. Set PortOutputTermConfig first,
            // since nothing here checks it.
            VerifyObjectState();
            
            // portClass and portNumber select the port, and the impedance is forwarded unchanged.
            int returnValue = RawPortOutputDiffImpedance(portClass,portNumber,differentialImpedance);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","PortOutputDiffImpedance");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_portOutputDiffImpedance function.
        /// </summary>
        private int RawPortOutputDiffImpedance(
            string portClass
            , int portNumber
            , double differentialImpedance
            )
        {
            // The double is passed by value after the class and the index.
            int returnValue = hp81200_portOutputDiffImpedance( this.ViSessionHandle,portClass,portNumber,differentialImpedance);
            return returnValue;
        }

        #endregion

        #region Interface function PortOutputDiffImpedanceQ
        /// <summary>
        /// Provides a means for invoking the hp81200_portOutputDiffImpedance_Q function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_portOutputDiffImpedance_Q.
        ///
        /// <para>
        /// Queries port differential impedance for a specified port in hp81200. Valid only if port
        /// termination configuration is "differential".<br>Example:</br></para>
        ///
        /// <para><code>driver.PortOutputDiffImpedance ("Channel", 1, 100);
        /// driver.PortOutputDiffImpedanceQ ("Channel", 1, ref differentialImpedance);
        /// System.Console.WriteLine( "{0:g}", differentialImpedance);</code></para>
        /// </remarks>
        public void PortOutputDiffImpedanceQ( 
            string portClass
            , int portNumber
            , ref double differentialImpedance
            )
        {
            // State is checked before the ref argument is handed over.
            VerifyObjectState();
            
            // The result arrives through the ref argument. Read it only on a normal return.
            int returnValue = RawPortOutputDiffImpedanceQ(portClass,portNumber,ref differentialImpedance);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","PortOutputDiffImpedanceQ");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                // After this throw, the ref argument holds no reading.
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_portOutputDiffImpedance_Q function.
        /// </summary>
        private int RawPortOutputDiffImpedanceQ(
            string portClass
            , int portNumber
            , ref double differentialImpedance
            )
        {
            // The native query writes into the caller's double.
            int returnValue = hp81200_portOutputDiffImpedance_Q( this.ViSessionHandle,portClass,portNumber,ref differentialImpedance);
            return returnValue;
        }

        #endregion

        #region Interface function TerminalOutputTermConfig
        /// <summary>
        /// Provides a means for invoking the hp81200_terminalOutputTermConfig function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_terminalOutputTermConfig.
        ///
        /// <para>
        /// Sets termination configuration for a specified terminal.<br>Example:</br></para>
        ///
        /// <para><code>driver.TerminalOutputTermConfig ("Channel", 1, 1, "singleEnded50Ohms");</code></para>
        /// </remarks>
        public void TerminalOutputTermConfig( 
            string portClass
            , int portNumber
            , int terminalNumber
            , string terminationConfig
            )
        {
            // State is checked before the terminal configuration changes.
            VerifyObjectState();
            
            // The address is class, port and terminal. Port and terminal are both ints, so
            // swapping them compiles and addresses another terminal.
            int returnValue = RawTerminalOutputTermConfig(portClass,portNumber,terminalNumber,terminationConfig);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","TerminalOutputTermConfig");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                // A rejected configuration throws with the driver's code attached.
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_terminalOutputTermConfig function.
        /// </summary>
        /// <remarks>
        /// Do not use this method. 
        /// Instead, use the TerminalOutputTermConfig(..) method. This method provides a means for invoking the 
        /// VPP-3.3.1 function hp81200_terminalOutputTermConfig.
        /// </remarks>
        private int RawTerminalOutputTermConfig(
            string portClass
            , int portNumber
            , int terminalNumber
            , string terminationConfig
            )
        {
            // The argument order after the handle is class, port, terminal, configuration. Keep it
            // identical to the query form.
            int returnValue = hp81200_terminalOutputTermConfig( this.ViSessionHandle,portClass,portNumber,terminalNumber,terminationConfig);
            return returnValue;
        }

        #endregion

        #region Interface function TerminalOutputTermConfigQ
        /// <summary>
        /// Provides a means for invoking the hp81200_terminalOutputTermConfig_Q function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_terminalOutputTermConfig_Q.
        ///
        /// <para>
        /// Queries termination configuration for a specified terminal.<br>Example:</br></para>
        ///
        /// <para><code>System.Text.StringBuilder terminationConfig = new System.Text.StringBuilder (256);
        /// driver.TerminalOutputTermConfig ("Channel", 1, 1, "singleEnded50Ohms");
        /// driver.TerminalOutputTermConfigQ ("Channel", 1, 1, terminationConfig);
        /// System.Console.WriteLine(terminationConfig.ToString());</code></para>
        /// </remarks>
        public void TerminalOutputTermConfigQ( 
            string portClass
            , int portNumber
            , int terminalNumber
            , StringBuilder terminationConfig
            )
        {
            // State is checked before the caller's buffer is passed on.
            VerifyObjectState();
            
            // terminationConfig is a caller-owned buffer the driver fills; the examples size it at
            // 256.
            int returnValue = RawTerminalOutputTermConfigQ(portClass,portNumber,terminalNumber,terminationConfig);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","TerminalOutputTermConfigQ");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                // On failure the buffer does not hold a valid configuration.
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_terminalOutputTermConfig_Q function.
        /// </summary>
        /// <remarks>
        /// Do not use this method. 
        /// Instead, use the TerminalOutputTermConfigQ(..) method. This method provides a means for invoking the 
        /// VPP-3.3.1 function hp81200_terminalOutputTermConfig_Q.
        /// </remarks>
        private int RawTerminalOutputTermConfigQ(
            string portClass
            , int portNumber
            , int terminalNumber
            , StringBuilder terminationConfig
            )
        {
            // The same StringBuilder instance the caller holds is passed to the driver.
            int returnValue = hp81200_terminalOutputTermConfig_Q( this.ViSessionHandle,portClass,portNumber,terminalNumber,terminationConfig);
            return returnValue;
        }

        #endregion

        #region Interface function TerminalOutputDiffImpedance
        /// <summary>
        /// Provides a means for invoking the hp81200_terminalOutputDiffImpedance function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_terminalOutputDiffImpedance.
        ///
        /// <para>
        /// Sets terminal impedance of specified terminal in hp81200, if the port termination
        /// configuration is "differential".<br>Example:</br></para>
        ///
        /// <para><code>System.Text.StringBuilder terminationConfig = new System.Text.StringBuilder (256);
        /// driver.TerminalOutputDiffImpedance ("Channel", 1, 1, 100);</code></para>
        /// </remarks>
        public void TerminalOutputDiffImpedance( 
            string portClass
            , int portNumber
            , int terminalNumber
            , double differentialImpedance
            )
        {
            // The remarks make this valid only under differential termination. The wrapper does
            // not check it.
            VerifyObjectState();
            
            // The impedance is forwarded unchanged, for example 100. The StringBuilder in the
            // remarks example plays no part in this call.
            int returnValue = RawTerminalOutputDiffImpedance(portClass,portNumber,terminalNumber,differentialImpedance);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","TerminalOutputDiffImpedance");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_terminalOutputDiffImpedance function.
        /// </summary>
        private int RawTerminalOutputDiffImpedance(
            string portClass
            , int portNumber
            , int terminalNumber
            , double differentialImpedance
            )
        {
            // The double goes by value after class, port and terminal.
            int returnValue = hp81200_terminalOutputDiffImpedance( this.ViSessionHandle,portClass,portNumber,terminalNumber,differentialImpedance);
            return returnValue;
        }

        #endregion

        #region Interface function TerminalOutputDiffImpedanceQ
        /// <summary>
        /// Provides a means for invoking the hp81200_terminalOutputDiffImpedance_Q function.
        /// </summary>
        /// <remarks>
        /// Use this method to invoke the VPP-3.3.1 function hp81200_terminalOutputDiffImpedance_Q.
        ///
        /// <para>
        /// Queries and returns differential impedance of the specifed terminal. Valid only if the
        /// termination configuration is differential.<br>Example:</br></para>
        ///
        /// <para><code>driver.TerminalOutputDiffImpedance ("Channel", 1, 1, 100);
        /// driver.TerminalOutputDiffImpedanceQ ("Channel", 1, 1, ref differentialImpedance);
        /// System.Console.WriteLine( "{0:g}", differentialImpedance);</code></para>
        /// </remarks>
        public void TerminalOutputDiffImpedanceQ( 
            string portClass
            , int portNumber
            , int terminalNumber
            , ref double differentialImpedance
            )
        {
            // State is checked before the ref argument reaches the driver.
            VerifyObjectState();
            
            // The terminal impedance comes back through the ref argument. Use it only when no
            // exception is thrown.
            int returnValue = RawTerminalOutputDiffImpedanceQ(portClass,portNumber,terminalNumber,ref differentialImpedance);
            SetLastStatusCode( returnValue );

            if( VisaUtil.Failed ( returnValue ) )
            {
                string errorMessage = null;
                string errorPrefix = Rm.GetString("Driver_ErrorReturned");
                try {RawErrorMessage(this.LastStatusCode,ref errorMessage);}
                catch(System.Exception) {}
                string message = String.Format(errorPrefix,returnValue,"VXIplug&play","TerminalOutputDiffImpedanceQ");
                if( errorMessage != null )
                    message = errorMessage + "\n" + message;
                // After this throw, the ref argument is not a reading.
                throw new VxipnpException(message,returnValue);
            }
         }

        /// <summary>
        /// Provides a means for invoking the hp81200_terminalOutputDiffImpedance_Q function.
        /// </summary>
        private int RawTerminalOutputDiffImpedanceQ(
            string portClass
            , int portNumber
            , int terminalNumber
            , ref double differentialImpedance
            )
        {
            // The native query writes the impedance directly into the caller's double.
            int returnValue = hp81200_terminalOutputDiffImpedance_Q( this.ViSessionHandle,portClass,portNumber,terminalNumber,ref differentialImpedance);
            return returnValue;
        }

        #endregion

    }
    #endregion // End class Hp81200

}
