/*
 * Registers or removes an installation's Nevron libraries in the machine-wide .NET AssemblyFolders
 * registry area. Main builds an installation context from the command-line arguments, runs Install
 * or UnInstall on the action and commits the log at the end. Both paths scan the bin folder under
 * the target directory for matching DLLs and load each one to read its name and version into an
 * NAssemblyInfo. They then create or delete one HKEY_LOCAL_MACHINE subkey per library. Errors are
 * logged per library, so one failure does not stop the others.
 */
namespace Nevron.CustomActions.RegisterInAssemblyFolders
{
	using System;
	using System.IO;
	using System.Collections;
	using System.Reflection;
	using Microsoft.Win32;

	/// <summary>
	/// Represents a class that holds information about a particular assembly
	/// </summary>
	/// <remarks>
	/// The class is intentionally made internal.
	/// </remarks>
	internal class NAssemblyInfo
	{
		#region Fields

		/// <summary>
		/// Only FromPath sets these fields; an instance built any other way keeps every field null.
		/// </summary>
		private string m_Name;
		private string m_Version;
		private string m_FileName;
		private string m_FilePath;
		private string m_FullFileName;

		#endregion

		#region Properties

		public string Name
		{
			get
			{
				return m_Name;
			}
		}
		public string Version
		{
			get
			{
				return m_Version;
			}
		}
		public string FileName
		{
			get
			{
				return m_FileName;
			}
		}
		public string FilePath
		{
			get
			{
				return m_FilePath;
			}
		}
		public string FullFileName
		{
			get
			{
				return m_FullFileName;
			}
		}

		#endregion

		#region Methods

		public static NAssemblyInfo FromPath(string assemblyFileName)
		{
			// LoadFrom loads each library into this process to read its name and version; a file
			// that fails to load throws, and BuildAssemblyList leaves it out of the list.
			Assembly asm = Assembly.LoadFrom(assemblyFileName);

			if (asm == null)
			{
				return null;
			}

			AssemblyName asmName = asm.GetName();

			NAssemblyInfo asmInfo = new NAssemblyInfo();

			asmInfo.m_Name			= asmName.Name;
			asmInfo.m_Version		= asmName.Version.ToString();
			// FileName and FullFileName both receive the full path that was passed in, because
			// BuildAssemblyList passes FileInfo.FullName.
			asmInfo.m_FileName		= assemblyFileName;
			// Everything before the last directory separator of this host, so "C:\App\Bin\Nevron.X.dll"
			// gives "C:\App\Bin"; a path with no separator makes Substring throw.
			asmInfo.m_FilePath		= assemblyFileName.Substring(0, assemblyFileName.LastIndexOf(Path.DirectorySeparatorChar));
			asmInfo.m_FullFileName	= assemblyFileName;

			return asmInfo;
		}

		#endregion
	}

	public class NProgram
	{
		#region Startup

		private static void Main(string[] args)
		{
			try
			{
				NLog.Instance.AddMessage("Registering in AssemblyFolders");

				// A null context ends the run after an error entry, and no registry key is
				// touched.
				NInstallationContext context = NInstallationContextBuilder.FromArgs(args);

				if (context == null)
				{
					NLog.Instance.AddError("Failed to create installation context");
					return;
				}

				NRegisterInAssemblyFoldersAction action = new NRegisterInAssemblyFoldersAction();

				if (context.Install)
				{
					action.Install(context);
				}
				else
				{
					action.UnInstall(context);
				}

				NLog.Instance.AddMessage("End registering in AssemblyFolders");
			}
			finally
			{
				// Runs on every exit, including the early return and any exception; an exception
				// still propagates afterwards because Main has no catch.
				NLog.Instance.CommitEntriesToLog();
			}
		}

		#endregion
	}

	internal class NRegisterInAssemblyFoldersAction : NCustomAction
	{
		#region Construction

		public NRegisterInAssemblyFoldersAction()
		{

		}

		#endregion

		#region Public Methods

		public override void Install(NInstallationContext context)
		{
			try
			{
				string binPath = Path.Combine(context.TargetDir, NInstallationPaths.NevronBin);
				NAssemblyInfo[] assemblies = BuildAssemblyList(binPath);

				for (int i = 0; i < assemblies.Length; i++)
				{
					RegisterAssembly(context, assemblies[i]);
				}
			}
			catch(Exception ex)
			{
				NLog.Instance.AddError("Register in Assembly Folders failed [" + ex.Message  + "]");
			}
		}
		public override void UnInstall(NInstallationContext context)
		{
			try
			{
				// Uninstall rescans the folder instead of using a stored list, so it only removes
				// keys for libraries still on disk; a missing folder makes GetFiles throw, and the
				// whole action logs one error.
				string binPath = Path.Combine(context.TargetDir, NInstallationPaths.NevronBin);
				NAssemblyInfo[] assemblies = BuildAssemblyList(binPath);

				for (int i = 0; i < assemblies.Length; i++)
				{
					UnRegisterAssembly(context, assemblies[i]);
				}
			}
			catch(Exception ex)
			{
				NLog.Instance.AddError("Unregister from Assembly Folders failed [" + ex.Message  + "]");
			}
		}

		#endregion

		#region Private Methods

		private NAssemblyInfo[] BuildAssemblyList(string path)
		{
			DirectoryInfo info = new DirectoryInfo(path);
			FileInfo[] files = info.GetFiles();

			ArrayList names = new ArrayList();

			foreach (FileInfo file in files)
			{
				// Both tests are case-sensitive, and FileInfo.Extension keeps its leading dot, so
				// "Nevron.Chart.dll" matches while "Nevron.Chart.DLL" and "MyNevron.dll" do not.
				if (file.Name.StartsWith("Nevron.") && file.Extension.EndsWith(".dll"))
				{						
					names.Add(file.FullName);
				}
			}

			ArrayList assemblies = new ArrayList();
	
			for (int i = 0; i < names.Count; i++)
			{
				try
				{
					// A failed load is logged and skipped, so the returned array can be shorter
					// than the list of matching files.
					assemblies.Add(NAssemblyInfo.FromPath((string)names[i]));
				}
				catch(Exception ex)
				{
					NLog.Instance.AddError("Failed to load assembly [" + names[i] + "] [" + ex.Message + "]");
				}
			}

			return (NAssemblyInfo[])assemblies.ToArray(typeof(NAssemblyInfo));
		}
		private void UnRegisterAssembly(NInstallationContext context, NAssemblyInfo assemblyInfo)
		{
			try
			{
				NLog.Instance.AddMessage("Unregistering assembly [" + assemblyInfo.FilePath + "]");

				string registryKey = GetRegistryKey(context, assemblyInfo);

				// The key is opened only to test that it exists and is closed before deletion; a
				// key with child keys makes DeleteSubKey throw, and the catch below logs it.
				RegistryKey nevronAssemblyKey = Registry.LocalMachine.OpenSubKey(registryKey);

				if(nevronAssemblyKey != null)
				{
					nevronAssemblyKey.Close();

					Registry.LocalMachine.DeleteSubKey(registryKey);				
				}

				NLog.Instance.AddMessage("End unregistering assembly");
			}
			catch(Exception ex)
			{
				NLog.Instance.AddError(ex.Message);
			}
		}
		private void RegisterAssembly(NInstallationContext context, NAssemblyInfo assemblyInfo)
		{
			try
			{
				string registryKey = GetRegistryKey(context, assemblyInfo);			

				NLog.Instance.AddMessage("Registering assembly [" + assemblyInfo.FilePath + "]");

				// CreateSubKey opens the key if it already exists, so a reinstall reuses it.
				RegistryKey nevronAssemblyKey = Registry.LocalMachine.CreateSubKey(registryKey);

				try
				{
					if(nevronAssemblyKey != null)
					{
						// Child keys are cleared first; DeleteSubKey throws on a child that has
						// children of its own.
						string[] names = nevronAssemblyKey.GetSubKeyNames();

						foreach(string name in names)
						{
							nevronAssemblyKey.DeleteSubKey(name);  
						}

						// A null name writes the key's default value, which is set to the
						// library's folder, not its file.
						nevronAssemblyKey.SetValue(null, assemblyInfo.FilePath);  
					}
				}
				finally
				{
					if(nevronAssemblyKey != null)
					{
						nevronAssemblyKey.Close();  	
					}
				}

				NLog.Instance.AddMessage("End registering assembly");
			}
			catch(Exception ex)
			{
				NLog.Instance.AddError(ex.Message);
			}


		}
		private string GetRegistryKey(NInstallationContext context, NAssemblyInfo assemblyInfo)
		{
			return AssemblyFoldersRegistryKey + assemblyInfo.Version + context.VSVersion.ToString();
		} 

		#endregion

		#region Fields

		protected static string	AssemblyFoldersRegistryKey    = @"Software\Microsoft\.NETFramework\AssemblyFolders\Nevron.Components.Version.";

		#endregion
	}

}
