using System;
using TelbeRen.DormeDor.Base;
using System.Diagnostics;


namespace TelbeRen.DormeDor.ExcelGraphTableViewer
{
	/// <summary>
	/// Creator of the VFExcelGraphTableViewer
	/// </summary>
	public class VFInstanceCreator : VFComponent
	{
		private int m_instanceCount;

		public override IVFComponentClass CreateInstance()
		{
			// The orphan check runs only for the first instance created by this creator.
			if ( ++m_instanceCount == 1 )
			{
				// it's the first instance so we should check if there is
				// an orphan excel proces left by a VF instance that died/was
				// killed non-gracefully and kill it for good
				VFInteger mainExcel = new VFInteger("Main Excel Process ID", -99);
				// Set before loading so the later saves of -99 are written.
				mainExcel.SaveProperty = true;
				mainExcel.Load(this.RegistryParentKey);

				// if there exists an excel process ID that is not default
				if (mainExcel.Value != -99)
				{	
					// then query all running processes for the main excel ID
					Process mainExcelProcess = null;

					try
					{
						Process[] myProcesses = Process.GetProcesses();
						
						// get the handle for the process with the saved id
						for (int i=0; i < myProcesses.Length; i++)
						{
							if (mainExcel.Value == myProcesses[i].Id) 
							{
								mainExcelProcess = myProcesses[i];
								break; // found the right one, so get out of loop
							}
						}
						
						// if the process handle was found and if the main excel process
						// name is "excel" then kill the process because it will be a
						// orphan excel from a non-gracefully closed VF instance
						if (mainExcelProcess != null && mainExcelProcess.ProcessName.ToLower() == "excel")
						{
							mainExcelProcess.Kill();
							// Resetting to -99 makes later checks skip the kill.
							mainExcel.Value = -99; // mark it as done (only do it once per session)
							mainExcel.Save(this.RegistryParentKey);
						}
					}
					catch(ArgumentException ae)
					{
						// The stored ID is reset here as well, so a failing lookup is not retried.
						mainExcel.Value = -99; // mark it as done (only do it once per session)
						mainExcel.Save(this.RegistryParentKey);
						Log.Internal("Error storing main excel process ID.", ae);
					}
				}
			}

			VFGraphTableViewerFactory instance = new VFGraphTableViewerFactory();
			((IVFComponentClass)instance).OnCreate();

			return instance;
		}
	}
}
