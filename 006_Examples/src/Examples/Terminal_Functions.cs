using System;
using Agilent.TMFramework.InstrumentIO;
using Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers;


///////////////////////////////////////////////////////////////////////////////////
/// Examples
       

namespace hp81200Example
{
	/// <summary>
	/// Examples for Terminal_Functions Group.
	/// </summary>
	public class Terminal_Functions
	{
		/// <summary>
		/// This example shows how to create a terminal at the location specified. 
		/// </summary>
		public void TerminalCreation(
			Hp81200 driver,
			string portClass,
			int portNumber,
			string terminalName,
			int position)
		{
			//Create a terminal at the location specified. 
			driver.TerminalCreation(portClass, portNumber, terminalName, position);
		}
	
		/// <summary>
		/// This example shows how to query the list of names of existing terminals of the port specified. 
		/// </summary>
		public void TerminalNameListQ(
			Hp81200 driver,
			string portClass,
			int portNumber,
			int bufferSize,
			out string terminalNamesList)
		{
			//Query the list of names of existing terminals of the port specified. 
			driver.TerminalNameListQ(portClass, portNumber, bufferSize, driver.ResourceBuilder);

			// Take the list out now. Every query in this class passes the same
			// driver.ResourceBuilder, and the next one writes into it again.
			terminalNamesList = driver.ResourceBuilder.ToString();
		}
	
		/// <summary>
		/// This example shows how to delete the terminal at the location specified.
		/// </summary>
		public void TerminalDelete(
			Hp81200 driver,
			string portClass,
			int portNumber,
			int terminalNumber)
		{
			//Deletes the terminal at the location specified. 
			driver.TerminalDelete(portClass, portNumber, terminalNumber);
		}
	
		/// <summary>
		/// This example shows how to rename the terminal specified. 
		/// </summary>
		public void TerminalRename(
			Hp81200 driver,
			string portClass,
			int portNumber,
			int terminalNumber,
			string newTerminalName)
		{
			//Renames the terminal specified. 
			driver.TerminalRename(portClass, portNumber, terminalNumber, newTerminalName);
		}
	
		/// <summary>
		/// This example shows how to query the name of the terminal specified. 
		/// </summary>
		public void TerminalNameQ(
			Hp81200 driver,
			string portClass,
			int portNumber,
			int terminalNumber,
			out string terminalName)
		{
			//Query the name of the terminal specified.
			driver.TerminalNameQ(portClass, portNumber, terminalNumber, driver.ResourceBuilder);

			// Copy this before any other query on this driver reuses the builder.
			terminalName = driver.ResourceBuilder.ToString();
		} 
        
		/// <summary>
		/// This example shows how to move a terminal horizontally along the modules front panel.
		/// </summary>
		public void TerminalMove(
			Hp81200 driver,
			string portClass,
			int portNumber,
			int terminalNumber,
			int distance)
		{
			//Moves a terminal horizontally along the modules front panel.
			driver.TerminalMove(portClass, portNumber, terminalNumber, distance);
		}
	
		/// <summary>
		/// This example shows how to query the type of the front end connected to the terminal specified.
		/// </summary>
		public void TerminalFrontEndQ(
			Hp81200 driver,
			string portClass,
			int portNumber,
			int terminalNumber,
			out string frontEndType)
		{
			//Queries the type of the front end connected to the terminal specified.
			driver.TerminalFrontEndQ(portClass, portNumber, terminalNumber, driver.ResourceBuilder);

			// Same as TerminalNameQ: the front-end type lives only in the shared builder until the
			// next query.
			frontEndType = driver.ResourceBuilder.ToString();
		}
	
		/// <summary>
		/// This example shows how to disconnect all terminals from the specified port.
		/// </summary>
		public void TerminalDisconnectAll(
			Hp81200 driver,
			string portClass,
			int portNumber)
		{
			//Disconnect all terminals from the specified port.
			driver.TerminalDisconnectAll(portClass, portNumber);
		}
	
		/// <summary>
		/// This example shows ehow to connect a terminal to a named connector.
		/// </summary>
		public void TerminalConnect(
			Hp81200 driver,
			string portClass,
			int portNumber,
			int terminalNumber,
			string connectorName)
		{
			//Connects a terminal to a named connector.
			driver.TerminalConnect(portClass, portNumber, terminalNumber, connectorName);
		}
	
		/// <summary>
		/// This example shows how to query the name of the connector to which a terminal is connected.
		/// </summary>
		public void TerminalConnectNameQ(
			Hp81200 driver,
			string portClass,
			int portNumber,
			int terminalNumber,
			out string connectorName)
		{
			//Queries the name of the connector to which a terminal is connected.
			driver.TerminalConnectNameQ(portClass, portNumber, terminalNumber, driver.ResourceBuilder);

			// Read the connector name right away, because TerminalConnectNameQ writes it into the
			// shared builder.
			connectorName = driver.ResourceBuilder.ToString();
		} 
        
		/// <summary>
		/// This example shows how to disconnect a terminal to a named connector.
		/// </summary>
		public void TerminalDisconnect(
			Hp81200 driver,
			string portClass,
			int portNumber,
			int terminalNumber)
		{
			//Disconnects a terminal to a named connector.
			driver.TerminalDisconnect(portClass, portNumber, terminalNumber);
		}
		
		/// <summary>
		/// Driver TerminalCreation example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string TerminalCreationExample()
		{
			// Created before the try so the finally can close it even when Initialize throws.
			Hp81200 driver = new Hp81200();
			
			// Creates terminal "PGA0-PGAD0H" at position 2 on port 1 of class BERT.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				//Call TerminalCreation example.
				TerminalCreation(driver, "BERT", 1, "PGA0-PGAD0H", 2);
			}
			catch (VxipnpException exception)
			{
				// A message "M" comes back as "Driver exception: \nM\n". Exceptions of other types
				// are not caught here.
				return "Driver exception: \n" + exception.Message + "\n";
			}
			finally
			{
				// Reached on every path, including the return from the catch.
				driver.Close();
				driver = null;
			}
			// An empty string means the driver call reported no error.
			return "";
		}
	
		/// <summary>
		/// Driver TerminalNameListQ example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string TerminalNameListQExample()
		{
			Hp81200 driver = new Hp81200();
			
			// Lists the terminals of port 1 with bufferSize 1000. The list itself is discarded.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				//Call TerminalNameListQ example.
				TerminalNameListQ(driver, "BERT", 1, 1000, out string _);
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
		/// Driver TerminalDelete example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string TerminalDeleteExample()
		{
			Hp81200 driver = new Hp81200();
			
			// Deletes terminal 1 of port 1. Terminals are addressed by number here, not by name.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				//Call TerminalDelete example.
				TerminalDelete(driver, "BERT", 1, 1);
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
		/// Driver TerminalRename example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string TerminalRenameExample()
		{
			Hp81200 driver = new Hp81200();
			
			// Terminal 3 of port 1 is given the name "PGA0-PGAD0H", the same text the creation
			// example uses.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				// Call TerminalRename example.
				TerminalRename(driver, "BERT", 1, 3, "PGA0-PGAD0H");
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
		/// Driver TerminalNameQ example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string TerminalNameQExample()
		{
			Hp81200 driver = new Hp81200();
			
			// The name of terminal 1 on port 1 goes to a discard; only errors are reported.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				// Call TerminalNameQ example.
				TerminalNameQ(driver, "BERT", 1, 1, out string _);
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
		/// Driver TerminalMove example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string TerminalMoveExample()
		{
			Hp81200 driver = new Hp81200();
			
			// Moves terminal 1 of port 1 by a distance of 0.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				//Call TerminalMove example.
				TerminalMove(driver, "BERT", 1, 1, 0);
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
		/// Driver TerminalFrontEndQ example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string TerminalFrontEndQExample()
		{
			Hp81200 driver = new Hp81200();
			
			// The front-end type of terminal 1 is queried and discarded.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				//Call TerminalFrontEndQ example.
				TerminalFrontEndQ(driver, "BERT", 1, 1, out string _);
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
		/// Driver TerminalDisconnectAll example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string TerminalDisconnectAllExample()
		{
			Hp81200 driver = new Hp81200();
			
			// DisconnectAll needs only the class and the port number; no terminal number is
			// passed.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				//Call TerminalDisconnectAll example.
				TerminalDisconnectAll(driver, "BERT", 1);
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
		/// Driver TerminalConnect example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string TerminalConnectExample()
		{
			Hp81200 driver = new Hp81200();
			
			// Connects terminal 1 of port 1 to the connector named "PGA0-PGAD0F".
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				// Call TerminalConnect example.
				TerminalConnect(driver, "BERT", 1, 1, "PGA0-PGAD0F");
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
		/// Driver TerminalConnectNameQ example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string TerminalConnectNameQExample()
		{
			Hp81200 driver = new Hp81200();
			
			// The connector name of terminal 1 is queried and discarded.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				//Call TerminalConnectNameQ example.
				TerminalConnectNameQ(driver, "BERT", 1, 1, out string _);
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
		/// Driver TerminalDisconnect example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string TerminalDisconnectExample()
		{
			Hp81200 driver = new Hp81200();
			
			// No connector name is passed. The terminal is identified by class, port and terminal
			// number alone.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				//Call TerminalDisconnect example.
				TerminalDisconnect(driver, "BERT", 1, 1);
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
