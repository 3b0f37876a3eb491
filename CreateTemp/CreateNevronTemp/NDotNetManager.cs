using System;
using System.Collections;

namespace Nevron.CustomActions.CreateNevronTemp
{
	/// <summary>
	/// Summary description for NDotNetManager.
	/// </summary>
	public class NDotNetManager
	{
		// Fields
		protected ArrayList			m_DotNetVersions;

		// Construction
		public NDotNetManager()
		{
			// Starts empty; GetLatestMajorVersion returns null for every major version until
			// EnumerateDotNetVersions has filled the list.
			m_DotNetVersions = new ArrayList();
		}
		
		// Methods
		/// <summary>
		/// Returns the latest .NET which has the given majorVersion.
		/// </summary>
		/// <param name="majorVersion"></param>
		/// <returns></returns>
		public NDotNetVersion GetLatestMajorVersion(int majorVersion)
		{
			// Stays null when no enumerated version has the requested major number, and callers
			// treat that null as failure.
			NDotNetVersion dotNetVersion = null;
			for(int i = 0; i < m_DotNetVersions.Count; i++)
			{
				NDotNetVersion current = (NDotNetVersion)m_DotNetVersions[i];
				if(current.Version.Major == majorVersion)
				{
					if(dotNetVersion == null)
						dotNetVersion = current;
					else
					{
						// A result of -1 means the version kept so far is older than the current
						// one. With 2.0.50727 and 2.0.50215, the first is kept.
						if(dotNetVersion.CompareTo(current)== -1)
							dotNetVersion = current;
					}
				}				
			}
			return dotNetVersion;
		}

		/// <summary>
		/// Determines the .NET versions which are installed on the system.
		/// </summary>
		public void EnumerateDotNetVersions()
		{
			// The aspnet_regiis of the framework running this program is used to list every
			// installed version, not only its own.
			NDotNetVersion dotNetVersion = NDotNetVersion.FromCurrentVersion();			

			// Get a string from the aspnet_regiis /lv command
			string regIISFileName = dotNetVersion.AspNetRegIISFileName;

			System.Diagnostics.ProcessStartInfo processStartInfo = NProcessManagement.GetProcessStartInfo(regIISFileName);
			string regIISOutput = NProcessManagement.StartProcess(processStartInfo,"-lv");

			// Output is split on '\n' only, so a line can keep a trailing '\r'; unparsable lines
			// are skipped by FromAspNetRegIISLine.
			string[] lines = regIISOutput.Split('\n');
			// Clearing first makes a repeated call replace the list instead of adding duplicates
			// to it.
			m_DotNetVersions.Clear();
			for(int i = 0; i < lines.Length; i++)
			{
				dotNetVersion = NDotNetVersion.FromAspNetRegIISLine(lines[i]);
				if(dotNetVersion != null)
					m_DotNetVersions.Add(dotNetVersion);
			}
			// The sort uses NDotNetVersion.CompareTo, which orders entries by version, oldest
			// first.
			m_DotNetVersions.Sort();
		}

		/// <summary>
		/// Installs script map for the directory specified by the virtual path
		/// with the given .NET version.
		/// </summary>
		/// <param name="majorVersion"></param>
		/// <param name="iisManager"></param>
		/// <param name="virtualPath"></param>
		public bool InstallScriptMapForDirectory(
			int majorVersion,
			NIISManager iisManager, 
			string virtualPath)
		{
			// First find the latest ASP.NET version which has the given major version
			NDotNetVersion version = GetLatestMajorVersion(majorVersion);
			// No installed version has this major number, so no script map can be installed.
			if(version == null)
			{
				NLog.Instance.AddError("Failed to find .NET version with major version :[" 
					+ majorVersion.ToString() + "]");
				return false;
			}
			
			// See if the version is registered
			if(!IsVersionRegistered(version))
			{
				NLog.Instance.AddMessage("Version not registered - registering vresion ["
					+ version.Version.ToString() +"]");
				// The result of the registration is not checked; the script map step runs in any
				// case.
				RegisterVersion(version);
			}
		
			try
			{
				System.DirectoryServices.DirectoryEntry directory = iisManager.GetVirtualDirectory(virtualPath);
				if(directory == null)
				{
					NLog.Instance.AddError("Faield to find virtual directory ["+ virtualPath + "]");
					return false;
				}

				string metabasePath = directory.Path;

				System.Diagnostics.ProcessStartInfo processStartInfo = NProcessManagement.GetProcessStartInfo(version.AspNetRegIISFileName);
				
				string output = NProcessManagement.StartProcess(processStartInfo,"-s " + NormalizePath(metabasePath));
				NLog.Instance.AddMessage(output);
			}
			catch(Exception exc)
			{
				// Lookup or process failures are logged and reported as false instead of being
				// thrown.
				NLog.Instance.AddError(exc.Message);
				return false;
			}
			return true;
		}
		
		// Implementation
		private string NormalizePath(string metabasePath)
		{
			string path = metabasePath.ToUpper();
			// If W3SVC is absent, pos is -1 and Remove throws ArgumentOutOfRangeException.
			int pos = path.IndexOf("W3SVC");
			path = path.Remove(0,pos);
			return path;
		}

		/// <summary>
		/// Determines weather a .NET version is registered.
		/// </summary>
		/// <param name="version"></param>
		/// <returns></returns>
		private bool IsVersionRegistered(NDotNetVersion version)
		{
			System.Diagnostics.ProcessStartInfo processStartInfo = NProcessManagement.GetProcessStartInfo(version.AspNetRegIISFileName);
			string regIISOutput = NProcessManagement.StartProcess(processStartInfo,"-lv");

			// Empty output from -lv is taken to mean that no version is registered.
			if(regIISOutput == String.Empty)
				return false;

			// This is a plain substring test on the full version text, such as "2.0.50727".
			return regIISOutput.IndexOf(version.Version.ToString()) != -1;
		}

		/// <summary>
		/// Runs aspnet_regiis -ir with this version's tool; its output is discarded.
		/// </summary>
		private void RegisterVersion(NDotNetVersion version)
		{
			System.Diagnostics.ProcessStartInfo processStartInfo = NProcessManagement.GetProcessStartInfo(version.AspNetRegIISFileName);
			NProcessManagement.StartProcess(processStartInfo,"-ir");
		}
	}
}
