// Stand-in for System.DirectoryServices (the IIS metabase through ADSI), not the real one.
// No member here is called by the project: this is the store behind the stand-in's members.
// It really keeps the metabase in the folder that the environment variable IIS_METABASE_DIR
// names. Each node is a folder; its properties are in properties.txt (name, type and value, one
// line per value). A new store is seeded with W3SVC, W3SVC/AppPools, W3SVC/1 and W3SVC/1/Root.
// Names are matched without regard to case, as IIS does.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace System.DirectoryServices
{
	/// <summary>
	/// Finds, creates and deletes metabase nodes and reads and writes their properties.
	/// </summary>
	internal class MetabaseStore
	{
		#region Constants

		public const string VariableName = "IIS_METABASE_DIR";
		private const string PropertiesFileName = "properties.txt";

		#endregion

		#region Operations

		/// <summary>
		/// The folder of a node path such as W3SVC/1/Root; fails when a node is missing.
		/// </summary>
		public static string Resolve(string metabasePath)
		{
			string folder = Folder;
			foreach (string name in metabasePath.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
			{
				folder = Find(folder, name, null);
				if (folder == null)
					throw NotFound();
			}
			return folder;
		}
		/// <summary>
		/// The folder of a child node, or null; a schema class name, when given, must be the
		/// child's KeyType.
		/// </summary>
		public static string Find(string parentFolder, string name, string schemaClassName)
		{
			foreach (string folder in Directory.GetDirectories(parentFolder))
			{
				if (String.Compare(Path.GetFileName(folder), name, true) != 0)
					continue;
				ArrayList keyType = (ArrayList)ReadProperties(folder)["KeyType"];
				if (schemaClassName == null || (keyType != null && String.Compare((string)keyType[0], schemaClassName, true) == 0))
					return folder;
			}
			return null;
		}
		/// <summary>
		/// Makes the folder of a new child node; fails when the name is taken.
		/// </summary>
		public static string Create(string parentFolder, string name)
		{
			if (Find(parentFolder, name, null) != null)
				throw new COMException("Cannot create a file when that file already exists.", unchecked((int)0x800700B7));
			return Directory.CreateDirectory(Path.Combine(parentFolder, name)).FullName;
		}
		/// <summary>
		/// Makes a new child node of the given KeyType.
		/// </summary>
		public static string CreateNode(string parentFolder, string name, string keyType)
		{
			string folder = Create(parentFolder, name);
			Hashtable properties = new Hashtable();
			properties["KeyType"] = new ArrayList(new object[] { keyType });
			WriteProperties(folder, properties);
			return folder;
		}
		/// <summary>
		/// Deletes a child node with all the nodes below it.
		/// </summary>
		public static void Delete(string parentFolder, string schemaClassName, string name)
		{
			string folder = Find(parentFolder, name, schemaClassName);
			if (folder == null)
				throw NotFound();
			Directory.Delete(folder, true);
		}
		/// <summary>
		/// The values of a property set on the node, else on the nearest node above it that sets
		/// it; KeyType is never inherited.
		/// </summary>
		public static ArrayList ReadValues(string folder, string name)
		{
			string root = Folder;
			for (string node = folder; node != null && node.Length > root.Length; node = Path.GetDirectoryName(node))
			{
				ArrayList values = (ArrayList)ReadProperties(node)[name];
				if (values != null || String.Compare(name, "KeyType", true) == 0)
					return values == null ? new ArrayList() : new ArrayList(values);
			}
			return new ArrayList();
		}
		/// <summary>
		/// The properties set on the node: name to the list of its values.
		/// </summary>
		public static Hashtable ReadProperties(string folder)
		{
			Hashtable properties = new Hashtable(StringComparer.OrdinalIgnoreCase);
			string fileName = Path.Combine(folder, PropertiesFileName);
			if (!File.Exists(fileName))
				return properties;
			foreach (string line in File.ReadAllLines(fileName))
			{
				string[] fields = line.Split(new char[] { '\t' }, 3);
				if (properties[fields[0]] == null)
					properties[fields[0]] = new ArrayList();
				object value = Convert.ChangeType(fields[2], Type.GetType(fields[1]), CultureInfo.InvariantCulture);
				((ArrayList)properties[fields[0]]).Add(value);
			}
			return properties;
		}
		public static void WriteProperties(string folder, Hashtable properties)
		{
			ArrayList lines = new ArrayList();
			foreach (DictionaryEntry property in properties)
			{
				foreach (object value in (ArrayList)property.Value)
					lines.Add(property.Key + "\t" + value.GetType().FullName + "\t" + Convert.ToString(value, CultureInfo.InvariantCulture));
			}
			File.WriteAllLines(Path.Combine(folder, PropertiesFileName), (string[])lines.ToArray(typeof(string)));
		}
		/// <summary>
		/// The error ADSI gives for a path that names no node.
		/// </summary>
		public static COMException NotFound()
		{
			return new COMException("The system cannot find the path specified.", unchecked((int)0x80070003));
		}

		#endregion

		#region Implementation

		private static string Folder
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable(VariableName);
				if (folder == null || folder.Length == 0)
					throw new COMException(VariableName + " names no metabase store.");
				folder = Path.GetFullPath(folder).TrimEnd('/');
				if (!Directory.Exists(Path.Combine(folder, "W3SVC")))
					Seed(folder);
				return folder;
			}
		}
		/// <summary>
		/// The nodes of a new web server: the service, its application pools and site 1 with its
		/// root, which reads files but runs no scripts.
		/// </summary>
		private static void Seed(string folder)
		{
			Directory.CreateDirectory(folder);
			string service = CreateNode(folder, "W3SVC", "IIsWebService");
			CreateNode(service, "AppPools", "IIsApplicationPools");
			string site = CreateNode(service, "1", "IIsWebServer");
			string root = CreateNode(site, "Root", "IIsWebVirtualDir");

			Hashtable properties = ReadProperties(root);
			properties["AccessRead"] = new ArrayList(new object[] { true });
			properties["AccessScript"] = new ArrayList(new object[] { false });
			WriteProperties(root, properties);
		}

		#endregion
	}
}
