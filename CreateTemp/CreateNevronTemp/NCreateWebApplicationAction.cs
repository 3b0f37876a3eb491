/*
 * Turns an existing IIS virtual directory into a web application with a friendly name and then
 * maps the requested ASP.NET major version to it. The virtual directory must already exist, since
 * NIISManager.CreateApplication looks it up by name rather than adding it; uninstall does nothing.
 */
using System;

namespace Nevron.CustomActions.CreateNevronTemp
{
	/// <summary>
	/// Creates a web application with the given virtual path and friendly name.
	/// </summary>
	public class NCreateWebApplicationAction : NCustomAction
	{
		private string m_ApplicationName;
		private string m_VirtualPath;
		/// <summary>
		/// Set to 1 or 2 by NProgram; selects which installed framework family
		/// GetLatestMajorVersion picks from.
		/// </summary>
		private int m_AspNetMajorVersion;
		
		// Construction
		public NCreateWebApplicationAction(string virtualPath, string applicationName, int aspNetMajorVersion)
		{
			m_ApplicationName = applicationName;
			m_VirtualPath = virtualPath;
			m_AspNetMajorVersion = aspNetMajorVersion;
		}

		public override void Install(NInstallationContext context)
		{
			try
			{
				NLog.Instance.AddMessage("Creating web application AppName = [" + m_ApplicationName
					+ "], VirtualPath = [" + this.m_VirtualPath +"]");
				
				NIISManager manager = new NIISManager();
				manager.Connect(NIISManager.LocalHostServer);
				
				manager.CreateApplication(m_VirtualPath, m_ApplicationName);

				// Reuses the already connected manager so the script map is applied to the same
				// site entry the application was created in.
				AssignAspNetVersionToApplication(manager);

				NLog.Instance.AddMessage("End creating web application");
			}
			catch(Exception exc)
			{
				NLog.Instance.AddError(exc.Message);
			}
		}
		
		/// <summary>
		/// Assigns an Asp.Net version to an application
		/// </summary>
		/// <param name="iisManager"></param>
		private void AssignAspNetVersionToApplication(NIISManager iisManager)
		{
			NDotNetManager manager = new NDotNetManager();
			// Must run before InstallScriptMapForDirectory, which picks from the version list this
			// call fills by parsing the output of aspnet_regiis -lv.
			manager.EnumerateDotNetVersions();

			NLog.Instance.AddMessage("Assigning ASP.NET version to [" + m_ApplicationName 
						+ "], VirtualPath = [" + this.m_VirtualPath +"]");
			
			manager.InstallScriptMapForDirectory(m_AspNetMajorVersion,iisManager, m_VirtualPath);

			NLog.Instance.AddMessage("End assigning ASP.NET version");
		}

		public override void UnInstall(NInstallationContext context)
		{
		}
	}
}
