using System;
using Agilent.TMFramework.InstrumentIO;
using Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers;


///////////////////////////////////////////////////////////////////////////////////
/// Examples
       

namespace hp81200Example
{
	/// <summary>
	/// Examples for Sequence_Functions Group.
	/// </summary>
	public class Sequence_Functions
	{
		/// <summary>
		/// This example shows how to define an operating sequence for your instrument.
		/// </summary>
		public void Sequence(
			Hp81200 driver,
			string sequenceBuffer)
		{
			//Define an operating sequence for your instrument.
			driver.Sequence(sequenceBuffer);
		}
	
		/// <summary>
		/// This example shows ehow to query the defined operating sequence.
		/// </summary>
		public void SequenceQ(
			Hp81200 driver,
			int bufferSize,
			out string sequenceBuffer)
		{
			//Queries the defined operating sequence.
			driver.SequenceQ(bufferSize, driver.ResourceBuilder);

			// Copy the text out before another query reuses driver.ResourceBuilder. bufferSize is
			// handed to the driver as given.
			sequenceBuffer = driver.ResourceBuilder.ToString();
		}
        
		/// <summary>
		/// This example shows how to start the operating sequence immediately.
		/// </summary>
		public void SequenceForce(
			Hp81200 driver)
		{
			//Start the operating sequence immediately.
			driver.SequenceForce();
		}
	
		/// <summary>
		/// This example shows how to define an operating sequence event.
		/// </summary>
		public void SequenceEvents(
			Hp81200 driver,
			string eventDefinition)
		{
			//Define an operating sequence event.
			driver.SequenceEvents(eventDefinition);
		}
	
		/// <summary>
		/// This example shows how to query the defined operating sequence event.
		/// </summary>
		public void SequenceEventsQ(
			Hp81200 driver,
			int bufferSize,
			out string eventDefinition)
		{
			//Queries the defined operating sequence event.
			driver.SequenceEventsQ(bufferSize, driver.ResourceBuilder);

			// Same rule as SequenceQ: read the shared builder right after this query.
			eventDefinition = driver.ResourceBuilder.ToString();
		}
		
		/// <summary>
		/// Driver Sequence example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string SequenceExample()
		{
			// As in every example, the driver is created outside the try so the finally can always
			// close it.
			Hp81200 driver = new Hp81200();
			
			// The sequence is passed as one string. A failing status from the driver surfaces as
			// the VxipnpException caught below.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				// Call Sequence example.
				Sequence(driver, "General-1M-OPT1-62&111.seq");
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
		/// Driver SequenceQ example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string SequenceQExample()
		{
			Hp81200 driver = new Hp81200();
			
			// Asks for the sequence with bufferSize 100 and discards the text.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				// Call SequenceQ example.
				SequenceQ(driver, 100, out string _);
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
		/// Driver SequenceForce example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string SequenceForceExample()
		{
			Hp81200 driver = new Hp81200();
			
			// SequenceForce passes nothing but the session handle.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				//Call SequenceForce example.
				SequenceForce(driver);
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
		/// Driver SequenceEvents example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string SequenceEventsExample()
		{
			Hp81200 driver = new Hp81200();
			
			// The escaped \" pairs become literal quote characters inside the event definition
			// sent to the driver.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				// Call SequenceEvents example.
				SequenceEvents(driver, "STATe#1=\"EPG.DATA.DEL #1+247:DEF+249:SKEW-50.0E-12:UPD:EPG.DATA.UPD:SYST.TIM:UPD\"");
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
		/// Driver SequenceEventsQ example.
		/// </summary>
		/// <returns>Exception message if any.</returns>
		public string SequenceEventsQExample()
		{
			Hp81200 driver = new Hp81200();
			
			// The event text goes to a discard; only a driver error is reported back.
			try
			{
				// Initializes the driver. 
				driver.Initialize("hislip0", false, false, "");
				
				// Call SequenceEventsQ example.
				SequenceEventsQ(driver, 0, out string _);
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
