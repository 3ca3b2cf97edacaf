using System;
using Agilent.TMFramework.InstrumentIO;
using Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers;


///////////////////////////////////////////////////////////////////////////////////
/// Examples
       

namespace hp81200Example
{
	/// <summary>
	/// Examples for Port_Functions Group.
	/// </summary>
	public class Port_Functions
	{
		/// <summary>
		/// This example shows how to create a port at the location specified. 
		/// </summary>
		public void PortCreation(
			Hp81200 driver,
			string portClass,
			string portType,
			int numberofTerminals,
			string portName)
		{
			//Creates a port at the location specified. 
			driver.PortCreation(portClass, portType, numberofTerminals, portName);
		}
	
		/// <summary>
		/// This example shows how to delete a port at the location specified. 
		/// </summary>
		public void PortDelete(
			Hp81200 driver,
			string portClass,
			int portNumber)
		{
			//Delete a port at the location specified. 
			driver.PortDelete(portClass, portNumber);
		}
	
		/// <summary>
		/// This example shows how to rename the port at the location specified. 
		/// </summary>
		public void PortRename(
			Hp81200 driver,
			string portClass,
			int portNumber,
			string newPortName)
		{
			//Renames the port at the location specified. 
			driver.PortRename(portClass, portNumber, newPortName);
		}
	
		/// <summary>
		/// This example shows how to query the port name of the port specified. 
		/// </summary>
		public void PortNameQ(
			Hp81200 driver,
			string portClass,
			int portNumber,
			out string portName)
		{
			//Queries the port name of the port specified. 
			driver.PortNameQ(portClass, portNumber, driver.ResourceBuilder);

			// Copy the text out straight after the query. Every query in these examples passes the
			// same driver.ResourceBuilder, so the next query writes into it again.
			portName = driver.ResourceBuilder.ToString();
		}
	
		/// <summary>
		/// This example shows how to query the type of port specified. 
		/// </summary>
		public void PortTypeQ(
			Hp81200 driver,
			string portClass,
			int portNumber,
			out string portType)
		{
			//Queries the type of port specified. 
			driver.PortTypeQ(portClass, portNumber, driver.ResourceBuilder);

			// Read this before any further query on this driver, for the same shared-builder
			// reason as PortNameQ.
			portType = driver.ResourceBuilder.ToString();
		}
	
		/// <summary>
		/// This example shows how to query the module's port types that can be created with the given port class. 
		/// </summary>
		public void PortAvailableTypesQ(
			Hp81200 driver,
			string portClass,
			out string availableTypes)
		{
			//Queries the module's port types that can be created with the given port class. 
			driver.PortAvailableTypesQ(portClass, driver.ResourceBuilderLarge);

			// This query is given ResourceBuilderLarge instead of ResourceBuilder, so the result
			// has to be read from that builder.
			availableTypes = driver.ResourceBuilderLarge.ToString();
		}
	
		/// <summary>
		/// This example shows how to query the list of names of existing ports of the port class specified. 
		/// </summary>
		public void PortNameListQ(
			Hp81200 driver,
			string portClass,
			int bufferSize,
			out string listofPortNames)
		{
			//Queries the list of names of existing ports of the port class specified. 
			driver.PortNameListQ(portClass, bufferSize, driver.ResourceBuilder);

			// bufferSize is forwarded to the driver unchanged. Nothing here checks it against the
			// builder that receives the list.
			listofPortNames = driver.ResourceBuilder.ToString();
		}
		
		/// <summary>
		/// Driver PortCreation example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string PortCreationExample()
		{
			// Created before the try so that the finally block can close it even when Initialize
			// throws.
			Hp81200 driver = new Hp81200();
			
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				//Call PortCreation example.
				PortCreation(driver, "BERT",  "PGEN1B",  1, "Port for 81250-11");
			}
			catch (VxipnpException exception)
			{
				// Only VxipnpException becomes a message; for example, a message "M" gives "Driver
				// exception: \nM\n". Other exceptions leave the method, and the finally still
				// closes the driver.
				return "Driver exception: \n" + exception.Message + "\n";
			}
			finally
			{
				// Runs on every path, including the return from the catch block.
				driver.Close();
				driver = null;
			}
			// An empty string means no driver exception occurred.
			return "";
		}
	
		/// <summary>
		/// Driver PortDelete example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string PortDeleteExample()
		{
			Hp81200 driver = new Hp81200();
			
			// If Initialize fails, PortDelete is never called and control goes straight to the
			// catch.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				//Call PortDelete example.
				PortDelete(driver, "BERT", 1);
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
		/// Driver PortRename example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string PortRenameExample()
		{
			Hp81200 driver = new Hp81200();
			
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				// Call PortRename example.
				PortRename(driver, "BERT", 1, "Port for 81256A PPG");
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
		/// Driver PortNameQ example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string PortNameQExample()
		{
			Hp81200 driver = new Hp81200();
			
			// The queried name goes to a discard. The example only shows whether the call raises a
			// driver error.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				// Call PortNameQ example.
				PortNameQ(driver, "BERT", 1, out string _);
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
		/// Driver PortTypeQ example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string PortTypeQExample()
		{
			Hp81200 driver = new Hp81200();
			
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				// Call PortTypeQ example.
				PortTypeQ(driver, "BERT", 1, out string _);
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
		/// Driver PortAvailableTypesQ example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string PortAvailableTypesQExample()
		{
			Hp81200 driver = new Hp81200();
			
			// Only the class is passed; no port number or buffer size takes part in this query.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				// Call PortAvailableTypesQ example.
				PortAvailableTypesQ(driver, "BERT", out string _);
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
		/// Driver PortNameListQ example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string PortNameListQExample()
		{
			Hp81200 driver = new Hp81200();
			
			// 10000 is passed as bufferSize for the name list, and the list itself is discarded.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				// Call PortNameListQ example.
				PortNameListQ(driver, "BERT", 10000, out string _);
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
	}
}
