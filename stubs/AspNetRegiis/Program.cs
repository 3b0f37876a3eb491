// Stand-in for aspnet_regiis (the ASP.NET IIS registration tool), not the real one.
// Only the options this project calls: -lv, -ir and -s <metabase path>.
// It really keeps the registered ASP.NET versions (property AspNetVersions of W3SVC) and the
// script maps in the metabase store of the System.DirectoryServices stand-in, whose sources it
// is built with, so that it runs as one file. Its version is the name of the folder it is
// copied to, such as Microsoft.NET\Framework\v2.0.50727.
using System;
using System.DirectoryServices;
using System.IO;
using System.Reflection;

namespace AspNetRegiis
{
	/// <summary>
	/// Lists and registers ASP.NET versions and maps one to a metabase node.
	/// </summary>
	public class Program
	{
		#region Fields

		private const string ServicePath = "IIS://localhost/W3SVC";
		private static string[] s_Extensions = new string[] { ".aspx", ".asmx", ".ashx", ".axd" };

		#endregion

		#region Entry point

		static int Main(string[] args)
		{
			try
			{
				if (args.Length == 1 && args[0] == "-lv")
					return ListVersions();
				if (args.Length == 1 && args[0] == "-ir")
					return RegisterVersion();
				if (args.Length == 2 && args[0] == "-s")
					return InstallScriptMap(args[1]);
				Console.WriteLine("Usage: aspnet_regiis -lv | -ir | -s <metabase path>");
			}
			catch (Exception exc)
			{
				Console.WriteLine("Error: " + exc.Message);
			}
			return 1;
		}

		#endregion

		#region Options

		/// <summary>
		/// -lv: one line "version\tValid" for each registered version.
		/// </summary>
		private static int ListVersions()
		{
			foreach (object version in new DirectoryEntry(ServicePath).Properties["AspNetVersions"])
				Console.WriteLine(version + "\tValid");
			return 0;
		}
		/// <summary>
		/// -ir: registers this tool's version, once.
		/// </summary>
		private static int RegisterVersion()
		{
			DirectoryEntry service = new DirectoryEntry(ServicePath);
			PropertyValueCollection versions = service.Properties["AspNetVersions"];
			if (!versions.Contains(OwnVersion))
			{
				versions.Add(OwnVersion);
				service.CommitChanges();
			}
			Console.WriteLine("Registered ASP.NET " + OwnVersion + ".");
			return 0;
		}
		/// <summary>
		/// -s: maps the ASP.NET extensions of this version to the node, through the ISAPI
		/// extension in the tool's folder.
		/// </summary>
		private static int InstallScriptMap(string metabasePath)
		{
			DirectoryEntry entry = new DirectoryEntry("IIS://localhost/" + metabasePath);
			string isapi = Path.Combine(ToolFolder, "aspnet_isapi.dll");
			object[] scriptMaps = new object[s_Extensions.Length];
			for (int i = 0; i < scriptMaps.Length; i++)
				scriptMaps[i] = s_Extensions[i] + "," + isapi + ",1,GET,HEAD,POST,DEBUG";

			entry.Properties["ScriptMaps"].Value = scriptMaps;
			entry.CommitChanges();
			Console.WriteLine("Installed the script map of ASP.NET " + OwnVersion + " at " + metabasePath + ".");
			return 0;
		}

		#endregion

		#region Implementation

		private static string ToolFolder
		{
			get
			{
				return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
			}
		}
		/// <summary>
		/// From the folder name: v2.0.50727 gives 2.0.50727.0.
		/// </summary>
		private static string OwnVersion
		{
			get
			{
				Version version = new Version(Path.GetFileName(ToolFolder).Substring(1));
				return new Version(version.Major, version.Minor, version.Build, 0).ToString();
			}
		}

		#endregion
	}
}
