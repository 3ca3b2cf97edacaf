using System;
using System.Text;
using Agilent.TMFramework.InstrumentIO;

namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
	/// <summary>
	/// The session calls that the examples make: new Hp81200(), Initialize(...), Close(), and the
	/// buffers they hand to the queries.
	/// </summary>
	public partial class Hp81200
	{
		/// <summary>
		/// One buffer per wrapper is reused by every query, so each string result can overwrite the
		/// previous one.
		/// </summary>
		private readonly StringBuilder m_resourceBuilder = new StringBuilder(10000);
		private readonly StringBuilder m_resourceBuilderLarge = new StringBuilder(100000);

		/// <summary>
		/// Creates the wrapper without a session; <see cref="Initialize"/> opens it.
		/// </summary>
		public Hp81200()
		{
		}

		/// <summary>
		/// Opens a session with the instrument driver, as the <see cref="Hp81200(string, bool, bool)">main constructor</see> does.
		/// </summary>
		/// <param name="resourceName">Resource descriptor of the instrument.</param>
		/// <param name="idQuery">If true then an ID Query will be performed during initialization.</param>
		/// <param name="reset">If true then a Reset will be performed during initialization.</param>
		/// <param name="options">Option string of the IVI-style call; the VXIplug&amp;play init takes none.</param>
		/// <exception cref="VxipnpException">Thrown when the wrapper cannot open a driver session to the instrument.</exception>
		public void Initialize(string resourceName, bool idQuery, bool reset, string options)
		{
			ResourceName = resourceName;
			IdQueryOnInit = idQuery;
			ResetOnInit = reset;
			// Clearing the disposed flag lets a wrapper be opened again after Close, since Close
			// goes through Dispose.
			m_disposed = false;
			int newSessionHandle = 0;
			// The options argument is never passed on, because the VXIplug&play init takes no
			// option string.
			int initResult = hp81200_init(ResourceName, IdQueryOnInit, ResetOnInit, ref newSessionHandle);
			// The handle and status are stored before the failure check, so they hold the values
			// of a failed init as well.
			SetViSessionHandle(newSessionHandle);
			SetLastStatusCode(initResult);
			if (VisaUtil.Failed(LastStatusCode))
			{
				string message = GenerateErrorMessage();
				throw new VxipnpException(message, LastStatusCode);
			}
		}

		/// <summary>
		/// Closes the session, as Dispose does.
		/// </summary>
		public void Close()
		{
			Dispose();
		}

		/// <summary>
		/// The buffer that the examples hand to the queries' string results.
		/// </summary>
		public StringBuilder ResourceBuilder
		{
			get { return m_resourceBuilder; }
		}

		/// <summary>
		/// The buffer for the long string results (lists of types).
		/// </summary>
		public StringBuilder ResourceBuilderLarge
		{
			get { return m_resourceBuilderLarge; }
		}
	}
}
