/*
 * Entry point of the setup helper: it builds an installation context from the command-line
 * arguments, assembles a fixed list of custom actions and runs each one's Install or UnInstall in
 * list order. Four example sets, chart and diagram each in C# and VB.NET, get four actions apiece:
 * create a NevronTemp folder, grant it permissions, map a virtual directory to the language
 * folder, and make that directory a web application. Collected log entries are written out at the
 * end whatever happens.
 */
using System;
using System.Collections;

namespace Nevron.CustomActions.CreateNevronTemp
{
	public class NProgram
	{
		static void Main(string[] args)
		{
			try
			{
				NInstallationContext context = NInstallationContextBuilder.FromArgs(args);
				// A null context ends the run here; the finally block still flushes the log.
				if(context == null)
					return;
				
				ArrayList customActions = CreateCustomActions(context);
				for(int i = 0; i < customActions.Count; i++)
				{
					// The per-action try keeps one failing action from stopping the ones after it.
					try
					{
						if(context.Install)
							((NCustomAction)customActions[i]).Install(context);
						else
							((NCustomAction)customActions[i]).UnInstall(context);
					}
					catch(Exception exc)
					{
						NLog.Instance.AddError(exc.Message);
					}
				}
			}
			finally
			{
				NLog.Instance.CommitEntriesToLog();
			}
		}

		/// <summary>
		/// Appends the language subfolder with a trailing backslash, so CSharp turns root into root
		/// + "CSharp\"; any other Language value leaves the root unchanged.
		/// </summary>
		private static string GetRootPath(string rootPath, Language language)
		{
			switch(language)
			{
				case Language.CSharp:
					rootPath += @"CSharp\";
					break;
				case Language.VBDotNET:
					rootPath += @"VB.NET\";
					break;
			}

			return rootPath;
		}

		private static string GetTempPath(string rootPath, Language language)
		{
			// With CSharp this gives root + "CSharp\NevronTemp", a folder inside the one
			// GetRootPath returns.
			return GetRootPath(rootPath,language) + "NevronTemp";
		}
		
		/// <summary>
		/// Builds the virtual path as root, then the VS suffix, then the language suffix; for
		/// VS2005 and CSharp that is root + ".VS2005.CSharp". Unlisted values add nothing.
		/// </summary>
		private static string GetApplicationPath(string root, VSVersion version, Language language)
		{
			switch(version)
			{
				case VSVersion.VS2003:
					root += ".VS2003";
					break;
				case VSVersion.VS2005:
					root += ".VS2005";
					break;
			}			
			switch(language)
			{
				case Language.CSharp:
					root += ".CSharp";
					break;
				case Language.VBDotNET:
					root += ".VBNET";
					break;
			}
			return root;
		}

		private static ArrayList CreateCustomActions(NInstallationContext context)
		{
			ArrayList customActions = new ArrayList();

			string[] rootPaths = new string[]
			{
				GetRootPath(NInstallationPaths.NevronChartExamplesRoot,Language.CSharp),
				GetRootPath(NInstallationPaths.NevronChartExamplesRoot,Language.VBDotNET),
				GetRootPath(NInstallationPaths.NevronDiagramExamplesRoot,Language.CSharp),
				GetRootPath(NInstallationPaths.NevronDiagramExamplesRoot,Language.VBDotNET)
			};
			string[] tempPaths = new string[]
			{
				GetTempPath(NInstallationPaths.NevronChartExamplesRoot,Language.CSharp),
				GetTempPath(NInstallationPaths.NevronChartExamplesRoot,Language.VBDotNET),
				GetTempPath(NInstallationPaths.NevronDiagramExamplesRoot,Language.CSharp),
				GetTempPath(NInstallationPaths.NevronDiagramExamplesRoot,Language.VBDotNET)
			};
			string[] applicationPaths = new string[]
			{
				GetApplicationPath(NInstallationPaths.NevronWebChartExamplesVirtualPathRoot,context.VSVersion,Language.CSharp),
				GetApplicationPath(NInstallationPaths.NevronWebChartExamplesVirtualPathRoot,context.VSVersion,Language.VBDotNET),
				GetApplicationPath(NInstallationPaths.NevronWebDiagramExamplesVirtualPathRoot,context.VSVersion,Language.CSharp),
				GetApplicationPath(NInstallationPaths.NevronWebDiagramExamplesVirtualPathRoot,context.VSVersion,Language.VBDotNET)
			};
			// The three arrays are index-aligned, so entry i of each describes the same example
			// set; they must keep the same length and order.
			for(int i = 0; i < tempPaths.Length; i++)
			{
				string rootPath = rootPaths[i];
				string path = tempPaths[i];
				string virtualPath = applicationPaths[i];

				// 1. Create Directory
				customActions.Add(new NCreateDirectoryAction(path));

				// 2. Assign permissions
				NAssignPermissionToDirectoryAction assignPermissionAction = new NAssignPermissionToDirectoryAction(path,@"ASPNET");
				// These values are copied unchanged onto the Win32_ACE built in
				// NAssignPermissionToDirectoryAction.Install.
				assignPermissionAction.AccessMask = 483;
				assignPermissionAction.AceType = 0;
				assignPermissionAction.AceFlags = 5;			
				customActions.Add(assignPermissionAction);

				// 3. Create Virtual Directory
				NCreateVirtualDirectoryAction createVirtualDirectoryAction = new NCreateVirtualDirectoryAction(rootPath,virtualPath);
				// The virtual directory points at the language folder, not at the NevronTemp
				// folder created inside it.
				customActions.Add(createVirtualDirectoryAction);

				// 4. Create Web Application
				NCreateWebApplicationAction createWebApplicationAction = new NCreateWebApplicationAction(virtualPath,virtualPath,
						context.VSVersion == VSVersion.VS2003 ? 1 : 2);
				// Added after the virtual directory action because CreateApplication finds the
				// directory by name; uninstall walks the same list in the same order.
				customActions.Add(createWebApplicationAction);
			}

			return customActions;
		}
	}
}
