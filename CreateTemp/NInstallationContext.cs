using System;

namespace Nevron.CustomActions
{
	/// <summary>
	/// What the installer asks of a custom action: install or uninstall, where and for which
	/// Visual Studio version.
	/// </summary>
	public class NInstallationContext
	{
		// Fields
		private bool		m_Install;
		private string		m_TargetDir;
		private VSVersion	m_VSVersion;

		// Construction
		public NInstallationContext(bool install, string targetDir, VSVersion vsVersion)
		{
			m_Install = install;
			m_TargetDir = targetDir;
			m_VSVersion = vsVersion;
		}

		// Properties
		/// <summary>
		/// True to install, false to uninstall.
		/// </summary>
		public bool Install
		{
			get
			{
				return m_Install;
			}
		}
		/// <summary>
		/// The folder the product is installed in.
		/// </summary>
		public string TargetDir
		{
			get
			{
				return m_TargetDir;
			}
		}
		public VSVersion VSVersion
		{
			get
			{
				return m_VSVersion;
			}
		}
	}

	/// <summary>
	/// Builds the installation context from the command line:
	/// /install or /uninstall, /TargetDir=&lt;dir&gt; and /VSVersion=VS2003 or VS2005.
	/// </summary>
	public class NInstallationContextBuilder
	{
		/// <summary>
		/// Returns null when the arguments can't give a context: no /install or /uninstall, no
		/// target folder, an unknown VS version or an unknown argument.
		/// </summary>
		public static NInstallationContext FromArgs(string[] args)
		{
			if (args == null)
				return null;

			string install = null;
			string targetDir = null;
			string vsVersion = null;

			foreach (string arg in args)
			{
				string lower = arg.ToLower();

				if (lower == "/install" || lower == "/uninstall")
					install = lower;
				else if (lower.StartsWith("/targetdir="))
					targetDir = arg.Substring("/targetdir=".Length);
				else if (lower.StartsWith("/vsversion="))
					vsVersion = arg.Substring("/vsversion=".Length).ToUpper();
				else
					return null;
			}

			if (install == null || targetDir == null || targetDir.Length == 0)
				return null;
			if (vsVersion != "VS2003" && vsVersion != "VS2005")
				return null;

			return new NInstallationContext(install == "/install", targetDir, (VSVersion)Enum.Parse(typeof(VSVersion), vsVersion));
		}
	}
}
