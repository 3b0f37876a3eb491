/*
 * Maps an IIS virtual directory on the local server's first web site to a folder under the target
 * directory. Install first removes any entry with the same virtual path and then adds a fresh one,
 * so running it twice replaces the entry rather than colliding with it; uninstall runs only the
 * removal step.
 */
using System;
using System.IO;
using System.DirectoryServices;

namespace Nevron.CustomActions.CreateNevronTemp
{
	/// <summary>
	/// Creates a virtual directory with the given virtual path reading from the given relative path.
	/// </summary>
	public class NCreateVirtualDirectoryAction : NCustomAction
	{
		// Fields
		private string m_RelativePath;
		private string m_VirtualPath;

		// Construction
		public NCreateVirtualDirectoryAction(string relativePath, string virtualPath)
		{
			m_RelativePath = relativePath;
			m_VirtualPath = virtualPath;
		}

		// Operations
		public override void Install(NInstallationContext context)
		{
			// Runs outside the try below, and DeleteVirtualDirectory catches its own errors, so a
			// missing entry is only logged and creation still goes ahead.
			DeleteVirtualDirectory();

			string path = Path.Combine(context.TargetDir,m_RelativePath);
			
			try
			{
				NLog.Instance.AddMessage("Creating virtual directory Path = [" + path 
					+ "], VirtualPath = [" + this.m_VirtualPath + "]") ;

				NIISManager manager = new NIISManager();
				manager.Connect(NIISManager.LocalHostServer);
				manager.CreateVirtualDirectory(m_VirtualPath,path);

				NLog.Instance.AddMessage("End creating virtual directory");
			}
			catch(Exception exc)
			{
				NLog.Instance.AddError(exc.Message);
			}
		}

		public override void UnInstall(NInstallationContext context)
		{
			DeleteVirtualDirectory();
		}

		/// <summary>
		/// Opens its own connection on each call, so it does not depend on any state left by
		/// Install.
		/// </summary>
		private void DeleteVirtualDirectory()
		{
			try
			{
				NLog.Instance.AddMessage("Deleting virtual directory VirtualPath = [" 
						+ this.m_VirtualPath + "]");
				NIISManager manager = new NIISManager();
				manager.Connect(NIISManager.LocalHostServer);
				manager.DeleteVirtualDirectory(this.m_VirtualPath);

				NLog.Instance.AddMessage("End delete virtual directory");
			}
			catch(Exception exc)
			{
				NLog.Instance.AddError(exc.Message);
			}
		}
	}
}
