// Stand-in for VxipnpException of the Agilent T&M Programmer's Toolkit: only the members the HP 81200 wrapper calls.
using System;

namespace Agilent.TMFramework.InstrumentIO
{
	/// <summary>
	/// Raised when a VXIplug&amp;play driver function returns a failed status; the status is kept as the HResult.
	/// </summary>
	public class VxipnpException : Exception
	{
		public VxipnpException(string message, int statusCode) : base(message)
		{
			HResult = statusCode;
		}
	}
}
