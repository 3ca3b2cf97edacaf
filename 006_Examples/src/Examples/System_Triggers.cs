using System;
using Agilent.TMFramework.InstrumentIO;
using Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers;


///////////////////////////////////////////////////////////////////////////////////
/// Examples
       

namespace hp81200Example
{
	/// <summary>
	/// Examples for System_Triggers Group.
	/// </summary>
	public class System_Triggers
	{
		/// <summary>
		/// This example shows how to set the input termination of the system trigger inputs.
		/// </summary>
		public void SystemTriggerInputTermVoltage(
			Hp81200 driver,
			double terminationVoltage)
		{
			//Set the input termination of the system trigger inputs.
			driver.SystemTriggerInputTermVoltage(terminationVoltage);

			//Queries the input termination of the system trigger inputs and returns the value.
			driver.SystemTriggerInputTermVoltageQ(ref terminationVoltage);
		}
	
		/// <summary>
		/// This example shows how to set the transit delay between input and output of a trigger on the clock group specified.
		/// </summary>
		public void SystemTriggerOutDelay(
			Hp81200 driver,
			int clockGroupNumber,
			double delay)
		{
			//Set the transit delay between input and output of a trigger on the clock group specified.
			driver.SystemTriggerOutDelay(clockGroupNumber, delay);

			//Queries the transit delay between input and output of a trigger on the clock group specified and returns the current value.
			driver.SystemTriggerOutDelayQ(clockGroupNumber, ref delay);
		}
	
		/// <summary>
		/// This example shows how to set the trigger output of one port to feed the trigger inputs of all or some of the ports. 
		/// </summary>
		public void SystemTriggerOutMux(
			Hp81200 driver,
			int clockGroupNumber,
			double triggerOutMux)
		{
			//Set the trigger output of one port to feed the trigger inputs of all or some of the ports. 
			driver.SystemTriggerOutMux(clockGroupNumber, triggerOutMux);

			//Queries the trigger output of one port to the trigger inputs of all or some of the ports. 
			driver.SystemTriggerOutMuxQ(clockGroupNumber, ref triggerOutMux);
		} 
        
		/// <summary>
		/// This example shows how to set the output range and impedance of the system trigger outputs.
		/// </summary>
		public void SystemTriggerOutLevel(
			Hp81200 driver,
			int clockGroupNumber,
			double highLevel,
			double lowLevel,
			double terminationVoltage,
			double impedance)
		{
			//Set the output range and impedance of the system trigger outputs.
			driver.SystemTriggerOutLevel(clockGroupNumber, highLevel, lowLevel, terminationVoltage, impedance);

			//Queries the output range and impedance of the system trigger outputs.
			driver.SystemTriggerOutLevelQ(clockGroupNumber, ref highLevel, ref lowLevel, ref terminationVoltage, ref impedance);
		}
	
		/// <summary>
		/// This example shows how to set the trigger output voltage level of the pulse generators in the system.
		/// </summary>
		public void SystemTriggerOutSource(
			Hp81200 driver,
			int clockGroupNumber,
			string triggerOutSource)
		{
			//Sets the trigger output voltage level of the pulse generators in the system.
			driver.SystemTriggerOutSource(clockGroupNumber, triggerOutSource);

			//Queries the trigger output voltage level of the pulse generators in the system.
			driver.SystemTriggerOutSourceQ(clockGroupNumber, driver.ResourceBuilder);
		}
		
		/// <summary>
		/// Driver SystemTriggerInputTermVoltage example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string SystemTriggerInputTermVoltageExample()
		{
			// Created outside the try so the finally block closes it whichever way the method
			// exits.
			Hp81200 driver = new Hp81200();
			
			// Passes 0 as the termination voltage. The helper sets the value and then reads it
			// back into its own parameter. A failure in either call lands in the catch below.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				// Call SystemTriggerInputTermVoltage example.
				SystemTriggerInputTermVoltage(driver, 0);
			}
			catch (VxipnpException exception)
			{
				// Returning here still runs the finally, so the driver is closed before the text
				// reaches the caller.
				return "Driver exception: \n" + exception.Message + "\n";
			}
			finally
			{
				driver.Close();
				driver = null;
			}
			// An empty string means both the set and the read-back succeeded.
			return "";
		}
	
		/// <summary>
		/// Driver SystemTriggerOutDelay example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string SystemTriggerOutDelayExample()
		{
			Hp81200 driver = new Hp81200();
			
			// Clock group 0 with a delay of 0. The helper again follows the set with a query.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				// Call SystemTriggerOutDelay example.
				SystemTriggerOutDelay(driver, 0, 0);
			}
			catch (VxipnpException exception)
			{
				return "Driver exception: \n" + exception.Message + "\n";
			}
			finally
			{
				driver.Close();
				driver = null;
			}
			return "";
		}
	
		/// <summary>
		/// Driver SystemTriggerOutMux example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string SystemTriggerOutMuxExample()
		{
			Hp81200 driver = new Hp81200();
			
			// Clock group 0 with mux value 1, passed as a double because that is the parameter
			// type of SystemTriggerOutMux.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				//Call SystemTriggerOutMux example.
				SystemTriggerOutMux(driver, 0, 1);
			}
			catch (VxipnpException exception)
			{
				return "Driver exception: \n" + exception.Message + "\n";
			}
			finally
			{
				driver.Close();
				driver = null;
			}
			return "";
		}
        
		/// <summary>
		/// Driver SystemTriggerOutLevel example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string SystemTriggerOutLevelExample()
		{
			Hp81200 driver = new Hp81200();
			
			// The arguments map as clock group 0, high level 2, low level 1, termination voltage 0
			// and impedance 50. The same four values are then read back by reference.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				// Call SystemTriggerOutLevel example.
				SystemTriggerOutLevel(driver, 0, 2, 1, 0, 50);
			}
			catch (VxipnpException exception)
			{
				return "Driver exception: \n" + exception.Message + "\n";
			}
			finally
			{
				driver.Close();
				driver = null;
			}
			return "";
		}
	
		/// <summary>
		/// Driver SystemTriggerOutSource example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string SystemTriggerOutSourceExample()
		{
			Hp81200 driver = new Hp81200();
			
			// Clock group 0 with source "PGEN1T0". The read-back writes into
			// driver.ResourceBuilder.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				// Call SystemTriggerOutSource example.
				SystemTriggerOutSource(driver, 0, "PGEN1T0");
			}
			catch (VxipnpException exception)
			{
				// A message "M" is returned as "Driver exception: \nM\n".
				return "Driver exception: \n" + exception.Message + "\n";
			}
			finally
			{
				driver.Close();
				driver = null;
			}
			return "";
		}
	}
}
