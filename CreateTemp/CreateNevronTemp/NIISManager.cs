/*
 * Wraps the IIS metabase through System.DirectoryServices for the first web site of a server.
 * Connect must be called first, since it sets the site entry that every other method starts from;
 * each operation then finds the site's "Root" virtual directory, acts on a named child of it and
 * commits the changed entries from the innermost outward.
 */
using System.DirectoryServices;

namespace Nevron.CustomActions.CreateNevronTemp
{
	/// <summary>
	/// Wraper for an IIS directory entry.
	/// </summary>
	public class NIISManager
	{
		public static string VirDirSchemaName = "IIsWebVirtualDir";
		public static string LocalHostServer = "localhost";
		
		// Fields
		private DirectoryEntry m_IIServer;

		// Ctor
		public NIISManager()
		{
		}

		public void Connect(string serverName)
		{
			m_IIServer = new DirectoryEntry("IIS://" + serverName + "/W3SVC/1");
		}

		public void DeleteVirtualDirectory(string  virtualPath)
		{
			DirectoryEntry root = m_IIServer.Children.Find("Root",VirDirSchemaName);			
			// Deletion is done by invoking Delete on the parent with the schema class and child
			// name, not on the child entry itself.
			root.Invoke("Delete", new object[] {VirDirSchemaName,virtualPath});
			root.CommitChanges();
			m_IIServer.CommitChanges();
		}

		public DirectoryEntry GetVirtualDirectory(string virtualPath)
		{
			DirectoryEntry rootEntry = m_IIServer.Children.Find("Root",VirDirSchemaName);
			DirectoryEntry virtualDirEntry = rootEntry.Children.Find(virtualPath,VirDirSchemaName);
			return virtualDirEntry;
		}

		public void CreateApplication(string virtualPath,
			string applicationName)
		{
			DirectoryEntry rootEntry = m_IIServer.Children.Find("Root",VirDirSchemaName);
			DirectoryEntry virtualDirEntry = rootEntry.Children.Find(virtualPath,VirDirSchemaName);
			virtualDirEntry.Properties["AccessScript"][0] = true;

			virtualDirEntry.Properties["AppFriendlyName"].Value = applicationName;
			virtualDirEntry.Invoke("AppCreate3",
				new object[]{2,"DefaultAppPool",true});
			virtualDirEntry.CommitChanges();
			rootEntry.CommitChanges();
			m_IIServer.CommitChanges();
		}

		/// <summary>
		/// Creates a virtual directory with the given virtual name and physical path.
		/// </summary>
		/// <param name="virtualPath"></param>
		/// <param name="physicalPath"></param>
		public void CreateVirtualDirectory(string virtualPath,string physicalPath)
		{
			DirectoryEntry rootEntry = m_IIServer.Children.Find("Root",VirDirSchemaName);
			// Children.Add creates a new entry, so the name must not already exist under Root; the
			// callers in this program delete it first.
			DirectoryEntry virtualDirEntry = rootEntry.Children.Add(virtualPath, VirDirSchemaName);
			virtualDirEntry.Properties["AccessRead"].Add(true);
			virtualDirEntry.Properties["Path"].Value  = physicalPath;
			virtualDirEntry.CommitChanges();
			rootEntry.CommitChanges();
			m_IIServer.CommitChanges();
		}
	}
}
