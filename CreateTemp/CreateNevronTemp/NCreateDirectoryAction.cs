/*
 * Creates a folder under the installation target directory on install and removes it with all its
 * contents on uninstall. Both methods build the path by combining the context's TargetDir with the
 * stored relative path, and each failure is caught and written to the log rather than rethrown.
 */
using System;
using System.IO;

namespace Nevron.CustomActions.CreateNevronTemp
{
	/// <summary>
	/// Summary description for NCreateDirectoryAction.
	/// </summary>
	internal class NCreateDirectoryAction : NCustomAction
	{
		// Fields
		private string m_RelativePath;

		public NCreateDirectoryAction(string relativePath)
		{
			m_RelativePath = relativePath;
		}

		public override void Install(NInstallationContext context)
		{
			// Path.Combine returns the second part unchanged when it is itself rooted, so
			// TargetDir is only a prefix for truly relative values.
			string path = Path.Combine(context.TargetDir,m_RelativePath);

			try
			{
				DirectoryInfo info = new DirectoryInfo(path);
				if(!info.Exists)
				{
					NLog.Instance.AddMessage("Creating Directory + [" + path + "]");
					info.Create();
					NLog.Instance.AddMessage("End creating Directory + [" + path + "]");
				}
			}
			catch(Exception exc)
			{
				NLog.Instance.AddError(exc.Message);
			}		
		}

		public override void UnInstall(NInstallationContext context)
		{
			string path = Path.Combine(context.TargetDir,m_RelativePath);

			try
			{
				DirectoryInfo info = new DirectoryInfo(path);
				if(info.Exists)
				{
					NLog.Instance.AddMessage("Deleting directory [" + path + "]");
					DeleteDirectoryRecursive(info);
					NLog.Instance.AddMessage("End deleting directory [" + path + "]");
				}
			}
			catch(Exception exc)
			{
				NLog.Instance.AddError(exc.Message);
			}
		}

		private void DeleteDirectoryRecursive(DirectoryInfo directoryInfo)
		{
			if(!directoryInfo.Exists)
				return;
			
			// Files go first, then subfolders, then the folder itself, because
			// DirectoryInfo.Delete without the recursive flag fails on a folder that still has
			// contents.
			FileInfo[] infos = directoryInfo.GetFiles();
			foreach(FileInfo info in infos)
				info.Delete();
			DirectoryInfo[] dirInfos = directoryInfo.GetDirectories();
			foreach(DirectoryInfo dirInfo in dirInfos)
				DeleteDirectoryRecursive(dirInfo);
			directoryInfo.Delete();
		}
	}
}
