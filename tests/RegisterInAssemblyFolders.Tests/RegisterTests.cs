/*
 * Runs the custom action's entry point in-process against a throwaway root folder under the temp
 * path. MONO_REGISTRY_PATH and HOME point into that folder, so under Mono the registry writes stay
 * inside it. Each test builds a target folder holding generated libraries of given versions, runs
 * Main with install or uninstall arguments, and then reads the AssemblyFolders keys and the log.
 * NInstallationContextBuilder.FromArgs is also tested directly for the arguments it accepts or
 * refuses.
 */
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using Microsoft.Win32;
using Nevron.CustomActions;
using Xunit;

namespace RegisterInAssemblyFolders.Tests
{
	/// <summary>
	/// Runs part 001's Main against a registry and a target folder of its own.
	/// </summary>
	public class RegisterTests
	{
		const string KeyPrefix = @"Software\Microsoft\.NETFramework\AssemblyFolders\Nevron.Components.Version.";
		static readonly string Root = Path.Combine(Path.GetTempPath(), "register-tests-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// The static constructor runs before any test uses the class, so the environment is set
		/// before the first Run touches the registry.
		/// </summary>
		static RegisterTests()
		{
			Directory.CreateDirectory(Root);
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
			Environment.SetEnvironmentVariable("HOME", Root);
		}

		/// <summary>
		/// Creates a unique target containing the bin folder, saves one empty dynamic assembly per
		/// version, named Nevron.Sample0, Nevron.Sample1 and so on, and adds a text file with a
		/// .dll name beside them.
		/// </summary>
		static string MakeTarget(params string[] versions)
		{
			string target = Path.Combine(Root, Guid.NewGuid().ToString("N"));
			string bin = Path.Combine(target, NInstallationPaths.NevronBin);
			Directory.CreateDirectory(bin);
			for (int i = 0; i < versions.Length; i++)
			{
				AssemblyName name = new AssemblyName("Nevron.Sample" + i);
				name.Version = new Version(versions[i]);
				AssemblyBuilder builder = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, bin);
				builder.DefineDynamicModule(name.Name, name.Name + ".dll");
				builder.Save(name.Name + ".dll");
			}
			File.WriteAllText(Path.Combine(bin, "Other.dll"), "not a library");
			return target;
		}

		static void Run(params string[] args)
		{
			// Main is static, so the target is null; the arguments are wrapped as the single
			// string[] parameter.
			typeof(NCustomAction).Assembly.EntryPoint.Invoke(null, new object[] { args });
		}

		static string DefaultValue(string version, string vs)
		{
			// A missing key gives null; otherwise this returns the key's unnamed default value.
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(KeyPrefix + version + vs))
				return key == null ? null : (string)key.GetValue(null);
		}

		static string LastLogLine()
		{
			// Reads only the final log line, so the check concerns what was written last; an empty
			// log throws here.
			string[] lines = File.ReadAllLines(NLog.LogFileName);
			return lines[lines.Length - 1];
		}

		[Fact]
		public void InstallThenUninstallAddsAndRemovesOneKeyPerLibrary()
		{
			string target = MakeTarget("1.2.3.4", "5.6.7.8");
			string bin = Path.Combine(target, NInstallationPaths.NevronBin);

			// Installing for VS2005 writes one key per library and none for VS2003.
			Run("/install", "/TargetDir=" + target, "/VSVersion=VS2005");
			Assert.Equal(bin, DefaultValue("1.2.3.4", "VS2005"));
			Assert.Equal(bin, DefaultValue("5.6.7.8", "VS2005"));
			Assert.Null(DefaultValue("1.2.3.4", "VS2003"));
			Assert.Contains("End registering in AssemblyFolders", LastLogLine());

			Run("/uninstall", "/TargetDir=" + target, "/VSVersion=VS2005");
			Assert.Null(DefaultValue("1.2.3.4", "VS2005"));
			Assert.Null(DefaultValue("5.6.7.8", "VS2005"));
		}

		[Fact]
		public void UnusableArgumentsAreLoggedAndChangeNothing()
		{
			string target = MakeTarget("9.8.7.6");

			// VS2010 gives no installation context, so nothing is registered under either VS
			// version.
			Run("/install", "/TargetDir=" + target, "/VSVersion=VS2010");
			Assert.Contains("Failed to create installation context", LastLogLine());
			Assert.Null(DefaultValue("9.8.7.6", "VS2010"));
			Assert.Null(DefaultValue("9.8.7.6", "VS2005"));
		}

		[Fact]
		public void MissingBinFolderIsLogged()
		{
			// The target has no bin folder, so the failure is searched for in every line of the
			// log.
			Run("/install", "/TargetDir=" + Path.Combine(Root, "none"), "/VSVersion=VS2003");
			Assert.Contains(File.ReadAllLines(NLog.LogFileName), l => l.Contains("Register in Assembly Folders failed"));
		}

		/// <summary>
		/// Each row lacks the action, the target, or the VS version, or adds an extra argument, and
		/// each must give null.
		/// </summary>
		[Theory]
		[InlineData("/TargetDir=x", "/VSVersion=VS2005")]
		[InlineData("/install", "/VSVersion=VS2005")]
		[InlineData("/install", "/TargetDir=x")]
		[InlineData("/install", "/TargetDir=x", "/VSVersion=VS2005", "/extra")]
		public void FromArgsGivesNoContextForUnusableArguments(params string[] args)
		{
			Assert.Null(NInstallationContextBuilder.FromArgs(args));
		}

		[Fact]
		public void FromArgsReadsTheThreeSettings()
		{
			// Switch names and the VS version are matched regardless of case, and the version is
			// parsed into the enum.
			NInstallationContext context = NInstallationContextBuilder.FromArgs(new string[] { "/UNINSTALL", "/targetdir=/a/b", "/vsversion=vs2003" });
			Assert.False(context.Install);
			Assert.Equal("/a/b", context.TargetDir);
			Assert.Equal(VSVersion.VS2003, context.VSVersion);
		}
	}
}
