// Stand-in for System.DirectoryServices (the IIS metabase through ADSI), not the real one.
// Only the members this project calls: an IIS://<server>/<node path> entry, its children, its
// properties, the Delete and AppCreate3 methods and CommitChanges.
// Nodes and properties really live in the store folder of MetabaseStore.
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace System.DirectoryServices
{
	/// <summary>
	/// A node of the IIS metabase. An entry from Children.Add is made in the store by
	/// CommitChanges; changed properties are written by CommitChanges.
	/// </summary>
	public class DirectoryEntry
	{
		#region Fields

		private string m_Path;
		private string m_Folder;
		private string m_ParentFolder;
		private string m_NewName;
		private PropertyCollection m_Properties;

		#endregion

		#region Construction

		/// <summary>
		/// Binds the node on first use; a path that names no node then fails.
		/// </summary>
		public DirectoryEntry(string path)
		{
			m_Path = path;
		}
		internal DirectoryEntry(string path, string folder)
		{
			m_Path = path;
			m_Folder = folder;
		}
		internal DirectoryEntry(string path, string parentFolder, string name, string schemaClassName)
		{
			m_Path = path;
			m_ParentFolder = parentFolder;
			m_NewName = name;
			Properties["KeyType"].Value = schemaClassName;
		}

		#endregion

		#region Properties

		public string Path
		{
			get
			{
				return m_Path;
			}
		}
		public DirectoryEntries Children
		{
			get
			{
				return new DirectoryEntries(this);
			}
		}
		public PropertyCollection Properties
		{
			get
			{
				if (m_Properties == null)
					m_Properties = new PropertyCollection(this);
				return m_Properties;
			}
		}
		/// <summary>
		/// The store folder of the node; null for a new entry not yet committed.
		/// </summary>
		internal string Folder
		{
			get
			{
				if (m_Folder == null && m_NewName == null)
					m_Folder = MetabaseStore.Resolve(MetabasePath);
				return m_Folder;
			}
		}

		#endregion

		#region Operations

		/// <summary>
		/// Delete(schemaClassName, name) deletes a child at once; AppCreate3(mode, pool,
		/// createPool) makes the node an application in the pool and commits it.
		/// </summary>
		public object Invoke(string methodName, params object[] args)
		{
			switch (methodName)
			{
				case "Delete":
					MetabaseStore.Delete(Folder, (string)args[0], (string)args[1]);
					return null;
				case "AppCreate3":
					AppCreate3((int)args[0], (string)args[1], (bool)args[2]);
					return null;
			}
			throw new COMException("Unknown name.", unchecked((int)0x80020006));
		}
		/// <summary>
		/// Makes a new entry in the store and writes the changed properties.
		/// </summary>
		public void CommitChanges()
		{
			if (m_NewName != null)
			{
				m_Folder = MetabaseStore.Create(m_ParentFolder, m_NewName);
				m_NewName = null;
			}
			Properties.WriteChanges(Folder);
		}

		#endregion

		#region Implementation

		/// <summary>
		/// The node path after IIS://server/, such as W3SVC/1/Root.
		/// </summary>
		private string MetabasePath
		{
			get
			{
				int start = m_Path.StartsWith("IIS://", StringComparison.OrdinalIgnoreCase) ? m_Path.IndexOf('/', 6) : -1;
				if (start == -1)
					throw new COMException("Unknown error (0x80005000)", unchecked((int)0x80005000));
				return m_Path.Substring(start + 1);
			}
		}
		private void AppCreate3(int mode, string poolName, bool createPool)
		{
			string pools = MetabaseStore.Resolve("W3SVC/AppPools");
			if (MetabaseStore.Find(pools, poolName, "IIsApplicationPool") == null)
			{
				if (!createPool)
					throw MetabaseStore.NotFound();
				MetabaseStore.CreateNode(pools, poolName, "IIsApplicationPool");
			}
			Properties["AppRoot"].Value = "/LM/" + MetabasePath;
			Properties["AppIsolated"].Value = mode;
			Properties["AppPoolId"].Value = poolName;
			CommitChanges();
		}

		#endregion
	}

	/// <summary>
	/// The child nodes of an entry.
	/// </summary>
	public class DirectoryEntries
	{
		#region Fields

		private DirectoryEntry m_Parent;

		#endregion

		#region Construction

		internal DirectoryEntries(DirectoryEntry parent)
		{
			m_Parent = parent;
		}

		#endregion

		#region Operations

		/// <summary>
		/// The child of that name and schema class; fails when there is none.
		/// </summary>
		public DirectoryEntry Find(string name, string schemaClassName)
		{
			string folder = MetabaseStore.Find(m_Parent.Folder, name, schemaClassName);
			if (folder == null)
				throw MetabaseStore.NotFound();
			return new DirectoryEntry(m_Parent.Path + "/" + name, folder);
		}
		/// <summary>
		/// A new child, made in the store by its CommitChanges.
		/// </summary>
		public DirectoryEntry Add(string name, string schemaClassName)
		{
			return new DirectoryEntry(m_Parent.Path + "/" + name, m_Parent.Folder, name, schemaClassName);
		}

		#endregion
	}
}
