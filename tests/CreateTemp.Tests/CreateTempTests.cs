/*
 * Runs CreateTemp.exe the way an installer would, with every store it touches moved into a fresh
 * folder for each test, and then checks what it left behind. The constructor points windir, the
 * WMI store, the metabase and TMPDIR at subfolders of that folder. It sets them on this process,
 * and Start copies them onto every child process, so the tool and the in-process WMI and
 * DirectoryEntry reads all use the same stores. InstallTools must run before Run when a test needs
 * ASP.NET registered. Run returns the log the tool wrote in TMPDIR, and the tests count its lines
 * once per example set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.DirectoryServices;
using System.IO;
using System.Runtime.InteropServices;
using Nevron.CustomActions;
using Nevron.CustomActions.CreateNevronTemp;
using Nevron.CustomActions.WMI;
using Xunit;

namespace CreateTemp.Tests
{
	/// <summary>
	/// Starts part 002's program as the README does, with stores, a windir and a temp folder of
	/// each test's own, and reads the results through the program's WMI classes and the metabase.
	/// </summary>
	public class CreateTempTests
	{
		/// <summary>
		/// Folder the test assembly runs from; Run and InstallTools both start their executables
		/// from here.
		/// </summary>
		static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
		/// <summary>
		/// Each pair is a folder under the target, with forward slashes and a trailing slash, and
		/// the name of the virtual directory the install is checked to create for it. There are
		/// four pairs, which is why the tests expect four of each log line.
		/// </summary>
		static readonly string[][] Sets = new string[][]
		{
			new string[] { "Examples/Chart/CSharp/", "ChartWebExamples.VS2005.CSharp" },
			new string[] { "Examples/Chart/VB.NET/", "ChartWebExamples.VS2005.VBNET" },
			new string[] { "Examples/Diagram/CSharp/", "DiagramWebExamples.VS2005.CSharp" },
			new string[] { "Examples/Diagram/VB.NET/", "DiagramWebExamples.VS2005.VBNET" }
		};

		/// <summary>
		/// A GUID without dashes gives every test instance its own folder, so each test starts with
		/// nothing on disk from another.
		/// </summary>
		readonly string m_Dir = Path.Combine(Path.GetTempPath(), "create-temp-tests", Guid.NewGuid().ToString("N"));
		readonly Dictionary<string, string> m_Environment = new Dictionary<string, string>();

		public CreateTempTests()
		{
			// Start copies the same map onto each child's start info, so the tool and the test's
			// own WMI and metabase reads see one set of folders.
			m_Environment["windir"] = Path.Combine(m_Dir, "windir");
			m_Environment["WMI_STORE_DIR"] = Path.Combine(m_Dir, "wmi");
			m_Environment["IIS_METABASE_DIR"] = Path.Combine(m_Dir, "metabase");
			m_Environment["TMPDIR"] = Path.Combine(m_Dir, "tmp");
			// Lets the Mono runtime resolve paths without regard to case or to which slash
			// separates them.
			m_Environment["MONO_IOMAP"] = "all";
			foreach (KeyValuePair<string, string> variable in m_Environment)
				Environment.SetEnvironmentVariable(variable.Key, variable.Value);
			// Only TMPDIR is created up front. The other store folders are left for the tools to
			// create, and UnusableArgumentsChangeNothing checks that the security store never
			// appears.
			Directory.CreateDirectory(m_Environment["TMPDIR"]);
		}

		string Target
		{
			// Passed to the tool as /TargetDir; the example folders and their NevronTemp folders
			// are checked beneath it.
			get { return Path.Combine(m_Dir, "product"); }
		}

		/// <summary>
		/// Copies the tool where the program looks for it (this runtime's version and 2.0) and
		/// registers ASP.NET 2.0.
		/// </summary>
		void InstallTools()
		{
			// The first copy goes under the running runtime's base folder name and the second
			// under v2.0.50727. The failure theory leaves both out so that the ASP.NET mapping
			// fails.
			foreach (string version in new string[] { NDotNetVersion.FromCurrentVersion().ShortBaseDir, "v2.0.50727" })
			{
				string folder = Path.Combine(m_Environment["windir"], "Microsoft.NET", "Framework", version);
				Directory.CreateDirectory(folder);
				File.Copy(Path.Combine(Bin, "aspnet_regiis.exe"), Path.Combine(folder, "aspnet_regiis.exe"));
			}
			// Registration goes through the v2.0.50727 copy, whose script map the install test
			// looks for.
			Start(Path.Combine(m_Environment["windir"], "Microsoft.NET", "Framework", "v2.0.50727", "aspnet_regiis.exe"), "-ir");
		}

		void Start(string fileName, string arguments)
		{
			// Every test variable is written over whatever the child would inherit, so the child
			// can never fall back to the real windir or stores.
			ProcessStartInfo startInfo = NProcessManagement.GetProcessStartInfo(fileName);
			foreach (KeyValuePair<string, string> variable in m_Environment)
				startInfo.EnvironmentVariables[variable.Key] = variable.Value;
			NProcessManagement.StartProcess(startInfo, arguments);
		}

		/// <summary>
		/// Runs the program and returns the log it wrote.
		/// </summary>
		string Run(string action, string vsVersion = "VS2005")
		{
			// The target is quoted because it sits under the temp path, which can contain spaces.
			// /VSVersion defaults to VS2005, the version in Sets' virtual directory names.
			Start(Path.Combine(Bin, "CreateTemp.exe"), action + " \"/TargetDir=" + Target + "\" /VSVersion=" + vsVersion);
			string log = Path.Combine(m_Environment["TMPDIR"], "CustomActions.log");
			// A missing log gives an empty string, so Count returns 0 instead of the read
			// throwing.
			return File.Exists(log) ? File.ReadAllText(log) : "";
		}

		static DirectoryEntry VirtualDirectory(string name)
		{
			// Find throws COMException when the name is absent under the default site's root,
			// which the uninstall and failure tests assert.
			return new DirectoryEntry("IIS://localhost/W3SVC/1/Root").Children.Find(name, "IIsWebVirtualDir");
		}

		static NWmiACL Dacl(string folder)
		{
			// The test fails right here if WMI cannot read the folder's security setting, so
			// callers always get a DACL back.
			NWmiLogicalFileSecuritySetting setting = new NWmiLogicalFileSecuritySetting();
			Assert.True(setting.CreateFromPath(folder));
			return setting.SecurityDescriptor.DACL;
		}

		static int Count(string text, string part)
		{
			// Splitting on the part gives one more piece than there are matches: "xAyAz" split on
			// "A" gives three pieces, so the count is 2. Matches are counted without overlap.
			return text.Split(new string[] { part }, StringSplitOptions.None).Length - 1;
		}

		[Fact]
		public void InstallCreatesFoldersPermissionsAndApplications()
		{
			InstallTools();
			string log = Run("/install");

			NWmiUserAccount account = new NWmiUserAccount();
			Assert.True(account.CreateFromUserName("ASPNET"));
			string isapi = Path.Combine(m_Environment["windir"], "Microsoft.NET/Framework/v2.0.50727/aspnet_isapi.dll");
			foreach (string[] set in Sets)
			{
				string temp = Path.Combine(Target, set[0], "NevronTemp");
				Assert.True(Directory.Exists(temp));
				NWmiACL dacl = Dacl(temp);
				Assert.Equal(1, dacl.Length);
				NWmiACE ace = dacl.GetACEAt(0);
				// Comparing the three fields as one array shows all of them when one differs.
				Assert.Equal(new uint[] { 483, 0, 5 }, new uint[] { ace.AccessMask, ace.AceType, ace.AceFlags });
				Assert.Equal("ASPNET", ace.Trustee.Name);
				// The trustee must carry the SID WMI reports for the ASPNET account, not just the
				// name.
				Assert.Equal(account.SID.SID, ace.Trustee.SIDString);

				PropertyCollection properties = VirtualDirectory(set[1]).Properties;
				// The metabase holds the path with backslashes, so the set's slashes are swapped.
				// The trailing slash survives Path.Combine.
				Assert.Equal(Path.Combine(Target, set[0].Replace('/', '\\')), properties["Path"].Value);
				Assert.Equal(true, properties["AccessRead"].Value);
				Assert.Equal(true, properties["AccessScript"].Value);
				Assert.Equal(set[1], properties["AppFriendlyName"].Value);
				Assert.Equal("/LM/W3SVC/1/Root/" + set[1], properties["AppRoot"].Value);
				Assert.Equal("DefaultAppPool", properties["AppPoolId"].Value);
				// ScriptMaps holds many entries; Contains checks for the .aspx one pointing at the
				// isapi path under the test windir.
				Assert.True(properties["ScriptMaps"].Contains(".aspx," + isapi + ",1,GET,HEAD,POST,DEBUG"));
			}
			Assert.Equal(4, Count(log, "Message: End assigning permissions to directory"));
			Assert.Equal(4, Count(log, "Message: Installed the script map of ASP.NET 2.0.50727.0 at W3SVC/1/ROOT/"));
			// The site root itself must keep script access off; only the new virtual directories
			// get it.
			Assert.Equal(false, new DirectoryEntry("IIS://localhost/W3SVC/1/Root").Properties["AccessScript"].Value);
		}

		[Fact]
		public void UninstallRemovesTempFoldersAndVirtualDirectories()
		{
			InstallTools();
			// A real install comes first so that the uninstall has folders and directories to
			// remove.
			Run("/install");
			string log = Run("/uninstall");

			foreach (string[] set in Sets)
			{
				Assert.False(Directory.Exists(Path.Combine(Target, set[0], "NevronTemp")));
				// Only NevronTemp goes; the example folder above it stays.
				Assert.True(Directory.Exists(Path.Combine(Target, set[0])));
				Assert.Throws<COMException>(() => VirtualDirectory(set[1]));
			}
			Assert.Equal(4, Count(log, "Message: End delete virtual directory"));
		}

		[Fact]
		public void UnusableArgumentsChangeNothing()
		{
			InstallTools();
			// VS2008 matches none of the sets, so no example folder, no security store and no
			// virtual directory may appear.
			Run("/install", "VS2008");

			Assert.False(Directory.Exists(Path.Combine(Target, "Examples")));
			Assert.False(Directory.Exists(Path.Combine(m_Environment["WMI_STORE_DIR"], "security")));
			Assert.Throws<COMException>(() => VirtualDirectory(Sets[0][1]));
		}

		[Fact]
		public void UnknownAccountIsLoggedAndTheOtherActionsStillRun()
		{
			InstallTools();
			Directory.CreateDirectory(m_Environment["WMI_STORE_DIR"]);
			// The account store lists only one tab-separated name, domain and SID line, so looking
			// up ASPNET fails for every set.
			File.WriteAllText(Path.Combine(m_Environment["WMI_STORE_DIR"], "accounts.txt"), "Administrator\tHOST\tS-1-5-21-1-2-3-500\n");
			string log = Run("/install");

			Assert.Equal(4, Count(log, "Error: Failed to create NWmiUserAccount for AccountName = [ASPNET]"));
			foreach (string[] set in Sets)
			{
				// The folder still exists but its DACL is empty; the application is created
				// anyway.
				Assert.Equal(0, Dacl(Path.Combine(Target, set[0], "NevronTemp")).Length);
				Assert.Equal("DefaultAppPool", VirtualDirectory(set[1]).Properties["AppPoolId"].Value);
			}
		}

		[Fact]
		public void ExistingVirtualDirectoryIsReplaced()
		{
			// The existing entry gets a DefaultDoc, so the test can tell a replaced directory,
			// where DefaultDoc is null, from one that was updated in place.
			DirectoryEntry old = new DirectoryEntry("IIS://localhost/W3SVC/1/Root").Children.Add(Sets[0][1], "IIsWebVirtualDir");
			old.Properties["Path"].Value = "/old";
			old.Properties["DefaultDoc"].Value = "old.htm";
			old.CommitChanges();
			InstallTools();
			string log = Run("/install");

			PropertyCollection properties = VirtualDirectory(Sets[0][1]).Properties;
			Assert.Equal(Path.Combine(Target, @"Examples\Chart\CSharp\"), properties["Path"].Value);
			Assert.Null(properties["DefaultDoc"].Value);
			// Only the one directory that already existed is deleted.
			Assert.Equal(1, Count(log, "Message: End delete virtual directory"));
		}

		/// <summary>
		/// The first row leaves out the tools, so no aspnet_regiis can be found. The second has the
		/// tools but asks for VS2003. Both must log the error once per set and still create the
		/// application without script maps.
		/// </summary>
		[Theory]
		[InlineData(false, "VS2005", "Error: ApplicationName=")]
		[InlineData(true, "VS2003", "Error: Failed to find .NET version with major version :[1]")]
		public void FailedAspNetMappingIsLoggedAndLeavesTheApplication(bool tools, string vsVersion, string error)
		{
			if (tools)
				InstallTools();
			string log = Run("/install", vsVersion);

			Assert.Equal(4, Count(log, error));
			foreach (string[] set in Sets)
			{
				// Virtual directory names carry the VS version, so the VS2005 names in Sets are
				// rewritten for the row's version.
				PropertyCollection properties = VirtualDirectory(set[1].Replace("VS2005", vsVersion)).Properties;
				Assert.Equal("DefaultAppPool", properties["AppPoolId"].Value);
				Assert.Null(properties["ScriptMaps"].Value);
			}
		}
	}
}
