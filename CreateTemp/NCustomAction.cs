using System;

namespace Nevron.CustomActions
{
	/// <summary>
	/// One step of an installer custom action: does its work at install time and undoes it at
	/// uninstall time.
	/// </summary>
	public abstract class NCustomAction
	{
		public abstract void Install(NInstallationContext context);
		public abstract void UnInstall(NInstallationContext context);
	}

	/// <summary>
	/// The Visual Studio version the product is installed for.
	/// </summary>
	public enum VSVersion
	{
		VS2003,
		VS2005
	}

	/// <summary>
	/// The language of a set of examples.
	/// </summary>
	public enum Language
	{
		CSharp,
		VBDotNET
	}
}
