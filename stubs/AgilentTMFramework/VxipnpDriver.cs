// Stand-in for VxipnpDriver of the Agilent T&M Programmer's Toolkit: only the members the HP 81200 wrapper calls.
using System;
using System.Resources;

namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpWrappers
{
	/// <summary>
	/// Base of the wrappers of VXIplug&amp;play drivers: the driver session, the last status and the dispose pattern.
	/// A derived wrapper opens the session with its driver's init function and closes it in Dispose(bool).
	/// </summary>
	public abstract class VxipnpDriver : IDisposable
	{
		/// <summary>
		/// The toolkit's message texts ("Driver_ErrorReturned": {0} status, {1} driver kind, {2} method).
		/// </summary>
		protected static readonly ResourceManager Rm = new ResourceManager("Agilent.TMFramework.Strings", typeof(VxipnpDriver).Assembly);

		protected bool m_disposed;
		private int m_viSessionHandle;
		private int m_lastStatusCode;

		protected VxipnpDriver()
		{
		}

		protected VxipnpDriver(string resourceName, bool idQuery, bool reset)
		{
			ResourceName = resourceName;
			IdQueryOnInit = idQuery;
			ResetOnInit = reset;
		}

		~VxipnpDriver()
		{
			Dispose(false);
		}

		public string ResourceName { get; protected set; }

		public bool IdQueryOnInit { get; protected set; }

		public bool ResetOnInit { get; protected set; }

		/// <summary>
		/// The driver session (the VXIplug&amp;play vi); 0 when no session is open.
		/// </summary>
		public int ViSessionHandle
		{
			get { return m_viSessionHandle; }
		}

		/// <summary>
		/// The status that the last driver function returned.
		/// </summary>
		public int LastStatusCode
		{
			get { return m_lastStatusCode; }
		}

		protected void SetViSessionHandle(int vi)
		{
			m_viSessionHandle = vi;
		}

		protected void SetLastStatusCode(int status)
		{
			m_lastStatusCode = status;
		}

		/// <summary>
		/// Refuses a call when the wrapper is disposed or holds no driver session.
		/// </summary>
		protected void VerifyObjectState()
		{
			if (m_disposed)
				throw new ObjectDisposedException(GetType().Name);
			if (m_viSessionHandle == 0)
				throw new InvalidOperationException(GetType().Name + " has no open driver session.");
		}

		/// <summary>
		/// The message for a failed opening of the session, from the last status.
		/// </summary>
		protected string GenerateErrorMessage()
		{
			return String.Format(Rm.GetString("Driver_ErrorReturned"), m_lastStatusCode, "VXIplug&play", "init " + ResourceName);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			m_disposed = true;
		}

		public abstract void Reset();

		public abstract void SelfTest(ref short selfTestResult, ref string selfTestMessage);

		public abstract void ErrorQuery(ref int errorCode, ref string errorMessage);

		public abstract void ErrorMessage(int statusCode, ref string message);

		public abstract void RevisionQuery(ref string instrumentDriverRevision, ref string firmwareRevision);
	}
}
