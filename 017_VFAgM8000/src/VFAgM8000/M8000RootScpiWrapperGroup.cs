using TelbeRen.DormeDor.Base;

namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// The SCPI commands of the M8000 system as a whole: the user files (profiles) of the M8070.
	/// </summary>
	public class M8000RootScpiWrapperGroup
	{
		private readonly VFAgM8000 m_System;

		public M8000RootScpiWrapperGroup( VFAgM8000 system )
		{
			m_System = system;
		}

		/// <summary>
		/// Stores the content as a file of the profile type (:MMEM:PROF:DATA &lt;type&gt;,'&lt;path&gt;',&lt;block&gt;).
		/// </summary>
		public void SendFile( ProfileTypeE profileType, string relativeTargetPath, IeeeBlock content )
		{
			m_System.SendCommand( ":MMEM:PROF:DATA " + VFUtilities.ToScpiString( profileType ) + ",'" + relativeTargetPath + "'," + content );
		}

		/// <summary>
		/// The files of the profile type, as the M8070 lists them (:MMEM:PROF:CAT? &lt;type&gt;).
		/// </summary>
		public string AvailableFiles( ProfileTypeE profileType )
		{
			return m_System.QueryString( ":MMEM:PROF:CAT? " + VFUtilities.ToScpiString( profileType ) );
		}

		/// <summary>
		/// Deletes a file of the profile type (:MMEM:PROF:DEL &lt;type&gt;,'&lt;path&gt;').
		/// </summary>
		public void DeleteFile( ProfileTypeE profileType, string relativeFilePath )
		{
			m_System.SendCommand( ":MMEM:PROF:DEL " + VFUtilities.ToScpiString( profileType ) + ",'" + relativeFilePath + "'" );
		}
	}
}
