using System;
using System.IO;
using System.DirectoryServices;

namespace Nevron.CustomActions.CreateNevronTemp
{
	/// <summary>
	/// Summary description for NAssignAspNetVersionToDirectoryAction.
	/// </summary>
	internal class NAssignAspNetVersionToDirectoryAction : NCustomAction
	{
		// Fields
		private string m_RelativePath;
		/// <summary>
		/// Name of the virtual directory under the site's Root; the same value is used to delete
		/// and to create it.
		/// </summary>
		private string m_VirtualPath;

		// Construction
		public NAssignAspNetVersionToDirectoryAction(string relativePath, string virtualPath)
		{
			m_RelativePath = relativePath;
			m_VirtualPath = virtualPath;
		}

		// Operations
		public override void Install(NInstallationContext context)
		{
			// Deleting first lets a reinstall succeed, since adding an existing virtual directory
			// fails; a delete failure is only logged.
			DeleteVirtualDirectory();

			string path = Path.Combine(context.TargetDir,m_RelativePath);
			
			try
			{
				NLog.Instance.AddMessage("Creating virtual directory Path = [" + path 
					+ "], VirtualPath = [" + this.m_VirtualPath + "]") ;

				// Each call opens a new connection to site 1 on localhost.
				NIISManager manager = new NIISManager();
				manager.Connect(NIISManager.LocalHostServer);
				manager.CreateVirtualDirectory(m_VirtualPath,path);

				NLog.Instance.AddMessage("End creating virtual directory ");

				// The latest installed framework of the major version that the VS version uses is
				// mapped to the new virtual directory.
				NDotNetManager dotNetManager = new NDotNetManager();
				dotNetManager.EnumerateDotNetVersions();
				dotNetManager.InstallScriptMapForDirectory(context.VSVersion == VSVersion.VS2003 ? 1 : 2, manager, m_VirtualPath);
			}
			catch(Exception exc)
			{
				NLog.Instance.AddError(exc.Message);
			}
		}

		/// <summary>
		/// Removal is left to the deletion of the virtual directory.
		/// </summary>
		public override void UnInstall(NInstallationContext context)
		{
			// We don't have to uninstall it - when the virtual directory is deleted it will be deleted
		}

		private void DeleteVirtualDirectory()
		{
			try
			{
				NLog.Instance.AddMessage("Deleting virtual directory VirtualPath = [" 
						+ this.m_VirtualPath + "]");
				NIISManager manager = new NIISManager();
				manager.Connect(NIISManager.LocalHostServer);
				manager.DeleteVirtualDirectory(this.m_VirtualPath);

				NLog.Instance.AddMessage("End deleting virtual directory");
			}
			catch(Exception exc)
			{
				NLog.Instance.AddError(exc.Message);
			}

		}
	}
}
